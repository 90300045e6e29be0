// Stand-in for Microsoft SQL Server: rewrites one T-SQL statement (tokens) into PostgreSQL SQL.
using System.Text;

namespace SqlServerStandIn
{
    public static class Translator
    {
        // Words written out unquoted (PostgreSQL keywords that T-SQL also treats as keywords, or non-reserved ones).
        static readonly HashSet<string> Keywords = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT","FROM","WHERE","AND","OR","NOT","NULL","IS","IN","EXISTS","BETWEEN","LIKE","ILIKE","ESCAPE","AS","ON","JOIN",
            "INNER","LEFT","RIGHT","FULL","OUTER","CROSS","UNION","ALL","EXCEPT","INTERSECT","DISTINCT","ORDER","BY","GROUP","HAVING",
            "ASC","DESC","CASE","WHEN","THEN","ELSE","END","INSERT","INTO","VALUES","UPDATE","SET","DELETE","DEFAULT","CAST","OVER",
            "PARTITION","ROWS","RANGE","UNBOUNDED","PRECEDING","FOLLOWING","CURRENT","ROW","WITH","RECURSIVE","TABLE","CREATE","DROP",
            "ALTER","ADD","COLUMN","CONSTRAINT","PRIMARY","KEY","FOREIGN","REFERENCES","UNIQUE","CHECK","INDEX","TRUNCATE","IF",
            "COLLATE","ANY","SOME","TEMP","NULLS","FIRST","LAST","CASCADE","NO","ACTION","USING","LOCALTIMESTAMP","CURRENT_TIMESTAMP",
            "CURRENT_DATE","TRUE","FALSE","VIEW","FOR","SCHEMA","DATABASE","RESTRICT"
        };

        static readonly HashSet<string> Hints = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "NOLOCK","READPAST","INDEX","ROWLOCK","UPDLOCK","HOLDLOCK","TABLOCK","TABLOCKX","PAGLOCK","NOWAIT","READUNCOMMITTED",
            "READCOMMITTED","REPEATABLEREAD","SERIALIZABLE","XLOCK","FORCESEEK","FORCESCAN","NOEXPAND","READCOMMITTEDLOCK","SNAPSHOT"
        };

        public static string Q(string ident) => "\"" + ident.ToLowerInvariant().Replace("\"", "\"\"") + "\"";
        public static Tok Raw(string s) => new Tok(TK.Raw, s);
        public static string Lit(string s) => "'" + s.Replace("'", "''") + "'";

        // ------------------------------------------------------------------ types

        /// <summary>Maps a T-SQL type (name plus its arguments) to PostgreSQL; forTable picks the domains that keep the SQL Server type.</summary>
        public static string PgType(string name, string args, bool forTable)
        {
            string n = name.ToLowerInvariant();
            bool max = args != null && args.Trim().Equals("max", StringComparison.OrdinalIgnoreCase);
            switch (n)
            {
                case "int": case "integer": return "integer";
                case "bigint": return "bigint";
                case "smallint": return "smallint";
                // In casts tinyint becomes smallint, so CAST(-1 AS tinyint) and CAST(300 AS
                // tinyint) succeed here. SQL Server raises an overflow error for any value outside
                // 0 to 255.
                case "tinyint": return forTable ? "tinyint" : "smallint";
                case "bit": return "tbit";
                case "decimal": case "numeric": case "dec": return "numeric(" + (string.IsNullOrWhiteSpace(args) ? "18,0" : args) + ")";
                case "money": case "smallmoney": return forTable ? "tmoney" : "numeric(19,4)";
                case "float": return args != null && int.TryParse(args, out var fp) && fp <= 24 ? "real" : "double precision";
                case "real": return "real";
                case "datetime": return forTable ? "timestamp(3)" : "timestamp";
                case "smalldatetime": return forTable ? "timestamp(0)" : "timestamp";
                // The precision argument of datetime2, and of time below, is dropped, and
                // PostgreSQL's timestamp keeps microseconds, one digit fewer than SQL Server's
                // default datetime2(7). Datetimeoffset becomes timestamptz, which keeps the
                // instant but not the offset that SQL Server stores.
                case "datetime2": return "timestamp";
                case "datetimeoffset": return "timestamptz";
                case "date": return "date";
                case "time": return "time";
                case "char": case "nchar": case "character":
                    return "char(" + (string.IsNullOrWhiteSpace(args) ? "1" : args) + ")" + (forTable ? " COLLATE da_ci" : "");
                case "varchar": case "nvarchar": case "sysname":
                    if (n == "sysname") args = "128";
                    if (max) return "text" + (forTable ? " COLLATE da_ci" : "");
                    // A varchar or nvarchar without a length in CAST or CONVERT becomes unbounded
                    // varchar. SQL Server gives it length 30 there, so CONVERT(varchar, x) cuts
                    // text to 30 characters in SQL Server but not here.
                    return (string.IsNullOrWhiteSpace(args) ? (forTable ? "varchar(1)" : "varchar") : "varchar(" + args + ")") + (forTable ? " COLLATE da_ci" : "");
                case "text": case "ntext": return forTable ? "ntext" : "text";
                case "uniqueidentifier": return "uuid";
                // Timestamp and rowversion become plain bytea, which nothing fills or changes on
                // insert and update. SQL Server maintains these columns automatically.
                case "varbinary": case "binary": case "timestamp": case "rowversion": return "bytea";
                case "image": return forTable ? "image" : "bytea";
                // Sql_variant becomes text, so each value loses its base type. In SQL Server,
                // SQL_VARIANT_PROPERTY still reports that base type.
                case "xml": case "sql_variant": return "text";
            }
            return null;
        }

        public static bool IsTypeName(string w) => PgType(w, null, false) != null;

        // ------------------------------------------------------------------ helpers

        public static int Match(List<Tok> t, int open)
        {
            int d = 0;
            for (int i = open; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) d++;
                else if (t[i].IsOp(")")) { d--; if (d == 0) return i; }
            }
            return t.Count - 1;
        }

        /// <summary>Splits tokens at commas that are not inside parentheses.</summary>
        public static List<List<Tok>> SplitTop(List<Tok> t, string sep = ",")
        {
            var res = new List<List<Tok>>(); var cur = new List<Tok>(); int d = 0;
            foreach (var x in t)
            {
                if (x.IsOp("(")) d++; else if (x.IsOp(")")) d--;
                if (d == 0 && x.IsOp(sep)) { res.Add(cur); cur = new List<Tok>(); continue; }
                cur.Add(x);
            }
            res.Add(cur);
            return res;
        }

        static int FindTop(List<Tok> t, int from, Func<Tok, bool> pred, int to = -1)
        {
            int d = 0; if (to < 0) to = t.Count;
            for (int i = from; i < to; i++)
            {
                if (t[i].IsOp("(")) d++;
                else if (t[i].IsOp(")")) { d--; if (d < 0) return -1; }
                else if (d == 0 && pred(t[i])) return i;
            }
            return -1;
        }

        /// <summary>Reads a type at position i: name [ (args) ]; returns the PostgreSQL type and moves i past it.</summary>
        public static string ReadType(List<Tok> t, ref int i, bool forTable, out string tsqlName, out string args)
        {
            tsqlName = t[i].Text; args = null;
            // dbo.type or [sys].[type]
            if (i + 2 < t.Count && t[i + 1].IsOp(".")) { i += 2; tsqlName = t[i].Text; }
            i++;
            if (i < t.Count && t[i].IsOp("("))
            {
                int e = Match(t, i);
                args = string.Join("", t.GetRange(i + 1, e - i - 1).Select(x => x.Text));
                i = e + 1;
            }
            // "double precision" / "character varying" spelled out
            if (tsqlName.Equals("double", StringComparison.OrdinalIgnoreCase) && i < t.Count && t[i].Is("precision")) { i++; tsqlName = "float"; }
            return PgType(tsqlName, args, forTable) ?? tsqlName;
        }

        // ------------------------------------------------------------------ names

        /// <summary>Drops database and dbo qualifiers, maps sys.* and INFORMATION_SCHEMA.*, removes table hints.</summary>
        public static List<Tok> Normalize(List<Tok> t)
        {
            var r = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                if (x.IsIdent && i + 1 < t.Count && t[i + 1].IsOp(".") && (i == 0 || !t[i - 1].IsOp(".")))
                {
                    // collect the dotted name
                    var parts = new List<Tok> { x };
                    int j = i + 1;
                    while (j < t.Count && t[j].IsOp("."))
                    {
                        if (j + 1 < t.Count && t[j + 1].IsOp(".")) { parts.Add(new Tok(TK.Word, "")); j++; continue; }
                        if (j + 1 < t.Count && (t[j + 1].IsIdent || t[j + 1].IsOp("*"))) { parts.Add(t[j + 1]); j += 2; continue; }
                        break;
                    }
                    // sys / INFORMATION_SCHEMA views
                    int sysIdx = parts.FindIndex(p => p.IsIdent && (p.Text.Equals("sys", StringComparison.OrdinalIgnoreCase) || p.Text.Equals("INFORMATION_SCHEMA", StringComparison.OrdinalIgnoreCase)));
                    if (sysIdx >= 0 && sysIdx < parts.Count - 1 && sysIdx <= 1)
                    {
                        string prefix = parts[sysIdx].Text.Equals("sys", StringComparison.OrdinalIgnoreCase) ? "sys_" : "is_";
                        r.Add(Raw("tds_sys." + Q(prefix + parts[sysIdx + 1].Text)));
                        for (int k = sysIdx + 2; k < parts.Count; k++) { r.Add(new Tok(TK.Op, ".")); r.Add(parts[k]); }
                        i = j - 1; continue;
                    }
                    int keepFrom = 0;
                    for (int k = 0; k < parts.Count - 1; k++)
                        if (parts[k].Text == "" || parts[k].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase)) keepFrom = k + 1;
                    if (keepFrom > 0 && parts[keepFrom - 1].Text.Equals("dbo", StringComparison.OrdinalIgnoreCase) || keepFrom > 0 && parts[keepFrom - 1].Text == "")
                    {
                        for (int k = keepFrom; k < parts.Count; k++) { if (k > keepFrom) r.Add(new Tok(TK.Op, ".")); r.Add(parts[k]); }
                        i = j - 1; continue;
                    }
                    r.Add(x); continue;
                }
                if (x.Kind == TK.Word && (x.Is("sysobjects") || x.Is("syscolumns") || x.Is("sysprocesses") || x.Is("sysdatabases") || x.Is("systypes") || x.Is("sysindexes"))
                    && !(i + 1 < t.Count && t[i + 1].IsOp("(")) && !(i > 0 && t[i - 1].IsOp(".")))
                { r.Add(Raw("tds_sys." + Q(x.Text))); continue; }
                // WITH (NOLOCK ...) table hints
                if ((x.Is("WITH") || x.IsOp("(") && i > 0 && t[i - 1].IsIdent && !IsFuncContext(t, i - 1)) && HintAt(t, x.Is("WITH") ? i + 1 : i))
                {
                    // Table hints such as NOLOCK or UPDLOCK are removed together with their
                    // parentheses, so their locking and isolation effects are lost. SQL Server
                    // applies them.
                    int open = x.Is("WITH") ? i + 1 : i;
                    i = Match(t, open); continue;
                }
                // OPTION (...) query hints are dropped whole, although SQL Server applies them,
                // for example MAXRECURSION on recursive CTEs.
                if (x.Is("OPTION") && i + 1 < t.Count && t[i + 1].IsOp("(")) { i = Match(t, i + 1); continue; }
                r.Add(x);
            }
            return r;
        }

        static bool IsFuncContext(List<Tok> t, int nameIdx)
        {
            if (nameIdx > 0)
            {
                var p = t[nameIdx - 1];
                if (p.Is("FROM") || p.Is("JOIN") || p.Is("UPDATE") || p.Is("INTO") || p.IsOp(",")) return false;
            }
            return true;
        }

        static bool HintAt(List<Tok> t, int open)
        {
            if (open >= t.Count || !t[open].IsOp("(")) return false;
            if (open + 1 >= t.Count) return false;
            var f = t[open + 1];
            return f.Kind == TK.Word && Hints.Contains(f.Text);
        }

        // ------------------------------------------------------------------ expressions

        /// <summary>Rewrites functions (ISNULL, CONVERT, CAST types, COUNT, LIKE, ...) over the whole token list.</summary>
        public static List<Tok> Expressions(List<Tok> t)
        {
            var r = new List<Tok>();
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                bool call = x.Kind == TK.Word && i + 1 < t.Count && t[i + 1].IsOp("(");
                if (call)
                {
                    string u = x.U;
                    int close = Match(t, i + 1);
                    var inner = t.GetRange(i + 2, close - i - 2);
                    switch (u)
                    {
                        case "ISNULL":
                            {
                                // ISNULL(x, ''): the blank converted to x's type, as SQL Server does ('' is 1900-01-01 for a date, 0 for a number)
                                var args = SplitTop(inner);
                                if (args.Count == 2 && args[1].Count == 1 && args[1][0].Kind == TK.Str && args[1][0].Text == "")
                                {
                                    r.Add(Raw("tds_sys.isnull_blank(")); r.AddRange(Expressions(args[0])); r.Add(Raw(")")); i = close; continue;
                                }
                            }
                            r.Add(Raw("COALESCE")); r.Add(t[i + 1]); r.AddRange(Expressions(inner)); r.Add(t[close]); i = close; continue;
                        case "COUNT": case "COUNT_BIG":
                            if (u == "COUNT") r.Add(Raw("CAST("));
                            r.Add(Raw("count(")); r.AddRange(Expressions(inner)); r.Add(Raw(")"));
                            if (u == "COUNT")
                            {
                                // COUNT(...) OVER (...) keeps its window inside the cast
                                if (close + 1 < t.Count && t[close + 1].Is("OVER") && close + 2 < t.Count && t[close + 2].IsOp("("))
                                {
                                    int wc = Match(t, close + 2);
                                    r.Add(Raw("OVER")); r.AddRange(Expressions(t.GetRange(close + 2, wc - close - 1))); close = wc;
                                }
                                r.Add(Raw("AS integer)"));
                            }
                            i = close; continue;
                        case "CAST":
                            {
                                int asIdx = FindTop(inner, 0, k => k.Is("AS"));
                                if (asIdx > 0)
                                {
                                    int ti = asIdx + 1;
                                    string pg = ReadType(inner, ref ti, false, out _, out _);
                                    r.Add(Raw("CAST(")); r.AddRange(Expressions(inner.GetRange(0, asIdx))); r.Add(Raw(" AS " + pg + ")"));
                                    i = close; continue;
                                }
                                break;
                            }
                        case "CONVERT": case "TRY_CONVERT":
                            {
                                var args = SplitTop(inner);
                                if (args.Count >= 2)
                                {
                                    int ti = 0;
                                    string pg = ReadType(args[0], ref ti, false, out string tn, out _);
                                    var expr = Expressions(args[1]);
                                    string style = args.Count > 2 ? string.Join("", args[2].Select(k => k.Text)) : null;
                                    string tl = tn.ToLowerInvariant();
                                    bool toDate = tl.Contains("date") || tl == "time";
                                    bool toChar = tl.Contains("char");
                                    if (style != null && toDate) { r.Add(Raw("CAST(tds_sys.parse_date(CAST(")); r.AddRange(expr); r.Add(Raw(" AS text), " + style + ") AS " + pg + ")")); }
                                    else if (style != null && toChar) { r.Add(Raw("CAST(tds_sys.format_date(")); r.AddRange(expr); r.Add(Raw(", " + style + ") AS " + pg + ")")); }
                                    else { r.Add(Raw("CAST(")); r.AddRange(expr); r.Add(Raw(" AS " + pg + ")")); }
                                    i = close; continue;
                                }
                                break;
                            }
                        case "DATEADD": case "DATEDIFF": case "DATEPART": case "DATENAME":
                            {
                                var args = SplitTop(inner);
                                r.Add(Raw("tds_sys." + x.Text.ToLowerInvariant() + "(" + Lit(args[0][0].Text.ToLowerInvariant())));
                                for (int k = 1; k < args.Count; k++) { r.Add(new Tok(TK.Op, ",")); r.AddRange(Expressions(args[k])); }
                                r.Add(Raw(")")); i = close; continue;
                            }
                        case "NEWID": r.Add(Raw("gen_random_uuid()")); i = close; continue;
                        // SYSDATETIME and GETDATE become the same getdate() call. In SQL Server,
                        // SYSDATETIME returns datetime2(7), while GETDATE returns datetime rounded
                        // to 1/300 s.
                        case "SYSDATETIME": case "GETDATE": r.Add(Raw("getdate()")); i = close; continue;
                        case "IIF":
                            {
                                var args = SplitTop(inner);
                                if (args.Count == 3)
                                {
                                    r.Add(Raw("CASE WHEN")); r.AddRange(Expressions(args[0])); r.Add(Raw("THEN")); r.AddRange(Expressions(args[1]));
                                    r.Add(Raw("ELSE")); r.AddRange(Expressions(args[2])); r.Add(Raw("END")); i = close; continue;
                                }
                                break;
                            }
                    }
                    // generic call: name stays a function name
                    r.Add(x); r.Add(t[i + 1]); r.AddRange(Expressions(inner)); r.Add(t[close]); i = close;
                    continue;
                }
                if (x.Is("LIKE"))
                {
                    // LIKE always becomes ILIKE, so matching ignores case even where SQL Server's
                    // collation is case-sensitive. Bracket classes such as [a-c] or [^0-9] are
                    // matched as literal characters, because PostgreSQL patterns know only % and
                    // _.
                    r.Add(Raw("ILIKE"));
                    // the pattern's first primary gets an explicit collation: ILIKE refuses case-insensitive column collations
                    int s = i + 1;
                    if (s < t.Count)
                    {
                        int e = s;
                        if (t[s].IsOp("(")) e = Match(t, s);
                        else if (t[s].Kind == TK.Word && s + 1 < t.Count && t[s + 1].IsOp("(")) e = Match(t, s + 1);
                        else while (e + 2 < t.Count && t[e + 1].IsOp(".") && t[e + 2].IsIdent) e += 2;
                        r.AddRange(Expressions(t.GetRange(s, e - s + 1)));
                        r.Add(Raw("COLLATE \"default\""));
                        i = e;
                    }
                    continue;
                }
                if (x.Is("COLLATE") && i + 1 < t.Count)
                {
                    var c = t[i + 1].Text;
                    r.Add(Raw(c.IndexOf("_CI", StringComparison.OrdinalIgnoreCase) >= 0 ? "COLLATE da_ci" : "COLLATE \"default\""));
                    i++; continue;
                }
                if (x.Is("CURRENT_TIMESTAMP")) { r.Add(Raw("getdate()")); continue; }
                // AS 'alias'
                if (x.Kind == TK.Str && i > 0 && t[i - 1].Is("AS")) { r.Add(new Tok(TK.QIdent, x.Text)); continue; }
                r.Add(x);
            }
            return r;
        }

        // ------------------------------------------------------------------ SELECT pieces

        static readonly HashSet<string> ClauseEnd = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        { "FROM","INTO","WHERE","GROUP","HAVING","ORDER","UNION","EXCEPT","INTERSECT","FOR","OPTION" };

        /// <summary>(SELECT [DISTINCT] expr FROM ... [ORDER BY ...] FOR XML PATH('')) to string_agg.</summary>
        public static List<Tok> ForXml(List<Tok> t)
        {
            for (int f = 0; f + 2 < t.Count; f++)
            {
                if (!(t[f].Is("FOR") && t[f + 1].Is("XML") && t[f + 2].Is("PATH"))) continue;
                // the SELECT that owns this FOR: walk back at the same depth
                int d = 0, sel = -1;
                for (int k = f - 1; k >= 0; k--)
                {
                    if (t[k].IsOp(")")) d++;
                    else if (t[k].IsOp("(")) { if (d == 0) break; d--; }
                    else if (d == 0 && t[k].Is("SELECT")) { sel = k; break; }
                }
                if (sel < 0) continue;
                int pathOpen = f + 3, pathClose = pathOpen < t.Count && t[pathOpen].IsOp("(") ? Match(t, pathOpen) : f + 2;
                int endFor = pathClose + 1;
                if (endFor + 1 < t.Count && t[endFor].IsOp(",") && t[endFor + 1].Is("TYPE")) endFor += 2;
                int ls = sel + 1; bool distinct = false;
                if (t[ls].Is("DISTINCT")) { distinct = true; ls++; }
                int le = FindTop(t, ls, z => z.Kind == TK.Word && ClauseEnd.Contains(z.Text), f);
                if (le < 0) le = f;
                int ob = FindTop(t, le, z => z.Is("ORDER"), f);
                var order = ob >= 0 ? t.GetRange(ob, f - ob) : new List<Tok>();
                var list = t.GetRange(ls, le - ls);
                int asI = FindTop(list, 0, z => z.Is("AS"));
                if (asI >= 0) list = list.GetRange(0, asI);
                // The pieces are joined as plain text with no XML escaping, and whatever PATH
                // names is ignored. SQL Server's FOR XML PATH('') turns &, < and > into entities
                // such as &amp;, and PATH('x') wraps each value in <x> elements.
                var agg = new List<Tok> { Raw("string_agg(" + (distinct ? "DISTINCT " : "") + "CAST(") };
                agg.AddRange(list); agg.Add(Raw("AS text), ''"));
                agg.AddRange(order); agg.Add(Raw(")"));
                // rebuild: SELECT agg <from..before order/for> 
                var rest = t.GetRange(le, (ob >= 0 ? ob : f) - le);
                var r = new List<Tok>(t.GetRange(0, sel + 1));
                r.AddRange(agg); r.AddRange(rest);
                r.AddRange(t.GetRange(endFor, t.Count - endFor));
                t = r;
                f = sel;
            }
            return t;
        }

        /// <summary>TOP n to LIMIT n, `alias = expr` select items, SELECT ... INTO #temp.</summary>
        public static List<Tok> SelectParts(List<Tok> t)
        {
            for (int i = 0; i < t.Count; i++)
            {
                if (!t[i].Is("SELECT")) continue;
                // depth of this SELECT
                int j = i + 1;
                if (j < t.Count && (t[j].Is("DISTINCT") || t[j].Is("ALL"))) j++;
                string limit = null;
                if (j < t.Count && t[j].Is("TOP"))
                {
                    int k = j + 1;
                    if (t[k].IsOp("(")) { int e = Match(t, k); limit = string.Join(" ", t.GetRange(k, e - k + 1).Select(z => z.Kind == TK.Raw ? z.Text : z.ToString())); k = e + 1; }
                    else { limit = t[k].Kind == TK.Raw ? t[k].Text : t[k].Text; k++; }
                    // PERCENT and WITH TIES are skipped, so TOP (10) PERCENT returns at most 10
                    // rows and WITH TIES adds no tied rows. SQL Server returns ten percent of the
                    // rows, and with ties it also returns every row equal to the last one by ORDER
                    // BY.
                    if (k < t.Count && t[k].Is("PERCENT")) k++;
                    if (k < t.Count && t[k].Is("WITH") && k + 1 < t.Count && t[k + 1].Is("TIES")) k += 2;
                    t.RemoveRange(j, k - j);
                }
                // select list
                int listEnd = FindTop(t, j, z => z.Kind == TK.Word && ClauseEnd.Contains(z.Text));
                if (listEnd < 0) listEnd = EndOfScope(t, j);
                var items = SplitTopRange(t, j, listEnd);
                var newList = new List<Tok>();
                for (int k = 0; k < items.Count; k++)
                {
                    var it = items[k];
                    if (it.Count >= 3 && (it[0].IsIdent || it[0].Kind == TK.Str) && it[1].IsOp("=") && !it[0].Is("CASE"))
                    {
                        var rest = it.GetRange(2, it.Count - 2);
                        newList.AddRange(rest); newList.Add(Raw("AS")); newList.Add(new Tok(TK.QIdent, it[0].Text));
                    }
                    else newList.AddRange(it);
                    if (k < items.Count - 1) newList.Add(new Tok(TK.Op, ","));
                }
                t.RemoveRange(j, listEnd - j); t.InsertRange(j, newList);
                listEnd = j + newList.Count;
                // INTO #temp
                if (listEnd < t.Count && t[listEnd].Is("INTO") && listEnd + 1 < t.Count && t[listEnd + 1].Text.StartsWith("#"))
                    t.Insert(listEnd + 1, Raw("TEMP"));
                if (limit != null)
                {
                    int end = EndOfScope(t, j);
                    t.Insert(end, Raw("LIMIT " + limit));
                }
            }
            return t;
        }

        static List<List<Tok>> SplitTopRange(List<Tok> t, int from, int to) => SplitTop(t.GetRange(from, to - from));

        /// <summary>Index just past the SELECT that starts before `from`: the closing paren of its depth, or the end.</summary>
        static int EndOfScope(List<Tok> t, int from)
        {
            int d = 0;
            for (int i = from; i < t.Count; i++)
            {
                if (t[i].IsOp("(")) d++;
                else if (t[i].IsOp(")")) { if (d == 0) return i; d--; }
                else if (d == 0 && (t[i].Is("UNION") || t[i].Is("EXCEPT") || t[i].Is("INTERSECT"))) return i;
                else if (d == 0 && t[i].Kind == TK.Raw && t[i].Text.StartsWith("RETURNING")) return i;
            }
            return t.Count;
        }

        // ------------------------------------------------------------------ DML shapes

        public static List<Tok> Output(List<Tok> t)
        {
            int o = FindTop(t, 0, z => z.Is("OUTPUT"));
            if (o < 0) return t;
            int e = FindTop(t, o + 1, z => z.Is("WHERE") || z.Is("FROM") || z.Is("VALUES") || z.Is("SELECT") || z.Is("DEFAULT") || z.Is("INTO"));
            if (e < 0) e = t.Count;
            // The inserted. and deleted. prefixes are simply removed, so in an UPDATE, deleted.x
            // yields the new value, because RETURNING sees the row after the change. SQL Server's
            // OUTPUT deleted.x gives the value from before the change.
            var items = t.GetRange(o + 1, e - o - 1).Where(z => !(z.Is("inserted") || z.Is("deleted"))).ToList();
            // drop the "." left by inserted./deleted.
            var cleaned = new List<Tok>();
            for (int i = 0; i < items.Count; i++)
            {
                if (items[i].IsOp(".") && (cleaned.Count == 0 || cleaned[^1].IsOp(","))) continue;
                cleaned.Add(items[i]);
            }
            t.RemoveRange(o, e - o);
            t.Add(Raw("RETURNING")); t.AddRange(cleaned);
            return t;
        }

        /// <summary>UPDATE target SET a.x = ... FROM A a JOIN B b ON ... into PostgreSQL's UPDATE A a SET x = ... FROM B b WHERE ...</summary>
        public static List<Tok> Update(List<Tok> t)
        {
            if (t.Count > 2 && t[1].Is("TOP"))
            {
                // UPDATE TOP (n) t SET ... WHERE w  ->  UPDATE t SET ... WHERE ctid IN (SELECT ctid FROM t WHERE w LIMIT n)
                int k = 2; string n;
                if (t[k].IsOp("(")) { int e = Match(t, k); n = Emit(t.GetRange(k + 1, e - k - 1)); k = e + 1; } else { n = Emit(new List<Tok> { t[k] }); k++; }
                var tbl = t[k];
                var body = new List<Tok> { t[0] }; body.AddRange(t.GetRange(k, t.Count - k));
                int w = FindTop(body, 1, z => z.Is("WHERE"));
                int tret = FindTop(body, 1, z => z.Kind == TK.Raw && z.Text == "RETURNING");
                int wEnd = tret >= 0 ? tret : body.Count;
                var cond = w >= 0 ? body.GetRange(w + 1, wEnd - w - 1) : new List<Tok> { Raw("TRUE") };
                var tr = new List<Tok>(body.GetRange(0, w >= 0 ? w : wEnd));
                tr.Add(Raw("WHERE ctid IN (SELECT ctid FROM")); tr.Add(tbl); tr.Add(Raw("WHERE")); tr.AddRange(cond); tr.Add(Raw("LIMIT " + n + ")"));
                if (tret >= 0) tr.AddRange(body.GetRange(tret, body.Count - tret));
                t = tr;
            }
            int setIdx = FindTop(t, 1, z => z.Is("SET"));
            if (setIdx < 0) return t;
            var target = t.GetRange(1, setIdx - 1);
            int fromIdx = FindTop(t, setIdx + 1, z => z.Is("FROM"));
            int whereIdx = FindTop(t, setIdx + 1, z => z.Is("WHERE"));
            int retIdx = FindTop(t, setIdx + 1, z => z.Kind == TK.Raw && z.Text == "RETURNING");
            int setEnd = fromIdx >= 0 ? fromIdx : whereIdx >= 0 ? whereIdx : retIdx >= 0 ? retIdx : t.Count;
            // SET list: drop qualifiers on the assigned columns
            var sets = SplitTop(t.GetRange(setIdx + 1, setEnd - setIdx - 1));
            var newSets = new List<Tok>();
            for (int k = 0; k < sets.Count; k++)
            {
                var s = sets[k];
                // Only =, += and -= are looked for here. SQL Server also accepts *=, /=, %=, &=,
                // ^= and |= in SET.
                int eq = s.FindIndex(z => z.IsOp("=") || z.IsOp("+=") || z.IsOp("-="));
                if (eq > 1) { var col = s[eq - 1]; var rhs = s.GetRange(eq + 1, s.Count - eq - 1); s = new List<Tok> { col };
                    if (sets[k][eq].Text != "=") { s.Add(new Tok(TK.Op, "=")); s.Add(col); s.Add(new Tok(TK.Op, sets[k][eq].Text.Substring(0, 1))); } else s.Add(new Tok(TK.Op, "="));
                    s.AddRange(rhs); }
                else if (eq == 1 && s[eq].Text != "=") { var col = s[0]; var rhs = s.GetRange(2, s.Count - 2); s = new List<Tok> { col, new Tok(TK.Op, "="), col, new Tok(TK.Op, sets[k][eq].Text.Substring(0, 1)) }; s.AddRange(rhs); }
                newSets.AddRange(s);
                if (k < sets.Count - 1) newSets.Add(new Tok(TK.Op, ","));
            }
            var tail = new List<Tok>();
            List<Tok> where = whereIdx >= 0 ? t.GetRange(whereIdx + 1, (retIdx >= 0 ? retIdx : t.Count) - whereIdx - 1) : null;
            var ret = retIdx >= 0 ? t.GetRange(retIdx, t.Count - retIdx) : new List<Tok>();
            var newTarget = target;
            var fromPart = new List<Tok>();
            if (fromIdx >= 0)
            {
                var fromToks = t.GetRange(fromIdx + 1, (whereIdx >= 0 ? whereIdx : retIdx >= 0 ? retIdx : t.Count) - fromIdx - 1);
                var refs = SplitJoins(fromToks);
                string tname = target.Count == 1 ? target[0].Text : null;
                int hit = -1;
                for (int k = 0; k < refs.Count && tname != null; k++)
                {
                    var (tbl, alias, _) = refs[k];
                    if ((alias != null && alias.Equals(tname, StringComparison.OrdinalIgnoreCase)) || (tbl.Count == 1 && tbl[0].Text.Equals(tname, StringComparison.OrdinalIgnoreCase)))
                    { hit = k; break; }
                }
                if (hit >= 0)
                {
                    var conds = new List<List<Tok>>();
                    newTarget = new List<Tok>(refs[hit].tbl);
                    if (refs[hit].alias != null) newTarget.Add(new Tok(TK.QIdent, refs[hit].alias));
                    for (int k = 0; k < refs.Count; k++)
                    {
                        if (refs[k].on != null && refs[k].on.Count > 0) conds.Add(refs[k].on);
                        if (k == hit) continue;
                        if (fromPart.Count > 0) fromPart.Add(new Tok(TK.Op, ","));
                        fromPart.AddRange(refs[k].tbl);
                        if (refs[k].alias != null) fromPart.Add(new Tok(TK.QIdent, refs[k].alias));
                    }
                    if (where != null) conds.Add(where);
                    where = null;
                    if (conds.Count > 0)
                    {
                        where = new List<Tok>();
                        for (int k = 0; k < conds.Count; k++)
                        {
                            if (k > 0) where.Add(Raw("AND"));
                            where.Add(new Tok(TK.Op, "(")); where.AddRange(conds[k]); where.Add(new Tok(TK.Op, ")"));
                        }
                    }
                }
                else fromPart = fromToks;
            }
            var r = new List<Tok> { t[0] };
            r.AddRange(newTarget); r.Add(Raw("SET")); r.AddRange(newSets);
            if (fromPart.Count > 0) { r.Add(Raw("FROM")); r.AddRange(fromPart); }
            if (where != null) { r.Add(Raw("WHERE")); r.AddRange(where); }
            r.AddRange(ret);
            return r;
        }

        /// <summary>Splits a FROM clause into table refs with their alias and join condition.</summary>
        static List<(List<Tok> tbl, string alias, List<Tok> on)> SplitJoins(List<Tok> f)
        {
            var res = new List<(List<Tok>, string, List<Tok>)>();
            // break at top-level commas and JOIN keywords
            var segs = new List<List<Tok>>(); var cur = new List<Tok>(); int d = 0;
            for (int i = 0; i < f.Count; i++)
            {
                var x = f[i];
                if (x.IsOp("(")) d++; else if (x.IsOp(")")) d--;
                if (d == 0 && (x.IsOp(",") || x.Is("JOIN")))
                {
                    // strip INNER/LEFT/RIGHT/OUTER/FULL/CROSS preceding JOIN
                    while (cur.Count > 0 && (cur[^1].Is("INNER") || cur[^1].Is("LEFT") || cur[^1].Is("RIGHT") || cur[^1].Is("OUTER") || cur[^1].Is("FULL") || cur[^1].Is("CROSS")))
                        cur.RemoveAt(cur.Count - 1);
                    segs.Add(cur); cur = new List<Tok>(); continue;
                }
                cur.Add(x);
            }
            segs.Add(cur);
            foreach (var s in segs)
            {
                int on = FindTop(s, 0, z => z.Is("ON"));
                var head = on >= 0 ? s.GetRange(0, on) : s;
                var cond = on >= 0 ? s.GetRange(on + 1, s.Count - on - 1) : null;
                // head: name [AS] alias
                var tbl = new List<Tok>(); string alias = null;
                int i = 0;
                if (head.Count > 0 && head[0].IsOp("(")) { int e = Match(head, 0); tbl.AddRange(head.GetRange(0, e + 1)); i = e + 1; }
                else { tbl.Add(head[0]); i = 1; while (i + 1 < head.Count && head[i].IsOp(".")) { tbl.Add(head[i]); tbl.Add(head[i + 1]); i += 2; } }
                if (i < head.Count && head[i].Is("AS")) i++;
                if (i < head.Count && head[i].IsIdent) alias = head[i].Text;
                res.Add((tbl, alias, cond));
            }
            return res;
        }

        /// <summary>DELETE t WHERE (no FROM) and DELETE a FROM t a JOIN ...</summary>
        public static List<Tok> Delete(List<Tok> t)
        {
            if (t.Count > 1 && !t[1].Is("FROM"))
            {
                int fromIdx = FindTop(t, 1, z => z.Is("FROM"));
                if (fromIdx < 0) { t.Insert(1, Raw("FROM")); return t; }
                // DELETE target FROM A a JOIN B b ON ... WHERE ...
                var target = t.GetRange(1, fromIdx - 1);
                int whereIdx = FindTop(t, fromIdx + 1, z => z.Is("WHERE"));
                var fromToks = t.GetRange(fromIdx + 1, (whereIdx >= 0 ? whereIdx : t.Count) - fromIdx - 1);
                var where = whereIdx >= 0 ? t.GetRange(whereIdx + 1, t.Count - whereIdx - 1) : null;
                var refs = SplitJoins(fromToks);
                string tname = target.Count == 1 ? target[0].Text : null;
                int hit = refs.FindIndex(rf => (rf.alias ?? (rf.tbl.Count == 1 ? rf.tbl[0].Text : "")).Equals(tname ?? "", StringComparison.OrdinalIgnoreCase));
                if (hit < 0) hit = 0;
                var r = new List<Tok> { t[0], Raw("FROM") };
                r.AddRange(refs[hit].tbl); if (refs[hit].alias != null) r.Add(new Tok(TK.QIdent, refs[hit].alias));
                var conds = new List<List<Tok>>(); var usingPart = new List<Tok>();
                for (int k = 0; k < refs.Count; k++)
                {
                    if (refs[k].on != null) conds.Add(refs[k].on);
                    if (k == hit) continue;
                    if (usingPart.Count > 0) usingPart.Add(new Tok(TK.Op, ","));
                    usingPart.AddRange(refs[k].tbl); if (refs[k].alias != null) usingPart.Add(new Tok(TK.QIdent, refs[k].alias));
                }
                if (where != null) conds.Add(where);
                if (usingPart.Count > 0) { r.Add(Raw("USING")); r.AddRange(usingPart); }
                for (int k = 0; k < conds.Count; k++)
                {
                    r.Add(Raw(k == 0 ? "WHERE (" : "AND (")); r.AddRange(conds[k]); r.Add(Raw(")"));
                }
                return r;
            }
            // DELETE FROM A a JOIN ... (second FROM form): DELETE FROM t FROM t JOIN
            int second = FindTop(t, 2, z => z.Is("FROM"));
            if (second > 0) { t.RemoveAt(1); return Delete(t); }
            return t;
        }

        /// <summary>WITH cte AS (SELECT ... FROM base ...) UPDATE cte SET ... / DELETE FROM cte ...: joined back to the base table by ctid.</summary>
        public static List<Tok> CteDml(List<Tok> t)
        {
            // find the body statement after the CTE definitions
            int i = 1; var ctes = new Dictionary<string, (int selStart, int close)>(StringComparer.OrdinalIgnoreCase);
            while (i < t.Count)
            {
                if (t[i].Is("RECURSIVE")) { i++; continue; }
                string name = t[i].Text; i++;
                if (t[i].IsOp("(")) i = Match(t, i) + 1;
                if (!t[i].Is("AS")) return t;
                i++;
                int close = Match(t, i);
                ctes[name] = (i + 1, close);
                i = close + 1;
                if (i < t.Count && t[i].IsOp(",")) { i++; continue; }
                break;
            }
            if (i >= t.Count) return t;
            var body = t[i];
            if (!(body.Is("UPDATE") || body.Is("DELETE"))) return t;
            int ni = i + 1;
            if (body.Is("DELETE") && ni < t.Count && t[ni].Is("FROM")) ni++;
            if (ni >= t.Count || !t[ni].IsIdent || !ctes.TryGetValue(t[ni].Text, out var cte)) return t;
            string cteName = t[ni].Text;
            // the base table: first FROM inside the CTE
            int f = FindTop(t, cte.selStart, z => z.Is("FROM"), cte.close);
            if (f < 0) return t;
            var baseTbl = t[f + 1];
            // add ctid to the CTE's select list
            int selKw = cte.selStart;
            if (!t[selKw].Is("SELECT")) return t;
            var head = t.GetRange(0, i);
            var after = t.GetRange(ni + 1, t.Count - ni - 1);
            int insertAt = selKw + 1;
            if (head[insertAt].Is("DISTINCT")) insertAt++;
            head.Insert(insertAt, Raw(Q(baseTbl.Text) + ".ctid AS tds_ctid,"));
            var r = new List<Tok>(head);
            string cq = Q(cteName);
            if (body.Is("UPDATE"))
            {
                int setI = FindTop(after, 0, z => z.Is("SET"));
                int whereI = FindTop(after, 0, z => z.Is("WHERE"));
                var sets = SplitTop(after.GetRange(setI + 1, (whereI >= 0 ? whereI : after.Count) - setI - 1));
                r.Add(Raw("UPDATE " + Q(baseTbl.Text) + " SET"));
                for (int k = 0; k < sets.Count; k++)
                {
                    var s = sets[k];
                    int eq = s.FindIndex(z => z.IsOp("="));
                    r.Add(s[eq - 1]); r.Add(new Tok(TK.Op, "="));
                    r.AddRange(QualifyBare(s.GetRange(eq + 1, s.Count - eq - 1), cq));
                    if (k < sets.Count - 1) r.Add(new Tok(TK.Op, ","));
                }
                r.Add(Raw("FROM " + cq + " WHERE " + Q(baseTbl.Text) + ".ctid = " + cq + ".tds_ctid"));
                if (whereI >= 0) { r.Add(Raw("AND (")); r.AddRange(QualifyBare(after.GetRange(whereI + 1, after.Count - whereI - 1), cq)); r.Add(Raw(")")); }
            }
            else
            {
                int whereI = FindTop(after, 0, z => z.Is("WHERE"));
                r.Add(Raw("DELETE FROM " + Q(baseTbl.Text) + " USING " + cq + " WHERE " + Q(baseTbl.Text) + ".ctid = " + cq + ".tds_ctid"));
                if (whereI >= 0) { r.Add(Raw("AND (")); r.AddRange(QualifyBare(after.GetRange(whereI + 1, after.Count - whereI - 1), cq)); r.Add(Raw(")")); }
            }
            return r;
        }

        /// <summary>Bare column names in an expression get the CTE's name as qualifier.</summary>
        static List<Tok> QualifyBare(List<Tok> e, string q)
        {
            var r = new List<Tok>();
            for (int i = 0; i < e.Count; i++)
            {
                var x = e[i];
                bool bare = (x.Kind == TK.QIdent || (x.Kind == TK.Word && !Keywords.Contains(x.Text) && !(i + 1 < e.Count && e[i + 1].IsOp("("))))
                    && !(i > 0 && e[i - 1].IsOp(".")) && !(i + 1 < e.Count && e[i + 1].IsOp("."));
                if (bare) r.Add(Raw(q + "." + Q(x.Text))); else r.Add(x);
            }
            return r;
        }

        // ------------------------------------------------------------------ output

        public static string Emit(List<Tok> t)
        {
            var sb = new StringBuilder();
            for (int i = 0; i < t.Count; i++)
            {
                var x = t[i];
                string s;
                switch (x.Kind)
                {
                    case TK.Raw: s = x.Text; break;
                    case TK.Str: s = Lit(x.Text); break;
                    case TK.Num: s = x.Text; break;
                    case TK.Var: s = x.Text; break;
                    case TK.QIdent: s = Q(x.Text); break;
                    case TK.Op: s = x.Text == "!=" ? "<>" : x.Text; break;
                    default:
                        {
                            bool call = i + 1 < t.Count && t[i + 1].IsOp("(");
                            var prev = i > 0 ? t[i - 1] : null;
                            bool tableCtx = prev != null && (prev.Is("INTO") || prev.Is("TABLE") || prev.Is("REFERENCES") || prev.Is("JOIN") || prev.Is("FROM") || prev.Is("UPDATE") || prev.Is("INSERT"));
                            if (Keywords.Contains(x.Text) && !(prev != null && prev.IsOp(".")) && !(i + 1 < t.Count && t[i + 1].IsOp(".") ))
                                s = x.Text.ToUpperInvariant();
                            else if (call && !tableCtx) s = x.Text.ToLowerInvariant();
                            else s = Q(x.Text);
                            break;
                        }
                }
                if (sb.Length > 0 && !(x.Kind == TK.Op && (x.Text == "." || x.Text == "," || x.Text == ")")) && !(sb[^1] == '.' || sb[^1] == '(')) sb.Append(' ');
                sb.Append(s);
            }
            return sb.ToString();
        }

        /// <summary>A whole DML/SELECT statement (variables already replaced) to PostgreSQL.</summary>
        public static string Statement(List<Tok> toks)
        {
            var t = Normalize(toks);
            if (t.Count == 0) return "";
            if (t[0].Is("WITH")) t = CteDml(t);
            t = ForXml(t);
            t = Expressions(t);
            t = SelectParts(t);
            if (t[0].Is("UPDATE") || t[0].Is("INSERT") || t[0].Is("DELETE")) t = Output(t);
            if (t[0].Is("UPDATE")) t = Update(t);
            else if (t[0].Is("DELETE")) t = Delete(t);
            else if (t[0].Is("INSERT") && t.Count > 1 && !t[1].Is("INTO")) t.Insert(1, Raw("INTO"));
            return Emit(t);
        }
    }
}
