using System;

namespace DalriZa
{
    /// <summary>
    /// jedna pozycja paragonu (towar, rabat, narzut, opakowanie)
    /// </summary>
    public class liniaParagonowa
    {
        public string nazwa = "";
        public string stawka = "";
        public string typSprzedazy = "";
        public string numerPLU = "";
        public string numer = "";
        public double cena = 0;
        public double ilosc = 0;
        public double wartosc = 0;
        public DateTime dataGodzina = DateTime.MinValue;
        public object dodatkoweInfo = null;

        public liniaParagonowa()
        {
        }

        public liniaParagonowa(liniaParagonowa lp)
        {
            nazwa = lp.nazwa;
            stawka = lp.stawka;
            typSprzedazy = lp.typSprzedazy;
            numerPLU = lp.numerPLU;
            numer = lp.numer;
            cena = lp.cena;
            ilosc = lp.ilosc;
            wartosc = lp.wartosc;
            dataGodzina = lp.dataGodzina;
            dodatkoweInfo = lp.dodatkoweInfo;
        }

        /// <summary>
        /// data paragonu
        /// </summary>
        public string data()
        {
            return dataGodzina.ToString("yyyy.MM.dd");
        }

        /// <summary>
        /// godzina paragonu
        /// </summary>
        public string godzina()
        {
            return dataGodzina.ToString("HH:mm");
        }

        /// <summary>
        /// numer doby z numeru paragonu, np. 0012/00034 => 12
        /// </summary>
        public int numerDoby()
        {
            string[] numerP = numer.Split('/');
            int n = 0;
            if (!int.TryParse(numerP[0], out n))
                n = int.Parse(numerP[1]);
            return n;
        }

        /// <summary>
        /// rabat lub jego storno (typ e, es, k, ks)
        /// </summary>
        public bool toJestRabat()
        {
            return typSprzedazy.StartsWith("e") || typSprzedazy.StartsWith("k");
        }

        /// <summary>
        /// narzut lub jego storno (typ f, fs)
        /// </summary>
        public bool toJestNarzut()
        {
            return typSprzedazy.StartsWith("f");
        }

        /// <summary>
        /// zwrot opakowania lub jego storno (typ g, gs)
        /// </summary>
        public bool opakowanie()
        {
            return typSprzedazy.StartsWith("g");
        }
    }
}
