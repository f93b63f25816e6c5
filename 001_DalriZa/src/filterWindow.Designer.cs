using System;
using System.Collections.Generic;
using System.Collections;
using System.Windows.Forms;

namespace DalriZa
{
    public class filterWindow : Form
    {
        private System.ComponentModel.IContainer components = null;

        private DataGridView dgvFiltr;
        private DataGridViewTextBoxColumn Column1;
        private DataGridViewCheckBoxColumn Column2;
        private Button bOK;
        private Button bCancel;
        private CheckBox cSetForAll;
        private GroupBox gTimeFilter;
        private DateTimePicker dataKoncowa;
        private DateTimePicker dataPoczatkowa;
        private Label lTo;
        private Label lFrom;
        public Hashtable listaZaznaczonychZnacznikow = new Hashtable();
        public static String dataP = "";
        public static String dataK = "";

        public filterWindow(Hashtable unikalnaListaZnacznikow)
        {
            InitializeComponent();
            this.Text = Texts.getText("filterWindowTitle");
            dgvFiltr.Columns[0].HeaderText = Texts.getText("filterWindowColumnTagName");
            dgvFiltr.Columns[1].HeaderText = Texts.getText("filterWindowColumnShow");
            bOK.Text = Texts.getText("settingsOK");
            bCancel.Text = Texts.getText("settingsCancel");
            cSetForAll.Text = Texts.getText("filterSetForAll");
            gTimeFilter.Text = Texts.getText("timeFilterLabel");
            lFrom.Text = Texts.getText("timeFilterFromLabel");
            lTo.Text = Texts.getText("timeFilterToLabel");

            znacznikCON_COT con_cot = new znacznikCON_COT();
            znacznikEDN_EDT edn_edt = new znacznikEDN_EDT();
            znacznikESN_EST esn_est = new znacznikESN_EST();
            znacznikEVT evt = new znacznikEVT();
            znacznikFSN_FST fsn_fst = new znacznikFSN_FST();
            znacznikINF inf = new znacznikINF();
            znacznikLON lon = new znacznikLON();
            znacznikNFN_NFT nfn_nft = new znacznikNFN_NFT();
            znacznikOPR opr = new znacznikOPR();
            znacznikPJN_PJT pjn_pjt = new znacznikPJN_PJT();
            znacznikPMN_PMT pmn_pmt = new znacznikPMN_PMT();
            znacznikPOS pos = new znacznikPOS();
            znacznikSTA sta = new znacznikSTA();
            znacznikSZN szn = new znacznikSZN();
            znacznikTUD tud = new znacznikTUD();
            znacznikVBN_VBT vbn_vbt = new znacznikVBN_VBT();
            znacznikNYN_NYT nyn_nyt = new znacznikNYN_NYT();
            znacznikIVN_IVT ivn_ivt = new znacznikIVN_IVT();
            List<znacznik> wszystkieZnaczniki = new List<znacznik>();
            wszystkieZnaczniki.Add(con_cot);
            wszystkieZnaczniki.Add(edn_edt);
            wszystkieZnaczniki.Add(esn_est);
            wszystkieZnaczniki.Add(evt);
            wszystkieZnaczniki.Add(fsn_fst);
            wszystkieZnaczniki.Add(inf);
            wszystkieZnaczniki.Add(lon);
            wszystkieZnaczniki.Add(nfn_nft);
            wszystkieZnaczniki.Add(opr);
            wszystkieZnaczniki.Add(pjn_pjt);
            wszystkieZnaczniki.Add(pmn_pmt);
            wszystkieZnaczniki.Add(pos);
            wszystkieZnaczniki.Add(sta);
            wszystkieZnaczniki.Add(szn);
            wszystkieZnaczniki.Add(tud);
            wszystkieZnaczniki.Add(vbn_vbt);
            wszystkieZnaczniki.Add(nyn_nyt);
            wszystkieZnaczniki.Add(ivn_ivt);
            foreach (String klucz in unikalnaListaZnacznikow.Keys)
            {
                String opis = "";
                foreach (znacznik z in wszystkieZnaczniki)
                {
                    if (z.nazwa.IndexOf(klucz) > 0)
                    {
                        opis = z.opis;
                        break;
                    }
                }
                dgvFiltr.Rows.Add(klucz + " (" + opis + ")", Convert.ToBoolean(unikalnaListaZnacznikow[klucz]));
            }
        }

        private void bOK_Click(object sender, EventArgs e)
        {
            if (dataPoczatkowa.Value > dataKoncowa.Value)
            {
                MessageBox.Show(this, Texts.getText("incorrectDates"), Texts.getText("error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            dataP = dataPoczatkowa.Value.ToString("yyyy.MM.dd. HH:mm");
            dataK = dataKoncowa.Value.ToString("yyyy.MM.dd. HH:mm");

            listaZaznaczonychZnacznikow = new Hashtable();
            foreach (DataGridViewRow dgvr in dgvFiltr.Rows)
            {
                String s = dgvr.Cells[0].Value.ToString();
                listaZaznaczonychZnacznikow.Add(s.Substring(0, s.IndexOf(' ')), (bool)dgvr.Cells[1].Value);
            }

            DialogResult = DialogResult.OK;
        }        
        private void filterWindow_Load(object sender, EventArgs e)
        {
            DateTime dt = DateTime.ParseExact(dataP, "yyyy.MM.dd. HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            dataPoczatkowa.Value = dt;
            dt = DateTime.ParseExact(dataK, "yyyy.MM.dd. HH:mm", System.Globalization.CultureInfo.InvariantCulture);
            dataKoncowa.Value = dt;


            String s = rejestr.odczytRejestru("filterColumn1");
            if (!String.IsNullOrEmpty(s))
            {
                dgvFiltr.Columns[0].Width = Int32.Parse(s);
            }
        }

        private void cSetForAll_CheckedChanged(object sender, EventArgs e)
        {
            foreach (DataGridViewRow dgvr in dgvFiltr.Rows)
            {
                dgvr.Cells[1].Value = cSetForAll.Checked;
            }
        }

        private void filterWindow_FormClosing(object sender, FormClosingEventArgs e)
        {
            rejestr.zapisRejestru("filterColumn1", dgvFiltr.Columns[0].Width.ToString());
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.dgvFiltr = new System.Windows.Forms.DataGridView();
            this.Column1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Column2 = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bOK = new System.Windows.Forms.Button();
            this.bCancel = new System.Windows.Forms.Button();
            this.cSetForAll = new System.Windows.Forms.CheckBox();
            this.gTimeFilter = new System.Windows.Forms.GroupBox();
            this.dataKoncowa = new System.Windows.Forms.DateTimePicker();
            this.dataPoczatkowa = new System.Windows.Forms.DateTimePicker();
            this.lTo = new System.Windows.Forms.Label();
            this.lFrom = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiltr)).BeginInit();
            this.gTimeFilter.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvFiltr
            // 
            this.dgvFiltr.AllowUserToAddRows = false;
            this.dgvFiltr.AllowUserToDeleteRows = false;
            this.dgvFiltr.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvFiltr.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvFiltr.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Column1,
            this.Column2});
            this.dgvFiltr.Dock = System.Windows.Forms.DockStyle.Top;
            this.dgvFiltr.Location = new System.Drawing.Point(0, 0);
            this.dgvFiltr.MultiSelect = false;
            this.dgvFiltr.Name = "dgvFiltr";
            this.dgvFiltr.RowHeadersVisible = false;
            this.dgvFiltr.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFiltr.ShowCellToolTips = false;
            this.dgvFiltr.ShowEditingIcon = false;
            this.dgvFiltr.Size = new System.Drawing.Size(364, 287);
            this.dgvFiltr.TabIndex = 0;
            // 
            // Column1
            // 
            this.Column1.HeaderText = "Name";
            this.Column1.MaxInputLength = 12;
            this.Column1.Name = "Column1";
            // 
            // Column2
            // 
            this.Column2.HeaderText = "Show";
            this.Column2.Name = "Column2";
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(44, 400);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 1;
            this.bOK.Text = "&OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // bCancel
            // 
            this.bCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.bCancel.Location = new System.Drawing.Point(233, 400);
            this.bCancel.Name = "bCancel";
            this.bCancel.Size = new System.Drawing.Size(75, 23);
            this.bCancel.TabIndex = 2;
            this.bCancel.Text = "C&ancel";
            this.bCancel.UseVisualStyleBackColor = true;
            // 
            // cSetForAll
            // 
            this.cSetForAll.AutoSize = true;
            this.cSetForAll.Checked = true;
            this.cSetForAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cSetForAll.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.cSetForAll.Location = new System.Drawing.Point(241, 293);
            this.cSetForAll.Name = "cSetForAll";
            this.cSetForAll.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cSetForAll.Size = new System.Drawing.Size(67, 17);
            this.cSetForAll.TabIndex = 3;
            this.cSetForAll.Text = "Set for all";
            this.cSetForAll.UseVisualStyleBackColor = true;
            this.cSetForAll.CheckedChanged += new System.EventHandler(this.cSetForAll_CheckedChanged);
            // 
            // gTimeFilter
            // 
            this.gTimeFilter.Controls.Add(this.dataKoncowa);
            this.gTimeFilter.Controls.Add(this.dataPoczatkowa);
            this.gTimeFilter.Controls.Add(this.lTo);
            this.gTimeFilter.Controls.Add(this.lFrom);
            this.gTimeFilter.Location = new System.Drawing.Point(0, 312);
            this.gTimeFilter.Name = "gTimeFilter";
            this.gTimeFilter.Size = new System.Drawing.Size(361, 82);
            this.gTimeFilter.TabIndex = 4;
            this.gTimeFilter.TabStop = false;
            this.gTimeFilter.Text = "Time filter";
            // 
            // dataKoncowa
            // 
            this.dataKoncowa.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dataKoncowa.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dataKoncowa.Location = new System.Drawing.Point(135, 45);
            this.dataKoncowa.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dataKoncowa.MinDate = new System.DateTime(2016, 1, 1, 0, 0, 0, 0);
            this.dataKoncowa.Name = "dataKoncowa";
            this.dataKoncowa.Size = new System.Drawing.Size(200, 20);
            this.dataKoncowa.TabIndex = 3;
            // 
            // dataPoczatkowa
            // 
            this.dataPoczatkowa.CustomFormat = "yyyy-MM-dd HH:mm";
            this.dataPoczatkowa.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dataPoczatkowa.Location = new System.Drawing.Point(135, 19);
            this.dataPoczatkowa.MaxDate = new System.DateTime(2050, 12, 31, 0, 0, 0, 0);
            this.dataPoczatkowa.MinDate = new System.DateTime(2016, 1, 1, 0, 0, 0, 0);
            this.dataPoczatkowa.Name = "dataPoczatkowa";
            this.dataPoczatkowa.Size = new System.Drawing.Size(200, 20);
            this.dataPoczatkowa.TabIndex = 2;
            // 
            // lTo
            // 
            this.lTo.AutoSize = true;
            this.lTo.Location = new System.Drawing.Point(19, 41);
            this.lTo.Name = "lTo";
            this.lTo.Size = new System.Drawing.Size(20, 13);
            this.lTo.TabIndex = 1;
            this.lTo.Text = "To";
            // 
            // lFrom
            // 
            this.lFrom.AutoSize = true;
            this.lFrom.Location = new System.Drawing.Point(19, 18);
            this.lFrom.Name = "lFrom";
            this.lFrom.Size = new System.Drawing.Size(30, 13);
            this.lFrom.TabIndex = 0;
            this.lFrom.Text = "From";
            // 
            // filterWindow
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoScroll = true;
            this.AutoSize = true;
            this.CancelButton = this.bCancel;
            this.ClientSize = new System.Drawing.Size(364, 445);
            this.Controls.Add(this.gTimeFilter);
            this.Controls.Add(this.cSetForAll);
            this.Controls.Add(this.bCancel);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.dgvFiltr);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "filterWindow";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "filterWindow";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.filterWindow_FormClosing);
            this.Load += new System.EventHandler(this.filterWindow_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvFiltr)).EndInit();
            this.gTimeFilter.ResumeLayout(false);
            this.gTimeFilter.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion
    }
}
