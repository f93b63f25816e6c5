/*
 * Moves a printer's configuration between three places: the connected device, loose files in the
 * program folder, and a zip archive. Nine check boxes in doOdczytZapisu pair by index with status
 * labels in wyniki. The read and write handlers walk those indices, and for each checked and
 * enabled item they start a worker thread on a comm routine while the UI thread polls comm.opEnd
 * and comm.wartosc to show progress. The static przerwij flag, raised by the close button during a
 * run, stops the loops. Saving to an archive packs whichever pliki names exist; loading one checks
 * the archive, deletes those names, then extracts.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;

namespace ZALVATIA
{
    /// <summary>
    /// Window built on Okno whose handlers run item-by-item transfers. The transfer buttons are
    /// disabled during a run and re-enabled in each handler's finally block.
    /// </summary>
    public class dataExchangeForm : Okno
    {
        // nazwy plikow
        public const string plikNaglowka           = "naglowek.hdf";
        public const string plikStopki             = "stopka.fdf";
        public const string plikUstawien           = "ustawienia.stf";
        public const string plikId                 = "identyfikator.idf";
        public const string plikWygaszaczaTekstowego = "wygaszacz.wgf";
        public const string plikNaglowkaGraficznego = "gr_naglowek.bmp";
        public const string plikLogoStartowe1       = "gr_logo1.bmp";
        public const string plikLogoStartowe2       = "gr_logo2.bmp";
        public const string plikWygaszacza          = "gr_wygaszacz.bmp";
        public const string plikWygaszaczaZeta      = "zetass.bmp";
        public const string plikStawek              = "stawki.svf";

        /// <summary>
        /// Set by the constructor. When true, dataExchangeForm_Shown ticks every item and clicks
        /// the read button, and the read handler's finally block closes the window once the run
        /// ends.
        /// </summary>
        private bool odczytWszystkiego;
        /// <summary>
        /// Counterpart of odczytWszystkiego for writing: Shown ticks every item and clicks the
        /// write button, and the write handler's finally block closes the window afterwards.
        /// </summary>
        private bool zapisWszystkiego;

        /// <summary>
        /// Abort flag shared by the loops of both transfer handlers and raised by pZamknij_Click.
        /// It is static, so it is not tied to one instance; the handlers clear it when they start
        /// and FormClosed clears it on exit. Loops test it before an item or image and right after
        /// each worker finishes, not while a worker runs.
        /// </summary>
        public static bool przerwij = false;

        private System.ComponentModel.IContainer components = null;
        private mCheckBox cNaglowek;
        private mCheckBox cUstawienia;
        private mCheckBox cNaglowekGraficzny;
        private mCheckBox cDodatki;
        private mCheckBox cBitmapy;
        private blButton pOdczyt;
        private blButton pZapis;
        private blButton pZamknij;
        private mLabel l1;
        private mLabel l2;
        private mLabel l3;
        private mLabel l6;
        private mLabel l7;
        private System.Windows.Forms.ToolTip toolTip1;
        private mLabel l5;
        private mCheckBox cWygaszaczTekstowy;
        private mLabel l4;
        private mCheckBox cIdentyfikator;
        private blButton pOdczytzArchiwum;
        private blButton pZapisDoArchiwum;
        private mCheckBox cStawki;
        private mLabel l8;
        private mLabel l9;
        private mCheckBox cDaneFiskalizacjiOnline;

        /// <summary>
        /// Item order here fixes the switch case numbers in both handlers and the letter stored in
        /// the registry: index 0 is 'A', index 8 is 'I'.
        /// </summary>
        private mCheckBox[] doOdczytZapisu = new mCheckBox[9];
        /// <summary>
        /// Status label for the item with the same index in doOdczytZapisu; it shows progress text,
        /// then the result, with a tooltip carrying the error text on failure.
        /// </summary>
        private mLabel[] wyniki = new mLabel[9];
        /// <summary>
        /// Every local data file name the form knows. Slots 0–14 are set one by one, 15–18 hold
        /// header images 5–8, and 19–26 hold screensaver images 1–8. delAll and zapisz walk this
        /// whole list.
        /// </summary>
        private string[] pliki = new string[27];

        /// <summary>
        /// Only stores the auto-run flags; the run itself starts from the Shown event, once the
        /// window and its labels are on screen.
        /// </summary>
        public dataExchangeForm(Okno owner, bool odczytWszystkiego = false, bool zapisWszystkiego = false)
        : base("Wymiana danych", false, false, false, false)
        {
            InitializeComponent();

            this.Owner   = owner;
            // Opacity comes from the shared settings object rather than from the designer.
            this.Opacity = MainWnd.ustawienia.nieprzezroczystosc;

            // The three arrays are filled in matching index order. A new item needs an entry in
            // both of the first two arrays and a matching case in both switch statements.
            doOdczytZapisu[0] = cNaglowek;
            doOdczytZapisu[1] = cDodatki;
            doOdczytZapisu[2] = cUstawienia;
            doOdczytZapisu[3] = cIdentyfikator;
            doOdczytZapisu[4] = cWygaszaczTekstowy;
            doOdczytZapisu[5] = cNaglowekGraficzny;
            doOdczytZapisu[6] = cBitmapy;
            doOdczytZapisu[7] = cStawki;
            doOdczytZapisu[8] = cDaneFiskalizacjiOnline;

            wyniki[0] = l1;
            wyniki[1] = l2;
            wyniki[2] = l3;
            wyniki[3] = l4;
            wyniki[4] = l5;
            wyniki[5] = l6;
            wyniki[6] = l7;
            wyniki[7] = l8;
            wyniki[8] = l9;

            // delAll and zapisz treat every entry alike, whether or not a handler in this form
            // writes that file.
            pliki[0] = plikNaglowka;
            pliki[1] = plikStopki;
            pliki[2] = plikUstawien;
            pliki[3] = plikId;
            pliki[4] = plikWygaszaczaTekstowego;
            pliki[5] = plikLogoStartowe1;
            pliki[6] = plikLogoStartowe2;
            pliki[7] = plikWygaszacza;
            // The header and screensaver image names are split at the dot and a digit is placed
            // before the extension, so "gr_naglowek.bmp" gives "gr_naglowek1.bmp" through
            // "gr_naglowek8.bmp". The read and write loops build names the same way.
            var foo = plikNaglowkaGraficznego.Split('.');
            pliki[8] = foo[0] + "1." + foo[1];
            pliki[9] = foo[0] + "2." + foo[1];
            pliki[10] = foo[0] + "3." + foo[1];
            pliki[11] = foo[0] + "4." + foo[1];
            pliki[12] = plikStawek;
            pliki[13] = plikWygaszaczaZeta;
            pliki[14] = constants.plikUstawienFiskalizacjiOnline;
            // nr = 5 gives pliki[15] = "gr_naglowek5.bmp" and nr = 8 gives pliki[18] =
            // "gr_naglowek8.bmp". Together with slots 8–11 this covers the up to eight header
            // images the read and write loops handle.
            for (int nr = 5; nr <= 8; nr++) pliki[10 + nr] = foo[0] + nr + "." + foo[1];
            var wygaszacz = plikWygaszacza.Split('.');
            // Same scheme for the screensaver bitmaps: nr = 1 gives pliki[19] =
            // "gr_wygaszacz1.bmp" and nr = 8 gives pliki[26], which fills the 27-slot array
            // exactly.
            for (int nr = 1; nr <= 8; nr++) pliki[18 + nr] = wygaszacz[0] + nr + "." + wygaszacz[1];

            this.odczytWszystkiego = odczytWszystkiego;
            this.zapisWszystkiego  = zapisWszystkiego;
        }
        //-----------------------------------------
        private void delAll()
        {
            // Deletes every known data file name. It is called only from otworz, after the archive
            // has passed its checks, so that names absent from the archive do not survive from the
            // previous data set.
            foreach (string p in pliki) fileFunctions.skasujPlik(p, true);
        }
        //-----------------------------------------
        private bool zapiszOpcje()
        {
            bool coscWybrane = false;
            // Only Checked is tested here. A checked but disabled item, such as online
            // fiscalisation data on a printer that is not online, still counts as a selection even
            // though the transfer loop will skip it.
            for (int i = 0; i < doOdczytZapisu.Length; i++)
                if (doOdczytZapisu[i].Checked)
                {
                    coscWybrane = true;
                    break;
                }

            if (!coscWybrane)
            {
                new blad(this, "Nie zaznaczono żadnej pozycji!").ShowDialog();
                return false;
            }

            // Every label is cleared, not just the selected ones, so results of an earlier run are
            // not mistaken for this one; unselected items stay at "???".
            foreach (var c in wyniki)
            {
                c.Text = "???";
                c.ForeColor = Color.LightGray;
                toolTip1.SetToolTip(c, null);
            }

            // Builds one letter per index followed by getValue(), giving a string shaped like
            // "A…|B…|…|I…". The trailing '|' is cut before saving, so Split('|') on load yields
            // exactly nine entries. Load treats a value of "1" as checked.
            string opcje = "";
            for (int i = 0; i < doOdczytZapisu.Length; i++)
                opcje += ((char)(i + 65)).ToString()
                       + doOdczytZapisu[i].getValue() + '|';

            rejestr.zapisRejestru("dataEx", opcje.Remove(opcje.Length - 1));
            return true;
        }
        //----------------------------
        private void pOdczyt_Click(object sender, EventArgs e)
        {
            // Without a connection the click is ignored here, before any label or button changes.
            if (!MainWnd.obiektMain.isConnected()) return;
            // Enabled is refreshed before the run, so the loop's Enabled test skips online
            // fiscalisation data on printers for which tojestDrukarkaOnline is false.
            cDaneFiskalizacjiOnline.Enabled = comm.tojestDrukarkaOnline();
            if (!zapiszOpcje()) return;

            var b = "";
            bool wynik = false;

            // Every transfer button is disabled, but pZamknij stays active and is relabelled.
            // pZamknij_Click looks for the word "Przerwij" in its text to decide between aborting
            // and closing.
            pOdczyt.Enabled = pZapis.Enabled =
            pOdczytzArchiwum.Enabled = pZapisDoArchiwum.Enabled = false;

            pZamknij.Text = "&Przerwij odczyt";

            // A flag left over from an earlier aborted run must not stop this one at its first
            // item.
            przerwij = false;

            // Divisor for the percentage shown while a worker runs; each case that uses it sets
            // the expected total of comm.wartosc units for its data.
            var liczUstawienia = 0;

            try
            {
                #region For
                for (var nrZnacznika = 0; nrZnacznika < doOdczytZapisu.Length; nrZnacznika++)
                {
                    // A return inside try still runs the finally block, so the buttons come back
                    // and, in auto mode, the window closes. Labels of items not yet reached keep
                    // "???".
                    if (przerwij) return;

                    // Both conditions must hold: the box is ticked and the item is enabled for the
                    // connected printer.
                    if (doOdczytZapisu[nrZnacznika].Checked &&
                        doOdczytZapisu[nrZnacznika].Enabled)
                    {
                        wyniki[nrZnacznika].Text = "Odczyt...";
                        // Pumps the message queue so the label repaints before the worker starts.
                        Application.DoEvents();
                        // Each worker signals completion by opEnd turning true. Resetting it
                        // before the thread starts keeps the polling loop from ending at once on
                        // the flag left by the previous item.
                        comm.opEnd = false;
                        // Default of six slots. Cases 0 and 1 both replace it before use, and the
                        // array length also serves as their progress divisor.
                        var naglowek = new[] { "", "", "", "", "", "" };
                        var doda = false;


                        switch (nrZnacznika)
                        {
                            case 0:
                                #region Case 0
                                comm.wartosc = 0;
                                // Printers for which zetaLubD10 is true and D10_wersja2 is false
                                // get six header lines; all others get fifteen. The length drives
                                // the percentage: with fifteen lines and comm.wartosc at 3, the
                                // label shows 100 * 3 / 15 = 20%.
                                if (comm.zetaLubD10() && !comm.podlaczonaDrukarka.D10_wersja2())
                                    naglowek = new[] { "", "", "", "", "", "" };
                                else
                                    naglowek = new[] { "", "", "", "", "", "", "", "", "", "", "", "", "", "", "" };
                                // The worker assigns wynik and fills naglowek through the captured
                                // variables. The UI thread reads them only after opEnd turns true.
                                new Thread(new ThreadStart(delegate
                                {
                                    wynik = comm.odczytNaglowka(ref naglowek, true);
                                })).Start();
                                // Polls every 100 ms. Application.DoEvents keeps the window
                                // responsive, which is what lets a click on pZamknij raise
                                // przerwij while the worker is busy.
                                while (!comm.opEnd)
                                {
                                    wyniki[nrZnacznika].Text =
                                        (100 * comm.wartosc / naglowek.Length) + "%";
                                    Application.DoEvents(); Thread.Sleep(100);
                                }

                                if (wynik)
                                {
                                    // The file is deleted first because AppendAllText adds to
                                    // whatever already exists. It is deleted and rewritten only
                                    // after a successful read, so a failed read leaves the
                                    // previous file in place.
                                    fileFunctions.skasujPlik(plikNaglowka, true);
                                    for (int i = 0; i < naglowek.Length; i++)
                                    {
                                        // A tab followed by 'A' becomes '$'. For printers that are
                                        // not online, a tab followed by B, C, D or E collapses to
                                        // a bare tab; for example, a tab, 'C' and "Text" becomes a
                                        // tab and "Text". Each line ends with '\n' in the system
                                        // ANSI code page, matching the Encoding.Default that
                                        // pZapis_Click uses with ReadAllLines.
                                        naglowek[i] = naglowek[i].Replace("\tA", "$");
                                        if (!comm.tojestDrukarkaOnline()) naglowek[i] = Regex.Replace(naglowek[i], "\t[B-E]", "\t");
                                        File.AppendAllText(plikNaglowka, naglowek[i] + '\n', Encoding.Default);
                                    }
                                }
                                else new blad(this, b = constants.getErrorCode()).ShowDialog();

                                #endregion
                                break; // Case 0
                            case 1:
                                #region Case 1
                                comm.wartosc = 0;
                                // Footer lines always number six. Unlike the header, the B–E
                                // markers are stripped whatever the printer type.
                                naglowek = new[] { "", "", "", "", "", "" };
                                new Thread(new ThreadStart(delegate
                                {
                                    wynik = comm.odczytStopki(ref naglowek);
                                })).Start();

                                while (!comm.opEnd)
                                {
                                    wyniki[nrZnacznika].Text =
                                        (100 * comm.wartosc / naglowek.Length) + "%";
                                    Application.DoEvents(); Thread.Sleep(100);
                                }

                                if (wynik)
                                {
                                    fileFunctions.skasujPlik(plikStopki, true);
                                    for (int i = 0; i < naglowek.Length; i++)
                                    {
                                        naglowek[i] = naglowek[i].Replace("\tA", "$");
                                        naglowek[i] = Regex.Replace(naglowek[i], "\t[B-E]", "\t");
                                        File.AppendAllText(plikStopki, naglowek[i] + '\n', Encoding.Default);
                                    }
                                }
                                else new blad(this, b = constants.getErrorCode()).ShowDialog();
                                #endregion
                                break; // Case 1
                            case 2:
                                #region Case 2
                                comm.wartosc = 0;
                                // The percentage divides by 24 regardless of how many entries
                                // arrive, so a reply with more entries shows a value above 100%.
                                liczUstawienia = 24;
                                // The worker fills this list. Each entry becomes one
                                // '\n'-terminated line of plikUstawien, which pZapis_Click reads
                                // back line by line.
                                var ustawienia = new List<String>();

                                new Thread(new ThreadStart(delegate
                                {
                                    wynik = comm.odczytUstawien(ref ustawienia);
                                })).Start();

                                while (!comm.opEnd)
                                {
                                    wyniki[nrZnacznika].Text =
                                        (100 * comm.wartosc / liczUstawienia) + "%";
                                    Application.DoEvents(); Thread.Sleep(100);
                                }

                                if (wynik)
                                {
                                    fileFunctions.skasujPlik(plikUstawien, true);
                                    foreach (var linia in ustawienia)
                                        File.AppendAllText(plikUstawien, linia + '\n', Encoding.Default);
                                }
                                else new blad(this, b = constants.getErrorCode()).ShowDialog();
                                #endregion
                                break; // Case 2
                            case 3:
                                #region Case 3
                                comm.wartosc = 0;

                                // sid first receives the register number and is then reused for
                                // the operator name, so nazwa copies the first value before the
                                // second call overwrites sid.
                                var sid = "";
                                var nazwa = "";
                                new Thread(new ThreadStart(delegate
                                {
                                    wynik = comm.numerKasy(ref sid);
                                })).Start();

                                while (!comm.opEnd)
                                {
                                    // These two reads report no progress, so the label shows fixed
                                    // steps of 50% and then 100%.
                                    wyniki[nrZnacznika].Text = "50%";
                                    Application.DoEvents(); Thread.Sleep(100);
                                }

                                if (!wynik)
                                    new blad(this, b = constants.getErrorCode()).ShowDialog();
                                else
                                {
                                    // opEnd must be reset again for the second worker; otherwise
                                    // the loop below would see the flag set by the first worker
                                    // and end at once.
                                    comm.opEnd = false;
                                    nazwa = sid;
                                    new Thread(new ThreadStart(delegate
                                    {
                                        wynik = comm.odczytNazwyObslugujacego(ref sid);
                                    })).Start();

                                    while (!comm.opEnd)
                                    {
                                        wyniki[nrZnacznika].Text = "100%";
                                        Application.DoEvents(); Thread.Sleep(200);
                                    }

                                    if (wynik)
                                    {
                                        // Number and name are joined by a '\0' character in a file
                                        // without line breaks. pZapis_Click splits on '\0' and
                                        // rejects anything other than exactly two fields.
                                        nazwa += '\0' + sid;
                                        fileFunctions.skasujPlik(plikId, true);
                                        File.AppendAllText(plikId, nazwa, Encoding.Default);
                                    }
                                    else
                                        new blad(this, b = constants.getErrorCode()).ShowDialog();
                                }
                                #endregion
                                break; // Case 3
                            case 4:
                                #region Case 4
                                comm.wartosc = 0;
                                var wygaszacz1 = "";
                                var wygaszacz2 = "";

                                new Thread(new ThreadStart(delegate
                                {
                                    // The two screensaver texts are stored with the same '\0'
                                    // separator, and writing them back applies the same two-field
                                    // check.
                                    wynik = comm.odczytWygaszacza(ref wygaszacz1, ref wygaszacz2);
                                })).Start();

                                while (!comm.opEnd)
                                {
                                    wyniki[nrZnacznika].Text = "100%";
                                    Application.DoEvents(); Thread.Sleep(100);
                                }

                                if (wynik)
                                {
                                    fileFunctions.skasujPlik(plikWygaszaczaTekstowego, true);
                                    File.AppendAllText(plikWygaszaczaTekstowego, wygaszacz1 + '\0' + wygaszacz2, Encoding.Default);
                                }
                                else
                                    new blad(this, b = constants.getErrorCode()).ShowDialog();
                                #endregion
                                break; // Case 4
                            case 5:
                                #region Case 5
                                comm.wartosc = 0;
                                // The per-image percentage divides comm.wartosc by 21000.
                                liczUstawienia = 21000;

                                // Device slots 4 to 7 give four images; printers that are online,
                                // of type 160, or for which tojestSigma holds use slots 4 to 11,
                                // eight images. Slot nrPliku is saved as file number nrPliku − 3,
                                // so slot 4 becomes "gr_naglowek1.bmp" and slot 11 becomes
                                // "gr_naglowek8.bmp".
                                var liczba_pobieranych_naglowkow_graficznych = 7;

                                if (comm.tojestDrukarkaOnline() ||
                                    comm.podlaczonaDrukarka.typDrukarki == 160 ||
                                    comm.tojestSigma())
                                {
                                    liczba_pobieranych_naglowkow_graficznych = 11;
                                }


                                int liczba_pobranych_naglowkow_graficznych = 0;

                                // A return here leaves the whole handler. The break after the
                                // worker leaves only this loop and still reports the images
                                // already read.
                                for (int nrPliku = 4; nrPliku <= liczba_pobieranych_naglowkow_graficznych; nrPliku++)
                                {
                                    if (przerwij) return;
                                    var dane = plikNaglowkaGraficznego.Split('.');
                                    var nazwaPliku = dane[0];
                                    var nowaNazwa = nazwaPliku + (nrPliku - 3) + "." + dane[1];
                                    // The old file is deleted before reading, so a failed or
                                    // aborted read leaves no file for this slot rather than a
                                    // stale one.
                                    fileFunctions.skasujPlik(nowaNazwa, true);

                                    wyniki[nrZnacznika].Text = "Odczyt... (" + (nrPliku - 3) + " z 4)";
                                    comm.opEnd = false;

                                    var wskPole = 0; // odczytane pole
                                    // Fixed 6206-byte buffer. After a successful read it is shrunk
                                    // to wskPole, the byte count the read reports, so the file
                                    // holds only the received data.
                                    var danePliku = new byte[6206]; // nagłówek graficzny
                                    new Thread(new ThreadStart(delegate
                                    {
                                        wynik = comm.odczytBitmapy(nrPliku, ref danePliku, ref wskPole);
                                    })).Start();

                                    while (!comm.opEnd)
                                    {
                                        wyniki[nrZnacznika].Text =
                                            (100 * comm.wartosc / liczUstawienia) + "% (" + (nrPliku - 3) + "/" + (liczba_pobieranych_naglowkow_graficznych - 3) + ")";
                                        Application.DoEvents(); Thread.Sleep(100);
                                    }

                                    if (przerwij) break;
                                    if (wynik)
                                    {
                                        liczba_pobranych_naglowkow_graficznych++;
                                        Array.Resize(ref danePliku, wskPole); // plik prawidłowej wielkości nagłówka graficznego
                                        File.WriteAllBytes(nowaNazwa, danePliku);
                                    }
                                    else
                                    {
                                        b = constants.getErrorCode();
                                        // For last error codes 4002 and 804 the dialog is
                                        // suppressed and the loop simply moves on. Any other
                                        // failure is shown before the next slot.
                                        if (constants.ostatniKod != 4002 && constants.ostatniKod != 804)
                                            new blad(this, b).ShowDialog();
                                    }
                                }

                                // The item succeeds if at least one image arrived; for example, 3
                                // of 8 gives "OK (3/8)". That text survives the shared labelling
                                // below because it already contains "OK". If no image arrived,
                                // wynik keeps the last slot's failure.
                                if (liczba_pobranych_naglowkow_graficznych > 0)
                                {
                                    wynik = true;
                                    wyniki[nrZnacznika].Text = "OK (" + liczba_pobranych_naglowkow_graficznych + "/" + (liczba_pobieranych_naglowkow_graficznych - 3) + ")";
                                }

                                #endregion
                                break; // Case 5
                            case 6:
                                #region Case 6
                                // Printers that are online, of type 160, or for which tojestSigma
                                // holds have eight screensaver bitmaps read through
                                // odczytBitmapyWygaszacza. Other printers have a single bitmap
                                // read through odczytBitmapy.
                                if (comm.tojestSigma() || comm.tojestDrukarkaOnline() || comm.podlaczonaDrukarka.typDrukarki == 160)
                                {
                                    // Each of the eight bitmaps is read into one 131638-byte
                                    // buffer shared by all the reads and written out at that full
                                    // length.
                                    liczUstawienia = 131638;
                                    var danePlikuGraf = new byte[liczUstawienia];
                                    int liczba_pobranych_wygaszaczy = 0;
                                    for (int numerWygaszacza = 1; numerWygaszacza <= 8; numerWygaszacza++)
                                    {
                                        if (przerwij) return;
                                        string[] foo = plikWygaszacza.Split('.');
                                        string nazwaPliku = foo[0];
                                        // numerWygaszacza = 1 gives "gr_wygaszacz1.bmp", matching
                                        // pliki[19]. The old file is deleted first, so a failed
                                        // read leaves no file.
                                        var nowaNazwa = nazwaPliku + (numerWygaszacza) + "." + foo[1];

                                        fileFunctions.skasujPlik(nowaNazwa, true);
                                        comm.opEnd = false;
                                        comm.wartosc = 0;
                                        przerwij = false;
                                        new Thread(new ThreadStart(delegate
                                        {
                                            wynik = comm.odczytBitmapyWygaszacza(2, numerWygaszacza, ref danePlikuGraf);
                                        })).Start();

                                        while (!comm.opEnd)
                                        {
                                            wyniki[nrZnacznika].Text =
                                                (100 * comm.wartosc / liczUstawienia) + "% (" + (numerWygaszacza) + "/8)";
                                            Application.DoEvents(); Thread.Sleep(100);
                                        }

                                        if (przerwij) break;
                                        if (wynik)
                                        {
                                            liczba_pobranych_wygaszaczy++;
                                            File.WriteAllBytes(nowaNazwa, danePlikuGraf);
                                        }
                                        else
                                        {
                                            b = constants.getErrorCode();
                                            // Codes 4002 and 804 are suppressed here in the same
                                            // way as for the header images.
                                            if (constants.ostatniKod != 4002 && constants.ostatniKod != 804)
                                                new blad(this, b).ShowDialog();

                                        }
                                    }
                                    // As with the header images, any success makes the item
                                    // succeed, and the label shows the count, for example "OK
                                    // (5/8)".
                                    if (liczba_pobranych_wygaszaczy > 0)
                                    {
                                        wynik = true;
                                        wyniki[nrZnacznika].Text = "OK (" + liczba_pobranych_wygaszaczy + "/8)";
                                    }
                                }
                                else
                                {
                                    comm.wartosc = 0;
                                    // These printers read one bitmap from device slot 3. Type 150
                                    // uses a 131638-byte buffer and saves to zetass.bmp; others
                                    // use 111238 bytes and save to gr_wygaszacz.bmp.
                                    liczUstawienia = 111238;
                                    // The loop runs once with nrPliku = 3, and both the buffer
                                    // size and the file name are chosen from typDrukarki inside
                                    // it.
                                    for (int nrPliku = 3; nrPliku <= 3; nrPliku++)
                                    {
                                        byte[] danePlikuGraf;


                                        if (comm.podlaczonaDrukarka.typDrukarki == 150)
                                        {
                                            nrPliku = 3;
                                            liczUstawienia = 131638;
                                        }

                                        if (przerwij) return;

                                        wyniki[nrZnacznika].Text = "Odczyt... (" + nrPliku + " z 3)";
                                        comm.opEnd = false;

                                        if (nrPliku == 3)
                                        {
                                            if (comm.podlaczonaDrukarka.typDrukarki == 150)
                                                danePlikuGraf = new byte[131638];
                                            else
                                                danePlikuGraf = new byte[111238];
                                        }
                                        else
                                            danePlikuGraf = new byte[131638];

                                        var wskPole = 0;

                                        new Thread(new ThreadStart(delegate
                                        {
                                            wynik = comm.odczytBitmapy(nrPliku, ref danePlikuGraf, ref wskPole);
                                        })).Start();

                                        while (!comm.opEnd)
                                        {
                                            wyniki[nrZnacznika].Text =
                                                (100 * comm.wartosc / liczUstawienia) + "%";
                                            Application.DoEvents(); Thread.Sleep(100);
                                        }

                                        // Unlike the eight-bitmap branch, the buffer is written at
                                        // its allocated size, and every failure shows a dialog
                                        // with no code suppressed.
                                        if (przerwij) break;
                                        if (wynik)
                                        {
                                            string nazwaPliku = "";
                                            switch (nrPliku)
                                            {
                                                case 1:
                                                    nazwaPliku = plikLogoStartowe1;
                                                    break;
                                                case 2:
                                                    nazwaPliku = plikLogoStartowe2;
                                                    break;
                                                case 3:
                                                    nazwaPliku = comm.podlaczonaDrukarka.typDrukarki == 150
                                                    ? plikWygaszaczaZeta : plikWygaszacza;
                                                    break;
                                            }
                                            fileFunctions.skasujPlik(nazwaPliku, true);
                                            File.WriteAllBytes(nazwaPliku, danePlikuGraf);
                                        }
                                        else
                                        {
                                            b = constants.getErrorCode();
                                            new blad(this, b).ShowDialog();
                                        }
                                    }
                                }
                                #endregion
                                break; // Case 6
                            case 7:
                                #region Case 7
                                // Only opEnd is reset for the rates; comm.wartosc is not read
                                // because the label shows a fixed 100%.
                                comm.opEnd = false;

                                var stawki = "";

                                new Thread(new ThreadStart(delegate
                                {
                                    wynik = comm.odczytStawek(ref stawki);
                                })).Start();

                                while (!comm.opEnd)
                                {
                                    wyniki[nrZnacznika].Text = "100%";
                                    Application.DoEvents(); Thread.Sleep(100);
                                }

                                if (wynik)
                                {
                                    fileFunctions.skasujPlik(plikStawek, true);
                                    // Written with the default encoding of AppendAllText, which
                                    // matches the plain ReadAllText used when sending.
                                    // pZapis_Click expects the text to hold seven fields separated
                                    // by the 0x1E character.
                                    File.AppendAllText(plikStawek, stawki);
                                }
                                else
                                    new blad(this, b = constants.getErrorCode()).ShowDialog();
                                #endregion
                                break; // Case 7

                            case 8:
                                #region Case 8

                                // For printers that are not online, this skips to the next item
                                // without reaching the labelling below, so the label stays "???".
                                if (!comm.tojestDrukarkaOnline()) continue;


                                comm.opEnd = false;

                                new Thread(new ThreadStart(delegate
                                {
                                    // The comm routine writes plikUstawienFiskalizacjiOnline
                                    // itself; only its result is checked here.
                                    wynik = comm.odczytDanychOnlineDoPliku();
                                })).Start();

                                while (!comm.opEnd)
                                {
                                    wyniki[nrZnacznika].Text = "100%";
                                    Application.DoEvents(); Thread.Sleep(100);
                                }

                                if (!wynik)
                                    new blad(this, b = constants.getErrorCode()).ShowDialog();

                                #endregion
                                break; // Case 8
                        }

                        // Shared labelling. Success shows a green "OK" unless a case already wrote
                        // an "OK (n/m)" count. Failure shows a red "Przerwano" when aborted or
                        // "Błąd" otherwise, with b, the last error text, as the tooltip.
                        if (wynik)
                        {
                            if (!wyniki[nrZnacznika].Text.Contains("OK"))
                                wyniki[nrZnacznika].Text = "OK";
                            wyniki[nrZnacznika].ForeColor = Color.Green;
                            toolTip1.SetToolTip(wyniki[nrZnacznika],
                                                "Operacja zakończona prawidłowo");
                        }
                        else
                        {
                            if (przerwij)
                            {
                                wyniki[nrZnacznika].Text = "Przerwano";
                                b = "Przerwano";
                            }
                            else
                                wyniki[nrZnacznika].Text = "Błąd";
                            wyniki[nrZnacznika].ForeColor = Color.Red;

                            toolTip1.SetToolTip(wyniki[nrZnacznika], b);
                        }
                    }
                }
                #endregion
            }
            finally
            {
                // Runs on normal completion, on every return inside the loop and on exceptions.
                // All buttons come back, the close button gets its normal text, and in auto-read
                // mode the window closes.
                pOdczyt.Enabled = pZapis.Enabled = pZamknij.Enabled = true;
                pOdczytzArchiwum.Enabled = pZapisDoArchiwum.Enabled = true;

                pZamknij.Text = "Z&amknij";

                // zamkniecie okna w razie odczytu wszystkiego
                if (odczytWszystkiego) zamknij();
            }


        }
        //----------------------------
        private void pZapis_Click(object sender, EventArgs e)
        {
            // Applies the same entry checks as the read handler. The write handler then reads
            // files from the current directory and sends them item by item in index order.
            if (!MainWnd.obiektMain.isConnected()) return;
            cDaneFiskalizacjiOnline.Enabled = comm.tojestDrukarkaOnline();
            if (!zapiszOpcje()) return;
            var b = "";
            var wynik = false;

            comm.opEnd = false;
            przerwij = false;
            // ilosc is the progress divisor on this side: a line count, a file size or a fixed
            // bitmap size depending on the case.
            var ilosc = 0;
            var linia = "";
            var linie = new[] { "", "", "", "", "", "" };

            try
            {
                pOdczyt.Enabled = pZapis.Enabled =
                pOdczytzArchiwum.Enabled = pZapisDoArchiwum.Enabled = false;

                pZamknij.Text = "&Przerwij zapis";

                #region For
                for (var nrZnacznika = 0; nrZnacznika < doOdczytZapisu.Length; nrZnacznika++)
                {
                    // As in the read handler, a return here still runs the finally block.
                    if (przerwij) return;

                    if (doOdczytZapisu[nrZnacznika].Checked &&
                        doOdczytZapisu[nrZnacznika].Enabled)
                    {
                        wyniki[nrZnacznika].Text = "Zapis...";
                        Application.DoEvents();
                        comm.opEnd = false;

                        switch (nrZnacznika)
                        {
                            case 0:
                                #region Case 0
                                // A missing file sets wynik to false, and the break leaves the
                                // switch. The shared labelling then marks the item "Błąd" with the
                                // message as tooltip, while the remaining items still run.
                                if (!File.Exists(plikNaglowka))
                                {
                                    wynik = false;
                                    new blad(this, b = "Brak pliku nagłówka!").ShowDialog();
                                    break;
                                }
                                comm.wartosc = 0;
                                // Lines are read with Encoding.Default, matching how the read
                                // handler wrote them. The line count is the progress divisor; for
                                // example, 15 lines with comm.wartosc at 5 show 33%.
                                linie = File.ReadAllLines(plikNaglowka, Encoding.Default);

                                new Thread(new ThreadStart(delegate
                                {
                                    wynik = comm.zapisNaglowka(linie);
                                })).Start();

                                while (!comm.opEnd)
                                {
                                    wyniki[nrZnacznika].Text = (100 * comm.wartosc / linie.Length) + "%";
                                    Application.DoEvents(); Thread.Sleep(100);
                                }

                                // After an abort no dialog appears; the labelling below shows
                                // "Przerwano" instead.
                                if (!przerwij && !wynik) new blad(this, b = constants.getErrorCode()).ShowDialog();
                                #endregion
                                break; // Case 0
                            case 1:
                                #region Case 1

                                if (!File.Exists(plikStopki))
                                {
                                    wynik = false;
                                    new blad(this, b = "Brak pliku dodatkowych linii!").ShowDialog();
                                    break;
                                }
                                comm.wartosc = 0;
                                linie = File.ReadAllLines(plikStopki, Encoding.Default);

                                new Thread(new ThreadStart(delegate
                                {
                                    wynik = comm.zapisStopki(linie);
                                })).Start();

                                while (!comm.opEnd)
                                {
                                    wyniki[nrZnacznika].Text = (100 * comm.wartosc / linie.Length) + "%";
                                    Application.DoEvents(); Thread.Sleep(100);
                                }

                                if (!przerwij && !wynik) new blad(this, b = constants.getErrorCode()).ShowDialog();

                                #endregion
                                break; // Case 1
                            case 2:
                                #region Case 2

                                if (!File.Exists(plikUstawien))
                                {
                                    wynik = false;
                                    new blad(this, b = "Brak pliku ustawień!").ShowDialog();
                                    break;
                                }
                                // Each line becomes one settings entry, so the number of entries
                                // sent equals the number of lines in the file.
                                linie = File.ReadAllLines(plikUstawien, Encoding.Default);
                                comm.wartosc = 0;
                                var ustawienia = new List<string>();
                                foreach (var s in linie) ustawienia.Add(s);
                                ilosc = ustawienia.Count;

                                Thread watekZapisu = new Thread(new ThreadStart(delegate
                                {
                                    wynik = comm.zapisUstawien(ustawienia);
                                }));
                                watekZapisu.Start();

                                while (!comm.opEnd)
                                {
                                    wyniki[nrZnacznika].Text = (100 * comm.wartosc / ilosc) + "%";
                                    Application.DoEvents(); Thread.Sleep(200);
                                }
                                // Join waits for the worker thread to exit, so wynik holds its
                                // final value before it is tested.
                                watekZapisu.Join();

                                if (!przerwij && !wynik) new blad(this, b = constants.getErrorCode()).ShowDialog();

                                #endregion
                                break; // Case 2
                            case 3:
                                #region Case 3

                                if (!File.Exists(plikId))
                                {
                                    wynik = false;
                                    new blad(this, b = "Brak pliku z identyfikatorem!").ShowDialog();
                                    break;
                                }
                                // The file must split on '\0' into exactly two parts, number first
                                // and name second, as the read handler wrote them.
                                linia = File.ReadAllText(plikId, Encoding.Default);
                                var pola = linia.Split('\0');
                                if (pola.Length != 2)
                                {
                                    wynik = false;
                                    new blad(this, b = "Plik jest uszkodzony!").ShowDialog();
                                    break;
                                }
                                comm.opEnd = false;

                                new Thread(new ThreadStart(delegate
                                {
                                    wynik = comm.zapisIdentyfikatora(pola[0], false);
                                })).Start();

                                while (!comm.opEnd)
                                {
                                    wyniki[nrZnacznika].Text = "50%";
                                    Application.DoEvents(); Thread.Sleep(100);
                                }

                                if (przerwij) break;
                                // The connection addresses the printer by its identifier, so the new
                                // one is read back, as identAndNameForm does.
                                string odczytany = "";
                                // numerKasy runs here on the UI thread without progress polling.
                                // If either the write or this read-back fails, the error is shown
                                // and the name is not sent.
                                if (!wynik || !comm.numerKasy(ref odczytany))
                                {
                                    new blad(this, b = constants.getErrorCode()).ShowDialog();
                                    break;
                                }
                                // opEnd is reset before the name is sent, because the number write
                                // left it set.
                                comm.opEnd = false;

                                new Thread(new ThreadStart(delegate
                                {
                                    wynik = comm.zapisNazwy(pola[1], false);
                                })).Start();

                                while (!comm.opEnd)
                                {
                                    wyniki[nrZnacznika].Text = "100%";
                                    Application.DoEvents(); Thread.Sleep(100);
                                }

                                if (!przerwij && !wynik) new blad(this, b = constants.getErrorCode()).ShowDialog();
                                #endregion
                                break; // Case 3
                            case 4:
                                #region Case 4

                                if (!File.Exists(plikWygaszaczaTekstowego))
                                {
                                    wynik = false;
                                    new blad(this, b = "Brak pliku z danymi wygaszacza!").ShowDialog();
                                    break;
                                }
                                linia = File.ReadAllText(plikWygaszaczaTekstowego, Encoding.Default);
                                // Uses the same '\0' format as the identifier file; the two texts
                                // are passed to zapisWygaszacza in stored order.
                                pola = linia.Split('\0');
                                if (pola.Length != 2)
                                {
                                    wynik = false;
                                    new blad(this, b = "Plik jest uszkodzony!").ShowDialog();
                                    break;
                                }

                                new Thread(new ThreadStart(delegate
                                {
                                    wynik = comm.zapisWygaszacza(pola[0], pola[1]);
                                })).Start();

                                while (!comm.opEnd)
                                {
                                    wyniki[nrZnacznika].Text = "100%";
                                    Application.DoEvents(); Thread.Sleep(100);
                                }

                                if (!przerwij && !wynik) new blad(this, b = constants.getErrorCode()).ShowDialog();
                                #endregion
                                break; // Case 4
                            case 5:
                                #region Case 5

                                // wynik starts true so that slots whose file is missing or empty
                                // are skipped without failing the item. The item's result is that
                                // of the last image actually sent.
                                var danePliku = new byte[6206];
                                ilosc = 0;
                                comm.wartosc = 0;
                                // Uses the same slot range as reading: 4–7, or 4–11 for printers
                                // that are online, of type 160, or for which tojestSigma holds.
                                // Slot 4 takes "gr_naglowek1.bmp".
                                int liczbaNaglowkow = 7;
                                if (comm.tojestDrukarkaOnline() ||
                                    comm.podlaczonaDrukarka.typDrukarki == 160 ||
                                    comm.tojestSigma())
                                {
                                    liczbaNaglowkow = 11;
                                }

                                wynik = true;

                                for (int nrPliku = 4; nrPliku <= liczbaNaglowkow; nrPliku++)
                                {
                                    if (przerwij) return;
                                    wyniki[nrZnacznika].Text = "Zapis... (" + (nrPliku - 3) + "/" + (liczbaNaglowkow-3) + ")";
                                    string[] foo = plikNaglowkaGraficznego.Split('.');
                                    string nazwaPliku = foo[0];
                                    var nowaNazwa = nazwaPliku + (nrPliku - 3) + "." + foo[1];
                                    if (File.Exists(nowaNazwa))
                                    {
                                        var plik = new FileInfo(nowaNazwa);
                                        // The file size is the divisor for the percentage; for
                                        // example, a 6000-byte image with comm.wartosc at 1500
                                        // shows 25%.
                                        ilosc = (int)plik.Length;
                                        comm.wartosc = 0;
                                        if (ilosc > 0)
                                        {
                                            danePliku = File.ReadAllBytes(nowaNazwa);

                                            comm.opEnd = false;

                                            new Thread(new ThreadStart(delegate
                                            {
                                                wynik = comm.zapisBitmapy(nrPliku, danePliku, 0);
                                            })).Start();

                                            while (!comm.opEnd)
                                            {
                                                wyniki[nrZnacznika].Text =
                                                    (100 * comm.wartosc / ilosc) + "% (" + (nrPliku - 3) + "/" + (liczbaNaglowkow - 3) + ")";
                                                Application.DoEvents(); Thread.Sleep(100);
                                            }

                                            // On abort, break leaves the slot loop and the item
                                            // ends.
                                            if (przerwij) break;
                                        }
                                        // A failure shows its dialog, but the loop carries on with
                                        // the next slot.
                                        if (!wynik)
                                            new blad(this, b = constants.getErrorCode()).ShowDialog();
                                    }
                                }

                                #endregion
                                break; // Case 5
                            case 6:
                                #region Case 6
                                // Splits by printer the same way as the read side: eight
                                // screensaver files go through zapisBitmapyWygaszacza, or a single
                                // one goes through zapisBitmapy.
                                if (comm.tojestSigma() || comm.tojestDrukarkaOnline() || comm.podlaczonaDrukarka.typDrukarki == 160)
                                {
                                    wynik = true;
                                    // The percentage always divides by 131638, whatever the actual
                                    // length of each file.
                                    ilosc = 131638;
                                    var danePlikuGraf = new byte[ilosc];
                                    for (int numerWygaszacza = 1; numerWygaszacza <= 8; numerWygaszacza++)
                                    {
                                        if (przerwij) return;
                                        string[] foo = plikWygaszacza.Split('.');
                                        string nazwaPliku = foo[0];
                                        var nowaNazwa = nazwaPliku + (numerWygaszacza) + "." + foo[1];
                                        wyniki[nrZnacznika].Text = "Zapis... (" + (numerWygaszacza) + "/8)";
                                        // Missing screensaver files are skipped silently; wynik
                                        // stays true unless a file that exists fails to send.
                                        if (File.Exists(nowaNazwa))
                                        {
                                            danePlikuGraf = File.ReadAllBytes(nowaNazwa);
                                            comm.opEnd = false;
                                            comm.wartosc = 0;
                                            przerwij = false;
                                            new Thread(new ThreadStart(delegate
                                            {
                                                wynik = comm.zapisBitmapyWygaszacza(2, numerWygaszacza, danePlikuGraf);
                                            })).Start();

                                            while (!comm.opEnd)
                                            {
                                                wyniki[nrZnacznika].Text = (100 * comm.wartosc / ilosc) + "% (" + (numerWygaszacza) + "/8)";
                                                Application.DoEvents(); Thread.Sleep(100);
                                            }
                                            if (przerwij) break;
                                            if (!wynik)
                                            {
                                                b = constants.getErrorCode();
                                                new blad(this, b).ShowDialog();
                                            }
                                        }
                                    }
                                }
                                else
                                {
                                    comm.wartosc = 0;
                                    // Type 150 sends zetass.bmp with divisor 131638; others send
                                    // gr_wygaszacz.bmp with divisor 111238. Both go to device slot
                                    // 3.
                                    ilosc = 111238;
                                    for (int nrPliku = 3; nrPliku <= 3; nrPliku++)
                                    {
                                        if (comm.podlaczonaDrukarka.typDrukarki == 150)
                                        {
                                            nrPliku = 3;
                                            ilosc = 131638;
                                        }

                                        if (przerwij) return;
                                        wyniki[nrZnacznika].Text = "Zapis... (" + nrPliku + " z 3)";
                                        comm.opEnd = false;

                                        var id = "";
                                        switch (nrPliku)
                                        {
                                            case 1:
                                                id = plikLogoStartowe1;
                                                break;
                                            case 2:
                                                id = plikLogoStartowe2;
                                                break;
                                            case 3:
                                                id = comm.podlaczonaDrukarka.typDrukarki == 150 ? plikWygaszaczaZeta : plikWygaszacza;
                                                break;
                                        }

                                        // Here, unlike the eight-file branch, a missing file is an
                                        // error for the item.
                                        if (!File.Exists(id))
                                        {
                                            wynik = false;
                                            new blad(this, b = "Brak pliku graficznego!").ShowDialog();
                                            break;
                                        }

                                        var danePlikuGraf = File.ReadAllBytes(id);

                                        new Thread(new ThreadStart(delegate
                                        {
                                            wynik = comm.zapisBitmapy(nrPliku, danePlikuGraf, 0);
                                        })).Start();

                                        while (!comm.opEnd)
                                        {
                                            wyniki[nrZnacznika].Text = (100 * comm.wartosc / ilosc) + "%";
                                            Application.DoEvents(); Thread.Sleep(200);
                                        }

                                        if (przerwij) break;
                                        if (!wynik)
                                            new blad(this, b = constants.getErrorCode()).ShowDialog();
                                    }
                                }
                                #endregion
                                break; // Case 6
                            case 7:
                                #region Case 7

                                if (!File.Exists(plikStawek))
                                {
                                    wynik = false;
                                    new blad(this, b = "Brak pliku ze stawkami!").ShowDialog();
                                    break;
                                }


                                linia = File.ReadAllText(plikStawek);
                                // The rates file must split on the 0x1E character into exactly
                                // seven fields. The whole trimmed text, not the separate fields,
                                // is then sent.
                                pola = linia.Split('\x1e');
                                if (pola.Length != 7)
                                {
                                    wynik = false;
                                    new blad(this, b = "Plik jest uszkodzony!").ShowDialog();
                                    break;
                                }

                                comm.opEnd = false;

                                new Thread(new ThreadStart(delegate
                                {
                                    wynik = comm.zapisStawek(linia.Trim());
                                })).Start();

                                while (!comm.opEnd)
                                {
                                    wyniki[nrZnacznika].Text = "100%";
                                    Application.DoEvents(); Thread.Sleep(100);
                                }
                                
                                if (!wynik)
                                    new blad(this, b = constants.getErrorCode()).ShowDialog();

                                #endregion
                                break;

                            case 8:
                                #region Case 8

                                // As on the read side, continue leaves the label at "???" for
                                // printers that are not online.
                                if (!comm.tojestDrukarkaOnline()) continue;

                                // The comm routine reads this file itself; here it is only checked
                                // for existence.
                                if (!File.Exists(constants.plikUstawienFiskalizacjiOnline))
                                {
                                    wynik = false;
                                    new blad(this, b = "Brak pliku z danymi do fiskalizacji!").ShowDialog();
                                    break;
                                }

                                comm.opEnd = false;

                                new Thread(new ThreadStart(delegate
                                {
                                    wynik = comm.zapisDanychOnlineZPliku();
                                })).Start();

                                while (!comm.opEnd)
                                {
                                    wyniki[nrZnacznika].Text = "100%";
                                    Application.DoEvents(); Thread.Sleep(100);
                                }

                                if (!wynik)
                                    new blad(this, b = constants.getErrorCode()).ShowDialog();

                                #endregion
                                break; // Case 8
                        }

                        // A successful write always shows a plain "OK", since no write case
                        // produces a count.
                        if (wynik)
                        {
                            wyniki[nrZnacznika].Text = "OK";
                            wyniki[nrZnacznika].ForeColor = Color.Green;
                            toolTip1.SetToolTip(wyniki[nrZnacznika],
                                                "Operacja zakończona prawidłowo");
                        }
                        else
                        {
                            if (przerwij)
                            {
                                wyniki[nrZnacznika].Text = "Przerwano";
                                b = "Przerwano";
                            }
                            else
                                wyniki[nrZnacznika].Text = "Błąd";
                            wyniki[nrZnacznika].ForeColor = Color.Red;

                            toolTip1.SetToolTip(wyniki[nrZnacznika], b);
                        }
                    }
                }
                #endregion
            }
            finally
            {
                // Same restore as in the read handler; in auto-write mode the window closes
                // afterwards.
                pOdczyt.Enabled = pZapis.Enabled = pZamknij.Enabled = true;
                pOdczytzArchiwum.Enabled = pZapisDoArchiwum.Enabled = true;

                pZamknij.Text = "Z&amknij";

                // zamkniecie okna w razie zapisu wszystkiego
                if (zapisWszystkiego) zamknij();
            }
        }
        //----------------------------
        private void pZamknij_Click(object sender, EventArgs e)
        {
            // While a run is active the button text contains "Przerwij", so a click raises the
            // abort flag and shows "Czekaj...". Further clicks do nothing until the handler's
            // finally block restores "Z&amknij". The running loop notices the flag only after the
            // current worker has finished.
            if (pZamknij.Text.IndexOf("Przerwij") >= 0)
            {
                przerwij = true;
                pZamknij.Text = "Czekaj...";
            }
            else if (pZamknij.Text == "Z&amknij")
                zamknij();
        }
        //----------------------------
        private void dataExchangeForm_FormClosed(object sender, FormClosedEventArgs e)
        {
            // The flag is static, so it is cleared on close; both handlers also clear it when they
            // start.
            przerwij = false;
        }
        //----------------------------
        private void dataExchangeForm_Load(object sender, EventArgs e)
        {
            // Restores the selection saved by zapiszOpcje when the setting allows it. Each entry's
            // first character minus 65 gives the index; for example, "C0" leaves index 2,
            // cUstawienia, unchecked, and "C1" checks it. An empty registry value leaves the
            // designer defaults, with every box checked.
            if (MainWnd.ustawienia.odtwarzajDane)
            {
                var opcje = rejestr.odczytRejestru("dataEx");
                if (opcje != "")
                {
                    var opcjeRozdzielone = opcje.Split('|');
                    foreach (var opcja in opcjeRozdzielone)
                    {
                        doOdczytZapisu[(int)((byte)opcja[0] - 65)].Checked = opcja.Substring(1).Equals("1");
                    }
                }
            }

            // For printer type 150 the bitmap item gets a different caption; case 6 uses
            // zetass.bmp for that type.
            if (comm.podlaczonaDrukarka.typDrukarki == 150)
            {
                cBitmapy.Text = "Wygaszacz Zeta";
            }

            // When connected, the online item is enabled only for a printer for which
            // tojestDrukarkaOnline holds. Otherwise its state is refreshed at the start of each
            // transfer.
            if (MainWnd.polaczonyZKasa)
            {
                cDaneFiskalizacjiOnline.Enabled = comm.tojestDrukarkaOnline();
            }
        }
        //-----------------------------------------
        private void pOdczytzArchiwum_Click(object sender, EventArgs e)
        {
            otworz();
        }
        //--------------------------------------
        private void otworz()
        {
            // Loads a data set from a zip archive into the program folder. The archive is accepted
            // only if its comment contains the marker text that zapisz writes and no entry would
            // land outside the program folder. Only then are the current files removed and the
            // archive extracted.
            var otwieranie = new OpenFileDialog();

            // CheckFileExists is off, so the dialog accepts any name, and the explicit File.Exists
            // test below handles a missing file.
            otwieranie.CheckFileExists = false;
            otwieranie.Filter = "Pliki archiwum (*.zip)|*.zip";
            otwieranie.InitialDirectory = Application.StartupPath;
            otwieranie.Multiselect = false;
            otwieranie.Title = "Otwórz pliki z archiwum";
            otwieranie.RestoreDirectory = true;

            if (otwieranie.ShowDialog() == DialogResult.OK)
            {
                if (!File.Exists(otwieranie.FileName))
                {
                    new blad(this, "Podany plik nie istnieje!").ShowDialog();
                    return;
                }
                // The relative names in pliki resolve against the current directory, so it is set
                // to the program folder before delAll runs.
                Directory.SetCurrentDirectory(Application.StartupPath);
                try
                {
                    using (ZipFile zip = ZipFile.Read(otwieranie.FileName))
                    {
                        string s = zip.Comment;
                        // A null comment, or one without the marker, rejects the archive before
                        // any file is touched.
                        if (s == null || s.IndexOf("TELNELIX Stampa") < 0)
                        {
                            new blad(this, "Archiwum jest nieprawidłowe lub uszkodzone!").ShowDialog();
                            return;
                        }
                        string katalog = Path.GetFullPath(System.Windows.Forms.Application.StartupPath);
                        // The prefix ends in a separator, so a sibling folder whose name starts
                        // with the same text, such as "App2" next to "App", is not taken as inside
                        // the program folder.
                        string prefiks = katalog.EndsWith(Path.DirectorySeparatorChar.ToString())
                            ? katalog : katalog + Path.DirectorySeparatorChar;
                        foreach (ZipEntry wpis in zip)
                        {
                            // GetFullPath resolves ".." parts, so an entry such as "..\x.bmp"
                            // yields a path outside the folder and rejects the whole archive
                            // before anything is deleted.
                            string cel = Path.GetFullPath(Path.Combine(katalog, wpis.FileName));
                            if (!cel.StartsWith(prefiks, StringComparison.OrdinalIgnoreCase))
                            {
                                new blad(this, "Archiwum jest nieprawidłowe lub uszkodzone!").ShowDialog();
                                return;
                            }
                        }
                        // The local data files are deleted only once the archive has passed every
                        // check above, and extraction follows at once.
                        delAll();
                        zip.ExtractAll(System.Windows.Forms.Application.StartupPath);
                        Directory.SetCurrentDirectory(Application.StartupPath);
                    }
                }
                catch (Exception ex)
                {
                    // Any exception from reading or extracting is logged with its full text and
                    // shown to the user. The success message appears only when no exception
                    // occurred.
                    fileFunctions.loguj(ex.ToString());
                    new blad(this, "Pojawił się błąd:\n" + ex.Message).ShowDialog();
                    return;
                }
                new info(this, "Dane zostały wczytane", 0).ShowDialog();
            }
        }
        //-----------------------------------
        private void pZapisDoArchiwum_Click(object sender, EventArgs e)
        {
            zapisz();
        }
        //--------------------------------------
        private void zapisz()
        {
            // Packs every existing file named in pliki into a new zip archive. The archive's
            // comment carries the marker text that otworz checks, plus the current time.
            var archiwalizowanie = new SaveFileDialog();

            archiwalizowanie.InitialDirectory = ".";
            // The dialog's own overwrite prompt is off. The question dialog below asks instead: on
            // Yes the old file is deleted, otherwise the save is abandoned.
            archiwalizowanie.OverwritePrompt = false;
            archiwalizowanie.Title = "Zapis pliku z danymi";
            archiwalizowanie.Filter = "Plik zip (*.zip)|*.zip";
            archiwalizowanie.AddExtension = true;

            if (archiwalizowanie.ShowDialog() == DialogResult.OK)
            {
                String fileName = archiwalizowanie.FileName;
                if (File.Exists(fileName))
                {
                    if (new pytanie(this, "Wybrany plik już istnieje.\nNadpisać?").ShowDialog() == DialogResult.Yes)
                        fileFunctions.skasujPlik(fileName, false);
                    else return;
                }

                try
                {
                    using (ZipFile zip = new ZipFile(archiwalizowanie.FileName))
                    {
                        // With the program folder current, AddFile stores each relative name as a
                        // top-level entry, which otworz extracts back into the same folder.
                        Directory.SetCurrentDirectory(Application.StartupPath);
                        bool nicNieZaarchiwizowano = true;
                        foreach (string plik in pliki)
                            if (File.Exists(plik))
                            {
                                zip.AddFile(plik);
                                nicNieZaarchiwizowano = false;
                            }

                        // With nothing to add, the method returns before Save is called.
                        if (nicNieZaarchiwizowano)
                        {
                            new blad(this, "Brak plików do zapisu!").ShowDialog();
                            return;
                        }

                        // The "G" format gives the general date and long time in the current
                        // culture.
                        zip.Comment = "Plik stworzony przez program TELNELIX Stampa dnia " + DateTime.Now.ToString("G");
                        zip.Save();
                        Directory.SetCurrentDirectory(Application.StartupPath);
                    }
                }
                catch (Exception ex)
                {
                    fileFunctions.loguj(ex.ToString());
                    // For a ZipException, the inner exception's message is shown when there is
                    // one.
                    if (ex is ZipException)
                        new blad(this, "Pojawił się błąd przy zapisie:\n" + (ex.InnerException ?? ex).Message).ShowDialog();
                    else
                        new blad(this, "Pojawił się błąd przy zapisie:\n" + ex.Message).ShowDialog();
                    return;
                }
                new info(this, "Dane zostały zapisane", 0).ShowDialog();
            }
        }

        private void dataExchangeForm_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is set in InitializeComponent, so F1 reaches the form whichever control
            // has focus; it opens a fixed topic in the help file.
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, "stampa.chm", HelpNavigator.Topic, "1.htm#NODO23");
            }
        }

        private void dataExchangeForm_Shown(object sender, EventArgs e)
        {
            // In auto mode every box is ticked, overriding any selection restored in Load, and
            // then the button's click handler runs as if pressed. Shown fires after the window is
            // visible, so the progress labels can be seen.
            if (this.odczytWszystkiego)
            {
                foreach (var foo in this.doOdczytZapisu)
                    foo.Checked = true;
                this.pOdczyt.PerformClick();
            }

            // The write counterpart of the block above: every box is ticked, then pZapis_Click
            // runs through PerformClick.
            if (this.zapisWszystkiego)
            {
                foreach (var foo in this.doOdczytZapisu)
                    foo.Checked = true;
                this.pZapis.PerformClick();
            }
        }

        /// <summary>
        /// Disposes the designer's container, which owns toolTip1, and then the base window.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Designer layout. Every check box starts checked, the status labels start at "???" beside
        /// their boxes, and the click, load, shown, close and key handlers are wired here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.cNaglowek = new mCheckBox();
            this.cUstawienia = new mCheckBox();
            this.cNaglowekGraficzny = new mCheckBox();
            this.cDodatki = new mCheckBox();
            this.cBitmapy = new mCheckBox();
            this.pOdczyt = new blButton();
            this.pZapis = new blButton();
            this.pZamknij = new blButton();
            this.l1 = new mLabel();
            this.l2 = new mLabel();
            this.l3 = new mLabel();
            this.l6 = new mLabel();
            this.l7 = new mLabel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.l5 = new mLabel();
            this.cWygaszaczTekstowy = new mCheckBox();
            this.l4 = new mLabel();
            this.cIdentyfikator = new mCheckBox();
            this.pOdczytzArchiwum = new blButton();
            this.pZapisDoArchiwum = new blButton();
            this.cStawki = new mCheckBox();
            this.l8 = new mLabel();
            this.l9 = new mLabel();
            this.cDaneFiskalizacjiOnline = new mCheckBox();
            this.SuspendLayout();
            // 
            // pClose
            // 
            this.pClose.Location = new System.Drawing.Point(401, 1);
            // 
            // pMax
            // 
            this.pMax.Location = new System.Drawing.Point(373, 1);
            // 
            // pMin
            // 
            this.pMin.Location = new System.Drawing.Point(345, 1);
            // 
            // cNaglowek
            // 
            this.cNaglowek.AutoSize = true;
            this.cNaglowek.Checked = true;
            this.cNaglowek.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cNaglowek.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cNaglowek.ForeColor = System.Drawing.Color.Yellow;
            this.cNaglowek.Location = new System.Drawing.Point(29, 50);
            this.cNaglowek.Name = "cNaglowek";
            this.cNaglowek.Size = new System.Drawing.Size(98, 20);
            this.cNaglowek.TabIndex = 1;
            this.cNaglowek.Text = "&Nagłówek";
            this.cNaglowek.UseVisualStyleBackColor = true;
            // 
            // cUstawienia
            // 
            this.cUstawienia.AutoSize = true;
            this.cUstawienia.Checked = true;
            this.cUstawienia.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cUstawienia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cUstawienia.ForeColor = System.Drawing.Color.Yellow;
            this.cUstawienia.Location = new System.Drawing.Point(29, 102);
            this.cUstawienia.Name = "cUstawienia";
            this.cUstawienia.Size = new System.Drawing.Size(102, 20);
            this.cUstawienia.TabIndex = 3;
            this.cUstawienia.Text = "&Ustawienia";
            this.cUstawienia.UseVisualStyleBackColor = true;
            // 
            // cNaglowekGraficzny
            // 
            this.cNaglowekGraficzny.AutoSize = true;
            this.cNaglowekGraficzny.Checked = true;
            this.cNaglowekGraficzny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cNaglowekGraficzny.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cNaglowekGraficzny.ForeColor = System.Drawing.Color.Yellow;
            this.cNaglowekGraficzny.Location = new System.Drawing.Point(29, 180);
            this.cNaglowekGraficzny.Name = "cNaglowekGraficzny";
            this.cNaglowekGraficzny.Size = new System.Drawing.Size(164, 20);
            this.cNaglowekGraficzny.TabIndex = 4;
            this.cNaglowekGraficzny.Text = "Nagłówek &graficzny";
            this.cNaglowekGraficzny.UseVisualStyleBackColor = true;
            // 
            // cDodatki
            // 
            this.cDodatki.AutoSize = true;
            this.cDodatki.Checked = true;
            this.cDodatki.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cDodatki.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cDodatki.ForeColor = System.Drawing.Color.Yellow;
            this.cDodatki.Location = new System.Drawing.Point(29, 76);
            this.cDodatki.Name = "cDodatki";
            this.cDodatki.Size = new System.Drawing.Size(137, 20);
            this.cDodatki.TabIndex = 2;
            this.cDodatki.Text = "&Dodatkowe linie";
            this.cDodatki.UseVisualStyleBackColor = true;
            // 
            // cBitmapy
            // 
            this.cBitmapy.AutoSize = true;
            this.cBitmapy.Checked = true;
            this.cBitmapy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBitmapy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cBitmapy.ForeColor = System.Drawing.Color.Yellow;
            this.cBitmapy.Location = new System.Drawing.Point(29, 206);
            this.cBitmapy.Name = "cBitmapy";
            this.cBitmapy.Size = new System.Drawing.Size(171, 20);
            this.cBitmapy.TabIndex = 5;
            this.cBitmapy.Text = "&Bitmapa wygaszacza";
            this.cBitmapy.UseVisualStyleBackColor = true;
            // 
            // pOdczyt
            // 
            this.pOdczyt.AutoSize = true;
            this.pOdczyt.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
            this.pOdczyt.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pOdczyt.ForeColor = System.Drawing.Color.Yellow;
            this.pOdczyt.Location = new System.Drawing.Point(30, 308);
            this.pOdczyt.Name = "pOdczyt";
            this.pOdczyt.Size = new System.Drawing.Size(101, 25);
            this.pOdczyt.TabIndex = 10;
            this.pOdczyt.Text = "&Odczyt z drukarki";
            this.pOdczyt.UseVisualStyleBackColor = false;
            this.pOdczyt.Click += new System.EventHandler(this.pOdczyt_Click);
            // 
            // pZapis
            // 
            this.pZapis.AutoSize = true;
            this.pZapis.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
            this.pZapis.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pZapis.ForeColor = System.Drawing.Color.Yellow;
            this.pZapis.Location = new System.Drawing.Point(29, 350);
            this.pZapis.Name = "pZapis";
            this.pZapis.Size = new System.Drawing.Size(101, 25);
            this.pZapis.TabIndex = 11;
            this.pZapis.Text = "&Zapis do drukarki";
            this.pZapis.UseVisualStyleBackColor = false;
            this.pZapis.Click += new System.EventHandler(this.pZapis_Click);
            // 
            // pZamknij
            // 
            this.pZamknij.AutoSize = true;
            this.pZamknij.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
            this.pZamknij.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pZamknij.ForeColor = System.Drawing.Color.Yellow;
            this.pZamknij.Location = new System.Drawing.Point(297, 308);
            this.pZamknij.Name = "pZamknij";
            this.pZamknij.Size = new System.Drawing.Size(101, 25);
            this.pZamknij.TabIndex = 12;
            this.pZamknij.Text = "Z&amknij";
            this.pZamknij.UseVisualStyleBackColor = false;
            this.pZamknij.Click += new System.EventHandler(this.pZamknij_Click);
            // 
            // l1
            // 
            this.l1.AutoSize = true;
            this.l1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l1.ForeColor = System.Drawing.Color.Silver;
            this.l1.Location = new System.Drawing.Point(315, 54);
            this.l1.Name = "l1";
            this.l1.Size = new System.Drawing.Size(31, 16);
            this.l1.TabIndex = 11;
            this.l1.Text = "???";
            // 
            // l2
            // 
            this.l2.AutoSize = true;
            this.l2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l2.ForeColor = System.Drawing.Color.Silver;
            this.l2.Location = new System.Drawing.Point(315, 80);
            this.l2.Name = "l2";
            this.l2.Size = new System.Drawing.Size(31, 16);
            this.l2.TabIndex = 12;
            this.l2.Text = "???";
            // 
            // l3
            // 
            this.l3.AutoSize = true;
            this.l3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l3.ForeColor = System.Drawing.Color.Silver;
            this.l3.Location = new System.Drawing.Point(315, 109);
            this.l3.Name = "l3";
            this.l3.Size = new System.Drawing.Size(31, 16);
            this.l3.TabIndex = 13;
            this.l3.Text = "???";
            // 
            // l6
            // 
            this.l6.AutoSize = true;
            this.l6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l6.ForeColor = System.Drawing.Color.Silver;
            this.l6.Location = new System.Drawing.Point(315, 187);
            this.l6.Name = "l6";
            this.l6.Size = new System.Drawing.Size(31, 16);
            this.l6.TabIndex = 14;
            this.l6.Text = "???";
            // 
            // l7
            // 
            this.l7.AutoSize = true;
            this.l7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l7.ForeColor = System.Drawing.Color.Silver;
            this.l7.Location = new System.Drawing.Point(315, 210);
            this.l7.Name = "l7";
            this.l7.Size = new System.Drawing.Size(31, 16);
            this.l7.TabIndex = 15;
            this.l7.Text = "???";
            // 
            // l5
            // 
            this.l5.AutoSize = true;
            this.l5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l5.ForeColor = System.Drawing.Color.Silver;
            this.l5.Location = new System.Drawing.Point(315, 161);
            this.l5.Name = "l5";
            this.l5.Size = new System.Drawing.Size(31, 16);
            this.l5.TabIndex = 17;
            this.l5.Text = "???";
            // 
            // cWygaszaczTekstowy
            // 
            this.cWygaszaczTekstowy.AutoSize = true;
            this.cWygaszaczTekstowy.Checked = true;
            this.cWygaszaczTekstowy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cWygaszaczTekstowy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cWygaszaczTekstowy.ForeColor = System.Drawing.Color.Yellow;
            this.cWygaszaczTekstowy.Location = new System.Drawing.Point(29, 154);
            this.cWygaszaczTekstowy.Name = "cWygaszaczTekstowy";
            this.cWygaszaczTekstowy.Size = new System.Drawing.Size(169, 20);
            this.cWygaszaczTekstowy.TabIndex = 16;
            this.cWygaszaczTekstowy.Text = "&Wygaszacz tekstowy";
            this.cWygaszaczTekstowy.UseVisualStyleBackColor = true;
            // 
            // l4
            // 
            this.l4.AutoSize = true;
            this.l4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l4.ForeColor = System.Drawing.Color.Silver;
            this.l4.Location = new System.Drawing.Point(315, 135);
            this.l4.Name = "l4";
            this.l4.Size = new System.Drawing.Size(31, 16);
            this.l4.TabIndex = 19;
            this.l4.Text = "???";
            // 
            // cIdentyfikator
            // 
            this.cIdentyfikator.AutoSize = true;
            this.cIdentyfikator.Checked = true;
            this.cIdentyfikator.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cIdentyfikator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cIdentyfikator.ForeColor = System.Drawing.Color.Yellow;
            this.cIdentyfikator.Location = new System.Drawing.Point(29, 128);
            this.cIdentyfikator.Name = "cIdentyfikator";
            this.cIdentyfikator.Size = new System.Drawing.Size(259, 20);
            this.cIdentyfikator.TabIndex = 18;
            this.cIdentyfikator.Text = "&Identyfikator i kod obsługującego";
            this.cIdentyfikator.UseVisualStyleBackColor = true;
            // 
            // pOdczytzArchiwum
            // 
            this.pOdczytzArchiwum.AutoSize = true;
            this.pOdczytzArchiwum.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
            this.pOdczytzArchiwum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pOdczytzArchiwum.ForeColor = System.Drawing.Color.Yellow;
            this.pOdczytzArchiwum.Location = new System.Drawing.Point(159, 308);
            this.pOdczytzArchiwum.Name = "pOdczytzArchiwum";
            this.pOdczytzArchiwum.Size = new System.Drawing.Size(108, 25);
            this.pOdczytzArchiwum.TabIndex = 20;
            this.pOdczytzArchiwum.Text = "O&dczyt z archiwum";
            this.pOdczytzArchiwum.UseVisualStyleBackColor = false;
            this.pOdczytzArchiwum.Click += new System.EventHandler(this.pOdczytzArchiwum_Click);
            // 
            // pZapisDoArchiwum
            // 
            this.pZapisDoArchiwum.AutoSize = true;
            this.pZapisDoArchiwum.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
            this.pZapisDoArchiwum.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pZapisDoArchiwum.ForeColor = System.Drawing.Color.Yellow;
            this.pZapisDoArchiwum.Location = new System.Drawing.Point(159, 350);
            this.pZapisDoArchiwum.Name = "pZapisDoArchiwum";
            this.pZapisDoArchiwum.Size = new System.Drawing.Size(108, 25);
            this.pZapisDoArchiwum.TabIndex = 21;
            this.pZapisDoArchiwum.Text = "Za&pis do archiwum";
            this.pZapisDoArchiwum.UseVisualStyleBackColor = false;
            this.pZapisDoArchiwum.Click += new System.EventHandler(this.pZapisDoArchiwum_Click);
            // 
            // cStawki
            // 
            this.cStawki.AutoSize = true;
            this.cStawki.Checked = true;
            this.cStawki.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cStawki.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cStawki.ForeColor = System.Drawing.Color.Yellow;
            this.cStawki.Location = new System.Drawing.Point(29, 232);
            this.cStawki.Name = "cStawki";
            this.cStawki.Size = new System.Drawing.Size(131, 20);
            this.cStawki.TabIndex = 22;
            this.cStawki.Text = "Stawki &podatku";
            this.cStawki.UseVisualStyleBackColor = true;
            // 
            // l8
            // 
            this.l8.AutoSize = true;
            this.l8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l8.ForeColor = System.Drawing.Color.Silver;
            this.l8.Location = new System.Drawing.Point(315, 232);
            this.l8.Name = "l8";
            this.l8.Size = new System.Drawing.Size(31, 16);
            this.l8.TabIndex = 23;
            this.l8.Text = "???";
            // 
            // l9
            // 
            this.l9.AutoSize = true;
            this.l9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l9.ForeColor = System.Drawing.Color.Silver;
            this.l9.Location = new System.Drawing.Point(315, 258);
            this.l9.Name = "l9";
            this.l9.Size = new System.Drawing.Size(31, 16);
            this.l9.TabIndex = 25;
            this.l9.Text = "???";
            // 
            // cDaneFiskalizacjiOnline
            // 
            this.cDaneFiskalizacjiOnline.AutoSize = true;
            this.cDaneFiskalizacjiOnline.Checked = true;
            this.cDaneFiskalizacjiOnline.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cDaneFiskalizacjiOnline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cDaneFiskalizacjiOnline.ForeColor = System.Drawing.Color.Yellow;
            this.cDaneFiskalizacjiOnline.Location = new System.Drawing.Point(29, 258);
            this.cDaneFiskalizacjiOnline.Name = "cDaneFiskalizacjiOnline";
            this.cDaneFiskalizacjiOnline.Size = new System.Drawing.Size(186, 20);
            this.cDaneFiskalizacjiOnline.TabIndex = 24;
            this.cDaneFiskalizacjiOnline.Text = "Dane &fiskalizacji online";
            this.cDaneFiskalizacjiOnline.UseVisualStyleBackColor = true;
            // 
            // dataExchangeForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.ClientSize = new System.Drawing.Size(423, 382);
            this.Controls.Add(this.l9);
            this.Controls.Add(this.cDaneFiskalizacjiOnline);
            this.Controls.Add(this.l8);
            this.Controls.Add(this.cStawki);
            this.Controls.Add(this.pZapisDoArchiwum);
            this.Controls.Add(this.pOdczytzArchiwum);
            this.Controls.Add(this.l4);
            this.Controls.Add(this.cIdentyfikator);
            this.Controls.Add(this.l5);
            this.Controls.Add(this.cWygaszaczTekstowy);
            this.Controls.Add(this.l7);
            this.Controls.Add(this.l6);
            this.Controls.Add(this.l3);
            this.Controls.Add(this.l2);
            this.Controls.Add(this.l1);
            this.Controls.Add(this.pZamknij);
            this.Controls.Add(this.pZapis);
            this.Controls.Add(this.pOdczyt);
            this.Controls.Add(this.cBitmapy);
            this.Controls.Add(this.cDodatki);
            this.Controls.Add(this.cNaglowekGraficzny);
            this.Controls.Add(this.cUstawienia);
            this.Controls.Add(this.cNaglowek);
            this.KeyPreview = true;
            this.Name = "dataExchangeForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.dataExchangeForm_FormClosed);
            this.Load += new System.EventHandler(this.dataExchangeForm_Load);
            this.Shown += new System.EventHandler(this.dataExchangeForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.dataExchangeForm_KeyDown);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.cNaglowek, 0);
            this.Controls.SetChildIndex(this.cUstawienia, 0);
            this.Controls.SetChildIndex(this.cNaglowekGraficzny, 0);
            this.Controls.SetChildIndex(this.cDodatki, 0);
            this.Controls.SetChildIndex(this.cBitmapy, 0);
            this.Controls.SetChildIndex(this.pOdczyt, 0);
            this.Controls.SetChildIndex(this.pZapis, 0);
            this.Controls.SetChildIndex(this.pZamknij, 0);
            this.Controls.SetChildIndex(this.l1, 0);
            this.Controls.SetChildIndex(this.l2, 0);
            this.Controls.SetChildIndex(this.l3, 0);
            this.Controls.SetChildIndex(this.l6, 0);
            this.Controls.SetChildIndex(this.l7, 0);
            this.Controls.SetChildIndex(this.cWygaszaczTekstowy, 0);
            this.Controls.SetChildIndex(this.l5, 0);
            this.Controls.SetChildIndex(this.cIdentyfikator, 0);
            this.Controls.SetChildIndex(this.l4, 0);
            this.Controls.SetChildIndex(this.pOdczytzArchiwum, 0);
            this.Controls.SetChildIndex(this.pZapisDoArchiwum, 0);
            this.Controls.SetChildIndex(this.cStawki, 0);
            this.Controls.SetChildIndex(this.l8, 0);
            this.Controls.SetChildIndex(this.cDaneFiskalizacjiOnline, 0);
            this.Controls.SetChildIndex(this.l9, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
