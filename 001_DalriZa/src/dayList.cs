/*
 * Shows one product's per-date or per-day-number rows in a modal dialog and reports which one the
 * user picked. The caller passes one string per row with '|'-separated fields, which fill the date
 * or number, VAT rate, quantity and value columns in that order. Go to, Enter or a double-click
 * stores the first cell of the current row in nazwa and closes the dialog with OK. Cancel or Esc
 * closes it with Cancel and leaves nazwa empty.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalriZa {
    public class dayList : Form {
        /// <summary>
        /// Stays "" until a row is chosen; the constructor parameter of the same name only goes
        /// into the title and is not stored here.
        /// </summary>
        public string nazwa = "";

        /// <summary>
        /// These indices follow the order in which InitializeComponent adds the columns.
        /// </summary>
        const	int KOLUMNA_DATA_NUMER	=	0;
        const	int KOLUMNA_VAT	=	1;
        const	int KOLUMNA_ILOSC	=	2;
        const	int KOLUMNA_WARTOSC	=	3;

        private System.ComponentModel.IContainer components = null;
        private DataGridView dgvDaty;
        private Button bIdzDo;
        private Button bCancel;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewTextBoxColumn Column3;
        private DataGridViewTextBoxColumn Column4;
        private DataGridViewTextBoxColumn Column5;

        public dayList (string nazwa, List<string> daneTowaru) {
            InitializeComponent();
            this.Text = Texts.getText("dayListTitle") + " (" + nazwa + ")";
            bCancel.Text = Texts.getText("settingsCancel");
            bIdzDo.Text = Texts.getText("buttonGoTo");
            // Only the first column's header follows the shared flag, so it matches what the
            // strings carry only if the caller built them under the same setting.
            if (analizator.sortowaniePoDacie) {
              dgvDaty.Columns[KOLUMNA_DATA_NUMER].HeaderText = Texts.getText("datesList");
            } else {
              dgvDaty.Columns[KOLUMNA_DATA_NUMER].HeaderText = Texts.getText("dayNumberList"); // "Numer doby"
            }
            dgvDaty.Columns[KOLUMNA_VAT].HeaderText = Texts.getText("tabHeaderText_VatRate");
            dgvDaty.Columns[KOLUMNA_ILOSC].HeaderText = Texts.getText("tabHeaderText_Quantity");
            dgvDaty.Columns[KOLUMNA_WARTOSC].HeaderText = Texts.getText("tabHeaderText_Value");
            foreach (string s in daneTowaru) {
                // Example: "A|B|C|D" becomes one row whose four cells hold A, B, C and D.
                string[] dane = s.Split('|');
                dgvDaty.Rows.Add(dane);
            }
        }

        void idzDo () {
          // Reads the current row, not the clicked cell; with MultiSelect off and full-row
          // selection, that is the row the user last selected. Setting DialogResult is what closes
          // the modal dialog.
          nazwa = dgvDaty.CurrentRow.Cells[0].Value.ToString();
          DialogResult = DialogResult.OK;
        }

        void dgvDaty_CellDoubleClick (object sender, DataGridViewCellEventArgs e) {
          idzDo();
        }

        void bIdzDo_Click (object sender, EventArgs e) {
          idzDo();
        }

        /// <summary>
        /// Compares two cells as numbers when both parse under the current culture, otherwise as
        /// ordinal text. Example: "9" and "10" give 9 &lt; 10, whereas ordinal text would put "10"
        /// first. A date string does not parse as a number and falls back to text.
        /// </summary>
        void dgvDaty_SortCompare (object sender, DataGridViewSortCompareEventArgs e) {
          double n1, n2;
          if (double.TryParse(Convert.ToString(e.CellValue1), out n1) && double.TryParse(Convert.ToString(e.CellValue2), out n2)) {
            e.SortResult = n1.CompareTo(n2);
          } else {
            e.SortResult = string.CompareOrdinal(Convert.ToString(e.CellValue1), Convert.ToString(e.CellValue2));
          }
          // Without Handled, the grid ignores SortResult and uses its own comparison.
          e.Handled = true;
        }

        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent () {
            this.dgvDaty = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column3 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column4 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column5 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bIdzDo = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDaty)).BeginInit();
            this.SuspendLayout();
            // 
            // dgvDaty
            // 
            this.dgvDaty.AllowUserToAddRows = false;
            this.dgvDaty.AllowUserToDeleteRows = false;
            this.dgvDaty.AllowUserToResizeRows = false;
            this.dgvDaty.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvDaty.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDaty.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column3,
            this.Column4,
            this.Column5});
            this.dgvDaty.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvDaty.Location = new System.Drawing.Point(0, 0);
            this.dgvDaty.MultiSelect = false;
            this.dgvDaty.Name = "dgvDaty";
            this.dgvDaty.ReadOnly = true;
            this.dgvDaty.RowHeadersVisible = false;
            this.dgvDaty.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDaty.Size = new System.Drawing.Size(542, 200);
            this.dgvDaty.TabIndex = 0;
            this.dgvDaty.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvDaty_CellDoubleClick);
            this.dgvDaty.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvDaty_SortCompare);
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Date";
            this.Column1.Name = "Column1";
            this.Column1.ReadOnly = true;
            // 
            // Column3
            // 
            this.Column3.HeaderText = "Vat rate";
            this.Column3.Name = "Column3";
            this.Column3.ReadOnly = true;
            // 
            // Column4
            // 
            this.Column4.HeaderText = "Quantity";
            this.Column4.Name = "Column4";
            this.Column4.ReadOnly = true;
            // 
            // Column5
            // 
            this.Column5.HeaderText = "Value";
            this.Column5.Name = "Column5";
            this.Column5.ReadOnly = true;
            // 
            // bIdzDo
            // 
            this.bIdzDo.Location = new System.Drawing.Point(74, 221);
            this.bIdzDo.Name = "bIdzDo";
            this.bIdzDo.Size = new System.Drawing.Size(75, 23);
            this.bIdzDo.TabIndex = 1;
            this.bIdzDo.Text = "&Go to...";
            this.bIdzDo.UseVisualStyleBackColor = true;
            this.bIdzDo.Click += new System.EventHandler(this.bIdzDo_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(358, 221);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "C&ancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // dayList
            // 
            this.AcceptButton = this.bIdzDo;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(542, 261);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bIdzDo);
            this.Controls.Add(this.dgvDaty);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "dayList";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "dayList";
            ((System.ComponentModel.ISupportInitialize)(this.dgvDaty)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
