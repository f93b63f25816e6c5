using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Numeric field in the program's colours.
    /// </summary>
    public class mNumericUpDown : NumericUpDown
    {
        public mNumericUpDown()
        {
            BackColor = constants.mBackColor;
            ForeColor = constants.mForeColor;
        }
    }
}
