// Stand-in for Microsoft SQL Server: the T-SQL engine. One SQLite file per database (<data>/<Name>.sqlite),
// created from db/<Name>/*.sql on first start; a catalogue in the file keeps SQL Server's column types and
// the source of views and procedures.
using System.Globalization;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed record ColDef(string Name, TypeInfo Type, bool Identity = false);

sealed class TableDef
{
    public string Name = "", SqlName = "";
    public char Kind = 'U';   // U table, V view, T temp table / table variable, S system view
    public List<ColDef> Cols = new();
    public ColDef? Find(string n) => Cols.FirstOrDefault(c => string.Equals(c.Name, n, StringComparison.OrdinalIgnoreCase));
    public bool HasIdentity => Cols.Any(c => c.Identity);
}

public sealed class SqlEngine : ISqlEngine
{
    readonly Dictionary<string, SqlDatabase> dbs = new(StringComparer.OrdinalIgnoreCase);

    public SqlEngine(string dataFolder, string scriptsFolder)
    {
        Directory.CreateDirectory(dataFolder);
        foreach (var dir in Directory.GetDirectories(scriptsFolder).OrderBy(d => d, StringComparer.Ordinal))
        {
            string name = Path.GetFileName(dir), file = Path.Combine(dataFolder, name + ".sqlite");
            bool fresh = !File.Exists(file);
            var db = new SqlDatabase(name, file);
            if (fresh)
            {
                try { db.RunScripts(dir); }
                catch
                {
                    db.Dispose();
                    foreach (var f in new[] { file, file + "-wal", file + "-shm" }) if (File.Exists(f)) File.Delete(f);
                    throw;
                }
            }
            dbs[name] = db;
        }
    }

    /// <summary>
    /// Database names match case-insensitively, and only databases whose scripts folder existed at
    /// start can be opened; none is added afterwards, unlike SQL Server.
    /// </summary>
    public ISqlSession OpenSession(string database) =>
        dbs.TryGetValue(database ?? "", out var db) ? new SqlSession(db) : throw new ArgumentException($"Cannot open database \"{database}\" requested by the login.");
}

/// <summary>One database: its SQLite connection (used under Gate by one session at a time) and catalogue.</summary>
sealed class SqlDatabase : IDisposable
{
    public readonly string Name;
    public readonly object Gate = new();
    public readonly SqliteConnection Conn;
    public readonly Dictionary<string, TableDef> Tables = new(StringComparer.OrdinalIgnoreCase);
    public readonly Dictionary<string, string> Procs = new(StringComparer.OrdinalIgnoreCase);
    readonly Dictionary<string, ProcedureStatementBody> parsed = new(StringComparer.OrdinalIgnoreCase);
    public SqlSession? Current;
    static int sessionIds;
    public static int NextSessionId() => Interlocked.Increment(ref sessionIds) + 50;

    public SqlDatabase(string name, string file)
    {
        Name = name;
        Conn = new SqliteConnection(new SqliteConnectionStringBuilder { DataSource = file, Pooling = false }.ToString());
        Conn.Open();
        SqlFunctions.Register(Conn, ObjectId);
        // The INFORMATION_SCHEMA views are built over the catalogue tables with far fewer columns
        // than SQL Server's, and TABLE_SCHEMA is always dbo.
        Exec("PRAGMA journal_mode=WAL; PRAGMA synchronous=NORMAL;" +
             "CREATE TABLE IF NOT EXISTS __objects(name TEXT COLLATE SQLSRV PRIMARY KEY, type TEXT, source TEXT);" +
             "CREATE TABLE IF NOT EXISTS __columns(tbl TEXT COLLATE SQLSRV, ord INTEGER, name TEXT, type TEXT, ident INTEGER);" +
             "CREATE VIEW IF NOT EXISTS __is_tables AS SELECT db_name() AS TABLE_CATALOG, 'dbo' AS TABLE_SCHEMA, name AS TABLE_NAME, " +
             "  CASE type WHEN 'U' THEN 'BASE TABLE' ELSE 'VIEW' END AS TABLE_TYPE FROM __objects WHERE type IN ('U','V');" +
             "CREATE VIEW IF NOT EXISTS __is_columns AS SELECT 'dbo' AS TABLE_SCHEMA, tbl AS TABLE_NAME, name AS COLUMN_NAME, ord AS ORDINAL_POSITION, " +
             "  type AS DATA_TYPE FROM __columns;" +
             "CREATE VIEW IF NOT EXISTS __sys_objects AS SELECT name, ss_objectid(name) AS object_id, type, " +
             "  CASE type WHEN 'U' THEN 'USER_TABLE' WHEN 'V' THEN 'VIEW' ELSE 'SQL_STORED_PROCEDURE' END AS type_desc FROM __objects;");
        Conn.CreateFunction("db_name", () => Name);
        void Sys(string n, string sql, params (string, TypeInfo)[] cols) =>
            Tables[n] = new TableDef { Name = n, SqlName = sql, Kind = 'S', Cols = cols.Select(c => new ColDef(c.Item1, c.Item2)).ToList() };
        var nv = TypeInfo.Str(true, 128);
        Sys("INFORMATION_SCHEMA.TABLES", "__is_tables", ("TABLE_CATALOG", nv), ("TABLE_SCHEMA", nv), ("TABLE_NAME", nv), ("TABLE_TYPE", TypeInfo.Str(false, 10)));
        Sys("INFORMATION_SCHEMA.COLUMNS", "__is_columns", ("TABLE_SCHEMA", nv), ("TABLE_NAME", nv), ("COLUMN_NAME", nv), ("ORDINAL_POSITION", TypeInfo.Int), ("DATA_TYPE", nv));
        // These sys views carry only name, object_id, type and type_desc, unlike SQL Server's
        // catalogue views with schema, dates and more.
        foreach (var (n, filter) in new[] { ("objects", ""), ("tables", "U"), ("views", "V"), ("procedures", "P") })
        {
            if (filter != "") Exec($"CREATE VIEW IF NOT EXISTS __sys_{n} AS SELECT * FROM __sys_objects WHERE type = '{filter}'");
            Sys("sys." + n, "__sys_" + n, ("name", nv), ("object_id", TypeInfo.Int), ("type", TypeInfo.Str(false, 2)), ("type_desc", TypeInfo.Str(true, 60)));
        }
        // Catalogue; left-over temp tables of an earlier run go.
        using (var cmd = Conn.CreateCommand())
        {
            cmd.CommandText = "SELECT o.name, o.type, o.source, c.name, c.type, c.ident FROM __objects o LEFT JOIN __columns c ON c.tbl = o.name ORDER BY o.name, c.ord";
            using var r = cmd.ExecuteReader();
            while (r.Read())
            {
                string n = r.GetString(0), type = r.GetString(1);
                if (type == "P") { Procs[n] = r.GetString(2); continue; }
                if (!Tables.TryGetValue(n, out var t)) Tables[n] = t = new TableDef { Name = n, SqlName = n, Kind = type[0] };
                if (!r.IsDBNull(3)) t.Cols.Add(new ColDef(r.GetString(3), TypeInfo.Parse(r.GetString(4)), r.GetInt64(5) != 0));
            }
        }
    }

    public void Exec(string sql)
    {
        using var cmd = Conn.CreateCommand();
        cmd.CommandText = sql;
        cmd.ExecuteNonQuery();
    }

    /// <summary>
    /// OBJECT_ID here is a hash of the lower-cased last name part, from 1 to 2^30, not an id
    /// allocated as in SQL Server, so it stays the same across runs; database and schema prefixes
    /// are dropped, and # names are looked up in the calling session.
    /// </summary>
    int? ObjectId(string name)
    {
        var n = name.Trim();
        if (n.StartsWith("tempdb.", StringComparison.OrdinalIgnoreCase)) n = n[(n.LastIndexOf('.') + 1)..];
        n = n.Split('.')[^1].Trim('[', ']', '"');
        bool exists = n.StartsWith('#') ? Current?.FindTable(n) != null : Tables.ContainsKey(n) || Procs.ContainsKey(n);
        if (!exists) return null;
        uint h = 2166136261;
        foreach (char ch in n.ToLowerInvariant()) h = (h ^ ch) * 16777619;
        return (int)(h & 0x3fffffff) + 1;
    }

    public void SaveTable(TableDef t, string? source = null)
    {
        DropObject(t.Name);
        Tables[t.Name] = t;
        Exec($"INSERT INTO __objects(name, type, source) VALUES ({SqlTranslator.Lit(t.Name)}, '{t.Kind}', {(source == null ? "NULL" : SqlTranslator.Lit(source))})");
        for (int i = 0; i < t.Cols.Count; i++)
            Exec($"INSERT INTO __columns(tbl, ord, name, type, ident) VALUES ({SqlTranslator.Lit(t.Name)}, {i + 1}, {SqlTranslator.Lit(t.Cols[i].Name)}, '{t.Cols[i].Type}', {(t.Cols[i].Identity ? 1 : 0)})");
    }

    public void SaveProc(string name, string source)
    {
        DropObject(name);
        Procs[name] = source;
        Exec($"INSERT INTO __objects(name, type, source) VALUES ({SqlTranslator.Lit(name)}, 'P', {SqlTranslator.Lit(source)})");
    }

    public void DropObject(string name)
    {
        Tables.Remove(name); Procs.Remove(name); parsed.Remove(name);
        Exec($"DELETE FROM __objects WHERE name = {SqlTranslator.Lit(name)}; DELETE FROM __columns WHERE tbl = {SqlTranslator.Lit(name)}");
    }

    public ProcedureStatementBody? Proc(string name)
    {
        if (parsed.TryGetValue(name, out var p)) return p;
        if (!Procs.TryGetValue(name, out var src)) return null;
        p = SqlInterpreter.Parse(src).OfType<ProcedureStatementBody>().FirstOrDefault()
            ?? throw new SqlError($"The stored source of procedure '{name}' is not a procedure.", 40000);
        return parsed[name] = p;
    }

    /// <summary>Runs db/&lt;Name&gt;/*.sql in name order, batches split on GO lines; the first error is fatal.</summary>
    public void RunScripts(string dir)
    {
        using var session = new SqlSession(this);
        foreach (var file in Directory.GetFiles(dir, "*.sql").OrderBy(f => Path.GetFileName(f), StringComparer.Ordinal))
        {
            var batches = new List<string>(); var cur = new System.Text.StringBuilder();
            foreach (var line in File.ReadAllLines(file))
            {
                if (line.Trim().Equals("GO", StringComparison.OrdinalIgnoreCase)) { batches.Add(cur.ToString()); cur.Clear(); }
                else cur.AppendLine(line);
            }
            batches.Add(cur.ToString());
            // Each script file runs in one SQLite transaction, and the first error undoes the
            // whole file, unlike SQL Server, where batches that succeeded before a failing one
            // stay committed.
            Exec("BEGIN");
            for (int i = 0; i < batches.Count; i++)
            {
                if (string.IsNullOrWhiteSpace(batches[i])) continue;
                if (session.ExecuteBatch(batches[i]).OfType<ErrorResult>().FirstOrDefault() is ErrorResult e)
                {
                    Exec("ROLLBACK");
                    throw new InvalidOperationException($"{Path.GetFileName(file)}, batch {i + 1}: {e.Message}");
                }
            }
            Exec("COMMIT");
        }
    }

    public void Dispose() => Conn.Dispose();
}

/// <summary>A variable: its declared type and its value in SQLite storage form.</summary>
sealed class Var { public TypeInfo Type = TypeInfo.NVarChar; public object? Value; }

/// <summary>A variable scope: a batch, a procedure call or a piece of dynamic SQL.</summary>
sealed class Frame
{
    public readonly Dictionary<string, Var> Vars = new(StringComparer.OrdinalIgnoreCase);
    public readonly List<string> Temps = new();
    public Var? Find(string name) => Vars.GetValueOrDefault(name);
}

sealed class SqlSession : ISqlSession
{
    public readonly SqlDatabase Db;
    public readonly int Id = SqlDatabase.NextSessionId();
    public readonly Dictionary<string, TableDef> Temps = new(StringComparer.OrdinalIgnoreCase);
    public long? ScopeIdentity;
    public long RowCount;
    public int TranCount, LastErrorNumber, tempCounter;
    public bool NoCount;
    public SqlError? CaughtError;
    public string Database => Db.Name;

    public SqlSession(SqlDatabase db) { Db = db; }

    public TableDef? FindTable(string name) =>
        name.StartsWith('#') || name.StartsWith('@') ? Temps.GetValueOrDefault(name) : Db.Tables.GetValueOrDefault(name);

    public List<BatchResult> ExecuteBatch(string sql) => Run(i => i.RunBatch(sql, new Frame(), nested: false));

    public List<BatchResult> ExecuteRpc(string procName, IReadOnlyList<Param> parameters) => Run(i => i.Rpc(procName, parameters));

    /// <summary>
    /// One lock per database lets only one session's batch run at a time, where SQL Server runs
    /// sessions concurrently under its own locking.
    /// </summary>
    List<BatchResult> Run(Action<SqlInterpreter> body)
    {
        var results = new List<BatchResult>();
        lock (Db.Gate)
        {
            Db.Current = this;
            try { body(new SqlInterpreter(this, results)); LastErrorNumber = 0; }
            catch (SqlError e) { results.Add(new ErrorResult(e.Message, e.Number)); LastErrorNumber = e.Number; }
            catch (Exception e) { results.Add(new ErrorResult(e.Message)); }
            finally { Db.Current = null; }
        }
        return results;
    }

    public void DropTemp(string name)
    {
        if (!Temps.Remove(name, out var t)) return;
        try { Db.Exec($"DROP TABLE IF EXISTS temp.{SqlTranslator.Q(t.SqlName)}"); } catch (SqliteException) { }
    }

    public void Dispose()
    {
        lock (Db.Gate) foreach (var n in Temps.Keys.ToList()) DropTemp(n);
    }
}
