/*
 * Shows one e-receipt link, passed into the constructor, in a read-only multiline box. The user
 * can copy it to the clipboard or open it. Nothing is fetched here.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Shows the e-receipt link read by printEReceipt, with buttons to copy it or open it in the
    /// browser.
    /// </summary>
    public class viewEReceiptLink : Okno
    {
        private IContainer components;
        private mLabel lLink;
        private TextBox tLink;
        private blButton bKopiuj;
        private blButton bOtworz;
        private blButton bZamknij;

        public viewEReceiptLink(Okno owner, string link) : base("Link do e-paragonu", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
            tLink.Text = link;
            // A null or empty link disables both actions, so the handlers never pass an empty text
            // to Clipboard.SetText, which rejects it.
            bKopiuj.Enabled = bOtworz.Enabled = !string.IsNullOrEmpty(link);
        }

        private void bKopiuj_Click(object sender, EventArgs e)
        {
            Clipboard.SetText(tLink.Text);
        }

        private void bOtworz_Click(object sender, EventArgs e)
        {
            try
            {
                Utils.otworzAdres(tLink.Text);
            }
            catch (Exception ex)
            {
                // The full exception goes to the log, but the user sees only its message. The
                // window stays open.
                fileFunctions.loguj(ex.ToString());
                new blad(this, "Nie można otworzyć linku:\n" + ex.Message).ShowDialog();
            }
        }

        private void bZamknij_Click(object sender, EventArgs e)
        {
            zamknij();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            lLink = new mLabel();
            tLink = new TextBox();
            bKopiuj = new blButton();
            bOtworz = new blButton();
            bZamknij = new blButton();
            SuspendLayout();
            // 
            // pClose
            // 
            pClose.Location = new Point(470, 1);
            // 
            // pMax
            // 
            pMax.Location = new Point(442, 1);
            // 
            // pMin
            // 
            pMin.Location = new Point(414, 1);
            // 
            // lLink
            // 
            lLink.AutoSize = true;
            lLink.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lLink.ForeColor = Color.Yellow;
            lLink.Location = new Point(20, 45);
            lLink.Name = "lLink";
            lLink.Size = new Size(143, 16);
            lLink.TabIndex = 3;
            lLink.Text = "Link do e-paragonu";
            // 
            // tLink
            // 
            tLink.Location = new Point(20, 70);
            tLink.Multiline = true;
            tLink.Name = "tLink";
            tLink.ReadOnly = true;
            tLink.ScrollBars = ScrollBars.Vertical;
            tLink.Size = new Size(452, 60);
            tLink.TabIndex = 4;
            // 
            // bKopiuj
            // 
            bKopiuj.AutoSize = true;
            bKopiuj.BackColor = Color.FromArgb(36, 50, 51);
            bKopiuj.FlatStyle = FlatStyle.Flat;
            bKopiuj.ForeColor = Color.Yellow;
            bKopiuj.Location = new Point(60, 150);
            bKopiuj.Name = "bKopiuj";
            bKopiuj.Size = new Size(75, 25);
            bKopiuj.TabIndex = 5;
            bKopiuj.Text = "&Kopiuj";
            bKopiuj.UseVisualStyleBackColor = false;
            bKopiuj.Click += new EventHandler(bKopiuj_Click);
            // 
            // bOtworz
            // 
            bOtworz.AutoSize = true;
            bOtworz.BackColor = Color.FromArgb(36, 50, 51);
            bOtworz.FlatStyle = FlatStyle.Flat;
            bOtworz.ForeColor = Color.Yellow;
            bOtworz.Location = new Point(205, 150);
            bOtworz.Name = "bOtworz";
            bOtworz.Size = new Size(75, 25);
            bOtworz.TabIndex = 6;
            bOtworz.Text = "&Otwórz";
            bOtworz.UseVisualStyleBackColor = false;
            bOtworz.Click += new EventHandler(bOtworz_Click);
            // 
            // bZamknij
            // 
            bZamknij.AutoSize = true;
            bZamknij.BackColor = Color.FromArgb(36, 50, 51);
            bZamknij.DialogResult = DialogResult.Cancel;
            bZamknij.FlatStyle = FlatStyle.Flat;
            bZamknij.ForeColor = Color.Yellow;
            bZamknij.Location = new Point(350, 150);
            bZamknij.Name = "bZamknij";
            bZamknij.Size = new Size(75, 25);
            bZamknij.TabIndex = 7;
            bZamknij.Text = "Z&amknij";
            bZamknij.UseVisualStyleBackColor = false;
            bZamknij.Click += new EventHandler(bZamknij_Click);
            // 
            // viewEReceiptLink
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            CancelButton = bZamknij;
            ClientSize = new Size(492, 195);
            Controls.Add(bZamknij);
            Controls.Add(bOtworz);
            Controls.Add(bKopiuj);
            Controls.Add(tLink);
            Controls.Add(lLink);
            Name = "viewEReceiptLink";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.SetChildIndex(pClose, 0);
            Controls.SetChildIndex(pMax, 0);
            Controls.SetChildIndex(pMin, 0);
            Controls.SetChildIndex(lLink, 0);
            Controls.SetChildIndex(tLink, 0);
            Controls.SetChildIndex(bKopiuj, 0);
            Controls.SetChildIndex(bOtworz, 0);
            Controls.SetChildIndex(bZamknij, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
