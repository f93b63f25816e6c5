/*
 * Shows the seven VAT rates A-G in seven text boxes and converts them to and from one string, with
 * one field per box, joined by the 0x1E character. In normal use, the Shown event reads the rates
 * from the printer on a worker thread. bZapis writes the edited boxes back after the user
 * confirms. In fiscalisation mode, the caller must fill lancuchStawek before it builds the dialog.
 * The Yes button then stores the edited string back into that same static field before the form
 * closes.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;


namespace ZALVATIA
{
  /// <summary>
  /// Stawki podatku A-G. Łańcuch stawek to siedem pól rozdzielonych znakiem 0x1E, w postaci, w
  /// jakiej zwraca je comm.odczytStawek i przyjmują comm.zapisStawek i comm.fiskalizacja (tak samo
  /// zapisuje je plik stawek w dataExchangeForm).
  /// Bez parametru okno odczytuje stawki z drukarki i zapisuje je do niej. Przy fiskalizacji
  /// (fiskalizacja true) pokazuje stawki wcześniej odczytane do lancuchStawek; Yes zostawia w
  /// lancuchStawek stawki do fiskalizacji, No ją przerywa.
  /// </summary>
  public class vatDialog : Okno
  {
    /// <summary>
    /// Łańcuch stawek wymieniany z wywołującym przy fiskalizacji.
    /// </summary>
    public static string lancuchStawek = "";

    /// <summary>
    /// wpiszStawki and zlozStawki both loop to this count, so the string always has seven fields
    /// and each box matches one field.
    /// </summary>
    private const int liczbaStawek = 7;

    private bool fiskalizacja;
    private IContainer components;
    private mLabel lOpis;
    private mLabel[] lStawki = new mLabel[liczbaStawek];
    private TextBox[] tStawki = new TextBox[liczbaStawek];
    private blButton bOdczyt;
    private blButton bZapis;
    private blButton bZamknij;

    public vatDialog(Okno owner) : base("Stawki podatku", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
    }

    /// <summary>
    /// The chained constructor runs first, so the controls exist before this mode changes them and
    /// before wpiszStawki fills them.
    /// </summary>
    public vatDialog(Okno owner, bool fiskalizacja) : this(owner)
    {
      this.fiskalizacja = fiskalizacja;
      if (fiskalizacja)
      {
        setTitle("Stawki podatku do fiskalizacji");
        lOpis.Text = "Sprawdź stawki podatku, z którymi drukarka zostanie zafiskalizowana";
        bOdczyt.Visible = false;
        bZapis.Text = "&Dalej";
        // These buttons have a DialogResult, so each one closes the modal dialog with Yes or No
        // after its Click handler has run.
        bZapis.DialogResult = DialogResult.Yes;
        bZamknij.Text = "&Anuluj";
        bZamknij.DialogResult = DialogResult.No;
        wpiszStawki(lancuchStawek);
      }
    }


    /// <summary>
    /// Rozkłada łańcuch stawek na pola A-G; brakujące pola zostają puste.
    /// </summary>
    private void wpiszStawki(string stawki)
    {
      // A null string counts as empty. With only two fields, A and B get text and C-G are cleared.
      // Fields after the seventh are ignored.
      string[] pola = (stawki ?? "").Split('\x1e');
      for (int i = 0; i < liczbaStawek; i++)
        tStawki[i].Text = i < pola.Length ? pola[i].Trim() : "";
    }


    private string zlozStawki()
    {
      string[] pola = new string[liczbaStawek];
      for (int i = 0; i < liczbaStawek; i++)
        pola[i] = tStawki[i].Text.Trim();
      // The result always has seven trimmed fields, so empty boxes still give a string with six
      // separators.
      return String.Join("\x1e", pola);
    }


    private void odczytajZDrukarki()
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      string stawki = "";
      bool wynik = false;
      // The shared end flag is cleared before the worker starts. wynik is read only after
      // pokazSplash returns.
      comm.opEnd = false;
      new Thread(() => { wynik = comm.odczytStawek(ref stawki); }).Start();
      MainWnd.obiektMain.pokazSplash(this);
      if (!wynik)
      {
        // On failure the boxes keep what they showed before.
        new blad(this, constants.getErrorCode()).ShowDialog();
        return;
      }
      wpiszStawki(stawki);
      if (MainWnd.ustawienia.potwierdzajOdczytZKasy)
        new info(this, "Stawki zostały odczytane", 0).ShowDialog();
    }


    private void vatDialog_Shown(object sender, EventArgs e)
    {
      // In fiscalisation mode the boxes already hold lancuchStawek, so the printer is not read.
      if (!fiskalizacja)
        odczytajZDrukarki();
    }


    private void bOdczyt_Click(object sender, EventArgs e)
    {
      odczytajZDrukarki();
    }


    private void bZapis_Click(object sender, EventArgs e)
    {
      if (fiskalizacja)
      {
        // This only stores the string. The Yes result on this button then closes the dialog.
        lancuchStawek = zlozStawki();
        return;
      }
      if (!MainWnd.obiektMain.isConnected())
        return;
      // Any answer but Yes leaves the printer unchanged.
      if (new pytanie(this, "Zapisać stawki podatku w drukarce?").ShowDialog() != DialogResult.Yes)
        return;
      string stawki = zlozStawki();
      bool wynik = false;
      comm.opEnd = false;
      new Thread(() => { wynik = comm.zapisStawek(stawki); }).Start();
      MainWnd.obiektMain.pokazSplash(this);
      if (!wynik)
      {
        new blad(this, constants.getErrorCode()).ShowDialog();
        return;
      }
      if (MainWnd.ustawienia.potwierdzajZapis)
        new info(this, "Stawki zostały zapisane prawidłowo", 0).ShowDialog();
    }


    private void bZamknij_Click(object sender, EventArgs e)
    {
      // In fiscalisation mode the No result on this button closes the dialog, so zamknij is
      // skipped.
      if (!fiskalizacja)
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
    /// The rate boxes take tab indices 0-6 and the buttons 7-9, so Tab walks A-G before the
    /// buttons. Rows are 28 pixels apart, so the last box is at 81+6*28 = 249, above the buttons at
    /// 288.
    /// </summary>
    private void InitializeComponent()
    {
      lOpis = new mLabel();
      bOdczyt = new blButton();
      bZapis = new blButton();
      bZamknij = new blButton();
      SuspendLayout();
      // 
      // pClose
      // 
      pClose.Location = new Point(338, 1);
      // 
      // pMax
      // 
      pMax.Location = new Point(310, 1);
      // 
      // pMin
      // 
      pMin.Location = new Point(282, 1);
      // 
      // lOpis
      // 
      lOpis.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      lOpis.ForeColor = Color.Yellow;
      lOpis.Location = new Point(20, 35);
      lOpis.Name = "lOpis";
      lOpis.Size = new Size(320, 36);
      lOpis.TabIndex = 20;
      lOpis.Text = "Stawki podatku w drukarce";
      // 
      // lStawki, tStawki: one row for each rate A-G
      // 
      for (int i = 0; i < liczbaStawek; i++)
      {
        lStawki[i] = new mLabel();
        lStawki[i].AutoSize = true;
        lStawki[i].Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
        lStawki[i].ForeColor = Color.Yellow;
        lStawki[i].Location = new Point(80, 83 + i * 28);
        lStawki[i].Name = "lStawka" + (char)('A' + i);
        lStawki[i].TabIndex = 21 + i;
        lStawki[i].Text = "Stawka " + (char)('A' + i);
        tStawki[i] = new TextBox();
        tStawki[i].Location = new Point(170, 81 + i * 28);
        tStawki[i].Name = "tStawka" + (char)('A' + i);
        tStawki[i].Size = new Size(90, 20);
        tStawki[i].TabIndex = i;
        Controls.Add(lStawki[i]);
        Controls.Add(tStawki[i]);
      }
      // 
      // bOdczyt
      // 
      bOdczyt.AutoSize = true;
      bOdczyt.BackColor = Color.FromArgb(36, 50, 51);
      bOdczyt.FlatStyle = FlatStyle.Flat;
      bOdczyt.ForeColor = Color.Yellow;
      bOdczyt.Location = new Point(20, 288);
      bOdczyt.Name = "bOdczyt";
      bOdczyt.Size = new Size(90, 25);
      bOdczyt.TabIndex = 7;
      bOdczyt.Text = "&Odczytaj";
      bOdczyt.UseVisualStyleBackColor = false;
      bOdczyt.Click += new EventHandler(bOdczyt_Click);
      // 
      // bZapis
      // 
      bZapis.AutoSize = true;
      bZapis.BackColor = Color.FromArgb(36, 50, 51);
      bZapis.FlatStyle = FlatStyle.Flat;
      bZapis.ForeColor = Color.Yellow;
      bZapis.Location = new Point(135, 288);
      bZapis.Name = "bZapis";
      bZapis.Size = new Size(90, 25);
      bZapis.TabIndex = 8;
      bZapis.Text = "&Zapisz";
      bZapis.UseVisualStyleBackColor = false;
      bZapis.Click += new EventHandler(bZapis_Click);
      // 
      // bZamknij
      // 
      bZamknij.AutoSize = true;
      bZamknij.BackColor = Color.FromArgb(36, 50, 51);
      bZamknij.DialogResult = DialogResult.Cancel;
      bZamknij.FlatStyle = FlatStyle.Flat;
      bZamknij.ForeColor = Color.Yellow;
      bZamknij.Location = new Point(250, 288);
      bZamknij.Name = "bZamknij";
      bZamknij.Size = new Size(90, 25);
      bZamknij.TabIndex = 9;
      bZamknij.Text = "Z&amknij";
      bZamknij.UseVisualStyleBackColor = false;
      bZamknij.Click += new EventHandler(bZamknij_Click);
      // 
      // vatDialog
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      CancelButton = bZamknij;
      ClientSize = new Size(360, 332);
      Controls.Add(lOpis);
      Controls.Add(bOdczyt);
      Controls.Add(bZapis);
      Controls.Add(bZamknij);
      Name = "vatDialog";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      Shown += new EventHandler(vatDialog_Shown);
      Controls.SetChildIndex(pClose, 0);
      Controls.SetChildIndex(pMax, 0);
      Controls.SetChildIndex(pMin, 0);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
