/*
 * Asks whether to install an available program update and records the answer as a number in the
 * public wyjscie field, which the caller reads after the dialog closes. Every button goes through
 * wybor, which stores its number and then closes the form.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ZALVATIA
{
  /// <summary>
  /// Pytanie o dostępną aktualizację programu. wyjscie: 1 aktualizuj, 2 zawsze aktualizuj
  /// (włącza automatyczną aktualizację), 3 ignoruj, 4 pomiń tę wersję; 0 gdy okno zamknięto inaczej.
  /// </summary>
  public class updateQuestion : Okno
  {
    public int wyjscie = 0;

    private IContainer components;
    private mLabel lOpis;
    private blButton bAktualizuj;
    private blButton bZawsze;
    private blButton bIgnoruj;
    private blButton bPomin;

    public updateQuestion(Okno owner, string data) : base("Aktualizacja programu", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
      lOpis.Text = "Jest dostępna nowa wersja programu z dnia " + data + "\nCo chcesz zrobić?";
    }


    /// <summary>
    /// Stores the choice before zamknij, so it is already set when the dialog returns to the
    /// caller.
    /// </summary>
    private void wybor(int numer)
    {
      wyjscie = numer;
      zamknij();
    }


    private void bAktualizuj_Click(object sender, EventArgs e)
    {
      wybor(1);
    }


    private void bZawsze_Click(object sender, EventArgs e)
    {
      wybor(2);
    }


    private void bIgnoruj_Click(object sender, EventArgs e)
    {
      wybor(3);
    }


    private void bPomin_Click(object sender, EventArgs e)
    {
      wybor(4);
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
    /// Builds one of the four 100-pixel buttons on the y=110 row; x places them left to right and
    /// klik is attached to Click.
    /// </summary>
    private blButton nowyPrzycisk(string nazwa, string tekst, int x, int tabIndex, EventHandler klik)
    {
      blButton b = new blButton();
      b.AutoSize = true;
      b.BackColor = Color.FromArgb(36, 50, 51);
      b.FlatStyle = FlatStyle.Flat;
      b.ForeColor = Color.Yellow;
      b.Location = new Point(x, 110);
      b.Name = nazwa;
      b.Size = new Size(100, 25);
      b.TabIndex = tabIndex;
      b.Text = tekst;
      b.UseVisualStyleBackColor = false;
      b.Click += klik;
      return b;
    }


    /// <summary>
    /// AcceptButton makes Enter answer 1 (update), and Esc clicks bIgnoruj, which answers 3.
    /// </summary>
    private void InitializeComponent()
    {
      lOpis = new mLabel();
      bAktualizuj = nowyPrzycisk("bAktualizuj", "&Aktualizuj", 12, 0, new EventHandler(bAktualizuj_Click));
      bZawsze = nowyPrzycisk("bZawsze", "&Zawsze aktualizuj", 117, 1, new EventHandler(bZawsze_Click));
      bIgnoruj = nowyPrzycisk("bIgnoruj", "&Ignoruj", 244, 2, new EventHandler(bIgnoruj_Click));
      bPomin = nowyPrzycisk("bPomin", "&Pomiń tę wersję", 349, 3, new EventHandler(bPomin_Click));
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
      lOpis.Location = new Point(14, 45);
      lOpis.Name = "lOpis";
      lOpis.Size = new Size(436, 50);
      lOpis.TabIndex = 4;
      lOpis.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // bIgnoruj: Esc ignores the update
      // 
      bIgnoruj.DialogResult = DialogResult.Cancel;
      // 
      // updateQuestion
      // 
      AcceptButton = bAktualizuj;
      AutoScaleMode = AutoScaleMode.Inherit;
      CancelButton = bIgnoruj;
      ClientSize = new Size(464, 155);
      Controls.Add(lOpis);
      Controls.Add(bAktualizuj);
      Controls.Add(bZawsze);
      Controls.Add(bIgnoruj);
      Controls.Add(bPomin);
      Name = "updateQuestion";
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
