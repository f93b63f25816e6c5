/*
 * Prints exactly like the NYN_NYT record it extends and differs only in its ESN description.
 */
namespace DalriZa
{
    class znacznikESN_EST : znacznikNYN_NYT
    {
        public znacznikESN_EST() { }
        public znacznikESN_EST(System.Xml.XmlNode node)
            : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("ESNdescription");
        }
    }
}
