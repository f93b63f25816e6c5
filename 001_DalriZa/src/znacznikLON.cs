/*
 * Adds to the base tag a lookup of the APN child value.
 */
namespace DalriZa
{
    public class znacznikLON : znacznik
    {
        public znacznikLON() { }
        public znacznikLON(System.Xml.XmlNode node)
            : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("LONdescription");
        }

        /// <summary>
        /// Returns the APN value, or an empty string when there is no APN child.
        /// </summary>
        public string numerUnikatowy()
        {
            string numer = "";
            znacznik znNVN = znajdzZnacznik("APN");
            if (znNVN != null)
                numer = znNVN.wartosc;
            return numer;
        }
    }
}
