/*
 * Builds the printout of a cash register report from numbered ZQQ tags. wydruk fills an 89-slot
 * array from the ZQQ values and requires slot 87 to be present. It then prints fixed slots as
 * labelled amounts, using a rounding layout when slot 87 is "0" and euro amounts otherwise.
 * Per-currency cash lines, the NAV code and the CNC notice follow.
 */
using DalriZa;
using System;
using System.Collections.Generic;
using System.Xml;

namespace DalriZa
{
    class znacznikPJN_PJT : znacznik
    {
        /// <summary>
        /// This is the currency suffix for every amount. The parameterless constructor replaces
        /// "Ft" with _aktywnaWaluta(), the XML constructor keeps "Ft", and wydruk switches to €
        /// when slot 87 is not "0".
        /// </summary>
        private string waluta = "Ft";

        public znacznikPJN_PJT() : base()
        {
            waluta = _aktywnaWaluta();
        }

        public znacznikPJN_PJT(XmlNode node) : base(node)
        {

        }

        public override void ustawOpis()
        {
            opis = Texts.getText("PJNdescription");
        }

        public override List<liniaWydruku> wydruk()
        {
            List<liniaWydruku> ret = new List<liniaWydruku>();

            if (!prawidlowaWersja())
            {
                ret.Add(new liniaWydruku(Texts.getText("incorrectVersionError"), true, false));
                return ret;
            }

            // Slots 0–39 default to empty text and slots 40–88 to "0". Numeric slots missing from
            // the input therefore print as 0, and the "0" checks below treat them as absent.
            string[] data = new string[89];

            for (int i = 0; i < data.Length; i++)
            {
                if (i < 40)
                    data[i] = "";
                else
                    data[i] = "0";
            }

            bool znalazlTLV = false;

            foreach (znacznik temp in listaZnacznikow)
            {
                if (temp is ZQQ)
                {
                    // Characters 1 and 2 of a ZQQ value give its slot, and the rest from position
                    // 3 is the content, so "Z4712.50" puts "12.50" in slot 47. The slot must be
                    // within 0..88, and a later tag with the same slot overwrites an earlier one.
                    int index = int.Parse(temp.wartosc.Substring(1, 2));
                    if (index == 87)
                        znalazlTLV = true;

                    data[index] = temp.wartosc.Substring(3);
                }
            }

            // Without a slot 87 tag the result is an empty list, with no error line.
            if (!znalazlTLV)
                return new List<liniaWydruku>();

            bool birsag = (data[87].Equals("0"));
            if (!birsag)
                waluta = "€";

            ret.Add(new liniaWydruku("NEM ADÓÜGYI BIZONYLAT", false, true));
            ret.Add(new liniaWydruku("PÉNZTÁRJELENTÉS", true, true));
            ret.Add(new liniaWydruku());

            ret.Add(new liniaWydruku(justuj2("NAPI FORGALOM:", data[40] + " " + waluta), false, false));
            ret.Add(new liniaWydruku(justuj2("EGYÉB BEVÉTEL:", data[41] + " " + waluta), false, false));
            ret.Add(new liniaWydruku(true));
            ret.Add(new liniaWydruku(justuj2("BEVÉTELEK ÖSSZ.:", data[42] + " " + waluta), false, false));
            ret.Add(new liniaWydruku());
            ret.Add(new liniaWydruku(justuj2("VISSZÁRU:", data[43] + " " + waluta), false, false));
            ret.Add(new liniaWydruku(justuj2("SZTORNÓ:", data[44] + " " + waluta), false, false));
            ret.Add(new liniaWydruku(justuj2("EGYÉB KIADÁS:", data[45] + " " + waluta), false, false));
            ret.Add(new liniaWydruku(true));
            ret.Add(new liniaWydruku(justuj2("KIADÁSOK ÖSSZ.:", data[46] + " " + waluta), false, false));
            ret.Add(new liniaWydruku());

            if (birsag)
            {
                ret.Add(new liniaWydruku(justuj2("KEREKÍTÉS NÉLKÜLI FIÓK TART.:", data[47] + " " + waluta), false, false));
                ret.Add(new liniaWydruku(justuj2("KEREKÍTÉSEK ÖSSZEGE:", data[48] + " " + waluta), false, false));
                ret.Add(new liniaWydruku(justuj2("KEREKÍTETT FIÓK TARTALOM:", data[49] + " " + waluta), false, false));
            }
            else
            {
                ret.Add(new liniaWydruku(justuj2("FIÓKTARTALOM:", data[47] + " " + waluta), false, false));
            }

            ret.Add(new liniaWydruku());
            ret.Add(new liniaWydruku(justuj2("KÉSZPÉNZ:", data[50] + " " + waluta), false, false));

            // There are eight currency slots, 79–86, each with two amounts. For i = 0 the code is
            // in slot 79 and the amounts in 51 and 52; for i = 7 the code is in slot 86 and the
            // amounts in 65 and 66. The first amount is shown in that currency and the second in
            // waluta. EUR and HUF become € and Ft, and a code of "0" is skipped.
            for (int i = 0; i <= 7; i++)
            {
                string val = data[79 + i];

                if (val.Equals("EUR"))
                    val = "€";
                if (val.Equals("HUF"))
                    val = "Ft";

                if (!val.Equals("0"))
                {
                    ret.Add(new liniaWydruku(val + ": " + data[51 + 2 * i] + " " + val, false, false));
                    ret.Add(new liniaWydruku(justuj2("", data[52 + 2 * i] + " " + waluta), false, false));
                }
            }

            // Slots 67–69 print only when they are not "0", while slot 70 always prints.
            if (data[67] != "0")
                ret.Add(new liniaWydruku(justuj2("HITEL:", data[67] + " " + waluta), false, false));
            if (data[68] != "0")
                ret.Add(new liniaWydruku(justuj2("BANKKÁRTYA:", data[68] + " " + waluta), false, false));
            if (data[69] != "0")
                ret.Add(new liniaWydruku(justuj2("UTALVÁNY:", data[69] + " " + waluta), false, false));

            ret.Add(new liniaWydruku(true));

            ret.Add(new liniaWydruku(justuj2("FIZETŐESZKÖZÖK ÖSSZESEN:", data[70] + " " + waluta), false, false));

            string monday = czas();

            // Slot 1 is the label printed beside the time from czas().
            ret.Add(new liniaWydruku(justuj2(data[1], monday), false, false));

            znacznik nav = znajdzZnacznik("NAV");
            ret.Add(new liniaWydruku("NAV ELLENÖRZÖ KÓD: " + nav.wartosc, false, true));

            ret.Add(new liniaWydruku("NEM ADÓÜGYI BIZONYLAT", false, true));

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
