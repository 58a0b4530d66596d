/*
 * Imports the deposits of a bank statement from an Excel sheet, links each deposit to an account
 * code, and posts accounting documents for them. The navigator's GetX delegate loads one statement
 * row and its detail rows into dsFishPayament2, and the detail grid shows them through a relation
 * binding. btnImport appends parsed deposits to the current statement and saves. The matching
 * handlers fill xCode_, xRegKind and xOkPercent from exact accounts, account parts or name tokens,
 * each with a lower percent, and ColorizeGrid paints rows by that percent. btnRegArticle first
 * copies matched accounts back to persons and loans, then runs the posting procedure; saves go
 * through UpdateAction.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Threading;
using System.Globalization;
using System.Data.SqlClient;
using System.Xml.Xsl;
using Telerik.WinControls;
using Lib.Permission;
using static Components.CMP;
using Action = System.Action;
using Accounting;
using Components;
using Telerik.WinControls.UI;
using Lib;
using ClosedXML.Excel;

namespace Loan
{
    public partial class frmImportBankPayament : frmBase
    {      
        /// <summary>
        /// Container for designer components that need disposal; Dispose releases it with the form.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Id of the statement to open, or -2 when none was given; GetX falls back to it when the
        /// navigator has no current id.
        /// </summary>
        private int _x = -2;
        /// <summary>
        /// Detail id to highlight on load; frmUser_Load looks for it in xArticleDetails1_ or
        /// xArticleDetails2_ when it is above 0.
        /// </summary>
        private int _xAd = -1;
        /// <summary>
        /// Set to true after a detail row is inserted by hand and back to false after every
        /// UpdateAction.
        /// </summary>
        private bool RecoreIbsertedManual = false;

        /// <summary>
        /// Shared by the three designer commands; the typed table adapters take their connection
        /// string separately in the constructor.
        /// </summary>
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private System.Windows.Forms.BindingSource bsFishPayment;
        private Components.DataGridViewMrg dgvRequest;
        private Lib.obneniaNavigator obneniaNavigatorDetails;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.BindingSource bsGuarantyNo;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private Loan.Input.ds.dsFishPayament dsFishPayament2;
        private Accounting.SelectCodeNew cmxBankCode;
        private Components.obneniaDateTextbox tbDate;
        private System.Windows.Forms.Label label3;
        /// <summary>
        /// Bound through the relation FK_spFishPayment_Select_spFishPaymentDetails_Select, so it
        /// lists only the details of the statement row current in bsFishPayment.
        /// </summary>
        private System.Windows.Forms.BindingSource bsFishPaymentDetails;
        private System.Windows.Forms.TextBox tbComments;
        private System.Windows.Forms.Label label13;
        private Lib.obneniaNavigator vshnavigatorMaster;
        private System.Windows.Forms.Button btnRegArticle;
        private System.Data.SqlClient.SqlDataAdapter sqldaCodeCombo;
        private System.Data.SqlClient.SqlCommand sqlCommand6;
        private System.Windows.Forms.BindingSource bsCode;
        private System.Data.SqlClient.SqlDataAdapter sqldaRegKind_Combo;
        private System.Data.SqlClient.SqlCommand sqlCommand7;
        private System.Windows.Forms.BindingSource bsRegKind;
        /// <summary>
        /// Runs spFishPayment_RegArticles, which returns one row per posted detail with its
        /// xResult; btnRegArticle copies those results back onto the grid rows.
        /// </summary>
        private System.Data.SqlClient.SqlDataAdapter sqldaRegArticle;
        private System.Data.SqlClient.SqlCommand sqlCommand1;
        private System.Windows.Forms.Button btnAutoComplete;
        private System.Windows.Forms.Button button2;
        private System.Windows.Forms.Button button1;
        private Lib.obneniaFilterView filterView1;
        private global::Loan.Input.ds.dsFishPayamentTableAdapters.spFishPaymentDetails_SelectTableAdapter spFishPaymentDetails_SelectTableAdapter;
        private global::Loan.Input.ds.dsFishPayamentTableAdapters.spFishPayment_SelectTableAdapter spFishPayment_SelectTableAdapter;
        private Components.obneniaDataGridViewPriceTextBoxColumn xLoanPrice;
        private Components.obneniaDataGridViewTextBoxColumn xDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xFishPaymentDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xCodeDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xArticleDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xRowDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewDateTextBoxColumn xDateDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xTimeDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xCommentsDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xBankAccount;
        private Components.obneniaDataGridViewTextBoxColumn xArticleNoDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewPriceTextBoxColumn xRemDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xResultDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewPriceTextBoxColumn xDebitDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewPriceTextBoxColumn xCreditDataGridViewTextBoxColumn;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xPrice;
        private Components.obneniaDataGridViewComboBoxColumn xRegKindDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextAndButtonColumn xCodeDataGridViewTextBoxColumn1;
        private Components.obneniaDataGridViewTextBoxColumn xFullNameDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xLoanNo;
        private System.Windows.Forms.DataGridViewTextBoxColumn xLoanDate;
        private System.Windows.Forms.DataGridViewTextBoxColumn xPaymentAccount;
        private Components.obneniaDataGridViewTextBoxColumn xNoDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewTextBoxColumn xStatus;
        private System.Windows.Forms.DataGridViewTextBoxColumn xOkPercent;
        private System.Windows.Forms.DataGridViewButtonColumn btnEdit;
        private System.Windows.Forms.DataGridViewButtonColumn btnDelete;

        #region Constructor And Destructor

        /// <summary>
        /// Disposes the designer container before the base form so binding sources created with it
        /// go first.
        /// </summary>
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
            Lib.Permission.CanUser canUser2 = new Lib.Permission.CanUser();
            Lib.Permission.CanUser canUser3 = new Lib.Permission.CanUser();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle5 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle41 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle42 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle43 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle44 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle59 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle103 = new System.Windows.Forms.DataGridViewCellStyle();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.vshnavigatorMaster = new Lib.obneniaNavigator();
            this.bsFishPayment = new System.Windows.Forms.BindingSource(this.components);
            this.dsFishPayament2 = new Loan.Input.ds.dsFishPayament();
            this.obneniaNavigatorDetails = new Lib.obneniaNavigator();
            this.bsFishPaymentDetails = new System.Windows.Forms.BindingSource(this.components);
            this.filterView1 = new Lib.obneniaFilterView();
            this.panel1 = new System.Windows.Forms.Panel();
            this.button1 = new System.Windows.Forms.Button();
            this.btnAutoComplete = new System.Windows.Forms.Button();
            this.btnRegArticle = new System.Windows.Forms.Button();
            this.tbComments = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.tbDate = new Components.obneniaDateTextbox();
            this.label3 = new System.Windows.Forms.Label();
            this.cmxBankCode = new Accounting.SelectCodeNew();
            this.btnImport = new System.Windows.Forms.Button();
            this.dgvRequest = new Components.DataGridViewMrg();
            this.button2 = new System.Windows.Forms.Button();
            this.bsGuarantyNo = new System.Windows.Forms.BindingSource(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.sqldaCodeCombo = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand6 = new System.Data.SqlClient.SqlCommand();
            this.bsCode = new System.Windows.Forms.BindingSource(this.components);
            this.sqldaRegKind_Combo = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand7 = new System.Data.SqlClient.SqlCommand();
            this.bsRegKind = new System.Windows.Forms.BindingSource(this.components);
            this.sqldaRegArticle = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.spFishPaymentDetails_SelectTableAdapter = new global::Loan.Input.ds.dsFishPayamentTableAdapters.spFishPaymentDetails_SelectTableAdapter();
            this.spFishPayment_SelectTableAdapter = new global::Loan.Input.ds.dsFishPayamentTableAdapters.spFishPayment_SelectTableAdapter();
            this.xDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xFishPaymentDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xCodeDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xArticleDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xRowDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xDateDataGridViewTextBoxColumn = new Components.obneniaDataGridViewDateTextBoxColumn();
            this.xTimeDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xCommentsDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xBankAccount = new Components.obneniaDataGridViewTextBoxColumn();
            this.xArticleNoDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xRemDataGridViewTextBoxColumn = new Components.obneniaDataGridViewPriceTextBoxColumn();
            this.xResultDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xDebitDataGridViewTextBoxColumn = new Components.obneniaDataGridViewPriceTextBoxColumn();
            this.xCreditDataGridViewTextBoxColumn = new Components.obneniaDataGridViewPriceTextBoxColumn();
            this.xPrice = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.xRegKindDataGridViewTextBoxColumn = new Components.obneniaDataGridViewComboBoxColumn();
            this.xCodeDataGridViewTextBoxColumn1 = new Components.obneniaDataGridViewTextAndButtonColumn();
            this.xFullNameDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xLoanPrice = new Components.obneniaDataGridViewPriceTextBoxColumn();
            this.xLoanNo = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xLoanDate = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xPaymentAccount = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xNoDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xStatus = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.xOkPercent = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnEdit = new System.Windows.Forms.DataGridViewButtonColumn();
            this.btnDelete = new System.Windows.Forms.DataGridViewButtonColumn();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.vshnavigatorMaster)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFishPayment)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFishPayament2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigatorDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFishPaymentDetails)).BeginInit();
            this.panel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGuarantyNo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRegKind)).BeginInit();
            this.SuspendLayout();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.;Initial Catalog=_LoanZalmetro$1394;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.vshnavigatorMaster, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.filterView1, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.obneniaNavigatorDetails, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(1018, 740);
            this.tableLayoutPanel1.TabIndex = 0;
            this.tableLayoutPanel1.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel1_Paint);
            // 
            // vshnavigatorMaster
            // 
            this.vshnavigatorMaster.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.vshnavigatorMaster.AddNewItem = null;
            this.vshnavigatorMaster.AskBeforeSave = true;
            this.vshnavigatorMaster.AutoSaveAndInsertNewRowOnLastRow = false;
            this.vshnavigatorMaster.AutoSize = false;
            this.vshnavigatorMaster.Bindingsrc = this.bsFishPayment;
            this.vshnavigatorMaster.btnInsertIsClickedNow = false;
            this.vshnavigatorMaster.BtnPading = 0;
            this.vshnavigatorMaster.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.ImagesOnly;
            this.vshnavigatorMaster.CanUser = canUser2;
            this.vshnavigatorMaster.CountItemFormat = " از ";
            this.vshnavigatorMaster.Dock = System.Windows.Forms.DockStyle.Fill;
            this.vshnavigatorMaster.ds = this.dsFishPayament2;
            this.vshnavigatorMaster.Editable = false;
            this.vshnavigatorMaster.EnableDelete = false;
            this.vshnavigatorMaster.EnableEdit = false;
            this.vshnavigatorMaster.EnableFirst = false;
            this.vshnavigatorMaster.EnableInsert = false;
            this.vshnavigatorMaster.EnableLast = false;
            this.vshnavigatorMaster.EnableNext = false;
            this.vshnavigatorMaster.EnableOnView = true;
            this.vshnavigatorMaster.EnablePrevious = false;
            this.vshnavigatorMaster.EnablePrint = true;
            this.vshnavigatorMaster.EnableRefresh = false;
            this.vshnavigatorMaster.EnableSave = false;
            this.vshnavigatorMaster.ExportGridView = null;
            this.vshnavigatorMaster.ExportKindFormat = Lib.obneniaNavigator.ExportKind.MicrosoftExcelPerPage;
            this.vshnavigatorMaster.ExportRadGridView = null;
            this.vshnavigatorMaster.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.vshnavigatorMaster.GripMargin = new System.Windows.Forms.Padding(0);
            this.vshnavigatorMaster.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.vshnavigatorMaster.LableMessage = "";
            this.vshnavigatorMaster.Location = new System.Drawing.Point(0, 0);
            this.vshnavigatorMaster.MaintblName = null;
            this.vshnavigatorMaster.Name = "vshnavigatorMaster";
            this.vshnavigatorMaster.NotWorkInGrid = false;
            this.vshnavigatorMaster.nvgtrDetails = this.obneniaNavigatorDetails;
            this.vshnavigatorMaster.PositionItem = null;
            this.vshnavigatorMaster.RecordFarsi = "ركورد";
            this.vshnavigatorMaster.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.vshnavigatorMaster.SelectPrintKey = null;
            this.vshnavigatorMaster.ShowCount = true;
            this.vshnavigatorMaster.ShowDelete = true;
            this.vshnavigatorMaster.ShowEdit = true;
            this.vshnavigatorMaster.ShowInsert = true;
            this.vshnavigatorMaster.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.OnInsertAndEdit;
            this.vshnavigatorMaster.ShowNavigationButtons = true;
            this.vshnavigatorMaster.ShowPrint = true;
            this.vshnavigatorMaster.ShowRefresh = true;
            this.vshnavigatorMaster.ShowRepeat = false;
            this.vshnavigatorMaster.ShowSave = true;
            this.vshnavigatorMaster.ShowSearch = false;
            this.vshnavigatorMaster.Size = new System.Drawing.Size(1018, 25);
            this.vshnavigatorMaster.Sort = "";
            this.vshnavigatorMaster.State = Lib.obneniaNavigator.NavigatorState.Edit;
            this.vshnavigatorMaster.TabIndex = 999999998;
            this.vshnavigatorMaster.Text = "bindingNavigator1";
            this.vshnavigatorMaster.BeforeSave += new System.ComponentModel.CancelEventHandler(this.vshnavigatorMaster_BeforeSave);
            this.vshnavigatorMaster.AfterRefresh += new System.EventHandler(this.vshnavigatorMaster_AfterRefresh);
            this.vshnavigatorMaster.AfterPositionChange += new System.EventHandler(this.vshnavigatorMaster_AfterPositionChange);
            this.vshnavigatorMaster.AfterEditableChange += new System.EventHandler(this.obneniaNavigator1_AfterEditableChange);
            this.vshnavigatorMaster.AfterSave += new System.EventHandler(this.obneniaNavigator1_AfterSave);
            // 
            // bsFishPayment
            // 
            this.bsFishPayment.DataMember = "spFishPayment_Select";
            this.bsFishPayment.DataSource = this.dsFishPayament2;
            // 
            // dsFishPayament2
            // 
            this.dsFishPayament2.DataSetName = "dsFishPayament";
            this.dsFishPayament2.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // obneniaNavigatorDetails
            // 
            this.obneniaNavigatorDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.obneniaNavigatorDetails.AddNewItem = null;
            this.obneniaNavigatorDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.obneniaNavigatorDetails.AskBeforeSave = true;
            this.obneniaNavigatorDetails.AutoSaveAndInsertNewRowOnLastRow = false;
            this.obneniaNavigatorDetails.AutoSize = false;
            this.obneniaNavigatorDetails.Bindingsrc = this.bsFishPaymentDetails;
            this.obneniaNavigatorDetails.btnInsertIsClickedNow = false;
            this.obneniaNavigatorDetails.BtnPading = 0;
            this.obneniaNavigatorDetails.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.ImagesOnly;
            this.obneniaNavigatorDetails.CanUser = canUser3;
            this.obneniaNavigatorDetails.CountItemFormat = " از ";
            this.obneniaNavigatorDetails.Dock = System.Windows.Forms.DockStyle.None;
            this.obneniaNavigatorDetails.ds = this.dsFishPayament2;
            this.obneniaNavigatorDetails.Editable = false;
            this.obneniaNavigatorDetails.EnableDelete = false;
            this.obneniaNavigatorDetails.EnableEdit = false;
            this.obneniaNavigatorDetails.EnableFirst = false;
            this.obneniaNavigatorDetails.EnableInsert = false;
            this.obneniaNavigatorDetails.EnableLast = false;
            this.obneniaNavigatorDetails.EnableNext = false;
            this.obneniaNavigatorDetails.EnableOnView = true;
            this.obneniaNavigatorDetails.EnablePrevious = false;
            this.obneniaNavigatorDetails.EnablePrint = true;
            this.obneniaNavigatorDetails.EnableRefresh = false;
            this.obneniaNavigatorDetails.EnableSave = false;
            this.obneniaNavigatorDetails.ExportGridView = null;
            this.obneniaNavigatorDetails.ExportKindFormat = Lib.obneniaNavigator.ExportKind.MicrosoftExcelPerPage;
            this.obneniaNavigatorDetails.ExportRadGridView = null;
            this.obneniaNavigatorDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigatorDetails.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigatorDetails.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigatorDetails.LableMessage = "";
            this.obneniaNavigatorDetails.Location = new System.Drawing.Point(0, 677);
            this.obneniaNavigatorDetails.MaintblName = null;
            this.obneniaNavigatorDetails.Name = "obneniaNavigatorDetails";
            this.obneniaNavigatorDetails.NotWorkInGrid = false;
            this.obneniaNavigatorDetails.PositionItem = null;
            this.obneniaNavigatorDetails.RecordFarsi = "ركورد";
            this.obneniaNavigatorDetails.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.obneniaNavigatorDetails.SelectPrintKey = null;
            this.obneniaNavigatorDetails.ShowCount = true;
            this.obneniaNavigatorDetails.ShowDelete = true;
            this.obneniaNavigatorDetails.ShowEdit = false;
            this.obneniaNavigatorDetails.ShowInsert = true;
            this.obneniaNavigatorDetails.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.OnInsertAndEdit;
            this.obneniaNavigatorDetails.ShowNavigationButtons = true;
            this.obneniaNavigatorDetails.ShowPrint = false;
            this.obneniaNavigatorDetails.ShowRefresh = false;
            this.obneniaNavigatorDetails.ShowRepeat = false;
            this.obneniaNavigatorDetails.ShowSave = false;
            this.obneniaNavigatorDetails.ShowSearch = false;
            this.obneniaNavigatorDetails.Size = new System.Drawing.Size(1018, 25);
            this.obneniaNavigatorDetails.Sort = "";
            this.obneniaNavigatorDetails.State = Lib.obneniaNavigator.NavigatorState.View;
            this.obneniaNavigatorDetails.TabIndex = 999999996;
            this.obneniaNavigatorDetails.Text = "bindingNavigator1";
            this.obneniaNavigatorDetails.OnView += new System.EventHandler(this.obneniaNavigator1_OnView);
            this.obneniaNavigatorDetails.AfterInsert += new System.EventHandler(this.obneniaNavigatorDetails_AfterInsert);
            // 
            // bsFishPaymentDetails
            // 
            this.bsFishPaymentDetails.DataSource = this.bsFishPayment;
            this.bsFishPaymentDetails.DataMember = "FK_spFishPayment_Select_spFishPaymentDetails_Select";
            // 
            // filterView1
            // 
            this.filterView1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.filterView1.FilterColoumn = null;
            this.filterView1.FilterOperator = "LIKE";
            this.filterView1.FilterSuffixTextAnd = "";
            this.filterView1.FilterSuffixTextOR = "";
            this.filterView1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.filterView1.Location = new System.Drawing.Point(3, 706);
            this.filterView1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 4);
            this.filterView1.Name = "filterView1";
            this.filterView1.Navigator = this.obneniaNavigatorDetails;
            this.filterView1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.filterView1.Size = new System.Drawing.Size(1012, 30);
            this.filterView1.TabIndex = 999999999;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.button1);
            this.panel1.Controls.Add(this.btnAutoComplete);
            this.panel1.Controls.Add(this.btnRegArticle);
            this.panel1.Controls.Add(this.tbComments);
            this.panel1.Controls.Add(this.label13);
            this.panel1.Controls.Add(this.tbDate);
            this.panel1.Controls.Add(this.label3);
            this.panel1.Controls.Add(this.cmxBankCode);
            this.panel1.Controls.Add(this.btnImport);
            this.panel1.Controls.Add(this.dgvRequest);
            this.panel1.Controls.Add(this.button2);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel1.Location = new System.Drawing.Point(3, 28);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(1012, 646);
            this.panel1.TabIndex = 0;
            // 
            // button1
            // 
            this.button1.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button1.Location = new System.Drawing.Point(129, 22);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(126, 49);
            this.button1.TabIndex = 1000000015;
            this.button1.Text = "شناسايي بر اساس حسابهاي بانكي";
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // btnAutoComplete
            // 
            this.btnAutoComplete.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnAutoComplete.Location = new System.Drawing.Point(82, -31);
            this.btnAutoComplete.Name = "btnAutoComplete";
            this.btnAutoComplete.Size = new System.Drawing.Size(10, 23);
            this.btnAutoComplete.TabIndex = 1000000014;
            this.btnAutoComplete.Text = "تكميل خودكار";
            this.btnAutoComplete.UseVisualStyleBackColor = true;
            this.btnAutoComplete.Visible = false;
            this.btnAutoComplete.Click += new System.EventHandler(this.btnAutoComplete_Click);
            // 
            // btnRegArticle
            // 
            this.btnRegArticle.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnRegArticle.Location = new System.Drawing.Point(256, 22);
            this.btnRegArticle.Name = "btnRegArticle";
            this.btnRegArticle.Size = new System.Drawing.Size(119, 49);
            this.btnRegArticle.TabIndex = 1000000013;
            this.btnRegArticle.Text = "درج خودكار سند";
            this.btnRegArticle.UseVisualStyleBackColor = true;
            this.btnRegArticle.Click += new System.EventHandler(this.btnRegArticle_Click);
            // 
            // tbComments
            // 
            this.tbComments.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.tbComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsFishPayment, "xComments", true));
            this.tbComments.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbComments.Location = new System.Drawing.Point(489, 47);
            this.tbComments.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbComments.Name = "tbComments";
            this.tbComments.Size = new System.Drawing.Size(445, 28);
            this.tbComments.TabIndex = 1000000011;
            // 
            // label13
            // 
            this.label13.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label13.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label13.Location = new System.Drawing.Point(911, 47);
            this.label13.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(95, 24);
            this.label13.TabIndex = 1000000012;
            this.label13.Text = "توضيحات:";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbDate
            // 
            this.tbDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbDate.DataBindings.Add(new System.Windows.Forms.Binding("Date", this.bsFishPayment, "xDate", true));
            this.tbDate.Date = "0001//0/01";
            this.tbDate.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbDate.ForeColor = System.Drawing.SystemColors.Window;
            this.tbDate.Location = new System.Drawing.Point(829, 9);
            this.tbDate.Name = "tbDate";
            this.tbDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbDate.Size = new System.Drawing.Size(105, 28);
            this.tbDate.TabIndex = 1000000009;
            this.tbDate.Tag = "";
            this.tbDate.Text = "0001//0/01";
            this.tbDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label3.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label3.Location = new System.Drawing.Point(959, 9);
            this.label3.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(45, 24);
            this.label3.TabIndex = 1000000010;
            this.label3.Text = "تاريخ:";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmxBankCode
            // 
            this.cmxBankCode.AllowLeftEmpty = false;
            this.cmxBankCode.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxBankCode.AutoSize = true;
            this.cmxBankCode.CodeListFilter = "";
            this.cmxBankCode.ComboCodeWidth = 106;
            this.cmxBankCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsFishPayment, "xBankCode_", true));
            this.cmxBankCode.Filter = "";
            this.cmxBankCode.Font = new System.Drawing.Font("B Yekan", 10F);
            this.cmxBankCode.HasExistingBindingSource = false;
            this.cmxBankCode.lbAccountNameText = "";
            this.cmxBankCode.lbCodeNameText = "حساب بانكي:";
            this.cmxBankCode.ListType = Accounting.frmCodeListBase.CodeListType.Bank;
            this.cmxBankCode.Location = new System.Drawing.Point(245, 9);
            this.cmxBankCode.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cmxBankCode.Name = "cmxBankCode";
            this.cmxBankCode.ReadOnly = false;
            this.cmxBankCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmxBankCode.SelectedIndex = -1;
            this.cmxBankCode.SetLastCodeOnSelectedCodeChange = false;
            this.cmxBankCode.Size = new System.Drawing.Size(496, 31);
            this.cmxBankCode.TabIndex = 1000000008;
            this.cmxBankCode.xParentCode_ = 0;
            // 
            // btnImport
            // 
            this.btnImport.Font = new System.Drawing.Font("Tahoma", 9F);
            this.btnImport.Location = new System.Drawing.Point(9, 22);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(119, 49);
            this.btnImport.TabIndex = 1000000007;
            this.btnImport.Text = "خواندن اطلاعات از فايل Excel";
            this.btnImport.UseVisualStyleBackColor = true;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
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
            this.dgvRequest.AutoNavigateToNextControlOnLastRow = false;
            this.dgvRequest.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.dgvRequest.HandleInputKeyInEditingControl = true;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.BottomCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Control;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("B Yekan", 10F);
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvRequest.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvRequest.ColumnHeadersHeight = 60;
            this.dgvRequest.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xDataGridViewTextBoxColumn,
            this.xFishPaymentDataGridViewTextBoxColumn,
            this.xCodeDataGridViewTextBoxColumn,
            this.xArticleDataGridViewTextBoxColumn,
            this.xRowDataGridViewTextBoxColumn,
            this.xDateDataGridViewTextBoxColumn,
            this.xTimeDataGridViewTextBoxColumn,
            this.xCommentsDataGridViewTextBoxColumn,
            this.xBankAccount,
            this.xArticleNoDataGridViewTextBoxColumn,
            this.xRemDataGridViewTextBoxColumn,
            this.xResultDataGridViewTextBoxColumn,
            this.xDebitDataGridViewTextBoxColumn,
            this.xCreditDataGridViewTextBoxColumn,
            this.xPrice,
            this.xRegKindDataGridViewTextBoxColumn,
            this.xCodeDataGridViewTextBoxColumn1,
            this.xFullNameDataGridViewTextBoxColumn,
            this.xLoanNo,
            this.xLoanDate,
            this.xPaymentAccount,
            this.xNoDataGridViewTextBoxColumn,
            this.xStatus,
            this.xOkPercent,
            this.btnEdit,
            this.btnDelete});
            this.dgvRequest.DataSource = this.bsFishPaymentDetails;
            this.dgvRequest.DeSelectAfterLostFocus = false;
            this.dgvRequest.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvRequest.Font = new System.Drawing.Font("B Yekan", 10F);
            this.dgvRequest.Location = new System.Drawing.Point(0, 83);
            this.dgvRequest.MergedColomns = null;
            this.dgvRequest.Name = "dgvRequest";
            this.dgvRequest.NextControl = null;
            this.dgvRequest.PerControl = null;
            this.dgvRequest.ReadOnly = true;
            this.dgvRequest.RowHeadersWidth = 40;
            this.dgvRequest.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.DisableResizing;
            this.dgvRequest.RowTemplate.Height = 40;
            this.dgvRequest.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvRequest.Size = new System.Drawing.Size(1012, 560);
            this.dgvRequest.TabIndex = 5;
            this.dgvRequest.OnKeyPlusPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvRequest_OnKeyPlusPress);
            this.dgvRequest.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvRequest_CellContentClick);
            this.dgvRequest.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvRequest_CellValidating);
            this.dgvRequest.RowHeaderMouseDoubleClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvRequest_RowHeaderMouseDoubleClick);
            this.dgvRequest.Sorted += new System.EventHandler(this.dgvRequest_Sorted);
            // 
            // button2
            // 
            this.button2.Font = new System.Drawing.Font("Tahoma", 9F);
            this.button2.Location = new System.Drawing.Point(256, 22);
            this.button2.Name = "button2";
            this.button2.Size = new System.Drawing.Size(119, 49);
            this.button2.TabIndex = 1000000016;
            this.button2.Text = "شناسايي وام و سپرده‌ها با نام";
            this.button2.UseVisualStyleBackColor = true;
            this.button2.Visible = false;
            this.button2.Click += new System.EventHandler(this.button2_Click);
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // sqldaCodeCombo
            // 
            this.sqldaCodeCombo.SelectCommand = this.sqlCommand6;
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
            this.sqlCommand6.CommandText = "dbo.spCode_Combo";
            this.sqlCommand6.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand6.Connection = this.sqlConnection1;
            this.sqlCommand6.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xWithNegative", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xWithNull", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xRegedInArticle", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xLevel_", System.Data.SqlDbType.Int, 4)});
            // 
            // bsCode
            // 
            this.bsCode.DataMember = "spCode_Combo";
            this.bsCode.DataSource = this.dsFishPayament2;
            // 
            // sqldaRegKind_Combo
            // 
            this.sqldaRegKind_Combo.SelectCommand = this.sqlCommand7;
            this.sqldaRegKind_Combo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spRegKind_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xRegKindName", "xRegKindName")})});
            this.sqlCommand7.CommandText = "dbo.spRegKind_Combo";
            this.sqlCommand7.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand7.Connection = this.sqlConnection1;
            this.sqlCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
            // 
            // bsRegKind
            // 
            this.bsRegKind.DataMember = "spRegKind_Combo";
            this.bsRegKind.DataSource = this.dsFishPayament2;
            // 
            // sqldaRegArticle
            // 
            this.sqldaRegArticle.SelectCommand = this.sqlCommand1;
            this.sqldaRegArticle.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spFishPayment_RegArticles", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xRegKind", "xRegKind"),
                        new System.Data.Common.DataColumnMapping("xArticleNo", "xArticleNo"),
                        new System.Data.Common.DataColumnMapping("xResult", "xResult")})});
            this.sqlCommand1.CommandText = "dbo.spFishPayment_RegArticles";
            this.sqlCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xPeriod_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xUser_", System.Data.SqlDbType.Int, 4)});
            // 
            // spFishPaymentDetails_SelectTableAdapter
            // 
            this.spFishPaymentDetails_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // spFishPayment_SelectTableAdapter
            // 
            this.spFishPayment_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // xDataGridViewTextBoxColumn
            // 
            this.xDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xDataGridViewTextBoxColumn.DataPropertyName = "x_";
            this.xDataGridViewTextBoxColumn.HeaderText = "x_";
            this.xDataGridViewTextBoxColumn.Name = "xDataGridViewTextBoxColumn";
            this.xDataGridViewTextBoxColumn.ReadOnly = true;
            this.xDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xFishPaymentDataGridViewTextBoxColumn
            // 
            this.xFishPaymentDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xFishPaymentDataGridViewTextBoxColumn.DataPropertyName = "xFishPayment_";
            this.xFishPaymentDataGridViewTextBoxColumn.HeaderText = "xFishPayment_";
            this.xFishPaymentDataGridViewTextBoxColumn.Name = "xFishPaymentDataGridViewTextBoxColumn";
            this.xFishPaymentDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xFishPaymentDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xCodeDataGridViewTextBoxColumn
            // 
            this.xCodeDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xCodeDataGridViewTextBoxColumn.DataPropertyName = "xCode_";
            this.xCodeDataGridViewTextBoxColumn.HeaderText = "xCode_";
            this.xCodeDataGridViewTextBoxColumn.Name = "xCodeDataGridViewTextBoxColumn";
            this.xCodeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xCodeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xArticleDataGridViewTextBoxColumn
            // 
            this.xArticleDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xArticleDataGridViewTextBoxColumn.DataPropertyName = "xArticle_";
            this.xArticleDataGridViewTextBoxColumn.HeaderText = "xArticle_";
            this.xArticleDataGridViewTextBoxColumn.Name = "xArticleDataGridViewTextBoxColumn";
            this.xArticleDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xArticleDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xRowDataGridViewTextBoxColumn
            // 
            this.xRowDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xRowDataGridViewTextBoxColumn.DataPropertyName = "xRow";
            this.xRowDataGridViewTextBoxColumn.HeaderText = "xRow";
            this.xRowDataGridViewTextBoxColumn.Name = "xRowDataGridViewTextBoxColumn";
            this.xRowDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xRowDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xDateDataGridViewTextBoxColumn
            // 
            this.xDateDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xDateDataGridViewTextBoxColumn.DataPropertyName = "xDate";
            this.xDateDataGridViewTextBoxColumn.HeaderText = "xDate";
            this.xDateDataGridViewTextBoxColumn.Name = "xDateDataGridViewTextBoxColumn";
            this.xDateDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xDateDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xTimeDataGridViewTextBoxColumn
            // 
            this.xTimeDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xTimeDataGridViewTextBoxColumn.DataPropertyName = "xTime";
            this.xTimeDataGridViewTextBoxColumn.HeaderText = "xTime";
            this.xTimeDataGridViewTextBoxColumn.Name = "xTimeDataGridViewTextBoxColumn";
            this.xTimeDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xTimeDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xCommentsDataGridViewTextBoxColumn
            // 
            this.xCommentsDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xCommentsDataGridViewTextBoxColumn.DataPropertyName = "xComments";
            this.xCommentsDataGridViewTextBoxColumn.HeaderText = "xComments";
            this.xCommentsDataGridViewTextBoxColumn.Name = "xCommentsDataGridViewTextBoxColumn";
            this.xCommentsDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xCommentsDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xBankAccount
            // 
            this.xBankAccount.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xBankAccount.DataPropertyName = "xBankAccount";
            this.xBankAccount.HeaderText = "حساب بانکی";
            this.xBankAccount.Name = "xBankAccount";
            this.xBankAccount.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xBankAccount.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xArticleNoDataGridViewTextBoxColumn
            // 
            this.xArticleNoDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xArticleNoDataGridViewTextBoxColumn.DataPropertyName = "xArticleNo";
            this.xArticleNoDataGridViewTextBoxColumn.HeaderText = "xArticleNo";
            this.xArticleNoDataGridViewTextBoxColumn.Name = "xArticleNoDataGridViewTextBoxColumn";
            this.xArticleNoDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xArticleNoDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xArticleNoDataGridViewTextBoxColumn.Visible = false;
            // 
            // xRemDataGridViewTextBoxColumn
            // 
            this.xRemDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xRemDataGridViewTextBoxColumn.DataPropertyName = "xRem";
            this.xRemDataGridViewTextBoxColumn.HeaderText = "xRem";
            this.xRemDataGridViewTextBoxColumn.Name = "xRemDataGridViewTextBoxColumn";
            this.xRemDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xRemDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xRemDataGridViewTextBoxColumn.UseStarCaracter = false;
            this.xRemDataGridViewTextBoxColumn.Visible = false;
            // 
            // xResultDataGridViewTextBoxColumn
            // 
            this.xResultDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xResultDataGridViewTextBoxColumn.DataPropertyName = "xResult";
            this.xResultDataGridViewTextBoxColumn.HeaderText = "xResult";
            this.xResultDataGridViewTextBoxColumn.Name = "xResultDataGridViewTextBoxColumn";
            this.xResultDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xResultDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xResultDataGridViewTextBoxColumn.Visible = false;
            // 
            // xDebitDataGridViewTextBoxColumn
            // 
            this.xDebitDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xDebitDataGridViewTextBoxColumn.DataPropertyName = "xDebit";
            this.xDebitDataGridViewTextBoxColumn.HeaderText = "xDebit";
            this.xDebitDataGridViewTextBoxColumn.Name = "xDebitDataGridViewTextBoxColumn";
            this.xDebitDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xDebitDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xDebitDataGridViewTextBoxColumn.UseStarCaracter = false;
            this.xDebitDataGridViewTextBoxColumn.Visible = false;
            // 
            // xCreditDataGridViewTextBoxColumn
            // 
            this.xCreditDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xCreditDataGridViewTextBoxColumn.DataPropertyName = "xCredit";
            this.xCreditDataGridViewTextBoxColumn.HeaderText = "xCredit";
            this.xCreditDataGridViewTextBoxColumn.Name = "xCreditDataGridViewTextBoxColumn";
            this.xCreditDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xCreditDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xCreditDataGridViewTextBoxColumn.UseStarCaracter = false;
            this.xCreditDataGridViewTextBoxColumn.Visible = false;
            // 
            // xPrice
            // 
            this.xPrice.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xPrice.DataPropertyName = "xPrice";
            this.xPrice.HeaderText = "xPrice";
            this.xPrice.Name = "xPrice";
            this.xPrice.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xPrice.UseStarCaracter = false;
            // 
            // xRegKindDataGridViewTextBoxColumn
            // 
            this.xRegKindDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xRegKindDataGridViewTextBoxColumn.DataPropertyName = "xRegKind";
            this.xRegKindDataGridViewTextBoxColumn.DataSource = null;
            this.xRegKindDataGridViewTextBoxColumn.DisplayMember = null;
            this.xRegKindDataGridViewTextBoxColumn.HeaderText = "xRegKind";
            this.xRegKindDataGridViewTextBoxColumn.Name = "xRegKindDataGridViewTextBoxColumn";
            this.xRegKindDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xRegKindDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xRegKindDataGridViewTextBoxColumn.ValueMember = null;
            // 
            // xCodeDataGridViewTextBoxColumn1
            // 
            this.xCodeDataGridViewTextBoxColumn1.AllowLeftEmpty = false;
            this.xCodeDataGridViewTextBoxColumn1.ButtonText = "";
            this.xCodeDataGridViewTextBoxColumn1.ButtonWidth = 0;
            this.xCodeDataGridViewTextBoxColumn1.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xCodeDataGridViewTextBoxColumn1.DataPropertyName = "xCode";
            dataGridViewCellStyle41.Font = new System.Drawing.Font("B Yekan", 9.75F);
            this.xCodeDataGridViewTextBoxColumn1.DefaultCellStyle = dataGridViewCellStyle41;
            this.xCodeDataGridViewTextBoxColumn1.HeaderText = "xCode";
            this.xCodeDataGridViewTextBoxColumn1.Name = "xCodeDataGridViewTextBoxColumn1";
            this.xCodeDataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xCodeDataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xFullNameDataGridViewTextBoxColumn
            // 
            this.xFullNameDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xFullNameDataGridViewTextBoxColumn.DataPropertyName = "xFullName";
            dataGridViewCellStyle42.Font = new System.Drawing.Font("B Yekan", 9.75F);
            this.xFullNameDataGridViewTextBoxColumn.DefaultCellStyle = dataGridViewCellStyle42;
            this.xFullNameDataGridViewTextBoxColumn.HeaderText = "xFullName";
            this.xFullNameDataGridViewTextBoxColumn.Name = "xFullNameDataGridViewTextBoxColumn";
            this.xFullNameDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xFullNameDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xLoanPrice
            // 
            this.xLoanPrice.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xLoanPrice.DataPropertyName = "xLoanPrice";
            dataGridViewCellStyle43.Font = new System.Drawing.Font("B Yekan", 9.75F);
            this.xLoanPrice.DefaultCellStyle = dataGridViewCellStyle43;
            this.xLoanPrice.HeaderText = "مبلغ";
            this.xLoanPrice.Name = "xLoanPrice";
            this.xLoanPrice.UseStarCaracter = false;
            this.xLoanPrice.Visible = false;
            this.xLoanPrice.Width = 120;
            // 
            // xLoanNo
            // 
            this.xLoanNo.DataPropertyName = "xLoanNo";
            dataGridViewCellStyle44.Font = new System.Drawing.Font("B Yekan", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.xLoanNo.DefaultCellStyle = dataGridViewCellStyle44;
            this.xLoanNo.HeaderText = "شماره";
            this.xLoanNo.Name = "xLoanNo";
            this.xLoanNo.ReadOnly = true;
            this.xLoanNo.Width = 50;
            // 
            // xLoanDate
            // 
            this.xLoanDate.DataPropertyName = "xLoanDate";
            dataGridViewCellStyle5.Font = new System.Drawing.Font("B Yekan", 9.75F);
            this.xLoanDate.DefaultCellStyle = dataGridViewCellStyle5;
            this.xLoanDate.HeaderText = "تاريخ";
            this.xLoanDate.Name = "xLoanDate";
            this.xLoanDate.ReadOnly = true;
            this.xLoanDate.Width = 95;
            // 
            // xPaymentAccount
            // 
            this.xPaymentAccount.DataPropertyName = "xPaymentAccount";
            dataGridViewCellStyle3.Font = new System.Drawing.Font("B Yekan", 9.75F);
            this.xPaymentAccount.DefaultCellStyle = dataGridViewCellStyle3;
            this.xPaymentAccount.HeaderText = "حساب بانكي";
            this.xPaymentAccount.Name = "xPaymentAccount";
            this.xPaymentAccount.ReadOnly = true;
            this.xPaymentAccount.Width = 130;
            // 
            // xNoDataGridViewTextBoxColumn
            // 
            this.xNoDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xNoDataGridViewTextBoxColumn.DataPropertyName = "xNo";
            this.xNoDataGridViewTextBoxColumn.HeaderText = "سند";
            this.xNoDataGridViewTextBoxColumn.Name = "xNoDataGridViewTextBoxColumn";
            this.xNoDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xNoDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xStatus
            // 
            this.xStatus.DataPropertyName = "xStatus";
            dataGridViewCellStyle59.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle59.ForeColor = System.Drawing.Color.Red;
            this.xStatus.DefaultCellStyle = dataGridViewCellStyle59;
            this.xStatus.HeaderText = "ملاحظات";
            this.xStatus.Name = "xStatus";
            this.xStatus.ReadOnly = true;
            // 
            // xOkPercent
            // 
            this.xOkPercent.DataPropertyName = "xOkPercent";
            dataGridViewCellStyle103.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            dataGridViewCellStyle103.ForeColor = System.Drawing.Color.Red;
            this.xOkPercent.DefaultCellStyle = dataGridViewCellStyle103;
            this.xOkPercent.HeaderText = "xOkPercent";
            this.xOkPercent.Name = "xOkPercent";
            this.xOkPercent.ReadOnly = true;
            this.xOkPercent.Visible = false;
            this.xOkPercent.Width = 200;
            // 
            // btnEdit
            // 
            this.btnEdit.HeaderText = "ويرايش";
            this.btnEdit.Name = "btnEdit";
            this.btnEdit.ReadOnly = true;
            this.btnEdit.Text = "...";
            // 
            // btnDelete
            // 
            this.btnDelete.HeaderText = "حذف سند";
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.ReadOnly = true;
            // 
            // frmImportBankPayament
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.CheckSecurity = false;
            this.ClientSize = new System.Drawing.Size(1018, 740);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.Name = "frmImportBankPayament";
            this.Navigator = this.vshnavigatorMaster;
            this.ShowStatusBar = false;
            this.Tag = "frmImportBankPayament";
            this.Text = "درج واريز بانكي";
            this.Load += new System.EventHandler(this.frmUser_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.vshnavigatorMaster)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFishPayment)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsFishPayament2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigatorDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsFishPaymentDetails)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvRequest)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsGuarantyNo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCode)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsRegKind)).EndInit();
            this.ResumeLayout(false);

        }

        /// <summary>
        /// Opens with no statement id and no detail to highlight; both are passed on as -2.
        /// </summary>
        public frmImportBankPayament()
            : this(-2/*new*/, -2/*all*/)
        {
        }

        /// <summary>
        /// Opens at the statement with id x_ and highlights nothing.
        /// </summary>
        public frmImportBankPayament(int x_)
            : this(x_, -2/*all*/)
        {
        }

        #endregion

        #endregion

        /// <summary>
        /// Builds the form around statement x_ and detail xAd_; the values are kept in _x and _xAd
        /// and used later by GetX and frmUser_Load.
        /// </summary>
        public frmImportBankPayament(int x_, int xAd_)
        {
            InitializeComponent();
            #region pdats Add

            // Registers the two lookup tables with the adapters that fill them, so the navigator
            // can reload them by table name, as RefreshTable does for spCode_Combo.
            pdats.AddRange(new List<Lib.Datum.Organ>() {

                new Lib.Datum.Organ(this.dsFishPayament2 , "spRegKind_Combo" ,this.sqldaRegKind_Combo  ),
                new Lib.Datum.Organ(this.dsFishPayament2 , "spCode_Combo" ,this.sqldaCodeCombo  ),
            });
            // The same pdats list is handed to the navigator; later additions to pdats are seen by
            // it too.
            this.Navigator.pdats = pdats;
            #endregion

            // Lets the detail navigator drive the grid, for example when it moves Position to a
            // highlighted row.
            this.obneniaNavigatorDetails.GridView = this.dgvRequest;

            _x = x_;
            _xAd = xAd_;


            // Both typed adapters take the connection string from GetConnectionStr, replacing the
            // one set in the designer.
            this.spFishPayment_SelectTableAdapter.Connection.ConnectionString =
                this.spFishPaymentDetails_SelectTableAdapter.Connection.ConnectionString = global::Lib.Datum.Organ.GetConnectionStr();
            // New statement rows start with today's date, which GetX also uses when the current
            // row has no date.
            this.dsFishPayament2.spFishPayment_Select.xDateColumn.DefaultValue = Lib.Util.xCurDate;



            // One validation entry, for the bank code of the statement row;
            // vshnavigatorMaster_BeforeSave applies it before each save.
            this.DVCs = new Lib.Datum.DVCs()
                {
                    new Lib.Datum.DVC(bsFishPayment, /*label*/"حساب بانكي", dsFishPayament2.spFishPayment_Select.xBankCode_Column, false, false ,""),
                   
                };


            //***** .Controls
            this.ControlArray = new List<System.Windows.Forms.Control>() {
                this.tbDate , this.cmxBankCode, this.tbComments, this.dgvRequest};
            #region
            // Page loader the navigator calls with an access mode i; it asks the server for the
            // statement to show, updates count and position, then loads that statement and its
            // details.
            this.Navigator.GetX = delegate(int i)
            {
                // Id passed to the server query as the current statement.
                string curx = "";
                // -1 is the marker SetPositionWithKey sets; it becomes 0 so the saved _x can take
                // over below.
                if (base.Navigator.Curx_ == -1)
                    base.Navigator.Curx_ = 0;
                // A null current id becomes 1.
                curx = (base.Navigator.Curx_ ?? 1).ToString();
                // With no current id the statement given to the constructor is used; for example
                // _x = 37 and Curx_ = -1 give curx "37".
                if (int.Parse(curx) == 0 && _x > 0)
                    curx = _x.ToString();





                // Statements of the current period, or with a date inside the period's start and
                // end dates, are the ones paged through.
                string Filter = "isnull(xPeriod_, 0) =" + Lib.Util.xCurPeriod_ + " or xDate between '" +
                                                                Lib.Util.xCurPeriodStartDate + "' and '" +
                                                                Lib.Util.xCurPeriodEndDate + "'";
                string Sort = "Order by xDate, x_";
                // The current row's date, or today when it is empty, quoted for the SQL text.
                string xDate = "'" + (base.Navigator["xDate"].ToString() == "" ? Lib.Util.xCurDate : base.Navigator["xDate"].ToString()) + "'";

                base.Navigator.MaintblName = "tFishPayment";



                // The navigator builds the SQL text; its first row carries xCount, xPos and x_.
                string Query = base.Navigator.GetfxCommand(Filter, Sort, i, curx, xDate);

                base.Navigator.DurringFillPosition = true;
                // Only the first row of the result is read.
                System.Data.DataRow row = Lib.DataTier.GetTableData(Query, System.Data.CommandType.Text).Rows[0];



                // Count and position drive the record label and which navigation buttons are
                // enabled.
                base.Navigator.Count = int.Parse(row["xCount"].ToString());
                base.Navigator.Position = int.Parse(row["xPos"].ToString());


                base.Navigator.SetPositionLable();
                base.Navigator.SetEnablityButtons();
                // Mode 5 starts a new statement instead of loading one.
                if (i == 5)
                {
                    base.Navigator.btnInsert_Click(null, null);
                }
                else
                {
                    // A null id means there is no statement to show, and the loaded rows stay as
                    // they are.
                    if (row["x_"] == System.DBNull.Value) return;

                    // The returned id becomes current, so the fills below and later saves work on
                    // it.
                    base.Navigator.Curx_ = int.Parse(row["x_"].ToString());

                    // Details are cleared before their parent rows, because they hang from them
                    // through the relation.
                    this.dsFishPayament2.spFishPaymentDetails_Select.Clear();
                    this.dsFishPayament2.spFishPayment_Select.Clear();
                    // Loads the one statement row and all its details; -2 is passed as the detail
                    // filter.
                    Lib.frmBase.FillAnyWhere(() =>
                    {
                        this.spFishPayment_SelectTableAdapter.Fill(this.dsFishPayament2.spFishPayment_Select, this.Navigator.Curx_);
                        this.spFishPaymentDetails_SelectTableAdapter.Fill(this.dsFishPayament2.spFishPaymentDetails_Select, this.Navigator.Curx_, -2);
                    });

                    // Mono's grid keeps the columns of the list it was bound to first (the empty
                    // list of no statement), so it is bound again to the rows just loaded.
                    this.dgvRequest.DataSource = null;
                    this.dgvRequest.DataSource = this.bsFishPaymentDetails;
                    // Row colors are painted again on the reloaded rows.
                    this.ColorizeGrid();
                }


            };
            #endregion


        }

        /// <summary>
        /// Clears the navigator's current data.
        /// </summary>
        private void ClearDetails(object sender, EventArgs e)
        {
            this.Navigator.Clear();
        }
        

        /// <summary>
        /// Sets up the grid columns, merged headers, sort, colors and filter, then highlights the
        /// detail given by _xAd.
        /// </summary>
        private void frmUser_Load(object sender, EventArgs e)
        {

          

            #region Grid

            
            // Id, code, document, statement and time columns are kept in the data but hidden from
            // the user.
            GUI.SetHidenColumn(xDataGridViewTextBoxColumn);
            GUI.SetHidenColumn(xCodeDataGridViewTextBoxColumn);
            GUI.SetHidenColumn(xArticleDataGridViewTextBoxColumn);
            GUI.SetHidenColumn(xFishPaymentDataGridViewTextBoxColumn);
            GUI.SetHidenColumn(xTimeDataGridViewTextBoxColumn);

            GUI.SetCustomizeColumn(this.xRowDataGridViewTextBoxColumn, true, "رديف", GUI.SZ(4), CMP.CellKeyPress.None);
            GUI.SetCustomizeColumn(this.xResultDataGridViewTextBoxColumn, true, "نتيجه", GUI.W075, CMP.CellKeyPress.None);
            GUI.SetPriceColumn(this.xRemDataGridViewTextBoxColumn, true, "مانده حساب", GUI.SZ(12));
            GUI.SetPriceColumn(this.xPrice, false, "مبلغ خالص", GUI.W075);
            GUI.SetPriceColumn(this.xDebitDataGridViewTextBoxColumn, true, "واريز", GUI.SZ(12));
            GUI.SetCustomizeColumn(this.xArticleNoDataGridViewTextBoxColumn, true, "شماره", GUI.SZ(7), CMP.CellKeyPress.None);
            GUI.SetPriceColumn(this.xCreditDataGridViewTextBoxColumn, true, "برداشت", GUI.SZ(12));
            GUI.SetCustomizeColumn(this.xNoDataGridViewTextBoxColumn, true, "شماره سند", GUI.W075, CMP.CellKeyPress.None);
            GUI.SetDateColumn(xDateDataGridViewTextBoxColumn, true, "");
            GUI.SetCustomizeColumn(this.xCommentsDataGridViewTextBoxColumn, true, "توضيحات", GUI.SZ(60, false));

            // The code column gets a button that opens the code list through OnCodeButtonClick.
            GUI.SetTextAndButtonColumn(this.xCodeDataGridViewTextBoxColumn1, true, "طرف حساب", GUI.SZ(10), CMP.CellKeyPress.None, 40, this.OnCodeButtonClick);
            GUI.SetCustomizeColumn(this.xFullNameDataGridViewTextBoxColumn, true, "نام طرف حساب", GUI.SZ(20, false));

            // Record-kind combo shows xRegKindName and stores x_ from spRegKind_Combo.
            GUI.SetComboBoxColomn(this.xRegKindDataGridViewTextBoxColumn, true, "نوع ثبت", GUI.W200,
                CMP.CellKeyPress.None, "xRegKindName", "x_", this.bsRegKind);
            this.xRegKindDataGridViewTextBoxColumn.WithItemsShortCut = true;


            GUI.SetDataGridView(this.dgvRequest /*show sum*/, true, System.Drawing.Color.WhiteSmoke);
            // The three columns the grid treats as priority columns for moving between cells.
            this.dgvRequest.OrderColomns.Add(this.xCodeDataGridViewTextBoxColumn1); //اولويت نشست گاه
            this.dgvRequest.OrderColomns.Add(this.xPrice); //اولويت نشست گاه
            this.dgvRequest.OrderColomns.Add(this.xRegKindDataGridViewTextBoxColumn); //اولويت نشست گاه

            // Merged headers are built from an empty list each time the form loads.
            this.dgvRequest.MergedColomns = new List<DataGridViewMrg.DataGridViewMergeColumn>();


            var yy = new List<DataGridViewColumn>();
            // Loan number, loan date and payment account are grouped under one header called
            // LoanInfo.
            yy.AddRange(new List<DataGridViewColumn>() { this.xLoanNo, this.xLoanDate, this.xPaymentAccount });
            ((List<DataGridViewMrg.DataGridViewMergeColumn>)this.dgvRequest.MergedColomns).Add
                (new DataGridViewMrg.DataGridViewMergeColumn("LoanInfo", "مشخصات وام", yy));

            // Sorting by xOkPercent first puts the least certain matches at the top, with
            // unmatched rows (null) before them. (Under Mono the relation's list of an empty
            // statement list cannot sort, so the sort waits for a statement.)
            if (this.bsFishPayment.Count > 0)
                this.bsFishPaymentDetails.Sort = "xOkPercent, xRow";
            this.ColorizeGrid();

            // The filter box works on the details through their navigator and matches text in
            // xComments.
            this.filterView1.Navigator = this.obneniaNavigatorDetails;
            this.filterView1.FilterColoumn = "xComments";
            filterView1.AfterFilterChange += new EventHandler(filterView1_AfterFilterChange);

            // Only positive ids are looked up; the default -2 and -1 skip the search.
            if (_xAd > 0)
            {
                // The rows in the order the binding source shows them, so an index here is also a
                // navigator position and a grid row index.
                var Lst = bsFishPaymentDetails.List.Cast<DataRowView>().ToList();

                // Ids are compared as text, so a null column reads as an empty string and never
                // matches.
                if (Lst.Any(x => x.Row["xArticleDetails1_"].ToString() == _xAd.ToString() || x.Row["xArticleDetails2_"].ToString() == _xAd.ToString()))
                {
                    var dra =  Lst.First(x => x.Row["xArticleDetails1_"].ToString() == _xAd.ToString() || x.Row["xArticleDetails2_"].ToString() == _xAd.ToString());
                    int index = Lst.IndexOf(dra);
                    // Moves to the first matching row and paints it violet.
                    obneniaNavigatorDetails.Position = index; 
                    dgvRequest.SetRowBackColor(Color.Violet, index);
                } 
            }

            #endregion



        }

        /// <summary>
        /// A filter change changes which rows are shown, so the colors are painted again.
        /// </summary>
        private void filterView1_AfterFilterChange(object sender, EventArgs e)
        {
            this.ColorizeGrid();
        }

       
        /// <summary>
        /// Keeps the header fields and the detail navigator in step with the master navigator's
        /// edit mode.
        /// </summary>
        private void obneniaNavigator1_AfterEditableChange(object sender, EventArgs e)
        {
 this.dgvRequest.Focus();
            // Bank code, date and comments are read-only whenever the statement is not being
            // edited.
            this.cmxBankCode.ReadOnly = this.tbDate.ReadOnly = this.tbComments.ReadOnly  = !this.Navigator.Editable;

            btnAutoComplete.Enabled = Navigator.Editable;
            // Detail editing is allowed exactly when master editing is.
            this.obneniaNavigatorDetails.Editable = this.vshnavigatorMaster.Editable;
            this.tbDate.Focus();
        }

        /// <summary>
        /// After a save the current filter is set again on the saved rows.
        /// </summary>
        private void obneniaNavigator1_AfterSave(object sender, EventArgs e)
        {
           filterView1.SetFilter();
        }

        private void dgvRequest_RowHeaderMouseDoubleClick(object sender, DataGridViewCellMouseEventArgs e)
        {

        }

        private void obneniaNavigator1_OnView(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// Copies a one-row array with bounds starting at 1 into a string array in reverse column
        /// order: for three cells a, b, c it returns c, b, a. Null cells become empty strings.
        /// btnImport passes both the title row and the data rows through it, so the column
        /// positions it finds from the titles match the data rows.
        /// </summary>
        string[] ConvertToStringArray(Array values)
        {

            // putting all the given values into a string array   
            string[] theArray = new string[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                if (values.GetValue(1, values.Length - i) == null)
                    theArray[i] = "";
                else
                    theArray[i] = values.GetValue(1, values.Length - i).ToString();
            }
            return theArray;
        }

        private void cmxLetterNo_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Commits any pending edit in the header and detail bindings so the checks and the save
        /// see it, then applies the DVCs to the current statement row; SetDVC is given e so it can
        /// cancel the save.
        /// </summary>
        private void vshnavigatorMaster_BeforeSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            this.vshnavigatorMaster.EndEdit();
            this.obneniaNavigatorDetails.EndEdit();
            Lib.Datum.SetDVC(this.DVCs, this.bsFishPayment, e);
        }

        private void btnSetArshiveCode_Click(object sender, EventArgs e)
        {
           

        }

        private void rdoNotAccepted_CheckedChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Chooses an account code for the current grid row from the code list dialog and writes
        /// its id, code and name into that row; a cancelled dialog changes nothing.
        /// </summary>
        private void OnCodeButtonClick(object sender, int RowIndex )
        {

            // 0 and SimpleCode are passed to the factory for the list to show.
            frmCodeListBase frm = Accounting.HesabLib.frmCodeListNew(0, frmCodeListBase.WhichList.SimpleCode); //شماره حساب معين
            frm.ShowDialog();

            if (frm.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                return;

            // Reloads the code lookup so a code created in the dialog can be found by
            // SetCodeNames.
            this.Navigator.RefreshTable(new string[] { "spCode_Combo" });

            // The internal id goes into the detail row's xCode_ field.
            this.obneniaNavigatorDetails["xCode_"] = frm.xCode_.ToString();
            this.SetCodeNames(frm.xCode_.ToString(), this.dgvRequest.CurrentRow.Index);

            this.dgvRequest[this.xCodeDataGridViewTextBoxColumn.Index, this.dgvRequest.CurrentRow.Index].Value = frm.xCode_.ToString();
            this.obneniaNavigatorDetails["xCode_"] = this.dgvRequest[this.xCodeDataGridViewTextBoxColumn.Index, this.dgvRequest.CurrentRow.Index].Value = frm.xCode_.ToString();


            // The edit is committed before the names are written again, so the row keeps the id
            // together with its code and name.
            this.obneniaNavigatorDetails.EndEdit();
            this.SetCodeNames(frm.xCode_.ToString(), this.dgvRequest.CurrentRow.Index);
            this.dgvRequest.EndEdit();
        }
        /// <summary>
        /// Looks up the code id Code in bsCode and writes its id, code text and full name into row
        /// RowIndex of the grid. The scan stops at the first match; an unknown id leaves the row as
        /// it was. The grid edit is ended in both cases.
        /// </summary>
        public void SetCodeNames(string Code, int RowIndex)
        {

            foreach (DataRowView r in this.bsCode)
            {
                // Ids are compared as text, so Code must be the id written in plain digits.
                if (r["xCode_"].ToString() == Code)
                {
                    this.dgvRequest[this.xCodeDataGridViewTextBoxColumn.Index, RowIndex].Value = (int)r["xCode_"];
                    this.dgvRequest[this.xFullNameDataGridViewTextBoxColumn.Index, RowIndex].Value = r["xFullName"].ToString();
                    this.dgvRequest[this.xCodeDataGridViewTextBoxColumn1.Index, RowIndex].Value = r["xCode"].ToString();
                    
                    // An open cell editor is given the new text too, so ending the edit does not
                    // put the old text back.
                    if (this.dgvRequest.EditingControl != null)
                    {
                        if (this.dgvRequest.CurrentCell.ColumnIndex == this.xCodeDataGridViewTextBoxColumn1.Index)
                            this.dgvRequest.EditingControl.Text = r["xCode"].ToString();
                        else if (this.dgvRequest.CurrentCell.ColumnIndex == this.xFullNameDataGridViewTextBoxColumn.Index)
                            this.dgvRequest.EditingControl.Text = r["xFullName"].ToString();
                    }
                    break;
                }
            }

            this.dgvRequest.EndEdit();
        }

        /// <summary>
        /// Posts accounting documents for the current statement. The account copy in button3_Click
        /// runs first, then the statement is saved and made read-only, the posting procedure runs
        /// for its id, period and user, and each returned xResult is copied onto the detail row
        /// with the same x_.
        /// </summary>
        private void btnRegArticle_Click(object sender, EventArgs e)
        {

            button3_Click(sender, e);
            

            Lib.ShowForms.ShowFrmLoading(new Action(() =>
            {
                this.Navigator.GuarantySave();
                this.Navigator.Editable = false;
                // Old results are cleared so only this run's rows are copied back.
                this.dsFishPayament2.spFishPayment_RegArticles.Clear();
                Lib.Datum.Transmit.Fill(this.sqldaRegArticle, this.dsFishPayament2.spFishPayment_RegArticles,
                           new Lib.Datum.Organ.SqlInParameter("@x_", this.Navigator["x_"].ToString()),
                           new Lib.Datum.Organ.SqlInParameter("@xPeriod_", Lib.Util.xCurPeriod_.ToString()),
                           new Lib.Datum.Organ.SqlInParameter("@xUser_", Lib.Util.xCurUser_.ToString()));


                foreach (DataRow r in this.dsFishPayament2.spFishPayment_RegArticles.Rows)
                {
                    // ProSeek returns -1 when no detail row has that id, and such a result row is
                    // skipped.
                    int ind = Lib.Datum.ProSeek(bsFishPaymentDetails, "x_", "x_ = " + r["x_"].ToString());
                    if (ind > -1)
                        (this.bsFishPaymentDetails[ind] as DataRowView)["xResult"] = r["xResult"];
                }
                this.bsFishPaymentDetails.EndEdit();

                // Reloads the statement so document numbers set by the posting appear; colors are
                // painted after the loading form closes.
                this.Navigator.btnRefresh_Click(sender, e);
            }), null, "در حال درج سند حسابداري");
            this.ColorizeGrid();
        }

        /// <summary>
        /// While editing, checks a typed account code against the code lookup and replaces it with
        /// its id, code and name. Empty text and other columns pass without checks.
        /// </summary>
        private void dgvRequest_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!this.Navigator.Editable)
                return;


            // Runs only while a cell editor is open, since the typed text is read from it.
            if (this.dgvRequest.EditingControl == null) return;

            string Code = "";
           
            if (e.ColumnIndex == this.xCodeDataGridViewTextBoxColumn1.Index &&
                this.dgvRequest.EditingControl.Text != "")
            {
                // Finds the row whose visible code equals the typed text; -1 when there is none.
                int i = this.bsCode.Find("xCode", this.dgvRequest.EditingControl.Text);
                if (i == -1)
                {
                    Lib.MsgLib.Alarm("كد وارد شده صحيح نيست.");
                    // Cancelling keeps the user in the cell until the code is valid or cleared.
                    e.Cancel = true;
                }
                else
                {
                    // The found row's internal id is stored in the detail row and in the hidden id
                    // column.
                    Code = (this.bsCode[i] as DataRowView).Row["xCode_"].ToString();
                    this.obneniaNavigatorDetails["xCode_"] = Code;
                    this.dgvRequest[this.xCodeDataGridViewTextBoxColumn.Index, e.RowIndex].Value = Code;
                    
                    SetCodeNames(Code, e.RowIndex);
                }
            }
            
        }

        /// <summary>
        /// The plus key on the code or name column opens the code list, preselected on the row's
        /// current code, and fills the row from the choice.
        /// </summary>
        private void dgvRequest_OnKeyPlusPress(object sender, KeyPressEventArgs e)
        {
            if (!this.Navigator.Editable)
                return;


            if (this.dgvRequest.CurrentCell.ColumnIndex != this.xCodeDataGridViewTextBoxColumn1.Index &&
                this.dgvRequest.CurrentCell.ColumnIndex != this.xFullNameDataGridViewTextBoxColumn.Index) return;


            // A row with no code opens the list with -1.
            int xCode_ = int.Parse(obneniaNavigatorDetails["xCode_"] == System.DBNull.Value ? "-1" : obneniaNavigatorDetails["xCode_"] .ToString());

            frmCodeList frm = new frmCodeList(xCode_);
            frm.ListTypeForFrmBase = (int)frmCodeListBase.WhichList.SimpleCode;
            frm.ShowDialog();

            // The lookup is reloaded before the cancel check, so codes added in the dialog are
            // found even when nothing is chosen.
            this.Navigator.RefreshTable(new string[] { "spCode_Combo" });
            if (frm.DialogResult == System.Windows.Forms.DialogResult.Cancel)
                return;

            // -1 from the dialog means no code was chosen.
            if (frm.xCode_ != -1)
            {
                this.obneniaNavigatorDetails["xCode_"] = frm.xCode_.ToString();
                this.SetCodeNames(frm.xCode_.ToString(), this.dgvRequest.CurrentRow.Index);


                this.bsFishPaymentDetails.EndEdit();
            }

            // Only reached when the dialog was not cancelled; then the plus sign is not typed into
            // the cell.
            e.Handled = true;
        }

        /// <summary>
        /// Fills codes and record kinds from each deposit's comment text through
        /// spFishPaymentDetails_AutoCompelete, after a successful save.
        /// </summary>
        private void btnAutoComplete_Click(object sender, EventArgs e)
        {

            Lib.ShowForms.ShowFrmLoading(new Action(() =>
            {
                // Nothing is changed unless the statement saves first.
                if (this.Navigator.GuarantySave(false) != obneniaNavigator.SaveResult.SavedSuccesfully)
                    return;
                // Grid row index for SetCodeNames; it counts the rows of the list in order, so it
                // relies on grid rows following the list order.
                int i = 0;
                foreach (DataRowView r in bsFishPaymentDetails.List)
                {
                    string temp = r["xComments"].ToString();
                    // Keeps the text after the first dot: "ab.cd" gives "cd"; with no dot IndexOf
                    // gives -1, so the whole text stays.
                    temp = temp.Substring(temp.IndexOf('.') + 1);
                    // Single quotes are doubled so the text stays one SQL string literal.
                    System.Data.DataTable dt = Lib.DataTier.GetTableData("Exec dbo.spFishPaymentDetails_AutoCompelete '" + temp.Replace("'", "''") + "'", CommandType.Text);
                    // A returned xCode_ of -1 means no match, and the row is left as it was.
                    if (dt.Rows[0]["xCode_"].ToString() != "-1")
                    {
                        r["xCode_"] = dt.Rows[0]["xCode_"];

                        // For a match that is not exact, the suggested kind is changed by amount:
                        // kind 0 with a price below 700000 becomes 1, kind 1 with a price above
                        // 700000 becomes 0, and any other case keeps the suggestion.
                        if (dt.Rows[0]["xIsExact"].ToString() == "0") //نوع ثبت شناسايي
                        {
                            if (dt.Rows[0]["xRegKind"].ToString() == "0" && long.Parse(r["xPrice"].ToString()) < 700000)
                                r["xRegKind"] = 1;
                            else if (dt.Rows[0]["xRegKind"].ToString() == "1" && long.Parse(r["xPrice"].ToString()) > 700000)
                                r["xRegKind"] = 0;

                            else r["xRegKind"] = dt.Rows[0]["xRegKind"];
                        }
                        else
                            r["xRegKind"] = dt.Rows[0]["xRegKind"];

                        SetCodeNames(dt.Rows[0]["xCode_"].ToString(), i);
                    }
                    i++;
                }
                bsFishPaymentDetails.EndEdit();
            }), null, "در حال تكميل اطلاعات");
        }

        /// <summary>
        /// Reloads the form's statement through GetX with -1 as the current id, so GetX falls back
        /// to _x.
        /// </summary>
        protected override void SetPositionWithKey()
        {


            int xOpPa = 0;
            // With a given statement id the mode is 0; otherwise the form's open state is used.
            if (_x < 0)
                xOpPa = (int)xOpenState;

            base.Navigator.Curx_ = -1;
            base.Navigator.GetX(xOpPa);
        }


        /// <summary>
        /// Matches unmatched deposits to persons in two passes, by name tokens and then by account
        /// prefix, marks matches with 50, saves, and ends with the looser name match in
        /// button4_Click.
        /// </summary>
        private void button2_Click(object sender, EventArgs e)
        {
            // Every person with their code, display name and bank account; each row is given
            // record kind 1.
            var dtP = Lib.DataTier.GetTableData(@"
               select  c.x_, xCode, dbo.U(xCode_Name) as xPersonName, p.xBankAccount, 1 as xRegKind --پس انداز
                from  tPerson p
                inner join tCode c on p.x_ = c.x_
                /*where isnull(p.xBankAccount, '') = '' 
            union
                select  c.x_, xCode, dbo.U(xCode_Name), l.xPaymentAccount, 0  as xRegKind 
                    from  tLoan l
                    inner join tCode c on l.xCode_ = c.x_
                    inner join tPerson p on p.x_ = c.x_
                    where isnull(l.xPaymentAccount, '') = '' */
                ", CommandType.Text);

            // Only rows with no code yet are tried.
            foreach (DataRowView dr in this.bsFishPaymentDetails.Cast<DataRowView>().Where(x => x.Row["xCode_"] == DBNull.Value))
            {
                // The deposit's name, converted with FarsiToSystem and split on spaces into
                // non-empty tokens.
                DataRowView drv = dr; string[] arrName = Lib.Util.FarsiToSystem(drv.Row["xName"].ToString()).Split(' ').Where(x => x != "").ToArray();
                foreach (DataRow r in dtP.Cast< DataRow>() )
                {
                    #region Name


                    // The person's name, tokenised the same way so the tokens compare equal.
                    string[] PersonName = Lib.Util.FarsiToSystem(r["xPersonName"].ToString()).Split(' ').Where(x => x != "").ToArray();

                    bool b = true;
                    // A person matches only when every token of their name appears as a whole
                    // token in the deposit name, each deposit token used once. A person whose name
                    // has no tokens leaves b true and matches any deposit.
                    string[] left = arrName.ToArray();
                    // Tokens "B C" match the deposit "A B C"; "B B" needs two "B" tokens in the
                    // deposit, because each used token is replaced with "*".
                    for (int i = 0; i < PersonName.Length; i++)
                    {
                        var kk = left.Any(x => x == PersonName[i]);
                        if (kk)
                            left[Array.IndexOf(left, PersonName[i])] = "*";
                        b = b && kk;
                    }

                    #endregion

                    // The first matching person in query order wins; later persons are not tried.
                    if (b)
                    {
                        drv["xCode_"] = r["x_"];
                        drv["xCode"] = r["xCode"];
                        drv["xFullName"] = r["xPersonName"];

                        // Kind by amount: below 700000 gives 1, above gives 0, and exactly 700000
                        // leaves the kind unchanged.
                        if (long.Parse(drv["xPrice"].ToString()) < 700000)
                            drv["xRegKind"] = 1;
                        else if (long.Parse(drv["xPrice"].ToString()) > 700000)
                            drv["xRegKind"] = 0;

                        drv["xOkPercent"] = 50;
                        break;
                    }
                }
            }


            //اگر هنز تکميل نشده، از داخل حساب استفاده کن
            foreach (DataRowView dr in this.bsFishPaymentDetails.Cast<DataRowView>().Where(x => x.Row["xCode_"] == DBNull.Value))
            {
                // Second pass, for rows the name pass left without a code.
                DataRowView drv = dr; DataRow r = null;
                string xBankAccount = Lib.Util.FarsiToSystem(drv.Row["xBankAccount"].ToString());
                // The account without its last part: "12.345.678" gives "12.345.", the prefix used
                // in the StartsWith test below.
                xBankAccount = Lib.Util.ReverseString(Lib.Util.ReverseString(xBankAccount).Substring(Lib.Util.ReverseString(xBankAccount).IndexOf('.')));

                // A match is taken only when exactly one person's account starts with the prefix;
                // no match or several leave the row unmatched.
                if (dtP.Cast<DataRow>().Any(x => x["xBankAccount"].ToString().StartsWith(xBankAccount)))
                    if (dtP.Cast<DataRow>().Count(x => x["xBankAccount"].ToString().StartsWith(xBankAccount)) == 1)
                    {
                        r = dtP.Cast<DataRow>().First(x => x["xBankAccount"].ToString().StartsWith(xBankAccount));

                        drv["xCode_"] = r["x_"];
                        drv["xCode"] = r["xCode"];
                        drv["xFullName"] = r["xPersonName"];
                        if (long.Parse(drv["xPrice"].ToString()) < 700000)
                            drv["xRegKind"] = 1;
                        else if (long.Parse(drv["xPrice"].ToString()) > 700000)
                            drv["xRegKind"] = 0;

                        drv["xOkPercent"] = 50;
                    }
            }

            // Saves the matches and paints the rows before the looser name pass.
            Navigator.GuarantySave(false); ColorizeGrid();
            Lib.MsgLib.Note("انجام شد.");
            button4_Click(sender, e);
        }
        /// <summary>
        /// Matches deposits by bank account. An exact account match, on every row, takes code, name
        /// and kind from vPersonAccount with 100 and is written at once; rows still unmatched then
        /// try the third dot-separated part of the account against four-part accounts, with 50.
        /// </summary>
        private void button1_Click(object sender, EventArgs e)
        {
            // Accounts with their code, name and kind from vPersonAccount, joined to tCode for the
            // visible code and name.
            var dtP = Lib.DataTier.GetTableData(@"
            SELECT        c.xCode, c.xCode_Name, v.x_, v.xBankAccount, v.xRegKind, v.xLoanCode_, v.xLoan_, v.xDate, v.xPrice, v.xNo
FROM            vPersonAccount AS v INNER JOIN
                         tCode AS c ON v.x_ = c.x_

                ", CommandType.Text);


            #region حساب بانکي همين فيش قبلا تکميل شده

            foreach (DataRowView dr in this.bsFishPaymentDetails.Cast<DataRowView>())
            {
                DataRowView drv = dr; DataRow r = null;
                var re = dtP.Cast<DataRow>();
                // Rows whose account text equals no known account are skipped; already matched
                // rows are matched again.
                if (!re.Any(x => x["xBankAccount"].ToString() == drv.Row["xBankAccount"].ToString())) continue;

                // The first equal account wins when several persons share it.
                r = dtP.Cast<DataRow>().First(x => x["xBankAccount"].ToString() == drv.Row["xBankAccount"].ToString());
                drv["xCode_"] = r["x_"];
                drv["xCode"] = r["xCode"];
                drv["xFullName"] = r["xCode_Name"];
                drv["xRegKind"] = r["xRegKind"];
                drv["xOkPercent"] = 100;

                // Committing the edit first makes the row state used below reflect the new values.
                drv.EndEdit();
                // These rows are written through the table adapter right away. New rows are
                // inserted (the save completes them) and modified rows update only code, kind,
                // price, percent and account.
                if (drv.Row.RowState == DataRowState.Added)
                {
                    // The insert returns the new id, which replaces the row's x_.
                    drv["x_"] = spFishPaymentDetails_SelectTableAdapter.spFishPaymentDetails_Insert(drv["xArticle_"] as int?, drv["xRow"] as int?,
                            drv["xDate"].ToString(), drv["xTime"].ToString(), drv["xComments"].ToString(),
                            drv["xDebit"] as long?, drv["xCredit"] as long?, drv["xRem"] as long?, drv["xFishPayment_"] as int?,
                            drv["xCode_"] as int?, drv["xPrice"] as long?, drv["xResult"] as int?, drv["xOkPercent"] as int?);
                    // Inserted now under its new id; the save then writes the columns the insert does not take.
                    drv.Row.AcceptChanges();
                    // Without AcceptChanges the later save would insert the row a second time;
                    // SetModified makes it write an update instead.
                    drv.Row.SetModified();
                }
                else if (drv.Row.RowState == DataRowState.Modified)
                {
                    spFishPaymentDetails_SelectTableAdapter.spFishPaymentDetails_Update(drv["xCode_"] as int?, drv["xRegKind"] as int?,
                            drv["xPrice"] as long?, drv["xOkPercent"] as int?, drv["xBankAccount"].ToString(), drv["x_"] as int?);
                }
            }

            // Saves and paints the 100 rows before the part-based pass.
            Navigator.GuarantySave(false);ColorizeGrid();

            #endregion



            //بررسي با توجه به حساب بانک به عنوان نام مديريتي
            foreach (DataRowView dr in this.bsFishPaymentDetails.Cast<DataRowView>().Where(x => x.Row["xCode_"] == DBNull.Value))
            {
                // Third-part pass, only for rows still without a code.
                DataRowView drv = dr; DataRow r = null;
                
                string name = "";
                if (drv.Row["xBankAccount"].ToString().Split('.').Length > 2)
                    name = drv.Row["xBankAccount"].ToString().Split('.')[2];

                // Only known accounts with exactly four parts are compared, and the first whose
                // third part is equal wins.
                if (dtP.Cast<DataRow>().Where(x => x["xBankAccount"].ToString().Split('.').Length ==4).Any(x => x["xBankAccount"].ToString().Split('.')[2] == name))
                {
                    r = dtP.Cast<DataRow>().Where(x => x["xBankAccount"].ToString().Split('.').Length == 4).First(x => x["xBankAccount"].ToString().Split('.')[2] == name);
                    drv["xCode_"] = r["x_"];
                    drv["xCode"] = r["xCode"];
                    drv["xFullName"] = r["xCode_Name"];
                    // Same amount rule as the name pass: below 700000 gives 1, above gives 0,
                    // equal leaves the kind as it is.
                    if (long.Parse(drv["xPrice"].ToString()) < 700000)
                        drv["xRegKind"] = 1;
                    else if (long.Parse(drv["xPrice"].ToString()) > 700000)
                        drv["xRegKind"] = 0;

                    drv["xOkPercent"] = 50;
                    drv.EndEdit();
                }
            }


            // Saves the part-based matches and paints them.
            Navigator.GuarantySave(false);
            ColorizeGrid();
            Lib.MsgLib.Note("انجام شد.");
        }
        /// <summary>
        /// Copies matched deposit accounts back to the server, then saves. Persons with no account
        /// take one from any detail row of kind 1 linked to them; the first update is not limited
        /// to the current statement. Loans with no payment account take one from this statement's
        /// kind 0 rows, and for each code only its highest loan id among such loans is changed.
        /// </summary>
        private void button3_Click(object sender, EventArgs e)
        {
            #region  update tPerson

            string query = @"
                        update tPerson 
                set xBankAccount = f.xBankAccount
            
                from tFishPaymentDetails f
                where f.xCode_ = tPerson.x_ and xRegKind = 1 and isnull(tPerson.xBankAccount, '') = ''

            update tLoan 
                set xPaymentAccount = f.xBankAccount
                from tFishPaymentDetails f 
                where f.xCode_ = tLoan.xCode_ and xRegKind = 0 and isnull(tLoan.xPaymentAccount, '') = '' and xFishPayment_ = " + Navigator["x_"].ToString() + @"
                 and tLoan.x_ in (select Max(x_) x_ from tLoan where isnull(tLoan.xPaymentAccount, '') = '' and isnull(xCode_, -1) != -1 group  by xCode_)
            ";

            // The two updates run as one SQL batch; the returned table is not used.
            Lib.DataTier.GetTableData(query, CommandType.Text); 

            #endregion
            Navigator.GuarantySave(false);
            Lib.MsgLib.Note("انجام شد."); 
        }
        /// <summary>
        /// Looser name match for rows still without a code. A person matches when each name token
        /// equals a deposit token or occurs inside one, and gets 40; when no person matches that
        /// way, a second loop lets each token contain a deposit token instead, with 30.
        /// </summary>
        private void button4_Click(object sender, EventArgs e)
        {
            // Every person with code, display name and account.
            var dtP = Lib.DataTier.GetTableData(@"
                select  c.x_, xCode, dbo.U(xCode_Name) as xPersonName, p.xBankAccount, 1 as xRegKind --پس انداز
                    from  tPerson p
                    inner join tCode c on p.x_ = c.x_
                ", CommandType.Text);

            foreach (DataRowView dr in this.bsFishPaymentDetails.Cast<DataRowView>().Where(x => x.Row["xCode_"] == DBNull.Value))
            {
                // The deposit's name tokens, converted the same way as the person's.
                DataRowView drv = dr; List<string> arrName = Lib.Util.FarsiToSystem(drv.Row["xName"].ToString()).Split(' ').Where(x => x != "").ToList();
                // Stays true when the query returns no persons, and then the 30 loop below is
                // skipped.
                bool b = true;
                foreach (DataRow r in dtP.Cast<DataRow>())
                {
                    #region Name


                    string[] PersonName = Lib.Util.FarsiToSystem(r["xPersonName"].ToString()).Split(' ').Where(x => x != "").ToArray();

                    // Reset for each person, so after the loop b is false only when no person
                    // matched.
                    b = true;
                    for (int i = 0; i < PersonName.Length; i++)
                    {
                        if (arrName.Any(x => x == PersonName[i]))
                            continue;

                        // A token that is not found whole must occur inside some deposit token:
                        // person "AB" matches deposit "ABC".
                        b = b && arrName.Any(x => x.Contains(PersonName[i]));
                    }

                    #endregion

                    if (b)
                    {
                        drv["xCode_"] = r["x_"];
                        drv["xCode"] = r["xCode"];
                        drv["xFullName"] = r["xPersonName"];
                        if (long.Parse(drv["xPrice"].ToString()) < 700000)
                            drv["xRegKind"] = 1;
                        else if (long.Parse(drv["xPrice"].ToString()) > 700000)
                            drv["xRegKind"] = 0;

                        // The first matching person in query order is taken and the search stops.
                        drv["xOkPercent"] = 40;
                        break;
                    }
                }

                // Runs only when the 40 loop found no one.
                if (!b)
                {
                    foreach (DataRow r in dtP.Cast<DataRow>())
                    {
                        #region Name


                        string[] PersonName = Lib.Util.FarsiToSystem(r["xPersonName"].ToString()).Split(' ').Where(x => x != "").ToArray();
                        b = true;
                        for (int i = 0; i < PersonName.Length; i++)
                        {
                            if (arrName.Any(x => x == PersonName[i]))
                                continue;

                            // Reverse containment: person "ABC" matches deposit "AB".
                            b = b && arrName.Any(x => PersonName[i].Contains(x));
                        }

                        #endregion

                        if (b)
                        {
                            drv["xCode_"] = r["x_"];
                            drv["xCode"] = r["xCode"];
                            drv["xFullName"] = r["xPersonName"];
                            if (long.Parse(drv["xPrice"].ToString()) < 700000)
                                drv["xRegKind"] = 1;
                            else if (long.Parse(drv["xPrice"].ToString()) > 700000)
                                drv["xRegKind"] = 0;

                            drv["xOkPercent"] = 30;
                            break;
                        }

                    }
                }
            }

            // Saves whatever both loops matched and paints the rows.
            Navigator.GuarantySave(false);
            ColorizeGrid();
            Lib.MsgLib.Note("انجام شد.");
        }
        /// <summary>
        /// Paints each row by its xOkPercent value: 30 orange, 40 yellow, 50 light green and 100 a
        /// stronger green, the same values the matching handlers and manual inserts write. Other
        /// values, nulls included, get none of these colors.
        /// </summary>
        private void ColorizeGrid()
        {
            this.dgvRequest.SetRowBackColor(Color.Orange, xOkPercent.Index, "30", false);
            this.dgvRequest.SetRowBackColor(Color.Yellow, xOkPercent.Index, "40", false);
            this.dgvRequest.SetRowBackColor(Color.FromArgb(222, 255, 174), xOkPercent.Index, "50", false);
            this.dgvRequest.SetRowBackColor(Color.FromArgb(118, 244, 138), xOkPercent.Index, "100", false);
        }

        private void vshnavigatorMaster_AfterPositionChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Sorting changes the row order, so colors are painted again.
        /// </summary>
        private void dgvRequest_Sorted(object sender, EventArgs e)
        {
            this.ColorizeGrid();
        }

        private void tableLayoutPanel1_Paint(object sender, PaintEventArgs e)
        {

        }

        /// <summary>
        /// A refresh reloads the rows, so the current filter is set again.
        /// </summary>
        private void vshnavigatorMaster_AfterRefresh(object sender, EventArgs e)
        {
            filterView1.SetFilter();
        }

        /// <summary>
        /// Text of one cell value: a two-dimensional array is joined by str, null gives "",
        /// anything else its ToString.
        /// </summary>
        private string GetValue(object val)
        {
            if (val is object[,])
                return str((object[,])val);
            else
                return (val ?? "").ToString();

        }
        /// <summary>
        /// Joins the cells of row 1 of an array with bounds starting at 1, in order; null cells add
        /// nothing.
        /// </summary>
        private string str(object[,] a)
        {
            if (a == null)
                return "";
            string str = "";

            // Length counts every cell, so this covers a one-row array with columns 1 to Length.
            for (int i = 1; i <= a.Length; i++)
                str += a[1, i] ?? "";

            return str;
        }

        /// <summary>
        /// The titles of a statement's columns (its first row) and the deposit fields they fill.
        /// </summary>
        static readonly Dictionary<string, string> StatementColumns = new Dictionary<string, string>
        {
            { "رديف", "xRow" }, { "تاريخ", "xDate" }, { "زمان", "xTime" }, { "شماره", "xArticleNo" }, { "توضيحات", "xComments" },
            { "نام", "xName" }, { "حساب بانكي", "xBankAccount" }, { "واريز", "xDebit" }, { "برداشت", "xCredit" }, { "مانده", "xRem" }
        };

        /// <summary>
        /// Reads the deposits of a bank statement (.xlsx, column titles in its first row, see
        /// StatementColumns) into the current statement, or a new one, and saves them.
        /// </summary>
        private void btnImport_Click(object sender, EventArgs e)
        {
            // The name is reset so the dialog opens without an earlier choice.
            this.openFileDialog1.FileName = "";
            this.openFileDialog1.Filter = "Excel File (*.xlsx)|*.xlsx";
            if (this.openFileDialog1.ShowDialog() != DialogResult.OK)
                return;

            List<string[]> rows = new List<string[]>();
            try
            {
                // The helper switches the thread culture to en-US while the workbook is read and
                // puts it back when disposed, even if reading throws.
                using (new ExcelUILanguageHelper())
                using (XLWorkbook wb = new XLWorkbook(this.openFileDialog1.FileName))
                {
                    // Only the first sheet is read; an empty sheet gives null and no rows, which
                    // ends in the no-deposits message.
                    IXLRange used = wb.Worksheets.First().RangeUsed();
                    if (used != null)
                        foreach (IXLRangeRow r in used.Rows())
                        {
                            // A row as Excel hands it over: a one-row array from index 1.
                            object[,] values = (object[,])Array.CreateInstance(typeof(object), new[] { 1, r.CellCount() }, new[] { 1, 1 });
                            // Each cell becomes trimmed text, so every later step compares and
                            // parses strings.
                            for (int c = 1; c <= r.CellCount(); c++)
                                values[1, c] = GetValue(r.Cell(c).Value).Trim();
                            rows.Add(ConvertToStringArray(values));
                        }
                }
            }
            catch (Exception ex)
            {
                // Any failure to open or read the file is shown with its message, and nothing is
                // changed.
                Lib.MsgLib.Alarm("فايل اكسل خوانده نشد.\n" + ex.Message);
                return;
            }

            // Columns are found by their titles; a row is a deposit when its deposit amount is above 0.
            Dictionary<string, int> at = new Dictionary<string, int>();
            if (rows.Count > 0)
                foreach (var c in StatementColumns)
                {
                    // Titles are compared after FarsiToSystem on both sides; a title not found
                    // leaves its field out of at.
                    int i = Array.FindIndex(rows[0], x => Lib.Util.FarsiToSystem(x) == Lib.Util.FarsiToSystem(c.Key));
                    if (i >= 0) at[c.Value] = i;
                }
            // A field with no column reads as an empty string.
            Func<string[], string, string> cell = (r, f) => at.ContainsKey(f) ? r[at[f]] : "";
            // Parses an amount after FarsiToSystem with commas removed: "1,250.75" gives 1250 as
            // the cast drops the fraction; text that is not a number gives null.
            Func<string, long?> price = x =>
            {
                decimal d;
                return decimal.TryParse(Lib.Util.FarsiToSystem(x).Replace(",", ""), NumberStyles.Float | NumberStyles.AllowThousands,
                    CultureInfo.InvariantCulture, out d) ? (long?)d : null;
            };
            // The title row is skipped; a null or zero deposit amount fails the test, so such rows
            // are left out.
            var deposits = rows.Skip(1).Where(r => price(cell(r, "xDebit")) > 0).ToList();
            if (deposits.Count == 0)
            {
                Lib.MsgLib.Alarm("در فايل واريزي پيدا نشد. رديف اول فايل عنوان ستونها است و ستون واريز مبلغ واريز را دارد.");
                return;
            }

            // With no statement loaded a new one is started; if that gives no current row the
            // import stops.
            if (this.bsFishPayment.Current == null)
                this.Navigator.btnInsert_Click(null, null);
            if (this.bsFishPayment.Current == null)
                return;
            // Commits the statement row so its x_ and xDate can be read for the new details.
            this.Navigator.EndEdit();
            // Row numbers go on after the highest existing one, starting at 1 for an empty
            // statement.
            int xRow = dsFishPayament2.spFishPaymentDetails_Select.Any() ? dsFishPayament2.spFishPaymentDetails_Select.Max(x => x.xRow) : 0;
            foreach (string[] r in deposits)
            {
                DataRow dr = dsFishPayament2.spFishPaymentDetails_Select.NewRow();
                dr["xFishPayment_"] = this.Navigator["x_"];
                dr["xRow"] = ++xRow;
                // A row with no date takes the statement's date.
                dr["xDate"] = cell(r, "xDate") == "" ? this.Navigator["xDate"] : Lib.Util.FarsiToSystem(cell(r, "xDate"));
                foreach (string f in new[] { "xTime", "xArticleNo", "xComments", "xName" })
                    dr[f] = cell(r, f);
                dr["xBankAccount"] = Lib.Util.FarsiToSystem(cell(r, "xBankAccount"));
                foreach (string f in new[] { "xDebit", "xCredit", "xRem" })
                    dr[f] = (object)price(cell(r, f)) ?? DBNull.Value;
                // The net price starts equal to the deposit amount.
                dr["xPrice"] = dr["xDebit"];
                dsFishPayament2.spFishPaymentDetails_Select.Rows.Add(dr);
            }

            // If the save does not succeed the new rows stay unsaved and the form is not reloaded.
            if (this.Navigator.GuarantySave(false) != obneniaNavigator.SaveResult.SavedSuccesfully)
                return;
            // Reloaded from the server, so the paging stays on this statement.
            this.Navigator.Curx_ = (int)this.Navigator["x_"];
            // Reloads the statement as GetX shows it.
            this.Navigator.GetX((int)AccessMode.Current);
        }

        /// <summary>
        /// Handles the edit and delete-document buttons of the current detail row.
        /// </summary>
        private void dgvRequest_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

            if (e.ColumnIndex == this.btnEdit.Index)
            {
                // The id of the detail row the navigator is on.
                int x_ = (int)obneniaNavigatorDetails["x_"];
                frmEditFishPayment frm = new frmEditFishPayment(x_);
                // Nothing is reloaded unless the edit dialog ends with OK.
                if (frm.ShowDialog() != DialogResult.OK)
                    return;

                // A separate table holds the one row read back from the server.
                Loan.Input.ds.dsFishPayament.spFishPaymentDetails_SelectDataTable dt = new Loan.Input.ds.dsFishPayament.spFishPaymentDetails_SelectDataTable();

                // Fills with -1 as the statement argument and this row's id, giving the edited
                // row.
                this.spFishPaymentDetails_SelectTableAdapter.Fill(dt, -1, x_);

                // Read-only columns are opened so the whole ItemArray can be written into the row.
                foreach (DataColumn dc in this.dsFishPayament2.spFishPaymentDetails_Select.Columns)
                    if (dc.ReadOnly) dc.ReadOnly = false;

                // The loaded values replace those of the row with the same id in the form's table.
                dsFishPayament2.spFishPaymentDetails_Select.First(x => x.x_ == x_).ItemArray = dt.First().ItemArray;

            }
            if (e.ColumnIndex == this.btnDelete.Index)
            {
                // Asks first, with the second button as default; any answer but Yes stops.
                if (Lib.MsgLib.AlarmQuestion("آيا از حذف سند مربوط به سطر جاري اطمينان داريد؟",Lib.MsgLib.DefaultButton.Button2) != System.Windows.Forms.DialogResult.Yes)
                    return;

                int x_ = (int)obneniaNavigatorDetails["x_"];
                // The id is an int, so the SQL text holds only digits.
                var que = "exec dbo.spFishPaymentDetails_DeleteArticle @x_ = " + x_;
                Lib.DataTier.GetTableData(que, CommandType.Text);


                // Clears the document number on the row so the grid shows it without a document.
                obneniaNavigatorDetails["xNo"] = DBNull.Value;
                this.bsFishPaymentDetails.EndEdit();
            }
        }

       

        /// <summary>
        /// Saves the loaded data for the navigator: statement rows first, then the detail rows that
        /// point to them through xFishPayment_. It returns true whatever the adapters did.
        /// </summary>
        public override bool UpdateAction(obneniaNavigator.CommandKind command)
        {

            spFishPayment_SelectTableAdapter.Update(this.dsFishPayament2.spFishPayment_Select);

            spFishPaymentDetails_SelectTableAdapter.Update(dsFishPayament2.spFishPaymentDetails_Select);
            RecoreIbsertedManual = false;
            return true;
        } 
         
        
        /// <summary>
        /// Sets up a row added by hand: percent 100, the next row number, and every column made
        /// writable so it can be typed into.
        /// </summary>
        private void obneniaNavigatorDetails_AfterInsert(object sender, EventArgs e)
        {
            this.dgvRequest.FocuseToFirstColumn();

            // Manual rows count as fully matched, which ColorizeGrid paints in the 100 color.
            this.obneniaNavigatorDetails["xOkPercent"] = 100;
            int xRow = 1;

            // One more than the highest row number, or 1 when the table is empty.
            if (dsFishPayament2.spFishPaymentDetails_Select.Any())
                xRow = dsFishPayament2.spFishPaymentDetails_Select.Max(x => x.xRow) + 1;

            this.obneniaNavigatorDetails["xRow"] = xRow;
            this.bsFishPaymentDetails.EndEdit();
            // The dataset column is opened only when read-only; the grid column is opened for
            // every column, buttons included, because the second statement is outside the ifs.
            foreach (DataGridViewColumn dc in this.dgvRequest.Columns)
            {
                if (dc.DataPropertyName != "")
                    if (dsFishPayament2.spFishPaymentDetails_Select.Columns[dc.DataPropertyName].ReadOnly)
                    {
                        dsFishPayament2.spFishPaymentDetails_Select.Columns[dc.DataPropertyName].ReadOnly = false;
                    }
                    dc.ReadOnly = false;
               
            }
            RecoreIbsertedManual = true;
        }
        #region ExcelUILanguageHelper

        /// <summary>
        /// Switches the current thread's culture to en-US while Excel is read and puts the saved
        /// culture back on Dispose; create and dispose it on the same thread.
        /// </summary>
        class ExcelUILanguageHelper : IDisposable
        {

            #region Constructor

            public ExcelUILanguageHelper()
            {
                // Saved so Dispose can restore the exact culture that was set before.
                this.m_CurrentCulture = Thread.CurrentThread.CurrentCulture;
                Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");
            }

            #endregion

            #region Methods

            public void Dispose()
            {
                // Puts back the culture saved by the constructor.
                Thread.CurrentThread.CurrentCulture = this.m_CurrentCulture;
            }

            #endregion

            #region Fields
            /// <summary>
            /// Culture in force before the switch; set once in the constructor.
            /// </summary>
            private CultureInfo m_CurrentCulture;

            #endregion
        }

        #endregion

    }
}
