/*
 * Holds one line with quantity, price, number, a return-or-sale flag and an optional name. It
 * converts to and from a pipe-separated text in which fields are tagged A to E: getValue writes
 * them and the string constructor reads them back. przelicz sets wartosc to the signed value, and
 * opis calls it first, so wartosc is only current after one of those calls.
 */
using System;
using System.IO.Compression;
using System.Security.Cryptography;

using Ionic.Zip;

namespace ZALVATIA
{
    public class packageLineObject
    {
        public string    ilosc;
        public string    cena;
        public int       numer;
        public const int ZWROT = 0;
        public const int SPRZEDAZ = 1;

        /// <summary>
        /// Only ZWROT (0) counts as a return; any other value is treated as a sale.
        /// </summary>
        public int       zwrot;
        public string    wartosc;

        public string nazwa = "";

        public packageLineObject()
        {

        }

        public void przelicz()
        {
            double d = constants.parseDouble(this.ilosc) * constants.parseDouble(this.cena);
            // Example: ilosc 2 and cena 1.5 with zwrot 0 give -3, formatted with two decimals in
            // the current culture.
            if (this.zwrot == ZWROT) d = -d;
            this.wartosc = string.Format("{0:0.00}",d);
        }

        public string opis()
        {
            this.przelicz();
            return "Opakowanie " +
                (string.IsNullOrEmpty(nazwa) ? this.numer.ToString() : this.nazwa) +
                " ; " +
                this.ilosc + " * " + this.cena + " ; " +
                (this.zwrot == ZWROT ? "zwrot" : "sprzedaż") + " (= " + this.wartosc + ")";
        }

        public packageLineObject(string s)
        {
            try
            {
                // The first character of each segment picks the field, and unknown letters are
                // ignored. An empty segment throws at s2[0], which is logged, and the remaining
                // segments are skipped.
                foreach (string s2 in s.Split('|'))
                {
                    switch (s2[0])
                    {
                        case 'A':
                            this.ilosc = s2.Substring(1);
                            break;
                        case 'B':
                            this.cena = s2.Substring(1);
                            break;
                        case 'C':
                            this.numer = int.Parse(s2.Substring(1));
                            break;
                        case 'D':
                            this.zwrot = int.Parse(s2.Substring(1));
                            break;
                        case 'E':
                            this.nazwa = s2.Substring(1);
                            break;
                    }                   
                }
            }

            catch (Exception ee)
            {
                fileFunctions.loguj(ee.ToString());
            }
        }

        public string getValue()
        {
            return
                "A" +
                this.ilosc +
                "|B" +
                this.cena +
                "|C" +
                this.numer.ToString() +
                "|D" +
                this.zwrot.ToString()+
                "|E"+
                this.nazwa;
        }
    }

}
