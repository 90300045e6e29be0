// Stand-in for Microsoft SQL Server: runs T-SQL batches (a small interpreter for DECLARE/SET/IF/WHILE/cursors)
// and hands every statement, rewritten, to PostgreSQL.
using System.Globalization;
using System.Text;
using Npgsql;

namespace SqlServerStandIn
{
    public sealed partial class Session
    {
        static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

        // ------------------------------------------------------------------ requests

        void SqlBatch(byte[] body)
        {
            var r = new TdsReader(body);
            r.AllHeaders();
            string text = Encoding.Unicode.GetString(body, r.Pos, body.Length - r.Pos);
            Log("batch: " + text);
            _doneToken = 0xFD;
            _vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            _cursors = new Dictionary<string, Cursor>(StringComparer.OrdinalIgnoreCase);
            bool ok = RunBatchText(text);
            Done(0xFD, ok ? (ushort)0 : TdsWriter.DoneError, 0, 0, false);
        }

        /// <summary>Runs a batch; false when it stopped on an error (the error token is already written).</summary>
        bool RunBatchText(string text)
        {
            // PostgreSQL text passed through as it is (procedures written for PostgreSQL)
            if (text.TrimStart().StartsWith("--postgresql", StringComparison.OrdinalIgnoreCase) || text.TrimStart().StartsWith("-- postgresql", StringComparison.OrdinalIgnoreCase))
            {
                try { using var cmd = new NpgsqlCommand(text, _pg); cmd.ExecuteNonQuery(); PgMeta.Invalidate(_db); Done(_doneToken, TdsWriter.DoneMore, 0, 0, false); return true; }
                catch (PostgresException e) { Error(Map(e)); return false; }
            }
            List<Tok> toks;
            try { toks = Lexer.Lex(text); }
            catch (Exception e) { Error(new SqlError(102, 15, "Incorrect syntax: " + e.Message)); return false; }
            if (toks.Count >= 2 && toks[0].Is("INSERT") && toks[1].Is("BULK")) { InsertBulk(toks); return true; }
            _batchNames = new Dictionary<string, string>();
            for (int i = 0; i < toks.Count; i++)
            {
                var t = toks[i];
                if ((t.IsIdent || t.Kind == TK.Str && i > 0 && toks[i - 1].Is("AS")) && !_batchNames.ContainsKey(t.Text.ToLowerInvariant()))
                    _batchNames[t.Text.ToLowerInvariant()] = t.Text;
            }
            _bitAliases = BitAliases(toks);
            _unionNames = toks.Any(t => t.Is("UNION")) ? toks.Where(t => t.IsIdent).Select(t => t.Text.ToLowerInvariant()).Distinct().ToArray() : null;
            List<Stmt> stmts;
            try { stmts = Splitter.Split(toks); }
            catch (Exception e) { Error(new SqlError(102, 15, "Incorrect syntax: " + e.Message)); return false; }
            try
            {
                foreach (var s in stmts) RunStmt(s);
                return true;
            }
            catch (ReturnSignal) { return true; }
            catch (BreakSignal) { return true; }
            catch (SqlError e) { Error(e); return false; }
            catch (AbortSignal) { return false; }
            catch (Exception e) when (!(e is IOException))
            {
                // a statement the rewriter could not take apart
                Log("not translated: " + e);
                Error(new SqlError(102, 15, "Incorrect syntax: " + e.Message));
                return false;
            }
        }

        // ------------------------------------------------------------------ interpreter

        void RunStmt(Stmt s)
        {
            switch (s)
            {
                case BlockStmt b: foreach (var x in b.Body) RunStmt(x); return;
                case IfStmt i:
                    if (EvalCond(i.Cond)) { if (i.Then != null) RunStmt(i.Then); }
                    else if (i.Else != null) RunStmt(i.Else);
                    return;
                case WhileStmt w:
                    {
                        int guard = 0;
                        while (EvalCond(w.Cond))
                        {
                            // SQL Server puts no cap on WHILE passes; this stub raises error 50000
                            // once a loop has run ten million times.
                            if (++guard > 10_000_000) throw new SqlError(50000, 16, "WHILE loop did not end");
                            try { RunStmt(w.Body); }
                            catch (BreakSignal b) { if (b.Continue) continue; break; }
                        }
                        return;
                    }
                case TryStmt t:
                    try { _tryDepth++; try { RunStmt(t.Try); } finally { _tryDepth--; } }
                    catch (SqlError e) { _errMessage = e.Message; _errNumber = e.Number; RunStmt(t.Catch); }
                    return;
                case SimpleStmt ss:
                    try { Simple(ss.Toks); }
                    catch (SqlError e) when (_tryDepth == 0 && (e.Number == 515 || e.Number == 547 || e.Number == 2627))
                    {
                        // as SQL Server with XACT_ABORT off: the error ends this statement only, the batch goes on
                        Error(e);
                        Done(_doneToken, TdsWriter.DoneMore | TdsWriter.DoneError, 0, 0, false);
                    }
                    return;
            }
        }

        bool EvalCond(List<Tok> cond)
        {
            var t = new List<Tok> { new Tok(TK.Word, "SELECT"), Translator.Raw("CASE WHEN") };
            t.AddRange(cond);
            t.Add(Translator.Raw("THEN 1 ELSE 0 END"));
            var row = QueryRow(t);
            return row != null && Convert.ToInt32(row[0]) == 1;
        }

        void Simple(List<Tok> t)
        {
            if (t.Count == 0) return;
            string k = t[0].U ?? "";
            switch (k)
            {
                case "DECLARE": Declare(t); return;
                case "SET": SetStmt(t); return;
                case "PRINT":
                    {
                        var row = QueryRow(Prepend("SELECT", t.GetRange(1, t.Count - 1)));
                        _w.Message(false, 0, 1, 0, Convert.ToString(row?[0], Inv) ?? "", _set.ServerName, "", 1);
                        return;
                    }
                case "RETURN":
                    {
                        int st = 0;
                        if (t.Count > 1) { var row = QueryRow(Prepend("SELECT", t.GetRange(1, t.Count - 1))); st = Convert.ToInt32(row?[0] ?? 0); }
                        throw new ReturnSignal { Status = st };
                    }
                case "BREAK": throw new BreakSignal();
                case "CONTINUE": throw new BreakSignal { Continue = true };
                case "BEGIN": BeginTran(); return;
                case "COMMIT": CommitTran(); return;
                // Any name after ROLLBACK TRAN is taken as a savepoint. SQL Server instead rolls
                // back the whole transaction when the name is that of the outermost BEGIN TRAN.
                case "ROLLBACK": RollbackTran(t.Count > 2 && !t[2].Is("TRANSACTION") ? t[2].Text : null); return;
                case "SAVE": Exec("SAVEPOINT " + Translator.Q(t[^1].Text), true); return;
                case "USE": UseDb(t[1].Text); return;
                case "OPEN": OpenCursor(t[1].Text); return;
                case "FETCH": Fetch(t); return;
                // Closing a cursor that is not open does nothing here, while SQL Server raises
                // error 16917.
                case "CLOSE": if (_cursors.TryGetValue(t[1].Text, out var cc)) cc.Rows = null; return;
                // Deallocating a cursor name that was never declared does nothing here, while SQL
                // Server raises error 16916.
                case "DEALLOCATE": _cursors.Remove(t[^1].Text); return;
                case "EXEC": case "EXECUTE": ExecStmt(t); return;
                case "RAISERROR":
                    {
                        var args = Translator.SplitTop(t[1].IsOp("(") ? t.GetRange(2, Translator.Match(t, 1) - 2) : t.GetRange(1, t.Count - 1));
                        var msg = QueryRow(Prepend("SELECT", args[0]))?[0]?.ToString() ?? "";
                        // Only the message and severity arguments are evaluated. State and any
                        // further arguments are ignored, so the %d and %s placeholders that SQL
                        // Server fills from them stay in the text. A numeric first argument
                        // becomes the message text rather than being looked up in sys.messages as
                        // SQL Server does.
                        int sev = args.Count > 1 ? Convert.ToInt32(QueryRow(Prepend("SELECT", args[1]))?[0] ?? 16) : 16;
                        // A severity above 10 throws, so outside TRY the rest of the batch is
                        // skipped. On SQL Server, RAISERROR outside TRY reports the error and the
                        // batch goes on with the next statement.
                        if (sev > 10) throw new SqlError(50000, (byte)sev, msg);
                        _w.Message(false, 50000, 1, (byte)sev, msg, _set.ServerName, "", 1);
                        return;
                    }
                case "THROW":
                    {
                        var args = Translator.SplitTop(t.GetRange(1, t.Count - 1));
                        if (args.Count >= 2) throw new SqlError(Convert.ToInt32(QueryRow(Prepend("SELECT", args[0]))?[0] ?? 50000), 16, QueryRow(Prepend("SELECT", args[1]))?[0]?.ToString());
                        throw new SqlError(_errNumber, 16, _errMessage);
                    }
                // GOTO, GRANT, DENY and REVOKE are accepted and do nothing. SQL Server jumps to
                // the label or changes permissions.
                case "GOTO": case "GRANT": case "DENY": case "REVOKE": return;
                case "CREATE": case "ALTER": case "DROP": case "TRUNCATE":
                    if (Ddl.Translate(Subst(t, false)) is List<string> ddl)
                    {
                        if (_fmtonly) return;
                        foreach (var sql in ddl) Exec(sql, false);
                        PgMeta.Invalidate(_db);
                        return;
                    }
                    if (k == "CREATE" && t.Count > 1 && t[1].Is("DATABASE")) { CreateDatabase(t[2].Text); return; }
                    if (k == "CREATE" || k == "ALTER")
                        throw new SqlError(50000, 16, "T-SQL procedures and functions are not translated; write them for PostgreSQL (batch starting with --postgresql).");
                    break;
            }
            // SELECT with variable assignment
            if (k == "SELECT" && IsAssignSelect(t, out int listStart)) { AssignSelect(t, listStart); return; }
            if (k == "INSERT" && FindWord(t, "EXEC") is int ei && ei > 0) { InsertExec(t, ei); return; }
            RunDml(t);
        }

        static List<Tok> Prepend(string w, List<Tok> rest) { var l = new List<Tok> { new Tok(TK.Word, w) }; l.AddRange(rest); return l; }

        static int? FindWord(List<Tok> t, string w)
        {
            int d = 0;
            for (int i = 0; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) d++; else if (t[i].IsOp(")")) d--;
                else if (d == 0 && (t[i].Is(w) || w == "EXEC" && t[i].Is("EXECUTE"))) return i;
            }
            return null;
        }

        // ------------------------------------------------------------------ variables

        void Declare(List<Tok> t)
        {
            // DECLARE name CURSOR ... FOR select
            if (t.Count > 2 && t[1].Kind != TK.Var && t.Any(x => x.Is("CURSOR")))
            {
                int f = t.FindIndex(x => x.Is("FOR"));
                _cursors[t[1].Text] = new Cursor { Select = t.GetRange(f + 1, t.Count - f - 1) };
                return;
            }
            foreach (var part in Translator.SplitTop(t.GetRange(1, t.Count - 1)))
            {
                if (part.Count < 2) continue;
                int i = 1;
                if (part[i].Is("AS")) i++;
                if (part[i].Is("TABLE")) throw new SqlError(50000, 16, "table variables are not supported");
                int ts = i;
                Translator.ReadType(part, ref i, false, out string tn, out string args);
                var v = new Var { Name = part[0].Text, TsqlType = tn + (args != null ? "(" + args + ")" : "") };
                _vars[v.Name] = v;
                if (i < part.Count && part[i].IsOp("="))
                    v.Value = Coerce(v, QueryRow(Prepend("SELECT", part.GetRange(i + 1, part.Count - i - 1)))?[0]);
            }
        }

        void SetStmt(List<Tok> t)
        {
            if (t.Count > 1 && t[1].Kind == TK.Var)
            {
                if (!_vars.TryGetValue(t[1].Text, out var v)) throw new SqlError(137, 15, $"Must declare the scalar variable \"{t[1].Text}\".");
                var op = t[2].Text;
                var expr = t.GetRange(3, t.Count - 3);
                if (expr.Count > 0 && expr[0].Is("CURSOR"))
                {
                    // SET @c = CURSOR [options] FOR SELECT ...
                    int f = expr.FindIndex(x => x.Is("FOR"));
                    _cursors[t[1].Text] = new Cursor { Select = expr.GetRange(f + 1, expr.Count - f - 1) };
                    return;
                }
                if (op != "=")
                {
                    var e2 = new List<Tok> { t[1], new Tok(TK.Op, op.Substring(0, 1)), new Tok(TK.Op, "(") };
                    e2.AddRange(expr); e2.Add(new Tok(TK.Op, ")")); expr = e2;
                }
                v.Value = Coerce(v, QueryRow(Prepend("SELECT", expr))?[0]);
                _rowcount = 1;
                return;
            }
            string opt = t.Count > 1 ? t[1].U : "";
            bool on = t.Count > 2 && t[^1].Is("ON");
            // Any option not matched below, such as ROWCOUNT or XACT_ABORT, falls through with no
            // effect. SQL Server applies it, for example limiting affected rows under SET
            // ROWCOUNT.
            switch (opt)
            {
                case "NOCOUNT": _nocount = on; return;
                case "FMTONLY": _fmtonly = on; return;
                case "NO_BROWSETABLE": _browse = on; return;
                case "IDENTITY_INSERT":
                    {
                        var name = Translator.Normalize(t.GetRange(2, t.Count - 3)).Last().Text;
                        if (on) _identityInsert.Add(name);
                        else if (_identityInsert.Remove(name)) SyncIdentity(name);
                        return;
                    }
            }
            // ANSI_NULLS, QUOTED_IDENTIFIER, XACT_ABORT, DATEFORMAT, LANGUAGE, TRANSACTION ISOLATION LEVEL, ROWCOUNT, ...
        }

        /// <summary>Whether a table that the UNION batch names has a bit column of this name.</summary>
        bool UnionBitColumn(string column)
        {
            using var cmd = new NpgsqlCommand("SELECT EXISTS (SELECT 1 FROM pg_attribute a JOIN pg_class c ON c.oid = a.attrelid WHERE a.atttypid = 'tbit'::regtype AND lower(a.attname) = lower(@c) AND lower(c.relname) = ANY (@t))", _pg);
            cmd.Parameters.AddWithValue("c", column);
            cmd.Parameters.AddWithValue("t", _unionNames);
            return (bool)cmd.ExecuteScalar();
        }

        /// <summary>Select-list aliases whose expression casts to bit (e.g. EF's CASE .. THEN cast(0 as bit) ELSE col END AS [C1]).</summary>
        static HashSet<string> BitAliases(List<Tok> toks)
        {
            HashSet<string> set = null;
            for (int i = 1; i + 1 < toks.Count; i++)
            {
                if (!toks[i].Is("AS") || !(toks[i + 1].IsIdent || toks[i + 1].Kind == TK.Str)) continue;
                int depth = 0;
                for (int j = i - 1; j >= 0; j--)
                {
                    var t = toks[j];
                    if (t.Text == ")") depth++;
                    else if (t.Text == "(") { if (depth == 0) break; depth--; }
                    else if (depth == 0 && (t.Text == "," || t.Is("SELECT") || t.Is("DISTINCT"))) break;
                    else if (t.Is("AS") && j + 2 < toks.Count && toks[j + 1].Text.Equals("bit", StringComparison.OrdinalIgnoreCase) && toks[j + 2].Text == ")")
                    {
                        (set ??= new HashSet<string>()).Add(toks[i + 1].Text.ToLowerInvariant());
                        break;
                    }
                }
            }
            return set;
        }

        object Coerce(Var v, object val)
        {
            if (val == null || val is DBNull) return null;
            string tn = v.TsqlType.ToLowerInvariant();
            try
            {
                // int, smallint and tinyint are all held as a 64-bit long with no range check. A
                // value beyond the declared type is kept, where SQL Server raises an arithmetic
                // overflow error.
                if (tn.StartsWith("int") || tn.StartsWith("bigint") || tn.StartsWith("smallint") || tn.StartsWith("tinyint"))
                    return val is string s0 ? long.Parse(s0.Trim(), Inv) : Convert.ToInt64(val, Inv);
                if (tn.StartsWith("bit")) return TdsType.ToBool(val);
                // The value keeps its full scale: decimal(10,2) given 1.2345 stays 1.2345, while
                // SQL Server rounds it to 1.23 on assignment.
                if (tn.StartsWith("decimal") || tn.StartsWith("numeric") || tn.StartsWith("money") || tn.StartsWith("smallmoney"))
                    return val is string s1 ? decimal.Parse(s1.Trim(), NumberStyles.Float, Inv) : Convert.ToDecimal(val, Inv);
                if (tn.StartsWith("float") || tn.StartsWith("real")) return Convert.ToDouble(val, Inv);
                if (tn.Contains("char") || tn.Contains("text") || tn == "sysname")
                {
                    var s = TdsType.ToText(val);
                    int open = tn.IndexOf('(');
                    // Truncation happens only when a numeric length is written. A plain DECLARE @s
                    // varchar keeps the whole string, while SQL Server gives such a variable
                    // length 1 and keeps one character.
                    if (open > 0 && int.TryParse(tn.Substring(open + 1).TrimEnd(')'), out int len) && s.Length > len) s = s.Substring(0, len);
                    return s;
                }
                if (tn.Contains("date") || tn.StartsWith("time")) return TdsType.ToDateTime(val);
                if (tn.StartsWith("uniqueidentifier")) return val is Guid ? val : Guid.Parse(val.ToString());
            }
            catch (FormatException) { throw new SqlError(245, 16, $"Conversion failed when converting the value '{val}' to data type {v.TsqlType}."); }
            return val;
        }

        /// <summary>A value as a PostgreSQL literal; untyped literals let PostgreSQL take the type from where they are used.</summary>
        static string Literal(object val, string tsqlType, bool typed)
        {
            string pgType = null;
            if (typed && tsqlType != null)
            {
                int open = tsqlType.IndexOf('(');
                pgType = open > 0 ? Translator.PgType(tsqlType.Substring(0, open), tsqlType.Substring(open + 1).TrimEnd(')'), false) : Translator.PgType(tsqlType, null, false);
            }
            // strings stay untyped literals: PostgreSQL takes their type from where they are used
            if (pgType != null && (pgType.StartsWith("varchar") || pgType.StartsWith("text") || pgType.StartsWith("char") || pgType == "uuid")) pgType = null;
            if (val == null || val is DBNull)
            {
                // a NULL keeps the variable's type where it is known
                if (pgType == null && tsqlType != null)
                {
                    int open = tsqlType.IndexOf('(');
                    pgType = open > 0 ? Translator.PgType(tsqlType.Substring(0, open), tsqlType.Substring(open + 1).TrimEnd(')'), false) : Translator.PgType(tsqlType, null, false);
                    if (pgType == "boolean") pgType = "smallint";
                    // an untyped NULL for strings: it goes into any column
                    if (pgType != null && (pgType.StartsWith("varchar") || pgType.StartsWith("text") || pgType.StartsWith("char") || pgType == "uuid")) pgType = null;
                }
                return pgType != null ? "CAST(NULL AS " + pgType + ")" : "NULL";
            }
            if (pgType == null && val is bool bv) return bv ? "1" : "0";
            if (pgType == null && val is DateTime dtv) return "CAST(" + Translator.Lit(dtv.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", Inv).TrimEnd('.')) + " AS timestamp)";
            if (pgType == null && val is byte[] bb) return "CAST(" + Translator.Lit("\\x" + Convert.ToHexString(bb)) + " AS bytea)";
            // numbers go as numeric literals, so that arithmetic on parameters stays arithmetic
            if (pgType == null && (val is long || val is int || val is short || val is byte || val is decimal || val is double && !double.IsNaN((double)val) && !double.IsInfinity((double)val)))
            {
                string num = val is double dd ? dd.ToString("R", Inv) : Convert.ToString(val, Inv);
                return num.StartsWith("-") ? "(" + num + ")" : num;
            }
            string s = val switch
            {
                byte[] b => "\\x" + Convert.ToHexString(b),
                bool bo => bo ? "1" : "0",
                DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", Inv).TrimEnd('.'),
                double db => db.ToString("R", Inv),
                TimeSpan ts => ts.ToString("c", Inv),
                _ => TdsType.ToText(val)
            };
            if (pgType == "boolean") { pgType = "smallint"; s = s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase) ? "1" : "0"; }
            string lit = Translator.Lit(s);
            return pgType != null ? "CAST(" + lit + " AS " + pgType + ")" : lit;
        }

        /// <summary>Replaces @variables and @@functions by literals.</summary>
        List<Tok> Subst(List<Tok> t, bool typed)
        {
            var r = new List<Tok>(t.Count);
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                // ERROR_MESSAGE() and friends inside CATCH blocks
                if (x.Kind == TK.Word && i + 2 < t.Count && t[i + 1].IsOp("(") && t[i + 2].IsOp(")") && x.Text.StartsWith("ERROR_", StringComparison.OrdinalIgnoreCase))
                {
                    string u0 = x.Text.ToUpperInvariant();
                    // ERROR_SEVERITY always gives 16, ERROR_STATE and ERROR_LINE always give 1,
                    // and any other ERROR_ function, such as ERROR_PROCEDURE, gives NULL. SQL
                    // Server reports the real values of the caught error.
                    r.Add(Translator.Raw(u0 == "ERROR_MESSAGE" ? Translator.Lit(_errMessage ?? "") : u0 == "ERROR_NUMBER" ? _errNumber.ToString(Inv)
                        : u0 == "ERROR_SEVERITY" ? "16" : u0 == "ERROR_STATE" ? "1" : u0 == "ERROR_LINE" ? "1" : "NULL"));
                    i += 2; continue;
                }
                if (x.Kind != TK.Var) { r.Add(x); continue; }
                string u = x.Text.ToUpperInvariant();
                switch (u)
                {
                    case "@@ROWCOUNT": r.Add(Translator.Raw(_rowcount.ToString(Inv))); continue;
                    case "@@TRANCOUNT": r.Add(Translator.Raw(_tranCount.ToString(Inv))); continue;
                    case "@@FETCH_STATUS": r.Add(Translator.Raw(_fetchStatus.ToString(Inv))); continue;
                    case "@@ERROR": r.Add(Translator.Raw(_lastError.ToString(Inv))); continue;
                    case "@@IDENTITY": r.Add(Translator.Raw("scope_identity()")); continue;
                    case "@@SPID": r.Add(Translator.Raw(_spid.ToString(Inv))); continue;
                    // A fixed text, unlike SQL Server, which reports its own product and build.
                    case "@@VERSION": r.Add(Translator.Raw(Translator.Lit("Microsoft SQL Server 2008 R2 (stand-in on PostgreSQL)"))); continue;
                    case "@@SERVERNAME": r.Add(Translator.Raw(Translator.Lit(_set.ServerName))); continue;
                    // Always 0 here. SQL Server returns the database's last-used rowversion value.
                    case "@@DBTS": r.Add(Translator.Raw("0")); continue;
                }
                if (_vars != null && _vars.TryGetValue(x.Text, out var v)) { r.Add(Translator.Raw(Literal(v.Value, v.TsqlType, typed))); continue; }
                throw new SqlError(137, 15, $"Must declare the scalar variable \"{x.Text}\".");
            }
            return r;
        }

        static bool HasTopLevelFrom(List<Tok> t)
        {
            int d = 0;
            foreach (var x in t)
            {
                if (x.IsOp("(")) d++; else if (x.IsOp(")")) d--;
                else if (d == 0 && x.Is("FROM")) return true;
            }
            return false;
        }

        /// <summary>Runs a SELECT (given as T-SQL tokens) and returns its first row.</summary>
        object[] QueryRow(List<Tok> t)
        {
            string sql = Translator.Statement(Subst(t, !HasTopLevelFrom(t)));
            object[] row = null;
            RunPg(sql, rd => { if (rd.FieldCount > 0 && rd.Read()) { row = new object[rd.FieldCount]; for (int i = 0; i < row.Length; i++) row[i] = ReadValue(rd, i); } });
            return row;
        }

        bool IsAssignSelect(List<Tok> t, out int listStart)
        {
            int i = 1;
            if (i < t.Count && t[i].Is("DISTINCT")) i++;
            if (i < t.Count && t[i].Is("TOP")) { i++; if (t[i].IsOp("(")) i = Translator.Match(t, i) + 1; else i++; }
            listStart = i;
            return i + 1 < t.Count && t[i].Kind == TK.Var && t[i + 1].IsOp("=") && !t[i].Text.StartsWith("@@");
        }

        void AssignSelect(List<Tok> t, int listStart)
        {
            int end = listStart, d = 0;
            for (; end < t.Count; end++)
            {
                if (t[end].IsOp("(")) d++; else if (t[end].IsOp(")")) d--;
                else if (d == 0 && t[end].Kind == TK.Word && (t[end].Is("FROM") || t[end].Is("WHERE") || t[end].Is("ORDER") || t[end].Is("GROUP") || t[end].Is("UNION"))) break;
            }
            var items = Translator.SplitTop(t.GetRange(listStart, end - listStart));
            var targets = new List<Var>();
            var sel = new List<Tok>(t.GetRange(0, listStart));
            for (int k = 0; k < items.Count; k++)
            {
                var it = items[k];
                if (!_vars.TryGetValue(it[0].Text, out var v)) throw new SqlError(137, 15, $"Must declare the scalar variable \"{it[0].Text}\".");
                targets.Add(v);
                if (k > 0) sel.Add(new Tok(TK.Op, ","));
                sel.AddRange(it.GetRange(2, it.Count - 2));
            }
            sel.AddRange(t.GetRange(end, t.Count - end));
            string sql = Translator.Statement(Subst(sel, !HasTopLevelFrom(sel)));
            long n = 0;
            RunPg(sql, rd =>
            {
                while (rd.Read())
                {
                    n++;
                    for (int k = 0; k < targets.Count; k++) targets[k].Value = Coerce(targets[k], ReadValue(rd, k));
                }
            });
            _rowcount = n;
        }

        // ------------------------------------------------------------------ cursors

        void OpenCursor(string name)
        {
            if (!_cursors.TryGetValue(name, out var c)) throw new SqlError(16916, 16, $"A cursor with the name '{name}' does not exist.");
            string sql = Translator.Statement(Subst(c.Select, false));
            var rows = new List<object[]>();
            // All rows are read when the cursor opens, so later changes to the tables are never
            // seen. Cursor options such as DYNAMIC, which on SQL Server would show such changes,
            // have no effect.
            RunPg(sql, rd => { while (rd.Read()) { var row = new object[rd.FieldCount]; for (int i = 0; i < row.Length; i++) row[i] = ReadValue(rd, i); rows.Add(row); } });
            c.Rows = rows; c.Pos = 0;
        }

        void Fetch(List<Tok> t)
        {
            int into = t.FindIndex(x => x.Is("INTO"));
            // The cursor name is the token just before INTO, or the last token, and any direction
            // keyword is ignored. FETCH PRIOR, FIRST, LAST and ABSOLUTE all return the next row
            // here, where SQL Server honours them on a scrollable cursor.
            int nameIdx = (into > 0 ? into : t.Count) - 1;
            var name = t[nameIdx].Text;
            if (!_cursors.TryGetValue(name, out var c) || c.Rows == null) throw new SqlError(16917, 16, $"Cursor '{name}' is not open.");
            if (c.Pos >= c.Rows.Count) { _fetchStatus = -1; return; }
            var row = c.Rows[c.Pos++];
            _fetchStatus = 0;
            if (into > 0)
            {
                var names = Translator.SplitTop(t.GetRange(into + 1, t.Count - into - 1));
                // Surplus variables or columns are skipped and an undeclared name is passed over
                // silently. SQL Server fails when the variable count differs from the column count
                // or a variable is not declared.
                for (int k = 0; k < names.Count && k < row.Length; k++)
                    if (_vars.TryGetValue(names[k][0].Text, out var v)) v.Value = Coerce(v, row[k]);
            }
        }

        // ------------------------------------------------------------------ statements on PostgreSQL

        static ushort CurCmd(string k) => k switch { "SELECT" => 0xC1, "INSERT" => 0xC3, "DELETE" => 0xC4, "UPDATE" => 0xC5, _ => 0 };

        void RunDml(List<Tok> t)
        {
            string k = t[0].U ?? "";
            if (k == "WITH")
            {
                // the statement kind after the CTE list
                int d = 0;
                for (int i = 1; i < t.Count; i++)
                {
                    if (t[i].IsOp("(")) d++; else if (t[i].IsOp(")")) d--;
                    else if (d == 0 && (t[i].Is("SELECT") || t[i].Is("UPDATE") || t[i].Is("DELETE") || t[i].Is("INSERT"))) { k = t[i].U; break; }
                }
            }
            if (_fmtonly && k != "SELECT") return;
            var st = Subst(t, k == "SELECT" && !HasTopLevelFrom(t));
            string sql = Translator.Statement(st);
            if (_fmtonly) sql = "SELECT * FROM (" + sql + ") tds_fmtonly LIMIT 0";
            bool intoTable = k == "SELECT" && FindWord(t, "INTO") != null;
            string insertTable = null;
            if (k == "INSERT" && _identityInsert.Count > 0)
            {
                var n = Translator.Normalize(t);
                int ti = n.Count > 1 && n[1].Is("INTO") ? 2 : 1;
                if (ti < n.Count && _identityInsert.Contains(n[ti].Text)) insertTable = n[ti].Text;
            }
            long count = 0; bool result = false;
            RunPg(sql, rd =>
            {
                if (rd.FieldCount > 0) { count = SendResult(rd); result = true; }
                else count = rd.RecordsAffected;
            });
            if (intoTable)
            {
                var n = Translator.Normalize(t);
                int ii = n.FindIndex(x => x.Is("INTO"));
                if (ii >= 0 && ii + 1 < n.Count)
                    try { Exec("SELECT tds_sys.name_columns(" + Translator.Lit(Translator.Q(n[ii + 1].Text)) + ")", false); } catch (SqlError) { }
                PgMeta.Invalidate(_db);
            }
            if (insertTable != null) SyncIdentity(insertTable);
            _rowcount = Math.Max(0, count);
            if (intoTable) { Done(_doneToken, TdsWriter.DoneMore, 0xC1, count, !_nocount); return; }
            if (k == "SELECT" || result) Done(_doneToken, TdsWriter.DoneMore, CurCmd(k), count, !_nocount);
            else if (k == "INSERT" || k == "UPDATE" || k == "DELETE" || k == "MERGE") Done(_doneToken, TdsWriter.DoneMore, CurCmd(k), count, !_nocount);
        }

        void SyncIdentity(string table)
        {
            // move the identity sequence past the highest value in the table
            using var cmd = new NpgsqlCommand("SELECT a.attname FROM pg_attribute a WHERE a.attrelid = tds_sys.relation(@t) AND a.attidentity <> ''", _pg);
            cmd.Parameters.AddWithValue("t", table);
            var col = cmd.ExecuteScalar() as string;
            if (col == null) return;
            string q = Translator.Q(table), qc = "\"" + col.Replace("\"", "\"\"") + "\"";
            Exec($"SELECT setval(pg_get_serial_sequence({Translator.Lit(q)}, {Translator.Lit(col)}), coalesce((SELECT max({qc}) FROM {q}), 1), (SELECT count(*) > 0 FROM {q}))", false);
        }

        /// <summary>Runs several statements as one: inside a transaction a failure rolls back all of them and nothing else.</summary>
        void Guarded(Action a)
        {
            if (_tranCount == 0) { a(); return; }
            Exec("SAVEPOINT tds_outer", true);
            try { a(); }
            catch (SqlError)
            {
                try { Exec("ROLLBACK TO SAVEPOINT tds_outer", true); Exec("RELEASE SAVEPOINT tds_outer", true); } catch { }
                throw;
            }
            Exec("RELEASE SAVEPOINT tds_outer", true);
        }

        void Exec(string sql, bool control)
        {
            RunPg(sql, _ => { }, control);
        }

        /// <summary>Runs one statement on PostgreSQL. Inside a transaction it runs behind a savepoint, so that a failing
        /// statement is undone alone and the transaction goes on, as on SQL Server.</summary>
        void RunPg(string sql, Action<NpgsqlDataReader> onResult, bool control = false)
        {
            Log("pg: " + sql);
            bool guard = _tranCount > 0 && !control;
            try
            {
                if (guard)
                {
                    using var batch = new NpgsqlBatch(_pg);
                    batch.BatchCommands.Add(new NpgsqlBatchCommand("SAVEPOINT tds_stmt"));
                    batch.BatchCommands.Add(new NpgsqlBatchCommand(sql));
                    try
                    {
                        using (var rd = batch.ExecuteReader())
                        {
                            // the reader is already past the SAVEPOINT, which returns no rows
                            onResult(rd);
                            if (!rd.IsClosed) while (rd.NextResult()) { }
                        }
                    }
                    catch (PostgresException)
                    {
                        try
                        {
                            using var rb = new NpgsqlCommand("ROLLBACK TO SAVEPOINT tds_stmt; RELEASE SAVEPOINT tds_stmt", _pg);
                            rb.ExecuteNonQuery();
                        }
                        catch (Exception) { }
                        throw;
                    }
                    using (var rel = new NpgsqlCommand("RELEASE SAVEPOINT tds_stmt", _pg)) rel.ExecuteNonQuery();
                    return;
                }
                using var cmd = new NpgsqlCommand(sql, _pg);
                using (var rd = cmd.ExecuteReader())
                {
                    onResult(rd);
                    if (!rd.IsClosed) while (rd.NextResult()) { }
                }
            }
            catch (PostgresException e)
            {
                Log("pg error " + e.SqlState + ": " + e.MessageText);
                throw Map(e);
            }
            catch (NpgsqlException e) { throw new SqlError(50000, 16, e.Message); }
            catch (InvalidCastException e) { throw new SqlError(245, 16, e.Message); }
            catch (OverflowException e) { throw new SqlError(8115, 16, "Arithmetic overflow error. " + e.Message); }
        }

        static object ReadValue(NpgsqlDataReader rd, int i)
        {
            if (rd.IsDBNull(i)) return null;
            try
            {
                var v = rd.GetValue(i);
                if (v is DateOnly d) return d.ToDateTime(TimeOnly.MinValue);
                if (v is TimeOnly to) return to.ToTimeSpan();
                return v;
            }
            catch (OverflowException) { return decimal.Parse(rd.GetFieldValue<string>(i), Inv); }
            catch (InvalidCastException) { return rd.GetFieldValue<string>(i); }
        }

        /// <summary>Sends one result set with SQL Server column types; returns the row count.</summary>
        long SendResult(NpgsqlDataReader rd)
        {
            int n = rd.FieldCount;
            var fields = PgMeta.Fields(rd);
            var rows = new List<object[]>();
            while (rd.Read())
            {
                var row = new object[n];
                for (int i = 0; i < n; i++) row[i] = ReadValue(rd, i);
                rows.Add(row);
            }
            var pgNames = new string[n];
            for (int i = 0; i < n; i++) pgNames[i] = rd.GetName(i);
            while (rd.NextResult()) { }
            rd.Close();
            var tcols = PgMeta.TableColumns(_pg, _db, fields);
            var names = PgMeta.DisplayNames(_pg, _db);
            var cols = new ColInfo[n];
            for (int i = 0; i < n; i++)
            {
                string pgName = pgNames[i];
                if (pgName == "?column?") pgName = "";
                ColInfo c;
                if (tcols.TryGetValue(i, out var tc))
                {
                    c = new ColInfo { Type = tc.Type, Nullable = tc.Nullable, Identity = tc.Identity, FromTable = true, Table = tc.Table, TableDisplay = tc.TableDisplay, Key = tc.Key, BaseName = tc.Name };
                    c.Name = pgName == tc.Name.ToLowerInvariant() ? tc.Name
                        : (names.TryGetValue(pgName, out var dn) ? dn : _batchNames != null && _batchNames.TryGetValue(pgName, out var bn) ? bn : pgName);
                }
                else
                {
                    string tn = PgMeta.OidName(fields[i].typeOid);
                    // A computed bit (CAST(.. AS bit) kept as the tbit domain) comes back as its base type smallint.
                    if (tn == "int2" && _bitAliases != null && _bitAliases.Contains(pgName)) tn = "tbit";
                    // A bit column of a table read through a UNION comes back as the domain's base type smallint too.
                    if (tn == "int2" && _unionNames != null && pgName != "" && UnionBitColumn(pgName)) tn = "tbit";
                    c = new ColInfo { Type = PgMeta.MapType(tn, tn, fields[i].typmod) };
                    c.Name = _batchNames != null && _batchNames.TryGetValue(pgName, out var bn) ? bn : names.TryGetValue(pgName, out var dn) ? dn : pgName;
                }
                // a computed date before 1753 fits only datetime2, as SQL Server types a CASE with a datetime2 branch
                if (c.Type.Type == SqlType.DateTime && !c.FromTable && rows.Any(row => row[i] is DateTime d && d.Year < 1753))
                    c.Type = new TdsType(SqlType.DateTime2, 0, 0, 7);
                // decimals of unknown scale: take it from the data
                if (c.Type.Type == SqlType.Decimal && c.Type.Scale == 255)
                {
                    int scale = 0, intDigits = 1;
                    foreach (var row in rows)
                        if (row[i] is decimal dv)
                        {
                            scale = Math.Max(scale, (decimal.GetBits(dv)[3] >> 16) & 0xFF);
                            intDigits = Math.Max(intDigits, Math.Truncate(Math.Abs(dv)).ToString(Inv).Length);
                        }
                    scale = Math.Min(scale, 38 - intDigits);
                    c.Type = new TdsType(SqlType.Decimal, 0, 38, (byte)scale);
                }
                if (!c.Nullable && rows.Any(row => row[i] == null)) c.Nullable = true; // outer joins
                if (!c.Nullable && TdsType.CanBeFixed(c.Type.Type)) c.Type = new TdsType(c.Type.Type) { Fixed = true };
                cols[i] = c;
            }
            WriteColMetadata(cols);
            if (_browse) WriteBrowseInfo(cols);
            foreach (var row in rows)
            {
                _w.U8(0xD1);
                for (int i = 0; i < n; i++) cols[i].Type.WriteValue(_w, row[i]);
            }
            return rows.Count;
        }

        /// <summary>SET NO_BROWSETABLE ON (CommandBehavior.KeyInfo): base tables and key columns, as TABNAME and COLINFO.</summary>
        void WriteBrowseInfo(ColInfo[] cols)
        {
            var tables = cols.Where(c => c.FromTable).Select(c => c.TableDisplay).Distinct().ToList();
            var tn = new TdsWriter();
            foreach (var t in tables) { tn.U8(1); tn.UsVarChar(t); }
            _w.U8(0xA4); _w.U16(tn.Length); _w.Bytes(tn.ToArray());
            var ci = new TdsWriter();
            for (int i = 0; i < cols.Length; i++)
            {
                var c = cols[i];
                ci.U8((byte)(i + 1));
                if (!c.FromTable) { ci.U8(0); ci.U8(0x04); continue; }
                ci.U8((byte)(tables.IndexOf(c.TableDisplay) + 1));
                bool diff = !string.Equals(c.BaseName, c.Name, StringComparison.Ordinal);
                ci.U8((byte)((c.Key ? 0x08 : 0) | (diff ? 0x20 : 0)));
                if (diff) ci.BVarChar(c.BaseName);
            }
            _w.U8(0xA5); _w.U16(ci.Length); _w.Bytes(ci.ToArray());
        }

        void WriteColMetadata(ColInfo[] cols)
        {
            _w.U8(0x81); _w.U16(cols.Length);
            foreach (var c in cols)
            {
                _w.U32(0);
                ushort flags = 0;
                if (c.Nullable) flags |= 0x01;
                if (c.FromTable) flags |= 0x08; // updatability "unknown", as SQL Server sends it; expressions are read-only
                if (c.Identity) flags |= 0x10;
                _w.U16(flags);
                c.Type.WriteTypeInfo(_w, c.Table);
                _w.BVarChar(c.Name ?? "");
            }
        }

        // ------------------------------------------------------------------ transactions

        void BeginTran()
        {
            if (_tranCount == 0)
            {
                Exec("BEGIN", true);
                _tranDescriptor = (ulong)Interlocked.Increment(ref _descriptorSeq);
                _w.EnvChangeBytes(8, BitConverter.GetBytes(_tranDescriptor), new byte[0]);
            }
            _tranCount++;
        }

        void CommitTran()
        {
            if (_tranCount == 0) throw new SqlError(3902, 16, "The COMMIT TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            _tranCount--;
            if (_tranCount == 0)
            {
                try { Exec("COMMIT", true); }
                finally { _w.EnvChangeBytes(9, new byte[0], BitConverter.GetBytes(_tranDescriptor)); }
            }
        }

        void RollbackTran(string savepoint)
        {
            if (savepoint != null && _tranCount > 0)
            {
                Exec("ROLLBACK TO SAVEPOINT " + Translator.Q(savepoint), true);
                return;
            }
            if (_tranCount == 0) throw new SqlError(3903, 16, "The ROLLBACK TRANSACTION request has no corresponding BEGIN TRANSACTION.");
            _tranCount = 0;
            try { Exec("ROLLBACK", true); }
            finally { _w.EnvChangeBytes(10, new byte[0], BitConverter.GetBytes(_tranDescriptor)); }
        }

        // names in transaction requests carry their length in bytes
        static string TmName(TdsReader r) { if (r.Eof) return ""; int len = r.U8(); return r.UStr(len / 2); }

        void TransactionManager(byte[] body)
        {
            var r = new TdsReader(body);
            r.AllHeaders();
            ushort req = r.U16();
            Log("transaction request " + req + ": " + Convert.ToHexString(body, r.Pos, body.Length - r.Pos));
            _vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            try
            {
                switch (req)
                {
                    case 5: // begin
                        {
                            byte iso = r.U8(); string name = TmName(r);
                            BeginTran();
                            if (iso == 0x05 || iso == 0x04) Exec("SET TRANSACTION ISOLATION LEVEL SERIALIZABLE", true);
                            else if (iso == 0x03) Exec("SET TRANSACTION ISOLATION LEVEL REPEATABLE READ", true);
                            break;
                        }
                    case 7: // commit
                        {
                            string name = TmName(r);
                            byte flags = r.Eof ? (byte)0 : r.U8();
                            while (_tranCount > 1) _tranCount--;
                            CommitTran();
                            if ((flags & 1) != 0) BeginTran();
                            break;
                        }
                    case 8: // rollback
                        {
                            string name = TmName(r);
                            byte flags = r.Eof ? (byte)0 : r.U8();
                            if (!string.IsNullOrEmpty(name) && _tranCount > 0) RollbackTran(name);
                            else
                            {
                                RollbackTran(null);
                                if ((flags & 1) != 0) BeginTran();
                            }
                            break;
                        }
                    case 9: // save
                        {
                            string name = TmName(r);
                            Exec("SAVEPOINT " + Translator.Q(name), true);
                            break;
                        }
                    case 0: // DTC address
                        _w.U8(0x81); _w.U16(1); _w.U32(0); _w.U16(1); _w.U8(0xA5); _w.U16(8000); _w.BVarChar("Address");
                        _w.U8(0xD1); _w.U16(0); Done(0xFD, TdsWriter.DoneMore, 0xC1, 1, true);
                        break;
                    default:
                        throw new SqlError(50000, 16, "Transaction request " + req + " is not supported");
                }
                Done(0xFD, 0, 0, 0, false);
            }
            catch (SqlError e) { Error(e); Done(0xFD, TdsWriter.DoneError, 0, 0, false); }
        }

        // ------------------------------------------------------------------ USE / CREATE DATABASE

        void UseDb(string name)
        {
            if (_tranCount > 0) throw new SqlError(226, 16, "USE statement is not allowed within a multi-statement transaction.");
            string old = DisplayDb(_db);
            OpenDatabase(name);
            _w.EnvChange(1, DisplayDb(name), old);
            _w.Message(false, 5701, 2, 0, $"Changed database context to '{DisplayDb(name)}'.", _set.ServerName, "", 1);
        }

        void CreateDatabase(string name)
        {
            // Only ASCII letters, digits and underscores are accepted. SQL Server also allows
            // other identifiers, such as bracketed names containing spaces.
            if (!System.Text.RegularExpressions.Regex.IsMatch(name, "^[A-Za-z0-9_]+$")) throw new SqlError(50000, 16, "database name not supported: " + name);
            Exec("CREATE DATABASE " + Translator.Q(name) + " TEMPLATE template0 ENCODING 'UTF8'", true);
        }
    }
}
