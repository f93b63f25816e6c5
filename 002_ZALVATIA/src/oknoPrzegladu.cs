/*
 * Edits the statutory service-review record: its date, a text to display and four lines to print.
 * On load it asks the device for the stored record through comm.danePrzegladu. When the device
 * holds none, it proposes a date a set number of years ahead and refills the texts from a JSON
 * file left by an earlier save. Saving first writes that JSON file, then packs the values into one
 * settings string. Unless the program runs as a virtual register, it then checks the service
 * jumper, and finally sends the string with comm.zapisUstawien; the window closes only when the
 * device accepts it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.IO;
using Newtonsoft.Json;

namespace ZALVATIA
{
    public class oknoPrzegladu : Okno
    {
        /// <summary>
        /// A plain record stored as JSON in constants.plikPrzegladu; Json.NET maps its public
        /// fields by name.
        /// </summary>
        [Serializable]
        private class serviceInfo
        {
            public DateTime data;
            public String tekstDoWyswietlenia;
            public String tekstDoWydrukowania1;//rozpisane na kilka stringów, gdyż nie wyświetlane jest wszystko,
            public String tekstDoWydrukowania2;//gdy linia ma tylko 48 znaków. Kilka linijek zajęłoby mniej miejsca, bo skaner kurierski
            public String tekstDoWydrukowania3;//ma 42 znaki w linii...
            public String tekstDoWydrukowania4;

            public serviceInfo(DateTime data, String tekstDoWyswietlenia, String tekstDoWydrukowania1, String tekstDoWydrukowania2,
                                String tekstDoWydrukowania3, String tekstDoWydrukowania4)
            {
                this.data=data;
                this.tekstDoWyswietlenia=tekstDoWyswietlenia;
                this.tekstDoWydrukowania1=tekstDoWydrukowania1;
                this.tekstDoWydrukowania2=tekstDoWydrukowania2;
                this.tekstDoWydrukowania3=tekstDoWydrukowania3;
                this.tekstDoWydrukowania4=tekstDoWydrukowania4;
            }

            /// <summary>
            /// Joins year, month and day, each passed through constants.correctData; the result
            /// becomes the B field of the settings string.
            /// </summary>
            public String getDataString()
            {
                return constants.correctData(data.Year) + constants.correctData(data.Month) + constants.correctData(data.Day);
            }
        }

        private System.ComponentModel.IContainer components = null;
        private mLabel mLabel7;
        private mLabel mLabel6;
        private mLabel mLabel5;
        private mLabel mLabel4;
        private TextBoxEx tTekstDoWydrukowania2;
        private TextBoxEx tTekstDoWydrukowania3;
        private TextBoxEx tTekstDoWydrukowania4;
        private TextBoxEx tTekstDoWydrukowania1;
        private mLabel mLabel3;
        private TextBoxEx tTekstDoWyswietlenia;
        private mLabel mLabel2;
        private System.Windows.Forms.DateTimePicker dataPrzegladu;
        private mLabel mLabel17;
        private blButton bZapisz;
        private blButton blButton1;

        /// <summary>
        /// bZapisz_Click appends entries here, and the whole list is passed to comm.zapisUstawien.
        /// </summary>
        private List<String> ustawienia=new List<String>();

        public oknoPrzegladu(Okno owner) :base("Przegląd ustawowy",false,false,true,false)
        {
            InitializeComponent();
            this.Owner=owner;
            this.Opacity=MainWnd.ustawienia.nieprzezroczystosc;
        }

        private void bZapisz_Click(object sender, EventArgs e)
        {
            serviceInfo si=new serviceInfo(dataPrzegladu.Value,
		           		tTekstDoWyswietlenia.Text,
		           		tTekstDoWydrukowania1.Text,tTekstDoWydrukowania2.Text,tTekstDoWydrukowania3.Text,tTekstDoWydrukowania4.Text);
            // Setting the attributes to Archive alone clears flags such as ReadOnly, so
            // FileMode.Create can then overwrite the file.
            if(File.Exists(constants.plikPrzegladu))//nadal istnieje poprzedni, trzeba zmienić atrybut by go zastąpić
            {
                File.SetAttributes(constants.plikPrzegladu,FileAttributes.Archive);
            }

            // The file is written before the device checks, so it is updated even when the device
            // later refuses the settings. Any write error is only logged.
            using(Stream stream = new FileStream(constants.plikPrzegladu,
                    FileMode.Create)) {
                    try {
                        StreamWriter writer=new StreamWriter(stream);
                        writer.Write(JsonConvert.SerializeObject(si));
                        writer.Flush();
                    }
                    catch(Exception ex) {
                        fileFunctions.loguj(ex.ToString());
                    }
            }

            // Each field starts with a letter code: B for the date, C for the display text, then
            // EA, B, C and D for the four print lines. Char 30 ends each of the first two fields,
            // and char 31 separates the print lines, with nothing after the last one.
            String ustawienie="y\0c\0";
            ustawienie+="B"+si.getDataString()+((char)30).ToString();
            ustawienie+="C"+si.tekstDoWyswietlenia+((char)30).ToString();
            ustawienie+="EA"+si.tekstDoWydrukowania1+((char)31).ToString();
            ustawienie+="B"+si.tekstDoWydrukowania2+((char)31).ToString();
            ustawienie+="C"+si.tekstDoWydrukowania3+((char)31).ToString();
            ustawienie+="D"+si.tekstDoWydrukowania4;
            ustawienia.Add(ustawienie);

            // zworaSerw is read only after zworaSerwisowa() reports that the link worked. Either
            // failure shows an error and leaves the window open without sending anything.
            if(!comm.tojestKasaWirtualna())
            {
                if(!comm.zworaSerwisowa())
                {
                    new blad(this,"Błąd komunikacji z drukarką").ShowDialog();
                    return;
                }
                if(!comm.zworaSerw)
                {
                    new blad(this,"Zwora serwisowa w pozycji normalnej!").ShowDialog();
                    return;
                }
            }

            // On failure the code from constants.getErrorCode is shown and the window stays open
            // for another attempt.
            if(comm.zapisUstawien(ustawienia))
            {
                new info(this,"Zapisano dane o przeglądzie",0).ShowDialog();
                this.zamknij();
            }
            else
            {
                new blad(this,"Błąd zapisu:\n"+constants.getErrorCode()).ShowDialog();
            }
        }

        private void blButton1_Click(object sender, EventArgs e)
        {
            this.zamknij();
        }

        private void oknoPrzegladu_Load(object sender, EventArgs e)
        {
            // A null result means the device could not be read, so the form keeps its initial
            // values.
            String[] dane = comm.danePrzegladu();
            if(dane==null)
            {
                new blad(this,constants.getErrorCode()).ShowDialog();
                return;
            }
            String data = dane[0];
            // The date arrives as YYMMDD; for example, 250314 gives 14 March 2025. The remaining
            // five entries fill the text boxes in order.
            if(!"000000".Equals(data)) {//nie wysłano w firmwarze do tego czasu
                dataPrzegladu.Value=new DateTime(int.Parse(data.Substring(0,2))+2000,//jest 2000+liczba rok
				               		int.Parse(data.Substring(2,2)),
				               		int.Parse(data.Substring(4,2)));
                tTekstDoWyswietlenia.Text=dane[1];
                tTekstDoWydrukowania1.Text=dane[2];
                tTekstDoWydrukowania2.Text=dane[3];
                tTekstDoWydrukowania3.Text=dane[4];
                tTekstDoWydrukowania4.Text=dane[5];
            }
            else {
				// With no record on the device, the date defaults to today plus
				// liczbaLatMiedzyPrzegladami years. The texts come from the last saved JSON file,
				// if there is one.
				dataPrzegladu.Value=DateTime.Today.AddYears(MainWnd.ustawienia.liczbaLatMiedzyPrzegladami);//po kolejny
				// The outer catch covers failures to set attributes or open the file, and the
				// inner catch covers unreadable JSON; both only log the error.
				try {
						if(File.Exists(constants.plikPrzegladu))//czyli poprzednio już zostały użyte dostępne parametry
						{
							File.SetAttributes(constants.plikPrzegladu,FileAttributes.Archive);

							using(Stream stream = new FileStream(constants.plikPrzegladu,
							                                     FileMode.Open)) {
								try {
									StreamReader reader=new StreamReader(stream);
									serviceInfo si = JsonConvert.DeserializeObject<serviceInfo>(reader.ReadToEnd());
									tTekstDoWyswietlenia.Text=si.tekstDoWyswietlenia;
									tTekstDoWydrukowania1.Text=si.tekstDoWydrukowania1;
									tTekstDoWydrukowania2.Text=si.tekstDoWydrukowania2;
									tTekstDoWydrukowania3.Text=si.tekstDoWydrukowania3;
									tTekstDoWydrukowania4.Text=si.tekstDoWydrukowania4;
								}
								catch(Exception ex) {
									fileFunctions.loguj(ex.ToString());
								}
							}

						}
					}
					catch(Exception ex) {
						fileFunctions.loguj(ex.ToString());
					}
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Print lines are capped at 42 characters and the display text at 40. The date picker
        /// accepts 2012 through 2099, which covers every year that the two-digit-plus-2000 reading
        /// on load can give.
        /// </summary>
        private void InitializeComponent()
        {
            this.mLabel7 = new mLabel();
            this.mLabel6 = new mLabel();
            this.mLabel5 = new mLabel();
            this.mLabel4 = new mLabel();
            this.tTekstDoWydrukowania2 = new TextBoxEx();
            this.tTekstDoWydrukowania3 = new TextBoxEx();
            this.tTekstDoWydrukowania4 = new TextBoxEx();
            this.tTekstDoWydrukowania1 = new TextBoxEx();
            this.mLabel3 = new mLabel();
            this.tTekstDoWyswietlenia = new TextBoxEx();
            this.mLabel2 = new mLabel();
            this.dataPrzegladu = new System.Windows.Forms.DateTimePicker();
            this.mLabel17 = new mLabel();
            this.bZapisz = new blButton();
            this.blButton1 = new blButton();
            this.SuspendLayout();
            // 
            // pClose
            // 
            this.pClose.Location = new System.Drawing.Point(500, 3);
            // 
            // pMax
            // 
            this.pMax.Location = new System.Drawing.Point(472, 3);
            // 
            // pMin
            // 
            this.pMin.Location = new System.Drawing.Point(444, 3);
            // 
            // mLabel7
            // 
            this.mLabel7.AutoSize = true;
            this.mLabel7.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel7.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel7.Location = new System.Drawing.Point(41, 215);
            this.mLabel7.Name = "mLabel7";
            this.mLabel7.Size = new System.Drawing.Size(53, 16);
            this.mLabel7.TabIndex = 79;
            this.mLabel7.Text = "Linia 2";
            // 
            // mLabel6
            // 
            this.mLabel6.AutoSize = true;
            this.mLabel6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel6.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel6.Location = new System.Drawing.Point(41, 254);
            this.mLabel6.Name = "mLabel6";
            this.mLabel6.Size = new System.Drawing.Size(53, 16);
            this.mLabel6.TabIndex = 78;
            this.mLabel6.Text = "Linia 3";
            // 
            // mLabel5
            // 
            this.mLabel5.AutoSize = true;
            this.mLabel5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel5.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel5.Location = new System.Drawing.Point(41, 293);
            this.mLabel5.Name = "mLabel5";
            this.mLabel5.Size = new System.Drawing.Size(53, 16);
            this.mLabel5.TabIndex = 77;
            this.mLabel5.Text = "Linia 4";
            // 
            // mLabel4
            // 
            this.mLabel4.AutoSize = true;
            this.mLabel4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel4.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel4.Location = new System.Drawing.Point(41, 179);
            this.mLabel4.Name = "mLabel4";
            this.mLabel4.Size = new System.Drawing.Size(53, 16);
            this.mLabel4.TabIndex = 76;
            this.mLabel4.Text = "Linia 1";
            // 
            // tTekstDoWydrukowania2
            // 
            this.tTekstDoWydrukowania2.Location = new System.Drawing.Point(114, 208);
            this.tTekstDoWydrukowania2.MaxLength = 42;
            this.tTekstDoWydrukowania2.Name = "tTekstDoWydrukowania2";
            this.tTekstDoWydrukowania2.Size = new System.Drawing.Size(318, 20);
            this.tTekstDoWydrukowania2.TabIndex = 70;
            // 
            // tTekstDoWydrukowania3
            // 
            this.tTekstDoWydrukowania3.Location = new System.Drawing.Point(114, 247);
            this.tTekstDoWydrukowania3.MaxLength = 42;
            this.tTekstDoWydrukowania3.Name = "tTekstDoWydrukowania3";
            this.tTekstDoWydrukowania3.Size = new System.Drawing.Size(318, 20);
            this.tTekstDoWydrukowania3.TabIndex = 71;
            // 
            // tTekstDoWydrukowania4
            // 
            this.tTekstDoWydrukowania4.Location = new System.Drawing.Point(114, 286);
            this.tTekstDoWydrukowania4.MaxLength = 42;
            this.tTekstDoWydrukowania4.Name = "tTekstDoWydrukowania4";
            this.tTekstDoWydrukowania4.Size = new System.Drawing.Size(318, 20);
            this.tTekstDoWydrukowania4.TabIndex = 72;
            // 
            // tTekstDoWydrukowania1
            // 
            this.tTekstDoWydrukowania1.Location = new System.Drawing.Point(114, 169);
            this.tTekstDoWydrukowania1.MaxLength = 42;
            this.tTekstDoWydrukowania1.Name = "tTekstDoWydrukowania1";
            this.tTekstDoWydrukowania1.Size = new System.Drawing.Size(318, 20);
            this.tTekstDoWydrukowania1.TabIndex = 69;
            // 
            // mLabel3
            // 
            this.mLabel3.AutoSize = true;
            this.mLabel3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel3.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel3.Location = new System.Drawing.Point(49, 145);
            this.mLabel3.Name = "mLabel3";
            this.mLabel3.Size = new System.Drawing.Size(170, 16);
            this.mLabel3.TabIndex = 75;
            this.mLabel3.Text = "Tekst do wydrukowania";
            // 
            // tTekstDoWyswietlenia
            // 
            this.tTekstDoWyswietlenia.Location = new System.Drawing.Point(41, 104);
            this.tTekstDoWyswietlenia.MaxLength = 40;
            this.tTekstDoWyswietlenia.Name = "tTekstDoWyswietlenia";
            this.tTekstDoWyswietlenia.Size = new System.Drawing.Size(275, 20);
            this.tTekstDoWyswietlenia.TabIndex = 68;
            // 
            // mLabel2
            // 
            this.mLabel2.AutoSize = true;
            this.mLabel2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel2.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel2.Location = new System.Drawing.Point(38, 85);
            this.mLabel2.Name = "mLabel2";
            this.mLabel2.Size = new System.Drawing.Size(160, 16);
            this.mLabel2.TabIndex = 74;
            this.mLabel2.Text = "Tekst do wyświetlenia";
            // 
            // dataPrzegladu
            // 
            this.dataPrzegladu.CustomFormat = "";
            this.dataPrzegladu.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.dataPrzegladu.Location = new System.Drawing.Point(189, 50);
            this.dataPrzegladu.MaxDate = new System.DateTime(2099, 12, 31, 0, 0, 0, 0);
            this.dataPrzegladu.MinDate = new System.DateTime(2012, 1, 1, 0, 0, 0, 0);
            this.dataPrzegladu.Name = "dataPrzegladu";
            this.dataPrzegladu.Size = new System.Drawing.Size(190, 20);
            this.dataPrzegladu.TabIndex = 67;
            this.dataPrzegladu.Tag = "krotkie";
            // 
            // mLabel17
            // 
            this.mLabel17.AutoSize = true;
            this.mLabel17.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.mLabel17.ForeColor = System.Drawing.Color.Yellow;
            this.mLabel17.Location = new System.Drawing.Point(38, 50);
            this.mLabel17.Name = "mLabel17";
            this.mLabel17.Size = new System.Drawing.Size(114, 16);
            this.mLabel17.TabIndex = 73;
            this.mLabel17.Text = "Data przeglądu";
            // 
            // bZapisz
            // 
            this.bZapisz.AutoSize = true;
            this.bZapisz.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
            this.bZapisz.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bZapisz.ForeColor = System.Drawing.Color.Yellow;
            this.bZapisz.Location = new System.Drawing.Point(85, 333);
            this.bZapisz.Name = "bZapisz";
            this.bZapisz.Size = new System.Drawing.Size(75, 25);
            this.bZapisz.TabIndex = 80;
            this.bZapisz.Text = "&Zapisz";
            this.bZapisz.UseVisualStyleBackColor = false;
            this.bZapisz.Click += new System.EventHandler(this.bZapisz_Click);
            // 
            // blButton1
            // 
            this.blButton1.AutoSize = true;
            this.blButton1.BackColor = System.Drawing.Color.FromArgb(36, 50, 51);
            this.blButton1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.blButton1.ForeColor = System.Drawing.Color.Yellow;
            this.blButton1.Location = new System.Drawing.Point(304, 333);
            this.blButton1.Name = "blButton1";
            this.blButton1.Size = new System.Drawing.Size(75, 25);
            this.blButton1.TabIndex = 81;
            this.blButton1.Text = "&Anuluj";
            this.blButton1.UseVisualStyleBackColor = false;
            this.blButton1.Click += new System.EventHandler(this.blButton1_Click);
            // 
            // oknoPrzegladu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(525, 404);
            this.Controls.Add(this.blButton1);
            this.Controls.Add(this.bZapisz);
            this.Controls.Add(this.mLabel7);
            this.Controls.Add(this.mLabel6);
            this.Controls.Add(this.mLabel5);
            this.Controls.Add(this.mLabel4);
            this.Controls.Add(this.tTekstDoWydrukowania2);
            this.Controls.Add(this.tTekstDoWydrukowania3);
            this.Controls.Add(this.tTekstDoWydrukowania4);
            this.Controls.Add(this.tTekstDoWydrukowania1);
            this.Controls.Add(this.mLabel3);
            this.Controls.Add(this.tTekstDoWyswietlenia);
            this.Controls.Add(this.mLabel2);
            this.Controls.Add(this.dataPrzegladu);
            this.Controls.Add(this.mLabel17);
            this.Name = "oknoPrzegladu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Load += new System.EventHandler(this.oknoPrzegladu_Load);
            this.Controls.SetChildIndex(this.pClose, 0);
            this.Controls.SetChildIndex(this.pMax, 0);
            this.Controls.SetChildIndex(this.pMin, 0);
            this.Controls.SetChildIndex(this.mLabel17, 0);
            this.Controls.SetChildIndex(this.dataPrzegladu, 0);
            this.Controls.SetChildIndex(this.mLabel2, 0);
            this.Controls.SetChildIndex(this.tTekstDoWyswietlenia, 0);
            this.Controls.SetChildIndex(this.mLabel3, 0);
            this.Controls.SetChildIndex(this.tTekstDoWydrukowania1, 0);
            this.Controls.SetChildIndex(this.tTekstDoWydrukowania4, 0);
            this.Controls.SetChildIndex(this.tTekstDoWydrukowania3, 0);
            this.Controls.SetChildIndex(this.tTekstDoWydrukowania2, 0);
            this.Controls.SetChildIndex(this.mLabel4, 0);
            this.Controls.SetChildIndex(this.mLabel5, 0);
            this.Controls.SetChildIndex(this.mLabel6, 0);
            this.Controls.SetChildIndex(this.mLabel7, 0);
            this.Controls.SetChildIndex(this.bZapisz, 0);
            this.Controls.SetChildIndex(this.blButton1, 0);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
