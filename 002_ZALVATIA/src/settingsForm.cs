/*
 * A settings window built on the Okno base form. The constructor first creates the designer
 * controls and then works on them: it sets the window opacity from the shared MainWnd.ustawienia
 * object, puts the five per-network Wi-Fi control sets into parallel arrays, gives each timeSetter
 * a reference to the form, and sends the MouseUp events of twenty-four group boxes to one handler.
 * Two check-box handlers switch the Enabled state of the controls that depend on each box, so a
 * group can only be edited while its box is checked. Every control is created inside
 * InitializeComponent, so no other code may use a control field before that call.
 */
using System;
using System.Windows.Forms;
using System.Collections.Generic;
using Newtonsoft.Json;
using Ionic.Zip;

namespace ZALVATIA {
    public partial class settingsForm : Okno {
        /// <summary>
        /// The values 30, 31 and 29 are the ASCII record separator, unit separator and group
        /// separator control characters. Being const, they are fixed when the code is compiled.
        /// </summary>
        const char RS = (char)30;
        const char US = (char)31;
        const char GS = (char)29;
        /// <summary>
        /// This is a wildcard pattern of the form file dialogs use. It is a plain instance field
        /// rather than a const, so it can be changed for each form instance.
        /// </summary>
        string settingsExt = "*.stf";
        /// <summary>
        /// Zero is kept apart from the per-tab values that follow, so it can never be confused with
        /// a single tab's number.
        /// </summary>
        const int wszystkieZakladki = 0;
        /// <summary>
        /// The tab identifiers run from 1 to 8 with no gaps or duplicates. A new tab needs a new
        /// unused value, or two tabs would share one identifier.
        /// </summary>
        const int zakladkaSystemowe = 1;
        const int zakladkaWyswietlacze = 2;
        const int zakladkaLacznosc = 3;
        const int zakladkaLacznoscOnline = 4;
        const int zakladkaUslugiLacznosciOnline = 5;
        const int zakladkaPrzegladIWaluta = 6;
        const int zakladkaKomunikacja = 7;
        const int zakladkaEParagon = 8;

        /// <summary>
        /// The list starts empty and is created as the field is initialised, so it is never null
        /// when the constructor body runs.
        /// </summary>
        List<String> ustawienia = new List<string>();
        /// <summary>
        /// As a bool field with no initialiser, it starts as false for each new form.
        /// </summary>
        bool klawiszSPEC;
        /// <summary>
        /// This is a dotted-quad address written with every octet padded to three zero digits. It
        /// is fifteen characters long, the widest form an IPv4 address takes in this layout.
        /// </summary>
        const string pustyIP = "000.000.000.000";
        /// <summary>
        /// This is one of four parallel arrays: SSID boxes, password boxes, encryption combos and
        /// WEP key-number spinners. The same index refers to the same network in all four. All four
        /// stay null until the constructor fills them.
        /// </summary>
        TextBoxEx [] nazwySieciWifi;
        TextBoxEx [] haslaSieciWifi;
        mComboBox [] trybySzyfrowania;
        mNumericUpDown [] numeryKluczyWIfi;
        Control obiektWywolujacyMenu;
        /// <summary>
        /// Unlike most other fields, this one starts as true rather than its default.
        /// </summary>
        Boolean elementUp = true;

        /// <summary>
        /// This is the container the Windows Forms designer pattern uses for components that are
        /// not controls. The control fields below are all assigned by InitializeComponent.
        /// </summary>
        System.ComponentModel.IContainer components;
        blButton pOdczytZDrukarki;
        blButton pZapisDoDrukarki;
        blButton pOdczytZPliku;
        blButton pZapisDoPliku;
        blButton pZamknij;
        TabPage tabLacznosc;
        GroupBox grupaWifi;
        mCheckBox cWiFiOn;
        mCheckBox mWifiObecne;
        TextBoxEx tWifihaslo;
        mLabel lHasloWifi;
        GroupBox grupaBT;
        mCheckBox cBTOn;
        mCheckBox mBTObecny;
        TextBoxEx tBTPin;
        mLabel mLabel25;
        TextBoxEx tBTAdres;
        mLabel mLabel27;
        TabPage tabSystemowe;
        mTabControl taby;
        TabPage tabPrzeglad;
        ToolTip toolTip1;
        TextBoxEx tSerwer;
        mLabel lTrybSerwera;
        mNumericUpDown mPort;
        mLabel mLabel36;
        mLabel mLabel35;
        mLabel mLabel34;
        mLabel mLabel32;
        mLabel mLabel31;
        mComboBox mWiFiProtokol;
        mLabel mLabel29;
        TextBoxEx tWifiSSID;
        mLabel lIdentyfikatorSSID;
        mCheckBox mDHCPon;
        mCheckBox mTrybSerwera;
        mComboBox mBTProtokol;
        mLabel mLabel23;
        poleIP ipIP;
        poleIP ipMaska;
        mComboBox mProtokolUSB;
        mLabel mLabel38;
        poleIP ipDNS;
        poleIP ipBrama;
        mLabel mLabel41;
        mComboBox mPredkoscRS;
        mLabel mLabel40;
        mComboBox mProtokolRS;
        mLabel mLabel39;
        mCheckBox cAutoKopia;
        mComboBox mSilaWydruku;
        mLabel mLabel26;
        mLabel mLabel30;
        mComboBox nNumerGrafiki;
        GroupBox groupBox2;
        timeSetter tAutoPwrKbBlock;
        timeSetter tAutoAccKbBlock;
        mLabel mLabel14;
        mCheckBox cAutoKbZasBlock1;
        mLabel mLabel13;
        mCheckBox cAutoKbAccBlock1;
        GroupBox groupBox7;
        mLabel mLabel15;
        timeSetter tAutoPwrOff;
        timeSetter tAutoAccOff;
        mLabel mLabel16;
        mCheckBox cAutoOff;
        GroupBox groupBox6;
        mCheckBox cDzwiekSlabejBaterii;
        mCheckBox cDzwiekPotwierdzenia;
        mCheckBox cDzwiekBledow;
        mCheckBox cDzwiekKlawiszy;
        GroupBox gNastepnyPrzeglad;
        mCheckBox cZapisPrzeglad;
        mLabel mLabel7;
        mLabel mLabel6;
        mLabel mLabel5;
        mLabel mLabel4;
        TextBoxEx tTekstDoWydrukowania2;
        TextBoxEx tTekstDoWydrukowania3;
        TextBoxEx tTekstDoWydrukowania4;
        TextBoxEx tTekstDoWydrukowania1;
        mLabel mLabel3;
        TextBoxEx tTekstDoWyswietlenia;
        mLabel mLabel2;
        DateTimePicker dataPrzegladu;
        mLabel mLabel17;
        GroupBox gZmianaWaluty;
        mCheckBox cZapiszdatePrzejscia;
        DateTimePicker dataPrzejscia;
        mLabel mLabel33;
        TextBoxEx tNazwaWaluty;
        mLabel mLabel1;
        mCheckBox mRSObecny;
        mCheckBox mUSBObecne;
        mCheckBox mDrukujPodatkiINetto;
        mLabel mLabel8;
        mLabel mLabel9;
        mNumericUpDown nQRScale;
        mLabel mLabel10;
        mNumericUpDown nPrzelicznik;
        mCheckBox mDrukujPrzelicznik;
        TabPage tabWyswietlacze;
        mComboBox mRozliczenieRabatu;
        mLabel mLabel20;
        GroupBox grupaKolory;
        Label labelP;
        Panel pKolorPodsumy;
        Label label5;
        Panel pKolorCeny;
        Label label4;
        Panel pKolorWartoscxCena;
        Label label3;
        Panel pKolorPozycjiSprzedazy;
        Label label2;
        Panel pKolorTla;
        Label label1;
        Panel pKolorLinii;
        GroupBox gWyswietlaczKlienta;
        mLabel mLabel22;
        mNumericUpDown nPoziomPodswietlenia2;
        timeSetter czasW2;
        mLabel mLabel18;
        GroupBox gRodzajWygaszacza;
        mRadioButton rWygaszaczTekst;
        mRadioButton rWygaszaczZegar;
        mRadioButton rWygaszaczBrak;
        mLabel mLabel12;
        mCheckBox cZmnieszNaBaterii2;
        GroupBox groupBox8;
        GroupBox gRodzajWygaszacza1;
        mRadioButton rWygaszaczZGrafika;
        mRadioButton rWygaszaczZZegar;
        mRadioButton rWygaszaczZBrak;
        mLabel mLabel43;
        timeSetter czasW1;
        GroupBox gKolorystyka;
        mRadioButton rKolor2;
        mRadioButton rKolor1;
        mLabel mLabel44;
        mNumericUpDown nPoziomPodswietlenia1;
        mLabel mLabel45;
        mCheckBox cZmiejszNaBaterii1;
        mCheckBox cDrukujPotwierdzenia;
        mCheckBox cPrzypominajOMiesiecznym;
        mCheckBox cPrzypominajODobowym;
        Panel pKolorSumy;
        blButton pPobierz;
        mCheckBox mTrybMaster;
        mCheckBox mTrybParagonuFaktury;
        mComboBox mTrybObcinacza;
        mLabel lTrybObcinacza;
        mLabel lProcent;
        mLabel lGlosnoscDzwiekow;
        mNumericUpDown nGlosnoscDzwiekow;
        TextBoxEx tHasloWejsciaDoMenu;
        mLabel lHasloWejsciaDoMenu;
        mLabel lNumerGrafikiWStopce;
        mComboBox nNumerGrafikiWStopce;
        mRadioButton rWygaszaczGrafika;
        mRadioButton rWygaszaczZTekst;
        mCheckBox cWygaszaczTekstowyZamiastImienin;
        timeSetter tCzasDoWygaszacza;
        mLabel lCzasDowygaszacza;
        mCheckBox cDlasOdsylajPelnyNumerUnikatowy;
        blButton bZapiszUstawienZBiezacejZakladki;
        mLabel lPowiekszenieGrafiki;
        mComboBox mPowiekszenieGrafiki;
        mCheckBox cSzybkiWydruk;
        TabPage tabLacznoscOnline;
        mTabControl tabyOnline;
        TabPage tabOnlineWifi;
        mCheckBox cOnlineWifiTrybOszczedzaniaEnergii;
        mComboBox cOnlineWifiMocNadawania;
        mLabel mLabel55;
        poleIP tOnlineWifiPoleDNS2;
        mLabel mLabel52;
        blButton bOnlineWifiPobierzUstawienia;
        poleIP tOnlineWifiPoleDNS1;
        poleIP tOnlineWifiPoleBrama;
        poleIP tOnlineWifiPoleMaska;
        poleIP tOnlineWifiPoleIP;
        mLabel mLabel37;
        mLabel mLabel46;
        mLabel mLabel47;
        mLabel mLabel48;
        mCheckBox cOnlineWifiDHCPWlaczone;
        mCheckBox cOnlineWifiTrybSerwera;
        mCheckBox cOnlineWifiModulWifiWlaczony;
        mCheckBox cOnlineWifiModulWifiObecny;
        TabPage tabOnlineEthernet;
        TabPage tabOnlineBT;
        mCheckBox cOnlineBTWlaczony;
        TextBoxEx tOnlinePINBT;
        mLabel mLabel19;
        MaskedTextBox tOnlineAdresBT;
        mLabel mLabel21;
        TabPage tabOnlineModem;
        TabPage tabOnlineRS;
        poleIP tOnlineLANDNS2;
        mLabel mLabel61;
        blButton bOnlineLANPobierzUstawienia;
        poleIP tOnlineLANDNS1;
        poleIP tOnlineLANBrama;
        poleIP tOnlineLANMaska;
        poleIP tOnlineLANIP;
        mLabel mLabel62;
        mLabel mLabel63;
        mLabel mLabel64;
        mLabel mLabel65;
        mCheckBox cOnlineLANDHCPWlaczone;
        mCheckBox cOnlineBTObecny;
        TextBoxEx tOnlineModemHaslo;
        mLabel mLabel60;
        TextBoxEx tOnlineModemLogin;
        mLabel mLabel59;
        TextBoxEx tOnlineModemAPN;
        mCheckBox cOnlineModemObecny;
        mCheckBox cOnlineModemWlaczony;
        TextBoxEx tOnlineModemPIN;
        mLabel mLabel57;
        mLabel mLabel58;
        mComboBox cOnlineRSPredkosc;
        mLabel mLabel68;
        mComboBox cOnlineRSLiczbaBitowStopu;
        mLabel mLabel71;
        mComboBox cOnlineRSParzystosc;
        mLabel mLabel69;
        mCheckBox cOnlineWifiBramaDomyslna;
        mNumericUpDown nOnlineWifiNumerSieciWifi;
        mLabel mLabel72;
        mCheckBox cOnlineLANBramaDomyslna;
        mTabControl tabySieciWifi;
        TabPage tabSiec1;
        mNumericUpDown nOnlineWifiNumerKluczaWEP1;
        mLabel mLabel54;
        mComboBox cOnlineWifiSzyfrowanie1;
        mLabel mLabel53;
        TextBoxEx tOnlineWifiSSID1;
        mLabel mLabel50;
        TextBoxEx tOnlineWifiHaslo1;
        mLabel mLabel51;
        TabPage tabSiec2;
        mNumericUpDown nOnlineWifiNumerKluczaWEP2;
        mLabel mLabel24;
        mComboBox cOnlineWifiSzyfrowanie2;
        mLabel mLabel28;
        TextBoxEx tOnlineWifiSSID2;
        mLabel mLabel49;
        TextBoxEx tOnlineWifiHaslo2;
        mLabel mLabel73;
        TabPage tabSiec3;
        mNumericUpDown nOnlineWifiNumerKluczaWEP3;
        mLabel mLabel74;
        mComboBox cOnlineWifiSzyfrowanie3;
        mLabel mLabel75;
        TextBoxEx tOnlineWifiSSID3;
        mLabel mLabel76;
        TextBoxEx tOnlineWifiHaslo3;
        mLabel mLabel77;
        TabPage tabSiec4;
        mNumericUpDown nOnlineWifiNumerKluczaWEP4;
        mLabel mLabel78;
        mComboBox cOnlineWifiSzyfrowanie4;
        mLabel mLabel79;
        TextBoxEx tOnlineWifiSSID4;
        mLabel mLabel80;
        TextBoxEx tOnlineWifiHaslo4;
        mLabel mLabel81;
        TabPage tabSiec5;
        mNumericUpDown nOnlineWifiNumerKluczaWEP5;
        mLabel mLabel82;
        mComboBox cOnlineWifiSzyfrowanie5;
        mLabel mLabel83;
        TextBoxEx tOnlineWifiSSID5;
        mLabel mLabel84;
        TextBoxEx tOnlineWifiHaslo5;
        mLabel mLabel85;
        TabPage tabUstawieniaInterfejsuDlaUslugOnline;
        mTabControl tabyInterfejsy;
        TabPage tabSocket;
        mTabControl tabySocket;
        TabPage tabPort1;
        TabPage tabPort2;
        TabPage tabPort3;
        TabPage tabBluetooth;
        TabPage tabSerial;
        GroupBox grupaSerialMonitoring;
        TextBoxEx tSerialMonitoringPrefix;
        mLabel mLabel67;
        mLabel mLabel66;
        GroupBox grupaSerialTunelowanie;
        mCheckBox cSerialTunelowanieSzyfrowanie;
        mCheckBox cSerialTunelowanieTrybSerwera;
        TextBoxEx tSerialTunelowanieNazwaHosta;
        mLabel mLabel56;
        mNumericUpDown nSerialTunelowaniePortTCP;
        mLabel mLabel11;
        GroupBox grupaSerialProtokol;
        mRadioButton rSerialProtokolThermal;
        mRadioButton rSerialProtokolSTX;
        mRadioButton rSerialProtokolElzab;
        TabPage tabUSB;
        GroupBox grupaUSBProtokol;
        mRadioButton rUSBProtokolThermal;
        mRadioButton rUSBProtokolSTX;
        mRadioButton rUSBProtokolELzab;
        mComboBox cSerialMonitoringStronaKodowa;
        mLabel mLabel87;
        TextBoxEx tSerialMonitoringSufix;
        mLabel mLabel86;
        mCheckBox cSerialMonitoringNiefiskalne;
        mCheckBox cSerialMonitoringParagonyIFaktury;
        mCheckBox cSerialMonitoringWszystkie;
        GroupBox grupaSerialUsluga;
        mRadioButton rSerialUslugaMonitoring;
        mRadioButton rSerialUslugaTunelowanie;
        mRadioButton rSerialUslugaProtokol;
        GroupBox grupaSocket1Monitoring;
        mCheckBox cSocket1MonitoringTypNiefiskalne;
        mCheckBox cSocket1MonitoringTypParagonyIFaktury;
        mCheckBox cSocket1MonitoringTypWszystkie;
        mComboBox cSocket1MonitoringStronaKodowa;
        mLabel mLabel88;
        TextBoxEx tSocket1MonitoringTypSufix;
        mLabel mLabel89;
        TextBoxEx tSocket1MonitoringPrefix;
        mLabel mLabel90;
        mLabel mLabel91;
        GroupBox grupaSocket1Protokol;
        mRadioButton rSocket1ProtokolThermal;
        mRadioButton rSocket1ProtokolSTX;
        mRadioButton rSocket1ProtokolElzab;
        GroupBox grupaSocket1Usluga;
        mRadioButton rSocket1UslugaBrak;
        mRadioButton rSocket1UslugaMonitoring;
        mRadioButton rSocket1UslugaTunelowanie;
        mRadioButton rSocket1UslugaProtokol;
        GroupBox grupaProtokolBT;
        mRadioButton rBTProtokolThermal;
        mRadioButton rBTProtokolSTX;
        mRadioButton rBTProtokolElzab;
        GroupBox grupaSocket2Monitoring;
        mCheckBox cSocket2MonitoringTypNiefiskalne;
        mCheckBox cSocket2MonitoringTypParagonyIFaktury;
        mCheckBox cSocket2MonitoringTypWszystkie;
        mComboBox cSocket2MonitoringStronaKodowa;
        mLabel mLabel94;
        TextBoxEx tSocket2MonitoringTypSufix;
        mLabel mLabel95;
        TextBoxEx tSocket2MonitoringPrefix;
        mLabel mLabel96;
        mLabel mLabel97;
        GroupBox grupaSocket2Usluga;
        mRadioButton rSocket2UslugaBrak;
        mRadioButton rSocket2UslugaMonitoring;
        mRadioButton rSocket2UslugaTunelowanie;
        mRadioButton rSocket2UslugaProtokol;
        GroupBox grupaSocket3Monitoring;
        mCheckBox cSocket3MonitoringTypNiefiskalne;
        mCheckBox cSocket3MonitoringTypParagonyIFaktury;
        mCheckBox cSocket3MonitoringTypWszystkie;
        mComboBox cSocket3MonitoringStronaKodowa;
        mLabel mLabel100;
        TextBoxEx tSocket3MonitoringTypSufix;
        mLabel mLabel101;
        TextBoxEx tSocket3MonitoringPrefix;
        mLabel mLabel102;
        mLabel mLabel103;
        GroupBox grupaSocket3Usluga;
        mRadioButton rSocket3UslugaBrak;
        mRadioButton rSocket3UslugaMonitoring;
        mRadioButton rSocket3UslugaTunelowanie;
        mRadioButton rSocket3UslugaProtokol;
        TextBoxEx tNazwaWalutyDoPrzelicznika;
        mLabel lNazwaWalutyDoprzelicznika;
        mCheckBox cWydrukRaportuDobowego;
        TabPage tabKomunikacja;
        mLabel mLabel92;
        mNumericUpDown nTimeoutOnline;
        mLabel mLabel93;
        mCheckBox cTimeoutAktywnyOnline;
        mComboBox cStronaKodowaOnline;
        mLabel mLabel98;
        ContextMenuStrip menuDodajDoPulpitu;
        ToolStripMenuItem dodajDoPulpituToolStripMenuItem;
        TabPage tabOnlineRNDIS;
        mCheckBox cOnlineTabRNDISBramaDomyslna;
        poleIP tOnlineRNDISDNS2;
        mLabel mLabel42;
        blButton bOnlineRNDISPobierzUstawienia;
        poleIP tOnlineRNDISDNS1;
        poleIP tOnlineRNDISBrama;
        poleIP tOnlineRNDISMaska;
        poleIP tOnlineRNDISIP;
        mLabel mLabel70;
        mLabel mLabel99;
        mLabel mLabel104;
        mLabel mLabel105;
        blButton bUstawieniaFabryczne;
        mLabel lUwagaRNDIS;
        mCheckBox cRNDISEthWłączony;
        mCheckBox cSkroconaObslugaRozkazuZY;
        mCheckBox cStawkiZS;
        mLabel mLabel107;
        mLabel mLabel106;
        TextBox tWersjaProtokoluThermal;
        TextBox tNazwaProtokołuThermal;
        GroupBox gProtokol;
        mCheckBox cOptymalizacjaParagonu;
        mCheckBox cCP852wb;
        mCheckBox cUsunFormePlatnoscizZB;
        mCheckBox cOptymalizacjaNaglowka;
        mCheckBox cIgnorujWysylanieLinii;
        TabPage tabeParagon;
        mCheckBox cEParagonDrukujLinkDoEparagonu;
        mCheckBox cEParagonDrukujKodQR;
        mCheckBox cSocket1TrybSerwera;
        TextBoxEx tSocket1AdresSerwera;
        mLabel lSocket1Serwer;
        mNumericUpDown nSocket1NumerPortu;
        mLabel mLabel109;
        mCheckBox cSocket1Szyfrowanie;
        GroupBox grupaSocket2Protokol;
        mCheckBox cSocket2Szyfrowanie;
        mCheckBox cSocket2TrybSerwera;
        TextBoxEx tSocket2AdresSerwera;
        mLabel lSocket2Serwer;
        mNumericUpDown nSocket2NumerPortu;
        mLabel mLabel110;
        mRadioButton rSocket2ProtokolThermal;
        mRadioButton rSocket2ProtokolSTX;
        mRadioButton rSocket2ProtokolElzab;
        GroupBox grupaSocket3Protokol;
        mCheckBox cSocket3Szyfrowanie;
        mCheckBox cSocket3TrybSerwera;
        TextBoxEx tSocket3AdresSerwera;
        mLabel lSocket3Serwer;
        mNumericUpDown nSocket3NumerPortu;
        mLabel mLabel112;
        mRadioButton rSocket3ProtokolThermal;
        mRadioButton rSocket3ProtokolSTX;
        mRadioButton rSocket3ProtokolElzab;
        mCheckBox cEParagonWysylajParagonDOSerweraPoWystawieniu;

        /// <summary>
        /// The four false flags and the title string are passed straight to the Okno base
        /// constructor. Their meaning is defined there.
        /// </summary>
        public settingsForm(Okno owner) : base("Ustawienia", false, false, false, false) {
            // This must stay the first statement. Every control field is null until this call
            // creates it, and each later line dereferences one of them.
            InitializeComponent();
            // The owner is cast to Form and assigned, so the window is tied to the calling window.
            // The opacity setting is cast to double because Form.Opacity is a double fraction,
            // where 1.0 is fully opaque; a stored value of 0.9 would show the window at ninety
            // percent opacity.
            Owner = (Form)owner; Opacity = (double)MainWnd.ustawienia.nieprzezroczystosc;
            // Index 1 selects the second entry in the combo. A ComboBox throws
            // ArgumentOutOfRangeException if it holds fewer than two items, so the designer must
            // add at least two.
            mSilaWydruku.SelectedIndex = 1;
            // Array position 0 holds the control whose name ends in 1, and so on up to position 4
            // for network 5. Code can then walk the networks with a loop index from 0 to 4 instead
            // of naming each control.
            nazwySieciWifi = new TextBoxEx[5];
            nazwySieciWifi[0] = tOnlineWifiSSID1;
            nazwySieciWifi[1] = tOnlineWifiSSID2;
            nazwySieciWifi[2] = tOnlineWifiSSID3;
            nazwySieciWifi[3] = tOnlineWifiSSID4;
            nazwySieciWifi[4] = tOnlineWifiSSID5;
            // The password boxes use the same 0 to 4 ordering as the SSID array, so
            // haslaSieciWifi[i] always belongs to the same network as nazwySieciWifi[i].
            haslaSieciWifi = new TextBoxEx[5];
            haslaSieciWifi[0] = tOnlineWifiHaslo1;
            haslaSieciWifi[1] = tOnlineWifiHaslo2;
            haslaSieciWifi[2] = tOnlineWifiHaslo3;
            haslaSieciWifi[3] = tOnlineWifiHaslo4;
            haslaSieciWifi[4] = tOnlineWifiHaslo5;
            // The encryption combos follow the same per-network index as the SSID and password
            // arrays.
            trybySzyfrowania = new mComboBox[5];
            trybySzyfrowania[0] = cOnlineWifiSzyfrowanie1;
            trybySzyfrowania[1] = cOnlineWifiSzyfrowanie2;
            trybySzyfrowania[2] = cOnlineWifiSzyfrowanie3;
            trybySzyfrowania[3] = cOnlineWifiSzyfrowanie4;
            trybySzyfrowania[4] = cOnlineWifiSzyfrowanie5;
            // The WEP key-number spinners complete the fourth parallel array. A sixth network
            // would need a sixth control in all four arrays and a larger size for each.
            numeryKluczyWIfi = new mNumericUpDown[5];
            numeryKluczyWIfi[0] = nOnlineWifiNumerKluczaWEP1;
            numeryKluczyWIfi[1] = nOnlineWifiNumerKluczaWEP2;
            numeryKluczyWIfi[2] = nOnlineWifiNumerKluczaWEP3;
            numeryKluczyWIfi[3] = nOnlineWifiNumerKluczaWEP4;
            numeryKluczyWIfi[4] = nOnlineWifiNumerKluczaWEP5;
            // Each of the seven timeSetter controls is given this form through setRodzic. This can
            // only happen here, after InitializeComponent, because the timeSetter fields do not
            // exist before that.
            tAutoAccKbBlock.setRodzic(this);
            tAutoPwrOff.setRodzic(this);
            tAutoAccOff.setRodzic(this);
            tAutoPwrKbBlock.setRodzic(this);
            czasW1.setRodzic(this);
            czasW2.setRodzic(this);
            tCzasDoWygaszacza.setRodzic(this);
            // Twenty-four group boxes are subscribed to the single grupaMouseUp handler, so one
            // method handles a mouse-up inside any of them. The += operator adds a subscription,
            // so running these lines a second time on the same form would make the handler fire
            // twice for each click.
            gKolorystyka.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            gRodzajWygaszacza.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            gRodzajWygaszacza1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaKolory.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaBT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaWifi.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaSocket1Usluga.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaSocket1Protokol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaSocket1Monitoring.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaSocket2Usluga.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaSocket2Protokol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaSocket2Monitoring.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaSocket3Usluga.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaSocket3Protokol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaSocket3Monitoring.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaProtokolBT.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaSerialUsluga.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaSerialTunelowanie.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaSerialProtokol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaSerialMonitoring.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            grupaUSBProtokol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            gNastepnyPrzeglad.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            gZmianaWaluty.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            gProtokol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            // The context menu uses the shared renderer MainWnd.mr, so it is drawn the same way as
            // other menus that use that renderer. The assignment only has effect if MainWnd.mr
            // already exists when this form is built.
            menuDodajDoPulpitu.Renderer = MainWnd.mr;
        }

        /// <summary>
        /// Closing goes through the base form's zamknij method, not Form.Close, so the button
        /// follows the same closing path as the rest of the window.
        /// </summary>
        private void pZamknij_Click(object sender, EventArgs e) {
            zamknij();
        }

        /// <summary>
        /// This runs only when the check state changes. The controls' initial Enabled values
        /// therefore come from the designer until the user first toggles the box.
        /// </summary>
        private void cZapisPrzeglad_CheckedChanged(object sender, EventArgs e) {
            // This is a chained assignment. The comparison on the far right is evaluated once, and
            // that one bool is written into all thirteen Enabled properties: the date picker, the
            // display text box, four print text boxes and seven labels. Only CheckState.Checked
            // gives true, so an Indeterminate box disables the group just as Unchecked does. For
            // example, clearing the box turns all thirteen controls grey at the same moment.
            dataPrzegladu.Enabled = mLabel17.Enabled =
            mLabel2.Enabled = tTekstDoWyswietlenia.Enabled = mLabel3.Enabled =
            mLabel4.Enabled = mLabel5.Enabled = mLabel6.Enabled = mLabel7.Enabled =
            tTekstDoWydrukowania1.Enabled = tTekstDoWydrukowania2.Enabled =
            tTekstDoWydrukowania3.Enabled = tTekstDoWydrukowania4.Enabled = cZapisPrzeglad.CheckState == CheckState.Checked;
        }

        /// <summary>
        /// This handler is attached to CheckStateChanged rather than CheckedChanged. It therefore
        /// also fires on changes to or from Indeterminate, which CheckedChanged can miss when the
        /// Checked value stays the same.
        /// </summary>
        private void cZapiszdatePrzejscia_CheckStateChanged(object sender, EventArgs e) {
            // The same single comparison sets four controls: two labels, the currency-name box and
            // the date picker. An Indeterminate box counts as off, so those four are disabled in
            // that state as well.
            mLabel1.Enabled = mLabel33.Enabled = tNazwaWaluty.Enabled = dataPrzejscia.Enabled = cZapiszdatePrzejscia.CheckState == CheckState.Checked;
        }
    }
}
