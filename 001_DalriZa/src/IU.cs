/*
 * Passes its XML node to the base class; description is one fixed lookup.
 */
using System.Xml;

namespace DalriZa
{
    class IU: znacznik
    {
        public IU(XmlNode node): base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("IUdescription");
        }
    }
}
