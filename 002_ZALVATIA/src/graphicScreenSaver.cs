/*
 * Moves a customer-display screensaver image between the connected printer, a local file and an
 * on-screen preview, and reads or writes its active flag and display time. Every image transfer
 * goes through wykonaj. It runs the comm call on a worker thread while the UI thread polls
 * comm.opEnd and comm.wartosc for progress, and it passes an abort request on through
 * dataExchangeForm.przerwij. The bytes last read or loaded are kept in danePliku, and only those
 * can be written back. Changing the screensaver number discards them. The constructor decides from
 * the printer type whether the single bitmap 3 or the numbered images are handled.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ZALVATIA
{
  /// <summary>
  /// Obraz wygaszacza. Drukarki online, Sigma i typ 160 mają 8 obrazów wygaszacza wyświetlacza
  /// klienta (wyświetlacz 2), każdy z własnymi parametrami (aktywny, czas); pozostałe drukarki
  /// jeden obraz wygaszacza (bitmapa 3). Rozmiary i nazwy plików są te same co w wymianie danych.
  /// </summary>
  public class graphicScreenSaver : Okno
  {
    /// <summary>
    /// Numer wyświetlacza klienta, ten sam co w wymianie danych.
    /// </summary>
    const int numerWyswietlacza = 2;
    /// <summary>
    /// Buffer size for reading one numbered screensaver; a successful read trims it to the length
    /// given in the bitmap header.
    /// </summary>
    const int rozmiarWygaszacza = 131638;
    /// <summary>
    /// Exact size bitmap 3 must have; file loading rejects any other length.
    /// </summary>
    const int rozmiarBitmapy3 = 111238;

    /// <summary>
    /// Fixed in the constructor; it selects the comm calls, the local file name and which controls
    /// are visible.
    /// </summary>
    private bool wieleWygaszaczy;
    /// <summary>
    /// Set by the abort button and read by the poll loop in wykonaj; callers check it before the
    /// result, so an abort is reported as an abort and not as an error.
    /// </summary>
    private bool przerwij;
    /// <summary>
    /// Bytes of the image currently shown; null means there is nothing to write, and the write
    /// button's enabled state follows it.
    /// </summary>
    private byte[] danePliku = null;
    private IContainer components = null;
    private mLabel lNumer;
    private mNumericUpDown nNumer;
    private PictureBox pictureBox;
    private mLabel lPostep;
    private blButton pPrzerwij;
    private blButton pOdczytZDrukarki;
    private blButton pZapisDoDrukarki;
    private blButton pOdczytZPliku;
    private blButton pUsun;
    private blButton pUstawWygaszaczNaGrafike;
    private mCheckBox cAktywny;
    private mLabel lCzas;
    private mNumericUpDown nCzas;
    private blButton pOdczytParametrow;
    private blButton pZapisParametrow;
    private blButton pZamknij;

    public graphicScreenSaver(Okno owner) : base("Obraz wygaszacza", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
      wieleWygaszaczy = comm.tojestSigma() || comm.tojestDrukarkaOnline() || comm.podlaczonaDrukarka.typDrukarki == 160;
      lNumer.Visible = nNumer.Visible = cAktywny.Visible = lCzas.Visible = nCzas.Visible =
        pOdczytParametrow.Visible = pZapisParametrow.Visible = wieleWygaszaczy;
      // Deleting is offered only to online printers, even among those with several screensavers.
      pUsun.Visible = comm.tojestDrukarkaOnline();
    }

    /// <summary>
    /// For numbered screensavers the number is inserted before the extension, e.g. a base name
    /// "a.bmp" with number 3 gives "a3.bmp"; only the text around the first dot is used, so the
    /// base name must contain a dot.
    /// </summary>
    private string nazwaPliku()
    {
      if (!wieleWygaszaczy)
        return dataExchangeForm.plikWygaszacza;
      string[] nazwa = dataExchangeForm.plikWygaszacza.Split('.');
      return nazwa[0] + nNumer.Value.ToString() + "." + nazwa[1];
    }

    private void nNumer_ValueChanged(object sender, EventArgs e)
    {
      // Another screensaver is chosen, so the data shown no longer belongs to it.
      danePliku = null;
      pictureBox.Image = null;
      pZapisDoDrukarki.Enabled = false;
    }

    /// <summary>
    /// Blocks the caller until the comm operation sets opEnd, pumping UI messages every 50 ms;
    /// progress is 100 * wartosc / rozmiar in integer arithmetic, e.g. 65819 of 131638 bytes shows
    /// 50%.
    /// </summary>
    private bool wykonaj(Func<bool> operacja, int rozmiar)
    {
      bool wynik = false;
      // Shared state must be reset first, or a leftover opEnd of true would end the wait at once
      // and a leftover abort flag would stop the new transfer.
      comm.opEnd = false;
      comm.wartosc = 0;
      dataExchangeForm.przerwij = false;
      przerwij = false;
      // DoEvents keeps the form live, so these buttons are disabled to stop a second transfer or
      // closing while the worker runs.
      pOdczytZDrukarki.Enabled = pZapisDoDrukarki.Enabled = pOdczytZPliku.Enabled = pZamknij.Enabled = false;
      pPrzerwij.Visible = true;
      Thread watek = new Thread(() => { wynik = operacja(); });
      watek.Start();
      while (!comm.opEnd)
      {
        lPostep.Text = "Postęp: " + ((100 * comm.wartosc) / rozmiar).ToString() + "%";
        Application.DoEvents(); Thread.Sleep(50);
        if (przerwij)
        {
          // The comm functions check this flag between portions of the data.
          dataExchangeForm.przerwij = true;
          lPostep.Text = "Czekaj...";
        }
      }
      // Join guarantees that the worker has stored wynik before it is returned.
      watek.Join();
      lPostep.Text = "";
      pPrzerwij.Visible = false;
      pOdczytZDrukarki.Enabled = pOdczytZPliku.Enabled = pZamknij.Enabled = true;
      // Write becomes available again only when there is data to send.
      pZapisDoDrukarki.Enabled = danePliku != null;
      return wynik;
    }

    private void pOdczytZDrukarki_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      int numer = (int)nNumer.Value;
      byte[] dane;
      bool wynik;
      if (wieleWygaszaczy)
      {
        dane = new byte[rozmiarWygaszacza];
        wynik = wykonaj(() => comm.odczytBitmapyWygaszacza(numerWyswietlacza, numer, ref dane), dane.Length);
        // The buffer may be larger than the image; the bitmap header gives the real file size.
        int dlugosc = BitConverter.ToInt32(dane, 2);
        // The header length is used only if it is positive and smaller than the buffer, e.g.
        // 130000 shrinks the array to 130000 bytes, while 0 or an oversized value leaves it whole.
        if (wynik && dlugosc > 0 && dlugosc < dane.Length)
          Array.Resize(ref dane, dlugosc);
      }
      else
      {
        // Bitmap 3 is always kept at its full fixed size.
        dane = new byte[rozmiarBitmapy3];
        int rozmiar = 0;
        wynik = wykonaj(() => comm.odczytBitmapy(3, ref dane, ref rozmiar), dane.Length);
      }
      if (przerwij)
      {
        new info(this, "Odczyt bitmapy został przerwany", 0).ShowDialog();
        return;
      }
      if (!wynik)
      {
        new blad(this, constants.getErrorCode()).ShowDialog();
        return;
      }
      string plik = nazwaPliku();
      try
      {
        // The file is saved before the image is decoded, so bytes the preview cannot decode still
        // end up on disk; the exception is then logged and shown.
        File.WriteAllBytes(plik, dane);
        danePliku = dane;
        pictureBox.Image = Image.FromStream(new MemoryStream(dane));
        pZapisDoDrukarki.Enabled = true;
      }
      catch (Exception err)
      {
        fileFunctions.loguj(err.ToString());
        new blad(this, err.Message).ShowDialog();
        return;
      }
      new info(this, "Plik został odczytany poprawnie\nZapisano pod nazwą " + plik, 0).ShowDialog();
    }

    private void pOdczytZPliku_Click(object sender, EventArgs e)
    {
      OpenFileDialog o = new OpenFileDialog();
      o.CheckFileExists = true;
      o.Filter = "Pliki bitmap|*.bmp" + "|Pliki|*.*";
      o.InitialDirectory = Application.StartupPath;
      o.Multiselect = false;
      o.Title = "Otwórz plik bitmapy...";
      o.RestoreDirectory = true;
      if (o.ShowDialog() != DialogResult.OK)
        return;
      try
      {
        byte[] dane = File.ReadAllBytes(o.FileName);
        // Bitmap 3 is read back only when it fills the whole buffer, so its size must match.
        if (!wieleWygaszaczy && dane.Length != rozmiarBitmapy3)
        {
          new blad(this, "Wybrana bitmapa musi mieć rozmiar " + rozmiarBitmapy3 + " bajtów").ShowDialog();
          return;
        }
        // Decoding comes before assigning danePliku, so an unreadable file leaves the previous
        // data and preview in place.
        pictureBox.Image = Image.FromStream(new MemoryStream(dane));
        danePliku = dane;
        pZapisDoDrukarki.Enabled = true;
      }
      catch (Exception err)
      {
        fileFunctions.loguj(err.ToString());
        new blad(this, err.Message).ShowDialog();
      }
    }

    private void pZapisDoDrukarki_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      if (danePliku == null)
      {
        new blad(this, "Brak danych do zapisu!").ShowDialog();
        return;
      }
      int numer = (int)nNumer.Value;
      // Changing nNumer clears danePliku, so these bytes were read or loaded while the current
      // number was selected.
      byte[] dane = danePliku;
      bool wynik;
      if (wieleWygaszaczy)
        wynik = wykonaj(() => comm.zapisBitmapyWygaszacza(numerWyswietlacza, numer, dane), dane.Length);
      else
        wynik = wykonaj(() => comm.zapisBitmapy(3, dane, 0), dane.Length);
      if (przerwij)
      {
        new info(this, "Zapis bitmapy został przerwany", 0).ShowDialog();
        return;
      }
      if (wynik)
      {
        if (MainWnd.ustawienia.potwierdzajZapis) new info(this, "Plik został zapisany prawidłowo", 0).ShowDialog();
      }
      else
        new blad(this, constants.getErrorCode()).ShowDialog();
    }

    private void pUsun_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      if (new pytanie(this, "Czy na pewno usunąć obraz wygaszacza numer " + nNumer.Value + " z drukarki?").ShowDialog() != DialogResult.Yes)
        return;
      // Deletes by the selected number after explicit confirmation; nothing local is changed.
      if (comm.skasujPlikBitmapy((int)nNumer.Value, false))
      {
        if (MainWnd.ustawienia.potwierdzajZapis) new info(this, "Obraz wygaszacza został usunięty", 0).ShowDialog();
      }
      else
        new blad(this, constants.getErrorCode()).ShowDialog();
    }

    private void pUstawWygaszaczNaGrafike_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      // Switches the printer's screensaver type to graphics; available for both printer kinds,
      // unlike the parameter buttons.
      if (comm.ustawWygaszacz(comm.wygaszaczTypGrafika, false, true))
        new info(this, "Zapisano prawidłowo", 0).ShowDialog();
      else
        new blad(this, constants.getErrorCode()).ShowDialog();
    }

    private void pOdczytParametrow_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      bool aktywny = false;
      int czas = 0;
      // The outputs are copied to the controls only on success; on failure the controls keep their
      // previous values.
      if (comm.odczytParametrowWygaszacza(numerWyswietlacza, (int)nNumer.Value, ref aktywny, ref czas))
      {
        cAktywny.Checked = aktywny;
        nCzas.Value = czas;
      }
      else
        new blad(this, constants.getErrorCode()).ShowDialog();
    }

    private void pZapisParametrow_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      if (comm.zapisParametrowWygaszacza(numerWyswietlacza, (int)nNumer.Value, cAktywny.Checked, (int)nCzas.Value))
      {
        if (MainWnd.ustawienia.potwierdzajZapis) new info(this, "Zapisano prawidłowo", 0).ShowDialog();
      }
      else
        new blad(this, constants.getErrorCode()).ShowDialog();
    }

    /// <summary>
    /// Only raises the flag; wykonaj notices it on its next 50 ms poll and shows "Czekaj..." until
    /// the comm call stops.
    /// </summary>
    private void pPrzerwij_Click(object sender, EventArgs e)
    {
      przerwij = true;
    }

    private void pZamknij_Click(object sender, EventArgs e)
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

    /// <summary>
    /// nNumer is limited to 1..8, one value per screensaver, and nCzas to 0..999999; pZamknij is
    /// the cancel button, so Esc closes the window too.
    /// </summary>
    private void InitializeComponent()
    {
      lNumer = new mLabel();
      nNumer = new mNumericUpDown();
      pictureBox = new PictureBox();
      lPostep = new mLabel();
      pPrzerwij = new blButton();
      pOdczytZDrukarki = new blButton();
      pZapisDoDrukarki = new blButton();
      pOdczytZPliku = new blButton();
      pUsun = new blButton();
      pUstawWygaszaczNaGrafike = new blButton();
      cAktywny = new mCheckBox();
      lCzas = new mLabel();
      nCzas = new mNumericUpDown();
      pOdczytParametrow = new blButton();
      pZapisParametrow = new blButton();
      pZamknij = new blButton();
      ((ISupportInitialize)nNumer).BeginInit();
      ((ISupportInitialize)pictureBox).BeginInit();
      ((ISupportInitialize)nCzas).BeginInit();
      SuspendLayout();
      // 
      // pClose
      // 
      pClose.Location = new Point(462, 1);
      // 
      // pMax
      // 
      pMax.Location = new Point(434, 1);
      // 
      // pMin
      // 
      pMin.Location = new Point(406, 1);
      // 
      // lNumer
      // 
      lNumer.AutoSize = true;
      lNumer.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      lNumer.ForeColor = Color.Yellow;
      lNumer.Location = new Point(16, 36);
      lNumer.Name = "lNumer";
      lNumer.Size = new Size(130, 16);
      lNumer.TabIndex = 3;
      lNumer.Text = "Numer wygaszacza";
      // 
      // nNumer
      // 
      nNumer.BackColor = Color.Black;
      nNumer.ForeColor = Color.Yellow;
      nNumer.Location = new Point(170, 34);
      nNumer.Maximum = new decimal(new int[] { 8, 0, 0, 0 });
      nNumer.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      nNumer.Name = "nNumer";
      nNumer.Size = new Size(52, 20);
      nNumer.TabIndex = 4;
      nNumer.Value = new decimal(new int[] { 1, 0, 0, 0 });
      nNumer.ValueChanged += new EventHandler(nNumer_ValueChanged);
      // 
      // pictureBox
      // 
      pictureBox.BorderStyle = BorderStyle.FixedSingle;
      pictureBox.Location = new Point(1, 62);
      pictureBox.Name = "pictureBox";
      pictureBox.Size = new Size(480, 272);
      pictureBox.TabIndex = 5;
      pictureBox.TabStop = false;
      // 
      // lPostep
      // 
      lPostep.AutoSize = true;
      lPostep.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      lPostep.ForeColor = Color.Yellow;
      lPostep.Location = new Point(173, 345);
      lPostep.Name = "lPostep";
      lPostep.Size = new Size(0, 16);
      lPostep.TabIndex = 6;
      // 
      // pPrzerwij
      // 
      pPrzerwij.AutoSize = true;
      pPrzerwij.BackColor = Color.FromArgb(36, 50, 51);
      pPrzerwij.FlatStyle = FlatStyle.Flat;
      pPrzerwij.ForeColor = Color.Yellow;
      pPrzerwij.Location = new Point(334, 340);
      pPrzerwij.Name = "pPrzerwij";
      pPrzerwij.Size = new Size(130, 25);
      pPrzerwij.TabIndex = 7;
      pPrzerwij.Text = "&Przerwij";
      pPrzerwij.UseVisualStyleBackColor = false;
      pPrzerwij.Visible = false;
      pPrzerwij.Click += new EventHandler(pPrzerwij_Click);
      // 
      // pOdczytZDrukarki
      // 
      pOdczytZDrukarki.AutoSize = true;
      pOdczytZDrukarki.BackColor = Color.FromArgb(36, 50, 51);
      pOdczytZDrukarki.FlatStyle = FlatStyle.Flat;
      pOdczytZDrukarki.ForeColor = Color.Yellow;
      pOdczytZDrukarki.Location = new Point(16, 340);
      pOdczytZDrukarki.Name = "pOdczytZDrukarki";
      pOdczytZDrukarki.Size = new Size(130, 25);
      pOdczytZDrukarki.TabIndex = 8;
      pOdczytZDrukarki.Text = "&Odczyt z drukarki";
      pOdczytZDrukarki.UseVisualStyleBackColor = false;
      pOdczytZDrukarki.Click += new EventHandler(pOdczytZDrukarki_Click);
      // 
      // pZapisDoDrukarki
      // 
      pZapisDoDrukarki.AutoSize = true;
      pZapisDoDrukarki.BackColor = Color.FromArgb(36, 50, 51);
      pZapisDoDrukarki.Enabled = false;
      pZapisDoDrukarki.FlatStyle = FlatStyle.Flat;
      pZapisDoDrukarki.ForeColor = Color.Yellow;
      pZapisDoDrukarki.Location = new Point(16, 374);
      pZapisDoDrukarki.Name = "pZapisDoDrukarki";
      pZapisDoDrukarki.Size = new Size(130, 25);
      pZapisDoDrukarki.TabIndex = 9;
      pZapisDoDrukarki.Text = "&Zapis do drukarki";
      pZapisDoDrukarki.UseVisualStyleBackColor = false;
      pZapisDoDrukarki.Click += new EventHandler(pZapisDoDrukarki_Click);
      // 
      // pOdczytZPliku
      // 
      pOdczytZPliku.AutoSize = true;
      pOdczytZPliku.BackColor = Color.FromArgb(36, 50, 51);
      pOdczytZPliku.FlatStyle = FlatStyle.Flat;
      pOdczytZPliku.ForeColor = Color.Yellow;
      pOdczytZPliku.Location = new Point(175, 374);
      pOdczytZPliku.Name = "pOdczytZPliku";
      pOdczytZPliku.Size = new Size(130, 25);
      pOdczytZPliku.TabIndex = 10;
      pOdczytZPliku.Text = "Odczyt z p&liku";
      pOdczytZPliku.UseVisualStyleBackColor = false;
      pOdczytZPliku.Click += new EventHandler(pOdczytZPliku_Click);
      // 
      // pUsun
      // 
      pUsun.AutoSize = true;
      pUsun.BackColor = Color.FromArgb(36, 50, 51);
      pUsun.FlatStyle = FlatStyle.Flat;
      pUsun.ForeColor = Color.Yellow;
      pUsun.Location = new Point(334, 374);
      pUsun.Name = "pUsun";
      pUsun.Size = new Size(130, 25);
      pUsun.TabIndex = 11;
      pUsun.Text = "&Usuń z drukarki";
      pUsun.UseVisualStyleBackColor = false;
      pUsun.Click += new EventHandler(pUsun_Click);
      // 
      // pUstawWygaszaczNaGrafike
      // 
      pUstawWygaszaczNaGrafike.AutoSize = true;
      pUstawWygaszaczNaGrafike.BackColor = Color.FromArgb(36, 50, 51);
      pUstawWygaszaczNaGrafike.FlatStyle = FlatStyle.Flat;
      pUstawWygaszaczNaGrafike.ForeColor = Color.Yellow;
      pUstawWygaszaczNaGrafike.Location = new Point(16, 408);
      pUstawWygaszaczNaGrafike.Name = "pUstawWygaszaczNaGrafike";
      pUstawWygaszaczNaGrafike.Size = new Size(170, 25);
      pUstawWygaszaczNaGrafike.TabIndex = 12;
      pUstawWygaszaczNaGrafike.Text = "Ustaw &wygaszacz na grafikę";
      pUstawWygaszaczNaGrafike.UseVisualStyleBackColor = false;
      pUstawWygaszaczNaGrafike.Click += new EventHandler(pUstawWygaszaczNaGrafike_Click);
      // 
      // cAktywny
      // 
      cAktywny.AutoSize = true;
      cAktywny.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      cAktywny.ForeColor = Color.Yellow;
      cAktywny.Location = new Point(16, 448);
      cAktywny.Name = "cAktywny";
      cAktywny.Size = new Size(80, 20);
      cAktywny.TabIndex = 13;
      cAktywny.Text = "aktywny";
      cAktywny.UseVisualStyleBackColor = true;
      // 
      // lCzas
      // 
      lCzas.AutoSize = true;
      lCzas.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      lCzas.ForeColor = Color.Yellow;
      lCzas.Location = new Point(120, 450);
      lCzas.Name = "lCzas";
      lCzas.Size = new Size(120, 16);
      lCzas.TabIndex = 14;
      lCzas.Text = "Czas wyświetlania";
      // 
      // nCzas
      // 
      nCzas.BackColor = Color.Black;
      nCzas.ForeColor = Color.Yellow;
      nCzas.Location = new Point(260, 448);
      nCzas.Maximum = new decimal(new int[] { 999999, 0, 0, 0 });
      nCzas.Name = "nCzas";
      nCzas.Size = new Size(64, 20);
      nCzas.TabIndex = 15;
      // 
      // pOdczytParametrow
      // 
      pOdczytParametrow.AutoSize = true;
      pOdczytParametrow.BackColor = Color.FromArgb(36, 50, 51);
      pOdczytParametrow.FlatStyle = FlatStyle.Flat;
      pOdczytParametrow.ForeColor = Color.Yellow;
      pOdczytParametrow.Location = new Point(16, 480);
      pOdczytParametrow.Name = "pOdczytParametrow";
      pOdczytParametrow.Size = new Size(150, 25);
      pOdczytParametrow.TabIndex = 16;
      pOdczytParametrow.Text = "Odczyt pa&rametrów";
      pOdczytParametrow.UseVisualStyleBackColor = false;
      pOdczytParametrow.Click += new EventHandler(pOdczytParametrow_Click);
      // 
      // pZapisParametrow
      // 
      pZapisParametrow.AutoSize = true;
      pZapisParametrow.BackColor = Color.FromArgb(36, 50, 51);
      pZapisParametrow.FlatStyle = FlatStyle.Flat;
      pZapisParametrow.ForeColor = Color.Yellow;
      pZapisParametrow.Location = new Point(175, 480);
      pZapisParametrow.Name = "pZapisParametrow";
      pZapisParametrow.Size = new Size(150, 25);
      pZapisParametrow.TabIndex = 17;
      pZapisParametrow.Text = "Zapis par&ametrów";
      pZapisParametrow.UseVisualStyleBackColor = false;
      pZapisParametrow.Click += new EventHandler(pZapisParametrow_Click);
      // 
      // pZamknij
      // 
      pZamknij.AutoSize = true;
      pZamknij.BackColor = Color.FromArgb(36, 50, 51);
      pZamknij.DialogResult = DialogResult.Cancel;
      pZamknij.FlatStyle = FlatStyle.Flat;
      pZamknij.ForeColor = Color.Yellow;
      pZamknij.Location = new Point(334, 480);
      pZamknij.Name = "pZamknij";
      pZamknij.Size = new Size(130, 25);
      pZamknij.TabIndex = 18;
      pZamknij.Text = "Za&mknij";
      pZamknij.UseVisualStyleBackColor = false;
      pZamknij.Click += new EventHandler(pZamknij_Click);
      // 
      // graphicScreenSaver
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      AutoSize = true;
      CancelButton = pZamknij;
      ClientSize = new Size(484, 520);
      Controls.Add(pZamknij);
      Controls.Add(pZapisParametrow);
      Controls.Add(pOdczytParametrow);
      Controls.Add(nCzas);
      Controls.Add(lCzas);
      Controls.Add(cAktywny);
      Controls.Add(pUstawWygaszaczNaGrafike);
      Controls.Add(pUsun);
      Controls.Add(pOdczytZPliku);
      Controls.Add(pZapisDoDrukarki);
      Controls.Add(pOdczytZDrukarki);
      Controls.Add(pPrzerwij);
      Controls.Add(lPostep);
      Controls.Add(pictureBox);
      Controls.Add(nNumer);
      Controls.Add(lNumer);
      Name = "graphicScreenSaver";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      Controls.SetChildIndex(pClose, 0);
      Controls.SetChildIndex(pMax, 0);
      Controls.SetChildIndex(pMin, 0);
      Controls.SetChildIndex(lNumer, 0);
      Controls.SetChildIndex(nNumer, 0);
      Controls.SetChildIndex(pictureBox, 0);
      Controls.SetChildIndex(lPostep, 0);
      Controls.SetChildIndex(pPrzerwij, 0);
      Controls.SetChildIndex(pOdczytZDrukarki, 0);
      Controls.SetChildIndex(pZapisDoDrukarki, 0);
      Controls.SetChildIndex(pOdczytZPliku, 0);
      Controls.SetChildIndex(pUsun, 0);
      Controls.SetChildIndex(pUstawWygaszaczNaGrafike, 0);
      Controls.SetChildIndex(cAktywny, 0);
      Controls.SetChildIndex(lCzas, 0);
      Controls.SetChildIndex(nCzas, 0);
      Controls.SetChildIndex(pOdczytParametrow, 0);
      Controls.SetChildIndex(pZapisParametrow, 0);
      Controls.SetChildIndex(pZamknij, 0);
      ((ISupportInitialize)nNumer).EndInit();
      ((ISupportInitialize)pictureBox).EndInit();
      ((ISupportInitialize)nCzas).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
