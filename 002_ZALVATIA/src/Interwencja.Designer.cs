namespace ZALVATIA
{
    partial class Interwencja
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
            this.components = new System.ComponentModel.Container();
            this.lNumerFabryczny = new ZALVATIA.mLabel();
            this.tNumerFabryczny = new System.Windows.Forms.TextBox();
            this.lNumerUnikatowy = new ZALVATIA.mLabel();
            this.tNumerUnikatowy = new System.Windows.Forms.TextBox();
            this.gInterwencja = new System.Windows.Forms.GroupBox();
            this.bOdczyt1 = new ZALVATIA.blButton();
            this.tNiefiskalnyOgolny1 = new System.Windows.Forms.TextBox();
            this.lNiefiskalnyOgolny1 = new ZALVATIA.mLabel();
            this.tZerowanRAM1 = new System.Windows.Forms.TextBox();
            this.lLiczbaZerowan1 = new ZALVATIA.mLabel();
            this.tLiczbaRaportow1 = new System.Windows.Forms.TextBox();
            this.lLiczbaRaportow1 = new ZALVATIA.mLabel();
            this.tLiczbaParagonow1 = new System.Windows.Forms.TextBox();
            this.lLiczbaParagonow1 = new ZALVATIA.mLabel();
            this.dataRozpoczecia = new System.Windows.Forms.DateTimePicker();
            this.lDataIGodzinaRozpoczecia = new ZALVATIA.mLabel();
            this.gOdbiorUrzadzenia = new System.Windows.Forms.GroupBox();
            this.bOdczyt2 = new ZALVATIA.blButton();
            this.tNiefiskalnyOgolny2 = new System.Windows.Forms.TextBox();
            this.lNiefiskalnyOgolny2 = new ZALVATIA.mLabel();
            this.tZerowanRAM2 = new System.Windows.Forms.TextBox();
            this.lLiczbaZerowan2 = new ZALVATIA.mLabel();
            this.tLiczbaRaportow2 = new System.Windows.Forms.TextBox();
            this.lLiczbaRaportow2 = new ZALVATIA.mLabel();
            this.tLiczbaParagonow2 = new System.Windows.Forms.TextBox();
            this.lLicznaParagonow2 = new ZALVATIA.mLabel();
            this.dataZakonczenia = new System.Windows.Forms.DateTimePicker();
            this.lDataGodzina2 = new ZALVATIA.mLabel();
            this.lOpisNiepraidlowosci = new ZALVATIA.mLabel();
            this.tOpisNieprawidlowosci = new System.Windows.Forms.TextBox();
            this.tStanPlomb = new System.Windows.Forms.TextBox();
            this.lStanPlomb = new ZALVATIA.mLabel();
            this.tElementryWymienionePrzyNaprawie = new System.Windows.Forms.TextBox();
            this.lElementyWymienionePrzyNaprawie = new ZALVATIA.mLabel();
            this.tDrukowaneElementyFiskalne = new System.Windows.Forms.TextBox();
            this.lDrukowaneElementyFiskalne = new ZALVATIA.mLabel();
            this.tPrzyczynyNiemozliwaNaprawa = new System.Windows.Forms.TextBox();
            this.lPrzyczynyNiemozliwaNaprawa = new ZALVATIA.mLabel();
            this.tMiejsceNaprawykasy = new System.Windows.Forms.TextBox();
            this.LMiejsceNaprawy = new ZALVATIA.mLabel();
            this.lPotwierdzenieOdbioru = new ZALVATIA.mLabel();
            this.tPotwierdzenieOdbioru = new System.Windows.Forms.TextBox();
            this.gDaneDoPortaluSerwisanta = new System.Windows.Forms.GroupBox();
            this.tLogin = new System.Windows.Forms.TextBox();
            this.lLogin = new ZALVATIA.mLabel();
            this.lHaslo = new ZALVATIA.mLabel();
            this.tHaslo = new System.Windows.Forms.TextBox();
            this.cPokazHaslo = new ZALVATIA.mCheckBox();
            this.bPomocISOPH = new ZALVATIA.blButton();
            this.bAnuluj = new ZALVATIA.blButton();
            this.bZapisz = new ZALVATIA.blButton();
            this.bOdczytZPliku = new ZALVATIA.blButton();
            this.bZapisDoPliku = new ZALVATIA.blButton();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.gInterwencja.SuspendLayout();
            this.gOdbiorUrzadzenia.SuspendLayout();
            this.gDaneDoPortaluSerwisanta.SuspendLayout();
            this.SuspendLayout();
            // 
            // pClose
            // 
            this.pClose.Location = new System.Drawing.Point(1031, 2);
            // 
            // pMax
            // 
            this.pMax.Location = new System.Drawing.Point(1003, 2);
            // 
            // pMin
            // 
            this.pMin.Location = new System.Drawing.Point(975, 2);
            // 
            // lNumerFabryczny
            // 
            this.lNumerFabryczny.AutoSize = true;
            this.lNumerFabryczny.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lNumerFabryczny.ForeColor = System.Drawing.Color.Yellow;
            this.lNumerFabryczny.Location = new System.Drawing.Point(12, 34);
            this.lNumerFabryczny.Name = "lNumerFabryczny";
            this.lNumerFabryczny.Size = new System.Drawing.Size(123, 16);
            this.lNumerFabryczny.TabIndex = 23;
            this.lNumerFabryczny.Text = "Numer fabryczny";
            // 
            // tNumerFabryczny
            // 
            this.tNumerFabryczny.Location = new System.Drawing.Point(12, 53);
            this.tNumerFabryczny.Name = "tNumerFabryczny";
            this.tNumerFabryczny.Size = new System.Drawing.Size(219, 20);
            this.tNumerFabryczny.TabIndex = 21;
            // 
            // lNumerUnikatowy
            // 
            this.lNumerUnikatowy.AutoSize = true;
            this.lNumerUnikatowy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lNumerUnikatowy.ForeColor = System.Drawing.Color.Yellow;
            this.lNumerUnikatowy.Location = new System.Drawing.Point(338, 34);
            this.lNumerUnikatowy.Name = "lNumerUnikatowy";
            this.lNumerUnikatowy.Size = new System.Drawing.Size(125, 16);
            this.lNumerUnikatowy.TabIndex = 24;
            this.lNumerUnikatowy.Text = "Numer unikatowy";
            // 
            // tNumerUnikatowy
            // 
            this.tNumerUnikatowy.Location = new System.Drawing.Point(321, 53);
            this.tNumerUnikatowy.Name = "tNumerUnikatowy";
            this.tNumerUnikatowy.Size = new System.Drawing.Size(219, 20);
            this.tNumerUnikatowy.TabIndex = 22;
            // 
            // gInterwencja
            // 
            this.gInterwencja.Controls.Add(this.bOdczyt1);
            this.gInterwencja.Controls.Add(this.tNiefiskalnyOgolny1);
            this.gInterwencja.Controls.Add(this.lNiefiskalnyOgolny1);
            this.gInterwencja.Controls.Add(this.tZerowanRAM1);
            this.gInterwencja.Controls.Add(this.lLiczbaZerowan1);
            this.gInterwencja.Controls.Add(this.tLiczbaRaportow1);
            this.gInterwencja.Controls.Add(this.lLiczbaRaportow1);
            this.gInterwencja.Controls.Add(this.tLiczbaParagonow1);
            this.gInterwencja.Controls.Add(this.lLiczbaParagonow1);
            this.gInterwencja.Controls.Add(this.dataRozpoczecia);
            this.gInterwencja.Controls.Add(this.lDataIGodzinaRozpoczecia);
            this.gInterwencja.ForeColor = System.Drawing.Color.Yellow;
            this.gInterwencja.Location = new System.Drawing.Point(12, 100);
            this.gInterwencja.Name = "gInterwencja";
            this.gInterwencja.Size = new System.Drawing.Size(325, 186);
            this.gInterwencja.TabIndex = 25;
            this.gInterwencja.TabStop = false;
            this.gInterwencja.Text = "Interwencja techniczna serwisu kas";
            // 
            // bOdczyt1
            // 
            this.bOdczyt1.AutoSize = true;
            this.bOdczyt1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bOdczyt1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOdczyt1.ForeColor = System.Drawing.Color.Yellow;
            this.bOdczyt1.Location = new System.Drawing.Point(246, 32);
            this.bOdczyt1.Name = "bOdczyt1";
            this.bOdczyt1.Size = new System.Drawing.Size(51, 25);
            this.bOdczyt1.TabIndex = 64;
            this.bOdczyt1.Text = "<-";
            this.bOdczyt1.UseVisualStyleBackColor = false;
            this.bOdczyt1.Click += new System.EventHandler(this.bOdczyt1_Click);
            // 
            // tNiefiskalnyOgolny1
            // 
            this.tNiefiskalnyOgolny1.Location = new System.Drawing.Point(223, 151);
            this.tNiefiskalnyOgolny1.Name = "tNiefiskalnyOgolny1";
            this.tNiefiskalnyOgolny1.Size = new System.Drawing.Size(85, 20);
            this.tNiefiskalnyOgolny1.TabIndex = 63;
            this.tNiefiskalnyOgolny1.TextChanged += new System.EventHandler(this.tLiczbaParagonow_TextChanged);
            // 
            // lNiefiskalnyOgolny1
            // 
            this.lNiefiskalnyOgolny1.AutoSize = true;
            this.lNiefiskalnyOgolny1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lNiefiskalnyOgolny1.ForeColor = System.Drawing.Color.Yellow;
            this.lNiefiskalnyOgolny1.Location = new System.Drawing.Point(24, 151);
            this.lNiefiskalnyOgolny1.Name = "lNiefiskalnyOgolny1";
            this.lNiefiskalnyOgolny1.Size = new System.Drawing.Size(146, 16);
            this.lNiefiskalnyOgolny1.TabIndex = 62;
            this.lNiefiskalnyOgolny1.Text = "Niefiskalny (ogólny)";
            // 
            // tZerowanRAM1
            // 
            this.tZerowanRAM1.Location = new System.Drawing.Point(223, 121);
            this.tZerowanRAM1.Name = "tZerowanRAM1";
            this.tZerowanRAM1.Size = new System.Drawing.Size(85, 20);
            this.tZerowanRAM1.TabIndex = 61;
            this.tZerowanRAM1.TextChanged += new System.EventHandler(this.tLiczbaParagonow_TextChanged);
            // 
            // lLiczbaZerowan1
            // 
            this.lLiczbaZerowan1.AutoSize = true;
            this.lLiczbaZerowan1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lLiczbaZerowan1.ForeColor = System.Drawing.Color.Yellow;
            this.lLiczbaZerowan1.Location = new System.Drawing.Point(24, 121);
            this.lLiczbaZerowan1.Name = "lLiczbaZerowan1";
            this.lLiczbaZerowan1.Size = new System.Drawing.Size(151, 16);
            this.lLiczbaZerowan1.TabIndex = 60;
            this.lLiczbaZerowan1.Text = "Liczba zerowań RAM";
            // 
            // tLiczbaRaportow1
            // 
            this.tLiczbaRaportow1.Location = new System.Drawing.Point(223, 94);
            this.tLiczbaRaportow1.Name = "tLiczbaRaportow1";
            this.tLiczbaRaportow1.Size = new System.Drawing.Size(85, 20);
            this.tLiczbaRaportow1.TabIndex = 59;
            this.tLiczbaRaportow1.TextChanged += new System.EventHandler(this.tLiczbaParagonow_TextChanged);
            // 
            // lLiczbaRaportow1
            // 
            this.lLiczbaRaportow1.AutoSize = true;
            this.lLiczbaRaportow1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lLiczbaRaportow1.ForeColor = System.Drawing.Color.Yellow;
            this.lLiczbaRaportow1.Location = new System.Drawing.Point(24, 94);
            this.lLiczbaRaportow1.Name = "lLiczbaRaportow1";
            this.lLiczbaRaportow1.Size = new System.Drawing.Size(191, 16);
            this.lLiczbaRaportow1.TabIndex = 58;
            this.lLiczbaRaportow1.Text = "Liczba raportów dobowych";
            // 
            // tLiczbaParagonow1
            // 
            this.tLiczbaParagonow1.Location = new System.Drawing.Point(223, 64);
            this.tLiczbaParagonow1.Name = "tLiczbaParagonow1";
            this.tLiczbaParagonow1.Size = new System.Drawing.Size(85, 20);
            this.tLiczbaParagonow1.TabIndex = 57;
            this.tLiczbaParagonow1.TextChanged += new System.EventHandler(this.tLiczbaParagonow_TextChanged);
            // 
            // lLiczbaParagonow1
            // 
            this.lLiczbaParagonow1.AutoSize = true;
            this.lLiczbaParagonow1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lLiczbaParagonow1.ForeColor = System.Drawing.Color.Yellow;
            this.lLiczbaParagonow1.Location = new System.Drawing.Point(24, 64);
            this.lLiczbaParagonow1.Name = "lLiczbaParagonow1";
            this.lLiczbaParagonow1.Size = new System.Drawing.Size(134, 16);
            this.lLiczbaParagonow1.TabIndex = 56;
            this.lLiczbaParagonow1.Text = "Liczba paragonów";
            // 
            // dataRozpoczecia
            // 
            this.dataRozpoczecia.CustomFormat = "dd.MM.yyyy, HH:mm";
            this.dataRozpoczecia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataRozpoczecia.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dataRozpoczecia.Location = new System.Drawing.Point(20, 37);
            this.dataRozpoczecia.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dataRozpoczecia.MinDate = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            this.dataRozpoczecia.Name = "dataRozpoczecia";
            this.dataRozpoczecia.Size = new System.Drawing.Size(190, 20);
            this.dataRozpoczecia.TabIndex = 55;
            this.dataRozpoczecia.Tag = "";
            // 
            // lDataIGodzinaRozpoczecia
            // 
            this.lDataIGodzinaRozpoczecia.AutoSize = true;
            this.lDataIGodzinaRozpoczecia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lDataIGodzinaRozpoczecia.ForeColor = System.Drawing.Color.Yellow;
            this.lDataIGodzinaRozpoczecia.Location = new System.Drawing.Point(14, 18);
            this.lDataIGodzinaRozpoczecia.Name = "lDataIGodzinaRozpoczecia";
            this.lDataIGodzinaRozpoczecia.Size = new System.Drawing.Size(196, 16);
            this.lDataIGodzinaRozpoczecia.TabIndex = 0;
            this.lDataIGodzinaRozpoczecia.Text = "Data i godzina rozpoczęcia";
            // 
            // gOdbiorUrzadzenia
            // 
            this.gOdbiorUrzadzenia.Controls.Add(this.bOdczyt2);
            this.gOdbiorUrzadzenia.Controls.Add(this.tNiefiskalnyOgolny2);
            this.gOdbiorUrzadzenia.Controls.Add(this.lNiefiskalnyOgolny2);
            this.gOdbiorUrzadzenia.Controls.Add(this.tZerowanRAM2);
            this.gOdbiorUrzadzenia.Controls.Add(this.lLiczbaZerowan2);
            this.gOdbiorUrzadzenia.Controls.Add(this.tLiczbaRaportow2);
            this.gOdbiorUrzadzenia.Controls.Add(this.lLiczbaRaportow2);
            this.gOdbiorUrzadzenia.Controls.Add(this.tLiczbaParagonow2);
            this.gOdbiorUrzadzenia.Controls.Add(this.lLicznaParagonow2);
            this.gOdbiorUrzadzenia.Controls.Add(this.dataZakonczenia);
            this.gOdbiorUrzadzenia.Controls.Add(this.lDataGodzina2);
            this.gOdbiorUrzadzenia.ForeColor = System.Drawing.Color.Yellow;
            this.gOdbiorUrzadzenia.Location = new System.Drawing.Point(12, 292);
            this.gOdbiorUrzadzenia.Name = "gOdbiorUrzadzenia";
            this.gOdbiorUrzadzenia.Size = new System.Drawing.Size(325, 186);
            this.gOdbiorUrzadzenia.TabIndex = 64;
            this.gOdbiorUrzadzenia.TabStop = false;
            this.gOdbiorUrzadzenia.Text = "Odbiór naprawionego urządzenia";
            // 
            // bOdczyt2
            // 
            this.bOdczyt2.AutoSize = true;
            this.bOdczyt2.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bOdczyt2.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOdczyt2.ForeColor = System.Drawing.Color.Yellow;
            this.bOdczyt2.Location = new System.Drawing.Point(246, 32);
            this.bOdczyt2.Name = "bOdczyt2";
            this.bOdczyt2.Size = new System.Drawing.Size(51, 25);
            this.bOdczyt2.TabIndex = 65;
            this.bOdczyt2.Text = "<-";
            this.bOdczyt2.UseVisualStyleBackColor = false;
            this.bOdczyt2.Click += new System.EventHandler(this.bOdczyt2_Click);
            // 
            // tNiefiskalnyOgolny2
            // 
            this.tNiefiskalnyOgolny2.Location = new System.Drawing.Point(223, 151);
            this.tNiefiskalnyOgolny2.Name = "tNiefiskalnyOgolny2";
            this.tNiefiskalnyOgolny2.Size = new System.Drawing.Size(85, 20);
            this.tNiefiskalnyOgolny2.TabIndex = 63;
            this.tNiefiskalnyOgolny2.TextChanged += new System.EventHandler(this.tLiczbaParagonow_TextChanged);
            // 
            // lNiefiskalnyOgolny2
            // 
            this.lNiefiskalnyOgolny2.AutoSize = true;
            this.lNiefiskalnyOgolny2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lNiefiskalnyOgolny2.ForeColor = System.Drawing.Color.Yellow;
            this.lNiefiskalnyOgolny2.Location = new System.Drawing.Point(24, 151);
            this.lNiefiskalnyOgolny2.Name = "lNiefiskalnyOgolny2";
            this.lNiefiskalnyOgolny2.Size = new System.Drawing.Size(146, 16);
            this.lNiefiskalnyOgolny2.TabIndex = 62;
            this.lNiefiskalnyOgolny2.Text = "Niefiskalny (ogólny)";
            // 
            // tZerowanRAM2
            // 
            this.tZerowanRAM2.Location = new System.Drawing.Point(223, 121);
            this.tZerowanRAM2.Name = "tZerowanRAM2";
            this.tZerowanRAM2.Size = new System.Drawing.Size(85, 20);
            this.tZerowanRAM2.TabIndex = 61;
            this.tZerowanRAM2.TextChanged += new System.EventHandler(this.tLiczbaParagonow_TextChanged);
            // 
            // lLiczbaZerowan2
            // 
            this.lLiczbaZerowan2.AutoSize = true;
            this.lLiczbaZerowan2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lLiczbaZerowan2.ForeColor = System.Drawing.Color.Yellow;
            this.lLiczbaZerowan2.Location = new System.Drawing.Point(24, 121);
            this.lLiczbaZerowan2.Name = "lLiczbaZerowan2";
            this.lLiczbaZerowan2.Size = new System.Drawing.Size(151, 16);
            this.lLiczbaZerowan2.TabIndex = 60;
            this.lLiczbaZerowan2.Text = "Liczba zerowań RAM";
            // 
            // tLiczbaRaportow2
            // 
            this.tLiczbaRaportow2.Location = new System.Drawing.Point(223, 94);
            this.tLiczbaRaportow2.Name = "tLiczbaRaportow2";
            this.tLiczbaRaportow2.Size = new System.Drawing.Size(85, 20);
            this.tLiczbaRaportow2.TabIndex = 59;
            this.tLiczbaRaportow2.TextChanged += new System.EventHandler(this.tLiczbaParagonow_TextChanged);
            // 
            // lLiczbaRaportow2
            // 
            this.lLiczbaRaportow2.AutoSize = true;
            this.lLiczbaRaportow2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lLiczbaRaportow2.ForeColor = System.Drawing.Color.Yellow;
            this.lLiczbaRaportow2.Location = new System.Drawing.Point(24, 94);
            this.lLiczbaRaportow2.Name = "lLiczbaRaportow2";
            this.lLiczbaRaportow2.Size = new System.Drawing.Size(191, 16);
            this.lLiczbaRaportow2.TabIndex = 58;
            this.lLiczbaRaportow2.Text = "Liczba raportów dobowych";
            // 
            // tLiczbaParagonow2
            // 
            this.tLiczbaParagonow2.Location = new System.Drawing.Point(223, 64);
            this.tLiczbaParagonow2.Name = "tLiczbaParagonow2";
            this.tLiczbaParagonow2.Size = new System.Drawing.Size(85, 20);
            this.tLiczbaParagonow2.TabIndex = 57;
            this.tLiczbaParagonow2.TextChanged += new System.EventHandler(this.tLiczbaParagonow_TextChanged);
            // 
            // lLicznaParagonow2
            // 
            this.lLicznaParagonow2.AutoSize = true;
            this.lLicznaParagonow2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lLicznaParagonow2.ForeColor = System.Drawing.Color.Yellow;
            this.lLicznaParagonow2.Location = new System.Drawing.Point(24, 64);
            this.lLicznaParagonow2.Name = "lLicznaParagonow2";
            this.lLicznaParagonow2.Size = new System.Drawing.Size(134, 16);
            this.lLicznaParagonow2.TabIndex = 56;
            this.lLicznaParagonow2.Text = "Liczba paragonów";
            // 
            // dataZakonczenia
            // 
            this.dataZakonczenia.CustomFormat = "dd.MM.yyyy, HH:mm";
            this.dataZakonczenia.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataZakonczenia.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dataZakonczenia.Location = new System.Drawing.Point(20, 37);
            this.dataZakonczenia.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dataZakonczenia.MinDate = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            this.dataZakonczenia.Name = "dataZakonczenia";
            this.dataZakonczenia.Size = new System.Drawing.Size(190, 20);
            this.dataZakonczenia.TabIndex = 55;
            this.dataZakonczenia.Tag = "";
            // 
            // lDataGodzina2
            // 
            this.lDataGodzina2.AutoSize = true;
            this.lDataGodzina2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lDataGodzina2.ForeColor = System.Drawing.Color.Yellow;
            this.lDataGodzina2.Location = new System.Drawing.Point(14, 18);
            this.lDataGodzina2.Name = "lDataGodzina2";
            this.lDataGodzina2.Size = new System.Drawing.Size(198, 16);
            this.lDataGodzina2.TabIndex = 0;
            this.lDataGodzina2.Text = "Data i godzina zakończenia";
            // 
            // lOpisNiepraidlowosci
            // 
            this.lOpisNiepraidlowosci.AutoSize = true;
            this.lOpisNiepraidlowosci.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lOpisNiepraidlowosci.ForeColor = System.Drawing.Color.Yellow;
            this.lOpisNiepraidlowosci.Location = new System.Drawing.Point(360, 108);
            this.lOpisNiepraidlowosci.Name = "lOpisNiepraidlowosci";
            this.lOpisNiepraidlowosci.Size = new System.Drawing.Size(258, 16);
            this.lOpisNiepraidlowosci.TabIndex = 65;
            this.lOpisNiepraidlowosci.Text = "Opis zgłoszonych nieprawidłowości";
            // 
            // tOpisNieprawidlowosci
            // 
            this.tOpisNieprawidlowosci.Location = new System.Drawing.Point(363, 127);
            this.tOpisNieprawidlowosci.Multiline = true;
            this.tOpisNieprawidlowosci.Name = "tOpisNieprawidlowosci";
            this.tOpisNieprawidlowosci.Size = new System.Drawing.Size(257, 75);
            this.tOpisNieprawidlowosci.TabIndex = 66;
            // 
            // tStanPlomb
            // 
            this.tStanPlomb.Location = new System.Drawing.Point(361, 228);
            this.tStanPlomb.Multiline = true;
            this.tStanPlomb.Name = "tStanPlomb";
            this.tStanPlomb.Size = new System.Drawing.Size(259, 23);
            this.tStanPlomb.TabIndex = 68;
            // 
            // lStanPlomb
            // 
            this.lStanPlomb.AutoSize = true;
            this.lStanPlomb.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lStanPlomb.ForeColor = System.Drawing.Color.Yellow;
            this.lStanPlomb.Location = new System.Drawing.Point(360, 209);
            this.lStanPlomb.Name = "lStanPlomb";
            this.lStanPlomb.Size = new System.Drawing.Size(135, 16);
            this.lStanPlomb.TabIndex = 67;
            this.lStanPlomb.Text = "Stan plomb, liczba";
            // 
            // tElementryWymienionePrzyNaprawie
            // 
            this.tElementryWymienionePrzyNaprawie.Location = new System.Drawing.Point(361, 277);
            this.tElementryWymienionePrzyNaprawie.Multiline = true;
            this.tElementryWymienionePrzyNaprawie.Name = "tElementryWymienionePrzyNaprawie";
            this.tElementryWymienionePrzyNaprawie.Size = new System.Drawing.Size(257, 75);
            this.tElementryWymienionePrzyNaprawie.TabIndex = 70;
            // 
            // lElementyWymienionePrzyNaprawie
            // 
            this.lElementyWymienionePrzyNaprawie.AutoSize = true;
            this.lElementyWymienionePrzyNaprawie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lElementyWymienionePrzyNaprawie.ForeColor = System.Drawing.Color.Yellow;
            this.lElementyWymienionePrzyNaprawie.Location = new System.Drawing.Point(358, 258);
            this.lElementyWymienionePrzyNaprawie.Name = "lElementyWymienionePrzyNaprawie";
            this.lElementyWymienionePrzyNaprawie.Size = new System.Drawing.Size(294, 16);
            this.lElementyWymienionePrzyNaprawie.TabIndex = 69;
            this.lElementyWymienionePrzyNaprawie.Text = "Elementy kasy wymienione przy naprawie";
            // 
            // tDrukowaneElementyFiskalne
            // 
            this.tDrukowaneElementyFiskalne.Location = new System.Drawing.Point(361, 375);
            this.tDrukowaneElementyFiskalne.Multiline = true;
            this.tDrukowaneElementyFiskalne.Name = "tDrukowaneElementyFiskalne";
            this.tDrukowaneElementyFiskalne.Size = new System.Drawing.Size(257, 75);
            this.tDrukowaneElementyFiskalne.TabIndex = 72;
            // 
            // lDrukowaneElementyFiskalne
            // 
            this.lDrukowaneElementyFiskalne.AutoSize = true;
            this.lDrukowaneElementyFiskalne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lDrukowaneElementyFiskalne.ForeColor = System.Drawing.Color.Yellow;
            this.lDrukowaneElementyFiskalne.Location = new System.Drawing.Point(360, 356);
            this.lDrukowaneElementyFiskalne.Name = "lDrukowaneElementyFiskalne";
            this.lDrukowaneElementyFiskalne.Size = new System.Drawing.Size(242, 16);
            this.lDrukowaneElementyFiskalne.TabIndex = 71;
            this.lDrukowaneElementyFiskalne.Text = "Wydrukowane dokumenty fiskalne";
            // 
            // tPrzyczynyNiemozliwaNaprawa
            // 
            this.tPrzyczynyNiemozliwaNaprawa.Location = new System.Drawing.Point(679, 166);
            this.tPrzyczynyNiemozliwaNaprawa.Multiline = true;
            this.tPrzyczynyNiemozliwaNaprawa.Name = "tPrzyczynyNiemozliwaNaprawa";
            this.tPrzyczynyNiemozliwaNaprawa.Size = new System.Drawing.Size(257, 75);
            this.tPrzyczynyNiemozliwaNaprawa.TabIndex = 74;
            // 
            // lPrzyczynyNiemozliwaNaprawa
            // 
            this.lPrzyczynyNiemozliwaNaprawa.AutoSize = true;
            this.lPrzyczynyNiemozliwaNaprawa.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(186)));
            this.lPrzyczynyNiemozliwaNaprawa.ForeColor = System.Drawing.Color.Yellow;
            this.lPrzyczynyNiemozliwaNaprawa.Location = new System.Drawing.Point(677, 125);
            this.lPrzyczynyNiemozliwaNaprawa.Name = "lPrzyczynyNiemozliwaNaprawa";
            this.lPrzyczynyNiemozliwaNaprawa.Size = new System.Drawing.Size(284, 32);
            this.lPrzyczynyNiemozliwaNaprawa.TabIndex = 73;
            this.lPrzyczynyNiemozliwaNaprawa.Text = "Przyczyny, z powodu których niemożliwa\r\njest naprawa w miejscu instalacji";
            // 
            // tMiejsceNaprawykasy
            // 
            this.tMiejsceNaprawykasy.Location = new System.Drawing.Point(679, 279);
            this.tMiejsceNaprawykasy.Multiline = true;
            this.tMiejsceNaprawykasy.Name = "tMiejsceNaprawykasy";
            this.tMiejsceNaprawykasy.Size = new System.Drawing.Size(257, 75);
            this.tMiejsceNaprawykasy.TabIndex = 76;
            // 
            // LMiejsceNaprawy
            // 
            this.LMiejsceNaprawy.AutoSize = true;
            this.LMiejsceNaprawy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.LMiejsceNaprawy.ForeColor = System.Drawing.Color.Yellow;
            this.LMiejsceNaprawy.Location = new System.Drawing.Point(676, 255);
            this.LMiejsceNaprawy.Name = "LMiejsceNaprawy";
            this.LMiejsceNaprawy.Size = new System.Drawing.Size(265, 16);
            this.LMiejsceNaprawy.TabIndex = 75;
            this.LMiejsceNaprawy.Text = "Miejsce naprawy kasy, adres serwisu";
            // 
            // lPotwierdzenieOdbioru
            // 
            this.lPotwierdzenieOdbioru.AutoSize = true;
            this.lPotwierdzenieOdbioru.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lPotwierdzenieOdbioru.ForeColor = System.Drawing.Color.Yellow;
            this.lPotwierdzenieOdbioru.Location = new System.Drawing.Point(676, 356);
            this.lPotwierdzenieOdbioru.Name = "lPotwierdzenieOdbioru";
            this.lPotwierdzenieOdbioru.Size = new System.Drawing.Size(247, 16);
            this.lPotwierdzenieOdbioru.TabIndex = 78;
            this.lPotwierdzenieOdbioru.Text = "Data, godzina, podpis użytkownika";
            // 
            // tPotwierdzenieOdbioru
            // 
            this.tPotwierdzenieOdbioru.Location = new System.Drawing.Point(677, 384);
            this.tPotwierdzenieOdbioru.Name = "tPotwierdzenieOdbioru";
            this.tPotwierdzenieOdbioru.Size = new System.Drawing.Size(257, 20);
            this.tPotwierdzenieOdbioru.TabIndex = 77;
            // 
            // gDaneDoPortaluSerwisanta
            // 
            this.gDaneDoPortaluSerwisanta.Controls.Add(this.tLogin);
            this.gDaneDoPortaluSerwisanta.Controls.Add(this.lLogin);
            this.gDaneDoPortaluSerwisanta.Controls.Add(this.lHaslo);
            this.gDaneDoPortaluSerwisanta.Controls.Add(this.tHaslo);
            this.gDaneDoPortaluSerwisanta.Controls.Add(this.cPokazHaslo);
            this.gDaneDoPortaluSerwisanta.Controls.Add(this.bPomocISOPH);
            this.gDaneDoPortaluSerwisanta.ForeColor = System.Drawing.Color.Yellow;
            this.gDaneDoPortaluSerwisanta.Location = new System.Drawing.Point(647, 31);
            this.gDaneDoPortaluSerwisanta.Name = "gDaneDoPortaluSerwisanta";
            this.gDaneDoPortaluSerwisanta.Size = new System.Drawing.Size(350, 84);
            this.gDaneDoPortaluSerwisanta.TabIndex = 79;
            this.gDaneDoPortaluSerwisanta.TabStop = false;
            this.gDaneDoPortaluSerwisanta.Text = "Dane do Portalu Serwisanta";
            // 
            // tLogin
            // 
            this.tLogin.Location = new System.Drawing.Point(143, 15);
            this.tLogin.MaxLength = 10;
            this.tLogin.Name = "tLogin";
            this.tLogin.Size = new System.Drawing.Size(157, 20);
            this.tLogin.TabIndex = 25;
            this.tLogin.Leave += new System.EventHandler(this.tLogin_Leave);
            // 
            // lLogin
            // 
            this.lLogin.AutoSize = true;
            this.lLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lLogin.ForeColor = System.Drawing.Color.Yellow;
            this.lLogin.Location = new System.Drawing.Point(9, 19);
            this.lLogin.Name = "lLogin";
            this.lLogin.Size = new System.Drawing.Size(92, 16);
            this.lLogin.TabIndex = 15;
            this.lLogin.Text = "Numer/login";
            // 
            // lHaslo
            // 
            this.lHaslo.AutoSize = true;
            this.lHaslo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lHaslo.ForeColor = System.Drawing.Color.Yellow;
            this.lHaslo.Location = new System.Drawing.Point(9, 52);
            this.lHaslo.Name = "lHaslo";
            this.lHaslo.Size = new System.Drawing.Size(52, 16);
            this.lHaslo.TabIndex = 16;
            this.lHaslo.Text = "Hasło";
            // 
            // tHaslo
            // 
            this.tHaslo.Location = new System.Drawing.Point(143, 41);
            this.tHaslo.MaxLength = 30;
            this.tHaslo.Name = "tHaslo";
            this.tHaslo.PasswordChar = '○';
            this.tHaslo.Size = new System.Drawing.Size(157, 20);
            this.tHaslo.TabIndex = 27;
            // 
            // cPokazHaslo
            // 
            this.cPokazHaslo.AutoSize = true;
            this.cPokazHaslo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cPokazHaslo.ForeColor = System.Drawing.Color.Yellow;
            this.cPokazHaslo.Location = new System.Drawing.Point(143, 62);
            this.cPokazHaslo.Name = "cPokazHaslo";
            this.cPokazHaslo.Size = new System.Drawing.Size(104, 16);
            this.cPokazHaslo.TabIndex = 28;
            this.cPokazHaslo.Text = "Hasło widoczne";
            this.cPokazHaslo.UseVisualStyleBackColor = true;
            this.cPokazHaslo.CheckedChanged += new System.EventHandler(this.cPokazHaslo_CheckedChanged);
            // 
            // bPomocISOPH
            // 
            this.bPomocISOPH.AutoSize = true;
            this.bPomocISOPH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bPomocISOPH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPomocISOPH.ForeColor = System.Drawing.Color.Yellow;
            this.bPomocISOPH.Location = new System.Drawing.Point(308, 24);
            this.bPomocISOPH.Name = "bPomocISOPH";
            this.bPomocISOPH.Size = new System.Drawing.Size(28, 28);
            this.bPomocISOPH.TabIndex = 30;
            this.bPomocISOPH.Text = "?";
            this.bPomocISOPH.UseVisualStyleBackColor = false;
            this.bPomocISOPH.Click += new System.EventHandler(this.bPomocISOPH_Click);
            // 
            // bAnuluj
            // 
            this.bAnuluj.AutoSize = true;
            this.bAnuluj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAnuluj.ForeColor = System.Drawing.Color.Yellow;
            this.bAnuluj.Location = new System.Drawing.Point(855, 453);
            this.bAnuluj.Name = "bAnuluj";
            this.bAnuluj.Size = new System.Drawing.Size(75, 25);
            this.bAnuluj.TabIndex = 100;
            this.bAnuluj.Text = "Z&amknij";
            this.bAnuluj.UseVisualStyleBackColor = false;
            // 
            // bZapisz
            // 
            this.bZapisz.AutoSize = true;
            this.bZapisz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bZapisz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bZapisz.ForeColor = System.Drawing.Color.Yellow;
            this.bZapisz.Location = new System.Drawing.Point(679, 453);
            this.bZapisz.Name = "bZapisz";
            this.bZapisz.Size = new System.Drawing.Size(97, 25);
            this.bZapisz.TabIndex = 99;
            this.bZapisz.Text = "&Zapisz do EKKR";
            this.bZapisz.UseVisualStyleBackColor = false;
            this.bZapisz.Click += new System.EventHandler(this.bZapisz_Click);
            // 
            // bOdczytZPliku
            // 
            this.bOdczytZPliku.AutoSize = true;
            this.bOdczytZPliku.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bOdczytZPliku.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOdczytZPliku.ForeColor = System.Drawing.Color.Yellow;
            this.bOdczytZPliku.Location = new System.Drawing.Point(956, 287);
            this.bOdczytZPliku.Name = "bOdczytZPliku";
            this.bOdczytZPliku.Size = new System.Drawing.Size(85, 25);
            this.bOdczytZPliku.TabIndex = 101;
            this.bOdczytZPliku.Text = "&Odczyt z pliku";
            this.bOdczytZPliku.UseVisualStyleBackColor = false;
            this.bOdczytZPliku.Click += new System.EventHandler(this.bOdczytZPliku_Click);
            // 
            // bZapisDoPliku
            // 
            this.bZapisDoPliku.AutoSize = true;
            this.bZapisDoPliku.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bZapisDoPliku.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bZapisDoPliku.ForeColor = System.Drawing.Color.Yellow;
            this.bZapisDoPliku.Location = new System.Drawing.Point(957, 325);
            this.bZapisDoPliku.Name = "bZapisDoPliku";
            this.bZapisDoPliku.Size = new System.Drawing.Size(85, 25);
            this.bZapisDoPliku.TabIndex = 102;
            this.bZapisDoPliku.Text = "&Zapis do pliku";
            this.bZapisDoPliku.UseVisualStyleBackColor = false;
            this.bZapisDoPliku.Click += new System.EventHandler(this.bZapisDoPliku_Click);
            // 
            // Interwencja
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bAnuluj;
            this.ClientSize = new System.Drawing.Size(1053, 493);
            this.Controls.Add(this.bZapisDoPliku);
            this.Controls.Add(this.bOdczytZPliku);
            this.Controls.Add(this.bAnuluj);
            this.Controls.Add(this.bZapisz);
            this.Controls.Add(this.gDaneDoPortaluSerwisanta);
            this.Controls.Add(this.lPotwierdzenieOdbioru);
            this.Controls.Add(this.tPotwierdzenieOdbioru);
            this.Controls.Add(this.tMiejsceNaprawykasy);
            this.Controls.Add(this.LMiejsceNaprawy);
            this.Controls.Add(this.tPrzyczynyNiemozliwaNaprawa);
            this.Controls.Add(this.lPrzyczynyNiemozliwaNaprawa);
            this.Controls.Add(this.tDrukowaneElementyFiskalne);
            this.Controls.Add(this.lDrukowaneElementyFiskalne);
            this.Controls.Add(this.tElementryWymienionePrzyNaprawie);
            this.Controls.Add(this.lElementyWymienionePrzyNaprawie);
            this.Controls.Add(this.tStanPlomb);
            this.Controls.Add(this.lStanPlomb);
            this.Controls.Add(this.tOpisNieprawidlowosci);
            this.Controls.Add(this.lOpisNiepraidlowosci);
            this.Controls.Add(this.gOdbiorUrzadzenia);
            this.Controls.Add(this.gInterwencja);
            this.Controls.Add(this.lNumerFabryczny);
            this.Controls.Add(this.tNumerFabryczny);
            this.Controls.Add(this.lNumerUnikatowy);
            this.Controls.Add(this.tNumerUnikatowy);
            this.Name = "Interwencja";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.Interwencja_Load);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.tNumerUnikatowy, 0);
            this.Controls.SetChildIndex(this.lNumerUnikatowy, 0);
            this.Controls.SetChildIndex(this.tNumerFabryczny, 0);
            this.Controls.SetChildIndex(this.lNumerFabryczny, 0);
            this.Controls.SetChildIndex(this.gInterwencja, 0);
            this.Controls.SetChildIndex(this.gOdbiorUrzadzenia, 0);
            this.Controls.SetChildIndex(this.lOpisNiepraidlowosci, 0);
            this.Controls.SetChildIndex(this.tOpisNieprawidlowosci, 0);
            this.Controls.SetChildIndex(this.lStanPlomb, 0);
            this.Controls.SetChildIndex(this.tStanPlomb, 0);
            this.Controls.SetChildIndex(this.lElementyWymienionePrzyNaprawie, 0);
            this.Controls.SetChildIndex(this.tElementryWymienionePrzyNaprawie, 0);
            this.Controls.SetChildIndex(this.lDrukowaneElementyFiskalne, 0);
            this.Controls.SetChildIndex(this.tDrukowaneElementyFiskalne, 0);
            this.Controls.SetChildIndex(this.lPrzyczynyNiemozliwaNaprawa, 0);
            this.Controls.SetChildIndex(this.tPrzyczynyNiemozliwaNaprawa, 0);
            this.Controls.SetChildIndex(this.LMiejsceNaprawy, 0);
            this.Controls.SetChildIndex(this.tMiejsceNaprawykasy, 0);
            this.Controls.SetChildIndex(this.tPotwierdzenieOdbioru, 0);
            this.Controls.SetChildIndex(this.lPotwierdzenieOdbioru, 0);
            this.Controls.SetChildIndex(this.gDaneDoPortaluSerwisanta, 0);
            this.Controls.SetChildIndex(this.bZapisz, 0);
            this.Controls.SetChildIndex(this.bAnuluj, 0);
            this.Controls.SetChildIndex(this.bOdczytZPliku, 0);
            this.Controls.SetChildIndex(this.bZapisDoPliku, 0);
            this.gInterwencja.ResumeLayout(false);
            this.gInterwencja.PerformLayout();
            this.gOdbiorUrzadzenia.ResumeLayout(false);
            this.gOdbiorUrzadzenia.PerformLayout();
            this.gDaneDoPortaluSerwisanta.ResumeLayout(false);
            this.gDaneDoPortaluSerwisanta.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
 
        #endregion

        private mLabel lNumerFabryczny;
        private System.Windows.Forms.TextBox tNumerFabryczny;
        private mLabel lNumerUnikatowy;
        private System.Windows.Forms.TextBox tNumerUnikatowy;
        private System.Windows.Forms.GroupBox gInterwencja;
        private mLabel lDataIGodzinaRozpoczecia;
        private mLabel lLiczbaParagonow1;
        private System.Windows.Forms.DateTimePicker dataRozpoczecia;
        private System.Windows.Forms.TextBox tLiczbaParagonow1;
        private System.Windows.Forms.TextBox tLiczbaRaportow1;
        private mLabel lLiczbaRaportow1;
        private System.Windows.Forms.TextBox tNiefiskalnyOgolny1;
        private mLabel lNiefiskalnyOgolny1;
        private System.Windows.Forms.TextBox tZerowanRAM1;
        private mLabel lLiczbaZerowan1;
        private System.Windows.Forms.GroupBox gOdbiorUrzadzenia;
        private System.Windows.Forms.TextBox tNiefiskalnyOgolny2;
        private mLabel lNiefiskalnyOgolny2;
        private System.Windows.Forms.TextBox tZerowanRAM2;
        private mLabel lLiczbaZerowan2;
        private System.Windows.Forms.TextBox tLiczbaRaportow2;
        private mLabel lLiczbaRaportow2;
        private System.Windows.Forms.TextBox tLiczbaParagonow2;
        private mLabel lLicznaParagonow2;
        private System.Windows.Forms.DateTimePicker dataZakonczenia;
        private mLabel lDataGodzina2;
        private mLabel lOpisNiepraidlowosci;
        private System.Windows.Forms.TextBox tOpisNieprawidlowosci;
        private System.Windows.Forms.TextBox tStanPlomb;
        private mLabel lStanPlomb;
        private System.Windows.Forms.TextBox tElementryWymienionePrzyNaprawie;
        private mLabel lElementyWymienionePrzyNaprawie;
        private System.Windows.Forms.TextBox tDrukowaneElementyFiskalne;
        private mLabel lDrukowaneElementyFiskalne;
        private System.Windows.Forms.TextBox tPrzyczynyNiemozliwaNaprawa;
        private mLabel lPrzyczynyNiemozliwaNaprawa;
        private System.Windows.Forms.TextBox tMiejsceNaprawykasy;
        private mLabel LMiejsceNaprawy;
        private mLabel lPotwierdzenieOdbioru;
        private System.Windows.Forms.TextBox tPotwierdzenieOdbioru;
        private System.Windows.Forms.GroupBox gDaneDoPortaluSerwisanta;
        private System.Windows.Forms.TextBox tLogin;
        private mLabel lLogin;
        private mLabel lHaslo;
        private System.Windows.Forms.TextBox tHaslo;
        private mCheckBox cPokazHaslo;
        private blButton bPomocISOPH;
        private blButton bAnuluj;
        private blButton bZapisz;
        private blButton bOdczytZPliku;
        private blButton bZapisDoPliku;
        private blButton bOdczyt1;
        private blButton bOdczyt2;
        private System.Windows.Forms.ToolTip toolTip1;


    }
}
