/*
 * Lets the user pick goods: a multi-column code combo, a "..." button that opens the same list in
 * frmDialog, and a read-only box with the chosen item's name. By default the combo shows dtMatter,
 * filled by RefreshSelectCode when the parent frmBase raises BeforeFillData. A caller can instead
 * supply its own BindingSource and load it itself. Any index change refreshes the name and raises
 * SelectedIndexChange. User picks from the combo or the dialog are written to the SelectedValue
 * binding at once.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Drawing;
using System.Windows.Forms;
using Components;

namespace Accounting
{
    /// <summary>
    /// A goods picker: the code combo (code and name in its list), the "..." button that opens the
    /// list in a dialog (where a new item can be added), and the picked item's name. Its list is
    /// dbo.spMatter_Combo for the goods of MatterKind, loaded when the parent frmBase fills its
    /// data; SelectedValue is the item's x_.
    /// </summary>
    [DefaultEvent("SelectedIndexChange")]
    public class SelectMatter : UserControl
    {
        readonly Label lbCodeName = new Label { AutoSize = true, Anchor = AnchorStyles.Right, TextAlign = ContentAlignment.MiddleLeft };
        /// <summary>
        /// Public, so callers can reach the combo directly.
        /// </summary>
        public readonly MultiColumnComboBox cmxAccountNo = new MultiColumnComboBox();
        readonly Button btnShowList = new Button { Text = "...", Size = new Size(31, 27), Anchor = AnchorStyles.Right };
        readonly TextBox lbAccountName = new TextBox { ReadOnly = true, TabStop = false, BorderStyle = BorderStyle.None, ForeColor = Color.DarkBlue, Anchor = AnchorStyles.Left | AnchorStyles.Right };
        readonly DataTable dtMatter = new DataTable("spMatter_Combo");
        readonly BindingSource bsUniqueList = new BindingSource();
        BindingSource bs;
        frmMatter.MatterKind matterKind = frmMatter.MatterKind.Products;
        int _mh = -2;
        string lableCodeNameText = "";

        public SelectMatter()
        {
            bsUniqueList.DataSource = dtMatter;
            cmxAccountNo.DisplayMember = "xMatterCode";
            cmxAccountNo.DisplayMember2 = "xMatterName";
            cmxAccountNo.ValueMember = "x_";
            cmxAccountNo.DataSource = bsUniqueList;
            cmxAccountNo.Width = 132;
            cmxAccountNo.Anchor = AnchorStyles.Right;
            // This also runs for changes made in code and for reloads, so SelectedIndexChange
            // fires for those too.
            cmxAccountNo.SelectedIndexChanged += (s, e) => ShowName();
            // A pick goes into the bound row at once (Mono's EndCurrentEdit does not take it first).
            cmxAccountNo.SelectionChangeCommitted += (s, e) => DataBindings["SelectedValue"]?.WriteValue();
            btnShowList.Click += btnShowList_Click;
            // The first three columns size to their content, and the last takes the rest, so the
            // name box stretches with the control.
            TableLayoutPanel panel = new TableLayoutPanel { Dock = DockStyle.Fill, ColumnCount = 4, RowCount = 1, Margin = new Padding(0) };
            panel.ColumnStyles.Add(new ColumnStyle());
            panel.ColumnStyles.Add(new ColumnStyle());
            panel.ColumnStyles.Add(new ColumnStyle());
            panel.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100));
            panel.Controls.Add(lbCodeName, 0, 0);
            panel.Controls.Add(cmxAccountNo, 1, 0);
            panel.Controls.Add(btnShowList, 2, 0);
            panel.Controls.Add(lbAccountName, 3, 0);
            Controls.Add(panel);
            RightToLeft = RightToLeft.Yes;
            Size = new Size(421, 33);
        }

        public bool AllowLeftEmpty { get; set; }
        public string CodeListFilter { get; set; }
        public int ComboCodeWidth { get; set; }
        public string Filter { get; set; }
        public bool HasExistingBindingSource { get; set; }
        public frmCodeListBase.CodeListType ListType { get; set; }
        public string lbAccountNameText { get; set; }

        public string lbCodeNameText
        {
            get { return lableCodeNameText; }
            set { lbCodeName.Text = lableCodeNameText = value; }
        }

        /// <summary>The kind of goods listed; a change reloads a loaded list.</summary>
        public frmMatter.MatterKind MatterKind
        {
            get { return matterKind; }
            set
            {
                // Setting the same kind again does not reload.
                if (matterKind == value)
                    return;
                matterKind = value;
                // An unloaded list is left alone; the first BeforeFillData load picks up the new
                // kind.
                if (dtMatter.Rows.Count > 0)
                    RefreshSelectCode();
            }
        }

        /// <summary>The goods group listed (-2 = every group); a change reloads a loaded list.</summary>
        public int xMatterHeader_
        {
            get { return _mh; }
            set
            {
                if (_mh == value)
                    return;
                _mh = value;
                if (dtMatter.Rows.Count > 0)
                    RefreshSelectCode();
            }
        }

        /// <summary>The list shown: the caller's (HasExistingBindingSource) or the control's own.</summary>
        public BindingSource Bindingsrc
        {
            // When HasExistingBindingSource is false, the control's own list is returned even if
            // bs was set.
            get { return HasExistingBindingSource ? bs : bsUniqueList; }
            set
            {
                bs = value;
                // The combo switches only when HasExistingBindingSource is already true, so that
                // flag must be set before this property.
                if (HasExistingBindingSource && value != null)
                    cmxAccountNo.DataSource = value;
            }
        }

        [Bindable(true), DefaultValue(null)]
        public object SelectedValue
        {
            // DBNull when nothing is selected.
            get { return cmxAccountNo.SelectedValue ?? DBNull.Value; }
            set
            {
                if (value == null || value == DBNull.Value)
                    cmxAccountNo.SelectedIndex = -1;
                else
                    cmxAccountNo.SelectedValue = value;
                // ShowName is called explicitly so the name and the event follow even when the
                // index does not change.
                ShowName();
            }
        }

        public int SelectedIndex
        {
            get { return cmxAccountNo.SelectedIndex; }
            set { cmxAccountNo.SelectedIndex = value; }
        }

        public object SelectedItem
        {
            get { return cmxAccountNo.SelectedItem; }
            set { cmxAccountNo.SelectedItem = value; }
        }

        public bool ReadOnly
        {
            get { return cmxAccountNo.ReadOnly; }
            set
            {
                cmxAccountNo.ReadOnly = value;
                btnShowList.Enabled = !value;
            }
        }

        public event EventHandler SelectedIndexChange;

        void ShowName()
        {
            DataRowView drv = cmxAccountNo.SelectedItem as DataRowView;
            // The name comes from the selected row's xMatterName; with no row, the box is cleared.
            lbAccountName.Text = drv == null ? "" : drv["xMatterName"].ToString();
            SelectedIndexChange?.Invoke(this, EventArgs.Empty);
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            Lib.frmBase form = ParentForm as Lib.frmBase;
            if (form != null && !DesignMode)
            {
                form.BeforeFillData -= ParentForm_BeforeFillData;
                form.BeforeFillData += ParentForm_BeforeFillData;
            }
        }

        void ParentForm_BeforeFillData(object sender, EventArgs e)
        {
            // With a caller-supplied list, the control loads nothing; otherwise it loads only on
            // the first call, while the table is empty.
            if (!HasExistingBindingSource && dtMatter.Rows.Count == 0)
                RefreshSelectCode();
        }

        /// <summary>Loads the goods of MatterKind again, keeping the selection (none stays none: the list filled again selects its first row).</summary>
        public void RefreshSelectCode()
        {
            // The selection is read before Clear empties the rows.
            object selected = SelectedValue;
            using (SqlDataAdapter da = new SqlDataAdapter("dbo.spMatter_Combo", Lib.Datum.Organ.ConnectionStr))
            {
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                // The rows depend on the current period, the goods group and the kind, the last
                // passed as its int value.
                da.SelectCommand.Parameters.AddWithValue("@xPeriod_", Lib.Util.xCurPeriod_);
                da.SelectCommand.Parameters.AddWithValue("@xIsHeader", _mh);
                da.SelectCommand.Parameters.AddWithValue("@xMatterKind_", (int)matterKind);
                dtMatter.Clear();
                da.Fill(dtMatter);
            }
            // The saved selection is applied again; DBNull sets the index to -1.
            SelectedValue = selected;
        }

        /// <summary>The list in a dialog; its "new" button adds an item (frmMatter) and reloads the list.</summary>
        void btnShowList_Click(object sender, EventArgs e)
        {
            // The dialog's columns, keyed by field name with their headings.
            Dictionary<string, string> dic = new Dictionary<string, string> { { "xMatterCode", "كد" }, { "xMatterName", "نام كالا" } };
            // RefreshSelectCode is passed so the dialog can reload the list after an item is
            // added, with "x_" as the key field.
            using (Lib.frmDialog frm = new Lib.frmDialog(Bindingsrc, dic, "x_", "انتخاب كالا", RefreshSelectCode, "frmMatter"))
            {
                // Cancelling, or closing without a row, leaves the selection unchanged.
                if (frm.ShowDialog() != DialogResult.OK || frm.SelectedRow == null)
                    return;
                SelectedValue = frm.SelectedRow["x_"];
                // Setting SelectedValue in code raises no SelectionChangeCommitted, so the pick is
                // written to the binding here.
                DataBindings["SelectedValue"]?.WriteValue();
            }
        }
    }
}
