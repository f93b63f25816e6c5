/*
 * Lets the user load a 480x272 8-bit indexed bitmap from disk, read the screen-saver bitmap back
 * from a connected printer of type 150, write the loaded bitmap to it, or switch the screen saver
 * to graphics. Read and write each start a comm transfer on a worker thread. The UI thread then
 * polls comm.opEnd and comm.wartosc every 50 ms, pumping messages with Application.DoEvents to
 * show percent progress. The field tmp holds the temporary copy that the picture box shows and
 * that a write sends, so a file load or printer read must come before a write.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;

namespace ZALVATIA
{
  /// <summary>
  /// Okno odczytu zapisu bitmapy wygaszacza na wyswietlacz zeta i zapis do pliku
  /// </summary>
  public partial class zetaDisplayScreenSaverForm : Okno
  {
    /// <summary>
    /// Czy przerwac bieżące odczytywanie/zapisywanie
    /// </summary>
    private bool przerwij;
    /// <summary>
    /// tmp=plik tymczasowy z na który zapisana jest bitmapa
    /// </summary>
    string tmp = "";
    /// <summary>
    /// Konstruktor okna wygaszacza wyświetlacza Zeta
    /// </summary>
    /// <param name="owner">Rodzic okna</param>
    public zetaDisplayScreenSaverForm(Okno owner) : base("Wygaszacz Zeta", false, false, false, false)
    {
      InitializeComponent();
      this.Owner = owner;
      this.Opacity = MainWnd.ustawienia.nieprzezroczystosc;
    }

    private delegate void ustawPostepDelegate(string s);

    /// <summary>
    /// Marshals the label update onto the label's thread through Invoke when needed; the polling
    /// loops below call it from the UI thread itself.
    /// </summary>
    private void ustawPostep(string s)
    {
      if (lPostep.InvokeRequired)
      {
        ustawPostepDelegate d = ustawPostep;
        lPostep.Invoke(d, s);
      }
      else
      {
        try
        {
          lPostep.Text = s;
        }
        catch (Exception e) { fileFunctions.loguj(e.ToString()); }
      }
    }
    /// <summary>
    /// Zdarzenie: Kliknięcie w pOdczytZPliku
    /// </summary>
    /// <param name="sender">źródło zdarzenia</param>
    /// <param name="e">wymagane przez .NET</param>
    void pOdczytZPliku_Click(object sender, EventArgs e)
    {
      OpenFileDialog o = new OpenFileDialog();
      o.CheckFileExists = true;
      o.Filter = "Pliki bitmap|*.bmp" + "|Pliki|*.*";
      o.InitialDirectory = Application.StartupPath;
      o.Multiselect = false;
      o.Title = "Otwórz plik bitmapy...";
      o.RestoreDirectory = true;
      if (o.ShowDialog() == DialogResult.OK)
      {
        try
        {
          Bitmap bitmap = new Bitmap(o.FileName);
          // Checks format and size before tmp is reassigned, so a rejected file leaves the
          // previous picture and tmp in place.
          if (bitmap.PixelFormat!=PixelFormat.Format8bppIndexed)
          {
            new blad(this, "Należy wybrać bitmapę 8-bitową (256 kolorów)!").ShowDialog();
            return;
          }
          if (bitmap.Width != 480 || bitmap.Height != 272)
          {
            new blad(this, "Wybrana bitmapa musi być w rozdzielczości 480x272px").ShowDialog();
            return;
          }
          // The picture box shows a temporary copy rather than the user's file, and that copy is
          // what a later write reads back with File.ReadAllBytes.
          tmp = fileFunctions.plikTymczasowy();
          File.Copy(o.FileName, tmp, true);
          pictureBox.Image = Image.FromFile(tmp);
          pZapisDoDrukarki.Enabled = true;
          bitmap.Dispose();
        }
        catch(Exception err)
        {
          fileFunctions.loguj(err.ToString());
          new blad(this, err.Message).ShowDialog();
        }
      }
    }
    /// <summary>
    /// Zdarzenie: Kliknięcie w pOdczytZDrukarki
    /// </summary>
    /// <param name="sender">źródło zdarzenia</param>
    /// <param name="e">wymagane przez .NET</param> 
    private void pOdczytZDrukarki_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected()) return;
      // Only printer type 150 is accepted here; any other type shows an error and closes the
      // window.
      if (comm.podlaczonaDrukarka.typDrukarki != 150)
      {
        new blad(this, "Funkcja dostępna tylko dla drukarki Zeta").ShowDialog();
        Close();
        return;
      }
      lPostep.Text = "";
      bool wynik = false;
      byte[] danePlikuGraf = new byte[131638];
      // Resets the shared transfer flags before starting the worker; if opEnd were still true from
      // a previous run, the polling loop would exit at once.
      comm.opEnd = false;
      comm.wartosc = 0;
      dataExchangeForm.przerwij = false;
      przerwij = false;
      // Buttons stay disabled during the transfer, because DoEvents would otherwise let a second
      // click start another transfer.
      pOdczytZDrukarki.Enabled =
        pZamknij.Enabled = pZapisDoDrukarki.Enabled = pOdczytZPliku.Enabled = false;
      int rozmiar = 0;
      // The lambda captures wynik and danePlikuGraf, which are only read after the worker has set
      // comm.opEnd.
      new Thread(() => { wynik = comm.odczytBitmapy(3, ref danePlikuGraf,ref rozmiar); }).Start();
      while (!comm.opEnd)
      {
        // Progress is bytes transferred over the buffer length in integer arithmetic, e.g. wartosc
        // 65819 gives 100*65819/131638 = 50%.
        ustawPostep("Postęp: "+((100 * comm.wartosc) / danePlikuGraf.Length).ToString() + "%");  
        Application.DoEvents(); Thread.Sleep(50);
        if (przerwij) break;
      }
      // Clearing the label also hides the Abort button through lPostep_TextChanged.
      lPostep.Text = "";
      try
      {
        if (przerwij)
        {
          // Passes the abort on to the transfer code, then waits for the worker to finish so the
          // buttons are re-enabled only once it has stopped.
          dataExchangeForm.przerwij = true;
          lPostep.Text = "Czekaj...";
          while (!comm.opEnd) { Application.DoEvents(); Thread.Sleep(20); }
          lPostep.Text = "";
          przerwij = false;
          new info(this, "Odczyt bitmapy został przerwany", 0).ShowDialog();
          return;
        }
      }
      finally
      {
        // The write button is left disabled here and is enabled again only after a successful
        // read.
        pOdczytZDrukarki.Enabled =
        pZamknij.Enabled = pOdczytZPliku.Enabled = true;
      }
      if (wynik)
      {
        pictureBox.Image = null;
        // The result is stored as zetass.bmp in the working directory; if writing the temporary
        // file or copying it there fails, the data goes to another temporary file instead, and the
        // message reports that name.
        string plik = "zetass.bmp";
        fileFunctions.skasujPlik(tmp, false);
        fileFunctions.skasujPlik(plik, true);
        tmp = fileFunctions.plikTymczasowy();
        try
        {
          File.WriteAllBytes(tmp, danePlikuGraf);
          File.Copy(tmp, plik);
        } catch 
        {
          plik = fileFunctions.plikTymczasowy();
          File.WriteAllBytes(plik, danePlikuGraf);
        }
        try { pictureBox.Image = Image.FromFile(tmp); }
        catch (Exception err)
        {
          fileFunctions.loguj(err.ToString());
          new blad(this, err.Message).ShowDialog();
        }
        pZapisDoDrukarki.Enabled = true;
        new info(this, "Plik został odczytany poprawnie\nZapisano pod nazwą " + plik, 0).ShowDialog();
      }
      else
      {
        // The message text is fetched first and exErrorCode is checked after; code 4002 gets its
        // own message saying the bitmap is not programmed yet.
        string komunikat = constants.getErrorCode();
        if (constants.exErrorCode == 4002)
        {
          new blad(this, "Wybrana bitmpa nie jest jeszcze zaprogramowana").ShowDialog();
          return;
        }
        new blad(this, komunikat).ShowDialog();
      }
    }
    /// <summary>
    /// Zdarzenie: Kliknięcie w pZapisDoDrukarki
    /// </summary>
    /// <param name="sender">źródło zdarzenia</param>
    /// <param name="e">wymagane przez .NET</param>
    private void pZapisDoDrukarki_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected()) return;
      if (comm.podlaczonaDrukarka.typDrukarki != 150)
      {
        new blad(this, "Funkcja dostępna tylko dla drukarki Zeta").ShowDialog();
        Close();
        return;
      }
      if (pictureBox.Image == null)
      {
        new blad(this, "Brak danych do zapisu!").ShowDialog();
        return;
      }
      lPostep.Text = "";
      comm.wartosc = 0;
      bool wynik = false;
      // Sends the bytes of tmp, the file the picture box currently shows.
      byte[] danePlikuGraf = File.ReadAllBytes(tmp);
      comm.opEnd = false;
      dataExchangeForm.przerwij = false;
      przerwij = false;
      pOdczytZDrukarki.Enabled = 
        pZamknij.Enabled = pZapisDoDrukarki.Enabled = pOdczytZPliku.Enabled = false;
      new Thread(() => { wynik = comm.zapisBitmapy(3, danePlikuGraf,0); }).Start();
      while (!comm.opEnd)
      {
        ustawPostep("Postęp: " + ((100 * comm.wartosc) / danePlikuGraf.Length).ToString() + "%");  
        Application.DoEvents(); Thread.Sleep(50);
        if (przerwij) break;
      }
      lPostep.Text = "";
      try
      {
        if (przerwij)
        {
          dataExchangeForm.przerwij = true;
          lPostep.Text = "Czekaj...";
          while (!comm.opEnd) { Application.DoEvents(); Thread.Sleep(20); }
          lPostep.Text = "";
          przerwij = false;
          new info(this, "Zapis bitmapy został przerwany", 0).ShowDialog();
          return;
        }
      }
      finally
      {
        // Unlike the read handler, this one re-enables the write button, so the same bitmap can be
        // sent again.
        pOdczytZDrukarki.Enabled =
        pZamknij.Enabled = pZapisDoDrukarki.Enabled = pOdczytZPliku.Enabled = true;
      }
      if (wynik)
      {
        // A success message appears only when the potwierdzajZapis setting is on.
        if (MainWnd.ustawienia.potwierdzajZapis) new info(this, "Plik został zapisany prawidłowo", 0).ShowDialog();
      }
      else
      {
        new blad(this, constants.getErrorCode()).ShowDialog();
      }
    }

    private void lPostep_TextChanged(object sender, EventArgs e)
    {
      // The Abort button is visible exactly while the progress label has text, that is, while a
      // transfer is running or waiting to stop.
      pPrzerwij.Visible = lPostep.Text != "";
    }

    private void pPrzerwij_Click(object sender, EventArgs e)
    {
      przerwij = true;
    }

    private void zetaDisplayScreenSaverForm_KeyDown(object sender, KeyEventArgs e)
    {
      // F1 opens the help topic for this window in stampa.chm.
      if (e.KeyCode == Keys.F1)
        Help.ShowHelp(this, "stampa.chm", HelpNavigator.Topic, "1.htm#NODO22");
    }

    private void BUstawWygaszaczNaGrafike_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected()) return;
      // Unlike read and write, this also accepts printer type 175, and it runs synchronously on
      // the UI thread with no progress display.
      if (comm.podlaczonaDrukarka.typDrukarki != 150 &&
        comm.podlaczonaDrukarka.typDrukarki != 175)
      {
        new blad(this, "Funkcja dostępna tylko dla drukarki Zeta").ShowDialog();
        Close();
        return;
      }
      if (comm.ustawWygaszacz(4, false, true))
      {
        new info(this, "Zapisano prawidłowo", 0).ShowDialog();
      }
      else new blad(this, constants.getErrorCode()).ShowDialog();
    }
  }
}
