/*
 * Read-only list window that puts each given string on its own list-box line, in order, under the
 * caption tytul, with a single close button that also answers Enter and Esc.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ZALVATIA
{
  /// <summary>
  /// Lista odczytanych wartości (liczniki drukarki, podgląd sprzedaży), po jednej w wierszu.
  /// </summary>
  public class countersViewForm : Okno
  {
    private IContainer components;
    private ListBox lLiczniki;
    private blButton bZamknij;

    public countersViewForm(Okno owner, List<string> linie, string tytul = "Liczniki") : base(tytul, false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
      // Lines are added as given, without parsing; an empty list leaves the box empty, and a null
      // list throws in foreach.
      foreach (string linia in linie)
        lLiczniki.Items.Add(linia);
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
      lLiczniki = new ListBox();
      bZamknij = new blButton();
      SuspendLayout();
      // 
      // pClose
      // 
      pClose.Location = new Point(478, 1);
      // 
      // pMax
      // 
      pMax.Location = new Point(450, 1);
      // 
      // pMin
      // 
      pMin.Location = new Point(422, 1);
      // 
      // lLiczniki
      // 
      lLiczniki.BackColor = Color.Black;
      lLiczniki.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      lLiczniki.ForeColor = Color.Yellow;
      lLiczniki.FormattingEnabled = true;
      lLiczniki.ItemHeight = 16;
      lLiczniki.Location = new Point(12, 35);
      lLiczniki.Name = "lLiczniki";
      lLiczniki.Size = new Size(476, 340);
      lLiczniki.TabIndex = 0;
      // 
      // bZamknij
      // 
      bZamknij.AutoSize = true;
      bZamknij.BackColor = Color.FromArgb(36, 50, 51);
      bZamknij.DialogResult = DialogResult.Cancel;
      bZamknij.FlatStyle = FlatStyle.Flat;
      bZamknij.ForeColor = Color.Yellow;
      bZamknij.Location = new Point(212, 388);
      bZamknij.Name = "bZamknij";
      bZamknij.Size = new Size(75, 25);
      bZamknij.TabIndex = 1;
      bZamknij.Text = "Z&amknij";
      bZamknij.UseVisualStyleBackColor = false;
      bZamknij.Click += new EventHandler(bZamknij_Click);
      // 
      // countersViewForm
      // 
      AcceptButton = bZamknij;
      AutoScaleMode = AutoScaleMode.Inherit;
      CancelButton = bZamknij;
      ClientSize = new Size(500, 428);
      Controls.Add(lLiczniki);
      Controls.Add(bZamknij);
      Name = "countersViewForm";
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
