/*
 * Extends the grid with keyboard movement over a chosen column order, exits to neighbouring
 * controls at its edges, per-column key filters, value-based row colouring and renumbering of an
 * xRow column when a line is inserted, plus adjustments to how Mono's grid edits and moves its
 * current cell. ProcessCmdKey sees keys first and hands Return, Up and Down to OnKeyDown, which
 * walks OrderColomns through NavigateOrderColumns and NavigateBackColumns or leaves for
 * NextControl, PerControl or the form's own NextControl and PreviousControl methods. Its ReadOnly
 * is a separate flag: the base grid's flag is kept false, and locking is done through EditMode,
 * row ReadOnly and OnCellBeginEdit. The flags entered, unfocusedMove, validatingCell and refocus,
 * with editedLine, carry state between overridden methods during one focus change, edit or cell
 * move.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using Telerik.WinControls.UI;
using System.Reflection;
using System.Linq;
using System.Drawing;
using System.IO.Compression;
using System.Data.SqlClient;
using System.Data.Common;
#region Controls And Styles
namespace Components
{
    #region obneniaDataGridView

    [Serializable]
    public class obneniaDataGridView : DataGridView
    {
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// First displayed row saved when an editable cell is validated; the Scroll handler can
        /// scroll back to it.
        /// </summary>
        int PerFirstDisplayedScrollingRowIndex = 0;
        bool isreadonly = false;
        Control ctrlNext = null;
        Control ctrlPer = null;
        /// <summary>
        /// Rows whose Tag text equals this value get an orange selection background;
        /// SetRowBackColor fills Tag, and OnRowEnter applies the rule.
        /// </summary>
        public string ValueOfSelectedRows = "*";
        private KeyPressEventHandler cellKeyPress;
        public ScrollBar vScrollBar1;
        /// <summary>
        /// Columns in the order Return walks them. A null list is rebuilt from the visible columns
        /// by the navigation methods, while an empty list makes Return fall back to the base grid's
        /// handling in ProcessCmdKey.
        /// </summary>
        public List<DataGridViewColumn> OrderColomns;
        bool deselectwhenlostfocus = true;
        /// <summary>
        /// Raised when Down is pressed on the last row; setting Handled keeps the focus in the
        /// grid.
        /// </summary>
        public event KeyEventHandler HandelOnKeyDownOnLastRow;
        /// <summary>
        /// True only while InsertRowBetweenRow runs.
        /// </summary>
        public bool isInsertBetween = false;
        public bool CanInsertBetween = false;

        public obneniaDataGridView()
        {
            this.ColumnHeadersDefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleLeft;
            this.ColumnHeadersBorderStyle = DataGridViewHeaderBorderStyle.Raised;
            this.EnableHeadersVisualStyles = true;
            this.RowHeadersWidth = 40;

            this.AutoSizeRowsMode = DataGridViewAutoSizeRowsMode.None;
            this.AllowUserToResizeRows = true;
            this.AutoSizeColumnsMode = DataGridViewAutoSizeColumnsMode.None;
            this.AllowUserToResizeColumns = true;
            this.RowTemplate.Height = CMP.RowTemplateHeight;

            this.RowTemplate.DividerHeight = 0;
            this.EditMode = DataGridViewEditMode.EditOnEnter;

            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            DeSelectAfterLostFocus = false;
            this.OrderColomns = new List<DataGridViewColumn>();
            DeSelect();
            if (!this.DesignMode)
            {
                // Kept as the CellKeyPress property's value.
                cellKeyPress = new KeyPressEventHandler(DataGrid_OnCellKeyPress);


                OrderColomns = new List<DataGridViewColumn>();
                // Both validation and the end of an edit raise OnCellEdit, so one edit can raise
                // it twice.
                this.CellValidating += (obneniaDataGridView_CellValidating);
                this.CellEndEdit += new DataGridViewCellEventHandler(obneniaDataGridView_CellEndEdit);
            }
            this.Scroll += new ScrollEventHandler(obneniaDataGridView_Scroll);
        }

        protected override CreateParams CreateParams
        {

            get
            {
                // Takes the base window parameters and clears the 0x02000000 bit of their extended
                // style, leaving the other bits as the base set them.
                CreateParams cp = base.CreateParams;
                cp.ExStyle &= (~0x02000000);
                return cp;
            }

        }
        bool autoHeight = false;
        /// <summary>
        /// When true, adding or removing rows turns AutoSize on; nothing here turns it off again.
        /// </summary>
        public bool AutoSizeHeight
        {
            get { return this.autoHeight; }
            set { this.autoHeight = value; }
        }
        public int CalcHeight()
        {
            // Height measured from the control's top edge in its parent's coordinates: Y 10,
            // header 25 and three rows of 22 give 10 + 25 + 66 = 101. Every row counts, hidden or
            // not, and borders and scroll bars are left out.
            int height = this.Location.Y + this.ColumnHeadersHeight;

            foreach (DataGridViewRow row in Rows)
                height += row.Height;

            return height;
        }
        protected override void OnRowsAdded(DataGridViewRowsAddedEventArgs e)
        {
            base.OnRowsAdded(e);

            if (this.AutoSizeHeight)
            {
                this.AutoSize = true;
            }
        }

        protected override void OnRowsRemoved(DataGridViewRowsRemovedEventArgs e)
        {
            base.OnRowsRemoved(e);
            if (AutoSizeHeight) this.AutoSize = true;

        }
        #region VerticalScrolling

        public void obneniaDataGridView_Scroll(object sender, ScrollEventArgs e)
        {
            if (CurrentRow == null)
                return;

            // Acts only on vertical scrolling with no mouse button held, and only on an increment
            // that leaves the first displayed row above the saved one. Example: saved first row 10
            // with 8 rows shown gives the window 10 to 17 (ldr 18); with the current row at 12, or
            // at 0, the grid scrolls back to row 10.
            if (e.ScrollOrientation == ScrollOrientation.VerticalScroll)
                if (Control.MouseButtons == MouseButtons.None)
                {
                    int fdr = this.DisplayedRowCount(false);
                    int fdrScrollIndex = PerFirstDisplayedScrollingRowIndex;
                    int ldr = fdr + PerFirstDisplayedScrollingRowIndex;


                    if (PerFirstDisplayedScrollingRowIndex < RowCount)
                    {
                        if (PerFirstDisplayedScrollingRowIndex > FirstDisplayedScrollingRowIndex)
                            if (e.Type == ScrollEventType.LargeIncrement || e.Type == ScrollEventType.SmallIncrement)
                            {
                                if ((CurrentRow.Index > fdrScrollIndex && CurrentRow.Index < (ldr - 1)) || CurrentRow.Index == 0)
                                    FirstDisplayedScrollingRowIndex = PerFirstDisplayedScrollingRowIndex;
                            }
                    }
                }
        }
        #endregion
        protected override void OnScroll(ScrollEventArgs e)
        {
            base.OnScroll(e);
        }
        [DefaultValue(false)]
        public bool HandleInputKeyInEditingControl
        {
            get { return this.handleInputKeyInEditingControl; }
            set { this.handleInputKeyInEditingControl = value; }
        }
        protected override void OnCurrentCellChanged(EventArgs e)
        {
            // Exceptions from the base method and from CurrentCellChanged handlers are swallowed.
            try
            {
                base.OnCurrentCellChanged(e);
            }
            catch { }
        }
        void obneniaDataGridView_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            if (this.OnCellEdit != null)
                this.OnCellEdit(sender, null);
        }

        void obneniaDataGridView_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // OnCellEdit gets the grid as sender and null event data.
            if (this.OnCellEdit != null)
                this.OnCellEdit(sender, null);
            // Only editable cells record the scroll position that the Scroll handler restores.
            if (!CurrentCell.ReadOnly)
                PerFirstDisplayedScrollingRowIndex = FirstDisplayedScrollingRowIndex;

        }

        protected override void OnReadOnlyChanged(EventArgs e)
        {
            // The base grid's own ReadOnly is cleared whenever it is found true; locking is
            // carried by this class's ReadOnly. The base method isn't called, so ReadOnlyChanged
            // subscribers are not raised.
            if (ReadOnly != base.ReadOnly) ReadOnly = base.ReadOnly;
            if (base.ReadOnly) base.ReadOnly = false;
        }

        [Browsable(true)]
        public new bool ReadOnly
        {
            get
            {
                return isreadonly;
            }
            set
            {

                isreadonly = value;
                if (value)
                {
                    if (SelectionMode != DataGridViewSelectionMode.FullRowSelect)
                    {
                        SelectionMode = DataGridViewSelectionMode.CellSelect;
                        SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                    }
                    AllowUserToDeleteRows = false;
                    EditMode = DataGridViewEditMode.EditProgrammatically;
                    BackgroundColor = SystemColors.ControlLight;

                }
                else
                {
                    SelectionMode = DataGridViewSelectionMode.RowHeaderSelect;
                    AllowUserToDeleteRows = true;
                    EditMode = DataGridViewEditMode.EditOnEnter;
                    BackgroundColor = CMP.GridbgColor;
                }

            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            #region AllowReadOnlyRowsSelected
            // In a grid that isn't locked as a whole, any key but Escape and Delete on a locked
            // current row unlocks it again and drops its selection.
            if (msg.WParam.ToInt32() != (int)Keys.Escape && msg.WParam.ToInt32() != (int)Keys.Delete && CurrentRow != null && CurrentRow.ReadOnly && !ReadOnly)
            {
                CurrentRow.ReadOnly = false;
                CurrentRow.Selected = false;
            }
            #endregion
            if ((ModifierKeys == Keys.None))
            {
                // WParam is compared with Keys values: 27 Escape, 9 Tab, 38 Up, 40 Down, 13
                // Return, 107 and 187 plus, 109 and 189 minus, 45 Insert, 33 Page Up and 34 Page
                // Down.
                int wparam = msg.WParam.ToInt32();
                switch (wparam)
                {
                    case 27:
                        // Escape while editing commits the edit with EndEdit, tags the editor
                        // "Exit" and locks the row, and returns true so the base grid never sees
                        // the key; errors in tagging and locking are swallowed.
                        if (EditingControl != null)
                        {
                            // A combo cell's editor first takes back the value the cell holds, as a combo's Escape puts
                            // back the value it started with: text typed that matches no item is no value, and the edit
                            // would not end
                            if (EditingControl is obneniaDataGridViewComboBoxEditingControl combo)
                                combo.EditingControlFormattedValue = CurrentCell.Value;
                            CurrentRow.Selected = true;

                            this.EndEdit();
                            try
                            {
                                this.EditingControl.Tag = "Exit";

                                CurrentRow.ReadOnly = true;
                            }
                            catch { }
                            return true;
                        }
                        break;
                    case 9:
                        // Tab on the last row leaves for NextControl and ends the edit; elsewhere
                        // Tab moves between cells as the base grid does.
                        if (ModifierKeys == Keys.None && CurrentCell != null && CurrentRow.Index == RowCount - 1)
                        {
                            if (NextControl != null)
                            {
                                NextControl.Focus();
                                EndEdit();
                                return true;
                            }
                        }
                        break;
                    case 38:
                    case 40:
                        // Up and Down stay with combo and auto-complete editors; with any other
                        // editor, or none, they go to OnKeyDown and are consumed.
                        if (EditingControl != null)
                            if (EditingControl is obneniaDataGridViewComboBoxEditingControl ||
                                EditingControl is obneniaDataGridViewAutoCompleteTextAndButtonEditingControl ||
                                EditingControl is obneniaDataGridViewAutoCompleteTextBoxEditingControl)
                            {
                                return base.ProcessCmdKey(ref msg, keyData);
                            }
                        OnKeyDown(new KeyEventArgs((Keys)(msg.WParam.ToInt32())));
                        return true;

                    case 188:
                        break;
                    case 13:
                        KeyPressEventArgs ee = new KeyPressEventArgs((char)keyData);

                        // OnKeyEnterPress subscribers see Return first and can take it by setting
                        // Handled. With a non-empty OrderColomns the key is consumed and, when the
                        // grid or its editor holds focus, handed to OnKeyDown; a null or empty
                        // list leaves Return to the base grid.
                        if (OnKeyEnterPress != null)
                            OnKeyEnterPress(this, ee);
                        if (ee.Handled)
                            return true;
                        if ((OrderColomns != null))
                        {
                            if (OrderColomns.Count != 0)
                            {
                                if (this.Focused || this.EditingControl != null)
                                    OnKeyDown(new KeyEventArgs((Keys)(msg.WParam.ToInt32())));
                                return true;
                            }
                            else
                                return base.ProcessCmdKey(ref msg, keyData);
                        }
                        else
                            return base.ProcessCmdKey(ref msg, keyData);
                    case 107:
                    case 187:
                        KeyPressEventArgs e = new KeyPressEventArgs((char)keyData);
                        // Plus and minus are offered to their events with a null sender; a
                        // subscriber that sets Handled takes the key, otherwise the base grid gets
                        // it.
                        if (OnKeyPlusPress != null)
                            OnKeyPlusPress(null, e);

                        if (e.Handled)
                            return true;
                        break;
                    case 189:
                    case 109:
                        KeyPressEventArgs ee1 = new KeyPressEventArgs((char)keyData);
                        if (OnKeyMinusPress != null)
                            OnKeyMinusPress(null, ee1);

                        if (ee1.Handled)
                            return true;
                        break;
                    case 45:
                        // With an Insert subscriber the method returns false without calling the
                        // base, so after the event the key goes on to ordinary key handling.
                        if (OnKeyInsertPress != null)
                        {
                            this.OnKeyInsertPress(null, null);
                            return false;
                        }
                        break;
                    case 35:
                        break;
                    case 36:
                        break;

                    case 37:
                        if (ModifierKeys == Keys.Control && ReadOnly && this.Focused)
                        {

                            DataGridViewColumn lastdiplayedcol = null;

                            foreach (DataGridViewColumn col in base.Columns)
                                if (col.Visible) lastdiplayedcol = col;
                            CurrentCell = CurrentRow.Cells[lastdiplayedcol.Index];

                            FirstDisplayedScrollingColumnIndex = lastdiplayedcol.Index;
                        }
                        break;
                    case 39:
                        if (ModifierKeys == Keys.Control && ReadOnly && this.Focused)
                        {
                            DataGridViewColumn firstdiplayedcol = null;
                            foreach (DataGridViewColumn col in Columns)
                                if (col.Visible)
                                {
                                    firstdiplayedcol = col;
                                    break;
                                }
                            FirstDisplayedScrollingColumnIndex = firstdiplayedcol.Index;
                        }
                        break;
                    case 33:
                        // The page keys first move the vertical scroll bar by one and then still
                        // reach the base grid's handling.
                        if (this.Focused)
                            if (VerticalScrollBar.Value > VerticalScrollBar.Minimum)
                                VerticalScrollBar.Value -= 1;
                        break;
                    case 34:
                        if (this.Focused)
                            if (VerticalScrollBar.Value < VerticalScrollBar.Maximum)
                                VerticalScrollBar.Value += 1;
                        break;
                    case 108:
                        break;
                    default:
                        break;

                }
            }

            return base.ProcessCmdKey(ref msg, keyData);
        }
        public void pageUpGrid(IntPtr hwnd)
        {
            try
            {
                // Moves back one page less one row: first row 30 with 10 rows shown becomes 21. An
                // index below zero throws, and the catch puts the first row on top instead.
                this.FirstDisplayedScrollingRowIndex -= this.DisplayedRowCount(true) - 1;
                CurrentCell = base.FirstDisplayedCell;
            }
            catch
            {
                this.FirstDisplayedScrollingRowIndex = 0;
                CurrentCell = base.FirstDisplayedCell;
                return;

            }
        }
        public void pageDownGrid(IntPtr hwnd)
        {

            try
            {
                // Moves forward one page less one row; an index past the end throws, and the catch
                // shows the last row first.
                this.FirstDisplayedScrollingRowIndex += this.DisplayedRowCount(true) - 1;
                CurrentCell = base.FirstDisplayedCell;

            }
            catch
            {
                this.FirstDisplayedScrollingRowIndex = this.RowCount - 1;
                CurrentCell = base.FirstDisplayedCell;
            }
        }
        [Category("obnenia"), Browsable(true)]
        public event KeyPressEventHandler OnCellKeyPress;
        [Browsable(true), Category("obnenia")]
        public event KeyPressEventHandler OnKeyPlusPress;
        [Category("obnenia"), Browsable(true)]
        public event KeyPressEventHandler OnKeyMinusPress;
        [Category("obnenia"), Browsable(true)]
        public event KeyPressEventHandler OnKeyEnterPress;
        [Browsable(true), Category("obnenia")]
        public event KeyPressEventHandler OnKeyInsertPress;
        [Category("obnenia"), Browsable(true)]
        public event EventHandler OnCellEdit;
        [DefaultValue(true), Category("obnenia"), Browsable(true)]
        public bool DeSelectAfterLostFocus
        {
            get { return this.deselectwhenlostfocus; }
            set { this.deselectwhenlostfocus = value; }
        }
        [Browsable(true), Category("obnenia")]
        public event KeyPressEventHandler OnKeyEnterPressOnLastRow;
        [DefaultValue(null)]
        public KeyPressEventHandler CellKeyPress
        {
            get
            {
                // Reads null in design mode.
                if (this.DesignMode) return null;
                return cellKeyPress;
            }
            set
            {
                cellKeyPress = value;
            }
        }
        public void DataGrid_OnCellKeyPress(object sender, KeyPressEventArgs e)
        {
            if (this.DesignMode)
                return;
            if (OnCellKeyPress != null)
                OnCellKeyPress(sender, e);
            // Subscribers run before any check here; a null current cell or a held modifier leaves
            // the key unfiltered.
            if (CurrentCell == null)
                return;
            if (!(ModifierKeys == Keys.None))
                return;
            // Every column is expected to be a obneniaDataGridViewColumn; its CellKeyPress mode picks
            // the filter.
            CMP.CellKeyPress KeyPress = (Columns[CurrentCell.ColumnIndex] as obneniaDataGridViewColumn).CellKeyPress;
            // The listed control and navigation characters, and columns set to AllKeys, pass
            // unfiltered. DigitalOnly lets digits and '-' through; DigitalWithDecimalPoint also
            // '.' and 'n'; DigitalWithdivision digits and '/'. Example: '.' typed in a DigitalOnly
            // column is marked Handled and dropped.
            if ((e.KeyChar != (Char)13) && (e.KeyChar != (char)27) && (e.KeyChar != (char)38) && (e.KeyChar != (char)40) && (e.KeyChar != (char)9) && (e.KeyChar != (char)36) && (e.KeyChar != (char)35) && (e.KeyChar != (char)33) && (e.KeyChar != (char)34) && (e.KeyChar != (char)17) && (e.KeyChar != (char)8) && (e.KeyChar != (char)16) && KeyPress != CMP.CellKeyPress.AllKeys)
            {
                switch (KeyPress)
                {
                    case CMP.CellKeyPress.DigitalOnly:
                        if (((e.KeyChar < '0') || (e.KeyChar > '9')) && e.KeyChar != '-') e.Handled = true;
                        break;
                    case CMP.CellKeyPress.DigitalWithDecimalPoint:
                        if (((e.KeyChar < '0') || (e.KeyChar > '9')) && e.KeyChar != 'n' && e.KeyChar != '.' && e.KeyChar != '-') e.Handled = true;
                        break;
                    case CMP.CellKeyPress.DigitalWithdivision:
                        if ((e.KeyChar < '0' || e.KeyChar > '9') && (e.KeyChar != '/')) e.Handled = true;
                        break;
                }
            }
        }

        #region COLs
        DataGridViewColumn LastVisibleCol
        {
            get
            {
                // The last ordered column that is visible and editable, or null when there is
                // none; with no order list, simply the grid's last column.
                if (this.OrderColomns == null)
                    return Columns[Columns.Count - 1];
                else
                {
                    for (int i = OrderColomns.Count - 1; i >= 0; i--)
                        if (!OrderColomns[i].ReadOnly && OrderColomns[i].Visible)
                            return OrderColomns[i];
                    return null;
                }

            }
        }
        public DataGridViewColumn LastDisplayedCol
        {
            get
            {
                // The last ordered column that is visible and at least partly on screen, or null.
                if (this.OrderColomns != null && this.OrderColomns.Any(x => x.Visible && x.Displayed))
                    return this.OrderColomns.Last(x => x.Visible && x.Displayed);
                else
                    return null;
            }
        }
        #endregion
        public Control NextControl
        {
            get
            { return ctrlNext; }
            set
            {
                ctrlNext = value;
                // Each assignment hooks the control's KeyDown: Up there makes the first visible
                // column of the grid's last row current, without moving the focus.
                if (ctrlNext != null)
                    ctrlNext.KeyDown += new KeyEventHandler(ctrlNext_KeyDown);
            }
        }
        private void ctrlNext_KeyDown(object sender, KeyEventArgs e)
        {
            DataGridViewColumn firstvisiblecol = null;
            foreach (DataGridViewColumn col in Columns)
                if (col.Visible)
                {
                    firstvisiblecol = col;
                    break;
                }
            if (e.KeyCode == Keys.Up)
            {
                if (base.Rows.Count > 0)
                    CurrentCell = base[firstvisiblecol.Index, RowCount - 1];
            }
        }
        public Control PerControl
        {
            get
            { return ctrlPer; }
            set
            { ctrlPer = value; }
        }
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.DesignMode)
                return;
            // Return without modifiers on the last row, at or past the last editable ordered
            // column, raises the last-row event and leaves when there is a subscriber or a
            // NextControl; in every other case it moves to the next ordered column.
            if (Keys.Return == e.KeyCode && Control.ModifierKeys == Keys.None)
            {
                e.Handled = true;
                DataGridViewCell cc;
                if (this.OrderColomns != null)
                    if (this.OrderColomns.Count != 0)
                        if (this.CurrentCell != null)
                            if (CurrentCell.RowIndex == this.Rows.Count - 1)
                                if (LastVisibleCol != null)
                                    if ((CurrentCell.ColumnIndex >= this.LastVisibleCol.Index))
                                    {
                                        #region Last Cell
                                        try
                                        {
                                            EndEdit();
                                        }
                                        catch { }
                                        cc = CurrentCell;
                                        if ((this.OnKeyEnterPressOnLastRow != null || NextControl != null))
                                        {
                                            // The cell is held read-only while the last-row event
                                            // runs and restored afterwards; if it can't be locked,
                                            // the key is dropped.
                                            bool roChanged = CurrentCell.ReadOnly;
                                            try
                                            {
                                                CurrentCell.ReadOnly = true;
                                                cc = CurrentCell;
                                            }
                                            catch { return; }
                                            if (this.OnKeyEnterPressOnLastRow != null)
                                                this.OnKeyEnterPressOnLastRow(this, new KeyPressEventArgs((char)e.KeyCode));
                                            // With AutoNavigateToNextControlOnLastRow and the cell
                                            // still on the last editable column, the edit ends,
                                            // the current cell is cleared and the focus goes to
                                            // NextControl; otherwise the same row restarts at its
                                            // first ordered column.
                                            if (AutoNavigateToNextControlOnLastRow && LastVisibleCol.Index == CurrentCell.ColumnIndex)
                                                try
                                                {
                                                    EndEdit();
                                                    if (this.EditingControl != null) CurrentCell = null;
                                                    NextControl.Focus();
                                                    if (CurrentCell != null) CurrentCell = null;
                                                    DeSelect();
                                                }
                                                catch
                                                { }
                                            else
                                                FocuseToFirstColumn();
                                            cc.ReadOnly = roChanged;
                                            #endregion
                                            return;
                                        }
                                    }
                try
                {
                    // When NavigateOrderColumns moved the current cell the key is done; when it
                    // didn't, the editor keeps the focus.
                    if (CurrentCell != null)
                    {
                        cc = CurrentCell;
                        NavigateOrderColumns();
                        if (cc != CurrentCell)
                            return;
                    }
                    if (EditingControl != null)
                        EditingControl.Select();
                }
                catch { }
            }
            #region Return + shift
            else if (e.KeyCode == Keys.Return && Control.ModifierKeys == Keys.Shift
                || e.KeyCode == Keys.Up)
            {
                #region Up Code
                // Up always enters here; Shift+Return does only on the first visible ordered
                // column or with an empty order list, and elsewhere it just steps back a column in
                // the else branch.
                if (CurrentCell != null && OrderColomns != null && !(OrderColomns.Count > 0
                    && CurrentCell.ColumnIndex != OrderColomns.First(x => x.Visible).Index) || e.KeyCode == Keys.Up)

                {
                    #region Order Columns
                    if (EditingControl != null)
                        CurrentCell.DetachEditingControl();
                    // Up or Shift+Return from the new-row placeholder removes it, turns off row
                    // adding and moves the focus back. With no visible PerControl the form must
                    // declare a public method PreviousControl taking one argument, which receives
                    // the active control; without one the call throws.
                    if (CurrentRow != null && CurrentRow.IsNewRow)
                    {
                        bool allowed = AllowUserToAddRows;
                        AllowUserToAddRows = false;
                        if (Rows.Count > 0) Rows.Remove(CurrentRow);
                        if (PerControl == null || !PerControl.Visible)
                        {
                            Form f = this.FindForm();
                            MethodInfo m = f.GetType().GetMethod("PreviousControl");
                            m.Invoke(f, new object[] { f.ActiveControl });
                        }
                        else
                            PerControl.Focus();

                        e.Handled = true; return;
                    }
                    // The first row of an unlocked grid ends the edit and moves the focus back in
                    // the same way.
                    if (!ReadOnly && CurrentCell != null && CurrentCell.RowIndex == 0)
                    {
                        EndEdit();
                        DeSelect();
                        base.OnKeyDown(e);
                        #region if previous not exist
                        if (PerControl == null || !PerControl.Visible)
                        {
                            {
                                Form f = this.FindForm();
                                MethodInfo m = f.GetType().GetMethod("PreviousControl");
                                m.Invoke(f, new object[] { f.ActiveControl });
                            }
                        }
                        else
                            PerControl.Focus();
                        #endregion
                        e.Handled = true;
                        return;
                    }
                    // Shift+Return steps back to the previous editable column, wrapping to the row
                    // above, before the base grid handles the key.
                    if (e.KeyCode == Keys.Return && Control.ModifierKeys == Keys.Shift)
                        NavigateBackColumns();

                    base.OnKeyDown(e);
                    e.Handled = true;
                    return;
                    #endregion .
                }
                else if (e.KeyCode == Keys.Return && Control.ModifierKeys == Keys.Shift)
                {
                    e.Handled = true;
                    NavigateBackColumns();
                }
                #endregion
            }
            #endregion.
            #region Down
            else if (e.KeyCode == Keys.Down
                && CurrentCell != null && CurrentCell.RowIndex == this.Rows.Count - 1)
            {
                // Down on the last row ends the edit and leaves forwards unless a
                // HandelOnKeyDownOnLastRow subscriber sets Handled; the new-row placeholder is
                // removed first and row adding turned off. With no visible NextControl the form
                // must declare a public method NextControl taking the active control.
                if (EditingControl != null)
                    CurrentCell.DetachEditingControl();
                base.OnKeyDown(e);
                if (this.HandelOnKeyDownOnLastRow != null)
                {
                    KeyEventArgs eee = new KeyEventArgs(e.KeyCode);
                    this.HandelOnKeyDownOnLastRow(this, eee);
                    if (eee.Handled)
                        return;
                }
                e.Handled = true;
                if (CurrentRow.IsNewRow)
                {
                    bool allowed = AllowUserToAddRows;
                    AllowUserToAddRows = false;
                    if (Rows.Count > 0) Rows.Remove(CurrentRow);

                }
                EndEdit();
                if (NextControl == null || !NextControl.Visible)
                {
                    Form f = this.FindForm();
                    MethodInfo m = f.GetType().GetMethod("NextControl");
                    m.Invoke(f, new object[] { f.ActiveControl });
                }
                else
                    NextControl.Focus();
                DeSelect();
                return;
            }
            #endregion
            try
            {
                // Every other key goes to the base grid, with its exceptions swallowed.
                base.OnKeyDown(e);
            }
            catch { }
        }
        bool aDVNextCntrlOnlas;
        /// <summary>
        /// When true, Return on the last cell leaves for NextControl instead of wrapping to the
        /// row's first column.
        /// </summary>
        public bool AutoNavigateToNextControlOnLastRow
        {
            get { return this.aDVNextCntrlOnlas; }
            set { this.aDVNextCntrlOnlas = value; }
        }

        bool handleInputKeyInEditingControl;

        protected override void OnMouseDown(MouseEventArgs e)
        {
            // MonoRuntime.RowHeaderHit sees the press before the base grid handles it.
            MonoRuntime.RowHeaderHit(this, e);
            base.OnMouseDown(e);

        }
        protected override void OnCellMouseClick(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseClick(e);
            // A right click on a cell makes it current and selected; clicks on headers are
            // ignored.
            if (e.Button != MouseButtons.Right)
                return;
            if (e.RowIndex < 0)
                return;
            if (e.ColumnIndex < 0)
                return;
            this.CurrentCell = this[e.ColumnIndex, e.RowIndex];
            this.CurrentCell.Selected = true;
        }
        protected override void OnLostFocus(EventArgs e)
        {
            base.OnLostFocus(e);
            if (this.DeSelectAfterLostFocus)
                this.DeSelect();
        }
        public void DeSelect()
        {
            // Clears the selection only; the current cell stays where it is.
            foreach (DataGridViewCell cell in this.SelectedCells)
                cell.Selected = false;
        }
        public void FocuseToFirstColumn()
        {
            // Needs an order list, an unlocked grid, rows and a current cell; it then puts the
            // current row's first visible ordered column into edit with its editor focused.
            if (this.OrderColomns == null) return;
            if (!ReadOnly)
            {
                if (this.RowCount < 1) return;
                if (this.CurrentCell != null) this.CurrentCell.Selected = true;
                else
                    return;
                for (int i = 0; i < OrderColomns.Count; i++)
                {
                    if (OrderColomns[i].Visible)
                    {
                        int cindex = OrderColomns[i].Index;
                        this.CurrentCell = this.CurrentRow.Cells[cindex < 0 ? 0 : cindex];
                        if (this.EditingControl != null)
                            this.EditingControl.Select();
                        else
                        {
                            // Under Mono a cell can be left marked as editing with no editor (a dialog opened
                            // while it was validated): the mark is dropped first.
                            if (IsCurrentCellInEditMode) CancelEdit();
                            this.BeginEdit(true);
                            if (this.EditingControl != null)
                                this.EditingControl.Select();
                        }
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// The base isn't called, so data errors show no dialog and raise no DataError event.
        /// </summary>
        protected override void OnDataError(bool displayErrorDialogIfNoHandler, DataGridViewDataErrorEventArgs e)
        {
        }
        protected override void OnCellMouseDown(DataGridViewCellMouseEventArgs e)
        {
            base.OnCellMouseDown(e);
            // A click on a row header in an unlocked grid hides the editor of an editable current
            // cell. Afterwards the current row's lock is set to match the grid's, so a row locked
            // by Escape becomes editable again in an unlocked grid.
            if (e.ColumnIndex == -1)
            {
                if (!ReadOnly)
                {
                    if (this.CurrentCell != null)
                        if (!this.CurrentCell.ReadOnly)
                        {
                            if (this.EditingControl != null)
                                this.EditingControl.Hide();
                        }
                }

            }
            if (CurrentRow != null && CurrentRow.ReadOnly != ReadOnly)
                CurrentRow.ReadOnly = ReadOnly;
        }
        public void NavigateOrderColumns()
        {
            // A null order list becomes the visible columns in grid order.
            if (OrderColomns == null)
            {
                OrderColomns = new List<DataGridViewColumn>();
                foreach (DataGridViewColumn col in Columns)
                    if (col.Visible)
                        OrderColomns.Add(col);
            }
            int c = 0;
            int r = 0;
            if (CurrentCell != null)
            {
                c = this.CurrentCell.ColumnIndex;
                r = this.CurrentCell.RowIndex;
            }
            // The target is the first ordered column with a higher grid index than the current one
            // that is visible and editable. Example: columns 0 to 3 with column 2 read-only; from
            // column 1 the cell goes to 3, and from 3 none qualifies, so it wraps to the first
            // ordered column of the next row, or of this row when it is the last.
            int indx = OrderColomns.FindIndex(0, new Predicate<DataGridViewColumn>(HasNextCol));
            if (indx == -1)
            {
                c = OrderColomns[0].Index;
                if (r + 1 < RowCount) r += 1;
                FirstDisplayedScrollingColumnIndex = OrderColomns.First(x => x.Visible).Index;
            }
            else
                c = OrderColomns[indx].Index;
            // When the target is the last column on screen, the view scrolls right to the next
            // displayed ordered column.
            if (LastDisplayedCol.Index == c && this.OrderColomns.Any(x => x.Visible && x.Displayed && x.Index > FirstDisplayedScrollingColumnIndex))
                this.FirstDisplayedScrollingColumnIndex = this.OrderColomns.First(x => x.Visible && x.Displayed && x.Index > FirstDisplayedScrollingColumnIndex).Index;

            if (RowCount > 0)
            {
                try
                {
                    // A hidden target is replaced by the first scrolled-in column; with no rows,
                    // the current cell is locked and NextControl selected instead.
                    if (!Columns[c].Visible && FirstDisplayedScrollingColumnIndex > 0)
                        c = FirstDisplayedScrollingColumnIndex;
                    if (Columns[c].Visible)
                        CurrentCell = Rows[r].Cells[c];
                }
                catch { }
            }
            else
                if (NextControl != null)
                {
                    if (CurrentCell != null)
                        CurrentCell.ReadOnly = true;
                    NextControl.Select();
                }

            // The new cell starts editing unless the grid or the cell is locked.
            if (!ReadOnly && !CurrentCell.ReadOnly)
                BeginEdit(true);
        }
        bool HasNextCol(DataGridViewColumn col)
        {
            int c = 0;
            int r = 0;
            if (CurrentCell != null)
            {
                c = this.CurrentCell.ColumnIndex;
                r = this.CurrentCell.RowIndex;
            }
            // Both predicates read the current cell on each call; with none, column index 0 is the
            // reference.
            return col.Index > c & col.Visible && !col.ReadOnly;
        }
        bool HasBackCol(DataGridViewColumn col)
        {
            int c = 0;
            int r = 0;
            if (CurrentCell != null)
            {
                c = this.CurrentCell.ColumnIndex;
                r = this.CurrentCell.RowIndex;
            }
            return (col.Index < c) & col.Visible && !col.ReadOnly;
        }
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            // Locked, it takes no edit: Mono's grid begins one on a keystroke whatever its EditMode.
            e.Cancel |= ReadOnly;
            base.OnCellBeginEdit(e);
            // Recorded even when the edit is cancelled; SetCurrentCellAddressCore passes it to
            // MonoRuntime.DropMovedEdit.
            editedLine = Rows[e.RowIndex].DataBoundItem;
        }

        object editedLine;   // the list's line whose cell is edited
        protected override void OnEditingControlShowing(DataGridViewEditingControlShowingEventArgs e)
        {
            // The editor takes the grid's context menu and an orange background.
            base.OnEditingControlShowing(e);
            if (EditingControl != null)
            {
                EditingControl.ContextMenuStrip = this.ContextMenuStrip;
                EditingControl.BackColor = Color.Orange;
            }
        }
        public void NavigateBackColumns()
        {

            if (OrderColomns == null)
            {
                OrderColomns = new List<DataGridViewColumn>();
                foreach (DataGridViewColumn col in Columns)
                    if (col.Visible)
                        OrderColomns.Add(col);
            }
            int c = 0;
            int r = 0;
            if (CurrentCell != null)
            {
                c = this.CurrentCell.ColumnIndex;
                r = this.CurrentCell.RowIndex;
            }
            // Searches from the end for the last ordered column left of the current one that is
            // visible and editable. Example: with editable columns 0 to 3, from row 2 column 0
            // none qualifies, so the cell goes to row 1 column 3; on row 0 it stays on row 0. No
            // edit is begun, and with no rows the focus goes to PerControl.
            int indx = OrderColomns.FindLastIndex(OrderColomns.Count - 1, new Predicate<DataGridViewColumn>(HasBackCol));

            if (indx == -1)
            {
                if (OrderColomns.Any(x => x.Visible && !x.ReadOnly))
                    c = OrderColomns.Last(x => x.Visible && !x.ReadOnly).Index;
                if (r - 1 >= 0)
                {
                    r -= 1;
                }
            }
            else
                c = OrderColomns[indx].Index;

            if (RowCount > 0)
            {
                try
                {
                    CurrentCell = Rows[r].Cells[c];
                }
                catch { }
            }
            else
                if (PerControl != null) PerControl.Focus();

        }

        #region SetBackColor
        public void SetRowBackColor(Color color, int ColumnIndex, string value)
        {
            // RowIndex -2 stands for every row.
            SetRowBackColor(color, ColumnIndex, value, -2, false);
        }
        public void SetRowBackColor(Color color, int ColumnIndex, string value, bool RestColorOthers)
        {
            SetRowBackColor(color, ColumnIndex, value, -2, RestColorOthers);
        }
        public void SetRowBackColor(Color color, int ColumnIndex, string value, bool RestColorOthers, Font font)
        {
            SetRowBackColor(color, ColumnIndex, value, -2, RestColorOthers, font);
        }
        public void SetRowBackColor(Color color, int ColumnIndex, string value, int RowIndex)
        {
            SetRowBackColor(color, ColumnIndex, value, RowIndex, true);
        }
        public void SetRowBackColor(Color color, int ColumnIndex, string value, int RowIndex, bool RestColorOthers)
        {
            SetRowBackColor(color, ColumnIndex, value, RowIndex, RestColorOthers, null);
        }
        public void SetRowBackColor(Color color, int ColumnIndex, string value, int RowIndex, bool RestColorOthers, Font font)
        {
            foreach (DataGridViewRow row in this.Rows)
            {
                if (RowIndex == row.Index || RowIndex == -2)
                {
                    // Each row in scope keeps the column's value in its Tag for OnRowEnter. Values
                    // compare upper-cased, so "ok" matches "OK", and a null cell reads as "".
                    row.Tag = row.Cells[ColumnIndex].Value;
                    if ((row.Cells[ColumnIndex].Value ?? DBNull.Value).ToString().ToUpper() == value.ToUpper())
                    {
                        if (font != null)
                            row.DefaultCellStyle.Font = font;
                        // A match whose value equals ValueOfSelectedRows (compared as written)
                        // keeps an orange background and gets an orange selection; any other match
                        // takes the given colour.
                        row.DefaultCellStyle.BackColor = System.Drawing.Color.Orange;
                        if (ValueOfSelectedRows == value)
                            row.DefaultCellStyle.SelectionBackColor = System.Drawing.Color.Orange;
                        else
                            row.DefaultCellStyle.BackColor = color;
                        row.DefaultCellStyle.ApplyStyle(row.DefaultCellStyle);
                        row.DefaultCellStyle.ApplyStyle(row.DefaultCellStyle);
                    }
                    else
                        if (RestColorOthers)
                        {
                            // With RestColorOthers, rows that don't match go back to an empty
                            // colour, which lets the grid's inherited style show.
                            row.DefaultCellStyle.SelectionBackColor = new Color();
                            row.DefaultCellStyle.BackColor = new Color();
                            row.DefaultCellStyle.ApplyStyle(row.DefaultCellStyle);
                        }
                }
            }
        }
        public void SetRowBackColor(Color color, int RowIndex)
        {
            DataGridViewRow row = Rows[RowIndex];
            row.DefaultCellStyle.BackColor = color;
            row.DefaultCellStyle.ApplyStyle(row.DefaultCellStyle);
            row.DefaultCellStyle.ApplyStyle(row.DefaultCellStyle);
        }
        public void SetRowBackColorAlternativityWithValue(Color color, int ColumnIndex)
        {
            string prevvValue = "";
            bool b = true;
            // The colour flips whenever a row's value differs from the row above: values A, A, B,
            // C give colour, colour, default, colour, and an empty first row starts with default.
            foreach (DataGridViewRow row in this.Rows)
            {
                if ((row.Cells[ColumnIndex].Value ?? DBNull.Value).ToString().ToUpper() != prevvValue)
                    b = !b;
                if (b)
                    row.DefaultCellStyle.BackColor = new Color();
                else
                    row.DefaultCellStyle.BackColor = color;
                row.DefaultCellStyle.ApplyStyle(row.DefaultCellStyle);
                row.DefaultCellStyle.ApplyStyle(row.DefaultCellStyle);
                prevvValue = (row.Cells[ColumnIndex].Value ?? DBNull.Value).ToString().ToUpper();
            }
        }

        #endregion SetBackColor
        protected override void OnRowEnter(DataGridViewCellEventArgs e)
        {
            try
            {
                base.OnRowEnter(e);
            }
            catch { }
            if (CurrentRow == null)
                return;
            // Reapplied on each row entry: an orange selection for rows whose Tag equals
            // ValueOfSelectedRows, the default otherwise.
            if ((Rows[e.RowIndex].Tag ?? "").ToString() == ValueOfSelectedRows)
                Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = Color.Orange;
            else
                Rows[e.RowIndex].DefaultCellStyle.SelectionBackColor = new Color();
        }
        protected override void OnDataBindingComplete(DataGridViewBindingCompleteEventArgs e)
        {
            base.OnDataBindingComplete(e);
            // Mono's DataView announces a line added by AddNew again when it is committed, and Mono's
            // grid adds a row for each announcement: the rows are kept to the list's count. (After a change
            // that dropped an edit, the grid takes back the focus left in its editor.)
            CurrencyManager cm = BindingContext == null || DataSource == null ? null : BindingContext[DataSource, DataMember] as CurrencyManager;
            // Removing before adding keeps one FollowList subscription per list, however often
            // binding completes.
            if (cm != null) { cm.ListChanged -= FollowList; cm.ListChanged += FollowList; }
        }

        void FollowList(object sender, ListChangedEventArgs e)
        {
            // Counts rows without the new-row placeholder: with 5 lines in the list and 7 rows
            // including the placeholder, 6 > 5 and row 5 is removed.
            int rows = Rows.Count - (AllowUserToAddRows ? 1 : 0);
            if (e.ListChangedType == ListChangedType.ItemAdded && rows > ((CurrencyManager)sender).Count) Rows.RemoveAt(rows - 1);
            // Mono's grid moves its current cell off a removed line's row before that row goes, and the list's position
            // with it, onto the next row's index then: one past the row it stands on once the row is gone (the next
            // delete took another line than the one shown). The position follows the grid's current row, as on .NET.
            if (e.ListChangedType == ListChangedType.ItemDeleted && CurrentCell != null) ((CurrencyManager)sender).Position = CurrentCell.RowIndex;
            // refocus is set in SetCurrentCellAddressCore when MonoRuntime.DropMovedEdit returns
            // true, and is consumed at the next list change.
            if (refocus) { refocus = false; Focus(); }
        }

        bool refocus;

        /// <summary>
        /// Raised once per entry, after the base Enter and before the first column goes into edit.
        /// </summary>
        public event EventHandler AfterEnter;
        // Mono raises the grid's Enter again whenever the focus moves between the grid and its editor,
        // also when an edit ends (FocuseToFirstColumn then began an edit inside the move to another cell,
        // which left that cell editing with no editor); .NET only when the focus comes from outside: until
        // the grid is left, only the first Enter counts.
        bool entered;
        protected override void OnEnter(EventArgs e)
        {
            if (this.DesignMode || entered)
                return;
            entered = true;
            base.OnEnter(e);
            if (AfterEnter != null)
                AfterEnter(this, e);

            // With no editor yet, the first ordered column goes into edit; otherwise the existing
            // editor gets the focus.
            if (EditingControl == null)
                FocuseToFirstColumn();
            else
                EditingControl.Select();
        }
        protected override void OnLeave(EventArgs e)
        {
            base.OnLeave(e);
            entered = false;
        }
        // Mono's grid removes its editor (an edit ended, also by Tab to the next cell) while it is the form's active
        // control, and the form then gives the focus to its first control (a combo dropped its list) before the grid
        // takes it back; as .NET's does, the grid takes the focus first.
        protected override void OnControlRemoved(ControlEventArgs e)
        {
            // With no container control nothing is active, and the focus is left alone.
            Control active = GetContainerControl()?.ActiveControl;
            if (active == e.Control || e.Control.Contains(active))
                Focus();
            base.OnControlRemoved(e);
        }
        /// <summary>
        /// The current cell's own back colour from before OnCellEnter painted it yellow;
        /// OnCellLeave writes it back.
        /// </summary>
        Color CurrentCellBackColor;
        protected override void OnCellEnter(DataGridViewCellEventArgs e)
        {
            base.OnCellEnter(e);
            if (CurrentCell == null || !CurrentCell.Selected) return;
            // Only a selected current cell turns yellow, and a cell that is already yellow doesn't
            // overwrite the saved colour.
            if (CurrentCell.Style.BackColor != System.Drawing.Color.Yellow) CurrentCellBackColor = CurrentCell.Style.BackColor;
            CurrentCell.Style.BackColor = System.Drawing.Color.Yellow;
        }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            if (MonoRuntime.DropMovedEdit(this, editedLine)) refocus = true;
            // EditOnEnter begins an edit as its cell gets the focus; Mono's grid begins one on every move
            // of its current cell, also a move made by code in a grid without the focus (a row added or
            // removed under it), and its editor then takes the focus in the middle of the move (the form's
            // Enter runs there): such a move begins no edit.
            bool outer = unfocusedMove;
            // The previous flag is restored in finally, so a move nested in another keeps the
            // outer one's setting. The base move runs only when MonoRuntime.EndEditBeforeMove
            // returns true; otherwise the cell stays and false is returned.
            unfocusedMove = !ContainsFocus;
            try { return MonoRuntime.EndEditBeforeMove(this, columnIndex, rowIndex) && base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick); }
            finally { unfocusedMove = outer; }
        }

        bool unfocusedMove;
        public override bool BeginEdit(bool selectAll)
        {
            // During a move made without focus no edit starts, and false is returned.
            return !unfocusedMove && base.BeginEdit(selectAll);
        }

        bool validatingCell;
        protected override void OnCellValidating(DataGridViewCellValidatingEventArgs e)
        {
            // Mono's grid ends the edit again when a handler removes the row being validated (it moves
            // the current cell first), and .NET's doesn't: the validation isn't run a second time.
            if (validatingCell) return;
            validatingCell = true;
            // The row count taken before the handlers run tells whether one of them removed a row.
            int rows = Rows.Count;
            try { base.OnCellValidating(e); }
            finally { validatingCell = false; }
            // Mono's grid then writes the removed row's edit into the cell it made current instead: that
            // edit is dropped.
            if (Rows.Count < rows) e.Cancel = true;
        }

        protected override void OnCellLeave(DataGridViewCellEventArgs e)
        {
            // Mono's grid leaves its lines' current cell at column -1 when the lines under it are removed,
            // and then reports leaving that cell (.NET has no cell to leave then)
            if (e.ColumnIndex < 0)
                return;
            base.OnCellLeave(e);
            // The cell being left gets back the colour saved when it was entered.
            CurrentCell.Style.BackColor = CurrentCellBackColor;
        }


        public void InsertRowBetweenRow()
        {
            isInsertBetween = true;
            #region Insert
            // Needs a BindingSource of DataRowView lines with an xRow column. In an unlocked grid
            // a line is added with the scroll position kept, and is numbered one past the highest
            // numeric xRow among undeleted lines, non-numbers counting as 0.
            int indx = CurrentRow.Index + 2;
            BindingSource bs = DataSource as BindingSource;

            if (!ReadOnly)
            {
                int fdsi = 0; fdsi = FirstDisplayedScrollingRowIndex;
                bs.Position = bs.IndexOf(bs.AddNew()); // under Mono the grid moves the position back to its current row

                if (fdsi > -1) FirstDisplayedScrollingRowIndex = fdsi;
                if (bs.Count > 0)
                {
                    int r = 0;
                    int maxR = bs.Cast<DataRowView>().Where(x => x.Row.RowState != System.Data.DataRowState.Deleted).Max(x => (int.TryParse(x.Row["xRow"].ToString(), out r) ? r : 0)) + 1;
                    (bs.Current as DataRowView).Row["xRow"] = maxR;
                }
                else
                {
                    (bs.Current as DataRowView).Row["xRow"] = 1;
                }
            }
            if (this.EditingControl != null)
                CurrentCell.DetachEditingControl();
            CurrentRow.ReadOnly = true;
            (DataSource as BindingSource).EndEdit();
            for (int i = bs.Count - 2; i >= (indx - 2); i--)
                (bs[i] as DataRowView).Row["xRow"] = i + 2;
            for (int i = indx - 3; i >= 0; i--)
                if (i > 0)
                    (bs[i] as DataRowView).Row["xRow"] = i + 1;
            (bs.Current as DataRowView).Row["xRow"] = indx - 1;

            bs.EndEdit();

            // The cell then returns to the formerly current row's index, in the column
            // FocuseToFirstColumn chose.
            if (indx > 1)
            {
                FocuseToFirstColumn();
                this.CurrentCell = base[CurrentCell.ColumnIndex, indx - 2];
            }
            #endregion
            isInsertBetween = false;
        }
        public void EnsureVisibleRow(int rowToShow)
        {
            if (rowToShow >= 0 && rowToShow < this.RowCount)
            {
                // Scrolls as little as needed: a row above the view becomes the first shown, a row
                // below it the last. With rows 10 to 17 shown, row 20 sets the first row to 13; an
                // index out of range does nothing.
                int totalVisibleRows = this.DisplayedRowCount(false);
                int firstVisibleRow = this.FirstDisplayedScrollingRowIndex;
                if (rowToShow < firstVisibleRow)
                {
                    this.FirstDisplayedScrollingRowIndex = rowToShow;
                }
                else if (rowToShow >= firstVisibleRow + totalVisibleRows)
                {
                    this.FirstDisplayedScrollingRowIndex = rowToShow - totalVisibleRows + 1;
                }
            }
        }

    }
    #endregion
}
#endregion
