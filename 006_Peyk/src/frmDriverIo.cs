/*
 * Shows a read-only grid of driver trip records for a date range and the driver chosen in the
 * combo box, filled from the spDriverIo_List stored procedure into a typed dataset. The
 * constructor passes the current user id to the driver-list adapter. Load sets up the grid columns
 * and restores the user's last date range. The show button clears the result table and refills it
 * for the chosen dates and driver, then turns on the filter bar only if rows came back. One
 * dataset holds both the driver list behind the combo box and the trip rows behind the grid.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Data.SqlClient;
using Components;
using Lib;
using Lib.Permission;
using Peyk.Forms.ds;
namespace Peyk
{
	public class frmDriverIo : Lib.frmBase
	{
		private System.Windows.Forms.BindingSource bsDriverIoList;
		private Components.obneniaDataGridView dgvDriverIo;
		private Lib.obneniaNavigator navDriverIo;
		private System.Windows.Forms.TableLayoutPanel tlpMain;
		private System.Windows.Forms.Panel pnlFilter;
		private System.Data.SqlClient.SqlDataAdapter daDrivers;
		private System.Data.SqlClient.SqlCommand cmdDrivers;
		private System.Windows.Forms.Label lblEndDate;
		private System.Windows.Forms.Label lblStartDate;
		private Components.obneniaDateTextbox txtEndDate;
		private Components.obneniaDateTextbox txtStartDate;
		private System.Data.SqlClient.SqlConnection cnnMain;
		private Lib.obneniaFilterView fvDriverIo;
		private System.Windows.Forms.Label lblDriver;
		private Components.obneniaComboBox cmbDriver;
		private Components.obneniaShowButton btnShowReport;
		private System.Data.SqlClient.SqlDataAdapter daDriverIo;
		private System.Data.SqlClient.SqlCommand cmdDriverIo;
		/// <summary>
		/// Holds two tables: spDrivers_List, which feeds cmbDriver through bsDrivers, and
		/// spDriverIo_List, which feeds the grid through bsDriverIoList.
		/// </summary>
		private Peyk.Forms.ds.dsDriverIoList dsDriverIoList1;
		private System.Windows.Forms.BindingSource bsDrivers;
		private Components.obneniaDataGridViewTextBoxColumn colSrvLogId;
		private Components.obneniaDataGridViewTextBoxColumn colServiceId;
		private Components.obneniaDataGridViewTextBoxColumn colName;
		private Components.obneniaDataGridViewTextBoxColumn colDescription;
		private Components.obneniaDataGridViewTextBoxColumn colNameFamily;
		private Components.obneniaDataGridViewTextBoxColumn colPatient;
		private Components.obneniaDataGridViewTextBoxColumn colReturnKilometers;
		private Components.obneniaDataGridViewTextBoxColumn colSdDecimals;
		private Components.obneniaDataGridViewTextBoxColumn colEnterDateTime;
		private System.ComponentModel.IContainer components = null;
		public frmDriverIo()
		{
			InitializeComponent();
			// Registers the driver-list table and its adapter with the base form's data list,
			// which is also handed to the navigator.
			this.pdats=new Lib.Datum.Organs(){new Lib.Datum.Organ(dsDriverIoList1,"spDrivers_List",daDrivers,false)};
			base.Navigator.pdats=pdats;
			// The driver list is requested per user, so the parameter is set once here with the
			// current user id.
			daDrivers.SelectCommand.Parameters["@UserId"].Value=Lib.Util.UserID;
		}
		private void ClearData(object sender, System.EventArgs e)
		{
			dsDriverIoList1.spDriverIo_List.Clear();
		}
		private void frmDriverIo_Load(object sender, System.EventArgs e)
		{
			// The two id columns stay bound but hidden.
			Lib.GUI.SetHidenColumn(colSrvLogId);
			Lib.GUI.SetHidenColumn(colServiceId);
			Lib.GUI.SetCustomizeColumn(colPatient,true,"نام بيمار",Lib.GUI.W075);
			Lib.GUI.SetCustomizeColumn(colName,true,"مبدا سفر",Lib.GUI.W075);
			Lib.GUI.SetCustomizeColumn(colDescription,true,"مقصد سفر",Lib.GUI.W075);
			Lib.GUI.SetCustomizeColumn(colNameFamily,true,"نام راننده",Lib.GUI.W075);
			Lib.GUI.SetCustomizeColumn(colReturnKilometers,true,"ميل برگشت",Lib.GUI.W060);
			Lib.GUI.SetCustomizeColumn(colEnterDateTime,true,"تلفن بيمار",Lib.GUI.W075);
			Lib.GUI.SetCustomizeColumn(colSdDecimals,true,"زمان حزکت",Lib.GUI.W075);
			Lib.GUI.SetDataGridView(dgvDriverIo,false,System.Drawing.Color.WhiteSmoke);
			fvDriverIo.Navigator=navDriverIo;
			// Stays off until a report returns rows; see btnShowReport_Click.
			fvDriverIo.Enabled=false;
			// Uses the same header texts that were set on the columns above.
			fvDriverIo.FilterColoumn="نام راننده,نام بيمار,مبدا سفر,مقصد سفر,ميل برگشت,زمان حزکت";
			// Restores the dates kept in Lib.Util by the last report run.
			txtStartDate.Date=Lib.Util.xUserStartDate;
			txtEndDate.Date=Lib.Util.xUserEndDate;
		}
		private void navDriverIo_AfterEditableChange(object sender, System.EventArgs e)
		{
			dgvDriverIo.Focus();
		}
		private void btnShowReport_Click(object sender, System.EventArgs e)
		{
			// Stores the chosen dates so that the next load of this form starts with them.
			Lib.Util.xUserStartDate=txtStartDate.Date;
			Lib.Util.xUserEndDate=txtEndDate.Date;
			Lib.Util.xUserEndDate=txtEndDate.Date;
			// Empties the table first so that a new run replaces the old rows rather than adding
			// to them.
			ClearData(sender,e);
			Lib.Datum.Transmit.Fill(daDriverIo,dsDriverIoList1.spDriverIo_List,new Lib.Datum.Organ.SqlInParameter[]{new Lib.Datum.Organ.SqlInParameter("@DateF",txtStartDate.Date),new Lib.Datum.Organ.SqlInParameter("@DateT",txtEndDate.Date),new Lib.Datum.Organ.SqlInParameter("@DriverId",Lib.Util.ComboNotZero(cmbDriver))},null,true);
			// With zero rows the filter bar stays disabled.
			fvDriverIo.Enabled=bsDriverIoList.Count>0;
		}
		/// <summary>
		/// The empty override means the base class print handling does not run for this form.
		/// </summary>
		protected override void OnPrint(System.Windows.Forms.PaintEventArgs e)
		{
		}
		private void navDriverIo_OnViewReport(object sender, System.ComponentModel.CancelEventArgs e)
		{
		}
		protected override void Dispose(bool disposing)
		{
			if(disposing && components!=null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		private void InitializeComponent()
		{
			System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1=new System.Windows.Forms.DataGridViewCellStyle();
			this.components=new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources=new System.ComponentModel.ComponentResourceManager(typeof(frmDriverIo));
			Lib.Permission.CanUser canUser1=new Lib.Permission.CanUser();
			this.dgvDriverIo=new Components.obneniaDataGridView();
			this.colSrvLogId=new Components.obneniaDataGridViewTextBoxColumn();
			this.colServiceId=new Components.obneniaDataGridViewTextBoxColumn();
			this.colName=new Components.obneniaDataGridViewTextBoxColumn();
			this.colDescription=new Components.obneniaDataGridViewTextBoxColumn();
			this.colNameFamily=new Components.obneniaDataGridViewTextBoxColumn();
			this.colPatient=new Components.obneniaDataGridViewTextBoxColumn();
			this.colReturnKilometers=new Components.obneniaDataGridViewTextBoxColumn();
			this.colSdDecimals=new Components.obneniaDataGridViewTextBoxColumn();
			this.colEnterDateTime=new Components.obneniaDataGridViewTextBoxColumn();
			this.bsDriverIoList=new System.Windows.Forms.BindingSource(this.components);
			this.dsDriverIoList1=new Peyk.Forms.ds.dsDriverIoList();
			this.tlpMain=new System.Windows.Forms.TableLayoutPanel();
			this.fvDriverIo=new Lib.obneniaFilterView();
			this.navDriverIo=new Lib.obneniaNavigator();
			this.pnlFilter=new System.Windows.Forms.Panel();
			this.lblDriver=new System.Windows.Forms.Label();
			this.cmbDriver=new Components.obneniaComboBox(this.components);
			this.bsDrivers=new System.Windows.Forms.BindingSource(this.components);
			this.lblEndDate=new System.Windows.Forms.Label();
			this.lblStartDate=new System.Windows.Forms.Label();
			this.txtEndDate=new Components.obneniaDateTextbox();
			this.txtStartDate=new Components.obneniaDateTextbox();
			this.btnShowReport=new Components.obneniaShowButton();
			this.daDrivers=new System.Data.SqlClient.SqlDataAdapter();
			this.cmdDrivers=new System.Data.SqlClient.SqlCommand();
			this.cnnMain=new System.Data.SqlClient.SqlConnection();
			this.daDriverIo=new System.Data.SqlClient.SqlDataAdapter();
			this.cmdDriverIo=new System.Data.SqlClient.SqlCommand();
			((System.ComponentModel.ISupportInitialize)this.dgvDriverIo).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.bsDriverIoList).BeginInit();
			((System.ComponentModel.ISupportInitialize)this.dsDriverIoList1).BeginInit();
			this.tlpMain.SuspendLayout();
			this.pnlFilter.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)this.bsDrivers).BeginInit();
			this.SuspendLayout();
			// 
			// dgvDriverIo
			// 
			this.dgvDriverIo.AllowUserToAddRows=false;
			this.dgvDriverIo.AllowUserToDeleteRows=false;
			this.dgvDriverIo.AllowUserToResizeRows=false;
			this.dgvDriverIo.Anchor=((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.dgvDriverIo.AutoGenerateColumns=false;
			this.dgvDriverIo.ColumnHeadersHeightSizeMode=System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
			this.dgvDriverIo.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colSrvLogId,
            this.colServiceId,
            this.colName,
            this.colDescription,
            this.colNameFamily,
            this.colPatient,
            this.colReturnKilometers,
            this.colSdDecimals,
            this.colEnterDateTime});
			this.dgvDriverIo.DataSource=this.bsDriverIoList;
			this.dgvDriverIo.EditMode=System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
			this.dgvDriverIo.Location=new System.Drawing.Point(0, 76);
			this.dgvDriverIo.Name="dgvDriverIo";
			this.dgvDriverIo.NextControl=null;
			this.dgvDriverIo.PerControl=null;
			this.dgvDriverIo.ReadOnly=true;
			this.dgvDriverIo.RowHeadersWidth=40;
			this.dgvDriverIo.RowHeadersWidthSizeMode=System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
			dataGridViewCellStyle1.Font=new System.Drawing.Font("Tahoma", 12F);
			this.dgvDriverIo.RowsDefaultCellStyle=dataGridViewCellStyle1;
			this.dgvDriverIo.RowTemplate.Height=40;
			this.dgvDriverIo.Size=new System.Drawing.Size(738, 346);
			this.dgvDriverIo.TabIndex=5;
			// 
			// colSrvLogId
			// 
			this.colSrvLogId.CellKeyPress=Components.CMP.CellKeyPress.NormalPress;
			this.colSrvLogId.DataPropertyName="SrvLogId";
			this.colSrvLogId.HeaderText="SrvLogId";
			this.colSrvLogId.Name="colSrvLogId";
			this.colSrvLogId.ReadOnly=true;
			// 
			// colServiceId
			// 
			this.colServiceId.CellKeyPress=Components.CMP.CellKeyPress.NormalPress;
			this.colServiceId.DataPropertyName="ServiceId";
			this.colServiceId.HeaderText="ServiceId";
			this.colServiceId.Name="colServiceId";
			this.colServiceId.ReadOnly=true;
			// 
			// colName
			// 
			this.colName.CellKeyPress=Components.CMP.CellKeyPress.NormalPress;
			this.colName.DataPropertyName="Name";
			this.colName.HeaderText="Name";
			this.colName.Name="colName";
			this.colName.ReadOnly=true;
			// 
			// colDescription
			// 
			this.colDescription.CellKeyPress=Components.CMP.CellKeyPress.NormalPress;
			this.colDescription.DataPropertyName="Description";
			this.colDescription.HeaderText="Description";
			this.colDescription.Name="colDescription";
			this.colDescription.ReadOnly=true;
			// 
			// colNameFamily
			// 
			this.colNameFamily.CellKeyPress=Components.CMP.CellKeyPress.NormalPress;
			this.colNameFamily.DataPropertyName="NameFamily";
			this.colNameFamily.HeaderText="NameFamily";
			this.colNameFamily.Name="colNameFamily";
			this.colNameFamily.ReadOnly=true;
			// 
			// colPatient
			// 
			this.colPatient.CellKeyPress=Components.CMP.CellKeyPress.NormalPress;
			this.colPatient.DataPropertyName="Patient";
			this.colPatient.HeaderText="Patient";
			this.colPatient.Name="colPatient";
			this.colPatient.ReadOnly=true;
			// 
			// colReturnKilometers
			// 
			this.colReturnKilometers.CellKeyPress=Components.CMP.CellKeyPress.NormalPress;
			this.colReturnKilometers.DataPropertyName="ReturnKilometers";
			this.colReturnKilometers.HeaderText="ReturnKilometers";
			this.colReturnKilometers.Name="colReturnKilometers";
			this.colReturnKilometers.ReadOnly=true;
			// 
			// colSdDecimals
			// 
			this.colSdDecimals.CellKeyPress=Components.CMP.CellKeyPress.NormalPress;
			this.colSdDecimals.DataPropertyName="SdDecimals";
			this.colSdDecimals.HeaderText="SdDecimals";
			this.colSdDecimals.Name="colSdDecimals";
			this.colSdDecimals.ReadOnly=true;
			// 
			// colEnterDateTime
			// 
			this.colEnterDateTime.CellKeyPress=Components.CMP.CellKeyPress.NormalPress;
			this.colEnterDateTime.DataPropertyName="EnterDateTime";
			this.colEnterDateTime.HeaderText="EnterDateTime";
			this.colEnterDateTime.Name="colEnterDateTime";
			this.colEnterDateTime.ReadOnly=true;
			// 
			// bsDriverIoList
			// 
			this.bsDriverIoList.DataMember="spDriverIo_List";
			this.bsDriverIoList.DataSource=this.dsDriverIoList1;
			// 
			// dsDriverIoList1
			// 
			this.dsDriverIoList1.DataSetName="dsDriverIoList";
			this.dsDriverIoList1.SchemaSerializationMode=System.Data.SchemaSerializationMode.IncludeSchema;
			// 
			// tlpMain
			// 
			this.tlpMain.ColumnCount=1;
			this.tlpMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.Controls.Add(this.fvDriverIo, 0, 2);
			this.tlpMain.Controls.Add(this.navDriverIo, 0, 1);
			this.tlpMain.Controls.Add(this.pnlFilter, 0, 0);
			this.tlpMain.Dock=System.Windows.Forms.DockStyle.Fill;
			this.tlpMain.Location=new System.Drawing.Point(0, 0);
			this.tlpMain.Name="tlpMain";
			this.tlpMain.RowCount=3;
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
			this.tlpMain.Size=new System.Drawing.Size(744, 493);
			this.tlpMain.TabIndex=0;
			// 
			// fvDriverIo
			// 
			this.fvDriverIo.Dock=System.Windows.Forms.DockStyle.Fill;
			this.fvDriverIo.FilterColoumn=null;
			this.fvDriverIo.FilterSuffixTextAnd="";
			this.fvDriverIo.FilterSuffixTextOR="";
			this.fvDriverIo.Location=new System.Drawing.Point(3, 463);
			this.fvDriverIo.Margin=new System.Windows.Forms.Padding(3, 4, 3, 4);
			this.fvDriverIo.Name="fvDriverIo";
			this.fvDriverIo.Navigator=this.navDriverIo;
			this.fvDriverIo.Size=new System.Drawing.Size(738, 26);
			this.fvDriverIo.TabIndex=999999997;
			// 
			// navDriverIo
			// 
			this.navDriverIo.Anchor=((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.navDriverIo.BackColor=System.Drawing.SystemColors.Control;
			this.navDriverIo.Bindingsrc=this.bsDriverIoList;
			this.navDriverIo.BtnPading=0;
			this.navDriverIo.ButtonsDisplayStyle=Lib.obneniaNavigator.NavigatorDisplayStyle.AllButton;
			this.navDriverIo.CanUser=canUser1;
			this.navDriverIo.ds=this.dsDriverIoList1;
			this.navDriverIo.Editable=false;
			this.navDriverIo.EnableDelete=false;
			this.navDriverIo.EnableFirst=false;
			this.navDriverIo.EnableInsert=false;
			this.navDriverIo.EnableLast=false;
			this.navDriverIo.EnableNext=false;
			this.navDriverIo.EnableOnView=true;
			this.navDriverIo.EnablePrevious=false;
			this.navDriverIo.EnablePrint=true;
			this.navDriverIo.EnableRefresh=false;
			this.navDriverIo.EnableSave=false;
			this.navDriverIo.Font=new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.navDriverIo.GridView=this.dgvDriverIo;
			this.navDriverIo.LableMessage="";
			this.navDriverIo.Location=new System.Drawing.Point(3, 431);
			this.navDriverIo.Name="navDriverIo";
			this.navDriverIo.ShowDelete=false;
			this.navDriverIo.ShowEdit=false;
			this.navDriverIo.ShowInsert=false;
			this.navDriverIo.ShowPrint=true;
			this.navDriverIo.ShowRefresh=false;
			this.navDriverIo.ShowRepeat=false;
			this.navDriverIo.ShowSave=false;
			this.navDriverIo.ShowSearch=false;
			this.navDriverIo.Size=new System.Drawing.Size(738, 25);
			this.navDriverIo.State=Lib.obneniaNavigator.NavigatorState.Browser;
			this.navDriverIo.TabIndex=999999996;
			this.navDriverIo.AfterEditableChange+=new System.EventHandler(this.navDriverIo_AfterEditableChange);
			this.navDriverIo.OnViewReport+=new System.ComponentModel.CancelEventHandler(this.navDriverIo_OnViewReport);
			// 
			// pnlFilter
			// 
			this.pnlFilter.Controls.Add(this.lblDriver);
			this.pnlFilter.Controls.Add(this.cmbDriver);
			this.pnlFilter.Controls.Add(this.lblEndDate);
			this.pnlFilter.Controls.Add(this.lblStartDate);
			this.pnlFilter.Controls.Add(this.txtEndDate);
			this.pnlFilter.Controls.Add(this.txtStartDate);
			this.pnlFilter.Controls.Add(this.btnShowReport);
			this.pnlFilter.Controls.Add(this.dgvDriverIo);
			this.pnlFilter.Dock=System.Windows.Forms.DockStyle.Fill;
			this.pnlFilter.Location=new System.Drawing.Point(3, 3);
			this.pnlFilter.Name="pnlFilter";
			this.pnlFilter.Size=new System.Drawing.Size(738, 422);
			this.pnlFilter.TabIndex=0;
			// 
			// lblDriver
			// 
			this.lblDriver.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblDriver.AutoSize=true;
			this.lblDriver.Location=new System.Drawing.Point(459, 18);
			this.lblDriver.Name="lblDriver";
			this.lblDriver.Size=new System.Drawing.Size(43, 16);
			this.lblDriver.TabIndex=1000000013;
			this.lblDriver.Text="نام راننده";
			// 
			// cmbDriver
			// 
			this.cmbDriver.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left
                    | System.Windows.Forms.AnchorStyles.Right)));
			this.cmbDriver.AutoDropDown=false;
			this.cmbDriver.BackColor=System.Drawing.SystemColors.Window;
			this.cmbDriver.DataSource=this.bsDrivers;
			this.cmbDriver.DisplayMember="Name";
			this.cmbDriver.ForeColor=System.Drawing.SystemColors.WindowText;
			this.cmbDriver.FormattingEnabled=true;
			this.cmbDriver.Location=new System.Drawing.Point(295, 15);
			this.cmbDriver.Margin=new System.Windows.Forms.Padding(4, 3, 4, 3);
			this.cmbDriver.Name="cmbDriver";
			this.cmbDriver.ReadOnly=false;
			this.cmbDriver.Size=new System.Drawing.Size(159, 24);
			this.cmbDriver.TabIndex=1000000012;
			this.cmbDriver.ValueMember="SrvLogId";
			// 
			// bsDrivers
			// 
			this.bsDrivers.DataMember="spDrivers_List";
			this.bsDrivers.DataSource=this.dsDriverIoList1;
			// 
			// lblEndDate
			// 
			this.lblEndDate.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblEndDate.AutoSize=true;
			this.lblEndDate.Location=new System.Drawing.Point(670, 47);
			this.lblEndDate.Name="lblEndDate";
			this.lblEndDate.Size=new System.Drawing.Size(51, 16);
			this.lblEndDate.TabIndex=1000000011;
			this.lblEndDate.Text="تاریخ پایان";
			// 
			// lblStartDate
			// 
			this.lblStartDate.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.lblStartDate.AutoSize=true;
			this.lblStartDate.Location=new System.Drawing.Point(670, 16);
			this.lblStartDate.Name="lblStartDate";
			this.lblStartDate.Size=new System.Drawing.Size(51, 16);
			this.lblStartDate.TabIndex=1000000010;
			this.lblStartDate.Text="تاریخ شروع";
			// 
			// txtEndDate
			// 
			this.txtEndDate.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtEndDate.Font=new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.txtEndDate.ForeColor=System.Drawing.Color.White;
			this.txtEndDate.Location=new System.Drawing.Point(540, 46);
			this.txtEndDate.Name="txtEndDate";
			this.txtEndDate.RightToLeft=System.Windows.Forms.RightToLeft.Yes;
			this.txtEndDate.Size=new System.Drawing.Size(124, 24);
			this.txtEndDate.TabIndex=1;
			this.txtEndDate.Text="  /  /    ";
			this.txtEndDate.TextAlign=System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// txtStartDate
			// 
			this.txtStartDate.Anchor=((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
			this.txtStartDate.Font=new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
			this.txtStartDate.ForeColor=System.Drawing.Color.White;
			this.txtStartDate.Location=new System.Drawing.Point(540, 15);
			this.txtStartDate.Name="txtStartDate";
			this.txtStartDate.RightToLeft=System.Windows.Forms.RightToLeft.Yes;
			this.txtStartDate.Size=new System.Drawing.Size(124, 24);
			this.txtStartDate.TabIndex=0;
			this.txtStartDate.Text="  /  /    ";
			this.txtStartDate.TextAlign=System.Windows.Forms.HorizontalAlignment.Center;
			// 
			// btnShowReport
			// 
			this.btnShowReport.Location=new System.Drawing.Point(2, 9);
			this.btnShowReport.Name="btnShowReport";
			this.btnShowReport.Size=new System.Drawing.Size(84, 61);
			this.btnShowReport.TabIndex=2;
			this.btnShowReport.Text="نمایش گزارش";
			this.btnShowReport.Click+=new System.EventHandler(this.btnShowReport_Click);
			// 
			// daDrivers
			// 
			this.daDrivers.SelectCommand=this.cmdDrivers;
			this.daDrivers.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spDrivers_List", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("SrvLogId", "SrvLogId"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Patient", "Patient")})});
			// 
			// cmdDrivers
			// 
			this.cmdDrivers.CommandText="dbo.spDrivers_List";
			this.cmdDrivers.CommandType=System.Data.CommandType.StoredProcedure;
			this.cmdDrivers.Connection=this.cnnMain;
			this.cmdDrivers.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@UserId", System.Data.SqlDbType.Int, 4)});
			// 
			// cnnMain
			// 
			this.cnnMain.ConnectionString="Data Source=.;Initial Catalog=Peyk;Integrated Security=True";
			this.cnnMain.FireInfoMessageEventOnUserErrors=false;
			// 
			// daDriverIo
			// 
			this.daDriverIo.SelectCommand=this.cmdDriverIo;
			this.daDriverIo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spDriverIo_List", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("ReturnKilometers", "ReturnKilometers"),
                        new System.Data.Common.DataColumnMapping("ServiceId", "ServiceId"),
                        new System.Data.Common.DataColumnMapping("Description", "Description"),
                        new System.Data.Common.DataColumnMapping("NameFamily", "NameFamily"),
                        new System.Data.Common.DataColumnMapping("Name", "Name"),
                        new System.Data.Common.DataColumnMapping("Patient", "Patient"),
                        new System.Data.Common.DataColumnMapping("SdDecimals", "SdDecimals"),
                        new System.Data.Common.DataColumnMapping("EnterDateTime", "EnterDateTime")})});
			// 
			// cmdDriverIo
			// 
			this.cmdDriverIo.CommandText="dbo.spDriverIo_List";
			this.cmdDriverIo.CommandType=System.Data.CommandType.StoredProcedure;
			this.cmdDriverIo.Connection=this.cnnMain;
			this.cmdDriverIo.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@DriverId", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@DateF", System.Data.SqlDbType.Char, 10),
            new System.Data.SqlClient.SqlParameter("@DateT", System.Data.SqlDbType.Char, 10)});
			// 
			// frmDriverIo
			// 
			this.AutoScaleDimensions=new System.Drawing.SizeF(7F, 16F);
			this.AutoScaleMode=System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize=new System.Drawing.Size(744, 518);
			this.Controls.Add(this.tlpMain);
			this.Margin=new System.Windows.Forms.Padding(4, 5, 4, 5);
			this.Name="frmDriverIo";
			this.Navigator=this.navDriverIo;
			this.ShowButton=this.btnShowReport;
			this.Tag="frmDriverIo";
			this.Text="استفاده رانندگان";
			this.Load+=new System.EventHandler(this.frmDriverIo_Load);
			this.Controls.SetChildIndex(this.tlpMain, 0);
			((System.ComponentModel.ISupportInitialize)this.dgvDriverIo).EndInit();
			((System.ComponentModel.ISupportInitialize)this.bsDriverIoList).EndInit();
			((System.ComponentModel.ISupportInitialize)this.dsDriverIoList1).EndInit();
			this.tlpMain.ResumeLayout(false);
			this.pnlFilter.ResumeLayout(false);
			this.pnlFilter.PerformLayout();
			((System.ComponentModel.ISupportInitialize)this.bsDrivers).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}
	}
}
