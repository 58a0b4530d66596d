/*
 * Keeps one static string-to-int map that any code in this assembly can read or replace.
 */
using Lib.Common;
using Lib.Data;
using Lib.Command;
using Lib.Win.Grid;

using System.Windows.Forms;
using Telerik.WinControls.UI;
using System.Collections.Generic;
using Telerik.WinControls.Data;
using Telerik.WinControls.Styles;

using Telerik.WinControls.Primitives;
 
namespace Loan
{
    class LoanShared
    {
        /// <summary>
        /// Starts as null until some code assigns it.
        /// </summary>
        internal static Dictionary<string, int> ParameterMap;
    }
}
