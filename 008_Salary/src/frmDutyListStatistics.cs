/*
 * A Windows Forms screen that shows per-person duty statistics (day count, duty hours, extra
 * hours) for a chosen person, cost center and date range. The constructor points all three table
 * adapters at the organization connection string, fills the person and center combo tables once,
 * and seeds both date boxes. Clicking Show clears the statistics table and refills it from the
 * selected person id, the two date texts and the selected center id. The grid and navigator read
 * that table through bsLetterBook, and the filter bar is enabled only when rows come back.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using Accounting;
using AccountingGold;
using Lib;
using static Lib.Datum;
using FastReport;
using Components;

namespace Salary
{
    /// <summary>
    /// A read-only view: the grid edits only programmatically, and the navigator enables only view
    /// and print.
    /// </summary>
    public class frmDutyListStatistics : Lib.frmBase
    {
        private System.Windows.Forms.BindingSource bsLetterBook;
        private Components.obneniaDataGridView dgvRequest;
        private Lib.obneniaNavigator obneniaNavigator1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private Lib.obneniaFilterView filterView1;
        private Components.obneniaShowButton btnShow;
        private Components.obneniaDataGridViewTextBoxColumn xDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xCodeDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xFullNameDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xWorkAddressDataGridViewTextBoxColumn;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xCreditDataGridViewTextBoxColumn;
        private Components.obneniaDateTextbox tbDate2;
        private Components.obneniaDateTextbox tbDate1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private Components.obneniaComboBoxPro xEmployeeNameTextBox;
        private Components.obneniaComboBoxPro xCenter_TextBox;
        /// <summary>
        /// Holds the statistics, person and center tables, which bsLetterBook, bsPerson and
        /// bsCenter bind to.
        /// </summary>
        private dsDutyList dsDutyList;
        private System.Windows.Forms.BindingSource bsPerson;
        private System.Windows.Forms.BindingSource bsCenter;
        private Salary.dsDutyListTableAdapters.spPerson_ComboTableAdapter spPerson_ComboTableAdapter;
        private Salary.dsDutyListTableAdapters.spCenter_ComboTableAdapter spCenter_ComboTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn2;
        private Salary.dsDutyListTableAdapters.spDutyListStatisticsTableAdapter spDutyListStatisticsTableAdapter;
        private System.Windows.Forms.DataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private System.Windows.Forms.DataGridViewTextBoxColumn xFullName;
        private System.Windows.Forms.DataGridViewTextBoxColumn xCenterNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xCountDays;
        private System.Windows.Forms.DataGridViewTextBoxColumn xDutyHourDataGridViewTextBoxColumn;
        private obneniaDataGridViewTextBoxColumn xExtraHour;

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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
        	this.components = new System.ComponentModel.Container();
        	System.Windows.Forms.Label xEmployeeNameLabel;
        	System.Windows.Forms.Label xCenter_Label;
        	Lib.Permission.CanUser canUser1 = new Lib.Permission.CanUser();
        	this.dgvRequest = new Components.obneniaDataGridView();
        	this.bsLetterBook = new System.Windows.Forms.BindingSource(this.components);
        	this.dsDutyList = new Salary.dsDutyList();
        	this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
        	this.filterView1 = new Lib.obneniaFilterView();
        	this.obneniaNavigator1 = new Lib.obneniaNavigator();
        	this.panel1 = new System.Windows.Forms.Panel();
        	this.xEmployeeNameTextBox = new Components.obneniaComboBoxPro(this.components);
        	this.bsPerson = new System.Windows.Forms.BindingSource(this.components);
        	this.xCenter_TextBox = new Components.obneniaComboBoxPro(this.components);
        	this.bsCenter = new System.Windows.Forms.BindingSource(this.components);
        	this.tbDate2 = new Components.obneniaDateTextbox();
        	this.tbDate1 = new Components.obneniaDateTextbox();
        	this.label2 = new System.Windows.Forms.Label();
        	this.label1 = new System.Windows.Forms.Label();
        	this.btnShow = new Components.obneniaShowButton();
        	this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
        	this.spPerson_ComboTableAdapter = new Salary.dsDutyListTableAdapters.spPerson_ComboTableAdapter();
        	this.spCenter_ComboTableAdapter = new Salary.dsDutyListTableAdapters.spCenter_ComboTableAdapter();
        	this.spDutyListStatisticsTableAdapter = new Salary.dsDutyListTableAdapters.spDutyListStatisticsTableAdapter();
        	this.dataGridViewTextBoxColumn1 = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.xFullName = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.xCenterNameDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.xCountDays = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.xDutyHourDataGridViewTextBoxColumn = new System.Windows.Forms.DataGridViewTextBoxColumn();
        	this.xExtraHour = new Components.obneniaDataGridViewTextBoxColumn();
        	xEmployeeNameLabel = new System.Windows.Forms.Label();
        	xCenter_Label = new System.Windows.Forms.Label();
        	((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.bsLetterBook)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.dsDutyList)).BeginInit();
        	this.tableLayoutPanel1.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).BeginInit();
        	this.panel1.SuspendLayout();
        	((System.ComponentModel.ISupportInitialize)(this.bsPerson)).BeginInit();
        	((System.ComponentModel.ISupportInitialize)(this.bsCenter)).BeginInit();
        	this.SuspendLayout();
        	// 
        	// xEmployeeNameLabel
        	// 
        	xEmployeeNameLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	xEmployeeNameLabel.AutoSize = true;
        	xEmployeeNameLabel.Location = new System.Drawing.Point(486, 13);
        	xEmployeeNameLabel.Name = "xEmployeeNameLabel";
        	xEmployeeNameLabel.Size = new System.Drawing.Size(70, 16);
        	xEmployeeNameLabel.TabIndex = 1000000052;
        	xEmployeeNameLabel.Text = "نام شخص:";
        	// 
        	// xCenter_Label
        	// 
        	xCenter_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	xCenter_Label.AutoSize = true;
        	xCenter_Label.Location = new System.Drawing.Point(486, 43);
        	xCenter_Label.Name = "xCenter_Label";
        	xCenter_Label.Size = new System.Drawing.Size(70, 16);
        	xCenter_Label.TabIndex = 1000000053;
        	xCenter_Label.Text = "مركز هزينه:";
        	// 
        	// dgvRequest
        	// 
        	this.dgvRequest.AllowUserToAddRows = false;
        	this.dgvRequest.AllowUserToDeleteRows = false;
        	this.dgvRequest.AllowUserToResizeRows = false;
        	this.dgvRequest.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
        	this.dgvRequest.AutoGenerateColumns = false;
        	this.dgvRequest.BackgroundColor = System.Drawing.SystemColors.Control;
        	this.dgvRequest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
			this.dataGridViewTextBoxColumn1,
			this.xFullName,
			this.xCenterNameDataGridViewTextBoxColumn,
			this.xCountDays,
			this.xDutyHourDataGridViewTextBoxColumn,
			this.xExtraHour});
        	this.dgvRequest.DataSource = this.bsLetterBook;
        	this.dgvRequest.DeSelectAfterLostFocus = false;
        	this.dgvRequest.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
        	this.dgvRequest.Location = new System.Drawing.Point(0, 76);
        	this.dgvRequest.Name = "dgvRequest";
        	this.dgvRequest.NextControl = null;
        	this.dgvRequest.PerControl = null;
        	this.dgvRequest.RowHeadersWidth = 40;
        	this.dgvRequest.RowTemplate.Height = 26;
        	this.dgvRequest.Size = new System.Drawing.Size(738, 299);
        	this.dgvRequest.TabIndex = 6;
        	// 
        	// bsLetterBook
        	// 
        	this.bsLetterBook.DataMember = "spDutyListStatistics";
        	this.bsLetterBook.DataSource = this.dsDutyList;
        	// 
        	// dsDutyList
        	// 
        	this.dsDutyList.DataSetName = "dsDutyList";
        	this.dsDutyList.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
        	// 
        	// tableLayoutPanel1
        	// 
        	this.tableLayoutPanel1.ColumnCount = 1;
        	this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.tableLayoutPanel1.Controls.Add(this.filterView1, 0, 2);
        	this.tableLayoutPanel1.Controls.Add(this.obneniaNavigator1, 0, 1);
        	this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 0);
        	this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
        	this.tableLayoutPanel1.Name = "tableLayoutPanel1";
        	this.tableLayoutPanel1.RowCount = 3;
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
        	this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 34F));
        	this.tableLayoutPanel1.Size = new System.Drawing.Size(744, 493);
        	this.tableLayoutPanel1.TabIndex = 0;
        	// 
        	// filterView1
        	// 
        	this.filterView1.AutoSize = true;
        	this.filterView1.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.filterView1.FilterColoumn = null;
        	this.filterView1.FilterOperator = "LIKE";
        	this.filterView1.FilterSuffixTextAnd = "";
        	this.filterView1.FilterSuffixTextOR = "";
        	this.filterView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
        	this.filterView1.Location = new System.Drawing.Point(3, 463);
        	this.filterView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
        	this.filterView1.Name = "filterView1";
        	this.filterView1.Navigator = this.obneniaNavigator1;
        	this.filterView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
        	this.filterView1.Size = new System.Drawing.Size(738, 26);
        	this.filterView1.TabIndex = 0;
        	this.filterView1.AfterFilterChange += new System.EventHandler(this.filterView1_AfterFilterChange);
        	// 
        	// obneniaNavigator1
        	// 
        	this.obneniaNavigator1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
        	this.obneniaNavigator1.AddNewItem = null;
        	this.obneniaNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
        	this.obneniaNavigator1.AutoSize = false;
        	this.obneniaNavigator1.BackColor = System.Drawing.SystemColors.Control;
        	this.obneniaNavigator1.Bindingsrc = this.bsLetterBook;
        	this.obneniaNavigator1.BtnPading = 0;
        	this.obneniaNavigator1.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.ALL;
        	this.obneniaNavigator1.CanUser = canUser1;
        	this.obneniaNavigator1.CountItemFormat = " از ";
        	this.obneniaNavigator1.Dock = System.Windows.Forms.DockStyle.None;
        	this.obneniaNavigator1.Editable = false;
        	this.obneniaNavigator1.EnableDelete = false;
        	this.obneniaNavigator1.EnableEdit = false;
        	this.obneniaNavigator1.EnableFirst = false;
        	this.obneniaNavigator1.EnableInsert = false;
        	this.obneniaNavigator1.EnableLast = false;
        	this.obneniaNavigator1.EnableNext = false;
        	this.obneniaNavigator1.EnableOnView = true;
        	this.obneniaNavigator1.EnablePrevious = false;
        	this.obneniaNavigator1.EnablePrint = true;
        	this.obneniaNavigator1.EnableRefresh = false;
        	this.obneniaNavigator1.EnableSave = false;
        	this.obneniaNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
        	this.obneniaNavigator1.GridView = this.dgvRequest;
        	this.obneniaNavigator1.GripMargin = new System.Windows.Forms.Padding(0);
        	this.obneniaNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
        	this.obneniaNavigator1.LableMessage = "";
        	this.obneniaNavigator1.Location = new System.Drawing.Point(0, 434);
        	this.obneniaNavigator1.Name = "obneniaNavigator1";
        	this.obneniaNavigator1.PositionItem = null;
        	this.obneniaNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.No;
        	this.obneniaNavigator1.ShowCount = true;
        	this.obneniaNavigator1.ShowDelete = false;
        	this.obneniaNavigator1.ShowEdit = false;
        	this.obneniaNavigator1.ShowInsert = false;
        	this.obneniaNavigator1.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.ALL;
        	this.obneniaNavigator1.ShowNavigationButtons = true;
        	this.obneniaNavigator1.ShowPrint = true;
        	this.obneniaNavigator1.ShowRefresh = false;
        	this.obneniaNavigator1.ShowRepeat = false;
        	this.obneniaNavigator1.ShowSave = false;
        	this.obneniaNavigator1.ShowSearch = false;
        	this.obneniaNavigator1.Size = new System.Drawing.Size(744, 25);
        	this.obneniaNavigator1.Sort = "";
        	this.obneniaNavigator1.State = Lib.obneniaNavigator.NavigatorState.View;
        	this.obneniaNavigator1.TabIndex = 999999996;
        	this.obneniaNavigator1.Text = "bindingNavigator1";
        	this.obneniaNavigator1.OnViewReport += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_OnViewReport);
        	this.obneniaNavigator1.AfterPositionChange += new System.EventHandler(this.obneniaNavigator1_AfterPositionChange);
        	// 
        	// panel1
        	// 
        	this.panel1.Controls.Add(xEmployeeNameLabel);
        	this.panel1.Controls.Add(this.xEmployeeNameTextBox);
        	this.panel1.Controls.Add(xCenter_Label);
        	this.panel1.Controls.Add(this.xCenter_TextBox);
        	this.panel1.Controls.Add(this.tbDate2);
        	this.panel1.Controls.Add(this.tbDate1);
        	this.panel1.Controls.Add(this.label2);
        	this.panel1.Controls.Add(this.label1);
        	this.panel1.Controls.Add(this.btnShow);
        	this.panel1.Controls.Add(this.dgvRequest);
        	this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
        	this.panel1.Location = new System.Drawing.Point(3, 3);
        	this.panel1.Name = "panel1";
        	this.panel1.Size = new System.Drawing.Size(738, 428);
        	this.panel1.TabIndex = 0;
        	// 
        	// xEmployeeNameTextBox
        	// 
        	this.xEmployeeNameTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.xEmployeeNameTextBox.AutoDropDown = false;
        	this.xEmployeeNameTextBox.BackColor = System.Drawing.SystemColors.Window;
        	this.xEmployeeNameTextBox.DataSource = this.bsPerson;
        	this.xEmployeeNameTextBox.DisplayMember = "xFullName";
        	this.xEmployeeNameTextBox.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.xEmployeeNameTextBox.FormattingEnabled = true;
        	this.xEmployeeNameTextBox.InFiltering = false;
        	this.xEmployeeNameTextBox.IntegralHeight = false;
        	this.xEmployeeNameTextBox.Location = new System.Drawing.Point(231, 10);
        	this.xEmployeeNameTextBox.Name = "xEmployeeNameTextBox";
        	this.xEmployeeNameTextBox.ReadOnly = false;
        	this.xEmployeeNameTextBox.Size = new System.Drawing.Size(249, 24);
        	this.xEmployeeNameTextBox.TabIndex = 1000000050;
        	this.xEmployeeNameTextBox.ValueMember = "xPerson_";
        	this.xEmployeeNameTextBox.WithEmptyRow = false;
        	// 
        	// bsPerson
        	// 
        	this.bsPerson.DataMember = "spPerson_Combo";
        	this.bsPerson.DataSource = this.dsDutyList;
        	// 
        	// xCenter_TextBox
        	// 
        	this.xCenter_TextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.xCenter_TextBox.AutoDropDown = false;
        	this.xCenter_TextBox.BackColor = System.Drawing.SystemColors.Window;
        	this.xCenter_TextBox.DataSource = this.bsCenter;
        	this.xCenter_TextBox.DisplayMember = "xCenter_Name";
        	this.xCenter_TextBox.ForeColor = System.Drawing.SystemColors.WindowText;
        	this.xCenter_TextBox.FormattingEnabled = true;
        	this.xCenter_TextBox.InFiltering = false;
        	this.xCenter_TextBox.IntegralHeight = false;
        	this.xCenter_TextBox.Location = new System.Drawing.Point(231, 40);
        	this.xCenter_TextBox.Name = "xCenter_TextBox";
        	this.xCenter_TextBox.ReadOnly = false;
        	this.xCenter_TextBox.Size = new System.Drawing.Size(249, 24);
        	this.xCenter_TextBox.TabIndex = 1000000051;
        	this.xCenter_TextBox.ValueMember = "x_";
        	this.xCenter_TextBox.WithEmptyRow = false;
        	// 
        	// bsCenter
        	// 
        	this.bsCenter.DataMember = "spCenter_Combo";
        	this.bsCenter.DataSource = this.dsDutyList;
        	// 
        	// tbDate2
        	// 
        	this.tbDate2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.tbDate2.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
        	this.tbDate2.ForeColor = System.Drawing.Color.White;
        	this.tbDate2.Location = new System.Drawing.Point(566, 40);
        	this.tbDate2.Name = "tbDate2";
        	this.tbDate2.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        	this.tbDate2.Size = new System.Drawing.Size(103, 24);
        	this.tbDate2.TabIndex = 1000000047;
        	this.tbDate2.Tag = 9999;
        	this.tbDate2.Text = "0001/01/01";
        	this.tbDate2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        	// 
        	// tbDate1
        	// 
        	this.tbDate1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.tbDate1.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
        	this.tbDate1.ForeColor = System.Drawing.Color.White;
        	this.tbDate1.Location = new System.Drawing.Point(566, 9);
        	this.tbDate1.Name = "tbDate1";
        	this.tbDate1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
        	this.tbDate1.Size = new System.Drawing.Size(103, 24);
        	this.tbDate1.TabIndex = 1000000046;
        	this.tbDate1.Tag = 9999;
        	this.tbDate1.Text = "0001/01/01";
        	this.tbDate1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
        	// 
        	// label2
        	// 
        	this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.label2.Location = new System.Drawing.Point(665, 40);
        	this.label2.Name = "label2";
        	this.label2.Size = new System.Drawing.Size(63, 26);
        	this.label2.TabIndex = 1000000049;
        	this.label2.Text = "تا تاريخ :";
        	// 
        	// label1
        	// 
        	this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
        	this.label1.Location = new System.Drawing.Point(662, 8);
        	this.label1.Name = "label1";
        	this.label1.Size = new System.Drawing.Size(66, 26);
        	this.label1.TabIndex = 1000000048;
        	this.label1.Text = "از تاريخ:";
        	// 
        	// btnShow
        	// 
        	this.btnShow.Location = new System.Drawing.Point(3, 9);
        	this.btnShow.Name = "btnShow";
        	this.btnShow.Size = new System.Drawing.Size(84, 61);
        	this.btnShow.TabIndex = 5;
        	this.btnShow.Text = "نمايش";
        	this.btnShow.Click += new System.EventHandler(this.btnShow_Click);
        	// 
        	// sqlConnection1
        	// 
        	this.sqlConnection1.ConnectionString = "Data Source=.;Initial Catalog=_AccTreeCoding;Integrated Security=True";
        	this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
        	// 
        	// spPerson_ComboTableAdapter
        	// 
        	this.spPerson_ComboTableAdapter.ClearBeforeFill = true;
        	// 
        	// spCenter_ComboTableAdapter
        	// 
        	this.spCenter_ComboTableAdapter.ClearBeforeFill = true;
        	// 
        	// spDutyListStatisticsTableAdapter
        	// 
        	this.spDutyListStatisticsTableAdapter.ClearBeforeFill = true;
        	// 
        	// dataGridViewTextBoxColumn1
        	// 
        	this.dataGridViewTextBoxColumn1.DataPropertyName = "x_";
        	this.dataGridViewTextBoxColumn1.HeaderText = "x_";
        	this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
        	this.dataGridViewTextBoxColumn1.ReadOnly = true;
        	this.dataGridViewTextBoxColumn1.Visible = false;
        	// 
        	// xFullName
        	// 
        	this.xFullName.DataPropertyName = "xFullName";
        	this.xFullName.HeaderText = "نام شخص";
        	this.xFullName.Name = "xFullName";
        	this.xFullName.Width = 200;
        	// 
        	// xCenterNameDataGridViewTextBoxColumn
        	// 
        	this.xCenterNameDataGridViewTextBoxColumn.DataPropertyName = "xCenter_Name";
        	this.xCenterNameDataGridViewTextBoxColumn.HeaderText = "مركز هزينه";
        	this.xCenterNameDataGridViewTextBoxColumn.Name = "xCenterNameDataGridViewTextBoxColumn";
        	this.xCenterNameDataGridViewTextBoxColumn.Width = 170;
        	// 
        	// xCountDays
        	// 
        	this.xCountDays.DataPropertyName = "xCountDays";
        	this.xCountDays.HeaderText = "تعداد روز";
        	this.xCountDays.Name = "xCountDays";
        	this.xCountDays.ReadOnly = true;
        	// 
        	// xDutyHourDataGridViewTextBoxColumn
        	// 
        	this.xDutyHourDataGridViewTextBoxColumn.DataPropertyName = "xDutyHour";
        	this.xDutyHourDataGridViewTextBoxColumn.HeaderText = "ساعت كاركرد (ساعت)";
        	this.xDutyHourDataGridViewTextBoxColumn.Name = "xDutyHourDataGridViewTextBoxColumn";
        	this.xDutyHourDataGridViewTextBoxColumn.ReadOnly = true;
        	this.xDutyHourDataGridViewTextBoxColumn.Width = 150;
        	// 
        	// xExtraHour
        	// 
        	this.xExtraHour.CellKeyPress = Components.CMP.CellKeyPress.Default;
        	this.xExtraHour.DataPropertyName = "xExtraHour";
        	this.xExtraHour.HeaderText = "اضافه كاري (ساعت)";
        	this.xExtraHour.Name = "xExtraHour";
        	this.xExtraHour.ReadOnly = true;
        	this.xExtraHour.Width = 150;
        	// 
        	// frmDutyListStatistics
        	// 
        	this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
        	this.ClientSize = new System.Drawing.Size(744, 518);
        	this.Controls.Add(this.tableLayoutPanel1);
        	this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
        	this.Name = "frmDutyListStatistics";
        	this.Navigator = this.obneniaNavigator1;
        	this.ShowButton = this.btnShow;
        	this.Tag = "frmDutyListStatistics";
        	this.Text = "فهرست كاركرد اشخاص";
        	this.Load += new System.EventHandler(this.frmUser_Load);
        	this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
        	((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.bsLetterBook)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.dsDutyList)).EndInit();
        	this.tableLayoutPanel1.ResumeLayout(false);
        	this.tableLayoutPanel1.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).EndInit();
        	this.panel1.ResumeLayout(false);
        	this.panel1.PerformLayout();
        	((System.ComponentModel.ISupportInitialize)(this.bsPerson)).EndInit();
        	((System.ComponentModel.ISupportInitialize)(this.bsCenter)).EndInit();
        	this.ResumeLayout(false);
        	this.PerformLayout();
        }

        #endregion


        /// <summary>
        /// Empties the statistics table before each query, so a failed query leaves an empty grid
        /// instead of the previous result.
        /// </summary>
        private void ClearDetails(object sender, EventArgs e)
        {
            dsDutyList.spDutyListStatistics.Clear();
        }

        #region Variables

        /// <summary>
        /// Created in InitializeComponent and disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        #endregion // End of Variables

        public frmDutyListStatistics()
        {
            InitializeComponent();
            base.Navigator = obneniaNavigator1;

            // The order matters: frmUser_Load selects ControlArray[0], so tbDate1 gets the first
            // focus.
            ControlArray = new System.Collections.Generic.List<System.Windows.Forms.Control>()
                               { tbDate1, tbDate2,
                                 xEmployeeNameTextBox, xCenter_TextBox,
                                 btnShow, dgvRequest };

            Lib.GUI.SetDataGridView(dgvRequest, true, System.Drawing.Color.WhiteSmoke);

            // The chained assignment gives all three adapters the same connection string. It must
            // run before the Fill calls below so they query that database.
            this.spDutyListStatisticsTableAdapter.Connection.ConnectionString =
            this.spCenter_ComboTableAdapter.Connection.ConnectionString =
            this.spPerson_ComboTableAdapter.Connection.ConnectionString = Lib.Datum.Organ.ConnectionStr;

            #region Combo
            // The combo tables are filled only here, so they are not refreshed when Show is
            // clicked.
            spPerson_ComboTableAdapter.Fill(dsDutyList.spPerson_Combo, 1, -2);
            spCenter_ComboTableAdapter.Fill(dsDutyList.spCenter_Combo, 1);
            #endregion

            #region Dates
            // Both dates start at the current user's start and end dates, and the query reads them
            // back as text.
            tbDate1.Date = Lib.Util.xUserStartDate;
            tbDate2.Date = Lib.Util.xUserEndDate;
            #endregion
        }

        #region Form Events
        private void frmUser_Load(object sender, EventArgs e)
        {

            filterView1.Navigator = obneniaNavigator1;
            // The filter stays off until btnShow_Click loads at least one row.
            filterView1.Enabled = false;
            filterView1.FilterColoumn = "xFullName";

            ControlArray[0].Select();
        }

        private void obneniaNavigator1_OnViewReport(object sender, CancelEventArgs e)
        {
        }
        #endregion

        #region Other Events

        private void filterView1_AfterFilterChange(object sender, EventArgs e)
        {
        }

        #endregion // End of Other Events
        #region OnClick
        private void btnShow_Click(object sender, EventArgs e)
        {
            // Clearing first also means bsLetterBook.Count is 0 if the Fill below throws.
            ClearDetails(sender, e); 
            try
            {
                // Convert.ChangeType turns each combo's SelectedValue into an int. A null
                // SelectedValue, when nothing is selected, cannot be converted to int and throws.
                // The dates go to the query as the raw box text, for example "0001/01/01".
                spDutyListStatisticsTableAdapter.Fill(dsDutyList.spDutyListStatistics, (int)Convert.ChangeType(xEmployeeNameTextBox.SelectedValue, typeof(int)), tbDate1.Text, tbDate2.Text, (int)Convert.ChangeType(xCenter_TextBox.SelectedValue, typeof(int)));
            }
            catch (Exception exc)
            {
                // Any conversion or database error is passed to Lib.Error.Handle, and execution
                // continues to the lines below with an empty table.
                Lib.Error.Handle("", exc);
            }
            // For example, 0 rows returned leaves the filter disabled, and 5 rows enable it.
            filterView1.Enabled = bsLetterBook.Count > 0;

            SetLable();
        }
        #endregion

        private void SetLable()
        {
        }

        private void obneniaNavigator1_AfterPositionChange(object sender, EventArgs e)
        {
            SetLable();

        }

        private void cmxCode1_SelectedIndexChange(object sender, EventArgs e)
        {

        }


        private void fillToolStripButton_Click(object sender, EventArgs e)
        {

        }

    }
}
