// Stand-in for SQL Server: one client connection. Answers PRELOGIN and LOGIN7, runs SQL batches and RPC
// requests (stored procedures = PostgreSQL functions in dbo, sp_executesql) on PostgreSQL through Npgsql,
// does the server-level commands itself and sends results, output parameters, return status and errors.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Npgsql;
using NpgsqlTypes;

namespace SqlServer
{
    class Session
    {
        readonly TcpClient client;
        readonly TdsStream io;
        NpgsqlConnection pg;
        string db, loginDb;
        Dictionary<string, string> stmtCase = new Dictionary<string, string>();
        static readonly HashSet<string> learnedDbs = new HashSet<string>();
        /// <summary>The open connections (a pooled one keeps its database until it is reused).</summary>
        static readonly HashSet<Session> sessions = new HashSet<Session>();
        const byte DONE = 0xFD, DONEPROC = 0xFE, DONEINPROC = 0xFF;

        public Session(TcpClient c) { client = c; io = new TdsStream(c.GetStream()); lock (sessions) sessions.Add(this); }

        public void Run()
        {
            try
            {
                while (true)
                {
                    var (type, status, data) = io.ReadMessage();
                    // When the session is already in its login database, nothing is reset. SQL
                    // Server's connection reset clears session state on every reuse.
                    if ((status & 0x18) != 0 && db != loginDb)   // a pooled connection reused: back to its login database
                        try { var from = db; Use(loginDb, null); resetFrom = from; } catch (SqlError) { }
                    switch (type)
                    {
                        case 0x12: PreLogin(); break;
                        case 0x10: Login(data); break;
                        case 0x01: { var r = new TdsReader(data); r.SkipAllHeaders(); Reply(tw => Batch(tw, r.Rest(), new List<(string, object)>(), DONE)); break; }
                        case 0x03: Reply(tw => Rpc(tw, data)); break;
                        case 0x06: Reply(tw => tw.Done(DONE, 0x20, 0)); break;
                        // Any other message type gets a bare DONE and is not carried out.
                        default: Reply(tw => tw.Done(DONE, 0, 0)); break;
                    }
                }
            }
            catch (Exception e) when (e is EndOfStreamException || e is IOException || e is ObjectDisposedException) { }
            catch (Exception e) { Console.Error.WriteLine(e); }
            finally { lock (sessions) sessions.Remove(this); pg?.Dispose(); client.Close(); }
        }

        string resetFrom;
        TokenWriter current;

        void Reply(Action<TokenWriter> body)
        {
            var tw = current = new TokenWriter();
            if (resetFrom != null) { tw.EnvChange(1, db, resetFrom); resetFrom = null; }
            body(tw);
            io.WriteMessage(0x04, tw.Buf.ToArray());
        }

        void PreLogin()
        {
            // VERSION, ENCRYPTION (not supported), INSTOPT, THREADID, MARS, terminator
            var opts = new (byte id, byte[] v)[] { (0, new byte[] { 15, 0, 0x07, 0xD0, 0, 0 }), (1, new byte[] { 2 }), (2, new byte[] { 0 }), (3, new byte[4]), (4, new byte[] { 0 }) };
            var tw = new TokenWriter();
            int off = opts.Length * 5 + 1;
            foreach (var (id, v) in opts) { tw.Byte(id); tw.Byte((byte)(off >> 8)); tw.Byte((byte)off); tw.Byte(0); tw.Byte((byte)v.Length); off += v.Length; }
            tw.Byte(0xFF);
            foreach (var (_, v) in opts) foreach (var x in v) tw.Byte(x);
            io.WriteMessage(0x04, tw.Buf.ToArray());
        }

        void Login(byte[] data)
        {
            var r = new TdsReader(data);
            int packet = BitConverter.ToInt32(data, 8);
            string database = r.LoginField(68), attach = r.LoginField(82);
            int sspiLen = BitConverter.ToUInt16(data, 80);
            if (sspiLen > 0)
            {
                var sspi = new byte[sspiLen];
                Array.Copy(data, BitConverter.ToUInt16(data, 78), sspi, 0, sspiLen);
                var ch = Sspi.Challenge(sspi);
                var t = new TokenWriter();
                t.Byte(0xED); t.UShort(ch.Length); foreach (var x in ch) t.Byte(x);
                io.WriteMessage(0x04, t.Buf.ToArray());
                io.ReadMessage();
            }
            if (database == "") database = attach != "" ? Path.GetFileNameWithoutExtension(Program.LocalPath(attach)) : "master";
            // A SQL login (no SSPI) is the one run.sh gives (SQL_LOGIN=name:password); its password is sent with
            // each byte's halves swapped and XORed with 0xA5.
            string user = r.LoginField(40), password = new string(r.LoginField(44).Select(c => (char)((c ^ 0xA5A5) << 4 & 0xF0F0 | (c ^ 0xA5A5) >> 4 & 0x0F0F)).ToArray());
            Reply(tw =>
            {
                try
                {
                    if (sspiLen == 0 && user + ":" + password != Environment.GetEnvironmentVariable("SQL_LOGIN")) throw new SqlError(18456, $"Login failed for user '{user}'.");
                    if (attach != "" && Program.FindDb(database) == null) Program.Load(database, attach, attach);
                    // SQL Server refuses to attach a file as a database that is already attached from another file.
                    else if (attach != "" && Path.GetFullPath(Program.DataFileOf(Program.FindDb(database))) != Path.GetFullPath(Program.LocalPath(attach)))
                        throw new SqlError(1801, $"Database '{database}' already exists. Choose a different database name. Cannot attach the file '{attach}' as database '{database}'.");
                    Use(database, tw);
                }
                catch (Exception e)
                {
                    Error(tw, e is SqlError ? e : new SqlError(4060, $"Cannot open database \"{database}\" requested by the login. The login failed."));
                    tw.Done(DONE, 0x02, 0);
                    return;
                }
                loginDb = db;
                tw.CollationChange();
                tw.EnvChange(2, "us_english", "");
                tw.LoginAck();
                if (packet >= 512 && packet <= 32767) { tw.EnvChange(4, packet.ToString(), "4096"); io.PacketSize = packet; }
                tw.Done(DONE, 0, 0);
            });
        }

        /// <summary>Makes a database the current one (USE, login); tw gets the ENVCHANGE.</summary>
        void Use(string name, TokenWriter tw)
        {
            var pgName = Program.FindDb(name) ?? throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
            var c = Program.Open(pgName);
            c.Notice += (_, e) => current?.Message(false, 0, 0, e.Notice.MessageText);   // RAISE NOTICE = PRINT
            pg?.Dispose();
            pg = c;
            tw?.EnvChange(1, pgName, db ?? "master");
            db = pgName;
            lock (learnedDbs)
            {
                if (!learnedDbs.Add(pgName)) return;
                using var cmd = new NpgsqlCommand("SELECT coalesce(string_agg(p.prosrc, ' '), '') FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname = 'dbo'", pg);
                lock (Program.CaseMap) TSql.LearnCase((string)cmd.ExecuteScalar(), Program.CaseMap);
            }
        }

        NpgsqlConnection Pg()
        {
            if (pg.State != System.Data.ConnectionState.Open) Use(db, null);
            return pg;
        }

        static void Error(TokenWriter tw, Exception e)
        {
            int number = 50000;
            string msg = e.Message;
            if (e is SqlError se) number = se.Number;
            else if (e is PostgresException pe)
            {
                msg = pe.MessageText + (pe.Detail != null ? " " + pe.Detail : "");
                // PostgreSQL errors outside this table reach the client as number 50000. Every
                // error here is sent with severity 16, while some SQL Server errors, such as 2627
                // and 18456, carry severity 14.
                number = pe.SqlState switch { "42P01" => 208, "42703" => 207, "42883" => 2812, "23505" => 2627, "23503" => 547, "23502" => 515, "22012" => 8134, _ => 50000 };
            }
            Console.Error.WriteLine(e.Message);
            tw.Message(true, number, 16, msg);
        }

        // ---- SQL batches ----

        void Batch(TokenWriter tw, string text, List<(string, object)> ps, byte done)
        {
            foreach (var stmt in TSql.Split(text))
            {
                if (done != DONE) { Statement(tw, stmt, ps, done); continue; }
                try { Statement(tw, stmt, ps, done); }
                catch (Exception e) { Error(tw, e); tw.Done(DONE, 0x02, 0); return; }
            }
            if (done == DONE) tw.Done(DONE, 0, 0);
        }

        static readonly Regex Disk = new Regex(@"DISK\s*=\s*(N?'(?:[^']|'')*'|@\w+)", RegexOptions.IgnoreCase);

        void Statement(TokenWriter tw, string stmt, List<(string name, object value)> ps, byte done)
        {
            var w = TSql.Words(stmt);
            string W(int i) => i < w.Count ? w[i].ToUpperInvariant() : "";
            string Value(string tok) => tok.StartsWith("@") ? Convert.ToString(ps.FirstOrDefault(p => p.name.Equals(tok.Substring(1), StringComparison.OrdinalIgnoreCase)).value, CultureInfo.InvariantCulture) : TSql.Literal(tok.StartsWith("N'") ? tok.Substring(1) : tok);
            string disk = Value(Disk.Match(stmt).Groups[1].Value);
            if (W(0) == "CREATE" || W(0) == "ALTER") lock (Program.CaseMap) TSql.LearnCase(stmt, Program.CaseMap);
            if (W(0) == "USE") { Use(w[1], tw); return; }
            // These SET options are accepted and ignored, so SET NOCOUNT ON still leaves row
            // counts in the DONE tokens.
            if (W(0) == "SET" && Regex.IsMatch(W(1), "^(NOCOUNT|ANSI_.*|QUOTED_IDENTIFIER|ARITHABORT|CONCAT_NULL_YIELDS_NULL|DATEFORMAT|LANGUAGE|XACT_ABORT)$")) return;
            if (W(0) == "CREATE" && W(1) == "DATABASE")
            {
                var m = Regex.Match(stmt, @"FILENAME\s*=\s*(N?'(?:[^']|'')*'|@\w+)", RegexOptions.IgnoreCase);
                var file = m.Success ? Value(m.Groups[1].Value) : null;
                if (Regex.IsMatch(stmt, @"FOR\s+ATTACH", RegexOptions.IgnoreCase)) Program.Load(Value(w[2]), file, file);
                else Program.CreateDb(Value(w[2]), file == null ? null : Program.LocalPath(file));
                return;
            }
            // These changes of access mode are accepted and do nothing; other sessions keep using
            // the database.
            if (W(0) == "ALTER" && W(1) == "DATABASE" && Regex.IsMatch(stmt, @"\bSET\s+(SINGLE_USER|MULTI_USER|RESTRICTED_USER|ONLINE|OFFLINE)\b", RegexOptions.IgnoreCase)) return;
            if (W(0) == "DROP" && W(1) == "DATABASE") { Program.DropDb(Value(w[2])); return; }
            if (W(0) == "BACKUP") { Program.Dump(Value(w[2]), disk); return; }
            if (W(0) == "RESTORE")
            {
                var file = disk;
                string target = Value(w[2]);
                // Both forms return the same two fixed rows of four columns, with file paths under
                // the data folder. SQL Server's FILELISTONLY and HEADERONLY return many more
                // columns, and HEADERONLY describes backup sets rather than files.
                if (W(1) == "FILELISTONLY" || W(1) == "HEADERONLY")
                {
                    var name = Program.NameInFile(file);
                    Result(tw, new[] { "LogicalName", "PhysicalName", "Type", "DatabaseName" },
                        new[] { new object[] { name, Path.Combine(Program.DataDir, name + ".mdf"), "D", name }, new object[] { name + "_log", Path.Combine(Program.DataDir, name + "_log.ldf"), "L", name } }, done);
                    return;
                }
                var moves = Regex.Matches(stmt, @"MOVE\s+(?:N?'(?:[^']|'')*'|@\w+)\s+TO\s+(N?'(?:[^']|'')*'|@\w+)", RegexOptions.IgnoreCase).Select(m => Value(m.Groups[1].Value)).ToList();
                var data = moves.FirstOrDefault(m => m.EndsWith(".mdf", StringComparison.OrdinalIgnoreCase)) ?? moves.FirstOrDefault();
                if (Regex.IsMatch(stmt, @"\bREPLACE\b", RegexOptions.IgnoreCase) && Program.FindDb(target) != null)
                {
                    var pgName = Program.FindDb(target);
                    if (string.Equals(pgName, db)) Use("master", tw);
                    lock (sessions) if (sessions.Any(s => s != this && s.db == pgName)) throw new SqlError(3101, "Exclusive access could not be obtained because the database is in use.");
                    Program.DropDb(target);
                }
                Program.Load(target, file, data);
                return;
            }
            if (W(0) == "DBCC" && W(1) == "CHECKPRIMARYFILE")
            {
                var file = Value(w[3]);
                if (Program.InUse(file))
                    throw new SqlError(5120, $"Unable to open the physical file \"{file}\". Operating system error 32: \"32(The process cannot access the file because it is being used by another process.)\".");
                // The version and collation rows are fixed values and are not read from the file.
                if (w.Count > 5 && w[5] == "2")
                    Result(tw, new[] { "property", "value" }, new[] { new object[] { "Database name", Program.NameInFile(file) }, new object[] { "Database version", "904" }, new object[] { "Collation", "Latin1_General_CI_AS" } }, done);
                else Result(tw, new[] { "IsMDF" }, new[] { new object[] { File.Exists(Program.LocalPath(file)) ? 1 : 0 } }, done);
                return;
            }
            if (W(0) == "EXEC" || W(0) == "EXECUTE" || W(0).StartsWith("SP_"))
            {
                int i = W(0).StartsWith("SP_") ? 0 : 1;
                string proc = w[i++];
                while (i + 1 < w.Count && w[i] == ".") { proc += "." + w[i + 1]; i += 2; }
                var args = new List<(string name, object value, bool output)>();
                while (i < w.Count)
                {
                    string name = null;
                    if (i + 1 < w.Count && w[i].StartsWith("@") && w[i + 1] == "=") { name = w[i].Substring(1); i += 2; }
                    string v = "";
                    for (; i < w.Count && w[i] != ","; i++)
                        if (W(i) != "OUTPUT" && W(i) != "OUT") v += w[i];
                    i++;
                    object val = v.StartsWith("@") ? ps.FirstOrDefault(p => p.name.Equals(v.Substring(1), StringComparison.OrdinalIgnoreCase)).value
                        : v.StartsWith("'") ? TSql.Literal(v) : v.Equals("NULL", StringComparison.OrdinalIgnoreCase) ? null : (object)v;
                    if (!v.Equals("DEFAULT", StringComparison.OrdinalIgnoreCase)) args.Add((name, val, false));
                }
                Call(tw, proc, args, done, false);
                return;
            }
            stmtCase = new Dictionary<string, string>();
            TSql.LearnCase(stmt, stmtCase);
            Query(tw, TSql.ToPg(stmt), ps, done == DONE ? DONE : DONEINPROC, 0xC3);
        }

        /// <summary>Runs PostgreSQL text and sends its result sets (or its row count).</summary>
        NpgsqlDataReader Query(TokenWriter tw, string sql, IEnumerable<(string name, object value)> ps, byte done, ushort curCmd, bool send = true)
        {
            var cmd = new NpgsqlCommand(sql, Pg());
            foreach (var (n, v) in ps) cmd.Parameters.Add(Param(n, v));
            NpgsqlDataReader rd;
            try { rd = cmd.ExecuteReader(); }
            catch (Exception e) when (pg.State != System.Data.ConnectionState.Open || e is PostgresException { SqlState: "57P01" })
            {
                // the database was dropped and made again (detach/attach, RESTORE .. REPLACE): a new connection
                Use(db, null);
                cmd.Connection = pg;
                rd = cmd.ExecuteReader();
            }
            if (!send) return rd;
            using (rd)
            {
                bool any = false;
                do { if (rd.FieldCount > 0) { Send(tw, rd, done); any = true; } } while (rd.NextResult());
                if (!any && rd.RecordsAffected >= 0) tw.Done(done, 0x11, rd.RecordsAffected, curCmd);
            }
            return null;
        }

        /// <summary>
        /// A parameter as PostgreSQL gets it: its value as text of unknown type, so that PostgreSQL gives it
        /// the type of its place (as SQL Server converts nvarchar to int implicitly).
        /// </summary>
        static NpgsqlParameter Param(string name, object v)
        {
            string s = v switch
            {
                null => null,
                bool b => b ? "1" : "0",
                DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", CultureInfo.InvariantCulture),
                DateTimeOffset d => d.ToString("o", CultureInfo.InvariantCulture),
                byte[] b => "\\x" + Convert.ToHexString(b),
                _ => Convert.ToString(v, CultureInfo.InvariantCulture)
            };
            return new NpgsqlParameter(name, NpgsqlDbType.Unknown) { Value = (object)s ?? DBNull.Value };
        }

        string CaseOf(string n)
        {
            if (n == "?column?") return "";
            if (n != n.ToLowerInvariant()) return n;
            if (stmtCase.TryGetValue(n, out var s)) return s;
            lock (Program.CaseMap) return Program.CaseMap.TryGetValue(n, out s) ? s : n;
        }

        /// <summary>Sends the reader's current result set: metadata from the types and values, rows, DONE.</summary>
        void Send(TokenWriter tw, NpgsqlDataReader rd, byte done)
        {
            var rows = new List<object[]>();
            while (rd.Read())
            {
                var v = new object[rd.FieldCount];
                for (int i = 0; i < v.Length; i++)
                {
                    try { v[i] = rd.GetValue(i); } catch (InvalidCastException) { v[i] = rd.GetFieldValue<string>(i); }
                    if (v[i] is DateOnly d) v[i] = d.ToDateTime(TimeOnly.MinValue);
                    if (v[i] is TimeOnly t) v[i] = t.ToTimeSpan();
                }
                rows.Add(v);
            }
            var cols = new List<Column>();
            for (int i = 0; i < rd.FieldCount; i++)
            {
                var t = rd.GetFieldType(i);
                t = t == typeof(DateOnly) ? typeof(DateTime) : t == typeof(TimeOnly) ? typeof(TimeSpan) : t;
                var vals = rows.Select(r => r[i]).Where(x => x != null && !(x is DBNull)).ToList();
                var c = new Column { Name = CaseOf(rd.GetName(i)) };
                // Column types come from the .NET types and the values in this result, not from
                // declared column types. Text is nvarchar unless some value is longer than 4000
                // characters, and a decimal's scale is the largest among its values, capped at 20.
                // So the same query can report different types for different data.
                c.Type = t == typeof(int) ? ColType.Int : t == typeof(long) ? ColType.BigInt : t == typeof(short) ? ColType.SmallInt
                    : t == typeof(byte) ? ColType.TinyInt : t == typeof(bool) ? ColType.Bit : t == typeof(decimal) ? ColType.Decimal
                    : t == typeof(double) ? ColType.Float : t == typeof(float) ? ColType.Real : t == typeof(Guid) ? ColType.Guid
                    : t == typeof(DateTime) ? (rd.GetDataTypeName(i) == "date" ? ColType.Date : ColType.DateTime)
                    : t == typeof(TimeSpan) ? ColType.Time
                    : t == typeof(byte[]) ? (vals.Any(x => x is byte[] b && b.Length > 8000) ? ColType.VarBinaryMax : ColType.VarBinary)
                    : vals.Any(x => Convert.ToString(x, CultureInfo.InvariantCulture).Length > 4000) ? ColType.NVarCharMax : ColType.NVarChar;
                if (c.Type == ColType.Decimal) c.Scale = (byte)Math.Min(20, vals.Select(x => TokenWriter.ScaleOf(Convert.ToDecimal(x))).DefaultIfEmpty(0).Max());
                cols.Add(c);
            }
            tw.ColMetadata(cols);
            foreach (var r in rows) tw.Row(cols, r);
            tw.Done(done, 0x11, rows.Count);
        }

        /// <summary>A result set the stand-in makes itself (DBCC, RESTORE FILELISTONLY).</summary>
        void Result(TokenWriter tw, string[] names, object[][] rows, byte done)
        {
            // Each column's type is taken from the first row only: an int value gives int, and
            // everything else gives nvarchar.
            var cols = names.Select((n, i) => new Column { Name = n, Type = rows[0][i] is int ? ColType.Int : ColType.NVarChar }).ToList();
            tw.ColMetadata(cols);
            foreach (var r in rows) tw.Row(cols, r);
            tw.Done(done, 0x11, rows.Length);
        }

        // ---- RPC: stored procedures and sp_executesql ----

        void Rpc(TokenWriter tw, byte[] data)
        {
            var r = new TdsReader(data);
            r.SkipAllHeaders();
            while (r.More)
            {
                int n = r.UShort();
                // Only numbered procedure 10 is recognised, as sp_executesql. Any other numbered
                // procedure becomes "?" and fails in Call as a procedure that cannot be found.
                string proc = n == 0xFFFF ? (r.UShort() == 10 ? "sp_executesql" : "?") : r.Unicode(n);
                r.UShort();
                var args = new List<(string name, object value, bool output)>();
                while (r.More && r.Peek != 0x80 && r.Peek != 0xFF)
                {
                    string name = r.BVarChar();
                    byte status = r.Byte();
                    var value = r.TypedValue(out var hint);
                    hints[args.Count] = hint;
                    args.Add((name.TrimStart('@'), (status & 2) != 0 ? Default : value, (status & 1) != 0));
                }
                try
                {
                    if (proc.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                    {
                        // The second argument, the parameter definitions, is skipped, so parameter
                        // types come only from the values. Output parameters of sp_executesql are
                        // not sent back.
                        Batch(tw, (string)args[0].value, args.Skip(2).Select(a => (a.name, a.value)).ToList(), DONEINPROC);
                        tw.ReturnStatus(0);
                    }
                    else Call(tw, proc, args, DONEINPROC, true);
                    tw.Done(DONEPROC, 0, 0);
                }
                catch (Exception e) { Error(tw, e); tw.Done(DONEPROC, 0x02, 0); }
                if (r.More) r.Byte();
            }
        }

        /// <summary>The value of a parameter sent with no value, so that the procedure's default applies.</summary>
        static readonly object Default = new object();
        readonly Dictionary<int, Column> hints = new Dictionary<int, Column>();

        /// <summary>
        /// A stored procedure: the PostgreSQL function of that name in its schema (dbo by default), called
        /// with the named arguments that match its IN/INOUT parameters. Its OUT/INOUT parameters give the
        /// output parameters, and one named return_value gives the return status; a function returning a
        /// set or a value gives a result set. RPC calls get RETURNSTATUS and RETURNVALUE tokens.
        /// </summary>
        void Call(TokenWriter tw, string proc, List<(string name, object value, bool output)> args, byte done, bool rpc)
        {
            var parts = proc.Split('.').Select(TSql.Unquote).ToArray();
            string name = parts[^1], schema = parts.Length > 1 && parts[^2] != "" ? parts[^2] : "dbo";
            switch (name.ToLowerInvariant())
            {
                case "sp_attach_db":
                case "sp_attach_single_file_db":
                    var file = Arg(args, 1, "filename1") ?? Arg(args, 1, "physname");
                    Program.Load(Arg(args, 0, "dbname"), file, file);
                    if (rpc) tw.ReturnStatus(0);
                    return;
                case "sp_detach_db":
                    {
                        var pgName = Program.FindDb(Arg(args, 0, "dbname")) ?? throw new SqlError(15010, $"The database '{Arg(args, 0, "dbname")}' does not exist. Supply a valid database name.");
                        if (pgName == db) Use("master", tw);
                        Program.Dump(pgName, Program.DataFileOf(pgName));
                        Program.DropDb(pgName);
                        if (rpc) tw.ReturnStatus(0);
                        return;
                    }
            }
            var info = new NpgsqlCommand(@"SELECT p.proname, p.prokind, n.nspname::text, p.proretset, p.prorettype = 'void'::regtype,
                    coalesce(p.proargnames, '{}'), coalesce(p.proargmodes::text[], '{}'), p.pronargs
                FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace
                WHERE lower(p.proname) = lower(@p) AND (n.nspname = lower(@s) OR n.nspname = 'tsql' AND @any)
                ORDER BY n.nspname = 'tsql' LIMIT 1", Pg());
            info.Parameters.AddWithValue("p", name);
            info.Parameters.AddWithValue("s", schema);
            info.Parameters.AddWithValue("any", parts.Length == 1);   // system procedures (sp_helptext) live in tsql
            string fn, kind, nsp; bool set, isVoid; string[] argNames, modes;
            using (var rd = info.ExecuteReader())
            {
                if (!rd.Read()) throw new SqlError(2812, $"Could not find stored procedure '{proc}'.");
                fn = rd.GetString(0); kind = rd.GetChar(1).ToString(); nsp = rd.GetString(2); set = rd.GetBoolean(3); isVoid = rd.GetBoolean(4);
                argNames = rd.GetFieldValue<string[]>(5); modes = rd.GetFieldValue<string[]>(6);
                if (modes.Length == 0) modes = Enumerable.Repeat("i", rd.GetInt16(7)).ToArray();
            }
            string Mode(string n) { int k = Array.FindIndex(argNames, a => a.Equals(n, StringComparison.OrdinalIgnoreCase)); return k < 0 ? null : modes[k]; }
            var exprs = new List<string>();
            var ps = new List<(string, object)>();
            for (int i = 0; i < args.Count; i++)
            {
                var (an, v, _) = args[i];
                if (v == Default) continue;
                if (an == null) { exprs.Add("@__p" + i); ps.Add(("__p" + i, v)); continue; }
                var m = Mode(an) ?? throw new SqlError(8145, $"@{an} is not a parameter for procedure {name}.");
                if (m == "o" && kind != "p" || m == "t") continue;
                exprs.Add($"\"{argNames[Array.FindIndex(argNames, a => a.Equals(an, StringComparison.OrdinalIgnoreCase))]}\" => {(m == "o" ? "NULL" : "@__p" + i)}");
                ps.Add(("__p" + i, v));
            }
            var call = $"{(kind == "p" ? "CALL" : "SELECT * FROM")} \"{nsp}\".\"{fn}\"({string.Join(", ", exprs)})";
            bool outputs = !set && modes.Any(m => m == "o" || m == "b");
            int status = 0;
            stmtCase = new Dictionary<string, string>();
            if (!outputs && !isVoid) { Query(tw, call, ps, done, 0xC1); }
            else if (isVoid && kind != "p") Query(tw, call, ps, done, 0xC3, send: false).Dispose();
            else
            {
                var values = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                using (var rd = Query(tw, call, ps, done, 0xC3, send: false))
                    if (rd.Read()) for (int i = 0; i < rd.FieldCount; i++) values[rd.GetName(i)] = rd.GetValue(i) switch { DateOnly d => d.ToDateTime(TimeOnly.MinValue), TimeOnly t => t.ToTimeSpan(), var x => x };
                if (values.TryGetValue("return_value", out var rv) && !(rv is DBNull)) status = Convert.ToInt32(rv);
                for (int i = 0; rpc && i < args.Count; i++)
                    if (args[i].output && values.TryGetValue(args[i].name, out var ov)) args[i] = (args[i].name, ov, true);
            }
            if (!rpc) return;
            tw.ReturnStatus(status);
            for (int i = 0; i < args.Count; i++)
                if (args[i].output) tw.ReturnValue(i, "@" + args[i].name, hints[i], args[i].value == Default ? null : args[i].value);
        }

        static string Arg(List<(string name, object value, bool output)> args, int pos, string name) =>
            (args.FirstOrDefault(a => string.Equals(a.name, name, StringComparison.OrdinalIgnoreCase)).value ?? (pos < args.Count && args[pos].name == null ? args[pos].value : null))?.ToString();
    }
}
