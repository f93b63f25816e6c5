/*
 * Lets the user choose a periodic report by type and by range (whole, dates, numbers, a month or
 * the previous month), then prints it on the connected device or adds it to the desktop as a
 * shortcut. The report can be plain, or a settlement report when the form is built with a
 * printer's unique number. The radio handlers show only the inputs the chosen range needs and
 * disable ranges that an event report cannot use. ustawPola hides report types the device does not
 * offer. Each print stores the choices as a '|'-separated string under perR or perRR, and the Load
 * handler parses it back when the odtwarzajDane setting is on. Printing runs the comm report call
 * on a worker thread and pumps UI messages until comm.opEnd turns true.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;

namespace ZALVATIA
{
    public partial class periodicReportForm : Okno
    {
        /// <summary>
        /// Scope codes 0 to 4, in the order whole, by dates, by numbers, monthly, previous month;
        /// the values match the range code that pDodaj_Click puts second in the shortcut list.
        /// </summary>
        public const int raportCalosci = 0;
        public const int raportWgDat = 1;
        public const int raportWgNumerow = 2;
        public const int raportMiesieczny = 3;
        public const int raportZaPoprzedniMiesiac = 4;

        /// <summary>
        /// True only when the second constructor is used; it selects the perRR registry key, the r1
        /// prefix, the unique-number check and the settlement flag passed to each comm report call.
        /// </summary>
        private bool raportRozliczeniowy = false;
        /// <summary>
        /// Unique number of the printer the settlement report was opened for; pDrukuj_Click refuses
        /// to print when a writable printer with a different number is attached.
        /// </summary>
        private string numerUnikatowy = "";

        public periodicReportForm(Okno owner) : base("Raport okresowy", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = MainWnd.ustawienia.nieprzezroczystosc;
        }

        /// <summary>
        /// Settlement variant: on top of the plain setup it stores the expected printer number and
        /// switches scaling to DPI at 96 dpi.
        /// </summary>
        public periodicReportForm(Okno owner, string numerUnikatowy) : base("Raport rozliczeniowy", false, false, false, false)
        {
            InitializeComponent();
            Owner = owner;
            Opacity = MainWnd.ustawienia.nieprzezroczystosc;
            this.numerUnikatowy = numerUnikatowy;
            AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
            AutoScaleMode = AutoScaleMode.Dpi;
            raportRozliczeniowy = true;
        }

        /// <summary>
        /// Shows the start and end date pickers and their labels while by-dates is checked; on
        /// leaving it, those pickers and the month picker are hidden.
        /// </summary>
        private void rWgDat_CheckedChanged(object sender, EventArgs e)
        {
            if (rWgDat.Checked)
            {
                datap.Visible = datak.Visible = lOd.Visible = lDo.Visible = true;
            }
            else
            {
                datap.Visible = datak.Visible = dtMiesieczny.Visible = false;
            }
        }

        /// <summary>
        /// Same pattern for the by-numbers range, with the r1 and r2 number boxes as start and end.
        /// </summary>
        private void rWgNumerow_CheckedChanged(object sender, EventArgs e)
        {
            if (rWgNumerow.Checked)
            {
                r1.Visible = r2.Visible = lOd.Visible = lDo.Visible = true;
            }
            else
            {
                r1.Visible = r2.Visible = dtMiesieczny.Visible = false;
            }
        }

        /// <summary>
        /// Wired to both the whole-range and previous-month buttons, neither of which takes
        /// parameters, so every range input and label is hidden on any change.
        /// </summary>
        private void rCalosci_CheckedChanged(object sender, EventArgs e)
        {
            r1.Visible = r2.Visible = lOd.Visible = lDo.Visible = datak.Visible = datap.Visible = dtMiesieczny.Visible = false;
        }

        /// <summary>
        /// Serialises the choices, validates the device, picks the report type and starts the
        /// matching comm call on a worker thread, then waits for it and shows the outcome.
        /// </summary>
        private void pDrukuj_Click(object sender, EventArgs e)
        {
            string wyn;
            if (raportRozliczeniowy)
            {
                wyn = "r1";
            } else
            {
                wyn = "r0";
            }
            // The s segment gets one digit per checked type button: 1 detailed, 0 short, 2
            // checksums, 3 to 5 the event reports; the Load handler reads them back with the same
            // mapping.
            wyn += "|s";
            if (rRaportSzczegolowy.Checked)
            {
                wyn += "1";
            }
            if (rRaportSkrocony.Checked)
            {
                wyn += "0";
            }
            if (rRaportSumKontrolnych.Checked)
            {
                wyn += "2";
            }
            if (rZdarzenLaczny.Checked)
            {
                wyn += "3";
            }
            if (rZdarzenProgramowanie.Checked)
            {
                wyn += "4";
            }
            if (rZdarzenAwaryjne.Checked)
            {
                wyn += "5";
            }
            // The t segment holds the Tag letter of the checked range button, a to e as set in the
            // designer.
            foreach (Control cn in grupaOpcje.Controls)
            {
                if (cn is mRadioButton && (cn as mRadioButton).Checked)
                    wyn += "|t" + cn.Tag;
            }
            // Every field is written whatever range is chosen, so a saved string always carries
            // both numbers, both dates as unpadded year.month.day and the month as year.month,
            // e.g. r0|s1|ta|!1|@1|#Y.M.D|$Y.M.D|%Y.M.
            wyn += "|!" + r1.Text +
                "|@" + r2.Text +
                "|#" + datap.Value.Year.ToString() + "." + datap.Value.Month.ToString() + "." + datap.Value.Day.ToString() +
                "|$" + datak.Value.Year.ToString() + "." + datak.Value.Month.ToString() + "." + datak.Value.Day.ToString() +
                "|%" + dtMiesieczny.Value.Year.ToString() + "." + dtMiesieczny.Value.Month.ToString();
            // Saved before any device check, so the choices are kept even when printing is refused
            // below.
            if (raportRozliczeniowy)
            {
                rejestr.zapisRejestru("perRR", wyn);
            } else
            {
                rejestr.zapisRejestru("perR", wyn);
            }

            bool wynik = false;

            bool rozliczeniowy = false;

            try
            {
                // Every return inside the try still runs the finally block, which reactivates this
                // form.
                if (!MainWnd.obiektMain.isConnected()) return;

                // Event reports need an online printer, and the checksum report is refused on
                // zetaLubD10 or online printers; in those cases ustawPola first hides the
                // unavailable options, falling back to detailed, and the user is told the function
                // is unavailable.
                if (!comm.tojestDrukarkaOnline() && (rZdarzenProgramowanie.Checked || rZdarzenLaczny.Checked || rZdarzenAwaryjne.Checked) ||
                    (comm.zetaLubD10() || comm.tojestDrukarkaOnline()) && rRaportSumKontrolnych.Checked)
                {
                    ustawPola();
                    MainWnd.obiektMain.bladFunkcjaNiedostepna();
                    return;
                }

                ustawPola();

                if (MainWnd.obiektMain.errNiefiskalna()) return;
                if (!MainWnd.obiektMain.sprawdzWydruk()) return;

                comm.opEnd = false;

                if (raportRozliczeniowy)
                {
                    // In read-only mode the unique-number match is skipped; otherwise a different
                    // attached printer aborts the settlement report.
                    comm.sprawdzTylkoOdczyt();
                    if (!comm.tylkoOdczyt && !numerUnikatowy.Equals(comm.podlaczonaDrukarka.numerUnikatowy))
                    {
                        (new blad(this, "Podłączono inną drukarkę!")).ShowDialog();
                        return;
                    }

                    // Requires a unique number of at least 12 characters and a clock string of at
                    // least 6, or Substring throws; characters 4 to 11 of the number and the first
                    // six of the clock reading go to ustawRozliczeniowy.
                    string dz = comm.odczytZegara();
                    comm.ustawRozliczeniowy(comm.podlaczonaDrukarka.numerUnikatowy.Substring(4, 8), dz.Substring(0, 6));
                    rozliczeniowy = true;
                }

                // Detailed is the default; the else-if chain takes the first checked type, in the
                // same order pDodaj_Click uses.
                byte typ = comm.r_okresowyszczegolowy;

                if (rRaportSkrocony.Checked) typ = comm.r_okresowyskrocony;
                else if (rRaportSumKontrolnych.Checked) typ = comm.r_sumkontrolnych;
                else if (rZdarzenLaczny.Checked) typ = comm.r_zdarzenLaczny;
                else if (rZdarzenProgramowanie.Checked) typ = comm.r_zdarzenProgramowanie;
                else if (rZdarzenAwaryjne.Checked) typ = comm.r_zdarzenAwaryjne;

                // Reset again just before the worker starts, because the wait loop below ends only
                // when comm.opEnd is true.
                comm.opEnd = false;

                if (rCalosci.Checked)
                {
                    // Each lambda assigns the captured wynik on the worker thread; the UI thread
                    // reads it only after the wait loop has ended.
                    new Thread(() =>
                    {
                        wynik = comm.raportOkresowyCalosci(typ, rozliczeniowy);
                    }).Start();
                }
                else if (rWgDat.Checked)
                {
                    // Both dates are built from correctData of year, month and day, in that order,
                    // before the worker thread starts.
                    string d1 = constants.correctData(datap.Value.Year) + constants.correctData(datap.Value.Month) + constants.correctData(datap.Value.Day);
                    string d2 = constants.correctData(datak.Value.Year) + constants.correctData(datak.Value.Month) + constants.correctData(datak.Value.Day);
                    new Thread(() =>
                    {
                        wynik = comm.raportOkresowyWgDat(typ, d1, d2, rozliczeniowy);
                    }).Start();
                }
                else if (rWgNumerow.Checked)
                {
                    new Thread(() =>
                    {
                        wynik = comm.raportOkresowyWgNumerow(typ, r1.Value.ToString(), r2.Value.ToString(), rozliczeniowy);
                    }).Start();
                }
                else if (rMiesieczny.Checked)
                {
                    new Thread(() =>
                    {
                        wynik = comm.raportMiesieczny(typ, constants.correctData(dtMiesieczny.Value.Year) +
                            constants.correctData(dtMiesieczny.Value.Month), rozliczeniowy);
                    }).Start();
                }
                else if (rPoprzedniMiesiac.Checked)
                {
                    new Thread(() =>
                    {
                        wynik = comm.raportPoprzedniMiesiac(typ, rozliczeniowy);
                    }).Start();
                }

                // The splash appears once the worker is running, and the loop below keeps the UI
                // responsive by pumping messages every 200 ms.
                MainWnd.obiektMain.pokazSplash(this);

                while (!comm.opEnd)
                {
                    Application.DoEvents();
                    Thread.Sleep(200);
                }

                // On success, printers that are not online get one extra second before
                // waitForPrintToEnd; printer type 181 then shows comm.wyjscieRaportu in a text
                // viewer, while other types show a confirmation only when waitingForPrintOK and
                // the potwierdzajZapis setting are both true.
                if (wynik)
                {
                    if (!comm.tojestDrukarkaOnline())
                    {
                        Thread.Sleep(1000);
                    }
                    MainWnd.obiektMain.waitForPrintToEnd();

                    if (comm.podlaczonaDrukarka.typDrukarki == 181)
                    {
                        (new textViewer(this, "Raport z drukarki", comm.wyjscieRaportu)).ShowDialog();
                    }
                    else if (MainWnd.obiektMain.waitingForPrintOK && MainWnd.ustawienia.potwierdzajZapis)
                        (new info(this, "Raport został wydrukowany", 0)).ShowDialog();

                }
                else
                {
                    (new blad(this, constants.getErrorCode())).ShowDialog();
                }
            }
            finally
            {
                // Brings the form back to the front after the splash and any dialogs, on every
                // exit path.
                Activate();
            }
        }

        /// <summary>
        /// Keeps the end number at or above the start: with r1 at 5, r2 cannot be set below 5.
        /// </summary>
        private void r1_ValueChanged(object sender, EventArgs e)
        {
            r2.Minimum = r1.Value;
        }

        /// <summary>
        /// The month picker follows the monthly button; when that button is checked, the date and
        /// number inputs and their labels are hidden.
        /// </summary>
        private void rMiesieczny_CheckedChanged(object sender, EventArgs e)
        {
            dtMiesieczny.Visible = rMiesieczny.Checked;
            if (rMiesieczny.Checked)
            {
                r1.Visible = r2.Visible = datak.Visible = datap.Visible = lOd.Visible = lDo.Visible = false;
            }
        }

        /// <summary>
        /// Acts only when MainWnd.polaczonyZKasa is set. It hides the checksum type on zetaLubD10
        /// or online printers and the event types on printers that are not online. A selection that
        /// became hidden is moved back to detailed, so no hidden button stays checked.
        /// </summary>
        private void ustawPola()
        {
            if (MainWnd.polaczonyZKasa)
            {
                if (comm.zetaLubD10() || comm.tojestDrukarkaOnline())
                {
                    rRaportSumKontrolnych.Visible = false;
                }
                if (!comm.tojestDrukarkaOnline())
                {
                    lRaportZdarzeń.Visible = rZdarzenLaczny.Visible = rZdarzenProgramowanie.Visible = rZdarzenAwaryjne.Visible = false;
                }
                if (rZdarzenAwaryjne.Checked && !rZdarzenAwaryjne.Visible) rRaportSzczegolowy.Checked = true;
                if (rZdarzenLaczny.Checked && !rZdarzenLaczny.Visible) rRaportSzczegolowy.Checked = true;
                if (rZdarzenProgramowanie.Checked && !rZdarzenProgramowanie.Visible) rRaportSzczegolowy.Checked = true;
                if (rRaportSumKontrolnych.Checked && !rRaportSumKontrolnych.Visible) rRaportSzczegolowy.Checked = true;
            }
        }

        /// <summary>
        /// Device limits are applied first, so restored type digits can check only buttons that are
        /// still visible.
        /// </summary>
        private void periodicReportForm_Load(object sender, EventArgs e)
        {
            ustawPola();

            if (MainWnd.ustawienia.odtwarzajDane)
            {
                string wart = "", k = "";
                if (raportRozliczeniowy)
                {
                    k = rejestr.odczytRejestru("perRR");
                } else
                {
                    k = rejestr.odczytRejestru("perR");
                }
                // An empty string means nothing was saved, and the form keeps its designer
                // defaults.
                if (k != "")
                {
                    // A malformed segment throws out of the loop; it is logged together with that
                    // segment's value, and the fields already applied stay set.
                    try
                    {
                        // Segments are applied in stored order; the ! start number comes before
                        // the @ end number, so r2's minimum has already been raised when r2 is
                        // set.
                        foreach (string identyf in k.Split(new char[1] { '|' }))
                        {
                            wart = identyf.Substring(1);
                            switch (identyf[0])
                            {
                                case 'r':
                                    // A string saved by the other report mode ends the restore
                                    // with return, which also skips the settlement adjustments at
                                    // the end of this handler.
                                    if ((raportRozliczeniowy && wart == "1") || (!raportRozliczeniowy && wart == "0")) continue;
                                    return;
                                case 's':
                                    // Any digit other than 0 first selects detailed, so a checksum
                                    // or event digit whose button is hidden falls back to
                                    // detailed.
                                    if (wart.Equals("0"))
                                        rRaportSkrocony.Checked = true;
                                    else
                                        rRaportSzczegolowy.Checked = true;
                                    if (rRaportSumKontrolnych.Visible && wart.Equals("2"))
                                        rRaportSumKontrolnych.Checked = true;
                                    if (rZdarzenLaczny.Visible && wart.Equals("3"))
                                        rZdarzenLaczny.Checked = true;
                                    if (rZdarzenProgramowanie.Visible && wart.Equals("4"))
                                        rZdarzenProgramowanie.Checked = true;
                                    if (rZdarzenAwaryjne.Visible && wart.Equals("5"))
                                        rZdarzenAwaryjne.Checked = true;
                                    continue;
                                case 't':
                                    foreach (Control cn in grupaOpcje.Controls)
                                    {
                                        // Checks the range button whose Tag equals the stored
                                        // letter; that raises its CheckedChanged handler, which
                                        // shows the matching inputs.
                                        if (cn is mRadioButton && (string)cn.Tag == wart)
                                            (cn as mRadioButton).Checked = true;
                                    }
                                    continue;
                                case '!':
                                    r1.Value = int.Parse(wart);
                                    continue;
                                case '@':
                                    r2.Value = int.Parse(wart);
                                    continue;
                                case '#':
                                    string[] ss = wart.Split('.');
                                    datap.Value = new DateTime(int.Parse(ss[0]), int.Parse(ss[1]), int.Parse(ss[2]));
                                    continue;
                                case '$':
                                    ss = wart.Split('.');
                                    datak.Value = new DateTime(int.Parse(ss[0]), int.Parse(ss[1]), int.Parse(ss[2]));
                                    continue;
                                case '%':
                                    ss = wart.Split('.');
                                    // Only year and month are stored, so the day is fixed to 1.
                                    dtMiesieczny.Value = new DateTime(int.Parse(ss[0]), int.Parse(ss[1]), 1);
                                    continue;
                            };
                        }
                    }
                    catch (Exception ex)
                    { fileFunctions.loguj(ex.ToString() + ":: " + wart); }
                }
            }

            // In settlement mode, printers that are not online can print only the detailed type,
            // so both type buttons are hidden with detailed checked; online printers lose the
            // monthly ranges and fall back to whole. In both cases the shortcut button and the
            // checksum and event types are hidden.
            if (raportRozliczeniowy)
            {
                if (!comm.tojestDrukarkaOnline())
                {
                    rRaportSzczegolowy.Checked = true;
                    rRaportSkrocony.Visible = rRaportSzczegolowy.Visible = false;
                }
                else
                {
                    rPoprzedniMiesiac.Enabled = rMiesieczny.Enabled = false;
                    if (rPoprzedniMiesiac.Checked || rMiesieczny.Checked) rCalosci.Checked = true;
                }

                pDodaj.Visible = lRaportZdarzeń.Visible = rRaportSumKontrolnych.Visible = rZdarzenAwaryjne.Visible =
                    rZdarzenLaczny.Visible = rZdarzenProgramowanie.Visible = false;
            }


        }

        /// <summary>
        /// Builds the parameter list for a desktop shortcut button: a leading 0, the range code,
        /// the report type, the range arguments in the form the comm calls take, and a caption. A
        /// detailed whole-range report, for example, gives [0, 0, typ, "Raport okresowy szczegółowy
        /// całości"].
        /// </summary>
        private void pDodaj_Click(object sender, EventArgs e)
        {
            List<object> sr = new List<object>();
            sr.Add(0);

            byte typ = comm.r_okresowyszczegolowy;

            if (rRaportSkrocony.Checked) typ = comm.r_okresowyskrocony;
            else if (rRaportSumKontrolnych.Checked) typ = comm.r_sumkontrolnych;
            else if (rZdarzenLaczny.Checked) typ = comm.r_zdarzenLaczny;
            else if (rZdarzenProgramowanie.Checked) typ = comm.r_zdarzenProgramowanie;
            else if (rZdarzenAwaryjne.Checked) typ = comm.r_zdarzenAwaryjne;

            string rodzaj = "szczegółowy";

            if (rRaportSkrocony.Checked) rodzaj = "skrócony";
            else if (rRaportSumKontrolnych.Checked) rodzaj = "sum kontrolnych";
            else if (rZdarzenLaczny.Checked) rodzaj = "zdarzeń łączny";
            else if (rZdarzenProgramowanie.Checked) rodzaj = "zdarzeń programowanie";
            else if (rZdarzenAwaryjne.Checked) rodzaj = "zdarzeń awaryjne";

            if (rCalosci.Checked)
            {
                sr.Add(0);
                sr.Add(typ);
                sr.Add("Raport okresowy " + rodzaj + " całości");
            }
            else if (rWgDat.Checked)
            {
                sr.Add(1);
                string d1 = constants.correctData(datap.Value.Year) + constants.correctData(datap.Value.Month) + constants.correctData(datap.Value.Day);
                string d2 = constants.correctData(datak.Value.Year) + constants.correctData(datak.Value.Month) + constants.correctData(datak.Value.Day);
                sr.Add(typ);
                sr.Add(d1);
                sr.Add(d2);
                // Captions put "20" before correctData of the year and join the parts with
                // slashes; the d1 and d2 values added above keep the form the comm calls use.
                string dop1 = "20" + constants.correctData(datap.Value.Year) + "/" + constants.correctData(datap.Value.Month) + "/" + constants.correctData(datap.Value.Day);
                string dop2 = "20" + constants.correctData(datak.Value.Year) + "/" + constants.correctData(datak.Value.Month) + "/" + constants.correctData(datak.Value.Day);
                sr.Add("Raport okresowy " + rodzaj + " wg dat od " + dop1 + " do " + dop2);
            }
            else if (rWgNumerow.Checked)
            {
                sr.Add(2);
                sr.Add(typ);
                sr.Add(r1.Value.ToString());
                sr.Add(r2.Value.ToString());
                sr.Add("Raport okresowy " + rodzaj + " wg numerów od " + r1.Value.ToString() + " do " + r2.Value.ToString());
            }
            else if (rMiesieczny.Checked)
            {
                sr.Add(3);
                sr.Add(typ);
                sr.Add(constants.correctData(dtMiesieczny.Value.Year) + constants.correctData(dtMiesieczny.Value.Month));
                sr.Add("Raport okresowy " + rodzaj + " miesięczny za miesiąc " + constants.correctData(dtMiesieczny.Value.Month) + "/20" + constants.correctData(dtMiesieczny.Value.Year));
            }
            else if (rPoprzedniMiesiac.Checked)
            {
                sr.Add(4);
                sr.Add(typ);
                sr.Add("Raport okresowy " + rodzaj + " za miesiąc poprzedni");
            }

            // The button panel spans the main window below its top 25 pixels, sits at (0, 25) and
            // is moved to child index 0 so it is drawn above the other controls.
            panBut pb = new panBut(MainWnd.obiektMain, -1, MainWnd.obiektMain.Size.Width, MainWnd.obiektMain.Size.Height - 25,
                new System.Drawing.Point(20, 20), new System.Drawing.Size(70, 70), MainWnd.obiektMain.activeDesktop(), sr);

            pb.Location = new System.Drawing.Point(0, 25);
            MainWnd.obiektMain.Controls.Add(pb);
            MainWnd.obiektMain.Controls.SetChildIndex(pb, 0);
        }

        /// <summary>
        /// F1 opens the periodic-report help topic; KeyPreview, set in the designer, lets the form
        /// see the key whichever control has focus.
        /// </summary>
        private void periodicReportForm_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F1)
                Help.ShowHelp(this, "stampa.chm", HelpNavigator.Topic, "1.htm#_Raporty_okresowe_Ctrl-O");
        }

        /// <summary>
        /// Shared by all six report-type buttons: an event type disables the whole, monthly and
        /// previous-month ranges, and a disabled range that was selected is replaced by by-dates.
        /// For example, choosing awaryjne while Całość is selected checks Według dat, whose handler
        /// then shows the date pickers.
        /// </summary>
        private void rZdarzenLaczny_CheckedChanged(object sender, EventArgs e)
        {
            rMiesieczny.Enabled = rPoprzedniMiesiac.Enabled = rCalosci.Enabled = !rZdarzenLaczny.Checked && !rZdarzenAwaryjne.Checked && !rZdarzenProgramowanie.Checked;

            if (!rCalosci.Enabled && rCalosci.Checked) rWgDat.Checked = true;
            if (!rMiesieczny.Enabled && rMiesieczny.Checked) rWgDat.Checked = true;
            if (!rPoprzedniMiesiac.Enabled && rPoprzedniMiesiac.Checked) rWgDat.Checked = true;

            // Applied last because the line above would otherwise re-enable the monthly ranges
            // that settlement mode on an online printer keeps disabled.
            if (raportRozliczeniowy && comm.tojestDrukarkaOnline()) rMiesieczny.Enabled = rPoprzedniMiesiac.Enabled = false;
        }
    }
}
