using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZALVATIA.Tests
{
    /// <summary>
    /// The report and electronic-copy jobs run from MainWnd's menus and desktop buttons against
    /// the device stand-in (a fiscal online printer of type 173).
    /// </summary>
    public class ReportTests
    {
        /// <summary>
        /// MainWnd started as Fixture.Start does, but with its update check taken as done (its
        /// question could open after the test), and connected over LAN through connectDialog's own
        /// Connect button.
        /// </summary>
        static MainWnd Polacz(Fixture fx)
        {
            // These lists are static and outlive any one window, so they are emptied before a new
            // MainWnd is built; otherwise entries from an earlier test would carry over.
            MainWnd.methodList.Clear();
            MainWnd.toolTips.Clear();
            var w = new MainWnd(new string[0]);
            // This is set before Show so that Load already treats the update check as done.
            Fixture.Set(w, "juzSprawdzalemAktualizacje", true);
            // The Load handler runs during Show. It points the working directory and the report
            // file at the fixture's program folder and turns off automatic connecting, so that the
            // only connection is the one made below.
            w.Load += (s, e) =>
            {
                Directory.SetCurrentDirectory(fx.Program);
                constants.plikRaportu = Path.Combine(fx.Program, "raport.txt");
                MainWnd.ustawienia.laczAutomatycznie = false;
            };
            w.Show();
            // This gives the window's startup work its turns before the connection dialog is
            // built.
            Fixture.Pompuj(20);
            // The dialog is never shown. Its private controls are filled by reflection, and its
            // Connect handler is called directly, so no modal loop is needed.
            var cd = new connectDialog(w);
            ((TabControl)Fixture.Get(cd, "taby")).SelectedTab = (TabPage)Fixture.Get(cd, "tabLAN");
            ((TextBox)Fixture.Get(cd, "tAdresIP")).Text = "127.0.0.1";
            ((NumericUpDown)Fixture.Get(cd, "mPort")).Value = 8000;
            Fixture.Call(cd, "bPolacz_Click", null, EventArgs.Empty);
            // Every test relies on a live connection, so a failed connect stops the test here
            // rather than in a later assertion.
            Assert.True(MainWnd.polaczonyZKasa);
            return w;
        }

        /// <summary>
        /// Lines added to the stand-in's state after the factory one (a later key wins).
        /// </summary>
        static void Stan(Fixture fx, params string[] linie) =>
            File.AppendAllText(Path.Combine(fx.Stan, "winip_stan.txt"), string.Join("\n", linie) + "\n");

        /// <summary>
        /// A printer fiscalised with rates A 23% and B 8%.
        /// </summary>
        static void Fiskalna(Fixture fx) => Stan(fx, "n.fiskalna\t1", "s.dataFisk\t260101", "R.FT.\tA23,00\u001e08,00");

        /// <summary>
        /// A user at the modal windows: No to the old-version question, the given answer to the
        /// others, OK to messages and viewers; a form named in formy is filled in by its action
        /// (run from the message loop, so the windows it opens are answered too), then closed.
        /// </summary>
        static Okna Uzytkownik(DialogResult pytania, params (Type typ, Action<Form> akcja)[] formy)
        {
            // Tracks, per form, whether its action is still pending (false) or has finished
            // (true). A form missing from the map has not been seen yet.
            var gotowe = new Dictionary<Form, bool>();
            return new Okna(f =>
            {
                // Returning null leaves the splash alone, so it closes on its own.
                if (f is Splash) return null;
                // An old-version question is always refused. Any other question gets the answer
                // passed to Uzytkownik.
                if (f is pytanie) return Okna.Tekst(f).Contains("wersj") ? DialogResult.No : pytania;
                if (f is info || f is blad || f is textViewer) return DialogResult.OK;
                // FirstOrDefault on the tuple array yields a default tuple when no type matches,
                // so akcja is null and the form is cancelled.
                Action<Form> akcja = formy.FirstOrDefault(x => x.typ == f.GetType()).akcja;
                if (akcja == null) return DialogResult.Cancel;
                // The first time a form is seen, its action is posted and the form is left open.
                // On later calls it stays open while the action is pending, and it is cancelled
                // once the action has finished.
                if (!gotowe.TryGetValue(f, out bool g))
                {
                    gotowe[f] = false;
                    // Posting through BeginInvoke runs the action inside the form's own message
                    // loop. Any window the action opens is then answered by this same callback
                    // instead of blocking the test.
                    f.BeginInvoke(new Action(() => { akcja(f); gotowe[f] = true; }));
                    return null;
                }
                return g ? DialogResult.Cancel : (DialogResult?)null;
            });
        }

        /// <summary>
        /// Calls the handler with a null sender, as a click would, then pumps so that posted work
        /// and the windows it opens finish before the test asserts.
        /// </summary>
        static void Menu(MainWnd w, string handler)
        {
            Fixture.Call(w, handler, null, EventArgs.Empty);
            Fixture.Pompuj(5);
        }

        static void Zaznacz(Form f, string radio) => ((RadioButton)Fixture.Get(f, radio)).Checked = true;

        static void Kliknij(object o, string handler) => Fixture.Call(o, handler, null, EventArgs.Empty);

        /// <summary>
        /// A receipt of one line sold at rate A, through comm as the sample receipt sends it.
        /// </summary>
        static void Paragon(string cena)
        {
            // Empty description lines and an empty discount object give a single plain sale line
            // at rate A.
            var l = new receiptLineObject { nazwa = "Chleb", stawka = "A", ilosc = "1", jednostka = "szt", cena = cena, rabat = new discountSurchargeObject(), liniaOpisu1 = "", liniaOpisu2 = "", liniaOpisu3 = "" };
            // No package lines and no extra lines are sent, so the receipt holds only this sale.
            Assert.True(comm.paragon(new List<receiptLineObject> { l }, new List<packageLineObject>(), new List<extraLine>(), new discountSurchargeObject(), "", "", false, false, 0));
            // The receipt is closed for the same amount as the price and with no payment lines.
            // For example, Paragon("12,30") totals 12,30.
            Assert.True(comm.zakonczDokumentSprzedazy(cena, new List<liniaPlatnosci>(), false));
        }

        /// <summary>
        /// Returns null when either the key or the value is missing, because both lookups go
        /// through ?.
        /// </summary>
        static string Rejestr(string nazwa)
        {
            using (var k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\ZALVATIA"))
                return k?.GetValue(nazwa)?.ToString();
        }

        /// <summary>
        /// A desktop button with function parameters is the shortcut that pDodaj_Click creates.
        /// Single fails the test if there is none or more than one.
        /// </summary>
        static panBut Przycisk(MainWnd w) => w.Controls.OfType<panBut>().Single(p => p.parametryFunkcji != null);

        [Fact]
        public void DailyReportAsksWithoutSalesThenClosesTheDay()
        {
            // The first run refuses the question about a day without sales, so nothing may be
            // printed.
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(DialogResult.No))
            {
                var w = Polacz(fx);
                Menu(w, "raportDobowyMenuItem_Click_1");
                Assert.Contains("nie wystawiano paragonów ani faktur", okna.Wszystkie);
                Assert.Equal("", fx.Papier);
            }
            // The second run agrees. Two reports in a row must then be numbered 1 and 2, and only
            // the confirmation for number 2 is checked.
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(DialogResult.Yes))
            {
                var w = Polacz(fx);
                Menu(w, "raportDobowyMenuItem_Click_1");
                Menu(w, "raportDobowyMenuItem_Click_1");
                Assert.Contains("Raport dobowy numer 2 został wydrukowany", okna.Wszystkie);
                Assert.Contains("Numer raportu                          2", fx.Papier);
            }
        }

        [Fact]
        public void DailyReportOnAVirtualRegisterShowsItsCopy()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(DialogResult.Yes))
            {
                // The appended state line only takes effect at the next command, so it is added
                // after connecting, while the connection still reports type 173.
                var w = Polacz(fx);
                // the same printer answering as a virtual register, type 177, from the next command on
                Stan(fx, "R.XT.\tBKasa wirtualna\tC177\tDFP-ZAST\tE2\tF1\tGFP\tHONLINE\tI0\tJAPL\u001e^P\tKINT\u001e^F");
                Menu(w, "raportDobowyMenuItem_Click_1");
                // A virtual register prints nothing on paper. The report is expected in exactly
                // one textViewer window.
                string podglad = okna.Teksty.Single(t => t.StartsWith("textViewer"));
                Assert.Contains("RAPORT DOBOWY", podglad);
                Assert.Contains("Numer raportu                          1", podglad);
            }
        }

        [Fact]
        public void FinancialModuleAndBlockedGoodsReportsPrintOrShow()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(DialogResult.No))
            {
                var w = Polacz(fx);
                Menu(w, "raportFinansowyStripMenuItem9_Click");
                Menu(w, "wydrukToolStripMenuItem_Click_1");
                Menu(w, "raportTowarowZablokowaychStripMenuItem9_Click");
                Assert.Contains("RAPORT FINANSOWY X", fx.Papier);
                Assert.Contains("RAPORT STANU MODUŁU", fx.Papier);
                Assert.Contains("TOWARY ZABLOKOWANE", fx.Papier);
                // A snapshot of the paper, so the preview below can be checked to have printed
                // nothing.
                string papier = fx.Papier;
                Menu(w, "raportStanuModuluPodlgad_Click");
                Assert.Equal(papier, fx.Papier);
                // The preview handler shows the module state in a viewer instead of printing it.
                Assert.Contains("Numer fabryczny             ZST 00000173", okna.Teksty.Single(t => t.StartsWith("textViewer")));
            }
        }

        [Fact]
        public void DescriptionsCopyHistoryAndSDCardAreRefusedOnAnOnlinePrinter()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(DialogResult.No))
            {
                var w = Polacz(fx);
                // Each of the four handlers is run once, and each must be refused with its own
                // message.
                foreach (string h in new[] { "raportOpisowMenuItem10_Click", "raportHistoriiKopii_Click", "inicjowanieKartyToolStripMenuItem_Click", "zamknięcieKartyToolStripMenuItem_Click" })
                    Menu(w, h);
                // Exactly four refusals and an empty paper show that none of the jobs reached the
                // printer.
                Assert.Equal(4, okna.Teksty.Count(t => t.Contains("Funkcja niedostępna dla tej drukarki")));
                Assert.Equal("", fx.Papier);
            }
        }

        [Fact]
        public void CashInCashOutAndShiftReportPrintThroughShiftReportForm()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(DialogResult.No, (typeof(shiftReportForm), f =>
            {
                ((TextBox)Fixture.Get(f, "tZmiana")).Text = "Ranna";
                ((TextBox)Fixture.Get(f, "tKasjer")).Text = "Jan";
                // The amount field is filled only when the form shows it. Its title picks the
                // value: 100 for a cash-in and 30,50 for a cash-out, which leaves 100 − 30,50 =
                // 69,50 in the drawer.
                if (((NumericUpDown)Fixture.Get(f, "nKwota")).Visible) ((NumericUpDown)Fixture.Get(f, "nKwota")).Value = f.Text.Contains("Wpłata") ? 100m : 30.5m;
                Kliknij(f, "bWykonaj_Click");
            })))
            {
                var w = Polacz(fx);
                Menu(w, "wpłataDoKasyToolStripMenuItem_Click");
                Menu(w, "wyplataZKasyToolStripMenuItem_Click");
                Menu(w, "raportZmianowyMenuItem5_Click");
                Assert.Contains("WPŁATA DO KASY\nKwota                             100,00\nKasjer: Jan", fx.Papier);
                Assert.Contains("WYPŁATA Z KASY\nKwota                              30,50", fx.Papier);
                Assert.Contains("Stan kasy: 69,50", okna.Wszystkie);
                Assert.Contains("RAPORT ZMIANY\nZmiana: Ranna\nKasjer: Jan", fx.Papier);
                Assert.Contains("Gotówka w kasie                    69,50", fx.Papier);
                // The shift name, the cashier and a third field are saved in the registry under
                // shiftR.
                Assert.Equal("ARanna|BJan|C1", Rejestr("shiftR"));
            }
        }

        [Fact]
        public void PeriodicReportPrintsEachKindOverEachRangeAndKeepsTheChoice()
        {
            string dzis = DateTime.Today.ToString("yyyy-MM-dd");
            // One pair of radio buttons (report kind, range) is used per opening of the form, in
            // order, so seven openings use up the queue.
            var wybory = new Queue<string[]>(new[]
            {
                new[] { "rRaportSzczegolowy", "rCalosci" }, new[] { "rRaportSkrocony", "rWgDat" }, new[] { "rZdarzenLaczny", "rWgNumerow" },
                new[] { "rRaportSzczegolowy", "rMiesieczny" }, new[] { "rRaportSkrocony", "rPoprzedniMiesiac" }, new[] { "rZdarzenProgramowanie", "rWgDat" },
                new[] { "rZdarzenAwaryjne", "rWgNumerow" },
            });
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(DialogResult.Yes, (typeof(periodicReportForm), f =>
            {
                string[] wybor = wybory.Dequeue();
                Zaznacz(f, wybor[0]);
                Zaznacz(f, wybor[1]);
                // Only the last opening, the emergency-events report by numbers, sets a reversed
                // number range.
                if (wybory.Count == 0)
                {
                    // numbers 2 to 1 (the end chosen first): the form lifts the end to the start
                    ((NumericUpDown)Fixture.Get(f, "r2")).Value = 1;
                    ((NumericUpDown)Fixture.Get(f, "r1")).Value = 2;
                }
                Kliknij(f, "pDrukuj_Click");
            })))
            {
                var w = Polacz(fx);
                Fiskalna(fx);
                // Two daily reports make report numbers 1 and 2 exist, which the ranges below
                // refer to.
                Menu(w, "raportDobowyMenuItem_Click_1");
                Menu(w, "raportDobowyMenuItem_Click_1");
                // The offset isolates the periodic reports from the daily reports already printed.
                int przed = fx.Papier.Length;
                Menu(w, "raportyOkresoweMenuItem_Click");
                // the whole-range report puts the connection's own timeout back
                Assert.Equal(comm.timeout.ToString(), File.ReadAllText(Path.Combine(fx.Program, "konfig.txt")).Split('\t')[4].Split(':')[5]);
                // Six more openings, seven in all, each taking the next choice from the queue.
                for (int i = 1; i < 7; i++) Menu(w, "raportyOkresoweMenuItem_Click");
                string p = fx.Papier.Substring(przed);
                Assert.Contains("RAPORT OKRESOWY SZCZEGÓŁOWY\nZakres: całość\nRaport 1 z " + dzis + "\nRaport 2 z " + dzis, p);
                Assert.Contains("RAPORT OKRESOWY SKRÓCONY\nOd " + dzis + " do " + dzis + "\nRAZEM PLN", p);
                Assert.Contains("RAPORT ZDARZEŃ ŁĄCZNY\nOd raportu 1 do 1", p);
                Assert.Contains("RAPORT OKRESOWY SZCZEGÓŁOWY\nMiesiąc: " + dzis.Substring(0, 7), p);
                // The previous month has no daily reports, so that opening ends with a message
                // instead of a printout.
                Assert.Contains("Brak raportów w podanym zakresie", okna.Wszystkie);
                Assert.Contains("RAPORT ZDARZEŃ - PROGRAMOWANIE\nOd " + dzis + " do " + dzis + "\nZmiany stawek PTU", p);
                Assert.Contains("RAPORT ZDARZEŃ AWARYJNYCH\nOd raportu 2 do 2\nZerowania pamięci RAM", p);
                // The saved choice must start with these fields. The checks below show that the
                // last selection is the one restored.
                Assert.StartsWith("r0|s5|tc|!2|@2|", Rejestr("perR"));

                // the next opening restores the last choice
                var form = new periodicReportForm(w);
                form.Show();
                Assert.True(((RadioButton)Fixture.Get(form, "rZdarzenAwaryjne")).Checked);
                Assert.True(((RadioButton)Fixture.Get(form, "rWgNumerow")).Checked);
                Assert.Equal(2, ((NumericUpDown)Fixture.Get(form, "r2")).Value);
                form.Close();
            }
        }

        [Fact]
        public void PeriodicReportShortcutOnTheDesktopPrintsItsReport()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(DialogResult.Yes))
            {
                var w = Polacz(fx);
                Fiskalna(fx);
                Menu(w, "raportDobowyMenuItem_Click_1");
                // The form is shown non-modally so that its Add button can be pressed directly,
                // without going through the hook.
                var f = new periodicReportForm(w);
                f.Show();
                Zaznacz(f, "rRaportSkrocony");
                Zaznacz(f, "rWgNumerow");
                Kliknij(f, "pDodaj_Click");
                f.Close();
                panBut pb = Przycisk(w);
                Assert.Equal("Raport okresowy skrócony wg numerów od 1 do 1", pb.button.Text);
                // A left click on the shortcut's button runs the stored job with its own report
                // kind and range.
                Fixture.Call(pb, "button_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Fixture.Pompuj(5);
                Assert.Contains("RAPORT OKRESOWY SKRÓCONY\nOd raportu 1 do 1", fx.Papier);
            }
        }

        [Fact]
        public void SettlementReportAfterTheDailyReportSwitchesTheMemoryToReadOnly()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(DialogResult.Yes,
                (typeof(endReportConfirmForm), f =>
                {
                    ((CheckBox)Fixture.Get(f, "cPotwierdzenie")).Checked = true;
                    ((Button)Fixture.Get(f, "bTak")).PerformClick();
                }),
                (typeof(periodicReportForm), f => Kliknij(f, "pDrukuj_Click"))))
            {
                var w = Polacz(fx);
                Fiskalna(fx);
                // A sale leaves the sales counter non-zero. This makes the settlement report ask
                // about it and print a daily report first, the one with the 12,30 line.
                Paragon("12,30");
                Menu(w, "raportRozliczeniowyToolStripMenuItem_Click");
                Assert.Contains("Niezerowy licznik sprzedaży", okna.Wszystkie);
                Assert.Contains("Sprzedaż A                         12,30\nRAZEM PLN                          12,30", fx.Papier);
                Assert.Contains("RAPORT ROZLICZENIOWY\nZakres: całość\nRaport 1 z ", fx.Papier);
                Assert.Contains("PAMIĘĆ FISKALNA TYLKO DO ODCZYTU", fx.Papier);
                Assert.Contains("n.tylkoOdczyt\t1", File.ReadAllText(Path.Combine(fx.Stan, "winip_stan.txt")));

                // read-only now: no daily report, no cash in; a second settlement skips the questions
                string papier = fx.Papier;
                // Questions are counted here, so the second settlement can be shown to ask none.
                int pytania = okna.Teksty.Count(t => t.StartsWith("pytanie"));
                Menu(w, "raportDobowyMenuItem_Click_1");
                Menu(w, "wpłataDoKasyToolStripMenuItem_Click");
                Assert.Contains("Pamięć fiskalna jest w trybie tylko odczyt", okna.Wszystkie);
                Assert.Contains("Funkcja niedostępna w trybie tylko odczyt", okna.Wszystkie);
                // Once the memory is read-only, a settlement runs without questions and still
                // prints.
                Menu(w, "raportRozliczeniowyToolStripMenuItem_Click");
                Assert.Equal(pytania, okna.Teksty.Count(t => t.StartsWith("pytanie")));
                Assert.Contains("RAPORT ROZLICZENIOWY", fx.Papier.Substring(papier.Length));
            }
        }

        [Fact]
        public void SettlementReportStopsAtTheSecondConfirmation()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(DialogResult.Yes, (typeof(endReportConfirmForm), f => ((Button)Fixture.Get(f, "bNie")).PerformClick())))
            {
                var w = Polacz(fx);
                Fiskalna(fx);
                Menu(w, "raportRozliczeniowyToolStripMenuItem_Click");
                Assert.Contains("endReportConfirmForm", okna.Wszystkie);
                Assert.DoesNotContain("periodicReportForm", okna.Wszystkie);
                Assert.Equal("", fx.Papier);
                Assert.DoesNotContain("n.tylkoOdczyt", File.ReadAllText(Path.Combine(fx.Stan, "winip_stan.txt")));
            }
        }

        [Fact]
        public void ECopyPrintsTheLastReceiptAndRangesWithTheirFilterAndKeepsTheChoice()
        {
            // One set of radio buttons per opening: last receipt, last invoice, reports by number,
            // receipts by date, and non-fiscal printouts by date.
            var wybory = new Queue<string[]>(new[]
            {
                new[] { "rOstatniParagon" }, new[] { "rOstatniaFaktura" }, new[] { "rWgNumerow", "rfRaporty" },
                new[] { "rWgDat", "rfParagonyZZakresu" }, new[] { "rWgDat", "rfWydrukiNiefiskalne" },
            });
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(DialogResult.Yes, (typeof(eCopyPrintoutsForm), f =>
            {
                // Every opening also sets the number range to 2–2, whichever range kind was
                // chosen.
                foreach (string r in wybory.Dequeue()) Zaznacz(f, r);
                ((NumericUpDown)Fixture.Get(f, "rfNumerOd")).Value = 2;
                ((NumericUpDown)Fixture.Get(f, "rfNumerDo")).Value = 2;
                // On the last opening the start date is moved to tomorrow, so the range runs
                // backwards.
                if (wybory.Count == 0) ((DateTimePicker)Fixture.Get(f, "data1")).Value = DateTime.Today.AddDays(1);
                Kliknij(f, "bDrukuj_Click");
            })))
            {
                var w = Polacz(fx);
                Fiskalna(fx);
                // Two receipts, 1,50 and 2,50, so that the last-receipt copy and the receipt range
                // 2–2 can be told apart by amount.
                Paragon("1,50");
                Paragon("2,50");
                Menu(w, "raportDobowyMenuItem_Click_1");
                int przed = fx.Papier.Length;
                for (int i = 0; i < 5; i++) Menu(w, "wydrukiToolStripMenuItem_Click");
                // Splitting on KOPIA leaves the text before the first copy plus one part per copy.
                // Four parts therefore mean three copies came out of the five runs.
                string[] kopie = fx.Papier.Substring(przed).Split(new[] { "KOPIA" }, StringSplitOptions.None);
                Assert.Equal(4, kopie.Length);
                // The last receipt is the second one, 2,50.
                Assert.Contains("SUMA PLN                            2,50", kopie[1]);
                Assert.Contains("Brak dokumentów w podanym zakresie", okna.Wszystkie);
                Assert.Contains("RAPORT DOBOWY FISKALNY", kopie[2]);
                // Receipt number 2 alone is copied, so the 1,50 of receipt 1 must be absent.
                Assert.Contains("SUMA PLN                            2,50", kopie[3]);
                Assert.DoesNotContain("1,50", kopie[3]);
                // dates from tomorrow to today: the end date is before the start, nothing is found
                Assert.Equal(2, okna.Teksty.Count(t => t.Contains("Brak dokumentów w podanym zakresie")));
                // The saved e-copy choice is checked at both ends of its registry value.
                Assert.StartsWith("!A|", Rejestr("copyPrint"));
                Assert.EndsWith("|=Q|^2|*2", Rejestr("copyPrint"));

                var form = new eCopyPrintoutsForm(w);
                form.Show();
                Assert.True(((RadioButton)Fixture.Get(form, "rWgDat")).Checked);
                Assert.True(((RadioButton)Fixture.Get(form, "rfWydrukiNiefiskalne")).Checked);
                form.Close();
            }
        }

        [Fact]
        public void ECopyShortcutForAllPrintoutsPrintsEveryDocumentOfTheDay()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(DialogResult.Yes))
            {
                var w = Polacz(fx);
                // A financial X report and a daily report give report 1 two printouts to copy.
                Menu(w, "raportFinansowyStripMenuItem9_Click");
                Menu(w, "raportDobowyMenuItem_Click_1");
                var f = new eCopyPrintoutsForm(w);
                f.Show();
                Zaznacz(f, "rWgNumerow");
                Zaznacz(f, "rfWszystkieWydruki");
                // The shortcut stores the report-number range together with the all-printouts
                // filter.
                Kliknij(f, "pDodaj_Click");
                f.Close();
                panBut pb = Przycisk(w);
                Assert.Equal("Wydruk z kopii wg numerów raportów od 1 do 1, wszystkie wydruki", pb.button.Text);
                // Only the paper printed after the click is checked as the copy.
                int przed = fx.Papier.Length;
                Fixture.Call(pb, "button_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Fixture.Pompuj(5);
                string kopia = fx.Papier.Substring(przed);
                Assert.Contains("RAPORT FINANSOWY X", kopia);
                Assert.Contains("RAPORT DOBOWY", kopia);
            }
        }
    }
}
