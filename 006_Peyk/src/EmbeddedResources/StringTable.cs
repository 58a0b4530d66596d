namespace EmbeddedResources
{
    /// <summary>
    /// PLACEHOLDER for a hidden string table: its strings live in a resource that is not in the
    /// project, so their values are unknown. ReadStringAt returns the empty string for every offset.
    /// </summary>
    public static class StringTable
    {
        public static string ReadStringAt(int offset)
        {
            return "";
        }
    }
}
