using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Yes/no question: ShowDialog answers DialogResult.Yes (Tak) or DialogResult.No (Nie, Esc).
    /// </summary>
    public partial class pytanie : Okno
    {
        public pytanie():base("Pytanie", false, false, false, false)
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedDialog;

            bTak.Focus();
        }

        public pytanie(Okno owner, string s):this() {
            fileFunctions.loguj("p: " + s);
            Owner = owner;
            label1.Text = s;
            Opacity = MainWnd.ustawienia.nieprzezroczystosc;

            // label1 auto-sizes, so centre it only after its text is set; the buttons go below it.
            label1.Location = new Point((Size.Width - label1.Size.Width) / 2, label1.Location.Y);
            int y = label1.Location.Y + label1.Size.Height + 20;
            bTak.Location = new Point(Size.Width / 2 - bTak.Size.Width - 10, y);
            bNie.Location = new Point(Size.Width / 2 + 10, y);
            Size = new Size(Size.Width, y + bTak.Size.Height + 10);

            if(owner==null || !owner.Visible)
                StartPosition = FormStartPosition.CenterScreen;
        }
    }
}
