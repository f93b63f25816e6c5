using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZALVATIA.Tests
{
    /// <summary>
    /// The EKKR forms (all stop at the technician server's refusal), options, update check, help,
    /// About, the hidden keys and the desktop of buttons dragged from the menus.
    /// </summary>
    public class DesktopAndEkkrTests
    {
        /// <summary>
        /// What the technician-server stand-in (stubs/comm) answers every login with.
        /// </summary>
        const string Odmowa = "Serwer serwisowy niedostępny: logowanie serwisanta odrzucone";

        /// <summary>
        /// MainWnd started as the program starts it, connected over LAN through connectDialog's
        /// own button when polacz.
        /// </summary>
        static MainWnd Start(Fixture fx, bool polacz = false)
        {
            var w = fx.Start();
            if (polacz)
            {
                var cd = new connectDialog(w);
                ((TabControl)Fixture.Get(cd, "taby")).SelectedTab = (TabPage)Fixture.Get(cd, "tabLAN");
                ((TextBox)Fixture.Get(cd, "tAdresIP")).Text = "127.0.0.1";
                ((NumericUpDown)Fixture.Get(cd, "mPort")).Value = 8000;
                Kliknij(cd, "bPolacz_Click");
                Assert.True(MainWnd.polaczonyZKasa);
            }
            return w;
        }

        /// <summary>
        /// A user at the modal windows: No to questions unless tak, OK to messages; a form named in
        /// formy is filled in by its action from the message loop (so the windows it opens are
        /// answered too) and then closed; any other window is cancelled.
        /// </summary>
        static Okna Uzytkownik(bool tak, params (Type typ, Action<Form> akcja)[] formy)
        {
            var gotowe = new Dictionary<Form, bool>();
            return new Okna(f =>
            {
                // a form shows "please wait" (Splash) from its Load: it is filled in once that is over
                if (Application.OpenForms.OfType<Splash>().Any(x => x.Visible)) return null;
                if (f is pytanie) return tak && !Okna.Tekst(f).Contains("wersj") ? DialogResult.Yes : DialogResult.No;
                if (f is info || f is blad) return DialogResult.OK;
                Action<Form> akcja = formy.FirstOrDefault(x => x.typ == f.GetType()).akcja;
                if (akcja == null) return DialogResult.Cancel;
                if (!gotowe.TryGetValue(f, out bool g))
                {
                    gotowe[f] = false;
                    f.BeginInvoke(new Action(() => { akcja(f); gotowe[f] = true; }));
                    return null;
                }
                return g ? DialogResult.Cancel : (DialogResult?)null;
            });
        }

        static void Pompuj(int ile) => Fixture.Pompuj(ile);

        static void Kliknij(object o, string handler)
        {
            Fixture.Call(o, handler, null, EventArgs.Empty);
            Pompuj(3);
        }

        static void Wpisz(Form f, string pole, string tekst) => ((Control)Fixture.Get(f, pole)).Text = tekst;

        static void Loguj(Form f)
        {
            Wpisz(f, "tLogin", "AB1234");
            Wpisz(f, "tHaslo", "tajne");
        }

        static int Ile(string tekst, string czego) => (tekst.Length - tekst.Replace(czego, "").Length) / czego.Length;

        static string Rejestr(string nazwa)
        {
            using (var k = Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\ZALVATIA"))
                return k?.GetValue(nazwa)?.ToString();
        }

        /// <summary>
        /// The book list as bookList.zapiszDane stores it: BinaryWriter strings (marker, date,
        /// SHA-1 of the server's answer followed by the answer).
        /// </summary>
        static void ZapiszListe(string plik, string odpowiedz, string sha1 = null)
        {
            using (var bw = new BinaryWriter(File.Create(plik), System.Text.Encoding.UTF8))
            {
                bw.Write("ZALVATIA-bl-1");
                bw.Write("1 grudnia 2026, 10:00:00");
                bw.Write((sha1 ?? bookList.CalculateSHA1(odpowiedz)) + odpowiedz);
            }
        }

        const string Lista = "<ksiazki><ksiazka sn=\"AB123456\" nu=\"ZST00000173\" uuid=\"u-1\"><model_typ>Drukarka</model_typ>"
            + "<podatnik>Firma</podatnik><podatnik_nip>1234563218</podatnik_nip><inst_data>2024-01-02</inst_data></ksiazka></ksiazki>";

        [Fact]
        public void BookListStopsAtTheRefusalAndItsStoredListOpensTheBookForms()
        {
            var szerokosci = new List<int>();
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(false,
                (typeof(bookList), f =>
                {
                    szerokosci.Add(f.Width);
                    Loguj(f);
                    Kliknij(f, "bZapisz_Click");
                    Kliknij(f, "bWczytajListe_Click");
                    var g = (DataGridView)Fixture.Get(f, "dgvKsiazki");
                    if (g.RowCount == 0) return;
                    g.CurrentCell = g[3, 0];
                    Kliknij(f, "zmianaMenuItem_Click");
                    Kliknij(f, "instalacjaMenuItem_Click");
                }),
                (typeof(ekkrZmiana), f => { szerokosci.Add(f.Width); Loguj(f); Kliknij(f, "bAktualizujEKKR_Click"); })))
            {
                string plik = Path.Combine(fx.Program, "bl.list");
                try
                {
                    var w = Start(fx);
                    ZapiszListe(plik, Lista);
                    Kliknij(w, "listaksiazekToolStripMenuItem_Click");
                    // the list read from the server stops at the refusal; the stored one gives the row
                    // whose change (ekkrZmiana) and update (checked before EKKRWindow) stop there too
                    Assert.Equal(2, Ile(okna.Wszystkie, "Błąd odczytu EKKR:\n" + Odmowa));
                    Assert.Contains("ekkrZmiana:", okna.Wszystkie);
                    Assert.Contains("AB123456", okna.Teksty.First(t => t.StartsWith("ekkrZmiana")));
                    Assert.Equal(3, Ile(okna.Wszystkie, Odmowa));
                    Assert.DoesNotContain("EKKRWindow", okna.Wszystkie);
                    // shown at their designed size (Mono scales a form at once when its scaling base changes)
                    Assert.All(szerokosci, x => Assert.InRange(x, 400, 2000));

                    // a stored list whose hash does not match is refused
                    okna.Teksty.Clear();
                    ZapiszListe(plik, Lista, new string('0', 40));
                    Kliknij(w, "listaksiazekToolStripMenuItem_Click");
                    Assert.Contains("Dane zostały uszkodzone", okna.Wszystkie);
                    Assert.DoesNotContain("ekkrZmiana", okna.Wszystkie);
                }
                finally { File.Delete(plik); }
            }
        }

        [Fact]
        public void NewBookInspectionAndInterventionFromTheMenuStopAtTheRefusal()
        {
            var szerokosci = new List<int>();
            Action<Form> zapisz = f => { szerokosci.Add(f.Width); Kliknij(f, "bZapisz_Click"); };
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(false, (typeof(EKKRWindow), zapisz), (typeof(ekkrPrzeglad), zapisz), (typeof(Interwencja), zapisz)))
            {
                var w = Start(fx, polacz: true);
                // the technician's login kept in the options; the numbers come from the printer
                MainWnd.ustawienia.loginDoPS = "AB1234";
                MainWnd.ustawienia.hasloDoPS = "tajne";
                Kliknij(w, "menuNowaKsiazka_Click");
                Kliknij(w, "przegladEKKRToolStripMenuItem_Click");
                Kliknij(w, "interwencjaToolStripMenuItem_Click");
                Assert.Equal(3, Ile(okna.Wszystkie, "Błąd zapisu EKKR:\n" + Odmowa));
                Assert.DoesNotContain("Wysyłka danych EKKR", okna.Wszystkie);
                Assert.DoesNotContain("Wpisz", okna.Wszystkie);
                Assert.All(szerokosci, x => Assert.InRange(x, 400, 2000));
            }
        }

        /// <summary>
        /// The protocol is printed on the default printer (the PDF printer stand-in) chosen in
        /// Mono's print dialog; its filled-in fields are read back from the PDF.
        /// </summary>
        [Fact]
        public void InspectionProtocolTakesThePrinterDataKeepsTheTechniciansDetailsAndPrints()
        {
            var pola = new List<string>();
            int szerokosc = 0;
            bool naEkranie = false;
            DateTime wydruk = DateTime.Now;
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(false,
                (typeof(przegladOkresowyEKKR), f => Kliknij(f, "bProtokol_Click")),
                (typeof(CommonDialog).GetNestedType("DialogForm", System.Reflection.BindingFlags.NonPublic),
                    f => ((Button)Fixture.Get(Fixture.Get(f, "owner"), "accept_button")).PerformClick()),
                (typeof(inspectionProtocol), f =>
                {
                    szerokosc = f.Width;
                    naEkranie = Screen.FromControl(f).WorkingArea.Contains(f.Bounds);
                    pola.Add(string.Join("|", new[] { "tNumerFabryczny", "tNumerUnikatowy", "tNazwaKasy", "tNazwiskoIImie", "tFirma" }
                        .Select(p => ((Control)Fixture.Get(f, p)).Text)));
                    if (pola.Count > 1) return;
                    Wpisz(f, "tMiejscowosc", "Radom");
                    Wpisz(f, "tNazwiskoIImie", "Jan Serwisant");
                    Wpisz(f, "tNumerLegitymacji", "AB1234");
                    Wpisz(f, "tFirma", "Serwis");
                    Kliknij(f, "bDrukuj_Click");
                })))
            {
                string plik = Path.Combine(fx.Program, "service.insp");
                try
                {
                    var w = Start(fx, polacz: true);
                    Kliknij(w, "przegladOkresowyToolStripMenuItem_Click");
                    Kliknij(w, "przegladOkresowyToolStripMenuItem_Click");
                    Assert.Equal(new[] { "00000173|ZST 00000173|Drukarka zastepcza FP||", "00000173|ZST 00000173|Drukarka zastepcza FP|Jan Serwisant|Serwis" }, pola);
                    Assert.Contains("\"numerLegitymacji\":\"AB1234\"", File.ReadAllText(plik));
                    Assert.InRange(szerokosc, 400, 2000);
                    Assert.True(naEkranie);
                    string pdf = Fixture.Pdf(wydruk, "Jan Serwisant");
                    Assert.NotNull(pdf);
                    foreach (string pole in new[] { "Radom, dn. " + DateTime.Today.ToShortDateString(), "Nazwa kasy: Drukarka zastepcza FP",
                        "Numer fabryczny: 00000173", "Numer unikatowy: ZST 00000173", "Nr legitymacji serwisanta: AB1234", "NIP: Serwis" })
                        Assert.Contains(pole, pdf);
                }
                finally { File.Delete(plik); }
            }
        }

        [Fact]
        public void OptionsAreKeptBetweenStarts()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(false, (typeof(optionsEdit), f =>
            {
                ((CheckBox)Fixture.Get(f, "cPotwierdzajZamkniecie")).Checked = true;
                ((NumericUpDown)Fixture.Get(f, "nLataPrzegladu")).Value = 2;
                Wpisz(f, "tLogin", "AB 12-34");
                Wpisz(f, "tHaslo", "tajne");
                Kliknij(f, "bOK_Click");
            })))
            {
                Kliknij(Start(fx), "opcjeMenuItem_Click");
                MainWnd.ustawienia = new constants.ustawienia();
                Start(fx);
                Assert.True(MainWnd.ustawienia.potwierdzajZamkniecie);
                Assert.Equal(2, MainWnd.ustawienia.liczbaLatMiedzyPrzegladami);
                Assert.Equal("AB1234", MainWnd.ustawienia.loginDoPS);
                Assert.Equal("tajne", MainWnd.ustawienia.hasloDoPS);
                Assert.Equal(0.95f, MainWnd.ustawienia.nieprzezroczystosc);
            }
        }

        /// <summary>
        /// The update check at start (checkA) against the FTP stand-in: vsftpd serving stampa.zip
        /// dated newer than this version; the version skipped is not offered again.
        /// </summary>
        [Fact]
        public void UpdateCheckOffersANewerVersionOnceItIsSkipped()
        {
            string katalog = Path.Combine(Path.GetTempPath(), "ftp_" + Guid.NewGuid().ToString("N")), conf = katalog + ".conf";
            Directory.CreateDirectory(Path.Combine(katalog, "serwis"));
            string zip = Path.Combine(katalog, "serwis", "stampa.zip");
            File.WriteAllText(zip, "");
            File.SetLastWriteTimeUtc(zip, new DateTime(2030, 1, 2, 12, 0, 0));
            int port = 20000 + new Random().Next(9000);
            File.WriteAllText(conf, "listen=YES\nlisten_address=127.0.0.1\nlisten_port=" + port + "\nbackground=NO\nanonymous_enable=YES\n"
                + "no_anon_password=YES\nanon_root=" + katalog + "\nlocal_enable=NO\nwrite_enable=NO\nseccomp_sandbox=NO\n"
                + "secure_chroot_dir=/var/run/vsftpd/empty\n");
            Directory.CreateDirectory("/var/run/vsftpd/empty");
            Assert.True(File.Exists("/usr/sbin/vsftpd"), "the FTP stand-in needs vsftpd (Debian package)");
            var ftp = Process.Start("/usr/sbin/vsftpd", conf);
            try
            {
                using (var fx = new Fixture())
                using (var okna = Uzytkownik(false, (typeof(updateQuestion), f => Kliknij(f, "bPomin_Click"))))
                {
                    var w = Start(fx);
                    Pompuj(10);
                    Fixture.Set(w, "adres", "ftp://127.0.0.1:" + port + "/serwis/stampa.zip");
                    for (int i = 0; i < 2; i++)
                    {
                        Fixture.Set(w, "juzSprawdzalemAktualizacje", false);
                        Fixture.Call(w, "checkA");
                        Pompuj(20);
                    }
                    Assert.Equal(1, Ile(okna.Wszystkie, "updateQuestion:"));
                    Assert.Contains("z dnia 02.01.2030r.", okna.Wszystkie);
                    Assert.Equal("20300102", Rejestr("pomijanaWersja"));
                    Assert.Equal(DateTime.Today.ToString("yyyyMMdd"), Rejestr("sprawdzenieAktualizacji"));
                }
            }
            finally
            {
                ftp.Kill();
                Directory.Delete(katalog, true);
                File.Delete(conf);
            }
        }

        [Fact]
        public void AStartAfterAnUnpackedUpdateReportsItAndForgetsIt()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(false))
            {
                using (var k = Microsoft.Win32.Registry.CurrentUser.CreateSubKey(@"Software\ZALVATIA")) k.SetValue("aktualizacja", "1|/tmp/stary.zip");
                Start(fx);
                Assert.Contains("Program został zaktualizowany.", okna.Wszystkie);
                Assert.Null(Rejestr("aktualizacja"));
            }
        }

        /// <summary>
        /// A script that notes each address it is given, a line each, in the file returned; the
        /// environment variable names it as the program that opens them.
        /// </summary>
        static string Notujacy(string zmienna)
        {
            string skrypt = Path.Combine(Path.GetTempPath(), zmienna + "_" + Guid.NewGuid().ToString("N"));
            File.WriteAllText(skrypt, "#!/bin/sh\necho \"$1\" >> " + skrypt + ".txt\n");
            Process.Start("chmod", "+x " + skrypt).WaitForExit();
            Environment.SetEnvironmentVariable(zmienna, skrypt);
            return skrypt + ".txt";
        }

        static void Usun(string zmienna, string wynik)
        {
            Environment.SetEnvironmentVariable(zmienna, null);
            File.Delete(Path.ChangeExtension(wynik, null));
            File.Delete(wynik);
        }

        /// <summary>
        /// F1 hands the help file to Mono's help viewer (MONO_HELP_VIEWER, here a script that
        /// notes what it is given); the file shipped beside Stampa.exe is the one named. The quick
        /// help hands it the file's quick functions part.
        /// </summary>
        [Fact]
        public void HelpOpensTheShippedHelpFile()
        {
            string wynik = Notujacy("MONO_HELP_VIEWER");
            try
            {
                using (var fx = new Fixture())
                using (var okna = Uzytkownik(false))
                {
                    var w = Start(fx);
                    string plik = Path.Combine(fx.Program, Path.GetFileName(constants.plikPomocy));
                    Assert.Contains("Szybkie funkcje", File.ReadAllText(plik));
                    constants.plikPomocy = plik;
                    Kliknij(w, "pomocMenuItem_Click");
                    for (int i = 0; i < 40 && !File.Exists(wynik); i++) Pompuj(1);
                    Assert.Equal(plik, File.ReadAllText(wynik).Trim());
                    Assert.DoesNotContain("Brak pliku pomocy", okna.Wszystkie);
                    // the desktop's start button: the quick functions part of the same file
                    File.Delete(wynik);
                    panBut start = w.Controls.OfType<panBut>().Single(x => (int)x.Tag == 0);
                    var klik = new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0);
                    Fixture.Call(start, "button_MouseDown", start.button, klik);
                    Fixture.Call(start, "button_MouseClick", start.button, klik);
                    for (int i = 0; i < 40 && !File.Exists(wynik); i++) Pompuj(1);
                    Assert.Equal("file://" + plik + "#szybkie", File.ReadAllText(wynik).Trim());
                    Assert.Contains("<h2 id=\"szybkie\">Szybkie funkcje</h2>", File.ReadAllText(plik));
                }
            }
            finally
            {
                Usun("MONO_HELP_VIEWER", wynik);
            }
        }

        /// <summary>
        /// About's mail link and logo and the menu's visit to the site hand their addresses to
        /// xdg-open, which (outside a desktop session) gives them to $BROWSER, here a script that
        /// notes them.
        /// </summary>
        [Fact]
        public void AboutShowsTheVersionAndItsLinksAndTheSiteOpen()
        {
            string wynik = Notujacy("BROWSER");
            try
            {
                using (var fx = new Fixture())
                using (var okna = Uzytkownik(false, (typeof(OProgramie), f => { Fixture.Call(f, "lLabel_LinkClicked", null, null); Kliknij(f, "pictureBox1_Click"); })))
                {
                    var w = Start(fx);
                    Kliknij(w, "oProgramieToolStripMenuItem_Click");
                    Kliknij(w, "odwiedźWwwelzabplToolStripMenuItem_Click");
                    Assert.Contains("Wersja " + MainWnd.wersja, okna.Teksty.Single(t => t.StartsWith("OProgramie")));
                    for (int i = 0; i < 100 && (!File.Exists(wynik) || File.ReadAllLines(wynik).Length < 3); i++) Pompuj(1);
                    Assert.Equal(new[] { "http://www.serwis.example", "http://www.telnelix.example",
                        "mailto:help@serwis.example?Subject=Program serwisowy TELNELIX Stampa, Wersja " + MainWnd.wersja }, File.ReadAllLines(wynik).OrderBy(l => l));
                    Assert.DoesNotContain("Błąd", okna.Wszystkie);
                }
            }
            finally
            {
                Usun("BROWSER", wynik);
            }
        }

        [Fact]
        public void HiddenKeysSwitchLoggingAndDesktops()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(false))
            {
                var w = Start(fx);
                MainWnd.logowanie = MainWnd.logowanieR = false;
                Action<Keys> klawisz = k => { Fixture.Call(w, "MainWnd_KeyUp", w, new KeyEventArgs(k)); Pompuj(3); };
                klawisz(Keys.F12 | Keys.Control | Keys.Alt | Keys.Shift);
                Assert.True(MainWnd.logowanie);
                klawisz(Keys.R | Keys.Control | Keys.Alt | Keys.Shift);
                Assert.True(MainWnd.logowanieR);
                klawisz(Keys.R | Keys.Control | Keys.Alt | Keys.Shift);
                Assert.False(MainWnd.logowanie || MainWnd.logowanieR);
                Assert.Contains("Logowanie zostało włączone", okna.Wszystkie);
                Assert.Contains("Logowanie danych i rejestru zostało wyłączone", okna.Wszystkie);
                klawisz(Keys.F1 | Keys.Alt);
                Assert.Equal(constants.numOfDesktops - 1, w.activeDesktop());
                klawisz(Keys.F2 | Keys.Alt);
                Assert.Equal(0, w.activeDesktop());
            }
        }

        /// <summary>
        /// A menu item dragged more than 10 pixels becomes a button (MainWnd.addPanBut); a click
        /// on it runs the item's function, here the drawer test on the printer.
        /// </summary>
        static panBut Przeciagnij(MainWnd w, string element)
        {
            var item = (ToolStripMenuItem)Fixture.Get(w, element);
            Fixture.Call(w, "menuItem_MouseDown", item, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            Fixture.Set(w, "mousePP", new Point(Control.MousePosition.X + 50, Control.MousePosition.Y));
            Fixture.Call(w, "menuItem_MouseMove", item, new MouseEventArgs(MouseButtons.Left, 0, 0, 0, 0));
            Fixture.Call(w, "menuItem_MouseUp", item, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
            return w.Controls.OfType<panBut>().Single(p => (int)p.Tag == (int)item.Tag);
        }

        [Fact]
        public void AMenuItemDraggedOntoTheDesktopBecomesAButtonThatRunsIt()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(false))
            {
                var w = Start(fx, polacz: true);
                panBut p = Przeciagnij(w, "testszufladyToolStripMenuItem");
                Assert.Equal("Test szuflady", p.button.Text);
                Fixture.Call(p, "button_MouseClick", p.button, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Pompuj(5);
                Assert.Contains("n.szuflada\t1", File.ReadAllText(Path.Combine(fx.Stan, "winip_stan.txt")));
                Assert.Contains("Wysłano rozkaz otwarcia szuflady", okna.Wszystkie);
            }
        }

        [Fact]
        public void AClickOnTheFactoryServiceItemLeavesNoDragBehind()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(false))
            {
                var w = Start(fx);
                var item = (ToolStripMenuItem)Fixture.Get(w, "serwisFabrycznyToolStripMenuItem");
                var klik = new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0);
                Fixture.Call(item, "OnMouseDown", klik);
                Fixture.Call(item, "OnMouseUp", klik);
                Assert.False((bool)Fixture.Get(w, "mouseDown"));
            }
        }

        /// <summary>
        /// A button renamed (renameForm), recoloured, given an image and moved to desktop 3 comes
        /// back from stmp.ini at the next start; the file goes where the program keeps it (its
        /// start folder), and what was there is put back.
        /// </summary>
        [Fact]
        public void TheDesktopLayoutComesBackFromStmpIni()
        {
            string ini = Path.Combine(Application.StartupPath, constants.plikOpcji), kopia = ini + ".test";
            if (File.Exists(ini)) File.Move(ini, kopia);
            string obraz = Path.Combine(Path.GetTempPath(), "obraz_" + Guid.NewGuid().ToString("N") + ".png");
            using (var b = new Bitmap(8, 8)) b.Save(obraz);
            try
            {
                using (var fx = new Fixture())
                using (var okna = Uzytkownik(false, (typeof(renameForm), f => { Wpisz(f, "tNazwa", "Moja & inna"); Kliknij(f, "bOK_Click"); })))
                {
                    var w = Start(fx);
                    panBut p = Przeciagnij(w, "oProgramieMenuItem");
                    Kliknij(p, "zmienNazweToolStripMenuItem_Click");
                    p.button.BackColor = Color.Red;
                    p.nazwaPlikuObrazu = obraz;
                    p.Location = new Point(200, 120);
                    var naPulpit = (ToolStripMenuItem[])Fixture.Get(p, "naPulpit");
                    Fixture.Call(p, "kliknij", naPulpit[2], EventArgs.Empty);
                    ((ComboBox)Fixture.Get(w, "numerPulpitu")).SelectedIndex = 2;
                    w.Close();
                    Pompuj(5);

                    var w2 = Start(fx);
                    var q = w2.Controls.OfType<panBut>().Single(x => (int)x.Tag == (int)p.Tag);
                    Assert.Equal(new object[] { "Moja && inna", Color.Red.ToArgb(), new Point(200, 120), 2, 2, true },
                        new object[] { q.button.Text, q.button.BackColor.ToArgb(), q.Location, q.numerPulpitu, w2.activeDesktop(), q.button.BackgroundImage != null });
                }
            }
            finally
            {
                File.Delete(ini);
                if (File.Exists(kopia)) File.Move(kopia, ini);
                File.Delete(obraz);
            }
        }

        /// <summary>
        /// Taking buttons off: one, all of the current desktop (the other desktops keep theirs),
        /// all of all desktops; each asked from the button's own menu.
        /// </summary>
        [Fact]
        public void ButtonsAreTakenOffOneByDesktopOrAll()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(true))
            {
                var w = Start(fx);
                Func<int> ile = () => w.Controls.OfType<panBut>().Count();
                foreach (panBut x in w.Controls.OfType<panBut>().ToList()) w.Controls.Remove(x);
                panBut a = Przeciagnij(w, "oProgramieMenuItem"), b = Przeciagnij(w, "opcjeMenuItem"), c = Przeciagnij(w, "pomocMenuItem");
                Przeciagnij(w, "testszufladyToolStripMenuItem");
                Fixture.Call(c, "kliknij", ((ToolStripMenuItem[])Fixture.Get(c, "naPulpit"))[1], EventArgs.Empty);
                // the button's menu opens on a right click, which first brings the button forward
                Action<panBut, string> menu = (x, h) => { Fixture.Call(x, "button_MouseDown", x.button, new MouseEventArgs(MouseButtons.Right, 1, 5, 5, 0)); Kliknij(x, h); };
                menu(a, "odepnijOdPulpituToolStripMenuItem_Click");
                Assert.Equal(3, ile());
                menu(b, "odepnijwszystkieToolStripMenuItem_Click");
                Assert.Equal(new[] { c }, w.Controls.OfType<panBut>());
                menu(c, "zeWszystkichPulpitówToolStripMenuItem_Click");
                Assert.Equal(0, ile());
            }
        }
    }
}
