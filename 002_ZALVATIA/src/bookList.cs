/*
 * Shows, in a grid, the cash-register books fetched from the EKKR service for the logged-in
 * serviceman, keeps the last fetched reply in a local file and offers per-book actions from a
 * context menu. A download (bZapisz_Click) checks the credentials with
 * communication.checkServiceman, sends the list request, stores the raw reply with zapiszDane and
 * fills the grid with wczytajDane. The reload button reads that file back through
 * odczytajZapamietaneDane and verifies its SHA-1 prefix before calling wczytajDane. Grid column
 * positions are fixed by the KOLUMNA_ constants, and the menu handlers act on
 * dgvKsiazki.CurrentRow, so a row must be current before the menu opens. A hidden lowercase column
 * feeds the text filter, and the history and update actions send further requests per book and
 * parse their XML replies.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Security.Cryptography;
using System.Text;
using System.Windows.Forms;
using System.Xml;

namespace ZALVATIA
{
    /// <summary>
    /// Podgląd listy książek kas fiskalnych serwisowanych przez użytkownika systemu ZALVATIA. Dane te są pobierane z Elektronicznej Księgi Kas Rejestrujących (EKKR)
    /// </summary>
    public class bookList : Okno
    {
        #region Dane prywatne

        /// <summary>
        /// Relative file name, so the stored list is resolved against the process's current working
        /// directory; zapiszDane, odczytajZapamietaneDane, ustawEtykieteDanych and
        /// bWczytajListe_Click all use this same path.
        /// </summary>
        private const string pamietaneDane = "bl.list";
        /// <summary>
        /// First string written to the stored file; odczytajZapamietaneDane returns null when the
        /// first string read differs, so changing this value makes older files read as damaged.
        /// </summary>
        private const string znacznikPliku = "ZALVATIA-bl-1";
        /// <summary>
        /// Cell positions in dgvKsiazki; they must follow the column order given to
        /// Columns.AddRange and the argument order of Rows.Add in wczytajDane. Column 0 holds the
        /// hidden lowercase search text and column 1 the hidden book uuid.
        /// </summary>
        private const int KOLUMNA_DANE = 0;
        private const int KOLUMNA_UUID = 1;
        private const int KOLUMNA_INDEX = 2;
        private const int KOLUMNA_NUMER_FABRYCZNY = 3;
        private const int KOLUMNA_NUMER_UNIKATOWY = 4;
        private const int KOLUMNA_NUMER_EWIDENCYJNY = 5;
        private const int KOLUMNA_MODEL = 6;
        private const int KOLUMNA_PODATNIK = 7;
        private const int KOLUMNA_NIP = 8;
        private const int KOLUMNA_UZYTKOWNIK = 9;
        private const int KOLUMNA_DATA_INSTALACJI = 10;
        /// <summary>
        /// Button column; a click on it opens the context menu, and the CSV export skips it.
        /// </summary>
        private const int KOLUMNA_FUNKCJE = 11;
        private const int KOLUMNA_SPOSOB = 12;
        private const int KOLUMNA_POTWIERDZENIE = 13;
        /// <summary>
        /// Appended after each entry in the stored inspection and intervention listings.
        /// </summary>
        const string liniaRozdzielajaca = "~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~~";

        #endregion

        #region Formant windows

        /// <summary>
        /// Container owning designer components such as the context menu; released in Dispose.
        /// </summary>
        private IContainer components = null;
        private DataGridViewTextBoxColumn dane;
        private DataGridViewTextBoxColumn uuid;
        private GroupBox gDaneDoPortaluSerwisanta;
        private TextBox tLogin;
        private mLabel lLogin;
        private mLabel lHaslo;
        private TextBox tHaslo;
        private mCheckBox cPokazHaslo;
        private blButton bPomocISOPH;
        private blButton bAnuluj;
        private blButton bZapisz;
        private DataGridView dgvKsiazki;
        private DataGridViewTextBoxColumn Index;
        private DataGridViewTextBoxColumn NumerFabryczny;
        private DataGridViewTextBoxColumn NumerUnikatowy;
        private DataGridViewTextBoxColumn NumerEwidencyjny;
        private DataGridViewTextBoxColumn Model;
        private DataGridViewTextBoxColumn Podatnik;
        private DataGridViewTextBoxColumn NIP;
        private DataGridViewTextBoxColumn Użytkownik;
        private DataGridViewTextBoxColumn DataInstalacji;
        private DataGridViewButtonColumn Funkcje;
        private DataGridViewTextBoxColumn sposob;
        private DataGridViewTextBoxColumn potwierdzenie;
        private blButton bWczytajListe;
        private mLabel lFiltr;
        private TextBox tFiltr;
        private ContextMenuStrip menuFunkcje;
        private ToolStripMenuItem przegladOkresowyToolStripMenuItem;
        private ToolStripMenuItem interwencjaToolStripMenuItem;
        private ToolStripMenuItem zmianaMenuItem;
        private ToolStripSeparator toolStripMenuItem1;
        private ToolStripMenuItem zapisanePrzegladyToolStripMenuItem;
        private ToolStripMenuItem zapisaneInterwencjeToolStripMenuItem;
        private ToolStripSeparator toolStripMenuItem2;
        private ToolStripMenuItem informacjeToolStripMenuItem;
        private blButton bZapisDoCSV;
        private ToolStripMenuItem instalacjaMenuItem;
        private mLabel lDaneZ;

        #endregion

        #region Konstruktory

        public bookList(Okno owner) : base("Lista książek", false, true, true, true)
        {
            // Must run first, because the following lines use the controls it creates.
            InitializeComponent();

            Owner = owner;
            Opacity = MainWnd.ustawienia.nieprzezroczystosc;
            // Set after InitializeComponent, so DPI scaling at 96 dpi replaces the font-based
            // scaling chosen in the designer code.
            AutoScaleMode = AutoScaleMode.Dpi;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);

            menuFunkcje.Renderer = new menuRenderer();

            // Login and password start from the program settings; every request below reads these
            // text boxes, and nothing here writes edits back to the settings.
            tLogin.Text = MainWnd.ustawienia.loginDoPS;
            tHaslo.Text = MainWnd.ustawienia.hasloDoPS;
        }


        #endregion

        #region Funkcje prywatne

        #endregion

        #region Funkcje publiczne

        #endregion

        #region Funkcje zdarzeń

        /// <summary>
        /// Offers to open the options dialog; after OK the edited settings object replaces
        /// MainWnd.ustawienia for the whole program and the login fields are refreshed from it.
        /// Cancelling either dialog leaves everything unchanged.
        /// </summary>
        private void bPomocISOPH_Click(object sender, EventArgs e)
        {
            if (new pytanie(
                this,
                "Te dane można zdefiniować na stałe w opcjach programu: menu Pomoc->Opcje.\n" +
                "Chcesz zrobić to teraz?").ShowDialog() == DialogResult.Yes)
            {
                optionsEdit optWnd = new optionsEdit(this, MainWnd.ustawienia);

                if (optWnd.ShowDialog(this) == DialogResult.OK)
                {
                    MainWnd.ustawienia = optWnd.ustawienia;
                    tLogin.Text = MainWnd.ustawienia.loginDoPS;
                    tHaslo.Text = MainWnd.ustawienia.hasloDoPS;
                }
            }
        }

        private void cPokazHaslo_CheckedChanged(object sender, EventArgs e)
        {
            // A PasswordChar of '\0' shows the typed text; any other character masks it, matching
            // the designer's default mask.
            if (cPokazHaslo.Checked)
                tHaslo.PasswordChar = '\0';
            else
                tHaslo.PasswordChar = '○';
        }

        /// <summary>
        /// Downloads the full book list: requires both credentials, asks checkServiceman for the
        /// manufacturer number that sendData needs, sends the list request and, on an acknowledged
        /// reply, stores, displays and timestamps it.
        /// </summary>
        private void bZapisz_Click(object sender, EventArgs e)
        {
            string login = tLogin.Text;
            string haslo = tHaslo.Text;

            if (String.IsNullOrEmpty(login) || String.IsNullOrEmpty(haslo))
            {
                tLogin.Focus();
                new blad(this, "Wpisz dane logowania do EKKR").ShowDialog();
                return;
            }


            string numerProducenta = "";
            string modelUrzadzenia = "";
            string skrotHasla = "";
            string numerSerwisanta = "";
            bool czyZmienicHaslo = false;

            // Returns null on success and fills the ref values; only numerProducenta is used
            // afterwards.
            string bledOdczytu = communication.checkServiceman(login, haslo, ref numerProducenta, ref modelUrzadzenia, ref skrotHasla, ref numerSerwisanta, ref czyZmienicHaslo);

            if (bledOdczytu != null)
            {
                new blad(this, "Błąd odczytu EKKR:\n" + bledOdczytu).ShowDialog();
                return;
            }

            ekkr_c_lista dane = new ekkr_c_lista();
            string bledPolaczenia = "";
            // sendData returns null when the exchange succeeded and puts the server reply into the
            // ref argument, so bledPolaczenia holds the reply XML at this point despite its name.
            string bledWyslania = communication.sendData(dane.getXML(), login, haslo, numerProducenta, false, ref bledPolaczenia);
            if (bledWyslania == null)
            {
                // The raw reply is copied before getErrOrAck overwrites bledPolaczenia with the
                // extracted error or acknowledgement text.
                string risposta = bledPolaczenia;
                bool czyBlad = false;
                bledPolaczenia = xml_utils.getErrOrAck(bledPolaczenia, ref czyBlad);
                if (!czyBlad)
                {
                    // Saving comes before ustawEtykieteDanych so the label shows the timestamp
                    // just written; wczytajDane receives the unmodified reply.
                    zapiszDane(risposta);
                    wczytajDane(risposta);
                    ustawEtykieteDanych();
                }
                else
                    new blad(this, "Błąd odczytu danych z EKKR:\n" + bledPolaczenia).ShowDialog();
            }
            else
                new blad(this, "Błąd połączenia z EKKR.").ShowDialog();
        }

        /// <summary>
        /// Writes the stored file as three length-prefixed UTF-8 strings from
        /// BinaryWriter.Write(string): the marker, a local date-time text, and the 40-character
        /// SHA-1 hex of the reply followed by the reply itself. Example: a reply R is stored as
        /// hex(SHA1(R)) + R, which bWczytajListe_Click splits back at index 40.
        /// </summary>
        void zapiszDane(string dane)
        {
            string[] daneBajty = new string[2];

            fileFunctions.skasujPlik(pamietaneDane, true);

            string sha1 = CalculateSHA1(dane);


            using (Stream stream = new FileStream(pamietaneDane, FileMode.Create))
            using (BinaryWriter bw = new BinaryWriter(stream, Encoding.UTF8))
            {
                // Long date and time strings follow the current culture; the value is only shown
                // in the data label and never parsed.
                daneBajty[0] = DateTime.Now.ToLongDateString() + ", " + DateTime.Now.ToLongTimeString();
                
                daneBajty[1] =sha1+ dane;
                bw.Write(znacznikPliku);
                bw.Write(daneBajty[0]);
                bw.Write(daneBajty[1]);
            }
        }

        /// <summary>
        /// Reads back what zapiszDane wrote and returns {timestamp, hash+reply}, or null when the
        /// marker differs, the file ends early (EndOfStreamException is an IOException) or a length
        /// prefix is malformed (FormatException). Opening the stream sits outside the try, so
        /// callers check File.Exists first.
        /// </summary>
        static string[] odczytajZapamietaneDane()
        {
            using (Stream stream = new FileStream(pamietaneDane, FileMode.Open))
            using (BinaryReader br = new BinaryReader(stream, Encoding.UTF8))
            {
                try
                {
                    if (br.ReadString() != znacznikPliku)
                        return null;
                    return new string[] { br.ReadString(), br.ReadString() };
                }
                catch (IOException)
                {
                    return null;
                }
                catch (FormatException)
                {
                    return null;
                }
            }
        }

        /// <summary>
        /// Hashes the UTF-8 bytes of the text and returns the 20-byte digest as 40 uppercase hex
        /// digits: BitConverter gives pairs joined by dashes, such as "0F-A3-...", and removing the
        /// dashes leaves 40 characters. Both writer and checker use this method, so they agree on
        /// case and encoding.
        /// </summary>
        public static string CalculateSHA1(string f)
        {
            using (SHA1CryptoServiceProvider sha1 = new SHA1CryptoServiceProvider())
            {
                var err_stream_buffer = Encoding.UTF8.GetBytes(f);
                var hash = BitConverter.ToString(sha1.ComputeHash(err_stream_buffer));

                return hash.Replace("-", "");
            }
        }

        /// <summary>
        /// Rebuilds the grid from reply XML: each ksiazka element becomes one row, its sn, nu and
        /// uuid attributes and selected child elements fill the cells, and the current filter is
        /// reapplied at the end.
        /// </summary>
        void wczytajDane(string risposta)
        {

            // Clearing first makes a load replace the previous list rather than append to it.
            dgvKsiazki.Rows.Clear();
            XmlDocument doc = new XmlDocument();
            // With no resolver, external references in the reply are not fetched.
            doc.XmlResolver = null;
            // Vertical tab (0x0B) is not a legal XML 1.0 character and would make LoadXml throw,
            // so it becomes a newline first; otherwise malformed XML still throws out of this
            // method.
            doc.LoadXml(risposta.Replace('\x0b', '\n'));
            XmlNodeList ksiazki = doc.GetElementsByTagName("ksiazka");

            for (int i = 0; i < ksiazki.Count; i++)
            {
                XmlNode ksiazka = ksiazki.Item(i);
                // Each ksiazka must carry sn, nu and uuid attributes; GetNamedItem returns null
                // for a missing one and reading InnerText then throws.
                string numerFabryczny = ksiazka.Attributes.GetNamedItem("sn").InnerText;
                string numerUnikatowy = ksiazka.Attributes.GetNamedItem("nu").InnerText;
                string uuid = ksiazka.Attributes.GetNamedItem("uuid").InnerText;

                // Absent child elements leave these fields as empty strings, and child names not
                // listed in the switch are ignored.
                string nOu = "";

                string model = "";
                string podatnik = "";
                string userName = "";
                string dataInstalacji = "";
                string nrEwidencyjny = "";
                string sposobUz = "";
                string nrPotwierdzenia = "";
                string pn = "";

                for (int j = 0; j < ksiazka.ChildNodes.Count; j++)
                {
                    XmlNode child = ksiazka.ChildNodes[j];
                    switch (child.Name)
                    {
                        case "nazwa":
                            nOu = child.InnerText;
                            break;
                        case "model_typ":
                            model = child.InnerText;
                            break;
                        case "podatnik":
                            podatnik = child.InnerText;
                            break;
                        case "podatnik_nip":

                            pn = child.InnerText;
                            break;
                        case "uzytkownik":
                            userName = child.InnerText;
                            break;
                        case "nr_ew_kasy":
                            nrEwidencyjny = child.InnerText;
                            break;
                        case "inst_data":
                            dataInstalacji = child.InnerText;
                            break;
                        case "sp_uzyt_kasy":
                            sposobUz = child.InnerText;
                            break;
                        case "nr_potw":
                            nrPotwierdzenia = child.InnerText;
                            break;
                    }
                }

                // Arguments follow the KOLUMNA_ order. The first is the search text: serial,
                // unique number, registry number, model, taxpayer, NIP, user and installation date
                // joined by newlines and lowercased, so a filter "xk" matches a model "XK-200".
                // The third is i + 1, a 1-based position, so the first book shows 1.
                dgvKsiazki.Rows.Add((numerFabryczny + "\n" + numerUnikatowy + "\n" + nrEwidencyjny + "\n" + model + "\n" + podatnik + "\n" + pn + "\n" + userName + "\n" + dataInstalacji).ToLower(), uuid, i + 1, numerFabryczny, numerUnikatowy, nrEwidencyjny, model, podatnik, pn, userName, dataInstalacji, "Funkcje", sposobUz, nrPotwierdzenia);
            }
            // Reapplied so a filter typed before loading still hides non-matching rows.
            zastosujFiltr();
        }

        /// <summary>
        /// Loads the stored list without contacting the server; a missing file gets its own
        /// message, while a wrong marker or a hash mismatch shows the damaged-data message and
        /// leaves the grid untouched.
        /// </summary>
        private void bWczytajListe_Click(object sender, EventArgs e)
        {

            if (!File.Exists(pamietaneDane))
            {
                new blad(this, "Nie ma jeszcze zapamiętanych danych").ShowDialog();
                return;
            }
            // Replaces all attributes of the file with Archive alone, clearing flags such as
            // ReadOnly or Hidden before it is opened.
            File.SetAttributes(pamietaneDane, FileAttributes.Archive);

            string[] daneBajty = odczytajZapamietaneDane();

            if (daneBajty == null)
            {
                new blad(this ,"Dane zostały uszkodzone").ShowDialog();
                return;
            }
            // An empty payload is skipped without a message.
            if (!String.IsNullOrEmpty(daneBajty[1]))
            {
                // The first 40 characters are the hex SHA-1 written by zapiszDane and the rest is
                // the reply, which must hash to the same value. Example: a 1,040-character record
                // splits into a 40-character hash and a 1,000-character reply.
                if (daneBajty[1].Length > 40)
                {
                    string sha1 = daneBajty[1].Substring(0,40);
                    daneBajty[1] = daneBajty[1].Substring(40);

                    if (!CalculateSHA1(daneBajty[1]).Equals(sha1))
                    {
                        new blad(this ,"Dane zostały uszkodzone").ShowDialog();
                        return;
                    }
                }

                wczytajDane(daneBajty[1]);
            }

            
        }

        private void tFiltr_TextChanged(object sender, EventArgs e)
        {
            zastosujFiltr();
        }

        /// <summary>
        /// Shows only rows whose hidden search text contains the filter. The filter is lowercased
        /// to match the lowercased column, so matching ignores case; an empty filter is contained
        /// in every string and shows all rows.
        /// </summary>
        void zastosujFiltr()
        {
            string filtr = tFiltr.Text;

            foreach (DataGridViewRow row in dgvKsiazki.Rows)
            {
                
                row.Visible = row.Cells[KOLUMNA_DANE].Value.ToString().Contains(filtr.ToLower());
            }
        }

        /// <summary>
        /// Opens the book menu at a screen point; the menu handlers act on dgvKsiazki.CurrentRow,
        /// not on this point.
        /// </summary>
        void pokazFunkcje(Point p)
        {
            menuFunkcje.Show(p);
        }
        /// <summary>
        /// Double-clicking any data cell opens the menu; header clicks have RowIndex -1 and are
        /// ignored.
        /// </summary>
        private void dgvKsiazki_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                pokazFunkcje(MousePosition);


            }
        }

        /// <summary>
        /// Only a click in the Funkcje button column opens the menu; with full-row selection the
        /// clicked row is already current.
        /// </summary>
        private void dgvKsiazki_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex >= 0)
            {

                if (e.ColumnIndex == KOLUMNA_FUNKCJE)
                {
                    pokazFunkcje(MousePosition);
                }

            }
        }


        /// <summary>
        /// Opens the periodic inspection dialog modally for the current book's serial and unique
        /// numbers, then brings this window back to the front.
        /// </summary>
        private void przegladOkresowyToolStripMenuItem_Click(object sender, EventArgs e)
        {

            ekkrPrzeglad ekkrPrzegladWindow = new ekkrPrzeglad(this, dgvKsiazki.CurrentRow.Cells[KOLUMNA_NUMER_FABRYCZNY].Value.ToString(), dgvKsiazki.CurrentRow.Cells[KOLUMNA_NUMER_UNIKATOWY].Value.ToString());
            ekkrPrzegladWindow.ShowDialog();
            Activate();
        }

        /// <summary>
        /// Same pattern as the inspection item, for an intervention.
        /// </summary>
        private void interwencjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            Interwencja interwencjaWindow = new Interwencja(this, dgvKsiazki.CurrentRow.Cells[KOLUMNA_NUMER_FABRYCZNY].Value.ToString(), dgvKsiazki.CurrentRow.Cells[KOLUMNA_NUMER_UNIKATOWY].Value.ToString());
            interwencjaWindow.ShowDialog();
            Activate();
        }

        /// <summary>
        /// Same pattern as the inspection item, for a change entry.
        /// </summary>
        private void zmianaMenuItem_Click(object sender, EventArgs e)
        {
            ekkrZmiana ekkrZmianaWindow = new ekkrZmiana(this, dgvKsiazki.CurrentRow.Cells[KOLUMNA_NUMER_FABRYCZNY].Value.ToString(), dgvKsiazki.CurrentRow.Cells[KOLUMNA_NUMER_UNIKATOWY].Value.ToString());
            ekkrZmianaWindow.ShowDialog();
            Activate();
        }

        /// <summary>
        /// Fetches the stored inspections of the current book and shows them as text. The request
        /// is a przeglady element with sn, nu and uuid attributes; credentials are checked on every
        /// call because checkServiceman supplies the manufacturer number sendData needs.
        /// </summary>
        private void zapisanePrzegladyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string numerFabryczny = dgvKsiazki.CurrentRow.Cells[KOLUMNA_NUMER_FABRYCZNY].Value.ToString();
            string numerUnikatowy = dgvKsiazki.CurrentRow.Cells[KOLUMNA_NUMER_UNIKATOWY].Value.ToString();
            string uuidKok = dgvKsiazki.CurrentRow.Cells[KOLUMNA_UUID].Value.ToString();

            string domanda =
                "<przeglady sn=\""+ numerFabryczny + "\" nu=\"" + numerUnikatowy + "\" uuid=\"" + uuidKok + "\"/>";
            string login = tLogin.Text;
            string haslo = tHaslo.Text;

            string numerProducenta = "";
            string modelUrzadzenia = "";
            string skrotHasla = "";
            string numerSerwisanta = "";
            bool czyZmienicHaslo = false;

            string bledOdczytu = communication.checkServiceman(login, haslo, ref numerProducenta, ref modelUrzadzenia, ref skrotHasla, ref numerSerwisanta, ref czyZmienicHaslo);

            if (bledOdczytu != null)
            {
                new blad(this, "Błąd dostępu do EKKR:\n" + bledOdczytu).ShowDialog();
                return;
            }


            string bledPolaczenia = "";
            // Here the return value is the transport error, null on success, and the reply arrives
            // in bledPolaczenia; each is logged on its path.
            string risposta = communication.sendData(domanda, login, haslo, numerProducenta, false, ref bledPolaczenia);

            if (risposta != null)
            {
                fileFunctions.loguj(risposta);
                new blad(this, risposta).ShowDialog();
                return;
            }

            fileFunctions.loguj(bledPolaczenia);

            string strWynik = "";
            
            // An empty reply is reported as a server response error; an error element anywhere in
            // the reply takes precedence over any przeglad elements.
            if (!String.IsNullOrEmpty(bledPolaczenia))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(bledPolaczenia);
                XmlNodeList error = doc.GetElementsByTagName("error");
                if (error.Count > 0)
                {

                    new info(this, "Błąd zwrócony przez serwer:\n"+error.Item(0).InnerText).ShowDialog();
                    return;
                }
                XmlNodeList przeglady = doc.GetElementsByTagName("przeglad");
                if (przeglady.Count == 0)
                {
                    new info(this, "Brak zapisanych przeglądów").ShowDialog();
                    return;
                }

                // Walks the przeglad elements from last to first, so the listing shows them in the
                // reverse of the reply's order; each entry is the data text, then Opis and Wykonał
                // lines, then the separator.
                for (int i = przeglady.Count - 1; i >= 0; i--)
                {
                    XmlNode node = przeglady.Item(i);
                    string opis="";
                    string nrKopii="";
                    string autor = "";

                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (child.Name.Equals("data"))
                        {
                            // The data element's text becomes the heading line of the entry.
                            nrKopii = child.InnerText;
                        }
                        else if (child.Name.Equals("opis"))
                        {
                            opis = child.InnerText;
                        }
                        else if (child.Name.Equals("serwisant"))
                        {
                            autor = child.InnerText;
                        }


                    }
                    strWynik += nrKopii +"\nOpis: "+ opis + "\n" +"Wykonał: "+ autor + "\n" + liniaRozdzielajaca + "\n";
                }
                new textViewer(this, "Zapisane przeglądy", strWynik).ShowDialog();
            }
            else
            {
                new blad(this, "Błąd odpowiedzi z serwera").ShowDialog();
            }
            // Reached only when the listing was shown or the reply was empty; the earlier returns
            // skip it.
            Activate();
        }

        /// <summary>
        /// Fetches the stored interventions of the current book with an interwencje request, using
        /// the same check, send, log and error handling as the inspection listing.
        /// </summary>
        private void zapisaneInterwencjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            string numerFabryczny = dgvKsiazki.CurrentRow.Cells[KOLUMNA_NUMER_FABRYCZNY].Value.ToString();
            string numerUnikatowy = dgvKsiazki.CurrentRow.Cells[KOLUMNA_NUMER_UNIKATOWY].Value.ToString();
            string uuidKok = dgvKsiazki.CurrentRow.Cells[KOLUMNA_UUID].Value.ToString();

            string domanda =
                "<interwencje sn=\"" + numerFabryczny + "\" nu=\"" + numerUnikatowy + "\" uuid=\"" + uuidKok + "\"/>";
            string login = tLogin.Text;
            string haslo = tHaslo.Text;

            string numerProducenta = "";
            string modelUrzadzenia = "";
            string skrotHasla = "";
            string numerSerwisanta = "";
            bool czyZmienicHaslo = false;

            string bledOdczytu = communication.checkServiceman(login, haslo, ref numerProducenta, ref modelUrzadzenia, ref skrotHasla, ref numerSerwisanta, ref czyZmienicHaslo);

            if (bledOdczytu != null)
            {
                new blad(this, "Błąd dostępu do EKKR:\n" + bledOdczytu).ShowDialog();
                return;
            }


            string strWynik = "";
            string bledWyslania = "";
            string risposta = communication.sendData(domanda, login, haslo, numerProducenta, false, ref bledWyslania);

            if (risposta != null)
            {
                fileFunctions.loguj(risposta);
                new blad(this, risposta).ShowDialog();
                return;
            }

            fileFunctions.loguj(bledWyslania);
            if (!String.IsNullOrEmpty(bledWyslania))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(bledWyslania);
                XmlNodeList error = doc.GetElementsByTagName("error");
                if (error.Count > 0)
                {

                    new info(this, "Błąd zwrócony przez serwer:\n" + error.Item(0).InnerText).ShowDialog();
                    return;
                }
                XmlNodeList interwencje = doc.GetElementsByTagName("interwencja");
                if (interwencje.Count == 0)
                {
                    new info(this, "Brak zapisanych interwencji").ShowDialog();
                    return;
                }
                // Entries are listed from the last interwencja element to the first.
                for (int i = interwencje.Count - 1; i >= 0; i--)
                {
                    XmlNode node = interwencje.Item(i);
                    // Each field starts as "?" so a value the server leaves out shows as a
                    // question mark rather than an empty gap.
                    string strO = "?"; 
                    string strD = "?";
                    string rparn = "?";
                    string rzren = "?"; 
                    string rmn = "?"; 
                    string rparo = "?"; 
                    string rreno = "?"; 
                    string rmo = "?";
                    string rri = "?"; 
                    string rni = "?";
                    string rpln = "?";
                    string rpls = "?"; 
                    string rdoks = "?";
                    string przycz = "?"; 
                    string miej = "?";
                    string odrst = "?";
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        switch (child.Name)
                        {
                            case "int_data_godz":
                                strD = child.InnerText;
                                break;
                            case "opis_zgl_ust":
                                strO = child.InnerText;
                                break;
                            // Matched and discarded, so the pick-up date does not appear in the
                            // text.
                            case "odb_data_godz":
                                break;
                            case "int_sl_pf":

                                rparn = child.InnerText;
                                break;
                            case "odb_sl_pf":
                                rparo = child.InnerText;
                                break;
                            case "int_sl_rf":
                                rzren = child.InnerText;
                                break;
                            case "odb_sl_rf":
                                rreno = child.InnerText;
                                break;
                            case "int_sl_zr":
                                rmn = child.InnerText;
                                break;
                            case "odb_sl_zr":
                                rmo = child.InnerText;
                                break;
                            case "int_sl_nf":
                                rri = child.InnerText;
                                break;
                            case "odb_sl_nf":
                                rni = child.InnerText;
                                break;
                            case "plomby":
                                rpls = child.InnerText;
                                break;
                            case "elementy":
                                rpln = child.InnerText;
                                break;
                            case "dokumenty":
                                rdoks = child.InnerText;
                                break;
                            case "przyczyny":
                                przycz = child.InnerText;
                                break;
                            case "miejsce":
                                miej= child.InnerText;
                                break;
                            
                            case "odb_potw":
                                odrst = child.InnerText;
                                break;
                        }
                    }

                    // Builds one entry: intervention date, intake counters and fault description,
                    // replaced parts, printed documents, repair place and reasons, then pick-up
                    // counters, seals, confirmation and separator. Counters from int_ elements go
                    // to the intake lines and those from odb_ elements to the pick-up lines.
                    strWynik += strD + "\nNumer paragonu= "+ rparn + ", numer raportu= " + rzren + "\n"+ "Zerowań RAM = "+ rmn + ", wydruków niefiskalnych= "+ rri + "\n"+ "Opis uszkodzenia: "+strO+"\n";
                    strWynik += "Elementy wymienione przy interwencji: " + rpln + "\n";
                    strWynik += "Wydrukowane dokumenty: " + rdoks + "\n";
                    strWynik += "Miejsce wykonania naprawy: " + miej + "\n";
                    strWynik +="Przyczyny uniemożlwiające naprawę w miejscu instalacji: " + przycz + "\n";
                    strWynik += "Odbiór naprawionego urządzenia:\n";
                    strWynik += "Numer paragonu = " + rparo + ", numer raportu= " + rreno + "\n" + "Zerowań RAM = " + rmo + ", wydruków niefiskalnych= " + rni + "\n" + "Plomby: " + rpls + "\n"+"Potwierdzenie: "+ odrst + "\n" + liniaRozdzielajaca + "\n";
                }
                new textViewer(this, "Zapisane interwencje", strWynik).ShowDialog();
            }
            else
            {
                new blad(this, "Błąd odpowiedzi z serwera").ShowDialog();
            }
            Activate();
        }

        /// <summary>
        /// Shows a summary of the current book: model, numbers, taxpayer, NIP and installation date
        /// from the row, plus the dates of its stored inspections fetched with the same przeglady
        /// request as the inspection listing.
        /// </summary>
        private void informacjeToolStripMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dgvKsiazki.CurrentRow;
            string strWynik = "";

            string numerFabryczny = dgvKsiazki.CurrentRow.Cells[KOLUMNA_NUMER_FABRYCZNY].Value.ToString();
            string numerUnikatowy = dgvKsiazki.CurrentRow.Cells[KOLUMNA_NUMER_UNIKATOWY].Value.ToString();
            string uuidKok = dgvKsiazki.CurrentRow.Cells[KOLUMNA_UUID].Value.ToString();

            string domanda =
                "<przeglady sn=\"" + numerFabryczny + "\" nu=\"" + numerUnikatowy + "\" uuid=\"" + uuidKok + "\"/>";
            string login = tLogin.Text;
            string haslo = tHaslo.Text;

            string numerProducenta = "";
            string modelUrzadzenia = "";
            string skrotHasla = "";
            string numerSerwisanta = "";
            bool czyZmienicHaslo = false;

            string bledOdczytu = communication.checkServiceman(login, haslo, ref numerProducenta, ref modelUrzadzenia, ref skrotHasla, ref numerSerwisanta, ref czyZmienicHaslo);

            if (bledOdczytu != null)
            {
                new blad(this, "Błąd dostępu do EKKR:\n" + bledOdczytu).ShowDialog();
                return;
            }


            string bledPolaczenia = "";
            string risposta = communication.sendData(domanda, login, haslo, numerProducenta, false, ref bledPolaczenia);

            if (risposta != null)
            {
                fileFunctions.loguj(risposta);
                new blad(this, risposta).ShowDialog();
                return;
            }

            fileFunctions.loguj(bledPolaczenia);
           
            // Unlike the inspection listing, no przeglad elements yields a "no data" line instead
            // of returning, and an empty reply only leaves the inspection part blank; a server
            // error element still ends the method.
            if (!String.IsNullOrEmpty(bledPolaczenia))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(bledPolaczenia);
                XmlNodeList error = doc.GetElementsByTagName("error");
                if (error.Count > 0)
                {

                    new info(this, "Błąd zwrócony przez serwer:\n" + error.Item(0).InnerText).ShowDialog();
                    return;
                }
                XmlNodeList przeglady = doc.GetElementsByTagName("przeglad");
                if (przeglady.Count == 0)
                {
                    strWynik = "Brak danych o przeglądach\n";
                }

                // Only each inspection's data text is kept, joined with "; " from last to first,
                // for example "d2; d1; ".
                for (int i = przeglady.Count - 1; i >= 0; i--)
                {
                    XmlNode node = przeglady.Item(i);
                    foreach (XmlNode child in node.ChildNodes)
                    {
                        if (child.Name.Equals("data"))
                        {
                            strWynik += child.InnerText+"; ";
                        }
                        
                    }
                }
            }


            // Null-conditional reads let a cell without a value print as empty text.
            string wynik = "Model: " + row.Cells[KOLUMNA_MODEL].Value?.ToString() + "\nNumer fabryczny: " + row.Cells[KOLUMNA_NUMER_FABRYCZNY].Value?.ToString() + "\nNumer unikatowy: " + row.Cells[KOLUMNA_NUMER_UNIKATOWY].Value?.ToString() + "\nNumer ewidencyjny: " + row.Cells[KOLUMNA_NUMER_EWIDENCYJNY].Value?.ToString()+"\n";
            wynik += "\nPodatnik: "+  row.Cells[KOLUMNA_PODATNIK].Value?.ToString() + "\nNIP: "+ row.Cells[KOLUMNA_NIP].Value?.ToString()+"\n";
            wynik += "\nData instalacji: "+ row.Cells[KOLUMNA_DATA_INSTALACJI].Value?.ToString();
            wynik += "\n\nPrzeglądy: " + strWynik;

            new textViewer(this, "Informacje", wynik).ShowDialog();
            Activate();
        }

        /// <summary>
        /// Right-click first makes the clicked cell current, so the menu handlers, which read
        /// CurrentRow, act on the row under the mouse rather than the previously selected one.
        /// </summary>
        private void dgvKsiazki_CellMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            if (e.RowIndex >= 0)
            {
                if (e.Button == MouseButtons.Right)
                {
                    dgvKsiazki.CurrentCell = dgvKsiazki[e.ColumnIndex, e.RowIndex];
                    pokazFunkcje(MousePosition);
                }
            }
        }

        /// <summary>
        /// Sets the reload button and data label once the form loads.
        /// </summary>
        private void bookList_Load(object sender, EventArgs e)
        {
            ustawEtykieteDanych();
        }

        /// <summary>
        /// Enables the reload button only when the stored file exists and labels the grid with the
        /// save time from that file; a file whose marker or structure does not read back clears the
        /// label while the button stays enabled.
        /// </summary>
        void ustawEtykieteDanych()
        {
            if (File.Exists(pamietaneDane))
            {
                bWczytajListe.Enabled = true;

                File.SetAttributes(pamietaneDane, FileAttributes.Archive);

                string[] daneBajty = odczytajZapamietaneDane();

                lDaneZ.Text = daneBajty != null ? "Dane z " + daneBajty[0] : "";
            }
            else
            {
                bWczytajListe.Enabled = false;
            }
        }

        /// <summary>
        /// Exports every grid row, including rows hidden by the filter, as semicolon-terminated
        /// values, one line per row ended by CRLF.
        /// </summary>
        private void bZapisDoCSV_Click(object sender, EventArgs e)
        {
            if (dgvKsiazki.RowCount == 0)
            {
                new blad(this, "Brak danych do zapisu").ShowDialog();
                return;
            }

            SaveFileDialog saveFileDialog = new SaveFileDialog();
            saveFileDialog.Title = "Zapisz dane";
            saveFileDialog.Filter = "Pliki csv|*.csv";
            saveFileDialog.OverwritePrompt = true;
            saveFileDialog.RestoreDirectory = true;

            if (saveFileDialog.ShowDialog() == DialogResult.OK)
            {
                fileFunctions.skasujPlik(saveFileDialog.FileName, true);

                string wyjscie = "";

                

                foreach (DataGridViewRow row in dgvKsiazki.Rows)
                {

                    // Starts at KOLUMNA_INDEX to skip the hidden search text and uuid, stops
                    // before the last column (potwierdzenie) and skips the button column, so each
                    // line holds ten values: position, the eight text columns from serial number
                    // to installation date, and sposob.
                    for (int i = KOLUMNA_INDEX; i < row.Cells.Count - 1; i++)
                    {
                        // Newlines become spaces and carriage returns are dropped so a multi-line
                        // value stays on one line; every value, the last included, is followed by
                        // ";".
                        if (i != KOLUMNA_FUNKCJE)
                            wyjscie += row.Cells[i].Value.ToString().Replace("\n", " ").Replace("\r", "")+";";
                    }

                    wyjscie += "\r\n";
                }

                // Encoding.Default is the platform default encoding: the ANSI code page on .NET
                // Framework, UTF-8 on .NET Core and later.
                File.WriteAllText(saveFileDialog.FileName, wyjscie, Encoding.Default);


                new info(this, "Zapisano poprawnie").ShowDialog();


            }
        }

        /// <summary>
        /// Updates the current book's data: gathers all row values first, checks credentials,
        /// fetches the company's servicemen for this book with ekkr_c_serwisanci, opens EKKRWindow
        /// with the active ones and, if that window returns update data, writes it back into the
        /// row.
        /// </summary>
        private void instalacjaMenuItem_Click(object sender, EventArgs e)
        {
            DataGridViewRow row = dgvKsiazki.CurrentRow;

            string domanda_nuNumerFabryczny = row.Cells[KOLUMNA_NUMER_FABRYCZNY].Value.ToString();
            string domanda_nuNumerUnikatowy = row.Cells[KOLUMNA_NUMER_UNIKATOWY].Value.ToString();
            string domanda_podatnik =row.Cells[KOLUMNA_PODATNIK].Value.ToString();
            string domanda_podatnik_nip = row.Cells[KOLUMNA_NIP].Value.ToString();
            string domanda_modelKasy = row.Cells[KOLUMNA_MODEL].Value.ToString();
            string domanda_nazwaUzytkownikaKasy = row.Cells[KOLUMNA_UZYTKOWNIK].Value.ToString();
            string domanda_numerEwidencyjny = row.Cells[KOLUMNA_NUMER_EWIDENCYJNY].Value.ToString();
            string domanda_uuid = row.Cells[KOLUMNA_UUID].Value.ToString();
            string domanda_dataInstalacji = row.Cells[KOLUMNA_DATA_INSTALACJI].Value.ToString();
            string domanda_sposobUzytkowania = row.Cells[KOLUMNA_SPOSOB].Value.ToString();
            string domanda_numerPotwierdzenia = row.Cells[KOLUMNA_POTWIERDZENIE].Value.ToString();

            string login = tLogin.Text;
            string haslo = tHaslo.Text;

            // Only this action and the list download refuse empty credentials before calling
            // checkServiceman.
            if (String.IsNullOrEmpty(login) || String.IsNullOrEmpty(haslo))
            {
                tLogin.Focus();
                new blad(this, "Wpisz dane logowania do EKKR").ShowDialog();
                return;
            }


            string domanda_numerProducenta = "";
            string domanda_modelUrzadzenia = "";
            string domanda_skrotHasla = "";
            string domanda_numerSerwisanta = "";
            bool domanda_czyZmienicHaslo = false;


            string bledOdczytu = communication.checkServiceman(login, haslo, ref domanda_numerProducenta, ref domanda_modelUrzadzenia, ref domanda_skrotHasla, ref domanda_numerSerwisanta, ref domanda_czyZmienicHaslo);

            if (bledOdczytu != null)
            {
                new blad(this, "Błąd odczytu EKKR:\n" + bledOdczytu).ShowDialog();
                return;
            }

            ekkr_c_serwisanci dane = new ekkr_c_serwisanci();
            dane.numerFabryczny = domanda_nuNumerFabryczny;
            dane.numerUnikatowy = domanda_nuNumerUnikatowy;
            dane.uuid = domanda_uuid;

            string bledPolaczenia = "";
            // The return value is the send error and the reply comes back through bledPolaczenia,
            // as in the listing handlers.
            string bledWyslania = communication.sendData(dane.getXML(), login, haslo, domanda_numerProducenta, false, ref bledPolaczenia);

            if (bledWyslania != null)
            {
                fileFunctions.loguj(bledWyslania);
                new blad(this, bledWyslania).ShowDialog();
                return;
            }

            fileFunctions.loguj(bledPolaczenia);

            if (!String.IsNullOrEmpty(bledPolaczenia))
            {
                XmlDocument doc = new XmlDocument();
                doc.XmlResolver = null;
                doc.LoadXml(bledPolaczenia);
                XmlNodeList error = doc.GetElementsByTagName("error");
                XmlNodeList serwisanci = doc.GetElementsByTagName("serwisant");
                if (error.Count > 0)
                {

                    new info(this, "Błąd zwrócony przez serwer:\n" + error.Item(0).InnerText).ShowDialog();
                    return;
                }

                List<DaneSerwisantaFirmy> listaSerwisantowFirmy = new List<DaneSerwisantaFirmy>();

                // Each serwisant needs a uuid attribute; imie_nazw, nr_ident and wykr_data are
                // read from its children, and NIPFirmy comes from the manufacturer number returned
                // by checkServiceman.
                for (int i = 0; i < serwisanci.Count; i++)
                {
                    DaneSerwisantaFirmy dane1 = new DaneSerwisantaFirmy();


                    dane1.uuidDoWykreslenia = serwisanci.Item(i).Attributes.GetNamedItem("uuid").InnerText;
                    string wykreslonyDatownie = "";

                    foreach (XmlNode child in serwisanci.Item(i).ChildNodes)
                    {
                        switch (child.Name)
                        {
                            case "imie_nazw":
                                dane1.imieNazwisko = child.InnerText;
                                break;
                            case "nr_ident":
                                // Spaces are stripped, so an identifier "12 345" is stored as
                                // "12345".
                                dane1.numerUprawnien = child.InnerText.Replace(" ", "");
                                break;
                            case "wykr_data":
                                wykreslonyDatownie = child.InnerText;
                                break;
                        }
                    }

                    dane1.NIPFirmy = domanda_numerProducenta;

                    // Only servicemen with an empty or absent wykr_data are passed to the window
                    // and registered with DaneSerwisantaFirmy.dodajSerwisanta; those with a date
                    // are left out.
                    if (String.IsNullOrEmpty(wykreslonyDatownie))
                    {
                        listaSerwisantowFirmy.Add(dane1);
                        DaneSerwisantaFirmy.dodajSerwisanta(dane1);
                    }
                }

                EKKRWindow okno = new EKKRWindow(this, domanda_nuNumerFabryczny, domanda_nuNumerUnikatowy, domanda_uuid, domanda_numerEwidencyjny, domanda_podatnik_nip, domanda_podatnik, domanda_nazwaUzytkownikaKasy, domanda_modelKasy, domanda_dataInstalacji, domanda_sposobUzytkowania, domanda_numerPotwierdzenia,listaSerwisantowFirmy);

                okno.ShowDialog();
                // A null DaneAktualizacyjneKsiazki leaves the row unchanged.
                if (okno.DaneAktualizacyjneKsiazki != null)
                {
                    // Each assignment updates both the grid cell and the local copy, so the search
                    // text rebuilt below uses the new values.
                    row.Cells[KOLUMNA_PODATNIK].Value = domanda_podatnik = okno.DaneAktualizacyjneKsiazki.danePodatnika;
                    row.Cells[KOLUMNA_NIP].Value =domanda_podatnik_nip= okno.DaneAktualizacyjneKsiazki.nipUzytkownika;
                    row.Cells[KOLUMNA_MODEL].Value = domanda_modelKasy = okno.DaneAktualizacyjneKsiazki.modelTyp;
                    row.Cells[KOLUMNA_UZYTKOWNIK].Value = domanda_nazwaUzytkownikaKasy = okno.DaneAktualizacyjneKsiazki.uzytkownik;
                    row.Cells[KOLUMNA_NUMER_EWIDENCYJNY].Value = domanda_numerEwidencyjny = okno.DaneAktualizacyjneKsiazki.numerEwidencyjny;
                    row.Cells[KOLUMNA_DATA_INSTALACJI].Value = domanda_dataInstalacji = okno.DaneAktualizacyjneKsiazki.dataInstalacji;
                    row.Cells[KOLUMNA_SPOSOB].Value = domanda_sposobUzytkowania = okno.DaneAktualizacyjneKsiazki.sposobUzytkowania;
                    row.Cells[KOLUMNA_POTWIERDZENIE].Value = domanda_numerPotwierdzenia = okno.DaneAktualizacyjneKsiazki.numerPotwierdzenia;

                    // Rebuilds the lowercased search text from the updated values so later
                    // filtering finds the changed data; row visibility is recomputed on the next
                    // filter change.
                    row.Cells[KOLUMNA_DANE].Value = (domanda_nuNumerFabryczny + "\n" + domanda_nuNumerUnikatowy + "\n" + domanda_numerEwidencyjny + "\n" + domanda_modelKasy + "\n" + domanda_nazwaUzytkownikaKasy + "\n" + domanda_podatnik_nip + "\n" + domanda_podatnik + "\n" + domanda_dataInstalacji).ToLower();

                }
            }
            Activate();
        }

        private void menuFunkcje_Opening(object sender, CancelEventArgs e)
        {
            DataGridViewRow row = dgvKsiazki.CurrentRow;
        }

        #endregion


        #region Funkcje Windows

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            // Designer components are released only on an explicit Dispose, not from the
            // finalizer; base cleanup runs in both cases.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Kod generowany przez Projektanta formularzy Windows

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.gDaneDoPortaluSerwisanta = new System.Windows.Forms.GroupBox();
            this.tLogin = new System.Windows.Forms.TextBox();
            this.lLogin = new ZALVATIA.mLabel();
            this.lHaslo = new ZALVATIA.mLabel();
            this.tHaslo = new System.Windows.Forms.TextBox();
            this.cPokazHaslo = new ZALVATIA.mCheckBox();
            this.bPomocISOPH = new ZALVATIA.blButton();
            this.bAnuluj = new ZALVATIA.blButton();
            this.bZapisz = new ZALVATIA.blButton();
            this.dgvKsiazki = new System.Windows.Forms.DataGridView();
            this.bWczytajListe = new ZALVATIA.blButton();
            this.lFiltr = new ZALVATIA.mLabel();
            this.tFiltr = new System.Windows.Forms.TextBox();
            this.menuFunkcje = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.przegladOkresowyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.interwencjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zmianaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.instalacjaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.zapisanePrzegladyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.zapisaneInterwencjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripSeparator();
            this.informacjeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.bZapisDoCSV = new ZALVATIA.blButton();
            this.lDaneZ = new ZALVATIA.mLabel();
            this.dane = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.uuid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Index = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumerFabryczny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumerUnikatowy = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NumerEwidencyjny = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Model = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Podatnik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.NIP = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Użytkownik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.DataInstalacji = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Funkcje = new System.Windows.Forms.DataGridViewButtonColumn();
            this.sposob = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.potwierdzenie = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.gDaneDoPortaluSerwisanta.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKsiazki)).BeginInit();
            this.menuFunkcje.SuspendLayout();
            this.SuspendLayout();
            // 
            // pClose
            // 
            this.pClose.Location = new System.Drawing.Point(973, 0);
            // 
            // pMax
            // 
            this.pMax.Location = new System.Drawing.Point(945, 0);
            // 
            // pMin
            // 
            this.pMin.Location = new System.Drawing.Point(917, 0);
            // 
            // gDaneDoPortaluSerwisanta
            // 
            this.gDaneDoPortaluSerwisanta.Controls.Add(this.tLogin);
            this.gDaneDoPortaluSerwisanta.Controls.Add(this.lLogin);
            this.gDaneDoPortaluSerwisanta.Controls.Add(this.lHaslo);
            this.gDaneDoPortaluSerwisanta.Controls.Add(this.tHaslo);
            this.gDaneDoPortaluSerwisanta.Controls.Add(this.cPokazHaslo);
            this.gDaneDoPortaluSerwisanta.Controls.Add(this.bPomocISOPH);
            this.gDaneDoPortaluSerwisanta.ForeColor = System.Drawing.Color.Yellow;
            this.gDaneDoPortaluSerwisanta.Location = new System.Drawing.Point(12, 33);
            this.gDaneDoPortaluSerwisanta.Name = "gDaneDoPortaluSerwisanta";
            this.gDaneDoPortaluSerwisanta.Size = new System.Drawing.Size(350, 84);
            this.gDaneDoPortaluSerwisanta.TabIndex = 99;
            this.gDaneDoPortaluSerwisanta.TabStop = false;
            this.gDaneDoPortaluSerwisanta.Text = "Dane do Portalu Serwisanta";
            // 
            // tLogin
            // 
            this.tLogin.Location = new System.Drawing.Point(143, 15);
            this.tLogin.MaxLength = 10;
            this.tLogin.Name = "tLogin";
            this.tLogin.Size = new System.Drawing.Size(157, 20);
            this.tLogin.TabIndex = 25;
            // 
            // lLogin
            // 
            this.lLogin.AutoSize = true;
            this.lLogin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lLogin.ForeColor = System.Drawing.Color.Yellow;
            this.lLogin.Location = new System.Drawing.Point(9, 19);
            this.lLogin.Name = "lLogin";
            this.lLogin.Size = new System.Drawing.Size(92, 16);
            this.lLogin.TabIndex = 15;
            this.lLogin.Text = "Numer/login";
            // 
            // lHaslo
            // 
            this.lHaslo.AutoSize = true;
            this.lHaslo.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lHaslo.ForeColor = System.Drawing.Color.Yellow;
            this.lHaslo.Location = new System.Drawing.Point(9, 52);
            this.lHaslo.Name = "lHaslo";
            this.lHaslo.Size = new System.Drawing.Size(52, 16);
            this.lHaslo.TabIndex = 16;
            this.lHaslo.Text = "Hasło";
            // 
            // tHaslo
            // 
            this.tHaslo.Location = new System.Drawing.Point(143, 41);
            this.tHaslo.MaxLength = 30;
            this.tHaslo.Name = "tHaslo";
            this.tHaslo.PasswordChar = '○';
            this.tHaslo.Size = new System.Drawing.Size(157, 20);
            this.tHaslo.TabIndex = 27;
            // 
            // cPokazHaslo
            // 
            this.cPokazHaslo.AutoSize = true;
            this.cPokazHaslo.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cPokazHaslo.ForeColor = System.Drawing.Color.Yellow;
            this.cPokazHaslo.Location = new System.Drawing.Point(143, 62);
            this.cPokazHaslo.Name = "cPokazHaslo";
            this.cPokazHaslo.Size = new System.Drawing.Size(104, 16);
            this.cPokazHaslo.TabIndex = 28;
            this.cPokazHaslo.Text = "Hasło widoczne";
            this.cPokazHaslo.UseVisualStyleBackColor = true;
            this.cPokazHaslo.CheckedChanged += new System.EventHandler(this.cPokazHaslo_CheckedChanged);
            // 
            // bPomocISOPH
            // 
            this.bPomocISOPH.AutoSize = true;
            this.bPomocISOPH.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bPomocISOPH.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPomocISOPH.ForeColor = System.Drawing.Color.Yellow;
            this.bPomocISOPH.Location = new System.Drawing.Point(308, 24);
            this.bPomocISOPH.Name = "bPomocISOPH";
            this.bPomocISOPH.Size = new System.Drawing.Size(28, 28);
            this.bPomocISOPH.TabIndex = 30;
            this.bPomocISOPH.Text = "?";
            this.bPomocISOPH.UseVisualStyleBackColor = false;
            this.bPomocISOPH.Click += new System.EventHandler(this.bPomocISOPH_Click);
            // 
            // bAnuluj
            // 
            this.bAnuluj.AutoSize = true;
            this.bAnuluj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bAnuluj.ForeColor = System.Drawing.Color.Yellow;
            this.bAnuluj.Location = new System.Drawing.Point(839, 48);
            this.bAnuluj.Name = "bAnuluj";
            this.bAnuluj.Size = new System.Drawing.Size(75, 25);
            this.bAnuluj.TabIndex = 101;
            this.bAnuluj.Text = "Z&amknij";
            this.bAnuluj.UseVisualStyleBackColor = false;
            // 
            // bZapisz
            // 
            this.bZapisz.AutoSize = true;
            this.bZapisz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bZapisz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bZapisz.ForeColor = System.Drawing.Color.Yellow;
            this.bZapisz.Location = new System.Drawing.Point(398, 43);
            this.bZapisz.Name = "bZapisz";
            this.bZapisz.Size = new System.Drawing.Size(159, 25);
            this.bZapisz.TabIndex = 100;
            this.bZapisz.Text = "&Odczyt listy książek z serwera";
            this.bZapisz.UseVisualStyleBackColor = false;
            this.bZapisz.Click += new System.EventHandler(this.bZapisz_Click);
            // 
            // dgvKsiazki
            // 
            this.dgvKsiazki.AllowUserToAddRows = false;
            this.dgvKsiazki.AllowUserToDeleteRows = false;
            this.dgvKsiazki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvKsiazki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKsiazki.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dane,
            this.uuid,
            this.Index,
            this.NumerFabryczny,
            this.NumerUnikatowy,
            this.NumerEwidencyjny,
            this.Model,
            this.Podatnik,
            this.NIP,
            this.Użytkownik,
            this.DataInstalacji,
            this.Funkcje,
            this.sposob,
            this.potwierdzenie});
            this.dgvKsiazki.Location = new System.Drawing.Point(1, 123);
            this.dgvKsiazki.MultiSelect = false;
            this.dgvKsiazki.Name = "dgvKsiazki";
            this.dgvKsiazki.RowHeadersVisible = false;
            this.dgvKsiazki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKsiazki.ShowEditingIcon = false;
            this.dgvKsiazki.Size = new System.Drawing.Size(994, 387);
            this.dgvKsiazki.TabIndex = 102;
            this.dgvKsiazki.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKsiazki_CellClick);
            this.dgvKsiazki.CellDoubleClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvKsiazki_CellDoubleClick);
            this.dgvKsiazki.CellMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvKsiazki_CellMouseClick);
            // 
            // bWczytajListe
            // 
            this.bWczytajListe.AutoSize = true;
            this.bWczytajListe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bWczytajListe.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bWczytajListe.ForeColor = System.Drawing.Color.Yellow;
            this.bWczytajListe.Location = new System.Drawing.Point(398, 81);
            this.bWczytajListe.Name = "bWczytajListe";
            this.bWczytajListe.Size = new System.Drawing.Size(159, 25);
            this.bWczytajListe.TabIndex = 103;
            this.bWczytajListe.Text = "&Wczytaj zapamiętaną listę";
            this.bWczytajListe.UseVisualStyleBackColor = false;
            this.bWczytajListe.Click += new System.EventHandler(this.bWczytajListe_Click);
            // 
            // lFiltr
            // 
            this.lFiltr.AutoSize = true;
            this.lFiltr.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lFiltr.ForeColor = System.Drawing.Color.Yellow;
            this.lFiltr.Location = new System.Drawing.Point(653, 84);
            this.lFiltr.Name = "lFiltr";
            this.lFiltr.Size = new System.Drawing.Size(34, 16);
            this.lFiltr.TabIndex = 104;
            this.lFiltr.Text = "Filtr";
            // 
            // tFiltr
            // 
            this.tFiltr.Location = new System.Drawing.Point(711, 83);
            this.tFiltr.MaxLength = 60;
            this.tFiltr.Name = "tFiltr";
            this.tFiltr.Size = new System.Drawing.Size(203, 20);
            this.tFiltr.TabIndex = 105;
            this.tFiltr.TextChanged += new System.EventHandler(this.tFiltr_TextChanged);
            // 
            // menuFunkcje
            // 
            this.menuFunkcje.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.przegladOkresowyToolStripMenuItem,
            this.interwencjaToolStripMenuItem,
            this.zmianaMenuItem,
            this.instalacjaMenuItem,
            this.toolStripMenuItem1,
            this.zapisanePrzegladyToolStripMenuItem,
            this.zapisaneInterwencjeToolStripMenuItem,
            this.toolStripMenuItem2,
            this.informacjeToolStripMenuItem});
            this.menuFunkcje.Name = "menuFunkcje";
            this.menuFunkcje.Size = new System.Drawing.Size(186, 170);
            this.menuFunkcje.Opening += new System.ComponentModel.CancelEventHandler(this.menuFunkcje_Opening);
            // 
            // przegladOkresowyToolStripMenuItem
            // 
            this.przegladOkresowyToolStripMenuItem.Name = "przegladOkresowyToolStripMenuItem";
            this.przegladOkresowyToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.przegladOkresowyToolStripMenuItem.Text = "Przegląd okresowy";
            this.przegladOkresowyToolStripMenuItem.Click += new System.EventHandler(this.przegladOkresowyToolStripMenuItem_Click);
            // 
            // interwencjaToolStripMenuItem
            // 
            this.interwencjaToolStripMenuItem.Name = "interwencjaToolStripMenuItem";
            this.interwencjaToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.interwencjaToolStripMenuItem.Text = "Interwencja";
            this.interwencjaToolStripMenuItem.Click += new System.EventHandler(this.interwencjaToolStripMenuItem_Click);
            // 
            // zmianaMenuItem
            // 
            this.zmianaMenuItem.Name = "zmianaMenuItem";
            this.zmianaMenuItem.Size = new System.Drawing.Size(185, 22);
            this.zmianaMenuItem.Text = "Zmiana";
            this.zmianaMenuItem.Click += new System.EventHandler(this.zmianaMenuItem_Click);
            // 
            // instalacjaMenuItem
            // 
            this.instalacjaMenuItem.Name = "instalacjaMenuItem";
            this.instalacjaMenuItem.Size = new System.Drawing.Size(185, 22);
            this.instalacjaMenuItem.Text = "Aktualizacja danych";
            this.instalacjaMenuItem.Click += new System.EventHandler(this.instalacjaMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(182, 6);
            // 
            // zapisanePrzegladyToolStripMenuItem
            // 
            this.zapisanePrzegladyToolStripMenuItem.Name = "zapisanePrzegladyToolStripMenuItem";
            this.zapisanePrzegladyToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.zapisanePrzegladyToolStripMenuItem.Text = "Zapisane przeglądy";
            this.zapisanePrzegladyToolStripMenuItem.Click += new System.EventHandler(this.zapisanePrzegladyToolStripMenuItem_Click);
            // 
            // zapisaneInterwencjeToolStripMenuItem
            // 
            this.zapisaneInterwencjeToolStripMenuItem.Name = "zapisaneInterwencjeToolStripMenuItem";
            this.zapisaneInterwencjeToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.zapisaneInterwencjeToolStripMenuItem.Text = "Zapisane interwencje";
            this.zapisaneInterwencjeToolStripMenuItem.Click += new System.EventHandler(this.zapisaneInterwencjeToolStripMenuItem_Click);
            // 
            // toolStripMenuItem2
            // 
            this.toolStripMenuItem2.Name = "toolStripMenuItem2";
            this.toolStripMenuItem2.Size = new System.Drawing.Size(182, 6);
            // 
            // informacjeToolStripMenuItem
            // 
            this.informacjeToolStripMenuItem.Name = "informacjeToolStripMenuItem";
            this.informacjeToolStripMenuItem.Size = new System.Drawing.Size(185, 22);
            this.informacjeToolStripMenuItem.Text = "Informacje";
            this.informacjeToolStripMenuItem.Click += new System.EventHandler(this.informacjeToolStripMenuItem_Click);
            // 
            // bZapisDoCSV
            // 
            this.bZapisDoCSV.AutoSize = true;
            this.bZapisDoCSV.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bZapisDoCSV.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bZapisDoCSV.ForeColor = System.Drawing.Color.Yellow;
            this.bZapisDoCSV.Location = new System.Drawing.Point(646, 43);
            this.bZapisDoCSV.Name = "bZapisDoCSV";
            this.bZapisDoCSV.Size = new System.Drawing.Size(101, 25);
            this.bZapisDoCSV.TabIndex = 106;
            this.bZapisDoCSV.Text = "Zapis listę do c&sv";
            this.bZapisDoCSV.UseVisualStyleBackColor = false;
            this.bZapisDoCSV.Click += new System.EventHandler(this.bZapisDoCSV_Click);
            // 
            // lDaneZ
            // 
            this.lDaneZ.AutoSize = true;
            this.lDaneZ.Font = new System.Drawing.Font("Microsoft Sans Serif", 6.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lDaneZ.ForeColor = System.Drawing.Color.Yellow;
            this.lDaneZ.Location = new System.Drawing.Point(395, 109);
            this.lDaneZ.Name = "lDaneZ";
            this.lDaneZ.Size = new System.Drawing.Size(0, 12);
            this.lDaneZ.TabIndex = 107;
            // 
            // dane
            // 
            this.dane.HeaderText = "dane";
            this.dane.Name = "dane";
            this.dane.Visible = false;
            // 
            // uuid
            // 
            this.uuid.HeaderText = "uuid";
            this.uuid.Name = "uuid";
            this.uuid.Visible = false;
            // 
            // Index
            // 
            this.Index.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.DisplayedCells;
            this.Index.FillWeight = 10F;
            this.Index.HeaderText = "";
            this.Index.Name = "Index";
            this.Index.ReadOnly = true;
            this.Index.Width = 19;
            // 
            // NumerFabryczny
            // 
            this.NumerFabryczny.HeaderText = "Numer fabryczny";
            this.NumerFabryczny.Name = "NumerFabryczny";
            this.NumerFabryczny.ReadOnly = true;
            // 
            // NumerUnikatowy
            // 
            this.NumerUnikatowy.HeaderText = "Numer unikatowy";
            this.NumerUnikatowy.Name = "NumerUnikatowy";
            this.NumerUnikatowy.ReadOnly = true;
            // 
            // NumerEwidencyjny
            // 
            this.NumerEwidencyjny.HeaderText = "Numer ewidencyjny";
            this.NumerEwidencyjny.Name = "NumerEwidencyjny";
            this.NumerEwidencyjny.ReadOnly = true;
            // 
            // Model
            // 
            this.Model.HeaderText = "Model";
            this.Model.Name = "Model";
            this.Model.ReadOnly = true;
            // 
            // Podatnik
            // 
            this.Podatnik.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Podatnik.HeaderText = "Podatnik";
            this.Podatnik.Name = "Podatnik";
            this.Podatnik.ReadOnly = true;
            // 
            // NIP
            // 
            this.NIP.HeaderText = "NIP";
            this.NIP.Name = "NIP";
            this.NIP.ReadOnly = true;
            // 
            // Użytkownik
            // 
            this.Użytkownik.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.Użytkownik.HeaderText = "Użytkownik";
            this.Użytkownik.Name = "Użytkownik";
            this.Użytkownik.ReadOnly = true;
            // 
            // DataInstalacji
            // 
            this.DataInstalacji.HeaderText = "Data instalacji";
            this.DataInstalacji.Name = "DataInstalacji";
            this.DataInstalacji.ReadOnly = true;
            // 
            // Funkcje
            // 
            this.Funkcje.HeaderText = "Funkcje";
            this.Funkcje.Name = "Funkcje";
            // 
            // sposob
            // 
            this.sposob.HeaderText = "sposób";
            this.sposob.Name = "sposob";
            this.sposob.Visible = false;
            // 
            // potwierdzenie
            // 
            this.potwierdzenie.HeaderText = "Potwierdzenie";
            this.potwierdzenie.Name = "potwierdzenie";
            this.potwierdzenie.Visible = false;
            // 
            // bookList
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CancelButton = this.bAnuluj;
            this.ClientSize = new System.Drawing.Size(996, 510);
            this.Controls.Add(this.lDaneZ);
            this.Controls.Add(this.bZapisDoCSV);
            this.Controls.Add(this.tFiltr);
            this.Controls.Add(this.lFiltr);
            this.Controls.Add(this.bWczytajListe);
            this.Controls.Add(this.dgvKsiazki);
            this.Controls.Add(this.gDaneDoPortaluSerwisanta);
            this.Controls.Add(this.bAnuluj);
            this.Controls.Add(this.bZapisz);
            this.MinimumSize = new System.Drawing.Size(800, 300);
            this.Name = "bookList";
            this.ShowIcon = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.bookList_Load);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.bZapisz, 0);
            this.Controls.SetChildIndex(this.bAnuluj, 0);
            this.Controls.SetChildIndex(this.gDaneDoPortaluSerwisanta, 0);
            this.Controls.SetChildIndex(this.dgvKsiazki, 0);
            this.Controls.SetChildIndex(this.bWczytajListe, 0);
            this.Controls.SetChildIndex(this.lFiltr, 0);
            this.Controls.SetChildIndex(this.tFiltr, 0);
            this.Controls.SetChildIndex(this.bZapisDoCSV, 0);
            this.Controls.SetChildIndex(this.lDaneZ, 0);
            this.gDaneDoPortaluSerwisanta.ResumeLayout(false);
            this.gDaneDoPortaluSerwisanta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKsiazki)).EndInit();
            this.menuFunkcje.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        #endregion

       
    }
}
