/*
 * Sends a group of settings from this form to the connected device, or turns that group into a
 * shortcut button on a desktop. A middle click, or a left or right click with only Ctrl held,
 * calls ustawDaneGrupy (or ustawDane for single elements) at once. A plain right click stores the
 * clicked control and a flag in shared fields and opens a context menu, whose item later repeats
 * the call in shortcut mode. ustawDaneGrupy maps the clicked control to its group and builds
 * command strings from the current control values. It then writes them through comm.zapisUstawien,
 * or passes them with a label to dodajPrzycisk, which puts a button on the main window's active
 * desktop. Smaller handlers toggle server address fields, fill fixed RNDIS defaults and dispose
 * components.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;


namespace ZALVATIA
{
    public partial class settingsForm:Okno
    {
        //=======================================================================
        //	wciśnięcie grupy przycisków
        private void grupaMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // The sender is the group box, radio button, panel or tab this handler is wired to; it
            // is passed on unchanged and resolved to its group later.
            Control c = (Control)sender;
            // The modifier test is an exact match, so Ctrl must be the only modifier held. A right
            // click with Ctrl writes at once instead of opening the menu, because this condition
            // is tested first. A plain left click does nothing.
            if ((e.Button == System.Windows.Forms.MouseButtons.Middle)||((e.Button == System.Windows.Forms.MouseButtons.Right || e.Button == System.Windows.Forms.MouseButtons.Left) && Control.ModifierKeys == System.Windows.Forms.Keys.Control))
                ustawDaneGrupy(c, false);
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // elementUp and obiektWywolujacyMenu are shared with elementMouseUp and read by
                // the menu item handler, so the last right click decides which path runs when the
                // menu item is chosen.
                elementUp = false;
                obiektWywolujacyMenu = c;
                pokazMenu();
            }
        }
        //---------------------------------------------------------------------------
        //Funkcja ustawia dane grupy
        private void ustawDaneGrupy(Control obiekt,bool utworzPrzycisk)
        {
            // Filled only in shortcut mode, with three items: the settings group id as an int, the
            // command list and the label.
            List<Object> listaParametrow = new List<Object>();
            // Text used as the shortcut's label; each branch appends its own group name after this
            // prefix.
            String nazwaOpcji = "Ustawienie grupy:\n";
            List<String> dane = new List<String>();
            Color oldColor;

            // Each branch accepts the group container or any of its inner controls and then
            // replaces obiekt with the container, so highlighting, the Enabled check and the
            // shortcut all refer to the whole group.
            if ((obiekt == gKolorystyka) || (obiekt == rKolor1) || (obiekt == rKolor2))
            {
                obiekt = gKolorystyka;
                String wartosc = "1";
                // Only two choices exist: rKolor2 checked gives "2", anything else, including
                // rKolor1, gives "1"; the value is appended to a fixed prefix.
                if (rKolor2.Checked)
                    wartosc = "2";
                dane.Add("x\0b\0E"+wartosc);
                nazwaOpcji += "Kolorystyka, kolor " + wartosc;
            }
            else if ((obiekt == gRodzajWygaszacza1) || (obiekt == rWygaszaczZBrak) ||
                (obiekt == rWygaszaczZTekst) || (obiekt == rWygaszaczZGrafika) || (obiekt == rWygaszaczZZegar))
            {
                obiekt = gRodzajWygaszacza1;
                String wartosc = "1";
                String nazwa="brak";
                // Checks run in priority order: clock first, then text only while its radio is
                // enabled, then graphics. If none applies, the value stays "1" with name "brak".
                // For example, a checked but disabled text radio yields "1".
                if (rWygaszaczZZegar.Checked)
                {
                    wartosc = "2";
                    nazwa = "zegar";
                }
                else if (rWygaszaczZTekst.Checked && rWygaszaczZTekst.Enabled)
                {
                    wartosc = "3";
                    nazwa = "tekstowy";
                }
                else if (rWygaszaczZGrafika.Checked)
                {
                    wartosc = "4";
                    nazwa = "grafika";
                }
                // The same value is added under two different command prefixes, so one click
                // writes two settings.
                dane.Add("x\0b\0D"+wartosc);
                dane.Add("x\0B\0D"+wartosc);
                nazwaOpcji += "Rodzaj wygaszacza " + nazwa;
            }

            else if ((obiekt == gRodzajWygaszacza) || (obiekt == rWygaszaczBrak) ||
                (obiekt == rWygaszaczTekst) || (obiekt == rWygaszaczGrafika) || (obiekt == rWygaszaczZegar))
            {
                obiekt = gRodzajWygaszacza;
                String wartosc = "1";
                String nazwa = "brak";
                // Same order as the previous screensaver group, but here the Enabled condition
                // applies to the graphics option instead of the text option.
                if (rWygaszaczZegar.Checked)
                {
                    wartosc = "2";
                    nazwa = "zegar";
                }
                else if (rWygaszaczTekst.Checked)
                {
                    wartosc = "3";
                    nazwa = "tekstowy";
                }
                else if (rWygaszaczGrafika.Checked && rWygaszaczGrafika.Enabled)
                {
                    wartosc = "4";
                    nazwa = "grafika";
                }
                dane.Add("x\0d\0D" + wartosc);
                nazwaOpcji += "Rodzaj wygaszacza " + nazwa;
            }
            else if ((obiekt == grupaKolory) || (obiekt == pKolorLinii) ||
                    (obiekt == pKolorTla) || (obiekt == pKolorPozycjiSprzedazy) ||	(obiekt == pKolorWartoscxCena) ||
                    (obiekt == pKolorCeny) || (obiekt == pKolorPodsumy) || (obiekt == pKolorSumy))
			{
                obiekt = grupaKolory;
                // koloryWyswietlacza is evaluated once per entry; both entries carry the same
                // colour string under different prefixes.
                dane.Add("x\0B\0F" + koloryWyswietlacza());
                dane.Add("x\0d\0F" + koloryWyswietlacza());
                nazwaOpcji += "Kolory wyświetlacza";
			}
            else if (obiekt == grupaBT)
            {
                // Fields after the prefix are joined with the ASCII record separator U+001E, each
                // field starting with its one-character key.
                dane.Add("x\0o\0!"+cBTOn.getValue()+"\u001E\""+mTrybMaster.getValue());
                dane.Add("x\0p\0A"+tBTAdres.Text+"\u001EB"+tBTPin.Text+"\u001ED"+protokol(mBTProtokol));
                nazwaOpcji += "Ustawienia BT";
            }
            else if (obiekt == grupaWifi)
            {
               // Three switch values go in the first entry. The password, SSID, protocol, four
               // addresses, port and server go in the second, each tagged by a key character after
               // U+001E.
               dane.Add("x\0q\0!"+cWiFiOn.getValue()+"\u001E\""+mTrybSerwera.getValue()+"\u001E#"+mDHCPon.getValue());
               dane.Add("x\0r\0A"+tWifihaslo.Text+"\u001EB"+tWifiSSID.Text+"\u001ED"+protokol(mWiFiProtokol)+"\u001EF"+ipIP.getText()+"\u001EG"+ipMaska.getText()+"\u001EH"+ipBrama.getText()+"\u001EI"+ipDNS.getText()+"\u001EJ"+mPort.Text+"\u001EK"+tSerwer.Text);
               nazwaOpcji += "Ustawienia Wifi";
            }
            //------Tablica Komunikacja------//
            else if (obiekt == tabKomunikacja)
            {
                // Several independent communication options are written as separate entries; one
                // of them is a constant with no form input.
                dane.Add("x\0w\0A"+stronaKodowa(cStronaKodowaOnline));
                dane.Add("x\0x\0 "+cTimeoutAktywnyOnline.getValue());
                dane.Add("x\0y\0A"+nTimeoutOnline.Text);
                dane.Add("y\0a\06"+cSkroconaObslugaRozkazuZY.getValue());
                dane.Add("y\0a\08"+cStawkiZS.getValue());
                dane.Add("y\0a\070");
                dane.Add("y\0a\09"+cCP852wb.getValue());
                dane.Add("y\0a\0:"+cUsunFormePlatnoscizZB.getValue());
                nazwaOpcji += "Ustawienia komunikacyjne";
            }
            //------Tablica online Wifi-----//
            else if (obiekt == tabOnlineWifi)
            {
                //Tablica pierwsza, dane dotyczące adresu IP urządzenia 
                dane.Add("Z\0z\0A1\u001EBA" + cOnlineWifiModulWifiWlaczony.getValue() + "\u001FB" + cOnlineWifiDHCPWlaczone.getValue() + "\u001FC" + tOnlineWifiPoleIP.getText() + "\u001FD" + tOnlineWifiPoleMaska.getText() + "\u001FE" + tOnlineWifiPoleBrama.getText() + "\u001FF" + tOnlineWifiPoleDNS1.getText() + "\u001FG" + tOnlineWifiPoleDNS2.getText() + "\u001FH" + nOnlineWifiNumerSieciWifi.Value.ToString() + "\u001FI" + (cOnlineWifiMocNadawania.SelectedIndex+1).ToString()+ "\u001FJ" + cOnlineWifiTrybOszczedzaniaEnergii.getValue()+ "\u001FK" + cOnlineWifiBramaDomyslna.getValue());

                //Pozostałe tablice, dane dotyczące sieci radiowych
                for (int i = 1; i <= 5; i++)
                {
                    // One entry is written per network slot. i runs from 1 to 5 as the slot
                    // number, and i-1 indexes the parallel control arrays, which therefore need at
                    // least five items. Combo indexes are shifted by one, so the first item sends
                    // 1 and no selection sends 0.
                    dane.Add("Z\0z\0A1\u001EG" + i.ToString() + "\u001EHA" + nazwySieciWifi[i - 1].Text + "\u001FB" + haslaSieciWifi[i - 1].Text + "\u001FC" + (trybySzyfrowania[i - 1].SelectedIndex+1).ToString() + "\u001FD" + numeryKluczyWIfi[i - 1].Value.ToString());
                }
                nazwaOpcji += "Ustawienia online Wifi";
            }
            //------Tablica online RS------//
            else if (obiekt == tabOnlineRS)
            {
                // Unlike the other combo boxes, parity is sent as its raw zero-based
                // SelectedIndex, while speed and stop bits are sent as their displayed text.
                dane.Add("Z\0z\0A1\u001EFB"+cOnlineRSPredkosc.Text + "\u001FC" + cOnlineRSParzystosc.SelectedIndex.ToString() + "\u001FE" + cOnlineRSLiczbaBitowStopu.Text);
                nazwaOpcji += "Ustawienia online RS";
            }
           //------Tablica online Modem-----//             
            else if (obiekt == tabOnlineModem)
            {
                
                // Within this group the unit separator U+001F splits the fields; PIN, APN, login
                // and password are appended exactly as typed.
                dane.Add("Z\0z\0A1\u001EDA" + cOnlineModemWlaczony.getValue() + "\u001FB" + tOnlineModemPIN.Text + "\u001FC" + tOnlineModemAPN.Text + "\u001FD" + tOnlineModemLogin.Text + "\u001FE" + tOnlineModemHaslo.Text);
                nazwaOpcji += "Ustawienia online modem";
            }
            //------Tablica online Ethernet-----//
            else if (obiekt == tabOnlineEthernet)
            {
                dane.Add("Z\0z\0A1\u001EEB" + cOnlineLANDHCPWlaczone.getValue() + "\u001FC" + tOnlineLANIP.getText() + "\u001FD" + tOnlineLANMaska.getText() + "\u001FE" + tOnlineLANBrama.getText() + "\u001FF" + tOnlineLANDNS1.getText() + "\u001FG" + tOnlineLANDNS2.getText()+ "\u001FK" + cOnlineLANBramaDomyslna.getValue());
                nazwaOpcji += "Ustawienia online LAN";
            }
            //------Tablica online RNDIS-----//
            else if (obiekt == tabOnlineRNDIS)
            {
                dane.Add("Z\0z\0A1\u001EIA" + cRNDISEthWłączony.getValue() + "\u001FC" + tOnlineRNDISIP.getText() + "\u001FD" + tOnlineRNDISMaska.getText() + "\u001FE" + tOnlineRNDISBrama.getText() + "\u001FF" + tOnlineRNDISDNS1.getText() + "\u001FG" + tOnlineRNDISDNS2.getText() + "\u001FK" + cOnlineTabRNDISBramaDomyslna.getValue());
                nazwaOpcji += "Ustawienia online RNDIS";
            }
            //------Tablica online BT------//
            else if (obiekt == tabOnlineBT)
            {
                // The Bluetooth address is passed through getBTMac before sending rather than sent
                // as typed.
                dane.Add("Z\0z\0A1\u001ECA" + cOnlineBTWlaczony.getValue() + "\u001FB" + tOnlinePINBT.Text + "\u001FC" + getBTMac(tOnlineAdresBT.Text));
                nazwaOpcji += "Ustawienia online BT";
            }
            else if (obiekt == tabSiec1)
            {
                // Sends one network slot in the same format as one iteration of the loop in the
                // full Wi-Fi branch; slots 1 to 5 map to array indexes 0 to 4.
                dane.Add("Z\0z\0A1\u001EG1\u001EHA" + nazwySieciWifi[0].Text + "\u001FB" + haslaSieciWifi[0].Text + "\u001FC" + (trybySzyfrowania[0].SelectedIndex + 1).ToString() + "\u001FD" + numeryKluczyWIfi[0].Value.ToString());
                nazwaOpcji += "Ustawienia online Wifi sieć 1";
            }
            else if (obiekt == tabSiec2)
            {
                dane.Add("Z\0z\0A1\u001EG2\u001EHA" + nazwySieciWifi[1].Text + "\u001FB" + haslaSieciWifi[1].Text + "\u001FC" + (trybySzyfrowania[1].SelectedIndex + 1).ToString() + "\u001FD" + numeryKluczyWIfi[1].Value.ToString());
                nazwaOpcji += "Ustawienia online Wifi sieć 2";
            }
            else if (obiekt == tabSiec3)
            {
                dane.Add("Z\0z\0A1\u001EG3\u001EHA" + nazwySieciWifi[2].Text + "\u001FB" + haslaSieciWifi[2].Text + "\u001FC" + (trybySzyfrowania[2].SelectedIndex + 1).ToString() + "\u001FD" + numeryKluczyWIfi[2].Value.ToString());
                nazwaOpcji += "Ustawienia online Wifi sieć 3";
            }
            else if (obiekt == tabSiec4)
            {
                dane.Add("Z\0z\0A1\u001EG4\u001EHA" + nazwySieciWifi[3].Text + "\u001FB" + haslaSieciWifi[3].Text + "\u001FC" + (trybySzyfrowania[3].SelectedIndex + 1).ToString() + "\u001FD" + numeryKluczyWIfi[3].Value.ToString());
                nazwaOpcji += "Ustawienia online Wifi sieć 4";
            }
            else if (obiekt == tabSiec5)
            {
                dane.Add("Z\0z\0A1\u001EG5\u001EHA" + nazwySieciWifi[4].Text + "\u001FB" + haslaSieciWifi[4].Text + "\u001FC" + (trybySzyfrowania[4].SelectedIndex + 1).ToString() + "\u001FD" + numeryKluczyWIfi[4].Value.ToString());
                nazwaOpcji += "Ustawienia online Wifi sieć 5";
            }
            else if ((obiekt == tabPort1) || (obiekt == grupaSocket1Usluga) ||
                    (obiekt == grupaSocket1Protokol) || (obiekt == grupaSocket1Monitoring))
            {
                // The number after B selects the port (1, 2 or 3 across the three socket
                // branches). dana holds the chosen service and stays empty if no service radio is
                // checked.
                obiekt=tabPort1;
                String dana="";
                if(rSocket1UslugaBrak.Checked)
                    dana="C";
                else if(rSocket1UslugaProtokol.Checked)
                {
                    // When comm.podlaczonaDrukarka.numerWersji(1) returns true, only the protocol
                    // is sent. Otherwise port number, server address, server mode and encryption
                    // follow it.
                    if(comm.podlaczonaDrukarka.numerWersji(1))
                        dana="DA"+protokol(grupaSocket1Protokol);
                    else
                        dana="DA"+protokol(grupaSocket1Protokol)+"\u001EB"+nSocket1NumerPortu.Value.ToString()+"\u001EC"+tSocket1AdresSerwera.Text+"\u001ED"+cSocket1TrybSerwera.getValue()+"\u001EE"+cSocket1Szyfrowanie.getValue();
                }
                else if(rSocket1UslugaTunelowanie.Checked)
                    dana="E";
                else if(rSocket1UslugaMonitoring.Checked)
                {
                    // The three report-type boxes form a bit mask: all = 1, receipts and invoices
                    // = 2, non-fiscal = 4. For example, checking the last two gives 6 and checking
                    // all three gives 7.
                    int t=0;
                    if(cSocket1MonitoringTypWszystkie.Checked)
                        t++;
                    if(cSocket1MonitoringTypParagonyIFaktury.Checked)
                        t+=2;
                    if(cSocket1MonitoringTypNiefiskalne.Checked)
                        t+=4;
                    // An empty prefix or suffix is replaced by "0000", so neither field is sent
                    // blank.
                    String pr=tSocket1MonitoringPrefix.Text;
                    if(String.IsNullOrEmpty(pr))
                        pr="0000";
                    String s=tSocket1MonitoringTypSufix.Text;
                    if(String.IsNullOrEmpty(s))
                        s="0000";
                    dana="GA"+t.ToString()+"\u001EB"+pr+"\u001EC"+s+"\u001ED"+stronaKodowa(cSocket1MonitoringStronaKodowa);
                }
                dane.Add("Y\0A1\u001DB1\u001D"+dana);
                nazwaOpcji += "Ustawienia usług online LAN port 1";
            }
            else if ((obiekt == tabPort2) || (obiekt == grupaSocket2Usluga) ||
                    (obiekt == grupaSocket2Protokol) || (obiekt == grupaSocket2Monitoring))
            {
                // Same structure as port 1, differing only in the controls read and the port
                // number 2.
                obiekt=tabPort2;
                String dana="";
                if(rSocket2UslugaBrak.Checked)
                    dana="C";
                else if(rSocket2UslugaProtokol.Checked)
                {
                    if(comm.podlaczonaDrukarka.numerWersji(1))
                        dana="DA"+protokol(grupaSocket2Protokol);
                    else
                        dana="DA"+protokol(grupaSocket2Protokol)+"\u001EB"+nSocket2NumerPortu.Value.ToString()+"\u001EC"+tSocket2AdresSerwera.Text+"\u001ED"+cSocket2TrybSerwera.getValue()+"\u001EE"+cSocket2Szyfrowanie.getValue();
                }
                else if(rSocket2UslugaTunelowanie.Checked)
                    dana="E";
                else if(rSocket2UslugaMonitoring.Checked)
                {
                    int t=0;
                    if(cSocket2MonitoringTypWszystkie.Checked)
                        t++;
                    if(cSocket2MonitoringTypParagonyIFaktury.Checked)
                        t+=2;
                    if(cSocket2MonitoringTypNiefiskalne.Checked)
                        t+=4;
                    String pr=tSocket2MonitoringPrefix.Text;
                    if(String.IsNullOrEmpty(pr))
                        pr="0000";
                    String s=tSocket2MonitoringTypSufix.Text;
                    if(String.IsNullOrEmpty(s))
                        s="0000";
                    dana="GA"+t.ToString()+"\u001EB"+pr+"\u001EC"+s+"\u001ED"+stronaKodowa(cSocket2MonitoringStronaKodowa);
                }
                dane.Add("Y\0A1\u001DB2\u001D"+dana);
                nazwaOpcji += "Ustawienia usług online LAN port 2";
            }
            else if ((obiekt == tabPort3) || (obiekt == grupaSocket3Usluga) ||
                    (obiekt == grupaSocket3Protokol) || (obiekt == grupaSocket3Monitoring))
            {
                // Same structure as port 1, differing only in the controls read and the port
                // number 3.
                obiekt=tabPort3;
                String dana="";
                if(rSocket3UslugaBrak.Checked)
                    dana="C";
                else if(rSocket3UslugaProtokol.Checked)
                {
                    if(comm.podlaczonaDrukarka.numerWersji(1))
                        dana="DA"+protokol(grupaSocket3Protokol);
                    else
                        dana="DA"+protokol(grupaSocket3Protokol)+"\u001EB"+nSocket3NumerPortu.Value.ToString()+"\u001EC"+tSocket3AdresSerwera.Text+"\u001ED"+cSocket3TrybSerwera.getValue()+"\u001EE"+cSocket3Szyfrowanie.getValue();
                }
                else if(rSocket3UslugaTunelowanie.Checked)
                    dana="E";
                else if(rSocket3UslugaMonitoring.Checked)
                {
                    int t=0;
                    if(cSocket3MonitoringTypWszystkie.Checked)
                        t++;
                    if(cSocket3MonitoringTypParagonyIFaktury.Checked)
                        t+=2;
                    if(cSocket3MonitoringTypNiefiskalne.Checked)
                        t+=4;
                    String pr=tSocket3MonitoringPrefix.Text;
                    if(String.IsNullOrEmpty(pr))
                        pr="0000";
                    String s=tSocket3MonitoringTypSufix.Text;
                    if(String.IsNullOrEmpty(s))
                        s="0000";
                    dana="GA"+t.ToString()+"\u001EB"+pr+"\u001EC"+s+"\u001ED"+stronaKodowa(cSocket3MonitoringStronaKodowa);
                }
                dane.Add("Y\0A1\u001DB3\u001D"+dana);
                nazwaOpcji += "Ustawienia usług online LAN port 3";
            }
            //------Tablica online Bluetooth------//
            else if ((obiekt == grupaProtokolBT) || (obiekt == tabBluetooth))
            {
                obiekt = grupaProtokolBT;
                // Only the protocol choice of the Bluetooth group is sent, as a single entry.
                dane.Add("Y\0A2\u001DB1\u001DDA" + protokol(grupaProtokolBT));
                nazwaOpcji += "Ustawienia usług online BT";
            }
            else if ((obiekt == tabSerial) || (obiekt == grupaSerialUsluga) ||
                    (obiekt == grupaSerialTunelowanie) || (obiekt == grupaSerialProtokol) ||
                    (obiekt == grupaSerialMonitoring))
            {
                // Serial has no "none" option. If none of the protocol, tunnelling or monitoring
                // radios is checked, dana stays empty and the entry ends at the bare prefix.
                obiekt=tabSerial;
                string dana="";
                if(rSerialUslugaProtokol.Checked)
                    dana="DA"+protokol(grupaSerialProtokol);
                else if(rSerialUslugaTunelowanie.Checked)
                    dana="FA"+nSerialTunelowaniePortTCP.Value.ToString()+"\u001EB"+tSerialTunelowanieNazwaHosta.Text+"\u001EC"+cSerialTunelowanieTrybSerwera.getValue()+
                    "\u001ED"+cSerialTunelowanieSzyfrowanie.getValue();
                else if(rSerialUslugaMonitoring.Checked)
                {
                    int t=0;
                    if(cSerialMonitoringWszystkie.Checked)
                        t++;
                    if(cSerialMonitoringParagonyIFaktury.Checked)
                        t+=2;
                    if(cSerialMonitoringNiefiskalne.Checked)
                        t+=4;
                    String pr=tSerialMonitoringPrefix.Text;
                    if(String.IsNullOrEmpty(pr))
                        pr="0000";
                    String s=tSerialMonitoringSufix.Text;
                    if(String.IsNullOrEmpty(s))
                        s="0000";
                    dana="GA"+t.ToString()+"\u001EB"+pr+"\u001EC"+s+"\u001ED"+stronaKodowa(cSerialMonitoringStronaKodowa);
                }
                dane.Add("Y\0A3\u001DB1\u001D"+dana);
                nazwaOpcji += "Ustawienia usług online serial";
            }
            else if ((obiekt == tabUSB) || (obiekt == grupaUSBProtokol))
            {
                obiekt=tabUSB;
                // Like Bluetooth, USB sends only its protocol choice.
                dane.Add("Y\0A4\u001DB1\u001DDA"+protokol(grupaUSBProtokol));
                nazwaOpcji += "Ustawienia usług online USB";
            }
            else if (obiekt == gNastepnyPrzeglad)
            {
                string dana = "y\0c\0";
                // The three-state checkbox picks the outcome. Checked sends the date and texts,
                // and unchecked sends a fixed zero date. Indeterminate returns before any
                // highlight or write, so nothing is sent and no shortcut is made.
                if (cZapisPrzeglad.CheckState== System.Windows.Forms.CheckState.Checked)
                {
                    DateTime dat = dataPrzegladu.Value;
                    // Year, month and day each go through constants.correctData before being
                    // concatenated, followed by the display text and four print lines.
                    dana+="B"+constants.correctData(dat.Year)+constants.correctData(dat.Month)+
                    constants.correctData(dat.Day)+"\u001EC"+tTekstDoWyswietlenia.Text+"\u001EEA"+
                    tTekstDoWydrukowania1.Text+"\u001FB"+tTekstDoWydrukowania2.Text+"\u001FC"+
                    tTekstDoWydrukowania3.Text+"\u001FD"+tTekstDoWydrukowania4.Text;
                }
                else if (cZapisPrzeglad.CheckState == System.Windows.Forms.CheckState.Unchecked)
                    dana += "B000000";
                else
                    return;
                dane.Add(dana);
                nazwaOpcji += "Dane następnego przeglądu";
            }
            else if (obiekt == gZmianaWaluty)
            {
                // Same three-state rule as the inspection group: unchecked sends a fixed zero
                // value, and indeterminate leaves the method without doing anything.
                if (cZapiszdatePrzejscia.CheckState== System.Windows.Forms.CheckState.Checked)
                {
                    DateTime data= dataPrzejscia.Value;
                    // Date and time parts are formatted by constants.correctData and appended
                    // after the currency name in year, month, day, hour, minute order.
                    dane.Add("y\0b\0A"+tNazwaWaluty.Text+"\u001EC"+
                        constants.correctData(data.Year)+constants.correctData(data.Month)+
                        constants.correctData(data.Day)+constants.correctData(data.Hour)+
                        constants.correctData(data.Minute));
                }
                else if (cZapiszdatePrzejscia.CheckState == System.Windows.Forms.CheckState.Unchecked)
                    dane.Add("y\0b\0C0000000000");
                else
                    return;
                nazwaOpcji += "Dane zmiany waluty";
            }
            else if (obiekt == gProtokol)
            {
                // The group separator U+001D splits the name and version fields here.
                dane.Add("t\0L"+tNazwaProtokołuThermal.Text+"\u001DM"+tWersjaProtokoluThermal.Text);
                nazwaOpcji += "Ustawienia protokołu Thermal";
            }
            else if (obiekt == tabeParagon)
            {
                // The three eReceipt switches travel in one entry, each tagged by its key
                // character after U+001E.
                dane.Add("z\0a\01"+cEParagonDrukujKodQR.getValue()+"\u001E/"+cEParagonDrukujLinkDoEparagonu.getValue()+"\u001E."+cEParagonWysylajParagonDOSerweraPoWystawieniu.getValue());
                nazwaOpcji += "Ustawienia eParagonu";
            }

            // The colour is saved before the group turns red, so the finally block can restore it
            // on every exit path.
            oldColor=obiekt.BackColor;
            // Only a direct write is highlighted; shortcut creation leaves the colour as it is.
            if(!utworzPrzycisk)
                obiekt.BackColor=Color.Red;
            // DoEvents lets the red highlight paint before the synchronous write below runs on
            // this thread.
            Application.DoEvents();
    		//===================
            try
            {
                if(!utworzPrzycisk)
                {
                    // Without a connection the method returns; the finally block still restores
                    // the colour.
                    if (!MainWnd.obiektMain.isConnected())
                        return;
                    //Wprowadza dane z pól formularza do obiektu ustawień
                    ustawPola();
                    // Runs after ustawPola has copied the form fields into the settings object and
                    // before comm.zapisUstawien, so both steps come before any data goes out.
                    connectDialog.ustawKodowanie(null);
                }
                // This check sits outside the write-only branch, so a disabled group can neither
                // be written nor turned into a shortcut.
                if(!(obiekt.Enabled==true))
                    return;
                if(!utworzPrzycisk)
                {
                    // comm.zapisUstawien reports failure by returning false; the error text is
                    // then read from comm.textBledu.
                    if (comm.zapisUstawien(dane))
                    {
                        // A success message appears only when potwierdzajZapis is on; a failure
                        // always shows the error dialog.
                        if (MainWnd.ustawienia.potwierdzajZapis)
                        {
                            new info(this, "Dane zostały zapisane prawidłowo", 0).ShowDialog();
                        }
                    }
                    else
                    {
                        new blad(this, comm.textBledu).ShowDialog();
                    }
                }
                else
                {
    			    //Utworzenie przycisku na pulpicie
                    listaParametrow.Add((int)Constants.enumGrupyOpcji.settings);
                    // The list carries the group id, the command list and the label in that order,
                    // and reaches panBut unchanged through dodajPrzycisk.
                    listaParametrow.Add(dane);
                    listaParametrow.Add(nazwaOpcji);
                    dodajPrzycisk(listaParametrow);				            
                }
            }	
            finally
            {		
                // Runs on every exit, including the early returns inside the try block, and
                // restores the colour saved before the highlight.
                obiekt.BackColor=oldColor;
            }
        }
        //=======================================================================
        //	wciśnięcie przycisków
        private void elementMouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
        {
            // Same gesture rules as grupaMouseUp, but a direct write calls ustawDane for the
            // single control instead of its group.
            Control c = (Control)sender;
            if ((e.Button == System.Windows.Forms.MouseButtons.Middle) || ((e.Button == System.Windows.Forms.MouseButtons.Right || e.Button == System.Windows.Forms.MouseButtons.Left) && Control.ModifierKeys == System.Windows.Forms.Keys.Control))
                ustawDane(c, false);
            else if (e.Button == System.Windows.Forms.MouseButtons.Right)
            {
                // true routes the later menu choice to ustawDane instead of ustawDaneGrupy.
                elementUp = true;
                obiektWywolujacyMenu = c;
                pokazMenu();
            }
        }
        //---------------------------------------------------------------------------
        //pokazMenu - funkcja wywołuje menu z opcją do utworzenia przycisku na pulpicie.
        public void pokazMenu()
        {
            // Control.MousePosition is in screen coordinates, so the menu opens at the cursor
            // whichever control was clicked.
            this.menuDodajDoPulpitu.Show(Control.MousePosition);
        }
        //---------------------------------------------------------------------------
        //Obsługa zdarzenia wybrania opcji dodaj przycisk do pulpitu
        private void dodajDoPulpituToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Relies on the fields set by the last right click. Both calls run in shortcut mode,
            // so nothing is written to the device from here.
            if (elementUp)
                ustawDane(obiektWywolujacyMenu,true);
            else
                ustawDaneGrupy(obiektWywolujacyMenu,true);
        }
        //---------------------------------------------------------------------------
        private void dodajPrzycisk(List<Object> listaParametrow)
        {
            // The button is sized to the main window minus 25 pixels of height and bound to the
            // currently active desktop. listaParametrow is passed on as built by ustawDaneGrupy or
            // ustawDane.
            panBut przycisk = new panBut(MainWnd.obiektMain, -1, MainWnd.obiektMain.Size.Width, MainWnd.obiektMain.Size.Height - 25, new Point(20, 20), new Size(90, 90),
                MainWnd.obiektMain.activeDesktop(), listaParametrow);
			// Moving the button 25 pixels down matches the height taken off above, leaving that
			// top strip uncovered.
			przycisk.Location = new Point(0,25);
            MainWnd.obiektMain.Controls.Add(przycisk);
            // Child index 0 is the front of the WinForms z-order, so the new button is drawn above
            // the main window's other controls.
            MainWnd.obiektMain.Controls.SetChildIndex(przycisk,0);
            new info(this, "Dodano skrót na pulpicie", 0).ShowDialog();
        }
        //---------------------------------------------------------------------------
        private void bOnlineRNDISPobierzUstawienia_Click(object sender, EventArgs e)
        {
            // Delegates to the shared LAN loader with argument 3; what is fetched is decided
            // there.
            pobierzParametryLAN(3);
        }

        /// <summary>
        /// Fills fixed factory values into the RNDIS tab: module on, default gateway on, and preset
        /// address, mask, gateway and two DNS entries. It only changes the form; nothing is sent
        /// until the group is written.
        /// </summary>
        private void bUstawieniaFabryczne_Click(object sender, EventArgs e)
        {
            cRNDISEthWłączony.Checked = true;
            cOnlineTabRNDISBramaDomyslna.Checked = true;
            tOnlineRNDISIP.Text = "192.168.073.001";
            tOnlineRNDISMaska.Text = "255.255.255.252";
            tOnlineRNDISBrama.Text = "192.168.073.002";
            tOnlineRNDISDNS1.Text = "001.001.001.001";
            tOnlineRNDISDNS2.Text = "008.008.008.008";
        }

        private void mLabel106_Click(object sender, EventArgs e)
        {

        }

        private void cSocket1TrybSerwera_CheckedChanged(object sender, EventArgs e)
        {
            // The server address label and field are enabled only while server mode is off, since
            // the chained assignment gives both the negated checkbox state.
            lSocket1Serwer.Enabled = tSocket1AdresSerwera.Enabled = !cSocket1TrybSerwera.Checked;
        }

        private void cSocket3TrybSerwera_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for socket 3: the address is editable only outside server mode.
            lSocket3Serwer.Enabled = tSocket3AdresSerwera.Enabled = !cSocket3TrybSerwera.Checked;
        }

        private void cSocket2TrybSerwera_CheckedChanged(object sender, EventArgs e)
        {
            // Same rule for socket 2: the address is editable only outside server mode.
            lSocket2Serwer.Enabled = tSocket2AdresSerwera.Enabled = !cSocket2TrybSerwera.Checked;
        }

        protected override void Dispose(bool disposing)
        {
            // Standard designer pattern: components are released only on an explicit Dispose call
            // (disposing true), not from a finalizer.
            if (disposing && (components != null))
                components.Dispose();
            base.Dispose(disposing);
        }
        //=========================
    }//settingsForm
}//namespace
