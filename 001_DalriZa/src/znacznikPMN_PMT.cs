/*
 * Builds the printout of a cash-in or cash-out slip. The RSN code picks the heading and the signer
 * label, and the RSN tag's own description supplies the reason line. DRC children give the payment
 * type and amounts, including a foreign-currency block from FEV. ZQQ tags Z01 and Z02 give the
 * time label and the name after the signer label. The slip ends with a signature line, the PMS
 * number, the time, the NAV code, the AP number and the CNC notice.
 */
using DalriZa;
using System;
using System.Collections.Generic;
using System.Xml;

namespace DalriZa
{
    class znacznikPMN_PMT : znacznik
    {
        public znacznikPMN_PMT() : base ()
        {

        }

        public znacznikPMN_PMT(XmlNode node) : base(node)
        {

        }

        public override void ustawOpis()
        {
            opis = Texts.getText("PMNdescription");
        }

        public override List<liniaWydruku> wydruk()
        {
            List<liniaWydruku> ret = new List<liniaWydruku>();
            if (!prawidlowaWersja())
            {
                ret.Add(new liniaWydruku(Texts.getText("incorrectVersionError"), true, false));
                return ret;
            }

            znacznik rsn = znajdzZnacznik("RSN");
            // head stays "???" and desc2 stays empty when RSN is missing or its code falls outside
            // both ranges. paym defaults to KÉSZPÉNZ unless FE2 or FE3 changes it.
            string head = "???", desc = "", desc2 = "", paym = "KÉSZPÉNZ";

            if (rsn != null)
            {
                // RSN must parse as an integer. Codes below 10, negatives included, give
                // BEFIZETÉS, and codes 31 to 49 give KIFIZETÉS. Codes 10 to 30, and 50 and above,
                // keep the defaults.
                int typ = int.Parse(rsn.wartosc);
                if (typ < 10)
                {
                    head = "BEFIZETÉS";
                    desc = "VÁLTÓPÉNZ BEVITEL";
                    desc2 = "ÁTVETTE:";
                }
                else if (typ > 30 && typ < 50) //ZQQ RSN 1 BANKKARTYAS BEFIZETES RSN32 KIFIZETES
                {
                    head = "KIFIZETÉS";
                    desc = "FÖLÖZÉS";
                    desc2 = "ÁTADTA:";
                }
            }

            // desc is replaced here by the RSN description: the text after the first colon,
            // trimmed and upper-cased, so "12: cash in" gives "CASH IN". A colon at position 0 is
            // not cut off.
            znacznik optyp = znajdzZnacznik("RSN");
            if (optyp != null)
            {
                string temp = optyp.opis;
                if (optyp.opis.IndexOf(':') > 0)
                {
                    temp = temp.Substring(temp.IndexOf(':') + 1);
                }
                desc = temp.Trim().ToUpper();
            }

            ret.Add(new liniaWydruku(head, true, true));
            ret.Add(new liniaWydruku(head + " OKA:", false, false));
            ret.Add(new liniaWydruku(desc, false, false));

            znacznik plac2 = znajdzZnacznik("DRC");
            string kurs2 = "", hufval2 = "", isocode2 = "", hufround2 = "";
            string value2 = "";
            string paym2 = "";
            plac2 = znajdzZnacznik("DRC");

            if (plac2 != null)
            {
                // value2 starts as the DRC tag's own value, and a later FE2 or FES replaces it.
                value2 = plac2.wartosc;
                foreach (znacznik temp in plac2.lista())
                {
                    if (temp is FE1)
                    {
                        paym2 = temp.wartosc;
                    }

                    else if (temp is FEV)
                    {
                        foreach (znacznik z in temp.lista())
                        {
                            if (z is CAM)
                                kurs2 = z.wartosc;
                            else if (z is CTY)
                                isocode2 = z.wartosc;
                            else if (z is CRA)
                                hufval2 = string.Format("{0:0.######}", double.Parse(z.wartosc)); //max precision = 0.000001
                            else if (z is CFT)
                                hufround2 = z.wartosc.Replace("-", "");
                        }
                    }
                    else if (temp is FE2)
                    {
                        // FE2 marks the payment as a card payment and stores its absolute value,
                        // so a negative amount prints as positive.
                        value2 = Math.Abs(double.Parse(temp.wartosc)).ToString();
                        paym = "BANKKÁRTYA";
                    }
                    else if (temp is FE3)
                    {
                        foreach (znacznik t in temp.lista())
                        {
                            if (t is FEN)
                            {
                                paym = t.wartosc;
                                // FEN names drop everything up to and including the first '-' when
                                // it is not the first character, so "A-B" gives "B".
                                if (paym.IndexOf('-') > 0)
                                {
                                    paym = paym.Substring(paym.IndexOf('-') + 1);
                                }
                            }
                            else if (t is FES)
                            {
                                value2 = t.wartosc;
                            }
                        }
                    }
                }
            }
            
            // Fizetoeszkoz: Keszpenz/Bankkartya
            ret.Add(new liniaWydruku("FIZETÖESZKÖZ: " + paym, false, false));
            //Osszeg 0,00: 2470.00
            //Árfolyam: 300.000/1EUR
            //6.781 HUF
            if (kurs2 != ""){
                // A CAM value adds three lines: the foreign amount, the rate and the forint amount
                // with minus signs removed. EUR is shown as €.
                ret.Add(new liniaWydruku(justuj2("ÖSSZEG " + isocode2.Replace("EUR", "€") + ":", kurs2), false, false));
                ret.Add(new liniaWydruku(("ÁRFOLYAM: " + hufval2 + aktywnaWaluta + "/" + isocode2.Replace("EUR", "€")), false, false));
                ret.Add(new liniaWydruku(("FORINTBAN  " + hufround2 + aktywnaWaluta), false, false));
            }
            // The FE1 value and value2 each get their own ÖSSZEG line, so both print when both are
            // set.
            if (paym2 != ""){
                ret.Add(new liniaWydruku(justuj2("ÖSSZEG" + _aktywnaWaluta() + ":", paym2), false, false));
            }
            
            if (value2 != "")
            {
                ret.Add(new liniaWydruku(justuj2("ÖSSZEG" + _aktywnaWaluta() + ":", value2), false, false));
            }

            string datetime = "", szoveg = "";

            // Z01 supplies the label beside the time and Z02 the text after desc2; in both, the
            // three-character code is stripped.
            foreach (znacznik temp in listaZnacznikow)
            {
                if (temp is ZQQ)
                {
                    if (temp.wartosc.StartsWith("Z01"))
                    {
                        datetime = temp.wartosc.Substring(3);
                    }
                    else if (temp.wartosc.StartsWith("Z02"))
                    {
                        szoveg = temp.wartosc.Substring(3);
                    }
                }
            }

            ret.Add(new liniaWydruku(desc2 + " " + szoveg, false, false)); //Átvette: NAME
            ret.Add(new liniaWydruku());

            ret.Add(new liniaWydruku("_______________", false, true)); //_______________
            ret.Add(new liniaWydruku("<ALÁIRÁS>", false, true));

            znacznik pms = znajdzZnacznik("PMS");
            // The PMS value is printed as the slip number.
            ret.Add(new liniaWydruku(justuj2("BIZONYLATSZÁM:", pms.wartosc), false, false));

            ret.Add(new liniaWydruku(justuj2(datetime, czas()), false, false));

            znacznik nav = znajdzZnacznik("NAV");
            ret.Add(new liniaWydruku("NAV ELLENÖRZÖ KÓD: " + nav.wartosc, false, true));

            ret.Add(new liniaWydruku("AP " + Form1.numerUnikatowy, false, true));

            znacznik cnc = znajdzZnacznik("CNC");
            if (cnc != null)
            {
                if (cnc.wartosc == "1") //printout interrupted
                {
                    ret.Add(new liniaWydruku(true));
                    ret.Add(new liniaWydruku(Texts.getText("printoutInterrupted"), false, true));
                    ret.Add(new liniaWydruku(true));
                }
            }

            return ret;
        }
    }
}
