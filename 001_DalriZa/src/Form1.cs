/*
 * Loads XML report files from a chosen folder into a grid of markers, shows the selected marker's
 * nested attributes and a printable rendering, and filters rows by marker type and by time range.
 * wczytajDane parses the files into listaZnacznikow and fills dgvZnaczniki. The grid's row-number
 * column is the link back into that list for selection, search and sorting. ustawFiltrowanie then
 * hides rows using listaPokazywanychZnacznikow and the date bounds held in filterWindow. When the
 * loaded data fails its checks, only every tenth marker is kept and filtering is disabled. A
 * separate path checks an FTP location for a newer archive, downloads it on a worker thread while
 * the UI thread polls, unpacks it over the program folder and restarts the program.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using Ionic.Zip;
using System.Threading;
using System.Net;
using System.Globalization;

namespace DalriZa
{   
    public partial class Form1 : Form
    {
        /// <summary>
        /// Language flag read by other windows as well as this one; true selects English, false the
        /// other language. Form1_Load sets it from the stored "lang" value or the system culture,
        /// and settingsMenuItem_Click puts the old value back when the settings dialog is
        /// cancelled.
        /// </summary>
        public static bool jezykAngielski = true;
        /// <summary>
        /// znaczniki, które będą wyświetlone domyślnie
        /// </summary>
        private static string[] domyslneZnaczniki = { "PJN", "PJT", "CON", "COT", "PMN", "PMT", "NFN", "NFT", "VBN", "VBT", "SZN", "SZT", "EDN", "EDT", "NYN", "NYT" };

        /// <summary>
        /// wersja programu
        /// </summary>
        public static string wersja = "0.50";
        /// <summary>
        /// data, z której pochodzi wersja programu
        /// </summary>
        public static string wersjaZDnia = "13.10.2017";
        /// <summary>
        /// numer unikatowy
        /// </summary>
        public static string numerUnikatowy = "";

        /// <summary>
        /// Thinning step for data that fails the checks in wczytajDane. Only markers whose list
        /// index is a multiple of this value are kept, so 25 markers become the ones at indices 0,
        /// 10 and 20.
        /// </summary>
        private const int mnoznikBledu = 10;
        /// <summary>
        /// Open search window, or null when none is shown. searchForMenuItem_Click keeps at most
        /// one. wczytajDane and bClearData_Click close it and reset this to null when the grid ends
        /// up empty.
        /// </summary>
        public searchForm oknoWyszukiwania = null;

        /// <summary>
        /// okno splasha
        /// </summary>
        private Splash splash = null;

        /// <summary>
        /// lista unikalnych nazw znaczników
        /// </summary>
        private List<string> unikalnaListaZnacznikow = null;

        /// <summary>
        /// czy aktywne jest filtrowanie danych
        /// </summary>
        private bool filtrAktywny = false;
                        
        // kolumny w dgvZnaczniki
        private const int KOLUMNA_NAZWA_ZNACZNIKA = 0;
        /// <summary>
        /// Holds the 1-based position of the marker in listaZnacznikow. Selection, search and
        /// sorting read it back and subtract one, so the mapping survives any reordering of grid
        /// rows.
        /// </summary>
        private const int KOLUMNA_NUMER_WIERSZA = 1;
        private const int KOLUMNA_NAZWA_ZNACZNIKA_Z_OPISEM = 2;
        /// <summary>
        /// Holds the string from znacznik.czas(). Filtering and the first/last date logic compare
        /// these as strings, so their text order must match time order.
        /// </summary>
        private const int KOLUMNA_CZAS_ZNACZNIKA = 3;

        // kolumny dgvOpis
        private const int KOLUMNA_OPIS_ZNACZNIKA = 0;
        /// <summary>
        /// wyszukiwanie reads this column to highlight description rows whose value contains the
        /// search text.
        /// </summary>
        private const int KOLUMNA_WARTOSC_ZNACZNIKA = 1;
        
        /// <summary>
        /// czy zaktualizowano program
        /// </summary>
        private bool zaktualizowano = false;

        /// <summary>
        /// czy sprawdzać rzetelność danych
        /// </summary>
        private bool nieSprawdzajDanych = false;

        /// <summary>
        /// czy dostępna jest aktualizacja
        /// </summary>
        private bool jestAktualizacja = false;

        /// <summary>
        /// data pierwszego znacznika
        /// </summary>
        private string dataPierwszegoZnacznika = "";
        
        /// <summary>
        /// data ostatniego znacznika
        /// </summary>
        private string dataKoncowegoZnacznika = "";

        /// <summary>
        /// lista kolorów znaczników
        /// </summary>
        private Hashtable koloryZnacznikow = new Hashtable();

        /// <summary>
        /// lista pokazywanych znaczników
        /// </summary>
        private Hashtable listaPokazywanychZnacznikow = new Hashtable();

        /// <summary>
        /// lista znaczników, które zostaną zaznaczone jako domyślnie widoczne
        /// </summary>
        private List<string> domyslnaListaZnacznikow = new List<string>();

        /// <summary>
        /// czy dane spełniają minimalne wymagania i mogą być w pełni wyświetlone
        /// </summary>
        private bool poprawneDane = true;

        /// <summary>
        /// ścieżka do folderu z raportami XML
        /// </summary>
        private string sciezkaPlikow = "";

        /// <summary>
        /// data wersji programu porównywana z datą pliku aktualizacji
        /// </summary>
        private string dataWersjiDoSprawdzenia = "20171013";

        /// <summary>
        /// lista znaczników
        /// </summary>
        private List<znacznik> listaZnacznikow = new List<znacznik>();

        /// <summary>
        /// Indentation put in front of description-row labels by dodajZnacznikDoOpisu, five spaces
        /// per nesting level. It is reset to empty on each selection change.
        /// </summary>
        private string prefix = "";

        /// <summary>
        /// Credentials passed to every FTP request in aktualizacja.
        /// </summary>
        private string login = "anonymous";
        private string haslo = "";

        /// <summary>
        /// Location of the update archive. aktualizacja queries its timestamp, then its size, then
        /// downloads it.
        /// </summary>
        private string adres = "ftp://ftp.updates.example/serwis/dalriza.zip";

        /// <summary>
        /// Suffix given to program files renamed aside during an update. skasujPlikTymczasowe
        /// deletes every file in the program folder ending with it.
        /// </summary>
        private const string rozszerzenie = ".!!!quamemex";

        /// <summary>
        /// konstruktor klasy Form
        /// </summary>
        /// <param name="args">argumenty wiersza poleceń</param>
        public Form1(string[] args)
        {
            InitializeComponent();

            // Command-line tokens are matched exactly. One marks a start right after an update so
            // Form1_Shown can report it; the other turns off the data checks that restrict display
            // in wczytajDane.
            foreach (string arg in args)
            {
                if (arg == "!phbu!") zaktualizowano = true;
                if (arg == "rudy102") nieSprawdzajDanych = true;
            }

            // The stored list of shown types is '|'-separated with a trailing '|', which leaves an
            // empty last piece that the loop skips. An empty stored value falls back to the
            // built-in defaults.
            string domyslneOtwarcie = rejestr.odczytRejestru("shown");
            if (domyslneOtwarcie == "")
                domyslnaListaZnacznikow.AddRange(domyslneZnaczniki);
            else
                foreach (string nz in domyslneOtwarcie.Split('|'))
                    if (!String.IsNullOrEmpty(nz))
                        domyslnaListaZnacznikow.Add(nz);
        }

        /// <summary>
        /// ustawia język programu
        /// </summary>
        private void ustawJezyk()
        {
            // Relabels menu items, buttons and column headers through Texts. It runs at load and
            // again when the settings dialog changes the language.
            this.Text = Texts.getText("title");
            fileToolStripMenuItem.Text = Texts.getText("fileMenu");
            analyzeToolStripMenuItem.Text = Texts.getText("menuAnalyze");
            choosePathToolStripMenuItem.Text = Texts.getText("choosePath");
            settingsMenuItem.Text = Texts.getText("settings");
            bWskazSciezke.Text = Texts.getText("choosePath");
            exitToolStripMenuItem.Text = Texts.getText("exitMenu");
            searchForMenuItem.Text = Texts.getText("searchForTitle");
            aboutToolStripMenuItem.Text = Texts.getText("aboutMenu");
            aboutToolStripMenuItem1.Text = Texts.getText("aboutMenu");
            checkUpdateToolStripMenuItem.Text = Texts.getText("checkUpdateMenu");
            bSetFilter.Text = Texts.getText("setFilterButton");
            bRemoveFilter.Text = Texts.getText("removeFilterButton");
            bRestoreDefaultFilter.Text = Texts.getText("buttonRestoreDefaultFilter");
            bPrint.Text = Texts.getText("printButton");
            bClearData.Text = Texts.getText("clearDataButton");

            // Only the description and time headers are renamed; the type and row-number columns
            // keep their designer text.
            dgvZnaczniki.Columns[KOLUMNA_NAZWA_ZNACZNIKA_Z_OPISEM].HeaderText = Texts.getText("headerTextName");
            dgvZnaczniki.Columns[KOLUMNA_CZAS_ZNACZNIKA].HeaderText = Texts.getText("headerTextTime");

            // dgvOpis columns are addressed by number here; 0 and 1 are the same columns as
            // KOLUMNA_OPIS_ZNACZNIKA and KOLUMNA_WARTOSC_ZNACZNIKA.
            dgvOpis.Columns[0].HeaderText = Texts.getText("headerTextDescription");
            dgvOpis.Columns[1].HeaderText = Texts.getText("headerTextValue");
        }

        /// <summary>
        /// wyświetla okno komunikatu o błędzie
        /// </summary>
        /// <param name="s">treść błędu</param>
        public void blad(string s)
        {
            // logowanie
            fileFunctions.loguj("error: " + s);

            // Shown modally over this form, so the caller blocks until the user closes it. Every
            // message is logged first with its kind as prefix.
            MessageBox.Show(this, s, Texts.getText("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);            
        }

        /// <summary>
        /// wyświetla okno komunikatu o informacji
        /// </summary>
        /// <param name="s">treść informacji</param>
        public void info(string s)
        {
            // logowanie
            fileFunctions.loguj("info: " + s);

            MessageBox.Show(this, s, Texts.getText("info"), MessageBoxButtons.OK, MessageBoxIcon.Information);            
        }

        /// <summary>
        /// wyświetla okno pytania
        /// </summary>
        /// <param name="s">treść pytania</param>
        /// <returns>wybór użytkownika</returns>
        public DialogResult pytanie(string s)
        {
            // logowanie
            fileFunctions.loguj("question: " + s);

            // Yes/No question whose default is the second button, No, so pressing Enter declines.
            // aktualizacja stops when No comes back.
            return MessageBox.Show(this, s, Texts.getText("question"), MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// menu Wyjście
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Close();
        }
        
        /// <summary>
        /// wybór folderu z raportami
        /// </summary>
        private void wybierzSciezke()
        {
            // Opens at the current report folder and offers no new-folder button.
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            fbd.Description = Texts.getText("chooseFolderWithXML");
            fbd.SelectedPath = sciezkaPlikow;
            fbd.ShowNewFolderButton = false;
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                sciezkaPlikow = fbd.SelectedPath;
                // The folder is stored and loaded only if it exists. The information box after
                // loading appears only when the grid already held rows, that is, when an earlier
                // load is being replaced.
                if (Directory.Exists(sciezkaPlikow))
                {
                    rejestr.zapisRejestru("folder", sciezkaPlikow);
                    status.Text = sciezkaPlikow;
				    wczytajDane(dgvZnaczniki.RowCount > 0);
                }
            }
        }

        /// <summary>
        /// wczytuje dane z raportów
        /// </summary>
        /// <param name="pokazInfo">czy pokazać informację nt. przebiegu procesu wczytywania znaczników</param>
        private void wczytajDane(bool pokazInfo)
        {
            // Everything from a previous load is cleared first: both grids, the printout, the
            // marker list, the visibility table, the unique-name list, and the date bounds
            // recomputed below.
            dgvZnaczniki.Rows.Clear();
            poleWydruk.Clear();
            dgvOpis.Rows.Clear();

            // wszystkie wczytane znaczniki, kolory i bieżąco wyświetlane znaczniki
            if (listaZnacznikow != null) listaZnacznikow.Clear();
            if (listaPokazywanychZnacznikow != null) listaPokazywanychZnacznikow.Clear();
            if (unikalnaListaZnacznikow != null) unikalnaListaZnacznikow.Clear();

            // obliczenie max. i min. dat ze znaczników
            dataPierwszegoZnacznika = "";
            dataKoncowegoZnacznika = "";

            // lista wszystkich plików            
            string[] pliki = Directory.GetFiles(sciezkaPlikow, "*.xml", SearchOption.AllDirectories);

            // sortowanie plików
            List<string> uporzadkowanePliki = new List<string>();
            // Only files whose name, with ".xml" removed, splits into exactly four '_'-separated
            // parts are read; "a_b_c_12.xml" gives a, b, c and 12. All subfolders are searched.
            foreach (string p in pliki)
                if (Path.GetFileName(p).Replace(".xml", "").Split('_').Length == 4)
                    uporzadkowanePliki.Add(p);

            // Orders files by the fourth part read as an integer, so 2 comes before 10. If either
            // fourth part is not an integer, the pair counts as equal and their relative order is
            // left to the sort.
            uporzadkowanePliki.Sort(delegate(string s1, string s2) {
                string[] f1 = Path.GetFileName(s1).Replace(".xml", "").Split('_');
                string[] f2 = Path.GetFileName(s2).Replace(".xml", "").Split('_');
                int w1 = 0;
                int w2 = 0;
                if (int.TryParse(f1[3], out w1) && int.TryParse(f2[3], out w2))
                    return w1.CompareTo(w2);

                return 0;
            });

            // Collects the text of every exception raised while reading a file, one per line. A
            // failing file is abandoned, but markers added from it before the failure stay in the
            // list. The collected text is shown once at the end.
            string zlapaneWyjatki = "";

            // unikalna lista znaczników
            unikalnaListaZnacznikow = new List<string>();
            
            // Progress counter for the splash, advanced once per file before that file is read.
            int licznik = 0;

            // pokazSplash disables the menu and buttons for the whole load. splash.koniec lets the
            // user stop between files.
            pokazSplash(uporzadkowanePliki.Count);

            foreach (string plik in uporzadkowanePliki)
            {
                if (splash.koniec)
                    break;

                splash.ustawProgres(licznik++);

                try
                {
                    // parsowanie pliku XML
                    XmlDocument doc = new XmlDocument();                
                    // A parse error, a file without ROWS, or a first ROWS without the semaver
                    // attribute throws here or just below and lands in the catch.
                    doc.Load(plik);

                    // wyszukiwanie wszystkich znaczników
                    XmlNodeList wiersze = doc.GetElementsByTagName("ROWS");

                    // wersja formatu pliku
                    string wersjaFormatu = wiersze.Item(0).Attributes.GetNamedItem("semaver").InnerText;

                    // iteracja po znacznikach
                    foreach (XmlNode wiersz in wiersze)
                        foreach (XmlNode wezel in wiersz.ChildNodes)
                        {
                            // nazwa znacznika
                            string nazwaZnacznika = wezel.Name;
                            
                            // dodanie nazwy znacznika do unikalnej listy znaczników
                            if (!unikalnaListaZnacznikow.Contains(nazwaZnacznika))
                                unikalnaListaZnacznikow.Add(nazwaZnacznika);

                            // Known names map to specialised znacznik subclasses, with paired
                            // names such as CON and COT sharing one class. Any other name gets the
                            // base znacznik.
                            switch (nazwaZnacznika)
                            {
                                case "CON":
                                case "COT":
                                    listaZnacznikow.Add(new znacznikCON_COT(wezel));
                                    break;

                                case "EDN":
                                case "EDT":
                                    listaZnacznikow.Add(new znacznikEDN_EDT(wezel));
                                    break;

                                case "ESN":
                                case "EST":
                                    listaZnacznikow.Add(new znacznikESN_EST(wezel));
                                    break;

                                case "EVT":
                                    listaZnacznikow.Add(new znacznikEVT(wezel));
                                    break;

                                case "FSN":
                                case "FST":
                                    listaZnacznikow.Add(new znacznikFSN_FST(wezel));
                                    break;

                                case "INF":
                                    znacznikINF inf = new znacznikINF(wezel);
                                    listaZnacznikow.Add(inf);

                                    // sprawdzenie DTY
                                    znacznik dpf = inf.znajdzZnacznik("DTY");
                                    // The data counts as valid only if DTY, in lower case, is one
                                    // of two accepted values and DPF starts with the expected
                                    // prefix. A failure clears poprawneDane; nothing here sets it
                                    // back to true, so it stays cleared for later loads in the
                                    // same session.
                                    if (dpf.wartosc.ToLower() != "retail" &&
                                        !dpf.wartosc.ToLower().StartsWith("sagemcom"))
                                        poprawneDane = false;

                                    // sprawdzenie DPF
                                    dpf = inf.znajdzZnacznik("DPF");

                                    if (!dpf.wartosc.ToLower().StartsWith("mh0"))
                                        poprawneDane = false;

                                    break;

                                case "IVN":
                                case "IVT":
                                    listaZnacznikow.Add(new znacznikIVN_IVT(wezel));
                                    break;

                                case "LON":
                                    znacznikLON lon = new znacznikLON(wezel);
                                    listaZnacznikow.Add(lon);

                                    // inicjalizacja stałej
                                    numerUnikatowy = lon.numerUnikatowy();

                                    // lista dozwolonych początków numeru unikatowego
                                    string[] dozwoloneNumeryUnikalne = {
                                    "A001",
                                    "A002",
                                    "A003",
                                    "A006",
                                    "A007",
                                    "A008",
                                    "A009",
                                    "A010",
                                    "A158",
                                    "A159",
                                    "A160",
                                    "A170",
									"Z",
                                    "Y" };

                                    // The unique number taken from LON must begin with one of the
                                    // listed prefixes; the single-letter entries accept any number
                                    // starting with that letter. numerUnikatowy is static, so the
                                    // value kept is from the last LON read in any file.
                                    bool maDozwolonyNumerUnikalny = false;
                                    foreach (string dnu in dozwoloneNumeryUnikalne)
                                        if (numerUnikatowy.StartsWith(dnu))
                                        {
                                            maDozwolonyNumerUnikalny = true;
                                            break;
                                        }

                                    if (!maDozwolonyNumerUnikalny)
                                        poprawneDane = false;

                                    break;

                                case "NFN":
                                case "NFT":
                                    listaZnacznikow.Add(new znacznikNFN_NFT(wezel));
                                    break;

                                case "NYN":
                                case "NYT":
                                    listaZnacznikow.Add(new znacznikNYN_NYT(wezel));
                                    break;

                                case "OPR":
                                    listaZnacznikow.Add(new znacznikOPR(wezel));
                                    break;

                                case "PJN":
                                case "PJT":
                                    listaZnacznikow.Add(new znacznikPJN_PJT(wezel));
                                    break;

                                case "PMN":
                                case "PMT":
                                    listaZnacznikow.Add(new znacznikPMN_PMT(wezel));
                                    break;

                                case "POS":
                                    listaZnacznikow.Add(new znacznikPOS(wezel));
                                    break;

                                case "STA":
                                    listaZnacznikow.Add(new znacznikSTA(wezel));
                                    break;

                                case "SZN":
                                case "SZT":
                                    listaZnacznikow.Add(new znacznikSZN(wezel));
                                    break;

                                case "TUD":
                                    listaZnacznikow.Add(new znacznikTUD(wezel));
                                    break;

                                case "VBN":
                                case "VBT":
                                    listaZnacznikow.Add(new znacznikVBN_VBT(wezel));
                                    break;

                                default:
                                    listaZnacznikow.Add(new znacznik(wezel));
                                    break;
                            }

                            // Tags the element just added, whichever branch added it, with its
                            // source file and that file's format version. The status bar shows the
                            // file name when the row is selected.
                            listaZnacznikow[listaZnacznikow.Count - 1].nazwaPliku = plik;
                            listaZnacznikow[listaZnacznikow.Count - 1].wersjaFormatu = wersjaFormatu;
                        }
                }
                catch (Exception exc)
                {
                    // exc.ToString() keeps the stack trace, so the final message box grows with
                    // each failing file.
                    zlapaneWyjatki = zlapaneWyjatki + exc.ToString() + "\n";
                }
            }

            // A stop requested in the splash ends the load with the grid left empty.
            // listaZnacznikow still holds whatever was parsed before the stop.
            if (splash.koniec)
            {
                zamknijSplash();
                blad(Texts.getText("operationHasBeenBroken"));
                return;
            }
            
            // zostaw co mnoznikBledu znaczników, jeżeli otwarcie z naruszeniem
            if (!poprawneDane && !nieSprawdzajDanych)
            {
                // Restricted mode keeps every mnoznikBledu-th marker starting at index 0, unless
                // the command-line token switched the checks off. Row numbers assigned below refer
                // to positions in this thinned list.
                List<znacznik> uszczuplonaListaZnacznikow = new List<znacznik>();

                for (int i = 0; i < listaZnacznikow.Count; i++)
                    if (i % mnoznikBledu == 0)
                        uszczuplonaListaZnacznikow.Add(listaZnacznikow[i]);
                        
                listaZnacznikow = uszczuplonaListaZnacznikow;
            }
                        
            // domyślnie ustawienie pokazywania znaczników
            foreach (string nazwaZnacznika in unikalnaListaZnacznikow)
            {
                // Every type name seen in the files gets an entry, visible if it is in the default
                // list. The names come from the unique list, so Add never meets a duplicate key.
                // Types whose markers were all thinned out still get an entry.
                if (domyslnaListaZnacznikow.Contains(nazwaZnacznika))
                    listaPokazywanychZnacznikow.Add(nazwaZnacznika, true);
                else
                    listaPokazywanychZnacznikow.Add(nazwaZnacznika, false);
            }

            // wypełnienie tabeli
            int liczba = 1;
            // Row numbers start at 1 and follow list order, which matches the index-plus-one rule
            // used wherever a row is mapped back to its marker.
            foreach (znacznik zn in listaZnacznikow)
            {
                // The earliest and latest times are tracked by string comparison, and an empty
                // bound takes the first value seen.
                string czas = zn.czas();
                dgvZnaczniki.Rows.Add(new object[] { zn.nazwa, liczba++, zn.text(), czas });

                // max i min datę
                if (czas.CompareTo(dataPierwszegoZnacznika) < 0 || dataPierwszegoZnacznika == "") dataPierwszegoZnacznika = czas;
                if (czas.CompareTo(dataKoncowegoZnacznika) > 0 || dataKoncowegoZnacznika == "") dataKoncowegoZnacznika = czas;
			}

            // With no markers, both bounds fall back to a fixed time so the filter window still
            // has a range.
            if (dataKoncowegoZnacznika == "") dataKoncowegoZnacznika = "2016.01.01. 08:00";
            if (dataPierwszegoZnacznika == "") dataPierwszegoZnacznika = "2016.01.01. 08:00";

            // data pierwszego i ostatniego objektu
            filterWindow.dataP = dataPierwszegoZnacznika;
            // filterWindow holds the bounds in static fields that ustawFiltrowanie reads to hide
            // rows outside the range. A fresh load therefore resets the time filter to the full
            // span of the data.
            filterWindow.dataK = dataKoncowegoZnacznika;

            if (!poprawneDane && !nieSprawdzajDanych)
            {
                // In restricted mode the filter buttons stay disabled and the title switches to
                // its restricted text. zamknijSplash repeats the button rule because it re-enables
                // everything.
                bSetFilter.Enabled = bRemoveFilter.Enabled = false;
                this.Text = Texts.getText("titledemo");
            }

            // Colours are applied before filtering; row visibility does not affect them.
            odmalujZnaczniki();

            if (dgvZnaczniki.RowCount == 0 && oknoWyszukiwania != null)
            {
                oknoWyszukiwania.Close();
                oknoWyszukiwania = null;
            }

            zamknijSplash();

            // Set before ustawFiltrowanie so the time-range filter applies and the first visible
            // row gets selected, which fills the description and the printout.
            filtrAktywny = true;

            ustawFiltrowanie();

            // When any file failed, the error list is shown and the success message is skipped
            // even if it was asked for.
            if (zlapaneWyjatki != "")
            {
                blad(zlapaneWyjatki);
                return;
            }
            else if (pokazInfo)
                info(Texts.getText("dataReadCorrectly"));
        }

        private void choosePathToolStripMenuItem_Click(object sender, EventArgs e)
        {
            wybierzSciezke();
        }

        private void bWskazSciezke_Click(object sender, EventArgs e)
        {
            wybierzSciezke();
        }
        private void dgvZnaczniki_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        /// <summary>
        /// Adds one dgvOpis row per child of zn, with the label indented by prefix. A child that
        /// has children of its own is expanded right below it one level deeper, and prefix is then
        /// restored so siblings keep the parent's indentation. For example, a child with two
        /// grandchildren yields the child row, then two rows indented by five more spaces.
        /// </summary>
        private void dodajZnacznikDoOpisu(znacznik zn)
        {
            foreach (znacznik p in zn.znaczniki())
            {
                dgvOpis.Rows.Add(prefix + p.text(), p.wartosc);

                if (p.maPozdznaczniki())
                {
                    string oldPrefix = prefix;
                    prefix += "     ";
                    dodajZnacznikDoOpisu(p);
                    prefix = oldPrefix;
                }
            }
        }

        private void dgvZnaczniki_SelectionChanged(object sender, EventArgs e)
        {            
            // The description and printout are cleared first, so they stay empty when no valid row
            // is selected.
            prefix = "";
            dgvOpis.Rows.Clear();
            poleWydruk.Clear();
                        
            // This handler also runs during disposal, and ustawFiltrowanie calls it with null
            // arguments, so it reads only the grid state and never its parameters.
            if (Disposing || dgvZnaczniki.CurrentRow == null || dgvZnaczniki.CurrentRow.Cells[KOLUMNA_NUMER_WIERSZA].Value == null) return;

            // numer porządkowy znacznika
            int idxZnacznika = int.Parse(dgvZnaczniki.CurrentRow.Cells[KOLUMNA_NUMER_WIERSZA].Value.ToString()) - 1;

            // The range check skips a row number that no longer matches the list, for example
            // after the list was cleared.
            if (idxZnacznika >= 0 && idxZnacznika < listaZnacznikow.Count)
            {
                znacznik z = listaZnacznikow[idxZnacznika];
                status.Text = z.nazwaPliku;
            
                dodajZnacznikDoOpisu(z);

                // wydruk znacznika
                foreach (liniaWydruku lW in z.wydruk())
                    poleWydruk.addText(lW.text, lW.bold, lW.centruj);
            }
        }

        private void dgvOpis_SelectionChanged(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Disables the menu and every action button while the splash is up; zamknijSplash must
        /// follow to re-enable them.
        /// </summary>
        private void pokazSplash(int max)
        {
            menu.Enabled = false;
            bWskazSciezke.Enabled = bSetFilter.Enabled = bRemoveFilter.Enabled = bRestoreDefaultFilter.Enabled = bClearData.Enabled = false;
            // Shown modeless with this form as owner, so the caller keeps running its loop and
            // polls splash.koniec.
            splash = new Splash(max);
            splash.Show(this);
        }

        private void zamknijSplash()
        {
            menu.Enabled = true;
            bWskazSciezke.Enabled = bSetFilter.Enabled = bRemoveFilter.Enabled = bRestoreDefaultFilter.Enabled = bClearData.Enabled = true;

            // In restricted mode the filter buttons are switched back off after the blanket
            // enable.
            if (!poprawneDane && !nieSprawdzajDanych)
                bRemoveFilter.Enabled = bSetFilter.Enabled = false;

            if (splash != null)
            {
                splash.Close();
                splash = null;
            }
        }

        /// <summary>
        /// ustawia widoczność znaczników
        /// </summary>
        private void ustawFiltrowanie()
        {
            // Rebuilds row visibility from scratch: type visibility first, then, while the filter
            // is active, the time range held in filterWindow.
            pokazSplash(dgvZnaczniki.RowCount);

            int licznik = 0;

            // pokazuje zaznaczone w MenuFilter znaczniki
            foreach (DataGridViewRow row in dgvZnaczniki.Rows)
            {
                if (splash.koniec)
                    break;

                splash.ustawProgres(licznik++);

                string typ = ((DataGridViewRow)row).Cells[KOLUMNA_NAZWA_ZNACZNIKA].Value.ToString();
                // The cast expects every type in the grid to have an entry in
                // listaPokazywanychZnacznikow.
                row.Visible = (bool)listaPokazywanychZnacznikow[typ];

                // ukrycie nieistotnych znaczników wg. daty
                if (filtrAktywny && row.Visible)
                    if (row.Cells[KOLUMNA_CZAS_ZNACZNIKA].Value.ToString().CompareTo(filterWindow.dataP) < 0 || row.Cells[KOLUMNA_CZAS_ZNACZNIKA].Value.ToString().CompareTo(filterWindow.dataK) > 0)
                        row.Visible = false;
            }

            // After a stop, the rows processed so far keep their new visibility and the rest keep
            // their old one.
            if (splash.koniec)
            {
                zamknijSplash();
                blad(Texts.getText("operationHasBeenBroken"));
                return;
            }

            // zaznaczenie pierwszej widocznej komórki
            if (filtrAktywny)
            {
                // A visible row that is already selected is kept. Otherwise the first visible row
                // becomes current and selected, and the selection handler is called directly to
                // fill the detail panes.
                bool dajPierwszaZaznaczona = false;
                foreach (DataGridViewRow row in dgvZnaczniki.Rows)
                    if (row.Visible && row.Selected)
                        dajPierwszaZaznaczona = true;

                if (!dajPierwszaZaznaczona)
                {
                    foreach (DataGridViewRow row in dgvZnaczniki.Rows)
                        if (row.Visible)
                        {
                            dgvZnaczniki.CurrentCell = row.Cells[KOLUMNA_NAZWA_ZNACZNIKA_Z_OPISEM];
                            row.Selected = true;                    
                            dgvZnaczniki_SelectionChanged(this, null);
                            break;
                        }
                }
            }

            zamknijSplash();
        }

        private void settingsMenuItem_Click(object sender, EventArgs e)
        {
            // The local flag records a language change. It shadows the method of the same name,
            // hence the this. prefix on the call below.
            bool odmalujZnaczniki = false;
            bool staryJezyk = jezykAngielski;
            // The dialog gets the current colour table and may change the static language flag. On
            // cancel the flag is put back, so a change made in the dialog does not persist.
            ustawienia u = new ustawienia(koloryZnacznikow);
            if (u.ShowDialog(this) == DialogResult.OK)
            {
                odmalujZnaczniki = staryJezyk != jezykAngielski;

                koloryZnacznikow = u.koloryZnacznikow;
                // New colours are applied to the existing rows straight away, without reloading.
                this.odmalujZnaczniki();
            }
            else
                jezykAngielski = staryJezyk;

            if (odmalujZnaczniki)
            {
                // A language change relabels the UI and reloads the folder, because the row texts
                // are built only at load.
                ustawJezyk();
                if (Directory.Exists(sciezkaPlikow)) wczytajDane(false);
            }
        }

        /// <summary>
        /// odmalowuje kolory znaczników
        /// </summary>
        private void odmalujZnaczniki()
        {
            // A row takes the colour of any key that contains its type name as a substring; type
            // CON matches every key with CON in it. When several keys match, the last one
            // enumerated from the Hashtable wins, and the Hashtable does not define that order.
            foreach (DataGridViewRow row in dgvZnaczniki.Rows)
            {
                string typ = ((DataGridViewRow)row).Cells[KOLUMNA_NAZWA_ZNACZNIKA].Value.ToString();
                foreach (string kluczZnacznika in koloryZnacznikow.Keys)
                    if (kluczZnacznika.IndexOf(typ) >= 0)                        
                        row.DefaultCellStyle.BackColor = (Color)koloryZnacznikow[kluczZnacznika];
            }
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // Files renamed aside by an earlier update are deleted before anything else.
            skasujPlikTymczasowe();

            // język menu
            string j = rejestr.odczytRejestru("lang");
            // With no stored language, English is used unless the system culture's two-letter code
            // is "hu". A stored "0" means English and any other stored value the other language.
            if (j == "")
                jezykAngielski = CultureInfo.CurrentCulture.TwoLetterISOLanguageName.ToLower() != "hu";
            else
                jezykAngielski = j == "0";
            
            ustawJezyk();

            // pozycja i wielkość okna oraz rozmiar kolumn
            string wielkosc = rejestr.odczytRejestru("state");
            // Window state is stored as "0" for maximized or as "x|y|width|height". Any other
            // shape leaves the designer defaults.
            if (wielkosc == "0")
            {
                WindowState = FormWindowState.Maximized;
            }
            else
            {
                string[] stanOkna = wielkosc.Split('|');
                if (stanOkna.Length == 4)
                {
                    StartPosition = FormStartPosition.Manual;
                    Location = new Point(int.Parse(stanOkna[0]), int.Parse(stanOkna[1]));
                    Size = new Size(int.Parse(stanOkna[2]), int.Parse(stanOkna[3]));
                }
            }

            // kolory znaczników
            foreach (string nazwaZnacznika in ustawienia.nazwyZnacznikow)
            {
                // Each type name known to ustawienia gets a colour: the stored "r|g|b" value if
                // present, otherwise white.
                string kolory = rejestr.odczytRejestru(nazwaZnacznika);
                if (!String.IsNullOrEmpty(kolory))
                {
                    string[] stanKolorow = kolory.Split('|');
                    Color kolor = Color.FromArgb(int.Parse(stanKolorow[0]), int.Parse(stanKolorow[1]), int.Parse(stanKolorow[2]));
                    koloryZnacznikow.Add(nazwaZnacznika, kolor);
                }
                else
                {
                    koloryZnacznikow.Add(nazwaZnacznika, Color.White);
                }
            }

            // szerokość kolumny znacznika
            string kolumna1 = rejestr.odczytRejestru("column1");
            // A stored width turns off auto-sizing for the description column so the width is
            // kept.
            if (!String.IsNullOrEmpty(kolumna1))
            {
                dgvZnaczniki.Columns[KOLUMNA_NAZWA_ZNACZNIKA_Z_OPISEM].AutoSizeMode = DataGridViewAutoSizeColumnMode.None;
                dgvZnaczniki.Columns[KOLUMNA_NAZWA_ZNACZNIKA_Z_OPISEM].Width = int.Parse(kolumna1);
            }
        }

        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // położenie i wielkość okna
            string wielkosc = "0";
            // Writes the same format that Form1_Load reads back.
            if (WindowState != FormWindowState.Maximized)
            {
                wielkosc = Location.X + "|" + Location.Y + "|" + Size.Width + "|" + Size.Height;
            }
            rejestr.zapisRejestru("state", wielkosc);

            // szerokość kolumny znacznika
            rejestr.zapisRejestru("column1", dgvZnaczniki.Columns[KOLUMNA_NAZWA_ZNACZNIKA_Z_OPISEM].Width.ToString());
        }

        private void aboutToolStripMenuItem_Click(object sender, EventArgs e)
        {
            aboutForm f = new aboutForm();
            f.ShowDialog(this);
        }

        private void bSetFilter_Click(object sender, EventArgs e)
        {		
    		// Filtering needs loaded rows.
    		if (dgvZnaczniki.RowCount == 0) return;
            
            filterWindow f = new filterWindow(listaPokazywanychZnacznikow);

            // With no filter active, the window opens on the full time span of the loaded data
            // instead of the last bounds used.
            if (!filtrAktywny)
            {
                filterWindow.dataP = dataPierwszegoZnacznika;
                filterWindow.dataK = dataKoncowegoZnacznika;
            }

            if (f.ShowDialog(this) == DialogResult.OK)
            {
                dgvOpis.Rows.Clear();
                poleWydruk.Clear();
                filtrAktywny = true;
                // The window's table replaces the current one. The types marked true become the
                // defaults for the next load and are saved '|'-terminated.
                listaPokazywanychZnacznikow = f.listaZaznaczonychZnacznikow;

                // zapisanie domyślnych znaczników do rejestru
                string odczyt = "";
                domyslnaListaZnacznikow.Clear();

                foreach (string nazwa in listaPokazywanychZnacznikow.Keys)
                    if((bool)listaPokazywanychZnacznikow[nazwa])
                    {
                        odczyt = odczyt + nazwa + "|";
                        domyslnaListaZnacznikow.Add(nazwa);
                    }

                rejestr.zapisRejestru("shown", odczyt);
                
                ustawFiltrowanie();
                // The marker in the title shows that a user filter is applied.
                this.Text = Texts.getText("title") + " (*)";
            }
        }

        private void bRemoveFilter_Click(object sender, EventArgs e)
        {   
            // There is nothing to undo when no filter is active.
            if (!filtrAktywny) return;

    		if (dgvZnaczniki.RowCount == 0) return;

            // Clearing the flag makes ustawFiltrowanie skip both the time-range check and the
            // first-visible-row selection.
            filtrAktywny = false;

            listaPokazywanychZnacznikow.Clear();
            domyslnaListaZnacznikow.Clear();
            // Every loaded type becomes visible and is also saved as a default, so the next load
            // shows them all too.
            foreach (string s in unikalnaListaZnacznikow)
                listaPokazywanychZnacznikow.Add(s, true);

            // zapisanie domyślnych znaczników do rejestru
            string odczyt = "";
            foreach (string nazwa in listaPokazywanychZnacznikow.Keys)
            {
                odczyt = odczyt + nazwa + "|";
                domyslnaListaZnacznikow.Add(nazwa);
            }
            rejestr.zapisRejestru("shown", odczyt);

            ustawFiltrowanie();
            this.Text = Texts.getText("title");
        }

        private void searchForMenuItem_Click(object sender, EventArgs e)
        {
    		// Only one search window exists, and a second request just focuses it. The window is
    		// offered only the types currently shown.
    		if (dgvZnaczniki.RowCount == 0) return;

            if (oknoWyszukiwania != null)
            {
                oknoWyszukiwania.Focus();
                return;
            }
        
            List<string> unikalneZnaczniki = new List<string>();

            // wyświetl tylko znaczniki zaznaczone do wyświetlania
            foreach (string nazwa in listaPokazywanychZnacznikow.Keys)
                if ((bool)listaPokazywanychZnacznikow[nazwa])
                    unikalneZnaczniki.Add(nazwa);
                        
            oknoWyszukiwania = new searchForm(this, unikalneZnaczniki);
            oknoWyszukiwania.Show(this);                        
        }

        private void Form1_Deactivate(object sender, EventArgs e)
        {            
            // Keeps the splash from staying above other applications while this form is inactive.
            if (splash != null)
                splash.TopMost = false;
        }

        private void Form1_Activated(object sender, EventArgs e)
        {
            if (splash != null)
                splash.TopMost = true;

            // Processes pending messages so the splash redraws when the form comes back.
            Application.DoEvents();
        }

        /// <summary>
        /// Searches a marker's value and, recursively, all nested values. txt must already be upper
        /// case, because only the searched values are upper-cased here.
        /// </summary>
        private bool maTekst(znacznik zn, string txt)
        {
            // szukaj w wartości znacznika
            if (zn.wartosc.ToUpper().IndexOf(txt) >= 0)
                return true;

            // szukaj w atrybutach znacznika
            foreach (znacznik pz in zn.znaczniki())
            {
                // szukaj w wartościach atrybutów
                if (pz.wartosc.ToUpper().IndexOf(txt) >= 0)
                    return true;

                // szukaj rekurencyjnie w tych atrybutach, które zawierają podatrybuty
                if (pz.maPozdznaczniki())
                    if (maTekst(pz, txt)) return true;
            }

            return false;
        }
        
        public void wyszukiwanie(string tekst, string nazwaZnacznika, bool doPrzodu)
        {
            // Upper-casing once here, together with maTekst, makes the search case-insensitive.
            tekst = tekst.ToUpper();

            DataGridViewRow biezacyWiersz = dgvZnaczniki.CurrentRow;
            // Without a current row, the search starts from the first row.
            if (biezacyWiersz == null) biezacyWiersz = dgvZnaczniki.Rows[0];
            int wierszStartowy = biezacyWiersz.Index;

            bool znaleziono = false;
            int indeksWiersza = 0;

            // The scan starts one row away from the start row, wraps around, and ends on reaching
            // the start row again, so that row itself is never examined. With five rows, start row
            // 3 and a forward search, rows 4, 0, 1 and 2 are checked. With a single row nothing is
            // checked.
            if (doPrzodu)
            {
                indeksWiersza = wierszStartowy + 1;
                if (indeksWiersza >= dgvZnaczniki.RowCount) indeksWiersza = 0;
            }
            else
            {
                indeksWiersza = wierszStartowy - 1;
                if (indeksWiersza < 0) indeksWiersza = dgvZnaczniki.RowCount - 1;
            }

            while (indeksWiersza != wierszStartowy)
            {
                DataGridViewRow row = dgvZnaczniki.Rows[indeksWiersza];
                // Hidden rows are skipped, and an empty type name matches every type.
                if (row.Visible)
                    if (nazwaZnacznika == "" || (nazwaZnacznika != "" && row.Cells[KOLUMNA_NAZWA_ZNACZNIKA].Value.ToString().Equals(nazwaZnacznika)))
                    {
                        // szukaj we wszystkich węzłach znacznika
                        znacznik wezel = listaZnacznikow[int.Parse(row.Cells[KOLUMNA_NUMER_WIERSZA].Value.ToString()) - 1];
                        // The row-number cell gives the marker's list index, and each node from
                        // its lista() is searched in turn until one matches.
                        List<znacznik> wezly = wezel.lista();

                        znaleziono = false;
                        for (int indeksWezla = 0; indeksWezla < wezly.Count; indeksWezla++)
                        {
                            znacznik zn = wezly[indeksWezla];

                            if (maTekst(zn, tekst))
                            {
                                znaleziono = true;
                                break;
                            }
                        }

                        // On a hit the row is selected and the detail panes are filled directly.
                        // Description rows whose value contains the text are then selected to show
                        // where it matched.
                        if (znaleziono)
                        {
                            dgvZnaczniki.CurrentCell = row.Cells[KOLUMNA_NAZWA_ZNACZNIKA_Z_OPISEM];
                            row.Selected = true;
                            dgvZnaczniki.Focus();

                            dgvOpis.Rows.Clear();
                            poleWydruk.Clear();

                            dodajZnacznikDoOpisu(wezel);

                            // wydruk znacznika
                            foreach (liniaWydruku lW in wezel.wydruk())
                                poleWydruk.addText(lW.text, lW.bold, lW.centruj);

                            for (int i = 0; i < dgvOpis.RowCount; i++)
                                dgvOpis.Rows[i].Selected = dgvOpis.Rows[i].Cells[KOLUMNA_WARTOSC_ZNACZNIKA].Value.ToString().ToUpper().IndexOf(tekst) >= 0;

                            break;
                        }
                    }

                if (doPrzodu)
                {
                    indeksWiersza++;
                    if (indeksWiersza >= dgvZnaczniki.RowCount) indeksWiersza = 0;
                }
                else
                {
                    indeksWiersza--;
                    if (indeksWiersza < 0) indeksWiersza = dgvZnaczniki.RowCount - 1;
                }
            }

            // This is also reported when the only match would be the start row.
            if (!znaleziono)
                blad(Texts.getText("textNotFound"));
        }

        private void Form1_KeyUp(object sender, KeyEventArgs e)
        {
            if (oknoWyszukiwania != null)
            {
                // F3 repeats the search forwards and Shift+F3 backwards, only while a search
                // window is open.
                if (e.KeyCode == Keys.F3 && !e.Shift)
                {
                    oknoWyszukiwania.wcisnijNastepny();
                }
                else if (e.KeyCode == Keys.F3 && e.Shift)
                {
                    oknoWyszukiwania.wcisnijPoprzedni();
                }
            }
        }

        private void menu_Layout(object sender, LayoutEventArgs e)
        {
        }
        
        private void bPrint_Click(object sender, EventArgs e)
        {
            poleWydruk.Print(false);
        }

        private void poleWydruk_TextChanged(object sender, EventArgs e)
        {
            // Print is offered only for a real printout, not when the pane holds just the
            // incorrect-version message.
            bPrint.Visible = poleWydruk.Text.Length > 0 && !poleWydruk.Text.TrimEnd().Equals(Texts.getText("incorrectVersionError"));
            // Mono does not move a hidden anchored button when the window is resized: it is put back in its corner
            bPrint.Location = new Point(poleWydruk.Right - 25 - bPrint.Width, poleWydruk.Bottom - 15 - bPrint.Height);
        }

        private void bClearData_Click(object sender, EventArgs e)
        {
            // Returns to the empty state: grids, printout and all marker lists are cleared, the
            // filter is turned off and the search window is closed. Stored settings are left
            // untouched.
            dgvZnaczniki.Rows.Clear();
            dgvOpis.Rows.Clear();
            poleWydruk.Clear();

            if (unikalnaListaZnacznikow != null) unikalnaListaZnacznikow.Clear();
            if (listaPokazywanychZnacznikow != null) listaPokazywanychZnacznikow.Clear();
            if (listaZnacznikow != null) listaZnacznikow.Clear();

            filtrAktywny = false;
            if (oknoWyszukiwania != null)
            {
                oknoWyszukiwania.Close();
                oknoWyszukiwania = null;
            }

            status.Text = "";
        }

        private void dgvZnaczniki_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {

            // sortowanie numeryczne
            if (e.Column.Index == KOLUMNA_NUMER_WIERSZA)
            {
                // Row numbers compare as integers, so 10 sorts after 9 instead of after 1.
                int a = int.Parse(e.CellValue1.ToString());
                int b = int.Parse(e.CellValue2.ToString());
                e.SortResult = a.CompareTo(b);
                e.Handled = true;
            }

            // posortuj po numerycznej kolumnie
            else if (e.Column.Index == KOLUMNA_NAZWA_ZNACZNIKA_Z_OPISEM && e.CellValue1.ToString().Equals(e.CellValue2.ToString()))
            {
                // Rows with the same description fall back to their row numbers, so equal texts
                // are ordered by load order.
                int a = int.Parse(dgvZnaczniki.Rows[e.RowIndex1].Cells[KOLUMNA_NUMER_WIERSZA].Value.ToString());
                int b = int.Parse(dgvZnaczniki.Rows[e.RowIndex2].Cells[KOLUMNA_NUMER_WIERSZA].Value.ToString());
                e.SortResult = a.CompareTo(b);
                e.Handled = true;
            }
        }

        private void dgvZnaczniki_Sorted(object sender, EventArgs e)
        {
            // Scrolls so the selected row stays in view after sorting.
            if (dgvZnaczniki.SelectedRows.Count > 0)
                dgvZnaczniki.FirstDisplayedScrollingRowIndex = dgvZnaczniki.SelectedRows[0].Index;
        }

        private void analyzeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // The analysis window gets the same list the grid shows, thinned when in restricted
            // mode.
            analizator a = new analizator(listaZnacznikow);
            a.ShowDialog(this);
        }

        private void checkUpdateToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fCheck(false);
        }

        private void fCheck(bool silent)
        {
            // Resets the update flag, then starts the check. silent suppresses most messages and
            // shortens the first timeout.
            jestAktualizacja = false;
            aktualizuj(silent);
		}

		private void aktualizuj(bool silent)
        {            
            aktualizacja(silent);
        }

        private void aktualizacja(bool silent)
        {
            // Runs three FTP requests in turn: MDTM for the archive's modification time, SIZE for
            // its length, and RETR on a worker thread to download it. The UI thread waits for the
            // worker, then unpacks the archive and restarts the program.
            FtpWebRequest request = null;
            FtpWebResponse response = null;
            bool bladPobieraniaAktualizacji = false;
            string tmpFile = "";
            Stream responseStream = null;

            bool opEnd = false;

            try
            {
                request = (FtpWebRequest)FtpWebRequest.Create(adres);
                request.KeepAlive = false;
                // A silent check at start-up gives up after 3 seconds, a manual one after 10.
                if (silent)
                    request.Timeout = 3000;
                else
                    request.Timeout = 10000;
                request.Method = "MDTM";
                request.Credentials = new NetworkCredential(login, haslo);
                request.Proxy = null;
                response = (FtpWebResponse)request.GetResponse();

                responseStream = response.GetResponseStream();
                StreamReader reader = new StreamReader(responseStream);            

                if (!jestAktualizacja)
                {
                    // The status text is expected as "213 <timestamp>", with the code first; only
                    // 213 is accepted.
                    string[] statusy = response.StatusDescription.Split(' ');
                    response.Close();
                    responseStream.Close();
                    int kodOdpowiedzi = int.Parse(statusy[0]);

                    if (kodOdpowiedzi != 213)
                    {
                        if (!silent) blad(Texts.getText("errorServerResponseError") + " (" + kodOdpowiedzi + ")");
                        Activate();
                        return;
                    }

                    // The first eight characters of the timestamp, a year-month-day digit string,
                    // are compared as text with dataWersjiDoSprawdzenia. For digit strings of
                    // equal length this matches date order, so an equal or older value means the
                    // program is up to date.
                    if (statusy[1].Trim().Substring(0, 8).CompareTo(dataWersjiDoSprawdzenia) <= 0)
                    {
                        if (!silent)
                            info(Texts.getText("infoProgramUpToDate"));

                        return;
                    }

                    // The question is asked in silent mode too, and No ends the check.
                    if (pytanie(Texts.getText("questionNewVersionPresent")) == DialogResult.No)
                    {
                        Activate();
                        return;
                    }
                }

                request = (FtpWebRequest)FtpWebRequest.Create(adres);
                request.KeepAlive = false;
                request.Timeout = 10000;
                request.Method = "SIZE";
                request.Credentials = new NetworkCredential(login, haslo);
                request.Proxy = null;
                response = (FtpWebResponse)request.GetResponse();
                // SIZE also answers 213, followed by the byte count, which becomes the splash
                // maximum so progress is shown in bytes.
                string[] statusy2 = response.StatusDescription.Split(' ');
                response.Close();
                int s = int.Parse(statusy2[0]);

                if (s != 213)
                {
                    blad(Texts.getText("errorServerResponseError") + " (" + s + ")");
                    Activate();
                    return;
                }
                response.Close();
                responseStream.Close();

                long plikSize = long.Parse(statusy2[1]);
                // The byte count is cast to int for the progress range.
                pokazSplash((int)plikSize);
                status.Text = Texts.getText("statusDownloadingNewVersion");

                // The download runs on a separate thread. The local variables it assigns are
                // captured and shared with this method, which polls opEnd below.
                new Thread(() =>
                {
                    try
                    {
                        // download
                        request = (FtpWebRequest)FtpWebRequest.Create(adres);
                        request.Timeout = 10000;
                        request.Method = "RETR";
                        request.Credentials = new NetworkCredential(login, haslo);                                
                        response = (FtpWebResponse)request.GetResponse();
                        responseStream = response.GetResponseStream();

                        // Data goes to a new temporary file whose path stays in tmpFile for
                        // unpacking.
                        tmpFile = Path.GetTempFileName();
                        FileStream fs = File.Create(tmpFile);
                        byte[] buffer = new byte[32 * 1024];
                        int read;
                        long readBytes = 0;
                        while ((read = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            fs.Write(buffer, 0, read);
                            readBytes += read;

                            // Progress updates are sent to the UI thread with BeginInvoke, one per
                            // block of up to 32 KB read.
                            BeginInvoke(new MethodInvoker(delegate()
                            {
                                if (splash != null)
                                    splash.ustawProgres((int)readBytes);

                            }));                    
                            Application.DoEvents();
                        }
                        fs.Close();                
                        responseStream.Close();
                        response.Close();
                    }
                    catch (Exception exc)
                    {
                        // The UI thread reads this flag once opEnd is set. The message box is sent
                        // to the UI thread and skipped in silent mode.
                        bladPobieraniaAktualizacji = true;
                        BeginInvoke(new MethodInvoker(delegate()
                        {
                            if (!silent) blad(exc.Message.Replace("zwrci","zwróci") + "\n" + Texts.getText("firewallError"));
                        }));

                    }
                    finally
                    {
                        // Set whether the download succeeded or failed, so the wait loop always
                        // ends.
                        opEnd = true;
                    }
            
                }).Start();
            }
            catch (Exception exc)
            {
                // A failure before the download thread starts is logged; in silent mode nothing is
                // shown.
                fileFunctions.loguj(exc.ToString());
                if (!silent)
                {
                    zamknijSplash();
                    blad(Texts.getText("errorFTPConnection") + exc.Message.Replace("zwrci", "zwróci"));
                    Activate();
                }

                return;
            }

            // Keeps the UI responsive while waiting, and processes the progress updates queued by
            // the worker.
            while (!opEnd)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }

            zamknijSplash();

            if (bladPobieraniaAktualizacji)
                return;

            // decompress
            skasujPlikTymczasowe();
            // Old renamed files are removed, then the archive is unpacked over the program folder.
            // rozpakuj has already reported any failure when it returns false.
            if (!rozpakuj(tmpFile, Application.StartupPath))
                return;

            status.Text = Texts.getText("statusNewVersionDownloaded");
            info(Texts.getText("infoProgramReset"));

            // The restart runs on a foreground thread, so it can still start the new process while
            // Application.Exit shuts this one down.
            new Thread(new ThreadStart(reset)) { IsBackground = false }.Start();
            Application.Exit();        
        }

        /// <summary>
        /// rozpakowuje pobraną aktualizację do folderu programu
        /// </summary>
        private bool rozpakuj(string tmpFile, string folderProgramu)
        {
            // The current directory is set to the program folder, so the bare entry names checked
            // and moved below refer to files there.
            ZipFile zip = ZipFile.Read(tmpFile);            
            
            // zmiana bieżącej ścieżki na folder programu
            Directory.SetCurrentDirectory(folderProgramu);

            // zmiana nazwy DLLi aby były kasowane
            string[] dlls = Directory.GetFiles(folderProgramu, "*.dll");
            // Every DLL is hidden and renamed with the suffix before extraction, so the archive's
            // DLLs can be written under their own names. The renamed copies are deleted at the
            // next start.
            for (int i = 0; i < dlls.Length; i++)
            {
                string s = dlls[i];
                File.SetAttributes(s, FileAttributes.Hidden);
                File.Move(s, s + rozszerzenie);
            }

            // extract
            int pozycja = 0;
            string nazwaPliku = "";
            try
            {
                zip.FlattenFoldersOnExtract = true;
                foreach (ZipEntry e in zip)
                {            
                    // Keeps only the part after the last '/', matching the flattened extraction.
                    nazwaPliku = e.FileName.Substring(e.FileName.LastIndexOf('/') + 1);
                    if (!e.IsDirectory)
                    {
                        // zmiana nazwy pliku starej wersji, w przeciwnym razie nie będzie mógł być wypakowany z powodu blokady pliku
                        string plik = (pozycja++).ToString() + rozszerzenie;
                        // An existing file with that name is hidden and renamed to a counter plus
                        // the suffix, which frees its name for the extracted copy. The first such
                        // file is renamed to 0 followed by the suffix, the next to 1, and so on.
                        if (File.Exists(nazwaPliku))
                        {
                            File.SetAttributes(nazwaPliku, FileAttributes.Hidden);
                            File.Move(nazwaPliku, plik);
                        }

                        e.Extract(folderProgramu, ExtractExistingFileAction.OverwriteSilently);
                    }
                }
            }
            catch (Exception exc)
            {
                // Extraction stops at the first failing entry. Files already extracted or renamed
                // stay as they are.
                blad(Texts.getText("errorDecompressing") + exc.Message + " (" + nazwaPliku + ")");
                Activate();
                fileFunctions.skasujPlik(nazwaPliku + ".tmp", false);
                return false;
            }

            return true;
        }

        private void skasujPlikTymczasowe()
        {
            // Looks only in the program folder itself, not its subfolders, and passes each match
            // to fileFunctions.skasujPlik.
            foreach (string s in Directory.GetFiles(Application.StartupPath, "*" + rozszerzenie))
                fileFunctions.skasujPlik(s, false);
        }

        /// <summary>
        /// Uruchamia nową instancję programu.
        /// </summary>
        private void reset()
        {            
            // Starts the executable by bare name, resolved against the current directory that
            // rozpakuj set. The token passed makes the new instance report a completed update.
            Process.Start("DalriZa.exe", "!phbu!");
        }

        private void Form1_Shown(object sender, EventArgs e)
        {
            // After an update restart, leftover renamed files are removed and the new version is
            // announced.
            if (zaktualizowano)
            {
                skasujPlikTymczasowe();
                info(Texts.getText("infoProgramHasBeenUpdatedNewVersion") + wersja + "/" + wersjaZDnia);
                Activate();
            }
            
            // przy starcie sprawdź update
            if (rejestr.odczytRejestru("sCheck").Equals("1")) fCheck(true);

            if (!jestAktualizacja)
            {
                // wczytaj folder, jeżeli ostatnio odczyt nie zakończył się błędem
                string ostatnieOtwarcie = rejestr.odczytRejestru("open");
                // Stored "open" value: empty or "1" loads nothing, "2" loads the folder last
                // chosen in wybierzSciezke, and "3|path" loads the given path.
                if (!String.IsNullOrEmpty(ostatnieOtwarcie))
                    if (ostatnieOtwarcie != "1")
                    {
                        // wczytaj folder
                        if (ostatnieOtwarcie == "2")
                        {
                            sciezkaPlikow = rejestr.odczytRejestru("folder");
                        }
                        else
                        {
                            string[] ost = ostatnieOtwarcie.Split('|');
                            if (ost[0] == "3")
                                sciezkaPlikow = ost[1];
                        }

                        if (!string.IsNullOrEmpty(sciezkaPlikow))
                        {
                            // A stored folder that no longer exists is reported instead of loaded.
                            if (Directory.Exists(sciezkaPlikow))
                                wczytajDane(false);
                            else
                                blad(Texts.getText("pathDoesntExistError"));
                        }
                    }                
            }
        }

        private void bRestoreDefaultFilter_Click(object sender, EventArgs e)
        {
            // przywrócenie domyślnych filtrów
            domyslnaListaZnacznikow.Clear();
            // The built-in defaults are restored and saved even when nothing is loaded; the grid
            // is refiltered only if it has rows.
            domyslnaListaZnacznikow.AddRange(domyslneZnaczniki);

            string opcje = "";
            foreach (string z in domyslnaListaZnacznikow)
                opcje = opcje + z + "|";

            rejestr.zapisRejestru("shown", opcje);

    		if (dgvZnaczniki.RowCount == 0) return;

            // A new table replaces the old one, marking each loaded type visible if it is in the
            // defaults. The time-range filter is then switched on again.
            listaPokazywanychZnacznikow = new Hashtable();
            foreach (string s in unikalnaListaZnacznikow)
            {
                if (domyslnaListaZnacznikow.Contains(s))
                    listaPokazywanychZnacznikow.Add(s, true);
                else
                    listaPokazywanychZnacznikow.Add(s, false);
            }

            filtrAktywny = true;
            ustawFiltrowanie();
        }
    }
}
