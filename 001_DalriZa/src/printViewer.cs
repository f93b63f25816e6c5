/*
 * Shows the printouts of several receipts one after another in a read-only rich text box, with a
 * button to print them. The constructor walks each receipt's liniaWydruku entries in order and
 * appends them to poleWydruk, keeping each line's bold and centring flags. The Print button hands
 * the accumulated content to poleWydruk.Print. The text is copied into the box once at
 * construction, so later changes to the lists passed in do not show.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DalriZa {
    /// <summary>
    /// Pokazuje jeden pod drugim wydruki paragonów zawierających wybrany towar, z możliwością
    /// wydrukowania.
    /// </summary>
    public class printViewer : Form {

        private System.ComponentModel.IContainer components = null;
        private RichTextBoxEx poleWydruk;
        private Button bPrint;
        private Button bOK;

        /// <summary>
        /// wydruki is a list of receipts, each a list of lines; an empty outer list leaves the box
        /// empty, and a receipt with no lines still adds its blank separator line.
        /// </summary>
        public printViewer (List<List<liniaWydruku>> wydruki, string nazwa) {
            InitializeComponent();
            // The caption and button texts come from Texts and replace the designer strings set in
            // InitializeComponent, so these lines must follow that call.
            this.Text = Texts.getText("printViewerTitle") + " (" + nazwa + ")";
            bPrint.Text = Texts.getText("printButton");
            bOK.Text = Texts.getText("settingsOK");
            foreach (List<liniaWydruku> wydruk in wydruki) {
                foreach (liniaWydruku l in wydruk) {
                    // Lines are appended in the order given, each carrying its own bold and
                    // centred formatting into the box.
                    poleWydruk.addText(l.text, l.bold, l.centruj);
                }
                // pusta linia oddziela kolejne paragony
                poleWydruk.addText("", false, false);
            }
        }

        void bPrint_Click (object sender, EventArgs e) {
            // Prints the content built in the constructor; nothing is rebuilt here.
            poleWydruk.Print(false);
        }

        protected override void Dispose (bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent () {
            this.poleWydruk = new RichTextBoxEx();
            this.bPrint = new System.Windows.Forms.Button();
            this.bOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // poleWydruk
            // 
            this.poleWydruk.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.poleWydruk.BackColor = System.Drawing.Color.White;
            // With DetectUrls off, parts of receipt lines are never turned into links, and
            // ReadOnly keeps the printout from being edited before it is printed.
            this.poleWydruk.DetectUrls = false;
            // A monospaced font keeps fixed-width receipt lines aligned in columns.
            this.poleWydruk.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.poleWydruk.Location = new System.Drawing.Point(0, 0);
            this.poleWydruk.Name = "poleWydruk";
            this.poleWydruk.ReadOnly = true;
            this.poleWydruk.Size = new System.Drawing.Size(434, 520);
            this.poleWydruk.TabIndex = 0;
            this.poleWydruk.Text = "";
            // 
            // bPrint
            // 
            this.bPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrint.Location = new System.Drawing.Point(266, 530);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(75, 23);
            this.bPrint.TabIndex = 1;
            this.bPrint.Text = "&Print";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // bOK
            // 
            this.bOK.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            // bOK is both AcceptButton and CancelButton with DialogResult.Cancel, so Enter or Esc
            // closes the viewer, while bPrint leaves it open.
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bOK.Location = new System.Drawing.Point(350, 530);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 2;
            this.bOK.Text = "&OK";
            this.bOK.UseVisualStyleBackColor = true;
            // 
            // printViewer
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bOK;
            this.ClientSize = new System.Drawing.Size(434, 561);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.bPrint);
            this.Controls.Add(this.poleWydruk);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(400, 300);
            this.Name = "printViewer";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Print viewer";
            this.ResumeLayout(false);
        }
    }
}
