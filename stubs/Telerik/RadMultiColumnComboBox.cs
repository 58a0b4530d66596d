// Stand-in for Telerik WinControls (not the real library): RadMultiColumnComboBox, a text box
// and a drop-down arrow that open a RadGridView (EditorControl) of the bound rows; a clicked row,
// or Up/Down in the box, becomes the selected item.
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using Telerik.WinControls.Data;

namespace Telerik.WinControls.UI
{
    public enum SizingMode { None, RightBottom, UpDown, UpDownAndRightBottom }

    public class RadMultiColumnComboBoxElement : LightVisualElement
    {
        internal RadMultiColumnComboBoxElement(RadGridView editor) { EditorControl = editor; }
        public RadGridView EditorControl { get; private set; }
        /// <summary>
        /// AutoCompleteMode and DropDownSizingMode are only stored; this stub neither completes
        /// typed text nor lets the drop-down be resized, as Telerik's element does.
        /// </summary>
        public AutoCompleteMode AutoCompleteMode { get; set; }
        public SizingMode DropDownSizingMode { get; set; }
    }

    /// <summary>
    /// Built from a WinForms TextBox and a ToolStripDropDown that hosts the grid, rather than
    /// Telerik's element-based editor.
    /// </summary>
    public class RadMultiColumnComboBox : RadControl
    {
        readonly TextBox textBox = new TextBox { BorderStyle = BorderStyle.None };
        readonly ToolStripDropDown dropDown = new ToolStripDropDown { AutoSize = false, Padding = Padding.Empty };
        RadDropDownStyle dropDownStyle = RadDropDownStyle.DropDown;
        int selectedIndex = -1;
        bool settingText;
        const int ArrowWidth = 18;

        public RadMultiColumnComboBox()
        {
            EditorControl = new RadGridView { ReadOnly = true, SelectionMode = DataGridViewSelectionMode.FullRowSelect, RowHeadersVisible = false, MultiSelect = false };
            EditorControl.MasterTemplate.AllowAddNewRow = false;
            EditorControl.BindingContext = new BindingContext();
            MultiColumnComboBoxElement = new RadMultiColumnComboBoxElement(EditorControl);
            RootElement.Children.Add(MultiColumnComboBoxElement);
            dropDown.Items.Add(new ToolStripControlHost(EditorControl) { AutoSize = false, Margin = Padding.Empty, Padding = Padding.Empty });
            EditorControl.CellClick += (s, e) => { if (e.RowIndex >= 0) Pick(e.RowIndex); };
            EditorControl.KeyDown += (s, e) => { if (e.KeyCode == Keys.Enter && EditorControl.CurrentRow != null) { Pick(EditorControl.CurrentRow.Index); e.Handled = true; } };
            Controls.Add(textBox);
            textBox.TextChanged += TextBox_TextChanged;
            textBox.KeyDown += TextBox_KeyDown;
            BackColor = SystemColors.Window;
        }

        public RadGridView EditorControl { get; private set; }
        public RadMultiColumnComboBoxElement MultiColumnComboBoxElement { get; private set; }
        public bool AutoFilter { get; set; }
        /// <summary>
        /// Only stored; the drop-down columns are not fitted to their content, unlike Telerik.
        /// </summary>
        public bool AutoSizeDropDownToBestFit { get; set; }
        public string DisplayMember { get; set; }
        public string ValueMember { get; set; }
        public event EventHandler SelectedIndexChanged;

        protected override Size DefaultSize { get { return new Size(160, 22); } }

        public object DataSource
        {
            get { return EditorControl.DataSource; }
            set { EditorControl.DataSource = value; SelectedIndex = -1; }
        }

        public RadDropDownStyle DropDownStyle
        {
            get { return dropDownStyle; }
            set { dropDownStyle = value; textBox.ReadOnly = value == RadDropDownStyle.DropDownList; textBox.BackColor = SystemColors.Window; }
        }

        public override string Text { get { return textBox.Text; } set { settingText = true; textBox.Text = value; settingText = false; } }

        public int SelectedIndex
        {
            get { return selectedIndex; }
            set
            {
                if (value >= EditorControl.RowCount) value = EditorControl.RowCount - 1;
                if (value == selectedIndex) return;
                selectedIndex = value;
                Text = value < 0 ? "" : Field(value, DisplayMember);
                if (value >= 0) EditorControl.Rows[value].Cells[0].IsSelected = EditorControl.ColumnCount > 0;
                OnSelectedIndexChanged(EventArgs.Empty);
            }
        }

        public object SelectedItem { get { return selectedIndex < 0 ? null : EditorControl.Rows[selectedIndex].DataBoundItem; } }

        public object SelectedValue
        {
            get { return selectedIndex < 0 ? null : FieldValue(selectedIndex, ValueMember); }
            set
            {
                for (int i = 0; i < EditorControl.RowCount; i++)
                    if (Equals(FieldValue(i, ValueMember), value) || value != null && Convert.ToString(FieldValue(i, ValueMember)) == value.ToString()) { SelectedIndex = i; return; }
                SelectedIndex = -1;
            }
        }

        object FieldValue(int row, string member)
        {
            object item = EditorControl.Rows[row].DataBoundItem;
            if (item == null) return null;
            if (string.IsNullOrEmpty(member)) return item;
            PropertyDescriptor p = TypeDescriptor.GetProperties(item).Find(member, true);
            return p == null ? null : p.GetValue(item);
        }

        string Field(int row, string member) { return Convert.ToString(FieldValue(row, member)); }

        protected virtual void OnSelectedIndexChanged(EventArgs e) { SelectedIndexChanged?.Invoke(this, e); }

        void Pick(int row)
        {
            dropDown.Close();
            SelectedIndex = row;
            textBox.Focus();
        }

        /// <summary>Opens the list of rows under the box.</summary>
        public void ShowDropDown()
        {
            int rows = Math.Min(Math.Max(EditorControl.RowCount, 1), 8);
            Size size = new Size(Math.Max(Width, 150), rows * EditorControl.RowTemplate.Height + (EditorControl.ColumnHeadersVisible ? EditorControl.ColumnHeadersHeight : 0) + 4);
            EditorControl.Size = size;
            dropDown.Items[0].Size = size;
            dropDown.Size = size;
            dropDown.Show(this, new Point(0, Height));
            EditorControl.Focus();
        }

        void TextBox_TextChanged(object sender, EventArgs e)
        {
            OnTextChanged(e);
            if (settingText || !AutoFilter || dropDownStyle == RadDropDownStyle.DropDownList) return;
            foreach (FilterDescriptor f in EditorControl.FilterDescriptors.Where(x => x.PropertyName == DisplayMember))
                f.Value = textBox.Text;
            selectedIndex = -1;
            if (!dropDown.Visible) ShowDropDown();
            textBox.Focus();
        }

        void TextBox_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.F4 || e.KeyCode == Keys.Down && e.Alt) { ShowDropDown(); e.Handled = true; }
            else if (e.KeyCode == Keys.Down) { if (SelectedIndex < EditorControl.RowCount - 1) SelectedIndex++; e.Handled = true; }
            else if (e.KeyCode == Keys.Up) { if (SelectedIndex > 0) SelectedIndex--; e.Handled = true; }
            OnKeyDown(e);
        }

        protected override void OnGotFocus(EventArgs e) { base.OnGotFocus(e); textBox.Focus(); }

        protected override void OnLayout(LayoutEventArgs levent)
        {
            base.OnLayout(levent);
            textBox.Bounds = new Rectangle(3, Math.Max(0, (Height - textBox.PreferredHeight) / 2), Math.Max(0, Width - ArrowWidth - 6), textBox.PreferredHeight);
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            ControlPaint.DrawBorder(e.Graphics, ClientRectangle, SystemColors.ControlDark, ButtonBorderStyle.Solid);
            Rectangle arrow = new Rectangle(Width - ArrowWidth - 1, 1, ArrowWidth, Height - 2);
            ControlPaint.DrawComboButton(e.Graphics, arrow, Enabled ? ButtonState.Normal : ButtonState.Inactive);
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            base.OnMouseDown(e);
            if (e.X >= Width - ArrowWidth - 2 || dropDownStyle == RadDropDownStyle.DropDownList) ShowDropDown();
        }

        protected override void OnFontChanged(EventArgs e) { base.OnFontChanged(e); textBox.Font = Font; }
    }
}
