/*
 * Records a periodic inspection with a technician ID and opens the inspection protocol. Saving
 * runs a chain of checks and stops silently or with a message at the first one that fails:
 * non-empty ID, connection, online printer, sprawdzWydruk, then the user's confirmation. It then
 * calls comm.przegladOkresowy, waits for printing and offers the protocol. The protocol button
 * skips the saving and needs only a connection. The ID box starts from the login stored in the
 * options and is normalised by the same helper used there.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Periodic inspection of an online printer: writes the inspection with the technician's ID
    /// to the fiscal memory (comm.przegladOkresowy, FTT) and opens the inspection protocol filled
    /// with the connected printer's data.
    /// </summary>
    public class przegladOkresowyEKKR : Okno
    {
        private IContainer components;
        private mLabel lIdSerwisanta;
        private TextBox tIdSerwisanta;
        private blButton bZapisz;
        private blButton bProtokol;
        private blButton bZamknij;

        public przegladOkresowyEKKR(Okno owner) : base("Przegląd okresowy", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
            tIdSerwisanta.Text = MainWnd.ustawienia.loginDoPS;
        }

        private void tIdSerwisanta_Leave(object sender, EventArgs e)
        {
            // Same normalisation as the options dialog, so "12 34" becomes "1234".
            tIdSerwisanta.Text = optionsEdit.poprawNumerSerwisanta(tIdSerwisanta.Text);
        }

        private void bZapisz_Click(object sender, EventArgs e)
        {
            string idSerwisanta = tIdSerwisanta.Text.Trim();
            // An empty ID is rejected before any printer communication, and focus is returned to
            // the box.
            if (string.IsNullOrEmpty(idSerwisanta))
            {
                tIdSerwisanta.Focus();
                new blad(this, "Wpisz identyfikator serwisanta").ShowDialog();
                return;
            }
            if (!MainWnd.obiektMain.isConnected())
                return;
            if (!comm.tojestDrukarkaOnline())
            {
                MainWnd.obiektMain.bladFunkcjaNiedostepna();
                return;
            }
            if (!MainWnd.obiektMain.sprawdzWydruk())
                return;
            // Only Yes continues; any other answer leaves the fiscal memory untouched.
            if (new pytanie(this, "Przegląd zostanie zapisany w pamięci fiskalnej.\nWykonać przegląd okresowy?").ShowDialog() != DialogResult.Yes)
                return;
            // On failure the error comes from constants.getErrorCode and the protocol is not
            // offered.
            if (!comm.przegladOkresowy(idSerwisanta))
            {
                new blad(this, constants.getErrorCode()).ShowDialog();
                return;
            }
            // The protocol question waits until the printout has finished.
            MainWnd.obiektMain.waitForPrintToEnd();
            if (new pytanie(this, "Przegląd okresowy został zapisany.\nWypełnić protokół z przeglądu?").ShowDialog() == DialogResult.Yes)
                protokol();
        }

        private void bProtokol_Click(object sender, EventArgs e)
        {
            if (!MainWnd.obiektMain.isConnected())
                return;
            protokol();
        }

        /// <summary>
        /// The factory number and the installation address are read only from an online printer,
        /// as ekkrPrzeglad and Interwencja do; otherwise the protocol opens with them empty.
        /// </summary>
        private void protokol()
        {
            // These defaults let the protocol open with empty fields when the printer is not
            // online.
            string numerFabryczny = "";
            string dataFiskalizacji = "";
            string adres = "";
            if (comm.tojestDrukarkaOnline())
            {
                // opEnd is cleared before the thread starts, so a true value left from an earlier
                // operation cannot be seen. The lambda captures these locals, so the values
                // factoryNumber writes by ref land in the variables passed on below.
                comm.opEnd = false;
                new Thread(new ThreadStart(() =>
                {
                    comm.factoryNumber(ref numerFabryczny, ref dataFiskalizacji);
                    comm.opEnd = true;
                })).Start();
                MainWnd.obiektMain.pokazSplash(this);

                string[] linie = null;
                // A failed or null read leaves the address empty. Otherwise the lines are joined
                // with "\n", so lines "A" and "B" give "A\nB".
                if (comm.odczytAdresuKasaOnline(ref linie) && linie != null)
                    adres = string.Join("\n", linie);
            }
            // A null unique number or printer name is passed on as an empty string.
            new inspectionProtocol(this, numerFabryczny, comm.podlaczonaDrukarka.numerUnikatowy ?? "", comm.podlaczonaDrukarka.nazwa ?? "", adres).ShowDialog();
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
            lIdSerwisanta = new mLabel();
            tIdSerwisanta = new TextBox();
            bZapisz = new blButton();
            bProtokol = new blButton();
            bZamknij = new blButton();
            SuspendLayout();
            // 
            // pClose
            // 
            pClose.Location = new Point(350, 1);
            // 
            // pMax
            // 
            pMax.Location = new Point(322, 1);
            // 
            // pMin
            // 
            pMin.Location = new Point(294, 1);
            // 
            // lIdSerwisanta
            // 
            lIdSerwisanta.AutoSize = true;
            lIdSerwisanta.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lIdSerwisanta.ForeColor = Color.Yellow;
            lIdSerwisanta.Location = new Point(20, 55);
            lIdSerwisanta.Name = "lIdSerwisanta";
            lIdSerwisanta.Size = new Size(160, 16);
            lIdSerwisanta.TabIndex = 3;
            lIdSerwisanta.Text = "Identyfikator serwisanta";
            // 
            // tIdSerwisanta
            // 
            tIdSerwisanta.Location = new Point(210, 53);
            tIdSerwisanta.MaxLength = 10;
            tIdSerwisanta.Name = "tIdSerwisanta";
            tIdSerwisanta.Size = new Size(140, 20);
            tIdSerwisanta.TabIndex = 4;
            tIdSerwisanta.Leave += new EventHandler(tIdSerwisanta_Leave);
            // 
            // bZapisz
            // 
            bZapisz.AutoSize = true;
            bZapisz.BackColor = Color.FromArgb(36, 50, 51);
            bZapisz.FlatStyle = FlatStyle.Flat;
            bZapisz.ForeColor = Color.Yellow;
            bZapisz.Location = new Point(20, 105);
            bZapisz.Name = "bZapisz";
            bZapisz.Size = new Size(120, 25);
            bZapisz.TabIndex = 5;
            bZapisz.Text = "&Zapisz przegląd";
            bZapisz.UseVisualStyleBackColor = false;
            bZapisz.Click += new EventHandler(bZapisz_Click);
            // 
            // bProtokol
            // 
            bProtokol.AutoSize = true;
            bProtokol.BackColor = Color.FromArgb(36, 50, 51);
            bProtokol.FlatStyle = FlatStyle.Flat;
            bProtokol.ForeColor = Color.Yellow;
            bProtokol.Location = new Point(155, 105);
            bProtokol.Name = "bProtokol";
            bProtokol.Size = new Size(100, 25);
            bProtokol.TabIndex = 6;
            bProtokol.Text = "&Protokół";
            bProtokol.UseVisualStyleBackColor = false;
            bProtokol.Click += new EventHandler(bProtokol_Click);
            // 
            // bZamknij
            // 
            bZamknij.AutoSize = true;
            bZamknij.BackColor = Color.FromArgb(36, 50, 51);
            bZamknij.DialogResult = DialogResult.Cancel;
            bZamknij.FlatStyle = FlatStyle.Flat;
            bZamknij.ForeColor = Color.Yellow;
            bZamknij.Location = new Point(275, 105);
            bZamknij.Name = "bZamknij";
            bZamknij.Size = new Size(75, 25);
            bZamknij.TabIndex = 7;
            bZamknij.Text = "Z&amknij";
            bZamknij.UseVisualStyleBackColor = false;
            bZamknij.Click += new EventHandler(bZamknij_Click);
            // 
            // przegladOkresowyEKKR
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            CancelButton = bZamknij;
            ClientSize = new Size(372, 150);
            Controls.Add(bZamknij);
            Controls.Add(bProtokol);
            Controls.Add(bZapisz);
            Controls.Add(tIdSerwisanta);
            Controls.Add(lIdSerwisanta);
            Name = "przegladOkresowyEKKR";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.SetChildIndex(pClose, 0);
            Controls.SetChildIndex(pMax, 0);
            Controls.SetChildIndex(pMin, 0);
            Controls.SetChildIndex(lIdSerwisanta, 0);
            Controls.SetChildIndex(tIdSerwisanta, 0);
            Controls.SetChildIndex(bZapisz, 0);
            Controls.SetChildIndex(bProtokol, 0);
            Controls.SetChildIndex(bZamknij, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
