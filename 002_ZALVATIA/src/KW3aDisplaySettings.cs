/*
 * A dialog for one virtual-register display. The user picks a display number from 1 to 16, then
 * reads, writes or erases that display's configuration string through comm, or sends it test
 * content in one of three modes. Each device action first calls MainWnd.obiektMain.isConnected()
 * and returns without a message when it is false. Every failure opens blad with
 * constants.getErrorCode().
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Configuration of a KW3a display of a virtual register: reads, writes and deletes the
    /// configuration of the chosen display (YDR/YDW/YDD) and shows a test text, QR code or
    /// advertisement on it (YDT).
    /// </summary>
    public class KW3aDisplaySettings : Okno
    {
        private IContainer components;
        private mLabel lNumer;
        private mNumericUpDown nNumerWyswietlacza;
        private mLabel lKonfiguracja;
        private TextBox tKonfiguracja;
        private blButton bOdczyt;
        private blButton bZapis;
        private blButton bKasuj;
        private mLabel lTekst;
        private TextBox tTekst;
        private mRadioButton rTekst;
        private mRadioButton rQR;
        private mRadioButton rReklamowy;
        private blButton bTest;
        private blButton bZamknij;

        /// <summary>
        /// Owner is assigned after InitializeComponent. Opacity comes from the global
        /// nieprzezroczystosc setting.
        /// </summary>
        public KW3aDisplaySettings(Okno owner) : base("Konfiguracja wyświetlacza KW3a", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
        }

        private void bOdczyt_Click(object sender, EventArgs e)
        {
            if (!MainWnd.obiektMain.isConnected())
                return;
            // The text is filled through ref. The text box is overwritten only on success, so a
            // failed read keeps whatever text was shown before.
            string konfiguracja = "";
            if (comm.odczytKonfiguracjiWyswietlacza((int)nNumerWyswietlacza.Value, ref konfiguracja))
            {
                tKonfiguracja.Text = konfiguracja;
                // The success message appears only when the potwierdzajOdczytZKasy setting is on.
                if (MainWnd.ustawienia.potwierdzajOdczytZKasy)
                    new info(this, "Dane zostały odczytane prawidłowo", 0).ShowDialog();
            }
            else
                new blad(this, constants.getErrorCode()).ShowDialog();
        }

        private void bZapis_Click(object sender, EventArgs e)
        {
            if (!MainWnd.obiektMain.isConnected())
                return;
            // The text box content is sent as typed, and an empty string is sent as well.
            if (comm.zapisKonfiguracjiWyswietlacza((int)nNumerWyswietlacza.Value, tKonfiguracja.Text))
            {
                if (MainWnd.ustawienia.potwierdzajZapis)
                    new info(this, "Konfiguracja została zapisana", 0).ShowDialog();
            }
            else
                new blad(this, constants.getErrorCode()).ShowDialog();
        }

        private void bKasuj_Click(object sender, EventArgs e)
        {
            // The user is asked to confirm before the connection is checked. If the connection is
            // down, a confirmed erase returns silently.
            if (new pytanie(this, "Skasować konfigurację wyświetlacza " + nNumerWyswietlacza.Value + "?").ShowDialog() != DialogResult.Yes)
                return;
            if (!MainWnd.obiektMain.isConnected())
                return;
            if (comm.kasowanieKonfiguracjiWyswietlacza((int)nNumerWyswietlacza.Value))
            {
                // The text box is emptied so that it matches the erased device. Unlike read and
                // write, this success message is always shown.
                tKonfiguracja.Text = "";
                new info(this, "Konfiguracja została skasowana", 0).ShowDialog();
            }
            else
                new blad(this, constants.getErrorCode()).ShowDialog();
        }

        private void bTest_Click(object sender, EventArgs e)
        {
            if (!MainWnd.obiektMain.isConnected())
                return;
            // QR takes precedence, then advertisement, and text is the fallback. For example, with
            // rQR checked the result is qr whatever else is set. rTekst starts checked.
            constants.displayKW3a typ = rQR.Checked ? constants.displayKW3a.qr : (rReklamowy.Checked ? constants.displayKW3a.reklamowy : constants.displayKW3a.text);
            // A successful test shows no message.
            if (!comm.testWyswietlaczaKW3a((int)nNumerWyswietlacza.Value, tTekst.Text, typ))
                new blad(this, constants.getErrorCode()).ShowDialog();
        }

        private void bZamknij_Click(object sender, EventArgs e)
        {
            // bZamknij is also the CancelButton, so pressing Esc runs this handler.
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

        /// <summary>
        /// Each SetChildIndex(…, 0) moves a control to the front of the z-order, so the control
        /// listed last ends up topmost.
        /// </summary>
        private void InitializeComponent()
        {
            lNumer = new mLabel();
            nNumerWyswietlacza = new mNumericUpDown();
            lKonfiguracja = new mLabel();
            tKonfiguracja = new TextBox();
            bOdczyt = new blButton();
            bZapis = new blButton();
            bKasuj = new blButton();
            lTekst = new mLabel();
            tTekst = new TextBox();
            rTekst = new mRadioButton();
            rQR = new mRadioButton();
            rReklamowy = new mRadioButton();
            bTest = new blButton();
            bZamknij = new blButton();
            ((ISupportInitialize)nNumerWyswietlacza).BeginInit();
            SuspendLayout();
            // 
            // pClose
            // 
            pClose.Location = new Point(430, 1);
            // 
            // pMax
            // 
            pMax.Location = new Point(402, 1);
            // 
            // pMin
            // 
            pMin.Location = new Point(374, 1);
            // 
            // lNumer
            // 
            lNumer.AutoSize = true;
            lNumer.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lNumer.ForeColor = Color.Yellow;
            lNumer.Location = new Point(20, 45);
            lNumer.Name = "lNumer";
            lNumer.Size = new Size(140, 16);
            lNumer.TabIndex = 3;
            lNumer.Text = "Numer wyświetlacza";
            // 
            // nNumerWyswietlacza
            // 
            nNumerWyswietlacza.BackColor = Color.Black;
            nNumerWyswietlacza.ForeColor = Color.Yellow;
            nNumerWyswietlacza.Location = new Point(190, 43);
            nNumerWyswietlacza.Maximum = new decimal(new int[] { 16, 0, 0, 0 });
            nNumerWyswietlacza.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            nNumerWyswietlacza.Name = "nNumerWyswietlacza";
            nNumerWyswietlacza.Size = new Size(52, 20);
            nNumerWyswietlacza.TabIndex = 4;
            nNumerWyswietlacza.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // lKonfiguracja
            // 
            lKonfiguracja.AutoSize = true;
            lKonfiguracja.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lKonfiguracja.ForeColor = Color.Yellow;
            lKonfiguracja.Location = new Point(20, 80);
            lKonfiguracja.Name = "lKonfiguracja";
            lKonfiguracja.Size = new Size(90, 16);
            lKonfiguracja.TabIndex = 5;
            lKonfiguracja.Text = "Konfiguracja";
            // 
            // tKonfiguracja
            // 
            tKonfiguracja.Location = new Point(20, 102);
            tKonfiguracja.Name = "tKonfiguracja";
            tKonfiguracja.Size = new Size(412, 20);
            tKonfiguracja.TabIndex = 6;
            // 
            // bOdczyt
            // 
            bOdczyt.AutoSize = true;
            bOdczyt.BackColor = Color.FromArgb(36, 50, 51);
            bOdczyt.FlatStyle = FlatStyle.Flat;
            bOdczyt.ForeColor = Color.Yellow;
            bOdczyt.Location = new Point(20, 132);
            bOdczyt.Name = "bOdczyt";
            bOdczyt.Size = new Size(120, 25);
            bOdczyt.TabIndex = 7;
            bOdczyt.Text = "&Odczyt z urządzenia";
            bOdczyt.UseVisualStyleBackColor = false;
            bOdczyt.Click += new EventHandler(bOdczyt_Click);
            // 
            // bZapis
            // 
            bZapis.AutoSize = true;
            bZapis.BackColor = Color.FromArgb(36, 50, 51);
            bZapis.FlatStyle = FlatStyle.Flat;
            bZapis.ForeColor = Color.Yellow;
            bZapis.Location = new Point(166, 132);
            bZapis.Name = "bZapis";
            bZapis.Size = new Size(120, 25);
            bZapis.TabIndex = 8;
            bZapis.Text = "&Zapis do urządzenia";
            bZapis.UseVisualStyleBackColor = false;
            bZapis.Click += new EventHandler(bZapis_Click);
            // 
            // bKasuj
            // 
            bKasuj.AutoSize = true;
            bKasuj.BackColor = Color.FromArgb(36, 50, 51);
            bKasuj.FlatStyle = FlatStyle.Flat;
            bKasuj.ForeColor = Color.Yellow;
            bKasuj.Location = new Point(312, 132);
            bKasuj.Name = "bKasuj";
            bKasuj.Size = new Size(120, 25);
            bKasuj.TabIndex = 9;
            bKasuj.Text = "&Kasuj konfigurację";
            bKasuj.UseVisualStyleBackColor = false;
            bKasuj.Click += new EventHandler(bKasuj_Click);
            // 
            // lTekst
            // 
            lTekst.AutoSize = true;
            lTekst.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lTekst.ForeColor = Color.Yellow;
            lTekst.Location = new Point(20, 180);
            lTekst.Name = "lTekst";
            lTekst.Size = new Size(110, 16);
            lTekst.TabIndex = 10;
            lTekst.Text = "Tekst testowy";
            // 
            // tTekst
            // 
            tTekst.Location = new Point(20, 202);
            tTekst.Name = "tTekst";
            tTekst.Size = new Size(412, 20);
            tTekst.TabIndex = 11;
            // 
            // rTekst
            // 
            rTekst.AutoSize = true;
            rTekst.Checked = true;
            rTekst.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            rTekst.ForeColor = Color.Yellow;
            rTekst.Location = new Point(20, 232);
            rTekst.Name = "rTekst";
            rTekst.Size = new Size(60, 20);
            rTekst.TabIndex = 12;
            rTekst.TabStop = true;
            rTekst.Text = "tekst";
            rTekst.UseVisualStyleBackColor = true;
            // 
            // rQR
            // 
            rQR.AutoSize = true;
            rQR.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            rQR.ForeColor = Color.Yellow;
            rQR.Location = new Point(120, 232);
            rQR.Name = "rQR";
            rQR.Size = new Size(80, 20);
            rQR.TabIndex = 13;
            rQR.Text = "kod QR";
            rQR.UseVisualStyleBackColor = true;
            // 
            // rReklamowy
            // 
            rReklamowy.AutoSize = true;
            rReklamowy.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            rReklamowy.ForeColor = Color.Yellow;
            rReklamowy.Location = new Point(220, 232);
            rReklamowy.Name = "rReklamowy";
            rReklamowy.Size = new Size(100, 20);
            rReklamowy.TabIndex = 14;
            rReklamowy.Text = "reklamowy";
            rReklamowy.UseVisualStyleBackColor = true;
            // 
            // bTest
            // 
            bTest.AutoSize = true;
            bTest.BackColor = Color.FromArgb(36, 50, 51);
            bTest.FlatStyle = FlatStyle.Flat;
            bTest.ForeColor = Color.Yellow;
            bTest.Location = new Point(357, 230);
            bTest.Name = "bTest";
            bTest.Size = new Size(75, 25);
            bTest.TabIndex = 15;
            bTest.Text = "&Test";
            bTest.UseVisualStyleBackColor = false;
            bTest.Click += new EventHandler(bTest_Click);
            // 
            // bZamknij
            // 
            bZamknij.AutoSize = true;
            bZamknij.BackColor = Color.FromArgb(36, 50, 51);
            bZamknij.DialogResult = DialogResult.Cancel;
            bZamknij.FlatStyle = FlatStyle.Flat;
            bZamknij.ForeColor = Color.Yellow;
            bZamknij.Location = new Point(189, 280);
            bZamknij.Name = "bZamknij";
            bZamknij.Size = new Size(75, 25);
            bZamknij.TabIndex = 16;
            bZamknij.Text = "Z&amknij";
            bZamknij.UseVisualStyleBackColor = false;
            bZamknij.Click += new EventHandler(bZamknij_Click);
            // 
            // KW3aDisplaySettings
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            CancelButton = bZamknij;
            ClientSize = new Size(452, 325);
            Controls.Add(bZamknij);
            Controls.Add(bTest);
            Controls.Add(rReklamowy);
            Controls.Add(rQR);
            Controls.Add(rTekst);
            Controls.Add(tTekst);
            Controls.Add(lTekst);
            Controls.Add(bKasuj);
            Controls.Add(bZapis);
            Controls.Add(bOdczyt);
            Controls.Add(tKonfiguracja);
            Controls.Add(lKonfiguracja);
            Controls.Add(nNumerWyswietlacza);
            Controls.Add(lNumer);
            Name = "KW3aDisplaySettings";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.SetChildIndex(pClose, 0);
            Controls.SetChildIndex(pMax, 0);
            Controls.SetChildIndex(pMin, 0);
            Controls.SetChildIndex(lNumer, 0);
            Controls.SetChildIndex(nNumerWyswietlacza, 0);
            Controls.SetChildIndex(lKonfiguracja, 0);
            Controls.SetChildIndex(tKonfiguracja, 0);
            Controls.SetChildIndex(bOdczyt, 0);
            Controls.SetChildIndex(bZapis, 0);
            Controls.SetChildIndex(bKasuj, 0);
            Controls.SetChildIndex(lTekst, 0);
            Controls.SetChildIndex(tTekst, 0);
            Controls.SetChildIndex(rTekst, 0);
            Controls.SetChildIndex(rQR, 0);
            Controls.SetChildIndex(rReklamowy, 0);
            Controls.SetChildIndex(bTest, 0);
            Controls.SetChildIndex(bZamknij, 0);
            ((ISupportInitialize)nNumerWyswietlacza).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
