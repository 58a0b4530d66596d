using System;
using System.ComponentModel;
using System.Data;
using System.Globalization;
using System.Linq;
using System.Windows.Forms;
using Lib.Permission;

namespace Lib
{
    /// <summary>
    /// The record bar of a data form: moves through the rows of Bindingsrc (or, when GetX is set,
    /// through the records of MaintblName on the server, one at a time), inserts, edits, saves,
    /// deletes, refreshes and prints, raising the events the forms handle around each step.
    /// </summary>
    public class obneniaNavigator : BindingNavigator
    {
        public enum NavigatorDisplayStyle { None, ImageAndText, Image, ImagesOnly, TextOnly, DefaultShow, BtnOnly, Both, AllButton, ALL }
        public enum NavigatorState { View, OnlyView, Browse, Browser, Search, Master, Idle, EditSaveLoad, Edit, Detail }
        public enum ShowIOKind { None, No, Import, Export, ALL, OnInsertAndEdit }
        public enum ExportKind { Excel, MicrosoftExcelPerPage, OnlyGridViewExport }
        public enum SaveResult { SavedSuccesfully, NonChange, Canceled, Error }
        public enum CommandKind { New, Save, Edit }

        readonly ToolStripButton btnFirst, btnPrevious, btnNext, btnLast, btnInsert, btnEdit, btnSave, btnDelete, btnRefresh,
            btnPrint, btnSearch, btnRepeat, btnView, btnExport, btnImport;
        readonly ToolStripLabel lblPosition, lblMessage;

        BindingSource bindingsrc;
        bool editable, shifting, saving;   // shifting: a row is being added or rejected (EndEdit)
        DataRow inserted;          // the row btnInsert_Click added, and what it showed then (Untouched)
        object[] insertedValues;
        CanUser canUser = new CanUser();
        NavigatorDisplayStyle displayStyle = NavigatorDisplayStyle.Both;
        ShowIOKind showIO = ShowIOKind.None;
        int pageCount, pagePos;

        public obneniaNavigator() : base(false)
        {
            btnFirst = Button("اولين", (s, e) => btnFirst_Click(s, e));
            btnPrevious = Button("قبلي", (s, e) => btnPrevious_Click(s, e));
            lblPosition = new ToolStripLabel();
            Items.Add(lblPosition);
            btnNext = Button("بعدي", (s, e) => btnNext_Click(s, e));
            btnLast = Button("آخرين", (s, e) => btnLast_Click(s, e));
            btnInsert = Button("جديد", (s, e) => btnInsert_Click(s, e));
            btnEdit = Button("ويرايش", (s, e) => btnEdit_Click(s, e));
            btnSave = Button("ذخيره", (s, e) => btnSave_Click(s, e));
            btnDelete = Button("حذف", (s, e) => btnDelete_Click(s, e));
            btnRefresh = Button("بازخواني", (s, e) => btnRefresh_Click(s, e));
            btnPrint = Button("چاپ", (s, e) => btnPrint_Click(s, e));
            btnSearch = Button("جستجو", (s, e) => OnSearch?.Invoke(this, e));
            btnRepeat = Button("تكرار", (s, e) => OnRepeat?.Invoke(this, e));
            btnView = Button("نمايش", (s, e) => OnView?.Invoke(this, e));
            btnExport = Button("ارسال به اكسل", (s, e) => Export());
            btnImport = Button("دريافت", (s, e) => Import());
            lblMessage = new ToolStripLabel();
            Items.Add(lblMessage);
            btnSearch.Available = btnRepeat.Available = btnView.Available = btnExport.Available = btnImport.Available = false;
            SetEnablityButtons();
        }

        ToolStripButton Button(string text, EventHandler click)
        {
            ToolStripButton b = new ToolStripButton(text) { DisplayStyle = ToolStripItemDisplayStyle.Text };
            b.Click += click;
            Items.Add(b);
            return b;
        }

        #region events
        public event CancelEventHandler BeforeInsert, BeforeSave, BeforeEditableChange, OnViewReport, OnSave, BeforeImport;
        public event EventHandler AfterInsert, AfterSave, AfterEditableChange, AfterPositionChange, AfterRefresh, AfterDelete,
            OnView, OnSearch, OnRepeat, NavigatorDisplayStyleChange;
        #endregion

        #region properties set by the designers
        /// <summary>The rows this navigator moves through and edits.</summary>
        public BindingSource Bindingsrc
        {
            get { return bindingsrc ?? BindingSource; }
            set
            {
                if (bindingsrc != null)
                {
                    bindingsrc.PositionChanged -= Bindingsrc_PositionChanged;
                    bindingsrc.ListChanged -= Bindingsrc_ListChanged;
                }
                bindingsrc = value;
                if (bindingsrc != null)
                {
                    bindingsrc.PositionChanged += Bindingsrc_PositionChanged;
                    bindingsrc.ListChanged += Bindingsrc_ListChanged;
                }
                SetEnablityButtons();
            }
        }

        public DataSet ds { get; set; }
        public DataGridView GridView { get; set; }
        public DataGridView ExportGridView { get; set; }
        public object ExportRadGridView { get; set; }
        public ExportKind ExportKindFormat { get; set; }
        public string ExportFilePath { get; set; }
        /// <summary>The table the server-side paging (GetfxCommand) counts and moves in.</summary>
        public string MaintblName { get; set; }
        public string RecordFarsi { get; set; } = "ركورد";
        public object SelectPrintKey { get; set; }
        public obneniaNavigator nvgtrDetails { get; set; }
        public NavigatorState State { get; set; }
        /// <summary>Sort field of the server-side paging when the caller gives none; a change raises OnSorting.</summary>
        public string Sort
        {
            get { return sort; }
            set { if (sort == value) return; sort = value; OnSorting?.Invoke(this, EventArgs.Empty); }
        }
        string sort = "";
        public event EventHandler OnSorting;
        public int BtnPading { get; set; }
        public bool AskBeforeSave { get; set; } = true;
        public bool AutoSaveAndInsertNewRowOnLastRow { get; set; }
        public bool btnInsertIsClickedNow { get; set; }
        public bool GridViewIsReadOnly { get; set; }
        public bool NotWorkInGrid { get; set; }
        public bool CheckBeforeArticlePermission { get; set; }
        public bool? CheckDeleteLastArticle { get; set; }

        public string LableMessage
        {
            get { return lblMessage.Text; }
            set { lblMessage.Text = value; }
        }

        public NavigatorDisplayStyle ButtonsDisplayStyle
        {
            get { return displayStyle; }
            set
            {
                displayStyle = value;
                NavigatorDisplayStyleChange?.Invoke(this, EventArgs.Empty);
            }
        }

        /// <summary>What the user may do here; the buttons follow it.</summary>
        public CanUser CanUser
        {
            get { return canUser; }
            set
            {
                canUser = value ?? new CanUser();
                SetEnablityButtons();
            }
        }

        public bool EnableFirst { get { return btnFirst.Enabled; } set { btnFirst.Enabled = value; } }
        public bool EnablePrevious { get { return btnPrevious.Enabled; } set { btnPrevious.Enabled = value; } }
        public bool EnableNext { get { return btnNext.Enabled; } set { btnNext.Enabled = value; } }
        public bool EnableLast { get { return btnLast.Enabled; } set { btnLast.Enabled = value; } }
        public bool EnableInsert { get { return btnInsert.Enabled; } set { btnInsert.Enabled = value; } }
        public bool EnableEdit { get { return btnEdit.Enabled; } set { btnEdit.Enabled = value; } }
        public bool EnableSave { get { return btnSave.Enabled; } set { btnSave.Enabled = value; } }
        public bool EnableDelete { get { return btnDelete.Enabled; } set { btnDelete.Enabled = value; } }
        public bool EnableRefresh { get { return btnRefresh.Enabled; } set { btnRefresh.Enabled = value; } }
        public bool EnablePrint { get { return btnPrint.Enabled; } set { btnPrint.Enabled = value; } }
        public bool EnableOnView { get { return btnView.Enabled; } set { btnView.Enabled = value; } }

        public bool ShowPrint { get { return btnPrint.Available; } set { btnPrint.Available = value; } }
        public bool ShowSearch { get { return btnSearch.Available; } set { btnSearch.Available = value; } }
        public bool ShowDelete { get { return btnDelete.Available; } set { btnDelete.Available = value; } }
        public bool ShowEdit { get { return btnEdit.Available; } set { btnEdit.Available = value; } }
        public bool ShowInsert { get { return btnInsert.Available; } set { btnInsert.Available = value; } }
        public bool ShowRefresh { get { return btnRefresh.Available; } set { btnRefresh.Available = value; } }
        public bool ShowSave { get { return btnSave.Available; } set { btnSave.Available = value; } }
        public bool ShowRepeat { get { return btnRepeat.Available; } set { btnRepeat.Available = value; } }
        public bool ShowCount { get { return lblPosition.Available; } set { lblPosition.Available = value; } }

        public bool ShowNavigationButtons
        {
            get { return btnFirst.Available; }
            set { btnFirst.Available = btnPrevious.Available = btnNext.Available = btnLast.Available = value; }
        }

        /// <summary>Which of the spreadsheet export/import buttons are shown.</summary>
        public ShowIOKind ShowIObuttons
        {
            get { return showIO; }
            set
            {
                showIO = value;
                btnExport.Available = value == ShowIOKind.Export || value == ShowIOKind.ALL || value == ShowIOKind.OnInsertAndEdit;
                btnImport.Available = value == ShowIOKind.Import || value == ShowIOKind.ALL || value == ShowIOKind.OnInsertAndEdit;
            }
        }
        #endregion

        #region data
        /// <summary>The organs of the form; refresh and the organ save path use them.</summary>
        public Datum.Organs pdats { get; set; } = new Datum.Organs();

        /// <summary>A column of the current row (DBNull when there is none).</summary>
        public object this[string column]
        {
            get
            {
                DataRowView drv = Bindingsrc?.Current as DataRowView;
                return drv == null ? DBNull.Value : drv[column];
            }
            set
            {
                DataRowView drv = Bindingsrc?.Current as DataRowView;
                if (drv != null)
                    drv[column] = value ?? DBNull.Value;
            }
        }

        /// <summary>Editing mode: the grid and the form's controls follow it. Leaving it with changes
        /// pending saves them as Save does (a refused save keeps editing; a new record the user has not
        /// touched is dropped, as GuarantySave does); a navigator without its save button (the lines of a
        /// master) leaves that to its master.</summary>
        public bool Editable
        {
            get { return editable; }
            set
            {
                if (value == editable)
                    return;
                if (!value && !saving && ShowSave)
                {
                    // a value the controls put in the row is a pending change only once the row's edit ends
                    Bindingsrc?.EndEdit();
                    if (btnInsertIsClickedNow || HasChanges())
                    {
                        GuarantySave(false);
                        return;
                    }
                }
                CancelEventArgs e = new CancelEventArgs();
                BeforeEditableChange?.Invoke(this, e);
                if (e.Cancel)
                    return;
                editable = value;
                ShowEditable();
            }
        }

        /// <summary>The grid, the buttons and the form's controls (AfterEditableChange) follow the editing mode.</summary>
        void ShowEditable()
        {
            if (GridView is Components.obneniaDataGridView && !NotWorkInGrid)
                // its own read-only flag: the base one it keeps false
                ((Components.obneniaDataGridView)GridView).ReadOnly = !editable || GridViewIsReadOnly;
            else if (GridView != null && !NotWorkInGrid)
                GridView.ReadOnly = !editable || GridViewIsReadOnly;
            // a cell editor left open in the locked grid would still take an edit
            if (!editable && GridView != null && !NotWorkInGrid && GridView.IsCurrentCellInEditMode)
                CancelCellEdit();
            SetEnablityButtons();
            AfterEditableChange?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>Drops the grid's open cell edit. Mono's CancelEdit leaves the focus in the editor it drops (a
        /// click and the keys after ويرايش went nowhere): the grid takes it back.</summary>
        void CancelCellEdit()
        {
            bool focused = GridView.EditingControl?.ContainsFocus == true;
            GridView.CancelEdit();
            if (focused) GridView.Focus();
        }

        /// <summary>The designers set Editable before the grid, its edit mode and the form's handlers: the form
        /// opens in that mode once they are all set.</summary>
        protected override void OnCreateControl()
        {
            base.OnCreateControl();
            ShowEditable();
        }

        public SaveResult SaveStatus { get; private set; } = SaveResult.NonChange;
        /// <summary>True while a save started by the save button runs.</summary>
        public bool btnSaveClicked { get; private set; }

        /// <summary>Commits the pending edits of the grid and the rows, the detail navigator's first.</summary>
        public void EndEdit()
        {
            nvgtrDetails?.EndEdit();
            // An EditOnEnter grid keeps editing, as .NET's EndEdit only commits its cell there (Mono's leaves the cell, and
            // a form checking its open editor, frmCode3's save, then checks nothing)
            if (GridView != null && GridView.IsCurrentCellInEditMode)
                if (GridView.EditMode == DataGridViewEditMode.EditOnEnter) GridView.CommitEdit(DataGridViewDataErrorContexts.Commit); else GridView.EndEdit();
            // While editing, the values the controls show go into the row first, as EndCurrentEdit
            // does on .NET (Mono's leaves values the code set in the controls out of the row). A list
            // control (or a picker holding one), or one of two bound to one field, only while it has the focus
            // (else its validation has put it in): under Mono one may not show the row yet, or shows it with no
            // item selected.
            // (Mono can leave a line list's position at -1 over a list reloaded under it: no current row then)
            // Nothing while a row is being added or rejected: Mono shows the row then current in the controls one
            // by one, and a form's handler that ends the edit in between would put the previous record's values into it.
            DataRowView row = editable && !shifting && Bindingsrc?.Position >= 0 ? Bindingsrc.Current as DataRowView : null;
            var shared = Bindingsrc?.CurrencyManager.Bindings.Cast<Binding>().GroupBy(b => b.BindingMemberInfo.BindingField).Where(g => g.Count() > 1).Select(g => g.Key).ToList();
            if (row != null)
                foreach (Binding b in Bindingsrc.CurrencyManager.Bindings)
                    if (b.DataSourceUpdateMode != DataSourceUpdateMode.Never && (!IsList(b.Control) && !shared.Contains(b.BindingMemberInfo.BindingField) || b.Control.ContainsFocus)
                        && Convert.ToString(b.Control.GetType().GetProperty(b.PropertyName)?.GetValue(b.Control)) != Convert.ToString(row[b.BindingMemberInfo.BindingField]))
                        try { b.WriteValue(); }
                        catch (ArgumentException) { } // shown formatted (a grouped price): the row keeps the value the control was given
            Bindingsrc?.EndEdit();
        }

        /// <summary>A list control, or a picker holding one.</summary>
        static bool IsList(Control c)
        {
            return c is ListControl || c.Controls.Cast<Control>().Any(IsList);
        }

        /// <summary>Empties the table behind Bindingsrc, and the detail navigator's first.</summary>
        public void Clear()
        {
            nvgtrDetails?.Clear();
            Table()?.Clear();
        }

        DataTable Table()
        {
            BindingSource bs = Bindingsrc;
            if (bs == null)
                return null;
            DataView view = bs.List as DataView;
            return view?.Table;
        }

        /// <summary>A row added or deleted, or a value changed (a row put back with its own values is none).</summary>
        bool HasChanges()
        {
            return Changes().Any();
        }

        /// <summary>The rows added, deleted or changed, but those put back with their own values (PutBack).</summary>
        System.Collections.Generic.IEnumerable<DataRow> Changes()
        {
            return (ds != null ? ds.Tables.Cast<DataTable>() : new[] { Table() }).Where(t => t != null)
                .SelectMany(t => t.Rows.Cast<DataRow>().Where(r => r.RowState != DataRowState.Unchanged && !PutBack(r)));
        }

        /// <summary>A row modified with its own values: under Mono a box left (its validation) or a grid's editor ended
        /// writes back the value it shows (.NET's bindings write only a value changed), which marks a saved row modified.</summary>
        static bool PutBack(DataRow r)
        {
            return r.RowState == DataRowState.Modified && r.Table.Columns.Cast<DataColumn>().All(c => Same(r[c, DataRowVersion.Original], r[c]));
        }

        /// <summary>The same value, or an empty one put back as a box's (or a cell editor's) empty text.</summary>
        static bool Same(object was, object now)
        {
            return Equals(was, now) || was == DBNull.Value && "".Equals(now);
        }

        /// <summary>True when the only change is the row btnInsert_Click added, as it left it: a new record
        /// the user has not touched (none to save).</summary>
        bool Untouched()
        {
            return btnInsertIsClickedNow && inserted?.RowState == DataRowState.Added && insertedValues.Zip(Shown(inserted), Same).All(same => same)
                && Changes().Count() == 1;
        }

        /// <summary>What the user may change of a row: what the controls show, and its fields no control shows
        /// (EndEdit puts the former into the row).</summary>
        object[] Shown(DataRow row)
        {
            var bound = Bindingsrc.CurrencyManager.Bindings.Cast<Binding>().ToList();
            return bound.Select(b => b.Control.GetType().GetProperty(b.PropertyName)?.GetValue(b.Control)).Concat(
                row.Table.Columns.Cast<DataColumn>().Where(c => !bound.Any(b => b.BindingMemberInfo.BindingField == c.ColumnName)).Select(c => row[c])).ToArray();
        }

        public void RefreshTable(string TableName)
        {
            RefreshTable(new[] { TableName });
        }

        /// <summary>Fills again the organs of these tables, keeping the position where it can.</summary>
        public void RefreshTable(string[] TableNames)
        {
            int pos = Bindingsrc?.Position ?? -1;
            foreach (string name in TableNames)
                pdats[name].RefreshTable();
            if (Bindingsrc != null && pos >= 0 && pos < Bindingsrc.Count)
                Bindingsrc.Position = pos;
        }
        #endregion

        #region server-side paging
        /// <summary>
        /// Loads one record of MaintblName by a move code (AccessMode); set by the paging forms.
        /// </summary>
        public Action<int> GetX;
        /// <summary>Id of the record loaded in paging mode.</summary>
        public int? Curx_ { get; set; }
        /// <summary>Set by GetX before it gives Count and Position.</summary>
        public bool DurringFillPosition { get; set; }

        public int Count
        {
            get { return GetX != null ? pageCount : Bindingsrc?.Count ?? 0; }
            set { pageCount = value; }
        }

        /// <summary>1-based position among the records in paging mode; the BindingSource's position otherwise.</summary>
        public int Position
        {
            get { return GetX != null ? pagePos : Bindingsrc?.Position ?? -1; }
            set
            {
                if (GetX != null || DurringFillPosition)
                {
                    pagePos = value;
                    DurringFillPosition = false;
                }
                else if (Bindingsrc != null)
                    Bindingsrc.Position = value;
            }
        }

        /// <summary>
        /// SQL giving one row (xCount, xPos, x_): how many records of MaintblName match Where, and
        /// the position and id of the record that Move leads to from the record CurrentId, in the
        /// order Order ("Order by ..." or a field name; else Sort, then x_).
        /// </summary>
        public string GetfxCommand(string Where, string Order, int Move, string CurrentId, string Value)
        {
            string order = (Order ?? "").Trim();
            if (order.StartsWith("order by", StringComparison.OrdinalIgnoreCase))
                order = order.Substring(8).Trim();
            else
                order = string.IsNullOrEmpty(Sort) ? "x_" : Sort;
            if (!order.Split(',').Any(f => f.Trim() == "x_"))
                order += ", x_";
            int cur;
            if (!int.TryParse(CurrentId, NumberStyles.Integer, CultureInfo.InvariantCulture, out cur))
                cur = -1;
            string where = string.IsNullOrEmpty(Where) ? "1 = 1" : Where;
            const string p = "(select xPos from r where x_ = " + "{0})";
            string pos = string.Format(p, cur);
            string target;
            switch ((AccessMode)Move)
            {
                case AccessMode.First:
                    target = "1";
                    break;
                case AccessMode.Last:
                    target = "c.xCount";
                    break;
                case AccessMode.Previous:
                    target = "case when " + pos + " is null then 1 when " + pos + " > 1 then " + pos + " - 1 else 1 end";
                    break;
                case AccessMode.Next:
                    target = "case when " + pos + " is null then c.xCount when " + pos + " < c.xCount then " + pos + " + 1 else c.xCount end";
                    break;
                default:
                    // a record gone (deleted) leads to the one now at its place
                    target = "coalesce(" + pos + ", " + (pagePos > 0 ? "least(" + pagePos + ", c.xCount)" : "c.xCount") + ")";
                    break;
            }
            return "with r as (select x_, row_number() over (order by " + order + ") as xPos from " + MaintblName + " where (" + where + ")), " +
                   "c as (select count(*) as xCount from r) " +
                   "select c.xCount, coalesce(t.xPos, 0) as xPos, t.x_ from c left join r t on t.xPos = " + target;
        }

        public void SetPositionLable()
        {
            int count = Count, pos = GetX != null ? pagePos : (Bindingsrc?.Position ?? -1) + 1;
            // CountItemFormat is a format of the count ("of {0}"); some designers give it only the word between (" از ")
            string format = CountItemFormat ?? " / ";
            lblPosition.Text = RecordFarsi + " " + pos + string.Format(format.Contains("{0}") ? " " + format : format + "{0}", count);
        }

        /// <summary>The buttons as the position, the editing mode and CanUser allow.</summary>
        public void SetEnablityButtons()
        {
            if (btnLast == null)
                return;
            int count = Count, pos = GetX != null ? pagePos : (Bindingsrc?.Position ?? -1) + 1;
            btnFirst.Enabled = btnPrevious.Enabled = pos > 1;
            btnNext.Enabled = btnLast.Enabled = pos < count;
            btnInsert.Enabled = canUser.CanInsert;
            btnEdit.Enabled = editable || (canUser.CanUpdate && count > 0);
            btnSave.Enabled = editable;
            btnDelete.Enabled = canUser.CanDelete && count > 0;
            btnPrint.Enabled = canUser.CanPrint;
            btnRefresh.Enabled = true;
        }

        void Bindingsrc_PositionChanged(object sender, EventArgs e)
        {
            SetPositionLable();
            SetEnablityButtons();
            AfterPositionChange?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>A value put in the current row is shown by the list controls bound to its field, as .NET's
        /// CurrencyManager pushes a changed current row to its controls (Mono's only in an edit it began itself, when
        /// its list got its first row): a combo bound to the field another combo of the same list set shows it too.</summary>
        void Bindingsrc_ListChanged(object sender, ListChangedEventArgs e)
        {
            // A row committed in a sorted list takes its place there (a value written into a row not in an edit commits it):
            // .NET's CurrencyManager follows the current row, Mono's position stayed at its index (the next value went into
            // the row then there)
            if (e.ListChangedType == ListChangedType.ItemMoved && e.OldIndex == Bindingsrc.Position)
                Bindingsrc.Position = e.NewIndex;
            if (e.ListChangedType == ListChangedType.ItemChanged && e.PropertyDescriptor != null && e.NewIndex == Bindingsrc.Position)
                foreach (Binding b in Bindingsrc.CurrencyManager.Bindings)
                    if (b.Control is ListControl && b.BindingMemberInfo.BindingField == e.PropertyDescriptor.Name)
                        b.ReadValue();
        }
        #endregion

        #region buttons
        void MoveTo(AccessMode move)
        {
            // A navigator without its save button (a master's lines) moves within the record its master saves
            if (ShowSave && GuarantySave() == SaveResult.Canceled)
                return;
            if (GetX != null)
            {
                GetX((int)move);
                return;
            }
            BindingSource bs = Bindingsrc;
            if (bs == null)
                return;
            switch (move)
            {
                case AccessMode.First: bs.MoveFirst(); break;
                case AccessMode.Previous: bs.MovePrevious(); break;
                case AccessMode.Next: bs.MoveNext(); break;
                case AccessMode.Last: bs.MoveLast(); break;
            }
        }

        public void btnFirst_Click(object sender, EventArgs e) { MoveTo(AccessMode.First); }
        public void btnPrevious_Click(object sender, EventArgs e) { MoveTo(AccessMode.Previous); }
        public void btnNext_Click(object sender, EventArgs e) { MoveTo(AccessMode.Next); }
        public void btnLast_Click(object sender, EventArgs e) { MoveTo(AccessMode.Last); }

        /// <summary>Adds a row (BeforeInsert may cancel it) and starts editing it.</summary>
        public void btnInsert_Click(object sender, EventArgs e)
        {
            // a master's lines take a line only under a master row
            if (!canUser.CanInsert || Bindingsrc == null || Bindingsrc.DataSource is BindingSource master && master.Current == null)
                return;
            // The record being typed is saved first, as a move saves it; a save that starts the next record
            // (AutoInsertAfterSave) ends here
            if (ShowSave)
            {
                EndEdit();
                if ((btnInsertIsClickedNow || HasChanges()) && (GuarantySave() == SaveResult.Canceled || editable))
                    return;
            }
            CancelEventArgs ce = new CancelEventArgs();
            BeforeInsert?.Invoke(this, ce);
            if (ce.Cancel)
                return;
            // The edit in hand (a line being typed) ends before editing starts: what a shown record's controls hold is
            // no change of it (a pick in a list control its form leaves enabled in view mode)
            EndEdit();
            Editable = true;
            if (!editable)
                return;
            // A detail line is added under its master row, which must be in its table first.
            (Bindingsrc.DataSource as BindingSource)?.EndEdit();
            btnInsertIsClickedNow = true;
            // The new row becomes the current one, as on .NET (Mono's AddNew leaves the position where it was: a
            // master's controls and lines stayed on the record shown, and a save wrote into it). In a single-table
            // form it is also added to its table at once (Mono loses what the controls put into a row still being
            // added). A detail line keeps the plain AddNew, and a master's row is not ended here: ending it, or
            // moving a line, resets the detail grids and crashes Mono.
            shifting = true;
            object added = Bindingsrc.AddNew();
            if (!(Bindingsrc.DataSource is BindingSource))
                Bindingsrc.Position = Bindingsrc.IndexOf(added);
            if (nvgtrDetails == null && !(Bindingsrc.DataSource is BindingSource))
            {
                Bindingsrc.EndEdit();
                // committed, Mono's DataView announces it added again at its place, and Mono's position moves on past it
                Bindingsrc.Position = Bindingsrc.IndexOf(added);
                // Mono's grid keeps its own current row (none in an empty grid): the new row is made
                // current in it too.
                if (GridView != null && Bindingsrc.Position < GridView.Rows.Count && GridView.CurrentCell?.RowIndex != Bindingsrc.Position)
                    GridView.CurrentCell = GridView.Rows[Bindingsrc.Position].Cells.Cast<DataGridViewCell>().FirstOrDefault(c => c.Visible);
            }
            shifting = false;
            SetPositionLable();
            SetEnablityButtons();
            AfterInsert?.Invoke(this, EventArgs.Empty);
            if (GridView != null && GridView.Visible && !NotWorkInGrid)
                GridView.Focus();
            inserted = (added as DataRowView)?.Row;
            insertedValues = inserted != null ? Shown(inserted) : null;
        }

        /// <summary>Starts editing; a second click ends it, saving the changes first.</summary>
        public void btnEdit_Click(object sender, EventArgs e)
        {
            if (!editable)
            {
                if (canUser.CanUpdate)
                    Editable = true;
            }
            else if (GuarantySave() != SaveResult.Canceled)
                Editable = false;
        }

        public void btnSave_Click(object sender, EventArgs e)
        {
            btnSaveClicked = true;
            try
            {
                Save();
            }
            finally
            {
                btnSaveClicked = false;
            }
        }

        /// <summary>
        /// Saves: BeforeSave may cancel; then the form's OnSave handler, or the form's
        /// UpdateAction (which by default updates the data organs). Then AfterSave, and editing ends.
        /// </summary>
        public SaveResult Save()
        {
            saving = true;
            try
            {
                return SaveOnce();
            }
            finally
            {
                saving = false;
            }
        }

        SaveResult SaveOnce()
        {
            EndEdit();
            CancelEventArgs ce = new CancelEventArgs();
            BeforeSave?.Invoke(this, ce);
            if (ce.Cancel)
                return SaveStatus = SaveResult.Canceled;
            if (!HasChanges() && OnSave == null && !btnInsertIsClickedNow)
            {
                SaveStatus = SaveResult.NonChange;
                Editable = false;
                return SaveStatus;
            }
            if (!Persist(ce))
                return SaveStatus;
            SaveStatus = SaveResult.SavedSuccesfully;
            btnInsertIsClickedNow = false;
            AfterSave?.Invoke(this, EventArgs.Empty);
            Editable = false;
            // Paging on the server: the saved record is read back, with its position and the new count.
            if (GetX != null && this["x_"] != DBNull.Value)
            {
                Curx_ = Convert.ToInt32(this["x_"]);
                GetX((int)AccessMode.Current);
            }
            SetPositionLable();
            SetEnablityButtons();
            frmBase form = FindForm() as frmBase;
            if (form != null && form.AutoInsertAfterSave)
                btnInsert_Click(this, EventArgs.Empty);
            return SaveStatus;
        }

        bool Persist(CancelEventArgs ce)
        {
            try
            {
                if (OnSave != null)
                {
                    OnSave(this, ce);
                    if (ce.Cancel)
                    {
                        SaveStatus = SaveResult.Canceled;
                        return false;
                    }
                }
                else
                {
                    frmBase form = FindForm() as frmBase;
                    CommandKind kind = btnInsertIsClickedNow ? CommandKind.New : saving ? CommandKind.Edit : CommandKind.Save;
                    if (!(form != null ? form.UpdateAction(kind) : UpdateOrgans()))
                    {
                        SaveStatus = SaveResult.Canceled;
                        return false;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MsgLib.Alarm("ذخيره انجام نشد.\n" + ex.Message);
                SaveStatus = SaveResult.Error;
                return false;
            }
        }

        /// <summary>Saves every data organ (Organ.IsDataTable) through its adapter, but a row only put back with its own
        /// values (PutBack).</summary>
        public bool UpdateOrgans()
        {
            foreach (Datum.Organ o in pdats.Where(x => x.IsDataTable))
            {
                foreach (DataRow r in o.Table.Rows.Cast<DataRow>().Where(PutBack).ToList())
                    r.AcceptChanges();
                o.Update();
            }
            return true;
        }

        /// <summary>
        /// Before an action that would lose pending changes: saves them (asking first when ask).
        /// NonChange when there was nothing to save or the user chose not to save; a new record the
        /// user has not touched is dropped without asking.
        /// </summary>
        public SaveResult GuarantySave(bool ask = true)
        {
            EndEdit();
            if (!editable && !HasChanges())
                return SaveResult.NonChange;
            bool untouched = Untouched();
            if (untouched || ask && AskBeforeSave && HasChanges())
            {
                if (untouched || MsgLib.Question("تغييرات ذخيره شود؟") != DialogResult.Yes)
                {
                    // The rows' open cell edit goes with them, as a delete drops it (Mono's grid kept the editor drawn under the
                    // rows, and a click on a row then ended the program)
                    if (GridView != null && GridView.IsCurrentCellInEditMode)
                        CancelCellEdit();
                    shifting = true;
                    if (ds != null) ds.RejectChanges(); else Table()?.RejectChanges();
                    // the controls show the row put back, as .NET's CurrencyManager pushes it (Mono's keep the values rejected);
                    // not a binding that updates its control never (a code cell's editor Mono has disposed keeps its bindings)
                    if (Bindingsrc?.Position >= 0)
                        foreach (Binding b in Bindingsrc.CurrencyManager.Bindings)
                            if (b.ControlUpdateMode != ControlUpdateMode.Never) b.ReadValue();
                    shifting = false;
                    btnInsertIsClickedNow = false;
                    Editable = false;
                    return SaveResult.NonChange;
                }
            }
            return Save();
        }

        /// <summary>Deletes the current row after asking, and saves the delete.</summary>
        public void btnDelete_Click(object sender, EventArgs e)
        {
            if (!canUser.CanDelete || Bindingsrc == null || Bindingsrc.Current == null)
                return;
            if (MsgLib.Question("ركورد جاري حذف شود؟") != DialogResult.Yes)
                return;
            // The row's open cell edit goes with it (Mono's grid kept the editor and wrote it into the row that moved up)
            if (GridView != null && GridView.IsCurrentCellInEditMode)
                CancelCellEdit();
            Bindingsrc.RemoveCurrent();
            AfterDelete?.Invoke(this, EventArgs.Empty);
            // A navigator without its save button (a master's lines) leaves the save to the master
            if (OnSave == null && ShowSave && Persist(new CancelEventArgs()))
            {
                SaveStatus = SaveResult.SavedSuccesfully;
                Editable = false;
                // Paging on the server: the record now at the deleted one's place is read (none if it was the only one)
                GetX?.Invoke((int)AccessMode.Current);
                // With no record left the controls show none, as .NET's bindings empty them (Mono's keep the deleted values)
                if (Bindingsrc.Count == 0)
                    foreach (Binding b in Bindingsrc.CurrencyManager.Bindings)
                    {
                        System.Reflection.PropertyInfo p = b.Control.GetType().GetProperty(b.PropertyName);
                        try { p?.SetValue(b.Control, p.PropertyType == typeof(object) ? b.DataSourceNullValue : null); }
                        catch (System.Reflection.TargetInvocationException) { } // no empty value (a number box): it stays, as on .NET
                    }
            }
            SetPositionLable();
            SetEnablityButtons();
        }

        /// <summary>Reloads the data (the current record in paging mode, every organ otherwise).</summary>
        public void btnRefresh_Click(object sender, EventArgs e)
        {
            if (GuarantySave() == SaveResult.Canceled)
                return;
            if (GetX != null)
                GetX((int)AccessMode.Current);
            else
                RefreshTable(pdats.Select(x => x.TableName).ToArray());
            AfterRefresh?.Invoke(this, EventArgs.Empty);
        }

        /// <summary>
        /// Prints through the form: it picks the report, the form's OnViewReport handlers give it
        /// data and parameters (and may cancel), then the report is shown.
        /// </summary>
        public void btnPrint_Click(object sender, EventArgs e)
        {
            if (!canUser.CanPrint)
                return;
            EndEdit();
            frmBase form = FindForm() as frmBase;
            form?.PrintReport(this, ce => OnViewReport?.Invoke(this, ce));
        }

        /// <summary>Writes the export grid (or the navigator's grid) to a spreadsheet file the user names.</summary>
        void Export()
        {
            DataGridView grid = ExportGridView ?? GridView;
            if (grid == null)
                return;
            string path = ExportFilePath;
            if (string.IsNullOrEmpty(path))
            {
                using (SaveFileDialog d = new SaveFileDialog { Filter = "Excel File (*.xlsx)|*.xlsx" })
                {
                    if (d.ShowDialog() != DialogResult.OK)
                        return;
                    path = d.FileName;
                }
            }
            Excel.Export(grid, path);
        }

        /// <summary>Fills the navigator's grid from a spreadsheet file (BeforeImport may cancel).</summary>
        void Import()
        {
            CancelEventArgs ce = new CancelEventArgs();
            BeforeImport?.Invoke(this, ce);
            if (ce.Cancel || GridView == null || Bindingsrc == null)
                return;
            using (OpenFileDialog d = new OpenFileDialog { Filter = "Excel File (*.xlsx)|*.xlsx" })
            {
                if (d.ShowDialog() != DialogResult.OK)
                    return;
                Editable = true;
                if (!editable)
                    return;
                DataTable read = Excel.Read(d.FileName);
                foreach (DataRow r in read.Rows)
                {
                    DataRowView drv = (DataRowView)Bindingsrc.AddNew();
                    foreach (DataGridViewColumn c in GridView.Columns)
                        if (!c.ReadOnly && c.DataPropertyName != "" && read.Columns.Contains(c.HeaderText) && r[c.HeaderText] != DBNull.Value)
                            drv[c.DataPropertyName] = r[c.HeaderText];
                    drv.EndEdit();
                }
            }
        }
        #endregion
    }
}
