/*
 * Holds the work records and the two combo lists behind the duty form in one DataSet, with
 * adapters that load and save them. The constructor creates each table from a SalaryTable subclass
 * that declares its columns, and the typed properties find each table again by its name.
 * tDutyTableAdapter reads dbo.tDuty with a fixed SELECT and writes back only the tDuty table. The
 * two combo adapters fill their lists from stored procedures, passing their int arguments straight
 * through as parameters.
 */
using System.ComponentModel;
using System.Data;

namespace Salary
{
    /// <summary>
    /// Typed DataSet of frmDuty: the work records (tDuty) and the person and cost-centre lists.
    /// </summary>
    public class dsDuty : DataSet
    {
        /// <summary>
        /// Each table name given to a base constructor below must match the string its property
        /// looks up. On a mismatch Tables[...] yields null and the property returns null.
        /// </summary>
        public dsDuty()
        {
            DataSetName = "dsDuty";
            Tables.Add(new tDutyDataTable());
            Tables.Add(new spCenter_ComboDataTable());
            Tables.Add(new spPerson_ComboDataTable());
        }

        public tDutyDataTable tDuty
        {
            get { return (tDutyDataTable)Tables["tDuty"]; }
        }

        public spCenter_ComboDataTable spCenter_Combo
        {
            get { return (spCenter_ComboDataTable)Tables["spCenter_Combo"]; }
        }

        public spPerson_ComboDataTable spPerson_Combo
        {
            get { return (spPerson_ComboDataTable)Tables["spPerson_Combo"]; }
        }

        public class tDutyDataTable : SalaryTable<DataRow>
        {
            /// <summary>
            /// xDate is a string column, so any comparison or sorting on it works on characters
            /// rather than on dates.
            /// </summary>
            public tDutyDataTable() : base("tDuty", ("x_", typeof(int)), ("xDate", typeof(string)), ("xPerson_", typeof(int)),
                ("xComments", typeof(string)), ("xDutyHour", typeof(decimal)), ("xExtraHour", typeof(decimal)), ("xCenter_", typeof(int)))
            {
                Key();
            }

            public DataColumn xDateColumn { get { return Columns["xDate"]; } }
            public DataColumn xPerson_Column { get { return Columns["xPerson_"]; } }
            public DataColumn xDutyHourColumn { get { return Columns["xDutyHour"]; } }
            public DataColumn xExtraHourColumn { get { return Columns["xExtraHour"]; } }
            public DataColumn xCenter_Column { get { return Columns["xCenter_"]; } }
        }

        public class spCenter_ComboDataTable : SalaryTable<DataRow>
        {
            public spCenter_ComboDataTable() : base("spCenter_Combo", ("x_", typeof(int)), ("xCenter_Name", typeof(string))) { }
        }

        public class spPerson_ComboDataTable : SalaryTable<DataRow>
        {
            public spPerson_ComboDataTable() : base("spPerson_Combo", ("xPerson_", typeof(int)), ("xFullName", typeof(string))) { }
        }
    }
}

namespace Salary.dsDutyTableAdapters
{
    public class tDutyTableAdapter : TableAdapter
    {
        public int Fill(DataTable table)
        {
            // Rows come sorted by the text of xDate and then by x_, so rows of the same date keep
            // their id order.
            return Fill(table, "SELECT x_, xDate, xPerson_, xComments, xDutyHour, xExtraHour, xCenter_ FROM dbo.tDuty ORDER BY xDate, x_", CommandType.Text);
        }

        public int Update(dsDuty dataSet)
        {
            // Only tDuty is saved; nothing in this method sends changes made to the combo tables.
            return Update(dataSet.tDuty);
        }
    }

    public class spCenter_ComboTableAdapter : TableAdapter
    {
        public int Fill(DataTable table, int xWithAll)
        {
            return Fill(table, "dbo.spCenter_Combo", CommandType.StoredProcedure, "@xWithAll", xWithAll);
        }
    }

    public class spPerson_ComboTableAdapter : TableAdapter
    {
        public int Fill(DataTable table, int xWithAll, int xStatus)
        {
            return Fill(table, "dbo.spPerson_Combo", CommandType.StoredProcedure, "@xWithAll", xWithAll, "@xStatus", xStatus);
        }
    }

    /// <summary>
    /// Carries only settings and the tDuty adapter; no update runs in it.
    /// </summary>
    public class TableAdapterManager : Component
    {
        public enum UpdateOrderOption { InsertUpdateDelete, UpdateInsertDelete }

        public bool BackupDataSetBeforeUpdate { get; set; }
        public UpdateOrderOption UpdateOrder { get; set; }
        public tDutyTableAdapter tDutyTableAdapter { get; set; }
    }
}
