/*
 * Builds a description from the XML node's value: a fixed heading first, then extra text picked by
 * that value.
 */
using System.Xml;

namespace DalriZa
{
    class CAS : znacznik
    {
        public CAS(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("CASdescription");

            // Values "1" to "5" append the sub-text with the same digit; any other value, null
            // included, leaves only the heading.
            switch (wartosc)
            {
                case "1": opis += Texts.getText("CASdescription1"); break;
                case "2": opis += Texts.getText("CASdescription2"); break;
                case "3": opis += Texts.getText("CASdescription3"); break;
                case "4": opis += Texts.getText("CASdescription4"); break;
                case "5": opis += Texts.getText("CASdescription5"); break;
            }
        }
    }
}
