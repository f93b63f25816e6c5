using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZALVATIA.Tests
{
    public class ReportTests
    {
        /// <summary>
        /// MainWnd connected over LAN to the stand-in through connectDialog's own Connect button.
        /// </summary>
        static MainWnd Polacz(string stan = null)
        {
            var w = new MainWnd(new string[0]);
            w.Show();
            Pompuj(20);
            var cd = new connectDialog(w);
            var taby = (TabControl)Fixture.Get(cd, "taby");
            taby.SelectedTab = (TabPage)Fixture.Get(cd, "tabLAN");
            ((TextBox)Fixture.Get(cd, "tAdresIP")).Text = "127.0.0.1";
            ((NumericUpDown)Fixture.Get(cd, "mPort")).Value = 8000;
            Fixture.Call(cd, "bPolacz_Click", null, EventArgs.Empty);
            Assert.True(MainWnd.polaczonyZKasa);
            return w;
        }

        static void Pompuj(int ile)
        {
            for (int i = 0; i < ile; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }

        /// <summary>
        /// Answers as a user: OK to messages, the given answer to questions; the splash and the
        /// forms a test drives itself are left alone.
        /// </summary>
        static Okna Odpowiedzi(DialogResult pytania = DialogResult.No, Func<Form, DialogResult?> inne = null) =>
            new Okna(f => f is Splash ? null : f is pytanie ? (Okna.Tekst(f).Contains("wersj") ? DialogResult.No : pytania)
                : f is info || f is blad ? DialogResult.OK : inne == null ? DialogResult.Cancel : inne(f));

        [Fact]
        public void Probe()
        {
            using (var fx = new Fixture())
            using (var okna = Odpowiedzi(DialogResult.Yes))
            {
                var w = Polacz();
                Fixture.Call(w, "raportDobowyMenuItem_Click_1", null, EventArgs.Empty);
                Pompuj(5);
                File.WriteAllText("/tmp/zal7_probe.txt", okna.Wszystkie + "\n----\n" + fx.Papier);
            }
        }
    }
}
