/*
 * Describes the node by a fixed heading followed by a hard-coded name for values "0" to "3".
 */
using System.Xml;

namespace DalriZa
{
    class PRV : znacznik
    {
        public PRV(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("PRVdescription");

            // Any other value appends nothing, leaving only the heading.
            switch (wartosc)
            {
                case "0": opis += "Magyar Telekom"; break;
                case "1": opis += "Telenor"; break;
                case "2": opis += "Vodafone"; break;
                case "3": opis += "Other"; break;
            }
        }
    }
}
