using System;
using System.Data;

namespace Peyk.Forms.ds
{
    /// <summary>
    /// Typed DataSet of the service statistics report. Its procedure and the names of its
    /// columns and look-up tables are hidden strings of the form (unknown); only the service
    /// type column "Title" is named in the code.
    /// </summary>
    public class dsServiceStatistics : DataSet
    {
        public dsServiceStatistics()
        {
            DataSetName = "dsServiceStatistics";
            Tables.Add(spServices_Statistics = new spServices_StatisticsDataTable());
        }

        public spServices_StatisticsDataTable spServices_Statistics { get; }

        public class spServices_StatisticsDataTable : DataTable
        {
            public spServices_StatisticsDataTable() : base("spServices_Statistics")
            {
                Columns.Add("Title", typeof(string));
            }
        }
    }
}
