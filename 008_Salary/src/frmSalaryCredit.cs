/*
 * Shows one salary document at a time: a header (date, month, year, description, total) with one
 * detail row per person, and the salary figures in each row are recalculated as values are edited.
 * Navigator.GetX asks the database for the requested document's key, count and position, then
 * reloads both tables for that key only. The details table's ColumnChanging handler raises the
 * shared creditPriceHasChanged flag when a value really changes, and its ColumnChanged handler
 * uses that flag to derive the day price, overtime pay, late fine, row salary and header total in
 * a cascade. Rows come from the add-all-persons button, an Excel import or manual entry, and
 * SetRow renumbers them before every save.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using System.Data.SqlClient;
using System.ComponentModel;
using System.IO;
using AccountingGold;
using FastReport.Data;
using FastReport;
using FastReport.Utils;
using Lib;
using System.Linq;
using Accounting;
using Telerik.WinControls.UI;
using Components;

namespace Salary
{
    public partial class frmSalaryCredit : frmBase
    {
        /// <summary>
        /// Set to the account chosen in the grid, and to -2 by the add-all-persons button.
        /// </summary>
        public int xCode_ = -1;
        /// <summary>
        /// Key of a document to open directly; while it is above 0, GetX loads it in place of the
        /// navigator's current key.
        /// </summary>
        private int _xSalaryCredit = -1;
        /// <summary>
        /// Shared between the two details-table handlers: ColumnChanging sets it when a value that
        /// feeds the salary really changes, and ColumnChanged reads and clears it, so only real
        /// changes trigger a recalculation.
        /// </summary>
        private bool creditPriceHasChanged = false;
        private bool BasePriceHasChanged = false;
        private bool AddHourChanged = false;

        public frmSalaryCredit()
        {
            // Runs first so that the table adapters and columns below exist before their
            // connections and defaults are set.
            InitializeComponent();
            #region Connections

            // Each table adapter gets the organisation's connection string, replacing the
            // designer's string, before any Fill or Update runs.
            dsSalaryCreditTableAdapters.spCode_ComboSimpleTableAdapter spCode_ComboSimpleTableAdapter_ = spCode_ComboSimpleTableAdapter;
            SqlConnection spCode_ComboSimpleTableAdapterConnection_ = spCode_ComboSimpleTableAdapter_.Connection;
            string strConnection_ = Lib.Datum.Organ.GetConnectionStr();
            spCode_ComboSimpleTableAdapterConnection_.ConnectionString = strConnection_;
            dsSalaryCreditTableAdapters.spSalaryLeaveDaysReportTableAdapter spSalaryLeaveDaysReportTableAdapter_ = spSalaryLeaveDaysReportTableAdapter;
            SqlConnection spSalaryLeaveDaysReportTableAdapterConnection_ = spSalaryLeaveDaysReportTableAdapter_.Connection;
            spSalaryLeaveDaysReportTableAdapterConnection_.ConnectionString = strConnection_;
            dsSalaryCreditTableAdapters.tPersonAccountTableAdapter tPersonAccountTableAdapter_ = tPersonAccountTableAdapter;
            SqlConnection tPersonAccountTableAdapterConnection_ = tPersonAccountTableAdapter_.Connection;
            tPersonAccountTableAdapterConnection_.ConnectionString = strConnection_;
            dsSalaryCreditTableAdapters.spSalaryCredit_SelectTableAdapter spSalaryCredit_SelectTableAdapter_ = spSalaryCredit_SelectTableAdapter;
            SqlConnection spSalaryCredit_SelectTableAdapterConnection_ = spSalaryCredit_SelectTableAdapter_.Connection;
            spSalaryCredit_SelectTableAdapterConnection_.ConnectionString = strConnection_;
            dsSalaryCreditTableAdapters.spSalaryCreditDetails_SelectTableAdapter spSalaryCreditDetails_SelectTableAdapter_ = spSalaryCreditDetails_SelectTableAdapter;
            SqlConnection spSalaryCreditDetails_SelectTableAdapterConnection_ = spSalaryCreditDetails_SelectTableAdapter_.Connection;
            spSalaryCreditDetails_SelectTableAdapterConnection_.ConnectionString = strConnection_;

            #endregion

            this.Navigator = this.obneniaNavigator1;
            this.Navigator.pdats = this.pdats;
            // Controls handed to the base form, listed in entry order.
            ControlArray = new List<Control> { this.tbDate, this.xMonthTextBox, this.tbComments, this.dataGridView1 };
            // New headers take the current period, which is also the period that GetX filters on.
            dsSalaryCredit1.spSalaryCredit_Select.xPeriod_Column.DefaultValue = Lib.Util.xCurPeriod_;
            string xCurDate_ = Lib.Util.xCurDate;
            // The default date is today, unless today falls outside the current period; then it is
            // the period's end date. Dates are compared as strings, which relies on their
            // fixed-width year/month/day format sorting in date order.
            if (Lib.Util.xCurPeriodStartDate.CompareTo(Lib.Util.xCurDate) > 0 || Lib.Util.xCurPeriodEndDate.CompareTo(Lib.Util.xCurDate) < 0)
            {
                xCurDate_ = Lib.Util.xCurPeriodEndDate;
            }
            else xCurDate_ = Lib.Util.xCurDate;
            dsSalaryCredit1.spSalaryCredit_Select.xDateColumn.DefaultValue = xCurDate_;

            // Navigation callback: i selects the move. It builds a query over salary documents of
            // the current period flagged as credit, ordered by date, and reads back the count, the
            // position and the key of the target document.
            Navigator.GetX = (i) =>
            {
                // The navigator's current key, or -1 when it has none, is the starting point of
                // the move; a key passed to the constructor replaces it.
                string str1_ = (this.Navigator.Curx_ ?? -1) + "";
                if (_xSalaryCredit > 0) str1_ = _xSalaryCredit + "";
                string str2_ = "(xPeriod_ = " + Lib.Util.xCurPeriod_ + ") and isnull(xIsCredit, 0) = 1";
                string str3_ = "Order by xDate";
                string str4_ = "xDate";
                Navigator.MaintblName = "tSalaryCredit";
                string str5_ = Navigator.GetfxCommand(str2_, str3_, i, str1_, str4_);
                // Raised before the count and position are written, so that the navigator can tell
                // these writes apart from a user's move.
                this.Navigator.DurringFillPosition = true;
                DataRow returnRow_ = Lib.DataTier.GetTableData(str5_, CommandType.Text).Rows[0];
                this.Navigator.Count = int.Parse(returnRow_["xCount"].ToString());
                this.Navigator.Position = int.Parse(returnRow_["xPos"].ToString());
                Navigator.SetPositionLable();
                Navigator.SetEnablityButtons();
                // In a closed period, update, insert and delete are all withdrawn from the
                // permissions, whatever the user's own rights.
                can.CanUpdate = can.CanUpdate && !(Lib.Util.xIsClosedPeriod);
                can.CanInsert = can.CanInsert && !(Lib.Util.xIsClosedPeriod);
                can.CanDelete = can.CanDelete && !(Lib.Util.xIsClosedPeriod);
                this.Navigator.CanUser = this.Navigator.CanUser & can;
                if (i == (int)AccessMode.RefreshInsert)
                {
                    // A refresh-then-insert move opens a new document instead of loading one.
                    this.Navigator.btnInsert_Click(null, null);
                }
                else
                {
                    // With no document to show, the tables keep what they hold.
                    if (returnRow_["x_"] == DBNull.Value) return;
                    this.Navigator.Curx_ = int.Parse(returnRow_["x_"].ToString());
                    // The details are cleared before the header they belong to, then both are
                    // filled for the one key, so the tables only ever hold the document on screen.
                    dsSalaryCredit1.spSalaryCreditDetails_Select.Clear();
                    dsSalaryCredit1.spSalaryCredit_Select.Clear();
                    this.spSalaryCredit_SelectTableAdapter.Fill(this.dsSalaryCredit1.spSalaryCredit_Select, Navigator.Curx_);
                    this.spSalaryCreditDetails_SelectTableAdapter.Fill(this.dsSalaryCredit1.spSalaryCreditDetails_Select, Navigator.Curx_, -2);
                    this.bsSalaryCredit.MoveNext();
                }
            };

            // Detail rows are shown by row number, with ties ordered by key.
            // Under Mono the rows' list has no columns to sort by until a document is loaded.
            try { bsSalaryCreditDetails.Sort = "xRow, x_"; } catch (ArgumentException) { }
            // Mono drops the rows' DataMember that the designer sets before their DataSource (the
            // header's BindingSource), and raises no CurrentChanged when the header's position moves
            // onto a row that just came, so the rows' list would stay on no document: reset it then,
            // and bind the grid again when the list was no document's (its columns found no fields).
            bsSalaryCreditDetails.DataMember = "FK_spSalaryCredit_Select_spSalaryCreditDetails_Select";
            // Guards the handler below: ResetBindings can move the position again and re-enter it.
            bool resetting = false;
            bsSalaryCredit.PositionChanged += (s, e) =>
            {
                // An empty header list has no document to bind the rows to.
                if (resetting || bsSalaryCredit.Count == 0) return;
                resetting = true;
                // Checked before the reset: a list that is not a DataView is the unbound case, and
                // only then is the grid re-bound after the reset.
                bool bound = bsSalaryCreditDetails.List is DataView;
                bsSalaryCredit.ResetBindings(false);
                if (!bound) { dataGridView1.DataSource = null; dataGridView1.DataSource = bsSalaryCreditDetails; }
                resetting = false;
            };
            // Clearing the flag lets the next Enter into the grid run its start-up steps again.
            dataGridView1.Leave += (s, e) => gridEntered = false;
            // Mono's grid adds a row again when a row just added is committed: that extra row goes;
            // and Mono's AddNew leaves the position where it was: the row added becomes the current
            // one, as on .NET, so that EndEdit commits it.
            bsSalaryCreditDetails.ListChanged += (s, e) =>
            {
                if (e.ListChangedType != ListChangedType.ItemAdded) return;
                if (dataGridView1.Rows.Count > bsSalaryCreditDetails.Count)
                    typeof(DataGridViewRowCollection).GetMethod("RemoveAtInternal", System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.NonPublic)
                        .Invoke(dataGridView1.Rows, new object[] { dataGridView1.Rows.Count - 1 });
                else if ((bsSalaryCreditDetails[e.NewIndex] as DataRowView)?.IsNew == true && bsSalaryCreditDetails.Position != e.NewIndex)
                    bsSalaryCreditDetails.Position = e.NewIndex;
            };
            // In a closed period the edit button is switched off as well as the permissions.
            if (Lib.Util.xIsClosedPeriod) this.Navigator.EnableEdit = this.Navigator.EnableEdit && !(Lib.Util.xIsClosedPeriod);
            #region sets

            // The daily price can have a fractional part (base / 30), so it is shown with
            // decimals.
            this.xSalaryDayPrice.DefaultCellStyle.Format = Lib.GUI.GetDecimalFormat(3);
            // The code column's button takes the same path as pressing '+': it opens the account
            // picker.
            Lib.GUI.SetTextAndButtonColumn(xCodeDataGridViewTextBoxColumn1, false, "کد", 80, Components.CMP.CellKeyPress.NO, 25, (o, r) =>
            {
                dataGridView1_OnKeyPlusPress(null, new KeyPressEventArgs('+'));
            });
            Lib.GUI.SetDataGridView(dataGridView1, false, Color.WhiteSmoke);
            // Leave hours are shown as hours and minutes.
            xLeaveHour.DefaultCellStyle.Format = "hh\\:mm";



            #region  MergeColumns
            // Each group below puts a shared caption over the columns it lists, such as overtime
            // hours with overtime pay, or entry delay, early leaving and fine together.
            dataGridView1.MergedColomns = new List<Components.DataGridViewMrg.DataGridViewMergeColumn>();
            var Add = new List<DataGridViewColumn>() { xAddHoure, xAddPrice };
            var Delay = new List<DataGridViewColumn>() { xEntryDelay, xLeavingSooner, xLateFine };
            var insu = new List<DataGridViewColumn>() { xInsurancePrice, xLeaderPrice };
            var Leaving = new List<DataGridViewColumn>() { xLeaveDays, xLeaveHour };
            var Other = new List<DataGridViewColumn>() { xIncPrice, xOtherDecrementPrice };
            dataGridView1.MergedColomns.Add(new Components.DataGridViewMrg.DataGridViewMergeColumn("add", "اضافه کار", Add));
            dataGridView1.MergedColomns.Add(new Components.DataGridViewMrg.DataGridViewMergeColumn("Leaving", "مرخصی", Leaving));
            dataGridView1.MergedColomns.Add(new Components.DataGridViewMrg.DataGridViewMergeColumn("Delay", "ترک کار", Delay));
            dataGridView1.MergedColomns.Add(new Components.DataGridViewMrg.DataGridViewMergeColumn("insu", "بیمه", insu));
            dataGridView1.MergedColomns.Add(new Components.DataGridViewMrg.DataGridViewMergeColumn("Other", "سایر", Other));
            #endregion

            // Only the columns meant for entry are listed, in entry order; the row number,
            // personnel number, account name, overtime pay, late fine and print button are left
            // out.
            dataGridView1.OrderColomns = new List<DataGridViewColumn>(){
                                                xCodeDataGridViewTextBoxColumn1 ,
                                                xSalaryBasePrice, xSalaryDayPrice, xActivityDays,
                                                xAddHoure,
                                                xLeaveDays, xLeaveHour, xAbsentDays,    
                                                xEntryDelay, xLeavingSooner,
                                                xInsurancePrice, xLeaderPrice,  xRewardPrice,
                                                xIncPrice, xOtherDecrementPrice,
                                                xCreditPrice          
                                                };         
            // The header handler keeps the default working days in step with the month. The two
            // details handlers work as a pair: ColumnChanging runs before a value is stored and
            // ColumnChanged after it.
            dsSalaryCredit1.spSalaryCredit_Select.ColumnChanging += new System.Data.DataColumnChangeEventHandler(spSalaryCredit_Select_ColumnChanging);
            dsSalaryCredit1.spSalaryCreditDetails_Select.ColumnChanging += new System.Data.DataColumnChangeEventHandler(spSalaryCreditDetails_Select_ColumnChanging);
            this.dsSalaryCredit1.spSalaryCreditDetails_Select.ColumnChanged += new System.Data.DataColumnChangeEventHandler(spSalaryCreditDetails_Select_ColumnChanged);
            // Deleting a row needs edit mode for the new total to be written, because
            // SetSumDetails does nothing outside edit mode.
            obneniaNavigator2.AfterDelete += (s, e) => { Navigator.Editable = true; SetSumDetails(); }; // a row deleted edits its document: the total follows, its save saves it
            #endregion
            // Alt+F1 opens the accounting article linked to the document, when it has one.
            this.PrivateShortcuts = new List<GeneralMenu.mnItem>
            {
                new GeneralMenu.mnItem("نمایش سند ریالی", (a,b)=> {if (Navigator["xArticle_"] != DBNull.Value) (new Accounting.frmArticle2(Navigator["xArticle_"].ToString())).ShowDialog();}, Keys.F1 | Keys.Alt),
            };
        }
        /// <summary>Opens the form on the document xSalaryCredit_.</summary>
        public frmSalaryCredit(int xSalaryCredit_) : this()
        {
            // Read by GetX on the first positioning; SetPositionWithKey then resets it to -1.
            _xSalaryCredit = xSalaryCredit_;
        }
        #region ColumnChanged Events

        /// <summary>
        /// When the month really changes, the default working days follow it: months 1 to 6 give
        /// 31, months 7 to 11 give 30 and month 12 gives 29. For example, moving from month 6 to
        /// month 7 changes the default from 31 to 30.
        /// </summary>
        void spSalaryCredit_Select_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            if (e.Column == dsSalaryCredit1.spSalaryCredit_Select.xMonthColumn && e.ProposedValue.ToString() != e.Row[e.Column].ToString())
            {
                // The question is only asked when the default actually changes; moving from month
                // 2 to month 5 keeps 31 and asks nothing.
                if (dsSalaryCredit1.spSalaryCreditDetails_Select.xActivityDaysColumn.DefaultValue.ToString() != ((int)e.ProposedValue <= 6 ? 31 : (int)e.ProposedValue < 12 ? 30 : 29).ToString())
                {
                    dsSalaryCredit1.spSalaryCreditDetails_Select.xActivityDaysColumn.DefaultValue = (int)e.ProposedValue <= 6 ? 31 : (int)e.ProposedValue < 12 ? 30 : 29;
                    // Existing rows are only updated with the user's consent, and only when the
                    // document has rows.
                    if (dsSalaryCredit1.spSalaryCreditDetails_Select.Count > 0 && Lib.MsgLib.Question("آیا تعداد روز کارکرد در لیست حقوق زیر ، متناسب با تعداد روز ماه انتخاب شده تغییر کند؟") == DialogResult.Yes)
                    {
                        // Each assignment goes through the details handlers, so every row's salary
                        // is recalculated and the total follows.
                        foreach (DataRow dr in bsSalaryCreditDetails.Cast<DataRowView>().Select(x => x.Row))
                        {
                            dr["xActivityDays"] = dsSalaryCredit1.spSalaryCreditDetails_Select.xActivityDaysColumn.DefaultValue;
                        }
                        // Commits the row still in edit so that the new values reach the table.
                        bsSalaryCreditDetails.EndEdit();
                    }
                }
            }
        }
        /// <summary>
        /// Recalculation runs only while creditPriceHasChanged is set. Each assignment to a derived
        /// column re-enters ColumnChanging and this handler before the next line here runs, and
        /// those nested calls can clear the flag. The late-fine block uses the flag as it was on
        /// entry; any other later block depends on what the nested calls left behind.
        /// </summary>
        void spSalaryCreditDetails_Select_ColumnChanged(object sender, DataColumnChangeEventArgs e)
        {
            // The nested assignments below can clear the flag, so its state on entry is kept for
            // the late-fine block.
            bool changedOnEntry_ = creditPriceHasChanged;
            #region SalaryAdd
            // Overtime pay: a day's pay is base / 30, and one overtime hour is 1.4 times that,
            // divided by 7.33. For example, base 3,000,000 with 10 hours gives 100,000 x 14 / 7.33
            // = 190,995.9, which is truncated to 190,995.
            if ((e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSalaryBasePriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xAddHoureColumn) && creditPriceHasChanged)
            {
                long SalaryBasePrice_ = 0;
                // An empty or unparseable base counts as 0, and so does an overtime count that
                // cannot be read.
                long.TryParse(e.Row["xSalaryBasePrice"].ToString(), out SalaryBasePrice_);
                if ((e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSalaryBasePriceColumn) && creditPriceHasChanged)
                {
                    // Setting the day price re-enters both handlers, and the nested call
                    // recalculates the salary and clears the flag. The day price is 1/30 of the
                    // base, so 3,000,000 gives 100,000.
                    e.Row["xSalaryDayPrice"] = SalaryBasePrice_ / 30.0;
                }
                decimal AddHoure = 0;
                decimal.TryParse(e.Row["xAddHoure"].ToString(), out AddHoure);
                long AddSalary_ = (long)((decimal)(SalaryBasePrice_ / 30.0) * (1.4M * AddHoure) / 7.33M);
                // This assignment sets the flag again through ColumnChanging when the amount
                // differs, so the salary is recalculated with the new overtime pay.
                e.Row["xAddPrice"] = AddSalary_;
                AddHourChanged = false;
                BasePriceHasChanged = false;
            }
            #endregion
            #region CreditLateFine
            // Late fine: entry delay plus early leaving, in minutes, is turned into hours and
            // charged at the overtime rate. For example, base 3,000,000 with 30 + 30 minutes gives
            // 100,000 x 1.4 x 1 / 7.33 = 19,099.59, which is truncated to 19,099.
            if ((e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSalaryBasePriceColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xEntryDelayColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xLeavingSoonerColumn
                ) && changedOnEntry_)
            {
                long SalaryBasePrice_ = 0;
                long.TryParse(e.Row["xSalaryBasePrice"].ToString(), out SalaryBasePrice_);
                decimal EntryDelay_ = 0;
                decimal.TryParse(e.Row["xEntryDelay"].ToString(), out EntryDelay_);
                decimal LeavingSooner_ = 0;
                decimal.TryParse(e.Row["xLeavingSooner"].ToString(), out LeavingSooner_);
                long x = (long)((decimal)(SalaryBasePrice_ / 30.0) * (1.4M * (EntryDelay_ + LeavingSooner_) / 60M) / 7.33M);

                // The fine column is not among those that ColumnChanging watches, so the flag is
                // raised here to make the nested call recalculate the salary.
                creditPriceHasChanged = true;
                e.Row["xLateFine"] = x;
            }
            #endregion
            #region CreditPrice
            // Salary of the row, recalculated when any of its inputs changes while the flag is
            // set.
            if (creditPriceHasChanged && (e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xActivityDaysColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSalaryDayPriceColumn || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xAddPriceColumn
                || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xInsurancePriceColumn || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xLeaderPriceColumn
                || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xIncPriceColumn || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xAbsentDaysColumn
                || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xRewardPriceColumn || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xLateFineColumn ||
                e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xOtherDecrementPriceColumn
                ))
            {
                // Any value that is empty or cannot be read counts as 0.
                int ActivityDays = 0;
                int.TryParse(e.Row["xActivityDays"].ToString(), out ActivityDays);
                int AbsentDays = 0;
                int.TryParse(e.Row["xAbsentDays"].ToString(), out AbsentDays);
                decimal SalaryDayPrice = 0;
                decimal.TryParse(e.Row["xSalaryDayPrice"].ToString(), out SalaryDayPrice);
                long AddPrice = 0;
                long.TryParse(e.Row["xAddPrice"].ToString(), out AddPrice);
                long InsurancePrice_ = 0;
                long.TryParse(e.Row["xInsurancePrice"].ToString(), out InsurancePrice_);
                long LeaderPrice_ = 0;
                long.TryParse(e.Row["xLeaderPrice"].ToString(), out LeaderPrice_);
                long LateFine_ = 0;
                long.TryParse(e.Row["xLateFine"].ToString(), out LateFine_);
                long IncPrice_ = 0;
                long.TryParse(e.Row["xIncPrice"].ToString(), out IncPrice_);
                long OtherDecrementPrice_ = 0;
                long.TryParse(e.Row["xOtherDecrementPrice"].ToString(), out OtherDecrementPrice_);
                long RewardPrice_ = 0;
                long.TryParse(e.Row["xRewardPrice"].ToString(), out RewardPrice_);


                // Days actually worked times the daily price, plus overtime, manager pay,
                // additions and reward, minus insurance, other deductions and late fine. For
                // example, 30 days worked less 2 absent at 100,000 gives 2,800,000; adding 190,995
                // overtime and taking off 200,000 insurance gives 2,790,995.
                decimal CreditPrice = (ActivityDays - AbsentDays) * SalaryDayPrice + AddPrice - InsurancePrice_ + LeaderPrice_ +
                                        IncPrice_ - OtherDecrementPrice_ + RewardPrice_ - LateFine_;



                // Runs the nested ColumnChanged for the salary column while the flag is still set,
                // so the header total is refreshed from there before the flag is cleared here.
                e.Row["xCreditPrice"] = CreditPrice;
                creditPriceHasChanged = false;
            }
            #endregion
            // Reached through the nested call above; clearing the flag first stops the total being
            // refreshed twice.
            if (e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xCreditPriceColumn && creditPriceHasChanged)
            {
                creditPriceHasChanged = false;
                SetSumDetails();
            }
        }
        #endregion

        /// <summary>
        /// Previous is enabled once the form has loaded.
        /// </summary>
        private void frmUser_Load(object sender, EventArgs e)
        {
            Navigator.EnablePrevious = true;
        }
        /// <summary>
        /// Sets the flag only when the parsed old and new values differ, and a value that cannot be
        /// parsed counts as 0. So replacing an empty cell with 0 triggers nothing, while changing
        /// 30 days to 29 does. The flag is never cleared here.
        /// </summary>
        private void spSalaryCreditDetails_Select_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            #region SalaryAdd
            if ((e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xActivityDaysColumn))
            {
                int ActivityDays1_ = 0;
                int ActivityDays2_ = 0;
                if ((int.TryParse(e.Row[e.Column].ToString(), out ActivityDays1_) ? ActivityDays1_ : 0) !=
                   (int.TryParse(e.ProposedValue.ToString(), out ActivityDays2_) ? ActivityDays2_ : 0)) creditPriceHasChanged = true;
            }
            // Overtime and lateness values can be fractional, so they are compared as decimals.
            if ((e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xAddPriceColumn
                || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xAddHoureColumn
                || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xEntryDelayColumn
                || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xLeavingSoonerColumn
                ))
            {
                decimal dec1_ = 0;
                decimal dec2_ = 0;
                if ((decimal.TryParse(e.Row[e.Column].ToString(), out dec1_) ? dec1_ : 0) != (decimal.TryParse(e.ProposedValue.ToString(), out dec2_) ? dec2_ : 0)) creditPriceHasChanged = true;
            }
            #endregion
            // Prices and absent days are compared as whole numbers.
            if ((e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSalaryBasePriceColumn ||
            e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xSalaryDayPriceColumn
            || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xRewardPriceColumn
            || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xOtherDecrementPriceColumn
            || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xInsurancePriceColumn
            || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xIncPriceColumn
            || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xLeaderPriceColumn
            || e.Column == dsSalaryCredit1.spSalaryCreditDetails_Select.xAbsentDaysColumn)
            )
            {
                long x1_ = 0;
                long x2_ = 0;
                if ((long.TryParse(e.Row[e.Column].ToString(), out x1_) ? x1_ : 0) != (long.TryParse(e.ProposedValue.ToString(), out x2_) ? x2_ : 0)) creditPriceHasChanged = true;
            }
        }
        private void SetSumDetails()
        {
            // Outside edit mode the stored total is left as it is, so viewing a document never
            // marks it as changed.
            if (!Navigator.Editable) return;
            long cp = 0;
            // Sums the salary of every row that has not been deleted, counting unparseable values
            // as 0. The details table only holds the document on screen, so this is that
            // document's total.
            long sum_ = dsSalaryCredit1.spSalaryCreditDetails_Select.Where(x => x.RowState != DataRowState.Deleted).Sum(x => long.TryParse(x["xCreditPrice"].ToString(), out cp) ? cp : 0);
            this.tbSum.Text = sum_.ToString();
            // Written to the header row as well as to the box, so that the total is saved with the
            // document.
            Navigator["xSumPrice"] = sum_;
        }
        private void dataGridView1_OnKeyPlusPress(object sender, KeyPressEventArgs e)
        {

            // The tag marks that the picker was requested from the keyboard; CellValidating reads
            // it.
            if (dataGridView1.EditingControl != null) dataGridView1.EditingControl.Tag = "EnterPressed";
            if (this.obneniaNavigator1.Editable)
            {
                // The picker only opens on the code column, and it starts from the row's current
                // account, or -1 when the row has none.
                if (dataGridView1.CurrentCell.ColumnIndex == xCodeDataGridViewTextBoxColumn1.Index)
                {
                    int xCode_ = int.Parse(obneniaNavigator2["xCode_"] == DBNull.Value ? "-1" : obneniaNavigator2["xCode_"].ToString());

                    Accounting.frmCodeListBase x1 = Accounting.HesabLib.frmCodeListNew(xCode_, Accounting.frmCodeListBase.WhichList.All);
                    x1.ShowDialog();
                    if (x1.DialogResult == DialogResult.Cancel)
                    {
                        // Cancelling empties the row's code and account name.
                        this.dataGridView1.Rows[dataGridView1.CurrentRow.Index].Cells[xCodeDataGridViewTextBoxColumn1.Index].Value = DBNull.Value;
                        this.obneniaNavigator2["xCode_Name"] = "";
                        return;
                    }
                    // Reloaded so that an account created in the picker can be found.
                    RefreshCodeSimple();
                    if (x1.xCode_ != -1)
                    {
                        obneniaNavigator2["xCode_"] = x1.xCode_.ToString();
                        SetCodeNames(x1.xCode_, dataGridView1.CurrentRow.Index);
                        bsSalaryCreditDetails.EndEdit();
                    }
                }
            }
        }
        /// <summary>
        /// If the code is missing from the cached list, the list is reloaded first. The grid cells
        /// and the active editor (when it is on that row) are also updated, so the displayed text matches the new account.
        /// </summary>
        public void SetCodeNames(int Code_, int RowIndex)
        {
            // First throws when the code is still missing after the reload.
            if (!dsSalaryCredit1.spCode_ComboSimple.Any(x => x.xCode_ == Code_)) RefreshCodeSimple();
            dsSalaryCredit.spCode_ComboSimpleRow dr = dsSalaryCredit1.spCode_ComboSimple.First(x => x.xCode_ == Code_);
            System.Data.DataRowView r = bsSalaryCreditDetails[RowIndex] as System.Data.DataRowView;
            // The key goes into the data row, and the display cells are written directly.
            r["xCode_"] = (int)dr["xCode_"];
            dataGridView1[xCodeNameDataGridViewTextBoxColumn.Index, RowIndex].Value = dr["xFullName"].ToString();
            dataGridView1[xCodeDataGridViewTextBoxColumn1.Index, RowIndex].Value = dr["xCode"].ToString();
            if (dataGridView1.EditingControl != null && dataGridView1.CurrentCell.RowIndex == RowIndex)
            {
                if (dataGridView1.CurrentCell.ColumnIndex == xCodeDataGridViewTextBoxColumn1.Index)
                    (dataGridView1.EditingControl as Components.TextAndButtonControl).Text = dr["xCode"].ToString();
                else if (dataGridView1.CurrentCell.ColumnIndex == xCodeNameDataGridViewTextBoxColumn.Index)
                    dataGridView1.EditingControl.Text = dr["xFullName"].ToString();
            }
            // Commits the row so that the new account is kept.
            bsSalaryCreditDetails.EndEdit();
        }
        /// <summary>
        /// Reloads the account list used to check typed codes and to find account names.
        /// </summary>
        private void RefreshCodeSimple()
        {
            spCode_ComboSimpleTableAdapter.Fill(this.dsSalaryCredit1.spCode_ComboSimple, 0, 0, -2, -2, 0, -2, -2);
        }

        private void obneniaNavigator1_BeforeSave(object sender, CancelEventArgs e)
        {
            // A document saved without a month gets the current month.
            if ((this.xMonthTextBox.SelectedValue ?? DBNull.Value) == DBNull.Value) this.xMonthTextBox.SelectedValue = int.Parse(Lib.Util.xCurMonth);
           
            // Pending grid and binding edits are committed before the defaults are applied and the
            // rows are renumbered, so that the last edit is not lost.
            dataGridView1.EndEdit();
            bsSalaryCreditDetails.EndEdit();
            Datum.SetDVC(DVCs, bsSalaryCredit, e); Datum.SetDVC(DVCs, bsSalaryCreditDetails, e);
            dataGridView1.EndEdit();
            // Rows are renumbered on every save.
            SetRow();
        }

        /// <summary>
        /// Renumbers the rows 1..n, in their current order, with no gaps. A missing row number
        /// counts as 0, so such rows come first, and ties are ordered by the absolute value of the
        /// key. For example, rows numbered 3, empty, 3 become 2, 1, 3, with the first 3 kept before
        /// the second when its key is smaller.
        /// </summary>
        private void SetRow()
        {
            // A lazy query: each pass reads the binding list again, so it always sees the rows as
            // they are then.
            IEnumerable<dsSalaryCredit.spSalaryCreditDetails_SelectRow> drs = from DataRowView x in bsSalaryCreditDetails.List select x.Row as dsSalaryCredit.spSalaryCreditDetails_SelectRow;

            foreach (DataRow dr in drs)
            {
                if (dr["xRow"] == DBNull.Value) dr["xRow"] = 0;
            }
            int i = 0;
            var rows_ = (from p in drs.Where(x => x.RowState != DataRowState.Deleted).OrderBy(x => x["xRow"]).ThenBy(x => Math.Abs(x.x_)) select new { x_ = p.x_, xRow = p.xRow }).ToList();
            // LINQ's OrderBy is stable, so sorting again by row number keeps the order of ties
            // found above.
            foreach (var dr in rows_.OrderBy(x => x.xRow))
            {
                dsSalaryCredit.spSalaryCreditDetails_SelectRow row_ = drs.First(x => x.x_ == dr.x_);
                row_.xRow = ++i;
                // Unchanged rows are marked modified so that their new numbers are sent to the
                // database.
                if (row_.RowState == DataRowState.Unchanged) row_.SetModified();
            }
        }

        private void obneniaNavigator1_AfterSave(object sender, EventArgs e)
        {
        }

        private void obneniaNavigator1_AfterEditableChange(object sender, EventArgs e)
        {
            // The header fields and the detail navigator follow the master's edit mode, and so
            // does the add-all-persons button.
            tbComments.ReadOnly = xMonthTextBox.ReadOnly = tbDate.ReadOnly = !navigator.Editable;
            obneniaNavigator2.Editable = btnInsert.Enabled = obneniaNavigator1.Editable;
            // The year part of the date can only be edited when the system setting allows it.
            tbDate.tbYear.ReadOnly = !Navigator.Editable || Registery.SystemRecord[Registery.SR.yearModifiable] != "1";
            this.tbDate.Select();
        }

        private void obneniaNavigator1_BeforeInsert(object sender, CancelEventArgs e)
        {
            // One document at a time is loaded (GetX): a new one starts from empty tables (its total
            // sums the whole rows' table; Mono's AddNew would leave the document shown current).
            dsSalaryCredit1.spSalaryCreditDetails_Select.Clear();
            dsSalaryCredit1.spSalaryCredit_Select.Clear();
            // New headers take the login period as their year, the current user as creator and
            // editor, a fresh number and the credit flag that GetX filters on, so the new document
            // shows up when paging.
            dsSalaryCredit1.spSalaryCredit_Select.xYearColumn.DefaultValue = Login.CrdBase.Period;
            tbDate.tbYear.ReadOnly = Registery.SystemRecord[Registery.SR.yearModifiable] != "1";
			string x_ = Util.xCurDate;
            // Same date rule as in the constructor: a date outside the current period becomes its
            // end date.
            if (Lib.Util.xCurPeriodStartDate.CompareTo(Lib.Util.xCurDate) > 0 || Lib.Util.xCurPeriodEndDate.CompareTo(Lib.Util.xCurDate) < 0)
            {
                x_ = Lib.Util.xCurPeriodEndDate;
            }
            else x_ = Lib.Util.xCurDate;
            tbDate.Date = x_;
            dsSalaryCredit1.spSalaryCredit_Select.xUser_Creator_Column.DefaultValue = dsSalaryCredit1.spSalaryCredit_Select.xUser_Editor_Column.DefaultValue = Util.xCurUser_;
            // The document number is read from the database each time a document is started.
            dsSalaryCredit1.spSalaryCredit_Select.xDocNoColumn.DefaultValue = GetNewDocNo();
            dsSalaryCredit1.spSalaryCredit_Select.xIsCreditColumn.DefaultValue = true;
            dsSalaryCredit1.spSalaryCredit_Select.xPeriod_Column.DefaultValue = Lib.Util.xCurPeriod_;
        }
        /// <summary>
        /// Returns the first column of the first row that the database function gives back, as
        /// text.
        /// </summary>
        private string GetNewDocNo()
        {
            string xCommand = "SELECT dbo.fGetDocNo()";
            DataRow dr = Lib.DataTier.GetTableData(xCommand, CommandType.Text).Rows[0];
            return dr[0].ToString();
        }
        private void btnInsert_Click(object sender, EventArgs e)
        {
            // Empty rows go first so that the person check below sees only real rows.
            RemoveEmptyRow();
            this.Navigator.EndEdit();
            xCode_ = -2;
            int Person_ = -1;
            // The person type used for staff must be set in the system settings; without it an
            // alarm is shown and nothing is added.
            if (Lib.Registery.SystemRecord[Registery.SR.Persons_] == "")
            {
                MsgLib.Alarm("توع اشخاص را برای پرسنل در تنظیمات سیستم/اشخاص مشخص نمایید. ");
            }
            else
            {

                Person_ = int.Parse(Lib.Registery.SystemRecord[Registery.SR.Persons_]);
                // Loads the accounts of the configured person type.
                tPersonAccountTableAdapter.Fill(this.dsSalaryCredit1.tPersonAccount, Person_);


                int p = 0;
                // Sorted by code; since LINQ sorting is stable, the personnel-number order only
                // decides between equal codes. A personnel number that cannot be read counts as 0.
                foreach (dsSalaryCredit.tPersonAccountRow dr in dsSalaryCredit1.tPersonAccount.OrderBy(x => int.TryParse(x["xPersonelNo"].ToString(), out p) ? p : 0).OrderBy(x => x.xCode))
                {
                    // Persons already in the document are skipped, so pressing the button again
                    // only adds those that are missing.
                    if (bsSalaryCreditDetails.Cast<DataRowView>().Any(x => (x.Row["xCode_"] ?? "-1").ToString() == dr.xCode_ + "")) continue;
                    object x_ = bsSalaryCreditDetails.AddNew();
                    dsSalaryCredit.spSalaryCreditDetails_SelectRow dr2 = (dsSalaryCredit.spSalaryCreditDetails_SelectRow)(x_ as DataRowView).Row;

                    // Each new row gets the person's account, code, name, base salary and
                    // personnel number.
                    dr2.xCode_ = dr.xCode_;
                    dr2.xCode = dr["xCode"] + "";
                    dr2.xCode_Name = dr["xFullName"] + "";
                    dr2["xSalaryBasePrice"] = dr["xSalaryBasePrice"];
                    dr2["xPersonelNo"] = dr["xPersonelNo"];
                }

                // Everything is committed before the empty rows are removed, the total is
                // refreshed and the rows are renumbered.
                dataGridView1.EndEdit();
                bsSalaryCreditDetails.EndEdit();
                obneniaNavigator2.EndEdit();
                dataGridView1.Focus();
                RemoveEmptyRow();
                bsSalaryCreditDetails.EndEdit();
                SetSumDetails();
                SetRow();
            }

        }

        // Mono raises the grid's Enter again each time the focus moves between the grid and its
        // editor (clearing the current cell then broke the commit of the edit): until the grid is
        // left, only the first Enter counts.
        bool gridEntered;
        private void dataGridView1_Enter(object sender, EventArgs e)
        {
            // Only the first Enter after the grid is left runs the steps below.
            if (gridEntered) return;
            gridEntered = true;
            if (bsSalaryCredit.Current == null) return;
            // An editable document with no rows gets its first row as soon as the grid is entered.
            if (navigator.Editable && bsSalaryCreditDetails.Count == 0)
            {
                dataGridView1_OnKeyInsertPress(sender, null);
            }
            this.dataGridView1.CurrentCell = null;


        }

        private void dataGridView1_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
        }

        /// <summary>
        /// Commits the grid's edit before the mode changes; the row's binding is committed only
        /// while the grid has focus.
        /// </summary>
        private void obneniaNavigator1_BeforeEditableChange(object sender, CancelEventArgs e)
        {
            dataGridView1.EndEdit();
            if (dataGridView1.Focused)
                bsSalaryCreditDetails.EndEdit();
        }
        private void obneniaNavigator1_OnViewReport(object sender, CancelEventArgs e)
        {
            // A report is given the current month when the document has none.
            if ((xMonthTextBox.SelectedValue ?? DBNull.Value) == DBNull.Value) xMonthTextBox.SelectedValue = int.Parse(Lib.Util.xCurMonth);
            // The leave-days data is only loaded for reports whose path names it, and it is loaded
            // for the current period.
            if (SelectedFreportPath.Contains("rptSalaryLeaveDaysReport"))
            {
                Lib.frmBase.FillAnyWhere(() => { spSalaryLeaveDaysReportTableAdapter.Fill(this.dsSalaryCredit1.spSalaryLeaveDaysReport, Util.xCurPeriod_); });
                FReport.RegisterData((DataTable)dsSalaryCredit1.spSalaryLeaveDaysReport, "SalaryLeaveDays");
            }
            // Each value is only passed to a report that declares a parameter of that name, so any
            // report can be chosen.
            if (FReport.Parameters.FindByName("xPeriod_") != null)
                FReport.SetParameterValue("xPeriod_", Util.xCurPeriod_);
			if (FReport.Parameters.FindByName("x_") != null)
                FReport.SetParameterValue("x_", (int)(Navigator["x_"]));
            if (FReport.Parameters.FindByName("xDate") != null)
                FReport.SetParameterValue("xDate", tbDate.Text);
            if (FReport.Parameters.FindByName("xMonth") != null)
                FReport.SetParameterValue("xMonth", xMonthTextBox.Text);
             if (FReport.Parameters.FindByName("xYear") != null)
                FReport.SetParameterValue("xYear", xYearTextBox.Text);
            if (FReport.Parameters.FindByName("xComments") != null)
                FReport.SetParameterValue("xComments", tbComments.Text);
            
        }

        private void obneniaNavigator1_AfterPositionChange(object sender, EventArgs e)
        {
        }

        /// <summary>
        /// Works on the code column while editing: a typed code must exist in the account list, and
        /// an empty code opened with Enter or '+' shows the account picker.
        /// </summary>
        private void dataGridView1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!Navigator.Editable) return;
            if (dataGridView1.EditingControl == null) return;
            if (!Navigator.Editable) return;
            // Reopens editing so that EditingControl holds the typed text.
            if (!dataGridView1.CurrentCell.ReadOnly) dataGridView1.BeginEdit(true);
            if (dataGridView1.EditingControl == null) return;

            // Checks are skipped while the grid is inserting a row between others.
            if (this.dataGridView1.isInsertBetween) return;
            // The account list is loaded on first use.
            if (bsCode.Count == 0) RefreshCodeSimple();
            string xCode_ = "-1";
            string Old_xCode_ = "-1";
            DataRow dr = (bsSalaryCreditDetails[e.RowIndex] as System.Data.DataRowView).Row;
            if (e.ColumnIndex == xCodeDataGridViewTextBoxColumn1.Index)
                if (dataGridView1.EditingControl.Text != "")
                {
                    // An unknown code is refused with an alarm, and the cell keeps the focus.
                    if (!dsSalaryCredit1.spCode_ComboSimple.Any(x => x.xCode == dataGridView1.EditingControl.Text))
                    {
                        MsgLib.Alarm("کد وارد شده صحیح نیست.");
                        e.Cancel = true;
                        return;
                    }
                    DataRow dr1 = dsSalaryCredit1.spCode_ComboSimple.First(x => x.xCode == dataGridView1.EditingControl.Text);
                    xCode_ = dr1["xCode_"].ToString();
                    Old_xCode_ = (dr["xCode_"] ?? "").ToString();
                    dr["xCode_"] = xCode_;
                    // Names are only rewritten when the account really changed.
                    if (Old_xCode_ != xCode_)
                    {
                        SetCodeNames(int.Parse(xCode_), e.RowIndex);
                        this.xCode_ = int.Parse(xCode_);

                    }
                }
                else if ((dataGridView1.EditingControl.Tag ?? "").ToString() == "EnterPressed")
                {
                    // The tag is cleared so that the picker opens once per key press.
                    dataGridView1.EditingControl.Tag = "";
                    Accounting.frmCodeListBase x1 = Accounting.HesabLib.frmCodeListNew(0, Accounting.frmCodeListBase.WhichList.All);
                    x1.ShowDialog();

                    // Cancelling the picker empties the row and keeps the focus in the cell.
                    if (x1.DialogResult == DialogResult.Cancel)
                    {
                        dr["xCode_"] = DBNull.Value;
                        dr["xCode_Name"] = "";
                        e.Cancel = true;
                        return;
                    }

                    // Reloaded so that the picked account can be found; SetNames does not reload
                    // it.
                    RefreshCodeSimple();
                    dr["xCode_"] = x1.xCode_.ToString();
                    SetNames(x1.xCode_, e.RowIndex);
                    // After picking, the base salary cell is the next one selected.
                    dataGridView1[xSalaryBasePrice.Index, dataGridView1.CurrentRow.Index].Selected = true;
                    this.xCode_ = x1.xCode_;
                    dataGridView1.EndEdit();
                    bsSalaryCreditDetails.EndEdit();
                }
            // A row left with no code and no account is removed, unless it is the grid's only row.
            if ((dataGridView1.EditingControl.Tag ?? "").ToString() != "EnterPressed" && e.ColumnIndex == xCodeDataGridViewTextBoxColumn1.Index)
            {

                DataRow dr1 = (bsSalaryCreditDetails[e.RowIndex] as System.Data.DataRowView).Row;


                if (dr1["xCode_"] == DBNull.Value && dr1["xCode"].ToString() == "")
                {
                    dr1["xCode"] = "";

                    if (dataGridView1.EditingControl != null && dr1["xCode_"] == DBNull.Value)
                    {
                        dataGridView1.EditingControl.Tag = "";

                        if (dataGridView1.RowCount <= 1) return;
                        bsSalaryCreditDetails.RemoveAt(e.RowIndex);
                    }
                }
            }


        }

        /// <summary>
        /// Puts the code and name of an account that is already in the account list into the grid,
        /// and into the open editor. Unlike SetCodeNames it does not reload the list or write the
        /// key to the data row.
        /// </summary>
        public void SetNames(int xCode_, int RowIndex)
        {
            dsSalaryCredit.spCode_ComboSimpleRow dr1 = dsSalaryCredit1.spCode_ComboSimple.First(x => x.xCode_ == xCode_);
            dataGridView1[xCodeDataGridViewTextBoxColumn1.Index, RowIndex].Value = dr1.xCode;
            dataGridView1[xCodeNameDataGridViewTextBoxColumn.Index, RowIndex].Value = dr1.xFullName;
            if (dataGridView1.EditingControl != null)
            {
                if (dataGridView1.CurrentCell.ColumnIndex == xCodeDataGridViewTextBoxColumn1.Index)
                    dataGridView1.EditingControl.Text = dr1.xCode + "";
                else if (dataGridView1.CurrentCell.ColumnIndex == xCodeNameDataGridViewTextBoxColumn.Index)
                    dataGridView1.EditingControl.Text = dr1.xFullName + "";
            }

            obneniaNavigator2.EndEdit();
        }
        /// <summary>
        /// Inserting a row goes through the detail navigator, whose BeforeInsert picks the next row
        /// number.
        /// </summary>
        private void dataGridView1_OnKeyInsertPress(object sender, KeyPressEventArgs e)
        {
            if (this.obneniaNavigator1.Editable) obneniaNavigator2.btnInsert_Click(sender, e);
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            string s = "";
            s = msg.WParam.ToString();
            // Ctrl+F2 runs the add-all-persons button; the key is still passed on to the base
            // class.
            if (msg.WParam.ToInt32() == (int)Keys.F2 && Control.ModifierKeys == Keys.Control)
                btnInsert.PerformClick();
            return base.ProcessCmdKey(ref msg, keyData);

        }
        /// <summary>
        /// A document passed to the constructor opens as is (move 0). Otherwise the form's opening
        /// state is the move, and the add state with insert permission also becomes 0.
        /// </summary>
        protected override void SetPositionWithKey()
        {
            int n = 0;
            if (_xSalaryCredit < 0) n = (int)xOpenState;
            if (this.xOpenState == OpenState.Add && Navigator.EnableInsert)//اگر حالت افزودن باز شده بود و دسترسی افزودن هم داشت
            {
                n = 0;
            }
            Navigator.GetX(n);
            // The given document is opened once; paging then moves from the current one.
            _xSalaryCredit = -1;
        }

        /// <summary>
        /// Loads the lookup data: the month titles for the month box, and the persons that the
        /// Excel import matches codes and personnel numbers against.
        /// </summary>
        public override bool FillAction()
        {
            vShowPersonsTableAdapter.Connection.ConnectionString =
            _SearchTitle_SelectTableAdapter1.Connection.ConnectionString = Lib.Datum.Organ.GetConnectionStr();


            _SearchTitle_SelectTableAdapter1.Fill(dsSalaryCredit1._SearchTitle_Select, 0, 17);

            int Person_ = -1;
            // When the setting is empty or not a number, TryParse leaves 0, so the persons are
            // loaded for person type 0.
            int.TryParse(Lib.Registery.SystemRecord[Registery.SR.Persons_], out Person_);


            vShowPersonsTableAdapter.Fill(dsSalaryCredit1.vShowPersons, Person_);
            return true;
        }
        /// <summary>
        /// Commits every edit and writes both tables to the database. Focus moves to the date box
        /// first, out of the grid.
        /// </summary>
        public override bool UpdateAction(obneniaNavigator.CommandKind cmx)
        {

            RemoveEmptyRow();
            dataGridView1.EndEdit();
            this.tbDate.Focus();
            bsSalaryCredit.EndEdit();
            bsSalaryCreditDetails.EndEdit();
            // The header is written before the details only while it is new; an existing header is
            // written after its details. First throws when no header is loaded.
            if (dsSalaryCredit1.spSalaryCredit_Select.First().RowState == DataRowState.Added || dsSalaryCredit1.spSalaryCredit_Select.First().RowState == DataRowState.Detached)
            {
                int x = 0;
                int.TryParse(tbArticleNo.Text, out x);

                spSalaryCredit_SelectTableAdapter.Update(dsSalaryCredit1.spSalaryCredit_Select);
                spSalaryCreditDetails_SelectTableAdapter.Update(dsSalaryCredit1.spSalaryCreditDetails_Select);
            }
            else
            {
                spSalaryCreditDetails_SelectTableAdapter.Update(dsSalaryCredit1.spSalaryCreditDetails_Select);
                spSalaryCredit_SelectTableAdapter.Update(dsSalaryCredit1.spSalaryCredit_Select);
            }
            // Any command other than a plain save also registers the document's accounting
            // article.
            if (cmx != obneniaNavigator.CommandKind.Save)
            {
                spSalaryCredit_SelectTableAdapter.spSalaryCredit_RegArticle((int)(Navigator["x_"]));
            }
            return true;
        }

        /// <summary>
        /// Removes the grid rows whose code cell is empty. They are collected first and removed
        /// afterwards, so that removing does not shift the indexes still to be read.
        /// </summary>
        private void RemoveEmptyRow()
        {
            ArrayList ral = new ArrayList();
            for (int i = 0; i < dataGridView1.Rows.Count; i++)
            {
                if (dataGridView1[xCodeDataGridViewTextBoxColumn1.Index, i].Value.ToString() == "") ral.Add(dataGridView1.Rows[i]);
            }
            foreach (DataGridViewRow r in ral)
            {
                // A row already out of the grid has index -1 and is skipped.
                if (r.Index > -1) dataGridView1.Rows.Remove(r);
            }
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        private void xMonthTextBox_SelectedIndexChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// A new row is numbered one past the highest row that has not been deleted, so rows 1, 2
        /// and 5 give 6; a document with no rows starts at 1.
        /// </summary>
        private void obneniaNavigator2_BeforeInsert(object sender, CancelEventArgs e)
        {
            if (dsSalaryCredit1.spSalaryCreditDetails_Select.Any(x => x.RowState != DataRowState.Deleted)) dsSalaryCredit1.spSalaryCreditDetails_Select.xRowColumn.DefaultValue = dsSalaryCredit1.spSalaryCreditDetails_Select.Where(x => x.RowState != DataRowState.Deleted).Max(x => x.xRow) + 1;
            else dsSalaryCredit1.spSalaryCreditDetails_Select.xRowColumn.DefaultValue = 1;
        }

        /// <summary>
        /// Copies the current document as a new one in the database, then opens the copy.
        /// </summary>
        private void obneniaNavigator1_OnRepeat(object sender, EventArgs e)
        {
                                if (Util.xIsClosedPeriod)return;
            // Edit mode is left first; when that is refused and the form is still editable,
            // nothing is copied.
            if (Navigator.Editable) Navigator.Editable = false;
            if (Navigator.Editable) return;
            if (bsSalaryCredit.Current == null) return;

            if (Lib.MsgLib.Question("آیا سند جاری، مجددا ثبت شود؟") != DialogResult.Yes) return;

            // Both values are converted to integers before being joined into the command.
            string xCommand = "EXEC spSalaryCredit_Duplicate " + Convert.ToInt32(Navigator["x_"]) + "," + Convert.ToInt32(Util.xCurUser_);
            DataRow dr = Lib.DataTier.GetTableData(xCommand, CommandType.Text).Rows[0];

            // The procedure returns -1 as the key when it registered nothing.
            if (dr["xSalaryCredit_"].ToString() == "-1") Lib.MsgLib.Note("هیچ سندی ثبت نشد.");
            else
            {
                Lib.MsgLib.Note("سند محاسبه حقوق به شماره " + dr["xDocNo"] + " ثبت شد.");
                // The navigator is pointed at the copy before GetX(0) loads it.
                Navigator.Curx_ = (int)dr["xSalaryCredit_"];
                Navigator.GetX(0);
            }
        }

        private void dataGridView1_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {


            // Prints the salary slip of the detail navigator's current row.
            if (e.ColumnIndex == PtinPrint.Index)
            {
                AccountingGold.frmPayIOPrintDialog frm = new AccountingGold.frmPayIOPrintDialog("SalaryFish");
                frm.OwnerForm = this;
                int xCopyCount_ = 0;
                // The number of copies comes from the station settings, with 0 when the setting is
                // not a number; the user's choice is saved back.
                frm.CopyCount = int.TryParse(Registery.StationRecord[Registery.STR.PrintCopy], out xCopyCount_) ? xCopyCount_ : 0;
                frm.frmnvgtr = obneniaNavigator2;
                frm.ShowDialog();
                if (frm.DialogResult == DialogResult.Cancel)
                {
                    return;
                }
                else
                {
                    Registery.StationRecord[Registery.STR.PrintCopy] = frm.CopyCount + "";
                    FReport = new FastReport.Report();
                    FReport.Load(Util.FReportPath + frm.xReportPath);
                    FReport.PrintSettings.Printer = frm.SelectedPrinter;
                    FReport.RegisterData((DataTable)dsSalaryCredit1.spSalaryCredit_Select, "tSalaryCredit");
                    // Only the current row that is not deleted is handed to the report;
                    // CopyToDataTable throws when no row matches.
                    FReport.RegisterData(dsSalaryCredit1.spSalaryCreditDetails_Select.Where(x => x.RowState != DataRowState.Deleted && x.x_ == (int)obneniaNavigator2["x_"]).CopyToDataTable(), "tSalaryCreditDetails");
                    FReport.PrintSettings.Copies = frm.CopyCount;

                    // The month's first and 31st day in the current year, with the month padded to
                    // two digits: month 7 gives Y/07/01 and Y/07/31.
                    if (FReport.Parameters.FindByName("xDate1") != null)
                        FReport.SetParameterValue("xDate1", Util.xCurYear + "/" + int.Parse(xMonthTextBox.SelectedValue.ToString()).ToString("00") + "/01");
                    if (FReport.Parameters.FindByName("xDate2") != null)
                        FReport.SetParameterValue("xDate2", Util.xCurYear + "/" + int.Parse(xMonthTextBox.SelectedValue.ToString()).ToString("00") + "/31");
                    if (FReport.Parameters.FindByName("xMonth") != null)
                        FReport.SetParameterValue("xMonth", xMonthTextBox.Text);
                    if (FReport.Parameters.FindByName("xYear") != null)
                        FReport.SetParameterValue("xYear", xYearTextBox.Text);
                    if (FReport.Parameters.FindByName("xVisitor_") != null)
                        FReport.SetParameterValue("xVisitor_", int.Parse(obneniaNavigator2["xCode_"].ToString()));
                    if (FReport.Parameters.FindByName("xConnectionstr") != null)
                        FReport.SetParameterValue("xConnectionstr", Datum.Organ.GetConnectionStr());
                    if (this.FReport != null)
                    {
                        frmShowFReport.SetGeneralParameter(FReport, this.Text);
                        if (frm.PrintViewKind == PrintKind.Direct)
                        {
                            // The after-print event only runs when direct printing succeeds.
                            if (frmShowFReport.PrintDirectly(FReport)) OnAfterPrint(this, e);
                        }
                        else
                        {
                            var reportshowfrm = new frmShowFReport(FReport);
                            reportshowfrm.Owner = this;
                            reportshowfrm.ShowDialog();
                        }
                    }
                    else
                    {
                        MsgLib.Note("هیچ گزارشی در مورد فرم زیر یافت نشد.");

                    }
                }
            }
        }

        private void obneniaNavigator1_BeforeImport(object sender, CancelEventArgs e)
        {

        }

        
        private void button1_Click(object sender, EventArgs e)
        {
           
        }

        /// <summary>
        /// Adds one detail row for each row of an Excel file, and sets the account from a code,
        /// personnel number or key found in the file.
        /// </summary>
        private void btnExcelImport_Click(object sender, EventArgs e)
        {

            // The header is committed before rows are added to it.
            this.bsSalaryCredit.EndEdit();
            Excel ex = new Excel();
            OpenFileDialog fd = new OpenFileDialog();
            fd.Filter = "Excel File (*.xlsx)|*.xlsx";
            if (fd.ShowDialog() == DialogResult.Cancel) return;
            // Only the grid's editable columns can be imported.
            List<DataGridViewColumn> cs = (from DataGridViewColumn x in dataGridView1.Columns
                                           where !x.ReadOnly
                                           select x).ToList();

            string __myMoosColumns = "";
            string systemrecord = Lib.Registery.SystemRecord[Lib.Registery.SR.MusColumns];
            // A setting that is empty or made only of zeros means the column map is built from
            // those columns. Each contributes its property name, its header text and the full type
            // name of its dataset column, each followed by a comma, and the entries are joined by
            // MooChar. First throws when a grid column's property is not a column of the details
            // table.
            if (systemrecord.Trim('0') == "")
                __myMoosColumns = string.Join(Util.MooChar + "", cs.Select(x => x.DataPropertyName + "," + x.HeaderText + "," + dsSalaryCredit1.spSalaryCreditDetails_Select.Columns.Cast<DataColumn>().First(y => y.ColumnName == x.DataPropertyName).DataType.FullName + ",").ToArray());
            else __myMoosColumns = systemrecord;
            DataTable dt = new DataTable();
            Lib.frmImportExcel f = new frmImportExcel(fd.FileName, __myMoosColumns);

            if (f.ShowDialog() != System.Windows.Forms.DialogResult.OK) return;
            dt = f._Maindt;
            foreach (DataRow r in dt.Rows)
            {
                this.bsSalaryCreditDetails.AddNew();
                // The row just added is the last one in the list, and SetCodeNames is given its index
                // (Mono's AddNew leaves Position on the row that was current).
                int added = this.bsSalaryCreditDetails.Count - 1;
                // The row just added is the last one in the list.
                DataRow dr = (this.bsSalaryCreditDetails.List.Cast<DataRowView>().Last().Row);
                foreach (string c in dt.Columns.Cast<DataColumn>().Select(x => x.ColumnName))
                {
                    // Read-only dataset columns are never overwritten from the file, nor a value by an empty cell.
                    if (!dsSalaryCredit1.spSalaryCreditDetails_Select.Columns[c].ReadOnly && r[c] != DBNull.Value) dr[c] = r[c];
                    // A personnel number or code that matches a person sets that person's account;
                    // one that matches no person leaves the account as it is.
                    if (c == "xPersonelNo" || c == "xCode")
                        if (dsSalaryCredit1.vShowPersons.Any(x => x[c].ToString() == r[c].ToString()))
                            SetCodeNames(dsSalaryCredit1.vShowPersons.First(x => x[c].ToString() == r[c].ToString()).xCode_, added);
                    // A key read from the file is applied directly; SetCodeNames reloads the
                    // account list and then throws when the key is still unknown.
                    if (c == "xCode_")
                        SetCodeNames((int)(dr[c]), added);
                }
            }

            // Imported rows are numbered after the existing ones by SetRow.
            SetRow();
        }
    }
}
