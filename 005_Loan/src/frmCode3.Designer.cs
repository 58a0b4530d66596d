namespace Loan
{
	partial class frmCode3
	{
		/// <summary> 
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Component Designer generated code

		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
			Lib.Permission.CanUser canUser1 = new Lib.Permission.CanUser();
			this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
			this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqldaCode3 = new System.Data.SqlClient.SqlDataAdapter();
			this.dataGridView1 = new Components.obneniaDataGridView();
			this.dgvtbcx_ = new Components.obneniaDataGridViewTextBoxColumn();
			this.dgvtbcxCode3 = new Components.DataGridViewMultiTextBoxColumn();
			this.dgvtbcxCode3_Name = new Components.obneniaDataGridViewTextBoxColumn();
			this.dgvtbcxNature = new Components.obneniaDataGridViewComboBoxColumn();
			this.bsCode3 = new System.Windows.Forms.BindingSource(this.components);
			this.bsCode2 = new System.Windows.Forms.BindingSource(this.components);
			this.bsCode1 = new System.Windows.Forms.BindingSource(this.components);
			this.dsCode31 = new Loan.def.ds.dsCode3();
			this.xUnitFarsiDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
			this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
			this.panel1 = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.tbDebitFlow = new ShowRemain();
			this.label3 = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.label5 = new System.Windows.Forms.Label();
			this.tbCreditFlow = new ShowRemain();
			this.tbRemain = new ShowRemain();
			this.cmxCode2Name = new Components.obneniaComboBox(this.components);
			this.cmxCode2 = new Components.obneniaComboBox(this.components);
			this.label2 = new System.Windows.Forms.Label();
			this.cmxCode1Name = new Components.obneniaComboBox(this.components);
			this.cmxCode1 = new Components.obneniaComboBox(this.components);
			this.label1 = new System.Windows.Forms.Label();
			this.obneniaNavigator1 = new Lib.obneniaNavigator();
			this.sqldaCode1 = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlCommand3 = new System.Data.SqlClient.SqlCommand();
			this.sqldaCode2 = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
			this.sqldaSearchTitle = new System.Data.SqlClient.SqlDataAdapter();
			this.sqlCommand2 = new System.Data.SqlClient.SqlCommand();
			this.bsSearchTitle = new System.Windows.Forms.BindingSource(this.components);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCode31)).BeginInit();
			this.tableLayoutPanel1.SuspendLayout();
			this.panel1.SuspendLayout();
			this.groupBox1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.bsSearchTitle)).BeginInit();
			this.SuspendLayout();
			// 
			// sqlSelectCommand1
			// 
			this.sqlSelectCommand1.CommandText = "dbo.spCode3_Select";
			this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlSelectCommand1.Connection = this.sqlConnection1;
			this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null)});
			// 
			// sqlConnection1
			// 
			this.sqlConnection1.ConnectionString = "Data Source=.;Initial Catalog=_FamilyLoan;Integrated Security=True";
			this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
			// 
			// sqlInsertCommand1
			// 
			this.sqlInsertCommand1.CommandText = "dbo.spCode3_Insert";
			this.sqlInsertCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlInsertCommand1.Connection = this.sqlConnection1;
			this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xCode2_", System.Data.SqlDbType.Int, 4, "xCode2_"),
            new System.Data.SqlClient.SqlParameter("@xCode3", System.Data.SqlDbType.NVarChar, 50, "xCode3"),
            new System.Data.SqlClient.SqlParameter("@xCode3_Name", System.Data.SqlDbType.NVarChar, 50, "xCode3_Name"),
            new System.Data.SqlClient.SqlParameter("@xIsPerson", System.Data.SqlDbType.Int, 4, "xIsPerson"),
            new System.Data.SqlClient.SqlParameter("@xNature", System.Data.SqlDbType.Int, 4, "xNature"),
            new System.Data.SqlClient.SqlParameter("@xUser_", System.Data.SqlDbType.Int, 4)});
			// 
			// sqlUpdateCommand1
			// 
			this.sqlUpdateCommand1.CommandText = "dbo.spCode3_Update";
			this.sqlUpdateCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlUpdateCommand1.Connection = this.sqlConnection1;
			this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4, "x_"),
            new System.Data.SqlClient.SqlParameter("@xCode2_", System.Data.SqlDbType.Int, 4, "xCode2_"),
            new System.Data.SqlClient.SqlParameter("@xCode3", System.Data.SqlDbType.NVarChar, 50, "xCode3"),
            new System.Data.SqlClient.SqlParameter("@xCode3_Name", System.Data.SqlDbType.NVarChar, 50, "xCode3_Name"),
            new System.Data.SqlClient.SqlParameter("@xIsPerson", System.Data.SqlDbType.Int, 4, "xIsPerson"),
            new System.Data.SqlClient.SqlParameter("@xNature", System.Data.SqlDbType.Int, 4, "xNature"),
            new System.Data.SqlClient.SqlParameter("@xUser_", System.Data.SqlDbType.Int, 4)});
			// 
			// sqlDeleteCommand1
			// 
			this.sqlDeleteCommand1.CommandText = "dbo.spCode3_Delete";
			this.sqlDeleteCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlDeleteCommand1.Connection = this.sqlConnection1;
			this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4, "x_")});
			// 
			// sqldaCode3
			// 
			this.sqldaCode3.DeleteCommand = this.sqlDeleteCommand1;
			this.sqldaCode3.InsertCommand = this.sqlInsertCommand1;
			this.sqldaCode3.SelectCommand = this.sqlSelectCommand1;
			this.sqldaCode3.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spCode3_Select", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xCode2_", "xCode2_"),
                        new System.Data.Common.DataColumnMapping("xCode3", "xCode3"),
                        new System.Data.Common.DataColumnMapping("xCode3_Name", "xCode3_Name"),
                        new System.Data.Common.DataColumnMapping("xIsPerson", "xIsPerson"),
                        new System.Data.Common.DataColumnMapping("xPerson_", "xPerson_"),
                        new System.Data.Common.DataColumnMapping("xNature", "xNature"),
                        new System.Data.Common.DataColumnMapping("xUser_Creator_", "xUser_Creator_"),
                        new System.Data.Common.DataColumnMapping("xUser_Editor_", "xUser_Editor_"),
                        new System.Data.Common.DataColumnMapping("xCode2", "xCode2")})});
			this.sqldaCode3.UpdateCommand = this.sqlUpdateCommand1;
			// 
			// dataGridView1
			// 
			this.dataGridView1.AllowUserToAddRows = false;
			this.dataGridView1.AllowUserToDeleteRows = false;
			this.dataGridView1.AllowUserToResizeRows = false;
			this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
						| System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.dataGridView1.AutoGenerateColumns = false;
			this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
			this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dgvtbcx_,
            this.dgvtbcxCode3,
            this.dgvtbcxCode3_Name,
            this.dgvtbcxNature});
			this.dataGridView1.DataSource = this.bsCode3;
			this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dataGridView1.Location = new System.Drawing.Point(0, 66);
			this.dataGridView1.Name = "dataGridView1";
			this.dataGridView1.NextControl = null;
			this.dataGridView1.PerControl = null;
			this.dataGridView1.RowHeadersWidth = 40;
			dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
			this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle1;
			this.dataGridView1.RowTemplate.Height = 26;
			this.dataGridView1.Size = new System.Drawing.Size(689, 396);
			this.dataGridView1.TabIndex = 4;
			this.dataGridView1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dataGridView1_CellValidating);
			// 
			// dgvtbcx_
			// 
			this.dgvtbcx_.CellKeyPress = Components.CMP.CellKeyPress.All;
			this.dgvtbcx_.DataPropertyName = "x_";
			this.dgvtbcx_.HeaderText = "x_";
			this.dgvtbcx_.Name = "dgvtbcx_";
			this.dgvtbcx_.ReadOnly = true;
			this.dgvtbcx_.Width = 27;
			// 
			// dgvtbcxCode3
			// 
			this.dgvtbcxCode3.CellKeyPress = Components.CMP.CellKeyPress.All;
			this.dgvtbcxCode3.DataPropertyName = "xCode3";
			this.dgvtbcxCode3.HeaderText = "xCode3";
			this.dgvtbcxCode3.Name = "dgvtbcxCode3";
			this.dgvtbcxCode3.ParentCode = null;
			this.dgvtbcxCode3.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvtbcxCode3.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dgvtbcxCode3.Width = 75;
			// 
			// dgvtbcxCode3_Name
			// 
			this.dgvtbcxCode3_Name.CellKeyPress = Components.CMP.CellKeyPress.All;
			this.dgvtbcxCode3_Name.DataPropertyName = "xCode3_Name";
			this.dgvtbcxCode3_Name.HeaderText = "xCode3_Name";
			this.dgvtbcxCode3_Name.Name = "dgvtbcxCode3_Name";
			this.dgvtbcxCode3_Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvtbcxCode3_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dgvtbcxCode3_Name.Width = 115;
			// 
			// dgvtbcxNature
			// 
			this.dgvtbcxNature.CellKeyPress = Components.CMP.CellKeyPress.All;
			this.dgvtbcxNature.DataPropertyName = "xNature";
			this.dgvtbcxNature.DataSource = null;
			this.dgvtbcxNature.DisplayMember = null;
			this.dgvtbcxNature.HeaderText = "xNature";
			this.dgvtbcxNature.Name = "dgvtbcxNature";
			this.dgvtbcxNature.Resizable = System.Windows.Forms.DataGridViewTriState.True;
			this.dgvtbcxNature.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
			this.dgvtbcxNature.ValueMember = null;
			this.dgvtbcxNature.Width = 77;
			// 
			// bsCode3
			// 
			this.bsCode3.DataMember = "spCode2_Combo_spCode3_Select";
			this.bsCode3.DataSource = this.bsCode2;
			// 
			// bsCode2
			// 
			this.bsCode2.DataMember = "spCode1_Combo_spCode2_Combo";
			this.bsCode2.DataSource = this.bsCode1;
			// 
			// bsCode1
			// 
			this.bsCode1.DataMember = "spCode1_Combo";
			this.bsCode1.DataSource = this.dsCode31;
			// 
			// dsCode31
			// 
			this.dsCode31.DataSetName = "dsCode3";
			this.dsCode31.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// xUnitFarsiDataGridViewTextBoxColumn
			// 
			this.xUnitFarsiDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.All;
			this.xUnitFarsiDataGridViewTextBoxColumn.Name = "xUnitFarsiDataGridViewTextBoxColumn";
			// 
			// tableLayoutPanel1
			// 
			this.tableLayoutPanel1.ColumnCount = 1;
			this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
			this.tableLayoutPanel1.Controls.Add(this.obneniaNavigator1, 0, 1);
			this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
			this.tableLayoutPanel1.Name = "tableLayoutPanel1";
			this.tableLayoutPanel1.RowCount = 2;
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tableLayoutPanel1.Size = new System.Drawing.Size(695, 575);
			this.tableLayoutPanel1.TabIndex = 0;
			// 
			// panel1
			// 
			this.panel1.Controls.Add(this.groupBox1);
			this.panel1.Controls.Add(this.cmxCode2Name);
			this.panel1.Controls.Add(this.cmxCode2);
			this.panel1.Controls.Add(this.label2);
			this.panel1.Controls.Add(this.cmxCode1Name);
			this.panel1.Controls.Add(this.cmxCode1);
			this.panel1.Controls.Add(this.label1);
			this.panel1.Controls.Add(this.dataGridView1);
			this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panel1.Location = new System.Drawing.Point(3, 3);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(689, 534);
			this.panel1.TabIndex = 0;
			// 
			// groupBox1
			// 
			this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.groupBox1.Controls.Add(this.tbDebitFlow);
			this.groupBox1.Controls.Add(this.label3);
			this.groupBox1.Controls.Add(this.label4);
			this.groupBox1.Controls.Add(this.label5);
			this.groupBox1.Controls.Add(this.tbCreditFlow);
			this.groupBox1.Controls.Add(this.tbRemain);
			this.groupBox1.Location = new System.Drawing.Point(0, 468);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(689, 66);
			this.groupBox1.TabIndex = 5;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "گردش";
			// 
			// tbDebitFlow
			// 
			this.tbDebitFlow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbDebitFlow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbDebitFlow.Location = new System.Drawing.Point(478, 25);
			this.tbDebitFlow.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.tbDebitFlow.Name = "tbDebitFlow";
			this.tbDebitFlow.Number = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.tbDebitFlow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tbDebitFlow.ShortForm = false;
			this.tbDebitFlow.ShowCondition = false;
			this.tbDebitFlow.Size = new System.Drawing.Size(147, 31);
			this.tbDebitFlow.TabIndex = 2;
			// 
			// label3
			// 
			this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label3.Location = new System.Drawing.Point(404, 30);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(75, 24);
			this.label3.TabIndex = 1;
			this.label3.Text = "بستانكار:";
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label4.Location = new System.Drawing.Point(204, 31);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(55, 24);
			this.label4.TabIndex = 1;
			this.label4.Text = "مانده:";
			// 
			// label5
			// 
			this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label5.Location = new System.Drawing.Point(622, 31);
			this.label5.Name = "label5";
			this.label5.Size = new System.Drawing.Size(64, 24);
			this.label5.TabIndex = 1;
			this.label5.Text = "بدهكار:";
			// 
			// tbCreditFlow
			// 
			this.tbCreditFlow.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.tbCreditFlow.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbCreditFlow.Location = new System.Drawing.Point(259, 25);
			this.tbCreditFlow.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.tbCreditFlow.Name = "tbCreditFlow";
			this.tbCreditFlow.Number = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.tbCreditFlow.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tbCreditFlow.ShortForm = false;
			this.tbCreditFlow.ShowCondition = false;
			this.tbCreditFlow.Size = new System.Drawing.Size(147, 31);
			this.tbCreditFlow.TabIndex = 0;
			// 
			// tbRemain
			// 
			this.tbRemain.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.tbRemain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.tbRemain.Location = new System.Drawing.Point(7, 25);
			this.tbRemain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.tbRemain.Name = "tbRemain";
			this.tbRemain.Number = new decimal(new int[] {
            0,
            0,
            0,
            0});
			this.tbRemain.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.tbRemain.ShortForm = false;
			this.tbRemain.Size = new System.Drawing.Size(199, 31);
			this.tbRemain.TabIndex = 0;
			// 
			// cmxCode2Name
			// 
			this.cmxCode2Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cmxCode2Name.AutoDropDown = true;
			this.cmxCode2Name.BackColor = System.Drawing.SystemColors.Window;
			this.cmxCode2Name.DataSource = this.bsCode2;
			this.cmxCode2Name.DisplayMember = "xCode2_Name";
			this.cmxCode2Name.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmxCode2Name.FormattingEnabled = true;
			this.cmxCode2Name.IntegralHeight = false;
			this.cmxCode2Name.Location = new System.Drawing.Point(0, 34);
			this.cmxCode2Name.Name = "cmxCode2Name";
			this.cmxCode2Name.ReadOnly = false;
			this.cmxCode2Name.Size = new System.Drawing.Size(452, 24);
			this.cmxCode2Name.TabIndex = 3;
			this.cmxCode2Name.ValueMember = "x_";
			this.cmxCode2Name.WithEmptyRow = false;
			// 
			// cmxCode2
			// 
			this.cmxCode2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmxCode2.AutoDropDown = true;
			this.cmxCode2.BackColor = System.Drawing.SystemColors.Window;
			this.cmxCode2.DataSource = this.bsCode2;
			this.cmxCode2.DisplayMember = "xCode2";
			this.cmxCode2.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmxCode2.FormattingEnabled = true;
			this.cmxCode2.IntegralHeight = false;
			this.cmxCode2.Location = new System.Drawing.Point(454, 35);
			this.cmxCode2.Name = "cmxCode2";
			this.cmxCode2.ReadOnly = false;
			this.cmxCode2.Size = new System.Drawing.Size(128, 24);
			this.cmxCode2.TabIndex = 2;
			this.cmxCode2.ValueMember = "x_";
			this.cmxCode2.WithEmptyRow = false;
			// 
			// label2
			// 
			this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label2.Location = new System.Drawing.Point(582, 37);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(104, 24);
			this.label2.TabIndex = 4;
			this.label2.Text = "سرفصل معين:";
			// 
			// cmxCode1Name
			// 
			this.cmxCode1Name.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.cmxCode1Name.AutoDropDown = true;
			this.cmxCode1Name.BackColor = System.Drawing.SystemColors.Window;
			this.cmxCode1Name.DataSource = this.bsCode1;
			this.cmxCode1Name.DisplayMember = "xCode1_Name";
			this.cmxCode1Name.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmxCode1Name.FormattingEnabled = true;
			this.cmxCode1Name.IntegralHeight = false;
			this.cmxCode1Name.Location = new System.Drawing.Point(0, 4);
			this.cmxCode1Name.Name = "cmxCode1Name";
			this.cmxCode1Name.ReadOnly = false;
			this.cmxCode1Name.Size = new System.Drawing.Size(452, 24);
			this.cmxCode1Name.TabIndex = 1;
			this.cmxCode1Name.ValueMember = "x_";
			this.cmxCode1Name.WithEmptyRow = false;
			// 
			// cmxCode1
			// 
			this.cmxCode1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.cmxCode1.AutoDropDown = true;
			this.cmxCode1.BackColor = System.Drawing.SystemColors.Window;
			this.cmxCode1.DataSource = this.bsCode1;
			this.cmxCode1.DisplayMember = "xCode1";
			this.cmxCode1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.cmxCode1.FormattingEnabled = true;
			this.cmxCode1.IntegralHeight = false;
			this.cmxCode1.Location = new System.Drawing.Point(454, 4);
			this.cmxCode1.Name = "cmxCode1";
			this.cmxCode1.ReadOnly = false;
			this.cmxCode1.Size = new System.Drawing.Size(128, 24);
			this.cmxCode1.TabIndex = 0;
			this.cmxCode1.ValueMember = "x_";
			this.cmxCode1.WithEmptyRow = false;
			this.cmxCode1.SelectedIndexChanged += new System.EventHandler(this.cmxCode1_SelectedIndexChanged);
			// 
			// label1
			// 
			this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.label1.Location = new System.Drawing.Point(594, 6);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(91, 24);
			this.label1.TabIndex = 1;
			this.label1.Text = "سرفصل كل:";
			// 
			// obneniaNavigator1
			// 
			this.obneniaNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
						| System.Windows.Forms.AnchorStyles.Right)));
			this.obneniaNavigator1.AutoSize = true;
			this.obneniaNavigator1.Bindingsrc = this.bsCode3;
			this.obneniaNavigator1.BtnPading = 0;
			this.obneniaNavigator1.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.Both;
			this.obneniaNavigator1.CanUser = canUser1;
			this.obneniaNavigator1.ds = this.dsCode31;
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
			this.obneniaNavigator1.Font = new
  System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.obneniaNavigator1.GridView = this.dataGridView1;
			this.obneniaNavigator1.LableMessage = "";
			this.obneniaNavigator1.Location = new System.Drawing.Point(3, 545);
			this.obneniaNavigator1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
			this.obneniaNavigator1.Name = "obneniaNavigator1";
			this.obneniaNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.obneniaNavigator1.ShowPrint = true;
			this.obneniaNavigator1.ShowSearch = true;
			this.obneniaNavigator1.Size = new System.Drawing.Size(689, 25);
			this.obneniaNavigator1.Sort = "";
			this.obneniaNavigator1.State = Lib.obneniaNavigator.NavigatorState.Browse;
			this.obneniaNavigator1.TabIndex = 1;
			this.obneniaNavigator1.AfterEditableChange += new System.EventHandler(this.obneniaNavigator1_AfterEditableChange);
			this.obneniaNavigator1.AfterSave += new System.EventHandler(this.obneniaNavigator1_AfterSave);
			this.obneniaNavigator1.BeforeSave += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeSave);
			this.obneniaNavigator1.AfterPositionChange += new System.EventHandler(this.obneniaNavigator1_AfterPositionChange);
			this.obneniaNavigator1.BeforeInsert += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeInsert);
			// 
			// sqldaCode1
			// 
			this.sqldaCode1.SelectCommand = this.sqlCommand3;
			this.sqldaCode1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spCode1_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xCode1", "xCode1"),
                        new System.Data.Common.DataColumnMapping("xCode1_Name", "xCode1_Name")})});
			// 
			// sqlCommand3
			// 
			this.sqlCommand3.CommandText = "dbo.spCode1_Combo";
			this.sqlCommand3.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlCommand3.Connection = this.sqlConnection1;
			this.sqlCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4)});
			// 
			// sqldaCode2
			// 
			this.sqldaCode2.SelectCommand = this.sqlCommand1;
			this.sqldaCode2.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spCode2_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xCode1_", "xCode1_"),
                        new System.Data.Common.DataColumnMapping("xCode2", "xCode2"),
                        new System.Data.Common.DataColumnMapping("xCode2_Name", "xCode2_Name")})});
			// 
			// sqlCommand1
			// 
			this.sqlCommand1.CommandText = "dbo.spCode2_Combo";
			this.sqlCommand1.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlCommand1.Connection = this.sqlConnection1;
			this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4)});
			// 
			// sqldaSearchTitle
			// 
			this.sqldaSearchTitle.SelectCommand = this.sqlCommand2;
			this.sqldaSearchTitle.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "_SearchTitle_Select", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xIntValue", "xIntValue"),
                        new System.Data.Common.DataColumnMapping("xCharValue", "xCharValue"),
                        new System.Data.Common.DataColumnMapping("xTitle", "xTitle")})});
			// 
			// sqlCommand2
			// 
			this.sqlCommand2.CommandText = "dbo.[_SearchTitle_Select]";
			this.sqlCommand2.CommandType = System.Data.CommandType.StoredProcedure;
			this.sqlCommand2.Connection = this.sqlConnection1;
			this.sqlCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, 0, 0, "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xCategory", System.Data.SqlDbType.Int, 4)});
			// 
			// bsSearchTitle
			// 
			this.bsSearchTitle.DataMember = "_SearchTitle_Select";
			this.bsSearchTitle.DataSource = this.dsCode31;
			// 
			// frmCode3
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
			this.ClientSize = new System.Drawing.Size(695, 600);
			this.Controls.Add(this.tableLayoutPanel1);
			this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name = "frmCode3";
			this.Navigator = this.obneniaNavigator1;
			this.Tag = "frmCode3";
			this.CheckSecurity = false;
			this.Text = "سرفصل جزء";
			this.Load += new System.EventHandler(this.frmUser_Load);
			this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
			((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.bsCode1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dsCode31)).EndInit();
			this.tableLayoutPanel1.ResumeLayout(false);
			this.tableLayoutPanel1.PerformLayout();
			this.panel1.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.bsSearchTitle)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();

		}

		#endregion

		private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
		private System.Data.SqlClient.SqlConnection sqlConnection1;
		private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
		private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
		private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
		private System.Data.SqlClient.SqlDataAdapter sqldaCode3;
		private Lib.obneniaNavigator obneniaNavigator1;
		private System.Windows.Forms.BindingSource bsCode1;
		private Components.obneniaDataGridView dataGridView1;
		private Components.obneniaDataGridViewTextBoxColumn xUnitFarsiDataGridViewTextBoxColumn;
		private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
		private System.Windows.Forms.Panel panel1;
		private Components.obneniaComboBox cmxCode1;
		private System.Windows.Forms.Label label1;
		private System.Data.SqlClient.SqlDataAdapter sqldaCode1;
		private System.Data.SqlClient.SqlCommand sqlCommand3;
		private Components.obneniaComboBox cmxCode1Name;
		private System.Windows.Forms.BindingSource bsCode2;
		private System.Data.SqlClient.SqlDataAdapter sqldaCode2;
		private System.Data.SqlClient.SqlCommand sqlCommand1;
		private def.ds.dsCode3 dsCode31;
		private Components.obneniaComboBox cmxCode2Name;
		private Components.obneniaComboBox cmxCode2;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.BindingSource bsCode3;
		private System.Windows.Forms.GroupBox groupBox1;
		private ShowRemain tbDebitFlow;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
		private ShowRemain tbCreditFlow;
		private ShowRemain tbRemain;
		private System.Data.SqlClient.SqlDataAdapter sqldaSearchTitle;
		private System.Data.SqlClient.SqlCommand sqlCommand2;
		private System.Windows.Forms.BindingSource bsSearchTitle;
		private Components.obneniaDataGridViewTextBoxColumn dgvtbcx_;
		private Components.DataGridViewMultiTextBoxColumn dgvtbcxCode3;
		private Components.obneniaDataGridViewTextBoxColumn dgvtbcxCode3_Name;
		private Components.obneniaDataGridViewComboBoxColumn dgvtbcxNature;
	}
}
