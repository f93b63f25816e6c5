namespace ZALVATIA
{
	using System;
	using System.Drawing;
	using System.IO;
	using System.Text;
	using System.Text.RegularExpressions;
	using System.Threading;
	using System.Windows.Forms;

	public partial class settingsForm : Okno
	{
		//zwraca kolor zapisany w formacie HTML
		Color getColor(string s)
		{
			// Expects at least six hex digits "RRGGBB" without '#'. "FF8000" gives 255, 128, 0,
			// and shorter input throws.
			return Color.FromArgb(Convert.ToInt16(s.Substring(0, 2), 16), Convert.ToInt16(s.Substring(2, 2), 16), Convert.ToInt16(s.Substring(4, 2), 16));
		}

		/// <summary>
		/// Nothing happens, and no message is shown, when no device is connected.
		/// </summary>
		private void pOdczytZDrukarki_Click(object sender, EventArgs e)
		{
			if (!MainWnd.obiektMain.isConnected()) return;
			ustawPola();
			connectDialog.ustawKodowanie(null);
			bool wynik = false;
			comm.opEnd = false;
			// Cleared first so the read fills an empty list rather than appending to old settings.
			ustawienia.Clear();
			Thread watek = new Thread(() => { wynik = comm.odczytUstawien(ref ustawienia); });
			watek.Start();
			// wynik and ustawienia are only used after pokazSplash returns.
			MainWnd.obiektMain.pokazSplash(this);

			// Group availability follows the connected device type and is set whether or not the
			// read succeeded.
			grupaKolory.Enabled = (comm.podlaczonaDrukarka.typDrukarki == 150) || (comm.podlaczonaDrukarka.typDrukarki == 160) || comm.tojestDrukarkaOnline();
			grupaWifi.Enabled = (comm.podlaczonaDrukarka.typDrukarki != 150); //FP Online gdyby jednak mialy wifi dajemy mozliwosc
			grupaBT.Enabled = comm.podlaczonaDrukarka.typDrukarki == 149;
			gKolorystyka.Enabled = cAutoKopia.Enabled = comm.podlaczonaDrukarka.typDrukarki == 149; //Cała kolorystyka tylko na FP
			
			if (wynik)
			{
				wczytajUstawienia();
				if (MainWnd.ustawienia.potwierdzajOdczytZKasy)
				{
					new info(this, "Dane zostały odczytane prawidłowo", 0).ShowDialog();
				}
			}
			else new blad(this, constants.getErrorCode()).ShowDialog();
		}

		/// <summary>
		/// Index 0 or no selection (-1) falls back to CP852.
		/// </summary>
		string stronaKodowa(mComboBox combo)
		{
			string s = "CP852";
			if (combo.SelectedIndex == 1) s = "CP1250";
			else if (combo.SelectedIndex == 2) s = "MAZOVIA";
			return s;
		}

		/// <summary>
		/// Any index other than 1 or 2, including -1, gives TELNELIX. typProtokolu maps the names
		/// back to these indexes.
		/// </summary>
		string protokol(mComboBox prot)
		{
			if (prot.SelectedIndex == 1)
				return "ELZABSTX";
			if (prot.SelectedIndex == 2)
				return "THERMAL";
			return "TELNELIX";
		}

		/// <summary>
		/// Returns the text of the first checked radio in Controls order, or TELNELIX if none is
		/// checked.
		/// </summary>
		string protokol(GroupBox grupa)
		{
			foreach (Control c in grupa.Controls)
			{
				if (c is mRadioButton)
					if ((c as mRadioButton).Checked)
						return c.Text;
			}
			return "TELNELIX";
		}

		int typProtokolu(string s)
		{
			switch (s)
			{
			case "ELZABSTX":
				return 1;
			case "THERMAL":
				return 2;
			default:
				return 0;
			}
		}

		/// <summary>
		/// Rebuilds the list of device commands from the form. numerZakladki 0 collects every tab,
		/// and other values collect only that tab's commands. Each command is group, NUL, subgroup,
		/// NUL, then fields, each led by a key character and split by RS (0x1E); nested subfields
		/// are split by US (0x1F). Example: nGlosnoscDzwiekow = 5 gives "x", NUL, "h", NUL, "A5".
		/// The list order is the send and file order.
		/// </summary>
		void wpiszUstawienia(int numerZakladki)
		{
			string wygaszacz = "1";
			// A checked text screensaver only counts while its option is enabled. Otherwise the
			// chain goes on to the graphic option or stays at 1.
			if (rWygaszaczZZegar.Checked) wygaszacz = "2";
			else if (rWygaszaczZTekst.Checked && rWygaszaczZTekst.Enabled) wygaszacz = "3";
			else if (rWygaszaczZGrafika.Checked) wygaszacz = "4";

			// The list also holds whatever the last read from the device put there; it is replaced
			// by the form's values.
			ustawienia.Clear();

			// zmniejsz jasność na baterii
			if (numerZakladki == 0 || numerZakladki == 2)
				ustawienia.Add("x\0a\0 " + cZmiejszNaBaterii1.getValue());

			string ukryjWindows = "1";
			if (rKolor2.Checked) ukryjWindows = "2";
			
			// czas do włączenia podświetlenia wyświetlacza przy CPI/CPUSL
			// poziom podświetlenia wyświetlacza przy CPI/CPSL
			// rodzaj wygaszacza w stanie low-power (1 - minimum, 2 - zegar, 3 - tekst, 4 - grafika, tak samo jak w ekranie ustawień)
			// flaga pokazuj ukryte okienka
			if (numerZakladki == 0 || numerZakladki == 2)
			{
				ustawienia.Add("x\0b\0A" + czasW1.getValue() + "\u001EC" + nPoziomPodswietlenia1.Text + "\u001ED" + wygaszacz + "\u001EE" + ukryjWindows);
				// For tab 0 or 2 the x/B command is emitted twice: here with the hidden-windows
				// flag E, and again further down with the display colors under key F.
				ustawienia.Add("x\0B\0A" + czasW1.getValue() + "\u001EC" + nPoziomPodswietlenia1.Text + "\u001ED" + wygaszacz + "\u001EE" + ukryjWindows);
			}
			// zmniejsz jasność na zasilaczu
			if (numerZakladki == 0 || numerZakladki == 2)
				ustawienia.Add("x\0c\0 " + cZmnieszNaBaterii2.getValue());
			
			// czas do włączenia podświetlenia wyświetlacza w stanie normal
			// poziom podświetlenia wyświetlacza w stanie normal
			// wygaszacz w stanie normal (1 - minimum, 2 - zegar, 3 - tekst, 4 - grafika)
			// kolory wyświetlacza
			wygaszacz = "1";
			// In normal state the Enabled check applies to the graphic option instead.
			if (rWygaszaczZegar.Checked) wygaszacz = "2";
			else if (rWygaszaczTekst.Checked) wygaszacz = "3";
			else if (rWygaszaczGrafika.Checked && rWygaszaczGrafika.Enabled) wygaszacz = "4";

			if (numerZakladki == 0 || numerZakladki == 2)
			{
				ustawienia.Add("x\0d\0A" + czasW2.getValue() + "\u001EC" + nPoziomPodswietlenia2.Text + "\u001ED" + wygaszacz + "\u001EF" + koloryWyswietlacza());
			}
			
			// auto off w trybie normal w minutach
			// auto off w trybie power-save w minutach
			// auto od zasilania wyświetlacza w trybie power-save w minutach
			if (numerZakladki == 0 || numerZakladki == 1)
				ustawienia.Add("x\0e\0 " + cAutoOff.getValue() + "\u001E\"" + cAutoKbZasBlock1.getValue() + "\u001E#" + cAutoKbAccBlock1.getValue());

			// auto off zasilania wyświetlacza w trybie normal w minutach
			// auto off z zasilania wyświetlacza w trybie power-save w minutach
			// auto off od podświetlenia wyświetlacza w trybie normal w minutach
			// auto off od podświetlenia wyświetlacza w trybie power-save w minutach
			if (numerZakladki == 0 || numerZakladki == 1)
			{
				ustawienia.Add("x\0f\0A" + tAutoPwrOff.getValue() + "\u001EB" + tAutoAccOff.getValue() + "\u001EC" + tAutoPwrKbBlock.getValue() + "\u001ED" + tAutoAccKbBlock.getValue());
			}

			// poziom głośności dźwięków klawiszy
			// poziom głośności dźwięków błędów
			// poziom głośności dźwięków potwierdzenia
			// poziom głośności dźwięków słabej baterii
			if (numerZakladki == 0 || numerZakladki == 1)
				ustawienia.Add("x\0g\0 " + cDzwiekKlawiszy.getValue() + "\u001E!" + cDzwiekBledow.getValue() + "\u001E\"" + cDzwiekPotwierdzenia.getValue() + "\u001E#" + cDzwiekSlabejBaterii.getValue());

			//Ustawienie głośności wszystkich dźwięków
			if (numerZakladki == 0 || numerZakladki == 1)
				ustawienia.Add("x\0h\0A" + nGlosnoscDzwiekow.Value);

			//Ustawienie drukowania autokopii
			if (numerZakladki == 0 || numerZakladki == 1)
				ustawienia.Add("x\0k\0 " + cAutoKopia.getValue());

			// siła wydruku
			// tryb obcinacza
			// powiększenie grafiki przy wydruku (1, 2, 3, 255)
			if (numerZakladki == 0 || numerZakladki == 1)
			{
				// Index 0 or no selection (-1) gives 1, index 1 gives 2, index 2 gives 3, index 3
				// gives 255.
				int i = 1;
				if (mPowiekszenieGrafiki.SelectedIndex == 1)
					i = 2;
				else if (mPowiekszenieGrafiki.SelectedIndex == 2)
					i = 3;
				if (mPowiekszenieGrafiki.SelectedIndex == 3)
					i = 255;

				// The cutter mode is sent as SelectedIndex + 1, so the first entry is 1 and no
				// selection gives 0.
				ustawienia.Add("x\0n\0A" + mSilaWydruku.Text + "\u001EB" + (mTrybObcinacza.SelectedIndex + 1) + "\u001EE" + i);
			}

			// komenda ESC "o"
			// rodzaj działania jako master lub slave
			if (numerZakladki == 0 || numerZakladki == 3)
				ustawienia.Add("x\0o\0 " + mBTObecny.getValue() + "\u001E!" + cBTOn.getValue() + "\u001E\"" + mTrybMaster.getValue());

			// adres, numer PIN i rodzaj protokołu jakim działa moduł BT
			if (numerZakladki == 0 || numerZakladki == 3)
				ustawienia.Add("x\0p\0A" + tBTAdres.Text + "\u001EB" + tBTPin.Text + "\u001ED" + protokol(mBTProtokol));
			
			//--------------------
			// komenda ESC "q"
			if (numerZakladki == 0 || numerZakladki == 3)
				ustawienia.Add("x\0q\0 " + mWifiObecne.getValue() + "\u001E!" + cWiFiOn.getValue() + "\u001E\"" + mTrybSerwera.getValue() + "\u001E#" + mDHCPon.getValue());
			//adres IP, maska, brama oraz adres DNS (po kropce)
			//numer portu
			//SSID, haslo, rodzaj protokołu jakim działa moduł WIFI
			if (numerZakladki == 0 || numerZakladki == 3)
				ustawienia.Add("x\0r\0A" + tWifihaslo.Text + "\u001EB" + tWifiSSID.Text + "\u001ED" + protokol(mWiFiProtokol)
					+ "\u001EF" + ipIP.getText() + "\u001EG" + ipMaska.getText() + "\u001EH" + ipBrama.getText() + "\u001EI" + ipDNS.getText()
					+ "\u001EJ" + mPort.Text + "\u001EK" + tSerwer.Text);

			//--------------------
			//protokół działania na porcie USB
			if (numerZakladki == 0 || numerZakladki == 3)
				ustawienia.Add("x\0t\0D" + protokol(mProtokolUSB));
			//prędkość i protokół na porcie RS-232
			if (numerZakladki == 0 || numerZakladki == 3)
				ustawienia.Add("x\0v\0D" + protokol(mProtokolRS) + "\u001EE" + mPredkoscRS.Text);

			//--------------------
			// Strona kodowa używana przy komunikacji on-line
			string s = stronaKodowa(cStronaKodowaOnline);
			if (numerZakladki == 0 || numerZakladki == 7)
				ustawienia.Add("x\0w\0A" + s);

			if (numerZakladki == 0 || numerZakladki == 7)
			{
				ustawienia.Add("x\0x\0 " + cTimeoutAktywnyOnline.getValue());
				ustawienia.Add("x\0y\0A" + nTimeoutOnline.Text);

				// In C# "\0" is a single NUL with no octal digits after it, so "y\0a\06" is y,
				// NUL, a, NUL, key '6'. The next line always sends key '7' with the fixed value 0.
				ustawienia.Add("y\0a\06" + cSkroconaObslugaRozkazuZY.getValue());
				ustawienia.Add("y\0a\070");
				ustawienia.Add("y\0a\08" + cStawkiZS.getValue());
				ustawienia.Add("y\0a\09" + cCP852wb.getValue());
				ustawienia.Add("y\0a\0:" + cUsunFormePlatnoscizZB.getValue());
				ustawienia.Add("y\0a\0;" + cIgnorujWysylanieLinii.getValue());
				ustawienia.Add("y\0K\0." + cOptymalizacjaNaglowka.getValue());

				// This command has only one NUL and splits its fields with GS (0x1D) instead of
				// RS.
				ustawienia.Add("t\0L" + tNazwaProtokołuThermal.Text + '\u001d' +"M"+tWersjaProtokoluThermal.Text);
			}
			// zmniejsz jasność na baterii
			if (numerZakladki == 0 || numerZakladki == 1)
				ustawienia.Add("x\0A\0 " + cZmiejszNaBaterii1.getValue());

			// czas do włączenia podświetlenia wyświetlacza przy CPI/CPUSL
			// poziom podświetlenia wyświetlacza przy CPI/CPSL
			// rodzaj wygaszacza w stanie low-power (1 - minimum, 2 - zegar, 3 - tekst, 4 - grafika, tak samo jak w ekranie ustawień)
			// kolory wyświetlacza
			if (numerZakladki == 0 || numerZakladki == 2)
			{
				s = "1";
				if (rWygaszaczZZegar.Checked) s = "2";
				else if (rWygaszaczZTekst.Checked && rWygaszaczZTekst.Enabled) s = "3";
				else if (rWygaszaczZGrafika.Checked) s = "4";
				ustawienia.Add("x\0B\0A" + czasW1.getValue() + "\u001EC" + nPoziomPodswietlenia1.Text + "\u001ED" + s + "\u001EF" + koloryWyswietlacza());
			}

			//tryb serwera i DHCP
			if (numerZakladki == 0 || numerZakladki == 3)
				ustawienia.Add("x\0E\0\"" + mTrybSerwera.getValue() + "\u001E#" + mDHCPon.getValue());
			//protokół, adres IP, maska, brama, DNS, port i serwer
			if (numerZakladki == 0 || numerZakladki == 3)
				ustawienia.Add("x\0F\0D" + protokol(mWiFiProtokol) + "\u001EF" + ipIP.getText() + "\u001EG" + ipMaska.getText() + "\u001EH" + ipBrama.getText()
					+ "\u001EI" + ipDNS.getText() + "\u001EJ" + mPort.Text + "\u001EK" + tSerwer.Text);

		// Poprawka firmware dla IMCU
		try
		{
			DateTime dateTime = DateTime.Today;
			if (dateTime.Year <= 2017 && dateTime.Month <= 12)
			{
				string firmwareStr = "";
				foreach (String line in comm.podlaczonaDrukarka.firmwareIMCU.Split((char)0x1E)) {
					if (line.StartsWith("^"))
					{
						firmwareStr = line.Substring(1);
					}
				}
				// "x\01\0" is x, NUL, '1', NUL. The value is the text after '^' in the last RS
				// field of firmwareIMCU that starts with it, or empty if none does. The catch
				// drops any failure here so the remaining commands are still built.
				ustawienia.Add("x\01\0" + firmwareStr);
			}
		}
		catch { }

			//przypominaj o raporcie dobowym, przypominaj o raporcie miesięcznym, drukuj wartość netto przy podatkach, drukuj potwierdzenia (FP 2000), 
			// wysyłaj pełny numer unikatowy z eparagonem
			if (numerZakladki == 0 || numerZakladki == 1)
				ustawienia.Add("y\0a\0." + cPrzypominajODobowym.getValue() + "\u001E/" + cPrzypominajOMiesiecznym.getValue() + "\u001E0" + mDrukujPodatkiINetto.getValue() + "\u001E1" + cDrukujPotwierdzenia.getValue()
					+ "\u001E3" + cDlasOdsylajPelnyNumerUnikatowy.getValue());

			//Wygaszacz tekstowy
			if (numerZakladki == 0 || numerZakladki == 2)
				ustawienia.Add("y\0a\02" + cWygaszaczTekstowyZamiastImienin.getValue());

			//flagi bitowe odpowiedzialne za inne rzeczy
			//data przejścia na euro, nazwa waluty, czy wyłączyć przypomnienie o zmianie na euro
			if (numerZakladki == 0 || numerZakladki == 6)
				if (cZapiszdatePrzejscia.CheckState == CheckState.Checked)
				{
					DateTime czas = dataPrzejscia.Value;
					ustawienia.Add("y\0b\0A" + tNazwaWaluty.Text + "\u001EC" + constants.correctData(czas.Year) + constants.correctData(czas.Month) + constants.correctData(czas.Day) + constants.correctData(czas.Hour) + constants.correctData(czas.Minute));
				}
				else if (cZapiszdatePrzejscia.CheckState == CheckState.Unchecked)
				{
					ustawienia.Add("y\0b\0C0000000000"); //wyłączenie przypominania przez ustawienie zerowej daty
				}
			//data przeglądu, teksty przeglądu i tekst stopki przeglądu
			s = "y\0c\0";
			if (numerZakladki == 0 || numerZakladki == 6)
				if (cZapisPrzeglad.CheckState == CheckState.Checked)
				{
					DateTime czas = dataPrzegladu.Value;
					// The review date goes under B, the display text under C, and the four printed
					// lines under E as subfields A to D split by US.
					s += "B" + constants.correctData(czas.Year) + constants.correctData(czas.Month) + constants.correctData(czas.Day) + "\u001EC" + tTekstDoWyswietlenia.Text + '\u001E' + "EA" + tTekstDoWydrukowania1.Text + '\u001F' + "B" + tTekstDoWydrukowania2.Text + '\u001F' + "C" + tTekstDoWydrukowania3.Text + '\u001F' + "D" + tTekstDoWydrukowania4.Text;
				}
				else if (cZapisPrzeglad.CheckState == CheckState.Unchecked)
				{
					s += "B000000\u001E"; //wyłączenie przypominania przez ustawienie zerowej daty
				}
			// Only for tab 0: closes the review part with an RS before the D/F/I/H fields are
			// appended. If "Unchecked" already added "B000000" plus RS, none is added. If the
			// review part is empty, s still ends in NUL and nothing is added.
			if (numerZakladki == 0)
				if (!s.EndsWith("\0"))
					if (!s.EndsWith(((char)30).ToString()))
						s += '\u001E'.ToString(); //FS


			//numer grafiki wyświetlacza, numer grafiki w nagłówku paragonu, hasło wejścia do menu, poziom kody QR
			if (numerZakladki == 0 || numerZakladki == 1)
				s += "D" + nNumerGrafiki.SelectedIndex + "\u001EF" + nQRScale.Text + "\u001EI" + nNumerGrafikiWStopce.SelectedIndex + "\u001EH" + tHasloWejsciaDoMenu.Text;
			
			//Zapis u personalizacji i zegara
			if (numerZakladki == 0 || numerZakladki == 1 || numerZakladki == 6)
				ustawienia.Add(s);
			
			//Czas do wyłączenia wygaszacza
			if (numerZakladki == 0 || numerZakladki == 2)
				ustawienia.Add("y\0c\0J" + tCzasDoWygaszacza.getValue());

			//Raport dobowy
			if (numerZakladki == 0 || numerZakladki == 1)
				ustawienia.Add("y\0K\0!" + cWydrukRaportuDobowego.getValue());

			//Przelicznik walut
			if (numerZakladki == 0 || numerZakladki == 6)
				ustawienia.Add("z\0a\0!" + mDrukujPrzelicznik.getValue());

			//rozliczenie rabatu + opcja drukowania na paragonie
			if (numerZakladki == 0 || numerZakladki == 1)
				ustawienia.Add("z\0a\0(" + ((mRozliczenieRabatu.SelectedIndex == 0) ? "1" : "0") + "\u001E)" + mTrybParagonuFaktury.getValue());

			//kurs zagranicznej waluty
			if (numerZakladki == 0 || numerZakladki == 6)
				ustawienia.Add("z\0b\0D" + nPrzelicznik.Text.Replace('.', ',') + "\u001EK" + tNazwaWalutyDoPrzelicznika.Text);

			if (numerZakladki == 0 || numerZakladki == 4)
			{
				// The transmit power is sent as SelectedIndex + 1, so the first entry is 1.
				ustawienia.Add(("Z\0z\0A1\u001EBA" + cOnlineWifiModulWifiWlaczony.getValue() + "\u001FB" + cOnlineWifiDHCPWlaczone.getValue() + "\u001FC" + tOnlineWifiPoleIP.getText() +
					"\u001FD" + tOnlineWifiPoleMaska.getText() + "\u001FE" + tOnlineWifiPoleBrama.getText() + "\u001FF" + tOnlineWifiPoleDNS1.getText() + "\u001FG" +
					tOnlineWifiPoleDNS2.getText() + "\u001FH" + nOnlineWifiNumerSieciWifi.Value + "\u001FI" + (cOnlineWifiMocNadawania.SelectedIndex + 1) + "\u001FJ" + cOnlineWifiTrybOszczedzaniaEnergii.getValue() +
					"\u001FK" + cOnlineWifiBramaDomyslna.getValue()));
				
				// Wszystkie ogólne ustawienia i aktywna sieć

				// Ustawienia sieci WiFi
				// Nie ustawiamy jeżeli nazwa jest podana, a hasło puste
				// Parametry: nazwa, hasło, typ szyfrowania (1 - wyłączone, 2 - WEP, 3 - WPA, 4 - WPA2), numer klucza WEP 
				
				const int maxNetworks = 5;

				// Slots are numbered 1 to 5 on the device, and all four per-network arrays are
				// indexed 0 to 4. A slot with an empty name is still sent.
				for (int i = 1; i <= maxNetworks; i++)
				{
					if (!String.IsNullOrEmpty(nazwySieciWifi[i - 1].Text) && String.IsNullOrEmpty(haslaSieciWifi[i - 1].Text))
						continue;
					
					ustawienia.Add("Z\0z\0A1\u001EG" + i +
						"\u001EHA" + nazwySieciWifi[i - 1].Text + "\u001FB" + haslaSieciWifi[i - 1].Text + "\u001FC" + (trybySzyfrowania[i - 1].SelectedIndex + 1) + "\u001FD" + numeryKluczyWIfi[i - 1].Value);
				}
				
				ustawienia.Add("Z\0z\0A1\u001ECA" + cOnlineBTWlaczony.getValue() + "\u001FB" + tOnlinePINBT.Text + "\u001FC" + getBTMac(tOnlineAdresBT.Text));
				ustawienia.Add("Z\0z\0A1\u001EDA" + cOnlineModemWlaczony.getValue() + "\u001FB" + tOnlineModemPIN.Text + "\u001FC" + tOnlineModemAPN.Text +
					"\u001FD" + tOnlineModemLogin.Text + "\u001FE" + tOnlineModemHaslo.Text);
				ustawienia.Add("Z\0z\0A1\u001EEB" + cOnlineLANDHCPWlaczone.getValue() + "\u001FC" + tOnlineLANIP.getText() + "\u001FD" + tOnlineLANMaska.getText() + "\u001FE" +
					tOnlineLANBrama.getText() + "\u001FF" + tOnlineLANDNS1.getText() + "\u001FG" + tOnlineLANDNS2.getText() + "\u001FK" + cOnlineLANBramaDomyslna.getValue());
				// Parity is sent as the raw SelectedIndex, so the first entry is 0.
				ustawienia.Add("Z\0z\0A1\u001EFB" + cOnlineRSPredkosc.Text + "\u001FC" + cOnlineRSParzystosc.SelectedIndex + "\u001FE" + cOnlineRSLiczbaBitowStopu.Text);
				ustawienia.Add("Z\0z\0A1\u001EIA" + cRNDISEthWłączony.getValue() + "\u001FC" + tOnlineRNDISIP.getText() + "\u001FD" + tOnlineRNDISMaska.getText() + "\u001FE" +
					tOnlineRNDISBrama.getText() + "\u001FF" + tOnlineRNDISDNS1.getText() + "\u001FG" + tOnlineRNDISDNS2.getText() + "\u001FK" + cOnlineTabRNDISBramaDomyslna.getValue());
				
				// For tab 0 the code page and timeout commands are added a second time, because
				// the tab 7 block above also adds them.
				s = stronaKodowa(cStronaKodowaOnline);
				ustawienia.Add("x\0w\0A" + s);
				ustawienia.Add("x\0x\0 " + cTimeoutAktywnyOnline.getValue());
				ustawienia.Add("x\0y\0A" + nTimeoutOnline.Text);
			}

			// Usługi sieciowe
				if (numerZakladki == 0 || numerZakladki == 5)
				{
					// If no service radio is checked, s stays empty and the port command ends with
					// an empty service field.
					s = "";
					// Port #1
					if (rSocket1UslugaBrak.Checked)
						s = "C"; // Brak
					else if (rSocket1UslugaProtokol.Checked)
						s = "DA" + protokol(grupaSocket1Protokol) + "\u001EB" + nSocket1NumerPortu.Value + "\u001EC" + tSocket1AdresSerwera.Text + "\u001ED" + cSocket1TrybSerwera.getValue() + "\u001EE" + cSocket1Szyfrowanie.getValue(); // Protokół
					else if(rSocket1UslugaTunelowanie.Checked)
						s = "E"; // Tunelowanie
					else if (rSocket1UslugaMonitoring.Checked)
					{
						// Bit mask of monitored documents: all = 1, receipts and invoices = 2,
						// non-fiscal = 4. Receipts plus non-fiscal gives 6.
						int Typ = 0;
						if (cSocket1MonitoringTypWszystkie.Checked) Typ += 1;
						if (cSocket1MonitoringTypParagonyIFaktury.Checked) Typ += 2;
						if (cSocket1MonitoringTypNiefiskalne.Checked) Typ += 4;
						String Prefiks = tSocket1MonitoringPrefix.Text;
						// An empty prefix or suffix is sent as "0000" rather than as an empty
						// field.
						if (String.IsNullOrEmpty(Prefiks)) Prefiks = "0000";
						String Sufiks = tSocket1MonitoringTypSufix.Text;
						if (String.IsNullOrEmpty(Sufiks)) Sufiks = "0000";
						s = "GA" + Typ.ToString() + "\u001EB" + Prefiks + "\u001EC" + Sufiks + "\u001ED" + stronaKodowa(cSocket1MonitoringStronaKodowa);
					}
					// A1 with B1 to B3 selects the three sockets; A2, A3 and A4 are used below for
					// Bluetooth, serial and USB.
					ustawienia.Add("Y\0A1\u001DB1\u001D" + s);
					// Port #2
					s = "";
					if (rSocket2UslugaBrak.Checked)
						s = "C"; // Brak
					else if (rSocket2UslugaProtokol.Checked)
						s = "DA" + protokol(grupaSocket2Protokol) + "\u001EB" + nSocket2NumerPortu.Value + "\u001EC" + tSocket2AdresSerwera.Text + "\u001ED" + cSocket2TrybSerwera.getValue() + "\u001EE" + cSocket2Szyfrowanie.getValue(); // Protokół
					else if (rSocket2UslugaTunelowanie.Checked)
						s = "E"; // Tunelowanie
					else if (rSocket2UslugaMonitoring.Checked)
					{
						int Typ = 0;
						if (cSocket2MonitoringTypWszystkie.Checked) Typ += 1;
						if (cSocket2MonitoringTypParagonyIFaktury.Checked) Typ += 2;
						if (cSocket2MonitoringTypNiefiskalne.Checked) Typ += 4;
						String Prefiks = tSocket2MonitoringPrefix.Text;
						if (String.IsNullOrEmpty(Prefiks)) Prefiks = "0000";
						String Sufiks = tSocket2MonitoringTypSufix.Text;
						if (String.IsNullOrEmpty(Sufiks)) Sufiks = "0000";
						s = "GA" + Typ.ToString() + "\u001EB" + Prefiks + "\u001EC" + Sufiks + "\u001ED" + stronaKodowa(cSocket2MonitoringStronaKodowa);
					}
					ustawienia.Add("Y\0A1\u001DB2\u001D" + s);
					// Port #3
					s = "";
					if (rSocket3UslugaBrak.Checked)
						s = "C"; // Brak
					else if (rSocket3UslugaProtokol.Checked)
						s = "DA" + protokol(grupaSocket3Protokol) + "\u001EB" + nSocket3NumerPortu.Value + "\u001EC" + tSocket3AdresSerwera.Text + "\u001ED" + cSocket3TrybSerwera.getValue() + "\u001EE" + cSocket3Szyfrowanie.getValue(); // Protokół
					else if (rSocket3UslugaTunelowanie.Checked)
						s = "E"; // Tunelowanie
					else if (rSocket3UslugaMonitoring.Checked)
					{
						int Typ = 0;
						if (cSocket3MonitoringTypWszystkie.Checked) Typ += 1;
						if (cSocket3MonitoringTypParagonyIFaktury.Checked) Typ += 2;
						if (cSocket3MonitoringTypNiefiskalne.Checked) Typ += 4;
						String Prefiks = tSocket3MonitoringPrefix.Text;
						if (String.IsNullOrEmpty(Prefiks)) Prefiks = "0000";
						String Sufiks = tSocket3MonitoringTypSufix.Text;
						if (String.IsNullOrEmpty(Sufiks)) Sufiks = "0000";
						s = "GA" + Typ.ToString() + "\u001EB" + Prefiks + "\u001EC" + Sufiks + "\u001ED" + stronaKodowa(cSocket3MonitoringStronaKodowa);
					}
					ustawienia.Add("Y\0A1\u001DB3\u001D" + s);
					// Port #4 (Bluetooth)
					ustawienia.Add("Y\0A2\u001DB1\u001D" + "DA" + protokol(grupaProtokolBT));
					// Port #5 (port szeregowy)
					s = "";
					if (rSerialUslugaProtokol.Checked)
						s = "DA" + protokol(grupaSerialProtokol);
					else if (rSerialUslugaTunelowanie.Checked)
						s = "FA" + nSerialTunelowaniePortTCP.Value + "\u001EB" + tSerialTunelowanieNazwaHosta.Text + "\u001EC" + cSerialTunelowanieTrybSerwera.getValue() + "\u001ED" + cSerialTunelowanieSzyfrowanie.getValue();
					else if (rSerialUslugaMonitoring.Checked)
					{
						int Typ = 0;
						if (cSerialMonitoringWszystkie.Checked) Typ += 1;
						if (cSerialMonitoringParagonyIFaktury.Checked) Typ += 2;
						if (cSerialMonitoringNiefiskalne.Checked) Typ += 4;
						String Prefiks = tSerialMonitoringPrefix.Text;
						if (String.IsNullOrEmpty(Prefiks)) Prefiks = "0000";
						String Sufiks = tSerialMonitoringSufix.Text;
						if (String.IsNullOrEmpty(Sufiks)) Sufiks = "0000";
						s = "GA" + Typ.ToString() + "\u001EB" + Prefiks + "\u001EC" + Sufiks + "\u001ED" + stronaKodowa(cSerialMonitoringStronaKodowa);
					}
					ustawienia.Add("Y\0A3\u001DB1\u001D" + s);
					// Port #6 (USB)
					ustawienia.Add("Y\0A4\u001DB1\u001D" + "DA" + protokol(grupaUSBProtokol));
				}
			if (numerZakladki == 0 || numerZakladki == 8)
			{
				// The keys are '1', '/' and '.' in the z/a group.
				ustawienia.Add("z\0a\0" + '\u0031' + cEParagonDrukujKodQR.getValue());
				ustawienia.Add("z\0a\0" + '\u002f' + cEParagonDrukujLinkDoEparagonu.getValue());
				ustawienia.Add("z\0a\0" + '\u002e' + cEParagonWysylajParagonDOSerweraPoWystawieniu.getValue());
			}
		}
		/// <summary>
		/// Strips every character that is not a letter or digit, then puts ':' before every second
		/// one; case is kept. "00-1a-7d-da-71-13" gives "00:1a:7d:da:71:13". An odd count leaves a
		/// single trailing character.
		/// </summary>
		string getBTMac(string mac)
		{
			String output = "";
			String mac2 = Regex.Replace(mac, "[^0-9A-Za-z]", "");
			for (int i = 0; i < mac2.Length; i++)
			{
				if (i != 0 && i < mac2.Length && i % 2 == 0)
					output += ':';
				output += mac2[i];
			}
			return output;
		}
		/// <summary>
		/// Inverse of getColor(string): upper-case "RRGGBB" with alpha dropped, e.g. 255, 128, 0
		/// gives "FF8000".
		/// </summary>
		string getColor(Color c)
		{
			return c.R.ToString("X2") + c.G.ToString("X2") + c.B.ToString("X2");
		}
		
		/// <summary>
		/// Seven colors keyed A to G and split by US, so the whole string can sit inside a single
		/// RS field.
		/// </summary>
		string koloryWyswietlacza() {
			return "A" + getColor(pKolorLinii.BackColor) + 
				'\u001F' + "B" + getColor(pKolorTla.BackColor) + 
				'\u001F' + "C" + getColor(pKolorPozycjiSprzedazy.BackColor) + 
				'\u001F' + "D" + getColor(pKolorWartoscxCena.BackColor) + 
				'\u001F' + "E" + getColor(pKolorCeny.BackColor) + 
				'\u001F' + "F" + getColor(pKolorPodsumy.BackColor) + 
				'\u001F' + "G" + getColor(pKolorSumy.BackColor);
		}
	
		private void pZapisDoPliku_Click(object sender, EventArgs e)
		{
			System.Windows.Forms.SaveFileDialog plik = new System.Windows.Forms.SaveFileDialog();
			plik.CheckFileExists = false;
			plik.CreatePrompt = false;
			plik.Filter = "Pliki ustawień|" + settingsExt;
			plik.InitialDirectory = Application.StartupPath;
			// Overwrite is asked below with the app's own dialog.
			plik.OverwritePrompt = false;
			plik.RestoreDirectory = true;
			plik.Title = "Zapisz plik ustawień";
			if (plik.ShowDialog() == System.Windows.Forms.DialogResult.OK)
			{
				if (File.Exists(plik.FileName))
				{
					if (new pytanie(this, "Wybrany plik już istnieje. Nadpisać?").ShowDialog() == System.Windows.Forms.DialogResult.No)
						return;
					// The file must be removed first, because every command is appended to it.
					fileFunctions.skasujPlik(plik.FileName, true);
				}
				// Always writes every tab's settings as taken from the form, not the last read.
				wpiszUstawienia(0);
				// One command per line, ended by '\n' and written in the system ANSI code page.
				// NULs and separators are written as they are, so a line only splits if a field's
				// text itself contains a newline.
				ustawienia.ForEach(k => File.AppendAllText(plik.FileName, k + '\n', Encoding.Default));
			}
		}
	}
}
