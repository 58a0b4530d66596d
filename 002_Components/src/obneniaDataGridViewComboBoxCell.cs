/*
 * A text-box cell that stores a key value but shows its display text. GetFormattedValue passes the
 * stored value through Getx_, by default the owning obneniaDataGridViewComboBoxColumn's GetValue
 * mapping value to text, and keeps the raw value in ValueCell. When an edit starts, the combo
 * editing control is loaded from the column's DataSource, DisplayMember, ValueMember, F3 handler
 * and shortcut flag, and starts from the shown text or that raw value. SetValue stores values only
 * while the combo editor is the grid's editing control.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using sword;
using Telerik.WinControls.UI;
using static Components.CMP;

namespace Components
{
  public class obneniaDataGridViewComboBoxCell : DataGridViewTextBoxCell
  {
    public delegate string GetValuex_(string cellText, bool getx_);
    object valueCell;
    GetValuex_ getx_ = null;
    public GetValuex_ Getx_
    {
      get
      {
        return getx_;
      }
      set { getx_ = value; }
    }
    public obneniaDataGridViewComboBoxCell(GetValuex_ Getx_)
      : base()
    {
      this.Getx_ = Getx_;
    }

    public obneniaDataGridViewComboBoxCell()
    {

    }

    public override void InitializeEditingControl(int rowIndex, object initialFormattedValue, DataGridViewCellStyle dataGridViewCellStyle)
    {
      // Only the combo editing control is set up; with any other editor in the grid the call does
      // nothing.
      if (!(this.DataGridView.EditingControl is obneniaDataGridViewComboBoxEditingControl))
        return;
          try
          {
              DataGridView.CurrentCell.Style.ApplyStyle(dataGridViewCellStyle);
          }
          catch { }
        // A read-only column keeps the style just applied but gets no items or value.
        if (OwningColumn.ReadOnly) return;
        
        if (!MonoRuntime.IsMono) base.InitializeEditingControl(rowIndex, initialFormattedValue, dataGridViewCellStyle); else MonoRuntime.InitializeEditingControl(DataGridView, initialFormattedValue);

        obneniaDataGridViewComboBoxEditingControl obneniaDataGridViewComboBoxEditingControl = DataGridView.EditingControl as obneniaDataGridViewComboBoxEditingControl;
        // The F3 handler is attached each time editing starts, replacing any earlier attachment.
        if ((DataGridView.Columns[ColumnIndex] as obneniaDataGridViewComboBoxColumn).OnF3 != null)
        {
          obneniaDataGridViewComboBoxEditingControl.OnF3 -= (DataGridView.Columns[ColumnIndex] as obneniaDataGridViewComboBoxColumn).OnF3;
          obneniaDataGridViewComboBoxEditingControl.OnF3 += (DataGridView.Columns[ColumnIndex] as obneniaDataGridViewComboBoxColumn).OnF3;
        }
        if (obneniaDataGridViewComboBoxEditingControl == null)
          return;

        // Items are reloaded from the owning column at each edit start, so a change to the
        // column's lookup shows at the next edit.
        obneniaDataGridViewComboBoxEditingControl.DataSource = (OwningColumn as obneniaDataGridViewComboBoxColumn).DataSource;
        obneniaDataGridViewComboBoxEditingControl.DisplayMember = (OwningColumn as obneniaDataGridViewComboBoxColumn).DisplayMember;
        if (obneniaDataGridViewComboBoxEditingControl.ValueMember != (OwningColumn as obneniaDataGridViewComboBoxColumn).ValueMember)
          obneniaDataGridViewComboBoxEditingControl.ValueMember = (OwningColumn as obneniaDataGridViewComboBoxColumn).ValueMember;



        string formattedValueStr = (initialFormattedValue ?? "").ToString();
        // On an existing row the editor starts from the shown text when there is one, else selects
        // the raw value last read in GetFormattedValue; on the new row neither is set.
        if (!(this.DataGridView.CurrentRow.IsNewRow))
          if (formattedValueStr != "")
            obneniaDataGridViewComboBoxEditingControl.Text = formattedValueStr;
          else if (valueCell != null)
            obneniaDataGridViewComboBoxEditingControl.SelectedValue = valueCell;
        obneniaDataGridViewComboBoxEditingControl.WithItemsShortCut = (DataGridView.Columns[ColumnIndex] as obneniaDataGridViewComboBoxColumn).WithItemsShortCut;
    }

    public override void DetachEditingControl()
    {
      base.DetachEditingControl();
    }
    public object ValueCell
    {
      get
      {
        return valueCell;
      }
      set
      {
        valueCell = value;
      }
    }

    protected override bool SetValue(int rowIndex, object value)
    {
      // While the cell sits in a grid, a value is stored only when the combo editor is the grid's
      // editing control; otherwise, and for a negative row index, false is returned and nothing is
      // stored.
      if (DataGridView != null)
        if (!(this.DataGridView.EditingControl is obneniaDataGridViewComboBoxEditingControl))
          return false;
      if (rowIndex < 0)
        return false;


      object set = value;
      return base.SetValue(rowIndex, set);
    }

    public override Type ValueType
    {
      get
      {
        return base.ValueType;
      }
    }
    public override Type EditType
    {
      get
      {
        return typeof(obneniaDataGridViewComboBoxEditingControl);
      }
    }

    protected override void OnLeave(int rowIndex, bool throughMouseClick)
    {

      base.OnLeave(rowIndex, throughMouseClick);
    }

    protected override object GetFormattedValue(object value, int rowIndex, ref DataGridViewCellStyle cellStyle, TypeConverter valueTypeConverter, TypeConverter formattedValueTypeConverter, DataGridViewDataErrorContexts context)
    {
      if (rowIndex < 0)
        value = null;
      if (!GetType().IsAssignableFrom(typeof(obneniaDataGridViewComboBoxCell)))
      {
        value = base.GetValue(rowIndex);
      }
      // A cell made with the parameterless constructor gets the owning column's GetValue here on
      // first formatting.
      if (Getx_ == null)
        Getx_ = new GetValuex_((OwningColumn as obneniaDataGridViewComboBoxColumn).GetValue);
      object valueTemp = base.GetValue(rowIndex);
      ValueCell = valueTemp;
      // The value-to-text lookup (getx_ false) turns a stored 5 whose row shows "Red" into "Red";
      // a value with no matching row is shown as itself.
      value = Getx_((ValueCell ?? "").ToString(), false);
      return base.GetFormattedValue(value, rowIndex, ref cellStyle, valueTypeConverter, formattedValueTypeConverter, context);
    }
  }
}
