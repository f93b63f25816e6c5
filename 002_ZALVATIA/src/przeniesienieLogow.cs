/*
 * Lets the user pick files from listaPlikow and moves each one on the device by renaming it from
 * the source directory to the same name in the target directory. The click handler collects the
 * names on the UI thread. A worker thread then mounts the file system, opens the target directory,
 * renames the files in list order and forces a synchronization. Nested finally blocks undo only
 * the steps that succeeded. The worker's outcome reaches the UI through the captured opisBledu and
 * przeniesione, which are read after pokazSplash returns, and comm.opEnd marks when the worker has
 * finished.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace ZALVATIA
{
  /// <summary>
  /// Przeniesienie wybranych plików logów w drukarce online między katalogiem Logs a katalogiem
  /// SP\Send, z którego drukarka wysyła pliki na serwer producenta. doLogs false: Logs -> SP\Send
  /// (przekazanie logów na serwer); true: SP\Send -> Logs. listaPlikow to pliki katalogu źródłowego
  /// odczytane przez oknoLogowOdczyt.
  /// </summary>
  public class przeniesienieLogow : Okno
  {
    private List<infoOpliku> listaPlikow;
    private string katalogZrodlowy;
    private string katalogDocelowy;

    private IContainer components;
    private mLabel lOpis;
    private CheckedListBox lPliki;
    private blButton bZaznaczWszystkie;
    private blButton bPrzenies;
    private blButton bZamknij;

    public przeniesienieLogow(Okno owner, List<infoOpliku> listaPlikow, bool doLogs)
      : base(doLogs ? "Przeniesienie logów SP -> Logs" : "Przekazanie logów na serwer producenta", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
      this.listaPlikow = listaPlikow;
      katalogZrodlowy = doLogs ? "SP\\Send" : "Logs";
      katalogDocelowy = doLogs ? "Logs" : "SP\\Send";
      lOpis.Text = "Zaznacz pliki do przeniesienia z katalogu " + katalogZrodlowy + " do " + katalogDocelowy;
      // Items keep the order of listaPlikow, so an item's index is its file's index.
      foreach (infoOpliku plik in listaPlikow)
        lPliki.Items.Add(plik.nazwa + "   (" + plik.rozmiar.ToString() + " B, " + plik.dataModyfikacjSimple() + ")");
    }


    private void bZaznaczWszystkie_Click(object sender, EventArgs e)
    {
      for (int i = 0; i < lPliki.Items.Count; i++)
        lPliki.SetItemChecked(i, true);
    }


    private void bPrzenies_Click(object sender, EventArgs e)
    {
      List<string> nazwy = new List<string>();
      foreach (int indeks in lPliki.CheckedIndices)
        nazwy.Add(listaPlikow[indeks].nazwa);
      // Names are taken by checked index, so nothing is sent to the device when no box is checked.
      // The empty case ends here, before the connection is even checked.
      if (nazwy.Count == 0)
      {
        new blad(this, "Zaznacz pliki do przeniesienia").ShowDialog();
        return;
      }
      if (!MainWnd.obiektMain.isConnected())
        return;

      string opisBledu = "";
      int przeniesione = 0;
      // Cleared before the thread starts; the outermost finally sets it again on every exit path,
      // early returns included.
      comm.opEnd = false;
      new Thread(() =>
      {
        try
        {
          if (!comm.zamontowanieSystemuPlikow(true))
          {
            opisBledu = constants.getErrorCode();
            return;
          }
          try
          {
            // Opening the target directory creates it when the device does not have it yet.
            if (!comm.otwarcieKatalogu(katalogDocelowy))
            {
              opisBledu = constants.getErrorCode();
              return;
            }
            try
            {
              foreach (string nazwa in nazwy)
              {
                // The loop stops at the first failed rename, so later files stay in the source
                // directory and the synchronization is skipped. The finally blocks still close the
                // directory and unmount.
                if (!comm.zmianaNazwyPliku(katalogZrodlowy + "\\" + nazwa, katalogDocelowy + "\\" + nazwa))
                {
                  opisBledu = constants.getErrorCode();
                  return;
                }
                przeniesione++;
              }
              if (!comm.wymusSynchronizacje())
                opisBledu = constants.getErrorCode();
            }
            finally
            {
              comm.zamknieciePliku();
            }
          }
          finally
          {
            comm.odmontowanieSystemuPlikow();
          }
        }
        finally
        {
          comm.opEnd = true;
        }
      }).Start();
      MainWnd.obiektMain.pokazSplash(this);

      if (opisBledu != "")
      {
        // przeniesione counts only the renames done before a failure: with three files checked and
        // the second one failing, this shows 1 z 3. A failed synchronization on its own shows 3 z
        // 3.
        new blad(this, "Przeniesiono plików: " + przeniesione.ToString() + " z " + nazwy.Count.ToString() + "\n" + opisBledu).ShowDialog();
        return;
      }
      if (MainWnd.ustawienia.potwierdzajZapis)
        new info(this, "Przeniesiono plików: " + przeniesione.ToString() + "\ndo katalogu " + katalogDocelowy, 0).ShowDialog();
      // Setting DialogResult closes the modal form with OK, and this happens only when no step
      // reported an error.
      DialogResult = DialogResult.OK;
    }


    private void bZamknij_Click(object sender, EventArgs e)
    {
      zamknij();
    }


    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    private void InitializeComponent()
    {
      lOpis = new mLabel();
      lPliki = new CheckedListBox();
      bZaznaczWszystkie = new blButton();
      bPrzenies = new blButton();
      bZamknij = new blButton();
      SuspendLayout();
      // 
      // pClose
      // 
      pClose.Location = new Point(438, 1);
      // 
      // pMax
      // 
      pMax.Location = new Point(410, 1);
      // 
      // pMin
      // 
      pMin.Location = new Point(382, 1);
      // 
      // lOpis
      // 
      lOpis.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      lOpis.ForeColor = Color.Yellow;
      lOpis.Location = new Point(12, 35);
      lOpis.Name = "lOpis";
      lOpis.Size = new Size(440, 36);
      lOpis.TabIndex = 4;
      // 
      // lPliki
      // 
      lPliki.BackColor = Color.Black;
      lPliki.CheckOnClick = true;
      lPliki.ForeColor = Color.Yellow;
      lPliki.FormattingEnabled = true;
      lPliki.Location = new Point(12, 76);
      lPliki.Name = "lPliki";
      lPliki.Size = new Size(440, 244);
      lPliki.TabIndex = 0;
      // 
      // bZaznaczWszystkie
      // 
      bZaznaczWszystkie.AutoSize = true;
      bZaznaczWszystkie.BackColor = Color.FromArgb(36, 50, 51);
      bZaznaczWszystkie.FlatStyle = FlatStyle.Flat;
      bZaznaczWszystkie.ForeColor = Color.Yellow;
      bZaznaczWszystkie.Location = new Point(12, 334);
      bZaznaczWszystkie.Name = "bZaznaczWszystkie";
      bZaznaczWszystkie.Size = new Size(120, 25);
      bZaznaczWszystkie.TabIndex = 1;
      bZaznaczWszystkie.Text = "Zaznacz &wszystkie";
      bZaznaczWszystkie.UseVisualStyleBackColor = false;
      bZaznaczWszystkie.Click += new EventHandler(bZaznaczWszystkie_Click);
      // 
      // bPrzenies
      // 
      bPrzenies.AutoSize = true;
      bPrzenies.BackColor = Color.FromArgb(36, 50, 51);
      bPrzenies.FlatStyle = FlatStyle.Flat;
      bPrzenies.ForeColor = Color.Yellow;
      bPrzenies.Location = new Point(250, 334);
      bPrzenies.Name = "bPrzenies";
      bPrzenies.Size = new Size(95, 25);
      bPrzenies.TabIndex = 2;
      bPrzenies.Text = "&Przenieś";
      bPrzenies.UseVisualStyleBackColor = false;
      bPrzenies.Click += new EventHandler(bPrzenies_Click);
      // 
      // bZamknij
      // 
      bZamknij.AutoSize = true;
      bZamknij.BackColor = Color.FromArgb(36, 50, 51);
      bZamknij.DialogResult = DialogResult.Cancel;
      bZamknij.FlatStyle = FlatStyle.Flat;
      bZamknij.ForeColor = Color.Yellow;
      bZamknij.Location = new Point(357, 334);
      bZamknij.Name = "bZamknij";
      bZamknij.Size = new Size(95, 25);
      bZamknij.TabIndex = 3;
      bZamknij.Text = "Z&amknij";
      bZamknij.UseVisualStyleBackColor = false;
      bZamknij.Click += new EventHandler(bZamknij_Click);
      // 
      // przeniesienieLogow
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      CancelButton = bZamknij;
      ClientSize = new Size(464, 375);
      Controls.Add(lOpis);
      Controls.Add(lPliki);
      Controls.Add(bZaznaczWszystkie);
      Controls.Add(bPrzenies);
      Controls.Add(bZamknij);
      Name = "przeniesienieLogow";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      Controls.SetChildIndex(pClose, 0);
      Controls.SetChildIndex(pMax, 0);
      Controls.SetChildIndex(pMin, 0);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
