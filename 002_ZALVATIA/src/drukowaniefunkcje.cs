/*
 * Models a single receipt line: its value, with an optional discount or surcharge and optional
 * pharmacy data. It also gives a readable summary and packs the line into a pipe-delimited string
 * of one-letter tags. getValue writes those tags and the string constructor reads them back. The
 * constructor builds the discount and pharmacy objects locally and assigns them only after every
 * tag has been read. Numeric fields are held as strings and parsed when used, and opis calls
 * przelicz first so wartosc is current before it is shown.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Printing;
using System.Net.NetworkInformation;
using System.Security.Cryptography.X509Certificates;
using System.Security.Cryptography;
using System.Management;

namespace ZALVATIA
{
    public class receiptLineObject
    {
        public string nazwa;
        public string stawka;
        public string ilosc;
        public string jednostka;
        public string cena;
        public discountSurchargeObject rabat;
        public string liniaOpisu1;
        public string liniaOpisu2;
        public string liniaOpisu3;
        public string wartosc;
        public bool wylaczZRabatu;
        public bool pozycjaApteczna;
        public receiptLineObjectPharmacy danePozycjiAptecznej;
        public bool rozliczZaliczke;
        public decimal wartoscZaliczki;
        /// <summary>
        /// Returns true when quantity times price is below the post-refund value, e.g. 2 * 3.50 =
        /// 7.00 against 8.00 gives true. It parses with Double.Parse in the current culture rather
        /// than constants.parseDouble.
        /// </summary>
        public bool czyWartoscAptecznaWiekszaOdWartosciPozycji()
        {
            return Double.Parse(this.ilosc) * Double.Parse(this.cena) < Double.Parse(danePozycjiAptecznej.wartoscPoRefundacji);
        }
        /// <summary>
        /// Recomputes wartosc from ilosc, cena and rabat. Type 1 takes the fixed kwota off and type
        /// 2 takes procent percent off. Type 3 adds kwota, and any other nonzero type adds procent
        /// percent.
        /// </summary>
        public void przelicz()
        {
            bool czyznizka = false;
            double z = 0;
            double p = 0;

            if (rabat.typ == 1 || rabat.typ == 2)
                { czyznizka = true; }

            // Only one of z and p is nonzero for a given type, so at most one adjustment changes
            // l.
            if (rabat.typ == 1 || rabat.typ == 3)
                { z = constants.parseDouble(rabat.kwota); }
            else
                { p = constants.parseDouble(rabat.procent); }

            double l = constants.parseDouble(this.ilosc) * constants.parseDouble(this.cena);

            // Type 0 means no adjustment, and wylaczZRabatu exempts the line entirely. Example:
            // ilosc 2, cena 10, type 2, procent 10 gives 20 - 2 = 18.
            if (rabat.typ != 0 && !wylaczZRabatu)
            {
                if (czyznizka)
                {
                    l -= z; l -= ((l * p) / 100);
                }
                else
                {
                    l += z; l += ((l * p) / 100);
                }
            }

            // Rounded to two decimals with the current culture's separator.
            this.wartosc = String.Format("{0:0.00}", l);
        }
        public string opis()
        {
            this.przelicz();
            // The advance suffix is appended inside the parentheses for every kind of line.
            string o =  rozliczZaliczke ? (", zaliczka " + String.Format("{0:0.00}", wartoscZaliczki)) : "";
            // Pharmacy lines get an "(a)" prefix. Refunded ones show wartoscPoRefundacji instead
            // of the computed wartosc, giving e.g. "(a)X ; 2 * 3.50 ; B (= 8.00)".
            return (pozycjaApteczna ?
                   (danePozycjiAptecznej.refundacja ? ("(a)" + this.nazwa + " ; " + this.ilosc + " * " + this.cena + " ; " + this.stawka + " (= " + danePozycjiAptecznej.wartoscPoRefundacji + o + ")") :
                   ("(a)" + this.nazwa + " ; " + this.ilosc + " * " + this.cena + " ; " + this.stawka + " (= " + this.wartosc + o + ")")) :
                   (this.nazwa + " ; " + this.ilosc + " * " + this.cena + " ; " + this.stawka + " (= " + this.wartosc + o + ")"));
        }
        public string getValue()
        {
            // Reads danePozycjiAptecznej unconditionally, so it must be non-null even for ordinary
            // lines.
            string pharmacy = "|a" + (danePozycjiAptecznej.refundacja ? "1" : "0") +
                                 "|b" + danePozycjiAptecznej.znizkaWartosciPozycji +
                                 "|c" + danePozycjiAptecznej.typRecepty +
                                 "|d" + danePozycjiAptecznej.wartoscPoRefundacji +
                                 "|e" + (danePozycjiAptecznej.korzystaZBuforaWycen ? "1" : "0") +
                                 "|f" + danePozycjiAptecznej.numerRecepty +
                                 "|z" + (pozycjaApteczna ? "1" : "0");

            // Values are written unescaped, so any '|' inside a field would be read back as extra
            // tags.
            return "A" + this.nazwa + "|B" + this.stawka + "|C" + this.ilosc +
                   "|D" + this.jednostka + "|E" + this.cena + "|F" +
                   rabat.kwota + "|G" + rabat.procent + "|H" + rabat.typ + "|I" +
                   rabat.opis + "|J" + (wylaczZRabatu ? "1" : "0") + "|X" + this.liniaOpisu1 +
                   "|Y" + this.liniaOpisu2 + "|Z" + this.liniaOpisu3 + pharmacy + "|P" + (rozliczZaliczke ? "1" : "0") + "|Q" + wartoscZaliczki;
        }
        public receiptLineObject() {}
        /// <summary>
        /// If any tag fails, e.g. a non-integer H value or an empty segment from a doubled or
        /// trailing '|', the exception is only logged. In that case rabat and danePozycjiAptecznej
        /// are left unassigned.
        /// </summary>
        public receiptLineObject(string dane)
        {
            try
            {
                discountSurchargeObject sr = new discountSurchargeObject();
                receiptLineObjectPharmacy pharmacy = new receiptLineObjectPharmacy();

                string[] tab = dane.Split('|');

                foreach (string tag in tab)
                {
                    // Each segment's first character selects the field and the remainder is its
                    // value.
                    char t = tag[0];
                    string value = tag.Substring(1);

                    switch (t)
                    {
                        case 'A': this.nazwa = value; break;
                        case 'B': this.stawka = value; break;
                        // The quantity is normalised rather than copied, e.g. "1.50000" becomes
                        // "1.5". It keeps up to five decimals when comm.zetaLubD10() is true and
                        // up to seven otherwise.
                        case 'C': {
                                String iformat = "0.#####";
                                String iformat2 = "0.#######";
                                double val;
                                val = constants.parseDouble(value);
                                if (comm.zetaLubD10())
                                {
                                    this.ilosc = String.Format("{0:" + iformat + "}", val);
                                }
                                else
                                {
                                    this.ilosc = String.Format("{0:" + iformat2 + "}", val);
                                }
                            } break;
                        case 'D': this.jednostka = value; break;
                        case 'E': this.cena = value; break;
                        case 'F': sr.kwota = value; break;
                        case 'G': sr.procent = value; break;
                        case 'H': sr.typ = Int32.Parse(value); break;
                        case 'I': sr.opis = value; break;
                        case 'J': this.wylaczZRabatu = (value == "1"); break;
                        case 'X': this.liniaOpisu1 = value; break;
                        case 'Y': this.liniaOpisu2 = value; break;
                        case 'Z': this.liniaOpisu3 = value; break;
                        case 'a': pharmacy.refundacja = (value == "1"); break;
                        case 'b': pharmacy.znizkaWartosciPozycji = value; break;
                        case 'c': pharmacy.typRecepty = value; break;
                        case 'd': pharmacy.wartoscPoRefundacji = value; break;
                        case 'e': pharmacy.korzystaZBuforaWycen = (value == "1"); break;
                        case 'f': pharmacy.numerRecepty = value; break;
                        case 'z': this.pozycjaApteczna = (value == "1"); break;
                        case 'P': this.rozliczZaliczke = (value == "1"); break;
                        // Decimal.Parse uses the current culture, unlike the constants.parseDouble
                        // call above.
                        case 'Q': this.wartoscZaliczki = Decimal.Parse(value); break;
                        // Unknown tags are ignored, so strings carrying extra tags still load.
                        default: break;
                    }
                }

                this.rabat = sr;
                this.danePozycjiAptecznej = pharmacy;
            }
            catch (Exception ex) { fileFunctions.loguj(ex.ToString()); }
        }
    }
    /// <summary>
    /// Pharmacy details for a line. The string fields start empty and both flags start false, so a
    /// line with no lowercase tags still serialises cleanly.
    /// </summary>
    public class receiptLineObjectPharmacy
    {
        public bool refundacja;
        public String znizkaWartosciPozycji = "";
        public String typRecepty = "";
        public String numerRecepty = "";
        public String wartoscPoRefundacji = "";
        public bool korzystaZBuforaWycen = false;
    }
}
