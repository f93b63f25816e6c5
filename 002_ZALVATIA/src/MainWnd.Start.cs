/*
 * Sets up the main printer-service window. The constructor builds the form and works out whether
 * this run follows an update, from a command-line marker or from a leftover registry entry. It
 * then loads the delete cursor, fills the desktop-number list and registers every desktop function
 * through dodajFunkcje. Each registration ties a FunctionCodes value to its handler and tooltip,
 * and writes that code into the Tag of the matching menu item, which is how a menu entry can
 * become a desktop button. The class also keeps update, drag and connection state, plus small
 * helpers that show modal error, info and question dialogs owned by this window.
 */
using System;
using System.Drawing;
using System.IO;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace ZALVATIA
{
    public partial class MainWnd : Okno
    {
        #region dane zaszyfrowane (odszyfrowywane w MainWnd_Load)
        /// <summary>
        /// All ten start as zero-length arrays rather than null, so code that reads them before
        /// they are filled sees Length 0 instead of throwing a NullReferenceException.
        /// </summary>
        private byte[] aS = new byte[0];
        private byte[] lS = new byte[0];
        private byte[] hS = new byte[0];
        private byte[] u_d = new byte[0];
        private byte[] p_d_p = new byte[0];
        private byte[] p_d_t = new byte[0];
        private byte[] c_i_p = new byte[0];
        private byte[] c_i_t = new byte[0];
        private byte[] c_s_p = new byte[0];
        private byte[] c_s_t = new byte[0];
        #endregion

        /// <summary>
        /// czy używać danych testowych serwera serwisantów
        /// </summary>
        private bool apitest = false;

        /// <summary>
        /// czy program uruchomiono po aktualizacji
        /// </summary>
        private bool zaktualizowano = false;

        #region aktualizacja
        /// <summary>
        /// data wersji programu porównywana z datą pliku aktualizacji (yyyyMMdd z wersjaZDnia)
        /// </summary>
        private string dataWersjiDoSprawdzenia = wersjaZDnia.Substring(6, 4) + wersjaZDnia.Substring(3, 2) + wersjaZDnia.Substring(0, 2);

        /// <summary>
        /// Login for the update download; "anonymous" is the usual FTP convention for public
        /// download servers.
        /// </summary>
        private string login = "anonymous";
        private string haslo = "";

        /// <summary>
        /// Full FTP location of the update package, which is a single zip archive.
        /// </summary>
        private string adres = "ftp://ftp.updates.example/serwis/stampa.zip";

        private const string rozszerzenie = ".!!!quamemex";

        /// <summary>
        /// Update workflow state. Every flag starts false for each new window instance and is
        /// shared by the update code of this class.
        /// </summary>
        private bool trwaAutomatycznePobieranieAktualizacji = false;
        private bool juzSprawdzalemAktualizacje = false;
        private bool jestAktualizacja = false;
        private bool resetPoAktualizacji = false;
        private bool koniecZamykania = false;
        private string podpowiedz = "";
        #endregion

        /// <summary>
        /// This is static so the constructor can pass it to the base Okno constructor, where
        /// instance members can't be used yet. The text is rebuilt from wersja on every read.
        /// </summary>
        public static string tytul { get { return "TELNELIX Stampa " + wersja; } }

        /// <summary>
        /// kursory migające na przycisku pulpitu przygotowanym do usunięcia
        /// </summary>
        public static Cursor cur, cur2;

        /// <summary>
        /// Public, so code outside this class can read or set it. Like the other flags below, it
        /// starts false for each window.
        /// </summary>
        public bool waitingForPrintOK = false;
        private Splash splash;
        private int wywolania = 0;
        private bool moznaZamykac = false;
        private bool anulowanoPolaczenie = false;
        private bool setClock = false;
        private bool portChange = false;
        private bool bladUpdateu = false;

        // przeciąganie elementów menu na pulpit i przełączanie pulpitów
        private bool mouseDown = false;
        private bool menuPossiblyDragged = false;
        private Point mousePP;
        private int activeTag;
        private bool pulpitDrag = false;
        private Point pulpitDragPoint;

        /// <summary>
        /// _fpreset is the C runtime routine that reinitialises the floating-point package.
        /// msvcr70.dll is only loaded at the first call, so a missing DLL surfaces then as a
        /// DllNotFoundException, not at startup.
        /// </summary>
        [DllImport("msvcr70.dll", CallingConvention = CallingConvention.Cdecl)]
        public static extern int _fpreset();

        /// <summary>
        /// Each step depends on the one before it. Base setup gets the static title, then the form
        /// controls are created, and only then are the menu items tagged with function codes.
        /// </summary>
        public MainWnd(string[] args)
            : base(tytul, true, true, true, true)
        {
            // Must run before the dodajFunkcje calls below, because they set Tag on menu items
            // created here; before this call those item fields are still null.
            InitializeComponent();
            // Published before the rest of setup, so anything that reaches the window through
            // obiektMain during construction sees it only partly initialised.
            obiektMain = this;

            // Only an exact, case-sensitive match of the marker counts, and other arguments are
            // ignored. The flag is only ever set to true here, never cleared.
            foreach (string arg in args)
            {
                if (arg == "!phbu!") zaktualizowano = true;
            }
            // resetAplikacji starts the program again with no argument: an update unpacked by an
            // earlier run (rejestr.zapiszAktualizacje) also means this run is the updated one
            if (rejestr.odczytRejestru("aktualizacja") != "" && rejestr.odczytAktualizacji() == "")
            {
                zaktualizowano = true;
                rejestr.usunKlucz("aktualizacja");
            }

            // The help file is looked up beside the executable, not in the working directory, so
            // launching from another folder still finds it.
            constants.plikPomocy = Path.Combine(Application.StartupPath, "Stampa.htm");
            // The cursor is built from resource bytes every time a window is constructed and
            // stored in a static field, so a second MainWnd replaces the cursor set by the first.
            cur = new Cursor(new MemoryStream(Properties.Resources.del));
            cur2 = Cursors.Default;

            // Items are 1-based text: with numOfDesktops equal to 3 the list holds "1", "2" and
            // "3", and a value below 1 leaves it empty.
            for (int i = 1; i <= constants.numOfDesktops; i++)
            {
                numerPulpitu.Items.Add(i.ToString());
            }

            // funkcje przycisków pulpitu: Tag elementu menu = kod funkcji
            dodajFunkcje(FunctionCodes.fHowDidIGetHere, fHowDidIGetHere, null, "Skąd się tu wziąłem?");
            // Each function code is passed here once. The order of these calls doesn't matter,
            // because lookups go by the integer code and not by position.
            dodajFunkcje(FunctionCodes.fConnect, fConnect, polaczMenuItem, "Połącz z drukarką");
            dodajFunkcje(FunctionCodes.fShutdown, fShutdown, wyłączenieDrukarkiToolStripMenuItem, "Wyłączenie drukarki");
            dodajFunkcje(FunctionCodes.fPrinterRestart, fRestart, restartDrukarkiToolStripMenuItem, "Restart drukarki");
            dodajFunkcje(FunctionCodes.fReportDaily, fReportDaily, raportDobowyMenuItem, "Raport dobowy");
            dodajFunkcje(FunctionCodes.fReportXDaily, fReportXDaily, raportFinansowyStripMenuItem9, "Raport finansowy podatkowy");
            dodajFunkcje(FunctionCodes.fReportFMPrint, fReportFMPrint, wydrukToolStripMenuItem, "Raport stanu modułu - wydruk");
            dodajFunkcje(FunctionCodes.fReportFMView, fReportFMView, raportStanuModuluPodlgad, "Raport stanu modułu - podgląd");
            dodajFunkcje(FunctionCodes.fReportDescriptions, fReportDescriptions, raportOpisowMenuItem10, "Raport opisów stałych");
            dodajFunkcje(FunctionCodes.fReportBlockedItems, fReportBlockedItems, raportTowarowZablokowaychStripMenuItem9, "Raport towarów zablokowanych");
            dodajFunkcje(FunctionCodes.fPayInReport, fPayInReport, wpłataDoKasyToolStripMenuItem, "Wpłata do kasy");
            dodajFunkcje(FunctionCodes.fPayOutReport, fPayOutReport, wyplataZKasyToolStripMenuItem, "Wypłata z kasy");
            dodajFunkcje(FunctionCodes.fShiftReport, fShiftReport, raportZmianowyToolStripMenuItem, "Raport zmianowy");
            dodajFunkcje(FunctionCodes.fPeriodicReports, fPeriodicReport, raportyOkresoweMenuItem, "Raporty okresowe");
            dodajFunkcje(FunctionCodes.fEJCardHistoryReport, fEJCardHistoryReport, raportHistoriiKopii, "Raport historii kopii");
            dodajFunkcje(FunctionCodes.fVat, fVat, stawkiPodatkuToolStripMenuItem, "Stawki podatku");
            dodajFunkcje(FunctionCodes.fGraphicHeader, fGraphicHeader, naglowekGraficznyMenuItem, "Plik graficzny (nagłówek/stopka/formatka)");
            dodajFunkcje(FunctionCodes.fHeader, fHeader, nagłówekToolStripMenuItem, "Nagłówek");
            dodajFunkcje(FunctionCodes.fSettings, fSettings, ustawieniaToolStripMenuItem, "Ustawienia");
            dodajFunkcje(FunctionCodes.fScreenSaver, fScreenSaver, wygaszaczToolStripMenuItem, "Wygaszacz tekstowy");
            dodajFunkcje(FunctionCodes.fFooterLines, fFooterLines, linieStopkiToolStripMenuItem, "Linie stopki");
            dodajFunkcje(FunctionCodes.fIdent, fIdent, identyfikatorIKodObsługjącegoToolStripMenuItem, "Identyfikator i nazwa obsługującego");
            dodajFunkcje(FunctionCodes.fDisplayBitmaps, fDisplayBitmaps, obrazyWyświetlaczaD10ToolStripMenuItem, "Obraz wygaszacza");
            dodajFunkcje(FunctionCodes.fD10MenuPermissions, fD10MenuPermissions, uprawnieniaDoMenuD10ToolStripMenuItem, "Uprawnienia do menu D10");
            dodajFunkcje(FunctionCodes.fThermalRSSettings, fThermalSettings, ustawieniaProtokołuThermalDlaRSToolStripMenuItem, "Ustawienia protokołu dla RS");
            dodajFunkcje(FunctionCodes.fEuroposConfiguration, fEuroposConfiguration, zapisKonfiguracjiDlaEuroposaToolStripMenuItem, "Zapis konfiguracji dla połączenia Mera online-Europos");
            dodajFunkcje(FunctionCodes.fDataExchange, fDataExchange, wymianaDanychMenuItem, "Wymiana danych");
            dodajFunkcje(FunctionCodes.fAccessCode, fAccessCode, kodDostepuMenuItem, "Kod dostępu");
            dodajFunkcje(FunctionCodes.fSalePricingDelete, fSalePricingDelete, mKasowanieBuforaWycen, "Kasowanie bufora wycen");
            // fClose is registered like any other function, so ending the program can also be put
            // on a desktop as a button.
            dodajFunkcje(FunctionCodes.fClose, fClose, zamknijToolStripMenuItem1, "Koniec");
            dodajFunkcje(FunctionCodes.fPrinterState, fPrinterState, stanDrukarkiToolStripMenuItem, "Stan drukarki");
            dodajFunkcje(FunctionCodes.fPrinterStatus, fPrinterStatus, bajtyStatusuToolStripMenuItem, "Bajty statusu");
            dodajFunkcje(FunctionCodes.fPrinterTest, fPrinterTest, testmechanizmuDrukującegoToolStripMenuItem, "Test mechanizmu drukującego");
            dodajFunkcje(FunctionCodes.fFMTest, fFMTest, testpamięciFiskalnejToolStripMenuItem, "Test pamięci fiskalnej");
            dodajFunkcje(FunctionCodes.fDrawerTest, fDrawerTest, testszufladyToolStripMenuItem, "Test szuflady");
            dodajFunkcje(FunctionCodes.fPaperFeedTest, fPaperFeedTest, testWysuwuMenuItem, "Test wysuwu");
            dodajFunkcje(FunctionCodes.fFullCut, fCieciePelne, cięciePełneToolStripMenuItem, "Test obcinacza - cięcie pełne");
            dodajFunkcje(FunctionCodes.fPartialCut, fCiecieCzesciowe, cięcieCzęścioweToolStripMenuItem, "Test obcinacza - cięcie częściowe");
            dodajFunkcje(FunctionCodes.fReceiptExample, fReceiptExample, przykładowyParagonToolStripMenuItem, "Przykładowy paragon");
            dodajFunkcje(FunctionCodes.fInvoiceExample, fInvoiceExample, przykładowaFakturaToolStripMenuItem, "Przykładowa faktura");
            dodajFunkcje(FunctionCodes.fnonFiscalForm, fnonFiscalForm, niefiskalnyMenuItem9, "Formatka niefiskalna");
            dodajFunkcje(FunctionCodes.fSaleView, fSaleView, podgladSprzedażyToolStripMenuItem, "Podgląd sprzedaży");
            dodajFunkcje(FunctionCodes.fCounters, fCounters, licznikiToolStripMenuItem, "Liczniki ilościowe");
            dodajFunkcje(FunctionCodes.fFiskalize, fFiskalize, fiskalizacjaMenuItem, "Fiskalizacja");
            dodajFunkcje(FunctionCodes.fOnlineFiscalData, fFiscalOnlineData, menuItemDaneDoFiskalizacji, "Dane do fiskalizacji");
            dodajFunkcje(FunctionCodes.fPingSerweraCPD, fPingCPD, pingSerweraCPDMenuItem, "Ping serwera CPD");
            dodajFunkcje(FunctionCodes.fClockView, fClockView, odczytZegaraMenuItem, "Odczyt zegara");
            dodajFunkcje(FunctionCodes.fClockSet, fClockSet, ustawienieZegaraMenuItem, "Ustawienie zegara");
            dodajFunkcje(FunctionCodes.fReportClose, fReportClose, raportRozliczeniowyToolStripMenuItem, "Raport rozliczeniowy");
            dodajFunkcje(FunctionCodes.fItemCheckPrintOut, fItemCheckPrintOut, wydrukKontrolnyToolStripMenuItem, "Wydruk kontrolny z bazy towarowej");
            dodajFunkcje(FunctionCodes.fOnlineServersAddress, fOnlineServersAddress, adresySerwerówOnlineToolStripMenuItem, "Parametry serwerów komunikacyjnych");
            dodajFunkcje(FunctionCodes.fnetTestDefault, fNetTestDefault, parametrydomyślneToolStripMenuItem, "Test sieci - parametry domyślne");
            dodajFunkcje(FunctionCodes.fNetTestECR, fNetTestECR, parametryZkasyToolStripMenuItem, "Test sieci - parametry z drukarki");
            dodajFunkcje(FunctionCodes.fFiscalTest, fFiscalTest, przegladOkresowyToolStripMenuItem, "Przegląd okresowy");
            dodajFunkcje(FunctionCodes.fOnlineLogsSettings, onlineLogsSettings, ustawieniaLogiOnlineToolStripMenuItem, "Logi z drukarki online - ustawienia");
            dodajFunkcje(FunctionCodes.fOnlineLogsRead, onlineLogsRead, odczytLogiOnlineToolStripMenuItem, "Logi z drukarki online - odczyt");
            dodajFunkcje(FunctionCodes.fPrepareLogsToSP, fPrepareDataToSP, przygotujDoWysłaniaNaSPToolStripMenuItem, "Logi z drukarki online - przygotuj do wysłania na SP");
            dodajFunkcje(FunctionCodes.fOnlineWifiUpdate, fWifiUpgrade, aktualizacjaModułuWifiToolStripMenuItem, "Aktualizacja modułu Wifi");
            dodajFunkcje(FunctionCodes.fCertsUpdate, fCertsUpdate, konfiguracjaCertyfikatówToolStripMenuItem, "Konfiguracja certyfikatów");
            dodajFunkcje(FunctionCodes.fProtectedMemoryConf, fProtectedMemoryConfiguration, konfiguracjaPamięciChronionejToolStripMenuItem, "Konfiguracja pamięci chronionej");
            dodajFunkcje(FunctionCodes.fSendDocuments, fSendDocuments, wysłanieDokumentówToolStripMenuItem, "Wysłanie dokumentów");
            dodajFunkcje(FunctionCodes.fRemoveToken, fRemoveToken, kasowanieTokenaToolStripMenuItem, "Kasowanie tokena");
            dodajFunkcje(FunctionCodes.feReceiptPrintReceipt, feReceiptPrintReceipt, wydrukOryginałuParagonuToolStripMenuItem, "e-Paragon - wydruk oryginału paragonu");
            dodajFunkcje(FunctionCodes.feReceiptPrintQRCode, feReceiptPrintQRCode, wydrukKoduQRToolStripMenuItem, "e-Paragon - wydruk kodu QR");
            dodajFunkcje(FunctionCodes.feReceiptGetLink, feReceiptGetLink, odczytLinkuDoParagonuToolStripMenuItem, "e-Paragon - odczyt linku do paragonu");
            dodajFunkcje(FunctionCodes.fVirtualPrinter, fVirtualPrinter, symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem, "Symulacja drukarki dla kas wirtualnych");
            dodajFunkcje(FunctionCodes.fKW3aDisplayTest, fKW3aDisplayTest, konfiguracjaWyświetlaczaKW3aToolStripMenuItem, "Konfiguracja wyświetlacza KW3a");
            dodajFunkcje(FunctionCodes.fDocumentsDownload, fDocumentsDownload, pobranieDokumentówToolStripMenuItem, "Pobranie dokumentów");
            dodajFunkcje(FunctionCodes.fSDCardInit, fSDCardInit, inicjowanieKartyToolStripMenuItem, "Karta SD - inicjowanie");
            dodajFunkcje(FunctionCodes.fSDCardClose, fSDCardClose, zamknięcieKartyToolStripMenuItem, "Karta SD - zamknięcie");
            dodajFunkcje(FunctionCodes.fSDCardPrintouts, fSDCardPrintouts, wydrukiToolStripMenuItem, "Karta SD - wydruki");
            dodajFunkcje(FunctionCodes.fHelpOptions, fHelpOptions, opcjeMenuItem, "Opcje");
            // This registers the manual update check. It sits beside the automatic download state
            // kept in the update fields above.
            dodajFunkcje(FunctionCodes.fHelpCheckNewVersion, fHelpCheckNewVersion, sprawdzAktualizacjeMenuItem, "Sprawdź aktualizację");
            dodajFunkcje(FunctionCodes.fHelpHelp, fHelpHelp, pomocMenuItem, "Pomoc");
            dodajFunkcje(FunctionCodes.fHelpAbout, fHelpAbout, oProgramieMenuItem, "O programie");
            dodajFunkcje(FunctionCodes.fVisitTelnelix, fVisitTelnelix, odwiedźWwwelzabplToolStripMenuItem, "Odwiedź www.telnelix.example");
            dodajFunkcje(FunctionCodes.fBookList, fBookList, listaksiazekToolStripMenuItem, "Lista książek");
            dodajFunkcje(FunctionCodes.fNewBook, fNewBook, menuNowaKsiazka, "Nowa książka EKKR");
            dodajFunkcje(FunctionCodes.fEKKRService, fEKKRServiceInspection, przegladEKKRToolStripMenuItem, "EKKR - przegląd okresowy");
            dodajFunkcje(FunctionCodes.fIntervention, fIntervention, interwencjaToolStripMenuItem, "Interwencja");
            dodajFunkcje(FunctionCodes.fFactoryService, fFactoryService, serwisFabrycznyToolStripMenuItem, "Serwis fabryczny");
            // These four, like fHowDidIGetHere, pass no menu item. They get a handler and a
            // tooltip, but no menu entry carries their Tag, so they can't be dragged from the
            // menu.
            dodajFunkcje(FunctionCodes.fZetaScreenSaver, fZetaScreenSaver, null, "Obraz wygaszacza Zeta");
            dodajFunkcje(FunctionCodes.fScreenSaverImages, fScreenSaverImages, null, "Obrazy wygaszacza");
            dodajFunkcje(FunctionCodes.fPrinterTypeChange, fPrinterTypeChange, null, "Zmiana typu drukarki");
            dodajFunkcje(FunctionCodes.fSpecial, fSpecial, null, "Wznowienie fiskalizacji");
        }

        /// <summary>
        /// rejestruje funkcję dla przycisków pulpitu i zaznacza jej kod w elemencie menu, z którego przycisk może być przeciągnięty
        /// </summary>
        private void dodajFunkcje(FunctionCodes kod, Action<object> funkcja, ToolStripMenuItem element, string podpowiedzFunkcji)
        {
            // The enum is stored as an int key, the same value written into menu Tags, so a Tag
            // read back from a dragged item can look up its handler directly.
            methodList.Add((int)kod, funkcja);
            // The tooltip is stored under the same key as the handler, so both collections stay in
            // step for every code registered through this method.
            toolTips.Add((int)kod, podpowiedzFunkcji);
            // A null element skips tagging, so the function exists only as a handler and tooltip
            // with no draggable menu source.
            if (element != null) element.Tag = (int)kod;
        }

        /// <summary>
        /// Shows the error dialog modally with this window as owner. The call blocks until the user
        /// closes it.
        /// </summary>
        public void blad(string s)
        {
            new blad(this, s).ShowDialog();
        }

        /// <summary>
        /// Modal like blad. czas is passed straight to the info dialog, and callers that omit it
        /// send 0.
        /// </summary>
        public void info(string s, int czas = 0)
        {
            new info(this, s, czas).ShowDialog();
        }

        /// <summary>
        /// Returns the DialogResult of the modal question dialog, which the caller compares to
        /// decide whether to go on.
        /// </summary>
        public DialogResult pytanie(string s)
        {
            return new pytanie(this, s).ShowDialog();
        }

        /// <summary>
        /// Shared by handlers whose function the connected printer model doesn't support, so they
        /// all show the same message through blad.
        /// </summary>
        public void bladFunkcjaNiedostepna()
        {
            blad("Funkcja niedostępna dla tej drukarki");
        }
    }
}
