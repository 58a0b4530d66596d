/*
 * Shared lookups for the module: an indexer that maps a PersonType to its person-kind code, the
 * person-kind table reloaded on each read, a caller-ID version flag, and a cached person code read
 * through a database function.
 */
namespace Peyk
{
    using Lib;
    using Accounting;
    using System;
    using Peyk.ds;
    using System.Data;
    using Peyk.ds.dsMainTableAdapters;

    public class PeykLib
    {
        public static Peyk.PeykLib.PersonKind PrsnKind = new Peyk.PeykLib.PersonKind();
        private static dsMain.tPersonKindDataTable personKindTable;
        private static int otherPerson = -1;

        public enum PersonType
        {
            Order,
            Driver
        }

        public class PersonKind
        {
            /// <summary>
            /// The enum member's name is matched against KindCode, skipping deleted rows, so
            /// PersonType.Driver looks up KindCode 'Driver'. With no match the result is 0.
            /// </summary>
            public int this[Peyk.PeykLib.PersonType linkername]
            {
                get
                {
                    string nm = Enum.GetName(typeof(Peyk.PeykLib.PersonType), linkername);
                    // Each read of PersonKindTable fills a new table from the database, so this
                    // test and the fetch below use separate loads.
                    if (Peyk.PeykLib.PersonKindTable.Select("Rowstate<>'deleted' and KindCode ='" + nm + "'").Length > 0)
                    {
                        return (int)Peyk.PeykLib.PersonKindTable.Select("Rowstate<>'deleted' and KindCode ='" + nm + "'")[0]["PersonKindTblCode"];
                    }
                    return 0;
                }
            }
        }

        public static dsMain.tPersonKindDataTable PersonKindTable
        {
            get
            {
                personKindTable = new dsMain.tPersonKindDataTable();
                tPersonKindTableAdapter adapter = new tPersonKindTableAdapter();
                // The adapter's connection string is replaced before filling.
                adapter.Connection.ConnectionString = Lib.Datum.Organ.GetConnectionStr();
                adapter.Fill(personKindTable);
                return personKindTable;
            }
        }

        public static bool CallerIdModelIsNew
        {
            get =>
                Registery.SystemRecord[Registery.SR.CallerIDVersion] == "V2";
        }

        public static int OtherPerson
        {
            get
            {
                // Only a value above zero stays cached. Anything else is looked up again on the
                // next read.
                if (otherPerson <= 0)
                {
                    if (Accounting.HesabLib.LinkerCode[HesabLib.LnkEnum.Peyk_Customer_Kind] != "")
                    {
                        DataTable dtp = Lib.DataTier.GetTableData("select dbo.FuncPerson(default," + Accounting.HesabLib.LinkerCode[HesabLib.LnkEnum.Peyk_Customer_Kind] + ")", CommandType.Text);
                        if (dtp.Rows.Count > 0)
                        {
                            otherPerson = (int)dtp.Rows[0][0];
                            return otherPerson;
                        }
                        // An empty result returns -1 without caching it.
                        return -1;
                    }
                }
                return otherPerson;
            }
        }
    }
}
