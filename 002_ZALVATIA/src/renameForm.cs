/*
 * Collects one non-blank line of text in tNazwa for one of three uses, chosen by the constructor.
 * Each constructor chains to the access-code constructor and then overwrites its title and prompt.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ZALVATIA
{
  /// <summary>
  /// Okno wpisania jednego tekstu: kodu dostępu (F12), nowego identyfikatora drukarki albo nowej
  /// nazwy przycisku na pulpicie. Wywołujący odczytuje tNazwa.Text po DialogResult.OK.
  /// </summary>
  public class renameForm : Okno
  {
    private IContainer components;
    private mLabel lOpis;
    public TextBox tNazwa;
    private blButton bOK;
    private blButton bAnuluj;

    /// <summary>
    /// Kod dostępu do drukarki, zapisywany przez wywołującego komendą comm.kodDostepu.
    /// </summary>
    public renameForm(Okno owner) : base("Kod dostępu", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
      lOpis.Text = "Wpisz kod dostępu";
    }

    /// <summary>
    /// identyfikator true: nowy identyfikator drukarki (gdy drukarka ma pusty); false: jak kod
    /// dostępu.
    /// </summary>
    public renameForm(Okno owner, bool identyfikator) : this(owner)
    {
      // With false, the access-code title and prompt set by the chained constructor stay as they
      // are.
      if (identyfikator)
      {
        setTitle("Identyfikator drukarki");
        lOpis.Text = "Wpisz nowy identyfikator drukarki";
      }
    }

    /// <summary>
    /// Zmiana nazwy przycisku pulpitu; pole zawiera obecną nazwę.
    /// </summary>
    public renameForm(Okno owner, string nazwa) : this(owner)
    {
      setTitle("Zmiana nazwy");
      lOpis.Text = "Wpisz nową nazwę";
      tNazwa.Text = nazwa;
      // Selecting the prefilled name lets the first keystroke replace it.
      tNazwa.SelectAll();
    }


    /// <summary>
    /// Only whitespace counts as empty here. The text is not trimmed for the caller, so " abc " is
    /// accepted and read back with its spaces.
    /// </summary>
    private void bOK_Click(object sender, EventArgs e)
    {
      // An empty text is sent to none of the callers' commands.
      if (tNazwa.Text.Trim() == "")
      {
        // The form stays open because DialogResult is not set, and focus goes back to the field
        // for another try.
        new blad(this, "Pole nie może być puste").ShowDialog();
        tNazwa.Focus();
        return;
      }
      DialogResult = DialogResult.OK;
    }


    private void bAnuluj_Click(object sender, EventArgs e)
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
      tNazwa = new TextBox();
      bOK = new blButton();
      bAnuluj = new blButton();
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
      // lOpis
      // 
      lOpis.AutoSize = true;
      lOpis.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      lOpis.ForeColor = Color.Yellow;
      lOpis.Location = new Point(20, 45);
      lOpis.Name = "lOpis";
      lOpis.Size = new Size(120, 16);
      lOpis.TabIndex = 3;
      lOpis.Text = "";
      // 
      // tNazwa
      // 
      tNazwa.Location = new Point(20, 72);
      tNazwa.Name = "tNazwa";
      tNazwa.Size = new Size(272, 20);
      tNazwa.TabIndex = 0;
      // 
      // bOK
      // 
      bOK.AutoSize = true;
      bOK.BackColor = Color.FromArgb(36, 50, 51);
      bOK.FlatStyle = FlatStyle.Flat;
      bOK.ForeColor = Color.Yellow;
      bOK.Location = new Point(56, 116);
      bOK.Name = "bOK";
      bOK.Size = new Size(75, 25);
      bOK.TabIndex = 1;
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
      bAnuluj.Location = new Point(181, 116);
      bAnuluj.Name = "bAnuluj";
      bAnuluj.Size = new Size(75, 25);
      bAnuluj.TabIndex = 2;
      bAnuluj.Text = "&Anuluj";
      bAnuluj.UseVisualStyleBackColor = false;
      bAnuluj.Click += new EventHandler(bAnuluj_Click);
      // 
      // renameForm
      // 
      AcceptButton = bOK;
      AutoScaleMode = AutoScaleMode.Inherit;
      CancelButton = bAnuluj;
      ClientSize = new Size(312, 160);
      Controls.Add(lOpis);
      Controls.Add(tNazwa);
      Controls.Add(bOK);
      Controls.Add(bAnuluj);
      Name = "renameForm";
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
