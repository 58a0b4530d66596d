namespace Salary
{
    partial class frmSalaryCredit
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            Lib.Permission.CanUser canUser1 = new Lib.Permission.CanUser();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            Lib.Permission.CanUser canUser2 = new Lib.Permission.CanUser();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSalaryCredit));
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.obneniaNavigator1 = new Lib.obneniaNavigator();
            this.bsSalaryCredit = new System.Windows.Forms.BindingSource(this.components);
            this.dsSalaryCredit1 = new Salary.dsSalaryCredit();
            this.dataGridView1 = new Components.DataGridViewMrg();
            this.bsSalaryCreditDetails = new System.Windows.Forms.BindingSource(this.components);
            this.obneniaNavigator2 = new Lib.obneniaNavigator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.tbSum = new Components.CalvezaPrice();
            this.label1 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.btnExcelImport = new System.Windows.Forms.Button();
            this.xMonthTextBox = new Components.obneniaComboBox(this.components);
            this.bsMonth = new System.Windows.Forms.BindingSource(this.components);
            this.xYearTextBox = new System.Windows.Forms.TextBox();
            this.tbComments = new System.Windows.Forms.TextBox();
            this.label15 = new System.Windows.Forms.Label();
            this.btnInsert = new System.Windows.Forms.Button();
            this.label21 = new System.Windows.Forms.Label();
            this.tbArticleNo = new System.Windows.Forms.TextBox();
            this.lbArticleNo = new System.Windows.Forms.Label();
            this.tbDate = new Components.obneniaDateTextbox();
            this.label7 = new System.Windows.Forms.Label();
            this.obneniaDateTextbox1 = new Components.obneniaDateTextbox();
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.bsPerson = new System.Windows.Forms.BindingSource(this.components);
            this.spSalaryCredit_SelectTableAdapter = new Salary.dsSalaryCreditTableAdapters.spSalaryCredit_SelectTableAdapter();
            this.spSalaryCreditDetails_SelectTableAdapter = new Salary.dsSalaryCreditTableAdapters.spSalaryCreditDetails_SelectTableAdapter();
            this.tPersonAccountTableAdapter = new Salary.dsSalaryCreditTableAdapters.tPersonAccountTableAdapter();
            this.spCode_ComboSimpleTableAdapter = new Salary.dsSalaryCreditTableAdapters.spCode_ComboSimpleTableAdapter();
            this.bsCode = new System.Windows.Forms.BindingSource(this.components);
            this.bindingSource1 = new System.Windows.Forms.BindingSource(this.components);
            this._SearchTitle_SelectTableAdapter1 = new Salary.dsSalaryCreditTableAdapters._SearchTitle_SelectTableAdapter();
            this.spSalaryLeaveDaysReportTableAdapter = new Salary.dsSalaryCreditTableAdapters.spSalaryLeaveDaysReportTableAdapter();
            this.bindingSource2 = new System.Windows.Forms.BindingSource(this.components);
            this.vShowPersonsTableAdapter = new Salary.dsSalaryCreditTableAdapters.vShowPersonsTableAdapter();
            this.xRow = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xCodeDataGridViewTextBoxColumn1 = new Components.obneniaDataGridViewTextAndButtonColumn();
            this.xPersonelNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xCodeNameDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xSalaryBasePrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xSalaryDayPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xActivityDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xAddHoure = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xAddPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xLeaveDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xLeaveHour = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xAbsentDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xEntryDelay = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xLeavingSooner = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xLateFine = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xInsurancePrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xLeaderPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xRewardPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xIncPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xOtherDecrementPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xCreditPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.PtinPrint = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalaryCredit)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalaryCredit1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalaryCreditDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator2)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).BeginInit();
            this.SuspendLayout();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.\\sql2008;Initial Catalog=_LoanNew;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.obneniaNavigator1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1096, 740);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // obneniaNavigator1
            // 
            this.obneniaNavigator1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.obneniaNavigator1.AddNewItem = null;
            this.obneniaNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obneniaNavigator1.AskBeforeSave = true;
            this.obneniaNavigator1.AutoSaveAndInsertNewRowOnLastRow = false;
            this.obneniaNavigator1.AutoSize = false;
            this.obneniaNavigator1.Bindingsrc = this.bsSalaryCredit;
            this.obneniaNavigator1.btnInsertIsClickedNow = false;
            this.obneniaNavigator1.BtnPading = 0;
            this.obneniaNavigator1.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.Image;
            this.obneniaNavigator1.CanUser = canUser1;
            this.obneniaNavigator1.CheckBeforeArticlePermission = true;
            this.obneniaNavigator1.CheckDeleteLastArticle = null;
            this.obneniaNavigator1.CountItemFormat = " از ";
            this.obneniaNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.obneniaNavigator1.ds = this.dsSalaryCredit1;
            this.obneniaNavigator1.Editable = false;
            this.obneniaNavigator1.EnableDelete = false;
            this.obneniaNavigator1.EnableEdit = true;
            this.obneniaNavigator1.EnableFirst = false;
            this.obneniaNavigator1.EnableInsert = false;
            this.obneniaNavigator1.EnableLast = false;
            this.obneniaNavigator1.EnableNext = false;
            this.obneniaNavigator1.EnableOnView = false;
            this.obneniaNavigator1.EnablePrevious = false;
            this.obneniaNavigator1.EnablePrint = false;
            this.obneniaNavigator1.EnableRefresh = false;
            this.obneniaNavigator1.EnableSave = false;
            this.obneniaNavigator1.ExportFilePath = null;
            this.obneniaNavigator1.ExportGridView = this.dataGridView1;
            this.obneniaNavigator1.ExportKindFormat = Lib.obneniaNavigator.ExportKind.Excel;
            this.obneniaNavigator1.ExportRadGridView = null;
            this.obneniaNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator1.GridViewIsReadOnly = false;
            this.obneniaNavigator1.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigator1.LableMessage = "";
            this.obneniaNavigator1.Location = new System.Drawing.Point(3, 5);
            this.obneniaNavigator1.MaintblName = null;
            this.obneniaNavigator1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.obneniaNavigator1.Name = "obneniaNavigator1";
            this.obneniaNavigator1.NotWorkInGrid = false;
            this.obneniaNavigator1.nvgtrDetails = this.obneniaNavigator2;
            this.obneniaNavigator1.PositionItem = null;
            this.obneniaNavigator1.RecordFarsi = "رکورد";
            this.obneniaNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.obneniaNavigator1.SelectPrintKey = null;
            this.obneniaNavigator1.ShowCount = true;
            this.obneniaNavigator1.ShowDelete = true;
            this.obneniaNavigator1.ShowEdit = true;
            this.obneniaNavigator1.ShowInsert = true;
            this.obneniaNavigator1.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.Export;
            this.obneniaNavigator1.ShowNavigationButtons = true;
            this.obneniaNavigator1.ShowPrint = true;
            this.obneniaNavigator1.ShowRefresh = true;
            this.obneniaNavigator1.ShowRepeat = true;
            this.obneniaNavigator1.ShowSave = true;
            this.obneniaNavigator1.ShowSearch = false;
            this.obneniaNavigator1.Size = new System.Drawing.Size(1090, 25);
            this.obneniaNavigator1.Sort = "";
            this.obneniaNavigator1.State = Lib.obneniaNavigator.NavigatorState.Master;
            this.obneniaNavigator1.TabIndex = 25;
            this.obneniaNavigator1.Text = "bindingNavigator1";
            this.obneniaNavigator1.OnRepeat += new System.EventHandler(this.obneniaNavigator1_OnRepeat);
            this.obneniaNavigator1.BeforeSave += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeSave);
            this.obneniaNavigator1.BeforeEditableChange += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeEditableChange);
            this.obneniaNavigator1.BeforeInsert += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeInsert);
            this.obneniaNavigator1.AfterPositionChange += new System.EventHandler(this.obneniaNavigator1_AfterPositionChange);
            this.obneniaNavigator1.AfterEditableChange += new System.EventHandler(this.obneniaNavigator1_AfterEditableChange);
            this.obneniaNavigator1.AfterSave += new System.EventHandler(this.obneniaNavigator1_AfterSave);
            this.obneniaNavigator1.OnViewReport += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_OnViewReport);
            this.obneniaNavigator1.BeforeImport += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeImport);
            // 
            // bsSalaryCredit
            // 
            this.bsSalaryCredit.DataMember = "spSalaryCredit_Select";
            this.bsSalaryCredit.DataSource = this.dsSalaryCredit1;
            // 
            // dsSalaryCredit1
            // 
            this.dsSalaryCredit1.DataSetName = "dsSalaryCredit";
            this.dsSalaryCredit1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.AutoNavigateToNextControlOnLastRow = false;
            this.dataGridView1.AutoSizeHeight = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("B Yekan", 10F);
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.ColumnHeadersHeight = 50;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xRow,
            this.xCodeDataGridViewTextBoxColumn1,
            this.xPersonelNo,
            this.xCodeNameDataGridViewTextBoxColumn,
            this.xSalaryBasePrice,
            this.xSalaryDayPrice,
            this.xActivityDays,
            this.xAddHoure,
            this.xAddPrice,
            this.xLeaveDays,
            this.xLeaveHour,
            this.xAbsentDays,
            this.xEntryDelay,
            this.xLeavingSooner,
            this.xLateFine,
            this.xInsurancePrice,
            this.xLeaderPrice,
            this.xRewardPrice,
            this.xIncPrice,
            this.xOtherDecrementPrice,
            this.xCreditPrice,
            this.PtinPrint});
            this.dataGridView1.DataSource = this.bsSalaryCreditDetails;
            this.dataGridView1.DeSelectAfterLostFocus = false;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.dataGridView1.Location = new System.Drawing.Point(3, 134);
            this.dataGridView1.MergedColomns = null;
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.NextControl = null;
            this.dataGridView1.PerControl = null;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dataGridView1.RowTemplate.Height = 26;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(1084, 527);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.OnKeyInsertPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_OnKeyInsertPress);
            this.dataGridView1.OnKeyPlusPress += new System.Windows.Forms.KeyPressEventHandler(this.dataGridView1_OnKeyPlusPress);
            this.dataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellContentClick);
            this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.Enter += new System.EventHandler(this.dataGridView1_Enter);
            // 
            // bsSalaryCreditDetails
            // 
            this.bsSalaryCreditDetails.DataMember = "FK_spSalaryCredit_Select_spSalaryCreditDetails_Select";
            this.bsSalaryCreditDetails.DataSource = this.bsSalaryCredit;
            // 
            // obneniaNavigator2
            // 
            this.obneniaNavigator2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.obneniaNavigator2.AddNewItem = null;
            this.obneniaNavigator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obneniaNavigator2.AskBeforeSave = true;
            this.obneniaNavigator2.AutoSaveAndInsertNewRowOnLastRow = false;
            this.obneniaNavigator2.AutoSize = false;
            this.obneniaNavigator2.Bindingsrc = this.bsSalaryCreditDetails;
            this.obneniaNavigator2.btnInsertIsClickedNow = false;
            this.obneniaNavigator2.BtnPading = 0;
            this.obneniaNavigator2.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.Image;
            this.obneniaNavigator2.CanUser = canUser2;
            this.obneniaNavigator2.CheckBeforeArticlePermission = false;
            this.obneniaNavigator2.CheckDeleteLastArticle = null;
            this.obneniaNavigator2.CountItemFormat = " از ";
            this.obneniaNavigator2.Dock = System.Windows.Forms.DockStyle.None;
            this.obneniaNavigator2.ds = this.dsSalaryCredit1;
            this.obneniaNavigator2.Editable = false;
            this.obneniaNavigator2.EnableDelete = false;
            this.obneniaNavigator2.EnableEdit = false;
            this.obneniaNavigator2.EnableFirst = false;
            this.obneniaNavigator2.EnableInsert = false;
            this.obneniaNavigator2.EnableLast = false;
            this.obneniaNavigator2.EnableNext = false;
            this.obneniaNavigator2.EnableOnView = false;
            this.obneniaNavigator2.EnablePrevious = false;
            this.obneniaNavigator2.EnablePrint = true;
            this.obneniaNavigator2.EnableRefresh = false;
            this.obneniaNavigator2.EnableSave = false;
            this.obneniaNavigator2.ExportFilePath = null;
            this.obneniaNavigator2.ExportGridView = this.dataGridView1;
            this.obneniaNavigator2.ExportKindFormat = Lib.obneniaNavigator.ExportKind.Excel;
            this.obneniaNavigator2.ExportRadGridView = null;
            this.obneniaNavigator2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator2.GridView = this.dataGridView1;
            this.obneniaNavigator2.GridViewIsReadOnly = false;
            this.obneniaNavigator2.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigator2.LableMessage = "";
            this.obneniaNavigator2.Location = new System.Drawing.Point(501, 664);
            this.obneniaNavigator2.MaintblName = null;
            this.obneniaNavigator2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.obneniaNavigator2.Name = "obneniaNavigator2";
            this.obneniaNavigator2.NotWorkInGrid = false;
            this.obneniaNavigator2.PositionItem = null;
            this.obneniaNavigator2.RecordFarsi = "رکورد";
            this.obneniaNavigator2.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.obneniaNavigator2.SelectPrintKey = null;
            this.obneniaNavigator2.ShowCount = true;
            this.obneniaNavigator2.ShowDelete = true;
            this.obneniaNavigator2.ShowEdit = false;
            this.obneniaNavigator2.ShowInsert = true;
            this.obneniaNavigator2.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.None;
            this.obneniaNavigator2.ShowNavigationButtons = true;
            this.obneniaNavigator2.ShowPrint = false;
            this.obneniaNavigator2.ShowRefresh = false;
            this.obneniaNavigator2.ShowRepeat = false;
            this.obneniaNavigator2.ShowSave = false;
            this.obneniaNavigator2.ShowSearch = false;
            this.obneniaNavigator2.Size = new System.Drawing.Size(586, 28);
            this.obneniaNavigator2.Sort = "";
            this.obneniaNavigator2.State = Lib.obneniaNavigator.NavigatorState.Detail;
            this.obneniaNavigator2.TabIndex = 3;
            this.obneniaNavigator2.Text = "bindingNavigator1";
            this.obneniaNavigator2.BeforeInsert += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator2_BeforeInsert);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.tbSum);
            this.panel1.Controls.Add(this.label1);
            this.panel1.Controls.Add(this.obneniaNavigator2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Controls.Add(this.dataGridView1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel1.Location = new System.Drawing.Point(3, 38);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1090, 699);
            this.panel1.TabIndex = 0;
            // 
            // tbSum
            // 
            this.tbSum.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.tbSum.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bsSalaryCredit, "xSumPrice", true));
            this.tbSum.IsBenefitPrice = false;
            this.tbSum.IsBuyPrice = false;
            this.tbSum.Location = new System.Drawing.Point(9, 667);
            this.tbSum.MaxLength = 23;
            this.tbSum.Name = "tbSum";
            this.tbSum.Price = "0";
            this.tbSum.ReadOnly = true;
            this.tbSum.Size = new System.Drawing.Size(142, 28);
            this.tbSum.TabIndex = 4;
            this.tbSum.Tag = "B";
            this.tbSum.Text = "0";
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label1.Location = new System.Drawing.Point(157, 670);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 21);
            this.label1.TabIndex = 11;
            this.label1.Text = "جمع:";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.btnExcelImport);
            this.groupBox1.Controls.Add(this.xMonthTextBox);
            this.groupBox1.Controls.Add(this.xYearTextBox);
            this.groupBox1.Controls.Add(this.tbComments);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.btnInsert);
            this.groupBox1.Controls.Add(this.label21);
            this.groupBox1.Controls.Add(this.tbArticleNo);
            this.groupBox1.Controls.Add(this.lbArticleNo);
            this.groupBox1.Controls.Add(this.tbDate);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(1084, 125);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // btnExcelImport
            // 
            this.btnExcelImport.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnExcelImport.Image = global::Salary.Properties.Resources.Excel;
            this.btnExcelImport.Location = new System.Drawing.Point(102, 18);
            this.btnExcelImport.Name = "btnExcelImport";
            this.btnExcelImport.Size = new System.Drawing.Size(90, 65);
            this.btnExcelImport.TabIndex = 1000000113;
            this.btnExcelImport.Text = "درج از فایل Excel";
            this.btnExcelImport.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.btnExcelImport.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.toolTip1.SetToolTip(this.btnExcelImport, "درج اطلاعات خروجی از دستگاه حضور و غیاب");
            this.btnExcelImport.UseVisualStyleBackColor = true;
            this.btnExcelImport.Click += new System.EventHandler(this.btnExcelImport_Click);
            // 
            // xMonthTextBox
            // 
            this.xMonthTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xMonthTextBox.AutoDropDown = false;
            this.xMonthTextBox.BackColor = System.Drawing.SystemColors.Window;
            this.xMonthTextBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsSalaryCredit, "xMonth", true));
            this.xMonthTextBox.DataSource = this.bsMonth;
            this.xMonthTextBox.DisplayMember = "xTitle";
            this.xMonthTextBox.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.xMonthTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
            this.xMonthTextBox.IntegralHeight = false;
            this.xMonthTextBox.Location = new System.Drawing.Point(869, 48);
            this.xMonthTextBox.MaxLength = 23;
            this.xMonthTextBox.Name = "xMonthTextBox";
            this.xMonthTextBox.ReadOnly = false;
            this.xMonthTextBox.Size = new System.Drawing.Size(96, 28);
            this.xMonthTextBox.TabIndex = 1000000112;
            this.xMonthTextBox.ValueMember = "xIntValue";
            this.xMonthTextBox.WithEmptyRow = false;
            this.xMonthTextBox.SelectedIndexChanged += new System.EventHandler(this.xMonthTextBox_SelectedIndexChanged);
            // 
            // bsMonth
            // 
            this.bsMonth.DataMember = "_SearchTitle_Select";
            this.bsMonth.DataSource = this.dsSalaryCredit1;
            // 
            // xYearTextBox
            // 
            this.xYearTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xYearTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsSalaryCredit, "xYear", true));
            this.xYearTextBox.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.xYearTextBox.Location = new System.Drawing.Point(801, 49);
            this.xYearTextBox.MaxLength = 23;
            this.xYearTextBox.Name = "xYearTextBox";
            this.xYearTextBox.ReadOnly = true;
            this.xYearTextBox.Size = new System.Drawing.Size(67, 28);
            this.xYearTextBox.TabIndex = 1000000111;
            this.xYearTextBox.Text = "0";
            // 
            // tbComments
            // 
            this.tbComments.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsSalaryCredit, "xDescription", true));
            this.tbComments.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbComments.ForeColor = System.Drawing.Color.Black;
            this.tbComments.Location = new System.Drawing.Point(506, 85);
            this.tbComments.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbComments.Name = "tbComments";
            this.tbComments.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.tbComments.Size = new System.Drawing.Size(459, 28);
            this.tbComments.TabIndex = 1000000109;
            this.tbComments.Tag = "Enter";
            // 
            // label15
            // 
            this.label15.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label15.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label15.Location = new System.Drawing.Point(1022, 87);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(55, 23);
            this.label15.TabIndex = 1000000110;
            this.label15.Text = "شرح:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnInsert
            // 
            this.btnInsert.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnInsert.Image = ((System.Drawing.Image)(resources.GetObject("btnInsert.Image")));
            this.btnInsert.Location = new System.Drawing.Point(6, 18);
            this.btnInsert.Name = "btnInsert";
            this.btnInsert.Size = new System.Drawing.Size(90, 65);
            this.btnInsert.TabIndex = 1;
            this.btnInsert.Text = "افزودن همه افراد";
            this.btnInsert.TextImageRelation = System.Windows.Forms.TextImageRelation.TextAboveImage;
            this.btnInsert.UseVisualStyleBackColor = true;
            this.btnInsert.Click += new System.EventHandler(this.btnInsert_Click);
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label21.Location = new System.Drawing.Point(956, 48);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(121, 32);
            this.label21.TabIndex = 1000000013;
            this.label21.Text = "ماه:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbArticleNo
            // 
            this.tbArticleNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbArticleNo.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsSalaryCredit, "xDocNo", true));
            this.tbArticleNo.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbArticleNo.ForeColor = System.Drawing.Color.Black;
            this.tbArticleNo.Location = new System.Drawing.Point(674, 18);
            this.tbArticleNo.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbArticleNo.Name = "tbArticleNo";
            this.tbArticleNo.ReadOnly = true;
            this.tbArticleNo.Size = new System.Drawing.Size(102, 28);
            this.tbArticleNo.TabIndex = 1000000010;
            // 
            // lbArticleNo
            // 
            this.lbArticleNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbArticleNo.Font = new System.Drawing.Font("B Yekan", 10F);
            this.lbArticleNo.Location = new System.Drawing.Point(741, 18);
            this.lbArticleNo.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbArticleNo.Name = "lbArticleNo";
            this.lbArticleNo.Size = new System.Drawing.Size(84, 25);
            this.lbArticleNo.TabIndex = 1000000011;
            this.lbArticleNo.Text = "مدرک:";
            this.lbArticleNo.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDate
            // 
            this.tbDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDate.DataBindings.Add(new System.Windows.Forms.Binding("Date", this.bsSalaryCredit, "xDate", true));
            this.tbDate.Date = "0000/01/01";
            this.tbDate.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbDate.ForeColor = System.Drawing.Color.White;
            this.tbDate.Location = new System.Drawing.Point(858, 15);
            this.tbDate.Name = "tbDate";
            this.tbDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbDate.Size = new System.Drawing.Size(107, 28);
            this.tbDate.TabIndex = 0;
            this.tbDate.Tag = 9999;
            this.tbDate.Text = "0000/01/01";
            this.tbDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label7.Location = new System.Drawing.Point(1036, 18);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(41, 21);
            this.label7.TabIndex = 6;
            this.label7.Text = "تاریخ:";
            // 
            // obneniaDateTextbox1
            // 
            this.obneniaDateTextbox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.obneniaDateTextbox1.DataBindings.Add(new System.Windows.Forms.Binding("Date", this.bsSalaryCredit, "xBirthDate", true));
            this.obneniaDateTextbox1.Date = "0000/01/01";
            this.obneniaDateTextbox1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaDateTextbox1.ForeColor = System.Drawing.Color.White;
            this.obneniaDateTextbox1.Location = new System.Drawing.Point(435, 99);
            this.obneniaDateTextbox1.Name = "obneniaDateTextbox1";
            this.obneniaDateTextbox1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.obneniaDateTextbox1.Size = new System.Drawing.Size(154, 24);
            this.obneniaDateTextbox1.TabIndex = 9;
            this.obneniaDateTextbox1.Tag = 9999;
            this.obneniaDateTextbox1.Text = "0000/01/01";
            this.obneniaDateTextbox1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // bsPerson
            // 
            this.bsPerson.DataMember = "tPersonAccount";
            this.bsPerson.DataSource = this.dsSalaryCredit1;
            // 
            // spSalaryCredit_SelectTableAdapter
            // 
            this.spSalaryCredit_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // spSalaryCreditDetails_SelectTableAdapter
            // 
            this.spSalaryCreditDetails_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // tPersonAccountTableAdapter
            // 
            this.tPersonAccountTableAdapter.ClearBeforeFill = true;
            // 
            // spCode_ComboSimpleTableAdapter
            // 
            this.spCode_ComboSimpleTableAdapter.ClearBeforeFill = true;
            // 
            // bsCode
            // 
            this.bsCode.DataMember = "spCode_ComboSimple";
            this.bsCode.DataSource = this.dsSalaryCredit1;
            // 
            // bindingSource1
            // 
            this.bindingSource1.DataMember = "_SearchTitle_Select";
            this.bindingSource1.DataSource = this.dsSalaryCredit1;
            // 
            // _SearchTitle_SelectTableAdapter1
            // 
            this._SearchTitle_SelectTableAdapter1.ClearBeforeFill = true;
            // 
            // spSalaryLeaveDaysReportTableAdapter
            // 
            this.spSalaryLeaveDaysReportTableAdapter.ClearBeforeFill = true;
            // 
            // bindingSource2
            // 
            this.bindingSource2.DataMember = "vShowPersons";
            this.bindingSource2.DataSource = this.dsSalaryCredit1;
            // 
            // vShowPersonsTableAdapter
            // 
            this.vShowPersonsTableAdapter.ClearBeforeFill = true;
            // 
            // xRow
            // 
            this.xRow.DataPropertyName = "xRow";
            this.xRow.HeaderText = "ردیف";
            this.xRow.Name = "xRow";
            this.xRow.ReadOnly = true;
            this.xRow.Width = 40;
            // 
            // xCodeDataGridViewTextBoxColumn1
            // 
            this.xCodeDataGridViewTextBoxColumn1.AllowLeftEmpty = false;
            this.xCodeDataGridViewTextBoxColumn1.ButtonText = "";
            this.xCodeDataGridViewTextBoxColumn1.ButtonWidth = 0;
            this.xCodeDataGridViewTextBoxColumn1.CellKeyPress = Components.CMP.CellKeyPress.NO;
            this.xCodeDataGridViewTextBoxColumn1.DataPropertyName = "xCode";
            this.xCodeDataGridViewTextBoxColumn1.HeaderText = "کد";
            this.xCodeDataGridViewTextBoxColumn1.Name = "xCodeDataGridViewTextBoxColumn1";
            this.xCodeDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xPersonelNo
            // 
            this.xPersonelNo.DataPropertyName = "xPersonelNo";
            this.xPersonelNo.HeaderText = "شماره پرسنلی";
            this.xPersonelNo.Name = "xPersonelNo";
            this.xPersonelNo.Width = 70;
            // 
            // xCodeNameDataGridViewTextBoxColumn
            // 
            this.xCodeNameDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.NO;
            this.xCodeNameDataGridViewTextBoxColumn.DataPropertyName = "xCode_Name";
            this.xCodeNameDataGridViewTextBoxColumn.HeaderText = "نام حساب";
            this.xCodeNameDataGridViewTextBoxColumn.Name = "xCodeNameDataGridViewTextBoxColumn";
            this.xCodeNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xSalaryBasePrice
            // 
            this.xSalaryBasePrice.CellKeyPress = Components.CMP.CellKeyPress.NO;
            this.xSalaryBasePrice.DataPropertyName = "xSalaryBasePrice";
            this.xSalaryBasePrice.HeaderText = "حقوق پایه";
            this.xSalaryBasePrice.Name = "xSalaryBasePrice";
            this.xSalaryBasePrice.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xSalaryBasePrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xSalaryBasePrice.UseStarCaracter = false;
            // 
            // xSalaryDayPrice
            // 
            this.xSalaryDayPrice.CellKeyPress = Components.CMP.CellKeyPress.NO;
            this.xSalaryDayPrice.DataPropertyName = "xSalaryDayPrice";
            this.xSalaryDayPrice.HeaderText = "حقوق روزانه";
            this.xSalaryDayPrice.Name = "xSalaryDayPrice";
            this.xSalaryDayPrice.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xSalaryDayPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xSalaryDayPrice.UseStarCaracter = false;
            // 
            // xActivityDays
            // 
            this.xActivityDays.DataPropertyName = "xActivityDays";
            this.xActivityDays.HeaderText = "کارکرد (روز)";
            this.xActivityDays.Name = "xActivityDays";
            this.xActivityDays.Width = 60;
            // 
            // xAddHoure
            // 
            this.xAddHoure.DataPropertyName = "xAddHoure";
            this.xAddHoure.HeaderText = "ساعت";
            this.xAddHoure.Name = "xAddHoure";
            this.xAddHoure.Width = 60;
            // 
            // xAddPrice
            // 
            this.xAddPrice.CellKeyPress = Components.CMP.CellKeyPress.NO;
            this.xAddPrice.DataPropertyName = "xAddPrice";
            this.xAddPrice.HeaderText = "مبلغ";
            this.xAddPrice.Name = "xAddPrice";
            this.xAddPrice.UseStarCaracter = false;
            // 
            // xLeaveDays
            // 
            this.xLeaveDays.DataPropertyName = "xLeaveDays";
            this.xLeaveDays.HeaderText = "روز";
            this.xLeaveDays.Name = "xLeaveDays";
            this.xLeaveDays.Width = 80;
            // 
            // xLeaveHour
            // 
            this.xLeaveHour.DataPropertyName = "xLeaveHour";
            this.xLeaveHour.HeaderText = "ساعت";
            this.xLeaveHour.Name = "xLeaveHour";
            this.xLeaveHour.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            // 
            // xAbsentDays
            // 
            this.xAbsentDays.DataPropertyName = "xAbsentDays";
            this.xAbsentDays.HeaderText = "غیبت (روز)";
            this.xAbsentDays.Name = "xAbsentDays";
            this.xAbsentDays.Width = 80;
            // 
            // xEntryDelay
            // 
            this.xEntryDelay.DataPropertyName = "xEntryDelay";
            this.xEntryDelay.HeaderText = "تاخیر ورود";
            this.xEntryDelay.Name = "xEntryDelay";
            this.xEntryDelay.Width = 50;
            // 
            // xLeavingSooner
            // 
            this.xLeavingSooner.DataPropertyName = "xLeavingSooner";
            this.xLeavingSooner.HeaderText = "تعجیل خروج";
            this.xLeavingSooner.Name = "xLeavingSooner";
            this.xLeavingSooner.Width = 50;
            // 
            // xLateFine
            // 
            this.xLateFine.CellKeyPress = Components.CMP.CellKeyPress.NO;
            this.xLateFine.DataPropertyName = "xLateFine";
            this.xLateFine.HeaderText = "جریمه";
            this.xLateFine.Name = "xLateFine";
            this.xLateFine.UseStarCaracter = false;
            // 
            // xInsurancePrice
            // 
            this.xInsurancePrice.CellKeyPress = Components.CMP.CellKeyPress.NO;
            this.xInsurancePrice.DataPropertyName = "xInsurancePrice";
            this.xInsurancePrice.HeaderText = "کسر";
            this.xInsurancePrice.Name = "xInsurancePrice";
            this.xInsurancePrice.UseStarCaracter = false;
            this.xInsurancePrice.Width = 80;
            // 
            // xLeaderPrice
            // 
            this.xLeaderPrice.CellKeyPress = Components.CMP.CellKeyPress.NO;
            this.xLeaderPrice.DataPropertyName = "xLeaderPrice";
            this.xLeaderPrice.HeaderText = "اضافه";
            this.xLeaderPrice.Name = "xLeaderPrice";
            this.xLeaderPrice.UseStarCaracter = false;
            this.xLeaderPrice.Width = 80;
            // 
            // xRewardPrice
            // 
            this.xRewardPrice.CellKeyPress = Components.CMP.CellKeyPress.NO;
            this.xRewardPrice.DataPropertyName = "xRewardPrice";
            this.xRewardPrice.HeaderText = "پاداش";
            this.xRewardPrice.Name = "xRewardPrice";
            this.xRewardPrice.UseStarCaracter = false;
            // 
            // xIncPrice
            // 
            this.xIncPrice.CellKeyPress = Components.CMP.CellKeyPress.NO;
            this.xIncPrice.DataPropertyName = "xIncPrice";
            this.xIncPrice.HeaderText = "اضافات";
            this.xIncPrice.Name = "xIncPrice";
            this.xIncPrice.UseStarCaracter = false;
            this.xIncPrice.Width = 80;
            // 
            // xOtherDecrementPrice
            // 
            this.xOtherDecrementPrice.CellKeyPress = Components.CMP.CellKeyPress.NO;
            this.xOtherDecrementPrice.DataPropertyName = "xOtherDecrementPrice";
            this.xOtherDecrementPrice.HeaderText = "کسورات";
            this.xOtherDecrementPrice.Name = "xOtherDecrementPrice";
            this.xOtherDecrementPrice.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xOtherDecrementPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xOtherDecrementPrice.UseStarCaracter = false;
            this.xOtherDecrementPrice.Width = 80;
            // 
            // xCreditPrice
            // 
            this.xCreditPrice.CellKeyPress = Components.CMP.CellKeyPress.NO;
            this.xCreditPrice.DataPropertyName = "xCreditPrice";
            this.xCreditPrice.HeaderText = "مبلغ حقوق";
            this.xCreditPrice.Name = "xCreditPrice";
            this.xCreditPrice.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xCreditPrice.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xCreditPrice.UseStarCaracter = false;
            this.xCreditPrice.Width = 140;
            // 
            // PtinPrint
            // 
            this.PtinPrint.HeaderText = "چاپ فیش";
            this.PtinPrint.Name = "PtinPrint";
            this.PtinPrint.ReadOnly = true;
            // 
            // frmSalaryCredit
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CheckSecurity = false;
            this.ClientSize = new System.Drawing.Size(1096, 740);
            this.Controls.Add(this.tableLayoutPanel1);
            this.HasRowInGrid = true;
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmSalaryCredit";
            this.Navigator = this.obneniaNavigator1;
            this.Tag = "frmSalaryCredit";
            this.Text = "محاسبه حقوق پرسنل";
            this.Load += new System.EventHandler(this.frmUser_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalaryCredit)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalaryCredit1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalaryCreditDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator2)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource2)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private System.Windows.Forms.BindingSource bsSalaryCredit;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label7;
        private Components.obneniaDateTextbox tbDate;
        private Components.obneniaDateTextbox obneniaDateTextbox1;
        private Lib.obneniaNavigator obneniaNavigator1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Components.DataGridViewMrg dataGridView1;
        private Lib.obneniaNavigator obneniaNavigator2;
        private System.Windows.Forms.Button btnInsert;
        private Components.CalvezaPrice tbSum;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.BindingSource bsPerson;
        private System.Windows.Forms.BindingSource bsSalaryCreditDetails;
        private dsSalaryCredit dsSalaryCredit1;
        private Salary.dsSalaryCreditTableAdapters.spSalaryCredit_SelectTableAdapter spSalaryCredit_SelectTableAdapter;
        private Salary.dsSalaryCreditTableAdapters.spSalaryCreditDetails_SelectTableAdapter spSalaryCreditDetails_SelectTableAdapter;
        private System.Windows.Forms.TextBox tbArticleNo;
        private System.Windows.Forms.Label lbArticleNo;
        private System.Windows.Forms.Label label21;
        private Salary.dsSalaryCreditTableAdapters.tPersonAccountTableAdapter tPersonAccountTableAdapter;
        private System.Windows.Forms.TextBox tbComments;
        private System.Windows.Forms.Label label15;
        private Salary.dsSalaryCreditTableAdapters.spCode_ComboSimpleTableAdapter spCode_ComboSimpleTableAdapter;
        private System.Windows.Forms.BindingSource bsCode;
        private Components.obneniaComboBox xMonthTextBox;
        private System.Windows.Forms.TextBox xYearTextBox;
        private System.Windows.Forms.BindingSource bsMonth;
        private System.Windows.Forms.BindingSource bindingSource1;
        private Salary.dsSalaryCreditTableAdapters._SearchTitle_SelectTableAdapter _SearchTitle_SelectTableAdapter1;
        private Salary.dsSalaryCreditTableAdapters.spSalaryLeaveDaysReportTableAdapter spSalaryLeaveDaysReportTableAdapter;
        private System.Windows.Forms.Button btnExcelImport;
        private System.Windows.Forms.BindingSource bindingSource2;
        private Salary.dsSalaryCreditTableAdapters.vShowPersonsTableAdapter vShowPersonsTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn xRow;
        private Components.obneniaDataGridViewTextAndButtonColumn xCodeDataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn xPersonelNo;
        private Components.obneniaDataGridViewTextBoxColumn xCodeNameDataGridViewTextBoxColumn;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xSalaryBasePrice;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xSalaryDayPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn xActivityDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn xAddHoure;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xAddPrice;
        private System.Windows.Forms.DataGridViewTextBoxColumn xLeaveDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn xLeaveHour;
        private System.Windows.Forms.DataGridViewTextBoxColumn xAbsentDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn xEntryDelay;
        private System.Windows.Forms.DataGridViewTextBoxColumn xLeavingSooner;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xLateFine;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xInsurancePrice;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xLeaderPrice;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xRewardPrice;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xIncPrice;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xOtherDecrementPrice;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xCreditPrice;
        private System.Windows.Forms.DataGridViewButtonColumn PtinPrint;
    }
}
