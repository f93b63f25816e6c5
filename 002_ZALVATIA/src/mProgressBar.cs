/*
 * Replaces the system-drawn progress bar with a flat drawing: the whole client area is filled in
 * BackColor, then a bar in ForeColor is drawn from the left edge.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Progress bar drawn in its own BackColor and ForeColor.
    /// </summary>
    public class mProgressBar : ProgressBar
    {
        public mProgressBar()
        {
            // UserPaint makes the control call OnPaint below instead of the system drawing.
            SetStyle(ControlStyles.UserPaint, true);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle r = ClientRectangle;
            using (SolidBrush tlo = new SolidBrush(BackColor))
                e.Graphics.FillRectangle(tlo, r);
            // The bar width is proportional to Value. For example, width 200, Minimum 0, Maximum
            // 50 and Value 20 give 200*20/50 = 80. The long product avoids int overflow, and
            // Minimum equal to Maximum gives 0 instead of dividing by zero.
            int szer = Maximum > Minimum ? (int)((long)r.Width * (Value - Minimum) / (Maximum - Minimum)) : 0;
            using (SolidBrush pasek = new SolidBrush(ForeColor))
                e.Graphics.FillRectangle(pasek, 0, 0, szer, r.Height);
        }
    }
}
