// Stand-in for Microsoft SQL Server: RPC requests (sp_executesql, stored procedures as PostgreSQL functions),
// EXEC in batches, and bulk load (INSERT BULK + the BulkLoad rows that SqlBulkCopy sends).
using System.Globalization;
using Npgsql;

namespace SqlServerStandIn
{
    public sealed partial class Session
    {
        sealed class RpcParam { public string Name; public byte Status; public TdsType Type; public object Value; }

        void Rpc(byte[] body)
        {
            var r = new TdsReader(body);
            r.AllHeaders();
            while (!r.Eof)
            {
                int nameLen = r.U16();
                string proc;
                if (nameLen == 0xFFFF)
                {
                    int id = r.U16();
                    // Procedure ids other than these five, such as those of the sp_cursor family,
                    // become a name like sp_proc2 that CallProc looks up as a PostgreSQL function
                    // and will not find, so the call fails with error 2812; SQL Server runs those
                    // procedures.
                    proc = id switch { 10 => "sp_executesql", 11 => "sp_prepare", 12 => "sp_execute", 13 => "sp_prepexec", 15 => "sp_unprepare", _ => "sp_proc" + id };
                }
                else proc = r.UStr(nameLen);
                r.U16(); // option flags
                var ps = new List<RpcParam>();
                while (!r.Eof && r.Buf[r.Pos] != 0x80 && r.Buf[r.Pos] != 0xFF && r.Buf[r.Pos] != 0xFE)
                {
                    var p = new RpcParam { Name = r.BVarChar(), Status = r.U8() };
                    p.Type = TdsType.ReadTypeInfo(r, false);
                    p.Value = p.Type.ReadValue(r, false);
                    ps.Add(p);
                }
                if (!r.Eof) r.U8();
                Log("rpc " + proc + " (" + string.Join(", ", ps.Select(p => p.Name + "=" + Convert.ToString(p.Value, CultureInfo.InvariantCulture))) + ")");
                RunRpc(proc, ps);
            }
        }

        void RunRpc(string proc, List<RpcParam> ps)
        {
            _doneToken = 0xFF;
            _vars = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            _cursors = new Dictionary<string, Cursor>(StringComparer.OrdinalIgnoreCase);
            int status = 0;
            bool ok = true;
            var outputs = new List<(int ordinal, RpcParam p, Var v)>();
            string lname = proc.ToLowerInvariant();
            try
            {
                // sp_reset_connection, handled further down, is accepted with an empty body, so
                // variables set by SET, open transactions and temporary tables of the session stay
                // as they were; SQL Server resets that session state when a pooled connection is
                // reused.
                if (lname.EndsWith("sp_executesql") || lname.EndsWith("sp_prepexec") || lname.EndsWith("sp_execute"))
                {
                    string stmt, decl; int first;
                    if (lname.EndsWith("sp_execute"))
                    {
                        int h = Convert.ToInt32(ps[0].Value);
                        (stmt, decl) = _prepared[h]; first = 1;
                    }
                    else if (lname.EndsWith("sp_prepexec"))
                    {
                        decl = ps[1].Value as string; stmt = ps[2].Value as string; first = 3;
                        int h = ++_prepSeq; _prepared[h] = (stmt, decl);
                        ps[0].Value = h;
                        var hv = new Var { Name = ps[0].Name, TsqlType = "int", Value = h };
                        outputs.Add((0, ps[0], hv));
                    }
                    else { stmt = ps[0].Value as string; decl = ps.Count > 1 ? ps[1].Value as string : null; first = 2; }
                    Log("sql: " + stmt);
                    // declared parameters become variables of the batch
                    var declared = new List<Var>();
                    if (!string.IsNullOrWhiteSpace(decl))
                        foreach (var part in Translator.SplitTop(Lexer.Lex(decl)))
                        {
                            if (part.Count < 2) continue;
                            int i = 1;
                            if (part[i].Is("AS")) i++;
                            Translator.ReadType(part, ref i, false, out string tn, out string args);
                            var v = new Var { Name = part[0].Text, TsqlType = tn + (args != null ? "(" + args + ")" : ""), Output = part.Skip(i).Any(x => x.Is("OUTPUT") || x.Is("OUT")) };
                            declared.Add(v); _vars[v.Name] = v;
                        }
                    for (int k = first; k < ps.Count; k++)
                    {
                        var p = ps[k];
                        Var v = string.IsNullOrEmpty(p.Name) ? (k - first < declared.Count ? declared[k - first] : null) : (_vars.TryGetValue(p.Name, out var vv) ? vv : null);
                        if (v == null) { v = new Var { Name = p.Name, TsqlType = p.Type.SqlName }; _vars[v.Name] = v; }
                        v.Value = p.Value; v.Tds = p.Type;
                        if ((p.Status & 1) != 0) outputs.Add((k, p, v));
                    }
                    ok = RunBatchText(stmt ?? "");
                }
                else if (lname.EndsWith("sp_prepare"))
                {
                    int h = ++_prepSeq; _prepared[h] = (ps[2].Value as string, ps[1].Value as string);
                    outputs.Add((0, ps[0], new Var { Name = ps[0].Name, TsqlType = "int", Value = h }));
                }
                else if (lname.EndsWith("sp_unprepare")) { _prepared.Remove(Convert.ToInt32(ps[0].Value)); }
                else if (lname.EndsWith("sp_reset_connection")) { }
                else
                {
                    var args = new List<(string name, object value, bool output, Var target)>();
                    for (int k = 0; k < ps.Count; k++)
                    {
                        var p = ps[k];
                        var v = new Var { Name = p.Name, TsqlType = p.Type.SqlName, Value = p.Value, Tds = p.Type };
                        bool isOut = (p.Status & 1) != 0;
                        if (isOut) outputs.Add((k, p, v));
                        args.Add((p.Name, p.Value, isOut, v));
                    }
                    status = CallProc(proc, args);
                }
            }
            catch (SqlError e) { Error(e); ok = false; }
            catch (AbortSignal) { ok = false; }
            catch (ReturnSignal rs) { status = rs.Status; }
            _w.ReturnStatus(status);
            foreach (var (ordinal, p, v) in outputs)
            {
                _w.U8(0xAC); _w.U16(ordinal); _w.BVarChar(p.Name); _w.U8(0x01); _w.U32(0); _w.U16(0x01);
                var ty = p.Type;
                ty.WriteTypeInfo(_w, null);
                object val = v.Value;
                try { ty.WriteValue(_w, val); }
                catch (Exception) { ty.WriteValue(_w, null); }
            }
            Done(0xFE, ok ? (ushort)0 : TdsWriter.DoneError, 0xE0, 0, false);
            _doneToken = 0xFD;
        }

        /// <summary>Calls a stored procedure: a PostgreSQL function of the same name (lower case) in the database.</summary>
        int CallProc(string proc, List<(string name, object value, bool output, Var target)> args)
        {
            // Only the last part of a dotted name is used, and the function is looked up in the
            // PostgreSQL schema public, taking the one with the most arguments when the name is
            // overloaded, so a schema or database prefix has no effect; SQL Server resolves the
            // name in the schema and database it gives.
            var parts = Translator.Normalize(Lexer.Lex(proc));
            string name = parts.Count > 0 ? parts[^1].Text : proc;
            string lname = name.ToLowerInvariant();
            if (lname.StartsWith("sp_tablecollations"))
            {
                string tbl = Convert.ToString(args.Count > 0 ? args[0].value : "", CultureInfo.InvariantCulture);
                RunDmlSql("SELECT colid, name, tds_collation, collation_name FROM tds_sys.tablecollations(" + Translator.Lit(tbl) + ")", "SELECT");
                return 0;
            }
            string[] argNames = null; string[] modes = null; char kind = 'f'; bool retset = false; bool found = false;
            using (var cmd = new NpgsqlCommand("SELECT p.prokind::text, p.proretset, coalesce(p.proargnames, '{}'::text[]), coalesce(p.proargmodes::text[], '{}'::text[]), p.pronargs " +
                "FROM pg_proc p JOIN pg_namespace n ON n.oid = p.pronamespace WHERE n.nspname = 'public' AND p.proname = @n ORDER BY p.pronargs DESC LIMIT 1", _pg))
            {
                cmd.Parameters.AddWithValue("n", lname);
                using var rd = cmd.ExecuteReader();
                if (rd.Read())
                {
                    found = true;
                    kind = rd.GetString(0)[0]; retset = rd.GetBoolean(1);
                    argNames = rd.GetFieldValue<string[]>(2); modes = rd.GetFieldValue<string[]>(3);
                    int nargs = rd.GetInt16(4);
                    if (modes.Length == 0) modes = Enumerable.Repeat("i", Math.Max(nargs, argNames.Length)).ToArray();
                    if (argNames.Length < modes.Length) argNames = argNames.Concat(Enumerable.Repeat("", modes.Length - argNames.Length)).ToArray();
                }
            }
            if (!found) throw new SqlError(2812, 16, $"Could not find stored procedure '{name}'.");
            var inputs = new List<int>();
            for (int i = 0; i < modes.Length; i++) if (modes[i] == "i" || modes[i] == "b" || modes[i] == "v") inputs.Add(i);
            var callArgs = new List<string>();
            int pos = 0;
            var given = new HashSet<int>();
            foreach (var a in args)
            {
                int idx;
                if (!string.IsNullOrEmpty(a.name))
                {
                    string an = a.name.TrimStart('@').ToLowerInvariant();
                    idx = Array.FindIndex(argNames, x => x.ToLowerInvariant() == an);
                    if (idx < 0) throw new SqlError(8145, 16, $"{a.name} is not a parameter for procedure {name}.");
                }
                else { if (pos >= inputs.Count) throw new SqlError(8144, 16, $"Procedure or function {name} has too many arguments specified."); idx = inputs[pos++]; }
                if (modes[idx] == "o" && kind == 'f') continue;
                given.Add(idx);
                callArgs.Add(Translator.Q(argNames[idx]) + " => " + Literal(a.value, null, false));
            }
            if (kind == 'p')
                for (int i = 0; i < modes.Length; i++) if (modes[i] == "o" && !given.Contains(i)) callArgs.Add(Translator.Q(argNames[i]) + " => NULL");
            bool hasOut = modes.Any(m => m == "o" || m == "b") && !modes.Contains("t");
            string sql = kind == 'p' ? "CALL " + Translator.Q(lname) + "(" + string.Join(", ", callArgs) + ")"
                                     : "SELECT * FROM " + Translator.Q(lname) + "(" + string.Join(", ", callArgs) + ")";
            if (hasOut)
            {
                RunPg(sql, rd =>
                {
                    if (rd.FieldCount == 0 || !rd.Read()) return;
                    for (int i = 0; i < rd.FieldCount; i++)
                    {
                        string col = rd.GetName(i).ToLowerInvariant();
                        foreach (var a in args)
                            if (a.output && (a.name.TrimStart('@').ToLowerInvariant() == col || rd.FieldCount == 1 && args.Count(x => x.output) == 1))
                                a.target.Value = ReadValue(rd, i);
                    }
                });
                // CallProc gives 0 on this path and on the one below, so the RPC return status and
                // EXEC @rc = proc always see 0; in SQL Server they get the value of the
                // procedure's RETURN statement.
                _rowcount = 1;
                return 0;
            }
            RunDmlSql(sql, "SELECT");
            return 0;
        }

        /// <summary>Runs PostgreSQL text that may return rows, with the DONE token of a statement.</summary>
        void RunDmlSql(string sql, string kind)
        {
            long count = 0; bool result = false;
            RunPg(sql, rd => { if (rd.FieldCount > 0) { count = SendResult(rd); result = true; } else count = rd.RecordsAffected; });
            _rowcount = Math.Max(0, count);
            Done(_doneToken, TdsWriter.DoneMore, result ? (ushort)0xC1 : (ushort)0, count, result || !_nocount);
        }

        /// <summary>EXEC inside a batch: a procedure with arguments, dynamic SQL, or sp_executesql.</summary>
        void ExecStmt(List<Tok> t)
        {
            int i = 1;
            Var statusVar = null;
            if (t[i].Kind == TK.Var && i + 1 < t.Count && t[i + 1].IsOp("="))
            {
                _vars.TryGetValue(t[i].Text, out statusVar); i += 2;
            }
            if (t[i].IsOp("("))
            {
                // EXEC (@sql) / EXEC ('...' + @x)
                int close = Translator.Match(t, i);
                var row = QueryRow(Prepend("SELECT", t.GetRange(i + 1, close - i - 1)));
                RunNested(row?[0] as string ?? "", null);
                return;
            }
            // procedure name: dotted
            var nameToks = new List<Tok> { t[i] }; i++;
            while (i < t.Count && t[i].IsOp(".")) { nameToks.Add(t[i]); if (i + 1 < t.Count && !t[i + 1].IsOp(".")) { nameToks.Add(t[i + 1]); i += 2; } else i++; }
            if (nameToks[0].Kind == TK.Var)
            {
                // EXEC @procname
                _vars.TryGetValue(nameToks[0].Text, out var pv);
                nameToks = new List<Tok> { new Tok(TK.Word, pv?.Value?.ToString() ?? "") };
            }
            string procName = string.Join("", nameToks.Select(x => x.Kind == TK.QIdent ? "[" + x.Text + "]" : x.Text));
            var argToks = Translator.SplitTop(t.GetRange(i, t.Count - i)).Where(a => a.Count > 0).ToList();
            var args = new List<(string name, object value, bool output, Var target)>();
            foreach (var a in argToks)
            {
                string pname = null; int s = 0;
                if (a.Count > 2 && a[0].Kind == TK.Var && a[1].IsOp("=")) { pname = a[0].Text; s = 2; }
                bool output = a[^1].Is("OUTPUT") || a[^1].Is("OUT");
                var expr = a.GetRange(s, a.Count - s - (output ? 1 : 0));
                Var target = null; object val;
                if (expr.Count == 1 && expr[0].Kind == TK.Var && _vars.TryGetValue(expr[0].Text, out target)) val = target.Value;
                else if (expr.Count == 1 && expr[0].Kind == TK.Str) val = expr[0].Text;
                else if (expr.Count == 1 && expr[0].Kind == TK.Num) val = expr[0].Text;
                else if (expr.Count == 1 && expr[0].Kind == TK.Word && expr[0].Is("DEFAULT")) continue;
                else val = QueryRow(Prepend("SELECT", expr))?[0];
                args.Add((pname, val, output && target != null, target));
            }
            string lname = nameToks[^1].Text.ToLowerInvariant();
            if (lname == "sp_executesql")
            {
                string stmt = args.Count > 0 ? args[0].value as string : "";
                string decl = args.Count > 1 ? args[1].value as string : null;
                var inner = new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
                var declared = new List<Var>();
                if (!string.IsNullOrWhiteSpace(decl))
                    foreach (var part in Translator.SplitTop(Lexer.Lex(decl)))
                    {
                        if (part.Count < 2) continue;
                        int k = 1; Translator.ReadType(part, ref k, false, out string tn, out string targs);
                        var v = new Var { Name = part[0].Text, TsqlType = tn + (targs != null ? "(" + targs + ")" : "") };
                        inner[v.Name] = v; declared.Add(v);
                    }
                for (int k = 2; k < args.Count; k++)
                {
                    var a = args[k];
                    var v = a.name != null && inner.TryGetValue(a.name, out var vv) ? vv : (k - 2 < declared.Count ? declared[k - 2] : null);
                    if (v != null) v.Value = a.value;
                }
                RunNested(stmt, inner);
                return;
            }
            int st = CallProc(procName, args);
            if (statusVar != null) statusVar.Value = (long)st;
        }

        void RunNested(string text, Dictionary<string, Var> vars)
        {
            if (string.IsNullOrEmpty(text)) return;
            var saveVars = _vars; var saveCursors = _cursors; var saveNames = _batchNames; var saveBits = _bitAliases;
            _vars = vars ?? new Dictionary<string, Var>(StringComparer.OrdinalIgnoreCase);
            _cursors = new Dictionary<string, Cursor>(StringComparer.OrdinalIgnoreCase);
            try
            {
                // the error is already written; the outer batch stops too
                if (!RunBatchText(text)) throw new AbortSignal();
            }
            finally { _vars = saveVars; _cursors = saveCursors; _batchNames = saveNames; _bitAliases = saveBits; }
        }

        void InsertExec(List<Tok> t, int execIdx)
        {
            // Every INSERT ... EXEC ends in this error 50000, whatever the statement; SQL Server
            // runs the procedure and inserts the rows of its result sets into the target table.
            throw new SqlError(50000, 16, "INSERT ... EXEC is not supported by this server");
        }

        // ------------------------------------------------------------------ bulk load

        void InsertBulk(List<Tok> toks)
        {
            int open = toks.FindIndex(x => x.IsOp("("));
            var nameToks = Translator.Normalize(toks.GetRange(2, (open < 0 ? toks.Count : open) - 2));
            string table = nameToks.Last().Text;
            bool keep = false;
            int with = open >= 0 ? Translator.Match(toks, open) + 1 : -1;
            if (with > 0 && with < toks.Count) keep = toks.Skip(with).Any(x => x.Is("KEEP_IDENTITY"));
            _bulk = (table, keep);
            Log($"insert bulk {table} keepIdentity={keep}");
            Done(0xFD, 0, 0, 0, false);
        }

        void BulkLoad(byte[] body)
        {
            var r = new TdsReader(body);
            TdsType[] types = new TdsType[0]; string[] names = new string[0];
            var rows = new List<object[]>();
            while (!r.Eof)
            {
                byte tok = r.U8();
                if (tok == 0x81)
                {
                    int n = r.U16(); if (n == 0xFFFF) n = 0;
                    types = new TdsType[n]; names = new string[n];
                    for (int i = 0; i < n; i++) { r.U32(); r.U16(); types[i] = TdsType.ReadTypeInfo(r, true); names[i] = r.BVarChar(); }
                }
                else if (tok == 0xD1)
                {
                    var row = new object[types.Length];
                    for (int i = 0; i < types.Length; i++) row[i] = types[i].ReadValue(r, true);
                    rows.Add(row);
                }
                else if (tok == 0xFD || tok == 0xFE || tok == 0xFF) { r.Pos += 12; }
                else break;
            }
            if (_bulk == null) { Error(new SqlError(4819, 16, "Cannot bulk load: no INSERT BULK was sent.")); Done(0xFD, TdsWriter.DoneError, 0, 0, false); return; }
            var (table, keep) = _bulk.Value; _bulk = null;
            var skip = new HashSet<int>();
            try
            {
                if (!keep)
                {
                    using var cmd = new NpgsqlCommand("SELECT a.attname::text FROM pg_attribute a WHERE a.attrelid = tds_sys.relation(@t) AND a.attidentity <> ''", _pg);
                    cmd.Parameters.AddWithValue("t", table);
                    var idc = cmd.ExecuteScalar() as string;
                    for (int i = 0; i < names.Length; i++) if (idc != null && names[i].ToLowerInvariant() == idc) skip.Add(i);
                }
                var colList = string.Join(", ", names.Select((nm, i) => (nm, i)).Where(x => !skip.Contains(x.i)).Select(x => Translator.Q(x.nm)));
                long total = 0;
                Guarded(() =>
                {
                    for (int start = 0; start < rows.Count; start += 500)
                    {
                        var sb = new System.Text.StringBuilder();
                        sb.Append("INSERT INTO ").Append(Translator.Q(table)).Append(" (").Append(colList).Append(") VALUES ");
                        for (int k = start; k < Math.Min(rows.Count, start + 500); k++)
                        {
                            if (k > start) sb.Append(", ");
                            sb.Append('(');
                            bool firstCol = true;
                            for (int i = 0; i < names.Length; i++)
                            {
                                if (skip.Contains(i)) continue;
                                if (!firstCol) sb.Append(", ");
                                firstCol = false;
                                sb.Append(Literal(rows[k][i], null, false));
                            }
                            sb.Append(')');
                        }
                        RunPg(sb.ToString(), rd => total += rd.RecordsAffected);
                    }
                });
                if (keep) SyncIdentity(table);
                Done(0xFD, 0, 0xC3, total, true);
            }
            catch (SqlError e) { Error(e); Done(0xFD, TdsWriter.DoneError, 0, 0, false); }
        }
    }
}
