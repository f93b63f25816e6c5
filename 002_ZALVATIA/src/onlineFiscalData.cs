/*
 * Edits an online printer's fiscalisation data. Fields are filled from the device when the form is
 * shown or on request, and written back in one call. Rates and tax office are kept twice: stawki
 * and kodUrzedu hold the raw values sent to the device, while the read-only tStawki and tUrzad
 * only display them. Any change must go through ustawStawki or ustawUrzad to keep the two in step.
 * On show, odczyt parses the device's current data, and missing rates and NIP are then proposed
 * from what the device already holds.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// The data an online printer is fiscalised with: VAT rates, tax office, register number,
    /// taxpayer NIP, service and technician, ownership and use types. Read with FDE
    /// (comm.odczytDanychDoFiskalizacjiOnline) and written with FDP
    /// (comm.przygotowanieDanychDoFiskalizacjiOnline). Opened from fFiskalize with fiskalizacja
    /// true, it closes with DialogResult.OK after a successful write and with Cancel otherwise.
    /// </summary>
    public class onlineFiscalData : Okno
    {
        private IContainer components;
        private mLabel lStawki;
        private TextBox tStawki;
        private blButton bStawki;
        private mLabel lUrzad;
        private TextBox tUrzad;
        private blButton bUrzad;
        private mLabel lNumerEwidencyjny;
        private TextBox tNumerEwidencyjny;
        private mLabel lNIP;
        private TextBox tNIP;
        private mLabel lDaneSerwisu;
        private TextBox tDaneSerwisu;
        private mLabel lSerwisant;
        private TextBox tSerwisant;
        private mLabel lIdSerwisanta;
        private TextBox tIdSerwisanta;
        private mLabel lTypWlasnosci;
        private TextBox tTypWlasnosci;
        private mLabel lTypUzytkowania;
        private TextBox tTypUzytkowania;
        private blButton bOdczyt;
        private blButton bZapis;
        private blButton bZamknij;

        /// <summary>
        /// Set once by the constructor. When true, the connection check on show is skipped, the two
        /// buttons are renamed, and a successful write closes the form with OK.
        /// </summary>
        private bool fiskalizacja;
        /// <summary>
        /// Tax office code as taxOfficeChooser gives it (e.g. "0601"); tUrzad shows it with the
        /// office name.
        /// </summary>
        private string kodUrzedu = "";
        /// <summary>
        /// Rates as vatDialog and FDP take them: fields split by 0x1E; tStawki shows them split by
        /// " | ".
        /// </summary>
        private string stawki = "";

        public onlineFiscalData(Okno owner, bool fiskalizacja) : base("Dane do fiskalizacji", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
            this.fiskalizacja = fiskalizacja;
            if (fiskalizacja)
            {
                bZapis.Text = "&Zapisz i kontynuuj";
                bZamknij.Text = "&Anuluj";
            }
        }

        /// <summary>
        /// A null value becomes "", so stawki is never null and the empty checks elsewhere hold.
        /// For example, fields X and Y joined by 0x1E display as "X | Y".
        /// </summary>
        private void ustawStawki(string s)
        {
            stawki = s ?? "";
            tStawki.Text = stawki.Replace("\x1e", " | ");
        }

        /// <summary>
        /// An empty or null code clears the display; otherwise the code is shown followed by a
        /// space and the name from taxOfficeChooser.nazwaUS.
        /// </summary>
        private void ustawUrzad(string kod)
        {
            kodUrzedu = kod;
            tUrzad.Text = string.IsNullOrEmpty(kod) ? "" : kod + " " + taxOfficeChooser.nazwaUS(kod);
        }

        /// <summary>
        /// FDE answers one line of tab-separated fields, each tagged with the letter FDP writes it
        /// under; the service data (L) carries its own A subfield.
        /// </summary>
        private bool odczyt()
        {
            string dane = "";
            // Returns false only when the device call fails; a null answer counts as success and
            // changes nothing.
            if (!comm.odczytDanychDoFiskalizacjiOnline(ref dane))
                return false;
            if (dane == null)
                return true;
            foreach (string pole in dane.Split('\t'))
            {
                // Empty fields, for example from two tabs in a row, are skipped so that pole[0]
                // always exists.
                if (pole.Length == 0)
                    continue;
                // The first character is the tag and the rest is the value. Unknown tags are
                // ignored, and boxes whose tag is absent keep their previous contents rather than
                // being cleared.
                string wartosc = pole.Substring(1);
                switch (pole[0])
                {
                    case 'A': ustawStawki(wartosc); break;
                    case 'J': ustawUrzad(wartosc); break;
                    case 'K': tNumerEwidencyjny.Text = wartosc; break;
                    // The service field's own A tag is removed: the field "LAxyz" gives the value
                    // "Axyz", which shows as "xyz". A value without a leading A is shown whole.
                    case 'L': tDaneSerwisu.Text = wartosc.StartsWith("A") ? wartosc.Substring(1) : wartosc; break;
                    case 'M': tSerwisant.Text = wartosc; break;
                    case 'N': tIdSerwisanta.Text = wartosc; break;
                    case 'O': tNIP.Text = wartosc; break;
                    case 'Q': tTypWlasnosci.Text = wartosc; break;
                    case 'R': tTypUzytkowania.Text = wartosc; break;
                }
            }
            return true;
        }

        private void onlineFiscalData_Shown(object sender, EventArgs e)
        {
            // In fiscalisation mode there is no connection check, so the form goes straight on to
            // the online-device check.
            if (!fiskalizacja && !MainWnd.obiektMain.isConnected())
            {
                zamknij();
                return;
            }
            if (!comm.tojestDrukarkaOnline())
            {
                // A device that is not an online printer gets the unavailable-function message,
                // and the form closes.
                MainWnd.obiektMain.bladFunkcjaNiedostepna();
                zamknij();
                return;
            }
            // A failed read is reported, but the form stays open and the proposals below still
            // run.
            if (!odczyt())
                new blad(this, constants.getErrorCode()).ShowDialog();
            // Before the first write the device has no fiscal data yet, so the rates and NIP it
            // already holds are proposed.
            if (stawki == "")
            {
                string s = "";
                if (comm.odczytStawek(ref s))
                    ustawStawki(s);
            }
            if (tNIP.Text == "")
            {
                string nip = "";
                // An online printer answers the header's NIP line with its field codes ("xi...").
                if (comm.odczytNIPu(ref nip))
                    tNIP.Text = System.Text.RegularExpressions.Regex.Replace(nip, "[^0-9]", "");
            }
        }

        private void bOdczyt_Click(object sender, EventArgs e)
        {
            if (!MainWnd.obiektMain.isConnected())
                return;
            if (odczyt())
            {
                if (MainWnd.ustawienia.potwierdzajOdczytZKasy)
                    new info(this, "Dane zostały odczytane prawidłowo", 0).ShowDialog();
            }
            else
                new blad(this, constants.getErrorCode()).ShowDialog();
        }

        /// <summary>
        /// vatDialog opened with true edits vatDialog.lancuchStawek without writing it to the
        /// device, as in fFiskalize; only Yes takes the edited rates.
        /// </summary>
        private void bStawki_Click(object sender, EventArgs e)
        {
            // lancuchStawek is static, so the current rates are copied in first to make the dialog
            // start from them.
            vatDialog.lancuchStawek = stawki;
            if (new vatDialog(this, true).ShowDialog() == DialogResult.Yes)
                ustawStawki(vatDialog.lancuchStawek);
        }

        private void bUrzad_Click(object sender, EventArgs e)
        {
            // wybranyKod is taken only when the chooser returns OK; any other result leaves the
            // office unchanged.
            taxOfficeChooser t = new taxOfficeChooser(this);
            if (t.ShowDialog() == DialogResult.OK)
                ustawUrzad(t.wybranyKod);
        }

        private void bZapis_Click(object sender, EventArgs e)
        {
            // Validation runs in order: rates, office, NIP, then the NIP checksum. The focus moves
            // to the control to correct, and the connection is checked only after every check
            // passes.
            if (stawki == "")
            {
                bStawki.Focus();
                new blad(this, "Ustaw stawki VAT").ShowDialog();
                return;
            }
            if (kodUrzedu == "")
            {
                bUrzad.Focus();
                new blad(this, "Wybierz urząd skarbowy").ShowDialog();
                return;
            }
            string nip = tNIP.Text.Trim();
            if (nip == "")
            {
                tNIP.Focus();
                new blad(this, "Wpisz numer NIP").ShowDialog();
                return;
            }
            // A NIP with a bad checksum can still be sent if the user answers Yes.
            if (!constants.isNIPok(nip) && new pytanie(this, "Błędna suma kontrolna numeru NIP. Na pewno kontynuować?").ShowDialog() != DialogResult.Yes)
            {
                tNIP.Focus();
                return;
            }
            if (!MainWnd.obiektMain.isConnected())
                return;
            // The text fields are trimmed and sent even when empty. The service data goes as a
            // one-element array.
            if (comm.przygotowanieDanychDoFiskalizacjiOnline(stawki, kodUrzedu, tNumerEwidencyjny.Text.Trim(),
                new string[] { tDaneSerwisu.Text.Trim() }, tSerwisant.Text.Trim(), tIdSerwisanta.Text.Trim(), nip, false,
                tTypUzytkowania.Text.Trim(), tTypWlasnosci.Text.Trim()))
            {
                if (fiskalizacja)
                {
                    // Setting DialogResult on the modal form closes it with OK and skips the
                    // confirmation.
                    DialogResult = DialogResult.OK;
                    return;
                }
                // Outside fiscalisation mode the form stays open after writing, and it confirms
                // only when potwierdzajZapis is on.
                if (MainWnd.ustawienia.potwierdzajZapis)
                    new info(this, "Dane do fiskalizacji zostały zapisane", 0).ShowDialog();
            }
            else
                new blad(this, constants.getErrorCode()).ShowDialog();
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

        /// <summary>
        /// tStawki and tUrzad are read-only, so only the two setters change them. The Shown handler
        /// is attached here, so the device is read only once the form is visible.
        /// </summary>
        private void InitializeComponent()
        {
            lStawki = new mLabel();
            tStawki = new TextBox();
            bStawki = new blButton();
            lUrzad = new mLabel();
            tUrzad = new TextBox();
            bUrzad = new blButton();
            lNumerEwidencyjny = new mLabel();
            tNumerEwidencyjny = new TextBox();
            lNIP = new mLabel();
            tNIP = new TextBox();
            lDaneSerwisu = new mLabel();
            tDaneSerwisu = new TextBox();
            lSerwisant = new mLabel();
            tSerwisant = new TextBox();
            lIdSerwisanta = new mLabel();
            tIdSerwisanta = new TextBox();
            lTypWlasnosci = new mLabel();
            tTypWlasnosci = new TextBox();
            lTypUzytkowania = new mLabel();
            tTypUzytkowania = new TextBox();
            bOdczyt = new blButton();
            bZapis = new blButton();
            bZamknij = new blButton();
            SuspendLayout();
            // 
            // pClose
            // 
            pClose.Location = new Point(548, 1);
            // 
            // pMax
            // 
            pMax.Location = new Point(520, 1);
            // 
            // pMin
            // 
            pMin.Location = new Point(492, 1);
            // 
            // lStawki
            // 
            lStawki.AutoSize = true;
            lStawki.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lStawki.ForeColor = Color.Yellow;
            lStawki.Location = new Point(20, 47);
            lStawki.Name = "lStawki";
            lStawki.Size = new Size(190, 16);
            lStawki.TabIndex = 3;
            lStawki.Text = "Stawki VAT";
            // 
            // tStawki
            // 
            tStawki.Location = new Point(230, 45);
            tStawki.Name = "tStawki";
            tStawki.ReadOnly = true;
            tStawki.Size = new Size(230, 20);
            tStawki.TabIndex = 4;
            // 
            // bStawki
            // 
            bStawki.AutoSize = true;
            bStawki.BackColor = Color.FromArgb(36, 50, 51);
            bStawki.FlatStyle = FlatStyle.Flat;
            bStawki.ForeColor = Color.Yellow;
            bStawki.Location = new Point(470, 42);
            bStawki.Name = "bStawki";
            bStawki.Size = new Size(80, 25);
            bStawki.TabIndex = 5;
            bStawki.Text = "&Stawki...";
            bStawki.UseVisualStyleBackColor = false;
            bStawki.Click += new EventHandler(bStawki_Click);
            // 
            // lUrzad
            // 
            lUrzad.AutoSize = true;
            lUrzad.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lUrzad.ForeColor = Color.Yellow;
            lUrzad.Location = new Point(20, 80);
            lUrzad.Name = "lUrzad";
            lUrzad.Size = new Size(190, 16);
            lUrzad.TabIndex = 6;
            lUrzad.Text = "Urząd skarbowy";
            // 
            // tUrzad
            // 
            tUrzad.Location = new Point(230, 78);
            tUrzad.Name = "tUrzad";
            tUrzad.ReadOnly = true;
            tUrzad.Size = new Size(230, 20);
            tUrzad.TabIndex = 7;
            // 
            // bUrzad
            // 
            bUrzad.AutoSize = true;
            bUrzad.BackColor = Color.FromArgb(36, 50, 51);
            bUrzad.FlatStyle = FlatStyle.Flat;
            bUrzad.ForeColor = Color.Yellow;
            bUrzad.Location = new Point(470, 75);
            bUrzad.Name = "bUrzad";
            bUrzad.Size = new Size(80, 25);
            bUrzad.TabIndex = 8;
            bUrzad.Text = "&Urząd...";
            bUrzad.UseVisualStyleBackColor = false;
            bUrzad.Click += new EventHandler(bUrzad_Click);
            // 
            // lNumerEwidencyjny
            // 
            lNumerEwidencyjny.AutoSize = true;
            lNumerEwidencyjny.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lNumerEwidencyjny.ForeColor = Color.Yellow;
            lNumerEwidencyjny.Location = new Point(20, 113);
            lNumerEwidencyjny.Name = "lNumerEwidencyjny";
            lNumerEwidencyjny.Size = new Size(190, 16);
            lNumerEwidencyjny.TabIndex = 9;
            lNumerEwidencyjny.Text = "Numer ewidencyjny";
            // 
            // tNumerEwidencyjny
            // 
            tNumerEwidencyjny.Location = new Point(230, 111);
            tNumerEwidencyjny.Name = "tNumerEwidencyjny";
            tNumerEwidencyjny.Size = new Size(230, 20);
            tNumerEwidencyjny.TabIndex = 10;
            // 
            // lNIP
            // 
            lNIP.AutoSize = true;
            lNIP.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lNIP.ForeColor = Color.Yellow;
            lNIP.Location = new Point(20, 146);
            lNIP.Name = "lNIP";
            lNIP.Size = new Size(190, 16);
            lNIP.TabIndex = 11;
            lNIP.Text = "NIP";
            // 
            // tNIP
            // 
            tNIP.Location = new Point(230, 144);
            tNIP.Name = "tNIP";
            tNIP.Size = new Size(230, 20);
            tNIP.TabIndex = 12;
            // 
            // lDaneSerwisu
            // 
            lDaneSerwisu.AutoSize = true;
            lDaneSerwisu.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lDaneSerwisu.ForeColor = Color.Yellow;
            lDaneSerwisu.Location = new Point(20, 179);
            lDaneSerwisu.Name = "lDaneSerwisu";
            lDaneSerwisu.Size = new Size(190, 16);
            lDaneSerwisu.TabIndex = 13;
            lDaneSerwisu.Text = "Dane serwisu";
            // 
            // tDaneSerwisu
            // 
            tDaneSerwisu.Location = new Point(230, 177);
            tDaneSerwisu.Name = "tDaneSerwisu";
            tDaneSerwisu.Size = new Size(320, 20);
            tDaneSerwisu.TabIndex = 14;
            // 
            // lSerwisant
            // 
            lSerwisant.AutoSize = true;
            lSerwisant.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lSerwisant.ForeColor = Color.Yellow;
            lSerwisant.Location = new Point(20, 212);
            lSerwisant.Name = "lSerwisant";
            lSerwisant.Size = new Size(190, 16);
            lSerwisant.TabIndex = 15;
            lSerwisant.Text = "Imię i nazwisko serwisanta";
            // 
            // tSerwisant
            // 
            tSerwisant.Location = new Point(230, 210);
            tSerwisant.Name = "tSerwisant";
            tSerwisant.Size = new Size(320, 20);
            tSerwisant.TabIndex = 16;
            // 
            // lIdSerwisanta
            // 
            lIdSerwisanta.AutoSize = true;
            lIdSerwisanta.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lIdSerwisanta.ForeColor = Color.Yellow;
            lIdSerwisanta.Location = new Point(20, 245);
            lIdSerwisanta.Name = "lIdSerwisanta";
            lIdSerwisanta.Size = new Size(190, 16);
            lIdSerwisanta.TabIndex = 17;
            lIdSerwisanta.Text = "Identyfikator serwisanta";
            // 
            // tIdSerwisanta
            // 
            tIdSerwisanta.Location = new Point(230, 243);
            tIdSerwisanta.Name = "tIdSerwisanta";
            tIdSerwisanta.Size = new Size(230, 20);
            tIdSerwisanta.TabIndex = 18;
            // 
            // lTypWlasnosci
            // 
            lTypWlasnosci.AutoSize = true;
            lTypWlasnosci.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lTypWlasnosci.ForeColor = Color.Yellow;
            lTypWlasnosci.Location = new Point(20, 278);
            lTypWlasnosci.Name = "lTypWlasnosci";
            lTypWlasnosci.Size = new Size(190, 16);
            lTypWlasnosci.TabIndex = 19;
            lTypWlasnosci.Text = "Typ własności";
            // 
            // tTypWlasnosci
            // 
            tTypWlasnosci.Location = new Point(230, 276);
            tTypWlasnosci.Name = "tTypWlasnosci";
            tTypWlasnosci.Size = new Size(80, 20);
            tTypWlasnosci.TabIndex = 20;
            // 
            // lTypUzytkowania
            // 
            lTypUzytkowania.AutoSize = true;
            lTypUzytkowania.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lTypUzytkowania.ForeColor = Color.Yellow;
            lTypUzytkowania.Location = new Point(20, 311);
            lTypUzytkowania.Name = "lTypUzytkowania";
            lTypUzytkowania.Size = new Size(190, 16);
            lTypUzytkowania.TabIndex = 21;
            lTypUzytkowania.Text = "Typ użytkowania";
            // 
            // tTypUzytkowania
            // 
            tTypUzytkowania.Location = new Point(230, 309);
            tTypUzytkowania.Name = "tTypUzytkowania";
            tTypUzytkowania.Size = new Size(80, 20);
            tTypUzytkowania.TabIndex = 22;
            // 
            // bOdczyt
            // 
            bOdczyt.AutoSize = true;
            bOdczyt.BackColor = Color.FromArgb(36, 50, 51);
            bOdczyt.FlatStyle = FlatStyle.Flat;
            bOdczyt.ForeColor = Color.Yellow;
            bOdczyt.Location = new Point(20, 355);
            bOdczyt.Name = "bOdczyt";
            bOdczyt.Size = new Size(150, 25);
            bOdczyt.TabIndex = 23;
            bOdczyt.Text = "&Odczyt z urządzenia";
            bOdczyt.UseVisualStyleBackColor = false;
            bOdczyt.Click += new EventHandler(bOdczyt_Click);
            // 
            // bZapis
            // 
            bZapis.AutoSize = true;
            bZapis.BackColor = Color.FromArgb(36, 50, 51);
            bZapis.FlatStyle = FlatStyle.Flat;
            bZapis.ForeColor = Color.Yellow;
            bZapis.Location = new Point(200, 355);
            bZapis.Name = "bZapis";
            bZapis.Size = new Size(150, 25);
            bZapis.TabIndex = 24;
            bZapis.Text = "&Zapis do urządzenia";
            bZapis.UseVisualStyleBackColor = false;
            bZapis.Click += new EventHandler(bZapis_Click);
            // 
            // bZamknij
            // 
            bZamknij.AutoSize = true;
            bZamknij.BackColor = Color.FromArgb(36, 50, 51);
            bZamknij.DialogResult = DialogResult.Cancel;
            bZamknij.FlatStyle = FlatStyle.Flat;
            bZamknij.ForeColor = Color.Yellow;
            bZamknij.Location = new Point(455, 355);
            bZamknij.Name = "bZamknij";
            bZamknij.Size = new Size(95, 25);
            bZamknij.TabIndex = 25;
            bZamknij.Text = "Z&amknij";
            bZamknij.UseVisualStyleBackColor = false;
            bZamknij.Click += new EventHandler(bZamknij_Click);
            // 
            // onlineFiscalData
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            CancelButton = bZamknij;
            ClientSize = new Size(570, 400);
            Controls.Add(bZamknij);
            Controls.Add(bZapis);
            Controls.Add(bOdczyt);
            Controls.Add(tTypUzytkowania);
            Controls.Add(lTypUzytkowania);
            Controls.Add(tTypWlasnosci);
            Controls.Add(lTypWlasnosci);
            Controls.Add(tIdSerwisanta);
            Controls.Add(lIdSerwisanta);
            Controls.Add(tSerwisant);
            Controls.Add(lSerwisant);
            Controls.Add(tDaneSerwisu);
            Controls.Add(lDaneSerwisu);
            Controls.Add(tNIP);
            Controls.Add(lNIP);
            Controls.Add(tNumerEwidencyjny);
            Controls.Add(lNumerEwidencyjny);
            Controls.Add(bUrzad);
            Controls.Add(tUrzad);
            Controls.Add(lUrzad);
            Controls.Add(bStawki);
            Controls.Add(tStawki);
            Controls.Add(lStawki);
            Name = "onlineFiscalData";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Shown += new EventHandler(onlineFiscalData_Shown);
            Controls.SetChildIndex(pClose, 0);
            Controls.SetChildIndex(pMax, 0);
            Controls.SetChildIndex(pMin, 0);
            Controls.SetChildIndex(lStawki, 0);
            Controls.SetChildIndex(tStawki, 0);
            Controls.SetChildIndex(bStawki, 0);
            Controls.SetChildIndex(lUrzad, 0);
            Controls.SetChildIndex(tUrzad, 0);
            Controls.SetChildIndex(bUrzad, 0);
            Controls.SetChildIndex(lNumerEwidencyjny, 0);
            Controls.SetChildIndex(tNumerEwidencyjny, 0);
            Controls.SetChildIndex(lNIP, 0);
            Controls.SetChildIndex(tNIP, 0);
            Controls.SetChildIndex(lDaneSerwisu, 0);
            Controls.SetChildIndex(tDaneSerwisu, 0);
            Controls.SetChildIndex(lSerwisant, 0);
            Controls.SetChildIndex(tSerwisant, 0);
            Controls.SetChildIndex(lIdSerwisanta, 0);
            Controls.SetChildIndex(tIdSerwisanta, 0);
            Controls.SetChildIndex(lTypWlasnosci, 0);
            Controls.SetChildIndex(tTypWlasnosci, 0);
            Controls.SetChildIndex(lTypUzytkowania, 0);
            Controls.SetChildIndex(tTypUzytkowania, 0);
            Controls.SetChildIndex(bOdczyt, 0);
            Controls.SetChildIndex(bZapis, 0);
            Controls.SetChildIndex(bZamknij, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
