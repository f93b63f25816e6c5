using System;
using System.Collections.Generic;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ZALVATIA.Tests
{
    /// <summary>
    /// The connection jobs run from MainWnd (Operacje > Połącz z drukarką, detection, desktop
    /// shortcut, the reconnect at start, shutdown and restart) against the device stand-in.
    /// </summary>
    public class ConnectionTests
    {

        /// <summary>
        /// The program started anew in its own folder. Under the test host it runs from a shadow
        /// copy without the native stand-ins beside it, and MainWnd_Load moves to
        /// Application.StartupPath (the host's folder) and names raport.txt there: the stand-ins
        /// are put beside the copy, and the folder, the report file and the option are set right
        /// after Load. Its desktop functions are registered once a process.
        /// </summary>
        static MainWnd Start(Fixture fx, bool laczAutomatycznie = false)
        {
            string bin = Path.GetDirectoryName(new Uri(typeof(MainWnd).Assembly.CodeBase).LocalPath);
            foreach (string so in new[] { "libWinIP.so", "libcomm.so" })
                if (!File.Exists(Path.Combine(fx.Program, so))) File.Copy(Path.Combine(bin, so), Path.Combine(fx.Program, so));
            MainWnd.methodList.Clear();
            MainWnd.toolTips.Clear();
            constants.plikRaportu = "raport.txt";
            var w = new MainWnd(new string[0]);
            w.Load += (s, e) =>
            {
                Directory.SetCurrentDirectory(fx.Program);
                constants.plikRaportu = Path.Combine(fx.Program, "raport.txt");
                MainWnd.ustawienia.laczAutomatycznie = laczAutomatycznie;
            };
            w.Show();
            Pompuj(20);
            return w;
        }

        static void Pompuj(int ile)
        {
            for (int i = 0; i < ile; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }

        /// <summary>
        /// A user: No to the old-version question, OK to messages, inne first; each connect dialog
        /// is filled and its button pressed by the next action of polacz, and cancelled if it
        /// stays open after that (a failed connection).
        /// </summary>
        static Okna Uzytkownik(Queue<Action<connectDialog>> polacz, Func<Form, DialogResult?> inne = null)
        {
            var widziane = new Dictionary<Form, int>();
            bool wToku = false;
            return new Okna(f =>
            {
                if (f is pytanie && Okna.Tekst(f).Contains("wersja")) return DialogResult.No;
                DialogResult? r = inne?.Invoke(f);
                if (r.HasValue) return r;
                if (f is info || f is blad) return DialogResult.OK;
                if (!(f is connectDialog cd) || wToku) return null;
                widziane.TryGetValue(f, out int n);
                widziane[f] = ++n;
                if (n == 2 && polacz.Count > 0)
                {
                    // Posted, not run in the timer's tick: Mono runs no tick while one is running,
                    // and the windows the action opens need answers.
                    var akcja = polacz.Dequeue();
                    wToku = true;
                    cd.BeginInvoke(new Action(() => { akcja(cd); wToku = false; }));
                }
                return n > 2 ? DialogResult.Cancel : (DialogResult?)null;
            });
        }

        static void Lan(connectDialog cd, string adres = "127.0.0.1", int port = 8000, bool t10 = false)
        {
            ((TabControl)Fixture.Get(cd, "taby")).SelectedTab = (TabPage)Fixture.Get(cd, "tabLAN");
            ((TextBox)Fixture.Get(cd, "tAdresIP")).Text = adres;
            ((NumericUpDown)Fixture.Get(cd, "mPort")).Value = port;
            ((CheckBox)Fixture.Get(cd, "cTunelowaniePolaczeniaT10")).Checked = t10;
            Fixture.Call(cd, "bPolacz_Click", null, EventArgs.Empty);
        }

        /// <summary>
        /// The direct tab with the port typed as a number (Options: no automatic port search).
        /// </summary>
        static void Com(connectDialog cd, int numer, string przycisk = "bPolacz_Click")
        {
            MainWnd.ustawienia.automatycznieWyszukujPorty = false;
            ((TabControl)Fixture.Get(cd, "taby")).SelectedTab = (TabPage)Fixture.Get(cd, "tabBezposrednio");
            ((NumericUpDown)Fixture.Get(cd, "nPortRS")).Value = numer;
            ((ComboBox)Fixture.Get(cd, "cPredkosc")).SelectedItem = "115200";
            Fixture.Call(cd, przycisk, null, EventArgs.Empty);
        }

        static string Status(MainWnd w) => (string)Fixture.Get(w, "poleStatusu");

        /// <summary>
        /// The identity MainWnd shows: the stand-in's name, unique number, identifier and the port.
        /// </summary>
        static void Tozsamosc(MainWnd w, string port, string id = "KASA01")
        {
            Assert.StartsWith("Drukarka zastepcza FP (ZST", Status(w));
            Assert.EndsWith("),  ID: " + id + " (" + port + ")", Status(w));
        }

        static object Rejestr(string nazwa) => Microsoft.Win32.Registry.CurrentUser.OpenSubKey(@"Software\ZALVATIA").GetValue(nazwa);

        static string Konfig(Fixture fx) => File.ReadAllText(Path.Combine(fx.Program, "konfig.txt"));

        static string Stan(Fixture fx) => File.ReadAllText(Path.Combine(fx.Stan, "winip_stan.txt"));

        /// <summary>
        /// Runs what a user does in a window, then leaves it to close itself.
        /// </summary>
        static DialogResult? Zrob(Action a) { a(); return null; }

        [Fact]
        public void ConnectOverLanShowsTheDeviceIdentity()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(new Queue<Action<connectDialog>>(new Action<connectDialog>[] { cd => Lan(cd) })))
            {
                var w = Start(fx);
                Fixture.Call(w, "polaczMenuItem_Click", null, EventArgs.Empty);
                Assert.True(MainWnd.polaczonyZKasa);
                Tozsamosc(w, "LAN/127.0.0.1:8000");
                Assert.StartsWith("$KASA01\tCOM5:9600:STX6:1\t10\tAnyString\tAnyString:3001:127.0.0.1:8000:", Konfig(fx));
                new connectDialog(w);
                Assert.Equal(new[] { "127.0.0.1", "8000" }, new[] { connectDialog.opcje.IP, connectDialog.opcje.portIP });
            }
        }

        [Fact]
        public void ConnectOverComPortNameShowsTheDeviceIdentity()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(new Queue<Action<connectDialog>>(new Action<connectDialog>[] { cd => Com(cd, 1) })))
            {
                var w = Start(fx);
                Fixture.Call(w, "polaczMenuItem_Click", null, EventArgs.Empty);
                Tozsamosc(w, "COM1");
                Assert.StartsWith("$KASA01\tCOM1:115200:STX0:1\t8", Konfig(fx));
                Assert.Equal("COM1", Rejestr("fullPortName"));
            }
        }

        [Fact]
        public void FailedConnectionsAreReportedAndLeaveTheProgramUnconnected()
        {
            var proby = new Queue<Action<connectDialog>>(new Action<connectDialog>[]
            {
                cd => Lan(cd, t10: true), cd => Com(cd, 2), cd => Lan(cd, port: 8001), cd => Lan(cd, adres: "")
            });
            // each error window's OK button stands below its text, inside the window
            var przyciskPodTekstem = new List<bool>();
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(proby, f =>
            {
                if (f is blad) przyciskPodTekstem.Add(((Control)Fixture.Get(f, "bOK")).Top >= ((Control)Fixture.Get(f, "label1")).Bottom
                    && ((Control)Fixture.Get(f, "bOK")).Bottom <= f.ClientSize.Height);
                return null;
            }))
            {
                var w = Start(fx);
                var bledy = new List<string>();
                for (int i = 0; i < 4; i++)
                {
                    okna.Teksty.Clear();
                    Fixture.Call(w, "polaczMenuItem_Click", null, EventArgs.Empty);
                    Assert.False(MainWnd.polaczonyZKasa);
                    Assert.Equal("", Status(w));
                    bledy.Add(okna.Teksty.Single(t => t.StartsWith("blad")));
                }
                Assert.Contains("Podłączone urządzenie to nie drukarka T10", bledy[0]);
                Assert.Contains(constants.getErrorCode(21), bledy[1]);
                Assert.Contains(constants.getErrorCode(65), bledy[2]);
                Assert.Contains("Podaj adres IP lub nazwę!", bledy[3]);
                Assert.All(przyciskPodTekstem, Assert.True);
            }
        }

        [Fact]
        public void DetectionOverThePortListConnectsToTheChosenPrinter()
        {
            bool poleWidoczne = false;
            var kroki = new Queue<Action<connectDialog>>(new Action<connectDialog>[]
            {
                cd => Lan(cd),
                cd =>
                {
                    ((TabControl)Fixture.Get(cd, "taby")).SelectedTab = (TabPage)Fixture.Get(cd, "tabBezposrednio");
                    var cPort = (Control)Fixture.Get(cd, "cPort");
                    poleWidoczne = cPort.Parent.ClientRectangle.Contains(cPort.Bounds);
                    Fixture.Call(cd, "bWykryj_Click", null, EventArgs.Empty);
                }
            });
            string wyszukiwanie = "";
            oknoLaczenia.wybranaDrukarka = null;
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(kroki, f => f is listaDrukarekDoPolaczenia ? Zrob(() => Fixture.Call(f, "wybierzDrukarke", 0))
                : f is oknoLaczenia && ((wyszukiwanie = Okna.Tekst(f)).Contains("Brak portów") || wyszukiwanie.Contains("Nie znaleziono")) ? DialogResult.Cancel : (DialogResult?)null))
            {
                var w = Start(fx);
                // Connected to a register with its own identifier first, then detection from Connect.
                Fixture.Call(w, "polaczMenuItem_Click", null, EventArgs.Empty);
                Fixture.Call(w, "polaczMenuItem_Click", null, EventArgs.Empty);
                Assert.True(poleWidoczne);
                if (SerialPort.GetPortNames().Length == 0)
                {
                    // A machine with no serial port: detection can only say so.
                    Assert.Contains("Brak portów szeregowych w systemie", wyszukiwanie);
                    return;
                }
                // The stand-in answers on COM1, which Linux lists as /dev/ttyS0.
                Assert.StartsWith("Drukarka zastepcza FP/ZST", oknoLaczenia.wybranaDrukarka?.nazwa);
                Tozsamosc(w, "/DEV/TTYS0");
                Assert.StartsWith("$KASA01\t/DEV/TTYS0:115200:STX0:1", Konfig(fx));
            }
        }

        [Fact]
        public void DesktopShortcutConnectsWithItsParameters()
        {
            var skrot = new Queue<Action<connectDialog>>(new Action<connectDialog>[] { cd => { Com(cd, 1, "bUtworzSkrot_Click"); cd.DialogResult = DialogResult.Cancel; } });
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(skrot))
            {
                var w = Start(fx);
                Fixture.Call(w, "polaczMenuItem_Click", null, EventArgs.Empty);
                Assert.False(MainWnd.polaczonyZKasa);
                var p = w.Controls.OfType<panBut>().Single(b => b.parametryFunkcji != null);
                Assert.Equal("Połącz z drukarką na:\nPort COM1\nPrędkość 115200", p.button.Text);
                Fixture.Call(p, "button_MouseDown", p.button, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Fixture.Call(p, "button_MouseClick", p.button, new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0));
                Tozsamosc(w, "COM1");
                Assert.Equal("COM1", Rejestr("fullPortName"));
            }
        }

        [Fact]
        public void RestartOfTheProgramReconnectsFromTheStoredConfig()
        {
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(new Queue<Action<connectDialog>>(new Action<connectDialog>[] { cd => Lan(cd) })))
            {
                Fixture.Call(Start(fx), "polaczMenuItem_Click", null, EventArgs.Empty);
                Assert.True(MainWnd.polaczonyZKasa);
                // What a new process starts with: no config file, no connection state.
                File.Delete(Path.Combine(fx.Program, "konfig.txt"));
                connectDialog.typPolaczenia = 0;
                connectDialog.portPolaczenia = "";
                Fixture.Set(typeof(MainWnd).Assembly.GetType("ZALVATIA.fileFunctions"), "numerKasy", "1");
                constants.naglowekPolaczenia = constants.naglowekDomyslny;
                comm.podlaczonaDrukarka = new connectedDevice();

                okna.Teksty.Clear();
                var w = Start(fx, laczAutomatycznie: true);
                Tozsamosc(w, "LAN/127.0.0.1:8000");
                Assert.DoesNotContain("connectDialog", okna.Wszystkie);
            }
        }

        [Fact]
        public void ShutdownAndRestartReachTheDevice()
        {
            var polacz = new Queue<Action<connectDialog>>(new Action<connectDialog>[] { cd => Lan(cd), cd => Lan(cd) });
            using (var fx = new Fixture())
            using (var okna = Uzytkownik(polacz))
            {
                var w = Start(fx);
                Fixture.Call(w, "polaczMenuItem_Click", null, EventArgs.Empty);
                Fixture.Call(w, "menuItemWylaczenieKasy_Click", null, EventArgs.Empty);
                Assert.Contains("Drukarka przyjęła zlecenie wyłączenia", okna.Wszystkie);
                Assert.False(MainWnd.polaczonyZKasa);
                Assert.Contains("n.wylaczenia\t1", Stan(fx));
                // Not connected any more: the restart connects first (the second dialog).
                Fixture.Call(w, "restartDrukarkiToolStripMenuItem_Click", null, EventArgs.Empty);
                Assert.Contains("Drukarka przyjęła zlecenie restartu", okna.Wszystkie);
                Assert.Contains("n.restarty\t1", Stan(fx));
                Assert.Empty(polacz);
            }
        }
    }
}
