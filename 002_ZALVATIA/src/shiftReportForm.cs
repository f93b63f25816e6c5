/*
 * Runs one of three operations on the connected printer: a shift-closing report, a cash deposit or
 * a cash withdrawal, chosen by which constructor built the form. Shift, cashier and register
 * number are kept in the registry under shiftR as A/B/C-prefixed fields joined by '|'. They are
 * restored on Load and rewritten on every Execute. The printer call runs on a worker thread while
 * pokazSplash is shown, and comm.opEnd is the flag that thread raises when it finishes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace ZALVATIA
{
  /// <summary>
  /// Raport zmianowy (zamknięcie zmiany, comm.drukujRaport z c_raportZamkniecieZmiany) albo, z
  /// parametrem wplata, wpłata do kasy (true) lub wypłata z kasy (false) przez comm.wplata_wyplata.
  /// Zmiana i kasjer są pamiętane w rejestrze pod kluczem shiftR.
  /// </summary>
  public class shiftReportForm : Okno
  {
    /// <summary>
    /// null: raport zmianowy; true: wpłata; false: wypłata.
    /// </summary>
    private bool? wplata;

    private IContainer components;
    private mLabel lZmiana;
    private TextBox tZmiana;
    private mLabel lKasjer;
    private TextBox tKasjer;
    private mLabel lKasa;
    private TextBox tKasa;
    private mLabel lKwota;
    private mNumericUpDown nKwota;
    private blButton bWykonaj;
    private blButton bZamknij;

    /// <summary>
    /// Builds the shift-report variant, hiding the amount row because only deposit and withdrawal
    /// use it.
    /// </summary>
    public shiftReportForm(Okno owner) : base("Raport zmianowy", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
      lKwota.Visible = nKwota.Visible = false;
    }

    /// <summary>
    /// The first constructor runs before wplata is set; the amount row then takes the
    /// register-number row's place, since both sit at y=108.
    /// </summary>
    public shiftReportForm(Okno owner, bool wplata) : this(owner)
    {
      this.wplata = wplata;
      setTitle(wplata ? "Wpłata do kasy" : "Wypłata z kasy");
      lKasa.Visible = tKasa.Visible = false;
      lKwota.Visible = nKwota.Visible = true;
    }


    private void bWykonaj_Click(object sender, EventArgs e)
    {
      // Saved before the device checks, as in the other forms, e.g. "AZmiana 1|BJan|C1".
      rejestr.zapisRejestru("shiftR", "A" + tZmiana.Text + "|B" + tKasjer.Text + "|C" + tKasa.Text);

      if (!MainWnd.obiektMain.isConnected())
        return;
      if (!MainWnd.obiektMain.sprawdzWydruk())
        return;

      // Trimmed copies are taken on the UI thread so the worker never reads the controls; the
      // registry line above keeps the untrimmed text.
      string zmiana = tZmiana.Text.Trim();
      string kasjer = tKasjer.Text.Trim();
      string kasa = tKasa.Text.Trim();
      string kwota = nKwota.Value.ToString("0.00");
      bool wynik = false;
      // Cleared before the worker starts; the worker sets it in finally, so it becomes true even
      // when the printer call throws.
      comm.opEnd = false;
      new Thread(() =>
      {
        try
        {
          if (wplata == null)
            wynik = comm.drukujRaport(comm.c_raportZamkniecieZmiany, comm.c_kasa, zmiana, kasjer, kasa);
          else
            wynik = comm.wplata_wyplata(wplata.Value, zmiana, kasjer, kwota);
        }
        finally
        {
          comm.opEnd = true;
        }
      }).Start();
      MainWnd.obiektMain.pokazSplash(this);
      // wynik is read only after pokazSplash returns; false shows the error code from constants
      // and skips the confirmation.
      if (!wynik)
      {
        new blad(this, constants.getErrorCode()).ShowDialog();
        return;
      }
      MainWnd.obiektMain.waitForPrintToEnd();
      if (!MainWnd.ustawienia.potwierdzajZapis)
        return;
      if (wplata == null)
      {
        // The report confirms only when waitingForPrintOK is set after the wait, while deposit and
        // withdrawal confirm whenever potwierdzajZapis is on.
        if (MainWnd.obiektMain.waitingForPrintOK)
          new info(this, "Raport zmianowy został wydrukowany", 0).ShowDialog();
      }
      else
      {
        // wplata_wyplata reads the cash in the drawer into comm.wartoscLicznikow after the operation.
        new info(this, (wplata.Value ? "Wpłata została wykonana" : "Wypłata została wykonana") +
          "\nStan kasy: " + comm.wartoscLicznikow, 0).ShowDialog();
      }
    }


    private void bZamknij_Click(object sender, EventArgs e)
    {
      zamknij();
    }


    private void shiftReportForm_Load(object sender, EventArgs e)
    {
      if (MainWnd.ustawienia.odtwarzajDane)
      {
        string paraString = rejestr.odczytRejestru("shiftR");
        if (paraString != "")
        {
          try
          {
            foreach (string parametr in paraString.Split('|'))
            {
              if (parametr == "")
                continue;
              // The first character picks the field and the rest is its value: "BJan" sets the
              // cashier to "Jan", a bare "B" clears it, and unknown prefixes are ignored.
              string wartosc = parametr.Substring(1);
              switch (parametr[0])
              {
                case 'A': tZmiana.Text = wartosc; break;
                case 'B': tKasjer.Text = wartosc; break;
                case 'C': tKasa.Text = wartosc; break;
              }
            }
          }
          catch (Exception sdf)
          {
            fileFunctions.loguj(sdf.ToString() + ":: " + paraString);
          }
        }
      }
    }


    protected override void Dispose(bool disposing)
    {
      if (disposing && components != null)
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }


    private mLabel nowyLabel(string nazwa, string tekst, int y)
    {
      mLabel l = new mLabel();
      l.AutoSize = true;
      l.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      l.ForeColor = Color.Yellow;
      l.Location = new Point(30, y);
      l.Name = nazwa;
      l.Text = tekst;
      return l;
    }


    /// <summary>
    /// nKwota uses decimal scale 2, giving a minimum and initial value of 0.01 and a maximum of
    /// 999999.99; tKasa starts at "1" until Load restores a saved value.
    /// </summary>
    private void InitializeComponent()
    {
      lZmiana = nowyLabel("lZmiana", "Zmiana", 50);
      tZmiana = new TextBox();
      lKasjer = nowyLabel("lKasjer", "Kasjer", 80);
      tKasjer = new TextBox();
      lKasa = nowyLabel("lKasa", "Numer kasy", 110);
      tKasa = new TextBox();
      lKwota = nowyLabel("lKwota", "Kwota", 110);
      nKwota = new mNumericUpDown();
      bWykonaj = new blButton();
      bZamknij = new blButton();
      ((ISupportInitialize)nKwota).BeginInit();
      SuspendLayout();
      // 
      // pClose
      // 
      pClose.Location = new Point(290, 1);
      // 
      // pMax
      // 
      pMax.Location = new Point(262, 1);
      // 
      // pMin
      // 
      pMin.Location = new Point(234, 1);
      // 
      // tZmiana
      // 
      tZmiana.Location = new Point(140, 48);
      tZmiana.MaxLength = 8;
      tZmiana.Name = "tZmiana";
      tZmiana.Size = new Size(140, 20);
      tZmiana.TabIndex = 0;
      // 
      // tKasjer
      // 
      tKasjer.Location = new Point(140, 78);
      tKasjer.MaxLength = 32;
      tKasjer.Name = "tKasjer";
      tKasjer.Size = new Size(140, 20);
      tKasjer.TabIndex = 1;
      // 
      // tKasa
      // 
      tKasa.Location = new Point(140, 108);
      tKasa.MaxLength = 8;
      tKasa.Name = "tKasa";
      tKasa.Size = new Size(140, 20);
      tKasa.TabIndex = 2;
      tKasa.Text = "1";
      // 
      // nKwota
      // 
      nKwota.BackColor = Color.Black;
      nKwota.DecimalPlaces = 2;
      nKwota.ForeColor = Color.Yellow;
      nKwota.Location = new Point(140, 108);
      nKwota.Maximum = new decimal(new int[] { 99999999, 0, 0, 131072 });
      nKwota.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
      nKwota.Name = "nKwota";
      nKwota.Size = new Size(140, 20);
      nKwota.TabIndex = 3;
      nKwota.ThousandsSeparator = false;
      nKwota.Value = new decimal(new int[] { 1, 0, 0, 131072 });
      // 
      // bWykonaj
      // 
      bWykonaj.AutoSize = true;
      bWykonaj.BackColor = Color.FromArgb(36, 50, 51);
      bWykonaj.FlatStyle = FlatStyle.Flat;
      bWykonaj.ForeColor = Color.Yellow;
      bWykonaj.Location = new Point(56, 156);
      bWykonaj.Name = "bWykonaj";
      bWykonaj.Size = new Size(75, 25);
      bWykonaj.TabIndex = 4;
      bWykonaj.Text = "&Wykonaj";
      bWykonaj.UseVisualStyleBackColor = false;
      bWykonaj.Click += new EventHandler(bWykonaj_Click);
      // 
      // bZamknij
      // 
      bZamknij.AutoSize = true;
      bZamknij.BackColor = Color.FromArgb(36, 50, 51);
      bZamknij.DialogResult = DialogResult.Cancel;
      bZamknij.FlatStyle = FlatStyle.Flat;
      bZamknij.ForeColor = Color.Yellow;
      bZamknij.Location = new Point(181, 156);
      bZamknij.Name = "bZamknij";
      bZamknij.Size = new Size(75, 25);
      bZamknij.TabIndex = 5;
      bZamknij.Text = "Z&amknij";
      bZamknij.UseVisualStyleBackColor = false;
      bZamknij.Click += new EventHandler(bZamknij_Click);
      // 
      // shiftReportForm
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      CancelButton = bZamknij;
      ClientSize = new Size(312, 200);
      Controls.Add(lZmiana);
      Controls.Add(tZmiana);
      Controls.Add(lKasjer);
      Controls.Add(tKasjer);
      Controls.Add(lKasa);
      Controls.Add(tKasa);
      Controls.Add(lKwota);
      Controls.Add(nKwota);
      Controls.Add(bWykonaj);
      Controls.Add(bZamknij);
      Name = "shiftReportForm";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      Load += new EventHandler(shiftReportForm_Load);
      Controls.SetChildIndex(pClose, 0);
      Controls.SetChildIndex(pMax, 0);
      Controls.SetChildIndex(pMin, 0);
      ((ISupportInitialize)nKwota).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
