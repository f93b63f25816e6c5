/*
 * Shows a fixed note about saving settings and records a No answer in the registry so the note can
 * stop appearing.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ZALVATIA
{
  /// <summary>
  /// Informacja o zapisie pojedynczych ustawień i grup ustawień w oknie ustawień, pokazywana przy
  /// jego otwarciu, dopóki wpis infoOUst w rejestrze jest pusty. Odpowiedź Nie na pytanie o
  /// ponowne pokazywanie zapisuje infoOUst = "1".
  /// </summary>
  public class pytanieOUstawienia : Okno
  {
    private IContainer components;
    private mLabel lOpis;
    private blButton bTak;
    private blButton bNie;

    public pytanieOUstawienia(Okno owner) : base("Ustawienia", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
    }


    /// <summary>
    /// Closes without writing to the registry, so the note comes back next time. Both Enter and
    /// Escape land here, because AcceptButton and CancelButton are both bTak.
    /// </summary>
    private void bTak_Click(object sender, EventArgs e)
    {
      zamknij();
    }


    private void bNie_Click(object sender, EventArgs e)
    {
      rejestr.zapisRejestru("infoOUst", "1");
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
      bTak = new blButton();
      bNie = new blButton();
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
      // lOpis
      // 
      lOpis.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      lOpis.ForeColor = Color.Yellow;
      lOpis.Location = new Point(14, 40);
      lOpis.Name = "lOpis";
      lOpis.Size = new Size(412, 180);
      lOpis.TabIndex = 2;
      lOpis.Text = "Pojedyncze ustawienie lub całą grupę ustawień można zapisać w drukarce od razu, " +
        "klikając je środkowym przyciskiem myszy albo z wciśniętym klawiszem Ctrl.\n\n" +
        "Prawy przycisk myszy otwiera menu, z którego można dodać skrót do tego ustawienia na pulpicie.\n\n" +
        "Czy pokazywać tę informację przy następnym otwarciu okna ustawień?";
      lOpis.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // bTak
      // 
      bTak.AutoSize = true;
      bTak.BackColor = Color.FromArgb(36, 50, 51);
      bTak.FlatStyle = FlatStyle.Flat;
      bTak.ForeColor = Color.Yellow;
      bTak.Location = new Point(106, 232);
      bTak.Name = "bTak";
      bTak.Size = new Size(75, 25);
      bTak.TabIndex = 0;
      bTak.Text = "&Tak";
      bTak.UseVisualStyleBackColor = false;
      bTak.Click += new EventHandler(bTak_Click);
      // 
      // bNie
      // 
      bNie.AutoSize = true;
      bNie.BackColor = Color.FromArgb(36, 50, 51);
      bNie.FlatStyle = FlatStyle.Flat;
      bNie.ForeColor = Color.Yellow;
      bNie.Location = new Point(259, 232);
      bNie.Name = "bNie";
      bNie.Size = new Size(75, 25);
      bNie.TabIndex = 1;
      bNie.Text = "&Nie";
      bNie.UseVisualStyleBackColor = false;
      bNie.Click += new EventHandler(bNie_Click);
      // 
      // pytanieOUstawienia
      // 
      AcceptButton = bTak;
      AutoScaleMode = AutoScaleMode.Inherit;
      CancelButton = bTak;
      ClientSize = new Size(440, 275);
      Controls.Add(lOpis);
      Controls.Add(bTak);
      Controls.Add(bNie);
      Name = "pytanieOUstawienia";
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
