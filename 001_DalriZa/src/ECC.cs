/*
 * Wraps an XML node and always sets an empty description.
 */
using System.Xml;

namespace DalriZa
{
    class ECC : znacznik
    {
        public ECC(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = "";
        }
    }
}
