/*
 * On parse, stamps every ITL item with the czas() time and the ORN number when CNC is "0", and
 * empties the item list for any other CNC value.
 */
namespace DalriZa
{
    class znacznikIVN_IVT : znacznik
    {

        public znacznikIVN_IVT() { }
        public znacznikIVN_IVT(System.Xml.XmlNode node)
            : base(node)
        {
            znacznik itl = znajdzZnacznik("ITL");
            // CNC must exist. The czas() text must match the exact format, or ParseExact throws.
            if (znajdzZnacznik("CNC").wartosc.Equals("0"))
            {
                if (itl != null)
                {
                    System.DateTime dataCzas = System.DateTime.ParseExact(czas(), "yyyy.MM.dd. HH:mm", System.Globalization.CultureInfo.InvariantCulture);
                    string numerFV = znajdzZnacznik("ORN").wartosc;
                    foreach (liniaParagonowa lin in (itl as ITL).listaPozycji)
                    {
                        lin.dataGodzina = dataCzas;
                        lin.numer = numerFV;
                    }
                }
            }
            else if (itl != null)
                (itl as ITL).listaPozycji.Clear();
        }

        public override void ustawOpis()
        {
            opis = Texts.getText("IVNdescription");
        }
    }
}
