/*
 * Exports the analyzer's sales data to a text file as fixed-width tables with '|' separators. The
 * toolbar click handler calls wybierzTypIPlik to get a target path and an option number. A switch
 * then picks one of eight layouts: copies of the article or package grids, day-by-day pivots built
 * from the per-day objects in listaDob (keyed by the dates shown in dgvDates), or listings of
 * single receipt lines. Each branch builds the whole report in one string while updating a
 * splash's progress, and appends the string to the file once. Its finally block re-enables and
 * raises the form and closes the splash, and the branch then reports success or the collected
 * errors.
 */
using System;
using System.Collections.Generic;
using System.Collections.Concurrent;
using System.Linq;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Threading;
using System.Xml.Serialization;
namespace DalriZa {
    public partial class analizator : System.Windows.Forms.Form {

        /// <summary>
        /// The body runs only when wybierzTypIPlik returns true; it supplies the path in plik and
        /// the option index in numer, and may fill podsumowanie. Every branch builds its complete
        /// text in wyjscie before a single File.AppendAllText, so an exception while building
        /// leaves the file untouched. The text is appended, so an existing file keeps its earlier
        /// content and gains the new report at its end.
        /// </summary>
        private void exportDoTxtToolButton_Click(object sender, EventArgs e) {

            // Collects the text of every caught exception, each followed by a newline; a non-empty
            // value after the try block selects the error message instead of the success message.
            string ni = "";
            string plik;
            int numer;//numer wskazujacy co z listy eksportowac

            // Passed by ref so the chooser can fill it; while it stays empty, the summary block
            // and its two blank lines are left out of the header.
            string podsumowanie = "";


            //wybor pliku i numeru opcji eksportu
            if (wybierzTypIPlik("txt", out plik, out numer, ref podsumowanie, false)) {

                // Options 0, 2 and 4 copy a grid as shown; options 1 and 3 pivot per-day data into
                // one wide row per name; options 5 to 7 list single receipt lines. A numer outside
                // 0..7 matches no case, so nothing is written and no message appears.
                switch (numer) {

                    // Writes two tables for the day selected in dgvDates: the dgvArticles rows,
                    // then the dgvPackages rows, both under the same four-column header.
                    case 0:// ARTYKULY
                        //eksport artykulow z wybranego dnia
                        pokazSplash(dgvArticles.Rows.Count);
                        try {
                            Thread.Sleep(300);
                            // The header names the export type and the date from the first cell of
                            // the current dgvDates row; Replace strips any '&', which WinForms
                            // control text uses to mark an access key, so a caption such as "&Day"
                            // prints as "Day".
                            string wyjscie = Texts.getText("exportType") + Texts.getText("exportFormChosenDay").Replace("&", "") + " " + dgvDates.CurrentRow.Cells[0].Value.ToString() + "\r\n";
                            if(podsumowanie!="")wyjscie += podsumowanie + "\r\n\r\n";
                            // Each line of opcjeWyboru is written again with a "\r\n" ending;
                            // splitting on '\n' alone keeps any '\r' already in a line, and a
                            // trailing newline in the source yields one extra empty line.
                            string []tekstGrupy = opcjeWyboru.Split('\n');
                            for(int i=0;i<tekstGrupy.Length;i++) wyjscie += tekstGrupy[i] + "\r\n";
                            wyjscie += "\r\n" + Texts.getText("tabArticles") + "\r\n";

                            // Header for the grid rows below: name left-aligned in 40 characters
                            // then "|", rate right-aligned in 10, quantity and value right-aligned
                            // in 11, each followed by " |", giving 40 + 1 + 12 + 13 + 13 = 79
                            // characters per line. PadLeft and PadRight never truncate, so a
                            // longer caption or value pushes later columns right.
                            wyjscie += Texts.getText("tabHeaderText_Name").PadRight(40) + "|" + Texts.getText("tabHeaderText_VatRate").PadLeft(10) + " |" + Texts.getText("tabHeaderText_Quantity").PadLeft(11) + " |" + Texts.getText("tabHeaderText_Value").PadLeft(11) + " |\r\n";

                            // Every column after the second is padded like quantity, so a grid
                            // with more than four columns gives rows wider than the header. Each
                            // cell is read through Value.ToString(), so a cell holding null throws
                            // and the export ends in the catch block.
                            for (int row = 0; row <= dgvArticles.RowCount - 1; row++) {
                                for (int col = 0; col < dgvArticles.ColumnCount; col++) {
                                    DataGridViewCell tempCell = dgvArticles[col, row];
                                    if (col == 0) wyjscie += tempCell.Value.ToString().PadRight(40) + "|";
                                    else if (col == 1) wyjscie += tempCell.Value.ToString().PadLeft(10) + " |";
                                    else wyjscie += tempCell.Value.ToString().PadLeft(11) + " |";
                                }
                                wyjscie += "\r\n";
                                // Progress is the zero-based row index, so the last value reported
                                // is RowCount - 1 against a splash sized with Rows.Count.
                                splash.ustawProgres(row);
                            }

                            // The packages table uses the same layout but reports no progress; the
                            // splash count covers the article rows only.
                            wyjscie += "\r\n\r\n" + Texts.getText("tabPackages") + "\r\n";
                            wyjscie += Texts.getText("tabHeaderText_Name").PadRight(40) + "|" + Texts.getText("tabHeaderText_VatRate").PadLeft(10) + " |" + Texts.getText("tabHeaderText_Quantity").PadLeft(11) + " |" + Texts.getText("tabHeaderText_Value").PadLeft(11) + " |\r\n";

                            for (int row = 0; row <= dgvPackages.RowCount - 1; row++) {
                                for (int col = 0; col <= dgvPackages.ColumnCount - 1; col++) {
                                    DataGridViewCell tempCell = dgvPackages[col, row];
                                    if (col == 0) wyjscie += tempCell.Value.ToString().PadRight(40) + "|";
                                    else if (col == 1) wyjscie += tempCell.Value.ToString().PadLeft(10) + " |";
                                    else wyjscie += tempCell.Value.ToString().PadLeft(11) + " |";
                                }
                                wyjscie += "\r\n";
                            }

                            // Encoding.Default depends on the runtime and system settings, so the
                            // bytes written for non-ASCII names can differ between machines.
                            File.AppendAllText(plik, wyjscie, System.Text.Encoding.Default);

                        } catch (Exception eks) {
                            // The full exception text goes both to the log through
                            // fileFunctions.loguj and into ni for the message shown after cleanup.
                            fileFunctions.loguj(eks.ToString());
                            ni += eks.ToString() + "\n";
                        } finally {
                            // Runs on success and failure alike: re-enables the form, brings it to
                            // the front, repaints and activates it, then closes the splash through
                            // zamknijSplash.
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();
                            zamknijSplash();
                        }

                        // Only one message is shown: either the localized error heading followed
                        // by the collected exception text, or the success text when ni is empty.
                        if (ni != "") blad(Texts.getText("exportErrorsDuringExport") + ":\n" + ni);
                        else info(Texts.getText("exportdataSavedSuccessfully"));

                        break;

                    // Builds a pivot table with one row per article name from dgvAllArticles,
                    // sorted alphabetically. For each date in dgvDates, each row gets a
                    // 38-character block holding rate, quantity and value from that day's
                    // listaTowarow, and the row ends with quantity and value totals across all
                    // days.
                    case 1://SPRZEDAZ DZIEN PO DNIU
                        try {
                            Thread.Sleep(100);
                            string wyjscie = Texts.getText("exportType") + Texts.getText("exportFormSaleDayByDay").Replace("&", "") + "\r\n";

                            // Here the splash is sized by the day count and shown inside the try,
                            // after the header text has started; progress below is reported once
                            // per day.
                            pokazSplash(dgvDates.RowCount);
                            if (podsumowanie != "") wyjscie += podsumowanie + "\r\n\r\n";

                            List<string> listaArtyk = new List<string>();

                            // Names come from the first column of dgvAllArticles and are used as
                            // keys into each day's dictionary, so a name finds its daily entry
                            // only when it matches that key.
                            foreach (DataGridViewRow wiersz in dgvAllArticles.Rows) listaArtyk.Add(wiersz.Cells[0].Value.ToString());
                            // Line order in the output follows this sorted list, and index i in
                            // linie, totalQtty and totalValue always refers to listaArtyk[i].
                            listaArtyk.Sort();//listaArtyk - lista nazw posortowana alfabetycznie

                            // Tabs in the selection text become spaces here (and in option 3),
                            // whereas options 0, 2 and 4 to 7 write them unchanged.
                            string[] tekstGrupy = opcjeWyboru.Replace('\t', ' ').Split('\n');
                            for (int i = 0; i < tekstGrupy.Length; i++) wyjscie += tekstGrupy[i] + "\r\n";

                            //tablice z sumami wszystkich dni
                            double[] totalQtty = new double[listaArtyk.Count];
                            // Running totals per name across all days; a name with no entry on any
                            // day keeps 0.
                            double[] totalValue = new double[listaArtyk.Count];

                            //nagłówek
                            string topBarLinia = "".PadRight(40) + "|";//puste miejsce pod nazwa

                            // Each date cell is 14 spaces plus the date, padded to 37, plus "|",
                            // giving 38 characters to match one day block below (10+2+11+2+11+2 =
                            // 38). Example: a 10-character date gives 24 characters, padded with
                            // 13 spaces to 37. A date longer than 23 characters widens its cell,
                            // because PadRight does not truncate.
                            foreach (DataGridViewRow wiersz in dgvDates.Rows)
                                topBarLinia += ("".PadLeft(14) + wiersz.Cells[0].Value.ToString()).PadRight(37) + "|";
                            wyjscie += topBarLinia + "\r\n";

                            // Second header line: the readFilterName caption in the 40-character
                            // name area, three column captions per day, then the two totals
                            // captions right-aligned in 20 characters each.
                            wyjscie += Texts.getText("readFilterName").PadRight(40) + "|";
                            for (int i = 0; i < dgvDates.RowCount; i++)
                                wyjscie += Texts.getText("tabHeaderText_VatRate").PadLeft(10) + " |" + Texts.getText("tabHeaderText_Quantity").PadLeft(11) + " |" + Texts.getText("tabHeaderText_Value").PadLeft(11) + " |";

                            wyjscie += Texts.getText("totalQuantity").PadLeft(20) + " |" + Texts.getText("totalValue").PadLeft(20) + "\r\n";


                            //TUTAJ ZACZYNA SIĘ TWORZYŁO
                            string[] linie = new string[listaArtyk.Count];
                            // Each output line starts with the name in 40 characters and "|"; day
                            // blocks are then appended to it in date order.
                            for (int i = 0; i < listaArtyk.Count; i++) linie[i] = listaArtyk[i].PadRight(40) + "|";

                            // Days are visited in the current row order of dgvDates, the same
                            // order used for the date header above, so blocks line up with their
                            // dates.
                            for (int i = 0; i < dgvDates.RowCount; i++) {
                                string dataOb = dgvDates.Rows[i].Cells[0].Value.ToString();
                                // The date text from the grid selects the day object in listaDob,
                                // whose listaTowarow holds that day's entries keyed by name.
                                mSortedDictionary tmpSorted = listaDob[dataOb].listaTowarow;

                                //each artykul z listy i rzutuje na tmpSorted, i znajduje sie, linie przypina, albo pusta tabele
                                //artykuly sa posortowane -> uzywam indexu

                                foreach (string artykul in listaArtyk) {
                                    // IndexOf returns the first equal name, which is the current
                                    // loop position while names are distinct; if a name repeats in
                                    // the grid, every copy adds to the first matching line and the
                                    // later copies get no day blocks.
                                    int wiersz_przypinu = listaArtyk.IndexOf(artykul);//liczba calkowita wskazujaca ktora linie tekstu zmienic
                                    if (tmpSorted.ContainsKey(artykul)) {
                                        //dziennie linijka
                                        liniaParagonowa temp = tmpSorted[artykul];

                                        // Example: a name with quantity 2 on the first day and
                                        // nothing on the second gets its rate, 2 and its value in
                                        // the first block and 38 blank characters with separators
                                        // in the second, so columns stay aligned across rows.
                                        linie[wiersz_przypinu] += temp.stawka.PadLeft(10) + " |" + liczbaDouble(temp.ilosc).PadLeft(11) + " |" + liczbaDouble(temp.wartosc).PadLeft(11) + " |";

                                        // Totals grow only on days where the name occurs; blank
                                        // days add nothing.
                                        totalQtty[wiersz_przypinu] += temp.ilosc;
                                        totalValue[wiersz_przypinu] += temp.wartosc;
                                    } else
                                        linie[wiersz_przypinu] += "".PadLeft(10) + " |" + "".PadLeft(11) + " |" + "".PadLeft(11) + " |";
                                }
                                splash.ustawProgres(i);
                                // DoEvents lets the UI process pending messages, such as
                                // repainting the splash, between days while this work runs on the
                                // UI thread.
                                Application.DoEvents();

                            }



                            // Totals follow the last day block, each right-aligned in 20
                            // characters, with no closing "|" after the value, matching the header
                            // line.
                            for (int i = 0; i < linie.Length; i++) linie[i] += liczbaDouble(totalQtty[i]).PadLeft(20) + " |" + liczbaDouble(totalValue[i]).PadLeft(20);
                            //wrzucenie lini do pliku
                            for (int i = 0; i < linie.Length; i++) wyjscie += linie[i] + "\r\n";

                            //file:
                            File.AppendAllText(plik, wyjscie, System.Text.Encoding.Default);

                        } catch (Exception eks) {
                            fileFunctions.loguj(eks.ToString());
                            ni += eks.ToString() + "\n";
                        } finally {
                            this.Enabled = true;
                            this.Refresh();
                            this.BringToFront();
                            Activate();
                            zamknijSplash();
                        }
                        if (ni != "") blad(Texts.getText("exportErrorsDuringExport") + ":\n" + ni);
                        else info(Texts.getText("exportdataSavedSuccessfully"));
                        break;

                    // Copies dgvAllArticles as displayed, in the same four-column layout as option
                    // 0, with one table and no date in the header.
                    case 2://CALOSC ARTYKULY
                        //eksport tabeli wszystkich artykulow
                        pokazSplash(dgvAllArticles.Rows.Count);
                        try {
                            Thread.Sleep(300);
                            string wyjscie = Texts.getText("exportType") + Texts.getText("exportFormTotalSale").Replace("&", "") + "\r\n";
                            if (podsumowanie != "") wyjscie += podsumowanie + "\r\n\r\n";
                            string[] tekstGrupy = opcjeWyboru.Split('\n');
                            for (int i = 0; i < tekstGrupy.Length; i++) wyjscie += tekstGrupy[i] + "\r\n";

                            wyjscie += "\r\n" + Texts.getText("tabArticles") + "\r\n";

                            wyjscie += Texts.getText("tabHeaderText_Name").PadRight(40) + "|" + Texts.getText("tabHeaderText_VatRate").PadLeft(10) + " |" + Texts.getText("tabHeaderText_Quantity").PadLeft(11) + " |" + Texts.getText("tabHeaderText_Value").PadLeft(11) + " |\r\n";

                            for (int row = 0; row <= dgvAllArticles.RowCount - 1; row++) {
                                for (int col = 0; col < dgvAllArticles.ColumnCount; col++) {
                                    DataGridViewCell tempCell = dgvAllArticles[col, row];
                                    if (col == 0) wyjscie += tempCell.Value.ToString().PadRight(40) + "|";
                                    else if (col == 1) wyjscie += tempCell.Value.ToString().PadLeft(10) + " |";
                                    else wyjscie += tempCell.Value.ToString().PadLeft(11) + " |";
                                }
                                wyjscie += "\r\n";
                                splash.ustawProgres(row);
                            }

                            File.AppendAllText(plik, wyjscie, System.Text.Encoding.Default);

                        } catch (Exception eks) {
                            fileFunctions.loguj(eks.ToString());
                            ni += eks.ToString() + "\n";
                        } finally {
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();
                            zamknijSplash();
                        }

                        if (ni != "") blad(Texts.getText("exportErrorsDuringExport") + ":\n" + ni);
                        else info(Texts.getText("exportdataSavedSuccessfully"));

                        break;

                    // Same pivot as option 1, except that names come from dgvAllPackages and each
                    // day's values come from listaOpakowan, so article and package data never mix
                    // in one table.
                    case 3://OPAKOWANIA DZIEN PO DNIU
                        try {
                            Thread.Sleep(100);
                            string wyjscie = Texts.getText("exportType") + Texts.getText("exportFormPackagesDayByDay").Replace("&", "") + "\r\n";
                            pokazSplash(dgvDates.RowCount);
                            if (podsumowanie != "") wyjscie += podsumowanie + "\r\n\r\n";

                            List<string> listaArtyk = new List<string>();

                            foreach (DataGridViewRow wiersz in dgvAllPackages.Rows) listaArtyk.Add(wiersz.Cells[0].Value.ToString());
                            listaArtyk.Sort();//listaArtyk - lista nazw posortowana alfabetycznie

                            string[] tekstGrupy = opcjeWyboru.Replace('\t', ' ').Split('\n');
                            for (int i = 0; i < tekstGrupy.Length; i++) wyjscie += tekstGrupy[i] + "\r\n";

                            //tablice z sumami wszystkich dni
                            double[] totalQtty = new double[listaArtyk.Count];
                            double[] totalValue = new double[listaArtyk.Count];

                            //nagłówek
                            string topBarLinia = "".PadRight(40) + "|";//puste miejsce pod nazwa

                            foreach (DataGridViewRow wiersz in dgvDates.Rows)
                                topBarLinia += ("".PadLeft(14) + wiersz.Cells[0].Value.ToString()).PadRight(37) + "|";
                            wyjscie += topBarLinia + "\r\n";

                            wyjscie += Texts.getText("readFilterName").PadRight(40) + "|";
                            for (int i = 0; i < dgvDates.RowCount; i++)
                                wyjscie += Texts.getText("tabHeaderText_VatRate").PadLeft(10) + " |" + Texts.getText("tabHeaderText_Quantity").PadLeft(11) + " |" + Texts.getText("tabHeaderText_Value").PadLeft(11) + " |";

                            wyjscie += Texts.getText("totalQuantity").PadLeft(20) + " |" + Texts.getText("totalValue").PadLeft(20) + "\r\n";


                            //TUTAJ ZACZYNA SIĘ TWORZYŁO
                            string[] linie = new string[listaArtyk.Count];
                            for (int i = 0; i < listaArtyk.Count; i++) linie[i] = listaArtyk[i].PadRight(40) + "|";

                            for (int i = 0; i < dgvDates.RowCount; i++) {
                                string dataOb = dgvDates.Rows[i].Cells[0].Value.ToString();
                                // Each day's package entries are looked up by the names taken from
                                // dgvAllPackages; a name absent on that day yields a blank
                                // 38-character block.
                                mSortedDictionary tmpSorted = listaDob[dataOb].listaOpakowan;

                                //each artykul z listy i rzutuje na tmpSorted, i znajduje sie, linie przypina, albo pusta tabele
                                //artykuly sa posortowane -> uzywam indexu

                                foreach (string artykul in listaArtyk) {
                                    int wiersz_przypinu = listaArtyk.IndexOf(artykul);//liczba calkowita wskazujaca ktora linie tekstu zmienic
                                    if (tmpSorted.ContainsKey(artykul)) {
                                        //dziennie linijka
                                        liniaParagonowa temp = tmpSorted[artykul];

                                        linie[wiersz_przypinu] += temp.stawka.PadLeft(10) + " |" + liczbaDouble(temp.ilosc).PadLeft(11) + " |" + liczbaDouble(temp.wartosc).PadLeft(11) + " |";

                                        totalQtty[wiersz_przypinu] += temp.ilosc;
                                        totalValue[wiersz_przypinu] += temp.wartosc;
                                    } else
                                        linie[wiersz_przypinu] += "".PadLeft(10) + " |" + "".PadLeft(11) + " |" + "".PadLeft(11) + " |";
                                }
                                splash.ustawProgres(i);
                                Application.DoEvents();

                            }

                            for (int i = 0; i < linie.Length; i++) linie[i] += liczbaDouble(totalQtty[i]).PadLeft(20) + " |" + liczbaDouble(totalValue[i]).PadLeft(20);
                            //wrzucenie lini do pliku
                            for (int i = 0; i < linie.Length; i++) wyjscie += linie[i] + "\r\n";

                            //file:
                            File.AppendAllText(plik, wyjscie, System.Text.Encoding.Default);

                        } catch (Exception eks) {
                            fileFunctions.loguj(eks.ToString());
                            ni += eks.ToString() + "\n";
                        } finally {
                            this.Enabled = true;
                            this.Refresh();
                            this.BringToFront();
                            Activate();
                            zamknijSplash();
                        }
                        if (ni != "") blad(Texts.getText("exportErrorsDuringExport") + ":\n" + ni);
                        else info(Texts.getText("exportdataSavedSuccessfully"));
                        break;

                    // Copies dgvAllPackages as displayed under the tabPackages heading, using the
                    // option 0 column layout.
                    case 4://CALOSC OPAKOWANIA
                        //eksport tabeli wszystkich ooakowan
                        pokazSplash(dgvAllPackages.Rows.Count);
                        try {
                            Thread.Sleep(300);
                            string wyjscie = Texts.getText("exportType") + Texts.getText("exportFormTotalPackages").Replace("&", "") + "\r\n";
                            if (podsumowanie != "") wyjscie += podsumowanie + "\r\n\r\n";
                            string[] tekstGrupy = opcjeWyboru.Split('\n');
                            for (int i = 0; i < tekstGrupy.Length; i++) wyjscie += tekstGrupy[i] + "\r\n";

                            wyjscie += "\r\n" + Texts.getText("tabPackages") + "\r\n";

                            wyjscie += Texts.getText("tabHeaderText_Name").PadRight(40) + "|" + Texts.getText("tabHeaderText_VatRate").PadLeft(10) + " |" + Texts.getText("tabHeaderText_Quantity").PadLeft(11) + " |" + Texts.getText("tabHeaderText_Value").PadLeft(11) + " |\r\n";

                            for (int row = 0; row <= dgvAllPackages.RowCount - 1; row++) {
                                for (int col = 0; col < dgvAllPackages.ColumnCount; col++) {
                                    DataGridViewCell tempCell = dgvAllPackages[col, row];
                                    if (col == 0) wyjscie += tempCell.Value.ToString().PadRight(40) + "|";
                                    else if (col == 1) wyjscie += tempCell.Value.ToString().PadLeft(10) + " |";
                                    else wyjscie += tempCell.Value.ToString().PadLeft(11) + " |";
                                }
                                wyjscie += "\r\n";
                                splash.ustawProgres(row);
                            }

                            File.AppendAllText(plik, wyjscie, System.Text.Encoding.Default);

                        } catch (Exception eks) {
                            fileFunctions.loguj(eks.ToString());
                            ni += eks.ToString() + "\n";
                        } finally {
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();
                            zamknijSplash();
                        }

                        if (ni != "") blad(Texts.getText("exportErrorsDuringExport") + ":\n" + ni);
                        else info(Texts.getText("exportdataSavedSuccessfully"));

                        break;

                    // Lists every receipt line of the day selected in dgvDates, receipt by receipt
                    // in the order of paragony.Values, with PLU number, name, rate, quantity,
                    // price, value, date, time, receipt number and sale-type text.
                    case 5://paragony wybranego dnia
                        // These lookups and pokazSplash run before the try, so an exception here
                        // is outside this case's catch and finally.
                        string selectedDatabase = dgvDates.CurrentRow.Cells[0].Value.ToString();
                        obiektDaty dataObiekt = listaDob[selectedDatabase];
                        // The splash is sized by receipt count, and linia counts receipts from 1,
                        // so the last progress value equals that count.
                        int iloscParagonow = dataObiekt.paragony.Count;

                        pokazSplash(iloscParagonow);
                        try {
                            string wyjscie = Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesInChosenDay").Replace("&", "") + "\r\n";
                            Thread.Sleep(100);
                            if (podsumowanie != "") wyjscie += podsumowanie + "\r\n\r\n";
                            string[] tekstGrupy = opcjeWyboru.Split('\n');
                            for (int i = 0; i < tekstGrupy.Length; i++) wyjscie += tekstGrupy[i] + "\r\n";

                            // Receipt-line layout: PLU left-aligned in 10 and name left-aligned in
                            // 40, then rate in 10, quantity, price and value in 11 each, and date,
                            // time and receipt number in 15 each. Each field is followed by " |",
                            // and the sale-type text comes last, unpadded.
                            wyjscie += "\r\n" + Texts.getText("pluNumber").PadRight(10) + " |" + Texts.getText("tabHeaderText_Name").PadRight(40) + " |" + Texts.getText("tabHeaderText_VatRate").PadLeft(10) + " |" + Texts.getText("tabHeaderText_Quantity").PadLeft(11) + " |" + Texts.getText("receiptPrice").PadLeft(11) + " |" + Texts.getText("tabHeaderText_Value").PadLeft(11) + " |" + Texts.getText("receiptDate").PadLeft(15) + " |" + Texts.getText("receiptTime").PadLeft(15) + " |" + Texts.getText("receiptNumber").PadLeft(15) + " |" + Texts.getText("saleType") + "\r\n";
                            int linia = 0;
                            foreach (Paragon p in dataObiekt.paragony.Values) {
                                linia++;
                                // Each Paragon is enumerated for its liniaParagonowa lines; a
                                // receipt with no lines adds nothing to the text but still
                                // advances progress.
                                foreach (liniaParagonowa lp in p) {
                                    // Numeric fields are formatted through liczbaDouble and text
                                    // fields are padded as they are; TY.opisTypu turns the line's
                                    // typSprzedazy into the text of the last column.
                                    wyjscie += lp.numerPLU.PadRight(10) + " |" + lp.nazwa.PadRight(40) + " |" + lp.stawka.PadLeft(10) + " |" + liczbaDouble(lp.ilosc).PadLeft(11) + " |" + liczbaDouble(lp.cena).PadLeft(11) + " |" + liczbaDouble(lp.wartosc).PadLeft(11) + " |" + lp.data().PadLeft(15) + " |" + lp.godzina().PadLeft(15) + " |" + lp.numer.PadLeft(15) + " |" + TY.opisTypu(lp.typSprzedazy) + "\r\n";
                                }
                                splash.ustawProgres(linia);

                            }
                            File.AppendAllText(plik, wyjscie, System.Text.Encoding.Default);

                        } catch (Exception eks) {
                            fileFunctions.loguj(eks.ToString());
                            ni += eks.ToString() + "\n";
                        } finally {
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();
                            zamknijSplash();
                        }

                        if (ni != "") blad(Texts.getText("exportErrorsDuringExport") + ":\n" + ni);
                        else info(Texts.getText("exportdataSavedSuccessfully"));
                        break;

                    // Repeats the option 5 listing for every day, in dgvDates order, with each day
                    // preceded by its date (after two tabs) and its own column header.
                    case 6://paragony dzien po dniu
                        try {
                            string wyjscie = Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesDayByDay").Replace("&", "") + "\r\n";
                            Thread.Sleep(100);
                            if (podsumowanie != "") wyjscie += podsumowanie + "\r\n\r\n";
                            string[] tekstGrupy = opcjeWyboru.Split('\n');
                            for (int i = 0; i < tekstGrupy.Length; i++) wyjscie += tekstGrupy[i] + "\r\n";
                            pokazSplash(dgvDates.RowCount);
                            for (int n = 0; n < dgvDates.RowCount; n++) {
                                // selectedDatabase and dataObiekt are the variables declared in
                                // case 5; all sections of a switch block share one scope, so they
                                // can be assigned here without redeclaring.
                                selectedDatabase = dgvDates.Rows[n].Cells[0].Value.ToString();
                                dataObiekt = listaDob[selectedDatabase];
                                iloscParagonow = dataObiekt.paragony.Count;

                                wyjscie += "\r\n\r\n\t\t" + selectedDatabase + "\r\n";
                                wyjscie += "\r\n" + Texts.getText("pluNumber").PadRight(10) + " |" + Texts.getText("tabHeaderText_Name").PadRight(40) + " |" + Texts.getText("tabHeaderText_VatRate").PadLeft(10) + " |" + Texts.getText("tabHeaderText_Quantity").PadLeft(11) + " |" + Texts.getText("receiptPrice").PadLeft(11) + " |" + Texts.getText("tabHeaderText_Value").PadLeft(11) + " |" + Texts.getText("receiptDate").PadLeft(15) + " |" + Texts.getText("receiptTime").PadLeft(15) + " |" + Texts.getText("receiptNumber").PadLeft(15) + " |" + Texts.getText("saleType") + "\r\n";
                                int linia = 0;

                                foreach (Paragon p in dataObiekt.paragony.Values) {
                                    linia++;
                                    foreach (liniaParagonowa lp in p) {
                                        wyjscie += lp.numerPLU.PadRight(10) + " |" + lp.nazwa.PadRight(40) + " |" + lp.stawka.PadLeft(10) + " |" + liczbaDouble(lp.ilosc).PadLeft(11) + " |" + liczbaDouble(lp.cena).PadLeft(11) + " |" + liczbaDouble(lp.wartosc).PadLeft(11) + " |" + lp.data().PadLeft(15) + " |" + lp.godzina().PadLeft(15) + " |" + lp.numer.PadLeft(15) + " |" + TY.opisTypu(lp.typSprzedazy) + "\r\n";
                                    }
                                    // Progress is the zero-based day index, set again after every
                                    // receipt of that day, so it effectively advances once per
                                    // day.
                                    splash.ustawProgres(n);

                                }
                            }
                            File.AppendAllText(plik, wyjscie, System.Text.Encoding.Default);

                        } catch (Exception eks) {
                            fileFunctions.loguj(eks.ToString());
                            ni += eks.ToString() + "\n";
                        } finally {
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();
                            zamknijSplash();
                        }

                        if (ni != "") blad(Texts.getText("exportErrorsDuringExport") + ":\n" + ni);
                        else info(Texts.getText("exportdataSavedSuccessfully"));
                        break;

                    // Lists the receipt lines of all days in one table under a single header with
                    // no separator between days; the date column of each line tells the days
                    // apart.
                    case 7://paragony calosc
                        try {
                            string wyjscie = Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesAltogether").Replace("&", "") + "\r\n";
                            Thread.Sleep(100);
                            if (podsumowanie != "") wyjscie += podsumowanie + "\r\n\r\n";
                            string[] tekstGrupy = opcjeWyboru.Split('\n');
                            for (int i = 0; i < tekstGrupy.Length; i++) wyjscie += tekstGrupy[i] + "\r\n";

                            pokazSplash(dgvDates.RowCount);
                            wyjscie += "\r\n" + Texts.getText("pluNumber").PadRight(10) + " |" + Texts.getText("tabHeaderText_Name").PadRight(40) + " |" + Texts.getText("tabHeaderText_VatRate").PadLeft(10) + " |" + Texts.getText("tabHeaderText_Quantity").PadLeft(11) + " |" + Texts.getText("receiptPrice").PadLeft(11) + " |" + Texts.getText("tabHeaderText_Value").PadLeft(11) + " |" + Texts.getText("receiptDate").PadLeft(15) + " |" + Texts.getText("receiptTime").PadLeft(15) + " |" + Texts.getText("receiptNumber").PadLeft(15) + " |" + Texts.getText("saleType") + "\r\n";
                            for (int n = 0; n < dgvDates.RowCount; n++) {
                                selectedDatabase = dgvDates.Rows[n].Cells[0].Value.ToString();
                                dataObiekt = listaDob[selectedDatabase];
                                int linia = 0;
                                foreach (Paragon p in dataObiekt.paragony.Values) {
                                    linia++;
                                    foreach (liniaParagonowa lp in p) {
                                        wyjscie += lp.numerPLU.PadRight(10) + " |" + lp.nazwa.PadRight(40) + " |" + lp.stawka.PadLeft(10) + " |" + liczbaDouble(lp.ilosc).PadLeft(11) + " |" + liczbaDouble(lp.cena).PadLeft(11) + " |" + liczbaDouble(lp.wartosc).PadLeft(11) + " |" + lp.data().PadLeft(15) + " |" + lp.godzina().PadLeft(15) + " |" + lp.numer.PadLeft(15) + " |" + TY.opisTypu(lp.typSprzedazy) + "\r\n";
                                    }
                                    // Progress advances by day index, as in option 6, while the
                                    // splash was sized by the number of days.
                                    splash.ustawProgres(n);

                                }
                            }
                            File.AppendAllText(plik, wyjscie, System.Text.Encoding.Default);

                        } catch (Exception eks) {
                            fileFunctions.loguj(eks.ToString());
                            ni += eks.ToString() + "\n";
                        } finally {
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();
                            zamknijSplash();
                        }
                        if (ni != "") blad(Texts.getText("exportErrorsDuringExport") + ":\n" + ni);
                        else info(Texts.getText("exportdataSavedSuccessfully"));

                        break;
                }
            }

        }


    }
}
