/*
 * Drives a device through command files. Each method writes one or more commands into a fresh
 * temporary file with zapiszRozkaz or zapiszRozkazExt, runs the exchange through funkcja (once
 * through __SendCMD), keeps the result in the shared errorCode, reads named fields from the answer
 * file and deletes the temporaries in finally. Most methods return errorCode == 0 and assign their
 * ref outputs only on success. File work depends on state set by earlier calls: a mount sets
 * mcuid, which later file and directory commands send as A, and an open sets
 * idAktywnegoPlikuKatalogu, which read, write, sync and close send as E. The order is therefore
 * mount, open, read or write, sync, close, unmount, with opEnd serving as the cancel flag of the
 * chunked transfers.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Management;
using System.IO;
using System.Runtime.Remoting.Metadata.W3cXsd2001;
using System.Xml.Serialization;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using Ionic.Zip;
using System.Net.NetworkInformation;
using Microsoft.Win32;


namespace ZALVATIA
{
    public static partial class comm
    {
        /// <summary>
        /// Sends FDE and, on success, returns the first answer value in daneDoFiskalizacji.
        /// ustawOpEnd decides whether opEnd is raised when the call ends; passing false leaves it
        /// as it was.
        /// </summary>
        public static bool odczytDanychDoFiskalizacjiOnline(ref string daneDoFiskalizacji, bool ustawOpEnd = true)
		{
	   // Both paths start empty so finally has defined values to pass to skasujPlik even if
	   // creating a temporary file throws; most methods below repeat this shape.
	   string plikOut = "";
	   string plikWynik = "";
	   try
	   {
	      plikOut = fileFunctions.plikTymczasowy();
	      plikWynik = fileFunctions.plikTymczasowy();
	      zapiszRozkazExt(plikOut, "FDE", null);
	      errorCode = funkcja(plikOut, plikWynik);
	      if (errorCode == 0)
		 daneDoFiskalizacji = fileFunctions.pobierzWartosc1(plikWynik);
	      return errorCode == 0;
	   }
	   finally
	   {
	      fileFunctions.skasujPlik(plikOut, false);
	      fileFunctions.skasujPlik(plikWynik, false);
	      if (ustawOpEnd)
		 opEnd = true;
	   }
	}

	/// <summary>
	/// Same FDE query, but funkcja gets one semicolon-joined string of command file, answer file
	/// and serwkonf.txt with an empty second argument. On success the answer file is renamed to
	/// constants.plikUstawienFiskalizacjiOnline, the file zapisDanychOnlineZPliku reads back.
	/// </summary>
	public static bool odczytDanychOnlineDoPliku()
	{
	   string plikOut = "";
	   string plikWynik = "";
	   try
	   {
	      plikOut = fileFunctions.plikTymczasowy();
	      plikWynik = fileFunctions.plikTymczasowy();
	      zapiszRozkazExt(plikOut, "FDE", null);
	      errorCode = funkcja("" + plikOut + ";" + plikWynik + ";serwkonf.txt", "");
	      if (errorCode == 0)
		 fileFunctions.zmienNazwe(plikWynik, constants.plikUstawienFiskalizacjiOnline);
	      return errorCode == 0;
	   }
	   finally
	   {
	      fileFunctions.skasujPlik(plikOut, false);
	      opEnd = true;
	   }
	}

	/// <summary>
	/// Sends back what odczytDanychOnlineDoPliku saved: the first value of the settings file,
	/// trimmed, becomes the single FDP parameter. A missing settings file returns false before any
	/// command is sent, while finally still deletes the temporaries and raises opEnd.
	/// </summary>
	public static bool zapisDanychOnlineZPliku()
	{
	   string plikOut = "";
	   string plikWynik = "";
	   try
	   {
	      plikOut = fileFunctions.plikTymczasowy();
	      plikWynik = fileFunctions.plikTymczasowy();
	      if (!System.IO.File.Exists(constants.plikUstawienFiskalizacjiOnline))
		 return false;
	      var daneDoFiskalizacji = fileFunctions.pobierzWartosc1(constants.plikUstawienFiskalizacjiOnline);
	      daneDoFiskalizacji = daneDoFiskalizacji.Trim();
	      zapiszRozkazExt(plikOut, "FDP", new string[] { daneDoFiskalizacji });
	      errorCode = funkcja("" + plikOut + ";" + plikWynik + ";serwkonf.txt", "");
	      return errorCode == 0;
	   }
	   finally
	   {
	      fileFunctions.skasujPlik(plikOut, false);
	      fileFunctions.skasujPlik(plikWynik, false);
	      opEnd = true;
	   }
	}
	
	/// <summary>
	/// Asks with ySR for status group numerBajtu, sent as R plus the number, and splits the hex
	/// answer into 16-character words.
	/// </summary>
	public  static bool getStatusByteOnline(byte numerBajtu, ref UInt64 status1, ref UInt64 status2)
	{
		String plikOut = fileFunctions.plikTymczasowy();
		String plikWynik = fileFunctions.plikTymczasowy();
		try
		{
			zapiszRozkaz(plikOut, "ySR", new String[]{"R" + numerBajtu}, null);
			errorCode = funkcja(plikOut, plikWynik);
			if(errorCode == 0)
			{
				String odpowiedz = fileFunctions.pobierzWartosc1(plikWynik);
				// Everything up to and including the first 'B' is dropped; with no 'B', IndexOf
				// gives -1 and the whole string is kept.
				if(odpowiedz != null)
					odpowiedz = odpowiedz.Substring(odpowiedz.IndexOf('B') + 1);
				else
					return false;
				
				// Integer division drops any tail shorter than 16 characters; e.g. 34 characters
				// after 'B' give two words and the last 2 characters are ignored.
				String[] bajty = new String[odpowiedz.Length/16];
				
				for(int i = 0; i < bajty.Length; i++)
					bajty[i] = odpowiedz.Substring(i*16, 16);
				
				
				String s1 = "";
				String s2 = "0";
				
				// With two or more words the first becomes status2 and the second status1; with
				// one word it is status1 and status2 stays "0", i.e. 0. Words after the second are
				// ignored.
				if(bajty.Length > 1)
				{
					s2 = bajty[0];
					s1 = bajty[1];
				}
				else
					s1 = bajty[0];
				
				// Each word is read as base 16, so 16 hex digits fill a UInt64 exactly; e.g.
				// "0000000400000000" gives 0x400000000, which has bit 34 set.
				status1 = Convert.ToUInt64(s1, 16);
				status2 = Convert.ToUInt64(s2, 16);
			}
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Reads status group 2 and reports bit 34 of status2, the first 16-digit word when two are
	/// returned. jestCertyfikat is changed only when the status read succeeds.
	/// </summary>
	public static bool sprawdzCertyfikat(ref bool jestCertyfikat)
	{
		UInt64 status1 = 0;
		UInt64 status2 = 0;
		bool wynik = getStatusByteOnline(2, ref status1, ref status2);
		if(wynik)
		   jestCertyfikat = (status2 & ((UInt64)1 << 34)) != 0;
		return wynik;
	}

	/// <summary>
	/// Runs OPG with E1 under a temporary 15-second timeout and turns two specific error codes into
	/// a successful "no internet" result.
	/// </summary>
	public static bool pingCPD(ref bool jestInternet)
	{
	   string plikOut = "";
	   string plikWynik = "";
	   try
	   {
	      odinicjowanieTransmisji();
	      //05.01.2016 wymuszenie odpowedzi w ciagu 15 sekund aby szybciej odpowiedziala kasa gdy NIE MA INTERNETU. przy poprzednim 
	      //rozwiazaniu tej funkcji nie idzie zrobic odpowiedzi "nie ma internetu" w okreslonych sekundach bo w czasie pingu wysylacza kilka pakietow
	      fileFunctions.zapiszKonfig(15);

	      plikOut = fileFunctions.plikTymczasowy();
	      plikWynik = fileFunctions.plikTymczasowy();
	      // Preset to true so that a plain success with errorCode 0 reports internet available.
	      jestInternet = true;
	      zapiszRozkaz(plikOut, "OPG", new string[] { "E1" }, null);
	      errorCode = funkcja(plikOut, plikWynik);
	      // For 236 the last line of constants.plikRaportu decides: 2000 means no internet and the
	      // method returns true; any other value returns false with jestInternet still true.
	      if ((errorCode == 236))
	      {
		 List<string> raport = fileFunctions.pobierzWszystkie(constants.plikRaportu);
		 if (int.Parse(raport[raport.Count - 1]) == 2000)
		    jestInternet = false;
		 else
		    return false;
		 return true;
	      }
	      else if(errorCode == 21)
	      {
		  // Code 21 is also reported as no internet with a successful return.
		  jestInternet = false;
		  return true;
	      }
	      return errorCode == 0;
	   }
	   finally
	   {
	      // The transmission is reset again and the timeout restored from timeout, so the
	      // 15-second limit never outlives this call.
	      odinicjowanieTransmisji();
	      fileFunctions.zapiszKonfig(timeout);
	      fileFunctions.skasujPlik(plikOut, false);
	      fileFunctions.skasujPlik(plikWynik, false);
	   }
	}
	
	/// <summary>
	/// Reads one server entry with OSR and E plus numerSerwera; adres comes from answer field F and
	/// numerPortu from G.
	/// </summary>
	public static bool odczytParametrowSerweraOnline(int numerSerwera, ref String adres, ref String numerPortu)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "OSR", new String[]{"E" + numerSerwera}, null);
			errorCode = funkcja(plikOut, plikWynik);
			if(errorCode == 0)
			{
				adres = fileFunctions.pobierzWartoscKodu(plikWynik, 'F');
				numerPortu = fileFunctions.pobierzWartoscKodu(plikWynik, 'G');
			}
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	
	
	public static bool odczytParametrowSerwerowOnline(ref List<String> listaSerwerow)
	{
		String plikOut = "";
		String plikWynik = "";
		
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			// The first command goes through zapiszRozkaz and the next four through
			// zapiszRozkazExt into the same plikOut, so one funkcja call serves entries 1 to 5.
			zapiszRozkaz(plikOut, "OSR", new String[]{"E1"}, null);
			zapiszRozkazExt(plikOut, "OSR", new String[]{"E2"});
			zapiszRozkazExt(plikOut, "OSR", new String[]{"E3"});
			zapiszRozkazExt(plikOut, "OSR", new String[]{"E4"});
			zapiszRozkazExt(plikOut, "OSR", new String[]{"E5"});
			
			errorCode = funkcja(plikOut, plikWynik);
			
			// On success every answer line is returned as it stands, without splitting F and G;
			// listaSerwerow is replaced only then.
			if(errorCode == 0)
				listaSerwerow = fileFunctions.pobierzWszystkie(plikWynik);
			
			
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Writes server entry numerSerwera with OSW. The password goes as parameter T only when haslo
	/// is neither null nor empty, so an empty haslo sends just E, F and G.
	/// </summary>
	public static bool zapisParametrowSerweraOnline(int numerSerwera, string adres, string numerPortu, string haslo)
	{
		String plikOut = "";
		String plikWynik = "";
		
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			if(String.IsNullOrEmpty(haslo))
				zapiszRozkaz(plikOut, "OSW", new String[]{"E"+numerSerwera, "F"+adres, "G"+numerPortu}, null);
			else
				zapiszRozkaz(plikOut, "OSW", new String[]{"E"+numerSerwera, "F"+adres, "G"+numerPortu, "T"+haslo}, null);
			
			errorCode = funkcja(plikOut, plikWynik);
			
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	
	/// <summary>
	/// Returns the OHR answer after its first 'H', or an empty string when the answer file gives no
	/// first value.
	/// </summary>
	public static bool odczytParametrowHarmonogramu(ref string odpowiedz)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "OHR", null, null);
			errorCode = funkcja(plikOut, plikWynik);
			if(errorCode == 0)
			{
				odpowiedz = fileFunctions.pobierzWartosc1(plikWynik);
				if(odpowiedz != null)
					odpowiedz = odpowiedz.Substring(odpowiedz.IndexOf('H') + 1);
				else
					odpowiedz = "";
			}
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Same pattern as odczytParametrowHarmonogramu with YpR, cutting at the first 'y'.
	/// </summary>
	public static bool odczytIlosciPapieru(ref string odpowiedz)
	{
	    String plikOut = "";
	    String plikWynik = "";
	    try
	    {
	       plikOut = fileFunctions.plikTymczasowy();
	       plikWynik = fileFunctions.plikTymczasowy();
	       zapiszRozkaz(plikOut, "YpR", null, null);
	       errorCode = funkcja(plikOut, plikWynik);
	       if (errorCode == 0)
	       {
		  odpowiedz = fileFunctions.pobierzWartosc1(plikWynik);
		  if (odpowiedz != null)
		     odpowiedz = odpowiedz.Substring(odpowiedz.IndexOf('y') + 1);
		  else
		     odpowiedz = "";
	       }
	       return errorCode == 0;
	    }
	    finally
	    {
	       fileFunctions.skasujPlik(plikOut, false);
	       fileFunctions.skasujPlik(plikWynik, false);
	    }
	}
	
	/// <summary>
	/// Same as odczytIlosciPapieru but with YRp.
	/// </summary>
	public static bool odczytZuzytegoPapieru(ref string odpowiedz)
	{
	   String plikOut = "";
	   String plikWynik = "";
	   try
	   {
	      plikOut = fileFunctions.plikTymczasowy();
	      plikWynik = fileFunctions.plikTymczasowy();
	      zapiszRozkaz(plikOut, "YRp", null, null);
	      errorCode = funkcja(plikOut, plikWynik);
	      if (errorCode == 0)
	      {
		 odpowiedz = fileFunctions.pobierzWartosc1(plikWynik);
		 if (odpowiedz != null)
		    odpowiedz = odpowiedz.Substring(odpowiedz.IndexOf('y') + 1);
		 else
		    odpowiedz = "";
	      }
	      return errorCode == 0;
	   }
	   finally
	   {
	      fileFunctions.skasujPlik(plikOut, false);
	      fileFunctions.skasujPlik(plikWynik, false);
	   }
	}
	
	/// <summary>
	/// Sends FTT with N plus idSerwisanta; only the error code is used.
	/// </summary>
	public static bool przegladOkresowy(string idSerwisanta)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "FTT", new String[]{"N" + idSerwisanta}, null);
			errorCode = funkcja(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}

	/// <summary>
	/// Mounts a file system and sets mcuid, the A parameter that later file commands send. With
	/// czyGlowny the CPU id from pobierzIDCPU is used; otherwise id stays "0".
	/// </summary>
	public static bool zamontowanieSystemuPlikow(bool czyGlowny)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			String id = "0";
			// A failed id read stops here with mcuid unchanged.
			if(czyGlowny && !pobierzIDCPU(ref id))
				return false;
			
			// mcuid is set before the mount command runs, so it holds the new id even when the
			// mount fails.
			mcuid = id;
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "fMO", new String[]{"A" + id}, null);
			errorCode = funkcja(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	// musi zostać obsłużone oddzielnie, tak by nie odmontowało głównego w przypadku nie poprawnego montowania pliku
	public static bool zamontowanieSystemuPlikowDokumentow()
	{
		// mcuid is switched to "1" before any command, as the main mount does with its id.
		mcuid = "1";
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "fMO", new String[]{"A1"}, null);
			errorCode = funkcja(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Unmounts with fUM and no A parameter, keeping the outcome of whatever failed before it
	/// visible to the caller.
	/// </summary>
	public static bool odmontowanieSystemuPlikow()
	{
		// bw keeps the earlier error code; when it is nonzero the report file text and
		// constants.getError() are captured first, so the earlier failure is not lost once the
		// unmount runs funkcja.
		int bw = errorCode;
		
		String bladPrzed = "";
		if(bw != 0)
		{ 
			if(File.Exists(constants.plikRaportu))
				bladPrzed = File.ReadAllText(constants.plikRaportu, constants.codePage);
			bladPrzedOdnicjowaniem = constants.getError();
		}
		
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "fUM", null, null);
			errorCode = funkcja(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
			
			// errorCode is put back to the earlier value whatever the unmount did, and the saved
			// report text is rewritten; e.g. with bw 65 the caller still sees 65 after a
			// successful unmount. Only the return value reflects the unmount, so with bw 0 a
			// failed unmount returns false while errorCode is back to 0.
			errorCode = bw;
			if(bw != 0 && !String.IsNullOrEmpty(bladPrzed))
				File.WriteAllText(constants.plikRaportu, bladPrzed, constants.codePage);
		}
	}
	
	/// <summary>
	/// Same error-keeping unmount as odmontowanieSystemuPlikow, but fUM is sent with A1, the id set
	/// by zamontowanieSystemuPlikowDokumentow.
	/// </summary>
	public static bool odmontowanieSystemuPlikowDokumentow()
	{
		int bw = errorCode;
		
		String bladPrzed = "";
		if(bw != 0)
		{ 
			if(File.Exists(constants.plikRaportu))
				bladPrzed = File.ReadAllText(constants.plikRaportu, constants.codePage);
			bladPrzedOdnicjowaniem = constants.getError();
		}
		
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "fUM", new String[]{"A1"}, null);
			errorCode = funkcja(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
			errorCode = bw;
			if(bw != 0 && !String.IsNullOrEmpty(bladPrzed))
				File.WriteAllText(constants.plikRaportu, bladPrzed, constants.codePage);
		}
	}
	
	/// <summary>
	/// Renames staraNazwa to nowaNazwa on the file system selected by mcuid.
	/// </summary>
	public static bool zmianaNazwyPliku(string staraNazwa, string nowaNazwa)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "fRN", new String[]{"A" + mcuid, "C" + staraNazwa, "J" + nowaNazwa}, null);
			errorCode = funkcja(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Creates directory nazwa on the file system selected by mcuid; otwarcieKatalogu calls this
	/// when the directory is reported missing.
	/// </summary>
	public static bool utworzKatalog(string nazwa)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "fMD", new String[]{"A" + mcuid, "C" + nazwa}, null);
			errorCode = funkcja(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Opens nazwa in mode typOtwarcia. On success the handle from answer field E replaces
	/// idAktywnegoPlikuKatalogu, so only one open file or directory is tracked at a time.
	/// </summary>
	public static bool otwarciePlikuWKasie(string nazwa, string typOtwarcia)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "fOP", new String[]{"A" + mcuid, "C" + nazwa, "D" + typOtwarcia}, null);
			errorCode = funkcja(plikOut, plikWynik);
			if(errorCode == 0)
				idAktywnegoPlikuKatalogu = Int32.Parse(fileFunctions.pobierzWartoscKodu(plikWynik, 'E'));
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Closes the handle in idAktywnegoPlikuKatalogu; the field itself is not cleared.
	/// </summary>
	public static bool zamknieciePlikuWKasie()
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "fCL", new String[]{"A" + mcuid, "E" + idAktywnegoPlikuKatalogu}, null);
			errorCode = funkcja(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Reads information on nazwa with fST and returns answer field K; no A parameter is sent.
	/// </summary>
	public static bool odczytInformacjiOPlikuZKasy(String nazwa, ref String daneOPliku)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "fST", new String[]{"C" + nazwa}, null);
			errorCode = funkcja(plikOut, plikWynik);
			if(errorCode == 0)
				daneOPliku = fileFunctions.pobierzWartoscKodu(plikWynik, 'K');
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Reads a file in 450-byte requests into danePliku, whose length on entry sets how many bytes
	/// the loop aims for; the array grows when more data arrives. Progress is added to wartosc and
	/// aktualnaWartoscPobranychDanych, both reset here.
	/// </summary>
	public static bool odczytPlikuZKartyKasy(String nazwaPliku, ref Byte[] danePliku)
	{
		String plikOut = "";
		String plikWynik = "";
		opEnd = false;
		wartosc = 0;
                aktualnaWartoscPobranychDanych = 0; // stosowane do pobierania logów
		
		// A file that cannot be opened yields an empty array and true, so callers see an empty
		// file rather than a failure; errorCode still holds the open error.
		if(!otwarciePlikuWKasie(nazwaPliku, otworzPlikCzytanieZPliku))
		{
			Array.Resize<Byte>(ref danePliku, 0);
			return true;
		}
		
		uint dlugoscPobrana = 0;
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			// Only timeouts are retried; the counter starts at 2, so three consecutive timeouts
			// (2, 1, 0, then -1) end the read with false.
			int retransmisja = 2;
			// The loop stops once the expected length is reached; with a zero-length array on
			// entry no read is made and true is returned after the close.
			while(dlugoscPobrana < danePliku.Length && retransmisja >= 0)
			{
				// A raised opEnd cancels: after a 400 ms pause the file is closed here, and
				// because opEnd stays true, finally does not close it a second time.
				if(opEnd)
				{
					Thread.Sleep(400);
					zamknieciePlikuWKasie();
					return false;
				}
				
				string[] parametry = { "A" + mcuid, 
					                   "E" + idAktywnegoPlikuKatalogu,
					                   "F" + 450};
				
				zapiszRozkaz(plikOut, "fRE", parametry, null);
				errorCode = funkcja(plikOut, plikWynik);
				if(errorCode == 0)
				{
					// Any successful reply resets the counter, so only consecutive timeouts count
					// toward the limit.
					retransmisja = 2; //tyle razy probujemy
					String daneHex = fileFunctions.pobierzWartoscKodu(plikWynik, 'G');
					if(daneHex != null)
					{
						// Two hex characters make one byte; e.g. 900 characters give 450 bytes.
						uint ileOCzytano = (uint)daneHex.Length / 2;
						SoapHexBinary dane = SoapHexBinary.Parse(daneHex);
						if(MainWnd.logowanie)
							fileFunctions.loguj("dane=" + dane.Value);
						// Grows the array so the copy fits; e.g. 1000 expected bytes with 900
						// already read and 450 arriving resize it to 1350.
						if((dlugoscPobrana + ileOCzytano) > danePliku.Length)
							Array.Resize<Byte>(ref danePliku, (int)(dlugoscPobrana+ileOCzytano));
							
						Array.Copy(dane.Value, 0, danePliku, dlugoscPobrana, ileOCzytano);
						dlugoscPobrana += ileOCzytano;
						wartosc += (int)ileOCzytano;
                                                aktualnaWartoscPobranychDanych += (int)ileOCzytano;
					}
			
					// IsNullOrEmpty also covers a missing field G, which ends the read with true
					// just like an empty one, even if fewer bytes than expected arrived.
					if(String.IsNullOrEmpty(daneHex)) //jezeli ten rozkaz odczytu zostanie powtorznie wykonany zwroci pusty hex. to konczmy odczytwy
						return true;
				}
				else
				{
					if(errorCode == 65) // Jeżeli nastąpi timeout to spróbuj ponownie
					{
						//brak odpowiedzi, to powtorz
						fileFunctions.loguj("Retransmisja=" + retransmisja);
						retransmisja--;
					}
					else // inny błąd niż timeout to nie powtarzaj odczytu
						return false;
				}
				
				if(retransmisja < 0)
					return false;
			}
				
			
			return true;
		}
		finally
		{
			// The error code is saved before the close, since the close runs funkcja again and
			// overwrites errorCode; it is put back afterwards.
			int bw = errorCode;
			// zapasowa kopia pliku raportu, bo zamknięcie pliku nadpisuje raport błędu z odczytu
			String plikRaportuZapas = "raport.$x$";
			bool zachowanyPlikRaportu = false;
			if (errorCode != 0)
			{
			    // The report is moved aside only when the read failed, and moved back after the
			    // close so the read error stays in constants.plikRaportu.
			    fileFunctions.zmienNazwe(constants.plikRaportu, plikRaportuZapas);
			    zachowanyPlikRaportu = true;
			}
			
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
			if(!opEnd)
				zamknieciePlikuWKasie();
			
			errorCode = bw;
			if (zachowanyPlikRaportu)
			   fileFunctions.zmienNazwe(plikRaportuZapas, constants.plikRaportu);
		}
	}
	
	
	/// <summary>
	/// Same command and handle handling as otwarciePlikuWKasie; the write paths use this one.
	/// </summary>
	public static bool otwarciePliku(String nazwa, string typOtwarcia)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "fOP", new String[]{"A" + mcuid, "C" + nazwa, "D" + typOtwarcia}, null);
			errorCode = funkcja(plikOut, plikWynik);
			if(errorCode == 0)
				idAktywnegoPlikuKatalogu = Int32.Parse(fileFunctions.pobierzWartoscKodu(plikWynik, 'E'));
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Sends DDB with i plus numerDoby; only the error code is used.
	/// </summary>
	public static bool odszyfrowanieDniaKW(int numerDoby)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "DDB", new String[]{"i" + numerDoby}, null);
			errorCode = funkcja(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Same as zamknieciePlikuWKasie; the write paths use this one.
	/// </summary>
	public static bool zamknieciePliku()
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "fCL", new String[]{"A" + mcuid, "E" + idAktywnegoPlikuKatalogu}, null);
			errorCode = funkcja(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Deletes nazwa on the file system selected by mcuid; zapisPlikuOnline calls it after a cancel
	/// to remove a partly written file.
	/// </summary>
	public static bool usunPlik(String nazwa)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "fUL", new String[]{"A" + mcuid, "C" + nazwa}, null);
			errorCode = funkcja(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
        /// <summary>
        /// Writes danePliku as a series of fWR commands, one exchange per 450-byte chunk, then
        /// syncs and closes the file.
        /// </summary>
        public static bool zapisPlikuOnline(String nazwaPliku, byte[] danePliku, bool ustawOpEnd = true)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			opEnd = false;
			
			// Chunks hold at most 450 bytes; e.g. 1000 bytes give chunks of 450, 450 and 100, i.e.
			// 900, 900 and 200 hex characters. Empty data gives no chunks, yet the file is still
			// opened, synced and closed.
			int dlDane = 450;
			int ofsetDane = 0;
			
			List<string> fragmentPliku = new List<string>();
			
			while(ofsetDane < danePliku.Length)
			{
				if((ofsetDane + dlDane) > danePliku.Length)
					dlDane = danePliku.Length - ofsetDane;
				
				string danyHex = BitConverter.ToString(danePliku, ofsetDane, dlDane).Replace("-", String.Empty);
				ofsetDane += dlDane;
				
				fragmentPliku.Add(danyHex);
			}
			
			// A failed open returns false before any chunk is sent.
			if(!otwarciePliku(nazwaPliku, otworzPlikOtworzUsunIDoZapisu))
				return false;
			
			long pozycja = 0;
			for(int i = 0; i < fragmentPliku.Count; i++)
			{
				// Checked before each chunk: a raised opEnd closes the file and asks the device to
				// delete it, then returns false.
				if(opEnd)
				{
					zamknieciePliku();
					usunPlik(nazwaPliku);
					return false;
				}
				
				String[] parametry = { "A" + mcuid,
					                   "E" + idAktywnegoPlikuKatalogu,
					                   "G" + fragmentPliku[i]};
				
				zapiszRozkaz(plikOut, "fWR", parametry, null);
				errorCode = funkcja(plikOut, plikWynik);
				// Any failed chunk ends the write with false at once, without the sync.
				if(errorCode != 0)
					return false;
				
				// Answer field F of each chunk is summed into pozycja, and wartosc mirrors the
				// running total as progress.
				UInt32 ofsetOdp = (UInt32)UInt32.Parse(fileFunctions.pobierzWartoscKodu(plikWynik, 'F'));
				
				pozycja += ofsetOdp;
				wartosc = (int)pozycja;
			}
			wymusSynchronizacje();
			zamknieciePliku();
			
			return true;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
			// With ustawOpEnd true, opEnd is raised at the end so later checks see the transfer as
			// finished; false leaves it as it was.
			if(ustawOpEnd)
				opEnd = true;
		}
	}
	
	// wysyla cały plik na raz: zapisuje wszystkie fragmenty jednym wywołaniem, potem synchronizacja.
	public static bool zapisPlikuOnlineCalosc(String nazwaPliku, byte[] danePliku)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			// The timeout is raised to 30 for the single long exchange and restored from timeout
			// in finally.
			fileFunctions.zapiszKonfig(30);

			opEnd = false;
			
			int dlDane = 450;
			int ofsetDane = 0;
			
			List<string> fragmentPliku = new List<string>();
			
			while(ofsetDane < danePliku.Length)
			{
				if((ofsetDane + dlDane) > danePliku.Length)
					dlDane = danePliku.Length - ofsetDane;
				
				string danyHex = BitConverter.ToString(danePliku, ofsetDane, dlDane).Replace("-", String.Empty);
				ofsetDane += dlDane;
				
				fragmentPliku.Add(danyHex);
			}
			
			if(!otwarciePliku(nazwaPliku, otworzPlikOtworzUsunIDoZapisu))
				return false;
			
			// Each fWR command is appended to the same plikOut; nothing reaches the device until
			// funkcja runs below, so opEnd is not consulted between chunks.
			for(int i = 0; i < fragmentPliku.Count; i++)
			{
				String[] parametry = { "A" + mcuid,
					                   "E" + idAktywnegoPlikuKatalogu,
					                   "G" + fragmentPliku[i]};
				
				zapiszRozkazExt(plikOut, "fWR", parametry);
			}
			// Set to the number of commands before the exchange starts; e.g. 1000 bytes give 3.
			liczbaLiniiDoZapisu = fragmentPliku.Count;
			
			// One call in the semicolon-joined form; an error returns false and skips the sync and
			// close.
			errorCode = funkcja("" + plikOut + ";" + plikWynik + ";serwkonf.txt", "");
			if(errorCode != 0)
				return false;
			
			wymusSynchronizacje();
			zamknieciePliku();
			
			return true;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
			fileFunctions.zapiszKonfig(timeout);
		}
	}
	
		
	/// <summary>
	/// Sends fSY for the open handle; both write paths call it just before closing the file.
	/// </summary>
	public static bool wymusSynchronizacje()
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "fSY", new String[]{"A" + mcuid, "E" + idAktywnegoPlikuKatalogu}, null);
			errorCode = funkcja(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	public static bool zapiszNaglowekStopke(int numerBitmapy, bool naglowek)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			String typ = "";
			if(naglowek)
				typ = "D"+numerBitmapy;
			else
				typ = "I"+numerBitmapy;
			zapiszRozkaz(plikOut, "YYW", new String[]{"c" + typ}, null);
			errorCode = funkcja(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Reads log settings with YYR and K and returns answer field K.
	/// </summary>
	public static bool odczytUstawienLogow(ref String odpowiedz)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "YYR", new String[]{"K"}, null);
			errorCode = funkcja(plikOut, plikWynik);
			if(errorCode == 0)
				odpowiedz = fileFunctions.pobierzWartoscKodu(plikWynik, 'K');
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	public static bool zapisUstawienLogow(String[] ustawienia)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			// The settings are joined with the \x1E separator behind K in one parameter; e.g.
			// {"1","0"} gives K1, then \x1E, then 0.
			zapiszRozkaz(plikOut, "YYW", new string[] { "K" + String.Join("\x1E", ustawienia) }, null);
			errorCode = funkcja(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Opens directory nazwa and stores its handle in idAktywnegoPlikuKatalogu. If the open fails
	/// with 805 as the last report line, it creates the directory and tries again.
	/// </summary>
	public static bool otwarcieKatalogu(string nazwa)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "fOD", new String[]{"A" + mcuid, "C" + nazwa}, null);
			errorCode = funkcja(plikOut, plikWynik);
			if(errorCode == 0)
				idAktywnegoPlikuKatalogu = Int32.Parse(fileFunctions.pobierzWartoscKodu(plikWynik, 'E'));
			else
			{
				List<String> raport = fileFunctions.pobierzWszystkie(constants.plikRaportu);
				try
				{
                                        // A retry happens only when the code is 805 and
                                        // utworzKatalog succeeds, and the nested call's result is
                                        // returned directly. An exception from an empty report or
                                        // a non-numeric last line is swallowed, and the method
                                        // then returns false.
                                        if (Int32.Parse(raport[raport.Count - 1]) == 805 /*Katalog nie istnieje*/ && utworzKatalog(nazwa))
						return otwarcieKatalogu(nazwa);
				}
				catch
				{}
			}
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Reads the CPU id with xHR and b; the first character of field b is dropped, so "7ABC"
	/// becomes "ABC", and a missing field gives "".
	/// </summary>
	public static bool pobierzIDCPU(ref String ID)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "xHR", new String[]{"b"}, null);
			errorCode = funkcja(plikOut, plikWynik);
			if(errorCode == 0)
			{
				ID = fileFunctions.pobierzWartoscKodu(plikWynik, 'b');
				if(ID != null)
					ID = ID.Substring(1);
				else
					ID = "";
			}
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Sends OMO with R plus the CPU id and S1; a failed id read is not checked, so R is then sent
	/// with an empty id.
	/// </summary>
	public static bool wykonajOMO()
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			String id = "";
			pobierzIDCPU(ref id);
			
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "OMO", new string[]{"R"+ id, "S1"}, null);
			errorCode = funkcja(plikOut, plikWynik);
			
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Finds the file with the highest number among rs9113*.rps in DATA2\RS9113: reads the CPU id,
	/// mounts the main file system, lists the directory through infooPlikach and unmounts in
	/// finally. Both outputs are cleared first and stay empty when no file matches, while the
	/// method still returns true.
	/// </summary>
	public static bool sprawdzeniePlikuUgradeWifi(ref string nazwaPliku, ref string wersjaPliku)
	{
		nazwaPliku = String.Empty;
		wersjaPliku = String.Empty;
		
		String ID = "";
		if(!pobierzIDCPU(ref ID))
			return false;
		
		if(!zamontowanieSystemuPlikow(true))
			return false;
		
		try
		{
			List<infoOpliku> listaPoForSocie = new List<infoOpliku>();
			if (!infooPlikach(ref listaPoForSocie, "DATA2\\RS9113"))
				return false;
			
                        // Pobierz plik i wersję pliku o najwyższym numerze
                        int wersja = 0;
                        foreach (infoOpliku el in listaPoForSocie)
                        {
                            String nazAktualnaNazwa = el.nazwa.ToLower();
                            if (nazAktualnaNazwa.StartsWith("rs9113") && nazAktualnaNazwa.EndsWith(".rps"))
                            {
                                // The key is every digit after the first six characters, joined;
                                // e.g. "rs9113_a1.osi.2.rps" yields "12", i.e. 12, and the version
                                // is the text after "osi." without ".rps", here "2". A name with
                                // no such digits makes int.Parse throw, and the catch returns
                                // false.
                                string tmp = Regex.Replace(nazAktualnaNazwa.Substring(6), "[^0-9]", "");
                                string wersjaTmp = nazAktualnaNazwa.Substring(nazAktualnaNazwa.IndexOf("osi.") + 4).Replace(".rps", "");
                                int fff = int.Parse(tmp);
                                // The comparison is strictly greater, so with equal keys the first
                                // file listed wins, and a key of 0 never replaces the empty
                                // result.
                                if (fff > wersja)
                                {
                                    wersja = fff;
                                    wersjaPliku = wersjaTmp;
                                    nazwaPliku = el.nazwa;
                                }
                            }
                        }
		}
		catch
		{
		   return false;
		}
		finally
		{
			// This unmount keeps errorCode as it was before it, because odmontowanieSystemuPlikow
			// restores the saved value.
			odmontowanieSystemuPlikow();
		}
		
		return true;
	}
	
	/// <summary>
	/// Reads a module version with OMO: S6 when wewnetrzny is true, S7 otherwise, plus an empty U
	/// parameter; answer field U becomes numerWersji.
	/// </summary>
	public static bool wersjaModuluWifi(String id, ref string numerWersji, bool wewnetrzny)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "OMO", new String[]{"R"+ id, "S" + (wewnetrzny ? "6" : "7"), "U"}, null);
			errorCode = funkcja(plikOut, plikWynik);
			if(errorCode == 0)
				numerWersji = fileFunctions.pobierzWartoscKodu(plikWynik, 'U');
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Sends xHW with one parameter of two parts split by \x1E: zA1 when wewnetrzny is true or zA2
	/// otherwise, then BA1 or BA0 by wlaczony; e.g. both true give zA1, \x1E, BA1.
	/// </summary>
	public static bool ustawWifiWewnetrzny(bool wlaczony, bool wewnetrzny)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "xHW", new String[]{"zA"+(wewnetrzny ? "1" : "2")+"\x1E"+"BA"+ (wlaczony ? "1" : "0")}, null);
			errorCode = funkcja(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
	
	/// <summary>
	/// Same layout as ustawWifiWewnetrzny with CA in place of BA, but the exchange runs through
	/// __SendCMD instead of funkcja.
	/// </summary>
	public static bool ustawBTWewnetrzny(bool wlaczony, bool wewnetrzny)
	{
		String plikOut = "";
		String plikWynik = "";
		try
		{
			plikOut = fileFunctions.plikTymczasowy();
			plikWynik = fileFunctions.plikTymczasowy();
			zapiszRozkaz(plikOut, "xHW", new String[]{"zA"+(wewnetrzny ? "1" : "2") + "\x1E" + "CA" + (wlaczony ? "1" : "0")}, null);
			errorCode = __SendCMD(plikOut, plikWynik);
			return errorCode == 0;
		}
		finally
		{
			fileFunctions.skasujPlik(plikOut, false);
			fileFunctions.skasujPlik(plikWynik, false);
		}
	}
    }
}
