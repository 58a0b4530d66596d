/*
 * Lists loans that still have installments left, filled by a stored procedure through the adapter
 * registered with the navigator, and shows the row count and remaining-amount total of whatever
 * the filter leaves visible. Two toggle buttons switch between all rows and rows whose next
 * installment is already due by appending a filter condition, and every filter change recomputes
 * the totals. Shortcut keys read from the shortcut table at load open the loan entry form for a
 * new loan or the current one, then reload the list. OK hands the current row back in SelectedDr,
 * and the toggle choice is stored in the user record on close and restored on load.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Components;
using Lib;

namespace Loan
{
    public partial class frmLoanRemain : frmBase
    {
        /// <summary>
        /// Key text compared with the message WParam as a decimal string; while empty it never
        /// matches, so the shortcut is inactive until the table supplies a row.
        /// </summary>
        private string EditKey = "";
        private string InsertKey = "";
        private System.Windows.Forms.Keys modifier1 = Keys.None;
        private System.Windows.Forms.Keys modifier2 = Keys.None;

        /// <summary>
        /// Stays null unless OK is pressed while the grid has at least one row.
        /// </summary>
        public DataRow SelectedDr = null;

        /// <summary>
        /// Mirrors which toggle is on; Change flips it and pushes it to both buttons.
        /// </summary>
        private bool IsMustPey = false;
        public frmLoanRemain()
        {
            InitializeComponent();
            Navigator = obneniaNavigator1;
            this.obneniaDataGridView1.Visible
               = true;
            // The table name registered here is the one RefreshTable is later called with.
            pdats.AddRange(new Datum.Organ[]{
 new Datum.Organ(dsSelectLoanRemain1, "spGetLoanRemainList"
  , sqldaMatterBook,false , null
    , null)});
            Navigator.pdats = pdats;
        }
        private void frmUser_Load(object sender, EventArgs e)
        {
            // Only NEW and EDIT rows matter; each flag equal to "1" adds its modifier, so xCtrl
            // "1" and xShift "1" give Control|Shift, which ProcessCmdKey needs to match the held
            // modifiers exactly.
            DataRow[] sdrs = DataTier.ShortcutTable.Select("xAssemblyName  in ('NEW', 'EDIT')");
            foreach (DataRow sdr in sdrs)
            {
                System.Windows.Forms.Keys modifier = System.Windows.Forms.Keys.None;
                modifier |= (sdr["xCtrl"].ToString() == "1") ? System.Windows.Forms.Keys.Control : System.Windows.Forms.Keys.None;
                modifier |= (sdr["xAlt"].ToString() == "1") ? System.Windows.Forms.Keys.Alt : System.Windows.Forms.Keys.None;
                modifier |= (sdr["xShift"].ToString() == "1") ? System.Windows.Forms.Keys.Shift : System.Windows.Forms.Keys.None;
                switch (sdr["xAssemblyName"].ToString())
                {
                    case "NEW":
                        InsertKey = sdr["xKey"].ToString();
                        this.modifier1 = modifier;
                        continue;
                    case "EDIT":
                        this.EditKey = sdr["xKey"].ToString();
                        this.modifier2 = modifier;
                        continue;
                    default:
                        continue;
                }

            }
            // The key columns are hidden but kept, since xLoan_ is read from the current row when
            // editing.
            GUI.SetHidenColumn(xLoanCodeDataGridViewTextBoxColumn);
            GUI.SetHidenColumn(xLoanDataGridViewTextBoxColumn);

            GUI.SetCustomizeColumn(xCodeDataGridViewTextBoxColumn, Col: true, Caption: "كد", Width: GUI.W070);
            GUI.SetCustomizeColumn(xPaymentAccount, Col: true, Caption: "شماره حساب بانكي", Width: GUI.SZ(20, false));
            GUI.SetCustomizeColumn(xFullNameDataGridViewTextBoxColumn, Col: true, Caption: "نام حساب", Width: GUI.W150);
            GUI.SetPriceColumn(xPriceRemainDataGridViewTextBoxColumn, Col: true, Caption: "مانده");
            GUI.SetDateColumn(xDateDataGridViewTextBoxColumn, Col: true, Caption: "وام");
            GUI.SetCustomizeColumn(xFirstDateDataGridViewTextBoxColumn, Col: true, Caption: "قسط بعدي", Width: GUI.SZ(10, true));
            GUI.SetCustomizeColumn(dataGridViewTextBoxColumn1, Col: true, Caption: "شماره وام", Width: GUI.W050);
            GUI.SetPriceColumn(xPayedPriceDataGridViewTextBoxColumn, Col: true, Caption: "پرداخت شده");
            GUI.SetCustomizeColumn(xCountRemainDataGridViewTextBoxColumn, Col: true, Caption: "مانده", Width: GUI.W050);
            GUI.SetCustomizeColumn(xCountReceiptDataGridViewTextBoxColumn, Col: true, Caption: "پرداخت شده", Width: GUI.W050);
            GUI.SetCustomizeColumn(xCountDelayDataGridViewTextBoxColumn, Col: true, Caption: "معوقه", Width: GUI.W050);

            GUI.SetDataGridView(this.obneniaDataGridView1, true, SystemColors.Info, false);
            // Moves to the first row so bsBookCode.Current is set before OK can use it.
            obneniaNavigator1.btnFirst_Click(sender, e);
            filterView1.Navigator = obneniaNavigator1;
            filterView1.FilterColoumn = "xFullName";

            // Setting rbMustPey raises CheckedChanged on both buttons, which applies the due-date
            // filter and sums before the explicit SetSum below.
            this.rbMustPey.Checked = IsMustPey = Registery.UserRecord[Registery.UR.xLoan] == "1";
            SetSum();
        }

        private void filterView1_AfterFilterChange(object sender, EventArgs e)
        {
            SetSum();
        }
        private void SetSum()
        {
            decimal sum = 0;
            int count = 0;
            // bsBookCode.List holds only rows passing the current filter; a value that does not
            // parse adds 0 but is still counted, so "1500", "" and "2500" give sum 4000 and count
            // 3.
            foreach (DataRowView dr in bsBookCode.List)
            {
                Decimal num = 0;
                Decimal.TryParse(dr["xPriceRemain"].ToString(), out num);
                sum += num;
                count++;
            }
            string fy = "";
            fy = GUI.RialFormat;

            this.tbTotalPrice.Text = sum.ToString(fy);
            this.tbCount.Text = count.ToString(fy);
        }
        private void obneniaDataGridView1_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Space
                && ((sender as obneniaDataGridView).CurrentCell.ColumnIndex == xLoanDataGridViewTextBoxColumn.Index
                  || (sender as obneniaDataGridView).CurrentCell.ColumnIndex == xLoanCodeDataGridViewTextBoxColumn.Index
                ))
            {
                return;
            }
            // Space steps to the next row, except on the hidden key columns handled above.
            if (e.KeyCode == Keys.Space)
            {
                SetSelectedSum();
                Navigator.btnNext_Click(sender, e);
            }
        }

        private void SetSelectedSum()
        { 
        
        }

        private void obneniaDataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {

        }

        private void btnCancel_Click(object sender, EventArgs e)
        {
            this.DialogResult = DialogResult.Cancel;
        }

        private void btnOk_Click(object sender, EventArgs e)
        {
            // With no rows the form stays open, because there is no current row to return.
            if (this.obneniaDataGridView1.Rows.Count == 0)
                return;
            SelectedDr = (bsBookCode.Current as DataRowView).Row;
            this.DialogResult = DialogResult.OK;

            // OnClosing stores the same value, so the choice is kept on cancel too.
            Registery.UserRecord[Registery.UR.xLoan] = rbMustPey.Checked ? "1" : "0";
            this.Close();
        }

        protected override void OnClosing(System.ComponentModel.CancelEventArgs e)
        {
            Registery.UserRecord[Registery.UR.xLoan] = rbMustPey.Checked ? "1" : "0";
            base.OnClosing(e);
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Return anywhere on the form acts as OK, after the base handling has run.
            if (e.KeyCode == Keys.Return)
                this.btnOk.PerformClick();
        }

        private void rbAll_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChange();
        }

        private void rbMustPey_CheckedChanged(object sender, EventArgs e)
        {
            CheckedChange();
        }
        private void CheckedChange()
        {
            // Switching fires both buttons' handlers, so this runs twice with the same result; the
            // due condition compares xFirstDate with the current date as text.
            filterView1.FilterSuffixTextAnd = rbAll.Checked ? "" : ("xFirstDate <= '" + Util.xCurDate + "'");
            SetSum();
        }
        #region Override
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg, System.Windows.Forms.Keys keyData)
        {
            string key = "";
            // WParam carries the key code, so the shortcut test is a string comparison against the
            // stored key.
            key = msg.WParam.ToString();
            if (key == InsertKey && Control.ModifierKeys == modifier1)
            {
                frmLoan frmLoan = new frmLoan();
                frmLoan._State = 1;
                frmLoan.ShowDialog();
                // The list is reloaded after the entry dialog closes so a new loan shows up, and
                // the totals follow it. The reload runs whether or not anything was saved.
                Navigator.RefreshTable("spGetLoanRemainList");
                SetSum();
            }
            else if (key == EditKey && Control.ModifierKeys == modifier2)
            {

                // Reads the loan key of the current row through the navigator before opening the
                // edit form.
                string xLoan_ = (Navigator["xLoan_"]).ToString();
                frmLoan frmLoan = new frmLoan( ShowForms.Which.LoanRemain, "-2", xLoan_);
                frmLoan._State = 0;
                frmLoan.ShowDialog();
                Navigator.RefreshTable("spGetLoanRemainList");
                SetSum();
            }
            else
                switch (msg.WParam.ToInt32())
                {
                    // Left and Right arrow codes toggle the filter, and returning true keeps the
                    // grid from also handling them.
                    case 37:
                    case 39:
                        Change();
                        return true;
                }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void Change()
        {
            // Each Checked assignment raises CheckedChanged, which refilters and re-sums.
            IsMustPey = !IsMustPey;
            this.rbAll.Checked = !IsMustPey;
            this.rbMustPey.Checked = IsMustPey;
        }
        #endregion
    }
}
