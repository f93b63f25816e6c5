/*
 * Runs the main window's operations against the connected fiscal printer through comm:
 * fiscalization, clock view and set, shutdown, daily and financial reports. It also downloads
 * program updates and holds the helpers for waiting on printouts. Menu handlers call an f-method
 * and then Activate. Printer operations start with isConnected, which reconnects through fConnect
 * until it succeeds or is cancelled, and usually with sprawdzWydruk, which clears a pending
 * printout first. Long printer calls run on a worker thread that sets comm.opEnd, while
 * pokazSplash shows a modal splash that usunSplash closes once opEnd is true. waitForPrintToEnd
 * and sprawdzWydruk call each other, and the wywolania counter bounds that recursion.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;
using Ionic.Zip;

namespace ZALVATIA
{
    public partial class MainWnd : Okno
    {
        #region Podstawowe operacje
        /// <summary>
        /// Turns the header lines read by odczytNaglowka into readable text. A line that contains
        /// the 0x1E separator after its first character is a group chosen by that first letter
        /// ('v', 'w' or 'x'). Every other line is a label and a value separated by a tab. On a read
        /// failure only an error line is added.
        /// </summary>
        private string odczytDanychNaglowka()
        {
            String tekstNaglowka = "Nagłówek odczytany z drukarki:\n";
            string[] nagl = new string[1];
            if (comm.odczytNaglowka(ref nagl, false))
            {
                foreach (string n in nagl)
                {
                    // Only a separator at index 1 or later counts, so a line that begins with 0x1E
                    // goes to the tab branch below.
                    if (n.IndexOf('\x1E') > 0)
                    {
                        switch (n[0])
                        {
                            case 'v':
                                {
                                    // Field 'a' gives the label and field 'b' the value, each with
                                    // its one-letter tag removed; when the value is empty, the
                                    // line is left out.
                                    string naz = "";
                                    string prod = "";
                                    foreach (string s in n.Substring(1).Split('\x1E'))
                                    {
                                        if (s.StartsWith("a")) naz = s.Substring(1);
                                        if (s.StartsWith("b")) prod = s.Substring(1);
                                    }
                                    if (!string.IsNullOrEmpty(prod))
                                    {
                                        tekstNaglowka += naz + ": " + prod + "\n";
                                    }
                                }
                                break;

                            case 'w': //ADRES: ulica, kod i miasto, poczta
                                {
                                    string adr = "";
                                    // The address is split on tabs into parts tagged A, B and C,
                                    // and each part is then split on 0x1E into tagged fields.
                                    foreach (string a in n.Substring(1).Split('\x9'))
                                    {
                                        string[] l = a.Substring(1).Split('\x1E');
                                        if (a.StartsWith("A"))
                                        {
                                            string nr1 = "";
                                            string nr2 = "";
                                            string ulica = "";
                                            foreach (string s in l)
                                            {
                                                if (s.StartsWith("c")) ulica = s.Substring(1);
                                                if (s.StartsWith("d")) nr1 = s.Substring(1);
                                                if (s.StartsWith("e")) nr2 = s.Substring(1);
                                            }
                                            // For example, fields c"Długa", d"5" and e"3" give
                                            // "Długa 5/3; ". Without an 'e' field the result is
                                            // "Długa 5; ".
                                            adr += ulica + " " + nr1 + (string.IsNullOrEmpty(nr2) ? "" : ("/" + nr2)) + "; ";
                                        }
                                        else if (a.StartsWith("B"))
                                        {
                                            string miasto = "";
                                            string kod = "";
                                            foreach (string s in l)
                                            {
                                                if (s.StartsWith("f")) miasto = s.Substring(1);
                                                if (s.StartsWith("g")) kod = s.Substring(1);
                                            }
                                            adr += kod + " " + miasto + "; ";
                                        }
                                        else if (a.StartsWith("C"))
                                        {
                                            string poczta = "";
                                            foreach (string s in l)
                                            {
                                                if (s.StartsWith("h")) poczta = s.Substring(1);
                                            }
                                            adr += "POCZTA: " + poczta;
                                        }
                                    }
                                    tekstNaglowka += adr + "\n";
                                }
                                break;

                            case 'x': //NIP
                                foreach (string s in n.Substring(1).Split('\x1E'))
                                {
                                    // The NIP text is appended without a newline.
                                    if (s.StartsWith("i")) tekstNaglowka += "NIP: " + s.Substring(1);
                                }
                                break;
                        }
                    }
                    else
                    {
                        // The label and value each drop their first character. For example,
                        // "aNazwa\tbSklep" becomes "Nazwa: Sklep", and a line with an empty value
                        // is skipped.
                        string[] tmp = n.Split('\x9');
                        if (!String.IsNullOrEmpty(tmp[1].Substring(1)))
                        {
                            tekstNaglowka += tmp[0].Substring(1) + ": " + tmp[1].Substring(1) + "\n";
                        }
                    }
                }
            }
            else
            {
                tekstNaglowka += "Błąd odczytu!\n";
            }
            // The trailing blank lines separate this text from the question that fFiskalize
            // appends to it.
            return tekstNaglowka + "\n\n";
        }

        /// <summary>
        /// Walks through fiscalization step by step, and any failed check or declined question
        /// returns early. The steps are: status checks, online server and certificate checks, a
        /// daily report if sales are pending, a clock check, header confirmation and editing, a
        /// pharmacy/shop confirmation, tax rates, and a final confirmation. Then the irreversible
        /// fiskalizacja call runs on a worker thread. Activate in the finally runs on every exit
        /// path.
        /// </summary>
        private void fFiskalize(object o)
        {
            int ileOtwartych = 0;
            int ileAnulowanych = 0;
            string nip = "";
            try
            {
                if (!isConnected()) return;
                // bajtyStatusu refreshes comm.bityStatusu, which the next three checks read. The
                // checks stop on a cleared RAM, on a printer that is already fiscal ([6][3]
                // false), and, except for a virtual printer, on a service jumper set to normal
                // ([3][3] false).
                if (!comm.bajtyStatusu())
                {
                    blad(constants.getErrorCode());
                    return;
                }
                if (comm.bityStatusu[3][0] == true)
                {
                    blad("Skasowana pamięć RAM");
                    return;
                }
                if (comm.bityStatusu[6][3] == false)
                {
                    blad("Drukarka pracuje już w trybie fiskalnym");
                    return;
                }
                if (comm.tojestKasaWirtualna() == false && comm.bityStatusu[3][3] == false)
                {
                    blad("Zwora serwisowa w położeniu normalnym");
                    return;
                }
                // The previous status text is saved here and restored after the pending-sales
                // step.
                string sp = status.Text;
                status.Text = "Czekaj...";
                Application.DoEvents();
                if (!sprawdzWydruk()) return;

                //Sprawdzenie adresu i certyfikatów CPD dla online
                if (comm.tojestKasaWirtualna() == false && comm.tojestDrukarkaOnline() == true)
                {
                    string hostname = "", port = "";
                    if (comm.odczytParametrowSerweraOnline(1, ref hostname, ref port))
                    {
                        string adres = "https://" + hostname + ":" + port;
                        if (!"https://esb.mf.gov.pl:5062".Equals(adres))
                        {
                            info(string.Format("Adres serwera CPD inny niż domyślny!\nDomyślny: {0}\nOdczytany: {1}", "https://esb.mf.gov.pl:5062", adres));
                        }
                    }
                    else
                    {
                        blad(constants.getErrorCode());
                    }

                    bool dostepInternet = false;
                    if (comm.pingCPD(ref dostepInternet))
                    {
                        if (!dostepInternet)
                        {
                            blad("Brak połączenia z Internetem!");
                            status.Text = "";
                            return;
                        }
                    }
                    else
                    {
                        blad(constants.getErrorCode());
                        status.Text = "";
                        return;
                    }

                    bool certyfikaty = false;
                    if (comm.sprawdzCertyfikat(ref certyfikaty))
                    {
                        if (!certyfikaty)
                        {
                            blad("Brak certyfikatów!");
                            status.Text = "";
                            return;
                        }
                    }
                    else
                    {
                        blad(constants.getErrorCode());
                        status.Text = "";
                        return;
                    }
                }

                // Any nonzero count of open or cancelled sales means there were sales since the
                // last daily report. The user must then print the daily report through
                // drukujRaport(1, '1'), which is the same call fReportDaily uses, or stop.
                if (!comm.numerySprzedazy(ref ileOtwartych, ref ileAnulowanych))
                {
                    blad(constants.getErrorCode());
                    status.Text = "";
                    return;
                }
                if (ileOtwartych > 0 || ileAnulowanych > 0)
                {
                    if (pytanie("Od ostatniego raportu dobowego wystąpiła sprzedaż.\nWykonać raport dobowy?") == DialogResult.No)
                    {
                        return;
                    }
                    if (!comm.drukujRaport(1, '1'))
                    {
                        blad(constants.getErrorCode());
                        status.Text = "";
                        return;
                    }
                    Thread.Sleep(500);
                    waitForPrintToEnd();
                }
                status.Text = sp;

                bool pobranoCzas = false;
                // The clock is checked only on printers that are not online. The printer time
                // comes as yyMMddHHmmss and is compared with the PC time in both directions. For
                // example, a printer that is 15 minutes behind exceeds the 10-minute limit, and
                // the user is offered fClockSet. After setting the clock the loop reads it again.
                // Declining, an in-range time or a null read ends the loop.
                if (!comm.tojestDrukarkaOnline())
                {
                    while (!pobranoCzas)
                    {
                        string czas = comm.odczytZegara();
                        if (czas != null)
                        {
                            DateTime odczytanyDzien = DateTime.ParseExact(czas, "yyMMddHHmmss", CultureInfo.InvariantCulture); ;
                            TimeSpan plusMinus10minut = new TimeSpan(0, 10, 0);
                            if (((DateTime.Now - odczytanyDzien) > plusMinus10minut) || (odczytanyDzien - DateTime.Now) > plusMinus10minut)
                            {
                                if (pytanie("Czas w drukarce różni się od bieżącego o więcej niż 10 minut.\nChcesz ustawić zegar?") == DialogResult.Yes)
                                {
                                    fClockSet(null);
                                }
                                else
                                {
                                    pobranoCzas = true;
                                }
                            }
                            else
                            {
                                pobranoCzas = true;
                            }
                        }
                        else
                        {
                            pobranoCzas = true;
                        }
                    }
                }
                // This is the last point at which the user can back out before the header, rates
                // and fiscalization steps.
                if (pytanie("Fiskalizacja jest operacją nieodwracalną\n\r" +
                    "\n\rPo przełączeniu w tryb fiskalny do modułu fiskalnego\r" +
                    "\nzapisany zostanie istniejący w drukarce numer NIP.\r" +
                    "\n\r" +
                    "\nUWAGA! W TRYBIE FISKALNYM NIE MA JUŻ MOŻLIWOŚCI SKORYGOWANIA\r" +
                    "\nWPROWADZONEGO NUMERU IDENTYFIKACJI PODATKOWEJ UŻYTKOWNIKA.\r" +
                    "\nPrzebieg procesu fiskalizacji:\r" +
                    "\n  * wykonanie kontrolnego wydruku nagłówka,\r" +
                    "\n  * ustawienie stawek podatkowych,\r" +
                    "\n  * wykonanie fiskalizacji drukarki połączone z zapisem\r" +
                    "\n    stawek podatkowych do modułu fiskalnego.\r" +
                    "\n\r\n\r" +
                    "\n                            Czy rozpocząć proces fiskalizacji?"
                    ) == DialogResult.No)
                {
                    return;
                }

                Activate();
                // Online printers skip the control header printout and show the onlineFiscalData
                // form in the loop below instead.
                if (!comm.tojestDrukarkaOnline() && pytanie("W celu ich weryfikacji zostanie wykonany\n"
                    + "kontrolny wydruk aktualnie wpisanego nagłówka.\n"
                    + "Należy sprawdzić poprawność danych ponieważ\n"
                    + "po fiskalizacji NIE MOŻNA ZMIENIĆ numeru NIP.\n\n"
                    + "Czy wykonać kontrolny wydruk nagłówka?\n\n") == DialogResult.No)
                {
                    return;
                }
                Activate();
                DialogResult nagloweczek;
                // Each pass shows the header, either as a printout or in the online form, and asks
                // for confirmation. Yes reads the NIP and checks its checksum with isNIPok. No, or
                // declining a bad checksum, offers editing: an offline printer opens headerForm,
                // and the loop repeats so the edited header is shown again. The process stops if
                // the user declines editing or the form clears trwaFiskalizacja. Only an accepted
                // header with an accepted NIP leaves the loop.
                do
                {
                    if (!comm.tojestDrukarkaOnline())
                    {
                        if (!comm.drukujRaport(3, '1'))
                        {
                            blad("Błąd przy wydruku nagłówka: " + constants.getErrorCode());
                            return;
                        }
                        waitForPrintToEnd();
                        // waitingForPrintOK is false when the header print ended with an error, so
                        // fiscalization stops here.
                        if (!waitingForPrintOK)
                        {
                            return;
                        }
                    }
                    else
                    {
                        onlineFiscalData d = new onlineFiscalData(this, true);
                        if (d.ShowDialog() == DialogResult.Cancel) return;
                    }
                    DialogResult xNip = DialogResult.None;
                    nagloweczek = pytanie("Czy potwierdzasz prawidłowość danych?");

                    if (nagloweczek == DialogResult.Yes)
                    {
                        if (comm.odczytNIPu(ref nip))
                        {
                            if (!constants.isNIPok(nip))
                            {
                                xNip = pytanie("Błędna suma kontrolna numeru NIP. Na pewno kontynuować?");
                            }
                        }
                        else
                        {
                            blad(constants.getErrorCode());
                            return;
                        }
                    }

                    if (nagloweczek == DialogResult.No ||
                        xNip == DialogResult.No)
                    {
                        DialogResult d;
                        if (comm.tojestDrukarkaOnline())
                        {
                            d = pytanie("Chcesz otworzyć okno konfiguracji danych do fiskalizacji?");
                        }
                        else
                        {
                            d = pytanie("Chcesz otworzyć okno edycji nagłówka?");
                        }

                        if (d != DialogResult.No)
                        {
                            if (!comm.tojestDrukarkaOnline())
                            {
                                Activate();
                                headerForm h = new headerForm(this);
                                h.trwaFiskalizacja = true;
                                h.ShowDialog();
                                Activate();
                                if (!h.trwaFiskalizacja) return;
                            }
                        }
                        else
                        {
                            return;
                        }
                        continue;
                    }
                    break;
                }
                while (true);

                // The pharmacy flag is read only for models that can carry it. Either answer,
                // pharmacy or shop, must be confirmed explicitly before continuing.
                if (comm.toMozeBycDrukarkaApteczna())
                {
                    //sprawdzenie czy drukarka jest apteczna
                    bool wartoscZFlagi;
                    if (!comm.drukarkaApteczna(out wartoscZFlagi))
                    {
                        blad(constants.getErrorCode());
                        return;
                    }
                    if (wartoscZFlagi)
                    {
                        //tak, flaga odczytana z drukarki
                        if (!(pytanie("Podłączona drukarka jest drukarką APTECZNĄ.\n"
                            + "Ta drukarka nie może być używana w sklepach.\n"
                            + "Na pewno kontynuować?\n\n\n\n") == DialogResult.Yes))
                        {
                            return;
                        }
                    }
                    else
                    {
                        //nie, to drukarka sklepowa
                        if (!(pytanie("Podłączona drukarka jest drukarką SKLEPOWĄ.\n"
                            + "Ta drukarka nie może być używana w aptekach.\n"
                            + "Na pewno kontynuować?\n\n\n\n") == DialogResult.Yes))
                        {
                            return;
                        }
                    }
                }

                Activate();

                // On printers that are not online, the current rates are read into the static
                // vatDialog.lancuchStawek and edited in vatDialog. That same field is passed to
                // fiskalizacja below, so the edited string is what gets stored.
                if (!comm.tojestDrukarkaOnline())
                {
                    //pobranie obecnej listy stawek
                    vatDialog.lancuchStawek = "";
                    if (!comm.odczytStawek(ref vatDialog.lancuchStawek))
                    {
                        blad("Błąd komunikacji z drukarką: " + constants.getErrorCode());
                        return;
                    }

                    vatDialog v = new vatDialog(this, true);
                    if (v.ShowDialog() == DialogResult.No)
                    {
                        return;
                    }
                }

                // The header is read back once more and shown in the final question.
                String s = odczytDanychNaglowka();
                if (pytanie(s + "Chcesz zafiskalizować drukarkę?\n") != DialogResult.Yes)
                {
                    return;
                }
                Activate();
                // opEnd is cleared before the worker starts, so both the splash and the loop below
                // wait for it. The worker stores its result in xFis before it sets opEnd, so xFis
                // is final when the loop ends.
                comm.opEnd = false;
                bool xFis = false;
                Thread plmThread = new Thread(() =>
                {
                    xFis = comm.fiskalizacja(vatDialog.lancuchStawek);
                    comm.opEnd = true;
                });
                plmThread.Start();
                pokazSplash(this);
                while (!comm.opEnd)
                {
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(200);
                }
                if (!xFis)
                {
                    blad("Błąd fiskalizacji:\n" + constants.getErrorCode());
                    return;
                }
                else
                {
                    string tmpTMH = "Drukarka została prawidłowo przełączona w tryb fiskalny";
                    if (comm.tojestDrukarkaOnline())
                    {
                        string ndodpo = "";
                        // For online printers the fiscalization data is read back with its first
                        // character dropped and then split on tabs. The first field tagged 'K'
                        // adds its value to the success message.
                        if (comm.odczytDanychDoFiskalizacjiOnline(ref ndodpo, true))
                        {
                            foreach (string dd in ndodpo.Substring(1).Split('\t'))
                            {
                                if (dd[0] == 'K')
                                {
                                    tmpTMH += "\nNumer ewidencyjny: " + dd.Substring(1);
                                    break;
                                }
                            }
                        }
                    }

                    info(tmpTMH);
                }
                // The follow-up windows open only when the settings enable them.
                if (ustawienia.pokazujOknoPrzegladuPrzyFiskalizacji)
                {
                    new oknoPrzegladu(this).ShowDialog();
                }
                if (ustawienia.pokazujOknoNowejKsiazkiEKKR)
                {
                    new EKKRWindow(this).ShowDialog();
                }
            }
            finally
            {
                Activate();
            }
        }

        private void fiskalizacjaMenuItem_Click(object sender, EventArgs e)
        {
            fFiskalize(null);
        }

        private void fClockView(object o)
        {
            if (!isConnected()) return;
            currentClock c = new currentClock(this);
            c.ShowDialog();
            Activate();
        }

        private void odczytZegaraMenuItem_Click(object sender, EventArgs e)
        {
            fClockView(null);
            Activate();
        }

        /// <summary>
        /// When checkRAM is set, setClock stays true during isConnected, so a failed ustawTypKasy
        /// is not reported as an error (see the condition in isConnected). A return inside the try
        /// leaves fClockSet after the finally clears the flag. After the dialog closes,
        /// ustawTypKasy runs again to pick up the printer's state.
        /// </summary>
        private void fClockSet(object o)
        {
            if (checkRAM)
            {
                setClock = true;
                try
                {
                    if (!isConnected()) return;
                }
                finally
                {
                    setClock = false;
                }
            }
            clockSettingsDialog c = new clockSettingsDialog(this, true);
            c.ShowDialog();
            Activate();
            ustawTypKasy();
        }

        private void ustawienieZegaraMenuItem_Click(object sender, EventArgs e)
        {
            fClockSet(null);
            Activate();
        }

        /// <summary>
        /// Returns false while connectDialog.wPolaczeniu is set. If already connected, it re-runs
        /// ustawTypKasy and reports a failure unless setClock is set; comm.errorCode 21 is always
        /// reported. When not connected, fConnect repeats until polaczonyZKasa becomes true, or it
        /// returns false if the connection was cancelled.
        /// </summary>
        public bool isConnected()
        {
            if (connectDialog.wPolaczeniu) return false;
            try
            {
                bool polaczono = false;
                if (polaczonyZKasa)
                {
                    polaczono = ustawTypKasy(); //zmiana typu kasy po ponownym podłączeniu się
                }
                if ((polaczonyZKasa && !polaczono && !setClock) || comm.errorCode == 21)
                {
                    blad(constants.getErrorCode());
                    return false;
                }
                while (!polaczonyZKasa)
                {
                    fConnect(null);
                    //jesli anulowano połączenie to wyjście false
                    if (anulowanoPolaczenie) return false;
                }
                return true;
            }
            finally
            {
                Activate();
            }
        }

        private void fHelpOptions(object o)
        {
            // The settings are replaced only when the dialog returns OK. The dialog is disposed
            // explicitly because a form shown with ShowDialog is not disposed when it closes.
            optionsEdit oo = new optionsEdit(this, ustawienia);
            if (oo.ShowDialog(this) == DialogResult.OK)
            {
                ustawienia = oo.ustawienia;
            }
            oo.Dispose();
            Activate();
        }

        private void opcjeMenuItem_Click(object sender, EventArgs e)
        {
            fHelpOptions(null);
            Activate();
        }

        private void fShutdown(object o)
        {
            if (!isConnected()) return;
            // Once the printer accepts the shutdown, the connection flag is cleared and
            // transmission is uninitialised, so the next isConnected reconnects.
            if (comm.wylaczenieKasy())
            {
                polaczonyZKasa = false;
                comm.odinicjowanieTransmisji();
                info("Drukarka przyjęła zlecenie wyłączenia");
                ustawStatus("");
            }
            else
            {
                blad("Nie można wyłączyć drukarki\n" + constants.getErrorCode());
            }
            Activate();
        }

        private void menuItemWylaczenieKasy_Click(object sender, EventArgs e)
        {
            fShutdown(null);
            Activate();
        }
        #endregion

        #region Główne zakładki i menu
        /// <summary>
        /// A negative Delta moves the selection back by one entry, a positive Delta moves it
        /// forward, and zero leaves it unchanged.
        /// </summary>
        private void numerPulpitu_MouseMove(object sender, MouseEventArgs e)
        {
            if (e.Delta < 0)
            {
                numerPulpitu.SelectedIndex--;
            }
            if (e.Delta > 0)
            {
                numerPulpitu.SelectedIndex++;
            }
        }

        private void numerPulpitu_MouseHover(object sender, EventArgs e)
        {
            numerPulpitu.Focus();
            numerPulpitu.Invalidate(true);
        }
        #endregion  

        #region splash
        /// <summary>
        /// Runs on a background thread and checks every 200 ms until a splash exists and comm.opEnd
        /// is true. The splash is closed through BeginInvoke so that Close and Dispose run on the
        /// splash's own thread. The 500 ms pause before returning gives the close time to take
        /// effect.
        /// </summary>
        private void usunSplash()
        {
            System.Threading.Thread.Sleep(200);
            while (true)
            {
                if (splash != null && comm.opEnd)
                {
                    splash.BeginInvoke(
                        new MethodInvoker(
                            delegate()
                            {
                                splash.Close();
                                splash.Dispose();
                            }
                        )
                    );
                    System.Threading.Thread.Sleep(500);
                    return;
                }
                System.Threading.Thread.Sleep(200);
            }
        }

        /// <summary>
        /// The splash field must be assigned before the thread starts, because usunSplash reads it.
        /// ShowDialog blocks the caller until usunSplash closes the splash, so callers must clear
        /// comm.opEnd first.
        /// </summary>
        public void pokazSplash(Okno owner)
        {
            splash = new Splash(owner);
            Thread tt = new Thread(new ThreadStart(usunSplash));
            tt.IsBackground = true;
            tt.Start();
            splash.ShowDialog();
        }
        #endregion

        #region Dodatkowe operacje
        /// <summary>
        /// The return value is inverted: true means an error has already been shown, either because
        /// the check failed or because the printer is in training mode. False means the printer is
        /// fiscal and the caller may go on.
        /// </summary>
        public bool errNiefiskalna()
        {
            if (!comm.sprawdzfiskalna())
            {
                blad(constants.getErrorCode());
                return true;
            }
            if (!comm.kasaFiskalna)
            {
                blad("Drukarka pracuje w trybie szkoleniowym\nNie można wykonać raportu okresowego");
                return true;
            }
            return false;
        }
        #endregion

        #region Aktualizacja programu
        private void sprawdzAktualizacjeMenuItem_Click(object sender, EventArgs e)
        {
            fHelpCheckNewVersion(null);
            Activate();
        }

        private void fHelpCheckNewVersion(object o)
        {
            // A non-empty registry entry means an update was already downloaded, and the only
            // remaining choice is to restart now or later.
            if (!string.IsNullOrEmpty(rejestr.odczytAktualizacji()))
            {
                if (pytanie("Została już automatycznie pobrana aktualizacja.\nChcesz teraz uruchomić program ponownie?") == DialogResult.Yes)
                {
                    resetPoAktualizacji = true;
                    resetAplikacji();
                    return;
                }
                else
                {
                    return;
                }
            }
            jestAktualizacja = false;
            aktualizacja();
        }

        /// <summary>
        /// The update runs in three FTP steps: read the file's timestamp to compare versions, read
        /// its size, then download on a worker thread while a progress window is shown. After the
        /// download, the current DLLs are renamed aside, the zip's entries are extracted into the
        /// program folder, and the application restarts. An extraction failure restores the renamed
        /// DLLs through przywrocBiblioteki.
        /// </summary>
        private void aktualizacja(bool czyZOknaAktualizacji = false)
        {
            if (trwaAutomatycznePobieranieAktualizacji)
            {
                info("Trwa już automatyczne pobieranie aktualizacji");
                return;
            }
            bool bladPobieraniaAktualizacji = false;
            String tmpFile = "";
            try
            {
                FtpWebRequest requestDateTime = (FtpWebRequest)WebRequest.Create(adres);
                requestDateTime.KeepAlive = false;
                requestDateTime.Timeout = 10000;
                requestDateTime.Method = WebRequestMethods.Ftp.GetDateTimestamp;
                requestDateTime.Credentials = new NetworkCredential(login, haslo);
                requestDateTime.Proxy = null; //to jest, żeby klient ftp nie zwieszał się na dłuższą chwilę przy połączeniu z internetem
                FtpWebResponse responseDateTime = (FtpWebResponse)requestDateTime.GetResponse();
                Stream responseStreamDateTime = responseDateTime.GetResponseStream();
                StreamReader readerDateTime = new StreamReader(responseStreamDateTime);

                // A call from the update window skips the version comparison and goes straight to
                // the download.
                if (czyZOknaAktualizacji) jestAktualizacja = true;
                if (!jestAktualizacja)
                {
                    // The status description is split on spaces into a reply code (213 on success)
                    // and a timestamp. The first eight characters of the timestamp are compared as
                    // strings with dataWersjiDoSprawdzenia; digit strings of equal length sort the
                    // same way as their numbers.
                    string[] statusOdpowiedzi = responseDateTime.StatusDescription.Split(' ');
                    responseDateTime.Close();
                    responseStreamDateTime.Close();

                    int statusOdpowiedzi_kod = int.Parse(statusOdpowiedzi[0]);
                    if (statusOdpowiedzi_kod != 213)
                    {
                        blad("Błąd odpowiedzi z serwera! (" + statusOdpowiedzi_kod.ToString() + ")");
                        return;
                    }
                    rejestr.saveCorrectUpdateCheck("");
                    if (statusOdpowiedzi[1].Trim().Substring(0, 8).CompareTo(dataWersjiDoSprawdzenia) <= 0)
                    {
                        if (pytanie("Posiadasz aktualną wersję programu.\nChcesz pobrać ją ponownie?") != DialogResult.Yes) return;
                    }
                    else
                    {
                        if (pytanie("Jest dostępna nowsza wersja programu.\nCzy chcesz ją pobrać?") == DialogResult.No) return;
                    }
                }

                // The size request must also return 213, and the size it returns is the basis for
                // the progress percentage.
                FtpWebRequest requestSize = (FtpWebRequest)WebRequest.Create(adres);
                requestSize.KeepAlive = false;
                requestSize.Timeout = 10000;
                requestSize.Method = WebRequestMethods.Ftp.GetFileSize;
                requestSize.Credentials = new NetworkCredential(login, haslo);
                requestSize.Proxy = null;//to jest, żeby klient ftp nie zwieszał się na dłuższą chwilę przy połączeniu z internetem
                FtpWebResponse responseSize = (FtpWebResponse)requestSize.GetResponse();
                string[] statusOdpowiedziSize = responseSize.StatusDescription.Split(' ');
                responseSize.Close();

                int statusOdpowiedziSize_kod = int.Parse(statusOdpowiedziSize[0]);
                if (statusOdpowiedziSize_kod != 213)
                {
                    blad("Błąd odpowiedzi z serwera! (" + statusOdpowiedziSize_kod.ToString() + ")");
                    return;
                }

                responseSize.Close();
                responseStreamDateTime.Close();

                Int64 fileSize = Int64.Parse(statusOdpowiedziSize[1]);
                ustawStatus("Pobieram aktualizację...");
                // downloadForm.opEnd is a static flag shared by the worker, the outer catch and
                // the wait loop below, and it is cleared before the worker starts.
                downloadForm.opEnd = false;
                downloadForm d = new downloadForm();
                Thread tt = new Thread(() =>
                {
                    try
                    {
                        FtpWebRequest request = (FtpWebRequest)WebRequest.Create(adres);
                        request.Timeout = 10000;
                        request.Method = WebRequestMethods.Ftp.DownloadFile;
                        request.Credentials = new NetworkCredential(login, haslo);
                        FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                        Stream responseStream = response.GetResponseStream();
                        tmpFile = fileFunctions.plikTymczasowy();
                        // The temporary path is stored in the registry before the download, which
                        // is the entry fHelpCheckNewVersion later checks.
                        rejestr.zapiszPlikAktualizacji(tmpFile);
                        FileStream tmpfs = File.Create(tmpFile);
                        byte[] buffer = new byte[32 * 1024];
                        int read;
                        Int64 pobrano = 0;
                        while ((read = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                        {
                            tmpfs.Write(buffer, 0, read);
                            pobrano += read;
                            // Progress is 100 × downloaded / size, computed in 64-bit so it does
                            // not overflow on large files. For example, 16384 of 65536 bytes gives
                            // 25. A size of zero makes the division throw, and the catch below
                            // counts that as a download error.
                            d.ustawProgres((int)((100 * pobrano) / fileSize));
                            Application.DoEvents();
                        }
                        tmpfs.Close();
                        responseStream.Close();
                        response.Close();
                    }
                    catch (Exception ex)
                    {
                        // The flag makes the code after the wait loop skip installation, and the
                        // message is shown on the UI thread through BeginInvoke.
                        bladPobieraniaAktualizacji = true;
                        this.BeginInvoke(new MethodInvoker(delegate()
                        {
                            blad(ex.Message.Replace("zwrci", "zwróci") + "\nBłąd może być spowodowany przez blokadę portu 21 na firewallu.\nDodaj program do wyjątków");
                        }));
                    }
                    finally
                    {
                        status.Text = "";
                        // opEnd is set in finally, so the wait loop after the try always ends,
                        // whether the download succeeds or fails.
                        downloadForm.opEnd = true;
                    }
                });
                tt.Start();
                d.ShowDialog(this);
            }
            catch (Exception e)
            {
                if (logowanie) fileFunctions.loguj(e.ToString());
                downloadForm.opEnd = true;
                blad("Błąd połączenia FTP:\n" + e.Message.Replace("zwrci", "zwróci"));
                return;
            }
            finally
            {
                Activate();
            }

            while (!downloadForm.opEnd)
            {
                Application.DoEvents();
                Thread.Sleep(100);
            }
            if (bladPobieraniaAktualizacji) return;
            // Files left with the rozszerzenie suffix by an earlier update are deleted before the
            // current DLLs are renamed to that suffix.
            skasujPlikTymczasowe();

            ZipFile zip = ZipFile.Read(tmpFile);
            Directory.SetCurrentDirectory(Application.StartupPath);
            // Every DLL in the program folder is hidden and renamed with the rozszerzenie suffix,
            // so the extracted files can take their names. przywrocBiblioteki(pliki) undoes this
            // if extraction fails.
            String[] pliki = Directory.GetFiles(Application.StartupPath, "*.dll");
            foreach (String s in pliki)
            {
                File.SetAttributes(s, FileAttributes.Hidden);
                File.Move(s, s + rozszerzenie);
            }
            int indexZiP = 0;
            string plik1 = "";
            try
            {
                zip.FlattenFoldersOnExtract = true; // no folders on extract
                foreach (ZipEntry e in zip)
                {
                    plik1 = e.FileName.Substring(e.FileName.LastIndexOf(@"/") + 1);
                    String tmpZ;
                    // Only non-directory entries whose text contains "bez ins" are extracted. An
                    // existing file with the same name is hidden and moved to a numbered name such
                    // as "0" + rozszerzenie, then "1" + rozszerzenie, and so on.
                    if (e.ToString().IndexOf("bez ins") >= 0 && !e.IsDirectory)
                    {
                        tmpZ = (indexZiP++).ToString() + rozszerzenie;
                        if (File.Exists(plik1))
                        {
                            File.SetAttributes(plik1, FileAttributes.Hidden);
                            File.Move(plik1, tmpZ);
                        }
                        e.Extract(Application.StartupPath, ExtractExistingFileAction.OverwriteSilently);
                    }
                }
            }
            catch (Exception e)
            {
                ustawStatus("");
                przywrocBiblioteki(pliki);
                blad("Błąd dekompresji:\n" + e.Message + " (" + plik1 + ")");
                Activate();
                return;
            }
            // Restart happens only after every entry has been extracted, and the update is
            // recorded in the registry first.
            moznaZamykac = true;
            ustawStatus("Pobrano aktualizację, wymagane ponowne uruchomienie...");
            info("Program zostanie uruchomiony ponownie");
            resetPoAktualizacji = true;
            rejestr.zapiszAktualizacje();
            resetAplikacji();
        }

        /// <summary>
        /// The reset thread is a foreground thread, so it keeps the process alive after
        /// Application.Exit. It waits until koniecZamykania is set and then starts the program
        /// again.
        /// </summary>
        public void resetAplikacji()
        {
            Thread tReset = new Thread(reset);
            tReset.IsBackground = false;
            tReset.Start();
            fileFunctions.loguj("reset1");
            Application.Exit();
        }

        private void reset()
        {
            while (!koniecZamykania)
            {
                System.Threading.Thread.Sleep(500);
            }
            Process.Start("Stampa.exe");
        }

        private void skasujPlikTymczasowe()
        {
            foreach (String s in Directory.GetFiles(Application.StartupPath, "*" + rozszerzenie))
            {
                fileFunctions.skasujPlik(s, false);
            }
        }

        private void menu_MenuActivate(object sender, EventArgs e)
        {
            try
            {
                // Any exception from _fpreset is ignored, so opening the menu never fails because
                // of it.
                _fpreset();
            }
            catch
            {
            }
        }
        #endregion

        #region CreateParam/WndProc (wykrycie portu)
        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams temp;
                temp = base.CreateParams;
                // Clearing the WS_CAPTION bits leaves the window without a title bar.
                temp.Style = temp.Style & ~0x00C00000; //WS_CAPTION
                return temp;
            }
        }

        protected override void WndProc(ref Message m)
        {
            // On message 537 portChange is set. If the serial port is configured to stay open
            // (typPolaczenia 3 with nieZamykajPortu), that setting is switched off and then on
            // again.
            if (m.Msg == 537) //zmiana portu
            {
                portChange = true;
                if (connectDialog.opcje != null && connectDialog.opcje.nieZamykajPortu && connectDialog.typPolaczenia == 3)
                {
                    comm.UstawieniePozostawiacOtwartyPortSzeregowy(false);
                    comm.UstawieniePozostawiacOtwartyPortSzeregowy(true);
                }
            }
            base.WndProc(ref m);
        }
        #endregion

        #region Metody pomagające przy problemach komunikacyjnych
        /// <summary>
        /// A worker polls sprawdzTrwaWydruk every 100 ms and stops on one of three outcomes, each
        /// of which sets opEnd so the splash closes. A communication failure gives an error
        /// message; out of paper, a printer failure or a raised head gives a print error; printing
        /// finished gives waitingForPrintOK = true. pokazSplash blocks until one of these happens.
        /// </summary>
        public void waitForPrintToEnd()
        {
            waitingForPrintOK = false;
            comm.opEnd = false;

            bool bladWydruku = false;
            bool bladWWatku = false;
            string opisBledu = "";

            Thread watek = new Thread(() =>
            {
                Thread.Sleep(200);
                while (true)
                {
                    if (!comm.sprawdzTrwaWydruk())
                    {
                        comm.opEnd = true;
                        waitingForPrintOK = false;
                        opisBledu = "Błąd komunikacji z drukarką: " + constants.getErrorCode();
                        bladWWatku = true;
                        return;
                    }
                    if (comm.skonczylSiePapier || comm.awariaDrukarki || comm.podniesionaGlowica)
                    {
                        comm.opEnd = true;
                        waitingForPrintOK = false;
                        bladWydruku = true;
                        return;
                    }
                    if (!comm.kasaDrukuje)
                    {
                        comm.opEnd = true;
                        waitingForPrintOK = true;
                        return;
                    }
                    Application.DoEvents();
                    System.Threading.Thread.Sleep(100);
                }
            });
            watek.Start();
            pokazSplash(this);
            if (bladWWatku)
            {
                blad(opisBledu);
                return;
            }
            // A printout interrupted by the user counts as completed, so callers carry on.
            if (comm.wydrukPrzerwanyPrzezUzytkownika)
            {
                info("Wydruk został przerwany przez użytkownika");
                waitingForPrintOK = true;
                return;
            }
            // Resuming is offered only at the top level. A call made from inside sprawdzWydruk
            // runs with wywolania at 1 or more, so a second paper-out during a resumed print does
            // not start another round.
            if (bladWydruku && (wywolania == 0))
                sprawdzWydruk();
        }

        /// <summary>
        /// Returns true when the printer can print. If a printout stopped because the paper ran
        /// out, the user may resume it, and the method then waits for it through waitForPrintToEnd.
        /// The "cannot print" message appears only at the top level (wywolania == 1). Other stop
        /// states only report and return false. The finally always restores wywolania.
        /// </summary>
        public bool sprawdzWydruk()
        {
            wywolania++;
            try
            {
                if (comm.sprawdzTrwaWydruk())
                {
                    if (comm.skonczylSiePapier)
                    {
                        if (pytanie("Wydruk został zatrzymany z powodu braku papieru.\nChcesz ponowić wydruk?") == DialogResult.Yes)
                        {
                            if (comm.wznowWydruk())
                            {
                                waitForPrintToEnd();
                                if (waitingForPrintOK) return true;
                                if (wywolania == 1) blad("Nie można wykonać zaległego wydruku");
                                return false;
                            }
                            else
                            {
                                blad(constants.getErrorCode());
                                return false;
                            }
                        }
                        else
                        {
                            return false;
                        }
                    }
                    else
                    {
                        if (comm.brakPapieru)
                        {
                            blad("Brak papieru w drukarce. Nie można drukować.");
                            return false;
                        }
                        if (comm.podniesionaGlowica)
                        {
                            blad("Podniesiona głowica w drukarce. Nie można drukować.");
                            return false;
                        }
                        if (comm.awariaDrukarki)
                        {
                            blad("Awaria drukarki. Nie można drukować.");
                            return false;
                        }
                    }
                    return true;
                }
                else
                {
                    blad(constants.getErrorCode());
                    return false;
                }
            }
            finally
            {
                wywolania--;
            }
        }
        #endregion

        #region Pomoc
        private void pomocMenuItem_Click(object sender, EventArgs e)
        {
            fHelpHelp(null);
        }

        private void fHelpHelp(object o)
        {
            // Help.ShowHelp is called only when the help file exists.
            if (!File.Exists(constants.plikPomocy))
            {
                blad("Brak pliku pomocy!");
                return;
            }
            Help.ShowHelp(this, constants.plikPomocy);
        }
        #endregion


        #region Raport fiskalny dobowy
        private void raportDobowyMenuItem_Click_1(object sender, EventArgs e)
        {
            fReportDaily(null);
            Activate();
        }

        /// <summary>
        /// Checks that a daily report is allowed and prints it. On a virtual printer it then
        /// fetches a preview copy of the same report on a worker thread.
        /// </summary>
        private void fReportDaily(object o)
        {
            try
            {
                if (!isConnected()) return;
                if (!sprawdzWydruk()) return;
                List<String> liczniki = new List<String>();
                if (!comm.testRaportuDobowego(ref liczniki))
                {
                    blad(constants.getErrorCode());
                    Activate();
                    return; //nie mozna wykonac raportu dobowego
                }
                // The status is the hexadecimal text after the first 'B'; if there is no 'B', the
                // whole string is parsed. Bit 4 must be set. For example, "B1C" gives 0x1C = 28
                // and 28 & 4 = 4, so printing is allowed; "B3" gives 3 & 4 = 0, so the memory is
                // read-only.
                uint statRaportu = Convert.ToUInt32(liczniki[0].Substring(liczniki[0].IndexOf('B') + 1), 16);
                const uint mask = 4;
                if ((statRaportu & mask) == 0)
                {
                    blad("Pamięć fiskalna jest w trybie tylko odczyt.\nNie można wydrukować raportu dobowego.");
                    Activate();
                    return;
                }
                // The receipt count is the decimal text after 'J' in the second counter, and the
                // invoice count is the decimal text after 'B' in the third. When both are zero,
                // the user must confirm an empty report.
                int ileByloParagonow = int.Parse(liczniki[1].Substring(liczniki[1].IndexOf('J') + 1));
                int ileByloFaktur = int.Parse(liczniki[2].Substring(liczniki[2].IndexOf('B') + 1));
                if (ileByloParagonow == 0 && ileByloFaktur == 0)
                {
                    if (pytanie("Od poprzedniego raportu nie wystawiano paragonów ani faktur.\nCzy na pewno chcesz wykonać raport dobowy?") == DialogResult.No)
                    {
                        Activate();
                        return;
                    }
                }
                int numer = comm.kolejnyRaport(); //nie jest znany numer raportu dobowego podczas jego wydruku, trzeba wiec wczesniej go odczytac

                if (comm.drukujRaport(1, '1'))
                {
                    Thread.Sleep(1000);
                    waitForPrintToEnd();
                    if (waitingForPrintOK)
                        info("Raport dobowy numer " + numer.ToString() + " został wydrukowany");
                    // On a virtual printer, the just-printed report is fetched by the number read
                    // beforehand, using the same worker-thread, splash and opEnd pattern as
                    // fiscalization. It is shown in textViewer when the preview text is not empty.
                    if (comm.tojestKasaWirtualna())
                    {
                        String tn = "";
                        bool status = false;
                        comm.opEnd = false;
                        Thread plmThread = new Thread(() =>
                        {
                            status = comm.drukujKopieWgDatNumerowPodglad(1, numer.ToString(), numer.ToString(), 0, "1", "1", ref tn);
                            comm.opEnd = true;
                        });
                        plmThread.Start();
                        pokazSplash(this);
                        while (!comm.opEnd)
                        {
                            Application.DoEvents();
                            System.Threading.Thread.Sleep(200);
                        }
                        if (!status)
                        {
                            blad(constants.getErrorCode());
                            return;
                        }
                        if (!string.IsNullOrEmpty(tn))
                        {
                            textViewer tlm = new textViewer(this, "Podgląd wydruku", tn);
                            tlm.ShowDialog();
                        }
                    }
                }
                else
                {
                    blad(constants.getErrorCode());
                }
            }
            finally
            {
                Activate();
            }
        }
        #endregion

        #region Raport fiskalny dobowy obrotowy X
        private void raportFinansowyStripMenuItem9_Click(object sender, EventArgs e)
        {
            fReportXDaily(null);
            Activate();
        }

        private void fReportXDaily(object o)
        {
            try
            {
                if (!isConnected()) return;
                if (!sprawdzWydruk()) return;
                // Report type 5 is printed, and success is announced only when waitForPrintToEnd
                // ends with waitingForPrintOK.
                if (comm.drukujRaport(5, '1'))
                {
                    Thread.Sleep(1000);
                    waitForPrintToEnd();
                    if (waitingForPrintOK)
                    {
                        info("Raport finansowy podatkowy został wydrukowany");
                    }
                }
                else
                {
                    blad(constants.getErrorCode());
                }
            }
            finally
            {
                Activate();
            }
        }
        #endregion

        #region Raport FM X / Z
        private void wydrukToolStripMenuItem_Click_1(object sender, EventArgs e)
        {
            fReportFMPrint(null);
            Activate();
        }
        #endregion
    }
}
