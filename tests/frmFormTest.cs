using System;
using System.Data;
using System.Data.SqlClient;
using System.Windows.Forms;
using Lib;

namespace Tests
{
    /// <summary>A typed DataSet of one table, as the designers make them.</summary>
    public class dsFormTest : DataSet
    {
        public readonly tFormTestDataTable tFormTest = new tFormTestDataTable();

        public dsFormTest()
        {
            DataSetName = "dsFormTest";
            Tables.Add(tFormTest);
        }

        public class tFormTestDataTable : DataTable
        {
            public readonly DataColumn x_Column, xNameColumn, xAmountColumn;

            public tFormTestDataTable() : base("tFormTest")
            {
                x_Column = Columns.Add("x_", typeof(int));
                x_Column.AutoIncrement = true;
                x_Column.AutoIncrementSeed = x_Column.AutoIncrementStep = -1;
                xNameColumn = Columns.Add("xName", typeof(string));
                xAmountColumn = Columns.Add("xAmount", typeof(decimal));
                PrimaryKey = new[] { x_Column };
            }
        }
    }

    /// <summary>
    /// A data form made as the module forms are: frmBase, a typed table, an adapter with its four
    /// commands, a BindingSource, a grid and a navigator; the table registered as an organ.
    /// SaveBy picks the save path; Paging loads one record at a time through GetfxCommand.
    /// </summary>
    public class frmFormTest : frmBase
    {
        public enum SavePath { Organ, UpdateAction, OnSave }

        public readonly dsFormTest ds = new dsFormTest();
        public readonly BindingSource bs = new BindingSource();
        public readonly DataGridView grid = new DataGridView { Dock = DockStyle.Fill, AllowUserToAddRows = false };
        public readonly obneniaNavigator obneniaNavigator1 = new obneniaNavigator { Dock = DockStyle.Bottom };
        public readonly obneniaFilterView filterView1 = new obneniaFilterView { Dock = DockStyle.Top };
        public readonly SqlDataAdapter da = new SqlDataAdapter();
        readonly SavePath saveBy;

        public frmFormTest(SavePath saveBy, string where)
        {
            this.saveBy = saveBy;
            Name = "frmFormTest";
            bs.DataSource = ds;
            bs.DataMember = "tFormTest";
            grid.DataSource = bs;
            obneniaNavigator1.Bindingsrc = bs;
            obneniaNavigator1.ds = ds;
            obneniaNavigator1.GridView = grid;
            obneniaNavigator1.CanUser = new Lib.Permission.CanUser();
            filterView1.Navigator = obneniaNavigator1;
            Controls.Add(grid);
            Controls.Add(filterView1);
            Controls.Add(obneniaNavigator1);
            da.SelectCommand = new SqlCommand("select x_, xName, xAmount from tFormTest where " + where + " order by x_");
            da.InsertCommand = new SqlCommand("insert into tFormTest (xName, xAmount) values (@xName, @xAmount); select x_, xName, xAmount from tFormTest where x_ = SCOPE_IDENTITY()");
            da.InsertCommand.Parameters.Add("@xName", SqlDbType.NVarChar, 50, "xName");
            da.InsertCommand.Parameters.Add("@xAmount", SqlDbType.Decimal, 0, "xAmount");
            da.UpdateCommand = new SqlCommand("update tFormTest set xName = @xName, xAmount = @xAmount where x_ = @x_");
            da.UpdateCommand.Parameters.Add("@xName", SqlDbType.NVarChar, 50, "xName");
            da.UpdateCommand.Parameters.Add("@xAmount", SqlDbType.Decimal, 0, "xAmount");
            da.UpdateCommand.Parameters.Add("@x_", SqlDbType.Int, 0, "x_");
            da.DeleteCommand = new SqlCommand("delete from tFormTest where x_ = @x_");
            da.DeleteCommand.Parameters.Add("@x_", SqlDbType.Int, 0, "x_");
            SqlConnection cn = new SqlConnection(Datum.Organ.GetConnectionStr());
            da.SelectCommand.Connection = da.InsertCommand.Connection = da.UpdateCommand.Connection = da.DeleteCommand.Connection = cn;

            Navigator = obneniaNavigator1;
            pdats.AddRange(new Datum.Organ[] { new Datum.Organ(ds, "tFormTest", da, saveBy == SavePath.Organ) });
            Navigator.pdats = pdats;
            if (saveBy == SavePath.OnSave)
                Navigator.OnSave += (s, e) => Save();
        }

        int Save()
        {
            return da.Update(ds.tFormTest);
        }

        public override bool UpdateAction(obneniaNavigator.CommandKind kind)
        {
            if (saveBy != SavePath.UpdateAction)
                return base.UpdateAction(kind);
            Save();
            return true;
        }

        /// <summary>Server-side paging over the rows matching where, as the paging forms set it up.</summary>
        public void PageOver(string where)
        {
            Navigator.GetX = i =>
            {
                Navigator.MaintblName = "tFormTest";
                string query = Navigator.GetfxCommand(where, "Order by x_", i, (Navigator.Curx_ ?? -1).ToString(), "");
                Navigator.DurringFillPosition = true;
                DataRow row = DataTier.GetTableData(query, CommandType.Text).Rows[0];
                Navigator.Count = int.Parse(row["xCount"].ToString());
                Navigator.Position = int.Parse(row["xPos"].ToString());
                Navigator.SetPositionLable();
                Navigator.SetEnablityButtons();
                if (row["x_"] == DBNull.Value)
                    return;
                Navigator.Curx_ = int.Parse(row["x_"].ToString());
                ds.tFormTest.Clear();
                Datum.Transmit.Fill(new SqlDataAdapter(new SqlCommand("select x_, xName, xAmount from tFormTest where x_ = @x_") { Parameters = { new SqlParameter("@x_", SqlDbType.Int) } }),
                    ds.tFormTest, new Datum.Organ.SqlInParameter("@x_", Navigator.Curx_.ToString()));
            };
        }

        protected override void SetPositionWithKey()
        {
            Navigator.GetX?.Invoke((int)AccessMode.First);
        }
    }
}
