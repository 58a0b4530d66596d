namespace Lib
{
    /// <summary>
    /// The fiscal periods (tPeriod) of a company database.
    /// </summary>
    public static class Period
    {
        /// <summary>
        /// One row: [0] the year of the database's last period, [1] the company name.
        /// </summary>
        public static string GetPeriodFromDBCommand =
            "select top 1 substring(xStartDate, 1, 4) as xYear, (select top 1 xValue from _registry where xUser_ = 0 and xRegister_Name = 'xCompanyName') as xCompanyName from tPeriod order by x_ desc";
    }
}
