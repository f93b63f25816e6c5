/*
 * Description comes from a single text key, whatever value the XML node holds.
 */
using System.Xml;

namespace DalriZa
{
    class NST : znacznik
    {
        public NST(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("NSTdescription");
        }
    }
}
