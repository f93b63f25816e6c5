/*
 * Dialog for entering or editing a service technician's data: the service's NIP, the technician's
 * name and an authorization number. The second constructor fills the fields from a
 * DaneSerwisantaFirmy and keeps it in daneSerwisantaFirmy. bDodaj_Click checks the fields in
 * order, and only when all of them pass does it write the cleaned values into that field and set
 * DialogResult to OK, after which the caller reads daneSerwisantaFirmy.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    public class daneSerwisanta : Okno
    {	
        private IContainer components = null;
        private TextBox tNumerSerwisanta;
        private mLabel lNumerSerwisanta;
        private TextBox tImieINazwiskoSerwisanta;
        private mLabel lImieINazwiskoSerwisanta;
        private TextBox tNIPSerwisu;
        private mLabel lDaneSerwisu;
        private blButton bDodaj;
		private blButton bAnuluj;

		public DaneSerwisantaFirmy daneSerwisantaFirmy = new DaneSerwisantaFirmy();

		//konstruktory
        public daneSerwisanta(Okno owner)
			: base("Dane serwisanta", false, false, true, false)
        {
            // These settings run after InitializeComponent and so replace its Font scaling with
            // DPI scaling.
            this.InitializeComponent();
            this.Owner = owner;
            this.Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new SizeF(96f, 96f);
        }

        public daneSerwisanta(Okno owner, DaneSerwisantaFirmy dsf, bool zmiana) : this(owner)
        {
            this.tNIPSerwisu.Text = dsf.NIPFirmy;
            this.tImieINazwiskoSerwisanta.Text = dsf.imieNazwisko;
            this.tNumerSerwisanta.Text = dsf.numerUprawnien;
            this.daneSerwisantaFirmy = dsf;
            // With zmiana set, only the button caption changes; the click handler is the same.
            if (zmiana) bDodaj.Text = "&Zmień";
        }

        private void bDodaj_Click(object sender, EventArgs e)
        {
            // Checks stop at the first failing field, which gets focus. A NIP that fails
            // constants.isNIPok is still accepted when the user answers Yes, and the checks then
            // continue.
            if (this.tNIPSerwisu.Text.Length < 2)
            {
                this.tNIPSerwisu.Focus();
                new blad(this, "Wpisz NIP serwisu").ShowDialog();
            }
            else if (!constants.isNIPok(this.tNIPSerwisu.Text) && new pytanie(this, "Błąd w numerze NIP serwisu.\nNa pewno kontynuować?").ShowDialog() == DialogResult.No)
            {
                this.tNIPSerwisu.Focus();
            }
            else if (this.tImieINazwiskoSerwisanta.Text.Length < 2)
            {
                this.tImieINazwiskoSerwisanta.Focus();
                new blad(this, "Wpisz dane serwisanta").ShowDialog();
            }
            else if (this.tNumerSerwisanta.Text.Length < 2)
            {
                this.tNumerSerwisanta.Focus();
                new blad(this, "Wpisz numer uprawnień serwisanta").ShowDialog();
            }
            else
            {
                this.daneSerwisantaFirmy.imieNazwisko = this.tImieINazwiskoSerwisanta.Text.Trim();
                this.daneSerwisantaFirmy.NIPFirmy = this.tNIPSerwisu.Text.Trim();
                // The number is stored without spaces or dashes, e.g. AB-12 34 becomes AB1234,
                // while name and NIP are only trimmed.
                this.daneSerwisantaFirmy.numerUprawnien = this.tNumerSerwisanta.Text.Replace(" ", "").Replace("-", "").Trim();
                // Setting DialogResult on the modal dialog closes it; bDodaj has no DialogResult
                // of its own, so OK comes only from here.
                base.DialogResult = DialogResult.OK;
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && this.components != null)
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Input lengths are capped at 40 characters for the NIP and the name and at 15 for the
        /// number; Enter triggers bDodaj through AcceptButton, and bAnuluj closes with Cancel
        /// through its DialogResult.
        /// </summary>
        private void InitializeComponent()
        {
            this.tNumerSerwisanta = new TextBox();
            this.lNumerSerwisanta = new mLabel();
            this.tImieINazwiskoSerwisanta = new TextBox();
            this.lImieINazwiskoSerwisanta = new mLabel();
            this.tNIPSerwisu = new TextBox();
            this.lDaneSerwisu = new mLabel();
            this.bDodaj = new blButton();
        	this.bAnuluj = new blButton();
            base.SuspendLayout();
            this.pClose.Location = new Point(419, 0);
            this.pMax.Location = new Point(391, 0);
            this.pMin.Location = new Point(363, 0);
            this.tNumerSerwisanta.Location = new Point(50, 142);
            this.tNumerSerwisanta.MaxLength = 15;
            this.tNumerSerwisanta.Name = "tNumerSerwisanta";
            this.tNumerSerwisanta.Size = new Size(321, 20);
            this.tNumerSerwisanta.TabIndex = 25;
            this.lNumerSerwisanta.AutoSize = true;
            this.lNumerSerwisanta.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.lNumerSerwisanta.ForeColor = Color.Yellow;
            this.lNumerSerwisanta.Location = new Point(12, 123);
            this.lNumerSerwisanta.Name = "lNumerSerwisanta";
            this.lNumerSerwisanta.Size = new Size(229, 16);
            this.lNumerSerwisanta.TabIndex = 24;
            this.lNumerSerwisanta.Text = "Numer identyfikatora serwisanta";
            this.tImieINazwiskoSerwisanta.Location = new Point(50, 100);
            this.tImieINazwiskoSerwisanta.MaxLength = 40;
            this.tImieINazwiskoSerwisanta.Name = "tImieINazwiskoSerwisanta";
            this.tImieINazwiskoSerwisanta.Size = new Size(321, 20);
            this.tImieINazwiskoSerwisanta.TabIndex = 23;
            this.lImieINazwiskoSerwisanta.AutoSize = true;
            this.lImieINazwiskoSerwisanta.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.lImieINazwiskoSerwisanta.ForeColor = Color.Yellow;
            this.lImieINazwiskoSerwisanta.Location = new Point(12, 81);
            this.lImieINazwiskoSerwisanta.Name = "lImieINazwiskoSerwisanta";
            this.lImieINazwiskoSerwisanta.Size = new Size(190, 16);
            this.lImieINazwiskoSerwisanta.TabIndex = 22;
            this.lImieINazwiskoSerwisanta.Text = "Imię i nazwisko serwisanta";
            this.tNIPSerwisu.Location = new Point(50, 51);
            this.tNIPSerwisu.MaxLength = 40;
            this.tNIPSerwisu.Name = "tNIPSerwisu";
            this.tNIPSerwisu.Size = new Size(321, 20);
            this.tNIPSerwisu.TabIndex = 21;
            this.lDaneSerwisu.AutoSize = true;
            this.lDaneSerwisu.Font = new Font("Microsoft Sans Serif", 9.75f, FontStyle.Bold, GraphicsUnit.Point, 238);
            this.lDaneSerwisu.ForeColor = Color.Yellow;
            this.lDaneSerwisu.Location = new Point(12, 32);
            this.lDaneSerwisu.Name = "lDaneSerwisu";
            this.lDaneSerwisu.Size = new Size(255, 16);
            this.lDaneSerwisu.TabIndex = 20;
            this.lDaneSerwisu.Text = "NIP podmiotu prowadzącego serwis";
            this.bDodaj.AutoSize = true;
            this.bDodaj.BackColor = Color.FromArgb(36, 50, 51);
            this.bDodaj.FlatStyle = FlatStyle.Flat;
            this.bDodaj.ForeColor = Color.Yellow;
            this.bDodaj.Location = new Point(62, 182);
            this.bDodaj.Name = "bDodaj";
            this.bDodaj.Size = new Size(75, 25);
            this.bDodaj.TabIndex = 26;
            this.bDodaj.Text = "&Dodaj";
            this.bDodaj.UseVisualStyleBackColor = false;
            this.bDodaj.Click += new EventHandler(this.bDodaj_Click);
			this.bAnuluj.AutoSize = true;
            this.bAnuluj.BackColor = Color.FromArgb(36, 50, 51);
            this.bAnuluj.DialogResult = DialogResult.Cancel;
            this.bAnuluj.FlatStyle = FlatStyle.Flat;
            this.bAnuluj.ForeColor = Color.Yellow;
            this.bAnuluj.Location = new Point(277, 182);
            this.bAnuluj.Name = "bAnuluj";
            this.bAnuluj.Size = new Size(64, 25);
            this.bAnuluj.TabIndex = 27;
            this.bAnuluj.Text = "&Anuluj";
            this.bAnuluj.UseVisualStyleBackColor = false;
            base.AcceptButton = this.bDodaj;
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            base.ClientSize = new Size(442, 229);
			base.Controls.Add(this.bAnuluj);
            base.Controls.Add(this.bDodaj);
            base.Controls.Add(this.tNumerSerwisanta);
            base.Controls.Add(this.lNumerSerwisanta);
            base.Controls.Add(this.tImieINazwiskoSerwisanta);
            base.Controls.Add(this.lImieINazwiskoSerwisanta);
            base.Controls.Add(this.tNIPSerwisu);
            base.Controls.Add(this.lDaneSerwisu);
            base.Name = "daneSerwisanta";
            base.StartPosition = FormStartPosition.CenterParent;
            base.Controls.SetChildIndex(this.pClose, 0);
            base.Controls.SetChildIndex(this.pMax, 0);
            base.Controls.SetChildIndex(this.pMin, 0);
            base.Controls.SetChildIndex(this.lDaneSerwisu, 0);
            base.Controls.SetChildIndex(this.tNIPSerwisu, 0);
            base.Controls.SetChildIndex(this.lImieINazwiskoSerwisanta, 0);
            base.Controls.SetChildIndex(this.tImieINazwiskoSerwisanta, 0);
            base.Controls.SetChildIndex(this.lNumerSerwisanta, 0);
            base.Controls.SetChildIndex(this.tNumerSerwisanta, 0);
            base.Controls.SetChildIndex(this.bDodaj, 0);
			base.Controls.SetChildIndex(this.bAnuluj, 0);
            base.ResumeLayout(false);
            base.PerformLayout();
        }
    }
}
