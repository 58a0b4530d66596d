/*
 * Offers the depots of dbo.spDepot_Combo in one drop-down list, shown as number and name, with the
 * depot's x_ as SelectedValue. The rows are loaded at OnLoad when a connection string exists, or
 * else when the parent frmBase raises BeforeFillData while the table is still empty. The last
 * value set is remembered in pending, so a value bound before the rows arrive is applied again
 * after each load.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;

namespace Accounting
{
    /// <summary>
    /// A depot picker: a list of the depots (dbo.spDepot_Combo, "number - name"), loaded when the
    /// parent frmBase fills its data; SelectedValue is the depot's x_.
    /// </summary>
    [DefaultBindingProperty("SelectedValue")]
    public class SelectDepot : UserControl
    {
        readonly ComboBox cmxDepot = new ComboBox { Dock = DockStyle.Fill, DropDownStyle = ComboBoxStyle.DropDownList };
        readonly DataTable dtDepot = new DataTable("spDepot_Combo");
        /// <summary>
        /// pending is the last non-empty value set; null means no depot.
        /// </summary>
        object pending;

        public SelectDepot()
        {
            dtDepot.Columns.Add("x_", typeof(int));
            dtDepot.Columns.Add("xDepotNo", typeof(string));
            dtDepot.Columns.Add("xDepot_Name", typeof(string));
            // The title is computed by the DataTable from the two other columns; for example, "3"
            // and "Main" give "3 - Main".
            dtDepot.Columns.Add("xTitle", typeof(string), "xDepotNo + ' - ' + xDepot_Name");
            cmxDepot.DisplayMember = "xTitle";
            cmxDepot.ValueMember = "x_";
            cmxDepot.DataSource = dtDepot;
            // Only user picks raise the event; values set in code do not.
            cmxDepot.SelectionChangeCommitted += (s, e) => SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            Controls.Add(cmxDepot);
            RightToLeft = RightToLeft.Yes;
            Size = new Size(200, 27);
        }

        /// <summary>Raised when the user picks another depot (the binding writes it back then).</summary>
        public event EventHandler SelectedValueChanged;

        [Bindable(true), DefaultValue(null)]
        public object SelectedValue
        {
            // While the list has no matching row, such as before loading, the pending value is
            // returned; DBNull is returned when there is neither.
            get { return cmxDepot.SelectedValue ?? pending ?? DBNull.Value; }
            set
            {
                // null and DBNull both clear the selection.
                pending = value == DBNull.Value ? null : value;
                if (pending == null)
                    cmxDepot.SelectedIndex = -1;
                else
                    cmxDepot.SelectedValue = Convert.ToInt32(pending);
            }
        }

        public bool ReadOnly
        {
            get { return !cmxDepot.Enabled; }
            set { cmxDepot.Enabled = !value; }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Lib.frmBase form = ParentForm as Lib.frmBase;
            if (form != null && !DesignMode)
            {
                // Removing before adding keeps repeated loads from subscribing the handler twice.
                form.BeforeFillData -= ParentForm_BeforeFillData;
                form.BeforeFillData += ParentForm_BeforeFillData;
            }
            if (dtDepot.Rows.Count == 0 && Lib.Datum.Organ.ConnectionStr != "")
                RefreshDepots();
        }

        void ParentForm_BeforeFillData(object sender, EventArgs e)
        {
            // The handler reloads only when the table is still empty, so the depots are fetched
            // once.
            if (dtDepot.Rows.Count == 0)
                RefreshDepots();
        }

        /// <summary>Loads the depots again, keeping the selection.</summary>
        public void RefreshDepots()
        {
            // pending is saved first because Clear drops the current selection.
            object selected = pending;
            using (SqlDataAdapter da = new SqlDataAdapter("dbo.spDepot_Combo", Lib.Datum.Organ.ConnectionStr))
            {
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.SelectCommand.Parameters.AddWithValue("@xWithAll", 0);
                dtDepot.Clear();
                da.Fill(dtDepot);
            }
            // Applies the saved value again to the new rows, or clears the list when there was
            // none.
            SelectedValue = selected ?? DBNull.Value;
        }
    }
}
