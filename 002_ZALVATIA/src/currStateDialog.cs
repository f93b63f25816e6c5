/*
 * Reads the printer's full status when the window first appears and again on each refresh, and
 * renders it as text in a read-only monospace box. odczytaj fills local variables through
 * comm.statusCalkowity, then walks comm.bityStatusu to print each byte. It then appends the
 * receipt and report counters and, for printers other than Zeta or D10, the extra readings. A
 * failed first read shows the error and closes the window, while a failed refresh only shows the
 * error.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Shows the printer's status bytes and the state read with them (comm.statusCalkowity): each
    /// byte as a 32-bit hex value with the numbers of its set bits.
    /// </summary>
    public class currStateDialog : Okno
    {
        private IContainer components;
        private TextBox tStan;
        private blButton bOdswiez;
        private blButton bZamknij;

        public currStateDialog(Okno owner) : base("Bajty statusu", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
        }

        private bool odczytaj()
        {
            // Every ref argument must be assigned before the call, so each starts at an empty or
            // zero default.
            string status = "";
            int numerParagonu = 0;
            long ostatniRaport = 0;
            long wolnychRekordow = 0;
            string macAdres = "";
            int napiecieLadowania = 0;
            int napiecieAkumulatora = 0;
            int napiecieZasilania = 0;
            string dataBlokady = "";
            if (!comm.statusCalkowity(ref status, ref numerParagonu, ref ostatniRaport, ref wolnychRekordow, ref macAdres,
                ref napiecieLadowania, ref napiecieAkumulatora, ref napiecieZasilania, ref dataBlokady))
            {
                new blad(this, constants.getErrorCode()).ShowDialog();
                return false;
            }

            string s = "";
            for (int i = 0; i < comm.bityStatusu.Length; i++)
            {
                // A byte the reply did not name stays null.
                if (comm.bityStatusu[i] == null)
                    continue;
                uint wartosc = 0;
                List<string> ustawione = new List<string>();
                // Bit k of the array becomes bit k of wartosc: bits 0 and 3 set give 1 | 8 = 9,
                // printed as "00000009   bity: 0, 3".
                for (int k = 0; k < comm.bityStatusu[i].Length; k++)
                {
                    if (comm.bityStatusu[i][k])
                    {
                        wartosc |= 1u << k;
                        ustawione.Add(k.ToString());
                    }
                }
                // X8 pads to eight hex digits, so a byte with no set bits prints 00000000 and
                // "brak".
                s += "Bajt " + i + ": " + wartosc.ToString("X8") + "   bity: " + (ustawione.Count > 0 ? string.Join(", ", ustawione.ToArray()) : "brak") + "\r\n";
            }
            s += "\r\n";
            // statusCalkowity leaves status empty for an online printer.
            if (!string.IsNullOrEmpty(status))
                s += "Stan: " + status + "\r\n";
            s += "Numer ostatniego paragonu: " + numerParagonu + "\r\n";
            // Counter 6 is the number of the current day, one more than the reports done (as in
            // MainWnd.fCounters).
            s += "Wykonano raportów dobowych: " + (ostatniRaport - 1) + "\r\n";
            s += "Wolnych raportów dobowych: " + wolnychRekordow + "\r\n";
            // The MAC address, voltages and block date are read only when the printer is neither
            // a Zeta nor a D10.
            if (!comm.zetaLubD10())
            {
                s += "Adres MAC: " + macAdres + "\r\n";
                s += "Napięcie ładowania akumulatora: " + napiecieLadowania + "\r\n";
                s += "Napięcie akumulatora: " + napiecieAkumulatora + "\r\n";
                s += "Napięcie zasilania: " + napiecieZasilania + "\r\n";
                s += "Data blokady: " + dataBlokady + "\r\n";
            }
            tStan.Text = s;
            // Moves the caret to the start with nothing selected, so the box opens at the first
            // line.
            tStan.Select(0, 0);
            return true;
        }

        private void currStateDialog_Shown(object sender, EventArgs e)
        {
            // The first read runs in Shown, after the window is visible, so the error box has a
            // visible owner to centre on.
            if (!odczytaj())
                zamknij();
        }

        private void bOdswiez_Click(object sender, EventArgs e)
        {
            // When isConnected returns false, nothing is read and the previous text stays.
            if (!MainWnd.obiektMain.isConnected())
                return;
            // The result is ignored: on failure odczytaj returns before touching tStan, so the
            // window keeps showing the old reading.
            odczytaj();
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
            tStan = new TextBox();
            bOdswiez = new blButton();
            bZamknij = new blButton();
            SuspendLayout();
            // 
            // pClose
            // 
            pClose.Location = new Point(470, 1);
            // 
            // pMax
            // 
            pMax.Location = new Point(442, 1);
            // 
            // pMin
            // 
            pMin.Location = new Point(414, 1);
            // 
            // tStan
            // 
            tStan.BackColor = Color.Black;
            tStan.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            tStan.ForeColor = Color.Yellow;
            tStan.Location = new Point(12, 35);
            tStan.Multiline = true;
            tStan.Name = "tStan";
            tStan.ReadOnly = true;
            tStan.ScrollBars = ScrollBars.Vertical;
            tStan.Size = new Size(468, 300);
            tStan.TabIndex = 3;
            // 
            // bOdswiez
            // 
            bOdswiez.AutoSize = true;
            bOdswiez.BackColor = Color.FromArgb(36, 50, 51);
            bOdswiez.FlatStyle = FlatStyle.Flat;
            bOdswiez.ForeColor = Color.Yellow;
            bOdswiez.Location = new Point(120, 350);
            bOdswiez.Name = "bOdswiez";
            bOdswiez.Size = new Size(75, 25);
            bOdswiez.TabIndex = 4;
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
            bZamknij.Location = new Point(297, 350);
            bZamknij.Name = "bZamknij";
            bZamknij.Size = new Size(75, 25);
            bZamknij.TabIndex = 5;
            bZamknij.Text = "Z&amknij";
            bZamknij.UseVisualStyleBackColor = false;
            bZamknij.Click += new EventHandler(bZamknij_Click);
            // 
            // currStateDialog
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            CancelButton = bZamknij;
            ClientSize = new Size(492, 390);
            Controls.Add(bZamknij);
            Controls.Add(bOdswiez);
            Controls.Add(tStan);
            Name = "currStateDialog";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Shown += new EventHandler(currStateDialog_Shown);
            Controls.SetChildIndex(pClose, 0);
            Controls.SetChildIndex(pMax, 0);
            Controls.SetChildIndex(pMin, 0);
            Controls.SetChildIndex(tStan, 0);
            Controls.SetChildIndex(bOdswiez, 0);
            Controls.SetChildIndex(bZamknij, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
