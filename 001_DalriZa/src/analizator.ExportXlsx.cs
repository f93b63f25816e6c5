/*
 * Handles the toolbar command that saves the analyser's data as an XLSX workbook through the
 * OfficeOpenXml library. It first asks wybierzTypIPlik for a target file, a layout number (handled
 * here for 0 through 7) and an optional user comment. A switch then builds the matching workbook:
 * article or package tables copied cell by cell from grids, interval reports that give each day
 * its own three-column block plus per-name totals, or receipt-line listings read from listaDob.
 * Every branch shows the splash progress screen, loads named cell styles from styles.xml beside
 * the executable, and writes the comment and the option lines from opcjeWyboru before saving.
 * Exceptions are logged and gathered in wynik, the finally block restores the form and closes the
 * splash, and wynik then picks the error or the success message.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.IO;
using Ionic.Zip;
using System.Resources;
using System.Threading;

using OfficeOpenXml;

namespace DalriZa
{
    // częśc klasy głównej odpowiedzialna za eksport danych do pliku w wybranym formacie
    public partial class analizator : Form
    {
        // obsługa wybrania XLSX jako formatu pliku
        private void exportDoXLSXToolButton_Click(object sender, EventArgs e)
        {
            // Must hold a value before the call because it is passed by ref; an empty string
            // afterwards means the user gave no comment, and every branch tests exactly that to
            // decide whether cell A1 is written.
            string komentarz = ""; 
            // Both are out parameters, so they need no starting value; nazwaPliku becomes the path
            // opened by ExcelPackage and formatDanych selects the switch case.
            string nazwaPliku;
            int formatDanych;

            // When this returns false nothing is written and no message is shown; only a true
            // result reaches the export code below.
            if (wybierzTypIPlik("xlsx", out nazwaPliku, out formatDanych, ref komentarz, false))
            {
                // Collects exception text (or the abort message) for the whole export; it stays
                // empty on success, and the test after the finally block turns a non-empty value
                // into the error dialog.
                string wynik = "";

                // A value outside 0 to 7 matches no case, so the method ends silently with no file
                // written and no message.
                switch (formatDanych)
                {
                    case 0:  // XLSX tak jak w zakładce ARTYKUŁY
                        #region tyko zakładka artykuł

                        // Declared at switch-block level, so every later case shares this variable
                        // and assigns it before use. It marks the first sheet row for option
                        // lines: 1 without a comment, or 3 with one, leaving row 2 empty under the
                        // comment in A1.
                        int row = 1;

                        // The splash range is the article grid's row count, matching the per-row
                        // progress updates in the data loop; it is shown before the try, and the
                        // finally block below is what closes it.
                        pokazSplash(this.dgvArticles.Rows.Count);             // pokazuje ekran informacyjny z możliwością przerwania         

                        try
                        {
                            // Blocks the UI thread for 300 ms and then resets the splash progress
                            // to zero before any workbook work starts.
                            System.Threading.Thread.Sleep(300);
                            splash.ustawProgres(0);

                            // utworzenie obiektu excel w wybranym pliku
                            using (ExcelPackage p = new ExcelPackage(new FileInfo(nazwaPliku)))
                            {
                                // tworzenie nowego arkusza
                                ExcelWorksheet ws = p.Workbook.Worksheets.Add(Texts.getText("dayStatistics"));
                                // Replaces the workbook's style XML with styles.xml from the
                                // application folder; the named styles assigned later (c1, c3, c6)
                                // are looked up in it, and a missing file raises an exception that
                                // ends in the catch below.
                                p.Workbook.StylesXml.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "styles.xml"));

                                // opisy właściwości pliku
                                p.Workbook.Properties.Author = "TELNELIX S.A.";
                                // Title is taken from the localized text table, the same source
                                // used for sheet names and column headers.
                                p.Workbook.Properties.Title = Texts.getText("aboutInfotext");

                                // wpisanie informacji o wybranych opcjach i (opcjonalnie) komentarza użytkownika
                                if (komentarz != "")
                                {
                                    // Only written when a comment exists; wrapping keeps a long
                                    // comment inside column A instead of spilling across the
                                    // neighbouring cells.
                                    ws.Cells[1, 1].Value = komentarz;
                                    ws.Cells[1, 1].Style.WrapText = true;

                                    row = 3;
                                }

                                // Each line of the option summary gets its own row; a trailing
                                // newline in opcjeWyboru yields an empty last element, which still
                                // occupies a row.
                                string[] sekwencje = opcjeWyboru.Split('\n');

                                for (int i = 0; i < sekwencje.Length; i++)
                                {
                                    // Option lines fill rows row to row+n-1 in column A with style
                                    // c6. Example: with a comment row is 3, so three option lines
                                    // land in rows 3, 4 and 5.
                                    ws.Cells[i + row, 1].Value = sekwencje[i];
                                    ws.Cells[i + row, 1].StyleName = "c6";
                                }
                                // Moves row to the header line directly after the options;
                                // continuing the example, 3 + 3 = 6, so headers go to row 6 and
                                // data starts at row 7, while without a comment they would be rows
                                // 4 and 5.
                                row = row + sekwencje.Length;

                                // nagłówki tabeli
                                ws.Cells[row, 1].Value = Texts.getText("tabHeaderText_Name");
                                // Exactly four headers are written, while the data loop below
                                // copies however many columns the grid has.
                                ws.Cells[row, 2].Value = Texts.getText("tabHeaderText_VatRate");
                                ws.Cells[row, 3].Value = Texts.getText("tabHeaderText_Quantity");
                                ws.Cells[row, 4].Value = Texts.getText("tabHeaderText_Value");

                                // wypełnienie arkusza danymi
                                for (int i = 0; i <= dgvArticles.RowCount - 1; i++)
                                {
                                    // Styles the whole grid-width row at once, alternating c1 for
                                    // even and c3 for odd grid rows; the first data row (i = 0)
                                    // always gets c1.
                                    ws.Cells[i + row + 1, 1, i + row + 1, dgvArticles.ColumnCount].StyleName = (i % 2 == 0) ? "c1" : "c3";
                                    for (int j = 0; j < dgvArticles.ColumnCount; j++)
                                    {
                                        DataGridViewCell cell = dgvArticles[j, i];
                                        // Columns from index 2 on are stored as numbers so the
                                        // spreadsheet can calculate with them; double.Parse uses
                                        // the current culture, and a null or non-numeric cell
                                        // throws, which aborts the export through the catch.
                                        if (j >= 2)
                                        {
                                            ws.Cells[i + row + 1, j + 1].Value = double.Parse(cell.Value.ToString());
                                        }
                                        else
                                        {
                                            // The first two grid columns are copied as plain text.
                                            ws.Cells[i + row + 1, j + 1].Value = cell.Value.ToString();
                                        }
                                    }
                                    // aktualizacja ekranu informacyjnego
                                    splash.ustawProgres(i);
                                }
                                // automatyczne dopasowanie szerokości kolumn
                                ws.Column(1).AutoFit();
                                // Only columns 1 to 4 are auto-fitted, matching the four headers
                                // rather than the grid's column count.
                                ws.Column(2).AutoFit();
                                ws.Column(3).AutoFit();
                                ws.Column(4).AutoFit();

                                
                                // A second sheet is added to the same package and ws now points to
                                // it, so nothing more is written to the articles sheet; the
                                // package is saved once, after both sheets are filled.
                                ws = p.Workbook.Worksheets.Add(Texts.getText("tabPackages"));

                                // nagłówki arkusza PAKOWANIA
                                ws.Cells[1, 1].Value = Texts.getText("tabHeaderText_Name");
                                // This sheet has no comment or option block, so its headers sit in
                                // row 1 and its data starts in row 2.
                                ws.Cells[1, 2].Value = Texts.getText("tabHeaderText_VatRate");
                                ws.Cells[1, 3].Value = Texts.getText("tabHeaderText_Quantity");
                                ws.Cells[1, 4].Value = Texts.getText("tabHeaderText_Value");

                                // dane PAKOWANIA
                                for (int i = 0; i <= dgvPackages.RowCount - 1; i++)
                                {
                                    // Row i of the packages grid goes to sheet row i + 2, striped
                                    // with the same c1/c3 alternation as the first sheet.
                                    ws.Cells[i + 2, 1, i + 2, dgvPackages.ColumnCount].StyleName = (i % 2 == 0) ? "c1" : "c3";
                                    for (int j = 0; j <= dgvPackages.ColumnCount - 1; j++)
                                    {
                                        DataGridViewCell cell = dgvPackages[j, i];
                                        // Text columns are trimmed here, unlike on the articles
                                        // sheet, where they are copied unchanged.
                                        if (j < 2)
                                        {
                                            ws.Cells[i + 2, j + 1].Value = cell.Value.ToString().Trim();
                                        }
                                        else
                                        {
                                            // Numeric columns are parsed with double.Parse under
                                            // the current culture; a failure here ends the whole
                                            // export, including the already filled first sheet,
                                            // since Save has not run yet.
                                            ws.Cells[i + 2, j + 1].Value = double.Parse(cell.Value.ToString());
                                        }
                                    }
                                }
                                // atutomatyczna szerokość kolumn
                                ws.Column(1).AutoFit();
                                // Five columns are auto-fitted here even though only four headers
                                // are written.
                                ws.Column(2).AutoFit();
                                ws.Column(3).AutoFit();
                                ws.Column(4).AutoFit();
                                ws.Column(5).AutoFit();

                                // zapis zmian i automatyczne zamknięcie pliku
                                p.Save();
                            }
                        }
                        catch (Exception ex)
                        {
                            // The full exception text, stack trace included, goes to the log file
                            // before it is also added to the message for the user.
                            fileFunctions.loguj(ex.ToString());             // w wypadku awarii zapisuje ją do logu
                            // Appended rather than assigned, so wynik ends as the list of all
                            // collected messages separated by newlines.
                            wynik = wynik + ex.ToString() + "\n";
                        }
                        finally
                        {
                            // Runs whether the export succeeded, failed or threw, so the main form
                            // is enabled and brought back to the front in every outcome.
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();

                            // Closing the splash in finally ensures the progress screen never
                            // stays open after an exception.
                            zamknijSplash();    // ukrycie wątku i progress-bara z informacjami 
                        }
                        // The result dialog comes after the finally block, so the splash is
                        // already closed when the message appears.
                        if (wynik != "")
                        {
                            // The localized heading is followed by every collected exception text.
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + wynik);
                        }
                        else
                        {
                            // Reached only when no exception was caught.
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        }
                        #endregion
                        // Each case ends in its own break, so exactly one layout runs per click.
                        break;

                    // Layout: option lines at the top, date headers in row 8, column headers in
                    // row 9, one row per article name from row 11, three columns per day and two
                    // total columns at the far right.
                    case 1:  // XLSX tak jak "RAPORT Z INTERWALU"
                        #region RAPORT Z INTERWALU
                        // Here the splash is shown inside the try, so a failure while opening it
                        // is also caught and reported.
                        try
                        {
                            // Pauses the UI thread for 100 ms before the splash is shown, the
                            // reverse order of case 0.
                            System.Threading.Thread.Sleep(100);
                            // Progress counts days, not articles, since the loop below advances
                            // once per date row.
                            pokazSplash(this.dgvDates.RowCount);             // pokazuje ekran informacyjny z możliwością przerwania         

                            // utworzenie obiektu w wybranym pliku
                            using (ExcelPackage p = new ExcelPackage(new FileInfo(nazwaPliku)))
                            {
                                // Ampersand characters are removed from the localized caption
                                // before it becomes the sheet name.
                                ExcelWorksheet ws = p.Workbook.Worksheets.Add(Texts.getText("exportFormSaleDayByDay").Replace("&",""));

                                // Loads the named styles c1, c3, c4, c5 and c6 used by this layout
                                // from styles.xml next to the executable.
                                p.Workbook.StylesXml.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "styles.xml"));

                                // wpisanie informacji o opcjach wybranych w konwersji pliku
                                p.Workbook.Properties.Author = "TELNELIX S.A.";
                                // Unlike the table layouts, this report also fills the Company
                                // property.
                                p.Workbook.Properties.Company = "TELNELIX S.A.";
                                p.Workbook.Properties.Title = Texts.getText("aboutInfotext");

                                // Fixed starting point: the name loop below pre-increments it, so
                                // the first name lands in row 11.
                                row = 10;

                                // wpisanie komentarza użytkownika
                                if (komentarz != "")
                                {
                                    // The comment goes to A1 without moving anything else; this
                                    // layout uses fixed rows, so option lines still start at row
                                    // 2.
                                    ws.Cells[1, 1].Value = komentarz;
                                    ws.Cells[1, 1].Style.WrapText = true;
                                }
                                // Holds the row order of the report: each name's position in this
                                // list decides both its sheet row and its index in the total
                                // arrays.
                                List<string> nazwyArtykulow = new List<string>();
                                // wypełnienie kolumny nazwami artykułów
                                foreach (DataGridViewRow r in dgvAllArticles.Rows)
                                {
                                    // Names come from the first cell of every row in the
                                    // all-articles grid; a null cell value throws here.
                                    nazwyArtykulow.Add(r.Cells[0].Value.ToString());
                                }
                                // Sorting with the default string comparer fixes a stable
                                // alphabetical order that every day's lookup below follows.
                                nazwyArtykulow.Sort();

                                // Tabs become spaces so the option text stays readable in a single
                                // cell.
                                string[] sekwencje = this.opcjeWyboru.Replace('\t',' ').Split('\n');
                                for (int i = 0; i < sekwencje.Length; i++)
                                {
                                    // Option lines start at row 2 with style c6, below the
                                    // optional comment in row 1.
                                    ws.Cells[i + 2, 1].Value = sekwencje[i];
                                    ws.Cells[i + 2, 1].StyleName = "c6";
                                }
                                // With row at 10, the pre-increment writes the first name to row
                                // 11, the second to row 12 and so on.
                                foreach (string t in nazwyArtykulow)
                                {
                                    ws.Cells[++row, 1].Value = t;
                                }
                                // Both arrays have one slot per sorted name and start at zero;
                                // they accumulate raw day values across all processed days.
                                double[] TotalQuantity = new double[nazwyArtykulow.Count];       // ilości wszystkich artykułów
                                double[] TotalValue = new double[nazwyArtykulow.Count];          // wartości wszystkich artykułów
                                
                                // Row 9 holds the column headers; column A is the name column
                                // beneath it.
                                ws.Cells[9, 1].Value = Texts.getText("tabHeaderText_Name");
                                // Progress starts at zero before the first day is processed.
                                splash.ustawProgres(0);

                                // pętla po wszystkich dniach
                                for (int rowdaty = 0; rowdaty < dgvDates.RowCount; rowdaty++)
                                {
                                    // Each date row's text is the key into listaDob, and
                                    // listaTowarow supplies that day's goods keyed by article
                                    // name.
                                    mSortedDictionary lista = listaDob[dgvDates.Rows[rowdaty].Cells[0].Value.ToString()].listaTowarow;

                                    // tło arkusza w naprzemiennych kolorach
                                    using (var rng = ws.Cells[8, 3 * rowdaty + 2, nazwyArtykulow.Count + 10, 3 * rowdaty + 4])
                                    {
                                        // Stripes the day's whole block from the date row to the
                                        // last name row. Day index d uses columns 3d+2 to 3d+4:
                                        // day 0 gets B to D with c1, day 1 gets E to G with c3.
                                        rng.StyleName = (rowdaty % 2 == 0) ? "c1" : "c3";
                                    }

                                    // The abort request is checked once per day, after the day's
                                    // block is styled but before any of its data is written.
                                    if (splash.koniec)                               // przerwaniezapisu do pliku
                                    {
                                        // Setting wynik makes the dialog after the finally block
                                        // show the termination message through the error path.
                                        wynik = Texts.getText("fileSaveTerminated") + "\n";
                                        // Saves what has been written so far before leaving the
                                        // day loop.
                                        p.Save();
                                        // Leaves only the day loop: the totals columns, auto-fit
                                        // and the final Save below still run, so totals cover only
                                        // the days written before the abort.
                                        break;
                                    }

                                    // data w pierwszym wierszu
                                    ws.Cells[8, 3 * rowdaty + 2].Value = dgvDates.Rows[rowdaty].Cells[0].Value.ToString();
                                    // The date in row 8 spans the day's three columns by merging
                                    // them.
                                    using (var rng = ws.Cells[8, 3 * rowdaty + 2, 8, 3 * rowdaty + 4]) { rng.Merge = true; }

                                    // nagłówki kolumn
                                    ws.Cells[9, 3 * rowdaty + 2].Value = Texts.getText("tabHeaderText_VatRate");
                                    // Quantity and value headers sit in the second and third
                                    // column of the day block.
                                    ws.Cells[9, 3 * rowdaty + 3].Value = Texts.getText("tabHeaderText_Quantity");
                                    // For day 1 these three headers land in columns E, F and G.
                                    ws.Cells[9, 3 * rowdaty + 4].Value = Texts.getText("tabHeaderText_Value");

                                    // Reset for every day so the name loop starts again at the
                                    // first name row.
                                    row = 10;           // zmienna śledząca numer wiersza

                                    // przeszukanie wszystkich artykułów
                                    foreach (string nazwa in nazwyArtykulow)
                                    {
                                        // Incremented for every name, even one missing that day,
                                        // so each name keeps its own row and absent days stay
                                        // blank.
                                        row++;
                                        // jeżeli artykuł istnieje w danym dniu
                                        if (lista.ContainsKey(nazwa))
                                        {
                                            // The day's entry for this name supplies the VAT rate,
                                            // quantity and value written into the day block.
                                            liniaParagonowa towar = lista[nazwa];
                                            // Column 3d+2 holds the rate, 3d+3 the quantity and
                                            // 3d+4 the value.
                                            ws.Cells[row, 3 * (rowdaty) + 2].Value = towar.stawka;
                                            ws.Cells[row, 3 * (rowdaty) + 3].Value = liczbaDoubleEx(towar.ilosc);
                                            // Quantity and value pass through liczbaDoubleEx
                                            // before being stored in the cells.
                                            ws.Cells[row, 3 * (rowdaty) + 4].Value = liczbaDoubleEx(towar.wartosc);

                                            // row - 11 equals the name's position in the sorted
                                            // list; for example the third name sits in row 13, so
                                            // it adds to index 2.
                                            TotalQuantity[row - 10 - 1] += towar.ilosc;
                                            // The running sums use the raw values, not the
                                            // liczbaDoubleEx results written to the cells.
                                            TotalValue[row - 10 - 1] += towar.wartosc;
                                         }
                                    }
                                    // Progress advances by day index.
                                    splash.ustawProgres(rowdaty);
                                    // Processes pending window messages between days so the form
                                    // can repaint and take input while this loop runs on the UI
                                    // thread.
                                    System.Windows.Forms.Application.DoEvents();
                                }
                                // The quantity-total column is 3N+6 for N date rows; with N = 3
                                // the last day ends in column 13, so quantity totals go to column
                                // 15, styled c5 from row 9 to the last name row.
                                using (var rng = ws.Cells[9, 3 * dgvDates.RowCount + 6, nazwyArtykulow.Count + 10, 3 * dgvDates.RowCount + 6]) { rng.StyleName = "c5"; }
                                // Value totals go two columns further, to 3N+8 (column 17 when N =
                                // 3), styled c4, leaving one empty column between the totals.
                                using (var rng = ws.Cells[9, 3 * dgvDates.RowCount + 8, nazwyArtykulow.Count + 10, 3 * dgvDates.RowCount + 8]) { rng.StyleName = "c4"; }

                                // The totals columns get their headers in row 9, level with the
                                // day headers.
                                ws.Cells[9, 3 * dgvDates.RowCount + 6].Value = Texts.getText("totalQuantity");
                                ws.Cells[9, 3 * dgvDates.RowCount + 8].Value = Texts.getText("totalValue");
                                
                                // Walks the same rows as the names, 11 to Count+10, so row i reads
                                // array index i - 11.
                                for (int i = 10 + 1; i < nazwyArtykulow.Count + 10 + 1; i++)
                                {
                                    // The accumulated sums go through liczbaDoubleEx only at this
                                    // point.
                                    ws.Cells[i, 3 * dgvDates.RowCount + 6].Value = liczbaDoubleEx(TotalQuantity[i - 10 - 1]);
                                    ws.Cells[i, 3 * dgvDates.RowCount + 8].Value = liczbaDoubleEx(TotalValue[i - 10 - 1]);
                               }
                                // automatyczne dopasowanie szerokości kolumn
                                for (int i = 1; i < 3 * dgvDates.RowCount + 10; i++)
                                {
                                    // Auto-fits columns 1 to 3N+9, which covers the name column,
                                    // all day blocks and both totals columns.
                                    ws.Column(i).AutoFit();
                                }

                                // zapis zmian i zamknięcie pliku
                                p.Save();
                            }

                        }
                        catch (Exception ex)
                        {
                            // Logs the full exception before adding it to the user message.
                            fileFunctions.loguj(ex.ToString());             // w wypadku awarii zapisuje ją do logu
                            // Any exception text is appended after a possible termination message.
                            wynik = wynik + ex.ToString() + "\n";
                        }
                        finally
                        {
                            // Restores the form in every outcome, before the splash is closed.
                            this.Enabled = true;
                            this.Refresh();
                            this.BringToFront();
                            Activate();
                            // Closes the progress screen shown at the start of the try.
                            zamknijSplash();
                        }
                        // A non-empty wynik, whether from an exception or a user abort, shows the
                        // error dialog.
                        if (wynik != "")
                        {
                            // Lists the collected texts under the localized error heading.
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + wynik);
                        }
                        else
                        {
                            // Shown only when the loop finished all days without an exception.
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        }
                        #endregion
                        // Leaves the switch after this layout.
                        break;

                    // Single-sheet table copied from the all-articles grid, with the same comment,
                    // option and header placement as case 0.
                    case 2:     // XLSX jak "RAPORT ZBIORCZY"
                        #region RAPORT ZBIORCZY

                        // Starts at 1 and becomes 3 when a comment is present, which pushes the
                        // options and the table two rows down.
                        row = 1;

                        // The splash range follows the all-articles grid row count, matching the
                        // per-row progress in the data loop.
                        pokazSplash(this.dgvAllArticles.Rows.Count);             // pokazuje ekran informacyjny z możliwością przerwania         

                        try
                        {
                            // Same 300 ms pause and progress reset as case 0.
                            System.Threading.Thread.Sleep(300);
                            splash.ustawProgres(0);

                            // utworzenie obiektu excel w wybranym pliku
                            using (ExcelPackage p = new ExcelPackage(new FileInfo(nazwaPliku)))
                            {
                                // tworzenie nowego arkusza
                                ExcelWorksheet ws = p.Workbook.Worksheets.Add(Texts.getText("exportFormTotalSale").Replace("&", ""));
                                // Named styles c1, c3 and c6 come from this styles.xml file.
                                p.Workbook.StylesXml.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "styles.xml"));

                                // opisy właściwości pliku
                                p.Workbook.Properties.Author = "TELNELIX S.A.";
                                // Title comes from the localized text table.
                                p.Workbook.Properties.Title = Texts.getText("aboutInfotext");

                                // wpisanie informacji o wybranych opcjach i (opcjonalnie) komentarza użytkownika
                                if (komentarz != "")
                                {
                                    // A1 holds the wrapped comment, and row 2 stays empty as a
                                    // gap.
                                    ws.Cells[1, 1].Value = komentarz;
                                    ws.Cells[1, 1].Style.WrapText = true;

                                    // Moves the option block down to start under that gap.
                                    row = 3;
                                }

                                // Splits the option summary into one cell per line; here tabs are
                                // kept, unlike the interval layouts.
                                string[] sekwencje = opcjeWyboru.Split('\n');

                                for (int i = 0; i < sekwencje.Length; i++)
                                {
                                    // Without a comment and with two option lines these go to rows
                                    // 1 and 2, headers to row 3 and data from row 4.
                                    ws.Cells[i + row, 1].Value = sekwencje[i];
                                    ws.Cells[i + row, 1].StyleName = "c6";
                                }
                                // row now points to the header line.
                                row = row + sekwencje.Length;

                                // nagłówki tabeli
                                ws.Cells[row, 1].Value = Texts.getText("tabHeaderText_Name");
                                // Four fixed headers, whatever the grid's column count.
                                ws.Cells[row, 2].Value = Texts.getText("tabHeaderText_VatRate");
                                ws.Cells[row, 3].Value = Texts.getText("tabHeaderText_Quantity");
                                ws.Cells[row, 4].Value = Texts.getText("tabHeaderText_Value");

                                // wypełnienie arkusza danymi
                                for (int i = 0; i <= dgvAllArticles.RowCount - 1; i++)
                                {
                                    // Alternating c1/c3 across the full grid width, starting with
                                    // c1.
                                    ws.Cells[i + row + 1, 1, i + row + 1, dgvAllArticles.ColumnCount].StyleName = (i % 2 == 0) ? "c1" : "c3";
                                    for (int j = 0; j < dgvAllArticles.ColumnCount; j++)
                                    {
                                        DataGridViewCell cell = dgvAllArticles[j, i];
                                        if (j >= 2)
                                        {
                                            // Columns from index 2 on are parsed as numbers under
                                            // the current culture; any unparsable or null cell
                                            // ends the export through the catch.
                                            ws.Cells[i + row + 1, j + 1].Value = double.Parse(cell.Value.ToString());
                                        }
                                        else
                                        {
                                            // Name and rate columns are copied as text, without
                                            // trimming.
                                            ws.Cells[i + row + 1, j + 1].Value = cell.Value.ToString();
                                        }
                                    }
                                    // aktualizacja ekranu informacyjnego
                                    splash.ustawProgres(i);
                                }
                                // automatyczne dopasowanie szerokości kolumn
                                ws.Column(1).AutoFit();
                                // Auto-fits only the first four columns.
                                ws.Column(2).AutoFit();
                                ws.Column(3).AutoFit();
                                ws.Column(4).AutoFit();

                                // zapis zmian i automatyczne zamknięcie pliku
                                p.Save();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Failure details go to the log as well as the message.
                            fileFunctions.loguj(ex.ToString());             // w wypadku awarii zapisuje ją do logu
                            // Appended so the dialog can show the exception text.
                            wynik = wynik + ex.ToString() + "\n";
                        }
                        finally
                        {
                            // Re-enables and reactivates the main form whether or not the export
                            // worked.
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();

                            // Closes the splash shown before the try.
                            zamknijSplash();    // ukrycie wątku i progress-bara z informacjami 
                        }
                        // Chooses the message only after the splash is gone.
                        if (wynik != "")
                        {
                            // Error dialog with every collected exception text.
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + wynik);
                        }
                        else
                        {
                            // Success dialog when wynik stayed empty.
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        }
                        #endregion
                        // Leaves the switch after this layout.
                        break;
                        
                    // Same layout and arithmetic as case 1, but the names come from the
                    // all-packages grid and each day's data from its packages map.
                    case 3:     // XLSX jak "Raport z interwału" - PAKOWANIA
                        #region RAPORT Z INTERWALU - PAKOWANIA
                        // Splash, pause and workbook creation all run inside this try, so failures
                        // in any of them are reported.
                        try
                        {
                            // 100 ms pause before the splash appears.
                            System.Threading.Thread.Sleep(100);
                            // One progress step per day.
                            pokazSplash(this.dgvDates.RowCount);             // pokazuje ekran informacyjny z możliwością przerwania         

                            // utworzenie obiektu w wybranym pliku
                            using (ExcelPackage p = new ExcelPackage(new FileInfo(nazwaPliku)))
                            {
                                // Sheet name from the localized caption with ampersands removed.
                                ExcelWorksheet ws = p.Workbook.Worksheets.Add(Texts.getText("exportFormPackagesDayByDay").Replace("&", ""));

                                // Loads the named styles c1, c3, c4, c5 and c6 from styles.xml in
                                // the application folder.
                                p.Workbook.StylesXml.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "styles.xml"));

                                // wpisanie informacji o opcjach wybranych w konwersji pliku
                                p.Workbook.Properties.Author = "TELNELIX S.A.";
                                // Company is filled here too, as in case 1.
                                p.Workbook.Properties.Company = "TELNELIX S.A.";
                                p.Workbook.Properties.Title = Texts.getText("aboutInfotext");

                                // The pre-increment in the name loop turns this into row 11 for
                                // the first name.
                                row = 10;

                                // wpisanie komentarza użytkownika
                                if (komentarz != "")
                                {
                                    // The comment stays in A1 and the fixed rows below do not
                                    // move.
                                    ws.Cells[1, 1].Value = komentarz;
                                    ws.Cells[1, 1].Style.WrapText = true;
                                }
                                // Sorted package names fix each name's row and its slot in the
                                // total arrays.
                                List<string> nazwyArtykulow = new List<string>();
                                
                                // wypełnienie kolumny nazwami artykułów
                                foreach (DataGridViewRow r in dgvAllPackages.Rows)
                                {
                                    // First cell of each all-packages grid row; a null value
                                    // throws and aborts the export.
                                    nazwyArtykulow.Add(r.Cells[0].Value.ToString());
                                }
                                // Default string comparison gives the alphabetical order used for
                                // every day.
                                nazwyArtykulow.Sort();

                                // Tabs replaced by spaces before splitting into lines.
                                string[] sekwencje = this.opcjeWyboru.Replace('\t', ' ').Split('\n');
                                for (int i = 0; i < sekwencje.Length; i++)
                                {
                                    // Option lines from row 2, styled c6.
                                    ws.Cells[i + 2, 1].Value = sekwencje[i];
                                    ws.Cells[i + 2, 1].StyleName = "c6";
                                }
                                // Writes the names down column A, starting at row 11.
                                foreach (string t in nazwyArtykulow)
                                {
                                    // The pre-increment moves row to 11 before the first write.
                                    ws.Cells[++row, 1].Value = t;
                                }
                                // One zeroed slot per sorted name for the quantity sums.
                                double[] TotalQuantity = new double[nazwyArtykulow.Count];       // ilości wszystkich artykułów
                                double[] TotalValue = new double[nazwyArtykulow.Count];          // wartości wszystkich artykułów
 
                                // Name header in A9, on the same row as the per-day headers.
                                ws.Cells[9, 1].Value = Texts.getText("tabHeaderText_Name");
                                // Resets the progress display before the first day.
                                splash.ustawProgres(0);

                                // pętla po wszystkich dniach
                                for (int rowdaty = 0; rowdaty < dgvDates.RowCount; rowdaty++)
                                {
                                    // listaOpakowan holds that day's packages keyed by name,
                                    // looked up with the date row's text.
                                    mSortedDictionary lista = listaDob[dgvDates.Rows[rowdaty].Cells[0].Value.ToString()].listaOpakowan;

                                    // tło arkusza w naprzemiennych kolorach
                                    using (var rng = ws.Cells[8, 3 * rowdaty + 2, nazwyArtykulow.Count + 10, 3 * rowdaty + 4])
                                    {
                                        // Day index d is striped over columns 3d+2 to 3d+4 from
                                        // row 8 to the last name row, alternating c1 and c3.
                                        rng.StyleName = (rowdaty % 2 == 0) ? "c1" : "c3";
                                    }

                                    // Checked once per day, before that day's values are written.
                                    if (splash.koniec)                               // przerwaniezapisu do pliku
                                    {
                                        // The abort message takes the error path in the dialog
                                        // after the finally block.
                                        wynik = Texts.getText("fileSaveTerminated") + "\n";
                                        // Writes the partial workbook before leaving the day loop.
                                        p.Save();
                                        // Only the day loop ends; totals, auto-fit and another
                                        // Save follow, with totals limited to the days already
                                        // processed.
                                        break;
                                    }

                                    // data w pierwszym wierszu
                                    ws.Cells[8, 3 * rowdaty + 2].Value = dgvDates.Rows[rowdaty].Cells[0].Value.ToString();
                                    // Merges the date cell across the day's three columns in row
                                    // 8.
                                    using (var rng = ws.Cells[8, 3 * rowdaty + 2, 8, 3 * rowdaty + 4]) { rng.Merge = true; }

                                    // nagłówki kolumn
                                    ws.Cells[9, 3 * rowdaty + 2].Value = Texts.getText("tabHeaderText_VatRate");
                                    // Quantity header in the middle column of the block.
                                    ws.Cells[9, 3 * rowdaty + 3].Value = Texts.getText("tabHeaderText_Quantity");
                                    // Value header in the last column of the block.
                                    ws.Cells[9, 3 * rowdaty + 4].Value = Texts.getText("tabHeaderText_Value");

                                    // Back to 10 so each day's pass begins at the first name row.
                                    row = 10;           // zmienna śledząca numer wiersza

                                    // przeszukanie wszystkich artykułów
                                    foreach (string nazwa in nazwyArtykulow)
                                    {
                                        // Advances for every name, keeping the rows aligned with
                                        // column A even when the package is absent that day.
                                        row++;
                                        // jeżeli artykuł istnieje w danym dniu
                                        if (lista.ContainsKey(nazwa))
                                        {
                                            // The found entry supplies rate, quantity and value
                                            // for this day's columns.
                                            liniaParagonowa towar = lista[nazwa];
                                            // Rate written as stored, without conversion.
                                            ws.Cells[row, 3 * (rowdaty) + 2].Value = towar.stawka;
                                            ws.Cells[row, 3 * (rowdaty) + 3].Value = liczbaDoubleEx(towar.ilosc);
                                            // Quantity and value pass through liczbaDoubleEx for
                                            // the cells.
                                            ws.Cells[row, 3 * (rowdaty) + 4].Value = liczbaDoubleEx(towar.wartosc);

                                            // Index row - 11 is the name's sorted position; the
                                            // first name (row 11) adds to index 0.
                                            TotalQuantity[row - 10 - 1] += towar.ilosc;
                                            // Value sums also use the raw value, not the converted
                                            // one.
                                            TotalValue[row - 10 - 1] += towar.wartosc;
                                        }
                                    }
                                    // Progress set to the zero-based day index.
                                    splash.ustawProgres(rowdaty);
                                    // Lets pending window messages run between days.
                                    System.Windows.Forms.Application.DoEvents();
                                }
                                // Quantity totals column 3N+6, styled c5, from row 9 down to the
                                // last name row.
                                using (var rng = ws.Cells[9, 3 * dgvDates.RowCount + 6, nazwyArtykulow.Count + 10, 3 * dgvDates.RowCount + 6]) { rng.StyleName = "c5"; }
                                // Value totals column 3N+8, styled c4.
                                using (var rng = ws.Cells[9, 3 * dgvDates.RowCount + 8, nazwyArtykulow.Count + 10, 3 * dgvDates.RowCount + 8]) { rng.StyleName = "c4"; }

                                // Total headers in row 9.
                                ws.Cells[9, 3 * dgvDates.RowCount + 6].Value = Texts.getText("totalQuantity");
                                ws.Cells[9, 3 * dgvDates.RowCount + 8].Value = Texts.getText("totalValue");

                                // Rows 11 to Count+10, matching the names and array indexes 0 to
                                // Count-1.
                                for (int i = 10 + 1; i < nazwyArtykulow.Count + 10 + 1; i++)
                                {
                                    ws.Cells[i, 3 * dgvDates.RowCount + 6].Value = liczbaDoubleEx(TotalQuantity[i - 10 - 1]);
                                    // Value total for the same name, converted at this point.
                                    ws.Cells[i, 3 * dgvDates.RowCount + 8].Value = liczbaDoubleEx(TotalValue[i - 10 - 1]);
                                }
                                // automatyczne dopasowanie szerokości kolumn
                                for (int i = 1; i < 3 * dgvDates.RowCount + 10; i++)
                                {
                                    // Auto-fits columns 1 to 3N+9.
                                    ws.Column(i).AutoFit();
                                }

                                // zapis zmian i zamknięcie pliku
                                p.Save();
                            }

                        }
                        catch (Exception ex)
                        {
                            // Logs the full exception text.
                            fileFunctions.loguj(ex.ToString());             // w wypadku awarii zapisuje ją do logu
                            // Adds it to the user message after any abort text.
                            wynik = wynik + ex.ToString() + "\n";
                        }
                        finally
                        {
                            // Restores the main form regardless of outcome.
                            this.Enabled = true;
                            this.Refresh();
                            this.BringToFront();
                            Activate();
                            // Closes the splash.
                            zamknijSplash();
                        }
                        // Error or success dialog depending on wynik.
                        if (wynik != "")
                        {
                            // Shows all collected texts under the error heading.
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + wynik);
                        }
                        else
                        {
                            // Shown when nothing was collected.
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        }
                        #endregion
                        // Leaves the switch after this layout.
                        break;

                    // Same single-sheet layout as case 2, filled from the all-packages grid.
                    case 4:     // XLSX jak "RAPORT ZBIORCZY" - PAKOWANIA
                        #region RAPORT ZBIORCZY - PAKOWANIA

                        // 1 without a comment, 3 with one.
                        row = 1;

                        // Splash range equals the all-packages row count.
                        pokazSplash(this.dgvAllPackages.Rows.Count);             // pokazuje ekran informacyjny z możliwością przerwania         

                        try
                        {
                            // 300 ms pause, then progress reset to zero.
                            System.Threading.Thread.Sleep(300);
                            splash.ustawProgres(0);

                            // utworzenie obiektu excel w wybranym pliku
                            using (ExcelPackage p = new ExcelPackage(new FileInfo(nazwaPliku)))
                            {
                                // tworzenie nowego arkusza
                                ExcelWorksheet ws = p.Workbook.Worksheets.Add(Texts.getText("exportFormTotalPackages").Replace("&", ""));
                                
                                // Named styles c1, c3 and c6 are loaded from styles.xml.
                                p.Workbook.StylesXml.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "styles.xml"));

                                // opisy właściwości pliku
                                p.Workbook.Properties.Author = "TELNELIX S.A.";
                                // Title from the localized text table.
                                p.Workbook.Properties.Title = Texts.getText("aboutInfotext");

                                // wpisanie informacji o wybranych opcjach i (opcjonalnie) komentarza użytkownika
                                if (komentarz != "")
                                {
                                    // Wrapped comment in A1.
                                    ws.Cells[1, 1].Value = komentarz;
                                    ws.Cells[1, 1].Style.WrapText = true;

                                    // Skips the empty gap row 2.
                                    row = 3;
                                }

                                // One option per line of opcjeWyboru.
                                string[] sekwencje = opcjeWyboru.Split('\n');

                                for (int i = 0; i < sekwencje.Length; i++)
                                {
                                    // Option lines in column A, styled c6.
                                    ws.Cells[i + row, 1].Value = sekwencje[i];
                                    ws.Cells[i + row, 1].StyleName = "c6";
                                }
                                // Header row follows the last option line.
                                row = row + sekwencje.Length;

                                // nagłówki tabeli
                                ws.Cells[row, 1].Value = Texts.getText("tabHeaderText_Name");
                                // Four fixed headers.
                                ws.Cells[row, 2].Value = Texts.getText("tabHeaderText_VatRate");
                                ws.Cells[row, 3].Value = Texts.getText("tabHeaderText_Quantity");
                                ws.Cells[row, 4].Value = Texts.getText("tabHeaderText_Value");

                                // wypełnienie arkusza danymi
                                for (int i = 0; i <= dgvAllPackages.RowCount - 1; i++)
                                {
                                    // Full-width stripe per grid row, c1 first.
                                    ws.Cells[i + row + 1, 1, i + row + 1, dgvAllPackages.ColumnCount].StyleName = (i % 2 == 0) ? "c1" : "c3";
                                    for (int j = 0; j < dgvAllPackages.ColumnCount; j++)
                                    {
                                        DataGridViewCell cell = dgvAllPackages[j, i];
                                        if (j >= 2)
                                        {
                                            // Columns from index 2 on are parsed as numbers with
                                            // the current culture.
                                            ws.Cells[i + row + 1, j + 1].Value = double.Parse(cell.Value.ToString());
                                        }
                                        else
                                        {
                                            // First two columns as text.
                                            ws.Cells[i + row + 1, j + 1].Value = cell.Value.ToString();
                                        }
                                    }
                                    // aktualizacja ekranu informacyjnego
                                    splash.ustawProgres(i);
                                }
                                // automatyczne dopasowanie szerokości kolumn
                                ws.Column(1).AutoFit();
                                // Auto-fits the first four columns.
                                ws.Column(2).AutoFit();
                                ws.Column(3).AutoFit();
                                ws.Column(4).AutoFit();

                                // zapis zmian i automatyczne zamknięcie pliku
                                p.Save();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logs the exception.
                            fileFunctions.loguj(ex.ToString());             // w wypadku awarii zapisuje ją do logu
                            // Collects it for the dialog.
                            wynik = wynik + ex.ToString() + "\n";
                        }
                        finally
                        {
                            // Re-enables the form in every outcome.
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();

                            // Closes the splash.
                            zamknijSplash();    // ukrycie wątku i progress-bara z informacjami 
                        }
                        // Message chosen after cleanup.
                        if (wynik != "")
                        {
                            // Error dialog with the collected texts.
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + wynik);
                        }
                        else
                        {
                            // Success dialog.
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        }
                        #endregion
                        // Leaves the switch after this layout.
                        break;

                    // Lists every line of every receipt for the date currently selected in the
                    // dates grid, on a single sheet with ten columns per line.
                    case 5:     // eksport do XLSX jak "pokaż paragony dla wybranego dnia"

                        #region eksport do XLSX jak "pokaż paragony dla wybranego dnia"
                        // Declared in case 0 at switch-block level, so it is reassigned here
                        // before use.
                        row = 1;

                        // Reads the selected row of the dates grid before the try, because its
                        // receipt count sets the splash range; dataWpisu and dobaKasowa are
                        // declared here and reused by cases 6 and 7.
                        string dataWpisu = dgvDates.CurrentRow.Cells[0].Value.ToString();
                        // The date text is the key into listaDob for that day's data.
                        obiektDaty dobaKasowa = listaDob[dataWpisu];
                        // Despite the name, this is the number of receipts that day, and progress
                        // advances once per receipt.
                        int liniiParagonu = dobaKasowa.paragony.Count;              // liczba paragonów w danym dniu

                        // Shown before the try; the finally block closes it.
                        pokazSplash(liniiParagonu);             // pokazuje ekran informacyjny z możliwością przerwania         

                        try
                        {
                            // 100 ms pause before resetting progress.
                            System.Threading.Thread.Sleep(100);
                            splash.ustawProgres(0);

                            // utworzenie obiektu excel w wybranym pliku
                            using (ExcelPackage p = new ExcelPackage(new FileInfo(nazwaPliku)))
                            {
                                // tworzenie nowego arkusza
                                ExcelWorksheet ws = p.Workbook.Worksheets.Add(Texts.getText("exportFormReceiptLinesInChosenDay").Replace("&", ""));
                                
                                // Named styles c1, c3 and c6 come from styles.xml.
                                p.Workbook.StylesXml.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "styles.xml"));

                                // opisy właściwości pliku
                                p.Workbook.Properties.Author = "TELNELIX S.A.";
                                // Title from the localized text table.
                                p.Workbook.Properties.Title = Texts.getText("aboutInfotext");

                                // wpisanie informacji o wybranych opcjach i (opcjonalnie) komentarza użytkownika
                                if (komentarz != "")
                                {
                                    // Wrapped comment in A1.
                                    ws.Cells[1, 1].Value = komentarz;
                                    ws.Cells[1, 1].Style.WrapText = true;

                                    // Moves the options below the gap row.
                                    row = 3;
                                }

                                // One cell per option line.
                                string[] sekwencje = opcjeWyboru.Split('\n');

                                for (int i = 0; i < sekwencje.Length; i++)
                                {
                                    // Option lines in column A with style c6.
                                    ws.Cells[i + row, 1].Value = sekwencje[i];
                                    ws.Cells[i + row, 1].StyleName = "c6";
                                }
                                // row now marks the ten-column header row.
                                row = row + sekwencje.Length;

                                // nagłówki tabeli
                                ws.Cells[row, 1].Value = Texts.getText("pluNumber");
                                ws.Cells[row, 2].Value = Texts.getText("tabHeaderText_Name");
                                ws.Cells[row, 3].Value = Texts.getText("tabHeaderText_VatRate");
                                ws.Cells[row, 4].Value = Texts.getText("tabHeaderText_Quantity");
                                ws.Cells[row, 5].Value = Texts.getText("receiptPrice");
                                ws.Cells[row, 6].Value = Texts.getText("tabHeaderText_Value");
                                ws.Cells[row, 7].Value = Texts.getText("receiptDate");
                                ws.Cells[row, 8].Value = Texts.getText("receiptTime");
                                ws.Cells[row, 9].Value = Texts.getText("receiptNumber");
                                ws.Cells[row, 10].Value = Texts.getText("saleType");

                                // k counts receipts for progress only; j counts lines across all
                                // receipts, so lines stack without gaps between receipts.
                                int k = 0;                          // k - numer paragonu, j - numer linii w paragonie
                                // j is never reset inside the receipt loop, so it keeps growing
                                // across receipts.
                                int j = 0;

                                // wypełnienie danymi dla wszystkich paragonów
                                foreach(Paragon paragon in dobaKasowa.paragony.Values)
                                {
                                    // Incremented before the receipt's lines, so the last receipt
                                    // reports progress equal to the receipt count.
                                    k++;
                                    // Styles row j+row+1 with c1 or c3 by the parity of j; since
                                    // lines are written at row+j+1 after j is incremented, with
                                    // row 4 the first receipt styles row 5 while its lines go to
                                    // rows 6 and 7.
                                    ws.Cells[j + row + 1, 1, j + row + 1, 10].StyleName = (j % 2 == 0) ? "c1" : "c3";
                                    foreach (liniaParagonowa linia in paragon)
                                    {
                                        // Pre-increment: the first line of the day is written at
                                        // row+2, so row+1 stays without values.
                                        j++;
                                        ws.Cells[row + j + 1, 1].Value = linia.numerPLU;
                                        ws.Cells[row + j + 1, 2].Value = linia.nazwa;
                                        ws.Cells[row + j + 1, 3].Value = linia.stawka;
                                        // Quantity, price and value pass through liczbaDoubleEx
                                        // before being stored.
                                        ws.Cells[row + j + 1, 4].Value = liczbaDoubleEx(linia.ilosc);
                                        ws.Cells[row + j + 1, 5].Value = liczbaDoubleEx(linia.cena);
                                        ws.Cells[row + j + 1, 6].Value = liczbaDoubleEx(linia.wartosc);
                                        // Date and time come from the line's own methods.
                                        ws.Cells[row + j + 1, 7].Value = linia.data();
                                        ws.Cells[row + j + 1, 8].Value = linia.godzina();
                                        ws.Cells[row + j + 1, 9].Value = linia.numer;
                                        // The tenth column is filled by passing the line's sale
                                        // type to TY.opisTypu.
                                        ws.Cells[row + j + 1, 10].Value = TY.opisTypu(linia.typSprzedazy);
                                    }
                                    // One progress step per receipt.
                                    splash.ustawProgres(k);
                                }
                                // automatyczne dopasowanie szerokości kolumn
                                ws.Column(1).AutoFit();
                                // Auto-fits all ten columns.
                                ws.Column(2).AutoFit();
                                ws.Column(3).AutoFit();
                                ws.Column(4).AutoFit();
                                ws.Column(5).AutoFit();
                                ws.Column(6).AutoFit();
                                ws.Column(7).AutoFit();
                                ws.Column(8).AutoFit();
                                ws.Column(9).AutoFit();
                                ws.Column(10).AutoFit();

                                // zapis zmian i automatyczne zamknięcie pliku
                                p.Save();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logs the exception.
                            fileFunctions.loguj(ex.ToString());             // w wypadku awarii zapisuje ją do logu
                            // Collects it for the dialog.
                            wynik = wynik + ex.ToString() + "\n";
                        }
                        finally
                        {
                            // Restores the form in every outcome.
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();
                            // Closes the splash.
                            zamknijSplash();    // ukrycie wątku i progress-bara z informacjami 
                        }
                        // Message chosen after the splash is closed.
                        if (wynik != "")
                        {
                            // Error dialog with collected texts.
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + wynik);
                        }
                        else
                        {
                            // Success dialog.
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        }
                        #endregion
                        // Leaves the switch after this layout.
                        break;
                    
                    // Same line listing as case 5, but for every date in the dates grid, each on
                    // its own sheet named after the date text.
                    case 6:     // eksport do XLSX jak "Wszystkie linie paragonowe w dniu"
                        #region Wszystkie linie paragonowe w dniu
                        // Reset again at the start of every day's sheet below.
                        row = 1;
                        try
                        {
                            // One progress step per day.
                            pokazSplash(this.dgvDates.RowCount);            // pokazuje ekran informacyjny z możliwością przerwania         
                            
                            // utworzenie obiektu excel w wybranym pliku
                            using (ExcelPackage p = new ExcelPackage(new FileInfo(nazwaPliku)))
                            {
                                // 100 ms pause, made here inside the using block before the day
                                // loop.
                                System.Threading.Thread.Sleep(100);

                                // pętla po wszystkich dniam w programie
                                for (int rowdaty = 0; rowdaty < this.dgvDates.RowCount; rowdaty++)
                                {
                                    // Each new sheet starts its layout from row 1.
                                    row = 1;
                                    // Reuses the variable declared in case 5; the date text is
                                    // both the listaDob key and the sheet name.
                                    dataWpisu = dgvDates.Rows[rowdaty].Cells[0].Value.ToString();
                                    // Picks that day's data from listaDob.
                                    dobaKasowa = listaDob[dataWpisu];

                                    // tworzenie nowego arkusza
                                    ExcelWorksheet ws = p.Workbook.Worksheets.Add(dataWpisu);
                                    
                                    // The styles file is reloaded for each day's sheet, not once
                                    // per workbook.
                                    p.Workbook.StylesXml.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "styles.xml"));

                                    // opisy właściwości pliku
                                    p.Workbook.Properties.Author = "TELNELIX S.A.";
                                    // Properties are rewritten on every pass with the same values.
                                    p.Workbook.Properties.Title = Texts.getText("aboutInfotext");

                                    // wpisanie informacji o wybranych opcjach i (opcjonalnie) komentarza użytkownika
                                    if (komentarz != "")
                                    {
                                        // The comment is repeated in A1 of every day's sheet.
                                        ws.Cells[1, 1].Value = komentarz;
                                        ws.Cells[1, 1].Style.WrapText = true;

                                        // Shifts that sheet's options below the gap row.
                                        row = 3;
                                    }

                                    // Option lines are repeated on every sheet.
                                    string[] sekwencje = opcjeWyboru.Split('\n');

                                    for (int i = 0; i < sekwencje.Length; i++)
                                    {
                                        // Column A from the current row, style c6.
                                        ws.Cells[i + row, 1].Value = sekwencje[i];
                                        ws.Cells[i + row, 1].StyleName = "c6";
                                    }
                                    // Header row for this day's sheet.
                                    row = row + sekwencje.Length;

                                    // nagłówki tabeli
                                    ws.Cells[row, 1].Value = Texts.getText("pluNumber");
                                    // Same ten headers as case 5.
                                    ws.Cells[row, 2].Value = Texts.getText("tabHeaderText_Name");
                                    ws.Cells[row, 3].Value = Texts.getText("tabHeaderText_VatRate");
                                    ws.Cells[row, 4].Value = Texts.getText("tabHeaderText_Quantity");
                                    ws.Cells[row, 5].Value = Texts.getText("receiptPrice");
                                    ws.Cells[row, 6].Value = Texts.getText("tabHeaderText_Value");
                                    ws.Cells[row, 7].Value = Texts.getText("receiptDate");
                                    ws.Cells[row, 8].Value = Texts.getText("receiptTime");
                                    ws.Cells[row, 9].Value = Texts.getText("receiptNumber");
                                    ws.Cells[row, 10].Value = Texts.getText("saleType");

                                    // Reset per day, so line numbering and stripe parity restart
                                    // on each sheet.
                                    int j = 0;                      // j - numer linii w paragonie

                                    // wypełnienie danymi dla wszystkich paragonów
                                    foreach (Paragon paragon in dobaKasowa.paragony.Values)
                                    {
                                        // Stripe set on row j+row+1 before the receipt's lines are
                                        // written, the same placement as in case 5.
                                        ws.Cells[j + row + 1, 1, j + row + 1, 10].StyleName = (j % 2 == 0) ? "c1" : "c3";
                                        foreach (liniaParagonowa linia in paragon)
                                        {
                                            // First line of each day's sheet lands at row+2.
                                            j++;
                                            ws.Cells[row + j + 1, 1].Value = linia.numerPLU;
                                            ws.Cells[row + j + 1, 2].Value = linia.nazwa;
                                            ws.Cells[row + j + 1, 3].Value = linia.stawka;
                                            // Quantity, price and value converted by
                                            // liczbaDoubleEx.
                                            ws.Cells[row + j + 1, 4].Value = liczbaDoubleEx(linia.ilosc);
                                            ws.Cells[row + j + 1, 5].Value = liczbaDoubleEx(linia.cena);
                                            ws.Cells[row + j + 1, 6].Value = liczbaDoubleEx(linia.wartosc);
                                            ws.Cells[row + j + 1, 7].Value = linia.data();
                                            ws.Cells[row + j + 1, 8].Value = linia.godzina();
                                            ws.Cells[row + j + 1, 9].Value = linia.numer;
                                            // Sale type column filled through TY.opisTypu.
                                            ws.Cells[row + j + 1, 10].Value = TY.opisTypu(linia.typSprzedazy);
                                        }
                                        
                                    }
                                    // Auto-fit runs per sheet, after the day's lines are written.
                                    ws.Column(1).AutoFit();
                                    // Columns 2 to 10 follow the same per-sheet auto-fit.
                                    ws.Column(2).AutoFit();
                                    ws.Column(3).AutoFit();
                                    ws.Column(4).AutoFit();
                                    ws.Column(5).AutoFit();
                                    ws.Column(6).AutoFit();
                                    ws.Column(7).AutoFit();
                                    ws.Column(8).AutoFit();
                                    ws.Column(9).AutoFit();
                                    ws.Column(10).AutoFit();

                                    // Progress set to the zero-based day index after the sheet is
                                    // complete.
                                    splash.ustawProgres(rowdaty);
                                }
                                // zapis zmian i automatyczne zamknięcie pliku
                                p.Save();
                            }

                        }
                        catch (Exception ex)
                        {
                            // Logs the exception.
                            fileFunctions.loguj(ex.ToString());             // w wypadku awarii zapisuje ją do logu
                            // Collects it for the dialog.
                            wynik = wynik + ex.ToString() + "\n";
                        }
                        finally
                        {
                            // Restores the form in every outcome.
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();

                            // Closes the splash.
                            zamknijSplash();    // ukrycie wątku i progress-bara z informacjami 
                        }
                        // Error or success message after cleanup.
                        if (wynik != "")
                        {
                            // Error dialog with the collected texts.
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + wynik);
                        }
                        else
                        {
                            // Success dialog.
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        }
                        #endregion
                        // Leaves the switch after this layout.
                        break;
                    
                    // Lists the receipt lines of every date in the dates grid on one continuous
                    // sheet.
                    case 7:     // eksport do XLSX jak "Wszystkie linie paragonowe razem"
                        #region Wszystkie linie paragonowe razem
                        // Shifted to 3 when a comment is present.
                        row = 1;

                        // One progress step per day.
                        pokazSplash(this.dgvDates.RowCount);            // pokazuje ekran informacyjny z możliwością przerwania         

                        try
                        {
                            // 100 ms pause before the workbook is opened.
                            System.Threading.Thread.Sleep(100);
                            
                            // utworzenie obiektu excel w wybranym pliku
                            using (ExcelPackage p = new ExcelPackage(new FileInfo(nazwaPliku)))
                            {
                                // tworzenie nowego arkusza
                                ExcelWorksheet ws = p.Workbook.Worksheets.Add(Texts.getText("exportFormReceiptLinesAltogether").Replace("&", ""));
                                
                                // Styles loaded once for the single sheet.
                                p.Workbook.StylesXml.Load(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "styles.xml"));

                                // opisy właściwości pliku
                                p.Workbook.Properties.Author = "TELNELIX S.A.";
                                // Title from the localized text table.
                                p.Workbook.Properties.Title = Texts.getText("aboutInfotext");

                                // wpisanie informacji o wybranych opcjach i (opcjonalnie) komentarza użytkownika
                                if (komentarz != "")
                                {
                                    // Wrapped comment in A1.
                                    ws.Cells[1, 1].Value = komentarz;
                                    ws.Cells[1, 1].Style.WrapText = true;

                                    // Options start below the gap row.
                                    row = 3;
                                }

                                // One cell per option line.
                                string[] sekwencje = opcjeWyboru.Split('\n');

                                for (int i = 0; i < sekwencje.Length; i++)
                                {
                                    // Column A, style c6.
                                    ws.Cells[i + row, 1].Value = sekwencje[i];
                                    ws.Cells[i + row, 1].StyleName = "c6";
                                }
                                // Header row follows the options.
                                row = row + sekwencje.Length;

                                // nagłówki tabeli
                                ws.Cells[row, 1].Value = Texts.getText("pluNumber");
                                // Same ten headers as the other line listings.
                                ws.Cells[row, 2].Value = Texts.getText("tabHeaderText_Name");
                                ws.Cells[row, 3].Value = Texts.getText("tabHeaderText_VatRate");
                                ws.Cells[row, 4].Value = Texts.getText("tabHeaderText_Quantity");
                                ws.Cells[row, 5].Value = Texts.getText("receiptPrice");
                                ws.Cells[row, 6].Value = Texts.getText("tabHeaderText_Value");
                                ws.Cells[row, 7].Value = Texts.getText("receiptDate");
                                ws.Cells[row, 8].Value = Texts.getText("receiptTime");
                                ws.Cells[row, 9].Value = Texts.getText("receiptNumber");
                                ws.Cells[row, 10].Value = Texts.getText("saleType");

                                // Declared outside the day loop, so lines from all days follow one
                                // another in a single block and the stripe parity carries across
                                // days.
                                int j = 0;                          // j - numer linii w paragonie

                                // pętla po wszystkich dniach w programie
                                for (int rowdaty = 0; rowdaty < this.dgvDates.RowCount; rowdaty++)
                                {
                                    // Reuses the variable from case 5 to hold each day's data in
                                    // turn.
                                    dobaKasowa = listaDob[dgvDates.Rows[rowdaty].Cells[0].Value.ToString()];

                                    // wypełnienie danymi dla wszystkich paragonów
                                    foreach (Paragon paragon in dobaKasowa.paragony.Values)
                                    {
                                        // Stripe on row j+row+1 before the receipt's lines, as in
                                        // the other line listings.
                                        ws.Cells[j + row + 1, 1, j + row + 1, 10].StyleName = (j % 2 == 0) ? "c1" : "c3";
                                        foreach (liniaParagonowa linia in paragon)
                                        {
                                            // j grows across receipts and days, giving every line
                                            // its own row.
                                            j++;
                                            ws.Cells[row + j + 1, 1].Value = linia.numerPLU;
                                            ws.Cells[row + j + 1, 2].Value = linia.nazwa;
                                            ws.Cells[row + j + 1, 3].Value = linia.stawka;
                                            // Quantity, price and value converted by
                                            // liczbaDoubleEx.
                                            ws.Cells[row + j + 1, 4].Value = liczbaDoubleEx(linia.ilosc);
                                            ws.Cells[row + j + 1, 5].Value = liczbaDoubleEx(linia.cena);
                                            ws.Cells[row + j + 1, 6].Value = liczbaDoubleEx(linia.wartosc);
                                            ws.Cells[row + j + 1, 7].Value = linia.data();
                                            ws.Cells[row + j + 1, 8].Value = linia.godzina();
                                            ws.Cells[row + j + 1, 9].Value = linia.numer;
                                            // Sale type text comes from TY.opisTypu.
                                            ws.Cells[row + j + 1, 10].Value = TY.opisTypu(linia.typSprzedazy);
                                        }
                                       
                                    }
                                    // Progress set to the zero-based day index once the day's
                                    // receipts are written.
                                    splash.ustawProgres(rowdaty);
                                }
                                // Auto-fit runs once, after all days are written.
                                ws.Column(1).AutoFit();
                                ws.Column(2).AutoFit();
                                ws.Column(3).AutoFit();
                                ws.Column(4).AutoFit();
                                ws.Column(5).AutoFit();
                                ws.Column(6).AutoFit();
                                ws.Column(7).AutoFit();
                                ws.Column(8).AutoFit();
                                ws.Column(9).AutoFit();
                                ws.Column(10).AutoFit();

                                // zapis zmian i automatyczne zamknięcie pliku
                                p.Save();
                            }
                        }
                        catch (Exception ex)
                        {
                            // Logs the exception.
                            fileFunctions.loguj(ex.ToString());             // w wypadku awarii zapisuje ją do logu
                            // Collects it for the dialog.
                            wynik = wynik + ex.ToString() + "\n";
                        }
                        finally
                        {
                            // Restores the form in every outcome.
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();

                            // Closes the splash.
                            zamknijSplash();    // ukrycie wątku i progress-bara z informacjami 
                        }
                        // Error or success message after cleanup.
                        if (wynik != "")
                        {
                            // Error dialog with the collected texts.
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + wynik);
                        }
                        else
                        {
                            // Success dialog.
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        }
                        #endregion
                        // Last case of the switch.
                        break;
                }
            }
        }
    }
}
