/*
 * Edits a street line with street, house-number and unit-number boxes and converts it to and from
 * a record of one-letter-tagged fields separated by 0x1E. getLine writes a record opening with A,
 * then text fields c, d, e and flags C, D, E, and setLine fills the controls from already split
 * fields by their first letter. centruj aligns all three boxes to the centring box and runs after
 * loading, when a box loses focus and when that box toggles.
 */
using System;
using System.Windows.Forms;

namespace ZALVATIA {
    public partial class headerLineStreet : UserControl {

        public headerLineStreet() {
            InitializeComponent();
        }
        public void centruj() {
            if (cCentruj.Checked) {
                tLinia.TextAlign = tNumerDomu.TextAlign = tNumerLokalu.TextAlign = HorizontalAlignment.Center;
            } else {
                tLinia.TextAlign = tNumerDomu.TextAlign = tNumerLokalu.TextAlign = HorizontalAlignment.Left;
            }
        }
        private void cCentruj_CheckedChanged(object sender, EventArgs e) {
            centruj();
        }
        private string getBool(object b) {
            return (Convert.ToBoolean(b)) ? "1" : "0";
        }

        /// <summary>
        /// Tags are case-sensitive: "c" carries the street text while "C" carries the
        /// wide-generator flag, so changing a letter's case sends the value to another control on
        /// reading.
        /// </summary>
        public string getLine() {
            centruj();
            string text =
                  "A" + "c" + tLinia.Text + "\x001E"                     //@nazwaUlicy Ulica
                + "d" + tNumerDomu.Text + "\x001E"                 //@NumerPosesji Numer Domu
                + "e" + tNumerLokalu.Text + "\x001E"               //@NumerLokalu Numer Lokalu
                + "C" + getBool(cSzerokiGenerator.Checked) + "\x001E"          //szeroki generator
                + "D" + getBool(cWysokiGenerator.Checked) + "\x001E"           //wysoki generator
                + "E" + getBool(cCentruj.Checked);

            // UWAGA: wielkość liter po prefiksie jest BARDZO WAŻNA !!!


            return text;
        }
        /// <summary>
        /// A field "D1 " ticks the high-generator box because the trailing space is trimmed, while
        /// "D0" or "Dx" clears it; prefixes not listed are ignored.
        /// </summary>
        public void setLine(string[] data) {
            string prefix = "", body = "";
            foreach (string e in data) {
                prefix = e.Substring(0, 1);
                body = e.Substring(1).TrimEnd();
                switch(prefix) {
                    case "c": tLinia.Text = body;break;     //String
                    case "d": tNumerDomu.Text = body; break;     //String
                    case "e": tNumerLokalu.Text = body; break;     //String
                    case "C": cSzerokiGenerator.Checked = (body == "1") ? true : false; break;
                    case "D": cWysokiGenerator.Checked = (body == "1") ? true : false; break;
                    case "E": cCentruj.Checked = (body == "1") ? true : false; break;                        //Centrowanie
                }
            }


            // Needed because CheckedChanged fires only when the centring value actually changes,
            // so unchanged flags would leave new text misaligned.
            centruj();
        }
        private void tLinia_Leave(object sender, EventArgs e) {
            centruj();
        }
        /// <summary>
        /// Flipping the box raises CheckedChanged, which realigns all three boxes.
        /// </summary>
        public void zmienCentrowanie() {
            cCentruj.Checked = !cCentruj.Checked;
        }

        public void clear() {
            tLinia.Text = tNumerDomu.Text = tNumerLokalu.Text = "";
            cSzerokiGenerator.Checked = cWysokiGenerator.Checked = false;
            // Centring is the cleared default; the handler realigns only if this changes the box.
            cCentruj.Checked = true;
        }

        public void setTekstPola(string ulica, string numerDomu, string numerLokalu) {
            tLinia.Text = ulica;
            tNumerDomu.Text = numerDomu;
            tNumerLokalu.Text = numerLokalu;
        }
    }
}
