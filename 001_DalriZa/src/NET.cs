/*
 * Describes the node by a fixed heading, then a short English label chosen by its value.
 */
using System.Xml;

namespace DalriZa
{
    class NET : znacznik
    {
        public NET(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("NETdescription");

            // Only "0" to "4" append a label, so "3" gives heading plus "3G technology"; other
            // values leave the heading alone.
            switch (wartosc)
            {
                case "0": opis += "GSM"; break;
                case "1": opis += "2G technology"; break;
                case "2": opis += "2.5G technology"; break;
                case "3": opis += "3G technology"; break;
                case "4": opis += "4G technology"; break;
            }
        }
    }
}
