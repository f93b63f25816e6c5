/*
 * Continues the settingsForm layout: file and printer buttons, and the communication and system
 * tabs.
 */
using System;
using System.Windows.Forms;

namespace ZALVATIA
{
    public partial class settingsForm : Okno
    {
        void InitializeComponentPart2()
        {
            System.Windows.Forms.Label label16 = new System.Windows.Forms.Label();

            label16.AutoSize = true;
            label16.Location = new System.Drawing.Point(69, 243);
            label16.Name = "label6";
            label16.Size = new System.Drawing.Size(58, 13);
            label16.TabIndex = 13;
            label16.Text = "Kolor sumy";

            //
            // pOdczytZDrukarki
            //
            this.pOdczytZDrukarki.AutoSize = true;
            this.pOdczytZDrukarki.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.pOdczytZDrukarki.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pOdczytZDrukarki.ForeColor = System.Drawing.Color.Yellow;
            this.pOdczytZDrukarki.Location = new System.Drawing.Point(196, 546);
            this.pOdczytZDrukarki.Name = "pOdczytZDrukarki";
            this.pOdczytZDrukarki.Size = new System.Drawing.Size(200, 32);
            this.pOdczytZDrukarki.TabIndex = 101;
            this.pOdczytZDrukarki.Text = "&Odczyt z drukarki wszystkich ustawień";
            this.pOdczytZDrukarki.UseVisualStyleBackColor = false;
            this.pOdczytZDrukarki.Click += new System.EventHandler(this.pOdczytZDrukarki_Click);
            // 
            // pZapisDoDrukarki
            // 
            this.pZapisDoDrukarki.AutoSize = true;
            this.pZapisDoDrukarki.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.pZapisDoDrukarki.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pZapisDoDrukarki.ForeColor = System.Drawing.Color.Yellow;
            this.pZapisDoDrukarki.Location = new System.Drawing.Point(196, 582);
            this.pZapisDoDrukarki.Name = "pZapisDoDrukarki";
            this.pZapisDoDrukarki.Size = new System.Drawing.Size(200, 30);
            this.pZapisDoDrukarki.TabIndex = 102;
            this.pZapisDoDrukarki.Text = "&Zapis do drukarki wszystkich ustawień";
            this.pZapisDoDrukarki.UseVisualStyleBackColor = false;
            this.pZapisDoDrukarki.Click += new System.EventHandler(this.pZapisDoDrukarki_Click);
            // 
            // pOdczytZPliku
            // 
            this.pOdczytZPliku.AutoSize = true;
            this.pOdczytZPliku.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.pOdczytZPliku.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pOdczytZPliku.ForeColor = System.Drawing.Color.Yellow;
            this.pOdczytZPliku.Location = new System.Drawing.Point(35, 546);
            this.pOdczytZPliku.Name = "pOdczytZPliku";
            this.pOdczytZPliku.Size = new System.Drawing.Size(116, 30);
            this.pOdczytZPliku.TabIndex = 103;
            this.pOdczytZPliku.Text = "Odczyt z &pliku";
            this.pOdczytZPliku.UseVisualStyleBackColor = false;
            this.pOdczytZPliku.Click += new System.EventHandler(this.pOdczytZPliku_Click);
            // 
            // pZapisDoPliku
            // 
            this.pZapisDoPliku.AutoSize = true;
            this.pZapisDoPliku.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.pZapisDoPliku.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pZapisDoPliku.ForeColor = System.Drawing.Color.Yellow;
            this.pZapisDoPliku.Location = new System.Drawing.Point(35, 582);
            this.pZapisDoPliku.Name = "pZapisDoPliku";
            this.pZapisDoPliku.Size = new System.Drawing.Size(116, 32);
            this.pZapisDoPliku.TabIndex = 104;
            this.pZapisDoPliku.Text = "Zapis &do pliku";
            this.pZapisDoPliku.UseVisualStyleBackColor = false;
            this.pZapisDoPliku.Click += new System.EventHandler(this.pZapisDoPliku_Click);
            // 
            // pZamknij
            // 
            this.pZamknij.AutoSize = true;
            this.pZamknij.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.pZamknij.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.pZamknij.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pZamknij.ForeColor = System.Drawing.Color.Yellow;
            this.pZamknij.Location = new System.Drawing.Point(729, 546);
            this.pZamknij.Name = "pZamknij";
            this.pZamknij.Size = new System.Drawing.Size(119, 32);
            this.pZamknij.TabIndex = 110;
            this.pZamknij.Text = "Z&amknij";
            this.pZamknij.UseVisualStyleBackColor = false;
            this.pZamknij.Click += new System.EventHandler(this.pZamknij_Click);
            // 
            // tabLacznosc
            // 
            this.tabLacznosc.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.tabLacznosc.Controls.Add(this.mRSObecny);
            this.tabLacznosc.Controls.Add(this.mUSBObecne);
            this.tabLacznosc.Controls.Add(this.mLabel41);
            this.tabLacznosc.Controls.Add(this.mPredkoscRS);
            this.tabLacznosc.Controls.Add(this.mLabel40);
            this.tabLacznosc.Controls.Add(this.mProtokolRS);
            this.tabLacznosc.Controls.Add(this.mLabel39);
            this.tabLacznosc.Controls.Add(this.mProtokolUSB);
            this.tabLacznosc.Controls.Add(this.mLabel38);
            this.tabLacznosc.Controls.Add(this.grupaWifi);
            this.tabLacznosc.Controls.Add(this.grupaBT);
            this.tabLacznosc.Location = new System.Drawing.Point(4, 55);
            this.tabLacznosc.Name = "tabLacznosc";
            this.tabLacznosc.Size = new System.Drawing.Size(874, 461);
            this.tabLacznosc.TabIndex = 3;
            this.tabLacznosc.Text = "Ustawienia łączności";
            // 
            // mRSObecny
            // 
            this.mRSObecny.AutoCheck = false;
            this.mRSObecny.AutoSize = true;
            this.mRSObecny.Checked = true;
            this.mRSObecny.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mRSObecny.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mRSObecny.ForeColor = System.Drawing.Color.Yellow;
            this.mRSObecny.Location = new System.Drawing.Point(257, 305);
            this.mRSObecny.Name = "mRSObecny";
            this.mRSObecny.Size = new System.Drawing.Size(102, 20);
            this.mRSObecny.TabIndex = 10;
            this.mRSObecny.Tag = "xhi ";
            this.mRSObecny.Text = "RS obecny";
            this.mRSObecny.UseVisualStyleBackColor = true;
            this.mRSObecny.CheckedChanged += new System.EventHandler(this.mRSObecny_CheckedChanged);
            // 
            // mUSBObecne
            // 
            this.mUSBObecne.AutoCheck = false;
            this.mUSBObecne.AutoSize = true;
            this.mUSBObecne.Checked = true;
            this.mUSBObecne.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mUSBObecne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mUSBObecne.ForeColor = System.Drawing.Color.Yellow;
            this.mUSBObecne.Location = new System.Drawing.Point(257, 279);
            this.mUSBObecne.Name = "mUSBObecne";
            this.mUSBObecne.Size = new System.Drawing.Size(113, 20);
            this.mUSBObecne.TabIndex = 9;
            this.mUSBObecne.Tag = "xhi ";
            this.mUSBObecne.Text = "USB obecne";
            this.mUSBObecne.UseVisualStyleBackColor = true;
            this.mUSBObecne.CheckedChanged += new System.EventHandler(this.mUSBObecne_CheckedChanged);
            // 
            // mLabel41
            // 
            this.mLabel41.AutoSize = true;
            this.mLabel41.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel41.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel41.Location = new System.Drawing.Point(27, 369);
            this.mLabel41.Name = "mLabel41";
            this.mLabel41.Size = new System.Drawing.Size(73, 16);
            this.mLabel41.TabIndex = 19;
            this.mLabel41.Text = "Prędkość";
            // 
            // mPredkoscRS
            // 
            this.mPredkoscRS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mPredkoscRS.BackColor = System.Drawing.Color.Black;
            this.mPredkoscRS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mPredkoscRS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mPredkoscRS.ForeColor = System.Drawing.Color.Yellow;
            this.mPredkoscRS.FormattingEnabled = true;
            this.mPredkoscRS.ItemHeight = 16;
            this.mPredkoscRS.Items.AddRange(new object[] {
            "9600",
            "19200",
            "28800",
            "38400",
            "57600",
            "115200"});
            this.mPredkoscRS.Location = new System.Drawing.Point(163, 366);
            this.mPredkoscRS.Name = "mPredkoscRS";
            this.mPredkoscRS.Size = new System.Drawing.Size(121, 24);
            this.mPredkoscRS.TabIndex = 5;
            this.mPredkoscRS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel40
            // 
            this.mLabel40.AutoSize = true;
            this.mLabel40.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel40.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel40.Location = new System.Drawing.Point(27, 343);
            this.mLabel40.Name = "mLabel40";
            this.mLabel40.Size = new System.Drawing.Size(68, 16);
            this.mLabel40.TabIndex = 17;
            this.mLabel40.Text = "Protokół";
            // 
            // mProtokolRS
            // 
            this.mProtokolRS.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mProtokolRS.BackColor = System.Drawing.Color.Black;
            this.mProtokolRS.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mProtokolRS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mProtokolRS.ForeColor = System.Drawing.Color.Yellow;
            this.mProtokolRS.FormattingEnabled = true;
            this.mProtokolRS.ItemHeight = 16;
            this.mProtokolRS.Items.AddRange(new object[] {
            "ELZAB",
            "ELZABSTX"});
            this.mProtokolRS.Location = new System.Drawing.Point(163, 340);
            this.mProtokolRS.Name = "mProtokolRS";
            this.mProtokolRS.Size = new System.Drawing.Size(121, 24);
            this.mProtokolRS.TabIndex = 4;
            this.mProtokolRS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel39
            // 
            this.mLabel39.AutoSize = true;
            this.mLabel39.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel39.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel39.Location = new System.Drawing.Point(21, 311);
            this.mLabel39.Name = "mLabel39";
            this.mLabel39.Size = new System.Drawing.Size(109, 16);
            this.mLabel39.TabIndex = 15;
            this.mLabel39.Text = "Transmisja RS";
            // 
            // mProtokolUSB
            // 
            this.mProtokolUSB.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mProtokolUSB.BackColor = System.Drawing.Color.Black;
            this.mProtokolUSB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mProtokolUSB.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mProtokolUSB.ForeColor = System.Drawing.Color.Yellow;
            this.mProtokolUSB.FormattingEnabled = true;
            this.mProtokolUSB.ItemHeight = 16;
            this.mProtokolUSB.Items.AddRange(new object[] {
            "ELZAB",
            "ELZABSTX"});
            this.mProtokolUSB.Location = new System.Drawing.Point(70, 279);
            this.mProtokolUSB.Name = "mProtokolUSB";
            this.mProtokolUSB.Size = new System.Drawing.Size(121, 24);
            this.mProtokolUSB.TabIndex = 3;
            this.mProtokolUSB.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel38
            // 
            this.mLabel38.AutoSize = true;
            this.mLabel38.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel38.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel38.Location = new System.Drawing.Point(21, 255);
            this.mLabel38.Name = "mLabel38";
            this.mLabel38.Size = new System.Drawing.Size(199, 16);
            this.mLabel38.TabIndex = 8;
            this.mLabel38.Text = "Protokół dla transmisji USB";
            // 
            // grupaWifi
            // 
            this.grupaWifi.Controls.Add(this.pPobierz);
            this.grupaWifi.Controls.Add(this.ipDNS);
            this.grupaWifi.Controls.Add(this.ipBrama);
            this.grupaWifi.Controls.Add(this.ipMaska);
            this.grupaWifi.Controls.Add(this.ipIP);
            this.grupaWifi.Controls.Add(this.tSerwer);
            this.grupaWifi.Controls.Add(this.lTrybSerwera);
            this.grupaWifi.Controls.Add(this.mPort);
            this.grupaWifi.Controls.Add(this.mLabel36);
            this.grupaWifi.Controls.Add(this.mLabel35);
            this.grupaWifi.Controls.Add(this.mLabel34);
            this.grupaWifi.Controls.Add(this.mLabel32);
            this.grupaWifi.Controls.Add(this.mLabel31);
            this.grupaWifi.Controls.Add(this.mWiFiProtokol);
            this.grupaWifi.Controls.Add(this.mLabel29);
            this.grupaWifi.Controls.Add(this.tWifiSSID);
            this.grupaWifi.Controls.Add(this.lIdentyfikatorSSID);
            this.grupaWifi.Controls.Add(this.mDHCPon);
            this.grupaWifi.Controls.Add(this.mTrybSerwera);
            this.grupaWifi.Controls.Add(this.cWiFiOn);
            this.grupaWifi.Controls.Add(this.mWifiObecne);
            this.grupaWifi.Controls.Add(this.tWifihaslo);
            this.grupaWifi.Controls.Add(this.lHasloWifi);
            this.grupaWifi.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grupaWifi.ForeColor = System.Drawing.Color.Yellow;
            this.grupaWifi.Location = new System.Drawing.Point(383, 3);
            this.grupaWifi.Name = "grupaWifi";
            this.grupaWifi.Size = new System.Drawing.Size(432, 392);
            this.grupaWifi.TabIndex = 2;
            this.grupaWifi.TabStop = false;
            this.grupaWifi.Text = "Wi-fi/LAN";
            // 
            // pPobierz
            // 
            this.pPobierz.AutoSize = true;
            this.pPobierz.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.pPobierz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.pPobierz.ForeColor = System.Drawing.Color.Yellow;
            this.pPobierz.Location = new System.Drawing.Point(279, 224);
            this.pPobierz.Name = "pPobierz";
            this.pPobierz.Size = new System.Drawing.Size(128, 38);
            this.pPobierz.TabIndex = 31;
            this.pPobierz.Text = "Pobierz &ustawienia\r\ntego komputera";
            this.pPobierz.UseVisualStyleBackColor = false;
            this.pPobierz.Click += new System.EventHandler(this.pPobierz_Click);
            // 
            // ipDNS
            // 
            this.ipDNS.AsciiOnly = true;
            this.ipDNS.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.ipDNS.Location = new System.Drawing.Point(124, 288);
            this.ipDNS.Mask = pustyIP;
            this.ipDNS.Name = "ipDNS";
            this.ipDNS.Size = new System.Drawing.Size(131, 20);
            this.ipDNS.TabIndex = 28;
            this.ipDNS.Text = "000000000000";
            this.ipDNS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // ipBrama
            // 
            this.ipBrama.AsciiOnly = true;
            this.ipBrama.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.ipBrama.Location = new System.Drawing.Point(124, 265);
            this.ipBrama.Mask = pustyIP;
            this.ipBrama.Name = "ipBrama";
            this.ipBrama.Size = new System.Drawing.Size(131, 20);
            this.ipBrama.TabIndex = 27;
            this.ipBrama.Text = "000000000000";
            this.ipBrama.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // ipMaska
            // 
            this.ipMaska.AsciiOnly = true;
            this.ipMaska.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.ipMaska.Location = new System.Drawing.Point(124, 238);
            this.ipMaska.Mask = pustyIP;
            this.ipMaska.Name = "ipMaska";
            this.ipMaska.Size = new System.Drawing.Size(131, 20);
            this.ipMaska.TabIndex = 26;
            this.ipMaska.Text = "000000000000";
            this.ipMaska.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // ipIP
            // 
            this.ipIP.AsciiOnly = true;
            this.ipIP.InsertKeyMode = System.Windows.Forms.InsertKeyMode.Overwrite;
            this.ipIP.Location = new System.Drawing.Point(124, 210);
            this.ipIP.Mask = pustyIP;
            this.ipIP.Name = "ipIP";
            this.ipIP.Size = new System.Drawing.Size(131, 20);
            this.ipIP.TabIndex = 25;
            this.ipIP.Text = "000000000000";
            this.ipIP.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tSerwer
            // 
            this.tSerwer.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tSerwer.Enabled = false;
            this.tSerwer.Location = new System.Drawing.Point(67, 366);
            this.tSerwer.MaxLength = 63;
            this.tSerwer.Name = "tSerwer";
            this.tSerwer.Size = new System.Drawing.Size(310, 20);
            this.tSerwer.TabIndex = 30;
            this.tSerwer.Tag = "xhrA";
            this.tSerwer.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // lTrybSerwera
            // 
            this.lTrybSerwera.AutoSize = true;
            this.lTrybSerwera.Enabled = false;
            this.lTrybSerwera.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lTrybSerwera.ForeColor = System.Drawing.Color.Yellow;
            this.lTrybSerwera.Location = new System.Drawing.Point(21, 349);
            this.lTrybSerwera.Name = "lTrybSerwera";
            this.lTrybSerwera.Size = new System.Drawing.Size(155, 16);
            this.lTrybSerwera.TabIndex = 23;
            this.lTrybSerwera.Text = "Serwer (IP lub nazwa)";
            // 
            // mPort
            // 
            this.mPort.BackColor = System.Drawing.Color.Black;
            this.mPort.ForeColor = System.Drawing.Color.Yellow;
            this.mPort.Location = new System.Drawing.Point(98, 316);
            this.mPort.Maximum = new decimal(new int[] {
            65534,
            0,
            0,
            0});
            this.mPort.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.mPort.Name = "mPort";
            this.mPort.Size = new System.Drawing.Size(75, 20);
            this.mPort.TabIndex = 29;
            this.mPort.Value = new decimal(new int[] {
            1001,
            0,
            0,
            0});
            this.mPort.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel36
            // 
            this.mLabel36.AutoSize = true;
            this.mLabel36.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel36.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel36.Location = new System.Drawing.Point(21, 320);
            this.mLabel36.Name = "mLabel36";
            this.mLabel36.Size = new System.Drawing.Size(35, 16);
            this.mLabel36.TabIndex = 21;
            this.mLabel36.Text = "Port";
            // 
            // mLabel35
            // 
            this.mLabel35.AutoSize = true;
            this.mLabel35.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel35.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel35.Location = new System.Drawing.Point(20, 292);
            this.mLabel35.Name = "mLabel35";
            this.mLabel35.Size = new System.Drawing.Size(39, 16);
            this.mLabel35.TabIndex = 20;
            this.mLabel35.Text = "DNS";
            // 
            // mLabel34
            // 
            this.mLabel34.AutoSize = true;
            this.mLabel34.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel34.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel34.Location = new System.Drawing.Point(19, 216);
            this.mLabel34.Name = "mLabel34";
            this.mLabel34.Size = new System.Drawing.Size(21, 16);
            this.mLabel34.TabIndex = 19;
            this.mLabel34.Text = "IP";
            // 
            // mLabel32
            // 
            this.mLabel32.AutoSize = true;
            this.mLabel32.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel32.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel32.Location = new System.Drawing.Point(19, 265);
            this.mLabel32.Name = "mLabel32";
            this.mLabel32.Size = new System.Drawing.Size(52, 16);
            this.mLabel32.TabIndex = 18;
            this.mLabel32.Text = "Brama";
            // 
            // mLabel31
            // 
            this.mLabel31.AutoSize = true;
            this.mLabel31.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel31.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel31.Location = new System.Drawing.Point(19, 238);
            this.mLabel31.Name = "mLabel31";
            this.mLabel31.Size = new System.Drawing.Size(53, 16);
            this.mLabel31.TabIndex = 17;
            this.mLabel31.Text = "Maska";
            // 
            // mWiFiProtokol
            // 
            this.mWiFiProtokol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mWiFiProtokol.BackColor = System.Drawing.Color.Black;
            this.mWiFiProtokol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mWiFiProtokol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mWiFiProtokol.ForeColor = System.Drawing.Color.Yellow;
            this.mWiFiProtokol.FormattingEnabled = true;
            this.mWiFiProtokol.ItemHeight = 16;
            this.mWiFiProtokol.Items.AddRange(new object[] {
            "ELZAB",
            "ELZABSTX"});
            this.mWiFiProtokol.Location = new System.Drawing.Point(147, 176);
            this.mWiFiProtokol.Name = "mWiFiProtokol";
            this.mWiFiProtokol.Size = new System.Drawing.Size(121, 24);
            this.mWiFiProtokol.TabIndex = 18;
            this.mWiFiProtokol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel29
            // 
            this.mLabel29.AutoSize = true;
            this.mLabel29.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel29.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel29.Location = new System.Drawing.Point(15, 184);
            this.mLabel29.Name = "mLabel29";
            this.mLabel29.Size = new System.Drawing.Size(68, 16);
            this.mLabel29.TabIndex = 10;
            this.mLabel29.Text = "Protokół";
            // 
            // tWifiSSID
            // 
            this.tWifiSSID.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tWifiSSID.Location = new System.Drawing.Point(81, 127);
            this.tWifiSSID.MaxLength = 32;
            this.tWifiSSID.Name = "tWifiSSID";
            this.tWifiSSID.Size = new System.Drawing.Size(326, 20);
            this.tWifiSSID.TabIndex = 16;
            this.tWifiSSID.Tag = "xhrA";
            this.tWifiSSID.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // lIdentyfikatorSSID
            // 
            this.lIdentyfikatorSSID.AutoSize = true;
            this.lIdentyfikatorSSID.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lIdentyfikatorSSID.ForeColor = System.Drawing.Color.Yellow;
            this.lIdentyfikatorSSID.Location = new System.Drawing.Point(23, 108);
            this.lIdentyfikatorSSID.Name = "lIdentyfikatorSSID";
            this.lIdentyfikatorSSID.Size = new System.Drawing.Size(131, 16);
            this.lIdentyfikatorSSID.TabIndex = 15;
            this.lIdentyfikatorSSID.Text = "Identyfikator SSID";
            // 
            // mDHCPon
            // 
            this.mDHCPon.AutoSize = true;
            this.mDHCPon.Checked = true;
            this.mDHCPon.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mDHCPon.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mDHCPon.ForeColor = System.Drawing.Color.Yellow;
            this.mDHCPon.Location = new System.Drawing.Point(18, 85);
            this.mDHCPon.Margin = new System.Windows.Forms.Padding(0);
            this.mDHCPon.Name = "mDHCPon";
            this.mDHCPon.Size = new System.Drawing.Size(139, 20);
            this.mDHCPon.TabIndex = 14;
            this.mDHCPon.Tag = "xhq!";
            this.mDHCPon.Text = "DHCP włączone";
            this.mDHCPon.UseVisualStyleBackColor = true;
            this.mDHCPon.CheckedChanged += new System.EventHandler(this.mDHCPon_CheckedChanged);
            this.mDHCPon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mTrybSerwera
            // 
            this.mTrybSerwera.AutoSize = true;
            this.mTrybSerwera.Checked = true;
            this.mTrybSerwera.CheckState = System.Windows.Forms.CheckState.Checked;
            this.mTrybSerwera.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mTrybSerwera.ForeColor = System.Drawing.Color.Yellow;
            this.mTrybSerwera.Location = new System.Drawing.Point(18, 65);
            this.mTrybSerwera.Margin = new System.Windows.Forms.Padding(0);
            this.mTrybSerwera.Name = "mTrybSerwera";
            this.mTrybSerwera.Size = new System.Drawing.Size(117, 20);
            this.mTrybSerwera.TabIndex = 13;
            this.mTrybSerwera.Tag = "xhq!";
            this.mTrybSerwera.Text = "Tryb serwera";
            this.mTrybSerwera.UseVisualStyleBackColor = true;
            this.mTrybSerwera.CheckedChanged += new System.EventHandler(this.mTrybSerwera_CheckedChanged);
            this.mTrybSerwera.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cWiFiOn
            // 
            this.cWiFiOn.AutoSize = true;
            this.cWiFiOn.Checked = true;
            this.cWiFiOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cWiFiOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cWiFiOn.ForeColor = System.Drawing.Color.Yellow;
            this.cWiFiOn.Location = new System.Drawing.Point(18, 39);
            this.cWiFiOn.Margin = new System.Windows.Forms.Padding(0);
            this.cWiFiOn.Name = "cWiFiOn";
            this.cWiFiOn.Size = new System.Drawing.Size(181, 20);
            this.cWiFiOn.TabIndex = 11;
            this.cWiFiOn.Tag = "xhq!";
            this.cWiFiOn.Text = "Moduł Wi-Fi włączony";
            this.cWiFiOn.UseVisualStyleBackColor = true;
            this.cWiFiOn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mWifiObecne
            // 
            this.mWifiObecne.AutoCheck = false;
            this.mWifiObecne.AutoSize = true;
            this.mWifiObecne.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mWifiObecne.ForeColor = System.Drawing.Color.Yellow;
            this.mWifiObecne.Location = new System.Drawing.Point(6, 19);
            this.mWifiObecne.Name = "mWifiObecne";
            this.mWifiObecne.Size = new System.Drawing.Size(200, 20);
            this.mWifiObecne.TabIndex = 10;
            this.mWifiObecne.Tag = "xhq ";
            this.mWifiObecne.Text = "Moduł Wi-Fi/LAN obecny";
            this.mWifiObecne.UseVisualStyleBackColor = true;
            // 
            // tWifihaslo
            // 
            this.tWifihaslo.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tWifihaslo.Location = new System.Drawing.Point(81, 150);
            this.tWifihaslo.MaxLength = 40;
            this.tWifihaslo.Name = "tWifihaslo";
            this.tWifihaslo.Size = new System.Drawing.Size(326, 20);
            this.tWifihaslo.TabIndex = 17;
            this.tWifihaslo.Tag = "xhrA";
            this.tWifihaslo.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // lHasloWifi
            // 
            this.lHasloWifi.AutoSize = true;
            this.lHasloWifi.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lHasloWifi.ForeColor = System.Drawing.Color.Yellow;
            this.lHasloWifi.Location = new System.Drawing.Point(23, 150);
            this.lHasloWifi.Name = "lHasloWifi";
            this.lHasloWifi.Size = new System.Drawing.Size(51, 16);
            this.lHasloWifi.TabIndex = 7;
            this.lHasloWifi.Text = "Hasło";
            // 
            // grupaBT
            // 
            this.grupaBT.Controls.Add(this.mTrybMaster);
            this.grupaBT.Controls.Add(this.mBTProtokol);
            this.grupaBT.Controls.Add(this.mLabel23);
            this.grupaBT.Controls.Add(this.cBTOn);
            this.grupaBT.Controls.Add(this.mBTObecny);
            this.grupaBT.Controls.Add(this.tBTPin);
            this.grupaBT.Controls.Add(this.mLabel25);
            this.grupaBT.Controls.Add(this.tBTAdres);
            this.grupaBT.Controls.Add(this.mLabel27);
            this.grupaBT.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.grupaBT.ForeColor = System.Drawing.Color.Yellow;
            this.grupaBT.Location = new System.Drawing.Point(30, 3);
            this.grupaBT.Name = "grupaBT";
            this.grupaBT.Size = new System.Drawing.Size(303, 249);
            this.grupaBT.TabIndex = 1;
            this.grupaBT.TabStop = false;
            this.grupaBT.Text = "BlueTooth";
            // 
            // mTrybMaster
            // 
            this.mTrybMaster.AutoSize = true;
            this.mTrybMaster.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mTrybMaster.ForeColor = System.Drawing.Color.Yellow;
            this.mTrybMaster.Location = new System.Drawing.Point(32, 181);
            this.mTrybMaster.Name = "mTrybMaster";
            this.mTrybMaster.Size = new System.Drawing.Size(109, 20);
            this.mTrybMaster.TabIndex = 11;
            this.mTrybMaster.Text = "Tryb Master";
            this.mTrybMaster.UseVisualStyleBackColor = true;
            this.mTrybMaster.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mBTProtokol
            // 
            this.mBTProtokol.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mBTProtokol.BackColor = System.Drawing.Color.Black;
            this.mBTProtokol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mBTProtokol.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mBTProtokol.ForeColor = System.Drawing.Color.Yellow;
            this.mBTProtokol.FormattingEnabled = true;
            this.mBTProtokol.ItemHeight = 16;
            this.mBTProtokol.Items.AddRange(new object[] {
            "ELZAB",
            "ELZABSTX"});
            this.mBTProtokol.Location = new System.Drawing.Point(112, 210);
            this.mBTProtokol.Name = "mBTProtokol";
            this.mBTProtokol.Size = new System.Drawing.Size(121, 24);
            this.mBTProtokol.TabIndex = 10;
            this.mBTProtokol.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel23
            // 
            this.mLabel23.AutoSize = true;
            this.mLabel23.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel23.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel23.Location = new System.Drawing.Point(17, 210);
            this.mLabel23.Name = "mLabel23";
            this.mLabel23.Size = new System.Drawing.Size(68, 16);
            this.mLabel23.TabIndex = 8;
            this.mLabel23.Text = "Protokół";
            // 
            // cBTOn
            // 
            this.cBTOn.AutoSize = true;
            this.cBTOn.Checked = true;
            this.cBTOn.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cBTOn.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cBTOn.ForeColor = System.Drawing.Color.Yellow;
            this.cBTOn.Location = new System.Drawing.Point(33, 39);
            this.cBTOn.Name = "cBTOn";
            this.cBTOn.Size = new System.Drawing.Size(165, 20);
            this.cBTOn.TabIndex = 7;
            this.cBTOn.Tag = "xho!";
            this.cBTOn.Text = "Moduł BT włączony";
            this.cBTOn.UseVisualStyleBackColor = true;
            this.cBTOn.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mBTObecny
            // 
            this.mBTObecny.AutoCheck = false;
            this.mBTObecny.AutoSize = true;
            this.mBTObecny.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mBTObecny.ForeColor = System.Drawing.Color.Yellow;
            this.mBTObecny.Location = new System.Drawing.Point(18, 19);
            this.mBTObecny.Name = "mBTObecny";
            this.mBTObecny.Size = new System.Drawing.Size(150, 20);
            this.mBTObecny.TabIndex = 6;
            this.mBTObecny.Tag = "xho ";
            this.mBTObecny.Text = "Moduł BT obecny";
            this.mBTObecny.UseVisualStyleBackColor = true;
            // 
            // tBTPin
            // 
            this.tBTPin.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tBTPin.Location = new System.Drawing.Point(18, 155);
            this.tBTPin.MaxLength = 8;
            this.tBTPin.Name = "tBTPin";
            this.tBTPin.Size = new System.Drawing.Size(197, 20);
            this.tBTPin.TabIndex = 9;
            this.tBTPin.Tag = "xhpB";
            this.tBTPin.Text = "12345678";
            this.tBTPin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel25
            // 
            this.mLabel25.AutoSize = true;
            this.mLabel25.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel25.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel25.Location = new System.Drawing.Point(15, 131);
            this.mLabel25.Name = "mLabel25";
            this.mLabel25.Size = new System.Drawing.Size(32, 16);
            this.mLabel25.TabIndex = 7;
            this.mLabel25.Text = "PIN";
            // 
            // tBTAdres
            // 
            this.tBTAdres.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tBTAdres.Location = new System.Drawing.Point(20, 108);
            this.tBTAdres.MaxLength = 14;
            this.tBTAdres.Name = "tBTAdres";
            this.tBTAdres.Size = new System.Drawing.Size(195, 20);
            this.tBTAdres.TabIndex = 8;
            this.tBTAdres.Tag = "xhpA";
            this.tBTAdres.Text = "0000-00-000000";
            this.tBTAdres.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel27
            // 
            this.mLabel27.AutoSize = true;
            this.mLabel27.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel27.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel27.Location = new System.Drawing.Point(15, 65);
            this.mLabel27.Name = "mLabel27";
            this.mLabel27.Size = new System.Drawing.Size(146, 32);
            this.mLabel27.TabIndex = 5;
            this.mLabel27.Text = "Adres sparowanego\r\nurządzenia";
            // 
            // tabSystemowe
            // 
            this.tabSystemowe.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.tabSystemowe.Controls.Add(this.cWydrukRaportuDobowego);
            this.tabSystemowe.Controls.Add(this.cSzybkiWydruk);
            this.tabSystemowe.Controls.Add(this.lPowiekszenieGrafiki);
            this.tabSystemowe.Controls.Add(this.mPowiekszenieGrafiki);
            this.tabSystemowe.Controls.Add(this.cDlasOdsylajPelnyNumerUnikatowy);
            this.tabSystemowe.Controls.Add(this.lNumerGrafikiWStopce);
            this.tabSystemowe.Controls.Add(this.nNumerGrafikiWStopce);
            this.tabSystemowe.Controls.Add(this.tHasloWejsciaDoMenu);
            this.tabSystemowe.Controls.Add(this.lHasloWejsciaDoMenu);
            this.tabSystemowe.Controls.Add(this.lProcent);
            this.tabSystemowe.Controls.Add(this.lGlosnoscDzwiekow);
            this.tabSystemowe.Controls.Add(this.nGlosnoscDzwiekow);
            this.tabSystemowe.Controls.Add(this.mTrybObcinacza);
            this.tabSystemowe.Controls.Add(this.lTrybObcinacza);
            this.tabSystemowe.Controls.Add(this.mTrybParagonuFaktury);
            this.tabSystemowe.Controls.Add(this.cDrukujPotwierdzenia);
            this.tabSystemowe.Controls.Add(this.cPrzypominajOMiesiecznym);
            this.tabSystemowe.Controls.Add(this.cPrzypominajODobowym);
            this.tabSystemowe.Controls.Add(this.mRozliczenieRabatu);
            this.tabSystemowe.Controls.Add(this.mLabel20);
            this.tabSystemowe.Controls.Add(this.mLabel8);
            this.tabSystemowe.Controls.Add(this.mLabel9);
            this.tabSystemowe.Controls.Add(this.nQRScale);
            this.tabSystemowe.Controls.Add(this.mDrukujPodatkiINetto);
            this.tabSystemowe.Controls.Add(this.cAutoKopia);
            this.tabSystemowe.Controls.Add(this.mSilaWydruku);
            this.tabSystemowe.Controls.Add(this.mLabel26);
            this.tabSystemowe.Controls.Add(this.mLabel30);
            this.tabSystemowe.Controls.Add(this.nNumerGrafiki);
            this.tabSystemowe.Controls.Add(this.groupBox2);
            this.tabSystemowe.Controls.Add(this.groupBox7);
            this.tabSystemowe.Controls.Add(this.groupBox6);
            this.tabSystemowe.Location = new System.Drawing.Point(4, 55);
            this.tabSystemowe.Name = "tabSystemowe";
            this.tabSystemowe.Size = new System.Drawing.Size(874, 461);
            this.tabSystemowe.TabIndex = 0;
            this.tabSystemowe.Text = "Ustawienia systemowe";
            // 
            // cWydrukRaportuDobowego
            // 
            this.cWydrukRaportuDobowego.AutoSize = true;
            this.cWydrukRaportuDobowego.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cWydrukRaportuDobowego.ForeColor = System.Drawing.Color.Yellow;
            this.cWydrukRaportuDobowego.Location = new System.Drawing.Point(39, 369);
            this.cWydrukRaportuDobowego.Name = "cWydrukRaportuDobowego";
            this.cWydrukRaportuDobowego.Size = new System.Drawing.Size(334, 20);
            this.cWydrukRaportuDobowego.TabIndex = 61;
            this.cWydrukRaportuDobowego.Tag = "";
            this.cWydrukRaportuDobowego.Text = "Wydruk raportu dobowego na papier (online)";
            this.cWydrukRaportuDobowego.UseVisualStyleBackColor = true;
            this.cWydrukRaportuDobowego.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cSzybkiWydruk
            // 
            this.cSzybkiWydruk.AutoSize = true;
            this.cSzybkiWydruk.Checked = true;
            this.cSzybkiWydruk.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cSzybkiWydruk.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cSzybkiWydruk.ForeColor = System.Drawing.Color.Yellow;
            this.cSzybkiWydruk.Location = new System.Drawing.Point(583, 430);
            this.cSzybkiWydruk.Name = "cSzybkiWydruk";
            this.cSzybkiWydruk.Size = new System.Drawing.Size(124, 20);
            this.cSzybkiWydruk.TabIndex = 21;
            this.cSzybkiWydruk.Tag = "xhk ";
            this.cSzybkiWydruk.Text = "Szybki wydruk";
            this.cSzybkiWydruk.UseVisualStyleBackColor = true;
            this.cSzybkiWydruk.Visible = false;
            // 
            // lPowiekszenieGrafiki
            // 
            this.lPowiekszenieGrafiki.AutoSize = true;
            this.lPowiekszenieGrafiki.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lPowiekszenieGrafiki.ForeColor = System.Drawing.Color.Yellow;
            this.lPowiekszenieGrafiki.Location = new System.Drawing.Point(617, 334);
            this.lPowiekszenieGrafiki.Name = "lPowiekszenieGrafiki";
            this.lPowiekszenieGrafiki.Size = new System.Drawing.Size(102, 32);
            this.lPowiekszenieGrafiki.TabIndex = 60;
            this.lPowiekszenieGrafiki.Text = "Powiększenie\r\ngrafiki";
            this.lPowiekszenieGrafiki.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // mPowiekszenieGrafiki
            // 
            this.mPowiekszenieGrafiki.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mPowiekszenieGrafiki.BackColor = System.Drawing.Color.Black;
            this.mPowiekszenieGrafiki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mPowiekszenieGrafiki.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mPowiekszenieGrafiki.ForeColor = System.Drawing.Color.Yellow;
            this.mPowiekszenieGrafiki.FormattingEnabled = true;
            this.mPowiekszenieGrafiki.ItemHeight = 16;
            this.mPowiekszenieGrafiki.Items.AddRange(new object[] {
            "oryginalna",
            "dwukrotne",
            "czterokrotna",
            "maksymalne"});
            this.mPowiekszenieGrafiki.Location = new System.Drawing.Point(726, 336);
            this.mPowiekszenieGrafiki.MaxDropDownItems = 3;
            this.mPowiekszenieGrafiki.Name = "mPowiekszenieGrafiki";
            this.mPowiekszenieGrafiki.Size = new System.Drawing.Size(119, 24);
            this.mPowiekszenieGrafiki.TabIndex = 17;
            this.mPowiekszenieGrafiki.Tag = "";
            this.mPowiekszenieGrafiki.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cDlasOdsylajPelnyNumerUnikatowy
            // 
            this.cDlasOdsylajPelnyNumerUnikatowy.AutoSize = true;
            this.cDlasOdsylajPelnyNumerUnikatowy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cDlasOdsylajPelnyNumerUnikatowy.ForeColor = System.Drawing.Color.Yellow;
            this.cDlasOdsylajPelnyNumerUnikatowy.Location = new System.Drawing.Point(36, 430);
            this.cDlasOdsylajPelnyNumerUnikatowy.Name = "cDlasOdsylajPelnyNumerUnikatowy";
            this.cDlasOdsylajPelnyNumerUnikatowy.Size = new System.Drawing.Size(496, 20);
            this.cDlasOdsylajPelnyNumerUnikatowy.TabIndex = 20;
            this.cDlasOdsylajPelnyNumerUnikatowy.Tag = "xhk ";
            this.cDlasOdsylajPelnyNumerUnikatowy.Text = "Dla sekwencji #s protokołu Thermal odsyłaj pełny numer unikatowy";
            this.cDlasOdsylajPelnyNumerUnikatowy.UseVisualStyleBackColor = true;
            this.cDlasOdsylajPelnyNumerUnikatowy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // lNumerGrafikiWStopce
            // 
            this.lNumerGrafikiWStopce.AutoSize = true;
            this.lNumerGrafikiWStopce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lNumerGrafikiWStopce.ForeColor = System.Drawing.Color.Yellow;
            this.lNumerGrafikiWStopce.Location = new System.Drawing.Point(583, 237);
            this.lNumerGrafikiWStopce.Name = "lNumerGrafikiWStopce";
            this.lNumerGrafikiWStopce.Size = new System.Drawing.Size(99, 32);
            this.lNumerGrafikiWStopce.TabIndex = 58;
            this.lNumerGrafikiWStopce.Text = "Numer grafiki\r\nw stopce";
            this.lNumerGrafikiWStopce.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nNumerGrafikiWStopce
            // 
            this.nNumerGrafikiWStopce.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nNumerGrafikiWStopce.BackColor = System.Drawing.Color.Black;
            this.nNumerGrafikiWStopce.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nNumerGrafikiWStopce.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nNumerGrafikiWStopce.ForeColor = System.Drawing.Color.Yellow;
            this.nNumerGrafikiWStopce.FormattingEnabled = true;
            this.nNumerGrafikiWStopce.ItemHeight = 16;
            this.nNumerGrafikiWStopce.Items.AddRange(new object[] {
            "Brak",
            "1",
            "2",
            "3",
            "4",
            "5",
            "6",
            "7",
            "8"});
            this.nNumerGrafikiWStopce.Location = new System.Drawing.Point(692, 239);
            this.nNumerGrafikiWStopce.MaxDropDownItems = 3;
            this.nNumerGrafikiWStopce.Name = "nNumerGrafikiWStopce";
            this.nNumerGrafikiWStopce.Size = new System.Drawing.Size(123, 24);
            this.nNumerGrafikiWStopce.TabIndex = 8;
            this.nNumerGrafikiWStopce.Tag = "";
            this.nNumerGrafikiWStopce.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tHasloWejsciaDoMenu
            // 
            this.tHasloWejsciaDoMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.tHasloWejsciaDoMenu.Location = new System.Drawing.Point(534, 395);
            this.tHasloWejsciaDoMenu.MaxLength = 10;
            this.tHasloWejsciaDoMenu.Name = "tHasloWejsciaDoMenu";
            this.tHasloWejsciaDoMenu.ShortcutsEnabled = false;
            this.tHasloWejsciaDoMenu.Size = new System.Drawing.Size(189, 22);
            this.tHasloWejsciaDoMenu.TabIndex = 19;
            this.tHasloWejsciaDoMenu.Tag = "";
            this.tHasloWejsciaDoMenu.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.tHasloWejsciaDoMenu_KeyPress);
            this.tHasloWejsciaDoMenu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // lHasloWejsciaDoMenu
            // 
            this.lHasloWejsciaDoMenu.AutoSize = true;
            this.lHasloWejsciaDoMenu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lHasloWejsciaDoMenu.ForeColor = System.Drawing.Color.Yellow;
            this.lHasloWejsciaDoMenu.Location = new System.Drawing.Point(331, 398);
            this.lHasloWejsciaDoMenu.Name = "lHasloWejsciaDoMenu";
            this.lHasloWejsciaDoMenu.Size = new System.Drawing.Size(170, 16);
            this.lHasloWejsciaDoMenu.TabIndex = 55;
            this.lHasloWejsciaDoMenu.Text = "Hasło wejścia do menu";
            // 
            // lProcent
            // 
            this.lProcent.AutoSize = true;
            this.lProcent.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lProcent.ForeColor = System.Drawing.Color.Yellow;
            this.lProcent.Location = new System.Drawing.Point(243, 173);
            this.lProcent.Name = "lProcent";
            this.lProcent.Size = new System.Drawing.Size(20, 16);
            this.lProcent.TabIndex = 54;
            this.lProcent.Text = "%";
            // 
            // lGlosnoscDzwiekow
            // 
            this.lGlosnoscDzwiekow.AutoSize = true;
            this.lGlosnoscDzwiekow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lGlosnoscDzwiekow.ForeColor = System.Drawing.Color.Yellow;
            this.lGlosnoscDzwiekow.Location = new System.Drawing.Point(12, 175);
            this.lGlosnoscDzwiekow.Name = "lGlosnoscDzwiekow";
            this.lGlosnoscDzwiekow.Size = new System.Drawing.Size(145, 16);
            this.lGlosnoscDzwiekow.TabIndex = 53;
            this.lGlosnoscDzwiekow.Text = "Głośność dźwięków";
            // 
            // nGlosnoscDzwiekow
            // 
            this.nGlosnoscDzwiekow.BackColor = System.Drawing.Color.Black;
            this.nGlosnoscDzwiekow.ForeColor = System.Drawing.Color.Yellow;
            this.nGlosnoscDzwiekow.Location = new System.Drawing.Point(180, 173);
            this.nGlosnoscDzwiekow.Name = "nGlosnoscDzwiekow";
            this.nGlosnoscDzwiekow.Size = new System.Drawing.Size(57, 22);
            this.nGlosnoscDzwiekow.TabIndex = 4;
            this.nGlosnoscDzwiekow.Tag = "";
            this.nGlosnoscDzwiekow.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nGlosnoscDzwiekow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mTrybObcinacza
            // 
            this.mTrybObcinacza.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mTrybObcinacza.BackColor = System.Drawing.Color.Black;
            this.mTrybObcinacza.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mTrybObcinacza.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mTrybObcinacza.ForeColor = System.Drawing.Color.Yellow;
            this.mTrybObcinacza.FormattingEnabled = true;
            this.mTrybObcinacza.ItemHeight = 16;
            this.mTrybObcinacza.Items.AddRange(new object[] {
            "Brak cięcia",
            "Cięcie częściowe",
            "Cięcie pełne"});
            this.mTrybObcinacza.Location = new System.Drawing.Point(166, 395);
            this.mTrybObcinacza.MaxDropDownItems = 3;
            this.mTrybObcinacza.Name = "mTrybObcinacza";
            this.mTrybObcinacza.Size = new System.Drawing.Size(138, 24);
            this.mTrybObcinacza.TabIndex = 18;
            this.mTrybObcinacza.Tag = "";
            this.mTrybObcinacza.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // lTrybObcinacza
            // 
            this.lTrybObcinacza.AutoSize = true;
            this.lTrybObcinacza.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lTrybObcinacza.ForeColor = System.Drawing.Color.Yellow;
            this.lTrybObcinacza.Location = new System.Drawing.Point(33, 403);
            this.lTrybObcinacza.Name = "lTrybObcinacza";
            this.lTrybObcinacza.Size = new System.Drawing.Size(114, 16);
            this.lTrybObcinacza.TabIndex = 51;
            this.lTrybObcinacza.Text = "Tryb obcinacza";
            // 
            // mTrybParagonuFaktury
            // 
            this.mTrybParagonuFaktury.AutoSize = true;
            this.mTrybParagonuFaktury.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mTrybParagonuFaktury.ForeColor = System.Drawing.Color.Yellow;
            this.mTrybParagonuFaktury.Location = new System.Drawing.Point(649, 279);
            this.mTrybParagonuFaktury.Name = "mTrybParagonuFaktury";
            this.mTrybParagonuFaktury.Size = new System.Drawing.Size(143, 36);
            this.mTrybParagonuFaktury.TabIndex = 11;
            this.mTrybParagonuFaktury.Tag = "zac";
            this.mTrybParagonuFaktury.Text = "Tryb blokowy\r\nparagonu/faktury";
            this.mTrybParagonuFaktury.UseVisualStyleBackColor = true;
            this.mTrybParagonuFaktury.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cDrukujPotwierdzenia
            // 
            this.cDrukujPotwierdzenia.AutoSize = true;
            this.cDrukujPotwierdzenia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cDrukujPotwierdzenia.ForeColor = System.Drawing.Color.Yellow;
            this.cDrukujPotwierdzenia.Location = new System.Drawing.Point(318, 321);
            this.cDrukujPotwierdzenia.Name = "cDrukujPotwierdzenia";
            this.cDrukujPotwierdzenia.Size = new System.Drawing.Size(287, 20);
            this.cDrukujPotwierdzenia.TabIndex = 12;
            this.cDrukujPotwierdzenia.Tag = "xhk ";
            this.cDrukujPotwierdzenia.Text = "Wydruk potwierdzenia zapisu na kartę";
            this.cDrukujPotwierdzenia.UseVisualStyleBackColor = true;
            this.cDrukujPotwierdzenia.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cPrzypominajOMiesiecznym
            // 
            this.cPrzypominajOMiesiecznym.AutoSize = true;
            this.cPrzypominajOMiesiecznym.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cPrzypominajOMiesiecznym.ForeColor = System.Drawing.Color.Yellow;
            this.cPrzypominajOMiesiecznym.Location = new System.Drawing.Point(318, 349);
            this.cPrzypominajOMiesiecznym.Name = "cPrzypominajOMiesiecznym";
            this.cPrzypominajOMiesiecznym.Size = new System.Drawing.Size(236, 20);
            this.cPrzypominajOMiesiecznym.TabIndex = 16;
            this.cPrzypominajOMiesiecznym.Tag = "xhk ";
            this.cPrzypominajOMiesiecznym.Text = "Kontrola raportu miesięcznego";
            this.cPrzypominajOMiesiecznym.UseVisualStyleBackColor = true;
            this.cPrzypominajOMiesiecznym.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cPrzypominajODobowym
            // 
            this.cPrzypominajODobowym.AutoSize = true;
            this.cPrzypominajODobowym.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cPrzypominajODobowym.ForeColor = System.Drawing.Color.Yellow;
            this.cPrzypominajODobowym.Location = new System.Drawing.Point(39, 349);
            this.cPrzypominajODobowym.Name = "cPrzypominajODobowym";
            this.cPrzypominajODobowym.Size = new System.Drawing.Size(213, 20);
            this.cPrzypominajODobowym.TabIndex = 15;
            this.cPrzypominajODobowym.Tag = "xhk ";
            this.cPrzypominajODobowym.Text = "Kontrola raportu dobowego";
            this.cPrzypominajODobowym.UseVisualStyleBackColor = true;
            this.cPrzypominajODobowym.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mRozliczenieRabatu
            // 
            this.mRozliczenieRabatu.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mRozliczenieRabatu.BackColor = System.Drawing.Color.Black;
            this.mRozliczenieRabatu.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mRozliczenieRabatu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mRozliczenieRabatu.ForeColor = System.Drawing.Color.Yellow;
            this.mRozliczenieRabatu.FormattingEnabled = true;
            this.mRozliczenieRabatu.ItemHeight = 16;
            this.mRozliczenieRabatu.Items.AddRange(new object[] {
            "Liczony od wartości końcowej",
            "Liczony od wartości początkowej (domyślnie Elzab)"});
            this.mRozliczenieRabatu.Location = new System.Drawing.Point(272, 194);
            this.mRozliczenieRabatu.Name = "mRozliczenieRabatu";
            this.mRozliczenieRabatu.Size = new System.Drawing.Size(428, 24);
            this.mRozliczenieRabatu.TabIndex = 5;
            this.mRozliczenieRabatu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel20
            // 
            this.mLabel20.AutoSize = true;
            this.mLabel20.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel20.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel20.Location = new System.Drawing.Point(11, 202);
            this.mLabel20.Name = "mLabel20";
            this.mLabel20.Size = new System.Drawing.Size(237, 16);
            this.mLabel20.TabIndex = 49;
            this.mLabel20.Text = "Rozliczanie rabatu procentowego";
            // 
            // mLabel8
            // 
            this.mLabel8.AutoSize = true;
            this.mLabel8.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel8.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel8.Location = new System.Drawing.Point(243, 321);
            this.mLabel8.Name = "mLabel8";
            this.mLabel8.Size = new System.Drawing.Size(20, 16);
            this.mLabel8.TabIndex = 43;
            this.mLabel8.Text = "%";
            // 
            // mLabel9
            // 
            this.mLabel9.AutoSize = true;
            this.mLabel9.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel9.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel9.Location = new System.Drawing.Point(36, 321);
            this.mLabel9.Name = "mLabel9";
            this.mLabel9.Size = new System.Drawing.Size(111, 16);
            this.mLabel9.TabIndex = 42;
            this.mLabel9.Text = "Skala kodu QR";
            // 
            // nQRScale
            // 
            this.nQRScale.BackColor = System.Drawing.Color.Black;
            this.nQRScale.ForeColor = System.Drawing.Color.Yellow;
            this.nQRScale.Location = new System.Drawing.Point(180, 315);
            this.nQRScale.Minimum = new decimal(new int[] {
            50,
            0,
            0,
            0});
            this.nQRScale.Name = "nQRScale";
            this.nQRScale.Size = new System.Drawing.Size(57, 22);
            this.nQRScale.TabIndex = 11;
            this.nQRScale.Tag = "";
            this.nQRScale.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.nQRScale.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mDrukujPodatkiINetto
            // 
            this.mDrukujPodatkiINetto.AutoSize = true;
            this.mDrukujPodatkiINetto.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mDrukujPodatkiINetto.ForeColor = System.Drawing.Color.Yellow;
            this.mDrukujPodatkiINetto.Location = new System.Drawing.Point(318, 279);
            this.mDrukujPodatkiINetto.Name = "mDrukujPodatkiINetto";
            this.mDrukujPodatkiINetto.Size = new System.Drawing.Size(191, 36);
            this.mDrukujPodatkiINetto.TabIndex = 10;
            this.mDrukujPodatkiINetto.Tag = "xhk ";
            this.mDrukujPodatkiINetto.Text = "Drukuj wartości podatku\r\ni netto na fakturze";
            this.mDrukujPodatkiINetto.UseVisualStyleBackColor = true;
            this.mDrukujPodatkiINetto.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cAutoKopia
            // 
            this.cAutoKopia.AutoSize = true;
            this.cAutoKopia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cAutoKopia.ForeColor = System.Drawing.Color.Yellow;
            this.cAutoKopia.Location = new System.Drawing.Point(39, 287);
            this.cAutoKopia.Name = "cAutoKopia";
            this.cAutoKopia.Size = new System.Drawing.Size(164, 20);
            this.cAutoKopia.TabIndex = 9;
            this.cAutoKopia.Tag = "xhk ";
            this.cAutoKopia.Text = "Auto. kopia karty EJ";
            this.cAutoKopia.UseVisualStyleBackColor = true;
            this.cAutoKopia.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mSilaWydruku
            // 
            this.mSilaWydruku.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.mSilaWydruku.BackColor = System.Drawing.Color.Black;
            this.mSilaWydruku.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.mSilaWydruku.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mSilaWydruku.ForeColor = System.Drawing.Color.Yellow;
            this.mSilaWydruku.FormattingEnabled = true;
            this.mSilaWydruku.ItemHeight = 16;
            this.mSilaWydruku.Items.AddRange(new object[] {
            "1",
            "2",
            "3"});
            this.mSilaWydruku.Location = new System.Drawing.Point(166, 236);
            this.mSilaWydruku.MaxDropDownItems = 3;
            this.mSilaWydruku.Name = "mSilaWydruku";
            this.mSilaWydruku.Size = new System.Drawing.Size(78, 24);
            this.mSilaWydruku.TabIndex = 6;
            this.mSilaWydruku.Tag = "";
            this.mSilaWydruku.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel26
            // 
            this.mLabel26.AutoSize = true;
            this.mLabel26.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel26.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel26.Location = new System.Drawing.Point(36, 244);
            this.mLabel26.Name = "mLabel26";
            this.mLabel26.Size = new System.Drawing.Size(97, 16);
            this.mLabel26.TabIndex = 37;
            this.mLabel26.Text = "Siła wydruku";
            // 
            // mLabel30
            // 
            this.mLabel30.AutoSize = true;
            this.mLabel30.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel30.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel30.Location = new System.Drawing.Point(315, 235);
            this.mLabel30.Name = "mLabel30";
            this.mLabel30.Size = new System.Drawing.Size(99, 32);
            this.mLabel30.TabIndex = 36;
            this.mLabel30.Text = "Numer grafiki\r\nw nagłówku";
            this.mLabel30.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // nNumerGrafiki
            // 
            this.nNumerGrafiki.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.nNumerGrafiki.BackColor = System.Drawing.Color.Black;
            this.nNumerGrafiki.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.nNumerGrafiki.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.nNumerGrafiki.ForeColor = System.Drawing.Color.Yellow;
            this.nNumerGrafiki.FormattingEnabled = true;
            this.nNumerGrafiki.ItemHeight = 16;
            this.nNumerGrafiki.Items.AddRange(new object[] {
            "Brak",
            "1",
            "2",
            "3",
            "4"});
            this.nNumerGrafiki.Location = new System.Drawing.Point(434, 237);
            this.nNumerGrafiki.MaxDropDownItems = 3;
            this.nNumerGrafiki.Name = "nNumerGrafiki";
            this.nNumerGrafiki.Size = new System.Drawing.Size(123, 24);
            this.nNumerGrafiki.TabIndex = 7;
            this.nNumerGrafiki.Tag = "";
            this.nNumerGrafiki.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tAutoPwrKbBlock);
            this.groupBox2.Controls.Add(this.tAutoAccKbBlock);
            this.groupBox2.Controls.Add(this.mLabel14);
            this.groupBox2.Controls.Add(this.cAutoKbZasBlock1);
            this.groupBox2.Controls.Add(this.mLabel13);
            this.groupBox2.Controls.Add(this.cAutoKbAccBlock1);
            this.groupBox2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox2.ForeColor = System.Drawing.Color.Yellow;
            this.groupBox2.Location = new System.Drawing.Point(506, 17);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(254, 145);
            this.groupBox2.TabIndex = 3;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Autoblokada klawiatury";
            // 
            // tAutoPwrKbBlock
            // 
            this.tAutoPwrKbBlock.Location = new System.Drawing.Point(80, 101);
            this.tAutoPwrKbBlock.maxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.tAutoPwrKbBlock.minValue = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.tAutoPwrKbBlock.Name = "tAutoPwrKbBlock";
            this.tAutoPwrKbBlock.Size = new System.Drawing.Size(154, 32);
            this.tAutoPwrKbBlock.TabIndex = 8;
            this.tAutoPwrKbBlock.Tag = "xhfC";
            this.tAutoPwrKbBlock.WartoscPoczatkowa = "0:15:0";
            this.tAutoPwrKbBlock.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tAutoAccKbBlock
            // 
            this.tAutoAccKbBlock.Location = new System.Drawing.Point(80, 40);
            this.tAutoAccKbBlock.maxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.tAutoAccKbBlock.minValue = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.tAutoAccKbBlock.Name = "tAutoAccKbBlock";
            this.tAutoAccKbBlock.Size = new System.Drawing.Size(154, 32);
            this.tAutoAccKbBlock.TabIndex = 6;
            this.tAutoAccKbBlock.Tag = "xhfD";
            this.tAutoAccKbBlock.WartoscPoczatkowa = "0:15:0";
            this.tAutoAccKbBlock.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel14
            // 
            this.mLabel14.AutoSize = true;
            this.mLabel14.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel14.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel14.Location = new System.Drawing.Point(9, 110);
            this.mLabel14.Name = "mLabel14";
            this.mLabel14.Size = new System.Drawing.Size(41, 16);
            this.mLabel14.TabIndex = 7;
            this.mLabel14.Text = "Czas";
            // 
            // cAutoKbZasBlock1
            // 
            this.cAutoKbZasBlock1.AutoSize = true;
            this.cAutoKbZasBlock1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cAutoKbZasBlock1.ForeColor = System.Drawing.Color.Yellow;
            this.cAutoKbZasBlock1.Location = new System.Drawing.Point(12, 80);
            this.cAutoKbZasBlock1.Name = "cAutoKbZasBlock1";
            this.cAutoKbZasBlock1.Size = new System.Drawing.Size(164, 20);
            this.cAutoKbZasBlock1.TabIndex = 7;
            this.cAutoKbZasBlock1.Tag = "xhe\"";
            this.cAutoKbZasBlock1.Text = "Aktywuj na zasilaniu";
            this.cAutoKbZasBlock1.UseVisualStyleBackColor = true;
            this.cAutoKbZasBlock1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel13
            // 
            this.mLabel13.AutoSize = true;
            this.mLabel13.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel13.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel13.Location = new System.Drawing.Point(9, 49);
            this.mLabel13.Name = "mLabel13";
            this.mLabel13.Size = new System.Drawing.Size(41, 16);
            this.mLabel13.TabIndex = 4;
            this.mLabel13.Text = "Czas";
            // 
            // cAutoKbAccBlock1
            // 
            this.cAutoKbAccBlock1.AutoSize = true;
            this.cAutoKbAccBlock1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cAutoKbAccBlock1.ForeColor = System.Drawing.Color.Yellow;
            this.cAutoKbAccBlock1.Location = new System.Drawing.Point(12, 21);
            this.cAutoKbAccBlock1.Name = "cAutoKbAccBlock1";
            this.cAutoKbAccBlock1.Size = new System.Drawing.Size(195, 20);
            this.cAutoKbAccBlock1.TabIndex = 5;
            this.cAutoKbAccBlock1.Tag = "xhe#";
            this.cAutoKbAccBlock1.Text = "Aktywuj na akumulatorze";
            this.cAutoKbAccBlock1.UseVisualStyleBackColor = true;
            this.cAutoKbAccBlock1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // groupBox7
            // 
            this.groupBox7.Controls.Add(this.mLabel15);
            this.groupBox7.Controls.Add(this.tAutoPwrOff);
            this.groupBox7.Controls.Add(this.tAutoAccOff);
            this.groupBox7.Controls.Add(this.mLabel16);
            this.groupBox7.Controls.Add(this.cAutoOff);
            this.groupBox7.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox7.ForeColor = System.Drawing.Color.Yellow;
            this.groupBox7.Location = new System.Drawing.Point(256, 17);
            this.groupBox7.Name = "groupBox7";
            this.groupBox7.Size = new System.Drawing.Size(230, 145);
            this.groupBox7.TabIndex = 2;
            this.groupBox7.TabStop = false;
            this.groupBox7.Text = "Autowyłączanie";
            // 
            // mLabel15
            // 
            this.mLabel15.AutoSize = true;
            this.mLabel15.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel15.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel15.Location = new System.Drawing.Point(6, 110);
            this.mLabel15.Name = "mLabel15";
            this.mLabel15.Size = new System.Drawing.Size(41, 16);
            this.mLabel15.TabIndex = 9;
            this.mLabel15.Text = "Czas";
            // 
            // tAutoPwrOff
            // 
            this.tAutoPwrOff.Location = new System.Drawing.Point(67, 106);
            this.tAutoPwrOff.maxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.tAutoPwrOff.minValue = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.tAutoPwrOff.Name = "tAutoPwrOff";
            this.tAutoPwrOff.Size = new System.Drawing.Size(138, 27);
            this.tAutoPwrOff.TabIndex = 3;
            this.tAutoPwrOff.Tag = "xhfA";
            this.tAutoPwrOff.WartoscPoczatkowa = "0:30:0";
            this.tAutoPwrOff.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // tAutoAccOff
            // 
            this.tAutoAccOff.Location = new System.Drawing.Point(67, 40);
            this.tAutoAccOff.maxValue = new decimal(new int[] {
            3600,
            0,
            0,
            0});
            this.tAutoAccOff.minValue = new decimal(new int[] {
            15,
            0,
            0,
            0});
            this.tAutoAccOff.Name = "tAutoAccOff";
            this.tAutoAccOff.Size = new System.Drawing.Size(137, 25);
            this.tAutoAccOff.TabIndex = 1;
            this.tAutoAccOff.Tag = "xhfB";
            this.tAutoAccOff.WartoscPoczatkowa = "0:30:0";
            this.tAutoAccOff.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel16
            // 
            this.mLabel16.AutoSize = true;
            this.mLabel16.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel16.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel16.Location = new System.Drawing.Point(9, 21);
            this.mLabel16.Name = "mLabel16";
            this.mLabel16.Size = new System.Drawing.Size(158, 16);
            this.mLabel16.TabIndex = 4;
            this.mLabel16.Text = "Czas na akumulatorze";
            // 
            // cAutoOff
            // 
            this.cAutoOff.AutoSize = true;
            this.cAutoOff.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cAutoOff.ForeColor = System.Drawing.Color.Yellow;
            this.cAutoOff.Location = new System.Drawing.Point(12, 80);
            this.cAutoOff.Name = "cAutoOff";
            this.cAutoOff.Size = new System.Drawing.Size(164, 20);
            this.cAutoOff.TabIndex = 2;
            this.cAutoOff.Tag = "xhe ";
            this.cAutoOff.Text = "Aktywuj na zasilaniu";
            this.cAutoOff.UseVisualStyleBackColor = true;
            this.cAutoOff.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // groupBox6
            // 
            this.groupBox6.Controls.Add(this.cDzwiekSlabejBaterii);
            this.groupBox6.Controls.Add(this.cDzwiekPotwierdzenia);
            this.groupBox6.Controls.Add(this.cDzwiekBledow);
            this.groupBox6.Controls.Add(this.cDzwiekKlawiszy);
            this.groupBox6.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.groupBox6.ForeColor = System.Drawing.Color.Yellow;
            this.groupBox6.Location = new System.Drawing.Point(9, 17);
            this.groupBox6.Name = "groupBox6";
            this.groupBox6.Size = new System.Drawing.Size(228, 145);
            this.groupBox6.TabIndex = 1;
            this.groupBox6.TabStop = false;
            this.groupBox6.Text = "Ustawienia dźwięków";
            // 
            // cDzwiekSlabejBaterii
            // 
            this.cDzwiekSlabejBaterii.AutoSize = true;
            this.cDzwiekSlabejBaterii.Checked = true;
            this.cDzwiekSlabejBaterii.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cDzwiekSlabejBaterii.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cDzwiekSlabejBaterii.ForeColor = System.Drawing.Color.Yellow;
            this.cDzwiekSlabejBaterii.Location = new System.Drawing.Point(6, 108);
            this.cDzwiekSlabejBaterii.Name = "cDzwiekSlabejBaterii";
            this.cDzwiekSlabejBaterii.Size = new System.Drawing.Size(173, 20);
            this.cDzwiekSlabejBaterii.TabIndex = 4;
            this.cDzwiekSlabejBaterii.Tag = "xhg#";
            this.cDzwiekSlabejBaterii.Text = "Dźwięk słabej baterii";
            this.cDzwiekSlabejBaterii.UseVisualStyleBackColor = true;
            this.cDzwiekSlabejBaterii.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cDzwiekPotwierdzenia
            // 
            this.cDzwiekPotwierdzenia.AutoSize = true;
            this.cDzwiekPotwierdzenia.Checked = true;
            this.cDzwiekPotwierdzenia.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cDzwiekPotwierdzenia.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cDzwiekPotwierdzenia.ForeColor = System.Drawing.Color.Yellow;
            this.cDzwiekPotwierdzenia.Location = new System.Drawing.Point(6, 82);
            this.cDzwiekPotwierdzenia.Name = "cDzwiekPotwierdzenia";
            this.cDzwiekPotwierdzenia.Size = new System.Drawing.Size(175, 20);
            this.cDzwiekPotwierdzenia.TabIndex = 3;
            this.cDzwiekPotwierdzenia.Tag = "xhg\"";
            this.cDzwiekPotwierdzenia.Text = "Dźwięk potwierdzenia";
            this.cDzwiekPotwierdzenia.UseVisualStyleBackColor = true;
            this.cDzwiekPotwierdzenia.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cDzwiekBledow
            // 
            this.cDzwiekBledow.AutoSize = true;
            this.cDzwiekBledow.Checked = true;
            this.cDzwiekBledow.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cDzwiekBledow.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cDzwiekBledow.ForeColor = System.Drawing.Color.Yellow;
            this.cDzwiekBledow.Location = new System.Drawing.Point(6, 56);
            this.cDzwiekBledow.Name = "cDzwiekBledow";
            this.cDzwiekBledow.Size = new System.Drawing.Size(132, 20);
            this.cDzwiekBledow.TabIndex = 2;
            this.cDzwiekBledow.Tag = "xhg!";
            this.cDzwiekBledow.Text = "Dźwięk błędów";
            this.cDzwiekBledow.UseVisualStyleBackColor = true;
            this.cDzwiekBledow.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cDzwiekKlawiszy
            // 
            this.cDzwiekKlawiszy.AutoSize = true;
            this.cDzwiekKlawiszy.Checked = true;
            this.cDzwiekKlawiszy.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cDzwiekKlawiszy.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cDzwiekKlawiszy.ForeColor = System.Drawing.Color.Yellow;
            this.cDzwiekKlawiszy.Location = new System.Drawing.Point(6, 30);
            this.cDzwiekKlawiszy.Name = "cDzwiekKlawiszy";
            this.cDzwiekKlawiszy.Size = new System.Drawing.Size(137, 20);
            this.cDzwiekKlawiszy.TabIndex = 1;
            this.cDzwiekKlawiszy.Tag = "xhg ";
            this.cDzwiekKlawiszy.Text = "Dźwięk klawiszy";
            this.cDzwiekKlawiszy.UseVisualStyleBackColor = true;
            this.cDzwiekKlawiszy.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // taby
            // 
            this.taby.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
            this.taby.Controls.Add(this.tabSystemowe);
            this.taby.Controls.Add(this.tabWyswietlacze);
            this.taby.Controls.Add(this.tabLacznosc);
            this.taby.Controls.Add(this.tabLacznoscOnline);
            this.taby.Controls.Add(this.tabUstawieniaInterfejsuDlaUslugOnline);
            this.taby.Controls.Add(this.tabPrzeglad);
            this.taby.Controls.Add(this.tabKomunikacja);
            this.taby.Controls.Add(this.tabeParagon);
            this.taby.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
            this.taby.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.taby.Location = new System.Drawing.Point(-1, 20);
            this.taby.Multiline = true;
            this.taby.Name = "taby";
            this.taby.SelectedIndex = 0;
            this.taby.Size = new System.Drawing.Size(882, 520);
            this.taby.TabIndex = 3;
            // 
            // tabWyswietlacze
            // 
            this.tabWyswietlacze.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.tabWyswietlacze.Controls.Add(this.tCzasDoWygaszacza);
            this.tabWyswietlacze.Controls.Add(this.lCzasDowygaszacza);
            this.tabWyswietlacze.Controls.Add(this.cWygaszaczTekstowyZamiastImienin);
            this.tabWyswietlacze.Controls.Add(this.grupaKolory);
            this.tabWyswietlacze.Controls.Add(this.gWyswietlaczKlienta);
            this.tabWyswietlacze.Controls.Add(this.groupBox8);
            this.tabWyswietlacze.Location = new System.Drawing.Point(4, 55);
            this.tabWyswietlacze.Name = "tabWyswietlacze";
            this.tabWyswietlacze.Size = new System.Drawing.Size(874, 461);
            this.tabWyswietlacze.TabIndex = 5;
            this.tabWyswietlacze.Text = "Ustawienia wyświetlaczy";
            // 
            // tCzasDoWygaszacza
            // 
            this.tCzasDoWygaszacza.Location = new System.Drawing.Point(455, 356);
            this.tCzasDoWygaszacza.maxValue = new decimal(new int[] {
            65535,
            0,
            0,
            0});
            this.tCzasDoWygaszacza.minValue = new decimal(new int[] {
            10,
            0,
            0,
            0});
            this.tCzasDoWygaszacza.Name = "tCzasDoWygaszacza";
            this.tCzasDoWygaszacza.Size = new System.Drawing.Size(151, 32);
            this.tCzasDoWygaszacza.TabIndex = 16;
            this.tCzasDoWygaszacza.Tag = "";
            this.tCzasDoWygaszacza.WartoscPoczatkowa = "0:0:10";
            this.tCzasDoWygaszacza.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // lCzasDowygaszacza
            // 
            this.lCzasDowygaszacza.AutoSize = true;
            this.lCzasDowygaszacza.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.lCzasDowygaszacza.ForeColor = System.Drawing.Color.Yellow;
            this.lCzasDowygaszacza.Location = new System.Drawing.Point(30, 363);
            this.lCzasDowygaszacza.Name = "lCzasDowygaszacza";
            this.lCzasDowygaszacza.Size = new System.Drawing.Size(398, 16);
            this.lCzasDowygaszacza.TabIndex = 54;
            this.lCzasDowygaszacza.Text = "Czas do wyświetlenia wygaszacza po paragonie/fakturze";
            // 
            // cWygaszaczTekstowyZamiastImienin
            // 
            this.cWygaszaczTekstowyZamiastImienin.AutoSize = true;
            this.cWygaszaczTekstowyZamiastImienin.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cWygaszaczTekstowyZamiastImienin.ForeColor = System.Drawing.Color.Yellow;
            this.cWygaszaczTekstowyZamiastImienin.Location = new System.Drawing.Point(33, 330);
            this.cWygaszaczTekstowyZamiastImienin.Name = "cWygaszaczTekstowyZamiastImienin";
            this.cWygaszaczTekstowyZamiastImienin.Size = new System.Drawing.Size(572, 20);
            this.cWygaszaczTekstowyZamiastImienin.TabIndex = 4;
            this.cWygaszaczTekstowyZamiastImienin.Text = "Dla wygaszacza \'Zegar\' zamiast imienin wyświetl dane wygaszacza tekstowego";
            this.cWygaszaczTekstowyZamiastImienin.UseVisualStyleBackColor = true;
            this.cWygaszaczTekstowyZamiastImienin.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // grupaKolory
            // 
            this.grupaKolory.Controls.Add(label16);
        }
    }
}
