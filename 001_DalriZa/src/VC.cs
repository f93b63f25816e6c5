/*
 * Passes its XML node to the base class; description is one fixed lookup.
 */
using System.Xml;

namespace DalriZa
{
    class VC : znacznik
    {
        public VC(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("VCdescription");
        }
    }
}
