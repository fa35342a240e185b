// Stand-in for Microsoft SQL Server: T-SQL built-in functions and the SQL Server string comparison,
// registered on each SQLite connection where SQLite lacks SQL Server's meaning.
using System.Collections.Concurrent;
using System.Globalization;
using System.Text;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn;

static class SqlFunctions
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    /// <summary>The error a function raised (SQLite only passes the text on); read after a failed command.</summary>
    [ThreadStatic] public static SqlError? Pending;

    /// <summary>Case-insensitive comparison in which trailing spaces do not count (SQL_Latin1_General_CP1_CI_AS).</summary>
    public static int Compare(string? a, string? b) =>
        string.Compare((a ?? "").TrimEnd(' '), (b ?? "").TrimEnd(' '), StringComparison.OrdinalIgnoreCase);

    static object? N(object? v) => v is DBNull ? null : v;
    static string? S(object? v) => N(v) switch { null => null, string s => s, double d => d.ToString("R", Inv), var o => Convert.ToString(o, Inv) };
    static long L(object? v) => (long)Conv.To(N(v), null, TypeInfo.BigInt)!;
    static double D(object? v) => (double)Conv.To(N(v), null, TypeInfo.Float)!;
    static int Style(object? v) => N(v) is null ? -1 : (int)L(v);

    static T Guard<T>(Func<T> f)
    {
        try { return f(); }
        catch (SqlError e) { Pending = e; throw; }
    }

    public static void Register(SqliteConnection c, Func<string, int?> objectId)
    {
        // Comparison is ordinal after case folding, so punctuation and accented letters sort by
        // code point rather than by the dictionary order of SQL_Latin1_General_CP1_CI_AS.
        c.CreateCollation("SQLSRV", (a, b) => Compare(a, b));
        void F1(string n, Func<object?, object?> f, bool det = true) => c.CreateFunction(n, (object? a) => Guard(() => N(a) is null ? null : f(N(a))), det);
        void F2(string n, Func<object?, object?, object?> f) => c.CreateFunction(n, (object? a, object? b) => Guard(() => f(N(a), N(b))), true);
        void F3(string n, Func<object?, object?, object?, object?> f) => c.CreateFunction(n, (object? a, object? b, object? d) => Guard(() => f(N(a), N(b), N(d))), true);
        void F4(string n, Func<object?, object?, object?, object?, object?> f) => c.CreateFunction(n, (object? a, object? b, object? d, object? e) => Guard(() => f(N(a), N(b), N(d), N(e))), true);

        F4("ss_conv", (v, src, dst, style) => Conv.To(v, src is null ? null : TypeInfo.Parse((string)src), TypeInfo.Parse((string)dst!), Style(style)));
        F4("ss_tryconv", (v, src, dst, style) => { try { return Conv.To(v, src is null ? null : TypeInfo.Parse((string)src), TypeInfo.Parse((string)dst!), Style(style)); } catch (SqlError) { return null; } });
        F2("ss_add", (a, b) => a is null || b is null ? null
            : a is string sa && b is string sb ? sa + sb
            : a is long la && b is long lb ? la + lb : D(a) + D(b));
        // A negative length gives an empty string here, where SQL Server's LEFT and RIGHT raise an
        // error.
        F2("ss_left", (s, n) => S(s) is string x && n is not null ? x[..(int)Math.Clamp(L(n), 0, x.Length)] : null);
        F2("ss_right", (s, n) => S(s) is string x && n is not null ? x[(x.Length - (int)Math.Clamp(L(n), 0, x.Length))..] : null);
        // SUBSTRING('abc', 2, -1) gives '' here; SQL Server rejects a negative length with an
        // error.
        F3("ss_substring", (s, st, len) =>
        {
            if (S(s) is not string x || st is null || len is null) return null;
            long start = L(st), end = start + L(len);   // characters [start, end) counted from 1
            long a = Math.Max(start, 1), b = Math.Min(end, x.Length + 1);
            return b <= a ? "" : x.Substring((int)a - 1, (int)(b - a));
        });
        F1("ss_len", s => (long)S(s)!.TrimEnd(' ').Length);
        // Every string counts two bytes a character and numbers count their text: varchar 'abc'
        // gives 6 and the int 123 gives 6, where SQL Server gives 3 and 4.
        F1("ss_datalength", s => s is byte[] b ? b.Length : (long)Encoding.Unicode.GetByteCount(S(s)!));
        F3("ss_charindex", (find, s, start) =>
        {
            if (S(find) is not string f || S(s) is not string x) return null;
            int from = start is null ? 0 : (int)Math.Max(L(start) - 1, 0);
            return from > x.Length ? 0L : (long)(x.IndexOf(f, from, StringComparison.OrdinalIgnoreCase) + 1);
        });
        F2("ss_patindex", (p, s) => S(p) is string pat && S(s) is string x ? (long)(LikeRegex(pat, true).Match(x) is { Success: true } m ? m.Index + 1 : 0) : null);
        F2("ss_like", (s, p) => S(s) is string x && S(p) is string pat ? (LikeRegex(pat, false).IsMatch(x.TrimEnd(' ')) || LikeRegex(pat, false).IsMatch(x) ? 1L : 0L) : null);
        F3("ss_replace", (s, a, b) => S(s) is string x && S(a) is string f && S(b) is string r
            ? (f.Length == 0 ? x : Regex.Replace(x, Regex.Escape(f), r.Replace("$", "$$"), RegexOptions.IgnoreCase)) : null);
        c.CreateFunction("ss_concat_ws", (object?[] a) => string.Join(S(a[0]) ?? "", a.Skip(1).Select(S).Where(x => x != null)));
        F3("ss_div", (a, b, integer) =>
        {
            if (a is null || b is null) return null;
            if (D(b) == 0) throw new SqlError("Divide by zero error encountered.", 8134);
            return L(integer) != 0 ? (object)(L(a) / L(b)) : D(a) / D(b);
        });
        F4("ss_stuff", (s, st, len, r) =>
        {
            if (S(s) is not string x || st is null || len is null) return null;
            int a = (int)L(st) - 1, n = (int)L(len);
            if (a < 0 || a > x.Length || n < 0) return null;
            return x[..a] + (S(r) ?? "") + x[Math.Min(x.Length, a + n)..];
        });
        // SPACE(-1) and REPLICATE('a', -1) give '' here, but NULL in SQL Server.
        F1("ss_space", n => new string(' ', (int)Math.Max(L(n), 0)));
        F2("ss_replicate", (s, n) => S(s) is string x && n is not null ? string.Concat(Enumerable.Repeat(x, (int)Math.Max(L(n), 0))) : null);
        F1("ss_reverse", s => new string(S(s)!.Reverse().ToArray()));
        F3("ss_str", (x, len, dec) =>
        {
            if (x is null) return null;
            int l = len is null ? 10 : (int)L(len), d = dec is null ? 0 : (int)L(dec);
            var t = Math.Round(D(x), d, MidpointRounding.AwayFromZero).ToString("F" + d, Inv);
            return t.Length > l ? new string('*', l) : t.PadLeft(l);
        });
        F3("ss_round", (x, n, trunc) =>
        {
            if (x is null || n is null) return null;
            int digits = (int)L(n); double f = Math.Pow(10, digits), v = D(x);
            double r = trunc is not null && L(trunc) != 0 ? Math.Truncate(v * f) / f
                : digits >= 0 ? Math.Round(v, Math.Min(digits, 15), MidpointRounding.AwayFromZero) : Math.Round(v * f, MidpointRounding.AwayFromZero) / f;
            return x is long ? (object)(long)r : r;
        });
        // FLOOR and CEILING of a decimal return a float here; SQL Server keeps the argument's
        // type.
        F1("ss_floor", x => x is long ? x : Math.Floor(D(x)));
        F1("ss_ceiling", x => x is long ? x : Math.Ceiling(D(x)));
        F2("ss_power", (x, y) => x is null || y is null ? null : Math.Pow(D(x), D(y)));
        F1("ss_sqrt", x => Math.Sqrt(D(x)));
        // Lone symbols such as '$' give 0 here, whereas SQL Server's ISNUMERIC returns 1 for them.
        F1("ss_isnumeric", x => x is long or double || double.TryParse(S(x), NumberStyles.Float | NumberStyles.AllowThousands | NumberStyles.AllowCurrencySymbol, Inv, out _) ? 1L : 0L);
        c.CreateFunction("ss_isdate", (object? x) => N(x) is string s && Conv.ParseDate(s) is not null ? 1L : 0L);
        c.CreateFunction("ss_getdate", () => DateTime.Now.ToString(Conv.DateTimeFmt, Inv), false);
        c.CreateFunction("ss_getutcdate", () => DateTime.UtcNow.ToString(Conv.DateTimeFmt, Inv), false);
        c.CreateFunction("ss_newid", () => Guid.NewGuid().ToString().ToUpperInvariant(), false);
        // Microsecond and nanosecond parts, which SQL Server accepts, raise error 155 here.
        F4("ss_dateadd", (part, n, d, kind) =>
        {
            if (n is null || d is null) return null;
            var t = Conv.DateOrError(d); var k = (SqlType)L(kind); double x = D(n); int i = (int)Math.Truncate(x);
            t = Part((string)part!) switch
            {
                "year" => t.AddYears(i), "quarter" => t.AddMonths(3 * i), "month" => t.AddMonths(i),
                "day" or "dayofyear" or "weekday" => t.AddDays(i), "week" => t.AddDays(7 * i), "hour" => t.AddHours(i),
                "minute" => t.AddMinutes(i), "second" => t.AddSeconds(i), "millisecond" => t.AddMilliseconds(i),
                var p => throw new SqlError($"'{p}' is not a recognized dateadd option.", 155)
            };
            return Conv.Store(t, k);
        });
        // The result is a bigint; SQL Server's DATEDIFF returns int and fails on overflow, for
        // example in milliseconds across more than about 24 days.
        F3("ss_datediff", (part, a, b) =>
        {
            if (a is null || b is null) return null;
            DateTime x = Conv.DateOrError(a), y = Conv.DateOrError(b);
            return Part((string)part!) switch
            {
                "year" => (long)(y.Year - x.Year),
                "quarter" => (long)(y.Year * 4 + (y.Month - 1) / 3 - x.Year * 4 - (x.Month - 1) / 3),
                "month" => (long)(y.Year * 12 + y.Month - x.Year * 12 - x.Month),
                "day" or "dayofyear" or "weekday" => (long)(y.Date - x.Date).TotalDays,
                "week" => Weeks(y) - Weeks(x),
                "hour" => (long)(y.Date - x.Date).TotalDays * 24 + y.Hour - x.Hour,
                "minute" => (long)((Trunc(y, TimeSpan.TicksPerMinute) - Trunc(x, TimeSpan.TicksPerMinute)).TotalMinutes),
                "second" => (long)((Trunc(y, TimeSpan.TicksPerSecond) - Trunc(x, TimeSpan.TicksPerSecond)).TotalSeconds),
                "millisecond" => (long)((Trunc(y, TimeSpan.TicksPerMillisecond) - Trunc(x, TimeSpan.TicksPerMillisecond)).TotalMilliseconds),
                var p => throw new SqlError($"'{p}' is not a recognized datediff option.", 155)
            };
        });
        F2("ss_datepart", (part, d) => d is null ? null : DatePart((string)part!, Conv.DateOrError(d)));
        F2("ss_datename", (part, d) =>
        {
            if (d is null) return null;
            var t = Conv.DateOrError(d);
            // Month and weekday names are always English, whatever the session language that SQL
            // Server's DATENAME follows.
            return Part((string)part!) switch
            {
                "month" => t.ToString("MMMM", Inv), "weekday" => t.ToString("dddd", Inv),
                _ => Convert.ToString(DatePart((string)part!, t), Inv)
            };
        });
        F2("ss_eomonth", (d, n) =>
        {
            if (d is null) return null;
            var t = Conv.DateOrError(d).AddMonths(n is null ? 0 : (int)L(n));
            return new DateTime(t.Year, t.Month, DateTime.DaysInMonth(t.Year, t.Month)).ToString(Conv.DateFmt, Inv);
        });
        // There is no culture argument and the invariant culture is used, where SQL Server's
        // FORMAT accepts a culture and defaults to the session language.
        F3("ss_format", (v, src, fmt) =>
        {
            if (v is null || S(fmt) is not string f) return null;
            var t = src is null ? null : TypeInfo.Parse((string)src);
            if (t is { IsDateKind: true } || (t is null && v is string s && Conv.ParseDate(s) is not null))
                return Conv.DateOrError(v).ToString(f, Inv);
            return v is long l ? l.ToString(f, Inv) : Convert.ToDecimal(D(v)).ToString(f, Inv);
        });
        c.CreateFunction("ss_objectid", (object? name) => Guard(() => N(name) is string s ? (object?)objectId(s) : null), false);
    }

    static DateTime Trunc(DateTime t, long ticks) => new(t.Ticks / ticks * ticks);
    static long Weeks(DateTime t) => (long)Math.Floor((t.Date - new DateTime(1899, 12, 31)).TotalDays / 7);

    /// <summary>Normalises a date part name or abbreviation (dd, mm, yy, dw, wk ...).</summary>
    public static string Part(string p) => p.ToLowerInvariant() switch
    {
        "year" or "yy" or "yyyy" => "year", "quarter" or "qq" or "q" => "quarter", "month" or "mm" or "m" => "month",
        "dayofyear" or "dy" or "y" => "dayofyear", "day" or "dd" or "d" => "day", "week" or "wk" or "ww" => "week",
        "weekday" or "dw" or "w" => "weekday", "hour" or "hh" => "hour", "minute" or "mi" or "n" => "minute",
        "second" or "ss" or "s" => "second", "millisecond" or "ms" => "millisecond", var o => o
    };

    /// <summary>DATEPART with DATEFIRST 1 (British English: Monday is day 1).</summary>
    static long DatePart(string part, DateTime t)
    {
        int Dow(DateTime x) => ((int)x.DayOfWeek + 6) % 7;   // Monday = 0
        return Part(part) switch
        {
            "year" => t.Year, "quarter" => (t.Month - 1) / 3 + 1, "month" => t.Month, "dayofyear" => t.DayOfYear,
            "day" => t.Day, "weekday" => Dow(t) + 1, "week" => (t.DayOfYear - 1 + Dow(new DateTime(t.Year, 1, 1))) / 7 + 1,
            "hour" => t.Hour, "minute" => t.Minute, "second" => t.Second, "millisecond" => t.Millisecond,
            var p => throw new SqlError($"'{p}' is not a recognized datepart option.", 155)
        };
    }

    static readonly ConcurrentDictionary<(string, bool), Regex> LikeCache = new();
    /// <summary>A T-SQL LIKE pattern (%, _, [a-z], [^x]) as a case-insensitive regex; PATINDEX searches, LIKE matches whole.</summary>
    public static Regex LikeRegex(string pattern, bool search) => LikeCache.GetOrAdd((pattern, search), k =>
    {
        var sb = new StringBuilder(search ? "" : "^");
        var p = k.Item1;
        for (int i = 0; i < p.Length; i++)
        {
            char ch = p[i];
            if (ch == '%') sb.Append(".*");
            else if (ch == '_') sb.Append('.');
            else if (ch == '[' && p.IndexOf(']', i + 1) is int j && j > i)
            {
                var cls = p[(i + 1)..j];
                sb.Append('[').Append(cls.StartsWith('^') ? "^" + Regex.Escape(cls[1..]).Replace("\\-", "-") : Regex.Escape(cls).Replace("\\-", "-")).Append(']');
                i = j;
            }
            else sb.Append(Regex.Escape(ch.ToString()));
        }
        var rx = sb.ToString();
        if (search) { if (rx.StartsWith(".*")) rx = rx[2..]; if (rx.EndsWith(".*")) rx = rx[..^2]; }
        else rx += "$";
        return new Regex(rx, RegexOptions.IgnoreCase | RegexOptions.Singleline | RegexOptions.CultureInvariant);
    });
}
