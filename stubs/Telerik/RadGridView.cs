// Stand-in for Telerik WinControls (not the real library): RadGridView on a plain WinForms
// DataGridView, which shows, edits and navigates the rows; the Telerik-shaped members (columns,
// rows, cells, current cell, template, filter descriptors) are views over the DataGridView's own.
using System;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public enum GridViewAutoSizeColumnsMode { None, Fill }

    public class GridViewColumn
    {
        internal readonly DataGridViewColumn Column = new DataGridViewTextBoxColumn();
        ContentAlignment textAlignment = ContentAlignment.MiddleLeft;

        public GridViewColumn() { Column.Tag = this; }
        public int Index { get { return Column.DataGridView == null ? -1 : Column.Index; } }
        public string Name { get { return Column.Name; } set { Column.Name = value; } }
        public string FieldName { get { return Column.DataPropertyName; } set { Column.DataPropertyName = value; if (string.IsNullOrEmpty(Name)) Name = value; } }
        public string HeaderText { get { return Column.HeaderText; } set { Column.HeaderText = value; } }
        public int Width { get { return Column.Width; } set { Column.Width = value; } }
        public bool IsVisible { get { return Column.Visible; } set { Column.Visible = value; } }
        public virtual bool ReadOnly { get { return Column.ReadOnly; } set { Column.ReadOnly = value; } }

        public ContentAlignment TextAlignment
        {
            get { return textAlignment; }
            set
            {
                textAlignment = value;
                Column.DefaultCellStyle.Alignment = (DataGridViewContentAlignment)(int)value;
            }
        }
    }

    public class GridViewDataColumn : GridViewColumn
    {
        public GridViewDataColumn() { }
        public GridViewDataColumn(string fieldName) { FieldName = fieldName; HeaderText = fieldName; }
    }

    public class GridViewColumnCollection : Collection<GridViewDataColumn>
    {
        readonly RadGridView grid;
        internal GridViewColumnCollection(RadGridView grid) { this.grid = grid; }
        protected override void InsertItem(int index, GridViewDataColumn item)
        {
            base.InsertItem(index, item);
            grid.BaseColumns.Insert(index, item.Column);
        }
        protected override void RemoveItem(int index)
        {
            grid.BaseColumns.Remove(this[index].Column);
            base.RemoveItem(index);
        }
        protected override void ClearItems() { grid.BaseColumns.Clear(); base.ClearItems(); }
    }

    public class GridViewCellInfo
    {
        readonly RadGridView grid;
        readonly int row, column;
        internal GridViewCellInfo(RadGridView grid, int row, int column) { this.grid = grid; this.row = row; this.column = column; }
        public object Value { get { return grid[column, row].Value; } set { grid[column, row].Value = value; } }

        /// <summary>True for the current cell; setting it true makes the cell current.</summary>
        public bool IsSelected
        {
            get { return grid.BaseCurrentCell != null && grid.BaseCurrentCell.RowIndex == row && grid.BaseCurrentCell.ColumnIndex == column; }
            set { if (value) grid.BaseCurrentCell = grid[column, row]; }
        }
    }

    public class GridViewCellInfoCollection
    {
        readonly RadGridView grid;
        readonly int row;
        internal GridViewCellInfoCollection(RadGridView grid, int row) { this.grid = grid; this.row = row; }
        public GridViewCellInfo this[int index] { get { return new GridViewCellInfo(grid, row, index); } }
        public int Count { get { return grid.ColumnCount; } }
    }

    public class GridViewRowInfo
    {
        readonly RadGridView grid;
        internal GridViewRowInfo(RadGridView grid, int index) { this.grid = grid; Index = index; }
        public int Index { get; private set; }
        public GridViewCellInfoCollection Cells { get { return new GridViewCellInfoCollection(grid, Index); } }
        public object DataBoundItem { get { return grid.BaseRows[Index].DataBoundItem; } }
        public bool IsSelected { get { return grid.BaseRows[Index].Selected; } set { grid.BaseRows[Index].Selected = value; } }
    }

    public class GridViewRowCollection
    {
        readonly RadGridView grid;
        internal GridViewRowCollection(RadGridView grid) { this.grid = grid; }
        public int Count { get { return grid.RowCount; } }
        public GridViewRowInfo this[int index]
        {
            get
            {
                if (index < 0 || index >= grid.RowCount) throw new ArgumentOutOfRangeException("index");
                return new GridViewRowInfo(grid, index);
            }
        }
    }

    /// <summary>The current cell; two instances of the same cell are equal.</summary>
    public class GridDataCellElement
    {
        readonly RadGridView grid;
        internal GridDataCellElement(RadGridView grid, int row, int column) { this.grid = grid; RowIndex = row; ColumnIndex = column; }
        public int RowIndex { get; private set; }
        public int ColumnIndex { get; private set; }
        public bool IsSelected
        {
            get { return grid.Rows[RowIndex].Cells[ColumnIndex].IsSelected; }
            set { grid.Rows[RowIndex].Cells[ColumnIndex].IsSelected = value; }
        }
        /// <summary>Leaves the cell's editor without committing its value.</summary>
        public void Detach() { if (grid.IsInEditMode) grid.CancelEdit(); }

        public override bool Equals(object obj)
        {
            GridDataCellElement o = obj as GridDataCellElement;
            return o != null && o.grid == grid && o.RowIndex == RowIndex && o.ColumnIndex == ColumnIndex;
        }
        public override int GetHashCode() { return RowIndex * 397 ^ ColumnIndex; }
        public static bool operator ==(GridDataCellElement a, GridDataCellElement b) { return ReferenceEquals(a, null) ? ReferenceEquals(b, null) : a.Equals(b); }
        public static bool operator !=(GridDataCellElement a, GridDataCellElement b) { return !(a == b); }
    }

    /// <summary>The editor of the cell in edit mode.</summary>
    public class BaseGridEditor
    {
        readonly RadGridView grid;
        internal BaseGridEditor(RadGridView grid) { this.grid = grid; }
        public void BeginEdit()
        {
            if (!grid.IsInEditMode) grid.BeginEdit(true);
            (grid.EditingControl as TextBoxBase)?.SelectAll();
        }
    }

    public class GridViewTemplate : ISupportInitialize
    {
        readonly RadGridView grid;
        internal GridViewTemplate(RadGridView grid) { this.grid = grid; AutoGenerateColumns = true; }
        public bool AllowAddNewRow { get { return grid.AllowUserToAddRows; } set { grid.AllowUserToAddRows = value; } }
        /// <summary>
        /// AllowCellContextMenu, AllowColumnChooser, EnableGrouping and ShowFilteringRow are only
        /// stored and nothing here reads them, so no cell context menu, column chooser, grouping or
        /// filter row appears, unlike Telerik; only AllowAddNewRow reaches the grid.
        /// </summary>
        public bool AllowCellContextMenu { get; set; }
        public bool AllowColumnChooser { get; set; }
        public bool AutoGenerateColumns { get; set; }
        public bool EnableGrouping { get; set; }
        public bool ShowFilteringRow { get; set; }
        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>
    /// Derives from the WinForms DataGridView, while Telerik's RadGridView derives from RadControl,
    /// so the DataGridView members stay reachable beside the Telerik-shaped ones that hide them
    /// with new.
    /// </summary>
    public class RadGridView : DataGridView
    {
        GridViewAutoSizeColumnsMode autoSizeColumnsMode;

        public RadGridView()
        {
            base.AutoGenerateColumns = false;
            RowHeadersWidth = 24;
            MasterTemplate = new GridViewTemplate(this);
            Columns = new GridViewColumnCollection(this);
            Rows = new GridViewRowCollection(this);
            FilterDescriptors = new FilterDescriptorCollection();
            FilterDescriptors.CollectionChanged += (s, e) => ApplyFilter();
        }

        internal DataGridViewColumnCollection BaseColumns { get { return base.Columns; } }
        internal DataGridViewRowCollection BaseRows { get { return base.Rows; } }
        internal DataGridViewCell BaseCurrentCell { get { return base.CurrentCell; } set { base.CurrentCell = value; } }

        public GridViewTemplate MasterTemplate { get; private set; }
        public new GridViewColumnCollection Columns { get; private set; }
        public new GridViewRowCollection Rows { get; private set; }
        public FilterDescriptorCollection FilterDescriptors { get; private set; }
        public bool ShowColumnHeaders { get { return ColumnHeadersVisible; } set { ColumnHeadersVisible = value; } }
        /// <summary>
        /// Only stored; no group panel is drawn, unlike Telerik.
        /// </summary>
        public bool ShowGroupPanel { get; set; }
        public bool IsInEditMode { get { return IsCurrentCellInEditMode; } }
        public BaseGridEditor ActiveEditor { get { return IsInEditMode ? new BaseGridEditor(this) : null; } }

        public new GridDataCellElement CurrentCell
        {
            // Each read builds a new object for the current position instead of giving the grid's
            // drawn cell element as Telerik does, which is why GridDataCellElement compares by
            // grid, row and column.
            get { DataGridViewCell c = base.CurrentCell; return c == null ? null : new GridDataCellElement(this, c.RowIndex, c.ColumnIndex); }
        }

        public new GridViewRowInfo CurrentRow
        {
            get { DataGridViewCell c = base.CurrentCell; return c == null ? null : new GridViewRowInfo(this, c.RowIndex); }
        }

        public new GridViewAutoSizeColumnsMode AutoSizeColumnsMode
        {
            get { return autoSizeColumnsMode; }
            set
            {
                autoSizeColumnsMode = value;
                base.AutoSizeColumnsMode = value == GridViewAutoSizeColumnsMode.Fill ? DataGridViewAutoSizeColumnsMode.Fill : DataGridViewAutoSizeColumnsMode.None;
            }
        }

        public void BeginEdit() { BeginEdit(true); }

        protected override void OnDataSourceChanged(EventArgs e)
        {
            if (MasterTemplate.AutoGenerateColumns && Columns.Count == 0 && DataSource != null)
            {
                object list = ListBindingHelper.GetList(DataSource, DataMember);
                ITypedList typed = list as ITypedList;
                foreach (PropertyDescriptor p in typed != null ? typed.GetItemProperties(null) : TypeDescriptor.GetProperties(ListBindingHelper.GetListItemType(list)))
                    Columns.Add(new GridViewDataColumn(p.Name));
            }
            base.OnDataSourceChanged(e);
            ApplyFilter();
        }

        /// <summary>Filters the bound list by the filter descriptors (all must match).</summary>
        internal void ApplyFilter()
        {
            // Filtering happens only when the bound list is an IBindingListView that supports
            // filtering, a DataView for example; for other sources the descriptors have no effect,
            // while Telerik filters its own view of any source. Descriptors with a null or empty
            // value are left out unless their operator is IsNull.
            IBindingListView view = DataSource == null ? null : ListBindingHelper.GetList(DataSource, DataMember) as IBindingListView;
            if (view == null || !view.SupportsFiltering) return;
            string filter = string.Join(" AND ", FilterDescriptors.Where(f => f.Value != null && f.Value.ToString() != "" || f.Operator == FilterOperator.IsNull)
                .Select(f => f.Expression).ToArray());
            if (view.Filter != filter) { if (filter == "") view.RemoveFilter(); else view.Filter = filter; }
        }
    }
}

namespace Telerik.WinControls.Data
{
    public enum FilterOperator { None, IsLike, IsNotLike, IsLessThan, IsLessThanOrEqualTo, IsEqualTo, IsNotEqualTo, IsGreaterThanOrEqualTo, IsGreaterThan, StartsWith, EndsWith, Contains, NotContains, IsNull, IsNotNull, IsContainedIn, IsNotContainedIn }

    public class FilterDescriptor : INotifyPropertyChanged
    {
        object value;
        public FilterDescriptor() { }
        public FilterDescriptor(string propertyName, FilterOperator filterOperator, object value)
        { PropertyName = propertyName; Operator = filterOperator; this.value = value; }
        public string PropertyName { get; set; }
        public FilterOperator Operator { get; set; }
        public object Value { get { return value; } set { this.value = value; PropertyChanged?.Invoke(this, new PropertyChangedEventArgs("Value")); } }
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>The DataView filter expression of the descriptor.</summary>
        public string Expression
        {
            get
            {
                string col = "Convert([" + PropertyName.Replace("]", "\\]") + "], 'System.String')";
                string v = (Value ?? "").ToString().Replace("'", "''").Replace("[", "[[]").Replace("*", "[*]").Replace("%", "[%]");
                // Operators without a case here, such as IsLessThan, IsGreaterThan, IsLike or
                // IsNotNull, fall to an equality test, and every value is compared as text through
                // Convert, unlike Telerik, which applies each operator as named.
                switch (Operator)
                {
                    case FilterOperator.Contains: return col + " LIKE '%" + v + "%'";
                    case FilterOperator.NotContains: return "NOT " + col + " LIKE '%" + v + "%'";
                    case FilterOperator.StartsWith: return col + " LIKE '" + v + "%'";
                    case FilterOperator.EndsWith: return col + " LIKE '%" + v + "'";
                    case FilterOperator.IsNotEqualTo: return col + " <> '" + v + "'";
                    case FilterOperator.IsNull: return "[" + PropertyName + "] IS NULL";
                    default: return col + " = '" + v + "'";
                }
            }
        }
    }

    public class FilterDescriptorCollection : ObservableCollection<FilterDescriptor>
    {
        protected override void InsertItem(int index, FilterDescriptor item)
        {
            item.PropertyChanged += (s, e) => OnCollectionChanged(new NotifyCollectionChangedEventArgs(NotifyCollectionChangedAction.Reset));
            base.InsertItem(index, item);
        }
    }
}
