namespace Product
{
    partial class frmProductFactor
    {
        #region Windows Form Designer generated code

        /// <summary>
        /// The voucher's controls, their bindings and event wiring.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.checkBox1 = new System.Windows.Forms.CheckBox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
            this.bsFactor = new System.Windows.Forms.BindingSource(this.components);
            this.sqlDeleteCommand = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.obneniaNavigator1 = new Lib.obneniaNavigator();
            this.sqldaUser = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqldaProduct_Combo = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.dsProductFactor1 = new Product.Input.ds.dsProductFactor();
            this.groupBox1 = new System.Windows.Forms.Panel();
            this.tbAleki = new System.Windows.Forms.TextBox();
            this.tbAmount = new Components.DecimalTextBox(this.components);
            this.tbDate = new Components.obneniaDateTextbox();
            this.cmxUser = new Components.obneniaComboBoxPro(this.components);
            this.tbFactorNo = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.cmxProductCode = new Product.SelectProduct();
            this.label8 = new System.Windows.Forms.Label();
            this.bsUser = new System.Windows.Forms.BindingSource(this.components);
            this.bsProduct = new System.Windows.Forms.BindingSource(this.components);
            this.sqldaDepot_Combo = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand2 = new System.Data.SqlClient.SqlCommand();
            this.bsDepot = new System.Windows.Forms.BindingSource(this.components);
            this.sqldaProductDetailsSelect = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand4 = new System.Data.SqlClient.SqlCommand();
            this.bsProductDetailsList = new System.Windows.Forms.BindingSource(this.components);
            this.sqldaSetProductPrice = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand5 = new System.Data.SqlClient.SqlCommand();
            this.label1 = new System.Windows.Forms.Label();
            this.calvezaDatagrid1 = new Components.DataGridViewMrg();
            this.nvgtrProductDetails = new Lib.obneniaNavigator();
            this.bsFactorDetails = new System.Windows.Forms.BindingSource(this.components);
            this.tbPriceSum = new Components.CalvezaPrice();
            this.tbPrice = new Components.CalvezaPrice();
            this.label4 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.bsDepot4D = new System.Windows.Forms.BindingSource(this.components);
            this.sqldaMatterCombo = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand11 = new System.Data.SqlClient.SqlCommand();
            this.bsMatter = new System.Windows.Forms.BindingSource(this.components);
            this.label3 = new System.Windows.Forms.Label();
            this.tbExpense = new Components.CalvezaPrice();
            this.tbAleki2 = new System.Windows.Forms.TextBox();
            this.sqldaProductDerives_Select = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand16 = new System.Data.SqlClient.SqlCommand();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nvgtrProductDrives = new Lib.obneniaNavigator();
            this.dgvFactorDerives = new Components.obneniaDataGridView();
            this.bsFactorDerives = new System.Windows.Forms.BindingSource(this.components);
            this.bsProductDerivesList = new System.Windows.Forms.BindingSource(this.components);
            this.btnInsertDetails = new System.Windows.Forms.ToolStripButton();
            this.label6 = new System.Windows.Forms.Label();
            this.spProductFactor_SelectTableAdapter = new Product.Input.ds.dsProductFactorTableAdapters.spProductFactor_SelectTableAdapter();
            this.spProductFactorDetails_SelectTableAdapter = new Product.Input.ds.dsProductFactorTableAdapters.spProductFactorDetails_SelectTableAdapter();
            this.spProductFactorDerives_SelectTableAdapter = new Product.Input.ds.dsProductFactorTableAdapters.spProductFactorDerives_SelectTableAdapter();
            this.panel2 = new System.Windows.Forms.Panel();
            this.cmxPrdDepot = new Accounting.SelectDepot();
            this.label14 = new System.Windows.Forms.Label();
            this.chbCanRegSouDepotInDetails = new Components.CheckBox();
            this.cmxDepot = new Accounting.SelectDepot();
            this.label7 = new System.Windows.Forms.Label();
            this.radCollapsiblePanel1 = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.obneniaNavigator2 = new Lib.obneniaNavigator();
            this.dgvRequest = new Components.obneniaDataGridView();
            this.radCollapsiblePanel2 = new Telerik.WinControls.UI.RadCollapsiblePanel();
            this.tbSumCostPrice = new Components.CalvezaPrice();
            this.label16 = new System.Windows.Forms.Label();
            this.bsProductCostShared = new System.Windows.Forms.BindingSource(this.components);
            this.spProductFactorCostSharedTableAdapter = new Product.Input.ds.dsProductFactorTableAdapters.spProductFactorCostSharedTableAdapter();
            this.bsPrdDepot = new System.Windows.Forms.BindingSource(this.components);
            this.calvezaPrice1 = new Components.CalvezaPrice();
            this.label9 = new System.Windows.Forms.Label();
            this.xDepotNo = new Components.obneniaDataGridViewTextAndButtonAndLabelColumn();
            this.xMatterCode = new Components.obneniaDataGridViewTextAndButtonAndLabelColumn();
            this.xAmountDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xUnit_Name = new Components.obneniaDataGridViewTextBoxColumn();
            this.xPriceDataGridViewTextBoxColumn = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xSumDataGridViewTextBoxColumn = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xDepotDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextAndButtonAndLabelColumn();
            this.xMatterCodeDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextAndButtonAndLabelColumn();
            this.xAmountDataGridViewTextBoxColumn1 = new Components.obneniaDataGridViewTextBoxColumn();
            this.xUnitNameDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xPriceDataGridViewTextBoxColumn1 = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xSumDataGridViewTextBoxColumn1 = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xDateDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xCodeDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xCodeNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xPriceDataGridViewTextBoxColumn2 = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xDepotNo.DataPropertyName = "xDepotNo";
            this.xDepotNo.Name = "xDepotNo";
            this.xMatterCode.DataPropertyName = "xMatterCode";
            this.xMatterCode.Name = "xMatterCode";
            this.xAmountDataGridViewTextBoxColumn.DataPropertyName = "xAmount";
            this.xAmountDataGridViewTextBoxColumn.Name = "xAmountDataGridViewTextBoxColumn";
            this.xUnit_Name.DataPropertyName = "xUnit_Name";
            this.xUnit_Name.Name = "xUnit_Name";
            this.xPriceDataGridViewTextBoxColumn.DataPropertyName = "xPrice";
            this.xPriceDataGridViewTextBoxColumn.Name = "xPriceDataGridViewTextBoxColumn";
            this.xSumDataGridViewTextBoxColumn.DataPropertyName = "xSum";
            this.xSumDataGridViewTextBoxColumn.Name = "xSumDataGridViewTextBoxColumn";
            this.xDepotDataGridViewTextBoxColumn.DataPropertyName = "xDepotNo";
            this.xDepotDataGridViewTextBoxColumn.Name = "xDepotDataGridViewTextBoxColumn";
            this.xMatterCodeDataGridViewTextBoxColumn.DataPropertyName = "xMatterCode";
            this.xMatterCodeDataGridViewTextBoxColumn.Name = "xMatterCodeDataGridViewTextBoxColumn";
            this.xAmountDataGridViewTextBoxColumn1.DataPropertyName = "xAmount";
            this.xAmountDataGridViewTextBoxColumn1.Name = "xAmountDataGridViewTextBoxColumn1";
            this.xUnitNameDataGridViewTextBoxColumn.DataPropertyName = "xUnit_Name";
            this.xUnitNameDataGridViewTextBoxColumn.Name = "xUnitNameDataGridViewTextBoxColumn";
            this.xPriceDataGridViewTextBoxColumn1.DataPropertyName = "xPrice";
            this.xPriceDataGridViewTextBoxColumn1.Name = "xPriceDataGridViewTextBoxColumn1";
            this.xSumDataGridViewTextBoxColumn1.DataPropertyName = "xSum";
            this.xSumDataGridViewTextBoxColumn1.Name = "xSumDataGridViewTextBoxColumn1";
            this.xDateDataGridViewTextBoxColumn.DataPropertyName = "xDate";
            this.xDateDataGridViewTextBoxColumn.Name = "xDateDataGridViewTextBoxColumn";
            this.xDateDataGridViewTextBoxColumn.HeaderText = "تاریخ";
            this.xCodeDataGridViewTextBoxColumn.DataPropertyName = "xCode";
            this.xCodeDataGridViewTextBoxColumn.Name = "xCodeDataGridViewTextBoxColumn";
            this.xCodeDataGridViewTextBoxColumn.HeaderText = "کد";
            this.xCodeNameDataGridViewTextBoxColumn.DataPropertyName = "xCodeName";
            this.xCodeNameDataGridViewTextBoxColumn.Name = "xCodeNameDataGridViewTextBoxColumn";
            this.xCodeNameDataGridViewTextBoxColumn.HeaderText = "شرح";
            this.xPriceDataGridViewTextBoxColumn2.DataPropertyName = "xPriceShared";
            this.xPriceDataGridViewTextBoxColumn2.Name = "xPriceDataGridViewTextBoxColumn2";
            this.xPriceDataGridViewTextBoxColumn2.HeaderText = "مبلغ";
            ((System.ComponentModel.ISupportInitialize)(this.dsProductFactor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFactor)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFactorDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFactorDerives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProductCostShared)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calvezaDatagrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactorDerives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // dsProductFactor1
            // 
            this.dsProductFactor1.DataSetName = "dsProductFactor";
            // 
            // binding sources
            // 
            this.bsFactor.DataMember = "spProductFactor_Select";
            this.bsFactor.DataSource = this.dsProductFactor1;
            this.bsFactorDetails.DataMember = "spProductFactorDetails_Select";
            this.bsFactorDetails.DataSource = this.dsProductFactor1;
            this.bsFactorDerives.DataMember = "spProductFactorDerives_Select";
            this.bsFactorDerives.DataSource = this.dsProductFactor1;
            this.bsProductCostShared.DataMember = "spProductFactorCostShared";
            this.bsProductCostShared.DataSource = this.dsProductFactor1;
            this.bsUser.DataMember = "SecUser_Combo";
            this.bsUser.DataSource = this.dsProductFactor1;
            this.bsProduct.DataMember = "spProduct_Combo";
            this.bsProduct.DataSource = this.dsProductFactor1;
            this.bsDepot.DataMember = "spDepot_Combo";
            this.bsDepot.DataSource = this.dsProductFactor1;
            this.bsDepot.CurrentChanged += new System.EventHandler(this.bsDepot_CurrentChanged);
            this.bsDepot4D.DataMember = "spDepot_Combo";
            this.bsDepot4D.DataSource = this.dsProductFactor1;
            this.bsPrdDepot.DataMember = "spDepot_Combo";
            this.bsPrdDepot.DataSource = this.dsProductFactor1;
            this.bsMatter.DataMember = "spMatter_Combo";
            this.bsMatter.DataSource = this.dsProductFactor1;
            this.bsProductDetailsList.PositionChanged += new System.EventHandler(this.bsFactorList_PositionChanged);
            this.bsProductDerivesList.PositionChanged += new System.EventHandler(this.bsProductDerivesList_PositionChanged);
            // 
            // the look-up adapters and the formula adapters (dbo procedures)
            // 
            this.sqlCommand3.CommandText = "dbo.SecUser_Combo";
            this.sqlCommand3.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand3.Connection = this.sqlConnection1;
            this.sqlCommand3.Parameters.Add(new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int));
            this.sqldaUser.SelectCommand = this.sqlCommand3;
            this.sqlCommand1.CommandText = "dbo.spProduct_Combo";
            this.sqlCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.Add(new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int));
            this.sqldaProduct_Combo.SelectCommand = this.sqlCommand1;
            this.sqlCommand2.CommandText = "dbo.spDepot_Combo";
            this.sqlCommand2.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand2.Connection = this.sqlConnection1;
            this.sqldaDepot_Combo.SelectCommand = this.sqlCommand2;
            this.sqlCommand11.CommandText = "dbo.spMatter_Combo";
            this.sqlCommand11.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand11.Connection = this.sqlConnection1;
            this.sqldaMatterCombo.SelectCommand = this.sqlCommand11;
            this.sqlCommand4.CommandText = "dbo.spProductDetails_Select";
            this.sqlCommand4.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand4.Connection = this.sqlConnection1;
            this.sqlCommand4.Parameters.Add(new System.Data.SqlClient.SqlParameter("@xProduct_", System.Data.SqlDbType.Int));
            this.sqldaProductDetailsSelect.SelectCommand = this.sqlCommand4;
            this.sqldaProductDetailsSelect.RowUpdated += new System.Data.SqlClient.SqlRowUpdatedEventHandler(this.sqldaProductDetailsSelect_RowUpdated);
            this.sqlCommand16.CommandText = "dbo.spProductDerives_Select";
            this.sqlCommand16.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand16.Connection = this.sqlConnection1;
            this.sqlCommand16.Parameters.Add(new System.Data.SqlClient.SqlParameter("@xProduct_", System.Data.SqlDbType.Int));
            this.sqldaProductDerives_Select.SelectCommand = this.sqlCommand16;
            this.sqldaProductDerives_Select.RowUpdated += new System.Data.SqlClient.SqlRowUpdatedEventHandler(this.sqldaProductDerives_Select_RowUpdated);
            this.sqlCommand5.CommandText = "dbo.spSetProductPrice";
            this.sqlCommand5.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand5.Connection = this.sqlConnection1;
            this.sqlCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@xDate", System.Data.SqlDbType.Char, 10));
            this.sqlCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@xProduct_", System.Data.SqlDbType.Int));
            this.sqlCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@xPeriod_", System.Data.SqlDbType.Int));
            this.sqlCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@xUser_", System.Data.SqlDbType.Int));
            this.sqlCommand5.Parameters.Add(new System.Data.SqlClient.SqlParameter("@xResult", System.Data.SqlDbType.Int) { Direction = System.Data.ParameterDirection.Output });
            this.sqldaSetProductPrice.SelectCommand = this.sqlCommand5;
            this.sqlDeleteCommand.Connection = this.sqlConnection1;
            // 
            // obneniaNavigator1
            // 
            this.obneniaNavigator1.Bindingsrc = this.bsFactor;
            this.obneniaNavigator1.ds = this.dsProductFactor1;
            this.obneniaNavigator1.nvgtrDetails = this.nvgtrProductDetails;
            this.obneniaNavigator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.obneniaNavigator1.RecordFarsi = "فاکتور";
            this.obneniaNavigator1.Items.Add(this.btnInsertDetails);
            this.obneniaNavigator1.Name = "obneniaNavigator1";
            this.obneniaNavigator1.BeforeInsert += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeInsert);
            this.obneniaNavigator1.AfterInsert += new System.EventHandler(this.obneniaNavigator1_AfterInsert);
            this.obneniaNavigator1.BeforeSave += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeSave);
            this.obneniaNavigator1.AfterSave += new System.EventHandler(this.obneniaNavigator1_AfterSave);
            this.obneniaNavigator1.BeforeEditableChange += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeEditableChange);
            this.obneniaNavigator1.AfterEditableChange += new System.EventHandler(this.obneniaNavigator1_AfterEditableChanged);
            this.obneniaNavigator1.AfterPositionChange += new System.EventHandler(this.obneniaNavigator1_OnPositionChange);
            this.obneniaNavigator1.OnSorting += new System.EventHandler(this.obneniaNavigator1_OnSorting);
            // 
            // btnInsertDetails
            // 
            this.btnInsertDetails.Image = new System.Drawing.Bitmap(16, 16);
            this.btnInsertDetails.Name = "btnInsertDetails";
            this.btnInsertDetails.Text = "درج اقلام فاکتور تولید";
            this.btnInsertDetails.Click += new System.EventHandler(this.toolStripButton1_Click);
            // 
            // tableLayoutPanel1: header, materials, totals, by-products, shared costs
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 104F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.AutoSize));
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.nvgtrProductDetails, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.calvezaDatagrid1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.radCollapsiblePanel1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.radCollapsiblePanel2, 0, 6);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            // 
            // groupBox1: the voucher's header
            // 
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.tbFactorNo);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.tbDate);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.cmxUser);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.cmxProductCode);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.tbAmount);
            this.groupBox1.Controls.Add(this.label14);
            this.groupBox1.Controls.Add(this.cmxPrdDepot);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.cmxDepot);
            this.groupBox1.Controls.Add(this.chbCanRegSouDepotInDetails);
            this.groupBox1.Controls.Add(this.checkBox1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(760, 8);
            this.label2.Text = "شماره فاکتور";
            this.tbFactorNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsFactor, "xNo", true));
            this.tbFactorNo.Location = new System.Drawing.Point(660, 5);
            this.tbFactorNo.Name = "tbFactorNo";
            this.tbFactorNo.Size = new System.Drawing.Size(90, 24);
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(600, 8);
            this.label5.Text = "تاریخ";
            this.tbDate.DataBindings.Add(new System.Windows.Forms.Binding("Date", this.bsFactor, "xDate", true));
            this.tbDate.Location = new System.Drawing.Point(480, 5);
            this.tbDate.Name = "tbDate";
            this.tbDate.Size = new System.Drawing.Size(110, 24);
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(420, 8);
            this.label6.Text = "کاربر";
            this.cmxUser.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsFactor, "xUser_Creator_", true));
            this.cmxUser.DataSource = this.bsUser;
            this.cmxUser.DisplayMember = "xUserName";
            this.cmxUser.ValueMember = "x_";
            this.cmxUser.Enabled = false;
            this.cmxUser.Location = new System.Drawing.Point(290, 5);
            this.cmxUser.Name = "cmxUser";
            this.cmxUser.Size = new System.Drawing.Size(120, 24);
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(760, 40);
            this.label8.Text = "محصول";
            this.cmxProductCode.HasExistingBindingSource = true;
            this.cmxProductCode.Bindingsrc = this.bsProduct;
            // Wired before the binding, so the handler sees the product the voucher had before the pick.
            this.cmxProductCode.Validating += new System.ComponentModel.CancelEventHandler(this.cmxProductName_Validating);
            this.cmxProductCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsFactor, "xProduct_", true));
            this.cmxProductCode.Location = new System.Drawing.Point(330, 35);
            this.cmxProductCode.Name = "cmxProductCode";
            this.cmxProductCode.Size = new System.Drawing.Size(420, 30);
            this.cmxProductCode.cmxAccountNo.OnF3 += new System.EventHandler(this.cmxProductCode_OnF3);
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(270, 40);
            this.label1.Text = "مقدار تولید";
            this.tbAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsFactor, "xAmount", true, System.Windows.Forms.DataSourceUpdateMode.OnValidation, null, "0.##"));
            this.tbAmount.Location = new System.Drawing.Point(170, 37);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.Size = new System.Drawing.Size(90, 24);
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(760, 74);
            this.label14.Text = "انبار محصول";
            this.cmxPrdDepot.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsFactor, "xPrdDepot_", true));
            this.cmxPrdDepot.Location = new System.Drawing.Point(560, 70);
            this.cmxPrdDepot.Name = "cmxPrdDepot";
            this.cmxPrdDepot.Size = new System.Drawing.Size(190, 27);
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(480, 74);
            this.label7.Text = "انبار مواد";
            this.cmxDepot.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsFactor, "xDepot_", true));
            this.cmxDepot.Location = new System.Drawing.Point(280, 70);
            this.cmxDepot.Name = "cmxDepot";
            this.cmxDepot.Size = new System.Drawing.Size(190, 27);
            this.chbCanRegSouDepotInDetails.Name = "chbCanRegSouDepotInDetails";
            this.chbCanRegSouDepotInDetails.Visible = false;
            this.checkBox1.Name = "checkBox1";
            this.checkBox1.Visible = false;
            // 
            // nvgtrProductDetails and calvezaDatagrid1: the consumed materials
            // 
            this.nvgtrProductDetails.Bindingsrc = this.bsFactorDetails;
            this.nvgtrProductDetails.GridView = this.calvezaDatagrid1;
            this.nvgtrProductDetails.RecordFarsi = "مواد مصرفی";
            this.nvgtrProductDetails.ShowNavigationButtons = false;
            this.nvgtrProductDetails.ShowSave = this.nvgtrProductDetails.ShowEdit = this.nvgtrProductDetails.ShowRefresh = this.nvgtrProductDetails.ShowPrint = false;
            this.nvgtrProductDetails.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nvgtrProductDetails.Name = "nvgtrProductDetails";
            this.calvezaDatagrid1.AllowUserToAddRows = false;
            this.calvezaDatagrid1.AutoGenerateColumns = false;
            this.calvezaDatagrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xDepotNo, this.xMatterCode, this.xAmountDataGridViewTextBoxColumn, this.xUnit_Name, this.xPriceDataGridViewTextBoxColumn, this.xSumDataGridViewTextBoxColumn});
            this.calvezaDatagrid1.DataSource = this.bsFactorDetails;
            this.calvezaDatagrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calvezaDatagrid1.Name = "calvezaDatagrid1";
            this.calvezaDatagrid1.ReadOnly = true;
            this.calvezaDatagrid1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.calvezaDatagrid1_CellEnter);
            this.calvezaDatagrid1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.calvezaDatagrid1_CellValidating);
            this.calvezaDatagrid1.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.calvezaDatagrid1_RowHeaderMouseClick);
            this.calvezaDatagrid1.OnKeyPlusPress += new System.Windows.Forms.KeyPressEventHandler(this.calvezaDatagrid1_OnKeyPlusPress);
            this.calvezaDatagrid1.OnKeyInsertPress += new System.Windows.Forms.KeyPressEventHandler(this.calvezaDatagrid1_OnKeyInsertPress);
            // 
            // panel2: overhead, unit price and total
            // 
            this.panel2.Controls.Add(this.label3);
            this.panel2.Controls.Add(this.tbExpense);
            this.panel2.Controls.Add(this.label4);
            this.panel2.Controls.Add(this.tbPrice);
            this.panel2.Controls.Add(this.label13);
            this.panel2.Controls.Add(this.tbPriceSum);
            this.panel2.Controls.Add(this.tbAleki2);
            this.panel2.Controls.Add(this.tbAleki);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Name = "panel2";
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(760, 10);
            this.label3.Text = "هزینه سربار";
            this.tbExpense.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bsFactor, "xExpense", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbExpense.Location = new System.Drawing.Point(620, 7);
            this.tbExpense.Name = "tbExpense";
            this.tbExpense.Size = new System.Drawing.Size(130, 24);
            this.tbExpense.Validated += new System.EventHandler(this.tbExpense_Validated);
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(540, 10);
            this.label4.Text = "فی تمام شده";
            this.tbPrice.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bsFactor, "xPrice", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbPrice.Location = new System.Drawing.Point(400, 7);
            this.tbPrice.Name = "tbPrice";
            this.tbPrice.Size = new System.Drawing.Size(130, 24);
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(320, 10);
            this.label13.Text = "مبلغ کل";
            this.tbPriceSum.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bsFactor, "xPriceSum", true, System.Windows.Forms.DataSourceUpdateMode.OnPropertyChanged));
            this.tbPriceSum.Location = new System.Drawing.Point(160, 7);
            this.tbPriceSum.Name = "tbPriceSum";
            this.tbPriceSum.ReadOnly = true;
            this.tbPriceSum.TabStop = false;
            this.tbPriceSum.Size = new System.Drawing.Size(150, 24);
            this.tbAleki2.Location = new System.Drawing.Point(0, 0);
            this.tbAleki2.Name = "tbAleki2";
            this.tbAleki2.Size = new System.Drawing.Size(1, 1);
            this.tbAleki2.Enter += new System.EventHandler(this.tbAleki2_Enter);
            this.tbAleki.Location = new System.Drawing.Point(2, 0);
            this.tbAleki.Name = "tbAleki";
            this.tbAleki.Size = new System.Drawing.Size(1, 1);
            this.tbAleki.Enter += new System.EventHandler(this.tbAleki_Enter);
            // 
            // radCollapsiblePanel1: the by-products
            // 
            this.radCollapsiblePanel1.HeaderText = "محصولات فرعی";
            this.radCollapsiblePanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radCollapsiblePanel1.Name = "radCollapsiblePanel1";
            this.radCollapsiblePanel1.Size = new System.Drawing.Size(800, 180);
            this.radCollapsiblePanel1.PanelContainer.Controls.Add(this.groupBox2);
            this.radCollapsiblePanel1.Expanded += new System.EventHandler(this.radCollapsiblePanel2_Expanded);
            this.radCollapsiblePanel1.Collapsed += new System.EventHandler(this.radCollapsiblePanel2_Expanded);
            this.groupBox2.Controls.Add(this.dgvFactorDerives);
            this.groupBox2.Controls.Add(this.nvgtrProductDrives);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Name = "groupBox2";
            this.nvgtrProductDrives.Bindingsrc = this.bsFactorDerives;
            this.nvgtrProductDrives.GridView = this.dgvFactorDerives;
            this.nvgtrProductDrives.RecordFarsi = "محصول فرعی";
            this.nvgtrProductDrives.ShowNavigationButtons = false;
            this.nvgtrProductDrives.ShowSave = this.nvgtrProductDrives.ShowEdit = this.nvgtrProductDrives.ShowRefresh = this.nvgtrProductDrives.ShowPrint = false;
            this.nvgtrProductDrives.Dock = System.Windows.Forms.DockStyle.Top;
            this.nvgtrProductDrives.Name = "nvgtrProductDrives";
            this.dgvFactorDerives.AllowUserToAddRows = false;
            this.dgvFactorDerives.AutoGenerateColumns = false;
            this.dgvFactorDerives.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xDepotDataGridViewTextBoxColumn, this.xMatterCodeDataGridViewTextBoxColumn, this.xAmountDataGridViewTextBoxColumn1, this.xUnitNameDataGridViewTextBoxColumn, this.xPriceDataGridViewTextBoxColumn1, this.xSumDataGridViewTextBoxColumn1});
            this.dgvFactorDerives.DataSource = this.bsFactorDerives;
            this.dgvFactorDerives.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvFactorDerives.Name = "dgvFactorDerives";
            this.dgvFactorDerives.ReadOnly = true;
            this.dgvFactorDerives.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvFactorDerives_CellEnter);
            this.dgvFactorDerives.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvFactorDerives_CellValidating);
            this.dgvFactorDerives.RowHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFactorDerives_RowHeaderMouseClick);
            this.dgvFactorDerives.OnKeyPlusPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvFactorDerives_OnKeyPlusPress);
            this.dgvFactorDerives.OnKeyInsertPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvFactorDerives_OnKeyInsertPress);
            // 
            // radCollapsiblePanel2: the shared costs
            // 
            this.radCollapsiblePanel2.HeaderText = "هزینه های تسهیم شده";
            this.radCollapsiblePanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.radCollapsiblePanel2.Name = "radCollapsiblePanel2";
            this.radCollapsiblePanel2.Size = new System.Drawing.Size(800, 180);
            this.radCollapsiblePanel2.PanelContainer.Controls.Add(this.dgvRequest);
            this.radCollapsiblePanel2.PanelContainer.Controls.Add(this.obneniaNavigator2);
            this.radCollapsiblePanel2.PanelContainer.Controls.Add(this.label16);
            this.radCollapsiblePanel2.PanelContainer.Controls.Add(this.tbSumCostPrice);
            this.radCollapsiblePanel2.PanelContainer.Controls.Add(this.label9);
            this.radCollapsiblePanel2.PanelContainer.Controls.Add(this.calvezaPrice1);
            this.radCollapsiblePanel2.Expanded += new System.EventHandler(this.radCollapsiblePanel2_Expanded);
            this.radCollapsiblePanel2.Collapsed += new System.EventHandler(this.radCollapsiblePanel2_Expanded);
            this.obneniaNavigator2.Bindingsrc = this.bsProductCostShared;
            this.obneniaNavigator2.GridView = this.dgvRequest;
            this.obneniaNavigator2.ShowInsert = this.obneniaNavigator2.ShowEdit = this.obneniaNavigator2.ShowSave = this.obneniaNavigator2.ShowDelete = false;
            this.obneniaNavigator2.ShowRefresh = this.obneniaNavigator2.ShowPrint = false;
            this.obneniaNavigator2.Dock = System.Windows.Forms.DockStyle.Top;
            this.obneniaNavigator2.Name = "obneniaNavigator2";
            this.dgvRequest.AllowUserToAddRows = false;
            this.dgvRequest.AutoGenerateColumns = false;
            this.dgvRequest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xDateDataGridViewTextBoxColumn, this.xCodeDataGridViewTextBoxColumn, this.xCodeNameDataGridViewTextBoxColumn, this.xPriceDataGridViewTextBoxColumn2});
            this.dgvRequest.DataSource = this.bsProductCostShared;
            this.dgvRequest.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvRequest.Name = "dgvRequest";
            this.dgvRequest.ReadOnly = true;
            this.label16.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.label16.Text = "جمع هزینه های تسهیم شده";
            this.tbSumCostPrice.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.tbSumCostPrice.Name = "tbSumCostPrice";
            this.tbSumCostPrice.ReadOnly = true;
            this.label9.Visible = false;
            this.calvezaPrice1.Name = "calvezaPrice1";
            this.calvezaPrice1.Visible = false;
            // 
            // frmProductFactor
            // 
            this.ClientSize = new System.Drawing.Size(820, 620);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.obneniaNavigator1);
            this.Name = "frmProductFactor";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.RightToLeftLayout = true;
            this.Text = "فاکتور تولید";
            this.Load += new System.EventHandler(this.frmMatter_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dsProductFactor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFactor)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFactorDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFactorDerives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProductCostShared)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calvezaDatagrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFactorDerives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion
    }
}
