namespace ZALVATIA
{
	partial class headerLineCity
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
            this.tKodPocztowy = new System.Windows.Forms.MaskedTextBox();
            this.lMiejscowosc = new ZALVATIA.mLabel();
            this.lKodPocztowy = new ZALVATIA.mLabel();
            this.cWysokiGenerator = new ZALVATIA.mCheckBox();
            this.cSzerokiGenerator = new ZALVATIA.mCheckBox();
            this.tMiejscowosc = new System.Windows.Forms.TextBox();
            this.cCentruj = new ZALVATIA.mCheckBox();
            this.gTytul = new System.Windows.Forms.GroupBox();
            this.gTytul.SuspendLayout();
            this.SuspendLayout();
            // 
            // tKodPocztowy
            // 
            this.tKodPocztowy.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tKodPocztowy.Location = new System.Drawing.Point(268, 10);
            this.tKodPocztowy.Mask = "00-000";
            this.tKodPocztowy.Name = "tKodPocztowy";
            this.tKodPocztowy.Size = new System.Drawing.Size(142, 21);
            this.tKodPocztowy.TabIndex = 2;
            this.tKodPocztowy.Leave += new System.EventHandler(this.tLinia_Leave);
            // 
            // lMiejscowosc
            // 
            this.lMiejscowosc.AutoSize = true;
            this.lMiejscowosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lMiejscowosc.ForeColor = System.Drawing.Color.Yellow;
            this.lMiejscowosc.Location = new System.Drawing.Point(13, 37);
            this.lMiejscowosc.Name = "lMiejscowosc";
            this.lMiejscowosc.Size = new System.Drawing.Size(86, 16);
            this.lMiejscowosc.TabIndex = 19;
            this.lMiejscowosc.Text = "Miejscowość";
            // 
            // lKodPocztowy
            // 
            this.lKodPocztowy.AutoSize = true;
            this.lKodPocztowy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lKodPocztowy.ForeColor = System.Drawing.Color.Yellow;
            this.lKodPocztowy.Location = new System.Drawing.Point(137, 15);
            this.lKodPocztowy.Name = "lKodPocztowy";
            this.lKodPocztowy.Size = new System.Drawing.Size(91, 16);
            this.lKodPocztowy.TabIndex = 18;
            this.lKodPocztowy.Text = "Kod pocztowy";
            // 
            // cWysokiGenerator
            // 
            this.cWysokiGenerator.AutoSize = true;
            this.cWysokiGenerator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cWysokiGenerator.ForeColor = System.Drawing.Color.Yellow;
            this.cWysokiGenerator.Location = new System.Drawing.Point(671, 19);
            this.cWysokiGenerator.Name = "cWysokiGenerator";
            this.cWysokiGenerator.Size = new System.Drawing.Size(15, 14);
            this.cWysokiGenerator.TabIndex = 5;
            this.cWysokiGenerator.UseVisualStyleBackColor = true;
            // 
            // cSzerokiGenerator
            // 
            this.cSzerokiGenerator.AutoSize = true;
            this.cSzerokiGenerator.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cSzerokiGenerator.ForeColor = System.Drawing.Color.Yellow;
            this.cSzerokiGenerator.Location = new System.Drawing.Point(591, 17);
            this.cSzerokiGenerator.Name = "cSzerokiGenerator";
            this.cSzerokiGenerator.Size = new System.Drawing.Size(15, 14);
            this.cSzerokiGenerator.TabIndex = 4;
            this.cSzerokiGenerator.UseVisualStyleBackColor = true;
            // 
            // tMiejscowosc
            // 
            this.tMiejscowosc.Font = new System.Drawing.Font("Courier New", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.tMiejscowosc.Location = new System.Drawing.Point(122, 35);
            this.tMiejscowosc.MaxLength = 70;
            this.tMiejscowosc.Name = "tMiejscowosc";
            this.tMiejscowosc.Size = new System.Drawing.Size(441, 21);
            this.tMiejscowosc.TabIndex = 3;
            this.tMiejscowosc.Leave += new System.EventHandler(this.tLinia_Leave);
            // 
            // cCentruj
            // 
            this.cCentruj.AutoSize = true;
            this.cCentruj.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cCentruj.ForeColor = System.Drawing.Color.Yellow;
            this.cCentruj.Location = new System.Drawing.Point(68, 18);
            this.cCentruj.Name = "cCentruj";
            this.cCentruj.Size = new System.Drawing.Size(15, 14);
            this.cCentruj.TabIndex = 1;
            this.cCentruj.UseVisualStyleBackColor = true;
            this.cCentruj.CheckedChanged += new System.EventHandler(this.cCentruj_CheckedChanged);
            // 
            // gTytul
            // 
            this.gTytul.Controls.Add(this.tKodPocztowy);
            this.gTytul.Controls.Add(this.cCentruj);
            this.gTytul.Controls.Add(this.lMiejscowosc);
            this.gTytul.Controls.Add(this.tMiejscowosc);
            this.gTytul.Controls.Add(this.lKodPocztowy);
            this.gTytul.Controls.Add(this.cSzerokiGenerator);
            this.gTytul.Controls.Add(this.cWysokiGenerator);
            this.gTytul.ForeColor = System.Drawing.Color.Yellow;
            this.gTytul.Location = new System.Drawing.Point(6, 3);
            this.gTytul.Name = "gTytul";
            this.gTytul.Size = new System.Drawing.Size(702, 62);
            this.gTytul.TabIndex = 20;
            this.gTytul.TabStop = false;
            this.gTytul.Text = "Miejscowość";
            // 
            // headerLineCity
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.gTytul);
            this.Name = "headerLineCity";
            this.Size = new System.Drawing.Size(711, 71);
            this.gTytul.ResumeLayout(false);
            this.gTytul.PerformLayout();
            this.ResumeLayout(false);

		}

		#endregion

        public System.Windows.Forms.MaskedTextBox tKodPocztowy;
        private mLabel lMiejscowosc;
        private mLabel lKodPocztowy;
        private mCheckBox cWysokiGenerator;
        private mCheckBox cSzerokiGenerator;
        public System.Windows.Forms.TextBox tMiejscowosc;
        private mCheckBox cCentruj;
        private System.Windows.Forms.GroupBox gTytul;
    }
}
