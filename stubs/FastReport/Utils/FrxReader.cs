// Stand-in for FastReport (not the real renderer): reads the parameters a .frx report file (XML)
// declares, as Parameter elements with a Name and an optional Value attribute.
using System.Collections.Generic;
using System.Xml;
using FastReport.Data;

namespace FastReport.Utils
{
    public static class FrxReader
    {
        public static List<Parameter> ReadParameters(string fileName)
        {
            List<Parameter> list = new List<Parameter>();
            XmlDocument doc = new XmlDocument();
            doc.Load(fileName);
            foreach (XmlElement e in doc.GetElementsByTagName("Parameter"))
                list.Add(new Parameter(e.GetAttribute("Name")) { Value = e.HasAttribute("Value") ? e.GetAttribute("Value") : null });
            return list;
        }
    }
}
