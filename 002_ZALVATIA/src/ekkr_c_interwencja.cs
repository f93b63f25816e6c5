/*
 * Holds the data of one interwencja record as public string fields that all start empty. getXML
 * overrides the xml_utils method to turn them into a single XML element.
 */
using System;

namespace ZALVATIA
{
    class ekkr_c_interwencja : xml_utils
    {
        public string numerFabryczny = "";
        public string numerUnikatowy = "";

        /// <summary>
        /// Fields ending in 1 map to int_ tags and fields ending in 2 map to odb_ tags with the
        /// same suffix. For example, iloscParagonow1 becomes int_sl_pf and iloscParagonow2 becomes
        /// odb_sl_pf.
        /// </summary>
        public String dataRozpoczeciaInterwencji = "";
        public String iloscParagonow1 = "";
        public String iloscRaportow1 = "";
        public String iloscZerowan1 = "";
        public String licznikNiefiskalny1 = "";
        public String opisNieprawidlowosci = "";
        public String stanPlomb = "";
        public String elementyWymienione = "";
        public String wyszczegolnienieDrukowanychDokumentow = "";
        public String przyczyny = "";
        public String miejsceNaprawy = "";
        public String dataZakonczeniaInterwencji = "";
        public String iloscParagonow2 = "";
        public String iloscRaportow2 = "";
        public String iloscZerowan2 = "";
        public String licznikNiefiskalny2 = "";
        public String dataIPodpis = "";

        public override string getXML()
        {
            // sn and nu take numerFabryczny and numerUnikatowy verbatim, so a field left empty
            // yields an empty attribute rather than no attribute.
            string xml = "<interwencja sn=\"" + numerFabryczny + "\" nu=\"" + numerUnikatowy + "\">";

            // Children are appended in a fixed order, each through addNonNullStringXML with its
            // tag; reordering these lines changes the element order of the output.
            xml += addNonNullStringXML(dataRozpoczeciaInterwencji, "int_data_godz");
            xml += addNonNullStringXML(iloscParagonow1, "int_sl_pf");
            xml += addNonNullStringXML(iloscRaportow1, "int_sl_rf");
            xml += addNonNullStringXML(iloscZerowan1, "int_sl_zr");
            xml += addNonNullStringXML(licznikNiefiskalny1, "int_sl_nf");
            xml += addNonNullStringXML(opisNieprawidlowosci, "opis_zgl_ust");
            xml += addNonNullStringXML(stanPlomb, "plomby");
            xml += addNonNullStringXML(elementyWymienione, "elementy");
            xml += addNonNullStringXML(wyszczegolnienieDrukowanychDokumentow, "dokumenty");
            xml += addNonNullStringXML(przyczyny, "przyczyny");
            xml += addNonNullStringXML(miejsceNaprawy, "miejsce");
            xml += addNonNullStringXML(dataZakonczeniaInterwencji, "odb_data_godz");
            xml += addNonNullStringXML(iloscParagonow2, "odb_sl_pf");
            xml += addNonNullStringXML(iloscRaportow2, "odb_sl_rf");
            xml += addNonNullStringXML(iloscZerowan2, "odb_sl_zr");
            xml += addNonNullStringXML(licznikNiefiskalny2, "odb_sl_nf");
            xml += addNonNullStringXML(dataIPodpis, "odb_potw");

            xml += "</interwencja>";

            return xml;
        }
    }
}
