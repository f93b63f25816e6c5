/*
 * Builds from an XML node through the base class; the description ignores the value.
 */
using System.Xml;

namespace DalriZa
{
    class CFT : znacznik
    {
        public CFT(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("CFTdescription");
        }
    }
}
