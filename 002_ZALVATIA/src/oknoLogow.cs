/*
 * Reads and writes an online printer's log-recording switches through a form of checkboxes. When
 * the form is shown it clicks its own read button, which fetches the settings with
 * comm.odczytUstawienLogow and sets each checkbox from a record keyed by one character. The write
 * button builds records the same way and sends them through comm.zapisUstawienLogow. Both handlers
 * do nothing when no printer is connected, and they report the function as unavailable when the
 * printer is not an online model.
 */
using System;
using System.Windows.Forms;

namespace ZALVATIA
{
    public class oknoLogow : Okno
    {
        private System.ComponentModel.IContainer components = null;
        private mCheckBox cZapisLogowTekstowych;
        private mCheckBox cZapisLogowGSM;
        private mCheckBox cZapisLogowETH;
        private mCheckBox cZapisLogowWifi;
        private mCheckBox cZapisLogowSNI;
        private mCheckBox cZapisLogowUSBPPP;
        private blButton pZapisDoDrukarki;
        private blButton pOdczytZDrukarki;

        public oknoLogow(Okno owner) : base("Logi z drukarki online", false, false, true, false)
        {
            InitializeComponent();
            Owner = owner;

            Opacity = MainWnd.ustawienia.nieprzezroczystosc;
        }

        /// <summary>
        /// On failure the error code from constants.getErrorCode is shown in a dialog, and the
        /// checkboxes keep their previous state.
        /// </summary>
        void POdczytZDrukarki_Click(object sender, EventArgs e)
        {
            if (!MainWnd.obiektMain.isConnected())
            {
                return;
            }
            if (!comm.tojestDrukarkaOnline())
            {
                MainWnd.obiektMain.bladFunkcjaNiedostepna();
                return;
            }
            string odp = "";
            if (!comm.odczytUstawienLogow(ref odp))
            {
                new blad(this, constants.getErrorCode()).ShowDialog();
                return;
            }
            // The reply is split into records on character 30; for example "#1", char 30, "$0"
            // checks GSM and clears ETH. Empty records are skipped, unknown keys are ignored, and
            // any value other than exactly "1" clears the box.
            string[] ustawienia = odp.Split(new char[] { (char)30 });
            foreach (string us in ustawienia)
            {
                if (us.Length == 0)
                {
                    continue;
                }
                char ck = us[0];
                string war = us.Substring(1);
                switch (ck)
                {
                    case '"':
                        cZapisLogowTekstowych.Checked = war.Equals("1") ? true : false;
                        break;

                    case '#':
                        cZapisLogowGSM.Checked = war.Equals("1") ? true : false;
                        break;

                    case '$':
                        cZapisLogowETH.Checked = war.Equals("1") ? true : false;
                        break;

                    case '%':
                        cZapisLogowWifi.Checked = war.Equals("1") ? true : false;
                        break;

                    case '&':
                        cZapisLogowSNI.Checked = war.Equals("1") ? true : false;
                        break;

                    case '\'':
                        cZapisLogowUSBPPP.Checked = war.Equals("1") ? true : false;
                        break;
                }
            }
        }

        /// <summary>
        /// Encodes a checkbox as "1" or "0", the same values the read handler accepts.
        /// </summary>
        string getBValue(mCheckBox c)
        {
            return c.Checked ? "1" : "0";
        }

        void PZapisDoDrukarki_Click(object sender, EventArgs e)
        {
            if (!MainWnd.obiektMain.isConnected())
            {
                return;
            }
            if (!comm.tojestDrukarkaOnline())
            {
                MainWnd.obiektMain.bladFunkcjaNiedostepna();
                return;
            }

            // Sends five records; the text-log switch, whose checkbox is disabled in the designer,
            // is read but never written.
            if (!comm.zapisUstawienLogow(new string[] { "#" + getBValue(cZapisLogowGSM), "$" + getBValue(cZapisLogowETH), "%" + getBValue(cZapisLogowWifi), "&" + getBValue(cZapisLogowSNI), "'" + getBValue(cZapisLogowUSBPPP) }))
            {
                new blad(this, constants.getErrorCode()).ShowDialog();
                return;
            }
            // The confirmation tells the user to switch the printer off and on again, because the
            // settings take effect only then.
            new info(this, "Ustawienia zostały zapisane\nWyłącz i włącz drukarkę, aby zmiany odniosły skutek").ShowDialog();
        }

        private void OknoLogow_Load(object sender, EventArgs e)
        {

        }

        private void OknoLogow_Shown(object sender, System.EventArgs e)
        {
            // Reuses the read handler so the form opens showing the printer's current values.
            pOdczytZDrukarki.PerformClick();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.cZapisLogowTekstowych = new mCheckBox();
            this.cZapisLogowGSM = new mCheckBox();
            this.cZapisLogowETH = new mCheckBox();
            this.cZapisLogowWifi = new mCheckBox();
            this.cZapisLogowSNI = new mCheckBox();
            this.cZapisLogowUSBPPP = new mCheckBox();
            this.pZapisDoDrukarki = new blButton();
            this.pOdczytZDrukarki = new blButton();
            this.SuspendLayout();
            // 
            // pClose
            // 
            this.pClose.Location = new System.Drawing.Point(408, 1);
            // 
            // pMax
            // 
            this.pMax.Location = new System.Drawing.Point(380, 1);
            // 
            // pMin
            // 
            this.pMin.Location = new System.Drawing.Point(352, 1);
            // 
            // cZapisLogowTekstowych
            // 
            this.cZapisLogowTekstowych.AutoSize = true;
            this.cZapisLogowTekstowych.Enabled = false;
            this.cZapisLogowTekstowych.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cZapisLogowTekstowych.ForeColor = System.Drawing.Color.Yellow;
            this.cZapisLogowTekstowych.Location = new System.Drawing.Point(27, 56);
            this.cZapisLogowTekstowych.Name = "cZapisLogowTekstowych";
            this.cZapisLogowTekstowych.Size = new System.Drawing.Size(191, 20);
            this.cZapisLogowTekstowych.TabIndex = 3;
            this.cZapisLogowTekstowych.Text = "Zapis logów tekstowych";
            this.cZapisLogowTekstowych.UseVisualStyleBackColor = true;
            // 
            // cZapisLogowGSM
            // 
            this.cZapisLogowGSM.AutoSize = true;
            this.cZapisLogowGSM.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cZapisLogowGSM.ForeColor = System.Drawing.Color.Yellow;
            this.cZapisLogowGSM.Location = new System.Drawing.Point(27, 82);
            this.cZapisLogowGSM.Name = "cZapisLogowGSM";
            this.cZapisLogowGSM.Size = new System.Drawing.Size(148, 20);
            this.cZapisLogowGSM.TabIndex = 4;
            this.cZapisLogowGSM.Text = "Zapis logów GSM";
            this.cZapisLogowGSM.UseVisualStyleBackColor = true;
            // 
            // cZapisLogowETH
            // 
            this.cZapisLogowETH.AutoSize = true;
            this.cZapisLogowETH.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cZapisLogowETH.ForeColor = System.Drawing.Color.Yellow;
            this.cZapisLogowETH.Location = new System.Drawing.Point(27, 109);
            this.cZapisLogowETH.Name = "cZapisLogowETH";
            this.cZapisLogowETH.Size = new System.Drawing.Size(146, 20);
            this.cZapisLogowETH.TabIndex = 5;
            this.cZapisLogowETH.Text = "Zapis logów ETH";
            this.cZapisLogowETH.UseVisualStyleBackColor = true;
            // 
            // cZapisLogowWifi
            // 
            this.cZapisLogowWifi.AutoSize = true;
            this.cZapisLogowWifi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cZapisLogowWifi.ForeColor = System.Drawing.Color.Yellow;
            this.cZapisLogowWifi.Location = new System.Drawing.Point(27, 135);
            this.cZapisLogowWifi.Name = "cZapisLogowWifi";
            this.cZapisLogowWifi.Size = new System.Drawing.Size(146, 20);
            this.cZapisLogowWifi.TabIndex = 6;
            this.cZapisLogowWifi.Text = "Zapis logów WiFi";
            this.cZapisLogowWifi.UseVisualStyleBackColor = true;
            // 
            // cZapisLogowSNI
            // 
            this.cZapisLogowSNI.AutoSize = true;
            this.cZapisLogowSNI.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cZapisLogowSNI.ForeColor = System.Drawing.Color.Yellow;
            this.cZapisLogowSNI.Location = new System.Drawing.Point(27, 161);
            this.cZapisLogowSNI.Name = "cZapisLogowSNI";
            this.cZapisLogowSNI.Size = new System.Drawing.Size(344, 20);
            this.cZapisLogowSNI.TabIndex = 7;
            this.cZapisLogowSNI.Text = "Zapis logów komunikacji międzyprocesorowej";
            this.cZapisLogowSNI.UseVisualStyleBackColor = true;
            // 
            // cZapisLogowUSBPPP
            // 
            this.cZapisLogowUSBPPP.AutoSize = true;
            this.cZapisLogowUSBPPP.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cZapisLogowUSBPPP.ForeColor = System.Drawing.Color.Yellow;
            this.cZapisLogowUSBPPP.Location = new System.Drawing.Point(27, 187);
            this.cZapisLogowUSBPPP.Name = "cZapisLogowUSBPPP";
            this.cZapisLogowUSBPPP.Size = new System.Drawing.Size(180, 20);
            this.cZapisLogowUSBPPP.TabIndex = 8;
            this.cZapisLogowUSBPPP.Text = "Zapis logów USB PPP";
            this.cZapisLogowUSBPPP.UseVisualStyleBackColor = true;
            // 
            // pZapisDoDrukarki
            // 
            this.pZapisDoDrukarki.AutoSize = true;
            this.pZapisDoDrukarki.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
            this.pZapisDoDrukarki.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pZapisDoDrukarki.ForeColor = System.Drawing.Color.Yellow;
            this.pZapisDoDrukarki.Location = new System.Drawing.Point(227, 231);
            this.pZapisDoDrukarki.Name = "pZapisDoDrukarki";
            this.pZapisDoDrukarki.Size = new System.Drawing.Size(101, 25);
            this.pZapisDoDrukarki.TabIndex = 10;
            this.pZapisDoDrukarki.Text = "Zapis do d&rukarki";
            this.pZapisDoDrukarki.UseVisualStyleBackColor = false;
            this.pZapisDoDrukarki.Click += new System.EventHandler(this.PZapisDoDrukarki_Click);
            // 
            // pOdczytZDrukarki
            // 
            this.pOdczytZDrukarki.AutoSize = true;
            this.pOdczytZDrukarki.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
            this.pOdczytZDrukarki.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pOdczytZDrukarki.ForeColor = System.Drawing.Color.Yellow;
            this.pOdczytZDrukarki.Location = new System.Drawing.Point(55, 231);
            this.pOdczytZDrukarki.Name = "pOdczytZDrukarki";
            this.pOdczytZDrukarki.Size = new System.Drawing.Size(101, 25);
            this.pOdczytZDrukarki.TabIndex = 9;
            this.pOdczytZDrukarki.Text = "Odczyt z &drukarki";
            this.pOdczytZDrukarki.UseVisualStyleBackColor = false;
            this.pOdczytZDrukarki.Click += new System.EventHandler(this.POdczytZDrukarki_Click);
            // 
            // oknoLogow
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(432, 306);
            this.Controls.Add(this.pZapisDoDrukarki);
            this.Controls.Add(this.pOdczytZDrukarki);
            this.Controls.Add(this.cZapisLogowUSBPPP);
            this.Controls.Add(this.cZapisLogowSNI);
            this.Controls.Add(this.cZapisLogowWifi);
            this.Controls.Add(this.cZapisLogowETH);
            this.Controls.Add(this.cZapisLogowGSM);
            this.Controls.Add(this.cZapisLogowTekstowych);
            this.Name = "oknoLogow";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.OknoLogow_Load);
            this.Shown += new System.EventHandler(this.OknoLogow_Shown);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.cZapisLogowTekstowych, 0);
            this.Controls.SetChildIndex(this.cZapisLogowGSM, 0);
            this.Controls.SetChildIndex(this.cZapisLogowETH, 0);
            this.Controls.SetChildIndex(this.cZapisLogowWifi, 0);
            this.Controls.SetChildIndex(this.cZapisLogowSNI, 0);
            this.Controls.SetChildIndex(this.cZapisLogowUSBPPP, 0);
            this.Controls.SetChildIndex(this.pOdczytZDrukarki, 0);
            this.Controls.SetChildIndex(this.pZapisDoDrukarki, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
