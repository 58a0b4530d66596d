/*
 * A Windows Forms editor for product factors: one header row in spProductFactor_Select with two
 * child lists, details and derives, each line holding a depot, a matter, an amount, a price and a
 * sum. Choosing a product rebuilds both lists from that product's recipe tables (InsertDetails).
 * SetAmount then scales the lines by the amount box and adds an expense, and SetPrice re-totals
 * after price or amount edits. The navigator's editable-state events switch controls to read-only,
 * drop blank grid lines and accept changes. UpdateAction writes the three tables and passes the
 * keys gathered in DetailsHasChange during the edit to CalcProductFinishedPrice.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Windows.Forms;
using Lib;
using Product.Input.ds;
using Product.Input.ds.dsProductFactorTableAdapters;
using System.Data.SqlClient;
using System.Data;
using Accounting;
using System.Linq;
using System.ComponentModel;
using Lib.Permission;
using Components;

namespace Product
{
    public partial class frmProductFactor : frmBase
    {      
        /// <summary>
        /// Each of the three rights is kept only while the current period is open; the navigator's
        /// rights are then combined with them, and the derives navigator copies the details
        /// navigator's rights.
        /// </summary>
        private void frmMatter_Load(object sender, EventArgs e)
        {
            if (DesignMode)
                return;
            can.CanUpdate = can.CanUpdate && !Util.xIsClosedPeriod;
            can.CanInsert = can.CanInsert && !Util.xIsClosedPeriod;
            can.CanDelete = can.CanDelete && !Util.xIsClosedPeriod;
            Navigator.CanUser = Navigator.CanUser & can;
            nvgtrProductDrives.CanUser = nvgtrProductDetails.CanUser;
        }
        private void spProductFactor_Select_ColumnChanging(object sender, DataColumnChangeEventArgs e)
        {
            // Old and proposed amounts are compared as decimals, and text that fails to parse
            // counts as 0, so "5" replaced by "5.0" does not recalculate. SetAmount reads the
            // factor amount from tbAmount's text, not from this row.
            if (e.Column == dsProductFactor1.spProductFactor_Select.xAmountColumn)
            {
                Decimal d = 0, d2 = 0;
                Decimal.TryParse(e.Row["xAmount"].ToString(), out d);
                Decimal.TryParse(e.ProposedValue.ToString(), out d2);
                if (d != d2)
                    SetAmount();
            }
            // A depot change is flagged only while the navigator is editable and the value's text
            // actually differs.
            if (e.Column == dsProductFactor1.spProductFactor_Select.xDepot_Column)
            {
                if (Navigator.Editable)
                    if (e.Row["xDepot_"].ToString() != e.ProposedValue.ToString())
                    {
                        pDepotChanged = true;
                    }
            }


        }
        /// <summary>
        /// A deleted header row adds a key in "factor-matter-depot-2" form, built from its own x_;
        /// rows without a matter add nothing.
        /// </summary>
        private void spProductFactor_Select_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (e.Row["xMatter_"] != DBNull.Value)
                DetailsHasChange.Add(e.Row["x_"] + "-" + e.Row["xMatter_"] + "-" + e.Row["xDepot_"] + "-2");
        }
        /// <summary>
        /// Detail lines build the same key as header rows, but take the factor id from
        /// xProductFactor_.
        /// </summary>
        private void spProductFactorDetails_Select_RowDeleting(object sender, DataRowChangeEventArgs e)
        {
            if (e.Row["xMatter_"] != DBNull.Value)
                DetailsHasChange.Add(e.Row["xProductFactor_"] + "-" + e.Row["xMatter_"] + "-" + e.Row["xDepot_"] + "-2");
        }
        /// <summary>
        /// When the navigator is about to become editable, the current header's values are kept in
        /// FactorRowItemArrayBeforeEdit, but only if that row still belongs to the table.
        /// </summary>
        private void obneniaNavigator1_BeforeEditableChange(object sender, CancelEventArgs e)
        {
            if (obneniaNavigator1.Editable == false)
                if (bsFactor.Current != null)
                {
                    if (dsProductFactor1.spProductFactor_Select.Contains((bsFactor.Current as DataRowView).Row as dsProductFactor.spProductFactor_SelectRow))
                        FactorRowItemArrayBeforeEdit = (bsFactor.Current as DataRowView).Row.ItemArray;
                }

            // Clearing CurrentCell closes any open cell editor, so its text reaches the row before
            // EndEdit commits it.
            if (calvezaDatagrid1.Focused || calvezaDatagrid1.EditingControl != null)
            {
                calvezaDatagrid1.CurrentCell = null;
                nvgtrProductDetails.EndEdit();
            }
            // The rest runs only when editing ends: lines with an empty matter code are removed
            // from both grids.
            if (obneniaNavigator1.Editable == false)
                return;
            // Rows are gathered first and removed afterwards, because removing rows while counting
            // through them by index would shift the later rows and skip some. Rows whose Index is
            // -1 are not removed.
            ArrayList al = new ArrayList();
            for (int i = 0; i < calvezaDatagrid1.Rows.Count; i++)
                if (calvezaDatagrid1[xMatterCodeDataGridViewTextBoxColumn.Index, i].Value.ToString() == "")
                    al.Add(calvezaDatagrid1.Rows[i]);
            foreach (DataGridViewRow dr in al)
                if (dr.Index > -1)
                    calvezaDatagrid1.Rows.Remove(dr);

            ArrayList al1 = new ArrayList();
            for (int i = 0; i < dgvFactorDerives.Rows.Count; i++)
                if (dgvFactorDerives[xMatterCode.Index, i].Value.ToString() == "")
                    al1.Add(dgvFactorDerives.Rows[i]);
            foreach (DataGridViewRow dr in al1)
                if (dr.Index > -1)
                    dgvFactorDerives.Rows.Remove(dr);

            if (calvezaDatagrid1.Focused || calvezaDatagrid1.EditingControl != null)
            {
                calvezaDatagrid1.CurrentCell = null;
                nvgtrProductDetails.EndEdit();
            }
        }
        private void obneniaNavigator1_AfterEditableChanged(object sender, EventArgs e)
        {

            // The chained assignment makes every listed box read-only exactly when the navigator
            // is not editable. The year part of the date box stays read-only in both states.
            bool b = dgvFactorDerives.ReadOnly = cmxProductCode.ReadOnly = cmxPrdDepot.ReadOnly = tbPrice.ReadOnly = tbFactorNo.ReadOnly = tbExpense.ReadOnly = tbDate.ReadOnly = cmxDepot.ReadOnly = tbAmount.ReadOnly = !obneniaNavigator1.Editable;
            nvgtrProductDrives.Editable = nvgtrProductDetails.Editable = obneniaNavigator1.Editable;
            tbDate.tbYear.ReadOnly = true;

            tbFactorNo.Select();
            // AcceptChanges runs with list-change events switched off, so the bound controls are
            // not refreshed in the middle of it.
            if (!obneniaNavigator1.Editable) { bsFactor.RaiseListChangedEvents = false; dsProductFactor1.AcceptChanges(); bsFactor.RaiseListChangedEvents = true; } // saved or dropped: under Mono the box left writes its value back
        }
        private void obneniaNavigator1_BeforeSave(object sender, CancelEventArgs e)
        {
            if (bsFactor.Current == null)
                return;
            // Datum.SetDVC gets the same cancel arguments as the save. SetPrice then runs before
            // the EndEdit calls, so text still being typed in a grid cell is counted in the
            // totals.
            Datum.SetDVC(DVCs, bsFactor, e);
            SetPrice();
            nvgtrProductDetails.EndEdit();
            nvgtrProductDrives.EndEdit();
            Navigator.EndEdit();

            Accounting.Factor.ds.dsFactor.spFactorDetails_SelectRow[] oldrows = 
                new Accounting.Factor.ds.dsFactor.spFactorDetails_SelectRow[0];
            DataRow rowCurFactor = (bsFactor.Current as DataRowView).Row;
            object[] rowFactorall = (bsFactor.Current as DataRowView).Row.ItemArray;
        }
        private void obneniaNavigator1_AfterSave(object sender, EventArgs e)
        {
        }
        public override bool FillAction()
        {
            // A single chained assignment points all four table adapters at the current
            // organisation's connection string.
            spProductFactor_SelectTableAdapter.Connection.ConnectionString = spProductFactorDetails_SelectTableAdapter.Connection.ConnectionString =
                spProductFactorDerives_SelectTableAdapter.Connection.ConnectionString = spProductFactorCostSharedTableAdapter.Connection.ConnectionString = Datum.Organ.ConnectionStr;
            return true;
        }

        public override bool UpdateAction(obneniaNavigator.CommandKind command)
        {
            bsFactor.EndEdit();
            bsFactorDetails.EndEdit();
            bsFactorDerives.EndEdit();
            // A new header is saved before its lines, which refer to it through xProductFactor_.
            // For an existing header the lines are saved first and the header last.
            if (dsProductFactor1.spProductFactor_Select.First().RowState == DataRowState.Added ||
                dsProductFactor1.spProductFactor_Select.First().RowState == DataRowState.Detached)
            {
                spProductFactor_SelectTableAdapter.Update(dsProductFactor1.spProductFactor_Select);
                spProductFactorDetails_SelectTableAdapter.Update(dsProductFactor1.spProductFactorDetails_Select);
                spProductFactorDerives_SelectTableAdapter.Update(dsProductFactor1.spProductFactorDerives_Select);
            }
            else
            {
                spProductFactorDetails_SelectTableAdapter.Update(dsProductFactor1.spProductFactorDetails_Select);
                spProductFactorDerives_SelectTableAdapter.Update(dsProductFactor1.spProductFactorDerives_Select);
                spProductFactor_SelectTableAdapter.Update(dsProductFactor1.spProductFactor_Select);
            }
            // For any command except New, the factor's key with "*2" in the matter and depot
            // places is added to the changed keys.
            if (command != obneniaNavigator.CommandKind.New)
                DetailsHasChange.Add(Navigator["x_"] + "-*2-*2-2");

            Accounting.DataTier.CalcProductFinishedPrice(DetailsHasChange, true);
            return true;
        }
        private void obneniaNavigator1_AfterInsert(object sender, EventArgs e)
        {
            tbFactorNo.Select();
        }
        /// <summary>
        /// GetX gets 0 unless xCurFactor_ is "-2", in which case it gets the numeric value of
        /// xOpenState. A Temporary open state with insert allowed sets it back to 0.
        /// </summary>
        protected override void SetPositionWithKey()
        {
            int i = 0;
            if (xCurFactor_ == "-2")
                i = (int)xOpenState;

            if (xOpenState == frmBase.OpenState.Temporary && Navigator.EnableInsert)
                i = 0;


            Navigator.GetX(i);
        }
        private void tbAleki2_Enter(object sender, EventArgs e)
        {
            
            // Focus moves backward only when Shift is the sole modifier held; Shift with Ctrl goes
            // forward.
            if (ModifierKeys == Keys.Shift)
                PreviousControl(tbAleki2);
            else
                NextControl(tbAleki2);
        }
        private void calvezaDatagrid1_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // When not editing, selecting a list row moves bsFactor to the header with the same
            // x_. The event arguments are never read, so callers pass null.
            if (Navigator.Editable == true)
                return;
            if (bsProductDetailsList.Current == null)
                return;

            bsFactor.Position = bsFactor.Find("x_", (bsProductDetailsList.Current as DataRowView)["x_"]);
        }
        private void bsFactorList_PositionChanged(object sender, EventArgs e)
        {
            calvezaDatagrid1_RowHeaderMouseClick(sender, null);
        }
        private void SetAmount()
        {
            // The recipe tables for the current product are loaded only if they are empty, and are
            // then reused by later calls.
            if (dsProductFactor1.spProductDetails_Select.Rows.Count < 1)
                Datum.Transmit.Fill(sqldaProductDetailsSelect, dsProductFactor1.spProductDetails_Select,
                    new Datum.Organ.SqlInParameter[] { new Datum.Organ.SqlInParameter("@xProduct_", Navigator["xProduct_"].ToString()) }, null, false);
            if (dsProductFactor1.spProductDerives_Select.Rows.Count < 1)
                Datum.Transmit.Fill(sqldaProductDerives_Select, dsProductFactor1.spProductDerives_Select,
                    new Datum.Organ.SqlInParameter[] { new Datum.Organ.SqlInParameter("@xProduct_", Navigator["xProduct_"].ToString()) }, null, false);


            // d adds up only the detail sums. Example: recipe amount 2, tbAmount 10 and price 3
            // give a line amount of 20 and a sum of 60.
            decimal d = 0;
            // CurrentRows skips lines that are marked deleted. Lines whose matter is not in the
            // recipe keep their values.
            foreach (DataRow dr in dsProductFactor1.spProductFactorDetails_Select.Select("", "", DataViewRowState.CurrentRows))
            {
                DataRow[] dRows = dsProductFactor1.spProductDetails_Select.Select("xMatter_ =" + dr["xMatter_"]);
                if (dRows.Length < 1)
                    continue;
                decimal xPrice = 0;
                decimal pamount = 0;
                decimal famount = 0;
                decimal.TryParse(dr["xPrice"].ToString(), out xPrice);
                decimal.TryParse(dRows[0]["xAmount"].ToString(), out pamount);
                decimal.TryParse(tbAmount.Text, out famount);
                dr["xAmount"] = pamount * famount;
                dr["xSum"] = xPrice * pamount * famount;
                d = d + (xPrice * pamount * famount);
            }

            bsFactorDetails.EndEdit();


            // Derive lines are scaled the same way, but their sums are not added to d.
            foreach (DataRow dr in dsProductFactor1.spProductFactorDerives_Select.Select("", "", DataViewRowState.CurrentRows))
            {
                DataRow[] dRows = dsProductFactor1.spProductDerives_Select.Select("xMatter_ =" + dr["xMatter_"]);
                if (dRows.Length < 1)
                    continue;
                decimal xPrice = 0;
                decimal pamount = 0;
                decimal famount = 0;
                decimal.TryParse(dr["xPrice"].ToString(), out xPrice);
                decimal.TryParse(dRows[0]["xAmount"].ToString(), out pamount);
                decimal.TryParse(tbAmount.Text, out famount);

                dr["xAmount"] = pamount * famount;
                dr["xSum"] = xPrice * pamount * famount;
            }

            bsFactorDerives.EndEdit();



            decimal weight = 0;

            // A zero or unparseable amount becomes 1, so the division below never divides by zero.
            Decimal.TryParse(tbAmount.Text, out weight);
            if (weight == 0)
                weight = weight + 1;

            decimal xExpense = 0;
            // If no product item is selected, the null-conditional yields null, the parse fails
            // and the expense is 0. Example: expense 1.5 with weight 10 floors to 15; with d = 60
            // the total is 75 and the unit price is floor(75 / 10) = 7.
            decimal.TryParse((cmxProductCode.SelectedItem as DataRowView)?.Row["xExpense"].ToString(), out xExpense);
            xExpense = Math.Floor(xExpense * weight);


            tbExpense.Price = xExpense.ToString();
            d = d + xExpense;
            tbPrice.Price = Math.Floor((d) / weight).ToString();
            tbPriceSum.Price = d.ToString();
        }
        /// <summary>
        /// Recomputes the current detail line's sum and the factor totals from the detail lines
        /// plus the expense.
        /// </summary>
        private void SetPrice()
        {
            if (bsFactor.Current == null)
                return;

            decimal xSum = 0;

            // Totals are rebuilt here when the details table has rows.
            if (dsProductFactor1.spProductFactorDetails_Select.Rows.Count > 0)
            {
                decimal xPrice = 0;
                decimal xAmount = 0;
                // While a cell is open, its editor text is used for the column being edited,
                // because that value has not reached the row yet; the other factor is read from
                // the row.
                if (calvezaDatagrid1.Focused || calvezaDatagrid1.EditingControl != null)
                {
                    if (calvezaDatagrid1.EditingControl != null && calvezaDatagrid1.CurrentCell.ColumnIndex == xPriceDataGridViewTextBoxColumn.Index)
                        Decimal.TryParse(calvezaDatagrid1.EditingControl.Text, out xPrice);
                    else
                        Decimal.TryParse(nvgtrProductDetails["xPrice"].ToString(), out xPrice);
                    if (calvezaDatagrid1.EditingControl != null && calvezaDatagrid1.CurrentCell.ColumnIndex == xAmountDataGridViewTextBoxColumn.Index)
                        Decimal.TryParse(calvezaDatagrid1.EditingControl.Text, out xAmount);
                    else
                        Decimal.TryParse(nvgtrProductDetails["xAmount"].ToString(), out xAmount);
                    nvgtrProductDetails["xSum"] = xPrice * xAmount;
                }
                Int64 xSumFactorDetails = 0;
                // Each line's xSum is read as a whole number, and text that does not parse as
                // Int64 adds 0. Example: sums 60 and 40, expense 15 and weight 10 give a total of
                // 115 and a price of 11.
                foreach (DataRowView mtDataRow in bsFactorDetails.List)
                {
                    Int64.TryParse(mtDataRow.Row["xSum"].ToString(), out xSumFactorDetails);

                    xSum = xSum + xSumFactorDetails;
                }



                decimal weight = 0;

                Decimal.TryParse(tbAmount.Text, out weight);
                if (weight == 0)
                    weight = weight + 1;

                long LblPrice = 0;

                long.TryParse(tbExpense.Price, out LblPrice);

                xSum = xSum + LblPrice;




                tbPrice.Price = Math.Floor((decimal)xSum / weight).ToString();
                tbPriceSum.Price = xSum.ToString();
            }


            #region تجمیع فاکتور مخلوط
            // For derive lines only the current line's xSum is refreshed; the factor totals are
            // not changed here.
            if (dsProductFactor1.spProductFactorDerives_Select.Rows.Count > 0)
            {
                decimal xPrice = 0;
                decimal xAmount = 0;
                if (dgvFactorDerives.Focused || dgvFactorDerives.EditingControl != null)
                {
                    if (dgvFactorDerives.EditingControl != null && dgvFactorDerives.CurrentCell.ColumnIndex == xPriceDataGridViewTextBoxColumn1.Index)
                        Decimal.TryParse(dgvFactorDerives.EditingControl.Text, out xPrice);
                    else
                        Decimal.TryParse(nvgtrProductDrives["xPrice"].ToString(), out xPrice);
                    if (dgvFactorDerives.EditingControl != null && dgvFactorDerives.CurrentCell.ColumnIndex == xAmountDataGridViewTextBoxColumn.Index)
                        Decimal.TryParse(dgvFactorDerives.EditingControl.Text, out xAmount);
                    else
                        Decimal.TryParse(nvgtrProductDrives["xAmount"].ToString(), out xAmount);
                    nvgtrProductDrives["xSum"] = xPrice * xAmount;
                }



            }
            #endregion
        }


        /// <summary>
        /// Passes null event arguments on to the derives row-header handler.
        /// </summary>
        private void bsProductDerivesList_PositionChanged(object sender, EventArgs e)
        {
            dgvFactorDerives_RowHeaderMouseClick(sender, null);
        }
        private void obneniaNavigator1_BeforeInsert(object sender, CancelEventArgs e)
        {
            // One voucher at a time is loaded (GetX): a new one starts from empty tables.
            foreach (DataTable t in new DataTable[] { dsProductFactor1.spProductFactorDetails_Select, dsProductFactor1.spProductFactorDerives_Select, dsProductFactor1.spProductFactor_Select, dsProductFactor1.spProductDetails_Select, dsProductFactor1.spProductDerives_Select }) t.Clear();
            // The product box then shows none, as .NET's binding shows an emptied list (Mono's kept the voucher's product,
            // and the box left as editing starts copied its items into the new voucher)
            cmxProductCode.SelectedValue = DBNull.Value;
            // The default number is fetched when the insert starts, so the new header row takes it
            // as its xNo.
            dsProductFactor1.spProductFactor_Select.xNoColumn.DefaultValue = GetNewNo();
        }
        private string GetNewNo()
        {
            // Asks the database function for the next number in the current period; the first
            // column of the first row comes back as text.
            string sql = "SELECT dbo.fGetProductFactorNewNo (" + Lib.Util.xCurPeriod_ + ",1);";
            DataRow dr = Lib.DataTier.GetTableData(sql, CommandType.Text).Rows[0];
            return dr[0].ToString();
        }
        private void tbAleki_Enter(object sender, EventArgs e)
        {
            // Commits pending edits, then, if editing, validates the form and runs the DVC checks.
            // Edit mode is left only when those checks do not cancel.
            base.Navigator.EndEdit();
            if (this.Navigator.Editable == false)
                return;
            this.Validate();
            System.ComponentModel.CancelEventArgs e1 = new System.ComponentModel.CancelEventArgs();
            Datum.SetDVC(DVCs, bsFactor, e1);
            if (e1.Cancel)
                return;
            Navigator.Editable = false;
        }
        private void tbExpense_Validated(object sender, EventArgs e)
        {
            // A changed expense re-totals the price while a header is being edited.
            if (Navigator.Editable == false)
                return;
            if (bsFactor.Current == null)
                return;
            SetPrice();
        }
        private void cmxProductName_Validating(object sender, CancelEventArgs e)
        {
            if (Navigator.Editable == false)
                return;
            bsFactorDetails.EndEdit();

            string curValue = "";
            if (bsProduct.Current != null)
                curValue = Navigator["xProduct_"].ToString();
            object NewValue = (sender as SelectProduct).SelectedValue;
            // An empty pick, or the product already on the header, leaves the lines untouched.
            if (NewValue == null || NewValue == DBNull.Value)
            {
                return;
            }
            if (curValue == NewValue.ToString())
                return;

            if (NewValue == DBNull.Value)
                return;

            // If lines already exist, the user is asked whether the lines should change with the
            // new product. Answering No puts the header's product back into the picker.
            if (bsFactorDetails.Count > 0 || bsFactorDerives.Count > 0)
                if (MsgLib.Question("آیا اقلام فاکتور متناسب با محصول انتخابی تغییر کند؟") == DialogResult.No)
                {
                    (sender as SelectProduct).SelectedValue = Navigator["xProduct_"];
                    return;
                }



            Navigator["xProduct_"] = NewValue; // under Mono EndEdit does not take the value from the picker first
            bsFactor.EndEdit();
            InsertDetails(NewValue);

        }
        /// <summary>
        /// Rebuilds the details and derives lines for NewProduct from its recipe rows, then
        /// rescales them through SetAmount.
        /// </summary>
        private void InsertDetails(object NewProduct)
        {
            string return_value;

            if (cmxProductCode.SelectedValue != null && cmxProductCode.SelectedValue != DBNull.Value)
            {
                // The price procedure runs only when a product is selected, with the current date,
                // period and user. Its output @xResult defaults to "0" when null.
                Datum.Transmit.Fill(sqldaSetProductPrice, new DataTable(), new Datum.Organ.SqlInParameter[] {
                    new Datum.Organ.SqlInParameter("@xDate", Lib.Util.xCurDate),
                    new Datum.Organ.SqlInParameter("@xProduct_", NewProduct.ToString()),
                    new Datum.Organ.SqlInParameter("@xPeriod_", Lib.Util.xCurPeriod_.ToString()),
                    new Datum.Organ.SqlInParameter("@xUser_", Lib.Util.xCurUser_.ToString()) }, null, false);
            }
            return_value = (sqldaSetProductPrice.SelectCommand.Parameters["@xResult"].Value ?? "0").ToString();
            dsProductFactor1.spProductDetails_Select.Clear();

            
                Datum.Transmit.Fill(sqldaProductDetailsSelect, dsProductFactor1.spProductDetails_Select,
                    new Datum.Organ.SqlInParameter[] { new Datum.Organ.SqlInParameter("@xProduct_", NewProduct.ToString()) }, null, false);

                // Every existing detail line is removed before the recipe lines are added.
                foreach (object ob in bsFactorDetails)
                    bsFactorDetails.Remove(ob);


                foreach (DataRow dr in dsProductFactor1.spProductDetails_Select.Rows)
                {
                    // Each recipe row becomes one new line carrying its depot, matter, amount,
                    // price, price × amount sum, unit name and the header's x_. The code column
                    // shows code and name merged.
                    bsFactorDetails.Position = bsFactorDetails.IndexOf(bsFactorDetails.AddNew()); // under Mono the grid moves the position back to its current row
                    nvgtrProductDetails["xDepot_"] = dr["xDepot_"];
                    SetDepot((int)dr["xDepot_"]);
                    nvgtrProductDetails["xMatter_"] = dr["xMatter_"];
                    nvgtrProductDetails["xAmount"] = dr["xAmount"];
                    nvgtrProductDetails["xMatterCode"] = Util.GetMerge(dr["xMatterCode"].ToString(), dr["xMatterName"].ToString());
                    nvgtrProductDetails["xMatterName"] = dr["xMatterName"];
                    nvgtrProductDetails["xPrice"] = dr["xPrice"];
                    nvgtrProductDetails["xProductFactor_"] = Navigator["x_"];
                    decimal p = 0;
                    decimal a = 0;
                    decimal.TryParse(dr["xPrice"].ToString(), out p);
                    decimal.TryParse(dr["xAmount"].ToString(), out a);
                    nvgtrProductDetails["xSum"] = p * a;
                    nvgtrProductDetails["xUnit_Name"] = dr["xUnit_Name"];
                }



                // This expense is not final: SetAmount at the end recomputes tbExpense, and there
                // a zero amount counts as 1.
                decimal expense = 0;
                decimal.TryParse((cmxProductCode.SelectedItem as DataRowView).Row["xExpense"].ToString(), out expense);
                decimal size = 0;
                decimal.TryParse(tbAmount.Text, out size);
                expense = Math.Floor(expense * size);
                tbExpense.Price = expense.ToString();

                bsFactorDetails.EndEdit();

                dsProductFactor1.spProductDerives_Select.Clear();

                Datum.Transmit.Fill(sqldaProductDerives_Select, dsProductFactor1.spProductDerives_Select,
                    new Datum.Organ.SqlInParameter[] { new Datum.Organ.SqlInParameter("@xProduct_", NewProduct.ToString()) }, null, false);

                foreach (object ob in bsFactorDerives)
                    bsFactorDerives.Remove(ob);


                // Derive lines are built the same way, but their code column holds the plain
                // matter code.
                foreach (DataRow dr in dsProductFactor1.spProductDerives_Select.Rows)
                {
                    bsFactorDerives.Position = bsFactorDerives.IndexOf(bsFactorDerives.AddNew());
                    nvgtrProductDrives["xDepot_"] = dr["xDepot_"];
                    SetDepot((int)dr["xDepot_"], nvgtrProductDrives);
                    nvgtrProductDrives["xMatter_"] = dr["xMatter_"];
                    nvgtrProductDrives["xAmount"] = dr["xAmount"];
                    nvgtrProductDrives["xMatterCode"] = dr["xMatterCode"];
                    nvgtrProductDrives["xMatterName"] = dr["xMatterName"];
                    nvgtrProductDrives["xPrice"] = dr["xPrice"];
                    nvgtrProductDrives["xProductFactor_"] = Navigator["x_"];
                    decimal p = 0;
                    decimal a = 0;
                    decimal.TryParse(dr["xPrice"].ToString(), out p);
                    decimal.TryParse(dr["xAmount"].ToString(), out a);
                    nvgtrProductDrives["xSum"] = p * a;
                    nvgtrProductDrives["xUnit_Name"] = dr["xUnit_Name"];
                }


                bsFactorDerives.EndEdit();
           

            // SetAmount scales the lines from the recipe rows, not from their current values, so
            // repeated calls do not compound. Any exception from the EndEdit that follows is
            // ignored.
            this.SetAmount();
            try
            {
                this.Navigator.EndEdit();
            }
            catch
            {
            }
        }
        private void obneniaNavigator1_OnPositionChange(object sender, EventArgs e)
        {
            // A header whose xIsLocked reads "True" gets rights that keep can's show, insert and
            // print flags and pass false in the other two places; any other header gets can
            // unchanged.
            if (bsFactor.Current != null)
                Navigator.CanUser = (Boolean.TrueString == Navigator["xIsLocked"].ToString() ? new Lib.Permission.CanUser(can.CanShow, false, can.CanInsert, false, can.CanPrint) : this.can);
        }
        private void calvezaDatagrid1_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // curDg records which grid was entered last; SetMatterName uses it to pick the
            // navigator to read from.
            curDg = calvezaDatagrid1;
            if (DialogResult == DialogResult.Cancel)
                return;
            if (!calvezaDatagrid1.Focused)
                return;
            if (calvezaDatagrid1.RowCount < 1)
                return;
            if (e.ColumnIndex != this.xMatterCode.Index)
                return;
        }
        private void calvezaDatagrid1_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (Navigator.Editable == false)
                return;
            if (calvezaDatagrid1.EditingControl == null)
                return;
            // Validation runs only while a cell editor is open. Its text is checked against
            // lookups and written to the backing row.
            DataRow drWHRRequestDetails = (bsFactorDetails[e.RowIndex] as DataRowView).Row;
            if (e.ColumnIndex == this.xDepotNo.Index)
            {
                if (calvezaDatagrid1.EditingControl.Text != "")
                {
                    // The typed depot number must match a row in bsDepot; otherwise an alarm is
                    // shown and the cell stays open. A match writes the depot id, plus the number
                    // merged with the name, to both the row and the grid cell.
                    int drOrgan = bsDepot.Find("xDepotNo", (calvezaDatagrid1.EditingControl as obneniaDataGridViewTextAndButtonAndLabelEditingControl).textbox1.Text);
                    if (drOrgan == -1)
                    {
                        MsgLib.Alarm("کد انبار وارد شده صحیح نیست.");
                        e.Cancel = true;
                        return;
                    }
                    else
                    {
                        DataRow drValue = (bsDepot[drOrgan] as DataRowView).Row;
                        string newValue = drValue["x_"].ToString();
                        

                        drWHRRequestDetails["xDepot_"] = newValue;
                        drWHRRequestDetails["xDepotNo"] = Util.GetMerge(drValue["xDepotNo"].ToString(), drValue["xDepot_Name"].ToString());
                        if (calvezaDatagrid1.EditingControl != null)
                        {

                            calvezaDatagrid1.CurrentRow.Cells[xDepotNo.Index].Value = Util.GetMerge(drValue["xDepotNo"].ToString(), drValue["xDepot_Name"].ToString());
                        }

                        return;
                    }
                }
                else
                {
                    // An empty depot cell that was left with Enter clears the marker, keeps the
                    // cell open and hands over to the plus-key handler.
                    if ((calvezaDatagrid1.EditingControl.Tag??"").ToString() == "EnterPressed")
                    {
                        calvezaDatagrid1.EditingControl.Tag = "";
                        e.Cancel = true;
                        calvezaDatagrid1_OnKeyPlusPress(sender, null);
                       
                        return;
                    }
                }
                
            }

            if (e.ColumnIndex == xMatterCode.Index)
            {
                int oldValue = -1;
                int.TryParse(nvgtrProductDetails["xMatter_"].ToString(), out oldValue);
                DataRow[] drComputerCode = null;
                string NewValue = "";
                if (e.ColumnIndex != xMatterCode.Index)
                    NewValue = nvgtrProductDetails["xMatterCode"].ToString();

                else
                    NewValue = (((calvezaDatagrid1.EditingControl as obneniaDataGridViewTextAndButtonAndLabelEditingControl).textbox1.Text));

                // Single quotes are doubled so the typed code can sit inside the filter string. An
                // unknown non-empty code raises an alarm and cancels, while an empty code passes.
                drComputerCode = dsProductFactor1.spMatter_Combo.Select("xMatterCode = '" + NewValue.Replace("'", "''") + "'");
                if (drComputerCode.Length < 1)
                {
                    if (NewValue != "")
                    {
                        MsgLib.Alarm("کد کالای وارد شده وجود ندارد.");
                        e.Cancel = true;
                    }
                    return;
                }
                else
                {
                    object newCmxMatterName_x = drComputerCode[0]["x_"];
                    // The matter id is written and the name refreshed only when the id really
                    // changes.
                    if (oldValue != (int)(newCmxMatterName_x))
                    {
                        nvgtrProductDetails["xMatter_"] = newCmxMatterName_x;
                        this.SetMatterName(new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
                        oldValue = (int)newCmxMatterName_x;
                    }
                }
            }

            // SetPrice reads the editor's text here, because the new price or amount has not been
            // committed to the row yet.
            if (e.ColumnIndex == xAmountDataGridViewTextBoxColumn.Index || e.ColumnIndex == xPriceDataGridViewTextBoxColumn.Index)
            {
                SetPrice();
            }
        }
        /// <summary>
        /// Reads the current matter id from whichever grid curDg names, and calls SetNames only
        /// when it differs from xCurMatter_. Example: with xCurMatter_ "7" and a row matter of 9,
        /// SetNames(9, row) runs; an unparseable xCurMatter_ counts as 0.
        /// </summary>
        private void SetMatterName(DataGridViewCellEventArgs e)
        {
            int oldValue = -1;
            if (curDg == calvezaDatagrid1)
                int.TryParse(nvgtrProductDetails["xMatter_"].ToString(), out oldValue);
            else
                int.TryParse(nvgtrProductDrives["xMatter_"].ToString(), out oldValue);

            int curMatter = 0;
            if (oldValue == ((int.TryParse(xCurMatter_, out curMatter)) ? curMatter : 0))
                return;
            SetNames(oldValue, e.RowIndex);
        }
    }
}
