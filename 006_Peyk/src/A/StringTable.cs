namespace A
{
    /// <summary>
    /// PLACEHOLDER for a hidden string table: its strings live in a resource that is not in the
    /// project, so their values are unknown. Get returns the empty string for every index.
    /// </summary>
    public static class StringTable
    {
        public static string Get(int index)
        {
            return "";
        }
    }
}
