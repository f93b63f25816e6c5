using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Text box in the program's colours.
    /// </summary>
    public class TextBoxEx : TextBox
    {
        public TextBoxEx()
        {
            BackColor = constants.mBackColor;
            ForeColor = constants.mForeColor;
        }

        /// <summary>
        /// Centres the text within MaxLength characters by leading spaces, since the text itself is
        /// what gets printed: "AB" in a 6-character field becomes "  AB".
        /// </summary>
        public void centruj()
        {
            string t = Text.Trim();
            int ile = (MaxLength - t.Length) / 2;
            Text = (ile > 0 ? new string(' ', ile) : "") + t;
        }
    }
}
