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
        static analizator Shown(Action<analizator> filter = null)
        {
            var a = new analizator((List<znacznik>)Fixture.Get(Fixture.Loaded(), "listaZnacznikow"));
            a.Show();
            filter?.Invoke(a);
            Fixture.Call(a, "buttonShow_Click", null, EventArgs.Empty);
            Application.DoEvents();
            return a;
        }

        static DataGridView Grid(analizator a, string name) => (DataGridView)Fixture.Get(a, name);

        static List<string> Rows(DataGridView g) =>
            g.Rows.Cast<DataGridViewRow>().Select(r => string.Join("|", r.Cells.Cast<DataGridViewCell>().Select(c => c.Value))).ToList();

        static void Day(analizator a, string day)
        {
            var g = Grid(a, "dgvDates");
            g.CurrentCell = g.Rows.Cast<DataGridViewRow>().First(r => (string)r.Cells[0].Value == day).Cells[0];
            Application.DoEvents();
        }

        /// <summary>
        /// Runs act while each modal window it opens is handed, in order, to the next answer,
        /// which must close it.
        /// </summary>
        static void Answer(Action act, params Action<Form>[] answers)
        {
            int k = 0;
            var done = new HashSet<Form>();
            Exception blad = null;
            var t = new Timer { Interval = 50 };
            t.Tick += (s, e) =>
            {
                foreach (Form w in Application.OpenForms)
                    if (w.Modal && w.Visible && done.Add(w))
                    {
                        try { answers[k++](w); }
                        catch (Exception ex) { blad = blad ?? ex; w.Close(); }
                        break;
                    }
            };
            t.Start();
            try { act(); }
            finally { t.Dispose(); }
            if (blad != null)
                throw blad;
            Assert.Equal(answers.Length, k);
        }

        static Action<Form> Layout(int i, string komentarz) => w =>
        {
            string[] r = { "rWybranyDzien", "rSprzedazDzienPoDniu", "rSprzedazCalkowita", "rOpakowaniaDzienPoDniu", "rOpakowaniaCalkowite", "rLinieParagonoweWDanymDniu", "rLinieParagonoweDzienPoDniu", "rWszystkieLinieParagonowe" };
            ((RadioButton)Fixture.Get(w, r[i])).Checked = true;
            ((RichTextBox)Fixture.Get(w, "poleKomentarz")).Text = komentarz;
            Fixture.Call(w, "bExportuj_Click", null, EventArgs.Empty);
        };

        static Action<Form> SaveAs(string path) => w =>
        {
            var d = (FileDialog)Fixture.Get(w, "owner");
            ((ComboBox)typeof(FileDialog).GetField("fileNameComboBox", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(d)).Text = path;
            ((Button)typeof(FileDialog).GetField("openSaveButton", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic).GetValue(d)).PerformClick();
        };

        static Action<Form> Expect(string text) => w =>
        {
            Assert.Equal(text, (string)Fixture.Get(w, "msgbox_text"));
            w.Close();
        };

        [Fact]
        public void ShowTotalsEachDayAndThePeriod()
        {
            var a = Shown();
            Assert.Equal(new[] { "2017.10.12", "2017.10.13", "2017.10.14", "2018.01.08" }, Rows(Grid(a, "dgvDates")));
            // the first day is shown at once; a discount or surcharge is totalled under the line before it
            Assert.Contains("SAJT|C|2|" + 1080.ToString("#,##0"), Rows(Grid(a, "dgvArticles")));
            Assert.Contains("UDITO|C|2|789", Rows(Grid(a, "dgvArticles")));
            Assert.Equal(new[] { "BETETDIJ PALACK|D|-2|-100" }, Rows(Grid(a, "dgvPackages")));
            Day(a, "2018.01.08");
            Assert.Contains("SZOG|C|" + 1500.ToString("#,##0") + "|" + 3000.ToString("#,##0"), Rows(Grid(a, "dgvArticles")));
            Assert.Equal(new[] { "BETETDIJ PALACK|D|-10|-500" }, Rows(Grid(a, "dgvPackages")));
            Assert.Contains("KENYER|C|13|" + 4170.ToString("#,##0"), Rows(Grid(a, "dgvAllArticles")));
            Assert.Contains("TOJAS|B/C|28|" + 1360.ToString("#,##0"), Rows(Grid(a, "dgvAllArticles")));
            Assert.Equal(new[] { "BETETDIJ PALACK|D|-18|-900" }, Rows(Grid(a, "dgvAllPackages")));
            a.Hide();
        }
    }
}
