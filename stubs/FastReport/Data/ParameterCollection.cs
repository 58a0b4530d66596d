// Stand-in for FastReport (not the real renderer): the parameters of a report.
using System;
using System.Collections.Generic;

namespace FastReport.Data
{
    public class ParameterCollection : List<Parameter>
    {
        /// <summary>The parameter of that name (case-insensitive), null when none.</summary>
        public Parameter FindByName(string name)
        {
            return Find(p => string.Equals(p.Name, name, StringComparison.OrdinalIgnoreCase));
        }
    }
}
