/*
 * Copies device settings from the ustawienia record list into the controls of settingsForm.
 * wczytajUstawienia walks the records once, in order, and dispatches on each record's leading tag.
 * Y records carry per-channel connection services, Z records online interface parameters and t
 * records the Thermal protocol name and version. All other records carry x, y and z groups of
 * general, option and eParagon settings. Each record is cut by control characters into fields
 * whose first character is a key and whose rest is the value; each recognised key writes one
 * control and unknown keys are ignored. The whole loop sits in one try block, so the first parse
 * failure stops loading and shows an error dialog.
 */
using System;
using System.Windows.Forms;

namespace ZALVATIA
{
	public partial class settingsForm : Okno
	{

        /// <summary>
        /// Reads the ustawienia collection, which must already be filled, and writes form controls
        /// without returning anything. Records are applied in order, so a group that appears twice
        /// ends with the values of its last occurrence. Controls whose keys never appear keep
        /// whatever they held before the call, except the three presence boxes cleared below.
        /// </summary>
        private void wczytajUstawienia()
        {

            // btObecny is only a local alias for the modem presence box, so clearing it through
            // the alias clears cOnlineModemObecny itself.
            mCheckBox btObecny = cOnlineModemObecny;

			// The BT, Wi-Fi module and modem presence boxes are set to true only when a Z record
			// for that interface carries its A field. Clearing them first makes interfaces missing
			// from the records show as absent rather than keeping an earlier state.
			cOnlineBTObecny.Checked = false;
            cOnlineWifiModulWifiObecny.Checked = false;
			btObecny.Checked = false;
						
										
			// dane is assigned only in the last branch, as the current record with its null
			// characters removed. The error dialog therefore reports the last such record, even
			// when a Y, Z or t record caused the failure.
			string dane = "";
			// One try surrounds the whole loop, so an exception from any record ends loading at
			// that record and later records are never applied. Causes include a missing field, a
			// lone key letter where a flag character is read, an empty sub-field or a non-numeric
			// value.
			try
			{
				
				// Each record is a string whose first character picks the parser: Y, Z and t have
				// their own branches, and everything else goes to the x, y and z family branch.
				foreach (string ustawienie in ustawienia)
				{
					// Y records: element 1 of the split on the null character must exist, or this
					// line throws and ends loading; any further null-separated parts are ignored.
					if (ustawienie.StartsWith("Y"))
					{
						string[] parametry = ustawienie.Split('\0')[1].Split('\x1D');
						// A Y record needs at least three group-separated fields, a channel field,
						// an index field and a typed payload; shorter ones are skipped without
						// error.
						if (parametry.Length <= 2) continue;
						#region Y - Connection options
						// The first character of each of the first two fields is dropped and the
						// rest parsed as an integer, so fields such as K1 and N2 give klucz 1 and
						// index 2. The third field's first character is the service type, and its
						// remainder is the payload.
						int klucz = int.Parse(parametry[0].Substring(1));
						int index = int.Parse(parametry[1].Substring(1));
						char typ = parametry[2][0];
						string info = parametry[2].Substring(1);
                        // klucz picks the channel family: 1 is the three sockets chosen by index,
                        // 2 BT, 3 RS and 4 USB. Any other value, and any socket index outside 1 to
                        // 3, does nothing.
                        switch (klucz)
						{
							#region UsLuGi[1] - 1, 2, 3 
							case 1:
							switch (index)
							{
								#region UsLuGi[1][1] - index is 1
								// Socket 1: type C selects no service, D protocol service with
								// parameters, E tunnelling and G monitoring. Only D and G read a
								// payload, split on the record separator into sub-fields that each
								// start with a key letter.
								case 1:
								switch (typ)
								{
									case 'C':
									rSocket1UslugaBrak.Checked = true;
									break;
									case 'D':
									rSocket1UslugaProtokol.Checked = true;
									// Trace: a payload of Astx and B4000 joined by a record
									// separator gives the protocol text stx, matched
									// case-insensitively to STX, and port 4000. Any protocol name
									// other than STX or THERMAL selects the Elzab button.
									string[] protokol = info.Split('\x1E');
									foreach (string element in protokol)
									{
										// Substring(1) on an empty sub-field, for example after a
										// trailing separator, throws and ends loading.
										string informacja = element.Substring(1);
										switch (element[0])
										{
											case 'A':
											if (informacja.ToUpper().Equals("STX"))
											{
												rSocket1ProtokolSTX.Checked = true;
											}
											else if (informacja.ToUpper().Equals("THERMAL"))
											{
												rSocket1ProtokolThermal.Checked = true;
											}
											else
											{
												rSocket1ProtokolElzab.Checked = true;
											}
											break;
											case 'B':
											// The port text is parsed with decimal.Parse in the
											// current culture; non-numeric text throws.
											nSocket1NumerPortu.Value = decimal.Parse(informacja);
											break;
											case 'C':
											tSocket1AdresSerwera.Text = informacja;
											break;
											case 'D':
											// Server mode and encryption are true only for the
											// exact text 1; 0 or any other value clears them.
											cSocket1TrybSerwera.Checked = informacja == "1";
											break;
											case 'E':
											cSocket1Szyfrowanie.Checked = informacja == "1";
											break;
											default:
											break;
										}
									}
									break;
									case 'E':
									rSocket1UslugaTunelowanie.Checked = true;
									break;
									case 'G':
									rSocket1UslugaMonitoring.Checked = true;
									string[] monitoring = info.Split('\x1E');
									foreach (string element in monitoring)
									{
										char temat = element[0];
										string informacja = element.Substring(1);
										switch (temat)
										{
											case 'A':
											// The monitored document types form a bit mask: 1 all,
											// 2 receipts and invoices, 4 non-fiscal. For example 6
											// checks the second and third boxes and clears the
											// first.
											int typ1 = int.Parse(informacja.ToString());
											cSocket1MonitoringTypWszystkie.Checked = (typ1 & 1) != 0;
											cSocket1MonitoringTypParagonyIFaktury.Checked = (typ1 & 2) != 0;
											cSocket1MonitoringTypNiefiskalne.Checked = (typ1 & 4) != 0;
											break;
											case 'B':
											tSocket1MonitoringPrefix.Text = informacja;
											break;
											case 'C':
											tSocket1MonitoringTypSufix.Text = informacja;
											break;
											case 'D':
											// Code page names are matched case-sensitively:
											// MAZOVIA selects item 2, CP1250 item 1 and anything
											// else item 0, so the combo box items must keep that
											// order.
											if (informacja.Equals("MAZOVIA"))
												cSocket1MonitoringStronaKodowa.SelectedIndex = 2;
											else if (informacja.Equals("CP1250"))
		                                        cSocket1MonitoringStronaKodowa.SelectedIndex = 1;
											else
												cSocket1MonitoringStronaKodowa.SelectedIndex = 0;
											break;
											default:
											break;
										}
									}
									break;
									default:
									break;
								}
								break;
								#endregion
								#region UsLuGi[1][2] - index is 2
								// Socket 2 repeats the socket 1 layout and keys, writing to the
								// socket 2 controls.
								case 2:
								switch (typ)
								{
									case 'C':
									rSocket2UslugaBrak.Checked = true;
									break;
									case 'D':
									rSocket2UslugaProtokol.Checked = true;
									string[] protokol = info.Split('\x1E');
									foreach (string element in protokol)
									{
										string informacja = element.Substring(1);
										switch (element[0])
										{
											case 'A':
											if (informacja.ToUpper().Equals("STX"))
											{
												rSocket2ProtokolSTX.Checked = true;
											}
											else if (informacja.ToUpper().Equals("THERMAL"))
											{
												rSocket2ProtokolThermal.Checked = true;
											}
											else
											{
												rSocket2ProtokolElzab.Checked = true;
											}
											break;
											case 'B':
											nSocket2NumerPortu.Value = decimal.Parse(informacja);
											break;
											case 'C':
											tSocket2AdresSerwera.Text = informacja;
											break;
											case 'D':
											cSocket2TrybSerwera.Checked = informacja == "1";
											break;
											case 'E':
											cSocket2Szyfrowanie.Checked = informacja == "1";
											break;
											default:
											break;
										}
									}
									break;
									case 'E':
									rSocket2UslugaTunelowanie.Checked = true;
									break;
									case 'G':
									rSocket2UslugaMonitoring.Checked = true;
									string[] monitoring = info.Split('\x1E');
									foreach (string element in monitoring)
									{
										char temat = element[0];
										string informacja = element.Substring(1);
										switch (temat)
										{
											case 'A':
											int typ1 = int.Parse(informacja.ToString());
											cSocket2MonitoringTypWszystkie.Checked = (typ1 & 1) != 0;
											cSocket2MonitoringTypParagonyIFaktury.Checked = (typ1 & 2) != 0;
											cSocket2MonitoringTypNiefiskalne.Checked = (typ1 & 4) != 0;
											break;
											case 'B':
											tSocket2MonitoringPrefix.Text = informacja;
											break;
											case 'C':
											tSocket2MonitoringTypSufix.Text = informacja;
											break;
											case 'D':
											if (informacja.Equals("MAZOVIA"))
												cSocket2MonitoringStronaKodowa.SelectedIndex = 2;
											else if (informacja.Equals("CP1250"))
												cSocket2MonitoringStronaKodowa.SelectedIndex = 1;
											else
												cSocket2MonitoringStronaKodowa.SelectedIndex = 0;
											break;
											default:
											break;
										}
									}
									break;
									default:
									break;
								}
								break;
								#endregion
								#region UsLuGi[1][3] - index is 3
								// Socket 3 repeats the same layout once more for the socket 3
								// controls.
								case 3:
								switch (typ)
								{
									case 'C':
									rSocket3UslugaBrak.Checked = true;
									break;
									case 'D':
									rSocket3UslugaProtokol.Checked = true;
									string[] protokol = info.Split('\x1E');
									foreach (string element in protokol)
									{
										string informacja = element.Substring(1);
										switch (element[0])
										{
											case 'A':
											if (informacja.ToUpper().Equals("STX"))
											{
												rSocket3ProtokolSTX.Checked = true;
											}
											else if (informacja.ToUpper().Equals("THERMAL"))
											{
												rSocket3ProtokolThermal.Checked = true;
											}
											else
											{
												rSocket3ProtokolElzab.Checked = true;
											}
											break;
											case 'B':
											nSocket3NumerPortu.Value = decimal.Parse(informacja);
											break;
											case 'C':
											tSocket3AdresSerwera.Text = informacja;
											break;
											case 'D':
											cSocket3TrybSerwera.Checked = informacja == "1";
											break;
											case 'E':
											cSocket3Szyfrowanie.Checked = informacja == "1";
											break;
											default:
											break;
										}
									}
									break;
									case 'E':
									rSocket3UslugaTunelowanie.Checked = true;
									break;
									case 'G':
									rSocket3UslugaMonitoring.Checked = true;
									string[] monitoring = info.Split('\x1E');
									foreach (string element in monitoring)
									{
										char temat = element[0];
										string informacja = element.Substring(1);
										switch (temat)
										{
											case 'A':
											int typ1 = int.Parse(informacja.ToString());
											cSocket3MonitoringTypWszystkie.Checked = (typ1 & 1) != 0;
											cSocket3MonitoringTypParagonyIFaktury.Checked = (typ1 & 2) != 0;
											cSocket3MonitoringTypNiefiskalne.Checked = (typ1 & 4) != 0;
											break;
											case 'B':
											tSocket3MonitoringPrefix.Text = informacja;
											break;
											case 'C':
											tSocket3MonitoringTypSufix.Text = informacja;
											break;
											case 'D':
											if (informacja.Equals("MAZOVIA"))
												cSocket3MonitoringStronaKodowa.SelectedIndex = 2;
											else if (informacja.Equals("CP1250"))
												cSocket3MonitoringStronaKodowa.SelectedIndex = 1;
											else
												cSocket3MonitoringStronaKodowa.SelectedIndex = 0;
											break;
											default:
											break;
										}
									}
									break;
									default:
									break;
								}
								break;
								#endregion
								default:
								break;
						}
						break;
						#endregion
						#region Usługi[2]- BT
						// BT channel: only type D is read. Its payload has one key letter before
						// the protocol name; Substring(1) drops it before the same STX, THERMAL or
						// Elzab choice.
						case 2:
						switch (typ)
						{
							case 'D':
							info = info.Substring(1);
							if (info.ToUpper().Equals("STX")) rBTProtokolSTX.Checked = true;
							else if (info.ToUpper().Equals("THERMAL")) rBTProtokolThermal.Checked = true;
							else rBTProtokolElzab.Checked = true;
							break;
							default:
							break;
						}
						break;
						#endregion
						#region Usługi[3]- RS
						// RS channel: D marks protocol service and reads the name after one key
						// letter. F marks tunnelling, with TCP port, host name, server mode and
						// encryption keyed A to D. G marks monitoring with the same sub-fields as
						// the sockets.
						case 3:
						switch (typ)
						{
							case 'D':
							rSerialUslugaProtokol.Checked = true;
							info = info.Substring(1);
							if (info.ToUpper().Equals("STX")) rSerialProtokolSTX.Checked = true;
							else if (info.ToUpper().Equals("THERMAL")) rSerialProtokolThermal.Checked = true;
							else rSerialProtokolElzab.Checked = true;
							break;
							case 'F':
							rSerialUslugaTunelowanie.Checked = true;
							string[] tunelowanie = info.Split('\x1E');
							foreach (string element in tunelowanie)
							{
								char temat = element[0];
								string informacja = element.Substring(1);
								switch (temat)
								{
									case 'A':
									// The tunnelling TCP port is written as text, whereas the
									// socket ports are parsed as decimals.
									nSerialTunelowaniePortTCP.Text = informacja;
									break;
									case 'B':
									tSerialTunelowanieNazwaHosta.Text = informacja;
									break;
									case 'C':
									cSerialTunelowanieTrybSerwera.Checked = informacja.Equals("1");
									break;
									case 'D':
									cSerialTunelowanieSzyfrowanie.Checked = informacja.Equals("1");
									break;
									default:
									break;
								}
							}
							break;
							case 'G':
							rSerialUslugaMonitoring.Checked = true;
							string[] monitoring = info.Split('\x1E');
							foreach (string element in monitoring)
							{
								char temat = element[0];
								string informacja = element.Substring(1);
								switch (temat)
								{
									case 'A':
									int typ1 = int.Parse(informacja.ToString());
									cSerialMonitoringWszystkie.Checked = (typ1 & 1) != 0;
									cSerialMonitoringParagonyIFaktury.Checked = (typ1 & 2) != 0;
									cSerialMonitoringNiefiskalne.Checked = (typ1 & 4) != 0;
									break;
									case 'B':
									tSerialMonitoringPrefix.Text = informacja;
									break;
									case 'C':
									tSerialMonitoringSufix.Text = informacja;
									break;
									case 'D':
									if (informacja.Equals("MAZOVIA"))
										cSerialMonitoringStronaKodowa.SelectedIndex = 2;
									else if (informacja.Equals("CP1250"))
										cSerialMonitoringStronaKodowa.SelectedIndex = 1;
									else
										cSerialMonitoringStronaKodowa.SelectedIndex = 0;
									break;
									default:
									break;
								}
							}
							break;
							default:
							break;
						}
						break;
						#endregion
						#region Usługi[4]- USB
						// USB channel: as for BT, only the protocol name after one key letter is
						// read.
						case 4:
						switch (typ)
						{
							case 'D':
							info = info.Substring(1);
							if (info.ToUpper().Equals("STX")) rUSBProtokolSTX.Checked = true;
							else if (info.ToUpper().Equals("THERMAL")) rUSBProtokolThermal.Checked = true;
							else rUSBProtokolELzab.Checked = true;
							break;
							default:
							break;
						}
						break;
						#endregion
						default:
						break;
					}
					#endregion
					}
					else if (ustawienie.StartsWith("Z"))
					{
						#region Z - Online interfaces
						// Z records: the last null-separated part is split on the record
						// separator. Element 1 names the interface by its first letter, and the
						// last element, minus its first character, holds the interface's fields
						// split on the unit separator.
						string[] wierzch = ustawienie.Split('\0');
						string[] parametry = wierzch[wierzch.Length - 1].Split('\x1E');
						if (parametry.Length == 0) continue;
						// Trace: if the last part is a first field, B and XA1 joined by record
						// separators, the interface letter is B (Wi-Fi). informacje then starts
						// with A1, which marks the module present and sets DHCP on.
						string[] informacje = parametry[parametry.Length - 1].Substring(1).Split('\x1F');
						// If the last part has no record separator, the split gives one element,
						// so reading parametry[1] throws and ends loading.
						switch (parametry[1][0])
						{
								#region Dostepne Wi-Fi [B]
							// Wi-Fi interface: A marks the module present and also sets the DHCP
							// box from its value. B to G set DHCP and the address fields, and each
							// address value goes through poprawIP before it is shown.
							case 'B':
								foreach (string element in informacje)
								{
									string wartosc = element.Substring(1);
									switch (element[0])
									{
										case 'A':
										cOnlineWifiModulWifiObecny.Checked = true;
										cOnlineWifiDHCPWlaczone.Checked = wartosc.Equals("1");
										break;
										case 'B':
										cOnlineWifiDHCPWlaczone.Checked = wartosc.Equals("1");
										break;
										case 'C':
										tOnlineWifiPoleIP.Text = poprawIP(wartosc);
										break;
										case 'D':
										tOnlineWifiPoleMaska.Text = poprawIP(wartosc);
										break;
										case 'E':
										tOnlineWifiPoleBrama.Text = poprawIP(wartosc);
										break;
										case 'F':
										tOnlineWifiPoleDNS1.Text = poprawIP(wartosc);
										break;
										case 'G':
										tOnlineWifiPoleDNS2.Text = poprawIP(wartosc);
										break;
										case 'H':
										nOnlineWifiNumerSieciWifi.Text = wartosc;
										break;
										case 'I':
										// Transmit power is stored 1-based and shifted down for
										// the list, so value 3 selects item 2.
										cOnlineWifiMocNadawania.SelectedIndex = int.Parse(wartosc) - 1;
										break;
										case 'J':
										cOnlineWifiTrybOszczedzaniaEnergii.Checked = wartosc.Equals("1");
										break;
										case 'K':
										cOnlineWifiBramaDomyslna.Checked = wartosc.Equals("1");
										break;
										default:
										break;
									}
								}
								break;
								#endregion
								#region Dostepne BT [C]
							// BT interface: A marks it present and sets the enabled box from its
							// value; B and C give the PIN and the address.
							case 'C':
								foreach (string element in informacje)
								{
									string wartosc = element.Substring(1);
									switch (element[0])
									{
										case 'A':
										cOnlineBTObecny.Checked = true;
										cOnlineBTWlaczony.Checked = wartosc.Equals("1");
										break;
										case 'B':
										tOnlinePINBT.Text = wartosc;
										break;
										case 'C':
										tOnlineAdresBT.Text = wartosc;
										break;
										default:
										break;
									}
								}
								break;
								#endregion
								#region Dostepny modem [D]
							// Modem: A marks it present and sets the enabled box; B to E fill the
							// PIN, APN, login and password texts.
							case 'D':
								foreach (string element in informacje)
								{
									string wartosc = element.Substring(1);
									switch (element[0])
									{
										case 'A':
										cOnlineModemObecny.Checked = true;
										cOnlineModemWlaczony.Checked = wartosc.Equals("1");
										break;
										case 'B':
										tOnlineModemPIN.Text = wartosc;
										break;
										case 'C':
										tOnlineModemAPN.Text = wartosc;
										break;
										case 'D':
										tOnlineModemLogin.Text = wartosc;
										break;
										case 'E':
										tOnlineModemHaslo.Text = wartosc;
										break;
										default:
										break;
									}
								}
								break;
								#endregion
								#region Dostepne LAN [E]
							// LAN has no presence key. It reads DHCP, the addresses through
							// poprawIP and the default gateway flag under K.
							case 'E':
								foreach (string element in informacje)
								{
									string wartosc = element.Substring(1);
									switch (element[0])
									{
										case 'B':
										cOnlineLANDHCPWlaczone.Checked = wartosc.Equals("1");
										break;
										case 'C':
										tOnlineLANIP.Text = poprawIP(wartosc);
										break;
										case 'D':
										tOnlineLANMaska.Text = poprawIP(wartosc);
										break;
										case 'E':
										tOnlineLANBrama.Text = poprawIP(wartosc);
										break;
										case 'F':
										tOnlineLANDNS1.Text = poprawIP(wartosc);
										break;
										case 'G':
										tOnlineLANDNS2.Text = poprawIP(wartosc);
										break;
										case 'K':
										cOnlineLANBramaDomyslna.Checked = wartosc.Equals("1");
										break;
										default:
										break;
									}
								}
								break;
								#endregion
								#region Dostepne RS [F]
							// RS interface: speed and stop bits go in as text, while parity is
							// used directly as a 0-based list index.
							case 'F':
								foreach (string element in informacje)
								{
									string wartosc = element.Substring(1);
									switch (element[0])
									{
										case 'B':
										cOnlineRSPredkosc.Text = wartosc;
										break;
										case 'C':
										cOnlineRSParzystosc.SelectedIndex = int.Parse(wartosc);
										break;
										case 'E':
										cOnlineRSLiczbaBitowStopu.Text = wartosc;
										break;
										default:
										break;
									}
								}
								break;
								#endregion
								#region Dostepne Wi-Fi [G]
							case 'G':
								// The Wi-Fi network slot comes from the interface field itself: G2
								// gives index1 1, the second entry of the arrays nazwySieciWifi,
								// haslaSieciWifi, trybySzyfrowania and numeryKluczyWIfi. A number
								// outside those arrays throws and ends loading.
								int index1 = int.Parse(parametry[1].Substring(1)) - 1;
								foreach (string element in informacje)
								{
									string wartosc = element.Substring(1);
									switch (element[0])
									{
										case 'A':
										nazwySieciWifi[index1].Text = wartosc;
										break;
										case 'B':
										haslaSieciWifi[index1].Text = wartosc;
										break;
										case 'C':
										// The encryption mode is stored 1-based, so it is shifted
										// down by one for the list.
										trybySzyfrowania[index1].SelectedIndex = int.Parse(wartosc) - 1;
										break;
										case 'D':
										numeryKluczyWIfi[index1].Text = wartosc;
										break;
										default:
										break;
									}
								}
								break;
								#endregion
								#region Dostepne RNDIS [I]
							// RNDIS: A sets the enabled box, C to G the addresses through poprawIP
							// and K the default gateway flag.
							case 'I':
								foreach (string element in informacje)
								{
									string wartosc = element.Substring(1);
									switch (element[0])
									{
										case 'A':
										cRNDISEthWłączony.Checked = wartosc.Equals("1");
										break;
										case 'C':
										tOnlineRNDISIP.Text = poprawIP(wartosc);
										break;
										case 'D':
										tOnlineRNDISMaska.Text = poprawIP(wartosc);
										break;
										case 'E':
										tOnlineRNDISBrama.Text = poprawIP(wartosc);
										break;
										case 'F':
										tOnlineRNDISDNS1.Text = poprawIP(wartosc);
										break;
										case 'G':
										tOnlineRNDISDNS2.Text = poprawIP(wartosc);
										break;
										case 'K':
										cOnlineTabRNDISBramaDomyslna.Checked = wartosc.Equals("1");
										break;
										default:
										break;
									}
								}
								break;
								#endregion
							default:
								break;
						}
						#endregion
						}
						else if (ustawienie.StartsWith("t"))
						{
							#region t - Thermal protocol
							// t records: the last null-separated part is split on the group
							// separator. L carries the Thermal protocol name and M its version,
							// and every element must be non-empty because its first character is
							// read.
							string[] wierzch = ustawienie.Split('\0');
							string[] parametry = wierzch[wierzch.Length - 1].Split('\x1D');
							foreach (string element in parametry)
							{
								switch (element[0])
								{
									case 'L':
									tNazwaProtokołuThermal.Text = element.Substring(1);
									break;
									case 'M':
									tWersjaProtokoluThermal.Text = element.Substring(1);
									break;
									default:
									break;
								}
							}
							#endregion
					}
					else
					{
						// All other records lose every null character first. Character 0 picks the
						// family x, y or z, character 1 the group, and from character 2 on the
						// text is split on the record separator into key-and-value fields.
						dane = ustawienie.Replace("\0", string.Empty);

						// This local list hides the record collection inside this branch only.
						// Trace: dane xhA40 gives group h and the single field A40, which sets the
						// volume to 40. A record shorter than two characters makes Substring(2)
						// throw.
						string[] ustawienia = dane.Substring(2).Split('\x1E');
						if (dane.StartsWith("x"))
						{
							// Groups C, D, i, j, l and m are accepted and left unread, just like
							// any group not listed.
							switch (dane[1])
							{
								case 'C':
								break;
								case 'D':
								break;
								case 'i':
								break;
								case 'j':
								break;
								case 'l':
								break;
								case 'm':
								break;
								case 'a':
								// The boolean options in these groups are keyed by punctuation
								// starting at the space character. The character right after the
								// key is the value: 1 checks the box, anything else clears it, and
								// a missing character throws.
								foreach (string element in ustawienia)
								{
									if (element[0] == ' ')
										cZmiejszNaBaterii1.Checked = element[1]=='1';
								}
								break;
								case 'b':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case 'A':
										// czasW1 receives its value through its own setValue
										// method, and the text is parsed as a decimal in the
										// current culture.
										czasW1.setValue(decimal.Parse(element.Substring(1)));
										break;
										case 'C':
										nPoziomPodswietlenia1.Value = decimal.Parse(element.Substring(1));
										break;
										case 'D':
										// Screensaver modes 1 to 4 pick no screensaver, clock,
										// text or graphics; any other value leaves all four
										// buttons as they were.
										switch (element.Substring(1))
										{
											case "1":
												rWygaszaczZBrak.Checked = true;
												break;
											case "2":
												rWygaszaczZZegar.Checked = true;
												break;
											case "3":
												rWygaszaczZTekst.Checked = true;
												break;
											case "4":
												rWygaszaczZGrafika.Checked = true;
												break;
											default:
												break;
										}
										break;
										case 'E':
										// Only the exact field E1 selects the first colour option;
										// every other E field selects the second.
										if (element == "E1")
										{
											rKolor1.Checked = true;
										}
										else
										{
											rKolor2.Checked = true;
										}
										break;
										default:
										break;
									}
								}
								break;
								case 'c':
								foreach (string element in ustawienia)
								{
									if (element[0] == ' ')
										cZmnieszNaBaterii2.Checked = element[1] == '1';
								}
								break;
								case 'd':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case 'A':
										czasW2.setValue(decimal.Parse(element.Substring(1)));
										break;
										case 'C':
										nPoziomPodswietlenia2.Value = decimal.Parse(element.Substring(1));
										break;
										case 'D':
										// This group compares the whole field: D2, D3 and D4 pick
										// clock, text and graphics, and every other D field, D1
										// included, picks none.
										if (element == "D2")
											rWygaszaczZegar.Checked = true;
										else if (element == "D3")
										{
											rWygaszaczTekst.Checked = true;
										}
										else if (element == "D4")
										{
											rWygaszaczGrafika.Checked = true;
										}
										else
											rWygaszaczBrak.Checked = true;
										break;
										case 'F':
										// Colours come as a nested list split on the unit
										// separator. Keys A to G each colour one preview panel
										// with the value converted by getColor.
										string[] kolory = element.Substring(1).Split('\x1F');
										foreach (string kolor in kolory)
										{
											switch (kolor[0])
											{
												case 'A':
													pKolorLinii.BackColor = getColor(kolor.Substring(1));
													break;
												case 'B':
													pKolorTla.BackColor = getColor(kolor.Substring(1));
													break;
												case 'C':
													pKolorPozycjiSprzedazy.BackColor = getColor(kolor.Substring(1));
													break;
												case 'D':
													pKolorWartoscxCena.BackColor = getColor(kolor.Substring(1));
													break;
												case 'E':
													pKolorCeny.BackColor = getColor(kolor.Substring(1));
													break;
												case 'F':
													pKolorPodsumy.BackColor = getColor(kolor.Substring(1));
													break;
												case 'G':
													pKolorSumy.BackColor = getColor(kolor.Substring(1));
													break;
												default:
													break;
											}
										}
										break;
										default:
										break;
									}
								}
								break;
								case 'e':
								// Group e: the space, double quote and hash keys set the automatic
								// off and the two keyboard blocking flags; other keys are ignored.
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case ' ':
											cAutoOff.Checked = element[1] == '1';
											break;
										case '"':
											cAutoKbZasBlock1.Checked = element[1] == '1';
											break;
										case '#':
											cAutoKbAccBlock1.Checked = element[1] == '1';
											break;
										default:
											break;
									}
								}
								break;
								case 'f':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case 'A':
											// The four automatic timers of group f are loaded
											// through setValue from decimals keyed A to D.
											tAutoPwrOff.setValue(decimal.Parse(element.Substring(1)));
											break;
										case 'B':
											tAutoAccOff.setValue(decimal.Parse(element.Substring(1)));
											break;
										case 'C':
											tAutoPwrKbBlock.setValue(decimal.Parse(element.Substring(1)));
											break;
										case 'D':
											tAutoAccKbBlock.setValue(decimal.Parse(element.Substring(1)));
											break;
										default:
											break;
									}
								}
								break;
								// Group g holds the sound flags for keys, errors, confirmations
								// and low battery under space, exclamation mark, double quote and
								// hash.
								case 'g':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case ' ':
										cDzwiekKlawiszy.Checked = element[1] == '1';
										break;
										case '!':
										cDzwiekBledow.Checked = element[1] == '1';
										break;
										case '"':
										cDzwiekPotwierdzenia.Checked = element[1] == '1';
										break;
										case '#':
										cDzwiekSlabejBaterii.Checked = element[1] == '1';
										break;
										default:
										break;
									}
								}
								break;
								case 'h':
								foreach (string element in ustawienia)
								{
									if (element[0] == 'A')
										nGlosnoscDzwiekow.Value = decimal.Parse(element.Substring(1));
								}
								break;
								#region case 'k': Copy
								case 'k':
								foreach (string element in ustawienia)
								{
									if (element[0] == ' ')
										cAutoKopia.Checked = element[1] == '1';
								}
								break;
								#endregion
								#region case 'n': Pix/Head, Pix-cut
								case 'n':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case 'A':
										// Print strength and cutter mode are stored 1-based, so
										// value 1 selects the first list item.
										mSilaWydruku.SelectedIndex = int.Parse(element.Substring(1)) - 1;
										break;
										case 'B':
										mTrybObcinacza.SelectedIndex = int.Parse(element.Substring(1)) - 1;
										break;
										case 'E':
										// Graphics magnification maps 1, 2 and 3 to items 0, 1 and
										// 2, and the special value 255 to item 3.
										int value = int.Parse(element.Substring(1));
										if (value == 255)
										{
											mPowiekszenieGrafiki.SelectedIndex = 3;
										}
										else
										{
											mPowiekszenieGrafiki.SelectedIndex = value - 1;
										}
										break;
										default:
										break;
									}
								}
								break;
								#endregion
								// Group o carries BT presence, enabled state and master mode
								// flags; group p below carries address, PIN and protocol.
								case 'o':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case ' ':
										mBTObecny.Checked = element[1] == '1';
										break;
										case '!':
										cBTOn.Checked = element[1] == '1';
										break;
										case '"':
										mTrybMaster.Checked = element[1] == '1';
										break;
										default:
										break;
									}
								}
								break;
								#region case 'p': BT Address, BT Pin, BT Protocol
								case 'p':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case 'A':
										tBTAdres.Text = element.Substring(1);
										break;
										case 'B':
										tBTPin.Text = element.Substring(1);
										break;
										case 'D':
										// typProtokolu converts the protocol text into the list
										// index used by the protocol boxes.
										mBTProtokol.SelectedIndex = typProtokolu(element.Substring(1));
										break;
										default:
										break;
									}
								}
								break;
								#endregion
								// Groups q and r fill the Wi-Fi presence, enabled, server mode and
								// DHCP flags, then password, SSID, protocol, addresses, port and
								// server.
								case 'q':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case ' ':
											mWifiObecne.Checked = element[1] == '1';                            // wifi - present
											break;
										case '!':
											cWiFiOn.Checked = element[1] == '1';                                // wifi - enabled / disabled
											break;
										case '"':
											mTrybSerwera.Checked = element[1] == '1';                           // server mode
											break;
										case '#':
											mDHCPon.Checked = element[1] == '1';                                // DHCP
											break;
										default:
											break;
									}
								}
								break;
								case 'r':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case 'A':
											tWifihaslo.Text = element.Substring(1);                             // wifi - password
											break;
										case 'B':
											tWifiSSID.Text = element.Substring(1);                              // wifi - SSID
											break;
										case 'D':
											mWiFiProtokol.SelectedIndex = typProtokolu(element.Substring(1));   // protocol
											break;
										case 'F':
											// Unlike the other keys, these address fields pass the
											// whole element, key letter included, to poprawIP.
											ipIP.Text = poprawIP(element);
											break;
										case 'G':
											ipMaska.Text = poprawIP(element);
											break;
										case 'H':
											ipBrama.Text = poprawIP(element);
											break;
										case 'I':
											ipDNS.Text = poprawIP(element);
											break;
										case 'J':
											// The port is parsed as an int and assigned to mPort's
											// Value.
											mPort.Value = int.Parse(element.Substring(1));
											break;
										case 'K':
											tSerwer.Text = element.Substring(1);
											break;
										default:
											break;
									}
								}
								break;
								// Groups s and t give USB presence and the USB protocol; u and v
								// give RS presence, the RS protocol and the RS speed as text.
								case 's':
								foreach (string element in ustawienia)
								{
									if (element[0] == ' ')
										mUSBObecne.Checked = element[1] == '1';
								}
								break;
								case 't':
								foreach (string element in ustawienia)
								{
									if (element[0] == 'D')
										mProtokolUSB.SelectedIndex = typProtokolu(element.Substring(1));
								}
								break;
								case 'u':
								foreach (string element in ustawienia)
								{
									if (element[0] == ' ')
										mRSObecny.Checked = element[1] == '1';
								}
								break;
								case 'v':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case 'D':
											mProtokolRS.SelectedIndex = typProtokolu(element.Substring(1));
											break;
										case 'E':
											mPredkoscRS.Text = element.Substring(1);
											break;
										default:
											break;
									}
								}
								break;
								#region OnlineStronaKodowa
								// Same code page rule as in monitoring, MAZOVIA to 2, CP1250 to 1,
								// anything else to 0, read here from key A.
								case 'w':
								foreach (string element in ustawienia)
								{
									if (element[0] == 'A')
									{
										string wartosc = element.Substring(1);
										if (wartosc == "MAZOVIA")
										{
											cStronaKodowaOnline.SelectedIndex = 2;
										}
										else if (wartosc == "CP1250")
										{
											cStronaKodowaOnline.SelectedIndex = 1;
										}
										else
										{
											cStronaKodowaOnline.SelectedIndex = 0;
										}
									}
								}
								break;
								#endregion
								// Group x holds the online timeout enable flag and group y its
								// value, parsed as an int.
								case 'x':
								foreach (string element in ustawienia)
								{
									if (element[0] == ' ')
										cTimeoutAktywnyOnline.Checked = element[1] == '1';
								}
								break;
								case 'y':
								foreach (string element in ustawienia)
								{
									if (element[0] == 'A')
										nTimeoutOnline.Value = int.Parse(element.Substring(1));
								}
								break;
								// Uppercase A and B fill the same controls as lowercase a and b,
								// so whichever of the pair arrives later wins.
								case 'A':
								foreach (string element in ustawienia)
								{
									if (element[0] == ' ')
										cZmiejszNaBaterii1.Checked = element[1] == '1';
								}
								break;
								case 'B':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case 'A':
										czasW1.setValue(decimal.Parse(element.Substring(1)));
										break;
										case 'C':
										nPoziomPodswietlenia1.Value = decimal.Parse(element.Substring(1));
										break;
										case 'D':
										switch (element.Substring(1))
										{
											case "1":
												rWygaszaczZBrak.Checked = true;
												break;
											case "2":
												rWygaszaczZZegar.Checked = true;
												break;
											case "3":
												rWygaszaczZTekst.Checked = true;
												break;
											case "4":
												rWygaszaczZGrafika.Checked = true;
												break;
											default:
												break;
										}
										break;
										case 'E':
										// Unlike group b, this only sets rKolor1, checking it for
										// E1 and clearing it for any other E field.
										rKolor1.Checked = element == "E1";
										break;
										case 'F':
										string[] kolory = element.Substring(1).Split('\x1F');
										foreach (string kolor in kolory)
										{
											switch (kolor[0])
											{
												case 'A':
													pKolorLinii.BackColor = getColor(kolor.Substring(1));
													break;
												case 'B':
													pKolorTla.BackColor = getColor(kolor.Substring(1));
													break;
												case 'C':
													pKolorPozycjiSprzedazy.BackColor = getColor(kolor.Substring(1));
													break;
												case 'D':
													pKolorWartoscxCena.BackColor = getColor(kolor.Substring(1));
													break;
												case 'E':
													pKolorCeny.BackColor = getColor(kolor.Substring(1));
													break;
												case 'F':
													pKolorPodsumy.BackColor = getColor(kolor.Substring(1));
													break;
												case 'G':
													pKolorSumy.BackColor = getColor(kolor.Substring(1));
													break;
												default:
													break;
											}
										}
										break;
										default:
										break;
									}
								}
								break;
								// Uppercase E and F refill the Wi-Fi controls of groups q and r,
								// without the enabled flag, password and SSID.
								case 'E':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case ' ':
											mWifiObecne.Checked = element[1] == '1';
											break;
										case '"':
											mTrybSerwera.Checked = element[1] == '1';
											break;
										case '#':
											mDHCPon.Checked = element[1] == '1';
											break;
										default:
											break;
									}
								}
								break;
								case 'F':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case 'D':
											mWiFiProtokol.SelectedIndex = typProtokolu(element.Substring(1));
											break;
										case 'F':
											ipIP.Text = poprawIP(element);
											break;
										case 'G':
											ipMaska.Text = poprawIP(element);
											break;
										case 'H':
											ipBrama.Text = poprawIP(element);
											break;
										case 'I':
											ipDNS.Text = poprawIP(element);
											break;
										case 'J':
											mPort.Value = int.Parse(element.Substring(1));
											break;
										case 'K':
											tSerwer.Text = element.Substring(1);
											break;
										default:
											break;
									}
								}
								break;
							}
						}
						else if (dane.StartsWith("y"))
						{
							#region y - Settings - Options
							// y records hold device option groups: a for printing and reporting
							// flags, b for currency and changeover date, c for screen and
							// graphics, K for header and daily report options.
							switch (dane[1])
							{
								// Group a keys are punctuation and digits from dot to semicolon;
								// only the listed keys are read and each sets one box from the
								// character after it.
								case 'a':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case '.':
										cPrzypominajODobowym.Checked = element[1] == '1';
										break;
										case '/':
										cPrzypominajOMiesiecznym.Checked = element[1] == '1';
										break;
										case '0':
										mDrukujPodatkiINetto.Checked = element[1] == '1';
										break;
										case '1':
										cDrukujPotwierdzenia.Checked = element[1] == '1';
										break;
										case '2':
										cWygaszaczTekstowyZamiastImienin.Checked = element[1] == '1';
										break;
										case '3':
										cDlasOdsylajPelnyNumerUnikatowy.Checked = element[1] == '1';
										break;
										case '6':
										cSkroconaObslugaRozkazuZY.Checked = element[1] == '1';
										break;
										case '7':
										cOptymalizacjaParagonu.Checked = element[1] == '1';
										break;
										case '8':
										cStawkiZS.Checked = element[1] == '1';
										break;
										case '9':
										cCP852wb.Checked = element[1] == '1';
										break;
										case ':':
										cUsunFormePlatnoscizZB.Checked = element[1] == '1';
										break;
										case ';':
										cIgnorujWysylanieLinii.Checked = element[1] == '1';
										break;
										default:
										break;
									}
								}
								break;
								#region Options / Receipts
								case 'b':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case 'A':
											tNazwaWaluty.Text = element.Substring(1);
											break;
										case 'C':
											// Ten digits give two each for the year after 2000,
											// the month, day, hour and minute, with seconds zero.
											// All zeros means no date: the box goes indeterminate
											// and dataPrzejscia stays untouched. An impossible
											// date throws and ends loading.
											string dataZapisu = element.Substring(1);
											if (dataZapisu == "0000000000")
											{
												cZapiszdatePrzejscia.CheckState = CheckState.Indeterminate;
											}
											else
											{
												cZapiszdatePrzejscia.CheckState = CheckState.Checked;
												dataPrzejscia.Value = new DateTime(int.Parse(dataZapisu.Substring(0, 2)) + 2000,
													int.Parse(dataZapisu.Substring(2, 2)),
													int.Parse(dataZapisu.Substring(4, 2)),
													int.Parse(dataZapisu.Substring(6, 2)),
													int.Parse(dataZapisu.Substring(8, 2)), 0);
											}
											break;
										default:
											break;
									}
								}
								break;
								#endregion
								#region Options / Screen and graphics
								case 'c':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case 'B':
											// Six digits give the year after 2000, the month and
											// the day. Six zeros leave the picker untouched and
											// mark the box indeterminate.
											string dataZapisu = element.Substring(1);
											if (dataZapisu == "000000")
											{
												cZapisPrzeglad.CheckState = CheckState.Indeterminate;
											}
											else
											{
												cZapisPrzeglad.CheckState = CheckState.Checked;
												dataPrzegladu.Value = new System.DateTime(
													int.Parse(dataZapisu.Substring(0, 2)) + 2000,
													int.Parse(dataZapisu.Substring(2, 2)),
													int.Parse(dataZapisu.Substring(4, 2)));
											}
											break;
										case 'C':
											tTekstDoWyswietlenia.Text = element.Substring(1);
											break;
										case 'D':
											// Graphic numbers are used directly as 0-based
											// indexes, unlike the 1-based values in group n.
											nNumerGrafiki.SelectedIndex = int.Parse(element.Substring(1));
											break;
										case 'E':
											// Up to four print lines arrive as sub-fields split on
											// the unit separator and keyed A to D.
											string[] teksty = element.Substring(1).Split('\x1F');
											foreach (String tekst in teksty)
											{
												switch (tekst[0])
												{
													case 'A':
														tTekstDoWydrukowania1.Text = tekst.Substring(1);
														break;
													case 'B':
														tTekstDoWydrukowania2.Text = tekst.Substring(1);
														break;
													case 'C':
														tTekstDoWydrukowania3.Text = tekst.Substring(1);
														break;
													case 'D':
														tTekstDoWydrukowania4.Text = tekst.Substring(1);
														break;
													default:
														break;
												}
											}
											break;
										case 'F':
											nQRScale.Value = int.Parse(element.Substring(1));
											break;
										case 'H':
											tHasloWejsciaDoMenu.Text = element.Substring(1);
											break;
										case 'I':
											nNumerGrafikiWStopce.SelectedIndex = int.Parse(element.Substring(1));
											break;
										case 'J':
											tCzasDoWygaszacza.setValue(decimal.Parse(element.Substring(1)));
											break;
										default:
											break;
									}
								}
								break;
								#endregion
								// Group K reads header optimisation under the dot key and daily
								// report printing under the exclamation mark.
								case 'K':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case '.':
											cOptymalizacjaNaglowka.Checked = element[1] == '1';
											break;
										case '!':
											cWydrukRaportuDobowego.Checked = element[1] == '1';
											break;
									}
								}
								break;
								default:
								break;
							}
							#endregion
						}
						else if (dane.StartsWith("z"))
						{
							#region z - Settings - eParagon
							switch (dane[1])
							{
								// z records: group a holds eParagon and receipt flags and group b
								// the converter currency name and rate.
								case 'a':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case '.':
											cEParagonWysylajParagonDOSerweraPoWystawieniu.Checked = element[1] == '1';
											break;
										case '!':
											mDrukujPrzelicznik.Checked = element[1] == '1';
											break;
										case '(':
											// The discount settlement list is inverted relative to
											// the flag: value 1 selects item 0 and any other value
											// item 1.
											mRozliczenieRabatu.SelectedIndex = element[1]=='1'?0:1;
											break;
										case ')':
											mTrybParagonuFaktury.Checked = element[1] == '1';
											break;
										case '1':
											cEParagonDrukujKodQR.Checked = element[1] == '1';
											break;
										case '/':
											cEParagonDrukujLinkDoEparagonu.Checked = element[1] == '1';
											break;
										default:
											break;
									}
								}
								break;
								case 'b':
								foreach (string element in ustawienia)
								{
									switch (element[0])
									{
										case 'K':
											tNazwaWalutyDoPrzelicznika.Text = element.Substring(1);
											break;
										case 'D':
											// The converter rate is parsed as a decimal in the
											// current culture, so its decimal separator must match
											// that culture.
											nPrzelicznik.Value = decimal.Parse(element.Substring(1));
											break;
										default:
											break;
									}
								}
								break;
								default:
								break;
							}
							#endregion
						}
					}
				}
			}
			catch (Exception e)
			{
				// Shows the exception text and dane in a modal blad dialog owned by this form. The
				// method then returns, and the controls keep whatever was loaded before the
				// failure.
				new blad(this, "Błąd odczytu ustawień\n" + e.Message + "\n dla linii " + dane).ShowDialog();
			}
		}
	}
}
