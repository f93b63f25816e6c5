/*
 * Builds a sample sales receipt and prints it on the connected fiscal printer. The receipt is made
 * from a list of items, a whole-document discount or surcharge, and up to three payments. Each
 * item is edited in a child dialog that returns its result through a static linia field. Items are
 * kept in pozycje in list order and mirrored row for row in lista by odmalujListe. On load the
 * list and discount are rebuilt from the registry, and on closing they are written back. Printing
 * sends the items with wyslijDokument, reads the printer's total, then closes the document with
 * payments; any failing step cancels the open document through bladDokumentu.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace ZALVATIA
{
  /// <summary>
  /// Przykładowy paragon: pozycje sprzedaży (receiptLine), opakowania (packageLine) i dodatki
  /// (nonFiscalPrintOutForm w trybie dodatków), rabat lub narzut na cały dokument, płatności
  /// gotówką, kartą i w walucie obcej, dane klienta e-paragonu. Dokument idzie przez
  /// comm.paragon i comm.zakonczDokumentSprzedazy. Lista pozycji i rabat są pamiętane w rejestrze.
  /// exInvoice dziedziczy to okno i drukuje fakturę.
  /// </summary>
  public class exReceipt : Okno
  {
    /// <summary>
    /// Currency label shown beside the cash and card fields and passed on to receiptLine.
    /// </summary>
    protected string waluta;
    /// <summary>
    /// True only when built by exInvoice. It selects the registry key, hides the e-receipt panel
    /// and puts item dialogs into invoice mode.
    /// </summary>
    protected bool faktura;
    /// <summary>
    /// Set by comm.drukarkaApteczna on load and again before every print. It stays false without a
    /// connection.
    /// </summary>
    protected bool apteczna = false;
    /// <summary>
    /// Pozycje w kolejności listy: receiptLineObject, packageLineObject albo extraLine.
    /// </summary>
    protected List<object> pozycje = new List<object>();
    /// <summary>
    /// Registry value for the item list; the discount is stored under the same name with "Rabat"
    /// appended.
    /// </summary>
    private string kluczRejestru;
    /// <summary>
    /// Loaded from the registry on load; wyslijDokument overwrites it from the panel and writes it
    /// back before sending.
    /// </summary>
    private EReceiptClientData daneKlienta;

    private IContainer components = null;
    private mLabel lPozycje;
    private ListBox lista;
    private blButton pDodajPozycje;
    private blButton pDodajOpakowanie;
    private blButton pDodajDodatek;
    private blButton pZmien;
    private blButton pUsun;
    private GroupBox gRabat;
    private mComboBox mRabat;
    private mNumericUpDown nRabat;
    private mLabel lOpisRabatu;
    private TextBoxEx tOpisRabatu;
    /// <summary>
    /// Protected so exInvoice can hide the buyer NIP row.
    /// </summary>
    protected mLabel lNIP;
    protected TextBoxEx tNIP;
    private mCheckBox cSzuflada;
    private GroupBox gPlatnosci;
    private mLabel lGotowka;
    private mNumericUpDown nGotowka;
    private mLabel lWaluta1;
    private mLabel lKarta;
    private mNumericUpDown nKarta;
    private mLabel lWaluta2;
    private mLabel lWalutaObca;
    private mNumericUpDown nWalutaObca;
    private TextBoxEx tNazwaWaluty;
    private mLabel lKurs;
    private mNumericUpDown nKurs;
    protected Panel pEParagon;
    private mCheckBox cDaneKlienta;
    private mLabel lTelefon;
    private TextBoxEx tTelefon;
    private mCheckBox cTelefon;
    private mLabel lEmail;
    private TextBoxEx tEmail;
    private mCheckBox cEmail;
    private mLabel lKodKlienta;
    private TextBoxEx tKodKlienta;
    private mCheckBox cKodKlienta;
    private mLabel lKodSieci;
    private TextBoxEx tKodSieci;
    private mCheckBox cKodSieci;
    private mLabel lInne;
    private TextBoxEx tInne;
    private mCheckBox cInne;
    private mCheckBox cGenerujEParagon;
    private mCheckBox cDrukujQR;
    private blButton pDrukuj;
    private blButton pZamknij;

    /// <summary>
    /// Public entry for a plain receipt: fixed title and faktura false.
    /// </summary>
    public exReceipt(Okno owner, string waluta) : this(owner, waluta, "Przykładowy paragon", false)
    {
    }

    /// <summary>
    /// Shared by both windows. mRabat starts at index 0 ("brak") until the registry restores
    /// another choice on load.
    /// </summary>
    protected exReceipt(Okno owner, string waluta, string tytul, bool faktura) : base(tytul, false, false, false, false)
    {
      InitializeComponent();
      Owner = owner;
      Opacity = MainWnd.ustawienia.nieprzezroczystosc;
      this.waluta = waluta;
      this.faktura = faktura;
      kluczRejestru = faktura ? "exInvoice" : "exReceipt";
      lWaluta1.Text = lWaluta2.Text = waluta;
      mRabat.SelectedIndex = 0;
    }

    private void exReceipt_Load(object sender, EventArgs e)
    {
      // A failed query only shows the error; the window still opens, with apteczna false.
      if (MainWnd.polaczonyZKasa && !comm.drukarkaApteczna(out apteczna))
        new blad(this, constants.getErrorCode()).ShowDialog();

      // The client data of an e-receipt goes only with a receipt, on a printer that issues
      // e-receipts, or in a preview without a connection.
      pEParagon.Visible = !faktura && (!MainWnd.polaczonyZKasa || comm.toJestDrukarkaZEparagonem());
      daneKlienta = EReceiptClientData.getRegisterData();
      wpiszLinie(daneKlienta.phone, tTelefon, cTelefon);
      wpiszLinie(daneKlienta.email, tEmail, cEmail);
      wpiszLinie(daneKlienta.clientCode, tKodKlienta, cKodKlienta);
      wpiszLinie(daneKlienta.networkClientCode, tKodSieci, cKodSieci);
      wpiszLinie(daneKlienta.other, tInne, cInne);
      cGenerujEParagon.Checked = daneKlienta.generateEReceipt;
      cDrukujQR.Checked = daneKlienta.printQRCode;

      // Restoring is optional. An exception while parsing is logged, and items added before it
      // stay in the list.
      if (MainWnd.ustawienia.odtwarzajDane)
      {
        try
        {
          // One item per line: a letter for its kind (L sale line, O package, D add-on) and the
          // item's own getValue record.
          foreach (string s in rejestr.odczytRejestru(kluczRejestru).Split('\n'))
          {
            // The saved text ends with '\n', so the last piece of the split is empty; it is
            // skipped together with blank lines. Lines with an unknown leading letter are ignored
            // by the switch.
            if (s == "")
              continue;
            switch (s[0])
            {
              case 'L':
                receiptLineObject linia = new receiptLineObject(s.Substring(1));
                // A record that did not parse leaves rabat null and is skipped.
                if (linia.rabat != null)
                  pozycje.Add(linia);
                break;
              case 'O': pozycje.Add(new packageLineObject(s.Substring(1))); break;
              case 'D': pozycje.Add(new extraLine(s.Substring(1))); break;
            }
          }
          string r = rejestr.odczytRejestru(kluczRejestru + "Rabat");
          if (r != "")
          {
            discountSurchargeObject rabat = new discountSurchargeObject(r);
            // A stored type outside the list range keeps the combo at index 0.
            if (rabat.typ >= 0 && rabat.typ < mRabat.Items.Count)
              mRabat.SelectedIndex = rabat.typ;
            // Types 1 and 3 are amounts and the rest are percentages. rabatDokumentu writes the
            // same text to both fields, so either one reads back the entered value.
            nRabat.Value = (decimal)constants.parseDouble(rabat.typ == 1 || rabat.typ == 3 ? rabat.kwota : rabat.procent);
            tOpisRabatu.Text = rabat.opis;
          }
        }
        catch (Exception ex)
        {
          fileFunctions.loguj(ex.ToString());
        }
      }
      // Runs even when nothing was restored, so the Change and Delete buttons start in the right
      // state.
      odmalujListe();
    }

    private void wpiszLinie(printLine linia, TextBoxEx tekst, mCheckBox drukuj)
    {
      // getRegisterData gives null for a stored field without ':'.
      if (linia == null)
        return;
      tekst.Text = linia.txt;
      drukuj.Checked = linia.print;
    }

    /// <summary>
    /// Saves on every close, whether or not odtwarzajDane is set. For example, one sale line and
    /// one package are stored as "L…\nO…\n".
    /// </summary>
    private void exReceipt_FormClosing(object sender, FormClosingEventArgs e)
    {
      string tekst = "";
      foreach (object o in pozycje)
      {
        if (o is receiptLineObject)
          tekst += "L" + ((receiptLineObject)o).getValue() + '\n';
        else if (o is packageLineObject)
          tekst += "O" + ((packageLineObject)o).getValue() + '\n';
        else
          tekst += "D" + ((extraLine)o).getValue() + '\n';
      }
      rejestr.zapisRejestru(kluczRejestru, tekst);
      rejestr.zapisRejestru(kluczRejestru + "Rabat", rabatDokumentu().getValue());
    }

    /// <summary>
    /// For a text add-on the data is tab-separated, and the second field is what the list shows.
    /// </summary>
    private string opis(object o)
    {
      if (o is receiptLineObject)
        return ((receiptLineObject)o).opis();
      if (o is packageLineObject)
        return ((packageLineObject)o).opis();
      extraLine dodatek = (extraLine)o;
      switch (dodatek.typ)
      {
        case extraLine.exTekst: return "Dodatek: tekst " + dodatek.dane.Split('\x09')[1];
        case extraLine.exC128: return "Dodatek: C128 " + dodatek.dane;
        case extraLine.exQR: return "Dodatek: QR " + dodatek.dane;
        default: return "Dodatek: grafika numer " + dodatek.dane;
      }
    }

    private void odmalujListe()
    {
      lista.Items.Clear();
      foreach (object o in pozycje)
        lista.Items.Add(opis(o));
      // The buttons are enabled only while there is something to pick. Their handlers still check
      // SelectedIndex, because the list may have no selection.
      pZmien.Enabled = pUsun.Enabled = pozycje.Count > 0;
    }

    private void pDodajPozycje_Click(object sender, EventArgs e)
    {
      // The dialog answers Yes and leaves its result in the static receiptLine.linia, which is
      // read right after ShowDialog returns.
      if (new receiptLine(this, waluta, apteczna, comm.tojestDrukarkaOnline(), faktura).ShowDialog() == DialogResult.Yes)
      {
        pozycje.Add(receiptLine.linia);
        odmalujListe();
      }
    }

    private void pDodajOpakowanie_Click(object sender, EventArgs e)
    {
      if (new packageLine(this, faktura).ShowDialog() == DialogResult.Yes)
      {
        pozycje.Add(packageLine.linia);
        odmalujListe();
      }
    }

    private void pDodajDodatek_Click(object sender, EventArgs e)
    {
      if (new nonFiscalPrintOutForm(this, true).ShowDialog() == DialogResult.Yes)
      {
        pozycje.Add(nonFiscalPrintOutForm.linia);
        odmalujListe();
      }
    }

    private void pZmien_Click(object sender, EventArgs e)
    {
      // List rows match pozycje indexes one to one because odmalujListe rebuilds the list in
      // order.
      int idx = lista.SelectedIndex;
      if (idx < 0)
      {
        new blad(this, "Wybierz pozycję do zmiany").ShowDialog();
        return;
      }
      object o = pozycje[idx];
      if (o is receiptLineObject)
      {
        if (new receiptLine(this, (receiptLineObject)o, waluta, apteczna, comm.tojestDrukarkaOnline()).ShowDialog() == DialogResult.Yes)
          pozycje[idx] = receiptLine.linia;
      }
      else if (o is packageLineObject)
      {
        if (new packageLine(this, (packageLineObject)o, faktura).ShowDialog() == DialogResult.Yes)
          pozycje[idx] = packageLine.linia;
      }
      else if (new nonFiscalPrintOutForm(this, (extraLine)o).ShowDialog() == DialogResult.Yes)
        pozycje[idx] = nonFiscalPrintOutForm.linia;
      odmalujListe();
      // The rebuild clears the selection, so it is set back to the edited row.
      lista.SelectedIndex = idx;
    }

    private void pUsun_Click(object sender, EventArgs e)
    {
      int idx = lista.SelectedIndex;
      if (idx < 0)
      {
        new blad(this, "Wybierz pozycję do skasowania").ShowDialog();
        return;
      }
      pozycje.RemoveAt(idx);
      odmalujListe();
    }

    /// <summary>
    /// Kody rabatu jak w receiptLine: 0 brak, 1 rabat kwotowy, 2 rabat procentowy, 3 narzut
    /// kwotowy, 4 narzut procentowy, czyli indeks listy mRabat.
    /// </summary>
    private discountSurchargeObject rabatDokumentu()
    {
      discountSurchargeObject rabat = new discountSurchargeObject();
      // An unselected combo (-1) falls back to BEZ_RABATU; otherwise the list index is the code.
      rabat.typ = mRabat.SelectedIndex < 0 ? discountSurchargeObject.BEZ_RABATU : mRabat.SelectedIndex;
      // Both fields get the same two-decimal text, and typ decides which one the printer uses.
      rabat.kwota = rabat.procent = string.Format("{0:0.00}", nRabat.Value);
      rabat.opis = tOpisRabatu.Text;
      return rabat;
    }

    private static string kwota(decimal d)
    {
      // A point becomes a comma whatever the current culture, so 12.5 is sent as "12,50".
      return string.Format("{0:0.00}", d).Replace('.', ',');
    }

    /// <summary>
    /// Płatności wpisane w oknie. Jeśli przekraczają sumę dokumentu, nadwyżka wraca jako reszta w
    /// gotówce. Pusta lista zamyka dokument samą sumą.
    /// </summary>
    private List<liniaPlatnosci> platnosci(string suma)
    {
      List<liniaPlatnosci> lista = new List<liniaPlatnosci>();
      if (nGotowka.Value > 0)
        lista.Add(new liniaPlatnosci("Gotówka", kwota(nGotowka.Value), false));
      if (nKarta.Value > 0)
        lista.Add(new liniaPlatnosci("Karta", kwota(nKarta.Value), false));
      if (nWalutaObca.Value > 0)
      {
        liniaPlatnosci l = new liniaPlatnosci(tNazwaWaluty.Text, kwota(nWalutaObca.Value), false);
        l.walutaObca = true;
        // The exchange rate is sent with four decimals and a decimal comma, for example 4.321
        // becomes "4,3210".
        l.przelicznik = string.Format("{0:0.0000}", nKurs.Value).Replace('.', ',');
        l.nazwaWalutyObcej = tNazwaWaluty.Text;
        lista.Add(l);
      }
      if (lista.Count > 0)
      {
        // Change is worked out only when some payment was entered. The foreign amount counts at
        // its converted value rounded to two decimals. Example: cash 50, foreign 10 at rate 4.3210
        // (43.21), total 80.00 gives 13.21, which is added as a cash line flagged true.
        decimal reszta = nGotowka.Value + nKarta.Value + Math.Round(nWalutaObca.Value * nKurs.Value, 2) - (decimal)constants.parseDouble(suma);
        if (reszta > 0)
          lista.Add(new liniaPlatnosci("Gotówka", kwota(reszta), true));
      }
      return lista;
    }

    /// <summary>
    /// Wysyła pozycje dokumentu do drukarki; zamknięcie dokumentu płatnościami robi pDrukuj_Click.
    /// </summary>
    protected virtual bool wyslijDokument(List<receiptLineObject> linie, List<packageLineObject> opakowania, List<extraLine> dodatki, discountSurchargeObject rabaty)
    {
      // A null client means comm.paragon gets no e-receipt data. Data is sent only when the panel
      // is shown and cDaneKlienta is ticked.
      EReceiptClientData klient = null;
      if (pEParagon.Visible && cDaneKlienta.Checked)
      {
        daneKlienta.phone = new printLine(tTelefon.Text, cTelefon.Checked);
        daneKlienta.email = new printLine(tEmail.Text, cEmail.Checked);
        daneKlienta.clientCode = new printLine(tKodKlienta.Text, cKodKlienta.Checked);
        daneKlienta.networkClientCode = new printLine(tKodSieci.Text, cKodSieci.Checked);
        daneKlienta.other = new printLine(tInne.Text, cInne.Checked);
        daneKlienta.generateEReceipt = cGenerujEParagon.Checked;
        daneKlienta.printQRCode = cDrukujQR.Checked;
        // Written before sending, so the entered client data is kept even if printing fails.
        daneKlienta.writeRegisterData();
        klient = daneKlienta;
      }
      return comm.paragon(linie, opakowania, dodatki, rabaty, tNIP.Text, "", apteczna, false, 0, false, null, klient);
    }

    /// <summary>
    /// Shows the error of the step that failed and closes the open document with the cancelling
    /// LCL (a null payment list), so the printer does not stay inside it.
    /// </summary>
    private void bladDokumentu()
    {
      // Read before the cancelling call, so the message shows the code of the step that failed.
      string b = constants.getErrorCode();
      comm.zakonczDokumentSprzedazy("", null, false);
      new blad(this, b).ShowDialog();
    }

    private void pDrukuj_Click(object sender, EventArgs e)
    {
      // Only sale lines are required; packages and add-ons alone are refused.
      List<receiptLineObject> linie = pozycje.OfType<receiptLineObject>().ToList();
      if (linie.Count == 0)
      {
        new blad(this, "Dodaj co najmniej jedną pozycję sprzedaży").ShowDialog();
        return;
      }
      if (!MainWnd.obiektMain.isConnected())
        return;
      if (!MainWnd.obiektMain.sprawdzWydruk())
        return;
      connectDialog.ustawKodowanie(null);
      // Queried again before each print, because the printer may have changed since the window was
      // loaded.
      if (!comm.drukarkaApteczna(out apteczna))
      {
        new blad(this, constants.getErrorCode()).ShowDialog();
        return;
      }
      if (!wyslijDokument(linie, pozycje.OfType<packageLineObject>().ToList(), pozycje.OfType<extraLine>().ToList(), rabatDokumentu()))
      {
        bladDokumentu();
        return;
      }
      // The total comes from the printer after the items are sent. A failure shows up only in
      // comm.errorCode, since a string is returned.
      string suma = comm.sumaWartosci(apteczna);
      if (comm.errorCode != 0)
      {
        bladDokumentu();
        return;
      }
      // Payments and change are computed against the printer's total, not against a sum made
      // locally.
      if (!comm.zakonczDokumentSprzedazy(suma, platnosci(suma), cSzuflada.Checked))
      {
        bladDokumentu();
        return;
      }
      MainWnd.obiektMain.waitForPrintToEnd();
      if (MainWnd.ustawienia.potwierdzajZapis)
        new info(this, "Wydrukowano prawidłowo", 0).ShowDialog();
    }

    private void pZamknij_Click(object sender, EventArgs e)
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

    private mLabel etykieta(string tekst, int x, int y)
    {
      mLabel l = new mLabel();
      l.AutoSize = true;
      l.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      l.ForeColor = Color.Yellow;
      l.Location = new Point(x, y);
      l.Text = tekst;
      return l;
    }

    private mCheckBox pole(string tekst, int x, int y)
    {
      mCheckBox c = new mCheckBox();
      c.AutoSize = true;
      c.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      c.ForeColor = Color.Yellow;
      c.Location = new Point(x, y);
      c.Text = tekst;
      c.UseVisualStyleBackColor = true;
      return c;
    }

    private TextBoxEx tekst(int x, int y, int szerokosc)
    {
      TextBoxEx t = new TextBoxEx();
      t.Location = new Point(x, y);
      t.Size = new Size(szerokosc, 20);
      return t;
    }

    private mNumericUpDown liczba(int x, int y, int miejsca)
    {
      mNumericUpDown n = new mNumericUpDown();
      n.DecimalPlaces = miejsca;
      n.Location = new Point(x, y);
      // Every numeric field is limited to 9999999 and keeps the default minimum of 0. That is why
      // platnosci only tests for values above zero.
      n.Maximum = new decimal(new int[] { 9999999, 0, 0, 0 });
      n.Size = new Size(100, 20);
      return n;
    }

    private blButton przycisk(string tekst, int x, int y, int szerokosc)
    {
      blButton b = new blButton();
      b.AutoSize = true;
      b.BackColor = Color.FromArgb(36, 50, 51);
      b.FlatStyle = FlatStyle.Flat;
      b.ForeColor = Color.Yellow;
      b.Location = new Point(x, y);
      b.Size = new Size(szerokosc, 25);
      b.Text = tekst;
      b.UseVisualStyleBackColor = false;
      return b;
    }

    /// <summary>
    /// nKurs starts at 1, so a foreign payment counts at face value until a rate is entered.
    /// pZamknij is also the CancelButton, so Esc closes the window through zamknij and saves the
    /// list.
    /// </summary>
    private void InitializeComponent()
    {
      lPozycje = etykieta("Pozycje dokumentu", 16, 36);
      lista = new ListBox();
      pDodajPozycje = przycisk("Dodaj &pozycję", 16, 264, 118);
      pDodajOpakowanie = przycisk("Dodaj &opakowanie", 142, 264, 118);
      pDodajDodatek = przycisk("Dodaj do&datek", 268, 264, 118);
      pZmien = przycisk("&Zmień", 16, 296, 118);
      pUsun = przycisk("&Usuń", 142, 296, 118);
      gRabat = new GroupBox();
      mRabat = new mComboBox();
      nRabat = liczba(200, 24, 2);
      lOpisRabatu = etykieta("Opis", 12, 62);
      tOpisRabatu = tekst(80, 60, 276);
      lNIP = etykieta("NIP nabywcy", 16, 454);
      tNIP = tekst(150, 452, 236);
      cSzuflada = pole("otwórz szufladę", 16, 486);
      gPlatnosci = new GroupBox();
      lGotowka = etykieta("Gotówka", 12, 26);
      nGotowka = liczba(130, 24, 2);
      lWaluta1 = etykieta("", 236, 26);
      lKarta = etykieta("Karta", 12, 54);
      nKarta = liczba(130, 52, 2);
      lWaluta2 = etykieta("", 236, 54);
      lWalutaObca = etykieta("Waluta obca", 12, 82);
      nWalutaObca = liczba(130, 80, 2);
      tNazwaWaluty = tekst(236, 80, 60);
      lKurs = etykieta("Kurs", 12, 110);
      nKurs = liczba(130, 108, 4);
      pEParagon = new Panel();
      cDaneKlienta = pole("dane klienta e-paragonu", 0, 0);
      lTelefon = etykieta("Telefon", 0, 32);
      tTelefon = tekst(130, 30, 170);
      cTelefon = pole("drukuj", 308, 30);
      lEmail = etykieta("E-mail", 0, 60);
      tEmail = tekst(130, 58, 170);
      cEmail = pole("drukuj", 308, 58);
      lKodKlienta = etykieta("Kod klienta", 0, 88);
      tKodKlienta = tekst(130, 86, 170);
      cKodKlienta = pole("drukuj", 308, 86);
      lKodSieci = etykieta("Kod sieci", 0, 116);
      tKodSieci = tekst(130, 114, 170);
      cKodSieci = pole("drukuj", 308, 114);
      lInne = etykieta("Inne", 0, 144);
      tInne = tekst(130, 142, 170);
      cInne = pole("drukuj", 308, 142);
      cGenerujEParagon = pole("e-paragon bez wydruku", 0, 176);
      cDrukujQR = pole("drukuj kod QR", 0, 204);
      pDrukuj = przycisk("D&rukuj", 560, 540, 110);
      pZamknij = przycisk("Z&amknij", 680, 540, 104);
      ((ISupportInitialize)nRabat).BeginInit();
      ((ISupportInitialize)nGotowka).BeginInit();
      ((ISupportInitialize)nKarta).BeginInit();
      ((ISupportInitialize)nWalutaObca).BeginInit();
      ((ISupportInitialize)nKurs).BeginInit();
      gRabat.SuspendLayout();
      gPlatnosci.SuspendLayout();
      pEParagon.SuspendLayout();
      SuspendLayout();
      // 
      // lista
      // 
      lista.BackColor = Color.Black;
      lista.ForeColor = Color.Yellow;
      lista.FormattingEnabled = true;
      lista.HorizontalScrollbar = true;
      lista.Location = new Point(16, 58);
      lista.Name = "lista";
      lista.Size = new Size(370, 199);
      pDodajPozycje.Click += new EventHandler(pDodajPozycje_Click);
      pDodajOpakowanie.Click += new EventHandler(pDodajOpakowanie_Click);
      pDodajDodatek.Click += new EventHandler(pDodajDodatek_Click);
      pZmien.Click += new EventHandler(pZmien_Click);
      pUsun.Click += new EventHandler(pUsun_Click);
      // 
      // gRabat
      // 
      gRabat.Controls.Add(mRabat);
      gRabat.Controls.Add(nRabat);
      gRabat.Controls.Add(lOpisRabatu);
      gRabat.Controls.Add(tOpisRabatu);
      gRabat.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      gRabat.ForeColor = Color.Yellow;
      gRabat.Location = new Point(16, 334);
      gRabat.Name = "gRabat";
      gRabat.Size = new Size(370, 100);
      gRabat.TabStop = false;
      gRabat.Text = "Rabat lub narzut na dokument";
      // 
      // mRabat
      // 
      mRabat.BackColor = Color.Black;
      mRabat.DropDownStyle = ComboBoxStyle.DropDownList;
      mRabat.ForeColor = Color.Yellow;
      mRabat.FormattingEnabled = true;
      mRabat.Items.AddRange(new object[] {
            "brak",
            "rabat kwotowy",
            "rabat procentowy",
            "narzut kwotowy",
            "narzut procentowy"});
      mRabat.Location = new Point(12, 22);
      mRabat.Name = "mRabat";
      mRabat.Size = new Size(176, 24);
      // 
      // gPlatnosci
      // 
      gPlatnosci.Controls.Add(lGotowka);
      gPlatnosci.Controls.Add(nGotowka);
      gPlatnosci.Controls.Add(lWaluta1);
      gPlatnosci.Controls.Add(lKarta);
      gPlatnosci.Controls.Add(nKarta);
      gPlatnosci.Controls.Add(lWaluta2);
      gPlatnosci.Controls.Add(lWalutaObca);
      gPlatnosci.Controls.Add(nWalutaObca);
      gPlatnosci.Controls.Add(tNazwaWaluty);
      gPlatnosci.Controls.Add(lKurs);
      gPlatnosci.Controls.Add(nKurs);
      gPlatnosci.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, ((byte)(238)));
      gPlatnosci.ForeColor = Color.Yellow;
      gPlatnosci.Location = new Point(400, 36);
      gPlatnosci.Name = "gPlatnosci";
      gPlatnosci.Size = new Size(384, 142);
      gPlatnosci.TabStop = false;
      gPlatnosci.Text = "Płatności";
      tNazwaWaluty.Text = "EUR";
      nKurs.Value = 1M;
      // 
      // pEParagon
      // 
      pEParagon.Controls.Add(cDaneKlienta);
      pEParagon.Controls.Add(lTelefon);
      pEParagon.Controls.Add(tTelefon);
      pEParagon.Controls.Add(cTelefon);
      pEParagon.Controls.Add(lEmail);
      pEParagon.Controls.Add(tEmail);
      pEParagon.Controls.Add(cEmail);
      pEParagon.Controls.Add(lKodKlienta);
      pEParagon.Controls.Add(tKodKlienta);
      pEParagon.Controls.Add(cKodKlienta);
      pEParagon.Controls.Add(lKodSieci);
      pEParagon.Controls.Add(tKodSieci);
      pEParagon.Controls.Add(cKodSieci);
      pEParagon.Controls.Add(lInne);
      pEParagon.Controls.Add(tInne);
      pEParagon.Controls.Add(cInne);
      pEParagon.Controls.Add(cGenerujEParagon);
      pEParagon.Controls.Add(cDrukujQR);
      pEParagon.Location = new Point(400, 196);
      pEParagon.Name = "pEParagon";
      pEParagon.Size = new Size(384, 232);
      pDrukuj.Click += new EventHandler(pDrukuj_Click);
      pZamknij.DialogResult = DialogResult.Cancel;
      pZamknij.Click += new EventHandler(pZamknij_Click);
      // 
      // exReceipt
      // 
      AutoScaleMode = AutoScaleMode.Inherit;
      CancelButton = pZamknij;
      ClientSize = new Size(800, 580);
      Controls.Add(pZamknij);
      Controls.Add(pDrukuj);
      Controls.Add(pEParagon);
      Controls.Add(gPlatnosci);
      Controls.Add(cSzuflada);
      Controls.Add(tNIP);
      Controls.Add(lNIP);
      Controls.Add(gRabat);
      Controls.Add(pUsun);
      Controls.Add(pZmien);
      Controls.Add(pDodajDodatek);
      Controls.Add(pDodajOpakowanie);
      Controls.Add(pDodajPozycje);
      Controls.Add(lista);
      Controls.Add(lPozycje);
      Name = "exReceipt";
      ShowIcon = false;
      StartPosition = FormStartPosition.CenterParent;
      FormClosing += new FormClosingEventHandler(exReceipt_FormClosing);
      Load += new EventHandler(exReceipt_Load);
      Controls.SetChildIndex(pClose, 0);
      Controls.SetChildIndex(pMax, 0);
      Controls.SetChildIndex(pMin, 0);
      ((ISupportInitialize)nRabat).EndInit();
      ((ISupportInitialize)nGotowka).EndInit();
      ((ISupportInitialize)nKarta).EndInit();
      ((ISupportInitialize)nWalutaObca).EndInit();
      ((ISupportInitialize)nKurs).EndInit();
      gRabat.ResumeLayout(false);
      gPlatnosci.ResumeLayout(false);
      gPlatnosci.PerformLayout();
      pEParagon.ResumeLayout(false);
      pEParagon.PerformLayout();
      ResumeLayout(false);
      PerformLayout();
    }
  }
}
