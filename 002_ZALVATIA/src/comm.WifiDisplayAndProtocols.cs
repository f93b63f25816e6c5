/*
 * Wraps single device commands as static helpers. Each method writes command text with
 * zapiszRozkaz, or raw frames with zapiszRozkazPos, into a fresh temporary input file. It runs
 * that file through funkcja or __PoSekwSt with a second temporary file for the answer and stores
 * the return code in the shared errorCode. It reads any answer from the output file by code letter
 * (pobierzWartoscKodu) or line by line (pobierzWszystkie), and both files are deleted in finally
 * on every exit. Methods that change or test the serial protocol also clear and restore the
 * keep-open port setting, and the time readers save and restore the configuration. infoOpliku
 * decodes one hex-encoded directory entry returned by the fRD listing.
 */
using System;
using System.Collections.Generic;
using System.IO.Ports;
using System.Windows.Forms;
using Microsoft.Win32;

namespace ZALVATIA
{
    public static partial class comm
    {
        /// <summary>
        /// Return code of the most recent command run by any method here. Every call overwrites it,
        /// so read it straight after the call whose failure you want to explain.
        /// </summary>
        public static int errorCode = 0;
        public static int timeout = 8;
        public static connectedDevice podlaczonaDrukarka = new connectedDevice();
        public static string bladPrzedOdnicjowaniem = "";
        public static string wersja = "";
        public static int wartosc = 0;
        public static String linia = "";
        public static String textBledu = "";

        /// <summary>
        /// Four lists of one-letter setting field codes. polaUstawienOnline holds exactly the
        /// letters of polaUstawienMeraPlus plus a and b in front. polaUstawienD10 is the only list
        /// containing k, p and r, and it has no upper-case codes.
        /// </summary>
        public static char[] polaUstawienD10 = { 'a', 'b', 'c', 'd', 'e', 'f', 'g', 'k', 'n', 'o',
                                                  'p', 'q', 'r', 's', 't', 'u', 'w', 'x', 'y' };
        public static char[] polaUstawienZeta = { 'c', 'd', 'e', 'f', 'g', 'n', 'o', 'q', 's', 't',
                                                  'u', 'v', 'w', 'x', 'y', 'A', 'B' };
        public static char[] polaUstawienMeraPlus = { 'c', 'd', 'e', 'f', 'g', 'h', 'n', 's',
                                                      't', 'u', 'v', 'w', 'x', 'y', 'A', 'B',
                                                      'E', 'F' };
        public static char[] polaUstawienOnline = { 'a', 'b', 'c', 'd', 'e', 'f', 'g', 'h', 'n', 's',
                                                      't', 'u', 'v', 'w', 'x', 'y', 'A', 'B',
                                                      'E', 'F' };
        
        /// <summary>
        /// 0 - dane, 1 - wydruk
        /// </summary>
        public static int testPamieciWydruk = 1;
        /// <summary>
        /// 0 - USTW, 1 - RESETUJ
        /// </summary>
        public static int testPamieciDane = 0;
        public static String wyjscieRaportu = "";

        /// <summary>
        /// Report kind numbers 1 to 8 in declaration order, kept as byte fields so they can be
        /// passed where a byte is expected.
        /// </summary>
        public static byte r_okresowyszczegolowy = 1;
        public static byte r_rozliczeniowy = 2;
        public static byte r_okresowyskrocony = 3;
        public static byte r_sumkontrolnych = 4;
        public static byte r_zdarzenLaczny = 5;
        public static byte r_zdarzenProgramowanie = 6;
        public static byte r_zdarzenAwaryjne = 7;
        public static byte r_rozliczeniowyLaczny = 8;

        /// <summary>
        /// The SQR A codes sent by licznikiInterwencji (1, 6, 8 and 10) carry the same numbers as
        /// dobowyLicznikParagonow, ciaglyLicznikRaportowDobowych, licznikZerowanRAM and
        /// licznikWydrukow here.
        /// </summary>
        public enum liczniki
        {
            dobowyLicznikParagonow = 1,
            dobowyLicznikAnulowanychParagonow = 2,
            dobowyLicznikFaktur = 3,
            dobowyLicznikAnulowanychFaktur = 4,
            ciaglyLicznikFaktur = 5,
            ciaglyLicznikRaportowDobowych = 6,
            licznikWolnychRaportowDobowych = 7,
            licznikZerowanRAM = 8,
            licznikZmianStawekPodatkowych = 9,
            licznikWydrukow = 10,
            licznikZmianWBazieTowarowej = 11,
            ilocZajetychPozycjiWBazieTowarowej = 12,
            iloscWolnychPozycjiWBazieTowarowej = 13,
            iloscZablokowanychTowarow = 14,
            dobowyLicznikWystawionychPozycjiWycen = 15,
            dobowyLicznikAnulowanychPozycjiWycen = 16,
            licznikWystawionychPozycjiWycenWBiezacymDokumencieWyceny = 17,
            wolnychPozycjiWBuforzeWycen = 18
        }; 

        private static String password = "";
        private static String data = "";

        public static uint wartoscStatusu = 0;

        public static bool tylkoOdczyt = false;
        public static bool kasaFiskalna = false;
        public static bool zworaSerw = false;
        public static bool kasaDrukuje = false; 
        public static bool skonczylSiePapier = false; 
        public static bool podniesionaGlowica = false;
        public static bool awariaDrukarki = false; 
        public static bool brakPapieru = false; 
        public static bool wydrukPrzerwanyPrzezUzytkownika = false; 
        public static String pierwszyOpisBledu = "";
        public static bool bylPierwszyBlad = false;

        /// <summary>
        /// Sends one OMO command: R carries mcuid, S is 6 when wewnetrzny is true and 7 otherwise,
        /// and V ends the field list. sprawdzAktualizacjeWifi sends the same R and S fields with W
        /// instead of V and reads the W answer. Returns true only when funkcja returns 0, and reads
        /// no answer.
        /// </summary>
        public static bool rozpocznijAktualizacjeWifi(string mcuid, bool wewnetrzny)
        { 
            String inFile = "";
            String outFile = "";
            try
            {
                inFile = fileFunctions.plikTymczasowy();
                outFile = fileFunctions.plikTymczasowy();
                // The extra null is passed as zapiszRozkaz's fourth argument; the other calls here
                // use the shorter overloads.
                zapiszRozkaz(inFile, "OMO", new string[] { "R" + mcuid, "S" + (wewnetrzny ? "6" : "7"), "V"}, null);
                errorCode = funkcja(inFile, outFile);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(inFile, false);
                fileFunctions.skasujPlik(outFile, false);
            }
        }

        /// <summary>
        /// Sends the parameterless OSD command. Success means only that funkcja returned 0; nothing
        /// is read from the answer file.
        /// </summary>
        public static bool wysylkaDokumentow()
        {
            String inFile = "";
            String outFile = "";
            try
            {
                inFile = fileFunctions.plikTymczasowy();
                outFile = fileFunctions.plikTymczasowy();
                zapiszRozkaz(inFile, "OSD");
                errorCode = funkcja(inFile, outFile);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(inFile, false);
                fileFunctions.skasujPlik(outFile, false);
            }
        }

        /// <summary>
        /// Sends YDT to display numerWyswietlacza. The text goes in field C when typ is reklamowy
        /// and in field D for any other type. For example, display 2, text ABC and a non-reklamowy
        /// type give the fields A2 and DABC.
        /// </summary>
        public static bool testWyswietlaczaKW3a(int numerWyswietlacza, String tekst, constants.displayKW3a typ)
        {
            String inFile = "";
            String outFile = "";
            try
            {
                inFile = fileFunctions.plikTymczasowy();
                outFile = fileFunctions.plikTymczasowy();
                zapiszRozkaz(inFile, "YDT", new string[] { "A" + numerWyswietlacza.ToString(), (typ == constants.displayKW3a.reklamowy ? "C" : "D") + tekst});
                errorCode = funkcja(inFile, outFile);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(inFile, false);
                fileFunctions.skasujPlik(outFile, false);
            }
        }

        /// <summary>
        /// Sends YDD with the display number alone in field A; no answer field is read.
        /// </summary>
        public static  bool kasowanieKonfiguracjiWyswietlacza(int numerWyswietlacza)
        {
            String inFile = "";
            String outFile = "";
            try
            {
                inFile = fileFunctions.plikTymczasowy();
                outFile = fileFunctions.plikTymczasowy();
                zapiszRozkaz(inFile, "YDD", new string[] { "A" + numerWyswietlacza.ToString() });
                errorCode = funkcja(inFile, outFile);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(inFile, false);
                fileFunctions.skasujPlik(outFile, false);
            }
        }

        /// <summary>
        /// konfiguracja is assigned only when funkcja returns 0, so on failure the caller's value
        /// stays as passed. The B value read here is the same field that
        /// zapisKonfiguracjiWyswietlacza sends with YDW.
        /// </summary>
        public static bool odczytKonfiguracjiWyswietlacza(int numerWyswietlacza, ref String konfiguracja)
        {
            String inFile = "";
            String outFile = "";
            try
            {
                inFile = fileFunctions.plikTymczasowy();
                outFile = fileFunctions.plikTymczasowy();
                zapiszRozkaz(inFile, "YDR", new string[] { "A" + numerWyswietlacza.ToString() });
                errorCode = funkcja(inFile, outFile);
                if (errorCode == 0)
                {
                    // Whatever pobierzWartoscKodu returns for code B is stored, including an empty
                    // or missing value.
                    konfiguracja = fileFunctions.pobierzWartoscKodu(outFile, 'B');
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(inFile, false);
                fileFunctions.skasujPlik(outFile, false);
            }
        }

        /// <summary>
        /// Puts konfiguracja unchanged after the B code of YDW, so a string read by
        /// odczytKonfiguracjiWyswietlacza can be written back as is.
        /// </summary>
        public static bool zapisKonfiguracjiWyswietlacza(int numerWyswietlacza, String konfiguracja)
        {
            String inFile = "";
            String outFile = "";
            try
            {
                inFile = fileFunctions.plikTymczasowy();
                outFile = fileFunctions.plikTymczasowy();
                zapiszRozkaz(inFile, "YDW", new string[] { "A" + numerWyswietlacza.ToString(), "B" + konfiguracja});
                errorCode = funkcja(inFile, outFile);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(inFile, false);
                fileFunctions.skasujPlik(outFile, false);
            }
        }

        /// <summary>
        /// Polls with OMO and W. trwa becomes true only when the W answer is exactly "1" and false
        /// for any other or missing value. It is left untouched when the command fails.
        /// </summary>
        public static bool sprawdzAktualizacjeWifi(string mcuid, ref bool trwa, bool wewnetrzny)
        {
            String inFile = "";
            String outFile = "";
            try
            {
                inFile = fileFunctions.plikTymczasowy();
                outFile = fileFunctions.plikTymczasowy();
                zapiszRozkaz(inFile, "OMO", new string[] { "R" + mcuid, "S" + (wewnetrzny ? "6" : "7"), "W"});
                errorCode = funkcja(inFile, outFile);
                if (errorCode == 0)
                {
                    string stan = fileFunctions.pobierzWartoscKodu(outFile, 'W');
                    trwa = "1".Equals(stan);
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(inFile, false);
                fileFunctions.skasujPlik(outFile, false);
            }
        }

        /// <summary>
        /// Reads four counters in one exchange: one SQR per A code 1, 6, 8 and 10 is written into
        /// the same input file, and funkcja runs them together. Answer line i fills liczniki[i], so
        /// the caller's array needs at least as many slots as there are answer lines.
        /// </summary>
        public static bool licznikiInterwencji(ref int[] liczniki)
        {
            String inFile = "";
            String outFile = "";
            try
            {
                inFile = fileFunctions.plikTymczasowy();
                outFile = fileFunctions.plikTymczasowy();
                zapiszRozkaz(inFile, "SQR", new string[] { "A1" });
                // zapiszRozkazExt is used for the second to fourth SQR so that all four reach the
                // device in a single funkcja call.
                zapiszRozkazExt(inFile, "SQR", new string[] { "A6" });
                zapiszRozkazExt(inFile, "SQR", new string[] { "A8" });
                zapiszRozkazExt(inFile, "SQR", new string[] { "A10" });
                errorCode = funkcja(inFile, outFile);
                if (errorCode == 0)
                {
                    List<string> wyniki = fileFunctions.pobierzWszystkie(outFile);
                    for (int i = 0; i < wyniki.Count; i++)
                    {
                        // Each answer line is split on tabs. Its second field, minus its leading
                        // code letter, is parsed as an integer; for example, a field J42 gives 42.
                        // A non-numeric field makes Int32.Parse throw a FormatException.
                        string[] wynik = wyniki[i].Split('\x09');
                        liczniki[i] = Int32.Parse(wynik[1].Substring(1));
                    }
                    // The second value, the answer to A6, is lowered by one before the caller sees
                    // it.
                    liczniki[1]--;
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(inFile, false);
                fileFunctions.skasujPlik(outFile, false);
            }
        }

        /// <summary>
        /// MCU id sent in field A of every fRD by infooPlikach. The mcuid parameters of the OMO
        /// methods shadow this field and never change it.
        /// </summary>
        private static string mcuid = "";
        /// <summary>
        /// Starts at -1 and is sent unchanged as field E of each fRD request in the listing loop.
        /// </summary>
        private static int idAktywnegoPlikuKatalogu = -1;

        /// <summary>
        /// Lists the entries of directory nazwa into nazwy after otwarcieKatalogu succeeds; if it
        /// fails, nothing is sent and false is returned. The loop sends the same fRD request
        /// repeatedly and expects one entry per answer in field K. Entries already added stay in
        /// nazwy whichever way the loop ends.
        /// </summary>
        public static  bool infooPlikach(ref List<infoOpliku> nazwy, string nazwa)
        {
            if (!otwarcieKatalogu(nazwa))
                return false;
            String inFile = "";
            String outFile = "";
            try
            {
                while (true)
                {
                    // opEnd is checked before each request, so a set flag stops the listing
                    // between entries and the method returns false.
                    if (opEnd)
                        return false;
                    inFile = fileFunctions.plikTymczasowy();
                    outFile = fileFunctions.plikTymczasowy();
                    zapiszRozkaz(inFile, "fRD", new string[] { "A" + mcuid, "E" + idAktywnegoPlikuKatalogu.ToString() });
                    errorCode = funkcja(inFile, outFile);
                    // A failed fRD ends the loop, and the final errorCode check then returns
                    // false.
                    if (errorCode != 0)
                        break;
                    string daneDotyczaceWybranegoPliku = fileFunctions.pobierzWartoscKodu(outFile, 'K');
                    infoOpliku info = new infoOpliku(daneDotyczaceWybranegoPliku);
                    // An entry without a name marks the end of the listing; this is the only exit
                    // that returns true.
                    if (info.nazwa.Length == 0)
                        break;
                    // Entries of size 0 are not added, but the loop still moves on to the next
                    // request.
                    if (info.rozmiar != 0)
                        nazwy.Add(info);
                    // Each pass deletes its own pair and creates a new one at the top, so finally
                    // only has the last pair left to delete.
                    fileFunctions.skasujPlik(inFile, false);
                    fileFunctions.skasujPlik(outFile, false);
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(inFile, false);
                fileFunctions.skasujPlik(outFile, false);
            }
        }

        /// <summary>
        /// Declared volatile so a read on another thread sees the latest value written.
        /// </summary>
        public static volatile int aktualnaWartoscPobranychDanych = 0;
        public static byte numer = 0;
        public static int liczbaLiniiDoZapisu = 0;

        /// <summary>
        /// Switches the device's serial link to the THERMAL protocol at speed predkosc, optionally
        /// with parity None and the Mazovia code page. The online path sets the protocol first with
        /// YiW and then adjusts port record 1 through xHW. The other path checks FNR, sets speed
        /// and code page through XHW, and switches the protocol last. Each step overwrites
        /// errorCode, so the returned value reflects the last command that set it, after the
        /// deliberate resets to 0.
        /// </summary>
        public static bool zapisParametrowProtokoluThermal(string predkosc, bool ustawParzystoscNone, bool ustawMazovie)
        {
            String inFile = "";
            String outFile = "";
            try
            {
                // Keep-open is cleared for the whole exchange. finally turns it back on from the
                // nieZamykajPortu registry value, not from the state on entry.
                UstawieniePozostawiacOtwartyPortSzeregowy(false);
                inFile = fileFunctions.plikTymczasowy();
                outFile = fileFunctions.plikTymczasowy();
                if (tojestDrukarkaOnline())
                {
                    zapiszRozkaz(inFile, "YiW", new string[] { "A3", "DATHERMAL" });          // ustaw protokół na urządzeniu nr 3
                    errorCode = funkcja(inFile, outFile);
                    if (errorCode != 0)
                    {
                        return false;
                    }
                    // The speed is embedded between the 0x1E and 0x1F separators after zA1; for
                    // example, speed 9600 builds zA1, 0x1E, FB9600, 0x1F, E1.
                    zapiszRozkaz(inFile, "xHW", new string[] { "zA1" + "\x1e" + "FB" + predkosc + "\x1f" + "E1" });        // ustaw prędkosc dla aktualnego portu
                    errorCode = funkcja(inFile, outFile);
                    if (errorCode != 0) // przy drukarkach używających USB jako emulację COM można wybrać dowolną prędkość
                    {
                        // The speed is kept in local configuration only, and the error is cleared
                        // so the remaining steps still run.
                        fileFunctions.zapiszKonfigPredkosc(predkosc);
                        errorCode = 0;
                    }
                    if (ustawParzystoscNone)
                    {
                        zapiszRozkaz(inFile, "xHW", new string[] { "zA1" + "\x1e" + "FC0" });        // Parita NONE (Thermal)
                        errorCode = funkcja(inFile, outFile);
                        // The local port parity is changed, and any error from FC0 ignored, only
                        // when connectDialog.typPolaczenia is 0. For other connection types, an
                        // FC0 failure stays in errorCode unless the Mazovia step overwrites it.
                        if (connectDialog.typPolaczenia == 0)
                        {
                            ustawFunkcje(Parity.None);
                            errorCode = 0;
                        }
                    }
                    if (ustawMazovie)
                    {
                        zapiszRozkaz(inFile, "XHW", new string[] { "wAMAZOVIA" });              // ustaw stronę kodową Mazovia
                        errorCode = funkcja(inFile, outFile);
                    }
                    // Only the last command that set errorCode decides the result, so an earlier
                    // parity failure can be hidden by a successful code-page step.
                    return (errorCode == 0);
                }
                else
                {
                    zapiszRozkaz(inFile, "FNR");        // zapytaj o nr hw dla protokołu
                    errorCode = funkcja(inFile, outFile);
                    if (errorCode != 0)
                        return false;
                    zapiszRozkaz(inFile, "XHW", new string[] { "vE" + predkosc });        //ustaw prędkosc
                    errorCode = funkcja(inFile, outFile);
                    if (errorCode != 0) // przy drukarkach używających USB jako emulację COM można wybrać dowolną prędkość
                    {
                        fileFunctions.zapiszKonfigPredkosc(predkosc);
                        errorCode = 0;
                    }
                    if (ustawMazovie)
                    {
                        zapiszRozkaz(inFile, "XHW", new string[] { "wAMAZOVIA" });              // ustaw stronę kodową Mazovia
                        errorCode = funkcja(inFile, outFile);
                    }
                    // The protocol is switched only if the speed and code-page steps left
                    // errorCode at 0. Its own failure is then ignored, and local parity is set to
                    // None in every case.
                    if (errorCode == 0)
                    {
                        zapiszRozkaz(inFile, "XHW", new string[] { "vDTHERMAL" });        // ustaw protokół
                        errorCode = funkcja(inFile, outFile);
                        errorCode = 0;                  // nie traktuj błędu USTAWProt jako problemu kom
                        ustawFunkcje(Parity.None);
                    }
                    return (errorCode == 0);
                }
            }
            finally
            {
                // Runs on every exit, including the early returns, so temporary files are removed
                // and keep-open is restored even after a failed first command.
                fileFunctions.skasujPlik(inFile, false);
                fileFunctions.skasujPlik(outFile, false);
                if (rejestr.odczytRejestru("nieZamykajPortu") == "1")
                    UstawieniePozostawiacOtwartyPortSzeregowy(true);
            }
        }

        /// <summary>
        /// Same sequence and errorCode handling as zapisParametrowProtokoluThermal, with three
        /// differences: the protocol name written by YiW and vD, parity Even (FC1 and Parity.Even)
        /// when ustawParzystoscEven is set, and code page CP852 instead of Mazovia when ustawLatin2
        /// is set.
        /// </summary>
        public static bool zapisParametrowProtokoluElzab(string predkosc, bool ustawParzystoscEven, bool ustawLatin2)
        {
            String inFile = "";
            String outFile = "";
            try
            {
                UstawieniePozostawiacOtwartyPortSzeregowy(false);
                inFile = fileFunctions.plikTymczasowy();
                outFile = fileFunctions.plikTymczasowy();
                if (tojestDrukarkaOnline())
                {
                    zapiszRozkaz(inFile, "YiW", new string[] { "A3", "DAELZAB" });          // ustaw protokół na urządzeniu nr 3
                    errorCode = funkcja(inFile, outFile);
                    if (errorCode != 0)
                    {
                        return false;
                    }
                    zapiszRozkaz(inFile, "xHW", new string[] { "zA1" + "\x1e" + "FB" + predkosc + "\x1f" + "E1" });        // ustaw prędkosc dla aktualnego portu
                    errorCode = funkcja(inFile, outFile);
                    if (errorCode != 0) // przy drukarkach używających USB jako emulację COM można wybrać dowolną prędkość
                    {
                        fileFunctions.zapiszKonfigPredkosc(predkosc);
                        errorCode = 0;
                    }
                    if (ustawParzystoscEven)
                    {
                        zapiszRozkaz(inFile, "xHW", new string[] { "zA1" + "\x1e" + "FC1" });        // Parita EVEN (Elzab)
                        errorCode = funkcja(inFile, outFile);
                        // As in the THERMAL variant, a parity failure is ignored only for
                        // typPolaczenia 0; otherwise it stays in errorCode unless the code-page
                        // step overwrites it.
                        if (connectDialog.typPolaczenia == 0)
                        {
                            ustawFunkcje(Parity.Even);
                            errorCode = 0;
                        }
                    }
                    if (ustawLatin2)
                    {
                        zapiszRozkaz(inFile, "XHW", new string[] { "wACP852" });              // ustaw Latin2
                        errorCode = funkcja(inFile, outFile);
                    }
                    return (errorCode == 0);
                }
                else
                {
                    zapiszRozkaz(inFile, "FNR");        // zapytaj o nr hw dla protokołu
                    errorCode = funkcja(inFile, outFile);
                    if (errorCode != 0)
                        return false;
                    zapiszRozkaz(inFile, "XHW", new string[] { "vE" + predkosc });        //ustaw prędkosc
                    errorCode = funkcja(inFile, outFile);
                    if (errorCode != 0) // przy drukarkach używających USB jako emulację COM można wybrać dowolną prędkość
                    {
                        fileFunctions.zapiszKonfigPredkosc(predkosc);
                        errorCode = 0;
                    }
                    if (ustawLatin2)
                    {
                        zapiszRozkaz(inFile, "XHW", new string[] { "wACP852" });              // ustaw Latin2  
                        errorCode = funkcja(inFile, outFile);
                    }
                    // The protocol switch runs only after error-free speed and code-page steps,
                    // and local parity becomes Even regardless of the switch's own result.
                    if (errorCode == 0)
                    {
                        zapiszRozkaz(inFile, "XHW", new string[] { "vDELZAB" });        // ustaw protokół
                        errorCode = funkcja(inFile, outFile);
                        errorCode = 0;                  // nie traktuj błędu USTAWProt jako problemu kom
                        ustawFunkcje(Parity.Even);
                    }
                    return (errorCode == 0);
                }
            }
            finally
            {
                fileFunctions.skasujPlik(inFile, false);
                fileFunctions.skasujPlik(outFile, false);
                if (rejestr.odczytRejestru("nieZamykajPortu") == "1")
                    UstawieniePozostawiacOtwartyPortSzeregowy(true);
            }
        }

        /// <summary>
        /// Tests the THERMAL link by reading the device clock and puts a readable message in czas.
        /// Returns false only when a frame sequence fails; an unusable answer still returns true,
        /// with an error text in czas. The saved configuration and keep-open state are put back in
        /// finally on every exit.
        /// </summary>
        public static bool odczytCzasuProtokolemThermal(ref string czas)
        {
            String inFile = "";
            String outFile = "";
            // Copy of the configuration string taken before the test configuration replaces it;
            // finally restores it and writes it out again.
            string konfigZapamietany = fileFunctions.konfigStr;
            bool zamykanieNiedozwolone = rejestr.odczytRejestru("nieZamykajPortu") == "1";
            try
            {
                inFile = fileFunctions.plikTymczasowy();
                outFile = fileFunctions.plikTymczasowy();
                fileFunctions.zapiszKonfigPosnetTest();
                if (zamykanieNiedozwolone)
                {
                    UstawieniePozostawiacOtwartyPortSzeregowy(false); // otwarcie go powoduje przelaczenie na te
                    UstawieniePozostawiacOtwartyPortSzeregowy(true); // ustawienia protokolu Thermal 
                }
                // Two raw frame sequences go through zapiszRozkazPos and __PoSekwSt, each
                // tab-separated frame on its own CRLF-ended line. Only the answer file of the
                // second exchange is parsed.
                string polecenia = "50h\t0\t5\t0\t31h:23h:63h:38h:38h\r\n" +
                                   "$5Ch\t0\t0\t0\r\n"; // pobierz czas
                zapiszRozkazPos(inFile, polecenia);
                errorCode = __PoSekwSt(inFile, outFile);
                if (errorCode != 0)
                    return false;
                polecenia = "50h\t0\t3\t0\t0:23h:63h\r\n" +
                             "$5Ch\t0\t0\t17h";
                zapiszRozkazPos(inFile, polecenia);
                errorCode = __PoSekwSt(inFile, outFile);
                if (errorCode != 0)
                    return false;
                List<string> wyniki = fileFunctions.pobierzWszystkie(outFile);
                // The clock data comes from the second answer line, so fewer than two lines yields
                // the error text but still a true result.
                if (wyniki.Count < 2)
                {
                    czas = "Błąd w odpowiedzi";
                    return true;
                }
                string[] poleczas;
                // The last tab field of that line is split on colons into hex tokens. The pairs at
                // indices 4-5, 7-8, 10-11, 13-14 and 16-17 become digit pairs, so fewer than 18
                // tokens produces the error text instead.
                poleczas = wyniki[1].Split('\x09');
                poleczas = poleczas[poleczas.Length - 1].Split(':');
                if (poleczas.Length > 17)
                {
                    czas = "Komunikacja prawidłowa.\nCzas z drukarki:\n20" +
                            parsujCharZThermala(poleczas[4]) + parsujCharZThermala(poleczas[5]) + "r" +
                           parsujCharZThermala(poleczas[7]) + parsujCharZThermala(poleczas[8]) + "-" +
                           parsujCharZThermala(poleczas[10]) + parsujCharZThermala(poleczas[11]) + ", " +
                           parsujCharZThermala(poleczas[13]) + parsujCharZThermala(poleczas[14]) + ":" +
                           parsujCharZThermala(poleczas[16]) + parsujCharZThermala(poleczas[17]);
                }
                else
                {
                    czas = "Błąd pobierania czasu";
                }
                return true;
            }
            finally
            {
                fileFunctions.skasujPlik(inFile, false);
                fileFunctions.skasujPlik(outFile, false);
                fileFunctions.konfigStr = konfigZapamietany;
                fileFunctions.zapiszKonfig();
                // The port toggle repeats after the original configuration is saved, so a
                // held-open port returns to the caller's settings.
                if (zamykanieNiedozwolone)
                {
                    UstawieniePozostawiacOtwartyPortSzeregowy(false); // otwarcie go powoduje przelaczenie na te
                    UstawieniePozostawiacOtwartyPortSzeregowy(true); // ustawienia protokolu Thermal 
                }
            }
        }

        /// <summary>
        /// protokol starts as the read-error text, so the caller gets that text whenever no
        /// protocol field is found, including on command failure.
        /// </summary>
        public static bool odczytProtokoluRS(ref string protokol)
        {
            protokol = "Błąd odczytu";
            String inFile = "";
            String outFile = "";
            try
            {
                inFile = fileFunctions.plikTymczasowy();
                outFile = fileFunctions.plikTymczasowy();
                String parametry;
                if (tojestDrukarkaOnline())
                {
                    zapiszRozkaz(inFile, "YiR", new string[] { "A3", "DA" }); // odczytaj stan urzadzenia
                    errorCode = funkcja(inFile, outFile);
                    if (errorCode == 0)
                    {
                        parametry = fileFunctions.pobierzWartosc1(outFile);
                        if (!String.IsNullOrEmpty(parametry))
                        {
                            string[] p = parametry.Split('\x09');
                            foreach (string parametr in p)
                            {
                                // Fields are scanned in order, and a later D, F or G field
                                // replaces what an earlier one set. A D field drops its first two
                                // characters, so DATHERMAL gives THERMAL, the form written by YiW
                                // in zapisParametrowProtokoluThermal.
                                if (parametr.StartsWith("D"))
                                    protokol = parametr.Substring(2);
                                else if (parametr.StartsWith("F"))
                                    protokol = "Ustawione tunelowanie";
                                else if (parametr.StartsWith("G"))
                                    protokol = "Ustawiony monitoring";
                            }
                        }
                    }
                }
                else
                {
                    zapiszRozkaz(inFile, "XHR", new string[1] { "v" } ); // odczytaj parametry protokołu
                    errorCode = funkcja(inFile, outFile);
                    if (errorCode == 0)
                    {
                        parametry = fileFunctions.pobierzWartoscKodu(outFile, 'v');
                        if (!String.IsNullOrEmpty(parametry))
                        {
                            // Only the first 0x1E-separated part is used, minus its first
                            // character; for example, DTHERMAL gives THERMAL, matching what
                            // vDTHERMAL writes.
                            string[] parametr = parametry.Split('\x1e');
                            protokol = parametr[0].Substring(1);
                        }
                    }
                }
                // Success depends only on the last command; an empty answer still returns true
                // with the default text.
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(inFile, false);
                fileFunctions.skasujPlik(outFile, false);
            }
        }

        /// <summary>
        /// The token is a hex character code with an optional h suffix in either case. For example,
        /// "32h" becomes 0x32, which is '2'. Text that is not hex makes Convert.ToUInt32 throw a
        /// FormatException.
        /// </summary>
        private static char parsujCharZThermala(string znak)
        {
            return Convert.ToChar(Convert.ToUInt32(znak.ToUpper().Replace("H", ""), 16));
        }

        /// <summary>
        /// The token is a hex digit value rather than a character code, so 0x30 is added; for
        /// example, "7h" gives 7 + 0x30, which is '7'.
        /// </summary>
        private static char parsujCharZElzabu(string znak)
        {
            return Convert.ToChar(Convert.ToUInt32(znak.ToUpper().Replace("H", ""), 16) + 0x30);
        }

        /// <summary>
        /// Same configuration save and restore and the same return rules as
        /// odczytCzasuProtokolemThermal, but with this variant's test configuration. One frame
        /// sequence is sent, and only the first answer line is parsed.
        /// </summary>
        public static bool odczytCzasuProtokolemElzab(ref string czas)
        {
            String inFile = "";
            String outFile = "";
            string konfigZapamietany = fileFunctions.konfigStr;
            bool zamykanieNiedozwolone = rejestr.odczytRejestru("nieZamykajPortu") == "1";
            try
            {
                inFile = fileFunctions.plikTymczasowy();
                outFile = fileFunctions.plikTymczasowy();
                fileFunctions.zapiszKonfigElzabTest();
                if (zamykanieNiedozwolone)
                {
                    UstawieniePozostawiacOtwartyPortSzeregowy(false); // otwarcie go powoduje przelaczenie na te
                    UstawieniePozostawiacOtwartyPortSzeregowy(true); // ustawienia protokolu Elzab 
                }
                string polecenia = "40h\t13\t0\t0\t0\r\n"; // pobierz czas
                zapiszRozkazPos(inFile, polecenia);
                errorCode = __PoSekwSt(inFile, outFile);
                if (errorCode != 0)
                    return false;
                List<string> wyniki = fileFunctions.pobierzWszystkie(outFile);
                if (wyniki.Count < 1)
                {
                    czas = "Błąd w odpowiedzi";
                    return true;
                }
                string[] poleczas;
                poleczas = wyniki[0].Split('\x09');
                poleczas = poleczas[poleczas.Length - 1].Split(':');
                // All twelve tokens, indices 0 to 11, are used as six consecutive digit pairs,
                // where the THERMAL variant uses five pairs with gaps.
                if (poleczas.Length > 11)
                {
                    czas = "Komunikacja prawidłowa.\nCzas z drukarki:\n20" +
                            parsujCharZElzabu(poleczas[0]) + parsujCharZElzabu(poleczas[1]) + "r" +
                           parsujCharZElzabu(poleczas[2]) + parsujCharZElzabu(poleczas[3]) + "-" +
                           parsujCharZElzabu(poleczas[4]) + parsujCharZElzabu(poleczas[5]) + ", " +
                           parsujCharZElzabu(poleczas[6]) + parsujCharZElzabu(poleczas[7]) + ":" +
                           parsujCharZElzabu(poleczas[8]) + parsujCharZElzabu(poleczas[9]) + ":" +
                           parsujCharZElzabu(poleczas[10]) + parsujCharZElzabu(poleczas[11]);
                }
                else
                {
                    czas = "Błąd pobierania czasu";
                }
                return true;
            }
            finally
            {
                fileFunctions.skasujPlik(inFile, false);
                fileFunctions.skasujPlik(outFile, false);
                fileFunctions.konfigStr = konfigZapamietany;
                fileFunctions.zapiszKonfig();
                if (zamykanieNiedozwolone)
                {
                    UstawieniePozostawiacOtwartyPortSzeregowy(false); // otwarcie go powoduje przelaczenie na te
                    UstawieniePozostawiacOtwartyPortSzeregowy(true); // ustawienia protokolu Elzab 
                }
            }
        }

        public static String wartoscLicznikow = "";

        /// <summary>
        /// Plain holder of numeric limits; each field is a public int that starts at 0 until the
        /// caller sets it.
        /// </summary>
        public class staleDlaKasOnline
        {
            public int maksymalnyNumerLiniiNaglowkaZawierajacejNazwe;
            public int maksymalnaLacznaDlugoscLiniiNaglowkaZawierajacychNazwe;
            public int maksymalnaDlugoscNazwyUlicy;
            public int maksymalnaDlugoscNumeruBudynku;
            public int maksymalnaDlugoscNumeruLokalu;
            public int maksymalnaDlugoscKoduPocztowego;
            public int maksymalnaDlugoscNazwyMiejscowosci;
            public int maksymalnaDlugoscNazwyUrzeduPocztowego;
            public int maksymalnaDlugoscIndentyfikatoraCPU;
        }

        private enum TypJakPrzeksztalcicWielkoscLiter
        {
            ZostawicWielkoscLiterBezZmian = 0,
            ZamienicWszystkieLiteryNaMale = 1,
            ZamienicWszystkieLiteryNaDuze = 2,
            ZamienicPierwszaLitereNaMala = 3,
            ZamienicPierwszaLitereNaDuza = 4
        }

        /// <summary>
        /// Return codes of the library checked by name (constants.errCodes: 62 the serial port
        /// cannot be opened, 25 the command is not available in this program version of the device).
        /// </summary>
        private enum error
        {
            ok = 0,
            errInterfejsNieObslugiwany = 25,
            errPortBusy = 62
        }

        /// <summary>
        /// Electronic copy printout kinds: the Z filter of DPC/dPC (ZA to ZE, the ranges ZF/ZH/ZJ, none
        /// for standard), numbered as in drukujKopieWgDatNumerow.
        /// </summary>
        private enum typyWydrukowKopii : byte
        {
            paragon = 0,
            fiskalny = 1,
            potwierdzenie = 2,
            przyjecieNaMagazyn = 3,
            wydanieZMagazynu = 4,
            nieobrotowy = 5,
            fBON = 6,
            niefiskalny = 7,
            standard = 10
        }

        /// <summary>
        /// Range kind of the electronic copy commands: 0, dates, sends Y with A/B; any other value,
        /// numbers, sends Y with C/D.
        /// </summary>
        private enum odczytDaty : byte
        {
            daty = 0
        }

        /// <summary>
        /// SQR counter read with the daily report data: type 3 answers the receipt (J) and
        /// invoice (B) counts.
        /// </summary>
        private enum odpowiedziRaportu
        {
            dane = 3
        }

        public static volatile bool koniecParagonu = false;
        public static volatile bool wydrukowano1Linie = false;
        public static volatile bool wszystkieLinie = false;
        public static int typParagon = 1;
        public static int typFaktura = 0;
    }

    /// <summary>
    /// One directory entry decoded from the hex K answer of fRD. infooPlikach treats an empty nazwa
    /// as the end of the listing and a rozmiar of 0 as an entry to skip.
    /// </summary>
    public class infoOpliku
    {
        public long rozmiar;
        public DateTime dataCzasModyfikacji;
        public byte atrybut;

        /// <summary>
        /// Formats the modification time as zero-padded day.month, a four-digit year and
        /// hour:minute; seconds are dropped.
        /// </summary>
        public String dataModyfikacjSimple()
        {
            return String.Format("{0:00}.{1:00}.{2:0000}, {3:00}:{4:00}",
                dataCzasModyfikacji.Day, dataCzasModyfikacji.Month, dataCzasModyfikacji.Year,
                dataCzasModyfikacji.Hour, dataCzasModyfikacji.Minute);
        }

        public String data = "";
        public String czas = "";
        public String nazwa = "";

        /// <summary>
        /// dane is read by hex-character offset: 0-7 size, 8-11 packed date, 12-15 packed time,
        /// 18-43 first name of up to 13 bytes, and 52 onward an optional second name. Offsets 16-17
        /// and 44-51 are not read, and dane needs at least 44 characters.
        /// </summary>
        public infoOpliku(String dane)
        {
            long r1 = Convert.ToInt32(dane.Substring(0, 2), 16);
            long r2 = Convert.ToInt32(dane.Substring(2, 2), 16);
            long r3 = Convert.ToInt32(dane.Substring(4, 2), 16);
            long r4 = Convert.ToInt32(dane.Substring(6, 2), 16);
            // Size is big-endian over four bytes; for example, 0000012C gives 1 << 8 plus 0x2C,
            // which is 256 + 44 = 300.
            rozmiar = (r1 << 24) + (r2 << 16) + (r3 << 8) + r4;
            String nazwaL = dane.Substring(18, 26);
            // i advances by two, so each hex pair becomes one character, and a 00 byte ends the
            // name early.
            for (int i = 0; i < nazwaL.Length && i < 26; i++, i++)
            {
                Char c = (char)Convert.ToInt16(nazwaL.Substring(i, 2), 16);
                if (c == 0)
                    break;
                nazwa += c.ToString();
            }
            // czasami w dwoch miejscach jest nazwa pliku
            String nazwaL2 = "";
            // A non-empty second name replaces the first. Its bytes are mapped through
            // Utils.lat2win, while the first name's bytes are used as they are.
            if (dane.Length > 52)
            {
                nazwaL = dane.Substring(52);
                for (int i = 0; i < nazwaL.Length; i++, i++)
                {
                    Char c = (char)Convert.ToInt16(nazwaL.Substring(i, 2), 16);
                    if (c == 0)
                        break;
                    nazwaL2 += Utils.lat2win((byte)c).ToString();
                }
                if (nazwaL2.Length > 0)
                    nazwa = nazwaL2;
            }
            // Unnamed entries stop here, leaving data, czas and dataCzasModyfikacji at their
            // defaults and writing no log line.
            if (nazwa.Length == 0)
                return;
            data = dane.Substring(8, 4);
            long k = Convert.ToInt32(data, 16);
            // The 16-bit date holds years since 1980 in bits 9-15 (mask 0xFE00), the month in bits
            // 5-8 (0x1E0) and the day in bits 0-4 (0x1F).
            long rok = k & 65024;
            rok >>= 9;
            rok += 1980;
            long miesiac = k & 480;
            miesiac >>= 5;
            long dzien = k & 31;
            czas = dane.Substring(12, 4);
            k = Convert.ToInt32(czas, 16);
            // The time holds the hour in bits 11-15 (0xF800), the minute in bits 5-10 (0x7E0) and
            // two-second units in bits 0-4. For example, 0x1234 gives hour 2, minute 17 and second
            // 2 × 20 = 40.
            long godzina = k & 63488;
            godzina >>= 11;
            long minuta = k & 2016;
            minuta >>= 5;
            long sekunda = 2 * (k & 31);
            try
            {
                // Impossible values, such as month 0 or 13 or day 0, make the DateTime constructor
                // throw, and the current time is stored instead.
                dataCzasModyfikacji = new DateTime((int)rok, (int)miesiac, (int)dzien, (int)godzina, (int)minuta, (int)sekunda);
            }
            catch { dataCzasModyfikacji = DateTime.Now; }
            fileFunctions.loguj("zwrócono plik: " + nazwa + "/rozmiar=" + rozmiar.ToString());
        }
    }
}
