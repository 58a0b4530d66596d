/*
 * A Windows Forms report that loads service statistics from a stored procedure into a typed
 * dataset and shows them in a read-only grid. The constructor registers the two lookup tables that
 * feed the combo boxes, sets their shared parameters and styles the grid columns. The show button
 * runs OnReport, which stores the chosen dates, clears the old result, fills the statistics table
 * through daStatistics and enables the filter view when rows come back. All three commands share
 * the single SqlConnection built in InitializeComponent.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Data.SqlClient;
using System.Drawing;
using Components;
using Lib;
using System.Windows.Forms;
using Str = A.StringTable;
using static Lib.Datum;
using System.Collections.Generic;



namespace Peyk
{
public class frmServiceStatistics : frmBase
{
	BindingSource bsStatistics;
	obneniaDataGridView dgvStatistics;
	obneniaNavigator navStatistics;
	TableLayoutPanel tlpMain;
	Panel pnlTop;
	SqlDataAdapter daStatistics;
	SqlCommand cmdStatistics;
	Label lblDateTo;
	Label lblDateFrom;
	obneniaDateTextbox txtDateTo, txtDateFrom;
	SqlConnection cnn;
	obneniaFilterView fvStatistics;
	Label lblCostSpeedBank;
	obneniaComboBox cmbCostSpeedBankName;
	SqlDataAdapter daCostSpeedBank;
	SqlCommand cmdCostSpeedBank;
	BindingSource bsCostSpeedBank;
	Forms.ds.dsServiceStatistics dsStatistics;
	SqlDataAdapter daComSpeed;
	SqlCommand cmdComSpeed;
	Label lblComSpeed;
	obneniaComboBox cmbComSpeedName;
	RadioButton rdbLevel2;
	RadioButton rdbLevel1;
	obneniaComboBox cmbComSpeedCode, cmbCostSpeedBankCode;
	BindingSource bsComSpeed;
	obneniaShowButton btnShow;
	obneniaDataGridViewTextBoxColumn colId, colServiceType, colComSpeedPrice;
	obneniaDataGridViewPriceTextBoxColumn colPrice, colCost;
	DataGridViewTextBoxColumn colCount;
	obneniaDataGridViewTextBoxColumn colTakPrice, colInfoTarifPrice, colServiceName;
	IContainer components = null;
	public frmServiceStatistics()
	{
		InitializeComponent();
			// Both lookup tables live in dsStatistics under the same names that bsCostSpeedBank
			// and bsComSpeed bind to, and the navigator is given this same list.
			pdats = new Organs
			{
				new Organ(dsStatistics, Str.Get(1496), daCostSpeedBank, false, null, null),
				new Organ(dsStatistics, Str.Get(1579), daComSpeed, false, null, null),
			};

		Navigator.pdats = pdats;
		
		// Parameters are fetched by name, so these names must match the ones added in
		// InitializeComponent, or the indexer fails; both commands receive the same user value.
		SqlParameter xUserId = daCostSpeedBank.SelectCommand.Parameters["@UserId"];
		SqlParameter yUserId = daComSpeed.SelectCommand.Parameters["@UserId"];
		string xUserIdValue = Str.Get(41117);
		yUserId.Value = xUserId.Value = xUserIdValue;
		// Both lookup commands get @Summarize here.
		daCostSpeedBank.SelectCommand.Parameters["@Summarize"].Value = daComSpeed.SelectCommand.Parameters["@Summarize"].Value = 0;
		
		ControlArray = new List<Control> { txtDateFrom, txtDateTo, cmbCostSpeedBankCode, 
			cmbCostSpeedBankName, cmbComSpeedCode, cmbComSpeedName, btnShow };
		
		GUI.SetHidenColumn(colId);
		GUI.SetPriceColumn(colCost, true, Str.Get(51004), GUI.W075);
		GUI.SetPriceColumn(colPrice, true, Str.Get(64370), GUI.W075);
		GUI.SetCustomizeColumn(colServiceType, true, Str.Get(41196), GUI.W150, Components.CMP.CellKeyPress.Text);
		GUI.SetCustomizeColumn(colComSpeedPrice, true, Str.Get(60154), GUI.W075, Components.CMP.CellKeyPress.Text);
		GUI.SetCustomizeColumn(colServiceName, true, Str.Get(64383), GUI.W075, Components.CMP.CellKeyPress.Text);
		GUI.SetCustomizeColumn(colTakPrice, true, Str.Get(64402), GUI.W075, Components.CMP.CellKeyPress.Text);
		GUI.SetCustomizeColumn(colInfoTarifPrice, true, Str.Get(64425), GUI.W075, Components.CMP.CellKeyPress.Text);

		GUI.SetDataGridView(dgvStatistics, false, System.Drawing.Color.WhiteSmoke);
		fvStatistics.Navigator = navStatistics;
		fvStatistics.Enabled = false;
		// Overrides the null that InitializeComponent set; "Title" is the column daStatistics maps
		// and colServiceType shows.
		fvStatistics.FilterColoumn = "Title";

		// OnReport writes these shared dates back, so the last range used is restored the next
		// time the form is built.
		txtDateFrom.Date = Lib.Util.xUserStartDate;
		txtDateTo.Date = Lib.Util.xUserEndDate;
	}
	#region Report
	void navStatistics_OnViewReport(object sender, System.ComponentModel.CancelEventArgs e)
	{
	}
	void dgvStatistics_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
	{
	}
	void OnReport(object sender, EventArgs e)
	{
		Lib.Util.xUserStartDate = txtDateFrom.Date;
		Lib.Util.xUserEndDate = txtDateTo.Date;
		
		// Old rows are removed first so a new run never shows rows from the previous one.
		ClearResult(sender, e);
		SqlDataAdapter da = daStatistics;
		Forms.ds.dsServiceStatistics.spServices_StatisticsDataTable dt = dsStatistics.spServices_Statistics;
		Organ.SqlInParameter[] InPara = new Organ.SqlInParameter[5];
		InPara[0] = new Organ.SqlInParameter("@DateFrom", txtDateFrom.Date);
		InPara[1] = new Organ.SqlInParameter("@DateTo", txtDateTo.Date);
		InPara[2] = new Organ.SqlInParameter("@CostSpeedCodeBank", Lib.Util.ComboNotZero(cmbCostSpeedBankCode));
		InPara[3] = new Organ.SqlInParameter("@ComSpeedCode", Lib.Util.ComboNotZero(cmbComSpeedCode));
		// rdbLevel1 starts checked, so by default the second string-table value is sent.
		InPara[4] = new Organ.SqlInParameter("@FilterLevel1", rdbLevel2.Checked ? Str.Get(41117) : Str.Get(40699));
		Transmit.Fill(da, dt, InPara, null, true);
		
		// Starts disabled in the constructor and turns on only when the fill returned at least one
		// row.
		fvStatistics.Enabled = bsStatistics.Count > 0;
	}
	#endregion
	void frmServiceStatistics_Load(object sender, EventArgs e)
	{}
	/// <summary>
	/// Clears only the statistics table; the lookup tables behind the combo boxes keep their rows.
	/// </summary>
	void ClearResult(object sender, EventArgs e)
	{
		dsStatistics.spServices_Statistics.Clear();
	}

	/// <summary>
	/// The components container owns the binding sources and combo boxes created with it.
	/// </summary>
	protected override void Dispose(bool disposing)
	{
		if (disposing && components != null)
		{
			components.Dispose();
		}
		base.Dispose(disposing);
	}

	/// <summary>
	/// Each BeginInit and SuspendLayout here is paired with an EndInit or ResumeLayout at the end;
	/// the grid has AutoGenerateColumns off, so only the nine declared columns appear.
	/// </summary>
	private void InitializeComponent()
	{
		this.components = new System.ComponentModel.Container();
		DataGridViewCellStyle rowsCellStyle = new DataGridViewCellStyle();
		Lib.Permission.CanUser canUser = new Lib.Permission.CanUser();
		this.dgvStatistics = new obneniaDataGridView();
		this.bsStatistics = new BindingSource(this.components);
		this.dsStatistics = new Forms.ds.dsServiceStatistics();
		this.tlpMain = new TableLayoutPanel();
		this.fvStatistics = new obneniaFilterView();
		this.navStatistics = new obneniaNavigator();
		this.pnlTop = new Panel();
		this.btnShow = new obneniaShowButton();
		this.cmbComSpeedCode = new obneniaComboBox(this.components);
		this.bsComSpeed = new BindingSource(this.components);
		this.cmbCostSpeedBankCode = new obneniaComboBox(this.components);
		this.bsCostSpeedBank = new BindingSource(this.components);
		this.rdbLevel2 = new RadioButton();
		this.rdbLevel1 = new RadioButton();
		this.lblComSpeed = new Label();
		this.cmbComSpeedName = new obneniaComboBox(this.components);
		this.lblCostSpeedBank = new Label();
		this.cmbCostSpeedBankName = new obneniaComboBox(this.components);
		this.lblDateTo = new Label();
		this.lblDateFrom = new Label();
		this.txtDateTo = new obneniaDateTextbox();
		this.txtDateFrom = new obneniaDateTextbox();
		this.daStatistics = new SqlDataAdapter();
		this.cmdStatistics = new SqlCommand();
		this.cnn = new SqlConnection();
		this.daCostSpeedBank = new SqlDataAdapter();
		this.cmdCostSpeedBank = new SqlCommand();
		this.daComSpeed = new SqlDataAdapter();
		this.cmdComSpeed = new SqlCommand();
		this.colId = new obneniaDataGridViewTextBoxColumn();
		this.colServiceType = new obneniaDataGridViewTextBoxColumn();
		this.colComSpeedPrice = new obneniaDataGridViewTextBoxColumn();
		this.colPrice = new obneniaDataGridViewPriceTextBoxColumn();
		this.colCost = new obneniaDataGridViewPriceTextBoxColumn();
		this.colCount = new DataGridViewTextBoxColumn();
		this.colTakPrice = new obneniaDataGridViewTextBoxColumn();
		this.colInfoTarifPrice = new obneniaDataGridViewTextBoxColumn();
		this.colServiceName = new obneniaDataGridViewTextBoxColumn();
		((ISupportInitialize)this.dgvStatistics).BeginInit();
		((ISupportInitialize)this.bsStatistics).BeginInit();
		((ISupportInitialize)this.dsStatistics).BeginInit();
		this.tlpMain.SuspendLayout();
		((ISupportInitialize)this.navStatistics).BeginInit();
		this.pnlTop.SuspendLayout();
		((ISupportInitialize)this.btnShow).BeginInit();
		((ISupportInitialize)this.bsComSpeed).BeginInit();
		((ISupportInitialize)this.bsCostSpeedBank).BeginInit();
		this.SuspendLayout();
		//
		// dgvStatistics
		//
		this.dgvStatistics.AllowUserToAddRows = false;
		this.dgvStatistics.AllowUserToDeleteRows = false;
		this.dgvStatistics.AllowUserToResizeRows = false;
		this.dgvStatistics.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.dgvStatistics.AutoGenerateColumns = false;
		this.dgvStatistics.AutoNavigateToNextControlOnLastRow = false;
		this.dgvStatistics.BackgroundColor = SystemColors.ControlLight;
		this.dgvStatistics.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
		this.dgvStatistics.Columns.AddRange(new DataGridViewColumn[] {
			this.colId,
			this.colServiceType,
			this.colComSpeedPrice,
			this.colPrice,
			this.colCost,
			this.colCount,
			this.colTakPrice,
			this.colInfoTarifPrice,
			this.colServiceName});
		this.dgvStatistics.DataSource = this.bsStatistics;
		this.dgvStatistics.DeSelectAfterLostFocus = false;
		this.dgvStatistics.EditMode = DataGridViewEditMode.EditProgrammatically;
		this.dgvStatistics.Font = new Font(Str.Get(52851), 10F);
		this.dgvStatistics.Location = new Point(0, 76);
		this.dgvStatistics.Name = Str.Get(43439);
		this.dgvStatistics.NextControl = null;
		this.dgvStatistics.PerControl = null;
		this.dgvStatistics.ReadOnly = true;
		this.dgvStatistics.RowHeadersWidth = 40;
		this.dgvStatistics.RowHeadersWidthSizeMode = DataGridViewRowHeadersWidthSizeMode.DisableResizing;
		rowsCellStyle.Font = new Font(Str.Get(38953), 12F);
		this.dgvStatistics.RowsDefaultCellStyle = rowsCellStyle;
		this.dgvStatistics.RowTemplate.Height = 40;
		this.dgvStatistics.Size = new Size(738, 377);
		this.dgvStatistics.TabIndex = 5;
		this.dgvStatistics.RowHeaderMouseDoubleClick += new DataGridViewCellMouseEventHandler(this.dgvStatistics_RowHeaderMouseDoubleClick);
		//
		// bsStatistics
		//
		this.bsStatistics.DataMember = Str.Get(46453);
		this.bsStatistics.DataSource = this.dsStatistics;
		//
		// dsStatistics
		//
		this.dsStatistics.DataSetName = Str.Get(46496);
		this.dsStatistics.SchemaSerializationMode = SchemaSerializationMode.IncludeSchema;
		//
		// tlpMain
		//
		this.tlpMain.ColumnCount = 1;
		this.tlpMain.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100F));
		this.tlpMain.Controls.Add(this.fvStatistics, 0, 2);
		this.tlpMain.Controls.Add(this.navStatistics, 0, 1);
		this.tlpMain.Controls.Add(this.pnlTop, 0, 0);
		this.tlpMain.Dock = DockStyle.Fill;
		this.tlpMain.Font = new Font(Str.Get(52851), 10F);
		this.tlpMain.Location = new Point(0, 0);
		this.tlpMain.Name = Str.Get(38603);
		this.tlpMain.RowCount = 3;
		this.tlpMain.RowStyles.Add(new RowStyle(SizeType.Percent, 100F));
		this.tlpMain.RowStyles.Add(new RowStyle());
		this.tlpMain.RowStyles.Add(new RowStyle());
		this.tlpMain.Size = new Size(744, 518);
		this.tlpMain.TabIndex = 0;
		//
		// fvStatistics
		//
		this.fvStatistics.Dock = DockStyle.Fill;
		this.fvStatistics.FilterColoumn = null;
		this.fvStatistics.FilterOperator = Str.Get(63779);
		this.fvStatistics.FilterSuffixTextAnd = "";
		this.fvStatistics.FilterSuffixTextOR = "";
		this.fvStatistics.Font = new Font(Str.Get(38647), 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
		this.fvStatistics.Location = new Point(3, 488);
		this.fvStatistics.Margin = new Padding(3, 4, 3, 4);
		this.fvStatistics.Name = Str.Get(43819);
		this.fvStatistics.Navigator = this.navStatistics;
		this.fvStatistics.Size = new Size(738, 26);
		this.fvStatistics.TabIndex = 999999997;
		//
		// navStatistics
		//
		this.navStatistics.AccessibleRole = AccessibleRole.None;
		this.navStatistics.AddNewItem = null;
		this.navStatistics.Anchor = AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
		this.navStatistics.AskBeforeSave = true;
		this.navStatistics.AutoSize = false;
		this.navStatistics.BackColor = SystemColors.Control;
		this.navStatistics.Bindingsrc = this.bsStatistics;
		this.navStatistics.btnInsertIsClickedNow = false;
		this.navStatistics.BtnPading = 0;
		this.navStatistics.ButtonsDisplayStyle = obneniaNavigator.NavigatorDisplayStyle.ImageAndText;
		this.navStatistics.CanUser = canUser;
		this.navStatistics.CountItemFormat = Str.Get(38638);
		this.navStatistics.Dock = DockStyle.None;
		this.navStatistics.ds = this.dsStatistics;
		this.navStatistics.Editable = false;
		this.navStatistics.EnableDelete = false;
		this.navStatistics.EnableEdit = false;
		this.navStatistics.EnableFirst = false;
		this.navStatistics.EnableInsert = false;
		this.navStatistics.EnableLast = false;
		this.navStatistics.EnableNext = false;
		this.navStatistics.EnableOnView = true;
		this.navStatistics.EnablePrevious = false;
		this.navStatistics.EnablePrint = true;
		this.navStatistics.EnableRefresh = false;
		this.navStatistics.EnableSave = false;
		this.navStatistics.ExportGridView = this.dgvStatistics;
		this.navStatistics.ExportKindFormat = obneniaNavigator.ExportKind.Excel;
		this.navStatistics.Font = new Font(Str.Get(38647), 8.25F, FontStyle.Regular, GraphicsUnit.Point, 178);
		this.navStatistics.GridView = this.dgvStatistics;
		this.navStatistics.GripMargin = new Padding(0);
		this.navStatistics.GripStyle = ToolStripGripStyle.Hidden;
		this.navStatistics.LableMessage = "";
		this.navStatistics.Location = new Point(0, 459);
		this.navStatistics.MaintblName = null;
		this.navStatistics.Name = Str.Get(38660);
		this.navStatistics.NotWorkInGrid = false;
		this.navStatistics.PositionItem = null;
		this.navStatistics.RecordFarsi = Str.Get(38687);
		this.navStatistics.RightToLeft = RightToLeft.No;
		this.navStatistics.SelectPrintKey = null;
		this.navStatistics.ShowCount = true;
		this.navStatistics.ShowDelete = false;
		this.navStatistics.ShowEdit = false;
		this.navStatistics.ShowInsert = false;
		this.navStatistics.ShowIObuttons = obneniaNavigator.ShowIOKind.Export;
		this.navStatistics.ShowNavigationButtons = true;
		this.navStatistics.ShowPrint = true;
		this.navStatistics.ShowRefresh = false;
		this.navStatistics.ShowRepeat = false;
		this.navStatistics.ShowSave = false;
		this.navStatistics.ShowSearch = false;
		this.navStatistics.Size = new Size(744, 25);
		this.navStatistics.Sort = "";
		this.navStatistics.State = obneniaNavigator.NavigatorState.View;
		this.navStatistics.TabIndex = 999999996;
		this.navStatistics.Text = Str.Get(38698);
		this.navStatistics.OnViewReport += new CancelEventHandler(this.navStatistics_OnViewReport);
		//
		// pnlTop
		//
		this.pnlTop.Controls.Add(this.btnShow);
		this.pnlTop.Controls.Add(this.cmbComSpeedCode);
		this.pnlTop.Controls.Add(this.cmbCostSpeedBankCode);
		this.pnlTop.Controls.Add(this.rdbLevel2);
		this.pnlTop.Controls.Add(this.rdbLevel1);
		this.pnlTop.Controls.Add(this.lblComSpeed);
		this.pnlTop.Controls.Add(this.cmbComSpeedName);
		this.pnlTop.Controls.Add(this.lblCostSpeedBank);
		this.pnlTop.Controls.Add(this.cmbCostSpeedBankName);
		this.pnlTop.Controls.Add(this.lblDateTo);
		this.pnlTop.Controls.Add(this.lblDateFrom);
		this.pnlTop.Controls.Add(this.txtDateTo);
		this.pnlTop.Controls.Add(this.txtDateFrom);
		this.pnlTop.Controls.Add(this.dgvStatistics);
		this.pnlTop.Dock = DockStyle.Fill;
		this.pnlTop.Font = new Font(Str.Get(52851), 10F);
		this.pnlTop.Location = new Point(3, 3);
		this.pnlTop.Name = Str.Get(38733);
		this.pnlTop.Size = new Size(738, 453);
		this.pnlTop.TabIndex = 0;
		//
		// btnShow
		//
		this.btnShow.BackColorCustom = Color.FromArgb(240, 244, 244);
		this.btnShow.BorderColorCustom = Color.FromArgb(122, 122, 142);
		this.btnShow.buttomText = "";
		this.btnShow.Font = new Font(Str.Get(38647), 10F);
		this.btnShow.ForeColorCustom = Color.FromArgb(122, 122, 142);
		this.btnShow.Location = new Point(19, 15);
		this.btnShow.Name = Str.Get(63788);
		this.btnShow.NotChangeBakColorOnFocus = false;
		this.btnShow.NotChangeBakColorOnLeave = false;
		this.btnShow.Size = new Size(73, 54);
		this.btnShow.TabIndex = 1000000016;
		this.btnShow.Text = Str.Get(43940);
		this.btnShow.Click += new EventHandler(this.OnReport);
		//
		// cmbComSpeedCode
		//
		this.cmbComSpeedCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.cmbComSpeedCode.AutoDropDown = false;
		this.cmbComSpeedCode.BackColor = SystemColors.Window;
		this.cmbComSpeedCode.DataSource = this.bsComSpeed;
		this.cmbComSpeedCode.DisplayMember = Str.Get(2675);
		this.cmbComSpeedCode.Font = new Font(Str.Get(52851), 10F, FontStyle.Regular, GraphicsUnit.Point, 178);
		this.cmbComSpeedCode.ForeColor = SystemColors.WindowText;
		this.cmbComSpeedCode.FormattingEnabled = true;
		this.cmbComSpeedCode.IntegralHeight = false;
		this.cmbComSpeedCode.Location = new Point(401, 46);
		this.cmbComSpeedCode.Margin = new Padding(4, 3, 4, 3);
		this.cmbComSpeedCode.Name = Str.Get(39901);
		this.cmbComSpeedCode.ReadOnly = false;
		this.cmbComSpeedCode.Size = new Size(55, 28);
		this.cmbComSpeedCode.TabIndex = 4;
		this.cmbComSpeedCode.ValueMember = Str.Get(119);
		this.cmbComSpeedCode.WithEmptyRow = false;
		//
		// bsComSpeed
		//
		this.bsComSpeed.DataMember = Str.Get(1579);
		this.bsComSpeed.DataSource = this.dsStatistics;
		//
		// cmbCostSpeedBankCode
		//
		this.cmbCostSpeedBankCode.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.cmbCostSpeedBankCode.AutoDropDown = false;
		this.cmbCostSpeedBankCode.BackColor = SystemColors.Window;
		this.cmbCostSpeedBankCode.DataSource = this.bsCostSpeedBank;
		this.cmbCostSpeedBankCode.DisplayMember = Str.Get(1897);
		this.cmbCostSpeedBankCode.Font = new Font(Str.Get(52851), 10F, FontStyle.Regular, GraphicsUnit.Point, 178);
		this.cmbCostSpeedBankCode.ForeColor = SystemColors.WindowText;
		this.cmbCostSpeedBankCode.FormattingEnabled = true;
		this.cmbCostSpeedBankCode.IntegralHeight = false;
		this.cmbCostSpeedBankCode.Location = new Point(401, 15);
		this.cmbCostSpeedBankCode.Margin = new Padding(4, 3, 4, 3);
		this.cmbCostSpeedBankCode.Name = Str.Get(40511);
		this.cmbCostSpeedBankCode.ReadOnly = false;
		this.cmbCostSpeedBankCode.Size = new Size(55, 28);
		this.cmbCostSpeedBankCode.TabIndex = 2;
		this.cmbCostSpeedBankCode.ValueMember = Str.Get(119);
		this.cmbCostSpeedBankCode.WithEmptyRow = false;
		//
		// bsCostSpeedBank
		//
		this.bsCostSpeedBank.DataMember = Str.Get(1496);
		this.bsCostSpeedBank.DataSource = this.dsStatistics;
		//
		// rdbLevel2
		//
		this.rdbLevel2.AutoSize = true;
		this.rdbLevel2.Font = new Font(Str.Get(52851), 10F);
		this.rdbLevel2.Location = new Point(111, 47);
		this.rdbLevel2.Name = Str.Get(63815);
		this.rdbLevel2.Size = new Size(113, 25);
		this.rdbLevel2.TabIndex = 7;
		this.rdbLevel2.Text = Str.Get(63830);
		this.rdbLevel2.UseVisualStyleBackColor = true;
		//
		// rdbLevel1
		//
		this.rdbLevel1.AutoSize = true;
		this.rdbLevel1.Checked = true;
		this.rdbLevel1.Font = new Font(Str.Get(52851), 10F);
		this.rdbLevel1.Location = new Point(126, 19);
		this.rdbLevel1.Name = Str.Get(63859);
		this.rdbLevel1.Size = new Size(98, 25);
		this.rdbLevel1.TabIndex = 6;
		this.rdbLevel1.TabStop = true;
		this.rdbLevel1.Text = Str.Get(63876);
		this.rdbLevel1.UseVisualStyleBackColor = true;
		//
		// lblComSpeed
		//
		this.lblComSpeed.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.lblComSpeed.AutoSize = true;
		this.lblComSpeed.Font = new Font(Str.Get(52851), 10F);
		this.lblComSpeed.Location = new Point(459, 49);
		this.lblComSpeed.Name = Str.Get(40066);
		this.lblComSpeed.Size = new Size(54, 21);
		this.lblComSpeed.TabIndex = 1000000015;
		this.lblComSpeed.Text = Str.Get(63903);
		//
		// cmbComSpeedName
		//
		this.cmbComSpeedName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.cmbComSpeedName.AutoDropDown = false;
		this.cmbComSpeedName.BackColor = SystemColors.Window;
		this.cmbComSpeedName.DataSource = this.bsComSpeed;
		this.cmbComSpeedName.DisplayMember = Str.Get(1878);
		this.cmbComSpeedName.Font = new Font(Str.Get(52851), 10F, FontStyle.Regular, GraphicsUnit.Point, 178);
		this.cmbComSpeedName.ForeColor = SystemColors.WindowText;
		this.cmbComSpeedName.FormattingEnabled = true;
		this.cmbComSpeedName.IntegralHeight = false;
		this.cmbComSpeedName.Location = new Point(242, 46);
		this.cmbComSpeedName.Margin = new Padding(4, 3, 4, 3);
		this.cmbComSpeedName.Name = Str.Get(63918);
		this.cmbComSpeedName.ReadOnly = false;
		this.cmbComSpeedName.Size = new Size(158, 28);
		this.cmbComSpeedName.TabIndex = 5;
		this.cmbComSpeedName.ValueMember = Str.Get(119);
		this.cmbComSpeedName.WithEmptyRow = false;
		//
		// lblCostSpeedBank
		//
		this.lblCostSpeedBank.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.lblCostSpeedBank.AutoSize = true;
		this.lblCostSpeedBank.Font = new Font(Str.Get(52851), 10F);
		this.lblCostSpeedBank.Location = new Point(459, 18);
		this.lblCostSpeedBank.Name = Str.Get(39625);
		this.lblCostSpeedBank.Size = new Size(47, 21);
		this.lblCostSpeedBank.TabIndex = 1000000013;
		this.lblCostSpeedBank.Text = Str.Get(43842);
		//
		// cmbCostSpeedBankName
		//
		this.cmbCostSpeedBankName.Anchor = AnchorStyles.Top | AnchorStyles.Left | AnchorStyles.Right;
		this.cmbCostSpeedBankName.AutoDropDown = false;
		this.cmbCostSpeedBankName.BackColor = SystemColors.Window;
		this.cmbCostSpeedBankName.DataSource = this.bsCostSpeedBank;
		this.cmbCostSpeedBankName.DisplayMember = Str.Get(1878);
		this.cmbCostSpeedBankName.Font = new Font(Str.Get(52851), 10F, FontStyle.Regular, GraphicsUnit.Point, 178);
		this.cmbCostSpeedBankName.ForeColor = SystemColors.WindowText;
		this.cmbCostSpeedBankName.FormattingEnabled = true;
		this.cmbCostSpeedBankName.IntegralHeight = false;
		this.cmbCostSpeedBankName.Location = new Point(242, 15);
		this.cmbCostSpeedBankName.Margin = new Padding(4, 3, 4, 3);
		this.cmbCostSpeedBankName.Name = Str.Get(63945);
		this.cmbCostSpeedBankName.ReadOnly = false;
		this.cmbCostSpeedBankName.Size = new Size(158, 28);
		this.cmbCostSpeedBankName.TabIndex = 3;
		this.cmbCostSpeedBankName.ValueMember = Str.Get(119);
		this.cmbCostSpeedBankName.WithEmptyRow = false;
		//
		// lblDateTo
		//
		this.lblDateTo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.lblDateTo.AutoSize = true;
		this.lblDateTo.Font = new Font(Str.Get(52851), 10F);
		this.lblDateTo.Location = new Point(670, 47);
		this.lblDateTo.Name = Str.Get(39659);
		this.lblDateTo.Size = new Size(52, 21);
		this.lblDateTo.TabIndex = 1000000011;
		this.lblDateTo.Text = Str.Get(43857);
		//
		// lblDateFrom
		//
		this.lblDateFrom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.lblDateFrom.AutoSize = true;
		this.lblDateFrom.Font = new Font(Str.Get(52851), 10F);
		this.lblDateFrom.Location = new Point(670, 16);
		this.lblDateFrom.Name = Str.Get(39685);
		this.lblDateFrom.Size = new Size(54, 21);
		this.lblDateFrom.TabIndex = 1000000010;
		this.lblDateFrom.Text = Str.Get(43876);
		//
		// txtDateTo
		//
		this.txtDateTo.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.txtDateTo.Font = new Font(Str.Get(52851), 10F, FontStyle.Regular, GraphicsUnit.Point, 178);
		this.txtDateTo.ForeColor = Color.White;
		this.txtDateTo.Location = new Point(540, 46);
		this.txtDateTo.Name = Str.Get(43895);
		this.txtDateTo.RightToLeft = RightToLeft.Yes;
		this.txtDateTo.Size = new Size(124, 28);
		this.txtDateTo.TabIndex = 1;
		this.txtDateTo.Tag = 9999;
		this.txtDateTo.Text = Str.Get(39604);
		this.txtDateTo.TextAlign = HorizontalAlignment.Center;
		//
		// txtDateFrom
		//
		this.txtDateFrom.Anchor = AnchorStyles.Top | AnchorStyles.Right;
		this.txtDateFrom.Font = new Font(Str.Get(52851), 10F, FontStyle.Regular, GraphicsUnit.Point, 178);
		this.txtDateFrom.ForeColor = Color.White;
		this.txtDateFrom.Location = new Point(540, 15);
		this.txtDateFrom.Name = Str.Get(43910);
		this.txtDateFrom.RightToLeft = RightToLeft.Yes;
		this.txtDateFrom.Size = new Size(124, 28);
		this.txtDateFrom.TabIndex = 0;
		this.txtDateFrom.Tag = 9999;
		this.txtDateFrom.Text = Str.Get(39604);
		this.txtDateFrom.TextAlign = HorizontalAlignment.Center;
		//
		// daStatistics
		//
		this.daStatistics.SelectCommand = this.cmdStatistics;
		this.daStatistics.TableMappings.AddRange(new DataTableMapping[] {
			new DataTableMapping(Str.Get(16629), Str.Get(46453), new DataColumnMapping[] {
				new DataColumnMapping(Str.Get(119), Str.Get(119)),
				new DataColumnMapping(Str.Get(46620), Str.Get(46620)),
				new DataColumnMapping(Str.Get(46639), Str.Get(46639)),
				new DataColumnMapping("Title", "Title"),
				new DataColumnMapping(Str.Get(46671), Str.Get(46671)),
				new DataColumnMapping(Str.Get(46682), Str.Get(46682)),
				new DataColumnMapping(Str.Get(46707), Str.Get(46707)),
				new DataColumnMapping(Str.Get(46730), Str.Get(46730))}),
			new DataTableMapping(Str.Get(63972), Str.Get(63972), new DataColumnMapping[] {
				new DataColumnMapping(Str.Get(119), Str.Get(119)),
				new DataColumnMapping(Str.Get(46620), Str.Get(46620)),
				new DataColumnMapping(Str.Get(46639), Str.Get(46639)),
				new DataColumnMapping("Title", "Title"),
				new DataColumnMapping(Str.Get(46671), Str.Get(46671)),
				new DataColumnMapping(Str.Get(46682), Str.Get(46682)),
				new DataColumnMapping(Str.Get(46707), Str.Get(46707))})});
		//
		// cmdStatistics
		//
		this.cmdStatistics.CommandText = Str.Get(48225);
		this.cmdStatistics.CommandType = CommandType.StoredProcedure;
		this.cmdStatistics.Connection = this.cnn;
		this.cmdStatistics.Parameters.AddRange(new SqlParameter[] {
			new SqlParameter(Str.Get(16677), SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, "", DataRowVersion.Current, null),
			new SqlParameter("@DateFrom", SqlDbType.Char, 10),
			new SqlParameter("@DateTo", SqlDbType.Char, 10),
			new SqlParameter("@CostSpeedCodeBank", SqlDbType.Int, 4),
			new SqlParameter("@ComSpeedCode", SqlDbType.Int, 4),
			new SqlParameter("@FilterLevel1", SqlDbType.Int, 4)});
		//
		// cnn
		//
		this.cnn.ConnectionString = Str.Get(43951);
		this.cnn.FireInfoMessageEventOnUserErrors = false;
		//
		// daCostSpeedBank
		//
		this.daCostSpeedBank.SelectCommand = this.cmdCostSpeedBank;
		this.daCostSpeedBank.TableMappings.AddRange(new DataTableMapping[] {
			new DataTableMapping(Str.Get(16629), Str.Get(1496), new DataColumnMapping[] {
				new DataColumnMapping(Str.Get(119), Str.Get(119)),
				new DataColumnMapping(Str.Get(1878), Str.Get(1878)),
				new DataColumnMapping(Str.Get(1897), Str.Get(1897)),
				new DataColumnMapping(Str.Get(1920), Str.Get(1920))})});
		//
		// cmdCostSpeedBank
		//
		this.cmdCostSpeedBank.CommandText = Str.Get(16640);
		this.cmdCostSpeedBank.CommandType = CommandType.StoredProcedure;
		this.cmdCostSpeedBank.Connection = this.cnn;
		this.cmdCostSpeedBank.Parameters.AddRange(new SqlParameter[] {
			new SqlParameter(Str.Get(16677), SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, "", DataRowVersion.Current, null),
			new SqlParameter("@UserId", SqlDbType.Int, 4),
			new SqlParameter("@Summarize", SqlDbType.Int, 4)});
		//
		// daComSpeed
		//
		this.daComSpeed.SelectCommand = this.cmdComSpeed;
		this.daComSpeed.TableMappings.AddRange(new DataTableMapping[] {
			new DataTableMapping(Str.Get(16629), Str.Get(1579), new DataColumnMapping[] {
				new DataColumnMapping(Str.Get(119), Str.Get(119)),
				new DataColumnMapping(Str.Get(2675), Str.Get(2675)),
				new DataColumnMapping(Str.Get(1878), Str.Get(1878)),
				new DataColumnMapping(Str.Get(2696), Str.Get(2696)),
				new DataColumnMapping(Str.Get(2721), Str.Get(2721)),
				new DataColumnMapping(Str.Get(2016), Str.Get(2016)),
				new DataColumnMapping(Str.Get(194), Str.Get(194)),
				new DataColumnMapping(Str.Get(38329), Str.Get(38329)),
				new DataColumnMapping(Str.Get(1920), Str.Get(1920))})});
		//
		// cmdComSpeed
		//
		this.cmdComSpeed.CommandText = Str.Get(17449);
		this.cmdComSpeed.CommandType = CommandType.StoredProcedure;
		this.cmdComSpeed.Connection = this.cnn;
		this.cmdComSpeed.Parameters.AddRange(new SqlParameter[] {
			new SqlParameter(Str.Get(16677), SqlDbType.Int, 4, ParameterDirection.ReturnValue, false, 0, 0, "", DataRowVersion.Current, null),
			new SqlParameter("@UserId", SqlDbType.Int, 4),
			new SqlParameter("@Summarize", SqlDbType.Int, 4)});
		//
		// colId
		//
		this.colId.CellKeyPress = Components.CMP.CellKeyPress.Text;
		this.colId.DataPropertyName = Str.Get(119);
		this.colId.HeaderText = Str.Get(119);
		this.colId.Name = Str.Get(54534);
		this.colId.ReadOnly = true;
		//
		// colServiceType
		//
		this.colServiceType.CellKeyPress = Components.CMP.CellKeyPress.Text;
		this.colServiceType.DataPropertyName = "Title";
		this.colServiceType.HeaderText = "Title";
		this.colServiceType.Name = Str.Get(49729);
		//
		// colComSpeedPrice
		//
		this.colComSpeedPrice.CellKeyPress = Components.CMP.CellKeyPress.Text;
		this.colComSpeedPrice.DataPropertyName = Str.Get(46671);
		this.colComSpeedPrice.HeaderText = Str.Get(46671);
		this.colComSpeedPrice.Name = Str.Get(49668);
		//
		// colPrice
		//
		this.colPrice.CellKeyPress = Components.CMP.CellKeyPress.Text;
		this.colPrice.DataPropertyName = Str.Get(46620);
		this.colPrice.HeaderText = Str.Get(46620);
		this.colPrice.Name = Str.Get(63985);
		this.colPrice.ReadOnly = true;
		this.colPrice.UseStarCaracter = false;
		//
		// colCost
		//
		this.colCost.CellKeyPress = Components.CMP.CellKeyPress.Text;
		this.colCost.DataPropertyName = Str.Get(46639);
		this.colCost.HeaderText = Str.Get(46639);
		this.colCost.Name = Str.Get(50307);
		this.colCost.ReadOnly = true;
		this.colCost.UseStarCaracter = false;
		//
		// colCount
		//
		this.colCount.DataPropertyName = Str.Get(46761);
		this.colCount.HeaderText = Str.Get(64054);
		this.colCount.Name = Str.Get(46761);
		this.colCount.ReadOnly = true;
		this.colCount.Width = 35;
		//
		// colTakPrice
		//
		this.colTakPrice.CellKeyPress = Components.CMP.CellKeyPress.Text;
		this.colTakPrice.DataPropertyName = Str.Get(46682);
		this.colTakPrice.HeaderText = Str.Get(46682);
		this.colTakPrice.Name = Str.Get(64059);
		this.colTakPrice.ReadOnly = true;
		//
		// colInfoTarifPrice
		//
		this.colInfoTarifPrice.CellKeyPress = Components.CMP.CellKeyPress.Text;
		this.colInfoTarifPrice.DataPropertyName = Str.Get(46707);
		this.colInfoTarifPrice.HeaderText = Str.Get(46707);
		this.colInfoTarifPrice.Name = Str.Get(64134);
		//
		// colServiceName
		//
		this.colServiceName.CellKeyPress = Components.CMP.CellKeyPress.Text;
		this.colServiceName.DataPropertyName = Str.Get(46730);
		this.colServiceName.HeaderText = Str.Get(46730);
		this.colServiceName.Name = Str.Get(64207);
		//
		// frmServiceStatistics
		//
		this.AutoScaleDimensions = new SizeF(6F, 13F);
		this.AutoScaleMode = AutoScaleMode.Font;
		this.ClientSize = new Size(744, 518);
		this.Controls.Add(this.tlpMain);
		this.Margin = new Padding(4, 5, 4, 5);
		this.Name = Str.Get(64288);
		this.Navigator = this.navStatistics;
		this.ShowButton = this.btnShow;
		this.Tag = Str.Get(64288);
		this.Text = Str.Get(64329);
		this.Load += new EventHandler(this.frmServiceStatistics_Load);
		((ISupportInitialize)this.dgvStatistics).EndInit();
		((ISupportInitialize)this.bsStatistics).EndInit();
		((ISupportInitialize)this.dsStatistics).EndInit();
		this.tlpMain.ResumeLayout(false);
		((ISupportInitialize)this.navStatistics).EndInit();
		this.pnlTop.ResumeLayout(false);
		this.pnlTop.PerformLayout();
		((ISupportInitialize)this.btnShow).EndInit();
		((ISupportInitialize)this.bsComSpeed).EndInit();
		((ISupportInitialize)this.bsCostSpeedBank).EndInit();
		this.ResumeLayout(false);
	}
}
}
