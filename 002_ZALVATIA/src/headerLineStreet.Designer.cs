namespace ZALVATIA
{
    partial class headerLineStreet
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

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.tLinia = new System.Windows.Forms.TextBox();
            this.tNumerDomu = new System.Windows.Forms.TextBox();
            this.tNumerLokalu = new System.Windows.Forms.TextBox();
            this.gTytul = new System.Windows.Forms.GroupBox();
            this.cCentruj = new ZALVATIA.mCheckBox();
            this.lNumerLokalu = new ZALVATIA.mLabel();
            this.cSzerokiGenerator = new ZALVATIA.mCheckBox();
            this.lNumerDomu = new ZALVATIA.mLabel();
            this.cWysokiGenerator = new ZALVATIA.mCheckBox();
            this.lUlica = new ZALVATIA.mLabel();
            this.gTytul.SuspendLayout();
            this.SuspendLayout();
            // 
            // tLinia
            // 
            this.tLinia.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tLinia.Location = new System.Drawing.Point(108, 17);
            this.tLinia.MaxLength = 70;
            this.tLinia.Name = "tLinia";
            this.tLinia.Size = new System.Drawing.Size(472, 21);
            this.tLinia.TabIndex = 2;
            this.tLinia.WordWrap = false;
            this.tLinia.Leave += new System.EventHandler(this.tLinia_Leave);
            // 
            // tNumerDomu
            // 
            this.tNumerDomu.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tNumerDomu.Location = new System.Drawing.Point(151, 44);
            this.tNumerDomu.MaxLength = 15;
            this.tNumerDomu.Name = "tNumerDomu";
            this.tNumerDomu.Size = new System.Drawing.Size(142, 21);
            this.tNumerDomu.TabIndex = 3;
            this.tNumerDomu.WordWrap = false;
            this.tNumerDomu.Leave += new System.EventHandler(this.tLinia_Leave);
            // 
            // tNumerLokalu
            // 
            this.tNumerLokalu.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tNumerLokalu.Location = new System.Drawing.Point(438, 44);
            this.tNumerLokalu.MaxLength = 15;
            this.tNumerLokalu.Name = "tNumerLokalu";
            this.tNumerLokalu.Size = new System.Drawing.Size(142, 21);
            this.tNumerLokalu.TabIndex = 4;
            this.tNumerLokalu.WordWrap = false;
            this.tNumerLokalu.Leave += new System.EventHandler(this.tLinia_Leave);
            // 
            // gTytul
            // 
            this.gTytul.Controls.Add(this.tNumerDomu);
            this.gTytul.Controls.Add(this.tNumerLokalu);
            this.gTytul.Controls.Add(this.cCentruj);
            this.gTytul.Controls.Add(this.lNumerLokalu);
            this.gTytul.Controls.Add(this.tLinia);
            this.gTytul.Controls.Add(this.cSzerokiGenerator);
            this.gTytul.Controls.Add(this.lNumerDomu);
            this.gTytul.Controls.Add(this.cWysokiGenerator);
            this.gTytul.Controls.Add(this.lUlica);
            this.gTytul.ForeColor = System.Drawing.Color.Yellow;
            this.gTytul.Location = new System.Drawing.Point(6, 3);
            this.gTytul.Name = "gTytul";
            this.gTytul.Size = new System.Drawing.Size(704, 73);
            this.gTytul.TabIndex = 13;
            this.gTytul.TabStop = false;
            this.gTytul.Text = "Miejsce instalacji - Ulica";
            // 
            // cCentruj
            // 
            this.cCentruj.AutoSize = true;
            this.cCentruj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cCentruj.ForeColor = System.Drawing.Color.Yellow;
            this.cCentruj.Location = new System.Drawing.Point(75, 20);
            this.cCentruj.Name = "cCentruj";
            this.cCentruj.Size = new System.Drawing.Size(15, 14);
            this.cCentruj.TabIndex = 1;
            this.cCentruj.UseVisualStyleBackColor = true;
            this.cCentruj.CheckedChanged += new System.EventHandler(this.cCentruj_CheckedChanged);
            // 
            // lNumerLokalu
            // 
            this.lNumerLokalu.AutoSize = true;
            this.lNumerLokalu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lNumerLokalu.ForeColor = System.Drawing.Color.Yellow;
            this.lNumerLokalu.Location = new System.Drawing.Point(347, 44);
            this.lNumerLokalu.Name = "lNumerLokalu";
            this.lNumerLokalu.Size = new System.Drawing.Size(87, 16);
            this.lNumerLokalu.TabIndex = 12;
            this.lNumerLokalu.Text = "Numer lokalu";
            // 
            // cSzerokiGenerator
            // 
            this.cSzerokiGenerator.AutoSize = true;
            this.cSzerokiGenerator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cSzerokiGenerator.ForeColor = System.Drawing.Color.Yellow;
            this.cSzerokiGenerator.Location = new System.Drawing.Point(595, 19);
            this.cSzerokiGenerator.Name = "cSzerokiGenerator";
            this.cSzerokiGenerator.Size = new System.Drawing.Size(15, 14);
            this.cSzerokiGenerator.TabIndex = 5;
            this.cSzerokiGenerator.UseVisualStyleBackColor = true;
            // 
            // lNumerDomu
            // 
            this.lNumerDomu.AutoSize = true;
            this.lNumerDomu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lNumerDomu.ForeColor = System.Drawing.Color.Yellow;
            this.lNumerDomu.Location = new System.Drawing.Point(60, 44);
            this.lNumerDomu.Name = "lNumerDomu";
            this.lNumerDomu.Size = new System.Drawing.Size(85, 16);
            this.lNumerDomu.TabIndex = 10;
            this.lNumerDomu.Text = "Numer domu";
            // 
            // cWysokiGenerator
            // 
            this.cWysokiGenerator.AutoSize = true;
            this.cWysokiGenerator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cWysokiGenerator.ForeColor = System.Drawing.Color.Yellow;
            this.cWysokiGenerator.Location = new System.Drawing.Point(670, 18);
            this.cWysokiGenerator.Name = "cWysokiGenerator";
            this.cWysokiGenerator.Size = new System.Drawing.Size(15, 14);
            this.cWysokiGenerator.TabIndex = 6;
            this.cWysokiGenerator.UseVisualStyleBackColor = true;
            // 
            // lUlica
            // 
            this.lUlica.AutoSize = true;
            this.lUlica.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lUlica.ForeColor = System.Drawing.Color.Yellow;
            this.lUlica.Location = new System.Drawing.Point(8, 20);
            this.lUlica.Name = "lUlica";
            this.lUlica.Size = new System.Drawing.Size(39, 16);
            this.lUlica.TabIndex = 9;
            this.lUlica.Text = "Ulica";
            // 
            // headerLineStreet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gTytul);
            this.Name = "headerLineStreet";
            this.Size = new System.Drawing.Size(713, 82);
            this.gTytul.ResumeLayout(false);
            this.gTytul.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private mLabel lUlica;
        private mCheckBox cWysokiGenerator;
        private mCheckBox cSzerokiGenerator;
        public System.Windows.Forms.TextBox tLinia;
        private mCheckBox cCentruj;
        private mLabel lNumerDomu;
        public System.Windows.Forms.TextBox tNumerDomu;
        public System.Windows.Forms.TextBox tNumerLokalu;
        private mLabel lNumerLokalu;
        private System.Windows.Forms.GroupBox gTytul;
    }
}
