/*
 * Check box that stores its state as "1" or "0" text and draws over a transparent background,
 * adding a focus marker when it has no caption.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    public partial class mCheckBox : CheckBox
    {
        public mCheckBox()
        {
            InitializeComponent();
            ForeColor = constants.mForeColor;
        }
        public mCheckBox(string text):this()
        {
            Text = text;
        }
        public string getValue() {
            return Checked ? "1" : "0";
        }
        public void setValue( string s)
        {
            // Only the exact string "1" checks the box; null, "true" or any other text unchecks
            // it.
            Checked = (s == "1");
        }
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams baseParams = base.CreateParams;
                baseParams.ExStyle |= 0x20;
                return baseParams;
            }
        }
        protected override void OnPaintBackground(PaintEventArgs e)
        {
        }

        private void mCheckBox_Paint(object sender, PaintEventArgs e)
        {
            var gr = e.Graphics;
            var ba = this.ClientRectangle;
            // With no caption there is no text to show focus, so an 11 by 16 light-yellow
            // rectangle is drawn at the client area's top-left corner.
            if (this.Focused && this.Text == "")
                gr.DrawRectangle(Pens.LightYellow, new Rectangle(ba.X, ba.Y, 11, 16));

        }
    }
}
