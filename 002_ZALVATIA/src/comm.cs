/*
 * Queries a connected device through a native command library by exchanging files. Most queries
 * write command lines to a temporary input file, using zapiszRozkaz to start a new file or
 * zapiszRozkazExt to append to one. They then pass the input and output paths to the delegate
 * funkcja and store the returned status in the shared errorCode. Reply lines are parsed with
 * fileFunctions helpers, and both temporary files are deleted in a finally block. funkcja is
 * chosen by ustawFunkcje from the serial port parity and has to be set before any query that sends
 * through it. The calls share state: errorCode, bityStatusu, the volatile opEnd flag, and the
 * device data held by podlaczonaDrukarka.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text;
using System.Runtime.InteropServices;
using System.IO.Ports;
using System.Windows.Forms;
using System.Text.RegularExpressions;


namespace ZALVATIA
{
	#region Publiczne statyczne klasy

	public static partial class comm
	{
        /// <summary>
        /// Every import from the native library uses the cdecl convention. With no explicit
        /// CharSet, string arguments are marshalled as ANSI. The int flag is passed straight
        /// through to the native export.
        /// </summary>
        [DllImport( "WinIP.dll", CallingConvention = CallingConvention.Cdecl )]
        public static extern void ___LogowanieTransmisji(int flag);
        /// <summary>
        /// The three send variants share one signature: a command file path and a response file
        /// path go in, and a status byte comes out. ustawFunkcje stores exactly one of them in
        /// funkcja, and the query methods call that field rather than these names.
        /// </summary>
        [DllImport( "WinIP.dll", CallingConvention = CallingConvention.Cdecl )]
		public static extern byte __SendCMDE(string inFile, string outFile);
        [DllImport( "WinIP.dll", CallingConvention = CallingConvention.Cdecl )]
        public static extern byte __SendCMD(string inFile, string outFile);
        [DllImport( "WinIP.dll", CallingConvention = CallingConvention.Cdecl )]
        public static extern byte __SendCMDO(string inFile, string outFile);
        /// <summary>
        /// The public wrapper UstawieniePozostawiacOtwartyPortSzeregowy forwards to this import and
        /// may replace the requested value.
        /// </summary>
        [DllImport( "WinIP.dll", CallingConvention = CallingConvention.Cdecl )]
        public static extern byte _UstawieniePozostawiacOtwartyPortSzeregowy(bool zostawOtwartyPort);
        /// <summary>
        /// Unlike the send variants, this export takes only an input file. odinicjowanieTransmisji
        /// treats a return of 0 as success.
        /// </summary>
        [DllImport( "WinIP.dll", CallingConvention = CallingConvention.Cdecl )]
        public static extern byte __OdinicjowanieTransmisji(string inFile);
        /// <summary>
        /// wersjaBiblioteki calls this and reads the version text from the response file. It
        /// accepts the text only when it starts with WIN.
        /// </summary>
        [DllImport( "WinIP.dll", CallingConvention = CallingConvention.Cdecl )]
		private static extern byte __OWersja( string inputfile, string outputfile );
		/// <summary>
		/// The returned native char pointer is marshalled into a managed string as an ANSI C
		/// string. The argument is a TypJakPrzeksztalcicWielkoscLiter value passed by value.
		/// </summary>
		[DllImport( "WinIP.dll", CharSet = CharSet.Ansi, CallingConvention = CallingConvention.Cdecl )]
		[return: MarshalAsAttribute( UnmanagedType.LPStr )]
		private static extern string _OpisTekstowyOstatniegoNumeruBledu( TypJakPrzeksztalcicWielkoscLiter kod );

		/// <summary>
		/// Has the same input-file and output-file signature as the send variants, but is exposed
		/// directly rather than through funkcja.
		/// </summary>
		[DllImport( "WinIP.dll", CallingConvention = CallingConvention.Cdecl )]
		public static extern byte __PoSekwSt( string inFile, string outFile );       

		/// <summary>
		/// Win32 call that returns a message identifier registered for the given string. Every
		/// process that registers the same string gets the same identifier. Because SetLastError is
		/// set, the cause of a zero return can be read through Marshal.GetLastWin32Error.
		/// </summary>
		[DllImport( "user32.dll", CharSet = CharSet.Auto, SetLastError = true )]
		public static extern uint RegisterWindowMessage( string lpString );

		public const int timeoutBeata = 45;

		/// <summary>
		/// statusCalkowity and bajtyStatusu fill this with nine rows, indexed by the digit after SA
		/// in a status token. Each row holds 32 flags, and flag k mirrors bit k of that token's hex
		/// value. A row whose digit is absent from the reply stays null, and the whole array
		/// becomes null when the status command fails, so readers must check both levels.
		/// </summary>
		public static bool[][] bityStatusu;

		/// <summary>
		/// These are the ASCII control characters 0x1D, 0x1E and 0x1F: group, record and unit
		/// separator. RS splits multi-field reply values and joins sub-parameters, as in
		/// testObecnosciModuluWifi, odczytNIPu and statusCalkowity.
		/// </summary>
		public const char GS = (char)0x1D;
		public const char RS = (char)0x1E;
        public const char US = (char)0x1F;

		public const int typZeta = 150;
        public const int typD10 = 149;
        public const int typK10 = 147;
        public const int typK11 = 257;
        public const int typK12 = 264;
        public const int typTeta = 259;
        public const int typS10_2cale = 4000;
        public const int typS10_3cale = 4001;

		public const int typMeraPlus = 160;
		public const int typK10Online = 266;
        public const int typCube = 172;
        public const int typMiniOnline = 271;
        public const int typMiniLTOnline = 267;
        public const int typJotaOnline = 268;
        public const int typMeraOnline = 173;
        public const int typDF6 = 174;
        public const int typZetaOnline = 175;
        public const int typK2Pay = 176;
        public const int typKasaWirtualna = 177;
        public const int typKasaWirtualnaAndroid = 178;
        public const int typT10 = 179;
        public const int typKasaWirtualnaAndroid2 = 180;
        public const int typKasaWirtualnaAndroid3 = 181;
        public const int typKasaWirtualnaAndroid4 = 182;

        public const int c_raportDobowy = 1;
        public const int c_raportZmianTowarow = 2;
        public const int c_raportKontrolnyNaglowka = 3;
        public const int c_raportStanuModulu = 4;
        public const int c_raportFinansowyPodatkowy = 5;
        public const int c_raportTowarowZablokowanych = 6;
        public const int c_raportOpisowStalych = 7;
        public const int c_raportTestDrukarki = 8;
        public const int c_raportZamkniecieZmiany = 10;
        public const int c_raportHistoriiKopii = 11;

        /// <summary>
        /// Stored as characters, not integers, so comparisons must use the char literals '1' and
        /// '2'.
        /// </summary>
        public const char c_kasa = '1';
        public const char c_komputer = '2';

        /// <summary>
        /// Volatile, so a thread polling the flag sees writes made by the thread running a query.
        /// numerKasy, odczytNaglowka and odczytStopki clear it on entry and set it again in their
        /// finally blocks.
        /// </summary>
        public static volatile bool opEnd;

        private const int typFormatka = 2;

        /// <summary>
        /// k_wgDat and k_wgNumerow reuse the values 0 and 1, which k_raportyDobowe and
        /// k_wydrukiNiefiskalne already hold, so a value alone does not identify the constant it
        /// came from.
        /// </summary>
        public const byte k_wydrukiWszystkie = 10;
        public const byte k_raportyDobowe = 0;
        public const byte k_wydrukiNiefiskalne = 1;
        public const byte k_wydrukiFiskalne = 2;
        public const byte k_anulowaneParagony = 3;
        public const byte k_anulowaneFaktury = 4;
        public const byte k_paragonyZZakresu = 5;
        public const byte k_fakturyZZakresu = 6;
        public const byte k_wydrukiZZakresu = 7;
        public const byte k_wgDat = 0;
        public const byte k_wgNumerow = 1;

        public const int wygaszaczTypBrak = 1;
        public const int wygaszaczTypZegar = 2;
        public const int wygaszaczTypTekst = 3;
        public const int wygaszaczTypGrafika = 4;

        public const int c_pelneCiecie = 3;
        public const int c_czescioweCiecie = 2;
        public const int wysuniecie = 1;
        public const int wsuniecie = 0;

        /// <summary>
        /// Read as hexadecimal, the "0A" of otworzPlikOtworzUsunIDoZapisu is the bitwise OR of
        /// otworzPlikZapisDoPliku "02" and otworzPlikUsunJesliIstnieje "08" (0x02 | 0x08 = 0x0A).
        /// </summary>
        public const string otworzPlikMusiIstniec = "00";
        public const string otworzPlikCzytanieZPliku = "01";
        public const string otworzPlikZapisDoPliku = "02";
        public const string otworzPlikNieMozeIstniec = "04";
        public const string otworzPlikUsunJesliIstnieje = "08";
        public const string otworzPlikOtworzLubUtworz = "10";
        public const string otworzPlikOtworzUsunIDoZapisu = "0A";

		/// <summary>
		/// This delegate matches the three send imports. funkcja stays null until ustawFunkcje
		/// runs. The queries that send commands call it without a null check, so they throw a
		/// NullReferenceException if run first.
		/// </summary>
		private delegate byte funkcjaDrukarki( string inFile, string outFile );
		private static funkcjaDrukarki funkcja;

		/// <summary>
		/// wyciaga z stringa same cyfry
		/// </summary>
		/// <param name="s">tekst zawierajacy cyfry i bajty specjalne</param>
		/// <returns>tylko cyfry</returns>
		private static string tylkoCyfry(string s)
		{
			// A null input yields an empty string rather than an exception.
			if(s == null)
			{
				return "";
			}
			string strTemp = "";
			foreach(char z in s)
			{
				// Keeps digits and both decimal separators and drops everything else. For example,
				// "WIN2.15a" becomes "2.15", which wersjaBiblioteki splits into {"2", "15"}.
				// Char.IsDigit also accepts non-ASCII Unicode decimal digits.
				if(Char.IsDigit(z) || z == '.' || z == ',')
				{
					strTemp += z;
				}
			}
			return strTemp;
		}

        /// <summary>
        /// dla FP-6 po wykonaniu polecenia port szeregowy zostaje otwarty - to ustawienie umozliwia jego pozostawienie otwartym
        /// </summary>
        public static void UstawieniePozostawiacOtwartyPortSzeregowy(bool zostawOtwartyPort)
        {
            // With tunnelling enabled, the port is always kept open and the argument is ignored. A
            // request to close after the command, such as the false sent by
            // odinicjowanieTransmisji, has no effect in that mode.
            if(connectDialog.opcje.tunelowaniePolaczeniaT10)
            {
                _UstawieniePozostawiacOtwartyPortSzeregowy(true);
            }
            else
            {
                _UstawieniePozostawiacOtwartyPortSzeregowy(zostawOtwartyPort);
            }
        }

		/// <summary>
		/// wywoluje funkcje biblioteki zamykajaca czesc danych buforu RAM
		/// </summary>
		/// <returns></returns>
		public static bool odinicjowanieTransmisji()	
		{
            // In tunnelling mode nothing is sent, no file is renamed and no cleanup runs. Callers
            // see the same false result as for a failed call.
            if (connectDialog.opcje.tunelowaniePolaczeniaT10)
            {// kasa podpieta na wifi - bez znaczenia
                return false;
            }

            // odinicjowanie prowadzi do wyslania raportu kontrolnego
			// a wiec nalezy zabezpieczyc poprzedni raport
			string plikZapasowy = "raport.$x$";
			// The backup made here is renamed back in the finally block on every outcome,
			// including an exception from the native call.
			fileFunctions.zmienNazwe(constants.plikRaportu, plikZapasowy);

            // po wczesniejszym sprawdzeniu numeru kasy mozemy miec niepoprawny kod bledu
			bladPrzedOdnicjowaniem = "";
			// bladPrzedOdnicjowaniem is cleared first, so it holds a description only when
			// errorCode from an earlier command is non-zero. opisBledu receives the backup path,
			// not the original report name.
			if(comm.errorCode != 0)
			{
				bladPrzedOdnicjowaniem = opisBledu(plikZapasowy);
			}

			string plikWejsciowy = "";
			try
			{
				plikWejsciowy = fileFunctions.tylkoNaglowek("1");
				// Success means a native return of exactly 0. Any exception, including one while
				// building the input file, is logged and reported as false.
				return __OdinicjowanieTransmisji(plikWejsciowy) == 0;
			}
			catch(Exception err)
			{
				fileFunctions.loguj(err.ToString());
				return false;
			}
			finally
			{
				// Cleanup always runs in this order: delete the input file, rename the backup to
				// the report name, then request that the serial port not be left open.
				fileFunctions.skasujPlik(plikWejsciowy);
				fileFunctions.zmienNazwe(plikZapasowy, constants.plikRaportu);
                UstawieniePozostawiacOtwartyPortSzeregowy(false);
			}
		}

		/// <summary>
		/// przygotowuje tablice metod do wywolania w zaleznosci od parzystosci portu
		/// szeregowego
		/// </summary>
		/// <param name="parzystosc">parzystosc portu szeregowego</param>
		public static void ustawFunkcje(Parity parzystosc)
		{
			// Odd parity selects __SendCMDO and no parity selects __SendCMD. Every other Parity
			// value, including Even, Mark and Space, falls through to __SendCMDE.
			if(parzystosc == Parity.Odd)
			{
				funkcja = __SendCMDO;
			}
			else if(parzystosc == Parity.None)
			{
				funkcja = __SendCMD;
			}
			else
			{
				funkcja = __SendCMDE;
			}
		}
  
		/// <summary>
		/// zapisuje rozkaz do pliku we wskazanym kodowaniu
		/// </summary>
		private static bool zapiszRozkaz(string nazwaPliku, string rozkaz, string[] parametry = null, Encoding encoding = null)
		{
			// Callers that pass no encoding get constants.codePage, the code page that
			// zapiszRozkazExt and zapiszRozkazPos always use.
			if(encoding == null) encoding = constants.codePage;

			string tekst = constants.naglowekPolaczenia; // takie samo jak w biblitece dll
			try
			{
				// Deleting first makes every call start a fresh single-command file. Batches
				// therefore begin with this method and continue with zapiszRozkazExt, as in
				// testPolaczenia and statusCalkowity.
				fileFunctions.skasujPlik(nazwaPliku);
				tekst += "$" + rozkaz;
				if(parametry != null)
				{
					foreach(string param in parametry)
					{
                        // Empty parameters are dropped instead of producing an empty tab field. A
                        // null entry does not equal "", so it still adds a lone tab. Example:
                        // rozkaz YkR with {"A1"} writes the header, then $YkR, a tab and A1.
                        if (param != "")                        
						{
                            tekst += "\t" + param;
                        }
					}
				}
				// The file was just deleted, so appending leaves exactly one CRLF-terminated line
				// in the chosen encoding. Any exception skips logging and returns false.
				File.AppendAllText(nazwaPliku, tekst + "\r\n", encoding);
				fileFunctions.logujRozkaz(tekst);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// dopisuje swiezo zapisywany rozkaz do poprzednio zapisanych, dopisuje rozkaz
		/// z naglowkiem
		/// </summary>
		private static bool zapiszRozkazExt(string nazwaPliku, string rozkaz, string[] parametry)
		{
			string tekst = "";
			try
			{
				// The header is written only when the file is missing or empty. The first line of
				// a batch carries it, and appended lines start directly with $.
				if(!File.Exists(nazwaPliku))
				{
					tekst = constants.naglowekPolaczenia;
				}
				else if(new FileInfo(nazwaPliku).Length == 0)
				{
					tekst = constants.naglowekPolaczenia;
				}
				// Example from odczytNaglowka with 15 lines: the first line is the header plus
				// $YHR, a tab and A1, followed by $YHR A2 through $YHR A15, each tab-separated and
				// on its own CRLF line.
				tekst += "$" + rozkaz;
				if(parametry != null)
				{
					foreach(string param in parametry)
					{
                        // Unlike zapiszRozkaz, empty strings are kept here as empty tab fields. A
                        // null array writes the command alone.
                        tekst += "\t" + param;
					}
				}
				File.AppendAllText(nazwaPliku, tekst + "\r\n", constants.codePage);
				fileFunctions.logujRozkaz(tekst);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// jak metoda wyzej, lecz zapisuje jedynie rozkaz bez parametrow
		/// </summary>
		private static bool zapiszRozkazPos(string nazwaPliku, string rozkaz)
		{
			// Equivalent to zapiszRozkaz with no parameters and the default encoding: the file is
			// deleted and rewritten as the header, $ and the command.
			string tekst = constants.naglowekPolaczenia;
			try
			{
				fileFunctions.skasujPlik(nazwaPliku);
				tekst += "$" + rozkaz;
				File.AppendAllText(nazwaPliku, tekst + "\r\n", constants.codePage);
				fileFunctions.logujRozkaz(tekst);
				return true;
			}
			catch
			{
				return false;
			}
		}

		/// <summary>
		/// Pobiera wersje biblioteki komunikacyjnej
		/// </summary>
		/// <returns>Czesci numeru wersji lub null w razie niepowodzenia</returns>
		public static string[] wersjaBiblioteki()
		{
			// Works on two levels. The inner finally deletes both temporary files, and the outer
			// catch logs any exception, including one from that cleanup, and returns null.
			try
			{
				string plikWejsciowy = "";
				string plikWyjsciowy = "";
				try
				{
					plikWejsciowy = fileFunctions.tylkoNaglowek("1");
					plikWyjsciowy = fileFunctions.plikTymczasowy();
                    // Writes a fixed configuration string through zapiszKonfig before the version
                    // query, so this call does not use the saved port settings.
                    fileFunctions.zapiszKonfig("$01\tCOM1:115200:STX0:1\t3\r\n");
                    if (__OWersja(plikWejsciowy, plikWyjsciowy) == 0)
					{
						// The raw reply is stored in the shared wersja field before the prefix
						// check, so it stays there even when null is returned.
						wersja = fileFunctions.pobierzWartosc1(plikWyjsciowy);
						if(wersja == null || !wersja.StartsWith("WIN"))
						{
							return null;
						}
						// Example: a reply "WIN 3.07" keeps "3.07" and returns {"3", "07"}. The
						// parts stay strings, so leading zeros survive.
						return tylkoCyfry(wersja).Split('.');
					}
					return null;
				}
				finally
				{
					fileFunctions.skasujPlik(plikWejsciowy);
					fileFunctions.skasujPlik(plikWyjsciowy);
				}
			}
			catch(Exception err)
			{
				fileFunctions.loguj(err.ToString());
				return null;
			}
		}

		/// <summary>
		/// Pyta o numer unikatowy drukarki
		/// </summary>
		/// <returns>Numer unikatowy jako lancuch znakow</returns>
		public static bool numerKasy(ref string id)
		{
			// opEnd is cleared for the whole exchange and set again in the finally block, even
			// when an exception escapes.
			opEnd = false;
			string plikWejsciowy = "";
			string plikWyjsciowy = "";
			try
			{
				plikWejsciowy = fileFunctions.plikTymczasowy();
				plikWyjsciowy = fileFunctions.plikTymczasowy();
				// Saves the current number, then sets numerKasy to "1" and writes the
				// configuration before YNR is sent. On failure the saved number is written back,
				// and id keeps the caller's value.
				string kasa = fileFunctions.numerKasy;
				fileFunctions.numerKasy = "1";
				fileFunctions.zapiszKonfig();
				zapiszRozkaz(plikWejsciowy, "YNR", null);
				errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
				if(errorCode == (int)error.ok)
				{
					podlaczonaDrukarka.ustawIdentyfikator(fileFunctions.pobierzNr(plikWyjsciowy));
					// Chained assignment: id and fileFunctions.numerKasy both receive
					// identyfikatorUrzadzenia, which ustawIdentyfikator has just set from the
					// number in the reply. The new value is then saved to the configuration.
					id = fileFunctions.numerKasy = podlaczonaDrukarka.identyfikatorUrzadzenia;
					fileFunctions.zapiszKonfig();
					return true; // <- to jest najwazniejsze
				}
				fileFunctions.numerKasy = kasa; // stary dobry numer
				fileFunctions.zapiszKonfig();
				return false;
			}
			finally
			{
				fileFunctions.skasujPlik(plikWejsciowy);
				fileFunctions.skasujPlik(plikWyjsciowy);
				opEnd = true;
			}
		}

		/// <summary>
		/// Wysyla najprostszy rozkaz - szuka drukarki na COMie, odsluga obsluge bledow
		/// </summary>
		/// <param name="nazwa">nazwa znalezionego urzadzenia</param>
		/// <param name="numerUnikatowy">numer unikatowy znalezionego urzadzenia</param>
		/// <returns></returns>
		public static bool testPolaczenia(ref string nazwa, ref string numerUnikatowy)
		{
			string plikWejsciowy = "";
			string plikWyjsciowy = "";
			try
			{
				plikWejsciowy = fileFunctions.plikTymczasowy();
				plikWyjsciowy = fileFunctions.plikTymczasowy();
				// XTR and FNR go out as one batch in one native call. The code reads name fields
				// from the first reply line and the unique number from the second.
				zapiszRozkaz(plikWejsciowy, "XTR", null);
                zapiszRozkazExt(plikWejsciowy, "FNR", null);
				errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
				if (errorCode == (int)error.ok)
				{
					// zdarza mi sie wykorzystywac stary plik konfiguracyjny dla aplikacji papierowej 
					// nie mozna wiec robic zalozenia, ze kasa musi zawsze wyslac nazwe w formie $03\tB
					// czasem wysle wiecej (FP-6 z funkcja save)
					bool poprawnaDrukarka = false;
                    List<string> odpowiedz = fileFunctions.pobierzWszystkie(plikWyjsciowy);
                    if(odpowiedz.Count > 0)
                    {// to jest dobry plik
                        // The first line is split on tabs. A field starting with B gives the name
                        // without its B. A field starting with G marks a valid device only if its
                        // rest contains "FP" (case-sensitive). Example: fields "$03", "BXYZ",
                        // "GFP1" give nazwa XYZ and a valid device. A later B or G field
                        // overwrites an earlier one.
                        foreach(string znak in odpowiedz[0].Split('\t'))
                        {
                            if(znak.StartsWith("B"))
                            {
                                nazwa = znak.Substring(1, znak.Length - 1);
                            }
                            else if(znak.StartsWith("G"))
                            {
                                poprawnaDrukarka = znak.Substring(1, znak.Length - 1).Contains("FP");
                            }
                        }

                    }
                    if(odpowiedz.Count > 1)
                    {
                        // Substring(1) drops only the leading field letter, so the rest of the
                        // second line, tabs included, becomes the number.
                        numerUnikatowy = odpowiedz[1].Substring(1);
                    }
                    // Without a G field containing FP, the name and number found above are
                    // replaced by a message and an empty number. The method still returns true
                    // because something answered.
                    if(!poprawnaDrukarka)
                    {
                        nazwa = "Znaleziono urządzenie, ale to nie jest drukarka";
                        numerUnikatowy = "";
                    }
					return true;
				}
				else if (errorCode == (int)error.errPortBusy)
				{
					nazwa = "Port jest zablokowany";
					numerUnikatowy = "";
					return true;
				}
				return false;
			}
			finally
			{
				fileFunctions.skasujPlik(plikWejsciowy);
				fileFunctions.skasujPlik(plikWyjsciowy);
			}
		}

		/// <summary>
		/// Sends a single XTR and reports whether the status was error.ok. The reply itself is not
		/// read.
		/// </summary>
		public static bool testObecnosciDrukarki()
		{
			string plikWejsciowy = "";
			string plikWyjsciowy = "";
			try
			{
				plikWejsciowy = fileFunctions.plikTymczasowy();
				plikWyjsciowy = fileFunctions.plikTymczasowy();
				zapiszRozkaz(plikWejsciowy, "XTR", null);
				errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
				return errorCode == (int)error.ok;
			}
			finally
			{
				fileFunctions.skasujPlik(plikWejsciowy);
				fileFunctions.skasujPlik(plikWyjsciowy);
			}
		}

		/// <summary>
		/// Sends xHR with one parameter made of "zA1", the RS separator and "B", then scans the
		/// first reply value. If several tokens match, the last one wins. On an error, or when no
		/// token matches, obecny keeps the caller's value.
		/// </summary>
		public static bool testObecnosciModuluWifi(ref bool obecny)
		{
			string plikWejsciowy = "";
			string plikWyjsciowy = "";
			try
			{
				plikWejsciowy = fileFunctions.plikTymczasowy();
				plikWyjsciowy = fileFunctions.plikTymczasowy();
				zapiszRozkaz(plikWejsciowy, "xHR", new string[]{"zA1" + RS + "B"});
				errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
                if(errorCode == (int)error.ok)
                {
                    foreach(string token in fileFunctions.pobierzWartosc1(plikWyjsciowy).Split(RS))
                    {
                        // Example: a value "zA1" + RS + " 1" splits into "zA1" and " 1". Only the
                        // second starts with a space, so obecny becomes true because its second
                        // character is '1'.
                        if(token.Length > 1 && token[0] == ' ')
                        {
                            obecny = '1' == token[1];
                        }
                    }
                }
				return false;
			}
			finally
			{
				fileFunctions.skasujPlik(plikWejsciowy);
				fileFunctions.skasujPlik(plikWyjsciowy);
			}
		}
  
		/// <summary>
		/// Zwraca podstawowe informacje o drukarce (obecnosc, nazwa, identyfikator)
		/// </summary>
		public static bool daneDrukarki()
		{
            string plikWejsciowy = "";
            string plikWyjsciowy = "";
            try
            {
                plikWejsciowy = fileFunctions.plikTymczasowy();
                plikWyjsciowy = fileFunctions.plikTymczasowy();

                // Makes three separate round trips (XTR with ^, then FNR, then YNR), each
                // rewriting the input file through zapiszRozkaz. Reply lines are collected in that
                // order, but only from calls that returned error.ok.
                List<string> odpowiedzi = new List<string>();
                zapiszRozkaz(plikWejsciowy, "XTR", new string[] { "^" });
                errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
                if(errorCode == (int)error.ok)
                {
                    List<string> pojeden = fileFunctions.pobierzWszystkie(plikWyjsciowy);
                    odpowiedzi.AddRange(pojeden);
                }

                zapiszRozkaz(plikWejsciowy, "FNR", null);
                errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
                if(errorCode == (int)error.ok)
                {
                    List<string> dwojeden = fileFunctions.pobierzWszystkie(plikWyjsciowy);
                    odpowiedzi.AddRange(dwojeden);
                }

                zapiszRozkaz(plikWejsciowy, "YNR", null);
                errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
                if(errorCode == (int)error.ok)
                {
                    List<string> trojeden = fileFunctions.pobierzWszystkie(plikWyjsciowy);
                    odpowiedzi.AddRange(trojeden);
                }
                // The combined list is passed on even when it is partial or empty.
                podlaczonaDrukarka.ustawWszystko(odpowiedzi);

                // errorCode here reflects only the last call, YNR. If YNR failed, numerKasy is
                // reset to "1" and saved, and the result is false even when XTR and FNR succeeded.
                // If YNR succeeded, the result is true whenever any line was collected.
                if(errorCode != (int)error.ok)
                {
                    fileFunctions.numerKasy = "1";
                    fileFunctions.zapiszKonfig();
                    return false;
                }

                return odpowiedzi.Count > 0;
            }
            finally
            {
                fileFunctions.skasujPlik(plikWejsciowy);
                fileFunctions.skasujPlik(plikWyjsciowy);
            }
		}

        /// <summary>
        /// Pobiera czas kasy
        /// </summary>
        public static string odczytZegara()
        {
			string plikWejsciowy = "";
			string plikWyjsciowy = "";
			try
			{
				plikWejsciowy = fileFunctions.plikTymczasowy();
				plikWyjsciowy = fileFunctions.plikTymczasowy();
				zapiszRozkaz(plikWejsciowy, "XCR", null);
                errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
                if(errorCode == (int)error.ok)
                {
                    // Returns the value of the A field from the XCR reply, or null when the call
                    // fails.
                    return fileFunctions.pobierzWartoscKodu(plikWyjsciowy, 'A');
                }
                return null;
            }
			finally
			{
				fileFunctions.skasujPlik(plikWejsciowy);
				fileFunctions.skasujPlik(plikWyjsciowy);
			}
        }

		/// <summary>
		/// Pobiera numer unikatowy i zapisuje go do obiektu podlaczonaDrukarka
		/// </summary>
		public static bool odczytNumeruUnikatowego()
		{
			string plikWejsciowy = "";
			string plikWyjsciowy = "";
			try
			{
				plikWejsciowy = fileFunctions.plikTymczasowy();
				plikWyjsciowy = fileFunctions.plikTymczasowy();
				zapiszRozkaz(plikWejsciowy, "FNR", null);
				errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
				if(errorCode == (int)error.ok)
				{
					podlaczonaDrukarka.ustawNumerUnikatowy(fileFunctions.pobierzNr(plikWyjsciowy));
					return true;
				}
				// Clearing the number on failure ensures no value from an earlier read remains in
				// podlaczonaDrukarka.
				podlaczonaDrukarka.numerUnikatowy = "";
				return false;
			}
			finally
			{
				fileFunctions.skasujPlik(plikWejsciowy);
				fileFunctions.skasujPlik(plikWyjsciowy);
			}
		}

		/// <summary>
		/// Pobiera ustawiony na kasie numer NIP
		/// </summary>
		public static bool odczytNIPu(ref string nip)
		{
			string plikWejsciowy = "";
			string plikWyjsciowy = "";
			try
			{
				plikWejsciowy = fileFunctions.plikTymczasowy();
				plikWyjsciowy = fileFunctions.plikTymczasowy();
                // The query length follows the device: 15 by default, 6 when zetaLubD10 is true,
                // and 15 again when D10_wersja2 is true. The second check must stay after the
                // first. odczytNaglowka uses the same three steps.
                int dlugoscNazwy = 15;
                if(zetaLubD10())
                {
                    dlugoscNazwy = 6;
                }
                if(podlaczonaDrukarka.D10_wersja2())
                {
                    dlugoscNazwy = 15;
                }
				// Non-online devices get YHR with A plus the length (A15 or A6), and online
				// devices get yHR with xi. zapiszRozkazExt works as the first write because the
				// fresh temporary file is missing or empty, so the header is added.
				if(!tojestDrukarkaOnline())
				{
					zapiszRozkazExt(plikWejsciowy, "YHR", new string[]{"A" + dlugoscNazwy});
				}
				else
				{
					zapiszRozkazExt(plikWejsciowy, "yHR", new string[]{"xi"});
				}
				errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
				if(errorCode == (int)error.ok)
				{
					string odp = fileFunctions.pobierzWartosc1(plikWyjsciowy);
					// An RS after position 0 selects the older reply layout. The part before the
					// first RS is taken and every uppercase A to Z letter is removed, so
					// "A1234567890" becomes "1234567890". An RS at position 0 goes to the tab
					// branch.
					if(odp.IndexOf(RS) > 0)
					{
                        string[] strTokens = odp.Split(RS);
                        nip = Regex.Replace(strTokens[0], "[A-Z]", "");
					}
					else // nowa kasa
					{
                        // The value is split on tabs, and the first field starting with B gives
                        // the number without its B. Later B fields are ignored.
                        foreach(string wiersz in odp.Split('\t'))
                        {
                            if(wiersz.StartsWith("B"))
                            {
                                nip = wiersz.Substring(1, wiersz.Length - 1);
                                break;
                            }
                        }
					}
				}
                // Success depends only on errorCode. If neither layout yields a value, nip keeps
                // the caller's value and the result is still true.
                return errorCode == (int)error.ok;
			}
			finally
			{
				fileFunctions.skasujPlik(plikWejsciowy);
				fileFunctions.skasujPlik(plikWyjsciowy);
			}
        }

		/// <summary>
		/// Pobiera nazwe zakladu z kasy
		/// </summary>
		public static bool odczytNaglowka(ref string[] naglowek, bool ustawOpend = true)
		{
            // Online devices are handed to odczytNaglowkaKasaOnline before opEnd is touched, so on
            // that path this method leaves opEnd alone.
            if(tojestDrukarkaOnline())
            {
                return odczytNaglowkaKasaOnline(ref naglowek, ustawOpend);
            }

            string plikWejsciowy = "";
            string plikWyjsciowy = "";

            opEnd = false;
            try
            {
                plikWejsciowy = fileFunctions.plikTymczasowy();
                plikWyjsciowy = fileFunctions.plikTymczasowy();
                int dlugoscNazwy = 15;
                if (zetaLubD10())
                {
                    dlugoscNazwy = 6;
                }
                if(podlaczonaDrukarka.D10_wersja2())
                {
                    dlugoscNazwy = 15;
                }
                // All header lines are requested in one batch, YHR A1 to YHR An, and sent in a
                // single native call. wartosc receives the loop index while the lines are written,
                // so it ends at dlugoscNazwy - 1 (14 or 5) before any data is sent.
                for (int j = 0; j < dlugoscNazwy; j++)
                {
                    zapiszRozkazExt(plikWejsciowy, "YHR", new string[] {"A" + (j + 1)});
                    wartosc = j;
                }
                errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
                if(errorCode == (int)error.ok)
                {
                    // naglowek is replaced by every reply line, so its length comes from the reply
                    // rather than from dlugoscNazwy. On failure the caller's array is left as it
                    // was.
                    naglowek = fileFunctions.pobierzWszystkie(plikWyjsciowy).ToArray();
                }
                return errorCode == (int)error.ok;
            }
			finally
			{
				fileFunctions.skasujPlik(plikWejsciowy);
				fileFunctions.skasujPlik(plikWyjsciowy);
				// With ustawOpend false, opEnd stays false after return because it was cleared on
				// entry. The caller then decides when to set it.
				if(ustawOpend)
				{
				opEnd = true;
				}
			}
		}
        
		/// <summary>
		/// Pobiera informacje o stopce ze sterownika
		/// </summary>
		public static bool odczytStopki(ref string[] linie)
		{
			string plikWejsciowy = "";
			string plikWyjsciowy = "";

			opEnd = false;
			try
			{
				plikWejsciowy = fileFunctions.plikTymczasowy();
				plikWyjsciowy = fileFunctions.plikTymczasowy();
				// The length of the caller's array sets how many footer lines are requested, YFR
				// A1 to An, in one batch. A zero-length array writes no command lines before the
				// call.
				for(int j = 0; j < linie.Length; j++)
				{
					zapiszRozkazExt(plikWejsciowy, "YFR", new string[] {"A" + (j + 1)});
					wartosc = j;
				}
                errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
                if(errorCode == (int)error.ok)
                {
                    // On success the array is replaced by the reply lines, whose count may differ
                    // from the requested length.
                    linie = fileFunctions.pobierzWszystkie(plikWyjsciowy).ToArray();
                }
                return errorCode == (int)error.ok;
			}
			finally
			{
				fileFunctions.skasujPlik(plikWejsciowy);
				fileFunctions.skasujPlik(plikWyjsciowy);
				opEnd = true;
			}
		}

		/// <summary>
		/// Pobiera dostepne stawki podatku w kasie i zapisuje je w formie stringa oddzielonego przecinkami
		/// </summary>
		public static bool odczytStawek(ref string lancuchStawek)
		{
			string plikWejsciowy = "";
			string plikWyjsciowy = "";

			try
			{
				plikWejsciowy = fileFunctions.plikTymczasowy();
				plikWyjsciowy = fileFunctions.plikTymczasowy();
				zapiszRozkaz(plikWejsciowy, "FTR", null);
                errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
				if(errorCode == (int)error.ok)
				{
					// Returns the A field of the FTR reply as it is, without splitting or
					// reformatting.
					lancuchStawek = fileFunctions.pobierzWartoscKodu(plikWyjsciowy, 'A');
					return true;
				}
				return false;
			}
			finally
			{
				fileFunctions.skasujPlik(plikWejsciowy);
				fileFunctions.skasujPlik(plikWyjsciowy);
				opEnd = true;
			}
		}
        
		/// <summary>
		/// Pobiera dostepne stawki podatku w kasie i zapisuje je w formie stringa oddzielonego przecinkami
		/// </summary>
		public static bool odczytStawekSP(ref string lanuchStawek)
		{
			string plikWejsciowy = "";
			string plikWyjsciowy = "";

			try
			{
				plikWejsciowy = fileFunctions.plikTymczasowy();
				plikWyjsciowy = fileFunctions.plikTymczasowy();
				zapiszRozkaz(plikWejsciowy, "FTR", null);
				// Packs the input path, the output path and the fixed name serwkonf.txt into one
				// semicolon-separated first argument, with an empty second argument. The reply is
				// read as the whole first value rather than the A field.
				errorCode = funkcja(plikWejsciowy + ";" + plikWyjsciowy + ";serwkonf.txt", "");
				if(errorCode == (int)error.ok)
				{
					lanuchStawek = fileFunctions.pobierzWartosc1(plikWyjsciowy);
				}
				return errorCode == (int)error.ok;
			}
			finally
			{
				fileFunctions.skasujPlik(plikWejsciowy);
				fileFunctions.skasujPlik(plikWyjsciowy);
			}
        }

		/// <summary>
		/// Queries four interfaces with YkR A1 to A4 in separate calls, filling socket, BT, RS and
		/// USB in that order. Inside this method the parameter RS hides the class constant RS, so
		/// the separator would have to be written as comm.RS.
		/// </summary>
		public static bool odczytDostepnychInterfejsow(ref string socket, ref string BT, ref string RS, ref string USB)
		{
			string plikWejsciowy = "";
			string plikWyjsciowy = "";
			try
			{
				plikWejsciowy = fileFunctions.plikTymczasowy();
				plikWyjsciowy = fileFunctions.plikTymczasowy();
				// interface socket
				zapiszRozkaz(plikWejsciowy, "YkR", new string[]{"A1"});
				errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
				// errInterfejsNieObslugiwany is not treated as a failure; it just leaves the
				// matching value empty. Any other error returns false at once. Values filled by
				// earlier steps stay set, and later ones keep the caller's values.
				if(errorCode != (int)error.ok && errorCode != (int)error.errInterfejsNieObslugiwany)
				{
					return false;
				}
				if(errorCode == (int)error.errInterfejsNieObslugiwany)
				{
					socket = "";
				}
				else
				{
					socket = fileFunctions.pobierzdostepneInterfejsy(plikWyjsciowy);
				}

                // When numerWersji(1) is true, C is appended even if socket was set to empty
                // above, which gives "C".
                if(podlaczonaDrukarka.numerWersji(1) == true)
                {
                    socket += "C";
                }

				// interface bt
				zapiszRozkaz(plikWejsciowy, "YkR", new string[]{"A2"});
				errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
				if(errorCode != (int)error.ok && errorCode != (int)error.errInterfejsNieObslugiwany)
				{
					return false;
				}
				if(errorCode == (int)error.errInterfejsNieObslugiwany)
				{
					BT = "";
				}
				else
				{
					BT = fileFunctions.pobierzdostepneInterfejsy(plikWyjsciowy);
				}
				// interface rs
				zapiszRozkaz(plikWejsciowy, "YkR", new string[]{"A3"});
				errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
				if(errorCode != (int)error.ok && errorCode != (int)error.errInterfejsNieObslugiwany)
				{
					return false;
				}
				if(errorCode == (int)error.errInterfejsNieObslugiwany)
				{
					RS = "";
				}
				else
				{
					RS = fileFunctions.pobierzdostepneInterfejsy(plikWyjsciowy);
				}
				zapiszRozkaz(plikWejsciowy, "YkR", new string[]{"A4"});
				errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
				if(errorCode != (int)error.ok && errorCode != (int)error.errInterfejsNieObslugiwany)
				{
					return false;
				}
				if(errorCode == (int)error.errInterfejsNieObslugiwany)
				{
					USB = "";
				}
				else
				{
					USB = fileFunctions.pobierzdostepneInterfejsy(plikWyjsciowy);
				}
				return true;
			}
			finally
			{
				fileFunctions.skasujPlik(plikWejsciowy);
				fileFunctions.skasujPlik(plikWyjsciowy);
			}
		}

		/// <summary>
		/// Pobiera stan drukarki aby pozysac informacje o stanie komunikacji z kasa
		/// </summary>
		public static bool statusCalkowity(ref string status, ref int numerParagonu, ref long ostatniRaport, 
            ref long wolnychRekordow, ref string macAdres, ref int napiecieLadowaniaAckumulatora, ref int napiecieAkumulatora, 
            ref int napiecieZasilania, ref string dataBlokady)
		{
            string plikWejsciowy = "";
            string plikWyjsciowy = "";
            try
            {
                plikWejsciowy = fileFunctions.plikTymczasowy();
                plikWyjsciowy = fileFunctions.plikTymczasowy();

                // Sends one batch: YSR, then DES for non-online devices only, then SER, then XMR,
                // XVR and VSB only when zetaLubD10 is false. The reply is read by position, so
                // this order fixes every index used below.
                zapiszRozkaz(plikWejsciowy,"YSR",  null);
                if(!tojestDrukarkaOnline())
                {
                    zapiszRozkazExt(plikWejsciowy,"DES",  null);
                }
                zapiszRozkazExt(plikWejsciowy, "SER", null);
                if(!zetaLubD10())
                {
                    zapiszRozkazExt(plikWejsciowy, "XMR", null);
                    zapiszRozkazExt(plikWejsciowy, "XVR", null);
                    zapiszRozkazExt(plikWejsciowy, "VSB", null);
                }
                errorCode = funkcja(plikWejsciowy, plikWyjsciowy);
                if(errorCode == (int)error.ok)
                {
                    bityStatusu = new bool[9][];
                    List<string> odp = fileFunctions.pobierzWszystkie(plikWyjsciowy);
                    // odp[0] holds the YSR reply. Each tab field starting with SA fills row i of
                    // bityStatusu, where i is the digit right after SA and must be 0 to 8. The
                    // text after the first B is parsed as hex. Example: SA2B0000000F sets row 2
                    // flags 0 to 3 and clears the other 28.
                    List<string> status1 = odp[0].Split('\t').ToList();
                    foreach(string z in status1)
                    {
                        if(z.StartsWith("SA"))
                        {
                            Byte i = Byte.Parse(z.Substring(2, 1));
                            bityStatusu[i] = new bool[32];
                            string cr = z.Substring(z.IndexOf('B') + 1);
                            for(int j = 0; j < cr.Length; j += 2)
                            {
                                Int32 liczba = Convert.ToInt32(cr, 16);
                                for(int k = 0; k < 0x20; k++)
                                {
                                    bityStatusu[i][k] = (liczba & (1 << k)) != 0;
                                }
                            }
                        }
                    }

                    // punkt indexes the DES reply. Online devices skip DES, so punkt drops to 0
                    // and status becomes empty, which shifts later indexes down by one. Either
                    // way, the SER reply is odp[punkt + 1].
                    int punkt = 1;
                    if(tojestDrukarkaOnline())
                    {
                        status = ""; //tak ma byc
                        punkt--;
                    }
                    else
                    {
                        status = odp[punkt];
                    }
                    foreach(string str in odp[punkt + 1].Split('\t'))
                    {
                        if(str[0] == 'J')
                        {
                            // TrimEnd with an empty char array trims trailing white space before
                            // parsing the number after J.
                            numerParagonu = Int32.Parse(str.Substring(1).TrimEnd(new char[] { }));
                        }
                    }
                    // ostatniRaport and wolnychRekordow are filled by separate ostatniLicznik
                    // calls, with codes 0x6 and 0x7, after this batch.
                    ostatniLicznik(0x6, ref ostatniRaport);
                    ostatniLicznik(0x7, ref wolnychRekordow);
                    if(!zetaLubD10())
                    {
                        // Read only when XMR, XVR and VSB were sent. odp[punkt + 2] without its
                        // first letter becomes macAdres. odp[punkt + 3] splits on RS into three
                        // voltages whose digits start after two, one and one leading characters.
                        // odp[punkt + 4] without its first letter is dataBlokady, and "000000"
                        // there is shown as "brak".
                        macAdres = odp[punkt + 2].Substring(1);
                        var strTokens = odp[punkt + 3].Split(RS);
                        napiecieLadowaniaAckumulatora = int.Parse(strTokens[0].Substring(2));
                        napiecieAkumulatora = int.Parse(strTokens[1].Substring(1));
                        napiecieZasilania = int.Parse(strTokens[2].Substring(1));
                        dataBlokady = odp[punkt + 4].Substring(1);
                        if(dataBlokady == "000000")
                        {
                            dataBlokady = "brak";
                        }
                    }
                }
                else
                {
                    // A failed batch discards any earlier bits, so a null bityStatusu means the
                    // most recent status read failed.
                    bityStatusu = null;
                }
                return errorCode == (int)error.ok;
            }
            finally
            {
                fileFunctions.skasujPlik(plikWejsciowy);
                fileFunctions.skasujPlik(plikWyjsciowy);
            }
		}

		/// <summary>
		/// Reads only the status bits: one YSR call, decoded from the first reply value the same
		/// way as in statusCalkowity. bityStatusu is set to null on failure.
		/// </summary>
		public static bool bajtyStatusu()
		{
			string plikWejsciowy = "";
			string plikWyjsciowy = "";
			try
			{
				plikWejsciowy = fileFunctions.plikTymczasowy();
				plikWyjsciowy = fileFunctions.plikTymczasowy();
                zapiszRozkaz(plikWejsciowy, "YSR", null);
                errorCode = funkcja(plikWejsciowy, plikWyjsciowy);

				if(errorCode == (int)error.ok)
				{
					bityStatusu = new bool[9][];
					List<string> status1 = fileFunctions.pobierzWartosc1(plikWyjsciowy).Split('\t').ToList();
					foreach(string z in status1)
					{
						if(z.StartsWith("SA"))
						{
							Byte i = Byte.Parse(z.Substring(2, 1));
							bityStatusu[i] = new bool[32];
							string cr = z.Substring(z.IndexOf('B') + 1);
							for(int j = 0; j < cr.Length; j += 2)
							{
								Int32 liczba = Convert.ToInt32(cr, 16);
								for(int k = 0; k < 0x20; k++)
								{
									bityStatusu[i][k] = (liczba & (1 << k)) != 0;
								}
							}
						}
					}
				}
				else
				{
					bityStatusu = null;
				}
                return errorCode == (int)error.ok;
			}
			finally
			{
				fileFunctions.skasujPlik(plikWejsciowy);
				fileFunctions.skasujPlik(plikWyjsciowy);
			}
		}
	}
	#endregion
}
