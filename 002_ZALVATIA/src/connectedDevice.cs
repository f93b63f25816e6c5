namespace ZALVATIA {	//według wiki
public class connectedDevice
{
	public string nazwa;
	public string numerModeluUrzadzenia;
	public int typDrukarki;
	public string nazwaWersjiFirmware;
	public string numerWersjiFirmware;//w FF60.03 numerWersjiFirmware = "010300"
	public string informacajOKontrolerach;
	public string grupa;
	public string podgrupa;
	public string informacjaODodatkowychIdentyfikatorach;
	public string firmwareFMCU;//(J0203) pismo^znak chiński - plik z programem aplikacyjnym
	public string firmwareIMCU;//(K0010) znak chiński^pismo - plik z programem interfejsowym
	public string nazwaOpisowaUrzadzenia;
	public string nazwaWersjiFirmwareUrzadzenia;
	public string numerUnikatowy;
	public string identyfikatorUrzadzenia;
	public string literaProgramuAplikacyjnego = "A";
	public string literaProgramuInterfejsowego = "A";
		
	//true jeśli numer wersji firmware odpowiada temu co działa w obecnej wersji programu
	public bool numerWersji(int numer)
	{
		// Compares numerically, so "010300" gives 10300 and leading zeros do not matter; throws if
		// no E field has been read yet.
		return int.Parse(numerWersjiFirmware) == numer;
	}
	
	public static int maksymalnaDlugoscLiniiDlaGeneratoraPodstawowego = 42;
	public static int maksymalnaDlugoscLiniiDlaGeneratoraRozszerzonego = 24;
	public static int maksymalnaDlugoscLiniiOpisu = 36;
	public static int maksymalnaSzerokoscBitmapyNaglowka = 384;
	
	
	//odpowiedzi wszystkich z grupy zapytań
	public void ustawWszystko(System.Collections.Generic.List<string> dane)
	{
		// Replies are taken in XTR, FNR, YNR order; a missing one leaves its fields unchanged.
		if( dane.Count > 0 )
			ustawDane(dane[0]);
		
		if( dane.Count > 1 )
			ustawNumerUnikatowy(dane[1]);
		
		if( dane.Count > 2 )
			ustawIdentyfikator(dane[2]);
		
		comm.szerokoscLinii();
	}
	

	//XTR
	public void ustawDane(string odpowiedzNaXTR)
	{
		if (odpowiedzNaXTR==null)
			return;
		string[] tmp = odpowiedzNaXTR.Split('\t');

		foreach	(string wiersz in tmp)
		{
			// The first character of each tab-separated field is the tag;
			// an empty field, such as one left by a trailing tab, is skipped.
			if (wiersz.Length == 0)
				continue;
			string dane = wiersz.Substring(1);
			char znacznik = wiersz[0];
			switch(znacznik)
			{
				case 'B' : nazwa = dane; break;
				// The model number must be numeric or int.Parse throws; zetaLubD10 and D10_wersja2
				// test this type.
				case 'C' : numerModeluUrzadzenia = dane; typDrukarki = int.Parse(dane); break;//typ drukarki
				case 'D' : nazwaWersjiFirmware = dane; break;
				case 'E' : numerWersjiFirmware = dane; break;
				case 'F' : informacajOKontrolerach = dane; break;
				case 'G' : grupa = dane; break;
				case 'H' : podgrupa = dane; break;
				case 'I' : informacjaODodatkowychIdentyfikatorach = dane; break;
				case 'J' : firmwareFMCU = dane;
					//pobierz literę
					foreach (string fragment in dane.Split('\u001E'))
					{
						if (fragment.StartsWith("^"))
						{
							literaProgramuAplikacyjnego = fragment.Substring(1);
							break;
						}
					}
					break;
				case 'K' : firmwareIMCU = dane;
					//pobierz literę
					foreach (string fragment in dane.Split('\u001E'))
					{
						if (fragment.StartsWith("^"))
						{
							literaProgramuInterfejsowego = fragment.Substring(1);
							break;
						}
					}
					break;
				case 'L' : nazwaOpisowaUrzadzenia = dane; break;
				case 'M' : nazwaWersjiFirmwareUrzadzenia = dane; break;
			}
		}
	}
	
	//FNR
	public void ustawNumerUnikatowy(string odpowiedzNaFNR)
	{
		if (odpowiedzNaFNR==null)
			return;
		string[] tmp = odpowiedzNaFNR.Split('\t');       
		foreach	(string wiersz in tmp)
		{
			// If several fields start with B, the last one wins.
			if (wiersz.StartsWith("B"))
			{
				numerUnikatowy = wiersz.Substring(1);
			}
		}
	}
	
	//YNR
	public void ustawIdentyfikator(string odpowiedzNaYNR)
	{
		if (odpowiedzNaYNR==null)
			return;
		string[] tmp = odpowiedzNaYNR.Split('\t');
		foreach (string wiersz in tmp)
		{
			if (wiersz.StartsWith("F"))
			{
				identyfikatorUrzadzenia = wiersz.Substring(1);
			}
		}
	}
	
	public bool zetaLubD10()
	{
		return typDrukarki == 149 || typDrukarki == 150;
	}
	
	public bool D10_wersja2()
	{
		return typDrukarki == 149 && int.Parse(numerWersjiFirmware) > 1;
	}
} //end of connectedDevice
} //end of namespace ZALVATIA
