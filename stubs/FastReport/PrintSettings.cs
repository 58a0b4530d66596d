// Stand-in for FastReport (not the real renderer): the print settings the code sets.
namespace FastReport
{
    public class PrintSettings
    {
        /// <summary>Printer name; empty for the default printer.</summary>
        public string Printer { get; set; } = "";
        public int Copies { get; set; } = 1;
    }
}
