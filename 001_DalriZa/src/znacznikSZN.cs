/*
 * Turns a tag built from an XML node into the printout lines of a document headed "SZTORNÓ
 * BIZONYLAT". After the base has loaded the child tags, the constructor checks CNC: when it is
 * "0", every item in the ITL child is stamped with the tag's time and SBS value; otherwise that
 * list is emptied. wydruk first checks prawidlowaWersja, then reads the ZQQ codes, the VED
 * customer block, the ITL item fields, the VAT slots, the SUM total, the DRC payments and the
 * closing SBN, NAV and CNC tags in that order. It emits one liniaWydruku per printed line and
 * passes label/value pairs through justuj2. numer extracts the integer after the '/' in SBS.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace DalriZa
{
    class znacznikSZN : znacznik
    {
        public znacznikSZN() : base()
        {
        }

        public znacznikSZN(XmlNode node)
            : base(node)
        {
            // ITL is looked up before CNC is checked. CNC must be present, because its value is
            // read directly.
            znacznik ITLZnacznik = this.znajdzZnacznik("ITL");
            if (this.znajdzZnacznik("CNC").wartosc.Equals("0"))
            {
                if (ITLZnacznik != null)
                {
                    // czas() must return text in exactly the "yyyy.MM.dd. HH:mm" form, or
                    // ParseExact throws a FormatException. That time and the SBS value are then
                    // written onto every item of the ITL list.
                    DateTime dt = DateTime.ParseExact(this.czas(),
                    "yyyy.MM.dd. HH:mm", CultureInfo.InvariantCulture);
                    String numerPozycji = this.znajdzZnacznik("SBS").wartosc;
                    foreach (liniaParagonowa lp in (ITLZnacznik as ITL).listaPozycji)
                    {
                        lp.dataGodzina = dt;
                        lp.numer = numerPozycji;
                    }
                }
            }
            else
            {
                (ITLZnacznik as ITL).listaPozycji.Clear();
            }
        }

        public override void ustawOpis()
        {
            this.opis = Texts.getText("SZNdescription");
        }

        public override List<liniaWydruku> wydruk()
        {
            List<liniaWydruku> ltemp = new List<liniaWydruku>();

            // A version mismatch yields a single bold error line and nothing else.
            if (!prawidlowaWersja())
            {
                ltemp.Add(new liniaWydruku(Texts.getText("incorrectVersionError"), true, false));
                return ltemp;
            }

            string data = "";
            string doZaplaty = "";
            string[] vatLista = new string[5];
            string slowoBRV = "";

            // Each ZQQ value starts with a three-character code, and the rest is its payload. Z01
            // is the text printed beside czas() near the end, Z10 the payable amount, Z05 to Z09
            // the five VAT slots in order, and Z11 the word printed before the SBN value. A later
            // entry with the same code overwrites an earlier one, and other codes are ignored.
            foreach (znacznik znQQ in listaZnacznikow)
            {
                if (znQQ is ZQQ)
                {
                    if (znQQ.wartosc.StartsWith("Z01"))
                    {
                        data = znQQ.wartosc.Substring(3);
                    }
                    else if (znQQ.wartosc.StartsWith("Z10"))
                    {
                        doZaplaty = znQQ.wartosc.Substring(3);
                    }
                    else if (znQQ.wartosc.StartsWith("Z05"))
                    {
                        vatLista[0] = znQQ.wartosc.Substring(3);
                    }
                    else if (znQQ.wartosc.StartsWith("Z06"))
                    {
                        vatLista[1] = znQQ.wartosc.Substring(3);
                    }
                    else if (znQQ.wartosc.StartsWith("Z07"))
                    {
                        vatLista[2] = znQQ.wartosc.Substring(3);
                    }
                    else if (znQQ.wartosc.StartsWith("Z08"))
                    {
                        vatLista[3] = znQQ.wartosc.Substring(3);
                    }
                    else if (znQQ.wartosc.StartsWith("Z09"))
                    {
                        vatLista[4] = znQQ.wartosc.Substring(3);
                    }
                    else if (znQQ.wartosc.StartsWith("Z11"))
                    {
                        slowoBRV = znQQ.wartosc.Substring(3);
                    }
                }

            }
            

            ltemp.Add(new liniaWydruku("SZTORNÓ BIZONYLAT", true, true));
            ltemp.Add(new liniaWydruku("EREDETI BIZONYLAT KELTE, TIPUSA, SZÁMA:", false, true));
            znacznik znSBN = this.znajdzZnacznik("SBN");
            // SBN must be present; its value is also cut at its first '/' for the document number
            // near the end.
            ltemp.Add(new liniaWydruku(slowoBRV + " " + znSBN.wartosc, false, false));
            znacznik znacznikVED = this.znajdzZnacznik("VED");
            string VED_NAM = "", VED_IRS = "", VED_TEL = "", VED_KZT = "", VED_KZJ="", VED_HSZ="", VED_ASZ="";
            // Each customer field keeps the last child of its type. Absent fields stay empty and
            // still print as empty lines under their labels.
            foreach (znacznik znVED in znacznikVED.lista())
            {
                if (znVED is NAM)
                {
                    VED_NAM = znVED.wartosc;
                }
                else if (znVED is IRS)
                {
                    VED_IRS = znVED.wartosc;
                }
                else if (znVED is TEL)
                {
                    VED_TEL = znVED.wartosc;
                }
                else if (znVED is KZT)
                {
                    VED_KZT = znVED.wartosc;
                }
                else if (znVED is KZJ)
                {
                    VED_KZJ = znVED.wartosc;
                }
                else if (znVED is HSZ)
                {
                    VED_HSZ = znVED.wartosc;
                }
                else if (znVED is ASZ)
                {
                    VED_ASZ = znVED.wartosc;
                }
            }

            ltemp.Add(new liniaWydruku("VEVÖ NEVE", false, false));
            ltemp.Add(new liniaWydruku(VED_NAM, false, false));
            ltemp.Add(new liniaWydruku("IRANYITÓSZÁM", false, false));
            ltemp.Add(new liniaWydruku(VED_IRS, false, false));
            ltemp.Add(new liniaWydruku("TELEPÜLÉS", false, false));
            ltemp.Add(new liniaWydruku(VED_TEL, false, false));
            ltemp.Add(new liniaWydruku("KÖZTERÜLET NEVE", false, false));
            ltemp.Add(new liniaWydruku(VED_KZT, false, false));
            ltemp.Add(new liniaWydruku("KÖZTERÜLET JELLEGE", false, false));
            ltemp.Add(new liniaWydruku(VED_KZJ, false, false));
            ltemp.Add(new liniaWydruku("HÁZSZÁM", false, false));
            ltemp.Add(new liniaWydruku(VED_HSZ, false, false));
            ltemp.Add(new liniaWydruku("ADÓSZÁM", false, false));
            ltemp.Add(new liniaWydruku(VED_ASZ, false, false));
            ltemp.Add(new liniaWydruku("CIKKSZÁM           MENNY.         EGYSÉGÁR", false, false));
            ltemp.Add(new liniaWydruku("MEGNEVEZÉS                       ÉRTÉK/ÁFA", false, false));
            znacznik znacznikITL = this.znajdzZnacznik("ITL");
            string ITL_NA = "", ITL_UN = "", ITL_QY = "", ITL_SU = "", ITL_VC = "", ITL_PN="", ITL_TY="";
            // Item fields accumulate across children. An item prints as soon as NA, UN, QY, VC and
            // SU are all non-empty, and then those five are cleared. PN and TY are not cleared, so
            // an item without its own PN or TY reuses the previous one's, and a PN or TY arriving
            // after the fifth required field applies to the next item.
            foreach (znacznik znITL in znacznikITL.lista())
            {
                if (znITL is NA)
                {
                    ITL_NA = znITL.wartosc;
                }
                else if (znITL is UN)
                {
                    ITL_UN = znITL.wartosc;
                }
                else if (znITL is QY)
                {
                    ITL_QY = znITL.wartosc;
                }
                else if (znITL is SU)
                {
                    ITL_SU = znITL.wartosc;
                }
                else if (znITL is VC)
                {
                    ITL_VC = znITL.wartosc;
                }
                else if (znITL is PN)
                {
                    ITL_PN = znITL.wartosc;
                }
                else if (znITL is TY)
                {
                    ITL_TY = znITL.wartosc;
                }
                if (ITL_NA != "" && ITL_UN != "" && ITL_QY != "" && ITL_VC != "" && ITL_SU != "")
                {
                    // A TY of "gs" adds one label line above the item and an empty TY adds a
                    // different one; any other value adds none.
                    if (ITL_TY == "gs")
                    {
                        ltemp.Add(new liniaWydruku("GÖNGYÖLEG VISSZAVÉT", false, false));
                    }
                    if (ITL_TY == "")
                    {
                        ltemp.Add(new liniaWydruku("SZTORNÓ", false, false));
                    }
                    // For names starting with GYŰJTŐ, the item code becomes "GY" plus the second
                    // space-separated word, so "GYŰJTŐ 1234 X" gives "GY1234". Such a name must
                    // contain at least one space, or tmp[1] throws.
                    if (ITL_NA.StartsWith("GYŰJTŐ")) //wycinanie gyűjtőkod
                    {
                        string[] tmp = ITL_NA.Split(new char[] { ' ' });
                        ITL_PN = "GY" + tmp[1];
                    }
                    // Double.Parse uses the current culture. The "0.#####" format keeps up to five
                    // decimals and drops trailing zeros, so a quantity of 2.50 prints as 2.5 and a
                    // unit price of 100 as 100.
                    string iloscSztukJednostekStr = String.Format("{0:0.#####}             {1:0.#####}", Double.Parse(ITL_QY), Double.Parse(ITL_UN));
                    ltemp.Add(new liniaWydruku(justuj2(ITL_PN, iloscSztukJednostekStr), false, false));
                    // The item's second line puts the name on the left and SU, followed by the
                    // currency and VC, on the right.
                    ltemp.Add(new liniaWydruku(justuj2(ITL_NA, ITL_SU + aktywnaWaluta + ITL_VC), false, false));
                    ITL_SU = ITL_VC = ITL_QY = ITL_UN = ITL_NA = "";

                }
            }

            ltemp.Add(new liniaWydruku(true));

            // Each filled VAT slot is expected as "<type>,turnover=<value>", and slots without
            // that marker are skipped. For example, "A:27%,B,turnover=1270" gives the left text "A
            // - 27% B  :" and the right text "1270"; the offset 10 is the marker's length.
            for (int i = 0; i < vatLista.Length; i++)
            {
                if (!String.IsNullOrEmpty(vatLista[i]))
                {
                    int indexOfSeparator = vatLista[i].IndexOf(",turnover=");
                    if(indexOfSeparator >=0){
                        string vatType = vatLista[i].Substring(0,indexOfSeparator).Replace(":"," - ").Replace("%,","% ")+"  :";
                        string vatValue = vatLista[i].Substring(indexOfSeparator+10);
                        ltemp.Add(new liniaWydruku(justuj2(vatType,vatValue), false, false));
                       
                    }
                    
                }
            }
            ltemp.Add(new liniaWydruku(true));
            znacznik znSUM = this.znajdzZnacznik("SUM");
            ltemp.Add(new liniaWydruku(justuj2("ÖSSZESEN:", znSUM.wartosc + aktywnaWaluta), false, false));

            string drcFE1 = "";
            Hashtable FEList = new Hashtable();
            znacznik drcZnacznik = this.znajdzZnacznik("DRC");
            // FE1 holds the cash amount, which prints only in the fallback branch below. FE2 goes
            // in under the fixed key BANKKÁRTYA, and FE3 holds name/amount pairs. Minus signs are
            // stripped from every amount. Hashtable.Add throws on a repeated key, so a second FE2,
            // or two FE3 names that match after "EGYEB-" is removed, stop the printout.
            foreach (znacznik drc in drcZnacznik.lista())
            {
                if (drc is FE1)
                {
                    drcFE1 = drc.wartosc.Replace("-", "");
                }
                else if (drc is FE2)
                {
                    FEList.Add("BANKKÁRTYA", drc.wartosc.Replace("-", ""));
                }
                else if (drc is FE3)
                {
                    string FEN = "";
                    string FES = "";
                    foreach (znacznik znFE3 in drc.lista())
                    {
                        if (znFE3 is FEN)
                        {
                            FEN = znFE3.wartosc;
                        }
                        if (znFE3 is FES)
                        {
                            FES = znFE3.wartosc.Replace("-", "");
                        }
                        // An FE3 pair is added only once both the name and the amount have been
                        // seen. Both FEN and FES are reset afterwards, so each pair stands alone.
                        if (FEN != "" && FES != "")
                        {
                            FEList.Add(FEN.Replace("EGYEB-", ""), FES);
                            FEN = FES = "";
                        }
                    }
                }
            }
            // When any FE2 or FE3 payment exists, only those lines print, in Hashtable key order,
            // which need not match input order. Otherwise the rounding (PCR), the Z10 payable
            // amount and the FE1 cash value print, with cash left empty if FE1 was absent.
            if (FEList.Count > 0)
            {
                foreach (String fep in FEList.Keys)
                {
                    ltemp.Add(new liniaWydruku(justuj2(fep, (FEList[fep] as String) + aktywnaWaluta), false, false));
                }
            }

            else
            {
                znacznik znacznikPCR = this.znajdzZnacznik("PCR");
                ltemp.Add(new liniaWydruku(justuj2("KEREKITÉS", znacznikPCR.wartosc + aktywnaWaluta), false, false));
                ltemp.Add(new liniaWydruku(justuj2("FIZETENDÖ", doZaplaty + aktywnaWaluta), false, false));
                ltemp.Add(new liniaWydruku(justuj2("KÉSZPÉNZ", drcFE1 + aktywnaWaluta), false, false));
            }
            ltemp.Add(new liniaWydruku(true));
            ltemp.Add(new liniaWydruku("1. PÉLDÁNY", false, true));
            ltemp.Add(new liniaWydruku("A SZTORNÓZÁS OKA:", false, false));
            ltemp.Add(new liniaWydruku("ÜGYFÉL ELÁLLÁSA", false, false));
            // Substring from the first '/' keeps the slash, so an SBN of "X/0042" prints as
            // "S/0042". An SBN without a '/' makes Substring(-1) throw.
            string SBS = znSBN.wartosc.Substring(znSBN.wartosc.IndexOf('/'));
            ltemp.Add(new liniaWydruku(justuj2("BIZONYLATSZÁM:", "S"+SBS), false, false));
            ltemp.Add(new liniaWydruku(justuj2(data, czas()), false, false));
            ltemp.Add(new liniaWydruku("SZTORNÓ BIZONYLAT", true, true));
            znacznik znNav = this.znajdzZnacznik("NAV");
            ltemp.Add(new liniaWydruku("NAV ELLENÖRZÖ KÓD:" + znNav.wartosc, false, true));
            ltemp.Add(new liniaWydruku("AP " + Form1.numerUnikatowy, false, true));

            znacznik znCNC = this.znajdzZnacznik("CNC");
            // A CNC of "1" appends a notice, framed by separator lines, after the normal footer.
            if (znCNC != null && znCNC.wartosc == "1")
            {
                ltemp.Add(new liniaWydruku(true));
                ltemp.Add(new liniaWydruku(Texts.getText("printoutInterrupted"), false, true));
                ltemp.Add(new liniaWydruku(true));
            }

            return ltemp;
        }

        public override int numer()
        {
            // Returns the integer between the first and second '/' of SBS, so "ABC/0042" gives 42.
            // This throws if SBS has no '/' or that part is not a number.
            string SBS = this.znajdzZnacznik("SBS").wartosc;
            return Int32.Parse(SBS.Split('/')[1]);
        }
    }
}
