/*
 * Event handlers and helpers for a product factor form with two editable grids: the details grid
 * (calvezaDatagrid1, bound through nvgtrProductDetails) and the derives grid (dgvFactorDerives,
 * bound through nvgtrProductDrives). The field curDg records which grid was last entered, so
 * SetNames writes to that grid and its navigator. Cell validation on the derives grid looks up
 * typed depot and matter codes in the bound lists and writes the ids into the row. Plus and Insert
 * key handlers open the matter picker or add rows, but only while the main Navigator is editable.
 * ProcessCmdKey routes form-level shortcuts, and SetHeight shares out the layout's height among
 * the sections whose panels are expanded.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Security;
using System.Windows.Forms;
using Accounting;
using Components;
using Lib;
using Product.Input.ds;
using DataTier = Lib.DataTier;

namespace Product
{
    public partial class frmProductFactor : Lib.frmBase
    {
        /// <summary>
        /// Fills in a picked matter on row RowIndex of curDg. It writes the matter id to the
        /// navigator that matches curDg, shows code and name merged in the code cell, and shows the
        /// unit name. It then asks the database function for the matter's price for the current
        /// period and the form's date, and takes the first cell of the first row. First throws if
        /// Matter_ is not in spMatter_Combo.
        /// </summary>
        public void SetNames(int Matter_, int RowIndex)
        {
            dsProductFactor.spMatter_ComboRow dr = this.dsProductFactor1.spMatter_Combo.First(q => q.x_ == Matter_);

            string OldValue = this.curDg[xMatterCode.Index, RowIndex].Value.ToString();
            // curDg must already be set, for example by a CellEnter handler, or the id goes to the
            // derives navigator.
            if (curDg == calvezaDatagrid1)
                nvgtrProductDetails["xMatter_"] = dr["x_"];
            else
                nvgtrProductDrives["xMatter_"] = dr["x_"];

            this.curDg[xMatterCode.Index, RowIndex].Value = Util.GetMerge(dr["xMatterCode"].ToString(), dr["xMatterName"].ToString());
            this.curDg[xUnit_Name.Index, RowIndex].Value = dr["xUnit_Name"].ToString();
            // The date is turned into text and its single quotes are doubled, because it is placed
            // inside a quoted SQL literal.
            string CommandText = "select dbo.fGetMatterPrice(" + Util.xCurPeriod_ + ", " + Matter_.ToString() + ", " +
                                                                         Util.xCalcMatterPriceRemainKind + ", '" + ("" + tbDate.Date).Replace("'", "''") + "')";
            DataTable dt = DataTier.GetTableData(CommandText, CommandType.Text);
            this.curDg[xPriceDataGridViewTextBoxColumn.Index, RowIndex].Value = dt.Rows[0][0];
            // An open editor would show its own stale text over the new cell value, so its text is
            // replaced too, but only while the matter code column is the one being edited.
            if (this.curDg.EditingControl != null && this.curDg.CurrentCell.ColumnIndex == this.xMatterCode.Index)
                this.curDg.EditingControl.Text = Util.GetMerge(dr["xMatterCode"].ToString(), dr["xMatterName"].ToString());
        }

        /// <summary>
        /// F3 on the product box opens the product form as a modal dialog. When it closes, the
        /// product list is reloaded and the row with the largest x_ is selected. The edit state is
        /// checked again because it may have changed while the dialog was open.
        /// </summary>
        private void cmxProductCode_OnF3(object sender, EventArgs e)
        {
            if (!Navigator.Editable)
                return;

            new frmProduct() { _State = 1 }.ShowDialog();
            Navigator.RefreshTable("spProduct_Combo");
            if (!this.Navigator.Editable)
                return;
            string i = "";
            if(this.dsProductFactor1.spProduct_Combo.Count >0)
            {
                // The Select filter returns the rows whose x_ equals the column maximum, and the
                // first of them is taken. The Count guard keeps the [0] index from failing on an
                // empty list.
                i = this.dsProductFactor1.spProduct_Combo.Select("x_ = Max(x_)")[0]["x_"].ToString();
                cmxProductCode.SelectedValue = i;
            }
        }

        private void obneniaNavigator1_OnSorting(object sender, EventArgs e)
        {
            // Stores the navigator's sort in the user record, so the same order can be used again
            // later.
            Registery.UserRecord[Registery.UR.xProductFacSort] = this.Navigator.Sort;
        }

        private void toolStripButton1_Click(object sender, EventArgs e)
        {
            if (!Navigator.Editable)
                return;
            // Nothing is copied when no product is picked, whether the value is null or DBNull.
            object o = this.cmxProductCode.SelectedValue;
            if (o == null || o == System.DBNull.Value)
                return;
            // Under Mono EndEdit does not take the pick from the product box first, and the box's
            // validation would copy the items again while this copy moves the grid.
            Navigator["xProduct_"] = o;
            InsertDetails(o);
        }

        /// <summary>
        /// Checks the form's private shortcuts before normal key handling. The keys match when the
        /// held modifiers combined with keyData equal the shortcut. The shortcut then runs if its
        /// EnableCondition returns true, or if its EnableState fits the current edit state. Because
        /// &amp;&amp; binds tighter than ||, these are three separate alternatives. The first
        /// shortcut that matches runs, and returning true consumes the key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            foreach (var item in PrivateShortcuts)
            {
                if ((Control.ModifierKeys | keyData) == item.ShortCutKeys)
                    if ((item.EnableCondition != null) && item.EnableCondition() || ((item.EnableState == (GeneralMenu.Enablity.asEditable)) && this.Navigator.Editable)
                    || ((item.EnableState == (GeneralMenu.Enablity.asNotEditable)) && !this.Navigator.Editable))
                    {
                        item.Act(this, null);
                        return true;
                    }
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void dgvFactorDerives_CellEnter(object sender, DataGridViewCellEventArgs e)
        {
            // Records the derives grid as the current grid, so that SetNames writes to this grid
            // and to nvgtrProductDrives.
            curDg = dgvFactorDerives;
            if (this.DialogResult == DialogResult.Cancel)
                return;
            if (!dgvFactorDerives.Focused)
                return;
            if (dgvFactorDerives.RowCount < 1)
                return;
        }

        /// <summary>
        /// Runs only while an editor is open in edit mode. Setting e.Cancel keeps the user in the
        /// cell until the value is valid.
        /// </summary>
        private void dgvFactorDerives_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            if (!this.Navigator.Editable)
                return;
            if (dgvFactorDerives.EditingControl == null)
                return;

            DataRow cr = (bsFactorDerives[e.RowIndex] as DataRowView).Row;
            if (e.ColumnIndex == xDepotDataGridViewTextBoxColumn.Index)
            {
                if (dgvFactorDerives.EditingControl.Text != "")
                {
                    // The depot is found by the number typed in the editor's inner textbox. The
                    // row then stores the depot id in xDepot_ and shows number and name merged.
                    int arPos = bsDepot.Find("xDepotNo", (dgvFactorDerives.EditingControl as obneniaDataGridViewTextAndButtonAndLabelEditingControl).textbox1.Text);
                    if (arPos == -1)
                    {
                        MsgLib.Alarm("کد انبار وارد شده صحیح نیست.");
                        e.Cancel = true;
                        return;
                    }

                    DataRow dr = (bsDepot[arPos] as DataRowView).Row;
                    string CurValue = dr["x_"].ToString();
                    cr["xDepot_"] = CurValue;
                    cr["xDepotNo"] = Lib.Util.GetMerge(dr["xDepotNo"].ToString(), dr["xDepot_Name"].ToString());
                    if (this.dgvFactorDerives.EditingControl != null)
                    {
                        this.dgvFactorDerives.CurrentRow.Cells[this.xDepotNo.Index].Value = Lib.Util.GetMerge(dr["xDepotNo"].ToString(), dr["xDepot_Name"].ToString());
                    }
                }
                else if ((dgvFactorDerives.EditingControl.Tag ?? "").ToString() == "EnterPressed")
                {
                    dgvFactorDerives.EditingControl.Tag = "";
                    e.Cancel = true;
                    dgvFactorDerives_OnKeyPlusPress(sender, null);
                }
            }
            if (e.ColumnIndex == xMatterCode.Index)
            {
                int xMatter = -1;
                int.TryParse(nvgtrProductDrives["xMatter_"].ToString(), out xMatter);
                DataRow[] dr = null;
                string xMatterCode = "";
                if (e.ColumnIndex != this.xMatterCode.Index)
                    xMatterCode = nvgtrProductDrives["xMatterCode"].ToString();
                else
                    xMatterCode = (dgvFactorDerives.EditingControl as obneniaDataGridViewTextAndButtonAndLabelEditingControl).textbox1.Text;
                // Quotes are doubled because the typed code is placed in a DataTable filter
                // string. An empty code that matches nothing is accepted without an alarm.
                dr = this.dsProductFactor1.spMatter_Combo.Select("xMatterCode = '" + xMatterCode.Replace("'", "''") + "'");
                if (dr.Length < 1)
                {
                    if (xMatterCode != "")
                    {
                        MsgLib.Alarm("کد کالای وارد شده وجود ندارد.");
                        e.Cancel = true;
                    }
                    return;
                }
                object Res = dr[0]["x_"];
                // SetMatterName runs only when the found id differs from the stored one, so
                // validating again with the same code does not rewrite the names.
                if (xMatter != (int)Res)
                {
                    nvgtrProductDrives["xMatter_"] = Res;
                    this.SetMatterName(new DataGridViewCellEventArgs(e.ColumnIndex, e.RowIndex));
                    xMatter = (int)Res;
                }
            }

            // After an amount or price cell is validated, SetPrice is called.
            if (e.ColumnIndex == this.xAmountDataGridViewTextBoxColumn.Index || e.ColumnIndex == this.xPriceDataGridViewTextBoxColumn.Index)
            {
                SetPrice();
            }

        }

        private void dgvFactorDerives_RowHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Only works in browse mode. Clicking a row header moves bsFactor to the factor whose
            // x_ matches the selected row of the derives list.
            if (this.Navigator.Editable)
                return;
            if (this.bsProductDerivesList.Current == null)
                return;
            this.bsFactor.Position = this.bsFactor.Find("x_", (this.bsProductDerivesList.Current as DataRowView)["x_"]);
        }

        private void calvezaDatagrid1_OnKeyPlusPress(object sender, KeyPressEventArgs e)
        {
            if (this.calvezaDatagrid1.CurrentCell.ColumnIndex != this.xMatterCode.Index)
                return;
            if (!Navigator.Editable)
                return;
            if (this.bsFactorDetails.Current == null)
                return;
            // A DBNull matter becomes -1 and is passed to the picker as the current selection.
            int xMatter = int.Parse(nvgtrProductDetails["xMatter_"] == System.DBNull.Value ? "-1" : nvgtrProductDetails["xMatter_"].ToString());
            if (new frmMatterList(xMatter) { LoadedInFactor = true, OpenToInsertMatter = true }.ShowDialog() == DialogResult.Cancel)
                return;

            // The combo is reloaded so that a matter added inside the picker can be found. The
            // picked id is then read from frmMatterList's static _xMatter, and EndEdit commits the
            // row.
            Navigator.RefreshTable("spMatter_Combo");
            if (frmMatterList._xMatter.ToString() != "")
                nvgtrProductDetails["xMatter_"] = frmMatterList._xMatter.ToString();
            this.SetMatterName(new DataGridViewCellEventArgs(this.xMatterCode.Index, this.calvezaDatagrid1.CurrentRow.Index));
            this.bsFactorDetails.EndEdit();
        }

        private void dgvFactorDerives_OnKeyPlusPress(object sender, KeyPressEventArgs e)
        {
            if (this.dgvFactorDerives.CurrentCell.ColumnIndex != this.xMatterCodeDataGridViewTextBoxColumn.Index)
                return;
            if (!this.Navigator.Editable)
                return;
            if (this.bsFactorDerives.Current == null)
                return;
            // This mirrors the details handler for the derives grid, so a change to one usually
            // needs the same change in the other.
            int xMatter = int.Parse(nvgtrProductDrives["xMatter_"] == System.DBNull.Value ? "-1" : nvgtrProductDrives["xMatter_"].ToString());
            if (new frmMatterList(xMatter) { OpenToInsertMatter = true, LoadedInFactor = true }.ShowDialog() == DialogResult.Cancel)
                return;

            Navigator.RefreshTable("spMatter_Combo");
            if (frmMatterList._xMatter.ToString() != "")
                nvgtrProductDrives["xMatter_"] = frmMatterList._xMatter.ToString();
            this.SetMatterName(new DataGridViewCellEventArgs(this.xMatterCodeDataGridViewTextBoxColumn.Index, this.dgvFactorDerives.CurrentRow.Index));
            this.bsFactorDerives.EndEdit();
        }

        private void sqldaProductDetailsSelect_RowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {

        }

        private void bsDepot_CurrentChanged(object sender, EventArgs e)
        {

        }

        private void sqldaProductDerives_Select_RowUpdated(object sender, SqlRowUpdatedEventArgs e)
        {

        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }
        /// <summary>
        /// xNo counts the visible sections, starting at 1 for the fixed row and adding one for each
        /// expanded panel. Example: when both panels are expanded, rows 2, 4 and 6 get 34, 33 and
        /// 33 percent. When only panel 2 is expanded, xNo is 2, so row 2 gets 50, row 4 gets 0, and
        /// row 6 gets 50.
        /// </summary>
        protected void SetHeight()
        {
            int xNo = 1;
            if (radCollapsiblePanel1.IsExpanded)
                xNo++;
            if (radCollapsiblePanel2.IsExpanded)
                xNo++;

            this.tableLayoutPanel1.RowStyles[2].Height = xNo == 1 ? 100 : xNo == 2 ? 50 : 34;
            this.tableLayoutPanel1.RowStyles[4].Height = (xNo == 1 || !radCollapsiblePanel1.IsExpanded) ? 0 : (xNo == 2 ? 50 : 33);
            if (radCollapsiblePanel1.IsExpanded)
            {
                // A collapsed panel's row uses AutoSize, so it keeps room for the panel's header.
                // An expanded panel's row takes its percent share.
                this.tableLayoutPanel1.RowStyles[4].SizeType = System.Windows.Forms.SizeType.Percent;
            }
            else this.tableLayoutPanel1.RowStyles[4].SizeType = System.Windows.Forms.SizeType.AutoSize;

            this.tableLayoutPanel1.RowStyles[6].Height = (xNo == 1 || !radCollapsiblePanel2.IsExpanded) ? 0 : (xNo == 2 ? 50 : 33);
            if (radCollapsiblePanel2.IsExpanded)
                this.tableLayoutPanel1.RowStyles[6].SizeType = System.Windows.Forms.SizeType.Percent;
            else this.tableLayoutPanel1.RowStyles[6].SizeType = System.Windows.Forms.SizeType.AutoSize;
            this.tableLayoutPanel1.Refresh();

            
        }

        /// <summary>
        /// Runs only when the grid has focus or an open editor. EndEdit commits the pending row
        /// before the insert. A throwaway ToolStripButton acts as the sender for the navigator's
        /// insert handler.
        /// </summary>
        private void calvezaDatagrid1_OnKeyInsertPress(object sender, KeyPressEventArgs e)
        {
            if (!this.calvezaDatagrid1.Focused && this.calvezaDatagrid1.EditingControl == null)
                return;

            this.nvgtrProductDetails.EndEdit();
            if (this.Navigator.Editable)
            {
                this.nvgtrProductDetails.btnInsert_Click(new ToolStripButton(), e);
            }
        }

        private void dgvFactorDerives_OnKeyInsertPress(object sender, KeyPressEventArgs e)
        {
            if (!this.dgvFactorDerives.Focused && this.dgvFactorDerives.EditingControl == null)
                return;

            this.nvgtrProductDrives.EndEdit();
            if (this.Navigator.Editable)
            {
                this.nvgtrProductDrives.btnInsert_Click(new ToolStripButton(), e);
            }
        }

        /// <summary>
        /// When panel 2 expands, the row heights are worked out again.
        /// </summary>
        private void radCollapsiblePanel2_Expanded(object sender, EventArgs e)
        {
            SetHeight();
        }

        /// <summary>
        /// Disposes the designer's component container, then lets the base form release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
