/*
 * Edits the header lines of a fiscal printer, or its footer lines when built with the second
 * constructor. Fifteen headerLine controls sit in linieNaglowka: slots 0–13 are created by
 * dodajLinie, and slot 14 is hLineNIP. Lines come in from a file (wczytajPlik parses three
 * layouts) or from the connected printer (bOdczyt_Click). They go out to a file (bZapisz_Click) or
 * to the printer (bZapiszDoKasy_Click), with NIP and, in online mode, address checks first.
 * ustawSzerokosci recomputes the static edycjaOnline, line visibility and widths, and it runs
 * before every printer exchange. Printer reads and writes run on a worker thread, and their
 * captured result is checked only after pokazSplash returns.
 */
using System;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Drawing;

namespace ZALVATIA
{
    public class headerForm : Okno
    {
        /// <summary>
        /// Raised while bZapiszDoKasy_Click triggers a re-read through bOdczyt, so that
        /// bOdczyt_Click does not show its own "read correctly" message; the finally block in
        /// bZapiszDoKasy_Click always clears it.
        /// </summary>
        private bool zapisDoKasy = false;
        /// <summary>
        /// When set before the form loads, Load reads the header from the printer and shows the
        /// Continue button; bZamknij_Click clears it.
        /// </summary>
        public bool trwaFiskalizacja = false;
        /// <summary>
        /// Forces the printer read at Load even when no fiscalisation is running and
        /// MainWnd.polaczonyZKasa is false.
        /// </summary>
        public bool wymusOdczytNaglowka = false;
        /// <summary>
        /// Only the second constructor sets this to true; the first leaves it false. It decides
        /// line counts, labels, file filters and which printer command is used.
        /// </summary>
        private bool stopka = false;
        /// <summary>
        /// Collects the '#'-prefixed preamble rows of a loaded file. On save it is written before
        /// the lines, falls back to constants.naglowekDomyslny when empty, and is replaced by
        /// constants.naglowekPolaczenia whenever that differs from the default.
        /// </summary>
        private string naglowek = "";
        /// <summary>
        /// Public copy of the NIP line's getLine(0) text, refreshed after a successful printer read
        /// or write.
        /// </summary>
        public string wprowadzonyNIP = "";
        /// <summary>
        /// Character budget shared by the first eight lines in online mode; hLine_Enter gives each
        /// entered line what remains after the other seven.
        /// </summary>
        public const int maxLiczbaZnakowWNaglowkuOnline = 249;
        /// <summary>
        /// Used both as the number of lines that get the hLine_Enter length check and as the count
        /// of visible header lines in online editing.
        /// </summary>
        public const int liczbaLiniiDanychKasyOnline = 8;
        /// <summary>
        /// Fifteen slots: indexes 0–13 hold the lines made in dodajLinie (Tag 1–14), and index 14
        /// holds hLineNIP (Tag "15"). Every loop over this array therefore includes the NIP line.
        /// </summary>
        private headerLine[] linieNaglowka = new headerLine[15];
        /// <summary>
        /// Path chosen in the last save dialog; it also pre-fills the open dialog's file name.
        /// </summary>
        private string plikNaglowka = "";
        private string headerExt = "*.hdf";
        private string footerExt = "*.fdf";
        /// <summary>
        /// Static, so the last computed value is shared by every instance; ustawSzerokosci
        /// recomputes it and BPobierzZGUS_Click reads it.
        /// </summary>
        public static bool edycjaOnline = false;
        /// <summary>
        /// Set only after a successful printer write; bKontynuuj_Click asks for confirmation while
        /// it is false.
        /// </summary>
        private bool zapisDoDrukarkiWykonano = false;

        private System.ComponentModel.IContainer components = null;
        private mLabel mLabel1;
        private mLabel mLabel2;
        private mLabel mLabel3;
        private headerLine hLineNIP;
        private blButton bZapisz;
        private blButton bZamknij;
        private blButton bWydruk;
        private blButton bZapiszDoKasy;
        private blButton bOdczyt;
        private blButton bKontynuuj;
        private blButton bOdczytZPliku;
        private FlowLayoutPanel flowPanel;
        private blButton bDodajLinie;
        private Panel panelZGuzikami;
        private GroupBox gTyp;
        private mRadioButton radioMera;
        private mRadioButton radioD10Zeta;
        private mRadioButton radioOnline;
        private Panel panelOnline;
        private headerLine headerLinePoczta;
        private headerLineCity headerLineCityMiejscowosc;
        private headerLineStreet headerLineStreetUlica;
        private blButton bPobierzZGUS;

        /// <summary>
        /// Header variant. InitializeComponent must run first because dodajLinie adds lines to
        /// flowPanel and stores hLineNIP in the last slot. The Poczta line is limited to 70
        /// characters.
        /// </summary>
        public headerForm(Okno owner)
            : base("Edycja nagłówka", false, false, false, false)
        {
            InitializeComponent();
            this.Owner = owner;
            this.Opacity = MainWnd.ustawienia.nieprzezroczystosc;
            dodajLinie();
            hLineNIP.setLabel("NIP");
            headerLinePoczta.setLabel("Poczta");
            headerLinePoczta.setMaxLength(70);
        } // konstruktor dla nagłówka

        public headerForm(Okno owner, bool stopka)
            : base("Edycja linii stopki", false, false, false, false)
        {
            InitializeComponent();
            this.stopka = true;
            this.Owner = owner;
            this.Opacity = MainWnd.ustawienia.nieprzezroczystosc;
            dodajLinie();
            bDodajLinie.Visible = false;
            hLineNIP.setLabel("Linia 6");
            this.AutoScaleDimensions = new SizeF(96F, 96F);
            this.AutoScaleMode = AutoScaleMode.Dpi;
            bWydruk.Visible = false;    // nie przewidziano wydruku testowego dla stopki
        } // konstruktor dla stopki

        private void dodajLinie()
        {
            for (int i = 0; i < (linieNaglowka.Length - 1); i++)
            {
                headerLine hLine = new headerLine("Linia " + (i + 1).ToString());
                hLine.TabIndex = i;
                hLine.Tag = i + 1;
                if (!stopka)
                {
                    if (i < liczbaLiniiDanychKasyOnline)    // gdy to nie stopka oraz nie wiecej niz 8 head
                        hLine.Enter += new EventHandler(hLine_Enter);    // metoda do sprawdzania dlugosci linii przy wejsciu do niej (przy drukarce online)
                }
                linieNaglowka[i] = hLine;
                int liczbaWierszy = 5;
                if (comm.tojestDrukarkaOnline())
                    liczbaWierszy = 8;  // zapis bedzie oznaczal zapis uproszczonego naglowka
                // Hidden lines still go into linieNaglowka, so later loops over the array include
                // them, while layout only includes controls added to flowPanel.
                if (i >= liczbaWierszy && ((comm.zetaLubD10() && !comm.podlaczonaDrukarka.D10_wersja2()) || stopka))
                {
                    hLine.Visible = false;
                }
                else
                {
                    flowPanel.Controls.Add(hLine);
                    flowPanel.SetFlowBreak(hLine, false);
                }
            }
            // ustawSzerokosci re-enables this button each time it runs.
            bDodajLinie.Enabled = false;
            // The designer-created NIP line fills the final slot, so code addresses it either as
            // hLineNIP or as linieNaglowka[Length - 1].
            linieNaglowka[(linieNaglowka.Length - 1)] = hLineNIP;
            // The lines were appended after panelOnline and panelZGuzikami, which
            // InitializeComponent added first. Reordering puts the address panel and then the
            // button panel below all header lines.
            flowPanel.Controls.SetChildIndex(panelOnline, flowPanel.Controls.Count - 1);
            flowPanel.Controls.SetChildIndex(panelZGuzikami, flowPanel.Controls.Count);
            if (stopka || MainWnd.polaczonyZKasa)
                gTyp.Visible = false;    // gdy to edycja stopki lub jestesmy polaczenie, to nie ma sensu ingerowac w typ drukarki
        }


        /// <summary>
        /// Does nothing if the file does not exist. Any parse or index error is logged and shown,
        /// and lines set before the error keep their new text. In .txt files, '$' rows are placed
        /// by their row index. In other files, rows containing char 30 use the online layout, and
        /// 'A' rows carry their own 1-based line number.
        /// </summary>
        private void wczytajPlik(string nazwaPliku)
        {
            if (File.Exists(nazwaPliku))
            {
                // odczytaj plik
                try
                {
                    // Cleared so that preamble rows from a previously loaded file do not
                    // accumulate.
                    naglowek = "";
                    string inText = "";
                    // wczytaj plik nagłówka - wiersze określone semikolonami
                    using (StreamReader strum = new StreamReader(nazwaPliku, Encoding.Default))
                    {
                        inText = strum.ReadToEnd();
                        strum.Close();
                    }
                    // Split on '\n' only, so with CRLF endings a '\r' stays at the end of each
                    // row's last field. A final newline leaves an empty last element, which is why
                    // "second to last" means the last data row.
                    string[] wiersze = inText.Split('\n');
                    // Case-sensitive suffix test; only names ending in "txt" take the text branch.
                    bool txt = nazwaPliku.EndsWith("txt");
                    for (int sz = 0; sz < wiersze.Length; sz++)
                    {
                        string wiersz = wiersze[sz];
                        if (txt)
                        {
                            // plik tekstowy (dla naglowka lub stopki)
                            if (wiersz.StartsWith("#"))
                                naglowek += wiersz + "\n";
                            else
                            {
                                if (wiersz.StartsWith("$"))
                                {
                                    string[] linia = wiersz.Substring(1).Split('\t');
                                    // The row index minus three gives the slot, so the first '$'
                                    // row is expected on row 3. Example: rows 0–2 are '#'
                                    // preamble, "$..." on row 3 goes to slot 0, and row 4 to slot
                                    // 1.
                                    int nrLiniiNaglowka = sz - 3;
                                    // The last data row always goes to the NIP slot. For a header
                                    // without "NIP" in its first field, that word is prefixed.
                                    if (sz == (wiersze.Length - 2))
                                    {
                                        if (!stopka && linia[0].IndexOf("NIP")<0)
                                            linia[0] = "NIP " + linia[0];
                                        linieNaglowka[linieNaglowka.Length - 1].setLine(linia, true);
                                    }
                                    else if (nrLiniiNaglowka < linieNaglowka.Length)
                                        linieNaglowka[nrLiniiNaglowka].setLine(linia, true);
                                }
                            }

                        }
                        else
                        {
                            // IndexOf(...) > 0 ignores a separator in the very first position.
                            // (char)30 and 0x1e are the same character, so both spellings here
                            // mean one separator.
                            if (wiersz.IndexOf((char)30) > 0)
                            {
                                radioOnline.Checked = true;
                                // Saved online rows start with "A\t" followed by the kind letter,
                                // so the kind sits at index 2. Example: the address row written by
                                // bZapisz_Click begins "A\tw".
                                char idLinii = wiersz[2];
                                string[] linieOnline = wiersz.Substring(3).Split((char)0x1e);
                                // Index 0 stays null; only positions 1–4 are filled from tagged
                                // fields.
                                string[] linia = new string[5]; // nalezy przyjac pojedynczy maksymalny rozmiar linii
                                // 'v' rows: the first field's text after its one-letter tag is the
                                // 1-based line number. Fields tagged A are skipped, and b, C, D, E
                                // fill positions 1–4; any other tag is ignored.
                                if (idLinii == 'v')
                                {
                                    int nrLinii = Int32.Parse(linieOnline[0].Substring(1)); // odczyt nrLin z linii naglowka
                                    foreach (string l in linieOnline)
                                    {
                                        string liniaTresc = l.Substring(1);
                                        switch (l[0])
                                        {
                                            case 'A': continue;
                                            case 'b': linia[1] = liniaTresc; continue;
                                            case 'C': linia[2] = liniaTresc; continue;
                                            case 'D': linia[3] = liniaTresc; continue;
                                            case 'E': linia[4] = liniaTresc; continue;
                                        }
                                    }
                                    // A line number of 0 or above 15 throws here, and the catch
                                    // below reports it.
                                    linieNaglowka[nrLinii - 1].setLine(linia, false);
                                }
                                else
                                {
                                    // jezeli plik pochodzi z pobrania online, zawiera w naglowku tez dane adresowe podzielone
                                    if (idLinii == 'w')
                                    {
                                        // The address row is split on tabs into parts tagged A
                                        // (street), B (town) and C (post office). Each part is
                                        // split again on char 30.
                                        string[] pojedynczeLinie = wiersz.Substring(3).Split('\t');
                                        foreach (string l in pojedynczeLinie)
                                        {
                                            char idLinii1 = l[0];
                                            if (idLinii1=='A')
                                            {
                                                headerLineStreetUlica.setLine(l.Substring(1).Split((char)0x1e));
                                            }
                                            else if (idLinii1=='B')
                                            {
                                                headerLineCityMiejscowosc.setLine(l.Substring(1).Split((char)0x1e));
                                            }
                                            else if (idLinii1=='C')
                                            {
                                                string[] daneLinii = l.Substring(1).Split((char)0x1e);
                                                // Needs at least four sub-fields; each loses its
                                                // first character, the sub-field tag, before use.
                                                for(int q=0;q<4;q++)
                                                    linia[q + 1] = daneLinii[q].Substring(1);   // odczyt nazwy poczty
                                                headerLinePoczta.setLine(linia, false);
                                            }
                                        }
                                    }
                                    else if (idLinii == 'x') // odczyt linii z NIP
                                    {
                                        // 'x' rows fill the NIP line from the first four fields,
                                        // dropping each field's one-letter tag.
                                        for (int q = 0; q < 4; q++)
                                            linia[q + 1] = linieOnline[q].Substring(1);   // odczyt nazwy z NIP
                                        hLineNIP.setLine(linia, false);
                                    }
                                }
                            }
                            else
                            {
                                // Rows without char 30 are either '#' preamble, kept for saving,
                                // or simplified lines.
                                if (wiersz.StartsWith("#"))
                                    naglowek += wiersz + "\n";
                                else
                                {
                                    // uproszczony nagłowek
                                    if (wiersz.StartsWith("A"))
                                    {
                                        string[] linia = wiersz.Substring(1).Split('\t');
                                        // The first tab-separated field is the 1-based line
                                        // number, and the whole field array, number included, is
                                        // handed to setLine.
                                        int nrLiniiNaglowka = Int32.Parse(linia[0]) - 1;
                                        if (nrLiniiNaglowka < linieNaglowka.Length)
                                            linieNaglowka[nrLiniiNaglowka].setLine(linia, false);
                                        // The last data row is also copied into the NIP slot,
                                        // whatever line number it carries.
                                        if (sz == (wiersze.Length - 2))
                                            linieNaglowka[linieNaglowka.Length - 1].setLine(linia, false);
                                    }
                                } 
                            }
                        }
                    }
                }
                catch (Exception wyjatek)
                {
                    fileFunctions.loguj(wyjatek.ToString());
                    (new blad(this, "Błąd odczytu pliku:\n" + wyjatek.Message)).ShowDialog();
                }
            }
        }

        /// <summary>
        /// PerformClick runs bOdczyt_Click synchronously here, so the printer read finishes before
        /// centering is applied to every line.
        /// </summary>
        private void headerForm_Load(object sender, EventArgs e)
        {
            if (trwaFiskalizacja || MainWnd.polaczonyZKasa || wymusOdczytNaglowka) // jesli przypadkiem stara wartosc zostala wymuszona
            {
                if (trwaFiskalizacja)
                    bKontynuuj.Visible = true;
                bOdczyt.PerformClick();
            }
            foreach (headerLine hl in linieNaglowka)
            {
                hl.ustawCentrowanie();
            }
            if (stopka)
                bPobierzZGUS.Visible = false;   // gdy edytujemy stopke, to guzik z gusu nie jest widoczny; nie ma informacji w gus na temat stopki
        }

        private void bZapisz_Click(object sender, EventArgs e)  // zapisz dane do pliku naglowka lub stopki
        {
            // Online rules (address check, NIP prefix not required, skip counts) apply to headers
            // only. They apply when the printer is online or the Online radio is chosen.
            bool czyOnline = (comm.tojestDrukarkaOnline() || radioOnline.Checked) && !stopka;
            if (czyOnline)
            {
                // In online mode the name, postal code and town must be present before a file can
                // be chosen.
                if (!sprawdzKodiMiejscowosc())
                {
                    return;
                }
            }
            SaveFileDialog zapis = new SaveFileDialog();
            zapis.CheckFileExists = false;
            zapis.InitialDirectory = Application.StartupPath;
            // With no overwrite prompt and StreamWriter opened with append false, an existing file
            // is replaced without a question.
            zapis.OverwritePrompt = false;
            zapis.RestoreDirectory = true;
            if (stopka)
            {
                zapis.Filter = "Pliki z danymi stopki|" + footerExt;
                zapis.Title = "Zapisz plik z danymi stopki";
            }
            else
            {
                zapis.Filter = "Pliki nagłówka|" + headerExt;
                zapis.Title = "Zapisz plik z nagłówkiem";
            }
            if (zapis.ShowDialog() == DialogResult.OK)
            {
                plikNaglowka = zapis.FileName;
            }
            else
                return;
            if (!stopka)
            {
                // sprawdz poprawnosc numeru NIP
                string tekstNIP = hLineNIP.tLinia.Text.ToUpper();
                // The word "NIP" is required only for non-online headers. A failed isNIPok check
                // can still be overridden by answering Yes.
                if (tekstNIP.IndexOf("NIP") < 0 && !comm.tojestDrukarkaOnline() && !radioOnline.Checked)
                {
                    (new blad(this, "Brak słowa NIP w ostatniej linii!")).ShowDialog();
                    return;
                }
                if (!constants.isNIPok(tekstNIP))
                {
                    if ((new pytanie(this, "Błąd w danych NIP!\n\rCzy chcesz zapisać mimo to?")).ShowDialog() != DialogResult.Yes)
                    {
                        return;
                    }
                }
                // The uppercased text is written back, so the saved file and the form both hold
                // the uppercase form.
                hLineNIP.tLinia.Text = tekstNIP;
            }
            if (naglowek == "")
            {
                naglowek = constants.naglowekDomyslny;
            }
            // sprawdzanie czy naglowek pochodzi z polaczenia 
            if (constants.naglowekPolaczenia != constants.naglowekDomyslny)
            {
                naglowek = constants.naglowekPolaczenia;
            }
            // zapis do pliku
            try
            {
                // Only visible lines are written, so lines hidden by ustawSzerokosci are left out
                // of the file.
                using (StreamWriter strWrite = new StreamWriter(plikNaglowka, false, Encoding.Default))
                {
                    strWrite.Write(naglowek);
                    for (int i = 0; i < linieNaglowka.Length; i++)
                    {
                        if (linieNaglowka[i].Visible)
                        {
                            // Skip counts given to getLine: 0 for all lines in non-online mode; in
                            // online mode 1 for ordinary lines and 3 for the NIP line.
                            int iloscZnakowPominac = 1; // tylko linia/sld/ld; dla kodu pocztowego pomijana bedzie wartosc linia+sld+ld+kp 
                            if (linieNaglowka[i] == hLineNIP) 
                                iloscZnakowPominac = 3; // pomijany bedzie text linia+sld+ld
                            if (!czyOnline)
                                iloscZnakowPominac = 0; // liczba Skipow Line Density Text
                            string wierszPliku = linieNaglowka[i].getLine(iloscZnakowPominac);
                            strWrite.Write(wierszPliku);
                        }
                    }
                    // The address row written here, "A\tw" followed by street, town and post
                    // office joined by tabs, is the layout wczytajPlik reads back through its 'w'
                    // branch.
                    if (czyOnline)
                        strWrite.Write("A\tw" + headerLineStreetUlica.getLine() + "\t" + headerLineCityMiejscowosc.getLine() + "\t" + headerLinePoczta.getLine(2));
                    strWrite.Close();
                }
            }
            catch (Exception wyjatek)
            {
                fileFunctions.loguj(wyjatek.ToString());
                (new blad(this, "Błąd przy zapisie pliku:\n" + wyjatek.Message)).ShowDialog();
                return;
            }
            // The confirmation appears only when the settings ask for it; a write error has
            // already returned.
            if (MainWnd.ustawienia.potwierdzajZapis)
                (new info(this, "Dane zostały zapisane", 0)).ShowDialog();
        }

        /// <summary>
        /// ustawSzerokosci runs first so that edycjaOnline and line widths match the current mode
        /// before the test report is requested. Nothing happens without a connection or when
        /// sprawdzWydruk declines.
        /// </summary>
        private void bWydruk_Click(object sender, EventArgs e)
        {
            if (MainWnd.obiektMain.isConnected())
            {
                if (!MainWnd.obiektMain.sprawdzWydruk())
                    return;
                ustawSzerokosci();
                if (!comm.drukujRaport(3, '1', new string[0]))
                {
                    (new blad(this, constants.getErrorCode())).ShowDialog();
                }
            }
        }

        /// <summary>
        /// The order matters: encoding and widths are set first, then the fiscal check (header
        /// only), then NIP validation, array building, address checks, and the threaded write.
        /// </summary>
        private void bZapiszDoKasy_Click(object sender, EventArgs e) // zapisuje nagłowek/stopkę do drukarki
        {
            if (!MainWnd.obiektMain.isConnected())
            {
                return;
            }
            connectDialog.ustawKodowanie(null);
            ustawSzerokosci();
            // The flag is cleared before the check, so a value left from an earlier operation does
            // not affect the NIP handling and error branch below.
            comm.kasaFiskalna = false; // resetowanie znacznika
            if (!stopka)
            {
                if (!comm.sprawdzfiskalna())
                {
                    (new blad(this, constants.getErrorCode())).ShowDialog();
                    return;
                }
            }
            try
            {
                // NIP validation runs only for a header when comm.kasaFiskalna is false after
                // sprawdzfiskalna.
                if (!stopka && !comm.kasaFiskalna)
                {
                    // sprawdz poprawnosc numeru NIP
                    string tekstNIP = hLineNIP.tLinia.Text.ToUpper();
                    if (tekstNIP.IndexOf("NIP") < 0 && !comm.tojestDrukarkaOnline())
                    {
                        (new blad(this, "Brak słowa NIP w ostatniej linii!")).ShowDialog();
                        return;
                    }
                    if (!constants.isNIPok(tekstNIP))
                    {
                        if ((new pytanie(this, "Błąd w danych NIP!\n\rCzy chcesz zapisać mimo to?")).ShowDialog() != DialogResult.Yes)
                        {
                            return;
                        }
                    }
                    hLineNIP.tLinia.Text = tekstNIP;
                }
                int liczbaLiniiDoZapisu = linieNaglowka.Length; // przewidziane do zapisu
                if (stopka || comm.zetaLubD10())
                {
                    liczbaLiniiDoZapisu = 6; // wersja 1 Mera/D10
                }
                if (comm.podlaczonaDrukarka.D10_wersja2())
                    liczbaLiniiDoZapisu = linieNaglowka.Length;
                string[] naglowekWydruku = new string[liczbaLiniiDoZapisu];
                // Fills every slot but the last; the last gets the NIP line, or in online mode the
                // array is reshaped below.
                for (int i = 0; i < (liczbaLiniiDoZapisu - 1); i++)
                {
                    int iloscZnakowPominac = 0;
                    if (stopka == false)
                    {
                        if (comm.tojestDrukarkaOnline()) // jezeli drukarka online, to musi zostac przesylany numer linii
                        {
                            iloscZnakowPominac = 1;
                        }
                       naglowekWydruku[i] = linieNaglowka[i].getLine(iloscZnakowPominac);
                    }
                    else
                    {
                        naglowekWydruku[i] = linieNaglowka[i].getLine(iloscZnakowPominac);
                    }
                }
                // These are the same checks as sprawdzKodiMiejscowosc, done inline. A failure
                // returns before anything is sent.
                if (comm.tojestDrukarkaOnline() && stopka==false) // uwzgledniaj adres i kod pocztowy
                {
                    // modyfikacja naglowka online
                    string streetTitle = linieNaglowka[0].getTekstPola().Trim();
                    if (streetTitle.Length == 0)
                    {
                        (new blad(this, "Brak nazwy użytkownika")).ShowDialog();
                        linieNaglowka[0].ustawFocus();
                        return;
                    }
                    if (!headerLineCityMiejscowosc.jestKodPocztowy())
                    {
                        (new blad(this, "Podaj kod pocztowy!")).ShowDialog();
                        return;
                    }
                    else
                    {
                        if (!headerLineCityMiejscowosc.jestMiejscowosc())
                        {
                            (new blad(this, "Podaj miejscowość!")).ShowDialog();
                            return;
                        }
                    }
                    Array.Resize(ref naglowekWydruku, 10);
                    naglowekWydruku[8] = "w" + headerLineStreetUlica.getLine() + "\t" + headerLineCityMiejscowosc.getLine() + "\t" + headerLinePoczta.getLine(2);
                    naglowekWydruku[9] = hLineNIP.getLine(3);
                     // end modyfikacja naglowka online
                }
                else
                {
                    // Non-online: the last slot always carries the full NIP line text.
                    naglowekWydruku[naglowekWydruku.Length - 1] = linieNaglowka[linieNaglowka.Length - 1].getLine(0); // dziacha z ost. linii NIP
                }
                bool zapisOK = false;
                // Reset before starting the worker thread; the splash shown next is what the UI
                // waits on before zapisOK is read.
                comm.opEnd = false;
                if (stopka)
                {
                    new System.Threading.Thread(delegate() { zapisOK = comm.zapisStopki(naglowekWydruku); }).Start();
                }
                else
                {
                    new System.Threading.Thread(delegate() { zapisOK = comm.zapisNaglowka(naglowekWydruku); }).Start();
                }
                MainWnd.obiektMain.pokazSplash(this);
                if (zapisOK)
                {
                    // The NIP is recorded and the write marked done only on success, which lets
                    // bKontynuuj close without asking.
                    wprowadzonyNIP = hLineNIP.getLine(0);
                    zapisDoDrukarkiWykonano = true;
                    if (MainWnd.ustawienia.potwierdzajZapis)
                        (new info(this, "Dane zostały zapisane prawidłowo", 0)).ShowDialog();
                }
                else
                {
                    string kod = constants.getErrorCode();
                    // For the combination tested here (an error text containing "nip" after its
                    // first character, a fiscal device, and error code 109), the header is re-read
                    // from the printer instead of showing the error. zapisDoKasy silences the
                    // read's own success message.
                    if (kod.IndexOf("nip")>0 && comm.kasaFiskalna && constants.exErrorCode==109)
                    {
                        zapisDoKasy = true; // zblokuj komunikat bledu
                        bOdczyt.PerformClick();
                        zapisDoKasy = false; // zblokuj komunikat bledu
                        (new info(this, "Nagłówek został zapisany bez numeru NIP", 0)).ShowDialog();
                    }
                    else
                        (new blad(this, kod)).ShowDialog();
                }
            }
            finally
            {
                // Runs on every exit, including the early returns inside try, so a later manual
                // read shows its message again.
                this.zapisDoKasy = false;
            }
        }

        private bool sprawdzKodiMiejscowosc()
        {
            string streetTitle = linieNaglowka[0].getTekstPola().Trim();
            if (streetTitle.Length == 0)
            {
                (new blad(this, "Brak nazwy użytkownika")).ShowDialog();
                linieNaglowka[0].ustawFocus();
                return false;
            }
            if (!headerLineCityMiejscowosc.jestKodPocztowy())
            {
                (new blad(this, "Podaj kod pocztowy!")).ShowDialog();
                return false;
            }
            else
            {
                if (!headerLineCityMiejscowosc.jestMiejscowosc())
                {
                    (new blad(this, "Podaj miejscowość!")).ShowDialog();
                    return false;
                }
            }
            return true;
        }
        


        /// <summary>
        /// Requests 15 rows, or 6 for a footer or a non-v2 Zeta/D10. On failure the form is left
        /// unchanged. On success all fifteen lines are cleared before the rows are placed; the
        /// address panel is not cleared.
        /// </summary>
        private void bOdczyt_Click(object sender, EventArgs e)
        {
            if (!MainWnd.obiektMain.isConnected())
            {
                return;
            }
            connectDialog.ustawKodowanie(null);
            ustawSzerokosci();
            int liczbaLiniOdczytuZDrukarki = 15;
            if (stopka)
            {
                liczbaLiniOdczytuZDrukarki = 6;
            }
            if (comm.zetaLubD10() && !comm.podlaczonaDrukarka.D10_wersja2())
            {
                liczbaLiniOdczytuZDrukarki = 6;
            }
            string[] naglowek = new string[liczbaLiniOdczytuZDrukarki];
            bool odczytOK = false;
            comm.opEnd = false;
            if (stopka)
            {
                new System.Threading.Thread(delegate() { odczytOK = comm.odczytStopki(ref naglowek); }).Start();
            }
            else
            {
                new System.Threading.Thread(delegate() { odczytOK = comm.odczytNaglowka(ref naglowek, true); }).Start();
            }
            MainWnd.obiektMain.pokazSplash(this);
            if (!odczytOK)
            {
                (new blad(this, "Błąd przy odczycie danych z drukarki\n" + constants.getErrorCode())).ShowDialog();
                return;
            }            
            // dzielenie i wstawianie
            foreach (headerLine hl in linieNaglowka)
                hl.clear();
            bool txt = false;
            for (int sz = 0; sz < naglowek.Length; sz++)
            {
                string wiersz = naglowek[sz];
                int liniaNaglowka;
                // Printer rows carry no "A\t" prefix, so the kind letter is at index 0, unlike
                // file rows where it is at index 2.
                if (wiersz.IndexOf((char)30) > 0) // protokol online
                {
                    txt = true;
                    char idLinii = wiersz[0]; 
                    string[] linieOnline = wiersz.Substring(1).Split((char)0x1e);
                    string[] linia = new string[5]; // nalezy przyjac pojedynczy maksymalny rozmiar linii
                    if (idLinii == 'v')
                    {
                        // 'v' rows are decoded as in wczytajPlik: the first field gives the
                        // 1-based line number, and b/C/D/E fill positions 1–4.
                        liniaNaglowka = Int32.Parse(linieOnline[0].Substring(1)); // odczyt nrLin z linii naglowka
                        foreach (string l in linieOnline)
                        {
                            string liniaTresc = l.Substring(1);
                            switch (l[0])
                            {
                                case 'A': continue;
                                case 'b': linia[1] = liniaTresc; continue;
                                case 'C': linia[2] = liniaTresc; continue;
                                case 'D': linia[3] = liniaTresc; continue;
                                case 'E': linia[4] = liniaTresc; continue;
                            }
                        }
                        linieNaglowka[liniaNaglowka - 1].setLine(linia, false);
                    }
                    else
                    {
                        // dzieli poszczegolne linie
                        if (idLinii == 'w') // umieszcza dane linii w formularzu
                        {
                            string[] pojedynczeLinie = wiersz.Substring(1).Split('\t');
                            foreach (string l in pojedynczeLinie)
                            {
                                char idLinii1 = l[0];   // odczyt identyfikatora linii
                                if (idLinii1 == 'A')
                                {
                                    headerLineStreetUlica.setLine(l.Substring(1).Split((char)0x1e));
                                }
                                else if (idLinii1 == 'B')
                                {
                                    headerLineCityMiejscowosc.setLine(l.Substring(1).Split((char)0x1e));
                                }
                                else if (idLinii1 == 'C')
                                {
                                    string[] daneLinii = l.Substring(1).Split((char)0x1e);
                                    for (int q = 0; q < 4; q++)
                                        linia[q + 1] = daneLinii[q].Substring(1);   // odczyt nazwy poczty
                                    headerLinePoczta.setLine(linia, false);
                                }
                            }
                        }
                        else if (idLinii == 'x') // odczyt linii z NIP
                        {
                            for (int q = 0; q < 4; q++)
                                linia[q + 1] = linieOnline[q].Substring(1);   // odczyt nazwy z NIP
                            hLineNIP.setLine(linia, false);
                        }
                    }
                }
                else
                {
                    // protokol dla starszych generatorow
                    string[] linieNaglow = naglowek[sz].Split('\t'); // rozdziela poszczegolne linie
                    // Legacy rows hold tab-separated fields tagged A–E, which map to positions
                    // 0–4; untagged or empty fields are ignored.
                    string[] linia = new string[5]; // nalezy przyjac pojedynczy maksymalny rozmiar
                    // dzieli poszczegolne linie
                    foreach (string l in linieNaglow)
                    {
                        // odczyt tekstu linii
                        if (l.Length > 0)
                        {
                            switch (l[0])
                            {
                                case 'A': linia[0] = l.Substring(1); continue;
                                case 'B': linia[1] = l.Substring(1); continue;
                                case 'C': linia[2] = l.Substring(1); continue;
                                case 'D': linia[3] = l.Substring(1); continue;
                                case 'E': linia[4] = l.Substring(1); continue;
                            }
                        }
                    }
                    // umieszcza dane linii w formularzu
                    liniaNaglowka = sz;
                    if (sz==(naglowek.Length-1))
                        linieNaglowka[linieNaglowka.Length - 1].setLine(linia, false);
                    else
                        linieNaglowka[liniaNaglowka].setLine(linia, false);
                }
            }
            wprowadzonyNIP = hLineNIP.getLine(0);
            // Any online row switches the radio to Online; when that changes it,
            // radioOnline_CheckedChanged reruns ustawSzerokosci.
            if (txt)
                radioOnline.Checked = true;
            if (MainWnd.ustawienia.potwierdzajOdczytZKasy && !zapisDoKasy)
                (new info(this, "Dane zostały odczytane prawidłowo", 0)).ShowDialog();
        } // odczyt z kasy

        /// <summary>
        /// Without a printer write, closing needs confirmation. Only an explicit No keeps the form
        /// open.
        /// </summary>
        private void bKontynuuj_Click(object sender, EventArgs e)
        {
            if (!zapisDoDrukarkiWykonano && (new pytanie(this, "Nie zapisano nagłówka do drukarki.\nNa pewno kontynuować?")).ShowDialog()==DialogResult.No)
                return;
            this.Close();
        }

        /// <summary>
        /// Only clears the fiscalisation flag. The button's DialogResult of Cancel, set in
        /// InitializeComponent, is what closes a modally shown form.
        /// </summary>
        private void bZamknij_Click(object sender, EventArgs e)
        {
            trwaFiskalizacja = false;
        }

        /// <summary>
        /// Handles "Odczyt z pliku". Footers offer only footer files; headers also accept .txt,
        /// which wczytajPlik parses with its '$' layout.
        /// </summary>
        private void blButton1_Click(object sender, EventArgs e)
        {
            OpenFileDialog plikDialog = new OpenFileDialog();
            plikDialog.CheckFileExists = true;
            plikDialog.FileName = plikNaglowka;
            plikDialog.Multiselect = false;
            plikDialog.InitialDirectory = Application.StartupPath;
            if (stopka)
            {
                plikDialog.Filter = "Pliki danych stopki|" + footerExt;
                plikDialog.Title = "Otwórz plik z danymi stopki";
            }
            else
            {
                plikDialog.Filter = "Pliki danych nagłówka|" + headerExt+ "|Pliki tekstowe|*.txt";
                plikDialog.Title = "Otwórz plik nagłówka";
            }
            if (plikDialog.ShowDialog() == DialogResult.OK)
            {
                wczytajPlik(plikDialog.FileName);
            }
        } // guzik

        /// <summary>
        /// Clicking the "Centruj" label toggles centering on all fifteen lines and on the three
        /// address controls.
        /// </summary>
        private void mLabel1_Click(object sender, EventArgs e)
        {
            foreach (headerLine hl in linieNaglowka)
                hl.zmienCentrowanie();
            headerLineCityMiejscowosc.zmienCentrowanie();
            headerLineStreetUlica.zmienCentrowanie();
            headerLinePoczta.zmienCentrowanie();
        }

        /// <summary>
        /// KeyPreview is on, so F1 reaches the form from any focused control and opens the help
        /// topic.
        /// </summary>
        private void headerForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
            {
                Help.ShowHelp(this, "stampa.chm", HelpNavigator.Topic, "1.htm#NODO16");
                return; 
            }
        }

        private void headerForm_Shown(object sender, EventArgs e)
        {
            ustawSzerokosci();
        }

        /// <summary>
        /// Online editing follows the radio or the printer type; when connected, only the printer
        /// decides. wersjaMera comes from the printer when connected (Zeta/D10 but not version 2)
        /// and otherwise from the D10/Zeta radio. Footers force that radio, and each resulting
        /// CheckedChanged event runs this method again.
        /// </summary>
        private void ustawSzerokosci()
        {
            // ustawianie szerokosci linii
            edycjaOnline = radioOnline.Checked || comm.tojestDrukarkaOnline();
            if (MainWnd.polaczonyZKasa) // priorytet ma odczyt online z kasy
                edycjaOnline = comm.tojestDrukarkaOnline();
            // ograniczenie do linii 1-8 gdy drukarka online
            bool wersjaMera = false;
            if (MainWnd.polaczonyZKasa) // jezeli do kasy polaczenie, to wersja D10 okreslana jest na podstawie odczytu z kasy
            {
                gTyp.Visible = false; // ukrycie ramki do wyboru typu generatora
                wersjaMera = comm.zetaLubD10();
                if (comm.podlaczonaDrukarka.D10_wersja2())
                    wersjaMera = false;
            }
            else
            {
                wersjaMera = radioD10Zeta.Checked;
            }
            if (stopka)  // dla stopki nie ma mozliwosci wyboru, itp informacji
            {
                radioD10Zeta.Checked = true;   // nie rozrozniano d10 i mera dla d10; zeta a d10 sa oznaczane taka sama informacja
                panelOnline.Visible = false;    // dla stopki panel jest wylaczony bo informacje nie sa niestandardowe
            }
            // ustawianie szerokosci
            int iloscZnakowWLinii;
            // For headers, non-online mode makes sure the NIP text starts with "NIP", and online
            // mode strips it. Example: "NIP 123" becomes " 123", keeping the space.
            if (stopka == false)
            {
                if (edycjaOnline == false)
                {
                    panelOnline.Visible = false;
                    // sprawdzanie zgodnosci NIP na ostatniej linii, w wersji nooline ostatnia linia musi zaczynac sie od NIP
                    string tekstNIP = hLineNIP.getTekstPola().ToUpper().Trim();
                    if (!tekstNIP.StartsWith("NIP"))
                        hLineNIP.setTekstPola("NIP " + tekstNIP);
                }
                else
                {
                    panelOnline.Visible = true;
                    string tekstNIP = hLineNIP.getTekstPola().ToUpper().Trim();
                    if (tekstNIP.StartsWith("NIP"))
                        hLineNIP.setTekstPola(tekstNIP.Substring(3));
                }
            }
            // Despite its name, this is the number of visible lines: 14 normally, 8 for an online
            // header, 5 for an online footer. wersjaMera lowers it to 5.
            iloscZnakowWLinii = 14;
            if (edycjaOnline == true)
            {
                if (!stopka)
                    iloscZnakowWLinii = liczbaLiniiDanychKasyOnline;
                else
                    iloscZnakowWLinii = 5;
            }
            foreach (headerLine hline in linieNaglowka)
            {
                hline.ustawSzerokosci(connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraPodstawowego, connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraRozszerzonego);
                bDodajLinie.Enabled = true; // pierwszy uruchomiony guzik to jest nie ostatni
                // Tags are ints from dodajLinie and the string "15" from the designer; going
                // through ToString parses both. Tag 15 (NIP) always stays visible. Example: an
                // online header shows tags 1–8 and 15.
                int tag = Int32.Parse(hline.Tag.ToString());
                if (tag != 15 && tag > (wersjaMera ? 5 : iloscZnakowWLinii))
                    hline.Visible = false;
                else
                    hline.Visible = true;
            }
            // Keeps the button panel last after visibility changes.
            flowPanel.Controls.SetChildIndex(panelZGuzikami, flowPanel.Controls.Count);
        }

        /// <summary>
        /// Shows the first hidden line in array order. The button is disabled once the revealed
        /// line is slot 13, the last ordinary line.
        /// </summary>
        private void bDodajLinie_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < linieNaglowka.Length; i++)
            {
                headerLine hl = linieNaglowka[i];
                if (!hl.Visible)
                {
                    hl.Visible = true;
                    if (i == (linieNaglowka.Length - 2))
                        bDodajLinie.Enabled = false;
                    break;
                }
            }
        }

        private void radioD10_CheckedChanged(object sender, EventArgs e)
        {
            ustawSzerokosci();
        }

        private void radioMera_CheckedChanged(object sender, EventArgs e)
        {
            ustawSzerokosci();
        }

        private void radioOnline_CheckedChanged(object sender, EventArgs e)
        {
            ustawSzerokosci();
        }

        /// <summary>
        /// In online mode the entered line's maximum becomes 249 minus the characters in the other
        /// seven of the first eight lines. Example: the others hold 200 characters, so this line
        /// may take 49. Otherwise the per-line check is switched off.
        /// </summary>
        private void hLine_Enter(object sender, EventArgs e)
        {
            // osobna wersja dla wpisania naglowka do drukarki online - tutaj wiersze nie musza byc takie same
            if (comm.tojestDrukarkaOnline() || radioOnline.Checked)
            {
                int dlugoscIstniejacychLinii = 0;
                for (int i = 0; i < 8; i++)
                    if (linieNaglowka[i].Tag != ((headerLine)sender).Tag)
                        dlugoscIstniejacychLinii += linieNaglowka[i].getIloscZnakowWLinii();
                ((headerLine)sender).setMaxLengthDlaLinii(maxLiczbaZnakowWNaglowkuOnline - dlugoscIstniejacychLinii);
            }
            else
                ((headerLine)sender).wylaczSprawdzanieLinii();
        }

        /// <summary>
        /// After the GUS dialog returns OK, all lines and address fields are cleared. The full name
        /// is wrapped across lines at the last space that fits each line's MaxLength, with a hard
        /// cut when there is no space. Example: MaxLength 10 and "ABC DEFGH IJKL" give "ABC DEFGH"
        /// and "IJKL". The address then fills the next two lines or the address controls, and the
        /// NIP goes to the last line.
        /// </summary>
        private void BPobierzZGUS_Click(object sender, EventArgs e)
        {
            daneGUS dane = new daneGUS(this, 42);
            if (dane.ShowDialog()==DialogResult.OK)
            {
                for (int i=0;i<linieNaglowka.Length;i++)
                    linieNaglowka[i].setTekstPola("");
                headerLineStreetUlica.setTekstPola("", "", "");
                headerLineCityMiejscowosc.setTekstPola("", "");
                headerLinePoczta.setTekstPola("");

                bool zapisAdresuJakoPOMiejscInstalacji = false;
                // pytanie
                if (edycjaOnline)   // tylko zapytuj gdy edycja online; w innym przypadku mozna tylko redukowac informacje
                {
                    if ((new pytanie(this, "Czy adres wstawić do pól adresowych miejsca instalacji?")).ShowDialog()==DialogResult.Yes)
                        zapisAdresuJakoPOMiejscInstalacji = true;
                }
                // uzupelnienie pol
                int i1= 0;
                string nazwaPelna = daneGUS.nazwaPelna;
                while (nazwaPelna.Length>linieNaglowka[i1].tLinia.MaxLength)
                {
                    string tekst = nazwaPelna.Substring(0, linieNaglowka[i1].tLinia.MaxLength);
                    int spacjaIndex = tekst.LastIndexOf(' ');
                    if (spacjaIndex < 0)
                        spacjaIndex = tekst.Length;
                    tekst = tekst.Substring(0, spacjaIndex);
                    linieNaglowka[i1].setTekstPola(tekst);
                    nazwaPelna = nazwaPelna.Substring(tekst.Length).TrimStart();
                    i1++;
                }
                linieNaglowka[i1++].setTekstPola(nazwaPelna);
                // uzupelnienie pol adresowych lub zapisanie w naglowku
                if (!zapisAdresuJakoPOMiejscInstalacji)
                {
                    // With no street, the town name stands in as the street part of the address
                    // line.
                    if (String.IsNullOrEmpty(daneGUS.adresUlica))
                        daneGUS.adresUlica = daneGUS.adresMiasto;
                    linieNaglowka[i1++].setTekstPola(daneGUS.adresUlica + " " + daneGUS.adresNumer + (String.IsNullOrEmpty(daneGUS.adresLokal) ? "" : "/" + daneGUS.adresLokal));
                    linieNaglowka[i1++].setTekstPola(daneGUS.adresKod + " " + daneGUS.adresPoczta);
                }
                else
                {
                    headerLineStreetUlica.setTekstPola(daneGUS.adresUlica, daneGUS.adresNumer, daneGUS.adresLokal);
                    headerLineCityMiejscowosc.setTekstPola(daneGUS.adresMiasto, daneGUS.adresKod);
                    headerLinePoczta.setTekstPola(daneGUS.adresPoczta);
                }
                // pobranie NIP
                string NIP = daneGUS.NIP;
                // Non-online headers need the "NIP" word, matching the check in the save handlers.
                if (!comm.tojestDrukarkaOnline() && !radioOnline.Checked)
                    NIP = "NIP " + NIP;
                hLineNIP.setTekstPola(NIP);
            }
            // Brings this form back to the front after the GUS dialog closes, whether or not data
            // was taken.
            this.Activate();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls. hLineNIP gets Tag "15", which ustawSzerokosci parses. bZamknij is
        /// both the CancelButton and a Cancel DialogResult, so Esc closes the form. KeyPreview
        /// enables the F1 handler. radioMera starts checked, and bKontynuuj and bDodajLinie start
        /// hidden.
        /// </summary>
        private void InitializeComponent()
        {
            this.mLabel1 = new mLabel();
            this.mLabel2 = new mLabel();
            this.mLabel3 = new mLabel();
            this.hLineNIP = new headerLine();
            this.bZapisz = new blButton();
            this.bZamknij = new blButton();
            this.bWydruk = new blButton();
            this.bZapiszDoKasy = new blButton();
            this.bOdczyt = new blButton();
            this.bKontynuuj = new blButton();
            this.bOdczytZPliku = new blButton();
            this.flowPanel = new FlowLayoutPanel();
            this.panelOnline = new Panel();
            this.headerLinePoczta = new headerLine();
            this.headerLineCityMiejscowosc = new headerLineCity();
            this.headerLineStreetUlica = new headerLineStreet();
            this.panelZGuzikami = new Panel();
            this.gTyp = new GroupBox();
            this.radioOnline = new mRadioButton();
            this.radioMera = new mRadioButton();
            this.radioD10Zeta = new mRadioButton();
            this.bDodajLinie = new blButton();
            this.bPobierzZGUS = new blButton();
            this.flowPanel.SuspendLayout();
            this.panelOnline.SuspendLayout();
            this.panelZGuzikami.SuspendLayout();
            this.gTyp.SuspendLayout();
            this.SuspendLayout();
            // 
            // pClose
            // 
            this.pClose.Location = new Point(808, 1);
            // 
            // pMax
            // 
            this.pMax.Location = new Point(780, 1);
            // 
            // pMin
            // 
            this.pMin.Location = new Point(752, 1);
            // 
            // mLabel1
            // 
            this.mLabel1.AutoSize = true;
            this.mLabel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.mLabel1.ForeColor = Color.Yellow;
            this.mLabel1.Location = new Point(87, 35);
            this.mLabel1.Name = "mLabel1";
            this.mLabel1.Size = new Size(56, 16);
            this.mLabel1.TabIndex = 4;
            this.mLabel1.Text = "Centruj";
            this.mLabel1.Click += new EventHandler(this.mLabel1_Click);
            // 
            // mLabel2
            // 
            this.mLabel2.AutoEllipsis = true;
            this.mLabel2.AutoSize = true;
            this.mLabel2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.mLabel2.ForeColor = Color.Yellow;
            this.mLabel2.Location = new Point(587, 27);
            this.mLabel2.Name = "mLabel2";
            this.mLabel2.Size = new Size(75, 32);
            this.mLabel2.TabIndex = 6;
            this.mLabel2.Text = "Szeroki\r\ngenerator";
            this.mLabel2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // mLabel3
            // 
            this.mLabel3.AutoEllipsis = true;
            this.mLabel3.AutoSize = true;
            this.mLabel3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.mLabel3.ForeColor = Color.Yellow;
            this.mLabel3.Location = new Point(671, 27);
            this.mLabel3.Name = "mLabel3";
            this.mLabel3.Size = new Size(75, 32);
            this.mLabel3.TabIndex = 7;
            this.mLabel3.Text = "Wysoki\r\ngenerator";
            this.mLabel3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // hLineNIP
            // 
            this.hLineNIP.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.hLineNIP.Location = new Point(0, 5);
            this.hLineNIP.Name = "hLineNIP";
            this.hLineNIP.Size = new Size(730, 23);
            this.hLineNIP.TabIndex = 6;
            this.hLineNIP.Tag = "15";
            // 
            // bZapisz
            // 
            this.bZapisz.AutoSize = true;
            this.bZapisz.BackColor = Color.FromArgb(36, 50, 51);
            this.bZapisz.FlatStyle = FlatStyle.Flat;
            this.bZapisz.ForeColor = Color.Yellow;
            this.bZapisz.Location = new Point(11, 65);
            this.bZapisz.Name = "bZapisz";
            this.bZapisz.Size = new Size(99, 25);
            this.bZapisz.TabIndex = 21;
            this.bZapisz.Text = "&Zapis do pliku";
            this.bZapisz.UseVisualStyleBackColor = false;
            this.bZapisz.Click += new EventHandler(this.bZapisz_Click);
            // 
            // bZamknij
            // 
            this.bZamknij.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.bZamknij.AutoSize = true;
            this.bZamknij.BackColor = Color.FromArgb(36, 50, 51);
            this.bZamknij.DialogResult = DialogResult.Cancel;
            this.bZamknij.FlatStyle = FlatStyle.Flat;
            this.bZamknij.ForeColor = Color.Yellow;
            this.bZamknij.Location = new Point(642, 76);
            this.bZamknij.Name = "bZamknij";
            this.bZamknij.Size = new Size(91, 25);
            this.bZamknij.TabIndex = 100;
            this.bZamknij.Text = "Za&mknij";
            this.bZamknij.UseVisualStyleBackColor = false;
            this.bZamknij.Click += new EventHandler(this.bZamknij_Click);
            // 
            // bWydruk
            // 
            this.bWydruk.AutoSize = true;
            this.bWydruk.BackColor = Color.FromArgb(36, 50, 51);
            this.bWydruk.FlatStyle = FlatStyle.Flat;
            this.bWydruk.ForeColor = Color.Yellow;
            this.bWydruk.Location = new Point(314, 65);
            this.bWydruk.Name = "bWydruk";
            this.bWydruk.Size = new Size(110, 25);
            this.bWydruk.TabIndex = 25;
            this.bWydruk.Text = "&Wydruk kontrolny";
            this.bWydruk.UseVisualStyleBackColor = false;
            this.bWydruk.Click += new EventHandler(this.bWydruk_Click);
            // 
            // bZapiszDoKasy
            // 
            this.bZapiszDoKasy.AutoSize = true;
            this.bZapiszDoKasy.BackColor = Color.FromArgb(36, 50, 51);
            this.bZapiszDoKasy.FlatStyle = FlatStyle.Flat;
            this.bZapiszDoKasy.ForeColor = Color.Yellow;
            this.bZapiszDoKasy.Location = new Point(161, 65);
            this.bZapiszDoKasy.Name = "bZapiszDoKasy";
            this.bZapiszDoKasy.Size = new Size(101, 25);
            this.bZapiszDoKasy.TabIndex = 23;
            this.bZapiszDoKasy.Text = "Z&apis do drukarki";
            this.bZapiszDoKasy.UseVisualStyleBackColor = false;
            this.bZapiszDoKasy.Click += new EventHandler(this.bZapiszDoKasy_Click);
            // 
            // bOdczyt
            // 
            this.bOdczyt.AutoSize = true;
            this.bOdczyt.BackColor = Color.FromArgb(36, 50, 51);
            this.bOdczyt.FlatStyle = FlatStyle.Flat;
            this.bOdczyt.ForeColor = Color.Yellow;
            this.bOdczyt.Location = new Point(161, 34);
            this.bOdczyt.Name = "bOdczyt";
            this.bOdczyt.Size = new Size(101, 25);
            this.bOdczyt.TabIndex = 22;
            this.bOdczyt.Text = "&Odczyt z drukarki";
            this.bOdczyt.UseVisualStyleBackColor = false;
            this.bOdczyt.Click += new EventHandler(this.bOdczyt_Click);
            // 
            // bKontynuuj
            // 
            this.bKontynuuj.AutoSize = true;
            this.bKontynuuj.BackColor = Color.FromArgb(36, 50, 51);
            this.bKontynuuj.FlatStyle = FlatStyle.Flat;
            this.bKontynuuj.ForeColor = Color.Yellow;
            this.bKontynuuj.Location = new Point(314, 34);
            this.bKontynuuj.Name = "bKontynuuj";
            this.bKontynuuj.Size = new Size(206, 25);
            this.bKontynuuj.TabIndex = 24;
            this.bKontynuuj.Text = "&Kontynuuj fiskalizację";
            this.bKontynuuj.UseVisualStyleBackColor = false;
            this.bKontynuuj.Visible = false;
            this.bKontynuuj.Click += new EventHandler(this.bKontynuuj_Click);
            // 
            // bOdczytZPliku
            // 
            this.bOdczytZPliku.AutoSize = true;
            this.bOdczytZPliku.BackColor = Color.FromArgb(36, 50, 51);
            this.bOdczytZPliku.FlatStyle = FlatStyle.Flat;
            this.bOdczytZPliku.ForeColor = Color.Yellow;
            this.bOdczytZPliku.Location = new Point(11, 34);
            this.bOdczytZPliku.Name = "bOdczytZPliku";
            this.bOdczytZPliku.Size = new Size(99, 25);
            this.bOdczytZPliku.TabIndex = 20;
            this.bOdczytZPliku.Text = "O&dczyt z pliku";
            this.bOdczytZPliku.UseVisualStyleBackColor = false;
            this.bOdczytZPliku.Click += new EventHandler(this.blButton1_Click);
            // 
            // flowPanel
            // 
            this.flowPanel.AutoSize = true;
            this.flowPanel.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.flowPanel.Controls.Add(this.panelOnline);
            this.flowPanel.Controls.Add(this.panelZGuzikami);
            this.flowPanel.FlowDirection = FlowDirection.TopDown;
            this.flowPanel.Location = new Point(1, 60);
            this.flowPanel.Name = "flowPanel";
            this.flowPanel.Size = new Size(751, 318);
            this.flowPanel.TabIndex = 26;
            // 
            // panelOnline
            // 
            this.panelOnline.Controls.Add(this.headerLinePoczta);
            this.panelOnline.Controls.Add(this.headerLineCityMiejscowosc);
            this.panelOnline.Controls.Add(this.headerLineStreetUlica);
            this.panelOnline.Location = new Point(3, 3);
            this.panelOnline.Name = "panelOnline";
            this.panelOnline.Size = new Size(745, 179);
            this.panelOnline.TabIndex = 29;
            // 
            // headerLinePoczta
            // 
            this.headerLinePoczta.Font = new Font("Courier New", 8.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
            this.headerLinePoczta.Location = new Point(-1, 152);
            this.headerLinePoczta.Name = "headerLinePoczta";
            this.headerLinePoczta.Size = new Size(730, 23);
            this.headerLinePoczta.TabIndex = 22;
            // 
            // headerLineCityMiejscowosc
            // 
            this.headerLineCityMiejscowosc.Location = new Point(-3, 83);
            this.headerLineCityMiejscowosc.Name = "headerLineCityMiejscowosc";
            this.headerLineCityMiejscowosc.Size = new Size(732, 85);
            this.headerLineCityMiejscowosc.TabIndex = 21;
            // 
            // headerLineStreetUlica
            // 
            this.headerLineStreetUlica.Location = new Point(-3, 3);
            this.headerLineStreetUlica.Name = "headerLineStreetUlica";
            this.headerLineStreetUlica.Size = new Size(734, 83);
            this.headerLineStreetUlica.TabIndex = 20;
            // 
            // panelZGuzikami
            // 
            this.panelZGuzikami.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.panelZGuzikami.AutoSize = true;
            this.panelZGuzikami.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.panelZGuzikami.Controls.Add(this.bPobierzZGUS);
            this.panelZGuzikami.Controls.Add(this.gTyp);
            this.panelZGuzikami.Controls.Add(this.bOdczyt);
            this.panelZGuzikami.Controls.Add(this.bDodajLinie);
            this.panelZGuzikami.Controls.Add(this.hLineNIP);
            this.panelZGuzikami.Controls.Add(this.bZapisz);
            this.panelZGuzikami.Controls.Add(this.bOdczytZPliku);
            this.panelZGuzikami.Controls.Add(this.bZamknij);
            this.panelZGuzikami.Controls.Add(this.bKontynuuj);
            this.panelZGuzikami.Controls.Add(this.bWydruk);
            this.panelZGuzikami.Controls.Add(this.bZapiszDoKasy);
            this.panelZGuzikami.Location = new Point(3, 188);
            this.panelZGuzikami.Name = "panelZGuzikami";
            this.panelZGuzikami.Size = new Size(745, 127);
            this.panelZGuzikami.TabIndex = 30;
            // 
            // gTyp
            // 
            this.gTyp.Controls.Add(this.radioOnline);
            this.gTyp.Controls.Add(this.radioMera);
            this.gTyp.Controls.Add(this.radioD10Zeta);
            this.gTyp.ForeColor = Color.Yellow;
            this.gTyp.Location = new Point(504, 34);
            this.gTyp.Name = "gTyp";
            this.gTyp.Size = new Size(132, 87);
            this.gTyp.TabIndex = 101;
            this.gTyp.TabStop = false;
            this.gTyp.Text = "Typ drukarki";
            // 
            // radioOnline
            // 
            this.radioOnline.AutoSize = true;
            this.radioOnline.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.radioOnline.ForeColor = Color.Yellow;
            this.radioOnline.Location = new Point(6, 61);
            this.radioOnline.Name = "radioOnline";
            this.radioOnline.Size = new Size(70, 20);
            this.radioOnline.TabIndex = 2;
            this.radioOnline.TabStop = true;
            this.radioOnline.Text = "Online";
            this.radioOnline.UseVisualStyleBackColor = true;
            this.radioOnline.CheckedChanged += new EventHandler(this.radioOnline_CheckedChanged);
            // 
            // radioMera
            // 
            this.radioMera.AutoSize = true;
            this.radioMera.Checked = true;
            this.radioMera.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.radioMera.ForeColor = Color.Yellow;
            this.radioMera.Location = new Point(6, 39);
            this.radioMera.Name = "radioMera";
            this.radioMera.Size = new Size(123, 20);
            this.radioMera.TabIndex = 1;
            this.radioMera.TabStop = true;
            this.radioMera.Text = "Mera+/D10 (2)";
            this.radioMera.UseVisualStyleBackColor = true;
            this.radioMera.CheckedChanged += new EventHandler(this.radioMera_CheckedChanged);
            // 
            // radioD10Zeta
            // 
            this.radioD10Zeta.AutoSize = true;
            this.radioD10Zeta.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
            this.radioD10Zeta.ForeColor = Color.Yellow;
            this.radioD10Zeta.Location = new Point(6, 19);
            this.radioD10Zeta.Name = "radioD10Zeta";
            this.radioD10Zeta.Size = new Size(89, 20);
            this.radioD10Zeta.TabIndex = 0;
            this.radioD10Zeta.TabStop = true;
            this.radioD10Zeta.Text = "D10/Zeta";
            this.radioD10Zeta.UseVisualStyleBackColor = true;
            this.radioD10Zeta.CheckedChanged += new EventHandler(this.radioD10_CheckedChanged);
            // 
            // bDodajLinie
            // 
            this.bDodajLinie.AutoSize = true;
            this.bDodajLinie.BackColor = Color.FromArgb(36, 50, 51);
            this.bDodajLinie.FlatStyle = FlatStyle.Flat;
            this.bDodajLinie.ForeColor = Color.Yellow;
            this.bDodajLinie.Location = new Point(662, 29);
            this.bDodajLinie.Name = "bDodajLinie";
            this.bDodajLinie.Size = new Size(75, 25);
            this.bDodajLinie.TabIndex = 27;
            this.bDodajLinie.Text = "&Dodaj linię";
            this.bDodajLinie.UseVisualStyleBackColor = false;
            this.bDodajLinie.Visible = false;
            this.bDodajLinie.Click += new EventHandler(this.bDodajLinie_Click);
            // 
            // bPobierzZGUS
            // 
            this.bPobierzZGUS.AutoSize = true;
            this.bPobierzZGUS.BackColor = Color.FromArgb(36, 50, 51);
            this.bPobierzZGUS.FlatStyle = FlatStyle.Flat;
            this.bPobierzZGUS.ForeColor = Color.Yellow;
            this.bPobierzZGUS.Location = new Point(193, 99);
            this.bPobierzZGUS.Name = "bPobierzZGUS";
            this.bPobierzZGUS.Size = new Size(194, 25);
            this.bPobierzZGUS.TabIndex = 102;
            this.bPobierzZGUS.Text = "&Pobierz dane z GUS";
            this.bPobierzZGUS.UseVisualStyleBackColor = false;
            this.bPobierzZGUS.Click += new EventHandler(this.BPobierzZGUS_Click);
            // 
            // headerForm
            // 
            this.AutoScaleMode = AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.CancelButton = this.bZamknij;
            this.ClientSize = new Size(803, 380);
            this.Controls.Add(this.flowPanel);
            this.Controls.Add(this.mLabel3);
            this.Controls.Add(this.mLabel2);
            this.Controls.Add(this.mLabel1);
            this.KeyPreview = true;
            this.Name = "headerForm";
            this.Opacity = 0.95D;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Load += new EventHandler(this.headerForm_Load);
            this.Shown += new EventHandler(this.headerForm_Shown);
            this.KeyDown += new KeyEventHandler(this.headerForm_KeyDown);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.mLabel1, 0);
            this.Controls.SetChildIndex(this.mLabel2, 0);
            this.Controls.SetChildIndex(this.mLabel3, 0);
            this.Controls.SetChildIndex(this.flowPanel, 0);
            this.flowPanel.ResumeLayout(false);
            this.flowPanel.PerformLayout();
            this.panelOnline.ResumeLayout(false);
            this.panelZGuzikami.ResumeLayout(false);
            this.panelZGuzikami.PerformLayout();
            this.gTyp.ResumeLayout(false);
            this.gTyp.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
