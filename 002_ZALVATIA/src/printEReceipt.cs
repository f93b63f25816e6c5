/*
 * A dialog asks the printer for one e-receipt, either the last one or one picked by report and
 * receipt number. Depending on the mode passed to the constructor, the printer prints the receipt,
 * prints its QR code, or returns a link. The user's choice is stored through rejestr under one key
 * when they confirm, and printEReceipt_Load restores it. The outcome is shown in an error, info or
 * link dialog, and then focus returns here.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
   public class printEReceipt : Okno
   {
      /// <summary>
      /// Key under which bOK_Click saves the selection and printEReceipt_Load reads it back.
      /// </summary>
      const string klucz = "ereceiptparams";

      /// <summary>
      /// Chooses the window title and which printer call bOK_Click makes.
      /// </summary>
      public enum TypDanychEParagonu
      {
         paragon,
         kodQR,
         link
      }

      private TypDanychEParagonu typ;

      private System.ComponentModel.IContainer components;

      private mRadioButton rOstatniParagon;
      private mRadioButton rParagonNumer;
      private mLabel mLabel1;
      private mLabel mLabel2;
      private mNumericUpDown nNumerRaportu;
      private mNumericUpDown nNumerParagonu;
      private blButton bAnuluj;
      private blButton bOK;

      public printEReceipt(Okno owner, TypDanychEParagonu typ) : base("Wydruk z danych eparagonu", false, false, false, false)
      {
         InitializeComponent();

         this.typ = typ;

         switch (typ)
         {
            case TypDanychEParagonu.paragon:
               setTitle("Wydruk e-paragonu");
               break;

            case TypDanychEParagonu.kodQR:
               setTitle("Wydruk kodu QR");
               break;

            case TypDanychEParagonu.link:
               setTitle("Odczyt linku do e-paragonu");
               // Link mode prints nothing, so the button caption changes from the print caption to
               // OK.
               bOK.Text = "&OK";
               break;
         }

         Owner = (Form)owner;
         Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
      }

      private void bOK_Click(object sender, EventArgs e)
      {
         // Stops when isConnected reports false; a printer without e-receipt support gets the
         // function-unavailable message instead.
         if (!MainWnd.obiektMain.isConnected()) return;

         if (!comm.toJestDrukarkaZEparagonem())
         {
            MainWnd.obiektMain.bladFunkcjaNiedostepna();
            return;
         }

         // Stored form is, for example, "A1|B5|C12": last receipt selected, report 5, receipt 12.
         // Both numbers are saved even when unused, and saving happens before the printer call, so
         // it persists even if that call fails.
         rejestr.zapisRejestru(klucz, "A" + (rOstatniParagon.Checked ? "1" : "0") + "|B" + nNumerRaportu.Value.ToString() + "|C" + nNumerParagonu.Value.ToString());

         int raport, paragon;
         if (rOstatniParagon.Checked)
         {
            // Zero for both numbers is what requests the last receipt.
            raport = paragon = 0;
         }
         else
         {
            raport = (int)nNumerRaportu.Value;
            paragon = (int)nNumerParagonu.Value;
         }

         bool toOK = false;
         string LinkEParagonu = "";
         switch (typ)
         {
            case TypDanychEParagonu.paragon:
               toOK = comm.drukujZaleglyDokumentEParagon(raport, paragon, false);
               break;

            case TypDanychEParagonu.kodQR:
               toOK = comm.drukujZaleglyDokumentEParagon(raport, paragon, true);
               break;

            case TypDanychEParagonu.link:
               // LinkEParagonu is filled by ref only in this mode and is shown below on success.
               toOK = comm.pobierzLinkuDoEParagonu(raport, paragon, ref LinkEParagonu);
               break;
         }

         if (!toOK)
         {
            new blad(this, constants.getErrorCode()).ShowDialog();
         }
         else if (typ == TypDanychEParagonu.link)
         {
            new viewEReceiptLink(this, LinkEParagonu).ShowDialog();
         }
         else
         {
            new info(this, "Drukarka przyjęła zlecenie wydruku", 0).ShowDialog();
         }

         Activate();
      }

      private void printEReceipt_Load(object sender, EventArgs e)
      {
         string s = rejestr.odczytRejestru(klucz);
         // An empty value leaves the designer defaults: last receipt, report 1, receipt 1.
         if (String.IsNullOrEmpty(s)) return;

         string[] specyfikacja = s.Split('|');

         // Only exactly three fields are applied, each matched by its prefix letter, so their
         // order does not matter; any A value other than "1" selects the numbered receipt.
         if (specyfikacja.Length != 3) return;

         foreach (string as1 in specyfikacja)
         {
            if (as1.StartsWith("A"))
            {
               if (as1.Substring(1).Equals("1"))
                  rOstatniParagon.Checked = true;
               else
                  rParagonNumer.Checked = true;
            }
            else
               if (as1.StartsWith("B"))
               nNumerRaportu.Value = Decimal.Parse(as1.Substring(1));
            else
                  if (as1.StartsWith("C"))
               nNumerParagonu.Value = Decimal.Parse(as1.Substring(1));
         }
      }

      protected override void Dispose(bool disposing)
      {
         if (disposing && (components != null))
            components.Dispose();
         base.Dispose(disposing);
      }

      private void InitializeComponent()
      {
         this.rOstatniParagon = new mRadioButton();
         this.rParagonNumer = new mRadioButton();
         this.mLabel1 = new mLabel();
         this.mLabel2 = new mLabel();
         this.nNumerRaportu = new mNumericUpDown();
         this.nNumerParagonu = new mNumericUpDown();
         this.bAnuluj = new blButton();
         this.bOK = new blButton();
         ((System.ComponentModel.ISupportInitialize)(this.nNumerRaportu)).BeginInit();
         ((System.ComponentModel.ISupportInitialize)(this.nNumerParagonu)).BeginInit();
         this.SuspendLayout();

         // pClose
         // 
         pClose.Location = new Point(305, 3);
         // 
         // pMax
         // 
         pMax.Location = new Point(277, 3);
         // 
         // pMin
         // 
         pMin.Location = new Point(249, 3);
         // 
         // rOstatniParagon
         // 
         this.rOstatniParagon.AutoSize = true;
         this.rOstatniParagon.Checked = true;
         this.rOstatniParagon.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
         this.rOstatniParagon.ForeColor = Color.Yellow;
         this.rOstatniParagon.Location = new Point(66, 53);
         this.rOstatniParagon.Name = "rOstatniParagon";
         this.rOstatniParagon.Size = new Size(133, 20);
         this.rOstatniParagon.TabIndex = 3;
         this.rOstatniParagon.TabStop = true;
         this.rOstatniParagon.Text = "ostatni paragon";
         this.rOstatniParagon.UseVisualStyleBackColor = true;
         // 
         // rParagonNumer
         // 
         this.rParagonNumer.AutoSize = true;
         this.rParagonNumer.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
         this.rParagonNumer.ForeColor = Color.Yellow;
         this.rParagonNumer.Location = new Point(66, 79);
         this.rParagonNumer.Name = "rParagonNumer";
         this.rParagonNumer.Size = new Size(144, 20);
         this.rParagonNumer.TabIndex = 4;
         this.rParagonNumer.TabStop = true;
         this.rParagonNumer.Text = "wybrany paragon";
         this.rParagonNumer.UseVisualStyleBackColor = true;
         // 
         // mLabel1
         // 
         this.mLabel1.AutoSize = true;
         this.mLabel1.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
         this.mLabel1.ForeColor = Color.Yellow;
         this.mLabel1.Location = new Point(74, 119);
         this.mLabel1.Name = "mLabel1";
         this.mLabel1.Size = new Size(48, 16);
         this.mLabel1.TabIndex = 5;
         this.mLabel1.Text = "raport";
         // 
         // mLabel2
         // 
         this.mLabel2.AutoSize = true;
         this.mLabel2.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
         this.mLabel2.ForeColor = Color.Yellow;
         this.mLabel2.Location = new Point(74, 152);
         this.mLabel2.Name = "mLabel2";
         this.mLabel2.Size = new Size(65, 16);
         this.mLabel2.TabIndex = 6;
         this.mLabel2.Text = "paragon";
         // 
         // nNumerRaportu
         // 
         this.nNumerRaportu.BackColor = Color.Black;
         this.nNumerRaportu.ForeColor = Color.Yellow;
         this.nNumerRaportu.Location = new Point(169, 115);
         this.nNumerRaportu.Maximum = new Decimal(new int[] {
            2100,
            0,
            0,
            0});
         this.nNumerRaportu.Minimum = new Decimal(new int[] {
            1,
            0,
            0,
            0});
         this.nNumerRaportu.Name = "nNumerRaportu";
         this.nNumerRaportu.Size = new Size(98, 20);
         this.nNumerRaportu.TabIndex = 7;
         this.nNumerRaportu.Value = new Decimal(new int[] {
            1,
            0,
            0,
            0});
         // 
         // nNumerParagonu
         // 
         this.nNumerParagonu.BackColor = Color.Black;
         this.nNumerParagonu.ForeColor = Color.Yellow;
         this.nNumerParagonu.Location = new Point(169, 152);
         this.nNumerParagonu.Maximum = new Decimal(new int[] {
            99999999,
            0,
            0,
            0});
         this.nNumerParagonu.Minimum = new Decimal(new int[] {
            1,
            0,
            0,
            0});
         this.nNumerParagonu.Name = "nNumerParagonu";
         this.nNumerParagonu.Size = new Size(98, 20);
         this.nNumerParagonu.TabIndex = 8;
         this.nNumerParagonu.Value = new Decimal(new int[] {
            1,
            0,
            0,
            0});
         // 
         // bAnuluj
         // 
         this.bAnuluj.AutoSize = true;
         this.bAnuluj.BackColor = Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
         this.bAnuluj.DialogResult = DialogResult.Cancel;
         this.bAnuluj.FlatStyle = FlatStyle.Flat;
         this.bAnuluj.ForeColor = Color.Yellow;
         this.bAnuluj.Location = new Point(48, 199);
         this.bAnuluj.Name = "bAnuluj";
         this.bAnuluj.Size = new Size(75, 25);
         this.bAnuluj.TabIndex = 9;
         this.bAnuluj.Text = "Z&amknij";
         this.bAnuluj.UseVisualStyleBackColor = false;
         // 
         // bOK
         // 
         this.bOK.AutoSize = true;
         this.bOK.BackColor = Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
         this.bOK.FlatStyle = FlatStyle.Flat;
         this.bOK.ForeColor = Color.Yellow;
         this.bOK.Location = new Point(192, 199);
         this.bOK.Name = "bOK";
         this.bOK.Size = new Size(75, 25);
         this.bOK.TabIndex = 10;
         this.bOK.Text = "&Drukuj";
         this.bOK.UseVisualStyleBackColor = false;
         this.bOK.Click += new EventHandler(this.bOK_Click);
         // 
         // printEReceipt
         // 
         this.AutoScaleDimensions = new SizeF(6F, 13F);
         this.AutoScaleMode = AutoScaleMode.Font;
         this.CancelButton = this.bAnuluj;
         this.ClientSize = new Size(329, 273);
         this.Controls.Add(this.bOK);
         this.Controls.Add(this.bAnuluj);
         this.Controls.Add(this.nNumerParagonu);
         this.Controls.Add(this.nNumerRaportu);
         this.Controls.Add(this.mLabel2);
         this.Controls.Add(this.mLabel1);
         this.Controls.Add(this.rParagonNumer);
         this.Controls.Add(this.rOstatniParagon);
         this.FormBorderStyle = FormBorderStyle.Fixed3D;
         this.Name = "printEReceipt";
         this.StartPosition = FormStartPosition.CenterParent;
         this.Load += new EventHandler(this.printEReceipt_Load);
         this.Controls.SetChildIndex(this.pClose, 0);
         this.Controls.SetChildIndex(this.pMax, 0);
         this.Controls.SetChildIndex(this.pMin, 0);
         this.Controls.SetChildIndex(this.rOstatniParagon, 0);
         this.Controls.SetChildIndex(this.rParagonNumer, 0);
         this.Controls.SetChildIndex(this.mLabel1, 0);
         this.Controls.SetChildIndex(this.mLabel2, 0);
         this.Controls.SetChildIndex(this.nNumerRaportu, 0);
         this.Controls.SetChildIndex(this.nNumerParagonu, 0);
         this.Controls.SetChildIndex(this.bAnuluj, 0);
         this.Controls.SetChildIndex(this.bOK, 0);
         ((System.ComponentModel.ISupportInitialize)(this.nNumerRaportu)).EndInit();
         ((System.ComponentModel.ISupportInitialize)(this.nNumerParagonu)).EndInit();
         this.ResumeLayout(false);
         this.PerformLayout();

      }
   }
}
