using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ZALVATIA.Tests
{
    /// <summary>
    /// The Testy menu (printer state, status bytes, device tests, sample receipt and invoice,
    /// non-fiscal printout, sales preview and counters) run from MainWnd against the stand-in.
    /// </summary>
    public class SaleAndTestTests : IDisposable
    {
        /// <summary>
        /// The rates are separated by U+001E. The string is split before each field that starts
        /// with a digit because C#'s \x escape takes up to four hex digits: "\x1e08" would become
        /// the single character U+1E08. "\x1eZW" and "\x1e-" are safe because Z and - are not hex
        /// digits.
        /// </summary>
        const string Stawki = "A23,00\x1e" + "08,00\x1e" + "05,00\x1e" + "00,00\x1eZW\x1e-\x1e-";

        /// <summary>
        /// The test's answers to the windows a job opens (null: the default: OK, No to a question,
        /// the update offer ignored). Each runs posted to its window, so the windows it opens are
        /// answered in turn; the splash closes by itself.
        /// </summary>
        Func<Form, DialogResult?> skrypt = f => null;
        /// <summary>
        /// Maps each form seen to its final answer. The value stays null while its script is still
        /// pending, which keeps the form open.
        /// </summary>
        readonly Dictionary<Form, DialogResult?> widziane = new Dictionary<Form, DialogResult?>();
        readonly Fixture fx = new Fixture();
        readonly Okna okna;
        /// <summary>
        /// Only the first exception is kept, so a later one cannot hide the cause.
        /// </summary>
        Exception wyjatek;

        /// <summary>
        /// The hook is installed in the constructor, before any test code starts the program, so
        /// every window is answered from the first one on.
        /// </summary>
        public SaleAndTestTests() => okna = new Okna(Odpowiedz);

        public void Dispose()
        {
            okna.Dispose();
            fx.Dispose();
        }

        DialogResult? Odpowiedz(Form f)
        {
            if (f is Splash)
                return null;
            // Later calls return what the posted script recorded, null until it has run, and that
            // answer closes the form.
            if (widziane.TryGetValue(f, out var r))
                return r;
            // Marks the form as seen and pending before posting its script, so a call that arrives
            // before the script runs does not post it a second time.
            widziane[f] = null;
            f.BeginInvoke(new Action(() =>
            {
                if (f is connectDialog)
                {
                    Pole<TabControl>(f, "taby").SelectedTab = Pole<TabPage>(f, "tabLAN");
                    Pole<TextBox>(f, "tAdresIP").Text = "127.0.0.1";
                    Pole<NumericUpDown>(f, "mPort").Value = 8000;
                    Klik(f, "bPolacz_Click");
                    return;
                }
                DialogResult? o;
                // A failing script cancels its window and leaves the exception for Menu to
                // rethrow, instead of losing it inside the message loop.
                try { o = skrypt(f); }
                catch (Exception e) { wyjatek = wyjatek ?? e; o = DialogResult.Cancel; }
                // When the script gives no answer but one of the form's own buttons has already
                // set its DialogResult, that result is used.
                if (o == null && f.DialogResult != DialogResult.None)
                    o = f.DialogResult;
                // With no answer at all: No to a question, Cancel to the update offer, and OK to
                // everything else.
                widziane[f] = o ?? (f is pytanie ? DialogResult.No : f is updateQuestion ? DialogResult.Cancel : DialogResult.OK);
            }));
            return null;
        }

        /// <summary>
        /// MainWnd as the program starts it, connected by Operacje > Połącz as a user does: the
        /// connection window is filled in for the stand-in's LAN address and Połącz pressed.
        /// </summary>
        MainWnd Start(params string[] stan)
        {
            var w = fx.Start();
            // Waits for at most 500 pump rounds until the window allows closing, which marks its
            // startup work as done.
            for (int i = 0; i < 500 && !(bool)Fixture.Get(w, "moznaZamykac"); i++)
                Fixture.Pompuj(1);
            // Connects through the real menu item. The connection dialog it opens is filled in by
            // Odpowiedz.
            Menu(w, "polaczMenuItem_Click");
            // On failure, the texts of every window seen are shown as the message.
            Assert.True(MainWnd.polaczonyZKasa, okna.Wszystkie);
            // The arguments come in key and value pairs. For example, Start("R.FT.", Stawki) sets
            // one key, and an odd count fails on the missing value.
            for (int i = 0; i < stan.Length; i += 2)
                Stan(stan[i], stan[i + 1]);
            return w;
        }

        /// <summary>
        /// Sets a key of the stand-in's state (null removes it), as its switches are set.
        /// </summary>
        void Stan(string klucz, string wartosc)
        {
            string plik = Path.Combine(fx.Stan, "winip_stan.txt");
            // Dropping every line for the key before adding it means the new value replaces the
            // old one instead of sitting beside it. A null value only removes the key.
            var linie = File.ReadAllLines(plik).Where(l => !l.StartsWith(klucz + "\t")).ToList();
            if (wartosc != null)
                linie.Add(klucz + "\t" + wartosc);
            File.WriteAllLines(plik, linie);
        }

        /// <summary>
        /// Returns the value of the first line with the key, or null when the key is absent.
        /// </summary>
        string Stan(string klucz) =>
            File.ReadAllLines(Path.Combine(fx.Stan, "winip_stan.txt")).Where(l => l.StartsWith(klucz + "\t")).Select(l => l.Substring(klucz.Length + 1)).FirstOrDefault();

        const BindingFlags Wszystkie = BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// A button's click handler or a field of a form, also where its base form declares it.
        /// </summary>
        static void Klik(object o, string nazwa)
        {
            // Starts at the runtime type and walks up through base types, so a handler declared on
            // a base form is still found.
            var t = o.GetType();
            while (t.GetMethod(nazwa, Wszystkie) == null) t = t.BaseType;
            // The handler receives a null sender and empty arguments, as a click would.
            t.GetMethod(nazwa, Wszystkie).Invoke(o, new object[] { null, EventArgs.Empty });
        }

        static T Pole<T>(object o, string nazwa)
        {
            // Walks up the base types in the same way as Klik, so controls declared on a base form
            // are reachable.
            var t = o.GetType();
            while (t.GetField(nazwa, Wszystkie) == null) t = t.BaseType;
            return (T)t.GetField(nazwa, Wszystkie).GetValue(o);
        }

        /// <summary>
        /// A menu item's handler run as a click; a fault of the test's answers ends the test.
        /// </summary>
        void Menu(MainWnd w, string nazwa)
        {
            Klik(w, nazwa);
            // A script failure raised inside the message loop is surfaced here, wrapped, so the
            // test fails at the job that caused it.
            if (wyjatek != null)
                throw new Exception("odpowiedź", wyjatek);
        }

        [Fact]
        public void PrinterStateTellsWhetherAReceiptAndAnInvoiceCanBeIssued()
        {
            var w = Start("R.FT.", Stawki);
            Menu(w, "stanDrukarkiToolStripMenuItem_Click");
            Assert.Contains("Paragon może zostać wystawiony\nFaktura może zostać wystawiona", okna.Wszystkie);
            // With no paper, both the receipt and the invoice are refused with the same reason.
            Stan("n.brakPapieru", "1");
            Menu(w, "stanDrukarkiToolStripMenuItem_Click");
            Assert.Contains("Nie można wystawić paragonu: Brak papieru\nNie można wystawić faktury: Brak papieru", okna.Wszystkie);
            // Paper is restored before the next case so that only the read-only memory and the
            // missing invoice option remain as reasons.
            Stan("n.brakPapieru", null);
            Stan("n.tylkoOdczyt", "1");
            Stan("n.faktury", "0");
            Menu(w, "stanDrukarkiToolStripMenuItem_Click");
            Assert.Contains("Nie można wystawić paragonu: Pamięć fiskalna w trybie tylko do odczytu\nUrządzenie nie ma opcji wystawiania faktur", okna.Wszystkie);
        }

        [Fact]
        public void StatusBytesShowThePaperAndFiscalMemoryStateOfTheStandIn()
        {
            var w = Start();
            string przed = null, po = null;
            skrypt = f =>
            {
                if (!(f is currStateDialog)) return null;
                przed = Pole<TextBox>(f, "tStan").Text;
                Stan("n.brakPapieru", "1");
                Stan("n.tylkoOdczyt", "1");
                Klik(f, "bOdswiez_Click");
                po = Pole<TextBox>(f, "tStan").Text;
                return DialogResult.Cancel;
            };
            Menu(w, "bajtyStatusuToolStripMenuItem_Click");
            Assert.Contains("Bajt 2: 00000000   bity: brak\r\n", przed);
            // 0x0C has bits 2 and 3 set. After the state change it is 0x08, with only bit 3 set.
            // Byte 2 goes from 0 to 0x02, which is bit 1.
            Assert.Contains("Bajt 6: 0000000C   bity: 2, 3\r\n", przed);
            Assert.Contains("Wykonano raportów dobowych: 0\r\nWolnych raportów dobowych: 1830\r\nAdres MAC: 00:1A:2B:3C:4D:5E", przed);
            Assert.Contains("Bajt 2: 00000002   bity: 1\r\n", po);
            Assert.Contains("Bajt 6: 00000008   bity: 3\r\n", po);
        }

        [Fact]
        public void MechanismDrawerAndCutterTestsReachThePrinter()
        {
            var w = Start();
            Menu(w, "testmechanizmuDrukującegoToolStripMenuItem_Click");
            Assert.Contains("Test został wydrukowany prawidłowo", okna.Wszystkie);
            Assert.Contains("TEST MECHANIZMU DRUKUJĄCEGO", fx.Papier);
            Menu(w, "testszufladyToolStripMenuItem_Click");
            Assert.Equal("1", Stan("n.szuflada"));

            Menu(w, "cięciePełneToolStripMenuItem_Click");
            Menu(w, "cięcieCzęścioweToolStripMenuItem_Click");
            Assert.Contains("(cięcie pełne)", fx.Papier);
            Assert.Contains("(cięcie częściowe)", fx.Papier);
            Assert.Contains("Wysłano rozkaz testu obcinacza", okna.Wszystkie);
        }

        [Fact]
        public void FiscalMemoryTestAsksFirstAndStopsAfter256Runs()
        {
            var w = Start("n.testyFM", "255");
            // The default answer refuses the opening question, so the count must stay at 255.
            Menu(w, "testpamięciFiskalnejToolStripMenuItem_Click");
            Assert.Equal("255", Stan("n.testyFM"));
            skrypt = f => f is pytanie ? DialogResult.Yes : (DialogResult?)null;
            Menu(w, "testpamięciFiskalnejToolStripMenuItem_Click");
            Assert.Equal("256", Stan("n.testyFM"));
            Assert.Contains("Test zapisu/odczytu pamięci fiskalnej został wykonany prawidłowo", okna.Wszystkie);
            // Only the windows opened by the third run are examined, ignoring any update window.
            int ile = okna.Teksty.Count;
            Menu(w, "testpamięciFiskalnejToolStripMenuItem_Click");
            Assert.Contains("info: Wykonano maksymalną liczbę 256 testów", okna.Teksty.Skip(ile).Single(t => !t.StartsWith("update")));
            // Of the three runs, only the agreed one printed a test.
            Assert.Single(fx.Papier.Split(new[] { "TEST PAMIĘCI FISKALNEJ" }, StringSplitOptions.None).Skip(1));
        }

        [Fact]
        public void PrintingStopsWithoutPaperAndResumesWhenPaperRanOut()
        {
            // While paper is missing, printing is refused outright and the paper stays empty.
            var w = Start("n.brakPapieru", "1");
            Menu(w, "testmechanizmuDrukującegoToolStripMenuItem_Click");
            Assert.Contains("Brak papieru w drukarce. Nie można drukować.", okna.Wszystkie);
            Assert.Equal("", fx.Papier);
            Stan("n.brakPapieru", null);
            Stan("n.koniecPapieru", "1");
            skrypt = f => f is pytanie ? DialogResult.Yes : (DialogResult?)null;
            Menu(w, "testmechanizmuDrukującegoToolStripMenuItem_Click");
            Assert.Contains("Wydruk został zatrzymany z powodu braku papieru", okna.Wszystkie);
            Assert.Null(Stan("n.koniecPapieru"));
            Assert.Contains("TEST MECHANIZMU DRUKUJĄCEGO", fx.Papier);
        }

        [Fact]
        public void PaperFeedTestFeedsTheLinesAndKeepsThemForTheNextRun()
        {
            var w = Start();
            skrypt = f =>
            {
                if (!(f is paperFeedTest)) return null;
                Pole<NumericUpDown>(f, "nIloscLinii").Value = 3;
                Klik(f, "bWykonaj_Click");
                Pole<RadioButton>(f, "rWsuniecie").Checked = true;
                Pole<NumericUpDown>(f, "nIloscLinii").Value = 4;
                Klik(f, "bWykonaj_Click");
                return DialogResult.Cancel;
            };
            Menu(w, "testWysuwuMenuItem_Click");
            Assert.Equal("\n\n\n", fx.Papier);
            Assert.Equal("4", Stan("n.wsuniete"));
            Assert.Contains("Wykonano prawidłowo", okna.Wszystkie);

            decimal linie = 0;
            bool wsuniecie = false;
            // At the second opening the form must come back with the last count and direction.
            skrypt = f =>
            {
                if (!(f is paperFeedTest)) return null;
                linie = Pole<NumericUpDown>(f, "nIloscLinii").Value;
                wsuniecie = Pole<RadioButton>(f, "rWsuniecie").Checked;
                return DialogResult.Cancel;
            };
            Menu(w, "testWysuwuMenuItem_Click");
            Assert.Equal(4, linie);
            Assert.True(wsuniecie);
        }

        /// <summary>
        /// Fills receiptLine with name, rate, quantity, price and its discount (radio name, value)
        /// and presses Dodaj.
        /// </summary>
        static void Pozycja(Form f, string nazwa, string stawka, decimal ilosc, decimal cena, string rabat = "rRabatCBrak", decimal wartosc = 0)
        {
            Pole<TextBox>(f, "tNazwaTowaru").Text = nazwa;
            Pole<ComboBox>(f, "mStawka").Text = stawka;
            Pole<NumericUpDown>(f, "nIlosc").Value = ilosc;
            Pole<NumericUpDown>(f, "nCena").Value = cena;
            Pole<RadioButton>(f, rabat).Checked = true;
            // A value is set only for a discount that has one. The field is picked by the radio's
            // name: amount for Kwotowy, percent otherwise.
            if (wartosc > 0)
                Pole<NumericUpDown>(f, rabat.Contains("Kwotowy") ? "rRabatCKwotowyWartosc" : "rRabatCProcentowyWartosc").Value = wartosc;
            Klik(f, "pDodaj_Click");
        }

        [Fact]
        public void SampleReceiptSellsItemsPackagingAndAddOnAndTakesThreePayments()
        {
            var w = Start("R.FT.", Stawki);
            // The first line is 2 × 4,50 = 9,00 − 1,00 = 8,00 at rate A. The second is 1,5 × 3,20
            // = 4,80 + 10 % (0,48) = 5,28 at rate B.
            var pozycje = new Queue<Action<Form>>(new Action<Form>[] {
                f => Pozycja(f, "Chleb", "A", 2, 4.5m, "rRabatCKwotowy", 1),
                f => Pozycja(f, "Mleko", "B", 1.5m, 3.2m, "rNarzutCProcentowy", 10) });
            skrypt = f =>
            {
                if (f is receiptLine)
                    pozycje.Dequeue()(f);
                else if (f is packageLine)
                {
                    // a fractional quantity keeps its decimal comma: 2,5 x 0,40
                    Pole<NumericUpDown>(f, "nIlosc").Value = 2.5m;
                    Pole<NumericUpDown>(f, "nCena").Value = 0.4m;
                    Pole<TextBox>(f, "tNazwaOpakowania").Text = "Butelka";
                    Pole<RadioButton>(f, "rZwrot").Checked = true;
                    // The package form is confirmed under Polish culture and the thread's culture
                    // is restored afterwards.
                    var kultura = Thread.CurrentThread.CurrentCulture;
                    Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("pl-PL");
                    Klik(f, "pDodaj_Click");
                    Thread.CurrentThread.CurrentCulture = kultura;
                }
                else if (f is nonFiscalPrintOutForm)
                {
                    Pole<TextBox>(f, "tLinia").Text = "Dziękujemy";
                    Klik(f, "pDrukuj_Click");
                }
                else if (f is exReceipt)
                {
                    // Two sale lines, one package and one add-on are added. Each opens its own
                    // form, which is answered by the branches above.
                    Klik(f, "pDodajPozycje_Click");
                    Klik(f, "pDodajPozycje_Click");
                    Klik(f, "pDodajOpakowanie_Click");
                    Klik(f, "pDodajDodatek_Click");
                    Pole<ComboBox>(f, "mRabat").SelectedIndex = 2;
                    Pole<NumericUpDown>(f, "nRabat").Value = 10;
                    Pole<NumericUpDown>(f, "nGotowka").Value = 5;
                    Pole<NumericUpDown>(f, "nKarta").Value = 5;
                    // One unit of foreign currency at a rate of 4,30 counts as 4,30 PLN toward the
                    // payment.
                    Pole<NumericUpDown>(f, "nWalutaObca").Value = 1;
                    Pole<NumericUpDown>(f, "nKurs").Value = 4.3m;
                    Pole<CheckBox>(f, "cDaneKlienta").Checked = true;
                    Pole<TextBox>(f, "tTelefon").Text = "600100200";
                    Pole<TextBox>(f, "tInne").Text = "Nr: 5";
                    Pole<CheckBox>(f, "cInne").Checked = false;
                    Pole<CheckBox>(f, "cDrukujQR").Checked = true;
                    Klik(f, "pDrukuj_Click");
                    return DialogResult.Cancel;
                }
                return null;
            };
            Menu(w, "przykładowyParagonToolStripMenuItem_Click");
            Assert.Contains("Wydrukowano prawidłowo", okna.Wszystkie);
            string p = fx.Papier;
            Assert.Contains("Dziękujemy\nChleb\n2 sztuka x 4,50                   9,00 A\n  rabat                          -1,00 A\n", p);
            Assert.Contains("1,5 sztuka x 3,20                 4,80 B\n  narzut                          0,48 B\n", p);
            // 10 % of the whole 13,28 (8,00 A + 5,28 B) is 1,33, spread in proportion: 0,80 on A, 0,53 on B
            Assert.Contains("Zwrot opakowania Butelka           -1,00\nRabat                              -1,33\n", p);
            Assert.Contains("Sprzedaż opodatkowana A             7,20\n", p);
            Assert.Contains("Sprzedaż opodatkowana B             4,75\n", p);
            // 11,95 after the discount, minus the 1,00 bottle return, is 10,95.
            Assert.Contains("SUMA PLN                           10,95\nGotówka                             5,00\nKarta                               5,00\n", p);
            // Payments of 5,00 + 5,00 + 4,30 = 14,30 leave 3,35 of change.
            Assert.Contains("EUR                             1,00\nGotówka (reszta)                    3,35\n", p);
            Assert.Contains("Telefon: 600100200\n[kod QR e-paragonu]", p);
            Assert.Equal("1", Stan("n.dz.paragony"));
            var lista = new List<string>();
            string inne = null;
            // The second opening only records the list and the client text it restores.
            skrypt = f => { if (f is exReceipt) { lista.AddRange(Pole<ListBox>(f, "lista").Items.Cast<string>()); inne = Pole<TextBox>(f, "tInne").Text; } return null; };
            Menu(w, "przykładowyParagonToolStripMenuItem_Click");
            Assert.Equal(4, lista.Count);
            Assert.StartsWith("Mleko ; 1", lista[1]);
            Assert.StartsWith("Opakowanie Butelka", lista[2]);
            Assert.Equal("Dodatek: tekst Dziękujemy", lista[3]);
            // the client's text comes back with its colon
            Assert.Equal("Nr: 5", inne);
        }

        [Fact]
        public void SampleInvoiceCarriesItsDataAndSettlesAnAdvanceInACultureWithADecimalPoint()
        {
            var kultura = Thread.CurrentThread.CurrentCulture;
            // The invoice is run under a culture with a decimal point, and the culture is always
            // restored in finally.
            Thread.CurrentThread.CurrentCulture = new System.Globalization.CultureInfo("en-US");
            try
            {
                var w = Start("R.FT.", Stawki);
                skrypt = f =>
                {
                    if (f is receiptLine)
                    {
                        // An advance of 2,50 settled on a price of 100 prints as a -2,50 discount
                        // and leaves 97,50, paid fully by card.
                        Pole<CheckBox>(f, "cRozliczZaliczke").Checked = true;
                        Pole<NumericUpDown>(f, "nRozliczZaliczke").Value = 2.5m;
                        Pozycja(f, "Szafka", "A", 1, 100);
                    }
                    else if (f is exInvoice)
                    {
                        Klik(f, "pDodajPozycje_Click");
                        Pole<TextBox>(f, "tNumerFaktury").Text = "FV/7/2026";
                        Pole<TextBox>(f, "tSprzedawca").Text = "Firma Sp. z o.o.\r\nul. Długa 1";
                        Pole<TextBox>(f, "tOdbiorca").Text = "Jan Kowalski\r\n\r\nNIP 5250000009";
                        Pole<TextBox>(f, "tTermin").Text = "14 dni";
                        Pole<TextBox>(f, "tRodzaj").Text = "przelew";
                        Pole<CheckBox>(f, "cPodpis").Checked = true;
                        Pole<NumericUpDown>(f, "nKarta").Value = 97.5m;
                        Klik(f, "pDrukuj_Click");
                        return DialogResult.Cancel;
                    }
                    return null;
                };
                Menu(w, "przykładowaFakturaToolStripMenuItem_Click");
                string p = fx.Papier;
                // Line breaks in the seller's text become ", ", and the empty line in the buyer's
                // text is dropped.
                Assert.Contains("FAKTURA VAT nr FV/7/2026\nSprzedawca: Firma Sp. z o.o., ul. Długa 1\nNabywca: Jan Kowalski, NIP 5250000009\n"
                    + "Termin płatności: 14 dni\nForma płatności: przelew\n", p);
                Assert.Contains("Rabat Szafka                     -2,50 A\n", p);
                Assert.Contains("SUMA PLN                           97,50\nKarta                              97,50\n", p);
                Assert.Contains("Podpis sprzedawcy", p);
                Assert.Equal("1", Stan("n.faktury.razem"));
            }
            finally
            {
                Thread.CurrentThread.CurrentCulture = kultura;
            }
        }

        [Fact]
        public void SampleReceiptRefusesAnEmptyDocumentAndCancelsOneTheDeviceRejects()
        {
            var w = Start("R.FT.", Stawki);
            // The first line has an empty name. The second, set by Zmień, has quantity 0.
            var pozycje = new Queue<Action<Form>>(new Action<Form>[] { f => Pozycja(f, "", "A", 1, 2), f => Pozycja(f, "Sok", "A", 0, 2) });
            skrypt = f =>
            {
                if (f is receiptLine)
                    pozycje.Dequeue()(f);
                else if (f is exReceipt)
                {
                    // The first print has no lines and must be refused before anything is sent.
                    Klik(f, "pDrukuj_Click");
                    Klik(f, "pDodajPozycje_Click");
                    Klik(f, "pDrukuj_Click");
                    Pole<ListBox>(f, "lista").SelectedIndex = 0;
                    Klik(f, "pZmien_Click");
                    Klik(f, "pDrukuj_Click");
                    return DialogResult.Cancel;
                }
                return null;
            };
            Menu(w, "przykładowyParagonToolStripMenuItem_Click");
            var bledy = okna.Teksty.Where(t => t.StartsWith("blad")).ToList();
            Assert.Equal(3, bledy.Count);
            Assert.Contains("Dodaj co najmniej jedną pozycję sprzedaży", bledy[0]);
            Assert.Contains("Błąd w nazwie towaru", bledy[1]);
            Assert.Contains("Niepoprawne dane w pliku wejściowym", bledy[2]);
            Assert.Equal(2, fx.Papier.Split(new[] { "PARAGON ANULOWANY" }, StringSplitOptions.None).Length - 1);
            Assert.Null(Stan("n.dz.paragony"));
        }

        [Fact]
        public void NonFiscalPrintoutPrintsALineAndAListOnceAndAsASeriesAndKeepsTheList()
        {
            // This state key makes graphic 2 programmed, while graphic 5 is left unprogrammed.
            var w = Start("R.YG.H2", "grafika");
            int naLiscie = 0;
            skrypt = f =>
            {
                if (!(f is nonFiscalPrintOutForm)) return null;
                var lista = Pole<ListBox>(f, "listaFormatek");
                naLiscie = lista.Items.Count;
                // When the list is already filled from a previous run, only its size is recorded
                // and the form is cancelled.
                if (naLiscie > 0) return DialogResult.Cancel;
                Pole<TextBox>(f, "tLinia").Text = "Promocja";
                Pole<CheckBox>(f, "cCentruj").Checked = true;
                Klik(f, "pDrukuj_Click");
                Pole<CheckBox>(f, "cCentruj").Checked = false;
                Klik(f, "bDodajDoListy_Click");
                Pole<RadioButton>(f, "rKod128").Checked = true;
                Pole<TextBox>(f, "tKodC128").Text = "12345678";
                Klik(f, "bDodajDoListy_Click");
                Pole<RadioButton>(f, "rQR").Checked = true;
                Pole<RichTextBox>(f, "poleQR").Text = "https://e.example/1";
                Klik(f, "bDodajDoListy_Click");
                Pole<RadioButton>(f, "rGrafika").Checked = true;
                Pole<RadioButton>(f, "rWygaszacz2").Checked = true;
                Klik(f, "bDodajDoListy_Click");
                // The list is printed once and then as a series of 2, so the four-entry block
                // appears three times.
                Klik(f, "bDrukujListe_Click");
                Pole<NumericUpDown>(f, "nIleRazyWSerii").Value = 2;
                Klik(f, "bWydrukujSerie_Click");
                // Graphic 5 is not programmed, so printing it produces a message and no graphic
                // line.
                Pole<RadioButton>(f, "rWygaszacz5").Checked = true;
                Klik(f, "pDrukuj_Click");
                return DialogResult.Cancel;
            };
            Menu(w, "niefiskalnyMenuItem9_Click");
            string p = fx.Papier;
            Assert.Contains("NIEFISKALNY\n                Promocja\nWydruk 1", p);
            Assert.Equal(3, p.Split(new[] { "Promocja\n[kod kreskowy: 12345678]\n[kod QR: https://e.example/1]\n[grafika nr 2]\n" }, StringSplitOptions.None).Length - 1);
            Assert.Contains("Zakończono wydruk seryjny", okna.Wszystkie);
            Assert.Contains("Wybrana bitmapa nie jest jeszcze zaprogramowana", okna.Wszystkie);
            Assert.DoesNotContain("[grafika nr 5]", p);
            Menu(w, "niefiskalnyMenuItem9_Click");
            Assert.Equal(4, naLiscie);
        }

        [Fact]
        public void QrCodeGoesOnTheDisplayOnlyOfTheTypeThatHasOne()
        {
            var w = Start();
            skrypt = f =>
            {
                if (!(f is nonFiscalPrintOutForm)) return null;
                Pole<RadioButton>(f, "rQR").Checked = true;
                Pole<RichTextBox>(f, "poleQR").Text = "https://e.example/2";
                Klik(f, "pWyswietlQR_Click");
                return DialogResult.Cancel;
            };
            Menu(w, "niefiskalnyMenuItem9_Click");
            Assert.Contains("Funkcja niedostępna dla tej drukarki", okna.Wszystkie);
            Assert.Null(Stan("s.wyswietlacz"));
            Stan("R.XT.", Stan("R.XT.").Replace("\tC173\t", "\tC149\t"));
            Menu(w, "polaczMenuItem_Click");
            Assert.Equal(149, comm.podlaczonaDrukarka.typDrukarki);
            Menu(w, "niefiskalnyMenuItem9_Click");
            Assert.Equal("QR https://e.example/2", Stan("s.wyswietlacz"));
            Assert.Contains("Kod wyświetlono prawidłowo", okna.Wszystkie);
        }

        [Fact]
        public void SalesPreviewAndCountersShowTheSaleMade()
        {
            var w = Start("R.FT.", Stawki);
            var widok = new List<string>();
            skrypt = f =>
            {
                if (f is receiptLine)
                    Pozycja(f, "Kawa", "B", 2, 12.25m);
                else if (f is exReceipt)
                {
                    Klik(f, "pDodajPozycje_Click");
                    Pole<CheckBox>(f, "cSzuflada").Checked = true;
                    Klik(f, "pDrukuj_Click");
                    return DialogResult.Cancel;
                }
                else if (f is countersViewForm)
                    widok.AddRange(Pole<ListBox>(f, "lLiczniki").Items.Cast<string>());
                return null;
            };
            Menu(w, "przykładowyParagonToolStripMenuItem_Click");
            Menu(w, "podgladSprzedażyToolStripMenuItem_Click");
            Assert.Contains("Sprzedaż paragonowa w stawce B:24,50", widok);
            Assert.Contains("Sprzedaż paragonowa w stawce A:0,00", widok);
            Assert.Contains("Numer ostatniego paragonu: 1", widok);
            Assert.Contains("Numer ostatniej faktury: 0", widok);
            widok.Clear();
            // The counters reuse the same form type, so the cleared list is refilled by the same
            // branch of the script.
            Menu(w, "licznikiToolStripMenuItem_Click");
            Assert.Contains("Dobowy licznik paragonów: 1", widok);
            Assert.Contains("Licznik wydruków: 1", widok);
            Assert.Contains("Liczba zajętych pozycji w bazie towarowej: 1", widok);
            Assert.Contains("Pozostało raportów dobowych do wykonania: 1830", widok);
            Assert.Equal("1", Stan("n.szuflada"));
        }
    }
}
