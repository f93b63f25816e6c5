/*
 * Turns one changed control on the settings form into a device command string, then either sends
 * it at once or packages it for a button. ustawDane picks a branch first by the tab currently
 * selected in taby and then by which control was passed. It appends a command string made of a
 * fixed prefix plus the control's current value, and builds a readable description that starts
 * with "Ustawienie:". In send mode it highlights the control red, checks the main window's
 * connection, calls ustawPola and connectDialog.ustawKodowanie, passes the command list to
 * comm.zapisUstawien and shows a confirmation or error dialog. In button mode it skips the
 * connection check and the highlight, and hands the commands and description to dodajPrzycisk. A
 * finally block restores the control's original background.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Threading;
using Newtonsoft.Json;

namespace ZALVATIA
{
    public partial class settingsForm : Okno 
    {
       
        /// <summary>
        /// Builds the command strings for a single control and either sends them at once
        /// (utworzPrzycisk false) or hands them to dodajPrzycisk (utworzPrzycisk true). Controls
        /// are matched by reference, so obiekt must be the same instance held in one of the form
        /// fields. A control is recognised only while the tab it is tested under is the one
        /// currently selected in taby; otherwise no branch matches and lp stays empty.
        /// </summary>
        public void ustawDane(Control obiekt, bool utworzPrzycisk = false)
        {
            // Filled and used only in button mode, where it carries the payload for dodajPrzycisk.
            List<Object> lista = new List<object>();
            // Human-readable summary: each matching branch appends one label and its value after
            // this header, e.g. "Ustawienie:\nGłośność dźwięków: " followed by the control's text.
            string info = "Ustawienie:\n";
            // Saved before the red highlight so the finally block can put back exactly the color
            // the control had.
            Color kolor = obiekt.BackColor;

            // In send mode the control turns red while the save runs; button mode leaves its color
            // alone.
            if (!utworzPrzycisk)
                obiekt.BackColor = Color.Red;

            // Processes pending window messages so the red background can be painted before the
            // blocking work below; without it the color change might not show until the method
            // returns.
            Application.DoEvents();
            // Everything after the highlight runs inside try, so the early returns and any
            // exception still reach the finally that restores the color.
            try
            {
                if (!utworzPrzycisk)
                {
                    // Without a connection to MainWnd.obiektMain nothing is sent and no message is
                    // shown; the method returns and the color is restored.
                    if (!MainWnd.obiektMain.isConnected())
                        return;
                    // These two calls run before any command string is built and only in send
                    // mode; the button path skips them.
                    ustawPola();
                    
                    connectDialog.ustawKodowanie(null);
                }

                // A disabled control produces nothing in either mode, so neither a save nor a
                // button is created for it.
                if( obiekt.Enabled == false )
                    return;

                // Collects the command strings; each branch below adds exactly one entry, so lp
                // ends with zero or one item.
                List<string> lp = new List<string>();

                // The outer chain chooses by the selected tab, the inner chain by control
                // identity. Each command is a fixed prefix whose parts are separated by NUL
                // characters ("\0"), directly followed by the value text with no terminator.
                if (taby.SelectedTab == tabSystemowe)
                {
                    if (obiekt == cDzwiekKlawiszy)
                    {
                        // getValue() output is appended as is, while cbGetText supplies the
                        // display text for the description, so the device and the summary can show
                        // different forms of the same setting.
                        lp.Add("x\0g\0 " + cDzwiekKlawiszy.getValue());
                        // The label goes only into the description; changing it does not affect
                        // what is sent.
                        info += "Dźwięk klawiszy: " + cbGetText(cDzwiekKlawiszy);
                    }
                    else if (obiekt == cDzwiekBledow)
                    {
                        // The escape \" makes the last prefix character a literal double quote, so
                        // this prefix differs from the previous one only in that character.
                        lp.Add("x\0g\0!" + cDzwiekBledow.getValue());
                        info += "Dźwięk błędów: " + cbGetText(cDzwiekBledow);
                    }
                    else if (obiekt == cDzwiekPotwierdzenia)
                    {
                        lp.Add("x\0g\0\"" + cDzwiekPotwierdzenia.getValue());
                        info += "Dźwięk potwierdzenia: " + cbGetText(cDzwiekPotwierdzenia);
                    }
                    else if (obiekt == cDzwiekSlabejBaterii)
                    {
                        lp.Add("x\0g\0#" + cDzwiekSlabejBaterii.getValue());
                        info += "Dźwięk słabej baterii: " + cbGetText(cDzwiekSlabejBaterii);
                    }
                    else if (obiekt == tAutoPwrOff)
                    {
                        // Time fields send getValue() and describe with getValueX(), so the value
                        // sent and the text shown may differ in form.
                        lp.Add("x\0f\0A" + tAutoPwrOff.getValue().ToString());
                        info += "Czas wyłączenia na zasilaniu: " + tAutoPwrOff.getValueX();
                    }
                    else if (obiekt == tAutoAccOff)
                    {
                        lp.Add("x\0f\0B" + tAutoAccOff.getValue().ToString());
                        info += "Czas wyłączenia na akumulatorze: " + tAutoAccOff.getValueX();
                    }
                    else if (obiekt == tAutoPwrKbBlock)
                    {
                        lp.Add("x\0f\0C" + tAutoPwrKbBlock.getValue().ToString());
                        info += "Czas blokady klawiatury na zasilaniu: " + tAutoPwrKbBlock.getValueX();
                    }
                    else if (obiekt == tAutoAccKbBlock)
                    {
                        lp.Add("x\0f\0D" + tAutoAccKbBlock.getValue().ToString());
                        info += "Czas blokady klawiatury na akumulatorze: " + tAutoAccKbBlock.getValueX();
                    }
                    else if (obiekt == cAutoOff)
                    {
                        // These checkbox prefixes share their leading parts and differ only in the
                        // final character (a space, a double quote or '#').
                        lp.Add("x\0e\0 " + cAutoOff.getValue());
                        info += "Aktywne wyłączanie na zasilaniu: " + cbGetText(cAutoOff);
                    }
                    else if (obiekt == cAutoKbZasBlock1)
                    {
                        lp.Add("x\0e\0\"" + cAutoKbZasBlock1.getValue());
                        info += "Blokada klawiatury na zasilaniu: " + cbGetText(cAutoKbZasBlock1);
                    }
                    else if (obiekt == cAutoKbAccBlock1)
                    {
                        lp.Add("x\0e\0#" + cAutoKbAccBlock1.getValue());
                        info += "Blokada klawiatury na akumulatorze: " + cbGetText(cAutoKbAccBlock1);
                    }
                    else if (obiekt == nGlosnoscDzwiekow)
                    {
                        // Uses the control's Value converted with ToString rather than its Text.
                        lp.Add("x\0h\0A" + nGlosnoscDzwiekow.Value.ToString());
                        info += "Głośność dźwięków: " + nGlosnoscDzwiekow.Text;
                    }
                    else if (obiekt == mRozliczenieRabatu)
                    {
                        // Inverted mapping: the first entry (index 0) sends "1", and any other
                        // index, including -1 when nothing is selected, sends "0".
                        lp.Add("z\0a\0(" + (mRozliczenieRabatu.SelectedIndex == 0 ? "1" : "0"));
                        info += "Rozliczenie rabatu: " + mRozliczenieRabatu.Text;
                    }
                    else if (obiekt == mTrybParagonuFaktury)
                    {
                        // Uses getValue() like the checkboxes, unlike the discount combo above,
                        // which computes its value from the index.
                        lp.Add("z\0a\0)" + mTrybParagonuFaktury.getValue());
                        info += "Tryb blokowy paragonu/faktury: " + cbGetText(mTrybParagonuFaktury);
                    }
                    else if (obiekt == mSilaWydruku)
                    {
                        // The displayed text goes out verbatim, so changing the wording of the
                        // list entries changes what is sent.
                        lp.Add("x\0n\0A" + mSilaWydruku.Text);
                        info += "Sila wydruku: " + mSilaWydruku.Text;
                    }
                    else if (obiekt == mTrybObcinacza)
                    {
                        // The index is shifted to start at one: the first entry sends "1", the
                        // third "3"; with no selection (-1) it sends "0".
                        lp.Add("x\0n\0B" + (mTrybObcinacza.SelectedIndex + 1).ToString());
                        info += "Tryb obcinacza: " + mTrybObcinacza.Text;
                    }

                    else if (obiekt == mPowiekszenieGrafiki)
                    {
                        // Maps the selected index to the sent number: 0 gives 1, 1 gives 2, 2
                        // gives 3 and 3 gives 255; any other index, including -1, keeps the
                        // default 1.
                        int i = 1;

                        if (mPowiekszenieGrafiki.SelectedIndex == 1)
                            i = 2;
                        else if (mPowiekszenieGrafiki.SelectedIndex == 2)
                            i = 3;

                        // This is a separate if, not part of the else-if chain above, but because
                        // the indexes are distinct the result is the same.
                        if (mPowiekszenieGrafiki.SelectedIndex == 3)
                            i = 255;

                        lp.Add("x\0n\0E" + i.ToString());
                        info += "Powiększenie grafiki: " + mPowiekszenieGrafiki.Text;
                    }
                    else if (obiekt == nNumerGrafiki)
                    {
                        // Unlike the cutter mode, the zero-based index is sent unshifted, so the
                        // first entry sends "0".
                        lp.Add("y\0c\0D" + nNumerGrafiki.SelectedIndex.ToString());
                        info += "Numer grafiki w nagłówku: " + nNumerGrafiki.Text;
                    }
                    else if (obiekt == nNumerGrafikiWStopce)
                    {
                        lp.Add("y\0c\0I" + nNumerGrafikiWStopce.SelectedIndex.ToString());
                        info += "Numer grafiki w stopce: " + nNumerGrafikiWStopce.Text;
                    }
                    else if (obiekt == nQRScale)
                    {
                        // Takes the text, so whatever is typed or selected is sent unchanged; no
                        // range check happens here.
                        lp.Add("y\0c\0F" + nQRScale.Text);
                        info += "Skala kodu QR: " + nQRScale.Text;
                    }
                    else if (obiekt == tHasloWejsciaDoMenu)
                    {
                        // The text is sent as typed and is also copied into the description.
                        lp.Add("y\0c\0H" + tHasloWejsciaDoMenu.Text);
                        info += "Hasło wejścia do menu: " + tHasloWejsciaDoMenu.Text;
                    }
                    else if (obiekt == cAutoKopia)
                    {
                        lp.Add("x\0k\0 " + cAutoKopia.getValue());
                        info += "Automatyczna kopia karty SD: " + cbGetText(cAutoKopia);
                    }
                    else if (obiekt == cPrzypominajODobowym)
                    {
                        lp.Add("y\0a\0." + cPrzypominajODobowym.getValue());
                        info += "Przypominaj o raporcie dobowym: " + cbGetText(cPrzypominajODobowym);
                    }
                    else if (obiekt == cPrzypominajOMiesiecznym)
                    {
                        lp.Add("y\0a\0/" + cPrzypominajOMiesiecznym.getValue());
                        info += "Przypominaj o raporcie miesięcznym: " + cbGetText(cPrzypominajOMiesiecznym);
                    }
                    else if (obiekt == mDrukujPodatkiINetto)
                    {
                        // In C#, "\0" is a complete escape that takes no further digits, so "\00"
                        // is a NUL followed by the character '0'. The same holds for "\01", "\02",
                        // "\03", "\06", "\08" and "\09" below.
                        lp.Add("y\0a\00" + mDrukujPodatkiINetto.getValue());
                        info += "Drukuj wartości podatku i netto na fakturze: " + cbGetText(mDrukujPodatkiINetto);
                    }
                    else if (obiekt == cDrukujPotwierdzenia)
                    {
                        lp.Add("y\0a\01" + cDrukujPotwierdzenia.getValue());
                        info += "Wydruk potwierdzenia zapisu na kartę: " + cbGetText(cDrukujPotwierdzenia);
                    }
                    else if (obiekt == cDlasOdsylajPelnyNumerUnikatowy)
                    {
                        lp.Add("y\0a\03" + cDlasOdsylajPelnyNumerUnikatowy.getValue());
                        info += "Dla sekwencji #s odsyłaj pełny numer unikatowy: " + cbGetText(cDlasOdsylajPelnyNumerUnikatowy);
                    }
                    else if (obiekt == cWydrukRaportuDobowego)
                    {
                        lp.Add("y\0K\0!" + cWydrukRaportuDobowego.getValue());
                        info += "Wydruk raportu dobowego na papier: " + cbGetText(cWydrukRaportuDobowego);
                    }
                }
                else if (taby.SelectedTab == tabWyswietlacze)
                {
                    
                    // The first and second display groups are built the same way but use different
                    // prefixes.
                    if (obiekt == czasW1)
                    {
                        lp.Add("x\0b\0A" + czasW1.getValue().ToString());
                        info += "Czas podświetlenia: " + czasW1.getValueX();
                    }
                    else if (obiekt == nPoziomPodswietlenia1)
                    {
                        // The backlight level sends the control's Text, with no numeric
                        // conversion.
                        lp.Add("x\0b\0C" + nPoziomPodswietlenia1.Text);
                        info += "Poziom podświetlenia: " + nPoziomPodswietlenia1.Text;
                    }
                    else if (obiekt == cZmiejszNaBaterii1)
                    {
                        lp.Add("x\0a\0 " + cZmiejszNaBaterii1.getValue());
                        info += "Zmniejsz podświetlenie, gdy na baterii: " + cbGetText(cZmiejszNaBaterii1);
                    }
                    else if (obiekt == czasW2)
                    {
                        // The second display's fields mirror the first display's, using the d and
                        // c groups in place of b and a.
                        lp.Add("x\0d\0A" + czasW2.getValue().ToString());
                        info += "Czas podświetlenia wyśw. klienta: " + czasW2.getValueX();
                    }
                    else if (obiekt == nPoziomPodswietlenia2)
                    {
                        lp.Add("x\0d\0C" + nPoziomPodswietlenia2.Text);
                        info += "Poziom podświetlenia wyśw. klienta: " + nPoziomPodswietlenia2.Text;
                    }
                    else if (obiekt == cZmnieszNaBaterii2)
                    {
                        lp.Add("x\0c\0 " + cZmnieszNaBaterii2.getValue());
                        info += "Zmniejsz podświetlenie wyśw. klineta, gdy na baterii: " + cbGetText(cZmnieszNaBaterii2);
                    }
                    else if (obiekt == cWygaszaczTekstowyZamiastImienin)
                    {
                        lp.Add("y\0a\02" + cWygaszaczTekstowyZamiastImienin.getValue());
                        info += "Wyg. tekstowy zamiast imienin: " + cbGetText(cWygaszaczTekstowyZamiastImienin);
                    }
                    else if (obiekt == tCzasDoWygaszacza)
                    {
                        // Sent via getValue() and described via getValueX(), the same pattern as
                        // the backlight time fields.
                        lp.Add("y\0c\0J" + tCzasDoWygaszacza.getValue().ToString());
                        info += "Czas do wyśw. wygaszacza po paragonie: " + tCzasDoWygaszacza.getValueX();
                    }
                }
                else if (taby.SelectedTab == tabLacznosc)
                {
                    if (obiekt == cBTOn)
                    {
                        lp.Add("x\0o\0!" + cBTOn.getValue());
                        info += "Moduł BT włączony: " + cbGetText(cBTOn);
                    }
                    else if (obiekt == mTrybMaster)
                    {
                        lp.Add("x\0o\0\"" + mTrybMaster.getValue());
                        info += "Moduł BT tryb Master: " + cbGetText(mTrybMaster);
                    }
                    else if (obiekt == tBTAdres)
                    {
                        // The address text is sent as typed; the online tab instead passes its
                        // Bluetooth address through getBTMac.
                        lp.Add("x\0p\0A" + tBTAdres.Text);
                        info += "Moduł BT adres: " + tBTAdres.Text;
                    }
                    else if (obiekt == tBTPin)
                    {
                        lp.Add("x\0p\0B" + tBTPin.Text);
                        info += "Moduł BT PIN: " + tBTPin.Text;
                    }
                    else if (obiekt == mBTProtokol)
                    {
                        // protokol() supplies both the sent value and the described one, and is
                        // called twice, once per string.
                        lp.Add("x\0p\0D" + protokol(mBTProtokol));
                        info += "Moduł BT protokół: " + protokol(mBTProtokol);
                    }
                    else if (obiekt == cWiFiOn)
                    {
                        lp.Add("x\0q\0!" + cWiFiOn.getValue());
                        info += "Moduł Wifi włączony: " + cbGetText(cWiFiOn);
                    }
                    else if (obiekt == mTrybSerwera)
                    {
                        lp.Add("x\0q\0\"" + mTrybSerwera.getValue());
                        info += "Moduł Wifi tryb serwera: " + cbGetText(mTrybSerwera);
                    }
                    else if (obiekt == mDHCPon)
                    {
                        lp.Add("x\0q\0#" + mDHCPon.getValue());
                        info += "Moduł Wifi DHCP włączone: " + cbGetText(mDHCPon);
                    }
                    else if (obiekt == tWifihaslo)
                    {
                        // The password is sent as typed and is also included verbatim in the
                        // description.
                        lp.Add("x\0r\0A" + tWifihaslo.Text);
                        info += "Moduł Wifi hasło: " + tWifihaslo.Text;
                    }
                    else if (obiekt == tWifiSSID)
                    {
                        lp.Add("x\0r\0B" + tWifiSSID.Text);
                        info += "Moduł Wifi SSID: " + tWifiSSID.Text;
                    }
                    else if (obiekt == mWiFiProtokol)
                    {
                        lp.Add("x\0r\0D" + protokol(mWiFiProtokol));
                        info += "Moduł Wifi protokół: " + protokol(mWiFiProtokol);
                    }
                    else if (obiekt == ipIP)
                    {
                        // IP-style fields are read through getText() rather than Text.
                        lp.Add("x\0r\0F" + ipIP.getText());
                        info += "Moduł Wifi IP: " + ipIP.getText();
                    }
                    else if (obiekt == ipMaska)
                    {
                        lp.Add("x\0r\0G" + ipMaska.getText());
                        info += "Moduł Wifi maska: " + ipMaska.getText();
                    }
                    else if (obiekt == ipBrama)
                    {
                        lp.Add("x\0r\0H" + ipBrama.getText());
                        info += "Moduł Wifi brama: " + ipBrama.getText();
                    }
                    else if (obiekt == ipDNS)
                    {
                        lp.Add("x\0r\0I" + ipDNS.getText());
                        info += "Moduł Wifi DNS: " + ipDNS.getText();
                    }
                    else if (obiekt == mPort)
                    {
                        // The port is sent as the control's text, with no numeric conversion here.
                        lp.Add("x\0r\0J" + mPort.Text);
                        info += "Moduł Wifi port: " + mPort.Text;
                    }
                    else if (obiekt == tSerwer)
                    {
                        lp.Add("x\0r\0K" + tSerwer.Text);
                        info += "Moduł Wifi serwer: " + tSerwer.Text;
                    }
                    else if (obiekt == mProtokolUSB)
                    {
                        lp.Add("x\0t\0D" + protokol(mProtokolUSB));
                        info += "Protokół USB: " + protokol(mProtokolUSB);
                    }
                    else if (obiekt == mProtokolRS)
                    {
                        lp.Add("x\0v\0D" + protokol(mProtokolRS));
                        info += "Protokół RS: " + protokol(mProtokolRS);
                    }
                    else if (obiekt == mPredkoscRS)
                    {
                        // The displayed speed text is sent verbatim.
                        lp.Add("x\0v\0E" + mPredkoscRS.Text);
                        info += "Prędkość RS: " + mPredkoscRS.Text;
                    }
                }
                else if (taby.SelectedTab == tabLacznoscOnline)
                {
                    if (obiekt == cOnlineWifiModulWifiWlaczony)
                    {
                        lp.Add("Z\0z\0A1\u001EBA" + cOnlineWifiModulWifiWlaczony.getValue());
                        info += "Online/moduł Wifi włączony: " + cbGetText(cOnlineWifiModulWifiWlaczony);
                    }
                    else if (obiekt == cOnlineWifiDHCPWlaczone)
                    {
                        lp.Add("Z\0z\0A1\u001EBB" + cOnlineWifiDHCPWlaczone.getValue());
                        info += "Online/moduł Wifi DHCP włączone: " + cbGetText(cOnlineWifiDHCPWlaczone);
                    }
                    else if (obiekt == tOnlineWifiPoleIP)
                    {
                        lp.Add("Z\0z\0A1\u001EBC" + tOnlineWifiPoleIP.getText());
                        info += "Online/moduł Wifi IP: " + tOnlineWifiPoleIP.getText();
                    }
                    else if (obiekt == tOnlineWifiPoleMaska)
                    {
                        lp.Add("Z\0z\0A1\u001EBD" + tOnlineWifiPoleMaska.getText());
                        info += "Online/moduł Wifi maska: " + tOnlineWifiPoleMaska.getText();
                    }
                    else if (obiekt == tOnlineWifiPoleBrama)
                    {
                        lp.Add("Z\0z\0A1\u001EBE" + tOnlineWifiPoleBrama.getText());
                        info += "Online/moduł Wifi brama: " + tOnlineWifiPoleBrama.getText();
                    }
                    else if (obiekt == tOnlineWifiPoleDNS1)
                    {
                        lp.Add("Z\0z\0A1\u001EBF" + tOnlineWifiPoleDNS1.getText());
                        info += "Online/moduł Wifi DNS1: " + tOnlineWifiPoleDNS1.getText();
                    }
                    else if (obiekt == tOnlineWifiPoleDNS2)
                    {
                        lp.Add("Z\0z\0A1\u001EBG" + tOnlineWifiPoleDNS2.getText());
                        info += "Online/moduł Wifi DNS2: " + tOnlineWifiPoleDNS2.getText();
                    }
                    else if (obiekt == nOnlineWifiNumerSieciWifi)
                    {
                        // The network number is the numeric Value converted with ToString, used
                        // for both strings.
                        lp.Add("Z\0z\0A1\u001EBH" + nOnlineWifiNumerSieciWifi.Value.ToString());
                        info += "Online/moduł Wifi numer sieci: " + nOnlineWifiNumerSieciWifi.Value.ToString();
                    }
                    else if (obiekt == cOnlineWifiMocNadawania)
                    {
                        // Transmit power follows the index-plus-one rule: index 0 sends "1".
                        lp.Add("Z\0z\0A1\u001EBI" + (cOnlineWifiMocNadawania.SelectedIndex + 1).ToString());
                        info += "Online/moduł Wifi moc nadawania: " + cOnlineWifiMocNadawania.Text;
                    }
                    else if (obiekt == cOnlineWifiTrybOszczedzaniaEnergii)
                    {
                        lp.Add("Z\0z\0A1\u001EBJ" + cOnlineWifiTrybOszczedzaniaEnergii.getValue());
                        info += "Online/moduł Wifi oszczędzanie energii: " + cbGetText(cOnlineWifiTrybOszczedzaniaEnergii);
                    }
                    else if (obiekt == cOnlineWifiBramaDomyslna)
                    {
                        lp.Add("Z\0z\0A1\u001EBK" + cOnlineWifiBramaDomyslna.getValue());
                        info += "Online/moduł Wifi brama domyślna: " + cbGetText(cOnlineWifiBramaDomyslna);
                    }
                    else if (obiekt == tOnlineWifiSSID1)
                    {
                        // The five SSID, password, encryption and WEP-key groups differ only in
                        // the digit after G, which follows the field's number 1 to 5. The two
                        // trailing characters stay the same within each group.
                        lp.Add("Z\0z\0A1\u001EG1\u001EHA" + tOnlineWifiSSID1.Text);
                        info += "Online/moduł Wifi SSID1: " + tOnlineWifiSSID1.Text;
                    }
                    else if (obiekt == tOnlineWifiSSID2)
                    {
                        lp.Add("Z\0z\0A1\u001EG2\u001EHA" + tOnlineWifiSSID2.Text);
                        info += "Online/moduł Wifi SSID2: " + tOnlineWifiSSID2.Text;
                    }
                    else if (obiekt == tOnlineWifiSSID3)
                    {
                        lp.Add("Z\0z\0A1\u001EG3\u001EHA" + tOnlineWifiSSID3.Text);
                        info += "Online/moduł Wifi SSID3: " + tOnlineWifiSSID3.Text;
                    }
                    else if (obiekt == tOnlineWifiSSID4)
                    {
                        lp.Add("Z\0z\0A1\u001EG4\u001EHA" + tOnlineWifiSSID4.Text);
                        info += "Online/moduł Wifi SSID4: " + tOnlineWifiSSID4.Text;
                    }
                    else if (obiekt == tOnlineWifiSSID5)
                    {
                        lp.Add("Z\0z\0A1\u001EG5\u001EHA" + tOnlineWifiSSID5.Text);
                        info += "Online/moduł Wifi SSID5: " + tOnlineWifiSSID5.Text;
                    }
                    else if (obiekt == tOnlineWifiHaslo1)
                    {
                        lp.Add("Z\0z\0A1\u001EG1\u001EHB" + tOnlineWifiHaslo1.Text);
                        info += "Online/moduł Wifi hasło SSID1: " + tOnlineWifiHaslo1.Text;
                    }
                    else if (obiekt == tOnlineWifiHaslo2)
                    {
                        lp.Add("Z\0z\0A1\u001EG2\u001EHB" + tOnlineWifiHaslo2.Text);
                        info += "Online/moduł Wifi hasło SSID2: " + tOnlineWifiHaslo2.Text;
                    }
                    else if (obiekt == tOnlineWifiHaslo3)
                    {
                        lp.Add("Z\0z\0A1\u001EG3\u001EHB" + tOnlineWifiHaslo3.Text);
                        info += "Online/moduł Wifi hasło SSID3: " + tOnlineWifiHaslo3.Text;
                    }
                    else if (obiekt == tOnlineWifiHaslo4)
                    {
                        lp.Add("Z\0z\0A1\u001EG4\u001EHB" + tOnlineWifiHaslo4.Text);
                        info += "Online/moduł Wifi hasło SSID4: " + tOnlineWifiHaslo4.Text;
                    }
                    else if (obiekt == tOnlineWifiHaslo5)
                    {
                        lp.Add("Z\0z\0A1\u001EG5\u001EHB" + tOnlineWifiHaslo5.Text);
                        info += "Online/moduł Wifi hasło SSID5: " + tOnlineWifiHaslo5.Text;
                    }
                    else if (obiekt == cOnlineWifiSzyfrowanie1)
                    {
                        // The encryption choice is sent as index plus one, so the first entry
                        // gives "1" and no selection gives "0".
                        lp.Add("Z\0z\0A1\u001EG1\u001EHC" + (cOnlineWifiSzyfrowanie1.SelectedIndex + 1).ToString());
                        info += "Online/moduł Wifi szyfrowanie SSID1: " + cOnlineWifiSzyfrowanie1.Text;
                    }
                    else if (obiekt == cOnlineWifiSzyfrowanie2)
                    {
                        lp.Add("Z\0z\0A1\u001EG2\u001EHC" + (cOnlineWifiSzyfrowanie2.SelectedIndex + 1).ToString());
                        info += "Online/moduł Wifi szyfrowanie SSID2: " + cOnlineWifiSzyfrowanie2.Text;
                    }
                    else if (obiekt == cOnlineWifiSzyfrowanie3)
                    {
                        lp.Add("Z\0z\0A1\u001EG3\u001EHC" + (cOnlineWifiSzyfrowanie3.SelectedIndex + 1).ToString());
                        info += "Online/moduł Wifi szyfrowanie SSID3: " + cOnlineWifiSzyfrowanie3.Text;
                    }
                    else if (obiekt == cOnlineWifiSzyfrowanie4)
                    {
                        lp.Add("Z\0z\0A1\u001EG4\u001EHC" + (cOnlineWifiSzyfrowanie4.SelectedIndex + 1).ToString());
                        info += "Online/moduł Wifi szyfrowanie SSID4: " + cOnlineWifiSzyfrowanie4.Text;
                    }
                    else if (obiekt == cOnlineWifiSzyfrowanie5)
                    {
                        lp.Add("Z\0z\0A1\u001EG5\u001EHC" + (cOnlineWifiSzyfrowanie5.SelectedIndex + 1).ToString());
                        info += "Online/moduł Wifi szyfrowanie SSID5: " + cOnlineWifiSzyfrowanie5.Text;
                    }
                    else if (obiekt == nOnlineWifiNumerKluczaWEP1)
                    {
                        // The numeric value is sent as text via ToString.
                        lp.Add("Z\0z\0A1\u001EG1\u001EHD" + nOnlineWifiNumerKluczaWEP1.Value.ToString());
                        info += "Online/moduł Wifi klucz WEP SSID1: " + nOnlineWifiNumerKluczaWEP1.Value.ToString();
                    }
                    else if (obiekt == nOnlineWifiNumerKluczaWEP2)
                    {
                        lp.Add("Z\0z\0A1\u001EG2\u001EHD" + nOnlineWifiNumerKluczaWEP2.Value.ToString());
                        info += "Online/moduł Wifi klucz WEP SSID2: " + nOnlineWifiNumerKluczaWEP2.Value.ToString();
                    }
                    else if (obiekt == nOnlineWifiNumerKluczaWEP3)
                    {
                        lp.Add("Z\0z\0A1\u001EG3\u001EHD" + nOnlineWifiNumerKluczaWEP3.Value.ToString());
                        info += "Online/moduł Wifi klucz WEP SSID3: " + nOnlineWifiNumerKluczaWEP3.Value.ToString();
                    }
                    else if (obiekt == nOnlineWifiNumerKluczaWEP4)
                    {
                        lp.Add("Z\0z\0A1\u001EG4\u001EHD" + nOnlineWifiNumerKluczaWEP4.Value.ToString());
                        info += "Online/moduł Wifi klucz WEP SSID4: " + nOnlineWifiNumerKluczaWEP4.Value.ToString();
                    }
                    else if (obiekt == nOnlineWifiNumerKluczaWEP5)
                    {
                        lp.Add("Z\0z\0A1\u001EG5\u001EHD" + nOnlineWifiNumerKluczaWEP5.Value.ToString());
                        info += "Online/moduł Wifi klucz WEP SSID5: " + nOnlineWifiNumerKluczaWEP5.Value.ToString();
                    }
                    else if (obiekt == cOnlineLANDHCPWlaczone)
                    {
                        // The LAN fields follow the same layout as the Wi-Fi ones, with E in place
                        // of B as the first code letter.
                        lp.Add("Z\0z\0A1\u001EEB" + cOnlineLANDHCPWlaczone.getValue());
                        info += "Online/LAN DHCP włączone: " + cbGetText(cOnlineLANDHCPWlaczone);
                    }
                    else if (obiekt == tOnlineLANIP)
                    {
                        lp.Add("Z\0z\0A1\u001EEC" + tOnlineLANIP.getText());
                        info += "Online/LAN IP: " + tOnlineLANIP.getText();
                    }
                    else if (obiekt == tOnlineLANMaska)
                    {
                        lp.Add("Z\0z\0A1\u001EED" + tOnlineLANMaska.getText());
                        info += "Online/LAN maska: " + tOnlineLANMaska.getText();
                    }
                    else if (obiekt == tOnlineLANBrama)
                    {
                        lp.Add("Z\0z\0A1\u001EEE" + tOnlineLANBrama.getText());
                        info += "Online/LAN brama: " + tOnlineLANBrama.getText();
                    }
                    else if (obiekt == tOnlineLANDNS1)
                    {
                        lp.Add("Z\0z\0A1\u001EEF" + tOnlineLANDNS1.getText());
                        info += "Online/LAN DNS1: " + tOnlineLANDNS1.getText();
                    }
                    else if (obiekt == tOnlineLANDNS2)
                    {
                        lp.Add("Z\0z\0A1\u001EEG" + tOnlineLANDNS2.getText());
                        info += "Online/LAN DNS2: " + tOnlineLANDNS2.getText();
                    }
                    else if (obiekt == cOnlineLANBramaDomyslna)
                    {
                        lp.Add("Z\0z\0A1\u001EEK" + cOnlineLANBramaDomyslna.getValue());
                        info += "Online/LAN brama domyślna: " + cbGetText(cOnlineLANBramaDomyslna);
                    }
                    else if (obiekt == cOnlineBTWlaczony)
                    {
                        lp.Add("Z\0z\0A1\u001ECA" + cOnlineBTWlaczony.getValue());
                        info += "Online/moduł BT włączony: " + cbGetText(cOnlineBTWlaczony);
                    }
                    else if (obiekt == tOnlinePINBT)
                    {
                        lp.Add("Z\0z\0A1\u001ECB" + tOnlinePINBT.Text);
                        info += "Online/moduł BT PIN: " + tOnlinePINBT.Text;
                    }
                    else if (obiekt == tOnlineAdresBT)
                    {
                        // The address text is passed through getBTMac separately for the command
                        // and for the description.
                        lp.Add("Z\0z\0A1\u001ECC" + getBTMac(tOnlineAdresBT.Text));
                        info += "Online/moduł BT adres: " + getBTMac(tOnlineAdresBT.Text);
                    }
                    else if (obiekt == cOnlineModemWlaczony)
                    {
                        lp.Add("Z\0z\0A1\u001EDA" + cOnlineModemWlaczony.getValue());
                        info += "Online/modem włączony: " + cbGetText(cOnlineModemWlaczony);
                    }
                    else if (obiekt == tOnlineModemPIN)
                    {
                        lp.Add("Z\0z\0A1\u001EDB" + tOnlineModemPIN.Text);
                        info += "Online/modem PIN: " + tOnlineModemPIN.Text;
                    }
                    else if (obiekt == tOnlineModemAPN)
                    {
                        lp.Add("Z\0z\0A1\u001EDC" + tOnlineModemAPN.Text);
                        info += "Online/modem APN: " + tOnlineModemAPN.Text;
                    }
                    else if (obiekt == tOnlineModemLogin)
                    {
                        lp.Add("Z\0z\0A1\u001EDD" + tOnlineModemLogin.Text);
                        info += "Online/modem login: " + tOnlineModemLogin.Text;
                    }
                    else if (obiekt == tOnlineModemHaslo)
                    {
                        lp.Add("Z\0z\0A1\u001EDE" + tOnlineModemHaslo.Text);
                        info += "Online/modem hasło: " + tOnlineModemHaslo.Text;
                    }
                    else if (obiekt == cOnlineRSPredkosc)
                    {
                        // The speed is taken from the combo text, not its index.
                        lp.Add("Z\0z\0A1\u001EFB" + cOnlineRSPredkosc.Text);
                        info += "Online/RS prędkość: " + cOnlineRSPredkosc.Text;
                    }
                    else if (obiekt == cOnlineRSParzystosc)
                    {
                        // Parity sends the raw zero-based index, while the stop-bit count in the
                        // next branch sends its displayed text.
                        lp.Add("Z\0z\0A1\u001EFC" + cOnlineRSParzystosc.SelectedIndex.ToString());
                        info += "Online/RS parzystość: " + cOnlineRSParzystosc.Text;
                    }
                    else if (obiekt == cOnlineRSLiczbaBitowStopu)
                    {
                        lp.Add("Z\0z\0A1\u001EFE" + cOnlineRSLiczbaBitowStopu.Text);
                        info += "Online/RS liczba bitów stopu: " + cOnlineRSLiczbaBitowStopu.Text;
                    }
                    else if (obiekt == tOnlineRNDISIP)
                    {
                        lp.Add("Z\0z\0A1\u001EIC" + tOnlineRNDISIP.getText());
                        info += "Online/RNDIS IP: " + tOnlineRNDISIP.getText();
                    }
                    else if (obiekt == tOnlineRNDISMaska)
                    {
                        lp.Add("Z\0z\0A1\u001EID" + tOnlineRNDISMaska.getText());
                        info += "Online/RNDIS maska: " + tOnlineRNDISMaska.getText();
                    }
                    else if (obiekt == tOnlineRNDISBrama)
                    {
                        lp.Add("Z\0z\0A1\u001EIE" + tOnlineRNDISBrama.getText());
                        info += "Online/RNDIS brama: " + tOnlineRNDISBrama.getText();
                    }
                    else if (obiekt == tOnlineRNDISDNS1)
                    {
                        lp.Add("Z\0z\0A1\u001EIF" + tOnlineRNDISDNS1.getText());
                        info += "Online/RNDIS DNS1: " + tOnlineRNDISDNS1.getText();
                    }
                    else if (obiekt == tOnlineRNDISDNS2)
                    {
                        lp.Add("Z\0z\0A1\u001EIG" + tOnlineRNDISDNS2.getText());
                        info += "Online/RNDIS DNS2: " + tOnlineRNDISDNS2.getText();
                    }
                    else if (obiekt == cOnlineTabRNDISBramaDomyslna)
                    {
                        lp.Add("Z\0z\0A1\u001EIK" + cOnlineTabRNDISBramaDomyslna.getValue());
                        info += "Online/RNDIS brama domyślna: " + cbGetText(cOnlineTabRNDISBramaDomyslna);
                    }
                    else if (obiekt == cRNDISEthWłączony)
                    {
                        lp.Add("Z\0z\0A1\u001EIA" + cRNDISEthWłączony.getValue());
                        info += "Online/RNDIS ethrent włączony: " + cbGetText(cRNDISEthWłączony);
                    }
                }
                else if (taby.SelectedTab == tabUstawieniaInterfejsuDlaUslugOnline)
                {
                }
                else if (taby.SelectedTab == tabPrzeglad)
                {
                    if (obiekt == mDrukujPrzelicznik)
                    {
                        lp.Add("z\0a\0!" + mDrukujPrzelicznik.getValue());
                        info += "Drukuj przelicznik: " + cbGetText(mDrukujPrzelicznik);
                    }
                    else if (obiekt == nPrzelicznik)
                    {
                        // Each '.' is replaced by ',' in the sent value only; the description
                        // keeps the original text. For example, "4.25" is sent as "4,25".
                        lp.Add("z\0b\0D" + nPrzelicznik.Text.Replace('.', ','));
                        info += "Przelicznik: " + nPrzelicznik.Text;
                    }
                    else if (obiekt == tNazwaWalutyDoPrzelicznika)
                    {
                        lp.Add("z\0b\0K" + tNazwaWalutyDoPrzelicznika.Text);
                        info += "Nazwa przelicznika: " + tNazwaWalutyDoPrzelicznika.Text;
                    }
                }
                else if (taby.SelectedTab == tabKomunikacja)
                {
                    if (obiekt == cStronaKodowaOnline)
                    {
                        // stronaKodowa() is called twice, once for the command and once for the
                        // description.
                        lp.Add("x\0w\0A" + stronaKodowa(cStronaKodowaOnline));
                        info += "Strona kodowa: " + stronaKodowa(cStronaKodowaOnline);
                    }
                    else if (obiekt == cTimeoutAktywnyOnline)
                    {
                        lp.Add("x\0x\0 " + cTimeoutAktywnyOnline.getValue());
                        info += "Timeout aktywny: " + cbGetText(cTimeoutAktywnyOnline);
                    }
                    else if (obiekt == nTimeoutOnline)
                    {
                        // The timeout is the control's text, so its formatting is passed through
                        // unchanged.
                        lp.Add("x\0y\0A" + nTimeoutOnline.Text);
                        info += "Wartość timeoutu: " + nTimeoutOnline.Text;
                    }
                    else if (obiekt == cSkroconaObslugaRozkazuZY)
                    {
                        // The remaining entries on this tab use the same prefix family as the
                        // system-tab checkboxes, told apart by the final character.
                        lp.Add("y\0a\06" + cSkroconaObslugaRozkazuZY.getValue());
                        info += "Skrócona obsługa rozkazu $y: " + cbGetText(cSkroconaObslugaRozkazuZY);
                    }
                    else if (obiekt == cStawkiZS)
                    {
                        lp.Add("y\0a\08" + cStawkiZS.getValue());
                        info += "Stawki #S z dwoma miejscami po przecinku: " + cbGetText(cStawkiZS);
                    }
                    else if (obiekt == cOptymalizacjaParagonu)
                    {
                    }
                    else if (obiekt == cCP852wb)
                    {
                        lp.Add("y\0a\09" + cCP852wb.getValue());
                        info += "Optymalizacja paragonu: " + cbGetText(cCP852wb);
                    }
                    else if (obiekt == cUsunFormePlatnoscizZB)
                    {
                        lp.Add("y\0a\0:" + cUsunFormePlatnoscizZB.getValue());
                        info += "Optymalizacja paragonu: " + cbGetText(cUsunFormePlatnoscizZB);
                    }
                }
                else if (taby.SelectedTab == tabeParagon)
                {
                    // For these three settings the description uses getValue() rather than
                    // cbGetText, so the summary shows the same raw value that is sent.
                    if (obiekt == cEParagonDrukujKodQR)
                    {
                        lp.Add("z\0a\01" + cEParagonDrukujKodQR.getValue());
                        info += "Drukuj kod QR: " + cEParagonDrukujKodQR.getValue();
                    }
                    else if (obiekt == cEParagonDrukujLinkDoEparagonu)
                    {
                        // The prefix ends in '/', an ordinary character here.
                        lp.Add("z\0a\0/" + cEParagonDrukujLinkDoEparagonu.getValue());
                        info += "Drukuj link do eParagonu: " + cEParagonDrukujLinkDoEparagonu.getValue();
                    }
                    else if (obiekt == cEParagonWysylajParagonDOSerweraPoWystawieniu)
                    {
                        lp.Add("z\0a\0." + cEParagonWysylajParagonDOSerweraPoWystawieniu.getValue());
                        info += "Wysyłaj paragon do serwera po wystawieniu: " + cEParagonWysylajParagonDOSerweraPoWystawieniu.getValue();
                    }
                }

                // From here the two modes split: button mode stores the prepared data, send mode
                // talks to the device. If no branch matched, lp is empty and is still passed on.
                if (utworzPrzycisk)
                {
                    // The list holds, in this order, the integer 3, the command list and the
                    // description. Positions are the only thing telling these items apart inside
                    // the List<object>, so reordering them changes what dodajPrzycisk receives at
                    // each index.
                    lista.Add(3);
                    lista.Add(lp);
                    lista.Add(info);

                    dodajPrzycisk(lista);
                }
                else
                {
                    // zapisUstawien receives the whole list, and its boolean result decides which
                    // dialog appears.
                    if( comm.zapisUstawien(lp) )
                    {
                        // The success dialog is optional and depends on the potwierdzajZapis flag
                        // in MainWnd.ustawienia; a failure is reported in every case.
                        if (MainWnd.ustawienia.potwierdzajZapis)
                            new info(this, "Dane zostały zapisane prawidłowo", 0).ShowDialog();
                    }
                    else
                    {
                        // The error text comes from comm.textBledu, read after the failed call.
                        new blad(this, comm.textBledu).ShowDialog();
                    }
                }

            }
            finally
            {
                // Restores the saved background on every exit from the try, including the
                // not-connected and disabled returns and any exception. In button mode the color
                // was never changed, so this writes back the same value.
                obiekt.BackColor = kolor;
            }
        }
    }
}
