/*
 * Sends commands to a fiscal printer and reads its replies through pairs of temporary files. Each
 * device-command method creates an input and an output file, fills the input with zapiszRozkaz,
 * zapiszRozkazExt or raw bytes through zapiszRozkazPos, and runs it with funkcja, __SendCMD or
 * __PoSekwSt. It then parses letter-coded fields from the output and deletes both files in
 * finally. The cash-in and cash-out routines switch an interface's protocol to THERMAL and
 * temporarily replace the configuration string. They send a checksummed amount, then restore both
 * and read counters through stanKasy. The device-kind predicates group
 * podlaczonaDrukarka.typDrukarki values, and the device-command methods leave their status in the
 * shared errorCode field.
 */
using System;
using System.Collections.Generic;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.IO.Ports;
using System.Linq;


namespace ZALVATIA
{
    public static partial class comm
    {
        /// <summary>
        /// Records a cash-in (wplata true) or cash-out for online devices on LAN, handling
        /// interface slots B1, B2 and B3 together. It returns true only when every device step
        /// succeeds and stanKasy then reads the counters. Any exception is logged when
        /// MainWnd.logowanie is set and yields false, and finally undoes whatever configuration and
        /// protocol changes were already made.
        /// </summary>
        public static bool wplata_wyplataOnlineLAN(bool wplata, string nazwaZmiany, string kasjer, string kwota)
        {
            // Becomes true once zapiszKonfigPosnet has replaced the configuration; while it is
            // true, finally writes konfigStrZapamietana back and saves it.
            bool blokadaDukumentu = false;
            string inplik = "";
            string outplik = "";
            // Captured before any change so both the normal path and finally can return
            // fileFunctions.konfigStr to exactly this value.
            string konfigStrZapamietana = fileFunctions.konfigStr;
            // One slot per interface, B1 to B3 in that order. A slot stays null when its reply had
            // no 'D' field, and a null slot is neither switched to THERMAL nor restored.
            string[] protokoly = new string[3];
            // True from the moment a protocol may have been switched until the normal-path restore
            // has run; finally repeats the restore only while this is still true.
            bool potrzebaUstawienia = false;
            // Writes back each interface's original protocol with its D prefix.
            void przywrocProtokoly()
            {
                if (protokoly[0] != null)
                {
                    zapiszRozkaz(inplik, "YiW", new string[] { "A1", "B1", "D" + protokoly[0] }, null);
                }
                if (protokoly[1] != null)
                {
                    zapiszRozkazExt(inplik, "YiW", new string[] { "A1", "B2", "D" + protokoly[1] });
                }
                if (protokoly[2] != null)
                {
                    zapiszRozkazExt(inplik, "YiW", new string[] { "A1", "B3", "D" + protokoly[2] });
                }
                // All queued restore writes go out in a single call, and errorCode afterwards
                // reflects only this batch.
                errorCode = funkcja(inplik, outplik);
            }
            try
            {
                // Parsed only to validate the amount. A value that does not parse under the
                // current culture lands in the catch and returns false before any device command
                // is sent.
                double.Parse(kwota);
                bool ustawPozostawiacOtwartyPort = rejestr.odczytRejestru("nieZamykajPortu") == "1";

                // Created inside try so finally deletes them even when a later step throws; the
                // same two files carry every batch of this call.
                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();

                fileFunctions.loguj("wplata_wyplata online typ połączenia=" + connectDialog.typPolaczenia.ToString());
                // Queues protocol reads for B1, B2 and B3 into one input file that a single
                // funkcja call processes.
                zapiszRozkaz(inplik, "YiR", new string[] { "A1", "B1" }, null);
                zapiszRozkazExt(inplik, "YiR", new string[] { "A1", "B2" });
                zapiszRozkazExt(inplik, "YiR", new string[] { "A1", "B3" });
                errorCode = funkcja(inplik, outplik);
                if (errorCode != 0)
                {
                    return false;
                }

                // Replies are matched to slots by position, so reply i fills protokoly[i]. Each
                // reply is split on tabs and the first field starting with 'D' gives the protocol
                // without that letter; for example, a reply 'A1\tB2\tDTHERMAL' stores 'THERMAL'.
                List<string> odpowiedzi = fileFunctions.pobierzWszystkie(outplik);
                for (int i = 0; i < odpowiedzi.Count; i++)
                {
                    string[] pola = odpowiedzi[i].Split('\t');
                    foreach (string pole in pola)
                    {
                        if (pole.StartsWith("D"))
                        {
                            protokoly[i] = pole.Substring(1);
                            break;
                        }
                    }
                }

                // Set before any write so that a failure from here on still triggers the restore
                // in finally.
                potrzebaUstawienia = true;
                // podlaczonaDrukarka.numerWersji(1) decides between writing the fixed value
                // DATHERMAL and converting each saved protocol with zmienProtokolNaThermal.
                if (podlaczonaDrukarka.numerWersji(1))
                {
                    if (protokoly[0] != null)
                    {
                        zapiszRozkaz(inplik, "YiW", new string[] { "A1", "B1","DATHERMAL" },null);
                    }
                    if (protokoly[1] != null)
                    {
                        zapiszRozkazExt(inplik, "YiW", new string[] { "A1", "B2", "DATHERMAL" });
                    }
                    if (protokoly[2] != null)
                    {
                        zapiszRozkazExt(inplik, "YiW", new string[] { "A1", "B3", "DATHERMAL" });
                    }
                }
                else
                {
                    if (protokoly[0] != null)
                    {
                        zapiszRozkaz(inplik, "YiW", new string[] { "A1", "B1",zmienProtokolNaThermal(protokoly[0]) }, null);
                    }
                    if (protokoly[1] != null)
                    {
                        zapiszRozkazExt(inplik, "YiW", new string[] { "A1", "B2", zmienProtokolNaThermal(protokoly[1]) });
                    }
                    if (protokoly[2] != null)
                    {
                        zapiszRozkazExt(inplik, "YiW", new string[] { "A1", "B3", zmienProtokolNaThermal(protokoly[2]) });
                    }
                }

                errorCode = funkcja(inplik, outplik);
                // 0x40 is accepted alongside 0. Any other code aborts here, and finally restores
                // the protocols because potrzebaUstawienia is already true.
                if (errorCode != 0 && errorCode != 0x40)
                {
                    return false;
                }

                // Only on 0x40 is the serial keep-open setting turned off through
                // _UstawieniePozostawiacOtwartyPortSzeregowy before continuing.
                if (errorCode == 0x40)
                {
                    _UstawieniePozostawiacOtwartyPortSzeregowy(false);
                }

                // From this call on the configuration differs from konfigStrZapamietana, which is
                // why blokadaDukumentu is set immediately after.
                fileFunctions.zapiszKonfigPosnet();
                blokadaDukumentu = true;

                // Raw command in the 'XXh' byte notation, with two lines in one batch. It goes
                // through zapiszRozkazPos and __PoSekwSt rather than the field-based writer.
                string rozkazPosnet = "50h\t0\t5\t0\t31h:23h:65h:38h:38h\r\n$5Ch\t0\t0\t0\r\n";
                zapiszRozkazPos(inplik, rozkazPosnet);
                errorCode = __PoSekwSt(inplik, outplik);
                if (errorCode != 0)
                {
                    return false;
                }

                // Builds the payload: '#', then 'i' for cash-in or 'd' for cash-out, the amount
                // with any comma turned into a dot, and '/'. Optional cashier and shift names
                // follow, each ended by a carriage return. Example: wplata true, kwota '12,50',
                // kasjer 'K1', no shift gives '#i12.50/K1\r' before the checksum.
                string daneDoPodpisu = "#" + (wplata ? "i" : "d") + kwota.Replace(',', '.') + "/";
                if (!string.IsNullOrEmpty(kasjer))
                {
                    daneDoPodpisu += kasjer + '\r';
                }
                if (!string.IsNullOrEmpty(nazwaZmiany))
                {
                    daneDoPodpisu += nazwaZmiany + '\r';
                }
                // check works on the payload's bytes in constants.codePage. Its result is appended
                // to the string, so the length and bytes built below include it.
                byte[] dane = constants.codePage.GetBytes(daneDoPodpisu);
                daneDoPodpisu += check(dane);

                // The length field is the character count of payload plus checksum. Each byte is
                // then written as two hex digits, 'h' and ':', and the final ':' is cut off.
                // Example: a payload starting '#i5/' becomes '23h:69h:35h:2Fh:' followed by the
                // rest.
                rozkazPosnet = "50h\t0\t" + daneDoPodpisu.Length.ToString() + "\t0\t";
                dane = constants.codePage.GetBytes(daneDoPodpisu);
                foreach (byte bajt in dane)
                {
                    rozkazPosnet += string.Format("{0:X2}h:", bajt);
                }
                rozkazPosnet = rozkazPosnet.Substring(0, rozkazPosnet.Length - 1);
                // A second raw line follows the data line, so this batch again carries two
                // commands like the first one.
                rozkazPosnet += "\r\n$5Ch\t0\t1\t1\t5\r\n";
                zapiszRozkazPos(inplik, rozkazPosnet);

                // A nonzero code aborts with blokadaDukumentu and potrzebaUstawienia both still
                // true, so finally restores the configuration and the protocols.
                errorCode = __PoSekwSt(inplik, outplik);
                if (errorCode != 0)
                {
                    return false;
                }

                // The normal path restores the configuration here and clears blokadaDukumentu so
                // finally does not save it a second time.
                fileFunctions.konfigStr = konfigStrZapamietana;
                fileFunctions.zapiszKonfig();
                blokadaDukumentu = false;

                // The method's result does not depend on this batch; it rests on stanKasy below.
                przywrocProtokoly();
                // Cleared only after the restore batch, so finally skips a second restore.
                potrzebaUstawienia = false;

                // stanKasy fills the shared wartoscLicznikow by reference. If it fails, the method
                // returns false even though the cash operation itself went through.
                if (stanKasy(ref wartoscLicznikow))
                {
                    constants.parseDouble(wartoscLicznikow);
                }
                else
                {
                    return false;
                }

                return true;
            }
            catch (Exception e)
            {
                if (MainWnd.logowanie)
                {
                    fileFunctions.loguj(e.ToString());
                }
                return false;
            }
            finally
            {
                // errorCode is saved because the restore below may run funkcja again. Putting the
                // saved value back keeps the code of the step that decided the result.
                int last = errorCode;
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
                if (blokadaDukumentu)
                {
                    fileFunctions.konfigStr = konfigStrZapamietana;
                    fileFunctions.zapiszKonfig();
                }
                // Runs only when an abort happened after protocols may have been switched and
                // before the normal-path restore.
                if (potrzebaUstawienia)
                    przywrocProtokoly();
                errorCode = last;
            }
        }



        /// <summary>
        /// Entry point for cash-in and cash-out. Online devices on LAN go to
        /// wplata_wyplataOnlineLAN. Every other case works on a single interface chosen by
        /// connection type, using YiR/YiW commands for online devices and XHR/XHW for the rest.
        /// </summary>
        public static bool wplata_wyplata(bool wplata, string nazwaZmiany, string kasjer, string kwota)
        {
            // typPolaczenia values used in this method: 0 serial, 1 LAN, 2 LPT, 3 USB, as the
            // inline comments mark.
            if (tojestDrukarkaOnline() && connectDialog.typPolaczenia == 1) //LAN
            {
                return wplata_wyplataOnlineLAN(wplata, nazwaZmiany, kasjer, kwota);
            }
            bool blokadaDukumentu = false;
            // The interface's protocol as read from the device, written back once the operation is
            // done.
            string protokol = "";
            bool potrzebaUstawienia = false;
            // Interface letter or digit chosen from connection type and device family, used in
            // every read and write of the protocol below.
            string kodInterfejsu = "";
            string inplik = "";
            string outplik = "";
            string konfigStrZapamietana = fileFunctions.konfigStr;
            try
            {
                double.Parse(kwota);

                bool ustawPozostawiacOtwartyPort = rejestr.odczytRejestru("nieZamykajPortu") == "1";

                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();
                fileFunctions.loguj("wplata_wyplata typ połączenia=" + connectDialog.typPolaczenia.ToString());
                // Mapping: LPT 'p' (online '2'); LAN 'r' for typD10, otherwise 'F'; USB 't'
                // (online '4'); anything else 'v' (online '3'). For example, an online device on
                // USB sends YiR with the field 'A4'.
                if (connectDialog.typPolaczenia == 2) //LPT
                {
                    kodInterfejsu = "p";
                    if (tojestDrukarkaOnline())
                    {
                        kodInterfejsu = "2";
                    }
                }
                else if (connectDialog.typPolaczenia == 1) //LAN
                {
                    if (podlaczonaDrukarka.typDrukarki == comm.typD10)
                    {
                        kodInterfejsu = "r";
                    }
                    else
                    {
                        kodInterfejsu = "F";
                    }
                }
                else if (connectDialog.typPolaczenia == 3) //USB
                {
                    kodInterfejsu = "t";
                    if (tojestDrukarkaOnline())
                    {
                        kodInterfejsu = "4";
                    }
                }
                else
                {
                    kodInterfejsu = "v";
                    if (tojestDrukarkaOnline())
                    {
                        kodInterfejsu = "3";
                    }
                }
                if (tojestDrukarkaOnline())
                {
                    zapiszRozkaz(inplik, "YiR", new string[] { "A" + kodInterfejsu }, null);
                }
                else
                {
                    zapiszRozkaz(inplik, "XHR", new string[] { kodInterfejsu }, null);
                }
                errorCode = funkcja(inplik, outplik);
                if (errorCode != 0)
                {
                    return false;
                }

                // For online devices the value under code 'D' loses its first character. For other
                // devices the interface value is split on 0x1E and the 'D' field gives the
                // protocol; if there is none, protokol keeps the whole value.
                if (tojestDrukarkaOnline())
                {
                    protokol = fileFunctions.pobierzWartoscKodu(outplik, 'D');
                    if (protokol != null)
                    {
                        protokol = protokol.Substring(1);
                    }
                }
                else
                {
                    protokol = fileFunctions.pobierzWartoscKodu(outplik, kodInterfejsu[0]);
                    string[] pola = protokol.Split('\x1e');
                    foreach (string pole in pola)
                    {
                        if (pole.StartsWith("D"))
                        {
                            protokol = pole.Substring(1);
                            break;
                        }
                    }

                }
                // Compared case-insensitively. An interface already on THERMAL is left as it is,
                // potrzebaUstawienia stays false and nothing is restored later. A null protokol
                // from the online branch makes ToLower throw, which the catch turns into false.
                if (!protokol.ToLower().Equals("thermal"))
                {
                    potrzebaUstawienia = true;
                    if (tojestDrukarkaOnline())
                    {
                        zapiszRozkaz(inplik, "YiW", new string[] { "A" + kodInterfejsu, "DATHERMAL" }, null);
                        errorCode = funkcja(inplik, outplik);
                    }
                    else
                    {
                        zapiszRozkaz(inplik, "XHW", new string[] { kodInterfejsu + "DTHERMAL" }, null);
                        errorCode = funkcja(inplik, outplik);
                    }
                }

                // The configuration is replaced from here on; blokadaDukumentu makes finally put
                // konfigStrZapamietana back if anything below fails.
                fileFunctions.zapiszKonfigPosnet();
                blokadaDukumentu = true;
                // Only on a serial link whose registry value nieZamykajPortu equals '1' is the
                // keep-open setting turned off and back on. This is repeated after each phase
                // below.
                if (connectDialog.typPolaczenia == 0 /*com*/)
                {
                    if (ustawPozostawiacOtwartyPort)
                    {
                        UstawieniePozostawiacOtwartyPortSzeregowy(false);
                        UstawieniePozostawiacOtwartyPortSzeregowy(true);
                    }
                }
                // Unlike the LAN variant, the trailing bytes sit on the same single line, which
                // gives the length 7 for the seven listed bytes.
                string rozkazPosnet = "50h\t0\t7\t0\t31h:23h:65h:38h:38h:1Bh:5Ch\r\n";
                zapiszRozkazPos(inplik, rozkazPosnet);

                errorCode = __PoSekwSt(inplik, outplik);
                if (errorCode != 0)
                {
                    return false;
                }

                string daneDoPodpisu =  "#" + (wplata ? "i" : "d") + kwota.Replace(',', '.') + "/";
                if (!string.IsNullOrEmpty(kasjer))
                {
                    daneDoPodpisu += kasjer + '\r';
                }
                if (!string.IsNullOrEmpty(nazwaZmiany))
                {
                    daneDoPodpisu += nazwaZmiany + '\r';
                }
                byte[] dane = constants.codePage.GetBytes(daneDoPodpisu);
                daneDoPodpisu += check(dane);

                // The length is the payload plus checksum plus 2 for the two bytes appended after
                // the loop. The loop's last ':' is kept because those bytes follow directly.
                // Example: a 10-character payload with checksum gives length 12.
                rozkazPosnet = "50h\t0\t" + (daneDoPodpisu.Length + 2).ToString() + "\t0\t";
                dane = constants.codePage.GetBytes(daneDoPodpisu);
                foreach (byte bajt in dane)
                {
                    rozkazPosnet += string.Format("{0:X2}h:", bajt);
                }
                rozkazPosnet += "1Bh:5Ch\r\n";
                zapiszRozkazPos(inplik, rozkazPosnet);

                errorCode = __PoSekwSt(inplik, outplik);
                if (errorCode != 0)
                {
                    return false;
                }

                // Normal-path restore of the configuration, with the flag cleared so finally does
                // not repeat it.
                fileFunctions.konfigStr = konfigStrZapamietana;
                fileFunctions.zapiszKonfig();
                blokadaDukumentu = false;
                if (connectDialog.typPolaczenia == 0 /*com*/)
                {
                    if (ustawPozostawiacOtwartyPort)
                    {
                        UstawieniePozostawiacOtwartyPortSzeregowy(false);
                        UstawieniePozostawiacOtwartyPortSzeregowy(true);
                    }
                }

                // Restores the saved protocol. For non-online devices the serial parity is set to
                // None first, and to Even afterwards when the protocol is exactly ELZAB. The
                // cleanup in finally tests that name with StartsWith instead.
                if (potrzebaUstawienia)
                {
                    if (!tojestDrukarkaOnline())
                    {
                        ustawFunkcje(System.IO.Ports.Parity.None);
                    }
                    if (tojestDrukarkaOnline())
                    {
                        // Written as 'DA' plus the saved name, the same form as the 'DATHERMAL'
                        // value used when switching.
                        zapiszRozkaz(inplik, "YiW", new string[] { "A" + kodInterfejsu, "DA" + protokol }, null);
                        errorCode = funkcja(inplik, outplik);
                    }
                    else
                    {
                        zapiszRozkaz(inplik, "XHW", new string[] { kodInterfejsu + "D" + protokol }, null);
                        errorCode = funkcja(inplik, outplik);
                    }
                    if (protokol.Equals("ELZAB") && !tojestDrukarkaOnline())
                    {
                        ustawFunkcje(System.IO.Ports.Parity.Even);
                    }
                    potrzebaUstawienia = false;
                }

                if (connectDialog.typPolaczenia == 0 /*com*/)
                {
                    if (ustawPozostawiacOtwartyPort)
                    {
                        UstawieniePozostawiacOtwartyPortSzeregowy(false);
                        UstawieniePozostawiacOtwartyPortSzeregowy(true);
                    }
                }

                // The final result rests on reading the counters through stanKasy; a failure
                // returns false after the cash operation has been recorded.
                if (stanKasy(ref wartoscLicznikow))
                {
                    double c = constants.parseDouble(wartoscLicznikow);
                }
                else
                {
                    return false;
                }

                return true;
            }
            catch (Exception e2)
            {
                if (MainWnd.logowanie)
                {
                    fileFunctions.loguj(e2.ToString());
                }
                return false;
            }
            finally
            {
                // The saved errorCode is put back after cleanup, so the restore writes below
                // cannot replace the code of the failing step.
                int last = errorCode;
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
                if (blokadaDukumentu)
                {
                    fileFunctions.konfigStr = konfigStrZapamietana;
                    fileFunctions.zapiszKonfig();
                }
                // Same restore as on the normal path, run only when an abort left the protocol
                // switched.
                if (potrzebaUstawienia)
                {
                    if (!tojestDrukarkaOnline())
                    {
                        ustawFunkcje(System.IO.Ports.Parity.None);
                    }
                    if (tojestDrukarkaOnline())
                    {
                        zapiszRozkaz(inplik, "YiW", new string[] { "A" + kodInterfejsu, "DA" + protokol }, null);
                        errorCode = funkcja(inplik, outplik);
                    }
                    else
                    {
                        zapiszRozkaz(inplik, "XHW", new string[] { kodInterfejsu + "D" + protokol }, null);
                        errorCode = funkcja(inplik, outplik);
                    }
                    if (protokol.StartsWith("ELZAB") && !tojestDrukarkaOnline())
                    {
                        ustawFunkcje(System.IO.Ports.Parity.Even);
                    }
                }
                errorCode = last;
            }
        }

        /// <summary>
        /// Clears opEnd, then sends FCR with no fields; the result is true only when errorCode is
        /// 0.
        /// </summary>
        public static bool zerowanieRAM()
        {
            opEnd = false;
            string inplik = "";
            string outplik = "";
            try
            {

                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();
                zapiszRozkaz(inplik, "FCR");
                errorCode = funkcja(inplik, outplik);
                return errorCode == 0;
            }
            finally
            {
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
            }
        }

        /// <summary>
        /// Sends LPF with one field made of 'NA' plus the line count, a 0x1E separator, then 'B'
        /// plus the direction. Example: 3 lines in direction 1 give 'NA3', 0x1E, 'B1'.
        /// </summary>
        public static bool wysuw(int iloscLinii, int kierunek)
        {
            string inplik = "";
            string outplik = "";
            try
            {
                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();
                zapiszRozkaz(inplik, "LPF", new string[] { "NA" + iloscLinii.ToString() + '\x1e' + 'B' + kierunek.ToString() });
                errorCode = funkcja(inplik, outplik);
                return errorCode == 0;
            }
            finally
            {
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
            }
        }


        /// <summary>
        /// Fills the connectedDevice line-length limits. Zeta or D10 devices get the fixed values
        /// 42, 24 and 36 without any device call. Other devices are queried with XHR 'n' and the
        /// 0x1E-separated reply is read by field letter.
        /// </summary>
        public static bool szerokoscLinii()
        {
            if (zetaLubD10())
            {
                connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraPodstawowego = 42;
                connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraRozszerzonego = 24;
                connectedDevice.maksymalnaDlugoscLiniiOpisu = 36;
                return true;
            }
            string inplik = "";
            string outplik = "";
            try
            {
                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();
                zapiszRozkaz(inplik, "XHR", new string[] { "n" }, null);
                errorCode = funkcja(inplik, outplik);

                if (errorCode == 0)
                {
                    string odpowiedz = fileFunctions.pobierzWartosc1(outplik);
                    string[] pole = odpowiedz.Split('\x1e');
                    foreach (string p in pole)
                    {
                        if (p.StartsWith("C"))
                        {
                            // 'C' sets the basic generator length, and 48 or more also sets the
                            // header bitmap width to 576. For example, 'C48' gives 48 and width
                            // 576, while 'C40' leaves the width as it was. A value int.Parse
                            // rejects throws out to the caller after the files are deleted.
                            connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraPodstawowego = int.Parse(p.Substring(1));
                            if (connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraPodstawowego >= 48)
                            {
                                connectedDevice.maksymalnaSzerokoscBitmapyNaglowka = 576;
                            }
                        }
                        else if (p.StartsWith("D"))
                        {
                            connectedDevice.maksymalnaDlugoscLiniiDlaGeneratoraRozszerzonego = int.Parse(p.Substring(1));
                        }
                        else if (p.StartsWith("F"))
                        {
                            connectedDevice.maksymalnaDlugoscLiniiOpisu = int.Parse(p.Substring(1));
                        }
                    }
                }
                return errorCode == 0;
            }
            finally
            {
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
            }
        }

        /// <summary>
        /// Reads one cashier's settings with YIR and field 'L' plus the number. The password comes
        /// from code 'M' and the permissions from code 'N'. On a nonzero errorCode both ref
        /// arguments are left untouched.
        /// </summary>
        public static bool odczytUstawienKasjera(int numerKasjera, ref string haslo, ref string uprawnienia)
        {
            string inplik = "";
            string outplik = "";
            try
            {
                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();

                zapiszRozkaz(inplik, "YIR", new string[] { "L" + numerKasjera.ToString() }, null);
                errorCode = funkcja(inplik, outplik);

                if (errorCode == 0)
                {
                    haslo = fileFunctions.pobierzWartoscKodu(outplik, 'M');
                    uprawnienia = fileFunctions.pobierzWartoscKodu(outplik, 'N');
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
            }
        }

        public static bool zapisUstawienKasjera(int numerKasjera, string haslo, string uprawnienia)
        {
            string inplik = "";
            string outplik = "";
            try
            {
                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();

                // Writes the same three fields back with YIW; haslo and uprawnienia are sent
                // exactly as passed, with only their letter prefix added.
                zapiszRozkaz(inplik, "YIW", new string[] { "L" + numerKasjera.ToString(), 'M' + haslo, 'N' + uprawnienia }, null);
                errorCode = funkcja(inplik, outplik);
                return errorCode == 0;
            }
            finally
            {
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
            }
        }

        /// <summary>
        /// True for D10, Zeta, MeraPlus, either Sigma size and every online type, virtual types
        /// included.
        /// </summary>
        public static bool toJestZnanaDrukarka()
        {
            return podlaczonaDrukarka.typDrukarki == typD10 ||
                podlaczonaDrukarka.typDrukarki == typZeta ||
                podlaczonaDrukarka.typDrukarki == typMeraPlus ||
                tojestSigma() ||
                tojestDrukarkaOnline();
        }
        public static bool zetaLubD10()
        {
            return podlaczonaDrukarka.zetaLubD10();
        }

        /// <summary>
        /// Device types treated as having a cutter: MeraPlus, both Sigma sizes, MeraOnline, Cube
        /// and DF6.
        /// </summary>
        public static bool maObcinacz()
        {
            return (podlaczonaDrukarka.typDrukarki == typMeraPlus ||
                tojestSigma() ||
                podlaczonaDrukarka.typDrukarki == typMeraOnline ||
                podlaczonaDrukarka.typDrukarki == typCube ||
                podlaczonaDrukarka.typDrukarki == typDF6);
        }

        /// <summary>
        /// RNDIS support is limited to ZetaOnline, K2Pay and T10.
        /// </summary>
        public static bool maObslugeRNDIS()
        {
            return (podlaczonaDrukarka.typDrukarki == typZetaOnline ||
                podlaczonaDrukarka.typDrukarki == typK2Pay ||
                podlaczonaDrukarka.typDrukarki == typT10);
        }

        /// <summary>
        /// The five virtual types; each of them also counts as online through tojestDrukarkaOnline.
        /// </summary>
        public static bool tojestKasaWirtualna()
        {
            return (podlaczonaDrukarka.typDrukarki == typKasaWirtualna || 
                podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid ||
                podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid2 ||
                podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid3 ||
                podlaczonaDrukarka.typDrukarki == typKasaWirtualnaAndroid4);
        }

        /// <summary>
        /// This online family decides the command set and interface codes in wplata_wyplata, and
        /// whether LAN cash operations go to the multi-interface routine.
        /// </summary>
        public static bool tojestDrukarkaOnline()
        {
            return (podlaczonaDrukarka.typDrukarki == typCube ||
                podlaczonaDrukarka.typDrukarki == typMeraOnline ||
                podlaczonaDrukarka.typDrukarki == typDF6 ||
                podlaczonaDrukarka.typDrukarki == typZetaOnline ||
                podlaczonaDrukarka.typDrukarki == typK2Pay ||
                tojestKasaWirtualna() ||
                podlaczonaDrukarka.typDrukarki == typT10);
        }

        public static bool tojestSigma()
        {
            return comm.podlaczonaDrukarka.typDrukarki == comm.typS10_2cale ||
                comm.podlaczonaDrukarka.typDrukarki == comm.typS10_3cale;
        }


        /// <summary>
        /// Reads status block 2 through getStatusByteOnline and sets odp true when bit 56 (mask
        /// 0x0100000000000000) of the second value is clear. If that call fails, odp keeps its
        /// value, and the result is whatever errorCode holds afterwards.
        /// </summary>
        public static bool sumaKontrolnaPrawidlowa(ref bool odp)
        {
            ulong dlugoscPamieciChroniona = 0;
            ulong potrzebnaDlugoscPamieciChronionej = 0;
            if (getStatusByteOnline(2, ref dlugoscPamieciChroniona, ref potrzebnaDlugoscPamieciChronionej))
            {
                odp = (potrzebnaDlugoscPamieciChronionej & 0x0100000000000000) == 0;
            }
            return errorCode == 0;
        }

        /// <summary>
        /// Sends YSR 'R3' and parses the hex digits after the first 'B' in the reply; skasowany
        /// follows bit 0. Example: a reply ending 'B3' parses to 3, so skasowany is true. Without a
        /// 'B', IndexOf returns -1 and the whole reply is parsed as hex.
        /// </summary>
        public static bool sprawdzRAM(ref bool skasowany)
        {
            string inplik = "";
            string outplik = "";
            try
            {
                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();
                zapiszRozkaz(inplik, "YSR", new string[] { "R3" });
                errorCode = __SendCMD(inplik, outplik);
                if (errorCode == 0)
                {
                    string odp = fileFunctions.pobierzWartosc1(outplik);
                    int odso = Convert.ToInt32(odp.Substring(odp.IndexOf('B') + 1), 16);
                    skasowany = (odso & 1) != 0;
                }
                return errorCode == 0;
            }
            finally
            {
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
            }
        }

        /// <summary>
        /// numerStalej 1 maps to 'K', 2 to 'L' and any other value to 'M'. The reply is trimmed,
        /// its first character dropped and the rest split on 0x1E into polaOdpowiedzi, which stays
        /// untouched on failure.
        /// </summary>
        public static bool odczytStalych(int numerStalej, ref string[] polaOdpowiedzi)
        {
            string inplik = "";
            string outplik = "";
            opEnd = false;
            try
            {
                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();
                string nr;
                if (numerStalej == 1)
                {
                    nr = "K";
                }
                else if (numerStalej == 2)
                {
                    nr = "L";
                }
                else
                {
                    nr = "M";
                }
                zapiszRozkaz(inplik, "VMR", new string[] { nr });
                errorCode = __SendCMD(inplik, outplik);
                if (errorCode == 0)
                {
                    string odpowiedz = fileFunctions.pobierzWartosc1(outplik);
                    polaOdpowiedzi = odpowiedz.Trim().Substring(1).Split('\x1e');                   
                    return true;
                }
                return false;
            }
            finally
            {
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
                opEnd = true;
            }
        }

        /// <summary>
        /// Uses the same letter selection as odczytStalych and joins the fields with 0x1E after the
        /// letter. Example: set 2 with fields '5' and '7' sends 'L5', 0x1E, '7'.
        /// </summary>
        public static bool zapisStalych(int numerStalej, List<string> polaDanych)
        {
            string inplik = "";
            string outplik = "";
            opEnd = false;
            try
            {
                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();
                string nr;
                if (numerStalej == 1)
                {
                    nr = "K";
                }
                else if (numerStalej == 2)
                {
                    nr = "L";
                }
                else
                {
                    nr = "M";
                }
                zapiszRozkaz(inplik, "VMW", new string[] { nr + String.Join('\x1e'.ToString(), polaDanych.ToArray())});
                errorCode = __SendCMD(inplik, outplik);
                return errorCode == 0;
            }
            finally
            {
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
                opEnd = true;
            }
        }

        /// <summary>
        /// Sends VDO 'R1' through __SendCMD and reports only whether errorCode is 0.
        /// </summary>
        public static bool resetKasyOnline()
        {
            string inplik = "";
            string outplik = "";
            try
            {
                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();

                zapiszRozkaz(inplik, "VDO", new string[] { "R1" });
                errorCode = __SendCMD(inplik, outplik);
                return errorCode == 0;
            }
            finally
            {
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
            }
        }

        public static staleDlaKasOnline odczytStalychOnline()
        {
            staleDlaKasOnline staleOnline = new staleDlaKasOnline();
            string inplik = "";
            string outplik = "";
            try
            {
                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();

                zapiszRozkaz(inplik, "YYR", new string[] { "J" });
                errorCode = funkcja(inplik, outplik);
                if (errorCode == 0)
                {
                    string odp = fileFunctions.pobierzWartosc1(outplik);
                    if (!string.IsNullOrEmpty(odp))
                    {
                        string[] pola = odp.Split('\x1e');
                        foreach (string s in pola)
                        {
                            string wart = s.Substring(1);
                            switch (s[0])
                            {
                                case 'A':
                                    staleOnline.maksymalnyNumerLiniiNaglowkaZawierajacejNazwe = int.Parse(wart);
                                    break;
                                case 'B':
                                    staleOnline.maksymalnaLacznaDlugoscLiniiNaglowkaZawierajacychNazwe = int.Parse(wart);
                                    break;
                                case 'C':
                                    staleOnline.maksymalnaDlugoscNazwyUlicy = int.Parse(wart);
                                    break;
                                case 'D':
                                    staleOnline.maksymalnaDlugoscNumeruBudynku = int.Parse(wart);
                                    break;
                                case 'E':
                                    staleOnline.maksymalnaDlugoscNumeruLokalu = int.Parse(wart);
                                    break;
                                case 'F':
                                    staleOnline.maksymalnaDlugoscKoduPocztowego = int.Parse(wart);
                                    break;
                                case 'G':
                                    staleOnline.maksymalnaDlugoscNazwyMiejscowosci = int.Parse(wart);
                                    break;
                                case 'H':
                                    staleOnline.maksymalnaDlugoscNazwyUrzeduPocztowego = int.Parse(wart);
                                    break;
                                case 'I':
                                    staleOnline.maksymalnaDlugoscIndentyfikatoraCPU = int.Parse(wart);
                                    break;
                            }
                        }
                    }
                }
                else
                {
                    staleOnline = null;
                }
                return staleOnline;
            }
            finally
            {
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
            }
        }

        /// <summary>
        /// Reads header line 'va1' and the 'w' block in one batch and returns every reply line
        /// unparsed in naglowek.
        /// </summary>
        public static bool testNaglowkaOnline(ref string[] naglowek)
        {
            opEnd = false;
            string inplik = "";
            string outplik = "";
            try
            {
                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();

                zapiszRozkaz(inplik, "yHR", new string[] { "va1" });
                zapiszRozkazExt(inplik, "yHR", new string[] { "w" });
                errorCode = funkcja(inplik, outplik);
                if (errorCode == 0)
                {
                    List<string> odp = fileFunctions.pobierzWszystkie(outplik);
                    naglowek = odp.ToArray();
                }

                return errorCode == 0;
            }
            finally
            {
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
                opEnd = true;
            }
        }

        /// <summary>
        /// Builds display lines from the 'w' block. The first reply line, minus its first
        /// character, is split on tabs into parts A, B and C. The 0x1E-separated subfields of each
        /// part are picked by lowercase letter. naglowek is left as it was when there is no reply
        /// line.
        /// </summary>
        public static bool odczytAdresuKasaOnline(ref string[] naglowek, bool ustawOpend = true)
        {
            opEnd = false;
            string inplik = "";
            string outplik = "";
            try
            {
                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();

                zapiszRozkaz(inplik, "yHR", new string[] { "w" });
                errorCode = funkcja(inplik, outplik);
                if (errorCode == 0)
                {
                    List<string> odp = fileFunctions.pobierzWszystkie(outplik);
                    if (odp.Count > 0)
                    {
                        string[] czesci = odp[0].Substring(1).Split('\t');
                        var linie = new List<string>();
                        foreach (string czesc in czesci)
                        {
                            // The part's own leading letter is stripped before splitting, so pola
                            // holds only its subfields.
                            var pola = czesc.Substring(1).Split('\x1e');
                            if (czesc.StartsWith("A"))
                            {
                                string ulica = "", budynek = "", lokal = "";
                                foreach (string pole in pola)
                                {
                                    if (pole.StartsWith("c"))
                                    {
                                        ulica = pole.Substring(1);
                                    }
                                    else if (pole.StartsWith("d"))
                                    {
                                        budynek = pole.Substring(1);
                                    }
                                    else if (pole.StartsWith("e"))
                                    {
                                        lokal = pole.Substring(1);
                                    }
                                }
                                // Street line: subfields 'cX', 'd5' and 'e2' give 'X 5/2'. When
                                // there is no unit number the slash is left out.
                                linie.Add(ulica + " " + budynek + (string.IsNullOrEmpty(lokal) ? "" : '/' + lokal));
                            }
                            else if (czesc.StartsWith("B"))
                            {
                                string kod = "", miejscowosc = "";
                                foreach (string pole in pola)
                                {
                                    if (pole.StartsWith("f"))
                                    {
                                        kod = pole.Substring(1);
                                    }
                                    else if (pole.StartsWith("g"))
                                    {
                                        miejscowosc = pole.Substring(1);
                                    }
                                }
                                // The town comes first and the postal code after it.
                                linie.Add(miejscowosc + " " + kod);
                            }
                            else if (czesc.StartsWith("C"))
                            {
                                string poczta = "";
                                foreach (string pole in pola)
                                {
                                    if (pole.StartsWith("h"))
                                    {
                                        poczta = pole.Substring(1);
                                    }
                                }
                                linie.Add("Poczta: " + poczta);
                            }
                        }
                        naglowek = linie.ToArray();
                    }
                }

                return errorCode == 0;
            }
            finally
            {
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
                // ustawOpend false lets a caller that chains several reads keep opEnd false until
                // its own end.
                if (ustawOpend)
                {
                    opEnd = true;
                }
            }
        }

        /// <summary>
        /// Queues header lines va1 to va8 and then the 'w' and 'x' blocks, ten reads in one batch.
        /// The replies are returned unparsed and in order in naglowek.
        /// </summary>
        public static bool odczytNaglowkaKasaOnline(ref string[] naglowek,bool ustawOpend = true)
        {
            opEnd = false;
            string inplik = "";
            string outplik = "";
            try
            {
                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();

                zapiszRozkaz(inplik, "yHR", new string[] { "va1" });
                for (int numerLinii = 2; numerLinii <= 8; numerLinii++)
                {
                    zapiszRozkazExt(inplik, "yHR", new string[] { "va" + numerLinii.ToString() });
                }
                zapiszRozkazExt(inplik, "yHR", new string[] { "w" });
                zapiszRozkazExt(inplik, "yHR", new string[] { "x" });
                errorCode = funkcja(inplik, outplik);
                if (errorCode == 0)
                {
                    List<string> odp = fileFunctions.pobierzWszystkie(outplik);
                    naglowek = odp.ToArray();
                }

                return errorCode == 0;
            }
            finally
            {
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
                if (ustawOpend)
                {
                    opEnd = true;
                }
            }
        }

        /// <summary>
        /// Converts naglowek.hdf in the working directory between the classic layout and the online
        /// layout when its current layout differs from the requested one; does nothing if the file
        /// is missing. The layout is taken from the first '$' line: a 0x1E past position 0 marks it
        /// as online.
        /// </summary>
        public static void sprawdzIKonwertujNaglowek(bool zamianaPlikuNaOnline)
        {
            if (File.Exists("naglowek.hdf"))
            {
                string[] linie = File.ReadAllLines("naglowek.hdf", constants.codePage);
                bool naglowekOnline = false;
                foreach (string linia in linie)
                {
                    if (linia.StartsWith("$"))
                    {
                        naglowekOnline = linia.IndexOf('\x1e') > 0;
                        break;
                    }
                }
                // Already in the requested layout, so the file is left untouched.
                if (naglowekOnline && zamianaPlikuNaOnline || !naglowekOnline && !zamianaPlikuNaOnline)
                {
                    return;
                }
                              
                // Lines starting with '#' are copied as they are. Lines starting with neither '#'
                // nor '$' are dropped in both directions.
                string nowyNaglowek = "";
                if (!naglowekOnline && zamianaPlikuNaOnline)
                {
                    foreach (string linia in linie)
                    {
                        if (linia.StartsWith("#"))
                        {
                            nowyNaglowek += linia + "\r\n";
                        }
                        else if (linia.StartsWith("$"))
                        {
                            string[] pola = linia.Substring(1).Split('\t');
                            int numerLinii = int.Parse(pola[0]);
                            if (numerLinii < 6)
                            {
                                nowyNaglowek += "$\tva" + numerLinii.ToString() + '\x1e' + 'b' + pola[1] + '\x1e' + 'C' + pola[2] + '\x1e' + 'D' + pola[3] + '\x1e' + 'E' + pola[4] + "\r\n";
                            }
                            else
                            {
                                nowyNaglowek += "$\txi" + pola[1] + '\x1e' + 'C' + pola[2] + '\x1e' + 'D' + pola[3] + '\x1e' + 'E' + pola[4] + "\r\n";
                            }
                        }
                    }
                }
                if (naglowekOnline && !zamianaPlikuNaOnline)
                {
                    foreach (string linia in linie)
                    {
                        if (linia.StartsWith("#"))
                        {
                            nowyNaglowek += linia + "\r\n";
                        }
                        else if (linia.StartsWith("$"))
                        {
                            // Substring(2) drops '$' and the tab, and Substring(3) skips the first
                            // three characters of the entry. The remaining 0x1E separators become
                            // tabs before b, C, D and E, and spaces before e, d and g.
                            string wartosc = linia.Substring(2);
                            string wartoscPola =
                                wartosc.Substring(3).
                                Replace('\x1e' + "b", "\t").Replace('\x1e' + "C", "\t").Replace('\x1e' + "D", "\t").
                                Replace('\x1e' + "E", "\t").Replace('\x1e' + "e", " ").Replace('\x1e' + "d", " ").
                                Replace('\x1e' + "g", " ");
                            if (wartosc.StartsWith("va"))
                            {
                                int nrLinii = int.Parse(wartosc.Substring(2, 1));
                                if (nrLinii <= 3)
                                {
                                    nowyNaglowek += "$" + nrLinii.ToString() + wartoscPola + "\r\n";
                                }
                            }
                            else if (wartosc.StartsWith("wc"))
                            {
                                nowyNaglowek += "$4\t" + wartoscPola + "\r\n";
                            }
                            else if (wartosc.StartsWith("wf"))
                            {
                                nowyNaglowek += "$5\t" + wartoscPola + "\r\n";
                            }
                            else if (wartosc.StartsWith("xi"))
                            {
                                nowyNaglowek += "$6\t" + wartoscPola + "\r\n";
                            }
                        }
                    }
                }
                // Rewrites the whole file in constants.codePage with only the converted lines.
                File.WriteAllText("naglowek.hdf", nowyNaglowek, constants.codePage);
            }
        }

        /// <summary>
        /// Queues every given header entry as a yHW command and sends them in one batch. A leading
        /// 'A' followed by a tab is stripped from an entry first. finally sets opEnd.
        /// </summary>
        public static bool zapisNaglowkaOnline(string[] naglowek)
        {
            string inplik = "";
            string outplik = "";
            try
            {
                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();
                foreach (string linia in naglowek)
                {
                    string rozkaz = linia;
                    if (rozkaz.StartsWith("A\t"))
                    {
                        rozkaz = rozkaz.Substring(2);
                    }
                    zapiszRozkazExt(inplik, "yHW", new string[] { rozkaz });
                }
                errorCode = funkcja(inplik, outplik);

                return errorCode == 0;
            }
            finally
            {
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
                opEnd = true;
            }
        }

        /// <summary>
        /// Sends FDP with fields A (lancuchStawek), J, K, L, M, N, O, Q and R. Field L carries 'A'
        /// followed by daneSerwisu[0], and daneSerwisu needs at least one element, or the method
        /// throws before any device call.
        /// </summary>
        public static bool przygotowanieDanychDoFiskalizacjiOnline(string lancuchStawek, string naczelnikUrzedu, string numerEwidencyjny, string[] daneSerwisu, string imieNazwiskoSerwisanta, string idSerwisanta, string NIP, bool kasowacLiczniki, string typUzytkowania, string typWlasnosci)
        {
            string inplik = "";
            string outplik = "";
            try
            {
                inplik = fileFunctions.plikTymczasowy();
                outplik = fileFunctions.plikTymczasowy();
                string datyczas = "A" + daneSerwisu[0];
                zapiszRozkaz(inplik, "FDP", new string[] { "A" + lancuchStawek, "J" + naczelnikUrzedu,
            "K" + numerEwidencyjny, "L" + datyczas, "M" + imieNazwiskoSerwisanta, "N" + idSerwisanta,
            "O" + NIP, "Q" + typWlasnosci,"R" + typUzytkowania});
                errorCode = funkcja(inplik, outplik);
                return errorCode == 0;
            }
            finally
            {
                fileFunctions.skasujPlik(inplik);
                fileFunctions.skasujPlik(outplik);
            }
        }
    }
}
