namespace Loan
{
    partial class frmLoanReturn
    {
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLoanReturn));
            this.sqlConnection1 = new System.Data.SqlClient.SqlConnection();
            this.xUnitFarsiDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.obneniaNavigator1 = new Lib.obneniaNavigator();
            this.bsLoanReturn = new System.Windows.Forms.BindingSource(this.components);
            this.dsLoanReturn1 = new Loan.Input.ds.dsLoanReturn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbSumCredit = new Components.CalvezaPrice();
            this.tbSumDebit = new Components.CalvezaPrice();
            this.srRemain = new ShowRemain();
            this.tbUnpaid = new System.Windows.Forms.TextBox();
            this.tbCountRemained = new Components.CalvezaPrice();
            this.tbCountPaid = new Components.CalvezaPrice();
            this.tbFirstUnpaidDate = new Components.obneniaDateTextbox();
            this.label21 = new System.Windows.Forms.Label();
            this.label20 = new System.Windows.Forms.Label();
            this.label19 = new System.Windows.Forms.Label();
            this.lbCreditRemain = new System.Windows.Forms.Label();
            this.label17 = new System.Windows.Forms.Label();
            this.label16 = new System.Windows.Forms.Label();
            this.label18 = new System.Windows.Forms.Label();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.dataGridView1 = new Components.obneniaDataGridView();
            this.dataGridViewTextBoxColumn1 = new Components.obneniaDataGridViewTextBoxColumn();
            this.xLoanReturnDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xLoanDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xRowDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xPriceDataGridViewTextBoxColumn = new Components.obneniaDataGridViewPriceTextBoxColumn();
            this.xUsanceDateDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xLoanDateDataGridViewTextBoxColumn = new Components.obneniaDataGridViewPriceTextBoxColumn();
            this.xPayedPriceDataGridViewTextBoxColumn = new Components.obneniaDataGridViewPriceTextBoxColumn();
            this.xFinePriceDataGridViewTextBoxColumn = new Components.obneniaDataGridViewPriceTextBoxColumn();
            this.xIsPayedDataGridViewCheckBoxColumn = new System.Windows.Forms.DataGridViewCheckBoxColumn();
            this.bsLoanReturnDetails = new System.Windows.Forms.BindingSource(this.components);
            this.obneniaComboBox4 = new Components.obneniaComboBox(this.components);
            this.bsLoanCombo = new System.Windows.Forms.BindingSource(this.components);
            this.label9 = new System.Windows.Forms.Label();
            this.obneniaComboBox5 = new Components.obneniaComboBox(this.components);
            this.label8 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbPaymentPrice = new Components.CalvezaPrice();
            this.tbFinePrice = new Components.CalvezaPrice();
            this.label6 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.tbCount = new Components.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.obneniaComboBox6 = new Components.obneniaComboBox(this.components);
            this.tbComments = new System.Windows.Forms.TextBox();
            this.cmxLoan = new Components.obneniaComboBox(this.components);
            this.cmxCode = new SelectCode();
            this.cmxBankCode = new SelectCode();
            this.tbDate = new Components.obneniaDateTextbox();
            this.tbAleki = new System.Windows.Forms.TextBox();
            this.bsLoanDetails = new System.Windows.Forms.BindingSource(this.components);
            this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
            this.sqldaPersonel = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand7 = new System.Data.SqlClient.SqlCommand();
            this.bsPerson = new System.Windows.Forms.BindingSource(this.components);
            this.sqldaLoanReturnDetails = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand8 = new System.Data.SqlClient.SqlCommand();
            this.sqldaLoanReturn = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand10 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommand11 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommand12 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommand13 = new System.Data.SqlClient.SqlCommand();
            this.sqldaMatterBook = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlSelectCommand = new System.Data.SqlClient.SqlCommand();
            this.sqldaLoanCombo = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand3 = new System.Data.SqlClient.SqlCommand();
            this.sqlCommand1 = new System.Data.SqlClient.SqlCommand();
            this.sqldaGetReturnPrices = new System.Data.SqlClient.SqlDataAdapter();
            this.sqldaGetLoanStatus = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand2 = new System.Data.SqlClient.SqlCommand();
            this.sqldaLoanDetails = new System.Data.SqlClient.SqlDataAdapter();
            this.sqlCommand4 = new System.Data.SqlClient.SqlCommand();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsLoanReturn)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLoanReturn1)).BeginInit();
            this.panel1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLoanReturnDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLoanCombo)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCount)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLoanDetails)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).BeginInit();
            this.SuspendLayout();
            // 
            // sqlConnection1
            // 
            this.sqlConnection1.ConnectionString = "Data Source=.;Initial Catalog=_FamilyLoanNew;Integrated Security=True";
            this.sqlConnection1.FireInfoMessageEventOnUserErrors = false;
            // 
            // xUnitFarsiDataGridViewTextBoxColumn
            // 
            this.xUnitFarsiDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xUnitFarsiDataGridViewTextBoxColumn.Name = "xUnitFarsiDataGridViewTextBoxColumn";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.obneniaNavigator1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(794, 500);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // obneniaNavigator1
            // 
            this.obneniaNavigator1.Bindingsrc = this.bsLoanReturn;
            this.obneniaNavigator1.BtnPading = 0;
            this.obneniaNavigator1.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.ImageAndText;
            this.obneniaNavigator1.CanUser = canUser1;
            this.obneniaNavigator1.Dock = System.Windows.Forms.DockStyle.Top;
            this.obneniaNavigator1.ds = this.dsLoanReturn1;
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
            this.obneniaNavigator1.LableMessage = "";
            this.obneniaNavigator1.Location = new System.Drawing.Point(3, 5);
            this.obneniaNavigator1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.obneniaNavigator1.Name = "obneniaNavigator1";
            this.obneniaNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.obneniaNavigator1.ShowPrint = true;
            this.obneniaNavigator1.ShowSearch = false;
            this.obneniaNavigator1.Size = new System.Drawing.Size(788, 25);
            this.obneniaNavigator1.Sort = "";
            this.obneniaNavigator1.State = Lib.obneniaNavigator.NavigatorState.Browse;
            this.obneniaNavigator1.TabIndex = 25;
            this.obneniaNavigator1.AfterEditableChange += new System.EventHandler(this.obneniaNavigator1_AfterEditableChange);
            this.obneniaNavigator1.AfterSave += new System.EventHandler(this.obneniaNavigator1_AfterSave);
            this.obneniaNavigator1.BeforeSave += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeSave);
            this.obneniaNavigator1.AfterPositionChange += new System.EventHandler(this.obneniaNavigator1_AfterPositionChange);
            this.obneniaNavigator1.BeforeEditableChange += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeEditableChange);
            this.obneniaNavigator1.AfterInsert += new System.EventHandler(this.obneniaNavigator1_AfterInsert);
            this.obneniaNavigator1.OnViewReport += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_OnViewReport);
            // 
            // bsLoanReturn
            // 
            this.bsLoanReturn.DataMember = "spLoanReturn_Select";
            this.bsLoanReturn.DataSource = this.dsLoanReturn1;
            // 
            // dsLoanReturn1
            // 
            this.dsLoanReturn1.DataSetName = "dsLoanReturn";
            this.dsLoanReturn1.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // panel1
            // 
            this.panel1.Controls.Add(this.groupBox2);
            this.panel1.Controls.Add(this.groupBox1);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Location = new System.Drawing.Point(3, 38);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(788, 459);
            this.panel1.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.tbSumCredit);
            this.groupBox2.Controls.Add(this.tbSumDebit);
            this.groupBox2.Controls.Add(this.srRemain);
            this.groupBox2.Controls.Add(this.tbUnpaid);
            this.groupBox2.Controls.Add(this.tbCountRemained);
            this.groupBox2.Controls.Add(this.tbCountPaid);
            this.groupBox2.Controls.Add(this.tbFirstUnpaidDate);
            this.groupBox2.Controls.Add(this.label21);
            this.groupBox2.Controls.Add(this.label20);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Controls.Add(this.lbCreditRemain);
            this.groupBox2.Controls.Add(this.label17);
            this.groupBox2.Controls.Add(this.label16);
            this.groupBox2.Controls.Add(this.label18);
            this.groupBox2.Location = new System.Drawing.Point(9, 357);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(770, 96);
            this.groupBox2.TabIndex = 2;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "گردش";
            // 
            // tbSumCredit
            // 
            this.tbSumCredit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSumCredit.Location = new System.Drawing.Point(340, 22);
            this.tbSumCredit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbSumCredit.MaxLength = 23;
            this.tbSumCredit.Name = "tbSumCredit";
            this.tbSumCredit.Price = "";
            this.tbSumCredit.ReadOnly = true;
            this.tbSumCredit.Size = new System.Drawing.Size(129, 23);
            this.tbSumCredit.TabIndex = 1;
            this.tbSumCredit.TabStop = false;
            // 
            // tbSumDebit
            // 
            this.tbSumDebit.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbSumDebit.Location = new System.Drawing.Point(539, 22);
            this.tbSumDebit.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbSumDebit.MaxLength = 23;
            this.tbSumDebit.Name = "tbSumDebit";
            this.tbSumDebit.Price = "";
            this.tbSumDebit.ReadOnly = true;
            this.tbSumDebit.Size = new System.Drawing.Size(139, 23);
            this.tbSumDebit.TabIndex = 0;
            this.tbSumDebit.TabStop = false;
            // 
            // srRemain
            // 
            this.srRemain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.srRemain.Font = new System.Drawing.Font("Tahoma", 9F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.srRemain.Location = new System.Drawing.Point(63, 16);
            this.srRemain.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.srRemain.Name = "srRemain";
            this.srRemain.Number = new decimal(new int[] {
            0,
            0,
            0,
            0});
            this.srRemain.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.srRemain.ShortForm = false;
            this.srRemain.Size = new System.Drawing.Size(189, 29);
            this.srRemain.TabIndex = 2;
            this.srRemain.TabStop = false;
            // 
            // tbUnpaid
            // 
            this.tbUnpaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbUnpaid.BackColor = System.Drawing.SystemColors.Control;
            this.tbUnpaid.ForeColor = System.Drawing.Color.Blue;
            this.tbUnpaid.Location = new System.Drawing.Point(395, 56);
            this.tbUnpaid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbUnpaid.Name = "tbUnpaid";
            this.tbUnpaid.Size = new System.Drawing.Size(32, 23);
            this.tbUnpaid.TabIndex = 10000044;
            this.tbUnpaid.TabStop = false;
            // 
            // tbCountRemained
            // 
            this.tbCountRemained.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCountRemained.BackColor = System.Drawing.SystemColors.Control;
            this.tbCountRemained.ForeColor = System.Drawing.Color.Blue;
            this.tbCountRemained.Location = new System.Drawing.Point(487, 56);
            this.tbCountRemained.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbCountRemained.MaxLength = 23;
            this.tbCountRemained.Name = "tbCountRemained";
            this.tbCountRemained.Price = "";
            this.tbCountRemained.Size = new System.Drawing.Size(33, 23);
            this.tbCountRemained.TabIndex = 10000043;
            this.tbCountRemained.TabStop = false;
            // 
            // tbCountPaid
            // 
            this.tbCountPaid.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCountPaid.BackColor = System.Drawing.SystemColors.Control;
            this.tbCountPaid.ForeColor = System.Drawing.Color.Blue;
            this.tbCountPaid.Location = new System.Drawing.Point(590, 56);
            this.tbCountPaid.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbCountPaid.MaxLength = 23;
            this.tbCountPaid.Name = "tbCountPaid";
            this.tbCountPaid.Price = "";
            this.tbCountPaid.Size = new System.Drawing.Size(29, 23);
            this.tbCountPaid.TabIndex = 1000053;
            this.tbCountPaid.TabStop = false;
            // 
            // tbFirstUnpaidDate
            // 
            this.tbFirstUnpaidDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFirstUnpaidDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbFirstUnpaidDate.ForeColor = System.Drawing.SystemColors.Control;
            this.tbFirstUnpaidDate.Location = new System.Drawing.Point(68, 56);
            this.tbFirstUnpaidDate.Name = "tbFirstUnpaidDate";
            this.tbFirstUnpaidDate.ReadOnly = true;
            this.tbFirstUnpaidDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbFirstUnpaidDate.Size = new System.Drawing.Size(94, 24);
            this.tbFirstUnpaidDate.TabIndex = 1000053;
            this.tbFirstUnpaidDate.TabStop = false;
            this.tbFirstUnpaidDate.Tag = "";
            this.tbFirstUnpaidDate.Text = "0001/01/01";
            this.tbFirstUnpaidDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label21
            // 
            this.label21.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label21.Location = new System.Drawing.Point(163, 56);
            this.label21.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label21.Name = "label21";
            this.label21.Size = new System.Drawing.Size(216, 24);
            this.label21.TabIndex = 10000042;
            this.label21.Text = "سررسيد اولين قسط وصول نشده:";
            this.label21.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label20
            // 
            this.label20.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label20.Location = new System.Drawing.Point(419, 56);
            this.label20.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label20.Name = "label20";
            this.label20.Size = new System.Drawing.Size(55, 24);
            this.label20.TabIndex = 10000041;
            this.label20.Text = "معوقه:";
            this.label20.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label19
            // 
            this.label19.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label19.Location = new System.Drawing.Point(518, 56);
            this.label19.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(47, 24);
            this.label19.TabIndex = 10000040;
            this.label19.Text = "مانده:";
            this.label19.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // lbCreditRemain
            // 
            this.lbCreditRemain.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbCreditRemain.Location = new System.Drawing.Point(240, 20);
            this.lbCreditRemain.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.lbCreditRemain.Name = "lbCreditRemain";
            this.lbCreditRemain.Size = new System.Drawing.Size(99, 24);
            this.lbCreditRemain.TabIndex = 10000037;
            this.lbCreditRemain.Text = "مانده حساب:";
            this.lbCreditRemain.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label17
            // 
            this.label17.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label17.Location = new System.Drawing.Point(457, 22);
            this.label17.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(74, 24);
            this.label17.TabIndex = 1000054;
            this.label17.Text = "بستانكار:";
            this.label17.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label16
            // 
            this.label16.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label16.Location = new System.Drawing.Point(697, 22);
            this.label16.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(71, 24);
            this.label16.TabIndex = 1000053;
            this.label16.Text = "بدهكار:";
            this.label16.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // label18
            // 
            this.label18.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.label18.Location = new System.Drawing.Point(620, 56);
            this.label18.Margin = new System.Windows.Forms.Padding(4, 0, 4, 0);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(144, 24);
            this.label18.TabIndex = 10000039;
            this.label18.Text = "تعداد قسط وصول شده:";
            this.label18.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.tbDate);
            this.groupBox1.Controls.Add(this.dataGridView1);
            this.groupBox1.Controls.Add(this.obneniaComboBox4);
            this.groupBox1.Controls.Add(this.label9);
            this.groupBox1.Controls.Add(this.obneniaComboBox5);
            this.groupBox1.Controls.Add(this.label8);
            this.groupBox1.Controls.Add(this.label7);
            this.groupBox1.Controls.Add(this.tbPaymentPrice);
            this.groupBox1.Controls.Add(this.tbFinePrice);
            this.groupBox1.Controls.Add(this.label6);
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.tbCount);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label2);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.obneniaComboBox6);
            this.groupBox1.Controls.Add(this.tbComments);
            this.groupBox1.Controls.Add(this.cmxLoan);
            this.groupBox1.Controls.Add(this.cmxCode);
            this.groupBox1.Controls.Add(this.cmxBankCode);
            this.groupBox1.Controls.Add(this.tbAleki);
            this.groupBox1.Location = new System.Drawing.Point(9, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(770, 351);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            // 
            // dataGridView1
            // 
            this.dataGridView1.AllowUserToAddRows = false;
            this.dataGridView1.AllowUserToDeleteRows = false;
            this.dataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.dataGridView1.AutoGenerateColumns = false;
            this.dataGridView1.BackgroundColor = System.Drawing.SystemColors.Control;
            this.dataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            this.dataGridView1.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.dataGridViewTextBoxColumn1,
            this.xLoanReturnDataGridViewTextBoxColumn,
            this.xLoanDataGridViewTextBoxColumn,
            this.xRowDataGridViewTextBoxColumn,
            this.xPriceDataGridViewTextBoxColumn,
            this.xUsanceDateDataGridViewTextBoxColumn,
            this.xLoanDateDataGridViewTextBoxColumn,
            this.xPayedPriceDataGridViewTextBoxColumn,
            this.xFinePriceDataGridViewTextBoxColumn,
            this.xIsPayedDataGridViewCheckBoxColumn});
            this.dataGridView1.DataSource = this.bsLoanReturnDetails;
            this.dataGridView1.DeSelectAfterLostFocus = false;
            this.dataGridView1.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dataGridView1.Location = new System.Drawing.Point(7, 149);
            this.dataGridView1.Name = "dataGridView1";
            this.dataGridView1.NextControl = null;
            this.dataGridView1.PerControl = null;
            this.dataGridView1.ReadOnly = true;
            this.dataGridView1.RowHeadersWidthSizeMode = System.Windows.Forms.DataGridViewRowHeadersWidthSizeMode.AutoSizeToDisplayedHeaders;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F);
            this.dataGridView1.RowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dataGridView1.RowTemplate.Height = 26;
            this.dataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dataGridView1.Size = new System.Drawing.Size(754, 196);
            this.dataGridView1.TabIndex = 2;
            this.dataGridView1.CellValueChanged += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellValueChanged);
            this.dataGridView1.Enter += new System.EventHandler(this.obneniaDataGridView1_Enter);
            this.dataGridView1.CellEnter += new System.Windows.Forms.DataGridViewCellEventHandler(this.dataGridView1_CellEnter);
            // 
            // dataGridViewTextBoxColumn1
            // 
            this.dataGridViewTextBoxColumn1.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.dataGridViewTextBoxColumn1.DataPropertyName = "x_";
            this.dataGridViewTextBoxColumn1.HeaderText = "x_";
            this.dataGridViewTextBoxColumn1.Name = "dataGridViewTextBoxColumn1";
            this.dataGridViewTextBoxColumn1.ReadOnly = true;
            this.dataGridViewTextBoxColumn1.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.dataGridViewTextBoxColumn1.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xLoanReturnDataGridViewTextBoxColumn
            // 
            this.xLoanReturnDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xLoanReturnDataGridViewTextBoxColumn.DataPropertyName = "xLoanReturn_";
            this.xLoanReturnDataGridViewTextBoxColumn.HeaderText = "xLoanReturn_";
            this.xLoanReturnDataGridViewTextBoxColumn.Name = "xLoanReturnDataGridViewTextBoxColumn";
            this.xLoanReturnDataGridViewTextBoxColumn.ReadOnly = true;
            this.xLoanReturnDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xLoanReturnDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xLoanDataGridViewTextBoxColumn
            // 
            this.xLoanDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xLoanDataGridViewTextBoxColumn.DataPropertyName = "xLoan_";
            this.xLoanDataGridViewTextBoxColumn.HeaderText = "xLoan_";
            this.xLoanDataGridViewTextBoxColumn.Name = "xLoanDataGridViewTextBoxColumn";
            this.xLoanDataGridViewTextBoxColumn.ReadOnly = true;
            this.xLoanDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xLoanDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xRowDataGridViewTextBoxColumn
            // 
            this.xRowDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xRowDataGridViewTextBoxColumn.DataPropertyName = "xRow";
            this.xRowDataGridViewTextBoxColumn.HeaderText = "xRow";
            this.xRowDataGridViewTextBoxColumn.Name = "xRowDataGridViewTextBoxColumn";
            this.xRowDataGridViewTextBoxColumn.ReadOnly = true;
            this.xRowDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xRowDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xPriceDataGridViewTextBoxColumn
            // 
            this.xPriceDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xPriceDataGridViewTextBoxColumn.DataPropertyName = "xPrice";
            this.xPriceDataGridViewTextBoxColumn.HeaderText = "xPrice";
            this.xPriceDataGridViewTextBoxColumn.Name = "xPriceDataGridViewTextBoxColumn";
            this.xPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.xPriceDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xPriceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xUsanceDateDataGridViewTextBoxColumn
            // 
            this.xUsanceDateDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xUsanceDateDataGridViewTextBoxColumn.DataPropertyName = "xUsanceDate";
            this.xUsanceDateDataGridViewTextBoxColumn.HeaderText = "xUsanceDate";
            this.xUsanceDateDataGridViewTextBoxColumn.Name = "xUsanceDateDataGridViewTextBoxColumn";
            this.xUsanceDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.xUsanceDateDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xUsanceDateDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xLoanDateDataGridViewTextBoxColumn
            // 
            this.xLoanDateDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xLoanDateDataGridViewTextBoxColumn.DataPropertyName = "xLoanDate";
            this.xLoanDateDataGridViewTextBoxColumn.HeaderText = "xLoanDate";
            this.xLoanDateDataGridViewTextBoxColumn.Name = "xLoanDateDataGridViewTextBoxColumn";
            this.xLoanDateDataGridViewTextBoxColumn.ReadOnly = true;
            this.xLoanDateDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xLoanDateDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xPayedPriceDataGridViewTextBoxColumn
            // 
            this.xPayedPriceDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xPayedPriceDataGridViewTextBoxColumn.DataPropertyName = "xPayedPrice";
            this.xPayedPriceDataGridViewTextBoxColumn.HeaderText = "xPayedPrice";
            this.xPayedPriceDataGridViewTextBoxColumn.Name = "xPayedPriceDataGridViewTextBoxColumn";
            this.xPayedPriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.xPayedPriceDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xPayedPriceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xFinePriceDataGridViewTextBoxColumn
            // 
            this.xFinePriceDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.None;
            this.xFinePriceDataGridViewTextBoxColumn.DataPropertyName = "xFinePrice";
            this.xFinePriceDataGridViewTextBoxColumn.HeaderText = "xFinePrice";
            this.xFinePriceDataGridViewTextBoxColumn.Name = "xFinePriceDataGridViewTextBoxColumn";
            this.xFinePriceDataGridViewTextBoxColumn.ReadOnly = true;
            this.xFinePriceDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xFinePriceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xIsPayedDataGridViewCheckBoxColumn
            // 
            this.xIsPayedDataGridViewCheckBoxColumn.DataPropertyName = "xIsPayed";
            this.xIsPayedDataGridViewCheckBoxColumn.HeaderText = "xIsPayed";
            this.xIsPayedDataGridViewCheckBoxColumn.Name = "xIsPayedDataGridViewCheckBoxColumn";
            this.xIsPayedDataGridViewCheckBoxColumn.ReadOnly = true;
            // 
            // bsLoanReturnDetails
            // 
            this.bsLoanReturnDetails.DataMember = "FK_spLoanReturn_Select_spLoanReturnDetails_Select";
            this.bsLoanReturnDetails.DataSource = this.bsLoanReturn;
            // 
            // obneniaComboBox4
            // 
            this.obneniaComboBox4.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.obneniaComboBox4.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.obneniaComboBox4.AutoDropDown = true;
            this.obneniaComboBox4.BackColor = System.Drawing.SystemColors.Window;
            this.obneniaComboBox4.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsLoanReturn, "xLoan_", true));
            this.obneniaComboBox4.DataSource = this.bsLoanCombo;
            this.obneniaComboBox4.DisplayMember = "xPrice";
            this.obneniaComboBox4.ForeColor = System.Drawing.SystemColors.WindowText;
            this.obneniaComboBox4.IntegralHeight = false;
            this.obneniaComboBox4.Location = new System.Drawing.Point(367, 58);
            this.obneniaComboBox4.Name = "obneniaComboBox4";
            this.obneniaComboBox4.ReadOnly = false;
            this.obneniaComboBox4.Size = new System.Drawing.Size(105, 24);
            this.obneniaComboBox4.TabIndex = 10000043;
            this.obneniaComboBox4.ValueMember = "x_";
            this.obneniaComboBox4.WithEmptyRow = false;
            this.obneniaComboBox4.WithItemsShortCut = true;
            // 
            // bsLoanCombo
            // 
            this.bsLoanCombo.DataMember = "spLoan_Combo";
            this.bsLoanCombo.DataSource = this.dsLoanReturn1;
            // 
            // label9
            // 
            this.label9.Location = new System.Drawing.Point(115, 56);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(75, 20);
            this.label9.TabIndex = 10000056;
            this.label9.Text = "مبلغ ساير:";
            // 
            // obneniaComboBox5
            // 
            this.obneniaComboBox5.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.obneniaComboBox5.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.obneniaComboBox5.AutoDropDown = true;
            this.obneniaComboBox5.BackColor = System.Drawing.SystemColors.Window;
            this.obneniaComboBox5.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsLoanReturn, "xLoan_", true));
            this.obneniaComboBox5.DataSource = this.bsLoanCombo;
            this.obneniaComboBox5.DisplayMember = "xFirstPayment";
            this.obneniaComboBox5.ForeColor = System.Drawing.SystemColors.WindowText;
            this.obneniaComboBox5.IntegralHeight = false;
            this.obneniaComboBox5.Location = new System.Drawing.Point(194, 54);
            this.obneniaComboBox5.Name = "obneniaComboBox5";
            this.obneniaComboBox5.ReadOnly = false;
            this.obneniaComboBox5.Size = new System.Drawing.Size(105, 24);
            this.obneniaComboBox5.TabIndex = 10000046;
            this.obneniaComboBox5.ValueMember = "x_";
            this.obneniaComboBox5.WithEmptyRow = false;
            this.obneniaComboBox5.WithItemsShortCut = true;
            // 
            // label8
            // 
            this.label8.Location = new System.Drawing.Point(298, 58);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(68, 20);
            this.label8.TabIndex = 10000055;
            this.label8.Text = "قسط اول:";
            // 
            // label7
            // 
            this.label7.Location = new System.Drawing.Point(473, 59);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(63, 20);
            this.label7.TabIndex = 10000054;
            this.label7.Text = "مبلغ وام:";
            // 
            // tbPaymentPrice
            // 
            this.tbPaymentPrice.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bsLoanReturn, "xPaymentPrice", true));
            this.tbPaymentPrice.Location = new System.Drawing.Point(301, 90);
            this.tbPaymentPrice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbPaymentPrice.MaxLength = 23;
            this.tbPaymentPrice.Name = "tbPaymentPrice";
            this.tbPaymentPrice.Price = "";
            this.tbPaymentPrice.Size = new System.Drawing.Size(127, 23);
            this.tbPaymentPrice.TabIndex = 10000032;
            // 
            // tbFinePrice
            // 
            this.tbFinePrice.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.bsLoanReturn, "xSumFinePrice", true));
            this.tbFinePrice.Location = new System.Drawing.Point(7, 90);
            this.tbFinePrice.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.tbFinePrice.MaxLength = 23;
            this.tbFinePrice.Name = "tbFinePrice";
            this.tbFinePrice.Price = "";
            this.tbFinePrice.Size = new System.Drawing.Size(165, 23);
            this.tbFinePrice.TabIndex = 10000036;
            // 
            // label6
            // 
            this.label6.Location = new System.Drawing.Point(224, 120);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(56, 20);
            this.label6.TabIndex = 10000053;
            this.label6.Text = "شرح:";
            // 
            // label5
            // 
            this.label5.Location = new System.Drawing.Point(163, 92);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(95, 20);
            this.label5.TabIndex = 10000052;
            this.label5.Text = "جريمه ديركرد:";
            // 
            // label4
            // 
            this.label4.Location = new System.Drawing.Point(441, 93);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(95, 20);
            this.label4.TabIndex = 10000051;
            this.label4.Text = "مبلغ پرداختي:";
            // 
            // tbCount
            // 
            this.tbCount.DataBindings.Add(new System.Windows.Forms.Binding("Value", this.bsLoanReturn, "xCountPayment", true));
            this.tbCount.Location = new System.Drawing.Point(584, 90);
            this.tbCount.Name = "tbCount";
            this.tbCount.Size = new System.Drawing.Size(48, 23);
            this.tbCount.TabIndex = 10000045;
            this.tbCount.Validating += new System.ComponentModel.CancelEventHandler(this.tbCount_Validating);
            // 
            // label3
            // 
            this.label3.Location = new System.Drawing.Point(631, 92);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(133, 20);
            this.label3.TabIndex = 10000050;
            this.label3.Text = "تعداد اقساط پرداختي:";
            // 
            // label2
            // 
            this.label2.Location = new System.Drawing.Point(727, 56);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(37, 20);
            this.label2.TabIndex = 10000049;
            this.label2.Text = "وام:";
            // 
            // label1
            // 
            this.label1.Location = new System.Drawing.Point(707, 24);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(57, 20);
            this.label1.TabIndex = 10000048;
            this.label1.Text = "تا ريخ:";
            // 
            // obneniaComboBox6
            // 
            this.obneniaComboBox6.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.obneniaComboBox6.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.obneniaComboBox6.AutoDropDown = true;
            this.obneniaComboBox6.BackColor = System.Drawing.SystemColors.Window;
            this.obneniaComboBox6.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsLoanReturn, "xLoan_", true));
            this.obneniaComboBox6.DataSource = this.bsLoanCombo;
            this.obneniaComboBox6.DisplayMember = "xPayment";
            this.obneniaComboBox6.ForeColor = System.Drawing.SystemColors.WindowText;
            this.obneniaComboBox6.IntegralHeight = false;
            this.obneniaComboBox6.Location = new System.Drawing.Point(7, 53);
            this.obneniaComboBox6.Name = "obneniaComboBox6";
            this.obneniaComboBox6.ReadOnly = false;
            this.obneniaComboBox6.Size = new System.Drawing.Size(105, 24);
            this.obneniaComboBox6.TabIndex = 10000047;
            this.obneniaComboBox6.ValueMember = "x_";
            this.obneniaComboBox6.WithEmptyRow = false;
            this.obneniaComboBox6.WithItemsShortCut = true;
            // 
            // tbComments
            // 
            this.tbComments.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLoanReturn, "xComments", true));
            this.tbComments.Location = new System.Drawing.Point(7, 120);
            this.tbComments.Name = "tbComments";
            this.tbComments.Size = new System.Drawing.Size(216, 23);
            this.tbComments.TabIndex = 1;
            // 
            // cmxLoan
            // 
            this.cmxLoan.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Append;
            this.cmxLoan.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.ListItems;
            this.cmxLoan.AutoDropDown = true;
            this.cmxLoan.BackColor = System.Drawing.SystemColors.Window;
            this.cmxLoan.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsLoanReturn, "xLoan_", true));
            this.cmxLoan.DataSource = this.bsLoanCombo;
            this.cmxLoan.DisplayMember = "xLoan";
            this.cmxLoan.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxLoan.IntegralHeight = false;
            this.cmxLoan.Location = new System.Drawing.Point(542, 55);
            this.cmxLoan.Name = "cmxLoan";
            this.cmxLoan.ReadOnly = false;
            this.cmxLoan.Size = new System.Drawing.Size(182, 24);
            this.cmxLoan.TabIndex = 10000041;
            this.cmxLoan.ValueMember = "x_";
            this.cmxLoan.WithEmptyRow = false;
            this.cmxLoan.WithItemsShortCut = true;
            this.cmxLoan.SelectedIndexChanged += new System.EventHandler(this.cmxLoan_SelectedIndexChanged);
            // 
            // cmxCode
            // 
            this.cmxCode.AutoSize = true;
            this.cmxCode.ComboCodeWidth = 106;
            this.cmxCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsLoanReturn, "xLoanCode_", true));
            this.cmxCode.Filter = "";
            this.cmxCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmxCode.frmCodeListFilter = "";
            this.cmxCode.lbAccountNameText = "نام:";
            this.cmxCode.lbCodeNameText = "وام گيرنده:       ";
            this.cmxCode.ListType = SelectCode.ListDialogType.Credit;
            this.cmxCode.Location = new System.Drawing.Point(7, 22);
            this.cmxCode.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cmxCode.Name = "cmxCode";
            this.cmxCode.ReadOnly = false;
            this.cmxCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmxCode.SelectedIndex = -1;
            this.cmxCode.SelectedValue = resources.GetObject("cmxCode.SelectedValue");
            this.cmxCode.Size = new System.Drawing.Size(526, 27);
            this.cmxCode.TabIndex = 1000050;
            this.cmxCode.SelectedIndexChange += new System.EventHandler(this.cmxCode_SelectedIndexChange);
            // 
            // cmxBankCode
            // 
            this.cmxBankCode.AutoSize = true;
            this.cmxBankCode.ComboCodeWidth = 106;
            this.cmxBankCode.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.bsLoanReturn, "xBankCode_", true));
            this.cmxBankCode.Filter = "";
            this.cmxBankCode.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmxBankCode.frmCodeListFilter = "";
            this.cmxBankCode.lbAccountNameText = "نام:";
            this.cmxBankCode.lbCodeNameText = "دريافت كننده:   ";
            this.cmxBankCode.Location = new System.Drawing.Point(355, 120);
            this.cmxBankCode.Margin = new System.Windows.Forms.Padding(4, 2, 4, 2);
            this.cmxBankCode.Name = "cmxBankCode";
            this.cmxBankCode.ReadOnly = false;
            this.cmxBankCode.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.cmxBankCode.SelectedIndex = -1;
            this.cmxBankCode.SelectedValue = resources.GetObject("cmxBankCode.SelectedValue");
            this.cmxBankCode.Size = new System.Drawing.Size(409, 27);
            this.cmxBankCode.TabIndex = 1000049;
            // 
            // tbDate
            // 
            this.tbDate.DataBindings.Add(new System.Windows.Forms.Binding("Date", this.bsLoanReturn, "xDate", true));
            this.tbDate.Font = new System.Drawing.Font("Tahoma", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbDate.ForeColor = System.Drawing.Color.White;
            this.tbDate.Location = new System.Drawing.Point(625, 24);
            this.tbDate.Name = "tbDate";
            this.tbDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.tbDate.Size = new System.Drawing.Size(89, 24);
            this.tbDate.TabIndex = 0;
            this.tbDate.Tag = 9999;
            this.tbDate.Text = "0001/01/01";
            this.tbDate.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbAleki
            // 
            this.tbAleki.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.bsLoanReturn, "xComments", true));
            this.tbAleki.Location = new System.Drawing.Point(213, 185);
            this.tbAleki.Name = "tbAleki";
            this.tbAleki.Size = new System.Drawing.Size(10, 23);
            this.tbAleki.TabIndex = 10000057;
            this.tbAleki.Enter += new System.EventHandler(this.tbAleki_Enter);
            // 
            // bsLoanDetails
            // 
            this.bsLoanDetails.DataMember = "spLoanDetails_Select";
            this.bsLoanDetails.DataSource = this.dsLoanReturn1;
            // 
            // openFileDialog1
            // 
            this.openFileDialog1.FileName = "openFileDialog1";
            // 
            // sqldaPersonel
            // 
            this.sqldaPersonel.SelectCommand = this.sqlCommand7;
            this.sqldaPersonel.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spPerson_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xPerson_Name", "xPerson_Name"),
                        new System.Data.Common.DataColumnMapping("xPerson_Family", "xPerson_Family"),
                        new System.Data.Common.DataColumnMapping("xStockCount", "xStockCount"),
                        new System.Data.Common.DataColumnMapping("xNo", "xNo"),
                        new System.Data.Common.DataColumnMapping("xLoanCode_", "xLoanCode_")})});
            // 
            // sqlCommand7
            // 
            this.sqlCommand7.CommandText = "dbo.spPerson_Combo";
            this.sqlCommand7.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand7.Connection = this.sqlConnection1;
            this.sqlCommand7.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xWithAll", System.Data.SqlDbType.Int, 4)});
            // 
            // sqldaLoanReturnDetails
            // 
            this.sqldaLoanReturnDetails.SelectCommand = this.sqlCommand8;
            this.sqldaLoanReturnDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spLoanReturnDetails_Select", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xLoan_", "xLoan_"),
                        new System.Data.Common.DataColumnMapping("xRow", "xRow"),
                        new System.Data.Common.DataColumnMapping("xPrice", "xPrice"),
                        new System.Data.Common.DataColumnMapping("xUsanceDate", "xUsanceDate"),
                        new System.Data.Common.DataColumnMapping("xLoanReturn_", "xLoanReturn_"),
                        new System.Data.Common.DataColumnMapping("xLoanDate", "xLoanDate"),
                        new System.Data.Common.DataColumnMapping("xPayedPrice", "xPayedPrice"),
                        new System.Data.Common.DataColumnMapping("xFinePrice", "xFinePrice"),
                        new System.Data.Common.DataColumnMapping("xIsPayed", "xIsPayed"),
                        new System.Data.Common.DataColumnMapping("xNo", "xNo")})});
            // 
            // sqlCommand8
            // 
            this.sqlCommand8.CommandText = "dbo.spLoanReturnDetails_Select";
            this.sqlCommand8.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand8.Connection = this.sqlConnection1;
            this.sqlCommand8.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xLoanReturn_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xPeriod_", System.Data.SqlDbType.Int, 4)});
            // 
            // sqldaLoanReturn
            // 
            this.sqldaLoanReturn.DeleteCommand = this.sqlCommand10;
            this.sqldaLoanReturn.InsertCommand = this.sqlCommand11;
            this.sqldaLoanReturn.SelectCommand = this.sqlCommand12;
            this.sqldaLoanReturn.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spLoanReturn_Select", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xDate", "xDate"),
                        new System.Data.Common.DataColumnMapping("xPeriod_", "xPeriod_"),
                        new System.Data.Common.DataColumnMapping("xComments", "xComments"),
                        new System.Data.Common.DataColumnMapping("xUser_Editor_", "xUser_Editor_"),
                        new System.Data.Common.DataColumnMapping("xUser_Creator_", "xUser_Creator_"),
                        new System.Data.Common.DataColumnMapping("xArticle_", "xArticle_"),
                        new System.Data.Common.DataColumnMapping("xNo", "xNo"),
                        new System.Data.Common.DataColumnMapping("xRegistrationDate", "xRegistrationDate"),
                        new System.Data.Common.DataColumnMapping("xBankCode_", "xBankCode_"),
                        new System.Data.Common.DataColumnMapping("xLoanCode_", "xLoanCode_"),
                        new System.Data.Common.DataColumnMapping("xPaymentPrice", "xPaymentPrice"),
                        new System.Data.Common.DataColumnMapping("xSumFinePrice", "xSumFinePrice"),
                        new System.Data.Common.DataColumnMapping("xCountPayment", "xCountPayment"),
                        new System.Data.Common.DataColumnMapping("xCodeArticleDetails_", "xCodeArticleDetails_"),
                        new System.Data.Common.DataColumnMapping("xFineArticleDetails_", "xFineArticleDetails_"),
                        new System.Data.Common.DataColumnMapping("xBankArticleDetails_", "xBankArticleDetails_"),
                        new System.Data.Common.DataColumnMapping("xLoan_", "xLoan_"),
                        new System.Data.Common.DataColumnMapping("xLoanReturnGroup_", "xLoanReturnGroup_"),
                        new System.Data.Common.DataColumnMapping("xCode", "xCode"),
                        new System.Data.Common.DataColumnMapping("xFullName", "xFullName")})});
            this.sqldaLoanReturn.UpdateCommand = this.sqlCommand13;
            // 
            // sqlCommand10
            // 
            this.sqlCommand10.CommandText = "dbo.spLoanReturn_Delete";
            this.sqlCommand10.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand10.Connection = this.sqlConnection1;
            this.sqlCommand10.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4, "x_")});
            // 
            // sqlCommand11
            // 
            this.sqlCommand11.CommandText = "dbo.spLoanReturn_Insert";
            this.sqlCommand11.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand11.Connection = this.sqlConnection1;
            this.sqlCommand11.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xDate", System.Data.SqlDbType.Char, 10, "xDate"),
            new System.Data.SqlClient.SqlParameter("@xPeriod_", System.Data.SqlDbType.Int, 4, "xPeriod_"),
            new System.Data.SqlClient.SqlParameter("@xComments", System.Data.SqlDbType.NVarChar, 500, "xComments"),
            new System.Data.SqlClient.SqlParameter("@xUser_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xArticle_", System.Data.SqlDbType.Int, 4, "xArticle_"),
            new System.Data.SqlClient.SqlParameter("@xBankCode_", System.Data.SqlDbType.Int, 4, "xBankCode_"),
            new System.Data.SqlClient.SqlParameter("@xLoanCode_", System.Data.SqlDbType.Int, 4, "xLoanCode_"),
            new System.Data.SqlClient.SqlParameter("@xPaymentPrice", System.Data.SqlDbType.BigInt, 8, "xPaymentPrice"),
            new System.Data.SqlClient.SqlParameter("@xSumFinePrice", System.Data.SqlDbType.BigInt, 8, "xSumFinePrice"),
            new System.Data.SqlClient.SqlParameter("@xCountPayment", System.Data.SqlDbType.Int, 4, "xCountPayment"),
            new System.Data.SqlClient.SqlParameter("@xLoan_", System.Data.SqlDbType.Int, 4, "xLoan_"),
            new System.Data.SqlClient.SqlParameter("@xLoanReturnGroup_", System.Data.SqlDbType.Int, 4, "xLoanReturnGroup_")});
            // 
            // sqlCommand12
            // 
            this.sqlCommand12.CommandText = "dbo.spLoanReturn_Select";
            this.sqlCommand12.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand12.Connection = this.sqlConnection1;
            this.sqlCommand12.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xPeriod_", System.Data.SqlDbType.Int, 4)});
            // 
            // sqlCommand13
            // 
            this.sqlCommand13.CommandText = "dbo.spLoanReturn_Update";
            this.sqlCommand13.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand13.Connection = this.sqlConnection1;
            this.sqlCommand13.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xDate", System.Data.SqlDbType.Char, 10, "xDate"),
            new System.Data.SqlClient.SqlParameter("@xPeriod_", System.Data.SqlDbType.Int, 4, "xPeriod_"),
            new System.Data.SqlClient.SqlParameter("@xComments", System.Data.SqlDbType.NVarChar, 500, "xComments"),
            new System.Data.SqlClient.SqlParameter("@xUser_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xArticle_", System.Data.SqlDbType.Int, 4, "xArticle_"),
            new System.Data.SqlClient.SqlParameter("@xBankCode_", System.Data.SqlDbType.Int, 4, "xBankCode_"),
            new System.Data.SqlClient.SqlParameter("@xLoanCode_", System.Data.SqlDbType.Int, 4, "xLoanCode_"),
            new System.Data.SqlClient.SqlParameter("@xPaymentPrice", System.Data.SqlDbType.BigInt, 8, "xPaymentPrice"),
            new System.Data.SqlClient.SqlParameter("@xSumFinePrice", System.Data.SqlDbType.BigInt, 8, "xSumFinePrice"),
            new System.Data.SqlClient.SqlParameter("@xCountPayment", System.Data.SqlDbType.Int, 4, "xCountPayment"),
            new System.Data.SqlClient.SqlParameter("@xLoan_", System.Data.SqlDbType.Int, 4, "xLoan_"),
            new System.Data.SqlClient.SqlParameter("@xLoanReturnGroup_", System.Data.SqlDbType.Int, 4, "xLoanReturnGroup_"),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4, "x_")});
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
            // sqldaLoanCombo
            // 
            this.sqldaLoanCombo.SelectCommand = this.sqlCommand3;
            this.sqldaLoanCombo.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spLoan_Combo", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xLoanCode_", "xLoanCode_"),
                        new System.Data.Common.DataColumnMapping("xLoan", "xLoan"),
                        new System.Data.Common.DataColumnMapping("xPrice", "xPrice"),
                        new System.Data.Common.DataColumnMapping("xFirstPayment", "xFirstPayment"),
                        new System.Data.Common.DataColumnMapping("xPayment", "xPayment"),
                        new System.Data.Common.DataColumnMapping("xIsFullPayed", "xIsFullPayed")})});
            // 
            // sqlCommand3
            // 
            this.sqlCommand3.CommandText = "dbo.spLoan_Combo";
            this.sqlCommand3.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand3.Connection = this.sqlConnection1;
            this.sqlCommand3.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null)});
            // 
            // sqlCommand1
            // 
            this.sqlCommand1.CommandText = "dbo.spLoanReturn_CalcPrices";
            this.sqlCommand1.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand1.Connection = this.sqlConnection1;
            this.sqlCommand1.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@x_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xDate", System.Data.SqlDbType.Char, 10),
            new System.Data.SqlClient.SqlParameter("@xLoan_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xFinePercent", System.Data.SqlDbType.Float, 8),
            new System.Data.SqlClient.SqlParameter("@xCount", System.Data.SqlDbType.Int, 4)});
            // 
            // sqldaGetReturnPrices
            // 
            this.sqldaGetReturnPrices.SelectCommand = this.sqlCommand1;
            this.sqldaGetReturnPrices.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spLoanReturn_CalcPrices", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("xPaymentPrice", "xPaymentPrice"),
                        new System.Data.Common.DataColumnMapping("xFinePrice", "xFinePrice")})});
            // 
            // sqldaGetLoanStatus
            // 
            this.sqldaGetLoanStatus.SelectCommand = this.sqlCommand2;
            this.sqldaGetLoanStatus.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spGetLoanStatus", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("xDebitFlow", "xDebitFlow"),
                        new System.Data.Common.DataColumnMapping("xCreditFlow", "xCreditFlow"),
                        new System.Data.Common.DataColumnMapping("xRemain", "xRemain"),
                        new System.Data.Common.DataColumnMapping("xCountReceipt", "xCountReceipt"),
                        new System.Data.Common.DataColumnMapping("xCountRemain", "xCountRemain"),
                        new System.Data.Common.DataColumnMapping("xCountDelay", "xCountDelay"),
                        new System.Data.Common.DataColumnMapping("xFirstReceintDate", "xFirstReceintDate")})});
            // 
            // sqlCommand2
            // 
            this.sqlCommand2.CommandText = "dbo.spGetLoanStatus";
            this.sqlCommand2.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand2.Connection = this.sqlConnection1;
            this.sqlCommand2.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xLoan_", System.Data.SqlDbType.Int, 4),
            new System.Data.SqlClient.SqlParameter("@xCurPeriod_", System.Data.SqlDbType.Int, 4)});
            // 
            // sqldaLoanDetails
            // 
            this.sqldaLoanDetails.SelectCommand = this.sqlCommand4;
            this.sqldaLoanDetails.TableMappings.AddRange(new System.Data.Common.DataTableMapping[] {
            new System.Data.Common.DataTableMapping("Table", "spLoanDetails_Select", new System.Data.Common.DataColumnMapping[] {
                        new System.Data.Common.DataColumnMapping("x_", "x_"),
                        new System.Data.Common.DataColumnMapping("xComments", "xComments")})});
            // 
            // sqlCommand4
            // 
            this.sqlCommand4.CommandText = "dbo.spLoanDetails_Select";
            this.sqlCommand4.CommandType = System.Data.CommandType.StoredProcedure;
            this.sqlCommand4.Connection = this.sqlConnection1;
            this.sqlCommand4.Parameters.AddRange(new System.Data.SqlClient.SqlParameter[] {
            new System.Data.SqlClient.SqlParameter("@RETURN_VALUE", System.Data.SqlDbType.Int, 4, System.Data.ParameterDirection.ReturnValue, false, ((byte)(0)), ((byte)(0)), "", System.Data.DataRowVersion.Current, null),
            new System.Data.SqlClient.SqlParameter("@xLoan_", System.Data.SqlDbType.Int, 4)});
            // 
            // frmLoanReturn
            // 
            this.AllowMaximize = false;
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.ClientSize = new System.Drawing.Size(794, 525);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4, 5, 4, 5);
            this.MaximizeBox = false;
            this.Name = "frmLoanReturn";
            this.Tag = "frmLoanReturn";
            this.CheckSecurity = false;
            this.Text = "دريافت اقساط";
            this.Load += new System.EventHandler(this.frmUser_Load);
            this.Controls.SetChildIndex(this.tableLayoutPanel1, 0);
            this.tableLayoutPanel1.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.bsLoanReturn)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsLoanReturn1)).EndInit();
            this.panel1.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dataGridView1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLoanReturnDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLoanCombo)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tbCount)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsLoanDetails)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPerson)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Data.SqlClient.SqlConnection sqlConnection1;
        private System.Windows.Forms.BindingSource bsLoanReturn;
        private Components.obneniaDataGridViewTextBoxColumn xUnitFarsiDataGridViewTextBoxColumn;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.GroupBox groupBox1;
        private Components.obneniaDateTextbox tbDate;
        private System.Windows.Forms.TextBox tbComments;
        private Lib.obneniaNavigator obneniaNavigator1;
        private System.Windows.Forms.OpenFileDialog openFileDialog1;
        private System.Windows.Forms.BindingSource bsLoanReturnDetails;
        private System.Data.SqlClient.SqlDataAdapter sqldaPersonel;
        private System.Data.SqlClient.SqlCommand sqlCommand7;
        private System.Windows.Forms.BindingSource bsPerson;
        private System.Data.SqlClient.SqlDataAdapter sqldaLoanReturnDetails;
        private System.Data.SqlClient.SqlCommand sqlCommand8;
        private System.Data.SqlClient.SqlDataAdapter sqldaLoanReturn;
        private System.Data.SqlClient.SqlCommand sqlCommand10;
        private System.Data.SqlClient.SqlCommand sqlCommand11;
        private System.Data.SqlClient.SqlCommand sqlCommand12;
        private System.Data.SqlClient.SqlCommand sqlCommand13;
        private System.Data.SqlClient.SqlDataAdapter sqldaMatterBook;
        private System.Data.SqlClient.SqlCommand sqlSelectCommand;
        private SelectCode cmxBankCode;
        private SelectCode cmxCode;
        private Components.CalvezaPrice tbPaymentPrice;
        private Components.CalvezaPrice tbFinePrice;
        private Loan.Input.ds.dsLoanReturn dsLoanReturn1;
        private Components.obneniaComboBox cmxLoan;
        private System.Data.SqlClient.SqlDataAdapter sqldaLoanCombo;
        private System.Data.SqlClient.SqlCommand sqlCommand3;
        private System.Windows.Forms.BindingSource bsLoanCombo;
        private Components.obneniaComboBox obneniaComboBox4;
        private Components.obneniaDataGridView dataGridView1;
        private Components.NumericUpDown tbCount;
        private Components.obneniaComboBox obneniaComboBox6;
        private Components.obneniaComboBox obneniaComboBox5;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label7;
        private Components.obneniaDataGridViewTextBoxColumn dataGridViewTextBoxColumn1;
        private Components.obneniaDataGridViewTextBoxColumn xLoanReturnDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xLoanDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xRowDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewPriceTextBoxColumn xPriceDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xUsanceDateDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewPriceTextBoxColumn xLoanDateDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewPriceTextBoxColumn xPayedPriceDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewPriceTextBoxColumn xFinePriceDataGridViewTextBoxColumn;
        private System.Windows.Forms.DataGridViewCheckBoxColumn xIsPayedDataGridViewCheckBoxColumn;
        private System.Data.SqlClient.SqlCommand sqlCommand1;
        private System.Data.SqlClient.SqlDataAdapter sqldaGetReturnPrices;
        private System.Windows.Forms.TextBox tbAleki;
        private System.Windows.Forms.GroupBox groupBox2;
        private Components.CalvezaPrice tbSumCredit;
        private Components.CalvezaPrice tbSumDebit;
        private ShowRemain srRemain;
        private System.Windows.Forms.TextBox tbUnpaid;
        private Components.CalvezaPrice tbCountRemained;
        private Components.CalvezaPrice tbCountPaid;
        private Components.obneniaDateTextbox tbFirstUnpaidDate;
        private System.Windows.Forms.Label label21;
        private System.Windows.Forms.Label label20;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.Label lbCreditRemain;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.Label label18;
        private System.Data.SqlClient.SqlDataAdapter sqldaGetLoanStatus;
        private System.Data.SqlClient.SqlCommand sqlCommand2;
        private System.Data.SqlClient.SqlDataAdapter sqldaLoanDetails;
        private System.Data.SqlClient.SqlCommand sqlCommand4;
        private System.Windows.Forms.BindingSource bsLoanDetails;
    }
}
