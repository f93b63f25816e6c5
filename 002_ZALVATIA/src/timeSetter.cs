using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Time field of hours, minutes and seconds. The value is in seconds, kept within
    /// minValue..maxValue; WartoscPoczatkowa sets the shown time as "h:m:s" ("0:15:0" is 900 s).
    /// Mouse releases on the parts are passed on as the control's own, so the owner's MouseUp
    /// handler sees the whole control.
    /// </summary>
    public class timeSetter : UserControl
    {
        mNumericUpDown nGodziny;
        mNumericUpDown nMinuty;
        mNumericUpDown nSekundy;
        Form rodzic;
        decimal min = 0;
        decimal max = 359999;
        string wartoscPoczatkowa = "0:0:0";

        public timeSetter()
        {
            nGodziny = pole(0, 99);
            nMinuty = pole(52, 59);
            nSekundy = pole(104, 59);
            Controls.Add(dwukropek(44));
            Controls.Add(dwukropek(96));
            Size = new Size(154, 32);
            BackColor = Color.Transparent;
            Leave += new EventHandler((sender, e) => pilnujZakresu());
        }

        mNumericUpDown pole(int x, int maks)
        {
            mNumericUpDown n = new mNumericUpDown();
            n.Location = new Point(x, 4);
            n.Size = new Size(44, 20);
            n.Maximum = maks;
            n.MouseUp += new MouseEventHandler((sender, e) =>
                OnMouseUp(new MouseEventArgs(e.Button, e.Clicks, e.X + n.Left, e.Y + n.Top, e.Delta)));
            Controls.Add(n);
            return n;
        }

        mLabel dwukropek(int x)
        {
            mLabel l = new mLabel();
            l.Text = ":";
            l.AutoSize = true;
            l.Location = new Point(x, 6);
            return l;
        }

        public decimal minValue
        {
            get { return min; }
            set { min = value; }
        }

        public decimal maxValue
        {
            get { return max; }
            set { max = value; }
        }

        public string WartoscPoczatkowa
        {
            get { return wartoscPoczatkowa; }
            set
            {
                wartoscPoczatkowa = value;
                string[] c = value.Split(':');
                if (c.Length == 3)
                    ustaw(decimal.Parse(c[0]) * 3600 + decimal.Parse(c[1]) * 60 + decimal.Parse(c[2]));
            }
        }

        /// <summary>
        /// The form that owns this field; the note about a value out of range is shown over it.
        /// </summary>
        public void setRodzic(Form f)
        {
            rodzic = f;
        }

        public decimal getValue()
        {
            return nGodziny.Value * 3600 + nMinuty.Value * 60 + nSekundy.Value;
        }

        /// <summary>
        /// The value as "h:m:s".
        /// </summary>
        public string getValueX()
        {
            return nGodziny.Value + ":" + nMinuty.Value + ":" + nSekundy.Value;
        }

        public void setValue(decimal sekundy)
        {
            ustaw(Math.Min(Math.Max(sekundy, min), max));
        }

        void ustaw(decimal sekundy)
        {
            nGodziny.Value = Math.Min(Math.Floor(sekundy / 3600), nGodziny.Maximum);
            nMinuty.Value = Math.Floor(sekundy % 3600 / 60);
            nSekundy.Value = sekundy % 60;
        }

        void pilnujZakresu()
        {
            decimal v = getValue();
            if (v >= min && v <= max)
                return;
            setValue(v);
            new info(rodzic as Okno, "Dopuszczalny czas: od " + min + " do " + max + " s.\nUstawiono " + getValueX() + ".").ShowDialog();
        }
    }
}
