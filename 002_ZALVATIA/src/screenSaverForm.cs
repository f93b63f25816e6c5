/*
 * Each button checks the connection, sends one comm command on the UI thread and reports any
 * failure with the text from constants.getErrorCode. Reading the lines, writing the lines and
 * setting the type are therefore independent and can be done in any order.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
  /// <summary>
  /// Wygaszacz tekstowy: odczyt i zapis dwóch linii tekstu wygaszacza (YVR/YVW) oraz wybór
  /// rodzaju wygaszacza (brak, zegar, tekst, grafika).
  /// </summary>
  public class screenSaverForm : Okno
  {
    private IContainer components = null;
    private mLabel mLabel1;
    private mLabel mLabel2;
    private TextBoxEx tLinia1;
    private TextBoxEx tLinia2;
    private blButton bOdczyt;
    private blButton bZapis;
    private GroupBox gRodzaj;
    private mRadioButton rBrak;
    private mRadioButton rZegar;
    private mRadioButton rTekst;
    private mRadioButton rGrafika;
    private blButton bUstawRodzaj;
    private blButton bZamknij;

    public screenSaverForm(Okno owner) : base("Wygaszacz tekstowy", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
    }

    private void bOdczyt_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      string linia1 = "";
      string linia2 = "";
      // The text boxes change only when the read succeeds; on failure they keep whatever was there
      // before.
      if (comm.odczytWygaszacza(ref linia1, ref linia2))
      {
        tLinia1.Text = linia1;
        tLinia2.Text = linia2;
      }
      else
        new blad(this, constants.getErrorCode()).ShowDialog();
    }

    private void bZapis_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      // The text boxes are sent as they are, with no length or content check here.
      if (comm.zapisWygaszacza(tLinia1.Text, tLinia2.Text))
      {
        // Success is confirmed only when potwierdzajZapis is set, while a failure is always shown.
        if (MainWnd.ustawienia.potwierdzajZapis) new info(this, "Zapisano prawidłowo", 0).ShowDialog();
      }
      else
        new blad(this, constants.getErrorCode()).ShowDialog();
    }

    private void bUstawRodzaj_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      // Starts at the text type, so rTekst needs no test of its own, and the text type is also
      // sent when no button is checked. rTekst is the button checked when the form opens.
      int typ = comm.wygaszaczTypTekst;
      if (rBrak.Checked) typ = comm.wygaszaczTypBrak;
      else if (rZegar.Checked) typ = comm.wygaszaczTypZegar;
      else if (rGrafika.Checked) typ = comm.wygaszaczTypGrafika;
      if (comm.ustawWygaszacz(typ))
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

    private void InitializeComponent()
    {
      mLabel1 = new mLabel();
      mLabel2 = new mLabel();
      tLinia1 = new TextBoxEx();
      tLinia2 = new TextBoxEx();
      bOdczyt = new blButton();
      bZapis = new blButton();
      gRodzaj = new GroupBox();
      rBrak = new mRadioButton();
      rZegar = new mRadioButton();
      rTekst = new mRadioButton();
      rGrafika = new mRadioButton();
      bUstawRodzaj = new blButton();
      bZamknij = new blButton();
      gRodzaj.SuspendLayout();
      SuspendLayout();
      // 
      // pClose
      // 
      pClose.Location = new Point(330, 1);
      // 
      // pMax
      // 
      pMax.Location = new Point(302, 1);
      // 
      // pMin
      // 
      pMin.Location = new Point(274, 1);
      // 
      // mLabel1
      // 
      mLabel1.AutoSize = true;
      mLabel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      mLabel1.ForeColor = Color.Yellow;
      mLabel1.Location = new Point(24, 48);
      mLabel1.Name = "mLabel1";
      mLabel1.Size = new Size(56, 16);
      mLabel1.TabIndex = 3;
      mLabel1.Text = "Linia 1";
      // 
      // tLinia1
      // 
      tLinia1.BackColor = Color.Black;
      tLinia1.ForeColor = Color.Yellow;
      tLinia1.Location = new Point(100, 46);
      tLinia1.Name = "tLinia1";
      tLinia1.Size = new Size(220, 20);
      tLinia1.TabIndex = 4;
      // 
      // mLabel2
      // 
      mLabel2.AutoSize = true;
      mLabel2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      mLabel2.ForeColor = Color.Yellow;
      mLabel2.Location = new Point(24, 80);
      mLabel2.Name = "mLabel2";
      mLabel2.Size = new Size(56, 16);
      mLabel2.TabIndex = 5;
      mLabel2.Text = "Linia 2";
      // 
      // tLinia2
      // 
      tLinia2.BackColor = Color.Black;
      tLinia2.ForeColor = Color.Yellow;
      tLinia2.Location = new Point(100, 78);
      tLinia2.Name = "tLinia2";
      tLinia2.Size = new Size(220, 20);
      tLinia2.TabIndex = 6;
      // 
      // bOdczyt
      // 
      bOdczyt.AutoSize = true;
      bOdczyt.BackColor = Color.FromArgb(36, 50, 51);
      bOdczyt.FlatStyle = FlatStyle.Flat;
      bOdczyt.ForeColor = Color.Yellow;
      bOdczyt.Location = new Point(100, 112);
      bOdczyt.Name = "bOdczyt";
      bOdczyt.Size = new Size(100, 25);
      bOdczyt.TabIndex = 7;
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
      bZapis.Location = new Point(220, 112);
      bZapis.Name = "bZapis";
      bZapis.Size = new Size(100, 25);
      bZapis.TabIndex = 8;
      bZapis.Text = "&Zapis";
      bZapis.UseVisualStyleBackColor = false;
      bZapis.Click += new EventHandler(bZapis_Click);
      // 
      // gRodzaj
      // 
      gRodzaj.Controls.Add(rBrak);
      gRodzaj.Controls.Add(rZegar);
      gRodzaj.Controls.Add(rTekst);
      gRodzaj.Controls.Add(rGrafika);
      gRodzaj.Controls.Add(bUstawRodzaj);
      gRodzaj.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      gRodzaj.ForeColor = Color.Yellow;
      gRodzaj.Location = new Point(24, 152);
      gRodzaj.Name = "gRodzaj";
      gRodzaj.Size = new Size(296, 112);
      gRodzaj.TabIndex = 9;
      gRodzaj.TabStop = false;
      gRodzaj.Text = "Rodzaj wygaszacza";
      // 
      // rBrak
      // 
      rBrak.AutoSize = true;
      rBrak.ForeColor = Color.Yellow;
      rBrak.Location = new Point(16, 24);
      rBrak.Name = "rBrak";
      rBrak.Size = new Size(56, 20);
      rBrak.TabIndex = 0;
      rBrak.Text = "brak";
      rBrak.UseVisualStyleBackColor = true;
      // 
      // rZegar
      // 
      rZegar.AutoSize = true;
      rZegar.ForeColor = Color.Yellow;
      rZegar.Location = new Point(150, 24);
      rZegar.Name = "rZegar";
      rZegar.Size = new Size(64, 20);
      rZegar.TabIndex = 1;
      rZegar.Text = "zegar";
      rZegar.UseVisualStyleBackColor = true;
      // 
      // rTekst
      // 
      rTekst.AutoSize = true;
      rTekst.Checked = true;
      rTekst.ForeColor = Color.Yellow;
      rTekst.Location = new Point(16, 50);
      rTekst.Name = "rTekst";
      rTekst.Size = new Size(60, 20);
      rTekst.TabIndex = 2;
      rTekst.TabStop = true;
      rTekst.Text = "tekst";
      rTekst.UseVisualStyleBackColor = true;
      // 
      // rGrafika
      // 
      rGrafika.AutoSize = true;
      rGrafika.ForeColor = Color.Yellow;
      rGrafika.Location = new Point(150, 50);
      rGrafika.Name = "rGrafika";
      rGrafika.Size = new Size(72, 20);
      rGrafika.TabIndex = 3;
      rGrafika.Text = "grafika";
      rGrafika.UseVisualStyleBackColor = true;
      // 
      // bUstawRodzaj
      // 
      bUstawRodzaj.AutoSize = true;
      bUstawRodzaj.BackColor = Color.FromArgb(36, 50, 51);
      bUstawRodzaj.FlatStyle = FlatStyle.Flat;
      bUstawRodzaj.ForeColor = Color.Yellow;
      bUstawRodzaj.Location = new Point(150, 78);
      bUstawRodzaj.Name = "bUstawRodzaj";
      bUstawRodzaj.Size = new Size(130, 25);
      bUstawRodzaj.TabIndex = 4;
      bUstawRodzaj.Text = "&Ustaw rodzaj";
      bUstawRodzaj.UseVisualStyleBackColor = false;
      bUstawRodzaj.Click += new EventHandler(bUstawRodzaj_Click);
      // 
      // bZamknij
      // 
      bZamknij.AutoSize = true;
      bZamknij.BackColor = Color.FromArgb(36, 50, 51);
      bZamknij.DialogResult = DialogResult.Cancel;
      bZamknij.FlatStyle = FlatStyle.Flat;
      bZamknij.ForeColor = Color.Yellow;
      bZamknij.Location = new Point(220, 280);
      bZamknij.Name = "bZamknij";
      bZamknij.Size = new Size(100, 25);
      bZamknij.TabIndex = 10;
      bZamknij.Text = "Z&amknij";
      bZamknij.UseVisualStyleBackColor = false;
      bZamknij.Click += new EventHandler(bZamknij_Click);
      // 
      // screenSaverForm
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      AutoSize = true;
      CancelButton = bZamknij;
      ClientSize = new Size(352, 320);
      Controls.Add(bZamknij);
      Controls.Add(gRodzaj);
      Controls.Add(bZapis);
      Controls.Add(bOdczyt);
      Controls.Add(tLinia2);
      Controls.Add(mLabel2);
      Controls.Add(tLinia1);
      Controls.Add(mLabel1);
      Name = "screenSaverForm";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      Controls.SetChildIndex(pClose, 0);
      Controls.SetChildIndex(pMax, 0);
      Controls.SetChildIndex(pMin, 0);
      Controls.SetChildIndex(mLabel1, 0);
      Controls.SetChildIndex(tLinia1, 0);
      Controls.SetChildIndex(mLabel2, 0);
      Controls.SetChildIndex(tLinia2, 0);
      Controls.SetChildIndex(bOdczyt, 0);
      Controls.SetChildIndex(bZapis, 0);
      Controls.SetChildIndex(gRodzaj, 0);
      Controls.SetChildIndex(bZamknij, 0);
      gRodzaj.ResumeLayout(false);
      gRodzaj.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
