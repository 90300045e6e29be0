// Stand-in for Microsoft SQL Server: T-SQL tokens and the split of a batch into statements and blocks.
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>
    /// Lexer.Lex turns T-SQL text into Tok values, skipping whitespace and both comment forms, and
    /// Splitter.Split folds those tokens into simple statements, BEGIN/END blocks and IF, WHILE and
    /// TRY/CATCH nodes. Where the input is malformed, it carries on with what it has and raises
    /// none of the errors SQL Server gives.
    /// </summary>
    public enum TK { Word, QIdent, Str, Num, Var, Op, Raw }

    public sealed class Tok
    {
        public TK Kind;
        public string Text;     // identifiers: without brackets; strings: unquoted content
        public bool Unicode;    // N'...'
        public Tok(TK k, string t) { Kind = k; Text = t; }
        public string U => Kind == TK.Word ? Text.ToUpperInvariant() : null;
        public bool Is(string w) => Kind == TK.Word && string.Equals(Text, w, StringComparison.OrdinalIgnoreCase);
        public bool IsOp(string o) => Kind == TK.Op && Text == o;
        public bool IsIdent => Kind == TK.Word || Kind == TK.QIdent;
        public override string ToString() => Kind switch
        {
            TK.Str => (Unicode ? "N'" : "'") + Text.Replace("'", "''") + "'",
            TK.QIdent => "[" + Text + "]",
            _ => Text
        };
        public Tok Clone() => new Tok(Kind, Text) { Unicode = Unicode };
    }

    public static class Lexer
    {
        public static List<Tok> Lex(string s)
        {
            var list = new List<Tok>();
            int i = 0, n = s.Length;
            while (i < n)
            {
                char c = s[i];
                if (char.IsWhiteSpace(c)) { i++; continue; }
                if (c == '-' && i + 1 < n && s[i + 1] == '-') { while (i < n && s[i] != '\n') i++; continue; }
                if (c == '/' && i + 1 < n && s[i + 1] == '*')
                {
                    int depth = 0;
                    while (i < n)
                    {
                        if (s[i] == '/' && i + 1 < n && s[i + 1] == '*') { depth++; i += 2; }
                        else if (s[i] == '*' && i + 1 < n && s[i + 1] == '/') { depth--; i += 2; if (depth == 0) break; }
                        else i++;
                    }
                    continue;
                }
                if ((c == 'N' || c == 'n') && i + 1 < n && s[i + 1] == '\'')
                {
                    i++; var t = ReadQuoted(s, ref i, '\'', '\''); list.Add(new Tok(TK.Str, t) { Unicode = true }); continue;
                }
                if (c == '\'') { var t = ReadQuoted(s, ref i, '\'', '\''); list.Add(new Tok(TK.Str, t)); continue; }
                if (c == '[') { var t = ReadQuoted(s, ref i, '[', ']'); list.Add(new Tok(TK.QIdent, t)); continue; }
                if (c == '"') { var t = ReadQuoted(s, ref i, '"', '"'); list.Add(new Tok(TK.QIdent, t)); continue; }
                if (c == '@')
                {
                    int st = i; i++;
                    if (i < n && s[i] == '@') i++;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$' || s[i] == '@')) i++;
                    list.Add(new Tok(TK.Var, s.Substring(st, i - st))); continue;
                }
                if (char.IsDigit(c) || (c == '.' && i + 1 < n && char.IsDigit(s[i + 1])))
                {
                    int st = i;
                    if (c == '0' && i + 1 < n && (s[i + 1] == 'x' || s[i + 1] == 'X'))
                    {
                        i += 2; while (i < n && Uri.IsHexDigit(s[i])) i++;
                        // A 0x binary constant becomes a Raw token holding a PostgreSQL bytea
                        // literal, so 0x1F gives '\x1F'::bytea; SQL Server reads the same constant
                        // as a binary value.
                        list.Add(new Tok(TK.Str, s.Substring(st, i - st)) { Kind = TK.Raw, Text = "'\\x" + s.Substring(st + 2, i - st - 2) + "'::bytea" }); continue;
                    }
                    while (i < n && (char.IsDigit(s[i]) || s[i] == '.')) i++;
                    if (i < n && (s[i] == 'e' || s[i] == 'E') && i + 1 < n && (char.IsDigit(s[i + 1]) || s[i + 1] == '-' || s[i + 1] == '+'))
                    { i += 2; while (i < n && char.IsDigit(s[i])) i++; }
                    list.Add(new Tok(TK.Num, s.Substring(st, i - st))); continue;
                }
                if (char.IsLetter(c) || c == '_' || c == '#')
                {
                    int st = i;
                    while (i < n && (char.IsLetterOrDigit(s[i]) || s[i] == '_' || s[i] == '#' || s[i] == '$')) i++;
                    list.Add(new Tok(TK.Word, s.Substring(st, i - st))); continue;
                }
                // operators
                string[] ops = { "<>", "!=", ">=", "<=", "!<", "!>", "+=", "-=", "*=", "/=", "::", "||" };
                string op = null;
                foreach (var o in ops) if (string.CompareOrdinal(s, i, o, 0, o.Length) == 0) { op = o; break; }
                op ??= c.ToString();
                int oplen = op.Length;
                if (op == "!<") op = ">="; else if (op == "!>") op = "<=";
                list.Add(new Tok(TK.Op, op)); i += oplen;
            }
            return list;
        }

        static string ReadQuoted(string s, ref int i, char open, char close)
        {
            var sb = new StringBuilder();
            i++; // opening
            while (i < s.Length)
            {
                if (s[i] == close)
                {
                    if (i + 1 < s.Length && s[i + 1] == close) { sb.Append(close); i += 2; continue; }
                    i++; return sb.ToString();
                }
                sb.Append(s[i++]);
            }
            // Running off the end before the closing character returns what was read so far, where
            // SQL Server rejects an unclosed quotation mark or bracket.
            return sb.ToString();
        }
    }

    // ------------------------------------------------------------------ statement tree

    public abstract class Stmt { }
    public sealed class SimpleStmt : Stmt { public List<Tok> Toks; public SimpleStmt(List<Tok> t) { Toks = t; } public override string ToString() => string.Join(" ", Toks); }
    public sealed class BlockStmt : Stmt { public List<Stmt> Body = new List<Stmt>(); }
    public sealed class IfStmt : Stmt { public List<Tok> Cond; public Stmt Then, Else; }
    public sealed class WhileStmt : Stmt { public List<Tok> Cond; public Stmt Body; }
    public sealed class TryStmt : Stmt { public BlockStmt Try, Catch; }

    public static class Splitter
    {
        static readonly HashSet<string> Starters = new HashSet<string>(StringComparer.OrdinalIgnoreCase)
        {
            "SELECT","INSERT","UPDATE","DELETE","DECLARE","SET","IF","WHILE","BEGIN","END","CREATE","DROP","ALTER","TRUNCATE",
            "EXEC","EXECUTE","WITH","COMMIT","ROLLBACK","RETURN","OPEN","FETCH","CLOSE","DEALLOCATE","USE","PRINT","BREAK",
            "CONTINUE","ELSE","RAISERROR","GOTO","SAVE","MERGE","GRANT","DENY","REVOKE","THROW"
        };

        public static List<Stmt> Split(List<Tok> toks)
        {
            int pos = 0;
            var list = new List<Stmt>();
            while (pos < toks.Count)
            {
                var s = ParseOne(toks, ref pos);
                if (s != null) list.Add(s);
            }
            return list;
        }

        static Tok At(List<Tok> t, int i) => i < t.Count ? t[i] : null;

        static Stmt ParseOne(List<Tok> t, ref int pos)
        {
            while (pos < t.Count && t[pos].IsOp(";")) pos++;
            if (pos >= t.Count) return null;
            var tok = t[pos];
            if (tok.Is("BEGIN"))
            {
                var nx = At(t, pos + 1);
                if (nx != null && (nx.Is("TRAN") || nx.Is("TRANSACTION") || nx.Is("DISTRIBUTED"))) return Simple(t, ref pos);
                if (nx != null && nx.Is("TRY"))
                {
                    pos += 2;
                    var tr = new TryStmt { Try = new BlockStmt(), Catch = new BlockStmt() };
                    while (pos < t.Count && !(t[pos].Is("END") && At(t, pos + 1)?.Is("TRY") == true)) { var s = ParseOne(t, ref pos); if (s != null) tr.Try.Body.Add(s); }
                    pos += 2;
                    if (At(t, pos)?.Is("BEGIN") == true && At(t, pos + 1)?.Is("CATCH") == true)
                    {
                        pos += 2;
                        while (pos < t.Count && !(t[pos].Is("END") && At(t, pos + 1)?.Is("CATCH") == true)) { var s = ParseOne(t, ref pos); if (s != null) tr.Catch.Body.Add(s); }
                        pos += 2;
                    }
                    return tr;
                }
                pos++;
                var b = new BlockStmt();
                while (pos < t.Count && !t[pos].Is("END"))
                {
                    var s = ParseOne(t, ref pos);
                    if (s != null) b.Body.Add(s);
                    while (pos < t.Count && t[pos].IsOp(";")) pos++;
                }
                // A BEGIN with no END reads to the end of the tokens and no error follows, unlike
                // SQL Server, which reports incorrect syntax.
                pos++; // END
                return b;
            }
            if (tok.Is("IF") || tok.Is("WHILE"))
            {
                pos++;
                var cond = new List<Tok>();
                int depth = 0;
                while (pos < t.Count)
                {
                    var c = t[pos];
                    if (c.IsOp("(")) depth++;
                    else if (c.IsOp(")")) depth--;
                    else if (depth == 0 && c.Kind == TK.Word && Starters.Contains(c.Text) && cond.Count > 0) break;
                    cond.Add(c); pos++;
                }
                var body = ParseOne(t, ref pos);
                while (pos < t.Count && t[pos].IsOp(";")) pos++;
                if (tok.Is("WHILE")) return new WhileStmt { Cond = cond, Body = body };
                var ifs = new IfStmt { Cond = cond, Then = body };
                if (pos < t.Count && t[pos].Is("ELSE")) { pos++; ifs.Else = ParseOne(t, ref pos); }
                return ifs;
            }
            // A stray END or ELSE is dropped and yields no statement, where SQL Server would
            // reject the batch with a syntax error.
            if (tok.Is("END") || tok.Is("ELSE")) { pos++; return null; }
            return Simple(t, ref pos);
        }

        static SimpleStmt Simple(List<Tok> t, ref int pos)
        {
            var res = new List<Tok>();
            string kind = t[pos].U ?? "";
            if (kind == "CREATE" && At(t, pos + 1) is Tok n1 && (n1.Is("PROCEDURE") || n1.Is("PROC") || n1.Is("FUNCTION") || n1.Is("TRIGGER") || n1.Is("VIEW")
                || (n1.Is("OR") && At(t, pos + 2)?.Is("ALTER") == true)))
            {
                while (pos < t.Count) res.Add(t[pos++]);
                return new SimpleStmt(res);
            }
            res.Add(t[pos++]);
            int depth = 0, caseDepth = 0;
            bool insertBody = false, updSet = false, cteBody = false;
            if (kind == "SELECT") insertBody = true;
            while (pos < t.Count)
            {
                var c = t[pos];
                var prev = res[res.Count - 1];
                if (c.IsOp("(")) depth++;
                else if (c.IsOp(")")) depth--;
                if (depth > 0 || c.IsOp(")")) { res.Add(c); pos++; continue; }
                if (c.IsOp(";")) { pos++; break; }
                if (c.Is("CASE")) caseDepth++;
                if (c.Is("END") && caseDepth > 0) { caseDepth--; res.Add(c); pos++; continue; }
                if (c.Kind == TK.Word && Starters.Contains(c.Text) && caseDepth == 0)
                {
                    var u = c.U; var nx = At(t, pos + 1);
                    bool cont = false;
                    if (u == "SELECT" && (prev.Is("UNION") || prev.Is("ALL") || prev.Is("EXCEPT") || prev.Is("INTERSECT") || prev.IsOp("("))) cont = true;
                    else if ((prev.Is("ON") || prev.Is("FOR")) && (u == "DELETE" || u == "UPDATE")) cont = true;
                    else if (kind == "INSERT" && !insertBody && (u == "SELECT" || u == "EXEC" || u == "EXECUTE" || u == "WITH")) { cont = true; insertBody = true; }
                    else if (kind == "UPDATE" && u == "SET" && !updSet) { cont = true; updSet = true; }
                    else if (kind == "WITH" && !cteBody && (u == "SELECT" || u == "INSERT" || u == "UPDATE" || u == "DELETE"))
                    {
                        // the statement after the CTE list
                        if (prev.IsOp(")")) { cont = true; cteBody = true; kind = u; insertBody = u == "SELECT"; }
                    }
                    else if (u == "SELECT" && prev.Is("FOR")) { cont = true; kind = "SELECT"; insertBody = true; }
                    else if (u == "WITH" && nx != null && (nx.IsOp("(") || nx.Is("TIES") || nx.Is("CHECK") || nx.Is("NOCHECK") || nx.Is("ROLLUP") || nx.Is("CUBE"))) cont = true;
                    else if (kind == "ALTER" && u == "ALTER" && nx != null && nx.Is("COLUMN")) cont = true;
                    else if (kind == "ALTER" && u == "DROP" && nx != null && !(nx.Is("TABLE") || nx.Is("INDEX") || nx.Is("PROCEDURE") || nx.Is("VIEW") || nx.Is("FUNCTION"))) cont = true;
                    if (!cont) break;
                }
                if (kind == "INSERT" && c.Is("VALUES")) insertBody = true;
                res.Add(c); pos++;
            }
            return new SimpleStmt(res);
        }
    }
}
