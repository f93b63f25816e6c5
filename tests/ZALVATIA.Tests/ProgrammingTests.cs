using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace ZALVATIA.Tests
{
    /// <summary>
    /// The programming jobs (Operacje > Programowanie, data exchange, access code, price buffer)
    /// run from MainWnd's menu handlers and the forms' own buttons against the device stand-in,
    /// connected over LAN through connectDialog.
    /// </summary>
    public class ProgrammingTests
    {
        /// <summary>
        /// Reaches members of any visibility, instance or static. It is used with
        /// typeof(FileDialog) because GetField on a derived runtime type does not return the
        /// private fields of its base classes.
        /// </summary>
        const BindingFlags Wszystkie = BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public;

        /// <summary>
        /// MainWnd started as Program makes it, then connected as a user does: Operacje >
        /// Połącz, LAN 127.0.0.1:8000.
        /// </summary>
        static MainWnd Polacz(Fixture fx)
        {
            // Assigned inside the using, so the Okna answering the dialogs is disposed and its
            // timer stopped before the assert.
            MainWnd w;
            // Answers every modal window opened during start and connect. Anything but
            // connectDialog gets the default answer: questions No, everything else OK.
            using (new Okna(f =>
            {
                if (!(f is connectDialog c)) return f is pytanie ? DialogResult.No : DialogResult.OK;
                // Tag marks a connectDialog that is already filled in. Later ticks return null,
                // leaving it alone while the posted click connects and closes it.
                if (f.Tag != null) return null;
                f.Tag = 1;
                ((TabControl)Fixture.Get(c, "taby")).SelectedTab = (TabPage)Fixture.Get(c, "tabLAN");
                ((TextBox)Fixture.Get(c, "tAdresIP")).Text = "127.0.0.1";
                ((NumericUpDown)Fixture.Get(c, "mPort")).Value = 8000;
                // Posted with BeginInvoke, so the click runs as its own message after this tick
                // has returned rather than from inside the Okna handler.
                f.BeginInvoke(new Action(() => Fixture.Call(c, "bPolacz_Click", null, EventArgs.Empty)));
                // No DialogResult is set here; the dialog closes through its own button.
                return null;
            }))
            {
                // Started inside the using, so dialogs raised while the window loads are answered
                // as well.
                w = fx.Start();
                // Set by reflection on the shown window before the connect handler runs, so the
                // code that depends on that flag sees it already true.
                Fixture.Set(w, "juzSprawdzalemAktualizacje", true);
                // Runs Operacje > Połącz. The call returns only once the modal connectDialog is
                // closed, because the timer ticks run inside the dialog's message loop.
                Fixture.Call(w, "polaczMenuItem_Click", null, EventArgs.Empty);
            }
            // Checked through MainWnd's static flag, so a failed LAN connection stops the test
            // here rather than inside a later form.
            Assert.True(MainWnd.polaczonyZKasa);
            return w;
        }

        /// <summary>
        /// Opens a job by MainWnd's menu handler; once its window T is idle (topmost, its own
        /// reading done) akcja clicks in it and the window is closed. Questions get Yes, messages
        /// OK, unless inne answers first. Returns the texts of the windows that opened.
        /// </summary>
        static string Uruchom<T>(MainWnd w, string menu, Action<T> akcja, Func<Form, DialogResult?> inne = null) where T : Form
        {
            // For each T window, the number of ticks on which it was the topmost modal window;
            // akcja runs on the third.
            var widziane = new Dictionary<Form, int>();
            // Holds an exception from akcja. akcja runs in a posted call on the UI thread, so its
            // exception can't reach the caller directly.
            Exception wyjatek = null;
            // The handler runs on each 100 ms tick, once for every visible modal window.
            using (var okna = new Okna(f =>
            {
                if (f is T t)
                {
                    // For a window not counted yet, TryGetValue leaves n at 0.
                    widziane.TryGetValue(f, out int n);
                    // Only ticks on which f is the last visible modal window in OpenForms are
                    // counted, so a message raised by the form's own reading holds the count back.
                    // Testing == 3 rather than >= 3 runs akcja exactly once per window, although
                    // ticks keep coming.
                    if (Application.OpenForms.Cast<Form>().Last(x => x.Modal && x.Visible) == f && (widziane[f] = ++n) == 3)
                        f.BeginInvoke(new Action(() =>
                        {
                            // Any exception, a failed Assert included, is kept and rethrown after
                            // the menu handler returns.
                            try { akcja(t); } catch (Exception e) { wyjatek = e; }
                            // A window that akcja left open is closed with Cancel, so the modal
                            // call inside the menu handler can return.
                            if (t.Visible && t.DialogResult == DialogResult.None) t.DialogResult = DialogResult.Cancel;
                        }));
                    // T windows are never answered from here; only the posted call closes them.
                    return null;
                }
                // The test's own answer comes first. A null from inne falls through to the
                // defaults.
                DialogResult? r = inne?.Invoke(f);
                if (r.HasValue) return r;
                // Questions get Yes, info and blad windows get OK. Any other window, such as a
                // file dialog the test does not handle, is left open.
                return f is pytanie ? DialogResult.Yes : f is info || f is blad ? DialogResult.OK : (DialogResult?)null;
            }))
            {
                // Returns only after every modal window the handler opened has been closed, since
                // the ticks run in those windows' message loops.
                Fixture.Call(w, menu, null, EventArgs.Empty);
                // Wrapped with the window's type name, so a failed check inside akcja shows which
                // form it came from.
                if (wyjatek != null) throw new Exception("W oknie " + typeof(T).Name, wyjatek);
                // Each entry is "TypeName: texts" as first seen. Asserting "blad" against it
                // therefore matches the type name of a blad window.
                return okna.Wszystkie;
            }
        }

        /// <summary>
        /// Mono's file dialog: the name typed in its box, then its Open/Save button.
        /// </summary>
        static DialogResult? Plik(Form f, string sciezka)
        {
            // Mono runs a file dialog as a form of type DialogForm. Tag marks one already
            // answered, so later ticks leave it alone while the posted click works.
            if (f.GetType().Name != "DialogForm" || f.Tag != null) return null;
            f.Tag = 1;
            // The FileDialog behind the form is held in the form's owner field.
            var d = (FileDialog)Fixture.Get(f, "owner");
            // Posted, so the typing and the click happen after this tick as separate messages.
            f.BeginInvoke(new Action(() =>
            {
                ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", Wszystkie).GetValue(d)).Text = sciezka;
                ((Button)typeof(FileDialog).GetField("openSaveButton", Wszystkie).GetValue(d)).PerformClick();
            }));
            // The dialog closes through its own Open/Save button, so no DialogResult is returned.
            return null;
        }

        /// <summary>
        /// Calls a handler by name with (null, EventArgs.Empty), the way a click would, without the
        /// control itself being clicked. Fixture.Call picks the first method of that name that
        /// takes two parameters.
        /// </summary>
        static void Klik(object o, string przycisk) => Fixture.Call(o, przycisk, null, EventArgs.Empty);

        /// <summary>
        /// Reads a field by name, public or private, and casts it; a wrong T throws
        /// InvalidCastException.
        /// </summary>
        static T Pole<T>(object o, string nazwa) => (T)Fixture.Get(o, nazwa);

        static void Wpisz(object o, string pole, string tekst) => Pole<Control>(o, pole).Text = tekst;

        /// <summary>
        /// Joins the Text of the named controls with "|"; for example, fields holding "a" and ""
        /// give "a|".
        /// </summary>
        static string Teksty(object o, params string[] pola) => string.Join("|", pola.Select(p => Pole<Control>(o, p).Text));

        static Dictionary<string, string> Rekordy(Fixture fx) =>
            File.ReadAllLines(Path.Combine(fx.Stan, "winip_stan.txt")).Where(l => l.Contains('\t'))
                .ToDictionary(l => l.Substring(0, l.IndexOf('\t')), l => l.Substring(l.IndexOf('\t') + 1));

        /// <summary>
        /// A line of the stand-in's state changed: another printer, or one of its switches.
        /// </summary>
        static void ZmienStan(Fixture fx, string klucz, Func<string, string> nowa)
        {
            // The same state file that Rekordy reads.
            string p = Path.Combine(fx.Stan, "winip_stan.txt");
            var linie = File.ReadAllLines(p).ToList();
            // The key is matched together with its tab, so "n.a" does not match a line for "n.ab".
            int i = linie.FindIndex(l => l.StartsWith(klucz + "\t"));
            // A missing key is appended with nowa(""), so nowa must accept an empty value.
            if (i < 0) linie.Add(klucz + "\t" + nowa(""));
            else linie[i] = klucz + "\t" + nowa(linie[i].Substring(klucz.Length + 1));
            // The whole file is rewritten with the one line changed.
            File.WriteAllLines(p, linie);
        }

        static void Typ(Fixture fx, MainWnd w, int typ)
        {
            // Replaces every "tab, C, digits, tab" field in the R.XT. value with C followed by
            // typ; other fields stay. A value without such a field is left unchanged.
            ZmienStan(fx, "R.XT.", v => System.Text.RegularExpressions.Regex.Replace(v, "\tC\\d+\t", "\tC" + typ + "\t"));
            // Makes MainWnd query the device again, so the next menu handler sees the new type, as
            // the D10 and screensaver tests rely on.
            w.isConnected();
        }

        /// <summary>
        /// A BMP file: w x h pixels, bpp bits (palette of greys), every data byte wzor.
        /// </summary>
        static byte[] Bmp(int w, int h, int bpp, byte wzor)
        {
            // The header is 54 bytes (14 for the file header, 40 for the info header), followed by
            // a palette of 2^bpp four-byte entries. Rows are padded to whole 4-byte words. For
            // Bmp(200, 50, 1, x): dane = 54 + 8 = 62, a row is (200 + 31) / 32 * 4 = 28 bytes, and
            // rozmiar = 62 + 28 * 50 = 1462.
            int dane = 54 + (4 << bpp), rozmiar = dane + (w * bpp + 31) / 32 * 4 * h;
            var b = new byte[rozmiar];
            b[0] = (byte)'B'; b[1] = (byte)'M';
            // File size goes at offset 2, little-endian as BitConverter gives it on this platform.
            BitConverter.GetBytes(rozmiar).CopyTo(b, 2);
            // Offset of the pixel data, right after the palette.
            BitConverter.GetBytes(dane).CopyTo(b, 10);
            // Size of the BITMAPINFOHEADER that follows.
            BitConverter.GetBytes(40).CopyTo(b, 14);
            BitConverter.GetBytes(w).CopyTo(b, 18);
            // A positive height means the rows are stored bottom-up.
            BitConverter.GetBytes(h).CopyTo(b, 22);
            // One plane and the bit depth. Compression and the remaining fields stay zero, meaning
            // uncompressed.
            b[26] = 1; b[28] = (byte)bpp;
            // Each palette entry has equal blue, green and red values, spread from 0 to 255; its
            // fourth byte stays 0. For bpp 1 the two entries are 0 and 255, for bpp 8 they step by
            // 1.
            for (int i = 0; i < 1 << bpp; i++) b[54 + 4 * i] = b[55 + 4 * i] = b[56 + 4 * i] = (byte)(i * 255 / ((1 << bpp) - 1));
            // Every pixel byte, padding included, is set to wzor.
            for (int i = dane; i < rozmiar; i++) b[i] = wzor;
            return b;
        }

        /// <summary>
        /// Written into the fixture's state folder, which is removed on Dispose.
        /// </summary>
        static string Plik(Fixture fx, string nazwa, byte[] dane) { string p = Path.Combine(fx.Stan, nazwa); File.WriteAllBytes(p, dane); return p; }

        /// <summary>
        /// The form's header lines joined with "|", so 15 lines give the 14 separators the asserts
        /// count.
        /// </summary>
        static string Linie(headerForm h) => string.Join("|", Pole<headerLine[]>(h, "linieNaglowka").Select(l => l.getTekstPola()));

        /// <summary>
        /// VAT rates are written, printed and read back in a new window. After a receipt, a second
        /// write must be refused and leave the record as it was.
        /// </summary>
        [Fact]
        public void VatRatesAreWrittenPrintedAndReadBack()
        {
            using (var fx = new Fixture())
            {
                var w = Polacz(fx);
                Uruchom<vatDialog>(w, "stawkiPodatkuToolStripMenuItem_Click", v =>
                {
                    // Fields 0, 1, 2 and 4 are set; 3, 5 and 6 stay empty.
                    var t = Pole<TextBox[]>(v, "tStawki");
                    t[0].Text = "23"; t[1].Text = "8"; t[2].Text = "5"; t[4].Text = "zw";
                    Klik(v, "bZapis_Click");
                });
                Assert.Contains("ZMIANA STAWEK PTU", fx.Papier);
                string odczyt = null;
                // The new window fills its fields from the device on its own; the lambda only
                // reads them.
                Uruchom<vatDialog>(w, "stawkiPodatkuToolStripMenuItem_Click", v => odczyt = string.Join("|", Pole<TextBox[]>(v, "tStawki").Select(x => x.Text)));
                // Seven fields, with the empty ones kept in place.
                Assert.Equal("23|8|5||zw||", odczyt);
                // after a receipt the device keeps its rates until the daily report
                ZmienStan(fx, "n.dz.paragony", v => "1");
                string okna = Uruchom<vatDialog>(w, "stawkiPodatkuToolStripMenuItem_Click", v => { Pole<TextBox[]>(v, "tStawki")[0].Text = "22"; Klik(v, "bZapis_Click"); });
                // "blad" matches the type name that Teksty puts in front of each window's text.
                Assert.Contains("blad", okna);
                // The record is "A" followed by the seven values, each ending in \x1e. The literal
                // is split because \x takes up to four hex digits: "\x1e8" would be a single
                // character, U+01E8.
                Assert.Equal("A23\x1e" + "8\x1e" + "5\x1e\x1ezw\x1e\x1e", Rekordy(fx)["R.FT."]);
            }
        }

        /// <summary>
        /// A header picture goes from a 1-bit file to the printer and back; an 8-bit file is then
        /// refused.
        /// </summary>
        [Fact]
        public void GraphicHeaderGoesFromFileToPrinterAndBack()
        {
            using (var fx = new Fixture())
            {
                var w = Polacz(fx);
                // The same size at 1 bit and at 8 bits per pixel.
                string mono = Plik(fx, "mono.bmp", Bmp(200, 50, 1, 0x5A)), kolor = Plik(fx, "kolor.bmp", Bmp(200, 50, 8, 1));
                // odczyt also chooses which file the dialogs get: mono while it is null, kolor
                // once the printer readback has set it.
                byte[] odczyt = null;
                string okna = Uruchom<grahicsHeaderForm>(w, "naglowekGraficznyMenuItem_Click", g =>
                {
                    Pole<NumericUpDown>(g, "nNumer").Value = 2;
                    Klik(g, "pOdczytZPliku_Click");
                    Klik(g, "pZapisDoDrukarki_Click");
                    // Cleared, so the comparison below sees only what came back from the printer.
                    Fixture.Set(g, "danePliku", null);
                    Klik(g, "pOdczytZDrukarki_Click");
                    odczyt = Pole<byte[]>(g, "danePliku");
                    Klik(g, "pNaglowek_Click");
                    // The second file read gets kolor and raises the message checked below.
                    Klik(g, "pOdczytZPliku_Click");
                }, f => Plik(f, odczyt == null ? mono : kolor));
                // The bytes read back from the printer equal the file that was written.
                Assert.Equal(File.ReadAllBytes(mono), odczyt);
                Assert.Contains("\x1e" + "D2\x1e", Rekordy(fx)["R.YY.c"]);
                // The complaint about a file that isn't monochrome comes from the second read.
                Assert.Contains("monochromatyczną", okna);
            }
        }

        /// <summary>
        /// Two text lines of the screensaver are written and read back, then the kind is set to the
        /// clock.
        /// </summary>
        [Fact]
        public void TextScreensaverLinesAndKind()
        {
            using (var fx = new Fixture())
            {
                var w = Polacz(fx);
                string odczyt = null;
                Uruchom<screenSaverForm>(w, "wygaszaczToolStripMenuItem_Click", s =>
                {
                    Wpisz(s, "tLinia1", "Zapraszamy");
                    Wpisz(s, "tLinia2", "Sklep Żółw");
                    Klik(s, "bZapis_Click");
                    // Clearing the first line shows that the read fills it in again from the
                    // device.
                    Wpisz(s, "tLinia1", "");
                    Klik(s, "bOdczyt_Click");
                    odczyt = Teksty(s, "tLinia1", "tLinia2");
                    Pole<RadioButton>(s, "rZegar").Checked = true;
                    Klik(s, "bUstawRodzaj_Click");
                });
                Assert.Equal("Zapraszamy|Sklep Żółw", odczyt);
                // The record is checked only at its end, after the kind has been set.
                Assert.EndsWith("\x1e" + "D2", Rekordy(fx)["R.XH.d"]);
            }
        }

        /// <summary>
        /// The identifier and the operator name are written in one window and read back in another.
        /// </summary>
        [Fact]
        public void IdentifierAndOperatorNameAreWrittenAndReadBack()
        {
            using (var fx = new Fixture())
            {
                var w = Polacz(fx);
                string odczyt = null;
                Uruchom<identAndNameForm>(w, "identyfikatorIKodObsługjącegoToolStripMenuItem_Click", f =>
                {
                    Wpisz(f, "tIdentyfikator", "KASA07");
                    Wpisz(f, "tNazwa", "Jan Kowalski");
                    Klik(f, "bZapis_Click");
                });
                // Here the read is done by the form's own button.
                Uruchom<identAndNameForm>(w, "identyfikatorIKodObsługjącegoToolStripMenuItem_Click", f => { Klik(f, "bOdczyt_Click"); odczyt = Teksty(f, "tIdentyfikator", "tNazwa"); });
                Assert.Equal("KASA07|Jan Kowalski", odczyt);
                // The record holds F followed by the identifier.
                Assert.Equal("FKASA07", Rekordy(fx)["R.YN."]);
            }
        }

        [Fact]
        public void D10MenuRightsOnlyOnD10()
        {
            using (var fx = new Fixture())
            {
                var w = Polacz(fx);
                // Before the type change the menu handler shows only a message. T never opens, so
                // the returned texts hold that message.
                Assert.Contains("tylko dla drukarki D10", Uruchom<uprawnieniaMenuD10>(w, "uprawnieniaDoMenuD10ToolStripMenuItem_Click", f => { }));
                Typ(fx, w, 149);
                string odczyt = null;
                Uruchom<uprawnieniaMenuD10>(w, "uprawnieniaDoMenuD10ToolStripMenuItem_Click", f =>
                {
                    Pole<NumericUpDown>(f, "nKasjer").Value = 2;
                    Wpisz(f, "tHaslo", "4321");
                    Wpisz(f, "tUprawnienia", "1010");
                    Klik(f, "bZapis_Click");
                    // The password is cleared, so the read has to fill it back in.
                    Wpisz(f, "tHaslo", "");
                    Klik(f, "bOdczyt_Click");
                    odczyt = Teksty(f, "tHaslo", "tUprawnienia");
                });
                Assert.Equal("4321|1010", odczyt);
            }
        }

        /// <summary>
        /// The serial protocol is switched and then tested, and the new protocol shows when the
        /// form is reopened.
        /// </summary>
        [Fact]
        public void RsProtocolIsSwitchedAndTestedWithIt()
        {
            using (var fx = new Fixture())
            {
                var w = Polacz(fx);
                string okna = Uruchom<ustawieniaThermal>(w, "ustawieniaProtokołuThermalDlaRSToolStripMenuItem_Click", f =>
                {
                    // An Assert inside akcja is rethrown by Uruchom after the window closes.
                    Assert.Equal("Aktualny protokół: ELZAB", Pole<Label>(f, "lProtokol").Text);
                    Pole<RadioButton>(f, "rThermal").Checked = true;
                    Klik(f, "bZapis_Click");
                    Klik(f, "bTest_Click");
                });
                // The test's reply is a single label with line breaks. Only the start of the time
                // line is checked.
                Assert.Contains("Komunikacja prawidłowa.\nCzas z drukarki:\n20", okna);
                string etykieta = null;
                // Reopened, the label shows the protocol that was just written.
                Uruchom<ustawieniaThermal>(w, "ustawieniaProtokołuThermalDlaRSToolStripMenuItem_Click", f => etykieta = Pole<Label>(f, "lProtokol").Text);
                Assert.Equal("Aktualny protokół: THERMAL", etykieta);
            }
        }

        /// <summary>
        /// The header is written to the device, saved to a file, printed, then read back from the
        /// device and loaded from the file.
        /// </summary>
        [Fact]
        public void HeaderIsWrittenPrintedSavedAndLoaded()
        {
            using (var fx = new Fixture())
            {
                var w = Polacz(fx);
                // hdf lives in the state folder. Both windows' file dialogs get it: first to save,
                // then to load.
                string hdf = Path.Combine(fx.Stan, "n.hdf"), odczyt = null, zPliku = null;
                Uruchom<headerForm>(w, "nagłówekToolStripMenuItem_Click", h =>
                {
                    var l = Pole<headerLine[]>(h, "linieNaglowka");
                    l[0].setTekstPola("SKLEP ŻABKA");
                    l[14].setTekstPola("1234563218");
                    // The street, number and flat come out on paper as one line separated by
                    // spaces.
                    Pole<headerLineStreet>(h, "headerLineStreetUlica").setTekstPola("Polna", "5", "2");
                    Pole<headerLineCity>(h, "headerLineCityMiejscowosc").setTekstPola("Łódź", "90-001");
                    Klik(h, "bZapiszDoKasy_Click");
                    Klik(h, "bZapisz_Click");
                    Klik(h, "bWydruk_Click");
                }, f => Plik(f, hdf));
                Uruchom<headerForm>(w, "nagłówekToolStripMenuItem_Click", h =>
                {
                    // Read before anything is touched, so the text is what the form took from the
                    // device when it opened.
                    odczyt = Linie(h);
                    foreach (var l in Pole<headerLine[]>(h, "linieNaglowka")) l.clear();
                    // Loads the lines from hdf into the cleared form.
                    Klik(h, "blButton1_Click");
                    zPliku = Linie(h);
                }, f => Plik(f, hdf));
                Assert.Equal("SKLEP ŻABKA" + new string('|', 14) + "1234563218", odczyt);
                Assert.Equal(odczyt, zPliku);
                Assert.Contains("SKLEP ŻABKA\n", fx.Papier);
                Assert.Contains("Polna 5 2\n", fx.Papier);
                Assert.Contains("NIP 1234563218\n", fx.Papier);
            }
        }

        /// <summary>
        /// A header loaded from a text file is refused while the postcode is missing and while the
        /// NIP is wrong, and nothing reaches the device.
        /// </summary>
        [Fact]
        public void HeaderChecksNipAndAddressBeforeWriting()
        {
            using (var fx = new Fixture())
            {
                var w = Polacz(fx);
                string txt = Path.Combine(fx.Stan, "n.txt"), zPliku = null;
                File.WriteAllText(txt, "#KASA01\n#\n#\n$SKLEP POD LIPĄ\t20\t1\n$ul. Lipowa 3\n$NIP 525-000-00-09\n");
                string okna = Uruchom<headerForm>(w, "nagłówekToolStripMenuItem_Click", h =>
                {
                    Klik(h, "blButton1_Click");
                    zPliku = Linie(h);
                    // The first write is made without a postcode.
                    Klik(h, "bZapiszDoKasy_Click");
                    Pole<headerLineCity>(h, "headerLineCityMiejscowosc").setTekstPola("Łódź", "90-001");
                    // The NIP line is changed before the second write.
                    Pole<headerLine[]>(h, "linieNaglowka")[14].setTekstPola("5250000008");
                    Klik(h, "bZapiszDoKasy_Click");
                }, f => f is pytanie ? DialogResult.No : Plik(f, txt));
                Assert.Equal("SKLEP POD LIPĄ|ul. Lipowa 3|||||||||||||NIP 525-000-00-09", zPliku);
                Assert.Contains("Podaj kod pocztowy!", okna);
                Assert.Contains("Błąd w danych NIP!", okna);
                // No record under this key: neither write reached the device.
                Assert.False(Rekordy(fx).ContainsKey("R.yH.va1"));
            }
        }

        /// <summary>
        /// The footer menu opens the same headerForm. One line is written, saved, then read back
        /// and loaded from the file.
        /// </summary>
        [Fact]
        public void FooterIsWrittenSavedAndReadBack()
        {
            using (var fx = new Fixture())
            {
                var w = Polacz(fx);
                string fdf = Path.Combine(fx.Stan, "s.fdf"), odczyt = null, zPliku = null;
                Uruchom<headerForm>(w, "linieStopkiToolStripMenuItem_Click", h =>
                {
                    Pole<headerLine[]>(h, "linieNaglowka")[1].setTekstPola("Dziękujemy");
                    Klik(h, "bZapiszDoKasy_Click");
                    Klik(h, "bZapisz_Click");
                }, f => Plik(f, fdf));
                Uruchom<headerForm>(w, "linieStopkiToolStripMenuItem_Click", h =>
                {
                    odczyt = Linie(h);
                    foreach (var l in Pole<headerLine[]>(h, "linieNaglowka")) l.clear();
                    Klik(h, "blButton1_Click");
                    zPliku = Linie(h);
                }, f => Plik(f, fdf));
                Assert.Equal("|Dziękujemy|||||||||||||", odczyt);
                Assert.Equal(odczyt, zPliku);
            }
        }

        /// <summary>
        /// The register's service stand-in on a free port of this machine, named by adresGUS.
        /// </summary>
        static System.Diagnostics.Process Gus()
        {
            // Port 0 lets the system choose a free port. The listener is stopped right away, so
            // the stub can take the port.
            var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start(); int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port; l.Stop();
            // The stub script is found five folders up from the test assembly. CodeBase is a file
            // URI, and LocalPath turns it into a path.
            string skrypt = Path.Combine(Path.GetDirectoryName(new Uri(typeof(ProgrammingTests).Assembly.CodeBase).LocalPath), "../../../../../stubs/gus/gus.py");
            // python3 is run with the port as its argument.
            var p = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("python3", "\"" + skrypt + "\" " + port) { UseShellExecute = false });
            // Polls up to 50 times, 100 ms apart (about 5 s), until the stub accepts a connection.
            // If it never does, the loop simply ends.
            for (int i = 0; i < 50; i++)
                try { new System.Net.Sockets.TcpClient("127.0.0.1", port).Close(); break; } catch { System.Threading.Thread.Sleep(100); }
            // Reaches the private configSystem of ConfigurationManager and, through its cfg field,
            // the Configuration already loaded. The change is made in memory only; the .config
            // file is untouched.
            var system = typeof(System.Configuration.ConfigurationManager).GetField("configSystem", Wszystkie).GetValue(null);
            var konfig = (System.Configuration.Configuration)system.GetType().GetField("cfg", Wszystkie).GetValue(system);
            // Removed first, so only the stub's address is left under the key.
            konfig.AppSettings.Settings.Remove("adresGUS");
            konfig.AppSettings.Settings.Add("adresGUS", "http://127.0.0.1:" + port + "/wsBIR/UslugaBIRzewnPubl.svc");
            return p;
        }

        /// <summary>
        /// Looking up a NIP fills the header from the register stub; a malformed NIP gets a
        /// message.
        /// </summary>
        [Fact]
        public void NipLookupFillsTheHeaderFromTheRegister()
        {
            using (var fx = new Fixture())
            using (var gus = Gus())
            {
                var w = Polacz(fx);
                var wyniki = new List<string>();
                string okna = "";
                // Two NIPs the test expects answers for, and one too short to be valid.
                foreach (string nip in new[] { "1234563218", "7010000005", "123" })
                    okna += Uruchom<headerForm>(w, "nagłówekToolStripMenuItem_Click", h => { Klik(h, "BPobierzZGUS_Click"); wyniki.Add(Linie(h)); }, f =>
                    {
                        // Each daneGUS window is filled only once (Tag); the filling is posted to
                        // run after the tick.
                        if (f is daneGUS d && d.Tag == null)
                        {
                            d.Tag = 1;
                            d.BeginInvoke(new Action(() =>
                            {
                                // nip is the foreach variable, which is new on each pass, so each
                                // closure types its own number.
                                Pole<MaskedTextBox>(d, "tNIP").Text = nip;
                                Klik(d, "BOK_Click");
                                // Closed with Cancel if BOK left it open, for instance after a
                                // rejected NIP.
                                if (d.Visible && d.DialogResult == DialogResult.None) d.DialogResult = DialogResult.Cancel;
                            }));
                        }
                        // Questions get No here, before the default Yes could apply. Other windows
                        // return null and get the defaults.
                        return f is pytanie ? DialogResult.No : (DialogResult?)null;
                    });
                // Stopped before the checks, since disposing the Process at the end of the using
                // would not stop it.
                gus.Kill();
                // The name is wrapped at word breaks. "PRZEDSIĘBIORSTWO HANDLOWO-USŁUGOWE" is 34
                // characters, and adding the next word would make 45, so that word starts the next
                // line.
                Assert.Equal("PRZEDSIĘBIORSTWO HANDLOWO-USŁUGOWE|\"PRZYKŁAD\" SPÓŁKA Z OGRANICZONĄ|ODPOWIEDZIALNOŚCIĄ|ul. Testowa 1/2|00-001 Warszawa||||||||||1234563218", wyniki[0]);
                Assert.Equal("PRZEDSIĘBIORSTWO-PRODUKCYJNO-HANDLOWO-USŁU|GOWE-EKSPORT-IMPORT SP. J.|Radom 7|26-600 Radom" + new string('|', 11) + "7010000005", wyniki[1]);
                Assert.Contains("Nieprawidłowy NIP", okna);
            }
        }

        /// <summary>
        /// The volume setting is written four ways (the whole form, the current tab, a single
        /// control, a group), then saved to and read from a file.
        /// </summary>
        [Fact]
        public void SettingsAreWrittenWholeByTabByControlAndThroughAFile()
        {
            using (var fx = new Fixture())
            {
                var w = Polacz(fx);
                string stf = Path.Combine(fx.Stan, "u.stf");
                var h = new List<string>();
                decimal zPliku = 0;
                bool elzab = false;
                var tunel = new List<string>();
                string okna = Uruchom<settingsForm>(w, "ustawieniaToolStripMenuItem_Click", s =>
                {
                    var glosnosc = Pole<NumericUpDown>(s, "nGlosnoscDzwiekow");
                    glosnosc.Value = 7;
                    // A whole-settings write.
                    Klik(s, "pZapisDoDrukarki_Click");
                    h.Add(Rekordy(fx)["R.XH.h"]);
                    Pole<TabControl>(s, "taby").SelectedTab = Pole<TabPage>(s, "tabSystemowe");
                    glosnosc.Value = 4;
                    // Writes only the settings on the selected tab.
                    Klik(s, "bZapiszUstawienZBiezacejZakladki_Click");
                    h.Add(Rekordy(fx)["R.XH.h"]);
                    glosnosc.Value = 2;
                    // A middle-button mouse-up on a control writes that control's setting alone.
                    Fixture.Call(s, "elementMouseUp", glosnosc, new MouseEventArgs(MouseButtons.Middle, 1, 0, 0, 0));
                    h.Add(Rekordy(fx)["R.XH.h"]);
                    // the serial port's tunnelling sends its server mode in C and its encryption in D
                    Pole<RadioButton>(s, "rSerialUslugaTunelowanie").Checked = Pole<CheckBox>(s, "cSerialTunelowanieSzyfrowanie").Checked = true;
                    // Server mode is off, so C0 is expected below.
                    Pole<CheckBox>(s, "cSerialTunelowanieTrybSerwera").Checked = false;
                    // A middle-button mouse-up on the group writes the group's settings.
                    Fixture.Call(s, "grupaMouseUp", Pole<Control>(s, "grupaSerialTunelowanie"), new MouseEventArgs(MouseButtons.Middle, 1, 0, 0, 0));
                    tunel.Add(Rekordy(fx)["R.Yi.A3|B1"]);
                    Klik(s, "pZapisDoPliku_Click");
                    // The settings file, read with Encoding.Default, holds the same record. It is
                    // found by its opening Y, NUL, A3.
                    tunel.Add(File.ReadAllLines(stf, System.Text.Encoding.Default).Single(l => l.StartsWith("Y\0A3")));
                    // Changed to 9 after the file was saved at 2, so reading the file must bring 2
                    // back.
                    glosnosc.Value = 9;
                    Klik(s, "pOdczytZPliku_Click");
                    zPliku = glosnosc.Value;
                    // the ELZAB protocol of the serial and of the USB port ticks that port's own choice
                    File.WriteAllLines(stf, new[] { "Y\0A3\u001dB0\u001dDAELZAB", "Y\0A4\u001dB0\u001dDAELZAB" }, System.Text.Encoding.Default);
                    // STX is ticked on both ports first, so the read from the file has to change
                    // it.
                    Pole<RadioButton>(s, "rSerialProtokolSTX").Checked = Pole<RadioButton>(s, "rUSBProtokolSTX").Checked = true;
                    Klik(s, "pOdczytZPliku_Click");
                    elzab = Pole<RadioButton>(s, "rSerialProtokolElzab").Checked && Pole<RadioButton>(s, "rUSBProtokolELzab").Checked;
                }, f => f is pytanieOUstawienia ? DialogResult.OK : Plik(f, stf));
                // No blad window appeared at any step.
                Assert.DoesNotContain("blad", okna);
                // After each write the record held hA followed by the volume at that moment.
                Assert.Equal(new[] { "hA7", "hA4", "hA2" }, h);
                Assert.Equal(2, zPliku);
                Assert.True(elzab);
                // The device record and the file line both end the same way. The literal is split
                // because C and D are hex digits.
                Assert.All(tunel, t => Assert.EndsWith("\x1e" + "C0\x1e" + "D1", t));
            }
        }

        /// <summary>
        /// LAN fields come from this machine, the inspection date is refused once the jumper is in
        /// place, and a desktop button writes one setting.
        /// </summary>
        [Fact]
        public void SettingsLanFieldsInspectionDateAndDesktopShortcut()
        {
            using (var fx = new Fixture())
            {
                var w = Polacz(fx);
                string lan = null, c1 = null, c2 = null;
                string okna = Uruchom<settingsForm>(w, "ustawieniaToolStripMenuItem_Click", s =>
                {
                    // Fills the LAN fields; the IP is checked against this machine's addresses
                    // below.
                    Klik(s, "bOnlineLANPobierzUstawienia_Click");
                    lan = Pole<Control>(s, "tOnlineLANIP").Text;
                    Pole<TabControl>(s, "taby").SelectedTab = Pole<TabPage>(s, "tabPrzeglad");
                    Pole<CheckBox>(s, "cZapisPrzeglad").CheckState = CheckState.Checked;
                    Pole<DateTimePicker>(s, "dataPrzegladu").Value = new DateTime(2027, 3, 15);
                    Klik(s, "bZapiszUstawienZBiezacejZakladki_Click");
                    c1 = Rekordy(fx)["R.YY.c"];
                    ZmienStan(fx, "n.zwora", v => "0");
                    Pole<DateTimePicker>(s, "dataPrzegladu").Value = new DateTime(2028, 1, 1);
                    // The second write, with another date, must leave the record unchanged and
                    // show the message checked below.
                    Klik(s, "bZapiszUstawienZBiezacejZakladki_Click");
                    c2 = Rekordy(fx)["R.YY.c"];
                    var glosnosc = Pole<NumericUpDown>(s, "nGlosnoscDzwiekow");
                    glosnosc.Value = 3;
                    Pole<TabControl>(s, "taby").SelectedTab = Pole<TabPage>(s, "tabSystemowe");
                    // The two fields are set as the form's context menu would set them, with the
                    // volume control as the object the menu was opened on.
                    Fixture.Set(s, "elementUp", true);
                    Fixture.Set(s, "obiektWywolujacyMenu", glosnosc);
                    // Adds a button for that setting to MainWnd.
                    Klik(s, "dodajDoPulpituToolStripMenuItem_Click");
                }, f => f is pytanieOUstawienia ? DialogResult.OK : (DialogResult?)null);
                Assert.Contains(System.Net.NetworkInformation.NetworkInterface.GetAllNetworkInterfaces().SelectMany(n => n.GetIPProperties().UnicastAddresses),
                    a => a.Address.ToString() == string.Join(".", lan.Split('.').Select(int.Parse)));
                // After cB comes the chosen date as a two-digit year, month and day.
                Assert.StartsWith("cB270315", c1);
                Assert.Equal(c1, c2);
                Assert.Contains("Zwora w położeniu normalnym", okna);
                // Adding the button did not write the volume of 3 then on the form.
                Assert.Equal("hA5", Rekordy(fx)["R.XH.h"]);
                // The new panBut is the only one whose first parameter is 3.
                var przycisk = w.Controls.OfType<panBut>().Single(p => p.parametryFunkcji != null && (int)p.parametryFunkcji[0] == 3);
                // Clicking it writes that value. The Okna with default answers covers any window
                // the click raises.
                using (new Okna()) Fixture.Call(przycisk, "button_MouseClick", null, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0));
                Assert.Equal("hA3", Rekordy(fx)["R.XH.h"]);
            }
        }

        /// <summary>
        /// The same menu opens one of three forms, depending on the printer type. Each one
        /// round-trips a 480x272 picture.
        /// </summary>
        [Fact]
        public void ScreensaverImageByPrinterType()
        {
            using (var fx = new Fixture())
            {
                var w = Polacz(fx);
                // Two sizes; the smaller one is refused by the last form.
                string obraz = Plik(fx, "obraz.bmp", Bmp(480, 272, 8, 0x33)), maly = Plik(fx, "maly.bmp", Bmp(240, 136, 8, 0x33));
                byte[] online = null, logo = null, zeta = null;
                bool aktywny = false;
                Uruchom<graphicScreenSaver>(w, "obrazyWyświetlaczaD10ToolStripMenuItem_Click", g =>
                {
                    Pole<NumericUpDown>(g, "nNumer").Value = 3;
                    Klik(g, "pOdczytParametrow_Click");
                    Klik(g, "pOdczytZPliku_Click");
                    Klik(g, "pZapisDoDrukarki_Click");
                    Pole<CheckBox>(g, "cAktywny").Checked = true;
                    Klik(g, "pZapisParametrow_Click");
                    Pole<CheckBox>(g, "cAktywny").Checked = false;
                    // Cleared, so the comparison sees only the printer's data.
                    Fixture.Set(g, "danePliku", null);
                    Klik(g, "pOdczytZDrukarki_Click");
                    // cAktywny was unchecked just before this, so a checked box shows the
                    // parameters came back from the device.
                    Klik(g, "pOdczytParametrow_Click");
                    online = Pole<byte[]>(g, "danePliku");
                    aktywny = Pole<CheckBox>(g, "cAktywny").Checked;
                }, f => Plik(f, obraz));
                // After the type change the same menu opens displayLogoForm.
                Typ(fx, w, 149);
                Uruchom<displayLogoForm>(w, "obrazyWyświetlaczaD10ToolStripMenuItem_Click", g =>
                {
                    Pole<RadioButton>(g, "rLogo2").Checked = true;
                    Klik(g, "pOdczytZPliku_Click");
                    Klik(g, "pZapisDoDrukarki_Click");
                    Fixture.Set(g, "danePliku", null);
                    Klik(g, "pOdczytZDrukarki_Click");
                    logo = Pole<byte[]>(g, "danePliku");
                }, f => Plik(f, obraz));
                // Another type, and the menu opens zetaDisplayScreenSaverForm.
                Typ(fx, w, 150);
                string okna = Uruchom<zetaDisplayScreenSaverForm>(w, "obrazyWyświetlaczaD10ToolStripMenuItem_Click", g =>
                {
                    Klik(g, "pOdczytZPliku_Click");
                    Klik(g, "pZapisDoDrukarki_Click");
                    Klik(g, "pOdczytZDrukarki_Click");
                    // This form reads the device's picture into the file named by its tmp field.
                    zeta = File.ReadAllBytes(Pole<string>(g, "tmp"));
                    // The second file read gets maly, and the message names the size it needs.
                    Klik(g, "pOdczytZPliku_Click");
                }, f => Plik(f, zeta == null ? obraz : maly));
                var plik = File.ReadAllBytes(obraz);
                Assert.Equal(plik, online);
                Assert.True(aktywny);
                Assert.Equal(plik, logo);
                Assert.Equal(plik, zeta);
                Assert.Contains("480x272px", okna);
            }
        }

        /// <summary>
        /// A single menu handler writes a fixed list of settings and reports success in an info
        /// window.
        /// </summary>
        [Fact]
        public void EuroposSettingsListIsWrittenWhole()
        {
            using (var fx = new Fixture())
            {
                var w = Polacz(fx);
                // T is info itself, so the window is closed with Cancel after its text has been
                // recorded.
                Assert.Contains("Ustawienia zostały zapisane prawidłowo", Uruchom<info>(w, "zapisKonfiguracjiDlaEuroposaToolStripMenuItem_Click", f => { }));
                var r = Rekordy(fx);
                Assert.Equal("wAMAZOVIA", r["R.XH.w"]);
                // Fields beginning with a hex digit are split off after \x1e. "/", ":" and ";" are
                // not hex digits and need no split.
                Assert.Equal("a.0\x1e/0\x1e" + "00\x1e" + "10\x1e" + "20\x1e" + "31\x1e" + "60\x1e" + "71\x1e" + "81\x1e" + "91\x1e:1\x1e;1", r["R.YY.a"]);
                Assert.Equal("DATHERMAL", r["R.Yi.A4|B1"]);
                // Only the last two fields of R.XT. are checked.
                Assert.EndsWith("\tLELZAB MERA online\tMMD07", r["R.XT."]);
            }
        }

        /// <summary>
        /// Every group of data is read from one printer into an archive, then written from that
        /// archive to a fresh printer on an emptied PC. A broken archive must leave the data files
        /// alone.
        /// </summary>
        [Fact]
        public void DataExchangeTakesEveryGroupThroughAnArchiveToAnotherPrinter()
        {
            using (var fx = new Fixture())
            {
                var w = Polacz(fx);
                // the window keeps its files and the archive's in the program's start folder, where
                // MainWnd_Load puts the program to work (under the test host, the host's folder):
                // the connection's konfig.txt goes there with it, and the device's raport.txt is read there
                string katalog = Application.StartupPath;
                // Overwrites any konfig.txt in the start folder; it is deleted in the finally
                // block.
                File.Copy(Path.Combine(fx.Program, "konfig.txt"), Path.Combine(katalog, "konfig.txt"), true);
                Directory.SetCurrentDirectory(katalog);
                constants.plikRaportu = Path.Combine(katalog, "raport.txt");
                // The program's data files in the start folder: those with the given extensions,
                // online.txt and the gr_ files.
                Action usunDane = () =>
                {
                    foreach (var p in new DirectoryInfo(katalog).GetFiles().Where(p => new[] { ".hdf", ".fdf", ".stf", ".idf", ".wgf", ".svf" }.Contains(p.Extension) || p.Name == "online.txt" || p.Name.StartsWith("gr_")))
                        p.Delete();
                };
                // Run first, so files from an earlier run are not counted.
                usunDane();
                byte[] obraz = Bmp(480, 272, 8, 0x21), naglowek = Bmp(100, 20, 1, 0x0F);
                // wybor is the path Plik hands to the file dialogs. It is switched to zly around
                // the broken-archive read.
                string archiwum = Path.Combine(Path.GetTempPath(), "wymiana_" + Guid.NewGuid().ToString("N") + ".zip"), zly = archiwum + ".zly.zip", wybor = archiwum;
                string odczyt = null, zapis = null;
                bool zostaly = false;
                try
                {
                    // the old printer's identifier is not the new one's (KASA01): the write must follow it
                    string id = "";
                    // The old printer is set up directly through comm, without the forms. Its
                    // identifier is written and read back.
                    Assert.True(comm.zapisIdentyfikatora("KASA07", false) && comm.numerKasy(ref id));
                    Assert.True(comm.zapisStawek("23\x1e" + "8\x1e" + "5\x1e" + "0\x1ezw\x1e\x1e") && comm.zapisWygaszacza("Witamy", "Zapraszamy") && comm.zapisNazwy("Anna", false)
                        && comm.zapisBitmapy(9, naglowek, 0) && comm.zapisBitmapyWygaszacza(2, 4, obraz));
                    // Snapshot of every R. record, compared after the restore.
                    var przed = Rekordy(fx).Where(p => p.Key.StartsWith("R.")).ToList();
                    Uruchom<dataExchangeForm>(w, "wymianaDanychMenuItem_Click", d =>
                    {
                        foreach (CheckBox c in Pole<CheckBox[]>(d, "doOdczytZapisu")) c.Checked = true;
                        Klik(d, "pOdczyt_Click");
                        // One label per group.
                        odczyt = string.Join("|", Pole<Label[]>(d, "wyniki").Select(l => l.Text));
                        Klik(d, "pZapisDoArchiwum_Click");
                        // an archive that can't be read leaves the data files in place
                        File.WriteAllText(zly, "to nie jest archiwum");
                        // The number of data files present before the broken read.
                        int dane = Pole<string[]>(d, "pliki").Count(File.Exists);
                        wybor = zly;
                        Klik(d, "pOdczytzArchiwum_Click");
                        wybor = archiwum;
                        // True only if there were files and every one of them still exists.
                        zostaly = dane > 0 && Pole<string[]>(d, "pliki").Count(File.Exists) == dane;
                    }, f => Plik(f, wybor));
                    // another PC: the program's data files gone, a new printer in place of the old one,
                    // connected to (its identifier read as connectDialog does)
                    usunDane();
                    foreach (string p in Directory.GetFiles(fx.Stan)) File.Delete(p);
                    foreach (string p in Directory.GetDirectories(fx.Stan)) Directory.Delete(p, true);
                    Assert.True(comm.numerKasy(ref id) && id == "KASA01");
                    // MainWnd looks at the device again before the second window opens.
                    w.isConnected();
                    Uruchom<dataExchangeForm>(w, "wymianaDanychMenuItem_Click", d =>
                    {
                        Klik(d, "pOdczytzArchiwum_Click");
                        foreach (CheckBox c in Pole<CheckBox[]>(d, "doOdczytZapisu")) c.Checked = true;
                        Klik(d, "pZapis_Click");
                        zapis = string.Join("|", Pole<Label[]>(d, "wyniki").Select(l => l.Text));
                    }, f => Plik(f, archiwum));
                    // Nine groups. Two of them report (1/8) instead of a plain OK.
                    Assert.Equal("OK|OK|OK|OK|OK|OK (1/8)|OK (1/8)|OK|OK", odczyt);
                    Assert.True(zostaly);
                    Assert.Equal("OK|OK|OK|OK|OK|OK|OK|OK|OK", zapis);
                    // The path is relative, so it is resolved in katalog, the current folder. Each
                    // line has five tab-separated fields.
                    Assert.All(File.ReadAllLines("stopka.fdf"), l => Assert.Equal(5, l.Split('\t').Length));
                    var po = Rekordy(fx);
                    // The records under R.YB. and R.YG. are skipped; the pictures are checked by
                    // their files below.
                    foreach (var r in przed.Where(p => !p.Key.StartsWith("R.YB.") && !p.Key.StartsWith("R.YG.")))
                        Assert.True(po.TryGetValue(r.Key, out string v) && v == r.Value, r.Key);
                    Assert.Equal(obraz, File.ReadAllBytes(Path.Combine(fx.Stan, "bitmapa_YB_X2_Z4.bin")));
                    // Searched in subfolders as well. Single fails if the file is missing or found
                    // twice.
                    Assert.Equal(naglowek, File.ReadAllBytes(Directory.GetFiles(fx.Stan, "GRAPHIC_9.bmp", SearchOption.AllDirectories).Single()));
                }
                finally
                {
                    // File.Delete does not throw for a missing file, so paths that were never
                    // created are harmless here.
                    usunDane();
                    foreach (string p in new[] { archiwum, zly, Path.Combine(katalog, "konfig.txt"), Path.Combine(katalog, "raport.txt") }) File.Delete(p);
                }
            }
        }

        /// <summary>
        /// An empty access code is refused and a set one is stored. The price buffer can be cleared
        /// only on a pharmacy printer.
        /// </summary>
        [Fact]
        public void AccessCodeAndPriceBufferClear()
        {
            using (var fx = new Fixture())
            {
                var w = Polacz(fx);
                // An empty field: the message is checked below.
                string puste = Uruchom<renameForm>(w, "kodDostepuMenuItem_Click", f => Klik(f, "bOK_Click"));
                Uruchom<renameForm>(w, "kodDostepuMenuItem_Click", f => { f.tNazwa.Text = "1234"; Klik(f, "bOK_Click"); });
                Assert.Contains("Pole nie może być puste", puste);
                Assert.Equal("1234", Rekordy(fx)["s.kodDostepu"]);
                // T is blad itself, so Uruchom closes the window with Cancel rather than OK. Its
                // text is still recorded in Teksty.
                Assert.Contains("tylko dla drukarek aptecznych", Uruchom<blad>(w, "mKasowanieBuforaWycen_Click", f => { }));
                ZmienStan(fx, "n.apteka", v => "1");
                Assert.Contains("Bufor wycen został skasowany", Uruchom<info>(w, "mKasowanieBuforaWycen_Click", f => { }));
            }
        }
    }
}
