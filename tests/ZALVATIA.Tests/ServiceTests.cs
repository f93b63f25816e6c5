/*
 * Drives MainWnd's service-menu handlers by reflection against the device that Fixture runs, then
 * checks what the device kept: its state file of tab-separated key and value lines, its printed
 * paper, files under its card folder, and the window texts that Okna captured. Each test builds a
 * Fixture and an Okna from Uzytkownik, which answers every modal window as a user would and, for
 * the forms a test names, runs a scripted set of clicks once that form is on top. Polacz must run
 * first, because it connects, seeds state, identifies the device and clears the captured texts.
 * Stan can then rewrite single keys between menu calls to change the device's condition partway
 * through a test.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZALVATIA.Tests
{
    /// <summary>
    /// The service, fiscal and online jobs (menu Serwis) run from MainWnd's menu handlers against
    /// the device stand-in, connected over LAN through connectDialog's own button.
    /// </summary>
    public class ServiceTests
    {
        /// <summary>
        /// MainWnd started (Fixture.Start) and connected as a user connects; stan: state lines
        /// the device holds before it is identified. The windows seen so far are forgotten.
        /// </summary>
        static MainWnd Polacz(Fixture fx, Okna okna, params string[] stan)
        {
            var w = fx.Start();
            var cd = new connectDialog(w);
            // The LAN tab is selected before the click because bPolacz_Click connects through
            // whichever tab is selected; the fields are filled in the way a user types them, and
            // the handler is then called with a null sender.
            P<TabControl>(cd, "taby").SelectedTab = P<TabPage>(cd, "tabLAN");
            P<TextBox>(cd, "tAdresIP").Text = "127.0.0.1";
            P<NumericUpDown>(cd, "mPort").Value = 8000;
            Fixture.Call(cd, "bPolacz_Click", null, EventArgs.Empty);
            // polaczonyZKasa is a static on MainWnd, so it is read from the class and not from the
            // window instance.
            Assert.True(MainWnd.polaczonyZKasa);
            // Each entry is split at its first tab only, so the value may hold more tabs:
            // "R.XT.\tBKasa wirtualna\tC181..." gives the key "R.XT." and the value "BKasa
            // wirtualna\tC181...". An entry with no tab makes IndexOf return -1, and Substring
            // then throws.
            foreach (string s in stan) Stan(fx, s.Substring(0, s.IndexOf('\t')), s.Substring(s.IndexOf('\t') + 1));
            // The state is written before ustawTypKasy so that identification reads it; tests that
            // later edit R.XT. call ustawTypKasy again for the change to take effect.
            Assert.True(w.ustawTypKasy());
            // After this clear, indexes into Teksty count only the windows opened by the test's
            // own menu calls.
            okna.Teksty.Clear();
            return w;
        }

        /// <summary>
        /// One line of the stand-in's state file set (it reads the file anew on every call).
        /// </summary>
        static void Stan(Fixture fx, string klucz, string wartosc)
        {
            // The file must already exist, because ReadAllLines throws on a missing file.
            string p = Path.Combine(fx.Stan, "winip_stan.txt");
            // Every line that starts with the key plus a tab is dropped and the new line is
            // appended at the end. The trailing tab keeps a longer key that shares the prefix,
            // such as "n.cpd2", from being removed when "n.cpd" is set. A second write to the same
            // key therefore replaces the first.
            File.WriteAllLines(p, File.ReadAllLines(p).Where(l => !l.StartsWith(klucz + "\t")).Concat(new[] { klucz + "\t" + wartosc }));
        }

        /// <summary>
        /// Returns the text after "key\t" on the first matching line, or null when no line has that
        /// key; the tests use the null to assert that something was never written.
        /// </summary>
        static string Stan(Fixture fx, string klucz) => File.ReadAllLines(Path.Combine(fx.Stan, "winip_stan.txt"))
            .Where(l => l.StartsWith(klucz + "\t")).Select(l => l.Substring(klucz.Length + 1)).FirstOrDefault();

        /// <summary>
        /// The relative path is kept as given, forward slashes included, under the card folder
        /// inside the fixture's state folder.
        /// </summary>
        static string Karta(Fixture fx, string sciezka) => Path.Combine(fx.Stan, "karta", sciezka);

        /// <summary>
        /// A user: inne answers first; then Yes to questions (No to the one on an old version), OK
        /// to messages; the window on top that wypelnij takes is filled in once, after the tick.
        /// </summary>
        static Okna Uzytkownik(Func<Form, Action> wypelnij = null, Func<Form, DialogResult?> inne = null)
        {
            // Forms already filled are kept here because the callback can run for the same form
            // instance more than once; HashSet.Add returns false on the second attempt, so no
            // script runs twice.
            var zrobione = new HashSet<Form>();
            return new Okna(f =>
            {
                // Answers from inne take precedence over every default below, which lets a test
                // answer a particular question differently or close a window once a condition
                // holds.
                DialogResult? r = inne?.Invoke(f);
                if (r.HasValue) return r;
                // A question whose text contains "wersj" gets No and every other question gets
                // Yes.
                if (f is pytanie) return Okna.Tekst(f).Contains("wersj") ? DialogResult.No : DialogResult.Yes;
                if (f is info || f is blad) return DialogResult.OK;
                if (f is updateQuestion) return DialogResult.Cancel;
                // The fill action is only requested here; a null from wypelnij leaves the window
                // to the code that opened it.
                Action a = wypelnij?.Invoke(f);
                // The script runs only while f is the last modal, visible form among the open
                // forms, and BeginInvoke queues it on f's message loop so it starts after the
                // dialog is showing.
                if (a != null && Application.OpenForms.Cast<Form>().Last(o => o.Modal && o.Visible) == f && zrobione.Add(f))
                    f.BeginInvoke(new MethodInvoker(a));
                // A null answer leaves the window open, either for its queued script or for the
                // code that shows it.
                return null;
            });
        }

        /// <summary>
        /// Strips the title-bar suffix from every captured text, so the assertions compare only
        /// texts such as "blad: message".
        /// </summary>
        static string[] Teksty(Okna okna) => okna.Teksty.Select(t => t.Replace(" _ □ X", "")).ToArray();

        /// <summary>
        /// Reads a form's field by name through Fixture.Get; the cast throws if the field holds
        /// some other type.
        /// </summary>
        static T P<T>(Form f, string pole) => (T)Fixture.Get(f, pole);

        static void Tekst(Form f, string pole, string tekst) => P<Control>(f, pole).Text = tekst;

        /// <summary>
        /// A click (OnClick: Mono's PerformClick does nothing while the window is still disabled
        /// after a nested dialog).
        /// </summary>
        static void Klik(Form f, string przycisk) => Fixture.Call(Fixture.Get(f, przycisk), "OnClick", EventArgs.Empty);

        /// <summary>
        /// Calls a MainWnd menu handler as a click would, with a null sender and empty event
        /// arguments.
        /// </summary>
        static void Menu(MainWnd w, string handler) => Fixture.Call(w, handler, null, EventArgs.Empty);

        /// <summary>
        /// onlineFiscalData filled in: rates in vatDialog, the tax office found by the chooser's filter.
        /// </summary>
        static Action DaneDoFiskalizacji(Form f) =>
            f is onlineFiscalData ? () =>
            {
                // The fields are filled first. bStawki and bUrzad then open vatDialog and
                // taxOfficeChooser, which this same function also fills, because Uzytkownik passes
                // every window through it. bZapis comes last so that the save sees the rates and
                // the office.
                Tekst(f, "tNIP", "5250000009");
                Tekst(f, "tSerwisant", "Jan Kowalski");
                Tekst(f, "tIdSerwisanta", "S123");
                Klik(f, "bStawki");
                Klik(f, "bUrzad");
                Klik(f, "bZapis");
            } :
            f is vatDialog ? () => { var t = P<TextBox[]>(f, "tStawki"); t[0].Text = "23"; t[1].Text = "8"; Klik(f, "bZapis"); } :
            f is taxOfficeChooser ? () => { Tekst(f, "tFiltr", "orach"); Klik(f, "bWybierz"); } : (Action)null;

        [Fact]
        public void FiscalisationWritesTheDataSwitchesToFiscalModeAndStopsAtTheRefusedTechnician()
        {
            // Each window is tried first against the fiscal-data scripts, then against the
            // inspection-text window and the EKKRWindow login, which saves the technician's
            // credentials and closes.
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(f => DaneDoFiskalizacji(f) ??
                (f is oknoPrzegladu ? () => { Tekst(f, "tTekstDoWyswietlenia", "Przeglad 2027"); Klik(f, "bZapisz"); } :
                 f is EKKRWindow ? () => { Tekst(f, "tLogin", "serwisant"); Tekst(f, "tHaslo", "haslo"); Klik(f, "bZapisz"); Klik(f, "bZamknij"); } : (Action)null)))
            {
                // Internet access is switched on first so that fiscalisation gets past its
                // connection check.
                var w = Polacz(fx, okna, "n.cpd\t1");
                Menu(w, "fiskalizacjaMenuItem_Click");
                Assert.Contains("FISKALIZACJA", fx.Papier);
                // The device's fiscal flag goes from unset to 1 only when the switch completes.
                Assert.Equal("1", Stan(fx, "n.fiskalna"));
                // The stored record starts with the two rates and the empty rate slots, followed
                // by the office, technician and tax-number fields as they were typed.
                Assert.StartsWith("A23\x1e" + "8\x1e\x1e\x1e\x1e\x1e\tJ2435\tK\tLA\tMJan Kowalski\tNS123\tO5250000009", Stan(fx, "R.FD."));
                Assert.Contains("CPrzeglad 2027", Stan(fx, "R.YY.c"));
                Assert.True(File.Exists(Path.Combine(fx.Program, constants.plikPrzegladu)));
                // Wszystkie is checked, not Teksty, because these messages are not at fixed
                // positions. The switch to fiscal mode is reported before the technician login,
                // which is refused.
                Assert.Contains("Drukarka została prawidłowo przełączona w tryb fiskalny", okna.Wszystkie);
                Assert.Contains("logowanie serwisanta odrzucone", okna.Wszystkie);
            }
        }

        [Fact]
        public void FiscalisationStopsAtItsChecks()
        {
            // Each case is "state key\tvalue\texpected error". It is split at the last tab:
            // everything before that tab is one state line, and the rest is the message the check
            // must show.
            foreach (var p in new[] { "n.cpd\t0\tBrak połączenia z Internetem!", "n.zwora\t0\tZwora serwisowa w położeniu normalnym",
                "n.fiskalna\t1\tDrukarka pracuje już w trybie fiskalnym", "n.certyfikat\t0\tBrak certyfikatów!" })
                using (var fx = new Fixture())
                using (var okna = Uzytkownik())
                {
                    // "n.cpd\t1" is seeded first, and the case line comes after it, so the first
                    // case's "n.cpd\t0" replaces it through Stan's rewrite of that key.
                    var w = Polacz(fx, okna, "n.cpd\t1", p.Substring(0, p.LastIndexOf('\t')));
                    Menu(w, "fiskalizacjaMenuItem_Click");
                    // The failed check must be the last captured window, and the empty paper shows
                    // that nothing was printed before the stop.
                    Assert.Equal("blad: " + p.Substring(p.LastIndexOf('\t') + 1), Teksty(okna).Last());
                    Assert.Equal("", fx.Papier);
                }
        }

        [Fact]
        public void FiscalDataAreWrittenReadBackAndNotWrittenWithoutRates()
        {
            // Keeps the form from the second opening so its text boxes can still be read after it
            // has closed.
            onlineFiscalData odczytany = null;
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(f => f is onlineFiscalData ? () =>
            {
                // On the first opening only the office is chosen and the form saved, without
                // rates, so the save must fail with "Ustaw stawki VAT" and write no R.FD. record.
                // Later openings are only recorded and closed.
                if (odczytany == null) { Klik(f, "bUrzad"); Klik(f, "bZapis"); }
                odczytany = (onlineFiscalData)f;
                Klik(f, "bZamknij");
            } : DaneDoFiskalizacji(f)))
            {
                // The tax number is seeded with dashes; the first captured text must show it as
                // "5250000009 NIP".
                var w = Polacz(fx, okna, "R.yH.x\txi525-000-00-09\x1e" + "C0\x1e" + "D0\x1e" + "E1");
                Menu(w, "menuItemDaneDoFiskalizacji_Click");
                Assert.Contains("5250000009 NIP", okna.Teksty[0]);
                Assert.Contains("blad: Ustaw stawki VAT", okna.Wszystkie);
                Assert.Null(Stan(fx, "R.FD."));
                // The record is written directly into the state, so the next opening reads it back
                // and does not depend on the earlier failed save.
                Stan(fx, "R.FD.", "A23\x1e" + "8\tJ2435\tK\tLASerwis\tMJan Kowalski\tNS123\tO5250000009\tQ1\tR2");
                Menu(w, "menuItemDaneDoFiskalizacji_Click");
                // The rates are shown joined by " | ", the office code with its name, and the
                // service text from the L field.
                Assert.Equal(new[] { "23 | 8", "2435 Urząd Skarbowy w Żorach", "Serwis" },
                    new[] { "tStawki", "tUrzad", "tDaneSerwisu" }.Select(t => P<TextBox>(odczytany, t).Text));
            }
        }

        [Fact]
        public void ClockIsSetToTheChosenTimeAndReadBack()
        {
            var ustawiony = new DateTime(2025, 3, 14, 9, 26, 53);
            bool datyWlaczone = true;
            string pokazany = null;
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(f =>
                f is clockSettingsDialog ? () =>
                {
                    // Records whether the date picker is enabled before "computer time" is
                    // unchecked; the test requires it to start out disabled.
                    datyWlaczone = P<Control>(f, "dData").Enabled;
                    P<CheckBox>(f, "cCzasKomputera").Checked = false;
                    P<DateTimePicker>(f, "dData").Value = ustawiony.Date;
                    P<DateTimePicker>(f, "dGodzina").Value = ustawiony;
                    Klik(f, "bUstaw");
                } :
                f is currentClock ? () => { pokazany = P<Label>(f, "lCzasDrukarki").Text; Klik(f, "bZamknij"); } : (Action)null))
            {
                var w = Polacz(fx, okna);
                Menu(w, "ustawienieZegaraMenuItem_Click");
                // The expected offset, in seconds from now to the chosen time, is taken right
                // after the clock is set, so the small delay stays inside the range checked below.
                long przesuniecie = (long)(ustawiony - DateTime.Now).TotalSeconds;
                Menu(w, "odczytZegaraMenuItem_Click");
                Assert.False(datyWlaczone);
                Assert.Contains("info: Zegar został ustawiony", Teksty(okna));
                // The device stores the offset as n.zegar. The allowed range, five seconds below
                // to one above, absorbs the time that passes between the set and this calculation.
                Assert.InRange(long.Parse(Stan(fx, "n.zegar")), przesuniecie - 5, przesuniecie + 1);
                // The clock is set to 09:26:53 and read a few seconds later, so it shows 09:26 or
                // 09:27; both start with "09:2".
                Assert.StartsWith("2025-03-14 09:2", pokazany);
            }
        }

        [Fact]
        public void PingCpdTellsWhetherTheDeviceReachesTheServer()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik())
            {
                var w = Polacz(fx, okna);
                // The first ping runs with n.cpd unset and must fail; after n.cpd is set to 1 the
                // second ping must succeed, in that order.
                Menu(w, "pingSerweraCPDMenuItem_Click");
                Stan(fx, "n.cpd", "1");
                Menu(w, "pingSerweraCPDMenuItem_Click");
                Assert.Equal(new[] { "blad: Brak Internetu", "info: Ping serwera CPD OK" }, Teksty(okna));
            }
        }

        [Fact]
        public void ControlPrintoutChecksGoodsAndPrintsTheList()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(f => f is itemsCheckPrintout ? () =>
            {
                // The first bDrukuj runs on an empty list and must be refused before anything is
                // printed.
                Klik(f, "bDrukuj");
                // Each name is checked, which shows a message about its sales, and then added to
                // the list.
                foreach (string nazwa in new[] { "Mleko", "Chleb" }) { Tekst(f, "tNazwa", nazwa); Klik(f, "bSprawdz"); Klik(f, "bDodaj"); }
                Klik(f, "bDrukuj");
                Klik(f, "bZamknij");
            } : (Action)null))
            {
                // Mleko is seeded with rate letter A, and R.FT. holds the rates 23 and 8, so the
                // check reports Mleko's last rate as 23%; Chleb has no T. entry.
                var w = Polacz(fx, okna, "T.Mleko\tA", "R.FT.\tA23\x1e" + "8");
                Menu(w, "wydrukKontrolnyToolStripMenuItem_Click");
                // The first captured text and any Splash texts are dropped before the four
                // messages are compared in order.
                Assert.Equal(new[] { "blad: Dodaj do listy nazwy towarów", "info: Mleko\n\nTowar był już sprzedawany. Ostatnia stawka = 23%",
                    "info: Chleb\n\nTowar nie był jeszcze sprzedawany", "info: Wydruk kontrolny został wykonany" }, Teksty(okna).Skip(1).Where(t => !t.StartsWith("Splash")));
                Assert.Contains("WYDRUK Z BAZY TOWAROWEJ", fx.Papier);
                // Each printed line holds the name padded to a fixed column, then the stored rate
                // letter, or "brak" for a product that has never been sold.
                Assert.Contains("Mleko                                  A\nChleb                               brak", fx.Papier);
            }
        }

        [Fact]
        public void PeriodicInspectionIsRecordedWithTheTechnicianAndOpensTheProtocol()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(f =>
                f is przegladOkresowyEKKR ? () =>
                {
                    // The first save runs with an empty technician ID and must give the error that
                    // lands at Teksty[1].
                    Klik(f, "bZapisz");
                    Tekst(f, "tIdSerwisanta", "S-123 45");
                    // The Leave handler is called directly because setting Text moves no focus;
                    // the ID "S-123 45" then appears on the printout as "S12345".
                    Fixture.Call(f, "tIdSerwisanta_Leave", null, EventArgs.Empty);
                    Klik(f, "bZapisz");
                    Klik(f, "bZamknij");
                } :
                f is inspectionProtocol ? () => f.Close() : (Action)null))
            {
                var w = Polacz(fx, okna);
                Menu(w, "przegladOkresowyToolStripMenuItem_Click");
                Assert.Equal("blad: Wpisz identyfikator serwisanta", Teksty(okna)[1]);
                Assert.Contains("PRZEGLĄD TECHNICZNY", fx.Papier);
                Assert.Contains("Serwisant                         S12345", fx.Papier);
                Assert.Contains(okna.Teksty, t => t.StartsWith("inspectionProtocol: ") && t.Contains(comm.podlaczonaDrukarka.numerUnikatowy));
            }
        }

        [Fact]
        public void ServerParametersAreReadAndWrittenOnlyWithTheServiceJumper()
        {
            string odczytany = null;
            bool zamykanie = false;
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(f => f is onlineServerParameters ? () =>
            {
                // The settings are read from the device first: the address, the port and the
                // address box's MaxLength are joined into one string and compared to
                // "esb.mf.gov.pl:5062 200".
                Klik(f, "bOdczytZUrzadzenia");
                odczytany = P<TextBox>(f, "tAdresSerwera").Text + ":" + P<NumericUpDown>(f, "nNumerPortu").Text + " " + P<TextBox>(f, "tAdresSerwera").MaxLength;
                Tekst(f, "tAdresSerwera", "127.0.0.1");
                P<NumericUpDown>(f, "nNumerPortu").Value = 8443;
                Klik(f, "bZapisDoUrzadzenia");
                Stan(fx, "n.zwora", "0");
                // With n.zwora at 0 the same write must be refused with the jumper message at
                // Teksty[2].
                Klik(f, "bZapisDoUrzadzenia");
                Stan(fx, "n.zwora", "1");
                // With the jumper back in place, the seventh server name is selected; its save
                // must stop at "Nie podano hasła!" and leave R.OS.E7 unwritten.
                P<ComboBox>(f, "cNazwaSerwera").SelectedIndex = 6;
                Klik(f, "bZapisDoUrzadzenia");
                // its only way out is the title strip's X, which stands in the window where a user clicks it
                System.Drawing.Rectangle x = P<Label>(f, "pClose").Bounds;
                zamykanie = f.ClientRectangle.Contains(x.X + x.Width / 2, x.Y + x.Height / 2);
                Klik(f, "pClose");
            } : (Action)null))
            {
                var w = Polacz(fx, okna);
                Menu(w, "adresySerwerówOnlineToolStripMenuItem_Click");
                Assert.Equal("esb.mf.gov.pl:5062 200", odczytany);
                Assert.Equal("F127.0.0.1\tG8443", Stan(fx, "R.OS.E1"));
                Assert.StartsWith("blad: Zwora serwisowa w położeniu normalnym!", Teksty(okna)[2]);
                Assert.Equal("blad: Nie podano hasła!", Teksty(okna)[3]);
                Assert.Null(Stan(fx, "R.OS.E7"));
                Assert.True(zamykanie);
            }
        }

        [Fact]
        public void NetTestProbesTheDefaultHostsAndThoseTheDeviceHolds()
        {
            // Port 0 lets the system choose a free port, which is read back on the next lines and
            // seeded as the R.OS.E1 address, so the probe of the device's own hosts reaches a
            // listening socket.
            var sluchacz = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            sluchacz.Start();
            int port = ((System.Net.IPEndPoint)sluchacz.LocalEndpoint).Port;
            bool bylBlad = false;
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(inne: f => { bylBlad |= f is blad; return f is netTest && bylBlad ? DialogResult.OK : (DialogResult?)null; }))
            {
                var w = Polacz(fx, okna, "R.OS.E1\tF127.0.0.1\tG" + port, "R.OS.E3\tF127.0.0.1\tG123");
                Menu(w, "ParametrydomyślneToolStripMenuItem_Click");
                // The latch is reset so that the second run is not closed by the first run's
                // error.
                bylBlad = false;
                Menu(w, "ParametryZkasyToolStripMenuItem_Click");
                sluchacz.Stop();
                // netTest texts are reduced to their type name because the rest of their text
                // varies. The default run must report that the Internet is unreachable. The run
                // with the device's hosts must also note that the server address differs from the
                // default, showing the listener's port.
                Assert.Equal(new[] { "netTest", "blad: Połączenie z Internetem jest niedostępne!", "netTest",
                    "info: Adres serwera CPD inny niż domyślny!\nDomyślny: https://esb.mf.gov.pl:5062\nOdczytany: https://127.0.0.1:" + port,
                    "blad: Połączenie z Internetem jest niedostępne!" }, Teksty(okna).Select(t => t.StartsWith("netTest") ? "netTest" : t));
            }
        }

        [Fact]
        public void LogSettingsAreReadOnOpenAndWritten()
        {
            bool[] pokazane = null;
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(f => f is oknoLogow ? () =>
            {
                // The checkbox states are read as the form opens, before any change is made, and
                // must match the seeded R.YY.K value.
                pokazane = new[] { "cZapisLogowTekstowych", "cZapisLogowGSM", "cZapisLogowETH", "cZapisLogowWifi" }.Select(n => P<CheckBox>(f, n).Checked).ToArray();
                P<CheckBox>(f, "cZapisLogowWifi").Checked = true;
                Klik(f, "pZapisDoDrukarki");
                f.Close();
            } : (Action)null))
            {
                // The seeded value holds \x1e-separated fields. After the save with Wifi checked,
                // the stored value must keep these fields and end with three more.
                var w = Polacz(fx, okna, "R.YY.K\tK.0\x1e!1\x1e\"1\x1e#1\x1e$0");
                Menu(w, "LogiZDrukarkiOnlineToolStripMenuItem_Click");
                Assert.Equal(new[] { true, true, false, false }, pokazane);
                Assert.Equal("K.0\x1e!1\x1e\"1\x1e#1\x1e$0\x1e%1\x1e&0\x1e'0", Stan(fx, "R.YY.K"));
                Assert.Contains("Ustawienia zostały zapisane", okna.Wszystkie);
            }
        }

        /// <summary>
        /// The names are already in the order that the sorted zip listing produces ("12_", "13_",
        /// "3_" compared as strings), so they can be compared directly with Zip's result.
        /// </summary>
        static readonly string[] Logi = { "12_a_gsm.log", "13_a_gsm.log", "3_a_trc.log" };

        static List<string> Zip(string plik)
        {
            // Lists the zip's entry names sorted, so the comparison does not depend on the order
            // in which entries were added.
            using (var z = Ionic.Zip.ZipFile.Read(plik))
                return z.Entries.Select(e => e.FileName).OrderBy(n => n).ToList();
        }

        [Fact]
        public void LogsGoIntoTheZipLeftInPlaceWithoutAMailClientAndAreMovedToTheSendFolder()
        {
            string[] wyslane = null;
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(f =>
                f is oknoLogowOdczyt ? () =>
                {
                    // The first send packs every log on the card. With no mail client it reports
                    // the zip's path instead of sending, and that message is parsed below.
                    Klik(f, "bOdczytIWysylka");
                    Fixture.Pompuj(10);
                    // Name-list mode opens oknoNazwPlikow, where the first row's checkbox is
                    // cleared, so the second zip holds only two of the three logs.
                    P<RadioButton>(f, "rListaNazw").Checked = true;
                    Klik(f, "bOdczytIWysylka");
                    Fixture.Pompuj(10);
                    // bPrzeniesienie opens przeniesienieLogow, where a move with nothing selected
                    // must be refused before the move of all three files to SP/Send.
                    Klik(f, "bPrzeniesienie");
                    wyslane = Directory.GetFiles(Karta(fx, "SP/Send")).Select(Path.GetFileName).OrderBy(n => n).ToArray();
                    // back to Logs only the newest log of each kind
                    P<RadioButton>(f, "rOstatnie").Checked = true;
                    P<NumericUpDown>(f, "nOstatnie").Value = 1;
                    Klik(f, "bPrzeniesienieDoLOgs");
                    f.Close();
                } :
                f is oknoNazwPlikow ? () => { P<DataGridView>(f, "dgvPliki").Rows[0].Cells[1].Value = false; Klik(f, "bPobierz"); } :
                f is przeniesienieLogow ? () => { Klik(f, "bPrzenies"); Klik(f, "bZaznaczWszystkie"); Klik(f, "bPrzenies"); } : (Action)null))
            {
                var w = Polacz(fx, okna);
                foreach (string n in Logi) File.WriteAllText(Karta(fx, "Logs/" + n), n);
                Menu(w, "OdczytLogiOnlineToolStripMenuItem_Click");
                // Each send with no mail client ends in this error message followed by the zip's
                // path; the two paths are taken from it in order of appearance.
                const string bezPoczty = "blad: Brak programu pocztowego (MAPI), poczta nie została wysłana\nLogi zapisano w pliku ";
                var pliki = Teksty(okna).Where(t => t.StartsWith(bezPoczty)).Select(t => t.Substring(bezPoczty.Length)).ToList();
                Assert.Equal(Logi, Zip(pliki[0]));
                Assert.Equal(2, Zip(pliki[1]).Intersect(Logi).Count());
                // The zips are removed once their contents have been checked.
                pliki.ForEach(File.Delete);
                Assert.Contains("blad: Zaznacz pliki do przeniesienia", Teksty(okna));
                Assert.Contains("info: Przeniesiono plików: 3\ndo katalogu SP\\Send", Teksty(okna));
                Assert.Equal(Logi, wyslane);
                Assert.Contains("info: Przeniesiono plików: 2\ndo katalogu Logs", Teksty(okna));
                // Keeping one newest log of each kind must move 13_a_gsm.log and 3_a_trc.log back
                // to Logs, which is the "2" in the message above.
                Assert.Equal(new[] { "13_a_gsm.log", "3_a_trc.log" }, Directory.GetFiles(Karta(fx, "Logs")).Select(Path.GetFileName).OrderBy(n => n));
            }
        }

        [Fact]
        public void WifiFirmwareIsWrittenAndTheModuleUpdatedOnceOnly()
        {
            // The question saying the newest version is already installed is answered No, so the
            // second run stops at that question.
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(inne: f => f is pytanie && Okna.Tekst(f).Contains("już wgrana") ? DialogResult.No : (DialogResult?)null))
            {
                var w = Polacz(fx, okna);
                Menu(w, "AktualizacjaModułuWifiToolStripMenuItem_Click");
                // The update must write the module's firmware file onto the card under
                // DATA2/RS9113.
                Assert.True(File.Exists(Karta(fx, "DATA2/RS9113/RS9113.NBZ.WC.GEN.OSI.1.7.5.rps")));
                Assert.Contains("Firmware modułu WiFi w kasie: 1.00", okna.Wszystkie);
                Assert.Equal("info: Koniec aktualizacji.\nAktualna wersja: 1.7.5", Teksty(okna).Last());
                // Clearing the texts lets Last refer to the second run alone.
                okna.Teksty.Clear();
                Menu(w, "AktualizacjaModułuWifiToolStripMenuItem_Click");
                Assert.StartsWith("pytanie: Najnowsza wersja (1.7.5) jest już wgrana", Teksty(okna).Last());
            }
        }

        /// <summary>
        /// The four files that the certificate setup and the protected-memory setup must both leave
        /// on the card.
        /// </summary>
        static readonly string[] Certyfikaty = { "DATA/DA815/action.txt", "DATA/DA815/DA815_cert.bin", "DATA1/DA820/muxaction.txt", "DATA1/DA820/DA820_cert.bin" };

        [Fact]
        public void CertificatesReplaceTheOldFilesAndThePrinterRestarts()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik())
            {
                var w = Polacz(fx, okna);
                // Today's date is stored under sprawdzenieAktualizacji, as yyyyMMdd text, in the
                // current user's registry key before the menu runs.
                using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\ZALVATIA"))
                    k.SetValue("sprawdzenieAktualizacji", DateTime.Today.ToString("yyyyMMdd"));
                // A stray file is planted in DA815 to show that the old files there are removed
                // when the certificates are written.
                File.WriteAllText(Karta(fx, "DATA/DA815/stary.bin"), "x");
                Menu(w, "KonfiguracjaCertyfikatówToolStripMenuItem_Click");
                Assert.Contains("Certyfikaty są aktualne.", okna.Wszystkie);
                Assert.All(Certyfikaty, c => Assert.True(File.Exists(Karta(fx, c)), c));
                Assert.False(File.Exists(Karta(fx, "DATA/DA815/stary.bin")));
                // The device must be restarted exactly once, which its n.restarty counter records.
                Assert.Equal("1", Stan(fx, "n.restarty"));
            }
        }

        [Fact]
        public void ProtectedMemoryIsConfiguredOnlyOnAnOldFirmware()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik())
            {
                var w = Polacz(fx, okna);
                Menu(w, "konfiguracjaPamięciChronionejToolStripMenuItem_Click");
                // On the identified firmware the handler only reports that the setup is already
                // correct, and it writes no certificate.
                Assert.Equal(new[] { "info: Konfiguracja jest już prawidłowa, można stosować pamięci MMC" }, Teksty(okna));
                Assert.False(File.Exists(Karta(fx, Certyfikaty[1])));
                // The identification record is edited, changing its E field from 2 to 1 and the ^P
                // marker to ^K, and the device is identified again so that the handler takes the
                // older-firmware path.
                Stan(fx, "R.XT.", Stan(fx, "R.XT.").Replace("\tE2\t", "\tE1\t").Replace("^P", "^K"));
                Assert.True(w.ustawTypKasy());
                Menu(w, "konfiguracjaPamięciChronionejToolStripMenuItem_Click");
                Assert.Contains("Rozpocznie się konfiguracja pamięci chronionej.", okna.Wszystkie);
                Assert.All(Certyfikaty, c => Assert.True(File.Exists(Karta(fx, c)), c));
                Assert.Equal("1", Stan(fx, "n.restarty"));
            }
        }

        [Fact]
        public void TokenIsDeletedOrReportedAbsent()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik())
            {
                var w = Polacz(fx, okna);
                Directory.CreateDirectory(Karta(fx, "REPO"));
                File.WriteAllText(Karta(fx, "REPO/EHToken.txt"), "token");
                // The first call deletes the token file and the second finds it gone, giving one
                // info and then one error, in that order.
                Menu(w, "kasowanieTokenaToolStripMenuItem_Click");
                Menu(w, "kasowanieTokenaToolStripMenuItem_Click");
                Assert.Equal(new[] { "info: Token został usunięty", "blad: Token jest nieobecny" }, Teksty(okna));
                Assert.False(File.Exists(Karta(fx, "REPO/EHToken.txt")));
            }
        }

        [Fact]
        public void VirtualRegisterFunctionsAreRefusedOnAnOnlinePrinter()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(f => f is virtualPrinter ? () =>
            {
                // The first login has empty fields and must be refused with "Wpisz login i hasło".
                Klik(f, "bZaloguj");
                Tekst(f, "tLogin", "kasjer");
                Tekst(f, "tHaslo", "1234");
                Klik(f, "bZaloguj");
                f.Close();
            } : (Action)null))
            {
                var w = Polacz(fx, okna);
                Menu(w, "symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem_Click");
                Menu(w, "testWyświetlaczaKW3aToolStripMenuItem_Click");
                Menu(w, "pobranieDokumentówToolStripMenuItem_Click");
                // On an online printer the login, the display test and the document download are
                // all refused; the first captured text is left out of the comparison.
                Assert.Equal(new[] { "blad: Wpisz login i hasło", "blad: Funkcja niedostępna dla tej drukarki", "blad: Funkcja niedostępna dla tej drukarki",
                    "blad: Funkcja dostępna tylko dla kas wirtualnych" }, Teksty(okna).Skip(1));
            }
        }

        /// <summary>
        /// The folder a user picks in Mono's folder browser (the form of the dialog).
        /// </summary>
        static DialogResult? Folder(Form f, string folder)
        {
            // The folder is created first so that the program's later write into it has a target.
            Directory.CreateDirectory(folder);
            // Mono's folder browser keeps the chosen path in its owner's selectedPath field, so
            // setting that field and returning OK picks the folder as a user would.
            Fixture.Set(Fixture.Get(f, "owner"), "selectedPath", folder);
            return DialogResult.OK;
        }

        [Fact]
        public void VirtualRegisterLogsInShowsOnItsDisplayAndHandsOverItsDocuments()
        {
            string konfiguracja = null;
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(f =>
                f is virtualPrinter ? () => { Tekst(f, "tLogin", "kasjer"); Tekst(f, "tHaslo", "1234"); Klik(f, "bZaloguj"); } :
                f is KW3aDisplaySettings ? () =>
                {
                    // The configuration is saved, the box is cleared and the configuration is read
                    // back, so its final text proves that the device round-tripped the value.
                    Tekst(f, "tKonfiguracja", "A1\x1f" + "B2");
                    Klik(f, "bZapis");
                    Tekst(f, "tKonfiguracja", "");
                    Klik(f, "bOdczyt");
                    konfiguracja = P<TextBox>(f, "tKonfiguracja").Text;
                    Tekst(f, "tTekst", "Witamy");
                    Klik(f, "bTest");
                    Klik(f, "bZamknij");
                } : (Action)null,
                f => f.GetType().Name == "DialogForm" ? Folder(f, Path.Combine(fx.Stan, "pobrane")) : null))
            {
                // Seeds an identification record for a virtual register, so all three menu items
                // take their virtual-register paths.
                var w = Polacz(fx, okna, "R.XT.\tBKasa wirtualna\tC181\tDKW\tE2\tF1\tGFP\tHONLINE\tI0\tJAPL\x1e^P\tKINT\x1e^F");
                // The e-copy holds one receipt dated today, so the download has a document to
                // write out.
                File.WriteAllText(Path.Combine(fx.Stan, "ekopia.txt"), "@P\t1\t" + DateTime.Now.ToString("yyMMdd") + "\t1\n|PARAGON FISKALNY\n");
                Menu(w, "symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem_Click");
                Menu(w, "testWyświetlaczaKW3aToolStripMenuItem_Click");
                Menu(w, "pobranieDokumentówToolStripMenuItem_Click");
                Assert.Contains("Zalogowano do kasy wirtualnej.", okna.Wszystkie);
                Assert.Equal("A1\x1f" + "B2", konfiguracja);
                // The display test's text must reach the device's first display line.
                Assert.Equal("Witamy", Stan(fx, "s.wyswietlacz.1"));
                Assert.Equal("info: Dane zostały pobrane poprawnie", Teksty(okna).Last());
                // Program writes folder + "\" + name: a path with MONO_IOMAP=all, one name without.
                string pobrany = Directory.GetFiles(fx.Stan, "*JJ000001.txt", SearchOption.AllDirectories).Single(p => p.Contains("pobrane"));
                Assert.Contains("|PARAGON FISKALNY", File.ReadAllText(pobrany));
            }
        }

        [Fact]
        public void EReceiptIsPrintedItsQrCodePrintedAndItsLinkShown()
        {
            string link = null;
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(f =>
                f is printEReceipt ? () => { Klik(f, "bOK"); Klik(f, "bAnuluj"); } :
                f is viewEReceiptLink ? () => { link = P<TextBox>(f, "tLink").Text; Klik(f, "bZamknij"); } : (Action)null))
            {
                var w = Polacz(fx, okna);
                Menu(w, "wydrukOryginałuParagonuToolStripMenuItem_Click");
                Menu(w, "odczytLinkuDoParagonuToolStripMenuItem_Click");
                // With no e-copy, both menus report that there are no documents in the range, and
                // the link window never opens.
                Assert.Equal(2, okna.Teksty.Count(t => t.Contains("Brak dokumentów w podanym zakresie")));
                Assert.Null(link);
                // One receipt is written to the e-copy and the day's receipt counter is set to 1,
                // so the original, its QR code and its link all find document 1.
                File.WriteAllText(Path.Combine(fx.Stan, "ekopia.txt"), "@P\t1\t" + DateTime.Now.ToString("yyMMdd") + "\t1\n|PARAGON FISKALNY\n|Mleko 1 x 3,50 A\n");
                Stan(fx, "n.dz.paragony", "1");
                okna.Teksty.Clear();
                Menu(w, "wydrukOryginałuParagonuToolStripMenuItem_Click");
                Menu(w, "wydrukKoduQRToolStripMenuItem_Click");
                Menu(w, "odczytLinkuDoParagonuToolStripMenuItem_Click");
                // Both printouts, the original and the QR code, must be accepted; the paper shows
                // the copy marked "KOPIA" with its item line.
                Assert.Equal(2, Teksty(okna).Count(t => t == "info: Drukarka przyjęła zlecenie wydruku"));
                Assert.Contains("KOPIA", fx.Papier);
                Assert.Contains("Mleko 1 x 3,50 A", fx.Papier);
                // The expected link is the fixed prefix followed by R.FN. without its first
                // character and then "/1/1".
                Assert.Equal("https://esb.mf.gov.pl/e/" + Stan(fx, "R.FN.").Substring(1) + "/1/1", link);
            }
        }

        [Fact]
        public void FactoryServiceStopsBeforeItsWork()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik())
            {
                var w = Polacz(fx, okna);
                // Over LAN the factory service must refuse at once, because it needs USB or RS.
                Menu(w, "serwisFabrycznyToolStripMenuItem_Click");
                // Automatic port search is turned off so that the connection uses the serial port
                // chosen below.
                MainWnd.ustawienia.automatycznieWyszukujPorty = false;
                var cd = new connectDialog(w);
                P<TabControl>(cd, "taby").SelectedTab = P<TabPage>(cd, "tabBezposrednio");
                P<NumericUpDown>(cd, "nPortRS").Value = 1;
                P<ComboBox>(cd, "cPredkosc").SelectedItem = "115200";
                Fixture.Call(cd, "bPolacz_Click", null, EventArgs.Empty);
                Assert.True(w.ustawTypKasy());
                // Connected directly, on the identified firmware, the handler reports that the
                // program is current.
                Menu(w, "serwisFabrycznyToolStripMenuItem_Click");
                // With the E field changed to 1 and the device identified again, the handler goes
                // on to its Internet check, which fails because n.cpd is unset.
                Stan(fx, "R.XT.", Stan(fx, "R.XT.").Replace("\tE2\t", "\tE1\t"));
                Assert.True(w.ustawTypKasy());
                Menu(w, "serwisFabrycznyToolStripMenuItem_Click");
                Assert.Equal(new[] { "blad: Ta funkcja jest dostępna tylko przy połączeniu USB lub RS.", "info: Drukarka posiada aktualny program",
                    "blad: Brak połączenia internetowego!" }, Teksty(okna));
            }
        }

        [Fact]
        public void TechnicianLoginForTheFactoryServiceIsRefused()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(f => f is servicemanLoggerForm ? () =>
            {
                // The first login has empty fields and must be refused; the filled-in login is
                // then refused by the service server, and bAnuluj makes ShowDialog return Cancel.
                Klik(f, "bZaloguj");
                Tekst(f, "tLogin", "S123");
                Tekst(f, "tHaslo", "haslo");
                Klik(f, "bZaloguj");
                Klik(f, "bAnuluj");
            } : (Action)null))
            {
                var w = Polacz(fx, okna);
                Assert.Equal(DialogResult.Cancel, new servicemanLoggerForm(w, comm.podlaczonaDrukarka.numerUnikatowy, false).ShowDialog());
                Assert.Equal(new[] { "blad: Wpisz dane logowania serwisanta", "blad: Błąd logowania serwisanta:\nSerwer serwisowy niedostępny: logowanie serwisanta odrzucone" },
                    Teksty(okna).Skip(1));
            }
        }

        /// <summary>
        /// A printer of the older protocol (bitmaps in 450-byte pieces, YGR) holds one longer than
        /// the buffer it is read into: the last piece is cut to what is left of the buffer.
        /// </summary>
        [Fact]
        public void BitmapLongerThanTheBufferIsReadUpToTheBuffer()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik())
            {
                // Seeds an identification record of the older type and points R.YG.H4 at a bitmap
                // file, so reading bitmap 4 uses the pieced protocol.
                Polacz(fx, okna, "R.XT.\tBDrukarka MP\tC160\tDMP\tE1\tF1\tGFP\tHX\tI0\tJAPL\x1e^P\tKINT\x1e^F", "R.YG.H4\tbitmapa_YG_H4.bin");
                // Byte i of the 1000-byte bitmap holds i modulo 256, so any position shows which
                // source byte landed there.
                File.WriteAllBytes(Path.Combine(fx.Stan, "bitmapa_YG_H4.bin"), Enumerable.Range(0, 1000).Select(i => (byte)i).ToArray());
                // The buffer holds 950 bytes: two full pieces of 450 fill 900, and the third piece
                // of 100 is cut to the 50 bytes that remain.
                byte[] bufor = new byte[950];
                int rozmiar = 0;
                Assert.True(comm.odczytBitmapy(4, ref bufor, ref rozmiar));
                Assert.Equal(950, rozmiar);
                // The last byte of the buffer must be source byte 949, that is 949 modulo 256,
                // which is 181.
                Assert.Equal((byte)(949 % 256), bufor[949]);
            }
        }
    }
}
