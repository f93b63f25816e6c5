/*
 * Edits a city and postal-code line and turns it into, or fills it from, a text record of
 * one-letter-tagged fields separated by the 0x1E control character. getLine writes the two texts
 * and three check boxes, and setLine reads already split fields back by their first letter.
 * centruj matches both boxes' text alignment to the centring box, so it runs after loading, on
 * leaving a box and whenever that box toggles.
 */
using System;
using System.Windows.Forms;

namespace ZALVATIA {
    public partial class headerLineCity : UserControl {

        public headerLineCity() {
            InitializeComponent();
        }
        public void centruj() {
            if (cCentruj.Checked) {
                tMiejscowosc.TextAlign = tKodPocztowy.TextAlign = HorizontalAlignment.Center;
            } else {
                tMiejscowosc.TextAlign = tKodPocztowy.TextAlign = HorizontalAlignment.Left;
            }
        }
        private void cCentruj_CheckedChanged(object sender, EventArgs e) {
            centruj();
        }
        private string getBool(object b) {
            return (Convert.ToBoolean(b)) ? "1" : "0";
        }
        /// <summary>
        /// The mask leaves a literal dash in the text, so an untouched box such as "  -   " trims
        /// to "-" and then to "", which counts as missing; an empty box also takes focus so the
        /// user lands on it.
        /// </summary>
        public bool jestKodPocztowy() {
            bool fl = !String.IsNullOrEmpty(tKodPocztowy.Text.Trim().Replace("-", ""));
            if (!fl) tKodPocztowy.Focus();
            return fl;
        }
        public bool jestMiejscowosc() {
            bool fl = !String.IsNullOrEmpty(tMiejscowosc.Text.Trim());
            if (!fl) tMiejscowosc.Focus();
            return fl;
        }
        public string getLine() {
            centruj();
            // With Kraków, 30-001 and only high and centring ticked, this gives "BfKraków",
            // "g30-001", "C0", "D1", "E1" joined by 0x1E; lowercase f and g keep the text fields
            // apart from the uppercase flag tags.
            string text =
                  "B" + "f" + tMiejscowosc.Text + "\x001E"
                + "g" + tKodPocztowy.Text + "\x001E"
                + "C" + getBool(cSzerokiGenerator.Checked) + "\x001E"          //szeroki generator
                + "D" + getBool(cWysokiGenerator.Checked) + "\x001E"           //wysoki generator
                + "E" + getBool(cCentruj.Checked);

            // UWAGA: wielkość liter po prefiksie jest BARDZO WAŻNA !!!


            return text;
        }
        /// <summary>
        /// Each entry's first character picks the target and the rest, with trailing spaces
        /// trimmed, is its value; unknown prefixes are skipped, later duplicates overwrite earlier
        /// ones, and any flag body other than "1" unchecks.
        /// </summary>
        public void setLine(string[] data) {
            string prefix = "", body = "";
            foreach (string e in data) {
                prefix = e.Substring(0, 1);
                body = e.Substring(1).TrimEnd();
                switch(prefix) {
                    case "f": tMiejscowosc.Text = body;break;     //String
                    case "g": tKodPocztowy.Text = body; break;     //String
                    case "C": cSzerokiGenerator.Checked = (body == "1") ? true : false; break;
                    case "D": cWysokiGenerator.Checked = (body == "1") ? true : false; break;
                    case "E": cCentruj.Checked = (body == "1") ? true : false; break;                        //Centrowanie
                }
            }
            // Realigning after the loop covers text loaded while the centring flag kept its value,
            // when CheckedChanged does not fire.
            centruj();
        }
        public void clear() {
            tMiejscowosc.Text = tKodPocztowy.Text = "";
            cSzerokiGenerator.Checked = cWysokiGenerator.Checked = false;
            // Setting centring to true raises CheckedChanged only if it was off, and that handler
            // realigns both boxes.
            cCentruj.Checked = true;
        }
        /// <summary>
        /// Alignment is not refreshed here; it follows on leaving a box or on the next getLine.
        /// </summary>
        public void setTekstPola(string miejscowosc, string kodPocztowy) {
            tMiejscowosc.Text = miejscowosc;
            tKodPocztowy.Text = kodPocztowy;
        }
        private void tLinia_Leave(object sender, EventArgs e) {
            centruj();
        }
        public void zmienCentrowanie() {
            cCentruj.Checked = !cCentruj.Checked;
        }
    }
}
