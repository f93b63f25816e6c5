/*
 * Uses the base tag's parsing and printing and only sets the localized NYN description.
 */
namespace DalriZa
{
    class znacznikNYN_NYT : znacznik
    {
        public znacznikNYN_NYT() { }
        public znacznikNYN_NYT(System.Xml.XmlNode node)
            : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("NYNdescription");
        }
    }
}
