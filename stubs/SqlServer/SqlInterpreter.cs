// Stand-in for Microsoft SQL Server: runs T-SQL statement by statement — control flow, variables, procedures,
// dynamic SQL and DDL here; queries and DML through SqlTranslator on SQLite.
using System.Globalization;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;
using Microsoft.SqlServer.TransactSql.ScriptDom;

namespace SqlServerStandIn;

sealed class SqlInterpreter
{
    enum Flow { Next, Break, Continue, Return }
    readonly SqlSession S;
    List<BatchResult> Out;
    int depth;

    public SqlInterpreter(SqlSession s, List<BatchResult> output) { S = s; Out = output; }

    public static IList<TSqlStatement> Parse(string sql)
    {
        var script = (TSqlScript)new TSql160Parser(true).Parse(new StringReader(sql), out var errors);
        if (errors.Count > 0) throw new SqlError($"Incorrect syntax near line {errors[0].Line}: {errors[0].Message}", 102);
        return script.Batches.SelectMany(b => b.Statements).ToList();
    }

    /// <summary>Runs a batch. Temp tables of a nested scope (dynamic SQL) go at its end; a client batch's stay with the session.</summary>
    public void RunBatch(string sql, Frame f, bool nested = true)
    {
        try { RunList(Parse(sql), f); }
        finally { if (nested) foreach (var t in f.Temps) S.DropTemp(t); }
    }

    /// <summary>An RPC: sp_executesql (@stmt, @params, values) or a stored procedure with named parameters.</summary>
    public void Rpc(string name, IReadOnlyList<Param> ps)
    {
        name = name.Split('.')[^1].Trim('[', ']');
        if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
        {
            var f = new Frame();
            if (ps.Count > 1 && ps[1].Value is string decl) Declare(f, decl);
            // Arguments are matched to the declared parameters by name, and in this stub the
            // values of OUTPUT parameters are not sent back to the RPC caller, unlike SQL Server,
            // which returns them with the results.
            foreach (var p in ps.Skip(2))
                if (f.Find(p.Name) is Var v) v.Value = Conv.To(Conv.FromClr(p.Value, TypeInfo.FromParam(p)), TypeInfo.FromParam(p), v.Type);
            RunBatch(ps.Count > 0 ? ps[0].Value as string ?? "" : "", f);
            return;
        }
        // Every RPC argument gets a null Output here, so a stored procedure called by RPC never
        // hands OUTPUT parameter values back to the client in this stub, unlike SQL Server.
        var args = ps.Select(p => new Arg(p.Name, Conv.FromClr(p.Value, TypeInfo.FromParam(p)), TypeInfo.FromParam(p), null)).ToList();
        CallProc(name, args);
    }

    void Declare(Frame f, string decl)
    {
        decl = Regex.Replace(decl, @"\b(output|out|readonly)\b", "", RegexOptions.IgnoreCase);
        foreach (var d in Parse("DECLARE " + decl).OfType<DeclareVariableStatement>().SelectMany(s => s.Declarations))
            f.Vars[d.VariableName.Value] = new Var { Type = TypeInfo.FromDom(d.DataType) };
    }

    sealed record Arg(string? Name, object? Value, TypeInfo? Type, Var? Output);

    void CallProc(string name, List<Arg> args)
    {
        var proc = S.Db.Proc(name) ?? throw new SqlError($"Could not find stored procedure '{name}'.", 2812);
        if (++depth > 32) throw new SqlError("Maximum stored procedure, function, trigger, or view nesting level exceeded (limit 32).", 217);
        var f = new Frame(); bool noCount = S.NoCount;
        var outs = new List<(Var inner, Var outer)>();
        try
        {
            for (int i = 0; i < proc.Parameters.Count; i++)
            {
                var p = proc.Parameters[i]; var t = TypeInfo.FromDom(p.DataType); string pn = p.VariableName.Value;
                var a = args.FirstOrDefault(x => x.Name != null && x.Name.TrimStart('@').Equals(pn.TrimStart('@'), StringComparison.OrdinalIgnoreCase))
                        ?? (i < args.Count && string.IsNullOrEmpty(args[i].Name) ? args[i] : null);
                var v = new Var { Type = t };
                if (a != null) v.Value = Conv.To(a.Value, a.Type, t);
                else if (p.Value != null) { var (val, vt) = Eval(p.Value, f); v.Value = Conv.To(val, vt, t); }
                else throw new SqlError($"Procedure or function '{name}' expects parameter '{pn}', which was not supplied.", 201);
                f.Vars[pn] = v;
                if (a?.Output != null) outs.Add((v, a.Output));
            }
            foreach (var a in args.Where(a => a.Name is { Length: > 0 } && !proc.Parameters.Any(p => p.VariableName.Value.TrimStart('@').Equals(a.Name.TrimStart('@'), StringComparison.OrdinalIgnoreCase))))
                throw new SqlError($"{a.Name} is not a parameter for procedure {name}.", 8145);
            if (proc.StatementList != null) RunList(proc.StatementList.Statements, f);
            foreach (var (inner, outer) in outs) outer.Value = Conv.To(inner.Value, inner.Type, outer.Type);
        }
        finally { foreach (var t in f.Temps) S.DropTemp(t); S.NoCount = noCount; depth--; }
    }

    Flow RunList(IEnumerable<TSqlStatement> list, Frame f)
    {
        foreach (var st in list) { var fl = Run(st, f); if (fl != Flow.Next) return fl; }
        return Flow.Next;
    }

    // ---------------------------------------------------------------- SQLite access
    SqliteCommand Command(string sql, SqlTranslator t)
    {
        var cmd = S.Db.Conn.CreateCommand();
        cmd.CommandText = sql;
        foreach (var (k, v) in t.Params) cmd.Parameters.AddWithValue(k, v ?? DBNull.Value);
        return cmd;
    }

    static SqlError Map(SqliteException e)
    {
        if (SqlFunctions.Pending is SqlError p) { SqlFunctions.Pending = null; return p; }
        var m = Regex.Replace(e.Message, @"^SQLite Error \d+: '(.*)'\.?$", "$1", RegexOptions.Singleline);
        Match x;
        if ((x = Regex.Match(m, @"no such table: (\S+)")).Success) return new SqlError($"Invalid object name '{x.Groups[1].Value}'.", 208);
        if ((x = Regex.Match(m, @"no such column: (\S+)")).Success) return new SqlError($"Invalid column name '{x.Groups[1].Value.Split('.')[^1]}'.", 207);
        if ((x = Regex.Match(m, @"NOT NULL constraint failed: ([^.]+)\.([\w#@$]+)")).Success)
            return new SqlError($"Cannot insert the value NULL into column '{x.Groups[2].Value}', table '{x.Groups[1].Value}'; column does not allow nulls. INSERT fails.", 515);
        // Every SQLite UNIQUE failure is reported as a violation of a primary key named PK_
        // followed by the table name. SQL Server names the constraint that was actually broken and
        // also reports UNIQUE KEY constraints and unique indexes as such.
        if ((x = Regex.Match(m, @"UNIQUE constraint failed: ([^.]+)\.")).Success)
            return new SqlError($"Violation of PRIMARY KEY constraint 'PK_{x.Groups[1].Value}'. Cannot insert duplicate key in object 'dbo.{x.Groups[1].Value}'.", 2627);
        return new SqlError(m);
    }

    long NonQuery(string sql, SqlTranslator t)
    {
        SqlFunctions.Pending = null;
        try { using var cmd = Command(sql, t); return cmd.ExecuteNonQuery(); }
        catch (SqliteException e) { throw Map(e); }
    }

    List<object?[]> Rows(string sql, SqlTranslator t)
    {
        SqlFunctions.Pending = null;
        try
        {
            using var cmd = Command(sql, t);
            using var r = cmd.ExecuteReader();
            var rows = new List<object?[]>();
            while (r.Read())
            {
                var row = new object?[r.FieldCount];
                for (int i = 0; i < row.Length; i++) row[i] = r.IsDBNull(i) ? null : r.GetValue(i);
                rows.Add(row);
            }
            return rows;
        }
        catch (SqliteException e) { throw Map(e); }
    }

    (object? value, TypeInfo? type) Eval(ScalarExpression e, Frame f)
    {
        var t = new SqlTranslator(S, f);
        var x = t.X(e, new Scope());
        return (Rows("SELECT " + x.Sql, t)[0][0], x.Type);
    }

    bool Test(BooleanExpression b, Frame f)
    {
        var t = new SqlTranslator(S, f);
        return Rows($"SELECT CASE WHEN {t.B(b, new Scope())} THEN 1 ELSE 0 END", t)[0][0] is long l && l == 1;
    }

    void Count(long n) { S.RowCount = n; if (!S.NoCount) Out.Add(new RowCountResult(n)); }

    // ---------------------------------------------------------------- statements
    Flow Run(TSqlStatement st, Frame f)
    {
        switch (st)
        {
            case SelectStatement s: Select(s, f); break;
            case InsertStatement i: Insert(i.InsertSpecification, f, i.WithCtesAndXmlNamespaces); break;
            case UpdateStatement u: { var t = new SqlTranslator(S, f); var w = t.With(u.WithCtesAndXmlNamespaces); Count(NonQuery(w + t.Update(u.UpdateSpecification), t)); break; }
            case DeleteStatement d: { var t = new SqlTranslator(S, f); var w = t.With(d.WithCtesAndXmlNamespaces); Count(NonQuery(w + t.Delete(d.DeleteSpecification), t)); break; }
            case DeclareVariableStatement d:
                foreach (var el in d.Declarations)
                {
                    var v = new Var { Type = TypeInfo.FromDom(el.DataType) };
                    if (el.Value != null) { var (val, vt) = Eval(el.Value, f); v.Value = Conv.To(val, vt, v.Type); }
                    f.Vars[el.VariableName.Value] = v;
                }
                break;
            case DeclareTableVariableStatement d:
                CreateTable(d.Body.VariableName.Value, d.Body.Definition, f); break;
            case SetVariableStatement s:
                {
                    var v = f.Find(s.Variable.Name) ?? throw new SqlError($"Must declare the scalar variable \"{s.Variable.Name}\".", 137);
                    if (s.Expression == null) throw new SqlError("Cursors are not supported by the SQL Server stand-in.", 40000);
                    ScalarExpression e = s.AssignmentKind == AssignmentKind.Equals ? s.Expression
                        : new BinaryExpression { FirstExpression = s.Variable, SecondExpression = s.Expression, BinaryExpressionType = SqlTranslator.Compound(s.AssignmentKind) };
                    var (val, vt) = Eval(e, f); v.Value = Conv.To(val, vt, v.Type);
                    break;
                }
            case IfStatement i:
                return Test(i.Predicate, f) ? Run(i.ThenStatement, f) : i.ElseStatement != null ? Run(i.ElseStatement, f) : Flow.Next;
            case WhileStatement w:
                while (Test(w.Predicate, f))
                {
                    var fl = Run(w.Statement, f);
                    if (fl == Flow.Break) break;
                    if (fl == Flow.Return) return fl;
                }
                break;
            case BeginEndBlockStatement b: return RunList(b.StatementList.Statements, f);
            case BreakStatement: return Flow.Break;
            case ContinueStatement: return Flow.Continue;
            case ReturnStatement: return Flow.Return;
            case TryCatchStatement tc:
                {
                    int count = Out.Count;
                    try { return RunList(tc.TryStatements.Statements, f); }
                    catch (SqlError e)
                    {
                        var saved = S.CaughtError; S.CaughtError = e;
                        try { return RunList(tc.CatchStatements.Statements, f); } finally { S.CaughtError = saved; }
                    }
                }
            case RaiseErrorStatement r:
                {
                    var msg = Convert.ToString(Eval(r.FirstParameter, f).value, CultureInfo.InvariantCulture) ?? "";
                    var args = r.OptionalParameters.Select(p => Eval(p, f).value).ToList(); int k = 0;
                    msg = Regex.Replace(msg, @"%[-+ 0#]*\d*(\.\d+)?[sdiuxX]", m => k < args.Count ? Convert.ToString(args[k++], CultureInfo.InvariantCulture) ?? "(null)" : m.Value);
                    var sev = Convert.ToInt32(Eval(r.SecondParameter, f).value, CultureInfo.InvariantCulture);
                    // A message of severity 10 or lower is dropped without a trace in this stub,
                    // unlike SQL Server, which sends it to the client as an informational message.
                    // The state argument is never read, and the number is always 50000.
                    if (sev > 10) throw new SqlError(msg, 50000);
                    break;
                }
            case ThrowStatement t:
                if (t.ErrorNumber == null) throw S.CaughtError ?? new SqlError("THROW without parameters must be inside a CATCH block.", 10704);
                throw new SqlError(Convert.ToString(Eval(t.Message, f).value, CultureInfo.InvariantCulture) ?? "", Convert.ToInt32(Eval(t.ErrorNumber, f).value, CultureInfo.InvariantCulture));
            case ExecuteStatement e: Execute(e.ExecuteSpecification, f); break;
            case PredicateSetStatement p:
                if (p.Options.HasFlag(SetOptions.NoCount)) S.NoCount = p.IsOn;
                break;
            case BeginTransactionStatement: S.TranCount++; break;
            // COMMIT with no open transaction is ignored here, unlike SQL Server, which raises
            // error 3902. Neither statement opens or ends a SQLite transaction; only the counter
            // changes.
            case CommitTransactionStatement: S.TranCount = Math.Max(0, S.TranCount - 1); break;
            // ROLLBACK only resets the counter in this stub. Rows written since BEGIN TRANSACTION
            // stay in the database, unlike SQL Server, which undoes them.
            case RollbackTransactionStatement: S.TranCount = 0; break;
            // These statements have no effect in this stub. PRINT sends no message, SET ROWCOUNT
            // limits no rows, SAVE TRANSACTION makes no savepoint and USE switches no database.
            // Indexes (unique ones included), statistics and constraints added by ALTER TABLE are
            // not created, so nothing enforces them.
            case SaveTransactionStatement or PrintStatement or SetCommandStatement or SetTransactionIsolationLevelStatement
                or SetIdentityInsertStatement or SetRowCountStatement or SetOnOffStatement or CreateIndexStatement or DropIndexStatement
                or UseStatement or AlterTableConstraintModificationStatement or AlterTableAddTableElementStatement { Definition.ColumnDefinitions.Count: 0 }
                or CreateStatisticsStatement or UpdateStatisticsStatement or AlterIndexStatement:
                break;
            case CreateTableStatement c: CreateTable(c.SchemaObjectName.BaseIdentifier.Value, c.Definition, f); break;
            case AlterTableAddTableElementStatement a: AddColumns(a, f); break;
            case AlterTableAlterColumnStatement a:
                {
                    var t = Table(a.SchemaObjectName, f); int i = t.Cols.FindIndex(c => c.Name.Equals(a.ColumnIdentifier.Value, StringComparison.OrdinalIgnoreCase));
                    if (i < 0) throw new SqlError($"Invalid column name '{a.ColumnIdentifier.Value}'.", 207);
                    // Only the stored column type changes here. The SQLite column and the values
                    // already in it stay as they were, and a NULL or NOT NULL in the ALTER COLUMN
                    // is ignored. SQL Server converts the stored data, or fails, and applies the
                    // new nullability.
                    if (a.DataType != null) { t.Cols[i] = t.Cols[i] with { Type = TypeInfo.FromDom(a.DataType) }; S.Db.SaveTable(t); }
                    break;
                }
            case AlterTableDropTableElementStatement a:
                {
                    var t = Table(a.SchemaObjectName, f);
                    foreach (var el in a.AlterTableDropTableElements.Where(x => x.TableElementType == TableElementType.Column))
                    {
                        S.Db.Exec($"ALTER TABLE {SqlTranslator.Q(t.SqlName)} DROP COLUMN {SqlTranslator.Q(el.Name.Value)}");
                        t.Cols.RemoveAll(c => c.Name.Equals(el.Name.Value, StringComparison.OrdinalIgnoreCase));
                    }
                    S.Db.SaveTable(t); break;
                }
            case DropTableStatement d:
                foreach (var o in d.Objects)
                {
                    var t = S.FindTable(o.BaseIdentifier.Value);
                    if (t == null || t.Kind is not ('U' or 'T')) { if (d.IsIfExists) continue; throw new SqlError($"Cannot drop the table '{o.BaseIdentifier.Value}', because it does not exist or you do not have permission.", 3701); }
                    if (t.Kind == 'T') { S.DropTemp(t.Name); f.Temps.Remove(t.Name); continue; }
                    S.Db.Exec($"DROP TABLE {SqlTranslator.Q(t.SqlName)}; DELETE FROM sqlite_sequence WHERE name = {SqlTranslator.Lit(t.SqlName)}");
                    S.Db.DropObject(t.Name);
                }
                break;
            case TruncateTableStatement tr:
                {
                    var t = Table(tr.TableName, f);
                    S.Db.Exec($"DELETE FROM {SqlTranslator.Q(t.SqlName)}; DELETE FROM sqlite_sequence WHERE name = {SqlTranslator.Lit(t.SqlName)}");
                    break;
                }
            case ViewStatementBody v: CreateView(v, f); break;
            case DropViewStatement d:
                foreach (var o in d.Objects)
                {
                    var t = S.Db.Tables.GetValueOrDefault(o.BaseIdentifier.Value);
                    if (t == null || t.Kind != 'V') { if (d.IsIfExists) continue; throw new SqlError($"Cannot drop the view '{o.BaseIdentifier.Value}', because it does not exist or you do not have permission.", 3701); }
                    S.Db.Exec($"DROP VIEW IF EXISTS {SqlTranslator.Q(t.SqlName)}"); S.Db.DropObject(t.Name);
                }
                break;
            case ProcedureStatementBody p:
                {
                    string name = p.ProcedureReference.Name.BaseIdentifier.Value;
                    if (p is CreateProcedureStatement && S.Db.Procs.ContainsKey(name)) throw new SqlError($"There is already an object named '{name}' in the database.", 2714);
                    if (p is AlterProcedureStatement && !S.Db.Procs.ContainsKey(name)) throw new SqlError($"Cannot alter '{name}' because it does not exist.", 208);
                    S.Db.SaveProc(name, SqlTranslator.Text(p));
                    break;
                }
            case DropProcedureStatement d:
                foreach (var o in d.Objects)
                {
                    if (!S.Db.Procs.ContainsKey(o.BaseIdentifier.Value)) { if (d.IsIfExists) continue; throw new SqlError($"Cannot drop the procedure '{o.BaseIdentifier.Value}', because it does not exist or you do not have permission.", 3701); }
                    S.Db.DropObject(o.BaseIdentifier.Value);
                }
                break;
            default: throw new SqlError($"The SQL Server stand-in does not support {st.GetType().Name}.", 40000);
        }
        return Flow.Next;
    }

    TableDef Table(SchemaObjectName n, Frame f) => new SqlTranslator(S, f).ResolveTable(n);

    void Select(SelectStatement s, Frame f)
    {
        var t = new SqlTranslator(S, f);
        string w = t.With(s.WithCtesAndXmlNamespaces);
        if (s.Into != null)
        {
            var q = t.Query(s.QueryExpression, null);
            if (q.Cols.Any(c => c.Name == "")) throw new SqlError("An object or column name is missing or empty. For SELECT INTO statements, verify each column has a name.", 1038);
            var def = NewTable(s.Into.BaseIdentifier.Value, q.Cols.Select(c => new ColDef(c.Name, c.Type ?? TypeInfo.NVarCharMax)).ToList(), f,
                q.Cols.Select(c => $"{SqlTranslator.Q(c.Name)} {(c.Type ?? TypeInfo.NVarCharMax).Affinity}").ToList());
            Count(NonQuery($"{w}INSERT INTO {SqlTranslator.Q(def.SqlName)} {q.Sql}", t));
            return;
        }
        var query = t.Query(s.QueryExpression, null);
        var rows = Rows(w + query.Sql, t);
        if (query.Cols.Any(c => c.Var != null))
        {
            if (query.Cols.Any(c => c.Var == null)) throw new SqlError("A SELECT statement that assigns a value to a variable must not be combined with data-retrieval operations.", 141);
            if (rows.Count > 0)
                for (int i = 0; i < query.Cols.Count; i++) { var v = f.Find(query.Cols[i].Var!)!; v.Value = Conv.To(rows[^1][i], query.Cols[i].Type, v.Type); }
            S.RowCount = rows.Count;
            return;
        }
        var result = new QueryResult { Columns = query.Cols.Select(c => (c.Type ?? TypeInfo.NVarCharMax).ToColumn(c.Name)).ToList() };
        foreach (var r in rows) result.Rows.Add(r.Select((v, i) => Conv.ToClr(v, query.Cols[i].Type)).ToArray());
        Out.Add(result);
        S.RowCount = rows.Count;
    }

    void Insert(InsertSpecification ins, Frame f, WithCtesAndXmlNamespaces? with = null)
    {
        var t = new SqlTranslator(S, f);
        string w = t.With(with);
        if (ins.InsertSource is ExecuteInsertSource ex)
        {
            // INSERT ... EXEC: run the procedure, collect its rows, insert them as literal values.
            var saved = Out; Out = new List<BatchResult>();
            try { Execute(ex.Execute, f); } finally { (Out, saved) = (saved, Out); }
            var rows = saved.OfType<QueryResult>().SelectMany(r => r.Rows).ToList();
            long n = 0;
            foreach (var row in rows)
            {
                var f2 = new Frame(); var vals = new List<ScalarExpression>();
                for (int i = 0; i < row.Length; i++)
                {
                    var type = row[i] switch
                    {
                        DateTime => TypeInfo.DateTime2, bool or int or long or short or byte => TypeInfo.BigInt,
                        decimal or double or float => TypeInfo.Float, _ => TypeInfo.NVarCharMax
                    };
                    f2.Vars["@__" + i] = new Var { Type = type, Value = Conv.FromClr(row[i], type) };
                    vals.Add(new VariableReference { Name = "@__" + i });
                }
                var rv = new RowValue(); foreach (var v in vals) rv.ColumnValues.Add(v);
                var src = new ValuesInsertSource(); src.RowValues.Add(rv);
                var spec = new InsertSpecification { Target = ins.Target, InsertSource = src };
                foreach (var c in ins.Columns) spec.Columns.Add(c);
                var t2 = new SqlTranslator(S, f2);
                n += NonQuery(t2.Insert(spec).sql, t2);
            }
            Count(n);
            return;
        }
        var (sql, table) = t.Insert(ins);
        long count = NonQuery(w + sql, t);
        if (table.HasIdentity && count > 0)
            using (var cmd = S.Db.Conn.CreateCommand()) { cmd.CommandText = "SELECT last_insert_rowid()"; S.ScopeIdentity = (long)cmd.ExecuteScalar()!; }
        Count(count);
    }

    void Execute(ExecuteSpecification spec, Frame f)
    {
        switch (spec.ExecutableEntity)
        {
            case ExecutableStringList sl:
                {
                    var sql = string.Concat(sl.Strings.Select(s => Convert.ToString(Eval(s, f).value, CultureInfo.InvariantCulture)));
                    RunBatch(sql, new Frame());
                    break;
                }
            case ExecutableProcedureReference pr:
                {
                    var name = pr.ProcedureReference?.ProcedureReference?.Name.BaseIdentifier.Value
                        ?? Convert.ToString(Eval(pr.ProcedureReference!.ProcedureVariable, f).value, CultureInfo.InvariantCulture)!;
                    var ps = pr.Parameters;
                    if (name.Equals("sp_executesql", StringComparison.OrdinalIgnoreCase))
                    {
                        var inner = new Frame();
                        string sql = Convert.ToString(Eval(ps[0].ParameterValue, f).value, CultureInfo.InvariantCulture) ?? "";
                        if (ps.Count > 1) Declare(inner, Convert.ToString(Eval(ps[1].ParameterValue, f).value, CultureInfo.InvariantCulture) ?? "");
                        var outs = new List<(Var, Var)>();
                        for (int i = 2; i < ps.Count; i++)
                        {
                            var target = ps[i].Variable != null ? inner.Find(ps[i].Variable.Name) : inner.Vars.Values.ElementAtOrDefault(i - 2);
                            if (target == null) throw new SqlError($"Parameter '{ps[i].Variable?.Name}' was not declared in the @params list of sp_executesql.", 8178);
                            var (val, vt) = Eval(ps[i].ParameterValue, f);
                            target.Value = Conv.To(val, vt, target.Type);
                            if (ps[i].IsOutput && ps[i].ParameterValue is VariableReference vr && f.Find(vr.Name) is Var outer) outs.Add((target, outer));
                        }
                        RunBatch(sql, inner);
                        foreach (var (i, o) in outs) o.Value = Conv.To(i.Value, i.Type, o.Type);
                        break;
                    }
                    var args = ps.Select(p =>
                    {
                        var (val, vt) = Eval(p.ParameterValue, f);
                        var outer = p.IsOutput && p.ParameterValue is VariableReference vr ? f.Find(vr.Name) : null;
                        return new Arg(p.Variable?.Name, val, vt, outer);
                    }).ToList();
                    CallProc(name, args);
                    break;
                }
            default: throw new SqlError("This form of EXECUTE is not supported by the SQL Server stand-in.", 40000);
        }
    }

    // ---------------------------------------------------------------- DDL
    TableDef NewTable(string name, List<ColDef> cols, Frame f, List<string> defs)
    {
        bool temp = name.StartsWith('#') || name.StartsWith('@');
        if (S.FindTable(name) != null) throw new SqlError($"There is already an object named '{name}' in the database.", 2714);
        var t = new TableDef { Name = name, SqlName = temp ? $"{name}__{S.Id}_{++S.tempCounter}" : name, Kind = temp ? 'T' : 'U', Cols = cols };
        S.Db.Exec($"CREATE {(temp ? "TEMP " : "")}TABLE {SqlTranslator.Q(t.SqlName)} ({string.Join(", ", defs)})");
        if (temp) { S.Temps[name] = t; f.Temps.Add(name); } else S.Db.SaveTable(t);
        return t;
    }

    string ColumnSql(ColumnDefinition cd, TypeInfo type, bool identity, Frame f, bool adding)
    {
        // An IDENTITY column always becomes an SQLite AUTOINCREMENT primary key, so its seed and
        // increment are ignored: numbering starts at 1 and steps by 1. The column must also be
        // unique, unlike SQL Server, where IDENTITY alone implies neither.
        var sb = new System.Text.StringBuilder($"{SqlTranslator.Q(cd.ColumnIdentifier.Value)} {(identity ? "INTEGER PRIMARY KEY AUTOINCREMENT" : type.Affinity)}");
        bool notNull = cd.Constraints.OfType<NullableConstraintDefinition>().Any(c => !c.Nullable) || (!identity && cd.Constraints.OfType<UniqueConstraintDefinition>().Any(c => c.IsPrimaryKey));
        if (cd.DefaultConstraint != null)
        {
            var t = new SqlTranslator(S, f);
            sb.Append($" DEFAULT ({t.Convert(t.X(cd.DefaultConstraint.Expression, new Scope()), type).Sql})");
        }
        // A NOT NULL column added by ALTER TABLE without a DEFAULT is created nullable in this
        // stub, while SQL Server keeps NOT NULL and fails the ALTER if the table already holds
        // rows.
        if (notNull && !identity && (!adding || cd.DefaultConstraint != null)) sb.Append(" NOT NULL");
        return sb.ToString();
    }

    void CreateTable(string name, TableDefinition def, Frame f)
    {
        var cols = new List<ColDef>(); var defs = new List<string>();
        var ident = def.ColumnDefinitions.FirstOrDefault(c => c.IdentityOptions != null);
        foreach (var cd in def.ColumnDefinitions)
        {
            // Computed columns raise error 40000 in this stub, while SQL Server accepts them in
            // CREATE TABLE.
            if (cd.ComputedColumnExpression != null) throw new SqlError("Computed columns are not supported by the SQL Server stand-in.", 40000);
            var type = TypeInfo.FromDom(cd.DataType);
            cols.Add(new ColDef(cd.ColumnIdentifier.Value, type, cd == ident));
            defs.Add(ColumnSql(cd, type, cd == ident, f, false));
        }
        var keys = def.ColumnDefinitions.Where(c => c != ident && c.Constraints.OfType<UniqueConstraintDefinition>().Any())
            .Select(c => (pk: c.Constraints.OfType<UniqueConstraintDefinition>().First().IsPrimaryKey, cols: new List<string> { c.ColumnIdentifier.Value }))
            .Concat(def.TableConstraints.OfType<UniqueConstraintDefinition>().Select(u => (pk: u.IsPrimaryKey, cols: u.Columns.Select(c => c.Column.MultiPartIdentifier.Identifiers[^1].Value).ToList())))
            .Where(k => !(k.cols.Count == 1 && ident != null && k.cols[0].Equals(ident.ColumnIdentifier.Value, StringComparison.OrdinalIgnoreCase)));
        foreach (var (pk, kc) in keys)
            defs.Add($"{(pk && ident == null ? "PRIMARY KEY" : "UNIQUE")} ({string.Join(", ", kc.Select(SqlTranslator.Q))})");
        NewTable(name, cols, f, defs);
    }

    void AddColumns(AlterTableAddTableElementStatement a, Frame f)
    {
        var t = Table(a.SchemaObjectName, f);
        foreach (var cd in a.Definition.ColumnDefinitions)
        {
            var type = TypeInfo.FromDom(cd.DataType);
            S.Db.Exec($"ALTER TABLE {SqlTranslator.Q(t.SqlName)} ADD COLUMN {ColumnSql(cd, type, false, f, true)}");
            t.Cols.Add(new ColDef(cd.ColumnIdentifier.Value, type));
        }
        if (t.Kind == 'U') S.Db.SaveTable(t);
    }

    void CreateView(ViewStatementBody v, Frame f)
    {
        string name = v.SchemaObjectName.BaseIdentifier.Value;
        bool exists = S.Db.Tables.TryGetValue(name, out var old);
        if (v is CreateViewStatement && exists) throw new SqlError($"There is already an object named '{name}' in the database.", 2714);
        var t = new SqlTranslator(S, f);
        var q = t.Query(v.SelectStatement.QueryExpression, null, v.Columns.Count > 0);
        var names = q.Cols.Select((c, i) => v.Columns.Count > i ? v.Columns[i].Value : c.Name).ToList();
        if (names.Any(n => n == "")) throw new SqlError($"Create View or Function failed because no column name was specified for column {names.IndexOf("") + 1}.", 4511);
        var sql = v.Columns.Count == 0 ? q.Sql : $"SELECT {string.Join(", ", q.Cols.Select((c, i) => $"{SqlTranslator.Q(c.SqlAlias)} AS {SqlTranslator.Q(names[i])}"))} FROM ({q.Sql})";
        if (exists) S.Db.Exec($"DROP VIEW IF EXISTS {SqlTranslator.Q(old!.SqlName)}");
        S.Db.Exec($"CREATE VIEW {SqlTranslator.Q(name)} AS {sql}");
        S.Db.SaveTable(new TableDef { Name = name, SqlName = name, Kind = 'V', Cols = q.Cols.Select((c, i) => new ColDef(names[i], c.Type ?? TypeInfo.NVarCharMax)).ToList() }, SqlTranslator.Text(v));
    }
}
