/*
 * Owner-drawn tab strip. For each tab header, the DrawItem handler fills the tab rectangle with
 * the dialog background color and centers the caption in the menu text color.
 */
using System.Windows.Forms;

namespace ZALVATIA
{
    public partial class mTabControl : TabControl
    {
        public mTabControl()
        {
            InitializeComponent();
        }
        private void mTabControl_DrawItem(System.Object sender, System.Windows.Forms.DrawItemEventArgs e)
        {
            TabPage thisTab = TabPages[e.Index];
            // The page's own BackColor is also set here, so every drawn tab page gets the dialog
            // background.
            thisTab.BackColor = constants.dBackColor;
            System.Drawing.RectangleF tabTextArea = (System.Drawing.RectangleF)this.GetTabRect(e.Index);
            System.Drawing.SolidBrush TabBackgroundBrush = new System.Drawing.SolidBrush(constants.dBackColor);
            System.Drawing.SolidBrush TabTextBrush = new System.Drawing.SolidBrush(constants.menuForeColor);
            System.Drawing.StringFormat sf = new System.Drawing.StringFormat();
            sf.Alignment = System.Drawing.StringAlignment.Center;
            sf.LineAlignment = System.Drawing.StringAlignment.Center;
            if (System.Convert.ToBoolean((e.State & System.Windows.Forms.DrawItemState.Selected)))
            {
                TabBackgroundBrush.Color = constants.dBackColor;
                TabTextBrush.Color = constants.mForeColor;
                // The selected tab switches to mForeColor text and grows by one pixel on each
                // side. An 80 by 20 header becomes 82 by 22 and starts one pixel further up and to
                // the left.
                tabTextArea.Inflate(1, 1);
            }
            e.Graphics.FillRectangle(TabBackgroundBrush, tabTextArea);
            e.Graphics.DrawString(thisTab.Text, e.Font, TabTextBrush, tabTextArea, sf);
            TabBackgroundBrush.Dispose();
            TabTextBrush.Dispose();
        }
    }
}
