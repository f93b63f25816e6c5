/*
 * Switches the printer's RS port between the Thermal and Elzab protocols and tests communication
 * with the chosen one. The current protocol is read once the form is shown. Write sends the speed,
 * parity and code-page choices to the matching comm call, and Test reads the printer's time. The
 * radio buttons decide both which call is made and what the two checkboxes say.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
  /// <summary>
  /// Ustawienia protokołu RS: odczyt bieżącego protokołu, przełączenie portu RS na protokół
  /// Thermal albo Elzab z prędkością, parzystością i stroną kodową oraz test komunikacji
  /// wybranym protokołem (odczyt czasu drukarki).
  /// </summary>
  public class ustawieniaThermal : Okno
  {
    private IContainer components = null;
    private mLabel lProtokol;
    private mRadioButton rThermal;
    private mRadioButton rElzab;
    private mLabel mLabel1;
    private mComboBox cPredkosc;
    private mCheckBox cParzystosc;
    private mCheckBox cStronaKodowa;
    private blButton bZapis;
    private blButton bTest;
    private blButton bZamknij;

    public ustawieniaThermal(Okno owner) : base("Ustawienia protokołu RS", false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
      // Preselects the saved connection speed; when it matches none of the six items, the last
      // one, 115200, is chosen.
      cPredkosc.SelectedIndex = cPredkosc.Items.IndexOf(connectDialog.opcje.predkosc);
      if (cPredkosc.SelectedIndex < 0)
        cPredkosc.SelectedIndex = cPredkosc.Items.Count - 1;
      // Only online printers take the parity as a separate setting; the others switch it
      // together with the protocol.
      cParzystosc.Enabled = comm.tojestDrukarkaOnline();
      // Needed once here, because otherwise the descriptions change only on a CheckedChanged
      // event.
      ustawOpisy();
    }

    private void ustawieniaThermal_Shown(object sender, EventArgs e)
    {
      string protokol = "";
      // On failure the label keeps its designer text with no protocol name.
      if (!comm.odczytProtokoluRS(ref protokol))
      {
        new blad(this, constants.getErrorCode()).ShowDialog();
        return;
      }
      lProtokol.Text = "Aktualny protokół: " + protokol;
    }

    private void ustawOpisy()
    {
      // For Thermal the checkboxes mean no parity and Mazovia; for Elzab they mean EVEN parity and
      // Latin2.
      if (rThermal.Checked)
      {
        cParzystosc.Text = "ustaw brak parzystości";
        cStronaKodowa.Text = "ustaw stronę kodową Mazovia";
      }
      else
      {
        cParzystosc.Text = "ustaw parzystość EVEN";
        cStronaKodowa.Text = "ustaw stronę kodową Latin2";
      }
    }

    /// <summary>
    /// Only rThermal has a handler; both radios share the form as their container, so selecting
    /// Elzab unchecks rThermal and still fires this handler.
    /// </summary>
    private void rThermal_CheckedChanged(object sender, EventArgs e)
    {
      ustawOpisy();
    }

    private void bZapis_Click(object sender, EventArgs e)
    {
      if (!MainWnd.obiektMain.isConnected())
        return;
      bool wynik;
      // The speed is passed as the selected item's text, e.g. "19200"; a disabled parity checkbox
      // still passes its value, which is checked by default.
      if (rThermal.Checked)
        wynik = comm.zapisParametrowProtokoluThermal(cPredkosc.Text, cParzystosc.Checked, cStronaKodowa.Checked);
      else
        wynik = comm.zapisParametrowProtokoluElzab(cPredkosc.Text, cParzystosc.Checked, cStronaKodowa.Checked);
      if (wynik)
      {
        if (MainWnd.ustawienia.potwierdzajZapis) new info(this, "Zapisano prawidłowo", 0).ShowDialog();
      }
      else
        new blad(this, constants.getErrorCode()).ShowDialog();
    }

    private void bTest_Click(object sender, EventArgs e)
    {
      string czas = "";
      bool wynik;
      if (rThermal.Checked)
        wynik = comm.odczytCzasuProtokolemThermal(ref czas);
      else
        wynik = comm.odczytCzasuProtokolemElzab(ref czas);
      // On success, shows the time text returned in czas.
      if (wynik)
        new info(this, czas, 0).ShowDialog();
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
      lProtokol = new mLabel();
      rThermal = new mRadioButton();
      rElzab = new mRadioButton();
      mLabel1 = new mLabel();
      cPredkosc = new mComboBox();
      cParzystosc = new mCheckBox();
      cStronaKodowa = new mCheckBox();
      bZapis = new blButton();
      bTest = new blButton();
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
      // lProtokol
      // 
      lProtokol.AutoSize = true;
      lProtokol.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      lProtokol.ForeColor = Color.Yellow;
      lProtokol.Location = new Point(24, 44);
      lProtokol.Name = "lProtokol";
      lProtokol.Size = new Size(140, 16);
      lProtokol.TabIndex = 3;
      lProtokol.Text = "Aktualny protokół:";
      // 
      // rThermal
      // 
      rThermal.AutoSize = true;
      rThermal.Checked = true;
      rThermal.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      rThermal.ForeColor = Color.Yellow;
      rThermal.Location = new Point(40, 76);
      rThermal.Name = "rThermal";
      rThermal.Size = new Size(80, 20);
      rThermal.TabIndex = 4;
      rThermal.TabStop = true;
      rThermal.Text = "Thermal";
      rThermal.UseVisualStyleBackColor = true;
      rThermal.CheckedChanged += new EventHandler(rThermal_CheckedChanged);
      // 
      // rElzab
      // 
      rElzab.AutoSize = true;
      rElzab.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      rElzab.ForeColor = Color.Yellow;
      rElzab.Location = new Point(190, 76);
      rElzab.Name = "rElzab";
      rElzab.Size = new Size(64, 20);
      rElzab.TabIndex = 5;
      rElzab.Text = "Elzab";
      rElzab.UseVisualStyleBackColor = true;
      // 
      // mLabel1
      // 
      mLabel1.AutoSize = true;
      mLabel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      mLabel1.ForeColor = Color.Yellow;
      mLabel1.Location = new Point(24, 112);
      mLabel1.Name = "mLabel1";
      mLabel1.Size = new Size(70, 16);
      mLabel1.TabIndex = 6;
      mLabel1.Text = "Prędkość";
      // 
      // cPredkosc
      // 
      cPredkosc.BackColor = Color.Black;
      cPredkosc.DropDownStyle = ComboBoxStyle.DropDownList;
      cPredkosc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      cPredkosc.ForeColor = Color.Yellow;
      cPredkosc.FormattingEnabled = true;
      cPredkosc.Items.AddRange(new object[] {
            "9600",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200"});
      cPredkosc.Location = new Point(150, 108);
      cPredkosc.Name = "cPredkosc";
      cPredkosc.Size = new Size(121, 24);
      cPredkosc.TabIndex = 7;
      // 
      // cParzystosc
      // 
      cParzystosc.AutoSize = true;
      cParzystosc.Checked = true;
      cParzystosc.CheckState = CheckState.Checked;
      cParzystosc.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      cParzystosc.ForeColor = Color.Yellow;
      cParzystosc.Location = new Point(24, 146);
      cParzystosc.Name = "cParzystosc";
      cParzystosc.Size = new Size(300, 20);
      cParzystosc.TabIndex = 8;
      cParzystosc.UseVisualStyleBackColor = true;
      // 
      // cStronaKodowa
      // 
      cStronaKodowa.AutoSize = true;
      cStronaKodowa.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      cStronaKodowa.ForeColor = Color.Yellow;
      cStronaKodowa.Location = new Point(24, 174);
      cStronaKodowa.Name = "cStronaKodowa";
      cStronaKodowa.Size = new Size(300, 20);
      cStronaKodowa.TabIndex = 9;
      cStronaKodowa.UseVisualStyleBackColor = true;
      // 
      // bZapis
      // 
      bZapis.AutoSize = true;
      bZapis.BackColor = Color.FromArgb(36, 50, 51);
      bZapis.FlatStyle = FlatStyle.Flat;
      bZapis.ForeColor = Color.Yellow;
      bZapis.Location = new Point(24, 214);
      bZapis.Name = "bZapis";
      bZapis.Size = new Size(96, 25);
      bZapis.TabIndex = 10;
      bZapis.Text = "&Zapis";
      bZapis.UseVisualStyleBackColor = false;
      bZapis.Click += new EventHandler(bZapis_Click);
      // 
      // bTest
      // 
      bTest.AutoSize = true;
      bTest.BackColor = Color.FromArgb(36, 50, 51);
      bTest.FlatStyle = FlatStyle.Flat;
      bTest.ForeColor = Color.Yellow;
      bTest.Location = new Point(132, 214);
      bTest.Name = "bTest";
      bTest.Size = new Size(96, 25);
      bTest.TabIndex = 11;
      bTest.Text = "&Test";
      bTest.UseVisualStyleBackColor = false;
      bTest.Click += new EventHandler(bTest_Click);
      // 
      // bZamknij
      // 
      bZamknij.AutoSize = true;
      bZamknij.BackColor = Color.FromArgb(36, 50, 51);
      bZamknij.DialogResult = DialogResult.Cancel;
      bZamknij.FlatStyle = FlatStyle.Flat;
      bZamknij.ForeColor = Color.Yellow;
      bZamknij.Location = new Point(240, 214);
      bZamknij.Name = "bZamknij";
      bZamknij.Size = new Size(96, 25);
      bZamknij.TabIndex = 12;
      bZamknij.Text = "Z&amknij";
      bZamknij.UseVisualStyleBackColor = false;
      bZamknij.Click += new EventHandler(bZamknij_Click);
      // 
      // ustawieniaThermal
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      AutoSize = true;
      CancelButton = bZamknij;
      ClientSize = new Size(368, 260);
      Controls.Add(bZamknij);
      Controls.Add(bTest);
      Controls.Add(bZapis);
      Controls.Add(cStronaKodowa);
      Controls.Add(cParzystosc);
      Controls.Add(cPredkosc);
      Controls.Add(mLabel1);
      Controls.Add(rElzab);
      Controls.Add(rThermal);
      Controls.Add(lProtokol);
      Name = "ustawieniaThermal";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      Shown += new EventHandler(ustawieniaThermal_Shown);
      Controls.SetChildIndex(pClose, 0);
      Controls.SetChildIndex(pMax, 0);
      Controls.SetChildIndex(pMin, 0);
      Controls.SetChildIndex(lProtokol, 0);
      Controls.SetChildIndex(rThermal, 0);
      Controls.SetChildIndex(rElzab, 0);
      Controls.SetChildIndex(mLabel1, 0);
      Controls.SetChildIndex(cPredkosc, 0);
      Controls.SetChildIndex(cParzystosc, 0);
      Controls.SetChildIndex(cStronaKodowa, 0);
      Controls.SetChildIndex(bZapis, 0);
      Controls.SetChildIndex(bTest, 0);
      Controls.SetChildIndex(bZamknij, 0);
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
