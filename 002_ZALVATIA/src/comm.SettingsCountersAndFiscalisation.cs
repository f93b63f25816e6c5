/*
 * Reads and writes printer settings, counters, header and footer lines, the clock and fiscal mode
 * through one pattern: two temporary files are made, text commands are queued into the first with
 * zapiszRozkaz or zapiszRozkazExt, funkcja runs them and fills the second, and its result goes to
 * the shared errorCode before the result file is parsed. A finally block deletes both files.
 * odczytUstawien builds a list of NUL-separated entries, each tagged by group, and zapisUstawien
 * takes entries in that same format and turns them back into write commands. Callers read the
 * shared fields errorCode, textBledu, linia, wartosc and opEnd, and methods that raise the link
 * timeout with zapiszKonfig restore it to timeout afterwards.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO.Ports;
using System.IO;

namespace ZALVATIA
{
    public static partial class comm
    {
        /// <summary>
        /// Reads all settings in up to five batches (x, y, z, then Z and Y on online printers) and
        /// appends each result line to ustawienia as "group\0code\0value", plus one "t" entry from
        /// odczytXTR. For example, result line "a123" in the first batch becomes "x\0a\0123", and
        /// zapisUstawien splits it back on NUL. The method returns false on any failed batch or if
        /// opEnd becomes true while commands are being queued. Entries already added stay in the
        /// list.
        /// </summary>
        public static bool odczytUstawien(ref List<string> ustawienia)
        {
            string plikCommand = "";
            string plikWynikowy = "";
            // opEnd is cleared here so that the checks in the queuing loops only stop this read if
            // opEnd is set again while it runs, and the finally block sets it back to true.
            opEnd = false;
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                // Each printer type asks for its own table of field codes. Printers that match
                // none of the branches ask for every letter from 'a' to 'y', which is 25 XHR
                // commands.
                if (podlaczonaDrukarka.typDrukarki == comm.typZeta)
                {
                    foreach (char c in polaUstawienZeta)
                    {
                        if (opEnd) return false;
                        zapiszRozkazExt(plikCommand, "XHR", new string[] { c.ToString() });
                    }
                }
                else if (podlaczonaDrukarka.typDrukarki == comm.typD10)
                {
                    foreach (char c in polaUstawienD10)
                    {
                        if (opEnd) return false;
                        zapiszRozkazExt(plikCommand, "XHR", new string[] { c.ToString() });
                    }
                }
                else if (podlaczonaDrukarka.typDrukarki == comm.typMeraPlus)
                {
                    foreach (char c in polaUstawienMeraPlus)
                    {
                        if (opEnd) return false;
                        zapiszRozkazExt(plikCommand, "XHR", new string[] { c.ToString() });
                    }
                }
                else if (tojestDrukarkaOnline())
                {
                    foreach (char c in polaUstawienOnline)
                    {
                        if (opEnd) return false;
                        zapiszRozkazExt(plikCommand, "XHR", new string[] { c.ToString() });
                    }
                }
                else
                {
                    for (char c = 'a'; c <= 'y'; c++)
                    {
                        if (opEnd) return false;
                        zapiszRozkazExt(plikCommand, "XHR", new string[] { c.ToString() });
                    }
                }

                // All XHR commands queued above run as one batch, and a nonzero errorCode ends the
                // read before anything is added to the list.
                errorCode = funkcja(plikCommand, plikWynikowy);

                if (errorCode != 0) return false;
                foreach (string s in fileFunctions.pobierzWszystkie(plikWynikowy))
                {
                    if (string.IsNullOrEmpty(s)) continue;
                    // The first character of the line is the field code and the rest is its value,
                    // separated by NUL so that zapisUstawien can split the entry on '\x00'.
                    ustawienia.Add("x\0" + s[0] + "\0" + s.Substring(1));
                }

                wartosc++;

                // zapiszRozkazExt keeps adding to the same command file, so deleting it here stops
                // the XHR batch from being sent again with the YYR batch.
                fileFunctions.skasujPlik(plikCommand, false);

                for (char c = 'a'; c <= 'c'; c++)
                {
                    if (opEnd) return false;
                    zapiszRozkazExt(plikCommand, "YYR", new string[] { c.ToString() });
                }
                // Only online printers also ask for YYR field K, which zapisUstawien likewise
                // writes back only for online printers.
                if (tojestDrukarkaOnline()) zapiszRozkazExt(plikCommand, "YYR", new string[] { "K" });
                errorCode = funkcja(plikCommand, plikWynikowy);
                if (errorCode != 0) return false;
                foreach (string s in fileFunctions.pobierzWszystkie(plikWynikowy))
                {
                    if (string.IsNullOrEmpty(s)) continue;
                    ustawienia.Add("y\0" + s[0] + "\0" + s.Substring(1));
                }
                wartosc++;
                fileFunctions.skasujPlik(plikCommand, false);
                for (char c = 'a'; c <= 'b'; c++)
                {
                    if (opEnd) return false;
                    zapiszRozkazExt(plikCommand, "YAR", new string[] { c.ToString() });
                }
                errorCode = funkcja(plikCommand, plikWynikowy);
                if (errorCode != 0) return false;
                foreach (string s in fileFunctions.pobierzWszystkie(plikWynikowy))
                {
                    if (string.IsNullOrEmpty(s)) continue;
                    ustawienia.Add("z\0" + s[0] + "\0" + s.Substring(1));
                }
                // The Z, Y and t groups are read only from online printers, so other printers stop
                // after the z group.
                if (tojestDrukarkaOnline())
                {
                    fileFunctions.skasujPlik(plikCommand, false);
                    // A K2Pay printer asks only for the "zA1 RS I" entry. Other online printers
                    // also ask for B to F and G1 to G5, which is 11 xHR commands in total.
                    if (podlaczonaDrukarka.typDrukarki != comm.typK2Pay)
                    {
                        for (char c = 'B'; c <= 'F'; c++)
                            zapiszRozkazExt(plikCommand, "xHR", new string[] { "zA1" + RS + c });
                    }
                    zapiszRozkazExt(plikCommand, "xHR", new string[] { "zA1" + RS + "I" });
                    if (podlaczonaDrukarka.typDrukarki != comm.typK2Pay)
                    {
                        for (int i = 1; i <= 5; i++)
                            zapiszRozkazExt(plikCommand, "xHR", new string[] { "zA1" + RS + "G" + i });
                    }
                    errorCode = funkcja(plikCommand, plikWynikowy);
                    if (errorCode != 0) return false;
                    foreach (string s in fileFunctions.pobierzWszystkie(plikWynikowy))
                    {
                        if (string.IsNullOrEmpty(s)) continue;
                        ustawienia.Add("Z\0" + s[0] + "\0" + s.Substring(1));
                    }
                    fileFunctions.skasujPlik(plikCommand, false);
                    // The YiR requests for A1 with B1 to B3 go into the same command file as the
                    // interface requests queued below, and all of them run in one batch.
                    for (int i = 1; i <= 3; i++)
                        zapiszRozkazExt(plikCommand, "YiR", new string[] { "A1", "B" + i });
                    {
                        string interfejswifi = "", interfejsbluetooth = "", interfejsUSB = "", interfejsWylaczony = "";
                        odczytDostepnychInterfejsow(ref interfejswifi, ref interfejsbluetooth, ref interfejsUSB, ref interfejsWylaczony);
                        string[] tabInterfejsow = { interfejswifi, interfejsbluetooth, interfejsUSB, interfejsWylaczony };
                        // Interface indexes 2 to 4 match bluetooth, USB and the disabled slot in
                        // tabInterfejsow, and index i reads slot i - 1. A K2Pay printer starts at
                        // 4, so only the disabled slot can be asked for, and a slot with an empty
                        // name is skipped.
                        for (int i = podlaczonaDrukarka.typDrukarki == comm.typK2Pay ? 4 : 2; i <= 4; i++)
                        {
                            if (!string.IsNullOrEmpty(tabInterfejsow[i - 1]))
                                zapiszRozkazExt(plikCommand, "YiR", new string[] { "A" + i });
                        }
                        errorCode = funkcja(plikCommand, plikWynikowy);
                        if (errorCode != 0) return false;
                        foreach (string s in fileFunctions.pobierzWszystkie(plikWynikowy))
                        {
                            if (string.IsNullOrEmpty(s)) continue;
                            // Y entries keep the whole line with no separate code. Tabs become
                            // '\x1d', so zapisUstawien splits the entry on '\x1d' to get the
                            // "A<n>" interface field.
                            ustawienia.Add("Y\0" + s.Replace('\t', '\x1d'));
                        }
                        string wartoscXTR = "";
                        // If XTR fails, no "t" entry is added but the method still returns true.
                        // Note that odczytXTR overwrites errorCode.
                        if (odczytXTR(ref wartoscXTR))
                        {
                            ustawienia.Add("t\0" + wartoscXTR);
                        }
                    }
                }
                return true;
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Sends XTR and, on success, keeps only the tab-separated fields of the first result value
        /// that start with "M" or "L", joined with '\x1d' into dane. For example, "M1\tX2\tL3"
        /// gives "M1", then '\x1d', then "L3". On failure dane is left unchanged, and the method
        /// returns whether errorCode is 0.
        /// </summary>
        public static bool odczytXTR(ref string dane)
        {
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                zapiszRozkaz(plikCommand, "XTR", null, null);
                errorCode = funkcja(plikCommand, plikWynikowy);
                if (errorCode == 0)
                {
                    List<string> wartosci = new List<string>();
                    foreach (string linia in fileFunctions.pobierzWartosc1(plikWynikowy).Split('\t'))
                    {
                        if (linia.StartsWith("M") || linia.StartsWith("L"))
                            wartosci.Add(linia);
                    }
                    dane = string.Join('\x1d'.ToString(), wartosci);
                }
                return errorCode == 0;
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
            }
        }

        /// <summary>
        /// Writes back entries in the format that odczytUstawien produces. Each entry is checked
        /// against the printer and turned into a write command for one batch, while RS entries on a
        /// serial link are sent at once through ustawRS and held wifi-time entries are sent one by
        /// one before the batch. The method returns true only if the final batch or the held
        /// entries end with errorCode 0. Entries it skips or that fail do not change any later
        /// entry.
        /// </summary>
        public static bool zapisUstawien(List<string> ustawienia)
        {
            // Nothing is checked or sent unless zworaSerwisowa returns true.
            if (!zworaSerwisowa()) return false;


            // Any entry containing this address text rejects the whole list before a temporary
            // file is made. linia and textBledu are set for the caller, and opEnd is set to true.
            foreach (string linia in ustawienia)
            {
                if (linia.Contains("999.999.999.999"))
                {
                    comm.linia = "Błąd w numerze IP";
                    textBledu = "Błąd w danych";
                    opEnd = true;
                    return false;
                }
            }
            string plikCommand = "";
            string plikWynikowy = "";
            opEnd = false;
            List<string> linieDoRaportu = new List<string>();
            // The code-page entry is held in kodowenie and queued only after every other entry, so
            // it is the last command in the batch.
            string kodowenie = null;
            List<string> wifiTime = new List<string>();
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                // On an online printer that passes numerWersji(2) and uses connection type 1,
                // _UstawieniePozostawiacOtwartyPortSzeregowy(false) is called before anything is
                // sent.
                if (tojestDrukarkaOnline() && podlaczonaDrukarka.numerWersji(2) && connectDialog.typPolaczenia == 1)
                {
                    _UstawieniePozostawiacOtwartyPortSzeregowy(false);
                }
                string interfejswifi = null, interfejsbluetooth = null, interfejsUSB = null, interfejsWylaczony = null;
                // Interface names are looked up only for online printers. On other printers every
                // slot in tabInterfejsow stays null, but Y entries are handled only for online
                // printers anyway.
                if (tojestDrukarkaOnline())
                    odczytDostepnychInterfejsow(ref interfejswifi, ref interfejsbluetooth, ref interfejsUSB, ref interfejsWylaczony);
                string[] tabInterfejsow = { interfejswifi, interfejsbluetooth, interfejsUSB, interfejsWylaczony };
                foreach (string s in ustawienia)
                {
                    if (opEnd) return false;
                    // indeksy[0] is the group tag, indeksy[1] is the field code (for Y and t, the
                    // whole value) and indeksy[2] is the value. The entry must contain at least
                    // one NUL, or indeksy[1] is out of range.
                    string[] indeksy = s.Split('\x00');
                    // linia is reset for each entry and then extended with the field description.
                    // It is added to linieDoRaportu only for the x, y and z groups.
                    linia = "Ustawienia ";
                    switch (indeksy[0])
                    {
                        case "x":
                            // An x field that is not in the connected printer's own field table is
                            // skipped without being written. Printers of other types accept every
                            // code.
                            if (podlaczonaDrukarka.typDrukarki == comm.typD10 && Array.IndexOf(polaUstawienD10, indeksy[1][0]) < 0) continue;
                            if (podlaczonaDrukarka.typDrukarki == comm.typZeta && Array.IndexOf(polaUstawienZeta, indeksy[1][0]) < 0) continue;
                            if (podlaczonaDrukarka.typDrukarki == comm.typMeraPlus && Array.IndexOf(polaUstawienMeraPlus, indeksy[1][0]) < 0) continue;
                            if (tojestDrukarkaOnline() && Array.IndexOf(polaUstawienOnline, indeksy[1][0]) < 0) continue;
                            switch (indeksy[1][0])
                            {
                                case 'a':
                                    linia += "bitów wyśw. operatora";
                                    break;
                                case 'b':
                                    linia += "opcji wyśw. operatora";
                                    break;
                                case 'c':
                                    linia += "bitów wyśw. klienta";
                                    break;
                                case 'd':
                                    linia += "opcji wyśw. klienta";
                                    break;
                                case 'e':
                                    linia += "bitów zasilania";
                                    break;
                                case 'f':
                                    linia += "opcji zasilania";
                                    break;
                                case 'g':
                                    linia += "opcji dźwięków";
                                    break;
                                case 'k':
                                    linia += "bitów hosta USB";
                                    break;
                                case 'n':
                                    linia += "wydruków";
                                    break;
                                case 'o':
                                    linia += "bitów BT";
                                    break;
                                case 'p':
                                    linia += "BT";
                                    break;
                                case 'q':
                                    linia += "bitów WiFi";
                                    break;
                                case 'r':
                                    linia += "WiFi";
                                    break;
                                case 't':
                                    linia += "USB";
                                    break;
                                case 'v':
                                    // On connection type 0 the RS field goes through ustawRS
                                    // instead of the batch, and that method also sets up the local
                                    // link again. The entry is then left out of linieDoRaportu.
                                    linia += "RS";
                                    if (connectDialog.typPolaczenia == 0)
                                    {
                                        ustawRS(indeksy[1] + indeksy[2]);
                                        continue;
                                    }
                                    break;
                                case 'w':
                                    linia += "języka";
                                    kodowenie = indeksy[1] + indeksy[2];
                                    // The continue skips the wartosc increment at the end of the
                                    // loop, so it is done here instead.
                                    wartosc++;
                                    continue;
                                case 'x':
                                    linia += "bitowe timeoutu transmisji";
                                    break;
                                case 'y':
                                    linia += "timeoutu transmisji";
                                    break;
                                case 'A':
                                    linia += "bitowe wyświetlacza zewnętrznego";
                                    break;
                                case 'B':
                                    linia += "wyświetlacza zewnętrznego";
                                    break;
                                // Fields 'u' and 's' are never written back. The continue also
                                // skips the wartosc increment.
                                case 'u':
                                    continue;
                                case 's':
                                    continue;
                            }
                            linieDoRaportu.Add(linia);
                            // Joining the code and the value rebuilds the original result line,
                            // for example "a" and "123" give "a123".
                            zapiszRozkazExt(plikCommand, "XHW", new string[] { indeksy[1] + indeksy[2] });
                            break;
                        case "y":
                            switch (indeksy[1][0])
                            {
                                case 'a':
                                    linia += "bitów systemu (EuroNIP, podatki, kolory wyświetlacza)";
                                    break;
                                case 'b':
                                    linia += "zmiany waluty ewidencyjnej";
                                    break;
                                case 'c':
                                    linia += "przeglądu okresowego lub numeru grafiki na paragonie, numeru stopki lub czasu wygaszacza";
                                    // The value is filtered only when the printer is not a virtual
                                    // register and zworaSerw is false. Its RS-separated parts that
                                    // start with B, C or E are dropped and the rest are joined
                                    // again. For example, "B1" RS "D2" becomes "D2". If no part is
                                    // left, errorCode 227 is set and the whole write stops before
                                    // anything is sent.
                                    if (!tojestKasaWirtualna() && !zworaSerw)
                                    {
                                        string url = "";
                                        foreach (string linkparam in indeksy[2].Split(RS))
                                        {
                                            if (!linkparam.StartsWith("B") && !linkparam.StartsWith("C") && !linkparam.StartsWith("E"))
                                            {
                                                url += RS + linkparam;
                                            }
                                        }
                                        if (url.Length > 0)
                                        {
                                            indeksy[2] = url.Substring(1);
                                        }
                                        else
                                        {
                                            errorCode = 227;
                                            textBledu = constants.errCodes[errorCode];
                                            return false;
                                        }
                                    }
                                    break;
                                case 'K':
                                    linia += "zapisu ustawień wydruku raportu dobowego lub otymalizacji nagłowka";
                                    if (!tojestDrukarkaOnline()) continue;
                                    break;
                            }
                            linieDoRaportu.Add(linia);
                            // A leading control character (below a space) is removed from the
                            // value before it is sent with YYW.
                            if (indeksy[2].Length > 0 && indeksy[2][0] < ' ')
                                indeksy[2] = indeksy[2].Substring(1);
                            zapiszRozkazExt(plikCommand, "YYW", new string[] { indeksy[1] + indeksy[2] });
                            break;
                        case "z":
                            switch (indeksy[1][0])
                            {
                                case 'a':
                                    linia += "drukowania przelicznika, rozliczenia rabatu lub e-paragonu";
                                    break;
                                case 'b':
                                    linia += " przelicznika";
                                    break;
                            }
                            linieDoRaportu.Add(linia);
                            zapiszRozkazExt(plikCommand, "YAW", new string[] { indeksy[1] + indeksy[2] });
                            break;
                        case "Z":
                            if (tojestDrukarkaOnline())
                            {

                                // The "A1 RS I" entry is skipped when maObslugeRNDIS is false. On
                                // connection type 0, an entry containing "A1 RS F" goes through
                                // ustawRS instead of the batch.
                                if (indeksy[2].IndexOf("A1" + RS + "I") >= 0 && !maObslugeRNDIS()) continue;
                                if (indeksy.Length > 2 && connectDialog.typPolaczenia == 0 && indeksy[2].Contains("A1" + RS + "F"))
                                {
                                    ustawRS(indeksy[1] + indeksy[2]);
                                    continue;
                                }
                                linia += " online";
                                zapiszRozkazExt(plikCommand, "xHW", new string[] { indeksy[1] + indeksy[2] });
                            }
                            break;

                        case "Y":
                            if (tojestDrukarkaOnline())
                            {
                                linia += "usług online";
                                string[] tab = indeksy[1].Split('\x1d');
                                // The entry starts with "A<n>", where n is the interface slot in
                                // tabInterfejsow, used as slot n - 1. For example, "A2" checks the
                                // bluetooth name, and the entry is written only if that name is
                                // not empty. A non-numeric n throws out of the method.
                                if (tab.Length > 0 && tab[0].StartsWith("A") && tab[0].Length > 1)
                                {
                                    int index = int.Parse(tab[0].Substring(1));
                                    if (!string.IsNullOrEmpty(tabInterfejsow[index - 1]))
                                    {
                                        // Under this version and connection check, the entry is
                                        // held in wifiTime and sent by itself, in its own file,
                                        // before the batch instead of inside it.
                                        if (!podlaczonaDrukarka.numerWersji(1) && tojestDrukarkaOnline() && connectDialog.typPolaczenia == 1)
                                            wifiTime.Add(indeksy[1]);
                                        else
                                            zapiszRozkazExt(plikCommand, "YiW", new string[] { indeksy[1] });
                                    }
                                }
                            }
                            break;

                        case "t":
                            if (tojestDrukarkaOnline())
                            {
                                linia += "ustawień XTW";
                                zapiszRozkazExt(plikCommand, "XTW", new string[] { indeksy[1] });
                            }
                            break;
                    }
                    wartosc++;
                }
                // Queued last so that every other command in the batch runs before the code page
                // is changed. The finally block then calls connectDialog.ustawKodowanie(null).
                if (kodowenie != null)
                {
                    zapiszRozkazExt(plikCommand, "XHW", new string[] { kodowenie });
                    linieDoRaportu.Add("Ustawienia zmiany strony kodowej");
                }
                // Held wifi-time entries are each written to their own file and run one at a time,
                // and when they are checked, errorCode holds the result of the last one. If that
                // result is 0 and no batch file was written, the method ends here with true.
                if (wifiTime.Count > 0)
                {
                    _UstawieniePozostawiacOtwartyPortSzeregowy(false);
                    string plikWifi = fileFunctions.plikTymczasowy();
                    foreach (var czas in wifiTime)
                    {
                        zapiszRozkaz(plikWifi, "YiW", new string[] { czas }, null);
                        errorCode = funkcja(plikWifi, plikWynikowy);
                    }
                    fileFunctions.skasujPlik(plikWifi, false);
                    if (errorCode == 0 && !File.Exists(plikCommand)) return true;
                }
                // A batch file exists only if at least one command was queued. Without one, the
                // method fails with code -15, even after the held wifi-time entries have run.
                if (!File.Exists(plikCommand))
                {
                    errorCode = -15;//brak pliku do wykonania
                    textBledu = constants.errCodes[errorCode];
                    return false;
                }
                errorCode = funkcja(plikCommand, plikWynikowy);
                if (errorCode != 0)
                {
                    textBledu = constants.getErrorCode();
                    // When the error report has more than three lines, its second line is read as
                    // a 1-based index into linieDoRaportu, so that linia names the setting the
                    // error points to. A value that does not parse or is out of range leaves linia
                    // empty.
                    if (constants.linieDolar.Count > 3 && linieDoRaportu.Count>0)
                    {
                        try
                        {
                            linia = linieDoRaportu[int.Parse(constants.linieDolar[1]) - 1];
                        }
                        catch
                        {
                            linia = "";
                        }
                    }
                    return false;
                }
                return true;
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
                if (kodowenie != null)
                    connectDialog.ustawKodowanie(null);
                opEnd = true;
            }
        }

        /// <summary>
        /// If the value has at least three RS-separated parts, the first '\x1f'-separated subfield
        /// of the third part is passed through constants.getUTF8Str, and the rebuilt string is sent
        /// with xHW in UTF-8. The method returns whether errorCode is 0. With fewer than three
        /// parts nothing is sent and it returns true.
        /// </summary>
        static bool saveWifi(string daneWifi)
        {
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                string[] p = daneWifi.Split('\x1E');
                if (p.Length > 2)
                {
                    string[] x = p[2].Split('\x1f');
                    x[0] = constants.getUTF8Str(x[0]);
                    p[2] = string.Join('\x1f'.ToString(), x);
                    string stt = string.Join('\x1E'.ToString(), p);
                    zapiszRozkaz(plikCommand, "xHW", new string[] { stt }, Encoding.UTF8);
                    errorCode = funkcja(plikCommand, plikWynikowy);
                    return errorCode == 0;
                }
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
            }
            return true;
        }

        /// <summary>
        /// Sends a serial-port setting to the printer and then sets the local link to match. After
        /// the command runs, whatever errorCode is, the link is started again with the new parity
        /// and the new speed value is saved to the configuration. A command with fewer than two
        /// RS-separated parts (or, for online printers, a second part with fewer than two '\x1F'
        /// subfields) returns without sending anything.
        /// </summary>
        public static void ustawRS(string rozkaz)
        {
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                string[] p = rozkaz.Split('\x1E');
                if (p.Length < 2) return;
                Parity nowyParity;
                string nowyTimeout;
                if (!tojestDrukarkaOnline())
                {
                    // Non-online printers: the first part from index 2 equal to "TELNELIX" selects
                    // even parity, and anything else selects none. The second part after its first
                    // character is the speed value.
                    if ("TELNELIX".Equals(p[0].Substring(2)))
                        nowyParity = Parity.Even;
                    else
                        nowyParity = Parity.None;
                    nowyTimeout = p[1].Substring(1);
                    zapiszRozkaz(plikCommand, "XHW", new string[] { rozkaz }, null);
                }
                else
                {
                    // Online format: the second part holds '\x1F'-separated subfields. The first
                    // subfield, after two characters, is the speed value, and the character after
                    // the first in the second subfield picks the parity. For example, a second
                    // subfield like "B2" gives odd parity, "B0" gives none, and anything else
                    // gives even parity.
                    string[] x = p[1].Split('\x1F');
                    if (x.Length < 2) return;
                    nowyTimeout = x[0].Substring(2);
                    switch (x[1].Substring(1))
                    {
                        case "0":
                            nowyParity = Parity.None;
                            break;
                        case "2":
                            nowyParity = Parity.Odd;
                            break;
                        default:
                            nowyParity = Parity.Even;
                            break;
                    }
                    zapiszRozkaz(plikCommand, "xHW", new string[] { rozkaz }, null);
                }
                // The command is sent at the current link settings, and only afterwards does
                // odinicjowanieTransmisji and ustawFunkcje change the local side. Doing these in
                // the other order would send the command at settings the printer does not use yet.
                errorCode = funkcja(plikCommand, plikWynikowy);
                odinicjowanieTransmisji();
                ustawFunkcje(nowyParity);
                fileFunctions.zapiszKonfigPredkosc(nowyTimeout);
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
            }
        }

        /// <summary>
        /// Reads YYR field c and maps its RS-separated parts, each of which starts with a tag
        /// character, into a six-slot array. B goes to slot 0 and C to slot 1, D is ignored, and
        /// each '\x1F' subfield of E, with its first character removed, goes into slots 2 onward.
        /// For example, E with subfields "a1" and "b2" gives slot 2 = "1" and slot 3 = "2". Slots
        /// with no part stay null, and the method returns null when the command fails.
        /// </summary>
        public static string[] danePrzegladu()
        {
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                zapiszRozkaz(plikCommand, "YYR", new string[] { "c" }, null);
                errorCode = funkcja(plikCommand, plikWynikowy);
                if (errorCode != 0) return null;
                string[] dane = fileFunctions.pobierzWartoscKodu(plikWynikowy, 'c').Split(RS);
                string[] wynik = new string[6];
                foreach (string s in dane)
                {
                    string tab = s.Substring(1);
                    switch (s[0])
                    {
                        case 'B':
                            wynik[0] = tab;
                            break;
                        case 'C':
                            wynik[1] = tab;
                            break;
                        case 'D':
                            break;
                        case 'E':
                            string[] dane2 = tab.Split('\x1F');
                            for (int i = 0; i < dane2.Length; i++)
                                wynik[i + 2] = dane2[i].Substring(1);
                            break;
                    }
                }
                return wynik;
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
            }
        }

        /// <summary>
        /// Online printers are handled by zapisNaglowkaOnline. For other printers, each line is
        /// tab-separated and needs at least five fields. The first field is ignored and the next
        /// four become B to E of one YHW command numbered from A1. For example, "x\tText\t1\t0\t0"
        /// as the first line gives "A1\tBText\tC1\tD0\tE0". All lines go in one batch, and wartosc
        /// is set to the index of the last line queued.
        /// </summary>
        public static bool zapisNaglowka(string[] naglowek)
        {
            if (tojestDrukarkaOnline()) return zapisNaglowkaOnline(naglowek);
            string plikCommand = "";
            string plikWynikowy = "";
            opEnd = false;
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                for (int i = 0; i < naglowek.Length; i++)
                {
                    string[] tab = naglowek[i].Split('\t');
                    // Every line but the last is always sent. The last line is sent only if its
                    // second field is not empty.
                    if ((i != naglowek.Length - 1) || (!string.IsNullOrEmpty(tab[1])))
                    {
                        zapiszRozkazExt(plikCommand, "YHW", new string[] { "A" + (i + 1) + '\t' + 'B' + tab[1] + '\t' + 'C' + tab[2] + '\t' + 'D' + tab[3] + '\t' + 'E' + tab[4] });
                        wartosc = i;
                    }
                }

                errorCode = funkcja(plikCommand, plikWynikowy);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Works like zapisNaglowka but with YFW, without an online branch, and with every line
        /// sent, including an empty last one. Each line still needs at least five tab-separated
        /// fields.
        /// </summary>
        public static bool zapisStopki(string[] naglowek)
        {
            string plikCommand = "";
            string plikWynikowy = "";
            opEnd = false;
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                for (int i = 0; i < naglowek.Length; i++)
                {
                    string[] tab = naglowek[i].Split('\t');
                    zapiszRozkazExt(plikCommand, "YFW", new string[] { "A" + (i + 1) + '\t' + 'B' + tab[1] + '\t' + 'C' + tab[2] + '\t' + 'D' + tab[3] + '\t' + 'E' + tab[4] });
                    wartosc = i;
                }

                errorCode = funkcja(plikCommand, plikWynikowy);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Sends the rate string as field A of one FTW command and returns whether errorCode is 0.
        /// </summary>
        public static bool zapisStawek(string lancuchStawek)
        {
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                zapiszRozkaz(plikCommand, "FTW", new string[] { "A" + lancuchStawek }, null);
                errorCode = funkcja(plikCommand, plikWynikowy);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Sends the login as field A and the password as field B of one OLU command and returns
        /// whether errorCode is 0.
        /// </summary>
        public static bool vrLogowanie(string login, string haslo)
        {
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                zapiszRozkaz(plikCommand, "OLU", new string[] { "A" + login, "B" + haslo }, null);
                errorCode = funkcja(plikCommand, plikWynikowy);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Reads one counter with SQR A&lt;typ&gt; and parses result code B as a long into licznik.
        /// licznik changes only on success, and any exception (including a parse failure) is logged
        /// and returns false.
        /// </summary>
        public static bool ostatniLicznik(int typ, ref long licznik)
        {
            opEnd = false;
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                zapiszRozkazExt(plikCommand, "SQR", new string[] { "A" + typ });
                errorCode = funkcja(plikCommand, plikWynikowy);
                if (errorCode == 0)
                {
                    string ll = fileFunctions.pobierzWartoscKodu(plikWynikowy, 'B');
                    licznik = long.Parse(ll);
                }
                return (errorCode == 0);
            }
            catch (Exception ex)
            {
                fileFunctions.loguj(ex.ToString());
                return false;
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Requests counter types 1 to 14, or 1 to 18 when apteczna is set, as one batch of SQR
        /// commands. On success the list is replaced by all result lines, one per type in request
        /// order. An exception is logged and returns false.
        /// </summary>
        public static bool wszystkieLiczniki(ref List<string> licznikiIlosciowe, bool apteczna)
        {
            opEnd = false;
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                int ileTypow = 14;
                if (apteczna) ileTypow = 18;
                for (int i = 1; i <= ileTypow; i++)
                    zapiszRozkazExt(plikCommand, "SQR", new string[] { "A" + i });
                errorCode = funkcja(plikCommand, plikWynikowy);
                if (errorCode == 0)
                {
                    licznikiIlosciowe = fileFunctions.pobierzWszystkie(plikWynikowy);
                }
                return (errorCode == 0);
            }
            catch (Exception ex)
            {
                fileFunctions.loguj(ex.ToString());
                return false;
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// SER and SQR A3 go in one batch, so the first result line is read as the receipt number
        /// (text after its first 'J') and the second as the invoice number (text after its first
        /// 'B'). Nothing here catches an exception, so a missing line or a text that does not parse
        /// reaches the caller.
        /// </summary>
        public static bool numerySprzedazy(ref int numerParagonu, ref int numerFaktury)
        {
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                zapiszRozkazExt(plikCommand, "SER", null);
                zapiszRozkazExt(plikCommand, "SQR", new string[] { "A3" });
                errorCode = funkcja(plikCommand, plikWynikowy);
                if (errorCode == 0)
                {
                    List<string> s = fileFunctions.pobierzWszystkie(plikWynikowy);
                    numerParagonu = int.Parse(s[0].Substring(s[0].IndexOf('J') + 1));
                    numerFaktury = int.Parse(s[1].Substring(s[1].IndexOf('B') + 1));
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
            }
        }

        /// <summary>
        /// Returns result code J of SER as an int. A failed command or a parse error, which is
        /// logged, returns -1.
        /// </summary>
        public static int ostatniParagon()
        {
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                zapiszRozkaz(plikCommand, "SER", null, null);
                errorCode = funkcja(plikCommand, plikWynikowy);
                if (errorCode == 0)
                    return int.Parse(fileFunctions.pobierzWartoscKodu(plikWynikowy, 'J'));
                else
                    return -1;
            }
            catch (Exception ex)
            {
                fileFunctions.loguj(ex.ToString());
                return -1;
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Reads counter type 3 through ostatniLicznik and returns it as an int, or -1 on failure.
        /// ostatniLicznik already logs its own exceptions and sets opEnd.
        /// </summary>
        public static int ostatniaFaktura()
        {
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                long val = 0;
                if (comm.ostatniLicznik(3, ref val))
                    return (int)val;
                else
                    return -1;
            }
            catch (Exception ex)
            {
                fileFunctions.loguj(ex.ToString());
                return -1;
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Returns result code A of RNR as an int. A failed command or a parse error, which is
        /// logged, returns -1.
        /// </summary>
        public static int kolejnyRaport()
        {
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                zapiszRozkaz(plikCommand, "RNR", null, null);
                errorCode = funkcja(plikCommand, plikWynikowy);
                if (errorCode == 0)
                    return int.Parse(fileFunctions.pobierzWartoscKodu(plikWynikowy, 'A'));
                else
                    return -1;
            }
            catch (Exception ex)
            {
                fileFunctions.loguj(ex.ToString());
                return -1;
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Starts the link again with configuration value 90 before sending OST. The finally block
        /// starts it again with the usual timeout, so the raised value never outlasts this call,
        /// even when OST fails.
        /// </summary>
        public static bool synchronizacjaZegara()
        {
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                odinicjowanieTransmisji();
                fileFunctions.zapiszKonfig(90);
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                zapiszRozkaz(plikCommand, "OST", null, null);
                errorCode = funkcja(plikCommand, plikWynikowy);
                return (errorCode == 0);
            }
            catch (Exception ex)
            {
                fileFunctions.loguj(ex.ToString());
                return false;
            }
            finally
            {
                odinicjowanieTransmisji();
                fileFunctions.zapiszKonfig(timeout);
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// When skasowanyRam is set, the link is started again with configuration value 300 before
        /// XCW A&lt;czas&gt; is sent, and timeout is written back in the finally block. Without the
        /// flag, the configuration is not touched.
        /// </summary>
        public static bool ustawienieZegara(string czas, bool skasowanyRam)
        {
            opEnd = false;
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                if (skasowanyRam)
                {
                    odinicjowanieTransmisji();
                    fileFunctions.zapiszKonfig(300);
                }
                zapiszRozkaz(plikCommand, "XCW", new string[] { "A" + czas }, null);
                errorCode = funkcja(plikCommand, plikWynikowy);
                return (errorCode == 0);
            }
            finally
            {
                opEnd = true;
                if (skasowanyRam)
                {
                    fileFunctions.zapiszKonfig(timeout);
                }
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
            }
        }

        /// <summary>
        /// Calls numerKasy only to see the errorCode it leaves. Code 101 sets the stored register
        /// number to "1", saves the configuration and returns true. Code 21 clears the stored
        /// number, and every case other than 101 returns false.
        /// </summary>
        public static bool skasowanyRAM()
        {
            string num = "";
            comm.numerKasy(ref num);
            if (errorCode == 101)
            {
                fileFunctions.numerKasy = "1";
                fileFunctions.zapiszKonfig();
                return true;
            }
            else if (errorCode == 21)
                fileFunctions.numerKasy = null;
            return false;
        }

        /// <summary>
        /// Sends FFM with the rates on non-online printers, or fFM with no fields on online
        /// printers, using configuration value 180, which the finally block resets to timeout. If
        /// the last line of the report file reads 735, the method waits one second and sends again,
        /// as many times as that result comes back. Any other error, or a report it cannot read,
        /// stops the loop.
        /// </summary>
        public static bool fiskalizacja(string stawki)
        {
            opEnd = false;
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                odinicjowanieTransmisji();
                fileFunctions.zapiszKonfig(180);
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                while (true)
                {
                    if (!tojestDrukarkaOnline())
                        zapiszRozkaz(plikCommand, "FFM", new string[] { "A" + stawki }, null);
                    else
                        zapiszRozkaz(plikCommand, "fFM", null, null);
                    errorCode = funkcja(plikCommand, plikWynikowy);
                    fileFunctions.loguj("Błąd fiskalizacji = " + errorCode);
                    if (errorCode != 0)
                    {
                        List<string> odpowiedz = fileFunctions.pobierzWszystkie(constants.plikRaportu);
                        try
                        {
                            // An empty report list or a last line that is not a number throws
                            // here, and the catch handles both by leaving the loop with the
                            // current errorCode.
                            int a = int.Parse(odpowiedz[odpowiedz.Count - 1]);
                            if (a == 735)
                            {
                                System.Threading.Thread.Sleep(1000);
                                continue;
                            }
                            else
                                break;
                        }
                        catch
                        {
                            break;
                        }
                    }
                    else
                        break;
                }
                return (errorCode == 0);
            }
            finally
            {
                odinicjowanieTransmisji();
                fileFunctions.zapiszKonfig(timeout);
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
            }
        }

        /// <summary>
        /// Sends fFM once with no retry and no timeout change, logs errorCode, and returns whether
        /// it is 0.
        /// </summary>
        public static bool wznow_fiskalizacje()
        {
            opEnd = false;
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                zapiszRozkaz(plikCommand, "fFM", null, null);
                errorCode = funkcja(plikCommand, plikWynikowy);
                fileFunctions.loguj("Błąd fiskalizacji = " + errorCode);

                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
            }
        }

        /// <summary>
        /// Sends VDO with no fields and returns whether errorCode is 0.
        /// </summary>
        public static bool wylaczenieKasy()
        {
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                zapiszRozkaz(plikCommand, "VDO", null, null);
                errorCode = funkcja(plikCommand, plikWynikowy);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
            }
        }

        /// <summary>
        /// Sends VDO with field R1 and returns whether errorCode is 0.
        /// </summary>
        public static bool resetDrukarkiOnline()
        {
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                zapiszRozkaz(plikCommand, "VDO", new string[] { "R1" }, null);
                errorCode = funkcja(plikCommand, plikWynikowy);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
            }
        }

        /// <summary>
        /// Sends VMT A&lt;typ&gt;. Only when typ equals testPamieciDane and the command succeeds is
        /// result code B copied into wyjscieRaportu.
        /// </summary>
        public static bool testPamieci(int typ)
        {
            string plikCommand = "";
            string plikWynikowy = "";
            try
            {
                plikCommand = fileFunctions.plikTymczasowy();
                plikWynikowy = fileFunctions.plikTymczasowy();
                zapiszRozkaz(plikCommand, "VMT", new string[] { "A" + typ }, null);
                errorCode = funkcja(plikCommand, plikWynikowy);
                if (errorCode == 0 && typ == testPamieciDane)
                {
                    wyjscieRaportu = fileFunctions.pobierzWartoscKodu(plikWynikowy, 'B');
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(plikCommand, false);
                fileFunctions.skasujPlik(plikWynikowy, false);
            }
        }
    }
}
