/*
 * Lays out the display colour, backlight and screensaver groups and the Wi-Fi network tabs,
 * routing every colour panel's click to pKolorLinii_Click.
 */
using System.Windows.Forms;

namespace ZALVATIA
{
	public partial class settingsForm : Okno
	{
		private void InitializeComponentPart3()
		{
			grupaKolory.Controls.Add((Control)pKolorSumy);
			grupaKolory.Controls.Add((Control)labelP);
			grupaKolory.Controls.Add((Control)pKolorPodsumy);
			grupaKolory.Controls.Add((Control)label5);
			grupaKolory.Controls.Add((Control)pKolorCeny);
			grupaKolory.Controls.Add((Control)label4);
			grupaKolory.Controls.Add((Control)pKolorWartoscxCena);
			grupaKolory.Controls.Add((Control)label3);
			grupaKolory.Controls.Add((Control)pKolorPozycjiSprzedazy);
			grupaKolory.Controls.Add((Control)label2);
			grupaKolory.Controls.Add((Control)pKolorTla);
			grupaKolory.Controls.Add((Control)label1);
			grupaKolory.Controls.Add((Control)pKolorLinii);
			grupaKolory.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			grupaKolory.ForeColor = System.Drawing.Color.Yellow;
			grupaKolory.Location = new System.Drawing.Point(316, 20);
			grupaKolory.Name = "grupaKolory";
			grupaKolory.Size = new System.Drawing.Size(232, 294);
			grupaKolory.TabIndex = 2;
			grupaKolory.TabStop = false;
			grupaKolory.Text = "Kolory wyświetlaczy Mera+/Online/zewn. Zeta";
			pKolorSumy.BackColor = System.Drawing.Color.White;
			pKolorSumy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pKolorSumy.Location = new System.Drawing.Point(11, 236);
			pKolorSumy.Name = "pKolorSumy";
			pKolorSumy.Size = new System.Drawing.Size(48, 27);
			pKolorSumy.TabIndex = 12;
			pKolorSumy.Click += pKolorLinii_Click;
			pKolorSumy.MouseUp += grupaMouseUp;
			labelP.AutoSize = true;
			labelP.Location = new System.Drawing.Point(69, 210);
			labelP.Name = "labelP";
			labelP.Size = new System.Drawing.Size(76, 13);
			labelP.TabIndex = 11;
			labelP.Text = "Kolor podsumy";
			pKolorPodsumy.BackColor = System.Drawing.Color.White;
			pKolorPodsumy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pKolorPodsumy.Location = new System.Drawing.Point(11, 203);
			pKolorPodsumy.Name = "pKolorPodsumy";
			pKolorPodsumy.Size = new System.Drawing.Size(48, 27);
			pKolorPodsumy.TabIndex = 10;
			pKolorPodsumy.Click += pKolorLinii_Click;
			pKolorPodsumy.MouseUp += grupaMouseUp;
			label5.AutoSize = true;
			label5.Location = new System.Drawing.Point(69, 175);
			label5.Name = "label5";
			label5.Size = new System.Drawing.Size(57, 13);
			label5.TabIndex = 9;
			label5.Text = "Kolor ceny";
			pKolorCeny.BackColor = System.Drawing.Color.White;
			pKolorCeny.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pKolorCeny.Location = new System.Drawing.Point(11, 168);
			pKolorCeny.Name = "pKolorCeny";
			pKolorCeny.Size = new System.Drawing.Size(48, 27);
			pKolorCeny.TabIndex = 8;
			pKolorCeny.Click += pKolorLinii_Click;
			pKolorCeny.MouseUp += grupaMouseUp;
			label4.AutoSize = true;
			label4.Location = new System.Drawing.Point(69, 144);
			label4.Name = "label4";
			label4.Size = new System.Drawing.Size(106, 13);
			label4.TabIndex = 7;
			label4.Text = "Kolor wartość x cena";
			pKolorWartoscxCena.BackColor = System.Drawing.Color.White;
			pKolorWartoscxCena.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pKolorWartoscxCena.Location = new System.Drawing.Point(11, 137);
			pKolorWartoscxCena.Name = "pKolorWartoscxCena";
			pKolorWartoscxCena.Size = new System.Drawing.Size(48, 27);
			pKolorWartoscxCena.TabIndex = 6;
			pKolorWartoscxCena.Click += pKolorLinii_Click;
			pKolorWartoscxCena.MouseUp += grupaMouseUp;
			label3.AutoSize = true;
			label3.Location = new System.Drawing.Point(69, 109);
			label3.Name = "label3";
			label3.Size = new System.Drawing.Size(116, 13);
			label3.TabIndex = 5;
			label3.Text = "Kolor pozycji sprzedaży";
			pKolorPozycjiSprzedazy.BackColor = System.Drawing.Color.White;
			pKolorPozycjiSprzedazy.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pKolorPozycjiSprzedazy.Location = new System.Drawing.Point(11, 102);
			pKolorPozycjiSprzedazy.Name = "pKolorPozycjiSprzedazy";
			pKolorPozycjiSprzedazy.Size = new System.Drawing.Size(48, 27);
			pKolorPozycjiSprzedazy.TabIndex = 4;
			pKolorPozycjiSprzedazy.Click += pKolorLinii_Click;
			pKolorPozycjiSprzedazy.MouseUp += grupaMouseUp;
			label2.AutoSize = true;
			label2.Location = new System.Drawing.Point(69, 76);
			label2.Name = "label2";
			label2.Size = new System.Drawing.Size(47, 13);
			label2.TabIndex = 3;
			label2.Text = "Kolor tła";
			pKolorTla.BackColor = System.Drawing.Color.Black;
			pKolorTla.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pKolorTla.Location = new System.Drawing.Point(11, 65);
			pKolorTla.Name = "pKolorTla";
			pKolorTla.Size = new System.Drawing.Size(48, 27);
			pKolorTla.TabIndex = 2;
			pKolorTla.Click += pKolorLinii_Click;
			pKolorTla.MouseUp += grupaMouseUp;
			label1.AutoSize = true;
			label1.Location = new System.Drawing.Point(69, 39);
			label1.Name = "label1";
			label1.Size = new System.Drawing.Size(48, 13);
			label1.TabIndex = 1;
			label1.Text = "Kolor linii";
			pKolorLinii.BackColor = System.Drawing.Color.White;
			pKolorLinii.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			pKolorLinii.Location = new System.Drawing.Point(11, 32);
			pKolorLinii.Name = "pKolorLinii";
			pKolorLinii.Size = new System.Drawing.Size(48, 27);
			pKolorLinii.TabIndex = 0;
			pKolorLinii.Click += pKolorLinii_Click;
			pKolorLinii.MouseUp += grupaMouseUp;
			gWyswietlaczKlienta.Controls.Add((Control)mLabel22);
			gWyswietlaczKlienta.Controls.Add((Control)nPoziomPodswietlenia2);
			gWyswietlaczKlienta.Controls.Add((Control)czasW2);
			gWyswietlaczKlienta.Controls.Add((Control)mLabel18);
			gWyswietlaczKlienta.Controls.Add((Control)gRodzajWygaszacza);
			gWyswietlaczKlienta.Controls.Add((Control)mLabel12);
			gWyswietlaczKlienta.Controls.Add((Control)cZmnieszNaBaterii2);
			gWyswietlaczKlienta.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			gWyswietlaczKlienta.ForeColor = System.Drawing.Color.Yellow;
			gWyswietlaczKlienta.Location = new System.Drawing.Point(554, 20);
			gWyswietlaczKlienta.Name = "gWyswietlaczKlienta";
			gWyswietlaczKlienta.Size = new System.Drawing.Size(307, 294);
			gWyswietlaczKlienta.TabIndex = 3;
			gWyswietlaczKlienta.TabStop = false;
			gWyswietlaczKlienta.Text = "Wyświetlacz klienta";
			mLabel22.AutoSize = true;
			mLabel22.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel22.ForeColor = System.Drawing.Color.Yellow;
			mLabel22.Location = new System.Drawing.Point(242, 36);
			mLabel22.Name = "mLabel22";
			mLabel22.Size = new System.Drawing.Size(20, 16);
			mLabel22.TabIndex = 15;
			mLabel22.Text = "%";
			nPoziomPodswietlenia2.BackColor = System.Drawing.Color.Black;
			nPoziomPodswietlenia2.ForeColor = System.Drawing.Color.Yellow;
			nPoziomPodswietlenia2.Location = new System.Drawing.Point(195, 36);
			nPoziomPodswietlenia2.Name = "nPoziomPodswietlenia2";
			nPoziomPodswietlenia2.Size = new System.Drawing.Size(47, 20);
			nPoziomPodswietlenia2.TabIndex = 10;
			nPoziomPodswietlenia2.Tag = "xhdC";
			nPoziomPodswietlenia2.Value = new decimal(new int[4]
			{
				50,
				0,
				0,
				0
			});
			nPoziomPodswietlenia2.MouseUp += elementMouseUp;
			czasW2.Location = new System.Drawing.Point(76, 110);
			czasW2.maxValue = new decimal(new int[4]
			{
				600,
				0,
				0,
				0
			});
			czasW2.minValue = new decimal(new int[4]
			{
				5,
				0,
				0,
				0
			});
			czasW2.Name = "czasW2";
			czasW2.Size = new System.Drawing.Size(151, 32);
			czasW2.TabIndex = 13;
			czasW2.Tag = "xhdA";
			czasW2.WartoscPoczatkowa = "0:2:0";
			czasW2.MouseUp += elementMouseUp;
			mLabel18.AutoSize = true;
			mLabel18.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel18.ForeColor = System.Drawing.Color.Yellow;
			mLabel18.Location = new System.Drawing.Point(6, 36);
			mLabel18.Name = "mLabel18";
			mLabel18.Size = new System.Drawing.Size(158, 16);
			mLabel18.TabIndex = 7;
			mLabel18.Text = "Poziom podświetlenia";
			gRodzajWygaszacza.Controls.Add((Control)rWygaszaczGrafika);
			gRodzajWygaszacza.Controls.Add((Control)rWygaszaczTekst);
			gRodzajWygaszacza.Controls.Add((Control)rWygaszaczZegar);
			gRodzajWygaszacza.Controls.Add((Control)rWygaszaczBrak);
			gRodzajWygaszacza.ForeColor = System.Drawing.Color.Yellow;
			gRodzajWygaszacza.Location = new System.Drawing.Point(65, 145);
			gRodzajWygaszacza.Name = "gRodzajWygaszacza";
			gRodzajWygaszacza.Size = new System.Drawing.Size(162, 131);
			gRodzajWygaszacza.TabIndex = 14;
			gRodzajWygaszacza.TabStop = false;
			gRodzajWygaszacza.Text = "Rodzaj wygaszacza";
			rWygaszaczGrafika.AutoSize = true;
			rWygaszaczGrafika.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			rWygaszaczGrafika.ForeColor = System.Drawing.Color.Yellow;
			rWygaszaczGrafika.Location = new System.Drawing.Point(22, 98);
			rWygaszaczGrafika.Name = "rWygaszaczGrafika";
			rWygaszaczGrafika.Size = new System.Drawing.Size(75, 20);
			rWygaszaczGrafika.TabIndex = 18;
			rWygaszaczGrafika.TabStop = true;
			rWygaszaczGrafika.Tag = "2";
			rWygaszaczGrafika.Text = "Grafika";
			rWygaszaczGrafika.UseVisualStyleBackColor = true;
			rWygaszaczGrafika.MouseUp += grupaMouseUp;
			rWygaszaczTekst.AutoSize = true;
			rWygaszaczTekst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			rWygaszaczTekst.ForeColor = System.Drawing.Color.Yellow;
			rWygaszaczTekst.Location = new System.Drawing.Point(21, 72);
			rWygaszaczTekst.Name = "rWygaszaczTekst";
			rWygaszaczTekst.Size = new System.Drawing.Size(91, 20);
			rWygaszaczTekst.TabIndex = 16;
			rWygaszaczTekst.TabStop = true;
			rWygaszaczTekst.Tag = "2";
			rWygaszaczTekst.Text = "Tekstowy";
			rWygaszaczTekst.UseVisualStyleBackColor = true;
			rWygaszaczTekst.MouseUp += grupaMouseUp;
			rWygaszaczZegar.AutoSize = true;
			rWygaszaczZegar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			rWygaszaczZegar.ForeColor = System.Drawing.Color.Yellow;
			rWygaszaczZegar.Location = new System.Drawing.Point(21, 46);
			rWygaszaczZegar.Name = "rWygaszaczZegar";
			rWygaszaczZegar.Size = new System.Drawing.Size(66, 20);
			rWygaszaczZegar.TabIndex = 15;
			rWygaszaczZegar.TabStop = true;
			rWygaszaczZegar.Tag = "1";
			rWygaszaczZegar.Text = "Zegar";
			rWygaszaczZegar.UseVisualStyleBackColor = true;
			rWygaszaczZegar.MouseUp += grupaMouseUp;
			rWygaszaczBrak.AutoSize = true;
			rWygaszaczBrak.Checked = true;
			rWygaszaczBrak.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			rWygaszaczBrak.ForeColor = System.Drawing.Color.Yellow;
			rWygaszaczBrak.Location = new System.Drawing.Point(21, 20);
			rWygaszaczBrak.Name = "rWygaszaczBrak";
			rWygaszaczBrak.Size = new System.Drawing.Size(57, 20);
			rWygaszaczBrak.TabIndex = 14;
			rWygaszaczBrak.TabStop = true;
			rWygaszaczBrak.Tag = "0";
			rWygaszaczBrak.Text = "Brak";
			rWygaszaczBrak.UseVisualStyleBackColor = true;
			rWygaszaczBrak.MouseUp += grupaMouseUp;
			mLabel12.AutoSize = true;
			mLabel12.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel12.ForeColor = System.Drawing.Color.Yellow;
			mLabel12.Location = new System.Drawing.Point(21, 91);
			mLabel12.Name = "mLabel12";
			mLabel12.Size = new System.Drawing.Size(141, 16);
			mLabel12.TabIndex = 1;
			mLabel12.Text = "Czas podświetlenia";
			cZmnieszNaBaterii2.AutoSize = true;
			cZmnieszNaBaterii2.Checked = true;
			cZmnieszNaBaterii2.CheckState = System.Windows.Forms.CheckState.Checked;
			cZmnieszNaBaterii2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			cZmnieszNaBaterii2.ForeColor = System.Drawing.Color.Yellow;
			cZmnieszNaBaterii2.Location = new System.Drawing.Point(9, 68);
			cZmnieszNaBaterii2.Name = "cZmnieszNaBaterii2";
			cZmnieszNaBaterii2.Size = new System.Drawing.Size(238, 20);
			cZmnieszNaBaterii2.TabIndex = 11;
			cZmnieszNaBaterii2.Tag = "xhc ";
			cZmnieszNaBaterii2.Text = "Zmniejsz, gdy na akumulatorze";
			cZmnieszNaBaterii2.UseVisualStyleBackColor = true;
			cZmnieszNaBaterii2.MouseUp += elementMouseUp;
			groupBox8.Controls.Add((Control)gRodzajWygaszacza1);
			groupBox8.Controls.Add((Control)mLabel43);
			groupBox8.Controls.Add((Control)czasW1);
			groupBox8.Controls.Add((Control)gKolorystyka);
			groupBox8.Controls.Add((Control)mLabel44);
			groupBox8.Controls.Add((Control)nPoziomPodswietlenia1);
			groupBox8.Controls.Add((Control)mLabel45);
			groupBox8.Controls.Add((Control)cZmiejszNaBaterii1);
			groupBox8.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			groupBox8.ForeColor = System.Drawing.Color.Yellow;
			groupBox8.Location = new System.Drawing.Point(9, 20);
			groupBox8.Name = "groupBox8";
			groupBox8.Size = new System.Drawing.Size(301, 294);
			groupBox8.TabIndex = 1;
			groupBox8.TabStop = false;
			groupBox8.Text = "Wyświetlacz kasjera D10/zewnętrzny Zeta/Mera+/Cube";
			gRodzajWygaszacza1.Controls.Add((Control)rWygaszaczZTekst);
			gRodzajWygaszacza1.Controls.Add((Control)rWygaszaczZGrafika);
			gRodzajWygaszacza1.Controls.Add((Control)rWygaszaczZZegar);
			gRodzajWygaszacza1.Controls.Add((Control)rWygaszaczZBrak);
			gRodzajWygaszacza1.ForeColor = System.Drawing.Color.Yellow;
			gRodzajWygaszacza1.Location = new System.Drawing.Point(133, 145);
			gRodzajWygaszacza1.Name = "gRodzajWygaszacza1";
			gRodzajWygaszacza1.Size = new System.Drawing.Size(162, 131);
			gRodzajWygaszacza1.TabIndex = 17;
			gRodzajWygaszacza1.TabStop = false;
			gRodzajWygaszacza1.Text = "Rodzaj wygaszacza";
			rWygaszaczZTekst.AutoSize = true;
			rWygaszaczZTekst.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			rWygaszaczZTekst.ForeColor = System.Drawing.Color.Yellow;
			rWygaszaczZTekst.Location = new System.Drawing.Point(21, 69);
			rWygaszaczZTekst.Name = "rWygaszaczZTekst";
			rWygaszaczZTekst.Size = new System.Drawing.Size(91, 20);
			rWygaszaczZTekst.TabIndex = 16;
			rWygaszaczZTekst.TabStop = true;
			rWygaszaczZTekst.Tag = "2";
			rWygaszaczZTekst.Text = "Tekstowy";
			rWygaszaczZTekst.UseVisualStyleBackColor = true;
			rWygaszaczZTekst.MouseUp += grupaMouseUp;
			rWygaszaczZGrafika.AutoSize = true;
			rWygaszaczZGrafika.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			rWygaszaczZGrafika.ForeColor = System.Drawing.Color.Yellow;
			rWygaszaczZGrafika.Location = new System.Drawing.Point(21, 95);
			rWygaszaczZGrafika.Name = "rWygaszaczZGrafika";
			rWygaszaczZGrafika.Size = new System.Drawing.Size(75, 20);
			rWygaszaczZGrafika.TabIndex = 17;
			rWygaszaczZGrafika.TabStop = true;
			rWygaszaczZGrafika.Tag = "2";
			rWygaszaczZGrafika.Text = "Grafika";
			rWygaszaczZGrafika.UseVisualStyleBackColor = true;
			rWygaszaczZGrafika.MouseUp += grupaMouseUp;
			rWygaszaczZZegar.AutoSize = true;
			rWygaszaczZZegar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			rWygaszaczZZegar.ForeColor = System.Drawing.Color.Yellow;
			rWygaszaczZZegar.Location = new System.Drawing.Point(21, 46);
			rWygaszaczZZegar.Name = "rWygaszaczZZegar";
			rWygaszaczZZegar.Size = new System.Drawing.Size(66, 20);
			rWygaszaczZZegar.TabIndex = 15;
			rWygaszaczZZegar.TabStop = true;
			rWygaszaczZZegar.Tag = "1";
			rWygaszaczZZegar.Text = "Zegar";
			rWygaszaczZZegar.UseVisualStyleBackColor = true;
			rWygaszaczZZegar.MouseUp += grupaMouseUp;
			rWygaszaczZBrak.AutoSize = true;
			rWygaszaczZBrak.Checked = true;
			rWygaszaczZBrak.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			rWygaszaczZBrak.ForeColor = System.Drawing.Color.Yellow;
			rWygaszaczZBrak.Location = new System.Drawing.Point(21, 20);
			rWygaszaczZBrak.Name = "rWygaszaczZBrak";
			rWygaszaczZBrak.Size = new System.Drawing.Size(57, 20);
			rWygaszaczZBrak.TabIndex = 14;
			rWygaszaczZBrak.TabStop = true;
			rWygaszaczZBrak.Tag = "0";
			rWygaszaczZBrak.Text = "Brak";
			rWygaszaczZBrak.UseVisualStyleBackColor = true;
			rWygaszaczZBrak.MouseUp += grupaMouseUp;
			mLabel43.AutoSize = true;
			mLabel43.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel43.ForeColor = System.Drawing.Color.Yellow;
			mLabel43.Location = new System.Drawing.Point(256, 40);
			mLabel43.Name = "mLabel43";
			mLabel43.Size = new System.Drawing.Size(20, 16);
			mLabel43.TabIndex = 14;
			mLabel43.Text = "%";
			czasW1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25f, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			czasW1.Location = new System.Drawing.Point(63, 110);
			czasW1.maxValue = new decimal(new int[4]
			{
				600,
				0,
				0,
				0
			});
			czasW1.minValue = new decimal(new int[4]
			{
				5,
				0,
				0,
				0
			});
			czasW1.Name = "czasW1";
			czasW1.Size = new System.Drawing.Size(145, 29);
			czasW1.TabIndex = 4;
			czasW1.Tag = "xhbA";
			czasW1.WartoscPoczatkowa = "0:2:0";
			czasW1.MouseUp += elementMouseUp;
			gKolorystyka.Controls.Add((Control)rKolor2);
			gKolorystyka.Controls.Add((Control)rKolor1);
			gKolorystyka.ForeColor = System.Drawing.Color.Yellow;
			gKolorystyka.Location = new System.Drawing.Point(3, 145);
			gKolorystyka.Name = "gKolorystyka";
			gKolorystyka.Size = new System.Drawing.Size(124, 72);
			gKolorystyka.TabIndex = 6;
			gKolorystyka.TabStop = false;
			gKolorystyka.Text = "Kolorystyka";
			rKolor2.AutoSize = true;
			rKolor2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			rKolor2.ForeColor = System.Drawing.Color.Yellow;
			rKolor2.Location = new System.Drawing.Point(21, 46);
			rKolor2.Name = "rKolor2";
			rKolor2.Size = new System.Drawing.Size(73, 20);
			rKolor2.TabIndex = 7;
			rKolor2.TabStop = true;
			rKolor2.Tag = "2";
			rKolor2.Text = "Kolor 2";
			rKolor2.UseVisualStyleBackColor = true;
			rKolor2.MouseUp += grupaMouseUp;
			rKolor1.AutoSize = true;
			rKolor1.Checked = true;
			rKolor1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			rKolor1.ForeColor = System.Drawing.Color.Yellow;
			rKolor1.Location = new System.Drawing.Point(21, 20);
			rKolor1.Name = "rKolor1";
			rKolor1.Size = new System.Drawing.Size(73, 20);
			rKolor1.TabIndex = 6;
			rKolor1.TabStop = true;
			rKolor1.Tag = "1";
			rKolor1.Text = "Kolor 1";
			rKolor1.UseVisualStyleBackColor = true;
			rKolor1.MouseUp += grupaMouseUp;
			mLabel44.AutoSize = true;
			mLabel44.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel44.ForeColor = System.Drawing.Color.Yellow;
			mLabel44.Location = new System.Drawing.Point(6, 36);
			mLabel44.Name = "mLabel44";
			mLabel44.Size = new System.Drawing.Size(158, 16);
			mLabel44.TabIndex = 9;
			mLabel44.Text = "Poziom podświetlenia";
			nPoziomPodswietlenia1.BackColor = System.Drawing.Color.Black;
			nPoziomPodswietlenia1.ForeColor = System.Drawing.Color.Yellow;
			nPoziomPodswietlenia1.Location = new System.Drawing.Point(203, 36);
			nPoziomPodswietlenia1.Name = "nPoziomPodswietlenia1";
			nPoziomPodswietlenia1.Size = new System.Drawing.Size(47, 20);
			nPoziomPodswietlenia1.TabIndex = 1;
			nPoziomPodswietlenia1.Tag = "xhbC";
			nPoziomPodswietlenia1.Value = new decimal(new int[4]
			{
				50,
				0,
				0,
				0
			});
			nPoziomPodswietlenia1.MouseUp += elementMouseUp;
			mLabel45.AutoSize = true;
			mLabel45.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel45.ForeColor = System.Drawing.Color.Yellow;
			mLabel45.Location = new System.Drawing.Point(21, 91);
			mLabel45.Name = "mLabel45";
			mLabel45.Size = new System.Drawing.Size(141, 16);
			mLabel45.TabIndex = 1;
			mLabel45.Text = "Czas podświetlenia";
			cZmiejszNaBaterii1.AutoSize = true;
			cZmiejszNaBaterii1.Checked = true;
			cZmiejszNaBaterii1.CheckState = System.Windows.Forms.CheckState.Checked;
			cZmiejszNaBaterii1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			cZmiejszNaBaterii1.ForeColor = System.Drawing.Color.Yellow;
			cZmiejszNaBaterii1.Location = new System.Drawing.Point(11, 68);
			cZmiejszNaBaterii1.Name = "cZmiejszNaBaterii1";
			cZmiejszNaBaterii1.Size = new System.Drawing.Size(238, 20);
			cZmiejszNaBaterii1.TabIndex = 2;
			cZmiejszNaBaterii1.Tag = "xha ";
			cZmiejszNaBaterii1.Text = "Zmniejsz, gdy na akumulatorze";
			cZmiejszNaBaterii1.UseVisualStyleBackColor = true;
			cZmiejszNaBaterii1.MouseUp += elementMouseUp;
			tabLacznoscOnline.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
			tabLacznoscOnline.Controls.Add((Control)tabyOnline);
			tabLacznoscOnline.Location = new System.Drawing.Point(4, 55);
			tabLacznoscOnline.Name = "tabLacznoscOnline";
			tabLacznoscOnline.Padding = new System.Windows.Forms.Padding(3);
			tabLacznoscOnline.Size = new System.Drawing.Size(874, 461);
			tabLacznoscOnline.TabIndex = 6;
			tabLacznoscOnline.Text = "Ustawienia łączności (online)";
			tabyOnline.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			tabyOnline.Controls.Add((Control)tabOnlineWifi);
			tabyOnline.Controls.Add((Control)tabOnlineEthernet);
			tabyOnline.Controls.Add((Control)tabOnlineBT);
			tabyOnline.Controls.Add((Control)tabOnlineModem);
			tabyOnline.Controls.Add((Control)tabOnlineRS);
			tabyOnline.Controls.Add((Control)tabOnlineRNDIS);
			tabyOnline.Dock = System.Windows.Forms.DockStyle.Fill;
			tabyOnline.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			tabyOnline.Location = new System.Drawing.Point(3, 3);
			tabyOnline.Name = "tabyOnline";
			tabyOnline.SelectedIndex = 0;
			tabyOnline.Size = new System.Drawing.Size(868, 455);
			tabyOnline.TabIndex = 0;
			tabOnlineWifi.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
			tabOnlineWifi.Controls.Add((Control)tabySieciWifi);
			tabOnlineWifi.Controls.Add((Control)cOnlineWifiBramaDomyslna);
			tabOnlineWifi.Controls.Add((Control)nOnlineWifiNumerSieciWifi);
			tabOnlineWifi.Controls.Add((Control)mLabel72);
			tabOnlineWifi.Controls.Add((Control)cOnlineWifiTrybOszczedzaniaEnergii);
			tabOnlineWifi.Controls.Add((Control)cOnlineWifiMocNadawania);
			tabOnlineWifi.Controls.Add((Control)mLabel55);
			tabOnlineWifi.Controls.Add((Control)tOnlineWifiPoleDNS2);
			tabOnlineWifi.Controls.Add((Control)mLabel52);
			tabOnlineWifi.Controls.Add((Control)bOnlineWifiPobierzUstawienia);
			tabOnlineWifi.Controls.Add((Control)tOnlineWifiPoleDNS1);
			tabOnlineWifi.Controls.Add((Control)tOnlineWifiPoleBrama);
			tabOnlineWifi.Controls.Add((Control)tOnlineWifiPoleMaska);
			tabOnlineWifi.Controls.Add((Control)tOnlineWifiPoleIP);
			tabOnlineWifi.Controls.Add((Control)mLabel37);
			tabOnlineWifi.Controls.Add((Control)mLabel46);
			tabOnlineWifi.Controls.Add((Control)mLabel47);
			tabOnlineWifi.Controls.Add((Control)mLabel48);
			tabOnlineWifi.Controls.Add((Control)cOnlineWifiDHCPWlaczone);
			tabOnlineWifi.Controls.Add((Control)cOnlineWifiTrybSerwera);
			tabOnlineWifi.Controls.Add((Control)cOnlineWifiModulWifiWlaczony);
			tabOnlineWifi.Controls.Add((Control)cOnlineWifiModulWifiObecny);
			tabOnlineWifi.Location = new System.Drawing.Point(4, 28);
			tabOnlineWifi.Name = "tabOnlineWifi";
			tabOnlineWifi.Padding = new System.Windows.Forms.Padding(3);
			tabOnlineWifi.Size = new System.Drawing.Size(860, 423);
			tabOnlineWifi.TabIndex = 0;
			tabOnlineWifi.Text = "Wifi";
			tabOnlineWifi.MouseUp += grupaMouseUp;
			tabySieciWifi.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			tabySieciWifi.Controls.Add((Control)tabSiec1);
			tabySieciWifi.Controls.Add((Control)tabSiec2);
			tabySieciWifi.Controls.Add((Control)tabSiec3);
			tabySieciWifi.Controls.Add((Control)tabSiec4);
			tabySieciWifi.Controls.Add((Control)tabSiec5);
			tabySieciWifi.DrawMode = System.Windows.Forms.TabDrawMode.OwnerDrawFixed;
			tabySieciWifi.Location = new System.Drawing.Point(309, 158);
			tabySieciWifi.Name = "tabySieciWifi";
			tabySieciWifi.SelectedIndex = 0;
			tabySieciWifi.Size = new System.Drawing.Size(552, 247);
			tabySieciWifi.TabIndex = 67;
			tabSiec1.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
			tabSiec1.Controls.Add((Control)nOnlineWifiNumerKluczaWEP1);
			tabSiec1.Controls.Add((Control)mLabel54);
			tabSiec1.Controls.Add((Control)cOnlineWifiSzyfrowanie1);
			tabSiec1.Controls.Add((Control)mLabel53);
			tabSiec1.Controls.Add((Control)tOnlineWifiSSID1);
			tabSiec1.Controls.Add((Control)mLabel50);
			tabSiec1.Controls.Add((Control)tOnlineWifiHaslo1);
			tabSiec1.Controls.Add((Control)mLabel51);
			tabSiec1.Location = new System.Drawing.Point(4, 28);
			tabSiec1.Name = "tabSiec1";
			tabSiec1.Padding = new System.Windows.Forms.Padding(3);
			tabSiec1.Size = new System.Drawing.Size(544, 215);
			tabSiec1.TabIndex = 0;
			tabSiec1.Text = "Sieć 1";
			tabSiec1.MouseUp += grupaMouseUp;
			nOnlineWifiNumerKluczaWEP1.BackColor = System.Drawing.Color.Black;
			nOnlineWifiNumerKluczaWEP1.ForeColor = System.Drawing.Color.Yellow;
			nOnlineWifiNumerKluczaWEP1.Location = new System.Drawing.Point(208, 144);
			nOnlineWifiNumerKluczaWEP1.Maximum = new decimal(new int[4]
			{
				4,
				0,
				0,
				0
			});
			nOnlineWifiNumerKluczaWEP1.Minimum = new decimal(new int[4]
			{
				1,
				0,
				0,
				0
			});
			nOnlineWifiNumerKluczaWEP1.Name = "nOnlineWifiNumerKluczaWEP1";
			nOnlineWifiNumerKluczaWEP1.Size = new System.Drawing.Size(58, 22);
			nOnlineWifiNumerKluczaWEP1.TabIndex = 92;
			nOnlineWifiNumerKluczaWEP1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			nOnlineWifiNumerKluczaWEP1.Value = new decimal(new int[4]
			{
				1,
				0,
				0,
				0
			});
			nOnlineWifiNumerKluczaWEP1.MouseUp += elementMouseUp;
			mLabel54.AutoSize = true;
			mLabel54.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel54.ForeColor = System.Drawing.Color.Yellow;
			mLabel54.Location = new System.Drawing.Point(5, 146);
			mLabel54.Name = "mLabel54";
			mLabel54.Size = new System.Drawing.Size(138, 16);
			mLabel54.TabIndex = 91;
			mLabel54.Text = "Numer klucza WEP";
			cOnlineWifiSzyfrowanie1.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			cOnlineWifiSzyfrowanie1.BackColor = System.Drawing.Color.Black;
			cOnlineWifiSzyfrowanie1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cOnlineWifiSzyfrowanie1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			cOnlineWifiSzyfrowanie1.ForeColor = System.Drawing.Color.Yellow;
			cOnlineWifiSzyfrowanie1.FormattingEnabled = true;
			cOnlineWifiSzyfrowanie1.ItemHeight = 16;
			cOnlineWifiSzyfrowanie1.Items.AddRange(new object[3]
			{
				"Brak szyfrowania",
				"Szyfrowanie WPA/WPA2",
				"Szyfrowanie WEP"
			});
			cOnlineWifiSzyfrowanie1.Location = new System.Drawing.Point(208, 98);
			cOnlineWifiSzyfrowanie1.Name = "cOnlineWifiSzyfrowanie1";
			cOnlineWifiSzyfrowanie1.Size = new System.Drawing.Size(242, 24);
			cOnlineWifiSzyfrowanie1.TabIndex = 90;
			cOnlineWifiSzyfrowanie1.MouseUp += elementMouseUp;
			mLabel53.AutoSize = true;
			mLabel53.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel53.ForeColor = System.Drawing.Color.Yellow;
			mLabel53.Location = new System.Drawing.Point(5, 104);
			mLabel53.Name = "mLabel53";
			mLabel53.Size = new System.Drawing.Size(90, 16);
			mLabel53.TabIndex = 89;
			mLabel53.Text = "Szyfrowanie";
			tOnlineWifiSSID1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tOnlineWifiSSID1.Location = new System.Drawing.Point(208, 25);
			tOnlineWifiSSID1.MaxLength = 32;
			tOnlineWifiSSID1.Name = "tOnlineWifiSSID1";
			tOnlineWifiSSID1.Size = new System.Drawing.Size(326, 22);
			tOnlineWifiSSID1.TabIndex = 87;
			tOnlineWifiSSID1.Tag = "xhrA";
			tOnlineWifiSSID1.MouseUp += elementMouseUp;
			mLabel50.AutoSize = true;
			mLabel50.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel50.ForeColor = System.Drawing.Color.Yellow;
			mLabel50.Location = new System.Drawing.Point(5, 26);
			mLabel50.Name = "mLabel50";
			mLabel50.Size = new System.Drawing.Size(131, 16);
			mLabel50.TabIndex = 86;
			mLabel50.Text = "Identyfikator SSID";
			tOnlineWifiHaslo1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tOnlineWifiHaslo1.Location = new System.Drawing.Point(208, 61);
			tOnlineWifiHaslo1.MaxLength = 32;
			tOnlineWifiHaslo1.Name = "tOnlineWifiHaslo1";
			tOnlineWifiHaslo1.Size = new System.Drawing.Size(326, 22);
			tOnlineWifiHaslo1.TabIndex = 88;
			tOnlineWifiHaslo1.Tag = "xhrA";
			tOnlineWifiHaslo1.MouseUp += elementMouseUp;
			mLabel51.AutoSize = true;
			mLabel51.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel51.ForeColor = System.Drawing.Color.Yellow;
			mLabel51.Location = new System.Drawing.Point(5, 67);
			mLabel51.Name = "mLabel51";
			mLabel51.Size = new System.Drawing.Size(51, 16);
			mLabel51.TabIndex = 85;
			mLabel51.Text = "Hasło";
			tabSiec2.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
			tabSiec2.Controls.Add((Control)nOnlineWifiNumerKluczaWEP2);
			tabSiec2.Controls.Add((Control)mLabel24);
			tabSiec2.Controls.Add((Control)cOnlineWifiSzyfrowanie2);
			tabSiec2.Controls.Add((Control)mLabel28);
			tabSiec2.Controls.Add((Control)tOnlineWifiSSID2);
			tabSiec2.Controls.Add((Control)mLabel49);
			tabSiec2.Controls.Add((Control)tOnlineWifiHaslo2);
			tabSiec2.Controls.Add((Control)mLabel73);
			tabSiec2.Location = new System.Drawing.Point(4, 25);
			tabSiec2.Name = "tabSiec2";
			tabSiec2.Padding = new System.Windows.Forms.Padding(3);
			tabSiec2.Size = new System.Drawing.Size(544, 218);
			tabSiec2.TabIndex = 1;
			tabSiec2.Text = "Sieć 2";
			tabSiec2.MouseUp += grupaMouseUp;
			nOnlineWifiNumerKluczaWEP2.BackColor = System.Drawing.Color.Black;
			nOnlineWifiNumerKluczaWEP2.ForeColor = System.Drawing.Color.Yellow;
			nOnlineWifiNumerKluczaWEP2.Location = new System.Drawing.Point(208, 144);
			nOnlineWifiNumerKluczaWEP2.Maximum = new decimal(new int[4]
			{
				4,
				0,
				0,
				0
			});
			nOnlineWifiNumerKluczaWEP2.Minimum = new decimal(new int[4]
			{
				1,
				0,
				0,
				0
			});
			nOnlineWifiNumerKluczaWEP2.Name = "nOnlineWifiNumerKluczaWEP2";
			nOnlineWifiNumerKluczaWEP2.Size = new System.Drawing.Size(58, 22);
			nOnlineWifiNumerKluczaWEP2.TabIndex = 100;
			nOnlineWifiNumerKluczaWEP2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			nOnlineWifiNumerKluczaWEP2.Value = new decimal(new int[4]
			{
				1,
				0,
				0,
				0
			});
			nOnlineWifiNumerKluczaWEP2.MouseUp += elementMouseUp;
			mLabel24.AutoSize = true;
			mLabel24.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel24.ForeColor = System.Drawing.Color.Yellow;
			mLabel24.Location = new System.Drawing.Point(5, 146);
			mLabel24.Name = "mLabel24";
			mLabel24.Size = new System.Drawing.Size(138, 16);
			mLabel24.TabIndex = 99;
			mLabel24.Text = "Numer klucza WEP";
			cOnlineWifiSzyfrowanie2.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			cOnlineWifiSzyfrowanie2.BackColor = System.Drawing.Color.Black;
			cOnlineWifiSzyfrowanie2.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cOnlineWifiSzyfrowanie2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			cOnlineWifiSzyfrowanie2.ForeColor = System.Drawing.Color.Yellow;
			cOnlineWifiSzyfrowanie2.FormattingEnabled = true;
			cOnlineWifiSzyfrowanie2.ItemHeight = 16;
			cOnlineWifiSzyfrowanie2.Items.AddRange(new object[3]
			{
				"Brak szyfrowania",
				"Szyfrowanie WPA/WPA2",
				"Szyfrowanie WEP"
			});
			cOnlineWifiSzyfrowanie2.Location = new System.Drawing.Point(208, 98);
			cOnlineWifiSzyfrowanie2.Name = "cOnlineWifiSzyfrowanie2";
			cOnlineWifiSzyfrowanie2.Size = new System.Drawing.Size(242, 24);
			cOnlineWifiSzyfrowanie2.TabIndex = 98;
			cOnlineWifiSzyfrowanie2.MouseUp += elementMouseUp;
			mLabel28.AutoSize = true;
			mLabel28.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel28.ForeColor = System.Drawing.Color.Yellow;
			mLabel28.Location = new System.Drawing.Point(5, 104);
			mLabel28.Name = "mLabel28";
			mLabel28.Size = new System.Drawing.Size(90, 16);
			mLabel28.TabIndex = 97;
			mLabel28.Text = "Szyfrowanie";
			tOnlineWifiSSID2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tOnlineWifiSSID2.Location = new System.Drawing.Point(208, 25);
			tOnlineWifiSSID2.MaxLength = 32;
			tOnlineWifiSSID2.Name = "tOnlineWifiSSID2";
			tOnlineWifiSSID2.Size = new System.Drawing.Size(326, 22);
			tOnlineWifiSSID2.TabIndex = 95;
			tOnlineWifiSSID2.Tag = "xhrA";
			tOnlineWifiSSID2.MouseUp += elementMouseUp;
			mLabel49.AutoSize = true;
			mLabel49.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel49.ForeColor = System.Drawing.Color.Yellow;
			mLabel49.Location = new System.Drawing.Point(5, 26);
			mLabel49.Name = "mLabel49";
			mLabel49.Size = new System.Drawing.Size(131, 16);
			mLabel49.TabIndex = 94;
			mLabel49.Text = "Identyfikator SSID";
			tOnlineWifiHaslo2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tOnlineWifiHaslo2.Location = new System.Drawing.Point(208, 61);
			tOnlineWifiHaslo2.MaxLength = 32;
			tOnlineWifiHaslo2.Name = "tOnlineWifiHaslo2";
			tOnlineWifiHaslo2.Size = new System.Drawing.Size(326, 22);
			tOnlineWifiHaslo2.TabIndex = 96;
			tOnlineWifiHaslo2.Tag = "xhrA";
			tOnlineWifiHaslo2.MouseUp += elementMouseUp;
			mLabel73.AutoSize = true;
			mLabel73.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel73.ForeColor = System.Drawing.Color.Yellow;
			mLabel73.Location = new System.Drawing.Point(5, 67);
			mLabel73.Name = "mLabel73";
			mLabel73.Size = new System.Drawing.Size(51, 16);
			mLabel73.TabIndex = 93;
			mLabel73.Text = "Hasło";
			tabSiec3.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
			tabSiec3.Controls.Add((Control)nOnlineWifiNumerKluczaWEP3);
			tabSiec3.Controls.Add((Control)mLabel74);
			tabSiec3.Controls.Add((Control)cOnlineWifiSzyfrowanie3);
			tabSiec3.Controls.Add((Control)mLabel75);
			tabSiec3.Controls.Add((Control)tOnlineWifiSSID3);
			tabSiec3.Controls.Add((Control)mLabel76);
			tabSiec3.Controls.Add((Control)tOnlineWifiHaslo3);
			tabSiec3.Controls.Add((Control)mLabel77);
			tabSiec3.Location = new System.Drawing.Point(4, 25);
			tabSiec3.Name = "tabSiec3";
			tabSiec3.Size = new System.Drawing.Size(544, 218);
			tabSiec3.TabIndex = 2;
			tabSiec3.Text = "Sieć 3";
			tabSiec3.MouseUp += grupaMouseUp;
			nOnlineWifiNumerKluczaWEP3.BackColor = System.Drawing.Color.Black;
			nOnlineWifiNumerKluczaWEP3.ForeColor = System.Drawing.Color.Yellow;
			nOnlineWifiNumerKluczaWEP3.Location = new System.Drawing.Point(208, 144);
			nOnlineWifiNumerKluczaWEP3.Maximum = new decimal(new int[4]
			{
				4,
				0,
				0,
				0
			});
			nOnlineWifiNumerKluczaWEP3.Minimum = new decimal(new int[4]
			{
				1,
				0,
				0,
				0
			});
			nOnlineWifiNumerKluczaWEP3.Name = "nOnlineWifiNumerKluczaWEP3";
			nOnlineWifiNumerKluczaWEP3.Size = new System.Drawing.Size(58, 22);
			nOnlineWifiNumerKluczaWEP3.TabIndex = 100;
			nOnlineWifiNumerKluczaWEP3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			nOnlineWifiNumerKluczaWEP3.Value = new decimal(new int[4]
			{
				1,
				0,
				0,
				0
			});
			nOnlineWifiNumerKluczaWEP3.MouseUp += elementMouseUp;
			mLabel74.AutoSize = true;
			mLabel74.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel74.ForeColor = System.Drawing.Color.Yellow;
			mLabel74.Location = new System.Drawing.Point(5, 146);
			mLabel74.Name = "mLabel74";
			mLabel74.Size = new System.Drawing.Size(138, 16);
			mLabel74.TabIndex = 99;
			mLabel74.Text = "Numer klucza WEP";
			cOnlineWifiSzyfrowanie3.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			cOnlineWifiSzyfrowanie3.BackColor = System.Drawing.Color.Black;
			cOnlineWifiSzyfrowanie3.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cOnlineWifiSzyfrowanie3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			cOnlineWifiSzyfrowanie3.ForeColor = System.Drawing.Color.Yellow;
			cOnlineWifiSzyfrowanie3.FormattingEnabled = true;
			cOnlineWifiSzyfrowanie3.ItemHeight = 16;
			cOnlineWifiSzyfrowanie3.Items.AddRange(new object[3]
			{
				"Brak szyfrowania",
				"Szyfrowanie WPA/WPA2",
				"Szyfrowanie WEP"
			});
			cOnlineWifiSzyfrowanie3.Location = new System.Drawing.Point(208, 98);
			cOnlineWifiSzyfrowanie3.Name = "cOnlineWifiSzyfrowanie3";
			cOnlineWifiSzyfrowanie3.Size = new System.Drawing.Size(242, 24);
			cOnlineWifiSzyfrowanie3.TabIndex = 98;
			cOnlineWifiSzyfrowanie3.MouseUp += elementMouseUp;
			mLabel75.AutoSize = true;
			mLabel75.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel75.ForeColor = System.Drawing.Color.Yellow;
			mLabel75.Location = new System.Drawing.Point(5, 104);
			mLabel75.Name = "mLabel75";
			mLabel75.Size = new System.Drawing.Size(90, 16);
			mLabel75.TabIndex = 97;
			mLabel75.Text = "Szyfrowanie";
			tOnlineWifiSSID3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tOnlineWifiSSID3.Location = new System.Drawing.Point(208, 25);
			tOnlineWifiSSID3.MaxLength = 32;
			tOnlineWifiSSID3.Name = "tOnlineWifiSSID3";
			tOnlineWifiSSID3.Size = new System.Drawing.Size(326, 22);
			tOnlineWifiSSID3.TabIndex = 95;
			tOnlineWifiSSID3.Tag = "xhrA";
			tOnlineWifiSSID3.MouseUp += elementMouseUp;
			mLabel76.AutoSize = true;
			mLabel76.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel76.ForeColor = System.Drawing.Color.Yellow;
			mLabel76.Location = new System.Drawing.Point(5, 26);
			mLabel76.Name = "mLabel76";
			mLabel76.Size = new System.Drawing.Size(131, 16);
			mLabel76.TabIndex = 94;
			mLabel76.Text = "Identyfikator SSID";
			tOnlineWifiHaslo3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tOnlineWifiHaslo3.Location = new System.Drawing.Point(208, 61);
			tOnlineWifiHaslo3.MaxLength = 32;
			tOnlineWifiHaslo3.Name = "tOnlineWifiHaslo3";
			tOnlineWifiHaslo3.Size = new System.Drawing.Size(326, 22);
			tOnlineWifiHaslo3.TabIndex = 96;
			tOnlineWifiHaslo3.Tag = "xhrA";
			tOnlineWifiHaslo3.MouseUp += elementMouseUp;
			mLabel77.AutoSize = true;
			mLabel77.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel77.ForeColor = System.Drawing.Color.Yellow;
			mLabel77.Location = new System.Drawing.Point(5, 67);
			mLabel77.Name = "mLabel77";
			mLabel77.Size = new System.Drawing.Size(51, 16);
			mLabel77.TabIndex = 93;
			mLabel77.Text = "Hasło";
			tabSiec4.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
			tabSiec4.Controls.Add((Control)nOnlineWifiNumerKluczaWEP4);
			tabSiec4.Controls.Add((Control)mLabel78);
			tabSiec4.Controls.Add((Control)cOnlineWifiSzyfrowanie4);
			tabSiec4.Controls.Add((Control)mLabel79);
			tabSiec4.Controls.Add((Control)tOnlineWifiSSID4);
			tabSiec4.Controls.Add((Control)mLabel80);
			tabSiec4.Controls.Add((Control)tOnlineWifiHaslo4);
			tabSiec4.Controls.Add((Control)mLabel81);
			tabSiec4.Location = new System.Drawing.Point(4, 25);
			tabSiec4.Name = "tabSiec4";
			tabSiec4.Size = new System.Drawing.Size(544, 218);
			tabSiec4.TabIndex = 3;
			tabSiec4.Text = "Sieć 4";
			tabSiec4.MouseUp += grupaMouseUp;
			nOnlineWifiNumerKluczaWEP4.BackColor = System.Drawing.Color.Black;
			nOnlineWifiNumerKluczaWEP4.ForeColor = System.Drawing.Color.Yellow;
			nOnlineWifiNumerKluczaWEP4.Location = new System.Drawing.Point(208, 144);
			nOnlineWifiNumerKluczaWEP4.Maximum = new decimal(new int[4]
			{
				4,
				0,
				0,
				0
			});
			nOnlineWifiNumerKluczaWEP4.Minimum = new decimal(new int[4]
			{
				1,
				0,
				0,
				0
			});
			nOnlineWifiNumerKluczaWEP4.Name = "nOnlineWifiNumerKluczaWEP4";
			nOnlineWifiNumerKluczaWEP4.Size = new System.Drawing.Size(58, 22);
			nOnlineWifiNumerKluczaWEP4.TabIndex = 100;
			nOnlineWifiNumerKluczaWEP4.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			nOnlineWifiNumerKluczaWEP4.Value = new decimal(new int[4]
			{
				1,
				0,
				0,
				0
			});
			nOnlineWifiNumerKluczaWEP4.MouseUp += elementMouseUp;
			mLabel78.AutoSize = true;
			mLabel78.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel78.ForeColor = System.Drawing.Color.Yellow;
			mLabel78.Location = new System.Drawing.Point(5, 146);
			mLabel78.Name = "mLabel78";
			mLabel78.Size = new System.Drawing.Size(138, 16);
			mLabel78.TabIndex = 99;
			mLabel78.Text = "Numer klucza WEP";
			cOnlineWifiSzyfrowanie4.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
			cOnlineWifiSzyfrowanie4.BackColor = System.Drawing.Color.Black;
			cOnlineWifiSzyfrowanie4.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			cOnlineWifiSzyfrowanie4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			cOnlineWifiSzyfrowanie4.ForeColor = System.Drawing.Color.Yellow;
			cOnlineWifiSzyfrowanie4.FormattingEnabled = true;
			cOnlineWifiSzyfrowanie4.ItemHeight = 16;
			cOnlineWifiSzyfrowanie4.Items.AddRange(new object[3]
			{
				"Brak szyfrowania",
				"Szyfrowanie WPA/WPA2",
				"Szyfrowanie WEP"
			});
			cOnlineWifiSzyfrowanie4.Location = new System.Drawing.Point(208, 98);
			cOnlineWifiSzyfrowanie4.Name = "cOnlineWifiSzyfrowanie4";
			cOnlineWifiSzyfrowanie4.Size = new System.Drawing.Size(242, 24);
			cOnlineWifiSzyfrowanie4.TabIndex = 98;
			cOnlineWifiSzyfrowanie4.MouseUp += elementMouseUp;
			mLabel79.AutoSize = true;
			mLabel79.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel79.ForeColor = System.Drawing.Color.Yellow;
			mLabel79.Location = new System.Drawing.Point(5, 104);
			mLabel79.Name = "mLabel79";
			mLabel79.Size = new System.Drawing.Size(90, 16);
			mLabel79.TabIndex = 97;
			mLabel79.Text = "Szyfrowanie";
			tOnlineWifiSSID4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tOnlineWifiSSID4.Location = new System.Drawing.Point(208, 25);
			tOnlineWifiSSID4.MaxLength = 32;
			tOnlineWifiSSID4.Name = "tOnlineWifiSSID4";
			tOnlineWifiSSID4.Size = new System.Drawing.Size(326, 22);
			tOnlineWifiSSID4.TabIndex = 95;
			tOnlineWifiSSID4.Tag = "xhrA";
			tOnlineWifiSSID4.MouseUp += elementMouseUp;
			mLabel80.AutoSize = true;
			mLabel80.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel80.ForeColor = System.Drawing.Color.Yellow;
			mLabel80.Location = new System.Drawing.Point(5, 26);
			mLabel80.Name = "mLabel80";
			mLabel80.Size = new System.Drawing.Size(131, 16);
			mLabel80.TabIndex = 94;
			mLabel80.Text = "Identyfikator SSID";
			tOnlineWifiHaslo4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			tOnlineWifiHaslo4.Location = new System.Drawing.Point(208, 61);
			tOnlineWifiHaslo4.MaxLength = 32;
			tOnlineWifiHaslo4.Name = "tOnlineWifiHaslo4";
			tOnlineWifiHaslo4.Size = new System.Drawing.Size(326, 22);
			tOnlineWifiHaslo4.TabIndex = 96;
			tOnlineWifiHaslo4.Tag = "xhrA";
			tOnlineWifiHaslo4.MouseUp += elementMouseUp;
			mLabel81.AutoSize = true;
			mLabel81.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			mLabel81.ForeColor = System.Drawing.Color.Yellow;
			mLabel81.Location = new System.Drawing.Point(5, 67);
			mLabel81.Name = "mLabel81";
			mLabel81.Size = new System.Drawing.Size(51, 16);
			mLabel81.TabIndex = 93;
			mLabel81.Text = "Hasło";
			tabSiec5.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
			tabSiec5.Controls.Add((Control)nOnlineWifiNumerKluczaWEP5);
			tabSiec5.Controls.Add((Control)mLabel82);
			tabSiec5.Controls.Add((Control)cOnlineWifiSzyfrowanie5);
			tabSiec5.Controls.Add((Control)mLabel83);
			tabSiec5.Controls.Add((Control)tOnlineWifiSSID5);
			tabSiec5.Controls.Add((Control)mLabel84);
			tabSiec5.Controls.Add((Control)tOnlineWifiHaslo5);
			tabSiec5.Controls.Add((Control)mLabel85);
			tabSiec5.Location = new System.Drawing.Point(4, 25);
			tabSiec5.Name = "tabSiec5";
			tabSiec5.Size = new System.Drawing.Size(544, 218);
			tabSiec5.TabIndex = 4;
			tabSiec5.Text = "Sieć 5";
		}
	}
}
