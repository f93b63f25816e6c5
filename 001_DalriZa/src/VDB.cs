/*
 * Builds from an XML node through the base class; the description ignores the value.
 */
using System.Xml;

namespace DalriZa
{
    class VDB : znacznik
    {
        public VDB(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("VDBdescription");
        }
    }
}
