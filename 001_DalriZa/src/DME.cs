/*
 * Keeps the base-class handling of its XML node; description is one fixed text lookup.
 */
using System.Xml;

namespace DalriZa
{
    class DME : znacznik
    {
        public DME(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("DMEdescription");
        }
    }
}
