/*
 * Event handlers for an order-entry form: they pick a customer, path or share through dialogs,
 * fill default values (including a computed order number) into each new order row, turn keystrokes
 * into form actions, recompute price totals and start a quick order from the barcode text boxes.
 * Most handlers do nothing unless Navigator.Editable is true, so they act only while a row is
 * being edited. The busy flag links the handlers: pTyepe__SelectedindexChanged clears it, and
 * pType_SelectedIndexChanged copies the selected share's texts only while it is still set. Many
 * handlers end with EndEdit on Navigator, navOrder or the binding source, which commits the values
 * set on the controls into the current order row.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Lib;
using Components;
using Peyk.Forms.ds.dsAccountAccessTableAdapters;
using System.Data.SqlClient;
using Peyk.Objects;


namespace Peyk
{
    public partial class frmOrder : frmBase
    {
        #region Event

        private void btnSelectPerson_Click(object sender, EventArgs e)
        {
            // Each key is a column header for the dialog and each value is the field shown in that
            // column; the int array gives the matching column widths 100 and 250.
            var fields = new Dictionary<string, string>();
            fields.Add("نام و نام خانوادگی", "Name");
            fields.Add("تلفن", "Tel");
            // Clearing the filter makes the dialog list every row of the binding source, not only
            // those left by an earlier search.
            spPath_ComboBindingSource.Filter = "";
            var fdlg = new frmDialog(
                spPath_ComboBindingSource,
                fields, "ID", "Name",
                new Action(SelectPerson),
                "Person",
                new int[] { 100, 250 });
            if (fdlg.ShowDialog() == DialogResult.Cancel)
                return;

            // The chosen ID goes both into the navigator's xPath_ field and into the pPerson_
            // combo, so the field and the control agree before EndEdit commits the row.
            Navigator["xPath_"] = fdlg.SelectedRow["ID"].ToString();
            pPerson_.SelectedValue = fdlg.SelectedRow["ID"].ToString();
            spOrder_BindingSource.EndEdit();
        }

        /// <summary>
        /// This builds the number as the period, then the highest PeriodPart in the period plus one
        /// padded to three digits, then the period again. For period 12 with a highest part of 7,
        /// that gives "12" + "008" + "12" = "1200812". If the period has no orders yet, max() returns
        /// NULL and fn_FillNumber starts the period at "001".
        /// </summary>
        private string GetPeriodPart()
        {
            // The period value is pasted into the SQL text at both ends of the number and again in
            // the where clause.
            string s = "select '" + 
                Util.xCurPeriod_ + "' + dbo.fn_FillNumber(max(PeriodPart) + 1, 3) " +
                "+ '" + Util.xCurPeriod_ + "' from Peyk..spOrder_Select(0,0,1,0,'' ) " +
                    "where Period_ = " + Util.xCurPeriod_ ;
            // Rows[0][0] is the single value the select returns.
            return DataTier.GetTableData(s, CommandType.Text).Rows[0][0].ToString();
        }

        private void spOrder_BindingSource_AddingNew(object sender, CancelEventArgs e)
        {
            // Keeps the default date inside the current period: a current date before the period
            // start gives the start date, one after the period end gives the end date, and any
            // date in between is used as it is. Ordinal string comparison orders the dates
            // correctly only when all three strings use the same fixed-width format.
            string date;
            if (string.Compare(Util.xCurPeriodStartDate, Util.xCurDate, StringComparison.Ordinal) > 0)
                date = Util.xCurPeriodStartDate;
            else
                if (string.Compare(Util.xCurPeriodEndDate, Util.xCurDate, StringComparison.Ordinal) < 0)
                    date = Util.xCurPeriodEndDate;
                else
                    date = Util.xCurDate;
            // The year box stays read-only unless the navigator is editable and the Tafsil system
            // record is "1".
            ucPeriod.tbYear.ReadOnly = !Navigator.Editable || Registery.SystemRecord[Registery.SR.Tafsil] != "1";
            // DefaultValue on these dataset columns is copied into the row the binding source is
            // about to create, so each new order starts with these values.
            dsOrder.spOrder_Select.xDateColumn.DefaultValue = date;
            dsOrder.spOrder_Select.xPeriod_Column.DefaultValue = Util.xCurPeriod_;
            // GetPeriodPart runs a query on every new row, so the number reflects the highest
            // PeriodPart stored when the row is added.
            dsOrder.spOrder_Select.xNoColumn.DefaultValue = GetPeriodPart();
            // The driver, share and path columns are set to DBNull only when their combo has rows;
            // otherwise their earlier default stays.
            if (spPerson_Combo.Count > 0)
                dsOrder.spOrder_Select.xDriver_Column.DefaultValue = DBNull.Value;
            if (spShare_Combo.Count > 0)
                dsOrder.spOrder_Select.xShareOrder_Column.DefaultValue = DBNull.Value;
            if (spPath_ComboBindingSource.Count > 0)
                dsOrder.spOrder_Select.xPath_Column.DefaultValue = DBNull.Value;
            dsOrder.spOrder_Select.xServiceStatusColumn.DefaultValue = 1;
            dsOrder.spOrder_Select.xPeyamentKindColumn.DefaultValue = 1;
            // TimeOfDay.ToString() gives "hh:mm:ss" followed by fractions, so the first five
            // characters keep hours and minutes, e.g. 09:05:30 becomes "09:05".
            dsOrder.spOrder_Select.xTimeColumn.DefaultValue = DateTime.Now.TimeOfDay.ToString().Substring(0,5);
        }

        private void tbBarCode_TextChanged(object sender, EventArgs e)
        {
            pType.Select();
            // Records that the barcode text changed.
            barCodeChanged = true;
        }

        private void btnAddDriver_Click(object sender, EventArgs e)
        {
            if (spPerson_Combo.Count < 0)
                return;
            var frm = new frmRegDriverIo(spPerson_Combo);
            DialogResult rslt = frm.ShowDialog();
            // An empty driver value after the dialog closes means nothing was chosen, and no
            // driver row is added.
            if (frm.xDriver.ToString() == "")
                return;
            spDriverIo_BindingSource.AddNew();
            // AddNew makes the new row current, so Current is the row just added.
            DataRow dr = (spDriverIo_BindingSource.Current as DataRowView).Row;
            dr["Driver"] = frm.xDriver;
            // Refills the driver table with the driver value passed as the Barcode parameter, then
            // refreshes its grid so the row is shown.
            Datum.Transmit.Fill(spDriverIo_TableAdapter, dsOrder.spDriverIo_Select,
                new Datum.Organ.SqlInParameter[] { new Datum.Organ.SqlInParameter("Barcode", frm.xDriver.ToString()) },
                null, false);
            pdats["spDriverIo_Select"].RefreshTable();
            pType.Select();
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // For the key messages ProcessCmdKey receives, WParam is the virtual-key code, so the
            // numbers below compare with Keys values, e.g. 113 is Keys.F2 and 27 is Keys.Escape.
            int i = (int)msg.WParam;

            // User-set shortcuts for this form are checked first, so a key listed there wins over
            // the fixed keys below.
            DataRow[] drr = DataTier.ShortcutTable.Select("TableName = 'frmOrder'");
            for (int xs = 0; xs < drr.Length; xs++)
            {
                DataRow dr = drr[xs];
                // Rows with no key are skipped before the cast, which would fail on an empty
                // value.
                if (dr["key_"].ToString() == "")
                    continue;
                bool b = (int)dr["key_"] == i;
                if (b)
                    switch (dr["key_name"].ToString())
                    {
                        case "btnNavInsert":
                        case "btnNavEdit":
                        case "btnNavDelete":
                        case "btnNavView":
                        case "btnOrder":
                        case "btnPaeyment":
                            Form frm = null;
                            // The form named by the shortcut row is opened modally, and the order
                            // list is refreshed afterwards so changes made in that form appear.
                            frm = ShowForms.GetForm(dr["key_name"].ToString(), dr["EditFormName"].ToString(), null);
                            frm.Tag = dr["key_name"].ToString();
                            frm.Text = dr["TabText"].ToString();
                            frm.ShowDialog();
                            navOrder.RefreshTable(new string[] { "TableRow" });
                            return true;
                    }
            };

            if (i == 113)
            {
                btnAddDriver_Click(null, null);
                return true;
            }

            if (Navigator.Editable)
            {
                // Escape blanks every entry field and returns focus to pType; when pType already
                // has focus, the key goes on to the checks below.
                if (i == 27 && !pType.Focused)
                {
                    tbType.Text =
                    pTypeName.Text =
                    pType.Text =
                    pPersonTel.Text =
                    pPerson_.Text =
                    pOrderKind.Text =
                    pPerson_Driver.Text =
                    tbCourier.Text =
                    calvezaPrice1.Text =
                    calvezaPrice3.Text =
                    msMCreditCard.Text =
                    tbAddress.Text =
                    tbShareOrder.Text =
                    tbPath.Text =
                    tbCommodity.Text = "";
                    bool b = pType.Focus();
                    return true;
                }
            }
            // 189 (OemMinus) and 109 (Subtract) start a quick order from the cash barcode box, and
            // 106 (Multiply) from the credit-card box.
            if (i == 189 || i == 109)
            {
                tbBarCode_TextBox_MouseDoubleClick(mtbBarCode_Cash, null);
                return true;
            }
            if (i == 106)
            {
                tbBarCode_TextBox_MouseDoubleClick(mtbBarCode_CreditCard, null);
                return true;
            }
            if (pType.Focused)
            {
                // 107 (Add) opens the picker that belongs to whichever of pType, pPerson_ or
                // pPerson_Driver has focus.
                if (i == 107)
                {
                    btnSelectPath_Click(false, null);
                    return true;
                }
            }
            if (pPerson_.Focused)
            {
                if (i == 107)
                {
                    btnSelectPerson_Click(false, null);
                    return true;
                }
            }
            if (pPerson_Driver.Focused)
            {
                if (i == 107)
                {
                    btnSelectDriver_Click(false, null);
                    return true;
                }
            }
            // Space in an empty courier box fills in the fixed courier text instead of typing a
            // space.
            if (tbCourier.Focused && tbCourier.Text == "")
            {
                if (i == 32)
                {
                    tbCourier.Text = "پیک";
                    return true;
                }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void pTyepe__SelectedindexChanged(object sender, EventArgs e)
        {
            if (Navigator.Editable == false)
                return;

            // Null and DBNull both count as no selection; comparing with == works because
            // DBNull.Value is a single shared instance.
            if ((pType.SelectedValue ?? DBNull.Value) == DBNull.Value)
                return;

            SetShareOrder((int)pType.SelectedValue);
            // Clearing busy here makes a following pType_SelectedIndexChanged stop before it
            // copies the share texts.
            busy = false;
        }

        private void pType_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Navigator.Editable == false)
                return;

            // The picker runs once the new row is shown (Mono shows it in the controls one by one: the
            // customer's texts copied before would be cleared).
            if ((pType.SelectedValue ?? DBNull.Value) == DBNull.Value)
                BeginInvoke(new EventHandler(btnSelectPath_Click), sender, e);

            
            // The selection is committed before the busy check, so it is saved even when the texts
            // below are not copied.
            navOrder.EndEdit();

            if (busy == false)
                return;

            busy = false;

            tbType.Text = pTypeName.Text;
            tbShareOrder.Text = (pTypeName.SelectedItem as DataRowView)["ShareOrder"].ToString();
            // For the row whose ID is -1, the path and commodity boxes keep what they already
            // hold.
            if ((int)(pType.SelectedItem as DataRowView).Row["ID"] != -1)
            {
                tbPath.Text = (pTypeName.SelectedItem as DataRowView)["ReciveAddress"].ToString();
                tbCommodity.Text = (pTypeName.SelectedItem as DataRowView)["ComAddress"].ToString();
            }


        }

        private void pdat5pCombo1_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (Navigator.Editable == false)
                return;

            if (spOrder_BindingSource.Current == null)
                return;

            if (pPerson_.SelectedValue == null)
                return;

            long r = 0;

            // If the Tariff value is missing or not a whole number, TryParse leaves r at 0, so the
            // price becomes "0".
            long.TryParse((pPerson_.SelectedItem as DataRowView).Row["Tariff"].ToString(), out r);

            calvezaPrice1.Price = r.ToString();

            navOrder.EndEdit();
        }

        private void pCom_Validating(object sender, CancelEventArgs e)
        {
            if (Navigator.Editable == false)
                return;

            if (spOrder_BindingSource.Current == null)
                return;

            // The person dialog opens on leaving the field only when no person is selected.
            if (pPerson_.SelectedValue != null)
                return;

            btnSelectPerson_Click(sender, e);
        }

        private void ShowPathList()
        {
            spPath_ComboBindingSource.Filter = "";
            var fPath = new frmPath();
            fPath.frm.CanSelectRecord = true;
            if (fPath.ShowDialog() == DialogResult.Cancel)
                return;

            // The path list is refreshed before the selection so a path just added in the dialog
            // is already in the combos when its ID is set.
            pdats["spPath_Select"].RefreshTable();
            // Both person combos get the same ID, and the phone, address and price are copied from
            // the chosen row.
            pPerson_.SelectedValue = pPersonTel.SelectedValue = fPath.frm.SelectedRow["ID"].ToString();
            pPersonTel.Text = fPath.frm.SelectedRow["تلفن"].ToString();
            tbAddress.Text = fPath.frm.SelectedRow["Address"].ToString();
            calvezaPrice1.Text = fPath.frm.SelectedRow["Price"].ToString();
            Navigator.EndEdit();
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            var ce = new CancelEventArgs(false);
            // SetDVC reports a failed check by setting Cancel, and the form then stays in edit
            // mode.
            Datum.SetDVC(DVCs, spOrder_BindingSource, ce);
            if (ce.Cancel)
                return;
            // printAfterSave is set before edit mode is switched off.
            printAfterSave = true;
            Navigator.Editable = false;
            pType.Select();
            pdats["spDriverIo_Select"].RefreshTable();
        }

        private void spOrder_BindingSource_CurrentChanged(object sender, EventArgs e)
        {

        }

        void expense_Change()
        {
            long r1 = 0, r2 = 0;
            double d = 0;

            if (Navigator.Editable == false)
                return;

            // Prices that do not parse count as 0.
            long.TryParse(calvezaPrice1.Price, out r1);
            long.TryParse(calvezaPrice2.Price, out r2);
            if (pOrderKind.SelectedItem != null)
                double.TryParse((pOrderKind.SelectedItem as DataRowView)["Expense"].ToString(), out d);
            
            calvezaPrice3.Price = (r1 + r2).ToString();
            // Expense is taken as a percentage of the total: Expense 10 with prices 200 and 300
            // gives total 500 and 10 * 500 / 100 = 50.
            msMCreditCard.Price = (d * (r2 + r1) / 100).ToString();
        }

        private void pOrderKind_SelectedIndexChanged(object sender, EventArgs e)
        {
        }

        private void pOrderKind_Validating(object sender, CancelEventArgs e)
        {
            if (pType.SelectedItem == null)
                return;
        }

        private void pType_MouseDoubleClick(object sender, MouseEventArgs e)
        {
        }

        private void tbBarCode_TextBox_MouseDoubleClick(object sender, EventArgs e)
        {
            // When nothing is being edited, a new order is inserted first, so the rest of the
            // handler fills a fresh row.
            if (Navigator.Editable == false)
                Navigator.btnInsert_Click(sender, e);
            navOrder.RefreshTable(new string[] { "TableRow" });

            // A box's Tag may hold a share ID; that share is selected only if spShare_Combo has a
            // row with that ID.
            if ((sender as TextBox).Tag != null)
            {
                int id = -1;
                int.TryParse((sender as TextBox).Tag.ToString(), out id);
                if (dsOrder.spShare_Combo.Any(r => r.ID == id))
                {
                    pType.SelectedValue = id;
                    Navigator.EndEdit();
                    // The share handler is called directly, and the texts are then copied by hand
                    // from the selected share row.
                    pTyepe__SelectedindexChanged(sender, null);
                    tbType.Text = pTypeName.Text;
                    tbPath.Text = (pType.SelectedItem as DataRowView)["ReciveAddress"].ToString();
                    tbCommodity.Text = (pType.SelectedItem as DataRowView)["ComAddress"].ToString();
                    tbShareOrder.Text = (pType.SelectedItem as DataRowView)["ShareOrder"].ToString();
                }
                else
                {
                    // With no matching share, PeykLib.OtherPerson is used only when it is
                    // positive, and the box's own text becomes the path.
                    if (PeykLib.OtherPerson > 0)
                        pType.SelectedValue = PeykLib.OtherPerson;
                    Navigator.EndEdit();
                    pTyepe__SelectedindexChanged(sender, null);
                    tbPath.Text = (sender as TextBox).Text;
                }
            }
            else
            {
                if (PeykLib.OtherPerson > 0)
                    pType.SelectedValue = PeykLib.OtherPerson;
                Navigator.EndEdit();
                pTyepe__SelectedindexChanged(sender, null);
                tbType.Text = pTypeName.Text;

                // The marked suffix is cut from the text before it becomes the path, and the
                // commodity box is cleared.
                tbPath.Text = (sender as TextBox).Text.Replace(" بفر", "");
                tbCommodity.Text = "";
                // No share row is selected when OtherPerson is not positive, so the share-order
                // text is left unchanged.
                if (pType.SelectedItem == null)
                    return;
                tbShareOrder.Text = (pType.SelectedItem as DataRowView)["ShareOrder"].ToString();
            }
            pType.Focus();
        }
        #endregion Event
    }
}
