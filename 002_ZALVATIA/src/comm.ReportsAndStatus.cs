/*
 * Sends report, status and printout commands to the connected fiscal device and turns its replies
 * into results kept in shared static fields. Each public method follows the same cycle: make two
 * temporary files, write a command into the first with zapiszRozkaz, run it through funkcja (which
 * stores its code in errorCode and the reply in the second file), read fields from the reply, and
 * delete both files in a finally block. Callers read their results from shared fields such as
 * wyjscieRaportu, wartoscStatusu and errorCode, so each call's result must be read before the next
 * call replaces it. The long-running report methods clear opEnd while they work and set it again
 * when they finish. Periodic reports in settlement mode need ustawRozliczeniowy to be called
 * first, because it sets the password and data fields that those methods send.
 */
using System;
using System.IO;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System.Threading;

namespace ZALVATIA {
    public static partial class comm {

        #region reportParamzero
        /// <summary>
        /// Method to print a report without parameters
        /// </summary>
        /// <param name="typRaportu">
        /// Type of print report:
        /// 3 - periodic fiscal report from the interval
        /// 4 - fiscal reports concluding the change
        /// 2 - report in the state of work and some data about the state of the report and daily
        /// 21 - daily report
        /// </param>
        /// <param name="cel">
        /// The destination of what is supposed to be the result of the report:
        /// 0 - print (only locally)
        /// 1 - save file FM
        /// 4 - File only locally (no text printing) (only K10 and K2PAY, error 735 for Zeta T10)
        /// 5 - File and text print locally (only K10 and K2PAY, error 735 for Zeta T10)
        /// </param>
        /// <param name="parametryzmiany">- an array of string where is value equal to I do not print at all (the rest of the empty array) or "if value is equal nie - do not print anything but save to file FM, if anything else is not saved"</param>
        public static Boolean drukujRaport(int typRaportu, char cel, params String[] parametryzmiany) {
            // opEnd stays false for the whole call and is set back to true in the finally block,
            // except in the case below.
            opEnd = false;
            Boolean PozostawiacOtwartyPort = true;
            // When the target is '2' and the first parameter is "nie", opEnd is left false on
            // exit. factoryNumber calls this method that way.
            if (cel == '2' && parametryzmiany != null && parametryzmiany.Length > 0 && "nie".Equals(parametryzmiany[0])) {
                PozostawiacOtwartyPort = false;
            }
            string plikIO = "", wynik = "";

            try {
                // The port-keep-open setting is first turned off and then turned on again only if
                // the connect options ask for it. The finally block applies the same option again
                // after the command.
                UstawieniePozostawiacOtwartyPortSzeregowy(false);
                
                if (connectDialog.opcje.nieZamykajPortu) {
                    UstawieniePozostawiacOtwartyPortSzeregowy(true);
                }
                // The device timeout is raised for the report. It uses timeoutBeata for typK2Pay
                // devices and c_raportZamkniecieZmiany for all others. The finally block restores
                // timeout.
                if (podlaczonaDrukarka.typDrukarki == typK2Pay) {
                    fileFunctions.zapiszKonfig(timeoutBeata);
                }
                else
                    fileFunctions.zapiszKonfig(c_raportZamkniecieZmiany);

                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();

                string temp_hash = "";

                // For the shift-closing report, parametryzmiany must hold at least three entries.
                // They are joined as fields A, B and C, with the record separator U+001E between
                // them, inside an O field. Other report types send an empty third argument.
                if (typRaportu == c_raportZamkniecieZmiany)
                    temp_hash = "OA" + parametryzmiany[0] + "\u001EB" + parametryzmiany[1] + "\u001EC" + parametryzmiany[2];

                // On online devices with target '2', the lowercase command name rRP is sent
                // instead of RRP.
                if (tojestDrukarkaOnline() && cel == '2') {
                    zapiszRozkaz(plikIO, "rRP", new string[] { "I" + typRaportu, "J" + cel, temp_hash });
                }
                else {
                    zapiszRozkaz(plikIO, "RRP", new string[] { "I" + typRaportu, "J" + cel, temp_hash });
                }
                errorCode = funkcja(plikIO, wynik);

                // Only a successful command updates wyjscieRaportu. An online device with a target
                // other than '2' returns true without touching it, so the field keeps the previous
                // report's text.
                if (errorCode == 0) {
                    if (tojestDrukarkaOnline()) {
                        if (cel == '2') {
                            // Field P of the reply holds a path on the device. Only the part after
                            // the last backslash is kept, so "dir\\name" becomes "name". If there
                            // is no backslash, LastIndexOf returns -1 and the whole string is
                            // kept.
                            String sciezka = fileFunctions.pobierzWartoscKodu(wynik, 'P').TrimEnd();
                            // The device file system must be mounted before its size or contents
                            // can be read. The inner finally unmounts it even when one of the
                            // reads fails.
                            if (!zamontowanieSystemuPlikow(false))
                                return false;
                            sciezka = sciezka.Substring(sciezka.LastIndexOf('\\') + 1);
                            try {
                                long wielkoscPliku = 0;
                                if (!odczytWielkosciPliku(sciezka, ref wielkoscPliku))
                                    return false;
                                // The buffer is sized from the reported file length. The bytes are
                                // then decoded with code page 852.
                                byte[] plikZKasy = new byte[wielkoscPliku];
                                if (!odczytPlikuZKartyKasy(sciezka, ref plikZKasy))
                                    return false;
                                wyjscieRaportu = System.Text.Encoding.GetEncoding("cp852").GetString(plikZKasy);
                                return true;
                            } finally { odmontowanieSystemuPlikow(); }
                        }
                    }
                    else {
                        // Offline devices return the report text in the reply itself, and
                        // pobierzWartoscH extracts it.
                        wyjscieRaportu = fileFunctions.pobierzWartoscH(wynik);
                    }
                }
                return errorCode == 0;
            } finally {
                if (connectDialog.opcje.nieZamykajPortu)
                    UstawieniePozostawiacOtwartyPortSzeregowy(true);
                fileFunctions.zapiszKonfig(timeout);
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
                if (PozostawiacOtwartyPort)
                    opEnd = true;
            }
        }

        
        #endregion

        /// <summary>
        /// Reprints a stored electronic receipt through RRP with target J1. The report kind is I17
        /// when a QR code is wanted and I14 otherwise.
        /// </summary>
        public static bool drukujZaleglyDokumentEParagon(int numerRaportu, int numerParagonu, bool kodQR) {
            string plikIO = "", wynik = "";
            try {
                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();

                string temp_hash = "";

                // The report and receipt numbers are sent only when both are positive. Otherwise
                // the O field is empty and the device chooses the document itself.
                if (numerRaportu > 0 && numerParagonu > 0)
                    temp_hash = "OA" + numerRaportu + "\u001EB" + numerParagonu;

                if (kodQR) {
                    zapiszRozkaz(plikIO, "RRP", new string[] { "I17", "J1", temp_hash });
                } else {
                    zapiszRozkaz(plikIO, "RRP", new string[] { "I14", "J1", temp_hash });
                }

                errorCode = funkcja(plikIO, wynik);

                return errorCode == 0;
            } finally {
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
            }

        }

        /// <summary>
        /// odczytuje linkę do (nie)paragonu z danego paragonu - jeżeli 'numerParagonu == 0' to wyciaga link do ostatniego paragonu
        /// </summary>
        public static bool pobierzLinkuDoEParagonu(int numerRaportu, int numerParagonu, ref string link) {
            // On success, field A of the reply is copied into link. On failure, link is left
            // unchanged.
            string plikIO = "", wynik = "";
            try {
                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();

                string temp_hash = "";

                // The field order here is receipt number first (A), then report number (B),
                // separated by U+001D. This differs from the O field in
                // drukujZaleglyDokumentEParagon, which puts the report first and uses U+001E. If
                // either number is zero, no numbers are sent.
                if (numerRaportu > 0 && numerParagonu > 0)
                    temp_hash = "A" + numerParagonu + "\u001DB" + numerRaportu;

                zapiszRozkaz(plikIO, "dER", new string[] { temp_hash });

                errorCode = funkcja(plikIO, wynik);

                if (errorCode == 0) {
                    link = fileFunctions.pobierzWartoscKodu(wynik, 'A');
                }
                return errorCode == 0;
            } finally {
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
            }
        }

        /// <summary>
        /// Odczytaj status dostarczenia do protokołu SP raportu lub paragonu dla ostatniego raportu lub paragonu - raport i paragon można mit na odmiane
        /// </summary>
        public static bool odczytStatusuDostarczeniaParagonuDoSP(ref string raport, ref string paragon) {
            string plikIO = "", wynik = "";
            try {
                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();

                // YJR with argument A asks for the delivery status. The reply is a single value
                // holding frames separated by U+001E.
                zapiszRozkaz(plikIO, "YJR", new string[] { "A" });

                errorCode = funkcja(plikIO, wynik);

                if (errorCode == 0) {
                    // The first character of the trimmed value is dropped before splitting. A
                    // frame starting with A goes to paragon and one starting with B goes to
                    // raport. Any other frame is ignored, and an output that receives no frame
                    // keeps its previous value.
                    foreach (string frame in fileFunctions.pobierzWartosc1(wynik).Trim().Substring(1).Split('\x1e')) {
                        if (frame.StartsWith("A")) {
                            paragon = frame.Substring(1);
                        } else if (frame.StartsWith("B")) {
                            raport = frame.Substring(1);
                        }
                    }
                }

                return errorCode == 0;
            }
            finally {
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
            }
        }
        /// <summary>
        /// True only for online devices whose firmware version number parses to 2 or more.
        /// Int32.Parse throws if numerWersjiFirmware is not a plain integer.
        /// </summary>
        public static bool toJestDrukarkaZEparagonem() {
            return tojestDrukarkaOnline() && !(Int32.Parse(podlaczonaDrukarka.numerWersjiFirmware) < 2);
        }
        #region FactoryNumber
        /// <summary>
        /// Metoda do odczytu numeru fabrycznego i daty fiskalizacji
        /// </summary>
        public static bool factoryNumber(ref String numer, ref String dataFiskalizacji) {

            // Runs report 4 to target '2' with "nie", so the report text ends up in
            // wyjscieRaportu. It then scans that text line by line, case-insensitively.
            if (comm.drukujRaport(4, '2', "nie")) {
                // We are looking in the report data for the value of the supplied due to the printers to which you may be to print 
                // data in one line separated by a comma or a few different lines
                foreach (string line in wyjscieRaportu.Split('\n')){
                    // Every non-digit character is removed, so a line like "Numer fabryczny: AB
                    // 123" gives "123". If several lines match, the last one wins. An output whose
                    // label is not found keeps its previous value.
                    if (line.ToUpper().Contains("NUMER FABRYCZNY"))
                        numer = System.Text.RegularExpressions.Regex.Replace(line, "[^0-9]", ""); // We are also looking for the numbers down the line,
                        // because it is possible comes pieces of text
                    else if (line.ToUpper().Contains("FISKALIZACJA"))
                        dataFiskalizacji = System.Text.RegularExpressions.Regex.Replace(line, "[^0-9]", ""); // because of the tag report is the date
                        
                }
                return true;
            }
            return false;
        }

        #endregion
        #region PrintReport
        public static void ustawRozliczeniowy(string numerUnikatowy, string dataDruk) {
            // Builds a four-character password. Each character is the sum of the codes of two
            // adjacent input characters. For "12345678", '1'(49)+'2'(50)=99 gives 'c', then 3+4
            // gives 'g', 5+6 gives 'k' and 7+8 gives 'o'. The input must have at least eight
            // characters. The dataDruk argument is stored in data.
            password = "" + (char)(numerUnikatowy[0] + numerUnikatowy[1]) + (char)(numerUnikatowy[2] + numerUnikatowy[3]) + (char)(numerUnikatowy[4] + numerUnikatowy[5]) + (char)(numerUnikatowy[6] + numerUnikatowy[7]);
            data = dataDruk;
        }

        /// <summary>
        /// Asks for a monthly periodic report for the month in datad, sent in field F as FB plus
        /// datad. With typKasaWirtualnaAndroid3 the command is rPR, otherwise RPP.
        /// </summary>
        public static bool raportMiesieczny(byte typ, String datad, Boolean rozliczeniowy) {
            opEnd = false;
            string plikIO = "", wynik = "";
            try {
                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();
                
                while (true) {
                    // In settlement mode the report kind is forced to E8 for r_okresowyskrocony
                    // and to E2 for every other typ. Field G then carries the password and data
                    // set by ustawRozliczeniowy. Otherwise typ is sent as it is.
                    if (rozliczeniowy)
                        if (typ == r_okresowyskrocony)
                            zapiszRozkaz(plikIO, podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ? "rPR" : "RPP", new string[] { "E8", "FB" + datad, "GA" + password + "\u001EB" + data });
                        else
                            zapiszRozkaz(plikIO, podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ? "rPR" : "RPP", new string[] { "E2", "FB" + datad, "GA" + password + "\u001EB" + data });
                    else
                        zapiszRozkaz(plikIO, podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ? "rPR" : "RPP", new string[] { "E" + typ, "FB" + datad });

                    errorCode = funkcja(plikIO, wynik);
                    fileFunctions.loguj("Błąd raportu rozliczeniowego = " + errorCode);
                    if (errorCode == 0) // jeżeli raport poszedł, to czytamy co było
                        break;
                    // After a failure, the last entry of constants.plikRaportu decides what
                    // happens next. Code 735 waits one second and resends. There is no limit on
                    // attempts, so the loop repeats for as long as 735 keeps coming back. Any
                    // other code, or a list that cannot be read or parsed, ends the loop with the
                    // failing errorCode.
                    List<string> statusy = fileFunctions.pobierzWszystkie(constants.plikRaportu);
                    try {
                        if (Int32.Parse(statusy[statusy.Count - 1]) == 735) { // jeżeli jest nas kodem 735 (Za mały bufor na wynik lub brak wyniku dla komendy raportu rozliczeniowego miesięcznego) to jeszcze raz sobie próbujemy (w nadzieije że karta poszła w cug)
                            Thread.Sleep(1000);
                        }
                        else break; // w przeciwnym przypadku wychodzimy z pętli
                    } catch { break; } // jeżeli coś poszło nie tak, to wychodzimy z pętli
                }
               
                // On virtual devices the report is a file on the device. pobierzPlik copies it
                // into wyjscieRaportu, and its result becomes the return value.
                if (errorCode == 0 && podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3) {
                    return pobierzPlik(fileFunctions.pobierzWartoscKodu(wynik, 'P'));//Pobieramy plik na tablet
                }
                
                return errorCode == 0;
            }
            finally {
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Same flow as raportMiesieczny, but the month is worked out here instead of passed in.
        /// </summary>
        public static bool raportPoprzedniMiesiac(byte typ, Boolean rozliczeniowy) {
            opEnd = false;
            string plikIO = "", wynik = "";
            try {
                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();

                DateTime today = DateTime.Today;
                // AddMonths handles the year boundary, so January becomes December of the previous
                // year. Year and month are passed through constants.correctData and joined into
                // the FB field.
                today = today.AddMonths(-1);	// tak trzeba zapis format YYYYMM

                while (true) {
                    if (rozliczeniowy)
                        if (typ == r_okresowyskrocony)
                            zapiszRozkaz(plikIO, podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ? "rPR" : "RPP", new string[] { "E8", "FB" + constants.correctData(today.Year) + constants.correctData(today.Month), "GA" + password + "\u001EB" + data });
                        else
                            zapiszRozkaz(plikIO, podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ? "rPR" : "RPP", new string[] { "E2", "FB" + constants.correctData(today.Year) + constants.correctData(today.Month), "GA" + password + "\u001EB" + data });
                    else
                        zapiszRozkaz(plikIO, podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ? "rPR" : "RPP", new string[] { "E" + typ, "FB" + constants.correctData(today.Year) + constants.correctData(today.Month) });

                    errorCode = funkcja(plikIO, wynik);
                    fileFunctions.loguj("Błąd raportu rozliczeniowego = " + errorCode);
                    if (errorCode == 0) // jeżeli raport poszedł, to czytamy co było
                        break;
                    List<string> statusy = fileFunctions.pobierzWszystkie(constants.plikRaportu);
                    try {
                        if (Int32.Parse(statusy[statusy.Count - 1]) == 735) { // jeżeli jest nas kodem 735 (Za mały bufor na wynik lub brak wyniku dla komendy raportu rozliczeniowego miesięcznego) to jeszcze raz sobie próbujemy (w nadzieije że karta poszła w cug)
                            Thread.Sleep(1000);
                        } else break; // w przeciwnym przypadku wychodzimy z pętli
                    } catch { break; } // jeżeli coś poszło nie tak, to wychodzimy z pętli
                }

                if (errorCode == 0 && podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3) {
                    return pobierzPlik(fileFunctions.pobierzWartoscKodu(wynik, 'P'));//Pobieramy plik na tablet
                }

                return errorCode == 0;
            }
            finally {
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
                opEnd = true;
            }
        }
        /// <summary>
        /// Date-range variant. Field F carries FE with the start date, then U+001E and F with the
        /// end date.
        /// </summary>
        public static bool raportOkresowyWgDat(byte typ, String dataOd, String dataDo, Boolean rozliczeniowy) {
            opEnd = false;
            string plikIO = "", wynik = "";
            try {
                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();

                while (true) {
                    if (rozliczeniowy)
                        if (typ == r_okresowyskrocony)
                            zapiszRozkaz(plikIO, podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ? "rPR" : "RPP", new string[] { "E8", "FE" + dataOd + "\u001EF" + dataDo, "GA" + password + "\u001EB" + data });
                        else
                            zapiszRozkaz(plikIO, podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ? "rPR" : "RPP", new string[] { "E2", "FE" + dataOd + "\u001EF" + dataDo, "GA" + password + "\u001EB" + data });
                    else
                        zapiszRozkaz(plikIO, podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ? "rPR" : "RPP", new string[] { "E" + typ, "FE" + dataOd + "\u001EF" + dataDo });

                    // The timeout is set on every attempt: timeoutBeata for typK2Pay, otherwise
                    // 20. The finally block restores timeout.
                    if (podlaczonaDrukarka.typDrukarki == typK2Pay) {
                        fileFunctions.zapiszKonfig(timeoutBeata);
                    } else
                        fileFunctions.zapiszKonfig(20);

                    errorCode = funkcja(plikIO, wynik);
                    fileFunctions.loguj("Błąd raportu rozliczeniowego = " + errorCode);
                    if (errorCode == 0) // jeżeli raport poszedł, to czytamy co było
                        break;
                    List<string> statusy = fileFunctions.pobierzWszystkie(constants.plikRaportu);
                    try {
                        if (Int32.Parse(statusy[statusy.Count - 1]) == 735) { // jeżeli jest nas kodem 735 (Za mały bufor na wynik lub brak wyniku dla komendy raportu rozliczeniowego miesięcznego) to jeszcze raz sobie próbujemy (w nadzieije że karta poszła w cug)
                            Thread.Sleep(1000);
                        } else break; // w przeciwnym przypadku wychodzimy z pętli
                    } catch { break; } // jeżeli coś poszło nie tak, to wychodzimy z pętli
                }

                if (errorCode == 0 && podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3) {
                    return pobierzPlik(fileFunctions.pobierzWartoscKodu(wynik, 'P'));//Pobieramy plik na tablet
                }

                return errorCode == 0;
            }
            finally {
                fileFunctions.zapiszKonfig(timeout);
            	fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
                opEnd = true;
            }
        }
        /// <summary>
        /// Number-range variant. Field F carries FC with the first number, then U+001E and D with
        /// the last number. Timeout handling matches raportOkresowyWgDat.
        /// </summary>
        public static bool raportOkresowyWgNumerow(byte typ, String numerOd, String numerDo, Boolean rozliczeniowy) {
            opEnd = false;
            string plikIO = "", wynik = "";
            try {
                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();

                while (true) {
                    if (rozliczeniowy)
                        if (typ == r_okresowyskrocony)
                            zapiszRozkaz(plikIO, podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ? "rPR" : "RPP", new string[] { "E8", "FC" + numerOd + "\u001ED" + numerDo, "GA" + password + "\u001EB" + data });
                        else
                            zapiszRozkaz(plikIO, podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ? "rPR" : "RPP", new string[] { "E2", "FC" + numerOd + "\u001ED" + numerDo, "GA" + password + "\u001EB" + data });
                    else
                        zapiszRozkaz(plikIO, podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ? "rPR" : "RPP", new string[] { "E" + typ, "FC" + numerOd + "\u001ED" + numerDo });

                    if (podlaczonaDrukarka.typDrukarki == typK2Pay) {
                        fileFunctions.zapiszKonfig(timeoutBeata);
                    } else
                        fileFunctions.zapiszKonfig(20);

                    errorCode = funkcja(plikIO, wynik);
                    fileFunctions.loguj("Błąd raportu wg numerow = " + errorCode);
                    if (errorCode == 0) // jeżeli raport poszedł, to czytamy co było
                        break;
                    List<string> statusy = fileFunctions.pobierzWszystkie(constants.plikRaportu);
                    try {
                        if (Int32.Parse(statusy[statusy.Count - 1]) == 735) { // jeżeli jest nas kodem 735 (Za mały bufor na wynik lub brak wyniku dla komendy raportu rozliczeniowego miesięcznego) to jeszcze raz sobie próbujemy (w nadzieije że karta poszła w cug)
                            Thread.Sleep(1000);
                        } else break; // w przeciwnym przypadku wychodzimy z pętli
                    } catch { break; } // jeżeli coś poszło nie tak, to wychodzimy z pętli
                }

                if (errorCode == 0 && podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3) {
                    return pobierzPlik(fileFunctions.pobierzWartoscKodu(wynik, 'P'));//Pobieramy plik na tablet
                }

                return errorCode == 0;
            }
            finally {
                fileFunctions.zapiszKonfig(timeout);
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
                opEnd = true;
            }
        }
        /// <summary>
        /// Whole-history variant. Field F is just FA, with no range.
        /// </summary>
        public static bool raportOkresowyCalosci(byte typ, Boolean rozliczeniowy) {
            opEnd = false;
            string plikIO = "", wynik = "";
            try {
                // Without T10 tunnelling, the port is set not to stay open and the timeout is
                // raised to 30 before the report. The finally block restores timeout either way.
                if (!connectDialog.opcje.tunelowaniePolaczeniaT10) {
                    UstawieniePozostawiacOtwartyPortSzeregowy(false);
                    fileFunctions.zapiszKonfig(30); 
                }
                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();

                while (true) {
                    if (rozliczeniowy)
                        if (typ == r_okresowyskrocony)
                            zapiszRozkaz(plikIO, podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ? "rPR" : "RPP", new string[] { "E8", "FA", "GA" + password + "\u001EB" + data});
                        else
                            zapiszRozkaz(plikIO, podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ? "rPR" : "RPP", new string[] { "E2", "FA", "GA" + password + "\u001EB" + data });
                    else
                        zapiszRozkaz(plikIO, podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ? "rPR" : "RPP", new string[] { "E" + typ, "FA" });

                    errorCode = funkcja(plikIO, wynik);
                    fileFunctions.loguj("Błąd raportu rozliczeniowego = " + errorCode);
                    if (errorCode == 0) // jeżeli raport poszedł, to czytamy co było
                        break;
                    List<string> statusy = fileFunctions.pobierzWszystkie(constants.plikRaportu);
                    try {
                        if (Int32.Parse(statusy[statusy.Count - 1]) == 735) { // jeżeli jest nas kodem 735 (Za mały bufor na wynik lub brak wyniku dla komendy raportu rozliczeniowego miesięcznego) to jeszcze raz sobie próbujemy (w nadzieije że karta poszła w cug)
                            Thread.Sleep(1000);
                        } else break; // w przeciwnym przypadku wychodzimy z pętli
                    } catch { break; } // jeżeli coś poszło nie tak, to wychodzimy z pętli
                }
                
                if (errorCode == 0 && podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3) {
                    return pobierzPlik(fileFunctions.pobierzWartoscKodu(wynik, 'P'));//Pobieramy plik na tablet
                }

                return errorCode == 0;
            }
            finally {
                fileFunctions.zapiszKonfig(timeout);
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Mounts the device file system, reads the named file (only the part after the last
        /// backslash is used), decodes it with code page 852 into wyjscieRaportu, and always
        /// unmounts. It returns false if the mount, the size read or the content read fails.
        /// </summary>
        private static bool pobierzPlik(string sciezka) {
            if (!zamontowanieSystemuPlikow(false))
                return false;

            sciezka = sciezka.Substring(sciezka.LastIndexOf('\\') + 1);
            try {
                long wielkoscPliku = 0;
                if (!odczytWielkosciPliku(sciezka, ref wielkoscPliku))
                    return false;
                byte[] plikZKasy = new byte[wielkoscPliku];
                if (!odczytPlikuZKartyKasy(sciezka, ref plikZKasy))
                    return false;
                wyjscieRaportu = System.Text.Encoding.GetEncoding("cp852").GetString(plikZKasy);
                return true;
            }
            finally { odmontowanieSystemuPlikow(); }
        }

        #endregion

        #region Status Bytes
        ////////////////////////////////////////////////////////////////////////
        ///////////////////////////STATUS BYTES/////////////////////////////////
        ////////////////////////////////////////////////////////////////////////
        public static Boolean getStatusByte(byte numerBajtu) {
            // Unlike the other methods, the temporary files are created before the try block.
            string plikIO = fileFunctions.plikTymczasowy();
            string wynik = fileFunctions.plikTymczasowy();
            try {
                // YSR asks for the status byte numbered numerBajtu, sent in field R.
                zapiszRozkaz(plikIO, "YSR", new string[] { "R" + numerBajtu });

                errorCode = funkcja(plikIO, wynik);

                if (errorCode == 0) {
                    string bajtStatusu = fileFunctions.pobierzWartosc1(wynik);
                    fileFunctions.loguj("Status " + numerBajtu + "=" + bajtStatusu);
                    // The hex text after the first 'B' is parsed into wartoscStatusu, so "1C"
                    // gives 28, which means bits 2, 3 and 4 are set. If there is no 'B', IndexOf
                    // returns -1 and the whole value is parsed. On failure wartoscStatusu keeps
                    // its old value.
                    wartoscStatusu = Convert.ToUInt32(bajtStatusu.Substring(bajtStatusu.IndexOf('B') + 1), 16);
                } else
                    fileFunctions.loguj("Błąd odczytu statusu " + numerBajtu + "=" + errorCode);
                return errorCode == 0;
            } finally {
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
            }
        }

        public static Boolean sprawdzTylkoOdczyt() {
            //Sprawdzamy czy można drukować
            if (getStatusByte(6)) {
                // tylkoOdczyt is true when bit 2 of status byte 6 is clear. If the read fails, the
                // flag keeps its previous value. The return value reflects errorCode from the
                // read.
                tylkoOdczyt = (wartoscStatusu & (1 << 2)) == 0;
            }
            return errorCode == 0;
        }
        public static Boolean sprawdzfiskalna() {
            //Sprawdzamy użytkownika
            if (getStatusByte(6)) {
                // kasaFiskalna is true when bit 3 of status byte 6 is clear.
                kasaFiskalna = (wartoscStatusu & (1 << 3)) == 0;
            }
            return errorCode == 0;
        } // byte 6
        public static Boolean zworaSerwisowa() {
            if (getStatusByte(3)) {
                // zworaSerw is true when bit 3 of status byte 3 is set.
                zworaSerw = (wartoscStatusu & (1 << 3)) != 0;
            }
            return errorCode == 0;
        } // byte 3

        public static Boolean sprawdzTrwaWydruk() {
            // All printer flags are cleared first, so a failed status read leaves every flag
            // false.
            kasaDrukuje = false;
            skonczylSiePapier = false;
            podniesionaGlowica = false;
            awariaDrukarki = false;
            brakPapieru = false;
            wydrukPrzerwanyPrzezUzytkownika = false;
            if (getStatusByte(2)) {
                //Sprawdzamy drukarke
                kasaDrukuje = (wartoscStatusu & (1 << 0)) != 0;
                // Bits of status byte 2: bit 0 is printing, bit 1 brakPapieru, bit 2 failure, bit
                // 3 paper ended, bit 4 head raised, and bit 8 (value 256) printout stopped by the
                // user.
                skonczylSiePapier = (wartoscStatusu & (1 << 3)) != 0;
                podniesionaGlowica = (wartoscStatusu & (1 << 4)) != 0;
                awariaDrukarki = (wartoscStatusu & (1 << 2)) != 0;
                brakPapieru = (wartoscStatusu & (1 << 1)) != 0;
                wydrukPrzerwanyPrzezUzytkownika = (wartoscStatusu & (1 << 8)) != 0;
            }
            return errorCode == 0;
        } // byte 2
        #endregion


        #region Wznaw wydruk, inicjuj karte, zamknij karte
        public static Boolean wznowWydruk() {
            string plikIO = "", wynik = "";
            try {
                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();
                // LCP is sent with no arguments.
                zapiszRozkaz(plikIO, "LCP");

                errorCode = funkcja(plikIO, wynik);
                return errorCode == 0;
            }
            finally {
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
            }
        }

        public static Boolean inicjowanieKartySD() {
            string plikIO = "", wynik = "";
            try {
                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();

                zapiszRozkaz(plikIO, "DCI");

                // An exception from creating the files or from the command is logged and returns
                // false. In that case errorCode keeps whatever value it had before.
                errorCode = funkcja(plikIO, wynik);
                return errorCode == 0;
            }
            catch (Exception e) {
                fileFunctions.loguj(e.ToString());
                return false;
            }
            finally {
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
            }
        }

        public static Boolean zamkniecieKartySD() {
            string plikIO = "", wynik = "";
            try {
                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();

                zapiszRozkaz(plikIO, "DCC");

                // DCC closes the card. Exceptions are handled the same way as in
                // inicjowanieKartySD.
                errorCode = funkcja(plikIO, wynik);
                return errorCode == 0;
            }
            catch (Exception e) {
                fileFunctions.loguj(e.ToString());
                return false;
            }
            finally {
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
            }
        }
        #endregion

        #region Column
        public static Boolean formatkaNiefiskalna(List<extraLine> linie) {
            opEnd = false;
            string plikIO = "", wynik = "";
            try {
                bylPierwszyBlad = false;
                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();
                // The printout is opened with RNP K, the formatted lines are appended to the same
                // command file, and everything is run as one call.
                zapiszRozkaz(plikIO, "RNP", new string[] { "K" });
                zapiszRozkazFormatki(2, linie, plikIO);
                int i = funkcja(plikIO, wynik);
                if (i != 0) {
                    // The first error's description is saved in pierwszyOpisBledu, and
                    // bylPierwszyBlad is set so callers can report it.
                    pierwszyOpisBledu = opisBledu("");
                    bylPierwszyBlad = true;
                }
                // i teraz mamy poprawność wydruku na danym DG z serwisu w wynik, a cała reszta i kończenie wydruku na DATA(M, itd), żeby nie zatrzymywało wydruku przy jakimś błędzie
                zapiszRozkaz(plikIO, "RNP", new string[] { "M" });
                // The closing RNP M is always sent, even after an error. Its own result is then
                // replaced by the body's code, so the return value reflects the lines, not the
                // closing step.
                errorCode = funkcja(plikIO, wynik);

                errorCode = i;

                return errorCode == 0;
            } finally {
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Sends only the closing RNP M. It can finish a non-fiscal printout left open.
        /// </summary>
        public static Boolean zakonczRozpoczetyWydrukNiefiskalny() {
            string plikIO = "", wynik = "";
            try {
                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();
                zapiszRozkaz(plikIO, "RNP", new string[] { "M" });
                errorCode = funkcja(plikIO, wynik);
                return errorCode == 0;
            }
            finally {
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
            }
        }

        public static Boolean wyswietlQR(string dane) {
            string plikIO = "", wynik = "";
            try {
                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();
                // The text is sent as field S of LQD without any length check.
                zapiszRozkaz(plikIO, "LQD", new string[] { "S" + dane });
                errorCode = funkcja(plikIO, wynik);
                return errorCode == 0;
            }
            finally {
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
            }
        }

        /// <summary>
        /// Truncates s to at most i characters, for example ("abcdef", 4) gives "abcd".
        /// </summary>
        private static string setMaxLine(string s, int i) {
            if (s.Length > i)
                return s.Substring(0, i);
            return s;
        }
        /// <summary>
        /// Generuj zgodna komende z otrzymanej formatki
        /// </summary>
        /// <param name="typ">1-paragon, 2-niefiskalny(raport), 3- dodatkowa linia paragonu</param>
        /// <param name="listaDodatkow">litsa z poszczególnymi linami pobranymi z xmla</param>
        private static void zapiszRozkazFormatki(int typ, List<extraLine> listaDodatkow, string nazwaPliku) {
            // Type 2 writes RNP commands with field prefix N. Every other type writes LAL with
            // prefix Q.
            string s = "LAL";
            string s1 = "Q";
            if (typ == 2) {
                s = "RNP";
                s1 = "N";
            }

            foreach (extraLine linia in listaDodatkow) {
                if (linia.typ == 0) {
                    // A type 0 line is tab-separated and needs at least six fields. Field 1 is the
                    // text, fields 2 and 3 are two flags, field 4 is a mode, and field 5 picks
                    // which generator's width limit applies.
                    string[] dane_lini = linia.dane.Split('\t');
                    string linia_bez_tabulacji = "";
                    
                    // Mode "1" trims the text and is sent to the device as "2".
                    if (dane_lini[4] == "1") {
                        dane_lini[1] = dane_lini[1].Trim();
                        dane_lini[4] = "2";
                    }

                    // Field 5 "0" uses the extended generator width, anything else the basic
                    // width. Field 2 "1" halves it, so a width of 40 cuts the text to 20
                    // characters.
                    if(dane_lini[5] == "0") {
                        if (dane_lini[2] == "0")
                            dane_lini[1] = setMaxLine(dane_lini[1], connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraRozszerzonego);
                        else
                            dane_lini[1] = setMaxLine(dane_lini[1], connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraRozszerzonego/2);
                    }
                    else {
                        if (dane_lini[2] == "0")
                            dane_lini[1] = setMaxLine(dane_lini[1], connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraPodstawowego);
                        else
                            dane_lini[1] = setMaxLine(dane_lini[1], connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraPodstawowego/2);
                    }
                    // The two flags pick the prefix: 0/0 gives A, 1/0 gives B, 0/1 gives C and 1/1
                    // gives D. Any other value leaves the text empty, so only the A field prefix
                    // is sent.
                    if (dane_lini[2] == "0" && dane_lini[3] == "0")
                        linia_bez_tabulacji = "A" + dane_lini[1];
                    else if (dane_lini[2] == "1" && dane_lini[3] == "0")
                        linia_bez_tabulacji = "B" + dane_lini[1];
                    else if (dane_lini[2] == "0" && dane_lini[3] == "1")
                        linia_bez_tabulacji = "C" + dane_lini[1];
                    else if (dane_lini[2] == "1" && dane_lini[3] == "1")
                        linia_bez_tabulacji = "D" + dane_lini[1];
                    // Each line is appended with zapiszRozkazExt, so the whole form ends up in one
                    // command file.
                    zapiszRozkazExt(nazwaPliku, s, new string[] { s1 + "A" + linia_bez_tabulacji + "\u001EC" + dane_lini[4] + "\u001ED" + dane_lini[5] });
                }
                else if (linia.typ == 1) // eksperymentalne (ale powinno dzialac na PDFX7)
                    zapiszRozkazExt(nazwaPliku, s, new string[] { s1 + "E" + linia.dane });
                else if (linia.typ == 2)
                    zapiszRozkazExt(nazwaPliku, s, new string[] { s1 + "F" + linia.dane });
                else if (linia.typ == 3 && !zetaLubD10())
                    zapiszRozkazExt(nazwaPliku, s, new string[] { s1 + "G" + linia.dane }); // teoretycznie powinno działać
            }
        }

        /// <summary>
        /// Metoda do odczytu wartości liczników kwotowych
        /// </summary>
        /// <param name="typ">0- wartość sprzedaży netto, >0- wartość sprzedaży brutto</param>
        /// <param name="wartosc">Odczytana wartość licznika</param>
        public static Boolean licznikiKwotowe(int typ, ref string wartosc) {
            string plikIO = "", wynik = "";
            try {
                plikIO = fileFunctions.plikTymczasowy();
                wynik = fileFunctions.plikTymczasowy();

                // SAR with field C set to typ selects the counter. On success, field D of the
                // reply is returned. On failure, wartosc is left unchanged.
                zapiszRozkaz(plikIO, "SAR", new string[] { "C" + typ });
                errorCode = funkcja(plikIO, wynik);
                if (errorCode == 0) {
                    wartosc = fileFunctions.pobierzWartoscKodu(wynik, 'D');
                }
                return errorCode == 0;
            } finally {
                fileFunctions.skasujPlik(plikIO, false);
                fileFunctions.skasujPlik(wynik, false);
            }
        }
        #endregion

        public static String maxNazwa(String nazwa) {
            // Names shorter than the basic generator width are returned as they are. Longer ones,
            // or ones exactly that long, are cut to the width, which leaves an exact-length name
            // unchanged.
            if (nazwa.Length < connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraPodstawowego)
                return nazwa;
            return nazwa.Substring(0, connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraPodstawowego);
        }

    }
}
