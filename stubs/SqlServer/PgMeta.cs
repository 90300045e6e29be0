// Stand-in for Microsoft SQL Server: the SQL Server type of each PostgreSQL result column (from the table's declared column).
using System.Collections.Concurrent;
using System.Reflection;
using Npgsql;

namespace SqlServerStandIn
{
    public sealed class ColInfo
    {
        public string Name;
        public TdsType Type;
        public bool Nullable = true, Identity, FromTable, Key;
        public string Table, TableDisplay, BaseName;
    }

    public static class PgMeta
    {
        // (database, table oid, attnum) -> declared column; cleared after DDL
        static readonly ConcurrentDictionary<(string, uint, short), ColInfo> Cols = new();
        // database -> lower name -> display spelling (from the DDL, kept as column comments)
        static readonly ConcurrentDictionary<string, Dictionary<string, string>> Names = new();

        public static void Invalidate(string db)
        {
            foreach (var k in Cols.Keys) if (k.Item1 == db) Cols.TryRemove(k, out _);
            Names.TryRemove(db, out _);
        }

        static PropertyInfo _rowDesc;
        static bool _reflectionTried;

        /// <summary>Table oid, column number, type oid and modifier of each field, as PostgreSQL's RowDescription gave them.</summary>
        public static (uint table, short attnum, uint typeOid, int typmod)[] Fields(NpgsqlDataReader r)
        {
            int n = r.FieldCount;
            var res = new (uint, short, uint, int)[n];
            object rd = null;
            if (!_reflectionTried)
            {
                _rowDesc = typeof(NpgsqlDataReader).GetProperty("RowDescription", BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Public);
                _reflectionTried = true;
            }
            try { rd = _rowDesc?.GetValue(r); } catch { rd = null; }
            if (rd != null)
            {
                var idx = rd.GetType().GetProperties(BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance).FirstOrDefault(p => p.GetIndexParameters().Length == 1 && p.GetIndexParameters()[0].ParameterType == typeof(int));
                for (int i = 0; i < n; i++)
                {
                    var fd = idx.GetValue(rd, new object[] { i });
                    var ft = fd.GetType();
                    uint tbl = Convert.ToUInt32(Get(ft, fd, "TableOID"));
                    short att = Convert.ToInt16(Get(ft, fd, "ColumnAttributeNumber"));
                    uint typ = Convert.ToUInt32(Get(ft, fd, "TypeOID"));
                    int mod = Convert.ToInt32(Get(ft, fd, "TypeModifier"));
                    res[i] = (tbl, att, typ, mod);
                }
                return res;
            }
            var schema = r.GetColumnSchema();
            for (int i = 0; i < n; i++)
            {
                var c = schema[i];
                res[i] = (c.TableOID, (short)(c.ColumnAttributeNumber ?? 0), c.TypeOID, -1);
            }
            return res;
        }

        static object Get(Type t, object o, string name)
        {
            var p = t.GetProperty(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            if (p != null) return p.GetValue(o);
            var f = t.GetField(name, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance);
            return f?.GetValue(o) ?? 0;
        }

        /// <summary>Declared columns for the fields that come straight from a table.</summary>
        public static Dictionary<int, ColInfo> TableColumns(NpgsqlConnection pg, string db, (uint table, short attnum, uint typeOid, int typmod)[] f)
        {
            var res = new Dictionary<int, ColInfo>();
            var missing = new List<(uint, short)>();
            for (int i = 0; i < f.Length; i++)
            {
                if (f[i].table == 0 || f[i].attnum <= 0) continue;
                if (Cols.TryGetValue((db, f[i].table, f[i].attnum), out var ci)) res[i] = ci;
                else missing.Add((f[i].table, f[i].attnum));
            }
            if (missing.Count > 0)
            {
                var cond = string.Join(" OR ", missing.Distinct().Select(m => $"(a.attrelid = {m.Item1} AND a.attnum = {m.Item2})"));
                var sql = "SELECT a.attrelid::int8, a.attnum, t.typname, coalesce(bt.typname, t.typname), a.atttypmod, a.attnotnull, a.attidentity <> '', " +
                          "coalesce(col_description(a.attrelid, a.attnum), a.attname::text), c.relname::text, " +
                          "coalesce(obj_description(c.oid, 'pg_class'), c.relname::text), " +
                          "EXISTS (SELECT 1 FROM pg_index i WHERE i.indrelid = a.attrelid AND i.indisprimary AND a.attnum = ANY (i.indkey)) " +
                          "FROM pg_attribute a JOIN pg_type t ON t.oid = a.atttypid LEFT JOIN pg_type bt ON bt.oid = t.typbasetype AND t.typtype = 'd' " +
                          "JOIN pg_class c ON c.oid = a.attrelid WHERE " + cond;
                using (var cmd = new NpgsqlCommand(sql, pg))
                using (var rd = cmd.ExecuteReader())
                {
                    while (rd.Read())
                    {
                        var ci = new ColInfo
                        {
                            Type = MapType(rd.GetString(2), rd.GetString(3), rd.GetInt32(4)),
                            Nullable = !rd.GetBoolean(5),
                            Identity = rd.GetBoolean(6),
                            Name = rd.GetString(7),
                            FromTable = true,
                            Table = rd.GetString(8),
                            TableDisplay = rd.GetString(9),
                            Key = rd.GetBoolean(10)
                        };
                        Cols[(db, (uint)rd.GetInt64(0), rd.GetInt16(1))] = ci;
                    }
                }
                for (int i = 0; i < f.Length; i++)
                    if (!res.ContainsKey(i) && f[i].table != 0 && Cols.TryGetValue((db, f[i].table, f[i].attnum), out var ci)) res[i] = ci;
            }
            return res;
        }

        public static Dictionary<string, string> DisplayNames(NpgsqlConnection pg, string db)
        {
            if (Names.TryGetValue(db, out var d)) return d;
            d = new Dictionary<string, string>();
            using (var cmd = new NpgsqlCommand("SELECT DISTINCT d.description FROM pg_description d WHERE d.classoid = 'pg_class'::regclass", pg))
            using (var rd = cmd.ExecuteReader())
                while (rd.Read()) { var s = rd.GetString(0); d[s.ToLowerInvariant()] = s; }
            Names[db] = d;
            return d;
        }

        /// <summary>PostgreSQL type (domain name, base name, modifier) to the SQL Server type.</summary>
        public static TdsType MapType(string typname, string basename, int typmod)
        {
            switch (typname)
            {
                case "tinyint": return new TdsType(SqlType.TinyInt);
                case "tbit": return new TdsType(SqlType.Bit);
                case "tmoney": return new TdsType(SqlType.Money);
                case "ntext": return new TdsType(SqlType.NText);
                case "image": return new TdsType(SqlType.Image);
            }
            switch (basename)
            {
                case "int2": return new TdsType(SqlType.SmallInt);
                case "int4": case "oid": return new TdsType(SqlType.Int);
                case "int8": return new TdsType(SqlType.BigInt);
                case "bool": return new TdsType(SqlType.Bit);
                case "numeric":
                    // PostgreSQL stores numeric(p,s) as ((p << 16) | s) + 4. For example,
                    // numeric(18,2) gives 1179654, which yields precision 18 and scale 2.
                    // Precision is held to 38, the most SQL Server's decimal allows, while
                    // PostgreSQL declares up to 1000. A wider column is therefore reported with a
                    // precision its values can exceed.
                    if (typmod > 4) return new TdsType(SqlType.Decimal, 0, (byte)Math.Min(38, ((typmod - 4) >> 16) & 0xFFFF), (byte)((typmod - 4) & 0xFFFF));
                    return new TdsType(SqlType.Decimal, 0, 38, 255); // scale from the data
                case "float8": return new TdsType(SqlType.Float);
                case "float4": return new TdsType(SqlType.Real);
                case "varchar":
                    if (typmod > 4 && typmod - 4 <= 4000) return new TdsType(SqlType.NVarChar, typmod - 4);
                    return new TdsType(SqlType.NVarCharMax);
                case "bpchar":
                    if (typmod > 4 && typmod - 4 <= 4000) return new TdsType(SqlType.NChar, typmod - 4);
                    return new TdsType(SqlType.NVarCharMax);
                case "name": return new TdsType(SqlType.NVarChar, 128);
                case "text": case "xml": case "json": case "unknown": return new TdsType(SqlType.NVarCharMax);
                case "timestamp": case "timestamptz": return new TdsType(SqlType.DateTime);
                case "date": return new TdsType(SqlType.Date);
                case "time": return new TdsType(SqlType.Time);
                case "uuid": return new TdsType(SqlType.Guid);
                case "bytea": return new TdsType(SqlType.VarBinaryMax);
                case "char": return new TdsType(SqlType.NChar, 1);
            }
            return new TdsType(SqlType.NVarCharMax);
        }

        /// <summary>Built-in type oids to names, for expression columns.</summary>
        public static string OidName(uint oid) => oid switch
        {
            16 => "bool", 17 => "bytea", 18 => "char", 19 => "name", 20 => "int8", 21 => "int2", 23 => "int4", 25 => "text", 26 => "oid",
            700 => "float4", 701 => "float8", 1042 => "bpchar", 1043 => "varchar", 1082 => "date", 1083 => "time", 1114 => "timestamp",
            1184 => "timestamptz", 1700 => "numeric", 2950 => "uuid", 705 => "unknown", 142 => "xml", 114 => "json", _ => "other"
        };
    }
}
