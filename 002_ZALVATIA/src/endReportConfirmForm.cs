/*
 * The checkbox gates confirmation: Tak starts disabled and is enabled only while the box is
 * ticked. Both buttons carry DialogResult values, so either one ends the dialog without a handler.
 * CancelButton maps Escape to Nie, giving No.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ZALVATIA
{
  /// <summary>
  /// Drugie potwierdzenie raportu rozliczeniowego, po którym pamięć fiskalna przechodzi w tryb
  /// tylko do odczytu. Tak jest dostępne dopiero po zaznaczeniu pola potwierdzenia i zwraca
  /// DialogResult.Yes; Nie zwraca DialogResult.No.
  /// </summary>
  public class endReportConfirmForm : Okno
  {
    private IContainer components;
    private mLabel lOpis;
    private mCheckBox cPotwierdzenie;
    private blButton bTak;
    private blButton bNie;

    public endReportConfirmForm(Okno owner) : base("Raport rozliczeniowy", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
    }


    private void cPotwierdzenie_CheckedChanged(object sender, EventArgs e)
    {
      // Unticking disables Tak again, so Yes is possible only while the box stays ticked.
      bTak.Enabled = cPotwierdzenie.Checked;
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
      cPotwierdzenie = new mCheckBox();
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
      lOpis.Size = new Size(412, 90);
      lOpis.TabIndex = 3;
      lOpis.Text = "UWAGA!\nPo wykonaniu raportu rozliczeniowego pamięć fiskalna przejdzie w tryb tylko do odczytu.\n" +
        "Drukarka nie będzie mogła już rejestrować sprzedaży.\nTej operacji nie można cofnąć.";
      lOpis.TextAlign = ContentAlignment.MiddleCenter;
      // 
      // cPotwierdzenie
      // 
      cPotwierdzenie.AutoSize = true;
      cPotwierdzenie.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      cPotwierdzenie.ForeColor = Color.Yellow;
      cPotwierdzenie.Location = new Point(24, 142);
      cPotwierdzenie.Name = "cPotwierdzenie";
      cPotwierdzenie.TabIndex = 0;
      cPotwierdzenie.Text = "Rozumiem i chcę wykonać raport rozliczeniowy";
      cPotwierdzenie.UseVisualStyleBackColor = true;
      cPotwierdzenie.CheckedChanged += new EventHandler(cPotwierdzenie_CheckedChanged);
      // 
      // bTak
      // 
      bTak.AutoSize = true;
      bTak.BackColor = Color.FromArgb(36, 50, 51);
      bTak.DialogResult = DialogResult.Yes;
      bTak.Enabled = false;
      bTak.FlatStyle = FlatStyle.Flat;
      bTak.ForeColor = Color.Yellow;
      bTak.Location = new Point(106, 184);
      bTak.Name = "bTak";
      bTak.Size = new Size(75, 25);
      bTak.TabIndex = 1;
      bTak.Text = "&Tak";
      bTak.UseVisualStyleBackColor = false;
      // 
      // bNie
      // 
      bNie.AutoSize = true;
      bNie.BackColor = Color.FromArgb(36, 50, 51);
      bNie.DialogResult = DialogResult.No;
      bNie.FlatStyle = FlatStyle.Flat;
      bNie.ForeColor = Color.Yellow;
      bNie.Location = new Point(259, 184);
      bNie.Name = "bNie";
      bNie.Size = new Size(75, 25);
      bNie.TabIndex = 2;
      bNie.Text = "&Nie";
      bNie.UseVisualStyleBackColor = false;
      // 
      // endReportConfirmForm
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      CancelButton = bNie;
      ClientSize = new Size(440, 228);
      Controls.Add(lOpis);
      Controls.Add(cPotwierdzenie);
      Controls.Add(bTak);
      Controls.Add(bNie);
      Name = "endReportConfirmForm";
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
