/*
 * A WinForms combo box that adds a read-only mode, type-ahead completion against a bound table, an
 * F3 event, digit shortcuts that pick items by position, and an optional blank row added to the
 * bound table. Setting ReadOnly switches between the Simple style with control colors, where
 * typing is swallowed, and the editable DropDown style. Each typed character runs a LIKE filter on
 * the display column over a DataView of the bound table and fills in the first sorted match,
 * leaving the completed tail selected. When the binding context changes, the bound table gets a
 * row with a null value column if it has no blank-value row yet and WithEmptyRow is set. List
 * lookups, list resets and part of key handling go through MonoRuntime helpers.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Linq;
using System.Text;
using System.Threading;
using System.Windows.Forms;

namespace Components
{
    public class obneniaComboBox : ComboBox
    {

        /// <summary>
        /// Backing delegate for OnF3; KeyDown invokes it with a null sender and null args when F3
        /// is pressed in editable mode.
        /// </summary>
        private EventHandler onF3Handler;

        /// <summary>
        /// Text written back into the box when Escape is typed in editable mode.
        /// </summary>
        private string FirstValue = "";
        public bool AddEmptyRow = false;
        private bool hasShortcut = false;
        [Browsable(true)]
        [System.ComponentModel.Category("obnenia")]
        [System.ComponentModel.DefaultValue(true)]
        private bool readOnly;
        [Category("obnenia")]
        [Browsable(true)]
        [System.ComponentModel.DefaultValue(false)]
        private bool autodropdown;
        /// <summary>
        /// Bound table that AddEmptyItem resolves and caches; OnBindingContextChanged reads it
        /// again later, and it stays null until AddEmptyItem has found a table.
        /// </summary>
        DataTable dt = null;
        /// <summary>
        /// Value column name without its table prefix, set by AddEmptyItem; while it is empty,
        /// OnBindingContextChanged skips its early blank-row check.
        /// </summary>
        private string ValueColumn = "";
        private string filter = "";
        /// <summary>
        /// Latched once the table is known to hold a blank-value row, after which AddEmptyItem
        /// returns at once.
        /// </summary>
        private bool EmptyItemAdded = false;
        /// <summary>
        /// Backing store for GetHeight; the ReadOnly setter records Height here when editing is
        /// turned on.
        /// </summary>
        private int savedHeight = 0;

        /// <summary>
        /// Subscribing and unsubscribing use a compare-exchange loop, so two threads changing
        /// handlers at once cannot lose each other's change.
        /// </summary>
        public event EventHandler OnF3
        {
            add
            {
                EventHandler handler2;
                EventHandler onF = this.onF3Handler;
                do
                {
                    handler2 = onF;
                    EventHandler handler3 = (EventHandler)Delegate.Combine(handler2, value);
                    // CompareExchange returns the value it found in the field; if that is the
                    // snapshot taken at the start of the pass, the swap happened, otherwise the
                    // loop retries on the newer list.
                    onF = Interlocked.CompareExchange<EventHandler>(ref this.onF3Handler, handler3, handler2);
                }
                while (!object.ReferenceEquals(onF, handler2));
            }

             remove
            {
                EventHandler handler2;
                EventHandler onF = this.onF3Handler;
                do
                {
                    handler2 = onF;
                    EventHandler handler3 = (EventHandler)Delegate.Remove(handler2, value);
                    onF = Interlocked.CompareExchange<EventHandler>(ref this.onF3Handler, handler3, handler2);
                }
                while (!object.ReferenceEquals(onF, handler2));
            }
        }

        System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Setting ReadOnly to false runs its setter, which applies the DropDown style and window
        /// colors; the font comes from CMP.FontOfForm unless Tag is "B", and that change makes
        /// OnFontChanged recompute the height.
        /// </summary>
        public obneniaComboBox() : base()
        {
            InitializeComponent();
            this.ReadOnly = false;
            if ((this.Tag ?? "") != "B")
                Font = Components.CMP.FontOfForm;
            // Keeps the drop-down list height from being snapped to a whole number of items.
            IntegralHeight = false;
        }
        /// <summary>
        /// Registers with the container, so the control is disposed along with it, then runs the
        /// same setup as the parameterless constructor.
        /// </summary>
        public obneniaComboBox(System.ComponentModel.IContainer container)
        {
            container.Add(this);
            InitializeComponent();
            this.ReadOnly = false;
            if ((this.Tag??"").ToString()!= "B")
                Font = Components.CMP.FontOfForm;
            IntegralHeight = false;
        }

        /// <summary>
        /// Opens the list only when focus arrives without a mouse button held (by Tab, for
        /// instance), AutoDropDown is on and the box is editable.
        /// </summary>
        private void obneniaComboBox_Enter(object sender, EventArgs e)
        {
             if ((MouseButtons == MouseButtons.None)
                 && AutoDropDown && !ReadOnly)
                 DroppedDown = true;
             // Makes the first binding write DBNull to its source when the box is cleared.
             if (DataBindings.Count > 0)
                 DataBindings[0].DataSourceNullValue = DBNull.Value;
        }

        /// <summary>
        /// Both branches save SelectedValue before changing DropDownStyle and put it back
        /// afterwards, so the selection survives the style switch; a null value is saved as DBNull.
        /// </summary>
        public bool ReadOnly
        {
            get
            {
                return this.readOnly;
            }
            set
            {
                readOnly = value;
                if (!value)
                {
                    this.ForeColor = SystemColors.WindowText;
                    object o = SelectedValue??(object)DBNull.Value;
                    DropDownStyle = ComboBoxStyle.DropDown;
                    SelectedValue = o;
                    this.BackColor = SystemColors.Window;
                    GetHeight = Height;

                }
                else
                {
                    this.ForeColor = SystemColors.InfoText;
                    object o = SelectedValue ?? (object)DBNull.Value;
                    IntegralHeight = false;
                    // Simple style shows only the edit area with no drop button; the key handlers
                    // then swallow typing, which keeps the box from being edited.
                    DropDownStyle = ComboBoxStyle.Simple;
                    SelectedValue = o;
                    this.BackColor = SystemColors.Control;
                    if ((Tag??"").ToString()!= "B")
                        Font = Components.CMP.FontOfForm;
                }

            }
        }
        /// <summary>
        /// The height is the measured height of a fixed sample string in the new font plus 7
        /// pixels; a measured 18 gives 25.
        /// </summary>
        protected override void OnFontChanged(EventArgs e)
        {
            base.OnFontChanged(e);
            Height = (int)CreateGraphics().MeasureString("یا علی", Font).Height + 7; 
        }

       public  bool AutoDropDown
        {
            get
            { 
                return this.autodropdown; 
            }
            set { this.autodropdown = value; }
        }

        public bool WithEmptyRow
        {
            get { return AddEmptyRow; }
            set { AddEmptyRow = value; }
        }

        /// <summary>
        /// In read-only mode a key is suppressed when it is outside F1–F12 (key values 112–123),
        /// has no modifier and is not Return; Up and Down are always suppressed. Traced: an
        /// unmodified A is suppressed, F5, Return and Ctrl+A pass through, and Up is suppressed
        /// even with Shift held.
        /// </summary>
        private void obneniaComboBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (this.ReadOnly)
            {


                if (
                     (e.KeyValue < 112 || e.KeyValue > 123)
                     &&
                     (ModifierKeys == Keys.None && e.KeyCode != Keys.Return)
                     || e.KeyCode == Keys.Up || e.KeyCode == Keys.Down
                     )
                {
                    e.SuppressKeyPress = true;
                     e.Handled = true;

                }
                else
                {
                }
            }
            else
            {
                // F3 is raised only in editable mode.
                if (e.KeyCode == Keys.F3)
                {
                    if (onF3Handler != null)
                        onF3Handler(null, null);
                }
            }
        }//obneniaComboBox_KeyDown
        /// <summary>
        /// Type-ahead: works out the typed prefix, finds rows whose display column starts with it,
        /// and shows the first sorted match.
        /// </summary>
        private void obneniaComboBox_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Under Mono, Ctrl+C or Ctrl+A copies or selects as its key goes down, and the control character it then types
            // is no text (Mono's combo took it as typed text and dropped its pick); .NET's edit box copies on that character
            if (MonoRuntime.IsMono && ModifierKeys == Keys.Control && char.IsControl(e.KeyChar))
                e.Handled = true;
            // Ctrl and Alt always end here; Shift ends here only in editable mode, so shifted
            // characters get no completion there and are swallowed below in read-only mode.
            if (ModifierKeys == Keys.Control || ModifierKeys == Keys.Alt || (ModifierKeys == Keys.Shift && !this.ReadOnly)) return;
            if (this.ReadOnly)
            {
                e.Handled = true;
                
            }
            else
            {
                if (e != null && e.KeyChar == (char)Keys.Escape)
                    Text = FirstValue;

                if (e.KeyChar == '\r') return;
                // Resolves a table from the source: a DataSet gives the table named by
                // DisplayMember's prefix, a BindingSource over a DataSet gives its DataMember
                // table, any other BindingSource list is copied with ToTable, and a DataTable is
                // used as is. With any other source there is no completion.
                DataTable dt = null;
                if (this.DataSource is DataSet)
                    dt = (DataSource as DataSet).Tables[this.DisplayMember.Substring(0, this.DisplayMember.IndexOf("."))];
                else if (this.DataSource is BindingSource)
                {

                    object dts = (this.DataSource as BindingSource).DataSource;

                    BindingSource Bind = (this.DataSource as BindingSource);

                    if (dts is DataSet)
                        dt = (dts as DataSet).Tables[(this.DataSource as BindingSource).DataMember];

                    else if (Bind.List != null)
                        dt = (Bind.List as DataView).ToTable();

                    else return;

                }
                else if (this.DataSource is DataTable)
                    dt = (DataTable)this.DataSource;
                else return;

                // Strips a "Table." prefix; with no dot, IndexOf gives -1 and the whole name is
                // kept, so "Cities.Name" and "Name" both yield "Name".
                string DisplayColumn = this.DisplayMember.Substring(this.DisplayMember.IndexOf(".") + 1);
                string ValueColumn = this.ValueMember.Substring(this.ValueMember.IndexOf(".") + 1);

                if (this.DisplayMember == "") return;
                DataView dv = new DataView(dt);
                // Length of the typed prefix: for a normal character it is Text minus the selected
                // completed tail, as "Tehran" with "ran" selected gives 3. For Backspace with
                // nothing selected it is one shorter, as "Teh" gives 2, and never below 0.
                int SelectionIndex = -1;
                if (e.KeyChar != '\b')
                {
                    try
                    {
                        SelectionIndex = this.Text.Length - this.SelectedText.Length;
                    }
                    catch
                    {
                        SelectionIndex = 0;
                    }
                }
                else
                {
                    try
                    {
                        if (this.SelectedText.Length > 0)
                            SelectionIndex = this.Text.Length - this.SelectedText.Length;
                        else
                        {
                            SelectionIndex = this.Text.Length - 1;
                            if (SelectionIndex < 0)
                                SelectionIndex = 0;
                        }
                    }
                    catch
                    {
                        return;
                    }
                }
                // Backspace adds no character, so s1 is just the shortened prefix.
                string key = "";
                if (e.KeyChar != '\r' && e.KeyChar != '\b')
                    key = e.KeyChar.ToString();
                string s1 = "";
                s1 = this.Text.Substring(0, SelectionIndex) + key;
                string s2 = this.Text.Substring(0, SelectionIndex) + key;
                // Both spellings are searched, so a row stored with either the Persian or the
                // Arabic kaf and yeh matches what was typed.
                s1 = s1.Replace('ك', 'ک').Replace('ي', 'ی');
                // s2 is built from s1 and turns the Persian kaf and yeh back into the Arabic forms.
                s2 = s1.Replace('ک', 'ك').Replace('ی', 'ي');
                try
                {
                    // A column that is not a string is converted to string for LIKE; both prefixes
                    // are escaped and get a trailing % so they match as prefixes, and the sort
                    // makes dv[0] the first match in order.
                    if (dt.Columns[DisplayColumn].DataType != typeof(string))
                        dv.RowFilter = " Convert(" + DisplayColumn + ", 'System.String') like '" + EscapeLikeValue(s1) + "' + '%' or Convert(" + DisplayColumn + ", 'System.String') like '" + EscapeLikeValue(s2) + "' + '%' ";
                    else
                        dv.RowFilter = DisplayColumn + " like '" + EscapeLikeValue(s1) + "' + '%' or " + DisplayColumn + " like '" + EscapeLikeValue(s2) + "' + '%'";
                    dv.Sort = DisplayColumn;

                }
                catch { }
                // With no match the keystroke is left alone and the character is typed normally.
                if (dv.Count > 0)
                {
                    if (e.KeyChar != '\b')
                    {
                        // Marking the key handled keeps the character from also being inserted;
                        // selecting from just after it means the next key overwrites the completed
                        // tail. Typing h after "Te" with a match of "Tehran" shows "Tehran" with
                        // "ran" selected.
                        Text = dv[0][DisplayColumn].ToString();
                        e.Handled = true;
                        this.Select(SelectionIndex + 1, Text.Length);
                    }
                    else
                    {
                        // Backspacing down to an empty prefix clears the value to DBNull; any
                        // other Backspace leaves the deletion to the box.
                        if (s1 == "")
                            this.SelectedValue = DBNull.Value;
                    }
                }
            }

        }//obneniaComboBox_KeyPress

        /// <summary>
        /// Wraps *, %, [ and ] in brackets so LIKE treats them literally, and doubles single quotes
        /// for the string literal: "50%" becomes "50[%]" and "O'Neil" becomes "O''Neil".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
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
        /// Turns on the digit shortcuts handled in ProcessCmdKey.
        /// </summary>
        [DefaultValue(false)]
        public bool WithItemsShortCut
        {
            get { return hasShortcut; }
            set { hasShortcut = value; }
        }


        /// <summary>
        /// The key code comes from WParam. Return closes the list and reapplies the item at
        /// SelectedIndex so the highlighted choice is kept; Up and Down move the caret to the end
        /// of the text.
        /// </summary>
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            int keyValue = (int)msg.WParam;
            int number;
            if (keyValue == (int)Keys.Return)
            {
                number = SelectedIndex;
                DroppedDown = false;
                DroppedDown = false;
                if (number > -1)
                    SelectedItem = Items[number];
            }
            if (keyValue == (int)(Keys.Up) || keyValue == (int)(Keys.Down))
            {
                SelectAll();
                this.SelectionStart = Text.Length;
            }
            // Without shortcuts the digit handling below is skipped.
            if (!this.WithItemsShortCut) return base.ProcessCmdKey(ref msg, keyData);
            int selindex = -1;
            switch ((Keys)keyValue)
            {
                case Keys.D1:
                case Keys.D2:
                case Keys.D3:
                case Keys.D4:
                case Keys.D5:
                case Keys.D6:
                case Keys.D7:
                case Keys.D8:
                case Keys.D9:
                    // Keys.D1 to Keys.D9 have the same codes as the characters '1' to '9', so the
                    // cast yields the digit itself.
                    selindex = int.Parse(((char)keyValue).ToString());
                    break;
                //1
                case Keys.NumPad1:
                    selindex = 1;
                    break;
                //2
                case Keys.NumPad2:
                    selindex = 2;
                    break;
                //3
                case Keys.NumPad3:
                    selindex = 3;
                    break;
                //4
                case Keys.NumPad4:
                    selindex = 4;
                    break;
                //5
                case Keys.NumPad5:
                    selindex = 5;
                    break;
                //6
                case Keys.NumPad6:
                    selindex = 6;
                    break;
                //7
                case Keys.NumPad7:
                    selindex = 7;
                    break;
                //8
                case Keys.NumPad8:
                    selindex = 8;
                    break;
                //9
                case Keys.NumPad9:
                    selindex = 9;
                    break;
            }
            // Digit n picks the item at index n-1 and consumes the key, so with shortcuts on it is
            // never typed; "3" with 5 items selects index 2, while "7" with 5 items falls through
            // to the base handler.
            if ((selindex - 1) > -1 && (selindex - 1) < this.Items.Count)
            {
                SelectedIndex = selindex - 1;
                SelectedItem = Items[selindex - 1];
                return true;
            }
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
     
        /// <summary>
        /// In design mode even the base handler is skipped.
        /// </summary>
        protected override void OnBindingContextChanged(EventArgs e)
        {
            if (this.DesignMode)
                return;
            // Without a source and both members set there is nothing to bind, so only the base
            // handler runs.
            if (this.DataSource == null || this.DisplayMember == "" || this.ValueMember == "") { base.OnBindingContextChanged(e); return; }
             
             base.OnBindingContextChanged(e);
            MonoRuntime.BindingContextChanged(this);
           
            // Runs only after an earlier AddEmptyItem call has set ValueColumn and the list has
            // items; if the cached table already holds a blank-value row, it is marked and no row
            // is added.
            if (ValueColumn != "" && Items.Count != 0)
            {
                string filter = "";
        
                // Numeric columns count null or 0 as blank; string columns count null or ''.
                if (dt.Columns[ValueColumn].DataType != typeof(string))
                    filter = "isnull(" + ValueColumn + ",0) = 0";
                else
                    filter = "isnull(" + ValueColumn + ",'') = ''";
                if (this.dt.Select(filter).Length > 0)
                {
                    EmptyItemAdded = true;
                    return;
                }
            }

            // Adds a blank row only when WithEmptyRow is set.
            if(WithEmptyRow)
                AddEmptyItem();
        }

        /// <summary>
        /// Resolves and caches the bound table much as KeyPress does, except that a BindingSource
        /// list gives its live DataView.Table rather than a copy, and only when it has rows.
        /// </summary>
        private void AddEmptyItem()
        {
            if (EmptyItemAdded) return;
            if (this.dt == null)
            {
                if (this.DataSource is DataSet)
                    dt = (DataSource as DataSet).Tables[this.DisplayMember.Substring(0, this.DisplayMember.IndexOf("."))];
                else if (this.DataSource is BindingSource)
                {

                    object dts = (this.DataSource as BindingSource).DataSource;
                    BindingSource Bind = (this.DataSource as BindingSource);

                    if (dts is DataSet)
                        dt = (dts as DataSet).Tables[(this.DataSource as BindingSource).DataMember];
                    else if (Bind.List != null && Bind.Count>0)
                        dt = (Bind.List as DataView).Table;
                    else return;
                }
                else if (this.DataSource is DataTable)
                    dt = (DataTable)this.DataSource;
                else return;
            }
            ValueColumn = this.ValueMember.Substring(this.ValueMember.IndexOf(".") + 1);

            filter = "";
            if (dt.Columns[ValueColumn].DataType != typeof(string))
                filter = "isnull(" + ValueColumn + ",0) = 0";
            else
                filter = "isnull(" + ValueColumn + ",'') = ''";


            // If any row already counts as blank, none is added; a row whose value is 0 or '' is
            // enough.
            if (this.dt.Select(filter).Length > 0)
            {
                EmptyItemAdded = true;
                return;
            }


            // Each column gets AutoIncrement switched off and nulls allowed before the row is
            // filled with DBNull, so a row with every column null is accepted; this changes the
            // bound table's schema.
            DataRow r = this.dt.NewRow();
            foreach (DataColumn c in this.dt.Columns)
            {
                if (c.AutoIncrement)
                    c.AutoIncrement = false;
                if (!c.AllowDBNull)
                    c.AllowDBNull = true;
                r[c.ColumnName] = DBNull.Value;
            }
            dt.Rows.Add(r);
            EmptyItemAdded = true;
        }
        /// <summary>
        /// The getter reports any negative base index as -1.
        /// </summary>
        public override int SelectedIndex
        {
            get
            {
                if (base.SelectedIndex < 0)
                    return -1;
                else
                    return base.SelectedIndex;
            }
            set
            {
                try
                {
                    // Setting the current index or setting into an empty list does nothing; while
                    // CMP.IsRefreshData is set, a move from no selection to index 0 is refused, so
                    // a data refresh does not pick the first item.
                    if (base.SelectedIndex == value) return;
                    if (Items.Count == 0) return;
                    if (CMP.IsRefreshData && base.SelectedIndex == -1 && value == 0) return;
                    base.SelectedIndex = value;

                    if (!(base.SelectedIndex == value))
                        this.SelectedIndex = value;
                }
                catch
                {

                }
                // When not focused, the caret goes to the start with nothing selected, so the box
                // shows its text from the beginning without highlight; off the UI thread this step
                // is skipped.
                if (this.InvokeRequired) return;
                if (!Focused)
                {
                    try
                    {
                        SelectionLength = 0;
                        SelectionStart = 0;
                    }
                    catch { }
                }
                
            }
        }
        /// <summary>
        /// A value is looked for in the list as the list's value column holds it (see MonoRuntime.ListValue).
        /// </summary>
        public new object SelectedValue
        {
            get { return base.SelectedValue; }
            // Being declared with new, this setter runs only for calls made through this type,
            // such as those in ReadOnly; a call through a ComboBox reference goes straight to the
            // base property.
            set { base.SelectedValue = MonoRuntime.ListValue(this, DataManager, value); }
        }
        /// <summary>
        /// After the base fills the items, MonoRuntime.ListReset is given the control and its
        /// DataManager.
        /// </summary>
        protected override void SetItemsCore(System.Collections.IList value)
        {
            base.SetItemsCore(value);
            MonoRuntime.ListReset(this, DataManager);
        }
        protected override void  OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            
            try
            {
                // Same caret reset as in the SelectedIndex setter, applied on each layout while
                // unfocused; failures are ignored.
                if (!Focused)
                {
                    SelectionLength = 0;
                    SelectionStart = 0;
                }
                
            } catch { }
            
            
        }
        protected override void OnSizeChanged(EventArgs e)
        {
            
             base.OnSizeChanged(e);
       
        }
        protected override void OnDropDown(EventArgs e)
        {
            base.OnDropDown(e);
        }

        /// <summary>
        /// Non-None only while a WM_LBUTTONDOWN is inside the base WndProc.
        /// </summary>
        private MouseButtons pressButtons = MouseButtons.None;

        protected override void WndProc(ref Message m)
        {
            // The buttons held as a left press on the box (WM_LBUTTONDOWN) came in, while it is handled.
            if (m.Msg == 0x201) pressButtons = MouseButtons;
            base.WndProc(ref m);
            // Cleared afterwards, so a mouse-down raised outside that message sees None and is
            // never skipped.
            if (m.Msg == 0x201) pressButtons = MouseButtons.None;
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // As on .NET, such a press let go while it gave the focus (an Enter that opened a dialog)
            // ends there; Mono dropped the list after the dialog and kept the mouse, so a line clicked
            // in it put the code of another line.
            if (pressButtons != MouseButtons.None && MouseButtons != pressButtons) return;
            base.OnMouseDown(e);
        }

        protected override void OnEnter ( EventArgs e )
        {
            base.OnEnter(e);
        }

        /// <summary>
        /// Private wrapper over savedHeight.
        /// </summary>
        private int GetHeight
        {
            get
            {
                 return savedHeight;
            }
            set
            {
                savedHeight = value;
            }
        }

        protected override void OnSelectedValueChanged ( EventArgs e )
        {
            base.OnSelectedValueChanged(e);
        }

        /// <summary>
        /// The components container, when set, is disposed before the base control.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Initialize Component
        /// <summary>
        /// Wires the Enter, KeyPress and KeyDown handlers; MonoRuntime.KeyDownUnlessLocked receives
        /// a lambda, so it reads the current ReadOnly value on each call rather than the value at
        /// construction.
        /// </summary>
        private void InitializeComponent()
        {
            this.SuspendLayout();
            this.Enter += new System.EventHandler(this.obneniaComboBox_Enter);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.obneniaComboBox_KeyPress);
            MonoRuntime.KeyDownUnlessLocked(this, () => ReadOnly);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.obneniaComboBox_KeyDown);
            this.ResumeLayout(false);

        }
        #endregion
    }
} // Components
