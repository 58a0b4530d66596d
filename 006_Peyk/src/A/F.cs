namespace A
{
    /// <summary>
    /// PLACEHOLDER for a hidden string table: its strings live in a resource that is not in the
    /// project, so their values are unknown. S returns the empty string for every index.
    /// </summary>
    public static class F
    {
        public static string S(int index)
        {
            return "";
        }
    }
}
