/*
 * Reads and writes server address, port and password settings on a connected online printer, one
 * server slot at a time, chosen from a drop-down list. The slot number sent to the printer is the
 * list index plus one. Reading fills in the address and port. Writing needs a successful
 * service-jumper query with the jumper set, a non-empty address and, for slot 7 only, a password.
 * Changing the selection sets the address length limit and turns writing off for some slots.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA {
	public class onlineServerParameters : Okno {
		private IContainer components = null;
		private mComboBox cNazwaSerwera;
		private TextBox tAdresSerwera;
		private mNumericUpDown nNumerPortu;
		private blButton bOdczytZUrzadzenia;
		private blButton bZapisDoUrzadzenia;
		private TextBox tHaslo;
		private mLabel lAdres;
		private mLabel lPort;
		private mLabel lHaslo;

		public onlineServerParameters(Okno owner) :
			base("Parametry serwera", false, false, true, false) {

			InitializeComponent();
			Owner = owner;
			Opacity = MainWnd.ustawienia.nieprzezroczystosc;

			// Moving from no selection to the first entry raises
			// cNazwaSerwera_SelectedIndexChanged, so slot 1's length limit and enabled state are
			// in place before the dialog shows.
			cNazwaSerwera.SelectedIndex = 0;
		}

		private void bOdczytZUrzadzenia_Click(object sender, EventArgs e) {
			if (!MainWnd.obiektMain.isConnected()) return;
			if (!comm.tojestDrukarkaOnline()) { MainWnd.obiektMain.bladFunkcjaNiedostepna(); return; }
			// For example, the first entry "Serwer CPD" at index 0 is slot 1.
			int nrSerwera = cNazwaSerwera.SelectedIndex + 1;
			string adres = "";
			string port = "";
			if (comm.odczytParametrowSerweraOnline(nrSerwera, ref adres, ref port)) {
				tAdresSerwera.Text = adres;
				nNumerPortu.Text = port;
				// Only the address and port come back from the read, so the password box is
				// emptied rather than left holding text typed for another slot.
				tHaslo.Text = "";
				if (MainWnd.ustawienia.potwierdzajOdczytZKasy) {
					new info(this, "Dane zostały odczytane prawidłowo", 0).ShowDialog();
				}
			} else {
				new blad(this, constants.getErrorCode()).ShowDialog();
			}
		}

		private void blButton1_Click(object sender, EventArgs e) {
			if (!MainWnd.obiektMain.isConnected()) return;
			if (!comm.tojestDrukarkaOnline()) { MainWnd.obiektMain.bladFunkcjaNiedostepna(); return; }
			// If the query call itself fails, its error code is shown. comm.zworaSerw is consulted
			// only after the query succeeds.
			if (!comm.zworaSerwisowa()) {
				new blad(this, constants.getErrorCode()).ShowDialog();
				return;
			}
			if (!comm.zworaSerw) {
				new blad(this, "Zwora serwisowa w położeniu normalnym!\nNie można zapisywać ustawień serwerów.").ShowDialog();
				return;
			}
			int nrSerwera = cNazwaSerwera.SelectedIndex + 1;
			string adres = tAdresSerwera.Text.Trim();
			string port = nNumerPortu.Text;
			string haslo = tHaslo.Text;
			if (string.IsNullOrEmpty(adres)) {
				new blad(this, "Nie podano adresu!").ShowDialog();
				tAdresSerwera.Focus();
				return;
			}
			// Slot 7 is the only slot that sends a password. Every other slot sends an empty one,
			// whatever was typed.
			if (nrSerwera == 7) {
				if (string.IsNullOrEmpty(haslo)) {
					new blad(this, "Nie podano hasła!").ShowDialog();
					tHaslo.Focus();
					return;
				}
			} else {
				haslo = "";
			}
			if (comm.zapisParametrowSerweraOnline(nrSerwera, adres, port, haslo)) {
				if (MainWnd.ustawienia.potwierdzajZapis) {
					new info(this, "Parametry serwera zostały zapisane prawidłowo", 0).ShowDialog();
				}
			} else {
				new blad(this, constants.getErrorCode()).ShowDialog();
			}
		}

		private void cNazwaSerwera_SelectedIndexChanged(object sender, EventArgs e) {
			int nrSerwera = cNazwaSerwera.SelectedIndex + 1;
			// Slots 1 and 2 accept addresses of up to 200 characters; every other slot accepts 64.
			if (nrSerwera == 1 || nrSerwera == 2) {
				tAdresSerwera.MaxLength = 200;
			} else {
				tAdresSerwera.MaxLength = 64;
			}
			// The write button, address box, port box and port label share one flag. It is false
			// for slots 2, 3, 4, 6, 8 and 10, so those slots can only be read here.
			bZapisDoUrzadzenia.Enabled = tAdresSerwera.Enabled = nNumerPortu.Enabled = lPort.Enabled = nrSerwera != 2 && nrSerwera != 3 && nrSerwera != 4 && nrSerwera != 6 && nrSerwera != 8 && nrSerwera != 10;
		}

		protected override void Dispose(bool disposing) {
			if (disposing && components != null) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			cNazwaSerwera = new mComboBox();
			tAdresSerwera = new TextBox();
			nNumerPortu = new mNumericUpDown();
			bOdczytZUrzadzenia = new blButton();
			bZapisDoUrzadzenia = new blButton();
			tHaslo = new TextBox();
			lAdres = new mLabel();
			lPort = new mLabel();
			lHaslo = new mLabel();
			nNumerPortu.BeginInit();
			SuspendLayout();
			pClose.Location = new Point(582, 1);
			pMax.Location = new Point(554, 1);
			pMin.Location = new Point(526, 1);
			cNazwaSerwera.Anchor = AnchorStyles.Top | AnchorStyles.Right;
			cNazwaSerwera.BackColor = Color.Black;
			cNazwaSerwera.DropDownStyle = ComboBoxStyle.DropDownList;
			cNazwaSerwera.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
			cNazwaSerwera.ForeColor = Color.Yellow;
			cNazwaSerwera.FormattingEnabled = true;
			cNazwaSerwera.ItemHeight = 16;
			cNazwaSerwera.Items.AddRange(new object[] {
				"Serwer CPD",
				"Serwer WebAPI",
				"Serwer NTP1",
				"Serwer NTP2",
				"Serwer NTP3",
				"Serwer producenta 1",
				"Serwer producenta 2",
				"Serwer Registration 1",
				"Serwer Registration 2",
				"Serwer m/Platform 1",
				"Serwer m/Platform 2"});
			cNazwaSerwera.Location = new Point(29, 39);
			cNazwaSerwera.Name = "cNazwaSerwera";
			cNazwaSerwera.Size = new Size(493, 24);
			cNazwaSerwera.TabIndex = 3;
			cNazwaSerwera.SelectedIndexChanged += new EventHandler(cNazwaSerwera_SelectedIndexChanged);
			tAdresSerwera.Location = new Point(29, 91);
			tAdresSerwera.MaxLength = 200;
			tAdresSerwera.Name = "tAdresSerwera";
			tAdresSerwera.Size = new Size(431, 20);
			tAdresSerwera.TabIndex = 4;
			nNumerPortu.BackColor = Color.Black;
			nNumerPortu.ForeColor = Color.Yellow;
			nNumerPortu.Location = new Point(492, 91);
			nNumerPortu.Maximum = 65535M;
			nNumerPortu.Name = "nNumerPortu";
			nNumerPortu.Size = new Size(103, 20);
			nNumerPortu.TabIndex = 5;
			nNumerPortu.TextAlign = HorizontalAlignment.Right;
			bOdczytZUrzadzenia.AutoSize = true;
			bOdczytZUrzadzenia.BackColor = Color.FromArgb(36, 50, 51);
			bOdczytZUrzadzenia.FlatStyle = FlatStyle.Flat;
			bOdczytZUrzadzenia.ForeColor = Color.Yellow;
			bOdczytZUrzadzenia.Location = new Point(54, 147);
			bOdczytZUrzadzenia.Name = "bOdczytZUrzadzenia";
			bOdczytZUrzadzenia.Size = new Size(101, 25);
			bOdczytZUrzadzenia.TabIndex = 6;
			bOdczytZUrzadzenia.Text = "&Odczyt z drukarki";
			bOdczytZUrzadzenia.UseVisualStyleBackColor = false;
			bOdczytZUrzadzenia.Click += new EventHandler(bOdczytZUrzadzenia_Click);
			bZapisDoUrzadzenia.AutoSize = true;
			bZapisDoUrzadzenia.BackColor = Color.FromArgb(36, 50, 51);
			bZapisDoUrzadzenia.FlatStyle = FlatStyle.Flat;
			bZapisDoUrzadzenia.ForeColor = Color.Yellow;
			bZapisDoUrzadzenia.Location = new Point(339, 147);
			bZapisDoUrzadzenia.Name = "bZapisDoUrzadzenia";
			bZapisDoUrzadzenia.Size = new Size(101, 25);
			bZapisDoUrzadzenia.TabIndex = 7;
			bZapisDoUrzadzenia.Text = "&Zapis do drukarki";
			bZapisDoUrzadzenia.UseVisualStyleBackColor = false;
			bZapisDoUrzadzenia.Click += new EventHandler(blButton1_Click);
			tHaslo.Location = new Point(171, 117);
			tHaslo.MaxLength = 20;
			tHaslo.Name = "tHaslo";
			tHaslo.Size = new Size(203, 20);
			tHaslo.TabIndex = 8;
			lAdres.AutoSize = true;
			lAdres.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
			lAdres.ForeColor = Color.Yellow;
			lAdres.Location = new Point(58, 72);
			lAdres.Name = "lAdres";
			lAdres.Size = new Size(49, 16);
			lAdres.TabIndex = 9;
			lAdres.Text = "Adres";
			lPort.AutoSize = true;
			lPort.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
			lPort.ForeColor = Color.Yellow;
			lPort.Location = new Point(501, 70);
			lPort.Name = "lPort";
			lPort.Size = new Size(36, 16);
			lPort.TabIndex = 10;
			lPort.Text = "Port";
			lHaslo.AutoSize = true;
			lHaslo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 238);
			lHaslo.ForeColor = Color.Yellow;
			lHaslo.Location = new Point(71, 118);
			lHaslo.Name = "lHaslo";
			lHaslo.Size = new Size(52, 16);
			lHaslo.TabIndex = 11;
			lHaslo.Text = "Hasło";
			AutoScaleDimensions = new SizeF(6F, 13F);
			AutoScaleMode = AutoScaleMode.Font;
			ClientSize = new Size(607, 184);
			Controls.Add(lHaslo);
			Controls.Add(lPort);
			Controls.Add(lAdres);
			Controls.Add(tHaslo);
			Controls.Add(bZapisDoUrzadzenia);
			Controls.Add(bOdczytZUrzadzenia);
			Controls.Add(nNumerPortu);
			Controls.Add(tAdresSerwera);
			Controls.Add(cNazwaSerwera);
			Name = "onlineServerParameters";
			ShowIcon = false;
			StartPosition = FormStartPosition.CenterParent;
			Controls.SetChildIndex(pClose, 0);
			Controls.SetChildIndex(pMax, 0);
			Controls.SetChildIndex(pMin, 0);
			Controls.SetChildIndex(cNazwaSerwera, 0);
			Controls.SetChildIndex(tAdresSerwera, 0);
			Controls.SetChildIndex(nNumerPortu, 0);
			Controls.SetChildIndex(bOdczytZUrzadzenia, 0);
			Controls.SetChildIndex(bZapisDoUrzadzenia, 0);
			Controls.SetChildIndex(tHaslo, 0);
			Controls.SetChildIndex(lAdres, 0);
			Controls.SetChildIndex(lPort, 0);
			Controls.SetChildIndex(lHaslo, 0);
			nNumerPortu.EndInit();
			ResumeLayout(false);
			PerformLayout();
		}
	}
}
