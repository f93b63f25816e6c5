/*
 * Builds the printout of a day-opening record: a title, the opening cash deposit for each payment
 * kind, any foreign-currency deposits with their rates, and a footer with cashier, document
 * number, register, time, control code and unique number. wydruk reads the DRC child tags in one
 * pass. It fills a Hashtable of named amounts and a list of _waluta entries, prints the table and
 * then the currencies, and finally walks the top-level ZQQ tags for register and cashier. A comma
 * in the FE1 cash amount switches on euro mode, which sets aktywnaWaluta to " €" and changes how
 * currency amounts are scaled and labelled.
 */
namespace DalriZa
{
    class znacznikCON_COT : znacznik
    {
        public znacznikCON_COT() { }
        public znacznikCON_COT(System.Xml.XmlNode node)
            : base(node) { }

        public override void ustawOpis()
        {
            opis = Texts.getText("CONdescription");
        }

        public override System.Collections.Generic.List<liniaWydruku> wydruk()
        {
            System.Collections.Generic.List<liniaWydruku> lista = new System.Collections.Generic.List<liniaWydruku>();
            // When the version check fails, the list holds only the error line and no tag below is
            // read.
            if (!prawidlowaWersja())
            {
                lista.Add(new liniaWydruku(Texts.getText("incorrectVersionError"), true, false));
                return lista;
            }


            lista.Add(new liniaWydruku("NAPNYITÁS", true, true));
            lista.Add(new liniaWydruku("", false, false));
            lista.Add(new liniaWydruku("NYITÓ PÉNZTÁRI BEFIZETÉS:", false, false));

            // ero marks euro mode and only the FE1 amount sets it, so an FEV group read before FE1
            // in DRC is scaled as if euro mode were off.
            bool ero = false;
            string suma_walucie = "";
            string kurs_wymiany = "";
            string waluta = "";
            string forintban = "";
            // Maps a label to its amount text. Hashtable.Add throws on a repeated key, so DRC may
            // hold one FE1, and each FE3 name (after its EGYEB- prefix is removed) only once.
            System.Collections.Hashtable hashtable = new System.Collections.Hashtable();
            System.Collections.Generic.List<_waluta> lista_walut = new System.Collections.Generic.List<_waluta>();
            znacznik DRC = znajdzZnacznik("DRC");
            if (DRC != null)
            {
                foreach (znacznik znDRC in DRC.lista())
                {
                    if (znDRC is FE1)
                    {
                        hashtable.Add("KÉSZPÉNZ", znDRC.wartosc);
                        // IndexOf(',') > 0 needs a comma after the first character: "12,50" turns
                        // euro mode on, while a value with no comma, or one starting with a comma,
                        // leaves it off.
                        if (znDRC.wartosc.IndexOf(',') > 0)
                        {
                            aktywnaWaluta = " €";
                            ero = true;
                        }
                    }
                    else if (znDRC is FEV)
                    {
                        foreach (znacznik znFEV in znDRC.lista())
                        {
                            // The four fields of one currency may arrive in any order and each is
                            // kept until all are set. CRA is reformatted to at most six decimals
                            // without trailing zeros, so 385.100000 becomes 385.1, and CFT loses
                            // every minus sign.
                            if (znFEV is CAM)
                                suma_walucie = znFEV.wartosc;
                            else if (znFEV is CTY)
                                waluta = znFEV.wartosc;
                            else if (znFEV is CRA)
                                kurs_wymiany = string.Format("{0:0.######}", double.Parse(znFEV.wartosc));
                            else if (znFEV is CFT)
                                forintban = znFEV.wartosc.Replace("-", "");

                            // Once all four fields are non-empty an entry is built and the fields
                            // are cleared, so one FEV can hold several currencies in turn. A group
                            // that lacks a field is never printed.
                            if (suma_walucie != "" && waluta != "" && kurs_wymiany != "" && forintban != "")
                            {
                                _waluta nowaWaluta = new _waluta();
                                if (ero)
                                {
                                    // In euro mode the CFT amount is read as hundredths, so 12345
                                    // becomes 123.45.
                                    forintban = string.Format("{0:0.00}", ((double.Parse(forintban)) / 100));
                                    // In euro mode a HUF entry is renamed Ft and its amount is
                                    // multiplied by 100, so 5 becomes 500. This fits the rate line
                                    // below, which quotes the rate per 100 Ft.
                                    if (waluta.Equals("HUF"))
                                    {
                                        waluta = "Ft";
                                        suma_walucie = string.Format("{0}", double.Parse(suma_walucie) * 100);
                                    }
                                }

                                nowaWaluta.forintban = forintban;
                                nowaWaluta.kursWymiany = kurs_wymiany;
                                nowaWaluta.nazwaWaluty = waluta.Replace("EUR", "€");
                                nowaWaluta.sumaWWalucie = suma_walucie;
                                lista_walut.Add(nowaWaluta);
                                forintban = kurs_wymiany = waluta = suma_walucie = "";
                            }
                        }
                        continue;
                    }
                    else if (znDRC is FE3)
                    {
                        string klucz = "";
                        string wartosc = "";
                        foreach (znacznik znFE3 in znDRC.lista())
                        {
                            if (znFE3 is FEN)
                                klucz = znFE3.wartosc;
                            if (znFE3 is FES)
                                wartosc = znFE3.wartosc;
                            if (klucz != "" && wartosc != "")
                            {
                                // FEN name and FES value pairs are stored with the EGYEB- prefix
                                // stripped. A name or value left without a partner at the end is
                                // dropped.
                                hashtable.Add(klucz.Replace("EGYEB-", ""), wartosc);
                                klucz = wartosc = "";
                            }
                        }
                    }
                }
            }

            // Lines come out in Hashtable enumeration order, which does not follow insertion
            // order. Each label gets the suffix from _aktywnaWaluta().
            foreach (string klucz in hashtable.Keys)
                lista.Add(new liniaWydruku(justuj2(klucz + _aktywnaWaluta() + ":", (string)hashtable[klucz]), false, false));
            if (lista_walut.Count > 0)
            {
                for (int i = 0; i < lista_walut.Count; i++)
                {
                    _waluta wal = lista_walut[i];
                    string w_niniejszym_oznaczone_jako_converted = "";
                    if (wal.nazwaWaluty.Equals("Ft"))
                        w_niniejszym_oznaczone_jako_converted = "100 ";
                    lista.Add(new liniaWydruku(justuj2("KÉSZPÉNZ " + wal.nazwaWaluty + ":", wal.sumaWWalucie), false, false));
                    lista.Add(new liniaWydruku("ÁRFOLYAM: " + wal.kursWymiany + _aktywnaWaluta() + "/" + w_niniejszym_oznaczone_jako_converted + wal.nazwaWaluty, false, false));
                    // The converted amount is labelled EURÓBAN in euro mode and FORINTBAN
                    // otherwise, using the same flag that drove the scaling.
                    if (ero)
                        lista.Add(new liniaWydruku(justuj2("EURÓBAN:", wal.forintban + _aktywnaWaluta()), false, false));
                    else
                        lista.Add(new liniaWydruku(justuj2("FORINTBAN:", wal.forintban + _aktywnaWaluta()), false, false));
                }
            }
            else if (hashtable.Count == 0)
            {
                // A single zero cash line is printed only when there are neither table entries nor
                // currencies.
                lista.Add(new liniaWydruku(justuj2("KÉSZPÉNZ" + aktywnaWaluta, "0"), false, false));
            }
            lista.Add(new liniaWydruku(true));
            string kasa = "";
            string data = "";
            string nazwisko = "";
            string nrKasjera = "";

            foreach (znacznik zn in listaZnacznikow)
            {
                if (zn is ZQQ)
                {
                    // The register line keeps everything from the first '#'; if there is no '#',
                    // everything after the Z01 prefix.
                    if (zn.wartosc.StartsWith("Z01"))
                        kasa = zn.wartosc.Substring(System.Math.Max(zn.wartosc.IndexOf("#"), 3));
                    else if (zn.wartosc.StartsWith("Z02"))
                        nrKasjera = zn.wartosc.Substring(3);
                }
            }

            data = czas();
            // Text after the first '/' in the register value goes before the Z02 cashier number:
            // register "#12/7" and cashier "05" print as "7 05".
            if (kasa.IndexOf('/') >= 0)
                nrKasjera = kasa.Substring(kasa.IndexOf('/') + 1) + " " + nrKasjera;

            lista.Add(new liniaWydruku("PÉNZTÁROS SZÁMA: " + nrKasjera, false, false));
            // DNO must exist and hold an integer, or this throws. The number is zero-padded to
            // four digits, so 42 prints as 0042.
            int numerBizonylatu = int.Parse(znajdzZnacznik("DNO").wartosc);
            lista.Add(new liniaWydruku(justuj2("BIZONYLATSZÁM:", string.Format("{0:0000}", numerBizonylatu)), false, false));
            lista.Add(new liniaWydruku(justuj2(kasa, data), false, false));

            znacznik znNAV = znajdzZnacznik("NAV");
            if (znNAV != null)
                nazwisko = znNAV.wartosc;
            lista.Add(new liniaWydruku("NAV ELLENÖRZÖ KÓD: " + nazwisko, false, true));
            lista.Add(new liniaWydruku("AP " + Form1.numerUnikatowy, false, true));
            znacznik znCNC = znajdzZnacznik("CNC");
            if (znCNC != null)
            {
                // Only a CNC value of exactly "1" appends the interrupted-printout notice between
                // two liniaWydruku(true) lines. Any other value, or no CNC at all, adds nothing.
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
        /// One currency deposit from an FEV group, kept as strings ready for printing.
        /// </summary>
        private class _waluta
        {
            public string nazwaWaluty;
            public string kursWymiany;
            public string sumaWWalucie;
            public string forintban;
        }
    }
}
