/*
 * Extends a Telerik grid with keyboard-driven data entry. Enter, Shift+Enter, Up and Down move
 * through a configured column list (OrderColomns). At the first or last row they hand focus to a
 * neighbouring control, or to the form's PreviousControl or NextControl method found by
 * reflection. ProcessCmdKey sees keys first: it raises the plus, minus, Enter and Insert events
 * and routes Enter and the arrows into OnKeyDown, which drives NavigateOrderColumns,
 * NavigateBackColumns and FocuseToFirstColumn. Typed characters are filtered by the current
 * column's CellKeyPress mode, and InsertRowBetweenRow adds a BindingSource row and renumbers its
 * "xRow" column.
 */
#region Using

using System;
using System.Windows.Forms;
using System.ComponentModel;
using static Components.CMP;
using Telerik.WinControls.UI;
using System.Collections.Generic;
using System.Data;
using System.Linq;

#endregion

namespace Components
{
    [Serializable]
    public class obneniaRadDataGridView : Telerik.WinControls.UI.RadGridView
    {
        /// <summary>
        /// Releases the designer container when one exists, then lets the base grid release its own
        /// resources.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #region Public Members

        public ScrollBar vScrollBar1;

        /// <summary>
        /// Columns that Enter walks through, in list order rather than grid order. A non-empty list
        /// makes ProcessCmdKey take Enter away from the base grid, and a null list is rebuilt from
        /// the visible columns by the Navigate methods.
        /// </summary>
        public List<GridViewDataColumn> OrderColomns;

        #endregion

        #region Construction and Finalization

        public obneniaRadDataGridView()
        {
            // Starts at false; the DefaultValue attribute on the property only guides the
            // designer.
            DeSelectAfterLostFocus = false;
            OrderColomns = new List<GridViewDataColumn>();
            if (!base.DesignMode)
            {
                // The stored handler is what the CellKeyPress property returns and what
                // EditorKeyPress forwards to. The editor hook below removes EditorKeyPress before
                // adding it, so an editor control that is shown again is subscribed only once.
                cellKeyPress += new KeyPressEventHandler(DataGrid_OnCellKeyPress);
                // The cell editor's key presses go through CellKeyPress (the column's typing filter).
                EditingControlShowing += (s, e) => { e.Control.KeyPress -= EditorKeyPress; e.Control.KeyPress += EditorKeyPress; };
                OrderColomns = new List<GridViewDataColumn>();
            }
        }

        #endregion

        #region Protected Members

        protected override CreateParams CreateParams
        {
            get
            {
                // Clearing WS_EX_COMPOSITED stops Windows from painting the grid and all its child
                // windows bottom-to-top through one double-buffered pass.
                CreateParams cp = base.CreateParams;
                cp.ExStyle &= ~0x02000000;  // Turn off WS_EX_COMPOSITED
                return cp;
            }
        }

        #endregion
        private IContainer components = null;

        #region Inner Fields 
        private bool isreadonly = false;
        Control ctrlNext = null;
        Control ctrlPer = null;
        /// <summary>
        /// Handler that editor key presses are forwarded to; set by the constructor and replaceable
        /// through CellKeyPress.
        /// </summary>
        private KeyPressEventHandler cellKeyPress;
        #endregion
        public string ValueOfSelectedRows = "*";

        bool HandleInputKeyInEditingControl_ = false;

        [DefaultValue(false)]
        public bool HandleInputKeyInEditingControl
        {
            get
            {
                return HandleInputKeyInEditingControl_;
            }
            set
            {
                HandleInputKeyInEditingControl_ = value;
            }
        }

        [Browsable(true)]
        public bool ReadOnly
        {
            get
            {
                return isreadonly;
            }
            set
            {
                isreadonly = value;

            }
        }
        #region Process command key

        /// <summary>
        /// Processes a command key.
        /// </summary>
        /// <param name="msg">The message.</param>
        /// <param name="keyData">The key data.</param>
        /// <returns>true implies we've handled the command key.</returns>
        protected override bool ProcessCmdKey(ref System.Windows.Forms.Message msg
            , System.Windows.Forms.Keys keyData)
        {
            // to get property of the message 	
            if (ModifierKeys == Keys.None)
            {
                // Switches on the raw virtual-key code from the message; modifiers are already
                // excluded by the outer check.
                switch (msg.WParam.ToInt32())
                {
                    // On the last row with a NextControl, focus leaves the grid and editing ends.
                    // Returning true keeps the base grid from also moving to another cell.
                    case (int)Keys.Tab:
                        //if we are the last column oo the last row
                        //AND we are configured to do autonavigate
                        if (ModifierKeys == Keys.None && this.CurrentCell != null &&
                          this.CurrentRow.Index == this.RowCount - 1 && NextControl != null)
                            {
                                this.NextControl.Focus();
                                this.EndEdit();
                                return true;
                            }
                        break;
                    // Keys.Enter is 13, so subscribers get KeyChar '\r'. OnKeyEnterPress gets the
                    // first chance, and if it sets Handled nothing else runs.
                    case (int)Keys.Enter:
                        KeyPressEventArgs ke2 =
                                new KeyPressEventArgs((char)(int)keyData);

                        if (OnKeyEnterPress != null)
                            OnKeyEnterPress(this, ke2);
                        if (ke2.Handled)
                            return true;
                        // With a non-empty OrderColomns, Enter is swallowed here and only replayed
                        // into OnKeyDown when the grid has focus or an editor is open. Example:
                        // editing with two ordered columns makes OnKeyDown call
                        // NavigateOrderColumns.
                        if (OrderColomns != null)
                            if (OrderColomns.Count != 0)
                            {
                                if (this.Focused || IsInEditMode)  
                                    this.OnKeyDown(new KeyEventArgs((Keys)msg.WParam.ToInt32()));
                                return true;
                            }
                            else
                                //else do the default action
                                return base.ProcessCmdKey(ref msg, keyData);
                        else
                            return base.ProcessCmdKey(ref msg, keyData);
                    // Escape while editing reselects the current row and commits the edit instead
                    // of letting the base grid cancel it, and the key is swallowed.
                    case (int)Keys.Escape:
                        if (this.IsInEditMode)
                        {
                            this.CurrentRow.IsSelected = true;
                            EndEdit();
                            return true;
                        }
                        break;
                    // Up and Down always go to OnKeyDown and are swallowed, so its first-row and
                    // last-row logic replaces the base grid's arrow handling here.
                    case (int)Keys.Up:
                    case (int)Keys.Down:
                        this.OnKeyDown(new KeyEventArgs((Keys)msg.WParam.ToInt32()));
                        return true;

                    // The plus keys raise OnKeyPlusPress with a null sender. Only when a
                    // subscriber sets Handled is the key kept from the base grid.
                    case (int)Keys.Add:
                    case (int)Keys.Oemplus:

                        KeyPressEventArgs ke1 =
                             new KeyPressEventArgs((char)(int)keyData);

                        if (OnKeyPlusPress != null)
                            OnKeyPlusPress(null, ke1);

                        if (ke1.Handled)
                            return true;
                        break;

                    case (int)Keys.Subtract:
                    case (int)Keys.OemMinus:
                        KeyPressEventArgs ke =
                             new KeyPressEventArgs((char)(int)keyData);

                        if (OnKeyMinusPress != null)
                            OnKeyMinusPress(null, ke);

                        if (ke.Handled)
                            return true;
                        break;
                    // With a subscriber, Insert raises the event with null sender and arguments
                    // and returns false without calling the base grid. Without one it falls
                    // through to the base.
                    case (int)Keys.Insert:
                        if (OnKeyInsertPress != null)
                        {
                            OnKeyInsertPress(null, null);
                            return false;
                        }
                        break;
                    case (int)Keys.Left:
                        if (ModifierKeys == (Keys.Control) && ReadOnly && this.Focused)
                        {
                            GridViewDataColumn colu = null;
                            // The loop keeps overwriting colu, so it ends on the rightmost visible
                            // column.
                            foreach (GridViewDataColumn col in this.Columns)
                                if (col.IsVisible)
                                    colu = col;
                            CurrentRow.Cells[colu.Index].IsSelected = true;
                        }
                        break;
                    case (int)Keys.Right:
                        if (ModifierKeys == (Keys.Control) && ReadOnly && this.Focused)
                        {
                            GridViewDataColumn colu = null;
                            foreach (GridViewDataColumn col in this.Columns)
                                if (col.IsVisible)
                                {
                                    colu = col;
                                    break;
                                }


                        }
                        break;

                }
            }
            // Keys not consumed above, and every key pressed with a modifier, get the base grid's
            // handling.
            return base.ProcessCmdKey(ref msg, keyData);
        }

        #endregion
        #region Event

        /// <summary>
        /// Raised by DataGrid_OnCellKeyPress before the column filter runs, so a subscriber sees
        /// every character and may set Handled itself.
        /// </summary>
        [Category("obnenia"), Browsable(true)]
        public event KeyPressEventHandler OnCellKeyPress;

        [Browsable(true), Category("obnenia")]
        public event KeyPressEventHandler OnKeyPlusPress;

        [Browsable(true), Category("obnenia")]
        public event KeyPressEventHandler OnKeyMinusPress;

        [Category("obnenia"), Browsable(true)]
        public event KeyPressEventHandler OnKeyEnterPress;

        [Browsable(true), Category("obnenia")]
        public event KeyPressEventHandler OnKeyInsertPress;

        [Category("obnenia"), Browsable(true)]
        public event EventHandler OnCellEdit;

        [DefaultValue(true)]
        [Browsable(true), Category("obnenia")]
        public bool DeSelectAfterLostFocus { get; set; }

        #endregion

        /// <summary>
        /// Raised by OnKeyDown when Enter is pressed in the last row while OrderColomns is
        /// non-empty, before any move to NextControl.
        /// </summary>
        [Browsable(true), Category("obnenia")]
        public event KeyPressEventHandler OnKeyEnterPressOnLastRow;

        /// <summary>
        /// Raised when Down is pressed in the last row; setting Handled keeps focus in the grid
        /// instead of moving on.
        /// </summary>
        public event KeyEventHandler HandelOnKeyDownOnLastRow;

        /// <summary>
        /// Returns null in design mode, so EditorKeyPress forwards nothing there.
        /// </summary>
        [DefaultValue(null)]
        public KeyPressEventHandler CellKeyPress
        {
            get
            {
                if (DesignMode)
                    return null;
                return cellKeyPress;
            }
            set
            {
                cellKeyPress = value;
            }
        }

        /// <summary>
        /// With this Event we disallow the data 
        /// to user write
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        public void DataGrid_OnCellKeyPress(object sender
            , KeyPressEventArgs e)
        {
            if (DesignMode)
                return;

            if (OnCellKeyPress != null)
                OnCellKeyPress(sender, e);

            // No current cell means no column mode to apply, and characters typed with a modifier
            // are never filtered.
            if (this.CurrentCell == null)
                return;
            if (ModifierKeys != Keys.None)
                return;
            // The current column is assumed to be a obneniaRadDataGridViewColumn; any other column
            // type makes the cast null and throws here.
            CellKeyPress keyPress =
                (Columns[this.CurrentCell.ColumnIndex] as obneniaRadDataGridViewColumn).CellKeyPress;

            // Control characters such as Enter (13), Escape (27), Tab (9) and Backspace (8), and
            // the other listed codes, always pass unfiltered. Every other character is checked
            // against the column's mode.
            if (e.KeyChar != (char)13 && e.KeyChar != (char)27 &&
            e.KeyChar != (char)38 && e.KeyChar != (char)40 &&
            e.KeyChar != (char)9 && e.KeyChar != (char)36 && e.KeyChar != '#' &&
            e.KeyChar != '!' && e.KeyChar != '"' &&
            e.KeyChar != (char)17 &&
            e.KeyChar != (char)8 &&
            e.KeyChar != (char)16
            )
                switch (keyPress)
                {
                    //void.
                    case CMP.CellKeyPress.AllKeys:
                        break;
                    //digital force. 
                    case CMP.CellKeyPress.DigitalOnly:
                        // Codes 48 to 57 are '0' to '9'. Anything else except '-' is marked
                        // Handled and never reaches the cell: 'a' (97) is dropped, '7' (55)
                        // passes.
                        if ((e.KeyChar <= 47 || e.KeyChar >= 58)             // check the ASCII table for digital no.    
                            && e.KeyChar != '-')
                            e.Handled = true;
                        break;
                    //digital force with decimal point. 
                    case CMP.CellKeyPress.DigitalWithDecimalPoint:
                        // Same digit test, but also lets through '.', '-' and 'n'.
                        if ((e.KeyChar <= 47 || e.KeyChar >= 58) &&
                               e.KeyChar != 'n' && e.KeyChar != '.' && e.KeyChar != '-')
                            e.Handled = true;
                        break;

                    //digital force with division sign. 
                    case CMP.CellKeyPress.DigitalWithdivision:
                        // Digits plus '/', so a value such as "3/4" can be typed; '-' is rejected
                        // in this mode.
                        if ((e.KeyChar <= 47 || e.KeyChar >= 58) &&     // check the ASCII table for digital no.    
                                e.KeyChar != '/')
                            e.Handled = true;
                        break;
                }
        }

        /// <summary>
        /// Routes the open editor's key presses through the same handler as the grid, so Handled
        /// set there suppresses the character in the editor.
        /// </summary>
        void EditorKeyPress(object sender, KeyPressEventArgs e) { if (CellKeyPress != null) CellKeyPress(sender, e); }

        public Control NextControl
        {
            get { return ctrlNext; }
            // Setting a control also hooks its KeyDown, so pressing Up in that control brings the
            // selection back to the grid's last row.
            set
            {
                ctrlNext = value;
                if (ctrlNext != null)
                    this.ctrlNext.KeyDown += new KeyEventHandler(ctrlNext_KeyDown);
            }
        }

        /// <summary>
        /// Selects the first visible column's cell in the last row; with five rows that is row
        /// index 4.
        /// </summary>
        void ctrlNext_KeyDown(object sender, KeyEventArgs e)
        {
            GridViewDataColumn firstCol = null;
            foreach (GridViewDataColumn col in this.Columns)
                if (col.IsVisible)
                {
                    firstCol = col;
                    break;
                }
            if (e.KeyCode == Keys.Up)
                if (this.Rows.Count > 0)
                    this.Rows[this.Rows.Count - 1].Cells[firstCol.Index].IsSelected = true;
        }
        /// <summary>
        /// Target for leaving the grid upward; when null or hidden, the form's PreviousControl
        /// method is used instead.
        /// </summary>
        public Control PerControl
        {
            get { return ctrlPer; }
            set { ctrlPer = value; }
        }
        #region Key handler

        /// <summary>
        /// Handles the on key down event.
        /// </summary>
        /// <param name="e">KeyEventArgs that contains the event data.</param>
        protected override void OnKeyDown(KeyEventArgs e)
        {
            if (this.DesignMode)
                return;
            // Only an unmodified Enter takes this path; the Shift and arrow cases follow below.
            if (Keys.Return == e.KeyCode &&
               ModifierKeys == Keys.None)
            {
                e.Handled = true;
                // With a non-empty OrderColomns, Enter in the last row commits the edit, ignoring
                // failures. When an event or NextControl exists, it raises
                // OnKeyEnterPressOnLastRow and then either leaves to NextControl or returns to the
                // first column. Otherwise it falls through to normal column stepping.
                if (OrderColomns != null)
                    if (OrderColomns.Count != 0)
                        //if the current cell is in the last row.
                        if (this.CurrentCell != null &&
                           this.CurrentCell.RowIndex == Rows.Count - 1)
                        {
                            try
                            {
                                EndEdit();
                            }
                            catch
                            { }
                            //if there is Event or Controller 
                            if (OnKeyEnterPressOnLastRow != null || NextControl != null)
                            {
                                //call event that control Enter on last row 
                                if (OnKeyEnterPressOnLastRow != null)
                                    OnKeyEnterPressOnLastRow(this
                                        , new KeyPressEventArgs((char)(int)e.KeyCode));

                                //if AutoNavigate is true then navigate to Next Control 
                                if (AutoNavigateToNextControlOnLastRow)
                                    try
                                    {
                                        EndEdit();
                                        NextControl.Select();
                                    }
                                    catch { }
                                //else focuse to first colomn
                                else FocuseToFirstColumn();
                                return;
                            }
                        }
                // Keeps the current cell element, steps to the next ordered column, and stops if
                // the cell changed. If the cell stayed put, an open editor is restarted.
                try
                {
                    if (CurrentCell != null)
                    {
                        GridDataCellElement j = CurrentCell;
                        NavigateOrderColumns();

                        if (j != CurrentCell)
                            return;

                    }
                    if (IsInEditMode)
                        ActiveEditor.BeginEdit();
                }
                catch
                { }
            }
            else if ((e.KeyCode == Keys.Return &&
                    ModifierKeys == Keys.Shift) || // if we are pressing Shift+Enter ==> Backward direction
                    e.KeyCode == Keys.Up)
            {
                //this code goes in the following order:
                // - Shift+Enter : Backward (NavigateBackColumns())
                // - Enter       : Forward  (NavigateForwardColumns())   this for normal Eter key in OnCmdKey
                // - Shift+Up    : Forward or Backward
                // if user order the columns of the grid by himself
                if (CurrentCell != null && OrderColomns != null &&
                    (OrderColomns.Count == 0 ||
                    CurrentCell.ColumnIndex == OrderColomns.First(x => x.IsVisible).Index) ||
                    e.KeyCode == Keys.Up)
                {
                    //handl the behavior if current row in last row of the 
                    //grid and pressing enter while in edit mode 
                    if (IsInEditMode)
                        if (this.CurrentCell is Telerik.WinControls.UI.GridDataCellElement)
                            this.CurrentCell.Detach();
                    // The single-row test comes before the row-0 test, so a grid with a single row
                    // always leaves to the previous control.
                    if (this.CurrentRow != null && this.Rows.Count == 1 && this.CurrentRow.Index == this.Rows.Count - 1)
                    {
                        // The upward branch runs for every Up, but for Shift+Enter only when the
                        // current cell is in the first visible OrderColomns column or the list is
                        // empty, since && binds tighter than ||. Leaving goes to PerControl when
                        // visible; otherwise the form's public PreviousControl method is called by
                        // reflection with the form's active control.
                        if (PerControl != null && PerControl.Visible)
                            PerControl.Focus();
                        else
                        {
                            Form form = this.FindForm();
                            System.Reflection.MethodInfo mi = form.GetType().GetMethod("PreviousControl");
                            mi.Invoke(form, new object[] { form.ActiveControl });
                        }
                        e.Handled = true;
                        return;
                    }
                    else if (this.CurrentCell != null && this.CurrentCell.RowIndex == 0 && !ReadOnly)
                    {

                        // In row 0 of an editable grid, the edit is committed and the base grid
                        // handles the key before focus leaves upward.
                        if (!ReadOnly)
                            EndEdit();
                        base.OnKeyDown(e);
                        if (PerControl != null && PerControl.Visible)
                            PerControl.Focus();
                        else
                        {
                            Form form = this.FindForm();
                            System.Reflection.MethodInfo mi = form.GetType().GetMethod("PreviousControl");
                            mi.Invoke(form, new object[] { form.ActiveControl });
                        }
                        e.Handled = true;
                        return;
                    }
                    else
                    {
                        //if this is Enter key => call NavigateBackColumns() function
                        if (e.KeyCode == Keys.Return && ModifierKeys == Keys.Shift)
                        // Enter key pressed in backward direction
                        {
                            // Shift+Enter steps back one ordered column (wrapping to the previous
                            // row). For Up the base grid's handling simply moves a row up.
                            NavigateBackColumns();
                        }
                        base.OnKeyDown(e);
                        e.Handled = true;
                        return;
                    }
                }
                else
                {
                    if (e.KeyCode == Keys.Return && ModifierKeys == Keys.Shift)
                    // Enter key pressed in backward direction
                    {
                        // Shift+Enter away from the first ordered column only steps back a column;
                        // the key still reaches the base grid at the end of this method.
                        e.Handled = true;
                        NavigateBackColumns();
                    }
                }
            }
            else if (e.KeyCode == Keys.Down &&
                CurrentCell != null &&
                CurrentCell.RowIndex == Rows.Count - 1)
            {
                //handl the behavior if current row in last row of the 
                //grid and pressing enter while in edit mode 

                if (IsInEditMode)
                    if (CurrentCell is Telerik.WinControls.UI.GridDataCellElement)
                        CurrentCell.Detach();

                // Down in the last row detaches any editor and runs the base handling. OnKeyDown
                // then lets HandelOnKeyDownOnLastRow veto leaving before the edit is committed and
                // focus passes to NextControl, or to the form's NextControl method by reflection.
                base.OnKeyDown(e);
                if (HandelOnKeyDownOnLastRow != null)
                {
                    KeyEventArgs et = new KeyEventArgs(e.KeyCode);
                    HandelOnKeyDownOnLastRow(this, et);
                    if (et.Handled)
                        return;
                }
                e.Handled = true;
                this.EndEdit();
                if (NextControl != null && NextControl.Visible)
                    NextControl.Focus();
                else
                {
                    Form form = this.FindForm();
                    System.Reflection.MethodInfo mi = form.GetType().GetMethod("NextControl");
                    mi.Invoke(form, new object[] { form.ActiveControl });
                }
                return;
            }
            // Every other key goes to the base grid, and exceptions it throws are discarded.
            try
            {
                base.OnKeyDown(e);
            }
            catch
            { }
        }
        #endregion

        #region AutoNavigateToNextControlOnLastRow

        /// <summary>
        /// Decides what Enter in the last row does: true selects NextControl, false returns to the
        /// first ordered column of the current row.
        /// </summary>
        bool autoNavigateToNextControlOnLastRow;

        public bool AutoNavigateToNextControlOnLastRow
        {
            get
            {
                return autoNavigateToNextControlOnLastRow;
            }
            set
            {
                autoNavigateToNextControlOnLastRow = value;
            }

        }
        #endregion

        /// <summary>
        /// The mouse press goes to MonoRuntime.RowHeaderHit with this grid before the base grid
        /// processes it.
        /// </summary>
        protected override void OnMouseDown(MouseEventArgs e)
        {
            MonoRuntime.RowHeaderHit(this, e);
            base.OnMouseDown(e);
        }

        // The stand-in's grid is Mono's, as obneniaDataGridView's is: the same mends of a sorted list's edit (its
        // editor gives the focus back by itself).
        object editedLine;   // the list's line whose cell is edited
        protected override void OnCellBeginEdit(DataGridViewCellCancelEventArgs e)
        {
            base.OnCellBeginEdit(e);
            // Captured after the base call, so SetCurrentCellAddressCore can pass the bound item
            // to MonoRuntime.DropMovedEdit on the next cell move.
            editedLine = Rows[e.RowIndex].DataBoundItem;
        }

        protected override bool SetCurrentCellAddressCore(int columnIndex, int rowIndex, bool setAnchorCellAddress, bool validateCurrentCell, bool throughMouseClick)
        {
            MonoRuntime.DropMovedEdit(this, editedLine);
            // The && short-circuits: when EndEditBeforeMove returns false, the base is never
            // called and false is returned, so the current cell does not move.
            return MonoRuntime.EndEditBeforeMove(this, columnIndex, rowIndex) && base.SetCurrentCellAddressCore(columnIndex, rowIndex, setAnchorCellAddress, validateCurrentCell, throughMouseClick);
        }

        #region GridNavigation

        /// <summary>
        /// Needs OrderColomns, an editable grid, at least one row and a current cell. It selects
        /// the first visible entry of OrderColomns in the current row and opens its editor. An
        /// empty list leaves just the current cell reselected.
        /// </summary>
        public void FocuseToFirstColumn()
        {
            if (OrderColomns == null) return;
            if (ReadOnly) return;
            if (this.Rows.Count < 1) return;
            if (CurrentCell != null) CurrentCell.IsSelected = true; else return;
            for (int i = 0; i < OrderColomns.Count; i++)
                if (((GridViewColumn)OrderColomns[i]).IsVisible)
                {
                    int indexcol=((GridViewColumn)OrderColomns[i]).Index;
                    // A negative column Index falls back to column 0.
                    CurrentRow.Cells[indexcol < 0 ? 0 : indexcol].IsSelected = true;
                    if (!IsInEditMode)
                        BeginEdit();
                    break;
                }
        }

        public void NavigateOrderColumns()
        {
            if (OrderColomns == null)
            {
                OrderColomns = new List<GridViewDataColumn>();
                foreach (GridViewDataColumn col in this.Columns)
                    if (col.IsVisible)
                        OrderColomns.Add(col);
            }
            int ColIndex = 0;
            int RowIndex = 0;
            if (this.CurrentCell != null)
            {
                ColIndex = CurrentCell.ColumnIndex;
                RowIndex = CurrentCell.RowIndex;
            }

            // FindIndex returns the first list entry whose grid index is past the current column
            // and which is visible and editable. Order matters: with list indexes [5, 1, 3] and
            // current column 1, column 5 is chosen over 3.
            int i = OrderColomns.FindIndex(0, HasNextCol);
            // No later column wraps to the list's first entry on the next row; on the last row the
            // row index stays, so the move lands in the same row.
            if (i == -1)
            {
                ColIndex = OrderColomns[0].Index;
                if (RowIndex + 1 < this.RowCount)
                    RowIndex++;
            }
            else
                ColIndex = OrderColomns[i].Index;

            // With no rows the selection is skipped and focus moves to NextControl. Editing still
            // begins afterwards unless the grid is ReadOnly.
            if (this.RowCount > 0)
            {
                try { this.Rows[RowIndex].Cells[ColIndex].IsSelected = true; }
                catch { }
            }
            else if (NextControl != null)
            {
                NextControl.Select();
            }

            if (!ReadOnly)
                BeginEdit();
        }

        /// <summary>
        /// Rereads the current column on every call. With no current cell it compares against 0, so
        /// column 0 never qualifies.
        /// </summary>
        bool HasNextCol(GridViewDataColumn col)
        {
            int ColIndex = 0;
            if (this.CurrentCell != null)
            {
                ColIndex = CurrentCell.ColumnIndex;
            }
            return col.Index > ColIndex &&
                   col.IsVisible &&
                   !col.ReadOnly;
        }

        bool HasBackCol(GridViewDataColumn col)
        {
            int ColIndex = 0;
            if (this.CurrentCell != null)
            {
                ColIndex = CurrentCell.ColumnIndex;
            }
            return col.Index < ColIndex &&
                    col.IsVisible &&
                    !col.ReadOnly;
        }

        public void NavigateBackColumns()
        {
            if (OrderColomns == null)
            {
                OrderColomns = new List<GridViewDataColumn>();
                foreach (GridViewDataColumn col in this.Columns)
                    if (col.IsVisible)
                        OrderColomns.Add(col);
            }
            int ColIndex = 0;
            int RowIndex = 0;
            if (this.CurrentCell != null)
            {
                ColIndex = CurrentCell.ColumnIndex;
                RowIndex = CurrentCell.RowIndex;
            }
            // Searches from the end for the last entry whose grid index is before the current
            // column. With indexes [1, 3, 5] and current column 5, column 3 is chosen.
            int i = OrderColomns.FindLastIndex(OrderColomns.Count - 1, HasBackCol);
            // Nothing earlier wraps to the last visible, editable entry on the previous row, and
            // stays in the row when already at row 0. Unlike the forward move, no editor is
            // opened.
            if (i == -1)
            {
                if (OrderColomns.Any(x => x.IsVisible && !x.ReadOnly))
                    ColIndex = OrderColomns.Last(x => x.IsVisible && !x.ReadOnly).Index;
                if (RowIndex - 1 >= 0)
                {
                    RowIndex--;
                }
            }
            else
                ColIndex = OrderColomns[i].Index;

            // With no rows, focus goes to PerControl instead of selecting a cell.
            if (this.RowCount > 0)
            {
                try { this.Rows[RowIndex].Cells[ColIndex].IsSelected = true; }
                catch { }
            }
            else if (PerControl != null)
                PerControl.Focus();
        }
        #endregion
        #region Events
        public event EventHandler AfterEnter;
        /// <summary>
        /// Design mode returns before even the base handling. Otherwise AfterEnter is raised before
        /// the grid jumps to the first ordered column, unless an editor is already open.
        /// </summary>
        protected override void OnEnter(EventArgs e)
        {
            if (this.DesignMode) return;
            base.OnEnter(e);
            if (AfterEnter != null)
                AfterEnter(this, e);
            if (!IsInEditMode)
                FocuseToFirstColumn();
        }
        #endregion

        #region Insert Between
        /// <summary>
        /// Set at the start of InsertRowBetweenRow and cleared at its end.
        /// </summary>
        public bool isInsertBetween = false;
        public bool CanInsertBetween = false;
        #endregion
        #region InsertRow
        /// <summary>
        /// Expects DataSource to be a BindingSource of DataRowView items with an "xRow" column, and
        /// a current row. currentrowindex is the current row's index plus 2.
        /// </summary>
        public void InsertRowBetweenRow()
        {
            if (ReadOnly)
                return;
            isInsertBetween = true;
            int currentrowindex = this.CurrentRow.Index + 2;
            BindingSource bs = this.DataSource as BindingSource;
            int r;
            // When ReadOnly is set the method has already returned, so no renumbering runs on the
            // existing rows.
            if (ReadOnly == false)
            {
                bs.Position = bs.IndexOf(bs.AddNew()); // under Mono the grid moves the position back to its current row
                if (bs.Count > 0)
                {
                    // New xRow is the largest parsable xRow among non-deleted rows plus 1, with
                    // unparsable values counted as 0. For rows numbered 1, 2 and 3 the new row
                    // gets 4.
                    int max = ((from DataRowView x in bs where x.Row.RowState != DataRowState.Deleted select int.TryParse(x.Row["xRow"].ToString(), out r) ? r : 0).Max()) + 1;
                    ((DataRowView)bs.Current).Row["xRow"] = max;
                }
                else
                    ((DataRowView)bs.Current).Row["xRow"] = 1;
            }
            if (ActiveEditor != null) CurrentCell.Detach();
            (this.DataSource as BindingSource).EndEdit();
            // Items from the current row's index up to the second-to-last get their index plus 2;
            // the last item is skipped. Example: current index 1 and five items gives items 3, 2
            // and 1 the values 5, 4 and 3.
            for (int i = (bs.Count) - 2; i >= currentrowindex - 2; i--)
                ((DataRowView)bs[i]).Row["xRow"] = i + 2;
            // Items before the current row, except item 0, get their index plus 1; item 0 is never
            // rewritten. bs.Current then gets currentrowindex - 1, which is 2 in the example
            // above.
            for (int i = currentrowindex - 3; i >= 0; i--)
                if (i > 0)
                    ((DataRowView)bs[i]).Row["xRow"] = i + 1;
            ((DataRowView)bs.Current).Row["xRow"] = currentrowindex - 1;
            bs.EndEdit();
            // Goes to the first ordered column, then selects the row at the original current index
            // in whatever column is now current.
            if (currentrowindex > 1)
            {
                this.FocuseToFirstColumn();
                this.Rows[currentrowindex - 2].Cells[this.CurrentCell.ColumnIndex].IsSelected = true;
            }
            isInsertBetween = false;

        }
        #endregion
    }
}
