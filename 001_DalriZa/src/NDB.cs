/*
 * Builds from an XML node through the base class; the description ignores the value.
 */
using System.Xml;

namespace DalriZa
{
    class NDB : znacznik
    {
        public NDB(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("NDBdescription");
        }
    }
}
