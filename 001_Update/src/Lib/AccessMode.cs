namespace Lib
{
    /// <summary>
    /// The move codes of the navigator's server-side paging (obneniaNavigator.GetX): the record
    /// to load, or RefreshInsert to count the records and start an insert.
    /// </summary>
    public enum AccessMode
    {
        Current = 0,
        First = 1,
        Last = 2,
        Previous = 3,
        Next = 4,
        RefreshInsert = 5
    }
}
