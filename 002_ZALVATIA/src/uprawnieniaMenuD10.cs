/*
 * Reads and writes one cashier's password and permissions on a D10 printer, with the cashier
 * number taken from the 1–99 spinner. Read and Write each first pass sprawdzDrukarke, which needs
 * a connection and a D10 type. They then call comm and, on failure, show the error from
 * constants.getErrorCode.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
  /// <summary>
  /// Uprawnienia kasjerów do menu drukarki D10: hasło i uprawnienia kasjera o podanym numerze
  /// (YIR/YIW).
  /// </summary>
  public class uprawnieniaMenuD10 : Okno
  {
    private IContainer components = null;
    private mLabel mLabel1;
    private mLabel mLabel2;
    private mLabel mLabel3;
    private mNumericUpDown nKasjer;
    private TextBoxEx tHaslo;
    private TextBoxEx tUprawnienia;
    private blButton bOdczyt;
    private blButton bZapis;
    private blButton bZamknij;

    public uprawnieniaMenuD10(Okno owner) : base("Uprawnienia do menu D10", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
    }

    /// <summary>
    /// The caller lets the form open without a connection; a device connected later must still
    /// be a D10.
    /// </summary>
    private bool sprawdzDrukarke()
    {
      if (!MainWnd.obiektMain.isConnected())
        return false;
      if (comm.podlaczonaDrukarka.typDrukarki != comm.typD10)
      {
        new blad(this, "Funkcja dostępna tylko dla drukarki D10").ShowDialog();
        return false;
      }
      return true;
    }

    private void bOdczyt_Click(object sender, EventArgs e)
    {
      if (!sprawdzDrukarke())
        return;
      string haslo = "";
      string uprawnienia = "";
      // The fields change only on success, so a failed read leaves the previous values in place.
      if (comm.odczytUstawienKasjera((int)nKasjer.Value, ref haslo, ref uprawnienia))
      {
        tHaslo.Text = haslo;
        tUprawnienia.Text = uprawnienia;
      }
      else
        new blad(this, constants.getErrorCode()).ShowDialog();
    }

    private void bZapis_Click(object sender, EventArgs e)
    {
      if (!sprawdzDrukarke())
        return;
      // Both text boxes are sent exactly as typed, and the confirmation appears only when
      // potwierdzajZapis is set.
      if (comm.zapisUstawienKasjera((int)nKasjer.Value, tHaslo.Text, tUprawnienia.Text))
      {
        if (MainWnd.ustawienia.potwierdzajZapis) new info(this, "Zapisano prawidłowo", 0).ShowDialog();
      }
      else
        new blad(this, constants.getErrorCode()).ShowDialog();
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
    /// Each SetChildIndex(x, 0) moves a control to the front, so after the sequence bZamknij is
    /// frontmost and the title-bar boxes lie behind the form's own controls.
    /// </summary>
    private void InitializeComponent()
    {
      mLabel1 = new mLabel();
      mLabel2 = new mLabel();
      mLabel3 = new mLabel();
      nKasjer = new mNumericUpDown();
      tHaslo = new TextBoxEx();
      tUprawnienia = new TextBoxEx();
      bOdczyt = new blButton();
      bZapis = new blButton();
      bZamknij = new blButton();
      ((ISupportInitialize)nKasjer).BeginInit();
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
      mLabel1.Size = new Size(108, 16);
      mLabel1.TabIndex = 3;
      mLabel1.Text = "Numer kasjera";
      // 
      // nKasjer
      // 
      nKasjer.BackColor = Color.Black;
      nKasjer.ForeColor = Color.Yellow;
      nKasjer.Location = new Point(150, 46);
      nKasjer.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
      nKasjer.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      nKasjer.Name = "nKasjer";
      nKasjer.Size = new Size(60, 20);
      nKasjer.TabIndex = 4;
      nKasjer.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // mLabel2
      // 
      mLabel2.AutoSize = true;
      mLabel2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      mLabel2.ForeColor = Color.Yellow;
      mLabel2.Location = new Point(24, 80);
      mLabel2.Name = "mLabel2";
      mLabel2.Size = new Size(50, 16);
      mLabel2.TabIndex = 5;
      mLabel2.Text = "Hasło";
      // 
      // tHaslo
      // 
      tHaslo.BackColor = Color.Black;
      tHaslo.ForeColor = Color.Yellow;
      tHaslo.Location = new Point(150, 78);
      tHaslo.Name = "tHaslo";
      tHaslo.Size = new Size(186, 20);
      tHaslo.TabIndex = 6;
      // 
      // mLabel3
      // 
      mLabel3.AutoSize = true;
      mLabel3.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      mLabel3.ForeColor = Color.Yellow;
      mLabel3.Location = new Point(24, 112);
      mLabel3.Name = "mLabel3";
      mLabel3.Size = new Size(90, 16);
      mLabel3.TabIndex = 7;
      mLabel3.Text = "Uprawnienia";
      // 
      // tUprawnienia
      // 
      tUprawnienia.BackColor = Color.Black;
      tUprawnienia.ForeColor = Color.Yellow;
      tUprawnienia.Location = new Point(150, 110);
      tUprawnienia.Name = "tUprawnienia";
      tUprawnienia.Size = new Size(186, 20);
      tUprawnienia.TabIndex = 8;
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
      bOdczyt.TabIndex = 9;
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
      bZapis.TabIndex = 10;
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
      bZamknij.TabIndex = 11;
      bZamknij.Text = "Z&amknij";
      bZamknij.UseVisualStyleBackColor = false;
      bZamknij.Click += new EventHandler(bZamknij_Click);
      // 
      // uprawnieniaMenuD10
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      AutoSize = true;
      CancelButton = bZamknij;
      ClientSize = new Size(368, 196);
      Controls.Add(bZamknij);
      Controls.Add(bZapis);
      Controls.Add(bOdczyt);
      Controls.Add(tUprawnienia);
      Controls.Add(mLabel3);
      Controls.Add(tHaslo);
      Controls.Add(mLabel2);
      Controls.Add(nKasjer);
      Controls.Add(mLabel1);
      Name = "uprawnieniaMenuD10";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      Controls.SetChildIndex(pClose, 0);
      Controls.SetChildIndex(pMax, 0);
      Controls.SetChildIndex(pMin, 0);
      Controls.SetChildIndex(mLabel1, 0);
      Controls.SetChildIndex(nKasjer, 0);
      Controls.SetChildIndex(mLabel2, 0);
      Controls.SetChildIndex(tHaslo, 0);
      Controls.SetChildIndex(mLabel3, 0);
      Controls.SetChildIndex(tUprawnienia, 0);
      Controls.SetChildIndex(bOdczyt, 0);
      Controls.SetChildIndex(bZapis, 0);
      Controls.SetChildIndex(bZamknij, 0);
      ((ISupportInitialize)nKasjer).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
