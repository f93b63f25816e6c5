/*
 * Collects a service-intervention record for a connected printer and sends it as XML to EKKR. On
 * load, the login and password are filled from MainWnd.ustawienia. If a device is connected and no
 * factory number was passed in, the form reads that number from the printer on a background
 * thread. The two arrow buttons copy four device counters into the start or the finish group and
 * stamp that group's date picker with the current time. On save, the required fields are checked,
 * the serviceman is verified to get a session id, and an ekkr_c_interwencja is built and sent,
 * with the reply shown in a dialog.
 */
using System;
using System.Drawing;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace ZALVATIA
{
    public partial class Interwencja : Okno
    {
        /// <summary>
        /// Set when the constructor receives a non-empty factory number; Interwencja_Load then
        /// skips reading from the printer, so the numbers passed in are kept.
        /// </summary>
        private bool polaczenieZMenu = false;

        public Interwencja(Okno owner, String numerFabryczny = "", String numerUnikatowy = "")
            : base("Interwencja", false, false, true, false)
        {
            InitializeComponent();
            this.Owner = owner;
            this.Opacity = MainWnd.ustawienia.nieprzezroczystosc;

            // These lines run after InitializeComponent, so they replace its Font-based scaling
            // with DPI scaling at a 96 baseline.
            this.AutoScaleMode = AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new SizeF(96, 96);

            tNumerFabryczny.Text = numerFabryczny;
            tNumerUnikatowy.Text = numerUnikatowy;
            polaczenieZMenu = !String.IsNullOrEmpty(numerFabryczny);

            toolTip1.SetToolTip(bOdczyt1, "Odczyt z drukarki");
            toolTip1.SetToolTip(bOdczyt2, "Odczyt z drukarki");

            DateTime now = System.DateTime.Now;
            // Pre-fills the receipt confirmation as "yyyy-MM-dd, HH:mm, ". The trailing comma and
            // space leave room for the signature the label asks for.
            tPotwierdzenieOdbioru.Text = String.Format("{0:0000}-{1:00}-{2:00}, {3:00}:{4:00}, ",
                now.Year, now.Month, now.Day, now.Hour, now.Minute);
        }

        private void tLiczbaParagonow_TextChanged(object sender, EventArgs e)
        {
            // All eight counter boxes share this handler, so each is kept to digits only.
            checktxt((TextBox)sender);
        }

        /// <summary>
        /// Strips every character that is not 0-9, and an empty result becomes "0". For example,
        /// "12a3" becomes "123", and "abc" or a cleared box shows "0".
        /// </summary>
        private void checktxt(TextBox tb)
        {
            String only_digits = System.Text.RegularExpressions.Regex.Replace(tb.Text, "[^0-9]", "");
            if (String.IsNullOrEmpty(only_digits))
                only_digits = "0";
            tb.Text = only_digits;
        }

        private void bPomocISOPH_Click(object sender, EventArgs e)
        {
            // Only a Yes followed by OK in the options editor replaces the global settings and
            // reloads the login and password from them.
            pytanie pytanie = new pytanie(this, "Te dane można zdefiniować na stałe w opcjach programu: menu Pomoc->Opcje.\n" +
                "Chcesz zrobić to teraz?");
            if (pytanie.ShowDialog() == DialogResult.Yes)
            {
                optionsEdit opEdit = new optionsEdit(this, MainWnd.ustawienia);
                if (opEdit.ShowDialog(this) == DialogResult.OK)
                {
                    MainWnd.ustawienia = opEdit.ustawienia;
                    this.tLogin.Text = MainWnd.ustawienia.loginDoPS;
                    this.tHaslo.Text = MainWnd.ustawienia.hasloDoPS;
                }
            }
        }

        private void cPokazHaslo_CheckedChanged(object sender, EventArgs e)
        {
            // '\0' shows the password as plain text; otherwise it uses the same mask character the
            // designer sets.
            tHaslo.PasswordChar = cPokazHaslo.Checked ? '\0' : '○';
        }

        private void Interwencja_Load(object sender, EventArgs e)
        {
            tLogin.Text = MainWnd.ustawienia.loginDoPS;
            tHaslo.Text = MainWnd.ustawienia.hasloDoPS;

            // Reset before the worker starts; the worker sets it to true once factoryNumber
            // returns.
            comm.opEnd = false;
            if (MainWnd.polaczonyZKasa && !polaczenieZMenu)
            {
                String nr = "";
                String dat = "";
                // When the printer is not online, no thread runs, nr stays empty, and the
                // factory-number box is cleared below.
                if (comm.tojestDrukarkaOnline())
                {
                    Thread thr = new Thread(new ThreadStart(
                        () =>
                        {
                            comm.factoryNumber(ref nr, ref dat);
                            comm.opEnd = true;
                        }
                    ));
                    thr.Start();
                    MainWnd.obiektMain.pokazSplash(this);
                }
                // nr is written by the worker through the variable captured in the lambda.
                tNumerUnikatowy.Text = comm.podlaczonaDrukarka.numerUnikatowy;
                tNumerFabryczny.Text = nr;
            }
        }

        private void bZapisz_Click(object sender, EventArgs e)
        {
            String login = this.tLogin.Text;
            String pass = this.tHaslo.Text;
            String nrFabr = this.tNumerFabryczny.Text;
            String nrUnik = this.tNumerUnikatowy.Text;

            // The checks run in this order: credentials, then factory number, then unique number.
            // The first failure focuses its box, shows an error, and stops the save.
            if (String.IsNullOrEmpty(login) || String.IsNullOrEmpty(pass))
            {
                this.tLogin.Focus();
                blad bl = new blad(this, "Wpisz dane logowania do EKKR");
                bl.ShowDialog();
                return;
            }

            if (String.IsNullOrEmpty(nrFabr))
            {
                this.tNumerFabryczny.Focus();
                blad bl = new blad(this, "Wpisz numer fabryczny drukarki");
                bl.ShowDialog();
                return;
            }
            if (String.IsNullOrEmpty(nrUnik))
            {
                this.tNumerUnikatowy.Focus();
                blad bl = new blad(this, "Wpisz numer unikatowy drukarki");
                bl.ShowDialog();
                return;
            }


            String sessionId = "";
            String wudId = "";
            String tokenId = "";
            String role = "";
            bool isManager = false;
            // Returns null on success and an error text otherwise; on success it fills sessionId,
            // which sendData below needs.
            String err = communication.checkServiceman(login, pass, ref sessionId, ref wudId, ref tokenId, ref role, ref isManager);
            if (err != null)
            {
                blad bl = new blad(this, "Błąd zapisu EKKR:\n" + err);
                bl.ShowDialog();
                return;
            }
            ekkr_c_interwencja interwencja = new ekkr_c_interwencja();
            interwencja.numerFabryczny = nrFabr;
            // The factory number is normalised through EKKRWindow.poprawNumer only for an online
            // printer; the unique number always has its spaces removed.
            if (comm.tojestDrukarkaOnline())
            {
                interwencja.numerFabryczny = EKKRWindow.poprawNumer(interwencja.numerFabryczny);
            }
            interwencja.numerUnikatowy = nrUnik.Replace(" ", "");

            DateTime now = dataRozpoczecia.Value;
            // Unlike the pre-filled confirmation text, these dates carry no trailing ", ".
            interwencja.dataRozpoczeciaInterwencji = String.Format("{0:0000}-{1:00}-{2:00}, {3:00}:{4:00}",
                now.Year, now.Month, now.Day, now.Hour, now.Minute);

            DateTime now2 = dataZakonczenia.Value;
            interwencja.dataZakonczeniaInterwencji = String.Format("{0:0000}-{1:00}-{2:00}, {3:00}:{4:00}",
                now2.Year, now2.Month, now2.Day, now2.Hour, now2.Minute);

            interwencja.iloscParagonow1 = tLiczbaParagonow1.Text;
            interwencja.iloscRaportow1 = tLiczbaRaportow1.Text;
            interwencja.iloscZerowan1 = tZerowanRAM1.Text;
            interwencja.licznikNiefiskalny1 = tNiefiskalnyOgolny1.Text;

            interwencja.iloscParagonow2 = tLiczbaParagonow2.Text;
            interwencja.iloscRaportow2 = tLiczbaRaportow2.Text;
            interwencja.iloscZerowan2 = tZerowanRAM2.Text;
            interwencja.licznikNiefiskalny2 = tNiefiskalnyOgolny2.Text;

            interwencja.opisNieprawidlowosci = tOpisNieprawidlowosci.Text;
            interwencja.stanPlomb = tStanPlomb.Text;
            interwencja.elementyWymienione = tElementryWymienionePrzyNaprawie.Text;
            interwencja.wyszczegolnienieDrukowanychDokumentow = tDrukowaneElementyFiskalne.Text;
            interwencja.przyczyny = tPrzyczynyNiemozliwaNaprawa.Text;
            interwencja.miejsceNaprawy = tMiejsceNaprawykasy.Text;
            interwencja.dataIPodpis = tPotwierdzenieOdbioru.Text;

            String err2 = "";
            String odp = "";
            // A null result only means the call itself succeeded; getErrOrAck then pulls out the
            // reply text and sets isErr when it is an error message.
            err = communication.sendData(interwencja.getXML(), login, pass, sessionId,
                true, ref odp);
            if (err == null)
            {
                bool isErr = false;
                odp = xml_utils.getErrOrAck(odp, ref isErr);
                if (!isErr)
                    err2 += "Wysyłka danych EKKR:\n" + odp;
                else                
                    err2 += "Błąd wysłania danych do EKKR:\n" + odp;
            }
            else
            {
                err2 += "Błąd połączenia z EKKR.";
            }
            info inf = new info(this, err2);
            inf.ShowDialog();
        }

        private void tLogin_Leave(object sender, EventArgs e)
        {
            // Normalised when focus leaves the box, so bZapisz_Click sends the corrected login.
            tLogin.Text = optionsEdit.poprawNumerSerwisanta(tLogin.Text);
        }

        private void bZapisDoPliku_Click(object sender, EventArgs e)
        {
            SaveFileDialog wyb = new SaveFileDialog();
            wyb.Title = "Zapisz dane";
            wyb.Filter = "Pliki txt|*.txt";
            wyb.OverwritePrompt = true;
            if (wyb.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                // Only the repair-place text is saved, in the system default encoding, after any
                // existing file of that name is removed.
                fileFunctions.skasujPlik(wyb.FileName, true);
                System.IO.File.WriteAllText(wyb.FileName, tMiejsceNaprawykasy.Text, System.Text.Encoding.Default);
                info inf = new info(this, "Zapisano poprawnie");
                inf.ShowDialog();
            }
        }

        private void bOdczytZPliku_Click(object sender, EventArgs e)
        {
            OpenFileDialog otworz = new OpenFileDialog();
            otworz.Filter = "Pliki txt|*.txt";
            otworz.Title = "Wczytaj plik";
            otworz.CheckFileExists = true;
            otworz.Multiselect = false;
            if (otworz.ShowDialog() == DialogResult.OK)
            {
                // Reads with the same default encoding as bZapisDoPliku_Click, so a saved file
                // loads back unchanged.
                tMiejsceNaprawykasy.Text = System.IO.File.ReadAllText(otworz.FileName, System.Text.Encoding.Default);
            }
        }

        private void bOdczyt1_Click(object sender, EventArgs e)
        {
            odczytLicznikow(1);
        }

        private void bOdczyt2_Click(object sender, EventArgs e)
        {
            odczytLicznikow(2);
        }

        /// <summary>
        /// typ 1 fills the start group and any other value fills the finish group. Nothing happens
        /// if no device is connected.
        /// </summary>
        private void odczytLicznikow(int typ)
        {
            if (!MainWnd.obiektMain.isConnected())
                return;
            int[] t = new int[4];
            // On success t holds receipts, daily reports, RAM resets and the non-fiscal counter,
            // in that order. These map onto the text boxes, whose digit filter then runs.
            if (comm.licznikiInterwencji(ref t))
            {
                if (typ == 1)
                {
                    tLiczbaParagonow1.Text = t[0].ToString();
                    tLiczbaRaportow1.Text = t[1].ToString();
                    tZerowanRAM1.Text = t[2].ToString();
                    tNiefiskalnyOgolny1.Text = t[3].ToString();
                    dataRozpoczecia.Value = DateTime.Now;
                }
                else
                {
                    tLiczbaParagonow2.Text = t[0].ToString();
                    tLiczbaRaportow2.Text = t[1].ToString();
                    tZerowanRAM2.Text = t[2].ToString();
                    tNiefiskalnyOgolny2.Text = t[3].ToString();
                    dataZakonczenia.Value = DateTime.Now;
                }
            }
            else
            {
                // When the read fails, the error text comes from constants.getErrorCode() instead
                // of from this form.
                blad bl = new blad(this, constants.getErrorCode());
                bl.ShowDialog();
            }
        }
    }
}
