/*
 * Description comes from a single text key, whatever value the XML node holds.
 */
using System.Xml;

namespace DalriZa
{
    class GYJ : znacznik
    {
        public GYJ(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("GYJdescription");
        }
    }
}
