namespace DalriZa {
	partial class searchForm {
		private System.ComponentModel.IContainer components = null;

		protected override void Dispose(bool disposing) {
			if(disposing && (components!=null)) {
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		private void InitializeComponent() {
			this.components=new System.ComponentModel.Container();
			this.cTekstDoWyszukania=new System.Windows.Forms.ComboBox();
			this.labelIn=new System.Windows.Forms.Label();
			this.cNazwyZnacznikow=new System.Windows.Forms.ComboBox();
			this.bPoprzedni=new System.Windows.Forms.Button();
			this.bNastepny=new System.Windows.Forms.Button();
			this.toolTip=new System.Windows.Forms.ToolTip(this.components);
			this.SuspendLayout();
			// 
			// cTekstDoWyszukania
			// 
			this.cTekstDoWyszukania.AutoCompleteMode=System.Windows.Forms.AutoCompleteMode.SuggestAppend;
			this.cTekstDoWyszukania.AutoCompleteSource=System.Windows.Forms.AutoCompleteSource.ListItems;
			this.cTekstDoWyszukania.FormattingEnabled=true;
			this.cTekstDoWyszukania.Location=new System.Drawing.Point(12,15);
			this.cTekstDoWyszukania.MaxLength=30;
			this.cTekstDoWyszukania.Name="cTekstDoWyszukania";
			this.cTekstDoWyszukania.Size=new System.Drawing.Size(169,21);
			this.cTekstDoWyszukania.TabIndex=0;
			// 
			// labelIn
			// 
			this.labelIn.AutoSize=true;
			this.labelIn.Location=new System.Drawing.Point(197,23);
			this.labelIn.Name="labelIn";
			this.labelIn.Size=new System.Drawing.Size(15,13);
			this.labelIn.TabIndex=1;
			this.labelIn.Text="in";
			// 
			// cNazwyZnacznikow
			// 
			this.cNazwyZnacznikow.DropDownStyle=System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.cNazwyZnacznikow.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
			this.cNazwyZnacznikow.FormattingEnabled=true;
			this.cNazwyZnacznikow.Location=new System.Drawing.Point(240,15);
			this.cNazwyZnacznikow.Name="cNazwyZnacznikow";
			this.cNazwyZnacznikow.Size=new System.Drawing.Size(89,21);
			this.cNazwyZnacznikow.TabIndex=2;
			// 
			// bPoprzedni
			// 
			this.bPoprzedni.AutoSize=true;
			this.bPoprzedni.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
			this.bPoprzedni.Location=new System.Drawing.Point(38,59);
			this.bPoprzedni.Name="bPoprzedni";
			this.bPoprzedni.Size=new System.Drawing.Size(75,25);
			this.bPoprzedni.TabIndex=3;
			this.bPoprzedni.Text="Previous";
			this.bPoprzedni.UseVisualStyleBackColor=true;
			this.bPoprzedni.Click+=new System.EventHandler(this.bPoprzedni_Click);
			// 
			// bNastepny
			// 
			this.bNastepny.AutoSize=true;
			this.bNastepny.FlatStyle=System.Windows.Forms.FlatStyle.Flat;
			this.bNastepny.Location=new System.Drawing.Point(211,59);
			this.bNastepny.Name="bNastepny";
			this.bNastepny.Size=new System.Drawing.Size(75,25);
			this.bNastepny.TabIndex=4;
			this.bNastepny.Text="Next";
			this.bNastepny.UseVisualStyleBackColor=true;
			this.bNastepny.Click+=new System.EventHandler(this.bNastepny_Click);
			// 
			// toolTip
			// 
			this.toolTip.IsBalloon=true;
			// 
			// searchForm
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(6F,13F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSize=true;
			this.BackColor=System.Drawing.Color.FromArgb(192,255,255);
			this.ClientSize=new System.Drawing.Size(341,105);
			this.Controls.Add(this.bNastepny);
			this.Controls.Add(this.bPoprzedni);
			this.Controls.Add(this.cNazwyZnacznikow);
			this.Controls.Add(this.labelIn);
			this.Controls.Add(this.cTekstDoWyszukania);
			this.FormBorderStyle=System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.KeyPreview=true;
			this.MaximizeBox=false;
			this.MinimizeBox=false;
			this.Name="searchForm";
			this.ShowIcon=false;
			this.ShowInTaskbar=false;
			this.StartPosition=System.Windows.Forms.FormStartPosition.Manual;
			this.Text="Search for...";
			this.TopMost=true;
			this.Deactivate+=new System.EventHandler(this.searchForm_Deactivate);
			this.FormClosing+=new System.Windows.Forms.FormClosingEventHandler(this.searchForm_FormClosing);
			this.FormClosed+=new System.Windows.Forms.FormClosedEventHandler(this.searchForm_FormClosed);
			this.KeyUp+=new System.Windows.Forms.KeyEventHandler(this.searchForm_KeyUp);
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		private System.Windows.Forms.ComboBox cTekstDoWyszukania;
		private System.Windows.Forms.Label labelIn;
		private System.Windows.Forms.ComboBox cNazwyZnacznikow;
		private System.Windows.Forms.Button bPoprzedni;
		private System.Windows.Forms.Button bNastepny;
		private System.Windows.Forms.ToolTip toolTip;
	}
}
