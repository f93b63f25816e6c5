/*
 * Drop-down list painted entirely by its own code: yellow on black, turquoise while focused and
 * gray when disabled, with a hand-drawn border and arrow. Because UserPaint is on, the picture
 * changes only when the control is repainted. For that reason the event handlers call
 * Invalidate(true) after every change of selection, text, style or focus. The layout handler also
 * forces the first item to be selected.
 */
using System.Windows.Forms;
using System.Drawing;

namespace ZALVATIA
{
    public partial class mComboBox : ComboBox
    {
        public mComboBox()
        {
            InitializeComponent();
            SetStyle(ControlStyles.UserPaint, true);
            this.BackColor = Color.Black;
            this.ForeColor = Color.Yellow;
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            var tria = this.ClientRectangle;
            // Four points trace a closed downward triangle, with the last point repeating the
            // first so that DrawLines closes the outline. At a width of 121 the corners sit at x
            // 101, 113 and 107, with y at 5 and 14.
            var p = new Point[4];
            p[0] = new Point(tria.Right - 20, 5);
            p[1] = new Point(tria.Right - 8, 5);
            p[2] = new Point(tria.Right - 14, 14);
            p[3] = p[0];
            var gr = e.Graphics;
            if (this.Enabled)
            {
                Brush brush = Brushes.Yellow;
                Pen pen = Pens.Yellow;
                if (this.Focused)
                {
                    brush = Brushes.Turquoise;
                    pen = Pens.Turquoise;
                    // ForeColor is switched here, during painting, so the text color follows focus
                    // on each repaint.
                    this.ForeColor = Color.Turquoise;
                }
                else
                {
                    this.ForeColor = Color.Yellow;
                }

                gr.DrawRectangle(pen,new Rectangle(tria.X,tria.Y,tria.Width-1,tria.Height-1));
                gr.DrawString(Text, Font, brush, new PointF(1, 3));
                gr.DrawLines(pen, p);
            }
            else
            {
                gr.DrawRectangle(Pens.Gray, new Rectangle(tria.X, tria.Y, tria.Width - 1, tria.Height - 1));
                gr.DrawString(this.Text, Font, Brushes.Gray, new PointF(1, 3));
                gr.DrawLines(Pens.Gray, p);
            }

        }
                
        protected override void OnPaintBackground(PaintEventArgs e)
        {
            base.OnPaintBackground(e);
            Rectangle tria = e.ClipRectangle;
            Graphics gg = e.Graphics;
            // Fills only the clip rectangle with BackColor, laying the black background under the
            // custom drawing.
            SolidBrush brush = new SolidBrush(this.BackColor);
            gg.FillRectangle(brush, tria);
        }

        private void mComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            Invalidate(true);
        }

        private void mComboBox_TextChanged(object sender, System.EventArgs e)
        {
           Invalidate(true);
        }

        private void mComboBox_SelectedValueChanged(object sender, System.EventArgs e)
        {
            Invalidate(true);
        }

        private void mComboBox_MouseMove(object sender, MouseEventArgs e)
        {
        }

        private void mComboBox_DropDownStyleChanged(object sender, System.EventArgs e)
        {
            Invalidate(true);
        }

        private void mComboBox_DrawItem(object sender, DrawItemEventArgs e)
        {

        }

        private void mComboBox_Leave(object sender, System.EventArgs e)
        {
            Invalidate(true);
        }

        private void mComboBox_DropDownClosed(object sender, System.EventArgs e)
        {
            Invalidate(true);
        }

        private void mComboBox_Enter(object sender, System.EventArgs e)
        {
            Invalidate(true);
        }

        /// <summary>
        /// Runs on every layout pass, not just the first. Whenever the list holds items it selects
        /// item 0, replacing any earlier selection each time layout happens.
        /// </summary>
        private void mComboBox_Layout(object sender, LayoutEventArgs e)
        {
            if (this.Items.Count > 0)
                this.SelectedItem = this.Items[0];

        }
    }
}
