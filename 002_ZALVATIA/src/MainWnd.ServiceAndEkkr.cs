/*
 * Menu actions of the main window for service work on a connected printer or virtual cash
 * register. Each menu click handler forwards to an f-method that takes an unused option object.
 * That method checks the connection with isConnected, checks the device kind through comm, runs
 * one or more comm commands and reports the result through info or blad. Dialog-based actions open
 * a modal form owned by this window and call Activate afterwards to bring the main window back to
 * the front. Long operations run comm calls on worker threads and share results with the UI
 * through captured locals, the comm.opEnd flag and pokazSplash, while the factory service chains
 * fFactoryService into servicePart2 with the checkRAM field cleared during the checks.
 */
namespace ZALVATIA {
    using System;
    using System.Windows.Forms;
    using System.Collections.Generic;
    using System.Threading;
    using Microsoft.Win32;
    using ZALVATIA;

    using Newtonsoft.Json;
    using System.Net;
    using System.IO;
    using System.Management;

    /// <summary>
    /// Okienko główne.
    /// </summary>
    public partial class MainWnd : ZALVATIA.Okno
	{
        /// <summary>
        /// Wykonuje restart drukarki.
        /// </summary>
        /// <param name="o">Opcje.</param>
		void fRestart(object o)
		{
            // Each comm step below runs only after isConnected succeeds; the online-printer check
            // rejects any other device kind with the generic unavailable-function message.
            if (!isConnected()) return;
            if (!comm.tojestDrukarkaOnline()) { bladFunkcjaNiedostepna(); return; }
            if (comm.resetDrukarkiOnline())
            {
                // The printer is restarting, so the connection is treated as lost: the flag is
                // cleared and transmission is de-initialised before the user is told, and the
                // status line is emptied.
                polaczonyZKasa = false;
                comm.odinicjowanieTransmisji();
                info("Drukarka przyjęła zlecenie restartu",0);
                ustawStatus("");
            }
            else blad("Nie można zrestartować drukarki\n" + constants.getErrorCode());
            this.Activate();
		}

        /// <summary>
        /// Wyświetla okno pomocy.
        /// </summary>
        /// <param name="o">Option.</param>
        void fHowDidIGetHere(object o)
        {
            // The help file path is turned into an absolute URI so the "#szybkie" fragment can be
            // appended and the help viewer opens at that anchor.
            Help.ShowHelp(this, new Uri(constants.plikPomocy).AbsoluteUri + "#szybkie");
        }

        /// <summary>
        /// Konfigruacja pamięci chronionej.
        /// </summary>
        /// <param name="sender">Komponent.</param>
        /// <param name="e">Some event args.</param>
        void konfiguracjaPamięciChronionejToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fProtectedMemoryConfiguration(null);
        }

        /// <summary>
        /// Konfigruacja pamięci chronionej.
        /// </summary>
        /// <param name="o">Option.</param>
        void fProtectedMemoryConfiguration(object o)
        {
            // All checks and the start of the update run inside try, so any exception ends in
            // blad, for example an empty literaProgramuAplikacyjnego making the [0] index throw;
            // finally always reactivates the window.
            try
            {
                if (!isConnected()) return;
                if (!comm.tojestDrukarkaOnline()) { bladFunkcjaNiedostepna(); return; }
                // When numerWersji(1) is false no configuration is needed, and the method stops
                // with the success message.
                if (!comm.podlaczonaDrukarka.numerWersji(1))
                {
                    info("Konfiguracja jest już prawidłowa, można stosować pamięci MMC",0);
                    return;
                }
                bool ok = true;
                // Only the first letter of the application program version is compared, and
                // letters compare by character code, so 'K' >= 'K' passes while 'J' does not.
                char l = comm.podlaczonaDrukarka.literaProgramuAplikacyjnego[0];
                // Each listed printer type has its own minimum letter, and a type not listed
                // leaves ok at true, so it is reported as already correct. Example: type 0xAD with
                // letter 'K' gives 'K' >= 'L' false, so the update is started.
                switch (comm.podlaczonaDrukarka.typDrukarki)
                {
                    case 0xAC: ok = l >= 'K'; break;
                    case 0xAD: ok = l >= 'L'; break;
                    case 0xAF: ok = l >= 'C'; break;
                    case 0xAE: ok = l >= 'R'; break;
                    case 0xB0: ok = l >= 'A'; break;
                }
                if (ok)
                {
                    info("Konfiguracja jest już prawidłowa, można stosować pamięci MMC",0);
                    return;
                }
                info("UWAGA!\nRozpocznie się konfiguracja pamięci chronionej.\nTen proces może potrwać do kilkudziesięciu minut.\nPamiętaj, aby drukarka była podłączona do zasilania!",0);
                ustawStatus("Czekaj, trwa konfiguracja pamięci chronionej...");
                // The protected memory configuration is carried out by the certificate update with
                // argument 1; the payment configuration path uses argument 2.
                fCertsUpdate(1);
            }
            catch (Exception e)
            {
                blad(e.Message);
            }
            finally
            {
                this.Activate();
            }
        }
        
        /// <summary>
        /// Ładuje dokumenty do kasy wirtualnej.
        /// </summary>
        /// <param name="sender">Komponent.</param>
        /// <param name="e">Some args.</param>
        void wysłanieDokumentówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fSendDocuments(null);
        }

        /// <summary>
        /// Ładuje dokumenty do kasy wirtualnej.
        /// </summary>
        /// <param name="o">Option.</param>
        void fSendDocuments(object o)
        {
            // Only a virtual cash register can send documents; the result of wysylkaDokumentow
            // chooses between the success message and the error code from constants.
            if (!isConnected()) return;
            if (!comm.tojestKasaWirtualna()) { bladFunkcjaNiedostepna(); return; }
            if (comm.wysylkaDokumentow()) info("Dokumenty wysłano poprawnie",0);
            else blad(constants.getErrorCode());
        }

        /// <summary>
        /// Usuwa token z drukarki.
        /// </summary>
        /// <param name="o">Option.</param>
        void fRemoveToken(object o)
        {
            if (!isConnected()) return;
            if (!comm.tojestDrukarkaOnline()) { bladFunkcjaNiedostepna(); return; }
            string errorStr = "";
            try
            {
                // Mounting is tried twice: the second call runs only when the first returns false,
                // and when both fail the method gives up with the error code. That return still
                // passes through finally, so the error is shown.
                if (!comm.zamontowanieSystemuPlikow(true) && !comm.zamontowanieSystemuPlikow(true)) { errorStr = constants.getErrorCode(); return; }
                if (!comm.usunPlik("REPO/EHToken.txt"))
                {
                    List<string> lp = fileFunctions.pobierzWszystkie(constants.plikRaportu);
                    // The last line of the report file holds the result of the failed delete. When
                    // it parses to 0x324 the message says the token is absent; otherwise the
                    // generic error code is used. An empty report list or a non-numeric line
                    // throws and is shown through the catch.
                    if (int.Parse(lp[lp.Count-1]) == 0x324) errorStr = "Token jest nieobecny";
                    else errorStr = constants.getErrorCode();
                }
                else info("Token został usunięty",0);
                // The file system is unmounted after both outcomes of the delete.
                comm.odmontowanieSystemuPlikow();
            }
            catch (Exception e)
            {
                errorStr = e.Message;
            }
            finally
            {
                // errorStr collects the message from every failure path, including the early
                // return inside try, so one blad call in finally shows it; a successful delete
                // leaves it empty and nothing is shown.
                if (!string.IsNullOrEmpty(errorStr)) blad(errorStr);
            }
        }

        /// <summary>
        /// Kasowanie tokena.
        /// </summary>
        /// <param name="sender">Komponent.</param>
        /// <param name="e">Komponent event args.</param>
        void kasowanieTokenaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fRemoveToken(null);
        }

        /// <summary>
        /// Tworzy nową książkę.
        /// </summary>
        /// <param name="sender">Komponent.</param>
        /// <param name="e">Komponent event args.</param>
        void menuNowaKsiazka_Click(object sender, EventArgs e)
        {
            fNewBook(null);
        }

        /// <summary>
        /// Tworzy nową książkę.
        /// </summary>
        /// <param name="o">Option.</param>
		void fNewBook(object o)
		{
            // The dialog is modal and owned by this window, and Activate brings the main window
            // back to the front when it closes. The book list, inspection, intervention and
            // display test actions follow the same pattern.
            new EKKRWindow(this).ShowDialog();
            this.Activate();
		}

        /// <summary>
        /// Otwiera listę książek.
        /// </summary>
        /// <param name="sender">Komponent.</param>
        /// <param name="e">Komponent event args.</param>
        void listaksiazekToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fBookList(null);
        }

        /// <summary>
        /// Otwiera listę książek.
        /// </summary>
        /// <param name="o">Option.</param>
        void fBookList(object o)
        {
            new bookList(this).ShowDialog();
            this.Activate();
        }

        /// <summary>
        /// Tworzy nowy pzrgląd serwisowy.
        /// </summary>
        /// <param name="sender">Komponent.</param>
        /// <param name="e">Komponent event args.</param>
        void przegladEKKRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fEKKRServiceInspection(null);
        }

        /// <summary>
        /// Tworzy nowy pzrgląd serwisowy.
        /// </summary>
        /// <param name="o">Option.</param>
        void fEKKRServiceInspection(object o)
        {
            new ekkrPrzeglad(this, "", "").ShowDialog();
            this.Activate();
        }

        /// <summary>
        /// Tworzy wpis interwencyjny.
        /// </summary>
        /// <param name="sender">Komponent.</param>
        /// <param name="e">Komponent event args.</param>
        void interwencjaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fIntervention(null);
        }

        /// <summary>
        /// Tworzy wpis interwencyjny.
        /// </summary>
        /// <param name="o">Option.</param>
        void fIntervention(object o)
        {
            new Interwencja(this, "", "").ShowDialog();
            this.Activate();
        }

        /// <summary>
        /// Otwiera okienko testowe KW3a.
        /// </summary>
        /// <param name="sender">Komponent.</param>
        /// <param name="e">Komponent event args.</param>
        void testWyświetlaczaKW3aToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fKW3aDisplayTest(null);
        }

        /// <summary>
        /// Otwiera okienko testowe KW3a.
        /// </summary>
        /// <param name="o">Option.</param>
        void fKW3aDisplayTest(object o)
        {
            // When a device is connected, only type 0xB5 may open the display settings; with no
            // connection the window opens without any type check.
            if (polaczonyZKasa && comm.podlaczonaDrukarka.typDrukarki != 0xB5) { bladFunkcjaNiedostepna(); return; }
            new KW3aDisplaySettings(this).ShowDialog();
            this.Activate();
        }

        /// <summary>
        /// Ustawia konfigurację dla systemu płatności Europos.
        /// </summary>
        /// <param name="sender">Komponent.</param>
        /// <param name="e">Some args.</param>
        void zapisKonfiguracjiDlaEuroposaToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fEuroposConfiguration(null);
        }

        /// <summary>
        /// Ustawia konfigurację dla systemu płatności Europos.
        /// </summary>
        /// <param name="o">Option.</param>
        void fEuroposConfiguration(object o)
        {
            if (!isConnected()) return;
            // This configuration applies only to printer type 0xAD; any other type gets the
            // unavailable-function message.
            if (comm.podlaczonaDrukarka.typDrukarki != 0xAD) { bladFunkcjaNiedostepna(); return; }
            // CompareTo compares the whole letter string with "S" using the current culture. A
            // program letter before "S", such as "R", together with numerWersji(1) requires the
            // certificate update first. The user is told to run this configuration again after the
            // restart, so nothing is written in this pass.
            if (comm.podlaczonaDrukarka.numerWersji(1) && (comm.podlaczonaDrukarka.literaProgramuAplikacyjnego.CompareTo("S") < 0))
            {
                if (pytanie("Należy wykonać aktualizację certyfikatów.\nCzy chcesz to zrobić teraz?") != System.Windows.Forms.DialogResult.Yes) return;
                info("Zostanie uruchomiona procedura aktualizacji certyfikatów, po której drukarka zostanie uruchomiona ponownie.\nPo restarcie drukarki uruchom ponownie tę konfigurację.",0);
                fCertsUpdate(2);
                return;
            }
            if (comm.zapisUstawien(new List<string>(){
                "x"+'\0'+"w"+'\0'+"AMAZOVIA",
                "x"+'\0'+"x"+'\0'+" 0",
                "y"+'\0'+"a"+'\0'+"60",
                "y"+'\0'+"a"+'\0'+"81",
                "y"+'\0'+"a"+'\0'+"71",
                "y"+'\0'+"K"+'\0'+".1",
                "y"+'\0'+"a"+'\0'+"91",
                "y"+'\0'+"a"+'\0'+":1",
                "t"+'\0'+"LELZAB MERA online\u001DMMD07",
                "y"+'\0'+"a"+'\0'+"31",
                "y"+'\0'+"a"+'\0'+";1",
                "Y"+'\0'+"A4\u001DB1\u001DDATHERMAL"
            })) info("Ustawienia zostały zapisane prawidłowo",0);
            else blad(constants.getErrorCode());
        }

        /// <summary>
        /// Wykonuje wydruk oryginału paragonu.
        /// </summary>
        /// <param name="sender">Komponent.</param>
        /// <param name="e">Some args.</param>
        void wydrukOryginałuParagonuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            feReceiptPrintReceipt(null);
        }

        /// <summary>
        /// Wykonuje wydruk oryginału paragonu.
        /// </summary>
        /// <param name="o">Option.</param>
        void feReceiptPrintReceipt(object o)
        {
            // The three receipt actions share printEReceipt and differ only in the
            // TypDanychEParagonu value: the receipt itself, its QR code or its link.
            new printEReceipt(this, printEReceipt.TypDanychEParagonu.paragon).ShowDialog();
            this.Activate();
        }

        /// <summary>
        /// Wykonuje wydruk kodu QR paragonu.
        /// </summary>
        /// <param name="o">Option.</param>
        void feReceiptPrintQRCode(object o)
        {
            new printEReceipt(this, printEReceipt.TypDanychEParagonu.kodQR).ShowDialog();
            this.Activate();
        }

        /// <summary>
        /// Otrzymuje link do paragonu.
        /// </summary>
        /// <param name="o">Option.</param>
        void feReceiptGetLink(object o)
        {
            new printEReceipt(this, printEReceipt.TypDanychEParagonu.link).ShowDialog();
            this.Activate();
        }

        /// <summary>
        /// Wykonuje wydruk kodu QR paragonu.
        /// </summary>
        /// <param name="sender">Komponent.</param>
        /// <param name="e">Some args.</param>
        void wydrukKoduQRToolStripMenuItem_Click(object sender, EventArgs e)
        {
            feReceiptPrintQRCode(null);
        }

        /// <summary>
        /// Otrzymuje link do paragonu.
        /// </summary>
        /// <param name="sender">Komponent.</param>
        /// <param name="e">Some args.</param>
        void odczytLinkuDoParagonuToolStripMenuItem_Click(object sender, EventArgs e)
        {
            feReceiptGetLink(null);
        }

        /// <summary>
        /// Zmiana informacji o typie drukarki.
        /// </summary>
        /// <param name="sender">Komponent.</param>
        /// <param name="e">Some args.</param>
        void zmianaTypuDrukarkiToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fPrinterTypeChange(null);
        }

        /// <summary>
        /// Zmiana informacji o typie drukarki.
        /// </summary>
        /// <param name="o">Option.</param>
        void fPrinterTypeChange(object o)
        {
            
        }

        /// <summary>
        /// Wyświetlenie informacji o symulowaniu drukarki.
        /// </summary>
        /// <param name="sender">Komponent.</param>
        /// <param name="e">Some args.</param>
        void symulacjaDrukarkiDlaKasWirtualnychToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fVirtualPrinter(null);
        }

        /// <summary>
        /// Wyświetlenie informacji o symulowaniu drukarki.
        /// </summary>
        /// <param name="o">Option.</param>
        void fVirtualPrinter(object o)
        {
            new virtualPrinter(this).ShowDialog();
        }
        

        /// <summary>
        /// Pobranie dokumentów.
        /// </summary>
        /// <param name="sender">Kom0nent.</param>
        /// <param name="e">Some args.</param>
        void pobranieDokumentówToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fDocumentsDownload(null);
        }

        /// <summary>
        /// Pobranie dokumentów.
        /// </summary>
        /// <param name="o">Option.</param>
        void fDocumentsDownload(object o)
        {
            if (!isConnected()) return;
            // This action is limited to virtual cash registers and uses its own message instead of
            // bladFunkcjaNiedostepna.
            if (!comm.tojestKasaWirtualna()) { blad("Funkcja dostępna tylko dla kas wirtualnych"); return; }
            FolderBrowserDialog fbd = new FolderBrowserDialog();
            if (fbd.ShowDialog() == DialogResult.OK)
            {
                string sciezka = fbd.SelectedPath;
                long raport = 0;
                // ostatniLicznik with argument 6 fills raport, which is then used as the number of
                // days to decrypt; a failure here stops before any file system is mounted.
                if (!comm.ostatniLicznik(6, ref raport)) { blad(constants.getErrorCode()); return; }
                bool wynik = false;
                string errorStr = "";
                // The download runs on a worker thread and passes its outcome back through the
                // captured wynik and errorStr locals; every failure path sets errorStr and
                // returns, leaving wynik false.
                Thread t = new Thread(new ThreadStart(delegate
                    {
                        comm.opEnd = false;
                        if (!comm.zamontowanieSystemuPlikowDokumentow()) { errorStr = constants.getErrorCode(); return; }
                        try
                        {
                            // Days are decrypted one by one from 1 to raport inclusive, so raport
                            // = 3 decrypts days 1, 2 and 3 and raport = 0 decrypts none. The first
                            // failure aborts the whole download.
                            for (int i = 1; i <= raport; i++) if (!comm.odszyfrowanieDniaKW(i)) { errorStr = constants.getErrorCode(); return; }
                            List<infoOpliku> lio = new List<infoOpliku>();
                            if (!comm.infooPlikach(ref lio, "db/storageJJ")) { errorStr = constants.getErrorCode(); return; }
                            for (int i = 0; i < lio.Count; i++)
                            {
                                ustawStatus("Pobieram plik " + (i + 1).ToString() + " z " + lio.Count.ToString());
                                string nazwaPliku = lio[i].nazwa;
                                // The buffer is sized from the listed file size and filled by
                                // odczytPlikuZKartyKasy. An existing file of the same name in the
                                // chosen folder is deleted before the new bytes are written.
                                byte[] d = new byte[lio[i].rozmiar];
                                if (!comm.odczytPlikuZKartyKasy("db/storageJJ/" + nazwaPliku, ref d)) { errorStr = constants.getErrorCode(); return; }
                                fileFunctions.skasujPlik(sciezka + "\\" + nazwaPliku, false);
                                File.WriteAllBytes(sciezka + "\\" + nazwaPliku, d);
                            }
                            wynik = true;
                            // opEnd is set to true here only after every file has been written.
                            comm.opEnd = true;
                        }
                        catch (Exception e)
                        {
                            errorStr = e.Message;
                        }
                        finally
                        {
                            // Once the document file system is mounted, it is unmounted on every
                            // path, including failures and exceptions.
                            comm.odmontowanieSystemuPlikowDokumentow();
                        }
                    }));
                t.Start();
                // wynik and errorStr are read after pokazSplash returns; their values reflect the
                // worker only if it has finished by then.
                pokazSplash(this);
                string numerKasy = fileFunctions.numerKasy;
                if (string.IsNullOrEmpty(numerKasy)) numerKasy = "(pusty)";
                // The status line is rebuilt from the printer name, its unique number, the
                // register ID from fileFunctions (shown as "(pusty)" when empty) and the
                // connection port, replacing the per-file progress text.
                ustawStatus(comm.podlaczonaDrukarka.nazwa + " (" + comm.podlaczonaDrukarka.numerUnikatowy + "),  ID: " + numerKasy + " (" + connectDialog.portPolaczenia + ")");
                if (wynik) info("Dane zostały pobrane poprawnie",0);
                else blad(errorStr);
            }
        }

        /// <summary>
        /// Serwis fabryczny.
        /// </summary>
        /// <param name="sender">Komponent.</param>
        /// <param name="e">Some args.</param>
        void serwisFabrycznyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fFactoryService(null);
            // The window is reactivated only after the whole service flow, including any
            // servicePart2 call, has returned.
            this.Activate();
        }

        /// <summary>
        /// Only printer type 0xAD qualifies for the factory service; both fFactoryService and
        /// servicePart2 check this.
        /// </summary>
        bool kasaDoSerwisu()
        {
            return comm.podlaczonaDrukarka.typDrukarki == 0xAD;
        }

        /// <summary>
        /// Second half of the factory service. It runs after the upload and restart, or directly
        /// when fFactoryService finds an invalid checksum on a device already at numerWersji(2). It
        /// works from two readings: whether the checksum is valid and whether RAM has been cleared.
        /// </summary>
        void servicePart2()
        {
            checkRAM = false;
            if (!isConnected()) return;
            comm._UstawieniePozostawiacOtwartyPortSzeregowy(false);
            if (logowanie) fileFunctions.loguj("up11");
            if (!kasaDoSerwisu()) { bladFunkcjaNiedostepna(); return; }

            bool sprPoWypchaniu = true;
            // sumaKontrolnaPrawidlowa fills sprPoWypchaniu with the checksum state; its return
            // value only tells whether the query itself succeeded.
            if (!comm.sumaKontrolnaPrawidlowa(ref sprPoWypchaniu)) { blad(constants.getErrorCode()); return; }

            if (logowanie) fileFunctions.loguj("up12");
            bool ramSkasowany = false;
            if (!comm.sprawdzRAM(ref ramSkasowany)) { blad(constants.getErrorCode()); return; }

            // A valid checksum ends the work. With RAM not cleared the service is complete; with
            // RAM cleared, checkRAM is re-enabled and isConnected is called again before
            // returning.
            if (sprPoWypchaniu)
            {
                if (logowanie) fileFunctions.loguj("up13");
                if (!ramSkasowany) { info("Operacja zakończona prawidłowo",0); return; }
                checkRAM = true;
                isConnected();
                return;
            }
            // With an invalid checksum the method continues only when RAM has been cleared;
            // otherwise the user is asked to restart the register with the ClearRAM jumper.
            if (!ramSkasowany) { blad("Pamięć RAM nie jest skasowana\nUruchom kasę ze zworą ClearRAM"); return; }

            string[] zawartoscStalych = null;
            if (!comm.odczytStalych(2, ref zawartoscStalych)) { blad(constants.getErrorCode()); return; }
            if (logowanie) fileFunctions.loguj("up14");
            List<string> lpoz = new List<string>();
            // Of the constants read from block 2, only lines starting with "A" or "B" are kept;
            // all others are dropped before the block is written back.
            foreach (string s in zawartoscStalych) if (s.StartsWith("A") || s.StartsWith("B")) lpoz.Add(s);
            // kasaDoSerwisu has already limited the device to type 0xAD, so this branch always
            // runs and appends two fixed entries after the kept lines.
            if (comm.podlaczonaDrukarka.typDrukarki == 0xAD) 
            {
                if (logowanie) fileFunctions.loguj("up mera");
                lpoz.Add("C63DF2863E4DE1C6F433030864A313B03940CC95E");
                lpoz.Add("DMD07.02");
            }
            // The rewritten constants are followed by a restart. The user confirms the message
            // once the printer runs again, and then the clock is set.
            if (!comm.zapisStalych(2, lpoz)) { blad(constants.getErrorCode()); return; }
            if (!comm.resetKasyOnline()) { blad("Błąd restartu drukarki\nZrestartuj drukarkę ręcznie"); return; }
            info("Drukarka zostanie uruchomiona ponownie\nPo restarcie kasy i poprawnym uruchomieniu zatwierdź ten komunikat",10);
            fClockSet(null);
            // checkRAM is set again before the checksum is read a second time; only a valid
            // checksum after the restart counts as a finished update.
            checkRAM = true;
            if (!comm.sumaKontrolnaPrawidlowa(ref sprPoWypchaniu)) { blad(constants.getErrorCode()); return; }
            if (sprPoWypchaniu) info("Operacja zakończona prawidłowo",0);
            else blad("Nie udało się poprawnie zaktualizować drukarki");
        }

        /// <summary>
        /// Serwis fabryczny.
        /// </summary>
        /// <param name="o">Option.</param>
        void fFactoryService(object o)
        {
            // Logging is configured first and checkRAM is cleared for the checks below. The
            // finally block sets checkRAM back on every exit from the check phase, including the
            // early returns.
            communication.setLog(logowanie, fileFunctions.logFileName);
            checkRAM = false;
            try
            {
                if (!isConnected()) return;
                this.Activate();
                // The service needs a direct link: connection types 0 and 3 pass, and any other
                // type is refused.
                if ((connectDialog.typPolaczenia != 0) && (connectDialog.typPolaczenia != 3)) { blad("Ta funkcja jest dostępna tylko przy połączeniu USB lub RS."); return; }
                comm.___LogowanieTransmisji(0);
                comm._UstawieniePozostawiacOtwartyPortSzeregowy(false);
                if (logowanie) fileFunctions.loguj("up1");
                if (!comm.sprawdzfiskalna()) { blad(constants.getErrorCode()); return; }
                // A fiscal register is refused; sprawdzfiskalna must succeed first so that
                // kasaFiskalna is filled.
                if (comm.kasaFiskalna) { bladFunkcjaNiedostepna(); return; }
                bool sumaKontrolna = true;
                if (logowanie) fileFunctions.loguj("up2");
                if (!comm.sumaKontrolnaPrawidlowa(ref sumaKontrolna)) { blad(constants.getErrorCode()); return; }
                // With numerWersji(2) the upload has already happened. An invalid checksum means
                // the second half is still pending, so servicePart2 resumes it; a valid checksum
                // means there is nothing to do.
                if (!sumaKontrolna && comm.podlaczonaDrukarka.numerWersji(2)) { servicePart2(); return; }
                if (sumaKontrolna && comm.podlaczonaDrukarka.numerWersji(2)) { info("Drukarka posiada aktualny program",0); return; }
                if (logowanie) fileFunctions.loguj("up3");
                // A device failing numerWersji(1), a type other than 0xAD, no internet connection,
                // or the service jumper in normal position each stops the flow before anything on
                // the device is changed.
                if (!comm.podlaczonaDrukarka.numerWersji(1)) { bladFunkcjaNiedostepna(); return; }
                if (!kasaDoSerwisu()) { bladFunkcjaNiedostepna(); return; }
                if (!Utils.internetDostepny()) { blad("Brak połączenia internetowego!"); return; }
                if (logowanie) fileFunctions.loguj("up4");
                if (!comm.zworaSerwisowa()) { blad(constants.getErrorCode()); return; }
                if (!comm.zworaSerw) { blad("Zwora serwisowa w położeniu normalnym"); return; }
            }
            finally
            {
                checkRAM = true;
            }
            if (logowanie) fileFunctions.loguj("up5");
            // The serviceman login dialog receives the printer's unique number and apitest; any
            // result but OK cancels the service.
            if (new servicemanLoggerForm(this, comm.podlaczonaDrukarka.numerUnikatowy, apitest).ShowDialog() != DialogResult.OK) return;
            this.Activate();
            // On connection type 0, a speed below 115200 b/s asks for confirmation, and answering
            // No stops here. For example, 9600 triggers the question while 115200 does not.
            if ((connectDialog.typPolaczenia == 0) && (int.Parse(connectDialog.opcje.predkosc) < 115200) && (int.Parse(connectDialog.opcje.predkosc) < 115200) && (pytanie("Jest ustawiona prędkość " + connectDialog.opcje.predkosc + " b/s.\nDla połączenia RS zaleca się ustawienie maksymalnej prędkości (115200 b/s).\nNa pewno kontynuować?\n\n\n") == System.Windows.Forms.DialogResult.No)) return;
            info("Zatwierdź, żeby wgrać certyfikaty.\nTen proces może potrwać do kilkudziesięciu minut.\nPamiętaj, aby drukarka była podłączona do zasilania!",0);
            // From here the serial port is kept open between commands for the file transfers; it
            // is released again before the RAM reset.
            comm._UstawieniePozostawiacOtwartyPortSzeregowy(true);
            if (logowanie) fileFunctions.loguj("up6");
            // The action payload is read whole from the embedded resource
            // ZALVATIA.Properties.action into a buffer of the stream's length; it is later written
            // to the device as action.txt.
            System.IO.Stream fs = System.Reflection.Assembly.GetExecutingAssembly().GetManifestResourceStream("ZALVATIA.Properties.action");
            byte[] action = new byte[fs.Length];
            fs.Read(action, 0, action.Length);
            string nrProgramu = "";
            string sciezkaAplikacyjna = "";
            string nazwaCertyfikatuAplikacyjnego = "";
            // Program number, target directory and certificate file name are set only for type
            // 0xAD, which is the only type that reaches this point.
            if (comm.podlaczonaDrukarka.typDrukarki == 0xAD) 
            { 
                nrProgramu = "121";
                sciezkaAplikacyjna = "DATA/DA815";
                nazwaCertyfikatuAplikacyjnego = "DA815_cert.bin";
            }
            if (logowanie) fileFunctions.loguj("up7");
            string tmp = fileFunctions.plikTymczasowy();
            byte[] programAplikacyjny = new byte[0];
            string bladPobierania = "";
            try
            {
                comm.opEnd = false;
                // The download runs on a worker thread while the UI keeps pumping messages. The
                // worker stores the bytes in programAplikacyjny or the exception text in
                // bladPobierania, and always sets opEnd when done.
                Thread t = new Thread(new ThreadStart(delegate
                    {
                        try
                        {
                            using (System.Net.WebClient wc = new System.Net.WebClient())
                            {
                                wc.DownloadFile("http://telnelix.example/apk/" + nrProgramu, tmp);

                            }
                            programAplikacyjny = System.IO.File.ReadAllBytes(tmp);
                        }
                        catch (Exception ex)
                        {
                            bladPobierania = ex.ToString();
                        }
                        finally
                        {
                            comm.opEnd = true;
                        }
                    }));
                t.Start();
                pokazSplash(this);
                // The UI thread polls opEnd every 200 ms with Application.DoEvents, so the window
                // stays responsive until the download thread finishes.
                while (!comm.opEnd) { Application.DoEvents(); System.Threading.Thread.Sleep(200); }
                if (!string.IsNullOrEmpty(bladPobierania)) { blad(bladPobierania); return; }
            }
            catch (Exception e)
            {
                blad(e.ToString());
                return;
            }
            finally 
            {
                comm.opEnd = true;
                // The temporary file is deleted whether the download worked or not; on success its
                // bytes are already held in programAplikacyjny.
                fileFunctions.skasujPlik(tmp, false);
            }
            if (logowanie) fileFunctions.loguj("up8");
            int liczbaPlikowDoWgrania = 1;
            bool cont = true;
            string opisyBledow = "";
            bool pokazujStatus = false;
            try
            {
                comm.opEnd = false;
                // A window message is registered under a name that includes comm.numer, and that
                // id and number are saved with zapiszKonfigSerwis. The post-increment stores the
                // current number and advances comm.numer for the next use.
                uint smsg = comm.RegisterWindowMessage("ELZABSTXMESS" + comm.numer.ToString());
                fileFunctions.zapiszKonfigSerwis((uint)smsg, comm.numer++, 1, 0, 0);
                // commPicker is built with the message id and is shown then hidden, which creates
                // its window while keeping it off screen. Its static licznik starts at zero and is
                // the counter the progress thread reads.
                commPicker p = new commPicker((UInt32)smsg);
                commPicker.licznik = 0;
                p.Show();
                p.Hide();
                // Before writing, the application directory is emptied: the file system is mounted
                // and every file listed in sciezkaAplikacyjna is deleted. The first failure stores
                // the error and stops, and opEnd is set in finally on every path.
                Thread mrowszka = new System.Threading.Thread(new ThreadStart(delegate
                       {
                           try
                           {
                               if (!comm.zamontowanieSystemuPlikow(true)) { opisyBledow = constants.getErrorCode(); return; }
                               try
                               {
                                   comm.usunPlik("RAD/Firmware/fw_resume.bin"); //To jest na wszelki wypadek, gdyby było wypchnięcie wstrzymane, a nie skasowane.
                               }
                               catch { ;}
                               List<infoOpliku> lio = new List<infoOpliku>();
                               if (!comm.infooPlikach(ref lio, sciezkaAplikacyjna)) { opisyBledow = constants.getErrorCode(); return; }
                               foreach (infoOpliku io in lio)
                               {
                                   if (!comm.usunPlik(sciezkaAplikacyjna + @"/" + io.nazwa)) { opisyBledow = constants.getErrorCode(); return; }
                               }
                           }
                           finally
                           {
                               comm.opEnd = true;
                           }
                       }));
                mrowszka.Start();
                pokazSplash(this);
                // Any error from the clean-up stops the flow before the upload; the finally block
                // below still unmounts the file system.
                if (!string.IsNullOrWhiteSpace(opisyBledow)) return;
                comm.opEnd = false;
                // Two files are written in order: action.txt first, then the downloaded
                // certificate. licznik is reset before each file so the percentage restarts, and
                // pokazujStatus stays false during action.txt so only the certificate's progress
                // reaches the status line.
                Thread t = new Thread(new ThreadStart(delegate
                {
                    try
                    {
                        pokazujStatus = false;
                        commPicker.licznik = 0;
                        if (!comm.zapisPlikuOnlineCalosc(sciezkaAplikacyjna + @"/action.txt", action)) { opisyBledow = constants.getErrorCode(); return; }
                        pokazujStatus = true;
                        commPicker.licznik = 0;
                        if (!comm.zapisPlikuOnlineCalosc(sciezkaAplikacyjna + @"/" + nazwaCertyfikatuAplikacyjnego, programAplikacyjny)) opisyBledow = constants.getErrorCode();
                    }
                    finally
                    {
                        comm.opEnd = true;
                    }
                }));
                // While opEnd is false, this progress thread computes 100 * licznik /
                // liczbaLiniiDoZapisu every 200 ms; with licznik 250 and 1000 lines the status
                // shows 25%. The "Krok 1/2, " prefix is added only when liczbaPlikowDoWgrania
                // exceeds 1.
                Thread tt = new Thread(new ThreadStart(delegate
                {
                    while (!comm.opEnd)
                    {
                        string kroki = "";
                        if (liczbaPlikowDoWgrania > 1) kroki = "Krok 1/2, ";
                        // The percentage is computed only when liczbaLiniiDoZapisu is positive, so
                        // the division never sees zero.
                        if (comm.liczbaLiniiDoZapisu > 0)
                        {
                            long wynik = (100 * commPicker.licznik) / comm.liczbaLiniiDoZapisu;
                            kroki += string.Format("{0:0}%",wynik);
                            if (pokazujStatus) ustawStatusDel(kroki);
                        }
                        else kroki = "0%";
                        System.Threading.Thread.Sleep(200);
                    }
                }));
                t.Start();tt.Start();
                pokazSplash(this);
                if (!string.IsNullOrWhiteSpace(opisyBledow)) return;
            }
            finally
            {
                // The file system is unmounted and the status cleared on every exit from the
                // upload phase, including the early returns after an error.
                comm.odmontowanieSystemuPlikow(); cont = false; ustawStatus("");
            }
            while (cont) { Application.DoEvents();  System.Threading.Thread.Sleep(200); }
            // An error from the certificate upload is reported here, after unmounting.
            if (!string.IsNullOrWhiteSpace(opisyBledow)) { blad(opisyBledow); return; }
            // The serial port goes back to per-command mode before the RAM is zeroed and the
            // register restarted.
            comm._UstawieniePozostawiacOtwartyPortSzeregowy(false);
            if (logowanie) fileFunctions.loguj("up10");
            // After RAM is zeroed and the register restarted, the user confirms once it is
            // running. servicePart2 then checks the checksum and RAM state and rewrites the
            // constants.
            if (!comm.zerowanieRAM()) { blad(constants.getErrorCode()); return; }
            if (logowanie) fileFunctions.loguj("będzie restart");
            comm.resetKasyOnline();
            info("Kasa zostanie uruchomiona ponownie\nPo restarcie kasy i poprawnym uruchomieniu zatwierdź ten komunikat",20);
            servicePart2();
        }

        void fSpecial(object o)
        {
            // Only an online printer accepts wznow_fiskalizacje, and the success message only
            // confirms that the command was sent.
            if (!isConnected()) return;
            if (!comm.tojestDrukarkaOnline()) { bladFunkcjaNiedostepna(); return; }
            if (comm.wznow_fiskalizacje()) info("Wysłano rozkaz",0);
            else blad(constants.getErrorCode());
        }

        /// <summary>
        /// When disposing, the designer components container is released first, and then the base
        /// form disposes itself.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
	}
}
