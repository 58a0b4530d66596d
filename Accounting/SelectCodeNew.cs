/*
 * Lets the user choose an account code from two drop-down lists, one by code and one by full name,
 * both filled from dbo.spCode_Combo. SelectedValue is the chosen row's xCode_. Until OnLoad fills
 * the table, a value set from outside is only cached in the value field, and it is shown once the
 * lists are bound. A user pick is copied to the other list, cached, and written straight back
 * through the data binding. Filter narrows both lists at once.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;

namespace Accounting
{
    /// <summary>
    /// The account-code picker: the code and the name of a level-3 code (dbo.spCode_Combo) in two
    /// linked lists; SelectedValue is the code's id (xCode_), DBNull for none.
    /// </summary>
    [DefaultBindingProperty("SelectedValue")]
    public class SelectCodeNew : UserControl
    {
        readonly Label lbCodeName = new Label { AutoSize = true, Margin = new Padding(3, 6, 3, 0) };
        readonly Label lbAccountName = new Label { AutoSize = true, Margin = new Padding(3, 6, 3, 0) };
        readonly ComboBox cmxAccountNo = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 110 };
        readonly ComboBox cmxAccountName = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Width = 250 };
        readonly BindingSource bsCode = new BindingSource();
        readonly DataTable dtCode = new DataTable();
        /// <summary>
        /// Holds SelectedValue before the lists are filled; DBNull means no code.
        /// </summary>
        object value = DBNull.Value;
        /// <summary>
        /// filled turns true only after OnLoad has loaded the table and bound both lists. Until
        /// then, SelectedValue and SelectedIndex work on the cache.
        /// </summary>
        bool filled, readOnly;
        string filter = "";

        public SelectCodeNew()
        {
            FlowLayoutPanel line = new FlowLayoutPanel { Dock = DockStyle.Fill, WrapContents = false, AutoSize = true };
            line.Controls.AddRange(new Control[] { lbCodeName, cmxAccountNo, lbAccountName, cmxAccountName });
            Controls.Add(line);
            bsCode.DataSource = dtCode;
            // One BindingSource under both lists, so choosing a code shows its name and the other way round.
            foreach (ComboBox c in new[] { cmxAccountNo, cmxAccountName })
            {
                // SelectionChangeCommitted fires only for user picks. Both lists show the same
                // filtered rows in the same order, so copying the index puts the other list on the
                // same row.
                c.SelectionChangeCommitted += (s, e) =>
                {
                    (s == cmxAccountNo ? cmxAccountName : cmxAccountNo).SelectedIndex = ((ComboBox)s).SelectedIndex;
                    // Refreshes the cache so later reads and reloads agree with the pick.
                    value = SelectedValue;
                    // Pushes the pick into the bound data at once rather than on validation;
                    // without a binding, this does nothing.
                    DataBindings["SelectedValue"]?.WriteValue();
                };
                // SelectedIndexChanged also fires for changes made in code. A single change can
                // therefore raise SelectedValueChanged once from each list.
                c.SelectedIndexChanged += (s, e) => SelectedValueChanged?.Invoke(this, EventArgs.Empty);
            }
        }

        public event EventHandler SelectedValueChanged;

        public bool AllowLeftEmpty { get; set; }
        public string CodeListFilter { get; set; } = "";
        public bool HasExistingBindingSource { get; set; }
        public frmCodeListBase.CodeListType ListType { get; set; }
        public bool SetLastCodeOnSelectedCodeChange { get; set; }
        public int xParentCode_ { get; set; }

        public int ComboCodeWidth
        {
            get { return cmxAccountNo.Width; }
            set { cmxAccountNo.Width = value; }
        }

        public string lbCodeNameText
        {
            get { return lbCodeName.Text; }
            set { lbCodeName.Text = value; }
        }

        public string lbAccountNameText
        {
            get { return lbAccountName.Text; }
            set { lbAccountName.Text = value; }
        }

        /// <summary>A row filter of the codes listed (on spCode_Combo's columns).</summary>
        public string Filter
        {
            get { return filter; }
            // null is stored as "", which shows every row. Narrowing the rows can also move the
            // current row.
            set { filter = value ?? ""; bsCode.Filter = filter; }
        }

        public bool ReadOnly
        {
            get { return readOnly; }
            set { readOnly = value; cmxAccountNo.Enabled = cmxAccountName.Enabled = !value; }
        }

        public int SelectedIndex
        {
            get { return cmxAccountNo.SelectedIndex; }
            set
            {
                // Before the lists are filled they have no rows, so only -1 is passed through and
                // other indexes are ignored.
                if (filled || value == -1)
                    cmxAccountNo.SelectedIndex = value;
            }
        }

        [Bindable(true)]
        public object SelectedValue
        {
            // Reads the cache until filled. After that it returns DBNull when no row is selected,
            // or otherwise the selected row's xCode_.
            get { return !filled ? value : cmxAccountNo.SelectedIndex < 0 ? DBNull.Value : cmxAccountNo.SelectedValue; }
            set
            {
                // null is normalized to DBNull. The value is shown now if the lists are filled;
                // otherwise OnLoad shows it.
                this.value = value ?? DBNull.Value;
                if (filled)
                    ShowValue(this.value);
            }
        }

        void ShowValue(object v)
        {
            // DBNull clears both lists.
            if (v == DBNull.Value)
                cmxAccountNo.SelectedIndex = cmxAccountName.SelectedIndex = -1;
            else
            {
                // The value list finds the row by xCode_, and the name list then follows by index.
                cmxAccountNo.SelectedValue = v;
                cmxAccountName.SelectedIndex = cmxAccountNo.SelectedIndex;
            }
        }

        protected override void OnLoad(EventArgs e)
        {
            base.OnLoad(e);
            // In the designer or without a connection string, the lists stay unfilled and
            // SelectedValue keeps answering from the cache.
            if (DesignMode || Lib.Datum.Organ.ConnectionStr == "")
                return;
            using (SqlDataAdapter da = new SqlDataAdapter("dbo.spCode_Combo", Lib.Datum.Organ.ConnectionStr))
            {
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(dtCode);
            }
            // The members are set before DataSource, so the binding uses them from the start.
            cmxAccountNo.DisplayMember = "xCode";
            cmxAccountName.DisplayMember = "xFullName";
            cmxAccountNo.ValueMember = cmxAccountName.ValueMember = "xCode_";
            cmxAccountNo.DataSource = cmxAccountName.DataSource = bsCode;
            // From here on, SelectedValue reads the lists. The cached value is shown now, because
            // binding the lists may have selected their first row.
            filled = true;
            ShowValue(value);
        }
    }
}
