/*
 * Builds the printout of a report record from the EVL values under every EDA tag. When the EIL
 * text contains "T NAP BIZONYLATAI", the output shrinks to three labelled counts and a notice.
 * Otherwise every EVL line is printed. In both cases a CNC of "1" adds the interrupted-printout
 * notice.
 */
namespace DalriZa
{
    class znacznikEDN_EDT : znacznik
    {
        public znacznikEDN_EDT() { }
        public znacznikEDN_EDT(System.Xml.XmlNode node)
            : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("EDNdescription");
        }
        public override System.Collections.Generic.List<liniaWydruku> wydruk()
        {
            System.Collections.Generic.List<liniaWydruku> lista = new System.Collections.Generic.List<liniaWydruku>();
            if (!prawidlowaWersja())
            {
                lista.Add(new liniaWydruku(Texts.getText("incorrectVersionError"), true, false));
                return lista;
            }
            znacznik eil = znajdzZnacznik("EIL");
            // EIL must be present. IndexOf > 0 needs the phrase to appear after the first
            // character, so an EIL text that begins with it takes the full-content branch.
            if (eil.wartosc.IndexOf("T NAP BIZONYLATAI") > 0)
            {
                lista.Add(new liniaWydruku(justuj2("Jelentés neve", "Darabszám"), false, false));
                lista.Add(new liniaWydruku(true));
                int i = 0;
                foreach (znacznik zn in listaZnacznikow)
                {
                    if (zn is EDA)
                    {
                        foreach (znacznik znn in zn.lista())
                        {
                            if (znn is EVL)
                            {
                                // i counts EVL values across all EDA tags together. The first
                                // three become the receipt, cancellation and return counts, and
                                // any later ones are ignored.
                                i++;
                                switch (i)
                                {
                                    case 1:
                                        lista.Add(new liniaWydruku(justuj2("NYUGTÁK SZÁMA", znn.wartosc), false, false));
                                        break;
                                    case 2:
                                        lista.Add(new liniaWydruku(justuj2("SZTORNÓK SZÁMA", znn.wartosc), false, false));
                                        break;
                                    case 3:
                                        lista.Add(new liniaWydruku(justuj2("VISSZÁRUK SZÁMA", znn.wartosc), false, false));
                                        break;
                                }
                            }
                        }
                    }
                }
                lista.Add(new liniaWydruku("\n\nA jelentés tartalma nem jeleníthető meg a lehetséges túl hosszú nyomtatás miatt", false, false));
            }
            else
            {
                foreach (znacznik zn in listaZnacznikow)
                {
                    if (zn is EDA)
                    {
                        foreach (znacznik znn in zn.lista())
                        {
                            if (znn is EVL)
                            {

                                // Literal \n sequences in the stored text become real line breaks.
                                // TrimEnd with an empty array removes trailing white space.
                                lista.Add(new liniaWydruku(znn.wartosc.Replace("\\n", "\n").TrimEnd(new char[] { }), false, false));
                            }
                        }
                    }
                }
            }
            znacznik znCNC = znajdzZnacznik("CNC");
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
    }
}
