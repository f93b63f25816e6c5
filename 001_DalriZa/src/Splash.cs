/*
 * Shows a borderless, topmost progress window whose bar has a yellow percentage drawn over it.
 * Callers set the bar's range in the constructor, then push values through ustawProgres or set
 * wartosc for the polling loop dzialaj. That loop keeps redrawing until koniec turns true. Escape
 * or the small close button set that flag but do not close the form themselves.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace DalriZa
{
    public partial class Splash : Form
    {
        Graphics gr;
        Font czcionka;
        public bool koniec;
        public int wartosc;

        public Splash(int max)
        {
            InitializeComponent();
            // The Graphics is taken once from the bar and reused by every ustawProgres call to
            // draw the percentage.
            gr = progres.CreateGraphics();
            czcionka = new Font("Times New Roman", 16.0F, FontStyle.Bold, GraphicsUnit.Pixel);
            progres.Maximum = max;
            progres.Value = 0;
            TopMost = true;
        }

        public void setText(string txt)
        {
        }

        private void Splash_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                koniec = true;
            }
        }

        [DllImport("uxtheme.dll", CharSet = CharSet.Unicode)]
        static extern int SetWindowTheme(IntPtr hwnd, string appname, string idlist);

        private void Splash_Load(object sender, EventArgs e)
        {
            // Empty theme strings strip the bar's visual style. A failure is only logged, so the
            // splash still shows.
            try {
                //a tak na prawdę to zmieniam zupełnia style na blade
                SetWindowTheme(progres.Handle, "", "");
            }
            catch (Exception blad) {
                fileFunctions.loguj(blad.ToString());
            }
        }

        public void ustawProgres(int v)
        {
            // DoEvents lets the form repaint and handle Escape or the close button while the
            // caller's loop runs on the UI thread.
            System.Windows.Forms.Application.DoEvents();
            // Skipping an unchanged value avoids redrawing the text on every call.
            if (progres.Value != v) {
                progres.Value = v;
                // Integer percent: with Maximum 200 and v 50, 100*50/200 gives 25, drawn as "25%".
                int procent=((100 * v) / progres.Maximum);
                
                // Centres the text by subtracting half its measured size from the bar's midpoint,
                // then lifts it 2 pixels.
                gr.DrawString(procent + "%", czcionka, Brushes.Yellow, new PointF(progres.Width/2-gr.MeasureString(procent + "%", czcionka).Width/2, progres.Height/2-gr.MeasureString(procent + "%", czcionka).Height/2-2));
            }
        }

        private void dzialaj()
        {
            // Polls wartosc every 100 ms; only koniec ends the loop.
            while (!koniec) {
                ustawProgres(wartosc);
                System.Threading.Thread.Sleep(100);
            }
        }

        private void Splash_Activated(object sender, EventArgs e)
        {
        }

        private void Splash_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        private void Splash_Shown(object sender, EventArgs e)
        {
        }

        private void bZamknij_Click(object sender, EventArgs e)
        {
            koniec=true;
        }
    }
}
