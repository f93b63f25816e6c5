/*
 * Wraps an XML node and always sets an empty description.
 */
using System.Xml;

namespace DalriZa
{
    class NCC : znacznik
    {
        public NCC(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = "";
        }
    }
}
