using System;
using System.IO;
using System.Reflection;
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
