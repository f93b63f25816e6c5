/*
 * Builds a sales analysis window over the receipt markers it is given. The constructor gathers the
 * receipt lines found under each marker's ITL child into one list. The Show button filters that
 * list by name, VAT rate and a date or day-number range, and groups the matching lines into
 * per-day, all-articles and all-packages tables, plus a per-name list of price entries. Selecting
 * a day row fills the per-day article and package grids, and double-clicks open day, printout or
 * day-list dialogs. The grouped collections and the date-or-number mode flag are rebuilt on each
 * Show, so the grid and dialog handlers read whatever the last Show produced.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.ExceptionServices;
using System.Windows.Forms.DataVisualization.Charting;
using Ionic.Zip;

namespace DalriZa
{
    public partial class analizator : System.Windows.Forms.Form
    {
        /// <summary>
        /// Progress window shown while Show scans the lines; it is null whenever no scan is
        /// running.
        /// </summary>
        private Splash splash;
        /// <summary>
        /// All articles that passed the last Show's filters, keyed by the name shown in the first
        /// grid column; the all-articles double-click reads it back by that name.
        /// </summary>
        private mSortedDictionary listaWszystkichTowarow;
        private mSortedDictionary listaWszystkichOpakowan;
        /// <summary>
        /// Per-day groups from the last Show. Its keys are the texts listed in dgvDates, either
        /// dates or day numbers depending on the mode chosen at Show time.
        /// </summary>
        private mDataSortedDictionary listaDob;
        /// <summary>
        /// Maps a product name to one price entry per matching receipt line, in the order of the
        /// full line list; it is rebuilt from scratch on each Show.
        /// </summary>
        private Dictionary<string, List<zmianaCeny>> listaZmianCen;
        /// <summary>
        /// Tab indexes used with taby.TabPages and taby.SelectedIndex; they must follow the order
        /// of the tab pages in the designer.
        /// </summary>
        private const int tabTowary = 0;
        private const int tabOpakowania = 1;
        private const int tabWszystkieTowary = 2;
        private const int tabWszystkieOpakowania = 3;
        /// <summary>
        /// Column positions shared by all four product grids, which must keep the same column
        /// order; dgvDates also reads its single column through kolumnaNazwa, which is 0.
        /// </summary>
        private const int kolumnaNazwa = 0;
        private const int kolumnaVat = 1;
        private const int kolumnaIlosc = 2;
        private const int kolumnaWartosc = 3;
        private List<znacznik> listaZnacznikow;
        /// <summary>
        /// Set while a day-list choice selects a dgvDates row in code, so dgvDates_SelectionChanged
        /// returns early instead of reloading the grids a second time.
        /// </summary>
        private volatile bool toJaWpisuje = false;
        private System.ComponentModel.IContainer components;
        private System.Windows.Forms.GroupBox grupaFilter;
        private System.Windows.Forms.ComboBox cVatRates;
        private System.Windows.Forms.TextBox tName;
        private System.Windows.Forms.Label labelName;
        private System.Windows.Forms.GroupBox grupaPeriod;
        private System.Windows.Forms.RadioButton rDates;
        private System.Windows.Forms.RadioButton rAll;
        private System.Windows.Forms.RadioButton rNumber;
        private System.Windows.Forms.DateTimePicker datePickerTo;
        private System.Windows.Forms.DateTimePicker datePickerFrom;
        private System.Windows.Forms.Label labelTo;
        private System.Windows.Forms.Label labelFrom;
        private System.Windows.Forms.NumericUpDown numberTo;
        private System.Windows.Forms.NumericUpDown numberFrom;
        private System.Windows.Forms.Button buttonReset;
        private System.Windows.Forms.Button buttonShow;
        private System.Windows.Forms.DataGridView dgvDates;
        private System.Windows.Forms.DataGridViewTextBoxColumn data;
        private System.Windows.Forms.TabControl taby;
        private System.Windows.Forms.TabPage tabArticle;
        private System.Windows.Forms.TabPage tabPackage;
        private System.Windows.Forms.TabPage tabAllArticles;
        private System.Windows.Forms.TabPage tabAllPackages;
        private System.Windows.Forms.ToolStrip toolStrip1;
        private System.Windows.Forms.ToolStripButton exportDoXLSXToolButton;
        private System.Windows.Forms.ToolStripButton exportDoTxtToolButton;
        private System.Windows.Forms.ToolStripButton exportDoCsvToolButton;
        private System.Windows.Forms.ToolStripButton exportDoPdfToolButton;
        private System.Windows.Forms.ToolStripButton exportDoHtmlToolButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator4;
        private System.Windows.Forms.ToolStripButton drukowanieToolButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripButton chartsButton;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator3;
        private System.Windows.Forms.DataGridView dgvArticles;
        private System.Windows.Forms.DataGridView dgvPackages;
        private System.Windows.Forms.DataGridView dataGridView1;
        private System.Windows.Forms.DataGridView dgvAllArticles;
        private System.Windows.Forms.DataGridView dgvAllPackages;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn vat;
        private System.Windows.Forms.DataGridViewTextBoxColumn quantity;
        private System.Windows.Forms.DataGridViewTextBoxColumn value;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn3;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn4;
        private System.Windows.Forms.CheckBox cVatRate;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn5;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn7;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn8;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn11;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn6;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn9;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn10;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn12;
        private System.Windows.Forms.ContextMenuStrip menuBars;
        private System.Windows.Forms.ToolStripMenuItem godzinowyDlaWybranejDobyToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem dobowyDlaCałegoOkresuToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator6;
        private System.Windows.Forms.ToolStripMenuItem ilośćParagonówToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem iloscParagonowWCalymOkresieMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator7;
        private System.Windows.Forms.ToolStripMenuItem bestselleryToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem bestselleryZaCałyOkresToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem10;
        private System.Windows.Forms.ToolStripMenuItem historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem;
        /// <summary>
        /// Every receipt line from every marker, filled once by the constructor; each Show filters
        /// this list again rather than the previous result.
        /// </summary>
        private List<liniaParagonowa> wszystkieLinieParagonowe = new List<liniaParagonowa>();
        /// <summary>
        /// Multi-line text describing the filters of the last Show, rebuilt on every click.
        /// </summary>
        private string opcjeWyboru = "";

        /// <summary>
        /// The constructor sets the localized captions, tooltips, tab titles and column headers,
        /// then collects the receipt lines. The lines are appended marker by marker, in the order
        /// of listaZnacznikow, which is the order the discount-renaming loop relies on.
        /// </summary>
        public analizator(List<znacznik> listaZnacznikow)
        {
            InitializeComponent();
            this.listaZnacznikow = listaZnacznikow;
            //texty
            this.Text = Texts.getText("analyzeWindowTitle");
            grupaFilter.Text = Texts.getText("groupFilter");
            labelName.Text = Texts.getText("filterName");
            cVatRate.Text = Texts.getText("filterVatRate");
            grupaPeriod.Text = Texts.getText("filterGroupPeriod");
            rAll.Text = Texts.getText("filterPeriodAll");
            rDates.Text = Texts.getText("filterPeriodDates");
            rNumber.Text = Texts.getText("filterPeriodNumbers");
            labelFrom.Text = Texts.getText("filterPeriodLabelFrom");
            labelTo.Text = Texts.getText("filterPeriodLabelTo");
            buttonShow.Text = Texts.getText("filterPeriodButtonShow");
            buttonReset.Text = Texts.getText("filterPeriodButtonReset");
            exportDoXLSXToolButton.ToolTipText = Texts.getText("exportToXLSXHint");
            exportDoTxtToolButton.ToolTipText = Texts.getText("exportToTXTHint");
            exportDoCsvToolButton.ToolTipText = Texts.getText("exportToCSVHint");
            exportDoPdfToolButton.ToolTipText = Texts.getText("exportToPDFHint");
            exportDoHtmlToolButton.ToolTipText = Texts.getText("exportToHTMLHint");
            drukowanieToolButton.ToolTipText = Texts.getText("printHint");
            chartsButton.ToolTipText = Texts.getText("chartsHint");
            dgvDates.Columns[0].HeaderText = Texts.getText("datesList");
            taby.TabPages[tabTowary].Text = Texts.getText("tabArticles");
            taby.TabPages[tabOpakowania].Text = Texts.getText("tabPackages");
            taby.TabPages[tabWszystkieTowary].Text = Texts.getText("tabAllArticles");
            taby.TabPages[tabWszystkieOpakowania].Text = Texts.getText("tabAllPackages");
            // Chained assignment gives the same header text to the matching column of all four
            // product grids.
            dgvArticles.Columns[kolumnaNazwa].HeaderText = dgvAllArticles.Columns[kolumnaNazwa].HeaderText = dgvPackages.Columns[kolumnaNazwa].HeaderText = dgvAllPackages.Columns[kolumnaNazwa].HeaderText = Texts.getText("tabHeaderText_Name");
            dgvArticles.Columns[kolumnaVat].HeaderText = dgvAllArticles.Columns[kolumnaVat].HeaderText = dgvPackages.Columns[kolumnaVat].HeaderText = dgvAllPackages.Columns[kolumnaVat].HeaderText = Texts.getText("tabHeaderText_VatRate");
            dgvArticles.Columns[kolumnaIlosc].HeaderText = dgvAllArticles.Columns[kolumnaIlosc].HeaderText = dgvPackages.Columns[kolumnaIlosc].HeaderText = dgvAllPackages.Columns[kolumnaIlosc].HeaderText = Texts.getText("tabHeaderText_Quantity");
            dgvArticles.Columns[kolumnaWartosc].HeaderText = dgvAllArticles.Columns[kolumnaWartosc].HeaderText = dgvPackages.Columns[kolumnaWartosc].HeaderText = dgvAllPackages.Columns[kolumnaWartosc].HeaderText = Texts.getText("tabHeaderText_Value");
            //zmiana textów z menu kontekstowego
            godzinowyDlaWybranejDobyToolStripMenuItem.Text = Texts.getText("chartMenuDayHourSale");
            dobowyDlaCałegoOkresuToolStripMenuItem.Text = Texts.getText("chartMenuWholePeriodSale");
            ilośćParagonówToolStripMenuItem.Text = Texts.getText("chartMenuDayHourReceipts");
            iloscParagonowWCalymOkresieMenuItem.Text = Texts.getText("chartMenuWholePeriodReceipts");
            bestselleryToolStripMenuItem.Text = Texts.getText("chartMenuDayBestsellers");
            bestselleryZaCałyOkresToolStripMenuItem.Text = Texts.getText("chartMenuWholePeriodBestsellers");
            historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem.Text = Texts.getText("chartMenuDayHourArticleHistory");
            historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem.Text = Texts.getText("chartMenuWholePeriodArticleHistory");
            //domyślne wartości stawki vat
            cVatRates.SelectedIndex = 0;
            foreach (znacznik z in listaZnacznikow)
            {
                // Markers without an ITL child return null here and add no lines.
                znacznik v = z.znajdzZnacznik("ITL");
                if (v != null)
                {
                    List<liniaParagonowa> zawartoscITL = (v as ITL).listaPozycji;
                    wszystkieLinieParagonowe.AddRange(zawartoscITL);
                }
            }
            // A discount or surcharge line takes the name of the line just before it in the full
            // list, so every search, whatever its filters, totals its amount under the product it
            // applies to. A discount on the very first line keeps its own name.
            for (int i = 1; i < wszystkieLinieParagonowe.Count; i++)
            {
                liniaParagonowa v = wszystkieLinieParagonowe[i];
                if (v.toJestRabat() || v.toJestNarzut())
                {
                    v.nazwa = wszystkieLinieParagonowe[i - 1].nazwa;
                }
            }
        }

        /// <summary>
        /// Writes the message to the log first and then shows a modal error box owned by this form.
        /// info and pytanie below follow the same pattern.
        /// </summary>
        public void blad(string s)
        {
            fileFunctions.loguj("error: " + s);
            MessageBox.Show(this, s, Texts.getText("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
        }

        public void info(string s)
        {
            fileFunctions.loguj("info: " + s);
            MessageBox.Show(this, s, Texts.getText("info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
        }

        /// <summary>
        /// The Yes/No question defaults to the second button, so pressing Enter answers No; the
        /// caller receives the DialogResult.
        /// </summary>
        public DialogResult pytanie(string s)
        {
            fileFunctions.loguj("question: " + s);
            return System.Windows.Forms.MessageBox.Show(this, s, Texts.getText("question"), MessageBoxButtons.YesNo, MessageBoxIcon.Exclamation, MessageBoxDefaultButton.Button2);
        }

        /// <summary>
        /// Shows only the range inputs that the selected period mode uses. The From/To labels are
        /// shared by the date and number modes, and if no radio button is checked the visibility is
        /// left as it was.
        /// </summary>
        private void ustawPola()
        {
            if (rAll.Checked)
            {
                labelFrom.Visible = labelTo.Visible = datePickerFrom.Visible = datePickerTo.Visible = numberFrom.Visible = numberTo.Visible = false;
            }
            else if (rDates.Checked)
            {
                numberFrom.Visible = numberTo.Visible = false;
                labelFrom.Visible = labelTo.Visible = datePickerFrom.Visible = datePickerTo.Visible = true;
            }
            else if (rNumber.Checked)
            {
                datePickerFrom.Visible = datePickerTo.Visible = false;
                labelFrom.Visible = labelTo.Visible = numberFrom.Visible = numberTo.Visible = true;
            }
        }

        /// <summary>
        /// The splash maximum is the number of lines to scan, matching the index passed to
        /// ustawProgres in the Show loop.
        /// </summary>
        private void pokazSplash(int max)
        {
            splash = new Splash(max);
            splash.Show(this);
        }

        /// <summary>
        /// The null check lets this be called when no splash is open; clearing the field lets the
        /// next Show create a fresh one.
        /// </summary>
        private void zamknijSplash()
        {
            if (splash != null)
            {
                splash.Close();
                splash = null;
            }
        }

        private void rAll_CheckedChanged(object sender, EventArgs e)
        {
            ustawPola();
        }

        private void rDates_CheckedChanged(object sender, EventArgs e)
        {
            ustawPola();
        }

        private void rNumber_CheckedChanged(object sender, EventArgs e)
        {
            ustawPola();
        }

        /// <summary>
        /// Resets the name, period and rate selection but leaves the rate check box and the range
        /// values as they are. Checking rAll hides the range inputs through rAll_CheckedChanged.
        /// </summary>
        private void buttonReset_Click(object sender, EventArgs e)
        {
            tName.Text = "";
            rAll.Checked = true;
            cVatRates.SelectedIndex = 0;
        }

        /// <summary>
        /// Runs the whole analysis. It creates new collections, clears every grid, and reads the
        /// filter values once before scanning. Each line must pass the name, rate and date tests,
        /// and in number mode also the day-number range. A passing line is added to the package or
        /// article totals, to its day group and to the price list for its name. After the scan, the
        /// grids are filled from the collections, the splash is closed, and the toolbar is enabled
        /// only when at least one day row exists.
        /// </summary>
        private void buttonShow_Click(object sender, EventArgs e)
        {
            listaDob = new mDataSortedDictionary();
            listaWszystkichOpakowan = new mSortedDictionary();
            listaWszystkichTowarow = new mSortedDictionary();
            listaZmianCen = new Dictionary<string, System.Collections.Generic.List<zmianaCeny>>();
            dgvAllArticles.Rows.Clear();
            dgvAllPackages.Rows.Clear();
            dgvArticles.Rows.Clear();
            dgvPackages.Rows.Clear();
            dgvDates.Rows.Clear();
            pokazSplash(wszystkieLinieParagonowe.Count);
            // The name test is off for an empty box. When it is on, the test is a case-insensitive
            // substring match: "MILK" matches "Fresh milk" because both sides are upper-cased.
            bool sprNazwe = tName.Text != "";
            string nazwa = tName.Text.ToUpper();
            bool sprVat = cVatRate.Checked;
            string vat = cVatRates.Text;
            bool sprDaty = rDates.Checked;
            bool sprLicznik = rNumber.Checked;
            DateTime dataOd = datePickerFrom.Value, dataDo = datePickerTo.Value;
            int numerOd = (int)numberFrom.Value, numerDo = (int)numberTo.Value;

            // Builds the period part of the filter summary, with dates written as year.month.day
            // padded to 4, 2 and 2 digits.
            string tekstPeriodu = "";
            if (sprDaty)
            {
                tekstPeriodu = Texts.getText("filterPeriodDates") + ": " + Texts.getText("filterPeriodLabelFrom")
                    + String.Format("{0:0000}.{1:00}.{2:00}", dataOd.Year, dataOd.Month, dataOd.Day)
                    + " " + Texts.getText("filterPeriodLabelTo") + String.Format("{0:0000}.{1:00}.{2:00}", dataDo.Year, dataDo.Month, dataDo.Day);
            }
            else if (sprLicznik)
            {
                tekstPeriodu = Texts.getText("filterPeriodNumbers") + ": " + Texts.getText("filterPeriodLabelFrom") + numerOd + " " + Texts.getText("filterPeriodLabelTo") + " " + numerDo;
            }
            else
            {
                tekstPeriodu = Texts.getText("filterPeriodAll");
            }
            opcjeWyboru = Texts.getText("groupFilter") + ":\n"
                + Texts.getText("filterName") + " " + nazwa + "\n" + Texts.getText("filterVatRate") + " " + (sprVat ? vat : Texts.getText("readFilterVatRateNotActive")) + "\n"
                + Texts.getText("filterGroupPeriod") + ": " + tekstPeriodu + "\n";
            // sortowaniePoDacie records which kind of key the day list holds. The double-click
            // handlers later use it to decide whether to compare a row's text with a marker's time
            // or parse it as a number.
            if (sprLicznik)
            {
                dgvDates.Columns[0].HeaderText = Texts.getText("dayNumberList");
                sortowaniePoDacie = false;
            }
            else
            {
                dgvDates.Columns[0].HeaderText = Texts.getText("datesList");
                sortowaniePoDacie = true;
            }
            // Each line advances the splash by one step before the filters are tested, so progress
            // counts scanned lines rather than matches.
            for (int i = 0; i < wszystkieLinieParagonowe.Count; i++)
            {
                splash.ustawProgres(i);
                liniaParagonowa v = wszystkieLinieParagonowe[i];
                //v jest obiektem liniaParagonowa (zwierajacym nazwe, ilosc, cena, wartosc, vat)
                if ((!sprNazwe || v.nazwa.ToUpper().IndexOf(nazwa) >= 0) &&
                    (!sprVat || v.stawka.IndexOf(vat) >= 0) &&
                    (!sprDaty || !(v.dataGodzina.Date < dataOd.Date || v.dataGodzina.Date > dataDo.Date))
                    )
                {
                    // The day number comes from the first part of v.numer split at '/', or from
                    // the second part when the first is not numeric. For example, "12/7" gives 12
                    // and "X/7" gives 7. With an inclusive range of 5 to 10, 12 is skipped and 7
                    // is kept.
                    if (sprLicznik)
                    {
                        string[] numerP = v.numer.Split('/');
                        int numer = 0;
                        if (!int.TryParse(numerP[0], out numer))
                        {
                            numer = int.Parse(numerP[1]);
                        }
                        if (numer < numerOd || numer > numerDo)
                        {
                            continue;
                        }
                    }
                    if (v.opakowanie())
                    {
                        listaWszystkichOpakowan.dodaj(v);
                    }
                    else
                    {
                        listaWszystkichTowarow.dodaj(v);
                    }
                    // The second argument is true unless number mode is on. It is the only input
                    // here that tells the day grouping which kind of key to use, and it matches
                    // the mode stored in sortowaniePoDacie above.
                    listaDob.dodaj(v, !rNumber.Checked);
                    // Quantity and price are stored as text with the default ToString, without the
                    // two-decimal formatting the grids use.
                    zmianaCeny zm = new zmianaCeny();

                    zm.cena = v.cena.ToString();
                    zm.ilosc = v.ilosc.ToString();
                    zm.stawkaVat = v.stawka;
                    zm.data = v.data();

                    if (listaZmianCen.ContainsKey(v.nazwa))
                    {
                        listaZmianCen[v.nazwa].Add(zm);
                    } 
                    else
                    {
                        List<zmianaCeny> noweLista = new List<zmianaCeny>();
                        noweLista.Add(zm);
                        listaZmianCen.Add(v.nazwa, noweLista);
                    }
                }
            }
            // The day keys are listed in the order listaDob enumerates them. The explicit call
            // afterwards loads the per-day grids for the row left current after the fill; with no
            // rows it returns early.
            foreach (string key in listaDob.Keys)
            {
                dgvDates.Rows.Add(new object[] { key });
            }
            dgvDates_SelectionChanged(this, null);
            foreach (string key in listaWszystkichOpakowan.Keys)
            {
                liniaParagonowa v = listaWszystkichOpakowan[key];
                dgvAllPackages.Rows.Add(new object[] { key, v.stawka, liczbaDouble(v.ilosc), liczbaDouble(v.wartosc) });
            }
            foreach (string key in listaWszystkichTowarow.Keys)
            {
                liniaParagonowa v = listaWszystkichTowarow[key];
                dgvAllArticles.Rows.Add(new object[] { key, v.stawka, liczbaDouble(v.ilosc), liczbaDouble(v.wartosc) });
            }
            zamknijSplash();
            // With no matching day the toolbar stays disabled, so exports, printing and charts
            // cannot start on empty results.
            toolStrip1.Enabled = (dgvDates.RowCount > 0);
        }

        /// <summary>
        /// zaokrągla liczbę double do 2 miejsca po przecinku i zamiania na string
        /// </summary>
        /// <param name="l"></param>
        /// <returns></returns>
        private string liczbaDouble(double l)
        {
            // The sign is saved first. For example, -1234.567 gives czyMinus true and l 1234.567,
            // which formats as "1,234.57" and is returned as "-1,234.57" in a culture that groups
            // with commas.
            bool czyMinus = (l < 0.0);
            l = Math.Abs(l);
            // The sign is removed before formatting and put back after. The group and decimal
            // marks follow the current culture, so 1234567.891 gives "1,234,567.89" (or
            // "1 234 567,89") and 0 gives "0", text that double.Parse reads back.
            return (czyMinus ? "-" : "") + l.ToString("#,##0.##").Trim();
        }

        private double liczbaDoubleEx(double l)
        {
            // Math.Round without a mode rounds midpoints to even, so 0.125 becomes 0.12 while
            // 0.135 as written is not exactly a midpoint in binary.
            return Math.Round(l, 2);
        }

        /// <summary>
        /// sortowanie kolumn z ilością i ceną w gridzie. Przyrównuje do siebie obiekty double zamiast tekstu.
        /// </summary>
        /// <param name="e">parametry sortowania</param>
        private void sortowanieIloscWartosc(DataGridViewSortCompareEventArgs e)
        {
            // The cells hold text from liczbaDouble, with group separators, in the current
            // culture. double.Parse with default styles accepts those separators, so "1,234.5" and
            // "99" compare as 1234.5 > 99 and not as text.
            double v1 = double.Parse(e.CellValue1.ToString());
            double v2 = double.Parse(e.CellValue2.ToString());
            e.SortResult = v1.CompareTo(v2);
            e.Handled = true;
        }

        /// <summary>
        /// Only the quantity and value columns use numeric comparison; the name and rate columns
        /// keep the grid's default text sort because e.Handled stays false.
        /// </summary>
        private void dgvArticles_SortCompare(object sender, DataGridViewSortCompareEventArgs e)
        {
            if (e.Column.Index == kolumnaIlosc || e.Column.Index == kolumnaWartosc)
            {
                sortowanieIloscWartosc(e);
            }
        }

        /// <summary>
        /// Fills the article and package grids of the Articles and Packages tabs with one day's
        /// group. The grids are cleared first, so an empty listaDob or a null group leaves both of
        /// them empty.
        /// </summary>
        private void wpiszDane(string klucz)
        {
            dgvArticles.Rows.Clear();
            dgvPackages.Rows.Clear();
            if (listaDob.Count == 0)
            {
                return;
            }
            obiektDaty zglosz = listaDob[klucz];
            if (zglosz != null)
            {
                foreach (string key in zglosz.listaTowarow.Keys)
                {
                    liniaParagonowa v = zglosz.listaTowarow[key];
                    dgvArticles.Rows.Add(new object[] { key, v.stawka, liczbaDouble(v.ilosc), liczbaDouble(v.wartosc) });
                }
                foreach (string key in zglosz.listaOpakowan.Keys)
                {
                    liniaParagonowa v = zglosz.listaOpakowan[key];
                    dgvPackages.Rows.Add(new object[] { key, v.stawka, liczbaDouble(v.ilosc), liczbaDouble(v.wartosc) });
                }
            }
        }

        /// <summary>
        /// Runs when the user moves through the day list and is also called directly after Show
        /// fills it. It switches to the Articles tab before checking toJaWpisuje, so the tab
        /// changes even while a day-list choice is being applied.
        /// </summary>
        private void dgvDates_SelectionChanged(object sender, EventArgs e)
        {
            // Returns early when no row is current or the row has no value, as when the grid has
            // just been cleared.
            if (dgvDates.CurrentRow == null || dgvDates.CurrentRow.Cells[kolumnaNazwa].Value == null)
            {
                return;
            }
            taby.SelectedIndex = tabTowary;
            String klucz = dgvDates.CurrentRow.Cells[kolumnaNazwa].Value.ToString();
            if (toJaWpisuje)
            {
                return;
            }
            wpiszDane(klucz);
        }

        private void cVatRate_CheckedChanged(object sender, EventArgs e)
        {
            cVatRates.Enabled = cVatRate.Checked;
        }

        /// <summary>
        /// Keeps the upper day number from going below the lower one. For example, if numberTo is 5
        /// and numberFrom becomes 10, the new Minimum pushes numberTo up to 10.
        /// </summary>
        private void numberFrom_ValueChanged(object sender, EventArgs e)
        {
            numberTo.Minimum = numberFrom.Value;
        }

        /// <summary>
        /// Opens a day view of the markers for the double-clicked day. A marker is included when
        /// its name is one of the eight listed codes and it matches the row: in date mode its
        /// czas() must start with the row text as the first 10 characters, and in number mode
        /// numer() must equal the row text parsed as an integer.
        /// </summary>
        private void dgvDates_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (e.RowIndex < 0) //w przypadku kliknięcia w header, bez tego występuje błąd
            {
                return;
            }
            string val = dgvDates.Rows[e.RowIndex].Cells[kolumnaNazwa].Value.ToString();
            int val2 = 0;
            if (!sortowaniePoDacie)
            {
                val2 = int.Parse(val);
            }
            List<znacznik> znacznikiPagatonow = new List<znacznik>();
            foreach (znacznik z in listaZnacznikow)
            {
                if (z.nazwa == "NFN" || z.nazwa == "NFT" || z.nazwa == "NYN" || z.nazwa == "NYT" || z.nazwa == "VBN" || z.nazwa == "VBT" || z.nazwa == "SZN" || z.nazwa == "SZT")
                {
                    if (sortowaniePoDacie)
                    {
                        if (z.czas().Substring(0, 10).Equals(val))
                        {
                            znacznikiPagatonow.Add(z);
                        }
                    }
                    else if (z.numer() == val2)
                    {
                        znacznikiPagatonow.Add(z);
                    }
                }
            }
            // Nothing opens when no marker matches the day.
            if (znacznikiPagatonow.Count > 0)
            {
                new dayViewer(znacznikiPagatonow).ShowDialog(this);
            }
        }

        /// <summary>
        /// Collects the printouts of every receipt on the currently selected day that contains the
        /// given product. It checks six marker names, and a receipt matches when any NA entry under
        /// its ITL child has a wartosc equal to the name. Each receipt's printout is added at most
        /// once because of the break.
        /// </summary>
        private void pokazWydrukiTowarow(string nazwa)
        {
            string val = dgvDates.CurrentRow.Cells[kolumnaNazwa].Value.ToString();
            int val2 = 0;
            if (!sortowaniePoDacie)
            {
                val2 = int.Parse(val);
            }
            List<System.Collections.Generic.List<liniaWydruku>> znacznikiPagatonow = new System.Collections.Generic.List<System.Collections.Generic.List<liniaWydruku>>();
            foreach (znacznik z in listaZnacznikow)
            {
                if (z.nazwa == "NYN" || z.nazwa == "NYT" || z.nazwa == "VBN" || z.nazwa == "VBT" || z.nazwa == "SZN" || z.nazwa == "SZT")
                {
                    // && binds tighter than ||, so this reads as (date mode and same date prefix)
                    // or (number mode and same day number).
                    if (sortowaniePoDacie && z.czas().Substring(0, 10).Equals(val) || !sortowaniePoDacie && z.numer() == val2)
                    {
                        List<znacznik> li = z.znajdzZnacznik("ITL").lista();
                        foreach (znacznik t in li)
                        {
                            if (t is NA && t.wartosc == nazwa)
                            {
                                znacznikiPagatonow.Add(z.wydruk());
                                break;
                            }
                        }
                    }
                }
            }
            // When nothing matches, an error box is shown instead of an empty viewer.
            if (znacznikiPagatonow.Count > 0)
            {
                new printViewer(znacznikiPagatonow, nazwa).ShowDialog(this);
            }
            else
            {
                blad(Texts.getText("noPrintoutsAvailable"));
            }
        }

        /// <summary>
        /// Both per-day grids open the printouts of the product in the current row; the day comes
        /// from dgvDates inside pokazWydrukiTowarow.
        /// </summary>
        private void dgvArticles_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvArticles.CurrentRow == null)
            {
                return;
            }
            string nazwa = dgvArticles.CurrentRow.Cells[kolumnaNazwa].Value.ToString();
            pokazWydrukiTowarow(nazwa);
        }

        private void dgvPackages_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvPackages.CurrentRow == null)
            {
                return;
            }
            string nazwa = dgvPackages.CurrentRow.Cells[kolumnaNazwa].Value.ToString();
            pokazWydrukiTowarow(nazwa);
        }

        /// <summary>
        /// Lists the days on which the double-clicked article occurred and, if the user picks one,
        /// jumps there. dodatkoweInfo is cast to a list of day keys. Each key still present in
        /// listaDob adds one entry built from that day's totals for this article, joined with '|'.
        /// With key K, rate A, quantity 2 and value 7.5 the entry is "K|A|2|7.5", using default
        /// number text rather than liczbaDouble.
        /// </summary>
        private void dgvAllArticles_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvAllArticles.CurrentRow == null)
            {
                return;
            }
            string nazwa = dgvAllArticles.CurrentRow.Cells[kolumnaNazwa].Value.ToString();
            List<string> dataStawkaIloscWartosc = (List<string>)listaWszystkichTowarow[nazwa].dodatkoweInfo;
            List<string> dataStawkaIloscWartoscLista = new List<string>();
            foreach (string v in dataStawkaIloscWartosc)
            {
                obiektDaty vv = listaDob[v];
                if (vv != null)
                {
                    liniaParagonowa w = vv.listaTowarow[nazwa];
                    dataStawkaIloscWartoscLista.Add(v + "|" + w.stawka + "|" + w.ilosc + "|" + w.wartosc);
                }
            }
            dayList dl = new dayList(nazwa, dataStawkaIloscWartoscLista);
            if (dl.ShowDialog(this) == DialogResult.OK)
            {
                // dl.nazwa holds the day key the user chose in the dialog.
                string dataAutoWyszukiwania = dl.nazwa;
                try
                {
                    // The guard is raised before the dgvDates row changes, so the selection event
                    // does not load the grids. They are loaded once by the explicit wpiszDane
                    // call, and the finally block lowers the guard even if a step throws.
                    toJaWpisuje = true;
                    foreach (DataGridViewRow r in dgvDates.Rows)
                    {
                        if (r.Cells[kolumnaNazwa].Value.ToString().Equals(dataAutoWyszukiwania))
                        {
                            dgvDates.CurrentCell = r.Cells[kolumnaNazwa];
                            break;
                        }
                    }
                    // This runs after the row change because the selection handler switches to the
                    // Articles tab on every row change.
                    taby.SelectedTab = tabArticle;
                    wpiszDane(dataAutoWyszukiwania);
                    // The product row is selected after the grid is refilled, since wpiszDane
                    // clears it first.
                    foreach (DataGridViewRow r in dgvArticles.Rows)
                    {
                        if (r.Cells[kolumnaNazwa].Value.ToString().Equals(nazwa))
                        {
                            r.Selected = true;
                            break;
                        }
                    }
                }
                finally
                {
                    toJaWpisuje = false;
                }
            }
        }

        /// <summary>
        /// Does the same as the all-articles handler but for packages. It reads
        /// listaWszystkichOpakowan and each day's listaOpakowan, and ends on the Packages tab with
        /// the chosen package selected.
        /// </summary>
        private void dgvAllPackages_CellDoubleClick(object sender, DataGridViewCellEventArgs e)
        {
            if (dgvAllPackages.CurrentRow == null)
            {
                return;
            }
            string nazwa = dgvAllPackages.CurrentRow.Cells[kolumnaNazwa].Value.ToString();
            List<string> dataStawkaIloscWartosc = (List<string>)listaWszystkichOpakowan[nazwa].dodatkoweInfo;
            List<string> dataStawkaIloscWartoscLista = new List<string>();
            foreach (string v in dataStawkaIloscWartosc)
            {
                obiektDaty vv = listaDob[v];
                if (vv != null)
                {
                    liniaParagonowa w = vv.listaOpakowan[nazwa];
                    dataStawkaIloscWartoscLista.Add(v + "|" + w.stawka + "|" + w.ilosc + "|" + w.wartosc);
                }
            }
            dayList dl = new dayList(nazwa, dataStawkaIloscWartoscLista);
            if (dl.ShowDialog(this) == DialogResult.OK)
            {
                string dataAutoWyszukiwania = dl.nazwa;
                try
                {
                    toJaWpisuje = true;
                    foreach (DataGridViewRow r in dgvDates.Rows)
                    {
                        if (r.Cells[kolumnaNazwa].Value.ToString().Equals(dataAutoWyszukiwania))
                        {
                            dgvDates.CurrentCell = r.Cells[kolumnaNazwa];
                            break;
                        }
                    }
                    // Set after the dgvDates row change, because the selection handler switches to
                    // the Articles tab on every row change and this line moves to the Packages tab
                    // afterwards.
                    taby.SelectedTab = tabPackage;
                    wpiszDane(dataAutoWyszukiwania);
                    foreach (DataGridViewRow r in dgvPackages.Rows)
                    {
                        if (r.Cells[kolumnaNazwa].Value.ToString().Equals(nazwa))
                        {
                            r.Selected = true;
                            break;
                        }
                    }
                }
                finally
                {
                    toJaWpisuje = false;
                }
            }
        }

        /// <summary>
        /// Asks for an export type and comment, and unless drukowanie is true, also asks for a
        /// target file. It returns true only when every dialog it shows is confirmed. On cancel,
        /// nazwaPliku stays "", typExportu stays 0 and komentarz keeps the caller's value. In print
        /// mode no file dialog is shown and nazwaPliku stays "".
        /// </summary>
        private  bool wybierzTypIPlik(string rozszerzenie, out string nazwaPliku, out int typExportu, ref string komentarz, bool drukowanie = false)
        {
            nazwaPliku = "";
            typExportu = 0;
            exportForm eF = new exportForm(drukowanie);
            if (eF.ShowDialog(this) == DialogResult.OK)
            {
                typExportu = eF.wybranyExport;
                komentarz = eF.komentarz;
                if (!drukowanie)
                {
                    SaveFileDialog saveFileDialog1 = new SaveFileDialog();
                    saveFileDialog1.CheckPathExists = true;
                    // The filter is built from the extension: "pdf" gives "*.pdf|*.pdf", so only
                    // that type is listed.
                    saveFileDialog1.Filter = "*."+rozszerzenie+"|*." + rozszerzenie;
                    saveFileDialog1.OverwritePrompt = true;
                    if (saveFileDialog1.ShowDialog(this) == DialogResult.OK)
                    {
                        nazwaPliku = saveFileDialog1.FileName;
                        // An existing target has its attributes set to Archive only, which clears
                        // a read-only flag, and is then deleted, so the caller writes a new file
                        // at that path.
                        if (File.Exists(nazwaPliku))
                        {
                            File.SetAttributes(nazwaPliku, FileAttributes.Archive);
                            File.Delete(nazwaPliku);
                        }
                        return true;
                    }
                }
                else
                {
                    return true;
                }
            }
            return false;
        }
    }
}
