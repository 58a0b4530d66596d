// Stand-in for SQL Server: a small TDS server on 127.0.0.1:1433 that hands every statement to PostgreSQL
// (one PostgreSQL database per SQL Server database, objects in schema dbo). Started by run.sh:
//   dotnet SqlServer.dll <data folder>      (PostgreSQL on 127.0.0.1:55432, user postgres; PGBIN = its bin folder)
// Backup and data files are plain SQL scripts (pg_dump) that RESTORE and attach run with psql.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using Npgsql;

namespace SqlServer
{
    static class Program
    {
        public static string DataDir;
        static string pgBin;
        const string Host = "127.0.0.1", Port = "55432";
        /// <summary>Names as the schema scripts and the code write them (lower case -> as written).</summary>
        public static readonly Dictionary<string, string> CaseMap = new Dictionary<string, string>();

        /// <summary>
        /// The T-SQL built-ins the project's SQL uses and the server's catalog views, made in template1
        /// (so in every new database) in schemas tsql and sys, which backups leave out.
        /// </summary>
        const string BuiltIns = @"
CREATE SCHEMA IF NOT EXISTS tsql; CREATE SCHEMA IF NOT EXISTS sys; CREATE SCHEMA IF NOT EXISTS dbo;
CREATE OR REPLACE FUNCTION tsql.isnull(anycompatible, anycompatible) RETURNS anycompatible LANGUAGE sql IMMUTABLE AS 'SELECT coalesce($1, $2)';
CREATE OR REPLACE FUNCTION tsql.len(text) RETURNS int LANGUAGE sql IMMUTABLE AS 'SELECT length(rtrim($1))';
CREATE OR REPLACE FUNCTION tsql.getdate() RETURNS timestamp LANGUAGE sql STABLE AS 'SELECT localtimestamp';
CREATE OR REPLACE FUNCTION tsql.db_name() RETURNS text LANGUAGE sql STABLE AS 'SELECT current_database()::text';
CREATE OR REPLACE FUNCTION tsql.serverproperty(text) RETURNS text LANGUAGE sql STABLE AS
  $$SELECT CASE lower($1) WHEN 'productversion' THEN '15.0.2000.5' WHEN 'servername' THEN 'localhost' WHEN 'edition' THEN 'Express Edition' END$$;
CREATE OR REPLACE FUNCTION tsql.textcat(text, text) RETURNS text LANGUAGE sql IMMUTABLE AS 'SELECT $1 || $2';
DO $$BEGIN CREATE OPERATOR tsql.+ (LEFTARG = text, RIGHTARG = text, FUNCTION = tsql.textcat); EXCEPTION WHEN duplicate_function THEN NULL; END$$;
CREATE OR REPLACE VIEW tsql.sysdatabases AS
  SELECT d.datname::text AS name, d.oid::int AS dbid, shobj_description(d.oid, 'pg_database') AS filename
  FROM pg_database d WHERE NOT d.datistemplate AND d.datname <> 'postgres';
CREATE OR REPLACE VIEW sys.databases AS SELECT name, dbid AS database_id FROM tsql.sysdatabases;
CREATE OR REPLACE VIEW tsql.sysfiles AS
  SELECT 1 AS fileid, current_database()::text AS name, filename FROM tsql.sysdatabases WHERE name = current_database();
CREATE OR REPLACE VIEW tsql.sysobjects AS
  SELECT c.oid::int AS id, c.relname::text AS name, CASE c.relkind WHEN 'v' THEN 'V' ELSE 'U' END::text AS xtype
    FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE n.nspname = 'dbo' AND c.relkind IN ('r', 'v', 'p')
  UNION ALL SELECT p.oid::int, p.proname::text, CASE WHEN p.prokind = 'p' OR p.prorettype = 'void'::regtype THEN 'P' WHEN p.proretset THEN 'TF' ELSE 'FN' END
    FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname = 'dbo'
  UNION ALL SELECT t.oid::int, t.tgname::text, 'TR' FROM pg_trigger t JOIN pg_class c ON c.oid = t.tgrelid
    JOIN pg_namespace n ON n.oid = c.relnamespace WHERE n.nspname = 'dbo' AND NOT t.tgisinternal;
CREATE OR REPLACE VIEW tsql.syscomments AS
  SELECT c.oid::int AS id, pg_get_viewdef(c.oid) AS text FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace WHERE n.nspname = 'dbo' AND c.relkind = 'v'
  UNION ALL SELECT p.oid::int, pg_get_functiondef(p.oid) FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname = 'dbo' AND p.prokind <> 'a'
  UNION ALL SELECT t.oid::int, pg_get_triggerdef(t.oid) FROM pg_trigger t WHERE NOT t.tgisinternal;
CREATE OR REPLACE VIEW sys.objects AS SELECT id AS object_id, name, xtype AS type FROM tsql.sysobjects;
CREATE OR REPLACE VIEW sys.tables AS SELECT object_id, name FROM sys.objects WHERE type = 'U';
CREATE OR REPLACE FUNCTION tsql.sp_helptext(objname text) RETURNS TABLE (""Text"" text) LANGUAGE sql STABLE AS
  $$SELECT l || E'\n' FROM tsql.syscomments c CROSS JOIN regexp_split_to_table(rtrim(c.text, E'\n'), E'\n') l JOIN tsql.sysobjects o ON o.id = c.id WHERE lower(o.name) = lower(objname)$$;
CREATE OR REPLACE FUNCTION tsql.object_id(text) RETURNS int LANGUAGE sql STABLE AS
  $$SELECT id FROM tsql.sysobjects WHERE lower(name) = lower(regexp_replace(regexp_replace($1, '^.*\.', ''), '[][""]', '', 'g')) ORDER BY xtype <> 'U' LIMIT 1$$;
CREATE OR REPLACE FUNCTION tsql.object_name(int) RETURNS text LANGUAGE sql STABLE AS 'SELECT name FROM tsql.sysobjects WHERE id = $1 LIMIT 1';
CREATE OR REPLACE VIEW sys.identity_columns AS
  SELECT c.oid::int AS object_id, a.attname::text AS name, s.seqstart AS seed_value, s.seqincrement AS increment_value
    FROM pg_class c JOIN pg_namespace n ON n.oid = c.relnamespace JOIN pg_attribute a ON a.attrelid = c.oid AND a.attnum > 0 AND NOT a.attisdropped
    JOIN pg_sequence s ON s.seqrelid = pg_get_serial_sequence(format('%I.%I', n.nspname, c.relname), a.attname)::regclass
    WHERE n.nspname = 'dbo' AND c.relkind = 'r';
CREATE OR REPLACE VIEW sys.database_files AS SELECT fileid AS file_id, name, filename AS physical_name, 0 AS type FROM tsql.sysfiles;
";

        static void Main(string[] args)
        {
            DataDir = Path.GetFullPath(args.Length > 0 ? args[0] : "sqldata");
            pgBin = Environment.GetEnvironmentVariable("PGBIN") ?? "/usr/lib/postgresql/15/bin";
            Directory.CreateDirectory(DataDir);
            using (var c = Open("template1")) Exec(c, BuiltIns + "ALTER DATABASE template1 SET search_path = dbo, tsql, public;");
            // master is made here as an ordinary database from template1, with only the tsql and
            // sys views as its catalog. SQL Server's master holds the server's own system tables.
            if (FindDb("master") == null) CreateDb("master", null);
            var dbs = new List<string>();
            using (var c = Open("postgres"))
            using (var rd = new NpgsqlCommand("SELECT datname FROM pg_database WHERE NOT datistemplate AND datname <> 'postgres'", c).ExecuteReader())
                while (rd.Read()) dbs.Add(rd.GetString(0));
            foreach (var d in dbs) using (var c = Open(d)) Exec(c, BuiltIns);   // databases made before a change of the built-ins
            new Thread(Browser) { IsBackground = true }.Start();
            var l = new TcpListener(IPAddress.Loopback, 1433);
            l.Start();
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:1433");
            while (true)
            {
                var client = l.AcceptTcpClient();
                new Thread(() => new Session(client).Run()) { IsBackground = true }.Start();
            }
        }

        /// <summary>The SQL Server Browser (UDP 1434): every named instance is this server on TCP 1433.</summary>
        static void Browser()
        {
            using var u = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434));
            while (true)
            {
                var from = new IPEndPoint(IPAddress.Any, 0);
                var req = u.Receive(ref from);
                if (req.Length == 0 || req[0] < 2 || req[0] > 4) continue;
                // Every request whose first byte is 2 to 4 is answered as this server on TCP 1433,
                // whatever instance name it carries. The SQL Server Browser answers only for
                // instances that are installed.
                var inst = req[0] == 4 ? System.Text.Encoding.ASCII.GetString(req, 1, req.Length - 1).TrimEnd('\0') : "MSSQLSERVER";
                var text = System.Text.Encoding.ASCII.GetBytes($"ServerName;localhost;InstanceName;{inst};IsClustered;No;Version;15.0.2000.5;tcp;1433;;");
                var resp = new byte[3 + text.Length];
                resp[0] = 5; resp[1] = (byte)text.Length; resp[2] = (byte)(text.Length >> 8);
                Array.Copy(text, 0, resp, 3, text.Length);
                u.Send(resp, resp.Length, from);
            }
        }

        public static NpgsqlConnection Open(string pgDb)
        {
            var b = new NpgsqlConnectionStringBuilder { Host = Host, Port = int.Parse(Port), Username = "postgres", Database = pgDb, Pooling = false, CommandTimeout = 0, IncludeErrorDetail = true };
            var c = new NpgsqlConnection(b.ConnectionString);
            c.Open();
            return c;
        }

        public static void Exec(NpgsqlConnection c, string sql, params (string, object)[] ps)
        {
            using var cmd = new NpgsqlCommand(sql, c);
            foreach (var (n, v) in ps) cmd.Parameters.AddWithValue(n, v ?? DBNull.Value);
            cmd.ExecuteNonQuery();
        }

        static string Quote(string n) => "\"" + n.Replace("\"", "\"\"") + "\"";

        /// <summary>The PostgreSQL name of a SQL Server database (names compare case-insensitively), or null.</summary>
        public static string FindDb(string name)
        {
            using var c = Open("postgres");
            using var cmd = new NpgsqlCommand("SELECT datname FROM pg_database WHERE lower(datname) = lower(@n) AND NOT datistemplate", c);
            cmd.Parameters.AddWithValue("n", name);
            return cmd.ExecuteScalar() as string;
        }

        /// <summary>A path the code gave (perhaps with Windows backslashes) as a path here.</summary>
        public static string LocalPath(string p) => p.Replace('\\', '/');

        /// <summary>CREATE DATABASE: schema dbo, search_path, and the data file path recorded as the database's comment.</summary>
        public static void CreateDb(string name, string dataFile)
        {
            if (FindDb(name) != null) throw new SqlError(1801, $"Database '{name}' already exists. Choose a different database name.");
            using var c = Open("postgres");
            Exec(c, $"CREATE DATABASE {Quote(name)} TEMPLATE template1");
            Exec(c, $"ALTER DATABASE {Quote(name)} SET search_path = dbo, tsql, public");
            Exec(c, $"COMMENT ON DATABASE {Quote(name)} IS {Lit(dataFile ?? Path.Combine(DataDir, name + ".mdf"))}");
        }

        static string Lit(string s) => "'" + s.Replace("'", "''") + "'";

        public static void DropDb(string name)
        {
            var pg = FindDb(name) ?? throw new SqlError(3701, $"Cannot drop the database '{name}', because it does not exist or you do not have permission.");
            using var c = Open("postgres");
            // WITH (FORCE) ends the other connections to the database. SQL Server's DROP DATABASE
            // instead fails while the database is in use.
            Exec(c, $"DROP DATABASE {Quote(pg)} WITH (FORCE)");
        }

        /// <summary>The data file path recorded for a database.</summary>
        public static string DataFileOf(string pg)
        {
            using var c = Open("postgres");
            using var cmd = new NpgsqlCommand("SELECT shobj_description(oid, 'pg_database') FROM pg_database WHERE datname = @n", c);
            cmd.Parameters.AddWithValue("n", pg);
            return cmd.ExecuteScalar() as string ?? Path.Combine(DataDir, pg + ".mdf");
        }

        /// <summary>Whether a database is attached with this data file (SQL Server holds such a file open).</summary>
        public static bool InUse(string file)
        {
            using var c = Open("postgres");
            using var cmd = new NpgsqlCommand("SELECT shobj_description(oid, 'pg_database') FROM pg_database", c);
            using var rd = cmd.ExecuteReader();
            while (rd.Read())
                if (!rd.IsDBNull(0) && Path.GetFullPath(rd.GetString(0)) == Path.GetFullPath(LocalPath(file))) return true;
            return false;
        }

        /// <summary>BACKUP DATABASE / detach: the database as a plain SQL script, headed by its name.</summary>
        public static void Dump(string name, string file)
        {
            var pg = FindDb(name) ?? throw new SqlError(911, $"Database '{name}' does not exist. Make sure that the name is entered correctly.");
            file = LocalPath(file);
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(file)));
            var script = Run("pg_dump", null, "-h", Host, "-p", Port, "-U", "postgres", "--format=plain", "--no-owner", "--no-privileges", "-N", "tsql", "-N", "sys", pg);
            File.WriteAllText(file, "-- database: " + pg + "\n" + script);
        }

        /// <summary>The database name a backup or data file holds (its header line, else the file's name).</summary>
        public static string NameInFile(string file)
        {
            file = LocalPath(file);
            if (!File.Exists(file)) throw new SqlError(3201, $"Cannot open backup device '{file}'. Operating system error 2(The system cannot find the file specified.).");
            using var r = new StreamReader(file);
            var first = r.ReadLine() ?? "";
            // A file without the header line is taken to hold a database named after the file
            // itself, whereas SQL Server reads the name from the backup's own header.
            return first.StartsWith("-- database: ") ? first.Substring(13).Trim() : Path.GetFileNameWithoutExtension(file);
        }

        /// <summary>RESTORE / attach: a new database made from a script file.</summary>
        public static void Load(string name, string file, string dataFile)
        {
            file = LocalPath(file);
            NameInFile(file);
            var script = File.ReadAllText(file).Replace("\nCREATE SCHEMA dbo;", "\nCREATE SCHEMA IF NOT EXISTS dbo;");
            lock (CaseMap) TSql.LearnCase(script, CaseMap);
            CreateDb(name, dataFile == null ? null : LocalPath(dataFile));
            try
            {
                Run("psql", script, "-h", Host, "-p", Port, "-U", "postgres", "-q", "-X", "-v", "ON_ERROR_STOP=1", "-d", FindDb(name));
            }
            catch
            {
                DropDb(name);
                throw;
            }
        }

        static string Run(string tool, string stdin, params string[] args)
        {
            var psi = new ProcessStartInfo(Path.Combine(pgBin, tool), args)
            { RedirectStandardOutput = true, RedirectStandardError = true, RedirectStandardInput = stdin != null, UseShellExecute = false };
            using var p = Process.Start(psi);
            var err = p.StandardError.ReadToEndAsync();
            if (stdin != null) { p.StandardInput.Write(stdin); p.StandardInput.Close(); }
            var output = p.StandardOutput.ReadToEnd();
            p.WaitForExit();
            if (p.ExitCode != 0) throw new SqlError(3013, tool + " failed: " + err.Result.Trim());
            return output;
        }
    }

    /// <summary>An error the stand-in reports to the client with a SQL Server error number.</summary>
    class SqlError : Exception
    {
        public readonly int Number;
        public SqlError(int number, string message) : base(message) { Number = number; }
    }
}
