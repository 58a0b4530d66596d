/*
 * Shows a drop-down list of matching rows beneath the text box while the user types. A DataTable
 * assigned through Table is wrapped in a BindingSource. That source feeds a ListBox created lazily
 * on the first typing key and placed on the parent form. Text changes set a LIKE filter on the
 * source, so the list keeps only rows whose DisplayMember column contains the text. ProcessCmdKey
 * forwards every command key to the KeyDown handler and then handles Enter and Ctrl+Space itself.
 * The list is disposed and rebuilt after Enter, after leaving the box, or after Enter inside the
 * list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace Components
{
    public class AutoCompleteTextBox : TextBox
    {
        #region Task_1075
        public int RowIndex = 0;
        public DataTable dt;

        #region Components 설정

        public DataTable Table
        {
            get
            {
                return dt;
            }
            set
            {
                // Returning in design mode leaves dt and the binding source untouched, so the
                // designer never binds to data.
                if (this.DesignMode == true)
                    return;
                dt = value;

                // The BindingSource is created once and reused, and later assignments only swap
                // its data source, so a list already bound to bs follows the new table.
                if (bs == null)
                    bs = new BindingSource();

                if (value == null)
                {
                    bs.DataSource = null;
                    bs.DataMember = null;
                }
                else
                {
                    bs.DataSource = dt;
                    bs.DataMember = "";
                }

            }
        }
        private BindingSource bs
        {
            get;
            set;
        }

        #endregion
        /// <summary>
        /// This column name is the list's display and value member and also the column in the
        /// filter expression. Set it before the list is first created, because the list copies it
        /// at creation.
        /// </summary>
        public string DisplayMember
        {
            get
            {
                return dm;
            }
            set
            {
                dm = value;
            }
        }
        #endregion
        #region Vars
        private System.ComponentModel.IContainer components = null;
        List<string> strList = null;
        public ListBox sugBox = null;
        public string dm = "";
        bool notActFilter = false;
        string txt = "";
        #endregion
        public AutoCompleteTextBox()
        {
            InitializeComponent();
        }
        /// <summary>
        /// Enter inside the list copies the highlighted item into the box. It then hides and
        /// disposes the list and sets sugBox to null, so the next typing key builds a fresh one.
        /// </summary>
        private void sugBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                if (ParentForm != null)
                    if (sugBox != null && ParentForm.Controls.Contains(sugBox))
                    {
                        this.Text = sugBox.Text;
                        sugBox.Visible = false;
                        this.Controls.Remove(sugBox);
                        sugBox.Dispose();
                        sugBox = null;
                    }
                this.Focus();
            }

        }
        /// <summary>
        /// Walks up the Parent chain until it reaches a Form. It returns null when the chain ends
        /// first, because null is not a Form and the loop then reaches the null check.
        /// </summary>
        Form ParentForm
        {
            get
            {
                Control ctrl = this;
                while (!(ctrl is Form))
                {
                    if (ctrl == null) return null;
                    ctrl = ctrl.Parent;
                }
                return ctrl as Form;
            }
        }
        private void AutoCompleteTextBox_KeyDown(object sender, KeyEventArgs e)
        {
            // Read-only boxes get no suggestions at all.
            if (this.ReadOnly) return;

            // With an item selected, Enter takes its text and tags the list with "Handle", which
            // ProcessCmdKey reads to swallow the key. With nothing selected the tag is cleared, so
            // Enter passes on.
            if (e.KeyCode == Keys.Enter)
            {
                if (sugBox != null)
                    if (sugBox.SelectedValue != null)
                    {
                        e.Handled = true;
                        Text = sugBox.Text;
                        sugBox.Tag = "Handle";
                    }
                    else
                        sugBox.Tag = null;
                return;
            }
            // Any unmodified key except the arrows and Escape, or Ctrl+Space, creates the list if
            // it does not exist yet.
            if ((ModifierKeys == Keys.None && e.KeyCode != Keys.Down && e.KeyCode != Keys.Up && e.KeyCode != Keys.Down && e.KeyCode != Keys.Up && e.KeyCode != Keys.Escape)
                || (ModifierKeys == Keys.Control && e.KeyCode == Keys.Space))
            {
                if (sugBox == null)
                {
                    sugBox = new ListBox();
                    sugBox.Margin = new Padding(0, 0, 0, 0);
                    sugBox.KeyDown += new KeyEventHandler(sugBox_KeyDown);
                    sugBox.Width = Width;
                    sugBox.SelectedIndexChanged += (xx, ee) =>
                    {
                    };
                    this.sugBox.Name = "sugBox";
                    sugBox.DataSource = this.bs;
                    sugBox.DisplayMember = DisplayMember;
                    sugBox.ValueMember = DisplayMember;
                    sugBox.FormattingEnabled = true;

                    // Adds each control's Location up the Parent chain to get the box's position
                    // in form coordinates, with y starting at the box height so the list sits just
                    // below it. A box at (10,20) with height 23, inside a panel at (5,40), gives
                    // (15,83).
                    Control ct = this;
                    int x = 0, y = this.Height;
                    if (ParentForm != null)
                        while (ct.Name != ParentForm.Name)
                        {
                            x += ct.Location.X;
                            y += ct.Location.Y;
                            ct = ct.Parent;
                            if (ct.Parent == null)
                            {
                                break;
                            }
                        }
                    ParentForm.Controls.Add(sugBox);
                    sugBox.Location = new Point((int)x, (int)y);

                    sugBox.BringToFront();
                    this.Focus();
                    // Starting with no selection keeps Enter from picking an item the user never
                    // chose.
                    sugBox.SelectedIndex = -1;
                    return;
                }
                if (ModifierKeys == Keys.Control && e.KeyCode == Keys.Space)
                {
                    e.Handled = true;
                    return;
                }
            }
            // Up on the first item drops the selection back to none instead of staying on item 0.
            if (sugBox != null)
                if (e.KeyCode == Keys.Up)
                {

                    if (sugBox != null && sugBox.SelectedIndex == 0)
                    {
                        sugBox.SelectedIndex = -1;
                        return;
                    }
                }
            if (sugBox != null)
                if (e.KeyCode == Keys.Down || e.KeyCode == Keys.Up)
                {
                    // notActFilter is raised while the selection moves, so any TextChanged raised
                    // meanwhile does not refilter the list. The caret is then put back at the end
                    // of the text.
                    notActFilter = true;
                    if (e.KeyCode == Keys.Down)
                        if (sugBox.SelectedIndex < sugBox.Items.Count - 1)
                            sugBox.SelectedIndex++;
                    if (e.KeyCode == Keys.Up)
                        if (sugBox.SelectedIndex > 0)
                            sugBox.SelectedIndex--;
                    notActFilter = false;
                    this.SelectionStart = this.Text.Length;
                    return;
                }
            // Any other key clears the selection, so the list highlight only comes from arrow
            // navigation.
            if (sugBox != null)
            {
                sugBox.SelectedIndex = -1;
            }
        }



        private void AutoCompleteTextBox_TextChanged(object sender, EventArgs e)
        {

            try
            {
                // With DisplayMember "Name" and text "ab", the filter becomes Name like '%ab%'.
                // While sugBox or bs is still null the access throws and the empty catch swallows
                // it, so TextChange below is still raised.
                if (!notActFilter)
                {
                    this.bs.Filter = (sugBox.DisplayMember + " like '%" + EscapeFilterValue(Text) + "%'"
                        );
                    sugBox.SelectedIndex = -1;
                    // The list hides itself when the filter leaves no rows.
                    sugBox.Visible = (sugBox.Items.Count > 0);
                    System.Drawing.Point po = this.Location;
                }
            }
            catch
            {
            }
            if (this.TextChange != null)
                this.TextChange(sender, e);
        }

        /// <summary>
        /// Makes the text literal inside a LIKE pattern: *, %, [ and ] are wrapped in brackets and
        /// single quotes are doubled. So "5%" becomes 5[%] and O'Neil becomes O''Neil, while null
        /// gives an empty string.
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            if (value == null) return "";
            StringBuilder sb = new StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// The list is kept when focus has moved into it, so clicking an item does not destroy the
        /// list first.
        /// </summary>
        protected override void OnLeave(EventArgs e)
        {
            if (sugBox != null && !sugBox.Focused)
            {
                sugBox.Visible = false;
                this.Controls.Remove(sugBox);
                sugBox.Dispose();
                sugBox = null;
                this.SelectionStart = this.Text.Length;

            }
            base.OnLeave(e);
        }

        /// <summary>
        /// InitializeComponent attaches only TextChanged, so the key logic in
        /// AutoCompleteTextBox_KeyDown runs through this call for each command key.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            this.AutoCompleteTextBox_KeyDown(this, new KeyEventArgs(keyData));
            // On Enter an open list is always closed and the filter reset, taking the selected
            // item's text if there is one.
            if (msg.WParam.ToInt32() == (int)Keys.Enter)
            {
                if (sugBox != null)
                {
                    if (sugBox.SelectedIndex > -1)
                        Text = sugBox.Text;
                    sugBox.Visible = false;
                    this.Controls.Remove(sugBox);
                    sugBox.Dispose();
                    this.SelectionStart = this.Text.Length;
                    if (bs != null) bs.Filter = "";
                    object oo = sugBox.Tag;
                    sugBox = null;
                    // String literals are interned, so this reference comparison matches the tag
                    // set by the KeyDown handler and consumes Enter only when an item was picked
                    // there.
                    if (oo == (object)"Handle")
                        return true;
                }
                if (bs != null) bs.Filter = "";
            }
            // Ctrl+Space with an open list clears the filter to show every row and consumes the
            // key.
            if (msg.WParam.ToInt32() == (int)Keys.Space && ModifierKeys == Keys.Control && sugBox != null)
            {
                if (bs != null) bs.Filter = "";
                sugBox.Visible = true;
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // AutoCompleteTextBox
            // 
            this.TextChanged += new System.EventHandler(this.AutoCompleteTextBox_TextChanged);
            this.AutoSize = true;
            this.Name = "AutoCompleteTextBox";
            this.Size = new System.Drawing.Size(188, 23);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        /// <summary>
        /// Raised after the internal filtering on every text change, for outside listeners.
        /// </summary>
        [Bindable(true)]
        public event EventHandler TextChange;

    }

}
