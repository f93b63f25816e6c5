/*
 * Hands its XML node to the base class and sets a fixed-key description.
 */
using System.Xml;

namespace DalriZa
{
    class FE1 : znacznik
    {
        public FE1(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("FE1description");
        }
    }
}
