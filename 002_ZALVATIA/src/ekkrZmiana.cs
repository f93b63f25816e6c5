/*
 * Runs a dialog that collects a fiscal device's serial number, unique number, an optional new
 * unique number, a change description and service-portal credentials, and sends them as an update.
 * The constructor prefills the fields from its arguments, and Load fills the credentials from the
 * shared MainWnd.ustawienia settings. The update button validates the fields, verifies the
 * credentials with communication.checkServiceman, builds an ekkr_c_zmianaMiejscaOpcje, sends its
 * XML through communication.sendData and shows the parsed reply. The module-replacement checkbox
 * decides whether the new unique number is enabled, required and sent.
 */
namespace ZALVATIA
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Windows.Forms;
    using System.Text.RegularExpressions;

    public class ekkrZmiana : Okno
    {
        /// <summary>
        /// Set by the constructor to true when a non-empty serial number was passed in.
        /// </summary>
        private bool polaczenieZMenu;
        private IContainer components;
        private blButton bAnuluj;
        private mLabel mLabel1;
        private mLabel lNowyNumerUnikatowy;
        private TextBox tNowyNumerUnikatowy;
        private mLabel lNumerFabrycznyAktualizacja;
        private GroupBox gDaneDoPortalu2;
        private blButton bInfo2;
        private mCheckBox cPokazHaslo;
        private TextBox tHaslo;
        private TextBox tLogin;
        private mLabel Lhaslo2;
        private mLabel lNumerLogin2;
        private TextBox tNumerFabryczny;
        private blButton bAktualizujEKKR;
        private mLabel lStaryNumerUnikatowy;
        private TextBox tStaryNumerUnikatowy;
        private mCheckBox cWymianaModulu;
        private mLabel lRodzaj;
        private TextBox tRodzajZmiany;

        public ekkrZmiana(Okno owner, String numerFabryczny = "", String numerUnikatowy = "")
            : base("Zmiana", false, false, true, false)
        {
            this.InitializeComponent();
            this.Owner = owner;
            this.Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;

            // These run after InitializeComponent, so they replace the Font scaling mode and the
            // 6x13 dimensions set there.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
            this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);

            this.tNumerFabryczny.Text = numerFabryczny;
            this.tStaryNumerUnikatowy.Text = numerUnikatowy;
            // Strips every digit from the old unique number to prefill the new one, e.g.
            // "ABC12345" becomes "ABC".
            this.tNowyNumerUnikatowy.Text = Regex.Replace(numerUnikatowy, "[0-9]", "");
            this.polaczenieZMenu = !String.IsNullOrEmpty(numerFabryczny);
        }

        private void ekkrZmiana_Load(object sender, EventArgs e)
        {
            tLogin.Text = MainWnd.ustawienia.loginDoPS;
            tHaslo.Text = MainWnd.ustawienia.hasloDoPS;
        }

        private void bInfo2_Click(object sender, EventArgs e)
        {
            // Only on Yes and then OK does this replace the global settings object and reload both
            // credential fields from it.
            if (new pytanie(this, "Te dane można zdefiniować na stałe w opcjach programu: menu Pomoc->Opcje.\nChcesz zrobić to teraz?").ShowDialog() == DialogResult.Yes)
            {
                optionsEdit oe = new optionsEdit(this, MainWnd.ustawienia);
                if (oe.ShowDialog(this) == DialogResult.OK)
                {
                    MainWnd.ustawienia = oe.ustawienia;
                    tLogin.Text = MainWnd.ustawienia.loginDoPS;
                    tHaslo.Text = MainWnd.ustawienia.hasloDoPS;
                }
            }
        }

        private void cHasloWidoczne2_CheckedChanged(object sender, EventArgs e)
        {
                // '\x0' means no mask character, so the password shows as plain text when the box
                // is checked.
                tHaslo.PasswordChar = cPokazHaslo.Checked ? '\x0' : '○';
        }

        private void bAktualizujEKKR_Click(object sender, EventArgs e)
        {
            // Checks run in order, and each failure focuses the field and returns before any
            // network call.
            if (String.IsNullOrEmpty(tNumerFabryczny.Text))
            {
                tNumerFabryczny.Focus();
                new blad(this, "Wpisz numer fabryczny").ShowDialog();
                return;
            }

            bool wymianaModulu = cWymianaModulu.Checked;

            if (String.IsNullOrEmpty(tStaryNumerUnikatowy.Text))
            {
                tStaryNumerUnikatowy.Focus();
                if (wymianaModulu)
                    new blad(this, "Wpisz stary numer unikatowy").ShowDialog();
                else
                    new blad(this, "Wpisz numer unikatowy").ShowDialog();
                return;
            }

            // The new unique number is required only when module replacement is checked.
            if (wymianaModulu && String.IsNullOrEmpty(tNowyNumerUnikatowy.Text))
            {
                tNowyNumerUnikatowy.Focus();
                if (wymianaModulu)
                    new blad(this, "Wpisz nowy numer unikatowy").ShowDialog();
                return;
            }

            #region daneDoLogowania

            string login = tLogin.Text;
            string haslo = tHaslo.Text;

            if (String.IsNullOrEmpty(login) || String.IsNullOrEmpty(haslo))
            {
                new blad(this, "Wpisz dane logowania do EKKR").ShowDialog();
                return;
            }

            String name = "";
            String address = "";
            String phone = "";
            String email = "";
            bool dietary = false;
            // A null result means the credentials were accepted; the ref outputs are filled, and
            // name is later passed to sendData.
            String result = communication.checkServiceman(tLogin.Text, tHaslo.Text, ref name, ref address, ref phone, ref email, ref dietary);
            if (result != null)
            {
                new blad(this, result).ShowDialog();
                return;
            }
            #endregion

            ZALVATIA.ekkr_c_zmianaMiejscaOpcje z = new ZALVATIA.ekkr_c_zmianaMiejscaOpcje();
            z.numerFabryczny = tNumerFabryczny.Text;
            // The serial number is rewritten with EKKRWindow.poprawNumer only when
            // comm.tojestDrukarkaOnline returns true.
            if (comm.tojestDrukarkaOnline())
                z.numerFabryczny = EKKRWindow.poprawNumer(z.numerFabryczny);
            z.numerUnikatowy = tStaryNumerUnikatowy.Text;
            // Without module replacement, nowyNumerUnikatowy is left unset on the request object.
            if(wymianaModulu)
                z.nowyNumerUnikatowy = tNowyNumerUnikatowy.Text;
            z.rodzajZmian = tRodzajZmiany.Text;
            String serviceAns = "";
            // A null return means the request went through; serviceAns then holds the raw reply,
            // which getErrOrAck turns into a message and flags as error or acknowledgement.
            if (ZALVATIA.communication.sendData(z.getXML(), login, haslo, name, true, ref serviceAns) == null)
            {
                bool err = false;
                serviceAns = ZALVATIA.xml_utils.getErrOrAck(serviceAns, ref err);
                if (!err)
                    new info(this, serviceAns, 0).ShowDialog();
                else
                    new blad(this, serviceAns).ShowDialog();
            }
            else
                new blad(this, "Błąd połączenia").ShowDialog();
        }

        /// <summary>
        /// Keeps the new-number label and box enabled only while the box is checked, matching the
        /// validation in the update handler.
        /// </summary>
        private void cWymianaModulu_CheckedChanged(object sender, EventArgs e)
        {
            lNowyNumerUnikatowy.Enabled = tNowyNumerUnikatowy.Enabled = cWymianaModulu.Checked;
            if (cWymianaModulu.Checked)
            {
                // The default change description is filled in only when the field is empty, so
                // typed text is kept.
                if (String.IsNullOrEmpty(tRodzajZmiany.Text))
                    tRodzajZmiany.Text = "Wymiana pamięci fiskalnej";
                lStaryNumerUnikatowy.Text = "Stary numer unikatowy";
            }
            else
                lStaryNumerUnikatowy.Text = "Numer unikatowy";
        }

        private void tLogin_Leave(object sender, EventArgs e)
        {
            // Normalizes the login with optionsEdit.poprawNumerSerwisanta whenever focus leaves
            // the field.
            tLogin.Text = optionsEdit.poprawNumerSerwisanta(tLogin.Text);
        }

        #region Component Designer generated code

        /// <summary>
        /// Disposes the designer container only on explicit disposal, then lets the base form
        /// release the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout; the new-number controls start disabled to match the unchecked box,
        /// bAnuluj closes the dialog through DialogResult.Cancel, and each SetChildIndex call with
        /// 0 brings that control to the front.
        /// </summary>
        private void InitializeComponent()
        {
            this.bAnuluj = new blButton();
            this.mLabel1 = new mLabel();
            this.lNowyNumerUnikatowy = new mLabel();
            this.tNowyNumerUnikatowy = new TextBox();
            this.lNumerFabrycznyAktualizacja = new mLabel();
            this.gDaneDoPortalu2 = new GroupBox();
            this.bInfo2 = new blButton();
            this.cPokazHaslo = new mCheckBox();
            this.tHaslo = new TextBox();
            this.tLogin = new TextBox();
            this.Lhaslo2 = new mLabel();
            this.lNumerLogin2 = new mLabel();
            this.tNumerFabryczny = new TextBox();
            this.bAktualizujEKKR = new blButton();
            this.lStaryNumerUnikatowy = new mLabel();
            this.tStaryNumerUnikatowy = new TextBox();
            this.cWymianaModulu = new ZALVATIA.mCheckBox();
            this.lRodzaj = new ZALVATIA.mLabel();
            this.tRodzajZmiany = new System.Windows.Forms.TextBox();
            this.gDaneDoPortalu2.SuspendLayout();
            this.SuspendLayout();
            // 
            // pClose
            // 
            this.pClose.Location = new System.Drawing.Point(521, 0);
            // 
            // pMax
            // 
            this.pMax.Location = new System.Drawing.Point(493, 0);
            // 
            // pMin
            // 
            this.pMin.Location = new System.Drawing.Point(465, 0);
            // 
            // bAnuluj
            // 
            this.bAnuluj.AutoSize = true;
            this.bAnuluj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAnuluj.ForeColor = System.Drawing.Color.Yellow;
            this.bAnuluj.Location = new System.Drawing.Point(433, 351);
            this.bAnuluj.Name = "bAnuluj";
            this.bAnuluj.Size = new System.Drawing.Size(75, 28);
            this.bAnuluj.TabIndex = 59;
            this.bAnuluj.Text = "Z&amknij";
            this.bAnuluj.UseVisualStyleBackColor = false;
            // 
            // mLabel1
            // 
            this.mLabel1.AutoSize = true;
            this.mLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel1.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel1.Location = new System.Drawing.Point(12, 39);
            this.mLabel1.Name = "mLabel1";
            this.mLabel1.Size = new System.Drawing.Size(471, 18);
            this.mLabel1.TabIndex = 58;
            this.mLabel1.Text = "Aktualizacja danych elektronicznej  książki kasy rejestrującej ";
            // 
            // lNowyNumerUnikatowy
            // 
            this.lNowyNumerUnikatowy.AutoSize = true;
            this.lNowyNumerUnikatowy.Enabled = false;
            this.lNowyNumerUnikatowy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lNowyNumerUnikatowy.ForeColor = System.Drawing.Color.Yellow;
            this.lNowyNumerUnikatowy.Location = new System.Drawing.Point(12, 220);
            this.lNowyNumerUnikatowy.Name = "lNowyNumerUnikatowy";
            this.lNowyNumerUnikatowy.Size = new System.Drawing.Size(164, 16);
            this.lNowyNumerUnikatowy.TabIndex = 56;
            this.lNowyNumerUnikatowy.Text = "Nowy numer unikatowy";
            // 
            // tNowyNumerUnikatowy
            // 
            this.tNowyNumerUnikatowy.Enabled = false;
            this.tNowyNumerUnikatowy.Location = new System.Drawing.Point(202, 219);
            this.tNowyNumerUnikatowy.Name = "tNowyNumerUnikatowy";
            this.tNowyNumerUnikatowy.Size = new System.Drawing.Size(219, 20);
            this.tNowyNumerUnikatowy.TabIndex = 57;
            // 
            // lNumerFabrycznyAktualizacja
            // 
            this.lNumerFabrycznyAktualizacja.AutoSize = true;
            this.lNumerFabrycznyAktualizacja.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lNumerFabrycznyAktualizacja.ForeColor = System.Drawing.Color.Yellow;
            this.lNumerFabrycznyAktualizacja.Location = new System.Drawing.Point(12, 68);
            this.lNumerFabrycznyAktualizacja.Name = "lNumerFabrycznyAktualizacja";
            this.lNumerFabrycznyAktualizacja.Size = new System.Drawing.Size(123, 16);
            this.lNumerFabrycznyAktualizacja.TabIndex = 50;
            this.lNumerFabrycznyAktualizacja.Text = "Numer fabryczny";
            // 
            // gDaneDoPortalu2
            // 
            this.gDaneDoPortalu2.Controls.Add(this.bInfo2);
            this.gDaneDoPortalu2.Controls.Add(this.cPokazHaslo);
            this.gDaneDoPortalu2.Controls.Add(this.tHaslo);
            this.gDaneDoPortalu2.Controls.Add(this.tLogin);
            this.gDaneDoPortalu2.Controls.Add(this.Lhaslo2);
            this.gDaneDoPortalu2.Controls.Add(this.lNumerLogin2);
            this.gDaneDoPortalu2.ForeColor = System.Drawing.Color.Yellow;
            this.gDaneDoPortalu2.Location = new System.Drawing.Point(15, 261);
            this.gDaneDoPortalu2.Name = "gDaneDoPortalu2";
            this.gDaneDoPortalu2.Size = new System.Drawing.Size(350, 84);
            this.gDaneDoPortalu2.TabIndex = 55;
            this.gDaneDoPortalu2.TabStop = false;
            this.gDaneDoPortalu2.Text = "Dane do Portalu Serwisanta";
            // 
            // bInfo2
            // 
            this.bInfo2.AutoSize = true;
            this.bInfo2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bInfo2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bInfo2.ForeColor = System.Drawing.Color.Yellow;
            this.bInfo2.Location = new System.Drawing.Point(319, 24);
            this.bInfo2.Name = "bInfo2";
            this.bInfo2.Size = new System.Drawing.Size(28, 28);
            this.bInfo2.TabIndex = 5;
            this.bInfo2.Text = "?";
            this.bInfo2.UseVisualStyleBackColor = false;
            this.bInfo2.Click += new System.EventHandler(this.bInfo2_Click);
            // 
            // cPokazHaslo
            // 
            this.cPokazHaslo.AutoSize = true;
            this.cPokazHaslo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cPokazHaslo.ForeColor = System.Drawing.Color.Yellow;
            this.cPokazHaslo.Location = new System.Drawing.Point(154, 62);
            this.cPokazHaslo.Name = "cPokazHaslo";
            this.cPokazHaslo.Size = new System.Drawing.Size(104, 16);
            this.cPokazHaslo.TabIndex = 4;
            this.cPokazHaslo.Text = "Hasło widoczne";
            this.cPokazHaslo.UseVisualStyleBackColor = true;
            this.cPokazHaslo.CheckedChanged += new System.EventHandler(this.cHasloWidoczne2_CheckedChanged);
            // 
            // tHaslo
            // 
            this.tHaslo.Location = new System.Drawing.Point(154, 41);
            this.tHaslo.MaxLength = 30;
            this.tHaslo.Name = "tHaslo";
            this.tHaslo.PasswordChar = '○';
            this.tHaslo.Size = new System.Drawing.Size(157, 20);
            this.tHaslo.TabIndex = 3;
            // 
            // tLogin
            // 
            this.tLogin.Location = new System.Drawing.Point(154, 15);
            this.tLogin.MaxLength = 10;
            this.tLogin.Name = "tLogin";
            this.tLogin.Size = new System.Drawing.Size(157, 20);
            this.tLogin.TabIndex = 2;
            this.tLogin.Leave += new System.EventHandler(this.tLogin_Leave);
            // 
            // Lhaslo2
            // 
            this.Lhaslo2.AutoSize = true;
            this.Lhaslo2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.Lhaslo2.ForeColor = System.Drawing.Color.Yellow;
            this.Lhaslo2.Location = new System.Drawing.Point(20, 52);
            this.Lhaslo2.Name = "Lhaslo2";
            this.Lhaslo2.Size = new System.Drawing.Size(52, 16);
            this.Lhaslo2.TabIndex = 1;
            this.Lhaslo2.Text = "Hasło";
            // 
            // lNumerLogin2
            // 
            this.lNumerLogin2.AutoSize = true;
            this.lNumerLogin2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lNumerLogin2.ForeColor = System.Drawing.Color.Yellow;
            this.lNumerLogin2.Location = new System.Drawing.Point(20, 19);
            this.lNumerLogin2.Name = "lNumerLogin2";
            this.lNumerLogin2.Size = new System.Drawing.Size(92, 16);
            this.lNumerLogin2.TabIndex = 0;
            this.lNumerLogin2.Text = "Numer/login";
            // 
            // tNumerFabryczny
            // 
            this.tNumerFabryczny.Location = new System.Drawing.Point(202, 67);
            this.tNumerFabryczny.Name = "tNumerFabryczny";
            this.tNumerFabryczny.Size = new System.Drawing.Size(219, 20);
            this.tNumerFabryczny.TabIndex = 51;
            // 
            // bAktualizujEKKR
            // 
            this.bAktualizujEKKR.AutoSize = true;
            this.bAktualizujEKKR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bAktualizujEKKR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAktualizujEKKR.ForeColor = System.Drawing.Color.Yellow;
            this.bAktualizujEKKR.Location = new System.Drawing.Point(15, 351);
            this.bAktualizujEKKR.Name = "bAktualizujEKKR";
            this.bAktualizujEKKR.Size = new System.Drawing.Size(366, 28);
            this.bAktualizujEKKR.TabIndex = 54;
            this.bAktualizujEKKR.Text = "&Aktualizuj elektroniczną książkę kasy rejestrującej";
            this.bAktualizujEKKR.UseVisualStyleBackColor = false;
            this.bAktualizujEKKR.Click += new System.EventHandler(this.bAktualizujEKKR_Click);
            // 
            // lStaryNumerUnikatowy
            // 
            this.lStaryNumerUnikatowy.AutoSize = true;
            this.lStaryNumerUnikatowy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lStaryNumerUnikatowy.ForeColor = System.Drawing.Color.Yellow;
            this.lStaryNumerUnikatowy.Location = new System.Drawing.Point(12, 98);
            this.lStaryNumerUnikatowy.Name = "lStaryNumerUnikatowy";
            this.lStaryNumerUnikatowy.Size = new System.Drawing.Size(125, 16);
            this.lStaryNumerUnikatowy.TabIndex = 52;
            this.lStaryNumerUnikatowy.Text = "Numer unikatowy";
            // 
            // tStaryNumerUnikatowy
            // 
            this.tStaryNumerUnikatowy.Location = new System.Drawing.Point(202, 97);
            this.tStaryNumerUnikatowy.Name = "tStaryNumerUnikatowy";
            this.tStaryNumerUnikatowy.Size = new System.Drawing.Size(219, 20);
            this.tStaryNumerUnikatowy.TabIndex = 53;
            // 
            // cWymianaModulu
            // 
            this.cWymianaModulu.AutoSize = true;
            this.cWymianaModulu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cWymianaModulu.ForeColor = System.Drawing.Color.Yellow;
            this.cWymianaModulu.Location = new System.Drawing.Point(49, 181);
            this.cWymianaModulu.Name = "cWymianaModulu";
            this.cWymianaModulu.Size = new System.Drawing.Size(212, 20);
            this.cWymianaModulu.TabIndex = 60;
            this.cWymianaModulu.Text = "Wymiana pamięci fiskalnej";
            this.cWymianaModulu.UseVisualStyleBackColor = true;
            this.cWymianaModulu.CheckedChanged += new System.EventHandler(this.cWymianaModulu_CheckedChanged);
            // 
            // lRodzaj
            // 
            this.lRodzaj.AutoSize = true;
            this.lRodzaj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lRodzaj.ForeColor = System.Drawing.Color.Yellow;
            this.lRodzaj.Location = new System.Drawing.Point(19, 133);
            this.lRodzaj.Name = "lRodzaj";
            this.lRodzaj.Size = new System.Drawing.Size(109, 16);
            this.lRodzaj.TabIndex = 61;
            this.lRodzaj.Text = "Rodzaj zmiany";
            // 
            // tRodzajZmiany
            // 
            this.tRodzajZmiany.Location = new System.Drawing.Point(202, 129);
            this.tRodzajZmiany.Multiline = true;
            this.tRodzajZmiany.Name = "tRodzajZmiany";
            this.tRodzajZmiany.Size = new System.Drawing.Size(219, 46);
            this.tRodzajZmiany.TabIndex = 62;
            // 
            // ekkrZmiana
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(543, 396);
            this.Controls.Add(this.tRodzajZmiany);
            this.Controls.Add(this.lRodzaj);
            this.Controls.Add(this.cWymianaModulu);
            this.Controls.Add(this.bAnuluj);
            this.Controls.Add(this.mLabel1);
            this.Controls.Add(this.lNowyNumerUnikatowy);
            this.Controls.Add(this.tNowyNumerUnikatowy);
            this.Controls.Add(this.lNumerFabrycznyAktualizacja);
            this.Controls.Add(this.gDaneDoPortalu2);
            this.Controls.Add(this.tNumerFabryczny);
            this.Controls.Add(this.bAktualizujEKKR);
            this.Controls.Add(this.lStaryNumerUnikatowy);
            this.Controls.Add(this.tStaryNumerUnikatowy);
            this.Name = "ekkrZmiana";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.ekkrZmiana_Load);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.tStaryNumerUnikatowy, 0);
            this.Controls.SetChildIndex(this.lStaryNumerUnikatowy, 0);
            this.Controls.SetChildIndex(this.bAktualizujEKKR, 0);
            this.Controls.SetChildIndex(this.tNumerFabryczny, 0);
            this.Controls.SetChildIndex(this.gDaneDoPortalu2, 0);
            this.Controls.SetChildIndex(this.lNumerFabrycznyAktualizacja, 0);
            this.Controls.SetChildIndex(this.tNowyNumerUnikatowy, 0);
            this.Controls.SetChildIndex(this.lNowyNumerUnikatowy, 0);
            this.Controls.SetChildIndex(this.mLabel1, 0);
            this.Controls.SetChildIndex(this.bAnuluj, 0);
            this.Controls.SetChildIndex(this.cWymianaModulu, 0);
            this.Controls.SetChildIndex(this.lRodzaj, 0);
            this.Controls.SetChildIndex(this.tRodzajZmiany, 0);
            this.gDaneDoPortalu2.ResumeLayout(false);
            this.gDaneDoPortalu2.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
        #endregion
    }
}
