namespace Loan
{
    partial class SelectCode
    {
        private System.Data.SqlClient.SqlDataAdapter sqldaCodeCombo;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        public Loan.Input.ds.dsSelectCode dsSelectCode1;
        private System.Data.SqlClient.SqlDataAdapter sqldaChequeRemain;
        private System.Data.SqlClient.SqlCommand sqlCommand1;
        private System.Windows.Forms.Label lbAccountName;
        public Components.obneniaComboBox cmxAccountName;
        public Components.obneniaComboBox cmxAccountNo;
        private System.Windows.Forms.Label lbCodeName;
        private Components.obneniaShowButton btnShowList;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.BindingSource bsCode;

        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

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
            this.dsSelectCode1 = new Loan.Input.ds.dsSelectCode();
            this.sqldaCodeCombo = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqldaChequeRemain = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.lbAccountName = new System.Windows.Forms.Label();
            this.cmxAccountName = new Components.obneniaComboBox(this.components);
            this.bsCode = new System.Windows.Forms.BindingSource(this.components);
            this.cmxAccountNo = new Components.obneniaComboBox(this.components);
            this.lbCodeName = new System.Windows.Forms.Label();
            this.btnShowList = new Components.obneniaShowButton();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            ((System.ComponentModel.ISupportInitialize)(this.dsSelectCode1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // dsSelectCode1
            // 
            this.dsSelectCode1.DataSetName = "dsSelectCode";
            this.dsSelectCode1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // sqldaCodeCombo
            // 
            this.sqldaCodeCombo.SelectCommand = this.sqlSelectCommand1;
            this.sqldaCodeCombo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spCode_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("xCode_", "xCode_"),
                        new System.Data.Common.DataColumnMapping("xLevel_", "xLevel_"),
                        new System.Data.Common.DataColumnMapping("xIsParent", "xIsParent"),
                        new System.Data.Common.DataColumnMapping("xParentCode_", "xParentCode_"),
                        new System.Data.Common.DataColumnMapping("xParentCode", "xParentCode"),
                        new System.Data.Common.DataColumnMapping("xSimpleCode", "xSimpleCode"),
                        new System.Data.Common.DataColumnMapping("xCode", "xCode"),
                        new System.Data.Common.DataColumnMapping("xFullName", "xFullName"),
                        new System.Data.Common.DataColumnMapping("xNature", "xNature"),
                        new System.Data.Common.DataColumnMapping("xGroup_", "xGroup_"),
                        new System.Data.Common.DataColumnMapping("xIsActive", "xIsActive"),
                        new System.Data.Common.DataColumnMapping("xShowInBalance", "xShowInBalance"),
                        new System.Data.Common.DataColumnMapping("xIsUnique", "xIsUnique"),
                        new System.Data.Common.DataColumnMapping("xUniqueCode_", "xUniqueCode_"),
                        new System.Data.Common.DataColumnMapping("xCodeKind_", "xCodeKind_"),
                        new System.Data.Common.DataColumnMapping("xRegedInArticle", "xRegedInArticle"),
                        new System.Data.Common.DataColumnMapping("xCodeGroup_Name", "xCodeGroup_Name"),
                        new System.Data.Common.DataColumnMapping("xCodeKind_Name", "xCodeKind_Name"),
                        new System.Data.Common.DataColumnMapping("xType", "xType")})});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "dbo.spCode_Combo";
            this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xWithNegative", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xWithReturn", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xWithNull", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xRegedInArticle", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xLevel_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xShowParentCode", System.Data.SqlDbType.Int, 4)});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.;Initial Catalog=_FamilyLoanNew;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqldaChequeRemain
            // 
            this.sqldaChequeRemain.SelectCommand = this.sqlCommand1;
            this.sqldaChequeRemain.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spChequeInNotReciptRemain", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("xCountNotReceipt", "xCountNotReceipt"),
                        new System.Data.Common.DataColumnMapping("xPriceNotReceipt", "xPriceNotReceipt"),
                        new System.Data.Common.DataColumnMapping("xCountReturned", "xCountReturned"),
                        new System.Data.Common.DataColumnMapping("xPriceReturned", "xPriceReturned"),
                        new System.Data.Common.DataColumnMapping("xCode_", "xCode_"),
                        new System.Data.Common.DataColumnMapping("xCode", "xCode"),
                        new System.Data.Common.DataColumnMapping("xFullName", "xFullName")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = "dbo.spChequeInNotReciptRemain";
            this.sqlCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xCode1_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xDate1", System.Data.SqlDbType.Char, 10),
            new System.Data.SqlClient.SqlParameter("@xDate2", System.Data.SqlDbType.Char, 10)});
            // 
            // lbAccountName
            // 
            this.lbAccountName.Anchor = System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right;
            this.lbAccountName.AutoSize = true;
            this.lbAccountName.Location = new System.Drawing.Point(234, 2);
            this.lbAccountName.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbAccountName.Name = "lbAccountName";
            this.lbAccountName.Size = new System.Drawing.Size(29, 16);
            this.lbAccountName.TabIndex = 1000010;
            this.lbAccountName.Text = "نام:";
            this.lbAccountName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmxAccountName
            // 
            this.cmxAccountName.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxAccountName.AutoDropDown = false;
            this.cmxAccountName.BackColor = System.Drawing.SystemColors.Window;
            this.cmxAccountName.DataSource = this.bsCode;
            this.cmxAccountName.DisplayMember = "xFullName";
            this.cmxAccountName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmxAccountName.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxAccountName.IntegralHeight = false;
            this.cmxAccountName.Location = new System.Drawing.Point(31, 0);
            this.cmxAccountName.Margin = new System.Windows.Forms.Padding(0);
            this.cmxAccountName.Name = "cmxAccountName";
            this.cmxAccountName.ReadOnly = false;
            this.cmxAccountName.Size = new System.Drawing.Size(203, 24);
            this.cmxAccountName.TabIndex = 1;
            this.cmxAccountName.ValueMember = "xCode_";
            this.cmxAccountName.WithEmptyRow = false;
            this.cmxAccountName.Validating += new System.ComponentModel.CancelEventHandler(this.cmxAccountName_Validating);
            this.cmxAccountName.Validated += new System.EventHandler(this.cmxAccountNo_Validated);
            this.cmxAccountName.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmxAccountName_KeyDown);
            // 
            // bsCode
            // 
            this.bsCode.DataMember = "spCode_Combo";
            this.bsCode.DataSource = this.dsSelectCode1;
            // 
            // cmxAccountNo
            // 
            this.cmxAccountNo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxAccountNo.AutoDropDown = false;
            this.cmxAccountNo.BackColor = System.Drawing.SystemColors.Window;
            this.cmxAccountNo.DataSource = this.bsCode;
            this.cmxAccountNo.DisplayMember = "xCode";
            this.cmxAccountNo.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxAccountNo.IntegralHeight = false;
            this.cmxAccountNo.Location = new System.Drawing.Point(263, 0);
            this.cmxAccountNo.Margin = new System.Windows.Forms.Padding(0);
            this.cmxAccountNo.Name = "cmxAccountNo";
            this.cmxAccountNo.ReadOnly = false;
            this.cmxAccountNo.Size = new System.Drawing.Size(105, 24);
            this.cmxAccountNo.TabIndex = 0;
            this.cmxAccountNo.ValueMember = "xCode_";
            this.cmxAccountNo.WithEmptyRow = false;
            this.cmxAccountNo.Validated += new System.EventHandler(this.cmxAccountNo_Validated);
            this.cmxAccountNo.KeyDown += new System.Windows.Forms.KeyEventHandler(this.cmxAccountNo_KeyDown);
            // 
            // lbCodeName
            // 
            this.lbCodeName.AutoSize = true;
            this.lbCodeName.Location = new System.Drawing.Point(368, 2);
            this.lbCodeName.Margin = new System.Windows.Forms.Padding(0, 2, 0, 0);
            this.lbCodeName.Name = "lbCodeName";
            this.lbCodeName.Size = new System.Drawing.Size(72, 16);
            this.lbCodeName.TabIndex = 1000009;
            this.lbCodeName.Text = "كد مشتري:";
            this.lbCodeName.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // btnShowList
            // 
            this.btnShowList.Location = new System.Drawing.Point(0, 0);
            this.btnShowList.Margin = new System.Windows.Forms.Padding(0);
            this.btnShowList.Name = "btnShowList";
            this.btnShowList.Size = new System.Drawing.Size(31, 23);
            this.btnShowList.TabIndex = 2;
            this.btnShowList.Text = "...";
            this.btnShowList.Click += new System.EventHandler(this.btnShowList_Click);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 5;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel1.Controls.Add(this.lbCodeName, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmxAccountNo, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.cmxAccountName, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbAccountName, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.btnShowList, 4, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Margin = new System.Windows.Forms.Padding(0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(440, 28);
            this.tableLayoutPanel1.TabIndex = 1000011;
            // 
            // SelectCode
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSize = true;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.Name = "SelectCode";
            this.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.Size = new System.Drawing.Size(440, 28);
            this.Load += new System.EventHandler(this.SelectCode_Load);
            this.Enter += new System.EventHandler(this.SelectCode_Enter);
            this.SizeChanged += new System.EventHandler(this.SelectCode_SizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.dsSelectCode1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion



    }
}
