using Components;
using Lib;
using Peyk.Forms.ds;
using System;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using A;

namespace Peyk
{
    public partial class frmDriver
    {
        #region Components
        private SqlCommand sqlSelectCommand1;
        private SqlConnection sqlConnection1;
        private SqlCommand sqlInsertCommand1;
        private SqlCommand sqlUpdateCommand1;
        private SqlCommand sqlDeleteCommand1;
        private SqlDataAdapter sqlDataAdapter1;
        private Lib.obneniaNavigator obneniaNavigator;
        private BindingSource bindingSource;
        private obneniaDataGridView gvDriver;
        private TableLayoutPanel tableLayoutPanel1;
        private Panel panelGrid;
        private dsDriver dsDriver;
        private SqlDataAdapter spDriver_SelectTableAdapter;
        private SqlCommand spDriver_DeleteCommand;
        private SqlCommand spDriver_InsertCommand;
        private SqlCommand spDriver_SelectCommand;
        private SqlCommand spDriver_UpdateCommand;
        private obneniaDataGridViewTextBoxColumn gvcCode;
        private obneniaDataGridViewTextBoxColumn gvcActor;
        private obneniaDataGridViewTextBoxColumn gvcName;
        private obneniaDataGridViewTextBoxColumn gvcTell;
        private obneniaDataGridViewTextBoxColumn gvcxAsnRow;
        private obneniaDataGridViewTextBoxColumn gvcGisName;
        private obneniaDataGridViewTextBoxColumn gvcActorMBL;
        private obneniaDataGridViewTextBoxColumn gvcAddress;
        private obneniaDataGridViewTextBoxColumn gvcxSmsType;
        private obneniaDataGridViewTextBoxColumn gvcxSmsDate;
        private obneniaDataGridViewTextBoxColumn gvcxSmsTime;
        private obneniaDataGridViewTextBoxColumn gvcLock;
        private DataGridViewCheckBoxColumn gvcxIsActive;
        private Lib.obneniaFilterView obneniaFilterView;
        #endregion
        void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            DataGridViewCellStyle dataGridViewCellStyle4 = new DataGridViewCellStyle();
            Lib.Permission.CanUser canUser1 = new Lib.Permission.CanUser();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlDataAdapter1 = new System.Data.SqlClient.SqlDataAdapter();
            this.gvDriver = new Components.obneniaDataGridView();
            this.gvcCode = new Components.obneniaDataGridViewTextBoxColumn();
            this.gvcActor = new Components.obneniaDataGridViewTextBoxColumn();
            this.gvcName = new Components.obneniaDataGridViewTextBoxColumn();
            this.gvcTell = new Components.obneniaDataGridViewTextBoxColumn();
            this.gvcxAsnRow = new Components.obneniaDataGridViewTextBoxColumn();
            this.gvcGisName = new Components.obneniaDataGridViewTextBoxColumn();
            this.gvcActorMBL = new Components.obneniaDataGridViewTextBoxColumn();
            this.gvcAddress = new Components.obneniaDataGridViewTextBoxColumn();
            this.gvcxSmsType = new Components.obneniaDataGridViewTextBoxColumn();
            this.gvcxSmsDate = new Components.obneniaDataGridViewTextBoxColumn();
            this.gvcxSmsTime = new Components.obneniaDataGridViewTextBoxColumn();
            this.gvcLock = new Components.obneniaDataGridViewTextBoxColumn();
            this.gvcxIsActive = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsDriver = new Peyk.Forms.ds.dsDriver();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.obneniaFilterView = new Lib.obneniaFilterView();
            this.obneniaNavigator = new Lib.obneniaNavigator();
            this.panelGrid = new System.Windows.Forms.Panel();
            this.spDriver_SelectTableAdapter = new System.Data.SqlClient.SqlDataAdapter();
            this.spDriver_DeleteCommand = new System.Data.SqlClient.SqlCommand();
            this.spDriver_InsertCommand = new System.Data.SqlClient.SqlCommand();
            this.spDriver_SelectCommand = new System.Data.SqlClient.SqlCommand();
            this.spDriver_UpdateCommand = new System.Data.SqlClient.SqlCommand();
            ((System.ComponentModel.ISupportInitialize)(this.gvDriver)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDriver)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            this.panelGrid.SuspendLayout();
            this.SuspendLayout();
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "spDriver_Select";
            this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=db.example;Initial Catalog=Peyk;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "spDriver_Delete";
            this.sqlDeleteCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand1.Connection = this.sqlConnection1;
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@CODE", System.Data.SqlDbType.Int, 4, "xDriverCode")});
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "spDriver_Insert";
            this.sqlInsertCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand1.Connection = this.sqlConnection1;
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 50, "xDriverName"),
            new System.Data.SqlClient.SqlParameter("@Actor", System.Data.SqlDbType.NVarChar, 50, "xDriverActor"),
            new System.Data.SqlClient.SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 10, "xDriverTel"),
            new System.Data.SqlClient.SqlParameter("@xGPSLat", System.Data.SqlDbType.Float, 8, "xAsnRow"),
            new System.Data.SqlClient.SqlParameter("@xGisName", System.Data.SqlDbType.NVarChar, 50, "xDriverGisName"),
            new System.Data.SqlClient.SqlParameter("@xActorMBL", System.Data.SqlDbType.NVarChar, 50, "xDriverActorMBL"),
            new System.Data.SqlClient.SqlParameter("@xAddress", System.Data.SqlDbType.NVarChar, 100, "xDriverAddress"),
            new System.Data.SqlClient.SqlParameter("@xIsActive", System.Data.SqlDbType.Bit, 1, "xDriverIsActive"),
            new System.Data.SqlClient.SqlParameter("@xSmsType", System.Data.SqlDbType.NVarChar, 50, "xDriverSmsType"),
            new System.Data.SqlClient.SqlParameter("@xSmsDate", System.Data.SqlDbType.NVarChar, 50, "xDriverSmsDate"),
            new System.Data.SqlClient.SqlParameter("@xSmsTime", System.Data.SqlDbType.NVarChar, 200, "xDriverSmsTime"),
            new System.Data.SqlClient.SqlParameter("@fUserCode", System.Data.SqlDbType.BigInt, 8, "xUserCode")});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "spDriver_Update";
            this.sqlUpdateCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand1.Connection = this.sqlConnection1;
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 50, "xDriverName"),
            new System.Data.SqlClient.SqlParameter("@Actor", System.Data.SqlDbType.NVarChar, 50, "xDriverActor"),
            new System.Data.SqlClient.SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 10, "xDriverTel"),
            new System.Data.SqlClient.SqlParameter("@xGPSLat", System.Data.SqlDbType.Float, 8, "xAsnRow"),
            new System.Data.SqlClient.SqlParameter("@xGisName", System.Data.SqlDbType.NVarChar, 50, "xDriverGisName"),
            new System.Data.SqlClient.SqlParameter("@xActorMBL", System.Data.SqlDbType.NVarChar, 50, "xDriverActorMBL"),
            new System.Data.SqlClient.SqlParameter("@xAddress", System.Data.SqlDbType.NVarChar, 100, "xDriverAddress"),
            new System.Data.SqlClient.SqlParameter("@xIsActive", System.Data.SqlDbType.Bit, 1, "xDriverIsActive"),
            new System.Data.SqlClient.SqlParameter("@xSmsType", System.Data.SqlDbType.NVarChar, 50, "xDriverSmsType"),
            new System.Data.SqlClient.SqlParameter("@xSmsDate", System.Data.SqlDbType.NVarChar, 50, "xDriverSmsDate"),
            new System.Data.SqlClient.SqlParameter("@xSmsTime", System.Data.SqlDbType.NVarChar, 200, "xDriverSmsTime"),
            new System.Data.SqlClient.SqlParameter("@fUserCode", System.Data.SqlDbType.BigInt, 8, "xUserCode"),
            new System.Data.SqlClient.SqlParameter("@CODE", System.Data.SqlDbType.Int, 4, "xDriverCode")});
            // 
            // sqlDataAdapter1
            // 
            this.sqlDataAdapter1.DeleteCommand = this.sqlDeleteCommand1;
            this.sqlDataAdapter1.InsertCommand = this.sqlInsertCommand1;
            this.sqlDataAdapter1.SelectCommand = this.sqlSelectCommand1;
            this.sqlDataAdapter1.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spDriver_Select", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("xDriverCode", "xDriverCode"),
                        new System.Data.Common.DataColumnMapping("xDriverActor", "xDriverActor"),
                        new System.Data.Common.DataColumnMapping("xDriverTel", "xDriverTel"),
                        new System.Data.Common.DataColumnMapping("xAsnRow", "xAsnRow"),
                        new System.Data.Common.DataColumnMapping("xDriverGisName", "xDriverGisName"),
                        new System.Data.Common.DataColumnMapping("xDriverActorMBL", "xDriverActorMBL"),
                        new System.Data.Common.DataColumnMapping("xDriverAddress", "xDriverAddress"),
                        new System.Data.Common.DataColumnMapping("xDriverIsActive", "xDriverIsActive"),
                        new System.Data.Common.DataColumnMapping("xDriverSmsType", "xDriverSmsType"),
                        new System.Data.Common.DataColumnMapping("xDriverSmsDate", "xDriverSmsDate"),
                        new System.Data.Common.DataColumnMapping("xDriverSmsTime", "xDriverSmsTime"),
                        new System.Data.Common.DataColumnMapping("xUserCode", "xUserCode"),
                        new System.Data.Common.DataColumnMapping("xDriverName", "xDriverName")})});
            this.sqlDataAdapter1.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // gvDriver
            // 
            this.gvDriver.AllowUserToAddRows = false;
            this.gvDriver.AllowUserToDeleteRows = false;
            this.gvDriver.AllowUserToResizeRows = false;
            this.gvDriver.AutoGenerateColumns = false;
            this.gvDriver.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.gvDriver.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.gvcCode,
            this.gvcActor,
            this.gvcName,
            this.gvcTell,
            this.gvcxAsnRow,
            this.gvcGisName,
            this.gvcActorMBL,
            this.gvcAddress,
            this.gvcxSmsType,
            this.gvcxSmsDate,
            this.gvcxSmsTime,
            this.gvcLock,
            this.gvcxIsActive});
            this.gvDriver.DataSource = this.bindingSource;
            this.gvDriver.Dock = System.Windows.Forms.DockStyle.Fill;
            this.gvDriver.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.gvDriver.Location = new System.Drawing.Point(0, 0);
            this.gvDriver.Name = "gvDriver";
            this.gvDriver.NextControl = null;
            this.gvDriver.OrderColomns = null;
            this.gvDriver.PerControl = null;
            this.gvDriver.ReadOnly = true;
            this.gvDriver.RowHeadersWidth = 40;
            this.gvDriver.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            dataGridViewCellStyle4.Font = new System.Drawing.Font("Tahoma", 12F);
            this.gvDriver.RowsDefaultCellStyle = dataGridViewCellStyle4;
            this.gvDriver.RowTemplate.Height = 40;
            this.gvDriver.Size = new System.Drawing.Size(716, 475);
            this.gvDriver.TabIndex = 0;
            this.gvDriver.RowValidating += new System.Windows.Forms.DataGridViewCellCancelEventHandler(this.gvDriver_RowValidating);
            // 
            // gvcCode
            // 
            this.gvcCode.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.gvcCode.DataPropertyName = "xDriverCode";
            this.gvcCode.HeaderText = "xDriverCode";
            this.gvcCode.Name = "gvcCode";
            this.gvcCode.ReadOnly = true;
            // 
            // gvcName
            // 
            this.gvcName.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.gvcName.DataPropertyName = "xDriverName";
            this.gvcName.HeaderText = "xDriverName";
            this.gvcName.Name = "gvcName";
            this.gvcName.ReadOnly = true;
            // 
            // gvcActor
            // 
            this.gvcActor.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.gvcActor.DataPropertyName = "xDriverActor";
            this.gvcActor.HeaderText = "xDriverActor";
            this.gvcActor.Name = "gvcActor";
            this.gvcActor.ReadOnly = true;
            // 
            // gvcTell
            // 
            this.gvcTell.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.gvcTell.DataPropertyName = "xDriverTel";
            this.gvcTell.HeaderText = "xDriverTel";
            this.gvcTell.Name = "gvcTell";
            this.gvcTell.ReadOnly = true;
            // 
            // gvcGisName
            // 
            this.gvcGisName.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.gvcGisName.DataPropertyName = "xDriverGisName";
            this.gvcGisName.HeaderText = "xDriverGisName";
            this.gvcGisName.Name = "gvcGisName";
            this.gvcGisName.ReadOnly = true;
            // 
            // gvcActorMBL
            // 
            this.gvcActorMBL.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.gvcActorMBL.DataPropertyName = "xDriverActorMBL";
            this.gvcActorMBL.HeaderText = "xDriverActorMBL";
            this.gvcActorMBL.Name = "gvcActorMBL";
            this.gvcActorMBL.ReadOnly = true;
            // 
            // gvcAddress
            // 
            this.gvcAddress.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.gvcAddress.DataPropertyName = "xDriverAddress";
            this.gvcAddress.HeaderText = "xDriverAddress";
            this.gvcAddress.Name = "gvcAddress";
            this.gvcAddress.ReadOnly = true;
            // 
            // gvcxIsActive
            // 
            this.gvcxIsActive.DataPropertyName = "xDriverIsActive";
            this.gvcxIsActive.HeaderText = "xDriverIsActive";
            this.gvcxIsActive.Name = "gvcxIsActive";
            this.gvcxIsActive.ReadOnly = true;
            // 
            // gvcLock
            // 
            this.gvcLock.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.gvcLock.DataPropertyName = "xUserCode";
            this.gvcLock.HeaderText = "xUserCode";
            this.gvcLock.Name = "gvcLock";
            this.gvcLock.ReadOnly = true;
            // 
            // gvcxSmsType
            // 
            this.gvcxSmsType.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.gvcxSmsType.DataPropertyName = "xDriverSmsType";
            this.gvcxSmsType.HeaderText = "xDriverSmsType";
            this.gvcxSmsType.Name = "gvcxSmsType";
            this.gvcxSmsType.ReadOnly = true;
            // 
            // gvcxSmsDate
            // 
            this.gvcxSmsDate.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.gvcxSmsDate.DataPropertyName = "xDriverSmsDate";
            this.gvcxSmsDate.HeaderText = "xDriverSmsDate";
            this.gvcxSmsDate.Name = "gvcxSmsDate";
            this.gvcxSmsDate.ReadOnly = true;
            // 
            // gvcxSmsTime
            // 
            this.gvcxSmsTime.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.gvcxSmsTime.DataPropertyName = "xDriverSmsTime";
            this.gvcxSmsTime.HeaderText = "xDriverSmsTime";
            this.gvcxSmsTime.Name = "gvcxSmsTime";
            this.gvcxSmsTime.ReadOnly = true;
            // 
            // gvcxAsnRow
            // 
            this.gvcxAsnRow.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.gvcxAsnRow.DataPropertyName = "xAsnRow";
            this.gvcxAsnRow.HeaderText = "xAsnRow";
            this.gvcxAsnRow.Name = "gvcxAsnRow";
            this.gvcxAsnRow.ReadOnly = true;
            // 
            // bindingSource
            // 
            this.bindingSource.DataMember = "spDriver_Select";
            this.bindingSource.DataSource = this.dsDriver;
            // 
            // dsDriver
            // 
            this.dsDriver.DataSetName = "dsDriver";
            this.dsDriver.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.obneniaFilterView, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panelGrid, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.obneniaNavigator, 0, 1);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(12, 14);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(722, 558);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // obneniaFilterView
            // 
            this.obneniaFilterView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.obneniaFilterView.FilterColoumn = null;
            this.obneniaFilterView.FilterSuffixTextAnd = "";
            this.obneniaFilterView.FilterSuffixTextOR = "";
            this.obneniaFilterView.Location = new System.Drawing.Point(3, 521);
            this.obneniaFilterView.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.obneniaFilterView.Name = "obneniaFilterView";
            this.obneniaFilterView.Navigator = this.obneniaNavigator;
            this.obneniaFilterView.Size = new System.Drawing.Size(716, 32);
            this.obneniaFilterView.TabIndex = 999999998;
            // 
            // obneniaNavigator
            // 
            this.obneniaNavigator.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obneniaNavigator.AutoSize = true;
            this.obneniaNavigator.Bindingsrc = this.bindingSource;
            this.obneniaNavigator.BtnPading = 0;
            this.obneniaNavigator.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.TextOnly;
            this.obneniaNavigator.CanUser = canUser1;
            this.obneniaNavigator.ds = this.dsDriver;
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
            this.obneniaNavigator.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator.GridView = this.gvDriver;
            this.obneniaNavigator.LableMessage = "";
            this.obneniaNavigator.Location = new System.Drawing.Point(3, 486);
            this.obneniaNavigator.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.obneniaNavigator.Name = "obneniaNavigator";
            this.obneniaNavigator.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.obneniaNavigator.ShowPrint = true;
            this.obneniaNavigator.ShowRepeat = false;
            this.obneniaNavigator.ShowSearch = true;
            this.obneniaNavigator.Size = new System.Drawing.Size(716, 25);
            this.obneniaNavigator.State = Lib.obneniaNavigator.NavigatorState.EditSaveLoad;
            this.obneniaNavigator.TabIndex = 0;
            this.obneniaNavigator.AfterEditableChange += new System.EventHandler(this.obneniaNavigator_AfterEditableChange);
            this.obneniaNavigator.BeforeSave += new System.ComponentModel.CancelEventHandler(this.bindingSource_BeforeSave);
            this.obneniaNavigator.AfterInsert += new System.EventHandler(this.obneniaNavigator_AfterInsert);
            // 
            // panelGrid
            // 
            this.panelGrid.Controls.Add(this.gvDriver);
            this.panelGrid.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelGrid.Location = new System.Drawing.Point(3, 3);
            this.panelGrid.Name = "panelGrid";
            this.panelGrid.Size = new System.Drawing.Size(716, 475);
            this.panelGrid.TabIndex = 0;
            // 
            // spDriver_SelectTableAdapter
            // 
            this.spDriver_SelectTableAdapter.DeleteCommand = this.spDriver_DeleteCommand;
            this.spDriver_SelectTableAdapter.InsertCommand = this.spDriver_InsertCommand;
            this.spDriver_SelectTableAdapter.SelectCommand = this.spDriver_SelectCommand;
            this.spDriver_SelectTableAdapter.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spDriver_Select", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("xDriverCode", "xDriverCode"),
                        new System.Data.Common.DataColumnMapping("xDriverActor", "xDriverActor"),
                        new System.Data.Common.DataColumnMapping("xDriverTel", "xDriverTel"),
                        new System.Data.Common.DataColumnMapping("xAsnRow", "xAsnRow"),
                        new System.Data.Common.DataColumnMapping("xDriverGisName", "xDriverGisName"),
                        new System.Data.Common.DataColumnMapping("xDriverActorMBL", "xDriverActorMBL"),
                        new System.Data.Common.DataColumnMapping("xDriverAddress", "xDriverAddress"),
                        new System.Data.Common.DataColumnMapping("xDriverIsActive", "xDriverIsActive"),
                        new System.Data.Common.DataColumnMapping("xDriverSmsType", "xDriverSmsType"),
                        new System.Data.Common.DataColumnMapping("xDriverSmsDate", "xDriverSmsDate"),
                        new System.Data.Common.DataColumnMapping("xDriverSmsTime", "xDriverSmsTime"),
                        new System.Data.Common.DataColumnMapping("xUserCode", "xUserCode"),
                        new System.Data.Common.DataColumnMapping("xDriverName", "xDriverName")})});
            this.spDriver_SelectTableAdapter.UpdateCommand = this.spDriver_UpdateCommand;
            // 
            // spDriver_DeleteCommand
            // 
            this.spDriver_DeleteCommand.CommandText = "spDriver_Delete";
            this.spDriver_DeleteCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.spDriver_DeleteCommand.Connection = this.sqlConnection1;
            this.spDriver_DeleteCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@CODE", System.Data.SqlDbType.Int, 4, "xDriverCode")});
            // 
            // spDriver_InsertCommand
            // 
            this.spDriver_InsertCommand.CommandText = "spDriver_Insert";
            this.spDriver_InsertCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.spDriver_InsertCommand.Connection = this.sqlConnection1;
            this.spDriver_InsertCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 50, "xDriverName"),
            new System.Data.SqlClient.SqlParameter("@Actor", System.Data.SqlDbType.NVarChar, 50, "xDriverActor"),
            new System.Data.SqlClient.SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 10, "xDriverTel"),
            new System.Data.SqlClient.SqlParameter("@xGPSLat", System.Data.SqlDbType.Float, 8, "xAsnRow"),
            new System.Data.SqlClient.SqlParameter("@xGisName", System.Data.SqlDbType.NVarChar, 50, "xDriverGisName"),
            new System.Data.SqlClient.SqlParameter("@xActorMBL", System.Data.SqlDbType.NVarChar, 50, "xDriverActorMBL"),
            new System.Data.SqlClient.SqlParameter("@xAddress", System.Data.SqlDbType.NVarChar, 100, "xDriverAddress"),
            new System.Data.SqlClient.SqlParameter("@xIsActive", System.Data.SqlDbType.Bit, 1, "xDriverIsActive"),
            new System.Data.SqlClient.SqlParameter("@xSmsType", System.Data.SqlDbType.NVarChar, 50, "xDriverSmsType"),
            new System.Data.SqlClient.SqlParameter("@xSmsDate", System.Data.SqlDbType.NVarChar, 50, "xDriverSmsDate"),
            new System.Data.SqlClient.SqlParameter("@xSmsTime", System.Data.SqlDbType.NVarChar, 200, "xDriverSmsTime"),
            new System.Data.SqlClient.SqlParameter("@fUserCode", System.Data.SqlDbType.BigInt, 8, "xUserCode")});
            // 
            // spDriver_SelectCommand
            // 
            this.spDriver_SelectCommand.CommandText = "spDriver_Select";
            this.spDriver_SelectCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.spDriver_SelectCommand.Connection = this.sqlConnection1;
            this.spDriver_SelectCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
            // 
            // spDriver_UpdateCommand
            // 
            this.spDriver_UpdateCommand.CommandText = "spDriver_Update";
            this.spDriver_UpdateCommand.CommandType = System.Data.CommandType.StoredProcedure;
            this.spDriver_UpdateCommand.Connection = this.sqlConnection1;
            this.spDriver_UpdateCommand.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@Name", System.Data.SqlDbType.NVarChar, 50, "xDriverName"),
            new System.Data.SqlClient.SqlParameter("@Actor", System.Data.SqlDbType.NVarChar, 50, "xDriverActor"),
            new System.Data.SqlClient.SqlParameter("@Tel", System.Data.SqlDbType.NVarChar, 10, "xDriverTel"),
            new System.Data.SqlClient.SqlParameter("@xGPSLat", System.Data.SqlDbType.Float, 8, "xAsnRow"),
            new System.Data.SqlClient.SqlParameter("@xGisName", System.Data.SqlDbType.NVarChar, 50, "xDriverGisName"),
            new System.Data.SqlClient.SqlParameter("@xActorMBL", System.Data.SqlDbType.NVarChar, 50, "xDriverActorMBL"),
            new System.Data.SqlClient.SqlParameter("@xAddress", System.Data.SqlDbType.NVarChar, 100, "xDriverAddress"),
            new System.Data.SqlClient.SqlParameter("@xIsActive", System.Data.SqlDbType.Bit, 1, "xDriverIsActive"),
            new System.Data.SqlClient.SqlParameter("@xSmsType", System.Data.SqlDbType.NVarChar, 50, "xDriverSmsType"),
            new System.Data.SqlClient.SqlParameter("@xSmsDate", System.Data.SqlDbType.NVarChar, 50, "xDriverSmsDate"),
            new System.Data.SqlClient.SqlParameter("@xSmsTime", System.Data.SqlDbType.NVarChar, 200, "xDriverSmsTime"),
            new System.Data.SqlClient.SqlParameter("@fUserCode", System.Data.SqlDbType.BigInt, 8, "xUserCode"),
            new System.Data.SqlClient.SqlParameter("@CODE", System.Data.SqlDbType.Int, 4, "xDriverCode")});
            // 
            // frmDriver
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(7F, 16F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(746, 600);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmDriver";
            this.Navigator = this.obneniaNavigator;
            this.Tag = "frmDriver";
            this.Text = "Peyk-Driver";
            this.Load += new System.EventHandler(this.frmDriver_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            ((System.ComponentModel.ISupportInitialize)(this.gvDriver)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsDriver)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.panelGrid.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
