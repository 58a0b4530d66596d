namespace Lib
{
    /// <summary>How a report is given: straight to the printer or in the preview.</summary>
    public enum PrintKind
    {
        Direct,
        Preview
    }
}
