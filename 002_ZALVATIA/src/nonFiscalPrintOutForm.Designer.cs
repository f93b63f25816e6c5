namespace ZALVATIA
{
    partial class nonFiscalPrintOutForm
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.rTekst = new mRadioButton();
            this.rKod128 = new mRadioButton();
            this.rQR = new mRadioButton();
            this.pDrukuj = new blButton();
            this.pZamknij = new blButton();
            this.lKod = new mLabel();
            this.poleQR = new System.Windows.Forms.RichTextBox();
            this.lQR = new mLabel();
            this.pWyswietlQR = new blButton();
            this.l2 = new mLabel();
            this.l3 = new mLabel();
            this.l1 = new mLabel();
            this.mGenerator = new mCheckBox();
            this.tKodC128 = new TextBoxEx();
            this.cCentruj = new mCheckBox();
            this.tLinia = new TextBoxEx();
            this.cSzerokiGenerator = new mCheckBox();
            this.cWysokiGenerator = new mCheckBox();
            this.rGrafika = new mRadioButton();
            this.gNumerGrafiki = new System.Windows.Forms.GroupBox();
            this.rWygaszacz8 = new mRadioButton();
            this.rWygaszacz7 = new mRadioButton();
            this.rWygaszacz6 = new mRadioButton();
            this.rWygaszacz5 = new mRadioButton();
            this.rWygaszacz4 = new mRadioButton();
            this.rWygaszacz3 = new mRadioButton();
            this.rWygaszacz2 = new mRadioButton();
            this.rWygaszacz1 = new mRadioButton();
            this.panelDodatkow = new System.Windows.Forms.Panel();
            this.lKtoryWydruk = new mLabel();
            this.lRazy = new mLabel();
            this.nIleRazyWSerii = new mNumericUpDown();
            this.bWydrukujSerie = new blButton();
            this.bUsunZaznaczone = new blButton();
            this.bDrukujListe = new blButton();
            this.bWGore = new blButton();
            this.bWDol = new blButton();
            this.listaFormatek = new System.Windows.Forms.ListBox();
            this.bDodajDoListy = new blButton();
            this.blButton1 = new blButton();
            this.gNumerGrafiki.SuspendLayout();
            this.panelDodatkow.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nIleRazyWSerii)).BeginInit();
            this.SuspendLayout();
            // 
            // pClose
            // 
            this.pClose.Location = new System.Drawing.Point(767, 1);
            // 
            // pMax
            // 
            this.pMax.Location = new System.Drawing.Point(739, 1);
            // 
            // pMin
            // 
            this.pMin.Location = new System.Drawing.Point(711, 1);
            // 
            // rTekst
            // 
            this.rTekst.AutoSize = true;
            this.rTekst.Checked = true;
            this.rTekst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rTekst.ForeColor = System.Drawing.Color.Yellow;
            this.rTekst.Location = new System.Drawing.Point(33, 54);
            this.rTekst.Name = "rTekst";
            this.rTekst.Size = new System.Drawing.Size(64, 20);
            this.rTekst.TabIndex = 1;
            this.rTekst.TabStop = true;
            this.rTekst.Text = "Tekst";
            this.rTekst.UseVisualStyleBackColor = true;
            this.rTekst.CheckedChanged += new System.EventHandler(this.rTekst_CheckedChanged);
            // 
            // rKod128
            // 
            this.rKod128.AutoSize = true;
            this.rKod128.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rKod128.ForeColor = System.Drawing.Color.Yellow;
            this.rKod128.Location = new System.Drawing.Point(123, 54);
            this.rKod128.Name = "rKod128";
            this.rKod128.Size = new System.Drawing.Size(159, 20);
            this.rKod128.TabIndex = 2;
            this.rKod128.TabStop = true;
            this.rKod128.Text = "Kod kreskowy C128";
            this.rKod128.UseVisualStyleBackColor = true;
            this.rKod128.CheckedChanged += new System.EventHandler(this.rTekst_CheckedChanged);
            // 
            // rQR
            // 
            this.rQR.AutoSize = true;
            this.rQR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rQR.ForeColor = System.Drawing.Color.Yellow;
            this.rQR.Location = new System.Drawing.Point(310, 54);
            this.rQR.Name = "rQR";
            this.rQR.Size = new System.Drawing.Size(78, 20);
            this.rQR.TabIndex = 3;
            this.rQR.TabStop = true;
            this.rQR.Text = "Kod QR";
            this.rQR.UseVisualStyleBackColor = true;
            this.rQR.CheckedChanged += new System.EventHandler(this.rTekst_CheckedChanged);
            // 
            // pDrukuj
            // 
            this.pDrukuj.AutoSize = true;
            this.pDrukuj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.pDrukuj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pDrukuj.ForeColor = System.Drawing.Color.Yellow;
            this.pDrukuj.Location = new System.Drawing.Point(75, 245);
            this.pDrukuj.Name = "pDrukuj";
            this.pDrukuj.Size = new System.Drawing.Size(75, 25);
            this.pDrukuj.TabIndex = 20;
            this.pDrukuj.Text = "&Drukuj";
            this.pDrukuj.UseVisualStyleBackColor = false;
            this.pDrukuj.Click += new System.EventHandler(this.pDrukuj_Click);
            // 
            // pZamknij
            // 
            this.pZamknij.AutoSize = true;
            this.pZamknij.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.pZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.pZamknij.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pZamknij.ForeColor = System.Drawing.Color.Yellow;
            this.pZamknij.Location = new System.Drawing.Point(345, 245);
            this.pZamknij.Name = "pZamknij";
            this.pZamknij.Size = new System.Drawing.Size(75, 25);
            this.pZamknij.TabIndex = 21;
            this.pZamknij.Text = "Z&amknij";
            this.pZamknij.UseVisualStyleBackColor = false;
            // 
            // lKod
            // 
            this.lKod.AutoSize = true;
            this.lKod.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lKod.ForeColor = System.Drawing.Color.Yellow;
            this.lKod.Location = new System.Drawing.Point(81, 112);
            this.lKod.Name = "lKod";
            this.lKod.Size = new System.Drawing.Size(165, 16);
            this.lKod.TabIndex = 13;
            this.lKod.Text = "Kod C128 (litery i cyfry)";
            this.lKod.Visible = false;
            // 
            // poleQR
            // 
            this.poleQR.DetectUrls = false;
            this.poleQR.Location = new System.Drawing.Point(84, 111);
            this.poleQR.MaxLength = 350;
            this.poleQR.Name = "poleQR";
            this.poleQR.Size = new System.Drawing.Size(324, 118);
            this.poleQR.TabIndex = 6;
            this.poleQR.Text = "";
            this.poleQR.Visible = false;
            this.poleQR.Protected += new System.EventHandler(this.poleQR_Protected);
            // 
            // lQR
            // 
            this.lQR.AutoSize = true;
            this.lQR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lQR.ForeColor = System.Drawing.Color.Yellow;
            this.lQR.Location = new System.Drawing.Point(203, 92);
            this.lQR.Name = "lQR";
            this.lQR.Size = new System.Drawing.Size(60, 16);
            this.lQR.TabIndex = 15;
            this.lQR.Text = "Kod QR";
            this.lQR.Visible = false;
            // 
            // pWyswietlQR
            // 
            this.pWyswietlQR.AutoSize = true;
            this.pWyswietlQR.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.pWyswietlQR.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pWyswietlQR.ForeColor = System.Drawing.Color.Yellow;
            this.pWyswietlQR.Location = new System.Drawing.Point(433, 155);
            this.pWyswietlQR.Name = "pWyswietlQR";
            this.pWyswietlQR.Size = new System.Drawing.Size(81, 58);
            this.pWyswietlQR.TabIndex = 7;
            this.pWyswietlQR.Text = "Pokaż na \r\n&wyświetlaczu";
            this.pWyswietlQR.UseVisualStyleBackColor = false;
            this.pWyswietlQR.Visible = false;
            this.pWyswietlQR.Click += new System.EventHandler(this.pWyswietlQR_Click);
            // 
            // l2
            // 
            this.l2.AutoSize = true;
            this.l2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l2.ForeColor = System.Drawing.Color.Yellow;
            this.l2.Location = new System.Drawing.Point(360, 111);
            this.l2.Name = "l2";
            this.l2.Size = new System.Drawing.Size(59, 16);
            this.l2.TabIndex = 10;
            this.l2.Text = "Szeroki";
            // 
            // l3
            // 
            this.l3.AutoSize = true;
            this.l3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l3.ForeColor = System.Drawing.Color.Yellow;
            this.l3.Location = new System.Drawing.Point(443, 111);
            this.l3.Name = "l3";
            this.l3.Size = new System.Drawing.Size(58, 16);
            this.l3.TabIndex = 11;
            this.l3.Text = "Wysoki";
            // 
            // l1
            // 
            this.l1.AutoSize = true;
            this.l1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.l1.ForeColor = System.Drawing.Color.Yellow;
            this.l1.Location = new System.Drawing.Point(8, 111);
            this.l1.Name = "l1";
            this.l1.Size = new System.Drawing.Size(55, 16);
            this.l1.TabIndex = 9;
            this.l1.Text = "Centruj";
            // 
            // mGenerator
            // 
            this.mGenerator.AutoSize = true;
            this.mGenerator.Checked = true;
            this.mGenerator.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mGenerator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mGenerator.ForeColor = System.Drawing.Color.Yellow;
            this.mGenerator.Location = new System.Drawing.Point(33, 175);
            this.mGenerator.Name = "mGenerator";
            this.mGenerator.Size = new System.Drawing.Size(184, 20);
            this.mGenerator.TabIndex = 22;
            this.mGenerator.Text = "Generator podstawowy";
            this.mGenerator.UseVisualStyleBackColor = true;
            this.mGenerator.CheckedChanged += new System.EventHandler(this.mGenerator_CheckedChanged);
            // 
            // tKodC128
            // 
            this.tKodC128.Location = new System.Drawing.Point(74, 144);
            this.tKodC128.MaxLength = 28;
            this.tKodC128.Name = "tKodC128";
            this.tKodC128.Size = new System.Drawing.Size(292, 20);
            this.tKodC128.TabIndex = 5;
            this.tKodC128.Visible = false;
            this.tKodC128.TextChanged += new System.EventHandler(this.tKodC128_TextChanged);
            // 
            // cCentruj
            // 
            this.cCentruj.AutoSize = true;
            this.cCentruj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cCentruj.ForeColor = System.Drawing.Color.Yellow;
            this.cCentruj.Location = new System.Drawing.Point(33, 140);
            this.cCentruj.Name = "cCentruj";
            this.cCentruj.Size = new System.Drawing.Size(15, 14);
            this.cCentruj.TabIndex = 24;
            this.cCentruj.UseVisualStyleBackColor = true;
            this.cCentruj.CheckedChanged += new System.EventHandler(this.cCentruj_CheckedChanged);
            // 
            // tLinia
            // 
            this.tLinia.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tLinia.Location = new System.Drawing.Point(71, 137);
            this.tLinia.MaxLength = 42;
            this.tLinia.Name = "tLinia";
            this.tLinia.Size = new System.Drawing.Size(306, 21);
            this.tLinia.TabIndex = 25;
            // 
            // cSzerokiGenerator
            // 
            this.cSzerokiGenerator.AutoSize = true;
            this.cSzerokiGenerator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cSzerokiGenerator.ForeColor = System.Drawing.Color.Yellow;
            this.cSzerokiGenerator.Location = new System.Drawing.Point(387, 140);
            this.cSzerokiGenerator.Name = "cSzerokiGenerator";
            this.cSzerokiGenerator.Size = new System.Drawing.Size(15, 14);
            this.cSzerokiGenerator.TabIndex = 26;
            this.cSzerokiGenerator.UseVisualStyleBackColor = true;
            this.cSzerokiGenerator.CheckedChanged += new System.EventHandler(this.cSzerokiGenerator_CheckedChanged);
            // 
            // cWysokiGenerator
            // 
            this.cWysokiGenerator.AutoSize = true;
            this.cWysokiGenerator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cWysokiGenerator.ForeColor = System.Drawing.Color.Yellow;
            this.cWysokiGenerator.Location = new System.Drawing.Point(464, 140);
            this.cWysokiGenerator.Name = "cWysokiGenerator";
            this.cWysokiGenerator.Size = new System.Drawing.Size(15, 14);
            this.cWysokiGenerator.TabIndex = 27;
            this.cWysokiGenerator.UseVisualStyleBackColor = true;
            // 
            // rGrafika
            // 
            this.rGrafika.AutoSize = true;
            this.rGrafika.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rGrafika.ForeColor = System.Drawing.Color.Yellow;
            this.rGrafika.Location = new System.Drawing.Point(438, 54);
            this.rGrafika.Name = "rGrafika";
            this.rGrafika.Size = new System.Drawing.Size(75, 20);
            this.rGrafika.TabIndex = 28;
            this.rGrafika.TabStop = true;
            this.rGrafika.Text = "Grafika";
            this.rGrafika.UseVisualStyleBackColor = true;
            this.rGrafika.CheckedChanged += new System.EventHandler(this.rTekst_CheckedChanged);
            // 
            // gNumerGrafiki
            // 
            this.gNumerGrafiki.Controls.Add(this.rWygaszacz8);
            this.gNumerGrafiki.Controls.Add(this.rWygaszacz7);
            this.gNumerGrafiki.Controls.Add(this.rWygaszacz6);
            this.gNumerGrafiki.Controls.Add(this.rWygaszacz5);
            this.gNumerGrafiki.Controls.Add(this.rWygaszacz4);
            this.gNumerGrafiki.Controls.Add(this.rWygaszacz3);
            this.gNumerGrafiki.Controls.Add(this.rWygaszacz2);
            this.gNumerGrafiki.Controls.Add(this.rWygaszacz1);
            this.gNumerGrafiki.ForeColor = System.Drawing.Color.Yellow;
            this.gNumerGrafiki.Location = new System.Drawing.Point(54, 92);
            this.gNumerGrafiki.Name = "gNumerGrafiki";
            this.gNumerGrafiki.Size = new System.Drawing.Size(366, 137);
            this.gNumerGrafiki.TabIndex = 29;
            this.gNumerGrafiki.TabStop = false;
            this.gNumerGrafiki.Text = "Numer grafiki";
            this.gNumerGrafiki.Visible = false;
            // 
            // rWygaszacz8
            // 
            this.rWygaszacz8.AutoSize = true;
            this.rWygaszacz8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rWygaszacz8.ForeColor = System.Drawing.Color.Yellow;
            this.rWygaszacz8.Location = new System.Drawing.Point(183, 97);
            this.rWygaszacz8.Name = "rWygaszacz8";
            this.rWygaszacz8.Size = new System.Drawing.Size(33, 20);
            this.rWygaszacz8.TabIndex = 9;
            this.rWygaszacz8.TabStop = true;
            this.rWygaszacz8.Text = "8";
            this.rWygaszacz8.UseVisualStyleBackColor = true;
            // 
            // rWygaszacz7
            // 
            this.rWygaszacz7.AutoSize = true;
            this.rWygaszacz7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rWygaszacz7.ForeColor = System.Drawing.Color.Yellow;
            this.rWygaszacz7.Location = new System.Drawing.Point(183, 71);
            this.rWygaszacz7.Name = "rWygaszacz7";
            this.rWygaszacz7.Size = new System.Drawing.Size(33, 20);
            this.rWygaszacz7.TabIndex = 8;
            this.rWygaszacz7.TabStop = true;
            this.rWygaszacz7.Text = "7";
            this.rWygaszacz7.UseVisualStyleBackColor = true;
            // 
            // rWygaszacz6
            // 
            this.rWygaszacz6.AutoSize = true;
            this.rWygaszacz6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rWygaszacz6.ForeColor = System.Drawing.Color.Yellow;
            this.rWygaszacz6.Location = new System.Drawing.Point(183, 45);
            this.rWygaszacz6.Name = "rWygaszacz6";
            this.rWygaszacz6.Size = new System.Drawing.Size(33, 20);
            this.rWygaszacz6.TabIndex = 7;
            this.rWygaszacz6.TabStop = true;
            this.rWygaszacz6.Text = "6";
            this.rWygaszacz6.UseVisualStyleBackColor = true;
            // 
            // rWygaszacz5
            // 
            this.rWygaszacz5.AutoSize = true;
            this.rWygaszacz5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rWygaszacz5.ForeColor = System.Drawing.Color.Yellow;
            this.rWygaszacz5.Location = new System.Drawing.Point(183, 19);
            this.rWygaszacz5.Name = "rWygaszacz5";
            this.rWygaszacz5.Size = new System.Drawing.Size(33, 20);
            this.rWygaszacz5.TabIndex = 6;
            this.rWygaszacz5.TabStop = true;
            this.rWygaszacz5.Text = "5";
            this.rWygaszacz5.UseVisualStyleBackColor = true;
            // 
            // rWygaszacz4
            // 
            this.rWygaszacz4.AutoSize = true;
            this.rWygaszacz4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rWygaszacz4.ForeColor = System.Drawing.Color.Yellow;
            this.rWygaszacz4.Location = new System.Drawing.Point(77, 97);
            this.rWygaszacz4.Name = "rWygaszacz4";
            this.rWygaszacz4.Size = new System.Drawing.Size(33, 20);
            this.rWygaszacz4.TabIndex = 5;
            this.rWygaszacz4.TabStop = true;
            this.rWygaszacz4.Text = "4";
            this.rWygaszacz4.UseVisualStyleBackColor = true;
            // 
            // rWygaszacz3
            // 
            this.rWygaszacz3.AutoSize = true;
            this.rWygaszacz3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rWygaszacz3.ForeColor = System.Drawing.Color.Yellow;
            this.rWygaszacz3.Location = new System.Drawing.Point(77, 71);
            this.rWygaszacz3.Name = "rWygaszacz3";
            this.rWygaszacz3.Size = new System.Drawing.Size(33, 20);
            this.rWygaszacz3.TabIndex = 4;
            this.rWygaszacz3.TabStop = true;
            this.rWygaszacz3.Text = "3";
            this.rWygaszacz3.UseVisualStyleBackColor = true;
            // 
            // rWygaszacz2
            // 
            this.rWygaszacz2.AutoSize = true;
            this.rWygaszacz2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rWygaszacz2.ForeColor = System.Drawing.Color.Yellow;
            this.rWygaszacz2.Location = new System.Drawing.Point(77, 45);
            this.rWygaszacz2.Name = "rWygaszacz2";
            this.rWygaszacz2.Size = new System.Drawing.Size(33, 20);
            this.rWygaszacz2.TabIndex = 3;
            this.rWygaszacz2.TabStop = true;
            this.rWygaszacz2.Text = "2";
            this.rWygaszacz2.UseVisualStyleBackColor = true;
            // 
            // rWygaszacz1
            // 
            this.rWygaszacz1.AutoSize = true;
            this.rWygaszacz1.Checked = true;
            this.rWygaszacz1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rWygaszacz1.ForeColor = System.Drawing.Color.Yellow;
            this.rWygaszacz1.Location = new System.Drawing.Point(77, 19);
            this.rWygaszacz1.Name = "rWygaszacz1";
            this.rWygaszacz1.Size = new System.Drawing.Size(33, 20);
            this.rWygaszacz1.TabIndex = 2;
            this.rWygaszacz1.TabStop = true;
            this.rWygaszacz1.Text = "1";
            this.rWygaszacz1.UseVisualStyleBackColor = true;
            // 
            // panelDodatkow
            // 
            this.panelDodatkow.Controls.Add(this.lKtoryWydruk);
            this.panelDodatkow.Controls.Add(this.lRazy);
            this.panelDodatkow.Controls.Add(this.nIleRazyWSerii);
            this.panelDodatkow.Controls.Add(this.bWydrukujSerie);
            this.panelDodatkow.Controls.Add(this.bUsunZaznaczone);
            this.panelDodatkow.Controls.Add(this.bDrukujListe);
            this.panelDodatkow.Controls.Add(this.bWGore);
            this.panelDodatkow.Controls.Add(this.bWDol);
            this.panelDodatkow.Controls.Add(this.listaFormatek);
            this.panelDodatkow.Location = new System.Drawing.Point(536, 30);
            this.panelDodatkow.Name = "panelDodatkow";
            this.panelDodatkow.Size = new System.Drawing.Size(250, 276);
            this.panelDodatkow.TabIndex = 30;
            // 
            // lKtoryWydruk
            // 
            this.lKtoryWydruk.AutoSize = true;
            this.lKtoryWydruk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lKtoryWydruk.ForeColor = System.Drawing.Color.Yellow;
            this.lKtoryWydruk.Location = new System.Drawing.Point(89, 254);
            this.lKtoryWydruk.Name = "lKtoryWydruk";
            this.lKtoryWydruk.Size = new System.Drawing.Size(0, 16);
            this.lKtoryWydruk.TabIndex = 38;
            // 
            // lRazy
            // 
            this.lRazy.AutoSize = true;
            this.lRazy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lRazy.ForeColor = System.Drawing.Color.Yellow;
            this.lRazy.Location = new System.Drawing.Point(162, 236);
            this.lRazy.Name = "lRazy";
            this.lRazy.Size = new System.Drawing.Size(36, 16);
            this.lRazy.TabIndex = 37;
            this.lRazy.Text = "razy";
            // 
            // nIleRazyWSerii
            // 
            this.nIleRazyWSerii.BackColor = System.Drawing.Color.Black;
            this.nIleRazyWSerii.ForeColor = System.Drawing.Color.Yellow;
            this.nIleRazyWSerii.Location = new System.Drawing.Point(98, 232);
            this.nIleRazyWSerii.Minimum = new decimal(new int[] {
            2,
            0,
            0,
            0});
            this.nIleRazyWSerii.Name = "nIleRazyWSerii";
            this.nIleRazyWSerii.Size = new System.Drawing.Size(58, 20);
            this.nIleRazyWSerii.TabIndex = 36;
            this.nIleRazyWSerii.Value = new decimal(new int[] {
            2,
            0,
            0,
            0});
            // 
            // bWydrukujSerie
            // 
            this.bWydrukujSerie.AutoSize = true;
            this.bWydrukujSerie.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bWydrukujSerie.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bWydrukujSerie.ForeColor = System.Drawing.Color.Yellow;
            this.bWydrukujSerie.Location = new System.Drawing.Point(3, 228);
            this.bWydrukujSerie.Name = "bWydrukujSerie";
            this.bWydrukujSerie.Size = new System.Drawing.Size(89, 25);
            this.bWydrukujSerie.TabIndex = 35;
            this.bWydrukujSerie.Text = "&Wydrukuj serię";
            this.bWydrukujSerie.UseVisualStyleBackColor = false;
            this.bWydrukujSerie.Click += new System.EventHandler(this.bWydrukujSerie_Click);
            // 
            // bUsunZaznaczone
            // 
            this.bUsunZaznaczone.AutoSize = true;
            this.bUsunZaznaczone.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bUsunZaznaczone.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bUsunZaznaczone.ForeColor = System.Drawing.Color.Yellow;
            this.bUsunZaznaczone.Location = new System.Drawing.Point(86, 194);
            this.bUsunZaznaczone.Name = "bUsunZaznaczone";
            this.bUsunZaznaczone.Size = new System.Drawing.Size(143, 25);
            this.bUsunZaznaczone.TabIndex = 34;
            this.bUsunZaznaczone.Text = "&Usuń zaznaczoną pozycję";
            this.bUsunZaznaczone.UseVisualStyleBackColor = false;
            this.bUsunZaznaczone.Click += new System.EventHandler(this.bUsunZaznaczone_Click);
            // 
            // bDrukujListe
            // 
            this.bDrukujListe.AutoSize = true;
            this.bDrukujListe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bDrukujListe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDrukujListe.ForeColor = System.Drawing.Color.Yellow;
            this.bDrukujListe.Location = new System.Drawing.Point(3, 195);
            this.bDrukujListe.Name = "bDrukujListe";
            this.bDrukujListe.Size = new System.Drawing.Size(75, 25);
            this.bDrukujListe.TabIndex = 32;
            this.bDrukujListe.Text = "Drukuj &listę";
            this.bDrukujListe.UseVisualStyleBackColor = false;
            this.bDrukujListe.Click += new System.EventHandler(this.bDrukujListe_Click);
            // 
            // bWGore
            // 
            this.bWGore.AutoSize = true;
            this.bWGore.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bWGore.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bWGore.ForeColor = System.Drawing.Color.Yellow;
            this.bWGore.Image = global::ZALVATIA.Properties.Resources.wgore;
            this.bWGore.Location = new System.Drawing.Point(203, 89);
            this.bWGore.Name = "bWGore";
            this.bWGore.Size = new System.Drawing.Size(32, 44);
            this.bWGore.TabIndex = 33;
            this.bWGore.UseVisualStyleBackColor = false;
            this.bWGore.Click += new System.EventHandler(this.bWGore_Click);
            // 
            // bWDol
            // 
            this.bWDol.AutoSize = true;
            this.bWDol.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bWDol.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bWDol.ForeColor = System.Drawing.Color.Yellow;
            this.bWDol.Image = global::ZALVATIA.Properties.Resources.wdol;
            this.bWDol.Location = new System.Drawing.Point(205, 13);
            this.bWDol.Name = "bWDol";
            this.bWDol.Size = new System.Drawing.Size(32, 44);
            this.bWDol.TabIndex = 32;
            this.bWDol.UseVisualStyleBackColor = false;
            this.bWDol.Click += new System.EventHandler(this.bWDol_Click);
            // 
            // listaFormatek
            // 
            this.listaFormatek.FormattingEnabled = true;
            this.listaFormatek.Location = new System.Drawing.Point(3, 3);
            this.listaFormatek.Name = "listaFormatek";
            this.listaFormatek.Size = new System.Drawing.Size(194, 186);
            this.listaFormatek.TabIndex = 31;
            // 
            // bDodajDoListy
            // 
            this.bDodajDoListy.AutoSize = true;
            this.bDodajDoListy.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bDodajDoListy.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDodajDoListy.ForeColor = System.Drawing.Color.Yellow;
            this.bDodajDoListy.Location = new System.Drawing.Point(196, 245);
            this.bDodajDoListy.Name = "bDodajDoListy";
            this.bDodajDoListy.Size = new System.Drawing.Size(82, 25);
            this.bDodajDoListy.TabIndex = 31;
            this.bDodajDoListy.Text = "D&odaj do listy";
            this.bDodajDoListy.UseVisualStyleBackColor = false;
            this.bDodajDoListy.Click += new System.EventHandler(this.bDodajDoListy_Click);
            // 
            // blButton1
            // 
            this.blButton1.AutoSize = true;
            this.blButton1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.blButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.blButton1.ForeColor = System.Drawing.Color.Yellow;
            this.blButton1.Location = new System.Drawing.Point(152, 284);
            this.blButton1.Name = "blButton1";
            this.blButton1.Size = new System.Drawing.Size(204, 38);
            this.blButton1.TabIndex = 32;
            this.blButton1.Text = "&Zakończ rozpoczęty\r\nwydruk niefiskalny";
            this.blButton1.UseVisualStyleBackColor = false;
            this.blButton1.Click += new System.EventHandler(this.blButton1_Click);
            // 
            // nonFiscalPrintOutForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.CancelButton = this.pZamknij;
            this.ClientSize = new System.Drawing.Size(789, 329);
            this.Controls.Add(this.blButton1);
            this.Controls.Add(this.bDodajDoListy);
            this.Controls.Add(this.panelDodatkow);
            this.Controls.Add(this.gNumerGrafiki);
            this.Controls.Add(this.rGrafika);
            this.Controls.Add(this.cWysokiGenerator);
            this.Controls.Add(this.cSzerokiGenerator);
            this.Controls.Add(this.tLinia);
            this.Controls.Add(this.cCentruj);
            this.Controls.Add(this.mGenerator);
            this.Controls.Add(this.pWyswietlQR);
            this.Controls.Add(this.lQR);
            this.Controls.Add(this.poleQR);
            this.Controls.Add(this.lKod);
            this.Controls.Add(this.tKodC128);
            this.Controls.Add(this.l3);
            this.Controls.Add(this.l2);
            this.Controls.Add(this.l1);
            this.Controls.Add(this.pZamknij);
            this.Controls.Add(this.pDrukuj);
            this.Controls.Add(this.rQR);
            this.Controls.Add(this.rKod128);
            this.Controls.Add(this.rTekst);
            this.KeyPreview = true;
            this.Name = "nonFiscalPrintOutForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.nonFiscalPrintOutForm_FormClosing);
            this.Load += new System.EventHandler(this.nonFiscalPrintOutForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.nonFiscalPrintOutForm_KeyDown);
            this.Controls.SetChildIndex(this.rTekst, 0);
            this.Controls.SetChildIndex(this.rKod128, 0);
            this.Controls.SetChildIndex(this.rQR, 0);
            this.Controls.SetChildIndex(this.pDrukuj, 0);
            this.Controls.SetChildIndex(this.pZamknij, 0);
            this.Controls.SetChildIndex(this.l1, 0);
            this.Controls.SetChildIndex(this.l2, 0);
            this.Controls.SetChildIndex(this.l3, 0);
            this.Controls.SetChildIndex(this.tKodC128, 0);
            this.Controls.SetChildIndex(this.lKod, 0);
            this.Controls.SetChildIndex(this.poleQR, 0);
            this.Controls.SetChildIndex(this.lQR, 0);
            this.Controls.SetChildIndex(this.pWyswietlQR, 0);
            this.Controls.SetChildIndex(this.mGenerator, 0);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.cCentruj, 0);
            this.Controls.SetChildIndex(this.tLinia, 0);
            this.Controls.SetChildIndex(this.cSzerokiGenerator, 0);
            this.Controls.SetChildIndex(this.cWysokiGenerator, 0);
            this.Controls.SetChildIndex(this.rGrafika, 0);
            this.Controls.SetChildIndex(this.gNumerGrafiki, 0);
            this.Controls.SetChildIndex(this.panelDodatkow, 0);
            this.Controls.SetChildIndex(this.bDodajDoListy, 0);
            this.Controls.SetChildIndex(this.blButton1, 0);
            this.gNumerGrafiki.ResumeLayout(false);
            this.gNumerGrafiki.PerformLayout();
            this.panelDodatkow.ResumeLayout(false);
            this.panelDodatkow.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nIleRazyWSerii)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private mRadioButton rTekst;
        private mRadioButton rKod128;
        private mRadioButton rQR;
        private blButton pDrukuj;
        private blButton pZamknij;
        private mLabel lKod;
        private System.Windows.Forms.RichTextBox poleQR;
        private mLabel lQR;
        private blButton pWyswietlQR;
        private mLabel l2;
        private mLabel l3;
        private mLabel l1;
        private mCheckBox mGenerator;
        private TextBoxEx tKodC128;
        private mCheckBox cCentruj;
        public TextBoxEx tLinia;
        private mCheckBox cSzerokiGenerator;
        private mCheckBox cWysokiGenerator;
        private mRadioButton rGrafika;
        private System.Windows.Forms.GroupBox gNumerGrafiki;
        private mRadioButton rWygaszacz8;
        private mRadioButton rWygaszacz7;
        private mRadioButton rWygaszacz6;
        private mRadioButton rWygaszacz5;
        private mRadioButton rWygaszacz4;
        private mRadioButton rWygaszacz3;
        private mRadioButton rWygaszacz2;
        private mRadioButton rWygaszacz1;
        private System.Windows.Forms.Panel panelDodatkow;
        private blButton bWDol;
        private System.Windows.Forms.ListBox listaFormatek;
        private blButton bWGore;
        private blButton bUsunZaznaczone;
        private blButton bDrukujListe;
        private blButton bDodajDoListy;
        private mLabel lRazy;
        private mNumericUpDown nIleRazyWSerii;
        private blButton bWydrukujSerie;
        private mLabel lKtoryWydruk;
        private blButton blButton1;

    }
}
