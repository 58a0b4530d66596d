namespace Peyk
{
    partial class frmShare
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle rowsCellStyle = new System.Windows.Forms.DataGridViewCellStyle();
            Lib.Permission.CanUser canUser = new Lib.Permission.CanUser();
            this.cmSelect = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection = new System.Data.SqlClient.SqlConnection();
            this.cmInsert = new System.Data.SqlClient.SqlCommand();
            this.cmUpdate = new System.Data.SqlClient.SqlCommand();
            this.cmDelete = new System.Data.SqlClient.SqlCommand();
            this.ta2 = new System.Data.SqlClient.SqlDataAdapter();
            this.obneniaDataGridView = new Components.obneniaDataGridView();
            this.clPayLedgerID = new Components.obneniaDataGridViewTextBoxColumn();
            this.clShareCode = new Components.obneniaDataGridViewTextBoxColumn();
            this.clShareBrife = new Components.obneniaDataGridViewTextBoxColumn();
            this.clShareAdmin = new Components.obneniaDataGridViewTextBoxColumn();
            this.clShareName = new Components.obneniaDataGridViewTextBoxColumn();
            this.clShareDate2 = new Components.obneniaDataGridViewTextBoxColumn();
            this.clShareSerial = new Components.obneniaDataGridViewTextBoxColumn();
            this.clShareDate1 = new Components.obneniaDataGridViewTextBoxColumn();
            this.clSharePoint = new Components.obneniaDataGridViewTextBoxColumn();
            this.clShareBrife2 = new Components.obneniaDataGridViewTextBoxColumn();
            this.clIsPercent = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bdsShare = new System.Windows.Forms.BindingSource(this.components);
            this.dsShare = new Peyk.Forms.ds.dsShare();
            this.clBasicValue = new Components.obneniaDataGridViewComboBoxColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.obneniaFilterView = new Lib.obneniaFilterView();
            this.obneniaNavigator = new Lib.obneniaNavigator();
            this.ta = new System.Data.SqlClient.SqlDataAdapter();
            this.cmList = new System.Data.SqlClient.SqlCommand();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaDataGridView)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsShare)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsShare)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cmSelect
            // 
            this.cmSelect.CommandText = "spShare_SelectAll";
            this.cmSelect.CommandType = System.Data.CommandType.StoredProcedure;
            this.cmSelect.Connection = this.sqlConnection;
            this.cmSelect.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
            // 
            // sqlConnection
            // 
            this.sqlConnection.ConnectionString = "Data Source=(local);Initial Catalog=ShareDb;Integrated Security=True";
            this.sqlConnection.FireInfoMessageEventOnUserErrors = false;
            // 
            // cmInsert
            // 
            this.cmInsert.CommandText = "spShare_Insert";
            this.cmInsert.CommandType = System.Data.CommandType.StoredProcedure;
            this.cmInsert.Connection = this.sqlConnection;
            this.cmInsert.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xShareBrife", System.Data.SqlDbType.NVarChar, 50, "xShareBrife"),
            new System.Data.SqlClient.SqlParameter("@xShareCode", System.Data.SqlDbType.NVarChar, 50, "xShareCode"),
            new System.Data.SqlClient.SqlParameter("@xShareBrife2", System.Data.SqlDbType.NVarChar, 50, "xShareBrife2"),
            new System.Data.SqlClient.SqlParameter("@xShareDate1", System.Data.SqlDbType.NVarChar, 100, "xShareDate1"),
            new System.Data.SqlClient.SqlParameter("@xIsPercent", System.Data.SqlDbType.Bit, 1, "xIsPercent"),
            new System.Data.SqlClient.SqlParameter("@xShareName", System.Data.SqlDbType.NVarChar, 50, "xShareName"),
            new System.Data.SqlClient.SqlParameter("@xShareDate2", System.Data.SqlDbType.NVarChar, 50, "xShareDate2"),
            new System.Data.SqlClient.SqlParameter("@xShareAdmin", System.Data.SqlDbType.NVarChar, 200, "xShareAdmin"),
            new System.Data.SqlClient.SqlParameter("@xSharePoint", System.Data.SqlDbType.BigInt, 8, "xSharePoint"),
            new System.Data.SqlClient.SqlParameter("@xShareSerial", System.Data.SqlDbType.NVarChar, 50, "xShareSerial"),
            new System.Data.SqlClient.SqlParameter("@xBasicValue", System.Data.SqlDbType.Int, 4, "xBasicValue")});
            // 
            // cmUpdate
            // 
            this.cmUpdate.CommandText = "spShare_Update";
            this.cmUpdate.CommandType = System.Data.CommandType.StoredProcedure;
            this.cmUpdate.Connection = this.sqlConnection;
            this.cmUpdate.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xShareBrife", System.Data.SqlDbType.NVarChar, 50, "xShareBrife"),
            new System.Data.SqlClient.SqlParameter("@xShareCode", System.Data.SqlDbType.NVarChar, 50, "xShareCode"),
            new System.Data.SqlClient.SqlParameter("@xShareBrife2", System.Data.SqlDbType.NVarChar, 50, "xShareBrife2"),
            new System.Data.SqlClient.SqlParameter("@xShareDate1", System.Data.SqlDbType.NVarChar, 100, "xShareDate1"),
            new System.Data.SqlClient.SqlParameter("@xIsPercent", System.Data.SqlDbType.Bit, 1, "xIsPercent"),
            new System.Data.SqlClient.SqlParameter("@xShareName", System.Data.SqlDbType.NVarChar, 50, "xShareName"),
            new System.Data.SqlClient.SqlParameter("@xShareDate2", System.Data.SqlDbType.NVarChar, 50, "xShareDate2"),
            new System.Data.SqlClient.SqlParameter("@xShareAdmin", System.Data.SqlDbType.NVarChar, 200, "xShareAdmin"),
            new System.Data.SqlClient.SqlParameter("@xSharePoint", System.Data.SqlDbType.BigInt, 8, "xSharePoint"),
            new System.Data.SqlClient.SqlParameter("@xShareSerial", System.Data.SqlDbType.NVarChar, 50, "xShareSerial"),
            new System.Data.SqlClient.SqlParameter("@xBasicValue", System.Data.SqlDbType.Int, 4, "xBasicValue"),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // cmDelete
            // 
            this.cmDelete.CommandText = "spShare_Delete";
            this.cmDelete.CommandType = System.Data.CommandType.StoredProcedure;
            this.cmDelete.Connection = this.sqlConnection;
            this.cmDelete.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@ID", System.Data.SqlDbType.Int, 4, "ID")});
            // 
            // ta2
            // 
            this.ta2.DeleteCommand = this.cmDelete;
            this.ta2.InsertCommand = this.cmInsert;
            this.ta2.SelectCommand = this.cmSelect;
            this.ta2.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spShare_FindByShareCode", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("xRowNumber", "xRowNumber"),
                        new System.Data.Common.DataColumnMapping("xRegUser", "xRegUser"),
                        new System.Data.Common.DataColumnMapping("xShareBrife2", "xShareBrife2"),
                        new System.Data.Common.DataColumnMapping("xShareBrife", "xShareBrife"),
                        new System.Data.Common.DataColumnMapping("xShareDate1", "xShareDate1"),
                        new System.Data.Common.DataColumnMapping("xSharePoint", "xSharePoint"),
                        new System.Data.Common.DataColumnMapping("xIsPercent", "xIsPercent"),
                        new System.Data.Common.DataColumnMapping("xShareName", "xShareName"),
                        new System.Data.Common.DataColumnMapping("xShareDate2", "xShareDate2"),
                        new System.Data.Common.DataColumnMapping("xShareAdmin", "xShareAdmin"),
                        new System.Data.Common.DataColumnMapping("xShareCode", "xShareCode"),
                        new System.Data.Common.DataColumnMapping("xShareSerial", "xShareSerial"),
                        new System.Data.Common.DataColumnMapping("xBasicValue", "xBasicValue")})});
            this.ta2.UpdateCommand = this.cmUpdate;
            // 
            // obneniaDataGridView
            // 
            this.obneniaDataGridView.AllowUserToAddRows = false;
            this.obneniaDataGridView.AllowUserToDeleteRows = false;
            this.obneniaDataGridView.AllowUserToResizeRows = false;
            this.obneniaDataGridView.AutoGenerateColumns = false;
            this.obneniaDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.obneniaDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.clPayLedgerID,
            this.clShareCode,
            this.clShareBrife,
            this.clShareAdmin,
            this.clShareName,
            this.clShareDate2,
            this.clShareSerial,
            this.clShareDate1,
            this.clSharePoint,
            this.clShareBrife2,
            this.clIsPercent});
            this.obneniaDataGridView.DataSource = this.bdsShare;
            this.obneniaDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obneniaDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.obneniaDataGridView.Location = new System.Drawing.Point(3, 3);
            this.obneniaDataGridView.Name = "obneniaDataGridView";
            this.obneniaDataGridView.NextControl = null;
            this.obneniaDataGridView.OrderColomns = null;
            this.obneniaDataGridView.PerControl = null;
            this.obneniaDataGridView.RowHeadersWidth = 40;
            this.obneniaDataGridView.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            rowsCellStyle.Font = new System.Drawing.Font("Tahoma", 12F);
            this.obneniaDataGridView.RowsDefaultCellStyle = rowsCellStyle;
            this.obneniaDataGridView.RowTemplate.Height = 40;
            this.obneniaDataGridView.Size = new System.Drawing.Size(750, 483);
            this.obneniaDataGridView.TabIndex = 0;
            this.obneniaDataGridView.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.obneniaDataGridView_RowValidating);
            // 
            // clPayLedgerID
            // 
            this.clPayLedgerID.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.clPayLedgerID.DataPropertyName = "ID";
            this.clPayLedgerID.HeaderText = "ID";
            this.clPayLedgerID.Name = "clPayLedgerID";
            this.clPayLedgerID.ReadOnly = true;
            // 
            // clShareCode
            // 
            this.clShareCode.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.clShareCode.DataPropertyName = "xShareCode";
            this.clShareCode.HeaderText = "xShareCode";
            this.clShareCode.Name = "clShareCode";
            // 
            // clShareBrife
            // 
            this.clShareBrife.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.clShareBrife.DataPropertyName = "xShareBrife";
            this.clShareBrife.HeaderText = "xShareBrife";
            this.clShareBrife.Name = "clShareBrife";
            // 
            // clShareAdmin
            // 
            this.clShareAdmin.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.clShareAdmin.DataPropertyName = "xShareAdmin";
            this.clShareAdmin.HeaderText = "xShareAdmin";
            this.clShareAdmin.Name = "clShareAdmin";
            // 
            // clShareName
            // 
            this.clShareName.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.clShareName.DataPropertyName = "xShareName";
            this.clShareName.HeaderText = "xShareName";
            this.clShareName.Name = "clShareName";
            // 
            // clShareDate2
            // 
            this.clShareDate2.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.clShareDate2.DataPropertyName = "xShareDate2";
            this.clShareDate2.HeaderText = "xShareDate2";
            this.clShareDate2.Name = "clShareDate2";
            // 
            // clShareSerial
            // 
            this.clShareSerial.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.clShareSerial.DataPropertyName = "xShareSerial";
            this.clShareSerial.HeaderText = "xShareSerial";
            this.clShareSerial.Name = "clShareSerial";
            // 
            // clShareDate1
            // 
            this.clShareDate1.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.clShareDate1.DataPropertyName = "xShareDate1";
            this.clShareDate1.HeaderText = "xShareDate1";
            this.clShareDate1.Name = "clShareDate1";
            // 
            // clSharePoint
            // 
            this.clSharePoint.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.clSharePoint.DataPropertyName = "xSharePoint";
            this.clSharePoint.HeaderText = "xSharePoint";
            this.clSharePoint.Name = "clSharePoint";
            // 
            // clShareBrife2
            // 
            this.clShareBrife2.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.clShareBrife2.DataPropertyName = "xShareBrife2";
            this.clShareBrife2.HeaderText = "xShareBrife2";
            this.clShareBrife2.Name = "clShareBrife2";
            // 
            // clIsPercent
            // 
            this.clIsPercent.DataPropertyName = "xIsPercent";
            this.clIsPercent.HeaderText = "xIsPercent";
            this.clIsPercent.Name = "clIsPercent";
            // 
            // bdsShare
            // 
            this.bdsShare.DataMember = "spShare_FindByShareCode";
            this.bdsShare.DataSource = this.dsShare;
            // 
            // dsShare
            // 
            this.dsShare.DataSetName = "dsShare";
            this.dsShare.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // clBasicValue
            // 
            this.clBasicValue.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.clBasicValue.DataPropertyName = "xBasicValue";
            this.clBasicValue.DataSource = null;
            this.clBasicValue.DisplayMember = null;
            this.clBasicValue.HeaderText = "xBasicValue";
            this.clBasicValue.Name = "clBasicValue";
            this.clBasicValue.ValueMember = null;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.obneniaFilterView, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.obneniaNavigator, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.obneniaDataGridView, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(756, 575);
            this.tableLayoutPanel1.TabIndex = 4;
            // 
            // obneniaFilterView
            // 
            this.obneniaFilterView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obneniaFilterView.FilterColoumn = null;
            this.obneniaFilterView.FilterSuffixTextAnd = "";
            this.obneniaFilterView.FilterSuffixTextOR = "";
            this.obneniaFilterView.Location = new System.Drawing.Point(3, 530);
            this.obneniaFilterView.Margin = new System.Windows.Forms.Padding(3, 6, 3, 6);
            this.obneniaFilterView.Name = "obneniaFilterView";
            this.obneniaFilterView.Navigator = this.obneniaNavigator;
            this.obneniaFilterView.Size = new System.Drawing.Size(750, 39);
            this.obneniaFilterView.TabIndex = 999999999;
            // 
            // obneniaNavigator
            // 
            this.obneniaNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obneniaNavigator.Bindingsrc = this.bdsShare;
            this.obneniaNavigator.BtnPading = 0;
            this.obneniaNavigator.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.Image;
            this.obneniaNavigator.CanUser = canUser;
            this.obneniaNavigator.ds = this.dsShare;
            this.obneniaNavigator.Editable = false;
            this.obneniaNavigator.EnableDelete = false;
            this.obneniaNavigator.EnableFirst = false;
            this.obneniaNavigator.EnableInsert = false;
            this.obneniaNavigator.EnableLast = false;
            this.obneniaNavigator.EnableNext = false;
            this.obneniaNavigator.EnableOnView = false;
            this.obneniaNavigator.EnablePrevious = false;
            this.obneniaNavigator.EnablePrint = false;
            this.obneniaNavigator.EnableRefresh = false;
            this.obneniaNavigator.EnableSave = false;
            this.obneniaNavigator.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator.GridView = this.obneniaDataGridView;
            this.obneniaNavigator.LableMessage = "";
            this.obneniaNavigator.Location = new System.Drawing.Point(3, 494);
            this.obneniaNavigator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.obneniaNavigator.Name = "obneniaNavigator";
            this.obneniaNavigator.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.obneniaNavigator.ShowPrint = true;
            this.obneniaNavigator.ShowRepeat = false;
            this.obneniaNavigator.ShowSearch = false;
            this.obneniaNavigator.Size = new System.Drawing.Size(750, 25);
            this.obneniaNavigator.State = Lib.obneniaNavigator.NavigatorState.View;
            this.obneniaNavigator.TabIndex = 1;
            this.obneniaNavigator.BeforeSave += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator_BeforeSave);
            this.obneniaNavigator.AfterInsert += new System.EventHandler(this.obneniaNavigator_AfterInsert);
            // 
            // ta
            // 
            this.ta.SelectCommand = this.cmList;
            this.ta.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spShare_Select", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ID", "ID"),
                        new System.Data.Common.DataColumnMapping("xTitle", "xTitle"),
                        new System.Data.Common.DataColumnMapping("xValue", "xValue"),
                        new System.Data.Common.DataColumnMapping("xDescription", "xDescription")})});
            // 
            // cmList
            // 
            this.cmList.CommandText = "spShare_List";
            this.cmList.CommandType = System.Data.CommandType.StoredProcedure;
            this.cmList.Connection = this.sqlConnection;
            this.cmList.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@PageIndex", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@PageSize", System.Data.SqlDbType.Int, 4)});
            // 
            // frmShare
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(756, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmShare";
            this.Navigator = this.obneniaNavigator;
            this.Tag = "frmShare";
            this.Text = "سهام";
            this.Load += new System.EventHandler(this.frmShare_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.obneniaDataGridView)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bdsShare)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsShare)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Data.SqlClient.SqlCommand cmSelect;
        private System.Data.SqlClient.SqlConnection sqlConnection;
        private System.Data.SqlClient.SqlCommand cmInsert;
        private System.Data.SqlClient.SqlCommand cmUpdate;
        private System.Data.SqlClient.SqlCommand cmDelete;
        private System.Data.SqlClient.SqlDataAdapter ta2;
        private Lib.obneniaNavigator obneniaNavigator;
        private System.Windows.Forms.BindingSource bdsShare;
        private Components.obneniaDataGridView obneniaDataGridView;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Peyk.Forms.ds.dsShare dsShare;
        private Components.obneniaDataGridViewTextBoxColumn clPayLedgerID;
        private Components.obneniaDataGridViewTextBoxColumn clShareCode;
        private Components.obneniaDataGridViewTextBoxColumn clShareBrife;
        private Components.obneniaDataGridViewTextBoxColumn clShareName;
        private Components.obneniaDataGridViewTextBoxColumn clShareDate2;
        private Components.obneniaDataGridViewTextBoxColumn clShareSerial;
        private Components.obneniaDataGridViewTextBoxColumn clShareAdmin;
        private Components.obneniaDataGridViewComboBoxColumn clBasicValue;
        private Components.obneniaDataGridViewTextBoxColumn clShareDate1;
        private Components.obneniaDataGridViewTextBoxColumn clSharePoint;
        private Components.obneniaDataGridViewTextBoxColumn clShareBrife2;
        private System.Windows.Forms.DataGridViewCheckBoxColumn clIsPercent;
        private System.Data.SqlClient.SqlDataAdapter ta;
        private System.Data.SqlClient.SqlCommand cmList;
        private Lib.obneniaFilterView obneniaFilterView;
    }
}
