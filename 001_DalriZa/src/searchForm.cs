/*
 * A small floating search window where the user enters text (with a remembered history) and may
 * pick a tag name. Previous and Next, or Shift+F3 and F3, validate the text, store it in history
 * and pass the query and direction to the owning Form1's wyszukiwanie. History and window position
 * persist through rejestr under "s_data" and "s_loc" as pipe-separated strings.
 */
using System.Collections.Generic;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DalriZa {
	public partial class searchForm : Form {
		public searchForm(Form1 owner, List<string> nazwyZnacznikow) {
			InitializeComponent();
			this.Text=Texts.getText("searchForTitle");
			labelIn.Text=Texts.getText("inLabelText");
			bPoprzedni.Text=Texts.getText("buttonPreviousText");
			bNastepny.Text=Texts.getText("buttonNextText");

			// The leading empty item lets the user search without choosing a tag name.
			cNazwyZnacznikow.Items.Add("");
			foreach(string zn in nazwyZnacznikow) {
				cNazwyZnacznikow.Items.Add(zn);
			}

			// The saved position is "X|Y", written by searchForm_FormClosing; with no saved value
			// the form keeps its designer location.
			string loc=rejestr.odczytRejestru("s_loc");
			if(loc!="") {
				string[] loce=loc.Split(new char[] { '|' });
				this.Location=new Point(int.Parse(loce[0]),int.Parse(loce[1]));
			}
			aktualizacjaHistorii();
		}

		/// <summary>
		/// Rebuilds the dropdown from stored history, skipping empty pieces left by separators.
		/// </summary>
		private void aktualizacjaHistorii() {
			cTekstDoWyszukania.Items.Clear();
			string data=rejestr.odczytRejestru("s_data");
			if(data!="") {
				string[] d=data.Split(new char[] { '|' });
				foreach(string d2 in d) {
					if(d2!="") {
						cTekstDoWyszukania.Items.Add(d2);
					}
				}
			}
		}

		private bool checkText() {
			if(cTekstDoWyszukania.Text=="") {
				// The balloon shows for 1000 ms at the text box, and the callers stop before
				// storing history or searching.
				toolTip.Show(Texts.getText("enterTextError"),this,cTekstDoWyszukania.Location.X,cTekstDoWyszukania.Location.Y,1000);
				return false;
			}
			return true;
		}

		/// <summary>
		/// Lets the owner trigger a search through the same validation and history steps as a
		/// click.
		/// </summary>
		public void wcisnijPoprzedni() {
			bPoprzedni.PerformClick();
		}

		public void wcisnijNastepny() {
			bNastepny.PerformClick();
		}

		/// <summary>
		/// History is rebuilt with the new text first, then older entries minus case-insensitive
		/// matches. For example, "abc" with "x|ABC|y" gives "abc|x|y|".
		/// </summary>
		private void dodajPole() {
			string nowy=cTekstDoWyszukania.Text;
			string nowy2="";
			string data=rejestr.odczytRejestru("s_data");
			if(data!="") {
				string[] d=data.Split(new char[] { '|' });
				int i=0;
				foreach(string d2 in d) {
					if(!d2.ToUpper().Equals(nowy.ToUpper())) {
						nowy2+=d2+"|";
						// i is compared before it is incremented, so the loop breaks after the
						// ninth kept older entry, for ten entries in all. Empty pieces count
						// toward this too.
						if(i++>7) {
							break;
						}
					}
				}
			}
			nowy2=nowy+"|"+nowy2;
			rejestr.zapisRejestru("s_data",nowy2);
			aktualizacjaHistorii();
		}

		private void bPoprzedni_Click(object sender,EventArgs e) {
			if(!checkText()) {
				return;
			}
			// History is saved before the search. Owner must be a Form1, or the cast fails.
			dodajPole();
			string znacznik=cNazwyZnacznikow.Text;
			((Form1)Owner).wyszukiwanie(cTekstDoWyszukania.Text,znacznik,false);
		}

		private void bNastepny_Click(object sender,EventArgs e) {
			if(!checkText()) {
				return;
			}
			dodajPole();
			// True asks for a forward search; bPoprzedni_Click passes false.
			string znacznik=cNazwyZnacznikow.Text;
			((Form1)Owner).wyszukiwanie(cTekstDoWyszukania.Text,znacznik,true);
		}

		private void searchForm_FormClosing(object sender,FormClosingEventArgs e) {
			string loc=this.Location.X.ToString()+"|"+this.Location.Y.ToString();
			rejestr.zapisRejestru("s_loc",loc);
		}

		/// <summary>
		/// Clears the owner's reference so it knows this window is gone.
		/// </summary>
		private void searchForm_FormClosed(object sender,FormClosedEventArgs e) {
			((Form1)Owner).oknoWyszukiwania=null;
		}

		private void searchForm_KeyUp(object sender,KeyEventArgs e) {
			// F3 searches forward and Shift+F3 backward, through the same button paths.
			if(e.KeyCode==Keys.F3 && !e.Shift) {
				bNastepny.PerformClick();
			}
			else if(e.KeyCode==Keys.F3 && e.Shift) {
				bPoprzedni.PerformClick();
			}
		}

		/// <summary>
		/// Once focus leaves, the window stops staying above others.
		/// </summary>
		private void searchForm_Deactivate(object sender,EventArgs e) {
			this.TopMost=false;
		}
	}
}
