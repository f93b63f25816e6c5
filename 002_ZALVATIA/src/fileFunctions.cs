/*
 * Handles this program's file-based exchange and its diagnostics log. It writes the config file
 * and header-only command files, and reads reply files whose lines start with "$" or "#" to pull
 * out values. It also keeps an in-memory log of recent commands. Every reader passes the whole
 * file text to logujRozkaz before parsing it, and loguj caps logOperacji at wielkoscLoga entries.
 * The zapiszKonfig family rewrites konfig from the shared konfigStr (tab-separated fields with
 * colon-separated subfields) and then resets constants.naglowekPolaczenia. zrzuc gathers the log,
 * the report and config files and WMI system data into one report, tries to mail it, and otherwise
 * offers to save it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using System.Management;
using System.Runtime.InteropServices;

namespace ZALVATIA
{
    /// <summary>
    /// All members are static, so the state here is shared by every caller; konfigStr must hold a
    /// config line with enough fields before any partial zapiszKonfig overload indexes into it.
    /// </summary>
    class fileFunctions
    {
        /// <summary>
        /// The partial writers split this on tabs and index fields 0, 1, 2 or 4; too few fields
        /// throws inside their try, and they return false.
        /// </summary>
        public static string konfigStr = "";
        /// <summary>
        /// Written as the first config field "$" + numerKasy and as the first header line "#" +
        /// numerKasy.
        /// </summary>
        public static string numerKasy = "1";
        /// <summary>
        /// These names are relative, so the files resolve against the process's current working
        /// directory.
        /// </summary>
        public const string konfig = "konfig.txt";
        public const string raport = "raport.txt";
        public const string konfigSerwis = "serwkonf.txt";
        public static string logFileName = "log.txt";
        /// <summary>
        /// logujRozkaz brackets each command with this separator, and zrzuc wraps the embedded file
        /// contents in it.
        /// </summary>
        public static string liniaEnterowa = "\n------------------------\n";

        /// <summary>
        /// One shared generator, so names built in quick succession still differ in their random
        /// parts.
        /// </summary>
        static private Random random = new Random();
        static private string sciezkaTmp = Path.GetTempPath();
        /// <summary>
        /// 200 is only the initial capacity; loguj enforces the real limit of wielkoscLoga entries.
        /// </summary>
        public static List<string> logOperacji = new List<string>(200); //ostatnie komendy wysyłane do drukarki
        const int wielkoscLoga = 500;
        /// <summary>
        /// Byte counter advanced by zapiszKonfigSerwisSpecialny; as a byte it goes from 255 back to
        /// 0, so 123456 + numer stays between 123456 and 123711.
        /// </summary>
        public static byte numerKomunikatu = 0;
        public static uint nK = 0;

        /// <summary>
        /// Win32 returns the same id for the same string within a session, and 0 on failure.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Auto, SetLastError = true)]
        public static extern uint RegisterWindowMessage(string lpString);

        public static string plikTymczasowy()
        {
            // Temp folder + random 0..9999 + current ticks + "." + random 0..999, e.g. "4821" +
            // ticks + ".57"; only the name is built, and callers create the file when they open
            // it.
            return sciezkaTmp + random.Next(10000).ToString() + DateTime.Now.Ticks.ToString() + "." + random.Next(1000).ToString();
        }

        /// <summary>
        /// Runs "SELECT * FROM" the given WMI class and flattens the properties of every returned
        /// instance into one list; on error it logs and returns whatever was collected, possibly
        /// nothing.
        /// </summary>
        static ArrayList daneSystemowe(string queryObject)
        {
            int i = 0;
            ArrayList rV = new ArrayList();
            try
            {
                ManagementObjectSearcher mos = new ManagementObjectSearcher("SELECT * FROM " + queryObject);
                foreach (ManagementObject managementObject in mos.Get())
                {
                    ++i;
                    foreach (PropertyData p in managementObject.Properties)
                    {
                        rV.Add(p);
                    }
                }
            }
            catch (Exception e)
            {
                // The error goes straight into the list, bypassing loguj's trimming and file
                // output.
                logOperacji.Add("### error ### " + e.ToString());
            }
            return rV;
        }
        public static void zrzuc()
        {
            // Button2 (No) is the default; answering No does nothing at all.
            if (MessageBox.Show(null, "Czy chcesz zgłosić ten błąd?", "Pytanie",
                            MessageBoxButtons.YesNo, MessageBoxIcon.Warning, MessageBoxDefaultButton.Button2) == DialogResult.Yes)
            {
                // The current status text goes first, so the report opens with the state at the
                // time of the failure.
                logOperacji.Add(MainWnd.poleStatusu);
                if (File.Exists(raport))
                {
                    logOperacji.Add(DateTime.Now.ToString() + "\nPlik raportu:" + liniaEnterowa + File.ReadAllText(raport, Encoding.Default) + liniaEnterowa);
                }
                if (File.Exists(konfig))
                {
                    logOperacji.Add(DateTime.Now.ToString() + "\nPlik konfig:" + liniaEnterowa + File.ReadAllText(konfig, Encoding.Default) + liniaEnterowa);
                }

                // opEnd is cleared before the thread starts, so the wait window stays open while
                // this thread runs the slow WMI queries.
                czekaj czekaj = new czekaj();
                comm.opEnd = false;
                new System.Threading.Thread(() =>
                {
                    czekaj.Show();
                    Application.DoEvents();
                    while (!comm.opEnd)
                        System.Threading.Thread.Sleep(100);
                    czekaj.Close();
                }).Start();

                // Each property of the four classes is logged as class, name, origin and value; a
                // null value contributes empty text through the ?. operator.
                foreach (string queryObject in new string[] { "Win32_OperatingSystem", "Win32_Processor", "Win32_ComputerSystem", "Win32_SystemDevices" })
                {
                    foreach (PropertyData p in daneSystemowe(queryObject))
                    {
                        logOperacji.Add(queryObject + ": " + p.Name + " = " + p.Origin + "; " + p.Value?.ToString());
                    }
                }
                // Concatenates every entry, including the ones added above, each followed by "\n".
                string s = "";
                foreach (string t in logOperacji)
                {
                    s += t + "\n";
                }
                // Set after the text is assembled and before mailing, so the wait window closes
                // before the mail window appears.
                comm.opEnd = true;

                string plikTmp = plikTymczasowy();
                // Any exception from writing the temp file or from the MAPI calls falls into the
                // catch, which lets the user save the same text manually; cancelling that dialog
                // discards the report.
                try
                {
                    File.AppendAllText(plikTmp, s, Encoding.Default);
                    MAPI m = new MAPI();
                    m.AddAttachment(plikTmp);
                    m.AddRecipientTo("zgloszenia@serwis.example");
                    m.SendMailPopup("Zgłoszenie błędu programu TELNELIX Stampa wersja " + MainWnd.wersja, "Opis błędu/okoliczności pojawienia się:\n");
                }
                catch
                {
                    SaveFileDialog fileDialog = new SaveFileDialog();
                    fileDialog.RestoreDirectory = true;
                    fileDialog.Title = "Zapisz plik loga";
                    if (fileDialog.ShowDialog() == DialogResult.OK)
                    {
                        // The second argument false overwrites an existing file instead of
                        // appending to it.
                        StreamWriter manifestWriter = new StreamWriter(fileDialog.FileName, false, Encoding.Default);
                        manifestWriter.Write(s);
                        manifestWriter.Close();
                        MessageBox.Show(null, "Wyślij zapisany plik na adres: zgloszenia@serwis.example",
                                                "Informacja", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                }
            }
        }

        /// <summary>
        /// Each command takes three log entries: separator, escaped command, separator.
        /// </summary>
        static public void logujRozkaz(string s)
        {
            logOperacji.Add(liniaEnterowa);
            loguj("Rozkaz: " + s);
            logOperacji.Add(liniaEnterowa);
        }

        /// <summary>
        /// Before storing, control characters are made readable: codes below space other than CR
        /// and LF become names such as "&lt;STX&gt;" or "&lt;FS&gt;", and any other code becomes
        /// its decimal value, e.g. char 5 becomes "&lt;5&gt;" and ESC becomes "&lt;27&gt;".
        /// </summary>
        public static void loguj(string s)
        {
            string text = "";
            foreach (char znak in s)
            {
                // Everything from space upward, including non-ASCII characters, is kept as is.
                if (znak >= ' ' || znak == 13 || znak == 10)
                    text += znak;
                else
                    switch (Convert.ToInt32(znak))
                    {
                        case 02:
                            text += "<STX>";
                            break;
                        case 03:
                            text += "<ETX>";
                            break;
                        case 28:
                            text += "<FS>";
                            break;
                        case 30:
                            text += "<RS>";
                            break;
                        case 29:
                            text += "<GS>";
                            break;
                        case 31:
                            text += "<US>";
                            break;
                        default:
                            text += "<" + Convert.ToInt32(znak) + ">";
                            break;
                    }
            }
            logOperacji.Add(text);
            // Oldest entries are dropped first, so at most 500 remain after every call.
            while (logOperacji.Count > wielkoscLoga)
            {
                logOperacji.RemoveAt(0);
            }
            if (MainWnd.logowanie)
            {
                try
                {
                    // The file receives the raw text s, not the escaped form, prefixed by
                    // version/date and a timestamp.
                    File.AppendAllText(logFileName,
                                       MainWnd.wersja + "/" + MainWnd.wersjaZDnia + "::" + DateTime.Now.ToString() + ":\r\n" + s + "\r\n",
                                       Encoding.Default);
                    if (MainWnd.logowanieR)
                    {
                        // When logowanieR is set, the output of rejestr.zapamietaneDane is
                        // appended after every entry.
                        File.AppendAllText(logFileName, rejestr.zapamietaneDane(), Encoding.Default);
                    }
                }
                catch { }
            }
        }

        static public string tylkoNaglowek()
        {
            return tylkoNaglowek(numerKasy);
        }

        /// <summary>
        /// Writes "#" + numer, "#", "#" as three lines, the last without a trailing newline, to a
        /// new temp file in constants.codePage and returns its path.
        /// </summary>
        static public string tylkoNaglowek(string numer)
        {
            string plikTmp = plikTymczasowy();
            using (StreamWriter manifestWriter = new StreamWriter(plikTmp, false, constants.codePage))
            {
                manifestWriter.Write("#" + numer + "\r\n#\r\n#");
                manifestWriter.Close();
            }
            return plikTmp;
        }

        /// <summary>
        /// Missing files count as success; the method returns false only when an exception occurs,
        /// which it logs.
        /// </summary>
        static public bool skasujPlik(string nTmp, bool backup = false)
        {
            try
            {
                if (File.Exists(nTmp))
                {
                    if (MainWnd.logowanie)
                        loguj(File.ReadAllText(nTmp));
                    // Setting only Archive clears ReadOnly, so the following Delete or Move is not
                    // refused on that account.
                    File.SetAttributes(nTmp, FileAttributes.Archive);
                    if (backup)
                    {
                        // Removes any older .bak first, because File.Move fails when the target
                        // already exists.
                        skasujPlik(nTmp + ".bak", false);
                        File.Move(nTmp, nTmp + ".bak");
                    }
                    else
                        File.Delete(nTmp);
                }
                return true;
            }
            catch (Exception e)
            {
                loguj(e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Example: zmienNazwe("a.tmp", "raport.txt") moves an existing raport.txt to
        /// raport.txt.bak, then a.tmp to raport.txt; if the backup step fails, Move throws and
        /// false is returned.
        /// </summary>
        static public bool zmienNazwe(string staraNazwa, string nowaNazwa)
        {
            try
            {
                skasujPlik(nowaNazwa, true);
                File.Move(staraNazwa, nowaNazwa);
                return true;
            }
            catch (Exception e)
            {
                loguj(e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Returns the text after "$" on the first line that starts with "$", with CR and LF
        /// removed, e.g. "#1\r\n$0042\r\n" gives "0042"; lines are not trimmed, so "$" must be the
        /// first character, and there is no try, so read errors reach the caller.
        /// </summary>
        static public string pobierzNr(string plik)
        {
            using (StreamReader f = new StreamReader(plik, constants.codePage))
            {
                string s = f.ReadToEnd();
                f.Close();
                logujRozkaz(s);
                foreach (string x in s.Split('\n'))
                {
                    if (x.StartsWith("$"))
                        return x.Substring(1).Replace("\r", "").Replace("\n", "");
                }
            }
            return null;
        }
        /// <summary>
        /// Unlike pobierzNr, each line is trimmed first, so leading whitespace before "$" is
        /// allowed and trailing spaces are dropped from the value.
        /// </summary>
        static public string pobierzWartosc1(string plik)
        {
            using (StreamReader f = new StreamReader(plik, constants.codePage))
            {
                string s = f.ReadToEnd();
                f.Close();
                logujRozkaz(s);
                foreach (string line in s.Split('\n'))
                {
                    string x = line.Trim();
                    if (x.StartsWith("$"))
                    {
                        return x.Substring(1);
                    }
                }
            }
            return null;
        }
        /// <summary>
        /// Returns an empty string, not null, when no "$" line exists.
        /// </summary>
        static public string pobierzdostepneInterfejsy(string plik)
        {
            using (StreamReader f = new StreamReader(plik, constants.codePage))
            {
                string s = f.ReadToEnd();
                f.Close();
                logujRozkaz(s);
                foreach (string line in s.Split('\n'))
                {
                    string x = line.Trim();
                    if (x.StartsWith("$"))
                    {
                        string port = "";
                        // Skips "$" and the next character, then keeps only one-character tab
                        // fields: "$A\tB\tCD\tE" gives fields "", "B", "CD", "E", so "BE"; a line
                        // that is just "$" makes Substring throw, and the exception reaches the
                        // caller.
                        foreach (string l in x.Substring(2).Split('\t'))
                        {
                            if (l.Length == 1)
                                port += l;
                        }
                        return port;
                    }
                }
            }
            return "";
        }
        /// <summary>
        /// Collects the trimmed text after "$" from every line starting with "$", in file order; no
        /// match gives an empty list.
        /// </summary>
        static public List<string> pobierzWszystkie(string plik)
        {
            List<string> rV = new List<string>();
            using (StreamReader f = new StreamReader(plik, constants.codePage))
            {
                string s = f.ReadToEnd();
                f.Close();
                logujRozkaz(s);
                foreach (string x in s.Split('\n'))
                {
                    if (x.StartsWith("$"))
                        rV.Add(x.Substring(1).Trim());
                }
            }
            return rV;
        }
        /// <summary>
        /// The same for "#" lines, so a header like the one tylkoNaglowek writes yields "1", "",
        /// "".
        /// </summary>
        static public List<string> pobierzWszystkieHashe(string plik)
        {
            List<string> rV = new List<string>();
            using (StreamReader f = new StreamReader(plik, constants.codePage))
            {
                string s = f.ReadToEnd();
                f.Close();
                logujRozkaz(s);
                foreach (string x in s.Split('\n'))
                {
                    if (x.StartsWith("#"))
                        rV.Add(x.Substring(1).Trim());
                }
            }
            return rV;
        }
        /// <summary>
        /// Finds the first "$" line containing znak after position 0, splits it on tabs and returns
        /// the first field that starts with znak, minus that character, with trailing whitespace
        /// trimmed; null when no line matches or on error.
        /// </summary>
        static public string pobierzWartoscKodu(string plik, char znak)
        {
            try
            {
                using (StreamReader f = new StreamReader(plik, constants.codePage))
                {
                    string s = f.ReadToEnd();
                    f.Close();
                    logujRozkaz(s);
                    string[] lines = s.Split('\n');
                    if (lines.Length == 0)
                        return null;
                    foreach (string x in lines)
                    {
                        // The search ends at the first line that contains znak anywhere, even when
                        // znak appears there only inside a field.
                        if (x.StartsWith("$") && (x.IndexOf(znak) > 0))
                        {
                            foreach (string l in x.Split('\t'))
                            {
                                // Example: "$X\tA12\tB7 " with znak 'B' gives "7".
                                if (l.StartsWith(znak.ToString()))
                                {
                                   return l.Substring(1).TrimEnd();
                                }
                            }
                            // The line contains znak but no field starts with it: the result is
                            // "", not null.
                            return "";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                loguj(e.ToString());
            }
            return null;
        }
        /// <summary>
        /// Joins the text after the first 'H' of every "$" line that contains 'H' into one hex
        /// string, then turns it into bytes and decodes them with constants.codePage; errors are
        /// logged and give null.
        /// </summary>
        public static string pobierzWartoscH(string plik)
        {
            try
            {
                using (StreamReader f = new StreamReader(plik, constants.codePage))
                {
                    string s = f.ReadToEnd();
                    f.Close();
                    logujRozkaz(s);
                    string[] lines = s.Split('\n');
                    string hex = "";
                    foreach (string x in lines)
                    {
                        if (x.StartsWith("$") && (x.IndexOf('H') > 0))
                        {
                            // Example: lines "$H41" and "$H42" build "4142", which becomes the
                            // bytes 0x41 and 0x42.
                            hex += x.Substring(x.IndexOf('H') + 1).Trim();
                        }
                    }
                    byte[] bytes = new byte[hex.Length / 2];
                    Array.Copy(System.Runtime.Remoting.Metadata.W3cXsd2001.SoapHexBinary.Parse(hex).Value, bytes, bytes.Length);
                    return constants.codePage.GetString(bytes);
                }
            }
            catch (Exception e)
            {
                loguj(e.ToString());
                return null;
            }
        }
        static public bool zapiszKonfig(int timeout)
        {
            // With the tunnelling option on, nothing is written, yet the call still reports
            // success.
            if (connectDialog.opcje.tunelowaniePolaczeniaT10)
                return true;
            try
            {
                // Each config write first logs the process id.
                loguj("id=" + Process.GetCurrentProcess().Id.ToString());
                using (StreamWriter manifestWriter = new StreamWriter(konfig, false, constants.codePage))
                {
                    // Example: "$1\tCOM1:9600:STX0:1\t5000\r\n" with timeout 3000 and
                    // typPolaczenia other than 1 becomes "$1\tCOM1:9600:STX0:1\t3000\r\n".
                    string[] linie = konfigStr.Split('\t');
                    if (connectDialog.typPolaczenia == 1)
                    {
                        // Requires field 4 to have at least six colon subfields; fewer throws,
                        // which is caught and gives false.
                        string[] modyfikowanaLinia = linie[4].Split(':');
                        modyfikowanaLinia[5] = timeout.ToString();
                        linie[4] = string.Join(":", modyfikowanaLinia);
                    }
                    else
                    {
                        linie[2] = timeout.ToString();
                    }
                    // Assigning inside Write keeps konfigStr equal to what was just written to the
                    // file.
                    manifestWriter.Write(konfigStr = string.Join("\t", linie) + "\r\n");
                    manifestWriter.Close();
                    loguj("konfig::" + konfigStr);
                    // Every successful config write rebuilds the connection header from the
                    // current numerKasy.
                    constants.naglowekPolaczenia = "#" + numerKasy + "\r\n#\r\n#\r\n";
                }
                return true;
            }
            catch (Exception e)
            {
                loguj(e.ToString());
                return false;
            }
        }

        /// <summary>
        /// Replaces the second colon subfield of tab field 1, e.g. "COM1:9600:STX0:1" with "19200"
        /// becomes "COM1:19200:STX0:1"; unlike zapiszKonfig(int), it also writes when tunnelling is
        /// on.
        /// </summary>
        static public bool zapiszKonfigPredkosc(string predkosc)
        {
            try
            {
                loguj("id=" + Process.GetCurrentProcess().Id.ToString());
                using (StreamWriter manifestWriter = new StreamWriter(konfig, false, constants.codePage))
                {
                    string[] linie = konfigStr.Split('\t');
                    string[] modyfikowanaLinia = linie[1].Split(':');
                    modyfikowanaLinia[1] = predkosc;
                    linie[1] = string.Join(":", modyfikowanaLinia);
                    manifestWriter.Write(konfigStr = string.Join("\t", linie) + "\r\n");
                    manifestWriter.Close();
                    loguj("konfig::" + konfigStr);
                    constants.naglowekPolaczenia = "#" + numerKasy + "\r\n#\r\n#\r\n";
                }
                return true;
            }
            catch (Exception e)
            {
                loguj(e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Replaces only the first field with "$" + numerKasy; an empty numerKasy is reset to "1"
        /// first, so neither field nor header is ever empty.
        /// </summary>
        static public bool zapiszKonfig()
        {
            try
            {
                loguj("id=" + Process.GetCurrentProcess().Id.ToString());
                using (StreamWriter manifestWriter = new StreamWriter(konfig, false, constants.codePage))
                {
                    if (numerKasy == "")
                        numerKasy = "1";
                    string[] linie = konfigStr.Split('\t');
                    linie[0] = "$" + numerKasy;
                    manifestWriter.Write(konfigStr = string.Join("\t", linie) + "\r\n");
                    manifestWriter.Close();
                    loguj("konfig::" + konfigStr);
                    constants.naglowekPolaczenia = "#" + numerKasy + "\r\n#\r\n#\r\n";
                }
                return true;
            }
            catch (Exception e)
            {
                loguj(e.ToString());
                return false;
            }
        }
        /// <summary>
        /// Writes a variant without storing it in konfigStr, so a later partial writer starts again
        /// from the "STX" form.
        /// </summary>
        static public bool zapiszKonfigPosnet()
        {
            try
            {
                loguj("id=" + Process.GetCurrentProcess().Id.ToString());
                using (StreamWriter manifestWriter = new StreamWriter(konfig, false, constants.codePage))
                {
                    // Replaces every "STX", and when the condition below holds, ":N:0" is
                    // appended: "COM1:9600:STX0:1" becomes "COM1:9600:MUX0:1:N:0".
                    string s = konfigStr.Replace("STX", "MUX");
                    if (connectDialog.typPolaczenia == 0 && !comm.tojestDrukarkaOnline())
                    {
                        string[] linie = s.Split('\t');
                        linie[1] += ":N:0";
                        s = string.Join("\t", linie);
                    }
                    manifestWriter.Write(s);
                    manifestWriter.Close();
                    loguj("konfig::" + s);
                    constants.naglowekPolaczenia = "#" + numerKasy + "\r\n#\r\n#\r\n";
                }
                return true;
            }
            catch (Exception e) { loguj(e.ToString()); return false; }
        }
        /// <summary>
        /// Same as zapiszKonfigPosnet, but always appends ":N:0", with no check of the connection
        /// type or of tojestDrukarkaOnline.
        /// </summary>
        static public bool zapiszKonfigPosnetTest()
        {
            try
            {
                loguj("id=" + Process.GetCurrentProcess().Id.ToString());
                using (StreamWriter manifestWriter = new StreamWriter(konfig, false, constants.codePage))
                {
                    string s = konfigStr.Replace("STX", "MUX");
                    string[] linie = s.Split('\t');
                    linie[1] += ":N:0";
                    s = string.Join("\t", linie);
                    manifestWriter.Write(s);
                    manifestWriter.Close();
                    loguj("konfig::" + s);
                    constants.naglowekPolaczenia = "#" + numerKasy + "\r\n#\r\n#\r\n";
                }
                return true;
            }
            catch (Exception e) { loguj(e.ToString()); return false; }
        }
        /// <summary>
        /// Same as zapiszKonfigPosnetTest, but appends ":E:0" to field 1.
        /// </summary>
        static public bool zapiszKonfigElzabTest()
        {
            try
            {
                loguj("id=" + Process.GetCurrentProcess().Id.ToString());
                using (StreamWriter manifestWriter = new StreamWriter(konfig, false, constants.codePage))
                {
                    string s = konfigStr.Replace("STX", "MUX");
                    string[] linie = s.Split('\t');
                    linie[1] += ":E:0";
                    s = string.Join("\t", linie);
                    manifestWriter.Write(s);
                    manifestWriter.Close();
                    loguj("konfig::" + s);
                    constants.naglowekPolaczenia = "#" + numerKasy + "\r\n#\r\n#\r\n";
                }
                return true;
            }
            catch (Exception e) { loguj(e.ToString()); return false; }
        }
        /// <summary>
        /// Writes dane verbatim and makes it the new konfigStr; numerKasy only affects the header.
        /// </summary>
        static public bool zapiszKonfig(string dane)
        {
            try
            {
                loguj("id=" + Process.GetCurrentProcess().Id.ToString());
                using (StreamWriter manifestWriter = new StreamWriter(konfig, false, constants.codePage))
                {
                    if (numerKasy == "")
                        numerKasy = "1";
                    manifestWriter.Write(konfigStr = dane);
                    manifestWriter.Close();
                    loguj("konfig::" + konfigStr);
                    constants.naglowekPolaczenia = "#" + numerKasy + "\r\n#\r\n#\r\n";
                }
                return true;
            }
            catch (Exception e) { loguj(e.ToString()); return false; }
        }

        static public bool zapiszKonfig(string numerKasy, string numerPortu, string predkosc, int timeout)
        {
            // Example: ("1", "COM1", "9600", 5000) writes "$1\tCOM1:9600:STX0:1\t5000\r\n"; the
            // parameter numerKasy hides the static field, so the header still uses the static
            // value.
            return zapiszKonfig("$" + numerKasy + "\t" + numerPortu + ":" + predkosc + ":STX0:1\t" + timeout.ToString() + "\r\n");
        }
        static public int getNumOfLines(string plik)
        { //odjety naglowek i newline na koncu
            try
            {
                using (StreamReader f = new StreamReader(plik, constants.codePage))
                {
                    // Counts the "\n"-separated pieces minus 3: six pieces give 3, and an empty
                    // file, one piece, gives -2.
                    int ile = f.ReadToEnd().Split('\n').Length - 3;
                    return ile;
                }
            }
            catch (Exception)
            {
                // Only a missing file is distinguished: comm.errorCode is set to errFileMissing
                // and that code is returned; other errors return 0.
                if (!File.Exists(plik))
                    return comm.errorCode = constants.errFileMissing;
            }
            return 0;
        }

        static public bool zapiszKonfigSerwisSpecialny()
        {
            // The message name ends with the current counter; the old value is passed on and then
            // incremented, e.g. counter 3 gives numer 3 and 123459 in the file.
            nK = RegisterWindowMessage("ELZABSTMPMESS" + numerKomunikatu.ToString());
            return zapiszKonfigSerwis(nK, numerKomunikatu++, 1, 0, 0);
        }

        /// <summary>
        /// The parameter numerKomunikatu hides the static byte field; here it is the registered
        /// message id.
        /// </summary>
        static public bool zapiszKonfigSerwis(uint numerKomunikatu, byte numer, byte iloscSekwencji = 1, byte iloscOlinii = 0, byte iloscZlinii = 0)
        {
            try
            {
                // Deletes without keeping a .bak, then writes the whole file fresh.
                fileFunctions.skasujPlik(konfigSerwis, false);
                using (StreamWriter manifestWriter = new StreamWriter(konfigSerwis, false, constants.codePage))
                {
                    // Fourteen "$" lines in fixed order: a header, five file names,
                    // "id:123456+numer", three constants, the sequence count, the two line counts
                    // and a final "$0".
                    string tekst = "$0DH:0AH\r\n" +
                                   "$KONFIG.TXT\r\n" +
                                   "$RAPORT.TXT\r\n" +
                                   "$KOMENT.TXT\r\n" +
                                   "$MODKONF.TXT\r\n" +
                                   "$ECRTBUF.TXT\r\n" +
                                   "$" + numerKomunikatu.ToString() + ":" + (123456 + numer).ToString() + "\r\n" +
                                   "$0\r\n" +
                                   "$0\r\n" +
                                   "$1\r\n" +
                                   "$" + iloscSekwencji.ToString() + "\r\n" +
                                   "$" + iloscOlinii.ToString() + "\r\n" +
                                   "$" + iloscZlinii.ToString() + "\r\n" +
                                   "$0\r\n";
                    manifestWriter.Write(tekst);
                    manifestWriter.Close();
                }
                return true;
            }
            catch (Exception e)
            {
                loguj(e.ToString());
                return false;
            }
        }
    }
}
