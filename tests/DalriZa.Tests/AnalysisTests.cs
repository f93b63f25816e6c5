/*
 * Tests the sales analysis window by calling its private handlers by name and reading its grids
 * back as "name|VAT|quantity|value" strings. Shown loads the sample journal through Fixture, opens
 * an analizator on the loaded window's marker list and runs a search. Every handler that opens a
 * modal window runs inside Answer, whose timer picks up each new modal form while the handler
 * waits in ShowDialog. The export and print tests then read the produced file or text back as a
 * flat list of cells with Cells, and check each expected row with Holds, which allows other cells
 * in between.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Xunit;

namespace DalriZa.Tests
{
    /// <summary>
    /// Drives the analysis window (analizator) through its own handlers on the sample journal;
    /// the modal windows it opens are answered, in order, by a timer.
    /// </summary>
    public class AnalysisTests
    {
        /// <summary>
        /// Opens an analyzer on the sample data and runs one search; the default empty name leaves
        /// the name filter off, and any other name becomes the first search's filter.
        /// </summary>
        static analizator Shown(string name = "")
        {
            var f = Fixture.Loaded();
            f.Hide();
            var a = new analizator((List<znacznik>)Fixture.Get(f, "listaZnacznikow"));
            a.Show();
            ((TextBox)Fixture.Get(a, "tName")).Text = name;
            // The search fills the grids. DoEvents lets the queued selection events run, so the
            // first day's article and package grids are filled before the test reads them.
            Fixture.Call(a, "buttonShow_Click", null, EventArgs.Empty);
            Application.DoEvents();
            return a;
        }

        static DataGridView Grid(Form a, string name) => (DataGridView)Fixture.Get(a, name);

        /// <summary>
        /// string.Join writes a null cell as an empty string. Number cells hold text formatted for
        /// the current culture, which is why the tests build expected values with
        /// ToString("#,##0").
        /// </summary>
        static List<string> Rows(DataGridView g) =>
            g.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToList();

        static void Day(analizator a, string day)
        {
            var g = Grid(a, "dgvDates");
            // First throws if the day is not listed. Moving CurrentCell fires the grid's selection
            // change, and DoEvents lets the day grids refresh for the new day.
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == day).Cells[0];
            Application.DoEvents();
        }

        /// <summary>
        /// Runs act while each modal window it opens is handed, in order, to the next answer,
        /// which must close it.
        /// </summary>
        static void Answer(Action act, params Action<Form>[] answers)
        {
            // k is the index of the next answer. done keeps one form from being answered twice,
            // since a 50 ms tick can come again before an answered window has closed.
            int k = 0;
            var done = new HashSet<Form>();
            Exception blad = null;
            var t = new Timer { Interval = 50 };
            // A Windows Forms timer ticks on the UI thread, so ticks keep coming while act is
            // blocked in a modal message loop.
            t.Tick += (s, e) =>
            {
                foreach (Form w in Application.OpenForms)
                    if (w.Modal && w.Visible && done.Add(w))
                    {
                        // Only the first failure is kept. The window is closed anyway so that act
                        // can return instead of hanging. A window beyond the last answer makes
                        // answers[k++] throw, and that failure is recorded the same way.
                        try { answers[k++](w); }
                        catch (Exception ex) { blad = blad ?? ex; w.Close(); }
                        // One window per tick: an answer can open or close forms, and changing
                        // OpenForms while enumerating it would throw.
                        break;
                    }
            };
            t.Start();
            // The timer is disposed even when act throws, so no later tick can answer windows from
            // another test.
            try { act(); }
            finally { t.Dispose(); }
            if (blad != null)
                throw blad;
            // A recorded failure is thrown first. Otherwise this fails when an expected window
            // never opened, for example 3 answers given but k = 2.
            Assert.Equal(answers.Length, k);
        }

        /// <summary>
        /// Index i picks the layout from the list below: 0 to 4 are figure layouts and 5 to 7 are
        /// receipt lines. The comment is set before the export button is pressed.
        /// </summary>
        static Action<Form> Layout(int i, string komentarz) => w =>
        {
            string[] r = { "rWybranyDzien", "rSprzedazDzienPoDniu", "rSprzedazCalkowita", "rOpakowaniaDzienPoDniu", "rOpakowaniaCalkowite", "rLinieParagonoweWDanymDniu", "rLinieParagonoweDzienPoDniu", "rWszystkieLinieParagonowe" };
            ((RadioButton)Fixture.Get(w, r[i])).Checked = true;
            ((RichTextBox)Fixture.Get(w, "poleKomentarz")).Text = komentarz;
            Fixture.Call(w, "bExportuj_Click", null, EventArgs.Empty);
        };

        static Action<Form> SaveAs(string path) => w =>
        {
            // The modal form seen here is the dialog's window, whose owner field leads to the
            // FileDialog. The path is typed into its private name box and the save button is
            // clicked, just as a user would do it.
            var d = (FileDialog)Fixture.Get(w, "owner");
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(d)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(d)).PerformClick();
        };

        static Action<Form> Expect(string text) => w =>
        {
            // Reads the text of the message window, then closes it so that the waiting handler
            // returns.
            Assert.Equal(text, (string)Fixture.Get(w, "msgbox_text"));
            w.Close();
        };

        [Fact]
        public void ShowTotalsEachDayAndThePeriod()
        {
            var a = Shown();
            // All four days of the journal, oldest first.
            Assert.Equal(new[] { "2017.10.12", "2017.10.13", "2017.10.14", "2018.01.08" }, Rows(Grid(a, "dgvDates")));
            // the first day is shown at once; a discount or surcharge is totalled under the line before it
            Assert.Contains("SAJT|C|2|" + 1080.ToString("#,##0"), Rows(Grid(a, "dgvArticles")));
            Assert.Contains("UDITO|C|2|789", Rows(Grid(a, "dgvArticles")));
            // Deposit returns are counted as negative quantity and value.
            Assert.Equal(new[] { "BETETDIJ PALACK|D|-2|-100" }, Rows(Grid(a, "dgvPackages")));
            // Choose the last day, so the day grids below show its figures.
            Day(a, "2018.01.08");
            Assert.Contains("SZOG|C|" + 1500.ToString("#,##0") + "|" + 3000.ToString("#,##0"), Rows(Grid(a, "dgvArticles")));
            Assert.Equal(new[] { "BETETDIJ PALACK|D|-10|-500" }, Rows(Grid(a, "dgvPackages")));
            // The All grids hold totals over the whole period, independent of the chosen day.
            Assert.Contains("KENYER|C|13|" + 4170.ToString("#,##0"), Rows(Grid(a, "dgvAllArticles")));
            // An article sold under two VAT rates in the period shows both rates joined by "/".
            Assert.Contains("TOJAS|B/C|28|" + 1360.ToString("#,##0"), Rows(Grid(a, "dgvAllArticles")));
            Assert.Equal(new[] { "BETETDIJ PALACK|D|-18|-900" }, Rows(Grid(a, "dgvAllPackages")));
            a.Hide();
        }

        [Fact]
        public void FilterByNameVatRateWholeDaysAndDayNumbersThenReset()
        {
            // the first search of a window is filtered by name: the discount still counts under its article
            var a = Shown("sajt");
            // The name match ignores case: "sajt" finds SAJT.
            Assert.Equal(new[] { "SAJT|C|2|" + 1080.ToString("#,##0") }, Rows(Grid(a, "dgvArticles")));
            Action show = () => { Fixture.Call(a, "buttonShow_Click", null, EventArgs.Empty); Application.DoEvents(); };
            ((TextBox)Fixture.Get(a, "tName")).Text = "ken";
            // A later search with a new name narrows the period totals too: only KENYER is left.
            show();
            Assert.Equal(new[] { "KENYER|C|13|" + 4170.ToString("#,##0") }, Rows(Grid(a, "dgvAllArticles")));
            // Reset clears the name. Index 1 of the rate list is expected to be rate B.
            Fixture.Call(a, "buttonReset_Click", null, EventArgs.Empty);
            ((CheckBox)Fixture.Get(a, "cVatRate")).Checked = true;
            ((ComboBox)Fixture.Get(a, "cVatRates")).SelectedIndex = 1;
            show();
            // Every remaining row has rate B.
            Assert.All(Rows(Grid(a, "dgvAllArticles")), r => Assert.Equal("B", r.Split('|')[1]));
            Assert.Contains("TEJ|B|7|" + 1780.ToString("#,##0"), Rows(Grid(a, "dgvAllArticles")));
            ((CheckBox)Fixture.Get(a, "cVatRate")).Checked = false;
            // a picked date keeps the time of day it had; the period still takes whole days
            ((RadioButton)Fixture.Get(a, "rDates")).Checked = true;
            ((DateTimePicker)Fixture.Get(a, "datePickerFrom")).Value = new DateTime(2017, 10, 13, 12, 0, 0);
            ((DateTimePicker)Fixture.Get(a, "datePickerTo")).Value = new DateTime(2017, 10, 14, 12, 0, 0);
            show();
            // The noon times are ignored: both days are included whole.
            Assert.Equal(new[] { "2017.10.13", "2017.10.14" }, Rows(Grid(a, "dgvDates")));
            // KENYER has 9 of its 13 period units in these two days.
            Assert.Contains("KENYER|C|9|" + 2870.ToString("#,##0"), Rows(Grid(a, "dgvAllArticles")));
            ((RadioButton)Fixture.Get(a, "rNumber")).Checked = true;
            ((NumericUpDown)Fixture.Get(a, "numberFrom")).Value = 13;
            ((NumericUpDown)Fixture.Get(a, "numberTo")).Value = 100;
            show();
            // In number mode the dates grid lists day numbers, and only those from 13 to 100 that
            // exist are shown.
            Assert.Equal(new[] { "13", "14", "100" }, Rows(Grid(a, "dgvDates")));
            Fixture.Call(a, "buttonReset_Click", null, EventArgs.Empty);
            // Reset turns the period choice back to all days, and the next search again lists all
            // four.
            Assert.True(((RadioButton)Fixture.Get(a, "rAll")).Checked);
            show();
            Assert.Equal(4, Grid(a, "dgvDates").RowCount);
        }

        [Fact]
        public void DayPrintoutsReceiptsOfAnArticleAndGoToADay()
        {
            var a = Shown();
            Day(a, "2017.10.13");
            // Double-clicking a date opens that day's printout window. The window is checked here
            // and closed at the end of the answer.
            Answer(() => Fixture.Call(a, "dgvDates_CellDoubleClick", null, new DataGridViewCellEventArgs(0, 1)), w =>
            {
                var z = Grid(w, "dgvZnaczniki");
                var pole = (RichTextBox)Fixture.Get(w, "poleWydruk");
                // The day's markers in journal order: receipts, a return document and a closing.
                Assert.Equal(new[] { "NYN", "NYN", "VBN", "NYN", "NFN" }, Rows(z).Select(r => r.Split('|')[0]));
                Assert.Contains("0013/00001", pole.Text);
                // hiding the receipts moves to the first row left; a sorted row shows its own printout
                ((CheckBox)Fixture.Get(w, "cNYN")).Checked = false;
                Assert.Equal("VBN", z.CurrentRow.Cells[0].Value);
                Assert.StartsWith("VISSZÁRU BIZONYLAT", pole.Text);
                ((CheckBox)Fixture.Get(w, "cNYN")).Checked = true;
                // Sorting by column 3, descending, moves receipt 0013/00004 to row 1. The printout
                // follows the row chosen after the sort, not the row's position before it.
                z.Sort(z.Columns[3], System.ComponentModel.ListSortDirection.Descending);
                z.CurrentCell = z.Rows[1].Cells[2];
                Assert.Contains("0013/00004", pole.Text);
                // printing puts the shown printout on paper
                var start = DateTime.Now;
                Fixture.Call(w, "bPrint_Click", null, EventArgs.Empty);
                // Printed is given the start time and a receipt number. The whitespace-free text
                // shown on screen must appear within the printed text.
                string pdf = Fixture.Printed(start, "0013/00004");
                Assert.NotNull(pdf);
                Assert.Contains(Regex.Replace(pole.Text, @"\s", ""), Regex.Replace(pdf, @"\s", ""));
                w.Close();
            });
            Day(a, "2018.01.08");
            var g = Grid(a, "dgvArticles");
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "PIZZA").Cells[0];
            // Double-clicking an article lists only the receipts that contain it: 00002 but not
            // 00001.
            Answer(() => Fixture.Call(a, "dgvArticles_CellDoubleClick", null, new DataGridViewCellEventArgs(0, g.CurrentRow.Index)), w =>
            {
                string t = ((RichTextBox)Fixture.Get(w, "poleWydruk")).Text;
                Assert.Contains("0100/00002", t);
                Assert.DoesNotContain("0100/00001", t);
                // the surcharge is reckoned on the total after the discount
                Assert.Matches(@"FEL\.ALAPJA: +5580\n.*R\.FELÁR\(10%\) +558\n", t);
                w.Close();
            });
            g = Grid(a, "dgvAllArticles");
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "KENYER").Cells[0];
            // The day list for KENYER holds all four days. Going to the second one must select
            // that day in the analyzer, together with the article's row.
            Answer(() => Fixture.Call(a, "dgvAllArticles_CellDoubleClick", null, new DataGridViewCellEventArgs(0, g.CurrentRow.Index)), w =>
            {
                var d = Grid(w, "dgvDaty");
                Assert.Equal(new[] { "2017.10.12", "2017.10.13", "2017.10.14", "2018.01.08" }, Rows(d).Select(r => r.Split('|')[0]));
                d.CurrentCell = d.Rows[1].Cells[0];
                Fixture.Call(w, "bIdzDo_Click", null, EventArgs.Empty);
            });
            Assert.Equal("2017.10.13", Grid(a, "dgvDates").CurrentRow.Cells[0].Value);
            Assert.Contains("KENYER", Grid(a, "dgvArticles").SelectedRows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[0].Value));
            a.Hide();
        }

        [Fact]
        public void ValuesPast999SortAsNumbers()
        {
            var a = Shown();
            var g = Grid(a, "dgvAllArticles");
            g.Sort(g.Columns[3], System.ComponentModel.ListSortDirection.Descending);
            // Values past 999 carry a group separator, so a text sort would put "789" above
            // "4,170". Parsing them back checks the order as numbers.
            var v = g.Rows.Cast<DataGridViewRow>().Select(r => double.Parse((string)r.Cells[3].Value)).ToList();
            Assert.Equal(v.OrderByDescending(x => x), v);
            a.Hide();
        }

        /// <summary>
        /// The cells of an exported file in reading order.
        /// </summary>
        static List<string> Cells(string path)
        {
            // Each format is read back differently. In XLSX every cell of every sheet's used range
            // is read, and numbers are formatted like the grids. In PDF the strings drawn by Tj
            // operators are taken. In HTML the text between tags is taken. Text files are split on
            // line breaks, "|", ";" and tabs.
            var c = new List<string>();
            switch (Path.GetExtension(path))
            {
                case ".xlsx":
                    using (var p = new OfficeOpenXml.ExcelPackage(new FileInfo(path)))
                        foreach (var ws in p.Workbook.Worksheets)
                            for (int r = 1; r <= ws.Dimension.End.Row; r++)
                                for (int k = 1; k <= ws.Dimension.End.Column; k++)
                                    c.Add(ws.Cells[r, k].Value is double d ? d.ToString("#,##0.##") : "" + ws.Cells[r, k].Value);
                    break;
                case ".pdf":
                    var pdf = new iTextSharp.text.pdf.PdfReader(path);
                    for (int i = 1; i <= pdf.NumberOfPages; i++)
                        c.AddRange(Regex.Matches(Encoding.GetEncoding(1250).GetString(pdf.GetPageContent(i)), @"\((.*?)\)Tj").Cast<Match>().Select(m => m.Groups[1].Value));
                    break;
                case ".html":
                    c.AddRange(Regex.Matches(Encoding.GetEncoding(1250).GetString(File.ReadAllBytes(path)), ">([^<>]*)<").Cast<Match>().Select(m => m.Groups[1].Value));
                    break;
                default:
                    c.AddRange(File.ReadAllText(path).Split('\n', '|', ';', '\t'));
                    break;
            }
            // Trimming and dropping empty cells make the layouts of different formats compare
            // alike.
            return c.Select(x => x.Trim()).Where(x => x != "").ToList();
        }

        /// <summary>
        /// Whether the cells hold the given ones in order, each within 16 cells of the one before.
        /// </summary>
        static bool Holds(List<string> c, params string[] row)
        {
            // Each occurrence of the first cell is tried as a start. Each later cell must be found
            // within the 16 cells after the previous match, and -1 ends that attempt. Math.Min
            // keeps the search inside the list: at the last index the count is 0, so nothing is
            // found.
            for (int i = c.IndexOf(row[0]); i >= 0; i = c.IndexOf(row[0], i + 1))
            {
                int j = i;
                foreach (string x in row.Skip(1))
                    if (j >= 0)
                        j = c.FindIndex(j + 1, Math.Min(16, c.Count - j - 1), y => y == x);
                if (j >= 0)
                    return true;
            }
            return false;
        }

        [Fact]
        public void ExportEachLayoutToEachFormatWithTheGridFigures()
        {
            var a = Shown();
            Day(a, "2018.01.08");
            // the chosen day's figures, the day by day ones (per day) and the totals
            var wiersze = new[] { Rows(Grid(a, "dgvArticles")).Concat(Rows(Grid(a, "dgvPackages"))).ToList(), Rows(Grid(a, "dgvArticles")),
                Rows(Grid(a, "dgvAllArticles")), Rows(Grid(a, "dgvPackages")), Rows(Grid(a, "dgvAllPackages")) };
            // A receipt line from the chosen day and one from an earlier day, as the receipt line
            // layouts print them.
            var linie = new[] { new[] { "SZOG", "C", "2018.01.08", "09:10", "0100/00001" }, new[] { "SAJT", "C", "2017.10.12", "09:40", "0012/00002" } };
            string dir = Path.Combine(Path.GetTempPath(), "dalriza_tests");
            Directory.CreateDirectory(dir);
            string[] format = { "XLSX", "Txt", "Csv", "Pdf", "Html" };
            foreach (string f in format)
                for (int i = 0; i < 8; i++)
                {
                    string plik = Path.Combine(dir, i + "." + f.ToLower());
                    // Deleting the file first keeps an older file from passing the checks below.
                    File.Delete(plik);
                    // Each export opens three windows in order: the layout form, the save dialog,
                    // then the success message.
                    Answer(() => Fixture.Call(a, "exportDo" + f + "ToolButton_Click", null, EventArgs.Empty),
                        Layout(i, "ellenőrző NOTE " + i), SaveAs(plik), Expect(Texts.getText("exportdataSavedSuccessfully")));
                    var c = Cells(plik);
                    Assert.Contains("ellenőrző NOTE " + i, c);
                    if (f == "Pdf")
                        Assert.Contains(Texts.getText("groupFilter") + ":", c);
                    if (i < 5)
                        Assert.All(wiersze[i], r => Assert.True(Holds(c, r.Split('|')[0], r.Split('|')[2], r.Split('|')[3]), f + i + " " + r));
                    else
                    {
                        Assert.True(Holds(c, linie[0]), f + i);
                        // Layout 5 covers only the chosen day, so only layouts 6 and 7 hold the
                        // earlier day's line.
                        Assert.Equal(i > 5, Holds(c, linie[1]));
                    }
                }
            Assert.Contains(Texts.getText("tabPackages"), Cells(Path.Combine(dir, "4.csv")));
            // The mnemonic "&" of the menu text is removed before it is expected in the HTML
            // heading.
            Assert.Contains(Texts.getText("exportType") + Texts.getText("exportFormSaleDayByDay").Replace("&", "") + ":", File.ReadAllText(Path.Combine(dir, "1.html")));
            Directory.Delete(dir, true);
            a.Hide();
        }

        [Fact]
        public void PrintAReportOfTheGrid()
        {
            var a = Shown();
            string tekst = null;
            // a comment of many lines, one wider than the page: the report takes pages and wraps, losing nothing
            var start = DateTime.Now;
            // The ticks make the title unique, so Printed finds this job. The 120 lines span
            // several pages, and the 150 x's form a word wider than the page, so it must be
            // broken.
            string komentarz = "REPORT " + start.Ticks + "\n" + string.Join("\n", Enumerable.Range(1, 120).Select(i => "NOTE " + i)) + "\nWIDE" + string.Concat(Enumerable.Range(0, 40).Select(i => " word" + i)) + new string('x', 150) + "END";
            Answer(() => Fixture.Call(a, "drukowanieToolButton_Click", null, EventArgs.Empty), Layout(2, komentarz), w =>
            {
                var dlg = (PrintDialog)Fixture.Get(w, "owner");
                // The document's PrintPage handler belongs to the RichTextBox whose text is
                // printed. Its text is taken before the print dialog is accepted.
                tekst = ((RichTextBox)((Delegate)Fixture.Get(dlg.Document, "PrintPage")).Target).Text;
                ((Button)Fixture.Get(dlg, "accept_button")).PerformClick();
            });
            var c = tekst.Split('\n', '|', '\t').Select(x => x.Trim()).ToList();
            Assert.Contains("NOTE 120", c);
            // Every period total row appears in the report, in order.
            Assert.All(Rows(Grid(a, "dgvAllArticles")), r => Assert.True(Holds(c, r.Split('|')), r));
            string pdf = Fixture.Printed(start, "REPORT " + start.Ticks);
            Assert.NotNull(pdf);
            // (a word broken at the margin gets a mark that reads as a control character)
            Assert.Contains(Regex.Replace(tekst, @"\s", ""), Regex.Replace(pdf, @"[\s\p{Cc}]", ""));
            a.Hide();
        }

        [Fact]
        public void ChartsOfSalesReceiptsBestsellersAndPriceHistory()
        {
            var a = Shown();
            Day(a, "2018.01.08");
            // Opens a chart through its menu handler and closes it at once. Its fields can still
            // be read after it is closed.
            Func<string, Form> chart = m =>
            {
                Form okno = null;
                Answer(() => Fixture.Call(a, m + "_Click", null, EventArgs.Empty), w => { okno = w; w.Close(); });
                return okno;
            };
            Func<Form, string> etykiety = w => string.Join(",", (string[])Fixture.Get(w, "etykiety"));
            Func<Form, string> wartosci = w => string.Join(",", ((double[])Fixture.Get(w, "wartosci")).Where(v => v != 0));
            var w1 = chart("godzinowyDlaWybranejDobyToolStripMenuItem");
            Assert.Equal(24, ((double[])Fixture.Get(w1, "wartosci")).Length);
            // Worked example: the chosen day's sales fall into the 24 hourly slots at hours 9, 11
            // and 14.
            Assert.Equal(new[] { 7280.0, 6138, 4030 }, new[] { 9, 11, 14 }.Select(h => ((double[])Fixture.Get(w1, "wartosci"))[h]));
            var w2 = chart("dobowyDlaCałegoOkresuToolStripMenuItem");
            Assert.Equal("2017.10.12,2017.10.13,2017.10.14,2018.01.08", etykiety(w2));
            // Hours or days with no sales are zero and are dropped by wartosci.
            Assert.Equal("10419,15280,5430,17448", wartosci(w2));
            // values past 1,000 read as they are, not in thousands; pointing at a bar tells its value
            var p2 = ((ZedGraph.ZedGraphControl)Fixture.Get(w2, "wykres")).GraphPane;
            // Mag 0 means the axis labels are not scaled to thousands.
            Assert.Equal(0, p2.YAxis.Scale.Mag);
            Assert.True(((ZedGraph.ZedGraphControl)Fixture.Get(w2, "wykres")).IsShowPointValues);
            object o;
            int i;
            using (var b = new System.Drawing.Bitmap(10, 10))
            using (var gr = System.Drawing.Graphics.FromImage(b))
            {
                // laid out as the window's first paint does it, however soon the window closed
                p2.Draw(gr);
                // The point at x position 4 and height 10000 falls on the last day's bar (17448).
                // Its point index, counted from 0, is 3.
                Assert.True(p2.FindNearestObject(new System.Drawing.PointF(p2.XAxis.Scale.Transform(4), p2.YAxis.Scale.Transform(10000)), gr, out o, out i));
            }
            Assert.IsAssignableFrom<ZedGraph.CurveItem>(o);
            Assert.Equal(3, i);
            Assert.Equal("1,1,1", wartosci(chart("ilośćParagonówToolStripMenuItem")));
            Assert.Equal("5,4,3,3", wartosci(chart("iloscParagonowWCalymOkresieMenuItem")));
            // the top 10 go on while the next ties with the tenth
            var w5 = chart("bestselleryToolStripMenuItem");
            // 12 labels: the top ten plus the two entries that tie with the tenth.
            Assert.Equal(12, ((string[])Fixture.Get(w5, "etykiety")).Length);
            // every bar is named
            Assert.Equal(1, ((ZedGraph.ZedGraphControl)Fixture.Get(w5, "wykres")).GraphPane.XAxis.Scale.MajorStep);
            Assert.StartsWith("SZOG,TOJAS,ASVANYVIZ,UDITO,TEJ", etykiety(w5));
            Assert.DoesNotContain("KAVE", etykiety(w5));
            var w6 = chart("bestselleryZaCałyOkresToolStripMenuItem");
            // Values go down, and the last four tie at 3.
            Assert.StartsWith("1500,28,14,13,8,7,4,4,3,3,3,3", wartosci(w6));
            Assert.DoesNotContain("IRODASZER", etykiety(w6));
            ((TabControl)Fixture.Get(a, "taby")).SelectedIndex = 0;
            var g = Grid(a, "dgvArticles");
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == "KENYER").Cells[0];
            Func<Form, string> ceny = w => { var p = ((ZedGraph.ZedGraphControl)Fixture.Get(w, "wykresCeny")).GraphPane.CurveList[0].Points; return string.Join(",", Enumerable.Range(0, p.Count).Select(i => p[i].Y)); };
            Assert.Equal("350", ceny(chart("historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem")));
            // KENYER's price over the period, one point per sale line.
            Assert.Equal("300,300,300,300,320,320,330,330,350", ceny(chart("historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem")));
            // a price past 10,000 reads as it is
            var h = new historySaleForm(new List<zmianaCeny> { new zmianaCeny { data = "2018.01.08", cena = "13984", ilosc = "1" } }, "TV", null);
            Assert.Equal(0, ((ZedGraph.ZedGraphControl)Fixture.Get(h, "wykresCeny")).GraphPane.YAxis.Scale.Mag);
            a.Hide();
        }
    }
}
