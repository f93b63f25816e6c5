/*
 * Writes a PDF report to a file chosen by the user, using iTextSharp, from the rows of the form's
 * grids or from the receipt lines stored per date in listaDob. wybierzTypIPlik supplies a target
 * path, a report kind and an optional description. A switch on the kind then builds one of eight
 * layouts. Every branch follows the same order: create the file, show the splash, attach the
 * writer and page events, set metadata, open the document, add the heading, the description and
 * the filter lines from opcjeWyboru, add the tables while advancing the splash, and close. A
 * finally block restores the form and closes the splash, and one dialog afterwards shows either
 * the collected exception text or a success message.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Remoting.Channels;
using System.Net.Mail;
using Ionic.Zip;
using System.Resources;
using System.Security.Cryptography;
using System.Xml.Schema;

using iTextSharp.text;
using iTextSharp.text.pdf;


namespace DalriZa
{
    public partial class analizator : Form
    {
        /// <summary>
        /// Click handler for the PDF export button. Nothing is written unless the chooser returns
        /// true. Inside each report branch every exception is caught, logged and shown, so a
        /// failure while building the document never leaves the handler.
        /// </summary>
        private void exportDoPdfToolButton_Click(object sender, EventArgs e)
        {
            // Registering the Windows font folder lets FontFactory find "Times New Roman" by name.
            // Where it is absent (Debian), Liberation Serif (fonts-liberation) stands in under its name.
            FontFactory.RegisterDirectory(@"c:\windows\Fonts");
            if (!FontFactory.IsRegistered("Times New Roman"))
                FontFactory.Register("/usr/share/fonts/truetype/liberation/LiberationSerif-Regular.ttf", "Times New Roman");
            // pfont (14 pt bold) is used for the filter heading and the table headers. ffont (10
            // pt normal) is used for data cells, filter rows and the description. Both request the
            // Cp1250 encoding with embedding enabled, so characters of that code page are drawn
            // and the font is stored inside the PDF.
            iTextSharp.text.Font pfont = FontFactory.GetFont("Times New Roman", "Cp1250", true, 14, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
            Font BaseFontZielony = FontFactory.GetFont("Times New Roman", "Cp1250", true, 14, iTextSharp.text.Font.BOLD, iTextSharp.text.BaseColor.Black);
            iTextSharp.text.Font ffont = FontFactory.GetFont("Times New Roman", "Cp1250", true, 10, iTextSharp.text.Font.NORMAL, iTextSharp.text.BaseColor.Black);
            // komunikaty collects the full text of any caught exception. After the branch's
            // try/finally it decides which dialog appears: empty means success.
            string komunikaty = "";

            string plik;
            // plik and rodzajPlikuZleceniaFizycznego are out parameters, so the chooser must
            // assign them. opisZleceniaFizycznego is passed by ref, which is why it needs the
            // initial empty string; if it comes back unchanged, no description paragraph is
            // printed.
            int rodzajPlikuZleceniaFizycznego;
            string opisZleceniaFizycznego = "";

            // A true result starts an export with the path in plik and the report kind in
            // rodzajPlikuZleceniaFizycznego; a false result leaves the handler without any dialog.
            if (wybierzTypIPlik("pdf", out plik, out rodzajPlikuZleceniaFizycznego, ref opisZleceniaFizycznego, false))
            {

                // Kinds 0 to 7 each have a branch. Any other value matches no case, so no file is
                // created and no message appears.
                switch (rodzajPlikuZleceniaFizycznego)
                {
                    //export towarow
                    case 0:
                        // Report 0 has two parts: the dgvArticles grid under a heading naming the
                        // selected date, then the dgvPackages grid on a new page.
                        try
                        {
                            // FileMode.Create makes a new file or truncates an existing one at
                            // plik, so an earlier export under the same name is replaced.
                            FileStream fs = new FileStream(plik, FileMode.Create);
                            // The splash is sized by the article rows, because only the article
                            // loop below reports progress; the package loop does not move the bar.
                            pokazSplash(dgvArticles.RowCount);
                            //stworzenie dokumentu PDF
                            Document myDocument = new Document();
                            // GetInstance binds the writer to the document and the stream and has
                            // to come before Open. Close at the end finishes the PDF and, by
                            // PdfWriter's default, closes fs as well.
                            PdfWriter myPDFDcoument = PdfWriter.GetInstance(myDocument, fs);
                            myPDFDcoument.SetPdfVersion(PdfName.Version);
                            // The page event handler is attached before Open so that it is already
                            // in place when the first page starts.
                            myPDFDcoument.PageEvent = new peh();
                            // Author, subject, title and creation date are set while the document
                            // is still closed, since iText accepts document information only
                            // before Open.
                            myDocument.AddAuthor("Example Vendor");
                            myDocument.AddSubject(Texts.getText("exportFormTitle"));
                            // The title joins two looked-up texts. Replace removes every '&' from
                            // the second one, so those characters do not appear in the title.
                            myDocument.AddTitle(Texts.getText("exportType") + Texts.getText("exportFormChosenDay").Replace("&",""));


                            // AddCreationDate stamps the document with the time of this export.
                            myDocument.AddCreationDate();

                            //Otwarcie przygotowanego dokumentu
                            myDocument.Open();

                            //dodanie autora i tytulu

                            Paragraph mTitle = new Paragraph(Texts.getText("aboutInfotext") + "\n");
                            // Only this heading paragraph is centred; the description, filter and
                            // table paragraphs that follow keep the default alignment.
                            mTitle.Alignment = Element.ALIGN_CENTER;
                            // The heading ends with the date text from column 0 of the row
                            // selected in dgvDates. If no row is current, CurrentRow is null, and
                            // the resulting exception is caught and reported like any other
                            // failure.
                            mTitle.Add(new Chunk(Texts.getText("exportType") + Texts.getText("exportFormChosenDay").Replace("&", "") + ": " + dgvDates.CurrentRow.Cells[0].Value.ToString()));

                            // The heading is added on its own, so it appears before the
                            // description and filter block regardless of how those are built.
                            myDocument.Add(mTitle);

                            //dodanie opcji wyboru
                            if (opisZleceniaFizycznego != "")
                            {
                                // The description is printed in the small font, and only when the
                                // chooser changed it from the empty string.
                                Paragraph dodane = new Paragraph(opisZleceniaFizycznego + "\n", ffont);
                                myDocument.Add(dodane);
                            }


                            // opcjeWyboru is read as lines. For example, "Filters\nshop
                            // A\n\nperiod B" gives the bold heading "Filters" and table rows "shop
                            // A" and "period B"; the blank line is skipped. Split always returns
                            // at least one element, so opcje[0] exists even for an empty string,
                            // but a null opcjeWyboru throws and is reported as an error.
                            string[] opcje = opcjeWyboru.Split('\n');

                            // The first line becomes the paragraph text in pfont, so it heads the
                            // filter table that is added to the same paragraph.
                            mTitle = new Paragraph(opcje[0], pfont);

                            // A one-column table gives each remaining filter line its own
                            // full-width cell.
                            PdfPTable opcjeSkad = new PdfPTable(1);
                            for (int i = 1; i < opcje.Length; i++)
                            {
                                // Empty pieces are skipped, including the one that Split produces
                                // after a trailing newline: "a\nb\n" yields "a", "b" and "", and
                                // only two rows are added.
                                if (!string.IsNullOrEmpty(opcje[i]))
                                    opcjeSkad.AddCell(new Phrase(opcje[i], ffont));
                            }
                            mTitle.Add(opcjeSkad);
                            // The newline chunk separates the filter table from the data table
                            // that follows in the same paragraph.
                            mTitle.Add(new Chunk(Chunk.Newline));


                            //tworzenie tabeli

                            opcjeSkad = new PdfPTable(new float[] { 40f, 20f, 20f, 20f });

                            // The column widths above are relative. Out of 40 + 20 + 20 + 20 = 100
                            // units, the name column gets 40% of the table width and each other
                            // column 20%. These four header cells fill the first row; later cells
                            // flow into the table four at a time.
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Name"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_VatRate"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Quantity"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Value"), pfont)));

                            // Grid cells are copied in row-major order, and each row fills one
                            // table row only when the grid has exactly four columns. With five
                            // columns, the fifth cell of grid row 0 would start the next table row
                            // and shift every later row.
                            for (int inx = 0; inx < dgvArticles.RowCount; inx++)
                            {
                                for (int iny = 0; iny < dgvArticles.ColumnCount; iny++)
                                {
                                    // Each cell is printed as the text of its Value. A null Value
                                    // fails at ToString, which ends the whole report through the
                                    // catch below.
                                    PdfPCell komorka = new PdfPCell(new Phrase(dgvArticles[iny, inx].Value.ToString(), ffont));

                                    // Colours alternate by grid index: rows 0, 2, 4 get (192, 250,
                                    // 192) and rows 1, 3, 5 get (192, 192, 250), so the first data
                                    // row under the header takes the first colour.
                                    if (inx % 2 == 0)
                                        komorka.BackgroundColor = new BaseColor(192, 250, 192);
                                    else
                                        komorka.BackgroundColor = new BaseColor(192, 192, 250);

                                    opcjeSkad.AddCell(komorka);
                                }
                                // Progress is the 0-based index of the row just copied, counted
                                // against the RowCount given to pokazSplash.
                                splash.ustawProgres(inx);
                                // DoEvents lets the UI thread handle pending messages during this
                                // loop, so the splash can repaint while the table grows.
                                Application.DoEvents();
                            }
                            // The data table joins the filter paragraph, so filter lines and
                            // article rows are added to the document in one call.
                            mTitle.Add(opcjeSkad);

                            myDocument.Add(mTitle);

                            // NewPage moves the packages section to a fresh page after the
                            // articles.
                            myDocument.NewPage();
                            //Paczki
                            mTitle = new Paragraph(Texts.getText("tabPackages"), pfont);

                            opcjeSkad = new PdfPTable(new float[] { 40f, 20f, 20f, 20f });

                            // These header cells are passed as bare Phrases to AddCell, so the
                            // table's default cell settings shape them instead of a separately
                            // built PdfPCell.
                            opcjeSkad.AddCell(new Phrase(Texts.getText("tabHeaderText_Name"), pfont));
                            opcjeSkad.AddCell(new Phrase(Texts.getText("tabHeaderText_VatRate"), pfont));
                            opcjeSkad.AddCell(new Phrase(Texts.getText("tabHeaderText_Quantity"), pfont));
                            opcjeSkad.AddCell(new Phrase(Texts.getText("tabHeaderText_Value"), pfont));

                            // The packages grid is copied with the same rules as the articles
                            // grid: four cells per row, the same alternating colours and the same
                            // null-value failure. The inclusive bound RowCount - 1 visits the same
                            // indices as a strict RowCount bound.
                            for (int inx = 0; inx <= dgvPackages.RowCount - 1; inx++)
                            {
                                for (int iny = 0; iny <= dgvPackages.ColumnCount - 1; iny++)
                                {
                                    PdfPCell komorka = new PdfPCell(new Phrase(dgvPackages[iny, inx].Value.ToString(), ffont));

                                    if (inx % 2 == 0)
                                        komorka.BackgroundColor = new BaseColor(192, 250, 192);
                                    else
                                        komorka.BackgroundColor = new BaseColor(192, 192, 250);

                                    opcjeSkad.AddCell(komorka);
                                }
                            }
                            // The packages heading paragraph carries the table, so the heading
                            // stays directly above its rows.
                            mTitle.Add(opcjeSkad);

                            myDocument.Add(mTitle);
                            // Close writes the remaining content and ends the file; it is reached
                            // only when nothing above has thrown.
                            myDocument.Close();
                        }
                        catch (Exception ex)
                        {
                            // The full exception text, stack trace included, goes to the log and
                            // is also kept for the error dialog.
                            fileFunctions.loguj(ex.ToString());
                            komunikaty += ex.ToString() + "\n";
                        }
                        finally
                        {
                            // The finally block runs whether the export succeeded or threw. It
                            // re-enables the form, brings it forward, repaints it and closes the
                            // splash before any dialog opens.
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();
                            zamknijSplash();

                        }
                        // Exactly one dialog follows: the error dialog listing the collected text,
                        // or the success message when komunikaty is still empty.
                        if (komunikaty != "")
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + komunikaty);
                        else
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        break;
                    // Report 1 gives one section per row of dgvDates. Each section lists that
                    // date's article entries from listaDob and ends with a page break.
                    case 1:
                        try
                        {
                            FileStream fs = new FileStream(plik, FileMode.Create);
                            // Here progress is counted in dates: the bar advances once for each
                            // finished date section.
                            pokazSplash(dgvDates.RowCount);
                            //stworzenie dokumentu PDF
                            Document myDocument = new Document();
                            PdfWriter myPDFDcoument = PdfWriter.GetInstance(myDocument, fs);
                            myPDFDcoument.SetPdfVersion(PdfName.Version);
                            myPDFDcoument.PageEvent = new peh();

                            myDocument.AddAuthor("Example Vendor");
                            myDocument.AddSubject(Texts.getText("exportFormTitle"));
                            // The title uses a different text key than report 0. No date is
                            // appended, because the report covers every row of dgvDates.
                            myDocument.AddTitle(Texts.getText("exportType") + Texts.getText("exportFormSaleDayByDay").Replace("&", ""));
                            myDocument.AddCreationDate();

                            //Otwarcie przygotowanego dokumentu
                            myDocument.Open();

                            //dodanie autora i tytulu

                            Paragraph mTitle = new Paragraph(Texts.getText("aboutInfotext") + "\n");
                            mTitle.Alignment = Element.ALIGN_CENTER;
                            mTitle.Add(new Chunk(Texts.getText("exportType") + Texts.getText("exportFormSaleDayByDay").Replace("&", "")));


                            // As in report 0, the centred heading is added alone before the
                            // description and the filter block.
                            myDocument.Add(mTitle);

                            //dodanie opcji wyboru
                            if (opisZleceniaFizycznego != "")
                            {
                                Paragraph dodane = new Paragraph(opisZleceniaFizycznego + "\n", ffont);
                                myDocument.Add(dodane);
                            }


                            // The filter block is built exactly as in report 0, with the first
                            // line as a bold heading and the remaining non-empty lines as table
                            // rows.
                            string[] opcje = opcjeWyboru.Split('\n');

                            mTitle = new Paragraph(opcje[0], pfont);

                            PdfPTable opcjeSkad = new PdfPTable(1);
                            for (int i = 1; i < opcje.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(opcje[i]))
                                    opcjeSkad.AddCell(new Phrase(opcje[i], ffont));
                            }
                            mTitle.Add(opcjeSkad);
                            mTitle.Add(new Chunk(Chunk.Newline));


                            // Here the filter paragraph is added without a data table, because
                            // each date below gets its own paragraph and table.
                            myDocument.Add(mTitle);
                            // Each pass takes the date text from column 0 of row iii, prints it as
                            // a section title and builds a new four-column table with its own
                            // header row.
                            for (int iii = 0; iii < dgvDates.RowCount; iii++)
                            {
                                //tworzenie tabeli
                                mTitle = new Paragraph(dgvDates.Rows[iii].Cells[0].Value.ToString() + "\n");

                                opcjeSkad = new PdfPTable(new float[] { 40f, 20f, 20f, 20f });

                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Name"), pfont)));
                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_VatRate"), pfont)));
                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Quantity"), pfont)));
                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Value"), pfont)));

                                // The date text shown in the grid is the key into listaDob, so it
                                // must match a stored key character for character. The
                                // listaTowarow of that entry supplies one liniaParagonowa per key.
                                mSortedDictionary dictionary = listaDob[dgvDates.Rows[iii].Cells[0].Value.ToString()].listaTowarow;

                                int licznik = 0;
                                // Entries appear in the order that the dictionary's Keys
                                // collection yields them, and each one becomes exactly one table
                                // row.
                                foreach (string key in dictionary.Keys)
                                {
                                    // licznik is incremented before the colour test, so the first
                                    // entry counts as 1 and gets (192, 192, 250), the second gets
                                    // (192, 250, 192), and so on. This is the reverse of the
                                    // grid-based reports, where row 0 takes (192, 250, 192).
                                    licznik++;

                                    liniaParagonowa linia = dictionary[key];
                                    PdfPCell nazwaC = new PdfPCell(new Phrase(linia.nazwa, ffont));
                                    PdfPCell stawkaC = new PdfPCell(new Phrase(linia.stawka, ffont));
                                    // Quantity and value are numbers turned into text by
                                    // liczbaDouble; name and rate are printed as stored on the
                                    // line.
                                    PdfPCell iloscC = new PdfPCell(new Phrase(liczbaDouble(linia.ilosc), ffont));
                                    PdfPCell wartoscC = new PdfPCell(new Phrase(liczbaDouble(linia.wartosc), ffont));


                                    // The row is built from the four cells and appended to Rows
                                    // directly instead of through AddCell. Setting the backgrounds
                                    // after this line still affects the output, because the row
                                    // holds these same cell objects.
                                    PdfPRow wiersz = new PdfPRow(new PdfPCell[] { nazwaC, stawkaC, iloscC, wartoscC });

                                    if (licznik % 2 == 0)
                                    {
                                        nazwaC.BackgroundColor = new BaseColor(192, 250, 192);
                                        stawkaC.BackgroundColor = new BaseColor(192, 250, 192);
                                        iloscC.BackgroundColor = new BaseColor(192, 250, 192);
                                        wartoscC.BackgroundColor = new BaseColor(192, 250, 192);

                                    }
                                    else
                                    {
                                        nazwaC.BackgroundColor = new BaseColor(192, 192, 250);
                                        stawkaC.BackgroundColor = new BaseColor(192, 192, 250);
                                        iloscC.BackgroundColor = new BaseColor(192, 192, 250);
                                        wartoscC.BackgroundColor = new BaseColor(192, 192, 250);
                                    }
                                    // Each PdfPRow added here carries exactly four cells, one for
                                    // each column defined by the width array.
                                    opcjeSkad.Rows.Add(wiersz);
                                }
                                mTitle.Add(opcjeSkad);

                                // The date paragraph is added, and then NewPage puts the next date
                                // on its own page. iText adds no page while the current one is
                                // still empty, so the call after the last date leaves no blank
                                // trailing page.
                                myDocument.Add(mTitle);
                                myDocument.NewPage();
                                // Progress is set after the date is written, to its 0-based row
                                // index.
                                splash.ustawProgres(iii);
                            }

                            // Close ends the document after the last date section; with no rows in
                            // dgvDates, the file holds only the heading, the description and the
                            // filter block.
                            myDocument.Close();
                        }
                        catch (Exception ex)
                        {
                            fileFunctions.loguj(ex.ToString());
                            komunikaty += ex.ToString() + "\n";
                        }
                        finally
                        {
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();
                            zamknijSplash();

                        }
                        if (komunikaty != "")
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + komunikaty);
                        else
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        break;

                    // Report 2 has the layout of report 0's first part, filled from
                    // dgvAllArticles, with no date in the heading and no packages page.
                    case 2:
                        try
                        {
                            FileStream fs = new FileStream(plik, FileMode.Create);
                            // The splash is sized by the dgvAllArticles rows that the loop below
                            // reports one by one.
                            pokazSplash(dgvAllArticles.RowCount);
                            //stworzenie dokumentu PDF
                            Document myDocument = new Document();
                            PdfWriter myPDFDcoument = PdfWriter.GetInstance(myDocument, fs);
                            myPDFDcoument.SetPdfVersion(PdfName.Version);
                            myPDFDcoument.PageEvent = new peh();

                            myDocument.AddAuthor("Example Vendor");
                            myDocument.AddSubject(Texts.getText("exportFormTitle"));
                            // Title and heading use the total-sale text key, and the same '&'
                            // removal as in the other reports.
                            myDocument.AddTitle(Texts.getText("exportType") + Texts.getText("exportFormTotalSale").Replace("&", ""));
                            myDocument.AddCreationDate();

                            //Otwarcie przygotowanego dokumentu
                            myDocument.Open();

                            //dodanie autora i tytulu

                            Paragraph mTitle = new Paragraph(Texts.getText("aboutInfotext") + "\n");
                            mTitle.Alignment = Element.ALIGN_CENTER;
                            mTitle.Add(new Chunk(Texts.getText("exportType") + Texts.getText("exportFormTotalSale").Replace("&", "")));
                            myDocument.Add(mTitle);

                            //dodanie opcji wyboru
                            if (opisZleceniaFizycznego != "")
                            {
                                Paragraph dodane = new Paragraph(opisZleceniaFizycznego + "\n", ffont);
                                myDocument.Add(dodane);
                            }


                            // The filter block is identical to report 0's.
                            string[] opcje = opcjeWyboru.Split('\n');

                            mTitle = new Paragraph(opcje[0], pfont);

                            PdfPTable opcjeSkad = new PdfPTable(1);
                            for (int i = 1; i < opcje.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(opcje[i]))
                                    opcjeSkad.AddCell(new Phrase(opcje[i], ffont));
                            }
                            mTitle.Add(opcjeSkad);
                            mTitle.Add(new Chunk(Chunk.Newline));


                            //tworzenie tabeli

                            opcjeSkad = new PdfPTable(new float[] { 40f, 20f, 20f, 20f });

                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Name"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_VatRate"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Quantity"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Value"), pfont)));

                            // The copying follows report 0: four cells per grid row, alternating
                            // colours by 0-based row index, progress and DoEvents after each row.
                            for (int inx = 0; inx < dgvAllArticles.RowCount; inx++)
                            {
                                for (int iny = 0; iny < dgvAllArticles.ColumnCount; iny++)
                                {
                                    // A null cell Value in dgvAllArticles fails at ToString and
                                    // aborts the report through the catch.
                                    PdfPCell komorka = new PdfPCell(new Phrase(dgvAllArticles[iny, inx].Value.ToString(), ffont));

                                    if (inx % 2 == 0)
                                        komorka.BackgroundColor = new BaseColor(192, 250, 192);
                                    else
                                        komorka.BackgroundColor = new BaseColor(192, 192, 250);

                                    opcjeSkad.AddCell(komorka);
                                }
                                splash.ustawProgres(inx);
                                Application.DoEvents();
                            }
                            // The single data table is attached to the filter paragraph, so both
                            // go into the document together.
                            mTitle.Add(opcjeSkad);

                            myDocument.Add(mTitle);
                            // There is no page break here; the one table flows across as many
                            // pages as it needs.
                            myDocument.Close();
                        }
                        catch (Exception ex)
                        {
                            fileFunctions.loguj(ex.ToString());
                            komunikaty += ex.ToString() + "\n";
                        }
                        finally
                        {
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();
                            zamknijSplash();

                        }
                        if (komunikaty != "")
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + komunikaty);
                        else
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        break;


                    // Report 3 mirrors report 1, with each date's listaOpakowan in place of
                    // listaTowarow.
                    case 3:
                        try
                        {
                            FileStream fs = new FileStream(plik, FileMode.Create);
                            // As in report 1, the splash counts dates and advances once per
                            // finished section.
                            pokazSplash(dgvDates.RowCount);
                            //stworzenie dokumentu PDF
                            Document myDocument = new Document();
                            PdfWriter myPDFDcoument = PdfWriter.GetInstance(myDocument, fs);
                            myPDFDcoument.SetPdfVersion(PdfName.Version);
                            myPDFDcoument.PageEvent = new peh();

                            myDocument.AddAuthor("Example Vendor");
                            myDocument.AddSubject(Texts.getText("exportFormTitle"));
                            // The title uses the packages-per-day text key and is otherwise built
                            // like report 1's.
                            myDocument.AddTitle(Texts.getText("exportType") + Texts.getText("exportFormPackagesDayByDay").Replace("&", ""));
                            myDocument.AddCreationDate();

                            //Otwarcie przygotowanego dokumentu
                            myDocument.Open();

                            //dodanie autora i tytulu

                            Paragraph mTitle = new Paragraph(Texts.getText("aboutInfotext") + "\n");
                            mTitle.Alignment = Element.ALIGN_CENTER;
                            mTitle.Add(new Chunk(Texts.getText("exportType") + Texts.getText("exportFormPackagesDayByDay").Replace("&", "")));


                            myDocument.Add(mTitle);

                            //dodanie opcji wyboru
                            if (opisZleceniaFizycznego != "")
                            {
                                Paragraph dodane = new Paragraph(opisZleceniaFizycznego + "\n", ffont);
                                myDocument.Add(dodane);
                            }


                            string[] opcje = opcjeWyboru.Split('\n');

                            mTitle = new Paragraph(opcje[0], pfont);

                            PdfPTable opcjeSkad = new PdfPTable(1);
                            for (int i = 1; i < opcje.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(opcje[i]))
                                    opcjeSkad.AddCell(new Phrase(opcje[i], ffont));
                            }
                            mTitle.Add(opcjeSkad);
                            mTitle.Add(new Chunk(Chunk.Newline));


                            // The filter paragraph stands alone, ahead of the per-date sections.
                            myDocument.Add(mTitle);
                            // Each date row yields a titled section with a new four-column table
                            // and header row, followed by a page break.
                            for (int iii = 0; iii < dgvDates.RowCount; iii++)
                            {
                                //tworzenie tabeli
                                mTitle = new Paragraph(dgvDates.Rows[iii].Cells[0].Value.ToString() + "\n");

                                opcjeSkad = new PdfPTable(new float[] { 40f, 20f, 20f, 20f });

                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Name"), pfont)));
                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_VatRate"), pfont)));
                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Quantity"), pfont)));
                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Value"), pfont)));

                                // The date text is the listaDob key, and listaOpakowan supplies
                                // the rows. A date with no entries still gets its title, header
                                // row and page.
                                mSortedDictionary dictionary2 = listaDob[dgvDates.Rows[iii].Cells[0].Value.ToString()].listaOpakowan;
                                // licznik2 starts at 0 for each date and is incremented before the
                                // colour test, so every date's first entry takes (192, 192, 250).
                                int licznik2 = 0;
                                foreach (string key in dictionary2.Keys)
                                {
                                    licznik2++;

                                    liniaParagonowa linia = dictionary2[key];
                                    PdfPCell nazwaC = new PdfPCell(new Phrase(linia.nazwa, ffont));
                                    PdfPCell stawkaC = new PdfPCell(new Phrase(linia.stawka, ffont));
                                    PdfPCell iloscC = new PdfPCell(new Phrase(liczbaDouble(linia.ilosc), ffont));
                                    PdfPCell wartoscC = new PdfPCell(new Phrase(liczbaDouble(linia.wartosc), ffont));


                                    // The four cells are placed into a row object before their
                                    // colours are set; the row holds these same cell objects, so
                                    // the colours still show.
                                    PdfPRow wiersz = new PdfPRow(new PdfPCell[] { nazwaC, stawkaC, iloscC, wartoscC });

                                    if (licznik2 % 2 == 0)
                                    {
                                        nazwaC.BackgroundColor = new BaseColor(192, 250, 192);
                                        stawkaC.BackgroundColor = new BaseColor(192, 250, 192);
                                        iloscC.BackgroundColor = new BaseColor(192, 250, 192);
                                        wartoscC.BackgroundColor = new BaseColor(192, 250, 192);

                                    }
                                    else
                                    {
                                        nazwaC.BackgroundColor = new BaseColor(192, 192, 250);
                                        stawkaC.BackgroundColor = new BaseColor(192, 192, 250);
                                        iloscC.BackgroundColor = new BaseColor(192, 192, 250);
                                        wartoscC.BackgroundColor = new BaseColor(192, 192, 250);
                                    }
                                    // The row goes straight into Rows with exactly four cells,
                                    // matching the four-column widths.
                                    opcjeSkad.Rows.Add(wiersz);
                                }
                                mTitle.Add(opcjeSkad);

                                myDocument.Add(mTitle);
                                // NewPage after each date keeps the sections on separate pages;
                                // the call after the last date adds nothing, because the new page
                                // is still empty.
                                myDocument.NewPage();
                                splash.ustawProgres(iii);
                            }

                            myDocument.Close();
                        }
                        catch (Exception ex)
                        {
                            fileFunctions.loguj(ex.ToString());
                            komunikaty += ex.ToString() + "\n";
                        }
                        finally
                        {
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();
                            zamknijSplash();
                        }
                        if (komunikaty != "")
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + komunikaty);
                        else
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        break;

                    // Report 4 prints the whole dgvAllPackages grid as one table, built the same
                    // way as report 2.
                    case 4:
                        try
                        {
                            FileStream fs = new FileStream(plik, FileMode.Create);
                            // The splash count is the dgvAllPackages row count, and the loop below
                            // reports each row.
                            pokazSplash(dgvAllPackages.RowCount);
                            //stworzenie dokumentu PDF
                            Document myDocument = new Document();
                            PdfWriter myPDFDcoument = PdfWriter.GetInstance(myDocument, fs);
                            myPDFDcoument.SetPdfVersion(PdfName.Version);
                            myPDFDcoument.PageEvent = new peh();

                            myDocument.AddAuthor("Example Vendor");
                            myDocument.AddSubject(Texts.getText("exportFormTitle"));
                            // The title uses the total-packages text key.
                            myDocument.AddTitle(Texts.getText("exportType") + Texts.getText("exportFormTotalPackages").Replace("&", ""));
                            myDocument.AddCreationDate();

                            //Otwarcie przygotowanego dokumentu
                            myDocument.Open();

                            //dodanie autora i tytulu

                            Paragraph mTitle = new Paragraph(Texts.getText("aboutInfotext") + "\n");
                            mTitle.Alignment = Element.ALIGN_CENTER;
                            mTitle.Add(new Chunk(Texts.getText("exportType") + Texts.getText("exportFormTotalPackages").Replace("&", "")));
                            myDocument.Add(mTitle);

                            //dodanie opcji wyboru
                            if (opisZleceniaFizycznego != "")
                            {
                                Paragraph dodane = new Paragraph(opisZleceniaFizycznego + "\n", ffont);
                                myDocument.Add(dodane);
                            }


                            string[] opcje = opcjeWyboru.Split('\n');

                            mTitle = new Paragraph(opcje[0], pfont);

                            PdfPTable opcjeSkad = new PdfPTable(1);
                            for (int i = 1; i < opcje.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(opcje[i]))
                                    opcjeSkad.AddCell(new Phrase(opcje[i], ffont));
                            }
                            mTitle.Add(opcjeSkad);
                            mTitle.Add(new Chunk(Chunk.Newline));


                            //tworzenie tabeli

                            opcjeSkad = new PdfPTable(new float[] { 40f, 20f, 20f, 20f });

                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Name"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_VatRate"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Quantity"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Value"), pfont)));

                            // Copying follows the grid rule: the cells of each row in column
                            // order, four per table row, with colours alternating by 0-based
                            // index.
                            for (int inx = 0; inx < dgvAllPackages.RowCount; inx++)
                            {
                                for (int iny = 0; iny < dgvAllPackages.ColumnCount; iny++)
                                {
                                    PdfPCell komorka = new PdfPCell(new Phrase(dgvAllPackages[iny, inx].Value.ToString(), ffont));

                                    if (inx % 2 == 0)
                                        komorka.BackgroundColor = new BaseColor(192, 250, 192);
                                    else
                                        komorka.BackgroundColor = new BaseColor(192, 192, 250);

                                    opcjeSkad.AddCell(komorka);
                                }
                                // After each grid row, progress is set to its index and DoEvents
                                // lets the splash repaint.
                                splash.ustawProgres(inx);
                                Application.DoEvents();
                            }
                            mTitle.Add(opcjeSkad);

                            myDocument.Add(mTitle);
                            // Close finishes the file after the single table.
                            myDocument.Close();
                        }
                        catch (Exception ex)
                        {
                            fileFunctions.loguj(ex.ToString());
                            komunikaty += ex.ToString() + "\n";
                        }
                        finally
                        {
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();
                            zamknijSplash();

                        }
                        if (komunikaty != "")
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + komunikaty);
                        else
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        break;


                    // Report 5 lists every receipt line of the date selected in dgvDates in one
                    // ten-column table on landscape pages.
                    case 5:
                        try
                        {
                            FileStream fs = new FileStream(plik, FileMode.Create);

                            // The selected date text picks the obiektDaty from listaDob; the
                            // heading further down reads the same current row again.
                            string data = dgvDates.CurrentRow.Cells[0].Value.ToString();
                            obiektDaty objekt = listaDob[data];

                            // The splash is sized by the number of receipts, not lines, because
                            // progress is reported once per receipt.
                            int ilewierszy = objekt.paragony.Count;

                            pokazSplash(ilewierszy);
                            //stworzenie dokumentu PDF
                            Document myDocument = new Document();
                            // Rotate swaps A4's width and height, giving landscape pages with room
                            // for ten columns. The size is set on the document before it is
                            // opened.
                            myDocument.SetPageSize(iTextSharp.text.PageSize.A4.Rotate());
                            PdfWriter myPDFDcoument = PdfWriter.GetInstance(myDocument, fs);
                            myPDFDcoument.SetPdfVersion(PdfName.Version);
                            myPDFDcoument.PageEvent = new peh();
                            myDocument.AddAuthor("Example Vendor");
                            myDocument.AddSubject(Texts.getText("exportFormTitle"));
                            myDocument.AddTitle(Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesInChosenDay").Replace("&", ""));

                            myDocument.AddCreationDate();

                            //Otwarcie przygotowanego dokumentu
                            myDocument.Open();

                            //dodanie autora i tytulu

                            Paragraph mTitle = new Paragraph(Texts.getText("aboutInfotext") + "\n");
                            mTitle.Alignment = Element.ALIGN_CENTER;
                            // Unlike reports 1 and 3, the heading names the chosen date after a
                            // colon.
                            mTitle.Add(new Chunk(Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesInChosenDay").Replace("&", "") + ": " + dgvDates.CurrentRow.Cells[0].Value.ToString()));

                            myDocument.Add(mTitle);

                            //dodanie opcji wyboru
                            if (opisZleceniaFizycznego != "")
                            {
                                Paragraph dodane = new Paragraph(opisZleceniaFizycznego + "\n", ffont);
                                myDocument.Add(dodane);
                            }


                            string[] opcje = opcjeWyboru.Split('\n');

                            mTitle = new Paragraph(opcje[0], pfont);

                            PdfPTable opcjeSkad = new PdfPTable(1);
                            for (int i = 1; i < opcje.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(opcje[i]))
                                    opcjeSkad.AddCell(new Phrase(opcje[i], ffont));
                            }
                            mTitle.Add(opcjeSkad);
                            mTitle.Add(new Chunk(Chunk.Newline));


                            // poziome counts the receipts processed so far and drives the progress
                            // bar: it is 1 after the first receipt and equals the receipt count at
                            // the end.
                            int poziome = 0;

                            //tworzenie tabeli

                            opcjeSkad = new PdfPTable(new float[] { 15f, 40f, 20f, 20f, 20f, 20f, 20f, 20f, 20f, 20f });

                            // Relative widths sum to 15 + 40 + 8 × 20 = 215 units. The PLU column
                            // gets about 7% of the table width, the name column about 19%, and
                            // each of the other eight about 9.3%. These ten header cells define
                            // the column order that every data row must follow.
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("pluNumber"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Name"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_VatRate"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Quantity"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("receiptPrice"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Value"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("receiptDate"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("receiptTime"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("receiptNumber"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("saleType"), pfont)));

                            // licznik runs over all lines of all receipts of the day, so the
                            // colour alternation continues across receipt boundaries instead of
                            // restarting with each receipt.
                            int licznik = 0;
                            // Receipts are visited in the order of paragony.Values, and each
                            // Paragon is enumerated to get its lines.
                            foreach (Paragon paragon in objekt.paragony.Values)
                            {
                                poziome++;
                                foreach (liniaParagonowa linia in paragon)
                                {
                                    licznik++;
                                    PdfPCell numerPLUC = new PdfPCell(new Phrase(linia.numerPLU, ffont));
                                    PdfPCell nazwaC = new PdfPCell(new Phrase(linia.nazwa, ffont));
                                    PdfPCell stawkaC = new PdfPCell(new Phrase(linia.stawka, ffont));
                                    // Quantity, price and value pass through liczbaDouble; PLU
                                    // number, name, rate and receipt number are printed as stored.
                                    PdfPCell iloscC = new PdfPCell(new Phrase(liczbaDouble(linia.ilosc), ffont));
                                    PdfPCell cenaC = new PdfPCell(new Phrase(liczbaDouble(linia.cena), ffont));
                                    PdfPCell wartoscC = new PdfPCell(new Phrase(liczbaDouble(linia.wartosc), ffont));
                                    // Date and time come from methods on the line, while the
                                    // receipt number is a stored field.
                                    PdfPCell dataC = new PdfPCell(new Phrase(linia.data(), ffont));
                                    PdfPCell godzinaC = new PdfPCell(new Phrase(linia.godzina(), ffont));
                                    PdfPCell numerC = new PdfPCell(new Phrase(linia.numer, ffont));
                                    // typSprzedazy is passed through TY.opisTypu before it is
                                    // printed in the last column.
                                    PdfPCell typSprzedazyC = new PdfPCell(new Phrase(TY.opisTypu(linia.typSprzedazy), ffont));

                                    // The order of cells in this array sets the column order, and
                                    // it matches the ten headers above.
                                    PdfPRow wiersz = new PdfPRow(new PdfPCell[] { numerPLUC, nazwaC, stawkaC, iloscC,cenaC, wartoscC, dataC, godzinaC, numerC, typSprzedazyC });

                                    if (licznik % 2 == 0)
                                    {
                                        // A chained assignment gives all ten cells the same
                                        // BaseColor instance. Because licznik starts at 1, odd
                                        // lines take (192, 192, 250) and even lines (192, 250,
                                        // 192), whichever receipt they belong to.
                                        numerPLUC.BackgroundColor = nazwaC.BackgroundColor = stawkaC.BackgroundColor = iloscC.BackgroundColor = cenaC.BackgroundColor = wartoscC.BackgroundColor = dataC.BackgroundColor = godzinaC.BackgroundColor = numerC.BackgroundColor = typSprzedazyC.BackgroundColor = new BaseColor(192, 250, 192);
                                    }
                                    else
                                    {
                                        numerPLUC.BackgroundColor = nazwaC.BackgroundColor = stawkaC.BackgroundColor = iloscC.BackgroundColor = cenaC.BackgroundColor = wartoscC.BackgroundColor = dataC.BackgroundColor = godzinaC.BackgroundColor = numerC.BackgroundColor = typSprzedazyC.BackgroundColor = new BaseColor(192, 192, 250);
                                    }
                                    // Each added row holds exactly ten cells, one per column of
                                    // the width array.
                                    opcjeSkad.Rows.Add(wiersz);
                                }
                                // Progress is reported after each receipt, using the 1-based
                                // receipt count.
                                splash.ustawProgres(poziome);
                            }
                            // All lines of the day end up in this one table, which is attached to
                            // the filter paragraph and added once.
                            mTitle.Add(opcjeSkad);

                            myDocument.Add(mTitle);
                            myDocument.Close();
                        }
                        catch (Exception ex)
                        {
                            fileFunctions.loguj(ex.ToString());
                            komunikaty += ex.ToString() + "\n";
                        }
                        finally
                        {
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();
                            zamknijSplash();

                        }
                        if (komunikaty != "")
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + komunikaty);
                        else
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        break;

                    // Report 6 repeats report 5's receipt-line table for every row of dgvDates,
                    // one date per landscape page.
                    case 6:
                        try
                        {
                            FileStream fs = new FileStream(plik, FileMode.Create);
                            // The splash counts dates, because progress is reported once per
                            // finished date.
                            pokazSplash(dgvDates.RowCount);
                            //stworzenie dokumentu PDF
                            Document myDocument = new Document();
                            myDocument.SetPageSize(iTextSharp.text.PageSize.A4.Rotate());
                            PdfWriter myPDFDcoument = PdfWriter.GetInstance(myDocument, fs);
                            myPDFDcoument.SetPdfVersion(PdfName.Version);
                            myPDFDcoument.PageEvent = new peh();
                            myDocument.AddAuthor("Example Vendor");
                            myDocument.AddSubject(Texts.getText("exportFormTitle"));
                            // The title uses the receipt-lines-per-day text key; the heading names
                            // no single date.
                            myDocument.AddTitle(Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesDayByDay").Replace("&", ""));

                            myDocument.AddCreationDate();

                            //Otwarcie przygotowanego dokumentu
                            myDocument.Open();

                            //dodanie autora i tytulu

                            Paragraph mTitle = new Paragraph(Texts.getText("aboutInfotext") + "\n");
                            mTitle.Alignment = Element.ALIGN_CENTER;
                            mTitle.Add(new Chunk(Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesDayByDay").Replace("&", "")));
                            myDocument.Add(mTitle);

                            //dodanie opcji wyboru
                            if (opisZleceniaFizycznego != "")
                            {
                                Paragraph dodane = new Paragraph(opisZleceniaFizycznego + "\n", ffont);
                                myDocument.Add(dodane);
                            }


                            string[] opcje = opcjeWyboru.Split('\n');

                            mTitle = new Paragraph(opcje[0], pfont);

                            PdfPTable opcjeSkad = new PdfPTable(1);
                            for (int i = 1; i < opcje.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(opcje[i]))
                                    opcjeSkad.AddCell(new Phrase(opcje[i], ffont));
                            }
                            mTitle.Add(opcjeSkad);
                            mTitle.Add(new Chunk(Chunk.Newline));

                            // The filter paragraph is added before the loop, because each date
                            // below builds its own paragraph.
                            myDocument.Add(mTitle);
                            for (int iii = 0; iii < dgvDates.RowCount; iii++)
                            {
                                // The date text serves both as the listaDob key and as the section
                                // title.
                                string data = dgvDates.Rows[iii].Cells[0].Value.ToString();
                                obiektDaty objekt = listaDob[data];

                                // This paragraph has no font argument, so the date is printed in
                                // the default font, unlike the table contents. The newline chunk
                                // separates the date from its table.
                                mTitle = new Paragraph(data);
                                mTitle.Add(new Chunk(Chunk.Newline));

                                //tworzenie tabeli

                                opcjeSkad = new PdfPTable(new float[] { 15f, 40f, 20f, 20f, 20f, 20f, 20f, 20f, 20f, 20f });

                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("pluNumber"), pfont)));
                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Name"), pfont)));
                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_VatRate"), pfont)));
                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Quantity"), pfont)));
                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("receiptPrice"), pfont)));
                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Value"), pfont)));
                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("receiptDate"), pfont)));
                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("receiptTime"), pfont)));
                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("receiptNumber"), pfont)));
                                opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("saleType"), pfont)));

                                // licznik restarts at 0 for each date, so every date's first line
                                // gets (192, 192, 250).
                                int licznik = 0;
                                // Within a date, receipts and lines are taken in stored order, and
                                // every line becomes one ten-cell row.
                                foreach (Paragon paragon in objekt.paragony.Values)
                                {
                                    foreach (liniaParagonowa linia in paragon)
                                    {
                                        licznik++;
                                        PdfPCell numerPLUC = new PdfPCell(new Phrase(linia.numerPLU, ffont));
                                        PdfPCell nazwaC = new PdfPCell(new Phrase(linia.nazwa, ffont));
                                        PdfPCell stawkaC = new PdfPCell(new Phrase(linia.stawka, ffont));
                                        PdfPCell iloscC = new PdfPCell(new Phrase(liczbaDouble(linia.ilosc), ffont));
                                        PdfPCell cenaC = new PdfPCell(new Phrase(liczbaDouble(linia.cena), ffont));
                                        PdfPCell wartoscC = new PdfPCell(new Phrase(liczbaDouble(linia.wartosc), ffont));
                                        PdfPCell dataC = new PdfPCell(new Phrase(linia.data(), ffont));
                                        PdfPCell godzinaC = new PdfPCell(new Phrase(linia.godzina(), ffont));
                                        PdfPCell numerC = new PdfPCell(new Phrase(linia.numer, ffont));
                                        PdfPCell typSprzedazyC = new PdfPCell(new Phrase(TY.opisTypu(linia.typSprzedazy), ffont));

                                        // The cell order matches the ten headers of this date's
                                        // table.
                                        PdfPRow wiersz = new PdfPRow(new PdfPCell[] { numerPLUC, nazwaC, stawkaC, iloscC, cenaC, wartoscC, dataC, godzinaC, numerC, typSprzedazyC });

                                        if (licznik % 2 == 0)
                                        {
                                            numerPLUC.BackgroundColor = nazwaC.BackgroundColor = stawkaC.BackgroundColor = iloscC.BackgroundColor = cenaC.BackgroundColor = wartoscC.BackgroundColor = dataC.BackgroundColor = godzinaC.BackgroundColor = numerC.BackgroundColor = typSprzedazyC.BackgroundColor = new BaseColor(192, 250, 192);
                                        }
                                        else
                                        {
                                            numerPLUC.BackgroundColor = nazwaC.BackgroundColor = stawkaC.BackgroundColor = iloscC.BackgroundColor = cenaC.BackgroundColor = wartoscC.BackgroundColor = dataC.BackgroundColor = godzinaC.BackgroundColor = numerC.BackgroundColor = typSprzedazyC.BackgroundColor = new BaseColor(192, 192, 250);
                                        }
                                        opcjeSkad.Rows.Add(wiersz);
                                    }
                                }
                                // The filled table is attached to the date paragraph, so the date
                                // title and its rows are added together.
                                mTitle.Add(opcjeSkad);

                                myDocument.Add(mTitle);
                                // Progress is set before NewPage here; both happen once per date,
                                // so the bar ends at the last 0-based date index.
                                splash.ustawProgres(iii);

                                // Each date begins on a new page; the call after the final date
                                // leaves no blank page, because the new page is still empty.
                                myDocument.NewPage();
                            }

                            myDocument.Close();

                        }
                        catch (Exception ex)
                        {
                            fileFunctions.loguj(ex.ToString());
                            komunikaty += ex.ToString() + "\n";
                        }
                        finally
                        {
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();
                            zamknijSplash();

                        }

                        if (komunikaty != "")
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + komunikaty);
                        else
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        break;

                    // Report 7 puts the receipt lines of all dates into a single ten-column table
                    // on landscape pages, with no per-date titles or page breaks.
                    case 7:
                        try
                        {
                            FileStream fs = new FileStream(plik, FileMode.Create);
                            // The splash counts dates, the unit in which the loop below reports
                            // progress.
                            pokazSplash(dgvDates.RowCount);
                            //stworzenie dokumentu PDF
                            Document myDocument = new Document();
                            myDocument.SetPageSize(iTextSharp.text.PageSize.A4.Rotate());
                            PdfWriter myPDFDcoument = PdfWriter.GetInstance(myDocument, fs);
                            myPDFDcoument.SetPdfVersion(PdfName.Version);
                            myPDFDcoument.PageEvent = new peh();
                            myDocument.AddAuthor("Example Vendor");
                            myDocument.AddSubject(Texts.getText("exportFormTitle"));
                            // The title uses the receipt-lines-altogether text key.
                            myDocument.AddTitle(Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesAltogether").Replace("&", ""));

                            myDocument.AddCreationDate();

                            //Otwarcie przygotowanego dokumentu
                            myDocument.Open();

                            //dodanie autora i tytulu

                            Paragraph mTitle = new Paragraph(Texts.getText("aboutInfotext") + "\n");
                            mTitle.Alignment = Element.ALIGN_CENTER;
                            mTitle.Add(new Chunk(Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesAltogether").Replace("&", "")));
                            // The centred heading is added first, as in every other report.
                            myDocument.Add(mTitle);

                            //dodanie opcji wyboru
                            if (opisZleceniaFizycznego != "")
                            {
                                Paragraph dodane = new Paragraph(opisZleceniaFizycznego + "\n", ffont);
                                myDocument.Add(dodane);
                            }


                            string[] opcje = opcjeWyboru.Split('\n');

                            mTitle = new Paragraph(opcje[0], pfont);

                            PdfPTable opcjeSkad = new PdfPTable(1);
                            for (int i = 1; i < opcje.Length; i++)
                            {
                                if (!string.IsNullOrEmpty(opcje[i]))
                                    opcjeSkad.AddCell(new Phrase(opcje[i], ffont));
                            }
                            mTitle.Add(opcjeSkad);
                            mTitle.Add(new Chunk(Chunk.Newline));


                            //tworzenie tabeli

                            opcjeSkad = new PdfPTable(new float[] { 15f, 40f, 20f, 20f, 20f, 20f, 20f, 20f, 20f, 20f });

                            // One header row is created here, before the date loop, so it appears
                            // once above the lines of every date.
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("pluNumber"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Name"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_VatRate"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Quantity"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("receiptPrice"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("tabHeaderText_Value"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("receiptDate"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("receiptTime"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("receiptNumber"), pfont)));
                            opcjeSkad.AddCell(new PdfPCell(new Phrase(Texts.getText("saleType"), pfont)));

                            // Every date adds rows to the same table, so only each line's own date
                            // cell shows which day it came from.
                            for (int iii = 0; iii < dgvDates.RowCount; iii++)
                            {
                                string data = dgvDates.Rows[iii].Cells[0].Value.ToString();
                                // Each date text from dgvDates is looked up in listaDob, and its
                                // receipts supply the lines.
                                obiektDaty objekt = listaDob[data];

                                // licznik is reset for each date even though the table is shared.
                                // If one date has three lines, the last is number 3 and takes
                                // (192, 192, 250); the next date's first line is number 1 and
                                // takes the same colour, so two rows of that colour meet at the
                                // boundary.
                                int licznik = 0;
                                foreach (Paragon paragon in objekt.paragony.Values)
                                {
                                    foreach (liniaParagonowa linia in paragon)
                                    {
                                        licznik++;
                                        PdfPCell numerPLUC = new PdfPCell(new Phrase(linia.numerPLU, ffont));
                                        PdfPCell nazwaC = new PdfPCell(new Phrase(linia.nazwa, ffont));
                                        PdfPCell stawkaC = new PdfPCell(new Phrase(linia.stawka, ffont));
                                        PdfPCell iloscC = new PdfPCell(new Phrase(liczbaDouble(linia.ilosc), ffont));
                                        PdfPCell cenaC = new PdfPCell(new Phrase(liczbaDouble(linia.cena), ffont));
                                        PdfPCell wartoscC = new PdfPCell(new Phrase(liczbaDouble(linia.wartosc), ffont));
                                        PdfPCell dataC = new PdfPCell(new Phrase(linia.data(), ffont));
                                        PdfPCell godzinaC = new PdfPCell(new Phrase(linia.godzina(), ffont));
                                        PdfPCell numerC = new PdfPCell(new Phrase(linia.numer, ffont));
                                        PdfPCell typSprzedazyC = new PdfPCell(new Phrase(TY.opisTypu(linia.typSprzedazy), ffont));

                                        // The ten cells follow the header order set before the
                                        // loop.
                                        PdfPRow wiersz = new PdfPRow(new PdfPCell[] { numerPLUC, nazwaC, stawkaC, iloscC, cenaC, wartoscC, dataC, godzinaC, numerC, typSprzedazyC });

                                        if (licznik % 2 == 0)
                                        {
                                            numerPLUC.BackgroundColor = nazwaC.BackgroundColor = stawkaC.BackgroundColor = iloscC.BackgroundColor = cenaC.BackgroundColor = wartoscC.BackgroundColor = dataC.BackgroundColor = godzinaC.BackgroundColor = numerC.BackgroundColor = typSprzedazyC.BackgroundColor = new BaseColor(192, 250, 192);
                                        }
                                        else
                                        {
                                            numerPLUC.BackgroundColor = nazwaC.BackgroundColor = stawkaC.BackgroundColor = iloscC.BackgroundColor = cenaC.BackgroundColor = wartoscC.BackgroundColor = dataC.BackgroundColor = godzinaC.BackgroundColor = numerC.BackgroundColor = typSprzedazyC.BackgroundColor = new BaseColor(192, 192, 250);
                                        }
                                        // Rows accumulate across all dates in this one table, each
                                        // with exactly ten cells.
                                        opcjeSkad.Rows.Add(wiersz);
                                    }
                                }
                                // Progress advances once per date, after all of that date's
                                // receipts have been added.
                                splash.ustawProgres(iii);
                            }

                            // The shared table is attached only after the loop, so the whole
                            // listing is laid out when the paragraph is added.
                            mTitle.Add(opcjeSkad);

                            myDocument.Add(mTitle);
                            // Close writes the document; with no rows in dgvDates, the table holds
                            // only its header row.
                            myDocument.Close();

                        }
                        catch (Exception ex)
                        {
                            // The exception text is logged and kept for the error dialog, the same
                            // handling as in every other branch.
                            fileFunctions.loguj(ex.ToString());
                            komunikaty += ex.ToString() + "\n";
                        }
                        finally
                        {
                            // The form is restored and the splash closed in finally, whether this
                            // report finished or threw.
                            this.Enabled = true;
                            this.BringToFront();
                            this.Refresh();
                            Activate();
                            zamknijSplash();

                        }

                        // One dialog closes this branch, chosen by whether any exception text was
                        // collected.
                        if (komunikaty != "")
                            blad(Texts.getText("exportErrorsDuringExport") + ":\n" + komunikaty);
                        else
                            info(Texts.getText("exportdataSavedSuccessfully"));
                        break;
                }
            }
        }

    }
}
