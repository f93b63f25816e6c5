/*
 * Shows a given title and text in a resizable, read-only viewer whose monospaced, non-wrapping box
 * grows with the window.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;


namespace ZALVATIA
{
  /// <summary>
  /// Podgląd tekstu (wydruku, raportu lub zebranych informacji) tylko do odczytu.
  /// </summary>
  public class textViewer : Okno
  {
    private IContainer components;
    private RichTextBox tTekst;
    private blButton bZamknij;

    public textViewer(Okno owner, string tytul, string tekst) : base(tytul, false, true, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
      // Set after InitializeComponent, because that method assigns empty text to tTekst.
      tTekst.Text = tekst;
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
    /// The box is anchored on all sides and the button only at the bottom, so resizing stretches
    /// the text and keeps the button centred below it.
    /// </summary>
    private void InitializeComponent()
    {
      tTekst = new RichTextBox();
      bZamknij = new blButton();
      SuspendLayout();
      // 
      // pClose
      // 
      pClose.Location = new Point(578, 1);
      // 
      // pMax
      // 
      pMax.Location = new Point(550, 1);
      // 
      // pMin
      // 
      pMin.Location = new Point(522, 1);
      // 
      // tTekst
      // 
      tTekst.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
      tTekst.BackColor = Color.Black;
      tTekst.DetectUrls = false;
      tTekst.Font = new Font("Courier New", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(238)));
      tTekst.ForeColor = Color.Yellow;
      tTekst.Location = new Point(12, 32);
      tTekst.Name = "tTekst";
      tTekst.ReadOnly = true;
      tTekst.Size = new Size(576, 400);
      tTekst.TabIndex = 0;
      tTekst.Text = "";
      tTekst.WordWrap = false;
      // 
      // bZamknij
      // 
      bZamknij.Anchor = AnchorStyles.Bottom;
      bZamknij.AutoSize = true;
      bZamknij.BackColor = Color.FromArgb(36, 50, 51);
      bZamknij.DialogResult = DialogResult.Cancel;
      bZamknij.FlatStyle = FlatStyle.Flat;
      bZamknij.ForeColor = Color.Yellow;
      bZamknij.Location = new Point(262, 444);
      bZamknij.Name = "bZamknij";
      bZamknij.Size = new Size(75, 25);
      bZamknij.TabIndex = 1;
      bZamknij.Text = "Z&amknij";
      bZamknij.UseVisualStyleBackColor = false;
      bZamknij.Click += new EventHandler(bZamknij_Click);
      // 
      // textViewer
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      CancelButton = bZamknij;
      ClientSize = new Size(600, 480);
      Controls.Add(tTekst);
      Controls.Add(bZamknij);
      MinimumSize = new Size(300, 200);
      Name = "textViewer";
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
