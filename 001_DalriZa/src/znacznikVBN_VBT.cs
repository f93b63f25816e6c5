/*
 * Turns a tag built from an XML node into the printout lines of a document headed "VISSZÁRU
 * BIZONYLAT". The constructor works like the SZN one but stamps item lines with the VBS value.
 * wydruk follows the same ZQQ, ITL, VAT, SUM and DRC steps, with these differences: the VED
 * customer block and the VDB reference are optional, TY is tested by the letters it contains,
 * rounding and cash lines depend on their own values rather than on the payment list, and a reason
 * line from RSN may be added. numer extracts the integer after the '/' in VBS.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Xml;

namespace DalriZa
{
    class znacznikVBN_VBT : znacznik
    {
        public znacznikVBN_VBT() : base()
        {
        }

        public znacznikVBN_VBT(XmlNode node)
            : base(node)
        {
            // CNC must be present. Any value other than "0" empties the ITL item list instead of
            // stamping it.
            znacznik ITLZnacznik = this.znajdzZnacznik("ITL");
            if (this.znajdzZnacznik("CNC").wartosc.Equals("0"))
            {
                if (ITLZnacznik != null)
                {
                    // czas() must return exactly "yyyy.MM.dd. HH:mm" text, or ParseExact throws.
                    // Every item then gets this time and the VBS value.
                    DateTime dt = DateTime.ParseExact(this.czas(),
                    "yyyy.MM.dd. HH:mm", CultureInfo.InvariantCulture);
                    String numerPozycji = this.znajdzZnacznik("VBS").wartosc;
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
            this.opis = Texts.getText("VBNdescription");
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

            // Each ZQQ value carries a three-character code. Z01 is the text shown beside czas()
            // at the end, Z10 the payable amount, Z05 to Z09 the five VAT slots, and Z11 the word
            // before the VDB value. The last entry for each code wins, and other codes are
            // ignored.
            foreach (znacznik zn in listaZnacznikow)
            {
                if(zn is ZQQ){
                    if (zn.wartosc.StartsWith("Z01"))
                    {
                        data = zn.wartosc.Substring(3);
                    }
                    else if (zn.wartosc.StartsWith("Z10"))
                    {
                        doZaplaty = zn.wartosc.Substring(3);
                    }
                    else if (zn.wartosc.StartsWith("Z05"))
                    {
                        vatLista[0] = zn.wartosc.Substring(3);
                    }
                    else if (zn.wartosc.StartsWith("Z06"))
                    {
                        vatLista[1] = zn.wartosc.Substring(3);
                    }
                    else if (zn.wartosc.StartsWith("Z07"))
                    {
                        vatLista[2] = zn.wartosc.Substring(3);
                    }
                    else if (zn.wartosc.StartsWith("Z08"))
                    {
                        vatLista[3] = zn.wartosc.Substring(3);
                    }
                    else if (zn.wartosc.StartsWith("Z09"))
                    {
                        vatLista[4] = zn.wartosc.Substring(3);
                    }
                    else if (zn.wartosc.StartsWith("Z11"))
                    {
                        slowoBRV = zn.wartosc.Substring(3);
                    }
                }
                
            }

            ltemp.Add(new liniaWydruku("VISSZÁRU BIZONYLAT", true, true));
            
            znacznik znVED =this.znajdzZnacznik("VED");
            // Without VED, the customer block and the VDB reference line are both left out, and a
            // bold centred marker line takes their place. With VED present, VDB must be present
            // too.
            if (znVED != null)
            {
                ltemp.Add(new liniaWydruku("EREDETI BIZONYLAT KELTE, TIPUSA, SZÁMA:", false, false));
                znacznik znVDB = this.znajdzZnacznik("VDB");
                ltemp.Add(new liniaWydruku(slowoBRV + " " + znVDB.wartosc, false, false));
                string VED_NAM = "", VED_IRS = "", VED_TEL = "", VED_KZT = "", VED_KZJ="", VED_HSZ="", VED_ASZ="";
                // The last child of each type wins, and missing fields print as empty lines under
                // their labels.
                foreach (znacznik zn in znVED.lista())
                {
                    if (zn is NAM)
                    {
                        VED_NAM = zn.wartosc;
                    }
                    else if (zn is IRS)
                    {
                        VED_IRS = zn.wartosc;
                    }
                    else if (zn is TEL)
                    {
                        VED_TEL = zn.wartosc;
                    }
                    else if (zn is KZT)
                    {
                        VED_KZT = zn.wartosc;
                    }
                    else if (zn is KZJ)
                    {
                        VED_KZJ = zn.wartosc;
                    }
                    else if (zn is HSZ)
                    {
                        VED_HSZ = zn.wartosc;
                    }
                    else if (zn is ASZ)
                    {
                        VED_ASZ = zn.wartosc;
                    }
                }

                ltemp.Add(new liniaWydruku("BESZERZÖ VAGY IGÉNYBEVEVÖ NEVE", false, false));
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
            }
            else
            {
                ltemp.Add(new liniaWydruku("<<<<GÖNGYÖLEGJEGY>>>>", true, true));
            }

            ltemp.Add(new liniaWydruku("CIKKSZÁM           MENNY.         EGYSÉGÁR", false, false));
            ltemp.Add(new liniaWydruku("MEGNEVEZÉS                       ÉRTÉK/ÁFA", false, false));
            znacznik znacznikITL = this.znajdzZnacznik("ITL");
            string ITL_NA = "", ITL_UN = "", ITL_QY = "", ITL_SU = "", ITL_VC="", ITL_TY="", ITL_PN="";
            // Item fields accumulate. An item prints once NA, UN, QY, VC and SU are all non-empty,
            // and then those five are cleared. TY and PN carry over to the following items unless
            // replaced. PN is not required, so an item may print with an empty code or an earlier
            // one.
            foreach (znacznik zn in znacznikITL.lista())
            {
                if (zn is NA)
                {
                    ITL_NA = zn.wartosc;
                }
                else if (zn is UN)
                {
                    ITL_UN = zn.wartosc;
                }

                else if (zn is QY)
                {
                    ITL_QY = zn.wartosc;
                }
                else if (zn is SU)
                {
                    ITL_SU = zn.wartosc;
                }
                else if (zn is VC)
                {
                    ITL_VC = zn.wartosc;
                }
                else if (zn is TY)
                {
                    ITL_TY = zn.wartosc;
                }
                else if (zn is PN)
                {
                    ITL_PN = zn.wartosc;
                }
                if (ITL_NA != "" && ITL_UN != "" && ITL_QY != "" && ITL_VC != "" && ITL_SU != "")
                {
                    // TY is tested by the letters it contains, so "gs" adds both label lines, the
                    // "s" line first.
                    if (ITL_TY.IndexOf("s") >= 0)
                    {
                        ltemp.Add(new liniaWydruku("SZTORNÓ", false, false));
                    }
                    if (ITL_TY.IndexOf("g") >= 0)
                    {
                        ltemp.Add(new liniaWydruku("GÖNGYÖLEG VISSYZAVÉT", false, false));
                    }
                    // Parsing uses the current culture. The "0.#####" format prints 1.250 as 1.25
                    // and 4 as 4.
                    string iloscSztukJednostekStr = String.Format("{0:0.#####}             {1:0.#####}", Double.Parse(ITL_QY), Double.Parse(ITL_UN));
                    ltemp.Add(new liniaWydruku(justuj2(ITL_PN, iloscSztukJednostekStr), false, false));
                    ltemp.Add(new liniaWydruku(justuj2(ITL_NA, ITL_SU + aktywnaWaluta + ITL_VC), false, false));
                    ITL_SU = ITL_VC = ITL_QY = ITL_UN = ITL_NA = "";
                }
            }

            ltemp.Add(new liniaWydruku(true));

            // Slots must read "<type>,turnover=<value>", and those without the marker are skipped.
            // For example, "B:5%,X,turnover=300" prints "B - 5% X  :" on the left and "300" on the
            // right.
            for (int i = 0; i < vatLista.Length; i++)
            {
                if (!String.IsNullOrEmpty(vatLista[i]))
                {
                    int indexOfSeparator = vatLista[i].IndexOf(",turnover=");
                    if (indexOfSeparator >= 0)
                    {
                        string vatType = vatLista[i].Substring(0, indexOfSeparator).Replace(":", " - ").Replace("%,", "% ") + "  :";
                        string vatValue = vatLista[i].Substring(indexOfSeparator + 10);
                        ltemp.Add(new liniaWydruku(justuj2(vatType, vatValue), false, false));
                    }
                }
            }
            ltemp.Add(new liniaWydruku(true));
            znacznik zvSUM = this.znajdzZnacznik("SUM");
            ltemp.Add(new liniaWydruku(justuj2("ÖSSZESEN:", zvSUM.wartosc + aktywnaWaluta), false, false));

            string drcFE1 = "";
            Hashtable FEList = new Hashtable();
            znacznik drcZnacznik = this.znajdzZnacznik("DRC");
            // Amounts lose their minus signs. FE2 is keyed by a fixed card label, and FE3 pairs
            // are keyed by name with "EGYEB-" removed. A repeated key makes Hashtable.Add throw.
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
                        if (FEN != "" && FES != "")
                        {
                            FEList.Add(FEN.Replace("EGYEB-", ""), FES);
                            FEN = FES = "";
                        }
                    }
                }
            }
            // Payment-list lines print in Hashtable key order, which need not match input order.
            // The rounding and cash lines below are added independently of this list.
            if (FEList.Count > 0)
            {
                foreach (String fep in FEList.Keys)
                {
                    ltemp.Add(new liniaWydruku(justuj2(fep, (FEList[fep] as String) + aktywnaWaluta), false, false));
                }
            }
            
            znacznik znacznikPCR = this.znajdzZnacznik("PCR");
            // PCR must be present and must parse as a number in the current culture. The rounding
            // and payable lines print only when it is non-zero.
            if (Double.Parse(znacznikPCR.wartosc) != 0)
            {
                ltemp.Add(new liniaWydruku(justuj2("KEREKITÉS", znacznikPCR.wartosc + aktywnaWaluta), false, false));
                ltemp.Add(new liniaWydruku(justuj2("FIZETENDÖ", doZaplaty + aktywnaWaluta), false, false));
            }
            // Cash prints only when an FE1 value was found.
            if (drcFE1 != "")
            {
                ltemp.Add(new liniaWydruku(justuj2("KÉSZPÉNZ", drcFE1 + aktywnaWaluta), false, false));
            }

            ltemp.Add(new liniaWydruku(true));
            ltemp.Add(new liniaWydruku("1. PÉLDÁNY", false, true));

            znacznik znacznikRSN = this.znajdzZnacznik("RSN");


            // The reason block is skipped when RSN is absent or its value is V3 in any letter
            // case.
            if (znacznikRSN != null && znacznikRSN.wartosc.ToUpper() != "V3")
            {
                ltemp.Add(new liniaWydruku("A VISSZÁRUSÁZ OKA:", false, false));
                string VBG = znacznikRSN.opis;
                // The printed reason is the RSN description after its first ':', when that colon
                // is not the first character, trimmed and uppercased. For example, "V1: customer
                // request" gives "CUSTOMER REQUEST".
                if (znacznikRSN.opis.IndexOf(':') > 0)
                {
                    VBG = VBG.Substring(VBG.IndexOf(':') + 1);
                }
                ltemp.Add(new liniaWydruku(VBG.Trim().ToUpper(), false, false));
            }

            znacznik znacznikVBS = this.znajdzZnacznik("VBS");
            // The VBS part keeps its slash from the first '/', so a VBS of "X/7" gives "V/" +
            // numerUnikatowy + "/7". A VBS without a '/' makes Substring throw.
            String VBS = znacznikVBS.wartosc.Substring(znacznikVBS.wartosc.IndexOf('/'));
            ltemp.Add(new liniaWydruku(justuj2("BIZONYLATSZÁM:", "V/"+Form1.numerUnikatowy+VBS), false, false));
            ltemp.Add(new liniaWydruku(justuj2(data, czas()), false, false));

            ltemp.Add(new liniaWydruku("VISSZÁRU BIZONYLAT", true, true));
            znacznik znNav = this.znajdzZnacznik("NAV");
            ltemp.Add(new liniaWydruku("NAV ELLENÖRZÖ KÓD:" + znNav.wartosc, false, true));
            ltemp.Add(new liniaWydruku("AP " + Form1.numerUnikatowy, false, true));

            znacznik znCNC = this.znajdzZnacznik("CNC");
            // A CNC of "1" appends a notice between separator lines.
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
            // Returns the integer between the first and second '/' of VBS, so "X/0007" gives 7.
            // This throws if VBS has no '/' or that part is not a number.
            string VBS = this.znajdzZnacznik("VBS").wartosc;
            return Int32.Parse(VBS.Split('/')[1]);
        }
    }
}
