/*
 * A tag type that takes its description from the TUDdescription text and reads its time from the
 * NEW child.
 */
using System;
using System.Xml;

namespace DalriZa
{
    class znacznikTUD : znacznik
    {
        public znacznikTUD() : base()
        {
        }

        public znacznikTUD(XmlNode node)
            : base(node)
        {
        }

        public override void ustawOpis()
        {
            this.opis = Texts.getText("TUDdescription");
        }

        public override string czas()
        {
            string toReturn = "";
            znacznik zNEW = this.znajdzZnacznik("NEW");
            if (zNEW != null)
            {
                // Keeps the first 16 characters, so "yyyy-MM-ddTHH:mm:ss" becomes "yyyy.MM.dd.
                // HH:mm". A shorter value throws, and a missing NEW gives an empty string.
                toReturn = zNEW.wartosc.Substring(0, 16).Replace("T",". ").Replace("-",".");
            }
            return toReturn;
        }
    }
}
