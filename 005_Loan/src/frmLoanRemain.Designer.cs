namespace Loan
{
    partial class frmLoanRemain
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoanRemain));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.btnOk = new System.Windows.Forms.Button();
            this.btnCancel = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbCountSelected = new Components.CalvezaPrice();
            this.tbSelectedPrice = new Components.CalvezaPrice();
            this.label1 = new System.Windows.Forms.Label();
            this.sqldaMatterBook = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand = new System.Data.SqlClient.SqlCommand();
            this.obneniaNavigator1 = new Lib.obneniaNavigator();
            this.bsBookCode = new System.Windows.Forms.BindingSource(this.components);
            this.dsSelectLoanRemain1 = new Loan.dsSelectLoanRemain();
            this.obneniaDataGridView1 = new Components.obneniaDataGridView();
            this.xLoanDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xLoanCodeDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xCodeDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xPaymentAccount = new Components.obneniaDataGridViewTextBoxColumn();
            this.xFullNameDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.dataGridViewTextBoxColumn1 = new Components.obneniaDataGridViewTextBoxColumn();
            this.xDateDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xCountReceiptDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xCountRemainDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xCountDelayDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xPayedPriceDataGridViewTextBoxColumn = new Components.obneniaDataGridViewPriceTextBoxColumn();
            this.xPriceRemainDataGridViewTextBoxColumn = new Components.obneniaDataGridViewPriceTextBoxColumn();
            this.xFirstDateDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.filterView1 = new Lib.obneniaFilterViewPro();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbTotalPrice = new Components.CalvezaPrice();
            this.tbCount = new Components.CalvezaPrice();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.rbAll = new System.Windows.Forms.RadioButton();
            this.rbMustPey = new System.Windows.Forms.RadioButton();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsBookCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSelectLoanRemain1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaDataGridView1)).BeginInit();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = "dbo.spChequeJointDate";
            this.sqlCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xType", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xJointDate", System.Data.SqlDbType.NVarChar, 50)});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.;Initial Catalog=_FamilyLoanNew;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // btnOk
            // 
            this.btnOk.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnOk.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnOk.Location = new System.Drawing.Point(86, 453);
            this.btnOk.Name = "btnOk";
            this.btnOk.Size = new System.Drawing.Size(75, 29);
            this.btnOk.TabIndex = 999999997;
            this.btnOk.Text = "تاييد";
            this.btnOk.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnOk.Click += new System.EventHandler(this.btnOk_Click);
            // 
            // btnCancel
            // 
            this.btnCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.btnCancel.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnCancel.Location = new System.Drawing.Point(2, 453);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new System.Drawing.Size(75, 29);
            this.btnCancel.TabIndex = 999999998;
            this.btnCancel.Text = "لغو";
            this.btnCancel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnCancel.Click += new System.EventHandler(this.btnCancel_Click);
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(183, 14);
            this.label6.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(43, 26);
            this.label6.TabIndex = 1000010;
            this.label6.Text = "مبلغ:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.tbCountSelected);
            this.groupBox2.Controls.Add(this.tbSelectedPrice);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Location = new System.Drawing.Point(67, 340);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(10, 10);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "انتخابي";
            // 
            // tbCountSelected
            // 
            this.tbCountSelected.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCountSelected.Location = new System.Drawing.Point(-111, 17);
            this.tbCountSelected.MaxLength = 23;
            this.tbCountSelected.Name = "tbCountSelected";
            this.tbCountSelected.Price = "";
            this.tbCountSelected.ReadOnly = true;
            this.tbCountSelected.Size = new System.Drawing.Size(60, 23);
            this.tbCountSelected.TabIndex = 1000013;
            // 
            // tbSelectedPrice
            // 
            this.tbSelectedPrice.Location = new System.Drawing.Point(15, 15);
            this.tbSelectedPrice.MaxLength = 23;
            this.tbSelectedPrice.Name = "tbSelectedPrice";
            this.tbSelectedPrice.Price = "";
            this.tbSelectedPrice.ReadOnly = true;
            this.tbSelectedPrice.Size = new System.Drawing.Size(164, 23);
            this.tbSelectedPrice.TabIndex = 1000012;
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label1.Location = new System.Drawing.Point(-46, 19);
            this.label1.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(48, 21);
            this.label1.TabIndex = 1000011;
            this.label1.Text = "تعداد:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // sqldaMatterBook
            // 
            this.sqldaMatterBook.SelectCommand = this.sqlSelectCommand;
            this.sqldaMatterBook.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spGetLoanRemainList", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("xLoan_", "xLoan_"),
                        new System.Data.Common.DataColumnMapping("xNo", "xNo"),
                        new System.Data.Common.DataColumnMapping("xDate", "xDate"),
                        new System.Data.Common.DataColumnMapping("xFullName", "xFullName"),
                        new System.Data.Common.DataColumnMapping("xCode", "xCode"),
                        new System.Data.Common.DataColumnMapping("xPaymentAccount", "xPaymentAccount"),
                        new System.Data.Common.DataColumnMapping("xCountReceipt", "xCountReceipt"),
                        new System.Data.Common.DataColumnMapping("xCountRemain", "xCountRemain"),
                        new System.Data.Common.DataColumnMapping("xCountDelay", "xCountDelay"),
                        new System.Data.Common.DataColumnMapping("xPayedPrice", "xPayedPrice"),
                        new System.Data.Common.DataColumnMapping("xPriceRemain", "xPriceRemain"),
                        new System.Data.Common.DataColumnMapping("xLoanCode_", "xLoanCode_"),
                        new System.Data.Common.DataColumnMapping("xFirstDate", "xFirstDate"),
                        new System.Data.Common.DataColumnMapping("xPayment", "xPayment")})});
            // 
            // sqlSelectCommand
            // 
            this.sqlSelectCommand.CommandText = "dbo.spGetLoanRemainList";
            this.sqlSelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand.Connection = this.sqlConnection1;
            this.sqlSelectCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xUsanceDate", System.Data.SqlDbType.Char, 10)});
            // 
            // obneniaNavigator1
            // 
            this.obneniaNavigator1.Bindingsrc = this.bsBookCode;
            this.obneniaNavigator1.BtnPading = 0;
            this.obneniaNavigator1.ButtonsDisplayStyle = default(Lib.obneniaNavigator.NavigatorDisplayStyle);
            this.obneniaNavigator1.CanUser = canUser1;
            this.obneniaNavigator1.ds = this.dsSelectLoanRemain1;
            this.obneniaNavigator1.Editable = false;
            this.obneniaNavigator1.EnableDelete = false;
            this.obneniaNavigator1.EnableFirst = false;
            this.obneniaNavigator1.EnableInsert = false;
            this.obneniaNavigator1.EnableLast = false;
            this.obneniaNavigator1.EnableNext = false;
            this.obneniaNavigator1.EnableOnView = false;
            this.obneniaNavigator1.EnablePrevious = false;
            this.obneniaNavigator1.EnablePrint = false;
            this.obneniaNavigator1.EnableRefresh = false;
            this.obneniaNavigator1.EnableSave = false;
            this.obneniaNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator1.GridView = this.obneniaDataGridView1;
            this.obneniaNavigator1.LableMessage = "";
            this.obneniaNavigator1.Location = new System.Drawing.Point(171, 85);
            this.obneniaNavigator1.Margin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator1.Name = "obneniaNavigator1";
            this.obneniaNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.obneniaNavigator1.ShowDelete = false;
            this.obneniaNavigator1.ShowEdit = false;
            this.obneniaNavigator1.ShowInsert = false;
            this.obneniaNavigator1.ShowPrint = true;
            this.obneniaNavigator1.ShowRefresh = false;
            this.obneniaNavigator1.ShowSave = false;
            this.obneniaNavigator1.ShowSearch = true;
            this.obneniaNavigator1.Size = new System.Drawing.Size(438, 27);
            this.obneniaNavigator1.Sort = "";
            this.obneniaNavigator1.State = Lib.obneniaNavigator.NavigatorState.View;
            this.obneniaNavigator1.TabIndex = 1000008;
            this.obneniaNavigator1.TabStop = false;
            // 
            // bsBookCode
            // 
            this.bsBookCode.DataMember = "spGetLoanRemainList";
            this.bsBookCode.DataSource = this.dsSelectLoanRemain1;
            // 
            // dsSelectLoanRemain1
            // 
            this.dsSelectLoanRemain1.DataSetName = "dsSelectLoanRemain";
            this.dsSelectLoanRemain1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // obneniaDataGridView1
            // 
            this.obneniaDataGridView1.AllowUserToAddRows = false;
            this.obneniaDataGridView1.AllowUserToDeleteRows = false;
            this.obneniaDataGridView1.AllowUserToOrderColumns = true;
            this.obneniaDataGridView1.AllowUserToResizeRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Info;
            this.obneniaDataGridView1.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.obneniaDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obneniaDataGridView1.AutoGenerateColumns = false;
            this.obneniaDataGridView1.AutoSizeColumnsMode = System.Windows.Forms.DataGridViewAutoSizeColumnsMode.AllCells;
            this.obneniaDataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.obneniaDataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xLoanDataGridViewTextBoxColumn,
            this.xLoanCodeDataGridViewTextBoxColumn,
            this.xCodeDataGridViewTextBoxColumn,
            this.xPaymentAccount,
            this.xFullNameDataGridViewTextBoxColumn,
            this.dataGridViewTextBoxColumn1,
            this.xDateDataGridViewTextBoxColumn,
            this.xCountReceiptDataGridViewTextBoxColumn,
            this.xCountRemainDataGridViewTextBoxColumn,
            this.xCountDelayDataGridViewTextBoxColumn,
            this.xPayedPriceDataGridViewTextBoxColumn,
            this.xPriceRemainDataGridViewTextBoxColumn,
            this.xFirstDateDataGridViewTextBoxColumn});
            this.obneniaDataGridView1.DataSource = this.bsBookCode;
            this.obneniaDataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.obneniaDataGridView1.Location = new System.Drawing.Point(12, 41);
            this.obneniaDataGridView1.Name = "obneniaDataGridView1";
            this.obneniaDataGridView1.NextControl = null;
            this.obneniaDataGridView1.PerControl = null;
            this.obneniaDataGridView1.ReadOnly = true;
            this.obneniaDataGridView1.RowHeadersWidth = 40;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.obneniaDataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.obneniaDataGridView1.RowTemplate.Height = 26;
            this.obneniaDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.obneniaDataGridView1.Size = new System.Drawing.Size(700, 344);
            this.obneniaDataGridView1.TabIndex = 999999995;
            this.obneniaDataGridView1.KeyDown += new System.Windows.Forms.KeyEventHandler(this.obneniaDataGridView1_KeyDown);
            this.obneniaDataGridView1.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.obneniaDataGridView1_CellContentClick);
            // 
            // xLoanDataGridViewTextBoxColumn
            // 
            this.xLoanDataGridViewTextBoxColumn.CellKeyPress = default(Components.CMP.CellKeyPress);
            this.xLoanDataGridViewTextBoxColumn.DataPropertyName = "xLoan_";
            this.xLoanDataGridViewTextBoxColumn.HeaderText = "xLoan_";
            this.xLoanDataGridViewTextBoxColumn.Name = "xLoanDataGridViewTextBoxColumn";
            this.xLoanDataGridViewTextBoxColumn.ReadOnly = true;
            this.xLoanDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xLoanDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xLoanDataGridViewTextBoxColumn.Width = 73;
            // 
            // xLoanCodeDataGridViewTextBoxColumn
            // 
            this.xLoanCodeDataGridViewTextBoxColumn.CellKeyPress = default(Components.CMP.CellKeyPress);
            this.xLoanCodeDataGridViewTextBoxColumn.DataPropertyName = "xLoanCode_";
            this.xLoanCodeDataGridViewTextBoxColumn.HeaderText = "xLoanCode_";
            this.xLoanCodeDataGridViewTextBoxColumn.Name = "xLoanCodeDataGridViewTextBoxColumn";
            this.xLoanCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.xLoanCodeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xLoanCodeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xLoanCodeDataGridViewTextBoxColumn.Width = 109;
            // 
            // xCodeDataGridViewTextBoxColumn
            // 
            this.xCodeDataGridViewTextBoxColumn.CellKeyPress = default(Components.CMP.CellKeyPress);
            this.xCodeDataGridViewTextBoxColumn.DataPropertyName = "xCode";
            this.xCodeDataGridViewTextBoxColumn.HeaderText = "xCode";
            this.xCodeDataGridViewTextBoxColumn.Name = "xCodeDataGridViewTextBoxColumn";
            this.xCodeDataGridViewTextBoxColumn.ReadOnly = true;
            this.xCodeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xCodeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xCodeDataGridViewTextBoxColumn.Width = 75;
            // 
            // xPaymentAccount
            // 
            this.xPaymentAccount.CellKeyPress = default(Components.CMP.CellKeyPress);
            this.xPaymentAccount.DataPropertyName = "xPaymentAccount";
            this.xPaymentAccount.HeaderText = "xPaymentAccount";
            this.xPaymentAccount.Name = "xPaymentAccount";
            this.xPaymentAccount.ReadOnly = true;
            this.xPaymentAccount.Width = 114;
            // 
            // xFullNameDataGridViewTextBoxColumn
            // 
            this.xFullNameDataGridViewTextBoxColumn.CellKeyPress = default(Components.CMP.CellKeyPress);
            this.xFullNameDataGridViewTextBoxColumn.DataPropertyName = "xFullName";
            this.xFullNameDataGridViewTextBoxColumn.HeaderText = "xFullName";
            this.xFullNameDataGridViewTextBoxColumn.Name = "xFullNameDataGridViewTextBoxColumn";
            this.xFullNameDataGridViewTextBoxColumn.ReadOnly = true;
            this.xFullNameDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xFullNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xFullNameDataGridViewTextBoxColumn.Width = 92;
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.CellKeyPress = default(Components.CMP.CellKeyPress);
            this.dataGridViewTextBoxColumn1.DataPropertyName = "xNo";
            this.dataGridViewTextBoxColumn1.HeaderText = "xNo";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.dataGridViewTextBoxColumn1.Width = 54;
            // 
            // xDateDataGridViewTextBoxColumn
            // 
            this.xDateDataGridViewTextBoxColumn.CellKeyPress = default(Components.CMP.CellKeyPress);
            this.xDateDataGridViewTextBoxColumn.DataPropertyName = "xDate";
            this.xDateDataGridViewTextBoxColumn.HeaderText = "xDate";
            this.xDateDataGridViewTextBoxColumn.Name = "xDateDataGridViewTextBoxColumn";
            this.xDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.xDateDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xDateDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xDateDataGridViewTextBoxColumn.Width = 65;
            // 
            // xCountReceiptDataGridViewTextBoxColumn
            // 
            this.xCountReceiptDataGridViewTextBoxColumn.CellKeyPress = default(Components.CMP.CellKeyPress);
            this.xCountReceiptDataGridViewTextBoxColumn.DataPropertyName = "xCountReceipt";
            this.xCountReceiptDataGridViewTextBoxColumn.HeaderText = "xCountReceipt";
            this.xCountReceiptDataGridViewTextBoxColumn.Name = "xCountReceiptDataGridViewTextBoxColumn";
            this.xCountReceiptDataGridViewTextBoxColumn.ReadOnly = true;
            this.xCountReceiptDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xCountReceiptDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xCountReceiptDataGridViewTextBoxColumn.Width = 114;
            // 
            // xCountRemainDataGridViewTextBoxColumn
            // 
            this.xCountRemainDataGridViewTextBoxColumn.CellKeyPress = default(Components.CMP.CellKeyPress);
            this.xCountRemainDataGridViewTextBoxColumn.DataPropertyName = "xCountRemain";
            this.xCountRemainDataGridViewTextBoxColumn.HeaderText = "xCountRemain";
            this.xCountRemainDataGridViewTextBoxColumn.Name = "xCountRemainDataGridViewTextBoxColumn";
            this.xCountRemainDataGridViewTextBoxColumn.ReadOnly = true;
            this.xCountRemainDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xCountRemainDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xCountRemainDataGridViewTextBoxColumn.Width = 115;
            // 
            // xCountDelayDataGridViewTextBoxColumn
            // 
            this.xCountDelayDataGridViewTextBoxColumn.CellKeyPress = default(Components.CMP.CellKeyPress);
            this.xCountDelayDataGridViewTextBoxColumn.DataPropertyName = "xCountDelay";
            this.xCountDelayDataGridViewTextBoxColumn.HeaderText = "xCountDelay";
            this.xCountDelayDataGridViewTextBoxColumn.Name = "xCountDelayDataGridViewTextBoxColumn";
            this.xCountDelayDataGridViewTextBoxColumn.ReadOnly = true;
            this.xCountDelayDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xCountDelayDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xCountDelayDataGridViewTextBoxColumn.Width = 103;
            // 
            // xPayedPriceDataGridViewTextBoxColumn
            // 
            this.xPayedPriceDataGridViewTextBoxColumn.CellKeyPress = default(Components.CMP.CellKeyPress);
            this.xPayedPriceDataGridViewTextBoxColumn.DataPropertyName = "xPayedPrice";
            this.xPayedPriceDataGridViewTextBoxColumn.HeaderText = "xPayedPrice";
            this.xPayedPriceDataGridViewTextBoxColumn.Name = "xPayedPriceDataGridViewTextBoxColumn";
            this.xPayedPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.xPayedPriceDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xPayedPriceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xPayedPriceDataGridViewTextBoxColumn.Width = 101;
            // 
            // xPriceRemainDataGridViewTextBoxColumn
            // 
            this.xPriceRemainDataGridViewTextBoxColumn.CellKeyPress = default(Components.CMP.CellKeyPress);
            this.xPriceRemainDataGridViewTextBoxColumn.DataPropertyName = "xPriceRemain";
            this.xPriceRemainDataGridViewTextBoxColumn.HeaderText = "xPriceRemain";
            this.xPriceRemainDataGridViewTextBoxColumn.Name = "xPriceRemainDataGridViewTextBoxColumn";
            this.xPriceRemainDataGridViewTextBoxColumn.ReadOnly = true;
            this.xPriceRemainDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xPriceRemainDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xPriceRemainDataGridViewTextBoxColumn.Width = 110;
            // 
            // xFirstDateDataGridViewTextBoxColumn
            // 
            this.xFirstDateDataGridViewTextBoxColumn.CellKeyPress = default(Components.CMP.CellKeyPress);
            this.xFirstDateDataGridViewTextBoxColumn.DataPropertyName = "xFirstDate";
            this.xFirstDateDataGridViewTextBoxColumn.HeaderText = "xFirstDate";
            this.xFirstDateDataGridViewTextBoxColumn.Name = "xFirstDateDataGridViewTextBoxColumn";
            this.xFirstDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.xFirstDateDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xFirstDateDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xFirstDateDataGridViewTextBoxColumn.Width = 100;
            // 
            // filterView1
            // 
            this.filterView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.filterView1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.filterView1.FilterColoumn = "";
            this.filterView1.FilterSuffixTextAnd = "";
            this.filterView1.FilterSuffixTextOR = "";
            this.filterView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterView1.Location = new System.Drawing.Point(8, 8);
            this.filterView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.filterView1.Name = "filterView1";
            this.filterView1.Navigator = this.obneniaNavigator1;
            this.filterView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.filterView1.Size = new System.Drawing.Size(707, 26);
            this.filterView1.TabIndex = 999999996;
            this.filterView1.AfterFilterChange += new System.EventHandler(this.filterView1_AfterFilterChange);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Location = new System.Drawing.Point(291, 19);
            this.label3.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(51, 21);
            this.label3.TabIndex = 1000009;
            this.label3.Text = "تعداد:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(181, 16);
            this.label4.Margin = new System.Windows.Forms.Padding(2, 0, 2, 0);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(50, 26);
            this.label4.TabIndex = 1000010;
            this.label4.Text = "مبلغ:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbTotalPrice
            // 
            this.tbTotalPrice.Location = new System.Drawing.Point(15, 17);
            this.tbTotalPrice.MaxLength = 23;
            this.tbTotalPrice.Name = "tbTotalPrice";
            this.tbTotalPrice.Price = "";
            this.tbTotalPrice.ReadOnly = true;
            this.tbTotalPrice.Size = new System.Drawing.Size(164, 23);
            this.tbTotalPrice.TabIndex = 1000011;
            // 
            // tbCount
            // 
            this.tbCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCount.Location = new System.Drawing.Point(230, 18);
            this.tbCount.MaxLength = 23;
            this.tbCount.Name = "tbCount";
            this.tbCount.Price = "";
            this.tbCount.ReadOnly = true;
            this.tbCount.Size = new System.Drawing.Size(60, 23);
            this.tbCount.TabIndex = 1000012;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.tbCount);
            this.groupBox1.Controls.Add(this.tbTotalPrice);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Location = new System.Drawing.Point(12, 391);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(347, 49);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "جمع";
            // 
            // rbAll
            // 
            this.rbAll.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rbAll.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbAll.Checked = true;
            this.rbAll.Location = new System.Drawing.Point(568, 444);
            this.rbAll.Name = "rbAll";
            this.rbAll.Size = new System.Drawing.Size(147, 35);
            this.rbAll.TabIndex = 999999999;
            this.rbAll.TabStop = true;
            this.rbAll.Text = "اقساط پرداخت نشده";
            this.rbAll.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbAll.UseVisualStyleBackColor = true;
            this.rbAll.CheckedChanged += new System.EventHandler(this.rbAll_CheckedChanged);
            // 
            // rbMustPey
            // 
            this.rbMustPey.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.rbMustPey.Appearance = System.Windows.Forms.Appearance.Button;
            this.rbMustPey.Location = new System.Drawing.Point(414, 444);
            this.rbMustPey.Name = "rbMustPey";
            this.rbMustPey.Size = new System.Drawing.Size(147, 35);
            this.rbMustPey.TabIndex = 1000000000;
            this.rbMustPey.TabStop = true;
            this.rbMustPey.Text = "اقساط سررسيده";
            this.rbMustPey.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.rbMustPey.UseVisualStyleBackColor = true;
            this.rbMustPey.CheckedChanged += new System.EventHandler(this.rbMustPey_CheckedChanged);
            // 
            // frmLoanRemain
            // 
            this.AcceptButton = this.btnOk;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new System.Drawing.Size(724, 486);
            this.Controls.Add(this.btnOk);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.groupBox1);
            this.Controls.Add(this.rbMustPey);
            this.Controls.Add(this.rbAll);
            this.Controls.Add(this.filterView1);
            this.Controls.Add(this.obneniaDataGridView1);
            this.Controls.Add(this.obneniaNavigator1);
            this.Controls.Add(this.groupBox2);
            this.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.Name = "frmLoanRemain";
            this.ShowStatusBar = false;
            this.Tag = "frmLoanRemain";
            this.CheckSecurity = false;
            this.Text = "اقساط مانده";
            this.Load += new System.EventHandler(this.frmUser_Load);
            this.Controls.SetChildIndex(this.groupBox2, 0);
            this.Controls.SetChildIndex(this.obneniaNavigator1, 0);
            this.Controls.SetChildIndex(this.obneniaDataGridView1, 0);
            this.Controls.SetChildIndex(this.filterView1, 0);
            this.Controls.SetChildIndex(this.rbAll, 0);
            this.Controls.SetChildIndex(this.rbMustPey, 0);
            this.Controls.SetChildIndex(this.groupBox1, 0);
            this.Controls.SetChildIndex(this.btnCancel, 0);
            this.Controls.SetChildIndex(this.btnOk, 0);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsBookCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSelectLoanRemain1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaDataGridView1)).EndInit();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Data.SqlClient.SqlCommand sqlCommand1;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private Lib.obneniaNavigator obneniaNavigator1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Data.SqlClient.SqlDataAdapter sqldaMatterBook;
        private Components.obneniaDataGridView obneniaDataGridView1;
        private System.Windows.Forms.BindingSource bsBookCode;
        private System.Windows.Forms.Label label1;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand;
        private Components.CalvezaPrice tbSelectedPrice;
        private Components.CalvezaPrice tbCountSelected;
        private Lib.obneniaFilterViewPro filterView1;
        private dsSelectLoanRemain dsSelectLoanRemain1;
        private System.Windows.Forms.Button btnCancel;
        private System.Windows.Forms.Button btnOk;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private Components.CalvezaPrice tbTotalPrice;
        private Components.CalvezaPrice tbCount;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.RadioButton rbAll;
        private System.Windows.Forms.RadioButton rbMustPey;
        private Components.obneniaDataGridViewTextBoxColumn xLoanDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xLoanCodeDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xCodeDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xPaymentAccount;
        private Components.obneniaDataGridViewTextBoxColumn xFullNameDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Components.obneniaDataGridViewTextBoxColumn xDateDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xCountReceiptDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xCountRemainDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xCountDelayDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewPriceTextBoxColumn xPayedPriceDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewPriceTextBoxColumn xPriceRemainDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xFirstDateDataGridViewTextBoxColumn;
    }
}
