/*
 * Collects a login and password and passes them to comm.vrLogowanie. Before that it checks that
 * both fields are filled, that a device is connected, and that the device is a virtual register.
 * Success is reported and closes the window. Failure shows the error code and keeps the fields for
 * another try. Enter presses the login button and Escape the close button.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Printer simulation for virtual registers: logs the register's user in (comm.vrLogowanie,
    /// OLU) so that the virtual register works as a printer driven from this computer.
    /// </summary>
    public class virtualPrinter : Okno
    {
        private IContainer components;
        private mLabel lOpis;
        private mLabel lLogin;
        private TextBox tLogin;
        private mLabel lHaslo;
        private TextBox tHaslo;
        private mCheckBox cPokazHaslo;
        private blButton bZaloguj;
        private blButton bZamknij;

        public virtualPrinter(Okno owner) : base("Symulacja drukarki dla kas wirtualnych", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
        }

        private void cPokazHaslo_CheckedChanged(object sender, EventArgs e)
        {
            // '\0' turns masking off so the password shows; the other character masks it again.
            tHaslo.PasswordChar = cPokazHaslo.Checked ? '\0' : '○';
        }

        private void bZaloguj_Click(object sender, EventArgs e)
        {
            // This is checked before any device call, so an empty field never reaches the
            // register.
            if (string.IsNullOrEmpty(tLogin.Text) || string.IsNullOrEmpty(tHaslo.Text))
            {
                tLogin.Focus();
                new blad(this, "Wpisz login i hasło").ShowDialog();
                return;
            }
            if (!MainWnd.obiektMain.isConnected())
                return;
            // The login is sent only to a virtual register. Any other device gets the
            // unavailable-function message.
            if (!comm.tojestKasaWirtualna())
            {
                MainWnd.obiektMain.bladFunkcjaNiedostepna();
                return;
            }
            // The password is passed exactly as typed, without trimming.
            if (comm.vrLogowanie(tLogin.Text, tHaslo.Text))
            {
                new info(this, "Zalogowano do kasy wirtualnej.\nKasa pracuje jako drukarka.", 0).ShowDialog();
                zamknij();
            }
            else
                new blad(this, constants.getErrorCode()).ShowDialog();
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
            lOpis = new mLabel();
            lLogin = new mLabel();
            tLogin = new TextBox();
            lHaslo = new mLabel();
            tHaslo = new TextBox();
            cPokazHaslo = new mCheckBox();
            bZaloguj = new blButton();
            bZamknij = new blButton();
            SuspendLayout();
            // 
            // pClose
            // 
            pClose.Location = new Point(450, 1);
            // 
            // pMax
            // 
            pMax.Location = new Point(422, 1);
            // 
            // pMin
            // 
            pMin.Location = new Point(394, 1);
            // 
            // lOpis
            // 
            lOpis.AutoSize = true;
            lOpis.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lOpis.ForeColor = Color.Yellow;
            lOpis.Location = new Point(20, 40);
            lOpis.Name = "lOpis";
            lOpis.Size = new Size(350, 32);
            lOpis.TabIndex = 3;
            lOpis.Text = "Zaloguj się do kasy wirtualnej,\naby pracowała jako drukarka sterowana z komputera.";
            // 
            // lLogin
            // 
            lLogin.AutoSize = true;
            lLogin.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lLogin.ForeColor = Color.Yellow;
            lLogin.Location = new Point(20, 95);
            lLogin.Name = "lLogin";
            lLogin.Size = new Size(44, 16);
            lLogin.TabIndex = 4;
            lLogin.Text = "Login";
            // 
            // tLogin
            // 
            tLogin.Location = new Point(120, 93);
            tLogin.Name = "tLogin";
            tLogin.Size = new Size(200, 20);
            tLogin.TabIndex = 5;
            // 
            // lHaslo
            // 
            lHaslo.AutoSize = true;
            lHaslo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lHaslo.ForeColor = Color.Yellow;
            lHaslo.Location = new Point(20, 128);
            lHaslo.Name = "lHaslo";
            lHaslo.Size = new Size(46, 16);
            lHaslo.TabIndex = 6;
            lHaslo.Text = "Hasło";
            // 
            // tHaslo
            // 
            tHaslo.Location = new Point(120, 126);
            tHaslo.Name = "tHaslo";
            tHaslo.PasswordChar = '○';
            tHaslo.Size = new Size(200, 20);
            tHaslo.TabIndex = 7;
            // 
            // cPokazHaslo
            // 
            cPokazHaslo.AutoSize = true;
            cPokazHaslo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            cPokazHaslo.ForeColor = Color.Yellow;
            cPokazHaslo.Location = new Point(120, 155);
            cPokazHaslo.Name = "cPokazHaslo";
            cPokazHaslo.Size = new Size(110, 20);
            cPokazHaslo.TabIndex = 8;
            cPokazHaslo.Text = "pokaż hasło";
            cPokazHaslo.UseVisualStyleBackColor = true;
            cPokazHaslo.CheckedChanged += new EventHandler(cPokazHaslo_CheckedChanged);
            // 
            // bZaloguj
            // 
            bZaloguj.AutoSize = true;
            bZaloguj.BackColor = Color.FromArgb(36, 50, 51);
            bZaloguj.FlatStyle = FlatStyle.Flat;
            bZaloguj.ForeColor = Color.Yellow;
            bZaloguj.Location = new Point(130, 195);
            bZaloguj.Name = "bZaloguj";
            bZaloguj.Size = new Size(75, 25);
            bZaloguj.TabIndex = 9;
            bZaloguj.Text = "Za&loguj";
            bZaloguj.UseVisualStyleBackColor = false;
            bZaloguj.Click += new EventHandler(bZaloguj_Click);
            // 
            // bZamknij
            // 
            bZamknij.AutoSize = true;
            bZamknij.BackColor = Color.FromArgb(36, 50, 51);
            bZamknij.DialogResult = DialogResult.Cancel;
            bZamknij.FlatStyle = FlatStyle.Flat;
            bZamknij.ForeColor = Color.Yellow;
            bZamknij.Location = new Point(265, 195);
            bZamknij.Name = "bZamknij";
            bZamknij.Size = new Size(75, 25);
            bZamknij.TabIndex = 10;
            bZamknij.Text = "Z&amknij";
            bZamknij.UseVisualStyleBackColor = false;
            bZamknij.Click += new EventHandler(bZamknij_Click);
            // 
            // virtualPrinter
            // 
            AcceptButton = bZaloguj;
            AutoScaleMode = AutoScaleMode.Inherit;
            CancelButton = bZamknij;
            ClientSize = new Size(472, 240);
            Controls.Add(bZamknij);
            Controls.Add(bZaloguj);
            Controls.Add(cPokazHaslo);
            Controls.Add(tHaslo);
            Controls.Add(lHaslo);
            Controls.Add(tLogin);
            Controls.Add(lLogin);
            Controls.Add(lOpis);
            Name = "virtualPrinter";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.SetChildIndex(pClose, 0);
            Controls.SetChildIndex(pMax, 0);
            Controls.SetChildIndex(pMin, 0);
            Controls.SetChildIndex(lOpis, 0);
            Controls.SetChildIndex(lLogin, 0);
            Controls.SetChildIndex(tLogin, 0);
            Controls.SetChildIndex(lHaslo, 0);
            Controls.SetChildIndex(tHaslo, 0);
            Controls.SetChildIndex(cPokazHaslo, 0);
            Controls.SetChildIndex(bZaloguj, 0);
            Controls.SetChildIndex(bZamknij, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
