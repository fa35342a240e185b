// Stand-in for Microsoft SQL Server: SQL Server data types, their SQLite storage form and the conversions
// between them (CONVERT/CAST semantics, British-English day-month-year date strings).
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>An error that reaches the client as an SqlException.</summary>
sealed class SqlError : Exception
{
    public int Number { get; }
    public SqlError(string message, int number = 50000) : base(message) { Number = number; }
}

/// <summary>A SQL Server type with its length (-1 = max), precision and scale.</summary>
sealed record TypeInfo(SqlType Type, int Length = 0, byte Precision = 0, byte Scale = 0)
{
    public static readonly TypeInfo Int = new(SqlType.Int), BigInt = new(SqlType.BigInt), Bit = new(SqlType.Bit),
        Float = new(SqlType.Float), Date = new(SqlType.Date), DateTime = new(SqlType.DateTime),
        DateTime2 = new(SqlType.DateTime2), Time = new(SqlType.Time), Money = new(SqlType.Money, 0, 19, 4),
        NVarChar = new(SqlType.NVarChar, 4000), VarChar = new(SqlType.VarChar, 8000),
        NVarCharMax = new(SqlType.NVarChar, -1), Identity = new(SqlType.Decimal, 0, 38, 0),
        Guid = new(SqlType.UniqueIdentifier), VarBinary = new(SqlType.VarBinary, -1);

    public static TypeInfo Dec(int p, int s) => new(SqlType.Decimal, 0, (byte)Math.Clamp(p, 1, 38), (byte)Math.Clamp(s, 0, Math.Clamp(p, 1, 38)));
    public static TypeInfo Str(bool unicode, int len) => new(unicode ? SqlType.NVarChar : SqlType.VarChar, len);

    public bool IsString => Type is SqlType.NVarChar or SqlType.VarChar or SqlType.NChar or SqlType.Char;
    public bool IsUnicode => Type is SqlType.NVarChar or SqlType.NChar;
    public bool IsInteger => Type is SqlType.Int or SqlType.BigInt or SqlType.SmallInt or SqlType.TinyInt or SqlType.Bit;
    public bool IsExact => IsInteger || Type is SqlType.Decimal or SqlType.Money;
    public bool IsNumeric => IsExact || Type is SqlType.Float or SqlType.Real;
    public bool IsDateKind => Type is SqlType.Date or SqlType.DateTime or SqlType.DateTime2 or SqlType.Time;
    /// <summary>Precision/scale this type has when it meets a decimal in arithmetic.</summary>
    public (int p, int s) DecShape => Type switch
    {
        SqlType.Decimal or SqlType.Money => (Math.Max((int)Precision, 1), Scale),
        SqlType.BigInt => (19, 0), SqlType.Int => (10, 0), SqlType.SmallInt => (5, 0),
        SqlType.TinyInt => (3, 0), SqlType.Bit => (1, 0), _ => (18, 0)
    };

    /// <summary>SQL Server's data type precedence (higher wins).</summary>
    public int Rank => Type switch
    {
        SqlType.DateTime2 => 30, SqlType.DateTime => 29, SqlType.Date => 28, SqlType.Time => 27,
        SqlType.Float => 26, SqlType.Real => 25, SqlType.Decimal => 24, SqlType.Money => 23, SqlType.BigInt => 22,
        SqlType.Int => 21, SqlType.SmallInt => 20, SqlType.TinyInt => 19, SqlType.Bit => 18,
        SqlType.UniqueIdentifier => 15, SqlType.NVarChar => 14, SqlType.NChar => 13, SqlType.VarChar => 12,
        SqlType.Char => 11, _ => 5
    };

    public string Affinity => IsInteger ? "INTEGER" : IsNumeric ? "REAL" : Type == SqlType.VarBinary ? "BLOB"
        : IsDateKind ? "TEXT" : "TEXT COLLATE SQLSRV";

    public override string ToString() => Type switch
    {
        SqlType.Decimal => $"decimal({Precision},{Scale})",
        _ when IsString || Type == SqlType.VarBinary => $"{Type.ToString().ToLowerInvariant()}({(Length < 0 ? "max" : Length.ToString())})",
        _ => Type.ToString().ToLowerInvariant()
    };

    static readonly ConcurrentDictionary<string, TypeInfo> Cache = new(StringComparer.OrdinalIgnoreCase);
    /// <summary>Parses a type as SQL Server writes it ("decimal(18,2)", "nvarchar(max)", "int").</summary>
    public static TypeInfo Parse(string text) => Cache.GetOrAdd(text, t =>
    {
        var name = t.Trim().ToLowerInvariant(); var args = new List<string>();
        int paren = name.IndexOf('(');
        if (paren >= 0) { args.AddRange(name[(paren + 1)..name.LastIndexOf(')')].Split(',').Select(a => a.Trim())); name = name[..paren].Trim(); }
        return FromName(name, args);
    });

    public static TypeInfo FromName(string name, IReadOnlyList<string> args)
    {
        int A(int i, int def) => i < args.Count ? (args[i] == "max" ? -1 : int.Parse(args[i], CultureInfo.InvariantCulture)) : def;
        // In this stub datetimeoffset becomes datetime2 and smalldatetime becomes datetime. So no
        // time-zone offset is kept and no rounding to the minute happens, though SQL Server does
        // both for those types. xml likewise becomes plain varchar(max) with no checking that the
        // text is well-formed XML, which SQL Server does on conversion.
        return name.ToLowerInvariant() switch
        {
            "int" or "integer" => Int, "bigint" => BigInt, "smallint" => new(SqlType.SmallInt), "tinyint" => new(SqlType.TinyInt),
            "bit" => Bit, "decimal" or "numeric" or "dec" => Dec(A(0, 18), A(1, 0)),
            "money" => Money, "smallmoney" => new(SqlType.Money, 0, 10, 4),
            "float" => Float, "real" => new(SqlType.Real), "double precision" => Float,
            "nvarchar" or "nationalvarchar" => new(SqlType.NVarChar, A(0, 1)), "varchar" => new(SqlType.VarChar, A(0, 1)),
            "nchar" or "nationalchar" => new(SqlType.NChar, A(0, 1)), "char" => new(SqlType.Char, A(0, 1)),
            "text" or "sysname" or "xml" => new(SqlType.VarChar, -1), "ntext" => NVarCharMax,
            "date" => Date, "datetime" or "smalldatetime" => DateTime, "datetime2" or "datetimeoffset" => DateTime2, "time" => Time,
            "varbinary" or "binary" or "image" or "timestamp" or "rowversion" => new(SqlType.VarBinary, args.Count > 0 ? A(0, 1) : -1),
            "uniqueidentifier" => Guid,
            _ => throw new SqlError($"Column, parameter, or variable: cannot find data type {name}.", 2715)
        };
    }

    public static TypeInfo FromDom(DataTypeReference dt)
    {
        var args = (dt as ParameterizedDataTypeReference)?.Parameters.Select(p => p.Value.ToLowerInvariant()).ToList() ?? new List<string>();
        string name = dt is SqlDataTypeReference s ? s.SqlDataTypeOption switch
        {
            SqlDataTypeOption.NVarChar => "nvarchar", SqlDataTypeOption.NChar => "nchar", SqlDataTypeOption.SmallDateTime => "smalldatetime",
            var o => o.ToString()
        } : dt.Name.BaseIdentifier.Value;
        // CONVERT(varchar, x) without a length means 30 characters; a declared varchar without one means 1.
        if (args.Count == 0 && name.ToLowerInvariant() is "varchar" or "nvarchar" or "char" or "nchar") args.Add("30");
        return FromName(name, args);
    }

    public ColumnInfo ToColumn(string name) => new()
    {
        Name = name, Type = Type, Precision = Type == SqlType.Money ? (byte)19 : Precision == 0 ? (byte)18 : Precision,
        Scale = Type == SqlType.Money ? (byte)4 : Scale,
        Length = IsString ? (Length == 0 ? 4000 : Length) : Type == SqlType.VarBinary ? (Length == 0 ? -1 : Length) : 0
    };

    public static TypeInfo FromParam(Param p) => p.Type switch
    {
        SqlType.Decimal => p.Value is decimal d ? Dec(Math.Max(DecimalPrecision(d), 18), (int)d.Scale) : Dec(18, 4),
        SqlType.NVarChar or SqlType.VarChar or SqlType.NChar or SqlType.Char => new(p.Type, -1),
        SqlType.VarBinary => VarBinary,
        _ => new(p.Type)
    };
    static int DecimalPrecision(decimal d) => Math.Min(38, Math.Abs(d).ToString(CultureInfo.InvariantCulture).Replace(".", "").TrimStart('0').Length + 1);
}

/// <summary>Conversions between SQLite storage values (long, double, string, byte[], null) of SQL Server types.</summary>
static class Conv
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    public const string DateFmt = "yyyy-MM-dd", DateTimeFmt = "yyyy-MM-dd HH:mm:ss.fff", TimeFmt = "HH:mm:ss.fff";

    static readonly string[] IsoFormats =
    {
        "yyyy-MM-dd", "yyyy-MM-dd HH:mm:ss.FFFFFFF", "yyyy-MM-dd HH:mm", "yyyy-MM-ddTHH:mm:ss.FFFFFFF", "yyyy-MM-ddTHH:mm",
        "yyyyMMdd", "yyyyMMdd HH:mm:ss.FFFFFFF", "yyyyMMdd HH:mm", "yyyy/MM/dd", "yyyy/MM/dd HH:mm:ss.FFFFFFF",
        "yyyy-MM-dd hh:mm:ss tt", "yyyy-MM-dd h:mm:ss tt",
    };
    static readonly string[] TimeParts = { "", " H:mm:ss.FFFFFFF", " H:mm", " h:mm:ss.FFFFFFF tt", " h:mm tt", " h:mm:ss.FFFFFFFtt", " h:mmtt" };
    static readonly string[] DmyFormats = Build(new[] { "d/M/yyyy", "d-M-yyyy", "d.M.yyyy", "d/M/yy", "d-M-yy", "d MMM yyyy", "d-MMM-yyyy", "d MMMM yyyy", "MMM d yyyy", "MMM d, yyyy" });
    static readonly string[] MdyFormats = Build(new[] { "M/d/yyyy", "M-d-yyyy", "M.d.yyyy", "M/d/yy", "MMM d yyyy", "MMM d, yyyy", "d MMM yyyy" });
    static readonly string[] TimeOnly = { "H:mm:ss.FFFFFFF", "H:mm", "h:mm:ss.FFFFFFF tt", "h:mm tt", "h:mmtt", "h:mm:ss.FFFFFFFtt" };
    static string[] Build(string[] dates) => dates.SelectMany(d => TimeParts.Select(t => d + t)).ToArray();

    /// <summary>Parses a date string as SQL Server does with DATEFORMAT dmy (mdy for styles 1, 101, 10, 110).</summary>
    public static DateTime? ParseDate(string s, int style = -1)
    {
        s = System.Text.RegularExpressions.Regex.Replace(s.Trim(), @"\s+", " ");
        if (s.Length == 0) return new DateTime(1900, 1, 1);
        const DateTimeStyles st = DateTimeStyles.AllowWhiteSpaces;
        // In this stub ISO-shaped strings are always read as year-month-day, whatever the target
        // type. Under DATEFORMAT dmy, SQL Server reads the dashed yyyy-mm-dd form as
        // year-day-month when converting to datetime or smalldatetime, and only date and datetime2
        // keep year-month-day.
        if (DateTime.TryParseExact(s, IsoFormats, Inv, st, out var d)) return d;
        var fmts = style is 1 or 101 or 10 or 110 ? MdyFormats : DmyFormats;
        if (DateTime.TryParseExact(s, fmts, Inv, st, out d)) return d;
        if (DateTime.TryParseExact(s, TimeOnly, Inv, st, out d)) return new DateTime(1900, 1, 1) + d.TimeOfDay;
        return null;
    }

    public static DateTime? AsDate(object? v) => v switch
    {
        string s => ParseDate(s), long l => new DateTime(1900, 1, 1).AddDays(l), double x => new DateTime(1900, 1, 1).AddDays(x), _ => null
    };

    public static DateTime DateOrError(object? v) => AsDate(v)
        ?? throw new SqlError("Conversion failed when converting date and/or time from character string.", 241);

    public static string Store(DateTime d, SqlType t) => t switch
    {
        SqlType.Date => d.ToString(DateFmt, Inv), SqlType.Time => d.ToString(TimeFmt, Inv), _ => d.ToString(DateTimeFmt, Inv)
    };

    /// <summary>CONVERT(varchar, date, style).</summary>
    public static string FormatDate(DateTime d, SqlType src, int style)
    {
        string F(string f) => d.ToString(f, Inv);
        string Default() => $"{F("MMM")} {d.Day,2} {d.Year} {(d.Hour % 12 == 0 ? 12 : d.Hour % 12),2}:{F("mm")}{F("tt")}";
        return style switch
        {
            -1 => src switch { SqlType.Date => F("yyyy-MM-dd"), SqlType.Time => F("HH:mm:ss.fffffff"), SqlType.DateTime2 => F("yyyy-MM-dd HH:mm:ss.fffffff"), _ => Default() },
            0 or 100 => Default(), 1 => F("MM/dd/yy"), 101 => F("MM/dd/yyyy"), 3 => F("dd/MM/yy"), 103 => F("dd/MM/yyyy"),
            4 => F("dd.MM.yy"), 104 => F("dd.MM.yyyy"), 5 => F("dd-MM-yy"), 105 => F("dd-MM-yyyy"), 6 => F("dd MMM yy"),
            106 => F("dd MMM yyyy"), 7 => F("MMM dd, yy"), 107 => F("MMM dd, yyyy"), 8 or 108 => F("HH:mm:ss"),
            10 => F("MM-dd-yy"), 110 => F("MM-dd-yyyy"), 11 => F("yy/MM/dd"), 111 => F("yyyy/MM/dd"), 12 => F("yyMMdd"),
            112 => F("yyyyMMdd"), 13 or 113 => F("dd MMM yyyy HH:mm:ss:fff"), 14 or 114 => F("HH:mm:ss:fff"),
            20 or 120 => src == SqlType.Date ? F("yyyy-MM-dd") : F("yyyy-MM-dd HH:mm:ss"), 23 => F("yyyy-MM-dd"),
            21 or 25 or 121 => src == SqlType.Date ? F("yyyy-MM-dd") : F(src == SqlType.DateTime2 ? "yyyy-MM-dd HH:mm:ss.fffffff" : "yyyy-MM-dd HH:mm:ss.fff"),
            126 or 127 => F("yyyy-MM-ddTHH:mm:ss.fff"), 9 or 109 => F("MMM dd yyyy hh:mm:ss:ffftt"),
            _ => Default()
        };
    }

    static string NumText(double x, TypeInfo? src) => src?.Type switch
    {
        SqlType.Decimal => x.ToString("F" + src.Scale, Inv),
        SqlType.Money => x.ToString("F2", Inv),
        SqlType.Float or SqlType.Real => Math.Abs(x) >= 1e6 || (x != 0 && Math.Abs(x) < 1e-4) ? x.ToString("0.#####e+000", Inv) : x.ToString("0.#####", Inv),
        _ => x.ToString("R", Inv)
    };

    /// <summary>Converts a storage value of type src (null = unknown) to the storage value of type dst.</summary>
    public static object? To(object? v, TypeInfo? src, TypeInfo dst, int style = -1)
    {
        if (v is null or DBNull) return null;
        if (dst.IsString)
        {
            string s = v switch
            {
                string str when src is { IsDateKind: true } && AsDate(str) is DateTime d => FormatDate(d, src.Type, style),
                string str => str,
                long l when src?.Type == SqlType.Bit => l != 0 ? "1" : "0",
                long l => l.ToString(Inv),
                double x => NumText(x, src),
                byte[] b => dst.IsUnicode ? Encoding.Unicode.GetString(b) : Encoding.Latin1.GetString(b),
                _ => Convert.ToString(v, Inv) ?? ""
            };
            return dst.Length > 0 && s.Length > dst.Length ? s[..dst.Length] : s;
        }
        if (dst.IsInteger)
        {
            long r = v switch
            {
                long l => l,
                double x => (long)Math.Truncate(x),
                string s when dst.Type == SqlType.Bit && s.Trim().ToLowerInvariant() is "true" or "false" => s.Trim().ToLowerInvariant() == "true" ? 1 : 0,
                string s when s.Trim().Length == 0 => 0,
                string s when long.TryParse(s.Trim(), NumberStyles.AllowLeadingSign, Inv, out var l) => l,
                string s when src is null && double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var x) => (long)Math.Truncate(x),
                string s => throw new SqlError($"Conversion failed when converting the {(src?.IsUnicode == true ? "nvarchar" : "varchar")} value '{s}' to data type {dst.Type.ToString().ToLowerInvariant()}.", 245),
                _ => throw new SqlError($"Implicit conversion to {dst} is not allowed.", 257)
            };
            if (dst.Type == SqlType.Bit) return r != 0 ? 1L : 0L;
            // Only int is range-checked here. A smallint or tinyint value out of range is returned
            // unchanged, whereas SQL Server raises an arithmetic overflow error, for example for
            // CONVERT(tinyint, 300).
            if (dst.Type == SqlType.Int && (r > int.MaxValue || r < int.MinValue)) throw new SqlError($"Arithmetic overflow error converting expression to data type int.", 8115);
            return r;
        }
        if (dst.IsNumeric)
        {
            double r = v switch
            {
                long l => l,
                double x => x,
                string s when s.Trim().Length == 0 && dst.Type != SqlType.Decimal => 0,
                string s when double.TryParse(s.Trim(), NumberStyles.Float, Inv, out var x) => x,
                string s => throw new SqlError(dst.Type == SqlType.Decimal ? "Error converting data type varchar to numeric." : $"Error converting data type varchar to {dst}.", 8114),
                _ => throw new SqlError($"Implicit conversion to {dst} is not allowed.", 257)
            };
            // Decimal and money values stay doubles rounded to the target scale, so digits beyond
            // a double's roughly 15 to 17 significant ones are lost. SQL Server keeps decimal
            // exact up to 38 digits.
            return dst.Type is SqlType.Decimal or SqlType.Money ? Math.Round(r, dst.Type == SqlType.Money ? 4 : dst.Scale, MidpointRounding.AwayFromZero) : r;
        }
        if (dst.IsDateKind)
        {
            var d = v is string s2 ? ParseDate(s2, style) : AsDate(v);
            if (d is null) throw new SqlError("Conversion failed when converting date and/or time from character string.", 241);
            return Store(d.Value, dst.Type);
        }
        if (dst.Type == SqlType.VarBinary)
            return v is string s3 ? (src?.IsUnicode == true ? Encoding.Unicode.GetBytes(s3) : Encoding.Latin1.GetBytes(s3)) : v;
        if (dst.Type == SqlType.UniqueIdentifier)
            return System.Guid.TryParse(Convert.ToString(v, Inv), out var g) ? g.ToString().ToUpperInvariant()
                : throw new SqlError("Conversion failed when converting from a character string to uniqueidentifier.", 8169);
        return v;
    }

    /// <summary>The storage value of a CLR value (an RPC parameter) declared as type t.</summary>
    public static object? FromClr(object? v, TypeInfo t) => v switch
    {
        null or DBNull => null,
        DateTime d => t.IsDateKind ? Store(d, t.Type) : To(Store(d, SqlType.DateTime), TypeInfo.DateTime, t),
        TimeSpan ts => new DateTime(1900, 1, 1).Add(ts).ToString(TimeFmt, Inv),
        bool b => b ? 1L : 0L,
        decimal m => To((double)m, TypeInfo.Float, t),
        double or float => To(Convert.ToDouble(v, Inv), TypeInfo.Float, t),
        int or long or short or byte or sbyte or uint or ushort => To(Convert.ToInt64(v, Inv), TypeInfo.BigInt, t),
        Guid g => g.ToString().ToUpperInvariant(),
        byte[] b => b,
        string s => To(s, TypeInfo.NVarCharMax, t),
        _ => To(Convert.ToString(v, Inv), TypeInfo.NVarCharMax, t)
    };

    /// <summary>The CLR value the client receives for a storage value of type t (null t = unknown → nvarchar).</summary>
    public static object? ToClr(object? v, TypeInfo? t)
    {
        if (v is null or DBNull) return null;
        if (t is null) return v is byte[] ? v : To(v, null, TypeInfo.NVarCharMax);
        try
        {
            switch (t.Type)
            {
                case SqlType.Int: return (int)(long)To(v, null, TypeInfo.BigInt)!;
                case SqlType.BigInt: return (long)To(v, null, TypeInfo.BigInt)!;
                // The casts to short and byte are unchecked, so an out-of-range stored value wraps
                // instead of raising the overflow error SQL Server would give; a tinyint holding
                // 300 comes back as 44.
                case SqlType.SmallInt: return (short)(long)To(v, null, TypeInfo.BigInt)!;
                case SqlType.TinyInt: return (byte)(long)To(v, null, TypeInfo.BigInt)!;
                case SqlType.Bit: return (long)To(v, null, TypeInfo.Bit)! != 0;
                case SqlType.Float: return (double)To(v, null, TypeInfo.Float)!;
                case SqlType.Real: return (float)(double)To(v, null, TypeInfo.Float)!;
                case SqlType.Decimal: case SqlType.Money:
                    var dv = v is long l ? l : (double)To(v, null, TypeInfo.Float)!;
                    int scale = t.Type == SqlType.Money ? 4 : t.Scale;
                    return Math.Round(Convert.ToDecimal(dv), scale, MidpointRounding.AwayFromZero);
                case SqlType.Date: return DateOrError(v).Date;
                case SqlType.DateTime: case SqlType.DateTime2: return DateOrError(v);
                case SqlType.Time: return DateOrError(v).TimeOfDay;
                case SqlType.VarBinary: return v as byte[] ?? To(v, null, t);
                case SqlType.UniqueIdentifier: return System.Guid.Parse(Convert.ToString(v, Inv)!);
                case SqlType.Char: case SqlType.NChar:   // fixed-length strings come back padded
                    var text = (string)To(v, null, TypeInfo.NVarCharMax)!;
                    return t.Length > 0 && text.Length < t.Length ? text.PadRight(t.Length) : text;
                default: return To(v, null, TypeInfo.NVarCharMax);
            }
        }
        catch (Exception e) when (e is FormatException or InvalidCastException or OverflowException)
        {
            throw new SqlError($"Conversion failed when converting the value '{v}' to data type {t}.", 245);
        }
    }
}
