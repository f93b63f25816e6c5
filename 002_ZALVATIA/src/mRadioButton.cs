/*
 * Radio button that reads and writes its checked state as "1" or "0", and checks itself only on
 * exactly "1".
 */
using System.Windows.Forms;
namespace ZALVATIA
{
    public partial class mRadioButton : RadioButton
    {
        public mRadioButton()
        {
            InitializeComponent();
        }
        public string getValue()
        {
            return (Checked ? "1"  : "0" );
        }
        public void setValue(string s)
        {
            Checked = (s == "1");
        }

    }
}
