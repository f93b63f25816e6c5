using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Label in the program's colours: yellow text on whatever lies behind it.
    /// </summary>
    public class mLabel : Label
    {
        public mLabel()
        {
            ForeColor = constants.mForeColor;
            BackColor = System.Drawing.Color.Transparent;
        }
    }
}
