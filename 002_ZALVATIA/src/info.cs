/*
 * Shows a message in a small dialog built on Okno. Each public overload runs the text constructor,
 * which logs the message, centres the label and OK button, and can keep OK disabled for a set
 * number of seconds. It then moves OK down for messages over two lines and fits the height to the
 * button. The bool and infoSize overloads run after that and only change text alignment or font.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    public enum infoSize
    {
        Small
    }

    public partial class info : Okno
    {
        Timer timer = null;

        public info():base("Informacja", false, false, false, false)
        {
            InitializeComponent();
            FormBorderStyle = FormBorderStyle.FixedDialog;

            bOK.Focus();
        }

        
        public info(Okno owner, string s, int timeToEnable=0):this() {
            if (MainWnd.logowanie) fileFunctions.loguj("info="+s);
            Owner = owner;
            label1.Text = s;
            fileFunctions.loguj("i: " + s);
            Opacity = MainWnd.ustawienia.nieprzezroczystosc;

            // Centres horizontally: a 334 px form with a 44 px label gives X = 145.
            label1.Location = new Point((Size.Width - label1.Size.Width) / 2, label1.Location.Y);
            bOK.Location = new Point((Size.Width - bOK.Size.Width) / 2, bOK.Location.Y);
            // Only positive values start the timer; 3 gives 3000 ms. The first tick enables OK and
            // stops the timer, so it fires once.
            if (timeToEnable > 0) {
                bOK.Enabled = false;
                timer = new Timer();
                timer.Interval = timeToEnable * 1000;
                timer.Tick += new EventHandler((sender, e) => {
                    bOK.Enabled = true;
                    timer.Stop();
                    timer = null;
                });
                timer.Start();
            }

            int ile = s.Split('\n').Length;
            // Four lines push the button 24 px lower (4 × 6).
            if (ile > 2)
                bOK.Location = new Point((Size.Width - bOK.Size.Width) / 2, bOK.Location.Y + ile * 6);

            // Must follow the button moves: the height ends 10 px below the button.
            Size = new Size(Size.Width, bOK.Location.Y + bOK.Size.Height + 10);

            if(owner==null || (owner!=null && !owner.Visible))
                StartPosition = FormStartPosition.CenterScreen;
        }

        /// <summary>
        /// Whatever centruj holds, this overload left-aligns the text.
        /// </summary>
        public info(Okno owner, string s, bool centruj):this(owner, s, 0) {
            label1.TextAlign = ContentAlignment.MiddleLeft;
        }

        /// <summary>
        /// infoSize.Small shows the text in a smaller font, for long messages.
        /// </summary>
        public info(Okno owner, string s, infoSize rozmiar):this(owner, s, 0) {
            if (rozmiar == infoSize.Small) {
                // The label auto-sizes, so a new font changes its width and it is centred again.
                label1.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
                label1.Location = new Point((Size.Width - label1.Size.Width) / 2, label1.Location.Y);
            }
        }
           
        private void blButton1_Click(object sender, EventArgs e)
        {
            zamknij();
        }

        private void info_FormClosed(object sender, FormClosedEventArgs e)
        {
        }
       
    }
}
