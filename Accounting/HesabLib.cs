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

        /// <summary>Settings that link a module to the accounting lists (rows of _registry).</summary>
        public enum LnkEnum
        {
            Peyk_Customer_Kind
        }

        /// <summary>The company's value of a link ("" when not set).</summary>
        public static readonly Linker LinkerCode = new Linker();

        public class Linker
        {
            public string this[LnkEnum key]
            {
                get
                {
                    using (var da = new System.Data.SqlClient.SqlDataAdapter("select xValue from dbo._registry where xUser_ = 0 and xRegister_Name = @name", Lib.Datum.Organ.GetConnectionStr()))
                    {
                        da.SelectCommand.Parameters.AddWithValue("@name", key.ToString());
                        var t = new System.Data.DataTable();
                        da.Fill(t);
                        return t.Rows.Count > 0 ? t.Rows[0][0].ToString() : "";
                    }
                }
            }
        }
    }
}
