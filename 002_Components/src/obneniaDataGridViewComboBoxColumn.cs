/*
 * Describes a lookup table for combo cells: where the rows come from (DataSource), which column is
 * shown (DisplayMember), which is stored (ValueMember), an F3 handler and a shortcut flag.
 * GetValue translates in either direction between stored value and shown text by filtering that
 * table, and its cells call it through the delegate CellTemplate hands them. Clone carries these
 * settings over to copies of the column.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Data;
using static Components.CMP;

namespace Components
{
  public class obneniaDataGridViewComboBoxColumn : obneniaDataGridViewColumn
  {

    [DefaultValue("")]
    [Category("obnenia")]
    [Browsable(true)]
    string displayMember;
    [Category("obnenia")]
    [DefaultValue("")]
    [Browsable(true)]
    string valueMember;
    [Browsable(true)]
    [Category("obnenia")]
    [DefaultValue(null)]
    object dataSource;

    EventHandler OnF3event;


    bool hasItemsShortCut = false;

    public obneniaDataGridViewComboBoxColumn()
    {
    }

    public override object Clone()
    {
      obneniaDataGridViewComboBoxColumn column = base.Clone() as obneniaDataGridViewComboBoxColumn;
      if (column != null)
      {
        // The copy gets the lookup source, both members, the F3 handler and the shortcut flag
        // through these assignments.
        column.displayMember = displayMember;
        column.valueMember = valueMember;
        column.dataSource = dataSource;
        column.OnF3event = OnF3event;
        column.hasItemsShortCut = hasItemsShortCut;
      }
      return column;
    }

    public string GetValue(string CellText, bool getx_)
    {
      if (CellText == "")
        return "";

      DataTable dataTable = null;
      BindingSource bindingSource = null;
      string dispMemberName = "";
      string valueMemberName = "";
      // For a DataSet the table name is the part of DisplayMember before the first '.'
      // ("Colors.Name" names the table Colors), so DisplayMember must contain a '.' there.
      if (DataSource is DataSet)
        dataTable = ((DataSet)DataSource).Tables[DisplayMember.Substring(0, DisplayMember.IndexOf("."))];
      else if (DataSource is BindingSource)
      {
        bindingSource = DataSource as BindingSource;
        if (bindingSource.Current == null)
          return "";
        // A BindingSource is searched through a table copied from the DataView of its current
        // item; with no current item the result is "".
        dataTable = (bindingSource.Current as DataRowView).DataView.ToTable();
      }
      else if (DataSource is DataTable)
        dataTable = (DataTable)DataSource;
      else
        return "";
      // Member names are the text after the first '.'; a name with no '.' is used whole, as
      // IndexOf returns -1.
      dispMemberName = DisplayMember.Substring(DisplayMember.IndexOf(".") + 1);
      valueMemberName = ValueMember.Substring(ValueMember.IndexOf(".") + 1);
      // getx_ true maps shown text to a value, false maps a value to shown text; single quotes are
      // doubled so the text can sit inside the filter's string literal.
      if (getx_)
      {
        DataRow[] row = dataTable.Select(dispMemberName + " = '" + (CellText ?? "").Replace("'", "''") + "'");
        if (row.Length > 0)
          return (row[0][valueMemberName] ?? "").ToString();
      }
      else
      {
        DataRow[] rows = null;
        if (dataTable.Columns[valueMemberName].DataType == typeof(string))
        {
          rows = dataTable.Select(valueMemberName + " = '" + (CellText ?? "").Replace("'", "''") + "'");
        }
        else if (dataTable.Columns[valueMemberName].DataType == typeof(int) ||
          dataTable.Columns[valueMemberName].DataType == typeof(long) ||
          dataTable.Columns[valueMemberName].DataType == typeof(short))
        {
          long number;
          if (long.TryParse(CellText, out number))
            rows = dataTable.Select(valueMemberName + " = " + number);
        }
        if (rows != null && rows.Length > 0)
          return (rows[0][dispMemberName] ?? "").ToString();
      }
      // When no row matches, the input text itself is returned.
      return CellText;
    }

    #region overrides
    public override int GetPreferredWidth(DataGridViewAutoSizeColumnMode autoSizeColumnMode, bool fixedHeight)
    {
      return base.GetPreferredWidth(autoSizeColumnMode, fixedHeight);
    }

    public override DataGridViewCell CellTemplate
    {
      get
      {
        // Each read builds a new cell bound to this column's GetValue.
        obneniaDataGridViewComboBoxCell toReturn = new obneniaDataGridViewComboBoxCell(new obneniaDataGridViewComboBoxCell.GetValuex_(GetValue));
        return toReturn;
      }
    }

    #endregion

    public string DisplayMember
    {
      get
      {
        return displayMember;
      }
      set
      {
        displayMember = value;
      }
    }
    public string ValueMember
    {
      get
      {
        return valueMember;
      }
      set
      {
        valueMember = value;
      }
    }
    public object DataSource
    {
      get
      {
        return dataSource;
      }
      set
      {
        dataSource = value;
      }
    }
    [DefaultValue(false)]
    public bool WithItemsShortCut
    {
      get
      {
        return hasItemsShortCut;
      }
      set
      {
        hasItemsShortCut = value;
      }
    }
    [DefaultValue(null)]
    public EventHandler OnF3
    {
      get
      {
        return OnF3event;
      }
      set
      {
        OnF3event = value;
      }
    }
  }
}
