// Stand-in for FastReport (not the real renderer): a report parameter.
namespace FastReport.Data
{
    public class Parameter
    {
        public string Name { get; set; }
        public object Value { get; set; }

        public Parameter(string name)
        {
            Name = name;
        }
    }
}
