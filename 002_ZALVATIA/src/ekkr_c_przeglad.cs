/*
 * Turns one przeglad record into XML, with sn and nu attributes from numerFabryczny and
 * numerUnikatowy. The data, opis and serwisant children follow in that order, each built by
 * addNonNullStringXML.
 */
namespace ZALVATIA
{
    class ekkr_c_przeglad : xml_utils
    {
        public string numerFabryczny = "";
        public string numerUnikatowy = "";

        public string dataPrzegladu = "";
        public string opisNieprawidlowosci = "";
        public string serwisant = "";


        public override string getXML()
        {
            
            string xml = "<przeglad sn=\"" + numerFabryczny + "\" nu=\"" + numerUnikatowy + "\">";

            xml += addNonNullStringXML(dataPrzegladu, "data");
            xml += addNonNullStringXML(opisNieprawidlowosci, "opis");
            xml += addNonNullStringXML(serwisant, "serwisant");

            xml += "</przeglad>";

            return xml;
        }
    }
}
