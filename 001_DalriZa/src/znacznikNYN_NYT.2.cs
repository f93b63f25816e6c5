/*
 * Turns a receipt tag read from XML into printable lines. When CNC is "0", the XML constructor
 * stamps each ITL line item with the order time from czas() and the NSZ number; otherwise it
 * empties the ITL item list. wydruk rebuilds products from the flat sequence of ITL children and
 * prints the regular items, then discount and surcharge blocks grouped by VAT code, then totals,
 * DRC payment lines, ZQQ extras and a footer with NSZ, NAV and the CNC notice. The running total
 * wart links the blocks: discounts are measured against the regular item total, and surcharges
 * against that total after discounts. numer returns the numeric part of NSZ.
 */
using DalriZa;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace DalriZa
{
    class znacznikNYN_NYT : znacznik
    {
        public znacznikNYN_NYT() : base()
        {

        }

        public znacznikNYN_NYT(XmlNode node) : base(node)
        {

            //if not empty order, generate items list with datetimes and numbers
            znacznik itl = znajdzZnacznik("ITL");

            // Only a CNC value of exactly "0" keeps the items and stamps them; any other value
            // goes to the else branch, which empties the ITL item list.
            if (znajdzZnacznik("CNC").wartosc.Equals("0")) //printout not interrupted
            {
                if (itl != null)
                {
                    // czas() must return text in the exact form "yyyy.MM.dd. HH:mm", including the
                    // dot after the day, or ParseExact throws FormatException.
                    DateTime orderDate = DateTime.ParseExact(czas(), "yyyy.MM.dd. HH:mm", CultureInfo.InvariantCulture);
                    string orderNumber = znajdzZnacznik("NSZ").wartosc;
                    List<liniaParagonowa> itemsList = (itl as ITL).listaPozycji;

                    // Every item in the list gets the same time and number.
                    foreach (liniaParagonowa listItem in itemsList)
                    {
                        listItem.dataGodzina = orderDate;
                        listItem.numer = orderNumber;
                    }
                }
            }
            else if (itl != null)
            {
                (itl as ITL).listaPozycji.Clear();
            }
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("NYNdescription");
        }

        public override List<liniaWydruku> wydruk()
        {
            List<liniaWydruku> listaWyd = new List<liniaWydruku>();

            // A failed version check returns only the error line, so none of the receipt layout is
            // produced.
            if (!prawidlowaWersja())
            {
                listaWyd.Add(new liniaWydruku(Texts.getText("incorrectVersionError"), true, false));
                return listaWyd;
            }

            listaWyd.Add(new liniaWydruku("NYUGTA", true, true));
            listaWyd.Add(new liniaWydruku());

            //zbierz linie opisuj¹ce produkty
            znacznik itl = znajdzZnacznik("ITL");
            // These hold the latest value of each kind of ITL child while the flat child sequence
            // is walked. A product is complete once NA, UN, QY, VC and SU are all non-empty.
            string NAstr = "";
            string UNstr = "";
            string QYstr = "";
            string SUstr = "";
            string VCstr = "";
            string PNstr = "";
            string TYstr = "";
            List<liniaParagonowa> produkty = new List<liniaParagonowa>();

            foreach (znacznik temp in itl != null ? itl.lista() : new List<znacznik>())
            {
                if (temp is NA)
                    NAstr = temp.wartosc;
                else if (temp is UN)
                    UNstr = temp.wartosc;
                else if (temp is QY)
                    QYstr = temp.wartosc;
                else if (temp is SU)
                    SUstr = temp.wartosc;
                else if (temp is VC)
                    VCstr = temp.wartosc;
                else if (temp is PN)
                    PNstr = temp.wartosc;
                else if (temp is TY)
                    TYstr = temp.wartosc;

                // The item is built as soon as the last of the five required fields arrives, so
                // their order within an item does not matter. Only those five are reset. PN and TY
                // keep their values into the next item unless overwritten, and a PN or TY that
                // arrives after the fifth field counts toward the next item.
                if (NAstr != "" && UNstr != "" && QYstr != "" && VCstr != "" && SUstr != "")
                {
                    liniaParagonowa tempIt = new liniaParagonowa();
                    tempIt.nazwa = NAstr;
                    // double.Parse uses the current culture, so the decimal separator in UN, QY
                    // and SU must match it.
                    tempIt.cena = double.Parse(UNstr);
                    tempIt.ilosc = double.Parse(QYstr);
                    tempIt.stawka = VCstr;
                    tempIt.wartosc = double.Parse(SUstr);
                    tempIt.typSprzedazy = TYstr;
                    tempIt.numerPLU = PNstr;
                    produkty.Add(tempIt);
                    NAstr = UNstr = QYstr = VCstr = SUstr = "";
                }

            }

            //wygeneruj linie produktów
            double wart = 0;
            foreach (liniaParagonowa item in produkty)
            {
                // Discount and surcharge rows are skipped here and printed in their own blocks
                // below. Only regular items add to wart.
                if (!item.nazwa.StartsWith("R.ENGEDMÉNY") && !item.nazwa.StartsWith("R.FELÁR"))
                {
                    // The right-hand text is the value, the active currency and the VAT code run
                    // together with no spaces.
                    string wartosc = item.wartosc.ToString() + aktywnaWaluta + item.stawka;
                    // Quantities of exactly 1 or -1 get no extra line. Any other quantity prints
                    // "quantity * price" above the name, with at most four decimals on the
                    // quantity, so 2.5 and 300 give "2.5 * 300".
                    if (Math.Abs(item.ilosc) != 1)
                        listaWyd.Add(new liniaWydruku(string.Format("{0:0.####}", item.ilosc) + " * " + item.cena, false, false));

                    // A plain ENGEDMÉNY row of sale type "es" is printed under the name
                    // T.ENG.SZTORNÓ. This renames the item object itself, not a copy.
                    if (item.nazwa.Equals("ENGEDMÉNY") && item.typSprzedazy.Equals("es"))
                        item.nazwa = "T.ENG.SZTORNÓ";

                    // Negative quantities get a marker line above the item: SZTORNÓ for type "s",
                    // GÖNGYÖLEG VISSZAVÉT for type "g", and nothing for other types.
                    if (item.ilosc < 0)
                    {
                        if (item.typSprzedazy == "s")
                        {
                            listaWyd.Add(new liniaWydruku("SZTORNÓ", false, false));
                        }
                        else if (item.typSprzedazy == "g")
                        {
                            listaWyd.Add(new liniaWydruku("GÖNGYÖLEG VISSZAVÉT", false, false));
                        }
                    }

                    listaWyd.Add(new liniaWydruku(justuj2(item.nazwa, wartosc), false, false));

                    wart += item.wartosc;
                }
            }

            //zbierz i wygeneruj linie z upustami na produkty
            SortedDictionary<char, double> stawkiVAT = new SortedDictionary<char, double>();
            // Discount rows are summed overall and also per VAT code, keyed by the first character
            // of stawka. SortedDictionary prints the codes in character order, and stawka must be
            // non-empty or the [0] index throws.
            double sumaProduktow = 0;
            foreach (liniaParagonowa item in produkty)
            {
                if (item.nazwa.StartsWith("R.ENGEDMÉNY"))
                {
                    sumaProduktow += item.wartosc;

                    char ps = item.stawka[0];
                    if (stawkiVAT.ContainsKey(ps))
                    {
                        stawkiVAT[ps] += item.wartosc;
                    }
                    else
                    {
                        stawkiVAT.Add(ps, item.wartosc);
                    }
                }
            }

            // With a nonzero discount, the base shown is wart, the regular item total. The
            // percentage is negated because discounts are negative: wart 1000 and discounts -100
            // give -Math.Round(-10) = 10, printed as R.ENGEDMÉNY(10%). Math.Round rounds halves to
            // even, so 12.5 becomes 12.
            if (sumaProduktow != 0)
            {
                listaWyd.Add(new liniaWydruku(justuj2("ENG.ALAPJA:", wart.ToString()), false, false));
                listaWyd.Add(new liniaWydruku(justuj2("R.ENGEDMÉNY(" + string.Format("{0}", -Math.Round(
                    (100 * sumaProduktow / wart), 0)) + "%)", sumaProduktow.ToString()), false, false));

                foreach (char key in stawkiVAT.Keys)
                {
                    listaWyd.Add(new liniaWydruku(justuj2(
                        "R.ENGEDMÉNY",
                         stawkiVAT[key] + aktywnaWaluta + key.ToString()), false, false));
                    // Discount values are negative, so adding them leaves wart as the item total
                    // after discount, the base of the surcharge block below.
                    wart += stawkiVAT[key];
                }
            }

            //zbierz i wygeneruj linie z narzutami na produkty
            SortedDictionary<char, double> stawkiVAT2 = new SortedDictionary<char, double>();
            // Surcharge rows are collected the same way as discounts, overall and per VAT code.
            double sumaProduktow2 = 0;
            foreach (liniaParagonowa item in produkty)
            {
                if (item.nazwa.StartsWith("R.FELÁR"))
                {
                    sumaProduktow2 += item.wartosc;

                    char ps = item.stawka[0];
                    if (stawkiVAT2.ContainsKey(ps))
                    {
                        stawkiVAT2[ps] += item.wartosc;
                    }
                    else
                    {
                        stawkiVAT2.Add(ps, item.wartosc);
                    }
                }
            }

            // The surcharge base is wart after the discounts were added, so the percentage is
            // taken of the discounted total: a base of 900 with surcharges of 90 gives 10%. There
            // is no negation here because surcharges are positive.
            if (sumaProduktow2 != 0)
            {
                listaWyd.Add(new liniaWydruku(justuj2("FEL.ALAPJA:", wart.ToString()), false, false));
                listaWyd.Add(new liniaWydruku(justuj2("R.FELÁR(" + string.Format("{0}",
                    Math.Round((100 * sumaProduktow2 / wart), 0)) + "%)", sumaProduktow2.ToString()), false, false));

                foreach (char key in stawkiVAT2.Keys)
                {
                    listaWyd.Add(new liniaWydruku(justuj2("R.FELÁR", stawkiVAT2[key] + aktywnaWaluta + key.ToString()), false, false));
                    wart += stawkiVAT2[key];
                }
            }

            // SUM feeds the ÖSSZESEN line and also decides whether the FE1 amount is printed.
            znacznik sum = znajdzZnacznik("SUM");

            //dane platnosci
            znacznik drc = znajdzZnacznik("DRC");
            string kurs = "", hufval = "", isocode = "", hufround = "";
            Hashtable platnosci = new Hashtable();
            string nazwaPlatnoscikarta = "";
            // Each kind of DRC child is handled differently. FE1 holds the amount printed under
            // KÉSZPÉNZ. FE2 is the card amount with minus signs dropped. FE3 holds name and value
            // pairs for other payment types. FEV carries the foreign-currency details.
            foreach (znacznik temp in drc.lista())
            {
                if (temp is FE1)
                {
                    nazwaPlatnoscikarta = temp.wartosc;
                }
                else if (temp is FE2)
                {
                    // Hashtable.Add throws ArgumentException on a duplicate key, so a second FE2,
                    // or an FE3 name repeated or equal to BANKKÁRTYA, ends the printout with an
                    // exception.
                    platnosci.Add("BANKKÁRTYA", temp.wartosc.Replace("-", ""));
                }
                else if (temp is FE3)
                {
                    string tempName = "";
                    string tempPaym = "";

                    foreach (znacznik t in temp.lista())
                    {
                        if (t is FEN)
                        {
                            // FEN names lose the text "EGYEB-". A pair is stored once both FEN and
                            // FES have been seen, in either order, and then both are cleared for
                            // the next pair.
                            tempName = t.wartosc.Replace("EGYEB-", "");
                        }
                        else if (t is FES)
                        {
                            tempPaym = t.wartosc;
                        }

                        if (tempName != "" && tempPaym != "")
                        {
                            platnosci.Add(tempName, tempPaym);
                            tempName = tempPaym = "";
                        }
                    }
                }
                else if (temp is FEV)
                {
                    foreach (znacznik z in temp.lista())
                    {
                        if (z is CAM)
                            kurs = z.wartosc;
                        else if (z is CTY)
                            isocode = z.wartosc;
                        else if (z is CRA)
                            hufval = string.Format("{0:0.######}", double.Parse(z.wartosc)); //max precision = 0.000001
                        else if (z is CFT)
                            hufround = z.wartosc.Replace("-", "");
                    }
                }
            }

            //dane dodatkowe
            znacznik rnd = znajdzZnacznik("RND");
            // Each ZQQ value carries a three-character code in front of its payload, which
            // Substring(3) strips. Z01 gives the label printed beside the time, Z04 a closing
            // text, Z13 wbrt, Z12 buno, Z16 towarcount and Z14 the change.
            string datetime = "", buno = "", wbrt = "", ECRcode = "", towarcount = "", change = "";
            string szoveg = "";

            foreach (znacznik temp in listaZnacznikow)
            {
                if (temp is ZQQ)
                {
                    if (temp.wartosc.StartsWith("Z01"))
                        datetime = temp.wartosc.Substring(3);
                    else if (temp.wartosc.StartsWith("Z04"))
                        szoveg = temp.wartosc.Substring(3);
                    else if (temp.wartosc.StartsWith("Z13"))
                        wbrt = temp.wartosc.Substring(3); //Fizetende
                    else if (temp.wartosc.StartsWith("Z12"))
                        buno = temp.wartosc.Substring(3);
                    else if (temp.wartosc.StartsWith("Z16"))
                        towarcount = temp.wartosc.Substring(3);
                    else if (temp.wartosc.StartsWith("Z14"))
                        change = temp.wartosc.Substring(3); //Visszajáró
                }
            }

            // When both Z16 and Z12 parse as integers, the UTALVANY amount becomes Z16 minus Z12,
            // so 5000 and 3000 give 2000. If either fails to parse, towarcount keeps the raw Z16
            // text.
            int towarsum = 0, buntowarsum = 0;
            if (Int32.TryParse(towarcount, out towarsum) && Int32.TryParse(buno, out buntowarsum))
            {
                towarcount = (towarsum - buntowarsum).ToString();
            }

            listaWyd.Add(new liniaWydruku(true));
            listaWyd.Add(new liniaWydruku(justuj2("ÖSSZESEN", sum.wartosc + _aktywnaWaluta()), false, false));

            // RND must parse as a double. A nonzero rounding adds the KEREKITÉS line followed by
            // the Z13 amount.
            if (double.Parse(rnd.wartosc) != 0)
            {
                listaWyd.Add(new liniaWydruku(justuj2("KEREKITÉS", rnd.wartosc + aktywnaWaluta), false, false));
                listaWyd.Add(new liniaWydruku(justuj2("FIZETENDÖ", wbrt + aktywnaWaluta), false, false));
            }

            // The FE1 amount prints only when it exists, SUM is nonzero and no Z12 value was
            // given. When Z12 is present, its amount takes the KÉSZPÉNZ line further down instead,
            // unless a foreign-currency payment is shown.
            if (nazwaPlatnoscikarta != "" && double.Parse(sum.wartosc) != 0 && buno == "")
            {
                listaWyd.Add(new liniaWydruku(justuj2("KÉSZPÉNZ", nazwaPlatnoscikarta + _aktywnaWaluta()), false, false));
            }

            // Hashtable does not keep insertion order, so card and other payment lines may print
            // in any order.
            foreach (string key in platnosci.Keys)
            {
                listaWyd.Add(new liniaWydruku(justuj2(key, platnosci[key] + _aktywnaWaluta()), false, false));
            }

            // A CAM value switches to the foreign-currency layout, with EUR shown as €. It takes
            // priority over the Z12 cash line and also suppresses the UTALVANY line.
            if (kurs != "")
            {
                listaWyd.Add(new liniaWydruku(("KÉSZPÉNZ" + "     " + kurs + " " + isocode.Replace("EUR", "€")), false, false));
                listaWyd.Add(new liniaWydruku(("ÁRFOLYAM: " + hufval + aktywnaWaluta + "/" + isocode.Replace("EUR", "€")), false, false));
                listaWyd.Add(new liniaWydruku(justuj2("FORINTBAN", hufround + aktywnaWaluta), false, false));
            }
            else if (buno != "")
            {
                listaWyd.Add(new liniaWydruku(justuj2("KÉSZPÉNZ", buno + _aktywnaWaluta()), false, false));
            }

            if (towarcount != "" && towarcount != "0" && kurs == "")
            {
                listaWyd.Add(new liniaWydruku(justuj2("UTALVANY", towarcount + aktywnaWaluta), false, false));
            }

            if (change != "")
            {
                listaWyd.Add(new liniaWydruku(justuj2("VISSZAJÁRÓ", change + _aktywnaWaluta()), false, false));
            }

            listaWyd.Add(new liniaWydruku(true));

            if (szoveg != "")
            {
                listaWyd.Add(new liniaWydruku(szoveg, false, false));
            }

            znacznik nsz = znajdzZnacznik("NSZ");

            listaWyd.Add(new liniaWydruku(justuj2("NYUGTASZÁM:", nsz.wartosc), false, false));
            string dateTime = czas();
            // The Z01 text is the left label and czas() supplies the right-hand value.
            listaWyd.Add(new liniaWydruku(justuj2(datetime, dateTime), false, false));

            znacznik nav = znajdzZnacznik("NAV");
            listaWyd.Add(new liniaWydruku("NAV ELLENÖRZÖ KÓD: " + nav.wartosc, false, true));

            listaWyd.Add(new liniaWydruku("AP " + Form1.numerUnikatowy, false, true));

            znacznik cnc = znajdzZnacznik("CNC");
            if (cnc != null)
            {
                // A CNC of "1" places the interruption notice between two lines built with the
                // bool constructor.
                if (cnc.wartosc == "1") //printout interrupted
                {
                    listaWyd.Add(new liniaWydruku(true));
                    listaWyd.Add(new liniaWydruku(Texts.getText("printoutInterrupted"), false, true));
                    listaWyd.Add(new liniaWydruku(true));
                }
            }

            // Any discount or surcharge block adds four empty lines and then the discount notice
            // text.
            if (sumaProduktow != 0 || sumaProduktow2 != 0)
            {
                listaWyd.Add(new liniaWydruku());
                listaWyd.Add(new liniaWydruku());
                listaWyd.Add(new liniaWydruku());
                listaWyd.Add(new liniaWydruku());
                listaWyd.Add(new liniaWydruku(Texts.getText("inCaseOfDiscountInformation"), false, false));
            }

            return listaWyd;
        }

        public override int numer()
        {
            // Parses the part of NSZ before the first '/', so "0055/2015" yields 55. A non-numeric
            // part throws FormatException.
            return int.Parse(znajdzZnacznik("NSZ").wartosc.Split('/')[0]); //npp. 0055/2015 => 0055
        }
    }
}
