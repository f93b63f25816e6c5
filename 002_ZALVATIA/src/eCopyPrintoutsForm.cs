/*
 * Collects a reprint request (last invoice, last receipt, or a range picked by report dates or
 * report numbers narrowed by a filter) and either runs it through comm on a worker thread or turns
 * it into a shortcut button on the main window. The CheckedChanged handlers show and hide the date
 * pickers, report-number boxes and filter-number boxes to match the chosen mode. Every print or
 * preview saves the whole selection to the registry key "copyPrint", and Load restores it when
 * settings allow. Invoice options are disabled when comm reports that invoices are unavailable. A
 * hidden key sequence toggles the preview button, and its visibility is kept in the "visto" key.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;

namespace ZALVATIA {

    public partial class eCopyPrintoutsForm : Okno {

        /// <summary>
        /// State of the hidden key sequence read in eCopyPrintoutsForm_KeyDown: flag 1 means P was
        /// pressed, 2 means P then M, 3 means P, M, X.
        /// </summary>
        private bool pokazPrzycisk1;
        private bool pokazPrzycisk2;
        private bool pokazPrzycisk3;

        /// <summary>
        /// Opacity comes from the global settings, so this dialog matches the transparency of the
        /// other windows.
        /// </summary>
        public eCopyPrintoutsForm(Okno owner) : base("Wydruki z kopii elektronicznej", false, false, false, false) {
            InitializeComponent();
            Owner = owner;
            Opacity = MainWnd.ustawienia.nieprzezroczystosc;
        }

        /// <summary>
        /// Handles rWgDat, the date-range mode: it shows the date pickers, relabels the shared
        /// lOd/lDo labels for dates and re-enables the filter group that the last-document handler
        /// disables; on uncheck it hides only the pickers.
        /// </summary>
        private void rWgDat_CheckedChanged(object sender, EventArgs e) {
            if (rWgDat.Checked) {
                data1.Visible = data2.Visible = true;
                lOd.Visible = lDo.Visible = grupaFiltry.Enabled = true;
                lOd.Text = "Od daty";
                lDo.Text = "Do daty";
            } else {
                data1.Visible = data2.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern as rWgDat_CheckedChanged, but for report-number mode: it swaps in the
        /// raportOd/raportDo spinners, which sit at nearly the same position as the date pickers,
        /// and relabels lOd/lDo for numbers.
        /// </summary>
        private void mRadioButton1_CheckedChanged(object sender, EventArgs e) {
            if (rWgNumerow.Checked) {
                raportDo.Visible = raportOd.Visible = true;
                lOd.Text = "Od numeru";
                lDo.Text = "Do numeru";
                lOd.Visible = lDo.Visible = grupaFiltry.Enabled = true;
            } else {
                raportDo.Visible = raportOd.Visible = false;
            }
        }

        /// <summary>
        /// Wired to both rOstatniParagon and rOstatniaFaktura, and runs on check and uncheck alike;
        /// a last-document print takes no range or filter, so the range inputs are hidden and the
        /// filter group is disabled.
        /// </summary>
        private void rOstatniParagon_CheckedChanged(object sender, EventArgs e) {
            raportDo.Visible = raportOd.Visible = lOd.Visible = lDo.Visible = grupaFiltry.Enabled = false;
        }

        /// <summary>
        /// Keeps the filter number range ordered: raising "from" raises the minimum of "to", and
        /// NumericUpDown then lifts a smaller "to" value up to it (from 7 with to 3 gives to 7).
        /// </summary>
        private void rfNumerOd_ValueChanged(object sender, EventArgs e) {
            rfNumerDo.Minimum = rfNumerOd.Value;
        }

        /// <summary>
        /// Shared by the three "z zakresu" filter options; only they use a number range, so the rf
        /// number boxes and labels are visible exactly when one of them is checked.
        /// </summary>
        private void rfParagonyZZakresu_CheckedChanged(object sender, EventArgs e) {
            if (rfParagonyZZakresu.Checked || rfFakturyZZakresu.Checked || rfWydrukiZZakresu.Checked) {
                rfNumerDo.Visible = rfNumerOd.Visible = rflDo.Visible = rflOd.Visible = true;
            } else {
                rfNumerDo.Visible = rfNumerOd.Visible = rflDo.Visible = rflOd.Visible = false;
            }
        }

        private void bDrukuj_Click(object sender, EventArgs e) {
            wykonajWydruk(false);
        }


        /// <summary>
        /// Operation codes stored as the second item of the shortcut data list built in
        /// pDodaj_Click.
        /// </summary>
        public const int ostatniaFaktura = 0;
        public const int ostatniParagon = 1;
        public const int wydrukWgDatNumerow = 2;



        /// <summary>
        /// Called when comm says invoices are not supported; it disables each invoice option and,
        /// if one was checked, moves the choice to its receipt counterpart so a disabled option
        /// never stays selected.
        /// </summary>
        private void ustawPolaFaktury() {
            rOstatniaFaktura.Enabled = false;
            if (rOstatniaFaktura.Checked) {
                rOstatniParagon.Checked = true;
            }
            rfAnulowaneFaktury.Enabled = false;
            if (rfAnulowaneFaktury.Checked) {
                rfAnulowaneParagony.Checked = true;
            }
            rfFakturyZZakresu.Enabled = false;
            if (rfFakturyZZakresu.Checked) {
                rfParagonyZZakresu.Checked = true;
            }
        }


        /// <summary>
        /// Runs the print (podglad false) or the preview (podglad true, text returned in
        /// daneDoPodgladu) for the current selection; it stops quietly when there is no connection
        /// or sprawdzWydruk refuses, and shows an error dialog when comm fails.
        /// </summary>
        private void wykonajWydruk(bool podglad) {
            if (!MainWnd.obiektMain.isConnected()) {
                return;
            }
            bool czyWystawiaFaktury;
            bool wynik = comm.mozeWystawicFakture(out czyWystawiaFaktury);
            if (!wynik) {
                new blad(this, constants.getErrorCode()).ShowDialog();
                return;
            }
            // Invoice options are checked against the device's reply here as well as in Load,
            // because Load only checks when a connection exists at startup.
            if (!czyWystawiaFaktury) {
                if (rOstatniaFaktura.Checked || rfAnulowaneFaktury.Checked || rfFakturyZZakresu.Checked) {
                    new blad(this, constants.getErrorCode(constants.errFunctionNotAvailable)).ShowDialog();
                    ustawPolaFaktury();
                    return;
                }
            }

            // Serialises the selection as "|"-separated entries, each a one-character prefix plus
            // a value, for example "!A|@2024.3.5|#2024.3.7|$1|%1|=P|^1|*1";
            // eCopyPrintoutsForm_Load parses the same prefixes.
            string dane = "";
            // Only direct children are scanned here, so this picks up the A–D mode tags; the
            // filter radios live in grupaFiltry and are written with "=" below.
            foreach (Control c in Controls) {
                if (c is mRadioButton && (c as mRadioButton).Checked) {
                    dane += "!" + c.Tag + "|";
                }
            }
            DateTime d = data1.Value;
            dane += "@" + d.Year + "." + d.Month + "." + d.Day + "|";

            d = data2.Value;
            dane += "#" + d.Year + "." + d.Month + "." + d.Day + "|";

            dane += "$" + raportOd.Value + "|";
            dane += "%" + raportDo.Value + "|";

            foreach (Control c in grupaFiltry.Controls) {
                if (c is mRadioButton && (c as mRadioButton).Checked) {
                    dane += "=" + c.Tag + "|";
                }
            }

            dane += "^" + rfNumerOd.Value + "|";
            // The last entry has no trailing "|", so Split in Load yields no empty final element.
            dane += "*" + rfNumerDo.Value;

            // The selection is saved before the connection is checked again, so it is kept even
            // when the print does not start.
            rejestr.zapisRejestru("copyPrint", dane);
            if (!MainWnd.obiektMain.isConnected()) {
                return;
            }
            // typOperacji codes: 0/1 last invoice preview/print, 2/3 last receipt preview/print,
            // 4/5 range preview/print; the switch in the worker thread maps each to a comm call.
            int typOperacji = 0;
            string dataNumerOd = "";
            string dataNumerDo = "";
            byte typDanych = 0;
            byte typWydruku = 0;
            wynik = false;
            daneDoPodgladu = "";

            if (rOstatniaFaktura.Checked) {
                if (podglad) {
                    typOperacji = 0;
                } else {
                    typOperacji = 1;
                }
            } else if (rOstatniParagon.Checked) {
                if (podglad) {
                    typOperacji = 2;
                } else {
                    typOperacji = 3;
                }
            } else {
                // typDanych 0 means the range is given by dates, 1 by report numbers; dates are
                // passed as three correctData pieces joined without separators.
                typDanych = 0;
                if (rWgNumerow.Checked) {
                    typDanych = 1;
                    dataNumerOd = raportOd.Value.ToString();
                    dataNumerDo = raportDo.Value.ToString();
                } else {
                    dataNumerOd = constants.correctData(data1.Value.Year) + constants.correctData(data1.Value.Month) + constants.correctData(data1.Value.Day);
                    dataNumerDo = constants.correctData(data2.Value.Year) + constants.correctData(data2.Value.Month) + constants.correctData(data2.Value.Day);
                }

                // typWydruku stays 0 when rfRaporty is checked, since that option has no branch;
                // the codes are not in radio order (anulowane faktury is 4, anulowane paragony 3),
                // and pDodaj_Click repeats the same mapping, so both must change together.
                typWydruku = 0;

                if (rfWydrukiNiefiskalne.Checked) {
                    typWydruku = 1;
                } else if (rfWydrukiFiskalne.Checked) {
                    typWydruku = 2;
                } else if (rfAnulowaneFaktury.Checked) {
                    typWydruku = 4;
                } else if (rfAnulowaneParagony.Checked) {
                    typWydruku = 3;
                } else if (rfParagonyZZakresu.Checked) {
                    typWydruku = 5;
                } else if (rfFakturyZZakresu.Checked) {
                    typWydruku = 6;
                } else if (rfWydrukiZZakresu.Checked) {
                    typWydruku = 7;
                } else if (rfWszystkieWydruki.Checked) {
                    typWydruku = 10;
                }

                if (podglad) {
                    typOperacji = 4;
                } else {
                    typOperacji = 5;
                }
            }
            // Captured as strings outside the thread so the worker does not read the controls.
            string numerFOd = rfNumerOd.Value.ToString();
            string numerFDo = rfNumerDo.Value.ToString();
            // opEnd is cleared before the worker starts and set true when its comm call returns;
            // wynik and daneDoPodgladu are written by the worker and read below after pokazSplash
            // returns.
            comm.opEnd = false;
            if (MainWnd.obiektMain.sprawdzWydruk()) {
                Thread tOpZeliniarka = new Thread(() => {
                    switch (typOperacji) {
                        case 0:
                            wynik = comm.drukujOstatniDokumentPodglad(comm.typFaktura, ref daneDoPodgladu);
                            break;
                        case 1:
                            wynik = comm.drukujOstatniDokument(comm.typFaktura);
                            break;
                        case 2:
                            wynik = comm.drukujOstatniDokumentPodglad(comm.typParagon, ref daneDoPodgladu);
                            break;
                        case 3:
                            wynik = comm.drukujOstatniDokument(comm.typParagon);
                            break;
                        case 4:
                            wynik = comm.drukujKopieWgDatNumerowPodglad(typDanych, dataNumerOd, dataNumerDo, typWydruku, numerFOd, numerFDo, ref daneDoPodgladu);
                            break;
                        case 5:
                            wynik = comm.drukujKopieWgDatNumerow(typDanych, dataNumerOd, dataNumerDo, typWydruku, numerFOd, numerFDo);
                            break;
                    }
                    comm.opEnd = true;
                });
                tOpZeliniarka.Start();
                MainWnd.obiektMain.pokazSplash(this);
            } else {
                return;
            }
            // After a real print the code waits one second, then waitForPrintToEnd, and shows the
            // success message only when that wait reported OK and the settings ask for
            // confirmation.
            if (wynik) {
                if (!podglad) {
                    Thread.Sleep(1000);
                    MainWnd.obiektMain.waitForPrintToEnd();
                    if (MainWnd.obiektMain.waitingForPrintOK && MainWnd.ustawienia.potwierdzajZapis) {
                        new info(this, "Wydruk zakończono poprawnie", 0).ShowDialog();
                    }
                }
            } else {
                new blad(this, constants.getErrorCode()).ShowDialog();
            }
        }

        /// <summary>
        /// Same ordering rule as rfNumerOd_ValueChanged, for the report-number range.
        /// </summary>
        private void raportOd_ValueChanged(object sender, EventArgs e) {
            raportDo.Minimum = raportOd.Value;
        }

        /// <summary>
        /// Shows the preview button if the "visto" key holds V, restores the saved selection when
        /// odtwarzajDane is set, and then, if already connected, disables invoice options the
        /// device does not support.
        /// </summary>
        private void eCopyPrintoutsForm_Load(object sender, EventArgs e) {
            string vis = rejestr.odczytRejestru("visto");
            if (vis == V) {
                bPodglad.Visible = true;
            }

            if (MainWnd.ustawienia.odtwarzajDane) {
                try {
                    string dane = rejestr.odczytRejestru("copyPrint");
                    if (dane != "") {
                        // Each entry is dispatched on its first character; unknown prefixes are
                        // ignored, and an empty segment makes Substring throw, which the catch
                        // below logs.
                        string[] wartosci = dane.Split('|');
                        string[] dataPrzed;
                        foreach (string w in wartosci) {
                            // Setting Checked on a radio fires the handlers above, so restoring
                            // "!" and "=" entries also restores the matching visibility of inputs.
                            string val = w.Substring(1);
                            switch (w.Substring(0, 1)) {
                                case "!":
                                    foreach (Control c in Controls) {
                                        if (c is mRadioButton && (string)c.Tag == val) {
                                            (c as mRadioButton).Checked = true;
                                        }
                                    }
                                    break;
                                case "@":
                                    dataPrzed = val.Split('.');
                                    data1.Value = new DateTime(int.Parse(dataPrzed[0]), int.Parse(dataPrzed[1]), int.Parse(dataPrzed[2]));
                                    break;
                                case "#":
                                    dataPrzed = val.Split('.');
                                    data2.Value = new DateTime(int.Parse(dataPrzed[0]), int.Parse(dataPrzed[1]), int.Parse(dataPrzed[2]));
                                    break;
                                case "$":
                                    // "$" is applied before "%", so raportOd_ValueChanged has
                                    // already raised raportDo.Minimum; a saved "%" below that
                                    // minimum makes NumericUpDown throw, and every later entry is
                                    // then skipped by the catch.
                                    raportOd.Value = int.Parse(val);
                                    break;
                                case "%":
                                    raportDo.Value = int.Parse(val);
                                    break;
                                case "=":
                                    foreach (Control c in grupaFiltry.Controls) {
                                        if (c is mRadioButton && (string)c.Tag == val) {
                                            (c as mRadioButton).Checked = true;
                                        }
                                    }
                                    break;
                                case "^":
                                    rfNumerOd.Value = int.Parse(val);
                                    break;
                                case "*":
                                    rfNumerDo.Value = int.Parse(val);
                                    break;
                            }
                        }
                    }
                } catch (Exception ex) {
                    fileFunctions.loguj(ex.ToString());
                }
            }

            // Skipped when not connected; on a comm error the dialog is shown and the invoice
            // options stay enabled.
            if (MainWnd.polaczonyZKasa) {
                bool czyWystawiaFaktury;
                if (!comm.mozeWystawicFakture(out czyWystawiaFaktury)) {
                    new blad(this, constants.getErrorCode()).ShowDialog();
                    return;
                }
                if (!czyWystawiaFaktury) {
                    fileFunctions.loguj("Kopia - brak obsługi faktur");
                    ustawPolaFaktury();
                }
            }
        }
        /// <summary>
        /// Value compared with the "visto" registry entry in Load and written there by the F12
        /// toggle.
        /// </summary>
        const string V = "a333";
        /// <summary>
        /// Builds the shortcut data list: 1, then an operation code, then either a description or,
        /// for range prints, typDanych, from, to, typWydruku, filter from, filter to and a
        /// description, in the order panBut reads them.
        /// </summary>
        private void pDodaj_Click(object sender, EventArgs e) {
            List<object> dane = new List<object>();

            dane.Add(1);

            if (rOstatniaFaktura.Checked) {
                dane.Add(ostatniaFaktura);
                dane.Add("Wydruk ostatniej faktury");
            } else if (rOstatniParagon.Checked) {
                dane.Add(ostatniParagon);
                dane.Add("Wydruk ostatniego paragonu");
            } else {
                dane.Add(wydrukWgDatNumerow);
                var opis = "Wydruk z kopii ";
                string dataNumerOd = "";
                string dataNumerDo = "";
                byte typDanych = 0;


                byte typWydruku = 0;

                // The from/to values are built as in wykonajWydruk so a shortcut repeats the same
                // comm arguments; only opis adds human-readable text.
                if (rWgNumerow.Checked) {
                    typDanych = 1;
                    dataNumerOd = raportOd.Value.ToString();
                    dataNumerDo = raportDo.Value.ToString();
                    opis += "wg numerów raportów od " + dataNumerOd + " do " + dataNumerDo;
                } else {
                    dataNumerOd = constants.correctData(data1.Value.Year) + constants.correctData(data1.Value.Month) + constants.correctData(data1.Value.Day);
                    dataNumerDo = constants.correctData(data2.Value.Year) + constants.correctData(data2.Value.Month) + constants.correctData(data2.Value.Day);
                    string opisDo1 = "20" + constants.correctData(data1.Value.Year) + "/" + constants.correctData(data1.Value.Month) + "/" + constants.correctData(data1.Value.Day);
                    string opisDo2 = "20" + constants.correctData(data2.Value.Year) + "/" + constants.correctData(data2.Value.Month) + "/" + constants.correctData(data2.Value.Day);
                    opis += "wg dat raportów od " + opisDo1 + " do " + opisDo2;
                }

                if (rfWydrukiNiefiskalne.Checked) {
                    typWydruku = 1;
                } else if (rfWydrukiFiskalne.Checked) {
                    typWydruku = 2;
                } else if (rfAnulowaneFaktury.Checked) {
                    typWydruku = 4;
                } else if (rfAnulowaneParagony.Checked) {
                    typWydruku = 3;
                } else if (rfParagonyZZakresu.Checked) {
                    typWydruku = 5;
                } else if (rfFakturyZZakresu.Checked) {
                    typWydruku = 6;
                } else if (rfWydrukiZZakresu.Checked) {
                    typWydruku = 7;
                } else if (rfWszystkieWydruki.Checked) {
                    typWydruku = 10;
                }
                // Describes the filter for the button label; for range filters 5–7 the filter
                // numbers are added, for example ", paragony od nr 3 do nr 9".
                switch (typWydruku) {
                    case 0:
                        opis += ", raporty dobowe";
                        break;
                    case 1:
                        opis += ", wydruki niefiskalne";
                        break;
                    case 2:
                        opis += ", wydruki fiskalne";
                        break;
                    case 4:
                        opis += ", anulowane faktury";
                        break;
                    case 3:
                        opis += ", anulowane paragony";
                        break;
                    case 5:
                        opis += ", paragony od nr " + rfNumerOd.Value + " do nr " + rfNumerDo.Value;
                        break;
                    case 6:
                        opis += ", faktury od nr " + rfNumerOd.Value + " do nr " + rfNumerDo.Value;
                        break;
                    case 7:
                        opis += ", wydruki od nr " + rfNumerOd.Value + " do nr " + rfNumerDo.Value;
                        break;
                    case 10:
                        opis += ", wszystkie wydruki";
                        break;
                }

                dane.Add(typDanych);
                dane.Add(dataNumerOd);
                dane.Add(dataNumerDo);
                dane.Add(typWydruku);
                dane.Add(rfNumerOd.Value.ToString());
                dane.Add(rfNumerDo.Value.ToString());
                dane.Add(opis);
            }
            // The button is placed on the main window below its top 25-pixel strip and brought to
            // the front of its z-order so other controls do not cover it.
            panBut p = new panBut(MainWnd.obiektMain, -1, MainWnd.obiektMain.Size.Width, MainWnd.obiektMain.Size.Height - 25, new Point(20, 20), new Size(70, 70), MainWnd.obiektMain.activeDesktop(), dane);
            p.Location = new Point(0, 25);
            MainWnd.obiektMain.Controls.Add(p);
            MainWnd.obiektMain.Controls.SetChildIndex(p, 0);
        }

        /// <summary>
        /// F1 opens the help topic; the other keys drive the hidden sequence P, M, X, F12, which
        /// needs KeyPreview (set in the designer) to see keys aimed at child controls.
        /// </summary>
        private void eCopyPrintoutsForm_KeyDown(object sender, KeyEventArgs e) {
            if (e.KeyCode == Keys.F1) {
                Help.ShowHelp(this, "stampa.chm", HelpNavigator.Topic, "1.htm#NODO45");
            }
            // States are checked from the highest down, so one key press moves the sequence
            // forward at most one step; any key that does not fit resets it.
            if (pokazPrzycisk3) {
                if (e.KeyCode == Keys.F12) {
                    bPodglad.Visible = !bPodglad.Visible;
                    if (bPodglad.Visible) {
                        // Persisting the toggle lets Load show the button again in later sessions.
                        rejestr.zapisRejestru("visto", V);
                    } else {
                        rejestr.usunKlucz("visto");
                    }
                }
                pokazPrzycisk1 = pokazPrzycisk2 = pokazPrzycisk3 = false;
            }
            if (pokazPrzycisk2) {
                if (e.KeyCode == Keys.X) {
                    pokazPrzycisk3 = true;
                }
                pokazPrzycisk1 = pokazPrzycisk2 = false;
            }
            if (pokazPrzycisk1) {
                if (e.KeyCode == Keys.M) {
                    pokazPrzycisk2 = true;
                }
                pokazPrzycisk1 = pokazPrzycisk3 = false;
            }
            // P always restarts the sequence, even in the middle of one.
            if (e.KeyCode == Keys.P) {
                pokazPrzycisk1 = true;
                pokazPrzycisk2 = pokazPrzycisk3 = false;
            }
        }

        /// <summary>
        /// Filled by the preview comm calls in the worker thread and cleared by wykonajWydruk
        /// before a new operation starts.
        /// </summary>
        string daneDoPodgladu = "";
        private void bPodglad_Click(object sender, EventArgs e) {
            wykonajWydruk(true);
            // The viewer opens only when text came back; Activate then returns focus to this
            // dialog after the splash and viewer windows.
            if (!String.IsNullOrEmpty(daneDoPodgladu)) {
                new textViewer(this, "Podgląd wydruku", daneDoPodgladu).ShowDialog();
            }
            Activate();
        }
        
    }
}
