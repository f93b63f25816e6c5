using System.ComponentModel;
using System.Text;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// IP address box: a masked box of four 3-digit groups (mask "000.000.000.000").
    /// </summary>
    public class poleIP : MaskedTextBox
    {
        public poleIP()
        {
            BackColor = constants.mBackColor;
            ForeColor = constants.mForeColor;
        }

        /// <summary>
        /// The address in its usual form, each group without leading zeros and an empty group read
        /// as 0: "192.168.001.010" gives "192.168.1.10".
        /// </summary>
        public string getText()
        {
            MaskedTextProvider m = MaskedTextProvider;
            StringBuilder sb = new StringBuilder();
            if (m == null)
                sb.Append(Text);
            else
                for (int i = 0; i < m.Length; i++)
                {
                    if (!m.IsEditPosition(i))
                        sb.Append('.');
                    else if (!m.IsAvailablePosition(i) && char.IsDigit(m[i]))
                        sb.Append(m[i]);
                }
            string[] grupy = sb.ToString().Split(new char[] { '.', ',' });
            for (int i = 0; i < grupy.Length; i++)
            {
                int n;
                grupy[i] = int.TryParse(grupy[i], out n) ? n.ToString() : "0";
            }
            return string.Join(".", grupy);
        }
    }
}
