/*
 * Edits a cash register's service book and sends it to EKKR. One constructor prepares a new book,
 * which is prefilled on load from a connected printer; the other fills in an existing book and
 * locks its identifying numbers. dodajSerwisanta keeps serwisanci and the checked list
 * clbSerwisanci index-aligned, and liczbaZarejestrowanych marks where the registered entries end.
 * On saving, the form checks the required fields, validates the technician, builds an
 * ekkr_c_nowaKsiazka with its technician entries and sends its XML. The book is kept in
 * DaneAktualizacyjneKsiazki only when the reply is an acknowledgement.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace ZALVATIA
{
    /// <summary>
    /// Service book of a register in EKKR: a new book, or the update of a book picked in bookList
    /// (with its uuid). The book (ekkr_c_nowaKsiazka) is sent only after the technician is
    /// accepted by communication.checkServiceman. After a successful send DaneAktualizacyjneKsiazki
    /// holds the data sent; it stays null otherwise.
    /// </summary>
    public class EKKRWindow : Okno
    {
        private IContainer components;
        private mLabel lNumerFabryczny;
        private TextBox tNumerFabryczny;
        private mLabel lUzytkownik;
        private TextBox tUzytkownik;
        private mLabel lNumerUnikatowy;
        private TextBox tNumerUnikatowy;
        private mLabel lNIP;
        private TextBox tNIP;
        private mLabel lModel;
        private TextBox tModel;
        private mLabel lDataInstalacji;
        private TextBox tDataInstalacji;
        private mLabel lNumerEwidencyjny;
        private TextBox tNumerEwidencyjny;
        private mLabel lLicznikNiefiskalny;
        private TextBox tLicznikNiefiskalny;
        private mLabel lNumerPotwierdzenia;
        private TextBox tNumerPotwierdzenia;
        private mLabel lPodpisSerwisanta;
        private TextBox tPodpisSerwisanta;
        private mLabel lSprzedawca;
        private TextBox tSprzedawca;
        private mLabel lPotwierdzeniePlomby;
        private TextBox tPotwierdzeniePlomby;
        private mLabel lSerwis;
        private TextBox tSerwis;
        private mLabel lPodpisWlasciciela;
        private TextBox tPodpisWlasciciela;
        private mLabel lSposobUzytkowania;
        private TextBox tSposobUzytkowania;
        private mLabel lDataPodpisuWlasciciela;
        private TextBox tDataPodpisuWlasciciela;
        private mLabel lPodatnik;
        private TextBox tPodatnik;
        private blButton bUrzad;
        private mLabel lSerwisanci;
        private CheckedListBox clbSerwisanci;
        private mLabel lLogin;
        private TextBox tLogin;
        private mLabel lHaslo;
        private TextBox tHaslo;
        private mCheckBox cPokazHaslo;
        private blButton bZapisz;
        private blButton bZamknij;

        /// <summary>
        /// The book as sent; bookList updates its row from it. Null until a send succeeds.
        /// </summary>
        internal ekkr_c_nowaKsiazka DaneAktualizacyjneKsiazki = null;

        /// <summary>
        /// Empty for a new book.
        /// </summary>
        private string uuid = "";
        /// <summary>
        /// Technicians in the order of clbSerwisanci: first the ones registered at the book (the
        /// update's list; unchecking one strikes it off), then the company's others from
        /// DaneSerwisantaFirmy (checking one adds it).
        /// </summary>
        private List<DaneSerwisantaFirmy> serwisanci = new List<DaneSerwisantaFirmy>();
        /// <summary>
        /// Count of leading entries in serwisanci that came from the book's own list; it stays 0
        /// for a new book, so every entry there counts as unregistered.
        /// </summary>
        private int liczbaZarejestrowanych = 0;

        /// <summary>
        /// For a new book, both date fields start at today in yyyy-MM-dd, and every company
        /// technician is listed unchecked, so none is sent until the user checks it.
        /// </summary>
        public EKKRWindow(Okno owner) : base("Nowa książka kasy", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
            string dzis = DateTime.Today.ToString("yyyy-MM-dd");
            tDataInstalacji.Text = dzis;
            tDataPodpisuWlasciciela.Text = dzis;
            foreach (DaneSerwisantaFirmy d in DaneSerwisantaFirmy.listaSerwisantowFirmy)
                dodajSerwisanta(d, false);
        }

        /// <summary>
        /// Update of the book with this uuid; the numbers identify the book and are not edited.
        /// listaSerwisantow holds the technicians registered at the book now.
        /// </summary>
        public EKKRWindow(Okno owner, string numerFabryczny, string numerUnikatowy, string uuid, string numerEwidencyjny, string nip,
            string podatnik, string uzytkownik, string model, string dataInstalacji, string sposobUzytkowania, string numerPotwierdzenia,
            List<DaneSerwisantaFirmy> listaSerwisantow) : base("Aktualizacja książki kasy", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
            this.uuid = uuid;
            tNumerFabryczny.Text = numerFabryczny;
            tNumerUnikatowy.Text = numerUnikatowy;
            tNumerFabryczny.ReadOnly = tNumerUnikatowy.ReadOnly = true;
            tNumerEwidencyjny.Text = numerEwidencyjny;
            tNIP.Text = nip;
            tPodatnik.Text = podatnik;
            tUzytkownik.Text = uzytkownik;
            tModel.Text = model;
            tDataInstalacji.Text = dataInstalacji;
            tSposobUzytkowania.Text = sposobUzytkowania;
            tNumerPotwierdzenia.Text = numerPotwierdzenia;
            foreach (DaneSerwisantaFirmy d in listaSerwisantow)
                dodajSerwisanta(d, true);
            // The count is taken after the registered technicians and before the others, which
            // lets bZapisz tell them apart by index; e.g. registered A, B and company list A, B, C
            // give serwisanci A, B, C with a count of 2, and C unchecked.
            liczbaZarejestrowanych = serwisanci.Count;
            foreach (DaneSerwisantaFirmy d in DaneSerwisantaFirmy.listaSerwisantowFirmy)
                if (!serwisanci.Contains(d))
                    dodajSerwisanta(d, false);
        }

        /// <summary>
        /// An online printer's factory number is its digits only, as comm.factoryNumber reads it
        /// from the device's report, so a typed "AB 123-45" is sent as "12345".
        /// </summary>
        public static string poprawNumer(string numer)
        {
            // Keeps only the characters 0 to 9, in order; a number with no digits comes back as an
            // empty string.
            return Regex.Replace(numer, "[^0-9]", "");
        }

        private void dodajSerwisanta(DaneSerwisantaFirmy d, bool zaznaczony)
        {
            // Adding to both collections in one place keeps item i of clbSerwisanci the same
            // technician as serwisanci[i], which bZapisz reads by index.
            serwisanci.Add(d);
            clbSerwisanci.Items.Add(d.imieNazwisko + " (" + d.numerUprawnien + ")", zaznaczony);
        }

        /// <summary>
        /// A new book opened with a printer connected takes the printer's numbers, model and NIP,
        /// and from an online printer also its register number, as Interwencja and ekkrPrzeglad
        /// read them.
        /// </summary>
        private void EKKRWindow_Load(object sender, EventArgs e)
        {
            // Login and password are prefilled from the settings for both new and updated books,
            // before the early return.
            tLogin.Text = MainWnd.ustawienia.loginDoPS;
            tHaslo.Text = MainWnd.ustawienia.hasloDoPS;
            // An update (uuid set) keeps the data it was given, and without a connected register
            // there is nothing to read.
            if (!string.IsNullOrEmpty(uuid) || !MainWnd.polaczonyZKasa)
                return;

            tNumerUnikatowy.Text = comm.podlaczonaDrukarka.numerUnikatowy;
            tModel.Text = comm.podlaczonaDrukarka.nazwa;
            if (comm.tojestDrukarkaOnline())
            {
                string numerFabryczny = "";
                string dataFiskalizacji = "";
                // opEnd is cleared before the worker starts and set only after factoryNumber has
                // written both captured locals, so a flag left set by an earlier operation cannot
                // mark this read as done.
                comm.opEnd = false;
                new Thread(new ThreadStart(() =>
                {
                    comm.factoryNumber(ref numerFabryczny, ref dataFiskalizacji);
                    comm.opEnd = true;
                })).Start();
                MainWnd.obiektMain.pokazSplash(this);
                // tNumerFabryczny takes whatever the worker left in numerFabryczny, which is an
                // empty string if nothing was written.
                tNumerFabryczny.Text = numerFabryczny;

                string dane = "";
                // The data is a tab-separated list of fields tagged by their first letter: a field
                // starting with K gives the register number and one starting with O gives the NIP,
                // both without the letter; e.g. K123 and O456 fill in 123 and 456. Other fields
                // are ignored, and on a failed or null read both boxes keep their values.
                if (comm.odczytDanychDoFiskalizacjiOnline(ref dane) && dane != null)
                {
                    foreach (string pole in dane.Split('\t'))
                    {
                        if (pole.StartsWith("K"))
                            tNumerEwidencyjny.Text = pole.Substring(1);
                        else if (pole.StartsWith("O"))
                            tNIP.Text = pole.Substring(1);
                    }
                }
            }
            else
            {
                string nip = "";
                // Only a successful read overwrites the NIP box.
                if (comm.odczytNIPu(ref nip))
                    tNIP.Text = nip;
            }
        }

        /// <summary>
        /// The book has no field of its own for the tax office, so the chosen office goes into
        /// the taxpayer data as its line "Urząd skarbowy: ...", replacing an earlier one.
        /// </summary>
        private void bUrzad_Click(object sender, EventArgs e)
        {
            taxOfficeChooser t = new taxOfficeChooser(this);
            // Nothing changes unless the chooser returns OK.
            if (t.ShowDialog() != DialogResult.OK)
                return;
            const string znacznik = "Urząd skarbowy: ";
            List<string> linie = new List<string>();
            // Earlier office lines and blank lines are dropped and the new office goes last; e.g.
            // the lines Jan, an empty line, Urząd skarbowy: A become Jan, Urząd skarbowy: B. Only
            // a line that starts exactly with the marker counts as an office line.
            foreach (string linia in tPodatnik.Lines)
                if (!linia.StartsWith(znacznik) && linia != "")
                    linie.Add(linia);
            linie.Add(znacznik + taxOfficeChooser.nazwaUS(t.wybranyKod));
            tPodatnik.Lines = linie.ToArray();
        }

        private void tLogin_Leave(object sender, EventArgs e)
        {
            // Whenever focus leaves the box, optionsEdit.poprawNumerSerwisanta rewrites the login,
            // so the box then holds its normalised form.
            tLogin.Text = optionsEdit.poprawNumerSerwisanta(tLogin.Text);
        }

        private void cPokazHaslo_CheckedChanged(object sender, EventArgs e)
        {
            // A PasswordChar of '\0' shows the text as typed, while '○' masks every character, as
            // set in InitializeComponent.
            tHaslo.PasswordChar = cPokazHaslo.Checked ? '\0' : '○';
        }

        private void bZapisz_Click(object sender, EventArgs e)
        {
            // The checks run in order: login and password, then factory number, then unique
            // number. The first that fails focuses its box, shows the error and sends nothing.
            string login = tLogin.Text;
            string haslo = tHaslo.Text;
            if (String.IsNullOrEmpty(login) || String.IsNullOrEmpty(haslo))
            {
                tLogin.Focus();
                new blad(this, "Wpisz dane logowania do EKKR").ShowDialog();
                return;
            }
            if (String.IsNullOrEmpty(tNumerFabryczny.Text))
            {
                tNumerFabryczny.Focus();
                new blad(this, "Wpisz numer fabryczny drukarki").ShowDialog();
                return;
            }
            if (String.IsNullOrEmpty(tNumerUnikatowy.Text))
            {
                tNumerUnikatowy.Focus();
                new blad(this, "Wpisz numer unikatowy drukarki").ShowDialog();
                return;
            }

            string nipFirmy = "";
            string imie = "";
            string nazwisko = "";
            string wazneDo = "";
            bool przeterminowane = false;
            // A null result means the technician is accepted; the company NIP it returns goes to
            // sendData as in the other EKKR forms.
            string err = communication.checkServiceman(login, haslo, ref nipFirmy, ref imie, ref nazwisko, ref wazneDo, ref przeterminowane);
            if (err != null)
            {
                new blad(this, "Błąd zapisu EKKR:\n" + err).ShowDialog();
                return;
            }

            // The book is built only after the technician check, so a rejected login never reaches
            // sendData.
            ekkr_c_nowaKsiazka k = new ekkr_c_nowaKsiazka();
            k.uuid = uuid;
            k.numerFabryczny = tNumerFabryczny.Text;
            // A new book's number is normalised for an online printer, as in Interwencja; an
            // updated book keeps the number EKKR knows it by.
            if (string.IsNullOrEmpty(uuid) && comm.tojestDrukarkaOnline())
                k.numerFabryczny = poprawNumer(k.numerFabryczny);
            // Spaces are removed from the unique number, e.g. ABC 123 becomes ABC123; all other
            // characters stay.
            k.numerUnikatowy = tNumerUnikatowy.Text.Replace(" ", "");
            k.modelTyp = tModel.Text;
            k.numerPotwierdzenia = tNumerPotwierdzenia.Text;
            k.sprzedawca = tSprzedawca.Text;
            k.serwis = tSerwis.Text;
            k.uzytkownik = tUzytkownik.Text;
            k.numerEwidencyjny = tNumerEwidencyjny.Text;
            k.sposobUzytkowania = tSposobUzytkowania.Text;
            k.danePodatnika = tPodatnik.Text;
            k.nipUzytkownika = tNIP.Text;
            k.dataPodpisWlasciciela = tDataPodpisuWlasciciela.Text;
            k.dataInstalacji = tDataInstalacji.Text;
            k.stanLicznikaNiefiskalnego = tLicznikNiefiskalny.Text;
            k.podpisSerwisanta = tPodpisSerwisanta.Text;
            k.potwierdzeniePlomby = tPotwierdzeniePlomby.Text;
            k.podpisWlasciciela = tPodpisWlasciciela.Text;
            // E.g. with serwisanci A, B, C, a count of 2, and A and C checked: A is sent with its
            // uuidDoWykreslenia and not for removal; B is sent with its uuidDoWykreslenia,
            // doWyrejestrowania set and today's date; C is sent without a UUID, as an addition. An
            // unregistered, unchecked entry is not sent at all.
            for (int i = 0; i < serwisanci.Count; i++)
            {
                DaneSerwisantaFirmy d = serwisanci[i];
                bool zarejestrowany = i < liczbaZarejestrowanych;
                bool zaznaczony = clbSerwisanci.GetItemChecked(i);
                // A registered technician who is unchecked is struck off the book today; an
                // unregistered one is added only when checked.
                if (zarejestrowany || zaznaczony)
                {
                    ekkr_c_serwisant s = new ekkr_c_serwisant();
                    s.numerUprawnien = d.numerUprawnien;
                    s.imie_nazwisko = d.imieNazwisko;
                    if (zarejestrowany)
                        s.UUID = d.uuidDoWykreslenia;
                    s.doWyrejestrowania = !zaznaczony;
                    if (!zaznaczony)
                        s.dataWyrejestrowania = DateTime.Today.ToString("yyyy-MM-dd");
                    k.serwisanci.Add(s);
                }
            }

            string odp = "";
            // A null result from sendData means the exchange took place; getErrOrAck then sets
            // jestBlad and returns the text to show. Only an error-free reply stores the book, so
            // DaneAktualizacyjneKsiazki stays null after any failure, and the window stays open in
            // every case.
            if (communication.sendData(k.getXML(), login, haslo, nipFirmy, true, ref odp) == null)
            {
                bool jestBlad = false;
                odp = xml_utils.getErrOrAck(odp, ref jestBlad);
                if (!jestBlad)
                {
                    DaneAktualizacyjneKsiazki = k;
                    new info(this, "Wysyłka danych EKKR:\n" + odp, 0).ShowDialog();
                }
                else
                    new blad(this, "Błąd wysłania danych do EKKR:\n" + odp).ShowDialog();
            }
            else
                new blad(this, "Błąd połączenia z EKKR.").ShowDialog();
        }

        private void bZamknij_Click(object sender, EventArgs e)
        {
            // zamknij is Okno's own close; Esc reaches it too, since bZamknij is the CancelButton.
            zamknij();
        }

        /// <summary>
        /// Disposes components only when disposing and it exists; the base call handles the rest.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout only: labels and boxes in two columns, the technician list, the login
        /// row and the two buttons. It wires the event handlers, Load among them, and moves pClose,
        /// pMax and pMin to the right edge of the 800-wide client area.
        /// </summary>
        private void InitializeComponent()
        {
            lNumerFabryczny = new mLabel();
            tNumerFabryczny = new TextBox();
            lUzytkownik = new mLabel();
            tUzytkownik = new TextBox();
            lNumerUnikatowy = new mLabel();
            tNumerUnikatowy = new TextBox();
            lNIP = new mLabel();
            tNIP = new TextBox();
            lModel = new mLabel();
            tModel = new TextBox();
            lDataInstalacji = new mLabel();
            tDataInstalacji = new TextBox();
            lNumerEwidencyjny = new mLabel();
            tNumerEwidencyjny = new TextBox();
            lLicznikNiefiskalny = new mLabel();
            tLicznikNiefiskalny = new TextBox();
            lNumerPotwierdzenia = new mLabel();
            tNumerPotwierdzenia = new TextBox();
            lPodpisSerwisanta = new mLabel();
            tPodpisSerwisanta = new TextBox();
            lSprzedawca = new mLabel();
            tSprzedawca = new TextBox();
            lPotwierdzeniePlomby = new mLabel();
            tPotwierdzeniePlomby = new TextBox();
            lSerwis = new mLabel();
            tSerwis = new TextBox();
            lPodpisWlasciciela = new mLabel();
            tPodpisWlasciciela = new TextBox();
            lSposobUzytkowania = new mLabel();
            tSposobUzytkowania = new TextBox();
            lDataPodpisuWlasciciela = new mLabel();
            tDataPodpisuWlasciciela = new TextBox();
            lPodatnik = new mLabel();
            tPodatnik = new TextBox();
            bUrzad = new blButton();
            lSerwisanci = new mLabel();
            clbSerwisanci = new CheckedListBox();
            lLogin = new mLabel();
            tLogin = new TextBox();
            lHaslo = new mLabel();
            tHaslo = new TextBox();
            cPokazHaslo = new mCheckBox();
            bZapisz = new blButton();
            bZamknij = new blButton();
            SuspendLayout();
            // 
            // pClose
            // 
            pClose.Location = new Point(778, 1);
            // 
            // pMax
            // 
            pMax.Location = new Point(750, 1);
            // 
            // pMin
            // 
            pMin.Location = new Point(722, 1);
            // 
            // lNumerFabryczny
            // 
            lNumerFabryczny.AutoSize = true;
            lNumerFabryczny.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lNumerFabryczny.ForeColor = Color.Yellow;
            lNumerFabryczny.Location = new Point(20, 47);
            lNumerFabryczny.Name = "lNumerFabryczny";
            lNumerFabryczny.Size = new Size(150, 16);
            lNumerFabryczny.TabIndex = 3;
            lNumerFabryczny.Text = "Numer fabryczny";
            // 
            // tNumerFabryczny
            // 
            tNumerFabryczny.Location = new Point(190, 45);
            tNumerFabryczny.Name = "tNumerFabryczny";
            tNumerFabryczny.Size = new Size(190, 20);
            tNumerFabryczny.TabIndex = 4;
            // 
            // lUzytkownik
            // 
            lUzytkownik.AutoSize = true;
            lUzytkownik.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lUzytkownik.ForeColor = Color.Yellow;
            lUzytkownik.Location = new Point(400, 47);
            lUzytkownik.Name = "lUzytkownik";
            lUzytkownik.Size = new Size(150, 16);
            lUzytkownik.TabIndex = 5;
            lUzytkownik.Text = "Użytkownik";
            // 
            // tUzytkownik
            // 
            tUzytkownik.Location = new Point(590, 45);
            tUzytkownik.Name = "tUzytkownik";
            tUzytkownik.Size = new Size(190, 20);
            tUzytkownik.TabIndex = 6;
            // 
            // lNumerUnikatowy
            // 
            lNumerUnikatowy.AutoSize = true;
            lNumerUnikatowy.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lNumerUnikatowy.ForeColor = Color.Yellow;
            lNumerUnikatowy.Location = new Point(20, 77);
            lNumerUnikatowy.Name = "lNumerUnikatowy";
            lNumerUnikatowy.Size = new Size(150, 16);
            lNumerUnikatowy.TabIndex = 7;
            lNumerUnikatowy.Text = "Numer unikatowy";
            // 
            // tNumerUnikatowy
            // 
            tNumerUnikatowy.Location = new Point(190, 75);
            tNumerUnikatowy.Name = "tNumerUnikatowy";
            tNumerUnikatowy.Size = new Size(190, 20);
            tNumerUnikatowy.TabIndex = 8;
            // 
            // lNIP
            // 
            lNIP.AutoSize = true;
            lNIP.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lNIP.ForeColor = Color.Yellow;
            lNIP.Location = new Point(400, 77);
            lNIP.Name = "lNIP";
            lNIP.Size = new Size(150, 16);
            lNIP.TabIndex = 9;
            lNIP.Text = "NIP podatnika";
            // 
            // tNIP
            // 
            tNIP.Location = new Point(590, 75);
            tNIP.Name = "tNIP";
            tNIP.Size = new Size(190, 20);
            tNIP.TabIndex = 10;
            // 
            // lModel
            // 
            lModel.AutoSize = true;
            lModel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lModel.ForeColor = Color.Yellow;
            lModel.Location = new Point(20, 107);
            lModel.Name = "lModel";
            lModel.Size = new Size(150, 16);
            lModel.TabIndex = 11;
            lModel.Text = "Model (typ) kasy";
            // 
            // tModel
            // 
            tModel.Location = new Point(190, 105);
            tModel.Name = "tModel";
            tModel.Size = new Size(190, 20);
            tModel.TabIndex = 12;
            // 
            // lDataInstalacji
            // 
            lDataInstalacji.AutoSize = true;
            lDataInstalacji.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lDataInstalacji.ForeColor = Color.Yellow;
            lDataInstalacji.Location = new Point(400, 107);
            lDataInstalacji.Name = "lDataInstalacji";
            lDataInstalacji.Size = new Size(150, 16);
            lDataInstalacji.TabIndex = 13;
            lDataInstalacji.Text = "Data instalacji";
            // 
            // tDataInstalacji
            // 
            tDataInstalacji.Location = new Point(590, 105);
            tDataInstalacji.Name = "tDataInstalacji";
            tDataInstalacji.Size = new Size(190, 20);
            tDataInstalacji.TabIndex = 14;
            // 
            // lNumerEwidencyjny
            // 
            lNumerEwidencyjny.AutoSize = true;
            lNumerEwidencyjny.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lNumerEwidencyjny.ForeColor = Color.Yellow;
            lNumerEwidencyjny.Location = new Point(20, 137);
            lNumerEwidencyjny.Name = "lNumerEwidencyjny";
            lNumerEwidencyjny.Size = new Size(150, 16);
            lNumerEwidencyjny.TabIndex = 15;
            lNumerEwidencyjny.Text = "Numer ewidencyjny";
            // 
            // tNumerEwidencyjny
            // 
            tNumerEwidencyjny.Location = new Point(190, 135);
            tNumerEwidencyjny.Name = "tNumerEwidencyjny";
            tNumerEwidencyjny.Size = new Size(190, 20);
            tNumerEwidencyjny.TabIndex = 16;
            // 
            // lLicznikNiefiskalny
            // 
            lLicznikNiefiskalny.AutoSize = true;
            lLicznikNiefiskalny.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lLicznikNiefiskalny.ForeColor = Color.Yellow;
            lLicznikNiefiskalny.Location = new Point(400, 137);
            lLicznikNiefiskalny.Name = "lLicznikNiefiskalny";
            lLicznikNiefiskalny.Size = new Size(150, 16);
            lLicznikNiefiskalny.TabIndex = 17;
            lLicznikNiefiskalny.Text = "Licznik niefiskalny";
            // 
            // tLicznikNiefiskalny
            // 
            tLicznikNiefiskalny.Location = new Point(590, 135);
            tLicznikNiefiskalny.Name = "tLicznikNiefiskalny";
            tLicznikNiefiskalny.Size = new Size(190, 20);
            tLicznikNiefiskalny.TabIndex = 18;
            // 
            // lNumerPotwierdzenia
            // 
            lNumerPotwierdzenia.AutoSize = true;
            lNumerPotwierdzenia.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lNumerPotwierdzenia.ForeColor = Color.Yellow;
            lNumerPotwierdzenia.Location = new Point(20, 167);
            lNumerPotwierdzenia.Name = "lNumerPotwierdzenia";
            lNumerPotwierdzenia.Size = new Size(150, 16);
            lNumerPotwierdzenia.TabIndex = 19;
            lNumerPotwierdzenia.Text = "Numer potwierdzenia";
            // 
            // tNumerPotwierdzenia
            // 
            tNumerPotwierdzenia.Location = new Point(190, 165);
            tNumerPotwierdzenia.Name = "tNumerPotwierdzenia";
            tNumerPotwierdzenia.Size = new Size(190, 20);
            tNumerPotwierdzenia.TabIndex = 20;
            // 
            // lPodpisSerwisanta
            // 
            lPodpisSerwisanta.AutoSize = true;
            lPodpisSerwisanta.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lPodpisSerwisanta.ForeColor = Color.Yellow;
            lPodpisSerwisanta.Location = new Point(400, 167);
            lPodpisSerwisanta.Name = "lPodpisSerwisanta";
            lPodpisSerwisanta.Size = new Size(150, 16);
            lPodpisSerwisanta.TabIndex = 21;
            lPodpisSerwisanta.Text = "Podpis serwisanta";
            // 
            // tPodpisSerwisanta
            // 
            tPodpisSerwisanta.Location = new Point(590, 165);
            tPodpisSerwisanta.Name = "tPodpisSerwisanta";
            tPodpisSerwisanta.Size = new Size(190, 20);
            tPodpisSerwisanta.TabIndex = 22;
            // 
            // lSprzedawca
            // 
            lSprzedawca.AutoSize = true;
            lSprzedawca.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lSprzedawca.ForeColor = Color.Yellow;
            lSprzedawca.Location = new Point(20, 197);
            lSprzedawca.Name = "lSprzedawca";
            lSprzedawca.Size = new Size(150, 16);
            lSprzedawca.TabIndex = 23;
            lSprzedawca.Text = "Sprzedawca";
            // 
            // tSprzedawca
            // 
            tSprzedawca.Location = new Point(190, 195);
            tSprzedawca.Name = "tSprzedawca";
            tSprzedawca.Size = new Size(190, 20);
            tSprzedawca.TabIndex = 24;
            // 
            // lPotwierdzeniePlomby
            // 
            lPotwierdzeniePlomby.AutoSize = true;
            lPotwierdzeniePlomby.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lPotwierdzeniePlomby.ForeColor = Color.Yellow;
            lPotwierdzeniePlomby.Location = new Point(400, 197);
            lPotwierdzeniePlomby.Name = "lPotwierdzeniePlomby";
            lPotwierdzeniePlomby.Size = new Size(150, 16);
            lPotwierdzeniePlomby.TabIndex = 25;
            lPotwierdzeniePlomby.Text = "Potwierdzenie plomby";
            // 
            // tPotwierdzeniePlomby
            // 
            tPotwierdzeniePlomby.Location = new Point(590, 195);
            tPotwierdzeniePlomby.Name = "tPotwierdzeniePlomby";
            tPotwierdzeniePlomby.Size = new Size(190, 20);
            tPotwierdzeniePlomby.TabIndex = 26;
            // 
            // lSerwis
            // 
            lSerwis.AutoSize = true;
            lSerwis.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lSerwis.ForeColor = Color.Yellow;
            lSerwis.Location = new Point(20, 227);
            lSerwis.Name = "lSerwis";
            lSerwis.Size = new Size(150, 16);
            lSerwis.TabIndex = 27;
            lSerwis.Text = "Serwis";
            // 
            // tSerwis
            // 
            tSerwis.Location = new Point(190, 225);
            tSerwis.Name = "tSerwis";
            tSerwis.Size = new Size(190, 20);
            tSerwis.TabIndex = 28;
            // 
            // lPodpisWlasciciela
            // 
            lPodpisWlasciciela.AutoSize = true;
            lPodpisWlasciciela.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lPodpisWlasciciela.ForeColor = Color.Yellow;
            lPodpisWlasciciela.Location = new Point(400, 227);
            lPodpisWlasciciela.Name = "lPodpisWlasciciela";
            lPodpisWlasciciela.Size = new Size(150, 16);
            lPodpisWlasciciela.TabIndex = 29;
            lPodpisWlasciciela.Text = "Podpis właściciela";
            // 
            // tPodpisWlasciciela
            // 
            tPodpisWlasciciela.Location = new Point(590, 225);
            tPodpisWlasciciela.Name = "tPodpisWlasciciela";
            tPodpisWlasciciela.Size = new Size(190, 20);
            tPodpisWlasciciela.TabIndex = 30;
            // 
            // lSposobUzytkowania
            // 
            lSposobUzytkowania.AutoSize = true;
            lSposobUzytkowania.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lSposobUzytkowania.ForeColor = Color.Yellow;
            lSposobUzytkowania.Location = new Point(20, 257);
            lSposobUzytkowania.Name = "lSposobUzytkowania";
            lSposobUzytkowania.Size = new Size(150, 16);
            lSposobUzytkowania.TabIndex = 31;
            lSposobUzytkowania.Text = "Sposób użytkowania";
            // 
            // tSposobUzytkowania
            // 
            tSposobUzytkowania.Location = new Point(190, 255);
            tSposobUzytkowania.Name = "tSposobUzytkowania";
            tSposobUzytkowania.Size = new Size(190, 20);
            tSposobUzytkowania.TabIndex = 32;
            // 
            // lDataPodpisuWlasciciela
            // 
            lDataPodpisuWlasciciela.AutoSize = true;
            lDataPodpisuWlasciciela.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lDataPodpisuWlasciciela.ForeColor = Color.Yellow;
            lDataPodpisuWlasciciela.Location = new Point(400, 257);
            lDataPodpisuWlasciciela.Name = "lDataPodpisuWlasciciela";
            lDataPodpisuWlasciciela.Size = new Size(150, 16);
            lDataPodpisuWlasciciela.TabIndex = 33;
            lDataPodpisuWlasciciela.Text = "Data podpisu właściciela";
            // 
            // tDataPodpisuWlasciciela
            // 
            tDataPodpisuWlasciciela.Location = new Point(590, 255);
            tDataPodpisuWlasciciela.Name = "tDataPodpisuWlasciciela";
            tDataPodpisuWlasciciela.Size = new Size(190, 20);
            tDataPodpisuWlasciciela.TabIndex = 34;
            // 
            // lPodatnik
            // 
            lPodatnik.AutoSize = true;
            lPodatnik.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lPodatnik.ForeColor = Color.Yellow;
            lPodatnik.Location = new Point(20, 287);
            lPodatnik.Name = "lPodatnik";
            lPodatnik.Size = new Size(150, 16);
            lPodatnik.TabIndex = 35;
            lPodatnik.Text = "Dane podatnika";
            // 
            // tPodatnik
            // 
            tPodatnik.Location = new Point(190, 285);
            tPodatnik.Name = "tPodatnik";
            tPodatnik.Multiline = true;
            tPodatnik.ScrollBars = ScrollBars.Vertical;
            tPodatnik.Size = new Size(420, 45);
            tPodatnik.TabIndex = 36;
            // 
            // bUrzad
            // 
            bUrzad.AutoSize = true;
            bUrzad.BackColor = Color.FromArgb(36, 50, 51);
            bUrzad.FlatStyle = FlatStyle.Flat;
            bUrzad.ForeColor = Color.Yellow;
            bUrzad.Location = new Point(630, 285);
            bUrzad.Name = "bUrzad";
            bUrzad.Size = new Size(150, 25);
            bUrzad.TabIndex = 37;
            bUrzad.Text = "&Urząd skarbowy...";
            bUrzad.UseVisualStyleBackColor = false;
            bUrzad.Click += new EventHandler(bUrzad_Click);
            // 
            // lSerwisanci
            // 
            lSerwisanci.AutoSize = true;
            lSerwisanci.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lSerwisanci.ForeColor = Color.Yellow;
            lSerwisanci.Location = new Point(20, 347);
            lSerwisanci.Name = "lSerwisanci";
            lSerwisanci.Size = new Size(150, 16);
            lSerwisanci.TabIndex = 38;
            lSerwisanci.Text = "Serwisanci";
            // 
            // clbSerwisanci
            // 
            clbSerwisanci.BackColor = Color.Black;
            clbSerwisanci.ForeColor = Color.Yellow;
            clbSerwisanci.Location = new Point(190, 345);
            clbSerwisanci.Name = "clbSerwisanci";
            clbSerwisanci.CheckOnClick = true;
            clbSerwisanci.Size = new Size(420, 80);
            clbSerwisanci.TabIndex = 39;
            // 
            // lLogin
            // 
            lLogin.AutoSize = true;
            lLogin.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lLogin.ForeColor = Color.Yellow;
            lLogin.Location = new Point(20, 442);
            lLogin.Name = "lLogin";
            lLogin.Size = new Size(150, 16);
            lLogin.TabIndex = 40;
            lLogin.Text = "Login EKKR";
            // 
            // tLogin
            // 
            tLogin.Location = new Point(190, 440);
            tLogin.Name = "tLogin";
            tLogin.MaxLength = 10;
            tLogin.Size = new Size(130, 20);
            tLogin.TabIndex = 41;
            tLogin.Leave += new EventHandler(tLogin_Leave);
            // 
            // lHaslo
            // 
            lHaslo.AutoSize = true;
            lHaslo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            lHaslo.ForeColor = Color.Yellow;
            lHaslo.Location = new Point(340, 442);
            lHaslo.Name = "lHaslo";
            lHaslo.Size = new Size(50, 16);
            lHaslo.TabIndex = 42;
            lHaslo.Text = "Hasło";
            // 
            // tHaslo
            // 
            tHaslo.Location = new Point(400, 440);
            tHaslo.Name = "tHaslo";
            tHaslo.PasswordChar = '○';
            tHaslo.Size = new Size(130, 20);
            tHaslo.TabIndex = 43;
            // 
            // cPokazHaslo
            // 
            cPokazHaslo.AutoSize = true;
            cPokazHaslo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            cPokazHaslo.ForeColor = Color.Yellow;
            cPokazHaslo.Location = new Point(550, 440);
            cPokazHaslo.Name = "cPokazHaslo";
            cPokazHaslo.Size = new Size(110, 20);
            cPokazHaslo.TabIndex = 44;
            cPokazHaslo.Text = "pokaż hasło";
            cPokazHaslo.UseVisualStyleBackColor = true;
            cPokazHaslo.CheckedChanged += new EventHandler(cPokazHaslo_CheckedChanged);
            // 
            // bZapisz
            // 
            bZapisz.AutoSize = true;
            bZapisz.BackColor = Color.FromArgb(36, 50, 51);
            bZapisz.FlatStyle = FlatStyle.Flat;
            bZapisz.ForeColor = Color.Yellow;
            bZapisz.Location = new Point(250, 485);
            bZapisz.Name = "bZapisz";
            bZapisz.Size = new Size(120, 25);
            bZapisz.TabIndex = 45;
            bZapisz.Text = "&Zapisz w EKKR";
            bZapisz.UseVisualStyleBackColor = false;
            bZapisz.Click += new EventHandler(bZapisz_Click);
            // 
            // bZamknij
            // 
            bZamknij.AutoSize = true;
            bZamknij.BackColor = Color.FromArgb(36, 50, 51);
            bZamknij.DialogResult = DialogResult.Cancel;
            bZamknij.FlatStyle = FlatStyle.Flat;
            bZamknij.ForeColor = Color.Yellow;
            bZamknij.Location = new Point(450, 485);
            bZamknij.Name = "bZamknij";
            bZamknij.Size = new Size(75, 25);
            bZamknij.TabIndex = 46;
            bZamknij.Text = "Z&amknij";
            bZamknij.UseVisualStyleBackColor = false;
            bZamknij.Click += new EventHandler(bZamknij_Click);
            // 
            // EKKRWindow
            // 
            AutoScaleMode = AutoScaleMode.Inherit;
            CancelButton = bZamknij;
            ClientSize = new Size(800, 530);
            Controls.Add(bZamknij);
            Controls.Add(bZapisz);
            Controls.Add(cPokazHaslo);
            Controls.Add(tHaslo);
            Controls.Add(lHaslo);
            Controls.Add(tLogin);
            Controls.Add(lLogin);
            Controls.Add(clbSerwisanci);
            Controls.Add(lSerwisanci);
            Controls.Add(bUrzad);
            Controls.Add(tPodatnik);
            Controls.Add(lPodatnik);
            Controls.Add(tDataPodpisuWlasciciela);
            Controls.Add(lDataPodpisuWlasciciela);
            Controls.Add(tSposobUzytkowania);
            Controls.Add(lSposobUzytkowania);
            Controls.Add(tPodpisWlasciciela);
            Controls.Add(lPodpisWlasciciela);
            Controls.Add(tSerwis);
            Controls.Add(lSerwis);
            Controls.Add(tPotwierdzeniePlomby);
            Controls.Add(lPotwierdzeniePlomby);
            Controls.Add(tSprzedawca);
            Controls.Add(lSprzedawca);
            Controls.Add(tPodpisSerwisanta);
            Controls.Add(lPodpisSerwisanta);
            Controls.Add(tNumerPotwierdzenia);
            Controls.Add(lNumerPotwierdzenia);
            Controls.Add(tLicznikNiefiskalny);
            Controls.Add(lLicznikNiefiskalny);
            Controls.Add(tNumerEwidencyjny);
            Controls.Add(lNumerEwidencyjny);
            Controls.Add(tDataInstalacji);
            Controls.Add(lDataInstalacji);
            Controls.Add(tModel);
            Controls.Add(lModel);
            Controls.Add(tNIP);
            Controls.Add(lNIP);
            Controls.Add(tNumerUnikatowy);
            Controls.Add(lNumerUnikatowy);
            Controls.Add(tUzytkownik);
            Controls.Add(lUzytkownik);
            Controls.Add(tNumerFabryczny);
            Controls.Add(lNumerFabryczny);
            Name = "EKKRWindow";
            ShowIcon = false;
            StartPosition = FormStartPosition.CenterParent;
            Load += new EventHandler(EKKRWindow_Load);
            Controls.SetChildIndex(pClose, 0);
            Controls.SetChildIndex(pMax, 0);
            Controls.SetChildIndex(pMin, 0);
            Controls.SetChildIndex(lNumerFabryczny, 0);
            Controls.SetChildIndex(tNumerFabryczny, 0);
            Controls.SetChildIndex(lUzytkownik, 0);
            Controls.SetChildIndex(tUzytkownik, 0);
            Controls.SetChildIndex(lNumerUnikatowy, 0);
            Controls.SetChildIndex(tNumerUnikatowy, 0);
            Controls.SetChildIndex(lNIP, 0);
            Controls.SetChildIndex(tNIP, 0);
            Controls.SetChildIndex(lModel, 0);
            Controls.SetChildIndex(tModel, 0);
            Controls.SetChildIndex(lDataInstalacji, 0);
            Controls.SetChildIndex(tDataInstalacji, 0);
            Controls.SetChildIndex(lNumerEwidencyjny, 0);
            Controls.SetChildIndex(tNumerEwidencyjny, 0);
            Controls.SetChildIndex(lLicznikNiefiskalny, 0);
            Controls.SetChildIndex(tLicznikNiefiskalny, 0);
            Controls.SetChildIndex(lNumerPotwierdzenia, 0);
            Controls.SetChildIndex(tNumerPotwierdzenia, 0);
            Controls.SetChildIndex(lPodpisSerwisanta, 0);
            Controls.SetChildIndex(tPodpisSerwisanta, 0);
            Controls.SetChildIndex(lSprzedawca, 0);
            Controls.SetChildIndex(tSprzedawca, 0);
            Controls.SetChildIndex(lPotwierdzeniePlomby, 0);
            Controls.SetChildIndex(tPotwierdzeniePlomby, 0);
            Controls.SetChildIndex(lSerwis, 0);
            Controls.SetChildIndex(tSerwis, 0);
            Controls.SetChildIndex(lPodpisWlasciciela, 0);
            Controls.SetChildIndex(tPodpisWlasciciela, 0);
            Controls.SetChildIndex(lSposobUzytkowania, 0);
            Controls.SetChildIndex(tSposobUzytkowania, 0);
            Controls.SetChildIndex(lDataPodpisuWlasciciela, 0);
            Controls.SetChildIndex(tDataPodpisuWlasciciela, 0);
            Controls.SetChildIndex(lPodatnik, 0);
            Controls.SetChildIndex(tPodatnik, 0);
            Controls.SetChildIndex(bUrzad, 0);
            Controls.SetChildIndex(lSerwisanci, 0);
            Controls.SetChildIndex(clbSerwisanci, 0);
            Controls.SetChildIndex(lLogin, 0);
            Controls.SetChildIndex(tLogin, 0);
            Controls.SetChildIndex(lHaslo, 0);
            Controls.SetChildIndex(tHaslo, 0);
            Controls.SetChildIndex(cPokazHaslo, 0);
            Controls.SetChildIndex(bZapisz, 0);
            Controls.SetChildIndex(bZamknij, 0);
            ResumeLayout(false);
            PerformLayout();
        }
    }
}
