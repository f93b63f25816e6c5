/*
 * Holds shared connection data, fixed tags, encodings, colours and file names, and turns device
 * error codes and report-file contents into messages. connOptions packs its nested record into one
 * pipe-separated string of letter-tagged fields, stored in the registry value "connOptions", and
 * parses it back. The error helpers share state through static fields. getErrorCode reads comm's
 * flag and code, looks the code up in errCodes and, unless it returns earlier, calls
 * getReportErrorCode. getReportErrorCode reads plikRaportu, collects its '$' lines into linieDolar
 * and sets exErrorCode. Standalone helpers normalise decimal strings, pad two-digit values, check
 * a ten-digit checksum and trim text box contents.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Linq;

namespace ZALVATIA
{
    /// <summary>
    /// Connection details for one printer. Speed is kept as text, and parity starts as Even unless
    /// a caller assigns another value.
    /// </summary>
    public class daneDrukarkiDoPolaczenia
    {
        public string nazwaPortu = "";
        public System.IO.Ports.Parity parzystosc = System.IO.Ports.Parity.Even;
        public string nazwa = "";
        public string predkosc = "";
    }

    [Serializable]
    public class connOptions
    {
        /// <summary>
        /// Field defaults remain whenever a tag is missing from the stored string. numerPortuRS
        /// stays "1" and nieZamykajPortu stays true, so only an explicit "I0" turns that option
        /// off.
        /// </summary>
        [System.Serializable]
        public class dane
        {
            public int zakladka;
            public string port = "";
            public string predkosc = "";
            public string protokol = "";
            public string numerPortuRS = "1";
            public bool nieZamykajPortu = true;
            public bool tunelowaniePolaczeniaT10;
            public string IP = "";
            public string portIP = "";
            public string lastKonfigString = "";
        }

        /// <summary>
        /// Reads the registry value "connOptions" and builds a dane from it. It pairs with
        /// loadConnOptions, which writes that value. It returns null when the stored value is
        /// empty.
        /// </summary>
        public static dane saveConnOptions()
        {
            dane d = null;
            try
            {
                string zawartosc = rejestr.odczytRejestru("connOptions");
                if (zawartosc != "")
                {

                    // Each piece is one tag letter followed by its value. For example, "C9600"
                    // sets predkosc to "9600" and "I0" sets nieZamykajPortu to false. Unknown
                    // letters are skipped, and a later duplicate tag overwrites an earlier one.
                    string[] dane = zawartosc.Split(new char[] { '|' });
                    d = new dane();
                    foreach (string i in dane)
                    {
                        // An empty piece, as produced by "||" or a trailing '|', makes
                        // Substring(1) throw. Control then goes to the catch, which discards the
                        // whole record instead of returning a partial one.
                        string v = i.Substring(1);
                        switch (i[0])
                        {
                            case 'A':
                                // A non-numeric value after 'A' also throws, which yields null for
                                // the whole record.
                                d.zakladka = int.Parse(v);
                                break;
                            case 'B':
                                d.port = v;
                                break;
                            case 'C':
                                d.predkosc = v;
                                break;
                            case 'D':
                                d.protokol = v;
                                break;
                            case 'E':
                                d.IP = v;
                                break;
                            case 'F':
                                d.lastKonfigString = v;
                                break;
                            case 'G':
                                d.portIP = v;
                                break;
                            case 'H':
                                d.numerPortuRS = v;
                                break;
                            case 'I':
                                // Only the exact text "1" means true; any other value, including
                                // "true", gives false.
                                d.nieZamykajPortu = (v.Equals("1"));
                                break;
                            case 'J':
                                d.tunelowaniePolaczeniaT10 = (v.Equals("1"));
                                break;
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // Because null is returned here as well, callers must handle null both for a
                // missing value and for a corrupt one.
                fileFunctions.loguj(ex.ToString());
                d = null;
            }
            return d;
        }

        /// <summary>
        /// Serialises every field of d into the tagged string that saveConnOptions parses, then
        /// stores it under "connOptions". Values are joined without escaping, so a value containing
        /// '|' would be read back as an extra piece. d must not be null.
        /// </summary>
        public static void loadConnOptions(dane d)
        {
            string BUFOR2 = "A" + d.zakladka.ToString() + "|" +
                "B" + d.port + "|" +
                "C" + d.predkosc + "|" +
                "D" + d.protokol + "|" +
                "E" + d.IP + "|" +
                "F" + d.lastKonfigString + "|" +
                "G" + d.portIP + "|" +
                "H" + d.numerPortuRS + "|" +
                "I" + (d.nieZamykajPortu ? "1" : "0") + "|" +
                "J" + (d.tunelowaniePolaczeniaT10 ? "1" : "0");

            rejestr.zapisRejestru("connOptions", BUFOR2);
        }


    }
    public static class constants
    {
        /// <summary>
        /// Single-letter program version markers, one per program variant. Several variants share a
        /// letter ("V", "F"), so the letter alone does not identify the variant.
        /// </summary>
        public const string aktualnaWersjaProgramuMeraOnline = "V"; //legalizacja (KT): "V", GPRS:"A"
        public const string aktualnaWersjaProgramuMeraOnlineV2 = "A"; //GPRS:"A"
        public const string aktualnaWersjaProgramuMeraOnlineInt = "J";
        public const string aktualnaWersjaProgramuZetaOnline = "K";
        public const string aktualnaWersjaProgramuCube = "P";
        public const string aktualnaWersjaProgramuCubeInt = "F";
        public const string aktualnaWersjaProgramuDF6 = "V";
        public const string aktualnaWersjaProgramuDF6Int = "F";
        public const string aktualnaWersjaProgramuK2 = "E";
        public const string aktualnaWersjaProgramuT10 = "G";

        /// <summary>
        /// Four distinct integer tags, 0 to 3. zapisUstawien has the same value as
        /// Constants.enumGrupyOpcji.settings.
        /// </summary>
        public const int raporty = 0, wydrukiZKopii = 1, polaczenieZPrzycisku = 2, zapisUstawien = 3;

        /// <summary>
        /// This runs in the static initializer, so if code page 852 cannot be obtained, the first
        /// use of any member of this class fails with a type initialization error.
        /// </summary>
        public static System.Text.Encoding codePage = System.Text.Encoding.GetEncoding("cp852");
        public static System.Text.Encoding mazovia = new Mazovia();
        public static string plikPomocy;

        /// <summary>
        /// Default header made of "#1" and two bare "#" lines, each ended by CRLF.
        /// naglowekPolaczenia must stay declared after it, because static initializers run in
        /// textual order and an earlier position would copy null.
        /// </summary>
        public static string naglowekDomyslny = "#1\r\n#\r\n#\r\n";
        public static string naglowekPolaczenia = naglowekDomyslny;

        /// <summary>
        /// Accepts either ',' or '.' as the decimal mark by rewriting the string to the current
        /// culture's separator before parsing. For example, in a ',' culture "12.5" becomes "12,5"
        /// and parses to 12.5. In a '.' culture "12,5" becomes "12.5".
        /// </summary>
        public static double parseDouble(string x)
        {
            char separator = Convert.ToChar(System.Globalization.CultureInfo.CurrentCulture.NumberFormat.NumberDecimalSeparator);

            if (separator == '.')
                x = x.Replace(',', '.');
            else if (separator == ',')
                x = x.Replace('.', ',');

            // NumberStyles.Any also admits signs, whitespace, currency symbols, thousands
            // separators and exponents. A null or non-numeric string throws.
            return double.Parse(x, System.Globalization.NumberStyles.Any);
        }

        /// <summary>
        /// Parses like parseDouble, then formats with two decimals and forces a comma. For example,
        /// "2.5" gives 2.5, formatted as "2.50" or "2,50" by culture, and returned as "2,50".
        /// </summary>
        public static string parseDoubleSpecial2(string x)
        {
            double v = parseDouble(x);

            return String.Format("{0:0.00}", v).Replace('.', ',');
        }

        /// <summary>
        /// Reduces values above 100 to their last two digits and zero-pads to width two. For
        /// example, 2024 becomes 24, giving "24", and 5 gives "05". The recursion is at most one
        /// level deep, since v % 100 is below 100. Exactly 100 is not reduced and stays "100".
        /// </summary>
        public static string correctData(int v)
        {
            if (v > 100)
                return correctData(v % 100);
            else
                return v.ToString().PadLeft(2, '0');
        }

        /// <summary>
        /// Extension method. It encodes the text with the system default encoding and decodes those
        /// bytes as UTF-8. A string whose characters carry UTF-8 bytes read through the default
        /// code page therefore comes back as the intended characters.
        /// </summary>
        public static string getUTF8Str(this string text)
        {
            return System.Text.Encoding.UTF8.GetString(System.Text.Encoding.Default.GetBytes(text));
        }

        /// <summary>
        /// Expects comm.opisBledu("") to return text shaped like "code(description)". For example,
        /// "23(Niepoprawna odpowiedź)" sets exErrorCode to 23 and returns the text inside the
        /// parentheses. Without both parentheses it returns the raw text prefixed with "błąd: " and
        /// leaves exErrorCode unchanged.
        /// </summary>
        public static string getError()
        {
            string err = comm.opisBledu("");

            int indexBegin = err.IndexOf('(');
            int indexEnd = err.IndexOf(')');

            if (indexBegin < 0 || indexEnd < 0)
                return "błąd: " + err;

            try
            {
                // If the text before '(' is not an integer, exErrorCode becomes -1, but the
                // description is still returned.
                exErrorCode = int.Parse(err.Substring(0, indexBegin));
            }
            catch
            {
                exErrorCode = -1;
            }

            return err.Substring(indexBegin + 1, indexEnd - indexBegin - 1);
        }

        /// <summary>
        /// Builds the message for a failed device operation and refreshes linieDolar as a side
        /// effect.
        /// </summary>
        public static string getReportErrorCode()
        {

            string error = "";
            // linieDolar is cleared before the flag check. When the first-error path is taken, the
            // list is therefore left empty rather than holding lines from an earlier report.
            linieDolar.Clear();
            // A pending first error takes priority. The flag is reset, so a second call reads the
            // report file instead.
            if (comm.bylPierwszyBlad)
            {
                comm.bylPierwszyBlad = false;
                return error = "Błąd zwrócony przez drukarkę:\n" + getError();
            }
            using (StreamReader sr = new StreamReader(plikRaportu, constants.codePage))
            {
                string zawReport = sr.ReadToEnd();
                // Splitting on '\n' alone leaves a trailing '\r' on CRLF lines. The StartsWith
                // checks are unaffected, and the parenthesised text is cut out before that '\r'.
                string[] lines = zawReport.Split('\n');
                foreach (string linia in lines)
                {
                    // Error lines are scanned to the end, so the last "#235" or "#236" line
                    // decides the message. A matching line without parentheses returns at once
                    // with "błąd: " and the raw line. In that case linieDolar holds only the '$'
                    // lines seen before it.
                    if (linia.StartsWith("#235") || linia.StartsWith("#236"))
                    {

                        int indexBegin = linia.IndexOf('(');
                        int indexEnd = linia.IndexOf(')');

                        if (indexBegin < 0 || indexEnd < 0)
                            return "błąd: " + linia;

                        try
                        {
                            exErrorCode = int.Parse(linia.Substring(0, indexBegin));
                        }
                        catch
                        {
                            exErrorCode = -1;
                        }

                        var desc = linia.Substring(indexBegin + 1, indexEnd - indexBegin - 1).Trim();

                        // A two-character code starting with 'S' is looked up as a protocol error.
                        // For example, "SD" becomes "errorSD", which maps to the CRC value
                        // message.
                        if (desc.Length == 2 && desc.StartsWith("S"))
                            desc = ("error" + desc).getProtocolErrorDescription();

                        error = "Błąd zwrócony przez drukarkę:\n" + desc;
                    }

                    // Every '$' line, wherever it appears, is kept without its leading '$'.
                    if (linia.StartsWith("$"))
                        linieDolar.Add(linia.Substring(1));

                }
            }

            // Used when the report has no "#235"/"#236" line.
            if (error == "")
                error = "Błąd operacji";

            return error;
        }

        /// <summary>
        /// Maps protocol codes "errorSB" to "errorSL" to Polish descriptions. Any other input, such
        /// as "errorSZ", is returned unchanged, prefix included.
        /// </summary>
        private static string getProtocolErrorDescription(this string e)
        {
            string opis;
            switch (e)
            {
                case "errorSB": opis = "Niepoprawna długość ramki"; break;
                case "errorSC": opis = "Niepoprawny format pola CRC"; break;
                case "errorSD": opis = "Niepoprawna wartość CRC"; break;
                case "errorSE": opis = "Niepoprawny format ramki"; break;
                case "errorSF": opis = "Niepoprawny format pola \"command_id\""; break;
                case "errorSG": opis = "Niepoprawny format pola \"frame_no\""; break;
                case "errorSH": opis = "Niepoprawny format pola \"max_frame_no\""; break;
                case "errorSI": opis = "Wartość \"frame_no\" jest większa od \"max_frame_no\""; break;
                case "errorSJ": opis = "Nieznana wartość lub niepoprawny format pola \"data_transformation\""; break;
                case "errorSK": opis = "Rozkaz podzielony na zbyt wiele ramek"; break;
                case "errorSL": opis = "Rozkaz chwilowo nie może być przyjęty do obsługi"; break;
                default: opis = e; break;
            }
            return opis;
        }

        /// <summary>
        /// Returns a "PLU" message built from the seventh '$' line of the report, or "" if the
        /// report has fewer than seven such lines.
        /// </summary>
        public static string getExReportErrorCode()
        {

            string error = "";

            using (StreamReader sr = new StreamReader(plikRaportu, constants.codePage))
            {
                string zawReport = sr.ReadToEnd();
                string[] lines = zawReport.Split('\n');
                int count = 0;
                foreach (string z in lines)
                {
                    if (z.StartsWith("$"))
                    {
                        if (++count == 7)
                        {
                            string[] sep = z.Split(new char[] { '$' });
                            string[] nazwaPLU = sep[sep.Length - 1].Split(new char[] { '\t' });
                            // Takes the text after the last '$', drops the first character of its
                            // first tab field and trims the second field. For example,
                            // "$N123\tChleb" gives "PLU 123: Chleb". A seventh line without a tab
                            // makes nazwaPLU[1] throw.
                            error = "PLU " + nazwaPLU[0].Substring(1) + ": " + nazwaPLU[1].Trim();
                            return error;
                        }
                    }
                }
            }
            return error;
        }

        /// <summary>
        /// Returns the stored first error if one is pending, clearing its flag. Otherwise it resets
        /// the link after timeouts and then describes comm.errorCode.
        /// </summary>
        public static string getErrorCode()
        {
            if (comm.bylPierwszyBlad)
            {
                comm.bylPierwszyBlad = false;
                return comm.pierwszyOpisBledu;
            }
            // Codes 20 and 21 are the send and receive timeouts in errCodes. After either,
            // transmission is de-initialised before the message is built.
            if ((comm.errorCode == 21) || (comm.errorCode == 20))
            {
                try
                {
                    comm.odinicjowanieTransmisji();
                    // The keep-port-open setting is first switched off. It is switched back on
                    // only when the registry value "nieZamykajPortu" is exactly "1".
                    comm.UstawieniePozostawiacOtwartyPortSzeregowy(false);
                    if (rejestr.odczytRejestru("nieZamykajPortu").Equals("1"))
                        comm.UstawieniePozostawiacOtwartyPortSzeregowy(true);
                }
                catch (Exception ex)
                {
                    fileFunctions.loguj(ex.ToString());
                }
            }
            return getErrorCode(comm.errorCode);
        }

        /// <summary>
        /// Set by getError and getReportErrorCode to the number in front of '(', or to -1 when that
        /// text does not parse.
        /// </summary>
        public static int exErrorCode = 0;

        /// <summary>
        /// Filled by getReportErrorCode with the report's '$' lines, without the '$'. It is cleared
        /// at the start of every call.
        /// </summary>
        public static List<string> linieDolar = new List<string>();

        /// <summary>
        /// Set by getErrorCode(int) from all digits of the report's last line for codes 235 and
        /// 236.
        /// </summary>
        public static int ostatniKod = 0;

        /// <summary>
        /// These must stay declared before errCodes. If they came after it, both would still be 0
        /// while the dictionary is built, the duplicate key 0 would throw, and the class would fail
        /// to initialise.
        /// </summary>
        public static int errFileMissing = -2;
        public static int errFunctionNotAvailable = -3;

        /// <summary>
        /// Code-to-message table for getErrorCode(int). Negative keys are local conditions; the
        /// positive keys follow the device and transfer error numbering. Codes missing from it,
        /// such as 106, are reported as unknown.
        /// </summary>
        public static Dictionary<int, string> errCodes = new Dictionary<int, string>()
        {
            {-15,"Brak danych dla zapisu (funkcja niedostępna dla tej drukarki?)"},
        {-12,"Plik jest uszkodzony"},
        {-11,"Przerwano odczyt lub zapis pliku graficznego"},
        {-10,"Błąd odczytu pliku graficznego (brak danych)"},
            {constants.errFileMissing,"Brak pliku danych"},
        {constants.errFunctionNotAvailable,"Funkcja niedostępna dla tej drukarki"},
        {0,"Operacja zakończona prawidłowo"},
        {1,"Brak nazwy pliku wejściowego"},
        {2,"Zastrzeżona nazwa pliku wejściowego"},
        {3,"Brak nazwy pliku wyjściowego"},
        {4,"Zastrzeżona nazwa pliku wyjściowego"},
        {5,"Jednakowe nazwy plików wejściowego i wyjściowego"},
        {6,"Nie można otworzyć pliku wejściowego"},
        {7,"Nie można otworzyć pliku konfiguracji"},
        {8,"Nie można otworzyć pliku wyjściowego"},
        {9,"Nie można otworzyć pliku raportu"},
        {10,"Niekompletne dane w pliku wejściowym"},
        {11,"Niepoprawny format pliku wejściowego"},
        {12,"Niepoprawne dane w pliku wejściowym"},
        {13,"Niekompletne dane w pliku konfiguracji"},
        {14,"Brak skojarzenia w pliku konfiguracji"},
        {15,"Niepoprawne dane w pliku konfiguracji"},
        {16,"Niepoprawny format pliku konfiguracji"},
        {17,"Nie można pisać do pliku wyjściowego"},
        {18,"Nie można pisać do pliku raportu"},
        {19,"Numer kasy poza zakresem"},
        {20,"Timeout nadawania\nPort nie istnieje lub jest zablokowany przez inną aplikację"},
        {21,"Timeout odbierania"},
        {22,"Pod podanym skojarzeniem kasa o innym numerze"},
        {23,"Niepoprawna odpowiedź z kasy"},
        {24,"Kasa odpowiedziała NAK na sekwencję sterujacą"},
        {25,"Rozkaz niedostępny w tej wersji programu kasy"},
        {26,"Nie włączona opcja \"Serwis z PC\""},
        {27,"Nie można otworzyć pliku konfiguracji modemu"},
        {28,"Niepoprawny format pliku konfiguracji modemu"},
        {29,"Ciągle zestawione połączenie między modemami"},
        {30,"Brak połączenia między modemami"},
        {31,"Timeout obsługi sekwencji AT"},
        {32,"Timeout nadawania do modemu/Elpack"},
        {33,"Timeout odbierania z modemu/Elpack"},
        {34,"Błąd sumy CRC w ramce z modemu kasowego/Elpack"},
        {35,"Błąd sumy CRC w ramce do modemu kasowego/Elpack"},
        {36,"Błąd rozkazu dla modemu kasowego/Elpack"},
        {37,"Błąd ochrony pamięci konfiguracji modemu kasowego/Elpack"},
        {38,"Błąd w pamieci konfiguracji modemu kasowego/Elpack"},
        {39,"Brak autoryzacji dla modemu kasowego/Elpack"},
        {40,"Niezdefiniowany timeout nadawania w modemie kasowym/Elpack"},
        {41,"Niezdefiniowany timeout odbierania w modemie kasowym/Elpack"},
        {42,"Błąd parzystości miedzy kasą i modemem kasowym/Elpack"},
        {43,"Modem kasowy/Elpack zglosił błąd spoza dopuszczalnego zakresu"},
        {44,"Nie można odblokować transmisji w Windows"},
        {45,"Kontroler modemu/Elpack nie obsługuje poprawnie drugiej odpowiedzi"},
        {46,"Niezgodna suma XOR/CRC16"},
        {47,"Awaria drukarki"},
        {48,"Brak papieru"},
        {49,"Nadpisanie bajtu odebranego przez komputer (overrun)"},
        {50,"Błąd parzystości bajtu odebranego przez komputer (parity error)"},
        {51,"Błąd ramki bajtu odebranego przez komputer (framing error)"},
        {52,"Nie można przełączyć kanału multipleksera"},
        {53,"Dane nie mieszczą się w pojedynczej ramce"},
        {54,"Błąd serwera kasowego - strona serwera"},
        {55,"Błąd serwera kasowego - strona klienta"},
        {56,"Zakończono działanie na żądanie serwera kasowego"},
        {57,"Nie można wykonać funkcji specjalnej dla kasy Teta"},
        {58,"Uszkodzony obszar pamięci fiskalnej przeznaczony na rekordy fiskalne"},
        {59,"Nie można otworzyć pliku buforującego typy kas"},
        {60,"Niepoprawny format pliku buforujacego typy kas"},
        {61,"Niemożliwy zapis do pliku buforujacego typy kas"},
        {62,"Nie można otworzyć portu szeregowego"},
        {63,"Timeout nadawania dla operacji TCP/IP"},
        {64,"Timeout odbierania dla operacji TCP/IP"},
        {65,"Inny błąd dla operacji TCP/IP"},
        {66,"Odpowiedź o zmiennej długosci niezgodna z deklaracja"},
        {67,"Niepoprawna nazwa hosta lub niedostępny serwer DNS"},
        {68,"Błąd rozkazu interfejsu sieciowego"},
        {69,"Operacja niemożliwa w trybie szkoleniowym (wymagany tryb fiskalny)"},
        {70,"Niepoprawny zakres raportów"},
        {71,"Brak raportów w podanym zakresie"},
        {72,"Operacja niemożliwa dla niezakończonego miesiąca"},
        {73,"Operacja niemożliwa w trybie ZAPIS/ODCZYT (wymagany tryb TYLKO ODCZYT)"},
        {74,"Operacja niemożliwa ponieważ inny wydruk jest w toku"},
        {75,"Operacja niemożliwa ponieważ zwora serwisowa jest w pozycji serwisowej"},
        {76,"Podano niewłasciwą datę lub hasło"},
        {77,"Inny błąd dla raportów okresowych"},
        {101,"Niemożliwe do wykonania ponieważ pamięć CMOS została skasowana"},
        {102,"Błąd w nazwie towaru"},
        {103,"Błąd w stawce podatkowej towaru"},
        {104,"Brak miejsca na opakowanie (max. 64 opakowań)"},
        {105,"Błędny numer towaru"},
        {107,"Brak miejsca w buforze na towary wiązane (max. 256 wiązań)"},
        {108,"Za duży kod kreskowy"},
        {109,"Za duża cena"},
        {110,"Numer grupy towarowej poza dozwolonym zakresem"},
        {111,"Numer jednostki poza dozwolonym zakresem"},
        {112,"Błędna ilość miejsc po przecinku"},
        {113,"Błąd w informacji o blokadzie towaru (nie 0 lub 1)"},
        {114,"błąd w informacji o opakowaniu (nie 0 lub 1)"},
        {115,"Numer płatnosci poza dozwolonym zakresem"},
        {116,"Numer pozycji karty rabatowej poza zakresem"},
        {117,"Brak miejsca na kartę rabatowa"},
        {118,"Dane karty na pozycji są inne niż podane"},
        {200,"Pod podanym numerem towaru jest nowa nazwa lub stawka"},
        {201,"Niemożliwe do wykonania ponieważ nie wszystkie dane zostały przeczytane"},
        {202,"Pod podanym numerem towaru brak danych"},
        {203,"Numer kasjera poza dozwolonym zakresem"},
        {204,"Pod podanym numerem kasjera brak danych"},
        {205,"Kasjer do skasowania ma otwartą zmiane"},
        {206,"W ciągu który ma być znakami tekstu jest kod mniejszy od 20H"},
        {207,"Rabat albo narzut zbyt duzy"},
        {208,"Parametr N poza dozwolonym zakresem"},
        {209,"Towar do skasowania lub zastąpienia ma niezerową sprzedaż lub zwroty jeżeli jest opakowaniem"},
        {210,"Liczba wierszy do wysunięcia poza dozwolonym zakresem"},
        {211,"Brak miejsca na barkod"},
        {212,"Kasjer pracuje"},
        {213,"Otwarty paragon"},
        {215,"Numer pojemnika poza dozwolonym zakresem"},
        {217,"Waga pojemnika poza dozwolonym zakresem"},
        {220,"W nazwie towaru wystepują same spacje lub znaki nieważne"},
        {221,"Numer PLU zajęty przez inny towar"},
        {222,"Wprowadzana nazwa istnieje juz w bazie"},
        {223,"Niezerowy licznik paragonów"},
        {224,"Towar oznaczony jako nowo zdefiniowany"},
        {225,"Towar oznaczony jako skasowany"},
        {226,"Towar ma już raz zmieniona stawkę"},
        {227,"Zwora serwisowa w pozycji normalnej"},
        {228,"Klawisz nie może byc definiowany i odczytywany"},
        {229,"Brak miejsca na kwoty dla płatnosci z klawisza"},
        {230,"Wartość wprowadzanej kwoty ograniczenia jest większa niz maksymalna dopuszczalna"},
        {231,"Doba jest otwarta"},
        {232,"Towar do zmiany lub skasowania jest użyty w bieżącym paragonie"},
        {234,"Błąd rozszerzony"},
        {235,"Błędna ramka STX"},
        {236,"Błąd operacji"},
        {239,"Operacja niedostępna w protokole ElzabSTX"},
        {240,"Wymagany protokół ElzabSTX"}
        };

        /// <summary>
        /// Describes err using errCodes. For the extended codes 235 and 236 it tries the repository
        /// description or the report file first. Unknown codes return "Wystąpił nieznany błąd: "
        /// plus the number, without touching the report.
        /// </summary>
        public static string getErrorCode(int err)
        {
            string erSt = "";
            string erEx = "";
            if (errCodes.ContainsKey(err))
                erSt = errCodes[err];
            else
                return "Wystąpił nieznany błąd: " + err.ToString();

            if ((err == 235) || (err == 236))
            {

                List<string> lines = fileFunctions.pobierzWszystkie(plikRaportu);
                List<string> hashes = fileFunctions.pobierzWszystkieHashe(plikRaportu);
                try
                {
                    // All digits of the last report line are joined. For example, "12(ab3)" gives
                    // 123. An empty list or a line with no digits throws, and the catch falls
                    // through to getReportErrorCode.
                    var num = System.Text.RegularExpressions.Regex.Replace(lines[lines.Count - 1], "[^0-9]", "");
                    ostatniKod = int.Parse(num);
                    // Only 2001 to 2007 inclusive are handled here, since 2000 fails the strict
                    // comparison.
                    if (ostatniKod > 2000 && ostatniKod <= 2007)
                    {

                        string blad = "";
                        if (comm.opisBleduRepozytorium(ref blad))
                        {
                            // If comm succeeds but gives no text, the second entry from
                            // pobierzWszystkieHashe is used. The text between its parentheses is
                            // kept when '(' is not the first character.
                            if (blad.Equals(""))
                            {
                                blad = hashes[1];
                                int indexBegin = blad.IndexOf('(');
                                int indexEnd = blad.IndexOf(')');
                                if (indexBegin > 0 && indexEnd > 0)
                                {
                                    blad = blad.Substring(indexBegin + 1, indexEnd - indexBegin - 1);
                                }
                            }
                            return blad;
                        }
                    }
                }
                catch (Exception ex)
                {
                    fileFunctions.loguj(ex.ToString());
                }

                // Reached when the code is outside 2001–2007, when comm returns false, or after an
                // exception.
                return getReportErrorCode();
            }
            else
            {
                // Called only for its side effects: it refreshes linieDolar, sets exErrorCode and
                // clears a pending first-error flag. Since erEx stays "", the returned message
                // ends with "\n".
                getReportErrorCode();
            }
            return erSt + "\n" + erEx;
        }

        /// <summary>
        /// Keeps only digits and requires exactly ten. The first nine are weighted
        /// 6,5,7,2,3,4,5,6,7, and the sum modulo 11 must equal the tenth. For example,
        /// "123-456-32-18" sums to 118, and 118 % 11 = 8 matches the final 8.
        /// </summary>
        public static bool isNIPok(string dane)
        {
            string NIP10 = System.Text.RegularExpressions.Regex.Replace(dane, "[^0-9]", "");
            if (NIP10.Length != 10)
                return false;
            try
            {
                long.Parse(NIP10);
            }
            catch
            {
                return false;
            }
            int[] m1 = { 6, 5, 7, 2, 3, 4, 5, 6, 7 };
            int sum = 0;
            for (int i = 0; i < m1.Length; i++)
            {
                sum += int.Parse(NIP10.Substring(i, 1)) * m1[i];
            }

            // A remainder of 10 can never equal a single digit, so such numbers are always
            // rejected.
            return (sum % 11 == int.Parse(NIP10.Substring(9, 1)));
        }

        /// <summary>
        /// Limits the box to len characters and shows str cut to that length. For example, len 3
        /// and "ABCDE" give "ABC". str must not be null.
        /// </summary>
        public static void setMaxString(TextBoxEx tBox, string str, int len)
        {
            tBox.MaxLength = len;
            tBox.Text = (str.Length > len ? str.Substring(0, len) : str);
        }

        public static int numOfDesktops = 5;

        public static System.Drawing.Color mForeColor = System.Drawing.Color.Yellow;
        public static System.Drawing.Color mBackColor = System.Drawing.Color.Black;
        public static System.Drawing.Color dBackColor = System.Drawing.Color.FromArgb(36, 50, 51);
        public static System.Drawing.Color menuForeColor = System.Drawing.Color.Red;

        /// <summary>
        /// menuPen and brushMenu refer to the library's shared Pens.Red and Brushes.Yellow
        /// instances, not objects created here.
        /// </summary>
        public static System.Drawing.Pen menuPen = System.Drawing.Pens.Red;

        public static System.Drawing.Brush brushMenu = System.Drawing.Brushes.Yellow;

        /// <summary>
        /// Bare file names, so they resolve against the process's current directory when opened.
        /// </summary>
        public static string plikOpcji = "stmp.ini"; //plik przeznaczony na dane do połączenia
        public static string plikDanychFiskalizacji = "of.ini"; //plik przeznaczony na dane do fiskalizacji
        public static string plikUstawienFiskalizacjiOnline = "online.txt"; //plik na ustawienia eksportu wlasciwego dla wersji Online
        public static string plikPrzegladu = "service.ini"; //plik przeznaczony na parametry przeglądu serwisowego

        /// <summary>
        /// Report file read by getReportErrorCode, getExReportErrorCode and getErrorCode(int) after
        /// a device operation.
        /// </summary>
        public static string plikRaportu = "raport.txt";

        /// <summary>
        /// Serializable value type, so assigning or passing it copies every field. Changes to a
        /// copy do not reach the original.
        /// </summary>
        [System.Serializable]
        public struct ustawienia
        {
            public bool potwierdzajZamkniecie;
            public bool potwierdzajOdczytZKasy;
            public bool potwierdzajZapis;
            public bool laczAutomatycznie;
            public bool odtwarzajDane;
            public bool automatycznieWyszukujPorty;
            public float nieprzezroczystosc;
            public bool aktualizujAutomatycznie;
            public bool pokazujOknoPrzegladuPrzyFiskalizacji;
            public bool pokazujOknoNowejKsiazkiEKKR;
            public string loginDoPS;
            public string hasloDoPS;
            public bool automatycznyTrybZapisu;
            public int liczbaLatMiedzyPrzegladami;
        }

        /// <summary>
        /// Display modes numbered 0, 1 and 2 in declaration order; reordering them changes the
        /// stored numbers.
        /// </summary>
        public enum displayKW3a
        {
            text, qr, reklamowy
        }

        /// <summary>
        /// Discount type of a sale line or document meaning no discount or surcharge.
        /// </summary>
        public const int RABAT_TYP_BRAK = discountSurchargeObject.BEZ_RABATU;

    }

    public static class Constants
    {
        /// <summary>
        /// Kind of action bound to a desktop button (the first of its parameters, read when the
        /// button is clicked in panBut): 3 writes settings to the device.
        /// </summary>
        public enum enumGrupyOpcji
        {
            settings = 3
        }
    }
}
