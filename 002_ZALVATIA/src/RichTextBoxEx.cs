using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Rich text box in the program's colours.
    /// </summary>
    public class RichTextBoxEx : RichTextBox
    {
        public RichTextBoxEx()
        {
            BackColor = constants.mBackColor;
            ForeColor = constants.mForeColor;
        }
    }
}
