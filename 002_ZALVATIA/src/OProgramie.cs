/*
 * Shows an about dialog over an owner window with two tabs: one has a description, version and
 * build-date labels, a mail link and a clickable logo, and the other has a read-only box that
 * receives a fixed change log when the form loads. The constructor builds the controls first, then
 * reads the opacity and version text from static MainWnd members. The link and the logo pass their
 * targets to Utils.otworzAdres, and the OK button closes the dialog through the inherited zamknij.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
	public class OProgramie : Okno
	{
		/// <summary>
		/// Change log, newest entry first, where lines start with +, # or - and nested items are
		/// indented. It is only put into poleZmiany by the Load handler, which replaces the empty
		/// Text that InitializeComponent gives the box.
		/// </summary>
		const string zmiany =
			"Wersja 2.06\n" +
			"+ dodano symulator drukarki dla kas wirtualnych\n" +
			"+ dodano pobieranie dokumentów dla kas wirtualnych\n" +
			"+ dodano możliwość wydruku potwierdzenia wykonania raportu okresowego\n\n" +
			"Wersja 2.05\n" +
			"+ dodano obsługę dla drukarek z e-paragonem\n" +
			"+ dodano opcję podpowiadanej liczby lat do następnego przeglądu\n\n" +
			"Wersja 2.04\n" +
			"+ dodano możliwość połączenia z drukarką T10 na D2Mini przez tunelowanie w Fibo\n" +
			"+ w menu Operacje/Programowanie dodano funkcję skrótu do szybkiego zapisu poprawnej konfiguracji dla połączenia Mera online-Europos 2/Europos 5\n" +
			"+ w edycji bitmapy dodano funkcję wymuszania nadpisania bitmapy w drukarce\n\n" +
			"Wersja 2.03\n" +
			"+ dodano opcję Automatyczny tryb zapisu\n\n" +
			"Wersja 2.02\n" +
			"+ do menu Operacje dodano funkcję Nowa książka EKKR\n\n" +
			"Wersja 2.01\n" +
			"# dla przeglądu okresowego dodano uzupełnianie numeru fabrycznego dla drukarek online\n\n" +
			"Wersja 2.00\n" +
			"+ dodano opcje zapisu danych do EKKR:\n" +
			"  - po fiskalizacji nowe okno do utworzenia elektronicznej książki serwisowej lub aktualizacji danych po wymianie pamięci fiskalnej\n" +
			"  - przy przeglądzie okresowym okno do wpisania danych następnego przeglądu i ewentualnie zgłoszenia przeglądu do EKKR\n" +
			"  - w opcjach nowe pola do wpisania danych serwsanta do logowania do EKKR\n\n" +
			"Wersja 1.22\n" +
			"+ dodano okno z danymi o przeglądzie, które pokaże się po fiskalizacji (do ustawienia w opcjach programu)\n" +
			"+ dodano funkcję konfiguracji pamięci chronionej\n\n" +
			"Wersja 1.21\n" +
			"+ dodano ustawienia RNDIS\n\n" +
			"Wersja 1.20\n" +
			"+ dodano menu dodawania skrótów do poszczególnych elementów/grup w oknie ustawień\n\n" +
			"Wersja 1.19\n" +
			"+ dodano możliwość zapisu pojedynczych ustawień/grup ustawień\n\n" +
			"Wersja 1.18\n" +
			"+ dodano funkcję wykrywania podłączonych drukarek\n\n" +
			"Wersja 1.17\n" +
			"+ dodano profile serwisantów do fiskalizacji online\n\n" +
			"Wersja 1.16\n" +
			"+ dodano funkcję restartu drukarki (dla online)\n\n" +
			"Wersja 1.15\n" +
			"+ dodano opcję automatycznej aktualizacji\n\n" +
			"Wersja 1.14\n" +
			"+ dodano ustawienia protokołów dla komunikacji RS (Telnelix, Thermal)\n\n" +
			"Wersja 1.13\n" +
			"# zaktualizowano ustawienia\n\n" +
			"Wersja 1.12\n" +
			"# zaktualizowano ustawienia\n\n" +
			"Wersja 1.11\n" +
			"+ dodano funkcję Serwis/Konfiguracja certyfikatów\n\n" +
			"Wersja 1.10\n" +
			"+ dodano pobieranie danych o podatniku z GUS (edycja nagłówka i dane do faktury)\n\n" +
			"Wersja 1.09\n" +
			"+ włączono zapis/odczyt wygaszacza wyświetlacza zewnętrznego dla drukarek online\n\n" +
			"Wersja 1.08\n" +
			"+ dodano funkcję aktualizacji zewnętrznego modułu Wifi\n\n" +
			"Wersja 1.07\n" +
			"+ dodano funkcje testu sieci/serwerów dla drukarek online\n" +
			"+ dodano funkcję aktualizacji modułu Wifi\n" +
			"+ dodano możliwość ustawienia oraz odczytu logów dla drukarek online\n\n" +
			"Wersja 1.06\n" +
			"+ dodano obsługę drukarek online\n" +
			"+ zmiany dotyczące nowej tabeli stawek VAT\n\n" +
			"Wersja 1.05\n" +
			"+ dodano możliwość tworzenia przycisków skrótu dla podanych ustawień połączenia\n" +
			"# poprawiono okno stopki\n" +
			"- usunięto wymóg uruchamiania z uprawnieniami administratora; w przypadku konieczności program o to poprosi\n\n" +
			"Wersja 1.04\n" +
			"+ dodano funkcję programowania uprawnień do menu dla drukarki D10\n\n" +
			"Wersja 1.03\n" +
			"+ dodano obsługę drukarki Mera+\n" +
			"  + dodano ustawienia dla tej drukarki\n" +
			"  + dodano raport sum kontrolnych\n" +
			"  + dodano raport historii kopii elektronicznej\n" +
			"  + dodano możliwość wyłączenia pozycji z rabatowania\n" +
			"  + dodano pola dot. pozycji aptecznych na paragonach\n" +
			"  + dodano nowe liczniki ilościowe (dla drukarek aptecznych)\n" +
			"  + dodano kasowanie bufora wycen (dla drukarek aptecznych)\n" +
			"  + dodano zapis bitmap wygaszaczy\n" +
			"  + powiększenie ilości nagłówków graficznych do ośmiu\n" +
			"  + zmiana wielkości dopuszczalnego nagłówka graficznego\n" +
			"  + dodano nowe informacje w bajtach statusu\n" +
			"  + zwiększenie ilości linii nagłówka do piętnastu\n" +
			"+ dodano funkcję wpłaty/wypłaty (dla drukarek posiadających protokół Thermal)\n" +
			"+ dodano test wysuwu/wsuwu papieru\n" +
			"+ dodano okno płatności po paragonie\n\n" +
			"Wersja 1.02\n" +
			"+ dodano nową opcję - Automatycznie wyszukuj porty\n" +
			"  jeśli nie będzie zaznaczona, to w oknie połączenia będzie można wpisać numer portu, na którym program ma się łączyć\n\n" +
			"Wersja 1.01\n" +
			"# zmieniono wygląd okien funkcji Przykładowego paragonu i faktury, ponieważ nie mieściły się na małych monitorach\n" +
			"# poprawiono automatyczne łączenie\n\n";

		/// <summary>
		/// Container that owns toolTip1, since the tooltip is created with it, so Dispose releases
		/// the tooltip through this field.
		/// </summary>
		IContainer components;
		Label label1;
		Label lWersja;
		LinkLabel lLabel;
		PictureBox pictureBox1;
		PictureBox pictureBox2;
		ToolTip toolTip1;
		blButton blButton1;
		Label lZDnia;
		mTabControl mTabControl1;
		TabPage tabPage1;
		TabPage tabPage2;
		RichTextBox poleZmiany;

		/// <summary>
		/// InitializeComponent must run before the following lines because it creates lWersja and
		/// lZDnia. It also sets Opacity to 0.9, so the value from the user settings has to be
		/// assigned after it to take effect.
		/// </summary>
		public OProgramie(Okno owner) : base("O programie TELNELIX Stampa", false, false, false, false)
		{
			InitializeComponent();
			Owner = owner;
			Opacity = MainWnd.ustawienia.nieprzezroczystosc;
			// Uses += so that the text set by InitializeComponent stays as a prefix. For example,
			// "Wersja " followed by MainWnd.wersja, and "z dnia " followed by the build date on
			// the next line.
			lWersja.Text += MainWnd.wersja;
			lZDnia.Text += MainWnd.wersjaZDnia;
		}

		/// <summary>
		/// The subject line includes lWersja.Text, which by now holds the prefix plus
		/// MainWnd.wersja, so each message carries the running version.
		/// </summary>
		void lLabel_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			Utils.otworzAdres("mailto:help@serwis.example?Subject=Program serwisowy TELNELIX Stampa, " + lWersja.Text);
		}

		void pictureBox1_Click(object sender, EventArgs e)
		{
			Utils.otworzAdres("http://www.serwis.example");
		}

		/// <summary>
		/// The form sets blButton1 as both AcceptButton and CancelButton, so Enter, Esc and a mouse
		/// click all reach this handler.
		/// </summary>
		void blButton1_Click(object sender, EventArgs e)
		{
			zamknij();
		}

        /// <summary>
        /// Runs once, when the form is first shown, after the constructor has finished.
        /// </summary>
        private void OProgramie_Load(object sender, System.EventArgs e)
        {
			poleZmiany.Text = zmiany;
		}

		protected override void Dispose(bool disposing)
		{
			// When disposing is false the call comes from the finalizer path, so only the base
			// class is called and the managed components are not touched.
			if (disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Designer-style setup wrapped in SuspendLayout and ResumeLayout so the controls are laid
		/// out once at the end. Each SetChildIndex(x, 0) call brings a control to the front, so the
		/// order of those calls decides stacking: mTabControl1 is moved last and ends up on top,
		/// above the inherited pClose, pMax and pMin buttons.
		/// </summary>
		void InitializeComponent()
		{
			this.components = new Container();
			this.label1 = new Label();
			this.lWersja = new Label();
			this.lLabel = new LinkLabel();
			this.pictureBox2 = new PictureBox();
			this.pictureBox1 = new PictureBox();
			this.toolTip1 = new ToolTip(this.components);
			this.blButton1 = new blButton();
			this.lZDnia = new Label();
			this.mTabControl1 = new mTabControl();
			this.tabPage1 = new TabPage();
			this.tabPage2 = new TabPage();
			this.poleZmiany = new RichTextBox();
			((ISupportInitialize)(this.pictureBox2)).BeginInit();
			((ISupportInitialize)(this.pictureBox1)).BeginInit();
			this.mTabControl1.SuspendLayout();
			this.tabPage1.SuspendLayout();
			this.tabPage2.SuspendLayout();
			this.SuspendLayout();
			// 
			// pClose
			// 
			this.pClose.Location = new Point(566, 1);
			// 
			// pMax
			// 
			this.pMax.Location = new Point(538, 1);
			// 
			// pMin
			// 
			this.pMin.Location = new Point(510, 1);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.label1.ForeColor = Color.Red;
			this.label1.Location = new Point(47, 85);
			this.label1.Name = "label1";
			this.label1.Size = new Size(224, 60);
			this.label1.TabIndex = 3;
			this.label1.Text = "Program serwisowy dla\r\ndrukarek Zeta, D10, Mera+\r\ni drukarek online";
			this.label1.TextAlign = ContentAlignment.MiddleCenter;
			// 
			// lWersja
			// 
			this.lWersja.AutoSize = true;
			this.lWersja.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.lWersja.ForeColor = Color.Red;
			this.lWersja.Location = new Point(90, 149);
			this.lWersja.Name = "lWersja";
			this.lWersja.Size = new Size(69, 20);
			this.lWersja.TabIndex = 4;
			this.lWersja.Text = "Wersja ";
			// 
			// lLabel
			// 
			this.lLabel.AutoSize = true;
			this.lLabel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.lLabel.LinkColor = Color.White;
			this.lLabel.Location = new Point(78, 198);
			this.lLabel.Name = "lLabel";
			this.lLabel.Size = new Size(107, 16);
			this.lLabel.TabIndex = 5;
			this.lLabel.TabStop = true;
			this.lLabel.Text = "help@serwis.example";
			this.toolTip1.SetToolTip(this.lLabel, "Uwagi, propozycje...");
			this.lLabel.LinkClicked += new LinkLabelLinkClickedEventHandler(this.lLabel_LinkClicked);
			// 
			// pictureBox2
			// 
			this.pictureBox2.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.pictureBox2.Cursor = Cursors.Default;
			this.pictureBox2.ErrorImage = ZALVATIA.Properties.Resources.elzabmaly;
			this.pictureBox2.Image = ZALVATIA.Properties.Resources.testyobrazmaly;
			this.pictureBox2.InitialImage = ZALVATIA.Properties.Resources.elzabmaly;
			this.pictureBox2.Location = new Point(0, 368);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new Size(319, 60);
			this.pictureBox2.TabIndex = 7;
			this.pictureBox2.TabStop = false;
			// 
			// pictureBox1
			// 
			this.pictureBox1.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
			this.pictureBox1.Cursor = Cursors.Hand;
			this.pictureBox1.ErrorImage = ZALVATIA.Properties.Resources.elzabmaly;
			this.pictureBox1.Image = ZALVATIA.Properties.Resources.elzabm1;
			this.pictureBox1.InitialImage = ZALVATIA.Properties.Resources.elzabmaly;
			this.pictureBox1.Location = new Point(0, 0);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new Size(308, 76);
			this.pictureBox1.TabIndex = 6;
			this.pictureBox1.TabStop = false;
			this.toolTip1.SetToolTip(this.pictureBox1, "www.serwis.example");
			this.pictureBox1.Click += new EventHandler(this.pictureBox1_Click);
			// 
			// blButton1
			// 
			this.blButton1.AutoSize = true;
			this.blButton1.BackColor = Color.Gray;
			this.blButton1.DialogResult = DialogResult.Cancel;
			this.blButton1.FlatStyle = FlatStyle.Flat;
			this.blButton1.ForeColor = Color.Yellow;
			this.blButton1.Location = new Point(96, 329);
			this.blButton1.Name = "blButton1";
			this.blButton1.Size = new Size(102, 33);
			this.blButton1.TabIndex = 8;
			this.blButton1.Text = "&OK";
			this.blButton1.UseVisualStyleBackColor = false;
			this.blButton1.Click += new EventHandler(this.blButton1_Click);
			// 
			// lZDnia
			// 
			this.lZDnia.AutoSize = true;
			this.lZDnia.Font = new Font("Microsoft Sans Serif", 12F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
			this.lZDnia.ForeColor = Color.Red;
			this.lZDnia.Location = new Point(61, 169);
			this.lZDnia.Name = "lZDnia";
			this.lZDnia.Size = new Size(62, 20);
			this.lZDnia.TabIndex = 9;
			this.lZDnia.Text = "z dnia ";
			// 
			// mTabControl1
			// 
			this.mTabControl1.Appearance = TabAppearance.FlatButtons;
			this.mTabControl1.Controls.Add(this.tabPage1);
			this.mTabControl1.Controls.Add(this.tabPage2);
			this.mTabControl1.DrawMode = TabDrawMode.OwnerDrawFixed;
			this.mTabControl1.Location = new Point(0, 26);
			this.mTabControl1.Name = "mTabControl1";
			this.mTabControl1.SelectedIndex = 0;
			this.mTabControl1.Size = new Size(316, 297);
			this.mTabControl1.TabIndex = 11;
			// 
			// tabPage1
			// 
			this.tabPage1.BackColor = Color.FromArgb(36, 50, 51);
			this.tabPage1.Controls.Add(this.pictureBox1);
			this.tabPage1.Controls.Add(this.label1);
			this.tabPage1.Controls.Add(this.lWersja);
			this.tabPage1.Controls.Add(this.lLabel);
			this.tabPage1.Controls.Add(this.lZDnia);
			this.tabPage1.Location = new Point(4, 25);
			this.tabPage1.Name = "tabPage1";
			this.tabPage1.Padding = new Padding(3);
			this.tabPage1.Size = new Size(308, 268);
			this.tabPage1.TabIndex = 0;
			this.tabPage1.Text = "O programie";
			// 
			// tabPage2
			// 
			this.tabPage2.BackColor = Color.FromArgb(36, 50, 51);
			this.tabPage2.Controls.Add(this.poleZmiany);
			this.tabPage2.Location = new Point(4, 25);
			this.tabPage2.Name = "tabPage2";
			this.tabPage2.Padding = new Padding(3);
			this.tabPage2.Size = new Size(308, 268);
			this.tabPage2.TabIndex = 1;
			this.tabPage2.Text = "Zmiany";
			// 
			// poleZmiany
			// 
			this.poleZmiany.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
			this.poleZmiany.BackColor = SystemColors.ControlDark;
			this.poleZmiany.DetectUrls = false;
			this.poleZmiany.Location = new Point(0, 0);
			this.poleZmiany.Name = "poleZmiany";
			this.poleZmiany.ReadOnly = true;
			this.poleZmiany.ShortcutsEnabled = false;
			this.poleZmiany.Size = new Size(312, 268);
			this.poleZmiany.TabIndex = 11;
			this.poleZmiany.Text = "";
			// 
			// OProgramie
			// 
			this.AcceptButton = this.blButton1;
			this.AutoScaleMode = AutoScaleMode.Inherit;
			this.AutoSize = true;
			this.BackgroundImageLayout = ImageLayout.None;
			this.CancelButton = this.blButton1;
			this.ClientSize = new Size(319, 428);
			this.Controls.Add(this.mTabControl1);
			this.Controls.Add(this.blButton1);
			this.Controls.Add(this.pictureBox2);
			this.MinimumSize = new Size(200, 300);
			this.Name = "OProgramie";
			this.Opacity = 0.9D;
			this.StartPosition = FormStartPosition.CenterParent;
			this.Load += new EventHandler(this.OProgramie_Load);
			this.Controls.SetChildIndex(this.pictureBox2, 0);
			this.Controls.SetChildIndex(this.blButton1, 0);
			this.Controls.SetChildIndex(this.pClose, 0);
			this.Controls.SetChildIndex(this.pMax, 0);
			this.Controls.SetChildIndex(this.pMin, 0);
			this.Controls.SetChildIndex(this.mTabControl1, 0);
			((ISupportInitialize)(this.pictureBox2)).EndInit();
			((ISupportInitialize)(this.pictureBox1)).EndInit();
			this.mTabControl1.ResumeLayout(false);
			this.tabPage1.ResumeLayout(false);
			this.tabPage1.PerformLayout();
			this.tabPage2.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
