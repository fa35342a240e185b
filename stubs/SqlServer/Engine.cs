// Stand-in for Microsoft SQL Server: the contract between the TDS front end (Tds*.cs)
// and the T-SQL engine that runs the SQL on SQLite (Sql*.cs).
namespace SqlServerStandIn;

/// <summary>SQL Server types a result column or an RPC parameter can carry.</summary>
public enum SqlType { Int, BigInt, SmallInt, TinyInt, Bit, Decimal, Float, Real, Money, NVarChar, VarChar, NChar, Char, Date, DateTime, DateTime2, Time, VarBinary, UniqueIdentifier }

/// <summary>A result column. Decimal uses Precision/Scale; strings and binaries Length (-1 = max).</summary>
public sealed class ColumnInfo
{
    public string Name = "";
    public SqlType Type = SqlType.NVarChar;
    public byte Precision = 18;
    public byte Scale = 2;
    public int Length = 4000;
    public bool Nullable = true;
}

/// <summary>
/// A value is null (SQL NULL) or the CLR type of its column: int, long, short, byte, bool, decimal,
/// double, float, string, DateTime (Date/DateTime/DateTime2), TimeSpan (Time), byte[], Guid.
/// </summary>
public abstract class BatchResult { }

public sealed class QueryResult : BatchResult
{
    public List<ColumnInfo> Columns = new();
    public List<object?[]> Rows = new();
}

/// <summary>Rows touched by an INSERT, UPDATE or DELETE (DONE with a count).</summary>
public sealed class RowCountResult : BatchResult
{
    public long Count;
    public RowCountResult(long count) { Count = count; }
}

/// <summary>An error; the batch stops after it. Reaches the client as SqlException(Message).</summary>
public sealed class ErrorResult : BatchResult
{
    public int Number = 50000;
    public byte Severity = 16;
    public string Message;
    public ErrorResult(string message, int number = 50000) { Message = message; Number = number; }
}

/// <summary>An RPC parameter as the client sent it (value already decoded to the CLR type above).</summary>
public sealed class Param
{
    public string Name = "";      // with its '@'
    public SqlType Type;
    public object? Value;
    public bool Output;
}

public interface ISqlEngine
{
    /// <summary>Opens a session on a database (case-insensitive name); throws if it does not exist.</summary>
    ISqlSession OpenSession(string database);
}

public interface ISqlSession : IDisposable
{
    string Database { get; }
    /// <summary>A SQL batch (TDS SQLBatch). Stops at the first error, which is the last item.</summary>
    List<BatchResult> ExecuteBatch(string sql);
    /// <summary>An RPC: a stored procedure by name, or sp_executesql (@stmt, @params, then the values).</summary>
    List<BatchResult> ExecuteRpc(string procName, IReadOnlyList<Param> parameters);
}
