using System;
using System.ComponentModel;
using System.Data;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// Data organs (a DataSet table with its adapter), parameter passing and the field checks
    /// (DVC) that the forms run before saving.
    /// </summary>
    public static partial class Datum
    {
        /// <summary>
        /// Checks the current row of bs against the DVCs registered for bs: a required field may
        /// not be empty, a unique field may not repeat in its table. On the first failure a
        /// message is shown and e.Cancel is set. A null list checks nothing.
        /// </summary>
        public static void SetDVC(DVCs dvcs, BindingSource bs, CancelEventArgs e)
        {
            if (dvcs == null || bs == null || e.Cancel)
                return;
            DataRowView drv = bs.Current as DataRowView;
            if (drv == null)
                return;
            foreach (DVC dvc in dvcs.Where(x => x.bs == bs))
            {
                object value = drv.Row[dvc.Column.ColumnName];
                bool empty = dvc.IsEmpty(value);
                if (empty && !dvc.AllowNull)
                {
                    MsgLib.Alarm("مقدار «" + dvc.Caption + "» وارد نشده است.");
                    e.Cancel = true;
                    return;
                }
                if (!empty && dvc.IsUnique)
                {
                    bool repeated = dvc.Column.Table.Rows.Cast<DataRow>().Any(r => r != drv.Row && r.RowState != DataRowState.Deleted
                        && r.RowState != DataRowState.Detached && r[dvc.Column].ToString().Trim() == value.ToString().Trim());
                    if (repeated)
                    {
                        MsgLib.Alarm("مقدار «" + dvc.Caption + "» تكراري است.");
                        e.Cancel = true;
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Index in bs of the first row that matches filter (e.g. "x_ = 12"), -1 when none.
        /// </summary>
        public static int ProSeek(BindingSource bs, string column, string filter)
        {
            DataRowView first = bs.Count > 0 ? bs[0] as DataRowView : null;
            if (first == null)
                return -1;
            DataRow[] found = first.Row.Table.Select(filter, column);
            for (int i = 0; i < bs.Count; i++)
                if (found.Contains((bs[i] as DataRowView)?.Row))
                    return i;
            return -1;
        }
    }
}
