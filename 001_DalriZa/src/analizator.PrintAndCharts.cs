/*
 * Builds reports and charts from the sales data loaded into the form. The print handler asks the
 * user which report to make, then walks either the visible grids or the per-day objects in
 * listaDob (keyed by the date text in the first cell of dgvDates) and joins everything into one
 * fixed-width text, which it prints. The chart handlers add up values per hour, per date or per
 * article and open a Wykres dialog with matching label and value arrays. The price-history
 * handlers read the article name from the grid on the active tab and filter listaZmianCen. Most
 * handlers read dgvDates.CurrentRow, so a date must be selected.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Ionic.Zip;

namespace DalriZa
{
	public partial class analizator : Form
	{
		/// <summary>
		/// Builds a plain-text report and prints it. The index returned by wybierzTypIPlik picks
		/// one of eight layouts, and a non-empty filtr is copied under the heading. The columns use
		/// alignment widths (name left-aligned in 40 characters, numbers right-aligned in 10), so
		/// they only line up because the text is later shown in Courier New. A splash progress bar
		/// is sized before each loop and advanced inside it, and it is closed before printing.
		/// </summary>
		private void drukowanieToolButton_Click(object sender, EventArgs e)
		{
			string fileName;
			int indeks;
			string filtr = "";
			// When this returns false the user cancelled, and nothing is built or printed.
			if (wybierzTypIPlik("", out fileName, out indeks, ref filtr, true))
			{
				string text = "";
				switch (indeks)
				{
				case 0:
				{
					pokazSplash(dgvArticles.RowCount);
					// Removes "&" from the localized labels, since the same strings are used as
					// menu and button captions where "&" marks the access key.
					text = text + Texts.getText("exportFormExportButton").Replace("&", "") + ": " + Texts.getText("exportType") + Texts.getText("exportFormChosenDay").Replace("&", "") + ": " + dgvDates.CurrentRow.Cells[0].Value.ToString() + "\n\n";
					if (filtr != "")
					{
						text = text + filtr + "\n\n";
					}
					text = text + Texts.getText("tabArticles") + "\n\n";
					text += $"   \t{Texts.getText("tabHeaderText_Name"),-40} | {Texts.getText("tabHeaderText_VatRate"),10} | {Texts.getText("tabHeaderText_Quantity"),10} | {Texts.getText("tabHeaderText_Value"),10}\n";
					// Copies the visible article grid cell by cell, so the report matches what the
					// grid shows after filtering. Cells 0 to 3 are name, VAT rate, quantity and
					// value, in the same order as the header line.
					for (int i = 0; i < dgvArticles.RowCount; i++)
					{
						DataGridViewRow dataGridViewRow = dgvArticles.Rows[i];
						text += $"{i + 1})\t{dataGridViewRow.Cells[0].Value.ToString(),-40} | {dataGridViewRow.Cells[1].Value,10} | {dataGridViewRow.Cells[2].Value,10} | {dataGridViewRow.Cells[3].Value,10}\n";
						splash.ustawProgres(i);
					}
					// The packages section, with its own header, is added only when the packages
					// grid has rows, and these rows do not advance the progress bar.
					if (dgvPackages.RowCount > 0)
					{
						text = text + "\n\n" + Texts.getText("tabPackages") + "\n\n";
						text += $"   \t{Texts.getText("tabHeaderText_Name"),-40} | {Texts.getText("tabHeaderText_VatRate"),10} | {Texts.getText("tabHeaderText_Quantity"),10} | {Texts.getText("tabHeaderText_Value"),10}\n";
						for (int j = 0; j < dgvPackages.RowCount; j++)
						{
							DataGridViewRow dataGridViewRow = dgvPackages.Rows[j];
							text += $"{j + 1})\t{dataGridViewRow.Cells[0].Value.ToString(),-40} | {dataGridViewRow.Cells[1].Value,10} | {dataGridViewRow.Cells[2].Value,10} | {dataGridViewRow.Cells[3].Value,10}\n";
						}
					}
					break;
				}
				case 1:
				{
					pokazSplash(dgvDates.RowCount);
					text = text + Texts.getText("exportFormExportButton").Replace("&", "") + ": " + Texts.getText("exportType") + Texts.getText("exportFormSaleDayByDay").Replace("&", "") + "\n\n";
					if (filtr != "")
					{
						text = text + filtr + "\n\n";
					}
					// Day by day: for each listed date this reads the stored listaTowarow for that
					// day, not a grid. The line counter num starts again at 1 for each day.
					for (int i = 0; i < dgvDates.RowCount; i++)
					{
						int num = 1;
						string text2 = dgvDates.Rows[i].Cells[0].Value.ToString();
						mSortedDictionary mSortedDictionary = listaDob[text2].listaTowarow;
						text = text + "\n" + text2 + "\n";
						text += $"   \t{Texts.getText("tabHeaderText_Name"),-40} | {Texts.getText("tabHeaderText_VatRate"),10} | {Texts.getText("tabHeaderText_Quantity"),10} | {Texts.getText("tabHeaderText_Value"),10}\n";
						foreach (liniaParagonowa value in mSortedDictionary.Values)
						{
							// Quantity and value go through liczbaDouble, while the grid-based
							// cases print cell values as they stand.
							text += $"{num++})\t{value.nazwa,-40} | {value.stawka,10} | {liczbaDouble(value.ilosc),10} | {liczbaDouble(value.wartosc),10}\n";
						}
						splash.ustawProgres(i);
					}
					break;
				}
				case 2:
				{
					pokazSplash(dgvAllArticles.RowCount);
					text = text + Texts.getText("exportFormExportButton").Replace("&", "") + ": " + Texts.getText("exportType") + Texts.getText("exportFormTotalSale").Replace("&", "") + "\n\n";
					if (filtr != "")
					{
						text = text + filtr + "\n\n";
					}
					text += $"   \t{Texts.getText("tabHeaderText_Name"),-40} | {Texts.getText("tabHeaderText_VatRate"),10} | {Texts.getText("tabHeaderText_Quantity"),10} | {Texts.getText("tabHeaderText_Value"),10}\n";
					for (int i = 0; i < dgvAllArticles.RowCount; i++)
					{
						DataGridViewRow dataGridViewRow = dgvAllArticles.Rows[i];
						text += $"{i + 1})\t{dataGridViewRow.Cells[0].Value.ToString(),-40} | {dataGridViewRow.Cells[1].Value,10} | {dataGridViewRow.Cells[2].Value,10} | {dataGridViewRow.Cells[3].Value,10}\n";
						splash.ustawProgres(i);
					}
					break;
				}
				case 3:
				{
					pokazSplash(dgvDates.RowCount);
					text = text + Texts.getText("exportFormExportButton").Replace("&", "") + ": " + Texts.getText("exportType") + Texts.getText("exportFormPackagesDayByDay").Replace("&", "") + "\n\n";
					if (filtr != "")
					{
						text = text + filtr + "\n\n";
					}
					for (int i = 0; i < dgvDates.RowCount; i++)
					{
						int num = 1;
						string text2 = dgvDates.Rows[i].Cells[0].Value.ToString();
						// Same as case 1, but uses each day's packaging list (listaOpakowan).
						mSortedDictionary mSortedDictionary2 = listaDob[text2].listaOpakowan;
						text = text + "\n" + text2 + "\n";
						text += $"   \t{Texts.getText("tabHeaderText_Name"),-40} | {Texts.getText("tabHeaderText_VatRate"),10} | {Texts.getText("tabHeaderText_Quantity"),10} | {Texts.getText("tabHeaderText_Value"),10}\n";
						foreach (liniaParagonowa value2 in mSortedDictionary2.Values)
						{
							text += $"{num++})\t{value2.nazwa,-40} | {value2.stawka,10} | {liczbaDouble(value2.ilosc),10} | {liczbaDouble(value2.wartosc),10}\n";
						}
						splash.ustawProgres(i);
					}
					break;
				}
				case 4:
				{
					pokazSplash(dgvAllPackages.RowCount);
					text = text + Texts.getText("exportFormExportButton").Replace("&", "") + ": " + Texts.getText("exportType") + Texts.getText("exportFormTotalPackages").Replace("&", "") + "\n\n";
					if (filtr != "")
					{
						text = text + filtr + "\n\n";
					}
					text += $"   \t{Texts.getText("tabHeaderText_Name"),-40} | {Texts.getText("tabHeaderText_VatRate"),10} | {Texts.getText("tabHeaderText_Quantity"),10} | {Texts.getText("tabHeaderText_Value"),10}\n";
					for (int i = 0; i < dgvAllPackages.RowCount; i++)
					{
						DataGridViewRow dataGridViewRow = dgvAllPackages.Rows[i];
						text += $"{i + 1})\t{dataGridViewRow.Cells[0].Value.ToString(),-40} | {dataGridViewRow.Cells[1].Value,10} | {dataGridViewRow.Cells[2].Value,10} | {dataGridViewRow.Cells[3].Value,10}\n";
						splash.ustawProgres(i);
					}
					break;
				}
				case 5:
				{
					// Receipt lines for the selected day only. The progress bar counts receipts,
					// not dates, so its maximum is the receipt count of that day.
					string text3 = dgvDates.CurrentRow.Cells[0].Value.ToString();
					obiektDaty obiektDaty = listaDob[text3];
					int count = obiektDaty.paragony.Count;
					pokazSplash(count);
					text = text + Texts.getText("exportFormExportButton").Replace("&", "") + ": " + Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesInChosenDay").Replace("&", "") + ": " + text3 + "\n\n";
					if (filtr != "")
					{
						text = text + filtr + "\n\n";
					}
					int num = 0;
					// Each receipt line takes two text lines, with PLU, name, rate, quantity,
					// price, value and date on the first, and time, receipt number and sale type
					// on the second. This header mirrors that split.
					text += $"{Texts.getText("pluNumber"),-5}|{Texts.getText("tabHeaderText_Name"),-40}|{Texts.getText("tabHeaderText_VatRate"),10}|{Texts.getText("tabHeaderText_Quantity"),10}|{Texts.getText("receiptPrice"),10}|{Texts.getText("tabHeaderText_Value"),10}|{Texts.getText("receiptDate"),10}\n{Texts.getText("receiptTime"),15}|{Texts.getText("receiptNumber"),10}|{Texts.getText("saleType"),10}\n";
					foreach (Paragon value3 in obiektDaty.paragony.Values)
					{
						foreach (liniaParagonowa item in value3)
						{
							// The trailing blank line keeps one two-line entry apart from the
							// next.
							text += $"{item.numerPLU,-5}|{item.nazwa,-40}|{item.stawka,10}|{liczbaDouble(item.ilosc),10}|{liczbaDouble(item.cena),10}|{liczbaDouble(item.wartosc),10}|{item.data(),10}\n{item.godzina(),15}|{item.numer,10}|{TY.opisTypu(item.typSprzedazy),10}\n\n";
						}
						splash.ustawProgres(num++);
					}
					break;
				}
				case 6:
				{
					text = text + Texts.getText("exportFormExportButton").Replace("&", "") + ": " + Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesDayByDay").Replace("&", "") + "\n\n";
					if (filtr != "")
					{
						text = text + filtr + "\n\n";
					}
					pokazSplash(dgvDates.RowCount);
					int num = 0;
					// Every date gets its own heading and column header. Progress advances once
					// per date, however many receipts that date has.
					foreach (DataGridViewRow row in dgvDates.Rows)
					{
						string text2 = row.Cells[0].Value.ToString();
						obiektDaty obiektDaty2 = listaDob[text2];
						text = text + "\n" + text2 + "\n\n";
						text += $"{Texts.getText("pluNumber"),-5}|{Texts.getText("tabHeaderText_Name"),-40}|{Texts.getText("tabHeaderText_VatRate"),10}|{Texts.getText("tabHeaderText_Quantity"),10}|{Texts.getText("receiptPrice"),10}|{Texts.getText("tabHeaderText_Value"),10}|{Texts.getText("receiptDate"),10}\n{Texts.getText("receiptTime"),15}|{Texts.getText("receiptNumber"),10}|{Texts.getText("saleType"),10}\n";
						foreach (Paragon value4 in obiektDaty2.paragony.Values)
						{
							foreach (liniaParagonowa item2 in value4)
							{
								text += $"{item2.numerPLU,-5}|{item2.nazwa,-40}|{item2.stawka,10}|{liczbaDouble(item2.ilosc),10}|{liczbaDouble(item2.cena),10}|{liczbaDouble(item2.wartosc),10}|{item2.data(),10}\n{item2.godzina(),15}|{item2.numer,10}|{TY.opisTypu(item2.typSprzedazy),10}\n\n";
							}
						}
						splash.ustawProgres(num++);
					}
					break;
				}
				case 7:
				{
					text = text + Texts.getText("exportFormExportButton").Replace("&", "") + ": " + Texts.getText("exportType") + Texts.getText("exportFormReceiptLinesAltogether").Replace("&", "") + "\n\n";
					if (filtr != "")
					{
						text = text + filtr + "\n\n";
					}
					pokazSplash(dgvDates.RowCount);
					// Unlike case 6, the column header is written once, and all days' lines follow
					// under it with no date headings.
					text += $"{Texts.getText("pluNumber"),-5}|{Texts.getText("tabHeaderText_Name"),-40}|{Texts.getText("tabHeaderText_VatRate"),10}|{Texts.getText("tabHeaderText_Quantity"),10}|{Texts.getText("receiptPrice"),10}|{Texts.getText("tabHeaderText_Value"),10}|{Texts.getText("receiptDate"),10}\n{Texts.getText("receiptTime"),15}|{Texts.getText("receiptNumber"),10}|{Texts.getText("saleType"),10}\n";
					int num = 0;
					foreach (DataGridViewRow row2 in dgvDates.Rows)
					{
						foreach (Paragon value5 in listaDob[row2.Cells[0].Value.ToString()].paragony.Values)
						{
							foreach (liniaParagonowa item3 in value5)
							{
								text += $"{item3.numerPLU,-5}|{item3.nazwa,-40}|{item3.stawka,10}|{liczbaDouble(item3.ilosc),10}|{liczbaDouble(item3.cena),10}|{liczbaDouble(item3.wartosc),10}|{item3.data(),10}\n{item3.godzina(),15}|{item3.numer,10}|{TY.opisTypu(item3.typSprzedazy),10}\n\n";
							}
						}
						splash.ustawProgres(num++);
					}
					break;
				}
				}
				// Reads the splash flag before zamknijSplash runs.
				bool wynik = splash.koniec;
				RichTextBoxEx richTextBoxEx = new RichTextBoxEx();
				richTextBoxEx.LanguageOption = RichTextBoxLanguageOptions.AutoKeyboard;
				// A monospaced font is needed for the padded columns to line up on paper.
				richTextBoxEx.Font = new Font("Courier New", 9f, FontStyle.Regular);
				richTextBoxEx.Text = text;
				zamknijSplash();
				// Brings this form back to the front after the splash closes and before the print
				// step starts.
				Activate();
				richTextBoxEx.Print(true);
			}
		}

		/// <summary>
		/// Opens the chart menu at the mouse pointer. Its item captions are set in menuBars_Opening
		/// just before it appears.
		/// </summary>
		private void chartsButton_Click(object sender, EventArgs e)
		{
			menuBars.Show(MousePosition);
		}

		private void analizator_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// Sets the chart menu captions each time it opens. The selected date is appended as "
		/// (date)". The two per-article price-history items, and toolStripMenuItem10, appear only
		/// when the active tab is one of the two article tabs and that grid has a current row to
		/// give an article name. On any other tab they stay hidden.
		/// </summary>
		private void menuBars_Opening(object sender, CancelEventArgs e)
		{
			string str = " (" + dgvDates.CurrentRow.Cells[0].Value + ")";
			string text = "";
			if (taby.SelectedTab == tabArticle && dgvArticles.CurrentRow != null)
			{
				text = dgvArticles.CurrentRow.Cells[0].Value.ToString();
			}
			if (taby.SelectedTab == tabAllArticles && dgvAllArticles.CurrentCell != null)
			{
				text = dgvAllArticles.CurrentRow.Cells[0].Value.ToString();
			}
			// An empty name means no article is available, so the article-specific entries are
			// hidden instead of showing a caption with no name in it.
			if (text == "")
			{
				historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem.Visible = false;
				historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem.Visible = false;
				toolStripMenuItem10.Visible = false;
			}
			else
			{
				historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem.Visible = true;
				historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem.Visible = true;
				toolStripMenuItem10.Visible = true;
				historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem.Text = Texts.getText("chartMenuDayHourArticleHistory") + " \"" + text + "\"" + str;
				historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem.Text = Texts.getText("chartMenuWholePeriodArticleHistory") + " \"" + text + "\" ";
			}
			godzinowyDlaWybranejDobyToolStripMenuItem.Text = Texts.getText("chartMenuDayHourSale") + str;
			bestselleryToolStripMenuItem.Text = Texts.getText("chartMenuDayBestsellers") + str;
			ilośćParagonówToolStripMenuItem.Text = Texts.getText("chartMenuDayHourReceipts") + str;
		}

		/// <summary>
		/// Charts the selected day's sales value per hour. Lines where opakowanie() is true are
		/// skipped, so packaging does not count. Each line adds to bucket dataGodzina.Hour (0 to
		/// 23). Bucket labels are "0" to "23".
		/// </summary>
		private void godzinowyDlaWybranejDobyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			obiektDaty obiektDaty = listaDob[dgvDates.CurrentRow.Cells[0].Value.ToString()];
			double[] array = new double[24];
			foreach (Paragon value in obiektDaty.paragony.Values)
			{
				foreach (liniaParagonowa item in value)
				{
					if (!item.opakowanie())
					{
						array[item.dataGodzina.Hour] += item.wartosc;
					}
				}
			}
			// Rounds only after all sums are done, so each bar shows two decimals without rounding
			// every single addition. For example, 12.345 + 0.004 = 12.349, shown as 12.35.
			for (int i = 0; i < array.Length; i++)
			{
				array[i] = Math.Round(array[i], 2);
			}
			string title = Texts.getText("chartMenuDayHourSale").Replace("&", "") + " " + dgvDates.CurrentRow.Cells[0].Value.ToString();
			string[] array2 = new string[24];
			for (int j = 0; j < array2.Length; j++)
			{
				array2[j] = j.ToString();
			}
			new Wykres(array2, array, title).ShowDialog(this);
		}

		private void dobowyDlaCałegoOkresuToolStripMenuItem_Click(object sender, EventArgs e)
		{
			// Charts the total article value per listed date, using each day's listaTowarow.
			// Packaging is left out because listaOpakowan is never read. These sums are not
			// rounded.
			double[] array = new double[dgvDates.RowCount];
			string[] array2 = new string[dgvDates.RowCount];
			for (int i = 0; i < dgvDates.RowCount; i++)
			{
				array2[i] = dgvDates.Rows[i].Cells[0].Value.ToString();
				foreach (liniaParagonowa value in listaDob[array2[i]].listaTowarow.Values)
				{
					array[i] += value.wartosc;
				}
			}
			new Wykres(array2, array, Texts.getText("chartMenuWholePeriodSale").Replace("&", "")).ShowDialog(this);
		}

		/// <summary>
		/// Charts how many receipts fall in each hour of the selected day. Each Paragon adds 1 to
		/// the bucket at godzina(), so that value has to be between 0 and 23 to fit the 24-element
		/// array.
		/// </summary>
		private void ilośćParagonówToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string text = dgvDates.CurrentRow.Cells[0].Value.ToString();
			obiektDaty obiektDaty = listaDob[text];
			double[] array = new double[24];
			foreach (Paragon value2 in obiektDaty.paragony.Values)
			{
				array[value2.godzina()]++;
			}
			string title = Texts.getText("chartMenuDayHourReceipts").Replace("&", "") + " (" + text + ")";
			string[] array2 = new string[24];
			for (int i = 0; i < array2.Length; i++)
			{
				array2[i] = i.ToString();
			}
			new Wykres(array2, array, title).ShowDialog(this);
		}

		private void iloscParagonowWCalymOkresieMenuItem_Click(object sender, EventArgs e)
		{
			// One bar per listed date, whose height is the number of receipts stored for that day.
			double[] array = new double[dgvDates.RowCount];
			string[] array2 = new string[dgvDates.RowCount];
			for (int i = 0; i < dgvDates.RowCount; i++)
			{
				array2[i] = dgvDates.Rows[i].Cells[0].Value.ToString();
				array[i] = listaDob[array2[i]].paragony.Count;
			}
			new Wykres(array2, array, Texts.getText("chartMenuWholePeriodReceipts").Replace("&", "")).ShowDialog(this);
		}

		/// <summary>
		/// Charts the top articles of the selected day by quantity (cell 2 of the article grid).
		/// The cell text is parsed with double.Parse, so it must be readable as a number in the
		/// current culture.
		/// </summary>
		private void bestselleryToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<nv> list = new List<nv>();
			foreach (DataGridViewRow row in dgvArticles.Rows)
			{
				nv item = default(nv);
				item.name = row.Cells[0].Value.ToString();
				item.value = double.Parse(row.Cells[2].Value.ToString());
				list.Add(item);
			}
			// The comparison returns -1 when the first value is larger, so the list is sorted from
			// highest to lowest.
			list.Sort((nv nv1, nv nv2) => (nv1.value == nv2.value) ? 0 : ((nv1.value > nv2.value) ? (-1) : 1));
			int num = 10;
			// Takes the first 10 and then keeps adding items while the next one ties the last one
			// taken, so a tie at the cut-off is not split. Example: sorted quantities whose 10th,
			// 11th and 12th values are 5, 5 and 3 give num = 11. With 10 or fewer articles, all of
			// them are shown.
			if (list.Count > 10)
			{
				while (num < list.Count && list[num - 1].value == list[num].value)
				{
					num++;
				}
			}
			else
			{
				num = list.Count;
			}
			string title = Texts.getText("chartMenuDayBestsellers").Replace("&", "") + " (" + dgvDates.CurrentRow.Cells[0].Value + ")";
			string[] array = new string[num];
			double[] array2 = new double[num];
			for (int i = 0; i < num; i++)
			{
				array[i] = list[i].name;
				array2[i] = Math.Round(list[i].value, 2);
			}
			new Wykres(array, array2, title).ShowDialog(this);
		}

		/// <summary>
		/// Same ranking as the daily bestsellers chart, but built from the all-articles grid for
		/// the whole period, and the title has no date.
		/// </summary>
		private void bestselleryZaCałyOkresToolStripMenuItem_Click(object sender, EventArgs e)
		{
			List<nv> list = new List<nv>();
			foreach (DataGridViewRow row in dgvAllArticles.Rows)
			{
				nv item = default(nv);
				item.name = row.Cells[0].Value.ToString();
				item.value = double.Parse(row.Cells[2].Value.ToString());
				list.Add(item);
			}
			list.Sort((nv nv1, nv nv2) => (nv1.value == nv2.value) ? 0 : ((nv1.value > nv2.value) ? (-1) : 1));
			int num = 10;
			if (list.Count > 10)
			{
				while (num < list.Count && list[num - 1].value == list[num].value)
				{
					num++;
				}
			}
			else
			{
				num = list.Count;
			}
			string title = Texts.getText("chartMenuWholePeriodBestsellers").Replace("&", "");
			string[] array = new string[num];
			double[] array2 = new double[num];
			for (int i = 0; i < num; i++)
			{
				array[i] = list[i].name;
				array2[i] = Math.Round(list[i].value, 2);
			}
			new Wykres(array, array2, title).ShowDialog(this);
		}

		/// <summary>
		/// Opens the price history of the current article, limited to the selected day. The name
		/// comes from the grid on the active tab. Any exception while reading it, such as no
		/// current row, is logged and treated as no article, so the user sees an error message and
		/// the method stops.
		/// </summary>
		private void historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string text = "";
			try
			{
				if (taby.SelectedTab == tabArticle)
				{
					text = dgvArticles.CurrentRow.Cells[0].Value.ToString();
				}
				if (taby.SelectedTab == tabAllArticles)
				{
					text = dgvAllArticles.CurrentRow.Cells[0].Value.ToString();
				}
			}
			catch (Exception ex)
			{
				fileFunctions.loguj(ex.ToString());
				text = "";
			}
			if (text == "")
			{
				blad(Texts.getText("noArticleError"));
				return;
			}
			List<zmianaCeny> list = listaZmianCen[text];
			string text2 = dgvDates.CurrentRow.Cells[0].Value.ToString();
			List<zmianaCeny> list2 = new List<zmianaCeny>();
			// Keeps entries whose data text contains the selected date text anywhere, so this is a
			// substring match and not a full date comparison.
			foreach (zmianaCeny item in list)
			{
				if (item.data.IndexOf(text2) >= 0)
				{
					list2.Add(item);
				}
			}
			// With no sale of that article on that day, only a message is shown and the dialog is
			// not opened.
			if (list2.Count == 0)
			{
				blad(Texts.getText("saleHistoryNoSale") + " " + text + " " + Texts.getText("saleHistoryNoSaleIn") + " " + text2);
			}
			else
			{
				historySaleForm historySaleForm = new historySaleForm(list2, text, text2);
				historySaleForm.ShowDialog(this);
			}
		}

		/// <summary>
		/// Same article lookup as the one-day version, but passes the whole price-change list and
		/// null in place of the date, so the dialog gets every entry for the article.
		/// </summary>
		private void historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem_Click(object sender, EventArgs e)
		{
			string text = "";
			try
			{
				if (taby.SelectedTab == tabArticle)
				{
					text = dgvArticles.CurrentRow.Cells[0].Value.ToString();
				}
				if (taby.SelectedTab == tabAllArticles)
				{
					text = dgvAllArticles.CurrentRow.Cells[0].Value.ToString();
				}
			}
			catch (Exception ex)
			{
				fileFunctions.loguj(ex.ToString());
				text = "";
			}
			if (text == "")
			{
				blad(Texts.getText("noArticleError"));
				return;
			}
			historySaleForm historySaleForm = new historySaleForm(listaZmianCen[text], text, null);
			historySaleForm.ShowDialog(this);
		}

		/// <summary>
		/// Disposes designer-created components only when called from Dispose, not from
		/// finalization, and then lets the base Form release its own resources.
		/// </summary>
		protected override void Dispose(bool disposing)
		{
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
	}
}
