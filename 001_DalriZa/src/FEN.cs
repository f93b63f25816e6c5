/*
 * Describes the node by a fixed heading followed by an English label for seven known codes, or by
 * the raw value for any other code.
 */
using System.Xml;

namespace DalriZa
{
    class FEN : znacznik
    {
        public FEN(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("FENdescription");

            // Nothing separates heading and label, so "KUPON" yields heading plus "Voucher", and
            // an unlisted "ABC" yields heading plus "ABC".
            switch (wartosc)
            {
                case "ERZSU": opis += "Erzsébet voucher"; break;
                case "SZÉCHK": opis += "Széchenyi Card"; break;
                case "AJÁND": opis += "Gift voucher"; break;
                case "HŰSÉG": opis += "Loyalty card"; break;
                case "SMART": opis += "Smartcard"; break;
                case "GÖNGY": opis += "packaging voucher"; break;
                case "KUPON": opis += "Voucher"; break;
                default: opis += wartosc; break;
            }
        }
    }
}
