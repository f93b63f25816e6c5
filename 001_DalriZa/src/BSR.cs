/*
 * Keeps the base-class handling of its XML node; description is one fixed text lookup.
 */
using System.Xml;

namespace DalriZa
{
    class BSR : znacznik
    {
        public BSR(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("BSRdescription");
        }
    }
}
