/*
 * Overrides the professional renderer so that menu bars, drop-downs, items, text, arrows and
 * separators take their colours and pen from constants rather than the system theme. Strip
 * backgrounds and the image margin are filled flat, each item is filled according to whether it is
 * selected, and text and arrow colours are set on the event args before the base drawing runs.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Menu drawing in the program's colours: yellow text on black, the item under the mouse on
    /// the dark green-grey with a red frame.
    /// </summary>
    public class menuRenderer : ToolStripProfessionalRenderer
    {
        protected override void OnRenderToolStripBackground(ToolStripRenderEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(constants.mBackColor))
                e.Graphics.FillRectangle(b, e.AffectedBounds);
        }

        /// <summary>
        /// The image margin gets the same fill as the strip, so no separate icon column shows.
        /// </summary>
        protected override void OnRenderImageMargin(ToolStripRenderEventArgs e)
        {
            using (SolidBrush b = new SolidBrush(constants.mBackColor))
                e.Graphics.FillRectangle(b, e.AffectedBounds);
        }

        protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
        {
            // Only drop-downs get a frame; the top-level menu bar has none. The -1 keeps the right
            // and bottom edges of the frame inside the bounds.
            if (e.ToolStrip is ToolStripDropDown)
                e.Graphics.DrawRectangle(constants.menuPen, 0, 0, e.AffectedBounds.Width - 1, e.AffectedBounds.Height - 1);
        }

        protected override void OnRenderMenuItemBackground(ToolStripItemRenderEventArgs e)
        {
            // Item painting is relative to the item's own origin, so the rectangle starts at
            // Point.Empty.
            Rectangle r = new Rectangle(Point.Empty, e.Item.Size);
            // Pressed is counted too, so an item stays highlighted while pressed as well as while
            // under the mouse.
            bool aktywny = e.Item.Selected || e.Item.Pressed;
            using (SolidBrush b = new SolidBrush(aktywny ? constants.dBackColor : constants.mBackColor))
                e.Graphics.FillRectangle(b, r);
            if (aktywny)
                e.Graphics.DrawRectangle(constants.menuPen, 0, 0, r.Width - 1, r.Height - 1);
        }

        protected override void OnRenderItemText(ToolStripItemTextRenderEventArgs e)
        {
            // Disabled items are drawn in grey.
            e.TextColor = e.Item.Enabled ? constants.mForeColor : Color.Gray;
            base.OnRenderItemText(e);
        }

        protected override void OnRenderArrow(ToolStripArrowRenderEventArgs e)
        {
            e.ArrowColor = constants.mForeColor;
            base.OnRenderArrow(e);
        }

        protected override void OnRenderSeparator(ToolStripSeparatorRenderEventArgs e)
        {
            // The separator is a single line at half the item's height, inset 4 pixels at each
            // end.
            int y = e.Item.Height / 2;
            e.Graphics.DrawLine(constants.menuPen, 4, y, e.Item.Width - 4, y);
        }
    }
}
