/*
 * Displays the device clock beside the computer clock, and reads the device only on Shown and when
 * Odśwież is clicked. Shown reads once; on failure it shows an error and calls zamknij, on success
 * it starts a one-second timer. Each tick calls pokaz to redraw both labels. The shown device time
 * is czasDrukarki plus odOdczytu.Elapsed, so these two fields must always be set together.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Shows the device clock next to the computer's. The device is read on open and on
    /// "Odśwież"; between reads the shown device time runs on from the last read.
    /// </summary>
    public class currentClock : Okno
    {
        private IContainer components;
        private mLabel lDrukarka;
        private mLabel lCzasDrukarki;
        private mLabel lKomputer;
        private mLabel lCzasKomputera;
        private blButton bOdswiez;
        private blButton bZamknij;
        private Timer timer;

        /// <summary>
        /// Device time at the last read; null until a read succeeds.
        /// </summary>
        private DateTime? czasDrukarki = null;
        /// <summary>
        /// Restarted on each successful read, so its Elapsed value always measures time since the
        /// last read of czasDrukarki.
        /// </summary>
        private Stopwatch odOdczytu = new Stopwatch();

        public currentClock(Okno owner) : base("Odczyt zegara", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
        }

        /// <summary>
        /// XCR answers the time as yyMMddHHmmss, the same format fFiskalize parses.
        /// </summary>
        private bool odczytaj()
        {
            // Any non-null answer is taken as a successful read. Only null shows the error dialog.
            string czas = comm.odczytZegara();
            if (czas == null)
            {
                new blad(this, constants.getErrorCode()).ShowDialog();
                return false;
            }
            // Any other layout makes ParseExact throw. For example, "250314093005" parses to
            // 2025-03-14 09:30:05.
            czasDrukarki = DateTime.ParseExact(czas, "yyMMddHHmmss", CultureInfo.InvariantCulture);
            // The restart must come right after the assignment, so elapsed time counts from this
            // read. A read of 09:30:05 followed 2.4 s later by a tick shows 09:30:07.
            odOdczytu.Restart();
            pokaz();
            return true;
        }

        private void pokaz()
        {
            lCzasKomputera.Text = DateTime.Now.ToString("yyyy-MM-dd HH:mm:ss");
            // Until a read succeeds, the device label keeps its "----" text and only the computer
            // time updates.
            if (czasDrukarki != null)
                lCzasDrukarki.Text = czasDrukarki.Value.Add(odOdczytu.Elapsed).ToString("yyyy-MM-dd HH:mm:ss");
        }

        private void currentClock_Shown(object sender, EventArgs e)
        {
            // The timer starts only after a successful first read, so ticks never run with
            // czasDrukarki null.
            if (odczytaj())
                timer.Start();
            else
                zamknij();
        }

        private void bOdswiez_Click(object sender, EventArgs e)
        {
            // With no connection, nothing happens. A failed refresh leaves czasDrukarki and the
            // stopwatch as they were, so the old time keeps running on.
            if (!MainWnd.obiektMain.isConnected())
                return;
            odczytaj();
        }

        private void timer_Tick(object sender, EventArgs e)
        {
            pokaz();
        }

        private void bZamknij_Click(object sender, EventArgs e)
        {
            zamknij();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            components = new Container();
            lDrukarka = new mLabel();
            lCzasDrukarki = new mLabel();
            lKomputer = new mLabel();
            lCzasKomputera = new mLabel();
            bOdswiez = new blButton();
            bZamknij = new blButton();
            timer = new Timer(components);
            SuspendLayout();
            // 
            // pClose
            // 
            pClose.Location = new Point(290, 1);
            // 
            // pMax
            // 
            pMax.Location = new Point(262, 1);
            // 
            // pMin
            // 
            pMin.Location = new Point(234, 1);
            // 
            // lDrukarka
            // 
            lDrukarka.AutoSize = true;
            lDrukarka.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lDrukarka.ForeColor = Color.Yellow;
            lDrukarka.Location = new Point(30, 50);
            lDrukarka.Name = "lDrukarka";
            lDrukarka.Size = new Size(70, 16);
            lDrukarka.TabIndex = 3;
            lDrukarka.Text = "Drukarka";
            // 
            // lCzasDrukarki
            // 
            lCzasDrukarki.AutoSize = true;
            lCzasDrukarki.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lCzasDrukarki.ForeColor = Color.Yellow;
            lCzasDrukarki.Location = new Point(120, 48);
            lCzasDrukarki.Name = "lCzasDrukarki";
            lCzasDrukarki.Size = new Size(160, 20);
            lCzasDrukarki.TabIndex = 4;
            lCzasDrukarki.Text = "----";
            // 
            // lKomputer
            // 
            lKomputer.AutoSize = true;
            lKomputer.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lKomputer.ForeColor = Color.Yellow;
            lKomputer.Location = new Point(30, 85);
            lKomputer.Name = "lKomputer";
            lKomputer.Size = new Size(78, 16);
            lKomputer.TabIndex = 5;
            lKomputer.Text = "Komputer";
            // 
            // lCzasKomputera
            // 
            lCzasKomputera.AutoSize = true;
            lCzasKomputera.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lCzasKomputera.ForeColor = Color.Yellow;
            lCzasKomputera.Location = new Point(120, 83);
            lCzasKomputera.Name = "lCzasKomputera";
            lCzasKomputera.Size = new Size(160, 20);
            lCzasKomputera.TabIndex = 6;
            lCzasKomputera.Text = "----";
            // 
            // bOdswiez
            // 
            bOdswiez.AutoSize = true;
            bOdswiez.BackColor = Color.FromArgb(36, 50, 51);
            bOdswiez.FlatStyle = FlatStyle.Flat;
            bOdswiez.ForeColor = Color.Yellow;
            bOdswiez.Location = new Point(56, 130);
            bOdswiez.Name = "bOdswiez";
            bOdswiez.Size = new Size(75, 25);
            bOdswiez.TabIndex = 7;
            bOdswiez.Text = "&Odśwież";
            bOdswiez.UseVisualStyleBackColor = false;
            bOdswiez.Click += new EventHandler(bOdswiez_Click);
            // 
            // bZamknij
            // 
            bZamknij.AutoSize = true;
            bZamknij.BackColor = Color.FromArgb(36, 50, 51);
            bZamknij.DialogResult = DialogResult.Cancel;
            bZamknij.FlatStyle = FlatStyle.Flat;
            bZamknij.ForeColor = Color.Yellow;
            bZamknij.Location = new Point(181, 130);
            bZamknij.Name = "bZamknij";
            bZamknij.Size = new Size(75, 25);
            bZamknij.TabIndex = 8;
            bZamknij.Text = "Z&amknij";
            bZamknij.UseVisualStyleBackColor = false;
            bZamknij.Click += new EventHandler(bZamknij_Click);
            // 
            // timer
            // 
            timer.Interval = 1000;
            timer.Tick += new EventHandler(timer_Tick);
            // 
            // currentClock
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            CancelButton = bZamknij;
            ClientSize = new Size(312, 180);
            Controls.Add(bZamknij);
            Controls.Add(bOdswiez);
            Controls.Add(lCzasKomputera);
            Controls.Add(lKomputer);
            Controls.Add(lCzasDrukarki);
            Controls.Add(lDrukarka);
            Name = "currentClock";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Shown += new EventHandler(currentClock_Shown);
            Controls.SetChildIndex(pClose, 0);
            Controls.SetChildIndex(pMax, 0);
            Controls.SetChildIndex(pMin, 0);
            Controls.SetChildIndex(lDrukarka, 0);
            Controls.SetChildIndex(lCzasDrukarki, 0);
            Controls.SetChildIndex(lKomputer, 0);
            Controls.SetChildIndex(lCzasKomputera, 0);
            Controls.SetChildIndex(bOdswiez, 0);
            Controls.SetChildIndex(bZamknij, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
