/*
 * Reads, writes and assigns header graphics on the connected printer. The user picks graphic
 * number 1–4 (1–8 on some printers), and numerWDrukarce maps it to the printer slot by adding 3.
 * Transfers run through wykonaj on a worker thread while the UI thread polls comm.opEnd and
 * comm.wartosc to show progress. A graphic read from the printer or from a file goes into
 * danePliku, which enables writing it back. Header and footer assignment passes the user's number
 * unchanged, while reading, writing and deleting use the shifted slot.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Threading;
using System.Windows.Forms;

namespace ZALVATIA
{
  /// <summary>
  /// Nagłówek graficzny: odczyt i zapis grafik nagłówka (w drukarce pozycje od 4, czyli grafika 1
  /// to pozycja 4, jak w wymianie danych), wybór grafiki drukowanej w nagłówku lub stopce, a w
  /// drukarkach online także usunięcie grafiki.
  /// </summary>
  public class grahicsHeaderForm : Okno
  {
    /// <summary>
    /// Bufor odczytu nagłówka graficznego, ten sam co w wymianie danych.
    /// </summary>
    const int rozmiarBufora = 6206;

    /// <summary>
    /// Bytes of the graphic shown last; it stays null until one is loaded, which keeps the write
    /// button disabled.
    /// </summary>
    private byte[] danePliku = null;
    private IContainer components = null;
    private mLabel mLabel1;
    private mNumericUpDown nNumer;
    private PictureBox pictureBox;
    private mLabel lPostep;
    private blButton pOdczytZDrukarki;
    private blButton pZapisDoDrukarki;
    private blButton pOdczytZPliku;
    private blButton pNaglowek;
    private blButton pStopka;
    private blButton pUsun;
    private blButton pZamknij;

    public grahicsHeaderForm(Okno owner) : base("Nagłówek graficzny", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
    }

    private void grahicsHeaderForm_Load(object sender, EventArgs e)
    {
      // As in dataExchangeForm: online printers, type 160 and Sigma keep 8 header graphics, the
      // others 4.
      if (comm.tojestDrukarkaOnline() || comm.podlaczonaDrukarka.typDrukarki == 160 || comm.tojestSigma())
        nNumer.Maximum = 8;
      pUsun.Visible = comm.tojestDrukarkaOnline();
    }

    /// <summary>
    /// Pozycja grafiki w drukarce.
    /// </summary>
    private int numerWDrukarce()
    {
      // Graphic 1 maps to slot 4 and graphic 8 to slot 11.
      return (int)nNumer.Value + 3;
    }

    /// <summary>
    /// Runs the transfer on a worker thread and shows the byte count the comm function adds up in
    /// comm.wartosc.
    /// </summary>
    private bool wykonaj(Func<bool> operacja, int rozmiar)
    {
      // opEnd and the byte counter are reset before the thread starts, so the loop waits for this
      // transfer and not an earlier one. przerwij is cleared as well.
      bool wynik = false;
      comm.opEnd = false;
      comm.wartosc = 0;
      dataExchangeForm.przerwij = false;
      // The buttons stay disabled while the transfer runs; DoEvents keeps the window repainting
      // the progress label.
      pOdczytZDrukarki.Enabled = pZapisDoDrukarki.Enabled = pOdczytZPliku.Enabled = pZamknij.Enabled = false;
      Thread watek = new Thread(() => { wynik = operacja(); });
      watek.Start();
      while (!comm.opEnd)
      {
        // For example, 3103 of 6206 bytes shows "Postęp: 50%".
        lPostep.Text = "Postęp: " + ((100 * comm.wartosc) / rozmiar).ToString() + "%";
        Application.DoEvents(); Thread.Sleep(50);
      }
      // Join makes sure wynik has been written by the worker before it is returned.
      watek.Join();
      lPostep.Text = "";
      pOdczytZDrukarki.Enabled = pOdczytZPliku.Enabled = pZamknij.Enabled = true;
      pZapisDoDrukarki.Enabled = danePliku != null;
      return wynik;
    }

    private void pokaz(byte[] dane)
    {
      danePliku = dane;
      // The MemoryStream is left open because an Image created from a stream needs that stream for
      // its whole lifetime.
      pictureBox.Image = Image.FromStream(new MemoryStream(dane));
      pZapisDoDrukarki.Enabled = true;
    }

    private void pOdczytZDrukarki_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      int numer = numerWDrukarce();
      // A full-size buffer is passed by ref, and the read may also report a size through rozmiar.
      byte[] dane = new byte[rozmiarBufora];
      int rozmiar = 0;
      if (!wykonaj(() => comm.odczytBitmapy(numer, ref dane, ref rozmiar), dane.Length))
      {
        new blad(this, constants.getErrorCode()).ShowDialog();
        return;
      }
      // The buffer is larger than the graphic; the bitmap header gives the real file size.
      int dlugosc = BitConverter.ToInt32(dane, 2);
      if (dlugosc > 0 && dlugosc < dane.Length)
        Array.Resize(ref dane, dlugosc);
      // The graphic number goes before the extension, so "name.bmp" with graphic 2 becomes
      // "name2.bmp". Only the first two dot-separated parts are used.
      string[] nazwa = dataExchangeForm.plikNaglowkaGraficznego.Split('.');
      string plik = nazwa[0] + nNumer.Value.ToString() + "." + nazwa[1];
      try
      {
        File.WriteAllBytes(plik, dane);
        pokaz(dane);
      }
      catch (Exception err)
      {
        fileFunctions.loguj(err.ToString());
        new blad(this, err.Message).ShowDialog();
        return;
      }
      new info(this, "Grafika została odczytana poprawnie\nZapisano pod nazwą " + plik, 0).ShowDialog();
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
        // The Bitmap is only used to check the format and width; the raw file bytes are what get
        // shown and later written.
        using (Bitmap bitmap = new Bitmap(o.FileName))
        {
          if (bitmap.PixelFormat != PixelFormat.Format1bppIndexed)
          {
            new blad(this, "Należy wybrać bitmapę monochromatyczną (1-bitową)!").ShowDialog();
            return;
          }
          if (bitmap.Width > connectedDevice.maksymalnaSzerokoscBitmapyNaglowka)
          {
            new blad(this, "Szerokość bitmapy nie może przekraczać " + connectedDevice.maksymalnaSzerokoscBitmapyNaglowka + "px").ShowDialog();
            return;
          }
        }
        pokaz(File.ReadAllBytes(o.FileName));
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
      int numer = numerWDrukarce();
      // Copied into a local so the worker lambda sends the bytes chosen at click time.
      byte[] dane = danePliku;
      if (wykonaj(() => comm.zapisBitmapy(numer, dane, 0), dane.Length))
      {
        if (MainWnd.ustawienia.potwierdzajZapis) new info(this, "Grafika została zapisana prawidłowo", 0).ShowDialog();
      }
      else
        new blad(this, constants.getErrorCode()).ShowDialog();
    }

    private void ustawNaglowekStopke(bool naglowek)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      // Passes the user's graphic number, not the shifted slot.
      if (comm.zapiszNaglowekStopke((int)nNumer.Value, naglowek))
      {
        if (MainWnd.ustawienia.potwierdzajZapis) new info(this, "Zapisano prawidłowo", 0).ShowDialog();
      }
      else
        new blad(this, constants.getErrorCode()).ShowDialog();
    }

    private void pNaglowek_Click(object sender, EventArgs e)
    {
      ustawNaglowekStopke(true);
    }

    private void pStopka_Click(object sender, EventArgs e)
    {
      ustawNaglowekStopke(false);
    }

    private void pUsun_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      // Deletion asks for confirmation first and acts on the shifted slot.
      if (new pytanie(this, "Czy na pewno usunąć grafikę numer " + nNumer.Value + " z drukarki?").ShowDialog() != DialogResult.Yes)
        return;
      if (comm.skasujPlikBitmapy(numerWDrukarce(), true))
      {
        if (MainWnd.ustawienia.potwierdzajZapis) new info(this, "Grafika została usunięta", 0).ShowDialog();
      }
      else
        new blad(this, constants.getErrorCode()).ShowDialog();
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
    /// nNumer starts at 1–4; the Load handler raises the limit to 8 where the printer allows it.
    /// </summary>
    private void InitializeComponent()
    {
      mLabel1 = new mLabel();
      nNumer = new mNumericUpDown();
      pictureBox = new PictureBox();
      lPostep = new mLabel();
      pOdczytZDrukarki = new blButton();
      pZapisDoDrukarki = new blButton();
      pOdczytZPliku = new blButton();
      pNaglowek = new blButton();
      pStopka = new blButton();
      pUsun = new blButton();
      pZamknij = new blButton();
      ((ISupportInitialize)nNumer).BeginInit();
      ((ISupportInitialize)pictureBox).BeginInit();
      SuspendLayout();
      // 
      // pClose
      // 
      pClose.Location = new Point(390, 1);
      // 
      // pMax
      // 
      pMax.Location = new Point(362, 1);
      // 
      // pMin
      // 
      pMin.Location = new Point(334, 1);
      // 
      // mLabel1
      // 
      mLabel1.AutoSize = true;
      mLabel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      mLabel1.ForeColor = Color.Yellow;
      mLabel1.Location = new Point(16, 40);
      mLabel1.Name = "mLabel1";
      mLabel1.Size = new Size(108, 16);
      mLabel1.TabIndex = 3;
      mLabel1.Text = "Numer grafiki";
      // 
      // nNumer
      // 
      nNumer.BackColor = Color.Black;
      nNumer.ForeColor = Color.Yellow;
      nNumer.Location = new Point(140, 38);
      nNumer.Maximum = new decimal(new int[] { 4, 0, 0, 0 });
      nNumer.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      nNumer.Name = "nNumer";
      nNumer.Size = new Size(52, 20);
      nNumer.TabIndex = 4;
      nNumer.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // pictureBox
      // 
      pictureBox.BackColor = Color.White;
      pictureBox.BorderStyle = BorderStyle.FixedSingle;
      pictureBox.Location = new Point(16, 70);
      pictureBox.Name = "pictureBox";
      pictureBox.Size = new Size(386, 130);
      pictureBox.TabIndex = 5;
      pictureBox.TabStop = false;
      // 
      // lPostep
      // 
      lPostep.AutoSize = true;
      lPostep.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      lPostep.ForeColor = Color.Yellow;
      lPostep.Location = new Point(220, 40);
      lPostep.Name = "lPostep";
      lPostep.Size = new Size(0, 16);
      lPostep.TabIndex = 6;
      // 
      // pOdczytZDrukarki
      // 
      pOdczytZDrukarki.AutoSize = true;
      pOdczytZDrukarki.BackColor = Color.FromArgb(36, 50, 51);
      pOdczytZDrukarki.FlatStyle = FlatStyle.Flat;
      pOdczytZDrukarki.ForeColor = Color.Yellow;
      pOdczytZDrukarki.Location = new Point(16, 214);
      pOdczytZDrukarki.Name = "pOdczytZDrukarki";
      pOdczytZDrukarki.Size = new Size(124, 25);
      pOdczytZDrukarki.TabIndex = 7;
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
      pZapisDoDrukarki.Location = new Point(147, 214);
      pZapisDoDrukarki.Name = "pZapisDoDrukarki";
      pZapisDoDrukarki.Size = new Size(124, 25);
      pZapisDoDrukarki.TabIndex = 8;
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
      pOdczytZPliku.Location = new Point(278, 214);
      pOdczytZPliku.Name = "pOdczytZPliku";
      pOdczytZPliku.Size = new Size(124, 25);
      pOdczytZPliku.TabIndex = 9;
      pOdczytZPliku.Text = "Odczyt z &pliku";
      pOdczytZPliku.UseVisualStyleBackColor = false;
      pOdczytZPliku.Click += new EventHandler(pOdczytZPliku_Click);
      // 
      // pNaglowek
      // 
      pNaglowek.AutoSize = true;
      pNaglowek.BackColor = Color.FromArgb(36, 50, 51);
      pNaglowek.FlatStyle = FlatStyle.Flat;
      pNaglowek.ForeColor = Color.Yellow;
      pNaglowek.Location = new Point(16, 250);
      pNaglowek.Name = "pNaglowek";
      pNaglowek.Size = new Size(124, 25);
      pNaglowek.TabIndex = 10;
      pNaglowek.Text = "Drukuj w &nagłówku";
      pNaglowek.UseVisualStyleBackColor = false;
      pNaglowek.Click += new EventHandler(pNaglowek_Click);
      // 
      // pStopka
      // 
      pStopka.AutoSize = true;
      pStopka.BackColor = Color.FromArgb(36, 50, 51);
      pStopka.FlatStyle = FlatStyle.Flat;
      pStopka.ForeColor = Color.Yellow;
      pStopka.Location = new Point(147, 250);
      pStopka.Name = "pStopka";
      pStopka.Size = new Size(124, 25);
      pStopka.TabIndex = 11;
      pStopka.Text = "Drukuj w &stopce";
      pStopka.UseVisualStyleBackColor = false;
      pStopka.Click += new EventHandler(pStopka_Click);
      // 
      // pUsun
      // 
      pUsun.AutoSize = true;
      pUsun.BackColor = Color.FromArgb(36, 50, 51);
      pUsun.FlatStyle = FlatStyle.Flat;
      pUsun.ForeColor = Color.Yellow;
      pUsun.Location = new Point(278, 250);
      pUsun.Name = "pUsun";
      pUsun.Size = new Size(124, 25);
      pUsun.TabIndex = 12;
      pUsun.Text = "&Usuń z drukarki";
      pUsun.UseVisualStyleBackColor = false;
      pUsun.Click += new EventHandler(pUsun_Click);
      // 
      // pZamknij
      // 
      pZamknij.AutoSize = true;
      pZamknij.BackColor = Color.FromArgb(36, 50, 51);
      pZamknij.DialogResult = DialogResult.Cancel;
      pZamknij.FlatStyle = FlatStyle.Flat;
      pZamknij.ForeColor = Color.Yellow;
      pZamknij.Location = new Point(278, 288);
      pZamknij.Name = "pZamknij";
      pZamknij.Size = new Size(124, 25);
      pZamknij.TabIndex = 13;
      pZamknij.Text = "Z&amknij";
      pZamknij.UseVisualStyleBackColor = false;
      pZamknij.Click += new EventHandler(pZamknij_Click);
      // 
      // grahicsHeaderForm
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      AutoSize = true;
      CancelButton = pZamknij;
      ClientSize = new Size(418, 328);
      Controls.Add(pZamknij);
      Controls.Add(pUsun);
      Controls.Add(pStopka);
      Controls.Add(pNaglowek);
      Controls.Add(pOdczytZPliku);
      Controls.Add(pZapisDoDrukarki);
      Controls.Add(pOdczytZDrukarki);
      Controls.Add(lPostep);
      Controls.Add(pictureBox);
      Controls.Add(nNumer);
      Controls.Add(mLabel1);
      Name = "grahicsHeaderForm";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      Load += new EventHandler(grahicsHeaderForm_Load);
      Controls.SetChildIndex(pClose, 0);
      Controls.SetChildIndex(pMax, 0);
      Controls.SetChildIndex(pMin, 0);
      Controls.SetChildIndex(mLabel1, 0);
      Controls.SetChildIndex(nNumer, 0);
      Controls.SetChildIndex(pictureBox, 0);
      Controls.SetChildIndex(lPostep, 0);
      Controls.SetChildIndex(pOdczytZDrukarki, 0);
      Controls.SetChildIndex(pZapisDoDrukarki, 0);
      Controls.SetChildIndex(pOdczytZPliku, 0);
      Controls.SetChildIndex(pNaglowek, 0);
      Controls.SetChildIndex(pStopka, 0);
      Controls.SetChildIndex(pUsun, 0);
      Controls.SetChildIndex(pZamknij, 0);
      ((ISupportInitialize)nNumer).EndInit();
      ((ISupportInitialize)pictureBox).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
