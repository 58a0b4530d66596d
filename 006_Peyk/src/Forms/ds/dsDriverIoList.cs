/*
 * Builds a DataSet of two tables, each with its columns added in its constructor. Both tables
 * carry SrvLogId and Name, but no DataRelation ties them together. Neither table has a primary
 * key, so duplicate rows are kept as loaded.
 */
using System;
using System.Data;

namespace Peyk.Forms.ds
{
    /// <summary>
    /// Typed DataSet of the driver usage report: the drivers (spDrivers_List) and their trips
    /// (spDriverIo_List).
    /// </summary>
    public class dsDriverIoList : DataSet
    {
        public dsDriverIoList()
        {
            DataSetName = "dsDriverIoList";
            Tables.Add(spDrivers_List = new spDrivers_ListDataTable());
            Tables.Add(spDriverIo_List = new spDriverIo_ListDataTable());
        }

        public spDrivers_ListDataTable spDrivers_List { get; }
        public spDriverIo_ListDataTable spDriverIo_List { get; }

        public class spDrivers_ListDataTable : DataTable
        {
            public spDrivers_ListDataTable() : base("spDrivers_List")
            {
                // With no primary key, Rows.Find on this table throws a
                // MissingPrimaryKeyException, so rows are searched by Select or by looping.
                Columns.Add("SrvLogId", typeof(int));
                Columns.Add("Name", typeof(string));
            }
        }

        public class spDriverIo_ListDataTable : DataTable
        {
            public spDriverIo_ListDataTable() : base("spDriverIo_List")
            {
                Columns.Add("SrvLogId", typeof(int));
                Columns.Add("ServiceId", typeof(int));
                Columns.Add("Patient", typeof(string));
                Columns.Add("Name", typeof(string));
                Columns.Add("Description", typeof(string));
                Columns.Add("NameFamily", typeof(string));
                // ReturnKilometers is the only numeric measure here, while EnterDateTime is text,
                // so sorting on EnterDateTime compares strings rather than times.
                Columns.Add("ReturnKilometers", typeof(decimal));
                Columns.Add("SdDecimals", typeof(string));
                Columns.Add("EnterDateTime", typeof(string));
            }
        }
    }
}
