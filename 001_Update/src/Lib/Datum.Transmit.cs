/*
 * Sets the values of an adapter's existing select parameters from name/value pairs, then connects
 * and fills a table. Text values are converted to each parameter's declared SqlDbType first, so
 * callers can pass every value as a string.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Globalization;

namespace Lib
{
    public static partial class Datum
    {
        /// <summary>
        /// Fills a table through an adapter after setting its command's parameters.
        /// </summary>
        public static class Transmit
        {
            public static void Fill(SqlDataAdapter da, DataTable dt, Organ.SqlInParameter[] ps, object OutParameters, bool p5)
            {
                Fill(da, dt, ps);
            }

            public static void Fill(SqlDataAdapter da, DataTable dt, params Organ.SqlInParameter[] ps)
            {
                // A null array is treated as empty, so the adapter fills with its parameters
                // unchanged.
                foreach (Organ.SqlInParameter p in ps ?? new Organ.SqlInParameter[0])
                {
                    // The leading "@" is optional in the pair's name ("Id" and "@Id" find the same
                    // parameter), but the parameter must already be in the command's collection.
                    string name = p.Name.StartsWith("@") ? p.Name : "@" + p.Name;
                    SqlParameter sp = da.SelectCommand.Parameters[name];
                    sp.Value = ToDbValue(sp, p.Value);
                }
                Organ.Connect(da);
                da.Fill(dt);
            }

            /// <summary>
            /// The text value in the parameter's own type: "" or null is NULL for a non-text type.
            /// </summary>
            static object ToDbValue(SqlParameter sp, object value)
            {
                // Traced: null is NULL; "" is NULL for an Int but stays "" for an NVarChar; "12"
                // for an Int is 12; "True" for a Bit is true; a value that is not a string passes
                // unchanged.
                string s = value as string;
                if (value == null || (s != null && s == "" && !IsText(sp.SqlDbType)))
                    return DBNull.Value;
                if (s == null || IsText(sp.SqlDbType))
                    return value;
                switch (sp.SqlDbType)
                {
                    case SqlDbType.Bit:
                        return s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase);
                    case SqlDbType.Int:
                    case SqlDbType.SmallInt:
                    case SqlDbType.TinyInt:
                        // SmallInt and TinyInt are parsed as int too; text that is not a whole
                        // number throws FormatException, and text past the int range throws
                        // OverflowException.
                        return int.Parse(s, CultureInfo.InvariantCulture);
                    case SqlDbType.BigInt:
                        return long.Parse(s, CultureInfo.InvariantCulture);
                    case SqlDbType.Decimal:
                    case SqlDbType.Money:
                    case SqlDbType.Float:
                    case SqlDbType.Real:
                        // All four numeric types are parsed as decimal in the invariant culture,
                        // so "1.5" must use a dot, and "1,5" is not read as one and a half.
                        return decimal.Parse(s, CultureInfo.InvariantCulture);
                    default:
                        return value;
                }
            }

            static bool IsText(SqlDbType t)
            {
                return t == SqlDbType.NVarChar || t == SqlDbType.VarChar || t == SqlDbType.Char || t == SqlDbType.NChar
                    || t == SqlDbType.Text || t == SqlDbType.NText;
            }
        }
    }
}
