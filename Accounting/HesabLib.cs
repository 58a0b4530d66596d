namespace Accounting
{
    /// <summary>
    /// Accounting helpers the modules call.
    /// </summary>
    public static class HesabLib
    {
        /// <summary>A code-list dialog of Which, starting on xCode_.</summary>
        public static frmCodeListBase frmCodeListNew(int xCode_, frmCodeListBase.WhichList Which)
        {
            return new frmCodeListBase(xCode_, Which);
        }
    }
}
