/*
 * A searchable combo box over a DataSet, DataTable or BindingSource. Each typed key rebuilds the
 * BindingSource filter so only rows whose display column holds every typed word stay in the list,
 * and closing the drop-down clears that filter while keeping the selected value. ReadOnly switches
 * between an editable DropDown and a grey Simple box that swallows most keys. An optional empty
 * row can be appended to the bound table. Digit keys can pick one of the first nine items, and the
 * F3 and Enter events let a form react to unmatched text.
 */
using System.Windows.Forms;
using System.Drawing;
using System.Data;
using System.Collections.Generic;
using System;
using System.Security.Permissions;
using System.ComponentModel;

namespace Components
{
    public class obneniaComboBoxPro : System.Windows.Forms.ComboBox
    {
        /// <summary>
        /// KeyDown raises this for F3 in an editable box, with the box as sender. It also raises it
        /// for Enter when ActF3OnEnterIFNotInList applies, and then both sender and arguments are
        /// null.
        /// </summary>
        public event EventHandler OnF3;
        /// <summary>
        /// Raised on every Enter key. That includes read-only mode, whose key blocking lets Enter
        /// through.
        /// </summary>
        public event CancelEventHandler OnEnterPress;

        [Category("obnenia"), DefaultValue(true), Browsable(true)]
        private bool readOnly;

        [Category("obnenia"), DefaultValue(false), Browsable(true)]
        private bool autodropdown;

        /// <summary>
        /// Backing field for InFiltering; KeyPress sets it to true just before building the filter
        /// and back to false just after.
        /// </summary>
        private bool inFiltering;
        /// <summary>
        /// Raised only while FormattingEnabled is being switched on. While it is set, the
        /// SelectedIndex setter leaves the selection alone if Text is empty.
        /// </summary>
        bool IsChangingFormattingEnabled = false;
        string FirstValue = "";
        public bool AddEmptyRow = false;
        private bool hasShortcut = false;
        /// <summary>
        /// Stays empty until AddEmptyItem first runs, which sets it to the value column without its
        /// table prefix. OnBindingContextChanged then uses it to look for an empty-valued row that
        /// is already there.
        /// </summary>
        string ValueColumn = "";
        string filter = "";
        /// <summary>
        /// It is set once an empty-valued row is found or added, and nothing here clears it, so at
        /// most one such row is added per box.
        /// </summary>
        bool EmptyItemAdded = false;
        /// <summary>
        /// Written through GetHeight each time ReadOnly is turned off, taking the box height at
        /// that moment.
        /// </summary>
        int h = 0;
        bool StopChanging = false;
        
        /// <summary>
        /// When true, Enter on non-empty text raises OnF3 if no item is selected or if the selected
        /// row's display value does not contain the typed text.
        /// </summary>
        [Category("obnenia"), DefaultValue(false), Browsable(true)]
        public bool ActF3OnEnterIFNotInList
        {
            get { return ActF3OnEnterIFNot; }
            set { ActF3OnEnterIFNot = value; }
        }
        private bool ActF3OnEnterIFNot = false;

        private System.ComponentModel.IContainer components = null;

        public obneniaComboBoxPro()
            : base()
        {
            InitializeComponent();
            // This goes through the ReadOnly setter, so the box starts with DropDown style and
            // window colours.
            ReadOnly = false;
            this.IntegralHeight = false;
            try
            {
                // Built-in autocomplete is switched off, so the only suggestions come from the
                // KeyPress filter. Any exception from these two assignments is ignored.
                AutoCompleteMode = AutoCompleteMode.None;
                AutoCompleteSource = AutoCompleteSource.None; 
            }
            catch
            {
            }
        }

        public obneniaComboBoxPro(System.ComponentModel.IContainer container)
            : base()
        {
            // The box is added to the container before the same setup as the parameterless
            // constructor.
            container.Add(this);
            InitializeComponent();
            ReadOnly = false;
            this.IntegralHeight = false;
            try
            {
                AutoCompleteMode = AutoCompleteMode.None;
                AutoCompleteSource = AutoCompleteSource.None;
            }
            catch
            {
            }
        }

        protected override void OnParentChanged(EventArgs e)
        {
            base.OnParentChanged(e);
            //We must not change formatting enabled after that the box is bounded.
            if(this.ValueMember == "xCode_")
                return;
            // The flag is raised around the switch so that any SelectedIndex set it causes keeps
            // the selection when Text is empty.
            IsChangingFormattingEnabled = true;
            if(!this.FormattingEnabled)
                this.FormattingEnabled = true;
            IsChangingFormattingEnabled = false;
        }

        private void obneniaComboBoxPro_Enter(object sender, EventArgs e)
        {
            //If box is read only we must not change formatting enabled.
            if (!this.FormattingEnabled && !ReadOnly)
            {
                IsChangingFormattingEnabled = true;
                if(!this.FormattingEnabled)
                    this.FormattingEnabled = true;
                IsChangingFormattingEnabled = false;
            }
            this.IntegralHeight = false;
            this.DropDownHeight = 106;
            this.UseWaitCursor = false;
            // With this, clearing the value writes DBNull to the first bound field.
            if (this.DataBindings.Count > 0)
                this.DataBindings[0].DataSourceNullValue = DBNull.Value;
            // With AutoDropDown, an editable box opens its list as soon as it is entered.
            if(!ReadOnly && AutoDropDown)
                this.DroppedDown = true;
        }

        public bool ReadOnly
        {
            get
            {
                return readOnly;
            }
            set
            {
                readOnly = value;
                // Turning ReadOnly off gives DropDown style and window colours. Turning it on
                // gives Simple style and control colours, and the box is shrunk to one text line.
                if (!value)
                {
                    this.ForeColor = System.Drawing.SystemColors.WindowText;
                    // The value is read before DropDownStyle changes and written back after it,
                    // with a null stored as DBNull.
                    object SelectedValue = this.SelectedValue ?? DBNull.Value;
                    DropDownStyle = ComboBoxStyle.DropDown;
                    this.SelectedValue = SelectedValue;
                    this.BackColor = System.Drawing.SystemColors.Window;
                    GetHeight = this.Height;
                }
                else
                {
                    this.ForeColor = System.Drawing.SystemColors.InfoText;
                    object SelectedValue = null;
                    // In read-only mode the current value is read inside a guard, so an exception
                    // leaves it null and DBNull is restored.
                    try
                    {
                        SelectedValue = this.SelectedValue ?? DBNull.Value;
                    }
                    catch (Exception) { }
                    // A drop-down the typing opened is closed (its closing puts the list back), see OnLostFocus.
                    DroppedDown = false;
                    DropDownStyle = ComboBoxStyle.Simple;
                    this.SelectedValue = SelectedValue ?? DBNull.Value;
                    this.BackColor = System.Drawing.SystemColors.Control;
                    // The height is a measured sample string in the current font plus 7 pixels.
                    this.Height = (int)this.CreateGraphics().MeasureString("یا علی", Font).Height + 7;
                }
            }
        }

        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            // The same one-line height rule is reapplied on every font change, so it also holds
            // for an editable box.
            this.Height = (int)this.CreateGraphics().MeasureString("یا علی", Font).Height + 7;
        }

        public bool AutoDropDown
        {
            get
            {
                return autodropdown;
            }
            set
            {
                autodropdown = value;
            }
        }

        /// <summary>
        /// Shares its storage with the public AddEmptyRow field. OnBindingContextChanged reads it
        /// to decide whether to add the empty row.
        /// </summary>
        public bool WithEmptyRow
        {
            get { return AddEmptyRow; }
            set { AddEmptyRow = value; }
        }


        private void obneniaComboBoxPro_KeyDown(object sender, KeyEventArgs e)
        {
            if (ReadOnly)
            {
                // In read-only mode a key is blocked when it is not F1 to F12 (key values 112 to
                // 123), no modifier is held and it is not Enter. Up and Down are always blocked.
                // Blocked keys return before the Enter handling.
                if (((e.KeyValue < 112 || e.KeyValue > 123) && ((Control.ModifierKeys == Keys.None && e.KeyCode != Keys.Enter))) || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down)
                {
                    e.SuppressKeyPress = true;
                    e.Handled = true;
                    return;
                }
            }
            else
            {
                if (e.KeyCode == Keys.F3)
                    if (OnF3 != null)
                        OnF3(this, null);
            }

            if (e.KeyCode == Keys.Enter)
            {
                // The selected item is cast to DataRowView, and its DisplayMember column is
                // compared with the typed text by substring.
                if (ActF3OnEnterIFNotInList)
                    if (this.Text != "" && (this.SelectedItem == null || !(this.SelectedItem as DataRowView).Row[this.DisplayMember].ToString().Contains(this.Text)))
                        if (OnF3 != null)
                            OnF3(null, null);

                if (OnEnterPress != null)
                    OnEnterPress(this, new CancelEventArgs());
            }
        }

        public event EventHandler OnFilterChanged;

        /// <summary>
        /// OnFilterChanged fires only on a real change, so a filtered keystroke raises it twice,
        /// true then false.
        /// </summary>
        public bool InFiltering
        {
            get { return inFiltering; }
            set 
            {
                if (inFiltering == value)
                    return;

                inFiltering = value;

                if (OnFilterChanged != null)
                    OnFilterChanged(this, null);
            }
        }

        /// <summary>
        /// Escapes a word for a DataColumn LIKE pattern. The wildcard and bracket characters are
        /// wrapped in brackets and quotes are doubled, so "50%" becomes "50[%]" and "O'Neil"
        /// becomes "O''Neil".
        /// </summary>
        private static string EscapeFilterValue(string value)
        {
            string result = "";
            foreach (char c in value)
            {
                if (c == '[' || c == ']' || c == '*' || c == '%')
                    result += "[" + c + "]";
                else if (c == '\'')
                    result += "''";
                else
                    result += c;
            }
            return result;
        }

        private void obneniaComboBoxPro_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Equality means only a single held Ctrl, Alt or Shift skips the filter. Shift plus a
            // letter therefore returns here and no filtering happens for it.
            if (Control.ModifierKeys == Keys.Control || Control.ModifierKeys == Keys.Alt || Control.ModifierKeys == Keys.Shift)
                return;
            if (ReadOnly)
            {
                e.Handled = true;
                return;
            }
            if (e != null && e.KeyChar == (char)Keys.Escape)
            {
                this.Text = FirstValue;
            }
            if (e.KeyChar == '\r')
            {
                return;
            }
            if (e.KeyChar == (char)Keys.Escape)
            {
                return;
            }

            // Filtering needs a BindingSource data source; other sources keep the default typing.
            BindingSource bs = DataSource as BindingSource;
            if (bs == null)
                return;

            // The table prefix before the first dot is dropped: "Items.Name" gives "Name". A name
            // with no dot is kept whole, because IndexOf returns -1 and the substring then starts
            // at 0.
            string displayMember = this.DisplayMember.Substring(this.DisplayMember.IndexOf(".") + 1);
            string valueMember = this.ValueMember.Substring(this.ValueMember.IndexOf(".") + 1);

            if (this.DisplayMember == "")
                return;
            int EditingPosition = -1;
            DroppedDown = true;
            // For a typed character, any selected tail is treated as replaceable. With "Apple" and
            // "ple" selected, the position is 2, so the new character follows "Ap".
            if (e.KeyChar != '\b')
                try
                {
                    EditingPosition = this.Text.Length - this.SelectedText.Length;
                }
                catch
                {
                    EditingPosition = 0;
                }
            else
                try
                {
                    // Backspace with a selection removes one more character before it: "Apple"
                    // with "ple" selected gives position 1, leaving "A". Without a selection it
                    // steps back from the caret, not below 0.
                    if (SelectedText.Length > 0)
                        EditingPosition = Text.Length - SelectedText.Length - 1;
                    else
                    {
                        EditingPosition = SelectionStart - 1;
                        if(EditingPosition < 0) EditingPosition = 0;
                    }
                }
                catch
                {
                    return;
                }
            

            EditingPosition = EditingPosition < 0 ? 0 : EditingPosition;
            string EditingChar = "";
            if (e.KeyChar != '\r' && e.KeyChar != '\b')
                EditingChar = e.KeyChar.ToString();
            string Fomated = "";
            string k = "";
            // Backspace with no selection deletes the character before the caret, so "Apple" with
            // the caret at 3 gives "Aple". A space is inserted at the caret. Any other key keeps
            // the text up to the editing position and appends the character.
            if (e.KeyChar == '\b' && Text.Length >= SelectionStart && SelectionStart > 0 && SelectedText == "")
                k = Text.Substring(0, SelectionStart - 1) + Text.Substring(SelectionStart);
            else
                if (e.KeyChar == ' ' && SelectionLength == 0)
                k = Text.Substring(0, SelectionStart) + EditingChar + Text.Substring(SelectionStart);
            else
                k = Text.Substring(0, EditingPosition) + EditingChar;

            string Fomated1 = k;
            // Fomated keeps the user's spelling; it is what gets written back into the box.
            Fomated = k;
            // Arabic kaf and yeh are mapped to their Persian forms, and Fomated1 holds the Arabic
            // forms, so both spellings match the rows.
            k = k.Replace('ك', 'ک').Replace('ي', 'ی');
            Fomated1 = k.Replace('ک', 'ك').Replace('ی', 'ي');
            // The caret is taken before the text is replaced, and the selection later starts one
            // past it, right after the new character.
            int CurntPos = SelectionStart;
            

            InFiltering = true;
            try
            {
                // Each space-separated word must appear somewhere in the display column.
                // Non-string columns are converted to strings first. An empty word from a double
                // space gives '%%' and matches every row.
                string[] FilterKeys = k.Split(' ');
                string FD = "";
                if (dt.Columns[displayMember].DataType != System.Type.GetType("System.String"))
                {
                    foreach (string StrKey in FilterKeys)
                        FD += "AND  Convert(" + displayMember + @", 'System.String') like '%" + EscapeFilterValue(StrKey) + @"%' ";
                }
                else
                {
                    foreach (string StrKey in FilterKeys)
                        FD += "AND " + displayMember + @" like '%" + EscapeFilterValue(StrKey) + @"%' ";
                }
                // The first four characters hold the leading "AND " joiner, and they are cut off.
                // For "ab cd" this leaves "Name like '%ab%' AND Name like '%cd%' ".
                FD = FD.Substring(4);
                string FD1 = "";
                if (dt.Columns[displayMember].DataType != System.Type.GetType("System.String"))
                {
                    foreach (string StrKey in Fomated1.Split(' '))
                        FD1 += "AND  Convert(" + displayMember + @", 'System.String') like '%" + EscapeFilterValue(StrKey) + @"%' ";
                }
                else
                {
                    foreach (string StrKey in Fomated1.Split(' '))
                        FD1 += "AND " + displayMember + @" like '%" + EscapeFilterValue(StrKey) + @"%' ";
                }
                FD1 = FD1.Substring(4);
                // A row matches if all words match in either spelling. Any exception while
                // building or setting the filter, such as a missing column, leaves the previous
                // filter in place.
                FD = "(" + FD + ")or(" + FD1 + ")";
                bs.Filter = "(" + FD + ")";
            }
            catch { }
            InFiltering = false;
            // In every path that goes on, the key is marked handled and the text is written by
            // hand. The exception is a backspace that empties the text, which instead clears the
            // value to DBNull.
            if (bs.Count > 0)
                if (e.KeyChar != '\b')
                {
                    Text = Fomated;
                    e.Handled = true;
                    Select(CurntPos + 1, Text.Length);
                }
                else
                {
                    if (k == "")
                    {
                        this.SelectedValue = DBNull.Value;
                    }
                    else
                    {
                        e.Handled = true;
                        this.Text = Fomated;
                        this.Select(CurntPos + 1, Text.Length);
                    }
                }
            else
            {
                // Even when no row matches, the typed text is kept and the list is left empty
                // under the filter.
                Text = Fomated;
                e.Handled = true;
                Select(CurntPos + 1, Text.Length);
            }
        }

        protected override void OnSelectedIndexChanged(EventArgs e)
        {
            base.OnSelectedIndexChanged(e);
        }

        [DefaultValue(false)]
        public bool WithItemsShortCut
        {
            get
            {
                return hasShortcut;
            }
            set
            {
                hasShortcut = value;
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int wParam = msg.WParam.ToInt32();
            // Enter commits the highlighted item by reassigning it as SelectedItem.
            if (wParam == (int)Keys.Enter)
            {
                int SelectedIndex = this.SelectedIndex;
                if (SelectedIndex > -1)
                    this.SelectedItem = Items[SelectedIndex];

            }

            // Up and Down select all the text. If the filter has left exactly one item, the text
            // is set to that row's display value, so items must be DataRowView here.
            if (wParam == (int)Keys.Up || wParam == (int)Keys.Down)
            {
                this.SelectAll();
                if (this.Items.Count == 1)
                    this.Text = (this.Items[0] as System.Data.DataRowView).Row[this.DisplayMember].ToString();
            }
            // When shortcuts are on, digits 1 to 9 pick the item at index digit minus 1, so the
            // digit is not typed into the box.
            if (!WithItemsShortCut)
                return base.ProcessCmdKey(ref msg, keyData);
            int idx = -1;
            switch (wParam)
            {
                case (int)Keys.D1:
                case (int)Keys.D2:
                case (int)Keys.D3:
                case (int)Keys.D4:
                case (int)Keys.D5:
                case (int)Keys.D6:
                case (int)Keys.D7:
                case (int)Keys.D8:
                case (int)Keys.D9:
                    // The codes of Keys.D1 to D9 equal the character codes of '1' to '9', so
                    // parsing the character gives the digit.
                    idx = int.Parse(((char)wParam).ToString());
                    break;
                case (int)Keys.NumPad1:
                    idx = 1;
                    break;
                case (int)Keys.NumPad2:
                    idx = 2;
                    break;
                case (int)Keys.NumPad3:
                    idx = 3;
                    break;
                case (int)Keys.NumPad4:
                    idx = 4;
                    break;
                case (int)Keys.NumPad5:
                    idx = 5;
                    break;
                case (int)Keys.NumPad6:
                    idx = 6;
                    break;
                case (int)Keys.NumPad7:
                    idx = 7;
                    break;
                case (int)Keys.NumPad8:
                    idx = 8;
                    break;
                case (int)Keys.NumPad9:
                    idx = 9;
                    break;
            }
            // For example, 3 with five items selects index 2 and consumes the key. A digit past
            // the item count goes on to the base handling.
            if (idx - 1 > -1 && idx - 1 < Items.Count)
            {
                this.SelectedIndex = idx - 1;
                this.SelectedItem = Items[idx - 1];
                return true;
            }
            else
                return base.ProcessCmdKey(ref msg, keyData);
        }

        public override Font Font
        {
            get
            {
                return base.Font;
            }
            set
            {
                base.Font = value;
            }
        }

        protected override void OnBindingContextChanged(EventArgs e)
        {
            // Nothing is bound at design time or while the data source, DisplayMember or
            // ValueMember is still missing, and the base method is not called then.
            if(this.DesignMode)
                return;
            if(DataSource == null || this.DisplayMember == "" || this.ValueMember == "")
                return ;

            base.OnBindingContextChanged(e);
            MonoRuntime.BindingContextChanged(this);

            // ValueColumn is set only after AddEmptyItem has run, so this check is skipped on the
            // first binding.
            if (ValueColumn != "" && Items.Count != 0)
            {
                string filter = "";
                // Rows whose value is null or 0 (or null or '' for strings) count as the empty
                // row, so a real row with code 0 stops another empty row from being added.
                if (dt.Columns[ValueColumn].DataType != System.Type.GetType("System.String"))
                    filter = "isnull(" + ValueColumn + ",0) = 0";
                else
                    filter = "isnull(" + ValueColumn + ",'') = ''";
                if (dt.Select(filter).Length > 0)
                {
                    EmptyItemAdded = true;
                    return;
                }
            }

            if(WithEmptyRow)
                AddEmptyItem();
        }

        /// <summary>
        /// Resolves the table behind the list. For a DataSet it is the table named by
        /// DisplayMember's prefix: "Items.Name" gives "Items". For a BindingSource it is the
        /// DataMember table of its DataSet or the table of its DataView. A DataTable is used as is,
        /// and anything else gives null.
        /// </summary>
        private DataTable dt
        {
            get
            {
                if (DataSource is DataSet)
                    return ((DataSet)(DataSource)).Tables[this.DisplayMember.Substring(0, this.DisplayMember.IndexOf("."))];
                else if (DataSource is BindingSource)
                {
                    Object DS = (DataSource as BindingSource).DataSource;
                    BindingSource bs = (DataSource as BindingSource);
                    if (DS is DataSet)
                        return ((DataSet)DS).Tables[(DataSource as BindingSource).DataMember];
                    else if (bs.List is DataView)
                        return ((DataView)bs.List).Table;
                    else
                        return null;
                }
                else if (DataSource is DataTable)
                    return ((DataTable)(DataSource));
                else
                    return null;
            }
        }

        /// <summary>
        /// Appends one all-DBNull row to the bound table unless a null or zero-valued row already
        /// exists. Later calls return at once.
        /// </summary>
        public void AddEmptyItem()
        {
            if (EmptyItemAdded)
                return;
           
            ValueColumn = this.ValueMember.Substring(this.ValueMember.IndexOf(".") + 1);
            filter = "";
            if (dt.Columns[ValueColumn].DataType != System.Type.GetType("System.String"))
                filter = "isnull(" + ValueColumn + ",0) = 0";
            else
                filter = "isnull(" + ValueColumn + ",'') = ''";
           
            if (dt.Select(filter).Length > 0)
            {
                EmptyItemAdded = true;
                return;
            }
            DataRow NewRow = dt.NewRow();

            // To allow the all-DBNull row, every column loses AutoIncrement and gains AllowDBNull.
            // These changes stay on the shared table.
            foreach (System.Data.DataColumn c in dt.Columns)
            {
                if (c.AutoIncrement)
                    c.AutoIncrement = false;
                if (!c.AllowDBNull)
                    c.AllowDBNull = true;
                NewRow[c.ColumnName] = DBNull.Value;
            }
            // Rows.Add puts the row in the Added state, so it will be part of the table's changes.
            dt.Rows.Add(NewRow);
            EmptyItemAdded = true;
        }

        public override int SelectedIndex
        {
            get
            {
                // With no items the index reads as -1, whatever the base reports.
                if (base.SelectedIndex < 0)
                    return -1;
                else if (this.Items.Count == 0)
                    return -1;
                else
                    return base.SelectedIndex;
            }
            set
            {
                try
                {
                    // Any exception while setting is ignored. The set is skipped when it would
                    // change nothing, when there are no items, or when CMP.IsRefreshData is set
                    // and the box would move from -1 to 0.
                    if (StopChanging)
                        return;
                    if (base.SelectedIndex == value)
                        return;
                    if (Items.Count == 0)
                        return;
                    if (CMP.IsRefreshData && base.SelectedIndex == -1 && value == 0)
                    {
                        return;
                    }
                    if (Items.Count > 0)
                    {
                        if (!IsChangingFormattingEnabled || Text != "")
                            base.SelectedIndex = value;
                    }
                }
                catch
                {
                }
                //========= move cursor to focused control
                if (this.InvokeRequired)
                    return;
                if (!this.Focused)
                {
                    try
                    {
                        SelectionLength = 0;
                        SelectionStart = 0;
                    }
                    catch
                    {
                    }
                }
            }
        }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            try
            {
                //========= move cursor to focused control
                if (!this.Focused)
                {
                    SelectionLength = 0;
                    SelectionStart = 0;
                }
            }
            catch
            {
            }
        }

        protected override void OnSizeChanged(EventArgs e)
        {
            base.OnSizeChanged(e);
         }

        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
         }

        protected override void OnEnter(EventArgs e)
        {
            base.OnEnter(e);
         }

        private int GetHeight
        {
            get { return h; }
            set { h = value; }
        }

        protected override void OnSelectedValueChanged(EventArgs e)
        {
            try
            {
                // Exceptions from the base method, and so from SelectedValueChanged handlers, are
                // ignored.
                base.OnSelectedValueChanged(e);
            }
            catch
            {
            }
        }

        protected override void OnDropDownClosed(EventArgs e)
        {
            base.OnDropDownClosed(e);
             
            // Only a non-empty BindingSource filter, such as one left by typing, is undone here.
            if (DataSource as BindingSource == null)
                return;
            if ((DataSource as BindingSource).Filter == null || (DataSource as BindingSource).Filter == "")
                return;
            try
            {
                // The value is taken before the filter is cleared and restored after, with null
                // restored as DBNull.
                object SelectedValue = this.SelectedValue;
                (DataSource as BindingSource).Filter = "";
                // The list put back is reset as on .NET (see MonoRuntime.ListReset), so restoring none empties the box.
                MonoRuntime.ListReset(this, DataManager);
                this.SelectedValue = SelectedValue ?? DBNull.Value;
            }
            catch
            {
            }
        }

        protected override void SetItemCore(int index, object value)
        {
            try
            {
                // Exceptions while setting an item are ignored.
                base.SetItemCore(index, value);
            }
            catch
            {
            }
        }
        public override string Text
        {
            get
            {
                if (Items.Count == 0 && this.SelectedIndex == 0)
                    return "";
                else
                    return base.Text;
            }
            set
            {
                base.Text = value;
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
        }

        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            // .NET's drop-down closes when its box is left or clicked outside; Mono's, opened by the typing, takes no mouse
            // capture and stayed open, and the filter with it (a box left on a text no row has kept it, and a click on
            // its emptied list then ended the program): it is closed when the box is left or locked (ReadOnly).
            DroppedDown = false;
        }

        protected override void OnParentBindingContextChanged(EventArgs e)
        {
            base.OnParentBindingContextChanged(e);
        }

        protected override void OnParentVisibleChanged(EventArgs e)
        {
            base.OnParentVisibleChanged(e);
            //========= move cursor to focused control
            if (!this.Focused && this.Items.Count > 0)
            {
                SelectionLength = 0;
                SelectionStart = 0;
            }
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
            // obneniaComboBoxPro
            // 
            this.Enter += new System.EventHandler(this.obneniaComboBoxPro_Enter);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.obneniaComboBoxPro_KeyPress);
            MonoRuntime.KeyDownUnlessLocked(this, () => ReadOnly);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.obneniaComboBoxPro_KeyDown);
            this.ResumeLayout(false);

        }
    }
}
