/*
 * Builds a tree of znacznik objects from an XML element and turns it into display text. The
 * XmlNode constructor stores the element's name and, for a leaf, its text, then hands each
 * non-text child to dodajZnacznik, which picks a subclass by the child's element name and calls
 * that subclass's constructor, so the whole subtree is built by recursion. Each subclass fills
 * opis through the virtual ustawOpis, mostly from a Texts lookup, and text() joins nazwa with that
 * description. ITL also scans its finished children and groups their values into liniaParagonowa
 * records. Helpers find a direct child by name, reformat the value of a DTS child and right-align
 * two strings within a shared line width.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using System.Windows.Forms;

namespace DalriZa
{
    /// <summary>
    /// Base node of the tree: holds the element name, its text value, a description and the
    /// children in document order. Subclasses change behaviour by overriding ustawOpis, and may
    /// override czas, numer, wydruk and text.
    /// </summary>
    public class znacznik
    {

        /// <summary>
        /// Line width used by justuj2. It is static and public, so changing it changes the layout
        /// for every instance at once.
        /// </summary>
        public static int szerokoscLinii = 42;


        /// <summary>
        /// Both start empty. prawidlowaWersja reads wersjaFormatu, so it returns false until
        /// something assigns a value.
        /// </summary>
        public string nazwaPliku = "";
        public string wersjaFormatu = "";
        
        /// <summary>
        /// Looked up once per instance as the object is created, before any constructor body runs.
        /// _aktywnaWaluta returns it with trailing whitespace removed.
        /// </summary>
        protected string aktywnaWaluta = Texts.getText("defaultCurrency");
        /// <summary>
        /// Children in the order their XML nodes appear. They are added only by dodajZnacznik.
        /// lista hands out this same list object, not a copy.
        /// </summary>
        protected List<znacznik> listaZnacznikow = new List<znacznik> { };
        /// <summary>
        /// Set by the constructor: the element name, the name given to the string constructor, or
        /// the runtime type name.
        /// </summary>
        public string nazwa = "";
        /// <summary>
        /// Filled by ustawOpis. It stays "" for the plain base class and for codes that RSN does
        /// not list.
        /// </summary>
        public string opis = "";
        /// <summary>
        /// For an element it holds the text of a leaf. It is "" whenever the element holds child
        /// elements.
        /// </summary>
        public string wartosc = "";

        /// <summary>
        /// Only the name is set. ustawOpis is not called here, so opis stays "" until text() runs
        /// it.
        /// </summary>
        public znacznik(string name)
        {
            nazwa = name;
        }
        /// <summary>
        /// GetType().Name gives the runtime class, so a subclass built this way gets its own class
        /// name as nazwa. The override of ustawOpis then sets opis.
        /// </summary>
        public znacznik()
        {
            nazwa = this.GetType().Name;
            this.ustawOpis();
        }

        /// <summary>
        /// TrimEnd removes only trailing whitespace. Leading spaces in the looked-up text are kept.
        /// </summary>
        public string _aktywnaWaluta()
        {
            return this.aktywnaWaluta.TrimEnd();
        }

        /// <summary>
        /// Example: for &lt;A&gt;5&lt;/A&gt;, nazwa becomes "A" and wartosc becomes "5", with no
        /// children. For &lt;A&gt;&lt;B&gt;1&lt;/B&gt;&lt;C&gt;2&lt;/C&gt;&lt;/A&gt;, wartosc
        /// becomes "" and the node gets two children, each built the same way.
        /// </summary>
        public znacznik(XmlNode node) //podstawowy konstruktor generuje podznaczniki z XmlNode w sposób rekurencji
        {
            nazwa = node.Name;
            wartosc = node.InnerText;
            // InnerText joins the text of the whole subtree, so it is cleared below unless the
            // only child is a single Text node.
            if (node.HasChildNodes)
            {
                if (node.ChildNodes.Count > 1) //znaczniki które posiadają drzewo Xml w sobie a nie samą wartość pomijamy, nie wniosą one większości informacji, a będą tylko śmiecić
                {
                    wartosc = "";
                }
                else if (node.ChildNodes.Count == 1 && node.ChildNodes[0].NodeType != XmlNodeType.Text)
                {
                    wartosc = "";
                }
                // Text children are skipped, so text mixed in among elements is dropped. Every
                // other node type, including comments, CDATA or whitespace nodes, goes to
                // dodajZnacznik. Those have names such as "#comment" and end up in the default
                // branch.
                foreach (XmlNode ss in node.ChildNodes)
                {
                    if (ss.NodeType != XmlNodeType.Text)
                    {
                        dodajZnacznik(ss);
                    }

                }
            }
            // Runs last, after wartosc is final and the children exist, so overrides such as RSN
            // can read wartosc. Because it is a virtual call from the base constructor, the
            // subclass override runs before the subclass constructor body, such as ITL's.
            ustawOpis();

        }

        /// <summary>
        /// Chooses the subclass by an exact, case-sensitive match on the element name and appends
        /// the new node. Each subclass constructor passes the node to base(node), which calls back
        /// into this method for its own children, so recursion goes down to the leaves. The
        /// parameter hides the wartosc field inside this method.
        /// </summary>
        public void dodajZnacznik(XmlNode wartosc) //do swojego wnętrza znacznik dodaje inny zanacznik generowany z odpowiedniego XmlNode
        {
            switch (wartosc.Name)
            {
                case "RSR": listaZnacznikow.Add(new RSR(wartosc)); break;
                case "DTS": listaZnacznikow.Add(new DTS(wartosc)); break;
                case "EVC": listaZnacznikow.Add(new EVC(wartosc)); break;
                case "EVD": listaZnacznikow.Add(new EVD(wartosc)); break;
                case "HSH": listaZnacznikow.Add(new HSH(wartosc)); break;
                case "BSR": listaZnacznikow.Add(new BSR(wartosc)); break;
                case "TSZ": listaZnacznikow.Add(new TSZ(wartosc)); break;
                case "DNO": listaZnacznikow.Add(new DNO(wartosc)); break;
                case "DRC": listaZnacznikow.Add(new DRC(wartosc)); break;
                case "CPY": listaZnacznikow.Add(new CPY(wartosc)); break;
                case "NAV": listaZnacznikow.Add(new NAV(wartosc)); break;
                case "ZQQ": listaZnacznikow.Add(new ZQQ(wartosc)); break;
                case "CNC": listaZnacznikow.Add(new CNC(wartosc)); break;
                case "NSZ": listaZnacznikow.Add(new NSZ(wartosc)); break;
                case "EIT": listaZnacznikow.Add(new EIT(wartosc)); break;
                case "EIL": listaZnacznikow.Add(new EIL(wartosc)); break;
                case "EDA": listaZnacznikow.Add(new EDA(wartosc)); break;
                case "ITL": listaZnacznikow.Add(new ITL(wartosc)); break;
                case "SUM": listaZnacznikow.Add(new SUM(wartosc)); break;
                case "WDN": listaZnacznikow.Add(new WDN(wartosc)); break;
                case "CTS": listaZnacznikow.Add(new CTS(wartosc)); break;
                case "DTY": listaZnacznikow.Add(new DTY(wartosc)); break;
                case "DRV": listaZnacznikow.Add(new DRV(wartosc)); break;
                case "DFW": listaZnacznikow.Add(new DFW(wartosc)); break;
                case "DFH": listaZnacznikow.Add(new DFH(wartosc)); break;
                case "DFT": listaZnacznikow.Add(new DFT(wartosc)); break;
                case "DMT": listaZnacznikow.Add(new DMT(wartosc)); break;
                case "DMF": listaZnacznikow.Add(new DMF(wartosc)); break;
                case "DME": listaZnacznikow.Add(new DME(wartosc)); break;
                case "DMS": listaZnacznikow.Add(new DMS(wartosc)); break;
                case "AKN": listaZnacznikow.Add(new AKN(wartosc)); break;
                case "NAM": listaZnacznikow.Add(new NAM(wartosc)); break;
                case "IRS": listaZnacznikow.Add(new IRS(wartosc)); break;
                case "TEL": listaZnacznikow.Add(new TEL(wartosc)); break;
                case "KZT": listaZnacznikow.Add(new KZT(wartosc)); break;
                case "KZJ": listaZnacznikow.Add(new KZJ(wartosc)); break;
                case "HSZ": listaZnacznikow.Add(new HSZ(wartosc)); break;
                case "VAT": listaZnacznikow.Add(new VAT(wartosc)); break;
                case "GSM": listaZnacznikow.Add(new GSM(wartosc)); break;
                case "TNA": listaZnacznikow.Add(new TNA(wartosc)); break;
                case "TZC": listaZnacznikow.Add(new TZC(wartosc)); break;
                case "TCY": listaZnacznikow.Add(new TCY(wartosc)); break;
                case "TKN": listaZnacznikow.Add(new TKN(wartosc)); break;
                case "TKJ": listaZnacznikow.Add(new TKJ(wartosc)); break;
                case "THH": listaZnacznikow.Add(new THH(wartosc)); break;
                case "DPH": listaZnacznikow.Add(new DPH(wartosc)); break;
                case "DPV": listaZnacznikow.Add(new DPV(wartosc)); break;
                case "DPF": listaZnacznikow.Add(new DPF(wartosc)); break;
                case "DPS": listaZnacznikow.Add(new DPS(wartosc)); break;
                case "VCC": listaZnacznikow.Add(new VCC(wartosc)); break;
                case "MIS": listaZnacznikow.Add(new MIS(wartosc)); break;
                case "APN": listaZnacznikow.Add(new APN(wartosc)); break;
                case "COM": listaZnacznikow.Add(new COM(wartosc)); break;
                case "XMV": listaZnacznikow.Add(new XMV(wartosc)); break;
                case "ORN": listaZnacznikow.Add(new ORN(wartosc)); break;
                case "EPN": listaZnacznikow.Add(new EPN(wartosc)); break;
                case "EPA": listaZnacznikow.Add(new EPA(wartosc)); break;
                case "EPC": listaZnacznikow.Add(new EPC(wartosc)); break;
                case "ERN": listaZnacznikow.Add(new ERN(wartosc)); break;
                case "ECN": listaZnacznikow.Add(new ECN(wartosc)); break;
                case "VED": listaZnacznikow.Add(new VED(wartosc)); break;
                case "FCN": listaZnacznikow.Add(new FCN(wartosc)); break;
                case "CID": listaZnacznikow.Add(new CID(wartosc)); break;
                case "FRN": listaZnacznikow.Add(new FRN(wartosc)); break;
                case "SUV": listaZnacznikow.Add(new SUV(wartosc)); break;
                case "LFN": listaZnacznikow.Add(new LFN(wartosc)); break;
                case "THT": listaZnacznikow.Add(new THT(wartosc)); break;
                case "ZSZ": listaZnacznikow.Add(new ZSZ(wartosc)); break;
                case "GYF": listaZnacznikow.Add(new GYF(wartosc)); break;
                case "NSF": listaZnacznikow.Add(new NSF(wartosc)); break;
                case "NSH": listaZnacznikow.Add(new NSH(wartosc)); break;
                case "NSS": listaZnacznikow.Add(new NSS(wartosc)); break;
                case "NSY": listaZnacznikow.Add(new NSY(wartosc)); break;
                case "NSV": listaZnacznikow.Add(new NSV(wartosc)); break;
                case "NDB": listaZnacznikow.Add(new NDB(wartosc)); break;
                case "NNS": listaZnacznikow.Add(new NNS(wartosc)); break;
                case "NES": listaZnacznikow.Add(new NES(wartosc)); break;
                case "NPB": listaZnacznikow.Add(new NPB(wartosc)); break;
                case "NIR": listaZnacznikow.Add(new NIR(wartosc)); break;
                case "NST": listaZnacznikow.Add(new NST(wartosc)); break;
                case "STS": listaZnacznikow.Add(new STS(wartosc)); break;
                case "SGY": listaZnacznikow.Add(new SGY(wartosc)); break;
                case "NSW": listaZnacznikow.Add(new NSW(wartosc)); break;
                case "VSS": listaZnacznikow.Add(new VSS(wartosc)); break;
                case "VGY": listaZnacznikow.Add(new VGY(wartosc)); break;
                case "GGY": listaZnacznikow.Add(new GGY(wartosc)); break;
                case "NSG": listaZnacznikow.Add(new NSG(wartosc)); break;
                case "IID": listaZnacznikow.Add(new IID(wartosc)); break;
                case "RND": listaZnacznikow.Add(new RND(wartosc)); break;
                case "TRA": listaZnacznikow.Add(new TRA(wartosc)); break;
                case "RCV": listaZnacznikow.Add(new RCV(wartosc)); break;
                case "PNU": listaZnacznikow.Add(new PNU(wartosc)); break;
                case "NYL": listaZnacznikow.Add(new NYL(wartosc)); break;
                case "ODS": listaZnacznikow.Add(new ODS(wartosc)); break;
                case "ODR": listaZnacznikow.Add(new ODR(wartosc)); break;
                case "ODF": listaZnacznikow.Add(new ODF(wartosc)); break;
                case "OSF": listaZnacznikow.Add(new OSF(wartosc)); break;
                case "NET": listaZnacznikow.Add(new NET(wartosc)); break;
                case "PRV": listaZnacznikow.Add(new PRV(wartosc)); break;
                case "OCC": listaZnacznikow.Add(new OCC(wartosc)); break;
                case "CRO": listaZnacznikow.Add(new CRO(wartosc)); break;
                case "SEL": listaZnacznikow.Add(new SEL(wartosc)); break;
                case "CIO": listaZnacznikow.Add(new CIO(wartosc)); break;
                case "CUS": listaZnacznikow.Add(new CUS(wartosc)); break;
                case "IRN": listaZnacznikow.Add(new IRN(wartosc)); break;
                case "IRV": listaZnacznikow.Add(new IRV(wartosc)); break;
                case "NSD": listaZnacznikow.Add(new NSD(wartosc)); break;
                case "NSE": listaZnacznikow.Add(new NSE(wartosc)); break;
                case "TIP": listaZnacznikow.Add(new TIP(wartosc)); break;
                case "INE": listaZnacznikow.Add(new INE(wartosc)); break;
                case "INS": listaZnacznikow.Add(new INS(wartosc)); break;
                case "INV": listaZnacznikow.Add(new INV(wartosc)); break;
                case "PMS": listaZnacznikow.Add(new PMS(wartosc)); break;
                case "RSN": listaZnacznikow.Add(new RSN(wartosc)); break;
                case "PBA": listaZnacznikow.Add(new PBA(wartosc)); break;
                case "PRD": listaZnacznikow.Add(new PRD(wartosc)); break;
                case "GSA": listaZnacznikow.Add(new GSA(wartosc)); break;
                case "GSB": listaZnacznikow.Add(new GSB(wartosc)); break;
                case "GSH": listaZnacznikow.Add(new GSH(wartosc)); break;
                case "SST": listaZnacznikow.Add(new SST(wartosc)); break;
                case "SFL": listaZnacznikow.Add(new SFL(wartosc)); break;
                case "SSG": listaZnacznikow.Add(new SSG(wartosc)); break;
                case "SAC": listaZnacznikow.Add(new SAC(wartosc)); break;
                case "SMT": listaZnacznikow.Add(new SMT(wartosc)); break;
                case "SCC": listaZnacznikow.Add(new SCC(wartosc)); break;
                case "SBS": listaZnacznikow.Add(new SBS(wartosc)); break;
                case "SBN": listaZnacznikow.Add(new SBN(wartosc)); break;
                case "PCR": listaZnacznikow.Add(new PCR(wartosc)); break;
                case "OLD": listaZnacznikow.Add(new OLD(wartosc)); break;
                case "NEW": listaZnacznikow.Add(new NEW(wartosc)); break;
                case "CHT": listaZnacznikow.Add(new CHT(wartosc)); break;
                case "CAS": listaZnacznikow.Add(new CAS(wartosc)); break;
                case "VBS": listaZnacznikow.Add(new VBS(wartosc)); break;
                case "VDB": listaZnacznikow.Add(new VDB(wartosc)); break;
                case "FE1": listaZnacznikow.Add(new FE1(wartosc)); break;
                case "FEV": listaZnacznikow.Add(new FEV(wartosc)); break;
                case "CAM": listaZnacznikow.Add(new CAM(wartosc)); break;
                case "CTY": listaZnacznikow.Add(new CTY(wartosc)); break;
                case "CRA": listaZnacznikow.Add(new CRA(wartosc)); break;
                case "CFT": listaZnacznikow.Add(new CFT(wartosc)); break;
                case "FE3": listaZnacznikow.Add(new FE3(wartosc)); break;
                case "FEN": listaZnacznikow.Add(new FEN(wartosc)); break;
                case "FES": listaZnacznikow.Add(new FES(wartosc)); break;
                case "NA": listaZnacznikow.Add(new NA(wartosc)); break;
                case "PN": listaZnacznikow.Add(new PN(wartosc)); break;
                case "UN": listaZnacznikow.Add(new UN(wartosc)); break;
                case "QY": listaZnacznikow.Add(new QY(wartosc)); break;
                case "IU": listaZnacznikow.Add(new IU(wartosc)); break;
                case "TY": listaZnacznikow.Add(new TY(wartosc)); break;
                case "SU": listaZnacznikow.Add(new SU(wartosc)); break;
                case "VC": listaZnacznikow.Add(new VC(wartosc)); break;
                case "RM": listaZnacznikow.Add(new RM(wartosc)); break;
                case "FE2": listaZnacznikow.Add(new FE2(wartosc)); break;
                case "FEE": listaZnacznikow.Add(new FEE(wartosc)); break;
                case "GYJ": listaZnacznikow.Add(new GYJ(wartosc)); break;
                case "GYE": listaZnacznikow.Add(new GYE(wartosc)); break;
                case "ASZ": listaZnacznikow.Add(new ASZ(wartosc)); break;
                case "ENM": listaZnacznikow.Add(new ENM(wartosc)); break;
                case "EVL": listaZnacznikow.Add(new EVL(wartosc)); break;
                // Any other name still gets a full subtree, but it uses the base no-op ustawOpis,
                // so opis stays "".
                default: listaZnacznikow.Add(new znacznik(wartosc)); break;
            }
        }


        /// <summary>
        /// Returns the live list, so items a caller adds or removes change this node's children.
        /// </summary>
        public List<znacznik> lista()
        {
            return listaZnacznikow;
        }
        /// <summary>
        /// Refreshes opis on every call before formatting. Example: nazwa "NA" with opis "x" gives
        /// "NA (x)"; with an empty opis it gives just "NA".
        /// </summary>
        public virtual string text()
        {
            this.ustawOpis();
            if (opis == "")
            { return nazwa; }
            else
            { return nazwa + " (" + opis + ")"; }
        }
        
        /// <summary>
        /// Searches only direct children, not grandchildren. It returns the first child whose name
        /// matches exactly (ordinal, case-sensitive), or null if none matches.
        /// </summary>
        public znacznik znajdzZnacznik(string nazwa)
        {
            foreach (znacznik z in listaZnacznikow)
            {
                if (z.nazwa.Equals(nazwa))
                {
                    return z;
                }
            }
            return null;
        }

        /// <summary>
        /// Uses the first DTS child. Example: the value "AAAA-BB-CCTDD:EE:FF" is cut to
        /// "AAAA-BB-CCTDD:EE", each "T" becomes ". " and each "-" becomes ".", giving "AAAA.BB.CC.
        /// DD:EE". The value needs at least 16 characters, because Substring throws
        /// ArgumentOutOfRangeException otherwise. It returns "" when there is no DTS child.
        /// </summary>
        public virtual string czas()
        {
            string sss = "";
            znacznik z = znajdzZnacznik("DTS");
            if (z != null)
            {
                 sss = z.wartosc.Substring(0, 16).Replace("T", ". ").Replace("-", ".");
            }
            return sss;
        }

        /// <summary>
        /// Default for subclasses that do not override it.
        /// </summary>
        public virtual int numer()
        {
            return 0;
        }

        /// <summary>
        /// True when at least one child was added.
        /// </summary>
        public bool maPozdznaczniki()
        {
            return listaZnacznikow.Count > 0;
        }

        /// <summary>
        /// Copies the list into a new array. Changing the array does not change the children list,
        /// but the elements are the same objects, so edits to them do show.
        /// </summary>
        public znacznik[] znaczniki()
        {
            znacznik[] ss = new znacznik[listaZnacznikow.Count];
            for (int i = 0; i < listaZnacznikow.Count; i++)
            {
                ss[i] = listaZnacznikow[i];
            }
            return ss;
        }

        /// <summary>
        /// The default returns a new, empty list on each call, so callers can add to it freely.
        /// </summary>
        public virtual List<liniaWydruku> wydruk()
        {
            return new List<liniaWydruku>();
        }
        /// <summary>
        /// Right-aligns s2 at szerokoscLinii by padding s1. Example with width 42: s1 "Suma" and s2
        /// "12.00" (5 chars) gives s1 padded to 37 plus s2, exactly 42. If s1 is 40 chars long, the
        /// padded result is 45, so s1 goes on its own line and the recursive call puts s2 on the
        /// next line after 37 spaces.
        /// </summary>
        protected string justuj2(string s1, string s2)
        {
            // A value wider than the line cannot be aligned, so it just follows s1 after one
            // space. This also keeps PadRight from getting a negative width.
            if (s2.Length > szerokoscLinii)
            {
                return s1 + " " + s2;
            }
            string ss = s1.PadRight(szerokoscLinii - s2.Length) + s2;
            // PadRight never shortens a string, so a long s1 leaves the result over width. Calling
            // again with an empty s1 always fits, because s2 is known to be at most the width
            // here.
            if (ss.Length > szerokoscLinii)
            {
                return s1 + "\n" + justuj2("", s2);
            }
            return ss;

        }

        /// <summary>
        /// True only when wersjaFormatu equals this fixed string exactly, so the empty default
        /// gives false.
        /// </summary>
        protected bool prawidlowaWersja()
        {
            return wersjaFormatu.Equals("X0006");
        }

        /// <summary>
        /// The base does nothing. Subclasses override it to fill opis, and it is called from the
        /// XmlNode constructor and from text().
        /// </summary>
        public virtual void ustawOpis() { }
    }

    /// <summary>
    /// Like most subclasses below, it changes only the description. The constructor passes the node
    /// to base, which builds the children and then calls this override.
    /// </summary>
    class EIT : znacznik
    {
        public EIT(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("EITdescription");
        }
    }
    class EIL : znacznik
    {
        public EIL(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("EILdescription");
        }
    }    
    class EDA : znacznik
    {
        public EDA(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("EDAdescription");
        }
    }
    class ENM : znacznik
    {
        public ENM(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("ENMdescription");
        }
    }
    class EVL : znacznik
    {
        public EVL(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("EVLdescription");
        }
    }
    class PMS : znacznik
    {
        public PMS(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("PMSdescription");
        }
    }
    /// <summary>
    /// Unlike the fixed-text subclasses, the description depends on the element's own value.
    /// </summary>
    class RSN : znacznik
    {
        public RSN(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            // Reset first, so a value not listed below, or one with a different case or extra
            // whitespace, leaves opis empty and text() shows just nazwa. Example: "S1" looks up
            // "RSNdescriptionS1", while "s1" gives "".
            opis = "";
            switch (wartosc)
            {
                case "01": opis = Texts.getText("RSNdescription01"); break;
                case "02": opis = Texts.getText("RSNdescription02"); break;
                case "03": opis = Texts.getText("RSNdescription03"); break;
                case "04": opis = Texts.getText("RSNdescription04"); break;
                case "05": opis = Texts.getText("RSNdescription05"); break;

                case "06": opis = Texts.getText("RSNdescription06"); break;
                case "07": opis = Texts.getText("RSNdescription07"); break;
                case "08": opis = Texts.getText("RSNdescription08"); break;
                case "31": opis = Texts.getText("RSNdescription31"); break;
                case "32": opis = Texts.getText("RSNdescription32"); break;

                case "33": opis = Texts.getText("RSNdescription33"); break;
                case "34": opis = Texts.getText("RSNdescription34"); break;
                case "35": opis = Texts.getText("RSNdescription35"); break;
                case "36": opis = Texts.getText("RSNdescription36"); break;
                case "37": opis = Texts.getText("RSNdescription37"); break;

                case "38": opis = Texts.getText("RSNdescription38"); break;
                case "39": opis = Texts.getText("RSNdescription39"); break;
                case "40": opis = Texts.getText("RSNdescription40"); break;
                case "41": opis = Texts.getText("RSNdescription41"); break;
                case "60": opis = Texts.getText("RSNdescription60"); break;
                case "S1": opis = Texts.getText("RSNdescriptionS1"); break;
                case "S2": opis = Texts.getText("RSNdescriptionS2"); break;
                case "S3": opis = Texts.getText("RSNdescriptionS3"); break;
                case "S4": opis = Texts.getText("RSNdescriptionS4"); break;
                case "S5": opis = Texts.getText("RSNdescriptionS5"); break;
                case "S6": opis = Texts.getText("RSNdescriptionS6"); break;
                case "S7": opis = Texts.getText("RSNdescriptionS7"); break;
                case "S8": opis = Texts.getText("RSNdescriptionS8"); break;
                case "S0": opis = Texts.getText("RSNdescriptionS0"); break;
                case "V1": opis = Texts.getText("RSNdescriptionV1"); break;
                case "V2": opis = Texts.getText("RSNdescriptionV2"); break;
                case "V3": opis = Texts.getText("RSNdescriptionV3"); break;
            }
        }
    }
    class PBA : znacznik
    {
        public PBA(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("PBAdescription");
        }
    }
    class PRD : znacznik
    {
        public PRD(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("PRDdescription");
        }
    }
    class NSZ : znacznik
    {
        public NSZ(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("NSZdescription");
        }
    }
    class IID : znacznik
    {
        public IID(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("IIDdescription");
        }
    }
    /// <summary>
    /// Besides the normal child tree, it collects its children's values into a list of item lines.
    /// </summary>
    class ITL : znacznik
    {
        /// <summary>
        /// Filled by the constructor after base(node) has already built the children, and left
        /// empty if no complete set of values appears.
        /// </summary>
        public List<liniaParagonowa> listaPozycji;
        public ITL(XmlNode node) : base(node)
        {

            // The locals nazwa and wartosc hide the fields of the same names, so the loop never
            // changes this node's own name or value.
            listaPozycji = new List<liniaParagonowa> { };
            liniaParagonowa linia = new liniaParagonowa { };
            string nazwa = "";
            string cena = "";
            string ilosc = "";
            string vat = "";
            string wartosc = "";
            string plu = "";
            string tryb = "";
            // Goes through the children in document order and keeps the latest value seen for each
            // field. A later child of the same type overwrites an earlier one before the line is
            // complete.
            foreach (znacznik z in listaZnacznikow)
            {
                if (z is NA)
                {
                    nazwa = z.wartosc;
                }
                else if (z is UN)
                {
                    cena = z.wartosc;
                }
                else if (z is QY)
                {
                    ilosc = z.wartosc;
                }
                else if (z is SU)
                {
                    wartosc = z.wartosc;
                }
                else if (z is VC)
                {
                    vat = z.wartosc;
                }
                else if (z is PN)
                {
                    plu = z.wartosc;
                }
                else if (z is TY)
                {
                    tryb = z.wartosc;
                }

                // A line is emitted as soon as all five required values are present. PN and TY are
                // optional, so they count only if they come before the fifth required child; if
                // they come after it, they go to the next line. Values left over at the end
                // without a complete set add no line.
                if (nazwa != "" && cena != "" && ilosc != "" && vat != "" && wartosc != "")
                {
                    linia.nazwa = nazwa;
                    // Double.Parse uses the current culture, so the decimal separator must match
                    // it. Text that is not a number throws FormatException.
                    linia.cena = Double.Parse(cena);
                    linia.ilosc = Double.Parse(ilosc);
                    linia.stawka = vat;
                    linia.wartosc = Double.Parse(wartosc);
                    linia.typSprzedazy = tryb;
                    linia.numerPLU = plu;
                    listaPozycji.Add(linia);
                    // Clears all fields and starts a new object. Reusing the same object would
                    // make every entry in listaPozycji point to one line.
                    tryb = plu = vat = wartosc = ilosc = cena = nazwa = "";
                    linia = new liniaParagonowa { };
                }

            }
        }
        public override void ustawOpis()
        {
            opis = Texts.getText("ITLdescription");
        }
    }
    class RND : znacznik
    {
        public RND(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("RNDdescription");
        }
    }
    class TRA : znacznik
    {
        public TRA(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("TRAdescription");
        }
    }
    class RCV : znacznik
    {
        public RCV(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("RCVdescription");
        }
    }
    class PNU : znacznik
    {
        public PNU(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("PNUdescription");
        }
    }
    class VED : znacznik
    {
        public VED(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("VEDdescription");
        }
    }
    /// <summary>
    /// Description comes from a fixed Texts key, like the other plain subclasses.
    /// </summary>
    class SUM : znacznik
    {
        public SUM(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("SUMdescription");
        }
    }
    class NYL : znacznik
    {
        public NYL(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("NYLdescription");
        }
    }
    class CTS : znacznik
    {
        public CTS(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("CTSdescription");
        }
    }
    /// <summary>
    /// ITL takes the value of an NA child as the item name.
    /// </summary>
    class NA : znacznik
    {
        public NA(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("NAdescription");
        }
    }
    /// <summary>
    /// ITL takes the value of a PN child as numerPLU. It is optional for completing a line.
    /// </summary>
    class PN : znacznik
    {
        public PN(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("PNdescription");
        }
    }
    /// <summary>
    /// ITL takes the value of a UN child as cena and parses it as a double.
    /// </summary>
    class UN : znacznik
    {
        public UN(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("UNdescription");
        }
    }
    /// <summary>
    /// ITL takes the value of a QY child as ilosc and parses it as a double.
    /// </summary>
    class QY : znacznik
    {
        public QY(XmlNode node) : base(node) { }
        public override void ustawOpis()
        {
            opis = Texts.getText("QYdescription");
        }
    }

}
