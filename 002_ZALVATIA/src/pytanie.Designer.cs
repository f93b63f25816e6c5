namespace ZALVATIA
{
    partial class pytanie
    {
        private System.ComponentModel.IContainer components = null;
        private blButton bTak;
        private blButton bNie;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.PictureBox pictureBox1;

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
            this.bTak = new blButton();
            this.bNie = new blButton();
            this.label1 = new System.Windows.Forms.Label();
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // bTak
            // 
            this.bTak.AutoSize = true;
            this.bTak.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
            this.bTak.DialogResult = System.Windows.Forms.DialogResult.Yes;
            this.bTak.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bTak.ForeColor = System.Drawing.Color.Yellow;
            this.bTak.Location = new System.Drawing.Point(80, 185);
            this.bTak.Name = "bTak";
            this.bTak.Size = new System.Drawing.Size(75, 25);
            this.bTak.TabIndex = 1;
            this.bTak.Text = "&Tak";
            this.bTak.UseVisualStyleBackColor = false;
            // 
            // bNie
            // 
            this.bNie.AutoSize = true;
            this.bNie.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
            this.bNie.DialogResult = System.Windows.Forms.DialogResult.No;
            this.bNie.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bNie.ForeColor = System.Drawing.Color.Yellow;
            this.bNie.Location = new System.Drawing.Point(180, 185);
            this.bNie.Name = "bNie";
            this.bNie.Size = new System.Drawing.Size(75, 25);
            this.bNie.TabIndex = 2;
            this.bNie.Text = "&Nie";
            this.bNie.UseVisualStyleBackColor = false;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.label1.ForeColor = System.Drawing.Color.Yellow;
            this.label1.Location = new System.Drawing.Point(34, 97);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 16);
            this.label1.TabIndex = 4;
            this.label1.Text = "label1";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pictureBox1
            // 
            this.pictureBox1.Image = global::ZALVATIA.Properties.Resources.question;
            this.pictureBox1.Location = new System.Drawing.Point(12, 31);
            this.pictureBox1.Name = "pictureBox1";
            this.pictureBox1.Size = new System.Drawing.Size(100, 50);
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabIndex = 5;
            this.pictureBox1.TabStop = false;
            // 
            // pytanie
            // 
            this.AcceptButton = this.bTak;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowOnly;
            this.CancelButton = this.bNie;
            this.ClientSize = new System.Drawing.Size(334, 222);
            this.Controls.Add(this.pictureBox1);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.bTak);
            this.Controls.Add(this.bNie);
            this.MinimumSize = new System.Drawing.Size(100, 100);
            this.Name = "pytanie";
            this.Opacity = 0.95D;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.bTak, 0);
            this.Controls.SetChildIndex(this.bNie, 0);
            this.Controls.SetChildIndex(this.label1, 0);
            this.Controls.SetChildIndex(this.pictureBox1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
