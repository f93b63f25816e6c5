using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using Newtonsoft.Json.Linq;

namespace ZALVATIA
{
    public class headerLine : UserControl
    {
        private bool sprawdzajMaxLength = false;

        public const int liniaNaglowka = 1;
        public const int liniaPoczty = 2;
        public const int liniaNIPu = 3;

        private IContainer components;
        private mCheckBox cCentruj;
        private mCheckBox cSzerokiGenerator;
        private mCheckBox cWysokiGenerator;
        public TextBoxEx tLinia;
        private mLabel text;
        int maxDlugoscDlaGenPodstawowego = 42;
        int maxDlugoscDlaGenRozszerzonego = 24;
        float szerokoscZnakiWLinii = 7.3f;
        int maxLengthDlaLinii = 42;

        public headerLine(int maxDlugoscDlaGeneratoraPodstawowego, int maxDlugoscDlaGeneratoraRozszerzonego)
        {
            InitializeComponent();
            maxDlugoscDlaGenPodstawowego = maxDlugoscDlaGeneratoraPodstawowego;
            maxDlugoscDlaGenRozszerzonego = maxDlugoscDlaGeneratoraRozszerzonego;
        }

        public headerLine()
        {
            InitializeComponent();
        }

        public headerLine(string txt):this() {
            text.Text = txt;
        }

        public void setLabel(string txt) {
            text.Text = txt;
        }

        public void ustawSzerokosci(int maxDlugoscDlaGeneratoraPodstawowego, int maxDlugoscDlaGeneratoraRozszerzonego)
        {
            maxDlugoscDlaGenPodstawowego = maxDlugoscDlaGeneratoraPodstawowego;
            maxDlugoscDlaGenRozszerzonego = maxDlugoscDlaGeneratoraRozszerzonego;
            ustawDane();
        }

        public void ustawCentrowanie() {
            cCentruj.Checked = true;
        }

        public void zmienCentrowanie()
        {
            cCentruj.Checked = !cCentruj.Checked;
        }

        public void centruj()
        {
            if (cCentruj.Checked)
                tLinia.TextAlign = HorizontalAlignment.Center;
            else
                tLinia.TextAlign = HorizontalAlignment.Left;
        }
        

        private void cCentruj_CheckedChanged(object sender, EventArgs e)
        {
            centruj();
        }


        private void ustawDane() {
            int rozposcierajWolneMiejsce = 0;
            if (!headerForm.edycjaOnline) {
                if (cSzerokiGenerator.Checked) {
                    tLinia.MaxLength = maxDlugoscDlaGenPodstawowego / 2;
                    tLinia.Size = new Size((int)(szerokoscZnakiWLinii * maxDlugoscDlaGenPodstawowego / 2f), 21);

                    if (tLinia.Text != null) {
                        string linia = tLinia.Text;
                        if (cCentruj.Checked)
                            linia = linia.Trim();

                        if (linia.Length > maxDlugoscDlaGenPodstawowego / 2) {
                            tLinia.Text = linia.Substring(0, maxDlugoscDlaGenPodstawowego / 2);
                        }
                    }
                } else {
                    tLinia.MaxLength = maxDlugoscDlaGenPodstawowego;
                    tLinia.Size = new Size((int)(szerokoscZnakiWLinii * maxDlugoscDlaGenPodstawowego), 21);

                    string linia = tLinia.Text;
                    if (linia.Length > maxDlugoscDlaGenPodstawowego) {
                        tLinia.Text = linia.Substring(0, maxDlugoscDlaGenPodstawowego);
                    }
                }
            } else {
                tLinia.MaxLength = maxDlugoscDlaGenPodstawowego;
                tLinia.Size = new Size((int)(szerokoscZnakiWLinii*maxDlugoscDlaGenPodstawowego), 21);
                if (tLinia.MaxLength > maxDlugoscDlaGenPodstawowego) {
                    tLinia.Size = new Size((int)(szerokoscZnakiWLinii * tLinia.MaxLength), 21);
                }   
            }

            rozposcierajWolneMiejsce = cSzerokiGenerator.Location.X - cCentruj.Location.X - 10;                                   // tyle jest dostepnego wolnego miesca na ekranie, jesli checkboxy szerokiego i wysokiego generatora sa widoczne
            rozposcierajWolneMiejsce = rozposcierajWolneMiejsce - tLinia.Size.Width;                                              // ile zostaje po ustawieniu tekstu o długości zadanej w polu MaxLength
            rozposcierajWolneMiejsce = rozposcierajWolneMiejsce / 2;                                                              // podziel na dwoje żeby po lewej i prawej stronie kontrolki tekstu mieć odstęp
            tLinia.Location = new Point(cCentruj.Location.X + rozposcierajWolneMiejsce, tLinia.Location.Y);      // Ustaw tekst w takie miejsce aby był na środku

            if (tLinia.MaxLength > maxLengthDlaLinii)
                tLinia.MaxLength = maxLengthDlaLinii;

            centruj();
        }

        private void cSzerokiGenerator_CheckedChanged(object sender, EventArgs e)
        {
            ustawDane();
        }

        string getBool(object b)
        {
            return Convert.ToBoolean(b) ? "1" : "0";
        }

        public string getLine(int linia = 0)
        {
            centruj();
            string txt = "";
            if (linia != 0)
            {
                txt = "A" + '\t';

                switch (linia)
                {
                    case liniaNaglowka:
                        txt = txt + "va" + Tag + '\u001E' + "b" + tLinia.Text + '\u001E';
                        break;
                    case liniaPoczty:
                        txt = "Ch" + tLinia.Text + '\u001E';
                        break;
                    case liniaNIPu:
                        txt = txt + "xi" + tLinia.Text + '\u001E';
                        break;
                }
                txt = txt + "C" + getBool(cSzerokiGenerator.Checked) + '\u001E';
                txt = txt + "D" + getBool(cWysokiGenerator.Checked) + '\u001E';
                txt = txt + "E" + getBool(cCentruj.Checked);
                if (linia!=liniaPoczty)
                    txt += "\r\n";
            }
            else
            {
                txt = "A" + Tag + '\t';
                txt = txt + tLinia.Text + '\t';
                txt = txt + getBool(cSzerokiGenerator.Checked) + '\t';
                txt = txt + getBool(cWysokiGenerator.Checked) + '\t';
                txt = txt + getBool(cCentruj.Checked) + '\r' + '\n';         
            }
           
            return txt;
        }

        public void setLine(string[] data, bool staryFormat) {
            
            if (staryFormat)
            {
                tLinia.Text = data[0].Trim();
                if (data.Length>1)
                    cSzerokiGenerator.Checked = data[1].Trim() == "20";
                if (data.Length==3)
                    cWysokiGenerator.Checked = data[2].Trim() == "1";
                cCentruj.Checked = true;
            }
            else
            {
                if (data[1] != null)
                    tLinia.Text = data[1];
                if (data[2] != null)
                    cSzerokiGenerator.Checked = data[2].Equals("1");
                if (data[3] != null)
                    cWysokiGenerator.Checked = data[3].Equals("1");
                if (data[4] != null) {
                    cCentruj.Checked = data[4].Trim().Equals("1");
                }
                else
                    cCentruj.Checked = true;
            }

            centruj();
        }

        //czyszczenie naglowka
        public void clear()
        {
            cWysokiGenerator.Checked = cCentruj.Checked = cSzerokiGenerator.Checked = false;
            tLinia.Text = "";
        }

        private void tLinia_Leave(object sender, EventArgs e)
        {
            centruj();
        }

        public string getText()
        {
            return tLinia.Text;
        }

        public void setTekstPola(string s) {
            tLinia.Text = s;
        }

        public string getTekstPola() {
            return tLinia.Text;
        }

        public int getIloscZnakowWLinii() {
            string t = tLinia.Text;
            return t.Length;
        }

        public void setMaxLengthDlaLinii(int maxDlugosc)
        {
            maxLengthDlaLinii = maxDlugosc;
            ustawDane();
            if (maxDlugosc <= 0)
                tLinia.ReadOnly = true;
            else
                tLinia.ReadOnly = false;
            sprawdzajMaxLength = true;
        }

        public void setMaxLength(int maxDlugosc)
        {
            tLinia.MaxLength = maxDlugosc;
        }

        public void wylaczSprawdzanieLinii() {
            sprawdzajMaxLength = false;
        }

        private void tLinia_TextChanged(object sender, EventArgs e)
        {
            if (sprawdzajMaxLength)
            {
                int pozostaloZnakow = maxLengthDlaLinii - tLinia.Text.Length;
                if (pozostaloZnakow < 20)
                {
                    ToolTip tips = new ToolTip();
                    tips.Show("Pozostało znaków: " + pozostaloZnakow.ToString(), tLinia, 0, -20, 500);
                }
            }
        }

        public void ustawFocus()
        {
            tLinia.Focus();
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
            this.text = new mLabel();
            this.cWysokiGenerator = new mCheckBox();
            this.cSzerokiGenerator = new mCheckBox();
            this.tLinia = new TextBoxEx();
            this.cCentruj = new mCheckBox();
            this.SuspendLayout();
            // 
            // text
            // 
            this.text.AutoSize = true;
            this.text.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.text.ForeColor = Color.Yellow;
            this.text.Location = new Point(12, 1);
            this.text.Name = "text";
            this.text.Size = new Size(67, 16);
            this.text.TabIndex = 4;
            this.text.Text = "mLabel1";
            // 
            // cWysokiGenerator
            // 
            this.cWysokiGenerator.AutoSize = true;
            this.cWysokiGenerator.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.cWysokiGenerator.ForeColor = Color.Yellow;
            this.cWysokiGenerator.Location = new Point(698, 3);
            this.cWysokiGenerator.Name = "cWysokiGenerator";
            this.cWysokiGenerator.Size = new Size(15, 14);
            this.cWysokiGenerator.TabIndex = 3;
            this.cWysokiGenerator.UseVisualStyleBackColor = true;
            // 
            // cSzerokiGenerator
            // 
            this.cSzerokiGenerator.AutoSize = true;
            this.cSzerokiGenerator.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.cSzerokiGenerator.ForeColor = Color.Yellow;
            this.cSzerokiGenerator.Location = new Point(640, 3);
            this.cSzerokiGenerator.Name = "cSzerokiGenerator";
            this.cSzerokiGenerator.Size = new Size(15, 14);
            this.cSzerokiGenerator.TabIndex = 2;
            this.cSzerokiGenerator.UseVisualStyleBackColor = true;
            this.cSzerokiGenerator.CheckedChanged += new EventHandler(this.cSzerokiGenerator_CheckedChanged);
            // 
            // tLinia
            // 
            this.tLinia.Font = new Font("Courier New", 9F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.tLinia.Location = new Point(135, 0);
            this.tLinia.MaxLength = 64;
            this.tLinia.Name = "tLinia";
            this.tLinia.Size = new Size(471, 21);
            this.tLinia.TabIndex = 1;
            this.tLinia.TextChanged += new EventHandler(this.tLinia_TextChanged);
            this.tLinia.Leave += new EventHandler(this.tLinia_Leave);
            // 
            // cCentruj
            // 
            this.cCentruj.AutoSize = true;
            this.cCentruj.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.cCentruj.ForeColor = Color.Yellow;
            this.cCentruj.Location = new Point(114, 3);
            this.cCentruj.Name = "cCentruj";
            this.cCentruj.Size = new Size(15, 14);
            this.cCentruj.TabIndex = 0;
            this.cCentruj.UseVisualStyleBackColor = true;
            this.cCentruj.CheckedChanged += new EventHandler(this.cCentruj_CheckedChanged);
            // 
            // headerLine
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.Controls.Add(this.text);
            this.Controls.Add(this.cWysokiGenerator);
            this.Controls.Add(this.cSzerokiGenerator);
            this.Controls.Add(this.tLinia);
            this.Controls.Add(this.cCentruj);
            this.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.Name = "headerLine";
            this.Size = new Size(751, 23);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
