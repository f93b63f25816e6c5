/*
 * Reads log files from the printer's file system through comm and packs them into an AES-256
 * encrypted zip archive, either at a path the user chooses or in a temporary file that is then
 * attached to an email. The radio buttons set how files are picked: all of them, by modification
 * time, the last N of each log type, or by hand from a list of names. odczytDanych does the work
 * on a worker thread while a second thread shows progress and the UI thread keeps pumping messages
 * until comm.opEnd turns true. The threads share the two file lists, the error text, the abort
 * flag and the locals captured by the lambdas. A list-only mode fills listaPlikowDoPobrania
 * without reading any file contents; the name picker and both transfer buttons depend on it.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Threading;
using Ionic.Zip;

namespace ZALVATIA
{
    public partial class oknoLogowOdczyt : Okno
    {
        /// <summary>
        /// Collects error text from the worker thread, the abort button and caught exceptions. When
        /// a run ends, any non-empty value makes odczytDanych show it in a blad dialog and return
        /// false.
        /// </summary>
        private string opisyBledow = "";
        /// <summary>
        /// Set by bPrzerwij_Click. The worker thread checks it between files and stops without
        /// saving.
        /// </summary>
        private volatile bool przerwano = false;
        /// <summary>
        /// Every file that the last listing reported. The worker replaces it at the start of each
        /// run, and the name-picking dialog uses indexes into it.
        /// </summary>
        private List<infoOpliku> listaPlikow = new List<infoOpliku>();
        /// <summary>
        /// The files chosen for download, picked either by the filter or by hand. The download loop
        /// and both transfer dialogs read this list, so it must be filled before they run.
        /// </summary>
        private List<infoOpliku> listaPlikowDoPobrania = new List<infoOpliku>();
        /// <summary>
        /// Lets ustawPostep call itself again through Control.Invoke when it is entered from a
        /// background thread.
        /// </summary>
        private delegate void ustawPostepDelegate(string s);

        /// <summary>
        /// The owner form is kept so this dialog stays tied to it, and its opacity follows the
        /// application-wide setting.
        /// </summary>
        public oknoLogowOdczyt(Okno owner)
          : base("Odczyt logów z drukarki", false, false, true, false)
        {
            InitializeComponent();
            this.Owner = owner;
            this.Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
        }

        private void ustawPostep(string s)
        {
            // The progress thread calls this method, so the call is moved to the UI thread. Invoke
            // blocks until the label has been updated.
            if (this.lProcent.InvokeRequired)
            {
                this.Invoke((Delegate)new oknoLogowOdczyt.ustawPostepDelegate(this.ustawPostep), (object)s);
            }
            else
            {
                try
                {
                    this.lProcent.Text = s;
                }
                catch (Exception ex)
                {
                    // A failure while setting the label is only logged, so it cannot end the
                    // progress loop that called it.
                    fileFunctions.loguj(ex.ToString());
                }
            }
        }

        private void OknoLogowOdczyt_Load(object sender, EventArgs e)
        {
        }

        private void OknoLogowOdczyt_FormClosing(object sender, FormClosingEventArgs e)
        {
        }

        /// <summary>
        /// Shows only the inputs that the checked mode uses. Whole set and name list need no
        /// parameters, date mode needs both pickers with their labels, and the remaining case, last
        /// N, needs the counter.
        /// </summary>
        private void ustawPola()
        {
            if (this.rCalosc.Checked || this.rListaNazw.Checked)
            {
                this.nOstatnie.Visible = this.lDo.Visible = this.lOd.Visible = this.dWyborDatyDo.Visible = this.dWyborDatyOd.Visible = false;
            }
            else if (this.rDaty.Checked)
            {
                this.lOd.Visible = this.lDo.Visible = this.dWyborDatyDo.Visible = this.dWyborDatyOd.Visible = true;
                this.nOstatnie.Visible = false;
            }
            else
            {
                this.lOd.Visible = this.lDo.Visible = this.dWyborDatyDo.Visible = this.dWyborDatyOd.Visible = false;
                this.nOstatnie.Visible = true;
            }
        }

        /// <summary>
        /// The event fires both for the button being checked and for the one being unchecked. Each
        /// call rebuilds visibility from the whole group, so running twice per switch does no harm.
        /// </summary>
        private void RCalosc_CheckedChanged(object sender, EventArgs e)
        {
            this.ustawPola();
        }

        private void RDaty_CheckedChanged(object sender, EventArgs e)
        {
            this.ustawPola();
        }

        private void ROstatnie_CheckedChanged(object sender, EventArgs e)
        {
            this.ustawPola();
        }

        /// <summary>
        /// Blocks its caller until the worker sets comm.opEnd, and returns true only when no error
        /// text was collected. With tylkoLista it only lists and filters into listaPlikowDoPobrania
        /// and reports no empty result. With pobierzZListy it skips listing and downloads the list
        /// the caller has already filled.
        /// </summary>
        private bool odczytDanych(bool doPliku, string nazwaPliku, bool tylkoLista = false, string katalog = "Logs", bool pobierzZListy = false)
        {
            try
            {
                // Passes 60 for this run. The finally block passes comm.timeout again, even if an
                // exception escapes.
                fileFunctions.zapiszKonfig(60);
                this.opisyBledow = "";
                long calkowityRozmiar = 0;
                long pobraneDane = 0;
                int numerPobieranegoPliku = 0;
                int liczbaWszystkichPlikowDoPobrania = 0;
                if (pobierzZListy)
                    liczbaWszystkichPlikowDoPobrania = this.listaPlikowDoPobrania.Count;
                // Locks every control that could start a second run or close the window. Only the
                // abort button stays usable.
                this.bOdczytDoPliku.Enabled = this.bOdczytIWysylka.Enabled = this.pClose.Enabled = this.pDane.Enabled = this.bPrzeniesienie.Enabled = this.bPrzeniesienieDoLOgs.Enabled = false;
                this.bPrzerwij.Text = "&Przerwij";
                this.bPrzerwij.Visible = true;
                // Lets the disabled state and the abort button paint before the threads start.
                Application.DoEvents();
                // Both flags are reset before the threads start, because the waiting loops below
                // stop as soon as opEnd is true.
                comm.opEnd = false;
                this.przerwano = false;
                new Thread((ThreadStart)(() =>
                {
                    // Replaced on every run. odczyt copies the user's choices out of the old list
                    // before this second run starts, so they are not lost.
                    this.listaPlikow = new List<infoOpliku>();
                    try
                    {
                        // If mounting fails, the finally block still runs, so opEnd is set and the
                        // waiting loops end.
                        if (!comm.zamontowanieSystemuPlikow(true))
                        {
                            this.opisyBledow = constants.getErrorCode();
                            return;
                        }
                        if (!pobierzZListy)
                        {
                            // Cleared only on this path. On the pobierzZListy path the list
                            // already holds the caller's choices.
                            this.listaPlikowDoPobrania.Clear();
                            if (!comm.infooPlikach(ref this.listaPlikow, katalog))
                            {
                                this.opisyBledow = constants.getErrorCode();
                            }
                            else
                            {
                                if (MainWnd.logowanie)
                                {
                                    fileFunctions.loguj("Pobrane nazwy plików:\n");
                                    foreach (infoOpliku plik in this.listaPlikow)
                                        fileFunctions.loguj(plik.nazwa + "/" + plik.rozmiar + "/" + plik.dataCzasModyfikacji.ToString());
                                }
                                // The highest sequence number seen for each log type, in the order
                                // trc, gsm, eth, wifi, sni, upp. Each starts at 1 as a floor.
                                int[] numery = new int[6]
                                {
                  1,
                  1,
                  1,
                  1,
                  1,
                  1
                                };
                                foreach (infoOpliku infoOpliku in this.listaPlikow)
                                {
                                    // A name such as 12_log.trc becomes 12_log_trc and splits into
                                    // 12, log and trc. The first part is the sequence number and
                                    // the third is the type. Names without a numeric first part or
                                    // without a third part are skipped.
                                    string[] strArray = infoOpliku.nazwa.Replace('.', '_').Split('_');
                                    int result = 0;
                                    if (int.TryParse(strArray[0], out result) && strArray.Length > 2)
                                    {
                                        switch (strArray[2])
                                        {
                                            case "trc":
                                                if (result > numery[0])
                                                {
                                                    numery[0] = result;
                                                    break;
                                                }
                                                break;
                                            case "gsm":
                                                if (result > numery[1])
                                                {
                                                    numery[1] = result;
                                                    break;
                                                }
                                                break;
                                            case "eth":
                                                if (result > numery[2])
                                                {
                                                    numery[2] = result;
                                                    break;
                                                }
                                                break;
                                            case "wifi":
                                                if (result > numery[3])
                                                {
                                                    numery[3] = result;
                                                    break;
                                                }
                                                break;
                                            case "sni":
                                                if (result > numery[4])
                                                {
                                                    numery[4] = result;
                                                    break;
                                                }
                                                break;
                                            case "upp":
                                                if (result > numery[5])
                                                {
                                                    numery[5] = result;
                                                    break;
                                                }
                                                break;
                                        }
                                    }
                                }
                                // Turns each maximum into a cutoff. For example, with a highest
                                // trc number of 12 and nOstatnie at 3, the cutoff is 9, so trc
                                // files 10, 11 and 12 pass the test below. The counter's minimum
                                // of 1 keeps at least the newest file of each type.
                                for (int index = 0; index < numery.Length; ++index)
                                    numery[index] -= (int)this.nOstatnie.Value;
                                foreach (infoOpliku infoOpliku in this.listaPlikow)
                                {
                                    if (this.rCalosc.Checked)
                                    {
                                        this.listaPlikowDoPobrania.Add(infoOpliku);
                                        calkowityRozmiar += infoOpliku.rozmiar;
                                    }
                                    else if (this.rDaty.Checked)
                                    {
                                        // Both ends are inclusive and compare the full date and
                                        // time shown in the pickers.
                                        if (infoOpliku.dataCzasModyfikacji >= this.dWyborDatyOd.Value && infoOpliku.dataCzasModyfikacji <= this.dWyborDatyDo.Value)
                                        {
                                            this.listaPlikowDoPobrania.Add(infoOpliku);
                                            calkowityRozmiar += infoOpliku.rozmiar;
                                        }
                                    }
                                    else if (this.rOstatnie.Checked)
                                    {
                                        // In last N mode, a file is taken only if its name parses
                                        // and its type matches one of the six cases. Any other
                                        // file is left out.
                                        string[] strArray = infoOpliku.nazwa.Replace('.', '_').Split('_');
                                        int result = 0;
                                        if (int.TryParse(strArray[0], out result))
                                        {
                                            bool flag = false;
                                            if (strArray.Length > 2)
                                            {
                                                switch (strArray[2])
                                                {
                                                    case "trc":
                                                        if (result > numery[0])
                                                        {
                                                            flag = true;
                                                            break;
                                                        }
                                                        break;
                                                    case "gsm":
                                                        if (result > numery[1])
                                                        {
                                                            flag = true;
                                                            break;
                                                        }
                                                        break;
                                                    case "eth":
                                                        if (result > numery[2])
                                                        {
                                                            flag = true;
                                                            break;
                                                        }
                                                        break;
                                                    case "wifi":
                                                        if (result > numery[3])
                                                        {
                                                            flag = true;
                                                            break;
                                                        }
                                                        break;
                                                    case "sni":
                                                        if (result > numery[4])
                                                        {
                                                            flag = true;
                                                            break;
                                                        }
                                                        break;
                                                    case "upp":
                                                        if (result > numery[5])
                                                        {
                                                            flag = true;
                                                            break;
                                                        }
                                                        break;
                                                }
                                                if (flag)
                                                {
                                                    this.listaPlikowDoPobrania.Add(infoOpliku);
                                                    calkowityRozmiar += infoOpliku.rozmiar;
                                                }
                                            }
                                        }
                                    }
                                    else
                                    {
                                        this.listaPlikowDoPobrania.Add(infoOpliku);
                                        calkowityRozmiar += infoOpliku.rozmiar;
                                    }
                                }
                                // List-only runs stop here, before the empty check and before any
                                // archive is made. Callers check the count themselves.
                                if (tylkoLista)
                                {
                                    comm.opEnd = true;
                                    return;
                                }
                                else if (this.listaPlikowDoPobrania.Count == 0)
                                {
                                    this.opisyBledow = "Brak logów spełniających podane warunki";
                                    return;
                                }
                            }
                            // Read by the progress thread as the denominator in the file counter.
                            liczbaWszystkichPlikowDoPobrania = this.listaPlikowDoPobrania.Count;
                        }
                        else
                        {
                            // The caller's hand-picked list has no size total yet, so it is summed
                            // here for the percentage.
                            calkowityRozmiar = 0;
                            foreach (infoOpliku infoOpliku in this.listaPlikowDoPobrania)
                                calkowityRozmiar += infoOpliku.rozmiar;
                        }
                        if (MainWnd.logowanie)
                        {
                            if (this.rCalosc.Checked)
                                fileFunctions.loguj("Pobieranie całości");
                            else if (this.rDaty.Checked)
                                fileFunctions.loguj("Pliki wg dat; od: " + this.dWyborDatyOd.Value.ToString() + " do " + this.dWyborDatyDo.Value.ToString());
                            else
                                fileFunctions.loguj("Ostatnie: " + this.nOstatnie.Value);
                            fileFunctions.loguj("Pliki do pobrania:" + "\n");
                            foreach (infoOpliku infoOpliku in this.listaPlikow)
                                fileFunctions.loguj(infoOpliku.nazwa + "/" + infoOpliku.rozmiar + "/" + infoOpliku.dataCzasModyfikacji.ToString());
                        }
                        // Entries are kept in memory and written to nazwaPliku only by Save. Every
                        // early return inside this block therefore leaves no archive behind.
                        using (ZipFile zipFile = new ZipFile(nazwaPliku))
                        {
                            // The archive is populated only if the operation has not already been
                            // marked finished before this check. bPrzerwij_Click stops it between
                            // files.
                            if (!comm.opEnd)
                            {
                                zipFile.Encryption = EncryptionAlgorithm.WinZipAes256;
                                zipFile.Password = "ZIP_PASSWORD_PLACEHOLDER";
                                foreach (infoOpliku infoOpliku in this.listaPlikowDoPobrania)
                                {
                                    if (this.przerwano)
                                        return;
                                    // The buffer is sized from the size given by the listing, and
                                    // comm fills it by ref.
                                    byte[] buforOdczytu = new byte[infoOpliku.rozmiar];
                                    if (MainWnd.logowanie)
                                        fileFunctions.loguj("Pobieram plik " + infoOpliku.nazwa + "/rozmiar=" + infoOpliku.rozmiar);
                                    if (!comm.odczytPlikuZKartyKasy("Logs/" + infoOpliku.nazwa, ref buforOdczytu))
                                    {
                                        this.opisyBledow = constants.getErrorCode();
                                        return;
                                    }
                                    else
                                    {
                                        // The counters change only after a file has been read
                                        // completely. While the first file is still being read,
                                        // pobraneDane stays 0, so the progress text stays in its
                                        // opening form.
                                        numerPobieranegoPliku++;
                                        // Clears the partial byte count that the progress thread
                                        // adds to pobraneDane, so the finished file is not counted
                                        // twice.
                                        comm.aktualnaWartoscPobranychDanych = 0;
                                        pobraneDane += (long)infoOpliku.rozmiar;
                                        if (MainWnd.logowanie)
                                            fileFunctions.loguj("Zapisuję plik " + infoOpliku.nazwa);
                                        zipFile.AddEntry(infoOpliku.nazwa, buforOdczytu);
                                    }
                                }
                                // A failed read returns before this point, so no archive is
                                // written for a partial download.
                                zipFile.Save();
                            }
                        }
                    }
                    catch (Exception ex)
                    {
                        // Appended rather than assigned, so earlier error text such as the abort
                        // message is kept.
                        this.opisyBledow += ex.ToString();
                    }
                    finally
                    {
                        // opEnd is set after any unmount, so both waiting loops resume only after
                        // cleanup.
                        if (comm.errorCode != 21)
                            comm.odmontowanieSystemuPlikow();
                        comm.opEnd = true;
                    }
                })).Start();
                // Updates the label about once a second until the worker finishes. The percentage
                // counts finished bytes plus the current file's partial bytes. For example, 1000
                // finished bytes plus 500 partial bytes out of 3000 gives 50%.
                new Thread((ThreadStart)(() =>
                {
                    while (!comm.opEnd)
                    {
                        if (pobraneDane == 0L)
                        {
                            if (pobierzZListy)
                                ustawPostep("0% (plik 1/" + liczbaWszystkichPlikowDoPobrania.ToString() + ")");
                            else
                                ustawPostep("Pobieram nazwy plików");
                        }
                        else if (calkowityRozmiar == 0L)
                            ustawPostep("0% (plik 1/" + liczbaWszystkichPlikowDoPobrania.ToString() + ")");
                        else
                            ustawPostep(((int)(100L * (pobraneDane + comm.aktualnaWartoscPobranychDanych) / calkowityRozmiar)).ToString() + "% (plik " + numerPobieranegoPliku.ToString() + "/" + liczbaWszystkichPlikowDoPobrania.ToString() + ")");
                        Application.DoEvents();
                        Thread.Sleep(1000);
                    }
                    // Clears the label once the run is over.
                    ustawPostep("");
                })).Start();
                // Keeps the window responsive while it waits, so a click on the abort button is
                // handled during the run.
                while (!comm.opEnd)
                {
                    Application.DoEvents();
                    Thread.Sleep(500);
                }
                // The controls are unlocked before any dialog appears, so a failed run does not
                // leave the window locked.
                this.bOdczytDoPliku.Enabled = this.bOdczytIWysylka.Enabled = this.bPrzeniesienie.Enabled = this.bPrzeniesienieDoLOgs.Enabled = this.pClose.Enabled = this.pDane.Enabled = true;
                this.bPrzerwij.Visible = false;
                if (!string.IsNullOrEmpty(this.opisyBledow))
                {
                    new blad(this, this.opisyBledow).ShowDialog();
                    return false;
                }
                else
                {
                    // The success message appears only for a direct save. The mail path goes on to
                    // open the mail window instead.
                    if (doPliku)
                        new info(this, "Dane zostały prawidłowo zapisane", 0).ShowDialog();
                    return true;
                }
            }
            finally
            {
                fileFunctions.zapiszKonfig(comm.timeout);
            }
        }

        /// <summary>
        /// Works only when comm reports an online printer. Otherwise the main window reports that
        /// the function is not available.
        /// </summary>
        private void BOdczytDoPliku_Click(object sender, EventArgs e)
        {
            if (!comm.tojestDrukarkaOnline())
            {
                MainWnd.obiektMain.bladFunkcjaNiedostepna();
            }
            else
            {
                SaveFileDialog saveFileDialog = new SaveFileDialog();
                saveFileDialog.CheckPathExists = true;
                saveFileDialog.OverwritePrompt = true;
                saveFileDialog.Title = "Zapisz do pliku...";
                saveFileDialog.RestoreDirectory = true;
                if (saveFileDialog.ShowDialog() != DialogResult.OK)
                    return;
                // Passes doPliku as true, so a successful save ends with a confirmation dialog.
                this.odczyt(saveFileDialog.FileName, true);
            }
        }

        /// <summary>
        /// Removes any earlier file at the target path before the archive is built. In name-list
        /// mode it needs two worker runs: one that only lists the names, then one that downloads
        /// the files the user picked in oknoNazwPlikow.
        /// </summary>
        private bool odczyt(string nazwaPliku, bool doPliku)
        {
            fileFunctions.skasujPlik(nazwaPliku, false);
            if (!this.rListaNazw.Checked)
                return this.odczytDanych(doPliku, nazwaPliku);
            // The result of this listing run is ignored. An error has already been shown by
            // odczytDanych, and the picker then opens with whatever listaPlikow holds.
            this.odczytDanych(false, nazwaPliku, true);
            oknoNazwPlikow oknoNazwPlikow = new oknoNazwPlikow(this, this.listaPlikow);
            if (oknoNazwPlikow.ShowDialog() != DialogResult.OK)
                return false;
            this.listaPlikowDoPobrania.Clear();
            // plikiDoPobrania holds indexes into the list passed to the dialog, so listaPlikow
            // must not change between here and the dialog.
            foreach (int index in oknoNazwPlikow.plikiDoPobrania)
                this.listaPlikowDoPobrania.Add(this.listaPlikow[index]);
            // pobierzZListy makes the worker skip listing and filtering and use the list that was
            // just filled.
            return this.odczytDanych(false, nazwaPliku, false, "Logs", true);
        }

        private void BOdczytIWysylka_Click(object sender, EventArgs e)
        {
            if (!comm.tojestDrukarkaOnline())
            {
                MainWnd.obiektMain.bladFunkcjaNiedostepna();
            }
            else
            {
                // The archive goes to a temporary file, and only a successful read goes on to the
                // mail step.
                string plik = fileFunctions.plikTymczasowy();
                if (!this.odczyt(plik, false))
                    return;
                // Runs on its own thread so this window is not blocked while the mail window is
                // open. Errors are sent back to the main window through BeginInvoke.
                new Thread((ThreadStart)(() =>
                {
                    // Without a mail client the archive stays where it was read to, and the user is
                    // told where.
                    try
                    {
                        MAPI mapi = new MAPI();
                        mapi.AddAttachment(plik);
                        mapi.AddRecipientTo("help@service.example");
                        mapi.SendMailPopup("Logi z drukarki fiskalnej online", "");
                    }
                    catch (Exception ex)
                    {
                        MainWnd.obiektMain.BeginInvoke((MethodInvoker)(() => MainWnd.obiektMain.blad(ex.Message + "\nLogi zapisano w pliku " + plik)));
                    }
                })).Start();
            }
        }

        /// <summary>
        /// The worker checks the flag only between files, so the file being read finishes first.
        /// The button text tells the user to wait meanwhile.
        /// </summary>
        private void BPrzerwij_Click(object sender, EventArgs e)
        {
            // Set before the abort flag so that odczytDanych reports the run as failed.
            this.opisyBledow = "Odczyt został przerwany";
            this.przerwano = true;
            this.bPrzerwij.Text = "Czekaj...";
            Application.DoEvents();
        }

        /// <summary>
        /// Lists the Logs folder with the current filter but reads no file contents, then hands the
        /// chosen entries to przeniesienieLogow.
        /// </summary>
        private void bPrzeniesienie_Click(object sender, EventArgs e)
        {
            this.odczytDanych(false, "", true);
            // List-only runs never report an empty selection themselves, so the check is done
            // here.
            if (this.listaPlikowDoPobrania.Count == 0)
            {
                new blad(this, "Brak plików z podanego zakresu").ShowDialog();
            }
            else
            {
                new przeniesienieLogow(this, this.listaPlikowDoPobrania, false).ShowDialog();
                this.Activate();
            }
        }

        /// <summary>
        /// Same flow as bPrzeniesienie_Click, but it lists the SP\Send folder and passes true to
        /// przeniesienieLogow.
        /// </summary>
        private void bPrzeniesienieDoLOgs_Click(object sender, EventArgs e)
        {
            this.odczytDanych(false, "", true, "SP\\Send");
            if (this.listaPlikowDoPobrania.Count == 0)
            {
                new blad(this, "Brak plików z podanego zakresu").ShowDialog();
            }
            else
            {
                new przeniesienieLogow(this, this.listaPlikowDoPobrania, true).ShowDialog();
                this.Activate();
            }
        }

        /// <summary>
        /// Name-list mode hides every filter input, like the whole-set mode.
        /// </summary>
        private void rListaNazw_CheckedChanged(object sender, EventArgs e)
        {
            this.ustawPola();
        }
    }
}
