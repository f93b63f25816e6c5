using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Flat button in the program's colours: yellow text on the dark green-grey of constants.dBackColor.
    /// </summary>
    public class blButton : Button
    {
        public blButton()
        {
            FlatStyle = FlatStyle.Flat;
            BackColor = constants.dBackColor;
            ForeColor = constants.mForeColor;
            UseVisualStyleBackColor = false;
        }
    }
}
