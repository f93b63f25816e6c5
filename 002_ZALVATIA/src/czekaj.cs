/*
 * Holds no logic beyond its layout. The window has no control box, stays TopMost, centres on the
 * screen, shows the wait cursor and offers no button, so it cannot be dismissed from its own UI.
 */
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Wait window with no owner, shown while the error report is being gathered and closed by
    /// the code that shows it.
    /// </summary>
    public class czekaj : Okno
    {
        private IContainer components;
        private mLabel lCzekaj;

        public czekaj() : base("Czekaj", false, false, false, false)
        {
            InitializeComponent();
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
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
            lCzekaj = new mLabel();
            SuspendLayout();
            // 
            // lCzekaj
            // 
            lCzekaj.AutoSize = true;
            lCzekaj.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lCzekaj.ForeColor = Color.Yellow;
            lCzekaj.Location = new Point(40, 45);
            lCzekaj.Name = "lCzekaj";
            lCzekaj.Size = new Size(120, 16);
            lCzekaj.TabIndex = 0;
            lCzekaj.Text = "Czekaj, zbieram dane...";
            // 
            // czekaj
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            ClientSize = new Size(260, 90);
            ControlBox = false;
            Controls.Add(lCzekaj);
            Name = "czekaj";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterScreen;
            TopMost = true;
            UseWaitCursor = true;
            Controls.SetChildIndex(pClose, 0);
            Controls.SetChildIndex(pMax, 0);
            Controls.SetChildIndex(pMin, 0);
            Controls.SetChildIndex(lCzekaj, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
