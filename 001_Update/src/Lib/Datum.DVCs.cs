using System.Collections.Generic;

namespace Lib
{
    public static partial class Datum
    {
        /// <summary>
        /// The DVCs of a form, handed to SetDVC.
        /// </summary>
        public class DVCs : List<DVC>
        {
        }
    }
}
