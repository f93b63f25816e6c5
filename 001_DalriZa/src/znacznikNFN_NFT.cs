/*
 * Builds the printout of a daily turnover report: closing number, VAT amounts grouped by rate
 * letter, turnover, surcharge, cancellation, discount and return totals, document counts, grand
 * total, timestamp, control code and unique number. Most values are copied straight from single
 * child tags looked up by name, and each of those tags is expected to be present. numer() exposes
 * the closing number.
 */
namespace DalriZa
{
    class znacznikNFN_NFT : znacznik
    {

        public znacznikNFN_NFT() { }
        public znacznikNFN_NFT(System.Xml.XmlNode node)
            : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("NFNdescription");
        }
        public override System.Collections.Generic.List<liniaWydruku> wydruk()
        {
            System.Collections.Generic.List<liniaWydruku> lista = new System.Collections.Generic.List<liniaWydruku>();
            if (!prawidlowaWersja())
            {
                lista.Add(new liniaWydruku(Texts.getText("incorrectVersionError"), true, false));
                return lista;
            }

            lista.Add(new liniaWydruku("NAPI FORGALMI JELENTES", true, true));
            lista.Add(new liniaWydruku());

            znacznik znZSZ = znajdzZnacznik("ZSZ");
            lista.Add(new liniaWydruku(justuj2("ZÁRÁS SORSZÁMA", znZSZ.wartosc), false, false));
            lista.Add(new liniaWydruku(true));

            znacznik znGYF = znajdzZnacznik("GYF");
            string stawkaVAT = "";
            string wartoscVAT = "";
            // Keyed by the first character of the GYJ rate, this sums the GYE amounts.
            // SortedDictionary prints the keys in ascending order, so pairs A:100 and A:50 print
            // as one A line of 150.
            System.Collections.Generic.SortedDictionary<char, double> tabelaStawekVat = new System.Collections.Generic.SortedDictionary<char, double>();
            foreach (znacznik zn in znGYF.lista())
            {
                if (zn is GYJ)
                    stawkaVAT = zn.wartosc;
                else if (zn is GYE)
                    wartoscVAT = zn.wartosc;
                // A pair is complete once both a GYJ and a GYE have been seen, in either order.
                // The values are then reset, so a last value without a partner is dropped.
                if (stawkaVAT != "" && wartoscVAT != "")
                {
                    char stawka = stawkaVAT[0];
                    if (tabelaStawekVat.ContainsKey(stawka))
                        tabelaStawekVat[stawka] += double.Parse(wartoscVAT);
                    else
                        tabelaStawekVat.Add(stawka, double.Parse(wartoscVAT));
                    stawkaVAT = wartoscVAT = "";
                }
            }
            foreach (char klucz in tabelaStawekVat.Keys)
                lista.Add(new liniaWydruku(justuj2(klucz.ToString(), tabelaStawekVat[klucz].ToString()), false, false));

            lista.Add(new liniaWydruku(true));
            znacznik znNSF = znajdzZnacznik("NSF");
            // Trim strips the spaces around the currency suffix, so " €" prints as "€".
            lista.Add(new liniaWydruku(justuj2("NAPI FORGALOM (" + aktywnaWaluta.Trim() + "):", znNSF.wartosc), false, false));

            znNSF = znajdzZnacznik("NSH");
            lista.Add(new liniaWydruku(justuj2("FELÁR ÖSSZESEN:", znNSF.wartosc), false, false));

            znNSF = znajdzZnacznik("NSS");
            lista.Add(new liniaWydruku(justuj2("SZTORNÓ ÖSSZESEN:", znNSF.wartosc), false, false));

            znNSF = znajdzZnacznik("NSY");
            lista.Add(new liniaWydruku(justuj2("ENGEDMÉNY ÖSSZESEN:", znNSF.wartosc), false, false));

            znacznik znGGY = znajdzZnacznik("GGY");
            // The return total is the first GYE under GGY, or "0" when GGY is missing or has no
            // GYE.
            string gaty = "0";
            if (znGGY != null)
            {
                foreach (znacznik zn in znGGY.lista())
                    if (zn is GYE)
                    {
                        gaty = zn.wartosc;
                        break;
                    }
            }
            lista.Add(new liniaWydruku(justuj2("VISSZÁRU ÖSSZESEN:", gaty), false, false));


            znNSF = znajdzZnacznik("NDB");
            lista.Add(new liniaWydruku(justuj2("NYUGTÁK SZÁMA:", znNSF.wartosc), false, false));

            znNSF = znajdzZnacznik("NES");
            lista.Add(new liniaWydruku(justuj2("EGYSZERÜSITETT SZÁMLÁK SZÁMA:", znNSF.wartosc), false, false));

            lista.Add(new liniaWydruku("NYUGTÁK ÉS EGYSZERÜSITETT", false, false));

            // The combined count adds NDB, the receipt count, to NES, the simplified invoice count.
            znNSF = znajdzZnacznik("NDB");
            // Both counts are parsed as long, so 12 and 3 print 15. A non-numeric value throws.
            lista.Add(new liniaWydruku(justuj2("SZÁMLÁK SZÁMA ÖSSZESEN:", (long.Parse(znNSF.wartosc) + long.Parse(znajdzZnacznik("NES").wartosc)).ToString()), false, false));

            znNSF = znajdzZnacznik("NIR");
            lista.Add(new liniaWydruku(justuj2("MEGSZAKITÁSOK SZÁMA:", znNSF.wartosc), false, false));

            znNSF = znajdzZnacznik("NST");
            lista.Add(new liniaWydruku(justuj2("SZTORNÓ BIZONYLATOK SZÁMA:", znNSF.wartosc), false, false));

            znNSF = znajdzZnacznik("STS");
            lista.Add(new liniaWydruku(justuj2("SZTORNÓ BIZONYLATOK ÖSSZESEN:", znNSF.wartosc), false, false));

            znNSF = znajdzZnacznik("NSW");
            lista.Add(new liniaWydruku(justuj2("VISSZÁRU BIZONYLATOK SZÁMA:", znNSF.wartosc), false, false));

            znNSF = znajdzZnacznik("VSS");
            lista.Add(new liniaWydruku(justuj2("VISZZÁRU BIZONYLATOK ÖSSZESEN:", znNSF.wartosc), false, false));

            lista.Add(new liniaWydruku(true));

            znNSF = znajdzZnacznik("NSG");
            lista.Add(new liniaWydruku(justuj2("GÖNGYÖLITETT FORGALOM (GT)(" + aktywnaWaluta.Trim() + "):", znNSF.wartosc), false, false));

            lista.Add(new liniaWydruku(true));

            znNSF = znajdzZnacznik("DTS");
            // DTS is split on 'T'. The date part gets dots in place of dashes plus a trailing dot,
            // and only the first five characters of the time part are kept. A DTS without 'T'
            // throws on data[1].
            string[] data = znNSF.wartosc.Split(new char[] { 'T' });
            lista.Add(new liniaWydruku(justuj2(data[0].Replace('-', '.') + ".", data[1].Substring(0, 5)), false, false));

            znNSF = znajdzZnacznik("NAV");
            lista.Add(new liniaWydruku("NAV ELLENÖRZÖ KÓD: " + znNSF.wartosc, false, true));
            lista.Add(new liniaWydruku("AP " + Form1.numerUnikatowy, false, true));
            znacznik znCNC = znajdzZnacznik("CNC");
            // Only a CNC of exactly "1" adds the interrupted-printout notice.
            if (znCNC != null)
            {
                if (znCNC.wartosc == "1")
                {
                    lista.Add(new liniaWydruku(true));
                    lista.Add(new liniaWydruku(Texts.getText("printoutInterrupted"), false, true));
                    lista.Add(new liniaWydruku(true));
                }
            }
            return lista;
        }

        /// <summary>
        /// ZSZ must hold an integer, or int.Parse throws.
        /// </summary>
        public override int numer()
        {
            return int.Parse(znajdzZnacznik("ZSZ").wartosc);
        }
    }
}
