/*
 * Builds the XML for a single serwisant, taking sn and nu from this object's own fields. It uses
 * the same child tags that ekkr_c_nowaKsiazka writes for its list entries.
 */
using System;

namespace ZALVATIA
{
    class ekkr_c_serwisant : xml_utils
    {
        public string numerUprawnien = "";
        public string imie_nazwisko = "";
        public string adres = "";
        public string kierownik = "";
        public string dataWyrejestrowania = "";
        public bool doWyrejestrowania = false;
        public string UUID = "";
        public string numerFabryczny = "";
        public string numerUnikatowy = "";

        public override string getXML()
        {
            string uu = "";
            // uuid is added only when UUID is non-empty. Unlike the list version, imie_nazw is
            // always written and no newlines are emitted.
            if (!string.IsNullOrEmpty(UUID))
            {
                uu = " uuid=\"" + UUID + "\" ";
            }
            String xml = "<serwisant sn=\"" + numerFabryczny + "\" nu=\"" + numerUnikatowy + "\"" + uu +">";
            
            xml += addNonNullStringXML(numerUprawnien, "nr_ident");
            xml += addNonNullStringXML(imie_nazwisko, "imie_nazw");
            xml += addNonNullStringXML(adres, "adres_tel");
            xml += addNonNullStringXML(kierownik, "imie_nazw_kier");
            // dataWyrejestrowania is ignored unless doWyrejestrowania is true.
            if (doWyrejestrowania)
            {
                xml += addNonNullStringXML(dataWyrejestrowania, "wykr_data");
            }
            xml += "</serwisant>";

            return xml;
        }
    }
}
