/*
 * Moves one of three device display bitmaps between the device, a file and the preview. The chosen
 * radio button fixes the bitmap number, its expected byte size and its file name; changing the
 * choice drops any loaded data. Device reads and writes go through wykonaj. It runs the comm call
 * on a worker thread and keeps the UI alive with a DoEvents loop that watches comm.opEnd and
 * comm.wartosc. danePliku is the only source for a write, filled either by a device read or by a
 * file of the exact size.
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
  /// Obrazy wyświetlacza D10: dwa logo startowe (bitmapy 1 i 2) i obraz wygaszacza (bitmapa 3),
  /// odczyt z drukarki do pliku, odczyt z pliku i zapis do drukarki. Rozmiary i nazwy plików są
  /// te same co w wymianie danych.
  /// </summary>
  public class displayLogoForm : Okno
  {
    /// <summary>
    /// Set by Przerwij during wykonaj and reset when it starts. Callers read it afterwards to
    /// report an interruption rather than an error.
    /// </summary>
    private bool przerwij;
    /// <summary>
    /// The write button is enabled only while this is non-null.
    /// </summary>
    private byte[] danePliku = null;
    private IContainer components = null;
    private mRadioButton rLogo1;
    private mRadioButton rLogo2;
    private mRadioButton rWygaszacz;
    private PictureBox pictureBox;
    private mLabel lPostep;
    private blButton pPrzerwij;
    private blButton pOdczytZDrukarki;
    private blButton pZapisDoDrukarki;
    private blButton pOdczytZPliku;
    private blButton pZamknij;

    public displayLogoForm(Okno owner) : base("Obrazy wyświetlacza D10", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
    }

    private int numerBitmapy()
    {
      if (rLogo1.Checked) return 1;
      if (rLogo2.Checked) return 2;
      // rWygaszacz is not tested; any state other than the first two counts as bitmap 3.
      return 3;
    }

    /// <summary>
    /// Reading a bitmap below 4 fails unless it fills the whole buffer, so the sizes must match
    /// the device exactly.
    /// </summary>
    private int rozmiarBitmapy()
    {
      // This value both sizes the read buffer and rejects files of other lengths, so changing it
      // affects both paths.
      return numerBitmapy() == 3 ? 111238 : 131638;
    }

    private string nazwaPliku()
    {
      switch (numerBitmapy())
      {
        case 1: return dataExchangeForm.plikLogoStartowe1;
        case 2: return dataExchangeForm.plikLogoStartowe2;
        default: return dataExchangeForm.plikWygaszacza;
      }
    }

    /// <summary>
    /// Wired to all three radio buttons. A switch raises CheckedChanged on the old and the new
    /// button, so it runs twice, with the same result.
    /// </summary>
    private void rLogo1_CheckedChanged(object sender, EventArgs e)
    {
      // Another bitmap is chosen, so the data shown no longer belongs to it.
      danePliku = null;
      pictureBox.Image = null;
      pZapisDoDrukarki.Enabled = false;
    }

    private bool wykonaj(Func<bool> operacja, int rozmiar)
    {
      bool wynik = false;
      // The shared flags must be reset before the worker starts. A leftover opEnd of true would
      // end the wait loop at once.
      comm.opEnd = false;
      comm.wartosc = 0;
      dataExchangeForm.przerwij = false;
      przerwij = false;
      // Disabled so that clicks let through by DoEvents cannot start a second operation or close
      // the window while the worker runs.
      pOdczytZDrukarki.Enabled = pZapisDoDrukarki.Enabled = pOdczytZPliku.Enabled = pZamknij.Enabled = false;
      pPrzerwij.Visible = true;
      // wynik is written by the worker and read only after Join.
      Thread watek = new Thread(() => { wynik = operacja(); });
      watek.Start();
      while (!comm.opEnd)
      {
        // Integer arithmetic. For example, 65819 of 131638 bytes gives 100*65819/131638 = 50, so
        // the label reads "Postęp: 50%".
        lPostep.Text = "Postęp: " + ((100 * comm.wartosc) / rozmiar).ToString() + "%";
        Application.DoEvents(); Thread.Sleep(50);
        if (przerwij)
        {
          // The comm functions check this flag between portions of the data.
          dataExchangeForm.przerwij = true;
          lPostep.Text = "Czekaj...";
        }
      }
      watek.Join();
      lPostep.Text = "";
      pPrzerwij.Visible = false;
      pOdczytZDrukarki.Enabled = pOdczytZPliku.Enabled = pZamknij.Enabled = true;
      // The write button is re-enabled only when data is loaded, so a failed read with no earlier
      // data leaves it off.
      pZapisDoDrukarki.Enabled = danePliku != null;
      return wynik;
    }

    private void pOdczytZDrukarki_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      int numer = numerBitmapy();
      // Passed by ref together with rozmiar.
      byte[] dane = new byte[rozmiarBitmapy()];
      int rozmiar = 0;
      bool wynik = wykonaj(() => comm.odczytBitmapy(numer, ref dane, ref rozmiar), dane.Length);
      // Interruption is checked before the result, so an aborted read is reported as interrupted,
      // not as an error.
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
        // The file is written before danePliku is replaced, so a failed write leaves the earlier
        // data in place.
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
        // Length is checked before decoding. A right-sized file that is not a valid image throws
        // in FromStream and is logged and shown, and danePliku keeps its old value.
        if (dane.Length != rozmiarBitmapy())
        {
          new blad(this, "Wybrana bitmapa musi mieć rozmiar " + rozmiarBitmapy() + " bajtów").ShowDialog();
          return;
        }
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
      int numer = numerBitmapy();
      // Copies the reference, so the worker sends the same array that danePliku holds.
      byte[] dane = danePliku;
      bool wynik = wykonaj(() => comm.zapisBitmapy(numer, dane, 0), dane.Length);
      if (przerwij)
      {
        new info(this, "Zapis bitmapy został przerwany", 0).ShowDialog();
        return;
      }
      if (wynik)
      {
        // A success message appears only when potwierdzajZapis is set. Failure always shows the
        // error.
        if (MainWnd.ustawienia.potwierdzajZapis) new info(this, "Plik został zapisany prawidłowo", 0).ShowDialog();
      }
      else
        new blad(this, constants.getErrorCode()).ShowDialog();
    }

    private void pPrzerwij_Click(object sender, EventArgs e)
    {
      // Only raises the flag. The wykonaj loop passes it on to dataExchangeForm.przerwij on its
      // next pass.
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

    private void InitializeComponent()
    {
      rLogo1 = new mRadioButton();
      rLogo2 = new mRadioButton();
      rWygaszacz = new mRadioButton();
      pictureBox = new PictureBox();
      lPostep = new mLabel();
      pPrzerwij = new blButton();
      pOdczytZDrukarki = new blButton();
      pZapisDoDrukarki = new blButton();
      pOdczytZPliku = new blButton();
      pZamknij = new blButton();
      ((ISupportInitialize)pictureBox).BeginInit();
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
      // rLogo1
      // 
      rLogo1.AutoSize = true;
      rLogo1.Checked = true;
      rLogo1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      rLogo1.ForeColor = Color.Yellow;
      rLogo1.Location = new Point(16, 34);
      rLogo1.Name = "rLogo1";
      rLogo1.Size = new Size(130, 20);
      rLogo1.TabIndex = 3;
      rLogo1.TabStop = true;
      rLogo1.Text = "Logo startowe 1";
      rLogo1.UseVisualStyleBackColor = true;
      rLogo1.CheckedChanged += new EventHandler(rLogo1_CheckedChanged);
      // 
      // rLogo2
      // 
      rLogo2.AutoSize = true;
      rLogo2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      rLogo2.ForeColor = Color.Yellow;
      rLogo2.Location = new Point(170, 34);
      rLogo2.Name = "rLogo2";
      rLogo2.Size = new Size(130, 20);
      rLogo2.TabIndex = 4;
      rLogo2.Text = "Logo startowe 2";
      rLogo2.UseVisualStyleBackColor = true;
      rLogo2.CheckedChanged += new EventHandler(rLogo1_CheckedChanged);
      // 
      // rWygaszacz
      // 
      rWygaszacz.AutoSize = true;
      rWygaszacz.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      rWygaszacz.ForeColor = Color.Yellow;
      rWygaszacz.Location = new Point(324, 34);
      rWygaszacz.Name = "rWygaszacz";
      rWygaszacz.Size = new Size(100, 20);
      rWygaszacz.TabIndex = 5;
      rWygaszacz.Text = "Wygaszacz";
      rWygaszacz.UseVisualStyleBackColor = true;
      rWygaszacz.CheckedChanged += new EventHandler(rLogo1_CheckedChanged);
      // 
      // pictureBox
      // 
      pictureBox.BorderStyle = BorderStyle.FixedSingle;
      pictureBox.Location = new Point(1, 62);
      pictureBox.Name = "pictureBox";
      pictureBox.Size = new Size(480, 272);
      pictureBox.TabIndex = 6;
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
      lPostep.TabIndex = 7;
      // 
      // pPrzerwij
      // 
      pPrzerwij.AutoSize = true;
      pPrzerwij.BackColor = Color.FromArgb(36, 50, 51);
      pPrzerwij.FlatStyle = FlatStyle.Flat;
      pPrzerwij.ForeColor = Color.Yellow;
      pPrzerwij.Location = new Point(334, 340);
      pPrzerwij.Name = "pPrzerwij";
      pPrzerwij.Size = new Size(101, 25);
      pPrzerwij.TabIndex = 8;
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
      pOdczytZDrukarki.Location = new Point(23, 340);
      pOdczytZDrukarki.Name = "pOdczytZDrukarki";
      pOdczytZDrukarki.Size = new Size(120, 25);
      pOdczytZDrukarki.TabIndex = 9;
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
      pZapisDoDrukarki.Location = new Point(23, 378);
      pZapisDoDrukarki.Name = "pZapisDoDrukarki";
      pZapisDoDrukarki.Size = new Size(120, 25);
      pZapisDoDrukarki.TabIndex = 10;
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
      pOdczytZPliku.Location = new Point(178, 378);
      pOdczytZPliku.Name = "pOdczytZPliku";
      pOdczytZPliku.Size = new Size(120, 25);
      pOdczytZPliku.TabIndex = 11;
      pOdczytZPliku.Text = "Odczyt z &pliku";
      pOdczytZPliku.UseVisualStyleBackColor = false;
      pOdczytZPliku.Click += new EventHandler(pOdczytZPliku_Click);
      // 
      // pZamknij
      // 
      pZamknij.AutoSize = true;
      pZamknij.BackColor = Color.FromArgb(36, 50, 51);
      pZamknij.DialogResult = DialogResult.Cancel;
      pZamknij.FlatStyle = FlatStyle.Flat;
      pZamknij.ForeColor = Color.Yellow;
      pZamknij.Location = new Point(334, 378);
      pZamknij.Name = "pZamknij";
      pZamknij.Size = new Size(101, 25);
      pZamknij.TabIndex = 12;
      pZamknij.Text = "Z&amknij";
      pZamknij.UseVisualStyleBackColor = false;
      pZamknij.Click += new EventHandler(pZamknij_Click);
      // 
      // displayLogoForm
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      AutoSize = true;
      CancelButton = pZamknij;
      ClientSize = new Size(484, 418);
      Controls.Add(pZamknij);
      Controls.Add(pOdczytZPliku);
      Controls.Add(pZapisDoDrukarki);
      Controls.Add(pOdczytZDrukarki);
      Controls.Add(pPrzerwij);
      Controls.Add(lPostep);
      Controls.Add(pictureBox);
      Controls.Add(rWygaszacz);
      Controls.Add(rLogo2);
      Controls.Add(rLogo1);
      Name = "displayLogoForm";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      Controls.SetChildIndex(pClose, 0);
      Controls.SetChildIndex(pMax, 0);
      Controls.SetChildIndex(pMin, 0);
      Controls.SetChildIndex(rLogo1, 0);
      Controls.SetChildIndex(rLogo2, 0);
      Controls.SetChildIndex(rWygaszacz, 0);
      Controls.SetChildIndex(pictureBox, 0);
      Controls.SetChildIndex(lPostep, 0);
      Controls.SetChildIndex(pPrzerwij, 0);
      Controls.SetChildIndex(pOdczytZDrukarki, 0);
      Controls.SetChildIndex(pZapisDoDrukarki, 0);
      Controls.SetChildIndex(pOdczytZPliku, 0);
      Controls.SetChildIndex(pZamknij, 0);
      ((ISupportInitialize)pictureBox).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
