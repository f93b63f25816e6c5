/*
 * Builds the main window's menus, status strip and pulpit selector, wiring their event handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Resources;

namespace ZALVATIA
  {
  public partial class MainWnd : Okno
    {
    /// <summary>
    /// Layout stays suspended until every menu item exists and is nested, then resumes once.
    /// </summary>
    private void InitializeComponent()
      {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MainWnd));
      this.menu = new System.Windows.Forms.MenuStrip();
      this.plikToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.polaczMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.menuItemWylaczenieKasy = new System.Windows.Forms.ToolStripMenuItem();
      this.wyłączenieDrukarkiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.restartDrukarkiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator4 = new System.Windows.Forms.ToolStripSeparator();
      this.raportDobowyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.raportFinansowyStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
      this.raportStanuModuluMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.wydrukToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.raportStanuModuluPodlgad = new System.Windows.Forms.ToolStripMenuItem();
      this.raportOpisowMenuItem10 = new System.Windows.Forms.ToolStripMenuItem();
      this.raportTowarowZablokowaychStripMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
      this.raportyKasoweMenuItem5 = new System.Windows.Forms.ToolStripMenuItem();
      this.wpłataDoKasyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.wyplataZKasyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.raportZmianowyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.raportyOkresoweMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.raportHistoriiKopii = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator3 = new System.Windows.Forms.ToolStripSeparator();
      this.programowanieStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.stawkiPodatkuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.naglowekGraficznyMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.nagłówekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ustawieniaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.wygaszaczToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.linieStopkiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.identyfikatorIKodObsługjącegoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.obrazyWyświetlaczaD10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.uprawnieniaDoMenuD10ToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ustawieniaProtokołuThermalDlaRSToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.zapisKonfiguracjiDlaEuroposaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.wymianaDanychMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.kodDostepuMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.mKasowanieBuforaWycen = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator5 = new System.Windows.Forms.ToolStripSeparator();
      this.zamknijToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem2 = new System.Windows.Forms.ToolStripMenuItem();
      this.stanDrukarkiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.bajtyStatusuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem3 = new System.Windows.Forms.ToolStripSeparator();
      this.testmechanizmuDrukującegoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.testpamięciFiskalnejToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.testszufladyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.testWysuwuMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.testObcinaczaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.cięciePełneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.cięcieCzęścioweToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem8 = new System.Windows.Forms.ToolStripSeparator();
      this.przykładowyParagonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.przykładowaFakturaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.niefiskalnyMenuItem9 = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem10 = new System.Windows.Forms.ToolStripSeparator();
      this.podgladSprzedażyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.licznikiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem4 = new System.Windows.Forms.ToolStripMenuItem();
      this.fiskalizacjaMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.menuItemDaneDoFiskalizacji = new System.Windows.Forms.ToolStripMenuItem();
      this.pingSerweraCPDMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.zegarMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.odczytZegaraMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ustawienieZegaraMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.raportRozliczeniowyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.wydrukKontrolnyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.adresySerwerówOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.testSieciMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.parametrydomyślneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.parametryZkasyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.przegladOkresowyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.logiZDrukarkiOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.ustawieniaLogiOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.odczytLogiOnlineToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.przygotujDoWysłaniaNaSPToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.aktualizacjaModułuWifiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.konfiguracjaCertyfikatówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.konfiguracjaPamięciChronionejToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.wysłanieDokumentówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.kasowanieTokenaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.eParagonToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.wydrukOryginałuParagonuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.wydrukKoduQRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.odczytLinkuDoParagonuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.kasyWirtualneToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.konfiguracjaWyświetlaczaKW3aToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.pobranieDokumentówToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem7 = new System.Windows.Forms.ToolStripMenuItem();
      this.inicjowanieKartyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.zamknięcieKartyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.wydrukiToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.opcjeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.sprawdzAktualizacjeMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
      this.pomocMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.oProgramieMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
      this.odwiedźWwwelzabplToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.eKKRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.listaksiazekToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.menuNowaKsiazka = new System.Windows.Forms.ToolStripMenuItem();
      this.przegladEKKRToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.interwencjaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
      this.statusBar = new System.Windows.Forms.StatusStrip();
      this.status = new System.Windows.Forms.ToolStripStatusLabel();
      this.numerPulpitu = new mComboBox();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.toolTip2 = new System.Windows.Forms.ToolTip(this.components);
      this.serwisFabrycznyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
      this.menu.SuspendLayout();
      this.statusBar.SuspendLayout();
      this.SuspendLayout();
      // 
      // pClose
      // 
      this.pClose.Location = new System.Drawing.Point(702, 2);
      // 
      // pMax
      // 
      this.pMax.Location = new System.Drawing.Point(674, 2);
      // 
      // pMin
      // 
      this.pMin.Location = new System.Drawing.Point(646, 2);
      // 
      // menu
      // 
      this.menu.BackColor = System.Drawing.Color.Black;
      this.menu.Dock = System.Windows.Forms.DockStyle.None;
      this.menu.GripMargin = new System.Windows.Forms.Padding(0, 2, 0, 2);
      this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.plikToolStripMenuItem,
            this.toolStripMenuItem2,
            this.toolStripMenuItem4,
            this.toolStripMenuItem7,
            this.pomocToolStripMenuItem,
            this.eKKRToolStripMenuItem});
      this.menu.Location = new System.Drawing.Point(1, 1);
      this.menu.Name = "menu";
      this.menu.Size = new System.Drawing.Size(457, 24);
      this.menu.TabIndex = 4;
      this.menu.MenuActivate += new System.EventHandler(this.menu_MenuActivate);
      // 
      // plikToolStripMenuItem
      // 
      this.plikToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.polaczMenuItem,
            this.menuItemWylaczenieKasy,
            this.toolStripSeparator4,
            this.raportDobowyMenuItem,
            this.raportFinansowyStripMenuItem9,
            this.raportStanuModuluMenuItem,
            this.raportOpisowMenuItem10,
            this.raportTowarowZablokowaychStripMenuItem9,
            this.raportyKasoweMenuItem5,
            this.raportyOkresoweMenuItem,
            this.raportHistoriiKopii,
            this.toolStripSeparator3,
            this.programowanieStripMenuItem,
            this.wymianaDanychMenuItem,
            this.kodDostepuMenuItem,
            this.mKasowanieBuforaWycen,
            this.toolStripSeparator5,
            this.zamknijToolStripMenuItem1});
      this.plikToolStripMenuItem.ForeColor = System.Drawing.Color.Yellow;
      this.plikToolStripMenuItem.Name = "plikToolStripMenuItem";
      this.plikToolStripMenuItem.Size = new System.Drawing.Size(66, 20);
      this.plikToolStripMenuItem.Text = "&Operacje";
      // 
      // polaczMenuItem
      // 
      this.polaczMenuItem.Name = "polaczMenuItem";
      this.polaczMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Control)));
      this.polaczMenuItem.Size = new System.Drawing.Size(327, 22);
      this.polaczMenuItem.Text = "&Połącz z drukarką";
      this.polaczMenuItem.Click += new System.EventHandler(this.polaczMenuItem_Click);
      this.polaczMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.polaczMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.polaczMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // menuItemWylaczenieKasy
      // 
      this.menuItemWylaczenieKasy.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wyłączenieDrukarkiToolStripMenuItem,
            this.restartDrukarkiToolStripMenuItem});
      this.menuItemWylaczenieKasy.Name = "menuItemWylaczenieKasy";
      this.menuItemWylaczenieKasy.Size = new System.Drawing.Size(327, 22);
      this.menuItemWylaczenieKasy.Text = "W&yłączenie/restart drukarki";
      // 
      // wyłączenieDrukarkiToolStripMenuItem
      // 
      this.wyłączenieDrukarkiToolStripMenuItem.Name = "wyłączenieDrukarkiToolStripMenuItem";
      this.wyłączenieDrukarkiToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
      this.wyłączenieDrukarkiToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
      this.wyłączenieDrukarkiToolStripMenuItem.Text = "w&yłączenie drukarki";
      this.wyłączenieDrukarkiToolStripMenuItem.Click += new System.EventHandler(this.menuItemWylaczenieKasy_Click);
      this.wyłączenieDrukarkiToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.wyłączenieDrukarkiToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.wyłączenieDrukarkiToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // restartDrukarkiToolStripMenuItem
      // 
      this.restartDrukarkiToolStripMenuItem.Name = "restartDrukarkiToolStripMenuItem";
      this.restartDrukarkiToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Y | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
      this.restartDrukarkiToolStripMenuItem.Size = new System.Drawing.Size(241, 22);
      this.restartDrukarkiToolStripMenuItem.Text = "&restart drukarki";
      this.restartDrukarkiToolStripMenuItem.Click += new System.EventHandler(this.restartDrukarkiToolStripMenuItem_Click);
      this.restartDrukarkiToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.restartDrukarkiToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.restartDrukarkiToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(324, 6);
      // 
      // raportDobowyMenuItem
      // 
      this.raportDobowyMenuItem.Name = "raportDobowyMenuItem";
      this.raportDobowyMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F7 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.raportDobowyMenuItem.Size = new System.Drawing.Size(327, 22);
      this.raportDobowyMenuItem.Text = "Raport &dobowy";
      this.raportDobowyMenuItem.Click += new System.EventHandler(this.raportDobowyMenuItem_Click_1);
      this.raportDobowyMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.raportDobowyMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.raportDobowyMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // raportFinansowyStripMenuItem9
      // 
      this.raportFinansowyStripMenuItem9.Name = "raportFinansowyStripMenuItem9";
      this.raportFinansowyStripMenuItem9.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F8 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.raportFinansowyStripMenuItem9.Size = new System.Drawing.Size(327, 22);
      this.raportFinansowyStripMenuItem9.Text = "Raport &finansowy podatkowy";
      this.raportFinansowyStripMenuItem9.Click += new System.EventHandler(this.raportFinansowyStripMenuItem9_Click);
      this.raportFinansowyStripMenuItem9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.raportFinansowyStripMenuItem9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.raportFinansowyStripMenuItem9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // raportStanuModuluMenuItem
      // 
      this.raportStanuModuluMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wydrukToolStripMenuItem,
            this.raportStanuModuluPodlgad});
      this.raportStanuModuluMenuItem.Name = "raportStanuModuluMenuItem";
      this.raportStanuModuluMenuItem.Size = new System.Drawing.Size(327, 22);
      this.raportStanuModuluMenuItem.Text = "Raport &stanu modułu";
      // 
      // wydrukToolStripMenuItem
      // 
      this.wydrukToolStripMenuItem.Name = "wydrukToolStripMenuItem";
      this.wydrukToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F4 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.wydrukToolStripMenuItem.Size = new System.Drawing.Size(196, 22);
      this.wydrukToolStripMenuItem.Text = "&Wydruk";
      this.wydrukToolStripMenuItem.Click += new System.EventHandler(this.wydrukToolStripMenuItem_Click_1);
      this.wydrukToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.wydrukToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.wydrukToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // raportStanuModuluPodlgad
      // 
      this.raportStanuModuluPodlgad.Name = "raportStanuModuluPodlgad";
      this.raportStanuModuluPodlgad.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F5 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.raportStanuModuluPodlgad.Size = new System.Drawing.Size(196, 22);
      this.raportStanuModuluPodlgad.Text = "&Podgląd";
      this.raportStanuModuluPodlgad.Click += new System.EventHandler(this.raportStanuModuluPodlgad_Click);
      this.raportStanuModuluPodlgad.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.raportStanuModuluPodlgad.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.raportStanuModuluPodlgad.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // raportOpisowMenuItem10
      // 
      this.raportOpisowMenuItem10.Name = "raportOpisowMenuItem10";
      this.raportOpisowMenuItem10.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F9 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.raportOpisowMenuItem10.Size = new System.Drawing.Size(327, 22);
      this.raportOpisowMenuItem10.Text = "Raport &opisów stałych";
      this.raportOpisowMenuItem10.Click += new System.EventHandler(this.raportOpisowMenuItem10_Click);
      this.raportOpisowMenuItem10.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.raportOpisowMenuItem10.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.raportOpisowMenuItem10.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // raportTowarowZablokowaychStripMenuItem9
      // 
      this.raportTowarowZablokowaychStripMenuItem9.Name = "raportTowarowZablokowaychStripMenuItem9";
      this.raportTowarowZablokowaychStripMenuItem9.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F10 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.raportTowarowZablokowaychStripMenuItem9.Size = new System.Drawing.Size(327, 22);
      this.raportTowarowZablokowaychStripMenuItem9.Text = "Raport towarów &zablokowanych";
      this.raportTowarowZablokowaychStripMenuItem9.Click += new System.EventHandler(this.raportTowarowZablokowaychStripMenuItem9_Click);
      this.raportTowarowZablokowaychStripMenuItem9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.raportTowarowZablokowaychStripMenuItem9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.raportTowarowZablokowaychStripMenuItem9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // raportyKasoweMenuItem5
      // 
      this.raportyKasoweMenuItem5.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wpłataDoKasyToolStripMenuItem,
            this.wyplataZKasyToolStripMenuItem,
            this.raportZmianowyToolStripMenuItem});
      this.raportyKasoweMenuItem5.Name = "raportyKasoweMenuItem5";
      this.raportyKasoweMenuItem5.Size = new System.Drawing.Size(327, 22);
      this.raportyKasoweMenuItem5.Text = "Raport&y kasowe";
      // 
      // wpłataDoKasyToolStripMenuItem
      // 
      this.wpłataDoKasyToolStripMenuItem.Name = "wpłataDoKasyToolStripMenuItem";
      this.wpłataDoKasyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.wpłataDoKasyToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
      this.wpłataDoKasyToolStripMenuItem.Text = "&Wpłata do kasy";
      this.wpłataDoKasyToolStripMenuItem.Click += new System.EventHandler(this.wpłataDoKasyToolStripMenuItem_Click);
      this.wpłataDoKasyToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.wpłataDoKasyToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.wpłataDoKasyToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // wyplataZKasyToolStripMenuItem
      // 
      this.wyplataZKasyToolStripMenuItem.Name = "wyplataZKasyToolStripMenuItem";
      this.wyplataZKasyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Shift) 
				| System.Windows.Forms.Keys.Control)));
      this.wyplataZKasyToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
      this.wyplataZKasyToolStripMenuItem.Text = "W&ypłata z kasy";
      this.wyplataZKasyToolStripMenuItem.Click += new System.EventHandler(this.wyplataZKasyToolStripMenuItem_Click);
      this.wyplataZKasyToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.wyplataZKasyToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.wyplataZKasyToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // raportZmianowyToolStripMenuItem
      // 
      this.raportZmianowyToolStripMenuItem.Name = "raportZmianowyToolStripMenuItem";
      this.raportZmianowyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F11 | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.raportZmianowyToolStripMenuItem.Size = new System.Drawing.Size(250, 22);
      this.raportZmianowyToolStripMenuItem.Text = "&Raport zmianowy";
      this.raportZmianowyToolStripMenuItem.Click += new System.EventHandler(this.raportZmianowyMenuItem5_Click);
      this.raportZmianowyToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.raportZmianowyToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.raportZmianowyToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // raportyOkresoweMenuItem
      // 
      this.raportyOkresoweMenuItem.Name = "raportyOkresoweMenuItem";
      this.raportyOkresoweMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.O | System.Windows.Forms.Keys.Control)));
      this.raportyOkresoweMenuItem.Size = new System.Drawing.Size(327, 22);
      this.raportyOkresoweMenuItem.Text = "&Raporty okresowe";
      this.raportyOkresoweMenuItem.Click += new System.EventHandler(this.raportyOkresoweMenuItem_Click);
      this.raportyOkresoweMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.raportyOkresoweMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.numerPulpitu_MouseMove);
      this.raportyOkresoweMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // raportHistoriiKopii
      // 
      this.raportHistoriiKopii.Name = "raportHistoriiKopii";
      this.raportHistoriiKopii.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.H | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.raportHistoriiKopii.Size = new System.Drawing.Size(327, 22);
      this.raportHistoriiKopii.Text = "Raport &historii kopii";
      this.raportHistoriiKopii.Click += new System.EventHandler(this.raportHistoriiKopii_Click);
      this.raportHistoriiKopii.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.raportHistoriiKopii.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.raportHistoriiKopii.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(324, 6);
      // 
      // programowanieStripMenuItem
      // 
      this.programowanieStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stawkiPodatkuToolStripMenuItem,
            this.naglowekGraficznyMenuItem,
            this.nagłówekToolStripMenuItem,
            this.ustawieniaToolStripMenuItem,
            this.wygaszaczToolStripMenuItem,
            this.linieStopkiToolStripMenuItem,
            this.identyfikatorIKodObsługjącegoToolStripMenuItem,
            this.obrazyWyświetlaczaD10ToolStripMenuItem,
            this.uprawnieniaDoMenuD10ToolStripMenuItem,
            this.ustawieniaProtokołuThermalDlaRSToolStripMenuItem,
            this.zapisKonfiguracjiDlaEuroposaToolStripMenuItem});
      this.programowanieStripMenuItem.Name = "programowanieStripMenuItem";
      this.programowanieStripMenuItem.Size = new System.Drawing.Size(327, 22);
      this.programowanieStripMenuItem.Text = "Pro&gramowanie";
      // 
      // stawkiPodatkuToolStripMenuItem
      // 
      this.stawkiPodatkuToolStripMenuItem.Name = "stawkiPodatkuToolStripMenuItem";
      this.stawkiPodatkuToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.V | System.Windows.Forms.Keys.Control)));
      this.stawkiPodatkuToolStripMenuItem.Size = new System.Drawing.Size(360, 22);
      this.stawkiPodatkuToolStripMenuItem.Text = "&Stawki podatku";
      this.stawkiPodatkuToolStripMenuItem.Click += new System.EventHandler(this.stawkiPodatkuToolStripMenuItem_Click);
      this.stawkiPodatkuToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.stawkiPodatkuToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.stawkiPodatkuToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // naglowekGraficznyMenuItem
      // 
      this.naglowekGraficznyMenuItem.Name = "naglowekGraficznyMenuItem";
      this.naglowekGraficznyMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.G | System.Windows.Forms.Keys.Control)));
      this.naglowekGraficznyMenuItem.Size = new System.Drawing.Size(360, 22);
      this.naglowekGraficznyMenuItem.Text = "Plik &graficzny (nagłówek/stopka/formatka)";
      this.naglowekGraficznyMenuItem.Click += new System.EventHandler(this.naglowekGraficznyMenuItem_Click);
      this.naglowekGraficznyMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.naglowekGraficznyMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.naglowekGraficznyMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // nagłówekToolStripMenuItem
      // 
      this.nagłówekToolStripMenuItem.Name = "nagłówekToolStripMenuItem";
      this.nagłówekToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.N | System.Windows.Forms.Keys.Control)));
      this.nagłówekToolStripMenuItem.Size = new System.Drawing.Size(360, 22);
      this.nagłówekToolStripMenuItem.Text = "&Nagłówek";
      this.nagłówekToolStripMenuItem.Click += new System.EventHandler(this.nagłówekToolStripMenuItem_Click);
      this.nagłówekToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.nagłówekToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.nagłówekToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // ustawieniaToolStripMenuItem
      // 
      this.ustawieniaToolStripMenuItem.Name = "ustawieniaToolStripMenuItem";
      this.ustawieniaToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Control)));
      this.ustawieniaToolStripMenuItem.Size = new System.Drawing.Size(360, 22);
      this.ustawieniaToolStripMenuItem.Text = "&Ustawienia";
      this.ustawieniaToolStripMenuItem.Click += new System.EventHandler(this.ustawieniaToolStripMenuItem_Click);
      this.ustawieniaToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.ustawieniaToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.ustawieniaToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // wygaszaczToolStripMenuItem
      // 
      this.wygaszaczToolStripMenuItem.Name = "wygaszaczToolStripMenuItem";
      this.wygaszaczToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control)));
      this.wygaszaczToolStripMenuItem.Size = new System.Drawing.Size(360, 22);
      this.wygaszaczToolStripMenuItem.Text = "&Wygaszacz tekstowy";
      this.wygaszaczToolStripMenuItem.Click += new System.EventHandler(this.wygaszaczToolStripMenuItem_Click);
      this.wygaszaczToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.wygaszaczToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.wygaszaczToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // linieStopkiToolStripMenuItem
      // 
      this.linieStopkiToolStripMenuItem.Name = "linieStopkiToolStripMenuItem";
      this.linieStopkiToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.L | System.Windows.Forms.Keys.Control)));
      this.linieStopkiToolStripMenuItem.Size = new System.Drawing.Size(360, 22);
      this.linieStopkiToolStripMenuItem.Text = "&Linie stopki";
      this.linieStopkiToolStripMenuItem.Click += new System.EventHandler(this.linieStopkiToolStripMenuItem_Click);
      this.linieStopkiToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.linieStopkiToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.linieStopkiToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // identyfikatorIKodObsługjącegoToolStripMenuItem
      // 
      this.identyfikatorIKodObsługjącegoToolStripMenuItem.Name = "identyfikatorIKodObsługjącegoToolStripMenuItem";
      this.identyfikatorIKodObsługjącegoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control)));
      this.identyfikatorIKodObsługjącegoToolStripMenuItem.Size = new System.Drawing.Size(360, 22);
      this.identyfikatorIKodObsługjącegoToolStripMenuItem.Text = "&Identyfikator i nazwa obsługującego";
      this.identyfikatorIKodObsługjącegoToolStripMenuItem.Click += new System.EventHandler(this.identyfikatorIKodObsługjącegoToolStripMenuItem_Click);
      this.identyfikatorIKodObsługjącegoToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.identyfikatorIKodObsługjącegoToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.identyfikatorIKodObsługjącegoToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // obrazyWyświetlaczaD10ToolStripMenuItem
      // 
      this.obrazyWyświetlaczaD10ToolStripMenuItem.Name = "obrazyWyświetlaczaD10ToolStripMenuItem";
      this.obrazyWyświetlaczaD10ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Control)));
      this.obrazyWyświetlaczaD10ToolStripMenuItem.Size = new System.Drawing.Size(360, 22);
      this.obrazyWyświetlaczaD10ToolStripMenuItem.Text = "&Obraz wygaszacza";
      this.obrazyWyświetlaczaD10ToolStripMenuItem.Click += new System.EventHandler(this.obrazyWyświetlaczaD10ToolStripMenuItem_Click);
      this.obrazyWyświetlaczaD10ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.obrazyWyświetlaczaD10ToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.obrazyWyświetlaczaD10ToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // uprawnieniaDoMenuD10ToolStripMenuItem
      // 
      this.uprawnieniaDoMenuD10ToolStripMenuItem.Name = "uprawnieniaDoMenuD10ToolStripMenuItem";
      this.uprawnieniaDoMenuD10ToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.M | System.Windows.Forms.Keys.Control)));
      this.uprawnieniaDoMenuD10ToolStripMenuItem.Size = new System.Drawing.Size(360, 22);
      this.uprawnieniaDoMenuD10ToolStripMenuItem.Text = "Uprawnienia do menu D10";
      this.uprawnieniaDoMenuD10ToolStripMenuItem.Click += new System.EventHandler(this.uprawnieniaDoMenuD10ToolStripMenuItem_Click);
      this.uprawnieniaDoMenuD10ToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.uprawnieniaDoMenuD10ToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.uprawnieniaDoMenuD10ToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // ustawieniaProtokołuThermalDlaRSToolStripMenuItem
      // 
      this.ustawieniaProtokołuThermalDlaRSToolStripMenuItem.Name = "ustawieniaProtokołuThermalDlaRSToolStripMenuItem";
      this.ustawieniaProtokołuThermalDlaRSToolStripMenuItem.Size = new System.Drawing.Size(360, 22);
      this.ustawieniaProtokołuThermalDlaRSToolStripMenuItem.Text = "Ustawienia protokołu dla RS";
      this.ustawieniaProtokołuThermalDlaRSToolStripMenuItem.Click += new System.EventHandler(this.ustawieniaProtokołuThermalDlaRSToolStripMenuItem_Click);
      this.ustawieniaProtokołuThermalDlaRSToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.ustawieniaProtokołuThermalDlaRSToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.ustawieniaProtokołuThermalDlaRSToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // zapisKonfiguracjiDlaEuroposaToolStripMenuItem
      // 
      this.zapisKonfiguracjiDlaEuroposaToolStripMenuItem.Name = "zapisKonfiguracjiDlaEuroposaToolStripMenuItem";
      this.zapisKonfiguracjiDlaEuroposaToolStripMenuItem.Size = new System.Drawing.Size(360, 22);
      this.zapisKonfiguracjiDlaEuroposaToolStripMenuItem.Text = "Zapis konfiguracji dla połączenia Mera online-&Europos";
      this.zapisKonfiguracjiDlaEuroposaToolStripMenuItem.Click += new System.EventHandler(this.zapisKonfiguracjiDlaEuroposaToolStripMenuItem_Click);
      this.zapisKonfiguracjiDlaEuroposaToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.zapisKonfiguracjiDlaEuroposaToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.zapisKonfiguracjiDlaEuroposaToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // wymianaDanychMenuItem
      // 
      this.wymianaDanychMenuItem.Name = "wymianaDanychMenuItem";
      this.wymianaDanychMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.E | System.Windows.Forms.Keys.Control)));
      this.wymianaDanychMenuItem.Size = new System.Drawing.Size(327, 22);
      this.wymianaDanychMenuItem.Text = "&Wymiana danych";
      this.wymianaDanychMenuItem.Click += new System.EventHandler(this.wymianaDanychMenuItem_Click);
      this.wymianaDanychMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.wymianaDanychMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.wymianaDanychMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // kodDostepuMenuItem
      // 
      this.kodDostepuMenuItem.Name = "kodDostepuMenuItem";
      this.kodDostepuMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F12;
      this.kodDostepuMenuItem.Size = new System.Drawing.Size(327, 22);
      this.kodDostepuMenuItem.Text = "K&od dostępu";
      this.kodDostepuMenuItem.Click += new System.EventHandler(this.kodDostepuMenuItem_Click);
      this.kodDostepuMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.kodDostepuMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.kodDostepuMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // mKasowanieBuforaWycen
      // 
      this.mKasowanieBuforaWycen.Name = "mKasowanieBuforaWycen";
      this.mKasowanieBuforaWycen.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.mKasowanieBuforaWycen.Size = new System.Drawing.Size(327, 22);
      this.mKasowanieBuforaWycen.Text = "Kasowanie &bufora wycen";
      this.mKasowanieBuforaWycen.Click += new System.EventHandler(this.mKasowanieBuforaWycen_Click);
      this.mKasowanieBuforaWycen.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.mKasowanieBuforaWycen.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.mKasowanieBuforaWycen.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // toolStripSeparator5
      // 
      this.toolStripSeparator5.Name = "toolStripSeparator5";
      this.toolStripSeparator5.Size = new System.Drawing.Size(324, 6);
      // 
      // zamknijToolStripMenuItem1
      // 
      this.zamknijToolStripMenuItem1.Name = "zamknijToolStripMenuItem1";
      this.zamknijToolStripMenuItem1.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.X | System.Windows.Forms.Keys.Alt)));
      this.zamknijToolStripMenuItem1.Size = new System.Drawing.Size(327, 22);
      this.zamknijToolStripMenuItem1.Tag = "";
      this.zamknijToolStripMenuItem1.Text = "&Koniec";
      this.zamknijToolStripMenuItem1.Click += new System.EventHandler(this.zamknijToolStripMenuItem1_Click);
      this.zamknijToolStripMenuItem1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.zamknijToolStripMenuItem1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.zamknijToolStripMenuItem1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // toolStripMenuItem2
      // 
      this.toolStripMenuItem2.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.stanDrukarkiToolStripMenuItem,
            this.bajtyStatusuToolStripMenuItem,
            this.toolStripMenuItem3,
            this.testmechanizmuDrukującegoToolStripMenuItem,
            this.testpamięciFiskalnejToolStripMenuItem,
            this.testszufladyToolStripMenuItem,
            this.testWysuwuMenuItem,
            this.testObcinaczaMenuItem,
            this.toolStripMenuItem8,
            this.przykładowyParagonToolStripMenuItem,
            this.przykładowaFakturaToolStripMenuItem,
            this.niefiskalnyMenuItem9,
            this.toolStripMenuItem10,
            this.podgladSprzedażyToolStripMenuItem,
            this.licznikiToolStripMenuItem});
      this.toolStripMenuItem2.ForeColor = System.Drawing.Color.Yellow;
      this.toolStripMenuItem2.Name = "toolStripMenuItem2";
      this.toolStripMenuItem2.Size = new System.Drawing.Size(45, 20);
      this.toolStripMenuItem2.Text = "&Testy";
      // 
      // stanDrukarkiToolStripMenuItem
      // 
      this.stanDrukarkiToolStripMenuItem.Name = "stanDrukarkiToolStripMenuItem";
      this.stanDrukarkiToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Control)));
      this.stanDrukarkiToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
      this.stanDrukarkiToolStripMenuItem.Text = "&Stan drukarki";
      this.stanDrukarkiToolStripMenuItem.Click += new System.EventHandler(this.stanDrukarkiToolStripMenuItem_Click);
      this.stanDrukarkiToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.stanDrukarkiToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.stanDrukarkiToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // bajtyStatusuToolStripMenuItem
      // 
      this.bajtyStatusuToolStripMenuItem.Name = "bajtyStatusuToolStripMenuItem";
      this.bajtyStatusuToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.B | System.Windows.Forms.Keys.Control)));
      this.bajtyStatusuToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
      this.bajtyStatusuToolStripMenuItem.Text = "&Bajty statusu";
      this.bajtyStatusuToolStripMenuItem.Click += new System.EventHandler(this.bajtyStatusuToolStripMenuItem_Click);
      this.bajtyStatusuToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.bajtyStatusuToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.bajtyStatusuToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // toolStripMenuItem3
      // 
      this.toolStripMenuItem3.Name = "toolStripMenuItem3";
      this.toolStripMenuItem3.Size = new System.Drawing.Size(306, 6);
      // 
      // testmechanizmuDrukującegoToolStripMenuItem
      // 
      this.testmechanizmuDrukującegoToolStripMenuItem.Name = "testmechanizmuDrukującegoToolStripMenuItem";
      this.testmechanizmuDrukującegoToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.D | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.testmechanizmuDrukującegoToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
      this.testmechanizmuDrukującegoToolStripMenuItem.Text = "Test &mechanizmu drukującego";
      this.testmechanizmuDrukującegoToolStripMenuItem.Click += new System.EventHandler(this.testmechanizmuDrukującegoToolStripMenuItem_Click);
      this.testmechanizmuDrukującegoToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.testmechanizmuDrukującegoToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.testmechanizmuDrukującegoToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // testpamięciFiskalnejToolStripMenuItem
      // 
      this.testpamięciFiskalnejToolStripMenuItem.Name = "testpamięciFiskalnejToolStripMenuItem";
      this.testpamięciFiskalnejToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.P | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.testpamięciFiskalnejToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
      this.testpamięciFiskalnejToolStripMenuItem.Text = "Test &pamięci fiskalnej";
      this.testpamięciFiskalnejToolStripMenuItem.Click += new System.EventHandler(this.testpamięciFiskalnejToolStripMenuItem_Click);
      this.testpamięciFiskalnejToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.testpamięciFiskalnejToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.testpamięciFiskalnejToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // testszufladyToolStripMenuItem
      // 
      this.testszufladyToolStripMenuItem.Name = "testszufladyToolStripMenuItem";
      this.testszufladyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.S | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.testszufladyToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
      this.testszufladyToolStripMenuItem.Text = "Test &szuflady";
      this.testszufladyToolStripMenuItem.Click += new System.EventHandler(this.testszufladyToolStripMenuItem_Click);
      this.testszufladyToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.testszufladyToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.testszufladyToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // testWysuwuMenuItem
      // 
      this.testWysuwuMenuItem.Name = "testWysuwuMenuItem";
      this.testWysuwuMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Q | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.testWysuwuMenuItem.Size = new System.Drawing.Size(309, 22);
      this.testWysuwuMenuItem.Text = "Test &wysuwu";
      this.testWysuwuMenuItem.Click += new System.EventHandler(this.testWysuwuMenuItem_Click);
      this.testWysuwuMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.testWysuwuMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.testWysuwuMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // testObcinaczaMenuItem
      // 
      this.testObcinaczaMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.cięciePełneToolStripMenuItem,
            this.cięcieCzęścioweToolStripMenuItem});
      this.testObcinaczaMenuItem.Name = "testObcinaczaMenuItem";
      this.testObcinaczaMenuItem.Size = new System.Drawing.Size(309, 22);
      this.testObcinaczaMenuItem.Text = "Test &obcinacza";
      // 
      // cięciePełneToolStripMenuItem
      // 
      this.cięciePełneToolStripMenuItem.Name = "cięciePełneToolStripMenuItem";
      this.cięciePełneToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.LButton | System.Windows.Forms.Keys.ShiftKey) 
				| System.Windows.Forms.Keys.Space) 
				| System.Windows.Forms.Keys.Control)));
      this.cięciePełneToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
      this.cięciePełneToolStripMenuItem.Text = "Cięcie &pełne";
      this.cięciePełneToolStripMenuItem.Click += new System.EventHandler(this.cięciePełneToolStripMenuItem_Click);
      this.cięciePełneToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.cięciePełneToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.cięciePełneToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // cięcieCzęścioweToolStripMenuItem
      // 
      this.cięcieCzęścioweToolStripMenuItem.Name = "cięcieCzęścioweToolStripMenuItem";
      this.cięcieCzęścioweToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((((System.Windows.Forms.Keys.RButton | System.Windows.Forms.Keys.ShiftKey) 
				| System.Windows.Forms.Keys.Space) 
				| System.Windows.Forms.Keys.Control)));
      this.cięcieCzęścioweToolStripMenuItem.Size = new System.Drawing.Size(202, 22);
      this.cięcieCzęścioweToolStripMenuItem.Text = "Cięcie &częściowe";
      this.cięcieCzęścioweToolStripMenuItem.Click += new System.EventHandler(this.cięcieCzęścioweToolStripMenuItem_Click);
      this.cięcieCzęścioweToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.cięcieCzęścioweToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.cięcieCzęścioweToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // toolStripMenuItem8
      // 
      this.toolStripMenuItem8.Name = "toolStripMenuItem8";
      this.toolStripMenuItem8.Size = new System.Drawing.Size(306, 6);
      // 
      // przykładowyParagonToolStripMenuItem
      // 
      this.przykładowyParagonToolStripMenuItem.Name = "przykładowyParagonToolStripMenuItem";
      this.przykładowyParagonToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F5;
      this.przykładowyParagonToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
      this.przykładowyParagonToolStripMenuItem.Text = "Przykładowy p&aragon";
      this.przykładowyParagonToolStripMenuItem.Click += new System.EventHandler(this.przykładowyParagonToolStripMenuItem_Click);
      this.przykładowyParagonToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.przykładowyParagonToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.przykładowyParagonToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // przykładowaFakturaToolStripMenuItem
      // 
      this.przykładowaFakturaToolStripMenuItem.Name = "przykładowaFakturaToolStripMenuItem";
      this.przykładowaFakturaToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F6;
      this.przykładowaFakturaToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
      this.przykładowaFakturaToolStripMenuItem.Text = "Przykładowa &faktura";
      this.przykładowaFakturaToolStripMenuItem.Click += new System.EventHandler(this.przykładowaFakturaToolStripMenuItem_Click);
      this.przykładowaFakturaToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.przykładowaFakturaToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.przykładowaFakturaToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // niefiskalnyMenuItem9
      // 
      this.niefiskalnyMenuItem9.Name = "niefiskalnyMenuItem9";
      this.niefiskalnyMenuItem9.ShortcutKeys = System.Windows.Forms.Keys.F7;
      this.niefiskalnyMenuItem9.Size = new System.Drawing.Size(309, 22);
      this.niefiskalnyMenuItem9.Text = "Formatka &niefiskalna";
      this.niefiskalnyMenuItem9.Click += new System.EventHandler(this.niefiskalnyMenuItem9_Click);
      this.niefiskalnyMenuItem9.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.niefiskalnyMenuItem9.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.niefiskalnyMenuItem9.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // toolStripMenuItem10
      // 
      this.toolStripMenuItem10.Name = "toolStripMenuItem10";
      this.toolStripMenuItem10.Size = new System.Drawing.Size(306, 6);
      // 
      // podgladSprzedażyToolStripMenuItem
      // 
      this.podgladSprzedażyToolStripMenuItem.Name = "podgladSprzedażyToolStripMenuItem";
      this.podgladSprzedażyToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F9;
      this.podgladSprzedażyToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
      this.podgladSprzedażyToolStripMenuItem.Text = "&Podgląd sprzedaży";
      this.podgladSprzedażyToolStripMenuItem.Click += new System.EventHandler(this.podgladSprzedażyToolStripMenuItem_Click);
      this.podgladSprzedażyToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.podgladSprzedażyToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.podgladSprzedażyToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // licznikiToolStripMenuItem
      // 
      this.licznikiToolStripMenuItem.Name = "licznikiToolStripMenuItem";
      this.licznikiToolStripMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F10;
      this.licznikiToolStripMenuItem.Size = new System.Drawing.Size(309, 22);
      this.licznikiToolStripMenuItem.Text = "&Liczniki ilościowe";
      this.licznikiToolStripMenuItem.Click += new System.EventHandler(this.licznikiToolStripMenuItem_Click);
      this.licznikiToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.licznikiToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.licznikiToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // toolStripMenuItem4
      // 
      this.toolStripMenuItem4.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fiskalizacjaMenuItem,
            this.menuItemDaneDoFiskalizacji,
            this.pingSerweraCPDMenuItem,
            this.zegarMenuItem,
            this.raportRozliczeniowyToolStripMenuItem,
            this.wydrukKontrolnyToolStripMenuItem,
            this.adresySerwerówOnlineToolStripMenuItem,
            this.testSieciMenuItem,
            this.przegladOkresowyToolStripMenuItem,
            this.logiZDrukarkiOnlineToolStripMenuItem,
            this.aktualizacjaModułuWifiToolStripMenuItem,
            this.konfiguracjaCertyfikatówToolStripMenuItem,
            this.konfiguracjaPamięciChronionejToolStripMenuItem,
            this.wysłanieDokumentówToolStripMenuItem,
            this.kasowanieTokenaToolStripMenuItem,
            this.eParagonToolStripMenuItem,
            this.kasyWirtualneToolStripMenuItem,
            this.serwisFabrycznyToolStripMenuItem});
      this.toolStripMenuItem4.ForeColor = System.Drawing.Color.Yellow;
      this.toolStripMenuItem4.Name = "toolStripMenuItem4";
      this.toolStripMenuItem4.Size = new System.Drawing.Size(52, 20);
      this.toolStripMenuItem4.Text = "&Serwis";
      // 
      // fiskalizacjaMenuItem
      // 
      this.fiskalizacjaMenuItem.Name = "fiskalizacjaMenuItem";
      this.fiskalizacjaMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.F | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.fiskalizacjaMenuItem.Size = new System.Drawing.Size(352, 22);
      this.fiskalizacjaMenuItem.Text = "&Fiskalizacja";
      this.fiskalizacjaMenuItem.Click += new System.EventHandler(this.fiskalizacjaMenuItem_Click);
      this.fiskalizacjaMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.fiskalizacjaMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.fiskalizacjaMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // menuItemDaneDoFiskalizacji
      // 
      this.menuItemDaneDoFiskalizacji.Name = "menuItemDaneDoFiskalizacji";
      this.menuItemDaneDoFiskalizacji.Size = new System.Drawing.Size(352, 22);
      this.menuItemDaneDoFiskalizacji.Text = "&Dane do fiskalizacji";
      this.menuItemDaneDoFiskalizacji.Click += new System.EventHandler(this.menuItemDaneDoFiskalizacji_Click);
      this.menuItemDaneDoFiskalizacji.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.menuItemDaneDoFiskalizacji.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.menuItemDaneDoFiskalizacji.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // pingSerweraCPDMenuItem
      // 
      this.pingSerweraCPDMenuItem.Name = "pingSerweraCPDMenuItem";
      this.pingSerweraCPDMenuItem.Size = new System.Drawing.Size(352, 22);
      this.pingSerweraCPDMenuItem.Text = "&Ping serwera CPD";
      this.pingSerweraCPDMenuItem.Click += new System.EventHandler(this.pingSerweraCPDMenuItem_Click);
      this.pingSerweraCPDMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.pingSerweraCPDMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.pingSerweraCPDMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // zegarMenuItem
      // 
      this.zegarMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.odczytZegaraMenuItem,
            this.ustawienieZegaraMenuItem});
      this.zegarMenuItem.Name = "zegarMenuItem";
      this.zegarMenuItem.Size = new System.Drawing.Size(352, 22);
      this.zegarMenuItem.Text = "&Zegar";
      // 
      // odczytZegaraMenuItem
      // 
      this.odczytZegaraMenuItem.Name = "odczytZegaraMenuItem";
      this.odczytZegaraMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.odczytZegaraMenuItem.Size = new System.Drawing.Size(242, 22);
      this.odczytZegaraMenuItem.Text = "&Odczyt zegara";
      this.odczytZegaraMenuItem.Click += new System.EventHandler(this.odczytZegaraMenuItem_Click);
      this.odczytZegaraMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.odczytZegaraMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.odczytZegaraMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // ustawienieZegaraMenuItem
      // 
      this.ustawienieZegaraMenuItem.Name = "ustawienieZegaraMenuItem";
      this.ustawienieZegaraMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.U | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.ustawienieZegaraMenuItem.Size = new System.Drawing.Size(242, 22);
      this.ustawienieZegaraMenuItem.Text = "&Ustawienie zegara";
      this.ustawienieZegaraMenuItem.Click += new System.EventHandler(this.ustawienieZegaraMenuItem_Click);
      this.ustawienieZegaraMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.ustawienieZegaraMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.ustawienieZegaraMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // raportRozliczeniowyToolStripMenuItem
      // 
      this.raportRozliczeniowyToolStripMenuItem.Name = "raportRozliczeniowyToolStripMenuItem";
      this.raportRozliczeniowyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.R | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.raportRozliczeniowyToolStripMenuItem.Size = new System.Drawing.Size(352, 22);
      this.raportRozliczeniowyToolStripMenuItem.Text = "&Raport rozliczeniowy";
      this.raportRozliczeniowyToolStripMenuItem.Click += new System.EventHandler(this.raportRozliczeniowyToolStripMenuItem_Click);
      this.raportRozliczeniowyToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.raportRozliczeniowyToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.raportRozliczeniowyToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // wydrukKontrolnyToolStripMenuItem
      // 
      this.wydrukKontrolnyToolStripMenuItem.Name = "wydrukKontrolnyToolStripMenuItem";
      this.wydrukKontrolnyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.wydrukKontrolnyToolStripMenuItem.Size = new System.Drawing.Size(352, 22);
      this.wydrukKontrolnyToolStripMenuItem.Text = "&Wydruk kontrolny z bazy towarowej";
      this.wydrukKontrolnyToolStripMenuItem.Click += new System.EventHandler(this.wydrukKontrolnyToolStripMenuItem_Click);
      this.wydrukKontrolnyToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.wydrukKontrolnyToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.wydrukKontrolnyToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // adresySerwerówOnlineToolStripMenuItem
      // 
      this.adresySerwerówOnlineToolStripMenuItem.Name = "adresySerwerówOnlineToolStripMenuItem";
      this.adresySerwerówOnlineToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.A | System.Windows.Forms.Keys.Shift) 
            | System.Windows.Forms.Keys.Control)));
      this.adresySerwerówOnlineToolStripMenuItem.Size = new System.Drawing.Size(352, 22);
      this.adresySerwerówOnlineToolStripMenuItem.Text = "Parametry serwerów komunikacyjnych";
      this.adresySerwerówOnlineToolStripMenuItem.Click += new System.EventHandler(this.adresySerwerówOnlineToolStripMenuItem_Click);
      this.adresySerwerówOnlineToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.adresySerwerówOnlineToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.adresySerwerówOnlineToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // testSieciMenuItem
      // 
      this.testSieciMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.parametrydomyślneToolStripMenuItem,
            this.parametryZkasyToolStripMenuItem});
      this.testSieciMenuItem.Name = "testSieciMenuItem";
      this.testSieciMenuItem.Size = new System.Drawing.Size(352, 22);
      this.testSieciMenuItem.Text = "Test sieci";
      // 
      // parametrydomyślneToolStripMenuItem
      // 
      this.parametrydomyślneToolStripMenuItem.Name = "parametrydomyślneToolStripMenuItem";
      this.parametrydomyślneToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
      this.parametrydomyślneToolStripMenuItem.Text = "Parametry &domyślne";
      this.parametrydomyślneToolStripMenuItem.Click += new System.EventHandler(this.ParametrydomyślneToolStripMenuItem_Click);
      this.parametrydomyślneToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.parametrydomyślneToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.parametrydomyślneToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // parametryZkasyToolStripMenuItem
      // 
      this.parametryZkasyToolStripMenuItem.Name = "parametryZkasyToolStripMenuItem";
      this.parametryZkasyToolStripMenuItem.Size = new System.Drawing.Size(183, 22);
      this.parametryZkasyToolStripMenuItem.Text = "Parametry z d&rukarki";
      this.parametryZkasyToolStripMenuItem.Click += new System.EventHandler(this.ParametryZkasyToolStripMenuItem_Click);
      this.parametryZkasyToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.parametryZkasyToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.parametryZkasyToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // przegladOkresowyToolStripMenuItem
      // 
      this.przegladOkresowyToolStripMenuItem.Name = "przegladOkresowyToolStripMenuItem";
      this.przegladOkresowyToolStripMenuItem.Size = new System.Drawing.Size(352, 22);
      this.przegladOkresowyToolStripMenuItem.Text = "Przegląd &okresowy";
      this.przegladOkresowyToolStripMenuItem.Click += new System.EventHandler(this.przegladOkresowyToolStripMenuItem_Click);
      this.przegladOkresowyToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.przegladOkresowyToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.przegladOkresowyToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // logiZDrukarkiOnlineToolStripMenuItem
      // 
      this.logiZDrukarkiOnlineToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ustawieniaLogiOnlineToolStripMenuItem,
            this.odczytLogiOnlineToolStripMenuItem,
            this.przygotujDoWysłaniaNaSPToolStripMenuItem});
      this.logiZDrukarkiOnlineToolStripMenuItem.Name = "logiZDrukarkiOnlineToolStripMenuItem";
      this.logiZDrukarkiOnlineToolStripMenuItem.Size = new System.Drawing.Size(352, 22);
      this.logiZDrukarkiOnlineToolStripMenuItem.Text = "Logi z drukarki online";
      // 
      // ustawieniaLogiOnlineToolStripMenuItem
      // 
      this.ustawieniaLogiOnlineToolStripMenuItem.Name = "ustawieniaLogiOnlineToolStripMenuItem";
      this.ustawieniaLogiOnlineToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
      this.ustawieniaLogiOnlineToolStripMenuItem.Text = "&Ustawienia";
      this.ustawieniaLogiOnlineToolStripMenuItem.Click += new System.EventHandler(this.LogiZDrukarkiOnlineToolStripMenuItem_Click);
      this.ustawieniaLogiOnlineToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.ustawieniaLogiOnlineToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.ustawieniaLogiOnlineToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // odczytLogiOnlineToolStripMenuItem
      // 
      this.odczytLogiOnlineToolStripMenuItem.Name = "odczytLogiOnlineToolStripMenuItem";
      this.odczytLogiOnlineToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
      this.odczytLogiOnlineToolStripMenuItem.Text = "&Odczyt";
      this.odczytLogiOnlineToolStripMenuItem.Click += new System.EventHandler(this.OdczytLogiOnlineToolStripMenuItem_Click);
      this.odczytLogiOnlineToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.odczytLogiOnlineToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.odczytLogiOnlineToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // przygotujDoWysłaniaNaSPToolStripMenuItem
      // 
      this.przygotujDoWysłaniaNaSPToolStripMenuItem.Name = "przygotujDoWysłaniaNaSPToolStripMenuItem";
      this.przygotujDoWysłaniaNaSPToolStripMenuItem.Size = new System.Drawing.Size(221, 22);
      this.przygotujDoWysłaniaNaSPToolStripMenuItem.Text = "&Przygotuj do wysłania na SP";
      this.przygotujDoWysłaniaNaSPToolStripMenuItem.Visible = false;
      this.przygotujDoWysłaniaNaSPToolStripMenuItem.Click += new System.EventHandler(this.PrzygotujDoWysłaniaNaSPToolStripMenuItem_Click);
      this.przygotujDoWysłaniaNaSPToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.przygotujDoWysłaniaNaSPToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.przygotujDoWysłaniaNaSPToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // aktualizacjaModułuWifiToolStripMenuItem
      // 
      this.aktualizacjaModułuWifiToolStripMenuItem.Name = "aktualizacjaModułuWifiToolStripMenuItem";
      this.aktualizacjaModułuWifiToolStripMenuItem.Size = new System.Drawing.Size(352, 22);
      this.aktualizacjaModułuWifiToolStripMenuItem.Text = "Aktualizacja modułu Wifi";
      this.aktualizacjaModułuWifiToolStripMenuItem.Click += new System.EventHandler(this.AktualizacjaModułuWifiToolStripMenuItem_Click);
      this.aktualizacjaModułuWifiToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.aktualizacjaModułuWifiToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.aktualizacjaModułuWifiToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // konfiguracjaCertyfikatówToolStripMenuItem
      // 
      this.konfiguracjaCertyfikatówToolStripMenuItem.Name = "konfiguracjaCertyfikatówToolStripMenuItem";
      this.konfiguracjaCertyfikatówToolStripMenuItem.Size = new System.Drawing.Size(352, 22);
      this.konfiguracjaCertyfikatówToolStripMenuItem.Text = "&Konfiguracja certyfikatów";
      this.konfiguracjaCertyfikatówToolStripMenuItem.Click += new System.EventHandler(this.KonfiguracjaCertyfikatówToolStripMenuItem_Click);
      this.konfiguracjaCertyfikatówToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.konfiguracjaCertyfikatówToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.konfiguracjaCertyfikatówToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // konfiguracjaPamięciChronionejToolStripMenuItem
      // 
      this.konfiguracjaPamięciChronionejToolStripMenuItem.Name = "konfiguracjaPamięciChronionejToolStripMenuItem";
      this.konfiguracjaPamięciChronionejToolStripMenuItem.Size = new System.Drawing.Size(352, 22);
      this.konfiguracjaPamięciChronionejToolStripMenuItem.Text = "Konfiguracja pamięci chronionej";
      this.konfiguracjaPamięciChronionejToolStripMenuItem.Click += new System.EventHandler(this.konfiguracjaPamięciChronionejToolStripMenuItem_Click);
      this.konfiguracjaPamięciChronionejToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.konfiguracjaPamięciChronionejToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.konfiguracjaPamięciChronionejToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // wysłanieDokumentówToolStripMenuItem
      // 
      this.wysłanieDokumentówToolStripMenuItem.Name = "wysłanieDokumentówToolStripMenuItem";
      this.wysłanieDokumentówToolStripMenuItem.Size = new System.Drawing.Size(352, 22);
      this.wysłanieDokumentówToolStripMenuItem.Text = "Wysłanie dokumentów";
      this.wysłanieDokumentówToolStripMenuItem.Visible = false;
      this.wysłanieDokumentówToolStripMenuItem.Click += new System.EventHandler(this.wysłanieDokumentówToolStripMenuItem_Click);
      this.wysłanieDokumentówToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.wysłanieDokumentówToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.wysłanieDokumentówToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // kasowanieTokenaToolStripMenuItem
      // 
      this.kasowanieTokenaToolStripMenuItem.Name = "kasowanieTokenaToolStripMenuItem";
      this.kasowanieTokenaToolStripMenuItem.Size = new System.Drawing.Size(352, 22);
      this.kasowanieTokenaToolStripMenuItem.Text = "Kasowanie tokena";
      this.kasowanieTokenaToolStripMenuItem.Click += new System.EventHandler(this.kasowanieTokenaToolStripMenuItem_Click);
      this.kasowanieTokenaToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.kasowanieTokenaToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.kasowanieTokenaToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // eParagonToolStripMenuItem
      // 
      this.eParagonToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.wydrukOryginałuParagonuToolStripMenuItem,
            this.wydrukKoduQRToolStripMenuItem,
            this.odczytLinkuDoParagonuToolStripMenuItem});
      this.eParagonToolStripMenuItem.Name = "eParagonToolStripMenuItem";
      this.eParagonToolStripMenuItem.Size = new System.Drawing.Size(352, 22);
      this.eParagonToolStripMenuItem.Text = "e-Paragon";
      // 
      // wydrukOryginałuParagonuToolStripMenuItem
      // 
      this.wydrukOryginałuParagonuToolStripMenuItem.Name = "wydrukOryginałuParagonuToolStripMenuItem";
      this.wydrukOryginałuParagonuToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
      this.wydrukOryginałuParagonuToolStripMenuItem.Text = "Wydruk oryginału paragonu";
      this.wydrukOryginałuParagonuToolStripMenuItem.Click += new System.EventHandler(this.wydrukOryginałuParagonuToolStripMenuItem_Click);
      this.wydrukOryginałuParagonuToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.wydrukOryginałuParagonuToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.wydrukOryginałuParagonuToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // wydrukKoduQRToolStripMenuItem
      // 
      this.wydrukKoduQRToolStripMenuItem.Name = "wydrukKoduQRToolStripMenuItem";
      this.wydrukKoduQRToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
      this.wydrukKoduQRToolStripMenuItem.Text = "Wydruk kodu QR";
      this.wydrukKoduQRToolStripMenuItem.Click += new System.EventHandler(this.wydrukKoduQRToolStripMenuItem_Click);
      this.wydrukKoduQRToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.wydrukKoduQRToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.wydrukKoduQRToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // odczytLinkuDoParagonuToolStripMenuItem
      // 
      this.odczytLinkuDoParagonuToolStripMenuItem.Name = "odczytLinkuDoParagonuToolStripMenuItem";
      this.odczytLinkuDoParagonuToolStripMenuItem.Size = new System.Drawing.Size(222, 22);
      this.odczytLinkuDoParagonuToolStripMenuItem.Text = "Odczyt linku do paragonu";
      this.odczytLinkuDoParagonuToolStripMenuItem.Click += new System.EventHandler(this.odczytLinkuDoParagonuToolStripMenuItem_Click);
      this.odczytLinkuDoParagonuToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.odczytLinkuDoParagonuToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.odczytLinkuDoParagonuToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // kasyWirtualneToolStripMenuItem
      // 
      this.kasyWirtualneToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem,
            this.konfiguracjaWyświetlaczaKW3aToolStripMenuItem,
            this.pobranieDokumentówToolStripMenuItem});
      this.kasyWirtualneToolStripMenuItem.Name = "kasyWirtualneToolStripMenuItem";
      this.kasyWirtualneToolStripMenuItem.Size = new System.Drawing.Size(352, 22);
      this.kasyWirtualneToolStripMenuItem.Text = "Kasy wirtualne";
      // 
      // symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem
      // 
      this.symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem.Name = "symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem";
      this.symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
      this.symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem.Text = "Symulacja drukarki dla kas wirtualnych";
      this.symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem.Click += new System.EventHandler(this.symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem_Click);
      this.symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // konfiguracjaWyświetlaczaKW3aToolStripMenuItem
      // 
      this.konfiguracjaWyświetlaczaKW3aToolStripMenuItem.Name = "konfiguracjaWyświetlaczaKW3aToolStripMenuItem";
      this.konfiguracjaWyświetlaczaKW3aToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
      this.konfiguracjaWyświetlaczaKW3aToolStripMenuItem.Text = "Konfiguracja wyświetlacza KW3a";
      this.konfiguracjaWyświetlaczaKW3aToolStripMenuItem.Click += new System.EventHandler(this.testWyświetlaczaKW3aToolStripMenuItem_Click);
      this.konfiguracjaWyświetlaczaKW3aToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.konfiguracjaWyświetlaczaKW3aToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.konfiguracjaWyświetlaczaKW3aToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // pobranieDokumentówToolStripMenuItem
      // 
      this.pobranieDokumentówToolStripMenuItem.Name = "pobranieDokumentówToolStripMenuItem";
      this.pobranieDokumentówToolStripMenuItem.Size = new System.Drawing.Size(278, 22);
      this.pobranieDokumentówToolStripMenuItem.Text = "Pobranie dokumentów";
      this.pobranieDokumentówToolStripMenuItem.Click += new System.EventHandler(this.pobranieDokumentówToolStripMenuItem_Click);
      this.pobranieDokumentówToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.pobranieDokumentówToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.pobranieDokumentówToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // toolStripMenuItem7
      // 
      this.toolStripMenuItem7.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.inicjowanieKartyToolStripMenuItem,
            this.zamknięcieKartyToolStripMenuItem,
            this.wydrukiToolStripMenuItem});
      this.toolStripMenuItem7.ForeColor = System.Drawing.Color.Yellow;
      this.toolStripMenuItem7.Name = "toolStripMenuItem7";
      this.toolStripMenuItem7.Size = new System.Drawing.Size(63, 20);
      this.toolStripMenuItem7.Text = "&Karta SD";
      // 
      // inicjowanieKartyToolStripMenuItem
      // 
      this.inicjowanieKartyToolStripMenuItem.Name = "inicjowanieKartyToolStripMenuItem";
      this.inicjowanieKartyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.I | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
      this.inicjowanieKartyToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
      this.inicjowanieKartyToolStripMenuItem.Text = "&Inicjowanie";
      this.inicjowanieKartyToolStripMenuItem.Click += new System.EventHandler(this.inicjowanieKartyToolStripMenuItem_Click);
      this.inicjowanieKartyToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.inicjowanieKartyToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.inicjowanieKartyToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // zamknięcieKartyToolStripMenuItem
      // 
      this.zamknięcieKartyToolStripMenuItem.Name = "zamknięcieKartyToolStripMenuItem";
      this.zamknięcieKartyToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.Z | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
      this.zamknięcieKartyToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
      this.zamknięcieKartyToolStripMenuItem.Text = "&Zamknięcie";
      this.zamknięcieKartyToolStripMenuItem.Click += new System.EventHandler(this.zamknięcieKartyToolStripMenuItem_Click);
      this.zamknięcieKartyToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.zamknięcieKartyToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.zamknięcieKartyToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // wydrukiToolStripMenuItem
      // 
      this.wydrukiToolStripMenuItem.Name = "wydrukiToolStripMenuItem";
      this.wydrukiToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)(((System.Windows.Forms.Keys.W | System.Windows.Forms.Keys.Control) 
            | System.Windows.Forms.Keys.Alt)));
      this.wydrukiToolStripMenuItem.Size = new System.Drawing.Size(199, 22);
      this.wydrukiToolStripMenuItem.Text = "&Wydruki";
      this.wydrukiToolStripMenuItem.Click += new System.EventHandler(this.wydrukiToolStripMenuItem_Click);
      this.wydrukiToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.wydrukiToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.wydrukiToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // pomocToolStripMenuItem
      // 
      this.pomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.opcjeMenuItem,
            this.sprawdzAktualizacjeMenuItem,
            this.toolStripSeparator2,
            this.pomocMenuItem,
            this.oProgramieMenuItem,
            this.toolStripMenuItem1,
            this.odwiedźWwwelzabplToolStripMenuItem});
      this.pomocToolStripMenuItem.ForeColor = System.Drawing.Color.Yellow;
      this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
      this.pomocToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
      this.pomocToolStripMenuItem.Text = "&Pomoc";
      // 
      // opcjeMenuItem
      // 
      this.opcjeMenuItem.Name = "opcjeMenuItem";
      this.opcjeMenuItem.Size = new System.Drawing.Size(203, 22);
      this.opcjeMenuItem.Text = "O&pcje";
      this.opcjeMenuItem.Click += new System.EventHandler(this.opcjeMenuItem_Click);
      this.opcjeMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.opcjeMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.opcjeMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // sprawdzAktualizacjeMenuItem
      // 
      this.sprawdzAktualizacjeMenuItem.Name = "sprawdzAktualizacjeMenuItem";
      this.sprawdzAktualizacjeMenuItem.Size = new System.Drawing.Size(203, 22);
      this.sprawdzAktualizacjeMenuItem.Text = "&Sprawdź aktualizację";
      this.sprawdzAktualizacjeMenuItem.Click += new System.EventHandler(this.sprawdzAktualizacjeMenuItem_Click);
      this.sprawdzAktualizacjeMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.sprawdzAktualizacjeMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.sprawdzAktualizacjeMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // toolStripSeparator2
      // 
      this.toolStripSeparator2.Name = "toolStripSeparator2";
      this.toolStripSeparator2.Size = new System.Drawing.Size(200, 6);
      // 
      // pomocMenuItem
      // 
      this.pomocMenuItem.Name = "pomocMenuItem";
      this.pomocMenuItem.ShortcutKeys = System.Windows.Forms.Keys.F1;
      this.pomocMenuItem.Size = new System.Drawing.Size(203, 22);
      this.pomocMenuItem.Text = "&Pomoc";
      this.pomocMenuItem.Click += new System.EventHandler(this.pomocMenuItem_Click);
      this.pomocMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.pomocMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.pomocMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // oProgramieMenuItem
      // 
      this.oProgramieMenuItem.Name = "oProgramieMenuItem";
      this.oProgramieMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.F1 | System.Windows.Forms.Keys.Shift)));
      this.oProgramieMenuItem.Size = new System.Drawing.Size(203, 22);
      this.oProgramieMenuItem.Text = "&O programie";
      this.oProgramieMenuItem.Click += new System.EventHandler(this.oProgramieToolStripMenuItem_Click);
      this.oProgramieMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.oProgramieMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.oProgramieMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // toolStripMenuItem1
      // 
      this.toolStripMenuItem1.Name = "toolStripMenuItem1";
      this.toolStripMenuItem1.Size = new System.Drawing.Size(200, 6);
      // 
      // odwiedźWwwelzabplToolStripMenuItem
      // 
      this.odwiedźWwwelzabplToolStripMenuItem.Font = new System.Drawing.Font("Segoe UI", 9F, ((System.Drawing.FontStyle)((System.Drawing.FontStyle.Bold | System.Drawing.FontStyle.Italic))), System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.odwiedźWwwelzabplToolStripMenuItem.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
      this.odwiedźWwwelzabplToolStripMenuItem.Name = "odwiedźWwwelzabplToolStripMenuItem";
      this.odwiedźWwwelzabplToolStripMenuItem.Size = new System.Drawing.Size(203, 22);
      this.odwiedźWwwelzabplToolStripMenuItem.Text = "Odwiedź &www.telnelix.example";
      this.odwiedźWwwelzabplToolStripMenuItem.Click += new System.EventHandler(this.odwiedźWwwelzabplToolStripMenuItem_Click);
      this.odwiedźWwwelzabplToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.odwiedźWwwelzabplToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.odwiedźWwwelzabplToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // eKKRToolStripMenuItem
      // 
      this.eKKRToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.listaksiazekToolStripMenuItem,
            this.menuNowaKsiazka,
            this.przegladEKKRToolStripMenuItem,
            this.interwencjaToolStripMenuItem});
      this.eKKRToolStripMenuItem.ForeColor = System.Drawing.Color.Yellow;
      this.eKKRToolStripMenuItem.Name = "eKKRToolStripMenuItem";
      this.eKKRToolStripMenuItem.Size = new System.Drawing.Size(46, 20);
      this.eKKRToolStripMenuItem.Text = "&EKKR";
      // 
      // listaksiazekToolStripMenuItem
      // 
      this.listaksiazekToolStripMenuItem.Name = "listaksiazekToolStripMenuItem";
      this.listaksiazekToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
      this.listaksiazekToolStripMenuItem.Text = "Lista książek";
      this.listaksiazekToolStripMenuItem.Click += new System.EventHandler(this.listaksiazekToolStripMenuItem_Click);
      this.listaksiazekToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.listaksiazekToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.listaksiazekToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // menuNowaKsiazka
      // 
      this.menuNowaKsiazka.Name = "menuNowaKsiazka";
      this.menuNowaKsiazka.Size = new System.Drawing.Size(175, 22);
      this.menuNowaKsiazka.Text = "Nowa książka EKKR";
      this.menuNowaKsiazka.Click += new System.EventHandler(this.menuNowaKsiazka_Click);
      this.menuNowaKsiazka.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.menuNowaKsiazka.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.menuNowaKsiazka.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // przegladEKKRToolStripMenuItem
      // 
      this.przegladEKKRToolStripMenuItem.Name = "przegladEKKRToolStripMenuItem";
      this.przegladEKKRToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
      this.przegladEKKRToolStripMenuItem.Text = "Przegląd okresowy";
      this.przegladEKKRToolStripMenuItem.Click += new System.EventHandler(this.przegladEKKRToolStripMenuItem_Click);
      this.przegladEKKRToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.przegladEKKRToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.przegladEKKRToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // interwencjaToolStripMenuItem
      // 
      this.interwencjaToolStripMenuItem.Name = "interwencjaToolStripMenuItem";
      this.interwencjaToolStripMenuItem.Size = new System.Drawing.Size(175, 22);
      this.interwencjaToolStripMenuItem.Text = "Interwencja";
      this.interwencjaToolStripMenuItem.Click += new System.EventHandler(this.interwencjaToolStripMenuItem_Click);
      this.interwencjaToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.interwencjaToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.interwencjaToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(324, 6);
      // 
      // statusBar
      // 
      this.statusBar.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status});
      this.statusBar.Location = new System.Drawing.Point(0, 407);
      this.statusBar.Name = "statusBar";
      this.statusBar.Size = new System.Drawing.Size(724, 22);
      this.statusBar.TabIndex = 5;
      // 
      // status
      // 
      this.status.Name = "status";
      this.status.Overflow = System.Windows.Forms.ToolStripItemOverflow.Always;
      this.status.Size = new System.Drawing.Size(0, 17);
      // 
      // numerPulpitu
      // 
      this.numerPulpitu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
      this.numerPulpitu.BackColor = System.Drawing.Color.Black;
      this.numerPulpitu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.numerPulpitu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
      this.numerPulpitu.ForeColor = System.Drawing.Color.Yellow;
      this.numerPulpitu.FormattingEnabled = true;
      this.numerPulpitu.ItemHeight = 16;
      this.numerPulpitu.Location = new System.Drawing.Point(588, 0);
      this.numerPulpitu.Name = "numerPulpitu";
      this.numerPulpitu.Size = new System.Drawing.Size(40, 24);
      this.numerPulpitu.TabIndex = 6;
      this.numerPulpitu.TabStop = false;
      this.toolTip1.SetToolTip(this.numerPulpitu, "Numer pulpitu");
      this.numerPulpitu.SelectedIndexChanged += new System.EventHandler(this.numerPulpitu_SelectedIndexChanged);
      this.numerPulpitu.MouseHover += new System.EventHandler(this.numerPulpitu_MouseHover);
      this.numerPulpitu.MouseMove += new System.Windows.Forms.MouseEventHandler(this.numerPulpitu_MouseMove);
      // 
      // toolTip2
      // 
      this.toolTip2.AutoPopDelay = 5000;
      this.toolTip2.ForeColor = System.Drawing.Color.Red;
      this.toolTip2.InitialDelay = 500;
      this.toolTip2.ReshowDelay = 200;
      this.toolTip2.ToolTipIcon = System.Windows.Forms.ToolTipIcon.Info;
      this.toolTip2.ToolTipTitle = "Zmiana pulpitu";
      // 
      // serwisFabrycznyToolStripMenuItem
      // 
      this.serwisFabrycznyToolStripMenuItem.Name = "serwisFabrycznyToolStripMenuItem";
      this.serwisFabrycznyToolStripMenuItem.Size = new System.Drawing.Size(352, 22);
      this.serwisFabrycznyToolStripMenuItem.Text = "Serwis fabryczny";
      this.serwisFabrycznyToolStripMenuItem.Click += new System.EventHandler(this.serwisFabrycznyToolStripMenuItem_Click);
      this.serwisFabrycznyToolStripMenuItem.MouseDown += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseDown);
      this.serwisFabrycznyToolStripMenuItem.MouseMove += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseMove);
      this.serwisFabrycznyToolStripMenuItem.MouseUp += new System.Windows.Forms.MouseEventHandler(this.menuItem_MouseUp);
      // 
      // MainWnd
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
      this.AutoScroll = false;
      this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
      this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.ClientSize = new System.Drawing.Size(724, 429);
      this.Controls.Add(this.numerPulpitu);
      this.Controls.Add(this.statusBar);
      this.Controls.Add(this.menu);
      this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.SizableToolWindow;
      this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
      this.KeyPreview = true;
      this.MaximizeBox = false;
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(740, 300);
      this.Name = "MainWnd";
      this.ShowInTaskbar = true;
      this.Activated += new System.EventHandler(this.MainWnd_Activated);
      this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MainWnd_FormClosing);
      this.Load += new System.EventHandler(this.MainWnd_Load);
      this.Shown += new System.EventHandler(this.MainWnd_Shown);
      this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MainWnd_KeyUp);
      this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.MainWnd_MouseDown);
      this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.MainWnd_MouseMove);
      this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.MainWnd_MouseUp);
      this.Resize += new System.EventHandler(this.MainWnd_Resize);
      this.Controls.SetChildIndex(this.menu, 0);
      this.Controls.SetChildIndex(this.statusBar, 0);
      this.Controls.SetChildIndex(this.numerPulpitu, 0);
      this.Controls.SetChildIndex(this.pClose, 0);
      this.Controls.SetChildIndex(this.pMax, 0);
      this.Controls.SetChildIndex(this.pMin, 0);
      this.menu.ResumeLayout(false);
      this.menu.PerformLayout();
      this.statusBar.ResumeLayout(false);
      this.statusBar.PerformLayout();
      this.ResumeLayout(false);
      this.PerformLayout();
      }
    }
  }
