/*
 * Implements a movable, resizable button placed on a desktop of the owner window. Dragging the
 * button moves it, and dragging the small corner panel or the control's own background resizes it,
 * both within maxWidth and maxHeight. A click either calls a delegate from MainWnd.methodList
 * chosen by Tag, or, when parametryFunkcji is set, runs the action it describes: a report, a
 * document copy, a connection change or a settings write. A middle-button press and release unpins
 * the button. The context menu edits its look and moves it between desktops, and every such change
 * sets MainWnd.zmianaLayoutu.
 */
using System;
using System.IO;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Threading;

namespace ZALVATIA {
  /*
     Każdy przycisk ma w prawym dolnym rogu wydzielony obszar skojarzony z funkcją zmiany rozmiaru.
     W tym obszarze po wciśnięciu lewego przycisku i przemieszczeniu myszy przycisk zmienia rozmiar.
   */
  [Serializable()]
  public partial class panBut : UserControl {
    /// <summary>
    /// Set by the constructor and by changeSize. Button_MouseMove uses them to clamp dragging and
    /// panel_MouseMove to limit resizing.
    /// </summary>
    private int maxWidth, maxHeight; // ograniczenia położenia tego guzika
    /// <summary>
    /// Set only for non-negative tags. It is called with the tag when parametryFunkcji is null.
    /// </summary>
    private Action<object> klikniecie;
    private Okno owner; // okno, na którym leży przycisk
    /// <summary>
    /// Zero-based desktop index. It matches the Tag of the naPulpit item that is checked.
    /// </summary>
    public int numerPulpitu;
    /// <summary>
    /// One "move to desktop" item per desktop, built in the constructor and placed under
    /// przeniesMenuItem.
    /// </summary>
    private ToolStripMenuItem[] naPulpit;
    /// <summary>
    /// Element 0 selects the kind of action, and the layout of the rest depends on it (see
    /// button_MouseClick). For a negative tag, the last element is the button's caption.
    /// </summary>
    public List<object> parametryFunkcji;

    public bool isPressed; // sygnalizacja, że przycisk został naciśnięty i próbujemy go przesuwać
    public bool isDragged; // sygnalizacja, że przycisk jest przesuwany
    public bool toBeRemoved; // sygnalizuje, że przycisk będzie usunięty
    public Point bLocation; // gdzie przycisk jest wciśnięty
    /// <summary>
    /// Screen position of the pointer at the first press. It is the reference for the 10-pixel drag
    /// threshold.
    /// </summary>
    private Point x0Loc; // Gdzie pocisk był na początku (jeszcze nie apsujemy przycisku lecz myszkę)
    private Boolean panelPressed; // Gdzie panel (przycisk) jest wciśnięty i ewentualnie przesuwany.

    /// <summary>
    /// Called before the context menu opens to reset the C runtime floating-point state.
    /// </summary>
    [DllImport("msvcr70.dll", CallingConvention = CallingConvention.Cdecl)]
    public static extern int _fpreset();

    /// <summary>
    /// Path of the background image. It is set to null when the image is cleared or fails to load.
    /// </summary>
    public String nazwaPlikuObrazu = "";

    public panBut(Okno owner, int tag, int maxX, int maxY, Point loc, Size size, int dNum, List<Object> parF) {
      InitializeComponent();
      this.owner = owner;
      this.Parent = owner;
      this.Tag = tag;
      maxWidth = maxX; maxHeight = maxY;
      Location = loc; Size = size; numerPulpitu = dNum;
      parametryFunkcji = parF;
      remMenu.Renderer = MainWnd.mr;
      // A non-negative tag indexes MainWnd.methodList and MainWnd.toolTips in parallel. Otherwise
      // the caption and tooltip come from the last element of parametryFunkcji, which must then be
      // a string.
      if (tag >= 0) {
        klikniecie = MainWnd.methodList[tag];
        toolTip.SetToolTip(this.button, MainWnd.toolTips[tag]);
        } else {
        string s = (string)parametryFunkcji[parametryFunkcji.Count - 1];
        button.Text = s;
        toolTip.SetToolTip(this.button, s);
        }
      // Items are labelled "&1", "&2", … with Tag holding the zero-based index. For example, item
      // "&3" has Tag 2, and only the item for the current desktop starts checked.
      naPulpit = new ToolStripMenuItem[constants.numOfDesktops];
      for (int i = 0; i < naPulpit.Length; i++) {
        naPulpit[i] = new ToolStripMenuItem("&" + (i + 1).ToString());
        naPulpit[i].Tag = i;
        if (i == numerPulpitu) naPulpit[i].Checked = true;
        naPulpit[i].Click += new System.EventHandler(kliknij);
        }
      przeniesMenuItem.DropDownItems.AddRange(naPulpit);
      }

    /// <summary>
    /// Moves the button to the clicked desktop and hides it unless that desktop is the active one.
    /// Check marks are refreshed later in remMenu_Opening.
    /// </summary>
    private void kliknij(object sender, EventArgs e) {
      MainWnd.zmianaLayoutu = true;
      this.numerPulpitu = (int)((ToolStripMenuItem)sender).Tag;
      Visible = (numerPulpitu == MainWnd.obiektMain.activeDesktop());
      }
    public void changeSize(int x, int y) { maxWidth = x; maxHeight = y; }

    /// <summary>
    /// Runs on a separate thread and swaps between two cursors every 250 ms while toBeRemoved is
    /// set. Any mouse move, leave or release that clears the flag ends the loop and restores the
    /// default cursor.
    /// </summary>
    private void migaj() {
      while (toBeRemoved) { this.Cursor = MainWnd.cur; Thread.Sleep(250); this.Cursor = MainWnd.cur2; Thread.Sleep(250); }
      this.Cursor = Cursors.Default;
      }

    #region Button_wzorce
    private void button_MouseDown(object sender, MouseEventArgs e) {
      // A middle press starts the pending-removal state and the blinking thread, and skips the
      // drag setup.
      if (e.Button == MouseButtons.Middle) { toBeRemoved = true; new Thread(migaj).Start(); return; }
      // The reference point is taken only on a fresh press, so a repeated MouseDown during a press
      // does not move the threshold origin.
      if (!isPressed) x0Loc = Control.MousePosition;
      this.BringToFront(); MainWnd.obiektMain.statusBar.BringToFront();
      if (e.Button == MouseButtons.Left) { bLocation = e.Location; isPressed = true; }
      }

    private void button_MouseUp(object sender, MouseEventArgs e) {
      // A middle release that still has the flag set unpins the button through the same menu
      // handler as the context menu. Any move or leave in between clears the flag and cancels
      // this.
      if (e.Button == MouseButtons.Middle && toBeRemoved) { toBeRemoved = false; odepnijOdPulpituToolStripMenuItem.PerformClick(); return; }
      toBeRemoved = isPressed = isDragged = false;
      Cursor = Cursors.Default;
      // The menu is shown two pixels below the pointer, converted to screen coordinates.
      if (e.Button == MouseButtons.Right) { Point p = new Point(e.X, e.Y + 2); remMenu.Show(this.PointToScreen(p)); }
      }

    private void button_MouseMove(object sender, MouseEventArgs e) {
      // Any movement cancels a pending middle-button removal.
      toBeRemoved = false; Cursor = Cursors.Default;
      // jeśli myszka mało się przesunęła od początku, to ignorujemy ruch myszką
      if (isPressed && (Math.Abs(Control.MousePosition.X - x0Loc.X) > 10 || Math.Abs(Control.MousePosition.Y - x0Loc.Y) > 10)) { isDragged = true; isPressed = false; }
      // The new location keeps the grab offset bLocation. For example, with Location (100,50),
      // bLocation (10,10) and the pointer at (30,15), the target is (120,55), limited to maxWidth
      // minus width and maxHeight minus height. Targets with x below 0 or y below 25 are ignored.
      if (isDragged) {
        Cursor = Cursors.Hand;
        Point relLoc = e.Location;
        int x = relLoc.X + Location.X - bLocation.X, y = relLoc.Y + Location.Y - bLocation.Y;
        if (x >= 0 && y >= 25 && (Location.X + Size.Width <= maxWidth) && (Location.Y + Size.Height <= maxHeight)) Location = new Point(Math.Min(x, maxWidth - Size.Width), Math.Min(y, maxHeight - Size.Height));
        }
      }

    /// <summary>
    /// isPressed is still set here only if the press did not become a drag and the pointer did not
    /// leave. Otherwise the click does nothing beyond restarting the tooltip.
    /// </summary>
    private void button_MouseClick(object sender, MouseEventArgs e) {
      if (connectDialog.wPolaczeniu) return;
      // For tag -1, the click counts as a press only when not dragged and a connection exists.
      if ((int)Tag == -1 && !isDragged) { // jeśli Tag==-1 to guzik ma otworzyć okienko z ustawieniem portu
        if (!MainWnd.obiektMain.isConnected()) return; // jeśli nie jesteśmy podłączeni, to nie otwieraj okienka zmiany portu
        isPressed = true;
        }
      if (isPressed) { // jeśli guzik nie był przesuwany, to go wykonaj
        isPressed = false;
        // Element 0 chooses the branch: 0 and 1 print and fall through to the shared result
        // handling below, while 2 and 3 return on their own. Any other value throws.
        if (parametryFunkcji == null) klikniecie((int)this.Tag); else {
          bool res = false;
          if ((int)(parametryFunkcji[0]) == 0) { // akcja jest typu raport
            if (MainWnd.obiektMain.errNiefiskalna()) return; // nie ma usługi dla tego przycisku
            // Element 1 picks the report variant, 0 to 4, and element 2 is a byte code passed to
            // comm. Variants 1 and 2 read two strings from elements 3 and 4, and variant 3 reads
            // one from element 3.
            int kolejnyParametr = ((int)parametryFunkcji[1]); byte rodzajSum = (byte)parametryFunkcji[2];
            if (rodzajSum == comm.r_sumkontrolnych && comm.zetaLubD10()) { funkcjaNiedostepna(); return; }
            if ((rodzajSum == comm.r_zdarzenLaczny || rodzajSum == comm.r_zdarzenAwaryjne || rodzajSum == comm.r_zdarzenProgramowanie) && (!comm.tojestDrukarkaOnline())) { funkcjaNiedostepna(); return; }
            switch (kolejnyParametr) {
              case 0: res = comm.raportOkresowyCalosci(rodzajSum, false); break;
              case 1: res = comm.raportOkresowyWgDat(rodzajSum, (string)parametryFunkcji[3], (string)parametryFunkcji[4], false); break;
              case 2: res = comm.raportOkresowyWgNumerow(rodzajSum, (string)parametryFunkcji[3], (string)parametryFunkcji[4], false); break;
              case 3: res = comm.raportMiesieczny(rodzajSum, (string)parametryFunkcji[3], false); break;
              case 4: res = comm.raportPoprzedniMiesiac(rodzajSum, false); break;
              }
            }
          else if ((int)(parametryFunkcji[0]) == 1) { // akcja jest typu copia
            // Variants 0 and 1 reprint the last document of a fixed type. Other variants read
            // elements 2 through 7. The comm.mozeWystawicFakture check runs for variant 0, or when
            // element 5 is 4 or 6.
            int kolejnyParametr = ((int)parametryFunkcji[1]);
            if (kolejnyParametr == 0 || (parametryFunkcji.Count > 5) && ((byte)parametryFunkcji[5] == 4 || (byte)parametryFunkcji[5] == 6)) {
              Boolean onlineOK;
              if (!comm.mozeWystawicFakture(out onlineOK)) { new blad(owner, constants.getErrorCode()).ShowDialog(); return; }
              if (!onlineOK) { funkcjaNiedostepna(); return; }
              }
            switch (kolejnyParametr) {
              case 0: res = comm.drukujOstatniDokument(comm.typFaktura); break;
              case 1: res = comm.drukujOstatniDokument(comm.typParagon); break;
              default: res = comm.drukujKopieWgDatNumerow((byte)parametryFunkcji[2], (string)parametryFunkcji[3], (string)parametryFunkcji[4], (byte)parametryFunkcji[5], (string)parametryFunkcji[6], (string)parametryFunkcji[7]); break;
              }
            }
          else if ((int)(parametryFunkcji[0]) == 2) { // akcja jest typu konsola
            string konString0 = "";
            // The one-second wait depends on the connection type left from before, since it is
            // checked before the type is changed below.
            if (connectDialog.typPolaczenia == 2) Thread.Sleep(1000);
    #region polecenie zmiany ustawień połączenia z menu Settings
            string port4cfg=""; string speed4cfg = "";
            comm._UstawieniePozostawiacOtwartyPortSzeregowy(false);
            // When element 1 is 0, elements 2 to 4 are the port text, the keep-open flag and the
            // speed. The port prefix sets typPolaczenia: "USB/COM3" gives type 3 and name "COM3",
            // "BT/…" gives type 2, and a bare "5" becomes "COM5" with type 0.
            if ((int)parametryFunkcji[1] == 0) {
              String nazwaPortuszeregowego = "";
              port4cfg = (string)parametryFunkcji[2];
              if (port4cfg.StartsWith("USB/")) { connectDialog.typPolaczenia = 3; nazwaPortuszeregowego = port4cfg.Substring(port4cfg.IndexOf('/') + 1); }
              else if (port4cfg.StartsWith("BT/")) { connectDialog.typPolaczenia = 2; nazwaPortuszeregowego = port4cfg.Substring(port4cfg.IndexOf('/') + 1); comm.UstawieniePozostawiacOtwartyPortSzeregowy(true); }
              else { if (!port4cfg.StartsWith("COM")) port4cfg = "COM" + port4cfg;; nazwaPortuszeregowego = port4cfg; connectDialog.typPolaczenia = 0; }
              rejestr.zapisRejestru("fullPortName", port4cfg);
              if ((Boolean)parametryFunkcji[3]) { rejestr.zapisRejestru("nieZamykajPortu", "1"); comm.UstawieniePozostawiacOtwartyPortSzeregowy(true); }
              else rejestr.zapisRejestru("nieZamykajPortu", "0");
              connectDialog.portPolaczenia = port4cfg;
              speed4cfg = (string)parametryFunkcji[4];
              fileFunctions.zapiszKonfig("1", nazwaPortuszeregowego, speed4cfg, 3); // zabezpieczenie: następne podłączenie co najwyżej 3-krotnie spróbuje z tym ustawieniem
              }
            else {
              // Otherwise elements 2 and 3 are the device address and port. The debug flag in
              // element 4 is read only when there are more than five elements, and it selects
              // which of the two fixed configuration strings is written.
              connectDialog.typPolaczenia = 1;
              string deviceIP = (string)parametryFunkcji[2];
              string devicePort = (string)parametryFunkcji[3];
              Boolean showDebugWindow = false;
              if (parametryFunkcji.Count > 5) showDebugWindow = (Boolean)parametryFunkcji[4];
              comm._UstawieniePozostawiacOtwartyPortSzeregowy(false);
              comm._UstawieniePozostawiacOtwartyPortSzeregowy(true); // zawsze trzymamy port szeregowy otwarty
              konString0 = "LAN/" + deviceIP + ":" + devicePort;
              if (showDebugWindow) fileFunctions.zapiszKonfig(@"$1" + @"	" + "COM6:9600:STX6:1" + @"	" + @"30" + @"	" + @"AnyString" + @"	" + @"AnyString:3001:" + deviceIP + ":" + devicePort + ":ELZABMUX:30:3");
              else fileFunctions.zapiszKonfig(@"$1" + @"	" + "COM5:9600:STX6:1" + @"	" + @"10" + @"	" + @"AnyString" + @"	" + @"AnyString:3001:" + deviceIP + ":" + devicePort + ":ELZABMUX:10:3");
              }
            // The dialog is created before opcje is filled, and loadConnOptions is applied after
            // both fields are set.
            connectDialog dlg = new connectDialog(owner);
            connectDialog.opcje.predkosc = speed4cfg;
            connectDialog.opcje.lastKonfigString = fileFunctions.konfigStr;
            connOptions.loadConnOptions(connectDialog.opcje);
    #endregion
            MainWnd.obiektMain.ustawStatus("Łączę " + (((connectDialog.typPolaczenia == 1) ? " przez LAN" : "")) + ", czekaj ...");
            // Lets the status text repaint before polacz blocks.
            Application.DoEvents();
            isPressed = false;
            dlg.polacz("");
            if (MainWnd.polaczonyZKasa) {
              // For LAN, the remembered port is the "LAN/address:port" text built above.
              if (connectDialog.typPolaczenia != 1) connectDialog.portPolaczenia = port4cfg; else connectDialog.portPolaczenia = konString0;
              if (!MainWnd.obiektMain.ustawTypKasy()) { // ustal typ drukarki + CRC, błąd; nie-online lub nie-fiskalna
                if (!MainWnd.polaczonyZKasa) return;        // to tak mozna wejsc po wcisnieciu ESC
                MainWnd.obiektMain.blad(constants.getErrorCode());
                MainWnd.obiektMain.ustawStatus("");
                MainWnd.obiektMain.Activate();
                if (!MainWnd.obiektMain.isConnected()) return;
                }
              }
            else {
              // After a failed connection, the error code is reset and the serial port is no
              // longer kept open.
              comm.errorCode = 0; MainWnd.obiektMain.ustawStatus("");
              comm.UstawieniePozostawiacOtwartyPortSzeregowy(false);
              }
            MainWnd.obiektMain.Activate();
            toolTip.Active = false; toolTip.Active = true; // restart tool tipa
            return;
          }
          else if ((int) (parametryFunkcji[0]) == 3) { // zmiana ustawień
    #region  Zmiana ustawień kasy z tej wersji programu (główna routyna w ramach guziczka ustawienia sprzętowe)
            // Element 1 holds the list of strings passed to comm.zapisUstawien.
            res = comm.zapisUstawien((List<string>)parametryFunkcji[1]);
            if (res) { if (MainWnd.ustawienia.potwierdzajZapis) new info(MainWnd.obiektMain, "Dane zostały zapisane prawidłowo", 0).ShowDialog(); }
            else new blad(MainWnd.obiektMain, comm.textBledu).ShowDialog();
            #endregion
            return;
            }
          else throw new Exception("Nieznane pole rozkazu " + ((int)parametryFunkcji[0]).ToString());
          // The shared result handling for reports and copies. It waits 1.5 s and then for
          // printing to finish before the optional confirmation. A false result shows the current
          // error code.
          if (res) {
            Thread.Sleep(1500); MainWnd.obiektMain.waitForPrintToEnd(); if (MainWnd.obiektMain.waitingForPrintOK) if (MainWnd.ustawienia.potwierdzajZapis) new info(MainWnd.obiektMain, "Wydruk został zakończony", 0).ShowDialog();
            }
          else new blad(MainWnd.obiektMain, constants.getErrorCode()).ShowDialog();
          MainWnd.obiektMain.Activate();
          }
        toolTip.Active = false; toolTip.Active = true; // restart tool tipa
        } // isPressed
      }

    private void button_MouseLeave(object sender, EventArgs e) { isPressed = toBeRemoved = false; Cursor = Cursors.Default; }
    #endregion

    #region Panel_wzorce
    /// <summary>
    /// Also wired to the control's own mouse events, so pressing the exposed background resizes as
    /// well.
    /// </summary>
    private void panel_MouseDown(object sender, MouseEventArgs e) { if (e.Button == MouseButtons.Left) panelPressed = true; }
    private void panel_MouseUp(object sender, MouseEventArgs e) { toBeRemoved = panelPressed = false; }
    private void panel_MouseMove(object sender, MouseEventArgs e) {
      toBeRemoved = false;
      if (panelPressed) {
        Point mousePos = Control.MousePosition;
        Point thisRef = PointToScreen(Point.Empty);
        Point parRef = this.Parent.Location; Size parSize = this.Parent.Size;
        Rectangle Granice = new Rectangle(thisRef.X + this.MinimumSize.Width, thisRef.Y + this.MinimumSize.Height, parRef.X + parSize.Width, parRef.Y + parSize.Height);
        // The new size is the pointer's offset from the control's top-left on screen. For example,
        // with the control at (200,150) and the pointer at (300,260), it becomes 100×110. The
        // pointer must be at least MinimumSize from that corner and inside the parent's origin
        // plus maxWidth and maxHeight.
        if (mousePos.X >= thisRef.X + this.MinimumSize.Width && mousePos.Y >= thisRef.Y + this.MinimumSize.Height && mousePos.X < parRef.X + maxWidth && mousePos.Y < parRef.Y + maxHeight) this.Size = new Size(mousePos.X - thisRef.X, mousePos.Y - thisRef.Y);
        }
      }

    private void panel_MouseLeave(object sender, EventArgs e) { toBeRemoved = panelPressed = false; }
    #endregion

    #region REMmenu
    /// <summary>
    /// Removal from Parent.Controls is the whole unpin. The instance itself is left as it is.
    /// </summary>
    private void odepnijOdPulpituToolStripMenuItem_Click(object sender, EventArgs e) { MainWnd.zmianaLayoutu = true; this.Parent.Controls.Remove(this); }
    private void odepnijwszystkieToolStripMenuItem_Click(object sender, EventArgs e) { MainWnd.zmianaLayoutu = true;
      // The loop walks backwards so RemoveAt does not shift indices still to be visited. Only
      // visible buttons, those on the active desktop, are removed. The layout flag is set even if
      // the user answers no.
      if (new pytanie(owner, "Usunąć wszystkie przyciski?").ShowDialog() == DialogResult.Yes)
        for (Int32 indeks = this.Parent.Controls.Count - 1; indeks > 0; indeks--) if ((this.Parent.Controls[indeks] is panBut) && ((panBut)(this.Parent.Controls[indeks])).Visible) this.Parent.Controls.RemoveAt(indeks);
      owner.Invalidate(true);
      }

    private void zmienNazweToolStripMenuItem_Click(object sender, EventArgs e) {
      // A literal "&" is stored doubled in the caption so WinForms does not treat it as a
      // mnemonic. It is undoubled for editing and doubled again on save.
      renameForm dlg = new renameForm(owner, button.Text.Replace("&&", "&"));
      if (dlg.ShowDialog() == DialogResult.OK) { button.Text = dlg.tNazwa.Text.Replace("&", "&&"); MainWnd.zmianaLayoutu = true; }
      }

    private void wybierzKolorToolStripMenuItem_Click(object sender, EventArgs e) {
      ColorDialog dlg = new ColorDialog();
      dlg.Color = button.BackColor; dlg.FullOpen = true;
      if (dlg.ShowDialog() == DialogResult.OK) { MainWnd.zmianaLayoutu = true; button.BackColor = dlg.Color; }
      }

    private void wybierzToolStripMenuItem_Click(object sender, EventArgs e) {
      OpenFileDialog dlg = new OpenFileDialog();
      // CheckFileExists is off, so existence is tested explicitly below to give a specific
      // message.
      dlg.CheckFileExists = false; dlg.Filter = "Pliki obrazów (jpg, gif, bmp, png)|*.jpg; *.gif; *.bmp; *.png";
      dlg.InitialDirectory = "."; dlg.Title = "Wybierz plik z obrazem"; dlg.RestoreDirectory = true;
      if (dlg.ShowDialog() == DialogResult.OK) {
        if (File.Exists(dlg.FileName)) {
          // If loading fails, the exception is logged and both the path and the image are cleared,
          // so no stale path stays with an empty image.
          try { MainWnd.zmianaLayoutu = true; nazwaPlikuObrazu = dlg.FileName; button.BackgroundImage = Image.FromFile(nazwaPlikuObrazu); }
          catch (Exception ex) { fileFunctions.loguj(ex.ToString()); new blad(owner, "Błąd przy odczycie pliku!!!").ShowDialog(); nazwaPlikuObrazu = null; button.BackgroundImage = null; }
          }
        else new blad(owner, "Wybrany plik nie istnieje!!!").ShowDialog();
        }
      }
    private void skasujToolStripMenuItem_Click(object sender, EventArgs e) {
      MainWnd.zmianaLayoutu = true;
      button.BackgroundImage = null; nazwaPlikuObrazu = null;
      }
    private void zeWszystkichPulpitówToolStripMenuItem_Click(object sender, EventArgs e) {
      // Unlike the current-desktop variant, this removes every panBut, hidden ones included, and
      // sets the layout flag after the prompt.
      if (new pytanie(owner, "Wyczyścić wszystkie pulpity?").ShowDialog() == DialogResult.Yes)
        for (Int32 indeks = this.Parent.Controls.Count - 1; indeks > 0; indeks--) if (this.Parent.Controls[indeks] is panBut) this.Parent.Controls.RemoveAt(indeks);
      owner.Invalidate(true); MainWnd.zmianaLayoutu = true;
      }
    private void remMenu_Opening(object sender, CancelEventArgs e) {
      // Any failure of the native call, such as the library not loading, is ignored so the menu
      // still opens.
      try { _fpreset(); } catch { }
      // Re-syncs the check marks, because kliknij changes numerPulpitu without updating them.
      for (int i = 0; i < przeniesMenuItem.DropDownItems.Count; i++) ((ToolStripMenuItem)przeniesMenuItem.DropDownItems[i]).Checked = i == numerPulpitu;
      return;
      }

    private void toolStripMenuItem2_Click(object sender, EventArgs e) {
      ColorDialog dlg = new ColorDialog();
      dlg.Color = button.ForeColor; dlg.FullOpen = true;
      if (dlg.ShowDialog() == DialogResult.OK) { button.ForeColor = dlg.Color; MainWnd.zmianaLayoutu = true; }
      }
    #endregion

    /// <summary>
    /// Moves and resizes, including those from dragging, mark the layout as changed.
    /// </summary>
    private void panBut_SizeChanged(object sender, EventArgs e) { MainWnd.zmianaLayoutu = true; }
    private void panBut_LocationChanged(object sender, EventArgs e) { MainWnd.zmianaLayoutu = true; }
    public void funkcjaNiedostepna() { new blad(owner, "Funkcja niedostępna dla tej drukarki").ShowDialog(); }

    }
  }
