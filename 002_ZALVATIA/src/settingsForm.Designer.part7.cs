/*
 * Sets up the last settings controls and form properties, then resumes every suspended layout.
 */
namespace ZALVATIA {
    using System;
    
    public partial class settingsForm : Okno {
        private void InitializeComponentPart7() {
            this.cOptymalizacjaParagonu.Tag = "xhk ";
            this.cOptymalizacjaParagonu.Text = "Optymalizacja paragonu";
            this.cOptymalizacjaParagonu.UseVisualStyleBackColor = true;
            this.cOptymalizacjaParagonu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // gProtokol
            // 
            this.gProtokol.Controls.Add(this.mLabel106);
            this.gProtokol.Controls.Add(this.mLabel107);
            this.gProtokol.Controls.Add(this.tNazwaProtokołuThermal);
            this.gProtokol.Controls.Add(this.tWersjaProtokoluThermal);
            this.gProtokol.ForeColor = System.Drawing.Color.Yellow;
            this.gProtokol.Location = new System.Drawing.Point(54, 292);
            this.gProtokol.Name = "gProtokol";
            this.gProtokol.Size = new System.Drawing.Size(426, 100);
            this.gProtokol.TabIndex = 70;
            this.gProtokol.TabStop = false;
            this.gProtokol.Text = "Dane protokołu";
            // 
            // mLabel106
            // 
            this.mLabel106.AutoSize = true;
            this.mLabel106.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel106.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel106.Location = new System.Drawing.Point(6, 40);
            this.mLabel106.Name = "mLabel106";
            this.mLabel106.Size = new System.Drawing.Size(212, 16);
            this.mLabel106.TabIndex = 68;
            this.mLabel106.Text = "Nazwa dla protokołu Thermal";
            // 
            // mLabel107
            // 
            this.mLabel107.AutoSize = true;
            this.mLabel107.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel107.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel107.Location = new System.Drawing.Point(299, 40);
            this.mLabel107.Name = "mLabel107";
            this.mLabel107.Size = new System.Drawing.Size(56, 16);
            this.mLabel107.TabIndex = 69;
            this.mLabel107.Text = "Wersja";
            // 
            // tNazwaProtokołuThermal
            // 
            this.tNazwaProtokołuThermal.Location = new System.Drawing.Point(9, 59);
            this.tNazwaProtokołuThermal.MaxLength = 30;
            this.tNazwaProtokołuThermal.Name = "tNazwaProtokołuThermal";
            this.tNazwaProtokołuThermal.Size = new System.Drawing.Size(218, 22);
            this.tNazwaProtokołuThermal.TabIndex = 66;
            // 
            // tWersjaProtokoluThermal
            // 
            this.tWersjaProtokoluThermal.Location = new System.Drawing.Point(290, 59);
            this.tWersjaProtokoluThermal.MaxLength = 10;
            this.tWersjaProtokoluThermal.Name = "tWersjaProtokoluThermal";
            this.tWersjaProtokoluThermal.Size = new System.Drawing.Size(100, 22);
            this.tWersjaProtokoluThermal.TabIndex = 67;
            // 
            // cStawkiZS
            // 
            this.cStawkiZS.AutoSize = true;
            this.cStawkiZS.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cStawkiZS.ForeColor = System.Drawing.Color.Yellow;
            this.cStawkiZS.Location = new System.Drawing.Point(54, 249);
            this.cStawkiZS.Name = "cStawkiZS";
            this.cStawkiZS.Size = new System.Drawing.Size(332, 20);
            this.cStawkiZS.TabIndex = 65;
            this.cStawkiZS.Tag = "xhk ";
            this.cStawkiZS.Text = "Stawki z #s z dwoma miejscami po przecinku";
            this.cStawkiZS.UseVisualStyleBackColor = true;
            this.cStawkiZS.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cSkroconaObslugaRozkazuZY
            // 
            this.cSkroconaObslugaRozkazuZY.AutoSize = true;
            this.cSkroconaObslugaRozkazuZY.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cSkroconaObslugaRozkazuZY.ForeColor = System.Drawing.Color.Yellow;
            this.cSkroconaObslugaRozkazuZY.Location = new System.Drawing.Point(54, 211);
            this.cSkroconaObslugaRozkazuZY.Name = "cSkroconaObslugaRozkazuZY";
            this.cSkroconaObslugaRozkazuZY.Size = new System.Drawing.Size(344, 20);
            this.cSkroconaObslugaRozkazuZY.TabIndex = 64;
            this.cSkroconaObslugaRozkazuZY.Tag = "xhk ";
            this.cSkroconaObslugaRozkazuZY.Text = "Pełna obsługa rozkazu $y (protokół Thermal)";
            this.cSkroconaObslugaRozkazuZY.UseVisualStyleBackColor = true;
            this.cSkroconaObslugaRozkazuZY.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel92
            // 
            this.mLabel92.AutoSize = true;
            this.mLabel92.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel92.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel92.Location = new System.Drawing.Point(222, 144);
            this.mLabel92.Name = "mLabel92";
            this.mLabel92.Size = new System.Drawing.Size(57, 16);
            this.mLabel92.TabIndex = 63;
            this.mLabel92.Text = "sekund";
            // 
            // nTimeoutOnline
            // 
            this.nTimeoutOnline.BackColor = System.Drawing.Color.Black;
            this.nTimeoutOnline.ForeColor = System.Drawing.Color.Yellow;
            this.nTimeoutOnline.Location = new System.Drawing.Point(169, 142);
            this.nTimeoutOnline.Maximum = new decimal(new int[] {
                        10,
                        0,
                        0,
                        0});
            this.nTimeoutOnline.Minimum = new decimal(new int[] {
                        1,
                        0,
                        0,
                        0});
            this.nTimeoutOnline.Name = "nTimeoutOnline";
            this.nTimeoutOnline.Size = new System.Drawing.Size(47, 22);
            this.nTimeoutOnline.TabIndex = 61;
            this.nTimeoutOnline.Tag = "";
            this.nTimeoutOnline.Value = new decimal(new int[] {
                        5,
                        0,
                        0,
                        0});
            this.nTimeoutOnline.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel93
            // 
            this.mLabel93.AutoSize = true;
            this.mLabel93.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel93.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel93.Location = new System.Drawing.Point(86, 144);
            this.mLabel93.Name = "mLabel93";
            this.mLabel93.Size = new System.Drawing.Size(64, 16);
            this.mLabel93.TabIndex = 62;
            this.mLabel93.Text = "Wartość";
            // 
            // cTimeoutAktywnyOnline
            // 
            this.cTimeoutAktywnyOnline.AutoSize = true;
            this.cTimeoutAktywnyOnline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cTimeoutAktywnyOnline.ForeColor = System.Drawing.Color.Yellow;
            this.cTimeoutAktywnyOnline.Location = new System.Drawing.Point(54, 108);
            this.cTimeoutAktywnyOnline.Name = "cTimeoutAktywnyOnline";
            this.cTimeoutAktywnyOnline.Size = new System.Drawing.Size(141, 20);
            this.cTimeoutAktywnyOnline.TabIndex = 60;
            this.cTimeoutAktywnyOnline.Tag = "xhk ";
            this.cTimeoutAktywnyOnline.Text = "Timeout aktywny";
            this.cTimeoutAktywnyOnline.UseVisualStyleBackColor = true;
            this.cTimeoutAktywnyOnline.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cStronaKodowaOnline
            // 
            this.cStronaKodowaOnline.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cStronaKodowaOnline.BackColor = System.Drawing.Color.Black;
            this.cStronaKodowaOnline.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cStronaKodowaOnline.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cStronaKodowaOnline.ForeColor = System.Drawing.Color.Yellow;
            this.cStronaKodowaOnline.FormattingEnabled = true;
            this.cStronaKodowaOnline.ItemHeight = 16;
            this.cStronaKodowaOnline.Items.AddRange(new object[] {
                        "LATIN2 (CP852)",
                        "Windows (CP1250)",
                        "Mazovia (CP790)"});
            this.cStronaKodowaOnline.Location = new System.Drawing.Point(257, 33);
            this.cStronaKodowaOnline.Name = "cStronaKodowaOnline";
            this.cStronaKodowaOnline.Size = new System.Drawing.Size(169, 24);
            this.cStronaKodowaOnline.TabIndex = 58;
            this.cStronaKodowaOnline.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // mLabel98
            // 
            this.mLabel98.AutoSize = true;
            this.mLabel98.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel98.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel98.Location = new System.Drawing.Point(51, 36);
            this.mLabel98.Name = "mLabel98";
            this.mLabel98.Size = new System.Drawing.Size(170, 16);
            this.mLabel98.TabIndex = 59;
            this.mLabel98.Text = "Strona kodowa drukarki";
            // 
            // tabeParagon
            // 
            this.tabeParagon.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.tabeParagon.Controls.Add(this.cEParagonWysylajParagonDOSerweraPoWystawieniu);
            this.tabeParagon.Controls.Add(this.cEParagonDrukujLinkDoEparagonu);
            this.tabeParagon.Controls.Add(this.cEParagonDrukujKodQR);
            this.tabeParagon.Location = new System.Drawing.Point(4, 55);
            this.tabeParagon.Name = "tabeParagon";
            this.tabeParagon.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.tabeParagon.Size = new System.Drawing.Size(874, 461);
            this.tabeParagon.TabIndex = 9;
            this.tabeParagon.Text = "Ustawienia e-paragonu";
            this.tabeParagon.MouseUp += new System.Windows.Forms.MouseEventHandler(this.grupaMouseUp);
            // 
            // cEParagonWysylajParagonDOSerweraPoWystawieniu
            // 
            this.cEParagonWysylajParagonDOSerweraPoWystawieniu.AutoSize = true;
            this.cEParagonWysylajParagonDOSerweraPoWystawieniu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cEParagonWysylajParagonDOSerweraPoWystawieniu.ForeColor = System.Drawing.Color.Yellow;
            this.cEParagonWysylajParagonDOSerweraPoWystawieniu.Location = new System.Drawing.Point(43, 113);
            this.cEParagonWysylajParagonDOSerweraPoWystawieniu.Name = "cEParagonWysylajParagonDOSerweraPoWystawieniu";
            this.cEParagonWysylajParagonDOSerweraPoWystawieniu.Size = new System.Drawing.Size(335, 20);
            this.cEParagonWysylajParagonDOSerweraPoWystawieniu.TabIndex = 2;
            this.cEParagonWysylajParagonDOSerweraPoWystawieniu.Text = "Wysyłaj paragon do serwera po wystawieniu";
            this.cEParagonWysylajParagonDOSerweraPoWystawieniu.UseVisualStyleBackColor = true;
            // 
            // cEParagonDrukujLinkDoEparagonu
            // 
            this.cEParagonDrukujLinkDoEparagonu.AutoSize = true;
            this.cEParagonDrukujLinkDoEparagonu.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cEParagonDrukujLinkDoEparagonu.ForeColor = System.Drawing.Color.Yellow;
            this.cEParagonDrukujLinkDoEparagonu.Location = new System.Drawing.Point(43, 77);
            this.cEParagonDrukujLinkDoEparagonu.Name = "cEParagonDrukujLinkDoEparagonu";
            this.cEParagonDrukujLinkDoEparagonu.Size = new System.Drawing.Size(200, 20);
            this.cEParagonDrukujLinkDoEparagonu.TabIndex = 1;
            this.cEParagonDrukujLinkDoEparagonu.Text = "Drukuj link do eParagonu";
            this.cEParagonDrukujLinkDoEparagonu.UseVisualStyleBackColor = true;
            this.cEParagonDrukujLinkDoEparagonu.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // cEParagonDrukujKodQR
            // 
            this.cEParagonDrukujKodQR.AutoSize = true;
            this.cEParagonDrukujKodQR.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.cEParagonDrukujKodQR.ForeColor = System.Drawing.Color.Yellow;
            this.cEParagonDrukujKodQR.Location = new System.Drawing.Point(43, 34);
            this.cEParagonDrukujKodQR.Name = "cEParagonDrukujKodQR";
            this.cEParagonDrukujKodQR.Size = new System.Drawing.Size(126, 20);
            this.cEParagonDrukujKodQR.TabIndex = 0;
            this.cEParagonDrukujKodQR.Text = "Drukuj kod QR";
            this.cEParagonDrukujKodQR.UseVisualStyleBackColor = true;
            this.cEParagonDrukujKodQR.MouseUp += new System.Windows.Forms.MouseEventHandler(this.elementMouseUp);
            // 
            // bZapiszUstawienZBiezacejZakladki
            // 
            this.bZapiszUstawienZBiezacejZakladki.AutoSize = true;
            this.bZapiszUstawienZBiezacejZakladki.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(36)))), ((int)(((byte)(50)))), ((int)(((byte)(51)))));
            this.bZapiszUstawienZBiezacejZakladki.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bZapiszUstawienZBiezacejZakladki.ForeColor = System.Drawing.Color.Yellow;
            this.bZapiszUstawienZBiezacejZakladki.Location = new System.Drawing.Point(420, 582);
            this.bZapiszUstawienZBiezacejZakladki.Name = "bZapiszUstawienZBiezacejZakladki";
            this.bZapiszUstawienZBiezacejZakladki.Size = new System.Drawing.Size(265, 30);
            this.bZapiszUstawienZBiezacejZakladki.TabIndex = 111;
            this.bZapiszUstawienZBiezacejZakladki.Text = "Zapis do drukarki ustawień tylko z &bieżącej zakładki";
            this.bZapiszUstawienZBiezacejZakladki.UseVisualStyleBackColor = false;
            this.bZapiszUstawienZBiezacejZakladki.Click += new System.EventHandler(this.bZapiszUstawienZBiezacejZakladki_Click);
            // 
            // menuDodajDoPulpitu
            // 
            this.menuDodajDoPulpitu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
                        this.dodajDoPulpituToolStripMenuItem});
            this.menuDodajDoPulpitu.Name = "menuDodajDoPulpitu";
            this.menuDodajDoPulpitu.Size = new System.Drawing.Size(193, 26);
            // 
            // dodajDoPulpituToolStripMenuItem
            // 
            this.dodajDoPulpituToolStripMenuItem.Name = "dodajDoPulpituToolStripMenuItem";
            this.dodajDoPulpituToolStripMenuItem.Size = new System.Drawing.Size(192, 22);
            this.dodajDoPulpituToolStripMenuItem.Text = "&Dodaj skrót do pulpitu";
            this.dodajDoPulpituToolStripMenuItem.Click += new System.EventHandler(this.dodajDoPulpituToolStripMenuItem_Click);
            // 
            // settingsForm
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.CancelButton = this.pZamknij;
            this.ClientSize = new System.Drawing.Size(885, 618);
            this.Controls.Add(this.bZapiszUstawienZBiezacejZakladki);
            this.Controls.Add(this.pZamknij);
            this.Controls.Add(this.pZapisDoPliku);
            this.Controls.Add(this.pOdczytZPliku);
            this.Controls.Add(this.pZapisDoDrukarki);
            this.Controls.Add(this.pOdczytZDrukarki);
            this.Controls.Add(this.taby);
            this.KeyPreview = true;
            this.Name = "settingsForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.settingsForm_Load);
            this.Shown += new System.EventHandler(this.settingsForm_Shown);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.settingsForm_KeyDown);
            this.Controls.SetChildIndex(this.taby, 0);
            this.Controls.SetChildIndex(this.pOdczytZDrukarki, 0);
            this.Controls.SetChildIndex(this.pZapisDoDrukarki, 0);
            this.Controls.SetChildIndex(this.pOdczytZPliku, 0);
            this.Controls.SetChildIndex(this.pZapisDoPliku, 0);
            this.Controls.SetChildIndex(this.pZamknij, 0);
            this.Controls.SetChildIndex(this.bZapiszUstawienZBiezacejZakladki, 0);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.tabLacznosc.ResumeLayout(false);
            this.tabLacznosc.PerformLayout();
            this.grupaWifi.ResumeLayout(false);
            this.grupaWifi.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.mPort)).EndInit();
            this.grupaBT.ResumeLayout(false);
            this.grupaBT.PerformLayout();
            this.tabSystemowe.ResumeLayout(false);
            this.tabSystemowe.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nGlosnoscDzwiekow)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nQRScale)).EndInit();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox7.ResumeLayout(false);
            this.groupBox7.PerformLayout();
            this.groupBox6.ResumeLayout(false);
            this.groupBox6.PerformLayout();
            this.taby.ResumeLayout(false);
            this.tabWyswietlacze.ResumeLayout(false);
            this.tabWyswietlacze.PerformLayout();
            this.grupaKolory.ResumeLayout(false);
            this.grupaKolory.PerformLayout();
            this.gWyswietlaczKlienta.ResumeLayout(false);
            this.gWyswietlaczKlienta.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nPoziomPodswietlenia2)).EndInit();
            this.gRodzajWygaszacza.ResumeLayout(false);
            this.gRodzajWygaszacza.PerformLayout();
            this.groupBox8.ResumeLayout(false);
            this.groupBox8.PerformLayout();
            this.gRodzajWygaszacza1.ResumeLayout(false);
            this.gRodzajWygaszacza1.PerformLayout();
            this.gKolorystyka.ResumeLayout(false);
            this.gKolorystyka.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nPoziomPodswietlenia1)).EndInit();
            this.tabLacznoscOnline.ResumeLayout(false);
            this.tabyOnline.ResumeLayout(false);
            this.tabOnlineWifi.ResumeLayout(false);
            this.tabOnlineWifi.PerformLayout();
            this.tabySieciWifi.ResumeLayout(false);
            this.tabSiec1.ResumeLayout(false);
            this.tabSiec1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nOnlineWifiNumerKluczaWEP1)).EndInit();
            this.tabSiec2.ResumeLayout(false);
            this.tabSiec2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nOnlineWifiNumerKluczaWEP2)).EndInit();
            this.tabSiec3.ResumeLayout(false);
            this.tabSiec3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nOnlineWifiNumerKluczaWEP3)).EndInit();
            this.tabSiec4.ResumeLayout(false);
            this.tabSiec4.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nOnlineWifiNumerKluczaWEP4)).EndInit();
            this.tabSiec5.ResumeLayout(false);
            this.tabSiec5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nOnlineWifiNumerKluczaWEP5)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nOnlineWifiNumerSieciWifi)).EndInit();
            this.tabOnlineEthernet.ResumeLayout(false);
            this.tabOnlineEthernet.PerformLayout();
            this.tabOnlineBT.ResumeLayout(false);
            this.tabOnlineBT.PerformLayout();
            this.tabOnlineModem.ResumeLayout(false);
            this.tabOnlineModem.PerformLayout();
            this.tabOnlineRS.ResumeLayout(false);
            this.tabOnlineRS.PerformLayout();
            this.tabOnlineRNDIS.ResumeLayout(false);
            this.tabOnlineRNDIS.PerformLayout();
            this.tabUstawieniaInterfejsuDlaUslugOnline.ResumeLayout(false);
            this.tabyInterfejsy.ResumeLayout(false);
            this.tabSocket.ResumeLayout(false);
            this.tabySocket.ResumeLayout(false);
            this.tabPort1.ResumeLayout(false);
            this.grupaSocket1Monitoring.ResumeLayout(false);
            this.grupaSocket1Monitoring.PerformLayout();
            this.grupaSocket1Protokol.ResumeLayout(false);
            this.grupaSocket1Protokol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nSocket1NumerPortu)).EndInit();
            this.grupaSocket1Usluga.ResumeLayout(false);
            this.grupaSocket1Usluga.PerformLayout();
            this.tabPort2.ResumeLayout(false);
            this.grupaSocket2Protokol.ResumeLayout(false);
            this.grupaSocket2Protokol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nSocket2NumerPortu)).EndInit();
            this.grupaSocket2Monitoring.ResumeLayout(false);
            this.grupaSocket2Monitoring.PerformLayout();
            this.grupaSocket2Usluga.ResumeLayout(false);
            this.grupaSocket2Usluga.PerformLayout();
            this.tabPort3.ResumeLayout(false);
            this.grupaSocket3Protokol.ResumeLayout(false);
            this.grupaSocket3Protokol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nSocket3NumerPortu)).EndInit();
            this.grupaSocket3Monitoring.ResumeLayout(false);
            this.grupaSocket3Monitoring.PerformLayout();
            this.grupaSocket3Usluga.ResumeLayout(false);
            this.grupaSocket3Usluga.PerformLayout();
            this.tabBluetooth.ResumeLayout(false);
            this.grupaProtokolBT.ResumeLayout(false);
            this.grupaProtokolBT.PerformLayout();
            this.tabSerial.ResumeLayout(false);
            this.grupaSerialUsluga.ResumeLayout(false);
            this.grupaSerialUsluga.PerformLayout();
            this.grupaSerialMonitoring.ResumeLayout(false);
            this.grupaSerialMonitoring.PerformLayout();
            this.grupaSerialTunelowanie.ResumeLayout(false);
            this.grupaSerialTunelowanie.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nSerialTunelowaniePortTCP)).EndInit();
            this.grupaSerialProtokol.ResumeLayout(false);
            this.grupaSerialProtokol.PerformLayout();
            this.tabUSB.ResumeLayout(false);
            this.grupaUSBProtokol.ResumeLayout(false);
            this.grupaUSBProtokol.PerformLayout();
            this.tabPrzeglad.ResumeLayout(false);
            this.tabPrzeglad.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nPrzelicznik)).EndInit();
            this.gNastepnyPrzeglad.ResumeLayout(false);
            this.gNastepnyPrzeglad.PerformLayout();
            this.gZmianaWaluty.ResumeLayout(false);
            this.gZmianaWaluty.PerformLayout();
            this.tabKomunikacja.ResumeLayout(false);
            this.tabKomunikacja.PerformLayout();
            this.gProtokol.ResumeLayout(false);
            this.gProtokol.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nTimeoutOnline)).EndInit();
            this.tabeParagon.ResumeLayout(false);
            this.tabeParagon.PerformLayout();
            this.menuDodajDoPulpitu.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
