/*
 * Drives a connected cash register or fiscal printer through command exchanges. zapiszRozkaz, and
 * zapiszRozkazExt for further commands, write a request into one temporary file; funkcja is passed
 * that file and a second one for the response. Its return goes into the shared errorCode, where
 * zero means success, and answer fields are then read from the response file by single-letter
 * codes. Bitmaps on online printers are moved as files, with the file system mounted around each
 * transfer, while other printers receive hex-encoded chunks over repeated YGR/YGW or YBR/YBW
 * commands. Most methods set opEnd false while working and true afterwards, add transferred byte
 * counts to wartosc and stop with errorCode -11 when dataExchangeForm.przerwij is raised.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using System.Runtime.Remoting.Metadata.W3cXsd2001;

namespace ZALVATIA
{
    public static partial class comm
    {
        /// <summary>
        /// Prints or previews document copies chosen by a date or number range. The transmission is
        /// reset and the configuration is written with 60 before the command. The dPC request
        /// carries three fields: the range, the copy-type selector and a bare "d". The document is
        /// fetched through pobierzDokument only when errorCode is zero. The finally block runs even
        /// when an exception is thrown, so the transmission is reset again, the configuration is
        /// written back with the shared timeout and both temporary files are removed.
        /// </summary>
        public static Boolean drukujKopieWgDatNumerowPodglad(byte dataNumer, String dataNumerOd, String dataNumerDo, byte typWydruku, String numerOd, String numerDo, ref String dane)
        {
            String str = "";
            String str2 = "";
            try
            {
                odinicjowanieTransmisji();

                fileFunctions.zapiszKonfig(60);

                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();

                string typWydrukuSupport = "";
                // Maps the copy type to its request field. The standard type sends an empty field,
                // and a value that matches no case also leaves it empty. Only the last three types
                // carry a number range, joined by the record separator (char)30. For example,
                // nieobrotowy with numerOd "5" and numerDo "9" gives "ZF5", then char 30, then
                // "G9".
                switch (typWydruku)
                {
                    case (byte)typyWydrukowKopii.standard: typWydrukuSupport = ""; break;
                    case (byte)typyWydrukowKopii.paragon: typWydrukuSupport = "ZA"; break;
                    case (byte)typyWydrukowKopii.fiskalny: typWydrukuSupport = "ZB"; break;
                    case (byte)typyWydrukowKopii.potwierdzenie: typWydrukuSupport = "ZC"; break;
                    case (byte)typyWydrukowKopii.przyjecieNaMagazyn: typWydrukuSupport = "ZD"; break;
                    case (byte)typyWydrukowKopii.wydanieZMagazynu: typWydrukuSupport = "ZE"; break;
                    case (byte)typyWydrukowKopii.nieobrotowy: typWydrukuSupport = "ZF" + numerOd + (char)30 + "G" + numerDo; break;
                    case (byte)typyWydrukowKopii.fBON: typWydrukuSupport = "ZH" + numerOd + (char)30 + "I" + numerDo; break;
                    case (byte)typyWydrukowKopii.niefiskalny: typWydrukuSupport = "ZJ" + numerOd + (char)30 + "K" + numerDo; break;
                }
                // The range field uses codes A/B when dataNumer equals odczytDaty.daty and C/D for
                // any other value. For example, a date range gives "YA" + from, then char 30, then
                // "B" + to.
                zapiszRozkaz(str, "dPC",
                new[]
                {
					dataNumer == (byte)odczytDaty.daty? "Y" + "A" + dataNumerOd + (char)30 +"B" + dataNumerDo: "Y" + "C" + dataNumerOd + (char)30 +"D" + dataNumerDo,
				typWydrukuSupport,
					"d"
				});

                errorCode = funkcja(str, str2);
                if (errorCode == 0) pobierzDokument(ref dane);
                return (errorCode == 0);
            }
            finally
            {
                odinicjowanieTransmisji();
                fileFunctions.zapiszKonfig(timeout);
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
            }
        }

        /// <summary>
        /// Returns the bitmap directory name for the connected printer model. The checks run in
        /// order, so the virtual-register test is reached only if none of the four model
        /// comparisons above it matched. When nothing matches, the result is an empty string, and
        /// callers then build paths such as "graphics//printer/...".
        /// </summary>
        static private String katalogBitmap()
        {
            var sciezka = "";
            if (podlaczonaDrukarka.typDrukarki == typK2Pay)
            {
                sciezka = "K3015";
            }
            else if (podlaczonaDrukarka.typDrukarki == typZetaOnline)
            {
                sciezka = "B2015";
            }
            else if (podlaczonaDrukarka.typDrukarki == typCube)
            {
                sciezka = "DC115";
            }
            else if (podlaczonaDrukarka.typDrukarki == typMeraOnline || podlaczonaDrukarka.typDrukarki == typDF6)
            {
                sciezka = "DA815";
            }
            else if (tojestKasaWirtualna())
            {
                sciezka = "VirtualReg";
            }
            else if (podlaczonaDrukarka.typDrukarki == typT10)
            {
                sciezka = "S2015";
            }
            return sciezka;
        }

        /// <summary>
        /// Asks for the size of a file on the device using fST with fields "A0" and "C" + the file
        /// name. It does not mount the file system itself, so callers mount it first.
        /// </summary>
        static public Boolean odczytWielkosciPliku(string nazwa, ref long wielkosc)
        {
            String str = "";
            String str2 = "";
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();

                zapiszRozkaz(str, "fST", new[]{
					"A0",
					"C" + nazwa
				});
                errorCode = funkcja(str, str2);
                if (errorCode == 0)
                {
                    // Field K is read as eight hex digits forming a big-endian 32-bit size. For
                    // example, "0000012C" gives 0, 0, 1 and 0x2C, which is 256 + 44 = 300. A value
                    // shorter than eight characters makes Substring throw. When the command fails,
                    // wielkosc is left unchanged.
                    String daneOd = fileFunctions.pobierzWartoscKodu(str2, 'K');
                    var pierwszy = Convert.ToInt64(daneOd.Substring(0, 2), 16);
                    var drugi = Convert.ToInt64(daneOd.Substring(2, 2), 16);
                    var trzeci = Convert.ToInt64(daneOd.Substring(4, 2), 16);
                    var czwarty = Convert.ToInt64(daneOd.Substring(6, 2), 16);
                    wielkosc = (pierwszy << 24) + (drugi << 16) + (trzeci << 8) + (czwarty);
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
            }
        }

        /// <summary>
        /// Deletes one stored bitmap file. naglowek selects the printer/read folder, and false
        /// selects scrsaver/customer_display. For example, numer 3 on a K2Pay gives
        /// "graphics/K3015/printer/read/GRAPHIC_3.bmp".
        /// </summary>
        static public Boolean skasujPlikBitmapy(int numer, Boolean naglowek)
        {
            var katalog = katalogBitmap();
            // The mount happens before the try, so a failed mount returns false without calling
            // odmontowanieSystemuPlikow. Unmounting runs only after a successful mount.
            if (!zamontowanieSystemuPlikow(false)) return false;
            string nazwa;
            if (naglowek)
            {
                nazwa = "graphics/" + katalog + "/printer/read/GRAPHIC_" + numer.ToString() + ".bmp";
            } else
            {
                nazwa = "graphics/" + katalog + "/scrsaver/customer_display/GRAPHIC_" + numer.ToString() + ".bmp";
            }
            try
            {
                return (usunPlik(nazwa));
            }
            finally
            {
                odmontowanieSystemuPlikow();
            }
        }
        /// <summary>
        /// Reads a header bitmap from an online printer's file system. The size is read first, then
        /// the buffer is resized to exactly that many bytes and filled by odczytPlikuZKartyKasy.
        /// rozmiar is copied from the shared wartosc after the read. Because the mount sits inside
        /// the try, the finally block unmounts and sets opEnd even when mounting fails.
        /// </summary>
        static public Boolean odczytBitmapyOnline(int numer, ref Byte[] danePliku, ref Int32 rozmiar)
        {
            opEnd = false;
            try
            {
                var katalog = katalogBitmap();
                if (!zamontowanieSystemuPlikow(false)) return false;
                string nazwa;
                nazwa = "graphics/" + katalog + "/printer/read/GRAPHIC_" + numer.ToString() + ".bmp";

                long rozmiarLog = 0;
                if (odczytWielkosciPliku(nazwa, ref rozmiarLog))
                {
                    if (rozmiarLog > 0)
                    {
                        Array.Resize(ref danePliku, (int)rozmiarLog);
                    }
                } else
                {
                    return false;
                }
                // A reported size of zero returns true without reading, leaving danePliku and
                // rozmiar as the caller passed them.
                if (rozmiarLog > 0)
                {
                    if (odczytPlikuZKartyKasy(nazwa, ref danePliku))
                    {
                        rozmiar = wartosc;
                        return true;
                    }
                    else
                        return false;
                }
                else
                    return true;
            }
            finally
            {
                odmontowanieSystemuPlikow();
                opEnd = true;
            }
        }

        static public Boolean odczytBitmapy(int numer, ref Byte[] danePliku, ref Int32 rozmiar)
        {
            if (tojestDrukarkaOnline())
            {
                return (odczytBitmapyOnline(numer, ref danePliku, ref rozmiar));
            }
            String str = "";
            String str2 = "";
            try
            {
                opEnd = false;
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();

                zapiszRozkaz(str, "YGR", new[]{
					"H" + numer.ToString(),
				});
                errorCode = funkcja(str, str2);
                var ind = 0;
                if (errorCode == 0)
                {
                    String daneOd = fileFunctions.pobierzWartoscKodu(str2, 'I');
                    if (daneOd != null)
                    {
                        // SoapHexBinary.Parse turns the hex text into bytes, and half the string
                        // length is the byte count. For example, "0A1B" gives 2 bytes. This first
                        // chunk is copied without clamping, so the buffer must hold at least that
                        // many bytes or Array.Copy throws.
                        var wartoscW = SoapHexBinary.Parse(daneOd);
                        Array.Copy(wartoscW.Value, 0, danePliku, ind, daneOd.Length / 2);
                        ind += daneOd.Length / 2;
                        // From here on the request is a bare YGR with no fields, and each send
                        // returns the next chunk.
                        zapiszRozkaz(str, "YGR", null);
                        do
                        {
                            if (dataExchangeForm.przerwij)
                            {
                                errorCode = -11;
                                return (false);
                            }
                            errorCode = funkcja(str, str2);
                            if (errorCode == 0)
                            {
                                daneOd = fileFunctions.pobierzWartoscKodu(str2, 'I');
                                if (daneOd != null)
                                {
                                    // Chunks that would overrun the buffer are cut to the space
                                    // left, so extra bytes are dropped. rozmiar and wartosc are
                                    // updated only inside this loop, so a bitmap delivered
                                    // entirely in the first reply leaves them unchanged.
                                    var len = daneOd.Length / 2;
                                    wartoscW = SoapHexBinary.Parse(daneOd);
                                    if (ind + len > danePliku.Length)
                                    {
                                        len = danePliku.Length - ind;
                                    }
                                    if (ind + len > danePliku.Length)
                                    {
                                        errorCode = -12;
                                        return (false);
                                    }
                                    Array.Copy(wartoscW.Value, 0, danePliku, ind, len);
                                    ind += len;
                                    wartosc += len;
                                    rozmiar = ind;
                                }
                                else
                                    break;
                            }
                            else
                                break;
                        }
                        while (true);
                    }
                }
                // For bitmap numbers below 4 the buffer must be filled exactly, otherwise
                // errorCode becomes -10. For example, a 1000-byte buffer with 900 bytes received
                // fails for numer 2 but succeeds for numer 5.
                if ((ind != danePliku.Length) && (numer < 4))
                {
                    errorCode = -10;
                    return (false);
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Writes a header bitmap as a file to an online printer, to printer/GRAPHIC_n.bmp (the
        /// read path uses printer/read). After a successful file write, YYR with the field "c" is
        /// sent, and only its result decides success. The finally block unmounts, optionally waits
        /// czekajXSekund seconds even after a failure, and then sets opEnd.
        /// </summary>
        static public bool zapisBitmapyOnline(int numer, Byte[] danePliku, Int32 czekajXSekund = 0)
        {
            opEnd = false;
            try
            {
                var katalog = katalogBitmap();

                if (!zamontowanieSystemuPlikow(false))
                {
                    return false;
                }

                if (zapisPlikuOnline("graphics/" + katalog + "/printer/GRAPHIC_" + numer.ToString() + ".bmp", danePliku, false))
                {
                    string plik1 = fileFunctions.plikTymczasowy();
                    string plik2 = fileFunctions.plikTymczasowy();
                    try
                    {
                        zapiszRozkaz(plik1, "YYR", new[]{
                            "c",
                            });
                        errorCode = funkcja(plik1, plik2);
                        if (errorCode != 0)
                        {
                            return false;
                        }
                        return true;
                    }
                    finally
                    {
                        fileFunctions.skasujPlik(plik1, false);
                        fileFunctions.skasujPlik(plik2, false);
                    }
                }
                return false;
            }
            finally
            {
                odmontowanieSystemuPlikow();
                if (czekajXSekund > 0)
                {
                    Thread.Sleep(czekajXSekund * 1000);
                }
                opEnd = true;
            }
        }

        /// <summary>
        /// Uploads header bitmap numer. Online printers are handed to zapisBitmapyOnline. Otherwise
        /// the data is cut into 450-byte pieces, each turned into 900 uppercase hex characters
        /// without dashes. For example, 1000 bytes give pieces of 450, 450 and 100. The array must
        /// not be empty, because with no pieces the batch loop still reads piece zero.
        /// </summary>
        static public Boolean zapisBitmapy(int numer, Byte[] danePliku, Int32 czekajXSekund = 0)
        {
            if (tojestDrukarkaOnline())
            {
                return (zapisBitmapyOnline(numer, danePliku, czekajXSekund));
            }
            String str = "";
            String str2 = "";
            var ile = 450;
            var ileWLinii = 20;
            var ind = 0;
            List<String> listaFragmentów = new List<string>();
            while (ind < danePliku.Length)
            {
                if (ind + ile > danePliku.Length)
                {
                    ile = danePliku.Length - ind;
                }
                var d = BitConverter.ToString(danePliku, ind, ile).Replace("-", String.Empty);
                ind += ile;
                listaFragmentów.Add(d);
            }
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();

                // The opening YGW with "H" + number must succeed before any data is sent,
                // otherwise its errorCode is returned directly.
                zapiszRozkaz(str, "YGW", new[]{
					"H" + numer.ToString()});
                errorCode = funkcja(str, str2);
                if (errorCode == 0)
                {
                    fileFunctions.skasujPlik(str, false);
                    // Each request carries Count / 20 + 1 pieces. For example, 3 pieces give 1 per
                    // request (three sends), and 100 pieces give 6 per request (17 sends).
                    var kagaLiLin = listaFragmentów.Count / ileWLinii + 1;
                    var i = 0;
                    do
                    {
                        // The request file is deleted before each batch, so each send carries only
                        // the pieces written after it with zapiszRozkazExt.
                        fileFunctions.skasujPlik(str, false);
                        for (var j = 0; j < kagaLiLin; j++)
                        {
                            // wartosc grows by the byte count of each piece, half its hex length,
                            // for progress tracking.
                            wartosc += listaFragmentów[i].Length / 2;
                            zapiszRozkazExt(str, "YGW", new[]
                            {
                                "I" + listaFragmentów[i++]
                            });
                            // After the final piece, a bare YGW is appended to the same request as
                            // the end marker, and the batch stops early.
                            if (i == listaFragmentów.Count)
                            {
                                zapiszRozkazExt(str, "YGW", null);
                                break;
                            }
                        }
                        // Cancellation is checked before every send. Returning false inside the
                        // try still runs the finally block, so the temporary files are removed and
                        // the wait still happens.
                        if (dataExchangeForm.przerwij)
                        {
                            errorCode = -11;
                            return (false);
                        }
                        errorCode = funkcja(str, str2);
                    }
                    while ((i < listaFragmentów.Count) && (errorCode == 0));
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
                // The optional wait, in seconds, runs whether the upload succeeded or not.
                if (czekajXSekund > 0)
                {
                    Thread.Sleep(czekajXSekund * 1000);
				}
                opEnd = true;
            }
        }

        /// <summary>
        /// Reads screensaver image numerWygaszacza for display numerWyswietlacza using YBR with
        /// fields X and Z, fetching chunks exactly as odczytBitmapy does. Unlike odczytBitmapy, it
        /// grows danePliku with Array.Resize when a later chunk does not fit, so the caller's
        /// reference may be replaced and no final length check is done. constants.exErrorCode is
        /// cleared at entry.
        /// </summary>
        public static Boolean odczytBitmapyWygaszacza(int numerWyswietlacza, int numerWygaszacza, ref Byte[] danePliku)
        {
            constants.exErrorCode = 0;
            String str = "";
            String str2 = "";
            try
            {
                opEnd = false;
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();

                zapiszRozkaz(str, "YBR", new[]{
					"X" + numerWyswietlacza.ToString(),
					"Z" + numerWygaszacza.ToString(),
				});
                errorCode = funkcja(str, str2);
                var ind = 0;
                if (errorCode == 0)
                {
                    String daneOd = fileFunctions.pobierzWartoscKodu(str2, 'I');
                    if (daneOd != null)
                    {
                        var wartoscW = SoapHexBinary.Parse(daneOd);
                        // The first chunk is copied without a resize, so the caller's buffer must
                        // already hold it or Array.Copy throws.
                        Array.Copy(wartoscW.Value, 0, danePliku, ind, daneOd.Length / 2);
                        ind += daneOd.Length / 2;
                        zapiszRozkaz(str, "YBR", null);
                        do
                        {
                            if (dataExchangeForm.przerwij)
                            {
                                errorCode = -11;
                                return (false);
                            }
                            errorCode = funkcja(str, str2);
                            if (errorCode == 0)
                            {
                                daneOd = fileFunctions.pobierzWartoscKodu(str2, 'I');
                                if (daneOd != null)
                                {
                                    var len = daneOd.Length / 2;
                                    wartoscW = SoapHexBinary.Parse(daneOd);
                                    if (danePliku.Length < ind + len)
                                    {
                                        Array.Resize(ref danePliku, ind + len);
                                    }
                                    Array.Copy(wartoscW.Value, 0, danePliku, ind, len);
                                    ind += len;
                                    wartosc += len;
                                }
                                else
                                    break;
                            }
                            else
                                break;
                        }
                        while (true);
                    }
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Uploads a screensaver image for the given display and slot. It follows the same chunking
        /// and batching as zapisBitmapy, with YBW and fields X and Z in place of YGW and H. There
        /// is no online path and no wait afterwards, and an empty array is not accepted because
        /// piece zero is still read.
        /// </summary>
        public static Boolean zapisBitmapyWygaszacza(int numerWyswietlacza, int numerWygaszacza, Byte[] danePliku)
        {
            String str = "";
            String str2 = "";
            var ile = 450;
            var ileWLinii = 20;
            var ind = 0;
            List<String> listaFragmentów = new List<string>();
            while (ind < danePliku.Length)
            {
                if (ind + ile > danePliku.Length)
                {
                    ile = danePliku.Length - ind;
                }
                var d = BitConverter.ToString(danePliku, ind, ile).Replace("-", String.Empty);
                ind += ile;
                listaFragmentów.Add(d);
            }
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();
                
                zapiszRozkaz(str, "YBW", new[]{
                    "X" + numerWyswietlacza.ToString(),
                    "Z" + numerWygaszacza.ToString()
                });
                errorCode = funkcja(str, str2);
                if (errorCode == 0)
                {
                    fileFunctions.skasujPlik(str, false);
                    var kagaLiLin = listaFragmentów.Count / ileWLinii + 1;
                    var i = 0;
                    do
                    {
                        fileFunctions.skasujPlik(str, false);
                        for (var j = 0; j < kagaLiLin; j++)
                        {
                            wartosc += listaFragmentów[i].Length / 2;
                            zapiszRozkazExt(str, "YBW", new[]
                            {
                                "I" + listaFragmentów[i++]
                            });
                            if (i == listaFragmentów.Count)
                            {
                                zapiszRozkazExt(str, "YBW", null);
                                break;
                            }
                        }
                        if (dataExchangeForm.przerwij)
                        {
                            errorCode = -11;
                            return (false);
                        }
                        errorCode = funkcja(str, str2);
                    }
                    while ((i < listaFragmentów.Count) && (errorCode == 0));
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Sending the bare codes "a" and "b" asks YBR for those values. "1" in field a means
        /// active, and any other value means inactive. Field b is parsed as an integer, so
        /// non-numeric text throws FormatException. Both outputs are untouched when the command
        /// fails.
        /// </summary>
        public static Boolean odczytParametrowWygaszacza(int numerWyswietlacza, int numerWygaszacza, ref Boolean aktywny, ref Int32 czas)
        {
            String str = "";
            String str2 = "";
            opEnd = false;
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();

                zapiszRozkaz(str, "YBR", new[]{
					"X" + numerWyswietlacza.ToString(),
					"Z" + numerWygaszacza.ToString(),
                    "a",
                    "b"
				});
                errorCode = funkcja(str, str2);
                if (errorCode == 0)
                {
                    aktywny = fileFunctions.pobierzWartoscKodu(str2, 'a').Equals("1");
                    czas = Int32.Parse(fileFunctions.pobierzWartoscKodu(str2, 'b'));
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Writes the same two screensaver settings through YBW, with a as "1" or "0" and b as the
        /// decimal time.
        /// </summary>
        public static Boolean zapisParametrowWygaszacza(int numerWyswietlacza, int numerWygaszacza, Boolean aktywny, Int32 czas)
        {
            String str = "";
            String str2 = "";
            opEnd = false;
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();
                zapiszRozkaz(str, "YBW", new[]{
					"X" + numerWyswietlacza.ToString(),
					"Z" + numerWygaszacza.ToString(),
                    "a" + (aktywny ? "1" : "0"),
					"b" + czas.ToString()
				});
                errorCode = funkcja(str, str2);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
                opEnd = true;
            }
        }

        // Włączenie wygaszacza.
        public static Boolean ustawWygaszacz(int typ, Boolean operatora = false, Boolean zewnetrzny = false)
        {
            String str = "";
            String str2 = "";
            opEnd = false;
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();
                // The symbol starts as "d". operatora switches it to "b", zewnetrzny then
                // overrides that with "B", and a DF6 printer forces "b" whatever the flags say.
                // For example, operatora and zewnetrzny both true with typ 2 on a non-DF6 printer
                // sends "BD2".
                string symbol = "d";

                if (operatora)
                {
                    symbol = "b";
                }
                if (zewnetrzny)
                {
                    symbol = "B";
                }

                if (podlaczonaDrukarka.typDrukarki == comm.typDF6)
                {
                    symbol = "b";
                }
                zapiszRozkaz(str, "XHW", new[]{
                    symbol + "D" + typ.ToString()
                });
                errorCode = funkcja(str, str2);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Reads field K from a bare YOR request. name is changed only on success.
        /// </summary>
        public static Boolean odczytNazwyObslugujacego(ref string name)
        {
            String str = "";
            String str2 = "";
            opEnd = false;
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();

                zapiszRozkaz(str, "YOR", null);

                errorCode = funkcja(str, str2);
                if (errorCode == 0)
                {
                    name = fileFunctions.pobierzWartoscKodu(str2, 'K');
                    return true;
                }
                return false;
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Sends YNW with the identifier in F and the one-time flag in G. Only a successful,
        /// non-one-time write updates podlaczonaDrukarka.identyfikatorUrzadzenia, so a one-time
        /// value never replaces the cached identifier.
        /// </summary>
        public static Boolean zapisIdentyfikatora(string name, Boolean jednorazowy)
        {
            String str = "";
            String str2 = "";
            opEnd = false;
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();
                zapiszRozkaz(str, "YNW", new[]{
					"F" + name,
                    "G" + (jednorazowy ? "1" : "0")
				});
                errorCode = funkcja(str, str2);
                if (errorCode == 0)
                {
                    if (!jednorazowy)
                    {
                        podlaczonaDrukarka.identyfikatorUrzadzenia = name;
                    }
                    return true;
                }
                else
                    return false;
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
                opEnd = true;
            }
        }


        /// <summary>
        /// Sends YOW with the name in K, the same code that odczytNazwyObslugujacego reads back,
        /// and the one-time flag in G. Nothing is cached locally.
        /// </summary>
        static public Boolean zapisNazwy(string name, Boolean jednorazowy)
        {
            String str = "";
            String str2 = "";
            opEnd = false;
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();
                zapiszRozkaz(str, "YOW", new[]{
					"K" + name,
                    "G" + (jednorazowy ? "1" : "0")
				});
                errorCode = funkcja(str, str2);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Reads the device code page with XHR field "w". numerKasy is temporarily set to "1" and
        /// the configuration saved for this request. The finally block restores the previous number
        /// and saves again, even on an exception.
        /// </summary>
        static public Boolean stronaKodowa(ref string strona)
        {
            String str = "";
            String str2 = "";
            var kasaBak = fileFunctions.numerKasy;
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();

                fileFunctions.numerKasy = "1";
                fileFunctions.zapiszKonfig();

                zapiszRozkaz(str, "XHR", new[]{
					"w",
				});
                errorCode = funkcja(str, str2);
                if (errorCode == 0)
                {
                    string dane = fileFunctions.pobierzWartoscKodu(str2, 'w');
                    // A reply starting with "A" yields the rest in lower case, so "ACP1250"
                    // becomes "cp1250". A missing or differently prefixed reply falls back to
                    // "cp852". On failure, strona is left unchanged.
                    if (dane != null && dane.StartsWith("A"))
                    {
                        strona = dane.Substring(1).ToLower();
                    }
                    else
                    {
                        strona = "cp852";
                    }
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
                fileFunctions.numerKasy = kasaBak;
                fileFunctions.zapiszKonfig();
            }
        }

        public static Boolean kodDostepu(string kod)
        {
            String str = "";
            String str2 = "";
            opEnd = false;
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();
                zapiszRozkaz(str, "VAC", new[]{
					"I" + kod
				});
                errorCode = funkcja(str, str2);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
            }
        }

        /// <summary>
        /// Asks through LAC whether an item name was sold before and turns the reply in field F
        /// into a Polish message. The reply is split on char 30, and the second character of the
        /// first sub-field is the status: 0 means never sold, 1 means sold with the last rate in
        /// sub-field two, 2 means blocked with rates in sub-fields two and three.
        /// </summary>
        static public Boolean sprawdzTowar(string nazwaTowaru, ref string kodOdpowiedzi)
        {
            String str = "";
            String str2 = "";
            opEnd = false;
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();
                zapiszRozkaz(str, "LAC", new[]{
					"E" + nazwaTowaru
				});
                errorCode = funkcja(str, str2);
                if (errorCode == 0)
                {
                    kodOdpowiedzi = fileFunctions.pobierzWartoscKodu(str2, 'F');

                    string[] daneSplit = kodOdpowiedzi.Split(new[] { (char)30 });
                    switch (daneSplit[0][1])
                    {
                        case '0':
                            kodOdpowiedzi = "Towar nie był jeszcze sprzedawany";
                            break;
                        case '1':
                            // A rate drops its leading code letter, "=" becomes "ZW.", and a
                            // non-exempt rate gets "%". For example, "B23" gives "23%" and "B="
                            // gives "ZW.". The needed sub-fields must be present, or indexing
                            // throws.
                            string s = daneSplit[1].Substring(1).Replace("=", "ZW.");
                            if (!s.Contains("ZW"))
                            {
                                s += "%";
                            }
                            kodOdpowiedzi = "Towar był już sprzedawany. Ostatnia stawka = " + s;
                            break;
                        case '2':
                            string s1 = daneSplit[1].Substring(1).Replace("=", "ZW.");
                            if (!s1.Contains("ZW"))
                            {
                                s1 += "%";
                            }
                            string s2 = daneSplit[2].Substring(1).Replace("=", "ZW.");
                            if (!s2.Contains("ZW"))
                            {
                                s2 += "%";
                            }
                            kodOdpowiedzi = "Towar jest zablokowany (" + s1 + "/" + s2 + ")";
                            break;
                        default:
                            kodOdpowiedzi = "Nieznana odpowiedź: " + kodOdpowiedzi;
                            break;
                    }
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
            }
        }

        /// <summary>
        /// Builds one RRA request: "K" to open, one "L" + name per entry and "M" to close, all sent
        /// in a single exchange. An empty list sends just K and M.
        /// </summary>
        static public Boolean wydrukZBazy(List<String> nazwy)
        {
            String str = "";
            String str2 = "";
            opEnd = false;
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();
                zapiszRozkaz(str, "RRA", new[]{
					"K"});
                foreach (string s in nazwy)
                {
                    zapiszRozkazExt(str, "RRA", new[]{
					"L" + s});
                }
                zapiszRozkazExt(str, "RRA", new[]{
					"M"});
                errorCode = funkcja(str, str2);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Chains RNR, SAR C1, SAR C2, SER and SQR for report data into one request file, so they
        /// go out in a single funkcja call. On success every response line is returned through
        /// pobierzWszystkie.
        /// </summary>
        static public Boolean podgladSprzedazy(ref List<String> dane)
        {
            String str = "";
            String str2 = "";
            opEnd = false;
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();
                zapiszRozkaz(str, "RNR", null);
                zapiszRozkazExt(str, "SAR", new[]{
					"C1" });
                zapiszRozkazExt(str, "SAR", new[]{
					"C2" });
                zapiszRozkazExt(str, "SER", null);
                zapiszRozkazExt(str, "SQR", new[]{
					"A" + (int)odpowiedziRaportu.dane})
                ;
                errorCode = funkcja(str, str2);
                if (errorCode == 0)
                {
                    dane = fileFunctions.pobierzWszystkie(str2);
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
                opEnd = true;
            }
        }

        /// <summary>
        /// Reads field P from YCR "O0". On failure the out value is "PLN" and the method returns
        /// false, so callers still receive a usable currency.
        /// </summary>
        static public Boolean odczytWaluty(out string waluta)
        {
            String str = "";
            String str2 = "";
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();
                zapiszRozkaz(str, "YCR", new[]{
					"O0"});
                errorCode = funkcja(str, str2);
                if (errorCode == 0)
                {
                    waluta = fileFunctions.pobierzWartoscKodu(str2, 'P');
                    return true;
                }
                else
                {
                    waluta = "PLN";
                    return false;
                }
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
            }
        }

        /// <summary>
        /// Sends YSR "R6" followed by SER and an SQR data request in one exchange. On success the
        /// full response lines are returned in odpowiedzi.
        /// </summary>
        static public Boolean testRaportuDobowego(ref List<string> odpowiedzi)
        {
            String str = "";
            String str2 = "";
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();
                zapiszRozkaz(str, "YSR", new[]{
					"R6"});
                zapiszRozkazExt(str, "SER", null);
                zapiszRozkazExt(str, "SQR", new[]{
					"A" + (int)odpowiedziRaportu.dane ,
				});

                errorCode = funkcja(str, str2);
                if (errorCode == 0)
                {
                    odpowiedzi = fileFunctions.pobierzWszystkie(str2);
                    return true;
                }
                else
                {
                    return false;
                }
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
            }
        }


        /// <summary>
        /// Reads the repository error with OTR "I1". Field J is split on char 30, and each
        /// sub-field's first character is its code while the rest is its value. Only F (text), G
        /// (number) and H (error) are kept, and each sub-field must be non-empty for Substring(1)
        /// to work.
        /// </summary>
        static public Boolean opisBleduRepozytorium(ref string opisBledu)
        {
            String str = "";
            String str2 = "";
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();
                zapiszRozkaz(str, "OTR", new[]{
					"I1"});
                errorCode = funkcja(str, str2);
                if (errorCode == 0)
                {
                    string opis = "";
                    string numerBledu = "";
                    string blad = "";
                    {
                        string[] dane = fileFunctions.pobierzWartoscKodu(str2, 'J').Split(new[] { (char)30 });
                        foreach (string s in dane)
                        {
                            string s1 = s.Substring(1);
                            switch (s[0])
                            {
                                case 'A':
                                    break;
                                case 'B':
                                    break;
                                case 'C':
                                    break;
                                case 'D':
                                    break;
                                case 'E':
                                    break;
                                case 'I':
                                    break;
                                case 'F': // MASG_ERROR_TEXT
                                    opis = s1;
                                    break;
                                case 'G': // MASG_ERROR_NUM
                                    numerBledu = s1;
                                    break;
                                case 'H': // ERROR
                                    blad = s1;
                                    break;
                            }
                        }
                    }
                    // An error value of "0" clears the description. Anything else, including an H
                    // that never arrived (which leaves an empty string), produces "Błąd {H} / {F}"
                    // followed by a newline and the number.
                    if (blad.Equals("0"))
                    {
                        opisBledu = "";
                    }
                    else
                    {
                        opisBledu = "Błąd " + blad + " / " + opis + "\n" + numerBledu;
                    }
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
            }
        }

        /// <summary>
        /// Returns a text for the last error. A pending pierwszyOpisBledu takes priority and is
        /// cleared as it is returned, so it is reported only once. Otherwise the second hash entry
        /// of the report file is used, defaulting to constants.plikRaportu, and if that file does
        /// not exist the text comes from _OpisTekstowyOstatniegoNumeruBledu. Any exception is
        /// logged and null is returned.
        /// </summary>
        static public String opisBledu(string raport="")
        {
            try
            {
                string opisBledu;
                if (pierwszyOpisBledu != "")
                {
                    opisBledu = pierwszyOpisBledu;
                    pierwszyOpisBledu = "";
                    fileFunctions.loguj("Opis błędu przed init: " + opisBledu);
                    return opisBledu;
                }
                if (String.IsNullOrEmpty(raport))
                {
                    raport = constants.plikRaportu;
                }
                if (File.Exists(raport))
                {
                    var tabRapOut = fileFunctions.pobierzWszystkieHashe(raport);
                    opisBledu = tabRapOut[1];
                    // Only the text inside the parentheses is kept when "(" is past position 0 and
                    // a ")" exists. For example, "Błąd 5 (brak papieru)" gives "brak papieru".
                    int ind = opisBledu.IndexOf('(');
                    int ind2 = opisBledu.IndexOf(')');
                    if (ind > 0 && ind2 > 0)
                    {
                        opisBledu = opisBledu.Substring(ind + 1, ind2 - ind - 1);
                    }
                }
                else
                {
                    opisBledu = _OpisTekstowyOstatniegoNumeruBledu(TypJakPrzeksztalcicWielkoscLiter.ZamienicWszystkieLiteryNaMale);
                }
                fileFunctions.loguj("Opis błędu: " + opisBledu);
                return opisBledu;
            }
            catch (Exception ex)
            {
                fileFunctions.loguj(ex.ToString());
                return null;
            }
        }

        /// <summary>
        /// Sends a bare LPD and reports whether errorCode is zero.
        /// </summary>
        public static Boolean kasujBuforWycen()
        {
            String plikRozk = "";
            String plikOdp = "";
            try
            {
                plikRozk = fileFunctions.plikTymczasowy();
                plikOdp = fileFunctions.plikTymczasowy();
                zapiszRozkaz(plikRozk, "LPD", null);

                errorCode = funkcja(plikRozk, plikOdp);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(plikRozk, false);
                fileFunctions.skasujPlik(plikOdp, false);
            }
        }
        /// <summary>
        /// On a Sigma printer, the request first gets LPF "NA25", and LCO with "X" + typ is
        /// appended after it. Other printers send the LCO command alone.
        /// </summary>
        public static Boolean testObcinacza(int typ)
        {
            String str = "";
            String str2 = "";
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();
                if (tojestSigma())
                {
                    zapiszRozkaz(str, "LPF", new[]
                    {
                    "NA25"});
                }
                zapiszRozkazExt(str, "LCO", new[]
                {
                    "X" + typ.ToString()
                });

                errorCode = funkcja(str, str2);
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
            }
        }

        /// <summary>
        /// Reads field U from LCR "T5". The first char-30-separated sub-field, minus its leading
        /// code letter, is returned. wartosc is untouched when the command fails.
        /// </summary>
        public static Boolean stanKasy(ref string wartosc)
        {
            String str = "";
            String str2 = "";
            try
            {
                str = fileFunctions.plikTymczasowy();
                str2 = fileFunctions.plikTymczasowy();
                zapiszRozkaz(str, "LCR", new[]
                    {
                    "T5"});
                errorCode = funkcja(str, str2);
                if (errorCode == 0)
                {
                    string[] fields = fileFunctions.pobierzWartoscKodu(str2, 'U').Split(new[] { (char)30 });
                    wartosc = fields[0].Substring(1);
                }
                return (errorCode == 0);
            }
            finally
            {
                fileFunctions.skasujPlik(str, false);
                fileFunctions.skasujPlik(str2, false);
            }
        }

        /// <summary>
        /// XORs every byte into an accumulator that starts at 255 and formats the result as two
        /// uppercase hex digits. For example, {0x01, 0x02} gives 0xFF^0x01 = 0xFE, then ^0x02 =
        /// 0xFC, so "FC". An empty array gives "FF".
        /// </summary>
        private static String check(byte[] dane)
        {
            Byte d = 255;
            for (int i = 0; i < dane.Length; i++)
            {
                d ^= dane[i];
            }
            return (String.Format("{0:X2}", d));
        }

        /// <summary>
        /// Replaces the first char-30-separated sub-field that starts with "A" with "ATHERMAL",
        /// then rejoins the sub-fields and prefixes "D". For example, "AXYZ", char 30, "B1" becomes
        /// "DATHERMAL", char 30, "B1". Input with no A sub-field comes back unchanged apart from
        /// the prefix.
        /// </summary>
        static private String zmienProtokolNaThermal(String daneprotokolu)
        {
            var daneDRV = daneprotokolu.Split(new[] { (char)30 });

            for (int i = 0; i < daneDRV.Length; i++)
            {
                if (daneDRV[i].StartsWith("A"))
                {
                    daneDRV[i] = "ATHERMAL";
                    break;
                }
            }
            // Concatenating (char)30 with "" turns the separator into a string for String.Join.
            return ("D" + String.Join((char)30 + "", daneDRV));
        }
    }
}
