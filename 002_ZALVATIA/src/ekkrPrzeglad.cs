/*
 * Records a statutory inspection of a fiscal printer and sends it to EKKR. On load the form fills
 * the serviceman list and the login fields from settings. If a till is connected and the form was
 * not given a factory number, it also reads the printer's unique number and, on a worker thread
 * behind a splash, its factory number. Saving validates the inputs, checks the serviceman with
 * communication.checkServiceman, builds an ekkr_c_przeglad record dated today, sends its XML and
 * shows the outcome. The list buttons change the shared DaneSerwisantaFirmy.listaSerwisantowFirmy
 * by combo index, and odczytListySerwisantow rebuilds the combo after each change so the indices
 * stay aligned.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ZALVATIA
{
    public partial class ekkrPrzeglad : Okno
    {
        /// <summary>
        /// True when the constructor received a non-empty factory number; Load then keeps the
        /// passed numbers instead of reading them from the connected printer.
        /// </summary>
        private bool polaczenieZMenu;

        public ekkrPrzeglad(Okno owner, string numerFabryczny = "", string numerUnikatowy = "")
            : base("Przegląd ustawowy", false, false, true, false)
        {
            InitializeComponent();
            Owner = (Form)owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
            // Replaces the Font-based scaling set inside InitializeComponent with DPI scaling at
            // 96 DPI.
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScaleDimensions = new SizeF(96F, 96F);
            tNumerFabryczny.Text = numerFabryczny;
            tNumerUnikatowy.Text = numerUnikatowy;
            polaczenieZMenu = !String.IsNullOrEmpty(numerFabryczny);
        }

        private void bAnuluj_Click(object sender, EventArgs e)
        {
            zamknij();
        }

        private void bZapisz_Click(object sender, EventArgs e)
        {
            string login = tLogin.Text;
            string haslo = tHaslo.Text;
            string numerFabryczny = tNumerFabryczny.Text;
            string numerUnikatowy = tNumerUnikatowy.Text;

            // The checks run in order, and the first one that fails focuses its field, shows an
            // error and stops the save.
            if (String.IsNullOrEmpty(login) || String.IsNullOrEmpty(haslo))
            {
                tLogin.Focus();
                new blad(this, "Wpisz dane logowania do EKKR").ShowDialog();
                return;
            }

            if (String.IsNullOrEmpty(numerFabryczny))
            {
                tNumerFabryczny.Focus();
                new blad(this, "Wpisz numer fabryczny drukarki").ShowDialog();
                return;
            }

            if (String.IsNullOrEmpty(numerUnikatowy))
            {
                tNumerUnikatowy.Focus();
                new blad(this, "Wpisz numer unikatowy drukarki").ShowDialog();
                return;
            }

            // sprawdzam serwisanta
            string haslo2 = "";
            string login2 = "";
            string hasloDoExportu = "";
            string ostatnioLogowany = "";
            bool odcedzony = false;
            // A null result means the serviceman was accepted; any other value is shown as an
            // error. Of the ref outputs, only haslo2 is used later, as an extra argument to
            // sendData.
            string errSerwisant = communication.checkServiceman(
                login,
                haslo, ref haslo2, ref login2, ref hasloDoExportu, ref ostatnioLogowany, ref odcedzony
            );

            if (errSerwisant != null)
            {
                new blad(this, "Błąd zapisu EKKR:\n" + errSerwisant).ShowDialog();
                return;
            }

            ekkr_c_przeglad r = new ekkr_c_przeglad();
            // Builds a zero-padded year-month-day string from today's date.
            r.dataPrzegladu = $"{DateTime.Today.Year:0000}-{DateTime.Today.Month:00}-{DateTime.Today.Day:00}";
            r.numerFabryczny = numerFabryczny;

            // Only online printers have their factory number passed through
            // EKKRWindow.poprawNumer; otherwise the typed text is sent as it is.
            if (comm.tojestDrukarkaOnline())
                r.numerFabryczny = EKKRWindow.poprawNumer(r.numerFabryczny);

            // All spaces are stripped from the unique number, so "AB 12 34" is sent as "AB1234".
            r.numerUnikatowy = numerUnikatowy.Replace(" ", "");
            r.opisNieprawidlowosci = tStwierdzoneNieprawidlowosci.Text;
            r.serwisant = tImieINazwiskoSerwisanta.Text;

            string komunikat = "";
            string err = "";

            // A non-null result is reported as a connection error. On null, err holds the
            // response, which getErrOrAck turns into text and flags as an error or an
            // acknowledgement.
            if (communication.sendData(r.getXML(), login, haslo, haslo2, true, ref err) == null)
            {
                bool jestBlad = false;
                err = xml_utils.getErrOrAck(err, ref jestBlad);
                if (!jestBlad)
                    komunikat += "Wysyłka danych EKKR:\n" + err;
                else
                    komunikat += "Błąd wysłania danych do EKKR:\n" + err;
            }
            else
                komunikat += "Błąd połączenia z EKKR.";

            // Shown in all three outcomes, and the form stays open afterwards.
            new info(this, komunikat, 0).ShowDialog();
        }

        private void ekkrPrzeglad_Load(object sender, EventArgs e)
        {
            odczytListySerwisantow();

            tLogin.Text = MainWnd.ustawienia.loginDoPS;
            tHaslo.Text = MainWnd.ustawienia.hasloDoPS;

            string numerFabryczny = "";
            string dataFiskalizacji = "";

            // Reset before the worker starts; the worker sets it to true once factoryNumber has
            // returned.
            comm.opEnd = false;

            // Skipped when the form was opened with a factory number, so passed values are not
            // overwritten.
            if (MainWnd.polaczonyZKasa && !polaczenieZMenu)
            {
                if (comm.tojestDrukarkaOnline())
                {
                    new Thread(new ThreadStart(() =>
                         {
                             // Writes into the captured local numerFabryczny, which is copied into
                             // the text box only after pokazSplash returns.
                             comm.factoryNumber(ref numerFabryczny, ref dataFiskalizacji);
                             comm.opEnd = true;
                         })).Start();
                    MainWnd.obiektMain.pokazSplash(this);
                }

                // Taken from the connected printer object whether or not the printer is online;
                // for an offline printer the factory number field is set to the empty local.
                tNumerUnikatowy.Text = comm.podlaczonaDrukarka.numerUnikatowy;
                tNumerFabryczny.Text = numerFabryczny;
            }
        }

        private void bPomocISOPH_Click(object sender, EventArgs e)
        {
            if (new pytanie(this, "Te dane można zdefiniować na stałe w opcjach programu: menu Pomoc->Opcje.\nChcesz zrobić to teraz?").ShowDialog() == DialogResult.Yes)
            {
                optionsEdit oew = new optionsEdit(this, MainWnd.ustawienia);
                if (oew.ShowDialog(this) == DialogResult.OK)
                {
                    // After the options dialog is accepted, the global settings are replaced and
                    // the login and password are reloaded from them.
                    MainWnd.ustawienia = oew.ustawienia;
                    tLogin.Text = MainWnd.ustawienia.loginDoPS;
                    tHaslo.Text = MainWnd.ustawienia.hasloDoPS;
                }
            }
        }

        private void cPokazHaslo_CheckedChanged(object sender, EventArgs e)
        {
            // A PasswordChar of (char)0 shows the password as plain text.
            tHaslo.PasswordChar = cPokazHaslo.Checked ? (char)0 : '○';
        }

        private void bWpisz_Click(object sender, EventArgs e)
        {
            // Indexes the shared list with the combo's selection; odczytListySerwisantow disables
            // this button when the list is empty.
            DaneSerwisantaFirmy d = DaneSerwisantaFirmy.listaSerwisantowFirmy[cSerwisanci.SelectedIndex];
            tImieINazwiskoSerwisanta.Text = d.imieNazwisko.Trim();
        }

        private void bDodajSerwisanta_Click(object sender, EventArgs e)
        {
            DaneSerwisantaFirmy d = new DaneSerwisantaFirmy();
            daneSerwisanta daneserwisanta = new daneSerwisanta(this, d, false);
            if (daneserwisanta.ShowDialog() == DialogResult.OK)
            {
                // Compares the new entry with == against every stored one; any match shows an
                // error and nothing is added.
                foreach (DaneSerwisantaFirmy t in DaneSerwisantaFirmy.listaSerwisantowFirmy)
                {
                    if (daneserwisanta.daneSerwisantaFirmy == t)
                    {
                        new blad(this, "Taki serwisant jest już wpisany").ShowDialog();
                        return;
                    }
                }
                DaneSerwisantaFirmy.dodajSerwisanta(daneserwisanta.daneSerwisantaFirmy);
                odczytListySerwisantow();
            }
        }

        private void bUsunSerwisanta_Click(object sender, EventArgs e)
        {
            // Removes by combo index, then rebuilds the combo so the remaining indices match the
            // list again.
            DaneSerwisantaFirmy.usunSerwisanta(cSerwisanci.SelectedIndex);
            odczytListySerwisantow();
        }

        private void bEdytuj_Click(object sender, EventArgs e)
        {
            daneSerwisanta d = new daneSerwisanta(this, DaneSerwisantaFirmy.listaSerwisantowFirmy[cSerwisanci.SelectedIndex], true);
            if (d.ShowDialog() == DialogResult.OK)
            {
                // Replaces the entry at the same index the dialog was opened for.
                DaneSerwisantaFirmy.zamienSerwisanta(d.daneSerwisantaFirmy, cSerwisanci.SelectedIndex);
                odczytListySerwisantow();
            }
        }

        /// <summary>
        /// Rebuilds the combo from the shared list as "name (number)" items. It preselects the
        /// entry whose numerUprawnien equals the saved login, or else the first entry, or -1 when
        /// the list is empty.
        /// </summary>
        private void odczytListySerwisantow()
        {
            int selectedIndex = -1;
            cSerwisanci.Items.Clear();
            int i = 0;

            foreach (var d in DaneSerwisantaFirmy.listaSerwisantowFirmy)
            {
                cSerwisanci.Items.Add(d.imieNazwisko + " (" + d.numerUprawnien + ")");
                if (d.numerUprawnien.Equals(MainWnd.ustawienia.loginDoPS))
                    selectedIndex = i;
                i++;
            }

            // The edit, delete and insert buttons all use SelectedIndex, so they are enabled only
            // while the list has entries.
            bEdytuj.Enabled = bUsunSerwisanta.Enabled = bWpisz.Enabled = DaneSerwisantaFirmy.listaSerwisantowFirmy.Count > 0;

            if (cSerwisanci.Items.Count > 0 && selectedIndex < 0)
                selectedIndex = 0;
            cSerwisanci.SelectedIndex = selectedIndex;
            cSerwisanci.Invalidate();
        }

        private void tLogin_Leave(object sender, EventArgs e)
        {
            // Normalizes the login with optionsEdit.poprawNumerSerwisanta when focus leaves the
            // field.
            tLogin.Text = optionsEdit.poprawNumerSerwisanta(tLogin.Text);
        }

        #region Windows Form Designer generated code

        private IContainer components = null;

        private mLabel mLabel1;
        private TextBox tImieINazwiskoSerwisanta;
        private mLabel lStwierdzoneNieprawidlowosci;
        private TextBox tStwierdzoneNieprawidlowosci;
        private mLabel lNumerFabryczny;
        private TextBox tNumerFabryczny;
        private mLabel lNumerUnikatowy;
        private TextBox tNumerUnikatowy;
        private blButton bPomocISOPH;
        private mCheckBox cPokazHaslo;
        private TextBox tHaslo;
        private TextBox tLogin;
        private mLabel lHaslo;
        private mLabel lLogin;
        private blButton bAnuluj;
        private blButton bZapisz;
        private GroupBox gDaneDoPortaluSerwisanta;
        private blButton bEdytuj;
        private blButton bUsunSerwisanta;
        private blButton bDodajSerwisanta;
        private blButton bWpisz;
        private mLabel lSerwisanci;
        private mComboBox cSerwisanci;

        /// <summary>
        /// Disposes the designer's component container before the base form.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout; it also attaches the click, checkbox, leave and Load handlers, so
        /// removing a line here silently unhooks that behaviour.
        /// </summary>
        private void InitializeComponent()
        {
            mLabel1 = new mLabel();
            tImieINazwiskoSerwisanta = new TextBox();
            lStwierdzoneNieprawidlowosci = new mLabel();
            tStwierdzoneNieprawidlowosci = new TextBox();
            lNumerFabryczny = new mLabel();
            tNumerFabryczny = new TextBox();
            lNumerUnikatowy = new mLabel();
            tNumerUnikatowy = new TextBox();
            bPomocISOPH = new blButton();
            cPokazHaslo = new mCheckBox();
            tHaslo = new TextBox();
            tLogin = new TextBox();
            lHaslo = new mLabel();
            lLogin = new mLabel();
            bAnuluj = new blButton();
            bZapisz = new blButton();
            gDaneDoPortaluSerwisanta = new GroupBox();
            bEdytuj = new blButton();
            bUsunSerwisanta = new blButton();
            bDodajSerwisanta = new blButton();
            bWpisz = new blButton();
            lSerwisanci = new mLabel();
            cSerwisanci = new mComboBox();
            gDaneDoPortaluSerwisanta.SuspendLayout();
            SuspendLayout();
            // 
            // pClose
            // 
            pClose.Location = new System.Drawing.Point(365, 1);
            // 
            // pMax
            // 
            pMax.Location = new System.Drawing.Point(337, 1);
            // 
            // pMin
            // 
            pMin.Location = new System.Drawing.Point(309, 1);
            // 
            // mLabel1
            // 
            mLabel1.AutoSize = true;
            mLabel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            mLabel1.ForeColor = Color.Yellow;
            mLabel1.Location = new System.Drawing.Point(21, 200);
            mLabel1.Name = "mLabel1";
            mLabel1.Size = new System.Drawing.Size(192, 16);
            mLabel1.TabIndex = 26;
            mLabel1.Text = "Imię i nazwisko Serwisanta";
            // 
            // tImieINazwiskoSerwisanta
            // 
            tImieINazwiskoSerwisanta.Location = new System.Drawing.Point(118, 219);
            tImieINazwiskoSerwisanta.MaxLength = 50;
            tImieINazwiskoSerwisanta.Name = "tImieINazwiskoSerwisanta";
            tImieINazwiskoSerwisanta.Size = new System.Drawing.Size(219, 20);
            tImieINazwiskoSerwisanta.TabIndex = 4;
            // 
            // lStwierdzoneNieprawidlowosci
            // 
            lStwierdzoneNieprawidlowosci.AutoSize = true;
            lStwierdzoneNieprawidlowosci.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lStwierdzoneNieprawidlowosci.ForeColor = Color.Yellow;
            lStwierdzoneNieprawidlowosci.Location = new System.Drawing.Point(21, 122);
            lStwierdzoneNieprawidlowosci.Name = "lStwierdzoneNieprawidlowosci";
            lStwierdzoneNieprawidlowosci.Size = new System.Drawing.Size(218, 16);
            lStwierdzoneNieprawidlowosci.TabIndex = 24;
            lStwierdzoneNieprawidlowosci.Text = "Stwierdzone nieprawidłowości";
            // 
            // tStwierdzoneNieprawidlowosci
            // 
            tStwierdzoneNieprawidlowosci.Location = new System.Drawing.Point(118, 141);
            tStwierdzoneNieprawidlowosci.Multiline = true;
            tStwierdzoneNieprawidlowosci.Name = "tStwierdzoneNieprawidlowosci";
            tStwierdzoneNieprawidlowosci.Size = new System.Drawing.Size(219, 53);
            tStwierdzoneNieprawidlowosci.TabIndex = 3;
            // 
            // lNumerFabryczny
            // 
            lNumerFabryczny.AutoSize = true;
            lNumerFabryczny.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lNumerFabryczny.ForeColor = Color.Yellow;
            lNumerFabryczny.Location = new System.Drawing.Point(21, 33);
            lNumerFabryczny.Name = "lNumerFabryczny";
            lNumerFabryczny.Size = new System.Drawing.Size(123, 16);
            lNumerFabryczny.TabIndex = 18;
            lNumerFabryczny.Text = "Numer fabryczny";
            // 
            // tNumerFabryczny
            // 
            tNumerFabryczny.Location = new System.Drawing.Point(118, 52);
            tNumerFabryczny.Name = "tNumerFabryczny";
            tNumerFabryczny.Size = new System.Drawing.Size(219, 20);
            tNumerFabryczny.TabIndex = 1;
            // 
            // lNumerUnikatowy
            // 
            lNumerUnikatowy.AutoSize = true;
            lNumerUnikatowy.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lNumerUnikatowy.ForeColor = Color.Yellow;
            lNumerUnikatowy.Location = new System.Drawing.Point(19, 75);
            lNumerUnikatowy.Name = "lNumerUnikatowy";
            lNumerUnikatowy.Size = new System.Drawing.Size(125, 16);
            lNumerUnikatowy.TabIndex = 20;
            lNumerUnikatowy.Text = "Numer unikatowy";
            // 
            // tNumerUnikatowy
            // 
            tNumerUnikatowy.Location = new System.Drawing.Point(118, 94);
            tNumerUnikatowy.Name = "tNumerUnikatowy";
            tNumerUnikatowy.Size = new System.Drawing.Size(219, 20);
            tNumerUnikatowy.TabIndex = 2;
            // 
            // bPomocISOPH
            // 
            bPomocISOPH.AutoSize = true;
            bPomocISOPH.BackColor = Color.FromArgb(36, 50, 51);
            bPomocISOPH.FlatStyle = FlatStyle.Flat;
            bPomocISOPH.ForeColor = Color.Yellow;
            bPomocISOPH.Location = new System.Drawing.Point(308, 24);
            bPomocISOPH.Name = "bPomocISOPH";
            bPomocISOPH.Size = new System.Drawing.Size(28, 28);
            bPomocISOPH.TabIndex = 30;
            bPomocISOPH.Text = "?";
            bPomocISOPH.UseVisualStyleBackColor = false;
            bPomocISOPH.Click += new EventHandler(bPomocISOPH_Click);
            // 
            // cPokazHaslo
            // 
            cPokazHaslo.AutoSize = true;
            cPokazHaslo.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            cPokazHaslo.ForeColor = Color.Yellow;
            cPokazHaslo.Location = new System.Drawing.Point(143, 62);
            cPokazHaslo.Name = "cPokazHaslo";
            cPokazHaslo.Size = new System.Drawing.Size(104, 16);
            cPokazHaslo.TabIndex = 28;
            cPokazHaslo.Text = "Hasło widoczne";
            cPokazHaslo.UseVisualStyleBackColor = true;
            cPokazHaslo.CheckedChanged += new EventHandler(cPokazHaslo_CheckedChanged);
            // 
            // tHaslo
            // 
            tHaslo.Location = new System.Drawing.Point(143, 41);
            tHaslo.MaxLength = 30;
            tHaslo.Name = "tHaslo";
            tHaslo.PasswordChar = '○';
            tHaslo.Size = new System.Drawing.Size(157, 20);
            tHaslo.TabIndex = 27;
            // 
            // tLogin
            // 
            tLogin.Location = new System.Drawing.Point(143, 15);
            tLogin.MaxLength = 10;
            tLogin.Name = "tLogin";
            tLogin.Size = new System.Drawing.Size(157, 20);
            tLogin.TabIndex = 25;
            tLogin.Leave += new EventHandler(tLogin_Leave);
            // 
            // lHaslo
            // 
            lHaslo.AutoSize = true;
            lHaslo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lHaslo.ForeColor = Color.Yellow;
            lHaslo.Location = new System.Drawing.Point(9, 52);
            lHaslo.Name = "lHaslo";
            lHaslo.Size = new System.Drawing.Size(52, 16);
            lHaslo.TabIndex = 16;
            lHaslo.Text = "Hasło";
            // 
            // lLogin
            // 
            lLogin.AutoSize = true;
            lLogin.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lLogin.ForeColor = Color.Yellow;
            lLogin.Location = new System.Drawing.Point(9, 19);
            lLogin.Name = "lLogin";
            lLogin.Size = new System.Drawing.Size(92, 16);
            lLogin.TabIndex = 15;
            lLogin.Text = "Numer/login";
            // 
            // bAnuluj
            // 
            bAnuluj.AutoSize = true;
            bAnuluj.BackColor = Color.FromArgb(36, 50, 51);
            bAnuluj.FlatStyle = FlatStyle.Flat;
            bAnuluj.ForeColor = Color.Yellow;
            bAnuluj.Location = new System.Drawing.Point(216, 433);
            bAnuluj.Name = "bAnuluj";
            bAnuluj.Size = new System.Drawing.Size(75, 25);
            bAnuluj.TabIndex = 98;
            bAnuluj.Text = "Z&amknij";
            bAnuluj.UseVisualStyleBackColor = false;
            bAnuluj.Click += new EventHandler(bAnuluj_Click);
            // 
            // bZapisz
            // 
            bZapisz.AutoSize = true;
            bZapisz.BackColor = Color.FromArgb(36, 50, 51);
            bZapisz.FlatStyle = FlatStyle.Flat;
            bZapisz.ForeColor = Color.Yellow;
            bZapisz.Location = new System.Drawing.Point(40, 433);
            bZapisz.Name = "bZapisz";
            bZapisz.Size = new System.Drawing.Size(97, 25);
            bZapisz.TabIndex = 97;
            bZapisz.Text = "&Zapisz do EKKR";
            bZapisz.UseVisualStyleBackColor = false;
            bZapisz.Click += new EventHandler(bZapisz_Click);
            // 
            // gDaneDoPortaluSerwisanta
            // 
            gDaneDoPortaluSerwisanta.Controls.Add(tLogin);
            gDaneDoPortaluSerwisanta.Controls.Add(lLogin);
            gDaneDoPortaluSerwisanta.Controls.Add(lHaslo);
            gDaneDoPortaluSerwisanta.Controls.Add(tHaslo);
            gDaneDoPortaluSerwisanta.Controls.Add(cPokazHaslo);
            gDaneDoPortaluSerwisanta.Controls.Add(bPomocISOPH);
            gDaneDoPortaluSerwisanta.ForeColor = Color.Yellow;
            gDaneDoPortaluSerwisanta.Location = new System.Drawing.Point(12, 332);
            gDaneDoPortaluSerwisanta.Name = "gDaneDoPortaluSerwisanta";
            gDaneDoPortaluSerwisanta.Size = new System.Drawing.Size(350, 84);
            gDaneDoPortaluSerwisanta.TabIndex = 10;
            gDaneDoPortaluSerwisanta.TabStop = false;
            gDaneDoPortaluSerwisanta.Text = "Dane do Portalu Serwisanta";
            // 
            // bEdytuj
            // 
            bEdytuj.AutoSize = true;
            bEdytuj.BackColor = Color.FromArgb(36, 50, 51);
            bEdytuj.FlatStyle = FlatStyle.Flat;
            bEdytuj.ForeColor = Color.Yellow;
            bEdytuj.Location = new System.Drawing.Point(204, 301);
            bEdytuj.Name = "bEdytuj";
            bEdytuj.Size = new System.Drawing.Size(75, 25);
            bEdytuj.TabIndex = 9;
            bEdytuj.Text = "&Edytuj";
            bEdytuj.UseVisualStyleBackColor = false;
            bEdytuj.Click += new EventHandler(bEdytuj_Click);
            // 
            // bUsunSerwisanta
            // 
            bUsunSerwisanta.AutoSize = true;
            bUsunSerwisanta.BackColor = Color.FromArgb(36, 50, 51);
            bUsunSerwisanta.FlatStyle = FlatStyle.Flat;
            bUsunSerwisanta.ForeColor = Color.Yellow;
            bUsunSerwisanta.Location = new System.Drawing.Point(118, 301);
            bUsunSerwisanta.Name = "bUsunSerwisanta";
            bUsunSerwisanta.Size = new System.Drawing.Size(75, 25);
            bUsunSerwisanta.TabIndex = 8;
            bUsunSerwisanta.Text = "&Usuń";
            bUsunSerwisanta.UseVisualStyleBackColor = false;
            bUsunSerwisanta.Click += new EventHandler(bUsunSerwisanta_Click);
            // 
            // bDodajSerwisanta
            // 
            bDodajSerwisanta.AutoSize = true;
            bDodajSerwisanta.BackColor = Color.FromArgb(36, 50, 51);
            bDodajSerwisanta.FlatStyle = FlatStyle.Flat;
            bDodajSerwisanta.ForeColor = Color.Yellow;
            bDodajSerwisanta.Location = new System.Drawing.Point(26, 301);
            bDodajSerwisanta.Name = "bDodajSerwisanta";
            bDodajSerwisanta.Size = new System.Drawing.Size(75, 25);
            bDodajSerwisanta.TabIndex = 7;
            bDodajSerwisanta.Text = "&Dodaj";
            bDodajSerwisanta.UseVisualStyleBackColor = false;
            bDodajSerwisanta.Click += new EventHandler(bDodajSerwisanta_Click);
            // 
            // bWpisz
            // 
            bWpisz.AutoSize = true;
            bWpisz.BackColor = Color.FromArgb(36, 50, 51);
            bWpisz.FlatStyle = FlatStyle.Flat;
            bWpisz.ForeColor = Color.Yellow;
            bWpisz.Location = new System.Drawing.Point(284, 270);
            bWpisz.Name = "bWpisz";
            bWpisz.Size = new System.Drawing.Size(75, 25);
            bWpisz.TabIndex = 6;
            bWpisz.Text = "&Wpisz";
            bWpisz.UseVisualStyleBackColor = false;
            bWpisz.Click += new EventHandler(bWpisz_Click);
            // 
            // lSerwisanci
            // 
            lSerwisanci.AutoSize = true;
            lSerwisanci.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lSerwisanci.ForeColor = Color.Yellow;
            lSerwisanci.Location = new System.Drawing.Point(104, 252);
            lSerwisanci.Name = "lSerwisanci";
            lSerwisanci.Size = new System.Drawing.Size(83, 16);
            lSerwisanci.TabIndex = 101;
            lSerwisanci.Text = "Serwisanci";
            // 
            // cSerwisanci
            // 
            cSerwisanci.Anchor = AnchorStyles.Top | AnchorStyles.Right;
            cSerwisanci.BackColor = Color.Black;
            cSerwisanci.DropDownStyle = ComboBoxStyle.DropDownList;
            cSerwisanci.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            cSerwisanci.ForeColor = Color.Yellow;
            cSerwisanci.FormattingEnabled = true;
            cSerwisanci.ItemHeight = 16;
            cSerwisanci.Location = new System.Drawing.Point(26, 271);
            cSerwisanci.Name = "cSerwisanci";
            cSerwisanci.Size = new System.Drawing.Size(243, 24);
            cSerwisanci.TabIndex = 5;
            // 
            // ekkrPrzeglad
            // 
            AutoScaleDimensions = new SizeF(6F, 13F);
            AutoScaleMode = AutoScaleMode.Font;
            ClientSize = new System.Drawing.Size(389, 481);
            Controls.Add(bEdytuj);
            Controls.Add(bUsunSerwisanta);
            Controls.Add(bDodajSerwisanta);
            Controls.Add(bWpisz);
            Controls.Add(lSerwisanci);
            Controls.Add(cSerwisanci);
            Controls.Add(gDaneDoPortaluSerwisanta);
            Controls.Add(bAnuluj);
            Controls.Add(bZapisz);
            Controls.Add(mLabel1);
            Controls.Add(tImieINazwiskoSerwisanta);
            Controls.Add(lStwierdzoneNieprawidlowosci);
            Controls.Add(tStwierdzoneNieprawidlowosci);
            Controls.Add(lNumerFabryczny);
            Controls.Add(tNumerFabryczny);
            Controls.Add(lNumerUnikatowy);
            Controls.Add(tNumerUnikatowy);
            Name = "ekkrPrzeglad";
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(ekkrPrzeglad_Load);
            Controls.SetChildIndex(tNumerUnikatowy, 0);
            Controls.SetChildIndex(lNumerUnikatowy, 0);
            Controls.SetChildIndex(tNumerFabryczny, 0);
            Controls.SetChildIndex(lNumerFabryczny, 0);
            Controls.SetChildIndex(tStwierdzoneNieprawidlowosci, 0);
            Controls.SetChildIndex(lStwierdzoneNieprawidlowosci, 0);
            Controls.SetChildIndex(tImieINazwiskoSerwisanta, 0);
            Controls.SetChildIndex(mLabel1, 0);
            Controls.SetChildIndex(bZapisz, 0);
            Controls.SetChildIndex(bAnuluj, 0);
            Controls.SetChildIndex(gDaneDoPortaluSerwisanta, 0);
            Controls.SetChildIndex(cSerwisanci, 0);
            Controls.SetChildIndex(lSerwisanci, 0);
            Controls.SetChildIndex(bWpisz, 0);
            Controls.SetChildIndex(bDodajSerwisanta, 0);
            Controls.SetChildIndex(bUsunSerwisanta, 0);
            Controls.SetChildIndex(bEdytuj, 0);
            Controls.SetChildIndex(pClose, 0);
            Controls.SetChildIndex(pMax, 0);
            Controls.SetChildIndex(pMin, 0);
            gDaneDoPortaluSerwisanta.ResumeLayout(false);
            gDaneDoPortaluSerwisanta.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }

        #endregion
    }
}
