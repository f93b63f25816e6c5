/*
 * Collects one package line: quantity, price, number or name, and return or sale. It hands the
 * line to the caller through the static linia field and DialogResult.Yes. Each accepted line is
 * also saved in the registry under "packageLine". When settings ask for it and a new line is being
 * created, Load restores it from pipe-separated fields whose first letter picks the control. Load
 * also chooses between the name box and the number box. nieZamykaj together with FormClosing keeps
 * the dialog open after a validation error.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA {
	public class packageLine : Okno {
		/// <summary>
		/// True when an existing line is edited, which stops Load from overwriting the passed
		/// values with the saved ones.
		/// </summary>
		bool zmianaDanych = false;
		bool faktura = false;
		/// <summary>
		/// Set by pDodaj_Click when validation fails; FormClosing reads it once and clears it.
		/// </summary>
		bool nieZamykaj = false;
		private IContainer components = null;
		private mLabel mLabel1;
		private mNumericUpDown nIlosc;
		private mNumericUpDown nCena;
		private mLabel mLabel16;
		private mLabel lNazwaLubNumer;
		private mNumericUpDown nNumer;
		private mRadioButton rZwrot;
		private mRadioButton rSprzedaz;
		private blButton pDodaj;
		private blButton pAnuluj;
		private TextBoxEx tNazwaOpakowania;

		/// <summary>
		/// Static, so the result can be read after the dialog is gone. The constructor resets it,
		/// so a cancelled dialog leaves an empty object instead of an earlier line.
		/// </summary>
		public static packageLineObject linia = new packageLineObject();

		public packageLine(Okno owner, bool faktura) :
			base("Linia opakowania", false, false, false, false) {

			InitializeComponent();
			this.faktura = faktura;
			Owner = owner;
			Opacity = MainWnd.ustawienia.nieprzezroczystosc;
			linia = new packageLineObject();
		}

		public packageLine(Okno owner, packageLineObject plo, bool faktura) :
			this(owner, faktura) {

			this.faktura = faktura;
			zmianaDanych = true;
			nIlosc.Text = constants.parseDouble(plo.ilosc).ToString();
			nCena.Text = constants.parseDouble(plo.cena).ToString();
			nNumer.Text = plo.numer.ToString();
			tNazwaOpakowania.Text = plo.nazwa;
			// zwrot 0 means return; any other value means sale. pDodaj_Click and Load use the same
			// coding.
			if (plo.zwrot == 0) {
				rZwrot.Checked = true;
			} else {
				rSprzedaz.Checked = true;
			}
			pDodaj.Text = "&Zmień";
		}

		private void pDodaj_Click(object sender, EventArgs e) {
			nieZamykaj = false;
			// The quantity keeps up to five decimals with trailing zeros dropped. Commas are
			// removed before counting, e.g. 1234,56789 becomes 123456789, which is 9 characters
			// and is rejected.
			string ilosc = string.Format("{0:0.#####}", nIlosc.Value);
			if (ilosc.Replace(",", "").Length > 7) {
				// Makes FormClosing cancel the next close attempt, so the dialog stays open after
				// the error.
				nieZamykaj = true;
				new blad(this, "Pole Ilość może mieć maksymalnie 7 cyfr znaczących").ShowDialog();
				Activate();
				return;
			}
			linia = new packageLineObject();
			linia.ilosc = ilosc;
			linia.cena = string.Format("{0:0.00}", nCena.Value);
			linia.numer = (int)nNumer.Value;
			linia.zwrot = rZwrot.Checked ? 0 : 1;
			// The name is kept only while the name box is shown; otherwise the line carries just
			// the number.
			linia.nazwa = tNazwaOpakowania.Visible ? tNazwaOpakowania.Text : "";
			string wartosc = linia.getValue();
			// This string is what Load parses back the next time the dialog opens.
			rejestr.zapisRejestru("packageLine", wartosc);
			DialogResult = DialogResult.Yes;
		}

		private void packageLine_Load(object sender, EventArgs e) {
			if (MainWnd.ustawienia.odtwarzajDane && !zmianaDanych) {
				try {
					string statusField = rejestr.odczytRejestru("packageLine");
					string[] fields = statusField.Split('|');
					foreach (string item in fields) {
						// The first character of each field picks the control and the rest is its
						// value, e.g. "C12" sets number 12. Any parse error ends the loop, leaving
						// later fields unread, and is only logged.
						switch (item[0]) {
							case 'A':
								nIlosc.Text = constants.parseDouble(item.Substring(1)).ToString();
								break;
							case 'B':
								nCena.Text = constants.parseDouble(item.Substring(1)).ToString();
								break;
							case 'C':
								nNumer.Value = decimal.Parse(item.Substring(1));
								break;
							case 'D':
								if (int.Parse(item.Substring(1)) == 0) rZwrot.Checked = true; else rSprzedaz.Checked = true;
								break;
							case 'E':
								tNazwaOpakowania.Text = item.Substring(1);
								break;
						}
					}
				} catch (Exception exc) {
					fileFunctions.loguj(exc.ToString());
				}
			}

			// When connected, the name box is used only for an online printer outside invoice
			// mode. When not connected, it is used unless in invoice mode; in invoice mode the
			// designer default, the number box, stays.
			if (MainWnd.polaczonyZKasa) {
				if (comm.tojestDrukarkaOnline() && !faktura) {
					tNazwaOpakowania.Visible = true;
					nNumer.Visible = false;
					lNazwaLubNumer.Text = "Nazwa opakowania";
				} else {
					tNazwaOpakowania.Visible = false;
					nNumer.Visible = true;
				}
			} else {
				if (!faktura) {
					tNazwaOpakowania.Visible = true;
					nNumer.Visible = false;
					lNazwaLubNumer.Text = "Nazwa opakowania";
				}
			}
		}

		private void packageLine_FormClosing(object sender, FormClosingEventArgs e) {
			// The flag is cleared right after being read, so only the one close attempt following
			// an error is cancelled.
			if (nieZamykaj) e.Cancel = true;
			nieZamykaj = false;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			mLabel1 = new mLabel();
			nIlosc = new mNumericUpDown();
			nCena = new mNumericUpDown();
			mLabel16 = new mLabel();
			lNazwaLubNumer = new mLabel();
			nNumer = new mNumericUpDown();
			rZwrot = new mRadioButton();
			rSprzedaz = new mRadioButton();
			pDodaj = new blButton();
			pAnuluj = new blButton();
			tNazwaOpakowania = new TextBoxEx();
			nIlosc.BeginInit();
			nCena.BeginInit();
			nNumer.BeginInit();
			SuspendLayout();
			pClose.Location = new Point(360, 1);
			pMax.Location = new Point(332, 1);
			pMin.Location = new Point(304, 1);
			mLabel1.AutoSize = true;
			mLabel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
			mLabel1.ForeColor = Color.Yellow;
			mLabel1.Location = new Point(31, 58);
			mLabel1.Name = "mLabel1";
			mLabel1.Size = new Size(41, 16);
			mLabel1.TabIndex = 3;
			mLabel1.Text = "Ilość";
			nIlosc.BackColor = Color.Black;
			nIlosc.DecimalPlaces = 5;
			nIlosc.ForeColor = Color.Yellow;
			nIlosc.Location = new Point(207, 58);
			nIlosc.Maximum = 10000M;
			nIlosc.Name = "nIlosc";
			nIlosc.Size = new Size(76, 20);
			nIlosc.TabIndex = 118;
			nIlosc.Value = 1M;
			nCena.BackColor = Color.Black;
			nCena.DecimalPlaces = 2;
			nCena.ForeColor = Color.Yellow;
			nCena.Location = new Point(207, 94);
			nCena.Maximum = 10000M;
			nCena.Name = "nCena";
			nCena.Size = new Size(76, 20);
			nCena.TabIndex = 132;
			nCena.Value = 1M;
			mLabel16.AutoSize = true;
			mLabel16.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
			mLabel16.ForeColor = Color.Yellow;
			mLabel16.Location = new Point(31, 94);
			mLabel16.Name = "mLabel16";
			mLabel16.Size = new Size(44, 16);
			mLabel16.TabIndex = 133;
			mLabel16.Text = "Cena";
			lNazwaLubNumer.AutoSize = true;
			lNazwaLubNumer.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
			lNazwaLubNumer.ForeColor = Color.Yellow;
			lNazwaLubNumer.Location = new Point(31, 133);
			lNazwaLubNumer.Name = "lNazwaLubNumer";
			lNazwaLubNumer.Size = new Size(141, 16);
			lNazwaLubNumer.TabIndex = 134;
			lNazwaLubNumer.Text = "Numer opakowania";
			nNumer.BackColor = Color.Black;
			nNumer.ForeColor = Color.Yellow;
			nNumer.Location = new Point(207, 129);
			nNumer.Maximum = 9999M;
			nNumer.Minimum = 1M;
			nNumer.Name = "nNumer";
			nNumer.Size = new Size(76, 20);
			nNumer.TabIndex = 135;
			nNumer.Value = 1M;
			rZwrot.AutoSize = true;
			rZwrot.Checked = true;
			rZwrot.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
			rZwrot.ForeColor = Color.Yellow;
			rZwrot.Location = new Point(47, 180);
			rZwrot.Name = "rZwrot";
			rZwrot.Size = new Size(63, 20);
			rZwrot.TabIndex = 136;
			rZwrot.TabStop = true;
			rZwrot.Text = "Zwrot";
			rZwrot.UseVisualStyleBackColor = true;
			rSprzedaz.AutoSize = true;
			rSprzedaz.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
			rSprzedaz.ForeColor = Color.Yellow;
			rSprzedaz.Location = new Point(194, 180);
			rSprzedaz.Name = "rSprzedaz";
			rSprzedaz.Size = new Size(91, 20);
			rSprzedaz.TabIndex = 137;
			rSprzedaz.TabStop = true;
			rSprzedaz.Text = "Sprzedaż";
			rSprzedaz.UseVisualStyleBackColor = true;
			pDodaj.AutoSize = true;
			pDodaj.BackColor = Color.FromArgb(36, 50, 51);
			pDodaj.FlatStyle = FlatStyle.Flat;
			pDodaj.ForeColor = Color.Yellow;
			pDodaj.Location = new Point(40, 240);
			pDodaj.Name = "pDodaj";
			pDodaj.Size = new Size(75, 25);
			pDodaj.TabIndex = 138;
			pDodaj.Text = "&Dodaj";
			pDodaj.UseVisualStyleBackColor = false;
			pDodaj.Click += new EventHandler(pDodaj_Click);
			pAnuluj.AutoSize = true;
			pAnuluj.BackColor = Color.FromArgb(36, 50, 51);
			pAnuluj.DialogResult = DialogResult.Cancel;
			pAnuluj.FlatStyle = FlatStyle.Flat;
			pAnuluj.ForeColor = Color.Yellow;
			pAnuluj.Location = new Point(182, 240);
			pAnuluj.Name = "pAnuluj";
			pAnuluj.Size = new Size(75, 25);
			pAnuluj.TabIndex = 139;
			pAnuluj.Text = "&Anuluj";
			pAnuluj.UseVisualStyleBackColor = false;
			tNazwaOpakowania.Location = new Point(209, 130);
			tNazwaOpakowania.MaxLength = 64;
			tNazwaOpakowania.Name = "tNazwaOpakowania";
			tNazwaOpakowania.Size = new Size(115, 20);
			tNazwaOpakowania.TabIndex = 140;
			tNazwaOpakowania.Visible = false;
			AcceptButton = pDodaj;
			AutoScaleMode = AutoScaleMode.Inherit;
			AutoSize = true;
			CancelButton = pAnuluj;
			ClientSize = new Size(354, 288);
			Controls.Add(tNazwaOpakowania);
			Controls.Add(pAnuluj);
			Controls.Add(pDodaj);
			Controls.Add(rSprzedaz);
			Controls.Add(rZwrot);
			Controls.Add(nNumer);
			Controls.Add(lNazwaLubNumer);
			Controls.Add(nCena);
			Controls.Add(mLabel16);
			Controls.Add(nIlosc);
			Controls.Add(mLabel1);
			FormBorderStyle = FormBorderStyle.Fixed3D;
			Name = "packageLine";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterParent;
			FormClosing += new FormClosingEventHandler(packageLine_FormClosing);
			Load += new EventHandler(packageLine_Load);
			Controls.SetChildIndex(pClose, 0);
			Controls.SetChildIndex(pMax, 0);
			Controls.SetChildIndex(pMin, 0);
			Controls.SetChildIndex(mLabel1, 0);
			Controls.SetChildIndex(nIlosc, 0);
			Controls.SetChildIndex(mLabel16, 0);
			Controls.SetChildIndex(nCena, 0);
			Controls.SetChildIndex(lNazwaLubNumer, 0);
			Controls.SetChildIndex(nNumer, 0);
			Controls.SetChildIndex(rZwrot, 0);
			Controls.SetChildIndex(rSprzedaz, 0);
			Controls.SetChildIndex(pDodaj, 0);
			Controls.SetChildIndex(pAnuluj, 0);
			Controls.SetChildIndex(tNazwaOpakowania, 0);
			nIlosc.EndInit();
			nCena.EndInit();
			nNumer.EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
