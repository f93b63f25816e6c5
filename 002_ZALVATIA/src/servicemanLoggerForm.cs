/*
 * Modal login dialog for a technician, opened with the printer's unique number and a test flag.
 * Login and password start from the shared settings. The login button runs three checks in a fixed
 * order. Any failure shows an error window and returns with the dialog still open, so the user can
 * correct the data and retry. The token from the factory sign-in goes to the permission check.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Technician login before the factory service. DialogResult.OK only after the technician is
    /// accepted (communication.checkServiceman), the program has signed in to the factory
    /// service (logFactoryService) and the service has allowed this technician to work on the
    /// printer with this unique number (checkFactoryService).
    /// </summary>
    public class servicemanLoggerForm : Okno
    {
        private IContainer components;
        private mLabel lLogin;
        private TextBox tLogin;
        private mLabel lHaslo;
        private TextBox tHaslo;
        private mCheckBox cPokazHaslo;
        private blButton bZaloguj;
        private blButton bAnuluj;

        /// <summary>
        /// Sent to checkFactoryService to name the printer the technician wants to service.
        /// </summary>
        private string numerUnikatowy;
        private bool apitest;

        public servicemanLoggerForm(Okno owner, string numerUnikatowy, bool apitest) : base("Logowanie serwisanta", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
            this.numerUnikatowy = numerUnikatowy;
            this.apitest = apitest;
            tLogin.Text = MainWnd.ustawienia.loginDoPS;
            tHaslo.Text = MainWnd.ustawienia.hasloDoPS;
        }

        private void tLogin_Leave(object sender, EventArgs e)
        {
            // When focus leaves the box, the login is replaced by poprawNumerSerwisanta's result,
            // so the box shows the corrected form.
            tLogin.Text = optionsEdit.poprawNumerSerwisanta(tLogin.Text);
        }

        private void cPokazHaslo_CheckedChanged(object sender, EventArgs e)
        {
            // '\0' turns masking off and shows the password. Unchecking restores the mask
            // character that InitializeComponent sets.
            tHaslo.PasswordChar = cPokazHaslo.Checked ? '\0' : '○';
        }

        private void bZaloguj_Click(object sender, EventArgs e)
        {
            string login = tLogin.Text;
            string haslo = tHaslo.Text;
            // Both fields are required, and the server calls are skipped when either is empty.
            if (string.IsNullOrEmpty(login) || string.IsNullOrEmpty(haslo))
            {
                tLogin.Focus();
                new blad(this, "Wpisz dane logowania serwisanta").ShowDialog();
                return;
            }

            string nip = "";
            string imie = "";
            string nazwisko = "";
            string wazneDo = "";
            bool przeterminowane = false;
            // A null result means the technician is accepted; anything else is the reason.
            string err = communication.checkServiceman(login, haslo, ref nip, ref imie, ref nazwisko, ref wazneDo, ref przeterminowane);
            if (err != null)
            {
                new blad(this, "Błąd logowania serwisanta:\n" + err).ShowDialog();
                return;
            }

            communication.setTest(apitest);
            string token = "";
            // Zero means success. The token filled here is needed by the next step, so this
            // sign-in must come first.
            int wynik = communication.logFactoryService(communication.u, communication.p, communication.c_i, communication.c_s, ref token);
            if (wynik != 0)
            {
                new blad(this, "Błąd logowania do serwisu fabrycznego (" + wynik + ")").ShowDialog();
                return;
            }

            string opisBledu = "";
            wynik = communication.checkFactoryService(login, haslo, numerUnikatowy, ref opisBledu, token);
            if (wynik != 0)
            {
                // The service's own description is shown when there is one; otherwise the numeric
                // code is shown.
                new blad(this, string.IsNullOrEmpty(opisBledu) ? "Brak uprawnień do serwisu fabrycznego (" + wynik + ")" : opisBledu).ShowDialog();
                return;
            }

            DialogResult = DialogResult.OK;
        }

        private void bAnuluj_Click(object sender, EventArgs e)
        {
            // bAnuluj also has DialogResult.Cancel and is the form's CancelButton, so Esc takes
            // this path too.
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
        /// bZaloguj is the AcceptButton, so Enter triggers login, and bAnuluj is the CancelButton.
        /// The login is limited to 10 characters.
        /// </summary>
        private void InitializeComponent()
        {
            lLogin = new mLabel();
            tLogin = new TextBox();
            lHaslo = new mLabel();
            tHaslo = new TextBox();
            cPokazHaslo = new mCheckBox();
            bZaloguj = new blButton();
            bAnuluj = new blButton();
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
            // lLogin
            // 
            lLogin.AutoSize = true;
            lLogin.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lLogin.ForeColor = Color.Yellow;
            lLogin.Location = new Point(20, 50);
            lLogin.Name = "lLogin";
            lLogin.Size = new Size(44, 16);
            lLogin.TabIndex = 3;
            lLogin.Text = "Login";
            // 
            // tLogin
            // 
            tLogin.Location = new Point(110, 48);
            tLogin.MaxLength = 10;
            tLogin.Name = "tLogin";
            tLogin.Size = new Size(200, 20);
            tLogin.TabIndex = 4;
            tLogin.Leave += new EventHandler(tLogin_Leave);
            // 
            // lHaslo
            // 
            lHaslo.AutoSize = true;
            lHaslo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lHaslo.ForeColor = Color.Yellow;
            lHaslo.Location = new Point(20, 83);
            lHaslo.Name = "lHaslo";
            lHaslo.Size = new Size(46, 16);
            lHaslo.TabIndex = 5;
            lHaslo.Text = "Hasło";
            // 
            // tHaslo
            // 
            tHaslo.Location = new Point(110, 81);
            tHaslo.Name = "tHaslo";
            tHaslo.PasswordChar = '○';
            tHaslo.Size = new Size(200, 20);
            tHaslo.TabIndex = 6;
            // 
            // cPokazHaslo
            // 
            cPokazHaslo.AutoSize = true;
            cPokazHaslo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            cPokazHaslo.ForeColor = Color.Yellow;
            cPokazHaslo.Location = new Point(110, 110);
            cPokazHaslo.Name = "cPokazHaslo";
            cPokazHaslo.Size = new Size(110, 20);
            cPokazHaslo.TabIndex = 7;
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
            bZaloguj.Location = new Point(80, 150);
            bZaloguj.Name = "bZaloguj";
            bZaloguj.Size = new Size(75, 25);
            bZaloguj.TabIndex = 8;
            bZaloguj.Text = "Za&loguj";
            bZaloguj.UseVisualStyleBackColor = false;
            bZaloguj.Click += new EventHandler(bZaloguj_Click);
            // 
            // bAnuluj
            // 
            bAnuluj.AutoSize = true;
            bAnuluj.BackColor = Color.FromArgb(36, 50, 51);
            bAnuluj.DialogResult = DialogResult.Cancel;
            bAnuluj.FlatStyle = FlatStyle.Flat;
            bAnuluj.ForeColor = Color.Yellow;
            bAnuluj.Location = new Point(205, 150);
            bAnuluj.Name = "bAnuluj";
            bAnuluj.Size = new Size(75, 25);
            bAnuluj.TabIndex = 9;
            bAnuluj.Text = "&Anuluj";
            bAnuluj.UseVisualStyleBackColor = false;
            bAnuluj.Click += new EventHandler(bAnuluj_Click);
            // 
            // servicemanLoggerForm
            // 
            AcceptButton = bZaloguj;
            AutoScaleMode = AutoScaleMode.Inherit;
            CancelButton = bAnuluj;
            ClientSize = new Size(352, 195);
            Controls.Add(bAnuluj);
            Controls.Add(bZaloguj);
            Controls.Add(cPokazHaslo);
            Controls.Add(tHaslo);
            Controls.Add(lHaslo);
            Controls.Add(tLogin);
            Controls.Add(lLogin);
            Name = "servicemanLoggerForm";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Controls.SetChildIndex(pClose, 0);
            Controls.SetChildIndex(pMax, 0);
            Controls.SetChildIndex(pMin, 0);
            Controls.SetChildIndex(lLogin, 0);
            Controls.SetChildIndex(tLogin, 0);
            Controls.SetChildIndex(lHaslo, 0);
            Controls.SetChildIndex(tHaslo, 0);
            Controls.SetChildIndex(cPokazHaslo, 0);
            Controls.SetChildIndex(bZaloguj, 0);
            Controls.SetChildIndex(bAnuluj, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
