using System;
using System.Windows.Forms;

namespace DalriZa
{
    static class Program
    {
        /// <summary>
        /// punkt startowy programu
        /// </summary>
        /// <param name="args">argumenty wiersza poleceń</param>
        [STAThread]
        static void Main(string[] args)
        {
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(args));
        }
    }
}
