// Stand-in for Microsoft SQL Server: T-SQL DDL (CREATE/ALTER/DROP TABLE, indexes, views) to PostgreSQL.
namespace SqlServerStandIn
{
    public static class Ddl
    {
        static Tok Raw(string s) => Translator.Raw(s);

        /// <summary>Returns the PostgreSQL statements for one T-SQL DDL statement, or null when it is not DDL handled here.</summary>
        public static List<string> Translate(List<Tok> toks)
        {
            var t = Translator.Normalize(toks);
            if (t.Count < 2) return null;
            if (t[0].Is("CREATE") && t[1].Is("TABLE")) return CreateTable(t);
            if (t[0].Is("ALTER") && t[1].Is("TABLE")) return AlterTable(t);
            if (t[0].Is("DROP") && (t[1].Is("TABLE") || t[1].Is("VIEW") || t[1].Is("INDEX")))
            {
                // DROP TABLE a, b / DROP TABLE IF EXISTS a / DROP INDEX t.ix
                var res = new List<string>();
                int i = 2; bool ifExists = false;
                if (t[i].Is("IF") && t[i + 1].Is("EXISTS")) { ifExists = true; i += 2; }
                var names = Translator.SplitTop(t.GetRange(i, t.Count - i));
                foreach (var n in names)
                {
                    if (n.Count == 0) continue;
                    var last = n[^1];
                    string kw = t[1].Text.ToUpperInvariant();
                    string nm = last.Kind == TK.Raw ? last.Text : Translator.Q(last.Text);
                    // Every dropped table or view gets CASCADE, so dependent views and foreign
                    // keys are dropped with it. SQL Server instead refuses to drop a table that a
                    // foreign key references.
                    res.Add("DROP " + kw + (ifExists || kw == "INDEX" ? " IF EXISTS " : " ") + nm + (kw == "INDEX" ? "" : " CASCADE"));
                }
                return res;
            }
            if (t[0].Is("CREATE") && (t[1].Is("INDEX") || t[1].Is("UNIQUE") || t[1].Is("CLUSTERED") || t[1].Is("NONCLUSTERED")))
            {
                var r = new List<Tok>();
                foreach (var x in t)
                {
                    if (x.Is("CLUSTERED") || x.Is("NONCLUSTERED")) continue;
                    r.Add(x);
                }
                int w = r.FindIndex(x => x.Is("WITH") || x.Is("INCLUDE") || x.Is("ON") && false);
                int on2 = -1;
                for (int i = 0; i < r.Count; i++) if (r[i].Is("ON") && i > 0 && r[i - 1].IsOp(")")) { on2 = i; break; }
                int cut = new[] { w, on2 }.Where(v => v > 0).DefaultIfEmpty(r.Count).Min();
                r = r.GetRange(0, cut);
                return new List<string> { Translator.Emit(r) };
            }
            if (t[0].Is("TRUNCATE")) return new List<string> { "TRUNCATE TABLE " + Translator.Q(t[^1].Text) + " RESTART IDENTITY" };
            if (t[0].Is("CREATE") && t[1].Is("VIEW"))
            {
                int asI = t.FindIndex(x => x.Is("AS"));
                // A view that already exists is replaced here, while SQL Server's CREATE VIEW
                // fails on a name that is taken.
                return new List<string> { "CREATE OR REPLACE VIEW " + Translator.Q(t[2].Text) + " AS " + Translator.Statement(t.GetRange(asI + 1, t.Count - asI - 1)) };
            }
            return null;
        }

        static List<string> CreateTable(List<Tok> t)
        {
            var name = t[2];
            bool temp = name.Text.StartsWith("#");
            string qn = Translator.Q(name.Text);
            int open = 3;
            while (open < t.Count && !t[open].IsOp("(")) open++;
            int close = Translator.Match(t, open);
            var items = Translator.SplitTop(t.GetRange(open + 1, close - open - 1));
            var defs = new List<string>();
            var comments = new List<string>();
            if (!name.Text.Equals(name.Text.ToLowerInvariant()))
                comments.Add("COMMENT ON TABLE " + qn + " IS " + Translator.Lit(name.Text));
            foreach (var it in items)
            {
                if (it.Count == 0) continue;
                if (it[0].Is("CONSTRAINT") || it[0].Is("PRIMARY") || it[0].Is("UNIQUE") || it[0].Is("FOREIGN") || it[0].Is("CHECK") || it[0].Is("INDEX"))
                {
                    // An inline INDEX inside CREATE TABLE is skipped and no index is made, while
                    // SQL Server creates that index with the table.
                    if (it[0].Is("INDEX")) continue;
                    defs.Add(Constraint(it));
                    continue;
                }
                defs.Add(Column(it, qn, comments));
            }
            var res = new List<string> { "CREATE " + (temp ? "TEMP " : "") + "TABLE " + qn + " (" + string.Join(", ", defs.Where(d => d != null)) + ")" };
            res.AddRange(comments);
            return res;
        }

        /// <summary>One column definition: name type [IDENTITY] [NULL|NOT NULL] [CONSTRAINT x] [DEFAULT e] [PRIMARY KEY] ...</summary>
        public static string Column(List<Tok> it, string qTable, List<string> comments)
        {
            var cname = it[0];
            int i = 1;
            string pgType;
            // A computed column always becomes a stored text column here. SQL Server gives it the
            // type of its expression and computes it on read unless it is marked PERSISTED.
            if (i < it.Count && it[i].Is("AS"))
            {
                // computed column
                return Translator.Q(cname.Text) + " text GENERATED ALWAYS AS (" + Translator.Statement(it.GetRange(2, it.Count - 2)).Replace("\n", " ") + ") STORED";
            }
            pgType = Translator.ReadType(it, ref i, true, out _, out _);
            var parts = new List<string> { Translator.Q(cname.Text), pgType };
            if (cname.Text != cname.Text.ToLowerInvariant())
                comments.Add("COMMENT ON COLUMN " + qTable + "." + Translator.Q(cname.Text) + " IS " + Translator.Lit(cname.Text));
            while (i < it.Count)
            {
                var x = it[i];
                if (x.Is("IDENTITY"))
                {
                    string seed = "1", inc = "1";
                    if (i + 1 < it.Count && it[i + 1].IsOp("("))
                    {
                        int e = Translator.Match(it, i + 1);
                        var a = Translator.SplitTop(it.GetRange(i + 2, e - i - 2));
                        seed = string.Join("", a[0].Select(z => z.Text)); if (a.Count > 1) inc = string.Join("", a[1].Select(z => z.Text));
                        i = e + 1;
                    }
                    else i++;
                    parts.Add("GENERATED BY DEFAULT AS IDENTITY (START WITH " + seed + " INCREMENT BY " + inc + ")");
                    continue;
                }
                if (x.Is("NOT") && i + 1 < it.Count && it[i + 1].Is("NULL")) { parts.Add("NOT NULL"); i += 2; continue; }
                if (x.Is("NULL")) { i++; continue; }
                // A column-level constraint name is discarded, so a later ALTER TABLE DROP
                // CONSTRAINT by that name finds nothing, where SQL Server would drop it.
                if (x.Is("CONSTRAINT")) { i += 2; continue; }
                if (x.Is("DEFAULT"))
                {
                    int e = i + 1;
                    int s = e;
                    if (it[s].IsOp("(")) e = Translator.Match(it, s);
                    else if (it[s].Kind == TK.Word && s + 1 < it.Count && it[s + 1].IsOp("(")) e = Translator.Match(it, s + 1);
                    else if (it[s].IsOp("-")) e = s + 1;
                    var expr = it.GetRange(s, e - s + 1);
                    parts.Add("DEFAULT " + Translator.Emit(Translator.Expressions(expr)));
                    i = e + 1; continue;
                }
                if (x.Is("PRIMARY") && i + 1 < it.Count && it[i + 1].Is("KEY")) { parts.Add("PRIMARY KEY"); i += 2; continue; }
                if (x.Is("UNIQUE")) { parts.Add("UNIQUE"); i++; continue; }
                if (x.Is("REFERENCES"))
                {
                    int e = i + 2;
                    var sb = "REFERENCES " + Translator.Q(it[i + 1].Text);
                    if (e < it.Count && it[e].IsOp("(")) { int c = Translator.Match(it, e); sb += " " + Translator.Emit(it.GetRange(e, c - e + 1)); e = c + 1; }
                    parts.Add(sb); i = e; continue;
                }
                if (x.Is("CHECK") && i + 1 < it.Count && it[i + 1].IsOp("("))
                {
                    int e = Translator.Match(it, i + 1);
                    parts.Add("CHECK " + Translator.Statement(it.GetRange(i + 1, e - i)));
                    i = e + 1; continue;
                }
                // A COLLATE clause on the column is skipped, whereas SQL Server applies the named
                // collation to the column.
                if (x.Is("COLLATE")) { i += 2; continue; }
                // CLUSTERED, ROWGUIDCOL, SPARSE, NOT FOR REPLICATION, FILESTREAM, ...
                i++;
            }
            return string.Join(" ", parts);
        }

        static string Constraint(List<Tok> it)
        {
            var r = new List<Tok>();
            for (int i = 0; i < it.Count; i++)
            {
                var x = it[i];
                if (x.Is("CLUSTERED") || x.Is("NONCLUSTERED") || x.Is("ASC") || x.Is("DESC")) continue;
                if (x.Is("WITH") && i + 1 < it.Count && (it[i + 1].IsOp("(") || it[i + 1].Is("CHECK") || it[i + 1].Is("NOCHECK")))
                {
                    if (it[i + 1].IsOp("(")) { i = Translator.Match(it, i + 1); continue; }
                    i++; continue;
                }
                if (x.Is("ON") && i + 1 < it.Count && !(it[i + 1].Is("DELETE") || it[i + 1].Is("UPDATE"))) { i++; continue; }
                if (x.Is("NOT") && i + 2 < it.Count && it[i + 1].Is("FOR") && it[i + 2].Is("REPLICATION")) { i += 2; continue; }
                r.Add(x);
            }
            if (r.Count > 0 && r[0].Is("CHECK")) return "CHECK " + Translator.Statement(r.GetRange(1, r.Count - 1));
            return Translator.Emit(Translator.Expressions(r));
        }

        static List<string> AlterTable(List<Tok> t)
        {
            string qn = Translator.Q(t[2].Text);
            int i = 3;
            var res = new List<string>();
            // WITH NOCHECK is skipped, so PostgreSQL checks existing rows against an added
            // constraint, which SQL Server leaves unchecked.
            if (t[i].Is("WITH") && (t[i + 1].Is("CHECK") || t[i + 1].Is("NOCHECK"))) i += 2;
            // Enabling or disabling a constraint gives no statement, so constraints stay enforced,
            // unlike SQL Server, where NOCHECK CONSTRAINT stops checking them.
            if (t[i].Is("CHECK") || t[i].Is("NOCHECK")) return new List<string>(); // enable/disable constraint
            if (t[i].Is("ADD"))
            {
                var items = Translator.SplitTop(t.GetRange(i + 1, t.Count - i - 1));
                foreach (var it in items)
                {
                    if (it.Count == 0) continue;
                    // ADD CONSTRAINT name DEFAULT (x) FOR col
                    int forI = it.FindIndex(x => x.Is("FOR"));
                    int defI = it.FindIndex(x => x.Is("DEFAULT"));
                    if (defI >= 0 && forI > defI)
                    {
                        var expr = it.GetRange(defI + 1, forI - defI - 1);
                        res.Add("ALTER TABLE " + qn + " ALTER COLUMN " + Translator.Q(it[forI + 1].Text) + " SET DEFAULT " + Translator.Emit(Translator.Expressions(expr)));
                        continue;
                    }
                    if (it[0].Is("CONSTRAINT") || it[0].Is("PRIMARY") || it[0].Is("UNIQUE") || it[0].Is("FOREIGN") || it[0].Is("CHECK"))
                    { res.Add("ALTER TABLE " + qn + " ADD " + Constraint(it)); continue; }
                    var comments = new List<string>();
                    res.Add("ALTER TABLE " + qn + " ADD COLUMN " + Column(it, qn, comments));
                    res.AddRange(comments);
                }
                return res;
            }
            if (t[i].Is("DROP"))
            {
                i++;
                bool col = false;
                if (t[i].Is("CONSTRAINT")) i++;
                else if (t[i].Is("COLUMN")) { col = true; i++; }
                bool ifx = false;
                if (t[i].Is("IF") && t[i + 1].Is("EXISTS")) { ifx = true; i += 2; }
                foreach (var n in Translator.SplitTop(t.GetRange(i, t.Count - i)))
                {
                    if (n.Count == 0) continue;
                    if (col) res.Add("ALTER TABLE " + qn + " DROP COLUMN " + (ifx ? "IF EXISTS " : "") + Translator.Q(n[0].Text));
                    else
                    {
                        // a constraint, or a default constraint which PostgreSQL keeps on the column
                        res.Add("ALTER TABLE " + qn + " DROP CONSTRAINT IF EXISTS " + Translator.Q(n[0].Text));
                    }
                }
                return res;
            }
            if (t[i].Is("ALTER") && t[i + 1].Is("COLUMN"))
            {
                var it = t.GetRange(i + 2, t.Count - i - 2);
                int k = 1;
                string pg = Translator.ReadType(it, ref k, true, out _, out _);
                string c = Translator.Q(it[0].Text);
                res.Add("ALTER TABLE " + qn + " ALTER COLUMN " + c + " TYPE " + pg.Replace(" COLLATE da_ci", "") + " USING " + c + "::text::" + pg.Split(' ')[0]);
                bool notNull = it.Skip(k).Any(x => x.Is("NOT"));
                res.Add("ALTER TABLE " + qn + " ALTER COLUMN " + c + (notNull ? " SET NOT NULL" : " DROP NOT NULL"));
                return res;
            }
            return null;
        }
    }
}
