using System.Linq;

namespace Salary
{
    public class frmSalary : Lib.frmBase
    {
        private Lib.obneniaNavigator obneniaNavigator1;
        private Components.CalvezaPrice tbAleki;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private Lib.Attachment attachment1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private Components.obneniaDataGridViewComboBoxColumn xPersonelNo;
        private System.Windows.Forms.Panel panel1;
        private dsSalary dsSalary;
        private System.Windows.Forms.BindingSource tSalaryBindingSource;
        private Salary.dsSalaryTableAdapters.tSalaryTableAdapter tSalaryTableAdapter;
        private Salary.dsSalaryTableAdapters.TableAdapterManager tableAdapterManager;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Panel panel2;
        private Components.obneniaDataGridView tSalaryDataGridView;
        private Components.CalvezaPrice xFoodPriceTextBox;
        private Components.CalvezaPrice xTravelPriceTextBox;
        private Components.CalvezaPrice xHousingPriceTextBox;
        private Components.CalvezaPrice xChildPriceTextBox;
        private Components.CalvezaPrice xAttractionPriceTextBox;
        private Components.CalvezaPrice xTransferPriceTextBox;
        private Components.CalvezaPrice xBadWeatherPriceTextBox;
        private Components.CalvezaPrice xFestivalPriceTextBox;
        private Components.CalvezaPrice xDutyPriceTextBox;
        private Components.CalvezaPrice xRewardPriceTextBox;
        private Components.CalvezaPrice xShiftPriceTextBox;
        private Components.CalvezaPrice xExtraPriceTextBox;
        private Components.CalvezaPrice xNightWorkingPriceTextBox;
        private System.Windows.Forms.TextBox xYearTextBox;
        private Components.CalvezaPrice xDutyHourCountTextBox;
        private Components.CalvezaPrice xExtraHourCountTextBox;
        private Components.CalvezaPrice xShiftHourCountTextBox;
        private Components.CalvezaPrice xHelpingPriceTextBox;
        private Components.CalvezaPrice xLoanPriceTextBox;
        private Components.CalvezaPrice xInsuredPriceTextBox;
        private Components.CalvezaPrice xLeaderPriceTextBox;
        private Components.CalvezaPrice xTaxPriceTextBox;
        private Components.CalvezaPrice xOtherDecrementPriceTextBox;
        private Components.CalvezaPrice xSumDutyIncPriceTextBox;
        private Components.CalvezaPrice xDutyWithInsuranceTextBox;
        private Components.CalvezaPrice xDutyWithTaxTextBox;
        private Components.CalvezaPrice xSumDecrementTextBox;
        private Components.CalvezaPrice xSalaryDutyTextBox;
        private Components.CalvezaPrice tbNightingHourCount;
        private Components.CalvezaPrice tbFreedomTax;
        private System.Windows.Forms.BindingSource bsPersonel;
        private Salary.dsSalaryTableAdapters.spPersonel_ComboTableAdapter spPersonel_ComboTableAdapter;
        private System.Windows.Forms.BindingSource bsSalatyRules;
        private Salary.dsSalaryTableAdapters.tSalaryRulesTableAdapter tSalaryRulesTableAdapter;
        private Components.CalvezaPrice tbLeaveHourCount;
        private System.Windows.Forms.Label lbu3;
        private System.Windows.Forms.Label lbu2;
        private System.Windows.Forms.Label lbu1;
        private Components.obneniaDataGridViewComboBoxColumn xPersonelDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewComboBoxColumn xPersonel_;
        private Components.obneniaDataGridViewTextBoxColumn xYearDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xMonthDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xDutyHourCountDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xExtraHourCountDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xShiftHourCountDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewTextBoxColumn xLeaveHourCountDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewPriceTextBoxColumn xSumDutyIncPriceDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewPriceTextBoxColumn xSumDecrementDataGridViewTextBoxColumn;
        private Components.obneniaDataGridViewPriceTextBoxColumn xSalaryDutyDataGridViewTextBoxColumn;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Panel panel5;
        private Components.obneniaComboBox cmxCurMonth;
        private System.Windows.Forms.BindingSource bsMonth;
        private Salary.dsSalaryTableAdapters._SearchTitle_SelectTableAdapter _SearchTitle_SelectTableAdapter;
        private System.Windows.Forms.TextBox tbCurYear;
        private Components.obneniaComboBox xMonthTextBox;
        private System.Windows.Forms.BindingSource bsCurMonth;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.GroupBox groupBox4;
        public Components.MultiColumnComboBox cmxPersonel;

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
            System.Windows.Forms.Label xYearLabel;
            System.Windows.Forms.Label xDutyHourCountLabel;
            System.Windows.Forms.Label xExtraHourCountLabel;
            System.Windows.Forms.Label xShiftHourCountLabel;
            System.Windows.Forms.Label xDutyPriceLabel;
            System.Windows.Forms.Label xBadWeatherPriceLabel;
            System.Windows.Forms.Label xTransferPriceLabel;
            System.Windows.Forms.Label xAttractionPriceLabel;
            System.Windows.Forms.Label xChildPriceLabel;
            System.Windows.Forms.Label xHousingPriceLabel;
            System.Windows.Forms.Label xTravelPriceLabel;
            System.Windows.Forms.Label xFoodPriceLabel;
            System.Windows.Forms.Label xFestivalPriceLabel;
            System.Windows.Forms.Label xRewardPriceLabel;
            System.Windows.Forms.Label xExtraPriceLabel;
            System.Windows.Forms.Label xNightWorkingPriceLabel;
            System.Windows.Forms.Label xShiftPriceLabel;
            System.Windows.Forms.Label xHelpingPriceLabel;
            System.Windows.Forms.Label xLoanPriceLabel;
            System.Windows.Forms.Label xInsuredPriceLabel;
            System.Windows.Forms.Label xLeaderPriceLabel;
            System.Windows.Forms.Label xTaxPriceLabel;
            System.Windows.Forms.Label xOtherDecrementPriceLabel;
            System.Windows.Forms.Label xSumDutyIncPriceLabel;
            System.Windows.Forms.Label xDutyWithInsuranceLabel;
            System.Windows.Forms.Label xDutyWithTaxLabel;
            System.Windows.Forms.Label xSumDecrementLabel;
            System.Windows.Forms.Label xSalaryDutyLabel;
            System.Windows.Forms.Label x_Label;
            System.Windows.Forms.Label label1;
            System.Windows.Forms.Label label2;
            System.Windows.Forms.Label label3;
            System.Windows.Forms.Label label6;
            System.Windows.Forms.Label label5;
            Lib.Permission.CanUser canUser1 = new Lib.Permission.CanUser();
            this.tbAleki = new Components.CalvezaPrice();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.obneniaNavigator1 = new Lib.obneniaNavigator();
            this.tSalaryBindingSource = new System.Windows.Forms.BindingSource(this.components);
            this.dsSalary = new Salary.dsSalary();
            this.tSalaryDataGridView = new Components.obneniaDataGridView();
            this.xPersonel_ = new Components.obneniaDataGridViewComboBoxColumn();
            this.xPersonelDataGridViewTextBoxColumn = new Components.obneniaDataGridViewComboBoxColumn();
            this.xYearDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xMonthDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xDutyHourCountDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xExtraHourCountDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xShiftHourCountDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xLeaveHourCountDataGridViewTextBoxColumn = new Components.obneniaDataGridViewTextBoxColumn();
            this.xSumDutyIncPriceDataGridViewTextBoxColumn = new Components.obneniaDataGridViewPriceTextBoxColumn();
            this.xSumDecrementDataGridViewTextBoxColumn = new Components.obneniaDataGridViewPriceTextBoxColumn();
            this.xSalaryDutyDataGridViewTextBoxColumn = new Components.obneniaDataGridViewPriceTextBoxColumn();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.panel4 = new System.Windows.Forms.Panel();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.xDutyWithTaxTextBox = new Components.CalvezaPrice();
            this.xDutyWithInsuranceTextBox = new Components.CalvezaPrice();
            this.xSalaryDutyTextBox = new Components.CalvezaPrice();
            this.xSumDecrementTextBox = new Components.CalvezaPrice();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.xOtherDecrementPriceTextBox = new Components.CalvezaPrice();
            this.xTaxPriceTextBox = new Components.CalvezaPrice();
            this.xLeaderPriceTextBox = new Components.CalvezaPrice();
            this.xHelpingPriceTextBox = new Components.CalvezaPrice();
            this.xInsuredPriceTextBox = new Components.CalvezaPrice();
            this.xLoanPriceTextBox = new Components.CalvezaPrice();
            this.panel3 = new System.Windows.Forms.Panel();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.xShiftPriceTextBox = new Components.CalvezaPrice();
            this.xNightWorkingPriceTextBox = new Components.CalvezaPrice();
            this.xDutyPriceTextBox = new Components.CalvezaPrice();
            this.xExtraPriceTextBox = new Components.CalvezaPrice();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.xFoodPriceTextBox = new Components.CalvezaPrice();
            this.xAttractionPriceTextBox = new Components.CalvezaPrice();
            this.xTransferPriceTextBox = new Components.CalvezaPrice();
            this.xTravelPriceTextBox = new Components.CalvezaPrice();
            this.xBadWeatherPriceTextBox = new Components.CalvezaPrice();
            this.xHousingPriceTextBox = new Components.CalvezaPrice();
            this.xRewardPriceTextBox = new Components.CalvezaPrice();
            this.xFestivalPriceTextBox = new Components.CalvezaPrice();
            this.xChildPriceTextBox = new Components.CalvezaPrice();
            this.xSumDutyIncPriceTextBox = new Components.CalvezaPrice();
            this.panel2 = new System.Windows.Forms.Panel();
            this.xMonthTextBox = new Components.obneniaComboBox(this.components);
            this.bsMonth = new System.Windows.Forms.BindingSource(this.components);
            this.lbu3 = new System.Windows.Forms.Label();
            this.lbu2 = new System.Windows.Forms.Label();
            this.xYearTextBox = new System.Windows.Forms.TextBox();
            this.lbu1 = new System.Windows.Forms.Label();
            this.tbLeaveHourCount = new Components.CalvezaPrice();
            this.tbFreedomTax = new Components.CalvezaPrice();
            this.tbNightingHourCount = new Components.CalvezaPrice();
            this.bsPersonel = new System.Windows.Forms.BindingSource(this.components);
            this.xDutyHourCountTextBox = new Components.CalvezaPrice();
            this.xExtraHourCountTextBox = new Components.CalvezaPrice();
            this.xShiftHourCountTextBox = new Components.CalvezaPrice();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panel5 = new System.Windows.Forms.Panel();
            this.cmxCurMonth = new Components.obneniaComboBox(this.components);
            this.bsCurMonth = new System.Windows.Forms.BindingSource(this.components);
            this.tbCurYear = new System.Windows.Forms.TextBox();
            this.attachment1 = new Lib.Attachment();
            this.tSalaryTableAdapter = new Salary.dsSalaryTableAdapters.tSalaryTableAdapter();
            this.tableAdapterManager = new Salary.dsSalaryTableAdapters.TableAdapterManager();
            this.spPersonel_ComboTableAdapter = new Salary.dsSalaryTableAdapters.spPersonel_ComboTableAdapter();
            this.bsSalatyRules = new System.Windows.Forms.BindingSource(this.components);
            this.tSalaryRulesTableAdapter = new Salary.dsSalaryTableAdapters.tSalaryRulesTableAdapter();
            this._SearchTitle_SelectTableAdapter = new Salary.dsSalaryTableAdapters._SearchTitle_SelectTableAdapter();
            this.cmxPersonel = new Components.MultiColumnComboBox(this.components);
            label1 = new System.Windows.Forms.Label();
            label2 = new System.Windows.Forms.Label();
            label3 = new System.Windows.Forms.Label();
            label5 = new System.Windows.Forms.Label();
            xYearLabel = new System.Windows.Forms.Label();
            xDutyHourCountLabel = new System.Windows.Forms.Label();
            xExtraHourCountLabel = new System.Windows.Forms.Label();
            xShiftHourCountLabel = new System.Windows.Forms.Label();
            xDutyPriceLabel = new System.Windows.Forms.Label();
            xBadWeatherPriceLabel = new System.Windows.Forms.Label();
            xTransferPriceLabel = new System.Windows.Forms.Label();
            xAttractionPriceLabel = new System.Windows.Forms.Label();
            xChildPriceLabel = new System.Windows.Forms.Label();
            xHousingPriceLabel = new System.Windows.Forms.Label();
            xTravelPriceLabel = new System.Windows.Forms.Label();
            xFoodPriceLabel = new System.Windows.Forms.Label();
            xFestivalPriceLabel = new System.Windows.Forms.Label();
            xRewardPriceLabel = new System.Windows.Forms.Label();
            xExtraPriceLabel = new System.Windows.Forms.Label();
            xNightWorkingPriceLabel = new System.Windows.Forms.Label();
            xShiftPriceLabel = new System.Windows.Forms.Label();
            xHelpingPriceLabel = new System.Windows.Forms.Label();
            xLoanPriceLabel = new System.Windows.Forms.Label();
            xInsuredPriceLabel = new System.Windows.Forms.Label();
            xLeaderPriceLabel = new System.Windows.Forms.Label();
            xTaxPriceLabel = new System.Windows.Forms.Label();
            xOtherDecrementPriceLabel = new System.Windows.Forms.Label();
            xSumDutyIncPriceLabel = new System.Windows.Forms.Label();
            xDutyWithInsuranceLabel = new System.Windows.Forms.Label();
            xDutyWithTaxLabel = new System.Windows.Forms.Label();
            xSumDecrementLabel = new System.Windows.Forms.Label();
            xSalaryDutyLabel = new System.Windows.Forms.Label();
            x_Label = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            this.tableLayoutPanel1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSalaryBindingSource)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalary)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSalaryDataGridView)).BeginInit();
            this.tableLayoutPanel2.SuspendLayout();
            this.panel4.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.panel3.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.panel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonel)).BeginInit();
            this.panel1.SuspendLayout();
            this.panel5.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsCurMonth)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalatyRules)).BeginInit();
            this.SuspendLayout();
            // 
            // xYearLabel
            // 
            xYearLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            xYearLabel.AutoSize = true;
            xYearLabel.Font = new System.Drawing.Font("B Titr", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            xYearLabel.Location = new System.Drawing.Point(783, 8);
            xYearLabel.Name = "xYearLabel";
            xYearLabel.Size = new System.Drawing.Size(74, 26);
            xYearLabel.TabIndex = 2;
            xYearLabel.Tag = "B";
            xYearLabel.Text = "سال جاري:";
            // 
            // xDutyHourCountLabel
            // 
            xDutyHourCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            xDutyHourCountLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xDutyHourCountLabel.Location = new System.Drawing.Point(150, 137);
            xDutyHourCountLabel.Name = "xDutyHourCountLabel";
            xDutyHourCountLabel.Size = new System.Drawing.Size(134, 21);
            xDutyHourCountLabel.TabIndex = 8;
            xDutyHourCountLabel.Text = "كاركرد ماه:";
            // 
            // xExtraHourCountLabel
            // 
            xExtraHourCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            xExtraHourCountLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xExtraHourCountLabel.Location = new System.Drawing.Point(150, 166);
            xExtraHourCountLabel.Name = "xExtraHourCountLabel";
            xExtraHourCountLabel.Size = new System.Drawing.Size(134, 21);
            xExtraHourCountLabel.TabIndex = 10;
            xExtraHourCountLabel.Text = "ساعات اضافه\u200Cكاري:";
            // 
            // xShiftHourCountLabel
            // 
            xShiftHourCountLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            xShiftHourCountLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xShiftHourCountLabel.Location = new System.Drawing.Point(150, 195);
            xShiftHourCountLabel.Name = "xShiftHourCountLabel";
            xShiftHourCountLabel.Size = new System.Drawing.Size(134, 21);
            xShiftHourCountLabel.TabIndex = 12;
            xShiftHourCountLabel.Text = "نوبت كاري:";
            // 
            // xDutyPriceLabel
            // 
            xDutyPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xDutyPriceLabel.Location = new System.Drawing.Point(115, 23);
            xDutyPriceLabel.Name = "xDutyPriceLabel";
            xDutyPriceLabel.Size = new System.Drawing.Size(134, 23);
            xDutyPriceLabel.TabIndex = 14;
            xDutyPriceLabel.Text = "حقوق كاركرد ماهانه:";
            // 
            // xBadWeatherPriceLabel
            // 
            xBadWeatherPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xBadWeatherPriceLabel.Location = new System.Drawing.Point(125, 24);
            xBadWeatherPriceLabel.Name = "xBadWeatherPriceLabel";
            xBadWeatherPriceLabel.Size = new System.Drawing.Size(124, 21);
            xBadWeatherPriceLabel.TabIndex = 16;
            xBadWeatherPriceLabel.Text = "بدي آب و هوا:";
            // 
            // xTransferPriceLabel
            // 
            xTransferPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xTransferPriceLabel.Location = new System.Drawing.Point(131, 57);
            xTransferPriceLabel.Name = "xTransferPriceLabel";
            xTransferPriceLabel.Size = new System.Drawing.Size(118, 21);
            xTransferPriceLabel.TabIndex = 18;
            xTransferPriceLabel.Text = "اياب و ذهاب:";
            // 
            // xAttractionPriceLabel
            // 
            xAttractionPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xAttractionPriceLabel.Location = new System.Drawing.Point(144, 86);
            xAttractionPriceLabel.Name = "xAttractionPriceLabel";
            xAttractionPriceLabel.Size = new System.Drawing.Size(105, 21);
            xAttractionPriceLabel.TabIndex = 20;
            xAttractionPriceLabel.Text = "حق جذب:";
            // 
            // xChildPriceLabel
            // 
            xChildPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xChildPriceLabel.Location = new System.Drawing.Point(149, 115);
            xChildPriceLabel.Name = "xChildPriceLabel";
            xChildPriceLabel.Size = new System.Drawing.Size(100, 21);
            xChildPriceLabel.TabIndex = 22;
            xChildPriceLabel.Text = "حق اولاد:";
            // 
            // xHousingPriceLabel
            // 
            xHousingPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xHousingPriceLabel.Location = new System.Drawing.Point(133, 144);
            xHousingPriceLabel.Name = "xHousingPriceLabel";
            xHousingPriceLabel.Size = new System.Drawing.Size(116, 21);
            xHousingPriceLabel.TabIndex = 24;
            xHousingPriceLabel.Text = "حق مسكن:";
            // 
            // xTravelPriceLabel
            // 
            xTravelPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xTravelPriceLabel.Location = new System.Drawing.Point(126, 173);
            xTravelPriceLabel.Name = "xTravelPriceLabel";
            xTravelPriceLabel.Size = new System.Drawing.Size(123, 21);
            xTravelPriceLabel.TabIndex = 26;
            xTravelPriceLabel.Text = "حق مأموريت:";
            // 
            // xFoodPriceLabel
            // 
            xFoodPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xFoodPriceLabel.Location = new System.Drawing.Point(130, 202);
            xFoodPriceLabel.Name = "xFoodPriceLabel";
            xFoodPriceLabel.Size = new System.Drawing.Size(119, 21);
            xFoodPriceLabel.TabIndex = 28;
            xFoodPriceLabel.Text = "حق خواروبار:";
            // 
            // xFestivalPriceLabel
            // 
            xFestivalPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xFestivalPriceLabel.Location = new System.Drawing.Point(165, 231);
            xFestivalPriceLabel.Name = "xFestivalPriceLabel";
            xFestivalPriceLabel.Size = new System.Drawing.Size(84, 21);
            xFestivalPriceLabel.TabIndex = 30;
            xFestivalPriceLabel.Text = "عيدي:";
            // 
            // xRewardPriceLabel
            // 
            xRewardPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xRewardPriceLabel.Location = new System.Drawing.Point(163, 259);
            xRewardPriceLabel.Name = "xRewardPriceLabel";
            xRewardPriceLabel.Size = new System.Drawing.Size(86, 21);
            xRewardPriceLabel.TabIndex = 32;
            xRewardPriceLabel.Text = "پاداش:";
            // 
            // xExtraPriceLabel
            // 
            xExtraPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xExtraPriceLabel.Location = new System.Drawing.Point(115, 53);
            xExtraPriceLabel.Name = "xExtraPriceLabel";
            xExtraPriceLabel.Size = new System.Drawing.Size(134, 23);
            xExtraPriceLabel.TabIndex = 34;
            xExtraPriceLabel.Text = "اضافه كاري:";
            // 
            // xNightWorkingPriceLabel
            // 
            xNightWorkingPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xNightWorkingPriceLabel.Location = new System.Drawing.Point(115, 82);
            xNightWorkingPriceLabel.Name = "xNightWorkingPriceLabel";
            xNightWorkingPriceLabel.Size = new System.Drawing.Size(134, 23);
            xNightWorkingPriceLabel.TabIndex = 36;
            xNightWorkingPriceLabel.Text = "شب كاري:";
            // 
            // xShiftPriceLabel
            // 
            xShiftPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xShiftPriceLabel.Location = new System.Drawing.Point(115, 111);
            xShiftPriceLabel.Name = "xShiftPriceLabel";
            xShiftPriceLabel.Size = new System.Drawing.Size(134, 23);
            xShiftPriceLabel.TabIndex = 38;
            xShiftPriceLabel.Text = "نوبت كاري:";
            // 
            // xHelpingPriceLabel
            // 
            xHelpingPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xHelpingPriceLabel.Location = new System.Drawing.Point(125, 21);
            xHelpingPriceLabel.Name = "xHelpingPriceLabel";
            xHelpingPriceLabel.Size = new System.Drawing.Size(147, 21);
            xHelpingPriceLabel.TabIndex = 40;
            xHelpingPriceLabel.Text = "مساعده:";
            // 
            // xLoanPriceLabel
            // 
            xLoanPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xLoanPriceLabel.Location = new System.Drawing.Point(125, 46);
            xLoanPriceLabel.Name = "xLoanPriceLabel";
            xLoanPriceLabel.Size = new System.Drawing.Size(147, 21);
            xLoanPriceLabel.TabIndex = 42;
            xLoanPriceLabel.Text = "وام:";
            // 
            // xInsuredPriceLabel
            // 
            xInsuredPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xInsuredPriceLabel.Location = new System.Drawing.Point(125, 78);
            xInsuredPriceLabel.Name = "xInsuredPriceLabel";
            xInsuredPriceLabel.Size = new System.Drawing.Size(147, 21);
            xInsuredPriceLabel.TabIndex = 44;
            xInsuredPriceLabel.Text = "حق بيمه كارگر:";
            // 
            // xLeaderPriceLabel
            // 
            xLeaderPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xLeaderPriceLabel.Location = new System.Drawing.Point(125, 106);
            xLeaderPriceLabel.Name = "xLeaderPriceLabel";
            xLeaderPriceLabel.Size = new System.Drawing.Size(147, 21);
            xLeaderPriceLabel.TabIndex = 46;
            xLeaderPriceLabel.Text = "حق بيمه كارفرما:";
            // 
            // xTaxPriceLabel
            // 
            xTaxPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xTaxPriceLabel.Location = new System.Drawing.Point(125, 135);
            xTaxPriceLabel.Name = "xTaxPriceLabel";
            xTaxPriceLabel.Size = new System.Drawing.Size(147, 21);
            xTaxPriceLabel.TabIndex = 48;
            xTaxPriceLabel.Text = "ماليات حقوق:";
            // 
            // xOtherDecrementPriceLabel
            // 
            xOtherDecrementPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xOtherDecrementPriceLabel.Location = new System.Drawing.Point(125, 164);
            xOtherDecrementPriceLabel.Name = "xOtherDecrementPriceLabel";
            xOtherDecrementPriceLabel.Size = new System.Drawing.Size(147, 21);
            xOtherDecrementPriceLabel.TabIndex = 50;
            xOtherDecrementPriceLabel.Text = "ساير كسورات:";
            // 
            // xSumDutyIncPriceLabel
            // 
            xSumDutyIncPriceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xSumDutyIncPriceLabel.ForeColor = System.Drawing.Color.Green;
            xSumDutyIncPriceLabel.Location = new System.Drawing.Point(114, 432);
            xSumDutyIncPriceLabel.Name = "xSumDutyIncPriceLabel";
            xSumDutyIncPriceLabel.Size = new System.Drawing.Size(151, 21);
            xSumDutyIncPriceLabel.TabIndex = 52;
            xSumDutyIncPriceLabel.Text = "جمع حقوق و مزايا:";
            // 
            // xDutyWithInsuranceLabel
            // 
            xDutyWithInsuranceLabel.AutoSize = true;
            xDutyWithInsuranceLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xDutyWithInsuranceLabel.Location = new System.Drawing.Point(151, 28);
            xDutyWithInsuranceLabel.Name = "xDutyWithInsuranceLabel";
            xDutyWithInsuranceLabel.Size = new System.Drawing.Size(108, 21);
            xDutyWithInsuranceLabel.TabIndex = 54;
            xDutyWithInsuranceLabel.Text = "حقوق مشمول بيمه:";
            // 
            // xDutyWithTaxLabel
            // 
            xDutyWithTaxLabel.AutoSize = true;
            xDutyWithTaxLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xDutyWithTaxLabel.Location = new System.Drawing.Point(140, 57);
            xDutyWithTaxLabel.Name = "xDutyWithTaxLabel";
            xDutyWithTaxLabel.Size = new System.Drawing.Size(118, 21);
            xDutyWithTaxLabel.TabIndex = 56;
            xDutyWithTaxLabel.Text = "حقوق مشمول ماليات:";
            // 
            // xSumDecrementLabel
            // 
            xSumDecrementLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            xSumDecrementLabel.Font = new System.Drawing.Font("B Yekan", 10F);
            xSumDecrementLabel.ForeColor = System.Drawing.Color.Red;
            xSumDecrementLabel.Location = new System.Drawing.Point(125, 210);
            xSumDecrementLabel.Name = "xSumDecrementLabel";
            xSumDecrementLabel.Size = new System.Drawing.Size(147, 21);
            xSumDecrementLabel.TabIndex = 58;
            xSumDecrementLabel.Text = "جمع كسورات:";
            // 
            // xSalaryDutyLabel
            // 
            xSalaryDutyLabel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            xSalaryDutyLabel.AutoSize = true;
            xSalaryDutyLabel.Font = new System.Drawing.Font("B Titr", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            xSalaryDutyLabel.Location = new System.Drawing.Point(198, 342);
            xSalaryDutyLabel.Name = "xSalaryDutyLabel";
            xSalaryDutyLabel.Size = new System.Drawing.Size(87, 29);
            xSalaryDutyLabel.TabIndex = 60;
            xSalaryDutyLabel.Tag = "B";
            xSalaryDutyLabel.Text = "خالص حقوق:";
            // 
            // x_Label
            // 
            x_Label.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            x_Label.Font = new System.Drawing.Font("B Titr", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            x_Label.Location = new System.Drawing.Point(193, 62);
            x_Label.Name = "x_Label";
            x_Label.Size = new System.Drawing.Size(91, 26);
            x_Label.TabIndex = 23;
            x_Label.Tag = "B";
            x_Label.Text = "پرسنل:";
            // 
            // label1
            // 
            label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            label1.Font = new System.Drawing.Font("B Yekan", 10F);
            label1.Location = new System.Drawing.Point(150, 224);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(134, 21);
            label1.TabIndex = 26;
            label1.Text = "شب كاري:";
            // 
            // label2
            // 
            label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            label2.Font = new System.Drawing.Font("B Yekan", 10F);
            label2.Location = new System.Drawing.Point(150, 287);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(134, 21);
            label2.TabIndex = 30;
            label2.Text = "معافيت مالياتي سال:";
            // 
            // label3
            // 
            label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            label3.Font = new System.Drawing.Font("B Yekan", 10F);
            label3.Location = new System.Drawing.Point(150, 255);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(134, 21);
            label3.TabIndex = 32;
            label3.Text = "ساعات مرخصي:";
            // 
            // label6
            // 
            label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            label6.AutoSize = true;
            label6.Font = new System.Drawing.Font("B Titr", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label6.Location = new System.Drawing.Point(649, 8);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(69, 26);
            label6.TabIndex = 8;
            label6.Tag = "B";
            label6.Text = "ماه جاري:";
            // 
            // label5
            // 
            label5.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            label5.Font = new System.Drawing.Font("B Titr", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            label5.Location = new System.Drawing.Point(250, 19);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(34, 26);
            label5.TabIndex = 41;
            label5.Tag = "B";
            label5.Text = "ماه:";
            // 
            // tbAleki
            // 
            this.tbAleki.IsBenefitPrice = false;
            this.tbAleki.IsBuyPrice = false;
            this.tbAleki.Location = new System.Drawing.Point(149, -31);
            this.tbAleki.MaxLength = 23;
            this.tbAleki.Name = "tbAleki";
            this.tbAleki.Price = "0";
            this.tbAleki.Size = new System.Drawing.Size(10, 20);
            this.tbAleki.TabIndex = 1000000011;
            this.tbAleki.Tag = "B";
            this.tbAleki.Text = "0";
            this.tbAleki.Enter += new System.EventHandler(this.tbAleki_Enter);
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.obneniaNavigator1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.panel1, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.panel5, 0, 1);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel1.Size = new System.Drawing.Size(869, 624);
            this.tableLayoutPanel1.TabIndex = 1000000078;
            // 
            // obneniaNavigator1
            // 
            this.obneniaNavigator1.AccessibleRole = System.Windows.Forms.AccessibleRole.None;
            this.obneniaNavigator1.AddNewItem = null;
            this.obneniaNavigator1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right));
            this.obneniaNavigator1.AskBeforeSave = true;
            this.obneniaNavigator1.AutoSaveAndInsertNewRowOnLastRow = false;
            this.obneniaNavigator1.AutoSize = false;
            this.obneniaNavigator1.Bindingsrc = this.tSalaryBindingSource;
            this.obneniaNavigator1.btnInsertIsClickedNow = false;
            this.obneniaNavigator1.BtnPading = 0;
            this.obneniaNavigator1.ButtonsDisplayStyle = Lib.obneniaNavigator.NavigatorDisplayStyle.BtnOnly;
            this.obneniaNavigator1.CanUser = canUser1;
            this.obneniaNavigator1.CountItemFormat = " از ";
            this.obneniaNavigator1.Dock = System.Windows.Forms.DockStyle.None;
            this.obneniaNavigator1.ds = this.dsSalary;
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
            this.obneniaNavigator1.ExportGridView = this.tSalaryDataGridView;
            this.obneniaNavigator1.ExportKindFormat = Lib.obneniaNavigator.ExportKind.OnlyGridViewExport;
            this.obneniaNavigator1.Font = new System.Drawing.Font("Tahoma", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.obneniaNavigator1.GridView = this.tSalaryDataGridView;
            this.obneniaNavigator1.GripMargin = new System.Windows.Forms.Padding(0);
            this.obneniaNavigator1.GripStyle = System.Windows.Forms.ToolStripGripStyle.Hidden;
            this.obneniaNavigator1.LableMessage = "";
            this.obneniaNavigator1.Location = new System.Drawing.Point(3, 5);
            this.obneniaNavigator1.MaintblName = null;
            this.obneniaNavigator1.Margin = new System.Windows.Forms.Padding(3, 5, 3, 5);
            this.obneniaNavigator1.Name = "obneniaNavigator1";
            this.obneniaNavigator1.NotWorkInGrid = false;
            this.obneniaNavigator1.PositionItem = null;
            this.obneniaNavigator1.RecordFarsi = "ركورد";
            this.obneniaNavigator1.RightToLeft = System.Windows.Forms.RightToLeft.No;
            this.obneniaNavigator1.SelectPrintKey = null;
            this.obneniaNavigator1.ShowCount = true;
            this.obneniaNavigator1.ShowDelete = true;
            this.obneniaNavigator1.ShowEdit = true;
            this.obneniaNavigator1.ShowInsert = true;
            this.obneniaNavigator1.ShowIObuttons = Lib.obneniaNavigator.ShowIOKind.Import;
            this.obneniaNavigator1.ShowNavigationButtons = true;
            this.obneniaNavigator1.ShowPrint = true;
            this.obneniaNavigator1.ShowRefresh = true;
            this.obneniaNavigator1.ShowRepeat = true;
            this.obneniaNavigator1.ShowSave = true;
            this.obneniaNavigator1.ShowSearch = true;
            this.obneniaNavigator1.Size = new System.Drawing.Size(863, 25);
            this.obneniaNavigator1.Sort = "";
            this.obneniaNavigator1.State = Lib.obneniaNavigator.NavigatorState.View;
            this.obneniaNavigator1.TabIndex = 1000000010;
            this.obneniaNavigator1.Text = "bindingNavigator1";
            this.obneniaNavigator1.OnSave += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_OnSave);
            this.obneniaNavigator1.BeforeInsert += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_BeforeInsert);
            this.obneniaNavigator1.AfterDelete += new System.EventHandler(this.obneniaNavigator1_AfterDelete);
            this.obneniaNavigator1.AfterEditableChange += new System.EventHandler(this.obneniaNavigator1_AfterEditableChange);
            this.obneniaNavigator1.OnViewReport += new System.ComponentModel.CancelEventHandler(this.obneniaNavigator1_OnViewReport);
            // 
            // tSalaryBindingSource
            // 
            this.tSalaryBindingSource.DataMember = "tSalary";
            this.tSalaryBindingSource.DataSource = this.dsSalary;
            // 
            // dsSalary
            // 
            this.dsSalary.DataSetName = "dsSalary";
            this.dsSalary.SchemaSerializationMode = System.Data.SchemaSerializationMode.IncludeSchema;
            // 
            // tSalaryDataGridView
            // 
            this.tSalaryDataGridView.AllowUserToAddRows = false;
            this.tSalaryDataGridView.AllowUserToDeleteRows = false;
            this.tSalaryDataGridView.AutoGenerateColumns = false;
            this.tSalaryDataGridView.AutoNavigateToNextControlOnLastRow = false;
            this.tSalaryDataGridView.BackgroundColor = System.Drawing.SystemColors.Control;
            this.tSalaryDataGridView.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.tSalaryDataGridView.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.xPersonel_,
            this.xPersonelDataGridViewTextBoxColumn,
            this.xYearDataGridViewTextBoxColumn,
            this.xMonthDataGridViewTextBoxColumn,
            this.xDutyHourCountDataGridViewTextBoxColumn,
            this.xExtraHourCountDataGridViewTextBoxColumn,
            this.xShiftHourCountDataGridViewTextBoxColumn,
            this.xLeaveHourCountDataGridViewTextBoxColumn,
            this.xSumDutyIncPriceDataGridViewTextBoxColumn,
            this.xSumDecrementDataGridViewTextBoxColumn,
            this.xSalaryDutyDataGridViewTextBoxColumn});
            this.tSalaryDataGridView.DataSource = this.tSalaryBindingSource;
            this.tSalaryDataGridView.DeSelectAfterLostFocus = false;
            this.tSalaryDataGridView.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tSalaryDataGridView.EditMode = System.Windows.Forms.DataGridViewEditMode.EditOnEnter;
            this.tSalaryDataGridView.Font = new System.Drawing.Font("B Yekan", 10F);
            this.tSalaryDataGridView.Location = new System.Drawing.Point(0, 0);
            this.tSalaryDataGridView.Name = "tSalaryDataGridView";
            this.tSalaryDataGridView.NextControl = null;
            this.tSalaryDataGridView.PerControl = null;
            this.tSalaryDataGridView.RowHeadersWidth = 40;
            this.tSalaryDataGridView.RowTemplate.Height = 26;
            this.tSalaryDataGridView.Size = new System.Drawing.Size(863, 58);
            this.tSalaryDataGridView.TabIndex = 0;
            // 
            // xPersonel_
            // 
            this.xPersonel_.CellKeyPress = Components.CMP.CellKeyPress.Ignore;
            this.xPersonel_.DataPropertyName = "xPersonel_";
            this.xPersonel_.DataSource = null;
            this.xPersonel_.DisplayMember = null;
            this.xPersonel_.HeaderText = "xPersonel_";
            this.xPersonel_.Name = "xPersonel_";
            this.xPersonel_.ValueMember = null;
            // 
            // xPersonelDataGridViewTextBoxColumn
            // 
            this.xPersonelDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.Ignore;
            this.xPersonelDataGridViewTextBoxColumn.DataPropertyName = "xPersonel_";
            this.xPersonelDataGridViewTextBoxColumn.DataSource = null;
            this.xPersonelDataGridViewTextBoxColumn.DisplayMember = null;
            this.xPersonelDataGridViewTextBoxColumn.HeaderText = "xPersonel_";
            this.xPersonelDataGridViewTextBoxColumn.Name = "xPersonelDataGridViewTextBoxColumn";
            this.xPersonelDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xPersonelDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xPersonelDataGridViewTextBoxColumn.ValueMember = null;
            // 
            // xYearDataGridViewTextBoxColumn
            // 
            this.xYearDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.Ignore;
            this.xYearDataGridViewTextBoxColumn.DataPropertyName = "xYear";
            this.xYearDataGridViewTextBoxColumn.HeaderText = "xYear";
            this.xYearDataGridViewTextBoxColumn.Name = "xYearDataGridViewTextBoxColumn";
            this.xYearDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xYearDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xMonthDataGridViewTextBoxColumn
            // 
            this.xMonthDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.Ignore;
            this.xMonthDataGridViewTextBoxColumn.DataPropertyName = "xMonth";
            this.xMonthDataGridViewTextBoxColumn.HeaderText = "xMonth";
            this.xMonthDataGridViewTextBoxColumn.Name = "xMonthDataGridViewTextBoxColumn";
            this.xMonthDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xMonthDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xDutyHourCountDataGridViewTextBoxColumn
            // 
            this.xDutyHourCountDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.Ignore;
            this.xDutyHourCountDataGridViewTextBoxColumn.DataPropertyName = "xDutyHourCount";
            this.xDutyHourCountDataGridViewTextBoxColumn.HeaderText = "xDutyHourCount";
            this.xDutyHourCountDataGridViewTextBoxColumn.Name = "xDutyHourCountDataGridViewTextBoxColumn";
            this.xDutyHourCountDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xDutyHourCountDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xExtraHourCountDataGridViewTextBoxColumn
            // 
            this.xExtraHourCountDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.Ignore;
            this.xExtraHourCountDataGridViewTextBoxColumn.DataPropertyName = "xExtraHourCount";
            this.xExtraHourCountDataGridViewTextBoxColumn.HeaderText = "xExtraHourCount";
            this.xExtraHourCountDataGridViewTextBoxColumn.Name = "xExtraHourCountDataGridViewTextBoxColumn";
            this.xExtraHourCountDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xExtraHourCountDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xShiftHourCountDataGridViewTextBoxColumn
            // 
            this.xShiftHourCountDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.Ignore;
            this.xShiftHourCountDataGridViewTextBoxColumn.DataPropertyName = "xShiftHourCount";
            this.xShiftHourCountDataGridViewTextBoxColumn.HeaderText = "xShiftHourCount";
            this.xShiftHourCountDataGridViewTextBoxColumn.Name = "xShiftHourCountDataGridViewTextBoxColumn";
            this.xShiftHourCountDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xShiftHourCountDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xLeaveHourCountDataGridViewTextBoxColumn
            // 
            this.xLeaveHourCountDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.Ignore;
            this.xLeaveHourCountDataGridViewTextBoxColumn.DataPropertyName = "xLeaveHourCount";
            this.xLeaveHourCountDataGridViewTextBoxColumn.HeaderText = "xLeaveHourCount";
            this.xLeaveHourCountDataGridViewTextBoxColumn.Name = "xLeaveHourCountDataGridViewTextBoxColumn";
            this.xLeaveHourCountDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xLeaveHourCountDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            // 
            // xSumDutyIncPriceDataGridViewTextBoxColumn
            // 
            this.xSumDutyIncPriceDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.Ignore;
            this.xSumDutyIncPriceDataGridViewTextBoxColumn.DataPropertyName = "xSumDutyIncPrice";
            this.xSumDutyIncPriceDataGridViewTextBoxColumn.HeaderText = "xSumDutyIncPrice";
            this.xSumDutyIncPriceDataGridViewTextBoxColumn.Name = "xSumDutyIncPriceDataGridViewTextBoxColumn";
            this.xSumDutyIncPriceDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xSumDutyIncPriceDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xSumDutyIncPriceDataGridViewTextBoxColumn.UseStarCaracter = false;
            // 
            // xSumDecrementDataGridViewTextBoxColumn
            // 
            this.xSumDecrementDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.Ignore;
            this.xSumDecrementDataGridViewTextBoxColumn.DataPropertyName = "xSumDecrement";
            this.xSumDecrementDataGridViewTextBoxColumn.HeaderText = "xSumDecrement";
            this.xSumDecrementDataGridViewTextBoxColumn.Name = "xSumDecrementDataGridViewTextBoxColumn";
            this.xSumDecrementDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xSumDecrementDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xSumDecrementDataGridViewTextBoxColumn.UseStarCaracter = false;
            // 
            // xSalaryDutyDataGridViewTextBoxColumn
            // 
            this.xSalaryDutyDataGridViewTextBoxColumn.CellKeyPress = Components.CMP.CellKeyPress.Ignore;
            this.xSalaryDutyDataGridViewTextBoxColumn.DataPropertyName = "xSalaryDuty";
            this.xSalaryDutyDataGridViewTextBoxColumn.HeaderText = "xSalaryDuty";
            this.xSalaryDutyDataGridViewTextBoxColumn.Name = "xSalaryDutyDataGridViewTextBoxColumn";
            this.xSalaryDutyDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xSalaryDutyDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xSalaryDutyDataGridViewTextBoxColumn.UseStarCaracter = false;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.AutoSize = true;
            this.tableLayoutPanel2.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableLayoutPanel2.ColumnCount = 3;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 295F)); // panel2's width: Mono sizes the scrolling panel to nothing
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.panel4, 2, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.panel2, 0, 0);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Font = new System.Drawing.Font("B Yekan", 10F);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 152);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(863, 469);
            this.tableLayoutPanel2.TabIndex = 1000000079;
            // 
            // panel4
            // 
            this.panel4.AutoSize = true;
            this.panel4.Controls.Add(this.groupBox2);
            this.panel4.Controls.Add(this.xSalaryDutyTextBox);
            this.panel4.Controls.Add(xSalaryDutyLabel);
            this.panel4.Controls.Add(this.xSumDecrementTextBox);
            this.panel4.Controls.Add(xSumDecrementLabel);
            this.panel4.Controls.Add(this.groupBox1);
            this.panel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel4.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel4.Location = new System.Drawing.Point(3, 3);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(288, 463);
            this.panel4.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.xDutyWithTaxTextBox);
            this.groupBox2.Controls.Add(xDutyWithTaxLabel);
            this.groupBox2.Controls.Add(this.xDutyWithInsuranceTextBox);
            this.groupBox2.Controls.Add(xDutyWithInsuranceLabel);
            this.groupBox2.Location = new System.Drawing.Point(3, 232);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(283, 91);
            this.groupBox2.TabIndex = 63;
            this.groupBox2.TabStop = false;
            // 
            // xDutyWithTaxTextBox
            // 
            this.xDutyWithTaxTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xDutyWithTax", true));
            this.xDutyWithTaxTextBox.IsBenefitPrice = false;
            this.xDutyWithTaxTextBox.IsBuyPrice = false;
            this.xDutyWithTaxTextBox.Location = new System.Drawing.Point(6, 54);
            this.xDutyWithTaxTextBox.MaxLength = 23;
            this.xDutyWithTaxTextBox.Name = "xDutyWithTaxTextBox";
            this.xDutyWithTaxTextBox.Price = "0";
            this.xDutyWithTaxTextBox.ReadOnly = true;
            this.xDutyWithTaxTextBox.Size = new System.Drawing.Size(100, 28);
            this.xDutyWithTaxTextBox.TabIndex = 57;
            this.xDutyWithTaxTextBox.Tag = "B";
            this.xDutyWithTaxTextBox.Text = "0";
            // 
            // xDutyWithInsuranceTextBox
            // 
            this.xDutyWithInsuranceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xDutyWithInsurance", true));
            this.xDutyWithInsuranceTextBox.IsBenefitPrice = false;
            this.xDutyWithInsuranceTextBox.IsBuyPrice = false;
            this.xDutyWithInsuranceTextBox.Location = new System.Drawing.Point(6, 25);
            this.xDutyWithInsuranceTextBox.MaxLength = 23;
            this.xDutyWithInsuranceTextBox.Name = "xDutyWithInsuranceTextBox";
            this.xDutyWithInsuranceTextBox.Price = "0";
            this.xDutyWithInsuranceTextBox.ReadOnly = true;
            this.xDutyWithInsuranceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xDutyWithInsuranceTextBox.TabIndex = 55;
            this.xDutyWithInsuranceTextBox.Tag = "B";
            this.xDutyWithInsuranceTextBox.Text = "0";
            // 
            // xSalaryDutyTextBox
            // 
            this.xSalaryDutyTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xSalaryDutyTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xSalaryDuty", true));
            this.xSalaryDutyTextBox.IsBenefitPrice = false;
            this.xSalaryDutyTextBox.IsBuyPrice = false;
            this.xSalaryDutyTextBox.Location = new System.Drawing.Point(9, 343);
            this.xSalaryDutyTextBox.MaxLength = 23;
            this.xSalaryDutyTextBox.Name = "xSalaryDutyTextBox";
            this.xSalaryDutyTextBox.Price = "0";
            this.xSalaryDutyTextBox.ReadOnly = true;
            this.xSalaryDutyTextBox.Size = new System.Drawing.Size(100, 28);
            this.xSalaryDutyTextBox.TabIndex = 61;
            this.xSalaryDutyTextBox.Tag = "B";
            this.xSalaryDutyTextBox.Text = "0";
            // 
            // xSumDecrementTextBox
            // 
            this.xSumDecrementTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xSumDecrementTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xSumDecrement", true));
            this.xSumDecrementTextBox.IsBenefitPrice = false;
            this.xSumDecrementTextBox.IsBuyPrice = false;
            this.xSumDecrementTextBox.Location = new System.Drawing.Point(9, 207);
            this.xSumDecrementTextBox.MaxLength = 23;
            this.xSumDecrementTextBox.Name = "xSumDecrementTextBox";
            this.xSumDecrementTextBox.Price = "0";
            this.xSumDecrementTextBox.ReadOnly = true;
            this.xSumDecrementTextBox.Size = new System.Drawing.Size(100, 28);
            this.xSumDecrementTextBox.TabIndex = 59;
            this.xSumDecrementTextBox.Tag = "B";
            this.xSumDecrementTextBox.Text = "0";
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.xOtherDecrementPriceTextBox);
            this.groupBox1.Controls.Add(this.xTaxPriceTextBox);
            this.groupBox1.Controls.Add(this.xLeaderPriceTextBox);
            this.groupBox1.Controls.Add(this.xHelpingPriceTextBox);
            this.groupBox1.Controls.Add(this.xInsuredPriceTextBox);
            this.groupBox1.Controls.Add(this.xLoanPriceTextBox);
            this.groupBox1.Controls.Add(xOtherDecrementPriceLabel);
            this.groupBox1.Controls.Add(xInsuredPriceLabel);
            this.groupBox1.Controls.Add(xLeaderPriceLabel);
            this.groupBox1.Controls.Add(xHelpingPriceLabel);
            this.groupBox1.Controls.Add(xTaxPriceLabel);
            this.groupBox1.Controls.Add(xLoanPriceLabel);
            this.groupBox1.ForeColor = System.Drawing.Color.Red;
            this.groupBox1.Location = new System.Drawing.Point(3, 7);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(284, 194);
            this.groupBox1.TabIndex = 62;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "كسورات";
            // 
            // xOtherDecrementPriceTextBox
            // 
            this.xOtherDecrementPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xOtherDecrementPrice", true));
            this.xOtherDecrementPriceTextBox.IsBenefitPrice = false;
            this.xOtherDecrementPriceTextBox.IsBuyPrice = false;
            this.xOtherDecrementPriceTextBox.Location = new System.Drawing.Point(6, 161);
            this.xOtherDecrementPriceTextBox.MaxLength = 23;
            this.xOtherDecrementPriceTextBox.Name = "xOtherDecrementPriceTextBox";
            this.xOtherDecrementPriceTextBox.Price = "0";
            this.xOtherDecrementPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xOtherDecrementPriceTextBox.TabIndex = 51;
            this.xOtherDecrementPriceTextBox.Tag = "B";
            this.xOtherDecrementPriceTextBox.Text = "0";
            // 
            // xTaxPriceTextBox
            // 
            this.xTaxPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xTaxPrice", true));
            this.xTaxPriceTextBox.IsBenefitPrice = false;
            this.xTaxPriceTextBox.IsBuyPrice = false;
            this.xTaxPriceTextBox.Location = new System.Drawing.Point(6, 132);
            this.xTaxPriceTextBox.MaxLength = 23;
            this.xTaxPriceTextBox.Name = "xTaxPriceTextBox";
            this.xTaxPriceTextBox.Price = "0";
            this.xTaxPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xTaxPriceTextBox.TabIndex = 49;
            this.xTaxPriceTextBox.Tag = "B";
            this.xTaxPriceTextBox.Text = "0";
            // 
            // xLeaderPriceTextBox
            // 
            this.xLeaderPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xLeaderPrice", true));
            this.xLeaderPriceTextBox.IsBenefitPrice = false;
            this.xLeaderPriceTextBox.IsBuyPrice = false;
            this.xLeaderPriceTextBox.Location = new System.Drawing.Point(6, 103);
            this.xLeaderPriceTextBox.MaxLength = 23;
            this.xLeaderPriceTextBox.Name = "xLeaderPriceTextBox";
            this.xLeaderPriceTextBox.Price = "0";
            this.xLeaderPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xLeaderPriceTextBox.TabIndex = 47;
            this.xLeaderPriceTextBox.Tag = "B";
            this.xLeaderPriceTextBox.Text = "0";
            // 
            // xHelpingPriceTextBox
            // 
            this.xHelpingPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xHelpingPrice", true));
            this.xHelpingPriceTextBox.IsBenefitPrice = false;
            this.xHelpingPriceTextBox.IsBuyPrice = false;
            this.xHelpingPriceTextBox.Location = new System.Drawing.Point(6, 14);
            this.xHelpingPriceTextBox.MaxLength = 23;
            this.xHelpingPriceTextBox.Name = "xHelpingPriceTextBox";
            this.xHelpingPriceTextBox.Price = "0";
            this.xHelpingPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xHelpingPriceTextBox.TabIndex = 41;
            this.xHelpingPriceTextBox.Tag = "B";
            this.xHelpingPriceTextBox.Text = "0";
            // 
            // xInsuredPriceTextBox
            // 
            this.xInsuredPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xInsuredPrice", true));
            this.xInsuredPriceTextBox.IsBenefitPrice = false;
            this.xInsuredPriceTextBox.IsBuyPrice = false;
            this.xInsuredPriceTextBox.Location = new System.Drawing.Point(6, 74);
            this.xInsuredPriceTextBox.MaxLength = 23;
            this.xInsuredPriceTextBox.Name = "xInsuredPriceTextBox";
            this.xInsuredPriceTextBox.Price = "0";
            this.xInsuredPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xInsuredPriceTextBox.TabIndex = 45;
            this.xInsuredPriceTextBox.Tag = "B";
            this.xInsuredPriceTextBox.Text = "0";
            // 
            // xLoanPriceTextBox
            // 
            this.xLoanPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xLoanPrice", true));
            this.xLoanPriceTextBox.IsBenefitPrice = false;
            this.xLoanPriceTextBox.IsBuyPrice = false;
            this.xLoanPriceTextBox.Location = new System.Drawing.Point(6, 43);
            this.xLoanPriceTextBox.MaxLength = 23;
            this.xLoanPriceTextBox.Name = "xLoanPriceTextBox";
            this.xLoanPriceTextBox.Price = "0";
            this.xLoanPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xLoanPriceTextBox.TabIndex = 43;
            this.xLoanPriceTextBox.Tag = "B";
            this.xLoanPriceTextBox.Text = "0";
            // 
            // panel3
            // 
            this.panel3.AutoSize = true;
            this.panel3.Controls.Add(this.groupBox3);
            this.panel3.Controls.Add(this.groupBox4);
            this.panel3.Controls.Add(xSumDutyIncPriceLabel);
            this.panel3.Controls.Add(this.xSumDutyIncPriceTextBox);
            this.panel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel3.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel3.Location = new System.Drawing.Point(297, 3);
            this.panel3.Name = "panel3";
            this.panel3.Size = new System.Drawing.Size(268, 463);
            this.panel3.TabIndex = 1;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.xShiftPriceTextBox);
            this.groupBox3.Controls.Add(xExtraPriceLabel);
            this.groupBox3.Controls.Add(xShiftPriceLabel);
            this.groupBox3.Controls.Add(this.xNightWorkingPriceTextBox);
            this.groupBox3.Controls.Add(this.xDutyPriceTextBox);
            this.groupBox3.Controls.Add(xNightWorkingPriceLabel);
            this.groupBox3.Controls.Add(this.xExtraPriceTextBox);
            this.groupBox3.Controls.Add(xDutyPriceLabel);
            this.groupBox3.ForeColor = System.Drawing.Color.Green;
            this.groupBox3.Location = new System.Drawing.Point(5, 1);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(255, 137);
            this.groupBox3.TabIndex = 54;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "حقوق كاركرد";
            // 
            // xShiftPriceTextBox
            // 
            this.xShiftPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xShiftPrice", true));
            this.xShiftPriceTextBox.IsBenefitPrice = false;
            this.xShiftPriceTextBox.IsBuyPrice = false;
            this.xShiftPriceTextBox.Location = new System.Drawing.Point(9, 110);
            this.xShiftPriceTextBox.MaxLength = 23;
            this.xShiftPriceTextBox.Name = "xShiftPriceTextBox";
            this.xShiftPriceTextBox.Price = "0";
            this.xShiftPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xShiftPriceTextBox.TabIndex = 39;
            this.xShiftPriceTextBox.Tag = "B";
            this.xShiftPriceTextBox.Text = "0";
            // 
            // xNightWorkingPriceTextBox
            // 
            this.xNightWorkingPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xNightWorkingPrice", true));
            this.xNightWorkingPriceTextBox.IsBenefitPrice = false;
            this.xNightWorkingPriceTextBox.IsBuyPrice = false;
            this.xNightWorkingPriceTextBox.Location = new System.Drawing.Point(9, 81);
            this.xNightWorkingPriceTextBox.MaxLength = 23;
            this.xNightWorkingPriceTextBox.Name = "xNightWorkingPriceTextBox";
            this.xNightWorkingPriceTextBox.Price = "0";
            this.xNightWorkingPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xNightWorkingPriceTextBox.TabIndex = 37;
            this.xNightWorkingPriceTextBox.Tag = "B";
            this.xNightWorkingPriceTextBox.Text = "0";
            // 
            // xDutyPriceTextBox
            // 
            this.xDutyPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xDutyPrice", true));
            this.xDutyPriceTextBox.IsBenefitPrice = false;
            this.xDutyPriceTextBox.IsBuyPrice = false;
            this.xDutyPriceTextBox.Location = new System.Drawing.Point(9, 22);
            this.xDutyPriceTextBox.MaxLength = 23;
            this.xDutyPriceTextBox.Name = "xDutyPriceTextBox";
            this.xDutyPriceTextBox.Price = "0";
            this.xDutyPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xDutyPriceTextBox.TabIndex = 15;
            this.xDutyPriceTextBox.Tag = "B";
            this.xDutyPriceTextBox.Text = "0";
            // 
            // xExtraPriceTextBox
            // 
            this.xExtraPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xExtraPrice", true));
            this.xExtraPriceTextBox.IsBenefitPrice = false;
            this.xExtraPriceTextBox.IsBuyPrice = false;
            this.xExtraPriceTextBox.Location = new System.Drawing.Point(9, 52);
            this.xExtraPriceTextBox.MaxLength = 23;
            this.xExtraPriceTextBox.Name = "xExtraPriceTextBox";
            this.xExtraPriceTextBox.Price = "0";
            this.xExtraPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xExtraPriceTextBox.TabIndex = 35;
            this.xExtraPriceTextBox.Tag = "B";
            this.xExtraPriceTextBox.Text = "0";
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(xBadWeatherPriceLabel);
            this.groupBox4.Controls.Add(this.xFoodPriceTextBox);
            this.groupBox4.Controls.Add(this.xAttractionPriceTextBox);
            this.groupBox4.Controls.Add(xFoodPriceLabel);
            this.groupBox4.Controls.Add(this.xTransferPriceTextBox);
            this.groupBox4.Controls.Add(this.xTravelPriceTextBox);
            this.groupBox4.Controls.Add(this.xBadWeatherPriceTextBox);
            this.groupBox4.Controls.Add(xTravelPriceLabel);
            this.groupBox4.Controls.Add(this.xHousingPriceTextBox);
            this.groupBox4.Controls.Add(this.xRewardPriceTextBox);
            this.groupBox4.Controls.Add(xHousingPriceLabel);
            this.groupBox4.Controls.Add(xRewardPriceLabel);
            this.groupBox4.Controls.Add(this.xFestivalPriceTextBox);
            this.groupBox4.Controls.Add(xFestivalPriceLabel);
            this.groupBox4.Controls.Add(this.xChildPriceTextBox);
            this.groupBox4.Controls.Add(xTransferPriceLabel);
            this.groupBox4.Controls.Add(xChildPriceLabel);
            this.groupBox4.Controls.Add(xAttractionPriceLabel);
            this.groupBox4.ForeColor = System.Drawing.Color.Green;
            this.groupBox4.Location = new System.Drawing.Point(5, 140);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(255, 286);
            this.groupBox4.TabIndex = 55;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "مزايا";
            // 
            // xFoodPriceTextBox
            // 
            this.xFoodPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xFoodPrice", true));
            this.xFoodPriceTextBox.IsBenefitPrice = false;
            this.xFoodPriceTextBox.IsBuyPrice = false;
            this.xFoodPriceTextBox.Location = new System.Drawing.Point(6, 199);
            this.xFoodPriceTextBox.MaxLength = 23;
            this.xFoodPriceTextBox.Name = "xFoodPriceTextBox";
            this.xFoodPriceTextBox.Price = "0";
            this.xFoodPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xFoodPriceTextBox.TabIndex = 29;
            this.xFoodPriceTextBox.Tag = "B";
            this.xFoodPriceTextBox.Text = "0";
            // 
            // xAttractionPriceTextBox
            // 
            this.xAttractionPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xAttractionPrice", true));
            this.xAttractionPriceTextBox.IsBenefitPrice = false;
            this.xAttractionPriceTextBox.IsBuyPrice = false;
            this.xAttractionPriceTextBox.Location = new System.Drawing.Point(8, 73);
            this.xAttractionPriceTextBox.MaxLength = 23;
            this.xAttractionPriceTextBox.Name = "xAttractionPriceTextBox";
            this.xAttractionPriceTextBox.Price = "0";
            this.xAttractionPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xAttractionPriceTextBox.TabIndex = 21;
            this.xAttractionPriceTextBox.Tag = "B";
            this.xAttractionPriceTextBox.Text = "0";
            // 
            // xTransferPriceTextBox
            // 
            this.xTransferPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xTransferPrice", true));
            this.xTransferPriceTextBox.IsBenefitPrice = false;
            this.xTransferPriceTextBox.IsBuyPrice = false;
            this.xTransferPriceTextBox.Location = new System.Drawing.Point(8, 44);
            this.xTransferPriceTextBox.MaxLength = 23;
            this.xTransferPriceTextBox.Name = "xTransferPriceTextBox";
            this.xTransferPriceTextBox.Price = "0";
            this.xTransferPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xTransferPriceTextBox.TabIndex = 19;
            this.xTransferPriceTextBox.Tag = "B";
            this.xTransferPriceTextBox.Text = "0";
            // 
            // xTravelPriceTextBox
            // 
            this.xTravelPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xTravelPrice", true));
            this.xTravelPriceTextBox.IsBenefitPrice = false;
            this.xTravelPriceTextBox.IsBuyPrice = false;
            this.xTravelPriceTextBox.Location = new System.Drawing.Point(6, 170);
            this.xTravelPriceTextBox.MaxLength = 23;
            this.xTravelPriceTextBox.Name = "xTravelPriceTextBox";
            this.xTravelPriceTextBox.Price = "0";
            this.xTravelPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xTravelPriceTextBox.TabIndex = 27;
            this.xTravelPriceTextBox.Tag = "B";
            this.xTravelPriceTextBox.Text = "0";
            // 
            // xBadWeatherPriceTextBox
            // 
            this.xBadWeatherPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xBadWeatherPrice", true));
            this.xBadWeatherPriceTextBox.IsBenefitPrice = false;
            this.xBadWeatherPriceTextBox.IsBuyPrice = false;
            this.xBadWeatherPriceTextBox.Location = new System.Drawing.Point(8, 15);
            this.xBadWeatherPriceTextBox.MaxLength = 23;
            this.xBadWeatherPriceTextBox.Name = "xBadWeatherPriceTextBox";
            this.xBadWeatherPriceTextBox.Price = "0";
            this.xBadWeatherPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xBadWeatherPriceTextBox.TabIndex = 17;
            this.xBadWeatherPriceTextBox.Tag = "B";
            this.xBadWeatherPriceTextBox.Text = "0";
            // 
            // xHousingPriceTextBox
            // 
            this.xHousingPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xHousingPrice", true));
            this.xHousingPriceTextBox.IsBenefitPrice = false;
            this.xHousingPriceTextBox.IsBuyPrice = false;
            this.xHousingPriceTextBox.Location = new System.Drawing.Point(6, 141);
            this.xHousingPriceTextBox.MaxLength = 23;
            this.xHousingPriceTextBox.Name = "xHousingPriceTextBox";
            this.xHousingPriceTextBox.Price = "0";
            this.xHousingPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xHousingPriceTextBox.TabIndex = 25;
            this.xHousingPriceTextBox.Tag = "B";
            this.xHousingPriceTextBox.Text = "0";
            // 
            // xRewardPriceTextBox
            // 
            this.xRewardPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xRewardPrice", true));
            this.xRewardPriceTextBox.IsBenefitPrice = false;
            this.xRewardPriceTextBox.IsBuyPrice = false;
            this.xRewardPriceTextBox.Location = new System.Drawing.Point(6, 257);
            this.xRewardPriceTextBox.MaxLength = 23;
            this.xRewardPriceTextBox.Name = "xRewardPriceTextBox";
            this.xRewardPriceTextBox.Price = "0";
            this.xRewardPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xRewardPriceTextBox.TabIndex = 33;
            this.xRewardPriceTextBox.Tag = "B";
            this.xRewardPriceTextBox.Text = "0";
            // 
            // xFestivalPriceTextBox
            // 
            this.xFestivalPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xFestivalPrice", true));
            this.xFestivalPriceTextBox.IsBenefitPrice = false;
            this.xFestivalPriceTextBox.IsBuyPrice = false;
            this.xFestivalPriceTextBox.Location = new System.Drawing.Point(6, 228);
            this.xFestivalPriceTextBox.MaxLength = 23;
            this.xFestivalPriceTextBox.Name = "xFestivalPriceTextBox";
            this.xFestivalPriceTextBox.Price = "0";
            this.xFestivalPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xFestivalPriceTextBox.TabIndex = 31;
            this.xFestivalPriceTextBox.Tag = "B";
            this.xFestivalPriceTextBox.Text = "0";
            // 
            // xChildPriceTextBox
            // 
            this.xChildPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xChildPrice", true));
            this.xChildPriceTextBox.IsBenefitPrice = false;
            this.xChildPriceTextBox.IsBuyPrice = false;
            this.xChildPriceTextBox.Location = new System.Drawing.Point(6, 112);
            this.xChildPriceTextBox.MaxLength = 23;
            this.xChildPriceTextBox.Name = "xChildPriceTextBox";
            this.xChildPriceTextBox.Price = "0";
            this.xChildPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xChildPriceTextBox.TabIndex = 23;
            this.xChildPriceTextBox.Tag = "B";
            this.xChildPriceTextBox.Text = "0";
            // 
            // xSumDutyIncPriceTextBox
            // 
            this.xSumDutyIncPriceTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xSumDutyIncPrice", true));
            this.xSumDutyIncPriceTextBox.IsBenefitPrice = false;
            this.xSumDutyIncPriceTextBox.IsBuyPrice = false;
            this.xSumDutyIncPriceTextBox.Location = new System.Drawing.Point(10, 432);
            this.xSumDutyIncPriceTextBox.MaxLength = 23;
            this.xSumDutyIncPriceTextBox.Name = "xSumDutyIncPriceTextBox";
            this.xSumDutyIncPriceTextBox.Price = "0";
            this.xSumDutyIncPriceTextBox.ReadOnly = true;
            this.xSumDutyIncPriceTextBox.Size = new System.Drawing.Size(100, 28);
            this.xSumDutyIncPriceTextBox.TabIndex = 53;
            this.xSumDutyIncPriceTextBox.Tag = "B";
            this.xSumDutyIncPriceTextBox.Text = "0";
            // 
            // panel2
            // 
            this.panel2.AutoScroll = true;
            this.panel2.AutoSize = true;
            this.panel2.Controls.Add(this.cmxPersonel);
            this.panel2.Controls.Add(label5);
            this.panel2.Controls.Add(this.xMonthTextBox);
            this.panel2.Controls.Add(this.lbu3);
            this.panel2.Controls.Add(this.lbu2);
            this.panel2.Controls.Add(this.xYearTextBox);
            this.panel2.Controls.Add(this.lbu1);
            this.panel2.Controls.Add(label3);
            this.panel2.Controls.Add(this.tbLeaveHourCount);
            this.panel2.Controls.Add(label2);
            this.panel2.Controls.Add(this.tbFreedomTax);
            this.panel2.Controls.Add(label1);
            this.panel2.Controls.Add(this.tbNightingHourCount);
            this.panel2.Controls.Add(x_Label);
            this.panel2.Controls.Add(xDutyHourCountLabel);
            this.panel2.Controls.Add(this.xDutyHourCountTextBox);
            this.panel2.Controls.Add(xExtraHourCountLabel);
            this.panel2.Controls.Add(this.xExtraHourCountTextBox);
            this.panel2.Controls.Add(xShiftHourCountLabel);
            this.panel2.Controls.Add(this.xShiftHourCountTextBox);
            this.panel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel2.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel2.Location = new System.Drawing.Point(571, 3);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(289, 463);
            this.panel2.TabIndex = 0;
            // 
            // xMonthTextBox
            // 
            this.xMonthTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xMonthTextBox.AutoDropDown = false;
            this.xMonthTextBox.BackColor = System.Drawing.SystemColors.Control;
            this.xMonthTextBox.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.tSalaryBindingSource, "xMonth", true));
            this.xMonthTextBox.DataSource = this.bsMonth;
            this.xMonthTextBox.DisplayMember = "xTitle";
            this.xMonthTextBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.xMonthTextBox.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.xMonthTextBox.ForeColor = System.Drawing.SystemColors.InfoText;
            this.xMonthTextBox.IntegralHeight = false;
            this.xMonthTextBox.Location = new System.Drawing.Point(135, 21);
            this.xMonthTextBox.MaxLength = 23;
            this.xMonthTextBox.Name = "xMonthTextBox";
            this.xMonthTextBox.ReadOnly = true;
            this.xMonthTextBox.Size = new System.Drawing.Size(96, 28);
            this.xMonthTextBox.TabIndex = 40;
            this.xMonthTextBox.ValueMember = "xIntValue";
            this.xMonthTextBox.WithEmptyRow = false;
            // 
            // bsMonth
            // 
            this.bsMonth.DataMember = "_SearchTitle_Select";
            this.bsMonth.DataSource = this.dsSalary;
            // 
            // lbu3
            // 
            this.lbu3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbu3.AutoSize = true;
            this.lbu3.Font = new System.Drawing.Font("B Yekan", 10F);
            this.lbu3.Location = new System.Drawing.Point(9, 227);
            this.lbu3.Name = "lbu3";
            this.lbu3.Size = new System.Drawing.Size(41, 21);
            this.lbu3.TabIndex = 36;
            this.lbu3.Text = "ساعت";
            // 
            // lbu2
            // 
            this.lbu2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbu2.AutoSize = true;
            this.lbu2.Font = new System.Drawing.Font("B Yekan", 10F);
            this.lbu2.Location = new System.Drawing.Point(9, 198);
            this.lbu2.Name = "lbu2";
            this.lbu2.Size = new System.Drawing.Size(41, 21);
            this.lbu2.TabIndex = 35;
            this.lbu2.Text = "ساعت";
            // 
            // xYearTextBox
            // 
            this.xYearTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xYearTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Text", this.tSalaryBindingSource, "xYear", true));
            this.xYearTextBox.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.xYearTextBox.Location = new System.Drawing.Point(67, 22);
            this.xYearTextBox.MaxLength = 23;
            this.xYearTextBox.Name = "xYearTextBox";
            this.xYearTextBox.ReadOnly = true;
            this.xYearTextBox.Size = new System.Drawing.Size(67, 28);
            this.xYearTextBox.TabIndex = 3;
            this.xYearTextBox.Text = "0";
            // 
            // lbu1
            // 
            this.lbu1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lbu1.AutoSize = true;
            this.lbu1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.lbu1.Location = new System.Drawing.Point(9, 140);
            this.lbu1.Name = "lbu1";
            this.lbu1.Size = new System.Drawing.Size(41, 21);
            this.lbu1.TabIndex = 33;
            this.lbu1.Text = "ساعت";
            // 
            // tbLeaveHourCount
            // 
            this.tbLeaveHourCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbLeaveHourCount.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xLeaveHourCount", true));
            this.tbLeaveHourCount.IsBenefitPrice = false;
            this.tbLeaveHourCount.IsBuyPrice = false;
            this.tbLeaveHourCount.Location = new System.Drawing.Point(59, 255);
            this.tbLeaveHourCount.MaxLength = 23;
            this.tbLeaveHourCount.Name = "tbLeaveHourCount";
            this.tbLeaveHourCount.Price = "0";
            this.tbLeaveHourCount.Size = new System.Drawing.Size(87, 28);
            this.tbLeaveHourCount.TabIndex = 31;
            this.tbLeaveHourCount.Tag = "B";
            this.tbLeaveHourCount.Text = "0";
            // 
            // tbFreedomTax
            // 
            this.tbFreedomTax.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbFreedomTax.IsBenefitPrice = false;
            this.tbFreedomTax.IsBuyPrice = false;
            this.tbFreedomTax.Location = new System.Drawing.Point(9, 285);
            this.tbFreedomTax.MaxLength = 23;
            this.tbFreedomTax.Name = "tbFreedomTax";
            this.tbFreedomTax.Price = "0";
            this.tbFreedomTax.ReadOnly = true;
            this.tbFreedomTax.Size = new System.Drawing.Size(137, 28);
            this.tbFreedomTax.TabIndex = 29;
            this.tbFreedomTax.Tag = "B";
            this.tbFreedomTax.Text = "0";
            // 
            // tbNightingHourCount
            // 
            this.tbNightingHourCount.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbNightingHourCount.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xNightingHourCount", true));
            this.tbNightingHourCount.IsBenefitPrice = false;
            this.tbNightingHourCount.IsBuyPrice = false;
            this.tbNightingHourCount.Location = new System.Drawing.Point(59, 224);
            this.tbNightingHourCount.MaxLength = 23;
            this.tbNightingHourCount.Name = "tbNightingHourCount";
            this.tbNightingHourCount.Price = "0";
            this.tbNightingHourCount.Size = new System.Drawing.Size(87, 28);
            this.tbNightingHourCount.TabIndex = 27;
            this.tbNightingHourCount.Tag = "B";
            this.tbNightingHourCount.Text = "0";
            // 
            // bsPersonel
            // 
            this.bsPersonel.DataMember = "spPersonel_Combo";
            this.bsPersonel.DataSource = this.dsSalary;
            // 
            // xDutyHourCountTextBox
            // 
            this.xDutyHourCountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xDutyHourCountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xDutyHourCount", true));
            this.xDutyHourCountTextBox.IsBenefitPrice = false;
            this.xDutyHourCountTextBox.IsBuyPrice = false;
            this.xDutyHourCountTextBox.Location = new System.Drawing.Point(59, 137);
            this.xDutyHourCountTextBox.MaxLength = 23;
            this.xDutyHourCountTextBox.Name = "xDutyHourCountTextBox";
            this.xDutyHourCountTextBox.Price = "0";
            this.xDutyHourCountTextBox.Size = new System.Drawing.Size(87, 28);
            this.xDutyHourCountTextBox.TabIndex = 9;
            this.xDutyHourCountTextBox.Tag = "B";
            this.xDutyHourCountTextBox.Text = "0";
            // 
            // xExtraHourCountTextBox
            // 
            this.xExtraHourCountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xExtraHourCountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xExtraHourCount", true));
            this.xExtraHourCountTextBox.IsBenefitPrice = false;
            this.xExtraHourCountTextBox.IsBuyPrice = false;
            this.xExtraHourCountTextBox.Location = new System.Drawing.Point(59, 166);
            this.xExtraHourCountTextBox.MaxLength = 23;
            this.xExtraHourCountTextBox.Name = "xExtraHourCountTextBox";
            this.xExtraHourCountTextBox.Price = "0";
            this.xExtraHourCountTextBox.Size = new System.Drawing.Size(87, 28);
            this.xExtraHourCountTextBox.TabIndex = 11;
            this.xExtraHourCountTextBox.Tag = "B";
            this.xExtraHourCountTextBox.Text = "0";
            // 
            // xShiftHourCountTextBox
            // 
            this.xShiftHourCountTextBox.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.xShiftHourCountTextBox.DataBindings.Add(new System.Windows.Forms.Binding("Price", this.tSalaryBindingSource, "xShiftHourCount", true));
            this.xShiftHourCountTextBox.IsBenefitPrice = false;
            this.xShiftHourCountTextBox.IsBuyPrice = false;
            this.xShiftHourCountTextBox.Location = new System.Drawing.Point(59, 195);
            this.xShiftHourCountTextBox.MaxLength = 23;
            this.xShiftHourCountTextBox.Name = "xShiftHourCountTextBox";
            this.xShiftHourCountTextBox.Price = "0";
            this.xShiftHourCountTextBox.Size = new System.Drawing.Size(87, 28);
            this.xShiftHourCountTextBox.TabIndex = 13;
            this.xShiftHourCountTextBox.Tag = "B";
            this.xShiftHourCountTextBox.Text = "0";
            // 
            // panel1
            // 
            this.panel1.AutoScroll = true;
            this.panel1.Controls.Add(this.tSalaryDataGridView);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel1.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel1.Location = new System.Drawing.Point(3, 88);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(863, 58);
            this.panel1.TabIndex = 1000000080;
            // 
            // panel5
            // 
            this.panel5.Controls.Add(this.cmxCurMonth);
            this.panel5.Controls.Add(this.tbCurYear);
            this.panel5.Controls.Add(label6);
            this.panel5.Controls.Add(xYearLabel);
            this.panel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panel5.Font = new System.Drawing.Font("B Yekan", 10F);
            this.panel5.Location = new System.Drawing.Point(3, 38);
            this.panel5.Name = "panel5";
            this.panel5.Size = new System.Drawing.Size(863, 44);
            this.panel5.TabIndex = 1000000081;
            // 
            // cmxCurMonth
            // 
            this.cmxCurMonth.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxCurMonth.AutoDropDown = false;
            this.cmxCurMonth.BackColor = System.Drawing.SystemColors.Control;
            this.cmxCurMonth.DataSource = this.bsCurMonth;
            this.cmxCurMonth.DisplayMember = "xTitle";
            this.cmxCurMonth.DropDownStyle = System.Windows.Forms.ComboBoxStyle.Simple;
            this.cmxCurMonth.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmxCurMonth.ForeColor = System.Drawing.SystemColors.InfoText;
            this.cmxCurMonth.FormattingEnabled = true;
            this.cmxCurMonth.IntegralHeight = false;
            this.cmxCurMonth.Location = new System.Drawing.Point(525, 10);
            this.cmxCurMonth.Name = "cmxCurMonth";
            this.cmxCurMonth.ReadOnly = true;
            this.cmxCurMonth.Size = new System.Drawing.Size(121, 28);
            this.cmxCurMonth.TabIndex = 10;
            this.cmxCurMonth.ValueMember = "xIntValue";
            this.cmxCurMonth.WithEmptyRow = false;
            // 
            // bsCurMonth
            // 
            this.bsCurMonth.DataMember = "_SearchTitle_Select";
            this.bsCurMonth.DataSource = this.dsSalary;
            // 
            // tbCurYear
            // 
            this.tbCurYear.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCurYear.Font = new System.Drawing.Font("B Yekan", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.tbCurYear.Location = new System.Drawing.Point(725, 11);
            this.tbCurYear.MaxLength = 23;
            this.tbCurYear.Name = "tbCurYear";
            this.tbCurYear.ReadOnly = true;
            this.tbCurYear.Size = new System.Drawing.Size(59, 28);
            this.tbCurYear.TabIndex = 38;
            // 
            // attachment1
            // 
            this.attachment1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.attachment1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.attachment1.Category = "Personel";
            this.attachment1.Font = new System.Drawing.Font("Tahoma", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.attachment1.Location = new System.Drawing.Point(20, 126);
            this.attachment1.Margin = new System.Windows.Forms.Padding(3, 4, 3, 20);
            this.attachment1.Name = "attachment1";
            this.attachment1.ReadOnly = false;
            this.attachment1.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.attachment1.Size = new System.Drawing.Size(157, 205);
            this.attachment1.TabIndex = 1000000078;
            this.attachment1.xComments = null;
            // 
            // tSalaryTableAdapter
            // 
            this.tSalaryTableAdapter.ClearBeforeFill = true;
            // 
            // tableAdapterManager
            // 
            this.tableAdapterManager.BackupDataSetBeforeUpdate = false;
            this.tableAdapterManager.tSalaryTableAdapter = this.tSalaryTableAdapter;
            this.tableAdapterManager.UpdateOrder = Salary.dsSalaryTableAdapters.TableAdapterManager.UpdateOrderOption.InsertUpdateDelete;
            // 
            // spPersonel_ComboTableAdapter
            // 
            this.spPersonel_ComboTableAdapter.ClearBeforeFill = true;
            // 
            // bsSalatyRules
            // 
            this.bsSalatyRules.DataMember = "tSalaryRules";
            this.bsSalatyRules.DataSource = this.dsSalary;
            // 
            // tSalaryRulesTableAdapter
            // 
            this.tSalaryRulesTableAdapter.ClearBeforeFill = true;
            // 
            // _SearchTitle_SelectTableAdapter
            // 
            this._SearchTitle_SelectTableAdapter.ClearBeforeFill = true;
            // 
            // cmxPersonel
            // 
            this.cmxPersonel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.cmxPersonel.AutoDropDown = false;
            this.cmxPersonel.AutoWidthDropDown = false;
            this.cmxPersonel.BackColor = System.Drawing.SystemColors.Window;
            this.cmxPersonel.Col1Widht = 132;
            this.cmxPersonel.DataBindings.Add(new System.Windows.Forms.Binding("SelectedValue", this.tSalaryBindingSource, "xPersonel_", true));
            this.cmxPersonel.DataSource = this.bsPersonel;
            this.cmxPersonel.DisplayMember = "xFullName";
            this.cmxPersonel.DisplayMember2 = "xPersonelNo";
            this.cmxPersonel.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
            this.cmxPersonel.DropDownAlignment = Components.MultiColumnComboBox.DropDownAlignments.Right;
            this.cmxPersonel.DropDownWidth = 300;
            this.cmxPersonel.FilterAddOn = null;
            this.cmxPersonel.Font = new System.Drawing.Font("B Yekan", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(178)));
            this.cmxPersonel.ForeColor = System.Drawing.SystemColors.WindowText;
            this.cmxPersonel.FormattingEnabled = true;
            this.cmxPersonel.InFiltering = false;
            this.cmxPersonel.IntegralHeight = false;
            this.cmxPersonel.Location = new System.Drawing.Point(97, 62);
            this.cmxPersonel.Margin = new System.Windows.Forms.Padding(0);
            this.cmxPersonel.Name = "cmxPersonel";
            this.cmxPersonel.ReadOnly = false;
            this.cmxPersonel.Size = new System.Drawing.Size(134, 31);
            this.cmxPersonel.TabIndex = 42;
            this.cmxPersonel.Tag = "B";
            this.cmxPersonel.ValueMember = "x_";
            this.cmxPersonel.WithEmptyRow = false;
            // 
            // frmSalary
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.AutoScroll = true;
            this.ClientSize = new System.Drawing.Size(869, 624);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Controls.Add(this.tbAleki);
            this.Name = "frmSalary";
            this.ShowEditionMode = Lib.Info.EditionMode.View;
            this.Tag = "frmSalary";
            this.Text = "درج كاركرد ماهانه";
            this.Load += new System.EventHandler(this.frmUser_Load);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.obneniaNavigator1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSalaryBindingSource)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dsSalary)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.tSalaryDataGridView)).EndInit();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.panel4.ResumeLayout(false);
            this.panel4.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.panel3.ResumeLayout(false);
            this.panel3.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.groupBox4.ResumeLayout(false);
            this.groupBox4.PerformLayout();
            this.panel2.ResumeLayout(false);
            this.panel2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsPersonel)).EndInit();
            this.panel1.ResumeLayout(false);
            this.panel5.ResumeLayout(false);
            this.panel5.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.bsCurMonth)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.bsSalatyRules)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public frmSalary()
            : this(-1)
        {

        }

        public frmSalary(int xState)
        {
            InitializeComponent();
            Navigator = obneniaNavigator1;
            cmxPersonel.Validated += cmxPersonelName_Validated;
            ControlArray = new System.Collections.Generic.List<System.Windows.Forms.Control>
            {
                this.xYearTextBox,
                this.xMonthTextBox,
                this.cmxPersonel,
                this.xDutyHourCountTextBox,
                this.xExtraHourCountTextBox,
                this.xShiftHourCountTextBox,
                this.tbNightingHourCount,
                this.tbLeaveHourCount,
                this.xDutyPriceTextBox,
                this.xExtraPriceTextBox,
                this.xNightWorkingPriceTextBox,
                this.xShiftPriceTextBox,
                this.xBadWeatherPriceTextBox,
                this.xTransferPriceTextBox,
                this.xAttractionPriceTextBox,
                this.xChildPriceTextBox,
                this.xHousingPriceTextBox,
                this.xTravelPriceTextBox,
                this.xFoodPriceTextBox,
                this.xFestivalPriceTextBox,
                this.xRewardPriceTextBox,
                this.xHelpingPriceTextBox,
                this.xLoanPriceTextBox,
                this.xInsuredPriceTextBox,
                this.xLeaderPriceTextBox,
                this.xTaxPriceTextBox,
                this.xOtherDecrementPriceTextBox,
                this.xSumDutyIncPriceTextBox,
                this.xDutyWithInsuranceTextBox,
                this.xDutyWithTaxTextBox,
                this.xSumDecrementTextBox,
                this.xSalaryDutyTextBox,
                this.tbAleki
            };
            spPersonel_ComboTableAdapter.Connection.ConnectionString =
            _SearchTitle_SelectTableAdapter.Connection.ConnectionString =
            tSalaryTableAdapter.Connection.ConnectionString =
            tSalaryRulesTableAdapter.Connection.ConnectionString = Lib.Datum.Organ.ConnectionStr;
            try
            {
                _SearchTitle_SelectTableAdapter.Fill(dsSalary._SearchTitle_Select, 0, 17);
                spPersonel_ComboTableAdapter.Fill(dsSalary.spPersonel_Combo);
                tSalaryTableAdapter.Fill(dsSalary.tSalary, int.Parse(Lib.Login.CrdBase.Period), int.Parse(Lib.Registery.UserRecord[Lib.Registery.UR.Passive_strOrder]));
                tSalaryRulesTableAdapter.Fill(dsSalary.tSalaryRules);
            }
            catch (System.Exception ex)
            {
                Lib.Error.Handle("اخطار: ", ex);
            }

            Lib.GUI.SetCustomizeColumn(xYearDataGridViewTextBoxColumn, true, "سال", Lib.GUI.SZ(4, true), Components.CMP.CellKeyPress.Ignore);
            Lib.GUI.SetCustomizeColumn(xMonthDataGridViewTextBoxColumn, true, "ماه", Lib.GUI.SZ(4, true), Components.CMP.CellKeyPress.Ignore);
            Lib.GUI.SetCustomizeColumn(xDutyHourCountDataGridViewTextBoxColumn, true, "كاركرد ساعت/روز", Lib.GUI.W100, Components.CMP.CellKeyPress.Ignore);
            Lib.GUI.SetCustomizeColumn(xExtraHourCountDataGridViewTextBoxColumn, true, "اضافه‌كاري ساعت", Lib.GUI.W050);
            Lib.GUI.SetCustomizeColumn(xShiftHourCountDataGridViewTextBoxColumn, true, "نوبت‌كاري ساعت/روز", Lib.GUI.W050);
            Lib.GUI.SetCustomizeColumn(xLeaveHourCountDataGridViewTextBoxColumn, true, "مرخصي ساعت", Lib.GUI.W050);
            Lib.GUI.SetPriceColumn(xSumDecrementDataGridViewTextBoxColumn, true, "كسورات", Lib.GUI.W060);
            Lib.GUI.SetPriceColumn(xSumDutyIncPriceDataGridViewTextBoxColumn, true, "حقوق و مزايا", Lib.GUI.W070);
            Lib.GUI.SetPriceColumn(xSalaryDutyDataGridViewTextBoxColumn, true, "خالص حقوق", Lib.GUI.W070);
            Lib.GUI.SetDataGridView(tSalaryDataGridView, true, System.Drawing.Color.Aqua);
            xPersonel_.Width = Lib.GUI.W050;
            this.xPersonel_.DataPropertyName = "xPersonel_";
            this.xPersonel_.DataSource = this.dsSalary.spPersonel_Combo;
            this.xPersonel_.DisplayMember = "xPersonelNo";
            this.xPersonel_.HeaderText = "شماره پرسنلي";
            this.xPersonel_.Name = "xPersonelNo";
            this.xPersonel_.ValueMember = "x_";
            this.xPersonelDataGridViewTextBoxColumn.Width = Lib.GUI.W100;
            this.xPersonelDataGridViewTextBoxColumn.DataPropertyName = "xPersonel_";
            this.xPersonelDataGridViewTextBoxColumn.DataSource = this.dsSalary.spPersonel_Combo;
            this.xPersonelDataGridViewTextBoxColumn.DisplayMember = "xFullName";
            this.xPersonelDataGridViewTextBoxColumn.HeaderText = "نام پرسنل";
            this.xPersonelDataGridViewTextBoxColumn.Name = "dataGridViewTextBoxColumn8";
            this.xPersonelDataGridViewTextBoxColumn.Resizable = System.Windows.Forms.DataGridViewTriState.True;
            this.xPersonelDataGridViewTextBoxColumn.SortMode = System.Windows.Forms.DataGridViewColumnSortMode.Automatic;
            this.xPersonelDataGridViewTextBoxColumn.ValueMember = "x_";

            xMonthTextBox.BindingContext = cmxCurMonth.BindingContext = BindingContext; // Mono binds the month combos' list only once they have a BindingContext
            cmxCurMonth.SelectedValue = Lib.Registery.UserRecord[Lib.Registery.UR.Passive_strOrder];
            tbCurYear.Text = Lib.Login.CrdBase.Period;

            if (cmxCurMonth.SelectedValue == null)
            {
                cmxCurMonth.SelectedValue = Lib.Registery.UserRecord[Lib.Registery.UR.Passive_strOrder] = Lib.Util.xCurMonth;
            }
        }

        private void frmUser_Load(object sender, System.EventArgs e)
        {
            tbFreedomTax.Price = Lib.Registery.SystemRecord[Lib.Registery.SR.Hadaksar_Amalkard_PersonelNewWorking30DayAudit_CountHourInMonth];
            foreach (var item in ControlArray)
                item.Validated += new System.EventHandler(this.calcSalary);
            if (tSalaryDataGridView.CurrentRow != null)
                tSalaryDataGridView.CurrentRow.Selected = true;
        }

        private void tb_Validated(object sender, System.EventArgs e)
        {

        }

        private void obneniaNavigator1_BeforeInsert(object sender, System.ComponentModel.CancelEventArgs e)
        {
            dsSalary.tSalary.xMonthColumn.DefaultValue = Lib.Registery.UserRecord[Lib.Registery.UR.Passive_strOrder];
            dsSalary.tSalary.xYearColumn.DefaultValue = Lib.Login.CrdBase.Period;
            dsSalary.tSalary.xPeriod_Column.DefaultValue = Lib.Util.xCurPeriod_;
            dsSalary.tSalary.xUser_Creator_Column.DefaultValue = dsSalary.tSalary.xUser_Editor_Column.DefaultValue = Lib.Util.xCurUser_;
        }

        private void obneniaNavigator1_BeforeSave(object sender, System.ComponentModel.CancelEventArgs e)
        {

        }

        void obneniaNavigator1_OnSave(object sender, System.ComponentModel.CancelEventArgs e)
        {
            obneniaNavigator1.EndEdit();
            tSalaryBindingSource.EndEdit();
            tSalaryTableAdapter.Update(dsSalary);

            if (tSalaryBindingSource.Current == null)
                return;
            int xSalaryId;
            if (!int.TryParse(System.Convert.ToString(navigator["x_"]), out xSalaryId))
                return;
            System.Data.DataTable xt = Lib.DataTier.GetTableData("exec spSalary_RegArticle @xSalary_ =" + xSalaryId, System.Data.CommandType.Text);
            if (xt.Rows.Count > 0)
            {
                if (xt.Rows[0]["xArticleNo"] != System.DBNull.Value)
                    Lib.MsgLib.Note(xt.Rows[0]["xResult"].ToString());
                else
                    Lib.MsgLib.Alarm(xt.Rows[0]["xResult"].ToString());
            }
        }

        private void obneniaNavigator1_AfterEditableChange(object sender, System.EventArgs e)
        {
            tSalaryDataGridView.Enabled = !Navigator.Editable;
            tableLayoutPanel2.Visible = obneniaNavigator1.Editable;
            if (Navigator.Editable)
                FocusToFirstControl();
            else
            {
                if (tSalaryDataGridView.CurrentRow != null)
                {
                    tSalaryDataGridView.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
                    tSalaryDataGridView.Focus();
                    tSalaryDataGridView.CurrentCell.Selected = true;
                }
            }
        }

        private void xCenter_TextBox_SelectedIndexChanged(object sender, System.EventArgs e)
        {
        }

        private void xCenter_Label_Click(object sender, System.EventArgs e)
        {

        }

        private void tbAleki_Enter(object sender, System.EventArgs e)
        {
            if (!Navigator.Editable)
                return;
            Navigator.EndEdit();
            Navigator.Editable = false;//after end edit make editable false cause maintain binding 
        }

        private void button1_Click(object sender, System.EventArgs e)
        {

        }

        private void calcSalary(object sender, System.EventArgs e)
        {
            if (!Navigator.Editable)
                return;
            if ((sender as System.Windows.Forms.Control) == xMonthTextBox || (sender as System.Windows.Forms.Control) == xYearTextBox)
                return;
            if ((cmxPersonel.SelectedValue ?? System.DBNull.Value) == System.DBNull.Value)
                return;
            if (curRules == null)
                return;

            Navigator.EndEdit();

            //محاسبه حقوق
            xDutyPriceTextBox.Price = System.Math.Round((decimal)curRules.xSalaryPriceUnit * decimal.Parse(xDutyHourCountTextBox.Price)).ToString();

            //ساعت اضافه کاری
            xExtraPriceTextBox.Price = System.Math.Round(decimal.Parse(Lib.Registery.SystemRecord[Lib.Registery.SR.Hadaksar_Amalkard_System_PriceUnitInExtraDhourt]) * (decimal)curRules.xSalaryPriceUnit * decimal.Parse(xExtraHourCountTextBox.Price)).ToString();

            //ساعات نوبت کاری
            xShiftPriceTextBox.Price = System.Math.Round(decimal.Parse(Lib.Registery.SystemRecord[Lib.Registery.SR.Hadaksar_Amalkard_System_PriceUnitInShiftDhourt]) * (decimal)curRules.xSalaryPriceUnit * decimal.Parse(xShiftHourCountTextBox.Price)).ToString();

            //ساعات نوبت شبکاری
            xNightWorkingPriceTextBox.Price = System.Math.Round(decimal.Parse(Lib.Registery.SystemRecord[Lib.Registery.SR.Hadaksar_Amalkard_System_PriceUnitInNightingDhourt]) * (decimal)curRules.xSalaryPriceUnit * decimal.Parse(tbNightingHourCount.Price)).ToString();

            var xSumDutyIncPrice = decimal.Parse(xDutyPriceTextBox.Price) +
                                    decimal.Parse(xExtraPriceTextBox.Price) +
                                    decimal.Parse(xShiftPriceTextBox.Price) +
                                    decimal.Parse(xNightWorkingPriceTextBox.Price) +
                                    decimal.Parse(xBadWeatherPriceTextBox.Price) +
                                    decimal.Parse(xTransferPriceTextBox.Price) +
                                    decimal.Parse(xAttractionPriceTextBox.Price) +
                                    decimal.Parse(xChildPriceTextBox.Price) +
                                    decimal.Parse(xHousingPriceTextBox.Price) +
                                    decimal.Parse(xTravelPriceTextBox.Price) +
                                    decimal.Parse(xFoodPriceTextBox.Price) +
                                    decimal.Parse(xFestivalPriceTextBox.Price) +
                                    decimal.Parse(xRewardPriceTextBox.Price);   //جمع حقوق و مزايا
            //پرداخت پولي ماهانه
            xDutyWithInsuranceTextBox.Price = (decimal.Parse(xDutyPriceTextBox.Price) +
                                               decimal.Parse(xExtraPriceTextBox.Price) +
                                               decimal.Parse(xShiftPriceTextBox.Price) +
                                               decimal.Parse(xNightWorkingPriceTextBox.Price) +
                                               decimal.Parse(xBadWeatherPriceTextBox.Price) +
                                               decimal.Parse(xTransferPriceTextBox.Price) +
                                               decimal.Parse(xAttractionPriceTextBox.Price) +
                                               decimal.Parse(xHousingPriceTextBox.Price) +
                                               decimal.Parse(xFoodPriceTextBox.Price)).ToString();

            xInsuredPriceTextBox.Price = curRules.xHasInsurance ? (System.Math.Round((decimal.Parse(xDutyWithInsuranceTextBox.Price) * decimal.Parse(Lib.Registery.SystemRecord[Lib.Registery.SR.Hadaksar_Amalkard_System_PersonelInsured_Percent])) / 100)).ToString() : "0";
            xLeaderPriceTextBox.Price = curRules.xHasInsurance ? (System.Math.Round((decimal.Parse(xDutyWithInsuranceTextBox.Price) * decimal.Parse(Lib.Registery.SystemRecord[Lib.Registery.SR.Hadaksar_Amalkard_System_PersonelLeader_Percent])) / 100)).ToString() : "0";

            //محاسبه پودت
            decimal xDutyWithTax = decimal.Parse(xDutyPriceTextBox.Price) +
                                   decimal.Parse(xShiftPriceTextBox.Price) +
                                   decimal.Parse(xNightWorkingPriceTextBox.Price) +
                                   decimal.Parse(xBadWeatherPriceTextBox.Price) +
                                   decimal.Parse(xTransferPriceTextBox.Price) +
                                   decimal.Parse(xAttractionPriceTextBox.Price) +
                                   decimal.Parse(xChildPriceTextBox.Price) +
                                   decimal.Parse(xHousingPriceTextBox.Price) +
                                   decimal.Parse(xFoodPriceTextBox.Price) -
                                   ((decimal.Parse(tbFreedomTax.Price) / 12));

            xDutyWithTaxTextBox.Price = (System.Math.Round((xDutyWithTax > 0) ? xDutyWithTax : 0)).ToString();

            xDutyWithTax = decimal.Parse(xDutyWithTaxTextBox.Price);
            decimal freedomTax7month = (decimal.Parse(tbFreedomTax.Price) / 12) * 7;
            decimal xTax = (xDutyWithTax == 0) ? 0 :
                        (xDutyWithTax > 0 && xDutyWithTax <= freedomTax7month) ?
                            (xDutyWithTax / 10) :
                            xDutyWithTax > freedomTax7month ?
                                ((freedomTax7month) / 10) +
                                        ((xDutyWithTax - freedomTax7month) * 2 / 10) : 0;
            xTaxPriceTextBox.Price = curRules.xHasTax ? (System.Math.Round(xTax)).ToString() : "0"; // ماليات حقوق

            //مجموع کسورات
            var xSumDecrement = decimal.Parse(xHelpingPriceTextBox.Price) +
                                decimal.Parse(xLoanPriceTextBox.Price) +
                                decimal.Parse(xInsuredPriceTextBox.Price) +
                                decimal.Parse(xTaxPriceTextBox.Price) +
                                decimal.Parse(xOtherDecrementPriceTextBox.Price);
            xSumDutyIncPriceTextBox.Price = xSumDutyIncPrice.ToString();
            xSumDecrementTextBox.Price = xSumDecrement.ToString();
            xSalaryDutyTextBox.Price = (xSumDutyIncPrice - xSumDecrement).ToString();
        }

        /// <summary>
        /// رکورد مقررات حقوق پرسنل انتخاب شده
        /// </summary>
        public Salary.dsSalary.tSalaryRulesRow curRules
        {
            get
            {
                if (cmxPersonel.SelectedValue == null)
                    return null;

                if (this.dsSalary.tSalaryRules.Any(x => x.x_ == (int)cmxPersonel.SelectedValue))
                    return this.dsSalary.tSalaryRules.First(x => x.x_ == (int)cmxPersonel.SelectedValue);
                else
                    return null;
            }
        }

        private void cmxPersonelName_Validated(object sender, System.EventArgs e)
        {
            if (curRules == null)
                return;

            xBadWeatherPriceTextBox.Price = curRules.xBadWeatherPrice.ToString();
            xAttractionPriceTextBox.Price = curRules.xAttractionPrice.ToString();
            xChildPriceTextBox.Price = curRules.xChildPrice.ToString();
            xHousingPriceTextBox.Price = curRules.xHousingPrice.ToString();
            xFoodPriceTextBox.Price = curRules.xFoodPrice.ToString();
            lbu1.Text = lbu2.Text = lbu3.Text = curRules.xDutyPriceUnitIsDaily ? "روز" : "ساعت";
        }

        private void obneniaNavigator1_AfterDelete(object sender, System.EventArgs e)
        {
            tSalaryTableAdapter.Update(dsSalary);
        }

        private void obneniaNavigator1_OnViewReport(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if ((cmxPersonel.SelectedValue ?? System.DBNull.Value) == System.DBNull.Value)
                return;

            FReport.SetParameterValue("xStatus", ((System.Data.DataRowView)cmxPersonel.SelectedItem).Row["xStatus"]);
        }
    }
}
