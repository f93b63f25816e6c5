/*
 * Implements a modal dialog that edits one receipt line: name, tax rate, quantity, unit, price,
 * per-line discount or surcharge, description lines, advance settlement and pharmacy data. The
 * constructors set the field limits from the printer connection, and Load either copies an
 * existing line from the static linia field or replays the last entry saved in the registry.
 * pDodaj_Click checks the input, builds a new receiptLineObject into linia, saves it to the
 * registry and sets DialogResult.Yes. The nieZamykaj flag links the click handler with
 * FormClosing, so the dialog stays open when a check fails.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace ZALVATIA

{
    public class receiptLine : Okno
    {
        /// <summary>
        /// True only when the edit constructor ran; Load then fills the controls from linia instead
        /// of restoring the registry entry.
        /// </summary>
        bool zmianaDanych = false;
        bool apteczna;
        bool faktura;
        /// <summary>
        /// Static, so it is shared by every instance. The edit constructor sets it before Load
        /// reads it, and pDodaj_Click replaces it with the freshly built line.
        /// </summary>
        public static receiptLineObject linia;
        private TextBoxEx tJednostka;
        private mLabel mLabel17;
        private mNumericUpDown nCena;
        private mLabel mLabel16;
        private mLabel mLabel15;
        private mNumericUpDown nIlosc;
        private mLabel mLabel13;
        private mLabel mLabel6;
        private TextBoxEx tKomentarz3;
        private mLabel mLabel5;
        private TextBoxEx tKomentarz2;
        private mLabel mLabel4;
        private TextBoxEx tKomentarz1;
        private mLabel mLabel3;
        private mComboBox mStawka;
        private mLabel mLabel2;
        private TextBoxEx tNazwaTowaru;
        private mLabel mLabel1;
        private TextBoxEx tOpisCRabatu;
        private mLabel lOpisCRabatu;
        private mLabel lProcentC;
        private mNumericUpDown rRabatCProcentowyWartosc;
        private mLabel lWalutaC;
        private mNumericUpDown rRabatCKwotowyWartosc;
        private mRadioButton rNarzutCProcentowy;
        private mRadioButton rNarzutCKwotowy;
        private mRadioButton rRabatCProcentowy;
        private mRadioButton rRabatCKwotowy;
        private mRadioButton rRabatCBrak;
        private blButton pDodaj;
        private blButton pAnuluj;
        private mLabel lWaluta;
        private mRadioButton rWylaczZRabatowania;
        private mCheckBox cRefundacja;
        private mCheckBox cUzywaBuforaWycen;
        private mLabel lZnizkaWartosci;
        private TextBoxEx tZnizkaWartosciPozycji;
        private TextBoxEx tTypRecepty;
        private mLabel lTypRecepty;
        private TextBoxEx tNumerRecepty;
        private mLabel lNumerRecepty;
        private mLabel lWartoscPorefundacji;
        private mNumericUpDown nWartoscPoRefundacji;
        private mCheckBox cPozycjaApteczna;
        private mCheckBox cRozliczZaliczke;
        private mNumericUpDown nRozliczZaliczke;
        /// <summary>
        /// Set by pDodaj_Click when a check fails. pDodaj carries DialogResult.Yes, so the click
        /// would otherwise close the form; FormClosing reads this flag to cancel that one close.
        /// </summary>
        bool nieZamykaj = false;

        /// <summary>
        /// Setup shared by both constructors. It sets the text-length limits before Load runs, and
        /// Load's truncation of an edited line depends on those limits.
        /// </summary>
        public receiptLine(Okno owner, string waluta, bool apteczna, bool online, bool faktura=false):base("Linia sprzedaży", false, false, false ,false)
        {
            InitializeComponent();
            this.Owner = owner;
            this.Opacity = MainWnd.ustawienia.nieprzezroczystosc;
            mStawka.SelectedIndex = 0;
            this.faktura = faktura;
            lWaluta.Text = lWalutaC.Text = waluta;
            this.apteczna = apteczna;
            
            // The name limit is 64 for an online printer and also when no device is connected.
            // Only a connected printer that is not online uses the device constant.
            if (MainWnd.polaczonyZKasa)
            {
                if (comm.tojestDrukarkaOnline())
                {
                    tNazwaTowaru.MaxLength = 64;
                }
                else
                {
                    //maksymalna długość nazwy towaru dla generatorów innych niż Concordia/Firmidable
                    //uwzględnia to, że prawdopodobnie pojawi się tak pole prowizji i znacznik zniżki dziesiętej
                    tNazwaTowaru.MaxLength = connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraPodstawowego;
                }
            }
            else
            {
                //możliwy podgląd w trybie off-line, dlatego ustawiamy maksymalną długość na 64
                tNazwaTowaru.MaxLength = 64; 
            }

            tOpisCRabatu.MaxLength = connectedDevice.maksymalnaDlugoscLiniiOpisu;
            tKomentarz1.MaxLength = tKomentarz2.MaxLength = tKomentarz3.MaxLength = connectedDevice.maksymalnaDlugoscLiniiOpisu;


        }

        /// <summary>
        /// Edit mode. It chains to the main constructor for the limits and then stores the given
        /// line in the static field so that Load can show it.
        /// </summary>
        public receiptLine(Okno owner, receiptLineObject linia, string waluta, bool apteczna, bool online)
            : this(owner, waluta, apteczna, online, false)
        {
            zmianaDanych = true;
            receiptLine.linia = linia;
        }

        /// <summary>
        /// One handler for all discount radios. Amount choices show the currency-valued box,
        /// percent choices show the percent box, and "none" or "exclude" hides both. The
        /// description is enabled only while a discount or surcharge is chosen. Hidden boxes keep
        /// their values.
        /// </summary>
        private void zmianaCRabatNarzut(object sender, EventArgs e)
        {
            if (rRabatCBrak.Checked || rWylaczZRabatowania.Checked)
            {
                rRabatCKwotowyWartosc.Visible = lWalutaC.Visible = rRabatCProcentowyWartosc.Visible = lProcentC.Visible =
                    lOpisCRabatu.Enabled = tOpisCRabatu.Enabled = false;
            }
            else if (rRabatCKwotowy.Checked || rNarzutCKwotowy.Checked)
            {
                rRabatCKwotowyWartosc.Visible = lWalutaC.Visible =
                    lOpisCRabatu.Enabled = tOpisCRabatu.Enabled = true;
                rRabatCProcentowyWartosc.Visible = lProcentC.Visible = false;
            }
            else
            {
                rRabatCKwotowyWartosc.Visible = lWalutaC.Visible = false;
                rRabatCProcentowyWartosc.Visible = lProcentC.Visible =
                    lOpisCRabatu.Enabled = tOpisCRabatu.Enabled = true;

            }
        }

        /// <summary>
        /// Each early return sets nieZamykaj before showing the error, so FormClosing cancels the
        /// close that pDodaj's DialogResult would start.
        /// </summary>
        private void pDodaj_Click(object sender, EventArgs e)
        {
            pDodaj.Focus();
            nieZamykaj = false;

            //On-line - zabezpieczenie w sytucji gdy wybrane zostanie refundacja i rabat/narzut lub wyłączenie z rabatowania
            if (apteczna && cPozycjaApteczna.Checked && cRefundacja.Checked &&
                !rRabatCBrak.Checked && !rWylaczZRabatowania.Checked)
            {
                nieZamykaj = true;
                new blad(this,"W drukarce aptecznej nie można udzielać rabatów/narzutów na pozycje z refundacją").ShowDialog();
                Activate();
                return;
            }

            string bufor = "";
            // With 5 decimal places this gives "0.#####", so 1.50000 formats as "1.5".
            string formatIlosc = "0.".PadRight(this.nIlosc.DecimalPlaces + 2, '#'); //liczba miejsc po przecinku powiększona o dwa; używając znaków '#' na końcu formatu wyzerujemy nieistotne zera
            // In a culture that uses a comma as the decimal sign, 1234,567 becomes "1234567". That
            // is 7 characters and passes the check below, while 12345,678 is 8 and is rejected.
            bufor = string.Format("{0:" + formatIlosc + "}", this.nIlosc.Value).Replace(",", "");

            //Dla ZetyJTS i M-CUBE pole ilość może mieć maksymalnie 7 znaków, dla pozostałych, można wprowadzić większą liczbę 
            if (comm.zetaLubD10() && bufor.Length > 7)
            {
                nieZamykaj = true;
                new blad(this, "Pole Ilość może mieć maksymalnie 7 cyfr znaczących").ShowDialog();
                Activate();
                return;
            }

            //sprawdzamy czy wartość pozycji nie zostanie przekroczona
            if (nIlosc.Value * nCena.Value > nCena.Maximum)
            {
                nieZamykaj = true;
                new blad(this, "Zbyt duża wartość pozycji").ShowDialog();
                Activate();
                return;
            }
            

            linia = new receiptLineObject();
            linia.nazwa = tNazwaTowaru.Text;
            linia.stawka = mStawka.Text;

            linia.ilosc = string.Format("{0:" + formatIlosc + "}", nIlosc.Value);
            linia.jednostka = tJednostka.Text;
            // An empty unit is stored as a single space, so the line never has an empty unit.
            if (string.IsNullOrEmpty(tJednostka.Text)) linia.jednostka = " ";
            linia.cena = string.Format("{0:0.00}", nCena.Value);
            linia.wylaczZRabatu = rWylaczZRabatowania.Checked;
            // A checked but disabled box does not count, so printers that are not pharmacy
            // printers never produce a pharmacy line.
            linia.pozycjaApteczna = cPozycjaApteczna.Enabled && cPozycjaApteczna.Checked;
            linia.rozliczZaliczke = cRozliczZaliczke.Checked;
            linia.wartoscZaliczki = nRozliczZaliczke.Value;

            discountSurchargeObject rabat = new discountSurchargeObject();
            // Codes 1–4 are amount discount, percent discount, amount surcharge and percent
            // surcharge, 5 is exclusion from discounting and 0 is none. Load maps the same codes
            // back to the radios.
            if (rRabatCKwotowy.Checked) rabat.typ = 1;
            else if (rRabatCProcentowy.Checked) rabat.typ = 2;
            else if (rNarzutCKwotowy.Checked) rabat.typ = 3;
            else if (rNarzutCProcentowy.Checked) rabat.typ = 4;
            else if (rWylaczZRabatowania.Checked) rabat.typ = 5;
            else rabat.typ = 0;

            // Both the amount and the percent are written whatever the type, taken from the boxes
            // even when they are hidden.
            rabat.kwota = string.Format("{0:0.00}", rRabatCKwotowyWartosc.Value);
            rabat.procent = string.Format("{0:0.00}", rRabatCProcentowyWartosc.Value);
            rabat.opis = tOpisCRabatu.Text;

            linia.rabat = rabat;

            linia.liniaOpisu1 = tKomentarz1.Text;
            linia.liniaOpisu2 = tKomentarz2.Text;
            linia.liniaOpisu3 = tKomentarz3.Text;

            receiptLineObjectPharmacy dane = new receiptLineObjectPharmacy();
            dane.refundacja = cRefundacja.Checked;
            dane.korzystaZBuforaWycen = cUzywaBuforaWycen.Checked;
            dane.numerRecepty = tNumerRecepty.Text;
            dane.typRecepty = tTypRecepty.Text;
            dane.wartoscPoRefundacji = string.Format("{0:0.00}", nWartoscPoRefundacji.Value);
            dane.znizkaWartosciPozycji = tZnizkaWartosciPozycji.Text;
            linia.danePozycjiAptecznej = dane;

            // The line is saved to the registry before the refund check below. The entered values
            // are therefore restorable even if that check keeps the dialog open.
            string tmp = linia.getValue();
            rejestr.zapisRejestru("receiptLine", tmp);

            if (apteczna && cPozycjaApteczna.Checked && cRefundacja.Checked && linia.czyWartoscAptecznaWiekszaOdWartosciPozycji())
            {
                nieZamykaj = true;
                new blad(this, "Wartość po refundacji większa od wartości pozycji!").ShowDialog();
                return;
            }
            // Leaves the finished line in the static linia field for the caller to read after the
            // dialog returns Yes.
            this.DialogResult = DialogResult.Yes;
        }

        /// <summary>
        /// Selects exclusion only while its radio is visible. On printers where Load hid it, code 5
        /// falls back to "no discount".
        /// </summary>
        private void ustawWylaczenieZRabatu()
        {
            if (rWylaczZRabatowania.Visible)
            {
                rWylaczZRabatowania.Checked = true;
                return;
            }
            rRabatCBrak.Checked = true;
        }

        private void receiptLine_Load(object sender, EventArgs e)
        {

            // For zetaLubD10 printers the exclusion and advance controls are hidden and the
            // quantity keeps the 5 decimal places set in the designer. Other printers allow 7.
            // This runs before the edit data is copied, because ustawWylaczenieZRabatu checks that
            // visibility.
            if (comm.zetaLubD10())
            {
                rWylaczZRabatowania.Visible = cRozliczZaliczke.Visible = nRozliczZaliczke.Visible = false;
            }
            else
            {
                nIlosc.DecimalPlaces = 7;
            }

            if (!apteczna)
            {
                cPozycjaApteczna.Enabled = false;
            }
            else if (comm.tojestDrukarkaOnline() && faktura && comm.podlaczonaDrukarka.numerWersji(1))
            {
                //dla D1 starsze niż 2.10 nie można drukować dokumentu FVApt z wykorzystaniem protokołu WKDGA
                //uniemożliwiamy odznaczenie pozycji aptecznej
                cPozycjaApteczna.Enabled = false; 
            }


            // MaxLength only limits typing, so stored strings longer than the current limit are
            // cut before they are assigned. For example, a 70-character name shown with a 64 limit
            // keeps its first 64 characters.
            if (zmianaDanych)
            {
                string tmp = linia.nazwa;
                if (tmp.Length > tNazwaTowaru.MaxLength) tmp = tmp.Substring(0, tNazwaTowaru.MaxLength);
                tNazwaTowaru.Text = tmp;

                mStawka.Text = linia.stawka;
                nIlosc.Text = constants.parseDouble(linia.ilosc).ToString();
                tJednostka.Text = linia.jednostka;
                nCena.Text = constants.parseDouble(linia.cena).ToString();

                rRabatCKwotowyWartosc.Text = constants.parseDouble(linia.rabat.kwota).ToString();
                rRabatCProcentowyWartosc.Text = constants.parseDouble(linia.rabat.procent).ToString();
                tOpisCRabatu.Text = linia.rabat.opis;


                // Unknown codes, including 0, select "no discount".
                switch (linia.rabat.typ)
                {
                    default: rRabatCBrak.Checked = true; break;
                    case 3: rNarzutCKwotowy.Checked = true; break;
                    case 4: rNarzutCProcentowy.Checked = true; break;
                    case 1: rRabatCKwotowy.Checked = true; break;
                    case 2: rRabatCProcentowy.Checked = true; break;
                    case 5: ustawWylaczenieZRabatu(); break;
                }
                cRozliczZaliczke.Checked = linia.rozliczZaliczke;
                nRozliczZaliczke.Value = linia.wartoscZaliczki;

                tmp = linia.liniaOpisu1;
                if (tmp.Length > tKomentarz1.MaxLength) tmp = tmp.Substring(0, tKomentarz1.MaxLength);
                tKomentarz1.Text = tmp;

                tmp = linia.liniaOpisu2;
                if (tmp.Length > tKomentarz2.MaxLength) tmp = tmp.Substring(0, tKomentarz2.MaxLength);
                tKomentarz2.Text = tmp;

                tmp = linia.liniaOpisu3;
                if (tmp.Length > tKomentarz3.MaxLength) tmp = tmp.Substring(0, tKomentarz3.MaxLength);
                tKomentarz3.Text = tmp;

                cRefundacja.Checked = linia.danePozycjiAptecznej.refundacja;
                cUzywaBuforaWycen.Checked = linia.danePozycjiAptecznej.korzystaZBuforaWycen;
                tTypRecepty.Text = linia.danePozycjiAptecznej.typRecepty;
                tNumerRecepty.Text = linia.danePozycjiAptecznej.numerRecepty;
                tZnizkaWartosciPozycji.Text = linia.danePozycjiAptecznej.znizkaWartosciPozycji;
                nWartoscPoRefundacji.Text = string.Format("{0:0.00}", linia.danePozycjiAptecznej.wartoscPoRefundacji);
                cPozycjaApteczna.Checked = linia.pozycjaApteczna;
                // Changes the button caption to show that this is an edit of an existing line.
                pDodaj.Text = "&Zmień";

            }

            // Runs after the edit values are copied so that the pharmacy fields match the restored
            // checkboxes. Any later change of those checkboxes calls it again through their
            // handlers.
            ustawPozycje();

            // Replays the last saved entry only for a new line. The entry is split on '|'; each
            // part is a one-letter tag followed by its value, so "a1" checks refundacja and
            // "Xtext" fills the first description line.
            if (MainWnd.ustawienia.odtwarzajDane && !zmianaDanych)
            {
                try
                {
                    foreach (string wartosc in rejestr.odczytRejestru("receiptLine").Split('|'))
                    {
                        // An empty part makes Substring throw. The outer catch then logs the error
                        // and skips all remaining parts.
                        string tmp = wartosc.Substring(1);
                        switch (wartosc[0])
                        {
                            case 'A': tNazwaTowaru.Text = tmp; break;
                            case 'B': mStawka.Text = tmp; break;
                            case 'C': nIlosc.Text = constants.parseDouble(tmp).ToString(); break;
                            case 'D': tJednostka.Text = tmp; break;
                            case 'E': nCena.Text = constants.parseDouble(tmp).ToString(); break;
                            case 'F': rRabatCKwotowyWartosc.Text = constants.parseDouble(tmp).ToString(); break;
                            case 'G': rRabatCProcentowyWartosc.Text = constants.parseDouble(tmp).ToString(); break;
                            case 'H': switch (int.Parse(tmp))
                                {
                                    default: rRabatCBrak.Checked = true; break;
                                    case 3: rNarzutCKwotowy.Checked = true; break;
                                    case 4: rNarzutCProcentowy.Checked = true; break;
                                    case 1: rRabatCKwotowy.Checked = true; break;
                                    case 2: rRabatCProcentowy.Checked = true; break;
                                    case 5: ustawWylaczenieZRabatu(); break;
                                } break;
                            case 'I': tOpisCRabatu.Text = tmp; break;
                            // An older-style flag: "J1" selects exclusion from discounting, just
                            // as type code 5 under 'H' does.
                            case 'J': if (wartosc.Substring(1) == "1") ustawWylaczenieZRabatu(); break;
                            case 'X': tKomentarz1.Text = tmp; break;
                            case 'Y': tKomentarz2.Text = tmp; break;
                            case 'Z': tKomentarz3.Text = tmp; break;
                            case 'a': cRefundacja.Checked = tmp == "1"; break;
                            case 'b': tZnizkaWartosciPozycji.Text = tmp; break;
                            case 'c': tTypRecepty.Text = tmp; break;
                            case 'd': nWartoscPoRefundacji.Text = constants.parseDouble(tmp).ToString(); break;
                            case 'e': cUzywaBuforaWycen.Checked = tmp == "1"; break;
                            case 'f': tNumerRecepty.Text = tmp; break;
                            case 'P': cRozliczZaliczke.Checked = tmp == "1"; break;
                            // A value that fails to parse or is out of range falls back to the
                            // control's minimum and lets the loop go on, instead of ending the
                            // whole restore.
                            case 'Q': 
                                try
                                {
                                    nRozliczZaliczke.Value =  decimal.Parse(tmp);
                                }
                                catch //tylko dla bezpieczeństwa
                                {
                                    nRozliczZaliczke.Value = nRozliczZaliczke.Minimum;
                                }
                                break;
                        }
                    }
                }
                catch (Exception ex) { fileFunctions.loguj(ex.ToString()); }
            }
        }

        /// <summary>
        /// Shared by the name, description and discount-description boxes. It cuts text to
        /// MaxLength when the text is assigned by code, which MaxLength alone does not prevent.
        /// </summary>
        private void tNazwaTowaru_TextChanged(object sender, EventArgs e)
        {
            TextBox txtBox = (TextBox)sender;

            if (txtBox.Text.Length > txtBox.MaxLength)
            {
                txtBox.Text = txtBox.Text.Substring(0, txtBox.MaxLength);
            }
        }

        /// <summary>
        /// Cancels the close once when a check failed and then clears the flag, so a later Cancel
        /// or a successful add closes normally.
        /// </summary>
        private void receiptLine_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (nieZamykaj)
            {
                e.Cancel = true;
            }
            nieZamykaj = false;
        }

        private void cRefundacja_CheckedChanged(object sender, EventArgs e)
        {
            ustawPozycje();
        }

        private void cPozycjaApteczna_CheckedChanged(object sender, EventArgs e)
        {
            ustawPozycje();
        }

        /// <summary>
        /// With pharmacy off, every pharmacy control is disabled. With it on, the refund checkbox
        /// is enabled, and the remaining fields are enabled only while refund is checked.
        /// </summary>
        private void ustawPozycje()
        {
            if (!cPozycjaApteczna.Checked)
            {
                cRefundacja.Enabled = cUzywaBuforaWycen.Enabled = lZnizkaWartosci.Enabled = tZnizkaWartosciPozycji.Enabled = lTypRecepty.Enabled = 
                    tTypRecepty.Enabled = lNumerRecepty.Enabled = tNumerRecepty.Enabled = lWartoscPorefundacji.Enabled = nWartoscPoRefundacji.Enabled = false;
            }
            else
            {
                cRefundacja.Enabled = true;
                cUzywaBuforaWycen.Enabled = lZnizkaWartosci.Enabled = tZnizkaWartosciPozycji.Enabled = lTypRecepty.Enabled = tTypRecepty.Enabled =
                    lNumerRecepty.Enabled = tNumerRecepty.Enabled = lWartoscPorefundacji.Enabled = nWartoscPoRefundacji.Enabled = cRefundacja.Checked;
            }
        }

        /// <summary>
        /// Routes the exclusion radio to the shared handler so that choosing it hides both value
        /// boxes.
        /// </summary>
        private void mWylaczZRabatowania_CheckedChanged(object sender, EventArgs e)
        {
            zmianaCRabatNarzut(sender,e);
        }

        /// <summary>
        /// The advance amount can be edited only while settlement is checked. The designer starts
        /// the box disabled to match the unchecked box.
        /// </summary>
        private void cRozliczZaliczke_CheckedChanged(object sender, EventArgs e)
        {
            nRozliczZaliczke.Enabled = cRozliczZaliczke.Checked;
        }

        /// <summary>
        /// Disposes the designer container when it exists and then lets the base form release its
        /// own resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }


        #region Windows Form Designer generated code
        /// <summary>
        /// Stays null in this form because InitializeComponent never assigns it, so Dispose skips
        /// it.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Builds and lays out the controls. It sets pDodaj as AcceptButton with DialogResult.Yes
        /// and pAnuluj as CancelButton with Cancel, and wires the change handlers that keep the
        /// discount and pharmacy sections consistent.
        /// </summary>
        private void InitializeComponent()
        {
            tJednostka = new TextBoxEx();
            mLabel17 = new mLabel();
            nCena = new mNumericUpDown();
            mLabel16 = new mLabel();
            mLabel15 = new mLabel();
            nIlosc = new mNumericUpDown();
            mLabel13 = new mLabel();
            mLabel6 = new mLabel();
            tKomentarz3 = new TextBoxEx();
            mLabel5 = new mLabel();
            tKomentarz2 = new TextBoxEx();
            mLabel4 = new mLabel();
            tKomentarz1 = new TextBoxEx();
            mLabel3 = new mLabel();
            mStawka = new mComboBox();
            mLabel2 = new mLabel();
            tNazwaTowaru = new TextBoxEx();
            mLabel1 = new mLabel();
            tOpisCRabatu = new TextBoxEx();
            lOpisCRabatu = new mLabel();
            lProcentC = new mLabel();
            rRabatCProcentowyWartosc = new mNumericUpDown();
            lWalutaC = new mLabel();
            rRabatCKwotowyWartosc = new mNumericUpDown();
            rNarzutCProcentowy = new mRadioButton();
            rNarzutCKwotowy = new mRadioButton();
            rRabatCProcentowy = new mRadioButton();
            rRabatCKwotowy = new mRadioButton();
            rRabatCBrak = new mRadioButton();
            pDodaj = new blButton();
            pAnuluj = new blButton();
            lWaluta = new mLabel();
            rWylaczZRabatowania = new mRadioButton();
            cRefundacja = new mCheckBox();
            cUzywaBuforaWycen = new mCheckBox();
            lZnizkaWartosci = new mLabel();
            tZnizkaWartosciPozycji = new TextBoxEx();
            tTypRecepty = new TextBoxEx();
            lTypRecepty = new mLabel();
            tNumerRecepty = new TextBoxEx();
            lNumerRecepty = new mLabel();
            lWartoscPorefundacji = new mLabel();
            nWartoscPoRefundacji = new mNumericUpDown();
            cPozycjaApteczna = new mCheckBox();
            cRozliczZaliczke = new mCheckBox();
            nRozliczZaliczke = new mNumericUpDown();
            ((System.ComponentModel.ISupportInitialize)(nCena)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nIlosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rRabatCProcentowyWartosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(rRabatCKwotowyWartosc)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nWartoscPoRefundacji)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(nRozliczZaliczke)).BeginInit();
            SuspendLayout();
            // 
            // pClose
            // 
            pClose.Location = new System.Drawing.Point(410, 1);
            // 
            // pMax
            // 
            pMax.Location = new System.Drawing.Point(382, 1);
            // 
            // pMin
            // 
            pMin.Location = new System.Drawing.Point(354, 1);
            // 
            // tJednostka
            // 
            tJednostka.Font = new System.Drawing.Font("Courier New",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            tJednostka.Location = new System.Drawing.Point(90,129);
            tJednostka.MaxLength = 6;
            tJednostka.Name = "tJednostka";
            tJednostka.Size = new System.Drawing.Size(61,20);
            tJednostka.TabIndex = 4;
            tJednostka.Text = "sztuka";
            // 
            // mLabel17
            // 
            mLabel17.AutoSize = true;
            mLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            mLabel17.ForeColor = System.Drawing.Color.Yellow;
            mLabel17.Location = new System.Drawing.Point(82,111);
            mLabel17.Name = "mLabel17";
            mLabel17.Size = new System.Drawing.Size(80,16);
            mLabel17.TabIndex = 131;
            mLabel17.Text = "Jednostka";
            // 
            // nCena
            // 
            nCena.DecimalPlaces = 2;
            nCena.Maximum = new decimal(new int[] {999999999, 0, 0, 131072});
            nCena.BackColor = System.Drawing.Color.Black;
            nCena.ForeColor = System.Drawing.Color.Yellow;
            nCena.Location = new System.Drawing.Point(216,130);
            nCena.Name = "nCena";
            nCena.Size = new System.Drawing.Size(76,20);
            nCena.TabIndex = 5;
            nCena.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // mLabel16
            // 
            mLabel16.AutoSize = true;
            mLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            mLabel16.ForeColor = System.Drawing.Color.Yellow;
            mLabel16.Location = new System.Drawing.Point(218,111);
            mLabel16.Name = "mLabel16";
            mLabel16.Size = new System.Drawing.Size(44,16);
            mLabel16.TabIndex = 130;
            mLabel16.Text = "Cena";
            // 
            // mLabel15
            // 
            mLabel15.AutoSize = true;
            mLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            mLabel15.ForeColor = System.Drawing.Color.Yellow;
            mLabel15.Location = new System.Drawing.Point(180,111);
            mLabel15.Name = "mLabel15";
            mLabel15.Size = new System.Drawing.Size(15,16);
            mLabel15.TabIndex = 129;
            mLabel15.Text = "x";
            // 
            // nIlosc
            // 
            nIlosc.DecimalPlaces = 5;
            nIlosc.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            nIlosc.BackColor = System.Drawing.Color.Black;
            nIlosc.ForeColor = System.Drawing.Color.Yellow;
            nIlosc.Location = new System.Drawing.Point(8,130);
            nIlosc.Name = "nIlosc";
            nIlosc.Size = new System.Drawing.Size(76,20);
            nIlosc.TabIndex = 3;
            nIlosc.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // mLabel13
            // 
            mLabel13.AutoSize = true;
            mLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            mLabel13.ForeColor = System.Drawing.Color.Yellow;
            mLabel13.Location = new System.Drawing.Point(5,111);
            mLabel13.Name = "mLabel13";
            mLabel13.Size = new System.Drawing.Size(41,16);
            mLabel13.TabIndex = 128;
            mLabel13.Text = "Ilość";
            // 
            // mLabel6
            // 
            mLabel6.AutoSize = true;
            mLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            mLabel6.ForeColor = System.Drawing.Color.Yellow;
            mLabel6.Location = new System.Drawing.Point(27,360);
            mLabel6.Name = "mLabel6";
            mLabel6.Size = new System.Drawing.Size(168,16);
            mLabel6.TabIndex = 127;
            mLabel6.Text = "Opis pozycji sprzedaży";
            // 
            // tKomentarz3
            // 
            tKomentarz3.Font = new System.Drawing.Font("Courier New",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            tKomentarz3.Location = new System.Drawing.Point(85,447);
            tKomentarz3.MaxLength = 36;
            tKomentarz3.Name = "tKomentarz3";
            tKomentarz3.Size = new System.Drawing.Size(280,20);
            tKomentarz3.TabIndex = 16;
            tKomentarz3.TextChanged += new System.EventHandler(tNazwaTowaru_TextChanged);
            // 
            // mLabel5
            // 
            mLabel5.AutoSize = true;
            mLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            mLabel5.ForeColor = System.Drawing.Color.Yellow;
            mLabel5.Location = new System.Drawing.Point(5,448);
            mLabel5.Name = "mLabel5";
            mLabel5.Size = new System.Drawing.Size(53,16);
            mLabel5.TabIndex = 126;
            mLabel5.Text = "Linia 3";
            // 
            // tKomentarz2
            // 
            tKomentarz2.Font = new System.Drawing.Font("Courier New",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            tKomentarz2.Location = new System.Drawing.Point(85,417);
            tKomentarz2.MaxLength = 36;
            tKomentarz2.Name = "tKomentarz2";
            tKomentarz2.Size = new System.Drawing.Size(280,20);
            tKomentarz2.TabIndex = 15;
            tKomentarz2.TextChanged += new System.EventHandler(tNazwaTowaru_TextChanged);
            // 
            // mLabel4
            // 
            mLabel4.AutoSize = true;
            mLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            mLabel4.ForeColor = System.Drawing.Color.Yellow;
            mLabel4.Location = new System.Drawing.Point(5,418);
            mLabel4.Name = "mLabel4";
            mLabel4.Size = new System.Drawing.Size(53,16);
            mLabel4.TabIndex = 125;
            mLabel4.Text = "Linia 2";
            // 
            // tKomentarz1
            // 
            tKomentarz1.Font = new System.Drawing.Font("Courier New",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            tKomentarz1.Location = new System.Drawing.Point(85,381);
            tKomentarz1.MaxLength = 36;
            tKomentarz1.Name = "tKomentarz1";
            tKomentarz1.Size = new System.Drawing.Size(280,20);
            tKomentarz1.TabIndex = 14;
            tKomentarz1.TextChanged += new System.EventHandler(tNazwaTowaru_TextChanged);
            // 
            // mLabel3
            // 
            mLabel3.AutoSize = true;
            mLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            mLabel3.ForeColor = System.Drawing.Color.Yellow;
            mLabel3.Location = new System.Drawing.Point(5,382);
            mLabel3.Name = "mLabel3";
            mLabel3.Size = new System.Drawing.Size(53,16);
            mLabel3.TabIndex = 123;
            mLabel3.Text = "Linia 1";
            // 
            // mStawka
            // 
            mStawka.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            mStawka.BackColor = System.Drawing.Color.Black;
            mStawka.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            mStawka.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            mStawka.ForeColor = System.Drawing.Color.Yellow;
            mStawka.FormattingEnabled = true;
            mStawka.ItemHeight = 16;
            mStawka.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E",
            "F",
            "G"});
            mStawka.Location = new System.Drawing.Point(151,75);
            mStawka.Name = "mStawka";
            mStawka.Size = new System.Drawing.Size(111,24);
            mStawka.TabIndex = 2;
            // 
            // mLabel2
            // 
            mLabel2.AutoSize = true;
            mLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            mLabel2.ForeColor = System.Drawing.Color.Yellow;
            mLabel2.Location = new System.Drawing.Point(5,78);
            mLabel2.Name = "mLabel2";
            mLabel2.Size = new System.Drawing.Size(118,16);
            mLabel2.TabIndex = 119;
            mLabel2.Text = "Stawka podatku";
            // 
            // tNazwaTowaru
            // 
            tNazwaTowaru.Font = new System.Drawing.Font("Courier New",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            tNazwaTowaru.Location = new System.Drawing.Point(85,36);
            tNazwaTowaru.MaxLength = 42;
            tNazwaTowaru.Name = "tNazwaTowaru";
            tNazwaTowaru.Size = new System.Drawing.Size(313,20);
            tNazwaTowaru.TabIndex = 1;
            tNazwaTowaru.Text = "Towar testowy";
            tNazwaTowaru.TextChanged += new System.EventHandler(tNazwaTowaru_TextChanged);
            // 
            // mLabel1
            // 
            mLabel1.AutoSize = true;
            mLabel1.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            mLabel1.ForeColor = System.Drawing.Color.Yellow;
            mLabel1.Location = new System.Drawing.Point(5,37);
            mLabel1.Name = "mLabel1";
            mLabel1.Size = new System.Drawing.Size(54,16);
            mLabel1.TabIndex = 116;
            mLabel1.Text = "Nazwa";
            // 
            // tOpisCRabatu
            // 
            tOpisCRabatu.Enabled = false;
            tOpisCRabatu.Font = new System.Drawing.Font("Courier New",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            tOpisCRabatu.Location = new System.Drawing.Point(21,331);
            tOpisCRabatu.MaxLength = 36;
            tOpisCRabatu.Name = "tOpisCRabatu";
            tOpisCRabatu.Size = new System.Drawing.Size(313,20);
            tOpisCRabatu.TabIndex = 13;
            tOpisCRabatu.Text = "Opis rabatu";
            tOpisCRabatu.TextChanged += new System.EventHandler(tNazwaTowaru_TextChanged);
            // 
            // lOpisCRabatu
            // 
            lOpisCRabatu.AutoSize = true;
            lOpisCRabatu.Enabled = false;
            lOpisCRabatu.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            lOpisCRabatu.ForeColor = System.Drawing.Color.Yellow;
            lOpisCRabatu.Location = new System.Drawing.Point(18,312);
            lOpisCRabatu.Name = "lOpisCRabatu";
            lOpisCRabatu.Size = new System.Drawing.Size(40,16);
            lOpisCRabatu.TabIndex = 140;
            lOpisCRabatu.Text = "Opis";
            // 
            // lProcentC
            // 
            lProcentC.AutoSize = true;
            lProcentC.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            lProcentC.ForeColor = System.Drawing.Color.Yellow;
            lProcentC.Location = new System.Drawing.Point(286,254);
            lProcentC.Name = "lProcentC";
            lProcentC.Size = new System.Drawing.Size(21,16);
            lProcentC.TabIndex = 142;
            lProcentC.Text = "%";
            lProcentC.Visible = false;
            // 
            // rRabatCProcentowyWartosc
            // 
            rRabatCProcentowyWartosc.DecimalPlaces = 2;
            rRabatCProcentowyWartosc.Maximum = new decimal(new int[] {
            9999,
            0,
            0,
            131072});
            rRabatCProcentowyWartosc.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            rRabatCProcentowyWartosc.BackColor = System.Drawing.Color.Black;
            rRabatCProcentowyWartosc.ForeColor = System.Drawing.Color.Yellow;
            rRabatCProcentowyWartosc.Location = new System.Drawing.Point(204,254);
            rRabatCProcentowyWartosc.Name = "rRabatCProcentowyWartosc";
            rRabatCProcentowyWartosc.Size = new System.Drawing.Size(76,20);
            rRabatCProcentowyWartosc.TabIndex = 12;
            rRabatCProcentowyWartosc.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            rRabatCProcentowyWartosc.Visible = false;
            // 
            // lWalutaC
            // 
            lWalutaC.AutoSize = true;
            lWalutaC.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            lWalutaC.ForeColor = System.Drawing.Color.Yellow;
            lWalutaC.Location = new System.Drawing.Point(286,258);
            lWalutaC.Name = "lWalutaC";
            lWalutaC.Size = new System.Drawing.Size(37,16);
            lWalutaC.TabIndex = 141;
            lWalutaC.Text = "PLN";
            lWalutaC.Visible = false;
            // 
            // rRabatCKwotowyWartosc
            // 
            rRabatCKwotowyWartosc.DecimalPlaces = 2;
            rRabatCKwotowyWartosc.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            rRabatCKwotowyWartosc.BackColor = System.Drawing.Color.Black;
            rRabatCKwotowyWartosc.ForeColor = System.Drawing.Color.Yellow;
            rRabatCKwotowyWartosc.Location = new System.Drawing.Point(204,254);
            rRabatCKwotowyWartosc.Name = "rRabatCKwotowyWartosc";
            rRabatCKwotowyWartosc.Size = new System.Drawing.Size(76,20);
            rRabatCKwotowyWartosc.TabIndex = 11;
            rRabatCKwotowyWartosc.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            rRabatCKwotowyWartosc.Visible = false;
            // 
            // rNarzutCProcentowy
            // 
            rNarzutCProcentowy.AutoSize = true;
            rNarzutCProcentowy.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            rNarzutCProcentowy.ForeColor = System.Drawing.Color.Yellow;
            rNarzutCProcentowy.Location = new System.Drawing.Point(21,289);
            rNarzutCProcentowy.Name = "rNarzutCProcentowy";
            rNarzutCProcentowy.Size = new System.Drawing.Size(153,20);
            rNarzutCProcentowy.TabIndex = 10;
            rNarzutCProcentowy.TabStop = true;
            rNarzutCProcentowy.Text = "Narzut procentowy";
            rNarzutCProcentowy.UseVisualStyleBackColor = true;
            rNarzutCProcentowy.CheckedChanged += new System.EventHandler(zmianaCRabatNarzut);
            // 
            // rNarzutCKwotowy
            // 
            rNarzutCKwotowy.AutoSize = true;
            rNarzutCKwotowy.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            rNarzutCKwotowy.ForeColor = System.Drawing.Color.Yellow;
            rNarzutCKwotowy.Location = new System.Drawing.Point(21,268);
            rNarzutCKwotowy.Name = "rNarzutCKwotowy";
            rNarzutCKwotowy.Size = new System.Drawing.Size(132,20);
            rNarzutCKwotowy.TabIndex = 9;
            rNarzutCKwotowy.TabStop = true;
            rNarzutCKwotowy.Text = "Narzut kwotowy";
            rNarzutCKwotowy.UseVisualStyleBackColor = true;
            rNarzutCKwotowy.ClientSizeChanged += new System.EventHandler(zmianaCRabatNarzut);
            // 
            // rRabatCProcentowy
            // 
            rRabatCProcentowy.AutoSize = true;
            rRabatCProcentowy.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            rRabatCProcentowy.ForeColor = System.Drawing.Color.Yellow;
            rRabatCProcentowy.Location = new System.Drawing.Point(21,247);
            rRabatCProcentowy.Name = "rRabatCProcentowy";
            rRabatCProcentowy.Size = new System.Drawing.Size(151,20);
            rRabatCProcentowy.TabIndex = 8;
            rRabatCProcentowy.TabStop = true;
            rRabatCProcentowy.Text = "Rabat procentowy";
            rRabatCProcentowy.UseVisualStyleBackColor = true;
            rRabatCProcentowy.CheckedChanged += new System.EventHandler(zmianaCRabatNarzut);
            // 
            // rRabatCKwotowy
            // 
            rRabatCKwotowy.AutoSize = true;
            rRabatCKwotowy.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            rRabatCKwotowy.ForeColor = System.Drawing.Color.Yellow;
            rRabatCKwotowy.Location = new System.Drawing.Point(21,228);
            rRabatCKwotowy.Name = "rRabatCKwotowy";
            rRabatCKwotowy.Size = new System.Drawing.Size(130,20);
            rRabatCKwotowy.TabIndex = 7;
            rRabatCKwotowy.TabStop = true;
            rRabatCKwotowy.Text = "Rabat kwotowy";
            rRabatCKwotowy.UseVisualStyleBackColor = true;
            rRabatCKwotowy.CheckedChanged += new System.EventHandler(zmianaCRabatNarzut);
            // 
            // rRabatCBrak
            // 
            rRabatCBrak.AutoSize = true;
            rRabatCBrak.Checked = true;
            rRabatCBrak.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            rRabatCBrak.ForeColor = System.Drawing.Color.Yellow;
            rRabatCBrak.Location = new System.Drawing.Point(21,206);
            rRabatCBrak.Name = "rRabatCBrak";
            rRabatCBrak.Size = new System.Drawing.Size(185,20);
            rRabatCBrak.TabIndex = 6;
            rRabatCBrak.TabStop = true;
            rRabatCBrak.Text = "Brak rabatu na pozycję";
            rRabatCBrak.UseVisualStyleBackColor = true;
            rRabatCBrak.CheckedChanged += new System.EventHandler(zmianaCRabatNarzut);
            // 
            // pDodaj
            // 
            pDodaj.AutoSize = true;
            pDodaj.BackColor = System.Drawing.Color.FromArgb(36,50,51);
            pDodaj.DialogResult = System.Windows.Forms.DialogResult.Yes;
            pDodaj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            pDodaj.ForeColor = System.Drawing.Color.Yellow;
            pDodaj.Location = new System.Drawing.Point(63,643);
            pDodaj.Name = "pDodaj";
            pDodaj.Size = new System.Drawing.Size(75,25);
            pDodaj.TabIndex = 100;
            pDodaj.Text = "&Dodaj";
            pDodaj.UseVisualStyleBackColor = false;
            pDodaj.Click += new System.EventHandler(pDodaj_Click);
            // 
            // pAnuluj
            // 
            pAnuluj.AutoSize = true;
            pAnuluj.BackColor = System.Drawing.Color.FromArgb(36,50,51);
            pAnuluj.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            pAnuluj.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            pAnuluj.ForeColor = System.Drawing.Color.Yellow;
            pAnuluj.Location = new System.Drawing.Point(272,643);
            pAnuluj.Name = "pAnuluj";
            pAnuluj.Size = new System.Drawing.Size(75,25);
            pAnuluj.TabIndex = 101;
            pAnuluj.Text = "&Anuluj";
            pAnuluj.UseVisualStyleBackColor = false;
            // 
            // lWaluta
            // 
            lWaluta.AutoSize = true;
            lWaluta.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            lWaluta.ForeColor = System.Drawing.Color.Yellow;
            lWaluta.Location = new System.Drawing.Point(307,134);
            lWaluta.Name = "lWaluta";
            lWaluta.Size = new System.Drawing.Size(37,16);
            lWaluta.TabIndex = 143;
            lWaluta.Text = "PLN";
            // 
            // rWylaczZRabatowania
            // 
            rWylaczZRabatowania.AutoSize = true;
            rWylaczZRabatowania.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            rWylaczZRabatowania.ForeColor = System.Drawing.Color.Yellow;
            rWylaczZRabatowania.Location = new System.Drawing.Point(216,206);
            rWylaczZRabatowania.Name = "rWylaczZRabatowania";
            rWylaczZRabatowania.Size = new System.Drawing.Size(179,20);
            rWylaczZRabatowania.TabIndex = 7;
            rWylaczZRabatowania.TabStop = true;
            rWylaczZRabatowania.Text = "Wyłącz z rabatowania";
            rWylaczZRabatowania.UseVisualStyleBackColor = true;
            rWylaczZRabatowania.CheckedChanged += new System.EventHandler(mWylaczZRabatowania_CheckedChanged);
            // 
            // cRefundacja
            // 
            cRefundacja.AutoSize = true;
            cRefundacja.Checked = true;
            cRefundacja.CheckState = System.Windows.Forms.CheckState.Checked;
            cRefundacja.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            cRefundacja.ForeColor = System.Drawing.Color.Yellow;
            cRefundacja.Location = new System.Drawing.Point(15,507);
            cRefundacja.Name = "cRefundacja";
            cRefundacja.Size = new System.Drawing.Size(106,20);
            cRefundacja.TabIndex = 144;
            cRefundacja.Text = "Refundacja";
            cRefundacja.UseVisualStyleBackColor = true;
            cRefundacja.CheckedChanged += new System.EventHandler(cRefundacja_CheckedChanged);
            // 
            // cUzywaBuforaWycen
            // 
            cUzywaBuforaWycen.AutoSize = true;
            cUzywaBuforaWycen.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            cUzywaBuforaWycen.ForeColor = System.Drawing.Color.Yellow;
            cUzywaBuforaWycen.Location = new System.Drawing.Point(171,507);
            cUzywaBuforaWycen.Name = "cUzywaBuforaWycen";
            cUzywaBuforaWycen.Size = new System.Drawing.Size(167,20);
            cUzywaBuforaWycen.TabIndex = 145;
            cUzywaBuforaWycen.Text = "Używa bufora wycen";
            cUzywaBuforaWycen.UseVisualStyleBackColor = true;
            // 
            // lZnizkaWartosci
            // 
            lZnizkaWartosci.AutoSize = true;
            lZnizkaWartosci.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            lZnizkaWartosci.ForeColor = System.Drawing.Color.Yellow;
            lZnizkaWartosci.Location = new System.Drawing.Point(12,533);
            lZnizkaWartosci.Name = "lZnizkaWartosci";
            lZnizkaWartosci.Size = new System.Drawing.Size(167,16);
            lZnizkaWartosci.TabIndex = 146;
            lZnizkaWartosci.Text = "Zniżka wartości pozycji";
            // 
            // tZnizkaWartosciPozycji
            // 
            tZnizkaWartosciPozycji.Font = new System.Drawing.Font("Courier New",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            tZnizkaWartosciPozycji.Location = new System.Drawing.Point(206,532);
            tZnizkaWartosciPozycji.MaxLength = 6;
            tZnizkaWartosciPozycji.Name = "tZnizkaWartosciPozycji";
            tZnizkaWartosciPozycji.Size = new System.Drawing.Size(114,20);
            tZnizkaWartosciPozycji.TabIndex = 147;
            // 
            // tTypRecepty
            // 
            tTypRecepty.Font = new System.Drawing.Font("Courier New",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            tTypRecepty.Location = new System.Drawing.Point(206,558);
            tTypRecepty.MaxLength = 6;
            tTypRecepty.Name = "tTypRecepty";
            tTypRecepty.Size = new System.Drawing.Size(114,20);
            tTypRecepty.TabIndex = 149;
            // 
            // lTypRecepty
            // 
            lTypRecepty.AutoSize = true;
            lTypRecepty.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            lTypRecepty.ForeColor = System.Drawing.Color.Yellow;
            lTypRecepty.Location = new System.Drawing.Point(12,559);
            lTypRecepty.Name = "lTypRecepty";
            lTypRecepty.Size = new System.Drawing.Size(91,16);
            lTypRecepty.TabIndex = 148;
            lTypRecepty.Text = "Typ recepty";
            // 
            // tNumerRecepty
            // 
            tNumerRecepty.Font = new System.Drawing.Font("Courier New",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            tNumerRecepty.Location = new System.Drawing.Point(206,583);
            tNumerRecepty.MaxLength = 4;
            tNumerRecepty.Name = "tNumerRecepty";
            tNumerRecepty.Size = new System.Drawing.Size(114,20);
            tNumerRecepty.TabIndex = 151;
            // 
            // lNumerRecepty
            // 
            lNumerRecepty.AutoSize = true;
            lNumerRecepty.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            lNumerRecepty.ForeColor = System.Drawing.Color.Yellow;
            lNumerRecepty.Location = new System.Drawing.Point(12,584);
            lNumerRecepty.Name = "lNumerRecepty";
            lNumerRecepty.Size = new System.Drawing.Size(109,16);
            lNumerRecepty.TabIndex = 150;
            lNumerRecepty.Text = "Numer recepty";
            // 
            // lWartoscPorefundacji
            // 
            lWartoscPorefundacji.AutoSize = true;
            lWartoscPorefundacji.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            lWartoscPorefundacji.ForeColor = System.Drawing.Color.Yellow;
            lWartoscPorefundacji.Location = new System.Drawing.Point(12,613);
            lWartoscPorefundacji.Name = "lWartoscPorefundacji";
            lWartoscPorefundacji.Size = new System.Drawing.Size(159,16);
            lWartoscPorefundacji.TabIndex = 152;
            lWartoscPorefundacji.Text = "Wartość po refundacji";
            // 
            // nWartoscPoRefundacji
            // 
            nWartoscPoRefundacji.DecimalPlaces = 2;
            nWartoscPoRefundacji.Maximum = new decimal(new int[] {
            10000,
            0,
            0,
            0});
            nWartoscPoRefundacji.BackColor = System.Drawing.Color.Black;
            nWartoscPoRefundacji.ForeColor = System.Drawing.Color.Yellow;
            nWartoscPoRefundacji.Location = new System.Drawing.Point(204,613);
            nWartoscPoRefundacji.Name = "nWartoscPoRefundacji";
            nWartoscPoRefundacji.Size = new System.Drawing.Size(76,20);
            nWartoscPoRefundacji.TabIndex = 153;
            nWartoscPoRefundacji.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // cPozycjaApteczna
            // 
            cPozycjaApteczna.AutoSize = true;
            cPozycjaApteczna.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            cPozycjaApteczna.ForeColor = System.Drawing.Color.Yellow;
            cPozycjaApteczna.Location = new System.Drawing.Point(25,473);
            cPozycjaApteczna.Name = "cPozycjaApteczna";
            cPozycjaApteczna.Size = new System.Drawing.Size(149,20);
            cPozycjaApteczna.TabIndex = 154;
            cPozycjaApteczna.Text = "Pozycja apteczna";
            cPozycjaApteczna.UseVisualStyleBackColor = true;
            cPozycjaApteczna.CheckedChanged += new System.EventHandler(cPozycjaApteczna_CheckedChanged);
            // 
            // cRozliczZaliczke
            // 
            cRozliczZaliczke.AutoSize = true;
            cRozliczZaliczke.Font = new System.Drawing.Font("Microsoft Sans Serif",9.75F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((byte)(238)));
            cRozliczZaliczke.ForeColor = System.Drawing.Color.Yellow;
            cRozliczZaliczke.Location = new System.Drawing.Point(29,166);
            cRozliczZaliczke.Name = "cRozliczZaliczke";
            cRozliczZaliczke.Size = new System.Drawing.Size(137,20);
            cRozliczZaliczke.TabIndex = 155;
            cRozliczZaliczke.Text = "Rozlicz zaliczkę";
            cRozliczZaliczke.UseVisualStyleBackColor = true;
            cRozliczZaliczke.CheckedChanged += new System.EventHandler(cRozliczZaliczke_CheckedChanged);
            // 
            // nRozliczZaliczke
            // 
            nRozliczZaliczke.DecimalPlaces = 2;
            nRozliczZaliczke.Enabled = false;
            nRozliczZaliczke.Maximum = new decimal(new int[] {
            999999999,
            0,
            0,
            131072});
            nRozliczZaliczke.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            131072});
            nRozliczZaliczke.BackColor = System.Drawing.Color.Black;
            nRozliczZaliczke.ForeColor = System.Drawing.Color.Yellow;
            nRozliczZaliczke.Location = new System.Drawing.Point(206,167);
            nRozliczZaliczke.Name = "nRozliczZaliczke";
            nRozliczZaliczke.Size = new System.Drawing.Size(86,20);
            nRozliczZaliczke.TabIndex = 156;
            nRozliczZaliczke.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
            // 
            // receiptLine
            // 
            AcceptButton = pDodaj;
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            AutoSize = true;
            CancelButton = pAnuluj;
            ClientSize = new System.Drawing.Size(432,679);
            Controls.Add(nRozliczZaliczke);
            Controls.Add(cRozliczZaliczke);
            Controls.Add(cPozycjaApteczna);
            Controls.Add(nWartoscPoRefundacji);
            Controls.Add(lWartoscPorefundacji);
            Controls.Add(tNumerRecepty);
            Controls.Add(lNumerRecepty);
            Controls.Add(tTypRecepty);
            Controls.Add(lTypRecepty);
            Controls.Add(tZnizkaWartosciPozycji);
            Controls.Add(lZnizkaWartosci);
            Controls.Add(cUzywaBuforaWycen);
            Controls.Add(cRefundacja);
            Controls.Add(rWylaczZRabatowania);
            Controls.Add(lWaluta);
            Controls.Add(pAnuluj);
            Controls.Add(pDodaj);
            Controls.Add(tOpisCRabatu);
            Controls.Add(lOpisCRabatu);
            Controls.Add(lProcentC);
            Controls.Add(rRabatCProcentowyWartosc);
            Controls.Add(lWalutaC);
            Controls.Add(rRabatCKwotowyWartosc);
            Controls.Add(rNarzutCProcentowy);
            Controls.Add(rNarzutCKwotowy);
            Controls.Add(rRabatCProcentowy);
            Controls.Add(rRabatCKwotowy);
            Controls.Add(rRabatCBrak);
            Controls.Add(tJednostka);
            Controls.Add(mLabel17);
            Controls.Add(nCena);
            Controls.Add(mLabel16);
            Controls.Add(mLabel15);
            Controls.Add(nIlosc);
            Controls.Add(mLabel13);
            Controls.Add(mLabel6);
            Controls.Add(tKomentarz3);
            Controls.Add(mLabel5);
            Controls.Add(tKomentarz2);
            Controls.Add(mLabel4);
            Controls.Add(tKomentarz1);
            Controls.Add(mLabel3);
            Controls.Add(mStawka);
            Controls.Add(mLabel2);
            Controls.Add(tNazwaTowaru);
            Controls.Add(mLabel1);
            FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            Name = "receiptLine";
            StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            FormClosing += new System.Windows.Forms.FormClosingEventHandler(receiptLine_FormClosing);
            Load += new System.EventHandler(receiptLine_Load);
            Controls.SetChildIndex(pClose,0);
            Controls.SetChildIndex(pMax,0);
            Controls.SetChildIndex(pMin,0);
            Controls.SetChildIndex(mLabel1,0);
            Controls.SetChildIndex(tNazwaTowaru,0);
            Controls.SetChildIndex(mLabel2,0);
            Controls.SetChildIndex(mStawka,0);
            Controls.SetChildIndex(mLabel3,0);
            Controls.SetChildIndex(tKomentarz1,0);
            Controls.SetChildIndex(mLabel4,0);
            Controls.SetChildIndex(tKomentarz2,0);
            Controls.SetChildIndex(mLabel5,0);
            Controls.SetChildIndex(tKomentarz3,0);
            Controls.SetChildIndex(mLabel6,0);
            Controls.SetChildIndex(mLabel13,0);
            Controls.SetChildIndex(nIlosc,0);
            Controls.SetChildIndex(mLabel15,0);
            Controls.SetChildIndex(mLabel16,0);
            Controls.SetChildIndex(nCena,0);
            Controls.SetChildIndex(mLabel17,0);
            Controls.SetChildIndex(tJednostka,0);
            Controls.SetChildIndex(rRabatCBrak,0);
            Controls.SetChildIndex(rRabatCKwotowy,0);
            Controls.SetChildIndex(rRabatCProcentowy,0);
            Controls.SetChildIndex(rNarzutCKwotowy,0);
            Controls.SetChildIndex(rNarzutCProcentowy,0);
            Controls.SetChildIndex(rRabatCKwotowyWartosc,0);
            Controls.SetChildIndex(lWalutaC,0);
            Controls.SetChildIndex(rRabatCProcentowyWartosc,0);
            Controls.SetChildIndex(lProcentC,0);
            Controls.SetChildIndex(lOpisCRabatu,0);
            Controls.SetChildIndex(tOpisCRabatu,0);
            Controls.SetChildIndex(pDodaj,0);
            Controls.SetChildIndex(pAnuluj,0);
            Controls.SetChildIndex(lWaluta,0);
            Controls.SetChildIndex(rWylaczZRabatowania,0);
            Controls.SetChildIndex(cRefundacja,0);
            Controls.SetChildIndex(cUzywaBuforaWycen,0);
            Controls.SetChildIndex(lZnizkaWartosci,0);
            Controls.SetChildIndex(tZnizkaWartosciPozycji,0);
            Controls.SetChildIndex(lTypRecepty,0);
            Controls.SetChildIndex(tTypRecepty,0);
            Controls.SetChildIndex(lNumerRecepty,0);
            Controls.SetChildIndex(tNumerRecepty,0);
            Controls.SetChildIndex(lWartoscPorefundacji,0);
            Controls.SetChildIndex(nWartoscPoRefundacji,0);
            Controls.SetChildIndex(cPozycjaApteczna,0);
            Controls.SetChildIndex(cRozliczZaliczke,0);
            Controls.SetChildIndex(nRozliczZaliczke,0);
            ((System.ComponentModel.ISupportInitialize)(nCena)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nIlosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rRabatCProcentowyWartosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(rRabatCKwotowyWartosc)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nWartoscPoRefundacji)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(nRozliczZaliczke)).EndInit();
            ResumeLayout(false);
            PerformLayout();
        }
        #endregion
    }
}
