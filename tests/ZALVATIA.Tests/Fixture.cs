using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Microsoft.Win32;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace ZALVATIA.Tests
{
    /// <summary>
    /// A fresh device stand-in (its own state folder) and a clean registry key for one test;
    /// both are put back on Dispose.
    /// </summary>
    public class Fixture : IDisposable
    {
        const string Klucz = @"Software\ZALVATIA";
        readonly Dictionary<string, object> zapamietane = new Dictionary<string, object>();
        public readonly string Stan;
        public readonly string Program = Path.GetDirectoryName(typeof(MainWnd).Assembly.Location);

        public Fixture()
        {
            using (var k = Registry.CurrentUser.OpenSubKey(Klucz))
                if (k != null)
                    foreach (var n in k.GetValueNames()) zapamietane[n] = k.GetValue(n);
            Registry.CurrentUser.DeleteSubKeyTree(Klucz, false);
            Stan = Path.Combine(Path.GetTempPath(), "winip_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Stan);
            Environment.SetEnvironmentVariable("WINIP_STATE_DIR", Stan);
            Directory.SetCurrentDirectory(Program);
        }

        /// <summary>
        /// MainWnd as Program makes it, shown; its start works in the test's folder. The
        /// function tables are static, so they are emptied for each new window.
        /// </summary>
        public MainWnd Start(bool laczAutomatycznie = false)
        {
            MainWnd.methodList.Clear();
            MainWnd.toolTips.Clear();
            constants.plikRaportu = "raport.txt";
            var w = new MainWnd(new string[0]);
            w.Load += (s, e) =>
            {
                Directory.SetCurrentDirectory(Program);
                constants.plikRaportu = Path.Combine(Program, "raport.txt");
                MainWnd.ustawienia.laczAutomatycznie = laczAutomatycznie;
            };
            w.Show();
            Pompuj(20);
            return w;
        }

        public static void Pompuj(int ile)
        {
            for (int i = 0; i < ile; i++) { Application.DoEvents(); System.Threading.Thread.Sleep(50); }
        }

        /// <summary>
        /// What the stand-in printed so far.
        /// </summary>
        public string Papier => File.Exists(Path.Combine(Stan, "paper.txt")) ? File.ReadAllText(Path.Combine(Stan, "paper.txt")) : "";

        /// <summary>
        /// The text (pdftotext) of a PDF that the printer stand-in (CUPS with cups-pdf: PDF/ in the
        /// printing user's passwd home) wrote since od and that holds tekst; waits up to 30 s.
        /// </summary>
        public static string Pdf(DateTime od, string tekst)
        {
            string folder = Path.Combine(File.ReadLines("/etc/passwd").Select(l => l.Split(':')).First(p => p[0] == Environment.UserName)[5], "PDF");
            for (int i = 0; i < 60; i++, Pompuj(10))
                foreach (var p in new DirectoryInfo(folder).GetFiles("*.pdf").Where(p => p.LastWriteTime >= od.AddSeconds(-1)))
                {
                    var pdftotext = System.Diagnostics.Process.Start(new System.Diagnostics.ProcessStartInfo("pdftotext", "\"" + p.FullName + "\" -") { UseShellExecute = false, RedirectStandardOutput = true });
                    string t = pdftotext.StandardOutput.ReadToEnd();
                    if (t.Contains(tekst)) return t;
                }
            return null;
        }

        public void Dispose()
        {
            foreach (Form f in Application.OpenForms.Cast<Form>().ToList()) { f.Hide(); }
            Registry.CurrentUser.DeleteSubKeyTree(Klucz, false);
            if (zapamietane.Count > 0)
                using (var k = Registry.CurrentUser.CreateSubKey(Klucz))
                    foreach (var p in zapamietane) k.SetValue(p.Key, p.Value);
            try { Directory.Delete(Stan, true); } catch { }
        }

        public static object Get(object o, string name) =>
            (o as Type ?? o.GetType()).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o is Type ? null : o);

        public static void Set(object o, string name, object value) =>
            (o as Type ?? o.GetType()).GetField(name, BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o is Type ? null : o, value);

        public static object Call(object o, string name, params object[] args) =>
            (o as Type ?? o.GetType()).GetMethods(BindingFlags.Instance | BindingFlags.Static | BindingFlags.NonPublic | BindingFlags.Public)
                .First(m => m.Name == name && m.GetParameters().Length == args.Length).Invoke(o is Type ? null : o, args);
    }

    /// <summary>
    /// Answers the modal windows that open while it lives, as a user would: each is handed to
    /// the test's handler, which fills it in and returns the result to close it with (or null
    /// to leave it to itself); the text of each window is kept in Teksty.
    /// </summary>
    public sealed class Okna : IDisposable
    {
        readonly Timer timer = new Timer { Interval = 100 };
        public readonly List<string> Teksty = new List<string>();
        readonly HashSet<Form> widziane = new HashSet<Form>();

        public Okna(Func<Form, DialogResult?> odpowiedz = null)
        {
            odpowiedz = odpowiedz ?? (f => f is pytanie ? DialogResult.No : DialogResult.OK);
            timer.Tick += (s, e) =>
            {
                foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                {
                    if (!f.Modal || !f.Visible) continue;
                    if (widziane.Add(f)) Teksty.Add(f.GetType().Name + ": " + Tekst(f));
                    DialogResult? r = odpowiedz(f);
                    if (r.HasValue) f.DialogResult = r.Value;
                }
            };
            timer.Start();
        }

        public static string Tekst(Control c) =>
            string.Join(" ", c.Controls.Cast<Control>().Where(x => x is Label || x is TextBoxBase).Select(x => x.Text)
                .Concat(c.Controls.Cast<Control>().Select(Tekst)).Where(t => t != ""));

        public string Wszystkie => string.Join("\n", Teksty);

        public void Dispose() => timer.Dispose();
    }
}
