// Stand-in for Microsoft SQL Server: translates T-SQL queries and DML (ScriptDom syntax trees) into SQLite SQL,
// binding names against the catalogue and working out SQL Server's type for every expression.
using System.Globalization;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

/// <summary>SQLite text of an expression and its SQL Server type (null = unknown or NULL).</summary>
sealed record Expr(string Sql, TypeInfo? Type, string? ColName = null, bool IsNull = false);
/// <summary>A result column: its name, type, SQLite alias and (for SELECT @v = ...) the variable it sets.</summary>
sealed record OutCol(string Name, TypeInfo? Type, string SqlAlias, string? Var = null);
sealed record QueryOut(string Sql, List<OutCol> Cols, bool Limited);

sealed class Src { public string Alias = "", Table = ""; public List<ColDef> Cols = new(); }
sealed class Scope
{
    public Scope? Parent; public List<Src> Srcs = new(); public List<OutCol>? Outputs;
}

sealed class SqlTranslator
{
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;
    readonly SqlSession S; readonly Frame F;
    /// <summary>Bound parameters: SQLite name → storage value of the variable.</summary>
    public readonly Dictionary<string, object?> Params = new();
    readonly Dictionary<string, string> paramNames = new(StringComparer.OrdinalIgnoreCase);

    public SqlTranslator(SqlSession s, Frame f) { S = s; F = f; }

    public static string Q(string name) => "[" + name + "]";
    public static string Lit(string s) => "'" + s.Replace("'", "''") + "'";
    static bool Eq(string? a, string? b) => string.Equals(a, b, StringComparison.OrdinalIgnoreCase);
    static SqlError Unsupported(TSqlFragment f) => new($"The SQL Server stand-in does not support {f.GetType().Name} ('{Text(f)}').", 40000);
    public static string Text(TSqlFragment f) => f.ScriptTokenStream == null ? f.GetType().Name
        : string.Concat(Enumerable.Range(f.FirstTokenIndex, Math.Max(0, f.LastTokenIndex - f.FirstTokenIndex + 1)).Select(i => f.ScriptTokenStream[i].Text));

    // ---------------------------------------------------------------- names
    public TableDef ResolveTable(SchemaObjectName n)
    {
        string name = n.BaseIdentifier.Value, schema = n.SchemaIdentifier?.Value ?? "";
        var t = S.FindTable(schema is "" || Eq(schema, "dbo") ? name : schema + "." + name);
        return t ?? throw new SqlError($"Invalid object name '{string.Join(".", n.Identifiers.Select(i => i.Value))}'.", 208);
    }

    Expr Column(ColumnReferenceExpression c, Scope sc)
    {
        if (c.ColumnType != ColumnType.Regular || c.MultiPartIdentifier == null) throw Unsupported(c);
        var ids = c.MultiPartIdentifier.Identifiers.Select(i => i.Value).ToList();
        string col = ids[^1]; string? q = ids.Count > 1 ? ids[^2] : null;
        for (var s = sc; s != null; s = s.Parent)
        {
            if (q == null && s.Outputs?.FirstOrDefault(o => Eq(o.Name, col)) is OutCol oc) return new Expr(Q(oc.SqlAlias), oc.Type, oc.Name);
            var hits = s.Srcs.Where(x => q == null || Eq(x.Alias, q) || Eq(x.Table, q))
                .SelectMany(x => x.Cols.Where(cd => Eq(cd.Name, col)).Select(cd => (x, cd))).ToList();
            if (hits.Count > 1 && q == null) throw new SqlError($"Ambiguous column name '{col}'.", 209);
            if (hits.Count > 0) return new Expr($"{Q(hits[0].x.Alias)}.{Q(hits[0].cd.Name)}", hits[0].cd.Type, hits[0].cd.Name);
            if (q != null && s.Srcs.Any(x => Eq(x.Alias, q) || Eq(x.Table, q))) throw new SqlError($"Invalid column name '{col}'.", 207);
        }
        if (q != null) throw new SqlError($"The multi-part identifier \"{string.Join(".", ids)}\" could not be bound.", 4104);
        throw new SqlError($"Invalid column name '{col}'.", 207);
    }

    string Param(string var)
    {
        var v = F.Find(var) ?? throw new SqlError($"Must declare the scalar variable \"{var}\".", 137);
        if (!paramNames.TryGetValue(var, out var p)) { p = "@p" + paramNames.Count; paramNames[var] = p; }
        Params[p] = v.Value;
        return p;
    }

    // ---------------------------------------------------------------- conversions
    /// <summary>CONVERT/CAST, and the implicit conversion of a value stored into a column of type dst.</summary>
    public Expr Convert(Expr e, TypeInfo dst, int style = -1)
    {
        var t = e.Type;
        if (e.IsNull) return e with { Type = dst };
        bool same = t != null && (dst.IsString ? t.IsString && style < 0
            : dst.IsInteger ? t.IsInteger && (dst.Type != SqlType.Bit || t.Type == SqlType.Bit)
            : dst.Type is SqlType.Decimal or SqlType.Money ? (t.IsInteger || (t.Type == dst.Type && t.Scale <= dst.Scale))
            : dst.Type is SqlType.Float or SqlType.Real ? t.IsNumeric
            : t.Type == dst.Type || (t.Type is SqlType.DateTime or SqlType.DateTime2 && dst.Type is SqlType.DateTime or SqlType.DateTime2));
        if (same)
            return dst.IsString && dst.Length > 0 && (t!.Length <= 0 || t.Length > dst.Length)
                ? new Expr($"substr({e.Sql}, 1, {dst.Length})", dst) : new Expr(e.Sql, dst);
        return new Expr($"ss_conv({e.Sql}, {(t == null ? "NULL" : Lit(t.ToString()))}, {Lit(dst.ToString())}, {style})", dst);
    }

    /// <summary>Converts e only where SQL Server's implicit conversion changes the value (string ↔ date/number).</summary>
    Expr Implicit(Expr e, TypeInfo? to)
    {
        if (to == null || e.Type == null || e.IsNull) return e;
        bool differ = to.IsString != e.Type.IsString || to.IsDateKind != e.Type.IsDateKind || (to.IsDateKind && to.Type != e.Type.Type && (to.Type == SqlType.Date || e.Type.Type == SqlType.Date));
        return differ ? Convert(e, to.IsString ? TypeInfo.Str(to.IsUnicode, -1) : to) : e;
    }

    static Expr Try(Expr e) => e with { Sql = e.Sql.Replace("ss_conv(", "ss_tryconv(") };

    static string ToText(Expr e) => e.Type is { IsString: true } || e.IsNull ? e.Sql
        : $"ss_conv({e.Sql}, {(e.Type == null ? "NULL" : Lit(e.Type.ToString()))}, 'nvarchar(max)', -1)";

    /// <summary>Brings two compared operands to one type as SQL Server would; strings compare case-insensitively.</summary>
    (string a, string b) Align(Expr x, Expr y)
    {
        TypeInfo? tx = x.Type, ty = y.Type;
        if (x.IsNull || y.IsNull) return (x.Sql, y.Sql);
        if (tx != null && ty != null && tx.Type == ty.Type) return (x.Sql, tx.IsString ? y.Sql + " COLLATE SQLSRV" : y.Sql);
        if (tx is { IsDateKind: true } && (ty == null || !ty.IsDateKind || ty.Type != tx.Type) && !(ty?.IsDateKind == true && ty.Rank > tx.Rank))
            return (x.Sql, tx.Type == SqlType.DateTime2 && ty?.Type == SqlType.DateTime ? y.Sql : Convert(y, tx).Sql);
        if (ty is { IsDateKind: true }) { var (b, a) = Align(y, x); return (a, b); }
        if (tx is { IsNumeric: true } && ty is { IsString: true }) return (x.Sql, Try(Convert(y, tx)).Sql);
        if (ty is { IsNumeric: true } && tx is { IsString: true }) return (Try(Convert(x, ty)).Sql, y.Sql);
        if (tx?.IsString != false && ty?.IsString != false) return (x.Sql, y.Sql + " COLLATE SQLSRV");
        return (x.Sql, y.Sql);
    }

    // ---------------------------------------------------------------- expressions
    public Expr X(ScalarExpression e, Scope sc)
    {
        switch (e)
        {
            case IntegerLiteral i:
                return new Expr(i.Value, long.TryParse(i.Value, out var l) && l <= int.MaxValue ? TypeInfo.Int : TypeInfo.Dec(Math.Min(38, i.Value.Length), 0));
            case NumericLiteral n:
                { var dot = n.Value.IndexOf('.'); int s = dot < 0 ? 0 : n.Value.Length - dot - 1; return new Expr(n.Value.StartsWith('.') ? "0" + n.Value : n.Value, TypeInfo.Dec(Math.Max(n.Value.Replace(".", "").Length, s + 1), s)); }
            case RealLiteral r: return new Expr(r.Value, TypeInfo.Float);
            case MoneyLiteral m: return new Expr(m.Value.TrimStart('$'), TypeInfo.Money);
            case StringLiteral s: return new Expr(Lit(s.Value), TypeInfo.Str(s.IsNational, Math.Max(1, s.Value.Length)));
            case NullLiteral: return new Expr("NULL", null, null, true);
            case BinaryLiteral b: return new Expr($"X'{(b.Value.Length % 2 == 1 ? "0" : "")}{b.Value[2..]}'", TypeInfo.VarBinary);
            case VariableReference v: return new Expr(Param(v.Name), F.Find(v.Name)!.Type);
            case GlobalVariableExpression g: return Global(g);
            case ColumnReferenceExpression c: return Column(c, sc);
            case ParenthesisExpression p: { var x = X(p.Expression, sc); return x with { Sql = "(" + x.Sql + ")" }; }
            case UnaryExpression u:
                { var x = X(u.Expression, sc); return x with { Sql = u.UnaryExpressionType switch { UnaryExpressionType.Negative => "(-" + x.Sql + ")", UnaryExpressionType.BitwiseNot => "(~" + x.Sql + ")", _ => x.Sql } }; }
            case BinaryExpression b: return Binary(b.BinaryExpressionType, X(b.FirstExpression, sc), X(b.SecondExpression, sc));
            case ScalarSubquery q: { var o = Query(q.QueryExpression, sc); return new Expr("(" + o.Sql + ")", o.Cols.FirstOrDefault()?.Type); }
            case CastCall c: return Convert(X(c.Parameter, sc), TypeInfo.FromDom(c.DataType));
            case ConvertCall c: return Convert(X(c.Parameter, sc), TypeInfo.FromDom(c.DataType), c.Style == null ? -1 : int.Parse(Text(c.Style).Trim(), Inv));
            case TryCastCall c: { var x = Convert(X(c.Parameter, sc), TypeInfo.FromDom(c.DataType)); return x with { Sql = x.Sql.Replace("ss_conv(", "ss_tryconv(") }; }
            case TryConvertCall c: { var x = Convert(X(c.Parameter, sc), TypeInfo.FromDom(c.DataType), c.Style == null ? -1 : int.Parse(Text(c.Style).Trim(), Inv)); return x with { Sql = x.Sql.Replace("ss_conv(", "ss_tryconv(") }; }
            case CoalesceExpression c:
                {
                    var xs = c.Expressions.Select(a => X(a, sc)).ToList(); var t = Highest(xs);
                    return new Expr($"coalesce({string.Join(", ", xs.Select(a => Implicit(a, t).Sql))})", t);
                }
            case NullIfExpression n:
                { var a = X(n.FirstExpression, sc); var (x, y) = Align(a, X(n.SecondExpression, sc)); return new Expr($"nullif({x}, {y})", a.Type); }
            case IIfCall i:
                {
                    var a = X(i.ThenExpression, sc); var b = X(i.ElseExpression, sc); var t = Highest(new[] { a, b });
                    return new Expr($"(CASE WHEN {B(i.Predicate, sc)} THEN {Implicit(a, t).Sql} ELSE {Implicit(b, t).Sql} END)", t);
                }
            case SearchedCaseExpression c:
                return Case(c.WhenClauses.Select(w => (B(w.WhenExpression, sc), X(w.ThenExpression, sc))).ToList(), c.ElseExpression == null ? null : X(c.ElseExpression, sc));
            case SimpleCaseExpression c:
                {
                    var input = X(c.InputExpression, sc);
                    return Case(c.WhenClauses.Select(w => { var (a, b) = Align(input, X(w.WhenExpression, sc)); return ($"{a} = {b}", X(w.ThenExpression, sc)); }).ToList(),
                        c.ElseExpression == null ? null : X(c.ElseExpression, sc));
                }
            case LeftFunctionCall lf: { var a = X(lf.Parameters[0], sc); return new Expr($"ss_left({ToText(a)}, {X(lf.Parameters[1], sc).Sql})", StrType(a)); }
            case RightFunctionCall rf: { var a = X(rf.Parameters[0], sc); return new Expr($"ss_right({ToText(a)}, {X(rf.Parameters[1], sc).Sql})", StrType(a)); }
            case ParameterlessCall p:
                // Every parameterless call except CURRENT_TIMESTAMP gives the fixed text 'dbo'
                // here. That includes CURRENT_USER, SESSION_USER and SYSTEM_USER. SQL Server
                // returns the actual user or login name of the session.
                return p.ParameterlessCallType == ParameterlessCallType.CurrentTimestamp ? new Expr("ss_getdate()", TypeInfo.DateTime) : new Expr("'dbo'", TypeInfo.NVarChar);
            case FunctionCall fc: return Function(fc, sc);
            default: throw Unsupported(e);
        }
    }

    Expr Global(GlobalVariableExpression g) => g.Name.ToUpperInvariant() switch
    {
        "@@IDENTITY" => new Expr(S.ScopeIdentity?.ToString(Inv) ?? "NULL", TypeInfo.Identity),
        "@@ROWCOUNT" => new Expr(S.RowCount.ToString(Inv), TypeInfo.Int),
        "@@ERROR" => new Expr(S.LastErrorNumber.ToString(Inv), TypeInfo.Int),
        "@@TRANCOUNT" => new Expr(S.TranCount.ToString(Inv), TypeInfo.Int),
        "@@SPID" => new Expr(S.Id.ToString(Inv), TypeInfo.Int),
        "@@FETCH_STATUS" => new Expr("-1", TypeInfo.Int),
        "@@DATEFIRST" => new Expr("1", TypeInfo.Int),
        "@@SERVERNAME" or "@@SERVICENAME" => new Expr("'SQLSERVER'", TypeInfo.NVarChar),
        "@@VERSION" => new Expr("'Microsoft SQL Server 2019 (stand-in on SQLite)'", TypeInfo.NVarChar),
        _ => throw new SqlError($"Unknown global variable {g.Name}.", 137)
    };

    static TypeInfo? Highest(IEnumerable<Expr> xs)
    {
        var ts = xs.Where(x => x.Type != null && !x.IsNull).Select(x => x.Type!).ToList();
        if (ts.Count == 0) return null;
        var top = ts.MaxBy(t => t.Rank)!;
        if (top.IsString) return top with { Length = ts.Where(t => t.IsString).Any(t => t.Length < 0) ? -1 : ts.Where(t => t.IsString).Max(t => t.Length) };
        if (top.Type == SqlType.Decimal)
        {
            int s = ts.Max(t => t.DecShape.s), ip = ts.Max(t => t.DecShape.p - t.DecShape.s);
            return TypeInfo.Dec(Math.Min(38, ip + s), s);
        }
        return top;
    }

    Expr Case(List<(string when, Expr then)> whens, Expr? els)
    {
        var all = whens.Select(w => w.then).Concat(els == null ? Array.Empty<Expr>() : new[] { els }).ToList();
        var t = Highest(all);
        var sql = "(CASE" + string.Concat(whens.Select(w => $" WHEN {w.when} THEN {Implicit(w.then, t).Sql}")) + (els == null ? "" : $" ELSE {Implicit(els, t).Sql}") + " END)";
        return new Expr(sql, t);
    }

    static TypeInfo StrType(Expr a) => a.Type is { IsString: true } ? a.Type with { Type = a.Type.IsUnicode ? SqlType.NVarChar : SqlType.VarChar } : TypeInfo.VarChar;

    Expr Binary(BinaryExpressionType op, Expr a, Expr b)
    {
        TypeInfo? ta = a.Type, tb = b.Type;
        if (op == BinaryExpressionType.Add)
        {
            if (ta is { IsString: true } && tb is { IsString: true })
                return new Expr($"({a.Sql} || {b.Sql})", TypeInfo.Str(ta.IsUnicode || tb.IsUnicode, ta.Length < 0 || tb.Length < 0 ? -1 : Math.Min(ta.Length + tb.Length, ta.IsUnicode || tb.IsUnicode ? 4000 : 8000)));
            if (ta is { IsDateKind: true } && tb is { IsNumeric: true }) return new Expr($"ss_dateadd('day', {b.Sql}, {a.Sql}, {(int)ta.Type})", ta);
            if (tb is { IsDateKind: true } && ta is { IsNumeric: true }) return new Expr($"ss_dateadd('day', {a.Sql}, {b.Sql}, {(int)tb.Type})", tb);
            if (ta == null || tb == null) return new Expr($"ss_add({a.Sql}, {b.Sql})", ta ?? tb);
        }
        if (op == BinaryExpressionType.Subtract && ta is { IsDateKind: true } && tb is { IsNumeric: true })
            return new Expr($"ss_dateadd('day', -({b.Sql}), {a.Sql}, {(int)ta.Type})", ta);
        if (ta is { IsString: true } && tb is { IsNumeric: true }) a = Convert(a, tb);
        if (tb is { IsString: true } && ta is { IsNumeric: true }) b = Convert(b, ta);
        var t = Arith(op, a.Type, b.Type);
        string sym = op switch
        {
            BinaryExpressionType.Add => "+", BinaryExpressionType.Subtract => "-", BinaryExpressionType.Multiply => "*",
            BinaryExpressionType.Divide => "/", BinaryExpressionType.Modulo => "%", BinaryExpressionType.BitwiseAnd => "&",
            BinaryExpressionType.BitwiseOr => "|", BinaryExpressionType.LeftShift => "<<", BinaryExpressionType.RightShift => ">>",
            BinaryExpressionType.BitwiseXor => "^", _ => throw new SqlError($"Operator {op} is not supported.", 40000)
        };
        if (sym == "^") return new Expr($"(({a.Sql} | {b.Sql}) - ({a.Sql} & {b.Sql}))", t);
        // int / int truncates in both engines; anything else divides as real numbers.
        if (sym == "/") return new Expr($"ss_div({a.Sql}, {b.Sql}, {(t is { IsInteger: true } ? 1 : 0)})", t);
        return new Expr($"({a.Sql} {sym} {b.Sql})", t);
    }

    static TypeInfo? Arith(BinaryExpressionType op, TypeInfo? a, TypeInfo? b)
    {
        if (a == null || b == null) return a ?? b;
        if (a.Type is SqlType.Float or SqlType.Real || b.Type is SqlType.Float or SqlType.Real) return TypeInfo.Float;
        if ((a.Type == SqlType.Money && (b.IsInteger || b.Type == SqlType.Money)) || (b.Type == SqlType.Money && a.IsInteger)) return TypeInfo.Money;
        if (a.IsInteger && b.IsInteger) { var t = a.Rank >= b.Rank ? a : b; return t.Type == SqlType.Bit ? TypeInfo.Int : t; }
        if (!a.IsNumeric || !b.IsNumeric) return a.Rank >= b.Rank ? a : b;
        var (p1, s1) = a.DecShape; var (p2, s2) = b.DecShape; int p, s;
        switch (op)
        {
            case BinaryExpressionType.Multiply: p = p1 + p2 + 1; s = s1 + s2; break;
            case BinaryExpressionType.Divide: s = Math.Max(6, s1 + p2 + 1); p = p1 - s1 + s2 + s; break;
            default: s = Math.Max(s1, s2); p = Math.Max(p1 - s1, p2 - s2) + s + 1; break;
        }
        if (p > 38) { int ip = p - s; s = Math.Max(38 - ip, Math.Min(s, 6)); p = 38; }
        return TypeInfo.Dec(p, s);
    }

    static string PartName(ScalarExpression e) => e switch
    {
        ColumnReferenceExpression c => SqlFunctions.Part(c.MultiPartIdentifier.Identifiers[^1].Value),
        Literal s => SqlFunctions.Part(s.Value),
        _ => throw new SqlError("Invalid date part.", 155)
    };

    static TypeInfo? SumType(TypeInfo? t) => t == null ? null : t.Type switch
    {
        SqlType.Decimal => TypeInfo.Dec(38, t.Scale), SqlType.BigInt => TypeInfo.BigInt, SqlType.Money => TypeInfo.Money,
        SqlType.Float or SqlType.Real => TypeInfo.Float, _ when t.IsInteger => TypeInfo.Int, _ => TypeInfo.Float
    };

    Expr Function(FunctionCall fc, Scope sc)
    {
        // (SELECT ... FOR XML PATH(''), TYPE).value('.', 'nvarchar(max)') is the string the subquery built.
        if (fc.CallTarget is ExpressionCallTarget ect && fc.FunctionName.Value.Equals("value", StringComparison.OrdinalIgnoreCase)) return X(ect.Expression, sc);
        if (fc.CallTarget != null) throw Unsupported(fc);
        string name = fc.FunctionName.Value.ToUpperInvariant();
        var ps = fc.Parameters;
        Expr A(int i) => X(ps[i], sc);
        string Args(int from = 0) => string.Join(", ", ps.Skip(from).Select(p => X(p, sc).Sql));
        void Need(int min, int max = -1)
        {
            if (ps.Count < min || ps.Count > (max < 0 ? min : max))
                throw new SqlError($"The {name.ToLowerInvariant()} function requires {min} argument(s).", 174);
        }
        bool distinct = fc.UniqueRowFilter == UniqueRowFilter.Distinct;
        string over = fc.OverClause == null ? "" : Over(fc.OverClause, sc);
        Expr Agg(string fn, Expr arg, TypeInfo? t) => new($"{fn}({(distinct ? "DISTINCT " : "")}{arg.Sql}{(arg.Type is { IsString: true } && fn is "min" or "max" ? " COLLATE SQLSRV" : "")}){over}", t);
        switch (name)
        {
            case "COUNT" or "COUNT_BIG":
                {
                    var t = name == "COUNT" ? TypeInfo.Int : TypeInfo.BigInt;
                    if (ps.Count == 1 && ps[0] is ColumnReferenceExpression { ColumnType: ColumnType.Wildcard }) return new Expr("count(*)" + over, t);
                    Need(1); return Agg("count", A(0), t);
                }
            case "SUM": { Need(1); var a = A(0); return Agg("sum", a, SumType(a.Type)); }
            case "AVG":
                {
                    Need(1); var a = A(0); var t = a.Type;
                    if (t is { IsInteger: true }) { var g = Agg("avg", a, t.Type == SqlType.BigInt ? TypeInfo.BigInt : TypeInfo.Int); return g with { Sql = $"CAST({g.Sql} AS INTEGER)" }; }
                    return Agg("avg", a, t?.Type == SqlType.Decimal ? TypeInfo.Dec(38, Math.Max(6, (int)t.Scale)) : t?.Type == SqlType.Money ? TypeInfo.Money : TypeInfo.Float);
                }
            case "MIN" or "MAX": { Need(1); var a = A(0); return Agg(name.ToLowerInvariant(), a, a.Type); }
            case "STRING_AGG": Need(2); return new Expr($"group_concat({ToText(A(0))}, {A(1).Sql}{OrderBy(fc.WithinGroupClause?.OrderByClause, sc)})", TypeInfo.NVarCharMax);
            case "ROW_NUMBER" or "RANK" or "DENSE_RANK" or "NTILE": return new Expr($"{name.ToLowerInvariant()}({Args()}){over}", TypeInfo.BigInt);
            case "LAG" or "LEAD" or "FIRST_VALUE" or "LAST_VALUE": return new Expr($"{name.ToLowerInvariant()}({Args()}){over}", A(0).Type);
            case "ISNULL": { Need(2); var a = A(0); var b = A(1); var t = a.Type ?? b.Type; return new Expr($"ifnull({a.Sql}, {Implicit(b, t).Sql})", t); }
            case "CONCAT":
                {
                    var xs = ps.Select(p => X(p, sc)).ToList();
                    return new Expr("(" + string.Join(" || ", xs.Select(x => $"coalesce({ToText(x)}, '')")) + ")",
                        TypeInfo.Str(xs.Any(x => x.Type?.IsUnicode == true), xs.Any(x => x.Type?.IsUnicode == true) ? 4000 : 8000));
                }
            case "CONCAT_WS":
                {
                    var sep = A(0); var xs = ps.Skip(1).Select(p => X(p, sc)).ToList();
                    return new Expr($"ss_concat_ws({sep.Sql}, {string.Join(", ", xs.Select(ToText))})", TypeInfo.NVarChar);
                }
            case "SUBSTRING": { Need(3); var a = A(0); return new Expr($"ss_substring({ToText(a)}, {A(1).Sql}, {A(2).Sql})", StrType(a)); }
            case "LEN": Need(1); return new Expr($"ss_len({ToText(A(0))})", TypeInfo.Int);
            case "DATALENGTH": Need(1); return new Expr($"ss_datalength({A(0).Sql})", TypeInfo.Int);
            case "CHARINDEX": Need(2, 3); return new Expr($"ss_charindex({ToText(A(0))}, {ToText(A(1))}, {(ps.Count > 2 ? A(2).Sql : "NULL")})", TypeInfo.Int);
            case "PATINDEX": Need(2); return new Expr($"ss_patindex({A(0).Sql}, {ToText(A(1))})", TypeInfo.Int);
            case "REPLACE": { Need(3); var a = A(0); return new Expr($"ss_replace({ToText(a)}, {ToText(A(1))}, {ToText(A(2))})", StrType(a) with { Length = -1 }); }
            case "LTRIM" or "RTRIM" or "TRIM": { Need(1); var a = A(0); return new Expr($"{name.ToLowerInvariant()}({ToText(a)}, ' ')", StrType(a)); }
            case "UPPER" or "LOWER": { Need(1); var a = A(0); return new Expr($"{name.ToLowerInvariant()}({ToText(a)})", StrType(a)); }
            case "REVERSE": { Need(1); var a = A(0); return new Expr($"ss_reverse({ToText(a)})", StrType(a)); }
            // A second argument to QUOTENAME is allowed by the count check but ignored, so the
            // result always uses square brackets. SQL Server quotes with the character given, such
            // as a single or double quote.
            case "QUOTENAME": Need(1, 2); return new Expr($"('[' || replace({ToText(A(0))}, ']', ']]') || ']')", TypeInfo.Str(true, 258));
            case "STUFF":
                { Need(4); var a = A(0); return new Expr($"ss_stuff({ToText(a)}, {A(1).Sql}, {A(2).Sql}, {ToText(A(3))})", StrType(a) with { Length = -1 }); }
            case "SPACE": Need(1); return new Expr($"ss_space({A(0).Sql})", TypeInfo.VarChar);
            case "REPLICATE": { Need(2); var a = A(0); return new Expr($"ss_replicate({ToText(a)}, {A(1).Sql})", StrType(a) with { Length = -1 }); }
            case "STR": Need(1, 3); return new Expr($"ss_str({A(0).Sql}, {(ps.Count > 1 ? A(1).Sql : "NULL")}, {(ps.Count > 2 ? A(2).Sql : "NULL")})", TypeInfo.Str(false, 8000));
            case "CHAR" or "NCHAR": Need(1); return new Expr($"char({A(0).Sql})", TypeInfo.Str(name == "NCHAR", 1));
            case "ASCII" or "UNICODE": Need(1); return new Expr($"unicode({ToText(A(0))})", TypeInfo.Int);
            case "ABS": { Need(1); var a = A(0); return new Expr($"abs({a.Sql})", a.Type); }
            case "SIGN": { Need(1); var a = A(0); return new Expr($"(CASE WHEN {a.Sql} > 0 THEN 1 WHEN {a.Sql} < 0 THEN -1 ELSE {a.Sql} END)", a.Type); }
            case "ROUND": { Need(2, 3); var a = A(0); return new Expr($"ss_round({a.Sql}, {A(1).Sql}, {(ps.Count > 2 ? A(2).Sql : "NULL")})", a.Type?.IsString == true ? TypeInfo.Float : a.Type); }
            case "FLOOR" or "CEILING":
                { Need(1); var a = A(0); return new Expr($"ss_{name.ToLowerInvariant()}({a.Sql})", a.Type?.Type == SqlType.Decimal ? TypeInfo.Dec(a.Type.Precision, 0) : a.Type); }
            // The result type differs from SQL Server's POWER, which keeps the first argument's
            // type: bigint stays bigint, decimal becomes decimal(38, s) and money stays money.
            // Here any integer argument gives int and everything else gives float.
            case "POWER": { Need(2); var a = A(0); return new Expr($"ss_power({a.Sql}, {A(1).Sql})", a.Type is { IsInteger: true } ? TypeInfo.Int : TypeInfo.Float); }
            case "SQRT": Need(1); return new Expr($"ss_sqrt({A(0).Sql})", TypeInfo.Float);
            case "GETDATE" or "CURRENT_TIMESTAMP": return new Expr("ss_getdate()", TypeInfo.DateTime);
            case "SYSDATETIME": return new Expr("ss_getdate()", TypeInfo.DateTime2);
            // SYSUTCDATETIME is typed datetime here, while in SQL Server it returns datetime2(7),
            // like SYSDATETIME.
            case "GETUTCDATE" or "SYSUTCDATETIME": return new Expr("ss_getutcdate()", TypeInfo.DateTime);
            case "DATEADD":
                {
                    Need(3); var d = A(2); var t = d.Type is { IsDateKind: true } ? d.Type : TypeInfo.DateTime;
                    return new Expr($"ss_dateadd('{PartName(ps[0])}', {A(1).Sql}, {d.Sql}, {(int)t.Type})", t);
                }
            case "DATEDIFF" or "DATEDIFF_BIG": Need(3); return new Expr($"ss_datediff('{PartName(ps[0])}', {A(1).Sql}, {A(2).Sql})", name == "DATEDIFF" ? TypeInfo.Int : TypeInfo.BigInt);
            case "DATEPART": Need(2); return new Expr($"ss_datepart('{PartName(ps[0])}', {A(1).Sql})", TypeInfo.Int);
            case "DATENAME": Need(2); return new Expr($"ss_datename('{PartName(ps[0])}', {A(1).Sql})", TypeInfo.NVarChar);
            case "YEAR" or "MONTH" or "DAY": Need(1); return new Expr($"ss_datepart('{name.ToLowerInvariant()}', {A(0).Sql})", TypeInfo.Int);
            case "EOMONTH": Need(1, 2); return new Expr($"ss_eomonth({A(0).Sql}, {(ps.Count > 1 ? A(1).Sql : "NULL")})", TypeInfo.Date);
            case "DATEFROMPARTS": Need(3); return new Expr($"ss_conv(printf('%04d-%02d-%02d', {Args()}), 'varchar(10)', 'date', -1)", TypeInfo.Date);
            case "ISDATE": Need(1); return new Expr($"ss_isdate({A(0).Sql})", TypeInfo.Int);
            case "ISNUMERIC": Need(1); return new Expr($"ss_isnumeric({A(0).Sql})", TypeInfo.Int);
            case "FORMAT": { Need(2, 3); var a = A(0); return new Expr($"ss_format({a.Sql}, {(a.Type == null ? "NULL" : Lit(a.Type.ToString()))}, {A(1).Sql})", TypeInfo.NVarChar); }
            // IDENT_CURRENT ignores its table-name argument and returns the session's value. SQL
            // Server returns the last identity generated for that table in any session or scope.
            case "SCOPE_IDENTITY" or "IDENT_CURRENT": return new Expr(S.ScopeIdentity?.ToString(Inv) ?? "NULL", TypeInfo.Identity);
            // OBJECT_ID's optional second argument, the object type, is ignored here. SQL Server
            // uses it to return NULL when the named object is of another type.
            case "OBJECT_ID": Need(1, 2); return new Expr($"ss_objectid({A(0).Sql})", TypeInfo.Int);
            case "NEWID": return new Expr("ss_newid()", TypeInfo.Guid);
            // DB_NAME ignores any database-id argument and always names the session's database.
            // SQL Server returns the name of the database with that id.
            case "DB_NAME": return new Expr(Lit(S.Database), TypeInfo.NVarChar);
            // These all give the fixed text 'sa'. SQL Server returns the real user, login,
            // workstation and application names of the session.
            case "USER_NAME" or "SUSER_NAME" or "SUSER_SNAME" or "HOST_NAME" or "APP_NAME": return new Expr("'sa'", TypeInfo.NVarChar);
            case "ERROR_MESSAGE": return new Expr(S.CaughtError == null ? "NULL" : Lit(S.CaughtError.Message), TypeInfo.NVarChar);
            case "ERROR_NUMBER": return new Expr(S.CaughtError?.Number.ToString(Inv) ?? "NULL", TypeInfo.Int);
            // Inside a CATCH, ERROR_SEVERITY is fixed at 16 and ERROR_STATE and ERROR_LINE at 1.
            // SQL Server reports the severity, state and line of the error actually raised.
            case "ERROR_SEVERITY" or "ERROR_STATE" or "ERROR_LINE": return new Expr(S.CaughtError == null ? "NULL" : name == "ERROR_SEVERITY" ? "16" : "1", TypeInfo.Int);
            // Always NULL here. SQL Server returns the name of the stored procedure or trigger in
            // which the error occurred, and NULL only outside one.
            case "ERROR_PROCEDURE": return new Expr("NULL", TypeInfo.NVarChar);
            default: throw new SqlError($"'{fc.FunctionName.Value}' is not a recognized built-in function name.", 195);
        }
    }

    string Over(OverClause o, Scope sc)
    {
        var parts = new List<string>();
        if (o.Partitions.Count > 0) parts.Add("PARTITION BY " + string.Join(", ", o.Partitions.Select(p => X(p, sc).Sql)));
        if (o.OrderByClause != null) parts.Add(OrderBy(o.OrderByClause, sc).TrimStart()[0..]);
        return " OVER (" + string.Join(" ", parts) + ")";
    }

    // ---------------------------------------------------------------- predicates
    public string B(BooleanExpression b, Scope sc)
    {
        switch (b)
        {
            case BooleanBinaryExpression bb:
                return $"({B(bb.FirstExpression, sc)} {(bb.BinaryExpressionType == BooleanBinaryExpressionType.And ? "AND" : "OR")} {B(bb.SecondExpression, sc)})";
            case BooleanNotExpression n: return $"(NOT {B(n.Expression, sc)})";
            case BooleanParenthesisExpression p: return "(" + B(p.Expression, sc) + ")";
            case BooleanIsNullExpression n: return $"({X(n.Expression, sc).Sql} IS {(n.IsNot ? "NOT " : "")}NULL)";
            case BooleanComparisonExpression c:
                {
                    var (x, y) = Align(X(c.FirstExpression, sc), X(c.SecondExpression, sc));
                    string op = c.ComparisonType switch
                    {
                        BooleanComparisonType.Equals => "=", BooleanComparisonType.GreaterThan => ">", BooleanComparisonType.LessThan => "<",
                        BooleanComparisonType.GreaterThanOrEqualTo or BooleanComparisonType.NotLessThan => ">=",
                        BooleanComparisonType.LessThanOrEqualTo or BooleanComparisonType.NotGreaterThan => "<=",
                        BooleanComparisonType.NotEqualToBrackets or BooleanComparisonType.NotEqualToExclamation => "<>",
                        BooleanComparisonType.IsDistinctFrom => "IS NOT", BooleanComparisonType.IsNotDistinctFrom => "IS",
                        _ => throw Unsupported(c)
                    };
                    return $"({x} {op} {y})";
                }
            case BooleanTernaryExpression t:
                {
                    var v = X(t.FirstExpression, sc);
                    var (a, lo) = Align(v, X(t.SecondExpression, sc)); var (a2, hi) = Align(v, X(t.ThirdExpression, sc));
                    var s = $"({a} >= {lo} AND {a2} <= {hi})";
                    return t.TernaryExpressionType == BooleanTernaryExpressionType.NotBetween ? $"(NOT {s})" : s;
                }
            case InPredicate i:
                {
                    var v = X(i.Expression, sc); string not = i.NotDefined ? "NOT " : "";
                    if (i.Subquery != null)
                    {
                        var q = Query(i.Subquery.QueryExpression, sc);
                        return $"({v.Sql}{(v.Type?.IsString == true ? " COLLATE SQLSRV" : "")} {not}IN ({q.Sql}))";
                    }
                    var pairs = i.Values.Select(x => Align(v, X(x, sc))).ToList();
                    if (pairs.All(p => p.a == v.Sql))
                        return $"({v.Sql}{(v.Type?.IsString != false ? " COLLATE SQLSRV" : "")} {not}IN ({string.Join(", ", pairs.Select(p => p.b.Replace(" COLLATE SQLSRV", "")))}))";
                    return $"({not}({string.Join(" OR ", pairs.Select(p => $"{p.a} = {p.b}"))}))";
                }
            case LikePredicate l:
                {
                    var v = ToText(X(l.FirstExpression, sc)); var p = X(l.SecondExpression, sc); string not = l.NotDefined ? "NOT " : "";
                    if (l.EscapeExpression == null && !(l.SecondExpression is StringLiteral s && !s.Value.Contains('[')))
                        return $"({not}ss_like({v}, {ToText(p)}))";
                    return $"({v} {not}LIKE {ToText(p)}{(l.EscapeExpression != null ? " ESCAPE " + X(l.EscapeExpression, sc).Sql : "")})";
                }
            case ExistsPredicate e: return $"(EXISTS ({Query(e.Subquery.QueryExpression, sc).Sql}))";
            default: throw Unsupported(b);
        }
    }

    // ---------------------------------------------------------------- queries
    public QueryOut Query(QueryExpression q, Scope? parent, bool positional = false)
    {
        switch (q)
        {
            case QueryParenthesisExpression p:
                {
                    var inner = Query(p.QueryExpression, parent, positional);
                    if (p.OrderByClause == null && p.OffsetClause == null) return inner;
                    var sc = new Scope { Parent = parent, Outputs = inner.Cols };
                    return inner with { Sql = $"SELECT * FROM ({inner.Sql}){OrderBy(p.OrderByClause, sc)}{Offset(p.OffsetClause, sc, null)}", Limited = true };
                }
            case BinaryQueryExpression b:
                {
                    var l = Query(b.FirstQueryExpression, parent, positional); var r = Query(b.SecondQueryExpression, parent);
                    if (l.Cols.Count != r.Cols.Count)
                        throw new SqlError("All queries combined using a UNION, INTERSECT or EXCEPT operator must have an equal number of expressions in their target lists.", 205);
                    string op = b.BinaryQueryExpressionType switch
                    {
                        BinaryQueryExpressionType.Union => b.All ? "UNION ALL" : "UNION",
                        BinaryQueryExpressionType.Except => "EXCEPT", _ => "INTERSECT"
                    };
                    var cols = l.Cols.Select((c, i) => c with { Type = Highest(new[] { new Expr("", c.Type), new Expr("", r.Cols[i].Type) }) }).ToList();
                    string W(QueryOut x) => x.Limited ? $"SELECT * FROM ({x.Sql})" : x.Sql;
                    var osc = new Scope { Parent = parent, Outputs = cols };
                    return new QueryOut($"{W(l)} {op} {W(r)}{OrderBy(b.OrderByClause, osc)}{Offset(b.OffsetClause, osc, null)}", cols, b.OrderByClause != null);
                }
            case QuerySpecification s: return Spec(s, parent, positional);
            default: throw Unsupported(q);
        }
    }

    QueryOut Spec(QuerySpecification s, Scope? parent, bool positional)
    {
        var sc = new Scope { Parent = parent };
        string from = s.FromClause == null ? "" : " FROM " + string.Join(", ", s.FromClause.TableReferences.Select(t => TableRef(t, sc)));
        var items = new List<string>(); var cols = new List<OutCol>();
        void Add(string sql, string name, TypeInfo? t, string? var = null)
        {
            string alias = positional || name == "" ? "__c" + cols.Count : name;
            items.Add($"{sql} AS {Q(alias)}"); cols.Add(new OutCol(name, t, alias, var));
        }
        foreach (var el in s.SelectElements)
        {
            switch (el)
            {
                case SelectStarExpression st:
                    {
                        var q = st.Qualifier?.Identifiers[^1].Value;
                        var srcs = sc.Srcs.Where(x => q == null || Eq(x.Alias, q) || Eq(x.Table, q)).ToList();
                        if (srcs.Count == 0) throw new SqlError(q == null ? "Must specify table to select from." : $"The multi-part identifier \"{q}\" could not be bound.", q == null ? 263 : 4104);
                        foreach (var x in srcs) foreach (var c in x.Cols) Add($"{Q(x.Alias)}.{Q(c.Name)}", c.Name, c.Type);
                        break;
                    }
                case SelectScalarExpression se:
                    { var e = X(se.Expression, sc); Add(e.Sql, se.ColumnName?.Value ?? e.ColName ?? "", e.Type); break; }
                case SelectSetVariable sv:
                    {
                        var e = X(sv.Expression, sc);
                        if (sv.AssignmentKind != AssignmentKind.Equals) e = Binary(Compound(sv.AssignmentKind), X(sv.Variable, sc), e);
                        Add(e.Sql, "", e.Type, sv.Variable.Name); break;
                    }
                default: throw Unsupported(el);
            }
        }
        var sql = new System.Text.StringBuilder("SELECT ");
        if (s.UniqueRowFilter == UniqueRowFilter.Distinct) sql.Append("DISTINCT ");
        sql.Append(string.Join(", ", items)).Append(from);
        if (s.WhereClause?.SearchCondition != null) sql.Append(" WHERE ").Append(B(s.WhereClause.SearchCondition, sc));
        if (s.GroupByClause != null)
            sql.Append(" GROUP BY ").Append(string.Join(", ", s.GroupByClause.GroupingSpecifications.Select(g => g is ExpressionGroupingSpecification eg
                ? X(eg.Expression, sc) is var x && x.Type?.IsString == true ? x.Sql + " COLLATE SQLSRV" : X(eg.Expression, sc).Sql : throw Unsupported(g))));
        if (s.HavingClause != null) sql.Append(" HAVING ").Append(B(s.HavingClause.SearchCondition, sc));
        var osc = new Scope { Parent = sc, Outputs = cols };
        sql.Append(OrderBy(s.OrderByClause, osc));
        string? top = null;
        // TOP ... PERCENT sets no limit here, so every row is returned. SQL Server returns only
        // that percentage of the rows.
        if (s.TopRowFilter != null && !s.TopRowFilter.Percent) top = X(s.TopRowFilter.Expression, sc).Sql;
        sql.Append(Offset(s.OffsetClause, sc, top));
        // Every FOR XML clause, whatever its mode, only runs the first column's values together as
        // text with no separator and drops the other columns. SQL Server builds XML from all the
        // selected columns.
        if (s.ForClause is XmlForClause)   // the FOR XML PATH('') idiom: the rows' text run together
            return new QueryOut($"SELECT group_concat({Q(cols[0].SqlAlias)}, '') AS {Q(cols[0].SqlAlias)} FROM ({sql})", new List<OutCol> { cols[0] with { Type = TypeInfo.NVarCharMax } }, false);
        return new QueryOut(sql.ToString(), cols, top != null || s.OrderByClause != null);
    }

    string OrderBy(OrderByClause? o, Scope sc)
    {
        if (o == null) return "";
        return " ORDER BY " + string.Join(", ", o.OrderByElements.Select(e =>
        {
            string dir = e.SortOrder == SortOrder.Descending ? " DESC" : "";
            if (e.Expression is IntegerLiteral i) return i.Value + dir;
            var x = X(e.Expression, sc);
            return x.Sql + (x.Type?.IsString == true ? " COLLATE SQLSRV" : "") + dir;
        }));
    }

    string Offset(OffsetClause? o, Scope sc, string? top)
    {
        if (o == null) return top == null ? "" : $" LIMIT {top}";
        return $" LIMIT {(o.FetchExpression == null ? "-1" : X(o.FetchExpression, sc).Sql)} OFFSET {X(o.OffsetExpression, sc).Sql}";
    }

    string TableRef(TableReference t, Scope sc)
    {
        switch (t)
        {
            case NamedTableReference n when n.SchemaObject.SchemaIdentifier == null && ctes.TryGetValue(n.SchemaObject.BaseIdentifier.Value, out var cte):
                {
                    var src = new Src { Alias = n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value, Table = n.SchemaObject.BaseIdentifier.Value, Cols = cte };
                    sc.Srcs.Add(src);
                    return $"{Q(n.SchemaObject.BaseIdentifier.Value)} AS {Q(src.Alias)}";
                }
            case NamedTableReference n:
                {
                    var def = ResolveTable(n.SchemaObject);
                    var src = new Src { Alias = n.Alias?.Value ?? n.SchemaObject.BaseIdentifier.Value, Table = n.SchemaObject.BaseIdentifier.Value, Cols = def.Cols };
                    sc.Srcs.Add(src);
                    return $"{Q(def.SqlName)} AS {Q(src.Alias)}";
                }
            case VariableTableReference v:
                {
                    var def = S.FindTable(v.Variable.Name) ?? throw new SqlError($"Must declare the table variable \"{v.Variable.Name}\".", 1087);
                    var src = new Src { Alias = v.Alias?.Value ?? v.Variable.Name, Table = v.Variable.Name, Cols = def.Cols };
                    sc.Srcs.Add(src);
                    return $"{Q(def.SqlName)} AS {Q(src.Alias)}";
                }
            case QualifiedJoin j:
                {
                    string l = TableRef(j.FirstTableReference, sc), r = TableRef(j.SecondTableReference, sc);
                    string kind = j.QualifiedJoinType switch
                    {
                        QualifiedJoinType.LeftOuter => "LEFT JOIN", QualifiedJoinType.RightOuter => "RIGHT JOIN",
                        QualifiedJoinType.FullOuter => "FULL JOIN", _ => "JOIN"
                    };
                    return $"{l} {kind} {r} ON {B(j.SearchCondition, sc)}";
                }
            case UnqualifiedJoin u when u.UnqualifiedJoinType == UnqualifiedJoinType.CrossJoin:
                return $"{TableRef(u.FirstTableReference, sc)} CROSS JOIN {TableRef(u.SecondTableReference, sc)}";
            case JoinParenthesisTableReference p: return "(" + TableRef(p.Join, sc) + ")";
            case PivotedTableReference pv:
                {
                    // PIVOT: group by the other source columns; one aggregate of CASE per IN column.
                    var inner = new Scope { Parent = sc.Parent };
                    string src = TableRef(pv.TableReference, inner);
                    var pivot = Column(pv.PivotColumn, inner); var value = Column(pv.ValueColumns[0], inner);
                    var groups = inner.Srcs.SelectMany(x => x.Cols.Select(c => (x, c))).Where(g => !Eq(g.c.Name, pivot.ColName) && !Eq(g.c.Name, value.ColName)).ToList();
                    string agg = pv.AggregateFunctionIdentifier.Identifiers[^1].Value.ToLowerInvariant();
                    var aggType = agg switch { "sum" => SumType(value.Type), "count" => TypeInfo.Int, "avg" => value.Type is { IsInteger: true } ? TypeInfo.Int : SumType(value.Type), _ => value.Type };
                    var items = groups.Select(g => $"{Q(g.x.Alias)}.{Q(g.c.Name)} AS {Q(g.c.Name)}")
                        .Concat(pv.InColumns.Select(ic => { var (a, b) = Align(pivot, new Expr(Lit(ic.Value), TypeInfo.NVarChar)); return $"{agg}(CASE WHEN {a} = {b} THEN {value.Sql} END) AS {Q(ic.Value)}"; }));
                    var alias = pv.Alias?.Value ?? "__pivot";
                    sc.Srcs.Add(new Src { Alias = alias, Table = alias, Cols = groups.Select(g => g.c).Concat(pv.InColumns.Select(ic => new ColDef(ic.Value, aggType ?? TypeInfo.Float))).ToList() });
                    return $"(SELECT {string.Join(", ", items)} FROM {src}{(groups.Count > 0 ? " GROUP BY " + string.Join(", ", groups.Select(g => $"{Q(g.x.Alias)}.{Q(g.c.Name)}")) : "")}) AS {Q(alias)}";
                }
            case QueryDerivedTable d:
                {
                    var inner = Query(d.QueryExpression, sc.Parent, d.Columns.Count > 0);
                    var cols = inner.Cols.Select((c, i) => new ColDef(d.Columns.Count > i ? d.Columns[i].Value : c.SqlAlias, c.Type ?? TypeInfo.NVarCharMax)).ToList();
                    string sql = d.Columns.Count == 0 ? inner.Sql
                        : $"SELECT {string.Join(", ", inner.Cols.Select((c, i) => $"{Q(c.SqlAlias)} AS {Q(cols[i].Name)}"))} FROM ({inner.Sql})";
                    if (inner.Cols.Any(c => c.Name == "") && d.Columns.Count == 0)
                        throw new SqlError($"No column name was specified for column {inner.Cols.FindIndex(c => c.Name == "") + 1} of '{d.Alias.Value}'.", 8155);
                    sc.Srcs.Add(new Src { Alias = d.Alias.Value, Table = d.Alias.Value, Cols = cols });
                    return $"({sql}) AS {Q(d.Alias.Value)}";
                }
            default: throw Unsupported(t);
        }
    }

    public static BinaryExpressionType Compound(AssignmentKind k) => k switch
    {
        AssignmentKind.AddEquals or AssignmentKind.ConcatEquals => BinaryExpressionType.Add, AssignmentKind.SubtractEquals => BinaryExpressionType.Subtract,
        AssignmentKind.MultiplyEquals => BinaryExpressionType.Multiply, AssignmentKind.DivideEquals => BinaryExpressionType.Divide,
        AssignmentKind.ModEquals => BinaryExpressionType.Modulo, AssignmentKind.BitwiseAndEquals => BinaryExpressionType.BitwiseAnd,
        AssignmentKind.BitwiseOrEquals => BinaryExpressionType.BitwiseOr, _ => BinaryExpressionType.BitwiseXor
    };

    readonly Dictionary<string, List<ColDef>> ctes = new(StringComparer.OrdinalIgnoreCase);

    /// <summary>WITH common table expressions: the SQLite WITH prefix; the names become visible to FROM clauses.</summary>
    public string With(WithCtesAndXmlNamespaces? w)
    {
        if (w == null || w.CommonTableExpressions.Count == 0) return "";
        var parts = new List<string>();
        foreach (var c in w.CommonTableExpressions)
        {
            string name = c.ExpressionName.Value;
            if (c.QueryExpression is BinaryQueryExpression b)   // a recursive one refers to itself: its anchor gives the columns
                try { ctes[name] = Cols(c, Query(b.FirstQueryExpression, null, true)); } catch (SqlError) { }
            var q = Query(c.QueryExpression, null, true);
            ctes[name] = Cols(c, q);
            parts.Add($"{Q(name)}({string.Join(", ", ctes[name].Select(x => Q(x.Name)))}) AS ({q.Sql})");
        }
        return "WITH RECURSIVE " + string.Join(", ", parts) + " ";
    }

    static List<ColDef> Cols(CommonTableExpression c, QueryOut q) =>
        q.Cols.Select((o, i) => new ColDef(c.Columns.Count > i ? c.Columns[i].Value : o.Name == "" ? o.SqlAlias : o.Name, o.Type ?? TypeInfo.NVarCharMax)).ToList();

    // ---------------------------------------------------------------- DML
    TableDef Target(TableReference t) => t switch
    {
        NamedTableReference n => ResolveTable(n.SchemaObject),
        VariableTableReference v => S.FindTable(v.Variable.Name) ?? throw new SqlError($"Must declare the table variable \"{v.Variable.Name}\".", 1087),
        _ => throw Unsupported(t)
    };

    static ColDef Col(TableDef t, string name) => t.Find(name) ?? throw new SqlError($"Invalid column name '{name}'.", 207);

    /// <summary>INSERT ... VALUES / INSERT ... SELECT. Returns the table too (for SCOPE_IDENTITY).</summary>
    public (string sql, TableDef table) Insert(InsertSpecification ins)
    {
        var t = Target(ins.Target);
        var cols = ins.Columns.Count > 0 ? ins.Columns.Select(c => Col(t, c.MultiPartIdentifier.Identifiers[^1].Value)).ToList()
            : t.Cols.Where(c => !c.Identity).ToList();
        string head = $"INSERT INTO {Q(t.SqlName)} ({string.Join(", ", cols.Select(c => Q(c.Name)))}) ";
        switch (ins.InsertSource)
        {
            case ValuesInsertSource v when v.IsDefaultValues: return ($"INSERT INTO {Q(t.SqlName)} DEFAULT VALUES", t);
            case ValuesInsertSource v:
                var rows = v.RowValues.Select(r =>
                {
                    // One message with number 110 is used for any count mismatch. SQL Server
                    // raises 109 when the column list is longer than the values and 110 only when
                    // it is shorter, each with its own message.
                    if (r.ColumnValues.Count != cols.Count)
                        throw new SqlError("There are fewer columns in the INSERT statement than values specified in the VALUES clause. The number of values in the VALUES clause must match the number of columns specified in the INSERT statement.", 110);
                    return "(" + string.Join(", ", r.ColumnValues.Select((x, i) => Convert(X(x, new Scope()), cols[i].Type).Sql)) + ")";
                });
                return (head + "VALUES " + string.Join(", ", rows), t);
            case SelectInsertSource s:
                var q = Query(s.Select, null, true);
                // Number 121 and one message cover both directions here. SQL Server raises 120
                // when the select list has fewer items than the insert list and 121 when it has
                // more.
                if (q.Cols.Count != cols.Count) throw new SqlError("The select list for the INSERT statement contains a different number of items than the insert list.", 121);
                return (head + $"SELECT {string.Join(", ", q.Cols.Select((c, i) => Convert(new Expr($"{Q("__q")}.{Q(c.SqlAlias)}", c.Type), cols[i].Type).Sql))} FROM ({q.Sql}) AS {Q("__q")}", t);
            default: throw Unsupported(ins.InsertSource);
        }
    }

    /// <summary>UPDATE; with a FROM clause it becomes UPDATE ... FROM (the joined rows keyed by rowid).</summary>
    /// <summary>The table an UPDATE/DELETE names: an alias of its FROM clause or a table.</summary>
    (TableDef t, Src? src, string targetName, string from, Scope sc) DmlTarget(TableReference target, FromClause? fromClause)
    {
        string targetName = target is NamedTableReference n ? n.SchemaObject.BaseIdentifier.Value : ((VariableTableReference)target).Variable.Name;
        var sc = new Scope();
        string from = fromClause == null ? "" : string.Join(", ", fromClause.TableReferences.Select(x => TableRef(x, sc)));
        var src = sc.Srcs.FirstOrDefault(x => Eq(x.Alias, targetName));
        TableDef t;
        if (src != null && FromTable(fromClause!, src.Alias) is TableDef aliased) t = aliased;
        else { t = Target(target); src = sc.Srcs.FirstOrDefault(x => Eq(x.Table, targetName) && x.Cols == t.Cols); }
        return (t, src, targetName, from, sc);
    }

    TableDef? FromTable(FromClause fc, string alias)
    {
        IEnumerable<TableReference> Flat(TableReference r) => r switch
        {
            JoinTableReference j => Flat(j.FirstTableReference).Concat(Flat(j.SecondTableReference)),
            JoinParenthesisTableReference p => Flat(p.Join), _ => new[] { r }
        };
        var hit = fc.TableReferences.SelectMany(Flat).FirstOrDefault(r => r is TableReferenceWithAlias a && Eq(a.Alias?.Value ?? (r as NamedTableReference)?.SchemaObject.BaseIdentifier.Value, alias));
        return hit is NamedTableReference or VariableTableReference ? Target(hit) : null;
    }

    public string Update(UpdateSpecification u)
    {
        var (t, src, targetName, from, sc) = DmlTarget(u.Target, u.FromClause);
        if (src == null)
        {
            src = new Src { Alias = targetName, Table = targetName, Cols = t.Cols };
            sc.Srcs.Insert(0, src);
            from = $"{Q(t.SqlName)} AS {Q(targetName)}" + (from == "" ? "" : ", " + from);
        }
        var sets = u.SetClauses.Select(c => c is AssignmentSetClause a && a.Column != null && a.Variable == null ? a : throw Unsupported(c)).Select(a =>
        {
            var col = Col(t, a.Column.MultiPartIdentifier.Identifiers[^1].Value);
            var v = X(a.NewValue, sc);
            if (a.AssignmentKind != AssignmentKind.Equals) v = Binary(Compound(a.AssignmentKind), X(a.Column, sc), v);
            return (col, Convert(v, col.Type).Sql);
        }).ToList();
        string where = u.WhereClause?.SearchCondition == null ? "" : " WHERE " + B(u.WhereClause.SearchCondition, sc);
        string top = u.TopRowFilter == null ? "" : " LIMIT " + X(u.TopRowFilter.Expression, sc).Sql;
        var inner = $"SELECT {Q(src.Alias)}.rowid AS __rid{string.Concat(sets.Select((s, i) => $", {s.Item2} AS __v{i}"))} FROM {from}{where}{top}";
        return $"UPDATE {Q(t.SqlName)} SET {string.Join(", ", sets.Select((s, i) => $"{Q(s.col.Name)} = __u.__v{i}"))} FROM ({inner}) AS __u WHERE {Q(t.SqlName)}.rowid = __u.__rid";
    }

    public string Delete(DeleteSpecification d)
    {
        var (t, src, targetName, from, sc) = DmlTarget(d.Target, d.FromClause);
        if (src == null)
        {
            src = new Src { Alias = targetName, Table = targetName, Cols = t.Cols };
            sc.Srcs.Insert(0, src);
            from = $"{Q(t.SqlName)} AS {Q(targetName)}" + (from == "" ? "" : ", " + from);
        }
        string where = d.WhereClause?.SearchCondition == null ? "" : " WHERE " + B(d.WhereClause.SearchCondition, sc);
        string top = d.TopRowFilter == null ? "" : " LIMIT " + X(d.TopRowFilter.Expression, sc).Sql;
        if (d.FromClause == null && top == "") return $"DELETE FROM {Q(t.SqlName)} AS {Q(src.Alias)}{where}";
        return $"DELETE FROM {Q(t.SqlName)} WHERE rowid IN (SELECT {Q(src.Alias)}.rowid FROM {from}{where}{top})";
    }
}
