/*
 * Builds a zmiana element with sn and nu attributes and a rodzaj child. nu_n is added only while
 * wymianaPamieci is true, which is its default, so it must be set false to leave
 * nowyNumerUnikatowy out.
 */
namespace ZALVATIA
{
    class ekkr_c_zmianaMiejscaOpcje : xml_utils
    {
        public string numerFabryczny = "";
        public string numerUnikatowy = "";

        public string rodzajZmian = "";
        public bool wymianaPamieci = true;
        public string nowyNumerUnikatowy = "";

        public override string getXML()
        {
            string xml = "<zmiana sn=\"" + numerFabryczny + "\" nu=\"" + numerUnikatowy + "\">";

            xml += addNonNullStringXML(rodzajZmian, "rodzaj");
            if (wymianaPamieci)
            {
                xml += addNonNullStringXML(nowyNumerUnikatowy, "nu_n");
            }
            xml += "</zmiana>";

            return xml;
        }
    }
}
