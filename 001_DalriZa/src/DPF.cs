/*
 * Hands its XML node to the base class and sets a fixed-key description.
 */
using System.Xml;

namespace DalriZa
{
    class DPF : znacznik
    {
        public DPF(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("DPFdescription");
        }
    }
}
