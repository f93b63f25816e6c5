namespace ZALVATIA {
    partial class eCopyPrintoutsForm {
        /// <summary>
        /// Wymagana zmienna projektanta.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Wyczyść wszystkie używane zasoby.
        /// </summary>
        /// <param name="disposing">prawda, jeżeli zarządzane zasoby powinny zostać zlikwidowane; Fałsz w przeciwnym wypadku.</param>
        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta składników

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent() {
            this.rWgDat = new ZALVATIA.mRadioButton();
            this.rWgNumerow = new ZALVATIA.mRadioButton();
            this.rOstatniParagon = new ZALVATIA.mRadioButton();
            this.rOstatniaFaktura = new ZALVATIA.mRadioButton();
            this.bDrukuj = new ZALVATIA.blButton();
            this.bAnuluj = new ZALVATIA.blButton();
            this.lOd = new ZALVATIA.mLabel();
            this.lDo = new ZALVATIA.mLabel();
            this.raportOd = new ZALVATIA.mNumericUpDown();
            this.raportDo = new ZALVATIA.mNumericUpDown();
            this.data1 = new System.Windows.Forms.DateTimePicker();
            this.data2 = new System.Windows.Forms.DateTimePicker();
            this.grupaFiltry = new System.Windows.Forms.GroupBox();
            this.rfWszystkieWydruki = new ZALVATIA.mRadioButton();
            this.rfNumerDo = new ZALVATIA.mNumericUpDown();
            this.rfNumerOd = new ZALVATIA.mNumericUpDown();
            this.rflDo = new ZALVATIA.mLabel();
            this.rflOd = new ZALVATIA.mLabel();
            this.rfWydrukiZZakresu = new ZALVATIA.mRadioButton();
            this.rfFakturyZZakresu = new ZALVATIA.mRadioButton();
            this.rfParagonyZZakresu = new ZALVATIA.mRadioButton();
            this.rfAnulowaneFaktury = new ZALVATIA.mRadioButton();
            this.rfWydrukiFiskalne = new ZALVATIA.mRadioButton();
            this.rfAnulowaneParagony = new ZALVATIA.mRadioButton();
            this.rfWydrukiNiefiskalne = new ZALVATIA.mRadioButton();
            this.rfRaporty = new ZALVATIA.mRadioButton();
            this.pDodaj = new ZALVATIA.blButton();
            this.bPodglad = new ZALVATIA.blButton();
            ((System.ComponentModel.ISupportInitialize)(this.raportOd)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.raportDo)).BeginInit();
            this.grupaFiltry.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rfNumerDo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.rfNumerOd)).BeginInit();
            this.SuspendLayout();
            // 
            // pClose
            // 
            this.pClose.Location = new System.Drawing.Point(753, 1);
            // 
            // pMax
            // 
            this.pMax.Location = new System.Drawing.Point(725, 1);
            // 
            // pMin
            // 
            this.pMin.Location = new System.Drawing.Point(697, 1);
            // 
            // rWgDat
            // 
            this.rWgDat.AutoSize = true;
            this.rWgDat.Checked = true;
            this.rWgDat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rWgDat.ForeColor = System.Drawing.Color.Yellow;
            this.rWgDat.Location = new System.Drawing.Point(46, 64);
            this.rWgDat.Name = "rWgDat";
            this.rWgDat.Size = new System.Drawing.Size(311, 20);
            this.rWgDat.TabIndex = 1;
            this.rWgDat.TabStop = true;
            this.rWgDat.Tag = "A";
            this.rWgDat.Text = "Wydruk z zakresu dat raportów dobowych";
            this.rWgDat.UseVisualStyleBackColor = true;
            this.rWgDat.CheckedChanged += new System.EventHandler(this.rWgDat_CheckedChanged);
            // 
            // rWgNumerow
            // 
            this.rWgNumerow.AutoSize = true;
            this.rWgNumerow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rWgNumerow.ForeColor = System.Drawing.Color.Yellow;
            this.rWgNumerow.Location = new System.Drawing.Point(46, 90);
            this.rWgNumerow.Name = "rWgNumerow";
            this.rWgNumerow.Size = new System.Drawing.Size(350, 20);
            this.rWgNumerow.TabIndex = 2;
            this.rWgNumerow.TabStop = true;
            this.rWgNumerow.Tag = "B";
            this.rWgNumerow.Text = "Wydruk z zakresu numerów raportów dobowych";
            this.rWgNumerow.UseVisualStyleBackColor = true;
            this.rWgNumerow.CheckedChanged += new System.EventHandler(this.mRadioButton1_CheckedChanged);
            // 
            // rOstatniParagon
            // 
            this.rOstatniParagon.AutoSize = true;
            this.rOstatniParagon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rOstatniParagon.ForeColor = System.Drawing.Color.Yellow;
            this.rOstatniParagon.Location = new System.Drawing.Point(46, 116);
            this.rOstatniParagon.Name = "rOstatniParagon";
            this.rOstatniParagon.Size = new System.Drawing.Size(225, 20);
            this.rOstatniParagon.TabIndex = 3;
            this.rOstatniParagon.TabStop = true;
            this.rOstatniParagon.Tag = "C";
            this.rOstatniParagon.Text = "Wydruk ostatniego paragonu";
            this.rOstatniParagon.UseVisualStyleBackColor = true;
            this.rOstatniParagon.CheckedChanged += new System.EventHandler(this.rOstatniParagon_CheckedChanged);
            // 
            // rOstatniaFaktura
            // 
            this.rOstatniaFaktura.AutoSize = true;
            this.rOstatniaFaktura.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rOstatniaFaktura.ForeColor = System.Drawing.Color.Yellow;
            this.rOstatniaFaktura.Location = new System.Drawing.Point(46, 142);
            this.rOstatniaFaktura.Name = "rOstatniaFaktura";
            this.rOstatniaFaktura.Size = new System.Drawing.Size(191, 20);
            this.rOstatniaFaktura.TabIndex = 4;
            this.rOstatniaFaktura.TabStop = true;
            this.rOstatniaFaktura.Tag = "D";
            this.rOstatniaFaktura.Text = "Wydruk ostatniej faktury";
            this.rOstatniaFaktura.UseVisualStyleBackColor = true;
            this.rOstatniaFaktura.CheckedChanged += new System.EventHandler(this.rOstatniParagon_CheckedChanged);
            // 
            // bDrukuj
            // 
            this.bDrukuj.AutoSize = true;
            this.bDrukuj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bDrukuj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bDrukuj.ForeColor = System.Drawing.Color.Yellow;
            this.bDrukuj.Location = new System.Drawing.Point(90, 311);
            this.bDrukuj.Name = "bDrukuj";
            this.bDrukuj.Size = new System.Drawing.Size(75, 25);
            this.bDrukuj.TabIndex = 101;
            this.bDrukuj.Text = "&Drukuj";
            this.bDrukuj.UseVisualStyleBackColor = false;
            this.bDrukuj.Click += new System.EventHandler(this.bDrukuj_Click);
            // 
            // bAnuluj
            // 
            this.bAnuluj.AutoSize = true;
            this.bAnuluj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAnuluj.ForeColor = System.Drawing.Color.Yellow;
            this.bAnuluj.Location = new System.Drawing.Point(488, 311);
            this.bAnuluj.Name = "bAnuluj";
            this.bAnuluj.Size = new System.Drawing.Size(75, 25);
            this.bAnuluj.TabIndex = 102;
            this.bAnuluj.Text = "Z&amknij";
            this.bAnuluj.UseVisualStyleBackColor = false;
            // 
            // lOd
            // 
            this.lOd.AutoSize = true;
            this.lOd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lOd.ForeColor = System.Drawing.Color.Yellow;
            this.lOd.Location = new System.Drawing.Point(43, 188);
            this.lOd.Name = "lOd";
            this.lOd.Size = new System.Drawing.Size(62, 16);
            this.lOd.TabIndex = 9;
            this.lOd.Text = "Od daty";
            // 
            // lDo
            // 
            this.lDo.AutoSize = true;
            this.lDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lDo.ForeColor = System.Drawing.Color.Yellow;
            this.lDo.Location = new System.Drawing.Point(43, 216);
            this.lDo.Name = "lDo";
            this.lDo.Size = new System.Drawing.Size(62, 16);
            this.lDo.TabIndex = 10;
            this.lDo.Text = "Do daty";
            // 
            // raportOd
            // 
            this.raportOd.BackColor = System.Drawing.Color.Black;
            this.raportOd.ForeColor = System.Drawing.Color.Yellow;
            this.raportOd.Location = new System.Drawing.Point(134, 188);
            this.raportOd.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.raportOd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.raportOd.Name = "raportOd";
            this.raportOd.Size = new System.Drawing.Size(120, 20);
            this.raportOd.TabIndex = 5;
            this.raportOd.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.raportOd.Visible = false;
            this.raportOd.ValueChanged += new System.EventHandler(this.raportOd_ValueChanged);
            // 
            // raportDo
            // 
            this.raportDo.BackColor = System.Drawing.Color.Black;
            this.raportDo.ForeColor = System.Drawing.Color.Yellow;
            this.raportDo.Location = new System.Drawing.Point(134, 218);
            this.raportDo.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.raportDo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.raportDo.Name = "raportDo";
            this.raportDo.Size = new System.Drawing.Size(120, 20);
            this.raportDo.TabIndex = 6;
            this.raportDo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.raportDo.Visible = false;
            // 
            // data1
            // 
            this.data1.CalendarTitleBackColor = System.Drawing.SystemColors.ControlText;
            this.data1.CalendarTitleForeColor = System.Drawing.Color.Yellow;
            this.data1.CustomFormat = "";
            this.data1.Location = new System.Drawing.Point(134, 184);
            this.data1.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.data1.MinDate = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            this.data1.Name = "data1";
            this.data1.Size = new System.Drawing.Size(155, 20);
            this.data1.TabIndex = 5;
            // 
            // data2
            // 
            this.data2.CalendarTitleBackColor = System.Drawing.SystemColors.ControlText;
            this.data2.CalendarTitleForeColor = System.Drawing.Color.Yellow;
            this.data2.CustomFormat = "";
            this.data2.Location = new System.Drawing.Point(134, 214);
            this.data2.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.data2.MinDate = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            this.data2.Name = "data2";
            this.data2.Size = new System.Drawing.Size(155, 20);
            this.data2.TabIndex = 6;
            // 
            // grupaFiltry
            // 
            this.grupaFiltry.Controls.Add(this.rfWszystkieWydruki);
            this.grupaFiltry.Controls.Add(this.rfNumerDo);
            this.grupaFiltry.Controls.Add(this.rfNumerOd);
            this.grupaFiltry.Controls.Add(this.rflDo);
            this.grupaFiltry.Controls.Add(this.rflOd);
            this.grupaFiltry.Controls.Add(this.rfWydrukiZZakresu);
            this.grupaFiltry.Controls.Add(this.rfFakturyZZakresu);
            this.grupaFiltry.Controls.Add(this.rfParagonyZZakresu);
            this.grupaFiltry.Controls.Add(this.rfAnulowaneFaktury);
            this.grupaFiltry.Controls.Add(this.rfWydrukiFiskalne);
            this.grupaFiltry.Controls.Add(this.rfAnulowaneParagony);
            this.grupaFiltry.Controls.Add(this.rfWydrukiNiefiskalne);
            this.grupaFiltry.Controls.Add(this.rfRaporty);
            this.grupaFiltry.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.grupaFiltry.ForeColor = System.Drawing.Color.Yellow;
            this.grupaFiltry.Location = new System.Drawing.Point(392, 101);
            this.grupaFiltry.Name = "grupaFiltry";
            this.grupaFiltry.Size = new System.Drawing.Size(371, 204);
            this.grupaFiltry.TabIndex = 17;
            this.grupaFiltry.TabStop = false;
            this.grupaFiltry.Text = "Filtr wydruku";
            // 
            // rfWszystkieWydruki
            // 
            this.rfWszystkieWydruki.AutoSize = true;
            this.rfWszystkieWydruki.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rfWszystkieWydruki.ForeColor = System.Drawing.Color.Yellow;
            this.rfWszystkieWydruki.Location = new System.Drawing.Point(9, 19);
            this.rfWszystkieWydruki.Name = "rfWszystkieWydruki";
            this.rfWszystkieWydruki.Size = new System.Drawing.Size(152, 20);
            this.rfWszystkieWydruki.TabIndex = 0;
            this.rfWszystkieWydruki.TabStop = true;
            this.rfWszystkieWydruki.Tag = "O";
            this.rfWszystkieWydruki.Text = "Wszystkie wydruki";
            this.rfWszystkieWydruki.UseVisualStyleBackColor = true;
            // 
            // rfNumerDo
            // 
            this.rfNumerDo.BackColor = System.Drawing.Color.Black;
            this.rfNumerDo.ForeColor = System.Drawing.Color.Yellow;
            this.rfNumerDo.Location = new System.Drawing.Point(270, 171);
            this.rfNumerDo.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.rfNumerDo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rfNumerDo.Name = "rfNumerDo";
            this.rfNumerDo.Size = new System.Drawing.Size(85, 20);
            this.rfNumerDo.TabIndex = 11;
            this.rfNumerDo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rfNumerDo.Visible = false;
            // 
            // rfNumerOd
            // 
            this.rfNumerOd.BackColor = System.Drawing.Color.Black;
            this.rfNumerOd.ForeColor = System.Drawing.Color.Yellow;
            this.rfNumerOd.Location = new System.Drawing.Point(270, 141);
            this.rfNumerOd.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            0});
            this.rfNumerOd.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rfNumerOd.Name = "rfNumerOd";
            this.rfNumerOd.Size = new System.Drawing.Size(85, 20);
            this.rfNumerOd.TabIndex = 10;
            this.rfNumerOd.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.rfNumerOd.Visible = false;
            this.rfNumerOd.ValueChanged += new System.EventHandler(this.rfNumerOd_ValueChanged);
            // 
            // rflDo
            // 
            this.rflDo.AutoSize = true;
            this.rflDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rflDo.ForeColor = System.Drawing.Color.Yellow;
            this.rflDo.Location = new System.Drawing.Point(184, 175);
            this.rflDo.Name = "rflDo";
            this.rflDo.Size = new System.Drawing.Size(80, 16);
            this.rflDo.TabIndex = 9;
            this.rflDo.Text = "do numeru";
            this.rflDo.Visible = false;
            // 
            // rflOd
            // 
            this.rflOd.AutoSize = true;
            this.rflOd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rflOd.ForeColor = System.Drawing.Color.Yellow;
            this.rflOd.Location = new System.Drawing.Point(184, 145);
            this.rflOd.Name = "rflOd";
            this.rflOd.Size = new System.Drawing.Size(80, 16);
            this.rflOd.TabIndex = 8;
            this.rflOd.Text = "od numeru";
            this.rflOd.Visible = false;
            // 
            // rfWydrukiZZakresu
            // 
            this.rfWydrukiZZakresu.AutoSize = true;
            this.rfWydrukiZZakresu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rfWydrukiZZakresu.ForeColor = System.Drawing.Color.Yellow;
            this.rfWydrukiZZakresu.Location = new System.Drawing.Point(10, 175);
            this.rfWydrukiZZakresu.Name = "rfWydrukiZZakresu";
            this.rfWydrukiZZakresu.Size = new System.Drawing.Size(151, 20);
            this.rfWydrukiZZakresu.TabIndex = 7;
            this.rfWydrukiZZakresu.TabStop = true;
            this.rfWydrukiZZakresu.Tag = "W";
            this.rfWydrukiZZakresu.Text = "Wydruki z zakresu";
            this.rfWydrukiZZakresu.UseVisualStyleBackColor = true;
            this.rfWydrukiZZakresu.CheckedChanged += new System.EventHandler(this.rfParagonyZZakresu_CheckedChanged);
            // 
            // rfFakturyZZakresu
            // 
            this.rfFakturyZZakresu.AutoSize = true;
            this.rfFakturyZZakresu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rfFakturyZZakresu.ForeColor = System.Drawing.Color.Yellow;
            this.rfFakturyZZakresu.Location = new System.Drawing.Point(10, 149);
            this.rfFakturyZZakresu.Name = "rfFakturyZZakresu";
            this.rfFakturyZZakresu.Size = new System.Drawing.Size(146, 20);
            this.rfFakturyZZakresu.TabIndex = 6;
            this.rfFakturyZZakresu.TabStop = true;
            this.rfFakturyZZakresu.Tag = "V";
            this.rfFakturyZZakresu.Text = "Faktury z zakresu";
            this.rfFakturyZZakresu.UseVisualStyleBackColor = true;
            this.rfFakturyZZakresu.CheckedChanged += new System.EventHandler(this.rfParagonyZZakresu_CheckedChanged);
            // 
            // rfParagonyZZakresu
            // 
            this.rfParagonyZZakresu.AutoSize = true;
            this.rfParagonyZZakresu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rfParagonyZZakresu.ForeColor = System.Drawing.Color.Yellow;
            this.rfParagonyZZakresu.Location = new System.Drawing.Point(10, 123);
            this.rfParagonyZZakresu.Name = "rfParagonyZZakresu";
            this.rfParagonyZZakresu.Size = new System.Drawing.Size(162, 20);
            this.rfParagonyZZakresu.TabIndex = 5;
            this.rfParagonyZZakresu.TabStop = true;
            this.rfParagonyZZakresu.Tag = "U";
            this.rfParagonyZZakresu.Text = "Paragony z zakresu";
            this.rfParagonyZZakresu.UseVisualStyleBackColor = true;
            this.rfParagonyZZakresu.CheckedChanged += new System.EventHandler(this.rfParagonyZZakresu_CheckedChanged);
            // 
            // rfAnulowaneFaktury
            // 
            this.rfAnulowaneFaktury.AutoSize = true;
            this.rfAnulowaneFaktury.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rfAnulowaneFaktury.ForeColor = System.Drawing.Color.Yellow;
            this.rfAnulowaneFaktury.Location = new System.Drawing.Point(187, 97);
            this.rfAnulowaneFaktury.Name = "rfAnulowaneFaktury";
            this.rfAnulowaneFaktury.Size = new System.Drawing.Size(151, 20);
            this.rfAnulowaneFaktury.TabIndex = 4;
            this.rfAnulowaneFaktury.TabStop = true;
            this.rfAnulowaneFaktury.Tag = "T";
            this.rfAnulowaneFaktury.Text = "Anulowane faktury";
            this.rfAnulowaneFaktury.UseVisualStyleBackColor = true;
            // 
            // rfWydrukiFiskalne
            // 
            this.rfWydrukiFiskalne.AutoSize = true;
            this.rfWydrukiFiskalne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rfWydrukiFiskalne.ForeColor = System.Drawing.Color.Yellow;
            this.rfWydrukiFiskalne.Location = new System.Drawing.Point(187, 71);
            this.rfWydrukiFiskalne.Name = "rfWydrukiFiskalne";
            this.rfWydrukiFiskalne.Size = new System.Drawing.Size(140, 20);
            this.rfWydrukiFiskalne.TabIndex = 2;
            this.rfWydrukiFiskalne.TabStop = true;
            this.rfWydrukiFiskalne.Tag = "R";
            this.rfWydrukiFiskalne.Text = "Wydruki fiskalne";
            this.rfWydrukiFiskalne.UseVisualStyleBackColor = true;
            // 
            // rfAnulowaneParagony
            // 
            this.rfAnulowaneParagony.AutoSize = true;
            this.rfAnulowaneParagony.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rfAnulowaneParagony.ForeColor = System.Drawing.Color.Yellow;
            this.rfAnulowaneParagony.Location = new System.Drawing.Point(10, 97);
            this.rfAnulowaneParagony.Name = "rfAnulowaneParagony";
            this.rfAnulowaneParagony.Size = new System.Drawing.Size(171, 20);
            this.rfAnulowaneParagony.TabIndex = 3;
            this.rfAnulowaneParagony.TabStop = true;
            this.rfAnulowaneParagony.Tag = "S";
            this.rfAnulowaneParagony.Text = "Anulowane paragony";
            this.rfAnulowaneParagony.UseVisualStyleBackColor = true;
            // 
            // rfWydrukiNiefiskalne
            // 
            this.rfWydrukiNiefiskalne.AutoSize = true;
            this.rfWydrukiNiefiskalne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rfWydrukiNiefiskalne.ForeColor = System.Drawing.Color.Yellow;
            this.rfWydrukiNiefiskalne.Location = new System.Drawing.Point(10, 71);
            this.rfWydrukiNiefiskalne.Name = "rfWydrukiNiefiskalne";
            this.rfWydrukiNiefiskalne.Size = new System.Drawing.Size(161, 20);
            this.rfWydrukiNiefiskalne.TabIndex = 1;
            this.rfWydrukiNiefiskalne.TabStop = true;
            this.rfWydrukiNiefiskalne.Tag = "Q";
            this.rfWydrukiNiefiskalne.Text = "Wydruki niefiskalne";
            this.rfWydrukiNiefiskalne.UseVisualStyleBackColor = true;
            // 
            // rfRaporty
            // 
            this.rfRaporty.AutoSize = true;
            this.rfRaporty.Checked = true;
            this.rfRaporty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rfRaporty.ForeColor = System.Drawing.Color.Yellow;
            this.rfRaporty.Location = new System.Drawing.Point(10, 45);
            this.rfRaporty.Name = "rfRaporty";
            this.rfRaporty.Size = new System.Drawing.Size(140, 20);
            this.rfRaporty.TabIndex = 0;
            this.rfRaporty.TabStop = true;
            this.rfRaporty.Tag = "P";
            this.rfRaporty.Text = "Raporty dobowe";
            this.rfRaporty.UseVisualStyleBackColor = true;
            // 
            // pDodaj
            // 
            this.pDodaj.AutoSize = true;
            this.pDodaj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.pDodaj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pDodaj.ForeColor = System.Drawing.Color.Yellow;
            this.pDodaj.Location = new System.Drawing.Point(520, 40);
            this.pDodaj.Name = "pDodaj";
            this.pDodaj.Size = new System.Drawing.Size(75, 51);
            this.pDodaj.TabIndex = 103;
            this.pDodaj.Text = "Dodaj skrót\r\nfunkcji na\r\n&pulpit";
            this.pDodaj.UseVisualStyleBackColor = false;
            this.pDodaj.Click += new System.EventHandler(this.pDodaj_Click);
            // 
            // bPodglad
            // 
            this.bPodglad.AutoSize = true;
            this.bPodglad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bPodglad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPodglad.ForeColor = System.Drawing.Color.Yellow;
            this.bPodglad.Location = new System.Drawing.Point(227, 311);
            this.bPodglad.Name = "bPodglad";
            this.bPodglad.Size = new System.Drawing.Size(75, 25);
            this.bPodglad.TabIndex = 104;
            this.bPodglad.Text = "&Podgląd";
            this.bPodglad.UseVisualStyleBackColor = false;
            this.bPodglad.Visible = false;
            this.bPodglad.Click += new System.EventHandler(this.bPodglad_Click);
            // 
            // eCopyPrintoutsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.CancelButton = this.bAnuluj;
            this.ClientSize = new System.Drawing.Size(775, 352);
            this.Controls.Add(this.bPodglad);
            this.Controls.Add(this.pDodaj);
            this.Controls.Add(this.grupaFiltry);
            this.Controls.Add(this.data2);
            this.Controls.Add(this.data1);
            this.Controls.Add(this.raportDo);
            this.Controls.Add(this.raportOd);
            this.Controls.Add(this.lDo);
            this.Controls.Add(this.lOd);
            this.Controls.Add(this.bAnuluj);
            this.Controls.Add(this.bDrukuj);
            this.Controls.Add(this.rOstatniaFaktura);
            this.Controls.Add(this.rOstatniParagon);
            this.Controls.Add(this.rWgNumerow);
            this.Controls.Add(this.rWgDat);
            this.KeyPreview = true;
            this.Name = "eCopyPrintoutsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.eCopyPrintoutsForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.eCopyPrintoutsForm_KeyDown);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.rWgDat, 0);
            this.Controls.SetChildIndex(this.rWgNumerow, 0);
            this.Controls.SetChildIndex(this.rOstatniParagon, 0);
            this.Controls.SetChildIndex(this.rOstatniaFaktura, 0);
            this.Controls.SetChildIndex(this.bDrukuj, 0);
            this.Controls.SetChildIndex(this.bAnuluj, 0);
            this.Controls.SetChildIndex(this.lOd, 0);
            this.Controls.SetChildIndex(this.lDo, 0);
            this.Controls.SetChildIndex(this.raportOd, 0);
            this.Controls.SetChildIndex(this.raportDo, 0);
            this.Controls.SetChildIndex(this.data1, 0);
            this.Controls.SetChildIndex(this.data2, 0);
            this.Controls.SetChildIndex(this.grupaFiltry, 0);
            this.Controls.SetChildIndex(this.pDodaj, 0);
            this.Controls.SetChildIndex(this.bPodglad, 0);
            ((System.ComponentModel.ISupportInitialize)(this.raportOd)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.raportDo)).EndInit();
            this.grupaFiltry.ResumeLayout(false);
            this.grupaFiltry.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rfNumerDo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.rfNumerOd)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private mRadioButton rWgDat;
        private mRadioButton rWgNumerow;
        private mRadioButton rOstatniParagon;
        private mRadioButton rOstatniaFaktura;
        private blButton bDrukuj;
        private blButton bAnuluj;
        private mLabel lOd;
        private mLabel lDo;
        private mNumericUpDown raportOd;
        private mNumericUpDown raportDo;
        private System.Windows.Forms.DateTimePicker data1;
        private System.Windows.Forms.DateTimePicker data2;
        private System.Windows.Forms.GroupBox grupaFiltry;
        private mRadioButton rfRaporty;
        private mNumericUpDown rfNumerDo;
        private mNumericUpDown rfNumerOd;
        private mLabel rflDo;
        private mLabel rflOd;
        private mRadioButton rfWydrukiZZakresu;
        private mRadioButton rfFakturyZZakresu;
        private mRadioButton rfParagonyZZakresu;
        private mRadioButton rfAnulowaneFaktury;
        private mRadioButton rfWydrukiFiskalne;
        private mRadioButton rfAnulowaneParagony;
        private mRadioButton rfWydrukiNiefiskalne;
        private blButton pDodaj;
        private mRadioButton rfWszystkieWydruki;
        private blButton bPodglad;
    }
}
