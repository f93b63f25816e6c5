/*
 * Builds from an XML node through the base class; the description ignores the value.
 */
using System.Xml;

namespace DalriZa
{
    class FE2 : znacznik
    {
        public FE2(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("FE2description");
        }
    }
}
