/*
 * Holds one discount or surcharge setting and converts it to and from a pipe-separated string
 * whose segments start with a letter: A type code, B amount, C percent, D description.
 */
using System;

namespace ZALVATIA
{
    public class discountSurchargeObject
    {
        /// <summary>
        /// typ holds one of these codes.
        /// </summary>
        public const int BEZ_RABATU = 0;
        public const int RABAT_KWOTOWY = 1;
        public const int RABAT_PROCENTOWY = 2;
        public const int NARZUT_KWOTOWY = 3;
        public const int NARZUT_PROCENTOWY = 4;
        public const int WYLACZONA_Z_RABATU = 5;

        public int typ;
        public String kwota;
        public String procent;
        public String opis;

        public discountSurchargeObject()
        {
        }

        /// <summary>
        /// Segments may appear in any order and unknown letters are skipped; for example
        /// "A2|B|C10|Dx" gives typ 2, kwota "", procent "10", opis "x". An empty segment or
        /// non-numeric type throws, is logged, and leaves fields already set in place.
        /// </summary>
        public discountSurchargeObject(String dane)
        {
            try
            {
                String[] split_dane = dane.Split('|');

                foreach (String dana in split_dane)
                {
                    switch (dana[0])
                    {
                        case 'A':

                            this.typ = int.Parse(dana.Substring(1));

                            break;

                        case 'B':

                            this.kwota = dana.Substring(1);

                            break;

                        case 'C':

                            this.procent = dana.Substring(1);

                            break;

                        case 'D':

                            this.opis = dana.Substring(1);

                            break;
                    }
                }
            }
            catch (Exception e)
            {
                fileFunctions.loguj(e.ToString());
            }
        }

        public String getValue()
        {
            // Produces the same layout the string constructor reads, so a null field comes back as
            // an empty string.
            return "A" + this.typ.ToString() + "|B" + this.kwota + "|C" + this.procent + "|D" + this.opis;
        }
    }
}
