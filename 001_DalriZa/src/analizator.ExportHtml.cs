/*
 * Builds HTML reports of the loaded sales data and saves them in code page 1250. A single click
 * handler asks wybierzTypIPlik for a file name, a view number and filter text. A switch then
 * builds that view's page from the form's grids and the per-day data in listaDob, moving the
 * splash forward as rows or days are done. Each view shares the same head, filter lines and
 * selection-options table, then adds its own tables. Views 1 and 3 stream their rows to the file,
 * while the others build the whole page before opening it. Every branch ends by restoring the
 * form, closing the splash and showing either the collected error text or a success message.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Ionic.Zip;
using System.Xml.Serialization;


namespace DalriZa
{
    public partial class analizator : Form
    {
        #region "eksport do HTML"
        /// <summary>
        /// Runs on the UI thread as a button click handler. The splash is updated inline while each
        /// view loops, and no branch in this method yields to the message loop. The method reads
        /// the grids, listaDob and opcjeWyboru but changes no form data apart from Enabled and the
        /// splash. Each view opens its file with append set to false, so running the export again
        /// replaces the earlier file instead of adding to it.
        /// </summary>
        private void exportDoHtmlToolButton_Click(object sender, EventArgs e)
        {
            // Holds page text waiting to be written. In the whole-page views it grows into the
            // complete document. In views 1 and 3 it only ever holds the part not yet sent to the
            // stream, and it is emptied after each write.
            string html = "";
            // An empty string means success. The catch appends the full exception text, so a
            // non-empty value after the finally block switches the closing message from info to
            // blad and ends the method early.
            string errors = "";
            // Both out values are set by wybierzTypIPlik before they are read. After a cancelled
            // choice the method returns before either one is used.
            string saveFilename;
            int saveFileType;
            // Starts empty and is passed by ref, so wybierzTypIPlik can fill it with
            // newline-separated filter text. Every view prints that text under the main heading,
            // before the selection-options table.
            string filtr = "";
            // The method stops silently when the file choice is cancelled. saveFileType selects
            // one of the views 0 to 7. Any other value writes nothing and shows no message.
            if (wybierzTypIPlik("html", out saveFilename, out saveFileType, ref filtr, false) == false)
                return;

            // Each case number selects one report, named by the text key in its heading: 0 chosen
            // day, 1 sales day by day, 2 total sales, 3 packages day by day, 4 total packages, 5
            // receipt lines of the chosen day, 6 receipt lines day by day, 7 receipt lines
            // altogether.
            switch (saveFileType)
            {
                // Chosen-day view. It copies the articles and packages grids exactly as they are
                // currently displayed for the date selected in dgvDates. Both tables share one
                // page, and only the articles loop drives the splash.
                case 0:
                    try
                    {
                        // The Replace("&", "") calls remove the Windows
                        // Forms mnemonic marker from texts that also serve as control captions.
                        html = "<html><head><title>" + Texts.getText("exportFormExportButton").Replace("&", "") + "</title><meta http-equiv=\"Content-Type\" content=\"text/html; charset=Windows-1250\"/>" +
                            "<meta name=\"Author\" content=\"TELNELIX S.A.\" />" +
                            "<meta http-equiv=\"Reply-To\" content=\"help@vendor.example\" />" +
                            "</head><body bgcolor=#B5F1B1><h1 align=center>" + Texts.getText("exportType") + Texts.getText("exportFormChosenDay").Replace("&", "") + ": " + dgvDates.CurrentRow.Cells[0].Value.ToString() + " </h1><br><br>";

                        // Filter lines are turned into HTML line breaks. The extra gap is added
                        // only when a filter text exists.
                        html += filtr.Replace("\n", "<br>");
                        if (filtr != "")
                            html += "<br><br>";

                        // The maximum is the article row count because only the articles loop
                        // below reports progress. The packages table that follows adds rows to the
                        // page without moving the splash.
                        pokazSplash(dgvArticles.RowCount);
                        // Empty pieces are skipped, including the one left after a trailing
                        // newline, so no blank rows appear.
                        string[] stringWyboru = opcjeWyboru.Split('\n');
                        // Each line of opcjeWyboru becomes a one-cell row of this small table. The
                        // nowrap style keeps an option on a single line in the browser, and the
                        // text is copied as it is, tabs included.
                        html += "<br><table frame=border rules=all style=\"white-space:nowrap\">";
                        foreach (string buf in stringWyboru)
                        {
                            if (!string.IsNullOrEmpty(buf))
                                html += "<tr><td>" + buf + "</td></tr>";
                        }
                        // The second read of dgvDates.CurrentRow cannot fail where the first one
                        // succeeded, because the title built above already read the same row. With
                        // no current row, the exception is thrown there, before this point.
                        html += "</table><br><h2>" + Texts.getText("exportFormChosenDay").Replace("&", "") + ": " + dgvDates.CurrentRow.Cells[0].Value.ToString() + "</h2><table frame=border rules=all style=\"white-space:nowrap\">";

                        // The header row has exactly four columns in this order: name, VAT rate,
                        // quantity and value. The cells copied below follow the grid's column
                        // order, not these labels.
                        html += "<tr><th>" + Texts.getText("tabHeaderText_Name") + " </th><th>" + Texts.getText("tabHeaderText_VatRate") + "</th><th>" + Texts.getText("tabHeaderText_Quantity") + " </th><th>" + Texts.getText("tabHeaderText_Value") + " </th></tr>";

                        // Rows are taken by index in their current display order. A sort the user
                        // applied to dgvArticles therefore carries into the file unchanged.
                        for (int i = 0; i < dgvArticles.RowCount; i++)
                        {
                            // Row colours alternate by grid index, so even rows use the first
                            // colour.
                            if (i % 2 == 0)
                            {
                                html += "<tr bgcolor=#E3CDBF>";
                            }
                            else
                            {
                                html += "<tr bgcolor=#E6BDDF>";
                            }
                            // Every grid column is copied in grid order, while the header lists
                            // four columns. The two agree only when the grid has exactly those
                            // four columns.
                            for (int y = 0; y < dgvArticles.ColumnCount; y++)
                            {
                                // The indexer takes the column first and then the row. A cell
                                // whose Value is null throws at ToString. That exception ends the
                                // whole export through the catch, and because this view writes
                                // only at the end, the file is left as it was.
                                DataGridViewCell cell = dgvArticles[y, i];
                                // The first column holds the name and is left-aligned. The
                                // remaining numeric columns are right-aligned.
                                if (y == 0)
                                    html += "<td align=left>" + cell.Value.ToString() + "</td>";
                                else
                                    html += "<td align=right>" + cell.Value.ToString() + "</td>";
                            }
                            // Each row closes after all its cells, so a grid with more than four
                            // columns produces wider rows than the header.
                            html += "</tr>";
                            // The progress value runs from 0 to RowCount - 1, against the maximum
                            // set by pokazSplash.
                            splash.ustawProgres(i);
                        }
                        // sprzedaz opakowan 
                        html += "</table><br><h2>" + Texts.getText("tabPackages") + " </h2><table frame=border rules=all>";
                        // Unlike the articles table, this one is not given the nowrap style, so
                        // long package names may wrap inside their cells.
                        html += "<tr><th>" + Texts.getText("tabHeaderText_Name") + " </th><th>" + Texts.getText("tabHeaderText_VatRate") + "</th><th>" + Texts.getText("tabHeaderText_Quantity") + " </th><th>" + Texts.getText("tabHeaderText_Value") + " </th></tr>";

                        // No progress is reported here. The splash stays at the last article index
                        // while the packages rows are added.
                        for (int i = 0; i < dgvPackages.RowCount; i++)
                        {
                            // Striping restarts at index 0 for this table, so the first package
                            // row always takes the first colour whatever the articles table ended
                            // on.
                            if (i % 2 == 0)
                            {
                                html += "<tr bgcolor=#E3CDBF>";
                            }
                            else
                            {
                                html += "<tr bgcolor=#E6BDDF>";
                            }
                            for (int y = 0; y < dgvPackages.ColumnCount; y++)
                            {
                                // The cell reading and alignment are the same as in the articles
                                // loop, with the same null-Value behaviour.
                                DataGridViewCell cell = dgvPackages[y, i];
                                // This uses the same layout rule as the articles table: the name
                                // on the left, numbers on the right.
                                if (y == 0)
                                    html += "<td align=left>" + cell.Value.ToString() + "</td>";
                                else
                                    html += "<td align=right>" + cell.Value.ToString() + "</td>";
                            }
                            html += "</tr>";
                        }

                        // The page ends right after the packages table. Nothing follows it, so
                        // both tables are always present, even with zero rows, in which case only
                        // their header rows appear.
                        html += "</table></body></html>";

                        // This view is built whole in memory first. The file is opened and
                        // truncated only once the string is complete, so a failure while building
                        // leaves the file untouched.
                        StreamWriter streamWriter = new StreamWriter(saveFilename, false, System.Text.Encoding.GetEncoding(1250));
                        // The encoding matches the charset declared in the meta tag of the head.
                        // Characters outside code page 1250 are written as question marks by the
                        // encoder's default replacement.
                        streamWriter.Write(html);
                        streamWriter.Flush();
                        // Close releases the file handle. It is reached only when the write
                        // succeeded, and in that case the file holds the complete page.
                        streamWriter.Close();
                    }
                    catch (Exception ex)
                    {
                        fileFunctions.loguj(ex.ToString());
                        // The full exception text is both logged and collected for the message
                        // shown to the user.
                        errors += ex.ToString() + "\n";
                    }
                    finally
                    {
                        // The finally block always re-enables the form and closes the splash,
                        // whether or not the export threw.
                        Enabled = true;
                        // These calls bring the main window forward and repaint it before the
                        // splash is closed, so the message box that follows appears over a usable
                        // form.
                        BringToFront();
                        Refresh();
                        Activate();
                        // This runs even when the exception came from the title line, before
                        // pokazSplash was reached in this branch.
                        zamknijSplash();
                    }
                    // errors is non-empty only if the catch ran. Returning here keeps the success
                    // message from appearing after a failure.
                    if (errors != "")
                    {
                        blad(Texts.getText("exportErrorsDuringExport") + ":\n" + errors);
                        return;
                    }
                    // Reached only when the try completed, so by now the file has been written and
                    // closed.
                    info(Texts.getText("exportdataSavedSuccessfully"));
                    break;
                // Sales day by day. There is one row for every name in dgvAllArticles and a
                // three-column group for every date in dgvDates, then quantity and value totals at
                // the end of each row.
                case 1:
                    try
                    {
                        // The file is opened, and any existing content truncated, before building
                        // starts, because this view streams its output.
                        StreamWriter streamWriter = new StreamWriter(saveFilename, false, System.Text.Encoding.GetEncoding(1250));
                        // The file already exists and is truncated at this point. If an exception
                        // is thrown from here on, the file keeps only the text that was flushed
                        // before it. The heading still names the date of the current dgvDates row.
                        html = "<html><head><title>" + Texts.getText("exportFormExportButton").Replace("&", "") + "</title><meta http-equiv=\"Content-Type\" content=\"text/html; charset=Windows-1250\"/>" +
                            "<meta name=\"Author\" content=\"TELNELIX S.A.\" />" +
                            "<meta http-equiv=\"Reply-To\" content=\"help@vendor.example\" />" +
                            "</head><body bgcolor=#B5F1B1><h1 align=center>" + Texts.getText("exportType") + Texts.getText("exportFormSaleDayByDay").Replace("&", "") + ": " + dgvDates.CurrentRow.Cells[0].Value.ToString() + " </h1><br><br>";

                        html += filtr.Replace("\n", "<br>");
                        if (filtr != "")
                            html += "<br><br>";

                        // Progress in this view is per day, so the maximum is the number of dates.
                        pokazSplash(dgvDates.RowCount);
                        // The options lines are split on newline only. Empty pieces are skipped,
                        // as in every other view.
                        String[] stringWyboru = opcjeWyboru.Split('\n');
                        html += "<br><table frame=border rules=all style=\"white-space:nowrap\">";
                        foreach (string buf in stringWyboru)
                        {
                            if (!string.IsNullOrEmpty(buf))
                                html += "<tr><td>" + buf + "</td></tr>";
                        }
                        // The cellpadding of 3 is set only on this wide per-date table. The
                        // narrower tables in the other views keep the browser default.
                        html += "</table><br><table frame=border rules=all cellpadding=\"3\" style=\"white-space:nowrap\">";

                        // Becomes the row of column titles: the name, then the rate, quantity and
                        // value trio repeated once per date. With three dates that is 1 + 9 = 10
                        // header cells.
                        string bufNaglowki = "<tr><th>" + Texts.getText("tabHeaderText_Name") + "</th>";
                        // The leading empty cell sits under the name column, so each date label
                        // spans the three columns of its own trio.
                        string bufDaty = "<tr><td></td>";
                        // Both strings are built in dgvDates order. The day loop further down must
                        // walk the dates in the same order, or the values would sit under the
                        // wrong labels.
                        for (int i = 0; i < dgvDates.RowCount; i++)
                        {
                            bufNaglowki += "<th>" + Texts.getText("tabHeaderText_VatRate") + "</th><th>" + Texts.getText("tabHeaderText_Quantity") + "</th><th>" + Texts.getText("tabHeaderText_Value") + "</th>";
                            // Each date spans three columns to sit over its three headers: rate,
                            // quantity and value.
                            bufDaty += "<td colspan=\"3\" align=center>" + dgvDates.Rows[i].Cells[0].Value + "</td>";
                        }
                        // The header row has no total cells. In the page, the two total labels
                        // appear only in the date row that follows.
                        bufNaglowki += "</tr>";
                        // The column titles are added before the date row, so in the page the
                        // titles sit above the date labels.
                        html += bufNaglowki;
                        // Two total labels close the dates row. The header row above has no cells
                        // for them.
                        html += bufDaty + "<td>" + Texts.getText("totalQuantity") + "</td><td>" + Texts.getText("totalValue") + "</td></tr>";
                        // The header is written to the file and html is cleared before the body is
                        // built. That way the day-by-day table is streamed out instead of being
                        // held in memory as one string.
                        streamWriter.Write(html);
                        // The flush pushes the heading, options and header rows to disk before the
                        // slower per-day work starts.
                        streamWriter.Flush();
                        html = "";

                        // Row names come from the all-articles grid rather than from any single
                        // day, so an article sold on only some days still gets a row. The list
                        // index y is shared by bufWiersze, ilosci and wartosci, so these four must
                        // stay in the same order.
                        List<string> yy = new List<string>();
                        // A null name cell throws here. A name that appears twice yields two rows
                        // with the same day cells and the same totals, because both rows look up
                        // the same key.
                        foreach (DataGridViewRow buf in dgvAllArticles.Rows)
                            yy.Add(buf.Cells[0].Value.ToString());
                        // Sorting fixes the row order of the report. It uses the default string
                        // comparer, so the order follows the current culture.
                        yy.Sort();

                        // One string per name is grown column by column as the days are walked,
                        // and is written only after every day has been added. Each row ends up
                        // with 1 + 3 × days + 2 cells: the name, three cells per day and the two
                        // totals. With 2 days that is 1 + 6 + 2 = 9 cells, which matches the dates
                        // row: one blank cell, two cells spanning 3 columns each, and two total
                        // labels.
                        string[] bufWiersze = new string[yy.Count];
                        // Stripe colours follow positions in the sorted list, not the order of the
                        // source grid, so they alternate down the finished table.
                        for (int i = 0; i < bufWiersze.Length; i++)
                        {
                            if (i % 2 == 0)
                                bufWiersze[i] = "<tr bgcolor=#E3CDBF><td>" + yy[i] + "</td>";
                            else
                                bufWiersze[i] = "<tr bgcolor=#E6BDDF><td>" + yy[i] + "</td>";
                        }

                        // Running totals per name, sharing the index of yy. They start at zero and
                        // grow only on days where the name is found.
                        double[] ilosci = new double[yy.Count];
                        double[] wartosci = new double[yy.Count];

                        // One pass per date adds one three-cell group to every row before moving
                        // on, so after d dates each row holds 1 + 3 × d cells.
                        for (int i = 0; i <= dgvDates.RowCount - 1; i++)
                        {
                            // Each date shown in dgvDates is looked up by its cell text in
                            // listaDob, so that text must match a key exactly. A missing key
                            // throws, which lands in the catch below and is reported as an export
                            // error.
                            mSortedDictionary zz = listaDob[dgvDates.Rows[i].Cells[0].Value.ToString()].listaTowarow;
                            // Every name is checked against every day, so the work is the number
                            // of days times the number of names.
                            for (int y = 0; y < bufWiersze.Length; y++)
                            {
                                // A day without this article still gets three empty cells. Without
                                // them, every later day's cells would shift left under the wrong
                                // date.
                                if (!zz.ContainsKey(yy[y]))
                                {
                                    bufWiersze[y] += "<td></td><td></td><td></td>";
                                }
                                else
                                {
                                    // The dictionary value stored under the name supplies the
                                    // rate, quantity and value for this day's three cells.
                                    liniaParagonowa buf = zz[yy[y]];
                                    // The rate is inserted as it is and centred, while the two
                                    // numbers are right-aligned.
                                    bufWiersze[y] += "<td align=center>" + buf.stawka + "</td>";
                                    // Numbers in the day-by-day views go through liczbaDouble,
                                    // while the receipt-line views below print values with their
                                    // default ToString.
                                    bufWiersze[y] += "<td align=right>" + liczbaDouble(buf.ilosc) + "</td>";
                                    bufWiersze[y] += "<td align=right>" + liczbaDouble(buf.wartosc) + "</td>";
                                    // The totals are summed over all days. For example, a quantity
                                    // of 2 on one day and 3 on another gives 5 in the total
                                    // column. Days without the article add nothing.
                                    ilosci[y] += buf.ilosc;
                                    wartosci[y] += buf.wartosc;
                                }
                            }
                            // Progress is reported once per finished day, running from 0 to the
                            // number of dates minus 1.
                            splash.ustawProgres(i);
                        }
                        for (int i = 0; i < bufWiersze.Length; i++)
                        {
                            // Every row is closed with its summed quantity and value. This happens
                            // even when all day cells are empty, in which case the sums are 0.
                            bufWiersze[i] += "<td align=right>" + liczbaDouble(ilosci[i]) + "</td><td align=right>" + liczbaDouble(wartosci[i]) + "</td></tr>";
                            // Rows are written in sorted-name order, each one complete with its
                            // day groups and totals.
                            html += bufWiersze[i];
                            // html holds only the current row here and is cleared after each
                            // write. Without the reset, earlier rows would be written again with
                            // every later row.
                            streamWriter.Write(html);
                            streamWriter.Flush();
                            html = "";
                        }
                        // The closing tags are written after the loop, so the table is closed even
                        // when yy is empty and no rows were streamed.
                        html += "</table></body></html>";
                        streamWriter.Write(html);
                        streamWriter.Flush();
                        // Close finishes the streamed file. Everything before it has already been
                        // flushed piece by piece.
                        streamWriter.Close();
                    }
                    catch (Exception ex)
                    {
                        fileFunctions.loguj(ex.ToString());
                        errors += ex.ToString() + "\n";
                    }
                    finally
                    {
                        Enabled = true;
                        BringToFront();
                        Refresh();
                        Activate();
                        zamknijSplash();
                    }
                    if (errors != "")
                    {
                        blad(Texts.getText("exportErrorsDuringExport") + ":\n" + errors);
                        return;
                    }
                    info(Texts.getText("exportdataSavedSuccessfully"));
                    break;
                // Total sales. This is a single-table copy of dgvAllArticles, built in memory like
                // view 0, with no date in its heading.
                case 2:
                    try
                    {
                        html = "<html><head><title>" + Texts.getText("exportFormExportButton").Replace("&", "") + "</title><meta http-equiv=\"Content-Type\" content=\"text/html; charset=Windows-1250\"/>" +
                            "<meta name=\"Author\" content=\"TELNELIX S.A.\" />" +
                            "<meta http-equiv=\"Reply-To\" content=\"help@vendor.example\" />" +
                            "</head><body bgcolor=#B5F1B1><h1 align=center>" + Texts.getText("exportType") + Texts.getText("exportFormTotalSale").Replace("&", "") + " </h1><br><br>";

                        html += filtr.Replace("\n", "<br>");
                        if (filtr != "")
                            html += "<br><br>";

                        // The maximum equals the dgvAllArticles row count, and the loop below
                        // reports each row index from 0 to that count minus 1.
                        pokazSplash(dgvAllArticles.RowCount);
                        string[] stringWyboru = opcjeWyboru.Split('\n');
                        html += "<br><table frame=border rules=all style=\"white-space:nowrap\">";
                        foreach (string buf in stringWyboru)
                        {
                            if (!string.IsNullOrEmpty(buf))
                                html += "<tr><td>" + buf + "</td></tr>";
                        }
                        // The section heading reuses the total-sale caption from the main heading,
                        // without the mnemonic marker.
                        html += "</table><br><h2>" + Texts.getText("exportFormTotalSale").Replace("&", "") + "</h2><table frame=border rules=all style=\"white-space:nowrap\">";

                        html += "<tr><th>" + Texts.getText("tabHeaderText_Name") + " </th><th>" + Texts.getText("tabHeaderText_VatRate") + "</th><th>" + Texts.getText("tabHeaderText_Quantity") + " </th><th>" + Texts.getText("tabHeaderText_Value") + " </th></tr>";

                        // The row and cell rules are the same as in the chosen-day table: even
                        // indices take the first colour, column 0 is left-aligned, the other
                        // columns are right-aligned, and the cell text is copied raw.
                        for (int i = 0; i < dgvAllArticles.RowCount; i++)
                        {
                            if (i % 2 == 0)
                            {
                                html += "<tr bgcolor=#E3CDBF>";
                            }
                            else
                            {
                                html += "<tr bgcolor=#E6BDDF>";
                            }
                            for (int y = 0; y < dgvAllArticles.ColumnCount; y++)
                            {
                                DataGridViewCell cell = dgvAllArticles[y, i];
                                if (y == 0)
                                    html += "<td align=left>" + cell.Value.ToString() + "</td>";
                                else
                                    html += "<td align=right>" + cell.Value.ToString() + "</td>";
                            }
                            html += "</tr>";
                            splash.ustawProgres(i);
                        }
                        // The page closes after the single table. A view with zero rows still
                        // produces a valid page with just the header row.
                        html += "</table></body></html>";

                        // As with the other whole-in-memory views, the file is opened only once
                        // the string is complete.
                        StreamWriter streamWriter = new StreamWriter(saveFilename, false, System.Text.Encoding.GetEncoding(1250));
                        streamWriter.Write(html);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                    catch (Exception ex)
                    {
                        fileFunctions.loguj(ex.ToString());
                        errors += ex.ToString() + "\n";
                    }
                    finally
                    {
                        Enabled = true;
                        BringToFront();
                        Refresh();
                        Activate();
                        zamknijSplash();
                    }
                    if (errors != "")
                    {
                        blad(Texts.getText("exportErrorsDuringExport") + ":\n" + errors);
                        return;
                    }
                    info(Texts.getText("exportdataSavedSuccessfully"));
                    break;
                // Packages day by day. It has the same layout and streaming as view 1, but the
                // rows come from dgvAllPackages and the day values from each date's packaging
                // dictionary.
                case 3:
                    try
                    {
                        // As in view 1, the file is opened before any content is built because the
                        // rows are streamed.
                        StreamWriter streamWriter = new StreamWriter(saveFilename, false, System.Text.Encoding.GetEncoding(1250));
                        html = "<html><head><title>" + Texts.getText("exportFormExportButton").Replace("&", "") + "</title><meta http-equiv=\"Content-Type\" content=\"text/html; charset=Windows-1250\"/>" +
                            "<meta name=\"Author\" content=\"TELNELIX S.A.\" />" +
                            "<meta http-equiv=\"Reply-To\" content=\"help@vendor.example\" />" +
                            "</head><body bgcolor=#B5F1B1><h1 align=center>" + Texts.getText("exportType") + Texts.getText("exportFormPackagesDayByDay").Replace("&", "") + ": " + dgvDates.CurrentRow.Cells[0].Value.ToString() + " </h1><br><br>";

                        html += filtr.Replace("\n", "<br>");
                        if (filtr != "")
                            html += "<br><br>";

                        // Progress is counted in days, matching the per-day loop below.
                        pokazSplash(dgvDates.RowCount);
                        String[] stringWyboru = opcjeWyboru.Split('\n');
                        html += "<br><table frame=border rules=all style=\"white-space:nowrap\">";
                        foreach (string buf in stringWyboru)
                        {
                            if (!string.IsNullOrEmpty(buf))
                                html += "<tr><td>" + buf + "</td></tr>";
                        }
                        html += "</table><br><table frame=border rules=all cellpadding=\"3\" style=\"white-space:nowrap\">";

                        // The header and date rows are built exactly as in view 1, so the
                        // three-cells-per-date alignment rule applies here too.
                        string bufNaglowki = "<tr><th>" + Texts.getText("tabHeaderText_Name") + "</th>";
                        string bufDaty = "<tr><td></td>";
                        for (int i = 0; i < dgvDates.RowCount; i++)
                        {
                            bufNaglowki += "<th>" + Texts.getText("tabHeaderText_VatRate") + "</th><th>" + Texts.getText("tabHeaderText_Quantity") + "</th><th>" + Texts.getText("tabHeaderText_Value") + "</th>";
                            bufDaty += "<td colspan=\"3\" align=center>" + dgvDates.Rows[i].Cells[0].Value + "</td>";
                        }
                        bufNaglowki += "</tr>";
                        html += bufNaglowki;
                        html += bufDaty + "<td>" + Texts.getText("totalQuantity") + "</td><td>" + Texts.getText("totalValue") + "</td></tr>";
                        // The header part is flushed and html is cleared before the body rows, as
                        // in the sales view.
                        streamWriter.Write(html);
                        streamWriter.Flush();
                        html = "";

                        List<string> yy = new List<string>();
                        // Row names come from the all-packages grid, so packaging seen on any day
                        // gets a row.
                        foreach (DataGridViewRow buf in dgvAllPackages.Rows)
                            yy.Add(buf.Cells[0].Value.ToString());
                        // Sorting uses the default comparer, so packages are ordered by the same
                        // rule as the article names in view 1.
                        yy.Sort();

                        string[] bufWiersze = new string[yy.Count];
                        for (int i = 0; i < bufWiersze.Length; i++)
                        {
                            if (i % 2 == 0)
                                bufWiersze[i] = "<tr bgcolor=#E3CDBF><td>" + yy[i] + "</td>";
                            else
                                bufWiersze[i] = "<tr bgcolor=#E6BDDF><td>" + yy[i] + "</td>";
                        }
                        double[] ilosci = new double[yy.Count];
                        double[] wartosci = new double[yy.Count];

                        for (int i = 0; i <= dgvDates.RowCount - 1; i++)
                        {
                            // This lookup matches the one in the sales view, but it reads the
                            // per-day packaging dictionary.
                            mSortedDictionary zz = listaDob[dgvDates.Rows[i].Cells[0].Value.ToString()].listaOpakowan;
                            for (int y = 0; y < bufWiersze.Length; y++)
                            {
                                // A packaging item missing on a day gets three blank cells,
                                // keeping the later date groups aligned.
                                if (!zz.ContainsKey(yy[y]))
                                {
                                    bufWiersze[y] += "<td></td><td></td><td></td>";
                                }
                                else
                                {
                                    liniaParagonowa buf = zz[yy[y]];
                                    bufWiersze[y] += "<td align=center>" + buf.stawka + "</td>";
                                    bufWiersze[y] += "<td align=right>" + liczbaDouble(buf.ilosc) + "</td>";
                                    bufWiersze[y] += "<td align=right>" + liczbaDouble(buf.wartosc) + "</td>";
                                    // The sums cover only the days where the item appears. For
                                    // example, 4 on one day and 1 on another give 5.
                                    ilosci[y] += buf.ilosc;
                                    wartosci[y] += buf.wartosc;
                                }
                            }
                            splash.ustawProgres(i);
                        }
                        for (int i = 0; i < bufWiersze.Length; i++)
                        {
                            // The totals close each row after the last day group, under the two
                            // total labels of the date row.
                            bufWiersze[i] += "<td align=right>" + liczbaDouble(ilosci[i]) + "</td><td align=right>" + liczbaDouble(wartosci[i]) + "</td></tr>";
                            html += bufWiersze[i];
                            streamWriter.Write(html);
                            streamWriter.Flush();
                            html = "";
                        }
                        // The closing tags are written once, after the last streamed row.
                        html += "</table></body></html>";
                        streamWriter.Write(html);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                    catch (Exception ex)
                    {
                        fileFunctions.loguj(ex.ToString());
                        errors += ex.ToString() + "\n";
                    }
                    finally
                    {
                        Enabled = true;
                        BringToFront();
                        Refresh();
                        Activate();
                        zamknijSplash();
                    }
                    if (errors != "")
                    {
                        blad(Texts.getText("exportErrorsDuringExport") + ":\n" + errors);
                        return;
                    }
                    info(Texts.getText("exportdataSavedSuccessfully"));
                    break;
                // Total packages. This is a single-table copy of dgvAllPackages built in memory.
                // Its page title uses the total-packages caption, while views 0 to 3 use the
                // export button caption.
                case 4:
                    try
                    {
                        html = "<html><head><title>" + Texts.getText("exportFormTotalPackages").Replace("&", "") + "</title><meta http-equiv=\"Content-Type\" content=\"text/html; charset=Windows-1250\"/>" +
                            "<meta name=\"Author\" content=\"TELNELIX S.A.\" />" +
                            "<meta http-equiv=\"Reply-To\" content=\"help@vendor.example\" />" +
                            "</head><body bgcolor=#B5F1B1><h1 align=center>" + Texts.getText("exportType") + Texts.getText("exportFormTotalPackages").Replace("&", "") + " </h1><br><br>";

                        html += filtr.Replace("\n", "<br>");
                        if (filtr != "")
                            html += "<br><br>";

                        // The progress maximum equals the dgvAllPackages row count, and every row
                        // reports its index.
                        pokazSplash(dgvAllPackages.RowCount);
                        string[] stringWyboru = opcjeWyboru.Split('\n');
                        html += "<br><table frame=border rules=all style=\"white-space:nowrap\">";
                        foreach (string buf in stringWyboru)
                        {
                            if (!string.IsNullOrEmpty(buf))
                                html += "<tr><td>" + buf + "</td></tr>";
                        }
                        // The section heading repeats the total-packages caption used in the title
                        // and in the main heading.
                        html += "</table><br><h2>" + Texts.getText("exportFormTotalPackages").Replace("&", "") + "</h2><table frame=border rules=all style=\"white-space:nowrap\">";

                        html += "<tr><th>" + Texts.getText("tabHeaderText_Name") + " </th><th>" + Texts.getText("tabHeaderText_VatRate") + "</th><th>" + Texts.getText("tabHeaderText_Quantity") + " </th><th>" + Texts.getText("tabHeaderText_Value") + " </th></tr>";

                        // The cell rules are the same as in the total-sales table: column 0 is
                        // left-aligned and the remaining columns are right-aligned.
                        for (int i = 0; i < dgvAllPackages.RowCount; i++)
                        {
                            if (i % 2 == 0)
                            {
                                html += "<tr bgcolor=#E3CDBF>";
                            }
                            else
                            {
                                html += "<tr bgcolor=#E6BDDF>";
                            }
                            for (int y = 0; y < dgvAllPackages.ColumnCount; y++)
                            {
                                DataGridViewCell cell = dgvAllPackages[y, i];
                                if (y == 0)
                                    html += "<td align=left>" + cell.Value.ToString() + "</td>";
                                else
                                    html += "<td align=right>" + cell.Value.ToString() + "</td>";
                            }
                            html += "</tr>";
                            splash.ustawProgres(i);
                        }
                        html += "</table></body></html>";

                        // The file is opened only after the page is complete, so an error while
                        // reading cells leaves any existing file untouched.
                        StreamWriter streamWriter = new StreamWriter(saveFilename, false, System.Text.Encoding.GetEncoding(1250));
                        streamWriter.Write(html);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                    catch (Exception ex)
                    {
                        fileFunctions.loguj(ex.ToString());
                        errors += ex.ToString() + "\n";
                    }
                    finally
                    {
                        Enabled = true;
                        BringToFront();
                        Refresh();
                        Activate();
                        zamknijSplash();
                    }
                    if (errors != "")
                    {
                        blad(Texts.getText("exportErrorsDuringExport") + ":\n" + errors);
                        return;
                    }
                    info(Texts.getText("exportdataSavedSuccessfully"));
                    break;
                // Receipt lines of the chosen day. Every line of every receipt stored in listaDob
                // for the selected date goes into one ten-column table.
                case 5:
                    try
                    {
                        html = "<html><head><title>" + Texts.getText("exportFormReceiptLinesInChosenDay").Replace("&", "") + "</title><meta http-equiv=\"Content-Type\" content=\"text/html; charset=Windows-1250\"/>" +
                            "<meta name=\"Author\" content=\"TELNELIX S.A.\" />" +
                            "<meta http-equiv=\"Reply-To\" content=\"help@vendor.example\" />" +
                            "</head><body bgcolor=#B5F1B1><h1 align=center>" + Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesInChosenDay").Replace("&", "") + ": " + dgvDates.CurrentRow.Cells[0].Value.ToString() + " </h1><br><br>";

                        html += filtr.Replace("\n", "<br>");
                        if (filtr != "")
                            html += "<br><br>";
                        // The chosen day is the current row of dgvDates. With no current row this
                        // throws, and the error is reported through the catch.
                        string d = dgvDates.CurrentRow.Cells[0].Value.ToString();
                        obiektDaty xx = listaDob[d];
                        // This counts receipts, not lines. A day with no receipts gives a maximum
                        // of 0 and a table holding only its header row.
                        int rozmiar = xx.paragony.Count;
                        // The splash maximum is the number of receipts, not lines, because
                        // progress is reported once per receipt.
                        pokazSplash(rozmiar);
                        String[] stringWyboru = opcjeWyboru.Split('\n');
                        html += "<br><table frame=border rules=all style=\"white-space:nowrap\">";
                        foreach (string buf in stringWyboru)
                        {
                            if (!string.IsNullOrEmpty(buf))
                                html += "<tr><td>" + buf + "</td></tr>";
                        }
                        // Two separate counters are kept: receipts drive the progress value, and
                        // lines drive the row striping.
                        int iloscRoznychParagonow = 0;
                        int iloscRoznychLiniParagonowych = 0;

                        html += "</table><br><h2>" + Texts.getText("exportFormReceiptLinesInChosenDay").Replace("&", "") + "</h2><table frame=border rules=all style=\"white-space:nowrap\">";
                        // The ten headers fix the column order: PLU number, name, VAT rate,
                        // quantity, price, value, date, time, receipt number and sale type.
                        html += "<tr><th>" + Texts.getText("pluNumber") + "</th><th>" + Texts.getText("tabHeaderText_Name") + "</th><th>" + Texts.getText("tabHeaderText_VatRate") + "</th><th>" + Texts.getText("tabHeaderText_Quantity") + "</th><th>" + Texts.getText("receiptPrice") + "</th><th>" + Texts.getText("tabHeaderText_Value") + "</th><th>" + Texts.getText("receiptDate") + "</th><th>" + Texts.getText("receiptTime") + "</th><th>" + Texts.getText("receiptNumber") + "</th><th>" + Texts.getText("saleType") + "</th></tr>";
                        // Receipts are visited in the order paragony.Values enumerates them, which
                        // sets the row order in the page.
                        foreach (Paragon x in xx.paragony.Values)
                        {
                            iloscRoznychParagonow++;
                            // Each Paragon is enumerated directly for its liniaParagonowa entries.
                            // A receipt with no lines adds no rows but still advances the
                            // progress.
                            foreach (liniaParagonowa lp in x)
                            {
                                iloscRoznychLiniParagonowych++;
                                // The counter is increased before it is tested, so the first line
                                // gets the second colour. It also runs across every receipt of the
                                // day, so the stripes do not restart at each receipt.
                                if (iloscRoznychLiniParagonowych % 2 == 0)
                                {
                                    html += "<tr bgcolor=#E3CDBF>";
                                }
                                else
                                {
                                    html += "<tr bgcolor=#E6BDDF>";
                                }
                                // Cell values are inserted as they are, and the column order here
                                // must match the ten headers above.
                                html += "<td>" + lp.numerPLU + "</td>" +
                                    "<td>" + lp.nazwa + "</td>" +
                                    "<td>" + lp.stawka + "</td>" +
                                    "<td>" + lp.ilosc + "</td>" +
                                    "<td>" + lp.cena + "</td>" +
                                    "<td>" + lp.wartosc + "</td>" +
                                    "<td>" + lp.data() + "</td>" +
                                    "<td>" + lp.godzina() + "</td>" +
                                    "<td>" + lp.numer + "</td>" +
                                    "<td>" + TY.opisTypu(lp.typSprzedazy) + "</td></tr>";
                            }
                            // Progress is counted per receipt, from 1 up to rozmiar, which matches
                            // the maximum passed to pokazSplash.
                            splash.ustawProgres(iloscRoznychParagonow);
                        }
                        // Numbers in this table use their default string form, so the decimal
                        // separator follows the current culture.
                        html += "</table></body></html>";

                        // The file is written only after the page is complete, as in the other
                        // whole-page views.
                        StreamWriter streamWriter = new StreamWriter(saveFilename, false, System.Text.Encoding.GetEncoding(1250));
                        streamWriter.Write(html);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                    catch (Exception ex)
                    {
                        fileFunctions.loguj(ex.ToString());
                        errors += ex.ToString() + "\n";
                    }
                    finally
                    {
                        Enabled = true;
                        BringToFront();
                        Refresh();
                        Activate();
                        zamknijSplash();
                    }
                    if (errors != "")
                    {
                        blad(Texts.getText("exportErrorsDuringExport") + ":\n" + errors);
                        return;
                    }
                    info(Texts.getText("exportdataSavedSuccessfully"));
                    break;
                // Receipt lines day by day. There is one heading and one ten-column table per
                // date, in dgvDates order, all built in memory before writing.
                case 6:
                    try
                    {
                        html = "<html><head><title>" + Texts.getText("exportFormReceiptLinesDayByDay").Replace("&", "") + "</title><meta http-equiv=\"Content-Type\" content=\"text/html; charset=Windows-1250\"/>" +
                            "<meta name=\"Author\" content=\"TELNELIX S.A.\" />" +
                            "<meta http-equiv=\"Reply-To\" content=\"help@vendor.example\" />" +
                            "</head><body bgcolor=#B5F1B1><h1 align=center>" + Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesDayByDay").Replace("&", "") + " </h1><br><br>";

                        html += filtr.Replace("\n", "<br>");
                        if (filtr != "")
                            html += "<br><br>";

                        // The maximum is the number of dates, and the loop reports each day index
                        // once, after that day's table is built.
                        pokazSplash(dgvDates.RowCount);
                        String[] stringWyboru = opcjeWyboru.Split('\n');
                        html += "<br><table frame=border rules=all style=\"white-space:nowrap\">";
                        foreach (string buf in stringWyboru)
                        {
                            if (!string.IsNullOrEmpty(buf))
                                html += "<tr><td>" + buf + "</td></tr>";
                        }
                        html += "</table><br><h2>" + Texts.getText("exportFormReceiptLinesInChosenDay").Replace("&", "") + "</h2>";
                        // Each day gets its own heading and its own table, in the order of the
                        // dates grid.
                        for (int i = 0; i < dgvDates.RowCount; i++)
                        {
                            // The same date text is used both as the listaDob key and as the h3
                            // heading of the day.
                            string d = dgvDates.Rows[i].Cells[0].Value.ToString();
                            obiektDaty xx = listaDob[d];
                            int rozmiar = xx.paragony.Count;
                            html += "<h3>" + d + "</h3>";
                            html += "<table frame=border rules=all style=\"white-space:nowrap\">";
                            // The line counter is reset for each day, so the striping restarts
                            // with every day's table.
                            int iloscRoznychLiniParagonowych = 0;
                            // The header row is repeated inside each day's table, so each table
                            // can be read on its own.
                            html += "<tr><th>" + Texts.getText("pluNumber") + "</th><th>" + Texts.getText("tabHeaderText_Name") + "</th><th>" + Texts.getText("tabHeaderText_VatRate") + "</th><th>" + Texts.getText("tabHeaderText_Quantity") + "</th><th>" + Texts.getText("receiptPrice") + "</th><th>" + Texts.getText("tabHeaderText_Value") + "</th><th>" + Texts.getText("receiptDate") + "</th><th>" + Texts.getText("receiptTime") + "</th><th>" + Texts.getText("receiptNumber") + "</th><th>" + Texts.getText("saleType") + "</th></tr>";
                            // Lines are listed in the enumeration order of paragony.Values, and
                            // each receipt's lines appear in their own order.
                            foreach (Paragon x in xx.paragony.Values)
                            {
                                foreach (liniaParagonowa lp in x)
                                {
                                    iloscRoznychLiniParagonowych++;
                                    if (iloscRoznychLiniParagonowych % 2 == 0)
                                    {
                                        html += "<tr bgcolor=#E3CDBF>";
                                    }
                                    else
                                    {
                                        html += "<tr bgcolor=#E6BDDF>";
                                    }
                                    html += "<td>" + lp.numerPLU + "</td>" +
                                        "<td>" + lp.nazwa + "</td>" +
                                        "<td>" + lp.stawka + "</td>" +
                                        "<td>" + lp.ilosc + "</td>" +
                                        "<td>" + lp.cena + "</td>" +
                                        "<td>" + lp.wartosc + "</td>" +
                                        "<td>" + lp.data() + "</td>" +
                                        "<td>" + lp.godzina() + "</td>" +
                                        "<td>" + lp.numer + "</td>" +
                                        "<td>" + TY.opisTypu(lp.typSprzedazy) + "</td></tr>";
                                }
                            }
                            splash.ustawProgres(i);
                            // Each day's table is closed before the next heading, so the days
                            // render as separate tables.
                            html += "</table>";
                        }
                        // With zero dates the page holds only the headings and the options table.
                        html += "</body></html>";

                        StreamWriter streamWriter = new StreamWriter(saveFilename, false, System.Text.Encoding.GetEncoding(1250));
                        streamWriter.Write(html);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                    catch (Exception ex)
                    {
                        fileFunctions.loguj(ex.ToString());
                        errors += ex.ToString() + "\n";
                    }
                    finally
                    {
                        Enabled = true;
                        BringToFront();
                        Refresh();
                        Activate();
                        zamknijSplash();
                    }
                    if (errors != "")
                    {
                        blad(Texts.getText("exportErrorsDuringExport") + ":\n" + errors);
                        return;
                    }
                    info(Texts.getText("exportdataSavedSuccessfully"));
                    break;
                // Receipt lines altogether. Every day's lines go into one ten-column table under a
                // single header.
                case 7:
                    try
                    {
                        html = "<html><head><title>" + Texts.getText("exportFormReceiptLinesAltogether").Replace("&", "") + "</title><meta http-equiv=\"Content-Type\" content=\"text/html; charset=Windows-1250\"/>" +
                            "<meta name=\"Author\" content=\"TELNELIX S.A.\" />" +
                            "<meta http-equiv=\"Reply-To\" content=\"help@vendor.example\" />" +
                            "</head><body bgcolor=#B5F1B1><h1 align=center>" + Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesAltogether").Replace("&", "") + " </h1><br><br>";

                        html += filtr.Replace("\n", "<br>");
                        if (filtr != "")
                            html += "<br><br>";

                        // Progress is counted in days, although rows are added line by line.
                        pokazSplash(dgvDates.RowCount);
                        String[] stringWyboru = opcjeWyboru.Split('\n');
                        html += "<br><table frame=border rules=all style=\"white-space:nowrap\">";
                        foreach (string buf in stringWyboru)
                        {
                            if (!string.IsNullOrEmpty(buf))
                                html += "<tr><td>" + buf + "</td></tr>";
                        }
                        html += "</table><br><h2>" + Texts.getText("exportFormReceiptLinesInChosenDay").Replace("&", "") + "</h2>";
                        // This single table is opened before the day loop and closed after it, so
                        // the rows of all days share it.
                        html += "<table frame=border rules=all style=\"white-space:nowrap\">";
                        html += "<tr><th>" + Texts.getText("pluNumber") + "</th><th>" + Texts.getText("tabHeaderText_Name") + "</th><th>" + Texts.getText("tabHeaderText_VatRate") + "</th><th>" + Texts.getText("tabHeaderText_Quantity") + "</th><th>" + Texts.getText("receiptPrice") + "</th><th>" + Texts.getText("tabHeaderText_Value") + "</th><th>" + Texts.getText("receiptDate") + "</th><th>" + Texts.getText("receiptTime") + "</th><th>" + Texts.getText("receiptNumber") + "</th><th>" + Texts.getText("saleType") + "</th></tr>";
                        // All days go into one table under a single header, and rows follow the
                        // order of the dates grid.
                        for (int i = 0; i < dgvDates.RowCount; i++)
                        {
                            // The date text is used only as the lookup key here. It appears
                            // nowhere in the page, so the days can be told apart only through each
                            // line's own date column.
                            string d = dgvDates.Rows[i].Cells[0].Value.ToString();
                            obiektDaty xx = listaDob[d];
                            // j is reset for each day, so the stripes restart at each day boundary
                            // even though all days share one table.
                            int j = 0;
                            foreach (Paragon x in xx.paragony.Values)
                            {
                                foreach (liniaParagonowa lp in x)
                                {
                                    j++;
                                    if (j % 2 == 0)
                                    {
                                        html += "<tr bgcolor=#E3CDBF>";
                                    }
                                    else
                                    {
                                        html += "<tr bgcolor=#E6BDDF>";
                                    }
                                    html += "<td>" + lp.numerPLU + "</td>" +
                                        "<td>" + lp.nazwa + "</td>" +
                                        "<td>" + lp.stawka + "</td>" +
                                        "<td>" + lp.ilosc + "</td>" +
                                        "<td>" + lp.cena + "</td>" +
                                        "<td>" + lp.wartosc + "</td>" +
                                        "<td>" + lp.data() + "</td>" +
                                        "<td>" + lp.godzina() + "</td>" +
                                        "<td>" + lp.numer + "</td>" +
                                        "<td>" + TY.opisTypu(lp.typSprzedazy) + "</td></tr>";
                                }
                            }
                            // Reported once per day, after all of that day's lines, so progress
                            // ends at the number of dates minus 1.
                            splash.ustawProgres(i);
                        }
                        html += "</table></body></html>";

                        // The file is opened only after the whole table is built, so it is written
                        // in one step.
                        StreamWriter streamWriter = new StreamWriter(saveFilename, false, System.Text.Encoding.GetEncoding(1250));
                        streamWriter.Write(html);
                        streamWriter.Flush();
                        streamWriter.Close();
                    }
                    catch (Exception ex)
                    {
                        fileFunctions.loguj(ex.ToString());
                        errors += ex.ToString() + "\n";
                    }
                    finally
                    {
                        Enabled = true;
                        BringToFront();
                        Refresh();
                        Activate();
                        zamknijSplash();
                    }
                    if (errors != "")
                    {
                        blad(Texts.getText("exportErrorsDuringExport") + ":\n" + errors);
                        return;
                    }
                    // The success message appears only after the finally block has closed the
                    // splash and restored the form.
                    info(Texts.getText("exportdataSavedSuccessfully"));
                    break;
            }
        }
        #endregion
    }
}
