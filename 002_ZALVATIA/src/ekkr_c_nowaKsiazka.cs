/*
 * Builds the XML for a new ksiazka: one ksiazka element with sn, nu, an optional uuid attribute
 * and fifteen child fields. When the serwisanci list is non-empty, a serwisanci element follows
 * with one serwisant per entry. Each serwisant repeats this object's numerFabryczny and
 * numerUnikatowy rather than those stored on the ekkr_c_serwisant, so entries only need their
 * personal fields.
 */
using System;
using System.Collections.Generic;

namespace ZALVATIA
{
    class ekkr_c_nowaKsiazka : xml_utils
    {
        public string numerFabryczny = "";
        public string numerUnikatowy = "";

        public string modelTyp = "";
        public string numerPotwierdzenia = "";
        public string sprzedawca = "";
        public string serwis = "";
        public string uzytkownik = "";
        public string numerEwidencyjny = "";
        public string sposobUzytkowania = "";
        public string danePodatnika = "";
        public string nipUzytkownika = "";
        public string dataPodpisWlasciciela = "";
        public string dataInstalacji = "";
        public string stanLicznikaNiefiskalnego = "";
        public string podpisSerwisanta = "";
        public string potwierdzeniePlomby = "";
        public string podpisWlasciciela = "";
        public string uuid = "";

        /// <summary>
        /// Starts as an empty list, so with nothing added getXML emits no serwisanci element.
        /// </summary>
        public List<ekkr_c_serwisant> serwisanci = new List<ekkr_c_serwisant>();

        public override string getXML()
        {
            // uuid appears only when non-empty, but two spaces always follow the nu attribute, so
            // an empty uuid leaves a double space before the closing bracket.
            String xml = "<ksiazka sn=\"" + numerFabryczny + "\" nu=\"" + numerUnikatowy + "\"  " + (string.IsNullOrEmpty(uuid)? "" : ("uuid=\"" + uuid + "\""))+">";

            xml += addNonNullStringXML(modelTyp, "model_typ");
            xml += addNonNullStringXML(numerPotwierdzenia, "nr_potw");
            xml += addNonNullStringXML(sprzedawca, "sprzedawca");
            xml += addNonNullStringXML(serwis, "serwis");
            xml += addNonNullStringXML(uzytkownik, "uzytkownik");
            xml += addNonNullStringXML(numerEwidencyjny, "nr_ew_kasy");
            xml += addNonNullStringXML(sposobUzytkowania, "sp_uzyt_kasy");
            xml += addNonNullStringXML(danePodatnika, "podatnik");
            xml += addNonNullStringXML(nipUzytkownika, "podatnik_nip");
            xml += addNonNullStringXML(dataPodpisWlasciciela, "podp_wlasc");
            xml += addNonNullStringXML(dataInstalacji, "inst_data");
            xml += addNonNullStringXML(stanLicznikaNiefiskalnego, "inst_lnfisk");
            xml += addNonNullStringXML(podpisSerwisanta, "inst_podp_serw");
            xml += addNonNullStringXML(potwierdzeniePlomby, "inst_potw_plomb");
            xml += addNonNullStringXML(podpisWlasciciela, "inst_podp_wlasc");

            xml += "</ksiazka>";

            // The serwisanci block comes after the closing ksiazka tag as a sibling, so the result
            // has two top-level elements when servicemen exist.
            if (serwisanci.Count > 0)
            {
                xml += "<serwisanci>";
                for (int i = 0; i < serwisanci.Count; i++)
                {
                    ekkr_c_serwisant serw = serwisanci[i];
                    string uu = "";
                    if (!string.IsNullOrEmpty(serw.UUID))
                    {
                        uu = " uuid=\"" + serw.UUID + "\" ";
                    }
                    // Each serwisant opening and closing tag ends with a newline, unlike the
                    // ksiazka part.
                    xml += "<serwisant sn=\"" + numerFabryczny + "\" nu=\"" + numerUnikatowy + "\"" + uu + ">\n";

                    xml += addNonNullStringXML(serw.numerUprawnien, "nr_ident");
                    // imie_nazw is written only for a non-empty name, while nr_ident, adres_tel
                    // and imie_nazw_kier are always passed to addNonNullStringXML.
                    if (!string.IsNullOrEmpty(serw.imie_nazwisko))
                    {
                        xml += addNonNullStringXML(serw.imie_nazwisko, "imie_nazw");
                    }
                    xml += addNonNullStringXML(serw.adres, "adres_tel");
                    xml += addNonNullStringXML(serw.kierownik, "imie_nazw_kier");
                    // wykr_data is included only for entries flagged doWyrejestrowania.
                    if (serw.doWyrejestrowania)
                    {
                        xml += addNonNullStringXML(serw.dataWyrejestrowania, "wykr_data");
                    }
                    xml += "</serwisant>\n";
                }
                xml += "</serwisanci>";
            }

            return xml;
        }
    }
}
