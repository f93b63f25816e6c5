/*
 * Drives the main window from start to close. On load it reads settings from a '|'-separated
 * registry value, unscrambles built-in byte arrays into the communication fields, checks the
 * device library version and rebuilds the desktop buttons from a binary-serialized options file.
 * When first shown it decides whether to ask about an old version, connects to the device
 * (automatically or through the connect dialog) and then starts one background update check. That
 * check can download a zip over FTP and unpack it over the program's DLLs, which are set aside
 * first so they can be put back. Flags shared between handlers guard closing and saving:
 * moznaZamykac must be true before any close is allowed, and zmianaLayoutu decides whether the
 * layout is saved on closing.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Diagnostics;
using System.Text;
using System.Net;
using System.Threading;
using Ionic.Zip;
using System.Runtime.Serialization.Formatters.Binary;
using ZALVATIA;

namespace ZALVATIA
{
    public partial class MainWnd : Okno
    {
        #region eventy

        /// <summary>
        /// zdarzenie uruchomienia programu (MainWnd_Load)
        /// </summary>
        private void MainWnd_Load(object sender, EventArgs e)
        {
            ShowInTaskbar = true;
            // Every later relative path (constants.plikOpcji, the DLL search and renames in
            // pobieranieAktualizacji) resolves against the program folder because of this.
            Directory.SetCurrentDirectory(Application.StartupPath);
            fileFunctions.skasujPlik(fileFunctions.logFileName, true);
            // Turns plikRaportu into an absolute path under the program folder, so the line must
            // run only once per process.
            constants.plikRaportu = Application.StartupPath + "\\" + constants.plikRaportu;
            DaneSerwisantaFirmy.odczytListySerwisantow();

            int an = 0, dwa = 0, trzy = 0;
            // getData1 fills the three values by reference; only an is used below, as the XOR key
            // for the first three arrays.
            communication.getData1(ref an, ref dwa, ref trzy);

            #region deszyfracja
            // Each byte has a constant added and is then XORed with a key, and the cast to byte
            // keeps only the low eight bits when the sum passes 255.
            for (int i = 0; i < aS.Length; i++) aS[i] = (byte)((aS[i] + 68) ^ an);
            // The key drops by one before each of the next two arrays: if an were k, aS uses k, lS
            // uses k-1 and hS uses k-2.
            an--;
            for (int i = 0; i < lS.Length; i++) lS[i] = (byte)((lS[i] + 67) ^ an);
            an--;
            for (int i = 0; i < hS.Length; i++) hS[i] = (byte)((hS[i] + 66) ^ an);
            // In C# + binds tighter than ^, so u_d[i] + 22 ^ 45 is (u_d[i] + 22) ^ 45, the same
            // order as the bracketed lines above.
            for (int i = 0; i < u_d.Length; i++) u_d[i] = (byte)(u_d[i] + 22 ^ 45);
            for (int i = 0; i < p_d_p.Length; i++) p_d_p[i] = (byte)(p_d_p[i] + 16 ^ 44);
            for (int i = 0; i < p_d_t.Length; i++) p_d_t[i] = (byte)(p_d_t[i] + 16 ^ 44);
            for (int i = 0; i < c_i_p.Length; i++) c_i_p[i] = (byte)(c_i_p[i] + 13 ^ 33);
            for (int i = 0; i < c_i_t.Length; i++) c_i_t[i] = (byte)(c_i_t[i] + 13 ^ 33);
            for (int i = 0; i < c_s_p.Length; i++) c_s_p[i] = (byte)(c_s_p[i] + 18 ^ 15);
            for (int i = 0; i < c_s_t.Length; i++) c_s_t[i] = (byte)(c_s_t[i] + 18 ^ 15);

            // The arrays are changed in place, so they must not be unscrambled twice. _setData is
            // called only after every field of communication has been assigned.
            communication.aS = Encoding.ASCII.GetString(aS);
            communication.hS = Encoding.ASCII.GetString(hS);
            communication.lS = Encoding.ASCII.GetString(lS);
            // apitest chooses between the _t and _p variants of the last three values.
            communication.c_i = Encoding.ASCII.GetString(apitest ? c_i_t : c_i_p);
            communication.c_s = Encoding.ASCII.GetString(apitest ? c_s_t : c_s_p);
            communication.p = Encoding.ASCII.GetString(apitest ? p_d_t : p_d_p);
            communication.u = Encoding.ASCII.GetString(u_d);
            communication._setData();
            #endregion deszyfracja

            // A null result is the only case treated as a failed library start; anything else goes
            // on to the version check.
            string[] wersjaZestawu = comm.wersjaBiblioteki();
            if (wersjaZestawu == null)
            {
                if (!rejestr.jestemAdminem())
                {
                    // Without admin rights the user may restart the program elevated. Either
                    // answer ends this process with exit code 1.
                    if (MessageBox.Show("Błąd inicjowania biblioteki WinIP.dll!\nByć może są wymagane uprawnienia administratora.\nChcesz uruchomić jako administrator?", "Błąd",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Error) == System.Windows.Forms.DialogResult.Yes)
                    {
                        Process p = new Process();
                        p.StartInfo.FileName = Application.StartupPath + "\\stampa.exe";
                        // The runas verb works only through the shell, which is why
                        // UseShellExecute is true.
                        p.StartInfo.Verb = "runas";
                        p.StartInfo.UseShellExecute = true;
                        try
                        {
                            // If the user turns down the elevation prompt, Start throws; the empty
                            // catch lets the code still reach Environment.Exit.
                            p.Start();
                        }
                        catch
                        {
                        }
                    }
                    Environment.Exit(1);
                }
                else
                {
                    MessageBox.Show("Błąd inicjowania biblioteki WinIP.dll!\nProgram nie może zostać uruchomiony!", "Błąd",
                            MessageBoxButtons.OK, MessageBoxIcon.Error);
                    Environment.Exit(1);
                }
            }
            // The first element of the returned array is parsed as the version number; anything
            // below 10 ends the program with exit code 2, unlike the code 1 used for a failed
            // start.
            if (int.Parse(wersjaZestawu[0]) < 10)
            {
                MessageBox.Show("Nieprawidłowa wersja biblioteki WinIP.dll!\nProgram nie może kontynuować!", "Błąd",
                        MessageBoxButtons.OK, MessageBoxIcon.Error);
                Environment.Exit(2);
            }
            #region opcje
            try
            {
                // domyslne wartosci opcji
                ustawienia.pokazujOknoPrzegladuPrzyFiskalizacji = true;
                ustawienia.pokazujOknoNowejKsiazkiEKKR = ustawienia.pokazujOknoPrzegladuPrzyFiskalizacji;
                ustawienia.liczbaLatMiedzyPrzegladami = 1;

                // An empty value means nothing is stored yet and selects the full defaults below.
                // Otherwise each '|'-separated entry is a key letter followed by its value, so
                // "A1|B0|O2" sets close confirmation on, save confirmation off and two years
                // between inspections.
                string rejestrOpcji = rejestr.odczytRejestru("mainOptions");
                if (rejestrOpcji != "")
                {
                    string[] optionList = rejestrOpcji.Split('|');
                    foreach (string pojOpcja in optionList)
                    {
                        // Unknown letters are ignored. An empty entry, as in "A1||B0", makes
                        // pojOpcja[0] throw; the catch below reports it, and entries read before
                        // it keep their values.
                        switch (pojOpcja[0])
                        {
                            case 'A':
                                ustawienia.potwierdzajZamkniecie = pojOpcja.Substring(1) == "1";
                                break;
                            case 'B':
                                ustawienia.potwierdzajZapis = pojOpcja.Substring(1) == "1";
                                break;
                            case 'C':
                                ustawienia.potwierdzajOdczytZKasy = pojOpcja.Substring(1) == "1";
                                break;
                            case 'D':
                                ustawienia.laczAutomatycznie = pojOpcja.Substring(1) == "1";
                                break;
                            case 'F':
                                // Parsed with the current culture, so the decimal separator
                                // written to the registry must match it.
                                ustawienia.nieprzezroczystosc = float.Parse(pojOpcja.Substring(1), System.Globalization.NumberStyles.Any);
                                break;
                            case 'G':
                                ustawienia.odtwarzajDane = pojOpcja.Substring(1) == "1";
                                break;
                            case 'H':
                                ustawienia.automatycznieWyszukujPorty = pojOpcja.Substring(1) == "1";
                                break;
                            case 'I':
                                ustawienia.aktualizujAutomatycznie = pojOpcja.Substring(1) == "1";
                                break;
                            case 'J':
                                ustawienia.pokazujOknoPrzegladuPrzyFiskalizacji = pojOpcja.Substring(1) == "1";
                                break;
                            case 'K':
                                ustawienia.pokazujOknoNowejKsiazkiEKKR = pojOpcja.Substring(1) == "1";
                                break;
                            case 'L':
                                ustawienia.loginDoPS = pojOpcja.Substring(1);
                                break;
                            case 'M':
                                ustawienia.hasloDoPS = pojOpcja.Substring(1);
                                break;
                            case 'N':
                                ustawienia.automatycznyTrybZapisu = pojOpcja.Substring(1) == "1";
                                break;
                            case 'O':
                                ustawienia.liczbaLatMiedzyPrzegladami = int.Parse(pojOpcja.Substring(1));
                                break;
                        }
                    }
                    // Opacity must lie between 0.5 and 1; a stored 0.3 or 1.2 is replaced by 0.95.
                    if ((ustawienia.nieprzezroczystosc > 1) || (ustawienia.nieprzezroczystosc < 0.5))
                    {
                        ustawienia.nieprzezroczystosc = 0.95F;
                    }
                }
                else
                {
                    // No stored options: every setting gets its default, including empty login and
                    // password strings.
                    ustawienia.potwierdzajZamkniecie = false;
                    ustawienia.potwierdzajOdczytZKasy = false;
                    ustawienia.potwierdzajZapis = true;
                    ustawienia.nieprzezroczystosc = 0.95F;
                    ustawienia.laczAutomatycznie = true;
                    ustawienia.odtwarzajDane = true;
                    ustawienia.automatycznieWyszukujPorty = true;
                    ustawienia.aktualizujAutomatycznie = false;
                    ustawienia.pokazujOknoPrzegladuPrzyFiskalizacji = true;
                    ustawienia.pokazujOknoNowejKsiazkiEKKR = true;
                    ustawienia.loginDoPS = ustawienia.hasloDoPS = "";
                    ustawienia.automatycznyTrybZapisu = false;
                    ustawienia.liczbaLatMiedzyPrzegladami = 1;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged only while the logowanie flag is on, but the message box
                // always appears.
                if (logowanie)
                {
                    fileFunctions.loguj(ex.ToString());
                }
                MessageBox.Show("Błąd odczytu ustawień: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }

            try
            {
                // The options file holds the window bounds and state, the active desktop and every
                // desktop button, as written by MainWnd_FormClosing.
                if (File.Exists(constants.plikOpcji))
                {
                    // Setting only Archive clears attributes such as read-only or hidden before
                    // the file is opened.
                    File.SetAttributes(constants.plikOpcji, FileAttributes.Archive);
                    opcje opt;
                    using (Stream stream = new FileStream(constants.plikOpcji, FileMode.Open))
                    {
                        BinaryFormatter bin = new BinaryFormatter();
                        opt = (opcje)bin.Deserialize(stream);
                    }
                    this.Size = opt.size;
                    this.Location = opt.loc;
                    this.WindowState = opt.state;
                    // activeDesktop is stored 1-based. Stored 3 becomes index 2, and stored 0 or
                    // anything past constants.numOfDesktops falls back to index 0.
                    int tmp = opt.activeDesktop - 1;
                    if ((tmp < 0) || (tmp >= constants.numOfDesktops)) tmp = 0;
                    foreach (opcje.pb pb in opt.desktop)
                    {
                        // Each button gets the window height less 25, the same offset that
                        // MainWnd_Resize and addPanBut pass.
                        panBut p = new panBut(this, pb.tag, Size.Width, Size.Height - 25, pb.p, pb.s, pb.numerPulpitu, pb.listaParametrow);
                        p.button.Text = pb.text;
                        p.button.BackColor = pb.kolor;
                        p.button.ForeColor = pb.kolorTekstu;
                        p.nazwaPlikuObrazu = pb.sciezkaPliku;
                        // A missing image file leaves the stored path in place with no image. A
                        // file that fails to load clears both, so the path is not saved again.
                        if (File.Exists(pb.sciezkaPliku))
                        {
                            try
                            {
                                p.button.BackgroundImage = Image.FromFile(pb.sciezkaPliku);
                            }
                            catch (Exception ex)
                            {
                                if (logowanie)
                                {
                                    fileFunctions.loguj(ex.ToString());
                                }
                                p.button.BackgroundImage = null;
                                p.nazwaPlikuObrazu = null;
                            }
                        }
                        Controls.Add(p);
                    }
                    // Selecting the item fires numerPulpitu_SelectedIndexChanged, which shows only
                    // that desktop's buttons and also sets zmianaLayoutu; MainWnd_Shown clears
                    // that flag again.
                    numerPulpitu.Text = (string)numerPulpitu.Items[tmp];
                }
                else
                {
                    numerPulpitu.Text = (string)numerPulpitu.Items[0];
                    // With no options file a single 100x100 button for tag 0 is placed on the
                    // first desktop.
                    panBut p = new panBut(this, 0, Size.Width, Size.Height - 25, new Point(100, 100), new Size(100, 100), 0, null);
                    p.BackColor = Color.Gold;
                    p.ForeColor = Color.DarkRed;
                    p.button.Text = "Skąd się tu wziąłem?\nKliknij mnie!!!";
                    Controls.Add(p);
                }
            }
            catch (Exception ex)
            {
                // Any failure while restoring the layout leaves desktop "1" selected; buttons
                // added before the error stay.
                numerPulpitu.Text = "1";
                if (logowanie)
                {
                    fileFunctions.loguj(ex.ToString());
                }
                MessageBox.Show("Błąd odczytu opcji: " + ex.Message, "Błąd", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            #endregion opcje
        }

        /// <summary>
        /// sprawdza wersję na serwerze - jeżeli umożliwiono
        /// </summary>
        /// <param name="date">data wersji</param>
        /// <returns>czy udało się uzyskać dane o dacie i wczytana wersja jest inna od obecnej</returns>
        private bool checkOnServerVersion(ref string date)
        {
            FtpWebResponse response;
            Stream responseStream = null;
            try
            {
                // The request uses the adres, login and haslo fields. GetDateTimestamp asks for
                // the file's modification time without downloading it.
                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(adres);
                request.KeepAlive = false;
                request.Timeout = 20000;
                request.Method = WebRequestMethods.Ftp.GetDateTimestamp;
                request.Credentials = new NetworkCredential(login, haslo);
                request.Proxy = null;
                response = (FtpWebResponse)request.GetResponse();
                responseStream = response.GetResponseStream();
                StreamReader sr = new StreamReader(responseStream);
                // The status line is expected as "213 <timestamp>": t[0] is the code and t[1] the
                // time. A code that is not a number throws and ends in the catch below.
                string[] t = response.StatusDescription.Split(' ');
                response.Close();
                responseStream.Close();

                int statusCode = int.Parse(t[0]);
                if (statusCode != 213)
                {
                    // On a wrong code the error text goes both to the caller's date and to
                    // podpowiedz.
                    date = podpowiedz = "Błąd odpowiedzi z serwera! (" + statusCode.ToString() + ")";
                    return false;
                }
                // An empty value is saved here; at the next start MainWnd_Shown replaces an empty
                // value with dataWersjiDoSprawdzenia.
                rejestr.saveCorrectUpdateCheck("");
                // The first eight characters of the timestamp are its yyyyMMdd part, the form
                // checkA compares and migajAktualizacja formats.
                date = t[1].Trim().Substring(0, 8);
                return true;

            }
            catch (Exception ex)
            {
                // On any exception the message text is handed back in date and the full exception
                // is always logged, whatever logowanie says.
                date = ex.Message;
                fileFunctions.loguj(ex.ToString());
                return false;
            }
        }

        /// <summary>
        /// sprawdza, czy wystąpiła aktualizacja programu
        /// </summary>
        private void checkA()
        {
            // The flag is set before the server is asked, so the check runs at most once per run,
            // even when it fails, however many times uruchomWatekAktualizacji starts this thread.
            if (juzSprawdzalemAktualizacje) return;
            juzSprawdzalemAktualizacje = true;
            string onServer = "";
            if (!checkOnServerVersion(ref onServer)) return;
            // Both values are fixed-width yyyyMMdd digit strings, so a string comparison orders
            // them as dates; an equal or older server date means no update.
            if (onServer.CompareTo(dataWersjiDoSprawdzenia) <= 0) return; // onServer <= version wczytana
            // A date the user chose to skip (option 4 in migajAktualizacja) is never offered
            // again.
            if (rejestr.odczytajPomijanaDate().Equals(onServer)) return;
            jestAktualizacja = true;
            migajAktualizacja(onServer);
            podpowiedz = "Jest dostępna aktualizacja";
        }

        #endregion eventy

        /// <summary>
        /// pobiera plik aktualizacyjny i podmienia w aplikacji w trybie już zewnętrznym
        /// </summary>
        private void pobieranieAktualizacji()
        {
            bool wystapilBlad = false;
            string nazwaPliku;
            // Stops a second download while one is running; the flag is cleared in the finally
            // block whether the download succeeds or fails.
            if (trwaAutomatycznePobieranieAktualizacji)
            {
                fileFunctions.loguj("Już pobieram");
                return;
            }
            try
            {
                trwaAutomatycznePobieranieAktualizacji = true;

                FtpWebRequest request = (FtpWebRequest)WebRequest.Create(adres);
                request.Timeout = 10000; // ten parametr podaje czas na wykonanie samej komendy, a nie jej odpowiedzi
                request.Method = WebRequestMethods.Ftp.DownloadFile;
                request.Credentials = new NetworkCredential(login, haslo);
                FtpWebResponse response = (FtpWebResponse)request.GetResponse();
                Stream responseStream = response.GetResponseStream();
                // The temporary file name is written to the registry before any data arrives, so
                // the file can be found later even if the download breaks off.
                nazwaPliku = fileFunctions.plikTymczasowy();
                FileStream fileStream = File.Create(nazwaPliku);
                rejestr.zapiszPlikAktualizacji(nazwaPliku);
                // The response is copied in 32 KiB blocks until Read returns 0.
                byte[] buffer = new byte[32 * 1024];
                int read;
                while ((read = responseStream.Read(buffer, 0, buffer.Length)) > 0)
                {
                    fileStream.Write(buffer, 0, read);
                }
                fileStream.Close();
                responseStream.Close();
                response.Close();
            }
            catch (Exception ex)
            {
                wystapilBlad = true;
                fileFunctions.loguj(ex.ToString());
                return;
            }
            finally
            {
                trwaAutomatycznePobieranieAktualizacji = false;
            }

            if (!wystapilBlad)
            {
                // The downloaded zip is opened only after skasujPlikTymczasowe has run.
                skasujPlikTymczasowe();
                ZipFile zip = ZipFile.Read(nazwaPliku);
                Directory.SetCurrentDirectory(Application.StartupPath);
                // This list of DLLs is kept so przywrocBiblioteki can put the same files back if
                // unpacking fails.
                string[] pliki = Directory.GetFiles(Application.StartupPath, "*.dll");
                foreach (string plik in pliki)
                {
                    // Each DLL is hidden and renamed with rozszerzenie appended, so extraction
                    // cannot collide with a loaded library and the original stays on disk.
                    File.SetAttributes(plik, FileAttributes.Hidden);
                    File.Move(plik, plik + rozszerzenie); // zabezpieczenie przed uruchomieniem ze złego katalogu
                }
                // n numbers the set-aside copies of files that clash with zip entries.
                int n = 0;
                string p = "";
                try
                {
                    zip.FlattenFoldersOnExtract = true;
                    foreach (ZipEntry entry in zip)
                    {
                        // The name after the last '/' is the file's name once folders are
                        // flattened into the program folder.
                        p = entry.FileName.Substring(entry.FileName.LastIndexOf('/') + 1); // dla pliku w ZIPie
                        // Only file entries whose description contains "bez ins" are unpacked; all
                        // other entries are skipped.
                        if ((entry.ToString().IndexOf("bez ins") >= 0) && (!entry.IsDirectory))
                        {
                            // The first clashing file is renamed to "0" + rozszerzenie, the next
                            // to "1" + rozszerzenie, and so on.
                            int tmp = n++;
                            string nazwaTmpPlikuDll = tmp.ToString() + rozszerzenie;
                            if (File.Exists(p))
                            {
                                File.SetAttributes(p, FileAttributes.Hidden);
                                File.Move(p, nazwaTmpPlikuDll);
                            }
                            entry.Extract(Application.StartupPath, ExtractExistingFileAction.OverwriteSilently);
                        }
                    }
                    // The update is recorded in the registry only after every entry has been
                    // unpacked.
                    rejestr.zapiszAktualizacje();
                }
                catch (Exception ex)
                {
                    fileFunctions.loguj("Błąd dekompresji:\n" + ex.Message + " (" + p + ")");
                    // On any unpacking error the DLLs listed before extraction are put back; p
                    // names the entry being handled when it failed.
                    przywrocBiblioteki(pliki);
                }
            }
        }

        /// <summary>
        /// Puts back the DLLs set aside before an update was unpacked, when the unpacking failed.
        /// </summary>
        private void przywrocBiblioteki(string[] pliki)
        {
            foreach (string plik in pliki)
            {
                try
                {
                    // A DLL with no set-aside copy is left as it is.
                    if (!File.Exists(plik + rozszerzenie)) continue;
                    // A file of the same name, such as a partly extracted one, is deleted so the
                    // move cannot fail on an existing target.
                    if (File.Exists(plik)) File.Delete(plik);
                    File.Move(plik + rozszerzenie, plik);
                    // Resetting the attributes to Archive removes the Hidden flag set before
                    // extraction.
                    File.SetAttributes(plik, FileAttributes.Archive);
                }
                catch (Exception ex)
                {
                    // An error on one DLL is logged and the loop goes on with the rest.
                    fileFunctions.loguj(ex.ToString());
                }
            }
        }

        /// <summary>
        /// uruchamia pobieranie aktualizacji albo pyta użytkownika, co zrobić z aktualizacją
        /// </summary>
        /// <param name="data">datę przekazano dla funkcji do komunikatu</param>
        private void migajAktualizacja(string data)
        {
            // With automatic updates on, no question is asked and the download runs on its own
            // thread.
            if (ustawienia.aktualizujAutomatycznie)
            {
                new Thread(new ThreadStart(pobieranieAktualizacji))
                {
                    // A foreground thread keeps the process alive until the download and unpacking
                    // end, even if the window closes.
                    IsBackground = false
                }.Start();
                return;
            }
            // The call comes from the checkA worker thread, so the dialog is queued onto the UI
            // thread without waiting for it.
            BeginInvoke((MethodInvoker)(() =>
            {
                // A yyyyMMdd date becomes day.month.year followed by "r.": characters 6–7, then
                // 4–5, then 0–3.
                string dataDoKomunikatu = data.Substring(6, 2) + "." + data.Substring(4, 2) + "." + data.Substring(0, 4) + "r.";
                updateQuestion ok = new updateQuestion(this, dataDoKomunikatu);
                ok.ShowDialog();
                // wyjscie is the button chosen in updateQuestion: 1 update now, 2 always update, 3
                // ignore, 4 skip this version.
                switch (ok.wyjscie)
                {
                    case 1: // aktualizuj
                        moznaZamykac = true;
                        aktualizacja(true);
                        break;
                    case 2: // zawsze aktualizuj
                        string tmpRejestr = rejestr.odczytRejestru("mainOptions");
                        if (!string.IsNullOrEmpty(tmpRejestr))
                        {
                            string[] options = tmpRejestr.Split('|');
                            for (int i = 0; i < options.Length; i++)
                            {
                                if (options[i].StartsWith("I")) options[i] = "I1";
                            }
                            tmpRejestr = String.Join("|", options);
                        }
                        else
                        {
                            // With nothing stored, a full option string with I1 is written; L to O
                            // are absent, so the next start leaves those settings at the values
                            // set before parsing.
                            tmpRejestr = "A0|B1|C0|D1|F0,95|G1|H1|I1|J1|K1";
                        }
                        rejestr.zapisRejestru("mainOptions", tmpRejestr);
                        moznaZamykac = true;
                        aktualizacja(true);
                        break;
                    case 3: // ignoruj
                        Activate();
                        break;
                    case 4: // pomiń ją
                        // The server date is stored so that checkA ignores this same date from now
                        // on.
                        rejestr.zapiszPomijanaWersje(data);
                        break;
                }
            }));
        }

        /// <summary>
        /// ustawia tekst statusu, także z innego wątku
        /// </summary>
        private void ustawStatusDel(string txt)
        {
            // Called from another thread, the method calls itself again on the UI thread through
            // Invoke, which waits for the update to finish.
            if (statusBar.InvokeRequired)
            {
                ustawStatusDelegate d = new ustawStatusDelegate(ustawStatusDel);
                Invoke(d, new object[] { txt });
            }
            else
            {
                status.Text = txt;
            }
        }

        #region eventy
        private void MainWnd_Shown(object sender, EventArgs e)
        {
            Activate();
            setTaskBarTitle(null);
            // After an update has been installed, temporary files are removed and the new version
            // numbers are shown once.
            if (zaktualizowano)
            {
                skasujPlikTymczasowe();
                info("Program został zaktualizowany.\nAktualna wersja: " + wersja + " z dnia " + wersjaZDnia + " (wersja biblioteki " + comm.wersja + ")", 0);
                Activate();
            }
            // The last successful check date is stored as yyyyMMdd. When it is empty it is set to
            // the program's own date, and again below when it lies in the future.
            string poprzedniSprawdzanaData = rejestr.getLastCorrectUpdateCheck();
            if (string.IsNullOrEmpty(poprzedniSprawdzanaData))
            {
                rejestr.saveCorrectUpdateCheck(poprzedniSprawdzanaData = dataWersjiDoSprawdzenia);
            }
            DateTime dateLast = DateTime.ParseExact(poprzedniSprawdzanaData, "yyyyMMdd", null);
            if (dateLast > DateTime.Today)
            {
                rejestr.saveCorrectUpdateCheck(poprzedniSprawdzanaData = dataWersjiDoSprawdzenia);
                dateLast = DateTime.ParseExact(poprzedniSprawdzanaData, "yyyyMMdd", null);
            }
            // More than a month after that date, the program's own date is checked. If it is over
            // six months old the user is asked; for example a build date eight months back with no
            // stored check leads to the question.
            if (DateTime.Today > dateLast.AddMonths(1))
            {
                dateLast = DateTime.ParseExact(dataWersjiDoSprawdzenia, "yyyyMMdd", null);
                if (DateTime.Today > dateLast.AddMonths(6) && pytanie("Ta wersja programu ma ponad pół roku.\nNależy sprawdzić, czy jest nowa wersja.\nChcesz zrobić to teraz?\n\n") == DialogResult.Yes)
                {
                    // Answering yes runs the version check and skips the automatic connection
                    // below.
                    fHelpCheckNewVersion(null);
                    moznaZamykac = true;
                    return;
                }
            }
            // Clears the layout change that restoring the saved desktop raised, so an unchanged
            // layout is not written back on closing.
            zmianaLayoutu = false;
            polaczonyZKasa = false;
            if (ustawienia.laczAutomatycznie)
            {
                connectDialog cD = new connectDialog(this);
                // Connects automatically only when connectDialog has a stored configuration
                // string; otherwise the connect dialog opens.
                if (!string.IsNullOrEmpty(connectDialog.opcje.lastKonfigString))
                {
                    fileFunctions.zapiszKonfig(connectDialog.opcje.lastKonfigString);
                    // A configuration containing "STX6" sets typPolaczenia to 1, the value for
                    // which the status text below mentions LAN.
                    if (connectDialog.opcje.lastKonfigString.IndexOf("STX6") >= 0)
                    {
                        connectDialog.typPolaczenia = 1;
                    }
                    rejestr.odczytRejestru("fullPortName");
                    // Only the stored string "1" keeps the serial port open; any other value,
                    // including none, closes it.
                    if (rejestr.odczytRejestru("nieZamykajPortu").Equals("1"))
                    {
                        comm.UstawieniePozostawiacOtwartyPortSzeregowy(true);
                    }
                    else
                    {
                        comm.UstawieniePozostawiacOtwartyPortSzeregowy(false);
                    }
                    ustawStatus("Łączę automatycznie" + (connectDialog.typPolaczenia == 1 ? " przez LAN" : "") + ", czekaj...");
                    // Lets the status text appear before polacz blocks the UI thread.
                    Application.DoEvents();
                    cD.polacz(connectDialog.opcje.protokol);
                    Activate();
                    if (polaczonyZKasa)
                    {
                        if (!ustawTypKasy())
                        {
                            // When ustawTypKasy rejects an unsupported device it has already shown
                            // the error, cleared polaczonyZKasa and allowed closing, so nothing
                            // more is done here.
                            if (!polaczonyZKasa) return;
                            blad(constants.getErrorCode());
                            ustawStatus("");
                            Activate();
                            fConnect(null);
                        }
                        else
                        {
                            // The update check starts only after a successful automatic
                            // connection. On the failure paths fConnect starts it.
                            uruchomWatekAktualizacji();
                        }
                    }
                    else fConnect(null);
                }
                else fConnect(null);
            }
            else uruchomWatekAktualizacji();
            // From here on the window may be closed; MainWnd_FormClosing cancels every close
            // before this point.
            moznaZamykac = true;
        }

        public void setTaskBarTitle(string txt)
        {
            // Assigns the current state back to WindowState and makes sure the window shows in the
            // taskbar before the title changes.
            WindowState = WindowState;
            ShowInTaskbar = true;
            if (txt != null)
            {
                Text = "TELNELIX Stampa " + txt;
            }
            else
            {
                // null restores the default title kept in MainWnd.tytul.
                Text = MainWnd.tytul;
            }
            Application.DoEvents();
        }

        /// <summary>
        /// ustawia treść statusu aplikacji
        /// </summary>
        /// <param name="s">tekst statusu</param>
        public void ustawStatus(string s)
        {
            // Each & is doubled so the status text shows it literally rather than as a mnemonic
            // marker; poleStatusu keeps the raw text.
            status.Text = s.Replace("&", "&&");
            poleStatusu = s;
            fileFunctions.loguj("status" + s);
            // Pumps messages so the new status is painted even when a long blocking call follows.
            Application.DoEvents();
        }
        #endregion eventy

        protected void MainWnd_Resize(object sender, EventArgs e)
        {
            // Any resize, including minimizing, marks the layout as changed so the window bounds
            // are saved on closing.
            zmianaLayoutu = true;
            if (WindowState != FormWindowState.Minimized)
            {
                setTaskBarTitle(null);
            }
            // Every desktop button is told the new area, width and height less 25, as at creation.
            foreach (Control c in Controls)
            {
                if (c as panBut != null)
                {
                    (c as panBut).changeSize(this.Size.Width, this.Size.Height - 25);
                }
            }
        }

        #region eventy

        private void fClose(object o)
        {
            zamknij();
        }

        private void zamknijToolStripMenuItem1_Click(object sender, EventArgs e)
        {
            fClose(null);
        }

        private void oProgramieToolStripMenuItem_Click(object sender, EventArgs e)
        {
            fHelpAbout(null);
            Activate();
        }

        private void fHelpAbout(object o)
        {
            // Shown modally, so the caller's Activate runs only after the dialog closes.
            new OProgramie(this).ShowDialog();
        }

        private void MainWnd_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Until MainWnd_Shown or one of the connection paths sets moznaZamykac, every close
            // request is refused.
            if (!moznaZamykac)
            {
                e.Cancel = true;
                return;
            }
            // Confirmation is skipped for the restart after an update.
            if (ustawienia.potwierdzajZamkniecie && !resetPoAktualizacji)
            {
                if (pytanie("Zakończyć program?") != DialogResult.Yes)
                {
                    e.Cancel = true;
                    return;
                }
            }
            // The options file is written only when something changed the layout, window bounds or
            // active desktop since start.
            if (zmianaLayoutu)
            {
                try
                {
                    Directory.SetCurrentDirectory(Application.StartupPath);
                    opcje opt = new opcje();
                    List<opcje.pb> desktop = new List<opcje.pb>();
                    foreach (Control c in Controls)
                    {
                        if (c as panBut != null)
                        {
                            Point p = (c as panBut).Location;
                            Size s = (c as panBut).Size;
                            opcje.pb pbtn = new opcje.pb();
                            // Tag must hold a boxed int or this cast throws; the catch below only
                            // logs it and the file is not written.
                            pbtn.tag = (int)(c as panBut).Tag;
                            pbtn.p = p;
                            pbtn.s = s;
                            pbtn.text = (c as panBut).button.Text;
                            pbtn.kolor = (c as panBut).button.BackColor;
                            pbtn.kolorTekstu = (c as panBut).button.ForeColor;
                            pbtn.sciezkaPliku = (c as panBut).nazwaPlikuObrazu;
                            pbtn.numerPulpitu = (c as panBut).numerPulpitu;
                            pbtn.listaParametrow = (c as panBut).parametryFunkcji;
                            desktop.Add(pbtn);
                        }
                    }
                    opt.desktop = desktop;
                    opt.activeDesktop = int.Parse(numerPulpitu.Text);
                    // When maximized or minimized, the normal-state bounds are saved, so the
                    // window comes back at its usual size.
                    if (WindowState != FormWindowState.Normal)
                    {
                        opt.loc = this.RestoreBounds.Location;
                        opt.size = this.RestoreBounds.Size;
                    }
                    else
                    {
                        opt.loc = this.Location;
                        opt.size = this.Size;
                    }
                    // A minimized window is saved as Normal so the next start does not open
                    // minimized.
                    opt.state = WindowState == FormWindowState.Minimized ? FormWindowState.Normal : WindowState;
                    // Clears attributes such as read-only before the file is overwritten;
                    // FileMode.Create truncates it.
                    if (File.Exists(constants.plikOpcji))
                        File.SetAttributes(constants.plikOpcji, FileAttributes.Archive);
                    using (Stream stream = new FileStream(constants.plikOpcji, FileMode.Create))
                    {
                        BinaryFormatter bin = new BinaryFormatter();
                        bin.Serialize(stream, opt);
                    }
                    fileFunctions.loguj("Zapisano dane");
                }
                catch (Exception ex)
                {
                    if (logowanie)
                    {
                        fileFunctions.loguj(ex.ToString());
                    }
                }
            }
            fileFunctions.loguj("Zamykam program " + e.Cancel.ToString() + ";" + e.CloseReason.ToString());
            // Closing is allowed from here, and koniecZamykania records that the close handler has
            // finished.
            e.Cancel = false;
            koniecZamykania = true;
        }

        private void addPanBut(object sender, EventArgs e)
        {
            // alokacja panBut
            panBut p = new panBut(this, activeTag, Size.Width, Size.Height - 25, new Point(0, 0), new Size(70, 70), activeDesktop(), null);
            // A button added by a simple click appears at the top left, 25 pixels down.
            p.Location = new Point(0, 25);
            p.button.Text = toolTips[activeTag];
            Controls.Add(p);
            // Index 0 puts the new button at the front of the z-order, above the other buttons.
            Controls.SetChildIndex(p, 0);
            // For a drag from the menu, the open drop-downs are closed and the new button carries
            // on the drag under the cursor.
            if (menuPossiblyDragged)
            {
                for (int i = 0; i < menu.Items.Count; i++)
                {
                    (menu.Items[i] as ToolStripDropDownItem).HideDropDown();
                }
                p.Location = this.PointToClient(new Point(System.Windows.Forms.Control.MousePosition.X, System.Windows.Forms.Control.MousePosition.Y));
                // The cursor is moved to the button's centre; for a 70x70 button it moves by 35
                // pixels on each axis.
                System.Windows.Forms.Cursor.Position = new Point(System.Windows.Forms.Control.MousePosition.X + p.Size.Width / 2, System.Windows.Forms.Control.MousePosition.Y + p.Size.Height / 2);
                // bLocation is the grab point inside the button and isPressed makes it follow the
                // mouse as if it had been pressed there.
                p.bLocation = new Point(p.Size.Width / 2, p.Size.Height / 2);
                p.isPressed = true;
                // Clearing the flag stops menuItem_MouseMove from creating another button on the
                // next move.
                menuPossiblyDragged = false;
                zmianaLayoutu = true;
            }
        }

        private void menuItem_MouseUp(object sender, MouseEventArgs e)
        {
            mouseDown = false;
            if (menuPossiblyDragged)
            {
                menuPossiblyDragged = false;
            }
        }

        private void menuItem_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Left)
            {
                mouseDown = true;
                // The start point and the item's Tag are kept; the tag chooses the function and
                // the tooltip text of a button created by a drag.
                mousePP = System.Windows.Forms.Control.MousePosition;
                activeTag = (int)(sender as ToolStripMenuItem).Tag;
            }
        }

        // przesunięcie elementu listwy zadań
        private void menuItem_MouseMove(object sender, MouseEventArgs e)
        {
            if (mouseDown)
            {
                // A move of more than 10 pixels on either axis, for example 11 pixels sideways,
                // counts as a drag.
                if ((Math.Abs(System.Windows.Forms.Control.MousePosition.X - mousePP.X) > 10) || (Math.Abs(System.Windows.Forms.Control.MousePosition.Y - mousePP.Y) > 10))
                {
                    mouseDown = false;
                    menuPossiblyDragged = true;
                }
            }
            if (menuPossiblyDragged)
            {
                addPanBut(sender, e);
            }
        }

        /// <summary>
        /// zmienia wybrany pulpit, jeżeli numer wybrany przez użytkownika jest inny niż obecnie zaznaczony
        /// </summary>
        /// <param name="dol">czy w dół listy pulpitów</param>
        private void zmienPulpit(bool dol)
        {
            // Switching wraps around: down from the first desktop goes to the last, up from the
            // last goes to the first.
            if (dol)
            {
                if (numerPulpitu.SelectedIndex > 0)
                {
                    numerPulpitu.SelectedIndex--;
                }
                else
                {
                    numerPulpitu.SelectedIndex = constants.numOfDesktops - 1;
                }
            }
            else
            {
                if (numerPulpitu.SelectedIndex < constants.numOfDesktops - 1)
                {
                    numerPulpitu.SelectedIndex++;
                }
                else
                {
                    numerPulpitu.SelectedIndex = 0;
                }
            }
            numerPulpitu.Invalidate();
        }

        private void MainWnd_KeyUp(object sender, KeyEventArgs e)
        {
            // Alt+F1 moves to the previous desktop and Alt+F2 to the next.
            if (e.Alt && (e.KeyCode == Keys.F1))
            {
                zmienPulpit(true);
                e.SuppressKeyPress = true;
            }
            if (e.Alt && (e.KeyCode == Keys.F2))
            {
                zmienPulpit(false);
                e.SuppressKeyPress = true;
            }
            // Ctrl+Alt+Shift+F12 toggles only logowanie.
            if (e.Alt && e.Control && e.Shift && e.KeyCode == Keys.F12)
            {
                if (logowanie == false)
                {
                    logowanie = true;
                    info("Logowanie zostało włączone", 0);
                }
                else
                {
                    logowanie = false;
                    info("Logowanie zostało wyłączone", 0);
                }
            }
            // Ctrl+Alt+Shift+R toggles logowanieR and sets logowanie to the same value, so turning
            // it off also turns off ordinary logging.
            if (e.Alt && e.Control && e.Shift && e.KeyCode == Keys.R)
            {
                if (logowanieR == false)
                {
                    logowanie = logowanieR = true;
                    info("Logowanie danych i rejestru zostało włączone", 0);
                }
                else
                {
                    logowanie = logowanieR = false;
                    info("Logowanie danych i rejestru zostało wyłączone", 0);
                }
            }

        }

        public int activeDesktop()
        {
            // The combo box shows 1-based numbers; this returns a 0-based index and throws if the
            // text is not a number.
            return int.Parse(numerPulpitu.Text) - 1;
        }
        /// <summary>
        /// pokazuje przyciski wybranego pulpitu, ukrywa pozostałe
        /// </summary>
        private void numerPulpitu_SelectedIndexChanged(object sender, EventArgs e)
        {
            zmianaLayoutu = true;
            foreach (Control c in Controls)
            {
                if (c as panBut != null)
                {
                    // A button is visible only when its 0-based desktop number equals the selected
                    // one.
                    if ((c as panBut).numerPulpitu == activeDesktop())
                    {
                        (c as panBut).Visible = true;
                    }
                    else
                    {
                        (c as panBut).Visible = false;
                    }
                }
            }
        }
        /// <summary>
        /// utrzymuje okna potomne w wierzchu kolejności
        /// </summary>
        private void MainWnd_Activated(object sender, EventArgs e)
        {
            // Owned dialogs are activated whenever the main window is, so they stay in front of
            // it.
            foreach (Form f in this.OwnedForms)
            {
                f.Activate();
            }
            this.Invalidate(true);
        }
        #endregion eventy

        /// <summary>
        /// inicjacja wybrania kasy tak, by odpowiedziała na komunikaty, jeżeli połączenie może być nawiązane
        /// </summary>
        /// <returns>inicjowanie połączenia drukarki</returns>
        public bool ustawTypKasy()
        {
            // When device data cannot be read, control goes to the else branch below, which looks
            // at comm.errorCode.
            if (comm.daneDrukarki())
            {
                // A device the library does not know is still accepted when its group starts with
                // "FP". Any other unknown device is refused, and for an "ECR" group the message
                // adds a pointer to a different program.
                if (!comm.toJestZnanaDrukarka() && !comm.podlaczonaDrukarka.grupa.StartsWith("FP"))
                {
                    string zrodlo = "Program nie obsługuje podłączonego urządzenia";
                    if (comm.podlaczonaDrukarka.grupa.StartsWith("ECR"))
                    {
                        zrodlo += "\nUżyj programu Telnelix Eureka!";
                    }
                    blad(zrodlo);
                    polaczonyZKasa = false;
                    ustawStatus("");
                    // Closing is allowed here because MainWnd_Shown returns early on this path
                    // without setting moznaZamykac.
                    moznaZamykac = true;
                    return false;
                }
                fileFunctions.numerKasy = comm.podlaczonaDrukarka.identyfikatorUrzadzenia;
                // With device ID ABC the header is "#ABC\r\n#\r\n#\r\n"; an empty ID leaves just
                // "#" on the first line.
                constants.naglowekPolaczenia = "#" + fileFunctions.numerKasy + "\r\n#\r\n#\r\n";
                string numerKasyAlt = fileFunctions.numerKasy;
                // "(pusty)" is used only in the status text; the header above keeps the empty ID.
                if (string.IsNullOrEmpty(numerKasyAlt))
                {
                    numerKasyAlt = "(pusty)";
                }
                ustawStatus(comm.podlaczonaDrukarka.nazwa + " (" + comm.podlaczonaDrukarka.numerUnikatowy + "),  ID: " + numerKasyAlt + " (" + connectDialog.portPolaczenia + ")");
                fileFunctions.zapiszKonfig();
                return true;
            }
            else
            {
                ustawStatus("");
                // Error code 101 with checkRAM off counts as success, so the caller carries on as
                // if connected.
                if (comm.errorCode == 101)
                {
                    if (!checkRAM)
                    {
                        return true;
                    }
                    if (comm.skasowanyRAM())
                    {
                        // Answering no leaves the device unset. After the clock dialog is accepted
                        // the whole check is repeated, so it recurses for as long as the RAM still
                        // reads as cleared.
                        if (new pytanie(this, "Pamięć RAM jest skasowana.\nZainicjować zegar?").ShowDialog() == DialogResult.No)
                        {
                            return false;
                        }
                        if (new clockSettingsDialog(this, true).ShowDialog() == DialogResult.OK)
                        {
                            Activate();
                            return ustawTypKasy();
                        }
                        Activate();
                        return false;
                    }
                }
                return false;
            }
        }
        #region eventy
        private void fConnect(object o)
        {
            // The device type is reset before the dialog so a failed attempt does not keep the
            // previous device's type.
            comm.podlaczonaDrukarka.typDrukarki = 0;
            if (new connectDialog(this).ShowDialog() == DialogResult.OK)
            {
                Activate();
                ustawStatus("Łączę, czekaj...");
                Application.DoEvents();
                // anulowanoPolaczenie ends true when the dialog is cancelled or the device cannot
                // be set up.
                anulowanoPolaczenie = false;
                if (!ustawTypKasy())
                {
                    anulowanoPolaczenie = true;
                    // Returns without starting the update check when ustawTypKasy has already
                    // reported an unsupported device.
                    if (!polaczonyZKasa) return;
                    blad(constants.getErrorCode());
                    ustawStatus("");
                }
            }
            else
            {
                anulowanoPolaczenie = true;
            }
            // The update check starts whether or not a device was connected; checkA itself makes
            // sure only the first start does any work.
            uruchomWatekAktualizacji();
            Activate();
        }
        #endregion eventy

        /// <summary>
        /// uruchamia osobny wątek w tle do sprawdzenia, czy dostępna jest aktualizacja
        /// </summary>
        private void uruchomWatekAktualizacji()
        {
            // A new non-background thread is created on every call; only its first run asks the
            // server, because of juzSprawdzalemAktualizacje.
            Thread checkA = new Thread(new ThreadStart(this.checkA));
            checkA.Start();
        }

        private void polaczMenuItem_Click(object sender, EventArgs e)
        {
            fConnect(null);
            Activate();
        }
    }
}
