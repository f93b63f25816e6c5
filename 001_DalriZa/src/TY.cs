/*
 * Describes the node by a fixed heading plus a type text picked from its value. The value-to-text
 * mapping sits in a static method, so it can be called without an instance, and the instance
 * method just appends its result.
 */
using System.Xml;

namespace DalriZa
{
    /// <summary>
    /// Tranzakció típusa 
    /// </summary>
    class TY : znacznik
    {
        public TY(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("TYdescription");
            // An unmatched value makes opisTypu return "", so the description then holds only the
            // heading.
            opis += opisTypu(wartosc);
        }

        /// <summary>
        /// Codes with and without a trailing "s" map to adjacent keys, for example "k" to
        /// TYdescription5 and "ks" to TYdescription6; a null value matches no case and returns "".
        /// </summary>
        public static string opisTypu(string wartosc)
        {
            string  o = "";
            switch (wartosc)
            {
                // An empty value has its own text, unlike an unknown value, which yields nothing.
                case "": o = Texts.getText("TYdescription1"); break;
                case "s": o = Texts.getText("TYdescription2"); break;
                case "e": o = Texts.getText("TYdescription3"); break;
                case "es": o = Texts.getText("TYdescription4"); break;
                case "k": o = Texts.getText("TYdescription5"); break;
                case "ks": o = Texts.getText("TYdescription6"); break;
                case "f": o = Texts.getText("TYdescription7"); break;
                case "fs": o = Texts.getText("TYdescription8"); break;
                case "g": o = Texts.getText("TYdescription9"); break;
                case "gs": o = Texts.getText("TYdescription10"); break;
                case "v": o = Texts.getText("TYdescription11"); break;
                case "vs": o = Texts.getText("TYdescription12"); break;
                case "x": o = Texts.getText("TYdescription13"); break;
                case "xs": o = Texts.getText("TYdescription14"); break;
            }
            return o;
        }
    }
}
