/*
 * Turns an event record into readable text: text() picks the EVC event code and EVD detail from
 * the child tags and maps the code to a localized text, adding the detail for events that carry
 * one.
 */
namespace DalriZa
{
    public class znacznikEVT : znacznik
    {
        public znacznikEVT() { }
        public znacznikEVT(System.Xml.XmlNode node)
            : base(node) { }

        public override void ustawOpis()
        {
            opis = Texts.getText("EVTdescription");
        }
        public override string text()
        {
            string ret = "";
            // New znacznik objects are used when no EVC or EVD child exists. When several exist,
            // the last of each is kept.
            znacznik evc = new znacznik();
            znacznik evd = new znacznik();
            foreach (znacznik zn in listaZnacznikow)
            {
                if (zn is EVC)
                    evc = zn;
                else if (zn is EVD)
                    evd = zn;
            }

            switch (evc.wartosc)
            {
                case "LCL":
                    return Texts.getText("EVTLCLdescription");
                case "CRI":
                    return Texts.getText("EVTCRIdescription");
                case "CRO":
                    return Texts.getText("EVTCROdescription");
                case "POF":
                    return Texts.getText("EVTPOFdescription");
                case "PIN":
                    return Texts.getText("EVTPINdescription");
                case "BDN":
                    return Texts.getText("EVTBDNdescription");
                case "RST":
                    // RST picks one of two texts: detail "B" gives the first, and any other detail
                    // gives the second.
                    if (evd.wartosc == "B")
                        return Texts.getText("EVTRST1description");
                    return Texts.getText("EVTRST2description");
                case "BLS":
                    ret = Texts.getText("EVTBLS1description");
                    // BLS and BLF both append the second BLS text, and only when the detail is
                    // "N".
                    if (evd.wartosc == "N")
                        ret += Texts.getText("EVTBLS2description");
                    return ret;
                case "BLF":
                    ret = Texts.getText("EVTBLFdescription");
                    if (evd.wartosc == "N")
                        ret += Texts.getText("EVTBLS2description");
                    return ret;
                case "TRI":
                    return Texts.getText("EVTTRIdescription");
                case "MGO":
                    // MGO, MGI and PRN quote the detail in brackets. STB and SCB add it after a
                    // space and close with ")". YCH, WDO and WGC add it after a space.
                    return Texts.getText("EVTMGOdescription") + "(\"" + evd.wartosc + "\")";
                case "MGI":
                    return Texts.getText("EVTMGIdescription") + "(\"" + evd.wartosc + "\")";
                case "EUR":
                    return Texts.getText("EVTEURdescription");
                case "STB":
                    return Texts.getText("EVTSTBdescription") + " " + evd.wartosc + ")";
                case "STF":
                    return Texts.getText("EVTSTFdescription");
                case "SCB":
                    return Texts.getText("EVTSCBdescription") + " " + evd.wartosc + ")";
                case "SCF":
                    return Texts.getText("EVTSCFdescription");
                case "YCH":
                    return Texts.getText("EVTYCHdescription") + " " + evd.wartosc;
                case "WDO":
                    return Texts.getText("EVTWDOdescription") + " " + evd.wartosc;
                case "WGC":
                    return Texts.getText("EVTWGCdescription") + " " + evd.wartosc;
                case "PRN":
                    return Texts.getText("EVTPRNdescription") + "(\"" + evd.wartosc + "\")";
                default:
                    // Codes not listed fall back to the base class text.
                    return base.text();
            }
        }
    }
}
