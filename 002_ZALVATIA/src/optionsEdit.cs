/*
 * Edits the program options. The constructor copies a settings object into ten checkboxes, two
 * numeric fields and the login and password boxes. On OK, every control is written back into that
 * object, which is then turned into one letter-tagged string and saved to the registry before the
 * dialog closes with DialogResult.OK. The technician number is normalised when its box loses focus
 * and again on OK, by a static helper that przegladOkresowyEKKR also calls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ZALVATIA
{
  /// <summary>
  /// Opcje programu (Pomoc->Opcje). Zapisuje je w rejestrze pod kluczem mainOptions w postaci,
  /// którą odczytuje MainWnd przy starcie: litera opcji i jej wartość, rozdzielone '|',
  /// np. "A0|B1|C0|D1|F0,95|G1|H1|I0|J1|K1|L|M|N0|O1".
  /// </summary>
  public class optionsEdit : Okno
  {
    /// <summary>
    /// Opcje po zatwierdzeniu okna przyciskiem OK; wywołujący przepisuje je do MainWnd.ustawienia.
    /// </summary>
    public constants.ustawienia ustawienia;

    private IContainer components;
    private mCheckBox cPotwierdzajZamkniecie;
    private mCheckBox cPotwierdzajZapis;
    private mCheckBox cPotwierdzajOdczyt;
    private mCheckBox cLaczAutomatycznie;
    private mCheckBox cOdtwarzajDane;
    private mCheckBox cWyszukujPorty;
    private mCheckBox cAktualizujAutomatycznie;
    private mCheckBox cOknoPrzegladu;
    private mCheckBox cOknoKsiazkiEKKR;
    private mCheckBox cAutomatycznyZapis;
    private mLabel lNieprzezroczystosc;
    private mNumericUpDown nNieprzezroczystosc;
    private mLabel lLataPrzegladu;
    private mNumericUpDown nLataPrzegladu;
    private mLabel lEKKR;
    private mLabel lLogin;
    private TextBox tLogin;
    private mLabel lHaslo;
    private TextBox tHaslo;
    private mCheckBox cPokazHaslo;
    private blButton bOK;
    private blButton bAnuluj;

    /// <summary>
    /// Opacity comes from the global MainWnd.ustawienia, not from the passed object, so the dialog
    /// opens at the opacity currently applied.
    /// </summary>
    public optionsEdit(Okno owner, constants.ustawienia ustawienia) : base("Opcje programu", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
      this.ustawienia = ustawienia;

      cPotwierdzajZamkniecie.Checked = ustawienia.potwierdzajZamkniecie;
      cPotwierdzajZapis.Checked = ustawienia.potwierdzajZapis;
      cPotwierdzajOdczyt.Checked = ustawienia.potwierdzajOdczytZKasy;
      cLaczAutomatycznie.Checked = ustawienia.laczAutomatycznie;
      cOdtwarzajDane.Checked = ustawienia.odtwarzajDane;
      cWyszukujPorty.Checked = ustawienia.automatycznieWyszukujPorty;
      cAktualizujAutomatycznie.Checked = ustawienia.aktualizujAutomatycznie;
      cOknoPrzegladu.Checked = ustawienia.pokazujOknoPrzegladuPrzyFiskalizacji;
      cOknoKsiazkiEKKR.Checked = ustawienia.pokazujOknoNowejKsiazkiEKKR;
      cAutomatycznyZapis.Checked = ustawienia.automatycznyTrybZapisu;
      // The fields hold only their own range, so a stored value outside it is shown at the
      // nearest end.
      nNieprzezroczystosc.Value = Math.Min(nNieprzezroczystosc.Maximum, Math.Max(nNieprzezroczystosc.Minimum, (decimal)Math.Round(ustawienia.nieprzezroczystosc * 100)));
      // The years field allows 1 to 10, so a stored 0 is shown as 1 and 12 as 10.
      nLataPrzegladu.Value = Math.Min(nLataPrzegladu.Maximum, Math.Max(nLataPrzegladu.Minimum, ustawienia.liczbaLatMiedzyPrzegladami));
      tLogin.Text = ustawienia.loginDoPS;
      tHaslo.Text = ustawienia.hasloDoPS;
    }

    /// <summary>
    /// Numer serwisanta (login do EKKR) w postaci zapisywanej jako numer uprawnień: bez spacji i
    /// myślników, np. "AB 12-34" daje "AB1234".
    /// </summary>
    public static string poprawNumerSerwisanta(string numer)
    {
      // A null input yields an empty string rather than an exception, so callers can pass any text
      // box value straight in.
      if (numer == null)
        return "";
      // Ordinary spaces are already removed at this point, so Trim only strips other whitespace
      // such as tabs or line breaks at the ends.
      return numer.Replace(" ", "").Replace("-", "").Trim();
    }


    private void bOK_Click(object sender, EventArgs e)
    {
      // The settings object is updated first, so the registry string below and the object hold the
      // same values, including the normalised login.
      ustawienia.potwierdzajZamkniecie = cPotwierdzajZamkniecie.Checked;
      ustawienia.potwierdzajZapis = cPotwierdzajZapis.Checked;
      ustawienia.potwierdzajOdczytZKasy = cPotwierdzajOdczyt.Checked;
      ustawienia.laczAutomatycznie = cLaczAutomatycznie.Checked;
      // Decimal division keeps the fraction, so 95 becomes 0.95 before the cast to float.
      ustawienia.nieprzezroczystosc = (float)(nNieprzezroczystosc.Value / 100);
      ustawienia.odtwarzajDane = cOdtwarzajDane.Checked;
      ustawienia.automatycznieWyszukujPorty = cWyszukujPorty.Checked;
      ustawienia.aktualizujAutomatycznie = cAktualizujAutomatycznie.Checked;
      ustawienia.pokazujOknoPrzegladuPrzyFiskalizacji = cOknoPrzegladu.Checked;
      ustawienia.pokazujOknoNowejKsiazkiEKKR = cOknoKsiazkiEKKR.Checked;
      // Pressing Enter in the login box fires the AcceptButton without focus leaving the box, so
      // the Leave handler may not have run yet.
      ustawienia.loginDoPS = poprawNumerSerwisanta(tLogin.Text);
      ustawienia.hasloDoPS = tHaslo.Text;
      ustawienia.automatycznyTrybZapisu = cAutomatycznyZapis.Checked;
      ustawienia.liczbaLatMiedzyPrzegladami = (int)nLataPrzegladu.Value;

      // The opacity is written in the current culture, the way MainWnd parses it back.
      string opcje = "A" + (ustawienia.potwierdzajZamkniecie ? "1" : "0") +
        "|B" + (ustawienia.potwierdzajZapis ? "1" : "0") +
        "|C" + (ustawienia.potwierdzajOdczytZKasy ? "1" : "0") +
        "|D" + (ustawienia.laczAutomatycznie ? "1" : "0") +
        "|F" + ustawienia.nieprzezroczystosc.ToString() +
        "|G" + (ustawienia.odtwarzajDane ? "1" : "0") +
        "|H" + (ustawienia.automatycznieWyszukujPorty ? "1" : "0") +
        "|I" + (ustawienia.aktualizujAutomatycznie ? "1" : "0") +
        "|J" + (ustawienia.pokazujOknoPrzegladuPrzyFiskalizacji ? "1" : "0") +
        "|K" + (ustawienia.pokazujOknoNowejKsiazkiEKKR ? "1" : "0") +
        "|L" + ustawienia.loginDoPS +
        "|M" + ustawienia.hasloDoPS +
        "|N" + (ustawienia.automatycznyTrybZapisu ? "1" : "0") +
        "|O" + ustawienia.liczbaLatMiedzyPrzegladami.ToString();
      // The registry is written before DialogResult is set, so the stored string is already in
      // place when the caller regains control.
      rejestr.zapisRejestru("mainOptions", opcje);
      // Setting DialogResult on a modally shown form closes it, and the caller can then read the
      // updated ustawienia field.
      DialogResult = DialogResult.OK;
    }


    /// <summary>
    /// bAnuluj is also the CancelButton and has DialogResult.Cancel, so Esc ends up here as well.
    /// The ustawienia field is not touched on this path.
    /// </summary>
    private void bAnuluj_Click(object sender, EventArgs e)
    {
      zamknij();
    }


    /// <summary>
    /// This shows the user the form that will be stored, for example "12 34" becomes "1234".
    /// </summary>
    private void tLogin_Leave(object sender, EventArgs e)
    {
      tLogin.Text = poprawNumerSerwisanta(tLogin.Text);
    }


    private void cPokazHaslo_CheckedChanged(object sender, EventArgs e)
    {
      // '\0' turns masking off and shows the password as plain text. Unchecking restores the same
      // '○' mask set in InitializeComponent.
      tHaslo.PasswordChar = cPokazHaslo.Checked ? '\0' : '○';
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
    /// Every checkbox shares x = 20 and the same bold yellow font. Callers step y by 24 and the tab
    /// index by one, so the order of creation gives a top-to-bottom tab order.
    /// </summary>
    private mCheckBox nowyCheckBox(string nazwa, string tekst, int y, int tabIndex)
    {
      mCheckBox c = new mCheckBox();
      c.AutoSize = true;
      c.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      c.ForeColor = Color.Yellow;
      c.Location = new Point(20, y);
      c.Name = nazwa;
      c.TabIndex = tabIndex;
      c.Text = tekst;
      c.UseVisualStyleBackColor = true;
      return c;
    }


    /// <summary>
    /// Unlike nowyCheckBox, labels get no TabIndex of their own.
    /// </summary>
    private mLabel nowyLabel(string nazwa, string tekst, int x, int y)
    {
      mLabel l = new mLabel();
      l.AutoSize = true;
      l.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      l.ForeColor = Color.Yellow;
      l.Location = new Point(x, y);
      l.Name = nazwa;
      l.Text = tekst;
      return l;
    }


    /// <summary>
    /// The designer Values (95 and 1) are only defaults, because the constructor overwrites both
    /// after this runs. SetChildIndex(…, 0) brings the inherited pClose, pMax and pMin to the front
    /// so the added controls cannot cover them.
    /// </summary>
    private void InitializeComponent()
    {
      cPotwierdzajZamkniecie = nowyCheckBox("cPotwierdzajZamkniecie", "Potwierdzaj zamknięcie programu", 40, 0);
      cPotwierdzajZapis = nowyCheckBox("cPotwierdzajZapis", "Potwierdzaj prawidłowe wykonanie operacji", 64, 1);
      cPotwierdzajOdczyt = nowyCheckBox("cPotwierdzajOdczyt", "Potwierdzaj odczyt danych z drukarki", 88, 2);
      cLaczAutomatycznie = nowyCheckBox("cLaczAutomatycznie", "Łącz automatycznie po uruchomieniu programu", 112, 3);
      cOdtwarzajDane = nowyCheckBox("cOdtwarzajDane", "Odtwarzaj ostatnio wprowadzone dane", 136, 4);
      cWyszukujPorty = nowyCheckBox("cWyszukujPorty", "Automatycznie wyszukuj porty", 160, 5);
      cAktualizujAutomatycznie = nowyCheckBox("cAktualizujAutomatycznie", "Aktualizuj program automatycznie", 184, 6);
      cOknoPrzegladu = nowyCheckBox("cOknoPrzegladu", "Pokazuj okno przeglądu po fiskalizacji", 208, 7);
      cOknoKsiazkiEKKR = nowyCheckBox("cOknoKsiazkiEKKR", "Pokazuj okno nowej książki EKKR po fiskalizacji", 232, 8);
      cAutomatycznyZapis = nowyCheckBox("cAutomatycznyZapis", "Automatyczny tryb zapisu (bez komunikatów)", 256, 9);
      lNieprzezroczystosc = nowyLabel("lNieprzezroczystosc", "Nieprzezroczystość okien [%]", 20, 292);
      nNieprzezroczystosc = new mNumericUpDown();
      lLataPrzegladu = nowyLabel("lLataPrzegladu", "Liczba lat do następnego przeglądu", 20, 322);
      nLataPrzegladu = new mNumericUpDown();
      lEKKR = nowyLabel("lEKKR", "Dane serwisanta do logowania do EKKR", 20, 360);
      lLogin = nowyLabel("lLogin", "Numer serwisanta", 20, 390);
      tLogin = new TextBox();
      lHaslo = nowyLabel("lHaslo", "Hasło", 20, 418);
      tHaslo = new TextBox();
      cPokazHaslo = new mCheckBox();
      bOK = new blButton();
      bAnuluj = new blButton();
      ((ISupportInitialize)nNieprzezroczystosc).BeginInit();
      ((ISupportInitialize)nLataPrzegladu).BeginInit();
      SuspendLayout();
      // 
      // pClose
      // 
      pClose.Location = new Point(418, 1);
      // 
      // pMax
      // 
      pMax.Location = new Point(390, 1);
      // 
      // pMin
      // 
      pMin.Location = new Point(362, 1);
      // 
      // nNieprzezroczystosc
      // 
      nNieprzezroczystosc.BackColor = Color.Black;
      nNieprzezroczystosc.ForeColor = Color.Yellow;
      nNieprzezroczystosc.Location = new Point(330, 290);
      nNieprzezroczystosc.Maximum = new decimal(new int[] { 100, 0, 0, 0 });
      nNieprzezroczystosc.Minimum = new decimal(new int[] { 50, 0, 0, 0 });
      nNieprzezroczystosc.Name = "nNieprzezroczystosc";
      nNieprzezroczystosc.Size = new Size(60, 20);
      nNieprzezroczystosc.TabIndex = 10;
      nNieprzezroczystosc.Value = new decimal(new int[] { 95, 0, 0, 0 });
      // 
      // nLataPrzegladu
      // 
      nLataPrzegladu.BackColor = Color.Black;
      nLataPrzegladu.ForeColor = Color.Yellow;
      nLataPrzegladu.Location = new Point(330, 320);
      nLataPrzegladu.Maximum = new decimal(new int[] { 10, 0, 0, 0 });
      nLataPrzegladu.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      nLataPrzegladu.Name = "nLataPrzegladu";
      nLataPrzegladu.Size = new Size(60, 20);
      nLataPrzegladu.TabIndex = 11;
      nLataPrzegladu.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // tLogin
      // 
      tLogin.Location = new Point(180, 388);
      tLogin.MaxLength = 10;
      tLogin.Name = "tLogin";
      tLogin.Size = new Size(157, 20);
      tLogin.TabIndex = 12;
      tLogin.Leave += new EventHandler(tLogin_Leave);
      // 
      // tHaslo
      // 
      tHaslo.Location = new Point(180, 416);
      tHaslo.MaxLength = 30;
      tHaslo.Name = "tHaslo";
      tHaslo.PasswordChar = '○';
      tHaslo.Size = new Size(157, 20);
      tHaslo.TabIndex = 13;
      // 
      // cPokazHaslo
      // 
      cPokazHaslo.AutoSize = true;
      cPokazHaslo.Font = new Font("Microsoft Sans Serif", 6.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      cPokazHaslo.ForeColor = Color.Yellow;
      cPokazHaslo.Location = new Point(180, 440);
      cPokazHaslo.Name = "cPokazHaslo";
      cPokazHaslo.Size = new Size(104, 16);
      cPokazHaslo.TabIndex = 14;
      cPokazHaslo.Text = "Hasło widoczne";
      cPokazHaslo.UseVisualStyleBackColor = true;
      cPokazHaslo.CheckedChanged += new EventHandler(cPokazHaslo_CheckedChanged);
      // 
      // bOK
      // 
      bOK.AutoSize = true;
      bOK.BackColor = Color.FromArgb(36, 50, 51);
      bOK.FlatStyle = FlatStyle.Flat;
      bOK.ForeColor = Color.Yellow;
      bOK.Location = new Point(100, 476);
      bOK.Name = "bOK";
      bOK.Size = new Size(75, 25);
      bOK.TabIndex = 15;
      bOK.Text = "&OK";
      bOK.UseVisualStyleBackColor = false;
      bOK.Click += new EventHandler(bOK_Click);
      // 
      // bAnuluj
      // 
      bAnuluj.AutoSize = true;
      bAnuluj.BackColor = Color.FromArgb(36, 50, 51);
      bAnuluj.DialogResult = DialogResult.Cancel;
      bAnuluj.FlatStyle = FlatStyle.Flat;
      bAnuluj.ForeColor = Color.Yellow;
      bAnuluj.Location = new Point(265, 476);
      bAnuluj.Name = "bAnuluj";
      bAnuluj.Size = new Size(75, 25);
      bAnuluj.TabIndex = 16;
      bAnuluj.Text = "&Anuluj";
      bAnuluj.UseVisualStyleBackColor = false;
      bAnuluj.Click += new EventHandler(bAnuluj_Click);
      // 
      // optionsEdit
      // 
      AcceptButton = bOK;
      AutoScaleMode = AutoScaleMode.Inherit;
      CancelButton = bAnuluj;
      ClientSize = new Size(440, 520);
      Controls.Add(cPotwierdzajZamkniecie);
      Controls.Add(cPotwierdzajZapis);
      Controls.Add(cPotwierdzajOdczyt);
      Controls.Add(cLaczAutomatycznie);
      Controls.Add(cOdtwarzajDane);
      Controls.Add(cWyszukujPorty);
      Controls.Add(cAktualizujAutomatycznie);
      Controls.Add(cOknoPrzegladu);
      Controls.Add(cOknoKsiazkiEKKR);
      Controls.Add(cAutomatycznyZapis);
      Controls.Add(lNieprzezroczystosc);
      Controls.Add(nNieprzezroczystosc);
      Controls.Add(lLataPrzegladu);
      Controls.Add(nLataPrzegladu);
      Controls.Add(lEKKR);
      Controls.Add(lLogin);
      Controls.Add(tLogin);
      Controls.Add(lHaslo);
      Controls.Add(tHaslo);
      Controls.Add(cPokazHaslo);
      Controls.Add(bOK);
      Controls.Add(bAnuluj);
      Name = "optionsEdit";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      Controls.SetChildIndex(pClose, 0);
      Controls.SetChildIndex(pMax, 0);
      Controls.SetChildIndex(pMin, 0);
      ((ISupportInitialize)nNieprzezroczystosc).EndInit();
      ((ISupportInitialize)nLataPrzegladu).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
