/*
 * Runs a paper feed test from a small dialog where the user picks a line count from 1 to 99 and a
 * direction. Clicking execute stores these choices through rejestr under "feedTest". It then stops
 * quietly if the device is not connected or sprawdzWydruk fails. Otherwise it calls comm.wysuw and
 * reports success or the error code. On load, if odtwarzajDane is set, the stored string is parsed
 * back into the controls.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ZALVATIA
{
  public class paperFeedTest : Okno
  {
    private IContainer components;
    private mLabel mLabel1;
    private mNumericUpDown nIloscLinii;
    private mRadioButton rWysuniecie;
    private mRadioButton rWsuniecie;
    private blButton bWykonaj;
    private blButton bZamknij;

    public paperFeedTest(Okno owner) : base("Test wysuwu papieru", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
    }


    private void bZamknij_Click(object sender, EventArgs e)
    {
      zamknij();
    }


    private void bWykonaj_Click(object sender, EventArgs e)
    {

      // Format is "A<lines>|B<1 or 0>", so 5 lines with rWsuniecie checked gives "A5|B0". It is
      // saved before the device checks, so the choice persists even when the device is offline.
      string dane = "A" + nIloscLinii.Text + "|B" + (rWysuniecie.Checked ? "1" : "0");
      rejestr.zapisRejestru("feedTest", dane);

      if (!MainWnd.obiektMain.isConnected()) //sprawdzanie co do statusu urządzenia
        return; //urządzenie nie odpowiada

      if (!MainWnd.obiektMain.sprawdzWydruk())
        return;

      if (comm.wysuw((int)nIloscLinii.Value, (rWysuniecie.Checked ? 1 : 0)))
      {
        MainWnd.obiektMain.info("Wykonano prawidłowo", 0);
      }
      else
        MainWnd.obiektMain.blad(constants.getErrorCode());
    }


    private void paperFeedTest_Load(object sender, EventArgs e)
    {
      if (MainWnd.ustawienia.odtwarzajDane)
      {
        //operacja załadowania danych z rejestru
        string paraString = rejestr.odczytRejestru("feedTest");
        if (paraString != "")
        {
          try
          {
            // The first character of each part picks the field and the rest is its value; unknown
            // letters are ignored. An empty part throws, which is caught and logged, and fields
            // applied before it stay set.
            string[] tabParaString = paraString.Split('|');
            foreach (string parametr in tabParaString)
            {
              string wartosc = parametr.Substring(1);
              switch (parametr[0])
              {
                case 'A': nIloscLinii.Text = wartosc; break;
                // Any B value other than "1" checks rWsuniecie.
                case 'B': if (wartosc == "1") rWysuniecie.Checked = true; else rWsuniecie.Checked = true; break;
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


    private void InitializeComponent()
    {
      mLabel1 = new mLabel();
      nIloscLinii = new mNumericUpDown();
      rWysuniecie = new mRadioButton();
      rWsuniecie = new mRadioButton();
      bWykonaj = new blButton();
      bZamknij = new blButton();
      ((ISupportInitialize)nIloscLinii).BeginInit();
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
      // mLabel1
      // 
      mLabel1.AutoSize = true;
      mLabel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      mLabel1.ForeColor = Color.Yellow;
      mLabel1.Location = new Point(62, 71);
      mLabel1.Name = "mLabel1";
      mLabel1.Size = new Size(69, 16);
      mLabel1.TabIndex = 3;
      mLabel1.Text = "Ilość linii";
      // 
      // nIloscLinii
      // 
      nIloscLinii.BackColor = Color.Black;
      nIloscLinii.ForeColor = Color.Yellow;
      nIloscLinii.Location = new Point(166, 67);
      nIloscLinii.Maximum = new decimal(new int[] { 99, 0, 0, 0 });
      nIloscLinii.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
      nIloscLinii.Name = "nIloscLinii";
      nIloscLinii.Size = new Size(52, 20);
      nIloscLinii.TabIndex = 4;
      nIloscLinii.Value = new decimal(new int[] { 1, 0, 0, 0 });
      // 
      // rWysuniecie
      // 
      rWysuniecie.AutoSize = true;
      rWysuniecie.Checked = true;
      rWysuniecie.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      rWysuniecie.ForeColor = Color.Yellow;
      rWysuniecie.Location = new Point(45, 113);
      rWysuniecie.Name = "rWysuniecie";
      rWysuniecie.Size = new Size(102, 20);
      rWysuniecie.TabIndex = 5;
      rWysuniecie.TabStop = true;
      rWysuniecie.Text = "wysunięcie";
      rWysuniecie.UseVisualStyleBackColor = true;
      // 
      // rWsuniecie
      // 
      rWsuniecie.AutoSize = true;
      rWsuniecie.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      rWsuniecie.ForeColor = Color.Yellow;
      rWsuniecie.Location = new Point(166, 113);
      rWsuniecie.Name = "rWsuniecie";
      rWsuniecie.Size = new Size(94, 20);
      rWsuniecie.TabIndex = 6;
      rWsuniecie.TabStop = true;
      rWsuniecie.Text = "wsunięcie";
      rWsuniecie.UseVisualStyleBackColor = true;
      // 
      // bWykonaj
      // 
      bWykonaj.AutoSize = true;
      bWykonaj.BackColor = Color.FromArgb(36, 50, 51);
      bWykonaj.FlatStyle = FlatStyle.Flat;
      bWykonaj.ForeColor = Color.Yellow;
      bWykonaj.Location = new Point(56, 172);
      bWykonaj.Name = "bWykonaj";
      bWykonaj.Size = new Size(75, 25);
      bWykonaj.TabIndex = 7;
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
      bZamknij.Location = new Point(209, 172);
      bZamknij.Name = "bZamknij";
      bZamknij.Size = new Size(75, 25);
      bZamknij.TabIndex = 8;
      bZamknij.Text = "Z&amknij";
      bZamknij.UseVisualStyleBackColor = false;
      bZamknij.Click += new EventHandler(bZamknij_Click);
      // 
      // paperFeedTest
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      AutoSize = true;
      CancelButton = bZamknij;
      ClientSize = new Size(312, 232);
      Controls.Add(bZamknij);
      Controls.Add(bWykonaj);
      Controls.Add(rWsuniecie);
      Controls.Add(rWysuniecie);
      Controls.Add(nIloscLinii);
      Controls.Add(mLabel1);
      Name = "paperFeedTest";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      Load += new EventHandler(paperFeedTest_Load);
      Controls.SetChildIndex(pClose, 0);
      Controls.SetChildIndex(pMax, 0);
      Controls.SetChildIndex(pMin, 0);
      Controls.SetChildIndex(mLabel1, 0);
      Controls.SetChildIndex(nIloscLinii, 0);
      Controls.SetChildIndex(rWysuniecie, 0);
      Controls.SetChildIndex(rWsuniecie, 0);
      Controls.SetChildIndex(bWykonaj, 0);
      Controls.SetChildIndex(bZamknij, 0);
      ((ISupportInitialize)nIloscLinii).EndInit();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
