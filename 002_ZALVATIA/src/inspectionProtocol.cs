/*
 * Shows a dialog for recording a periodic cash register inspection and prints a one-page protocol
 * from it. The constructor fills in the register's fields from its arguments, and the Load handler
 * restores the technician's details from a JSON file. The print button checks the required fields,
 * saves those details back to the file, asks for a printer and prints. The printer choice stays in
 * a static field for the rest of the process, and pdoc_PrintPage draws the page from the current
 * control values and checkbox states.
 */
using System;
using System.Data;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;

namespace ZALVATIA
{
	public class inspectionProtocol : Okno
	{
		/// <summary>
		/// A relative name, so it resolves against the process's current directory. It holds the
		/// JSON form of the five technician fields shared by serializujDane and deserializujDane.
		/// </summary>
		private const string plikZDanymi = "service.insp";
		private System.ComponentModel.IContainer components;
		private mLabel lMiejscowosc;
		private TextBoxEx tMiejscowosc;
		private mLabel lDataWykonania;
		private DateTimePicker dDataWykonania;
		private mLabel lNazwaKasy;
		private TextBoxEx tNazwaKasy;
		private TextBoxEx tNumerFabryczny;
		private mLabel lNumerFabryczny;
		private TextBoxEx tNumerUnikatowy;
		private mLabel lNumerUnikatowy;
		private mLabel lMiejsceInstalacji;
		private RichTextBoxEx tMiejsceInstalacji;
		private mCheckBox cPunkt1;
		private mCheckBox cPunkt2;
		private mCheckBox cPunkt3;
		private mCheckBox cPunkt4;
		private mCheckBox cPunkt5;
		private mCheckBox cPunkt6;
		private mCheckBox cPunkt7;
		private mCheckBox cPunkt8;
		private mCheckBox cPunkt9;
		private RichTextBoxEx tUwagi;
		private mLabel lUwagi;
		private TextBoxEx tNazwiskoIImie;
		private mLabel lNazwiskoIImie;
		private TextBoxEx tNumerLegitymacji;
		private mLabel lNumerLegitymacji;
		private mLabel lFirma;
		private RichTextBoxEx tFirma;
		private blButton bDrukuj;
		private blButton bAnuluj;
		/// <summary>
		/// Static, so every instance of the dialog shares it. It stays null until a print dialog is
		/// accepted once, and later print dialogs open with the last accepted printer.
		/// </summary>
		public static System.Drawing.Printing.PrinterSettings ps;

		public inspectionProtocol(Okno owner, string numerFabryczny, string numerUnikatowy, string nazwaKasy, string adres)
			: base("Protokół z przeglądu", false, false, true, false)
		{
			InitializeComponent();
			Owner = owner;
			Opacity = MainWnd.ustawienia.nieprzezroczystosc;
			// Set after InitializeComponent, so these replace the designer's font-based scaling
			// (6x13) with DPI scaling based on 96 DPI.
			AutoScaleMode = AutoScaleMode.Dpi;
			AutoScaleDimensions = new SizeF(96F, 96F);
			tNumerFabryczny.Text = numerFabryczny;
			tNumerUnikatowy.Text = numerUnikatowy;
			tMiejsceInstalacji.Text = adres;
			// The name is compared lowercased and with spaces removed, so "Elzap P Sklep" becomes
			// "elzappsklep", matches, and is shown as "Elzab T10". Any other name is kept as
			// passed.
			tNazwaKasy.Text = nazwaKasy.ToLower().Replace(" ", "").Contains("elzappsklep") ? "Elzab T10" : nazwaKasy;
		}

		private void bAnuluj_Click(object sender, EventArgs e)
		{
			zamknij();
		}

		private void bDrukuj_Click(object sender, EventArgs e)
		{
			string miejscowosc = tMiejscowosc.Text.Trim();
			string nazwaKasy = tNazwaKasy.Text.Trim();
			string numerFabryczny = tNumerFabryczny.Text.Trim();
			string numerUnikatowy = tNumerUnikatowy.Text.Trim();
			string miejsceInstalacji = tMiejsceInstalacji.Text.Trim();
			string nazwiskoIImie = tNazwiskoIImie.Text.Trim();
			string numerLegitymacji = tNumerLegitymacji.Text.Trim();
			string firma = tFirma.Text.Trim();
			string uwagi = tUwagi.Text.Trim();
			// Checks run in form order, and only the first empty field is reported and focused
			// before returning. The installation address and the remarks may be empty.
			if (string.IsNullOrEmpty(miejscowosc))
			{
				tMiejscowosc.Focus();
				new blad(this, "Wpisz miejscowość").ShowDialog();
				return;
			}

			if (string.IsNullOrEmpty(nazwaKasy))
			{
				tNazwaKasy.Focus();
				new blad(this, "Wpisz nazwę kasy").ShowDialog();
				return;
			}
			if (string.IsNullOrEmpty(numerFabryczny))
			{
				tNumerFabryczny.Focus();
				new blad(this, "Wpisz numer fabryczny").ShowDialog();
				return;
			}
			if (string.IsNullOrEmpty(numerUnikatowy))
			{
				tNumerUnikatowy.Focus();
				new blad(this, "Wpisz numer unikatowy").ShowDialog();
				return;
			}

			if (string.IsNullOrEmpty(nazwiskoIImie))
			{
				tNazwiskoIImie.Focus();
				new blad(this, "Wpisz dane serwisanta").ShowDialog();
				return;
			}

			if (string.IsNullOrEmpty(numerLegitymacji))
			{
				tNumerLegitymacji.Focus();
				new blad(this, "Wpisz numer uprawnień").ShowDialog();
				return;
			}

			if (string.IsNullOrEmpty(firma))
			{
				tFirma.Focus();
				new blad(this, "Wpisz dane serwisu").ShowDialog();
				return;
			}
			// Only the technician-related values are saved, because the register's details come
			// from the constructor each time the dialog opens.
			DaneDoPrzegladu dane = new DaneDoPrzegladu();
			dane.uwagi = uwagi;
			dane.nazwiskoIImie = nazwiskoIImie;
			dane.firmaSerwisujaca = firma;
			dane.miejscowosc = miejscowosc;
			dane.numerLegitymacji = numerLegitymacji;
			// Saved before the print dialog appears, so the entered details are kept even if
			// printing is then cancelled.
			serializujDane(plikZDanymi, dane);
			PrintDocument pdoc = new PrintDocument();
			pdoc.PrintPage += new PrintPageEventHandler(this.pdoc_PrintPage);
			PrintDialog printDialog = new PrintDialog();
			if (ps != null)
				printDialog.PrinterSettings = ps;
			if (printDialog.ShowDialog() == DialogResult.OK)
			{
				ps = printDialog.PrinterSettings;
				pdoc.PrinterSettings = printDialog.PrinterSettings;
				// StandardPrintController prints without the progress dialog that a PrintDocument
				// shows by default.
				pdoc.PrintController = new StandardPrintController();
				pdoc.DocumentName = "protokół";
				// HasMorePages is never set, so Print produces exactly one page.
				pdoc.Print();
			}
		}

		/// <summary>
		/// Draws a 25-unit square spanning yPos+5 to yPos+30. When checked, it adds a tick from
		/// (xPos+6, yPos+14) down to (xPos+9, yPos+27) and up to (xPos+22, yPos+8). When unchecked,
		/// it draws a cross between the corners (xPos+3, yPos+8) and (xPos+22, yPos+27).
		/// </summary>
		private void drawCheckBox(Graphics g, int xPos, int yPos, bool isChecked)
		{
			int size = 25;
			int offset = 3;
			g.DrawRectangle(Pens.Black, xPos, yPos + 5, 25, 25);
			if (isChecked)
			{
				g.DrawLine(Pens.Black, xPos + offset + 3, yPos + 8 + 6, xPos + 9, yPos + size + 2);
				g.DrawLine(Pens.Black, xPos + 9, yPos + size + 2, xPos + size - offset, yPos + offset + 5);
			}
			else
			{
				g.DrawLine(Pens.Black, xPos + offset, yPos + offset + 5, xPos + size - offset, yPos + size + 2);
				g.DrawLine(Pens.Black, xPos + size - offset, yPos + offset + 5, xPos + offset, yPos + size + 2);
			}
		}

		private void pdoc_PrintPage(object sender, PrintPageEventArgs e)
		{
			// The page is laid out in hundredths of an inch, the printer's Display unit, in which
			// Mono's printing places and sizes text as if in points (a third larger, off the page).
			// So it is drawn in points scaled to hundredths of an inch, with font sizes in inches.
			FontFamily fontFamily = new FontFamily("Times New Roman");
			// A size of n/72 inch equals n points, so these are 10, 12, 16, 7, 9 and 11 pt fonts.
			Font n = new Font(fontFamily, 10f / 72, FontStyle.Regular, GraphicsUnit.Inch);
			Font f = new Font(fontFamily, 12f / 72, FontStyle.Regular, GraphicsUnit.Inch);
			Font g = new Font(fontFamily, 16f / 72, FontStyle.Bold, GraphicsUnit.Inch);
			Font ff = new Font(fontFamily, 7f / 72, FontStyle.Regular, GraphicsUnit.Inch);
			Font gg = new Font(fontFamily, 9f / 72, FontStyle.Regular, GraphicsUnit.Inch);
			Font m = new Font(fontFamily, 11f / 72, FontStyle.Regular, GraphicsUnit.Inch);

			Graphics graphics = e.Graphics;
			graphics.PageUnit = GraphicsUnit.Point;
			// With points as the unit, scaling by 0.72 makes one drawing unit 0.72 pt, which is
			// one hundredth of an inch. For example, x = 103 lies 1.03 inch from the page origin.
			graphics.ScaleTransform(0.72f, 0.72f);
			int y = e.MarginBounds.Top;
			// All positions are fixed offsets from these two values, not from the margin bounds.
			int x = 103;
			int startY = 47;

			graphics.DrawString("........................................", f, Brushes.Black, x, startY);
			graphics.DrawString("(pieczątka firmy serwisującej)", ff, Brushes.Black, x + 15, startY + 20);

			string dataOraz = tMiejscowosc.Text + ", dn. " + dDataWykonania.Value.ToShortDateString();
			// Right-aligns the place and date so that they end at x+660. For example, a
			// 200-unit-wide string starts at x+460.
			int width = (int)graphics.MeasureString(dataOraz, f).Width;
			graphics.DrawString(dataOraz, f, Brushes.Black, x + 660 - width, startY);

			graphics.DrawString("Protokół z przeglądu okresowego kasy rejestrującej", g, Brushes.Black, x + 40, startY + 50);

			graphics.DrawString("Nazwa kasy: " + tNazwaKasy.Text, f, Brushes.Black, x, startY + 100);

			// przesunięcie w dół dla wielolinijkowego adresu
			string test = tMiejsceInstalacji.Text;
			graphics.DrawString("Miejsce instalacji kasy: " + test, f, Brushes.Black, x, startY + 130);
			// Shifts everything below by 25 units per address line, minus 60. A one-line address
			// moves startY from 47 to 12, so the factory number lands at 222. Three lines move it
			// to 62.
			startY += (test.Split('\n').Length * 25) - 60;

			graphics.DrawString("Numer fabryczny: " + tNumerFabryczny.Text, f, Brushes.Black, x, startY + 210);
			graphics.DrawString("Numer unikatowy: " + tNumerUnikatowy.Text, f, Brushes.Black, x + 350, startY + 210);

			// Each checklist item puts its number at x, its text at x+15 and its box at x+600. The
			// row offsets are set by hand to fit the number of text lines in each item. For items
			// 7, 8 and 9 the box's y differs from the text's y by -10, -5 and +10.
			graphics.DrawString("1.", n, Brushes.Black, x, startY + 250);
			graphics.DrawString("Sprawdzenie stanu i liczby plomb kasy oraz zgodności ich z zapisem w książce kasy\r\ni dokumentacją związaną z wykonywanym serwisem.\r\n(sprawdzić stan wszystkich plomb kasy oraz ich zgodność z zapisem w książce serwisowej)", n, Brushes.Black, x + 15, startY + 250);
			drawCheckBox(graphics, x + 600, startY + 250, this.cPunkt1.Checked);

			graphics.DrawString("2.", n, Brushes.Black, x, startY + 305);
			graphics.DrawString("Sprawdzenie stanu obudowy kasy.\r\n(sprawdzić czy występują uszkodzenia mechaniczne, pęknięcia oraz czy obudowa nie\r\nbyła narażona na działanie płynów i substancji agresywnych, itp.)", n, Brushes.Black, x + 15, startY + 305);
			drawCheckBox(graphics, x + 600, startY + 305, this.cPunkt2.Checked);

			graphics.DrawString("3.", n, Brushes.Black, x, startY + 360);
			graphics.DrawString("Sprawdzenie czytelności dokumentów drukowanych przez kasę.\r\n(sprawdzić czytelność wydruków drukowanych przez kasę)\r\n", n, Brushes.Black, x + 15, startY + 360);
			drawCheckBox(graphics, x + 600, startY + 360, this.cPunkt3.Checked);

			graphics.DrawString("4.", n, Brushes.Black, x, startY + 405);
			graphics.DrawString("Sprawdzenie programu pracy kasy i programu do odczytu pamięci, a w przypadku kas\r\nz elektronicznym zapisem kopii programu archiwizującego, ich wersji co do zgodności\r\nz zapisami w książce kasy i dokumentacją serwisu.\r\n", n, Brushes.Black, x + 15, startY + 405);
			drawCheckBox(graphics, x + 600, startY + 405, this.cPunkt4.Checked);

			graphics.DrawString("5.", n, Brushes.Black, x, startY + 460);
			graphics.DrawString("Sprawdzenie poprawności działania kasy, w szczególności w zakresie wystawiania \r\ndokumentów fiskalnych. Wystawienie dokumentów fiskalnych nie dot. pierwszego\r\nprzeglądu kas oddanych w używanie na podstawie najmu dzierżawy, leasingu itp.\r\ndla których przegląd należy wykonać przed fiskalizacją.\r\n(wykonać testy podzespołów, jeżeli kasa znajduje się w trybie fiskalnym, wydrukować\r\ndokument fiskalny)", n, Brushes.Black, x + 15, startY + 460);
			drawCheckBox(graphics, x + 600, startY + 460, this.cPunkt5.Checked);

			graphics.DrawString("6.", n, Brushes.Black, x, startY + 570);
			graphics.DrawString("Sprawdzenie poprawności działania wyświetlacza dla nabywcy.\r\n(sprawdzić czytelność i poprawność wskazań wyświetlacza klienta)", n, Brushes.Black, x + 15, startY + 570);
			drawCheckBox(graphics, x + 600, startY + 570, this.cPunkt6.Checked);

			graphics.DrawString("7.", n, Brushes.Black, x, startY + 615);
			graphics.DrawString("Sprawdzenie stanu technicznego akumulatorów lub baterii wewnętrznego zasilania kasy\r\n", n, Brushes.Black, x + 15, startY + 615);
			drawCheckBox(graphics, x + 600, startY + 605, this.cPunkt7.Checked);

			graphics.DrawString("8.", n, Brushes.Black, x, startY + 645);
			graphics.DrawString("Sprawdzenie poprawności ustawień zegara kasy\r\n", n, Brushes.Black, x + 15, startY + 645);
			drawCheckBox(graphics, x + 600, startY + 640, this.cPunkt8.Checked);

			graphics.DrawString("9.", n, Brushes.Black, x, startY + 680);
			graphics.DrawString("Wpisanie do książki kasy wyniku przeglądu:\r\n- w przypadku kas online zapisać przegląd techniczny w pamięci fiskalnej;\r\n- dołączyć do książki kasy zaleceń pokontrolnych oraz kopie dokumentu potwierdzającego\r\nwykonanie przeglądu technicznego, w szczególności wydruku raportu z kasy potwierdzającego\r\ndokonanie przeglądu.", n, Brushes.Black, x + 15, startY + 680);
			drawCheckBox(graphics, x + 600, startY + 690, this.cPunkt9.Checked);

			// Printed in the 9 pt font as a footnote below the checklist.
			graphics.DrawString("[czynności powinny być wykonywane zgodnie z warunkami określonymi w Rozporządzeniu Ministra Finansów z dnia\r\n29 kwietnia 2019 r.w sprawie kas rejestrujących(Dz.U. 2019 poz. 816, §55.1) oraz w Instrukcji Serwisowej kasy rejestrującej]", gg, Brushes.Black, x, startY + 780);

			string test2 = tUwagi.Text;
			graphics.DrawString("Uwagi: ", n, Brushes.Black, x, startY + 830);
			graphics.DrawString(test2, n, Brushes.Black, x + 50, startY + 830);
			// Every remark line pushes the technician block down by 25 units. Splitting an empty
			// string still gives one element, so empty remarks still add 25.
			int uwagiOffset = test2.Split('\n').Length * 25;

			graphics.DrawString("Nazwisko i imię serwisanta: " + tNazwiskoIImie.Text, m, Brushes.Black, x, startY + uwagiOffset + 830);
			graphics.DrawString("Nr legitymacji serwisanta: " + tNumerLegitymacji.Text, m, Brushes.Black, x, startY + uwagiOffset + 860);
			graphics.DrawString("Firma serwisująca kasę nazwa, miejscowość, NIP: " + tFirma.Text, m, Brushes.Black, x, startY + uwagiOffset + 890);

			// The signature lines and captions follow the technician block and move with the same
			// remarks offset.
			graphics.DrawString("..........................................", m, Brushes.Black, x, startY + uwagiOffset + 970);
			graphics.DrawString(".....................................", m, Brushes.Black, x + 400, startY + uwagiOffset + 970);
			graphics.DrawString("pieczątka i podpis serwisanta", n, Brushes.Black, x, startY + uwagiOffset + 990);
			graphics.DrawString("podpis podatnika", n, Brushes.Black, x + 420, startY + uwagiOffset + 990);
		}

		/// <summary>
		/// Returns null when the file does not exist or its content is not valid JSON for
		/// DaneDoPrzegladu. Other I/O errors are not caught and propagate. SetAttributes replaces
		/// every attribute with Archive alone, which clears flags such as read-only before the file
		/// is opened.
		/// </summary>
		private DaneDoPrzegladu deserializujDane(string nazwaPliku)
		{
			DaneDoPrzegladu daneDoPrzegladu;
			if (File.Exists(nazwaPliku))
			{
				File.SetAttributes(nazwaPliku, FileAttributes.Archive);
				using (Stream stream = new FileStream(nazwaPliku, FileMode.Open))
				using (StreamReader reader = new StreamReader(stream))
				{
					try
					{
						daneDoPrzegladu = JsonConvert.DeserializeObject<DaneDoPrzegladu>(reader.ReadToEnd());
					}
					catch (JsonException)
					{
						return null;
					}
				}
			}
			else
			{
				return null;
			}
			return daneDoPrzegladu;
		}

		/// <summary>
		/// Removes any previous file through fileFunctions.skasujPlik, then writes the object as a
		/// single JSON string. FileMode.Create would also truncate an existing file.
		/// </summary>
		private void serializujDane(string nazwaPliku, DaneDoPrzegladu daneDoPrzegladu)
		{
			fileFunctions.skasujPlik(nazwaPliku, true);
			using (Stream stream = new FileStream(nazwaPliku, FileMode.Create))
			using (StreamWriter writer = new StreamWriter(stream))
			{
				writer.Write(JsonConvert.SerializeObject(daneDoPrzegladu));
			}
		}

		/// <summary>
		/// Runs after the constructor, so it only touches the technician fields and the place. When
		/// nothing could be read, those fields stay blank.
		/// </summary>
		private void inspectionProtocol_Load(object sender, EventArgs e)
		{
			DaneDoPrzegladu d = deserializujDane(plikZDanymi);
			if (d != null)
			{
				tUwagi.Text = d.uwagi;
				tNazwiskoIImie.Text = d.nazwiskoIImie;
				tFirma.Text = d.firmaSerwisujaca;
				tMiejscowosc.Text = d.miejscowosc;
				tNumerLegitymacji.Text = d.numerLegitymacji;
			}
		}

		/// <summary>
		/// Disposes the designer's component container when it exists, then lets the base window
		/// release its own resources.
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
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(inspectionProtocol));
			this.lMiejscowosc = new mLabel();
			this.tMiejscowosc = new TextBoxEx();
			this.lDataWykonania = new mLabel();
			this.dDataWykonania = new System.Windows.Forms.DateTimePicker();
			this.lNazwaKasy = new mLabel();
			this.tNazwaKasy = new TextBoxEx();
			this.tNumerFabryczny = new TextBoxEx();
			this.lNumerFabryczny = new mLabel();
			this.tNumerUnikatowy = new TextBoxEx();
			this.lNumerUnikatowy = new mLabel();
			this.lMiejsceInstalacji = new mLabel();
			this.tMiejsceInstalacji = new RichTextBoxEx();
			this.cPunkt1 = new mCheckBox();
			this.cPunkt2 = new mCheckBox();
			this.cPunkt3 = new mCheckBox();
			this.cPunkt4 = new mCheckBox();
			this.cPunkt5 = new mCheckBox();
			this.cPunkt6 = new mCheckBox();
			this.cPunkt7 = new mCheckBox();
			this.cPunkt8 = new mCheckBox();
			this.cPunkt9 = new mCheckBox();
			this.tUwagi = new RichTextBoxEx();
			this.lUwagi = new mLabel();
			this.tNazwiskoIImie = new TextBoxEx();
			this.lNazwiskoIImie = new mLabel();
			this.tNumerLegitymacji = new TextBoxEx();
			this.lNumerLegitymacji = new mLabel();
			this.lFirma = new mLabel();
			this.tFirma = new RichTextBoxEx();
			this.bDrukuj = new blButton();
			this.bAnuluj = new blButton();
			this.SuspendLayout();
			this.pClose.Location = new Point(1165, 0);
			this.pMax.Location = new Point(1137, 0);
			this.pMin.Location = new Point(1109, 0);
			this.lMiejscowosc.AutoSize = true;
			this.lMiejscowosc.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lMiejscowosc.ForeColor = System.Drawing.Color.Yellow;
			this.lMiejscowosc.Location = new Point(25, 26);
			this.lMiejscowosc.Name = "lMiejscowosc";
			this.lMiejscowosc.Size = new Size(96, 16);
			this.lMiejscowosc.TabIndex = 3;
			this.lMiejscowosc.Text = "Miejscowość";
			this.tMiejscowosc.Location = new Point(17, 45);
			this.tMiejscowosc.MaxLength = 50;
			this.tMiejscowosc.Name = "tMiejscowosc";
			this.tMiejscowosc.Size = new Size(366, 20);
			this.tMiejscowosc.TabIndex = 4;
			this.lDataWykonania.AutoSize = true;
			this.lDataWykonania.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lDataWykonania.ForeColor = System.Drawing.Color.Yellow;
			this.lDataWykonania.Location = new Point(303, 72);
			this.lDataWykonania.Name = "lDataWykonania";
			this.lDataWykonania.Size = new Size(117, 16);
			this.lDataWykonania.TabIndex = 5;
			this.lDataWykonania.Text = "Data wykonania";
			this.dDataWykonania.Format = System.Windows.Forms.DateTimePickerFormat.Short;
			this.dDataWykonania.Location = new Point(306, 98);
			this.dDataWykonania.Name = "dDataWykonania";
			this.dDataWykonania.Size = new Size(114, 20);
			this.dDataWykonania.TabIndex = 6;
			this.lNazwaKasy.AutoSize = true;
			this.lNazwaKasy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lNazwaKasy.ForeColor = System.Drawing.Color.Yellow;
			this.lNazwaKasy.Location = new Point(16, 72);
			this.lNazwaKasy.Name = "lNazwaKasy";
			this.lNazwaKasy.Size = new Size(90, 16);
			this.lNazwaKasy.TabIndex = 7;
			this.lNazwaKasy.Text = "Nazwa kasy";
			this.tNazwaKasy.Location = new Point(16, 98);
			this.tNazwaKasy.Name = "tNazwaKasy";
			this.tNazwaKasy.Size = new Size(192, 20);
			this.tNazwaKasy.TabIndex = 5;
			this.tNumerFabryczny.Location = new Point(14, 158);
			this.tNumerFabryczny.Name = "tNumerFabryczny";
			this.tNumerFabryczny.Size = new Size(192, 20);
			this.tNumerFabryczny.TabIndex = 10;
			this.lNumerFabryczny.AutoSize = true;
			this.lNumerFabryczny.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lNumerFabryczny.ForeColor = System.Drawing.Color.Yellow;
			this.lNumerFabryczny.Location = new Point(14, 132);
			this.lNumerFabryczny.Name = "lNumerFabryczny";
			this.lNumerFabryczny.Size = new Size(122, 16);
			this.lNumerFabryczny.TabIndex = 9;
			this.lNumerFabryczny.Text = "Numer fabryczny";
			this.tNumerUnikatowy.Location = new Point(245, 158);
			this.tNumerUnikatowy.Name = "tNumerUnikatowy";
			this.tNumerUnikatowy.Size = new Size(192, 20);
			this.tNumerUnikatowy.TabIndex = 12;
			this.lNumerUnikatowy.AutoSize = true;
			this.lNumerUnikatowy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lNumerUnikatowy.ForeColor = System.Drawing.Color.Yellow;
			this.lNumerUnikatowy.Location = new Point(259, 132);
			this.lNumerUnikatowy.Name = "lNumerUnikatowy";
			this.lNumerUnikatowy.Size = new Size(124, 16);
			this.lNumerUnikatowy.TabIndex = 11;
			this.lNumerUnikatowy.Text = "Numer unikatowy";
			this.lMiejsceInstalacji.AutoSize = true;
			this.lMiejsceInstalacji.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lMiejsceInstalacji.ForeColor = System.Drawing.Color.Yellow;
			this.lMiejsceInstalacji.Location = new Point(14, 202);
			this.lMiejsceInstalacji.Name = "lMiejsceInstalacji";
			this.lMiejsceInstalacji.Size = new Size(127, 16);
			this.lMiejsceInstalacji.TabIndex = 13;
			this.lMiejsceInstalacji.Text = "Miejsce instalacji";
			this.tMiejsceInstalacji.DetectUrls = false;
			this.tMiejsceInstalacji.Location = new Point(14, 221);
			this.tMiejsceInstalacji.Name = "tMiejsceInstalacji";
			this.tMiejsceInstalacji.Size = new Size(437, 122);
			this.tMiejsceInstalacji.TabIndex = 14;
			this.tMiejsceInstalacji.Text = "";
			this.cPunkt1.AutoSize = true;
			this.cPunkt1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cPunkt1.ForeColor = System.Drawing.Color.Yellow;
			this.cPunkt1.Location = new Point(503, 45);
			this.cPunkt1.Name = "cPunkt1";
			this.cPunkt1.Size = new Size(656, 52);
			this.cPunkt1.TabIndex = 15;
			this.cPunkt1.Text = resources.GetString("cPunkt1.Text");
			this.cPunkt1.UseVisualStyleBackColor = true;
			this.cPunkt2.AutoSize = true;
			this.cPunkt2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cPunkt2.ForeColor = System.Drawing.Color.Yellow;
			this.cPunkt2.Location = new Point(503, 103);
			this.cPunkt2.Name = "cPunkt2";
			this.cPunkt2.Size = new Size(613, 52);
			this.cPunkt2.TabIndex = 16;
			this.cPunkt2.Text = "Sprawdzenie stanu obudowy kasy\r\n(sprawdzić czy występują uszkodzenia mechaniczne, pęknięcia oraz czy obudowa nie\r\nbyła narażona na działanie płynów i substancji agresywnych, itp.) ";
			this.cPunkt2.UseVisualStyleBackColor = true;
			this.cPunkt3.AutoSize = true;
			this.cPunkt3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cPunkt3.ForeColor = System.Drawing.Color.Yellow;
			this.cPunkt3.Location = new Point(503, 161);
			this.cPunkt3.Name = "cPunkt3";
			this.cPunkt3.Size = new Size(459, 36);
			this.cPunkt3.TabIndex = 17;
			this.cPunkt3.Text = "Sprawdzenie czytelności dokumentów drukowanych przez kasę\r\n(sprawdzić czytelność wydruków drukowanych przez kasę) \r\n";
			this.cPunkt3.UseVisualStyleBackColor = true;
			this.cPunkt4.AutoSize = true;
			this.cPunkt4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cPunkt4.ForeColor = System.Drawing.Color.Yellow;
			this.cPunkt4.Location = new Point(503, 205);
			this.cPunkt4.Name = "cPunkt4";
			this.cPunkt4.Size = new Size(617, 52);
			this.cPunkt4.TabIndex = 18;
			this.cPunkt4.Text = resources.GetString("cPunkt4.Text");
			this.cPunkt4.UseVisualStyleBackColor = true;
			this.cPunkt5.AutoSize = true;
			this.cPunkt5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cPunkt5.ForeColor = System.Drawing.Color.Yellow;
			this.cPunkt5.Location = new Point(503, 263);
			this.cPunkt5.Name = "cPunkt5";
			this.cPunkt5.Size = new Size(615, 100);
			this.cPunkt5.TabIndex = 19;
			this.cPunkt5.Text = resources.GetString("cPunkt5.Text");
			this.cPunkt5.UseVisualStyleBackColor = true;
			this.cPunkt6.AutoSize = true;
			this.cPunkt6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cPunkt6.ForeColor = System.Drawing.Color.Yellow;
			this.cPunkt6.Location = new Point(503, 369);
			this.cPunkt6.Name = "cPunkt6";
			this.cPunkt6.Size = new Size(489, 36);
			this.cPunkt6.TabIndex = 20;
			this.cPunkt6.Text = "Sprawdzenie poprawności działania wyświetlacza dla nabywcy\r\n(sprawdzić czytelność i poprawność wskazań wyświetlacza klienta) ";
			this.cPunkt6.UseVisualStyleBackColor = true;
			this.cPunkt7.AutoSize = true;
			this.cPunkt7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cPunkt7.ForeColor = System.Drawing.Color.Yellow;
			this.cPunkt7.Location = new Point(503, 411);
			this.cPunkt7.Name = "cPunkt7";
			this.cPunkt7.Size = new Size(627, 20);
			this.cPunkt7.TabIndex = 21;
			this.cPunkt7.Text = "Sprawdzenie stanu technicznego akumulatorów lub baterii wewnętrznego zasilania kasy\r\n";
			this.cPunkt7.UseVisualStyleBackColor = true;
			this.cPunkt8.AutoSize = true;
			this.cPunkt8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cPunkt8.ForeColor = System.Drawing.Color.Yellow;
			this.cPunkt8.Location = new Point(503, 437);
			this.cPunkt8.Name = "cPunkt8";
			this.cPunkt8.Size = new Size(360, 20);
			this.cPunkt8.TabIndex = 22;
			this.cPunkt8.Text = "Sprawdzenie poprawności ustawień zegara kasy\r\n";
			this.cPunkt8.UseVisualStyleBackColor = true;
			this.cPunkt9.AutoSize = true;
			this.cPunkt9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.cPunkt9.ForeColor = System.Drawing.Color.Yellow;
			this.cPunkt9.Location = new Point(503, 463);
			this.cPunkt9.Name = "cPunkt9";
			this.cPunkt9.Size = new Size(675, 84);
			this.cPunkt9.TabIndex = 23;
			this.cPunkt9.Text = resources.GetString("cPunkt9.Text");
			this.cPunkt9.UseVisualStyleBackColor = true;
			this.tUwagi.DetectUrls = false;
			this.tUwagi.Location = new Point(503, 571);
			this.tUwagi.Name = "tUwagi";
			this.tUwagi.Size = new Size(625, 124);
			this.tUwagi.TabIndex = 25;
			this.tUwagi.Text = "";
			this.lUwagi.AutoSize = true;
			this.lUwagi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lUwagi.ForeColor = System.Drawing.Color.Yellow;
			this.lUwagi.Location = new Point(503, 552);
			this.lUwagi.Name = "lUwagi";
			this.lUwagi.Size = new Size(145, 16);
			this.lUwagi.TabIndex = 24;
			this.lUwagi.Text = "Uwagi do przeglądu";
			this.tNazwiskoIImie.Location = new Point(16, 385);
			this.tNazwiskoIImie.Name = "tNazwiskoIImie";
			this.tNazwiskoIImie.Size = new Size(380, 20);
			this.tNazwiskoIImie.TabIndex = 27;
			this.lNazwiskoIImie.AutoSize = true;
			this.lNazwiskoIImie.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lNazwiskoIImie.ForeColor = System.Drawing.Color.Yellow;
			this.lNazwiskoIImie.Location = new Point(17, 359);
			this.lNazwiskoIImie.Name = "lNazwiskoIImie";
			this.lNazwiskoIImie.Size = new Size(192, 16);
			this.lNazwiskoIImie.TabIndex = 26;
			this.lNazwiskoIImie.Text = "Nazwisko i imię serwisanta";
			this.tNumerLegitymacji.Location = new Point(17, 440);
			this.tNumerLegitymacji.Name = "tNumerLegitymacji";
			this.tNumerLegitymacji.Size = new Size(192, 20);
			this.tNumerLegitymacji.TabIndex = 29;
			this.lNumerLegitymacji.AutoSize = true;
			this.lNumerLegitymacji.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lNumerLegitymacji.ForeColor = System.Drawing.Color.Yellow;
			this.lNumerLegitymacji.Location = new Point(17, 421);
			this.lNumerLegitymacji.Name = "lNumerLegitymacji";
			this.lNumerLegitymacji.Size = new Size(209, 16);
			this.lNumerLegitymacji.TabIndex = 28;
			this.lNumerLegitymacji.Text = "Numer legitymacji serwisanta";
			this.lFirma.AutoSize = true;
			this.lFirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.lFirma.ForeColor = System.Drawing.Color.Yellow;
			this.lFirma.Location = new Point(17, 482);
			this.lFirma.Name = "lFirma";
			this.lFirma.Size = new Size(351, 16);
			this.lFirma.TabIndex = 30;
			this.lFirma.Text = "Firma serwisująca kasę nazwa, miejscowość, NIP:";
			this.tFirma.DetectUrls = false;
			this.tFirma.Location = new Point(14, 501);
			this.tFirma.Name = "tFirma";
			this.tFirma.Size = new Size(434, 88);
			this.tFirma.TabIndex = 31;
			this.tFirma.Text = "";
			this.bDrukuj.AutoSize = true;
			this.bDrukuj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
			this.bDrukuj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bDrukuj.ForeColor = System.Drawing.Color.Yellow;
			this.bDrukuj.Location = new Point(23, 628);
			this.bDrukuj.Name = "bDrukuj";
			this.bDrukuj.Size = new Size(127, 25);
			this.bDrukuj.TabIndex = 32;
			this.bDrukuj.Text = "&Drukuj";
			this.bDrukuj.UseVisualStyleBackColor = false;
			this.bDrukuj.Click += new System.EventHandler(this.bDrukuj_Click);
			this.bAnuluj.AutoSize = true;
			this.bAnuluj.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
			this.bAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.bAnuluj.ForeColor = System.Drawing.Color.Yellow;
			this.bAnuluj.Location = new Point(303, 628);
			this.bAnuluj.Name = "bAnuluj";
			this.bAnuluj.Size = new Size(75, 25);
			this.bAnuluj.TabIndex = 33;
			this.bAnuluj.Text = "Z&amknij";
			this.bAnuluj.UseVisualStyleBackColor = false;
			this.bAnuluj.Click += new System.EventHandler(this.bAnuluj_Click);
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new Size(1189, 707);
			this.Controls.Add(this.bAnuluj);
			this.Controls.Add(this.bDrukuj);
			this.Controls.Add(this.tFirma);
			this.Controls.Add(this.lFirma);
			this.Controls.Add(this.tNumerLegitymacji);
			this.Controls.Add(this.lNumerLegitymacji);
			this.Controls.Add(this.tNazwiskoIImie);
			this.Controls.Add(this.lNazwiskoIImie);
			this.Controls.Add(this.tUwagi);
			this.Controls.Add(this.lUwagi);
			this.Controls.Add(this.cPunkt9);
			this.Controls.Add(this.cPunkt8);
			this.Controls.Add(this.cPunkt7);
			this.Controls.Add(this.cPunkt6);
			this.Controls.Add(this.cPunkt5);
			this.Controls.Add(this.cPunkt4);
			this.Controls.Add(this.cPunkt3);
			this.Controls.Add(this.cPunkt2);
			this.Controls.Add(this.cPunkt1);
			this.Controls.Add(this.tMiejsceInstalacji);
			this.Controls.Add(this.lMiejsceInstalacji);
			this.Controls.Add(this.tNumerUnikatowy);
			this.Controls.Add(this.lNumerUnikatowy);
			this.Controls.Add(this.tNumerFabryczny);
			this.Controls.Add(this.lNumerFabryczny);
			this.Controls.Add(this.tNazwaKasy);
			this.Controls.Add(this.lNazwaKasy);
			this.Controls.Add(this.dDataWykonania);
			this.Controls.Add(this.lDataWykonania);
			this.Controls.Add(this.tMiejscowosc);
			this.Controls.Add(this.lMiejscowosc);
			this.Name = "inspectionProtocol";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Load += new System.EventHandler(this.inspectionProtocol_Load);
			this.Controls.SetChildIndex(this.pClose, 0);
			this.Controls.SetChildIndex(this.pMax, 0);
			this.Controls.SetChildIndex(this.pMin, 0);
			this.Controls.SetChildIndex(this.lMiejscowosc, 0);
			this.Controls.SetChildIndex(this.tMiejscowosc, 0);
			this.Controls.SetChildIndex(this.lDataWykonania, 0);
			this.Controls.SetChildIndex(this.dDataWykonania, 0);
			this.Controls.SetChildIndex(this.lNazwaKasy, 0);
			this.Controls.SetChildIndex(this.tNazwaKasy, 0);
			this.Controls.SetChildIndex(this.lNumerFabryczny, 0);
			this.Controls.SetChildIndex(this.tNumerFabryczny, 0);
			this.Controls.SetChildIndex(this.lNumerUnikatowy, 0);
			this.Controls.SetChildIndex(this.tNumerUnikatowy, 0);
			this.Controls.SetChildIndex(this.lMiejsceInstalacji, 0);
			this.Controls.SetChildIndex(this.tMiejsceInstalacji, 0);
			this.Controls.SetChildIndex(this.cPunkt1, 0);
			this.Controls.SetChildIndex(this.cPunkt2, 0);
			this.Controls.SetChildIndex(this.cPunkt3, 0);
			this.Controls.SetChildIndex(this.cPunkt4, 0);
			this.Controls.SetChildIndex(this.cPunkt5, 0);
			this.Controls.SetChildIndex(this.cPunkt6, 0);
			this.Controls.SetChildIndex(this.cPunkt7, 0);
			this.Controls.SetChildIndex(this.cPunkt8, 0);
			this.Controls.SetChildIndex(this.cPunkt9, 0);
			this.Controls.SetChildIndex(this.lUwagi, 0);
			this.Controls.SetChildIndex(this.tUwagi, 0);
			this.Controls.SetChildIndex(this.lNazwiskoIImie, 0);
			this.Controls.SetChildIndex(this.tNazwiskoIImie, 0);
			this.Controls.SetChildIndex(this.lNumerLegitymacji, 0);
			this.Controls.SetChildIndex(this.tNumerLegitymacji, 0);
			this.Controls.SetChildIndex(this.lFirma, 0);
			this.Controls.SetChildIndex(this.tFirma, 0);
			this.Controls.SetChildIndex(this.bDrukuj, 0);
			this.Controls.SetChildIndex(this.bAnuluj, 0);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
