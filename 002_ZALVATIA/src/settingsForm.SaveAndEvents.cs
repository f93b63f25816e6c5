/*
 * Handles saving, loading and control-state logic for the printer settings form. A save begins
 * with ustawPola, which enables or hides controls according to what comm reports about the
 * connected printer. Next comes an optional service-inspection check for tab 6, then
 * wpiszUstawienia fills the shared ustawienia collection, which comm.zapisUstawien sends on a
 * worker thread while a splash is shown. Loading from file fills the same ustawienia collection
 * and hands it to wczytajUstawienia. The remaining handlers keep related controls enabled or
 * disabled together, filter keystrokes, and copy the PC's own network addresses into the LAN, WiFi
 * or RNDIS fields in padded dotted form.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Net;
using System.Net.NetworkInformation;
using System.Text;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;

namespace ZALVATIA
{
    public partial class settingsForm: Okno
    {
        private void pZapisDoDrukarki_Click(object sender, EventArgs e)
        {
            // Saving needs a live connection; without one the click does nothing and shows no
            // message.
            if (!MainWnd.obiektMain.isConnected()) return;
            // Tab number 0 matches none of the checks in zapiszUstawienia, so the save skips the
            // inspection check; it is also the number bZapiszUstawienZBiezacejZakladki_Click sends
            // when no listed tab is selected.
            zapiszUstawienia(0);
        }

        /// <summary>
        /// numerZakladki selects what to save: 0 is the full form and 1 to 8 are the single tabs
        /// mapped in bZapiszUstawienZBiezacejZakladki_Click. Only 6 triggers the inspection check
        /// here; the number is otherwise just passed on to wpiszUstawienia.
        /// </summary>
        private void zapiszUstawienia(int numerZakladki)
        {
            // Control states are refreshed from the connected printer before values are collected,
            // so disabled fields reflect the current device. If ustawPola stops early on an error,
            // the save still goes on.
            ustawPola();
            connectDialog.ustawKodowanie(null);
            bool wynik = false;

            // zakładka serwisowe
            comm.opEnd = false;
            // An Indeterminate inspection checkbox means the inspection data is not being touched,
            // so the whole jumper check is skipped.
            if ((numerZakladki == 6) && (cZapisPrzeglad.CheckState != CheckState.Indeterminate))
            {
                // sprawdzenie zwory serwisowej
                if (!comm.zworaSerwisowa())
                {
                    // If the jumper state cannot be read, the save is abandoned before anything is
                    // sent.
                    new blad(this, constants.getErrorCode()).ShowDialog();
                    return;
                }
                // comm.zworaSerw is read only after zworaSerwisowa succeeded. The block below runs
                // only when that flag is false, which the messages call the normal jumper
                // position.
                if (!comm.zworaSerw)
                {
                    // odczyt bieżących ustawień o przeglądzie
                    string[] danePrzegladu = comm.danePrzegladu();
                    // A null result means the current inspection data could not be read, so
                    // nothing is saved. The code below assumes a non-null array has at least six
                    // entries: date, display text and four printout lines.
                    if (danePrzegladu == null)
                    {
                        new blad(this, constants.getErrorCode()).ShowDialog();
                        return;
                    }
                    // nie można skasować ustawionej daty przeglądu
                    if ((danePrzegladu[0] != "000000") && (cZapisPrzeglad.CheckState == CheckState.Unchecked))
                    {
                        // "000000" in the first field is treated as no date set. Any other stored
                        // date cannot be cleared in this jumper position, so the checkbox is put
                        // back to Indeterminate.
                        new blad(this, "Zwora w położeniu normalnym\nNie można skasować daty przeglądu").ShowDialog();
                        cZapisPrzeglad.CheckState = CheckState.Indeterminate;
                    }
                    DateTime dt = dataPrzegladu.Value;
                    // The date is built from correctData of year, month and day joined together,
                    // so it can be compared as a string with the first field read from the
                    // printer.
                    String data = constants.correctData(dt.Year) + constants.correctData(dt.Month) + constants.correctData(dt.Day);
                    if (cZapisPrzeglad.CheckState == CheckState.Checked)
                    {
                        // coś się zmieniło?
                        if ((danePrzegladu[0] != data) ||
                            (danePrzegladu[1] != tTekstDoWyswietlenia.Text) ||
                            (danePrzegladu[2] != tTekstDoWydrukowania1.Text) ||
                            (danePrzegladu[3] != tTekstDoWydrukowania2.Text) ||
                            (danePrzegladu[4] != tTekstDoWydrukowania3.Text) ||
                            (danePrzegladu[5] != tTekstDoWydrukowania4.Text))
                        {
                            // With the jumper in the normal position, a checked box may only
                            // resend identical data. Any difference in the date or the five texts
                            // is refused, and the checkbox is reset to Indeterminate. The save
                            // itself still proceeds.
                            new blad(this, "Zwora w położeniu normalnym\nNie można ustawić/zmienić daty i opisu przeglądu").ShowDialog();
                            cZapisPrzeglad.CheckState = CheckState.Indeterminate;
                        }
                    }
                }
            }

            // wpiszUstawienia must run on this thread before the worker starts, because it reads
            // the form's controls and the worker only reads the filled ustawienia.
            wpiszUstawienia(numerZakladki);
            Thread watekZapisu = new Thread(new ThreadStart(() =>
            {
                // The lambda captures the local wynik, so the worker's result is visible here
                // after Join.
                wynik = comm.zapisUstawien(ustawienia);
            }));
            watekZapisu.Start();
            // The splash is shown while the transfer runs on the worker thread.
            MainWnd.obiektMain.pokazSplash(this);
            // Join blocks until zapisUstawien returns, so wynik is not read before the worker has
            // set it.
            watekZapisu.Join();
            if (wynik)
            {
                // The success message appears only when confirmation is turned on in the
                // application settings; otherwise a successful save is silent.
                if (MainWnd.ustawienia.potwierdzajZapis)
                    new info(this, "Dane zostały zapisane prawidłowo\nNiektóre ustawienia odniosą skutek dopiero po ponownym uruchomieniu drukarki", infoSize.Small).ShowDialog();
            } else
            {
                string dopiski = "";
                // When comm.linia holds the line that failed, it is appended to the error. For
                // example, linia "X" gives the extra text "\n(dla <X>)".
                if (!String.IsNullOrWhiteSpace(comm.linia))
                    dopiski = "\n(dla <" + comm.linia + ">)";
                new blad(this, comm.textBledu + dopiski).ShowDialog();
            }
        }

        private void pOdczytZPliku_Click(object sender, EventArgs e)
        {
            // CheckFileExists is false, so the dialog accepts a name that does not exist; the
            // explicit File.Exists check below reports it instead.
            OpenFileDialog odczytaj = new OpenFileDialog
            {
                CheckFileExists = false,
                Filter = "Pliki ustawień|" + settingsExt,
                InitialDirectory = Application.StartupPath,
                Title = "Odczytaj plik ustawień",
                CheckPathExists = false,
                Multiselect = false
            };
            if (odczytaj.ShowDialog() != DialogResult.OK) return;
            if (!File.Exists(odczytaj.FileName))
            {
                new blad(this, "Plik " + odczytaj.FileName + " nie istnieje").ShowDialog();
                return;
            }
            // Lines are read with Encoding.Default, the system's ANSI code page on .NET Framework,
            // so the file must have been written in that encoding.
            string[] nowe = File.ReadAllLines(odczytaj.FileName, Encoding.Default);
            // Old entries are cleared first so the file fully replaces the previous contents
            // instead of adding to them; wczytajUstawienia then spreads the lines into the
            // controls.
            ustawienia.Clear();
            foreach (string wiersz in nowe)
                ustawienia.Add(wiersz);
            wczytajUstawienia();
        }

        private void mUSBObecne_CheckedChanged(object sender, EventArgs e)
        {
            // The USB protocol selector and its label are usable only while USB is marked as
            // present.
            mLabel38.Enabled = mProtokolUSB.Enabled = mUSBObecne.Checked;
        }

        private void mRSObecny_CheckedChanged(object sender, EventArgs e)
        {
            // All serial port controls (protocol, speed and their labels) follow the RS-present
            // checkbox together.
            mLabel39.Enabled = mLabel40.Enabled = mLabel41.Enabled = mProtokolRS.Enabled = mPredkoscRS.Enabled = mRSObecny.Checked;
        }

        private void settingsForm_Shown(object sender, EventArgs e)
        {
            // DoEvents lets the form finish painting before the blocking read from the printer
            // starts.
            Application.DoEvents();
            if (MainWnd.obiektMain.isConnected())
                pOdczytZDrukarki.PerformClick();
            // The pytanieOUstawienia dialog is shown only while the registry value "infoOUst" is
            // missing or empty.
            if (String.IsNullOrEmpty(rejestr.odczytRejestru("infoOUst")))
                new pytanieOUstawienia(this).ShowDialog();
        }

        /// <summary>
        /// Adds "THERMAL" to the four protocol lists. Only the BT list is checked, so the method
        /// stays idempotent only as long as all four lists always get the item together, which is
        /// the case here.
        /// </summary>
        private void dodajThermalDoProtokolow()
        {
            if (!mBTProtokol.Items.Contains("THERMAL"))
            {
                mBTProtokol.Items.Add("THERMAL");
                mWiFiProtokol.Items.Add("THERMAL");
                mProtokolRS.Items.Add("THERMAL");
                mProtokolUSB.Items.Add("THERMAL");
            }
        }

        private void settingsForm_Load(object sender, EventArgs e)
        {
            // The default inspection date is today plus the configured number of years between
            // inspections.
            dataPrzegladu.Value = DateTime.Today.AddYears(MainWnd.ustawienia.liczbaLatMiedzyPrzegladami);
        }

        /// <summary>
        /// Sets which controls are enabled according to the printer type number and the
        /// capabilities comm reports. The method is called again on each save, so additions to item
        /// lists are guarded against duplicates.
        /// </summary>
        private void ustawPola()
        {
            if (comm.podlaczonaDrukarka.typDrukarki == 175)
            {
                rWygaszaczGrafika.Enabled = false;
            }
            // The RNDIS note is hidden and the RNDIS checkbox is enabled only for type 176.
            lUwagaRNDIS.Visible = !(comm.podlaczonaDrukarka.typDrukarki == 176);
            cRNDISEthWłączony.Enabled = (comm.podlaczonaDrukarka.typDrukarki == 176);

            tNazwaWalutyDoPrzelicznika.Enabled =
                lNazwaWalutyDoprzelicznika.Enabled = comm.tojestDrukarkaOnline();
            // When zetaLubD10 is true, cutter, graphics zoom, menu password, footer graphic,
            // screensaver, volume and full-unique-number options are all disabled, and THERMAL is
            // always added.
            if (comm.zetaLubD10())
            {
                mTrybParagonuFaktury.Enabled = lTrybObcinacza.Enabled = mTrybObcinacza.Enabled = lPowiekszenieGrafiki.Enabled = mPowiekszenieGrafiki.Enabled = false;
                lHasloWejsciaDoMenu.Enabled = tHasloWejsciaDoMenu.Enabled = false;
                lNumerGrafikiWStopce.Enabled = nNumerGrafikiWStopce.Enabled = false;
                rWygaszaczZTekst.Enabled = rWygaszaczGrafika.Enabled = false;
                cWygaszaczTekstowyZamiastImienin.Enabled = false;
                lCzasDowygaszacza.Enabled = tCzasDoWygaszacza.Enabled = false;
                cDlasOdsylajPelnyNumerUnikatowy.Enabled = false;
                dodajThermalDoProtokolow();
                lGlosnoscDzwiekow.Enabled = nGlosnoscDzwiekow.Enabled = lProcent.Enabled = false;
            }
            else
            {
                // Items 5 to 8 are added once; the count check stops repeated calls from adding
                // them again.
                if (nNumerGrafiki.Items.Count < 8)
                    nNumerGrafiki.Items.AddRange(new object[] {5, 6, 7, 8});
                if (!comm.tojestDrukarkaOnline())
                {
                    cWiFiOn.Enabled = false;
                    lIdentyfikatorSSID.Enabled = lHasloWifi.Enabled = tWifiSSID.Enabled = tWifihaslo.Enabled = false;
                    grupaBT.Enabled = false;
                    // For printers that are not online, the server field is limited to 134
                    // characters.
                    tSerwer.MaxLength = 134;
                }
                bool apteczna;
                if (!comm.drukarkaApteczna(out apteczna))
                {
                    // If the pharmacy check fails, the rest of this method is skipped, so the tab
                    // and socket states below keep their earlier values.
                    new blad(this, constants.getErrorCode()).ShowDialog();
                    return;
                }
                // THERMAL is offered to printers that are neither pharmacy nor type 4000/4001, and
                // to any online printer. Otherwise the full-unique-number option is disabled
                // instead.
                if ((!apteczna && (comm.podlaczonaDrukarka.typDrukarki != 4000) && (comm.podlaczonaDrukarka.typDrukarki != 4001)) || comm.tojestDrukarkaOnline())
                    dodajThermalDoProtokolow();
                else
                    cDlasOdsylajPelnyNumerUnikatowy.Enabled = false;
                if (MainWnd.polaczonyZKasa)
                {
                    lNazwaWalutyDoprzelicznika.Enabled =
                        tNazwaWalutyDoPrzelicznika.Enabled = comm.tojestDrukarkaOnline();
                    // The converter allows 4 decimal places for online printers and 7 for others.
                    if (comm.tojestDrukarkaOnline())
                        nPrzelicznik.DecimalPlaces = 4;
                    else
                        nPrzelicznik.DecimalPlaces = 7;
                }
            }

            // Offline and online connectivity tabs are mutually exclusive, chosen by
            // tojestDrukarkaOnline.
            tabLacznosc.Enabled = !comm.tojestDrukarkaOnline();
            tabLacznoscOnline.Enabled = comm.tojestDrukarkaOnline();
            cWydrukRaportuDobowego.Enabled = comm.tojestDrukarkaOnline();
            if (comm.podlaczonaDrukarka.typDrukarki == 176)
            {
                // Type 176 disables every connectivity tab listed here, including some enabled
                // just above.
                tabLacznosc.Enabled = tabOnlineWifi.Enabled = tabOnlineEthernet.Enabled = tabOnlineBT.Enabled =
                    tabOnlineRS.Enabled = tabBluetooth.Enabled = tabSerial.Enabled = tabOnlineModem.Enabled = false;
            }
            tabOnlineRNDIS.Enabled = comm.maObslugeRNDIS();
            cSkroconaObslugaRozkazuZY.Enabled = cStawkiZS.Enabled =
                cOptymalizacjaParagonu.Enabled = cCP852wb.Enabled =
                cUsunFormePlatnoscizZB.Enabled = cOptymalizacjaNaglowka.Enabled =
                cIgnorujWysylanieLinii.Enabled = comm.tojestDrukarkaOnline();
            // uzupełniamy pola odczytem z drukarki! 
            if (comm.tojestDrukarkaOnline())
            {
                string dostepneUsl_LAN, dostepneUsl_BT, dostepneUsl_RS;
                string dostepneUsl_USB = dostepneUsl_RS = dostepneUsl_BT = dostepneUsl_LAN = "";
                // The printer reports, for each interface, a string of service letters. An empty
                // string disables that tab, and each radio button is enabled only when its letter
                // is present. If the read fails, the tabs keep their previous state.
                if (comm.odczytDostepnychInterfejsow(ref dostepneUsl_LAN, ref dostepneUsl_BT, ref dostepneUsl_RS, ref dostepneUsl_USB))
                {
                    if (String.IsNullOrEmpty(dostepneUsl_LAN))
                        tabSocket.Enabled = false;
                    else
                    {
                        tabSocket.Enabled = true;
                        rSocket1UslugaBrak.Enabled = rSocket2UslugaBrak.Enabled = rSocket3UslugaBrak.Enabled =
                            (dostepneUsl_LAN.IndexOf('C') >= 0);
                        rSocket1UslugaProtokol.Enabled = rSocket2UslugaProtokol.Enabled = rSocket3UslugaProtokol.Enabled =
                            (dostepneUsl_LAN.IndexOf('D') >= 0);
                        rSocket1UslugaTunelowanie.Enabled = rSocket2UslugaTunelowanie.Enabled = rSocket3UslugaTunelowanie.Enabled =
                            (dostepneUsl_LAN.IndexOf('E') >= 0);
                        rSocket1UslugaMonitoring.Enabled = rSocket2UslugaMonitoring.Enabled = rSocket3UslugaMonitoring.Enabled =
                            (dostepneUsl_LAN.IndexOf('G') >= 0);
                    }
                    tabBluetooth.Enabled = !String.IsNullOrEmpty(dostepneUsl_BT);
                    tabUSB.Enabled = !String.IsNullOrEmpty(dostepneUsl_USB);
                    if (String.IsNullOrEmpty(dostepneUsl_RS))
                        tabOnlineRS.Enabled = false;
                    else
                    {
                        tabOnlineRS.Enabled = true;
                        // For serial the letters checked are D, F and G; tunnelling uses F here,
                        // unlike E for LAN.
                        rSerialUslugaProtokol.Enabled = (dostepneUsl_RS.IndexOf('D') >= 0);
                        rSerialUslugaTunelowanie.Enabled = (dostepneUsl_RS.IndexOf('F') >= 0);
                        rSerialUslugaMonitoring.Enabled = (dostepneUsl_RS.IndexOf('G') >= 0);
                    }
                }
            }
            // For an online printer where numerWersji(1) is true, the port, server-mode, server
            // address and encryption controls of all three sockets are disabled.
            bool drukarkaConcordII = comm.tojestDrukarkaOnline() && comm.podlaczonaDrukarka.numerWersji(1);

            mLabel112.Enabled = nSocket3NumerPortu.Enabled = cSocket3TrybSerwera.Enabled = lSocket3Serwer.Enabled = tSocket3AdresSerwera.Enabled = !drukarkaConcordII;
            cSocket3Szyfrowanie.Enabled = !drukarkaConcordII;

            mLabel110.Enabled = nSocket2NumerPortu.Enabled = cSocket2TrybSerwera.Enabled = lSocket2Serwer.Enabled = tSocket2AdresSerwera.Enabled = !drukarkaConcordII;
            cSocket2Szyfrowanie.Enabled = !drukarkaConcordII;

            mLabel109.Enabled = nSocket1NumerPortu.Enabled = cSocket1TrybSerwera.Enabled = lSocket1Serwer.Enabled = tSocket1AdresSerwera.Enabled = !drukarkaConcordII;
            cSocket1Szyfrowanie.Enabled = !drukarkaConcordII;

            // The e-receipt tab is taken out of the tab control, not just disabled, for printers
            // without e-receipt support.
            if (!comm.toJestDrukarkaZEparagonem())
                taby.TabPages.Remove(tabeParagon);

            if (comm.podlaczonaDrukarka.typDrukarki == 174)
            {
                gWyswietlaczKlienta.Enabled = false;
            }
        }

        private void pKolorLinii_Click(object sender, EventArgs e)
        {
            // The handler is shared by colour panels: the clicked panel, cast from sender,
            // supplies the starting colour and receives the chosen one.
            ColorDialog colDlg = new ColorDialog
            {
                Color = ((Panel) sender).BackColor,
                FullOpen = true
            };
            if (colDlg.ShowDialog() == DialogResult.OK)
                ((Panel) sender).BackColor = colDlg.Color;
        }

        private void mTimeOutAktywny_CheckedChanged(object sender, EventArgs e) { }

        private void settingsForm_KeyDown(object sender, KeyEventArgs e)
        {
            // F1 opens a fixed topic in the stampa.chm help file.
            if (e.KeyCode == Keys.F1)
                Help.ShowHelp(this, "stampa.chm", HelpNavigator.Topic, "1.htm#NODO17");
        }

        private void tNazwaWaluty_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyDown fires before KeyPress for the same key, so this flag tells the KeyPress
            // handler whether Delete or Backspace is being pressed.
            if ((e.KeyCode == Keys.Delete) || (e.KeyCode == Keys.Back))
                klawiszSPEC = true;
            else
                klawiszSPEC = false;
        }

        private void tNazwaWaluty_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Non-letters are rejected unless the flag is set; this is what lets Backspace, whose
            // character is not a letter, still delete.
            if (!klawiszSPEC && !Char.IsLetter(e.KeyChar))
                e.Handled = true;
        }

        private void mTrybSerwera_CheckedChanged(object sender, EventArgs e)
        {
            // The server address can be entered only when server mode is off.
            lTrybSerwera.Enabled = tSerwer.Enabled = !mTrybSerwera.Checked;
        }

        private void pPobierz_Click(object sender, EventArgs e)
        {
            pobierzParametryLAN(0);
        }

        /// <summary>
        /// numerDanych picks the target fields: 0 offline LAN, 1 online WiFi, 2 online LAN, 3
        /// RNDIS. Any other value reads the addresses but fills nothing.
        /// </summary>
        private void pobierzParametryLAN(int numerDanych)
        {
            try
            {
                fileFunctions.loguj("### Wyszukiwanie danych interfejsów sieciowych");
                String gateway = pustyIP, ip = pustyIP, maska = pustyIP, DNS1 = pustyIP, DNS2 = pustyIP;
                foreach (NetworkInterface ni in NetworkInterface.GetAllNetworkInterfaces())
                {
                    // Only interfaces that are up are looked at. The first one with an IPv4
                    // address ends the search, but gateway and DNS values from earlier interfaces
                    // stay if that one has none.
                    if (ni.OperationalStatus == OperationalStatus.Up)
                    {
                        foreach (GatewayIPAddressInformation address in ni.GetIPProperties().GatewayAddresses)
                        {
                            // Each gateway overwrites the previous one, so the last listed address
                            // wins, whichever address family it belongs to.
                            gateway = address.Address.ToString();
                        }

                        foreach (UnicastIPAddressInformation ip4 in ni.GetIPProperties().UnicastAddresses)
                        {
                            if (ip4.Address.AddressFamily == System.Net.Sockets.AddressFamily.InterNetwork)
                            {
                                ip = ip4.Address.ToString();
                                maska = ip4.IPv4Mask.ToString();
                                // The first IPv4 unicast address gives both IP and mask; IPv6
                                // addresses are skipped.
                                break;
                            }
                        }
                        IPAddressCollection dnsAddresses = ni.GetIPProperties().DnsAddresses;
                        List<IPAddress> dnsList = new List<IPAddress>();
                        if (dnsAddresses.Count > 0)
                        {
                            foreach (IPAddress dnsAdress in dnsAddresses)
                            {
                                dnsList.Add(dnsAdress);
                            }
                        }
                        // dnsList is used only for its count; the two DNS values are taken
                        // straight from dnsAddresses.
                        if (dnsList.Count > 0)
                        {
                            DNS1 = dnsAddresses[0].ToString();
                        }
                        if (dnsList.Count > 1)
                        {
                            DNS2 = dnsAddresses[1].ToString();
                        }
                        if (ip != pustyIP)
                            break;
                    }
                }
                fileFunctions.loguj("ip=" + ip);
                fileFunctions.loguj("mask=" + maska);
                fileFunctions.loguj("gate=" + gateway);
                fileFunctions.loguj("DNS1=" + DNS1);
                fileFunctions.loguj("DNS2=" + DNS2);

                switch (numerDanych)
                {
                    case 0:
                        // Every value goes through poprawIP, so anything that is not a four-part
                        // address, such as an IPv6 gateway, shows as pustyIP.
                        ipIP.Text = poprawIP(ip);
                        ipMaska.Text = poprawIP(maska);
                        ipBrama.Text = poprawIP(gateway);
                        ipDNS.Text = poprawIP(DNS1);
                        break;

                    case 1:
                        tOnlineWifiPoleIP.Text = poprawIP(ip);
                        tOnlineWifiPoleMaska.Text = poprawIP(maska);
                        tOnlineWifiPoleBrama.Text = poprawIP(gateway);
                        tOnlineWifiPoleDNS1.Text = poprawIP(DNS1);
                        tOnlineWifiPoleDNS2.Text = poprawIP(DNS2);
                        break;

                    case 2:
                        tOnlineLANIP.Text = poprawIP(ip);
                        tOnlineLANMaska.Text = poprawIP(maska);
                        tOnlineLANBrama.Text = poprawIP(gateway);
                        tOnlineLANDNS1.Text = poprawIP(DNS1);
                        tOnlineLANDNS2.Text = poprawIP(DNS2);
                        break;

                    case 3:
                        tOnlineRNDISIP.Text = poprawIP(ip);
                        tOnlineRNDISMaska.Text = poprawIP(maska);
                        tOnlineRNDISBrama.Text = poprawIP(gateway);
                        tOnlineRNDISDNS1.Text = poprawIP(DNS1);
                        tOnlineRNDISDNS2.Text = poprawIP(DNS2);
                        break;
                }
            }
            catch (Exception ex)
            {
                // Any exception is logged in full and shown to the user, and the fields already
                // filled stay as they are.
                fileFunctions.loguj(ex.ToString());
                new blad(this, ex.Message).ShowDialog();
            }
        }

        private string poprawIP(string we)
        {
            if (we == null) return pustyIP;
            string[] dane = Regex.Replace(we, "[^0-9.]", "").Split(new[] { '.' });
            if (dane.Length != 4) return pustyIP;
            // Parts are padded to three digits but not shortened, so a part longer than three
            // digits passes through unchanged.
            return dane[0].PadLeft(3, '0') + "." + dane[1].PadLeft(3, '0') + "." + dane[2].PadLeft(3, '0') + "." + dane[3].PadLeft(3, '0');
        }

        private void tHasloWejsciaDoMenu_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only digits and control characters such as Backspace are accepted in the menu
            // password.
            e.Handled = (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar));
        }

        private void mDHCPon_CheckedChanged(object sender, EventArgs e)
        {
            // With DHCP on, the static IP, mask, gateway and DNS fields are disabled.
            ipIP.Enabled = ipMaska.Enabled = ipBrama.Enabled = ipDNS.Enabled = !mDHCPon.Checked;
        }

        private void bZapiszUstawienZBiezacejZakladki_Click(object sender, EventArgs e)
        {
            if (!MainWnd.obiektMain.isConnected()) return;
            // The selected tab is mapped to the number zapiszUstawienia expects; a tab not listed
            // here stays 0.
            int numerZakladki = 0;
            if (taby.SelectedTab == tabKomunikacja)
                numerZakladki = 7;
            
            else if (taby.SelectedTab == tabSystemowe)
                numerZakladki = 1;
            
            else if (taby.SelectedTab == tabWyswietlacze)
                numerZakladki = 2;

            else if (taby.SelectedTab == tabPrzeglad)
                numerZakladki = 6;
            
            else if (taby.SelectedTab == tabLacznosc) // drukarka offline
            {
                // Pressing save on the offline tab with an online printer switches to the online
                // tab and cancels the save, and the reverse happens below.
                if (comm.tojestDrukarkaOnline())
                {
                    new blad(this, "Użyj zakładki dla drukarek online").ShowDialog();
                    taby.SelectedTab = tabLacznoscOnline;
                    return;
                }
                numerZakladki = 3; // tylko offline
            }
            else if (taby.SelectedTab == tabLacznoscOnline) // drukarka online
            {
                if (!comm.tojestDrukarkaOnline())
                {
                    new blad(this, "Użyj zakładki dla drukarek offline").ShowDialog();
                    taby.SelectedTab = tabLacznosc;
                    return;
                }
                numerZakladki = 4; // tylko online, bez interfejsów
            }
            else if (taby.SelectedTab == tabUstawieniaInterfejsuDlaUslugOnline) // tylko online
            {
                if (!comm.tojestDrukarkaOnline())
                {
                    new blad(this, "Dostępne tylko drukarek online").ShowDialog();
                    // Online-only tabs send a non-online printer back to the offline connectivity
                    // tab.
                    taby.SelectedTab = tabLacznosc;
                    return;
                }
                numerZakladki = 5;
            }
            else if (taby.SelectedTab == tabeParagon)
            {
                if (!comm.toJestDrukarkaZEparagonem())
                {
                    new blad(this, "Dostępne tylko drukarek online z funkcją e-Paragonu").ShowDialog();
                    taby.SelectedTab = tabLacznosc;
                    return;
                }
                numerZakladki = 8;
            }
            zapiszUstawienia(numerZakladki);
        }

        private void bOnlineWifiPobierzUstawienia_Click(object sender, EventArgs e)
        {
            pobierzParametryLAN(1);
        }

        private void bOnlineLANPobierzUstawienia_Click(object sender, EventArgs e)
        {
            pobierzParametryLAN(2);
        }

        private void rSerialUslugaProtokol_CheckedChanged(object sender, EventArgs e)
        {
            // Only the group for the checked service is enabled; if none of the three is checked,
            // the groups keep their current state.
            if (rSerialUslugaProtokol.Checked)
            {
                grupaSerialMonitoring.Enabled = grupaSerialTunelowanie.Enabled = false;
                grupaSerialProtokol.Enabled = true;
            } else
                if (rSerialUslugaMonitoring.Checked)
                {
                    grupaSerialProtokol.Enabled = grupaSerialTunelowanie.Enabled = false;
                    grupaSerialMonitoring.Enabled = true;
                } else
                    if (rSerialUslugaTunelowanie.Checked)
                    {
                        grupaSerialProtokol.Enabled = grupaSerialMonitoring.Enabled = false;
                        grupaSerialTunelowanie.Enabled = true;
                    }
        }

        private void rSocket1UslugaBrak_CheckedChanged(object sender, EventArgs e)
        {
            // None and tunnelling both disable the protocol and monitoring groups; the same logic
            // is repeated for sockets 2 and 3.
            if (rSocket1UslugaBrak.Checked || rSocket1UslugaTunelowanie.Checked)
                grupaSocket1Protokol.Enabled = grupaSocket1Monitoring.Enabled = false;
            else
                if (rSocket1UslugaMonitoring.Checked)
                {
                    grupaSocket1Protokol.Enabled = false;
                    grupaSocket1Monitoring.Enabled = true;
                }
                else
                    if (rSocket1UslugaProtokol.Checked)
                    {
                        grupaSocket1Monitoring.Enabled = false;
                        grupaSocket1Protokol.Enabled = true;
                    }
        }

        private void rSocket2UslugaBrak_CheckedChanged(object sender, EventArgs e)
        {
            if (rSocket2UslugaBrak.Checked || rSocket2UslugaTunelowanie.Checked)
                grupaSocket2Protokol.Enabled = grupaSocket2Monitoring.Enabled = false;
            else
                if (rSocket2UslugaMonitoring.Checked)
                {
                    grupaSocket2Protokol.Enabled = false;
                    grupaSocket2Monitoring.Enabled = true;
                }
                else
                    if (rSocket2UslugaProtokol.Checked)
                    {
                        grupaSocket2Monitoring.Enabled = false;
                        grupaSocket2Protokol.Enabled = true;
                    }
        }

        private void rSocket3UslugaBrak_CheckedChanged(object sender, EventArgs e)
        {
            if (rSocket3UslugaBrak.Checked || rSocket3UslugaTunelowanie.Checked)
                grupaSocket3Protokol.Enabled = grupaSocket3Monitoring.Enabled = false;
            else
                if (rSocket3UslugaMonitoring.Checked)
                {
                    grupaSocket3Protokol.Enabled = false;
                    grupaSocket3Monitoring.Enabled = true;
                }
                else
                    if (rSocket3UslugaProtokol.Checked)
                    {
                        grupaSocket3Monitoring.Enabled = false;
                        grupaSocket3Protokol.Enabled = true;
                    }
        }

        private void tSocket1MonitoringPrefix_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Only hex digits, in upper or lower case, are accepted in the monitoring prefix.
            if ("01234567890ABCDEFabcdef".IndexOf( e.KeyChar) < 0)
                e.Handled = true;
        }

        private void tSocket1MonitoringPrefix_Leave(object sender, EventArgs e)
        {
            String dodaj = ((TextBox) sender).Text;
            // Odd lengths 1 and 3 get a leading zero ("A" becomes "0A", "ABC" becomes "0ABC"), and
            // empty becomes "0000". Other lengths are left unchanged.
            if ((dodaj.Length == 1) || (dodaj.Length == 3))
                dodaj = "0" + dodaj;
            else
                if (dodaj.Length == 0)
                    dodaj = "0000";
            ((TextBox) sender).Text = dodaj;
        }

        private void cStronaKodowaOnline_SelectedIndexChanged(object sender, EventArgs e)
        {}

        private void mStronaKodowa_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void nTimeout_ValueChanged(object sender, EventArgs e)
        {}

        private void nTimeoutOnline_ValueChanged(object sender, EventArgs e)
        {}

        private void cTimeoutAktywnyOnline_CheckedChanged(object sender, EventArgs e)
        {}

        private void mTimeOutAktywny_CheckedChanged_1(object sender, EventArgs e)
        {}

        private string cbGetText(CheckBox cb)
        {
            // Gives the Polish yes/no words "tak" or "nie" for a checkbox's checked state.
            return (cb.Checked) ? "tak" : "nie";
        }


    }
}
