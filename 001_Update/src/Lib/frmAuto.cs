/*
 * Shows an editable grid for one FormParam: Build makes the columns from fp.Columns, FillAction
 * loads the table from a stored procedure, and UpdateAction writes each changed row back with its
 * own insert, update or delete. The navigator shares the grid's BindingSource and calls
 * CheckRequired before saving. Build must run before the other two, because they read fp.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Linq;
using System.Windows.Forms;

namespace Lib
{
    /// <summary>
    /// The grid form of an AutoForm: lists the rows of fp.ProcedureName, edits them through its
    /// navigator and saves them to fp.TableName by fp.KeyField. With CanSelectRecord, Enter or a
    /// double click on a row (not editing) returns it in SelectedRow.
    /// </summary>
    public class frmAuto : frmBase
    {
        public Components.obneniaDataGridView dataGridView1;
        readonly BindingSource bs = new BindingSource();
        FormParam fp;

        public bool CanSelectRecord { get; set; }
        public DataRow SelectedRow { get; private set; }

        public frmAuto()
        {
            RightToLeft = RightToLeft.Yes;
            Size = new System.Drawing.Size(700, 500);
            StartPosition = FormStartPosition.CenterParent;
            dataGridView1 = new Components.obneniaDataGridView { Dock = DockStyle.Fill, AutoGenerateColumns = false, ReadOnly = true };
            // The navigator and the grid share one BindingSource, so navigator moves and edits act
            // on the grid's current row.
            Navigator = new obneniaNavigator { Dock = DockStyle.Bottom, Bindingsrc = bs, GridView = dataGridView1 };
            dataGridView1.DataSource = bs;
            // A double click on the header row (RowIndex -1) is ignored.
            dataGridView1.CellDoubleClick += (s, e) => { if (e.RowIndex >= 0) Select(); };
            dataGridView1.RowPostPaint += (s, e) =>
            {
                // "_row" is the row-number column that Build makes for a GUIColumn without a
                // Field; the number shown is the row index plus one.
                DataGridViewColumn number = dataGridView1.Columns["_row"];
                // a cell's Value set paints its row again (under Mono even the value it holds): set only a new number
                if (number != null && e.RowIndex < dataGridView1.Rows.Count && !dataGridView1.Rows[e.RowIndex].IsNewRow && !Equals(dataGridView1.Rows[e.RowIndex].Cells[number.Index].Value, e.RowIndex + 1))
                    dataGridView1.Rows[e.RowIndex].Cells[number.Index].Value = e.RowIndex + 1;
            };
            Controls.Add(dataGridView1);
            Controls.Add(Navigator);
        }

        internal void Build(FormParam fp)
        {
            this.fp = fp;
            Text = fp.Title;
            Name = fp.FormName;
            bs.DataSource = fp.Table;
            Navigator.ds = fp.Table.DataSet;
            foreach (GUIColumn c in fp.Columns)
            {
                // No Field gives a read-only row-number column, Bit gives a check box, and any
                // other type gives a text box limited to MaxLength, or 32767 when none is set.
                DataGridViewColumn col = string.IsNullOrEmpty(c.Field) ? new DataGridViewTextBoxColumn { Name = "_row", ReadOnly = true }
                    : c.Type == SqlDbType.Bit ? (DataGridViewColumn)new DataGridViewCheckBoxColumn() : new DataGridViewTextBoxColumn { MaxInputLength = c.MaxLength > 0 ? c.MaxLength : 32767 };
                col.DataPropertyName = c.Field ?? "";
                if (!string.IsNullOrEmpty(c.Field))
                    col.Name = c.Field;
                // A column is computed (read-only and gray) when marked ReadOnly or when it has no
                // Field. Width falls back to W050.
                GUI.SetCustomizeColumn(col, c.ReadOnly || string.IsNullOrEmpty(c.Field), c.Caption, c.Width > 0 ? c.Width : GUI.W050);
                col.Visible = c.Visible;
                dataGridView1.Columns.Add(col);
            }
            Navigator.CanUser = new Permission.CanUser(true, !fp.ReadOnly, !fp.ReadOnly, !fp.ReadOnly, true);
            // The required-value check runs on every save through the navigator.
            Navigator.BeforeSave += CheckRequired;
        }

        public override bool FillAction()
        {
            // Before Build there is no table to fill, so it reports false.
            if (fp == null)
                return false;
            fp.Table.Clear();
            using (SqlDataAdapter da = new SqlDataAdapter("dbo." + fp.ProcedureName, Datum.Organ.ConnectionStr))
            {
                da.SelectCommand.CommandType = CommandType.StoredProcedure;
                da.Fill(fp.Table);
            }
            // Accepting the loaded rows marks them Unchanged, so UpdateAction does not write them
            // back.
            fp.Table.AcceptChanges();
            return true;
        }

        void CheckRequired(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // A save that an earlier handler has already cancelled is not checked again.
            if (e.Cancel)
                return;
            // The first empty required value (DBNull or blank after trimming) shows one alarm and
            // cancels the save. Rows that were deleted or left unchanged are not checked.
            foreach (DataRow r in fp.Table.Rows.Cast<DataRow>().Where(x => x.RowState == DataRowState.Added || x.RowState == DataRowState.Modified))
                foreach (GUIColumn c in fp.Columns.Where(x => !string.IsNullOrEmpty(x.Field) && !x.AllowNull))
                    if (r[c.Field] == DBNull.Value || r[c.Field].ToString().Trim() == "")
                    {
                        MsgLib.Alarm("مقدار «" + c.Caption + "» وارد نشده است.");
                        e.Cancel = true;
                        return;
                    }
        }

        /// <summary>Saves the added, changed and deleted rows to fp.TableName.</summary>
        public override bool UpdateAction(obneniaNavigator.CommandKind kind)
        {
            // Every column with a Field is written, read-only ones included.
            string[] fields = fp.Columns.Where(x => !string.IsNullOrEmpty(x.Field)).Select(x => x.Field).ToArray();
            string key = fp.KeyField, table = "dbo." + fp.TableName;
            using (SqlConnection cn = new SqlConnection(Datum.Organ.ConnectionStr))
            {
                cn.Open();
                // ToArray takes a snapshot of the changed rows before any statement runs.
                foreach (DataRow r in fp.Table.Rows.Cast<DataRow>().Where(x => x.RowState != DataRowState.Unchanged).ToArray())
                {
                    SqlCommand cmd = new SqlCommand { Connection = cn };
                    if (r.RowState == DataRowState.Added)
                        cmd.CommandText = "insert into " + table + " (" + string.Join(", ", fields) + ") values (" + string.Join(", ", fields.Select(f => "@" + f)) + ")";
                    else if (r.RowState == DataRowState.Modified)
                        cmd.CommandText = "update " + table + " set " + string.Join(", ", fields.Select(f => f + " = @" + f)) + " where " + key + " = @_key";
                    else
                        cmd.CommandText = "delete from " + table + " where " + key + " = @_key";
                    // A deleted row has no current values, so only its key is bound.
                    if (r.RowState != DataRowState.Deleted)
                        foreach (string f in fields)
                            cmd.Parameters.AddWithValue("@" + f, r[f]);
                    if (r.RowState != DataRowState.Added)
                        cmd.Parameters.AddWithValue("@_key", r[key, DataRowVersion.Original]);
                    // Each row is sent on its own. An exception stops the loop before
                    // AcceptChanges, so the rows keep their changed state in the table.
                    cmd.ExecuteNonQuery();
                }
            }
            fp.Table.AcceptChanges();
            return true;
        }

        new void Select()
        {
            // Picking needs CanSelectRecord, no edit in progress, and a current DataRowView.
            if (!CanSelectRecord || Navigator.Editable || !(bs.Current is DataRowView))
                return;
            SelectedRow = ((DataRowView)bs.Current).Row;
            DialogResult = DialogResult.OK;
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            // Enter picks only while the grid has focus and no edit is under way; otherwise it
            // keeps its usual meaning.
            if (keyData == Keys.Enter && CanSelectRecord && !Navigator.Editable && dataGridView1.Focused)
            {
                Select();
                return true;
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
    }
}
