/*
 * Error dialog that logs its message, shows it centred under an error picture, and resizes itself
 * so OK sits just below the text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    public partial class blad : Okno
    {
        public blad():base("Błąd", false, false, false, false)
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedDialog;

            bOK.Focus();
        }

        public blad(Okno owner, string s):this() {
            fileFunctions.loguj("b: " + s);
            Owner = owner;
            label1.Text = s;
            Opacity = MainWnd.ustawienia.nieprzezroczystosc;

            // label1 auto-sizes, so centre it only after its text is set.
            label1.Location = new Point((Size.Width - label1.Size.Width) / 2, label1.Location.Y);
            // OK goes 20 px below the label and the form ends 10 px below OK: a one-line label at
            // Y 97 and 16 high puts OK at Y 133, and a 25-high button makes the height 168.
            bOK.Location = new Point((Size.Width - bOK.Size.Width) / 2, label1.Location.Y + label1.Size.Height + 20);
            Size = new Size(Size.Width, bOK.Location.Y + bOK.Size.Height + 10);

            if(owner==null || !owner.Visible)
                StartPosition = FormStartPosition.CenterScreen;
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            zamknij();
        }
    }
}
