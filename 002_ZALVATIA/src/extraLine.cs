/*
 * Converts one extra line between a type code with its data and a "letter|data" string, where A, B
 * and C mark text, C128 and QR and other letters mark graphics; getValue writes the form that the
 * string constructor reads back.
 */
using System;

namespace ZALVATIA
{
    public class extraLine
    {
        public int typ;
        public string dane;
        public const int exTekst = 0;
        public const int exC128 = 1;
        public const int exQR = 2;
        public const int exGrafika = 3;

        public extraLine()
        {
        }

        public extraLine(int typ, string dane)
        {
            this.typ = typ;
            this.dane = dane;
        }

        public extraLine(string danePola)
        {
            try
            {
                // Only the first two fields are used, so "B|12|34" leaves dane as "12".
                String[] tablica = danePola.Split('|');
                if (tablica[0] == "A")
                {
                    typ = exTekst;
                }
                else if (tablica[0] == "B")
                {
                    typ = exC128;
                }
                else if (tablica[0] == "C")
                {
                    typ = exQR;
                }
                else
                {
                    // Any other prefix, including the "D" that getValue writes, gives graphics.
                    typ = exGrafika;
                }

                dane = tablica[1];
            }
            catch (Exception e)
            {
                // Input without '|' fails at the index after typ is set, so the error is logged
                // and dane stays null.
                fileFunctions.loguj(e.ToString());
            }
        }

        public string getValue()
        {
            string w;
            if (typ == exTekst)
            {
                w = "A";
            }
            else
            {
                if (typ == exC128)
                {
                    w = "B";
                }
                else
                {
                    // Every typ other than 0, 1 or 2 is written as "D".
                    if (typ == exQR)
                        w = "C";
                    else
                        w = "D";
                }
            }
            w = w + "|" + dane;
            return w;
        }
    }
}
