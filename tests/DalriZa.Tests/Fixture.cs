using System;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace DalriZa.Tests
{
    /// <summary>
    /// Drives Form1 through its own private members, as its menus and buttons do.
    /// </summary>
    static class Fixture
    {
        public static string Samples(string folder = "samples")
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            while (dir != null && !Directory.Exists(Path.Combine(dir, "001_DalriZa")))
                dir = Path.GetDirectoryName(dir);
            return Path.Combine(dir, "001_DalriZa", folder);
        }

        public static object Get(object o, string name) =>
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).GetValue(o);

        public static void Set(object o, string name, object value) =>
            o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).SetValue(o, value);

        public static object Call(object o, string name, params object[] args) =>
            o.GetType().GetMethod(name, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(o, args);

        /// <summary>
        /// Form1 with the given folder loaded by wczytajDane.
        /// </summary>
        public static Form1 Loaded(string folder = "samples")
        {
            var f = new Form1(new string[0]);
            f.Show();
            Set(f, "sciezkaPlikow", Samples(folder));
            Call(f, "wczytajDane", false);
            Application.DoEvents();
            return f;
        }

        /// <summary>
        /// The text (pdftotext) of the PDF that the cups-pdf printer wrote into ~/PDF of the printing user
        /// since the given time and that holds the given text; waits up to 30 s, null when none came.
        /// </summary>
        public static string Printed(DateTime since, string holds)
        {
            string dir = Path.Combine(File.ReadLines("/etc/passwd").Select(l => l.Split(':')).First(p => p[0] == Environment.UserName)[5], "PDF");
            for (int i = 0; i < 60; i++, Thread.Sleep(500))
                foreach (string pdf in Directory.Exists(dir) ? Directory.GetFiles(dir, "*.pdf") : new string[0])
                    if (File.GetLastWriteTime(pdf) >= since.AddSeconds(-1))
                        using (var p = Process.Start(new ProcessStartInfo("pdftotext", "-layout \"" + pdf + "\" -") { UseShellExecute = false, RedirectStandardOutput = true }))
                        {
                            string text = p.StandardOutput.ReadToEnd();
                            if (text.Contains(holds))
                                return text;
                        }
            return null;
        }

        public static DataGridView Grid(Form1 f) => (DataGridView)Get(f, "dgvZnaczniki");

        /// <summary>
        /// Selects the first row of the grid whose tag name is the given one.
        /// </summary>
        public static void Select(Form1 f, string tag)
        {
            var g = Grid(f);
            foreach (DataGridViewRow r in g.Rows)
                if (r.Visible && (string)r.Cells[0].Value == tag)
                {
                    g.CurrentCell = r.Cells[1];
                    Application.DoEvents();
                    return;
                }
            throw new Exception("no row " + tag);
        }
    }
}
