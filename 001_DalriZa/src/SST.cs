/*
 * Describes the node by a fixed heading, extended by one of three sub-texts chosen by its value.
 */
using System.Xml;

namespace DalriZa
{
    class SST : znacznik
    {
        public SST(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("SSTdescription");

            // Only "0", "1" and "2" add text; any other value leaves just the heading.
            switch (wartosc)
            {
                // Each key ends in the matching digit, so value "1" appends the text under
                // SSTdescription1.
                case "0": opis += Texts.getText("SSTdescription0"); break;
                case "1": opis += Texts.getText("SSTdescription1"); break;
                case "2": opis += Texts.getText("SSTdescription2"); break;
            }
        }
    }
}
