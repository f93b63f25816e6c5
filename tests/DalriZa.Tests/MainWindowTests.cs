/*
 * Tests that drive Form1 and its dialogs through reflection, calling the private handlers that
 * menus and buttons call, then checking grid rows, printout text, registry values and files. Two
 * pieces of state span tests: the HKCU\Software\DalriZa key, which KeepingRegistry snapshots and
 * puts back, and the static Form1.jezykAngielski flag, which the language test resets itself.
 * Modal dialogs would block a handler call, so Answering polls Application.OpenForms from a UI
 * timer and hands each new modal form to a callback that fills it in or closes it. Each test first
 * builds a shown Form1, mostly through Fixture.Loaded, before calling its handlers; test
 * parallelization is off for the assembly.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using System.Xml.Linq;
using Microsoft.Win32;
using Xunit;

namespace DalriZa.Tests
{
    /// <summary>
    /// The main window's jobs, driven through Form1's own handlers as its menus and buttons call them.
    /// </summary>
    public class MainWindowTests
    {
        /// <summary>
        /// Runs the action and puts HKCU\Software\DalriZa back as it was.
        /// </summary>
        static void KeepingRegistry(Action action)
        {
            // Only the values directly under this key are recorded; a key that is absent leaves
            // zapis empty.
            const string klucz = @"Software\DalriZa";
            var zapis = new Dictionary<string, object>();
            using (var k = Registry.CurrentUser.OpenSubKey(klucz))
                if (k != null)
                    foreach (string n in k.GetValueNames()) zapis[n] = k.GetValue(n);
            // The action runs inside try so the key is put back even when an assertion in it
            // throws.
            try { action(); }
            finally
            {
                // Deleting first drops values the action added; false keeps this from throwing
                // when the key is absent.
                Registry.CurrentUser.DeleteSubKeyTree(klucz, false);
                // A key that had no values before the test is left deleted rather than recreated
                // empty.
                if (zapis.Count > 0)
                    using (var k = Registry.CurrentUser.CreateSubKey(klucz))
                        foreach (var p in zapis) k.SetValue(p.Key, p.Value);
            }
        }

        /// <summary>
        /// Runs the action; each modal dialog it opens (message boxes too) is handed to answer, which
        /// closes it. An exception raised inside the dialogs' message loop fails the test.
        /// </summary>
        static List<Form> Answering(Action action, Action<Form> answer)
        {
            // Records each dialog already handed over, so one still open on a later tick is not
            // answered twice.
            var met = new List<Form>();
            Exception blad = null;
            // Exceptions from event handlers run in the dialogs' message loop reach
            // Application.ThreadException, not the test; only the first is kept.
            ThreadExceptionEventHandler h = (s, e) => blad = blad ?? e.Exception;
            // A Windows Forms timer ticks on the UI thread and keeps ticking inside a modal
            // dialog's own message loop, so it sees dialogs while action() is blocked in
            // ShowDialog.
            var t = new System.Windows.Forms.Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                // Breaks after one answer, since answering can open or close forms and so change
                // Application.OpenForms during the loop.
                foreach (Form d in Application.OpenForms)
                    if (d.Modal && !met.Contains(d)) { met.Add(d); answer(d); break; }
            };
            Application.ThreadException += h;
            t.Start();
            // Cleanup in finally stops the timer from answering dialogs opened by later tests.
            try { action(); }
            finally { t.Stop(); t.Dispose(); Application.ThreadException -= h; }
            // Rethrown only after cleanup, wrapped so the failure points at the dialogs.
            if (blad != null) throw new Exception("in a dialog", blad);
            // Dialogs come back in the order they were met; tests check their count or the last
            // one.
            return met;
        }

        /// <summary>
        /// Setting DialogResult on a modal form closes it, and its ShowDialog returns Cancel.
        /// </summary>
        static void Close(Form d) => d.DialogResult = DialogResult.Cancel;

        /// <summary>
        /// Answers a file dialog with the given file and closes any other dialog.
        /// </summary>
        static void Choose(Form d, string plik)
        {
            // A form with an editable (DropDown) ComboBox is taken as a file dialog, whose box
            // takes the file name; any other form is closed.
            var nazwa = d.Controls.OfType<ComboBox>().FirstOrDefault(c => c.DropDownStyle == ComboBoxStyle.DropDown);
            if (nazwa == null) { Close(d); return; }
            nazwa.Text = plik;
            d.AcceptButton.PerformClick();
        }

        static string Wydruk(Form1 f) => ((RichTextBox)Fixture.Get(f, "poleWydruk")).Text;

        static IEnumerable<string> Opisy(Form1 f) =>
            ((DataGridView)Fixture.Get(f, "dgvOpis")).Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value);

        static IEnumerable<DataGridViewRow> Widoczne(Form1 f) =>
            Fixture.Grid(f).Rows.Cast<DataGridViewRow>().Where(r => r.Visible);

        /// <summary>
        /// Column 1 holds the 1-based entry number, so a row numbered 5 maps to listaZnacznikow[4];
        /// this holds however the grid is sorted.
        /// </summary>
        static znacznik Wpis(Form1 f, DataGridViewRow r) =>
            ((List<znacznik>)Fixture.Get(f, "listaZnacznikow"))[(int)r.Cells[1].Value - 1];

        static void PokazWszystko(Form1 f)
        {
            var h = (Hashtable)Fixture.Get(f, "listaPokazywanychZnacznikow");
            // Keys are copied first because setting a Hashtable item while enumerating its Keys
            // invalidates the enumerator; ustawFiltrowanie then applies the all-true table to the
            // grid.
            foreach (var k in new ArrayList(h.Keys)) h[k] = true;
            Fixture.Call(f, "ustawFiltrowanie");
        }

        [Fact]
        public void Job1_DeviceFieldsChooseFullOrDemoMode()
        {
            var f = Fixture.Loaded();
            Assert.Equal(Texts.getText("title"), f.Text);
            Assert.True(((Button)Fixture.Get(f, "bSetFilter")).Enabled);
            f.Hide();

            string demo = Fixture.Samples("samples-demo");
            // Counts the child elements of each file's root, one per entry.
            int wpisy = Directory.GetFiles(demo, "*.xml").Sum(p => XDocument.Load(p).Root.Elements().Count());
            f = Fixture.Loaded("samples-demo");
            Assert.Equal(Texts.getText("titledemo"), f.Text);
            Assert.False(((Button)Fixture.Get(f, "bSetFilter")).Enabled);
            // (wpisy + 9) / 10 is wpisy / 10 rounded up: 23 entries give 32 / 10 = 3 rows expected
            // in demo mode.
            Assert.Equal((wpisy + 9) / 10, Fixture.Grid(f).RowCount);
            f.Hide();
        }

        [Fact]
        public void Job2_StartOpensTheFolderOfTheOpenSetting()
        {
            KeepingRegistry(() =>
            {
                // The open value is written before the window exists; the test expects its
                // constructor or Show to load that folder without wczytajDane.
                using (var k = Registry.CurrentUser.CreateSubKey(@"Software\DalriZa"))
                    k.SetValue("open", "3|" + Fixture.Samples());
                var f = new Form1(new string[0]);
                f.Show();
                Assert.Contains(Widoczne(f), r => (string)r.Cells[0].Value == "NYN");
                f.Hide();
            });
        }

        [Fact]
        public void Job3_EachEntryShowsItsOwnTextsAndPrintout()
        {
            var f = Fixture.Loaded("samples-more");
            // Marks every tag as shown, so rows a default filter would hide, such as EVT, are
            // visible.
            PokazWszystko(f);
            // Column 2 holds the row's description text.
            Assert.Equal(Texts.getText("EVTPINdescription"), Widoczne(f).First(r => (string)r.Cells[0].Value == "EVT").Cells[2].Value);
            Fixture.Select(f, "STA");
            Assert.Contains(Opisy(f), o => o.Contains(Texts.getText("SSTdescription2")));
            Fixture.Select(f, "SZT");
            Assert.Contains(Opisy(f), o => o.Contains(Texts.getText("RSNdescriptionS0")));
            // each other payment keeps its own amount, on a cancellation and on a return
            Assert.Matches(@"CSEKK +300", Wydruk(f));
            Fixture.Select(f, "VBT");
            Assert.Matches(@"CSEKK +100", Wydruk(f));
            // the receipts and simplified invoices together
            Fixture.Select(f, "NFT");
            // \b keeps a count such as +30 from matching +3.
            Assert.Matches(@"SZÁMLÁK SZÁMA ÖSSZESEN: +3\b", Wydruk(f));
            Fixture.Select(f, "CON");
            Assert.Contains("KASSZA 2", Wydruk(f));
            Fixture.Select(f, "PMN");
            Assert.Contains(Texts.getText("printoutInterrupted"), Wydruk(f));
            // an interrupted receipt without items loads, the entries after it too, and prints as interrupted
            Fixture.Select(f, "NYT");
            Assert.Contains(Texts.getText("printoutInterrupted"), Wydruk(f));
            Fixture.Select(f, "EST");
            Assert.Contains("TOLL", Wydruk(f));
            f.Hide();
        }

        [Fact]
        public void Job3_RowsTakeTheirTagPairColourAndSortByNumber()
        {
            var f = Fixture.Loaded();
            ((Hashtable)Fixture.Get(f, "koloryZnacznikow"))["NYN/NYT"] = Color.Yellow;
            Fixture.Call(f, "odmalujZnaczniki");
            var g = Fixture.Grid(f);
            // The check runs both ways: NYN rows must be yellow and every other row must not be.
            foreach (DataGridViewRow r in g.Rows)
                Assert.Equal((string)r.Cells[0].Value == "NYN", r.DefaultCellStyle.BackColor == Color.Yellow);

            g.Sort(g.Columns[1], System.ComponentModel.ListSortDirection.Descending);
            // With a descending sort the top row's number equals RowCount, so numbers run from 1
            // to RowCount.
            Assert.Equal(g.RowCount, g.Rows[0].Cells[1].Value);
            // with no row selected too
            g.ClearSelection();
            // Sorting must also work once ClearSelection has left no row selected.
            g.Sort(g.Columns[1], System.ComponentModel.ListSortDirection.Ascending);
            Assert.Equal(1, g.Rows[0].Cells[1].Value);
            f.Hide();
        }

        [Fact]
        public void Job4_PrintingTheShownPrintoutPutsItOnPaper()
        {
            var f = Fixture.Loaded();
            Fixture.Select(f, "NYN");
            // Selecting an NYN row is what shows the Print button.
            Assert.True(((Button)Fixture.Get(f, "bPrint")).Visible);
            var start = DateTime.Now;
            // Close cancels any dialog printing would open, and Assert.Empty demands that none
            // opens.
            Assert.Empty(Answering(() => Fixture.Call(f, "bPrint_Click", null, null), Close));
            // The entry's NSZ value is the marker Printed searches for, telling this PDF apart
            // from older ones in the folder.
            string nsz = Wpis(f, Fixture.Grid(f).CurrentRow).znajdzZnacznik("NSZ").wartosc;
            string pdf = Fixture.Printed(start, nsz);
            Assert.NotNull(pdf);
            // each line of the printout, bold and centred ones too, as the window shows it
            var linie = pdf.Split('\n').Select(l => Regex.Replace(l, @"\s+", " ").Trim()).ToList();
            // Every non-empty line shown in the window must appear as a whole line of the PDF
            // text.
            foreach (string l in Wydruk(f).Split('\n').Select(l => Regex.Replace(l, @"\s+", " ").Trim()).Where(l => l != ""))
                Assert.Contains(l, linie);
            f.Hide();
        }

        [Fact]
        public void Job5_FilterByTagAndTimeThenRemoveItAndRestoreTheDefault()
        {
            KeepingRegistry(() =>
            {
                var f = Fixture.Loaded();
                // The answer unticks the filter rows whose label starts with "NYN ", sets the
                // start date and presses OK.
                Answering(() => Fixture.Call(f, "bSetFilter_Click", null, null), d =>
                {
                    foreach (DataGridViewRow r in ((DataGridView)Fixture.Get(d, "dgvFiltr")).Rows)
                        if (((string)r.Cells[0].Value).StartsWith("NYN ")) r.Cells[1].Value = false;
                    ((DateTimePicker)Fixture.Get(d, "dataPoczatkowa")).Value = new DateTime(2017, 10, 13);
                    ((Button)Fixture.Get(d, "bOK")).PerformClick();
                });
                Assert.NotEmpty(Widoczne(f));
                // Dates in column 3 are text such as "2017.10.13.", whose year-first order lets a
                // string comparison rank them: "2017.10.12." sorts before "2017.10.13.".
                Assert.DoesNotContain(Widoczne(f), r => (string)r.Cells[0].Value == "NYN" || string.Compare((string)r.Cells[3].Value, "2017.10.13.") < 0);

                Fixture.Call(f, "bRemoveFilter_Click", null, null);
                // After removal every row of the grid is visible.
                Assert.Equal(Fixture.Grid(f).RowCount, Widoczne(f).Count());

                // dates refused (From after To), then Cancel: the filter keeps its dates
                Answering(() => Fixture.Call(f, "bSetFilter_Click", null, null), d =>
                {
                    // Any other dialog, such as the message refusing the dates, is closed.
                    if (!(d is filterWindow)) { Close(d); return; }
                    ((DateTimePicker)Fixture.Get(d, "dataPoczatkowa")).Value = new DateTime(2030, 1, 1);
                    // Deferred so OK runs after this answer returns, from the filter window's own
                    // loop; a refusal message then opens and is closed on a later tick, and Close
                    // cancels the window.
                    d.BeginInvoke((Action)(() => { ((Button)Fixture.Get(d, "bOK")).PerformClick(); Close(d); }));
                });

                Fixture.Call(f, "bRestoreDefaultFilter_Click", null, null);
                Assert.Contains(Widoczne(f), r => (string)r.Cells[0].Value == "NYN");
                // The default filter shows NYN rows and hides LON rows.
                Assert.DoesNotContain(Widoczne(f), r => (string)r.Cells[0].Value == "LON");
                f.Hide();
            });
        }

        [Fact]
        public void Job5_FilterWindowOpensOnAJournalWithoutTimes()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dalriza_bez_czasu");
            Directory.CreateDirectory(dir);
            // The journal holds one file with a single EDN entry.
            File.WriteAllText(Path.Combine(dir, "A00100001_20171016_EDN_1.xml"),
                "<ROWS semaver=\"X0006\"><EDN><CNC>0</CNC><EIL>X</EIL></EDN></ROWS>");
            KeepingRegistry(() =>
            {
                var f = Fixture.Loaded();
                // Reloads the already loaded window from the temporary folder.
                Fixture.Set(f, "sciezkaPlikow", dir);
                Fixture.Call(f, "wczytajDane", false);
                // Exactly one modal form, the filter window, must open before Close cancels it; an
                // error box would make two.
                Assert.Single(Answering(() => Fixture.Call(f, "bSetFilter_Click", null, null), Close));
                f.Hide();
            });
            Directory.Delete(dir, true);
        }

        [Fact]
        public void Job6_SearchAndF3FindTheEntryOfTheRowAlsoInASortedGrid()
        {
            KeepingRegistry(() =>
            {
                var f = Fixture.Loaded();
                var g = Fixture.Grid(f);
                // Sorting first makes grid order differ from entry order, so the search has to map
                // rows to entries by number.
                g.Sort(g.Columns[1], System.ComponentModel.ListSortDirection.Descending);
                // The lowercase text finds a printout holding "KONYV".
                f.wyszukiwanie("konyv", "", true);
                var pierwszy = g.CurrentRow;
                Assert.Contains("KONYV", Wydruk(f));
                Assert.Contains(Wpis(f, pierwszy).znajdzZnacznik("NSZ").wartosc, Wydruk(f));

                // Opens the search window, whose text box F3 reads the searched text from.
                Fixture.Call(f, "searchForMenuItem_Click", null, null);
                ((ComboBox)Fixture.Get(f.oknoWyszukiwania, "cTekstDoWyszukania")).Text = "KONYV";
                Fixture.Call(f, "Form1_KeyUp", f, new KeyEventArgs(Keys.F3));
                Assert.NotEqual(pierwszy.Index, g.CurrentRow.Index);
                Assert.Contains(Wpis(f, g.CurrentRow).znajdzZnacznik("NSZ").wartosc, Wydruk(f));
                // Shift+F3 searches backwards, back to the first match.
                Fixture.Call(f, "Form1_KeyUp", f, new KeyEventArgs(Keys.F3 | Keys.Shift));
                Assert.Equal(pierwszy.Index, g.CurrentRow.Index);
                f.oknoWyszukiwania.Close();
                f.Hide();
            });
        }

        [Fact]
        public void Job7_SettingsSwitchLanguageWithAndWithoutAJournalAndColourRows()
        {
            KeepingRegistry(() =>
            {
                // Picks the second language item, colours the NYN/NYT pair yellow and confirms.
                Action<Form> wegierski = d =>
                {
                    ((ComboBox)Fixture.Get(d, "cLanguage")).SelectedIndex = 1;
                    ((ustawienia)d).koloryZnacznikow["NYN/NYT"] = Color.Yellow;
                    ((Button)Fixture.Get(d, "bOK")).PerformClick();
                };
                // Writes lang before each new window, so both halves start from the same language
                // setting.
                Action angielski = () =>
                {
                    using (var k = Registry.CurrentUser.CreateSubKey(@"Software\DalriZa"))
                        k.SetValue("lang", "0");
                };
                // jezykAngielski is static and outlives both the window and the registry restore,
                // hence the finally below.
                try
                {
                    angielski();
                    var f = new Form1(new string[0]);
                    f.Show();
                    Answering(() => Fixture.Call(f, "settingsMenuItem_Click", null, null), wegierski);
                    // Compared with Texts.getText read after the switch, so the button must show
                    // the newly chosen language without a journal loaded.
                    Assert.Equal(Texts.getText("setFilterButton"), ((Button)Fixture.Get(f, "bSetFilter")).Text);
                    f.Hide();

                    angielski();
                    f = Fixture.Loaded();
                    Answering(() => Fixture.Call(f, "settingsMenuItem_Click", null, null), wegierski);
                    Assert.False(Form1.jezykAngielski);
                    var nyn = Widoczne(f).First(r => (string)r.Cells[0].Value == "NYN");
                    // The description column is rebuilt in the new language.
                    Assert.Equal("NYN (" + Texts.getText("NYNdescription") + ")", nyn.Cells[2].Value);
                    Assert.Equal(Color.Yellow, nyn.DefaultCellStyle.BackColor);
                    f.Hide();
                }
                finally { Form1.jezykAngielski = true; }
            });
        }

        [Fact]
        public void Job7_SettingsExportAndImportThroughAnAesetFile()
        {
            string plik = Path.Combine(Path.GetTempPath(), "dalriza_test.aeset");
            KeepingRegistry(() =>
            {
                using (var k = Registry.CurrentUser.CreateSubKey(@"Software\DalriZa"))
                {
                    k.SetValue("sCheck", "1");
                    k.SetValue("NYN/NYT", "255|255|0");
                }
                // The Hashtable passed in holds white colours, so the yellow checked below can
                // only come from the registry or the imported file.
                var u = new ustawienia(new Hashtable { ["NYN/NYT"] = Color.White, ["LON"] = Color.White });
                // The file dialog is answered with the temporary .aeset path.
                Answering(() => Fixture.Call(u, "bExport_Click", null, null), d => Choose(d, plik));

                using (var k = Registry.CurrentUser.CreateSubKey(@"Software\DalriZa"))
                    k.SetValue("sCheck", "0");
                u = new ustawienia(new Hashtable { ["NYN/NYT"] = Color.White, ["LON"] = Color.White });
                // Confirms the new dialog read 0 from the registry before importing.
                Assert.False(((CheckBox)Fixture.Get(u, "cCheckNewVersion")).Checked);
                var met = Answering(() => Fixture.Call(u, "bImport_Click", null, null), d => Choose(d, plik));
                // The last dialog met is the information message shown after import.
                Assert.Equal(Texts.getText("info"), met.Last().Text);
                Assert.True(((CheckBox)Fixture.Get(u, "cCheckNewVersion")).Checked);
                // The stored "255|255|0" comes back as the colour with those red, green and blue
                // values.
                Assert.Equal(Color.FromArgb(255, 255, 0), u.koloryZnacznikow["NYN/NYT"]);
            });
            File.Delete(plik);
        }

        [Fact]
        public void Job8_ClearDataThenExitKeepsTheWindowState()
        {
            KeepingRegistry(() =>
            {
                var f = Fixture.Loaded();
                // Opened so the test can check that clearing the data closes the search window.
                Fixture.Call(f, "searchForMenuItem_Click", null, null);
                Fixture.Call(f, "bClearData_Click", null, null);
                Assert.Equal(0, Fixture.Grid(f).RowCount);
                Assert.Null(f.oknoWyszukiwania);

                Fixture.Call(f, "wczytajDane", false);
                Fixture.Select(f, "NYN");
                f.Size = new Size(900, 700);
                f.Location = new Point(40, 30);
                Fixture.Grid(f).Columns[2].Width = 150;
                // Any dialog raised on exit is cancelled; the window must still end disposed.
                Answering(() => Fixture.Call(f, "exitToolStripMenuItem_Click", null, null), Close);
                Assert.True(f.IsDisposed);
                using (var k = Registry.CurrentUser.OpenSubKey(@"Software\DalriZa"))
                    Assert.Equal("40|30|900|700", (string)k.GetValue("state"));

                // the next start puts them back
                f = new Form1(new string[0]);
                f.Show();
                Fixture.Set(f, "sciezkaPlikow", Fixture.Samples());
                Fixture.Call(f, "wczytajDane", false);
                Application.DoEvents();
                Assert.Equal(new Rectangle(40, 30, 900, 700), f.Bounds);
                Assert.Equal(150, Fixture.Grid(f).Columns[2].Width);
                // the Print button, hidden while the window took its size, stands in its panel
                Fixture.Select(f, "NYN");
                var bPrint = (Button)Fixture.Get(f, "bPrint");
                // On failure the message shows the button's bounds against its panel's size.
                Assert.True(bPrint.Visible && bPrint.Parent.ClientRectangle.Contains(bPrint.Bounds), bPrint.Bounds + " in " + bPrint.Parent.ClientSize);
                f.Hide();
            });
        }

        [Fact]
        public void Job9_AboutShowsTheProgramVersion()
        {
            var f = Fixture.Loaded();
            var met = Answering(() => Fixture.Call(f, "aboutToolStripMenuItem_Click", null, null), Close);
            // Exactly one dialog, an aboutForm, must open, and one of its controls must show
            // version and version date joined by " / ".
            Assert.Contains(Assert.IsType<aboutForm>(Assert.Single(met)).Controls.Cast<Control>(),
                c => c.Text == Form1.wersja + " / " + Form1.wersjaZDnia);
            f.Hide();
        }

        [Fact]
        public void Job10_UpdateUnpacksIntoTheProgramFolderAndSetsTheOldFilesAside()
        {
            string dir = Path.Combine(Path.GetTempPath(), "dalriza_aktualizacja");
            string zip = dir + ".zip";
            string cwd = Directory.GetCurrentDirectory();
            Directory.CreateDirectory(dir);
            // Old files stand in the target folder so the test can see where unpacking moves them.
            File.WriteAllText(Path.Combine(dir, "DalriZa.exe"), "stary program");
            File.WriteAllText(Path.Combine(dir, "DotNetZip.dll"), "stara biblioteka");
            using (var z = new Ionic.Zip.ZipFile())
            {
                // Entries sit under net48/, and the assertions expect them in the target folder
                // itself.
                z.AddEntry("net48/DalriZa.exe", "nowy program");
                z.AddEntry("net48/DotNetZip.dll", "nowa biblioteka");
                z.Save(zip);
            }
            try
            {
                var f = new Form1(new string[0]);
                Assert.True((bool)Fixture.Call(f, "rozpakuj", zip, dir));
                Assert.Equal("nowy program", File.ReadAllText(Path.Combine(dir, "DalriZa.exe")));
                // The old exe is expected under the name 0.!!!quamemex, while the old DLL keeps
                // its name with .!!!quamemex appended.
                Assert.Equal("stary program", File.ReadAllText(Path.Combine(dir, "0.!!!quamemex")));
                Assert.Equal("nowa biblioteka", File.ReadAllText(Path.Combine(dir, "DotNetZip.dll")));
                Assert.Equal("stara biblioteka", File.ReadAllText(Path.Combine(dir, "DotNetZip.dll.!!!quamemex")));
                // rozpakuj leaves the target folder as the current directory.
                Assert.Equal(Path.GetFullPath(dir), Directory.GetCurrentDirectory());
                f.Dispose();
            }
            finally
            {
                // Restored first, since the folder deleted next is the current directory.
                Directory.SetCurrentDirectory(cwd);
                Directory.Delete(dir, true);
                File.Delete(zip);
            }
        }
    }
}
