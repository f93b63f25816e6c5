namespace DalriZa
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.menu = new System.Windows.Forms.MenuStrip();
            this.fileToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.choosePathToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.settingsMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator2 = new System.Windows.Forms.ToolStripSeparator();
            this.searchForMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.sepMenuItem = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.aboutToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.checkUpdateToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripMenuItem1 = new System.Windows.Forms.ToolStripSeparator();
            this.aboutToolStripMenuItem1 = new System.Windows.Forms.ToolStripMenuItem();
            this.analyzeToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvZnaczniki = new System.Windows.Forms.DataGridView();
            this.nazwaZnacznika = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Numer = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kolumnaNazwa = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kolumnaCzas = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.bWskazSciezke = new System.Windows.Forms.Button();
            this.dgvOpis = new System.Windows.Forms.DataGridView();
            this.kolumnaOpis = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.kolumnaWartosc = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.statusStrip1 = new System.Windows.Forms.StatusStrip();
            this.status = new System.Windows.Forms.ToolStripStatusLabel();
            this.splitContainer1 = new System.Windows.Forms.SplitContainer();
            this.bRestoreDefaultFilter = new System.Windows.Forms.Button();
            this.bRemoveFilter = new System.Windows.Forms.Button();
            this.bSetFilter = new System.Windows.Forms.Button();
            this.splitContainer2 = new System.Windows.Forms.SplitContainer();
            this.bPrint = new System.Windows.Forms.Button();
            this.poleWydruk = new RichTextBoxEx();
            this.bClearData = new System.Windows.Forms.Button();
            this.menu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZnaczniki)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOpis)).BeginInit();
            this.statusStrip1.SuspendLayout();
            this.splitContainer1.Panel1.SuspendLayout();
            this.splitContainer1.Panel2.SuspendLayout();
            this.splitContainer1.SuspendLayout();
            this.splitContainer2.Panel1.SuspendLayout();
            this.splitContainer2.Panel2.SuspendLayout();
            this.splitContainer2.SuspendLayout();
            this.SuspendLayout();
            // 
            // menu
            // 
            this.menu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.fileToolStripMenuItem,
            this.aboutToolStripMenuItem,
            this.analyzeToolStripMenuItem});
            this.menu.Location = new System.Drawing.Point(0, 0);
            this.menu.Name = "menu";
            this.menu.Size = new System.Drawing.Size(976, 24);
            this.menu.TabIndex = 0;
            this.menu.Text = "menuStrip1";
            this.menu.Layout += new System.Windows.Forms.LayoutEventHandler(this.menu_Layout);
            // 
            // fileToolStripMenuItem
            // 
            this.fileToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.choosePathToolStripMenuItem,
            this.toolStripSeparator1,
            this.settingsMenuItem,
            this.toolStripSeparator2,
            this.searchForMenuItem,
            this.sepMenuItem,
            this.exitToolStripMenuItem});
            this.fileToolStripMenuItem.Name = "fileToolStripMenuItem";
            this.fileToolStripMenuItem.Size = new System.Drawing.Size(37, 20);
            this.fileToolStripMenuItem.Text = "&File";
            // 
            // choosePathToolStripMenuItem
            // 
            this.choosePathToolStripMenuItem.Name = "choosePathToolStripMenuItem";
            this.choosePathToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.O)));
            this.choosePathToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.choosePathToolStripMenuItem.Text = "&Choose path";
            this.choosePathToolStripMenuItem.Click += new System.EventHandler(this.choosePathToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(181, 6);
            // 
            // settingsMenuItem
            // 
            this.settingsMenuItem.Name = "settingsMenuItem";
            this.settingsMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.U)));
            this.settingsMenuItem.Size = new System.Drawing.Size(184, 22);
            this.settingsMenuItem.Text = "&Settings";
            this.settingsMenuItem.Click += new System.EventHandler(this.settingsMenuItem_Click);
            // 
            // toolStripSeparator2
            // 
            this.toolStripSeparator2.Name = "toolStripSeparator2";
            this.toolStripSeparator2.Size = new System.Drawing.Size(181, 6);
            // 
            // searchForMenuItem
            // 
            this.searchForMenuItem.Name = "searchForMenuItem";
            this.searchForMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.F)));
            this.searchForMenuItem.Size = new System.Drawing.Size(184, 22);
            this.searchForMenuItem.Text = "Search for...";
            this.searchForMenuItem.Click += new System.EventHandler(this.searchForMenuItem_Click);
            // 
            // sepMenuItem
            // 
            this.sepMenuItem.Name = "sepMenuItem";
            this.sepMenuItem.Size = new System.Drawing.Size(181, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Alt | System.Windows.Forms.Keys.X)));
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(184, 22);
            this.exitToolStripMenuItem.Text = "&Exit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // aboutToolStripMenuItem
            // 
            this.aboutToolStripMenuItem.Alignment = System.Windows.Forms.ToolStripItemAlignment.Right;
            this.aboutToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.checkUpdateToolStripMenuItem,
            this.toolStripMenuItem1,
            this.aboutToolStripMenuItem1});
            this.aboutToolStripMenuItem.Name = "aboutToolStripMenuItem";
            this.aboutToolStripMenuItem.Size = new System.Drawing.Size(61, 20);
            this.aboutToolStripMenuItem.Text = "About...";
            // 
            // checkUpdateToolStripMenuItem
            // 
            this.checkUpdateToolStripMenuItem.Name = "checkUpdateToolStripMenuItem";
            this.checkUpdateToolStripMenuItem.Size = new System.Drawing.Size(147, 22);
            this.checkUpdateToolStripMenuItem.Text = "&Check update";
            this.checkUpdateToolStripMenuItem.Click += new System.EventHandler(this.checkUpdateToolStripMenuItem_Click);
            // 
            // toolStripMenuItem1
            // 
            this.toolStripMenuItem1.Name = "toolStripMenuItem1";
            this.toolStripMenuItem1.Size = new System.Drawing.Size(144, 6);
            // 
            // aboutToolStripMenuItem1
            // 
            this.aboutToolStripMenuItem1.Name = "aboutToolStripMenuItem1";
            this.aboutToolStripMenuItem1.Size = new System.Drawing.Size(147, 22);
            this.aboutToolStripMenuItem1.Text = "&About...";
            this.aboutToolStripMenuItem1.Click += new System.EventHandler(this.aboutToolStripMenuItem_Click);
            // 
            // analyzeToolStripMenuItem
            // 
            this.analyzeToolStripMenuItem.Name = "analyzeToolStripMenuItem";
            this.analyzeToolStripMenuItem.Size = new System.Drawing.Size(60, 20);
            this.analyzeToolStripMenuItem.Text = "&Analyze";
            this.analyzeToolStripMenuItem.Click += new System.EventHandler(this.analyzeToolStripMenuItem_Click);
            // 
            // dgvZnaczniki
            // 
            this.dgvZnaczniki.AllowUserToAddRows = false;
            this.dgvZnaczniki.AllowUserToDeleteRows = false;
            this.dgvZnaczniki.AllowUserToResizeRows = false;
            this.dgvZnaczniki.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvZnaczniki.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvZnaczniki.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvZnaczniki.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.nazwaZnacznika,
            this.Numer,
            this.kolumnaNazwa,
            this.kolumnaCzas});
            this.dgvZnaczniki.Location = new System.Drawing.Point(0, 0);
            this.dgvZnaczniki.MultiSelect = false;
            this.dgvZnaczniki.Name = "dgvZnaczniki";
            this.dgvZnaczniki.ReadOnly = true;
            this.dgvZnaczniki.RowHeadersVisible = false;
            this.dgvZnaczniki.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvZnaczniki.ShowEditingIcon = false;
            this.dgvZnaczniki.Size = new System.Drawing.Size(325, 500);
            this.dgvZnaczniki.TabIndex = 1;
            this.dgvZnaczniki.SelectionChanged += new System.EventHandler(this.dgvZnaczniki_SelectionChanged);
            this.dgvZnaczniki.SortCompare += new System.Windows.Forms.DataGridViewSortCompareEventHandler(this.dgvZnaczniki_SortCompare);
            this.dgvZnaczniki.Sorted += new System.EventHandler(this.dgvZnaczniki_Sorted);
            // 
            // nazwaZnacznika
            // 
            this.nazwaZnacznika.HeaderText = "Nazwa";
            this.nazwaZnacznika.MaxInputLength = 20;
            this.nazwaZnacznika.Name = "nazwaZnacznika";
            this.nazwaZnacznika.ReadOnly = true;
            this.nazwaZnacznika.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            this.nazwaZnacznika.Visible = false;
            // 
            // Numer
            // 
            this.Numer.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.AllCells;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleRight;
            this.Numer.DefaultCellStyle = dataGridViewCellStyle1;
            this.Numer.FillWeight = 10F;
            this.Numer.HeaderText = "";
            this.Numer.MaxInputLength = 20;
            this.Numer.Name = "Numer";
            this.Numer.ReadOnly = true;
            this.Numer.Resizable = System.Windows.Forms.DataGridViewTriState.False;
            this.Numer.Width = 19;
            // 
            // kolumnaNazwa
            // 
            this.kolumnaNazwa.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.kolumnaNazwa.HeaderText = "Name";
            this.kolumnaNazwa.MaxInputLength = 500;
            this.kolumnaNazwa.Name = "kolumnaNazwa";
            this.kolumnaNazwa.ReadOnly = true;
            // 
            // kolumnaCzas
            // 
            this.kolumnaCzas.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.kolumnaCzas.HeaderText = "Time";
            this.kolumnaCzas.Name = "kolumnaCzas";
            this.kolumnaCzas.ReadOnly = true;
            // 
            // bWskazSciezke
            // 
            this.bWskazSciezke.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bWskazSciezke.Location = new System.Drawing.Point(12, 588);
            this.bWskazSciezke.Name = "bWskazSciezke";
            this.bWskazSciezke.Size = new System.Drawing.Size(94, 23);
            this.bWskazSciezke.TabIndex = 2;
            this.bWskazSciezke.Text = "&Choose path";
            this.bWskazSciezke.UseVisualStyleBackColor = true;
            this.bWskazSciezke.Click += new System.EventHandler(this.bWskazSciezke_Click);
            // 
            // dgvOpis
            // 
            this.dgvOpis.AllowUserToAddRows = false;
            this.dgvOpis.AllowUserToDeleteRows = false;
            this.dgvOpis.AllowUserToResizeRows = false;
            this.dgvOpis.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvOpis.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.Fill;
            this.dgvOpis.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvOpis.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.kolumnaOpis,
            this.kolumnaWartosc});
            this.dgvOpis.Location = new System.Drawing.Point(3, 0);
            this.dgvOpis.Name = "dgvOpis";
            this.dgvOpis.ReadOnly = true;
            this.dgvOpis.RowHeadersVisible = false;
            this.dgvOpis.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvOpis.ShowEditingIcon = false;
            this.dgvOpis.Size = new System.Drawing.Size(645, 270);
            this.dgvOpis.TabIndex = 3;
            this.dgvOpis.SelectionChanged += new System.EventHandler(this.dgvOpis_SelectionChanged);
            // 
            // kolumnaOpis
            // 
            this.kolumnaOpis.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.kolumnaOpis.HeaderText = "Description";
            this.kolumnaOpis.Name = "kolumnaOpis";
            this.kolumnaOpis.ReadOnly = true;
            this.kolumnaOpis.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // kolumnaWartosc
            // 
            this.kolumnaWartosc.AutoSizeMode = System.Windows.Forms.DataGridViewAutoSizeColumnMode.Fill;
            this.kolumnaWartosc.HeaderText = "Value";
            this.kolumnaWartosc.Name = "kolumnaWartosc";
            this.kolumnaWartosc.ReadOnly = true;
            this.kolumnaWartosc.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.NotSortable;
            // 
            // statusStrip1
            // 
            this.statusStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.status});
            this.statusStrip1.Location = new System.Drawing.Point(0, 614);
            this.statusStrip1.Name = "statusStrip1";
            this.statusStrip1.Size = new System.Drawing.Size(976, 22);
            this.statusStrip1.TabIndex = 5;
            // 
            // status
            // 
            this.status.Name = "status";
            this.status.Size = new System.Drawing.Size(0, 17);
            // 
            // splitContainer1
            // 
            this.splitContainer1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer1.Location = new System.Drawing.Point(0, 27);
            this.splitContainer1.Name = "splitContainer1";
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.bRestoreDefaultFilter);
            this.splitContainer1.Panel1.Controls.Add(this.bRemoveFilter);
            this.splitContainer1.Panel1.Controls.Add(this.bSetFilter);
            this.splitContainer1.Panel1.Controls.Add(this.dgvZnaczniki);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.splitContainer2);
            this.splitContainer1.Size = new System.Drawing.Size(976, 555);
            this.splitContainer1.SplitterDistance = 324;
            this.splitContainer1.TabIndex = 6;
            // 
            // bRestoreDefaultFilter
            // 
            this.bRestoreDefaultFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bRestoreDefaultFilter.AutoSize = true;
            this.bRestoreDefaultFilter.Location = new System.Drawing.Point(12, 529);
            this.bRestoreDefaultFilter.Name = "bRestoreDefaultFilter";
            this.bRestoreDefaultFilter.Size = new System.Drawing.Size(111, 23);
            this.bRestoreDefaultFilter.TabIndex = 5;
            this.bRestoreDefaultFilter.Text = "Restore default filter";
            this.bRestoreDefaultFilter.UseVisualStyleBackColor = true;
            this.bRestoreDefaultFilter.Click += new System.EventHandler(this.bRestoreDefaultFilter_Click);
            // 
            // bRemoveFilter
            // 
            this.bRemoveFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bRemoveFilter.AutoSize = true;
            this.bRemoveFilter.Location = new System.Drawing.Point(139, 506);
            this.bRemoveFilter.Name = "bRemoveFilter";
            this.bRemoveFilter.Size = new System.Drawing.Size(116, 23);
            this.bRemoveFilter.TabIndex = 4;
            this.bRemoveFilter.Text = "Remove filter";
            this.bRemoveFilter.UseVisualStyleBackColor = true;
            this.bRemoveFilter.Click += new System.EventHandler(this.bRemoveFilter_Click);
            // 
            // bSetFilter
            // 
            this.bSetFilter.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bSetFilter.AutoSize = true;
            this.bSetFilter.Location = new System.Drawing.Point(12, 506);
            this.bSetFilter.Name = "bSetFilter";
            this.bSetFilter.Size = new System.Drawing.Size(75, 23);
            this.bSetFilter.TabIndex = 3;
            this.bSetFilter.Text = "Set filter";
            this.bSetFilter.UseVisualStyleBackColor = true;
            this.bSetFilter.Click += new System.EventHandler(this.bSetFilter_Click);
            // 
            // splitContainer2
            // 
            this.splitContainer2.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.splitContainer2.Location = new System.Drawing.Point(3, 3);
            this.splitContainer2.Name = "splitContainer2";
            this.splitContainer2.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer2.Panel1
            // 
            this.splitContainer2.Panel1.Controls.Add(this.dgvOpis);
            // 
            // splitContainer2.Panel2
            // 
            this.splitContainer2.Panel2.Controls.Add(this.bPrint);
            this.splitContainer2.Panel2.Controls.Add(this.poleWydruk);
            this.splitContainer2.Size = new System.Drawing.Size(647, 549);
            this.splitContainer2.SplitterDistance = 273;
            this.splitContainer2.TabIndex = 5;
            // 
            // bPrint
            // 
            this.bPrint.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.bPrint.AutoSize = true;
            this.bPrint.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.bPrint.ForeColor = System.Drawing.SystemColors.ControlText;
            this.bPrint.Location = new System.Drawing.Point(545, 232);
            this.bPrint.Name = "bPrint";
            this.bPrint.Size = new System.Drawing.Size(75, 25);
            this.bPrint.TabIndex = 5;
            this.bPrint.Text = "&Print";
            this.bPrint.UseVisualStyleBackColor = true;
            this.bPrint.Visible = false;
            this.bPrint.Click += new System.EventHandler(this.bPrint_Click);
            // 
            // poleWydruk
            // 
            this.poleWydruk.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.poleWydruk.BackColor = System.Drawing.Color.White;
            this.poleWydruk.DetectUrls = false;
            this.poleWydruk.Font = new System.Drawing.Font("Courier New", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
            this.poleWydruk.Location = new System.Drawing.Point(3, 5);
            this.poleWydruk.Name = "poleWydruk";
            this.poleWydruk.ReadOnly = true;
            this.poleWydruk.Size = new System.Drawing.Size(642, 267);
            this.poleWydruk.TabIndex = 4;
            this.poleWydruk.Text = "";
            this.poleWydruk.TextChanged += new System.EventHandler(this.poleWydruk_TextChanged);
            // 
            // bClearData
            // 
            this.bClearData.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.bClearData.Location = new System.Drawing.Point(139, 588);
            this.bClearData.Name = "bClearData";
            this.bClearData.Size = new System.Drawing.Size(94, 23);
            this.bClearData.TabIndex = 7;
            this.bClearData.Text = "C&lear data";
            this.bClearData.UseVisualStyleBackColor = true;
            this.bClearData.Click += new System.EventHandler(this.bClearData_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(976, 636);
            this.Controls.Add(this.bClearData);
            this.Controls.Add(this.splitContainer1);
            this.Controls.Add(this.statusStrip1);
            this.Controls.Add(this.bWskazSciezke);
            this.Controls.Add(this.menu);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MainMenuStrip = this.menu;
            this.MinimumSize = new System.Drawing.Size(700, 400);
            this.Name = "Form1";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "QUAMEMEX Log Viewer";
            this.Activated += new System.EventHandler(this.Form1_Activated);
            this.Deactivate += new System.EventHandler(this.Form1_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.Shown += new System.EventHandler(this.Form1_Shown);
            this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyUp);
            this.menu.ResumeLayout(false);
            this.menu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvZnaczniki)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvOpis)).EndInit();
            this.statusStrip1.ResumeLayout(false);
            this.statusStrip1.PerformLayout();
            this.splitContainer1.Panel1.ResumeLayout(false);
            this.splitContainer1.Panel1.PerformLayout();
            this.splitContainer1.Panel2.ResumeLayout(false);
            this.splitContainer1.ResumeLayout(false);
            this.splitContainer2.Panel1.ResumeLayout(false);
            this.splitContainer2.Panel2.ResumeLayout(false);
            this.splitContainer2.Panel2.PerformLayout();
            this.splitContainer2.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.MenuStrip menu;
        private System.Windows.Forms.ToolStripMenuItem fileToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem choosePathToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator sepMenuItem;
        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;
        private System.Windows.Forms.DataGridView dgvZnaczniki;
        private System.Windows.Forms.Button bWskazSciezke;
        private System.Windows.Forms.DataGridView dgvOpis;
        private System.Windows.Forms.DataGridViewTextBoxColumn kolumnaOpis;
        private System.Windows.Forms.DataGridViewTextBoxColumn kolumnaWartosc;
        private RichTextBoxEx poleWydruk;
        private System.Windows.Forms.StatusStrip statusStrip1;
        private System.Windows.Forms.ToolStripStatusLabel status;
        private System.Windows.Forms.SplitContainer splitContainer1;
        private System.Windows.Forms.SplitContainer splitContainer2;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;
        private System.Windows.Forms.ToolStripMenuItem settingsMenuItem;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem;
        private System.Windows.Forms.Button bRemoveFilter;
        private System.Windows.Forms.Button bSetFilter;
        private System.Windows.Forms.ToolStripSeparator toolStripSeparator2;
        private System.Windows.Forms.ToolStripMenuItem searchForMenuItem;
        private System.Windows.Forms.Button bPrint;
        private System.Windows.Forms.Button bClearData;
        private System.Windows.Forms.ToolStripMenuItem analyzeToolStripMenuItem;
        private System.Windows.Forms.DataGridViewTextBoxColumn nazwaZnacznika;
        private System.Windows.Forms.DataGridViewTextBoxColumn Numer;
        private System.Windows.Forms.DataGridViewTextBoxColumn kolumnaNazwa;
        private System.Windows.Forms.DataGridViewTextBoxColumn kolumnaCzas;
        private System.Windows.Forms.ToolStripMenuItem checkUpdateToolStripMenuItem;
        private System.Windows.Forms.ToolStripSeparator toolStripMenuItem1;
        private System.Windows.Forms.ToolStripMenuItem aboutToolStripMenuItem1;
        private System.Windows.Forms.Button bRestoreDefaultFilter;
    }
}
