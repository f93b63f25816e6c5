/*
 * Adds only a localized INF description; parsing and printing come from the base class.
 */
namespace DalriZa
{
    class znacznikINF : znacznik
    {
        public znacznikINF() { }
        public znacznikINF(System.Xml.XmlNode node)
            : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("INFdescription");
        }
    }
}
