/*
 * Menu and mouse handlers for the main window that drive reports, tests, programming dialogs and
 * desktop switching on a connected fiscal device through the shared comm object. Each menu click
 * calls an f-prefixed method, and none of those methods reads its Object parameter. Device
 * operations usually start with isConnected and often with sprawdzWydruk. Printed reports then
 * call comm.drukujRaport, pause, and wait with waitForPrintToEnd, which sets waitingForPrintOK.
 * Reads that take longer run on a worker thread after comm.opEnd is reset, while pokazSplash is
 * shown. Failures are reported through blad with constants.getErrorCode().
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;
using System.Drawing;
using System.Management;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json;

namespace ZALVATIA
{
    public partial class MainWnd : Okno
    {
        /// <summary>
        /// Prints report 4 on the device. The same sequence recurs below: check the connection,
        /// check printing with sprawdzWydruk, send the report with mode '1', pause, wait for
        /// printing to end, and confirm only when waitingForPrintOK is set.
        /// </summary>
        void fReportFMPrint(Object o)
        {
            try
            {
                if (!isConnected())
                    return;
                if (!sprawdzWydruk())
                    return;
                // A false return means the device refused the command, so the error code is shown
                // and no waiting is done.
                if (!comm.drukujRaport(4, '1'))
                {
                    blad(constants.getErrorCode());
                    return;
                }
                // The pause comes before waitForPrintToEnd so that the wait starts only after the
                // device has had time to begin the printout.
                Thread.Sleep(1000);
                waitForPrintToEnd();
                // Only when waitForPrintToEnd ends with waitingForPrintOK set is success reported;
                // otherwise no message is shown here.
                if (waitingForPrintOK)
                    info("Raport stanu modułu został wydrukowany");
            }
            finally
            {
                // Because this is in the finally block, focus returns to the main window on every
                // exit path, including the early returns above and any exception.
                Activate();
            }
        }

        private void raportStanuModuluPodlgad_Click(object sender, EventArgs e)
        {
            fReportFMView(null);

            Activate();
        }

        /// <summary>
        /// Fetches report 4 in mode '2' and shows its text in a modal viewer instead of printing
        /// it. The device call runs on a worker thread while the UI thread polls for its end.
        /// </summary>
        void fReportFMView(Object o)
        {
            try
            {
                if (!isConnected())
                    return;
                if (!sprawdzWydruk())
                    return;
                connectDialog.ustawKodowanie(null);

                // Resetting the flag before the thread starts matters: if it were still true from
                // an earlier operation, the polling loop below would end at once.
                comm.opEnd = false;

                // The return value of drukujRaport is dropped here. Success is judged afterwards
                // from comm.errorCode.
                new Thread(() =>
                    comm.drukujRaport(4, '2')
                ).Start();

                pokazSplash(this);
                // Polls every 200 ms and calls Application.DoEvents in between so the window and
                // splash keep repainting. The loop ends only once comm.opEnd becomes true.
                while (!comm.opEnd)
                {
                    Application.DoEvents();
                    Thread.Sleep(200);
                }
                // Any nonzero error code aborts before the viewer opens, so the viewer never shows
                // output from a failed read.
                if (comm.errorCode != 0)
                {
                    blad(constants.getErrorCode());
                    return;
                }
                // The viewer receives whatever text the report call left in comm.wyjscieRaportu.
                new textViewer(this, "Raport stanu modułu", comm.wyjscieRaportu).ShowDialog();
            }
            finally
            {
                Activate();
            }
        }

        private void raportOpisowMenuItem10_Click(object sender, EventArgs e)
        {
            fReportDescriptions(null);
            Activate();
        }

        /// <summary>
        /// Prints report 7 using the shared print sequence. It is rejected for online printers
        /// before anything is sent.
        /// </summary>
        void fReportDescriptions(Object o)
        {
            try
            {
                if (!isConnected())
                    return;
                if (!sprawdzWydruk())
                    return;
                if (comm.tojestDrukarkaOnline())
                {
                    bladFunkcjaNiedostepna();
                    return;
                }
                if (!comm.drukujRaport(7, '1'))
                {
                    blad(constants.getErrorCode());
                    return;
                }
                Thread.Sleep(1000);
                waitForPrintToEnd();
                if (waitingForPrintOK)
                    info("Raport opisów stałych został wydrukowany");
            }
            finally
            {
                Activate();
            }
        }

        private void raportTowarowZablokowaychStripMenuItem9_Click(object sender, EventArgs e)
        {
            fReportBlockedItems(null);
            Activate();
        }

        /// <summary>
        /// Prints report 6 using the shared print sequence.
        /// </summary>
        void fReportBlockedItems(Object o)
        {
            try
            {
                if (!isConnected())
                    return;
                // The device-type gate runs before sprawdzWydruk. Only devices for which
                // zetaLubD10 or tojestDrukarkaOnline is true may continue.
                if ((!comm.zetaLubD10()) && (!comm.tojestDrukarkaOnline()))
                {
                    bladFunkcjaNiedostepna();
                    return;
                }
                if (!sprawdzWydruk())
                    return;
                if (!comm.drukujRaport(6, '1'))
                {
                    blad(constants.getErrorCode());
                    return;
                }
                Thread.Sleep(1000);
                waitForPrintToEnd();
                if (waitingForPrintOK)
                    info("Raport nazw towarów zablokowanych został wydrukowany");
            }
            finally
            {
                Activate();
            }
        }

        /// <summary>
        /// Opens the periodic report form without a connection check; the form is constructed from
        /// this window alone.
        /// </summary>
        void fPeriodicReport(Object o)
        {
            try
            {
                new periodicReportForm(this).ShowDialog();
            }
            finally
            {
                Activate();
            }
        }

        private void stawkiPodatkuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fVat(null);

            Activate();
        }

        /// <summary>
        /// Dialog-only methods like this one open their form modally without checking the
        /// connection first, then give focus back to the main window.
        /// </summary>
        void fVat(Object o)
        {
            new vatDialog(this).ShowDialog();

            Activate();
        }

        private void nagłówekToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fHeader(null);

            Activate();
        }

        void fHeader(Object o)
        {
            new headerForm(this).ShowDialog();

            Activate();
        }

        private void ustawieniaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fSettings(null);

            Activate();
        }

        void fSettings(Object o)
        {
            new settingsForm(this).ShowDialog();

            Activate();
        }

        private void wygaszaczToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fScreenSaver(null);

            Activate();
        }

        void fScreenSaver(Object o)
        {
            new screenSaverForm(this).ShowDialog();
            
            Activate();
        }

        private void kasowanieBuforaMenuItem10_Click(object sender, EventArgs e)
        {
            fBufferEmpty(null);
        }

        void fBufferEmpty(Object o)
        {
        }

        private void stanDrukarkiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fPrinterState(null);

            Activate();
        }

        /// <summary>
        /// Builds a multi-line status text that says whether a receipt, and if supported an
        /// invoice, can be issued now, and shows it in one info box.
        /// </summary>
        void fPrinterState(Object o)
        {
            try
            {
                if (!isConnected())
                    return;
                // odp collects the lines from both worker threads. bl receives the reason text
                // from testParagonu, where an empty bl means the document can be issued.
                string odp = "";
                string bl = "";
                // opEnd is reset before each worker thread starts, in the same way as the other
                // threaded reads in this file.
                comm.opEnd = false;
                new Thread(() =>
                    {
                        // Three outcomes: the call succeeds with empty bl (can issue), succeeds
                        // with a reason (cannot issue, reason appended), or fails (error code
                        // appended).
                        if (comm.testParagonu(comm.typParagon, ref bl))
                            if (bl == "")
                                odp += "Paragon może zostać wystawiony" + '\n';
                            else
                                odp += "Nie można wystawić paragonu: " + bl + '\n';
                        else
                            odp += "Nie można wystawić paragonu" + '\n' + constants.getErrorCode() + '\n';
                    }
                ).Start();

                pokazSplash(this);

                // This query runs on the UI thread after the receipt test's splash has closed. If
                // it fails, the method returns without showing the lines already collected.
                if (!comm.mozeWystawicFakture(out bool faktura))
                {
                    blad(constants.getErrorCode());
                    return;
                }
                else
                {
                    // The invoice test runs only when the device reports invoice support;
                    // otherwise a fixed line saying invoices are unsupported is appended instead.
                    if (faktura)
                    {
                        // bl is cleared so that a reason left over from the receipt test is not
                        // mistaken for an invoice problem.
                        bl = "";
                        comm.opEnd = false;
                        new Thread(() =>
                        {
                            if (comm.testParagonu(comm.typFaktura, ref bl))
                                if (bl == "")
                                    odp += "Faktura może zostać wystawiona" + '\n';
                                else
                                    odp += "Nie można wystawić faktury: " + bl;
                            else
                                odp += "Nie można wystawić faktury" + '\n' + constants.getErrorCode() + '\n';
                        }
                        ).Start();

                        pokazSplash(this);
                    }
                    else
                        odp += "Urządzenie nie ma opcji wystawiania faktur" + '\n';
                }
                // Shows everything gathered, for example a receipt line followed by an invoice
                // line when both tests ran.
                info(odp);
            }
            finally
            {
                Activate();
            }
        }

        private void bajtyStatusuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fPrinterStatus(null);

            Activate();
        }

        /// <summary>
        /// Opens the status dialog only when a device is connected.
        /// </summary>
        void fPrinterStatus(Object o)
        {
            try
            {
                if (!isConnected())
                    return;
                new currStateDialog(this).ShowDialog();
            }
            finally
            {
                Activate();
            }
        }

        private void testmechanizmuDrukującegoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fPrinterTest(null);

            Activate();
        }

        /// <summary>
        /// Prints test report 8. This method has no try/finally, so each exit path that needs it
        /// calls Activate itself, and the menu handler calls it again.
        /// </summary>
        void fPrinterTest(Object o)
        {
            if (!isConnected())
                return;
            if (!sprawdzWydruk())
                return;
            if (!comm.drukujRaport(8, '1'))
            {
                blad("Błąd przy drukowaniu testu" + '\n' + constants.getErrorCode());
                Activate();
                return;
            }
            // The pause here is 500 ms, shorter than the 1000 ms used for the other printed
            // reports.
            Thread.Sleep(500);
            waitForPrintToEnd();
            if (waitingForPrintOK)
                info("Test został wydrukowany prawidłowo");
            Activate();
        }

        private void testpamięciFiskalnejToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fFMTest(null);

            Activate();
        }

        /// <summary>
        /// Runs the fiscal memory write/read test after reading how many tests are already done and
        /// asking the user to confirm.
        /// </summary>
        void fFMTest(Object o)
        {
            try
            {
                if (!isConnected())
                    return;
                // Virtual devices cannot run this test.
                if (comm.tojestKasaWirtualna())
                {
                    bladFunkcjaNiedostepna();
                    return;
                }
                if (!sprawdzWydruk())
                    return;
                // The first call, with testPamieciDane, only reads data. It leaves the number of
                // completed tests in comm.wyjscieRaportu, which the next line compares.
                comm.testPamieci(comm.testPamieciDane);
                // The compare is against the exact string "256", the test limit that the
                // confirmation text also states. Any other text, including an empty one, lets the
                // flow continue.
                if (comm.wyjscieRaportu == "256")
                {
                    info("Wykonano maksymalną liczbę 256 testów");
                    return;
                }
                // Only an explicit Yes goes on, because the test writes to fiscal memory and each
                // run uses up one of the limited attempts.
                if (pytanie("                                          Test zapisu/odczytu pamięci fiskalnej" + '\n' + '\n' +
                    "Test powoduje zapis do pamięci fiskalnej" + '\n' + '\n' +
                    "Celem testu jest sprawdzenie poprawności działania pamięci fiskalnej." + '\n' +
                    "Ponieważ test wiąże się z zapisywanie informacji do pamięci fiskalnej, więc nie należy" + '\n' +
                    "wykonywać go niepotrzebnie. Przewidziano możliwość wykonania tego testu 256 razy." + '\n' + '\n' +
                    "                                                            Czy wykonać test?") == System.Windows.Forms.DialogResult.Yes)
                {
                    this.Activate();
                    // The second call, with testPamieciWydruk, performs the test itself.
                    if (comm.testPamieci(comm.testPamieciWydruk))
                    {
                        // For non-online printers the message parses comm.wyjscieRaportu as it
                        // stands after the test call and adds one; for example "17" is shown as
                        // test 18. A non-numeric value makes int.Parse throw.
                        if (!comm.tojestDrukarkaOnline())
                            info("Test pamięci nr " + (int.Parse(comm.wyjscieRaportu) + 1).ToString() + " został wydrukowany");
                        else
                            info("Test zapisu/odczytu pamięci fiskalnej został wykonany prawidłowo");
                    }
                    else
                        blad(constants.getErrorCode());
                    this.Activate();
                }
            }
            finally
            {
                Activate();
            }
        }

        private void testszufladyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fDrawerTest(null);

            Activate();
        }

        /// <summary>
        /// Sends the drawer open command and confirms only when testSzuflady returns true. A false
        /// result shows no message here.
        /// </summary>
        void fDrawerTest(Object o)
        {
            try
            {
                if (!isConnected())
                    return;
                // For device type 179 the command is refused when the tunnelling option in
                // connectDialog.opcje is on.
                if ((comm.podlaczonaDrukarka.typDrukarki == 179) && connectDialog.opcje.tunelowaniePolaczeniaT10)
                {
                    blad("Funkcja nie jest dostępna w obecnej konfiguracji połączenia");
                    return;
                }
                if (comm.testSzuflady())
                    info("Wysłano rozkaz otwarcia szuflady");
            }
            finally
            {
                Activate();
            }
        }

        private void przykładowyParagonToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fReceiptExample(null);

            Activate();
        }

        /// <summary>
        /// Opens the sample receipt dialog with the device's currency when connected, or with an
        /// empty currency when offline.
        /// </summary>
        void fReceiptExample(Object o)
        {
            string waluta = "";
            // The currency is read only when connected. A failed read aborts before the dialog
            // opens.
            if (polaczonyZKasa)
                if (!comm.odczytWaluty(out waluta))
                {
                    blad(constants.getErrorCode());
                    return;
                }
            new exReceipt(this, waluta).ShowDialog();

            Activate();
        }

        private void przykładowaFakturaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fInvoiceExample(null);

            Activate();
        }

        /// <summary>
        /// Opens the sample invoice dialog. When connected, the device must support invoices and
        /// its currency must be readable; offline, the dialog opens with an empty currency.
        /// </summary>
        void fInvoiceExample(Object o)
        {
            string waluta = "";
            if (polaczonyZKasa)
            {
                if (!comm.mozeWystawicFakture(out bool faktura))
                {
                    blad(constants.getErrorCode());
                    return;
                }
                if (!faktura)
                {
                    blad("Podłączone urządzenie nie ma opcji wystawiania faktur");
                    return;
                }
                if (!comm.odczytWaluty(out waluta))
                {
                    blad(constants.getErrorCode());
                    return;
                }
            }
            new exInvoice(this, waluta).ShowDialog();

            Activate();
        }

        private void raportRozliczeniowyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fReportClose(null);

            Activate();
        }

        /// <summary>
        /// Runs the settlement report. If fiscal memory is still writable, the user may first print
        /// a daily report and must then pass two confirmations, because the report switches the
        /// memory to read-only.
        /// </summary>
        void fReportClose(Object o)
        {
            try
            {
                if (!isConnected())
                    return;
                if (errNiefiskalna())
                    return;
                if (!sprawdzWydruk())
                    return;
                // sprawdzTylkoOdczyt both checks success and refreshes comm.tylkoOdczyt. If it
                // fails, the else branch shows the error.
                if (comm.sprawdzTylkoOdczyt())
                {
                    // When memory is already read-only, the warnings are skipped and the periodic
                    // form opens directly.
                    if (!comm.tylkoOdczyt)
                    {
                        int nr_par = 0;
                        int nr_fak = 0;
                        if (!comm.numerySprzedazy(ref nr_par, ref nr_fak))
                        {
                            blad(constants.getErrorCode());
                            return;
                        }
                        // A nonzero receipt or invoice count means sales are recorded since the
                        // last daily report. Declining to run the daily report cancels the whole
                        // operation.
                        if ((nr_par > 0) || (nr_fak > 0))
                        {
                            if (pytanie("Niezerowy licznik sprzedaży" + '\n' +
                                "Chcesz teraz wykonać raport dobowy?") != System.Windows.Forms.DialogResult.Yes)
                                return;
                            // Report 1 is printed here. After waiting, the flow continues without
                            // checking waitingForPrintOK.
                            if (!comm.drukujRaport(1, '1'))
                            {
                                blad("Błąd przy drukowaniu raportu dobowego" + '\n' + constants.getErrorCode());
                                return;
                            }
                            Thread.Sleep(1000);
                            waitForPrintToEnd();
                        }

                        // Only an explicit No cancels here; any other dialog result continues to
                        // the second confirmation form.
                        if (pytanie("Pamięć fiskalna w drukarce jest w trybie zapis/odczyt" + '\n' +
                            "Wykonanie raportu rozliczeniowego spowoduje przejście" + '\n' +
                            "pamięci fiskalnej w tryb tylko do odczytu." + '\n' + '\n' + "Na pewno wykonać?" + '\n' + '\n') ==
                            DialogResult.No)
                            return;
                        // The second confirmation form must return Yes, or nothing is printed.
                        if (new endReportConfirmForm(this).ShowDialog() != DialogResult.Yes)
                            return;
                    }
                    // The periodic form receives the device's unique number, unlike the plain
                    // periodic form opened from fPeriodicReport.
                    new periodicReportForm(this, comm.podlaczonaDrukarka.numerUnikatowy).ShowDialog();
                }
                else
                    blad(constants.getErrorCode());
            }
            finally
            {
                Activate();
            }
        }

        private void inicjowanieKartyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fSDCardInit(null);
            Activate();
        }

        /// <summary>
        /// Initialises the SD card and reports success or the device error. Online printers are
        /// refused; fSDCardClose follows the same pattern for closing the card.
        /// </summary>
        void fSDCardInit(Object o)
        {
            try
            {
                if (!isConnected())
                    return;
                if (comm.tojestDrukarkaOnline())
                {
                    bladFunkcjaNiedostepna();
                    return;
                }
                if (comm.inicjowanieKartySD())
                    info("Karta została zainicjowana prawidłowo");
                else
                    blad(constants.getErrorCode());
            }
            finally
            {
                Activate();
            }
        }

        private void zamknięcieKartyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fSDCardClose(null);
            Activate();
        }

        void fSDCardClose(Object o)
        {
            try
            {
                if (!isConnected())
                    return;
                if (comm.tojestDrukarkaOnline())
                {
                    bladFunkcjaNiedostepna();
                    return;
                }
                if (comm.zamkniecieKartySD())
                    info("Karta została zamknięta prawidłowo");
                else
                    blad(constants.getErrorCode());
            }
            finally
            {
                Activate();
            }
        }

        private void wydrukiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fSDCardPrintouts(null);

            Activate();
        }

        void fSDCardPrintouts(Object o)
        {
            new eCopyPrintoutsForm(this).ShowDialog();

            Activate();
        }

        private void podgladSprzedażyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fSaleView(null);
            Activate();
        }

        /// <summary>
        /// Reads the current sales data on a worker thread and lists the day number, receipt and
        /// invoice totals per tax rate, and the last receipt and invoice numbers.
        /// </summary>
        void fSaleView(Object o)
        {
            try
            {
                if (!isConnected())
                    return;
                List<string> outp = new List<string>(), listaTmp = new List<string>();
                comm.opEnd = false;
                bool wynik = false;
                // wynik is written by the worker thread and read only after pokazSplash returns.
                new Thread(() =>
                    wynik = comm.podgladSprzedazy(ref listaTmp)
                ).Start();

                pokazSplash(this);
                // The list is indexed 0 to 4 without a length check, so a shorter list makes the
                // indexing throw. The finally block still runs.
                if (wynik)
                {
                    // Each entry is used without its first character; for example an entry whose
                    // text after that character is 42 gives day 42.
                    outp.Add("Aktualna wartość sprzedaży (doba " + listaTmp[0].Substring(1) + "):");
                    string[] stawki = listaTmp[1].Split('\t')[1].Split('\u001E')[0].Substring(2).Split('\u001F');
                    foreach (string s in stawki)
                        outp.Add("Sprzedaż paragonowa w stawce " + s[0] + ":" + s.Substring(1));
                    stawki = listaTmp[2].Split('\t')[1].Split('\u001E')[0].Substring(2).Split('\u001F');
                    foreach (string s in stawki)
                        outp.Add("Sprzedaż fakturowana w stawce " + s[0] + ":" + s.Substring(1));
                    outp.Add("Numer ostatniego paragonu: " + listaTmp[3].Substring(1));
                    // Keeps the text after the first 'B'. If there is no 'B', IndexOf returns -1,
                    // the start index becomes 0, and the whole entry is shown.
                    string invNum = listaTmp[4].Substring(listaTmp[4].IndexOf('B') + 1);
                    outp.Add("Numer ostatniej faktury: " + invNum);
                    new countersViewForm(this, outp, "Podgląd sprzedaży").ShowDialog();
                }
                else
                    blad(constants.getErrorCode());
            }
            finally
            {
                Activate();
            }
        }

        private void linieStopkiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fFooterLines(null);
            Activate();
        }

        /// <summary>
        /// Reuses headerForm with its second argument set to true, the same form that fHeader opens
        /// with one argument.
        /// </summary>
        void fFooterLines(Object o)
        {
            new headerForm(this, true).ShowDialog();

            Activate();
        }

        private void naglowekGraficznyMenuItem_Click(object sender, EventArgs e)
        {
            fGraphicHeader(null);
            Activate();
        }

        void fGraphicHeader(Object o)
        {
            new grahicsHeaderForm(this).ShowDialog();

            Activate();
        }

        private void raportyOkresoweMenuItem_Click(object sender, EventArgs e)
        {
            fPeriodicReport(null);

            Activate();
        }

        private void identyfikatorIKodObsługjącegoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fIdent(null);
            Activate();
        }

        void fIdent(Object o)
        {
            new identAndNameForm(this).ShowDialog();

            Activate();
        }

        private void wymianaDanychMenuItem_Click(object sender, EventArgs e)
        {
            fDataExchange(null);
            Activate();
        }

        void fDataExchange(Object o)
        {
            new dataExchangeForm(this).ShowDialog();

            Activate();
        }

        private void obrazyWyświetlaczaD10ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fDisplayBitmaps(null);
            Activate();
        }

        /// <summary>
        /// Picks the display image editor by device type: 149 and 150 each have their own form, and
        /// every other type falls to the general screen saver form. Both fZetaScreenSaver and
        /// fScreenSaverImages come here.
        /// </summary>
        void fDisplayBitmaps(Object o)
        {
            if (!isConnected())
                return;
            switch (comm.podlaczonaDrukarka.typDrukarki)
            {
                case 149: new displayLogoForm(this).ShowDialog(); break;
                case 150: new zetaDisplayScreenSaverForm(this).ShowDialog(); break;
                default: new graphicScreenSaver(this).ShowDialog(); break;
            }

            Activate();
        }

        private void licznikiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fCounters(null);
            Activate();
        }

        /// <summary>
        /// Reads every device counter on a worker thread and lists those numbered 1 to 18 with
        /// descriptions.
        /// </summary>
        void fCounters(Object o)
        {
            try
            {
                if (!isConnected())
                    return;
                // Whether this is a pharmacy printer must be known first, because it is passed to
                // wszystkieLiczniki and so decides which counters are read.
                if (!comm.drukarkaApteczna(out bool apteczna))
                {
                    blad(constants.getErrorCode());
                    return;
                }
                bool wynik;
                List<string> outp = new List<string>(), liczniki = new List<string>();
                comm.opEnd = false;
                wynik = false;
                new Thread(() =>
                    wynik = comm.wszystkieLiczniki(ref liczniki, apteczna)
                ).Start();
                pokazSplash(this);

                if (!wynik)
                {
                    blad(constants.getErrorCode());
                    return;
                }
                // Each entry has two tab-separated fields, and each field has a one-character
                // prefix before its number. For example, fields ending in 6 and 10 give counter 6
                // with value 10.
                for (int i = 0; i < liczniki.Count; i++)
                {
                    string[] sl = liczniki[i].Split('\t');
                    // A non-numeric field or a missing tab makes this line throw. The exception is
                    // not caught here, but the finally block still calls Activate.
                    int val = int.Parse(sl[1].Substring(1));
                    int cnt = int.Parse(sl[0].Substring(1));
                    // Counter numbers outside 1 to 18 match no case and are left out without
                    // notice.
                    switch (cnt)
                    {
                        case 1: outp.Add("Dobowy licznik paragonów: " + val.ToString()); break;
                        case 2: outp.Add("Dobowy licznik anulowanych paragonów: " + val.ToString()); break;
                        case 3: outp.Add("Dobowy licznik faktur: " + val.ToString()); break;
                        case 4: outp.Add("Dobowy licznik anulowanych faktur: " + val.ToString()); break;
                        case 5: outp.Add("Całkowita liczba faktur: " + val.ToString()); break;
                        // Counter 6 is shown as one less than the stored value; for example a
                        // value of 10 is displayed as 9.
                        case 6: outp.Add("Wykonano raportów dobowych: " + (val - 1).ToString()); break;
                        case 7: outp.Add("Pozostało raportów dobowych do wykonania: " + val.ToString()); break;
                        case 8: outp.Add("Liczba zerowań pamięci RAM: " + val.ToString()); break;
                        case 9: outp.Add("Zapisów stawek podatkowych: " + val.ToString()); break;
                        case 10: outp.Add("Licznik wydruków: " + val.ToString()); break;
                        case 11: outp.Add("Liczba zmian w bazie towarowej: " + val.ToString()); break;
                        case 12: outp.Add("Liczba zajętych pozycji w bazie towarowej: " + val.ToString()); break;
                        case 13: outp.Add("Liczba wolnych pozycji w bazie towarowej: " + val.ToString()); break;
                        case 14: outp.Add("Liczba zablokowanych towarów: " + val.ToString()); break;
                        case 15: outp.Add("Dobowy licznik wystawionych pozycji wycen: " + val.ToString()); break;
                        case 16: outp.Add("Dobowy licznik anulowanych pozycji wycen: " + val.ToString()); break;
                        case 17: outp.Add("Wystawionych pozycji wycen w bieżącym dokumencie wyceny: " + val.ToString()); break;
                        case 18: outp.Add("Wolnych pozycji w buforze wycen: " + val.ToString()); break;
                    }
                }
                new countersViewForm(this, outp).ShowDialog();
            }
            finally
            {
                Activate();
            }
        }

        private void niefiskalnyMenuItem9_Click(object sender, EventArgs e)
        {
            fnonFiscalForm(null);
            Activate();
        }

        void fnonFiscalForm(Object o)
        {
            new nonFiscalPrintOutForm(this).ShowDialog();

            Activate();
        }

        private void kodDostepuMenuItem_Click(object sender, EventArgs e)
        {
            fAccessCode(null);
            Activate();
        }

        /// <summary>
        /// Asks for the code first and checks the connection only after the dialog returns OK.
        /// Cancelling sends nothing.
        /// </summary>
        void fAccessCode(Object o)
        {
            renameForm f = new renameForm(this);
            if (f.ShowDialog() == DialogResult.OK)
            {
                if (!isConnected())
                    return;
                if (comm.kodDostepu(f.tNazwa.Text))
                {
                    // The success message appears only when potwierdzajZapis is set in the
                    // settings; a failure is always shown.
                    if (ustawienia.potwierdzajZapis)
                        info("Kod zapisano prawidłowo");
                }
                else
                    blad(constants.getErrorCode());
            }

            Activate();
        }

        private void wydrukKontrolnyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fItemCheckPrintOut(null);

            Activate();
        }

        void fItemCheckPrintOut(Object o)
        {
            new itemsCheckPrintout(this).ShowDialog();

            Activate();
        }

        private void odwiedźWwwelzabplToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fVisitTelnelix(null);
            Activate();
        }

        /// <summary>
        /// Opens a fixed web address through Utils.otworzAdres and does not check the device
        /// connection.
        /// </summary>
        void fVisitTelnelix(Object o)
        {
            Utils.otworzAdres("http://www.telnelix.example");
        }

        private void obrazWygaszaczZetaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fZetaScreenSaver(null);
            Activate();
        }

        void fZetaScreenSaver(Object o)
        {
            fDisplayBitmaps(o);
        }

        /// <summary>
        /// Enables or disables the whole main menu at once.
        /// </summary>
        public void setMenuEnabled(bool onoff)
        {
            menu.Enabled = onoff;
        }

        /// <summary>
        /// Starts a horizontal drag that switches desktops. Only the left button counts, and only
        /// below the top 25 pixels of the client area.
        /// </summary>
        private void MainWnd_MouseDown(object sender, MouseEventArgs e)
        {
            if ((e.Button == MouseButtons.Left) && (e.Y > 25))
            {
                pulpitDragPoint = MousePosition;
                pulpitDrag = true;
            }
        }

        /// <summary>
        /// While dragging, shows a tooltip naming the desktop the drag points to, and switches once
        /// the horizontal distance passes 100 pixels.
        /// </summary>
        private void MainWnd_MouseMove(object sender, MouseEventArgs e)
        {
            if (pulpitDrag)
            {
                // A vertical move of more than 20 pixels cancels the drag and hides the tooltip,
                // so mostly vertical movement does not switch desktops.
                if (Math.Abs(MousePosition.Y - pulpitDragPoint.Y) > 20)
                {
                    pulpitDrag = false;
                    toolTip2.Active = false;
                    return;
                }
                // n starts as the current desktop number, counted from 1. A move to the right adds
                // one; no movement or a move to the left subtracts one.
                int n = numerPulpitu.SelectedIndex + 1;
                bool d = (MousePosition.X - pulpitDragPoint.X > 0);
                if (d) n++;
                else n--;
                // The number wraps around. For example, with 4 desktops, dragging right from
                // desktop 4 gives 5, which wraps to 1, and dragging left from desktop 1 gives 0,
                // which wraps to 4.
                if (n > constants.numOfDesktops) n = 1;
                if (n < 1) n = constants.numOfDesktops;
                toolTip2.Show((d ? "" : "  <- ") + "Ustaw pulpit numer " + n.ToString() + (d ? " ->" : ""), this, new System.Drawing.Point(MousePosition.X - Location.X, MousePosition.Y - Location.Y), 1000);
                toolTip2.Active = true;
                // A right drag past 100 pixels calls zmienPulpit(false) and a left drag calls
                // zmienPulpit(true). Clearing pulpitDrag ensures one drag changes the desktop only
                // once.
                if (MousePosition.X - pulpitDragPoint.X > 100)
                {
                    zmienPulpit(false);
                    pulpitDrag = false;
                    toolTip2.Show("Zmieniono na pulpit numer " + numerPulpitu.Text, this, new System.Drawing.Point(MousePosition.X - Location.X, MousePosition.Y - Location.Y), 1000);
                }
                if (pulpitDragPoint.X - MousePosition.X > 100)
                {
                    zmienPulpit(true);
                    pulpitDrag = false;
                    toolTip2.Show("Zmieniono na pulpit numer " + numerPulpitu.Text, this, new System.Drawing.Point(MousePosition.X - Location.X, MousePosition.Y - Location.Y), 2000);
                }
            }
        }

        /// <summary>
        /// Releasing the left button ends any drag, repaints the window and hides the tooltip.
        /// </summary>
        private void MainWnd_MouseUp(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                pulpitDrag = false;
                Invalidate();
                toolTip2.Active = false;
            }
        }

        private void raportZmianowyMenuItem5_Click(object sender, EventArgs e)
        {
            fShiftReport(null);
        }

        /// <summary>
        /// Opens the shift report form. The device checks run only for a connected online printer,
        /// which must not be type 176 and must not have read-only memory.
        /// </summary>
        void fShiftReport(Object o)
        {
            if (polaczonyZKasa && comm.tojestDrukarkaOnline())
            {
                if (comm.podlaczonaDrukarka.typDrukarki == 176)
                {
                    bladFunkcjaNiedostepna();
                    return;
                }
                if (!comm.sprawdzTylkoOdczyt())
                {
                    blad(constants.getErrorCode());
                    return;
                }
                if (comm.tylkoOdczyt)
                {
                    blad("Funkcja niedostępna w trybie tylko odczyt");
                    return;
                }
            }

            new shiftReportForm(this).ShowDialog();
            Activate();
        }

        private void wpłataDoKasyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fPayInReport(null);
        }

        private void wyplataZKasyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fPayOutReport(null);
        }

        /// <summary>
        /// Opens the shift report form in pay-in mode (true); fPayOutReport is the same except it
        /// passes false. Offline, the form opens with no checks.
        /// </summary>
        void fPayInReport(Object o)
        {
            if (polaczonyZKasa)
            {
                // The read-only check applies only to online printers, and a failed check aborts
                // with the device error.
                if (comm.tojestDrukarkaOnline())
                {
                    if (!comm.sprawdzTylkoOdczyt())
                    {
                        blad(constants.getErrorCode());
                        return;
                    }
                    if (comm.tylkoOdczyt)
                    {
                        blad("Funkcja niedostępna w trybie tylko odczyt");
                        return;
                    }
                }
                if (!comm.drukarkaApteczna(out bool apteczna))
                {
                    blad(constants.getErrorCode());
                    return;
                }
                // Sigma devices, pharmacy printers and device type 176 are refused.
                if (comm.tojestSigma() || apteczna || comm.podlaczonaDrukarka.typDrukarki == 176)
                {
                    bladFunkcjaNiedostepna();
                    return;
                }
            }
            new shiftReportForm(this, true).ShowDialog();
            Activate();
        }

        void fPayOutReport(Object o)
        {
            if (polaczonyZKasa)
            {
                if (comm.tojestDrukarkaOnline())
                {
                    if (!comm.sprawdzTylkoOdczyt())
                    {
                        blad(constants.getErrorCode());
                        return;
                    }
                    if (comm.tylkoOdczyt)
                    {
                        blad("Funkcja niedostępna w trybie tylko odczyt");
                        return;
                    }
                }
                if (!comm.drukarkaApteczna(out bool apteczna))
                {
                    blad(constants.getErrorCode());
                    return;
                }
                if (comm.tojestSigma() || apteczna || comm.podlaczonaDrukarka.typDrukarki == 176)
                {
                    bladFunkcjaNiedostepna();
                    return;
                }
            }
            new shiftReportForm(this, false).ShowDialog();
            Activate();
        }

        private void raportHistoriiKopii_Click(object sender, EventArgs e)
        {
            fEJCardHistoryReport(null);
        }

        /// <summary>
        /// Prints report 11 using the shared print sequence, after ruling out unsupported and
        /// non-fiscal devices.
        /// </summary>
        void fEJCardHistoryReport(Object o)
        {
            try
            {
                if (!isConnected())
                    return;
                if (!sprawdzWydruk())
                    return;
                // This gate is the opposite of the one in fReportBlockedItems: devices for which
                // zetaLubD10 or tojestDrukarkaOnline is true are refused.
                if (comm.zetaLubD10() || comm.tojestDrukarkaOnline())
                {
                    bladFunkcjaNiedostepna();
                    return;
                }
                // sprawdzfiskalna refreshes comm.kasaFiskalna, and the next line reads that value;
                // its own result is not checked.
                comm.sprawdzfiskalna();
                if (!comm.kasaFiskalna)
                {
                    blad("Funkcja niedostępna w drukarce niefiskalnej");
                    return;
                }

                if (!comm.drukujRaport(11, '1'))
                {
                    blad(constants.getErrorCode());
                    return;
                }
                Thread.Sleep(1000);
                waitForPrintToEnd();
                if (waitingForPrintOK)
                    info("Raport historii kopii elektronicznej został wydrukowany");
            }
            finally
            {
                Activate();
            }
        }

        private void mKasowanieBuforaWycen_Click(object sender, EventArgs e)
        {
            fSalePricingDelete(null);
        }

        /// <summary>
        /// Clears the pricing buffer, which is allowed only on pharmacy printers.
        /// </summary>
        void fSalePricingDelete(Object o)
        {
            try
            {
                if (!isConnected())
                    return;
                if (!comm.drukarkaApteczna(out bool apteczna))
                {
                    blad(constants.getErrorCode());
                    return;
                }
                if (!apteczna)
                {
                    blad("Funkcja dostępna tylko dla drukarek aptecznych");
                    return;
                }
                if (comm.kasujBuforWycen())
                {
                    // A 100 ms pause follows a successful clear, before the confirmation is shown.
                    Thread.Sleep(100);
                    info("Bufor wycen został skasowany");
                }
                else
                    blad(constants.getErrorCode());
            }
            finally
            {
                Activate();
            }
        }

        private void obrazyWygaszaczaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fScreenSaverImages(null);
        }

        void fScreenSaverImages(Object o)
        {
            fDisplayBitmaps(o);
        }

        private void cięcieCzęścioweToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fCiecieCzesciowe(null);
        }

        private void cięciePełneToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fCieciePelne(null);
        }

        /// <summary>
        /// The menu handlers pass mode 3 from fCieciePelne and mode 2 from fCiecieCzesciowe to
        /// fCiecie.
        /// </summary>
        void fCieciePelne(Object o)
        {
            fCiecie(3);
        }

        void fCiecieCzesciowe(Object o)
        {
            fCiecie(2);
        }

        /// <summary>
        /// Runs a cutter test with the given mode on devices for which maObcinacz is true. Success
        /// means the command was accepted.
        /// </summary>
        void fCiecie(int typ)
        {
            try
            {
                if (!isConnected())
                    return;
                if (!comm.maObcinacz())
                {
                    bladFunkcjaNiedostepna();
                    return;
                }
                if (comm.testObcinacza(typ))
                    info("Wysłano rozkaz testu obcinacza");
                else
                    blad("Błąd testu:" + '\n' + constants.getErrorCode());

            }
            finally
            {
                Activate();
            }
        }

        private void testWysuwuMenuItem_Click(object sender, EventArgs e)
        {
            fPaperFeedTest(null);
        }

        /// <summary>
        /// Opens the paper feed test dialog without a connection check and without calling Activate
        /// afterwards.
        /// </summary>
        void fPaperFeedTest(Object o)
        {
            new paperFeedTest(this).ShowDialog();
        }

        private void uprawnieniaDoMenuD10ToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fD10MenuPermissions(null);
        }

        /// <summary>
        /// Opens the menu permissions dialog. When connected, only device type 149 is allowed;
        /// offline, the dialog opens without a type check.
        /// </summary>
        void fD10MenuPermissions(Object o)
        {
            if (polaczonyZKasa && (comm.podlaczonaDrukarka.typDrukarki != 149))
            {
                // The refusal is shown by building a blad window directly and showing it modally.
                new blad(this, "Funkcja dostępna tylko dla drukarki D10").ShowDialog();
                return;
            }
            new uprawnieniaMenuD10(this).ShowDialog();
            Activate();
        }

        /// <summary>
        /// Opens the online fiscal data dialog with its second argument set to false.
        /// </summary>
        void fFiscalOnlineData(Object o)
        {
            onlineFiscalData ofd = new onlineFiscalData(this, false);
            ofd.ShowDialog();
            Activate();
        }

        private void menuItemDaneDoFiskalizacji_Click(object sender, EventArgs e)
        {
            fFiscalOnlineData(null);
        }

        private void pingSerweraCPDMenuItem_Click(object sender, EventArgs e)
        {
            fPingCPD(null);
        }
    }
}
