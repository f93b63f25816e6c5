/*
 * Reads and writes the printer's identifier and the operator name through comm, showing both in
 * two text boxes. Every device action first checks the connection through MainWnd.obiektMain and
 * reports a failed call with a blad dialog built from constants.getErrorCode(). A write runs in a
 * fixed order: identifier, then a read-back when the change is permanent, then the name, and it
 * stops at the first failure.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
  /// <summary>
  /// Identyfikator drukarki (YNR/YNW) i nazwa obsługującego (YOR/YOW). Zapis jednorazowy
  /// obowiązuje tylko do wyłączenia drukarki.
  /// </summary>
  public class identAndNameForm : Okno
  {
    private IContainer components = null;
    private mLabel mLabel1;
    private mLabel mLabel2;
    private TextBoxEx tIdentyfikator;
    private TextBoxEx tNazwa;
    private mCheckBox cJednorazowo;
    private blButton bOdczyt;
    private blButton bZapis;
    private blButton bZamknij;

    /// <summary>
    /// The title and four false flags go to the Okno base, and opacity is taken from the user
    /// settings.
    /// </summary>
    public identAndNameForm(Okno owner) : base("Identyfikator i nazwa obsługującego", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
    }

    private void bOdczyt_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      string identyfikator = "";
      string nazwa = "";
      // Because || short-circuits, the name is read only after the identifier read succeeds; on
      // either failure both boxes keep their previous text.
      if (!comm.numerKasy(ref identyfikator) || !comm.odczytNazwyObslugujacego(ref nazwa))
      {
        new blad(this, constants.getErrorCode()).ShowDialog();
        return;
      }
      tIdentyfikator.Text = identyfikator;
      tNazwa.Text = nazwa;
    }

    private void bZapis_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      // The identifier goes first, so if it fails, the name is never written.
      if (!comm.zapisIdentyfikatora(tIdentyfikator.Text, cJednorazowo.Checked))
      {
        new blad(this, constants.getErrorCode()).ShowDialog();
        return;
      }
      // The connection addresses the printer by its identifier, so after a permanent change the
      // new one is read back into the configuration, as connectDialog does.
      string odczytany = "";
      // The read-back runs only for a permanent write (box unchecked), and a failure here also
      // stops the name from being written.
      if (!cJednorazowo.Checked && !comm.numerKasy(ref odczytany))
      {
        new blad(this, constants.getErrorCode()).ShowDialog();
        return;
      }
      // The name is written with the same one-time flag as the identifier.
      if (!comm.zapisNazwy(tNazwa.Text, cJednorazowo.Checked))
      {
        new blad(this, constants.getErrorCode()).ShowDialog();
        return;
      }
      // Errors are always shown, but this confirmation appears only when the potwierdzajZapis
      // setting is on.
      if (MainWnd.ustawienia.potwierdzajZapis) new info(this, "Zapisano prawidłowo", 0).ShowDialog();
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

    /// <summary>
    /// bZamknij is the CancelButton, so Esc also closes the form through zamknij.
    /// </summary>
    private void InitializeComponent()
    {
      mLabel1 = new mLabel();
      mLabel2 = new mLabel();
      tIdentyfikator = new TextBoxEx();
      tNazwa = new TextBoxEx();
      cJednorazowo = new mCheckBox();
      bOdczyt = new blButton();
      bZapis = new blButton();
      bZamknij = new blButton();
      SuspendLayout();
      // 
      // pClose
      // 
      pClose.Location = new Point(346, 1);
      // 
      // pMax
      // 
      pMax.Location = new Point(318, 1);
      // 
      // pMin
      // 
      pMin.Location = new Point(290, 1);
      // 
      // mLabel1
      // 
      mLabel1.AutoSize = true;
      mLabel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      mLabel1.ForeColor = Color.Yellow;
      mLabel1.Location = new Point(24, 48);
      mLabel1.Name = "mLabel1";
      mLabel1.Size = new Size(90, 16);
      mLabel1.TabIndex = 3;
      mLabel1.Text = "Identyfikator";
      // 
      // tIdentyfikator
      // 
      tIdentyfikator.BackColor = Color.Black;
      tIdentyfikator.ForeColor = Color.Yellow;
      tIdentyfikator.Location = new Point(150, 46);
      tIdentyfikator.Name = "tIdentyfikator";
      tIdentyfikator.Size = new Size(186, 20);
      tIdentyfikator.TabIndex = 4;
      // 
      // mLabel2
      // 
      mLabel2.AutoSize = true;
      mLabel2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      mLabel2.ForeColor = Color.Yellow;
      mLabel2.Location = new Point(24, 80);
      mLabel2.Name = "mLabel2";
      mLabel2.Size = new Size(120, 16);
      mLabel2.TabIndex = 5;
      mLabel2.Text = "Nazwa obsługi";
      // 
      // tNazwa
      // 
      tNazwa.BackColor = Color.Black;
      tNazwa.ForeColor = Color.Yellow;
      tNazwa.Location = new Point(150, 78);
      tNazwa.Name = "tNazwa";
      tNazwa.Size = new Size(186, 20);
      tNazwa.TabIndex = 6;
      // 
      // cJednorazowo
      // 
      cJednorazowo.AutoSize = true;
      cJednorazowo.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      cJednorazowo.ForeColor = Color.Yellow;
      cJednorazowo.Location = new Point(150, 110);
      cJednorazowo.Name = "cJednorazowo";
      cJednorazowo.Size = new Size(150, 20);
      cJednorazowo.TabIndex = 7;
      cJednorazowo.Text = "zapis jednorazowy";
      cJednorazowo.UseVisualStyleBackColor = true;
      // 
      // bOdczyt
      // 
      bOdczyt.AutoSize = true;
      bOdczyt.BackColor = Color.FromArgb(36, 50, 51);
      bOdczyt.FlatStyle = FlatStyle.Flat;
      bOdczyt.ForeColor = Color.Yellow;
      bOdczyt.Location = new Point(24, 150);
      bOdczyt.Name = "bOdczyt";
      bOdczyt.Size = new Size(96, 25);
      bOdczyt.TabIndex = 8;
      bOdczyt.Text = "&Odczyt";
      bOdczyt.UseVisualStyleBackColor = false;
      bOdczyt.Click += new EventHandler(bOdczyt_Click);
      // 
      // bZapis
      // 
      bZapis.AutoSize = true;
      bZapis.BackColor = Color.FromArgb(36, 50, 51);
      bZapis.FlatStyle = FlatStyle.Flat;
      bZapis.ForeColor = Color.Yellow;
      bZapis.Location = new Point(132, 150);
      bZapis.Name = "bZapis";
      bZapis.Size = new Size(96, 25);
      bZapis.TabIndex = 9;
      bZapis.Text = "&Zapis";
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
      bZamknij.Location = new Point(240, 150);
      bZamknij.Name = "bZamknij";
      bZamknij.Size = new Size(96, 25);
      bZamknij.TabIndex = 10;
      bZamknij.Text = "Z&amknij";
      bZamknij.UseVisualStyleBackColor = false;
      bZamknij.Click += new EventHandler(bZamknij_Click);
      // 
      // identAndNameForm
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      AutoSize = true;
      CancelButton = bZamknij;
      ClientSize = new Size(368, 196);
      Controls.Add(bZamknij);
      Controls.Add(bZapis);
      Controls.Add(bOdczyt);
      Controls.Add(cJednorazowo);
      Controls.Add(tNazwa);
      Controls.Add(mLabel2);
      Controls.Add(tIdentyfikator);
      Controls.Add(mLabel1);
      Name = "identAndNameForm";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      Controls.SetChildIndex(pClose, 0);
      Controls.SetChildIndex(pMax, 0);
      Controls.SetChildIndex(pMin, 0);
      Controls.SetChildIndex(mLabel1, 0);
      Controls.SetChildIndex(tIdentyfikator, 0);
      Controls.SetChildIndex(mLabel2, 0);
      Controls.SetChildIndex(tNazwa, 0);
      Controls.SetChildIndex(cJednorazowo, 0);
      Controls.SetChildIndex(bOdczyt, 0);
      Controls.SetChildIndex(bZapis, 0);
      Controls.SetChildIndex(bZamknij, 0);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
