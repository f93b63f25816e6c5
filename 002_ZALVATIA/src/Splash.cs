/*
 * Builds a small printer-picture window with a yellow "please wait" label and the wait cursor,
 * without a control box or icon, at the configured opacity and centred on its owner.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Wait window shown modally over the owner while a device operation runs on another thread;
    /// MainWnd closes it when comm.opEnd is set.
    /// </summary>
    public class Splash : Okno
    {
        private IContainer components;
        private PictureBox pictureBox1;
        private mLabel lCzekaj;

        public Splash(Okno owner) : base("Praca z drukarką", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
            // CenterParent from InitializeComponent needs a visible owner, so with no owner or a
            // hidden one the window centres on the screen instead.
            if (owner == null || !owner.Visible)
                StartPosition = FormStartPosition.CenterScreen;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            pictureBox1 = new PictureBox();
            lCzekaj = new mLabel();
            ((ISupportInitialize)pictureBox1).BeginInit();
            SuspendLayout();
            // 
            // pictureBox1
            // 
            pictureBox1.Image = global::ZALVATIA.Properties.Resources.drukarka;
            pictureBox1.Location = new Point(12, 35);
            pictureBox1.Name = "pictureBox1";
            pictureBox1.Size = new Size(80, 60);
            pictureBox1.SizeMode = PictureBoxSizeMode.Zoom;
            pictureBox1.TabIndex = 0;
            pictureBox1.TabStop = false;
            // 
            // lCzekaj
            // 
            lCzekaj.AutoSize = true;
            lCzekaj.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lCzekaj.ForeColor = Color.Yellow;
            lCzekaj.Location = new Point(110, 57);
            lCzekaj.Name = "lCzekaj";
            lCzekaj.Size = new Size(120, 16);
            lCzekaj.TabIndex = 1;
            lCzekaj.Text = "Proszę czekać...";
            // 
            // Splash
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            ClientSize = new Size(280, 115);
            ControlBox = false;
            Controls.Add(lCzekaj);
            Controls.Add(pictureBox1);
            Name = "Splash";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            UseWaitCursor = true;
            Controls.SetChildIndex(pClose, 0);
            Controls.SetChildIndex(pMax, 0);
            Controls.SetChildIndex(pMin, 0);
            Controls.SetChildIndex(pictureBox1, 0);
            Controls.SetChildIndex(lCzekaj, 0);
            ((ISupportInitialize)pictureBox1).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
