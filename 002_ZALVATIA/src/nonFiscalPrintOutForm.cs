/*
 * Lets the user build one non-fiscal printout element: a text line with wide, tall and centre
 * flags, a C128 code, a QR code, or a numbered graphic. In standalone mode pDrukuj sends it
 * straight to the device through comm.formatkaNiefiskalna. The receipt add-on constructors instead
 * make pDrukuj store it in the static linia and close the dialog with DialogResult.Yes. The type
 * radio buttons drive ustawPola, which decides which inputs are visible, and setLinie fits
 * tLinia's length limit to the generator and width flags. The last entry and the element list are
 * saved through rejestr and restored in Load; the list can be reordered, printed once or printed
 * as a series.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Drawing;

namespace ZALVATIA
{
    public partial class nonFiscalPrintOutForm : Okno
    {
        /// <summary>
        /// Set only by the receipt add-on constructors. It makes pDrukuj save to linia and the
        /// "addOn" key instead of printing, and it keeps pWyswietlQR hidden.
        /// </summary>
        private bool dodatekDoParagonu;
        /// <summary>
        /// Set only by the editing constructor, so that Load does not overwrite the passed-in line
        /// with data restored from the register.
        /// </summary>
        private bool zmianaDanych = false;
        /// <summary>
        /// Static, so the caller can read the result after the dialog closes. Every instance shares
        /// it, and each pDrukuj click that gets past the checks replaces it.
        /// </summary>
        public static extraLine linia = new extraLine();

        /// <summary>
        /// Once listaFormatek holds this many rows, odmalujListe disables bDodajDoListy.
        /// </summary>
        const int maxymalnaIloscDodatkowNaLiscie = 20;
        /// <summary>
        /// One less than the designer's MaxLength of 350. The constructors apply it to poleQR, and
        /// the print, display and add handlers also cut longer text down to it.
        /// </summary>
        const int maxymalnaIloscZnakowQR = 349;

        /// <summary>
        /// Standalone form: dodatekDoParagonu stays false, so pDrukuj prints directly and the list
        /// panel stays visible.
        /// </summary>
        public nonFiscalPrintOutForm(Okno owner)
            : base("Formatka niefiskalna", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
            poleQR.MaxLength = maxymalnaIloscZnakowQR;
        }
        /// <summary>
        /// Receipt add-on form: it always sets dodatekDoParagonu to true and hides the list panel,
        /// the add-to-list button and the QR display button.
        /// </summary>
        public nonFiscalPrintOutForm(Okno owner, bool doParagonu)
            : base("Dodatki paragonowe", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
            dodatekDoParagonu = true;
            pDrukuj.Text = "&Dodaj";
            pWyswietlQR.Visible = false;
            stalyText = "";
            poleQR.MaxLength = maxymalnaIloscZnakowQR;
            // Graphics can't be chosen while connected to a device for which
            // comm.tojestDrukarkaOnline returns false.
            if (MainWnd.polaczonyZKasa && !comm.tojestDrukarkaOnline())
            {
                rGrafika.Enabled = false;
            }
            panelDodatkow.Visible = false;
            bDodajDoListy.Visible = false;
        }
        /// <summary>
        /// Edit mode: runs the add-on constructor first, then loads an existing extraLine into the
        /// controls and relabels the button "&amp;Zmień".
        /// </summary>
        public nonFiscalPrintOutForm(Okno owner, extraLine linia)
            : this(owner, true)
        {
            zmianaDanych = true;
            panelDodatkow.Visible = false;
            bDodajDoListy.Visible = false;
            switch (linia.typ)
            {
                case 0:
                    rTekst.Checked = true;
                    // A type 0 line holds tab-separated fields: [0] Tag, [1] text, [2] wide, [3]
                    // tall, [4] centre, [5] generator, which is the layout pDrukuj writes. For
                    // example, "\tABC\t1\t0\t1\t1" gives text ABC, wide, not tall, centred,
                    // generator checked. Fewer than six fields throw.
                    string[] pola = linia.dane.Split('\x09');
                    this.tLinia.Text = pola[1];
                    // The text goes in before the flags. Checking cSzerokiGenerator or mGenerator
                    // runs setLinie, which shortens the already loaded text to the new limit.
                    cSzerokiGenerator.Checked = pola[2] == "1";
                    cWysokiGenerator.Checked = pola[3] == "1";
                    cCentruj.Checked = pola[4] == "1";
                    mGenerator.Checked = pola[5] == "1";
                    break;
                case 1:
                    rKod128.Checked = true;
                    tKodC128.Text = linia.dane;
                    break;
                case 2:
                    rQR.Checked = true;
                    poleQR.Text = linia.dane;
                    break;
                // Type 3 and any other type hit this case, which leaves the controls at their
                // designer defaults.
                default:
                    break;
            }
            pDrukuj.Text = "&Zmień";
        }

        /// <summary>
        /// One handler for all four type radio buttons. ustawPola reads only the current Checked
        /// states, so running it for both the unchecked and the checked button is harmless.
        /// </summary>
        private void rTekst_CheckedChanged(object sender, EventArgs e)
        {
            ustawPola();
        }
        /// <summary>
        /// The final else means graphics is selected, and it shows only gNumerGrafiki. Whatever the
        /// type, add-on mode hides the display button at the end.
        /// </summary>
        private void ustawPola()
        {
            if (rTekst.Checked)
            {
                l1.Visible = l2.Visible = l3.Visible = cSzerokiGenerator.Visible = cWysokiGenerator.Visible = cCentruj.Visible = tLinia.Visible = mGenerator.Visible = true;
                lKod.Visible = lQR.Visible = tKodC128.Visible = poleQR.Visible = pWyswietlQR.Visible = false;
                gNumerGrafiki.Visible = false;
            }
            else if (rKod128.Checked)
            {
                l1.Visible = l2.Visible = l3.Visible = cSzerokiGenerator.Visible = cWysokiGenerator.Visible = cCentruj.Visible = tLinia.Visible = poleQR.Visible = lQR.Visible = mGenerator.Visible = pWyswietlQR.Visible = false;
                lKod.Visible = tKodC128.Visible = true;
                gNumerGrafiki.Visible = false;
            }
            else if (rQR.Checked)
            {
                l1.Visible = l2.Visible = l3.Visible = cSzerokiGenerator.Visible = cWysokiGenerator.Visible = cCentruj.Visible = tLinia.Visible = lKod.Visible = tKodC128.Visible = mGenerator.Visible = false;
                poleQR.Visible = lQR.Visible = pWyswietlQR.Visible = true;
                gNumerGrafiki.Visible = false;
            }
            else
            {
                l1.Visible = l2.Visible = l3.Visible = cSzerokiGenerator.Visible = cWysokiGenerator.Visible = cCentruj.Visible = tLinia.Visible = lKod.Visible = tKodC128.Visible = mGenerator.Visible = false;
                tKodC128.Visible = poleQR.Visible = lQR.Visible = pWyswietlQR.Visible = false;
                gNumerGrafiki.Visible = true;
            }
            if (dodatekDoParagonu)
            {
                pWyswietlQR.Visible = false;
            }
        }
        /// <summary>
        /// Turns a bool into "0" or "1". Convert.ToBoolean throws for objects it can't convert.
        /// </summary>
        private string getBool(object b)
        {
            if (!Convert.ToBoolean(b)) return "0"; return "1";
        }
        /// <summary>
        /// Produces "$" + Tag + TAB + text + TAB + wide + TAB + tall + TAB + centre + CRLF. For
        /// example, Tag "5", text "ABC", wide only gives "$5\tABC\t1\t0\t0\r\n". Callers call Trim,
        /// which removes only the CRLF because the last field is a digit, and then Substring(1) to
        /// drop the "$".
        /// </summary>
        public string getLine()
        {
            return "$" + this.Tag + "\x09" + tLinia.Text + "\x09"
                + getBool(cSzerokiGenerator.Checked) + "\x09"
                + getBool(cWysokiGenerator.Checked) + "\x09"
                + getBool(cCentruj.Checked) + "\r\n"
                ;
        }
        /// <summary>
        /// Needs at least five entries; index 0 (the Tag) is not used. When index 4 is null,
        /// centring is switched on.
        /// </summary>
        public void setLine(string[] data)
        {
            if (data[1] != null)
                tLinia.Text = data[1];
            if (data[2] != null)
                cSzerokiGenerator.Checked = data[2].Equals("1");
            if (data[3] != null)
                cWysokiGenerator.Checked = data[3].Equals("1");
            if (data[4] != null)
                cCentruj.Checked = data[4].Equals("1");
            else
            {
                cCentruj.Checked = true;
            }
        }

        /// <summary>
        /// Checks the selected type only. On failure it focuses the field, shows the message
        /// through blad and returns false. Graphics always passes.
        /// </summary>
        bool sprawdzDane()
        {
            if (rKod128.Checked)
            {
                string kod = tKodC128.Text;
                if (kod.Length == 0)
                {
                    tKodC128.Focus();
                    new blad(this, "Wpisz wartość kodu C128").ShowDialog();
                    return false;
                }
                // The regex strips every non-digit, so a length change means the code contains
                // other characters and the 14-character limit applies. For example, "ABC123"
                // becomes "123", lengths 3 and 6 differ, and the letter rule applies. An all-digit
                // code is rejected only at exactly 27 characters.
                if (Regex.Replace(kod, "[^0-9]", "").Length!=kod.Length)
                {
                    if (kod.Length > 14)
                    {
                        tKodC128.Focus();
                        new blad(this, "Kod C128 zawierający litery może mieć maksymalnie 14 znaków").ShowDialog();
                        return false;
                    }
                }
                else
                if (kod.Length == 27)
                {
                    tKodC128.Focus();
                    new blad(this, "Kod C128 mający nieparzystą liczbę cyfr może mieć maksymalnie 25 znaków").ShowDialog();
                    return false;
                }
            }
            else
            if (rTekst.Checked)
            {
                if (this.tLinia.Text.Length == 0)
                {
                    tLinia.Focus();
                    new blad(this, "Wpisz tekst").ShowDialog();
                    return false;
                }
            }
            else
            if (rQR.Checked)
            {
                // The QR field counts as empty when it holds nothing beyond the stalyText prefix.
                if (poleQR.Text.Length == stalyText.Length)
                {
                    poleQR.Focus();
                    new blad(this, "Wpisz wartość kodu QR do wydrukowania").ShowDialog();
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Validates, then in add-on mode saves the entry and closes. In standalone mode it sends a
        /// one-element list to the device and reports the outcome.
        /// </summary>
        private void pDrukuj_Click(object sender, EventArgs e)
        {
            if (!sprawdzDane())
                return;
            if (!dodatekDoParagonu)
            {
                if (!MainWnd.obiektMain.isConnected())
                    return;
            }
            // On this device family graphics are rejected. The option is disabled and text is
            // reselected, and the shared handler then shows the text inputs again.
            if (comm.zetaLubD10() && rGrafika.Checked)
            {
                new blad(this, constants.getErrorCode(constants.errFunctionNotAvailable)).ShowDialog();
                rGrafika.Enabled = false;
                rTekst.Checked = true;
                return;
            }
            // A fresh object, so a previous result's fields never leak into this one.
            linia = new extraLine();
            // Takes the first checked button from 2 to 8, else 1. For example, rWygaszacz5 gives
            // 5. It is computed for every type because the standalone record stores it.
            int numerGrafiki = 1;
            if (rWygaszacz2.Checked) numerGrafiki = 2;
            else
            if (rWygaszacz3.Checked) numerGrafiki = 3;
            else
            if (rWygaszacz4.Checked) numerGrafiki = 4;
            else
            if (rWygaszacz5.Checked) numerGrafiki = 5;
            else
            if (rWygaszacz6.Checked) numerGrafiki = 6;
            else
            if (rWygaszacz7.Checked) numerGrafiki = 7;
            else
            if (rWygaszacz8.Checked) numerGrafiki = 8;

            // Writes the shortened text back into poleQR, so every later read of poleQR.Text below
            // sees at most 349 characters.
            if (rQR.Checked)
            {
                string co = poleQR.Text;
                if (co.Length > maxymalnaIloscZnakowQR)
                    poleQR.Text = co.Substring(0, maxymalnaIloscZnakowQR);
            }
            if (dodatekDoParagonu)
            {
                // The record is a type letter, the getLine body, then C128 text, QR text after the
                // prefix and the generator value, joined by "|". This add-on record has no fifth
                // graphic-number part, so Load restores the graphic number only from "nonfiscal"
                // records.
                string doZapisania = getLine().Trim().Substring(1) + "|" + tKodC128.Text + "|" + poleQR.Text.Substring(stalyText.Length)+"|"+mGenerator.getValue();
                if (rTekst.Checked)
                {
                    doZapisania = 'A' + doZapisania;
                    linia.typ = 0;
                    // The body plus a TAB and the generator value form the six-field layout that
                    // the editing constructor splits.
                    linia.dane = getLine().Trim().Substring(1)+"\x09"+mGenerator.getValue();
                }
                else if (rKod128.Checked)
                {
                    doZapisania = 'B' + doZapisania;
                    linia.typ = 1;
                    linia.dane = tKodC128.Text;
                }
                else if (rQR.Checked)
                {
                    doZapisania = 'C' + doZapisania;
                    linia.typ = 2;
                    // Line feeds from the RichTextBox are printed as spaces. The register record
                    // keeps them.
                    linia.dane = poleQR.Text.Replace('\x0a',' ');
                }
                else//grafika
                {
                    doZapisania = 'D' + doZapisania;
                    linia.typ = 3;
                    linia.dane = numerGrafiki.ToString();
                }
                rejestr.zapisRejestru("addOn", doZapisania);
                // Setting DialogResult closes the modal dialog, and the caller then reads the
                // static linia.
                DialogResult = System.Windows.Forms.DialogResult.Yes;
                return;
            }
            else
            {
                if (!MainWnd.obiektMain.isConnected()) return;
                // sprawdzWydruk must pass before anything is sent.
                if (!MainWnd.obiektMain.sprawdzWydruk())
                    return;
                connectDialog.ustawKodowanie(null);
                bool sukces = false;
                comm.opEnd = false;
                // Same record layout as in add-on mode, plus the graphic number as a fifth part,
                // which Load uses to reselect rWygaszacz1 to rWygaszacz8.
                string doZap = getLine().Trim().Substring(1) + "|" + tKodC128.Text + "|" + poleQR.Text.Substring(stalyText.Length) + "|" + mGenerator.getValue() + "|" + numerGrafiki.ToString();
                if (rTekst.Checked)
                {
                    doZap = 'A' + doZap;
                    linia.typ = 0;
                    linia.dane = getLine().Trim().Substring(1)+"\x09"+mGenerator.getValue();
                    // Each branch sends a one-element list through the same call that bDrukujListe
                    // uses for the whole list.
                    sukces = comm.formatkaNiefiskalna(new List<extraLine> { linia });
                }
                else if (rKod128.Checked)
                {
                    doZap = 'B' + doZap;
                    linia.typ = 1;
                    linia.dane = tKodC128.Text;
                    sukces = comm.formatkaNiefiskalna(new List<extraLine> { linia });
                }
                else if (rQR.Checked)
                {
                    doZap = 'C' + doZap;
                    linia.typ = 2;
                    linia.dane = poleQR.Text.Replace('\x0a', ' ');
                    sukces = comm.formatkaNiefiskalna(new List<extraLine> { linia });
                }
                else//grafika
                {
                    doZap = 'D' + doZap;
                    linia.typ = 3;
                    linia.dane = numerGrafiki.ToString();
                    sukces = comm.formatkaNiefiskalna(new List<extraLine> { linia });
                }
                string jakiBlad = "Błąd";
                constants.exErrorCode = 0;
                if (!sukces)
                {
                    jakiBlad = constants.getErrorCode();
                }
                // Saved whether or not printing succeeded, so Load restores the last attempt.
                rejestr.zapisRejestru("nonfiscal", doZap);
                // Pauses 500 ms on the UI thread before waitForPrintToEnd. The error is shown only
                // after that wait.
                System.Threading.Thread.Sleep(500);
                MainWnd.obiektMain.waitForPrintToEnd();
                if (!sukces)
                {
                    // Error 4002, whether seen in exErrorCode or in the message text, is replaced
                    // with a message about the bitmap.
                    if (constants.exErrorCode == 4002 || jakiBlad.Contains("błąd nr 4002"))
                    {
                        jakiBlad = "Wybrana bitmapa nie jest jeszcze zaprogramowana";
                    }
                    new blad(this, jakiBlad).ShowDialog();
                    return;
                }
                if (MainWnd.ustawienia.potwierdzajZapis)
                {
                    new info(this, "Wydrukowano prawidłowo", 0).ShowDialog();
                }
            }
        }

        /// <summary>
        /// setLinie applies length limits for the initial flags and odmalujListe sets button states
        /// for the empty list before any data is restored.
        /// </summary>
        private void nonFiscalPrintOutForm_Load(object sender, EventArgs e)
        {
            if (MainWnd.polaczonyZKasa && comm.zetaLubD10())
            {
                rGrafika.Enabled = false;
            }
            setLinie();
            odmalujListe();
            // Restoring is skipped in edit mode. Any exception, such as a short record or
            // int.Parse failing, is logged and ends the restore at that point.
            if (MainWnd.ustawienia.odtwarzajDane && !zmianaDanych)
            {
                try
                {
                    string odczyt = rejestr.odczytRejestru("nonfiscal");
                    // The list is restored only when the panel is visible, i.e. in standalone
                    // mode. Each non-empty line of "exLista" goes through the extraLine(string)
                    // constructor, matching what FormClosing writes.
                    if (panelDodatkow.Visible)
                    {
                        string odczytListy = rejestr.odczytRejestru("exLista");
                        if (odczytListy != "")
                        {
                            string[] linie = odczytListy.Split('\n');
                            foreach (string ka in linie)
                            {
                                if (!string.IsNullOrEmpty(ka))
                                {
                                    extraLine ln = new extraLine(ka);
                                    listaDodatkow.Add(ln);
                                }
                            }
                            odmalujListe();
                        }
                    }
                    // In add-on mode the "addOn" record replaces the "nonfiscal" one, so each mode
                    // restores its own last entry.
                    if (dodatekDoParagonu)
                    {
                        odczyt = rejestr.odczytRejestru("addOn");
                    }
                    if (odczyt != "")
                    {
                        // The first character is the type letter. The rest splits on "|" into [0]
                        // getLine body, [1] C128, [2] QR, [3] generator flag and an optional [4]
                        // graphic number.
                        string[] dane = odczyt.Substring(1).Split('|');
                        setLine(dane[0].Split('\x09'));
                        this.tKodC128.Text = dane[1];
                        this.poleQR.Text = dane[2];
                        mGenerator.Checked = dane[3] == "1";

                        if (dane.Length > 4)
                        {
                            switch (int.Parse(dane[4]))
                            {
                                case 1: rWygaszacz1.Checked = true; break;
                                case 2: rWygaszacz2.Checked = true; break;
                                case 3: rWygaszacz3.Checked = true; break;
                                case 4: rWygaszacz4.Checked = true; break;
                                case 5: rWygaszacz5.Checked = true; break;
                                case 6: rWygaszacz6.Checked = true; break;
                                case 7: rWygaszacz7.Checked = true; break;
                                case 8: rWygaszacz8.Checked = true; break;
                            }
                        }

                        // The type is chosen last so that ustawPola shows the right inputs for the
                        // restored values. 'D' falls back to text when graphics is disabled. An
                        // unknown letter keeps the designer default, rTekst.
                        switch (odczyt[0])
                        {
                            case 'A': rTekst.Checked = true; break;
                            case 'B': rKod128.Checked = true; break;
                            case 'C': rQR.Checked = true; break;
                            case 'D':
                                if (rGrafika.Enabled)
                                {
                                    rGrafika.Checked = true;
                                }
                                else
                                {
                                    rTekst.Checked = true;
                                }
                                break;
                        }
                    }
                }
                catch (Exception ex2P)
                {
                    fileFunctions.loguj(ex2P.ToString());
                }
            }
        }

        /// <summary>
        /// The RichTextBox raises Protected when an edit touches protected text. The caret is moved
        /// just past stalyText, which is position 0 when the prefix is empty.
        /// </summary>
        private void poleQR_Protected(object sender, EventArgs e)
        {
            poleQR.SelectionStart = stalyText.Length;
        }

        /// <summary>
        /// Needs a connection and printer type 149, and any other type gets the
        /// function-unavailable error. It shortens the text, refuses an empty field and sends the
        /// QR text with line feeds turned into spaces.
        /// </summary>
        private void pWyswietlQR_Click(object sender, EventArgs e)
        {
            if (!MainWnd.obiektMain.isConnected()) return;
            string tekst = poleQR.Text;
            if (tekst.Length > maxymalnaIloscZnakowQR)
                poleQR.Text = tekst.Substring(0, maxymalnaIloscZnakowQR);

            if (comm.podlaczonaDrukarka.typDrukarki != 149)
            {
                MainWnd.obiektMain.bladFunkcjaNiedostepna(); return;
            }
            if (poleQR.Text.Length == stalyText.Length)
            {
                new blad(this, "Wpisz wartość kodu QR do wyświetlenia").ShowDialog();
                return;
            }
            if (comm.wyswietlQR(poleQR.Text.Replace('\x0a', ' ')))
            {
                if (MainWnd.ustawienia.potwierdzajZapis)
                {
                    new info(this, "Kod wyświetlono prawidłowo", 0).ShowDialog();
                }
            }
            else
            {
                new blad(this, constants.getErrorCode()).ShowDialog();
            }
        }

        /// <summary>
        /// Finds the first character outside 32..127, beeps, and removes every copy of it. Setting
        /// Text raises TextChanged again, so any other offending character is removed on the nested
        /// pass. For example, typing "Ą" after "AB" leaves "AB" with the caret at 2.
        /// </summary>
        private void tKodC128_TextChanged(object sender, EventArgs e)
        {
            char ile = (char)0;
            int pozycja = tKodC128.SelectionStart;
            string sprawdz = tKodC128.Text;
            for (int przejscie = 0; przejscie < sprawdz.Length; przejscie++)
            {
                char wchar = sprawdz[przejscie];
                if (wchar < 32 || wchar > 127)
                {
                    ile = wchar;
                    Console.Beep();
                    break;
                }
            }
            if (ile != (char)0)
            {
                tKodC128.Text = tKodC128.Text.Replace("" + ile, string.Empty);
                tKodC128.Focus();
                if (pozycja > 0)
                    tKodC128.SelectionStart = pozycja - 1;
                tKodC128.SelectionLength = 0;
            }
        }

        /// <summary>
        /// Only checked, non-blank text is passed to TextBoxEx.centruj.
        /// </summary>
        public void centruj()
        {
            if (cCentruj.Checked && tLinia.Text != null && tLinia.Text.Trim() != "")
            {
                tLinia.centruj();
            }
        }

        private void cCentruj_CheckedChanged(object sender, EventArgs e)
        {
            centruj();
        }

        /// <summary>
        /// Cuts tLinia to x characters. When centring is on, the text is trimmed first so padding
        /// spaces don't count, but the trimmed text is written back only if it was too long.
        /// </summary>
        private void setLL(int x)
        {
            if (tLinia.Text != null)
            {
                string st = tLinia.Text;
                if (cCentruj.Checked) st = st.Trim();
                if (st.Length > x)
                {
                    tLinia.Text = st.Substring(0, x);
                }
            }
        }

        /// <summary>
        /// Basic or extended generator times normal or wide gives four limits. Wide mode halves the
        /// device limit and narrows the box; for example, a limit of 41 becomes 20 by integer
        /// division. Text is shortened to fit and centred again afterwards.
        /// </summary>
        private void setLinie()
        {
            if (mGenerator.Checked)
            {
                if (cSzerokiGenerator.Checked)
                {
                    tLinia.MaxLength = connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraPodstawowego / 2;
                    tLinia.Size = new System.Drawing.Size(153, 21);
                    setLL(connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraPodstawowego / 2);
                }
                else
                {
                    tLinia.MaxLength = connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraPodstawowego;
                    tLinia.Size = new System.Drawing.Size(306, 21);
                    setLL(connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraPodstawowego);
                }
            }
            else
            {
                if (cSzerokiGenerator.Checked)
                {
                    tLinia.MaxLength = connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraRozszerzonego / 2;
                    tLinia.Size = new System.Drawing.Size(92, 21);
                    setLL(connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraRozszerzonego / 2);
                }
                else
                {
                    tLinia.MaxLength = connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraRozszerzonego;
                    tLinia.Size = new System.Drawing.Size(176, 21);
                    setLL(connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraRozszerzonego);
                }
            }
            centruj();
        }

        /// <summary>
        /// The tall flag has no handler because setLinie does not use it.
        /// </summary>
        private void cSzerokiGenerator_CheckedChanged(object sender, EventArgs e)
        {
            setLinie();
        }

        private void mGenerator_CheckedChanged(object sender, EventArgs e)
        {
            setLinie();
        }

        /// <summary>
        /// KeyPreview is set, so F1 reaches the form even when a child control has focus.
        /// </summary>
        private void nonFiscalPrintOutForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, "stampa.chm", HelpNavigator.Topic, "1.htm#NODO34");
            }
        }

        /// <summary>
        /// A fixed prefix at the start of poleQR. Every QR emptiness check and Substring call
        /// subtracts its length. Both the initializer and the add-on constructor set it to "".
        /// </summary>
        private string stalyText = "";
        /// <summary>
        /// Rebuilds listaFormatek from listaDodatkow in order, one row for each known type, so row
        /// indexes match list indexes. Type 0 shows field 1, the text. The last line tightens the
        /// move buttons to need at least two rows.
        /// </summary>
        private void odmalujListe()
        {
            listaFormatek.Items.Clear();
            foreach (extraLine ln in listaDodatkow)
            {
                switch (ln.typ)
                {
                    case 0:
                        string[] dane = ln.dane.Split('\x09');
                        listaFormatek.Items.Add("Tekst: " + dane[1]);
                        break;
                    case 2:
                        listaFormatek.Items.Add("QR: " + ln.dane);
                        break;
                    case 1:
                        listaFormatek.Items.Add("C128: " + ln.dane);
                        break;
                    case 3:
                        listaFormatek.Items.Add("Grafika numer: " + ln.dane);
                        break;
                }
            }
            bDodajDoListy.Enabled = listaFormatek.Items.Count < maxymalnaIloscDodatkowNaLiscie;
            bDrukujListe.Enabled = bUsunZaznaczone.Enabled = bWDol.Enabled = bWGore.Enabled = nIleRazyWSerii.Enabled = lRazy.Enabled = bWydrukujSerie.Enabled = listaFormatek.Items.Count > 0;
            bWGore.Enabled = bWDol.Enabled = listaFormatek.Items.Count > 1;
        }
        /// <summary>
        /// This list, not the ListBox, holds the entries that are printed and saved.
        /// </summary>
        List<extraLine> listaDodatkow = new List<extraLine>();
        /// <summary>
        /// Builds an entry the same way pDrukuj does, with the same validation, but appends it to
        /// the list instead of printing.
        /// </summary>
        private void bDodajDoListy_Click(object sender, EventArgs e)
        {
            if (!sprawdzDane())
                return;
            extraLine nowaLinia = new extraLine();
            if (rTekst.Checked)
            {
                nowaLinia.typ = 0;
                nowaLinia.dane = getLine().Trim().Substring(1) + "\x09" + mGenerator.getValue();
            }
            else if (rKod128.Checked)
            {
                nowaLinia.typ = 1;
                nowaLinia.dane = tKodC128.Text;
            }
            else if (rQR.Checked)
            {
                string co = poleQR.Text;
                if (co.Length > maxymalnaIloscZnakowQR)
                    poleQR.Text = co.Substring(0, maxymalnaIloscZnakowQR).Replace("\x0a", " ");
                nowaLinia.typ = 2;
                nowaLinia.dane = poleQR.Text.Replace('\x0a', ' ');
            }
            else if (rGrafika.Checked)
            {
                int numerGrafiki = 1;
                if (rWygaszacz2.Checked) numerGrafiki = 2;
                else
                if (rWygaszacz3.Checked) numerGrafiki = 3;
                else
                if (rWygaszacz4.Checked) numerGrafiki = 4;
                else
                if (rWygaszacz5.Checked) numerGrafiki = 5;
                else
                if (rWygaszacz6.Checked) numerGrafiki = 6;
                else
                if (rWygaszacz7.Checked) numerGrafiki = 7;
                else
                if (rWygaszacz8.Checked) numerGrafiki = 8;
                nowaLinia.typ = 3;
                nowaLinia.dane = numerGrafiki.ToString();
            }
            listaDodatkow.Add(nowaLinia);
            odmalujListe();
        }
        /// <summary>
        /// Swaps the selected entry with its neighbour, redraws, and reselects the moved entry. At
        /// either end it returns without a change. For example, moving index 2 down in a list of
        /// five swaps entries 2 and 3 and selects 3.
        /// </summary>
        private void przesun(bool wdol)
        {
            int idx = listaFormatek.SelectedIndex;
            if (idx < 0)
            {
                new blad(this, "Wybierz pozycję do przesunięcia").ShowDialog();
                return;
            }
            if (wdol)
            {
                if (idx < listaFormatek.Items.Count - 1)
                {
                    extraLine prevLine = listaDodatkow[idx];
                    listaDodatkow[idx] = listaDodatkow[idx + 1];
                    listaDodatkow[idx + 1] = prevLine;
                }
                else return;
            }
            if (!wdol)
            {
                if (idx > 0)
                {
                    extraLine prevLine = listaDodatkow[idx];
                    listaDodatkow[idx] = listaDodatkow[idx - 1];
                    listaDodatkow[idx - 1] = prevLine;
                }
                else return;
            }
            odmalujListe();
            if (wdol) listaFormatek.SelectedIndex = idx + 1;
            else
                listaFormatek.SelectedIndex = idx - 1;
        }
        private void bWDol_Click(object sender, EventArgs e)
        {
            przesun(true);
        }

        private void bWGore_Click(object sender, EventArgs e)
        {
            przesun(false);
        }

        private void bDrukujListe_Click(object sender, EventArgs e)
        {
            if (!MainWnd.obiektMain.isConnected()) return;
            if (!MainWnd.obiektMain.sprawdzWydruk())
                return;
            connectDialog.ustawKodowanie(null);
            drukujListe(true);
        }
        /// <summary>
        /// Sends the whole list in one call and waits for printing. With pokazInfo true it shows
        /// the result; with false it stays silent. It returns true only on success.
        /// </summary>
        private bool drukujListe(bool pokazInfo)
        {
            bool sukces = comm.formatkaNiefiskalna(listaDodatkow);
            System.Threading.Thread.Sleep(500);
            MainWnd.obiektMain.waitForPrintToEnd();
            if (pokazInfo)
            {
                if (sukces)
                {
                    if (MainWnd.ustawienia.potwierdzajZapis)
                    {
                        new info(this, "Wydrukowano prawidłowo", 0).ShowDialog();
                    }
                    return true;
                }
                else
                {
                    new blad(this, constants.getErrorCode()).ShowDialog();
                    return false;
                }
            }
            else
            {
                if (sukces)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Removes the selected entry and selects the first remaining row, if any.
        /// </summary>
        private void bUsunZaznaczone_Click(object sender, EventArgs e)
        {
            int idx = listaFormatek.SelectedIndex;
            if (idx < 0)
            {
                new blad(this, "Wybierz pozycję do skasowania").ShowDialog();
                return;
            }
            listaDodatkow.RemoveAt(idx);
            odmalujListe();
            if (listaFormatek.Items.Count > 0)
            {
                listaFormatek.SelectedIndex = 0;
            }
        }

        /// <summary>
        /// Runs on every close, in either mode. It writes one getValue per line, so an empty list
        /// stores an empty string.
        /// </summary>
        private void nonFiscalPrintOutForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            string tekst = "";
            foreach (extraLine ln in listaDodatkow)
            {
                tekst += ln.getValue() + '\n';
            }
            rejestr.zapisRejestru("exLista", tekst);
        }
        /// <summary>
        /// Prints the list il times (the designer minimum is 2). DoEvents repaints the progress
        /// label. A failed pass shows its error and the loop continues, and the closing message is
        /// always shown.
        /// </summary>
        private void bWydrukujSerie_Click(object sender, EventArgs e)
        {
            if (!MainWnd.obiektMain.isConnected()) return;
            if (!MainWnd.obiektMain.sprawdzWydruk())
                return;
            connectDialog.ustawKodowanie(null);
            int il = (int)nIleRazyWSerii.Value;
            for (int i = 1; i <= il; i++)
            {
                lKtoryWydruk.Text = "Wydruk " + i.ToString() + "/" + il.ToString();
                Application.DoEvents();
                if (!drukujListe(false))
                {
                    lKtoryWydruk.Text = "";
                    new blad(this, constants.getErrorCode()).ShowDialog();
                }
                System.Threading.Thread.Sleep(100);
            }
            lKtoryWydruk.Text = "";
            new info(this, "Zakończono wydruk seryjny", 0).ShowDialog();
        }

        /// <summary>
        /// Asks comm to finish a non-fiscal printout that is already in progress, then reports the
        /// result.
        /// </summary>
        private void blButton1_Click(object sender, EventArgs e)
        {
            if (!MainWnd.obiektMain.isConnected()) return;
            if (comm.zakonczRozpoczetyWydrukNiefiskalny())
            {
                new info(this, "Wydruk został zakończony", 0).ShowDialog();
            }
            else
            {
                new blad(this, constants.getErrorCode()).ShowDialog();
            }
        }
    }
}
