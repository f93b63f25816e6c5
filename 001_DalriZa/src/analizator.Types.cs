  /*
   * Groups receipt lines for analysis. mDataSortedDictionary files each line under its date or day
   * number in an obiektDaty. That obiektDaty keeps the line in a Paragon keyed by receipt number
   * and merges a copy into a per-name summary, either packaging or goods, through
   * mSortedDictionary. The static flag sortowaniePoDacie decides whether those summaries record
   * dates or day numbers, so it should stay unchanged while lines are added. peh writes a page
   * label and number on each PDF page it ends.
   */
  using System;
  using System.IO.Compression;
  using System.Drawing.Drawing2D;
  using System.Windows.Forms.DataVisualization.Charting;
  using System.Collections.Generic;
  using System.Windows.Forms;
  using iTextSharp.text;
  using iTextSharp.text.pdf;

  namespace DalriZa {

    public partial class analizator : Form {

      public static bool sortowaniePoDacie = true;

      private struct nv {
        public double value;
        public string name;
      }
    }

    class mSortedDictionary : SortedDictionary<string, liniaParagonowa> {

      /// <summary>
      /// Merges a line into the entry with the same name. Rates are joined with '/', each date or
      /// day number is listed once, and quantity and value are summed. Example: adding rate B with
      /// quantity 2 to an entry holding rate A with quantity 3 gives A/B with quantity 5. The rate
      /// test is a substring search, so a rate already contained in the stored text is not appended
      /// again.
      /// </summary>
      public void dodaj(liniaParagonowa pp) {
        string nazwa = pp.nazwa;
        if (this.ContainsKey(nazwa)) {
          liniaParagonowa linia = this[nazwa];
          if (linia.stawka.IndexOf(pp.stawka) < 0) {
            linia.stawka += "/" + pp.stawka;
          }
          List<string> listaDatNumerow = (List<string>)linia.dodatkoweInfo;
          if (analizator.sortowaniePoDacie) {
            if (!listaDatNumerow.Contains(pp.data())) listaDatNumerow.Add(pp.data());
          }
          else {
            if (!listaDatNumerow.Contains(pp.numerDoby().ToString())) listaDatNumerow.Add(pp.numerDoby().ToString());
          }
          linia.ilosc += pp.ilosc;
          linia.wartosc += pp.wartosc;
          this[nazwa] = linia;
        }
        else {
          List<string> listaDatNumerow = new List<string>();
          if (analizator.sortowaniePoDacie) listaDatNumerow.Add(pp.data());
          else listaDatNumerow.Add((pp.numerDoby()).ToString());
          // The new list is attached to the passed line itself before that line is copied into the
          // dictionary.
          pp.dodatkoweInfo = listaDatNumerow;
          this.Add(nazwa, new liniaParagonowa(pp));
        }
      }
    }

    class obiektDaty {

      public void dodaj (liniaParagonowa lp) {
        if (paragony.ContainsKey(lp.numer)) {
          paragony[lp.numer].Add(lp);
        }
        else {
          Paragon paragon = new Paragon();
          paragon.Add(new liniaParagonowa(lp));
          paragony.Add(lp.numer, paragon);
        }
        // Besides going into its receipt, each line is merged into exactly one summary, packaging
        // or goods, as a fresh copy.
        if (lp.opakowanie()) {
          listaOpakowan.dodaj(new liniaParagonowa(lp));
        }
        else {
          listaTowarow.dodaj(new liniaParagonowa(lp));
        }
      }

      public int iloscParagonow() {
        return paragony.Count;
      }

      public mSortedDictionary listaTowarow = new mSortedDictionary();
      public mSortedDictionary listaOpakowan = new mSortedDictionary();
      public Dictionary<string, Paragon> paragony = new Dictionary<string, Paragon>();

    }

    class Paragon : List<liniaParagonowa> {
      public int godzina() {
        // Hour of the receipt's first line; obiektDaty.dodaj always creates a Paragon with one
        // line already in it.
        return this[0].dataGodzina.Hour;
      }
    }

    class mDataSortedDictionary : SortedDictionary<string, obiektDaty> {

      // Shorter keys first, so day numbers sort as numbers ("9" before "10"); dates are all
      // the same length and sort as text.
      public mDataSortedDictionary () : base(Comparer<string>.Create((a, b) => a.Length != b.Length ? a.Length - b.Length : string.CompareOrdinal(a, b))) { }

      public void dodaj (liniaParagonowa lp, bool data) {
        string numer;
        if (data) numer = lp.data();
        else numer = (lp.numerDoby()).ToString();
        if (this.ContainsKey(numer)) {
          this[numer].dodaj(lp);
        }
        else {
          obiektDaty ob = new obiektDaty();
          ob.dodaj(new liniaParagonowa(lp));
          this.Add(numer, ob);
        }
      }
    }

    class peh : PdfPageEventHelper {

      public override void OnEndPage (PdfWriter writer, Document document) {
        PdfContentByte cb = writer.DirectContent;
        // The text starts at the page's horizontal middle, 20 points below the bottom margin.
        // SaveState and RestoreState keep the font change out of the page's own content.
        cb.SaveState();
        BaseFont bf   = BaseFont.CreateFont("Helvetica", "Cp1252", true);
        float fSize   = 10;
        cb.SetFontAndSize(bf, fSize);
        cb.BeginText();
        cb.SetTextMatrix(document.PageSize.Width / 2, document.Bottom - 20);
        cb.ShowText(Texts.getText("page") + " " + writer.PageNumber);
        cb.EndText();
        cb.RestoreState();
      }
    }

    public class zmianaCeny {
      public string data;
      public string cena;
      public string stawkaVat;
      public string ilosc;
    }
  }
