/*
 * Lets the user browse a list of printouts. The left grid names each znacznik with its description
 * and time, and the right box shows the selected entry's printout lines with their bold and
 * centring marks. A hidden first column holds each entry's code, which the four check boxes use to
 * hide or show rows in pairs of codes. The second column holds each entry's position in the list
 * from 1, which is how a selected row finds its printout even after sorting. Selection changes and
 * filtering both end in wpisz, which redraws the box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace DalriZa {
    public class dayViewer : Form {

      /// <summary>
      /// The caller's list itself is kept, not a copy, and rows refer to it by position, so its
      /// order must stay fixed while the form is open.
      /// </summary>
      List<znacznik> listaWydrukow;

	/// <summary>
	/// These indices match the AddRange order in InitializeComponent; column 0 is hidden and serves
	/// only filtering.
	/// </summary>
	const	int KOLUMNA_NAZWA_ZNACZNIKA = 0;
	const	int KOLUMNA_NUMER_WIERSZA = 1;
	const	int KOLUMNA_NAZWA_ZNACZNIKA_Z_OPISEM = 2;
	const	int KOLUMNA_CZAS_ZNACZNIKA = 3;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvZnaczniki;
        private DataGridViewTextBoxColumn nazwaZnacznika;
        private DataGridViewTextBoxColumn Numer;
        private DataGridViewTextBoxColumn kolumnaNazwa;
        private DataGridViewTextBoxColumn kolumnaCzas;
        private RichTextBoxEx poleWydruk;
        private Button bPrint;
        private Button bOK;
        private CheckBox cNYN;
        private CheckBox cVBN;
        private CheckBox cSZN;
        private CheckBox cNFN;

        public dayViewer (List<znacznik> listaWydrukow) {
          InitializeComponent();
          // The list is kept so a row's number (column Numer, from 1) leads to its printout.
          this.listaWydrukow = listaWydrukow;
          dgvZnaczniki.Columns[KOLUMNA_NAZWA_ZNACZNIKA_Z_OPISEM].HeaderText = Texts.getText("headerTextName");
          dgvZnaczniki.Columns[KOLUMNA_CZAS_ZNACZNIKA].HeaderText = Texts.getText("headerTextTime");
          bPrint.Text = Texts.getText("printButton");
          bOK.Text = Texts.getText("settingsOK");
          int n = 1;
          foreach (znacznik z in listaWydrukow) {
            // Rows are added in list order and keep their number when the grid is sorted.
            dgvZnaczniki.Rows.Add(z.nazwa, n++, z.text(), z.czas());
          }
          // The first entry is shown at once, so the list must hold at least one entry; index 0 is
          // read without a check.
          wpisz(0);
        }

        /// <summary>
        /// Clears the box and appends each printout line of entry i, in order, with that line's
        /// bold and centring flags.
        /// </summary>
        void wpisz (int i) {
          poleWydruk.Clear();
          foreach (liniaWydruku l in listaWydrukow[i].wydruk()) {
            poleWydruk.addText(l.text, l.bold, l.centruj);
          }
        }

        void bPrint_Click (object sender, EventArgs e) {
          // Print works on the box's current contents, so it prints the entry now shown.
          poleWydruk.Print(false);
        }

        /// <summary>
        /// Keeps the box in step with the grid when the user selects another row or sorts, or when
        /// a filter moves the selection.
        /// </summary>
        void dgvZnaczniki_SelectionChanged (object sender, EventArgs e) {
          // CurrentRow is null when no row is selected; under Mono the event also comes before
          // Rows.Add has filled the row's cells.
          if (dgvZnaczniki.CurrentRow != null && dgvZnaczniki.CurrentRow.Cells[KOLUMNA_NUMER_WIERSZA].Value != null) {
            // The cell holds the int written by the constructor, so the cast works, and
            // subtracting 1 turns the 1-based number into a list index. Example: the row numbered
            // 4 shows listaWydrukow[3].
            wpisz((int)dgvZnaczniki.CurrentRow.Cells[KOLUMNA_NUMER_WIERSZA].Value - 1);
          }
        }

        /// <summary>
        /// Shows or hides every row whose code equals either half of nazwy, a pair split on '|'.
        /// nazwy needs at least one '|', since the second part is read. Example: "NYN|NYT" with
        /// pokaz false hides rows coded NYN or NYT and leaves all other rows as they were.
        /// </summary>
        void pokazSchowaj (string nazwy, bool pokaz) {
          string[] l = nazwy.Split('|');
          foreach (DataGridViewRow r in dgvZnaczniki.Rows) {
            if (r.Cells[KOLUMNA_NAZWA_ZNACZNIKA].Value.ToString().Equals(l[0]) || r.Cells[KOLUMNA_NAZWA_ZNACZNIKA].Value.ToString().Equals(l[1])) {
              r.Visible = pokaz;
            }
          }
          // When the current row is hidden (under Mono it stays current) or there is none, the
          // first row still visible is selected instead.
          if (dgvZnaczniki.CurrentRow == null || !dgvZnaczniki.CurrentRow.Visible) {
            foreach (DataGridViewRow r in dgvZnaczniki.Rows) {
              if (r.Visible) {
                // The third column is used because a hidden cell cannot become current. This
                // assignment can itself raise SelectionChanged.
                dgvZnaczniki.CurrentCell = r.Cells[KOLUMNA_NAZWA_ZNACZNIKA_Z_OPISEM];
                break;
              }
            }
          }
          // The box is cleared before the check, so when every row is hidden, no printout of a
          // hidden entry stays on screen.
          poleWydruk.Clear();
          if (dgvZnaczniki.CurrentRow != null && dgvZnaczniki.CurrentRow.Visible) {
            wpisz((int)dgvZnaczniki.CurrentRow.Cells[KOLUMNA_NUMER_WIERSZA].Value - 1);
          }
        }

        /// <summary>
        /// Each box starts checked, so unchecking it hides its pair of codes and checking it shows
        /// them again.
        /// </summary>
        void cNYN_CheckedChanged (object sender, EventArgs e) {
          pokazSchowaj("NYN|NYT", cNYN.Checked);
        }

        void cVBN_CheckedChanged (object sender, EventArgs e) {
          pokazSchowaj("VBN|VBT", cVBN.Checked);
        }

        void cSZN_CheckedChanged (object sender, EventArgs e) {
          pokazSchowaj("SZN|SZT", cSZN.Checked);
        }

        void cNFN_CheckedChanged (object sender, EventArgs e) {
          pokazSchowaj("NFN|NFT", cNFN.Checked);
        }

        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent () {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvZnaczniki = new System.Windows.Forms.DataGridView();
            this.nazwaZnacznika = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Numer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kolumnaNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kolumnaCzas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.poleWydruk = new RichTextBoxEx();
            this.bPrint = new System.Windows.Forms.Button();
            this.bOK = new System.Windows.Forms.Button();
            this.cNYN = new System.Windows.Forms.CheckBox();
            this.cVBN = new System.Windows.Forms.CheckBox();
            this.cSZN = new System.Windows.Forms.CheckBox();
            this.cNFN = new System.Windows.Forms.CheckBox();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZnaczniki)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvZnaczniki
            // 
            this.dgvZnaczniki.AllowUserToAddRows = false;
            this.dgvZnaczniki.AllowUserToDeleteRows = false;
            this.dgvZnaczniki.AllowUserToResizeRows = false;
            // Anchored top, bottom and left: the grid grows in height with the form but keeps its
            // width, while the printout box takes any extra width.
            this.dgvZnaczniki.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)));
            this.dgvZnaczniki.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvZnaczniki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvZnaczniki.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nazwaZnacznika,
            this.Numer,
            this.kolumnaNazwa,
            this.kolumnaCzas});
            this.dgvZnaczniki.Location = new System.Drawing.Point(0, 0);
            this.dgvZnaczniki.MultiSelect = false;
            this.dgvZnaczniki.Name = "dgvZnaczniki";
            this.dgvZnaczniki.ReadOnly = true;
            this.dgvZnaczniki.RowHeadersVisible = false;
            this.dgvZnaczniki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZnaczniki.ShowEditingIcon = false;
            this.dgvZnaczniki.Size = new System.Drawing.Size(371, 583);
            this.dgvZnaczniki.TabIndex = 2;
            this.dgvZnaczniki.SelectionChanged += new System.EventHandler(this.dgvZnaczniki_SelectionChanged);
            // 
            // nazwaZnacznika
            // 
            this.nazwaZnacznika.HeaderText = "Nazwa";
            this.nazwaZnacznika.MaxInputLength = 20;
            this.nazwaZnacznika.Name = "nazwaZnacznika";
            this.nazwaZnacznika.ReadOnly = true;
            // The code column is hidden and cannot be sorted; only pokazSchowaj reads it.
            this.nazwaZnacznika.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.nazwaZnacznika.Visible = false;
            // 
            // Numer
            // 
            this.Numer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Numer.DefaultCellStyle = dataGridViewCellStyle1;
            this.Numer.FillWeight = 10F;
            this.Numer.HeaderText = "";
            this.Numer.MaxInputLength = 20;
            this.Numer.Name = "Numer";
            this.Numer.ReadOnly = true;
            this.Numer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Numer.Width = 19;
            // 
            // kolumnaNazwa
            // 
            this.kolumnaNazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.kolumnaNazwa.HeaderText = "Name";
            this.kolumnaNazwa.MaxInputLength = 500;
            this.kolumnaNazwa.Name = "kolumnaNazwa";
            this.kolumnaNazwa.ReadOnly = true;
            // 
            // kolumnaCzas
            // 
            this.kolumnaCzas.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.kolumnaCzas.HeaderText = "Time";
            this.kolumnaCzas.Name = "kolumnaCzas";
            this.kolumnaCzas.ReadOnly = true;
            // 
            // poleWydruk
            // 
            this.poleWydruk.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            // Read-only, white and in a monospaced font, so the printout lines keep their
            // character spacing.
            this.poleWydruk.BackColor = System.Drawing.Color.White;
            this.poleWydruk.DetectUrls = false;
            this.poleWydruk.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.poleWydruk.Location = new System.Drawing.Point(377, 0);
            this.poleWydruk.Name = "poleWydruk";
            this.poleWydruk.ReadOnly = true;
            this.poleWydruk.Size = new System.Drawing.Size(415, 481);
            this.poleWydruk.TabIndex = 5;
            this.poleWydruk.Text = "";
            // 
            // bPrint
            // 
            this.bPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrint.Location = new System.Drawing.Point(536, 538);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(75, 23);
            this.bPrint.TabIndex = 6;
            this.bPrint.Text = "&Print";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // bOK
            // 
            this.bOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // OK carries a Cancel result and is both AcceptButton and CancelButton, so clicking
            // it, Enter or Esc closes the form without any handler.
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bOK.Location = new System.Drawing.Point(684, 538);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 7;
            this.bOK.Text = "&OK";
            this.bOK.UseVisualStyleBackColor = true;
            // 
            // cNYN
            // 
            this.cNYN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cNYN.AutoSize = true;
            // Checked at start, matching every row being visible after the constructor.
            this.cNYN.Checked = true;
            this.cNYN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cNYN.Location = new System.Drawing.Point(391, 487);
            this.cNYN.Name = "cNYN";
            this.cNYN.Size = new System.Drawing.Size(76, 17);
            this.cNYN.TabIndex = 8;
            this.cNYN.Text = "NYN/NYT";
            this.cNYN.UseVisualStyleBackColor = true;
            this.cNYN.CheckedChanged += new System.EventHandler(this.cNYN_CheckedChanged);
            // 
            // cVBN
            // 
            this.cVBN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cVBN.AutoSize = true;
            this.cVBN.Checked = true;
            this.cVBN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cVBN.Location = new System.Drawing.Point(391, 512);
            this.cVBN.Name = "cVBN";
            this.cVBN.Size = new System.Drawing.Size(74, 17);
            this.cVBN.TabIndex = 9;
            this.cVBN.Text = "VBN/VBT";
            this.cVBN.UseVisualStyleBackColor = true;
            this.cVBN.CheckedChanged += new System.EventHandler(this.cVBN_CheckedChanged);
            // 
            // cSZN
            // 
            this.cSZN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cSZN.AutoSize = true;
            this.cSZN.Checked = true;
            this.cSZN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cSZN.Location = new System.Drawing.Point(391, 535);
            this.cSZN.Name = "cSZN";
            this.cSZN.Size = new System.Drawing.Size(74, 17);
            this.cSZN.TabIndex = 10;
            this.cSZN.Text = "SZN/SZT";
            this.cSZN.UseVisualStyleBackColor = true;
            this.cSZN.CheckedChanged += new System.EventHandler(this.cSZN_CheckedChanged);
            // 
            // cNFN
            // 
            this.cNFN.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.cNFN.AutoSize = true;
            this.cNFN.Checked = true;
            this.cNFN.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cNFN.Location = new System.Drawing.Point(391, 558);
            this.cNFN.Name = "cNFN";
            this.cNFN.Size = new System.Drawing.Size(74, 17);
            this.cNFN.TabIndex = 11;
            this.cNFN.Text = "NFN/NFT";
            this.cNFN.UseVisualStyleBackColor = true;
            this.cNFN.CheckedChanged += new System.EventHandler(this.cNFN_CheckedChanged);
            // 
            // dayViewer
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bOK;
            this.ClientSize = new System.Drawing.Size(792, 587);
            this.Controls.Add(this.cNFN);
            this.Controls.Add(this.cSZN);
            this.Controls.Add(this.cVBN);
            this.Controls.Add(this.cNYN);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bPrint);
            this.Controls.Add(this.poleWydruk);
            this.Controls.Add(this.dgvZnaczniki);
            // There is no maximize or minimize box, but the form can still be resized by its
            // border down to MinimumSize.
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(800, 500);
            this.Name = "dayViewer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print viewer";
            ((System.ComponentModel.ISupportInitialize)(this.dgvZnaczniki)).EndInit();
            this.ResumeLayout(false);
            // PerformLayout applies the suspended layout now that all controls are added.
            this.PerformLayout();
        }
    }
}
