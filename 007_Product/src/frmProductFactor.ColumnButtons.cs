/*
 * Handles the column buttons of the product-factor grids. Each depot button opens a picker over
 * bsDepot, writes the chosen row's key and a merged code-and-name into the current navigator row,
 * copies that text into an open cell editor, then commits the grid and its binding source in that
 * order. Each matter-code button reuses its grid's plus-key handler through a synthetic '+' key
 * press. Detail insertion is allowed only while the navigator is editable.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using Telerik.WinControls;
using Telerik.WinControls.Data;
using Telerik.WinControls.UI;
using Lib;
using Components;
using Product.Input.ds;
using System.Data.SqlClient;
using Accounting;

namespace Product
{    
    public partial class frmProductFactor : frmBase
    {
        void xDepotNo_ButtonClick(
        object o,
        int r)
        {
            // Maps each column shown in the picker to its caption; "x_" is passed separately as
            // the key column read back from the selected row.
            Dictionary<string, string> drs = new Dictionary<string, string>();
            drs.Add("xDepotNo", "کد");
            drs.Add("xDepot_Name", "نام انبار");
            // The callback handed to the dialog reloads the spDepot_Combo table.
            frmDialog frmd = new frmDialog(bsDepot, drs, "x_", "انتخاب انبار", delegate
            { pdats["spDepot_Combo"].RefreshTable(); }, "frmDepot");
            // On cancel nothing is written, so the row keeps its previous depot.
            if (frmd.ShowDialog(
            ) == DialogResult.Cancel)
                return;

            // xDepot_ holds the raw key, while xDepotNo holds only the merged display text from
            // Util.GetMerge.
            nvgtrProductDetails["xDepot_"] = (
            frmd.SelectedRow["x_"]).ToString();
            nvgtrProductDetails["xDepotNo"] = Util.GetMerge(
                frmd.SelectedRow["xDepotNo"].ToString(), 
            frmd.SelectedRow["xDepot_Name"].ToString());

            // While a cell is being edited, the editor's own text is also replaced, so ending the
            // edit does not write the old text back into the cell.
            if (calvezaDatagrid1.EditingControl != null)
            {
                nvgtrProductDetails.GridView[xDepotNo.Index, r].Value = Util.GetMerge(
                frmd.SelectedRow["xDepotNo"].ToString(),
                frmd.SelectedRow["xDepot_Name"].ToString());

                obneniaDataGridViewTextAndButtonAndLabelEditingControl e;
                e = calvezaDatagrid1.EditingControl as obneniaDataGridViewTextAndButtonAndLabelEditingControl;
                e.Text = nvgtrProductDetails["xDepotNo"].ToString();
            }
            // The grid edit is ended before the binding source edit, so the row is committed with
            // the new values.
            calvezaDatagrid1.EndEdit();
            bsFactorDetails.EndEdit();
        }
        void xMatterCode_ButtonClick(
        object o,
        int r)
        {
            // The sender is null; only the '+' key char is supplied to the handler.
            calvezaDatagrid1_OnKeyPlusPress(
            null,
            new KeyPressEventArgs('+'));
        }
        /// <summary>
        /// Same as xDepotNo_ButtonClick, but for the by-product grid and its navigator.
        /// </summary>
        void xDepotDataGridViewTextBoxColumn_ButtonClick(
        object o,
        int r)
        {
            Dictionary<string, string> drs = new Dictionary<string, string>();
            drs.Add("xDepotNo", "کد");
            drs.Add("xDepot_Name", "نام انبار");
            frmDialog frmd = new frmDialog(bsDepot, drs, "x_", "انتخاب انبار", delegate
            { pdats["spDepot_Combo"].RefreshTable(); }, "frmDepot");
            if (frmd.ShowDialog(
            ) == DialogResult.Cancel)
                return;

            nvgtrProductDrives["xDepot_"] = (
            frmd.SelectedRow["x_"]).ToString();
            nvgtrProductDrives["xDepotNo"] = Util.GetMerge(
                frmd.SelectedRow["xDepotNo"].ToString(), 
            frmd.SelectedRow["xDepot_Name"].ToString());

            if (dgvFactorDerives.EditingControl != null)
            {
                nvgtrProductDrives.GridView[xDepotNo.Index, r].Value = Util.GetMerge(
                frmd.SelectedRow["xDepotNo"].ToString(),
                frmd.SelectedRow["xDepot_Name"].ToString());

                obneniaDataGridViewTextAndButtonAndLabelEditingControl e;
                e = dgvFactorDerives.EditingControl as obneniaDataGridViewTextAndButtonAndLabelEditingControl;
                e.Text = nvgtrProductDrives["xDepotNo"].ToString();
            }
            dgvFactorDerives.EndEdit();
            bsFactorDerives.EndEdit();
        }
        void xMatterCodeDataGridViewTextBoxColumn_ButtonClick(
        object o,
        int r)
        {
            dgvFactorDerives_OnKeyPlusPress(
            null,
            new KeyPressEventArgs('+'));
        }
        bool InsertDetailsEnabled()
        {
            // Details can be inserted only while the navigator is in an editable state.
            return Navigator.Editable;
        }
    }
}
