using System.ComponentModel;
using System.Data;

namespace Product
{
    partial class frmProduct
    {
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

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmProduct));
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            Lib.Permission.CanUser CanUser1 = new Lib.Permission.CanUser();
            Lib.Permission.CanUser CanUser2 = new Lib.Permission.CanUser();
            Lib.Permission.CanUser CanUser3 = new Lib.Permission.CanUser();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.chbIsWightFormul = new Components.CheckBox();
            this.bsProduct = new System.Windows.Forms.BindingSource(this.components);
            this.dsProduct1 = new Product.def.ds.dsProduct();
            this.tbAmount = new Components.DecimalTextBox(this.components);
            this.cmxUnitName = new Components.obneniaComboBoxPro(this.components);
            this.cmxMatterCode = new Accounting.SelectMatter();
            this.cmxLastEditor = new Components.obneniaComboBoxPro(this.components);
            this.bsUser = new System.Windows.Forms.BindingSource(this.components);
            this.label15 = new System.Windows.Forms.Label();
            this.cmxCreator = new Components.obneniaComboBoxPro(this.components);
            this.bsCreator = new System.Windows.Forms.BindingSource(this.components);
            this.label11 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.bsMatterProduct = new System.Windows.Forms.BindingSource(this.components);
            this.calvezaDatagrid1 = new Components.obneniaDataGridView();
            this.xProductDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xMatterCode = new Components.obneniaDataGridViewTextAndButtonColumn();
            this.xMatterName = new Components.obneniaDataGridViewTextBoxColumn();
            this.dgvtbcxDepot_Name = new Components.obneniaDataGridViewTextAndButtonColumn();
            this.dgvtbcxAmountTypeName = new Components.obneniaDataGridViewTextAndButtonColumn();
            this.xAmountDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xUnit_Name = new Components.obneniaDataGridViewTextBoxColumn();
            this.dgvtbcxPriceTypeName = new Components.obneniaDataGridViewTextAndButtonColumn();
            this.xPriceDataGridViewTextBoxColumn = new Components.CalvezaDataGridViewPriceTextBoxColumn();
            this.bsProductDetails = new System.Windows.Forms.BindingSource(this.components);
            this.tbExpense = new Components.CalvezaPrice();
            this.dgvProductDerives = new Components.obneniaDataGridView();
            this.xProductDataGridViewTextBoxColumn1 = new Components.obneniaDataGridViewTextBoxColumn();
            this.xMatterCodeDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextAndButtonColumn();
            this.xMatterNameDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xUnitNameDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.dgvtbcxDepot_Name2 = new Components.obneniaDataGridViewTextAndButtonColumn();
            this.dgvtbcxAmountTypeName2 = new Components.obneniaDataGridViewTextAndButtonColumn();
            this.xAmountDataGridViewTextBoxColumn1 = new Components.obneniaDataGridViewTextBoxColumn();
            this.dgvtbcxPriceTypeName2 = new Components.obneniaDataGridViewTextAndButtonColumn();
            this.xPriceDataGridViewTextBoxColumn1 = new Components.obneniaDataGridViewPriceTextBoxColumn();
            this.bsProductDerives = new System.Windows.Forms.BindingSource(this.components);
            this.tbAleki = new System.Windows.Forms.TextBox();
            this.sqldaProduct = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlDeleteCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.sqlInsertCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlSelectCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqlUpdateCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqldaUser = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqldaProductDetails = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommand4 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommand5 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommand6 = new System.Data.SqlClient.SqlCommand();
            this.sqldaMatterCombo = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand7 = new System.Data.SqlClient.SqlCommand();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.obneniaNavigator2 = new Lib.obneniaNavigator();
            this.obneniaNavigator1 = new Lib.obneniaNavigator();
            this.NvgtrDetails = new Lib.obneniaNavigator();
            this.panel1 = new System.Windows.Forms.Panel();
            this.label7 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.tbFinalValue = new Components.CalvezaPrice();
            this.panel2 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.bsPriceType = new System.Windows.Forms.BindingSource(this.components);
            this.sqldaDepotCombo = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand8 = new System.Data.SqlClient.SqlCommand();
            this.sqldaPriceType = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqldaMatterPrice = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand9 = new System.Data.SqlClient.SqlCommand();
            this.sqldaMatterProduct = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand10 = new System.Data.SqlClient.SqlCommand();
            this.bsMatter4Details = new System.Windows.Forms.BindingSource(this.components);
            this.bsDepot = new System.Windows.Forms.BindingSource(this.components);
            this.tbAleki2 = new System.Windows.Forms.TextBox();
            this.sqldaProductDerives = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand11 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommand12 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommand13 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommand14 = new System.Data.SqlClient.SqlCommand();
            this.bsMatter = new System.Windows.Forms.BindingSource(this.components);
            this.bsAmountType = new System.Windows.Forms.BindingSource(this.components);
            this.tAmountTypeTableAdapter = new Product.def.ds.dsProductTableAdapters.tAmountTypeTableAdapter();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProduct1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUser)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreator)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMatterProduct)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.calvezaDatagrid1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProductDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductDerives)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProductDerives)).BeginInit();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.NvgtrDetails)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel2.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsPriceType)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMatter4Details)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDepot)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMatter)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAmountType)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.chbIsWightFormul);
            this.groupBox1.Controls.Add(this.tbAmount);
            this.groupBox1.Controls.Add(this.cmxUnitName);
            this.groupBox1.Controls.Add(this.cmxMatterCode);
            this.groupBox1.Controls.Add(this.cmxLastEditor);
            this.groupBox1.Controls.Add(this.label15);
            this.groupBox1.Controls.Add(this.cmxCreator);
            this.groupBox1.Controls.Add(this.label11);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Location = new System.Drawing.Point(4, 40);
            this.groupBox1.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Padding = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.groupBox1.Size = new System.Drawing.Size(734, 113);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Enter += new System.EventHandler(this.groupBox1_Enter);
            // 
            // chbIsWightFormul
            // 
            this.chbIsWightFormul.AutoSize = true;
            this.chbIsWightFormul.DataBindings.Add(new System.Windows.Forms.Binding("Checked", this.bsProduct, "xIsWeightFormul", true));
            this.chbIsWightFormul.Font = new System.Drawing.Font("B Yekan", 10F);
            this.chbIsWightFormul.Location = new System.Drawing.Point(326, 83);
            this.chbIsWightFormul.Name = "chbIsWightFormul";
            this.chbIsWightFormul.Size = new System.Drawing.Size(161, 25);
            this.chbIsWightFormul.TabIndex = 1000037;
            this.chbIsWightFormul.Text = "فرمول محصول وزنی است";
            this.chbIsWightFormul.UseVisualStyleBackColor = true;
            this.chbIsWightFormul.CheckedChanged += new System.EventHandler(this.chbIsWightFormul_CheckedChanged);
            // 
            // bsProduct
            // 
            this.bsProduct.DataMember = "spProduct_Select";
            this.bsProduct.DataSource = this.dsProduct1;
            // 
            // dsProduct1
            // 
            this.dsProduct1.DataSetName = "dsProduct";
            this.dsProduct1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tbAmount
            // 
            this.tbAmount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbAmount.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsProduct, "xAmount", true));
            this.tbAmount.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbAmount.ForeColor = System.Drawing.Color.Black;
            this.tbAmount.Location = new System.Drawing.Point(570, 51);
            this.tbAmount.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbAmount.Name = "tbAmount";
            this.tbAmount.ReadOnly = true;
            this.tbAmount.Size = new System.Drawing.Size(94, 28);
            this.tbAmount.TabIndex = 1000035;
            // 
            // cmxUnitName
            // 
            this.cmxUnitName.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxUnitName.AutoDropDown = false;
            this.cmxUnitName.BackColor = System.Drawing.SystemColors.Control;
            this.cmxUnitName.DisplayMember = "xUnit_Name";
            this.cmxUnitName.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmxUnitName.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmxUnitName.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmxUnitName.ForeColor = System.Drawing.Color.Black;
            this.cmxUnitName.FormattingEnabled = true;
            this.cmxUnitName.InFiltering = false;
            this.cmxUnitName.IntegralHeight = false;
            this.cmxUnitName.Location = new System.Drawing.Point(531, 83);
            this.cmxUnitName.Name = "cmxUnitName";
            this.cmxUnitName.ReadOnly = true;
            this.cmxUnitName.Size = new System.Drawing.Size(133, 28);
            this.cmxUnitName.TabIndex = 1000033;
            this.cmxUnitName.TabStop = false;
            this.cmxUnitName.ValueMember = "x_";
            this.cmxUnitName.WithEmptyRow = false;
            // 
            // cmxMatterCode
            // 
            this.cmxMatterCode.AllowLeftEmpty = false;
            this.cmxMatterCode.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxMatterCode.AutoSize = true;
            this.cmxMatterCode.BackColor = System.Drawing.Color.Transparent;
            this.cmxMatterCode.CodeListFilter = null;
            this.cmxMatterCode.ComboCodeWidth = 0;
            this.cmxMatterCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsProduct, "xMatter_", true));
            this.cmxMatterCode.Filter = null;
            this.cmxMatterCode.Font = new System.Drawing.Font("B Yekan", 10F);
            this.cmxMatterCode.ForeColor = System.Drawing.Color.Black;
            this.cmxMatterCode.HasExistingBindingSource = false;
            this.cmxMatterCode.lbAccountNameText = "dfh";
            this.cmxMatterCode.lbCodeNameText = "محصول:";
            this.cmxMatterCode.ListType = Accounting.frmCodeListBase.CodeListType.Product;
            this.cmxMatterCode.Location = new System.Drawing.Point(260, 15);
            this.cmxMatterCode.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cmxMatterCode.MatterKind = Accounting.frmMatter.MatterKind.Products;
            this.cmxMatterCode.Name = "cmxMatterCode";
            this.cmxMatterCode.ReadOnly = false;
            this.cmxMatterCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmxMatterCode.SelectedIndex = -1;
            this.cmxMatterCode.SelectedItem = null;
            this.cmxMatterCode.SelectedValue = resources.GetObject("cmxMatterCode.SelectedValue");
            this.cmxMatterCode.Size = new System.Drawing.Size(467, 31);
            this.cmxMatterCode.TabIndex = 1000024;
            this.cmxMatterCode.TabStop = false;
            this.cmxMatterCode.xMatterHeader_ = -2;
            this.cmxMatterCode.Validated += new System.EventHandler(this.cmxMatterCode_Validated);
            // 
            // cmxLastEditor
            // 
            this.cmxLastEditor.AutoDropDown = false;
            this.cmxLastEditor.BackColor = System.Drawing.SystemColors.Control;
            this.cmxLastEditor.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsProduct, "xUser_Editor_", true));
            this.cmxLastEditor.DataSource = this.bsUser;
            this.cmxLastEditor.DisplayMember = "xUserName";
            this.cmxLastEditor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmxLastEditor.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmxLastEditor.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmxLastEditor.ForeColor = System.Drawing.Color.Black;
            this.cmxLastEditor.FormattingEnabled = true;
            this.cmxLastEditor.InFiltering = false;
            this.cmxLastEditor.IntegralHeight = false;
            this.cmxLastEditor.Location = new System.Drawing.Point(21, 51);
            this.cmxLastEditor.Name = "cmxLastEditor";
            this.cmxLastEditor.ReadOnly = true;
            this.cmxLastEditor.Size = new System.Drawing.Size(122, 28);
            this.cmxLastEditor.TabIndex = 4;
            this.cmxLastEditor.TabStop = false;
            this.cmxLastEditor.ValueMember = "x_";
            this.cmxLastEditor.WithEmptyRow = false;
            // 
            // bsUser
            // 
            this.bsUser.DataMember = "SecUser_Combo";
            this.bsUser.DataSource = this.dsProduct1;
            // 
            // label15
            // 
            this.label15.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label15.Location = new System.Drawing.Point(144, 53);
            this.label15.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label15.Name = "label15";
            this.label15.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label15.Size = new System.Drawing.Size(93, 24);
            this.label15.TabIndex = 1000021;
            this.label15.Text = "آخرین تغییر:";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // cmxCreator
            // 
            this.cmxCreator.AutoDropDown = false;
            this.cmxCreator.BackColor = System.Drawing.SystemColors.Control;
            this.cmxCreator.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsProduct, "xUser_Creator_", true));
            this.cmxCreator.DataSource = this.bsCreator;
            this.cmxCreator.DisplayMember = "xUserName";
            this.cmxCreator.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmxCreator.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.cmxCreator.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmxCreator.ForeColor = System.Drawing.Color.Black;
            this.cmxCreator.FormattingEnabled = true;
            this.cmxCreator.InFiltering = false;
            this.cmxCreator.IntegralHeight = false;
            this.cmxCreator.Location = new System.Drawing.Point(21, 15);
            this.cmxCreator.Name = "cmxCreator";
            this.cmxCreator.ReadOnly = true;
            this.cmxCreator.Size = new System.Drawing.Size(122, 28);
            this.cmxCreator.TabIndex = 3;
            this.cmxCreator.TabStop = false;
            this.cmxCreator.ValueMember = "x_";
            this.cmxCreator.WithEmptyRow = false;
            // 
            // bsCreator
            // 
            this.bsCreator.DataMember = "SecUser_Combo";
            this.bsCreator.DataSource = this.dsProduct1;
            // 
            // label11
            // 
            this.label11.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label11.Location = new System.Drawing.Point(145, 18);
            this.label11.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label11.Name = "label11";
            this.label11.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label11.Size = new System.Drawing.Size(92, 24);
            this.label11.TabIndex = 1000006;
            this.label11.Text = "ایجاد کتنده:";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label4
            // 
            this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label4.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label4.Location = new System.Drawing.Point(661, 51);
            this.label4.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label4.Name = "label4";
            this.label4.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label4.Size = new System.Drawing.Size(68, 24);
            this.label4.TabIndex = 1000032;
            this.label4.Text = "مقدار:";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label5
            // 
            this.label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label5.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label5.Location = new System.Drawing.Point(642, 84);
            this.label5.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label5.Name = "label5";
            this.label5.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.label5.Size = new System.Drawing.Size(87, 24);
            this.label5.TabIndex = 1000034;
            this.label5.Text = "واحد کالا:";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // bsMatterProduct
            // 
            this.bsMatterProduct.DataMember = "spMatterProduct_Combo";
            this.bsMatterProduct.DataSource = this.dsProduct1;
            // 
            // calvezaDatagrid1
            // 
            this.calvezaDatagrid1.AllowUserToAddRows = false;
            this.calvezaDatagrid1.AllowUserToDeleteRows = false;
            this.calvezaDatagrid1.AllowUserToResizeRows = false;
            this.calvezaDatagrid1.AutoGenerateColumns = false;
            this.calvezaDatagrid1.AutoNavigateToNextControlOnLastRow = false;
            this.calvezaDatagrid1.BackgroundColor = System.Drawing.SystemColors.ControlLight;
            this.calvezaDatagrid1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xProductDataGridViewTextBoxColumn,
            this.xMatterCode,
            this.xMatterName,
            this.dgvtbcxDepot_Name,
            this.dgvtbcxAmountTypeName,
            this.xAmountDataGridViewTextBoxColumn,
            this.xUnit_Name,
            this.dgvtbcxPriceTypeName,
            this.xPriceDataGridViewTextBoxColumn});
            this.calvezaDatagrid1.DataSource = this.bsProductDetails;
            this.calvezaDatagrid1.DeSelectAfterLostFocus = false;
            this.calvezaDatagrid1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.calvezaDatagrid1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.calvezaDatagrid1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.calvezaDatagrid1.Location = new System.Drawing.Point(3, 24);
            this.calvezaDatagrid1.Name = "calvezaDatagrid1";
            this.calvezaDatagrid1.NextControl = this.tbExpense;
            this.calvezaDatagrid1.PerControl = null;
            this.calvezaDatagrid1.ReadOnly = true;
            this.calvezaDatagrid1.RowHeadersWidth = 40;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.calvezaDatagrid1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.calvezaDatagrid1.RowTemplate.Height = 26;
            this.calvezaDatagrid1.Size = new System.Drawing.Size(730, 197);
            this.calvezaDatagrid1.TabIndex = 2;
            this.calvezaDatagrid1.OnKeyEnterPress += new System.Windows.Forms.KeyPressEventHandler(this.calvezaDatagrid1_OnKeyEnterPress);
            this.calvezaDatagrid1.OnKeyInsertPress += new System.Windows.Forms.KeyPressEventHandler(this.calvezaDatagrid1_OnKeyInsertPress);
            this.calvezaDatagrid1.OnCellEdit += new System.EventHandler(this.calvezaDatagrid1_OnCellEdit);
            this.calvezaDatagrid1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.calvezaDatagrid1_CellEnter);
            this.calvezaDatagrid1.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.calvezaDatagrid1_CellLeave);
            this.calvezaDatagrid1.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.calvezaDatagrid1_CellValidating);
            this.calvezaDatagrid1.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.calvezaDatagrid1_RowLeave);
            this.calvezaDatagrid1.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.calvezaDatagrid1_RowValidated);
            this.calvezaDatagrid1.Enter += new System.EventHandler(this.calvezaDatagrid1_Enter);
            // 
            // xProductDataGridViewTextBoxColumn
            // 
            this.xProductDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.xProductDataGridViewTextBoxColumn.DataPropertyName = "xProduct_";
            this.xProductDataGridViewTextBoxColumn.HeaderText = "xProduct_";
            this.xProductDataGridViewTextBoxColumn.Name = "xProductDataGridViewTextBoxColumn";
            this.xProductDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xProductDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.xProductDataGridViewTextBoxColumn.Width = 89;
            // 
            // xMatterCode
            // 
            this.xMatterCode.AllowLeftEmpty = false;
            this.xMatterCode.ButtonText = "";
            this.xMatterCode.ButtonWidth = 0;
            this.xMatterCode.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.xMatterCode.DataPropertyName = "xMatterCode";
            this.xMatterCode.HeaderText = "xMatterCode";
            this.xMatterCode.Name = "xMatterCode";
            // 
            // xMatterName
            // 
            this.xMatterName.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.xMatterName.DataPropertyName = "xMatterName";
            this.xMatterName.HeaderText = "xMatterName";
            this.xMatterName.Name = "xMatterName";
            // 
            // dgvtbcxDepot_Name
            // 
            this.dgvtbcxDepot_Name.AllowLeftEmpty = false;
            this.dgvtbcxDepot_Name.ButtonText = "";
            this.dgvtbcxDepot_Name.ButtonWidth = 0;
            this.dgvtbcxDepot_Name.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.dgvtbcxDepot_Name.DataPropertyName = "xDepot_Name";
            this.dgvtbcxDepot_Name.HeaderText = "از انبار";
            this.dgvtbcxDepot_Name.Name = "dgvtbcxDepot_Name";
            this.dgvtbcxDepot_Name.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvtbcxDepot_Name.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // dgvtbcxAmountTypeName
            // 
            this.dgvtbcxAmountTypeName.AllowLeftEmpty = false;
            this.dgvtbcxAmountTypeName.ButtonText = "";
            this.dgvtbcxAmountTypeName.ButtonWidth = 0;
            this.dgvtbcxAmountTypeName.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.dgvtbcxAmountTypeName.DataPropertyName = "xAmountTypeName";
            this.dgvtbcxAmountTypeName.HeaderText = "dgvtbcxAmountTypeName";
            this.dgvtbcxAmountTypeName.Name = "dgvtbcxAmountTypeName";
            this.dgvtbcxAmountTypeName.Visible = false;
            // 
            // xAmountDataGridViewTextBoxColumn
            // 
            this.xAmountDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.xAmountDataGridViewTextBoxColumn.DataPropertyName = "xAmount";
            this.xAmountDataGridViewTextBoxColumn.HeaderText = "xAmount";
            this.xAmountDataGridViewTextBoxColumn.Name = "xAmountDataGridViewTextBoxColumn";
            this.xAmountDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xAmountDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.xAmountDataGridViewTextBoxColumn.Width = 83;
            // 
            // xUnit_Name
            // 
            this.xUnit_Name.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.xUnit_Name.DataPropertyName = "xUnit_Name";
            this.xUnit_Name.HeaderText = "xUnit_Name";
            this.xUnit_Name.Name = "xUnit_Name";
            // 
            // dgvtbcxPriceTypeName
            // 
            this.dgvtbcxPriceTypeName.AllowLeftEmpty = false;
            this.dgvtbcxPriceTypeName.ButtonText = "";
            this.dgvtbcxPriceTypeName.ButtonWidth = 0;
            this.dgvtbcxPriceTypeName.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.dgvtbcxPriceTypeName.DataPropertyName = "xPriceTypeName";
            this.dgvtbcxPriceTypeName.HeaderText = "xPriceTypeName";
            this.dgvtbcxPriceTypeName.Name = "dgvtbcxPriceTypeName";
            // 
            // xPriceDataGridViewTextBoxColumn
            // 
            this.xPriceDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.xPriceDataGridViewTextBoxColumn.DataPropertyName = "xPrice";
            this.xPriceDataGridViewTextBoxColumn.HeaderText = "xPrice";
            this.xPriceDataGridViewTextBoxColumn.Name = "xPriceDataGridViewTextBoxColumn";
            this.xPriceDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xPriceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Programmatic;
            this.xPriceDataGridViewTextBoxColumn.Width = 67;
            // 
            // bsProductDetails
            // 
            this.bsProductDetails.DataMember = "FK_spProduct_Select_spProductDetails_Select";
            this.bsProductDetails.DataSource = this.bsProduct;
            // 
            // tbExpense
            // 
            this.tbExpense.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbExpense.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bsProduct, "xExpense", true));
            this.tbExpense.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbExpense.ForeColor = System.Drawing.Color.Black;
            this.tbExpense.Location = new System.Drawing.Point(475, 6);
            this.tbExpense.Name = "tbExpense";
            this.tbExpense.Price = "0";
            this.tbExpense.Size = new System.Drawing.Size(166, 28);
            this.tbExpense.TabIndex = 1000035;
            // 
            // dgvProductDerives
            // 
            this.dgvProductDerives.AllowUserToAddRows = false;
            this.dgvProductDerives.AllowUserToDeleteRows = false;
            this.dgvProductDerives.AllowUserToResizeRows = false;
            this.dgvProductDerives.AutoGenerateColumns = false;
            this.dgvProductDerives.AutoNavigateToNextControlOnLastRow = false;
            this.dgvProductDerives.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dgvProductDerives.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xProductDataGridViewTextBoxColumn1,
            this.xMatterCodeDataGridViewTextBoxColumn,
            this.xMatterNameDataGridViewTextBoxColumn,
            this.xUnitNameDataGridViewTextBoxColumn,
            this.dgvtbcxDepot_Name2,
            this.dgvtbcxAmountTypeName2,
            this.xAmountDataGridViewTextBoxColumn1,
            this.dgvtbcxPriceTypeName2,
            this.xPriceDataGridViewTextBoxColumn1});
            this.dgvProductDerives.DataSource = this.bsProductDerives;
            this.dgvProductDerives.DeSelectAfterLostFocus = false;
            this.dgvProductDerives.Dock = System.Windows.Forms.DockStyle.Fill;
            this.dgvProductDerives.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvProductDerives.Font = new System.Drawing.Font("B Yekan", 10F);
            this.dgvProductDerives.Location = new System.Drawing.Point(3, 24);
            this.dgvProductDerives.Name = "dgvProductDerives";
            this.dgvProductDerives.NextControl = this.tbAleki;
            this.dgvProductDerives.PerControl = this.tbExpense;
            this.dgvProductDerives.RowHeadersWidth = 40;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.dgvProductDerives.RowsDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvProductDerives.RowTemplate.Height = 26;
            this.dgvProductDerives.Size = new System.Drawing.Size(730, 65);
            this.dgvProductDerives.TabIndex = 3;
            this.dgvProductDerives.OnKeyEnterPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvProductDerives_OnKeyEnterPress);
            this.dgvProductDerives.OnKeyInsertPress += new System.Windows.Forms.KeyPressEventHandler(this.dgvProductDerives_OnKeyInsertPress);
            this.dgvProductDerives.OnCellEdit += new System.EventHandler(this.dgvProductDerives_OnCellEdit);
            this.dgvProductDerives.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductDerives_CellEnter);
            this.dgvProductDerives.CellLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductDerives_CellLeave);
            this.dgvProductDerives.CellValidating += new System.Windows.Forms.DataGridViewCellValidatingEventHandler(this.dgvProductDerives_CellValidating);
            this.dgvProductDerives.RowLeave += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductDerives_RowLeave);
            this.dgvProductDerives.RowValidated += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvProductDerives_RowValidated);
            this.dgvProductDerives.Enter += new System.EventHandler(this.dgvProductDerives_Enter);
            // 
            // xProductDataGridViewTextBoxColumn1
            // 
            this.xProductDataGridViewTextBoxColumn1.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.xProductDataGridViewTextBoxColumn1.DataPropertyName = "xProduct_";
            this.xProductDataGridViewTextBoxColumn1.HeaderText = "xProduct_";
            this.xProductDataGridViewTextBoxColumn1.Name = "xProductDataGridViewTextBoxColumn1";
            // 
            // xMatterCodeDataGridViewTextBoxColumn
            // 
            this.xMatterCodeDataGridViewTextBoxColumn.AllowLeftEmpty = false;
            this.xMatterCodeDataGridViewTextBoxColumn.ButtonText = "";
            this.xMatterCodeDataGridViewTextBoxColumn.ButtonWidth = 0;
            this.xMatterCodeDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.xMatterCodeDataGridViewTextBoxColumn.DataPropertyName = "xMatterCode";
            this.xMatterCodeDataGridViewTextBoxColumn.HeaderText = "xMatterCode";
            this.xMatterCodeDataGridViewTextBoxColumn.Name = "xMatterCodeDataGridViewTextBoxColumn";
            // 
            // xMatterNameDataGridViewTextBoxColumn
            // 
            this.xMatterNameDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.xMatterNameDataGridViewTextBoxColumn.DataPropertyName = "xMatterName";
            this.xMatterNameDataGridViewTextBoxColumn.HeaderText = "xMatterName";
            this.xMatterNameDataGridViewTextBoxColumn.Name = "xMatterNameDataGridViewTextBoxColumn";
            // 
            // xUnitNameDataGridViewTextBoxColumn
            // 
            this.xUnitNameDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.xUnitNameDataGridViewTextBoxColumn.DataPropertyName = "xUnit_Name";
            this.xUnitNameDataGridViewTextBoxColumn.HeaderText = "xUnit_Name";
            this.xUnitNameDataGridViewTextBoxColumn.Name = "xUnitNameDataGridViewTextBoxColumn";
            // 
            // dgvtbcxDepot_Name2
            // 
            this.dgvtbcxDepot_Name2.AllowLeftEmpty = false;
            this.dgvtbcxDepot_Name2.ButtonText = "";
            this.dgvtbcxDepot_Name2.ButtonWidth = 0;
            this.dgvtbcxDepot_Name2.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.dgvtbcxDepot_Name2.DataPropertyName = "xDepot_Name";
            this.dgvtbcxDepot_Name2.HeaderText = "ورود به انبار";
            this.dgvtbcxDepot_Name2.Name = "dgvtbcxDepot_Name2";
            // 
            // dgvtbcxAmountTypeName2
            // 
            this.dgvtbcxAmountTypeName2.AllowLeftEmpty = false;
            this.dgvtbcxAmountTypeName2.ButtonText = "";
            this.dgvtbcxAmountTypeName2.ButtonWidth = 0;
            this.dgvtbcxAmountTypeName2.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.dgvtbcxAmountTypeName2.DataPropertyName = "xAmountTypeName";
            this.dgvtbcxAmountTypeName2.HeaderText = "xAmountTypeName";
            this.dgvtbcxAmountTypeName2.Name = "dgvtbcxAmountTypeName2";
            this.dgvtbcxAmountTypeName2.Visible = false;
            // 
            // xAmountDataGridViewTextBoxColumn1
            // 
            this.xAmountDataGridViewTextBoxColumn1.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.xAmountDataGridViewTextBoxColumn1.DataPropertyName = "xAmount";
            this.xAmountDataGridViewTextBoxColumn1.HeaderText = "xAmount";
            this.xAmountDataGridViewTextBoxColumn1.Name = "xAmountDataGridViewTextBoxColumn1";
            // 
            // dgvtbcxPriceTypeName2
            // 
            this.dgvtbcxPriceTypeName2.AllowLeftEmpty = false;
            this.dgvtbcxPriceTypeName2.ButtonText = "";
            this.dgvtbcxPriceTypeName2.ButtonWidth = 0;
            this.dgvtbcxPriceTypeName2.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.dgvtbcxPriceTypeName2.DataPropertyName = "xPriceTypeName";
            this.dgvtbcxPriceTypeName2.HeaderText = "xPriceTypeName";
            this.dgvtbcxPriceTypeName2.Name = "dgvtbcxPriceTypeName2";
            // 
            // xPriceDataGridViewTextBoxColumn1
            // 
            this.xPriceDataGridViewTextBoxColumn1.CellKeyPress = Components.CMP.CellKeyPress.TextInput;
            this.xPriceDataGridViewTextBoxColumn1.DataPropertyName = "xPrice";
            this.xPriceDataGridViewTextBoxColumn1.HeaderText = "xPrice";
            this.xPriceDataGridViewTextBoxColumn1.Name = "xPriceDataGridViewTextBoxColumn1";
            // 
            // bsProductDerives
            // 
            this.bsProductDerives.DataMember = "FK_spProduct_Select_spProductDerives_Select";
            this.bsProductDerives.DataSource = this.bsProduct;
            // 
            // tbAleki
            // 
            this.tbAleki.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbAleki.ForeColor = System.Drawing.Color.Black;
            this.tbAleki.Location = new System.Drawing.Point(4, 288);
            this.tbAleki.Name = "tbAleki";
            this.tbAleki.Size = new System.Drawing.Size(10, 28);
            this.tbAleki.TabIndex = 999999995;
            this.tbAleki.Enter += new System.EventHandler(this.tbAleki_Enter);
            // 
            // sqldaProduct
            // 
            this.sqldaProduct.DeleteCommand = this.sqlDeleteCommand1;
            this.sqldaProduct.InsertCommand = this.sqlInsertCommand1;
            this.sqldaProduct.SelectCommand = this.sqlSelectCommand1;
            this.sqldaProduct.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spProduct_Select", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xMatter_", "xMatter_"),
                        new System.Data.Common.DataColumnMapping("xRegistrationDate", "xRegistrationDate"),
                        new System.Data.Common.DataColumnMapping("xDate", "xDate"),
                        new System.Data.Common.DataColumnMapping("xUser_Creator_", "xUser_Creator_"),
                        new System.Data.Common.DataColumnMapping("xUser_Editor_", "xUser_Editor_"),
                        new System.Data.Common.DataColumnMapping("xCount", "xCount"),
                        new System.Data.Common.DataColumnMapping("xAmount", "xAmount"),
                        new System.Data.Common.DataColumnMapping("xFinalValue", "xFinalValue"),
                        new System.Data.Common.DataColumnMapping("xExpense", "xExpense"),
                        new System.Data.Common.DataColumnMapping("xInvMaterialCode_", "xInvMaterialCode_"),
                        new System.Data.Common.DataColumnMapping("xInvProductCode_", "xInvProductCode_"),
                        new System.Data.Common.DataColumnMapping("xFPMaterialCode_", "xFPMaterialCode_"),
                        new System.Data.Common.DataColumnMapping("xFPExpenseCode_", "xFPExpenseCode_"),
                        new System.Data.Common.DataColumnMapping("xFPWageCode_", "xFPWageCode_"),
                        new System.Data.Common.DataColumnMapping("xIsWeightFormul", "xIsWeightFormul")})});
            this.sqldaProduct.UpdateCommand = this.sqlUpdateCommand1;
            // 
            // sqlDeleteCommand1
            // 
            this.sqlDeleteCommand1.CommandText = "dbo.spProduct_Delete";
            this.sqlDeleteCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlDeleteCommand1.Connection = this.sqlConnection1;
            this.sqlDeleteCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4, "x_")});
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.\\sql2008;Initial Catalog=_AccTreeCodingNew;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // sqlInsertCommand1
            // 
            this.sqlInsertCommand1.CommandText = "dbo.spProduct_Insert";
            this.sqlInsertCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlInsertCommand1.Connection = this.sqlConnection1;
            this.sqlInsertCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xMatter_", System.Data.SqlDbType.Int, 4, "xMatter_"),
            new System.Data.SqlClient.SqlParameter("@xDate", System.Data.SqlDbType.Char, 10, "xDate"),
            new System.Data.SqlClient.SqlParameter("@xAmount", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(24)), ((byte)(10)), "xAmount", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xFinalValue", System.Data.SqlDbType.BigInt, 8, "xFinalValue"),
            new System.Data.SqlClient.SqlParameter("@xExpense", System.Data.SqlDbType.BigInt, 8, "xExpense"),
            new System.Data.SqlClient.SqlParameter("@xUser_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xIsWeightFormul", System.Data.SqlDbType.Bit, 1, "xIsWeightFormul")});
            // 
            // sqlSelectCommand1
            // 
            this.sqlSelectCommand1.CommandText = "dbo.spProduct_Select";
            this.sqlSelectCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlSelectCommand1.Connection = this.sqlConnection1;
            this.sqlSelectCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xKind_", System.Data.SqlDbType.Int, 4)});
            // 
            // sqlUpdateCommand1
            // 
            this.sqlUpdateCommand1.CommandText = "dbo.spProduct_Update";
            this.sqlUpdateCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlUpdateCommand1.Connection = this.sqlConnection1;
            this.sqlUpdateCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xMatter_", System.Data.SqlDbType.Int, 4, "xMatter_"),
            new System.Data.SqlClient.SqlParameter("@xDate", System.Data.SqlDbType.Char, 10, "xDate"),
            new System.Data.SqlClient.SqlParameter("@xUser_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xAmount", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(24)), ((byte)(10)), "xAmount", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xFinalValue", System.Data.SqlDbType.BigInt, 8, "xFinalValue"),
            new System.Data.SqlClient.SqlParameter("@xExpense", System.Data.SqlDbType.BigInt, 8, "xExpense"),
            new System.Data.SqlClient.SqlParameter("@xIsWeightFormul", System.Data.SqlDbType.Bit, 1, "xIsWeightFormul"),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4, "x_")});
            // 
            // sqldaUser
            // 
            this.sqldaUser.SelectCommand = this.sqlCommand1;
            this.sqldaUser.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "SecUser_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xUserName", "xUserName")})});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = "dbo.SecUser_Combo";
            this.sqlCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4)});
            // 
            // sqldaProductDetails
            // 
            this.sqldaProductDetails.DeleteCommand = this.sqlCommand2;
            this.sqldaProductDetails.InsertCommand = this.sqlCommand4;
            this.sqldaProductDetails.SelectCommand = this.sqlCommand5;
            this.sqldaProductDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spProductDetails_Select", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xProduct_", "xProduct_"),
                        new System.Data.Common.DataColumnMapping("xMatter_", "xMatter_"),
                        new System.Data.Common.DataColumnMapping("xCount", "xCount"),
                        new System.Data.Common.DataColumnMapping("xAmount", "xAmount"),
                        new System.Data.Common.DataColumnMapping("xDepot_", "xDepot_"),
                        new System.Data.Common.DataColumnMapping("xPrice", "xPrice"),
                        new System.Data.Common.DataColumnMapping("xPriceType", "xPriceType"),
                        new System.Data.Common.DataColumnMapping("xAmountType", "xAmountType"),
                        new System.Data.Common.DataColumnMapping("xMatterName", "xMatterName"),
                        new System.Data.Common.DataColumnMapping("xMatterCode", "xMatterCode"),
                        new System.Data.Common.DataColumnMapping("xUnit_Name", "xUnit_Name"),
                        new System.Data.Common.DataColumnMapping("xPriceTypeName", "xPriceTypeName"),
                        new System.Data.Common.DataColumnMapping("xAmountTypeName", "xAmountTypeName"),
                        new System.Data.Common.DataColumnMapping("xDepot_Name", "xDepot_Name")})});
            this.sqldaProductDetails.UpdateCommand = this.sqlCommand6;
            // 
            // sqlCommand2
            // 
            this.sqlCommand2.CommandText = "dbo.spProductDetails_Delete";
            this.sqlCommand2.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand2.Connection = this.sqlConnection1;
            this.sqlCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4, "x_")});
            // 
            // sqlCommand4
            // 
            this.sqlCommand4.CommandText = "dbo.spProductDetails_Insert";
            this.sqlCommand4.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand4.Connection = this.sqlConnection1;
            this.sqlCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xProduct_", System.Data.SqlDbType.Int, 4, "xProduct_"),
            new System.Data.SqlClient.SqlParameter("@xMatter_", System.Data.SqlDbType.Int, 4, "xMatter_"),
            new System.Data.SqlClient.SqlParameter("@xAmount", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(24)), ((byte)(10)), "xAmount", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xDepot_", System.Data.SqlDbType.Int, 4, "xDepot_"),
            new System.Data.SqlClient.SqlParameter("@xPrice", System.Data.SqlDbType.BigInt, 8, "xPrice"),
            new System.Data.SqlClient.SqlParameter("@xPriceType", System.Data.SqlDbType.Int, 4, "xPriceType"),
            new System.Data.SqlClient.SqlParameter("@xAmountType", System.Data.SqlDbType.Int, 4, "xAmountType")});
            // 
            // sqlCommand5
            // 
            this.sqlCommand5.CommandText = "dbo.spProductDetails_Select";
            this.sqlCommand5.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand5.Connection = this.sqlConnection1;
            this.sqlCommand5.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xProduct_", System.Data.SqlDbType.Int, 4)});
            // 
            // sqlCommand6
            // 
            this.sqlCommand6.CommandText = "dbo.spProductDetails_Update";
            this.sqlCommand6.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand6.Connection = this.sqlConnection1;
            this.sqlCommand6.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4, "x_"),
            new System.Data.SqlClient.SqlParameter("@xProduct_", System.Data.SqlDbType.Int, 4, "xProduct_"),
            new System.Data.SqlClient.SqlParameter("@xMatter_", System.Data.SqlDbType.Int, 4, "xMatter_"),
            new System.Data.SqlClient.SqlParameter("@xAmount", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(24)), ((byte)(10)), "xAmount", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xDepot_", System.Data.SqlDbType.Int, 4, "xDepot_"),
            new System.Data.SqlClient.SqlParameter("@xPrice", System.Data.SqlDbType.BigInt, 8, "xPrice"),
            new System.Data.SqlClient.SqlParameter("@xPriceType", System.Data.SqlDbType.Int, 4, "xPriceType"),
            new System.Data.SqlClient.SqlParameter("@xAmountType", System.Data.SqlDbType.Int, 4, "xAmountType")});
            // 
            // sqldaMatterCombo
            // 
            this.sqldaMatterCombo.SelectCommand = this.sqlCommand7;
            this.sqldaMatterCombo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spMatter_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xMatterCode", "xMatterCode"),
                        new System.Data.Common.DataColumnMapping("xBarCode", "xBarCode"),
                        new System.Data.Common.DataColumnMapping("xMatterName", "xMatterName"),
                        new System.Data.Common.DataColumnMapping("xUnit_", "xUnit_"),
                        new System.Data.Common.DataColumnMapping("xUnit_Name", "xUnit_Name"),
                        new System.Data.Common.DataColumnMapping("xBuyPrice", "xBuyPrice"),
                        new System.Data.Common.DataColumnMapping("xMatterPath", "xMatterPath"),
                        new System.Data.Common.DataColumnMapping("xPackageCount", "xPackageCount"),
                        new System.Data.Common.DataColumnMapping("xSellTax", "xSellTax"),
                        new System.Data.Common.DataColumnMapping("xBuyTax", "xBuyTax"),
                        new System.Data.Common.DataColumnMapping("xAmountRemain", "xAmountRemain"),
                        new System.Data.Common.DataColumnMapping("xShowExpress", "xShowExpress")})});
            // 
            // sqlCommand7
            // 
            this.sqlCommand7.CommandText = "dbo.spMatter_Combo";
            this.sqlCommand7.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand7.Connection = this.sqlConnection1;
            this.sqlCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xPeriod_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xIsHeader", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xMatterKind_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xWithNull", System.Data.SqlDbType.Int, 4)});
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.obneniaNavigator2, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.obneniaNavigator1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.NvgtrDetails, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel2, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.groupBox3, 0, 2);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 7;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 70F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 30F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(742, 598);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // obneniaNavigator2
            // 
            this.obneniaNavigator2.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.obneniaNavigator2.AddNewItem = null;
            this.obneniaNavigator2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obneniaNavigator2.AskBeforeSave = true;
            this.obneniaNavigator2.AutoSize = false;
            this.obneniaNavigator2.Bindingsrc = this.bsProductDerives;
            this.obneniaNavigator2.btnInsertIsClickedNow = false;
            this.obneniaNavigator2.BtnPading = 0;
            this.obneniaNavigator2.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.None;
            this.obneniaNavigator2.CanUser = CanUser1;
            this.obneniaNavigator2.CountItemFormat = " از ";
            this.obneniaNavigator2.Dock = System.Windows.Forms.DockStyle.None;
            this.obneniaNavigator2.ds = this.dsProduct1;
            this.obneniaNavigator2.Editable = false;
            this.obneniaNavigator2.EnableDelete = false;
            this.obneniaNavigator2.EnableEdit = false;
            this.obneniaNavigator2.EnableFirst = false;
            this.obneniaNavigator2.EnableInsert = false;
            this.obneniaNavigator2.EnableLast = false;
            this.obneniaNavigator2.EnableNext = false;
            this.obneniaNavigator2.EnableOnView = false;
            this.obneniaNavigator2.EnablePrevious = false;
            this.obneniaNavigator2.EnablePrint = false;
            this.obneniaNavigator2.EnableRefresh = false;
            this.obneniaNavigator2.EnableSave = false;
            this.obneniaNavigator2.ExportGridView = this.dgvProductDerives;
            this.obneniaNavigator2.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator2.GridView = this.dgvProductDerives;
            this.obneniaNavigator2.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator2.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigator2.LableMessage = "";
            this.obneniaNavigator2.Location = new System.Drawing.Point(3, 568);
            this.obneniaNavigator2.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.obneniaNavigator2.Name = "obneniaNavigator2";
            this.obneniaNavigator2.NotWorkInGrid = false;
            this.obneniaNavigator2.PositionItem = null;
            this.obneniaNavigator2.RecordFarsi = "رکورد";
            this.obneniaNavigator2.RightToLeft = System.Windows.Forms.RightToLeft.No;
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
            this.obneniaNavigator2.Size = new System.Drawing.Size(736, 25);
            this.obneniaNavigator2.Sort = "";
            this.obneniaNavigator2.State = Lib.obneniaNavigator.NavigatorState.OnlyView;
            this.obneniaNavigator2.TabIndex = 9;
            this.obneniaNavigator2.Text = "bindingNavigator1";
            // 
            // obneniaNavigator1
            // 
            this.obneniaNavigator1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.obneniaNavigator1.AddNewItem = null;
            this.obneniaNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.obneniaNavigator1.AskBeforeSave = true;
            this.obneniaNavigator1.AutoSize = false;
            this.obneniaNavigator1.Bindingsrc = this.bsProduct;
            this.obneniaNavigator1.btnInsertIsClickedNow = false;
            this.obneniaNavigator1.BtnPading = 0;
            this.obneniaNavigator1.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.None;
            this.obneniaNavigator1.CanUser = CanUser2;
            this.obneniaNavigator1.CountItemFormat = " از ";
            this.obneniaNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.obneniaNavigator1.ds = this.dsProduct1;
            this.obneniaNavigator1.Editable = false;
            this.obneniaNavigator1.EnableDelete = false;
            this.obneniaNavigator1.EnableEdit = false;
            this.obneniaNavigator1.EnableFirst = false;
            this.obneniaNavigator1.EnableInsert = false;
            this.obneniaNavigator1.EnableLast = false;
            this.obneniaNavigator1.EnableNext = false;
            this.obneniaNavigator1.EnableOnView = false;
            this.obneniaNavigator1.EnablePrevious = false;
            this.obneniaNavigator1.EnablePrint = true;
            this.obneniaNavigator1.EnableRefresh = false;
            this.obneniaNavigator1.EnableSave = false;
            this.obneniaNavigator1.ExportGridView = null;
            this.obneniaNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator1.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigator1.LableMessage = "";
            this.obneniaNavigator1.Location = new System.Drawing.Point(3, 5);
            this.obneniaNavigator1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.obneniaNavigator1.Name = "obneniaNavigator1";
            this.obneniaNavigator1.NotWorkInGrid = false;
            this.obneniaNavigator1.nvgtrDetails = this.NvgtrDetails;
            this.obneniaNavigator1.PositionItem = null;
            this.obneniaNavigator1.RecordFarsi = "رکورد";
            this.obneniaNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.obneniaNavigator1.ShowCount = true;
            this.obneniaNavigator1.ShowDelete = true;
            this.obneniaNavigator1.ShowEdit = true;
            this.obneniaNavigator1.ShowInsert = true;
            this.obneniaNavigator1.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.None;
            this.obneniaNavigator1.ShowNavigationButtons = true;
            this.obneniaNavigator1.ShowPrint = true;
            this.obneniaNavigator1.ShowRefresh = true;
            this.obneniaNavigator1.ShowRepeat = false;
            this.obneniaNavigator1.ShowSave = true;
            this.obneniaNavigator1.ShowSearch = true;
            this.obneniaNavigator1.Size = new System.Drawing.Size(736, 25);
            this.obneniaNavigator1.Sort = "";
            this.obneniaNavigator1.State = Lib.obneniaNavigator.NavigatorState.Search;
            this.obneniaNavigator1.TabIndex = 7;
            this.obneniaNavigator1.Text = "bindingNavigator1";
            this.obneniaNavigator1.OnSearch += new System.EventHandler(this.obneniaNavigator1_OnSearch);
            this.obneniaNavigator1.BeforeSave += new System.ComponentModel.CancelEventHandler(this.NvgtrMaster_BeforeSave);
            this.obneniaNavigator1.BeforeEditableChange += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeEditableChange);
            this.obneniaNavigator1.AfterInsert += new System.EventHandler(this.NvgtrMaster_AfterInsert);
            this.obneniaNavigator1.AfterEditableChange += new System.EventHandler(this.NvgtrMaster_AfterEditableChange);
            this.obneniaNavigator1.AfterSave += new System.EventHandler(this.obneniaNavigator1_AfterSave);
            this.obneniaNavigator1.NavigatorDisplayStyleChange += new System.EventHandler(this.NvgtrDetails_NavigatorDisplayStyleChange);
            // 
            // NvgtrDetails
            // 
            this.NvgtrDetails.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.NvgtrDetails.AddNewItem = null;
            this.NvgtrDetails.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.NvgtrDetails.AskBeforeSave = true;
            this.NvgtrDetails.AutoSize = false;
            this.NvgtrDetails.Bindingsrc = this.bsProductDetails;
            this.NvgtrDetails.btnInsertIsClickedNow = false;
            this.NvgtrDetails.BtnPading = 0;
            this.NvgtrDetails.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.None;
            this.NvgtrDetails.CanUser = CanUser3;
            this.NvgtrDetails.CountItemFormat = " از ";
            this.NvgtrDetails.Dock = System.Windows.Forms.DockStyle.None;
            this.NvgtrDetails.ds = this.dsProduct1;
            this.NvgtrDetails.Editable = false;
            this.NvgtrDetails.EnableDelete = false;
            this.NvgtrDetails.EnableEdit = false;
            this.NvgtrDetails.EnableFirst = false;
            this.NvgtrDetails.EnableInsert = false;
            this.NvgtrDetails.EnableLast = false;
            this.NvgtrDetails.EnableNext = false;
            this.NvgtrDetails.EnableOnView = false;
            this.NvgtrDetails.EnablePrevious = false;
            this.NvgtrDetails.EnablePrint = false;
            this.NvgtrDetails.EnableRefresh = false;
            this.NvgtrDetails.EnableSave = false;
            this.NvgtrDetails.ExportGridView = this.calvezaDatagrid1;
            this.NvgtrDetails.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.NvgtrDetails.GridView = this.calvezaDatagrid1;
            this.NvgtrDetails.GripMargin = new System.Windows.Forms.Padding(0);
            this.NvgtrDetails.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.NvgtrDetails.LableMessage = "";
            this.NvgtrDetails.Location = new System.Drawing.Point(3, 393);
            this.NvgtrDetails.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.NvgtrDetails.Name = "NvgtrDetails";
            this.NvgtrDetails.NotWorkInGrid = false;
            this.NvgtrDetails.PositionItem = null;
            this.NvgtrDetails.RecordFarsi = "رکورد";
            this.NvgtrDetails.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.NvgtrDetails.ShowCount = true;
            this.NvgtrDetails.ShowDelete = true;
            this.NvgtrDetails.ShowEdit = false;
            this.NvgtrDetails.ShowInsert = true;
            this.NvgtrDetails.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.None;
            this.NvgtrDetails.ShowNavigationButtons = true;
            this.NvgtrDetails.ShowPrint = false;
            this.NvgtrDetails.ShowRefresh = false;
            this.NvgtrDetails.ShowRepeat = false;
            this.NvgtrDetails.ShowSave = false;
            this.NvgtrDetails.ShowSearch = false;
            this.NvgtrDetails.Size = new System.Drawing.Size(736, 25);
            this.NvgtrDetails.Sort = "";
            this.NvgtrDetails.State = Lib.obneniaNavigator.NavigatorState.OnlyView;
            this.NvgtrDetails.TabIndex = 1;
            this.NvgtrDetails.Text = "bindingNavigator1";
            this.NvgtrDetails.AfterInsert += new System.EventHandler(this.NvgtrDetails_AfterInsert);
            this.NvgtrDetails.NavigatorDisplayStyleChange += new System.EventHandler(this.NvgtrDetails_NavigatorDisplayStyleChange);
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.label7);
            this.panel1.Controls.Add(this.tbExpense);
            this.panel1.Controls.Add(this.label6);
            this.panel1.Controls.Add(this.tbFinalValue);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel1.Location = new System.Drawing.Point(3, 426);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(736, 35);
            this.panel1.TabIndex = 8;
            // 
            // label7
            // 
            this.label7.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label7.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label7.Location = new System.Drawing.Point(644, 5);
            this.label7.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(92, 24);
            this.label7.TabIndex = 1000036;
            this.label7.Text = "هزینه سربار:";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label6
            // 
            this.label6.Font = new System.Drawing.Font("B Yekan", 10F);
            this.label6.Location = new System.Drawing.Point(175, 6);
            this.label6.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(175, 24);
            this.label6.TabIndex = 1000034;
            this.label6.Text = "مبلغ تمام شده کالا:";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // tbFinalValue
            // 
            this.tbFinalValue.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bsProduct, "xFinalValue", true));
            this.tbFinalValue.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbFinalValue.ForeColor = System.Drawing.Color.Black;
            this.tbFinalValue.Location = new System.Drawing.Point(9, 6);
            this.tbFinalValue.Name = "tbFinalValue";
            this.tbFinalValue.Price = "0";
            this.tbFinalValue.ReadOnly = true;
            this.tbFinalValue.Size = new System.Drawing.Size(166, 28);
            this.tbFinalValue.TabIndex = 1000033;
            // 
            // panel2
            // 
            this.panel2.Controls.Add(this.groupBox2);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel2.Location = new System.Drawing.Point(3, 467);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(736, 92);
            this.panel2.TabIndex = 10;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.dgvProductDerives);
            this.groupBox2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox2.Location = new System.Drawing.Point(0, 0);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(736, 92);
            this.groupBox2.TabIndex = 0;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "مشتقات تولید";
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.calvezaDatagrid1);
            this.groupBox3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox3.Location = new System.Drawing.Point(3, 161);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(736, 224);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "اقلام مصرفی";
            // 
            // bsPriceType
            // 
            this.bsPriceType.DataMember = "_SearchTitle_Select";
            this.bsPriceType.DataSource = this.dsProduct1;
            // 
            // sqldaDepotCombo
            // 
            this.sqldaDepotCombo.SelectCommand = this.sqlCommand8;
            this.sqldaDepotCombo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spDepot_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xDepot_Name", "xDepot_Name")})});
            // 
            // sqlCommand8
            // 
            this.sqlCommand8.CommandText = "dbo.spDepot_Combo";
            this.sqlCommand8.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand8.Connection = this.sqlConnection1;
            this.sqlCommand8.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4)});
            // 
            // sqldaPriceType
            // 
            this.sqldaPriceType.SelectCommand = this.sqlCommand3;
            this.sqldaPriceType.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "_SearchTitle_Select", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xIntValue", "xIntValue"),
                        new System.Data.Common.DataColumnMapping("xCharValue", "xCharValue"),
                        new System.Data.Common.DataColumnMapping("xTitle", "xTitle")})});
            // 
            // sqlCommand3
            // 
            this.sqlCommand3.CommandText = "dbo.[_SearchTitle_Select]";
            this.sqlCommand3.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand3.Connection = this.sqlConnection1;
            this.sqlCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xCategory", System.Data.SqlDbType.Int, 4)});
            // 
            // sqldaMatterPrice
            // 
            this.sqldaMatterPrice.SelectCommand = this.sqlCommand9;
            this.sqldaMatterPrice.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spGetMatterPrice", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xMatterCode", "xMatterCode"),
                        new System.Data.Common.DataColumnMapping("xMatterName", "xMatterName"),
                        new System.Data.Common.DataColumnMapping("xPrice", "xPrice")})});
            // 
            // sqlCommand9
            // 
            this.sqlCommand9.CommandText = "dbo.spGetMatterPrice";
            this.sqlCommand9.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand9.Connection = this.sqlConnection1;
            this.sqlCommand9.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xPeriod_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xMatter_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xType_", System.Data.SqlDbType.Int, 4)});
            // 
            // sqldaMatterProduct
            // 
            this.sqldaMatterProduct.SelectCommand = this.sqlCommand10;
            this.sqldaMatterProduct.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spMatterProduct_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xMatterCode", "xMatterCode"),
                        new System.Data.Common.DataColumnMapping("xBarCode", "xBarCode"),
                        new System.Data.Common.DataColumnMapping("xMatterName", "xMatterName"),
                        new System.Data.Common.DataColumnMapping("xUnit_", "xUnit_"),
                        new System.Data.Common.DataColumnMapping("xUnit_Name", "xUnit_Name"),
                        new System.Data.Common.DataColumnMapping("xBuyPrice", "xBuyPrice"),
                        new System.Data.Common.DataColumnMapping("xMatterPath", "xMatterPath"),
                        new System.Data.Common.DataColumnMapping("xPackageCount", "xPackageCount"),
                        new System.Data.Common.DataColumnMapping("xSellTax", "xSellTax"),
                        new System.Data.Common.DataColumnMapping("xBuyTax", "xBuyTax"),
                        new System.Data.Common.DataColumnMapping("xAmountRemain", "xAmountRemain"),
                        new System.Data.Common.DataColumnMapping("xShowExpress", "xShowExpress")})});
            // 
            // sqlCommand10
            // 
            this.sqlCommand10.CommandText = "dbo.spMatter_Combo";
            this.sqlCommand10.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand10.Connection = this.sqlConnection1;
            this.sqlCommand10.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xPeriod_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xIsHeader", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xWithNull", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xMatterKind_", System.Data.SqlDbType.Int, 4)});
            // 
            // bsMatter4Details
            // 
            this.bsMatter4Details.DataMember = "spMatter_Combo";
            this.bsMatter4Details.DataSource = this.dsProduct1;
            // 
            // bsDepot
            // 
            this.bsDepot.DataMember = "spDepot_Combo";
            this.bsDepot.DataSource = this.dsProduct1;
            // 
            // tbAleki2
            // 
            this.tbAleki2.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbAleki2.ForeColor = System.Drawing.Color.Black;
            this.tbAleki2.Location = new System.Drawing.Point(366, 288);
            this.tbAleki2.Name = "tbAleki2";
            this.tbAleki2.Size = new System.Drawing.Size(10, 28);
            this.tbAleki2.TabIndex = 999999996;
            // 
            // sqldaProductDerives
            // 
            this.sqldaProductDerives.DeleteCommand = this.sqlCommand11;
            this.sqldaProductDerives.InsertCommand = this.sqlCommand12;
            this.sqldaProductDerives.SelectCommand = this.sqlCommand13;
            this.sqldaProductDerives.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spProductDerives_Select", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xProduct_", "xProduct_"),
                        new System.Data.Common.DataColumnMapping("xMatter_", "xMatter_"),
                        new System.Data.Common.DataColumnMapping("xCount", "xCount"),
                        new System.Data.Common.DataColumnMapping("xAmount", "xAmount"),
                        new System.Data.Common.DataColumnMapping("xPrice", "xPrice"),
                        new System.Data.Common.DataColumnMapping("xDepot_", "xDepot_"),
                        new System.Data.Common.DataColumnMapping("xPriceType", "xPriceType"),
                        new System.Data.Common.DataColumnMapping("xAmountType", "xAmountType"),
                        new System.Data.Common.DataColumnMapping("xMatterName", "xMatterName"),
                        new System.Data.Common.DataColumnMapping("xMatterCode", "xMatterCode"),
                        new System.Data.Common.DataColumnMapping("xUnit_Name", "xUnit_Name"),
                        new System.Data.Common.DataColumnMapping("xPriceTypeName", "xPriceTypeName"),
                        new System.Data.Common.DataColumnMapping("xAmountTypeName", "xAmountTypeName"),
                        new System.Data.Common.DataColumnMapping("xDepot_Name", "xDepot_Name")})});
            this.sqldaProductDerives.UpdateCommand = this.sqlCommand14;
            // 
            // sqlCommand11
            // 
            this.sqlCommand11.CommandText = "dbo.spProductDerives_Delete";
            this.sqlCommand11.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand11.Connection = this.sqlConnection1;
            this.sqlCommand11.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4, "x_")});
            // 
            // sqlCommand12
            // 
            this.sqlCommand12.CommandText = "dbo.spProductDerives_Insert";
            this.sqlCommand12.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand12.Connection = this.sqlConnection1;
            this.sqlCommand12.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xProduct_", System.Data.SqlDbType.Int, 4, "xProduct_"),
            new System.Data.SqlClient.SqlParameter("@xMatter_", System.Data.SqlDbType.Int, 4, "xMatter_"),
            new System.Data.SqlClient.SqlParameter("@xAmount", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(24)), ((byte)(10)), "xAmount", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xDepot_", System.Data.SqlDbType.Int, 4, "xDepot_"),
            new System.Data.SqlClient.SqlParameter("@xPrice", System.Data.SqlDbType.BigInt, 8, "xPrice"),
            new System.Data.SqlClient.SqlParameter("@xPriceType", System.Data.SqlDbType.Int, 4, "xPriceType"),
            new System.Data.SqlClient.SqlParameter("@xAmountType", System.Data.SqlDbType.Int, 4, "xAmountType")});
            // 
            // sqlCommand13
            // 
            this.sqlCommand13.CommandText = "dbo.spProductDerives_Select";
            this.sqlCommand13.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand13.Connection = this.sqlConnection1;
            this.sqlCommand13.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xProduct_", System.Data.SqlDbType.Int, 4)});
            // 
            // sqlCommand14
            // 
            this.sqlCommand14.CommandText = "dbo.spProductDerives_Update";
            this.sqlCommand14.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand14.Connection = this.sqlConnection1;
            this.sqlCommand14.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4, "x_"),
            new System.Data.SqlClient.SqlParameter("@xProduct_", System.Data.SqlDbType.Int, 4, "xProduct_"),
            new System.Data.SqlClient.SqlParameter("@xMatter_", System.Data.SqlDbType.Int, 4, "xMatter_"),
            new System.Data.SqlClient.SqlParameter("@xAmount", System.Data.SqlDbType.Decimal, 13, System.Data.ParameterDirection.Input, false, ((byte)(24)), ((byte)(10)), "xAmount", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xDepot_", System.Data.SqlDbType.Int, 4, "xDepot_"),
            new System.Data.SqlClient.SqlParameter("@xPrice", System.Data.SqlDbType.BigInt, 8, "xPrice"),
            new System.Data.SqlClient.SqlParameter("@xPriceType", System.Data.SqlDbType.Int, 4, "xPriceType"),
            new System.Data.SqlClient.SqlParameter("@xAmountType", System.Data.SqlDbType.Int, 4, "xAmountType")});
            // 
            // bsMatter
            // 
            this.bsMatter.DataMember = "spMatter_Combo";
            this.bsMatter.DataSource = this.dsProduct1;
            // 
            // bsAmountType
            // 
            this.bsAmountType.DataMember = "tAmountType";
            this.bsAmountType.DataSource = this.dsProduct1;
            // 
            // tAmountTypeTableAdapter
            // 
            this.tAmountTypeTableAdapter.ClearBeforeFill = true;
            // 
            // frmProduct
            // 
            this.AutoInsertAfterSave = true;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(742, 598);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tbAleki);
            this.Controls.Add(this.tbAleki2);
            this.Margin = new System.Windows.Forms.Padding(4, 6, 4, 6);
            this.Name = "frmProduct";
            this.Navigator = this.obneniaNavigator1;
            this.ShowEditionMode = Lib.Info.EditionMode.Peroid;
            this.Tag = "frmProduct";
            this.Text = "فرمول تولید";
            this.Load += new System.EventHandler(this.frmMatter_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsProduct1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsUser)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsCreator)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMatterProduct)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.calvezaDatagrid1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProductDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dgvProductDerives)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsProductDerives)).EndInit();
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.NvgtrDetails)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsPriceType)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMatter4Details)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsDepot)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsMatter)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsAmountType)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label11;
        private Components.obneniaComboBoxPro cmxCreator;
        private System.Windows.Forms.BindingSource bsProduct;
        private Lib.obneniaNavigator obneniaNavigator1;
        private System.Data.SqlClient.SqlDataAdapter sqldaProduct;
        private System.Data.SqlClient.SqlCommand sqlDeleteCommand1;
        private System.Data.SqlClient.SqlCommand sqlInsertCommand1;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand1;
        private System.Data.SqlClient.SqlCommand sqlUpdateCommand1;
        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private Lib.obneniaNavigator NvgtrDetails;
        private System.Data.SqlClient.SqlDataAdapter sqldaUser;
        private System.Data.SqlClient.SqlCommand sqlCommand1;
        private System.Data.SqlClient.SqlDataAdapter sqldaProductDetails;
        private System.Data.SqlClient.SqlCommand sqlCommand2;
        private System.Data.SqlClient.SqlCommand sqlCommand4;
        private System.Data.SqlClient.SqlCommand sqlCommand5;
        private System.Data.SqlClient.SqlCommand sqlCommand6;
        private System.Windows.Forms.BindingSource bsProductDetails;
        private System.Data.SqlClient.SqlDataAdapter sqldaMatterCombo;
        private System.Data.SqlClient.SqlCommand sqlCommand7;
        private System.Windows.Forms.BindingSource bsUser;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Components.obneniaComboBoxPro cmxLastEditor;
        private System.Windows.Forms.Label label15;
        private Components.obneniaDataGridView calvezaDatagrid1;
        private System.Windows.Forms.BindingSource bsCreator;
        private Product.def.ds.dsProduct dsProduct1;
        private Accounting.SelectMatter cmxMatterCode;
        private System.Windows.Forms.BindingSource bsMatter4Details;
        private System.Windows.Forms.BindingSource bsPriceType;
        private System.Windows.Forms.BindingSource bsDepot;
        private System.Data.SqlClient.SqlDataAdapter sqldaDepotCombo;
        private System.Data.SqlClient.SqlCommand sqlCommand8;
        private System.Data.SqlClient.SqlDataAdapter sqldaPriceType;
        private System.Data.SqlClient.SqlCommand sqlCommand3;
        private System.Windows.Forms.TextBox tbAleki;
        private System.Windows.Forms.Label label5;
        private Components.obneniaComboBoxPro cmxUnitName;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Label label6;
        private Components.CalvezaPrice tbFinalValue;
        private System.Data.SqlClient.SqlDataAdapter sqldaMatterPrice;
        private System.Data.SqlClient.SqlCommand sqlCommand9;
        private System.Windows.Forms.BindingSource bsMatterProduct;
        private System.Data.SqlClient.SqlDataAdapter sqldaMatterProduct;
        private System.Data.SqlClient.SqlCommand sqlCommand10;
        private System.Windows.Forms.Label label7;
        private Components.CalvezaPrice tbExpense;
        private System.Windows.Forms.TextBox tbAleki2;
        private System.Data.SqlClient.SqlDataAdapter sqldaProductDerives;
        private System.Data.SqlClient.SqlCommand sqlCommand11;
        private System.Data.SqlClient.SqlCommand sqlCommand12;
        private System.Data.SqlClient.SqlCommand sqlCommand13;
        private System.Data.SqlClient.SqlCommand sqlCommand14;
        private System.Windows.Forms.BindingSource bsProductDerives;
        private Lib.obneniaNavigator obneniaNavigator2;
        private System.Windows.Forms.Panel panel2;
        private Components.obneniaDataGridView dgvProductDerives;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.BindingSource bsMatter;
        private Components.CheckBox chbIsWightFormul;
        private Components.obneniaDataGridViewTextBoxColumn xProductDataGridViewTextBoxColumn1;
        private Components.obneniaDataGridViewTextAndButtonColumn xMatterCodeDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xMatterNameDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xUnitNameDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextAndButtonColumn dgvtbcxAmountTypeName2;
        private Components.obneniaDataGridViewTextBoxColumn xAmountDataGridViewTextBoxColumn1;
        private Components.obneniaDataGridViewTextAndButtonColumn dgvtbcxPriceTypeName2;
        private Components.obneniaDataGridViewPriceTextBoxColumn xPriceDataGridViewTextBoxColumn1;
        private System.Windows.Forms.BindingSource bsAmountType;
        private def.ds.dsProductTableAdapters.tAmountTypeTableAdapter tAmountTypeTableAdapter;
        private Components.obneniaDataGridViewTextAndButtonColumn dgvtbcxDepot_Name2;
        private Components.obneniaDataGridViewTextBoxColumn xProductDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextAndButtonColumn xMatterCode;
        private Components.obneniaDataGridViewTextBoxColumn xMatterName;
        private Components.obneniaDataGridViewTextBoxColumn xUnit_Name;
        private Components.obneniaDataGridViewTextAndButtonColumn dgvtbcxDepot_Name;
        private Components.obneniaDataGridViewTextAndButtonColumn dgvtbcxAmountTypeName;
        private Components.obneniaDataGridViewTextBoxColumn xAmountDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextAndButtonColumn dgvtbcxPriceTypeName;
        private Components.CalvezaDataGridViewPriceTextBoxColumn xPriceDataGridViewTextBoxColumn;
        private Components.DecimalTextBox tbAmount;
        private System.Windows.Forms.Label label4;
    }
}
