/*
 * Lets the user send a chosen date and time, or the computer's current time, to the device through
 * comm, or ask comm to synchronise with the server instead. On success it can confirm with an info
 * box, depending on the potwierdzajZapis setting. On failure it shows the error text from
 * constants and stays open, so the user can retry or cancel.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Sets the device clock (XCW) to the chosen date and time or to the computer's time, or lets
    /// an online printer take its time from the server (OST). Closes with DialogResult.OK once
    /// the clock is set, which the RAM-cleared paths of isConnected and connectDialog wait for.
    /// </summary>
    public class clockSettingsDialog : Okno
    {
        private IContainer components;
        private mCheckBox cCzasKomputera;
        private mLabel lData;
        private DateTimePicker dData;
        private mLabel lGodzina;
        private DateTimePicker dGodzina;
        private blButton bUstaw;
        private blButton bSynchronizuj;
        private blButton bZamknij;

        /// <summary>
        /// Passed to ustawienieZegara: a clock write after a RAM clear gets the long timeout.
        /// </summary>
        private bool skasowanyRam;

        public clockSettingsDialog(Okno owner, bool skasowanyRam) : base("Ustawienie zegara", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
            this.skasowanyRam = skasowanyRam;
            // The date picker supplies only its date and the time picker only its time of day;
            // bUstaw_Click joins the two.
            dData.Value = DateTime.Today;
            dGodzina.Value = DateTime.Now;
            // Called once by hand so the pickers' Enabled state matches the box's initial Checked
            // state; the box starts checked, so both pickers start disabled.
            cCzasKomputera_CheckedChanged(null, null);
            // Only an online printer synchronises with the server; the type is unknown (0) until
            // a connection has read it.
            bSynchronizuj.Enabled = comm.tojestDrukarkaOnline();
        }

        private void cCzasKomputera_CheckedChanged(object sender, EventArgs e)
        {
            dData.Enabled = dGodzina.Enabled = !cCzasKomputera.Checked;
        }

        private void bUstaw_Click(object sender, EventArgs e)
        {
            // The picker's date at midnight plus the time picker's time of day, so the seconds
            // chosen in HH:mm:ss are kept; the checked box ignores both pickers.
            DateTime czas = cCzasKomputera.Checked ? DateTime.Now : dData.Value.Date + dGodzina.Value.TimeOfDay;
            // Same yyMMddHHmmss form that XCR answers with.
            if (comm.ustawienieZegara(czas.ToString("yyMMddHHmmss"), skasowanyRam))
            {
                if (MainWnd.ustawienia.potwierdzajZapis)
                    new info(this, "Zegar został ustawiony", 0).ShowDialog();
                // Setting DialogResult on a modal form closes it, and the caller sees OK.
                DialogResult = DialogResult.OK;
            }
            else
            {
                // The dialog stays open after the error box, so another attempt or Zamknij is
                // still possible.
                new blad(this, constants.getErrorCode()).ShowDialog();
            }
        }

        private void bSynchronizuj_Click(object sender, EventArgs e)
        {
            if (comm.synchronizacjaZegara())
            {
                if (MainWnd.ustawienia.potwierdzajZapis)
                    new info(this, "Zegar został zsynchronizowany z serwerem", 0).ShowDialog();
                DialogResult = DialogResult.OK;
            }
            else
            {
                new blad(this, constants.getErrorCode()).ShowDialog();
            }
        }

        private void bZamknij_Click(object sender, EventArgs e)
        {
            // bZamknij also carries DialogResult.Cancel, so the caller sees Cancel.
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
            cCzasKomputera = new mCheckBox();
            lData = new mLabel();
            dData = new DateTimePicker();
            lGodzina = new mLabel();
            dGodzina = new DateTimePicker();
            bUstaw = new blButton();
            bSynchronizuj = new blButton();
            bZamknij = new blButton();
            SuspendLayout();
            // 
            // pClose
            // 
            pClose.Location = new Point(330, 1);
            // 
            // pMax
            // 
            pMax.Location = new Point(302, 1);
            // 
            // pMin
            // 
            pMin.Location = new Point(274, 1);
            // 
            // cCzasKomputera
            // 
            cCzasKomputera.AutoSize = true;
            cCzasKomputera.Checked = true;
            cCzasKomputera.CheckState = CheckState.Checked;
            cCzasKomputera.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            cCzasKomputera.ForeColor = Color.Yellow;
            cCzasKomputera.Location = new Point(30, 45);
            cCzasKomputera.Name = "cCzasKomputera";
            cCzasKomputera.Size = new Size(170, 20);
            cCzasKomputera.TabIndex = 3;
            cCzasKomputera.Text = "Czas komputera";
            cCzasKomputera.UseVisualStyleBackColor = true;
            cCzasKomputera.CheckedChanged += new EventHandler(cCzasKomputera_CheckedChanged);
            // 
            // lData
            // 
            lData.AutoSize = true;
            lData.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lData.ForeColor = Color.Yellow;
            lData.Location = new Point(30, 84);
            lData.Name = "lData";
            lData.Size = new Size(38, 16);
            lData.TabIndex = 4;
            lData.Text = "Data";
            // 
            // dData
            // 
            dData.CustomFormat = "yyyy-MM-dd";
            dData.Enabled = false;
            dData.Format = DateTimePickerFormat.Custom;
            dData.Location = new Point(130, 81);
            dData.Name = "dData";
            dData.Size = new Size(110, 20);
            dData.TabIndex = 5;
            // 
            // lGodzina
            // 
            lGodzina.AutoSize = true;
            lGodzina.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lGodzina.ForeColor = Color.Yellow;
            lGodzina.Location = new Point(30, 118);
            lGodzina.Name = "lGodzina";
            lGodzina.Size = new Size(60, 16);
            lGodzina.TabIndex = 6;
            lGodzina.Text = "Godzina";
            // 
            // dGodzina
            // 
            dGodzina.CustomFormat = "HH:mm:ss";
            dGodzina.Enabled = false;
            dGodzina.Format = DateTimePickerFormat.Custom;
            dGodzina.Location = new Point(130, 115);
            dGodzina.Name = "dGodzina";
            dGodzina.ShowUpDown = true;
            dGodzina.Size = new Size(110, 20);
            dGodzina.TabIndex = 7;
            // 
            // bUstaw
            // 
            bUstaw.AutoSize = true;
            bUstaw.BackColor = Color.FromArgb(36, 50, 51);
            bUstaw.FlatStyle = FlatStyle.Flat;
            bUstaw.ForeColor = Color.Yellow;
            bUstaw.Location = new Point(20, 165);
            bUstaw.Name = "bUstaw";
            bUstaw.Size = new Size(75, 25);
            bUstaw.TabIndex = 8;
            bUstaw.Text = "&Ustaw";
            bUstaw.UseVisualStyleBackColor = false;
            bUstaw.Click += new EventHandler(bUstaw_Click);
            // 
            // bSynchronizuj
            // 
            bSynchronizuj.AutoSize = true;
            bSynchronizuj.BackColor = Color.FromArgb(36, 50, 51);
            bSynchronizuj.FlatStyle = FlatStyle.Flat;
            bSynchronizuj.ForeColor = Color.Yellow;
            bSynchronizuj.Location = new Point(105, 165);
            bSynchronizuj.Name = "bSynchronizuj";
            bSynchronizuj.Size = new Size(140, 25);
            bSynchronizuj.TabIndex = 9;
            bSynchronizuj.Text = "&Synchronizuj z serwerem";
            bSynchronizuj.UseVisualStyleBackColor = false;
            bSynchronizuj.Click += new EventHandler(bSynchronizuj_Click);
            // 
            // bZamknij
            // 
            bZamknij.AutoSize = true;
            bZamknij.BackColor = Color.FromArgb(36, 50, 51);
            bZamknij.DialogResult = DialogResult.Cancel;
            bZamknij.FlatStyle = FlatStyle.Flat;
            bZamknij.ForeColor = Color.Yellow;
            bZamknij.Location = new Point(265, 165);
            bZamknij.Name = "bZamknij";
            bZamknij.Size = new Size(75, 25);
            bZamknij.TabIndex = 10;
            bZamknij.Text = "Z&amknij";
            bZamknij.UseVisualStyleBackColor = false;
            bZamknij.Click += new EventHandler(bZamknij_Click);
            // 
            // clockSettingsDialog
            // 
            AcceptButton = bUstaw;
            AutoScaleMode = AutoScaleMode.Inherit;
            CancelButton = bZamknij;
            ClientSize = new Size(360, 210);
            Controls.Add(bZamknij);
            Controls.Add(bSynchronizuj);
            Controls.Add(bUstaw);
            Controls.Add(dGodzina);
            Controls.Add(lGodzina);
            Controls.Add(dData);
            Controls.Add(lData);
            Controls.Add(cCzasKomputera);
            Name = "clockSettingsDialog";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.SetChildIndex(pClose, 0);
            Controls.SetChildIndex(pMax, 0);
            Controls.SetChildIndex(pMin, 0);
            Controls.SetChildIndex(cCzasKomputera, 0);
            Controls.SetChildIndex(lData, 0);
            Controls.SetChildIndex(dData, 0);
            Controls.SetChildIndex(lGodzina, 0);
            Controls.SetChildIndex(dGodzina, 0);
            Controls.SetChildIndex(bUstaw, 0);
            Controls.SetChildIndex(bSynchronizuj, 0);
            Controls.SetChildIndex(bZamknij, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
