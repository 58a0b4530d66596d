/*
 * Gathers what the duty list and its statistics report need: the person and cost-centre lists and
 * two report tables. The lists are built from dsDuty's table classes, so they share one schema.
 * Each report adapter runs its stored procedure with a person, a date range given as two strings
 * and a cost centre, so the same filter feeds both the row list and the totals. The combo adapters
 * here only inherit dsDuty's adapters, so a change to those Fill methods applies to both DataSets.
 */
using System.Data;

namespace Salary
{
    /// <summary>
    /// Typed DataSet of frmDutyList and frmDutyListStatistics: the person and cost-centre lists
    /// and the two reports over the work records.
    /// </summary>
    public class dsDutyList : DataSet
    {
        public dsDutyList()
        {
            DataSetName = "dsDutyList";
            // New instances are needed because a DataTable can belong to only one DataSet at a
            // time, and adding dsDuty's own tables here would throw.
            Tables.Add(new dsDuty.spPerson_ComboDataTable());
            Tables.Add(new dsDuty.spCenter_ComboDataTable());
            Tables.Add(new spDutyListDataTable());
            Tables.Add(new spDutyListStatisticsDataTable());
        }

        public dsDuty.spPerson_ComboDataTable spPerson_Combo
        {
            get { return (dsDuty.spPerson_ComboDataTable)Tables["spPerson_Combo"]; }
        }

        public dsDuty.spCenter_ComboDataTable spCenter_Combo
        {
            get { return (dsDuty.spCenter_ComboDataTable)Tables["spCenter_Combo"]; }
        }

        public spDutyListDataTable spDutyList
        {
            get { return (spDutyListDataTable)Tables["spDutyList"]; }
        }

        public spDutyListStatisticsDataTable spDutyListStatistics
        {
            get { return (spDutyListStatisticsDataTable)Tables["spDutyListStatistics"]; }
        }

        public class spDutyListDataTable : SalaryTable<DataRow>
        {
            public spDutyListDataTable() : base("spDutyList", ("x_", typeof(int)), ("xFullName", typeof(string)), ("xDate", typeof(string)),
                ("xExtraHour", typeof(decimal)), ("xDutyHour", typeof(decimal)), ("xCenter_Name", typeof(string))) { }
        }

        public class spDutyListStatisticsDataTable : SalaryTable<DataRow>
        {
            /// <summary>
            /// Holds xCountDays next to the hour totals and, unlike spDutyList, has no xDate
            /// column.
            /// </summary>
            public spDutyListStatisticsDataTable() : base("spDutyListStatistics", ("x_", typeof(int)), ("xFullName", typeof(string)),
                ("xCenter_Name", typeof(string)), ("xCountDays", typeof(int)), ("xDutyHour", typeof(decimal)), ("xExtraHour", typeof(decimal))) { }
        }
    }
}

namespace Salary.dsDutyListTableAdapters
{
    public class spPerson_ComboTableAdapter : dsDutyTableAdapters.spPerson_ComboTableAdapter
    {
    }

    public class spCenter_ComboTableAdapter : dsDutyTableAdapters.spCenter_ComboTableAdapter
    {
    }

    public class spDutyListTableAdapter : TableAdapter
    {
        /// <summary>
        /// xDate1 and xDate2 go to the procedure unchanged as strings. Each parameter name is
        /// paired with the value written right after it.
        /// </summary>
        public int Fill(DataTable table, int xPerson_, string xDate1, string xDate2, int xCenter_)
        {
            return Fill(table, "dbo.spDutyList", CommandType.StoredProcedure, "@xPerson_", xPerson_, "@xDate1", xDate1, "@xDate2", xDate2, "@xCenter_", xCenter_);
        }
    }

    public class spDutyListStatisticsTableAdapter : TableAdapter
    {
        /// <summary>
        /// Takes the same four filter values as spDutyListTableAdapter.Fill, so both reports can be
        /// run with one set of arguments.
        /// </summary>
        public int Fill(DataTable table, int xPerson_, string xDate1, string xDate2, int xCenter_)
        {
            return Fill(table, "dbo.spDutyListStatistics", CommandType.StoredProcedure, "@xPerson_", xPerson_, "@xDate1", xDate1, "@xDate2", xDate2, "@xCenter_", xCenter_);
        }
    }
}
