namespace DalriZa
{
    partial class Splash
    {
        private System.ComponentModel.IContainer components = null;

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
            this.progres = new System.Windows.Forms.ProgressBar();
            this.panel1 = new System.Windows.Forms.Panel();
            this.bZamknij = new System.Windows.Forms.Button();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // progres
            // 
            this.progres.ForeColor = System.Drawing.Color.ForestGreen;
            this.progres.Location = new System.Drawing.Point(4, 3);
            this.progres.Name = "progres";
            this.progres.Size = new System.Drawing.Size(275, 23);
            this.progres.Style = System.Windows.Forms.ProgressBarStyle.Continuous;
            this.progres.TabIndex = 1;
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.Black;
            this.panel1.Controls.Add(this.progres);
            this.panel1.Location = new System.Drawing.Point(13, 18);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(282, 29);
            this.panel1.TabIndex = 4;
            // 
            // bZamknij
            // 
            this.bZamknij.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.bZamknij.AutoEllipsis = true;
            this.bZamknij.BackColor = System.Drawing.Color.Red;
            this.bZamknij.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bZamknij.Font = new System.Drawing.Font("Microsoft Sans Serif", 3.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.bZamknij.Location = new System.Drawing.Point(292, 0);
            this.bZamknij.Margin = new System.Windows.Forms.Padding(0);
            this.bZamknij.Name = "bZamknij";
            this.bZamknij.Size = new System.Drawing.Size(15, 15);
            this.bZamknij.TabIndex = 5;
            this.bZamknij.Text = "x";
            this.bZamknij.UseVisualStyleBackColor = false;
            this.bZamknij.Click += new System.EventHandler(this.bZamknij_Click);
            // 
            // Splash
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.PowderBlue;
            this.ClientSize = new System.Drawing.Size(307, 59);
            this.ControlBox = false;
            this.Controls.Add(this.bZamknij);
            this.Controls.Add(this.panel1);
            this.Cursor = System.Windows.Forms.Cursors.WaitCursor;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Splash";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Activated += new System.EventHandler(this.Splash_Activated);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Splash_FormClosing);
            this.Load += new System.EventHandler(this.Splash_Load);
            this.Shown += new System.EventHandler(this.Splash_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Splash_KeyDown);
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
        }

        public System.Windows.Forms.ProgressBar progres;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Button bZamknij;
    }
}
