/*
 * Can be built with or without an XML node, both through the base class; the description is always
 * the POSdescription text.
 */
using System.Xml;

namespace DalriZa
{
    class znacznikPOS : znacznik
    {
        public znacznikPOS()
            : base()
        {
        }

        public znacznikPOS(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("POSdescription");
        }
    }
}
