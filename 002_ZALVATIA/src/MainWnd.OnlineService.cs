/*
 * Menu handlers for online-capable fiscal printers: a server ping, server address and network test
 * windows, log windows, periodic inspection, the thermal protocol settings, a WiFi module firmware
 * upgrade and a certificate upload. Each menu handler passes null to a worker method, and most
 * workers first check isConnected() and comm.tojestDrukarkaOnline(). The long operations share one
 * pattern: clear comm.opEnd, start a worker thread that sets comm.opEnd back to true in a finally
 * block, call pokazSplash(this), then read the error text the worker stored in a captured local. A
 * second thread polls comm.opEnd every 200 ms and turns commPicker.licznik against
 * comm.liczbaLiniiDoZapisu into a percentage status. fWifiUpgrade calls fCertsUpdate(1) for one
 * printer type and reads the bladUpdateu flag that fCertsUpdate sets.
 */
using System;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using System.Collections.Generic;

namespace ZALVATIA
{
	public partial class MainWnd : Okno
	{
		#region [ WĄTKI ]
		/// <summary>
		/// The connection check comes first, then the online-printer check. pingCPD reports two
		/// things: its boolean result says whether the command itself worked, and the ref flag says
		/// whether the server answered.
		/// </summary>
		private void fPingCPD(object o)
		{
			if(!isConnected())
				return;
			if(!comm.tojestDrukarkaOnline())
			{
				bladFunkcjaNiedostepna();
				return;
			}
			bool connected = false;
			// A failed command shows the stored error code; a successful command with connected
			// still false shows the no-Internet message instead.
			if(!comm.pingCPD(ref connected))
				blad(constants.getErrorCode());
			else
			{
				if(connected)
					info("Ping serwera CPD OK");
				else
					blad("Brak Internetu");
			}
		}
		#endregion

		#region [ ONLINE ]
		/// <summary>
		/// Like every menu handler here, it forwards to the worker method with a null argument.
		/// </summary>
		private void adresySerwerówOnlineToolStripMenuItem_Click(object sender, EventArgs e)
		{
			fOnlineServersAddress(null);
		}
		/// <summary>
		/// Needs no printer connection; it opens the modal window and then reactivates the main
		/// window.
		/// </summary>
		private void fOnlineServersAddress(object o)
		{
			new onlineServerParameters(this).ShowDialog();
			this.Activate();
		}

		#region [ PRZEGLĄD OKRESOWY EKKR ]
		private void przegladOkresowyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			fFiscalTest(null);
		}
		/// <summary>
		/// The modal window opens only if isConnected() succeeds.
		/// </summary>
		private void fFiscalTest(object o)
		{
			if(!isConnected())
				return;
			new przegladOkresowyEKKR(this).ShowDialog();
			this.Activate();
		}
		#endregion

		#region [ LOGI ]
		private void LogiZDrukarkiOnlineToolStripMenuItem_Click(object sender, EventArgs e)
		{
			onlineLogsSettings(null);
		}
		/// <summary>
		/// The online check blocks the window only when polaczonyZKasa is set. Without a connection
		/// the settings window still opens; with a connection to a printer that is not online it
		/// does not.
		/// </summary>
		private void onlineLogsSettings(object o)
		{
			if(polaczonyZKasa && !comm.tojestDrukarkaOnline())
			{
				bladFunkcjaNiedostepna();
				return;
			}
			new oknoLogow(this).ShowDialog();
			this.Activate();
		}
		private void OdczytLogiOnlineToolStripMenuItem_Click(object sender, EventArgs e)
		{
			onlineLogsRead(null);
		}
		/// <summary>
		/// Unlike onlineLogsSettings, this requires both a live connection and an online printer.
		/// </summary>
		private void onlineLogsRead(object o)
		{
			if(!isConnected())
				return;
			if(!comm.tojestDrukarkaOnline())
			{
				bladFunkcjaNiedostepna();
				return;
			}
			new oknoLogowOdczyt(this).ShowDialog();
			this.Activate();
		}
		#endregion

		#region [ NET TEST ]
		private void ParametrydomyślneToolStripMenuItem_Click(object sender, EventArgs e)
		{
			fNetTestDefault(null);
		}
		/// <summary>
		/// Opens the network test with the window's own default parameters, with no printer
		/// involved.
		/// </summary>
		private void fNetTestDefault(object o)
		{
			new netTest(this).ShowDialog();
			this.Activate();
		}

		private void ParametryZkasyToolStripMenuItem_Click(object sender, EventArgs e)
		{
			fNetTestECR(null);
		}
		/// <summary>
		/// Reads the server table from the printer and opens the network test with those addresses.
		/// Any address the printer does not report stays an empty string.
		/// </summary>
		private void fNetTestECR(object o)
		{
			if(!isConnected())
				return;
			if(!comm.tojestDrukarkaOnline())
			{
				bladFunkcjaNiedostepna();
				return;
			}
			//--------PARAMETRY---------
			string adrMys = "";
			string adrM = "";
			string adrP = "https://sp.telnelix.pl:443";
			string adrCPD_CNBP = "";
			string adrCPD_SL = "";
			string adrCPD_NBP = "";
			//--------------------------
			List<string> parametry = new List<string>();
			// Each returned entry is one tab-separated record whose fields are told apart by their
			// first letter.
			if(comm.odczytParametrowSerwerowOnline(ref parametry))
			{
				foreach(string rozkaz in parametry)
				{
					char znak;
					int nr = 0;
					string ip = "";
					string port = "";
					foreach(string pole in rozkaz.Split(new char[]{'\t'}))
					{
						if(pole.Length < 1)
							continue;
						znak = pole[0];
						switch(znak)
						{
							case 'E':
								// int.Parse takes everything after the letter, so the E field must
								// be a plain integer.
								nr = int.Parse(pole.Substring(1));
								break;
							case 'F':
								ip = pole.Substring(1);
								break;
							case 'G':
								port = pole.Substring(1);
								break;
						}
					}
					switch(nr)
					{
						case 1:
							adrMys = "https://" + ip + ":" + port;
							break;
						case 2:
							adrM = "https://" + ip + ":" + port;
							break;
						case 3:
							adrCPD_CNBP = ip + ":" + port;
							break;
						case 4:
							adrCPD_SL = ip + ":" + port;
							break;
						case 5:
							adrCPD_NBP = ip + ":" + port;
							break;
					}
				}
			}
			else
			{
				// If the table cannot be read, the test window is never opened.
				new blad(this, constants.getErrorCode()).ShowDialog();
				return;
			}
			new netTest(this, adrMys, adrM, adrP, adrCPD_CNBP, adrCPD_SL, adrCPD_NBP).ShowDialog();
			this.Activate();
		}
		#endregion

		#region [ MODUŁ WIFI ]
		private void AktualizacjaModułuWifiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			fWifiUpgrade(null);
		}
		/// <summary>
		/// Uploads WiFi module firmware embedded in the assembly, starts the update on the printer,
		/// polls until the printer no longer reports a pending update, then restores WiFi and
		/// Bluetooth and shows the new module version. Control stops at the first failure, after
		/// restoring WiFi and Bluetooth where they were already turned off.
		/// </summary>
		private void fWifiUpgrade(object o)
		{
			if(!isConnected())
				return;
			if(!comm.tojestDrukarkaOnline())
			{
				bladFunkcjaNiedostepna();
				return;
			}
			uint rejestrKomunikacji;
			string numerUnikatowyWOtwartejDrukarce = "";
			// Only the three listed printer type codes are accepted.
			if(comm.podlaczonaDrukarka.typDrukarki != 173 &&
				comm.podlaczonaDrukarka.typDrukarki != 175 &&
				comm.podlaczonaDrukarka.typDrukarki != 172)
			{
				bladFunkcjaNiedostepna();
				return;
			}
			// The speed warning appears only for connection type 0 below 115200 b/s; answering No
			// cancels the upgrade.
			if(connectDialog.typPolaczenia == 0 && int.Parse(connectDialog.opcje.predkosc) < 115200 && pytanie("Jest ustawiona prędkość " + connectDialog.opcje.predkosc + " b/s.\nDla połączenia RS zaleca się ustawienie maksymalnej prędkości (115200 b/s).\nNa pewno kontynuować?\n\n\n") == DialogResult.No)
				return;
			//Jeżeli CUBE to najpierw należy sprawdzić wersję wbudowanego oprogramowania
			if(comm.podlaczonaDrukarka.typDrukarki == 172 && comm.podlaczonaDrukarka.numerWersji(1))
			{
				// The unique number is saved so that after the restart the code can check that the
				// same printer came back.
				numerUnikatowyWOtwartejDrukarce = comm.podlaczonaDrukarka.numerUnikatowy;
				// The loop repeats until the reconnected printer reports an application letter of
				// at least "J" and an interface letter of at least "F". Each round runs the
				// certificate update in its mode 1, waits for the restart and reconnects.
				while(comm.podlaczonaDrukarka.literaProgramuAplikacyjnego.CompareTo("J") < 0 || comm.podlaczonaDrukarka.literaProgramuInterfejsowego.CompareTo("F") < 0)//jest to error jeżeli nie jest poprawnie skonfigurowana
				{
					if(pytanie("Dla podłączonej drukarki przed aktualizacją modułu WiFi należy najpierw zaktualizować ustawienia łączności.\nTen proces potrwa kilkanaście minut, a po nim drukarka zostanie uruchomiona ponownie.\nChcesz zrobić to teraz?\n\n\n\n") != DialogResult.Yes)
						return;
					// The argument 1 puts fCertsUpdate into its silent mode: no server version
					// check, no confirmations, no connection check; it reports failure through
					// bladUpdateu.
					fCertsUpdate(1);
					if(bladUpdateu)
						return;
					if(new czekajNaPonowneUruchomienie(this).ShowDialog() == DialogResult.Cancel)
						return;
					if(!isConnected())
						return;
					// A different unique number means another device answered after the restart,
					// so the upgrade stops.
					if(comm.podlaczonaDrukarka.numerUnikatowy != numerUnikatowyWOtwartejDrukarce)
					{
						blad("Podłączono inną drukarkę");
						return;
					}
				}
			}
			// Fixed to true, so every call below targets the internal module, and Bluetooth is
			// toggled together with WiFi.
			bool wybranyModulWewnetrzny = true;

			comm.opEnd = false;
			string opisBledu = "";
			string mcuid = "";
			string aktualnaWersjaModulu = "";
			bool wymagacUpgrade = false;

			// The CPU ID read here is passed to every WiFi module call that follows.
			if (!comm.pobierzIDCPU(ref mcuid))
			{
				blad(constants.getErrorCode());
				return;
			}

			// When the printer already reports a pending update, the whole upload branch is
			// skipped and control goes straight to polling.
			if (!comm.sprawdzAktualizacjeWifi(mcuid, ref wymagacUpgrade, wybranyModulWewnetrzny))
			{
				blad(constants.getErrorCode());
				return;
			}
			if(!wymagacUpgrade)
			{
				// The version read runs on a worker thread behind the splash; the error text comes
				// back through the captured opisBledu.
				new Thread(new ThreadStart(
					delegate()
					{
						try
						{
							if(!comm.wersjaModuluWifi(mcuid, ref aktualnaWersjaModulu, wybranyModulWewnetrzny))
							{
								opisBledu = constants.getErrorCode();
								return;
							}
						}
						finally
						{
							// Setting opEnd in finally means the end of the operation is signalled
							// even when the worker returns early on an error.
							comm.opEnd = true;
						}
					})).Start();
				pokazSplash(this);
				if(!String.IsNullOrEmpty(opisBledu))
				{
					blad(opisBledu);
					return;
				}
				int aktualnaWersjaModuluINT = 0;
				try 
				{
					// Dots are removed before parsing, so "1.7.5" becomes 175. If parsing fails
					// the shown version becomes "???" and the number stays 0.
					aktualnaWersjaModuluINT = Int32.Parse(aktualnaWersjaModulu.Replace(".",""));
				} 
				catch 
				{
					aktualnaWersjaModulu = "???";	
				};
				// 175 is the version of the firmware embedded in this program, so the user is
				// asked before writing the same version again.
				if(aktualnaWersjaModuluINT == 175)
				{
					if(pytanie("Najnowsza wersja (1.7.5) jest już wgrana\nChcesz ją wgrać ponownie?") != DialogResult.Yes)
						return;
				}
				if(pytanie(String.Format("Firmware modułu WiFi w kasie: {0}\nAktualizować?",aktualnaWersjaModulu)) == DialogResult.No)
					return;

				if(!ustawienia.automatycznyTrybZapisu)
					info("Do drukarki zostanie wgrany plik z aktualnym firmwarem modułu Wifi");
				string sciezka;
				// The firmware goes into this directory; the worker below first deletes every file
				// already in it.
				sciezka =  "DATA2/RS9113";
				Stream resource;
				byte[] firmware;
				// The firmware is read whole into memory from the embedded resource before any
				// worker thread starts.
				resource = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZALVATIA.Properties.wifi");
				firmware = new byte[resource.Length];
				resource.Read(firmware, 0, firmware.Length);

				// The file system is mounted read-write here and unmounted only after the firmware
				// write succeeds.
				comm.opEnd = false;
				new Thread(new ThreadStart(
					delegate()
					{
						try
						{
							if(!comm.zamontowanieSystemuPlikow(true))//RW
							{
								opisBledu = constants.getErrorCode();
								return;
							}
							List<infoOpliku> infoOPlikachDoUsuniecia = new List<infoOpliku>();
							if(!comm.infooPlikach(ref infoOPlikachDoUsuniecia, sciezka))
							{
								opisBledu = constants.getErrorCode();
								return;
							}
							foreach(infoOpliku plik in infoOPlikachDoUsuniecia)
							{
								if(!comm.usunPlik(sciezka + "/" + plik.nazwa))//usuwanie wszytskich plikow z katalogu
								{
									opisBledu = constants.getErrorCode();
									return;
								}
								
							}
						}
						finally
						{
							comm.opEnd = true;
						}
					})).Start();
				pokazSplash(this);
				if (!String.IsNullOrWhiteSpace(opisBledu))
				{
					blad(opisBledu);
					return;
				}
				comm.opEnd = false;
				// The message name is built from comm.numer, and zapiszKonfigSerwis receives the
				// same value before the post-increment moves comm.numer on for the next operation.
				rejestrKomunikacji = comm.RegisterWindowMessage("ELZABSTXMESS" + comm.numer.ToString());
				fileFunctions.zapiszKonfigSerwis(rejestrKomunikacji, comm.numer++);
				//pokaz okienko z progiem i ukryj je zaczytae prace
				commPicker a = new commPicker(rejestrKomunikacji);
				// The shared counter is reset before the write so the percentage starts from zero.
				commPicker.licznik = 0;
				a.Show();
				a.Hide();
				// The write thread and the progress thread run side by side; the progress thread
				// stops when the write thread sets opEnd.
				new Thread(new ThreadStart(
					delegate()
					{
						try
						{
							commPicker.licznik = 0;
							if(!comm.zapisPlikuOnlineCalosc(sciezka + "/RS9113.NBZ.WC.GEN.OSI.1.7.5.rps",firmware))//zapis pliku
							{
								opisBledu = constants.getErrorCode();
								return;
							}
						}
						finally
						{
							comm.opEnd = true;
						}
					})).Start();
				new Thread(new ThreadStart(
					delegate()
					{
						while(!comm.opEnd)
						{
							string sprawdzPostep = "";
							// Example: licznik 50 with 200 lines to write gives 50*100/200 = 25%.
							// With nothing to write it shows 0% instead of dividing by zero.
							if(comm.liczbaLiniiDoZapisu > 0)
								sprawdzPostep += string.Format("{0:0}%",(commPicker.licznik * 100) / comm.liczbaLiniiDoZapisu);
							else
								sprawdzPostep = "0%";
							ustawStatusDel( sprawdzPostep );
							Thread.Sleep(200);
						}
					})).Start();
				pokazSplash(this);
				// The status text is cleared before the result is checked, so a stale percentage
				// never stays on screen.
				ustawStatus("");
				if (!String.IsNullOrWhiteSpace(opisBledu))
				{
					blad(opisBledu);
					return;
				}
				// Unmounting happens only on success; each error branch above returns without it.
				comm.odmontowanieSystemuPlikow();
				if(!ustawienia.automatycznyTrybZapisu)
					info("Firmware został wgrany prawidłowo.\nRozpocznie się aktualizacja, która może potrwać do kilku minut.\nNie wyłączaj drukarki w trakcie jej trwania.");
				// WiFi and then Bluetooth are switched off before the update starts; every later
				// failure path switches them back on.
				if(!comm.ustawWifiWewnetrzny(false, wybranyModulWewnetrzny))
				{
					blad(constants.getErrorCode());
					return;
				}
				if(wybranyModulWewnetrzny)
				{
					comm.ustawBTWewnetrzny(false, wybranyModulWewnetrzny);
				}
				//w gupie Thread.Sleep bo metody wyzej nie daja rady
				Thread.Sleep(5000);
				// If the update cannot start, the error is shown first and both modules are then
				// re-enabled.
				if (!comm.rozpocznijAktualizacjeWifi(mcuid, wybranyModulWewnetrzny))
				{
					blad(constants.getErrorCode());
					comm.ustawWifiWewnetrzny(true, wybranyModulWewnetrzny);
					if(wybranyModulWewnetrzny)
						comm.ustawBTWewnetrzny(true, wybranyModulWewnetrzny);
					return;
				}
			}
			// Both branches meet here: either an upload was just started or an update was already
			// pending.
			ustawStatus("Czekaj, trwa aktualizacja modułu Wifi...");
			opisBledu = "";
			comm.opEnd = false;
			// Polls every 2 s until the printer stops reporting a required update, then waits 5 s
			// more before signalling the end. A failed check stores the error and ends the loop.
			new Thread(new ThreadStart(
				delegate()
				{
					for (; ; )
					{
						bool wymagacAktualizacji = false;
						if (!comm.sprawdzAktualizacjeWifi(mcuid, ref wymagacAktualizacji, wybranyModulWewnetrzny))
						{
							opisBledu = constants.getErrorCode();
							comm.opEnd = true;
							return;
						}

						if (!wymagacAktualizacji)
							break;
						Thread.Sleep(2000);
					}
					// Reached only through the break, once no update is required any more.
					Thread.Sleep(5000);
					comm.opEnd = true;
				})).Start();
			pokazSplash(this);
			if (!string.IsNullOrEmpty(opisBledu))
			{
				blad(opisBledu);
				comm.ustawWifiWewnetrzny(true, wybranyModulWewnetrzny);
				if(wybranyModulWewnetrzny)
					comm.ustawBTWewnetrzny(true, wybranyModulWewnetrzny);
				return;
			}
			// On success Bluetooth is re-enabled before WiFi, the reverse of the order in which
			// they were switched off.
			if(wybranyModulWewnetrzny)
				comm.ustawBTWewnetrzny(true, wybranyModulWewnetrzny);
			if (!comm.ustawWifiWewnetrzny(true, wybranyModulWewnetrzny))
			{
				blad(constants.getErrorCode());
				return;
			}
			// The final version is read synchronously, with no splash, once the modules are back
			// on.
			if (!comm.wersjaModuluWifi(mcuid, ref aktualnaWersjaModulu, wybranyModulWewnetrzny))
			{
				blad(constants.getErrorCode());
				return;
			}
			// An empty version string is shown as the module-not-installed text.
			if (string.IsNullOrWhiteSpace(aktualnaWersjaModulu))
				aktualnaWersjaModulu = "błąd: moduł nie jest zainstalowany";			
			ustawStatus("");
			this.Activate();
			info("Koniec aktualizacji.\nAktualna wersja: " + aktualnaWersjaModulu);
		}
		#endregion

		#region [ CERTYFIKATY ]
		private void KonfiguracjaCertyfikatówToolStripMenuItem_Click(object sender, EventArgs e)
		{
			fCertsUpdate(null);
		}
		/// <summary>
		/// Uploads the certificate files for the connected printer type, then resets the printer.
		/// An int argument of 1 or 2 selects the silent mode used from fWifiUpgrade; any other
		/// value, including null, is the interactive path. The outer finally always restores the
		/// serial-port and logging settings, and bladUpdateu is true only when a step after the
		/// prompts failed.
		/// </summary>
		private void fCertsUpdate(object o)
		{
			//---------------------------------------------------//
			bool updateDlaCube = o != null && o is int && ((int)o == 1 || (int)o == 2);
			// The daily server check runs only when the last successful check in the registry is
			// not from today.
			if(!updateDlaCube)//w przypadku chcianego wywolania z poziomu CUBE nie wykonuj zadnych z ponizszych komend
			{
				try
				{
					// Any exception here, including a date that does not match yyyyMMdd, is logged
					// and the user decides whether to go on.
					if(DateTime.ParseExact(rejestr.getLastCorrectUpdateCheck(), "yyyyMMdd", null) != DateTime.Today) 
					{
						string statusSprawdzenia = "";
						if(!checkOnServerVersion(ref statusSprawdzenia))
						{
							if(pytanie("Nie można sprawdzić, czy program jest aktualny (" + statusSprawdzenia.ToLower() + ").\nNa pewno chcesz wgrać bieżące certyfikaty (mogą być nieaktualne)?") == DialogResult.No)
								return;
						}
						else
						{
							// A newer program date on the server sends the user to the new-version
							// check and cancels the upload.
							DateTime dataNaSerwerze = DateTime.ParseExact(statusSprawdzenia, "yyyyMMdd", null);
							DateTime dataWRejestrze = DateTime.ParseExact(dataWersjiDoSprawdzenia, "yyyyMMdd", null);
							if(dataNaSerwerze > dataWRejestrze)
							{
								fHelpCheckNewVersion(null);	
								return;	
							}
						} 
					}
				}
				catch (Exception e)
				{
					fileFunctions.loguj(e.ToString());
					if(!updateDlaCube && pytanie("Błąd:" + e.Message + ".\nNa pewno chcesz wgrać bieżące certyfikaty (mogą być nieaktualne)?") == DialogResult.No)
						return;
				}
			}
			//---------------------------------------------------//
			bladUpdateu = false;
			// The try is paired with the finally that restores the serial-port flag and turns
			// transmission logging back on, so every return below passes through it.
			try
			{
				if(!updateDlaCube && !isConnected())
					return;
				// numerAP is the firmware version number read as an integer; values above 1 also
				// require kasaDoSerwisu().
				int numerAP = int.Parse(comm.podlaczonaDrukarka.numerWersjiFirmware);
				if(!comm.tojestDrukarkaOnline())
				{
					bladFunkcjaNiedostepna();
					return;
				}
				if(numerAP > 1 && !kasaDoSerwisu())//kasy w wersji 01 w drukarce są w porządku i nie trzeba dawać im certyfikatów do serwisu
				{
					bladFunkcjaNiedostepna();
					return;
				}
				// Transmission logging is turned off for the upload and turned back on with 1 in
				// the outer finally.
				comm.___LogowanieTransmisji(0);
				bool nowszaWersjaWDrukarce = false;
				if(connectDialog.typPolaczenia == 0 && int.Parse(connectDialog.opcje.predkosc) < 115200 && pytanie("Jest ustawiona prędkość " + connectDialog.opcje.predkosc + " b/s.\nDla połączenia RS zaleca się ustawienie maksymalnej prędkości (115200 b/s).\nNa pewno kontynuować?\n\n\n") == DialogResult.No)
					return;
				// Current letters are compared with the newest letters bundled per printer type.
				// They stay "Z" in silent mode and for types with no interface program, so no
				// letter compares above them.
				string aktualnaLiteraAP = comm.podlaczonaDrukarka.literaProgramuAplikacyjnego;
				string aktualnaLiteraPI = comm.podlaczonaDrukarka.literaProgramuInterfejsowego;
				string najnowszaLiteraAP = "Z";
				string najnowszaLiteraPI = "Z";
					
				if(!updateDlaCube)
				{
					//Zwykły update
					//wymuszone polaczenie do drukarki(sprawia, ze druga warstw poznaje licznik rejestracji trzeba odczekac potem)
					//zabezpieczenie, gdyz sprawiaja to konfiguratory
					comm.opEnd = false;
					new Thread(new ThreadStart(
						delegate()
						{
							comm.drukujRaport(4, '2', new string[0]);
						})).Start();
					pokazSplash(this);
					//redundancja dla pewnosci
					comm.opEnd = false;
					new Thread(new ThreadStart(
						delegate()
						{
							comm.drukujRaport(4, '2', new string[0]);
						})).Start();
					pokazSplash(this);
					//sprawdzenie czy mozliwe jest wgranie
					bool certyfikatyAktualne = false;
					// Each known type code sets the newest bundled letters and a threshold letter
					// from which certificates count as current. Example: application letter "K"
					// against threshold "L" gives CompareTo below 0, so the user is told the
					// certificates are not current.
					switch (comm.podlaczonaDrukarka.typDrukarki)//sprawdz czy dla danej kasy nie ma aktualnych certyfikatów
					{
						case 172://cube
							najnowszaLiteraAP = "P";//nie wszędzie<--najnowsza wersja a literze P odpowiada czesto wersja z jej zwiekszoną częścią całkowitą (poprawienile numeru wersji)
							najnowszaLiteraPI = "F";
							if(aktualnaLiteraAP.CompareTo("L") >= 0)//L i wyzsze sa wersje z certyfikatami
								certyfikatyAktualne = true;
							break;
						case 173://meraplus
							if(numerAP == 1)
							{
								najnowszaLiteraAP = "V";
								najnowszaLiteraPI = "J";
								if(aktualnaLiteraAP.CompareTo("M") >= 0)//M i wyzsze sa wersje z certyfikatami
									certyfikatyAktualne = true;	
							}
							else
							{
								najnowszaLiteraAP = "A";
								najnowszaLiteraPI = "J";
								//Plus V2 pomijamy sprawdzenia, bo już wszystkie są niezaktualizowane
								certyfikatyAktualne = true;

							}
							break;
						case 174://df6
							najnowszaLiteraAP = "V";//nie wszędzie<--najnowsza wersja a literze P odpowiada czesto wersja z jej zwiekszoną częścią całkowitą (poprawienile numeru wersji)
							najnowszaLiteraPI = "F";
							if(aktualnaLiteraAP.CompareTo("S") >= 0)//S i wyzsze sa wersje z certyfikatami
								certyfikatyAktualne = true;	
							break;
						case 175://zeta
							najnowszaLiteraAP = "K";
							if(aktualnaLiteraAP.CompareTo("D") >= 0)//D i wyzsze sa wersje z certyfikatami
								certyfikatyAktualne = true;
							break;
						case 176://k2
							najnowszaLiteraAP = "E";
							if(aktualnaLiteraAP.CompareTo("A") >= 0)
								certyfikatyAktualne = true;
							break;
						case 179://t10
							// Only this type has its letter upper-cased before comparison.
							aktualnaLiteraAP = aktualnaLiteraAP.ToUpper();
							najnowszaLiteraAP = "G";
							if(aktualnaLiteraAP.CompareTo("A") >= 0)//A i wyzsze sa wersje z certyfikatami
								certyfikatyAktualne = true;
							break;
						default://nie posiadamy oprogramowania
							bladFunkcjaNiedostepna();
							return;
					}
					//sprawdzenie numeru aktualnej wersji
					//numer wersji jest chyba odwrotnie, do FW to by sie zgadzalo
					if(aktualnaLiteraAP.CompareTo(najnowszaLiteraAP) > 0 && numerAP == 1)
					{
						//może to wcale nie znaczyc ze wersja jest nowsza
						nowszaWersjaWDrukarce = true;
						// For firmware version 1 a printer letter above the bundled one sets
						// nowszaWersjaWDrukarce. The certificate is then written under the name
						// "asset" and action.txt is skipped. The two letter pairs below clear the
						// flag for this type.
						if(comm.podlaczonaDrukarka.typDrukarki == 173)
						{
							if(najnowszaLiteraAP.Equals("N") && aktualnaLiteraAP.Equals("O"))
								nowszaWersjaWDrukarce = false;
							if(najnowszaLiteraAP.Equals("P") && aktualnaLiteraAP.Equals("Q"))
								nowszaWersjaWDrukarce = false;
						}
					}

					// Exactly one of the two questions is asked: re-upload when current, upload
					// when not current.
					bool pytaNazapis = false;
					if(certyfikatyAktualne)
					{
						if(pytanie("Certyfikaty są aktualne.\nCzy chcesz je wgrać ponownie?") == DialogResult.No)
							return;
						pytaNazapis = true;
					}
					if(!pytaNazapis)
						if(pytanie("Certyfikaty nie są aktualne.\nCzy chcesz teraz wgrać aktualne certyfikaty?\n\n\n") == DialogResult.No)
							return;
					if(!ustawienia.automatycznyTrybZapisu)
						info("Zatwierdź, żeby wgrać certyfikaty.\nTen proces może potrwać do kilkudziesięciu minut.\nPamiętaj, aby drukarka była podłączona do zasilania!");
				}
				// The serial port is kept open for the whole upload and released in the outer
				// finally.
				comm.UstawieniePozostawiacOtwartyPortSzeregowy(true);
				// action and muxaction are command files written next to the application and
				// interface certificates; they are written even in silent mode.
				Stream po = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZALVATIA.Properties.action");
				byte[] action;
				action = new byte[po.Length];
				po.Read(action, 0, action.Length);
				po = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZALVATIA.Properties.muxaction");
				byte[] muxaction;
				muxaction = new byte[po.Length];
				po.Read(muxaction, 0, muxaction.Length);
				string sciezkaAplikacyjna = "";
				string sciezkaInterfejsowa = "";
				string nazwaCertyfikatuAplikacyjnego = "";
				string nazwaCertyfikatuInterfejsowego = "";
				// For type 173 this selects the v2 resource when the firmware version number is
				// above 1.
				bool CUBEnowszaWersjaFirmware = numerAP > 1;
				Stream poi;
				if(comm.podlaczonaDrukarka.typDrukarki == 172)//cube
				{
					po = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZALVATIA.Properties.cube");
					poi = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZALVATIA.Properties.cubeInt");
					sciezkaAplikacyjna = "DATA/DC115";
					sciezkaInterfejsowa = "DATA1/DC112";
					nazwaCertyfikatuAplikacyjnego = "DC115_cert.bin";
					nazwaCertyfikatuInterfejsowego = "DC112_cert.bin";
				}
				else if(comm.podlaczonaDrukarka.typDrukarki == 173)//meraplus
				{
					po = CUBEnowszaWersjaFirmware ? Assembly.GetExecutingAssembly().GetManifestResourceStream("ZALVATIA.Properties.meraplusv2") : Assembly.GetExecutingAssembly().GetManifestResourceStream("ZALVATIA.Properties.meraplus");
					poi = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZALVATIA.Properties.meraplusInt");
					sciezkaAplikacyjna = "DATA/DA815";
					sciezkaInterfejsowa = "DATA1/DA820";
					nazwaCertyfikatuAplikacyjnego = "DA815_cert.bin";
					nazwaCertyfikatuInterfejsowego = "DA820_cert.bin";
				}
				else if(comm.podlaczonaDrukarka.typDrukarki == 174)//df6
				{
					po = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZALVATIA.Properties.df6");
					poi = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZALVATIA.Properties.df6Int");
					sciezkaAplikacyjna = "DATA/DA815";
					sciezkaInterfejsowa = "DATA1/DA620";
					nazwaCertyfikatuAplikacyjnego = "DA815_cert.bin";
					nazwaCertyfikatuInterfejsowego = "DA620_cert.bin";
				}
				else if(comm.podlaczonaDrukarka.typDrukarki == 175)//zeta
				{
					po = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZALVATIA.Properties.zeta");
					// Types with no interface program get a null stream and empty path and name,
					// and step 2 then only waits.
					poi = null;
					sciezkaAplikacyjna = "DATA/B2015";
					sciezkaInterfejsowa = "";
					nazwaCertyfikatuAplikacyjnego = "B2015_cert.bin";
					nazwaCertyfikatuInterfejsowego = "";
				}
				else if(comm.podlaczonaDrukarka.typDrukarki == 176)//k2
				{
					po = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZALVATIA.Properties.k2");
					poi = null;
					sciezkaAplikacyjna = "DATA/K3015";
					sciezkaInterfejsowa = "";
					nazwaCertyfikatuAplikacyjnego = "K3015_cert.bin";
					nazwaCertyfikatuInterfejsowego = "";
				}
				else if(comm.podlaczonaDrukarka.typDrukarki == 179)//t10
				{
					po = Assembly.GetExecutingAssembly().GetManifestResourceStream("ZALVATIA.Properties.t10");
					poi = null;
					sciezkaAplikacyjna = "DATA/S2015";
					sciezkaInterfejsowa = "";
					nazwaCertyfikatuAplikacyjnego = "S2015_cert.bin";
					nazwaCertyfikatuInterfejsowego = "";
				}
				else//nie posiadamy oprogramowania
				{
					bladFunkcjaNiedostepna();
					return;
				}
				// The application certificate is read whole from the embedded resource.
				byte[] program;
				program = new byte[po.Length];
				po.Read(program, 0, program.Length);

				uint rejestrKomunikacji;
				// An empty array stands in when there is no interface resource.
				byte[] programInterfejsowy = new byte[0];
				if(poi != null)
				{
					programInterfejsowy = new byte[poi.Length];
					poi.Read(programInterfejsowy, 0, programInterfejsowy.Length);
				}
				
				string opisyBledow = "";
				//blokada przez znikaniem statusu na
				bool pokazujStatus = false;
				// The "asset" name is used only for the application file here; the interface
				// file's name is decided after step 1.
				if(nowszaWersjaWDrukarce)
					nazwaCertyfikatuAplikacyjnego = "asset";
				try
				{
					comm.opEnd = false;
					// Same message registration and counter handling as in the WiFi upload.
					rejestrKomunikacji = comm.RegisterWindowMessage("ELZABSTXMESS" + comm.numer.ToString());
					fileFunctions.zapiszKonfigSerwis(rejestrKomunikacji, comm.numer++);
					//pokaz okienko z progiem i ukryj je zaczytae prace
					commPicker a = new commPicker(rejestrKomunikacji);
					commPicker.licznik = 0;
					a.Show();
					a.Hide();
					new Thread(new ThreadStart(
						delegate()
						{
							try
							{
								//najpierw zamontuj do zapisu (RW)
								if(!comm.zamontowanieSystemuPlikow(true))
								{
									opisyBledow = constants.getErrorCode();
									return;
								}
								//usunąc plik wygenerowany na serwisie dla kas, zeby nie było problemu z przypadkowym uruchomieniem customdata (mogłoby się to zdarzyć gdyby trzecia warstwa się nie uruchomiła i działałaby druga na zgranym firmwarze)
								try
								{
									// Exceptions from this delete are swallowed, so a missing file
									// never stops the upload.
									comm.usunPlik("RAD/Firmware/fw_resume.bin");
								}
								catch
								{}
								//pobierz listę plików
								List<infoOpliku> infoOPlikach = new List<infoOpliku>();
								// Every file in the application directory is deleted before the
								// new certificate is written.
								if(!comm.infooPlikach(ref infoOPlikach, sciezkaAplikacyjna))
								{
									opisyBledow = constants.getErrorCode();
									return;
								}
								//wszystkie pliki do usunięcia
								foreach(infoOpliku plik in infoOPlikach)
								{
									if(!comm.usunPlik(sciezkaAplikacyjna + "/" + plik.nazwa))
									{
										opisyBledow = constants.getErrorCode();
										return;
									}
								}
							}
							finally
							{
								comm.opEnd = true;
							}
						})).Start();

					pokazSplash(this);

					// This early return still runs the finally below, which unmounts, shows the
					// error and sets bladUpdateu.
					if (!String.IsNullOrWhiteSpace(opisyBledow))//jezeli nie udalo ci sie usunac
						return;

					comm.opEnd = false;
					new Thread(new ThreadStart(
						delegate()
						{
							try
							{
								// pokazujStatus stays false while action.txt is written, so only
								// the certificate write shows a percentage.
								pokazujStatus = false;
								commPicker.licznik = 0;
								// action.txt is written unless the printer has a newer version,
								// and it is always written in silent mode.
								if(!nowszaWersjaWDrukarce || updateDlaCube)
									if(!comm.zapisPlikuOnlineCalosc(sciezkaAplikacyjna + "/action.txt",action))
									{
										opisyBledow = constants.getErrorCode();
										return;
									}
								pokazujStatus = true;
								commPicker.licznik = 0;
								if(!comm.zapisPlikuOnlineCalosc(sciezkaAplikacyjna + "/" + nazwaCertyfikatuAplikacyjnego,program))
								{
									opisyBledow = constants.getErrorCode();
								}
							}
							finally
							{
								comm.opEnd = true;
							}
						})).Start();
					new Thread(new ThreadStart(
						delegate()
						{
							while (!comm.opEnd)
							{
								string sprawdzPostep = "Krok 1/2, ";

								// Example: 30 of 90 lines gives 30*100/90 = 33%. In silent mode
								// only multiples of 3 are shown here (and of 4 in step 2), which
								// cuts the number of status updates.
								if(comm.liczbaLiniiDoZapisu > 0)
								{
									int liczPostep = (int)((commPicker.licznik * 100) / comm.liczbaLiniiDoZapisu);
									sprawdzPostep += string.Format("{0:0}%", liczPostep);
									if(pokazujStatus)
									{
										if(!updateDlaCube)
											ustawStatusDel( sprawdzPostep );
										else if(liczPostep % 3 == 0)
											ustawStatusDel( sprawdzPostep );
									}
								}
								else
									sprawdzPostep = "0%";
								Thread.Sleep(200);
							}
						})).Start();
					pokazSplash(this);
					if(!String.IsNullOrWhiteSpace(opisyBledow))
						return;
					// A one-second pause separates the application and interface steps.
					Thread.Sleep(1000);
					comm.opEnd = false;
					new Thread(new ThreadStart(
						delegate()
						{
							try
							{
								// The interface directory is emptied the same way; types without
								// one wait 5 s instead.
								if(!String.IsNullOrWhiteSpace(sciezkaInterfejsowa))//certyfikat interfejsowy istnieje
								{                  
									List<infoOpliku> infoOPlikachInterfejsowy = new List<infoOpliku>();
									if(!comm.infooPlikach(ref infoOPlikachInterfejsowy, sciezkaInterfejsowa))
									{
										opisyBledow = constants.getErrorCode();
										return;
									}
									//wszystkie pliki do usunięcia
									foreach(infoOpliku plik in infoOPlikachInterfejsowy)
									{
										if(!comm.usunPlik(sciezkaInterfejsowa + "/" + plik.nazwa))
										{
											opisyBledow = constants.getErrorCode();
											return;
										}
									}
								}
								else
								{
									Thread.Sleep(5000);//ustalone danemu procesorowi
								}
							}
							finally
							{
								comm.opEnd = true;
							}
						})).Start();
					pokazSplash(this);
					if(!String.IsNullOrWhiteSpace(opisyBledow))
						return;
					// The newer-version decision is made again, this time from the interface
					// letters, and unlike step 1 it does not depend on numerAP.
					nowszaWersjaWDrukarce = aktualnaLiteraPI.CompareTo(najnowszaLiteraPI) > 0;
					if(nowszaWersjaWDrukarce)
						nazwaCertyfikatuInterfejsowego = "asset";
					comm.opEnd = false;
					new Thread(new ThreadStart(
						delegate()
						{
							try
							{
								// With no interface path or name, this step only sleeps 10 s and
								// writes nothing.
								if(String.IsNullOrWhiteSpace(sciezkaInterfejsowa) || String.IsNullOrWhiteSpace(nazwaCertyfikatuInterfejsowego))
								{
									Thread.Sleep(10000);
									return;
								}
								// muxaction.txt follows the same rule as action.txt: skipped for a
								// newer printer version unless in silent mode.
								pokazujStatus = false;
								if(!nowszaWersjaWDrukarce || updateDlaCube)
									if(!comm.zapisPlikuOnlineCalosc(sciezkaInterfejsowa + "/muxaction.txt",muxaction))
									{
										opisyBledow = constants.getErrorCode();
										return;
									}
								pokazujStatus = true;
								commPicker.licznik = 0;
								if(!comm.zapisPlikuOnlineCalosc(sciezkaInterfejsowa + "/" + nazwaCertyfikatuInterfejsowego,programInterfejsowy))
								{
									opisyBledow = constants.getErrorCode();
								}
							}
							finally
							{
								comm.opEnd = true;
							}
						})).Start();
					new Thread(new ThreadStart(
						delegate()
						{
							while (!comm.opEnd)
							{
								string sprawdzPostep = "Krok 2/2, ";

								if(comm.liczbaLiniiDoZapisu > 0)
								{
									int liczPostep = (int)((commPicker.licznik * 100) / comm.liczbaLiniiDoZapisu);
									sprawdzPostep += string.Format("{0:0}%",liczPostep);
									if(pokazujStatus)
									{
										if(!updateDlaCube)
											ustawStatusDel(sprawdzPostep);
										else if(liczPostep % 4 == 0)
											ustawStatusDel(sprawdzPostep);
									}
								}
								else
									sprawdzPostep = "0%";
								Thread.Sleep(200);
							}
						})).Start();
					pokazSplash(this);
				}
				finally
				{
					//zmontuj ponownie WRO (ReadOnly)
					comm.odmontowanieSystemuPlikow();
					// The finally runs on success, early return or exception, so the file system
					// is always unmounted and the status cleared.
					ustawStatus("");
					// bladUpdateu becomes true only here; fWifiUpgrade reads it after calling this
					// method in mode 1.
					if(!String.IsNullOrWhiteSpace(opisyBledow))
					{
						bladUpdateu = true;
						blad(opisyBledow);
					}
				}

				// The printer is reset only when no step stored an error.
				if (String.IsNullOrWhiteSpace(opisyBledow))
				{
					if (!ustawienia.automatycznyTrybZapisu)
						info("Drukarka zostanie uruchomiona ponownie");
					// The extra reminder appears only for argument 2.
					if(updateDlaCube && o != null && o is int && (int)o == 2)
						info("Pamiętaj o ponownym uruchomieniu konfiguracji połączenia z programem Europos");
					comm.resetDrukarkiOnline();			
				}
			}
			finally
			{
				// Restores the serial-port setting and logging even after an early return or
				// exception, then reactivates the main window.
				comm.UstawieniePozostawiacOtwartyPortSzeregowy(false);
				comm.___LogowanieTransmisji(1);
				this.Activate();
			}
		}
		#endregion

		#region [ PAKIET DO WYSŁANIA NA SERWISOWE PORTALE ]
		/// <summary>
		/// Forwards to fPrepareDataToSP.
		/// </summary>
		private void PrzygotujDoWysłaniaNaSPToolStripMenuItem_Click(object sender, EventArgs e)
		{
			fPrepareDataToSP(null);
		}
		/// <summary>
		/// Same checks as onlineLogsRead, and it opens the same log-reading window.
		/// </summary>
		private void fPrepareDataToSP(object o)
		{
			if(!isConnected())
				return;
			if(!comm.tojestDrukarkaOnline())
			{
				bladFunkcjaNiedostepna();
				return;
			}
			new oknoLogowOdczyt(this).ShowDialog();
			this.Activate();
		}
		#endregion		

		#region [ USTAWIENIA THERMAL ]
		private void ustawieniaProtokołuThermalDlaRSToolStripMenuItem_Click(object sender, EventArgs e)
		{
			fThermalSettings(null);
		}
		/// <summary>
		/// Type codes 149 and 179 are refused; every other connected printer gets the thermal
		/// settings window.
		/// </summary>
		private void fThermalSettings(object o)
		{
			if(!isConnected())
				return;
			if(comm.podlaczonaDrukarka.typDrukarki == 149 || comm.podlaczonaDrukarka.typDrukarki == 179)
			{
				bladFunkcjaNiedostepna();
				return;
			}
			new ustawieniaThermal(this).ShowDialog();
			this.Activate();
		}
		#endregion

		#region [ RESTART ]
		/// <summary>
		/// Forwards to fRestart with null, as the other menu handlers do.
		/// </summary>
		private void restartDrukarkiToolStripMenuItem_Click(object sender, EventArgs e)
		{
			fRestart(null);
		}
		#endregion
		#endregion
	}
}
