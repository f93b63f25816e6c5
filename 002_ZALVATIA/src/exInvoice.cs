/*
 * Turns the receipt window into an invoice form. The constructor passes faktura = true to
 * exReceipt, which switches the registry key, hides the e-receipt panel and opens item dialogs in
 * invoice mode. A panel of invoice fields is placed where that panel would be. Printing still runs
 * through exReceipt's pDrukuj_Click, which checks the printer, reads the total and sends payments.
 * Only wyslijDokument is overridden, so it sends the invoice header, both address blocks and the
 * inherited items to comm.faktura.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace ZALVATIA
{
  /// <summary>
  /// Przykładowa faktura: pozycje, rabat i płatności jak w przykładowym paragonie (exReceipt),
  /// a zamiast danych klienta e-paragonu dane faktury. Dokument idzie przez comm.faktura i
  /// comm.zakonczDokumentSprzedazy.
  /// </summary>
  public class exInvoice : exReceipt
  {
    private Panel pFaktura;
    private mLabel lNumerFaktury;
    private TextBoxEx tNumerFaktury;
    private mLabel lTypFaktury;
    private mNumericUpDown nTypFaktury;
    private mLabel lIloscKopii;
    private mNumericUpDown nIloscKopii;
    private mCheckBox cPodpis;
    private mLabel lSprzedawca;
    private TextBoxEx tSprzedawca;
    private mLabel lOdbiorca;
    private TextBoxEx tOdbiorca;
    private mLabel lTermin;
    private TextBoxEx tTermin;
    private mLabel lRodzaj;
    private TextBoxEx tRodzaj;
    private mLabel lDodatkowaLinia;
    private TextBoxEx tDodatkowaLinia;

    /// <summary>
    /// The true argument is what makes the base hide pEParagon on load and store the item list
    /// under "exInvoice".
    /// </summary>
    public exInvoice(Okno owner, string waluta) : base(owner, waluta, "Przykładowa faktura", true)
    {
      InitializeComponent();
      // The buyer's NIP is part of the buyer data of an invoice.
      lNIP.Visible = tNIP.Visible = false;
    }

    /// <summary>
    /// Kolejne linie danych sprzedawcy i odbiorcy idą jako kolejne pola (A, B, ...); pusta linia
    /// jest pomijana.
    /// </summary>
    protected override bool wyslijDokument(List<receiptLineObject> linie, List<packageLineObject> opakowania, List<extraLine> dodatki, discountSurchargeObject rabaty)
    {
      // A false result makes pDrukuj_Click cancel the open document through bladDokumentu instead
      // of reading the total.
      return comm.faktura(tSprzedawca.Lines, tOdbiorca.Lines, tNumerFaktury.Text, nTypFaktury.Value.ToString(),
        nIloscKopii.Value.ToString(), cPodpis.Checked ? "1" : "0", linie, opakowania, dodatki, rabaty,
        tTermin.Text, tRodzaj.Text, false, 0, tDodatkowaLinia.Text);
    }

    private mLabel etykieta(string tekst, int y)
    {
      mLabel l = new mLabel();
      l.AutoSize = true;
      l.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      l.ForeColor = Color.Yellow;
      // The 2 px offset lines the label text up with the input box placed at the same y.
      l.Location = new Point(0, y + 2);
      l.Text = tekst;
      return l;
    }

    /// <summary>
    /// Any height above one row, such as the 60 px seller and buyer boxes, makes the box multiline,
    /// so Lines yields one entry per typed line.
    /// </summary>
    private TextBoxEx tekst(int y, int wysokosc)
    {
      TextBoxEx t = new TextBoxEx();
      t.Location = new Point(150, y);
      t.Multiline = wysokosc > 20;
      t.Size = new Size(230, wysokosc);
      return t;
    }

    /// <summary>
    /// Invoice type starts at 0 and copy count at 1, and both are limited to 0–9.
    /// </summary>
    private mNumericUpDown liczba(int y, int minimum, int maksimum, int wartosc)
    {
      mNumericUpDown n = new mNumericUpDown();
      n.Location = new Point(150, y);
      n.Minimum = minimum;
      n.Maximum = maksimum;
      n.Value = wartosc;
      n.Size = new Size(60, 20);
      return n;
    }

    private void InitializeComponent()
    {
      pFaktura = new Panel();
      lNumerFaktury = etykieta("Numer faktury", 0);
      tNumerFaktury = tekst(0, 20);
      lTypFaktury = etykieta("Typ faktury", 28);
      nTypFaktury = liczba(28, 0, 9, 0);
      lIloscKopii = etykieta("Ilość kopii", 56);
      nIloscKopii = liczba(56, 0, 9, 1);
      cPodpis = new mCheckBox();
      lSprzedawca = etykieta("Dane sprzedawcy", 112);
      tSprzedawca = tekst(112, 60);
      lOdbiorca = etykieta("Dane odbiorcy", 178);
      tOdbiorca = tekst(178, 60);
      lTermin = etykieta("Termin płatności", 244);
      tTermin = tekst(244, 20);
      lRodzaj = etykieta("Rodzaj płatności", 272);
      tRodzaj = tekst(272, 20);
      lDodatkowaLinia = etykieta("Dodatkowa linia", 300);
      tDodatkowaLinia = tekst(300, 20);
      pFaktura.SuspendLayout();
      SuspendLayout();
      // 
      // cPodpis
      // 
      cPodpis.AutoSize = true;
      cPodpis.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      cPodpis.ForeColor = Color.Yellow;
      cPodpis.Location = new Point(0, 84);
      cPodpis.Text = "drukuj miejsca na podpisy";
      cPodpis.UseVisualStyleBackColor = true;
      tSprzedawca.ScrollBars = ScrollBars.Vertical;
      tOdbiorca.ScrollBars = ScrollBars.Vertical;
      // Only online printers print the additional line.
      lDodatkowaLinia.Enabled = tDodatkowaLinia.Enabled = !MainWnd.polaczonyZKasa || comm.tojestDrukarkaOnline();
      // 
      // pFaktura
      // 
      pFaktura.Controls.Add(lNumerFaktury);
      pFaktura.Controls.Add(tNumerFaktury);
      pFaktura.Controls.Add(lTypFaktury);
      pFaktura.Controls.Add(nTypFaktury);
      pFaktura.Controls.Add(lIloscKopii);
      pFaktura.Controls.Add(nIloscKopii);
      pFaktura.Controls.Add(cPodpis);
      pFaktura.Controls.Add(lSprzedawca);
      pFaktura.Controls.Add(tSprzedawca);
      pFaktura.Controls.Add(lOdbiorca);
      pFaktura.Controls.Add(tOdbiorca);
      pFaktura.Controls.Add(lTermin);
      pFaktura.Controls.Add(tTermin);
      pFaktura.Controls.Add(lRodzaj);
      pFaktura.Controls.Add(tRodzaj);
      pFaktura.Controls.Add(lDodatkowaLinia);
      pFaktura.Controls.Add(tDodatkowaLinia);
      pFaktura.Location = new Point(400, 196);
      pFaktura.Name = "pFaktura";
      pFaktura.Size = new Size(384, 330);
      // 
      // exInvoice
      // 
      Controls.Add(pFaktura);
      Name = "exInvoice";
      pFaktura.ResumeLayout(false);
      pFaktura.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
