/*
 * Supplies a constant ksiazki request whose filtr attribute lists fifteen comma-separated names.
 * These are the same tag names ekkr_c_nowaKsiazka writes inside its ksiazka element.
 */
using System;

namespace ZALVATIA
{
    class ekkr_c_lista : xml_utils
    {
        /// <summary>
        /// The last name has no trailing comma, so a new entry needs a comma before it; the element
        /// is self-closing.
        /// </summary>
        private String xml = "<ksiazki filtr=\"" +
                                "model_typ," +
                                "nr_potw," +
                                "sprzedawca," +
                                "serwis," +
                                "uzytkownik," +
                                "nr_ew_kasy," +
                                "sp_uzyt_kasy," +
                                "podatnik," +
                                "podatnik_nip," +
                                "podp_wlasc," +
                                "inst_data," +
                                "inst_lnfisk," +
                                "inst_podp_serw," +
                                "inst_potw_plomb," +
                                "inst_podp_wlasc" +
                                "\"/>";

        public override string getXML()
        {
            return xml;
        }

    }
}
