namespace ZALVATIA
{
    partial class oknoLogowOdczyt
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
            this.bOdczytIWysylka = new ZALVATIA.blButton();
            this.bOdczytDoPliku = new ZALVATIA.blButton();
            this.rCalosc = new ZALVATIA.mRadioButton();
            this.rDaty = new ZALVATIA.mRadioButton();
            this.rOstatnie = new ZALVATIA.mRadioButton();
            this.lOd = new ZALVATIA.mLabel();
            this.lDo = new ZALVATIA.mLabel();
            this.dWyborDatyOd = new System.Windows.Forms.DateTimePicker();
            this.dWyborDatyDo = new System.Windows.Forms.DateTimePicker();
            this.nOstatnie = new ZALVATIA.mNumericUpDown();
            this.pDane = new System.Windows.Forms.Panel();
            this.rListaNazw = new ZALVATIA.mRadioButton();
            this.bPrzerwij = new ZALVATIA.blButton();
            this.lProcent = new ZALVATIA.mLabel();
            this.bPrzeniesienie = new ZALVATIA.blButton();
            this.bPrzeniesienieDoLOgs = new ZALVATIA.blButton();
            ((System.ComponentModel.ISupportInitialize)(this.nOstatnie)).BeginInit();
            this.pDane.SuspendLayout();
            this.SuspendLayout();
            // 
            // pClose
            // 
            this.pClose.Location = new System.Drawing.Point(485, 1);
            // 
            // pMax
            // 
            this.pMax.Location = new System.Drawing.Point(457, 1);
            // 
            // pMin
            // 
            this.pMin.Location = new System.Drawing.Point(429, 1);
            // 
            // bOdczytIWysylka
            // 
            this.bOdczytIWysylka.AutoSize = true;
            this.bOdczytIWysylka.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bOdczytIWysylka.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOdczytIWysylka.ForeColor = System.Drawing.Color.Yellow;
            this.bOdczytIWysylka.Location = new System.Drawing.Point(354, 152);
            this.bOdczytIWysylka.Name = "bOdczytIWysylka";
            this.bOdczytIWysylka.Size = new System.Drawing.Size(134, 25);
            this.bOdczytIWysylka.TabIndex = 12;
            this.bOdczytIWysylka.Text = "Odczyt i &wysyłka mailem";
            this.bOdczytIWysylka.UseVisualStyleBackColor = false;
            this.bOdczytIWysylka.Click += new System.EventHandler(this.BOdczytIWysylka_Click);
            // 
            // bOdczytDoPliku
            // 
            this.bOdczytDoPliku.AutoSize = true;
            this.bOdczytDoPliku.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bOdczytDoPliku.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bOdczytDoPliku.ForeColor = System.Drawing.Color.Yellow;
            this.bOdczytDoPliku.Location = new System.Drawing.Point(62, 149);
            this.bOdczytDoPliku.Name = "bOdczytDoPliku";
            this.bOdczytDoPliku.Size = new System.Drawing.Size(141, 25);
            this.bOdczytDoPliku.TabIndex = 11;
            this.bOdczytDoPliku.Text = "Odczyt do &pliku";
            this.bOdczytDoPliku.UseVisualStyleBackColor = false;
            this.bOdczytDoPliku.Click += new System.EventHandler(this.BOdczytDoPliku_Click);
            // 
            // rCalosc
            // 
            this.rCalosc.AutoSize = true;
            this.rCalosc.Checked = true;
            this.rCalosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rCalosc.ForeColor = System.Drawing.Color.Yellow;
            this.rCalosc.Location = new System.Drawing.Point(3, 3);
            this.rCalosc.Name = "rCalosc";
            this.rCalosc.Size = new System.Drawing.Size(75, 20);
            this.rCalosc.TabIndex = 13;
            this.rCalosc.TabStop = true;
            this.rCalosc.Text = "całość";
            this.rCalosc.UseVisualStyleBackColor = true;
            this.rCalosc.CheckedChanged += new System.EventHandler(this.RCalosc_CheckedChanged);
            // 
            // rDaty
            // 
            this.rDaty.AutoSize = true;
            this.rDaty.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rDaty.ForeColor = System.Drawing.Color.Yellow;
            this.rDaty.Location = new System.Drawing.Point(4, 29);
            this.rDaty.Name = "rDaty";
            this.rDaty.Size = new System.Drawing.Size(164, 20);
            this.rDaty.TabIndex = 14;
            this.rDaty.TabStop = true;
            this.rDaty.Text = "według daty i czasu";
            this.rDaty.UseVisualStyleBackColor = true;
            this.rDaty.CheckedChanged += new System.EventHandler(this.RDaty_CheckedChanged);
            // 
            // rOstatnie
            // 
            this.rOstatnie.AutoSize = true;
            this.rOstatnie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rOstatnie.ForeColor = System.Drawing.Color.Yellow;
            this.rOstatnie.Location = new System.Drawing.Point(4, 55);
            this.rOstatnie.Name = "rOstatnie";
            this.rOstatnie.Size = new System.Drawing.Size(85, 20);
            this.rOstatnie.TabIndex = 15;
            this.rOstatnie.TabStop = true;
            this.rOstatnie.Text = "ostatnie ";
            this.rOstatnie.UseVisualStyleBackColor = true;
            this.rOstatnie.CheckedChanged += new System.EventHandler(this.ROstatnie_CheckedChanged);
            // 
            // lOd
            // 
            this.lOd.AutoSize = true;
            this.lOd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lOd.ForeColor = System.Drawing.Color.Yellow;
            this.lOd.Location = new System.Drawing.Point(220, 6);
            this.lOd.Name = "lOd";
            this.lOd.Size = new System.Drawing.Size(26, 16);
            this.lOd.TabIndex = 16;
            this.lOd.Text = "od";
            this.lOd.Visible = false;
            // 
            // lDo
            // 
            this.lDo.AutoSize = true;
            this.lDo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lDo.ForeColor = System.Drawing.Color.Yellow;
            this.lDo.Location = new System.Drawing.Point(220, 29);
            this.lDo.Name = "lDo";
            this.lDo.Size = new System.Drawing.Size(26, 16);
            this.lDo.TabIndex = 17;
            this.lDo.Text = "do";
            this.lDo.Visible = false;
            // 
            // dWyborDatyOd
            // 
            this.dWyborDatyOd.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.dWyborDatyOd.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.dWyborDatyOd.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dWyborDatyOd.Location = new System.Drawing.Point(268, 2);
            this.dWyborDatyOd.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.dWyborDatyOd.Name = "dWyborDatyOd";
            this.dWyborDatyOd.Size = new System.Drawing.Size(140, 20);
            this.dWyborDatyOd.TabIndex = 18;
            this.dWyborDatyOd.Visible = false;
            // 
            // dWyborDatyDo
            // 
            this.dWyborDatyDo.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left;
            this.dWyborDatyDo.CustomFormat = "dd.MM.yyyy HH:mm:ss";
            this.dWyborDatyDo.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dWyborDatyDo.Location = new System.Drawing.Point(268, 29);
            this.dWyborDatyDo.MinDate = new System.DateTime(2017, 1, 1, 0, 0, 0, 0);
            this.dWyborDatyDo.Name = "dWyborDatyDo";
            this.dWyborDatyDo.Size = new System.Drawing.Size(140, 20);
            this.dWyborDatyDo.TabIndex = 19;
            this.dWyborDatyDo.Visible = false;
            // 
            // nOstatnie
            // 
            this.nOstatnie.BackColor = System.Drawing.Color.Black;
            this.nOstatnie.ForeColor = System.Drawing.Color.Yellow;
            this.nOstatnie.Location = new System.Drawing.Point(116, 55);
            this.nOstatnie.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nOstatnie.Name = "nOstatnie";
            this.nOstatnie.Size = new System.Drawing.Size(56, 20);
            this.nOstatnie.TabIndex = 20;
            this.nOstatnie.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nOstatnie.Visible = false;
            // 
            // pDane
            // 
            this.pDane.Controls.Add(this.rListaNazw);
            this.pDane.Controls.Add(this.rCalosc);
            this.pDane.Controls.Add(this.rDaty);
            this.pDane.Controls.Add(this.nOstatnie);
            this.pDane.Controls.Add(this.rOstatnie);
            this.pDane.Controls.Add(this.dWyborDatyDo);
            this.pDane.Controls.Add(this.lOd);
            this.pDane.Controls.Add(this.dWyborDatyOd);
            this.pDane.Controls.Add(this.lDo);
            this.pDane.Location = new System.Drawing.Point(29, 35);
            this.pDane.Name = "pDane";
            this.pDane.Size = new System.Drawing.Size(459, 108);
            this.pDane.TabIndex = 22;
            // 
            // rListaNazw
            // 
            this.rListaNazw.AutoSize = true;
            this.rListaNazw.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.rListaNazw.ForeColor = System.Drawing.Color.Yellow;
            this.rListaNazw.Location = new System.Drawing.Point(4, 81);
            this.rListaNazw.Name = "rListaNazw";
            this.rListaNazw.Size = new System.Drawing.Size(116, 20);
            this.rListaNazw.TabIndex = 21;
            this.rListaNazw.TabStop = true;
            this.rListaNazw.Text = "według nazw";
            this.rListaNazw.UseVisualStyleBackColor = true;
            this.rListaNazw.CheckedChanged += new System.EventHandler(this.rListaNazw_CheckedChanged);
            // 
            // bPrzerwij
            // 
            this.bPrzerwij.AutoSize = true;
            this.bPrzerwij.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bPrzerwij.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPrzerwij.ForeColor = System.Drawing.Color.Yellow;
            this.bPrzerwij.Location = new System.Drawing.Point(252, 191);
            this.bPrzerwij.Name = "bPrzerwij";
            this.bPrzerwij.Size = new System.Drawing.Size(75, 25);
            this.bPrzerwij.TabIndex = 24;
            this.bPrzerwij.Text = "&Przerwij";
            this.bPrzerwij.UseVisualStyleBackColor = false;
            this.bPrzerwij.Visible = false;
            this.bPrzerwij.Click += new System.EventHandler(this.BPrzerwij_Click);
            // 
            // lProcent
            // 
            this.lProcent.AutoSize = true;
            this.lProcent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lProcent.ForeColor = System.Drawing.Color.Yellow;
            this.lProcent.Location = new System.Drawing.Point(57, 195);
            this.lProcent.Name = "lProcent";
            this.lProcent.Size = new System.Drawing.Size(0, 16);
            this.lProcent.TabIndex = 23;
            // 
            // bPrzeniesienie
            // 
            this.bPrzeniesienie.AutoSize = true;
            this.bPrzeniesienie.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bPrzeniesienie.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPrzeniesienie.ForeColor = System.Drawing.Color.Yellow;
            this.bPrzeniesienie.Location = new System.Drawing.Point(354, 183);
            this.bPrzeniesienie.Name = "bPrzeniesienie";
            this.bPrzeniesienie.Size = new System.Drawing.Size(134, 38);
            this.bPrzeniesienie.TabIndex = 25;
            this.bPrzeniesienie.Text = "&Przekaż logi z drukarki\r\nna serwer producenta";
            this.bPrzeniesienie.UseVisualStyleBackColor = false;
            this.bPrzeniesienie.Click += new System.EventHandler(this.bPrzeniesienie_Click);
            // 
            // bPrzeniesienieDoLOgs
            // 
            this.bPrzeniesienieDoLOgs.AutoSize = true;
            this.bPrzeniesienieDoLOgs.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bPrzeniesienieDoLOgs.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPrzeniesienieDoLOgs.ForeColor = System.Drawing.Color.Yellow;
            this.bPrzeniesienieDoLOgs.Location = new System.Drawing.Point(354, 227);
            this.bPrzeniesienieDoLOgs.Name = "bPrzeniesienieDoLOgs";
            this.bPrzeniesienieDoLOgs.Size = new System.Drawing.Size(122, 25);
            this.bPrzeniesienieDoLOgs.TabIndex = 26;
            this.bPrzeniesienieDoLOgs.Text = "&SP -> Logs";
            this.bPrzeniesienieDoLOgs.UseVisualStyleBackColor = false;
            this.bPrzeniesienieDoLOgs.Visible = false;
            this.bPrzeniesienieDoLOgs.Click += new System.EventHandler(this.bPrzeniesienieDoLOgs_Click);
            // 
            // oknoLogowOdczyt
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(507, 255);
            this.Controls.Add(this.bPrzeniesienieDoLOgs);
            this.Controls.Add(this.bPrzeniesienie);
            this.Controls.Add(this.bPrzerwij);
            this.Controls.Add(this.lProcent);
            this.Controls.Add(this.pDane);
            this.Controls.Add(this.bOdczytIWysylka);
            this.Controls.Add(this.bOdczytDoPliku);
            this.Name = "oknoLogowOdczyt";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OknoLogowOdczyt_FormClosing);
            this.Load += new System.EventHandler(this.OknoLogowOdczyt_Load);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.bOdczytDoPliku, 0);
            this.Controls.SetChildIndex(this.bOdczytIWysylka, 0);
            this.Controls.SetChildIndex(this.pDane, 0);
            this.Controls.SetChildIndex(this.lProcent, 0);
            this.Controls.SetChildIndex(this.bPrzerwij, 0);
            this.Controls.SetChildIndex(this.bPrzeniesienie, 0);
            this.Controls.SetChildIndex(this.bPrzeniesienieDoLOgs, 0);
            ((System.ComponentModel.ISupportInitialize)(this.nOstatnie)).EndInit();
            this.pDane.ResumeLayout(false);
            this.pDane.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private blButton bOdczytIWysylka;
        private blButton bOdczytDoPliku;
        private mRadioButton rCalosc;
        private mRadioButton rDaty;
        private mRadioButton rOstatnie;
        private mLabel lOd;
        private mLabel lDo;
        private System.Windows.Forms.DateTimePicker dWyborDatyOd;
        private System.Windows.Forms.DateTimePicker dWyborDatyDo;
        private mNumericUpDown nOstatnie;
        private System.Windows.Forms.Panel pDane;
        private blButton bPrzerwij;
        private mLabel lProcent;
        private blButton bPrzeniesienie;
        private blButton bPrzeniesienieDoLOgs;
        private mRadioButton rListaNazw;
    }
}
