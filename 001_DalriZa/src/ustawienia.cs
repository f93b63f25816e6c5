/*
 * Settings dialog that edits a working copy of the tag colours, the startup-open mode, the
 * language and the update-check flag. The constructor loads these from rejestr, and bOK_Click
 * writes them back only after its path check passes. Colour edits flow from the tag combo and the
 * colour panel into koloryZnacznikow. Import reads a BinaryFormatter-serialized string of
 * newline-separated key, NUL, value lines into the dialog's controls, and export serializes the
 * string from rejestr.zapamietaneDane the same way. The language combo and zamienTeksty trigger
 * each other, and zmien stops that from looping.
 */
using System;
using System.Drawing;
using System.Collections;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;


namespace DalriZa
{
	/// <summary>
	/// Summary description for ustawienia.
	/// </summary>
	public class ustawienia : System.Windows.Forms.Form
	{
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button bOK;
		private System.Windows.Forms.Button bCancel;
		private System.Windows.Forms.GroupBox grupaKolory;
		private System.Windows.Forms.Label labelTagName;
		private System.Windows.Forms.Panel pKolor;
		private System.Windows.Forms.ComboBox cNazwaZnacznika;
		private System.Windows.Forms.GroupBox grupaOtwieranie;
		private System.Windows.Forms.RadioButton rDontOpen;
		private System.Windows.Forms.RadioButton rOpenLastPath;
		private System.Windows.Forms.RadioButton rOpenPath;
		private System.Windows.Forms.Label labelPath;
		private System.Windows.Forms.Button bOpenPath;
		/// <summary>
		/// Maps a tag name to its Color. It is a copy of the table given to the constructor, so the
		/// caller's table is untouched while the dialog is open.
		/// </summary>
		public Hashtable koloryZnacznikow;
		/// <summary>
		/// Tag names shown in the tag combo and used as keys by the reset button. The first entry
		/// is selected when the dialog opens.
		/// </summary>
		public static string[] nazwyZnacznikow = new string[]{  "LON",
																"EVT",
                                                                "INF",
                                                                "STA",
																"OPR",
																"POS",
																"TUD",
																"CON/COT",
																"NYN/NYT",
																"ESN/EST",
																"NFN/NFT",
																"PJN/PJT",
																"PMN/PMT",
																"IVN/IVT",
																"SZN/SZT",
																"VBN/VBT",
																"FSN/FST",
																"EDN/EDT"};
		private System.Windows.Forms.GroupBox grupaImportExport;
		private System.Windows.Forms.Button bImport;
		private System.Windows.Forms.Button bExport;

		/// <summary>
		/// Codes stored in the "open" registry value. Only the "given path" code is followed by "|"
		/// and the folder, e.g. "3|C:\data".
		/// </summary>
		public const string nieOtwierajAutomatycznie = "1";
		public const string otwierajOstatniaSciezke = "2";
		public const string otwierajPodanaSciezke = "3";

		/// <summary>
		/// Blocks cLanguage_SelectedIndexChanged from calling zamienTeksty while zamienTeksty
		/// itself is refilling the language combo.
		/// </summary>
		private bool zmien = true;
		private System.Windows.Forms.GroupBox grupaLanguage;
		private System.Windows.Forms.ComboBox cLanguage;
		private System.Windows.Forms.Label labelActiveLaguage;
		private System.Windows.Forms.Button bReset;
		private System.Windows.Forms.CheckBox cCheckNewVersion;
		
		public ustawienia(Hashtable kolory)
		{
			InitializeComponent();
			cNazwaZnacznika.Items.AddRange(nazwyZnacznikow);
			// The copy must exist before the tag combo gets a selection below, because its
			// SelectedIndexChanged handler reads this table.
			koloryZnacznikow = new Hashtable(kolory);

			zamienTeksty(true);
			
			//otwieranie przy starcie programu
			string open = rejestr.odczytRejestru("open");
			// An empty value leaves the designer default, "open last path", checked.
			if(open!="")
			{
				if(open == nieOtwierajAutomatycznie)
				{
					this.rDontOpen.Checked = true;
				} 
				else if(open.StartsWith(otwierajPodanaSciezke))
				{
					// Checking this radio fires rOpenPath_CheckedChanged, which enables the browse
					// button that the designer left disabled.
					this.rOpenPath.Checked = true;
					string[] ttt = open.Split(new char[]{'|'});
					// A value without exactly one "|" keeps the radio checked but leaves the path
					// label empty.
					if(ttt.Length == 2)
					{
						this.labelPath.Text = ttt[1];
					}
				}
				else
				{
					this.rOpenLastPath.Checked = true;
				}

			}
			// Selecting the first tag fires cNazwaZnacznika_SelectedIndexChanged, which paints the
			// panel with that tag's stored colour.
			this.cNazwaZnacznika.Text = (string) this.cNazwaZnacznika.Items[0];

			string ttChk = rejestr.odczytRejestru("sCheck");
			// Any stored value other than "1", including an empty one, leaves the box unchecked.
			this.cCheckNewVersion.Checked = ttChk.Equals("1");
		}

		private void pKolor_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			ColorDialog colorDialog1 = new ColorDialog();
			colorDialog1.AllowFullOpen = true;
			colorDialog1.AnyColor = true;
			colorDialog1.Color = pKolor.BackColor;
			colorDialog1.FullOpen = true;

			if(colorDialog1.ShowDialog(this) == DialogResult.OK)
			{
				// Stores the chosen colour on both the panel and the table entry of the tag
				// currently shown, so the two stay in step.
				koloryZnacznikow[cNazwaZnacznika.Text] = pKolor.BackColor = colorDialog1.Color;
			}
			
		}

		private void cNazwaZnacznika_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Casts the table entry, so every name in the combo is expected to have a Color in
			// koloryZnacznikow.
			pKolor.BackColor = (Color) koloryZnacznikow[cNazwaZnacznika.Text];
		}

		private void bOK_Click(object sender, System.EventArgs e)
		{
			string kod = nieOtwierajAutomatycznie;
			if(this.rOpenPath.Checked == true)
			{
				// Each failed check shows an error and returns before DialogResult is set, so the
				// form stays open and nothing is saved.
				if(this.labelPath.Text == "")
				{
					blad(Texts.getText("choosePathError"));
					this.bOpenPath.Focus();
					return ;
				}

				if(!Directory.Exists(this.labelPath.Text))
				{
					blad(Texts.getText("pathDoesntExistError"));
					return ;
				}
				// For example, the folder "D:\logs" gives the code "3|D:\logs", which the
				// constructor later splits on "|".
				kod = otwierajPodanaSciezke +"|"+this.labelPath.Text;
			}

			if(this.rOpenLastPath.Checked == true)
			{
				kod = otwierajOstatniaSciezke;
			}

			rejestr.zapisRejestru("open", kod);
			
			foreach(string a in this.koloryZnacznikow.Keys)
			{
				Color b  = (Color) this.koloryZnacznikow[a];
				// Only red, green and blue are saved, e.g. (255,128,0) becomes "255|128|0". Alpha
				// is dropped.
				string kodk = b.R + "|" + b.G +"|" +b.B;
				rejestr.zapisRejestru(a, kodk);
			}
			// The index is stored as text: 0 for the English entry and 1 for the Hungarian entry,
			// the order zamienTeksty adds them.
			rejestr.zapisRejestru("lang", this.cLanguage.SelectedIndex.ToString());
			
			// Setting DialogResult on a modal form closes it once this handler returns, so the
			// write below still runs.
			this.DialogResult = DialogResult.OK;
            rejestr.zapisRejestru("sCheck", (this.cCheckNewVersion.Checked ? "1":"0"));
		}

		private void bOpenPath_Click(object sender, System.EventArgs e)
		{
			FolderBrowserDialog ob = new FolderBrowserDialog();
			ob.SelectedPath = labelPath.Text;
			ob.ShowNewFolderButton = false;
			if(ob.ShowDialog(this) == DialogResult.OK)
			{
				this.labelPath.Text = ob.SelectedPath;
			}
		}
		
		/// <summary>
		/// Komunikacja
		/// Wyswietla okno z wiadomoscia zawierajace komunikat bledu
		/// </summary>
		public void blad(string s)
		{
			fileFunctions.loguj("error: " + s);
			MessageBox.Show(this, s, Texts.getText("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}

		/// <summary>
		/// Komunikacja
		/// Wyswietla okno z wiadomoscia zawierajace komunikat informacyjny
		/// </summary>
		public void info(string s)
		{
			fileFunctions.loguj("info: " + s);
			MessageBox.Show(this, s, Texts.getText("info"), MessageBoxButtons.OK, MessageBoxIcon.Information);
		}

		private void rOpenPath_CheckedChanged(object sender, System.EventArgs e)
		{
			// Keeps the browse button usable only while the given-path mode is selected.
			this.bOpenPath.Enabled = this.rOpenPath.Checked;
		}

		/// <summary>
		/// Pozwala odczytac tylko tekst, odrzuca wszystkie inne typy
		/// </summary>
		private sealed class TylkoTekstBinder : SerializationBinder
		{
			/// <summary>
			/// Rejects every type it is asked to resolve by throwing a SerializationException that
			/// carries the type name, so import fails on any payload that needs such a lookup.
			/// </summary>
			public override Type BindToType(string assemblyName, string typeName)
			{
				throw new SerializationException(typeName);
			}
		}

		private void bImport_Click(object sender, System.EventArgs e)
		{
			OpenFileDialog ob = new OpenFileDialog();
			ob.CheckFileExists = true;
			ob.CheckPathExists = true;
			ob.Filter = "*.aeset|*.aeset";
			ob.InitialDirectory = Application.StartupPath;
			ob.Multiselect = false;
			ob.Title = Texts.getText("openSetingsFileTitle");

			if(ob.ShowDialog(this) == DialogResult.OK)
			{
				using (Stream stream1 =new FileStream(ob.FileName, FileMode.Open))
				{	
					BinaryFormatter bf1=new BinaryFormatter();
					bf1.Binder = new TylkoTekstBinder();
					// The file is expected to hold one string. Each line has the form key, NUL,
					// value, e.g. "LON\0255|0|0", which sets LON to red.
					string drawLines = (string) bf1.Deserialize(stream1);
					foreach(string s in drawLines.Split('\n'))
					{
						string[] ts1 = s.Split(new char[]{'\0'});
						if(ts1[0] == "folder" && ts1.Length != 0)
						{
                            // This is the only key written to the registry straight away. The
                            // others change controls or the colour table and are saved only by OK.
                            rejestr.zapisRejestru("folder", ts1[1]);
						}
						else if(ts1[0] == "sCheck")
						{
							this.cCheckNewVersion.Checked = ts1[1] == "1";
						}
                        else if (ts1[0] == "lang")
						{
							// Setting the index fires cLanguage_SelectedIndexChanged, which
							// switches the language flag and retranslates the dialog. A
							// non-numeric value makes int.Parse throw FormatException.
							this.cLanguage.SelectedIndex = int.Parse(ts1[1]);
						}
						else if(ts1[0] == "open" && ts1.Length != 0)
						{
							// The same codes as the "open" registry value are used. A "3" without
							// a path part, or any unknown code, falls back to not opening
							// automatically.
							string[] ts2 = ts1[1].Split(new char[]{'|'});
							if(ts2[0] == otwierajOstatniaSciezke)
							{
                                this.rOpenLastPath.Checked = true;
                            }
							else if (ts2[0] == otwierajPodanaSciezke)
							{
								if(ts2.Length == 2)
								{
									this.rOpenPath.Checked = true;
									this.labelPath.Text = ts2[1];
								}
								else
								{
                                    this.rDontOpen.Checked = true;
								}
							}
							else
							{
								this.rDontOpen.Checked = true;
							}
						}
						else if (koloryZnacznikow.ContainsKey(ts1[0]) && ts1.Length == 2)
						{
							string[] ts2 = ts1[1].Split(new char[]{'|'});
							System.Drawing.Color cl = System.Drawing.Color.FromArgb(int.Parse(ts2[0]),
																					int.Parse(ts2[1]),
																					int.Parse(ts2[2]));
							koloryZnacznikow[ts1[0]] = cl;
						}
					}
				}
				// Refreshes the panel, because the imported table may have changed the colour of
				// the tag on screen.
				pKolor.BackColor = (Color) koloryZnacznikow[cNazwaZnacznika.Text];
				info(Texts.getText("settingsRestored"));
			}
		}
		const string rozszerzenie = ".aeset";
		private void bExport_Click(object sender, System.EventArgs e)
		{
			SaveFileDialog ob = new SaveFileDialog();
			ob.AddExtension = true;
			ob.CheckPathExists = true;
			ob.DefaultExt = rozszerzenie;
			ob.Filter = "*.aeset|*.aeset";
			ob.InitialDirectory = Application.StartupPath;
			ob.OverwritePrompt = true;
			ob.Title = Texts.getText("saveSettingsFileTitle");

			if(ob.ShowDialog(this) == DialogResult.OK)
			{
                fileFunctions.skasujPlik(ob.FileName, true);

				string drawLines = rejestr.zapamietaneDane();
               
				using(Stream stream1 = new FileStream(ob.FileName, FileMode.Create))
				{	
					BinaryFormatter bf1=new BinaryFormatter();
					// Import reads the file back with a single Deserialize into a string and
					// splits it on newlines.
					bf1.Serialize(stream1,drawLines);				
				}
				info(Texts.getText("settingsSaved"));
			}
		}

		private void cLanguage_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// Sets the program-wide flag: index 0 means English, and any other index means not
			// English.
			Form1.jezykAngielski = this.cLanguage.SelectedIndex == 0;
			if(this.zmien)
				zamienTeksty(false);
		}

		private void zamienTeksty(bool ustaw0)
		{
			this.zmien = false;
			

			this.Text = Texts.getText("settings").Replace("&","");
			this.bOK.Text = Texts.getText("settingsOK");
			this.bCancel.Text = Texts.getText("settingsCancel");
			this.grupaKolory.Text = Texts.getText("settingsColors");
			this.labelTagName.Text = Texts.getText("settingslabelTagName");
			this.bReset.Text = Texts.getText("settingsResetButton");
			this.grupaOtwieranie.Text = Texts.getText("settingsOpening");
			this.rDontOpen.Text = Texts.getText("settingsRadioDontOpenAuto");
			this.rOpenLastPath.Text = Texts.getText("settingsRadioOpenLastPath");
			this.rOpenPath.Text = Texts.getText("settingsradioOpenPath");
			this.grupaLanguage.Text = Texts.getText("settingsLanguage");
			this.labelActiveLaguage.Text = Texts.getText("settingsActiveLanguageLabel");

			// Clearing the items drops the selection. The SelectedIndex set below then fires the
			// change handler again, which zmien keeps from calling back here.
			this.cLanguage.Items.Clear();
			this.cLanguage.Items.Add( Texts.getText("settingsLanguageEnglish"));
			this.cLanguage.Items.Add(Texts.getText("settingsLanguageHungarian"));

            this.cLanguage.SelectedIndex = Form1.jezykAngielski ? 0 : 1;
			
			this.cCheckNewVersion.Text = Texts.getText("checkForNewVersion");
			this.grupaImportExport.Text = Texts.getText("settingsImportExport");
			this.bImport.Text = Texts.getText("settingsbuttonImport");
			this.bExport.Text = Texts.getText("settingsbuttonExport");

			
			this.zmien = true;

		}

		private void bReset_Click(object sender, System.EventArgs e)
		{
			// Clearing first lets Add run without duplicate-key errors. Every tag in
			// nazwyZnacznikow becomes white, and the change is saved only if OK is pressed.
			this.koloryZnacznikow.Clear();
			foreach(string s in nazwyZnacznikow)
			{
				this.koloryZnacznikow.Add(s, Color.White);
			}
			this.pKolor.BackColor = Color.White;
		}


		private void ustawienia_Load(object sender, System.EventArgs e)
		{
			this.cLanguage.SelectedText = Texts.getText("settingsLanguageEnglish");
		}

		/// <summary>
		/// The button's DialogResult of Cancel closes the form without any registry writes, so
		/// dialog edits are dropped. A folder taken from an import has already been stored.
		/// </summary>
		private void bCancel_Click(object sender, System.EventArgs e)
		{
			
		}

		private void ustawienia_Shown(object sender, System.EventArgs e)
		{
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.bOK = new System.Windows.Forms.Button();
			this.bCancel = new System.Windows.Forms.Button();
			this.grupaKolory = new System.Windows.Forms.GroupBox();
			this.bReset = new System.Windows.Forms.Button();
			this.pKolor = new System.Windows.Forms.Panel();
			this.cNazwaZnacznika = new System.Windows.Forms.ComboBox();
			this.labelTagName = new System.Windows.Forms.Label();
			this.grupaOtwieranie = new System.Windows.Forms.GroupBox();
			this.labelPath = new System.Windows.Forms.Label();
			this.bOpenPath = new System.Windows.Forms.Button();
			this.rOpenPath = new System.Windows.Forms.RadioButton();
			this.rOpenLastPath = new System.Windows.Forms.RadioButton();
			this.rDontOpen = new System.Windows.Forms.RadioButton();
			this.grupaImportExport = new System.Windows.Forms.GroupBox();
			this.bExport = new System.Windows.Forms.Button();
			this.bImport = new System.Windows.Forms.Button();
			this.grupaLanguage = new System.Windows.Forms.GroupBox();
			this.cLanguage = new System.Windows.Forms.ComboBox();
			this.labelActiveLaguage = new System.Windows.Forms.Label();
			this.cCheckNewVersion = new System.Windows.Forms.CheckBox();
			this.grupaKolory.SuspendLayout();
			this.grupaOtwieranie.SuspendLayout();
			this.grupaImportExport.SuspendLayout();
			this.grupaLanguage.SuspendLayout();
			this.SuspendLayout();
			// 
			// bOK
			// 
			this.bOK.Location = new System.Drawing.Point(37, 389);
			this.bOK.Name = "bOK";
			this.bOK.Size = new System.Drawing.Size(75, 23);
			this.bOK.TabIndex = 10;
			this.bOK.Text = "&OK";
			this.bOK.UseVisualStyleBackColor = true;
			this.bOK.Click += new System.EventHandler(this.bOK_Click);
			// 
			// bCancel
			// 
			this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.bCancel.Location = new System.Drawing.Point(241, 388);
			this.bCancel.Name = "bCancel";
			this.bCancel.Size = new System.Drawing.Size(75, 23);
			this.bCancel.TabIndex = 11;
			this.bCancel.Text = "C&ancel";
			this.bCancel.UseVisualStyleBackColor = true;
			this.bCancel.Click += new System.EventHandler(this.bCancel_Click);
			// 
			// grupaKolory
			// 
			this.grupaKolory.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.grupaKolory.Controls.Add(this.bReset);
			this.grupaKolory.Controls.Add(this.pKolor);
			this.grupaKolory.Controls.Add(this.cNazwaZnacznika);
			this.grupaKolory.Controls.Add(this.labelTagName);
			this.grupaKolory.Location = new System.Drawing.Point(9, 134);
			this.grupaKolory.Name = "grupaKolory";
			this.grupaKolory.Size = new System.Drawing.Size(382, 72);
			this.grupaKolory.TabIndex = 2;
			this.grupaKolory.TabStop = false;
			this.grupaKolory.Text = "Colors";
			// 
			// bReset
			// 
			this.bReset.Location = new System.Drawing.Point(290, 25);
			this.bReset.Name = "bReset";
			this.bReset.Size = new System.Drawing.Size(75, 23);
			this.bReset.TabIndex = 2;
			this.bReset.Text = "Reset";
			this.bReset.UseVisualStyleBackColor = true;
			this.bReset.Click += new System.EventHandler(this.bReset_Click);
			// 
			// pKolor
			// 
			this.pKolor.BackColor = System.Drawing.Color.White;
			this.pKolor.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pKolor.Location = new System.Drawing.Point(163, 17);
			this.pKolor.Name = "pKolor";
			this.pKolor.Size = new System.Drawing.Size(110, 45);
			this.pKolor.TabIndex = 2;
			this.pKolor.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pKolor_MouseClick);
			// 
			// cNazwaZnacznika
			// 
			this.cNazwaZnacznika.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cNazwaZnacznika.FormattingEnabled = true;
			this.cNazwaZnacznika.Location = new System.Drawing.Point(6, 41);
			this.cNazwaZnacznika.Name = "cNazwaZnacznika";
			this.cNazwaZnacznika.Size = new System.Drawing.Size(121, 21);
			this.cNazwaZnacznika.TabIndex = 1;
			this.cNazwaZnacznika.SelectedIndexChanged += new System.EventHandler(this.cNazwaZnacznika_SelectedIndexChanged);
			// 
			// labelTagName
			// 
			this.labelTagName.AutoSize = true;
			this.labelTagName.Location = new System.Drawing.Point(6, 25);
			this.labelTagName.Name = "labelTagName";
			this.labelTagName.Size = new System.Drawing.Size(55, 13);
			this.labelTagName.TabIndex = 0;
			this.labelTagName.Text = "Tag name";
			// 
			// grupaOtwieranie
			// 
			this.grupaOtwieranie.Controls.Add(this.labelPath);
			this.grupaOtwieranie.Controls.Add(this.bOpenPath);
			this.grupaOtwieranie.Controls.Add(this.rOpenPath);
			this.grupaOtwieranie.Controls.Add(this.rOpenLastPath);
			this.grupaOtwieranie.Controls.Add(this.rDontOpen);
			this.grupaOtwieranie.Location = new System.Drawing.Point(9, 12);
			this.grupaOtwieranie.Name = "grupaOtwieranie";
			this.grupaOtwieranie.Size = new System.Drawing.Size(382, 116);
			this.grupaOtwieranie.TabIndex = 1;
			this.grupaOtwieranie.TabStop = false;
			this.grupaOtwieranie.Text = "Opening";
			// 
			// labelPath
			// 
			this.labelPath.AutoSize = true;
			this.labelPath.Location = new System.Drawing.Point(23, 86);
			this.labelPath.Name = "labelPath";
			this.labelPath.Size = new System.Drawing.Size(0, 13);
			this.labelPath.TabIndex = 4;
			// 
			// bOpenPath
			// 
			this.bOpenPath.Enabled = false;
			this.bOpenPath.Location = new System.Drawing.Point(183, 63);
			this.bOpenPath.Name = "bOpenPath";
			this.bOpenPath.Size = new System.Drawing.Size(51, 23);
			this.bOpenPath.TabIndex = 3;
			this.bOpenPath.Text = "...";
			this.bOpenPath.UseVisualStyleBackColor = true;
			this.bOpenPath.Click += new System.EventHandler(this.bOpenPath_Click);
			// 
			// rOpenPath
			// 
			this.rOpenPath.AutoSize = true;
			this.rOpenPath.Location = new System.Drawing.Point(16, 66);
			this.rOpenPath.Name = "rOpenPath";
			this.rOpenPath.Size = new System.Drawing.Size(84, 17);
			this.rOpenPath.TabIndex = 2;
			this.rOpenPath.Text = "Open path...";
			this.rOpenPath.UseVisualStyleBackColor = true;
			this.rOpenPath.CheckedChanged += new System.EventHandler(this.rOpenPath_CheckedChanged);
			// 
			// rOpenLastPath
			// 
			this.rOpenLastPath.AutoSize = true;
			this.rOpenLastPath.Checked = true;
			this.rOpenLastPath.Location = new System.Drawing.Point(16, 43);
			this.rOpenLastPath.Name = "rOpenLastPath";
			this.rOpenLastPath.Size = new System.Drawing.Size(94, 17);
			this.rOpenLastPath.TabIndex = 1;
			this.rOpenLastPath.TabStop = true;
			this.rOpenLastPath.Text = "Open last path";
			this.rOpenLastPath.UseVisualStyleBackColor = true;
			// 
			// rDontOpen
			// 
			this.rDontOpen.AutoSize = true;
			this.rDontOpen.Location = new System.Drawing.Point(16, 20);
			this.rDontOpen.Name = "rDontOpen";
			this.rDontOpen.Size = new System.Drawing.Size(141, 17);
			this.rDontOpen.TabIndex = 0;
			this.rDontOpen.Text = "Don\'t open automatically";
			this.rDontOpen.UseVisualStyleBackColor = true;
			// 
			// grupaImportExport
			// 
			this.grupaImportExport.Controls.Add(this.bExport);
			this.grupaImportExport.Controls.Add(this.bImport);
			this.grupaImportExport.Location = new System.Drawing.Point(12, 313);
			this.grupaImportExport.Name = "grupaImportExport";
			this.grupaImportExport.Size = new System.Drawing.Size(379, 58);
			this.grupaImportExport.TabIndex = 4;
			this.grupaImportExport.TabStop = false;
			this.grupaImportExport.Text = "Import/Export";
			// 
			// bExport
			// 
			this.bExport.Location = new System.Drawing.Point(195, 24);
			this.bExport.Name = "bExport";
			this.bExport.Size = new System.Drawing.Size(75, 23);
			this.bExport.TabIndex = 1;
			this.bExport.Text = "Export";
			this.bExport.UseVisualStyleBackColor = true;
			this.bExport.Click += new System.EventHandler(this.bExport_Click);
			// 
			// bImport
			// 
			this.bImport.Location = new System.Drawing.Point(13, 24);
			this.bImport.Name = "bImport";
			this.bImport.Size = new System.Drawing.Size(75, 23);
			this.bImport.TabIndex = 0;
			this.bImport.Text = "Import";
			this.bImport.UseVisualStyleBackColor = true;
			this.bImport.Click += new System.EventHandler(this.bImport_Click);
			// 
			// grupaLanguage
			// 
			this.grupaLanguage.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.grupaLanguage.Controls.Add(this.cLanguage);
			this.grupaLanguage.Controls.Add(this.labelActiveLaguage);
			this.grupaLanguage.Location = new System.Drawing.Point(9, 250);
			this.grupaLanguage.Name = "grupaLanguage";
			this.grupaLanguage.Size = new System.Drawing.Size(382, 57);
			this.grupaLanguage.TabIndex = 3;
			this.grupaLanguage.TabStop = false;
			this.grupaLanguage.Text = "Language";
			// 
			// cLanguage
			// 
			this.cLanguage.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cLanguage.FormattingEnabled = true;
			this.cLanguage.Location = new System.Drawing.Point(163, 25);
			this.cLanguage.Name = "cLanguage";
			this.cLanguage.Size = new System.Drawing.Size(121, 21);
			this.cLanguage.TabIndex = 1;
			this.cLanguage.SelectedIndexChanged += new System.EventHandler(this.cLanguage_SelectedIndexChanged);
			// 
			// labelActiveLaguage
			// 
			this.labelActiveLaguage.AutoSize = true;
			this.labelActiveLaguage.Location = new System.Drawing.Point(6, 25);
			this.labelActiveLaguage.Name = "labelActiveLaguage";
			this.labelActiveLaguage.Size = new System.Drawing.Size(84, 13);
			this.labelActiveLaguage.TabIndex = 0;
			this.labelActiveLaguage.Text = "Active language";
			// 
			// cCheckNewVersion
			// 
			this.cCheckNewVersion.AutoSize = true;
			this.cCheckNewVersion.Location = new System.Drawing.Point(21, 216);
			this.cCheckNewVersion.Name = "cCheckNewVersion";
			this.cCheckNewVersion.Size = new System.Drawing.Size(196, 17);
			this.cCheckNewVersion.TabIndex = 3;
			this.cCheckNewVersion.Text = "&Check for new version automatically";
			this.cCheckNewVersion.UseVisualStyleBackColor = true;
			// 
			// ustawienia
			// 
			this.AcceptButton = this.bOK;
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoScroll = true;
			this.AutoSize = true;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(255)), ((System.Byte)(255)), ((System.Byte)(192)));
			this.CancelButton = this.bCancel;
			this.ClientSize = new System.Drawing.Size(399, 422);
			this.Controls.Add(this.cCheckNewVersion);
			this.Controls.Add(this.grupaLanguage);
			this.Controls.Add(this.grupaImportExport);
			this.Controls.Add(this.grupaOtwieranie);
			this.Controls.Add(this.grupaKolory);
			this.Controls.Add(this.bCancel);
			this.Controls.Add(this.bOK);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "ustawienia";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Ustawienia";
			this.Load += new System.EventHandler(this.ustawienia_Load);
			this.Shown += new System.EventHandler(this.ustawienia_Shown);
			this.grupaKolory.ResumeLayout(false);
			this.grupaKolory.PerformLayout();
			this.grupaOtwieranie.ResumeLayout(false);
			this.grupaOtwieranie.PerformLayout();
			this.grupaImportExport.ResumeLayout(false);
			this.grupaLanguage.ResumeLayout(false);
			this.grupaLanguage.PerformLayout();
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
	}
}
