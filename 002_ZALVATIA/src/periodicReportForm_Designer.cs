/*
 * Designer half of the form: InitializeComponent creates the controls, sets defaults (whole range
 * and detailed type checked, number boxes 1 to 2100, pickers limited to 2013 through 2099) and
 * wires the handlers the other half defines.
 */
namespace ZALVATIA
{
    partial class periodicReportForm : Okno
    {
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Releases the designer's component container, when one exists, before the base form's own
        /// cleanup.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez projektanta formularzy Windows

        /// <summary>
        /// Metoda wymagana do obsługi projektanta — nie należy modyfikować
        /// jej zawartości w edytorze kodu.
        /// </summary>
        private void InitializeComponent()
        {
            this.rRaportSzczegolowy = new ZALVATIA.mRadioButton();
            this.rRaportSkrocony = new ZALVATIA.mRadioButton();
            this.grupaOpcje = new System.Windows.Forms.GroupBox();
            this.dtMiesieczny = new System.Windows.Forms.DateTimePicker();
            this.r2 = new ZALVATIA.mNumericUpDown();
            this.r1 = new ZALVATIA.mNumericUpDown();
            this.lDo = new ZALVATIA.mLabel();
            this.lOd = new ZALVATIA.mLabel();
            this.datak = new System.Windows.Forms.DateTimePicker();
            this.datap = new System.Windows.Forms.DateTimePicker();
            this.rPoprzedniMiesiac = new ZALVATIA.mRadioButton();
            this.rWgDat = new ZALVATIA.mRadioButton();
            this.rWgNumerow = new ZALVATIA.mRadioButton();
            this.rMiesieczny = new ZALVATIA.mRadioButton();
            this.rCalosci = new ZALVATIA.mRadioButton();
            this.pDrukuj = new ZALVATIA.blButton();
            this.bAnuluj = new ZALVATIA.blButton();
            this.pDodaj = new ZALVATIA.blButton();
            this.rRaportSumKontrolnych = new ZALVATIA.mRadioButton();
            this.rZdarzenLaczny = new ZALVATIA.mRadioButton();
            this.rZdarzenProgramowanie = new ZALVATIA.mRadioButton();
            this.rZdarzenAwaryjne = new ZALVATIA.mRadioButton();
            this.lRaportZdarzeń = new ZALVATIA.mLabel();
            this.grupaOpcje.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.r2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.r1)).BeginInit();
            this.SuspendLayout();
            // 
            // pClose
            // 
            this.pClose.Location = new System.Drawing.Point(583, 1);
            // 
            // pMax
            // 
            this.pMax.Location = new System.Drawing.Point(555, 1);
            // 
            // pMin
            // 
            this.pMin.Location = new System.Drawing.Point(527, 1);
            // 
            // rRaportSzczegolowy
            // 
            this.rRaportSzczegolowy.AutoSize = true;
            this.rRaportSzczegolowy.Checked = true;
            this.rRaportSzczegolowy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rRaportSzczegolowy.ForeColor = System.Drawing.Color.Yellow;
            this.rRaportSzczegolowy.Location = new System.Drawing.Point(34, 33);
            this.rRaportSzczegolowy.Name = "rRaportSzczegolowy";
            this.rRaportSzczegolowy.Size = new System.Drawing.Size(168, 20);
            this.rRaportSzczegolowy.TabIndex = 3;
            this.rRaportSzczegolowy.TabStop = true;
            this.rRaportSzczegolowy.Text = "Raport szczegółowy";
            this.rRaportSzczegolowy.UseVisualStyleBackColor = true;
            this.rRaportSzczegolowy.CheckedChanged += new System.EventHandler(this.rZdarzenLaczny_CheckedChanged);
            // 
            // rRaportSkrocony
            // 
            this.rRaportSkrocony.AutoSize = true;
            this.rRaportSkrocony.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rRaportSkrocony.ForeColor = System.Drawing.Color.Yellow;
            this.rRaportSkrocony.Location = new System.Drawing.Point(242, 33);
            this.rRaportSkrocony.Name = "rRaportSkrocony";
            this.rRaportSkrocony.Size = new System.Drawing.Size(140, 20);
            this.rRaportSkrocony.TabIndex = 4;
            this.rRaportSkrocony.TabStop = true;
            this.rRaportSkrocony.Text = "Raport skrócony";
            this.rRaportSkrocony.UseVisualStyleBackColor = true;
            this.rRaportSkrocony.CheckedChanged += new System.EventHandler(this.rZdarzenLaczny_CheckedChanged);
            // 
            // grupaOpcje
            // 
            this.grupaOpcje.Controls.Add(this.dtMiesieczny);
            this.grupaOpcje.Controls.Add(this.r2);
            this.grupaOpcje.Controls.Add(this.r1);
            this.grupaOpcje.Controls.Add(this.lDo);
            this.grupaOpcje.Controls.Add(this.lOd);
            this.grupaOpcje.Controls.Add(this.datak);
            this.grupaOpcje.Controls.Add(this.datap);
            this.grupaOpcje.Controls.Add(this.rPoprzedniMiesiac);
            this.grupaOpcje.Controls.Add(this.rWgDat);
            this.grupaOpcje.Controls.Add(this.rWgNumerow);
            this.grupaOpcje.Controls.Add(this.rMiesieczny);
            this.grupaOpcje.Controls.Add(this.rCalosci);
            this.grupaOpcje.ForeColor = System.Drawing.Color.Yellow;
            this.grupaOpcje.Location = new System.Drawing.Point(34, 98);
            this.grupaOpcje.Name = "grupaOpcje";
            this.grupaOpcje.Size = new System.Drawing.Size(456, 175);
            this.grupaOpcje.TabIndex = 5;
            this.grupaOpcje.TabStop = false;
            this.grupaOpcje.Text = "Zakres raportu";
            // 
            // dtMiesieczny
            // 
            this.dtMiesieczny.CalendarForeColor = System.Drawing.Color.Yellow;
            this.dtMiesieczny.CalendarMonthBackground = System.Drawing.SystemColors.InactiveCaptionText;
            this.dtMiesieczny.CalendarTitleBackColor = System.Drawing.Color.Black;
            this.dtMiesieczny.CalendarTitleForeColor = System.Drawing.Color.Yellow;
            this.dtMiesieczny.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.dtMiesieczny.CustomFormat = "yyyy-MM";
            this.dtMiesieczny.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtMiesieczny.Location = new System.Drawing.Point(264, 110);
            this.dtMiesieczny.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dtMiesieczny.MinDate = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            this.dtMiesieczny.Name = "dtMiesieczny";
            this.dtMiesieczny.ShowUpDown = true;
            this.dtMiesieczny.Size = new System.Drawing.Size(99, 20);
            this.dtMiesieczny.TabIndex = 24;
            this.dtMiesieczny.Visible = false;
            // 
            // r2
            // 
            this.r2.BackColor = System.Drawing.Color.Black;
            this.r2.ForeColor = System.Drawing.Color.Yellow;
            this.r2.Location = new System.Drawing.Point(264, 84);
            this.r2.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.r2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.r2.Name = "r2";
            this.r2.Size = new System.Drawing.Size(120, 20);
            this.r2.TabIndex = 21;
            this.r2.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.r2.Visible = false;
            // 
            // r1
            // 
            this.r1.BackColor = System.Drawing.Color.Black;
            this.r1.ForeColor = System.Drawing.Color.Yellow;
            this.r1.Location = new System.Drawing.Point(264, 58);
            this.r1.Maximum = new decimal(new int[] {
            2100,
            0,
            0,
            0});
            this.r1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.r1.Name = "r1";
            this.r1.Size = new System.Drawing.Size(120, 20);
            this.r1.TabIndex = 20;
            this.r1.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.r1.Visible = false;
            this.r1.ValueChanged += new System.EventHandler(this.r1_ValueChanged);
            // 
            // lDo
            // 
            this.lDo.AutoSize = true;
            this.lDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lDo.ForeColor = System.Drawing.Color.Yellow;
            this.lDo.Location = new System.Drawing.Point(223, 86);
            this.lDo.Name = "lDo";
            this.lDo.Size = new System.Drawing.Size(26, 16);
            this.lDo.TabIndex = 19;
            this.lDo.Text = "do";
            this.lDo.Visible = false;
            // 
            // lOd
            // 
            this.lOd.AutoSize = true;
            this.lOd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lOd.ForeColor = System.Drawing.Color.Yellow;
            this.lOd.Location = new System.Drawing.Point(223, 60);
            this.lOd.Name = "lOd";
            this.lOd.Size = new System.Drawing.Size(26, 16);
            this.lOd.TabIndex = 18;
            this.lOd.Text = "od";
            this.lOd.Visible = false;
            // 
            // datak
            // 
            this.datak.CalendarForeColor = System.Drawing.Color.Yellow;
            this.datak.CalendarMonthBackground = System.Drawing.SystemColors.InactiveCaptionText;
            this.datak.CalendarTitleBackColor = System.Drawing.Color.Black;
            this.datak.CalendarTitleForeColor = System.Drawing.Color.Yellow;
            this.datak.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.datak.CustomFormat = "";
            this.datak.Location = new System.Drawing.Point(264, 84);
            this.datak.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.datak.MinDate = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            this.datak.Name = "datak";
            this.datak.Size = new System.Drawing.Size(155, 20);
            this.datak.TabIndex = 23;
            this.datak.Visible = false;
            // 
            // datap
            // 
            this.datap.CalendarForeColor = System.Drawing.Color.Yellow;
            this.datap.CalendarMonthBackground = System.Drawing.SystemColors.InactiveCaptionText;
            this.datap.CalendarTitleBackColor = System.Drawing.Color.Black;
            this.datap.CalendarTitleForeColor = System.Drawing.Color.Yellow;
            this.datap.CalendarTrailingForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.datap.CustomFormat = "";
            this.datap.Location = new System.Drawing.Point(264, 58);
            this.datap.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.datap.MinDate = new System.DateTime(2013, 1, 1, 0, 0, 0, 0);
            this.datap.Name = "datap";
            this.datap.Size = new System.Drawing.Size(155, 20);
            this.datap.TabIndex = 22;
            this.datap.Visible = false;
            // 
            // rPoprzedniMiesiac
            // 
            this.rPoprzedniMiesiac.AutoSize = true;
            this.rPoprzedniMiesiac.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rPoprzedniMiesiac.ForeColor = System.Drawing.Color.Yellow;
            this.rPoprzedniMiesiac.Location = new System.Drawing.Point(26, 136);
            this.rPoprzedniMiesiac.Name = "rPoprzedniMiesiac";
            this.rPoprzedniMiesiac.Size = new System.Drawing.Size(175, 20);
            this.rPoprzedniMiesiac.TabIndex = 4;
            this.rPoprzedniMiesiac.TabStop = true;
            this.rPoprzedniMiesiac.Tag = "e";
            this.rPoprzedniMiesiac.Text = "Za poprzedni miesiąc";
            this.rPoprzedniMiesiac.UseVisualStyleBackColor = true;
            this.rPoprzedniMiesiac.CheckedChanged += new System.EventHandler(this.rCalosci_CheckedChanged);
            // 
            // rWgDat
            // 
            this.rWgDat.AutoSize = true;
            this.rWgDat.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rWgDat.ForeColor = System.Drawing.Color.Yellow;
            this.rWgDat.Location = new System.Drawing.Point(26, 58);
            this.rWgDat.Name = "rWgDat";
            this.rWgDat.Size = new System.Drawing.Size(108, 20);
            this.rWgDat.TabIndex = 1;
            this.rWgDat.TabStop = true;
            this.rWgDat.Tag = "b";
            this.rWgDat.Text = "Według dat";
            this.rWgDat.UseVisualStyleBackColor = true;
            this.rWgDat.CheckedChanged += new System.EventHandler(this.rWgDat_CheckedChanged);
            // 
            // rWgNumerow
            // 
            this.rWgNumerow.AutoSize = true;
            this.rWgNumerow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rWgNumerow.ForeColor = System.Drawing.Color.Yellow;
            this.rWgNumerow.Location = new System.Drawing.Point(26, 84);
            this.rWgNumerow.Name = "rWgNumerow";
            this.rWgNumerow.Size = new System.Drawing.Size(147, 20);
            this.rWgNumerow.TabIndex = 2;
            this.rWgNumerow.TabStop = true;
            this.rWgNumerow.Tag = "c";
            this.rWgNumerow.Text = "Według numerów";
            this.rWgNumerow.UseVisualStyleBackColor = true;
            this.rWgNumerow.CheckedChanged += new System.EventHandler(this.rWgNumerow_CheckedChanged);
            // 
            // rMiesieczny
            // 
            this.rMiesieczny.AutoSize = true;
            this.rMiesieczny.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rMiesieczny.ForeColor = System.Drawing.Color.Yellow;
            this.rMiesieczny.Location = new System.Drawing.Point(26, 110);
            this.rMiesieczny.Name = "rMiesieczny";
            this.rMiesieczny.Size = new System.Drawing.Size(103, 20);
            this.rMiesieczny.TabIndex = 3;
            this.rMiesieczny.TabStop = true;
            this.rMiesieczny.Tag = "d";
            this.rMiesieczny.Text = "Miesięczny";
            this.rMiesieczny.UseVisualStyleBackColor = true;
            this.rMiesieczny.CheckedChanged += new System.EventHandler(this.rMiesieczny_CheckedChanged);
            // 
            // rCalosci
            // 
            this.rCalosci.AutoSize = true;
            this.rCalosci.Checked = true;
            this.rCalosci.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rCalosci.ForeColor = System.Drawing.Color.Yellow;
            this.rCalosci.Location = new System.Drawing.Point(26, 32);
            this.rCalosci.Name = "rCalosci";
            this.rCalosci.Size = new System.Drawing.Size(77, 20);
            this.rCalosci.TabIndex = 0;
            this.rCalosci.TabStop = true;
            this.rCalosci.Tag = "a";
            this.rCalosci.Text = "Całość";
            this.rCalosci.UseVisualStyleBackColor = true;
            this.rCalosci.CheckedChanged += new System.EventHandler(this.rCalosci_CheckedChanged);
            // 
            // pDrukuj
            // 
            this.pDrukuj.AutoSize = true;
            this.pDrukuj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.pDrukuj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pDrukuj.ForeColor = System.Drawing.Color.Yellow;
            this.pDrukuj.Location = new System.Drawing.Point(93, 292);
            this.pDrukuj.Name = "pDrukuj";
            this.pDrukuj.Size = new System.Drawing.Size(75, 25);
            this.pDrukuj.TabIndex = 101;
            this.pDrukuj.Text = "&Drukuj";
            this.pDrukuj.UseVisualStyleBackColor = false;
            this.pDrukuj.Click += new System.EventHandler(this.pDrukuj_Click);
            // 
            // bAnuluj
            // 
            this.bAnuluj.AutoSize = true;
            this.bAnuluj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAnuluj.ForeColor = System.Drawing.Color.Yellow;
            this.bAnuluj.Location = new System.Drawing.Point(355, 292);
            this.bAnuluj.Name = "bAnuluj";
            this.bAnuluj.Size = new System.Drawing.Size(75, 25);
            this.bAnuluj.TabIndex = 102;
            this.bAnuluj.Text = "Z&amknij";
            this.bAnuluj.UseVisualStyleBackColor = false;
            // 
            // pDodaj
            // 
            this.pDodaj.AutoSize = true;
            this.pDodaj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.pDodaj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pDodaj.ForeColor = System.Drawing.Color.Yellow;
            this.pDodaj.Location = new System.Drawing.Point(521, 143);
            this.pDodaj.Name = "pDodaj";
            this.pDodaj.Size = new System.Drawing.Size(63, 51);
            this.pDodaj.TabIndex = 103;
            this.pDodaj.Text = "Dodaj\r\nskrót na\r\n&pulpit";
            this.pDodaj.UseVisualStyleBackColor = false;
            this.pDodaj.Click += new System.EventHandler(this.pDodaj_Click);
            // 
            // rRaportSumKontrolnych
            // 
            this.rRaportSumKontrolnych.AutoSize = true;
            this.rRaportSumKontrolnych.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rRaportSumKontrolnych.ForeColor = System.Drawing.Color.Yellow;
            this.rRaportSumKontrolnych.Location = new System.Drawing.Point(396, 33);
            this.rRaportSumKontrolnych.Name = "rRaportSumKontrolnych";
            this.rRaportSumKontrolnych.Size = new System.Drawing.Size(188, 20);
            this.rRaportSumKontrolnych.TabIndex = 104;
            this.rRaportSumKontrolnych.TabStop = true;
            this.rRaportSumKontrolnych.Text = "Raport sum kontrolnych";
            this.rRaportSumKontrolnych.UseVisualStyleBackColor = true;
            this.rRaportSumKontrolnych.CheckedChanged += new System.EventHandler(this.rZdarzenLaczny_CheckedChanged);
            // 
            // rZdarzenLaczny
            // 
            this.rZdarzenLaczny.AutoSize = true;
            this.rZdarzenLaczny.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rZdarzenLaczny.ForeColor = System.Drawing.Color.Yellow;
            this.rZdarzenLaczny.Location = new System.Drawing.Point(34, 72);
            this.rZdarzenLaczny.Name = "rZdarzenLaczny";
            this.rZdarzenLaczny.Size = new System.Drawing.Size(73, 20);
            this.rZdarzenLaczny.TabIndex = 105;
            this.rZdarzenLaczny.TabStop = true;
            this.rZdarzenLaczny.Text = "łączny";
            this.rZdarzenLaczny.UseVisualStyleBackColor = true;
            this.rZdarzenLaczny.CheckedChanged += new System.EventHandler(this.rZdarzenLaczny_CheckedChanged);
            // 
            // rZdarzenProgramowanie
            // 
            this.rZdarzenProgramowanie.AutoSize = true;
            this.rZdarzenProgramowanie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rZdarzenProgramowanie.ForeColor = System.Drawing.Color.Yellow;
            this.rZdarzenProgramowanie.Location = new System.Drawing.Point(132, 72);
            this.rZdarzenProgramowanie.Name = "rZdarzenProgramowanie";
            this.rZdarzenProgramowanie.Size = new System.Drawing.Size(133, 20);
            this.rZdarzenProgramowanie.TabIndex = 106;
            this.rZdarzenProgramowanie.TabStop = true;
            this.rZdarzenProgramowanie.Text = "programowanie";
            this.rZdarzenProgramowanie.UseVisualStyleBackColor = true;
            this.rZdarzenProgramowanie.CheckedChanged += new System.EventHandler(this.rZdarzenLaczny_CheckedChanged);
            // 
            // rZdarzenAwaryjne
            // 
            this.rZdarzenAwaryjne.AutoSize = true;
            this.rZdarzenAwaryjne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rZdarzenAwaryjne.ForeColor = System.Drawing.Color.Yellow;
            this.rZdarzenAwaryjne.Location = new System.Drawing.Point(297, 72);
            this.rZdarzenAwaryjne.Name = "rZdarzenAwaryjne";
            this.rZdarzenAwaryjne.Size = new System.Drawing.Size(88, 20);
            this.rZdarzenAwaryjne.TabIndex = 107;
            this.rZdarzenAwaryjne.TabStop = true;
            this.rZdarzenAwaryjne.Text = "awaryjne";
            this.rZdarzenAwaryjne.UseVisualStyleBackColor = true;
            this.rZdarzenAwaryjne.CheckedChanged += new System.EventHandler(this.rZdarzenLaczny_CheckedChanged);
            // 
            // lRaportZdarzeń
            // 
            this.lRaportZdarzeń.AutoSize = true;
            this.lRaportZdarzeń.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lRaportZdarzeń.ForeColor = System.Drawing.Color.Yellow;
            this.lRaportZdarzeń.Location = new System.Drawing.Point(54, 54);
            this.lRaportZdarzeń.Name = "lRaportZdarzeń";
            this.lRaportZdarzeń.Size = new System.Drawing.Size(113, 16);
            this.lRaportZdarzeń.TabIndex = 109;
            this.lRaportZdarzeń.Text = "Raport zdarzeń";
            // 
            // periodicReportForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.CancelButton = this.bAnuluj;
            this.ClientSize = new System.Drawing.Size(605, 320);
            this.Controls.Add(this.lRaportZdarzeń);
            this.Controls.Add(this.rZdarzenAwaryjne);
            this.Controls.Add(this.rZdarzenProgramowanie);
            this.Controls.Add(this.rZdarzenLaczny);
            this.Controls.Add(this.rRaportSumKontrolnych);
            this.Controls.Add(this.pDodaj);
            this.Controls.Add(this.bAnuluj);
            this.Controls.Add(this.pDrukuj);
            this.Controls.Add(this.grupaOpcje);
            this.Controls.Add(this.rRaportSkrocony);
            this.Controls.Add(this.rRaportSzczegolowy);
            this.KeyPreview = true;
            this.Name = "periodicReportForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.periodicReportForm_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.periodicReportForm_KeyDown);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.rRaportSzczegolowy, 0);
            this.Controls.SetChildIndex(this.rRaportSkrocony, 0);
            this.Controls.SetChildIndex(this.grupaOpcje, 0);
            this.Controls.SetChildIndex(this.pDrukuj, 0);
            this.Controls.SetChildIndex(this.bAnuluj, 0);
            this.Controls.SetChildIndex(this.pDodaj, 0);
            this.Controls.SetChildIndex(this.rRaportSumKontrolnych, 0);
            this.Controls.SetChildIndex(this.rZdarzenLaczny, 0);
            this.Controls.SetChildIndex(this.rZdarzenProgramowanie, 0);
            this.Controls.SetChildIndex(this.rZdarzenAwaryjne, 0);
            this.Controls.SetChildIndex(this.lRaportZdarzeń, 0);
            this.grupaOpcje.ResumeLayout(false);
            this.grupaOpcje.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.r2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.r1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private mRadioButton rRaportSzczegolowy;
        private mRadioButton rRaportSkrocony;
        private System.Windows.Forms.GroupBox grupaOpcje;
        /// <summary>
        /// The five range buttons carry the Tags a to e that the saved settings string stores in
        /// its t segment.
        /// </summary>
        private mRadioButton rPoprzedniMiesiac;
        private mRadioButton rWgDat;
        private mRadioButton rWgNumerow;
        private mRadioButton rMiesieczny;
        private mRadioButton rCalosci;
        private blButton pDrukuj;
        private blButton bAnuluj;
        private System.Windows.Forms.DateTimePicker datap;
        private mLabel lDo;
        private mLabel lOd;
        private System.Windows.Forms.DateTimePicker datak;
        private mNumericUpDown r1;
        private mNumericUpDown r2;
        private System.Windows.Forms.DateTimePicker dtMiesieczny;
        private blButton pDodaj;
        private mRadioButton rRaportSumKontrolnych;
        private mRadioButton rZdarzenLaczny;
        private mRadioButton rZdarzenProgramowanie;
        private mRadioButton rZdarzenAwaryjne;
        private mLabel lRaportZdarzeń;
    }
}
