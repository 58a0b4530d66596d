/*
 * Keeps a form's organs in a list and finds one by table name, ignoring case; asking for a table
 * no organ has throws KeyNotFoundException with a message naming that table.
 */
using System;
using System.Collections.Generic;

namespace Lib
{
    public static partial class Datum
    {
        /// <summary>
        /// The organs of a form, found by their table name.
        /// </summary>
        public class Organs : List<Organ>
        {
            public Organ this[string TableName]
            {
                get
                {
                    Organ o = Find(x => string.Equals(x.TableName, TableName, StringComparison.OrdinalIgnoreCase));
                    if (o == null)
                        throw new KeyNotFoundException("جدول " + TableName + " ثبت نشده است.");
                    return o;
                }
            }
        }
    }
}
