/*
 * Emits one self-closing serwisanci element whose sn, nu and uuid attributes are always written,
 * even when empty.
 */
namespace ZALVATIA
{
    class ekkr_c_serwisanci : xml_utils
    {
        public string numerFabryczny = "";
        public string numerUnikatowy = "";
        public string uuid = "";

        public override string getXML()
        {
            return "<serwisanci sn =\"" + numerFabryczny + "\" nu=\"" + numerUnikatowy + "\" uuid=\""+uuid+"\"/>";
        }
    }
}
