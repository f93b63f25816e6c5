using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Base window of the program: no system frame, a title strip 25 px high drawn by the window
    /// itself (the strip drags the window) and its own close, maximise and minimise buttons
    /// pClose, pMax and pMin, which the derived designers only move.
    /// </summary>
    public class Okno : Form
    {
        protected Label pClose;
        protected Label pMax;
        protected Label pMin;

        const int wysokoscPaska = 25;
        const int ramka = 6;

        string tytul = "";
        bool zmianaRozmiaru;
        bool przesuwanie;
        bool rozciaganie;
        Point punktMyszy;
        Point punktOkna;
        Size rozmiarOkna;

        public Okno()
        {
            pClose = przycisk("X");
            pMax = przycisk("□");
            pMin = przycisk("_");
            pClose.Click += new EventHandler((sender, e) => zamknij());
            pMax.Click += new EventHandler((sender, e) =>
                WindowState = (WindowState == FormWindowState.Maximized ? FormWindowState.Normal : FormWindowState.Maximized));
            pMin.Click += new EventHandler((sender, e) => WindowState = FormWindowState.Minimized);
            Controls.Add(pClose);
            Controls.Add(pMax);
            Controls.Add(pMin);

            FormBorderStyle = FormBorderStyle.None;
            BackColor = constants.mBackColor;
            ForeColor = constants.mForeColor;
            ShowInTaskbar = false;
            DoubleBuffered = true;
        }

        /// <summary>
        /// glowne: the program's main window (shown in the taskbar); maksymalizacja: pMax shows and
        /// the window can be resized by its right and bottom edges; zamykanie: pClose shows;
        /// minimalizacja: pMin shows.
        /// </summary>
        public Okno(string tytul, bool glowne, bool maksymalizacja, bool zamykanie, bool minimalizacja) : this()
        {
            ShowInTaskbar = glowne;
            zmianaRozmiaru = maksymalizacja;
            MaximizeBox = maksymalizacja;
            MinimizeBox = minimalizacja;
            pMax.Visible = maksymalizacja;
            pClose.Visible = zamykanie;
            pMin.Visible = minimalizacja;
            setTitle(tytul);
        }

        Label przycisk(string znak)
        {
            Label l = new Label();
            l.Text = znak;
            l.Size = new Size(20, 20);
            l.Location = new Point(0, 2);
            l.TextAlign = ContentAlignment.MiddleCenter;
            l.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            l.ForeColor = constants.mForeColor;
            l.BackColor = constants.dBackColor;
            l.Cursor = Cursors.Hand;
            l.TabStop = false;
            return l;
        }

        public void zamknij()
        {
            Close();
        }

        public void setTitle(string s)
        {
            tytul = (s == null ? "" : s);
            Text = tytul;
            Invalidate();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            if (FormBorderStyle != FormBorderStyle.None)
                return;
            Graphics g = e.Graphics;
            using (Font f = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238))))
            {
                g.DrawString(tytul, f, constants.brushMenu, new PointF(6, 4));
            }
            g.DrawLine(Pens.Gray, 0, wysokoscPaska - 1, ClientSize.Width, wysokoscPaska - 1);
            g.DrawRectangle(Pens.Gray, 0, 0, ClientSize.Width - 1, ClientSize.Height - 1);
        }

        /// <summary>
        /// The title buttons keep to the right end of the strip whatever size the window takes.
        /// </summary>
        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            if (pClose == null)
                return;
            ustawPrzyciski();
            Invalidate();
        }

        void ustawPrzyciski()
        {
            pClose.Location = new Point(ClientSize.Width - 22, 2);
            pMax.Location = new Point(ClientSize.Width - 50, 2);
            pMin.Location = new Point(ClientSize.Width - 78, 2);
        }

        /// <summary>
        /// A window shown is kept on the screen's working area, no larger than it, as .NET keeps a
        /// centred one; Mono centres it on a smaller owner partly above or left of the screen.
        /// </summary>
        protected override void SetVisibleCore(bool value)
        {
            // the designers' places of the title buttons were scaled with the font, the window's width not always
            if (value)
                ustawPrzyciski();
            base.SetVisibleCore(value);
            if (!value || WindowState != FormWindowState.Normal)
                return;
            Rectangle ekran = Screen.FromControl(this).WorkingArea;
            Size = new Size(Math.Min(Width, ekran.Width), Math.Min(Height, ekran.Height));
            Location = new Point(Math.Max(ekran.Left, Math.Min(Left, ekran.Right - Width)), Math.Max(ekran.Top, Math.Min(Top, ekran.Bottom - Height)));
        }

        bool naKrawedzi(Point p)
        {
            return zmianaRozmiaru && FormBorderStyle == FormBorderStyle.None && WindowState == FormWindowState.Normal
                && (p.X >= ClientSize.Width - ramka || p.Y >= ClientSize.Height - ramka);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.Button != MouseButtons.Left || WindowState != FormWindowState.Normal)
                return;
            punktMyszy = Control.MousePosition;
            punktOkna = Location;
            rozmiarOkna = Size;
            if (naKrawedzi(e.Location))
                rozciaganie = true;
            else if (e.Y < wysokoscPaska && FormBorderStyle == FormBorderStyle.None)
                przesuwanie = true;
        }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Point m = Control.MousePosition;
            if (przesuwanie)
            {
                Location = new Point(punktOkna.X + m.X - punktMyszy.X, punktOkna.Y + m.Y - punktMyszy.Y);
            }
            else if (rozciaganie)
            {
                Size = new Size(rozmiarOkna.Width + m.X - punktMyszy.X, rozmiarOkna.Height + m.Y - punktMyszy.Y);
            }
            else if (zmianaRozmiaru)
            {
                Cursor = naKrawedzi(e.Location) ? Cursors.SizeNWSE : Cursors.Default;
            }
        }

        protected override void OnMouseUp(MouseEventArgs e)
        {
            base.OnMouseUp(e);
            przesuwanie = false;
            rozciaganie = false;
        }
    }
}
