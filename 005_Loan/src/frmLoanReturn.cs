/*
 * Drives the instalment-receipt form. Each receipt row from spLoanReturn_Select names a borrower,
 * a loan, a count of instalments and the amounts paid, and the grid shows that receipt's
 * instalment rows through the table relation. The constructor registers the tables and adapters
 * with the navigator, fixes the period and user parameters, and sets column defaults; Load shapes
 * the grid and narrows the borrower picker. Picking a borrower filters the loan list, and picking
 * a loan lines up the three figure combos; both of these, like moving to another receipt or saving
 * one, reload the status panel through GetLoanStatus. Leaving the count box asks the server for
 * the payment and fine and offers to fill them in.
 */
#region Using 
using System;
using System.Data;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;

using Lib;
using static Lib.Datum;
using static Lib.GUI;
using Components;
using Lib.TempDs;

#endregion
namespace Loan
{
    public partial class frmLoanReturn : Lib.frmBase
    {
        /// <summary>
        /// Holds the BindingSources and combos that InitializeComponent creates with it; Dispose
        /// releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        //*****************************************************
        public frmLoanReturn()
            : this(ShowForms.Which.InputForm, Util.xCurPeriod_.ToString(), ShowForms.xKey_ == "" ? "-1" : ShowForms.xKey_)
        { }
        //*****************************************************
        public frmLoanReturn(ShowForms.Which xWhich, string xPeriod_, string xLoanReturn_)
        {
            // Must run first: every adapter, binding source and control used below is created
            // here.
            this.InitializeComponent();
            //*************************************************
            if (xWhich == ShowForms.Which.ShowForm)
                ShowForms.ReSet();


            //*************************************************
            this.Navigator = this.obneniaNavigator1;
            // The combo tables are listed ahead of the receipts and their instalment details. The
            // navigator is handed this same list, so AfterSave can refresh a table by its name.
            this.pdats.AddRange(new Organ[]{
                new Organ(dsLoanReturn1, "spLoan_Combo",                sqldaLoanCombo,false,null,null),
                new Organ(dsLoanReturn1, "spPerson_Combo",              sqldaPersonel,false,null,null),
                new Organ(dsLoanReturn1, "spLoanReturn_Select",         sqldaLoanReturn,true,null,null),
                new Organ(dsLoanReturn1, "spLoanReturnDetails_Select",  sqldaLoanReturnDetails,false,null,null),
            });
            this.Navigator.pdats = this.pdats;
            //*************************************************
            if (Int32.Parse(xLoanReturn_) > 0)
                this.sqldaLoanReturn.SelectCommand.Parameters["@x_"].Value =
                    this.sqldaLoanReturnDetails.SelectCommand.Parameters["@xLoanReturn_"].Value = xLoanReturn_;
            // Both selects are always limited to the current period. @x_ was set above only for a
            // positive key, so the -1 that the parameterless constructor passes for an empty
            // ShowForms.xKey_ leaves it unset.
            this.sqldaLoanReturn.SelectCommand.Parameters["@xPeriod_"].Value =
                this.sqldaLoanReturnDetails.SelectCommand.Parameters["@xPeriod_"].Value = Util.xCurPeriod_;
            // One assignment chain gives the current user to the insert and update commands and
            // makes it the default editor and creator of new rows.
            this.sqldaLoanReturn.InsertCommand.Parameters["@xUser_"].Value = this.sqldaLoanReturn.UpdateCommand.Parameters["@xUser_"].Value =
                this.dsLoanReturn1.spLoanReturn_Select.xUser_Editor_Column.DefaultValue =
                this.dsLoanReturn1.spLoanReturn_Select.xUser_Creator_Column.DefaultValue = Util.xCurUser_;
            // A new receipt starts as a payment of one instalment.
            this.dsLoanReturn1.spLoanReturn_Select.xCountPaymentColumn.DefaultValue = 1;
            this.dsLoanReturn1.spLoanReturn_Select.xDateColumn.DefaultValue = Util.xCurDate;
            //*************************************************            
            this.DVCs = new Lib.Datum.DVCs()
            { 
                new DVC(this.bsLoanReturn, "وام", dsLoanReturn1.spLoanReturn_Select.xLoan_Column, false, false, "", ""), 
                new DVC(this.bsLoanReturn, "وام گيرنده", dsLoanReturn1.spLoanReturn_Select.xLoanCode_Column, false, false, "", ""), 
                new DVC(this.bsLoanReturn, "حساب صندوق/بانك", dsLoanReturn1.spLoanReturn_Select.xBankCode_Column, false, false, "", ""), 
            };
            //*************************************************
            this.ControlArray = new List<Control>()
            {
                tbDate, cmxCode, cmxLoan, tbCount, tbPaymentPrice, tbFinePrice, cmxBankCode, tbComments, tbAleki
            };
            //*************************************************                
            this.dsLoanReturn1.spLoanReturn_Select.xPeriod_Column.DefaultValue = Util.xCurPeriod_;
            string tmpDate = Util.xCurDate;
            // The dates are compared as strings, which orders them correctly only for fixed-width
            // text such as "0001/01/01". If today falls before the period's start or after its
            // end, new receipts take the period's end date instead.
            if (Util.xCurPeriodStartDate.CompareTo(Util.xCurDate) > 0 || Util.xCurPeriodEndDate.CompareTo(Util.xCurDate) < 0)
                tmpDate = Util.xCurPeriodEndDate;
            else tmpDate = Util.xCurDate;
            // This replaces the xDate default set earlier, so the date chosen above is the one new
            // rows get.
            this.dsLoanReturn1.spLoanReturn_Select.xDateColumn.DefaultValue = tmpDate;
            // New instalment rows start with zero amount and zero fine rather than DBNull.
            this.dsLoanReturn1.spLoanReturnDetails_Select.xPriceColumn.DefaultValue =
                this.dsLoanReturn1.spLoanReturnDetails_Select.xFinePriceColumn.DefaultValue = 0;
        }
        //*****************************************************        
        private void frmUser_Load(object sender, EventArgs e)
        {
            // Mono drops a relation DataMember set before its DataSource (as the designer sets it); the grid binds again.
            this.bsLoanReturnDetails.DataMember = "FK_spLoanReturn_Select_spLoanReturnDetails_Select"; this.dataGridView1.DataSource = null; this.dataGridView1.DataSource = this.bsLoanReturnDetails;
            // Mono leaves the table's last row (the whole receipt) its 20 pixels; .NET stretches it over the space left.
            this.tableLayoutPanel1.RowStyles[1] = new RowStyle(SizeType.Percent, 100F);
            // Inside this branch !Util.xIsClosedPeriod is false, so editing is always switched off
            // in a closed period.
            if (Util.xIsClosedPeriod)
                this.Navigator.EnableEdit = this.Navigator.EnableEdit && !Util.xIsClosedPeriod;
            //*************************************************       
            SetHidenColumn(this.dataGridViewTextBoxColumn1);
            // The key and link columns stay hidden. What remains visible is the instalment number,
            // amount, due date, paid amount, fine and paid flag.
            SetHidenColumn(this.xLoanDataGridViewTextBoxColumn);
            SetHidenColumn(this.xLoanReturnDataGridViewTextBoxColumn);
            SetHidenColumn(this.xLoanDateDataGridViewTextBoxColumn);
            SetPriceColumn(this.xPriceDataGridViewTextBoxColumn, true, "مبلغ", W075);
            SetPriceColumn(this.xFinePriceDataGridViewTextBoxColumn, true, "جريمه", W075);
            SetPriceColumn(this.xPayedPriceDataGridViewTextBoxColumn, true, "پرداخت شده", W075);
            SetDateColumn(this.xUsanceDateDataGridViewTextBoxColumn, true, "سررسيد");
            SetBoolColomn(this.xIsPayedDataGridViewCheckBoxColumn, true, "وصول قسط", W050);
            SetCustomizeColumn(this.xRowDataGridViewTextBoxColumn, true, "شماره قسط", W050);
            SetDataGridView(this.dataGridView1, false, System.Drawing.Color.WhiteSmoke);
            this.dataGridView1.OrderColomns.Add(this.xPriceDataGridViewTextBoxColumn);
            this.dataGridView1.OrderColomns.Add(this.xFinePriceDataGridViewTextBoxColumn);

            //*************************************************    
            this.cmxCode.Filter = "xType in (2)";
            // This replaces the designer's Credit list type and applies the xType filter before
            // the picker is set back to the receipt's borrower.
            this.cmxCode.ListType = SelectCode.ListDialogType.PaymentCode;
            // The borrower list is narrowed after the receipt was shown, which moved the picker to another row: the receipt's borrower
            // again, and its loan (the borrower's loans moved that combo to the first of them).
            this.cmxCode.SelectedValue = (this.bsLoanReturn.Current as DataRowView)?["xLoanCode_"];
            // Skipped when there is no current receipt, for example in a period with no rows.
            if (this.bsLoanReturn.Current != null) this.cmxLoan.SelectedValue = ((DataRowView)this.bsLoanReturn.Current)["xLoan_"];
        }        
        //*****************************************************
        private void obneniaNavigator1_BeforeSave(object sender, CancelEventArgs e)
        {
            // Ending the grid edit first commits any pending cell value before the checks run.
            // SetDVC is passed the event args, so it can cancel the save; the checks cover the
            // loan, borrower and bank-account columns.
            this.dataGridView1.EndEdit();
            SetDVC(DVCs, this.bsLoanReturn, e);
            //*************************************************
            this.dataGridView1.EndEdit();
        }        
        //*****************************************************
        private void obneniaNavigator1_BeforeEditableChange(object sender, CancelEventArgs e)
        { }
        //*****************************************************
        private void obneniaNavigator1_AfterEditableChange(object sender, EventArgs e)
        {
            // These three combos only mirror cmxLoan's row (amount, first instalment, instalment),
            // so they stay read-only in every mode.
            this.obneniaComboBox4.ReadOnly = this.obneniaComboBox5.ReadOnly = this.obneniaComboBox6.ReadOnly = true;
            // Every entry control follows the navigator: writable only while it is editable.
            this.tbDate.ReadOnly = this.tbComments.ReadOnly = 
                this.cmxLoan.ReadOnly = this.cmxCode.ReadOnly = this.cmxBankCode.ReadOnly =
                this.tbPaymentPrice.ReadOnly = this.tbFinePrice.ReadOnly = this.tbCount.ReadOnly = !this.navigator.Editable;
            // The year part of the date box is read-only in every mode, so only the day and month
            // can be typed.
            this.tbDate.tbYear.ReadOnly = true;
            // Under Mono the box left writes its shown value back into the row: with nothing pending (saved) that is no change.
            bool saved = !this.navigator.Editable && !this.dsLoanReturn1.HasChanges();
            // Focus moves before AcceptChanges. The box being left then writes its value back
            // first, and that write is accepted too instead of staying as a pending change.
            this.tbDate.Select();
            if (saved) this.dsLoanReturn1.AcceptChanges();
        }
        
        //*****************************************************
        private void obneniaNavigator1_AfterInsert(object sender, EventArgs e)
        { }
        private void obneniaNavigator2_AfterInsert(object sender, EventArgs e)
        { }
        //*****************************************************
        private void btnInsert_Click(object sender, EventArgs e)
        {
            base.Navigator.EndEdit();
        }
        //*****************************************************
        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void dataGridView1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {

        }
        private void obneniaDataGridView1_Enter(object sender, EventArgs e)
        {
        }
        private void obneniaNavigator1_OnViewReport(object sender, CancelEventArgs e)
        {
        }
        /// <summary>
        /// Recomputes the amounts on the server whenever the instalment count is left.
        /// </summary>
        private void tbCount_Validating(object sender, CancelEventArgs e)
        {
            // With no loan picked there is nothing to price, so the boxes stay as they are.
            if (this.cmxLoan.SelectedValue == null || this.cmxLoan.SelectedValue == DBNull.Value) return;
            // Cleared first so that a stale row from an earlier call is never read below.
            this.dsLoanReturn1.spLoanReturn_CalcPrices.Clear();
            // Sends the current receipt key, the loan, the receipt date, the count and the fine
            // percentage from the system registry settings.
            Transmit.Fill(this.sqldaGetReturnPrices, this.dsLoanReturn1.spLoanReturn_CalcPrices, new Organ.SqlInParameter[]
            {
                new Organ.SqlInParameter("@x_",this.navigator["x_"].ToString()),
                new Organ.SqlInParameter("@xLoan_",this.cmxLoan.SelectedValue.ToString()),
                new Organ.SqlInParameter("@xDate",this.tbDate.Date),
                new Organ.SqlInParameter("@xCount",this.tbCount.Value.ToString()),
                new Organ.SqlInParameter("@xFinePercent",Registery.SystemRecord[Registery.SR.LoanPercentageForCalcFine])
            }, null, true);
            // If the procedure returns no row, the typed amounts are kept.
            if (this.dsLoanReturn1.spLoanReturn_CalcPrices.Rows.Count < 1) return;
            long xFinePrice = 0, xPaymentPrice = 0;
            // A DBNull or non-numeric value fails TryParse and leaves the amount at 0.
            Int64.TryParse(this.dsLoanReturn1.spLoanReturn_CalcPrices.Rows[0]["xFinePrice"].ToString(), out xFinePrice);
            Int64.TryParse(this.dsLoanReturn1.spLoanReturn_CalcPrices.Rows[0]["xPaymentPrice"].ToString(), out xPaymentPrice);
            // The user is asked only when a figure differs. For example, if the boxes hold 1500000
            // and 0 but the server returns 3000000 and 45000 for a count of 2, the question
            // appears. Answering No keeps the typed values.
            if (this.tbPaymentPrice.Price != xPaymentPrice.ToString() || this.tbFinePrice.Price != xFinePrice.ToString())
                if (MsgLib.Question("آيا مقادير مبلغ قابل پرداخت و جريمه محاسبه شود؟") == DialogResult.Yes)
                {
                    this.tbFinePrice.Price = xFinePrice.ToString();
                    this.tbPaymentPrice.Price = xPaymentPrice.ToString();
                }                    
        }

        /// <summary>
        /// tbAleki is the last control in ControlArray and shares the xComments binding. Entering
        /// it while editing validates the form and leaves edit mode.
        /// </summary>
        private void tbAleki_Enter(object sender, EventArgs e)
        {
            if (!this.Navigator.Editable) return;
            this.Validate();
            CancelEventArgs tmpEvent = new CancelEventArgs();
            if (tmpEvent.Cancel) return;
            // Reached only when the navigator was editable, after Validate has run on the
            // controls.
            this.Navigator.Editable = false;
        }

        private void obneniaNavigator1_AfterSave(object sender, EventArgs e)
        {
            // Reloads the instalment rows so that they reflect what the save wrote.
            this.Navigator.RefreshTable("spLoanReturnDetails_Select");
            // Under Mono the paid instalments' list keeps the new receipt's key from before the save and the boxes their
            // values, and the grid links only the columns its list had when bound: they follow the saved receipt again.
            this.bsLoanReturn.ResetBindings(false); this.dataGridView1.DataSource = null; this.dataGridView1.DataSource = this.bsLoanReturnDetails;
            // The loan's totals change after a receipt is saved, so the panel is rebuilt.
            this.GetLoanStatus();
        }

        private void obneniaNavigator1_AfterPositionChange(object sender, EventArgs e)
        {
            // Each receipt can belong to another loan, so the panel follows the current row.
            this.GetLoanStatus();
        }

        /// <summary>
        /// Fills the status panel from spGetLoanStatus for the selected loan and the current
        /// period, then reloads that loan's detail rows. It is called after a move, a save, and a
        /// change of loan or borrower.
        /// </summary>
        private void GetLoanStatus()
        {
            // With no receipts, or no loan picked on the next line, the panel keeps its current
            // values.
            if (this.bsLoanReturn.Count == 0) return;
            if (this.cmxLoan.SelectedValue == null) return;
            // A fresh table is used on each call, so rows from an earlier loan can never mix in.
            DataTable tmpTable = new DataTable();
            Transmit.Fill(this.sqldaGetLoanStatus, tmpTable, new Organ.SqlInParameter[]
            { 
                new Organ.SqlInParameter("@xLoan_",this.cmxLoan.SelectedValue.ToString()),
                new Organ.SqlInParameter("@xCurPeriod_",Util.xCurPeriod_.ToString())
            }, null, false);
            // With no status row every figure is blanked.
            if (tmpTable.Rows.Count == 0)
            {
                this.tbCountPaid.Price = this.tbCountRemained.Price = this.tbUnpaid.Text = this.tbFirstUnpaidDate.Text = this.tbSumDebit.Price = this.tbSumCredit.Price = "";
                this.srRemain.Number = 0;
            }
            else
            {
                this.tbCountPaid.Price = tmpTable.Rows[0]["xCountReceipt"].ToString();
                this.tbCountRemained.Price = tmpTable.Rows[0]["xCountRemain"].ToString();
                Int32 tmp = 0;
                // An empty or non-numeric delay count shows as 0.
                Int32.TryParse(tmpTable.Rows[0]["xCountDelay"].ToString(), out tmp);
                // The delay count is shown in RialFormat.
                this.tbUnpaid.Text = tmp.ToString(GUI.RialFormat);
                this.tbFirstUnpaidDate.Text = tmpTable.Rows[0]["xFirstReceintDate"].ToString();
                this.tbSumDebit.Price = tmpTable.Rows[0]["xDebitFlow"].ToString(); ;
                this.tbSumCredit.Price =  tmpTable.Rows[0]["xCreditFlow"].ToString();
                this.srRemain.Number = Decimal.Parse(tmpTable.Rows[0]["xRemain"].ToString());
                // Cleared before filling so that spLoanDetails_Select holds only this loan's rows.
                this.dsLoanReturn1.spLoanDetails_Select.Clear();
                Transmit.Fill(this.sqldaLoanDetails, this.dsLoanReturn1.spLoanDetails_Select, new Organ.SqlInParameter[]
                { 
                    new Organ.SqlInParameter("@xLoan_",this.cmxLoan.SelectedValue.ToString())
                }, null, false);
            }
        }

        /// <summary>
        /// All four combos list bsLoanCombo. Copying cmxLoan's index makes the amount,
        /// first-instalment and instalment combos show the figures of the same loan.
        /// </summary>
        private void cmxLoan_SelectedIndexChanged(object sender, EventArgs e)
        {
            this.obneniaComboBox6.SelectedIndex = this.obneniaComboBox5.SelectedIndex = this.obneniaComboBox4.SelectedIndex = 
                this.cmxLoan.SelectedIndex;
            this.GetLoanStatus();
        }
        private void cmxCode_SelectedIndexChange(object sender, EventArgs e)
        {
            // Restricts the loan list to loans of the selected borrower. A null or DBNull selection
            // leaves the previous filter in place.
            if (this.cmxCode.SelectedValue != null && this.cmxCode.SelectedValue != DBNull.Value)
                this.bsLoanCombo.Filter = "xLoanCode_= " + this.cmxCode.SelectedValue.ToString();
            // The loan may have changed with the filter, so the panel is refreshed.
            this.GetLoanStatus();
        }       
        //*****************************************************
        protected override void SetPositionWithKey()
        {
            // With a key, the navigator seeks the receipt whose x_ matches it. Without one, it
            // goes to the last row: with 5 rows, position 4; with none, -1.
            if (ShowForms.xKey_ != "")
                base.Navigator.Position = ProSeek(this.bsLoanReturn, "x_", "x_ = " + ShowForms.xKey_);
            else base.Navigator.Position = this.bsLoanReturn.Count - 1;
        }
        //*****************************************************
    }
}
