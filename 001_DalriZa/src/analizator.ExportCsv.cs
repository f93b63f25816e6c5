/*
 * Handles the CSV export toolbar button. wybierzTypIPlik supplies a target path and the index of
 * an export kind, and one of eight switch branches then builds the whole file body as a single
 * semicolon-separated string. Branches read either the grids on the form or the per-day objects in
 * listaDob, which they look up by the date text in column 0 of dgvDates. Each branch shows a
 * splash and advances it with splash.ustawProgres, restores the form and closes the splash in
 * finally, and then reports the collected exception text through blad or a success message through
 * info. The text goes to the file through File.AppendAllText, so choosing an existing file adds to
 * its end rather than replacing it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Ionic.Zip;
namespace DalriZa
{
	public partial class analizator : Form
	{
		private void exportDoCsvToolButton_Click(object sender, EventArgs e)
		{
			// Collects the text of any caught exception. If it is still empty after a branch runs,
			// the branch shows the success message instead of the error dialog.
			string bledy = "";
			string path;
			int indeksWybranegoTypu;
			string headerInfo = "";
			// A false result ends the handler before anything is written. headerInfo is passed by
			// ref, and each branch writes it as an extra line only when it is no longer empty.
			if (!wybierzTypIPlik("csv", out path, out indeksWybranegoTypu, ref headerInfo, false))
			{
				return;
			}
			// Branches by the chosen index. 0 is the current day's articles and packages, 1 is
			// articles day by day, 2 is all articles, 3 is packages day by day, 4 is all packages,
			// 5 is the current day's receipt lines, 6 is receipt lines per day in blocks, and 7 is
			// receipt lines in one table. Any other index writes nothing and shows no message.
			switch (indeksWybranegoTypu)
			{
			case 0:
			{
				// The splash is sized by the article rows, and only the article loop below
				// advances it.
				pokazSplash(dgvArticles.Rows.Count);
				try
				{
					System.Threading.Thread.Sleep(300);
					// The first line holds the type label, the export kind text with every "&"
					// removed, and the date in the selected dgvDates row. If no row is selected,
					// CurrentRow is null and the resulting exception is caught and reported below.
					string tresc = Texts.getText("exportType") + ";" + Texts.getText("exportFormChosenDay").Replace("&", "") + ";" + dgvDates.CurrentRow.Cells[0].Value.ToString() + "\n";
					if (headerInfo != "")
					{
						tresc = tresc + headerInfo + "\n";
					}
					// Each part of opcjeWyboru becomes its own output line. For example, "a\nb"
					// becomes the two lines "a" and "b". A trailing newline in opcjeWyboru leaves
					// an empty last part and so adds one blank line.
					string[] liniaOpcji = opcjeWyboru.Split('\n');
					foreach (string opcja in liniaOpcji)
					{
						tresc = tresc + opcja + "\n";
					}
					tresc = tresc + "\n" + Texts.getText("tabArticles") + "\n";
					tresc = tresc + Texts.getText("tabHeaderText_Name") + ";" + Texts.getText("tabHeaderText_VatRate") + ";" + Texts.getText("tabHeaderText_Quantity") + ";" + Texts.getText("tabHeaderText_Value") + ";\n";
					// Every cell value is written unpadded and followed by ";", so each row ends
					// with a separator, just as the header line does. A cell whose Value is null
					// throws, and the catch turns that into an error report.
					for (int wiersz = 0; wiersz <= dgvArticles.RowCount - 1; wiersz++)
					{
						for (int kolumna = 0; kolumna < dgvArticles.ColumnCount; kolumna++)
						{
							DataGridViewCell komorka = dgvArticles[kolumna, wiersz];
							switch (kolumna)
							{
							case 0:
								tresc = tresc + komorka.Value.ToString() + ";";
								break;
							case 1:
								tresc = tresc + komorka.Value.ToString() + ";";
								break;
							default:
								tresc = tresc + komorka.Value.ToString() + ";";
								break;
							}
						}
						tresc += "\n";
						// Progress receives the zero-based row index, so it reaches RowCount - 1
						// on the last row.
						splash.ustawProgres(wiersz);
					}
					tresc = tresc + "\n\n" + Texts.getText("tabPackages") + "\n";
					tresc = tresc + Texts.getText("tabHeaderText_Name") + ";" + Texts.getText("tabHeaderText_VatRate") + ";" + Texts.getText("tabHeaderText_Quantity") + ";" + Texts.getText("tabHeaderText_Value") + ";\n";
					// Package cells are padded so the columns also line up in a plain text viewer.
					// The name is padded on the right to 40 characters, column 1 is right-aligned
					// to 10, and the rest to 11. Longer values are not cut. This loop does not
					// update the splash.
					for (int wiersz = 0; wiersz <= dgvPackages.RowCount - 1; wiersz++)
					{
						for (int kolumna = 0; kolumna <= dgvPackages.ColumnCount - 1; kolumna++)
						{
							DataGridViewCell komorka = dgvPackages[kolumna, wiersz];
							switch (kolumna)
							{
							case 0:
								tresc = tresc + komorka.Value.ToString().PadRight(40) + ";";
								break;
							case 1:
								tresc = tresc + komorka.Value.ToString().PadLeft(10) + ";";
								break;
							default:
								tresc = tresc + komorka.Value.ToString().PadLeft(11) + ";";
								break;
							}
						}
						tresc += "\n";
					}
					// Writes the whole body in one call with Encoding.Default. The file is created
					// if it does not exist, and appended to otherwise.
					File.AppendAllText(path, tresc, Encoding.Default);
				}
				catch (Exception ex)
				{
					fileFunctions.loguj(ex.ToString());
					bledy = bledy + ex.ToString() + "\n";
				}
				finally
				{
					// finally runs after success and after a caught exception alike, so the form
					// is re-enabled and the splash closed before any message box appears.
					Enabled = true;
					BringToFront();
					Refresh();
					Activate();
					zamknijSplash();
				}
				if (bledy != "")
				{
					blad(Texts.getText("exportErrorsDuringExport") + ":\n" + bledy);
				}
				else
				{
					info(Texts.getText("exportdataSavedSuccessfully"));
				}
				break;
			}
			case 1:
			{
				try
				{
					System.Threading.Thread.Sleep(100);
					// Unlike branch 0, the kind text follows the label with no ";" between them
					// and no date. In this branch the splash is opened inside the try, after the
					// short sleep.
					string tresc = Texts.getText("exportType") + Texts.getText("exportFormSaleDayByDay").Replace("&", "") + "\n";
					pokazSplash(dgvDates.RowCount);
					if (headerInfo != "")
					{
						tresc = tresc + headerInfo + "\n\n";
					}
					// Row names come from column 0 of dgvAllArticles and are sorted, which fixes
					// the order of the output rows. A name's position in nazwy is also its index
					// into linie, sumyIlosci and sumyWartosci.
					List<string> nazwy = new List<string>();
					foreach (DataGridViewRow wiersz in (IEnumerable)dgvAllArticles.Rows)
					{
						nazwy.Add(wiersz.Cells[0].Value.ToString());
					}
					nazwy.Sort();
					// Tabs in the option text are turned into spaces in this branch only (branch 3
					// does the same).
					string[] liniaOpcji = opcjeWyboru.Replace('\t', ' ').Split('\n');
					foreach (string opcja in liniaOpcji)
					{
						tresc = tresc + opcja + "\n";
					}
					// Running per-article totals of quantity and value across all days, written as
					// the last two columns.
					double[] sumyIlosci = new double[nazwy.Count];
					double[] sumyWartosci = new double[nazwy.Count];
					// The date row starts with ";" and adds ";" + date + ";;" for each date. For
					// two dates A and B this gives ";;A;;;B;;", which puts A in column 2 and B in
					// column 5. These are the quantity columns of each day's VAT/quantity/value
					// triple, which follow the name in column 0.
					string naglowekDat = ";";
					foreach (DataGridViewRow wierszDaty in (IEnumerable)dgvDates.Rows)
					{
						naglowekDat = naglowekDat + ";" + wierszDaty.Cells[0].Value.ToString() + ";;";
					}
					tresc = tresc + naglowekDat + "\n";
					// The column header row has the name label, then one VAT/quantity/value triple
					// per date, then the two total labels.
					tresc = tresc + Texts.getText("readFilterName") + ";";
					for (int d = 0; d < dgvDates.RowCount; d++)
					{
						tresc = tresc + Texts.getText("tabHeaderText_VatRate") + ";" + Texts.getText("tabHeaderText_Quantity") + ";" + Texts.getText("tabHeaderText_Value") + ";";
					}
					tresc = tresc + Texts.getText("totalQuantity") + ";" + Texts.getText("totalValue") + "\n";
					// Each line starts as the name plus ";", and then gains one triple per date in
					// dgvDates order.
					string[] linie = new string[nazwy.Count];
					for (int i = 0; i < nazwy.Count; i++)
					{
						linie[i] = nazwy[i] + ";";
					}
					for (int d = 0; d < dgvDates.RowCount; d++)
					{
						// The day's article data comes from the listaDob entry keyed by the date
						// text of row d.
						mSortedDictionary towary = listaDob[dgvDates.Rows[d].Cells[0].Value.ToString()].listaTowarow;
						foreach (string nazwaTowaru in nazwy)
						{
							// IndexOf returns the first match. If names repeat, every copy
							// therefore maps to the first line, which then gets one triple per
							// copy for each day, while the later duplicate lines keep only their
							// name.
							int indeks = nazwy.IndexOf(nazwaTowaru);
							if (towary.ContainsKey(nazwaTowaru))
							{
								liniaParagonowa linia = towary[nazwaTowaru];
								linie[indeks] = linie[indeks] + linia.stawka + ";" + liczbaDouble(linia.ilosc) + ";" + liczbaDouble(linia.wartosc) + ";";
								sumyIlosci[indeks] += linia.ilosc;
								sumyWartosci[indeks] += linia.wartosc;
							}
							else
							{
								// When an article has no sales that day, three empty cells keep
								// the following days' triples under the right headers.
								linie[indeks] += ";;;";
							}
						}
						splash.ustawProgres(d);
						// Lets the splash repaint while the loop runs on the UI thread.
						Application.DoEvents();
					}
					for (int i = 0; i < linie.Length; i++)
					{
						// Totals are appended without a trailing ";", so each data row ends after
						// the total value, matching the header row, which also ends without one.
						linie[i] = string.Concat(linie[i], liczbaDouble(sumyIlosci[i]), ";", liczbaDouble(sumyWartosci[i]));
					}
					for (int i = 0; i < linie.Length; i++)
					{
						tresc = tresc + linie[i] + "\n";
					}
					File.AppendAllText(path, tresc, Encoding.Default);
				}
				catch (Exception ex)
				{
					fileFunctions.loguj(ex.ToString());
					bledy = bledy + ex.ToString() + "\n";
				}
				finally
				{
					Enabled = true;
					Refresh();
					BringToFront();
					Activate();
					zamknijSplash();
				}
				if (bledy != "")
				{
					blad(Texts.getText("exportErrorsDuringExport") + ":\n" + bledy);
				}
				else
				{
					info(Texts.getText("exportdataSavedSuccessfully"));
				}
				break;
			}
			case 2:
			{
				// The splash is sized by dgvAllArticles, the grid of totals for the whole period.
				pokazSplash(dgvAllArticles.Rows.Count);
				try
				{
					System.Threading.Thread.Sleep(300);
					string tresc = Texts.getText("exportType") + Texts.getText("exportFormTotalSale").Replace("&", "") + "\n";
					if (headerInfo != "")
					{
						tresc = tresc + headerInfo + "\n\n";
					}
					string[] liniaOpcji = opcjeWyboru.Split('\n');
					foreach (string opcja in liniaOpcji)
					{
						tresc = tresc + opcja + "\n";
					}
					tresc = tresc + "\n" + Texts.getText("tabArticles") + "\n";
					tresc = tresc + Texts.getText("tabHeaderText_Name") + ";" + Texts.getText("tabHeaderText_VatRate") + ";" + Texts.getText("tabHeaderText_Quantity") + ";" + Texts.getText("tabHeaderText_Value") + ";\n";
					// Same article table as in branch 0, but taken from the whole-period grid and
					// with no package section.
					for (int wiersz = 0; wiersz <= dgvAllArticles.RowCount - 1; wiersz++)
					{
						for (int kolumna = 0; kolumna < dgvAllArticles.ColumnCount; kolumna++)
						{
							DataGridViewCell komorka = dgvAllArticles[kolumna, wiersz];
							switch (kolumna)
							{
							case 0:
								tresc = tresc + komorka.Value.ToString() + ";";
								break;
							case 1:
								tresc = tresc + komorka.Value.ToString() + ";";
								break;
							default:
								tresc = tresc + komorka.Value.ToString() + ";";
								break;
							}
						}
						tresc += "\n";
						splash.ustawProgres(wiersz);
					}
					File.AppendAllText(path, tresc, Encoding.Default);
				}
				catch (Exception ex)
				{
					fileFunctions.loguj(ex.ToString());
					bledy = bledy + ex.ToString() + "\n";
				}
				finally
				{
					Enabled = true;
					BringToFront();
					Refresh();
					Activate();
					zamknijSplash();
				}
				if (bledy != "")
				{
					blad(Texts.getText("exportErrorsDuringExport") + ":\n" + bledy);
				}
				else
				{
					info(Texts.getText("exportdataSavedSuccessfully"));
				}
				break;
			}
			case 3:
			{
				try
				{
					System.Threading.Thread.Sleep(100);
					string tresc = Texts.getText("exportType") + Texts.getText("exportFormPackagesDayByDay").Replace("&", "") + "\n";
					pokazSplash(dgvDates.RowCount);
					if (headerInfo != "")
					{
						tresc = tresc + headerInfo + "\n\n";
					}
					// Same layout as branch 1, except that the names come from dgvAllPackages and
					// each day's data from listaOpakowan.
					List<string> nazwy = new List<string>();
					foreach (DataGridViewRow wiersz in (IEnumerable)dgvAllPackages.Rows)
					{
						nazwy.Add(wiersz.Cells[0].Value.ToString());
					}
					nazwy.Sort();
					string[] liniaOpcji = opcjeWyboru.Replace('\t', ' ').Split('\n');
					foreach (string opcja in liniaOpcji)
					{
						tresc = tresc + opcja + "\n";
					}
					double[] sumyIlosci = new double[nazwy.Count];
					double[] sumyWartosci = new double[nazwy.Count];
					string naglowekDat = ";";
					foreach (DataGridViewRow wierszDaty in (IEnumerable)dgvDates.Rows)
					{
						naglowekDat = naglowekDat + ";" + wierszDaty.Cells[0].Value.ToString() + ";;";
					}
					tresc = tresc + naglowekDat + "\n";
					tresc = tresc + Texts.getText("readFilterName") + ";";
					for (int d = 0; d < dgvDates.RowCount; d++)
					{
						tresc = tresc + Texts.getText("tabHeaderText_VatRate") + ";" + Texts.getText("tabHeaderText_Quantity") + ";" + Texts.getText("tabHeaderText_Value") + ";";
					}
					tresc = tresc + Texts.getText("totalQuantity") + ";" + Texts.getText("totalValue") + "\n";
					string[] linie = new string[nazwy.Count];
					for (int i = 0; i < nazwy.Count; i++)
					{
						linie[i] = nazwy[i] + ";";
					}
					for (int d = 0; d < dgvDates.RowCount; d++)
					{
						// The day's package data comes from the listaDob entry keyed by the date
						// text of row d.
						mSortedDictionary opakowania = listaDob[dgvDates.Rows[d].Cells[0].Value.ToString()].listaOpakowan;
						foreach (string nazwaOpakowania in nazwy)
						{
							int indeks = nazwy.IndexOf(nazwaOpakowania);
							if (opakowania.ContainsKey(nazwaOpakowania))
							{
								liniaParagonowa linia = opakowania[nazwaOpakowania];
								linie[indeks] = linie[indeks] + linia.stawka + ";" + liczbaDouble(linia.ilosc) + ";" + liczbaDouble(linia.wartosc) + ";";
								sumyIlosci[indeks] += linia.ilosc;
								sumyWartosci[indeks] += linia.wartosc;
							}
							else
							{
								// Three empty cells keep the columns aligned for a package absent
								// on this day.
								linie[indeks] += ";;;";
							}
						}
						splash.ustawProgres(d);
						Application.DoEvents();
					}
					for (int i = 0; i < linie.Length; i++)
					{
						linie[i] = string.Concat(linie[i], liczbaDouble(sumyIlosci[i]), ";", liczbaDouble(sumyWartosci[i]));
					}
					for (int i = 0; i < linie.Length; i++)
					{
						tresc = tresc + linie[i] + "\n";
					}
					File.AppendAllText(path, tresc, Encoding.Default);
				}
				catch (Exception ex)
				{
					fileFunctions.loguj(ex.ToString());
					bledy = bledy + ex.ToString() + "\n";
				}
				finally
				{
					Enabled = true;
					Refresh();
					BringToFront();
					Activate();
					zamknijSplash();
				}
				if (bledy != "")
				{
					blad(Texts.getText("exportErrorsDuringExport") + ":\n" + bledy);
				}
				else
				{
					info(Texts.getText("exportdataSavedSuccessfully"));
				}
				break;
			}
			case 4:
			{
				// The splash is sized by dgvAllPackages, whose rows this branch writes.
				pokazSplash(dgvAllPackages.Rows.Count);
				try
				{
					System.Threading.Thread.Sleep(300);
					string tresc = Texts.getText("exportType") + Texts.getText("exportFormTotalPackages").Replace("&", "") + "\n";
					if (headerInfo != "")
					{
						tresc = tresc + headerInfo + "\n\n";
					}
					string[] liniaOpcji = opcjeWyboru.Split('\n');
					foreach (string opcja in liniaOpcji)
					{
						tresc = tresc + opcja + "\n";
					}
					tresc = tresc + "\n" + Texts.getText("tabPackages") + "\n";
					tresc = tresc + Texts.getText("tabHeaderText_Name") + ";" + Texts.getText("tabHeaderText_VatRate") + ";" + Texts.getText("tabHeaderText_Quantity") + ";" + Texts.getText("tabHeaderText_Value") + ";\n";
					// The package table is written unpadded here, unlike the package section of
					// branch 0.
					for (int wiersz = 0; wiersz <= dgvAllPackages.RowCount - 1; wiersz++)
					{
						for (int kolumna = 0; kolumna < dgvAllPackages.ColumnCount; kolumna++)
						{
							DataGridViewCell komorka = dgvAllPackages[kolumna, wiersz];
							switch (kolumna)
							{
							case 0:
								tresc = tresc + komorka.Value.ToString() + ";";
								break;
							case 1:
								tresc = tresc + komorka.Value.ToString() + ";";
								break;
							default:
								tresc = tresc + komorka.Value.ToString() + ";";
								break;
							}
						}
						tresc += "\n";
						splash.ustawProgres(wiersz);
					}
					File.AppendAllText(path, tresc, Encoding.Default);
				}
				catch (Exception ex)
				{
					fileFunctions.loguj(ex.ToString());
					bledy = bledy + ex.ToString() + "\n";
				}
				finally
				{
					Enabled = true;
					BringToFront();
					Refresh();
					Activate();
					zamknijSplash();
				}
				if (bledy != "")
				{
					blad(Texts.getText("exportErrorsDuringExport") + ":\n" + bledy);
				}
				else
				{
					info(Texts.getText("exportdataSavedSuccessfully"));
				}
				break;
			}
			case 5:
			{
				// The lookup and the splash setup run before the try. The splash maximum is the
				// number of receipts on the selected day.
				string currentDate = dgvDates.CurrentRow.Cells[0].Value.ToString();
				obiektDaty dzien = listaDob[currentDate];
				int liczbaParagonow = dzien.paragony.Count;
				pokazSplash(liczbaParagonow);
				try
				{
					string tresc = Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesInChosenDay").Replace("&", "") + "\n";
					System.Threading.Thread.Sleep(100);
					if (headerInfo != "")
					{
						tresc = tresc + headerInfo + "\n\n";
					}
					string[] liniaOpcji = opcjeWyboru.Split('\n');
					foreach (string opcja in liniaOpcji)
					{
						tresc = tresc + opcja + "\n";
					}
					// A ten-column header: PLU, name, VAT, quantity, price, value, date, time,
					// number and sale type.
					tresc = tresc + "\n" + Texts.getText("pluNumber") + ";" + Texts.getText("tabHeaderText_Name") + ";" + Texts.getText("tabHeaderText_VatRate") + ";" + Texts.getText("tabHeaderText_Quantity") + ";" + Texts.getText("receiptPrice") + ";" + Texts.getText("tabHeaderText_Value") + ";" + Texts.getText("receiptDate") + ";" + Texts.getText("receiptTime") + ";" + Texts.getText("receiptNumber") + ";" + Texts.getText("saleType") + "\n";
					int licznik = 0;
					// One CSV row is written per line of each receipt. licznik counts receipts
					// from 1 and drives the progress.
					foreach (Paragon paragon in dzien.paragony.Values)
					{
						licznik++;
						foreach (liniaParagonowa linia in paragon)
						{
							// Numbers go through liczbaDouble. The last column is whatever
							// TY.opisTypu returns for typSprzedazy.
							tresc = tresc + linia.numerPLU + ";" + linia.nazwa + ";" + linia.stawka + ";" + liczbaDouble(linia.ilosc) + ";" + liczbaDouble(linia.cena) + ";" + liczbaDouble(linia.wartosc) + ";" + linia.data() + ";" + linia.godzina() + ";" + linia.numer + ";" + TY.opisTypu(linia.typSprzedazy) + "\n";
						}
						splash.ustawProgres(licznik);
					}
					File.AppendAllText(path, tresc, Encoding.Default);
				}
				catch (Exception ex)
				{
					fileFunctions.loguj(ex.ToString());
					bledy = bledy + ex.ToString() + "\n";
				}
				finally
				{
					Enabled = true;
					BringToFront();
					Refresh();
					Activate();
					zamknijSplash();
				}
				if (bledy != "")
				{
					blad(Texts.getText("exportErrorsDuringExport") + ":\n" + bledy);
				}
				else
				{
					info(Texts.getText("exportdataSavedSuccessfully"));
				}
				break;
			}
			case 6:
				try
				{
					string tresc = Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesDayByDay").Replace("&", "") + "\n";
					System.Threading.Thread.Sleep(100);
					if (headerInfo != "")
					{
						tresc = tresc + headerInfo + "\n\n";
					}
					string[] liniaOpcji = opcjeWyboru.Split('\n');
					foreach (string opcja in liniaOpcji)
					{
						tresc = tresc + opcja + "\n";
					}
					// The splash maximum is the number of dates, and progress receives the day
					// index d after each receipt.
					pokazSplash(dgvDates.RowCount);
					for (int d = 0; d < dgvDates.RowCount; d++)
					{
						string currentDate = dgvDates.Rows[d].Cells[0].Value.ToString();
						obiektDaty dzien = listaDob[currentDate];
						int liczbaParagonow = dzien.paragony.Count;
						// Each day gets its own block: two blank lines, the date in the third
						// column, a blank line, and then a repeated header.
						tresc = tresc + "\n\n;;" + currentDate + "\n";
						tresc = tresc + "\n" + Texts.getText("pluNumber") + ";" + Texts.getText("tabHeaderText_Name") + ";" + Texts.getText("tabHeaderText_VatRate") + ";" + Texts.getText("tabHeaderText_Quantity") + ";" + Texts.getText("receiptPrice") + ";" + Texts.getText("tabHeaderText_Value") + ";" + Texts.getText("receiptDate") + ";" + Texts.getText("receiptTime") + ";" + Texts.getText("receiptNumber") + ";" + Texts.getText("saleType") + "\n";
						int licznik = 0;
						foreach (Paragon paragon in dzien.paragony.Values)
						{
							licznik++;
							foreach (liniaParagonowa linia in paragon)
							{
								// Rows in this branch end with "\r\n", while all other lines in
								// the file end with "\n".
								tresc = tresc + linia.numerPLU + ";" + linia.nazwa + ";" + linia.stawka + ";" + liczbaDouble(linia.ilosc) + ";" + liczbaDouble(linia.cena) + ";" + liczbaDouble(linia.wartosc) + ";" + linia.data() + ";" + linia.godzina() + ";" + linia.numer + ";" + TY.opisTypu(linia.typSprzedazy) + "\r\n";
							}
							splash.ustawProgres(d);
						}
					}
					File.AppendAllText(path, tresc, Encoding.Default);
				}
				catch (Exception ex)
				{
					fileFunctions.loguj(ex.ToString());
					bledy = bledy + ex.ToString() + "\n";
				}
				finally
				{
					Enabled = true;
					BringToFront();
					Refresh();
					Activate();
					zamknijSplash();
				}
				if (bledy != "")
				{
					blad(Texts.getText("exportErrorsDuringExport") + ":\n" + bledy);
				}
				else
				{
					info(Texts.getText("exportdataSavedSuccessfully"));
				}
				break;
			case 7:
				try
				{
					string tresc = Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesAltogether").Replace("&", "") + "\n";
					System.Threading.Thread.Sleep(100);
					if (headerInfo != "")
					{
						tresc = tresc + headerInfo + "\n\n";
					}
					string[] liniaOpcji = opcjeWyboru.Split('\n');
					foreach (string opcja in liniaOpcji)
					{
						tresc = tresc + opcja + "\n";
					}
					pokazSplash(dgvDates.RowCount);
					// A single header is written, followed by every day's receipt lines in
					// dgvDates order with no separators. Only the date column tells the days
					// apart.
					tresc = tresc + "\n" + Texts.getText("pluNumber") + ";" + Texts.getText("tabHeaderText_Name") + ";" + Texts.getText("tabHeaderText_VatRate") + ";" + Texts.getText("tabHeaderText_Quantity") + ";" + Texts.getText("receiptPrice") + ";" + Texts.getText("tabHeaderText_Value") + ";" + Texts.getText("receiptDate") + ";" + Texts.getText("receiptTime") + ";" + Texts.getText("receiptNumber") + ";" + Texts.getText("saleType") + "\n";
					for (int d = 0; d < dgvDates.RowCount; d++)
					{
						string currentDate = dgvDates.Rows[d].Cells[0].Value.ToString();
						obiektDaty dzien = listaDob[currentDate];
						int licznik = 0;
						foreach (Paragon paragon in dzien.paragony.Values)
						{
							licznik++;
							foreach (liniaParagonowa linia in paragon)
							{
								tresc = tresc + linia.numerPLU + ";" + linia.nazwa + ";" + linia.stawka + ";" + liczbaDouble(linia.ilosc) + ";" + liczbaDouble(linia.cena) + ";" + liczbaDouble(linia.wartosc) + ";" + linia.data() + ";" + linia.godzina() + ";" + linia.numer + ";" + TY.opisTypu(linia.typSprzedazy) + "\n";
							}
							// Progress receives the day index d, so it stays at the same value for
							// all of that day's receipts.
							splash.ustawProgres(d);
						}
					}
					File.AppendAllText(path, tresc, Encoding.Default);
				}
				catch (Exception ex)
				{
					fileFunctions.loguj(ex.ToString());
					bledy = bledy + ex.ToString() + "\n";
				}
				finally
				{
					Enabled = true;
					BringToFront();
					Refresh();
					Activate();
					zamknijSplash();
				}
				if (bledy != "")
				{
					blad(Texts.getText("exportErrorsDuringExport") + ":\n" + bledy);
				}
				else
				{
					info(Texts.getText("exportdataSavedSuccessfully"));
				}
				break;
			}
		}
	}
}
