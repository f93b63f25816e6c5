using System.Windows.Forms;

namespace DalriZa {
  public partial class analizator : Form {
    private void InitializeComponent() {
      this.components = new System.ComponentModel.Container();
      DataGridViewCellStyle dataGridViewCellStyle = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle2 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle3 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle5 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle6 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle7 = new DataGridViewCellStyle();
      DataGridViewCellStyle dataGridViewCellStyle8 = new DataGridViewCellStyle();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(analizator));
      this.grupaFilter = new GroupBox();
      this.cVatRate = new CheckBox();
      this.buttonReset = new Button();
      this.buttonShow = new Button();
      this.grupaPeriod = new GroupBox();
      this.numberTo = new NumericUpDown();
      this.numberFrom = new NumericUpDown();
      this.datePickerTo = new DateTimePicker();
      this.datePickerFrom = new DateTimePicker();
      this.labelTo = new Label();
      this.labelFrom = new Label();
      this.rNumber = new RadioButton();
      this.rDates = new RadioButton();
      this.rAll = new RadioButton();
      this.cVatRates = new ComboBox();
      this.tName = new TextBox();
      this.labelName = new Label();
      this.dgvDates = new DataGridView();
      this.data = new DataGridViewTextBoxColumn();
      this.taby = new TabControl();
      this.tabArticle = new TabPage();
      this.dgvArticles = new DataGridView();
      this.nazwa = new DataGridViewTextBoxColumn();
      this.vat = new DataGridViewTextBoxColumn();
      this.quantity = new DataGridViewTextBoxColumn();
      this.value = new DataGridViewTextBoxColumn();
      this.tabPackage = new TabPage();
      this.dgvPackages = new DataGridView();
      this.dataGridViewTextBoxColumn1 = new DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn2 = new DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn3 = new DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn4 = new DataGridViewTextBoxColumn();
      this.dataGridView1 = new DataGridView();
      this.tabAllArticles = new TabPage();
      this.dgvAllArticles = new DataGridView();
      this.dataGridViewTextBoxColumn5 = new DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn7 = new DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn8 = new DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn11 = new DataGridViewTextBoxColumn();
      this.tabAllPackages = new TabPage();
      this.dgvAllPackages = new DataGridView();
      this.dataGridViewTextBoxColumn6 = new DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn9 = new DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn10 = new DataGridViewTextBoxColumn();
      this.dataGridViewTextBoxColumn12 = new DataGridViewTextBoxColumn();
      this.toolStrip1 = new ToolStrip();
      this.toolStripSeparator4 = new ToolStripSeparator();
      this.toolStripSeparator1 = new ToolStripSeparator();
      this.toolStripSeparator3 = new ToolStripSeparator();
      this.menuBars = new ContextMenuStrip(this.components);
      this.godzinowyDlaWybranejDobyToolStripMenuItem = new ToolStripMenuItem();
      this.dobowyDlaCałegoOkresuToolStripMenuItem = new ToolStripMenuItem();
      this.toolStripSeparator6 = new ToolStripSeparator();
      this.ilośćParagonówToolStripMenuItem = new ToolStripMenuItem();
      this.iloscParagonowWCalymOkresieMenuItem = new ToolStripMenuItem();
      this.toolStripSeparator7 = new ToolStripSeparator();
      this.bestselleryToolStripMenuItem = new ToolStripMenuItem();
      this.bestselleryZaCałyOkresToolStripMenuItem = new ToolStripMenuItem();
      this.toolStripMenuItem10 = new ToolStripSeparator();
      this.historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem = new ToolStripMenuItem();
      this.historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem = new ToolStripMenuItem();
      this.exportDoXLSXToolButton = new ToolStripButton();
      this.exportDoTxtToolButton = new ToolStripButton();
      this.exportDoCsvToolButton = new ToolStripButton();
      this.exportDoPdfToolButton = new ToolStripButton();
      this.exportDoHtmlToolButton = new ToolStripButton();
      this.drukowanieToolButton = new ToolStripButton();
      this.chartsButton = new ToolStripButton();
      this.grupaFilter.SuspendLayout();
      this.grupaPeriod.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.numberTo).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.numberFrom).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.dgvDates).BeginInit();
      this.taby.SuspendLayout();
      this.tabArticle.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.dgvArticles).BeginInit();
      this.tabPackage.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.dgvPackages).BeginInit();
      ((System.ComponentModel.ISupportInitialize)this.dataGridView1).BeginInit();
      this.tabAllArticles.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.dgvAllArticles).BeginInit();
      this.tabAllPackages.SuspendLayout();
      ((System.ComponentModel.ISupportInitialize)this.dgvAllPackages).BeginInit();
      this.toolStrip1.SuspendLayout();
      this.menuBars.SuspendLayout();
      this.SuspendLayout();
      // 
      // grupaFilter
      // 
      this.grupaFilter.Controls.Add(this.cVatRate);
      this.grupaFilter.Controls.Add(this.buttonReset);
      this.grupaFilter.Controls.Add(this.buttonShow);
      this.grupaFilter.Controls.Add(this.grupaPeriod);
      this.grupaFilter.Controls.Add(this.cVatRates);
      this.grupaFilter.Controls.Add(this.tName);
      this.grupaFilter.Controls.Add(this.labelName);
      this.grupaFilter.Location = new System.Drawing.Point(2, 2);
      this.grupaFilter.Name = "grupaFilter";
      this.grupaFilter.Size = new System.Drawing.Size(228, 339);
      this.grupaFilter.TabIndex = 0;
      this.grupaFilter.TabStop = false;
      this.grupaFilter.Text = "Filter";
      // 
      // cVatRate
      // 
      this.cVatRate.AutoSize = true;
      this.cVatRate.Location = new System.Drawing.Point(9, 72);
      this.cVatRate.Name = "cVatRate";
      this.cVatRate.Size = new System.Drawing.Size(63, 17);
      this.cVatRate.TabIndex = 7;
      this.cVatRate.Text = "Vat rate";
      this.cVatRate.UseVisualStyleBackColor = true;
      this.cVatRate.CheckedChanged += new System.EventHandler(this.cVatRate_CheckedChanged);
      // 
      // buttonReset
      // 
      this.buttonReset.Location = new System.Drawing.Point(131, 302);
      this.buttonReset.Name = "buttonReset";
      this.buttonReset.Size = new System.Drawing.Size(75, 23);
      this.buttonReset.TabIndex = 6;
      this.buttonReset.Text = "&Reset";
      this.buttonReset.UseVisualStyleBackColor = true;
      this.buttonReset.Click += new System.EventHandler(this.buttonReset_Click);
      // 
      // buttonShow
      // 
      this.buttonShow.Location = new System.Drawing.Point(14, 302);
      this.buttonShow.Name = "buttonShow";
      this.buttonShow.Size = new System.Drawing.Size(75, 23);
      this.buttonShow.TabIndex = 5;
      this.buttonShow.Text = "&Show";
      this.buttonShow.UseVisualStyleBackColor = true;
      this.buttonShow.Click += new System.EventHandler(this.buttonShow_Click);
      // 
      // grupaPeriod
      // 
      this.grupaPeriod.Controls.Add(this.numberTo);
      this.grupaPeriod.Controls.Add(this.numberFrom);
      this.grupaPeriod.Controls.Add(this.datePickerTo);
      this.grupaPeriod.Controls.Add(this.datePickerFrom);
      this.grupaPeriod.Controls.Add(this.labelTo);
      this.grupaPeriod.Controls.Add(this.labelFrom);
      this.grupaPeriod.Controls.Add(this.rNumber);
      this.grupaPeriod.Controls.Add(this.rDates);
      this.grupaPeriod.Controls.Add(this.rAll);
      this.grupaPeriod.Location = new System.Drawing.Point(6, 116);
      this.grupaPeriod.Name = "grupaPeriod";
      this.grupaPeriod.Size = new System.Drawing.Size(206, 167);
      this.grupaPeriod.TabIndex = 4;
      this.grupaPeriod.TabStop = false;
      this.grupaPeriod.Text = "Period";
      // 
      // numberTo
      // 
      this.numberTo.Location = new System.Drawing.Point(77, 124);
      this.numberTo.Maximum = new decimal(new int[] {
            5800,
            0,
            0,
            0});
      this.numberTo.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numberTo.Name = "numberTo";
      this.numberTo.Size = new System.Drawing.Size(78, 20);
      this.numberTo.TabIndex = 8;
      this.numberTo.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numberTo.Visible = false;
      // 
      // numberFrom
      // 
      this.numberFrom.Location = new System.Drawing.Point(77, 98);
      this.numberFrom.Maximum = new decimal(new int[] {
            2000,
            0,
            0,
            0});
      this.numberFrom.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numberFrom.Name = "numberFrom";
      this.numberFrom.Size = new System.Drawing.Size(78, 20);
      this.numberFrom.TabIndex = 7;
      this.numberFrom.Value = new decimal(new int[] {
            1,
            0,
            0,
            0});
      this.numberFrom.Visible = false;
      this.numberFrom.ValueChanged += new System.EventHandler(this.numberFrom_ValueChanged);
      // 
      // datePickerTo
      // 
      this.datePickerTo.Location = new System.Drawing.Point(79, 124);
      this.datePickerTo.MaxDate = new System.DateTime(2080, 1, 1, 0, 0, 0, 0);
      this.datePickerTo.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
      this.datePickerTo.Name = "datePickerTo";
      this.datePickerTo.Size = new System.Drawing.Size(121, 20);
      this.datePickerTo.TabIndex = 6;
      this.datePickerTo.Visible = false;
      // 
      // datePickerFrom
      // 
      this.datePickerFrom.Location = new System.Drawing.Point(79, 98);
      this.datePickerFrom.MaxDate = new System.DateTime(2080, 1, 1, 0, 0, 0, 0);
      this.datePickerFrom.MinDate = new System.DateTime(2010, 1, 1, 0, 0, 0, 0);
      this.datePickerFrom.Name = "datePickerFrom";
      this.datePickerFrom.Size = new System.Drawing.Size(121, 20);
      this.datePickerFrom.TabIndex = 5;
      this.datePickerFrom.Visible = false;
      // 
      // labelTo
      // 
      this.labelTo.AutoSize = true;
      this.labelTo.Location = new System.Drawing.Point(14, 128);
      this.labelTo.Name = "labelTo";
      this.labelTo.Size = new System.Drawing.Size(16, 13);
      this.labelTo.TabIndex = 4;
      this.labelTo.Text = "to";
      this.labelTo.Visible = false;
      // 
      // labelFrom
      // 
      this.labelFrom.AutoSize = true;
      this.labelFrom.Location = new System.Drawing.Point(14, 104);
      this.labelFrom.Name = "labelFrom";
      this.labelFrom.Size = new System.Drawing.Size(27, 13);
      this.labelFrom.TabIndex = 3;
      this.labelFrom.Text = "from";
      this.labelFrom.Visible = false;
      // 
      // rNumber
      // 
      this.rNumber.AutoSize = true;
      this.rNumber.Location = new System.Drawing.Point(15, 71);
      this.rNumber.Name = "rNumber";
      this.rNumber.Size = new System.Drawing.Size(62, 17);
      this.rNumber.TabIndex = 2;
      this.rNumber.TabStop = true;
      this.rNumber.Text = "Number";
      this.rNumber.UseVisualStyleBackColor = true;
      this.rNumber.CheckedChanged += new System.EventHandler(this.rNumber_CheckedChanged);
      // 
      // rDates
      // 
      this.rDates.AutoSize = true;
      this.rDates.Location = new System.Drawing.Point(15, 48);
      this.rDates.Name = "rDates";
      this.rDates.Size = new System.Drawing.Size(53, 17);
      this.rDates.TabIndex = 1;
      this.rDates.TabStop = true;
      this.rDates.Text = "Dates";
      this.rDates.UseVisualStyleBackColor = true;
      this.rDates.CheckedChanged += new System.EventHandler(this.rDates_CheckedChanged);
      // 
      // rAll
      // 
      this.rAll.AutoSize = true;
      this.rAll.Checked = true;
      this.rAll.Location = new System.Drawing.Point(15, 25);
      this.rAll.Name = "rAll";
      this.rAll.Size = new System.Drawing.Size(36, 17);
      this.rAll.TabIndex = 0;
      this.rAll.TabStop = true;
      this.rAll.Text = "All";
      this.rAll.UseVisualStyleBackColor = true;
      this.rAll.CheckedChanged += new System.EventHandler(this.rAll_CheckedChanged);
      // 
      // cVatRates
      // 
      this.cVatRates.DropDownStyle = ComboBoxStyle.DropDownList;
      this.cVatRates.Enabled = false;
      this.cVatRates.FormattingEnabled = true;
      this.cVatRates.Items.AddRange(new object[] {
            "A",
            "B",
            "C",
            "D",
            "E"});
      this.cVatRates.Location = new System.Drawing.Point(109, 70);
      this.cVatRates.Name = "cVatRates";
      this.cVatRates.Size = new System.Drawing.Size(79, 21);
      this.cVatRates.TabIndex = 3;
      // 
      // tName
      // 
      this.tName.Location = new System.Drawing.Point(6, 34);
      this.tName.MaxLength = 42;
      this.tName.Name = "tName";
      this.tName.Size = new System.Drawing.Size(206, 20);
      this.tName.TabIndex = 1;
      // 
      // labelName
      // 
      this.labelName.AutoSize = true;
      this.labelName.Location = new System.Drawing.Point(14, 18);
      this.labelName.Name = "labelName";
      this.labelName.Size = new System.Drawing.Size(33, 13);
      this.labelName.TabIndex = 0;
      this.labelName.Text = "name";
      // 
      // dgvDates
      // 
      this.dgvDates.AllowUserToAddRows = false;
      this.dgvDates.AllowUserToDeleteRows = false;
      this.dgvDates.AllowUserToResizeRows = false;
      this.dgvDates.Anchor = ((AnchorStyles)((((AnchorStyles.Top | AnchorStyles.Bottom) | AnchorStyles.Left))));
      this.dgvDates.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.dgvDates.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvDates.Columns.AddRange(new DataGridViewColumn[] {
            this.data});
      this.dgvDates.Location = new System.Drawing.Point(2, 347);
      this.dgvDates.MultiSelect = false;
      this.dgvDates.Name = "dgvDates";
      this.dgvDates.ReadOnly = true;
      this.dgvDates.RowHeadersVisible = false;
      this.dgvDates.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dgvDates.ShowEditingIcon = false;
      this.dgvDates.Size = new System.Drawing.Size(228, 200);
      this.dgvDates.TabIndex = 2;
      this.dgvDates.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvDates_CellDoubleClick);
      this.dgvDates.SelectionChanged += new System.EventHandler(this.dgvDates_SelectionChanged);
      // 
      // data
      // 
      this.data.HeaderText = "Date";
      this.data.MaxInputLength = 20;
      this.data.Name = "data";
      this.data.ReadOnly = true;
      this.data.Resizable = DataGridViewTriState.False;
      // 
      // taby
      // 
      this.taby.Anchor = ((AnchorStyles)(((((AnchorStyles.Top | AnchorStyles.Bottom) 
            | AnchorStyles.Left) 
            | AnchorStyles.Right))));
      this.taby.Controls.Add(this.tabArticle);
      this.taby.Controls.Add(this.tabPackage);
      this.taby.Controls.Add(this.tabAllArticles);
      this.taby.Controls.Add(this.tabAllPackages);
      this.taby.Location = new System.Drawing.Point(236, 60);
      this.taby.Name = "taby";
      this.taby.SelectedIndex = 0;
      this.taby.Size = new System.Drawing.Size(636, 487);
      this.taby.TabIndex = 4;
      // 
      // tabArticle
      // 
      this.tabArticle.Controls.Add(this.dgvArticles);
      this.tabArticle.Location = new System.Drawing.Point(4, 22);
      this.tabArticle.Name = "tabArticle";
      this.tabArticle.Size = new System.Drawing.Size(628, 461);
      this.tabArticle.TabIndex = 0;
      this.tabArticle.Text = "Article";
      this.tabArticle.UseVisualStyleBackColor = true;
      // 
      // dgvArticles
      // 
      this.dgvArticles.AllowUserToAddRows = false;
      this.dgvArticles.AllowUserToDeleteRows = false;
      this.dgvArticles.AllowUserToResizeRows = false;
      this.dgvArticles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.dgvArticles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvArticles.Columns.AddRange(new DataGridViewColumn[] {
            this.nazwa,
            this.vat,
            this.quantity,
            this.value});
      this.dgvArticles.Dock = DockStyle.Fill;
      this.dgvArticles.Location = new System.Drawing.Point(0, 0);
      this.dgvArticles.MultiSelect = false;
      this.dgvArticles.Name = "dgvArticles";
      this.dgvArticles.ReadOnly = true;
      this.dgvArticles.RowHeadersVisible = false;
      this.dgvArticles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dgvArticles.ShowEditingIcon = false;
      this.dgvArticles.Size = new System.Drawing.Size(628, 461);
      this.dgvArticles.TabIndex = 0;
      this.dgvArticles.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvArticles_CellDoubleClick);
      this.dgvArticles.SortCompare += new DataGridViewSortCompareEventHandler(this.dgvArticles_SortCompare);
      // 
      // nazwa
      // 
      this.nazwa.HeaderText = "Name";
      this.nazwa.MaxInputLength = 50;
      this.nazwa.Name = "nazwa";
      this.nazwa.ReadOnly = true;
      // 
      // vat
      // 
      this.vat.HeaderText = "Vatrate";
      this.vat.MaxInputLength = 30;
      this.vat.Name = "vat";
      this.vat.ReadOnly = true;
      // 
      // quantity
      // 
      dataGridViewCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
      this.quantity.DefaultCellStyle = dataGridViewCellStyle;
      this.quantity.HeaderText = "Quantity";
      this.quantity.MaxInputLength = 20;
      this.quantity.Name = "quantity";
      this.quantity.ReadOnly = true;
      // 
      // value
      // 
      dataGridViewCellStyle2.Alignment = DataGridViewContentAlignment.MiddleRight;
      this.value.DefaultCellStyle = dataGridViewCellStyle2;
      this.value.HeaderText = "Value";
      this.value.MaxInputLength = 30;
      this.value.Name = "value";
      this.value.ReadOnly = true;
      // 
      // tabPackage
      // 
      this.tabPackage.Controls.Add(this.dgvPackages);
      this.tabPackage.Controls.Add(this.dataGridView1);
      this.tabPackage.Location = new System.Drawing.Point(4, 22);
      this.tabPackage.Name = "tabPackage";
      this.tabPackage.Size = new System.Drawing.Size(628, 461);
      this.tabPackage.TabIndex = 1;
      this.tabPackage.Text = "Package";
      this.tabPackage.UseVisualStyleBackColor = true;
      // 
      // dgvPackages
      // 
      this.dgvPackages.AllowUserToAddRows = false;
      this.dgvPackages.AllowUserToDeleteRows = false;
      this.dgvPackages.AllowUserToResizeRows = false;
      this.dgvPackages.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.dgvPackages.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvPackages.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.dataGridViewTextBoxColumn2,
            this.dataGridViewTextBoxColumn3,
            this.dataGridViewTextBoxColumn4});
      this.dgvPackages.Dock = DockStyle.Fill;
      this.dgvPackages.Location = new System.Drawing.Point(0, 0);
      this.dgvPackages.MultiSelect = false;
      this.dgvPackages.Name = "dgvPackages";
      this.dgvPackages.ReadOnly = true;
      this.dgvPackages.RowHeadersVisible = false;
      this.dgvPackages.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dgvPackages.ShowEditingIcon = false;
      this.dgvPackages.Size = new System.Drawing.Size(628, 461);
      this.dgvPackages.TabIndex = 1;
      this.dgvPackages.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvPackages_CellDoubleClick);
      this.dgvPackages.SortCompare += new DataGridViewSortCompareEventHandler(this.dgvArticles_SortCompare);
      // 
      // dataGridViewTextBoxColumn1
      // 
      this.dataGridViewTextBoxColumn1.HeaderText = "Name";
      this.dataGridViewTextBoxColumn1.MaxInputLength = 50;
      this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
      this.dataGridViewTextBoxColumn1.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn2
      // 
      this.dataGridViewTextBoxColumn2.HeaderText = "Vatrate";
      this.dataGridViewTextBoxColumn2.MaxInputLength = 30;
      this.dataGridViewTextBoxColumn2.Name = "dataGridViewTextBoxColumn2";
      this.dataGridViewTextBoxColumn2.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn3
      // 
      dataGridViewCellStyle3.Alignment = DataGridViewContentAlignment.MiddleRight;
      this.dataGridViewTextBoxColumn3.DefaultCellStyle = dataGridViewCellStyle3;
      this.dataGridViewTextBoxColumn3.HeaderText = "Quantity";
      this.dataGridViewTextBoxColumn3.MaxInputLength = 20;
      this.dataGridViewTextBoxColumn3.Name = "dataGridViewTextBoxColumn3";
      this.dataGridViewTextBoxColumn3.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn4
      // 
      dataGridViewCellStyle4.Alignment = DataGridViewContentAlignment.MiddleRight;
      this.dataGridViewTextBoxColumn4.DefaultCellStyle = dataGridViewCellStyle4;
      this.dataGridViewTextBoxColumn4.HeaderText = "Value";
      this.dataGridViewTextBoxColumn4.MaxInputLength = 30;
      this.dataGridViewTextBoxColumn4.Name = "dataGridViewTextBoxColumn4";
      this.dataGridViewTextBoxColumn4.ReadOnly = true;
      // 
      // dataGridView1
      // 
      this.dataGridView1.AllowUserToAddRows = false;
      this.dataGridView1.AllowUserToDeleteRows = false;
      this.dataGridView1.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dataGridView1.Dock = DockStyle.Fill;
      this.dataGridView1.Location = new System.Drawing.Point(0, 0);
      this.dataGridView1.Name = "dataGridView1";
      this.dataGridView1.ReadOnly = true;
      this.dataGridView1.Size = new System.Drawing.Size(628, 461);
      this.dataGridView1.TabIndex = 0;
      // 
      // tabAllArticles
      // 
      this.tabAllArticles.Controls.Add(this.dgvAllArticles);
      this.tabAllArticles.Location = new System.Drawing.Point(4, 22);
      this.tabAllArticles.Name = "tabAllArticles";
      this.tabAllArticles.Size = new System.Drawing.Size(628, 461);
      this.tabAllArticles.TabIndex = 2;
      this.tabAllArticles.Text = "All Articles";
      this.tabAllArticles.UseVisualStyleBackColor = true;
      // 
      // dgvAllArticles
      // 
      this.dgvAllArticles.AllowUserToAddRows = false;
      this.dgvAllArticles.AllowUserToDeleteRows = false;
      this.dgvAllArticles.AllowUserToResizeRows = false;
      this.dgvAllArticles.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.dgvAllArticles.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvAllArticles.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn5,
            this.dataGridViewTextBoxColumn7,
            this.dataGridViewTextBoxColumn8,
            this.dataGridViewTextBoxColumn11});
      this.dgvAllArticles.Dock = DockStyle.Fill;
      this.dgvAllArticles.Location = new System.Drawing.Point(0, 0);
      this.dgvAllArticles.MultiSelect = false;
      this.dgvAllArticles.Name = "dgvAllArticles";
      this.dgvAllArticles.ReadOnly = true;
      this.dgvAllArticles.RowHeadersVisible = false;
      this.dgvAllArticles.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dgvAllArticles.ShowEditingIcon = false;
      this.dgvAllArticles.Size = new System.Drawing.Size(628, 461);
      this.dgvAllArticles.TabIndex = 2;
      this.dgvAllArticles.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvAllArticles_CellDoubleClick);
      this.dgvAllArticles.SortCompare += new DataGridViewSortCompareEventHandler(this.dgvArticles_SortCompare);
      // 
      // dataGridViewTextBoxColumn5
      // 
      this.dataGridViewTextBoxColumn5.HeaderText = "Name";
      this.dataGridViewTextBoxColumn5.MaxInputLength = 50;
      this.dataGridViewTextBoxColumn5.Name = "dataGridViewTextBoxColumn5";
      this.dataGridViewTextBoxColumn5.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn7
      // 
      this.dataGridViewTextBoxColumn7.HeaderText = "Vatrate";
      this.dataGridViewTextBoxColumn7.MaxInputLength = 30;
      this.dataGridViewTextBoxColumn7.Name = "dataGridViewTextBoxColumn7";
      this.dataGridViewTextBoxColumn7.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn8
      // 
      dataGridViewCellStyle5.Alignment = DataGridViewContentAlignment.MiddleRight;
      this.dataGridViewTextBoxColumn8.DefaultCellStyle = dataGridViewCellStyle5;
      this.dataGridViewTextBoxColumn8.HeaderText = "Quantity";
      this.dataGridViewTextBoxColumn8.MaxInputLength = 20;
      this.dataGridViewTextBoxColumn8.Name = "dataGridViewTextBoxColumn8";
      this.dataGridViewTextBoxColumn8.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn11
      // 
      dataGridViewCellStyle6.Alignment = DataGridViewContentAlignment.MiddleRight;
      this.dataGridViewTextBoxColumn11.DefaultCellStyle = dataGridViewCellStyle6;
      this.dataGridViewTextBoxColumn11.HeaderText = "Value";
      this.dataGridViewTextBoxColumn11.MaxInputLength = 30;
      this.dataGridViewTextBoxColumn11.Name = "dataGridViewTextBoxColumn11";
      this.dataGridViewTextBoxColumn11.ReadOnly = true;
      // 
      // tabAllPackages
      // 
      this.tabAllPackages.Controls.Add(this.dgvAllPackages);
      this.tabAllPackages.Location = new System.Drawing.Point(4, 22);
      this.tabAllPackages.Name = "tabAllPackages";
      this.tabAllPackages.Size = new System.Drawing.Size(628, 461);
      this.tabAllPackages.TabIndex = 3;
      this.tabAllPackages.Text = "All packages";
      this.tabAllPackages.UseVisualStyleBackColor = true;
      // 
      // dgvAllPackages
      // 
      this.dgvAllPackages.AllowUserToAddRows = false;
      this.dgvAllPackages.AllowUserToDeleteRows = false;
      this.dgvAllPackages.AllowUserToResizeRows = false;
      this.dgvAllPackages.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.Fill;
      this.dgvAllPackages.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
      this.dgvAllPackages.Columns.AddRange(new DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn6,
            this.dataGridViewTextBoxColumn9,
            this.dataGridViewTextBoxColumn10,
            this.dataGridViewTextBoxColumn12});
      this.dgvAllPackages.Dock = DockStyle.Fill;
      this.dgvAllPackages.Location = new System.Drawing.Point(0, 0);
      this.dgvAllPackages.MultiSelect = false;
      this.dgvAllPackages.Name = "dgvAllPackages";
      this.dgvAllPackages.ReadOnly = true;
      this.dgvAllPackages.RowHeadersVisible = false;
      this.dgvAllPackages.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
      this.dgvAllPackages.ShowEditingIcon = false;
      this.dgvAllPackages.Size = new System.Drawing.Size(628, 461);
      this.dgvAllPackages.TabIndex = 3;
      this.dgvAllPackages.CellDoubleClick += new DataGridViewCellEventHandler(this.dgvAllPackages_CellDoubleClick);
      this.dgvAllPackages.SortCompare += new DataGridViewSortCompareEventHandler(this.dgvArticles_SortCompare);
      // 
      // dataGridViewTextBoxColumn6
      // 
      this.dataGridViewTextBoxColumn6.HeaderText = "Name";
      this.dataGridViewTextBoxColumn6.MaxInputLength = 50;
      this.dataGridViewTextBoxColumn6.Name = "dataGridViewTextBoxColumn6";
      this.dataGridViewTextBoxColumn6.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn9
      // 
      this.dataGridViewTextBoxColumn9.HeaderText = "Vatrate";
      this.dataGridViewTextBoxColumn9.MaxInputLength = 30;
      this.dataGridViewTextBoxColumn9.Name = "dataGridViewTextBoxColumn9";
      this.dataGridViewTextBoxColumn9.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn10
      // 
      dataGridViewCellStyle7.Alignment = DataGridViewContentAlignment.MiddleRight;
      this.dataGridViewTextBoxColumn10.DefaultCellStyle = dataGridViewCellStyle7;
      this.dataGridViewTextBoxColumn10.HeaderText = "Quantity";
      this.dataGridViewTextBoxColumn10.MaxInputLength = 20;
      this.dataGridViewTextBoxColumn10.Name = "dataGridViewTextBoxColumn10";
      this.dataGridViewTextBoxColumn10.ReadOnly = true;
      // 
      // dataGridViewTextBoxColumn12
      // 
      dataGridViewCellStyle8.Alignment = DataGridViewContentAlignment.MiddleRight;
      this.dataGridViewTextBoxColumn12.DefaultCellStyle = dataGridViewCellStyle8;
      this.dataGridViewTextBoxColumn12.HeaderText = "Value";
      this.dataGridViewTextBoxColumn12.MaxInputLength = 30;
      this.dataGridViewTextBoxColumn12.Name = "dataGridViewTextBoxColumn12";
      this.dataGridViewTextBoxColumn12.ReadOnly = true;
      // 
      // toolStrip1
      // 
      this.toolStrip1.AllowMerge = false;
      this.toolStrip1.AutoSize = false;
      this.toolStrip1.BackgroundImageLayout = ImageLayout.Center;
      this.toolStrip1.CanOverflow = false;
      this.toolStrip1.Dock = DockStyle.None;
      this.toolStrip1.Enabled = false;
      this.toolStrip1.GripStyle = ToolStripGripStyle.Hidden;
      this.toolStrip1.ImageScalingSize = new System.Drawing.Size(32, 32);
      this.toolStrip1.Items.AddRange(new ToolStripItem[] {
            this.exportDoXLSXToolButton,
            this.exportDoTxtToolButton,
            this.exportDoCsvToolButton,
            this.exportDoPdfToolButton,
            this.exportDoHtmlToolButton,
            this.toolStripSeparator4,
            this.drukowanieToolButton,
            this.toolStripSeparator1,
            this.chartsButton,
            this.toolStripSeparator3});
      this.toolStrip1.Location = new System.Drawing.Point(249, 2);
      this.toolStrip1.Name = "toolStrip1";
      this.toolStrip1.Size = new System.Drawing.Size(402, 49);
      this.toolStrip1.TabIndex = 18;
      // 
      // toolStripSeparator4
      // 
      this.toolStripSeparator4.Name = "toolStripSeparator4";
      this.toolStripSeparator4.Size = new System.Drawing.Size(6, 49);
      // 
      // toolStripSeparator1
      // 
      this.toolStripSeparator1.Name = "toolStripSeparator1";
      this.toolStripSeparator1.Size = new System.Drawing.Size(6, 49);
      // 
      // toolStripSeparator3
      // 
      this.toolStripSeparator3.Name = "toolStripSeparator3";
      this.toolStripSeparator3.Size = new System.Drawing.Size(6, 49);
      // 
      // menuBars
      // 
      this.menuBars.Items.AddRange(new ToolStripItem[] {
            this.godzinowyDlaWybranejDobyToolStripMenuItem,
            this.dobowyDlaCałegoOkresuToolStripMenuItem,
            this.toolStripSeparator6,
            this.ilośćParagonówToolStripMenuItem,
            this.iloscParagonowWCalymOkresieMenuItem,
            this.toolStripSeparator7,
            this.bestselleryToolStripMenuItem,
            this.bestselleryZaCałyOkresToolStripMenuItem,
            this.toolStripMenuItem10,
            this.historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem,
            this.historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem});
      this.menuBars.Name = "menuBars";
      this.menuBars.Size = new System.Drawing.Size(348, 198);
      this.menuBars.Opening += new System.ComponentModel.CancelEventHandler(this.menuBars_Opening);
      // 
      // godzinowyDlaWybranejDobyToolStripMenuItem
      // 
      this.godzinowyDlaWybranejDobyToolStripMenuItem.Name = "godzinowyDlaWybranejDobyToolStripMenuItem";
      this.godzinowyDlaWybranejDobyToolStripMenuItem.Size = new System.Drawing.Size(347, 22);
      this.godzinowyDlaWybranejDobyToolStripMenuItem.Text = "Sprzedaż w wybranym dniu &godzinowo";
      this.godzinowyDlaWybranejDobyToolStripMenuItem.Click += new System.EventHandler(this.godzinowyDlaWybranejDobyToolStripMenuItem_Click);
      // 
      // dobowyDlaCałegoOkresuToolStripMenuItem
      // 
      this.dobowyDlaCałegoOkresuToolStripMenuItem.Name = "dobowyDlaCałegoOkresuToolStripMenuItem";
      this.dobowyDlaCałegoOkresuToolStripMenuItem.Size = new System.Drawing.Size(347, 22);
      this.dobowyDlaCałegoOkresuToolStripMenuItem.Text = "Sprzedaż w całym &okresie";
      this.dobowyDlaCałegoOkresuToolStripMenuItem.Click += new System.EventHandler(this.dobowyDlaCałegoOkresuToolStripMenuItem_Click);
      // 
      // toolStripSeparator6
      // 
      this.toolStripSeparator6.Name = "toolStripSeparator6";
      this.toolStripSeparator6.Size = new System.Drawing.Size(344, 6);
      // 
      // ilośćParagonówToolStripMenuItem
      // 
      this.ilośćParagonówToolStripMenuItem.Name = "ilośćParagonówToolStripMenuItem";
      this.ilośćParagonówToolStripMenuItem.Size = new System.Drawing.Size(347, 22);
      this.ilośćParagonówToolStripMenuItem.Text = "&Ilość paragonów w wybranym dniu godzinowo";
      this.ilośćParagonówToolStripMenuItem.Click += new System.EventHandler(this.ilośćParagonówToolStripMenuItem_Click);
      // 
      // iloscParagonowWCalymOkresieMenuItem
      // 
      this.iloscParagonowWCalymOkresieMenuItem.Name = "iloscParagonowWCalymOkresieMenuItem";
      this.iloscParagonowWCalymOkresieMenuItem.Size = new System.Drawing.Size(347, 22);
      this.iloscParagonowWCalymOkresieMenuItem.Text = "Ilość &paragonów w całym okresie";
      this.iloscParagonowWCalymOkresieMenuItem.Click += new System.EventHandler(this.iloscParagonowWCalymOkresieMenuItem_Click);
      // 
      // toolStripSeparator7
      // 
      this.toolStripSeparator7.Name = "toolStripSeparator7";
      this.toolStripSeparator7.Size = new System.Drawing.Size(344, 6);
      // 
      // bestselleryToolStripMenuItem
      // 
      this.bestselleryToolStripMenuItem.Name = "bestselleryToolStripMenuItem";
      this.bestselleryToolStripMenuItem.Size = new System.Drawing.Size(347, 22);
      this.bestselleryToolStripMenuItem.Text = "&Bestsellery w wybranym dniu";
      this.bestselleryToolStripMenuItem.Click += new System.EventHandler(this.bestselleryToolStripMenuItem_Click);
      // 
      // bestselleryZaCałyOkresToolStripMenuItem
      // 
      this.bestselleryZaCałyOkresToolStripMenuItem.Name = "bestselleryZaCałyOkresToolStripMenuItem";
      this.bestselleryZaCałyOkresToolStripMenuItem.Size = new System.Drawing.Size(347, 22);
      this.bestselleryZaCałyOkresToolStripMenuItem.Text = "Be&stsellery w całym okresie";
      this.bestselleryZaCałyOkresToolStripMenuItem.Click += new System.EventHandler(this.bestselleryZaCałyOkresToolStripMenuItem_Click);
      // 
      // toolStripMenuItem10
      // 
      this.toolStripMenuItem10.Name = "toolStripMenuItem10";
      this.toolStripMenuItem10.Size = new System.Drawing.Size(344, 6);
      // 
      // historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem
      // 
      this.historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem.Name = "historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem";
      this.historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem.Size = new System.Drawing.Size(347, 22);
      this.historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem.Text = "&Historia ceny sprzedaży produktu w wybranym dniu";
      this.historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem.Click += new System.EventHandler(this.historiaCenySprzedażyProduktuWWybranymDniuToolStripMenuItem_Click);
      // 
      // historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem
      // 
      this.historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem.Name = "historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem";
      this.historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem.Size = new System.Drawing.Size(347, 22);
      this.historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem.Text = "His&toria ceny sprzedaży produktu w całym okresie";
      this.historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem.Click += new System.EventHandler(this.historiaCenySprzedażyProduktuWCałymOkresieToolStripMenuItem_Click);
      // 
      // exportDoXLSXToolButton
      // 
      this.exportDoXLSXToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.exportDoXLSXToolButton.Image = (System.Drawing.Image)(resources.GetObject("exportDoXLSXToolButton.Image"));
      this.exportDoXLSXToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.exportDoXLSXToolButton.Name = "exportDoXLSXToolButton";
      this.exportDoXLSXToolButton.Size = new System.Drawing.Size(36, 46);
      this.exportDoXLSXToolButton.ToolTipText = "Eksport do xlsx (Ctrl-X)";
      this.exportDoXLSXToolButton.Click += new System.EventHandler(this.exportDoXLSXToolButton_Click);
      // 
      // exportDoTxtToolButton
      // 
      this.exportDoTxtToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.exportDoTxtToolButton.Image = (System.Drawing.Image)(resources.GetObject("exportDoTxtToolButton.Image"));
      this.exportDoTxtToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.exportDoTxtToolButton.Name = "exportDoTxtToolButton";
      this.exportDoTxtToolButton.Size = new System.Drawing.Size(36, 46);
      this.exportDoTxtToolButton.ToolTipText = "Eksport do txt (Ctrl-T)";
      this.exportDoTxtToolButton.Click += new System.EventHandler(this.exportDoTxtToolButton_Click);
      // 
      // exportDoCsvToolButton
      // 
      this.exportDoCsvToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.exportDoCsvToolButton.Image = (System.Drawing.Image)(resources.GetObject("exportDoCsvToolButton.Image"));
      this.exportDoCsvToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.exportDoCsvToolButton.Name = "exportDoCsvToolButton";
      this.exportDoCsvToolButton.Size = new System.Drawing.Size(36, 46);
      this.exportDoCsvToolButton.ToolTipText = "Eksport do csv (Ctrl-D)";
      this.exportDoCsvToolButton.Click += new System.EventHandler(this.exportDoCsvToolButton_Click);
      // 
      // exportDoPdfToolButton
      // 
      this.exportDoPdfToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.exportDoPdfToolButton.Image = (System.Drawing.Image)(resources.GetObject("exportDoPdfToolButton.Image"));
      this.exportDoPdfToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.exportDoPdfToolButton.Name = "exportDoPdfToolButton";
      this.exportDoPdfToolButton.Size = new System.Drawing.Size(36, 46);
      this.exportDoPdfToolButton.ToolTipText = "Ekport do pdf (Ctrl-P)";
      this.exportDoPdfToolButton.Click += new System.EventHandler(this.exportDoPdfToolButton_Click);
      // 
      // exportDoHtmlToolButton
      // 
      this.exportDoHtmlToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.exportDoHtmlToolButton.Image = (System.Drawing.Image)(resources.GetObject("exportDoHtmlToolButton.Image"));
      this.exportDoHtmlToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.exportDoHtmlToolButton.Name = "exportDoHtmlToolButton";
      this.exportDoHtmlToolButton.Size = new System.Drawing.Size(36, 46);
      this.exportDoHtmlToolButton.ToolTipText = "Eksport do html (Ctrl-H)";
      this.exportDoHtmlToolButton.Click += new System.EventHandler(this.exportDoHtmlToolButton_Click);
      // 
      // drukowanieToolButton
      // 
      this.drukowanieToolButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.drukowanieToolButton.Image = (System.Drawing.Image)(resources.GetObject("drukowanieToolButton.Image"));
      this.drukowanieToolButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.drukowanieToolButton.Name = "drukowanieToolButton";
      this.drukowanieToolButton.Size = new System.Drawing.Size(36, 46);
      this.drukowanieToolButton.ToolTipText = "Drukuj (Ctrl-Shift-P)";
      this.drukowanieToolButton.Click += new System.EventHandler(this.drukowanieToolButton_Click);
      // 
      // chartsButton
      // 
      this.chartsButton.DisplayStyle = ToolStripItemDisplayStyle.Image;
      this.chartsButton.Image = (System.Drawing.Image)(resources.GetObject("chartsButton.Image"));
      this.chartsButton.ImageTransparentColor = System.Drawing.Color.Magenta;
      this.chartsButton.Name = "chartsButton";
      this.chartsButton.Size = new System.Drawing.Size(36, 46);
      this.chartsButton.ToolTipText = "Wykresy (Ctrl-G)";
      this.chartsButton.Click += new System.EventHandler(this.chartsButton_Click);
      // 
      // analizator
      // 
      this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
      this.AutoScaleMode = AutoScaleMode.Font;
      this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
      this.ClientSize = new System.Drawing.Size(884, 549);
      this.Controls.Add(this.toolStrip1);
      this.Controls.Add(this.taby);
      this.Controls.Add(this.dgvDates);
      this.Controls.Add(this.grupaFilter);
      this.MinimizeBox = false;
      this.MinimumSize = new System.Drawing.Size(300, 200);
      this.Name = "analizator";
      this.ShowIcon = false;
      this.ShowInTaskbar = false;
      this.StartPosition = FormStartPosition.CenterParent;
      this.Text = "analizator";
      this.Load += new System.EventHandler(this.analizator_Load);
      this.grupaFilter.ResumeLayout(false);
      this.grupaFilter.PerformLayout();
      this.grupaPeriod.ResumeLayout(false);
      this.grupaPeriod.PerformLayout();
      ((System.ComponentModel.ISupportInitialize)this.numberTo).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.numberFrom).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.dgvDates).EndInit();
      this.taby.ResumeLayout(false);
      this.tabArticle.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.dgvArticles).EndInit();
      this.tabPackage.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.dgvPackages).EndInit();
      ((System.ComponentModel.ISupportInitialize)this.dataGridView1).EndInit();
      this.tabAllArticles.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.dgvAllArticles).EndInit();
      this.tabAllPackages.ResumeLayout(false);
      ((System.ComponentModel.ISupportInitialize)this.dgvAllPackages).EndInit();
      this.toolStrip1.ResumeLayout(false);
      this.toolStrip1.PerformLayout();
      this.menuBars.ResumeLayout(false);
      this.ResumeLayout(false);
    }
  }
}
