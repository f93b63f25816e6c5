/*
 * On parse, a record whose CNC is "0" and which has an ITL stamps every listed item with the
 * czas() time and the NSZ number.
 */
namespace DalriZa
{
    class znacznikFSN_FST : znacznik
    {
        public znacznikFSN_FST() { }
        public znacznikFSN_FST(System.Xml.XmlNode node)
            : base(node)
        {
            // CNC must exist, and any other value leaves the items untouched. czas() must match
            // "yyyy.MM.dd. HH:mm" or ParseExact throws.
            if (znajdzZnacznik("CNC").wartosc.Equals("0"))
            {
                znacznik itl = znajdzZnacznik("ITL");
                if (itl != null)
                {
                    System.DateTime dataCzas = System.DateTime.ParseExact(czas(), "yyyy.MM.dd. HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                    string numerParagonu = znajdzZnacznik("NSZ").wartosc;
                    foreach (liniaParagonowa lin in (itl as ITL).listaPozycji)
                    {
                        lin.dataGodzina = dataCzas;
                        lin.numer = numerParagonu;
                    }
                }
            }
        }
        public override void ustawOpis()
        {
            opis = Texts.getText("FSNdescription");
        }
    }
}
