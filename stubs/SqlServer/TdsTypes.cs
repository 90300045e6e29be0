// Stand-in for Microsoft SQL Server: SQL Server column types on the wire (TYPE_INFO and values), both ways.
using System.Numerics;
using System.Text;

namespace SqlServerStandIn
{
    public enum SqlType { TinyInt, SmallInt, Int, BigInt, Bit, Decimal, Money, Float, Real, NVarChar, NVarCharMax, NText, Text, VarCharMax, VarChar, NChar, Char, DateTime, Date, Time, DateTime2, DateTimeOffset, Guid, VarBinary, VarBinaryMax, Image, Binary, Xml, Unknown }

    /// <summary>One SQL Server type with its size/precision, as reported in COLMETADATA or read from a client.</summary>
    public sealed class TdsType
    {
        public SqlType Type;
        public int Length;       // chars for strings, bytes for binary
        public byte Precision = 18, Scale;
        public bool Fixed;       // NOT NULL column of a fixed-length type: sent as INT4/BIT/... without length bytes
        public byte WireType;    // type byte as read from the client
        public int WireLen;      // length byte as read from the client

        public TdsType(SqlType t, int len = 0, byte prec = 0, byte scale = 0) { Type = t; Length = len; Precision = prec; Scale = scale; }

        public bool IsPlp => Type == SqlType.NVarCharMax || Type == SqlType.VarBinaryMax || Type == SqlType.VarCharMax || Type == SqlType.Xml;

        public string SqlName
        {
            get
            {
                switch (Type)
                {
                    case SqlType.TinyInt: return "tinyint";
                    case SqlType.SmallInt: return "smallint";
                    case SqlType.Int: return "int";
                    case SqlType.BigInt: return "bigint";
                    case SqlType.Bit: return "bit";
                    case SqlType.Decimal: return "decimal";
                    case SqlType.Money: return "money";
                    case SqlType.Float: return "float";
                    case SqlType.Real: return "real";
                    case SqlType.NVarChar: case SqlType.NVarCharMax: return "nvarchar";
                    case SqlType.VarChar: case SqlType.VarCharMax: return "varchar";
                    case SqlType.NChar: return "nchar";
                    case SqlType.Char: return "char";
                    case SqlType.NText: return "ntext";
                    case SqlType.Text: return "text";
                    case SqlType.DateTime: return "datetime";
                    case SqlType.Date: return "date";
                    case SqlType.Time: return "time";
                    case SqlType.DateTime2: return "datetime2";
                    case SqlType.DateTimeOffset: return "datetimeoffset";
                    case SqlType.Guid: return "uniqueidentifier";
                    case SqlType.VarBinary: case SqlType.VarBinaryMax: return "varbinary";
                    case SqlType.Binary: return "binary";
                    case SqlType.Image: return "image";
                    case SqlType.Xml: return "xml";
                }
                return "sql_variant";
            }
        }

        // ---------------------------------------------------------------- writing (server to client)

        static byte FixedCode(SqlType t) => t switch
        {
            SqlType.TinyInt => 0x30, SqlType.SmallInt => 0x34, SqlType.Int => 0x38, SqlType.BigInt => 0x7F, SqlType.Bit => 0x32,
            SqlType.Float => 0x3E, SqlType.Real => 0x3B, SqlType.Money => 0x3C, SqlType.DateTime => 0x3D, _ => 0
        };

        public static bool CanBeFixed(SqlType t) => FixedCode(t) != 0;

        public void WriteTypeInfo(TdsWriter w, string tableName)
        {
            if (Fixed && FixedCode(Type) != 0) { w.U8(FixedCode(Type)); return; }
            switch (Type)
            {
                case SqlType.TinyInt: w.U8(0x26); w.U8(1); break;
                case SqlType.SmallInt: w.U8(0x26); w.U8(2); break;
                case SqlType.Int: w.U8(0x26); w.U8(4); break;
                case SqlType.BigInt: w.U8(0x26); w.U8(8); break;
                case SqlType.Bit: w.U8(0x68); w.U8(1); break;
                // Decimal always goes out with length 17, and WriteValueN always writes 16
                // magnitude bytes. SQL Server sizes decimal by its precision instead: 5, 9, 13 or
                // 17 bytes.
                case SqlType.Decimal: w.U8(0x6A); w.U8(17); w.U8(Precision); w.U8(Scale); break;
                case SqlType.Money: w.U8(0x6E); w.U8(8); break;
                case SqlType.Float: w.U8(0x6D); w.U8(8); break;
                case SqlType.Real: w.U8(0x6D); w.U8(4); break;
                case SqlType.NVarChar: case SqlType.NChar:
                    w.U8(Type == SqlType.NChar ? (byte)0xEF : (byte)0xE7); w.U16(Math.Clamp(Length, 1, 4000) * 2); w.Bytes(SqlInfo.Collation); break;
                case SqlType.VarChar: case SqlType.Char:
                    w.U8(Type == SqlType.Char ? (byte)0xAF : (byte)0xA7); w.U16(Math.Clamp(Length, 1, 8000)); w.Bytes(SqlInfo.Collation); break;
                case SqlType.NVarCharMax: w.U8(0xE7); w.U16(0xFFFF); w.Bytes(SqlInfo.Collation); break;
                case SqlType.VarCharMax: w.U8(0xA7); w.U16(0xFFFF); w.Bytes(SqlInfo.Collation); break;
                case SqlType.NText: case SqlType.Text:
                    w.U8(Type == SqlType.NText ? (byte)0x63 : (byte)0x23); w.U32(Type == SqlType.NText ? 0x7FFFFFFEu : 0x7FFFFFFFu); w.Bytes(SqlInfo.Collation);
                    WriteTableName(w, tableName); break;
                case SqlType.Image: w.U8(0x22); w.U32(0x7FFFFFFF); WriteTableName(w, tableName); break;
                case SqlType.DateTime: w.U8(0x6F); w.U8(8); break;
                case SqlType.Date: w.U8(0x28); break;
                // This line and the next two always announce scale 7 for time, datetime2 and
                // datetimeoffset, whatever Scale holds. SQL Server sends the column's declared
                // scale and sizes each value to match it.
                case SqlType.Time: w.U8(0x29); w.U8(7); break;
                case SqlType.DateTime2: w.U8(0x2A); w.U8(7); break;
                case SqlType.DateTimeOffset: w.U8(0x2B); w.U8(7); break;
                case SqlType.Guid: w.U8(0x24); w.U8(16); break;
                case SqlType.VarBinary: w.U8(0xA5); w.U16(Math.Clamp(Length, 1, 8000)); break;
                case SqlType.Binary: w.U8(0xAD); w.U16(Math.Clamp(Length, 1, 8000)); break;
                case SqlType.VarBinaryMax: w.U8(0xA5); w.U16(0xFFFF); break;
                // Unknown types go out as nvarchar(4000) even though SqlName reports sql_variant.
                // SQL Server sends sql_variant columns with their own variant type and a base type
                // carried in each value.
                default: w.U8(0xE7); w.U16(8000); w.Bytes(SqlInfo.Collation); break;
            }
        }

        static void WriteTableName(TdsWriter w, string tableName)
        {
            tableName = string.IsNullOrEmpty(tableName) ? "t" : tableName;
            w.U8(1); w.UsVarChar(tableName);
        }

        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        public void WriteValue(TdsWriter w, object v)
        {
            bool isNull = v == null || v is DBNull;
            if (Fixed && FixedCode(Type) != 0)
            {
                // the value without its length byte (a NOT NULL column never holds NULL)
                var tmp = new TdsWriter();
                WriteValueN(tmp, isNull ? 0 : v, false);
                var b = tmp.ToArray();
                w.Bytes(b.AsSpan(1).ToArray());
                return;
            }
            WriteValueN(w, v, isNull);
        }

        void WriteValueN(TdsWriter w, object v, bool isNull)
        {
            switch (Type)
            {
                case SqlType.TinyInt: case SqlType.SmallInt: case SqlType.Int: case SqlType.BigInt:
                    {
                        int len = Type == SqlType.TinyInt ? 1 : Type == SqlType.SmallInt ? 2 : Type == SqlType.Int ? 4 : 8;
                        if (isNull) { w.U8(0); return; }
                        long l = Convert.ToInt64(v);
                        w.U8((byte)len);
                        if (len == 1) w.U8((byte)l); else if (len == 2) w.U16((ushort)(short)l); else if (len == 4) w.I32((int)l); else w.U64((ulong)l);
                        return;
                    }
                case SqlType.Bit:
                    if (isNull) { w.U8(0); return; }
                    w.U8(1); w.U8(ToBool(v) ? (byte)1 : (byte)0); return;
                case SqlType.Decimal:
                    {
                        if (isNull) { w.U8(0); return; }
                        decimal d = Convert.ToDecimal(v);
                        d = Math.Round(d, Scale, MidpointRounding.AwayFromZero);
                        var mag = BigInteger.Abs(new BigInteger(d * Pow10(Scale)));
                        var bytes = new byte[16];
                        mag.TryWriteBytes(bytes, out _, isUnsigned: true);
                        w.U8(17); w.U8(d < 0 ? (byte)0 : (byte)1); w.Bytes(bytes);
                        return;
                    }
                case SqlType.Money:
                    {
                        if (isNull) { w.U8(0); return; }
                        long m = (long)Math.Round(Convert.ToDecimal(v) * 10000m);
                        w.U8(8); w.I32((int)(m >> 32)); w.U32((uint)m);
                        return;
                    }
                case SqlType.Float:
                    if (isNull) { w.U8(0); return; }
                    w.U8(8); w.U64((ulong)BitConverter.DoubleToInt64Bits(Convert.ToDouble(v))); return;
                case SqlType.Real:
                    if (isNull) { w.U8(0); return; }
                    w.U8(4); w.U32((uint)BitConverter.SingleToInt32Bits(Convert.ToSingle(v))); return;
                case SqlType.NVarChar: case SqlType.NChar:
                    {
                        if (isNull) { w.U16(0xFFFF); return; }
                        var b = Encoding.Unicode.GetBytes(ToText(v));
                        w.U16(b.Length); w.Bytes(b); return;
                    }
                case SqlType.VarChar: case SqlType.Char:
                    {
                        if (isNull) { w.U16(0xFFFF); return; }
                        // Varchar text is always encoded as Latin-1 here. SQL Server encodes it
                        // with the code page of the column's collation.
                        var b = Latin1.GetBytes(ToText(v));
                        w.U16(b.Length); w.Bytes(b); return;
                    }
                case SqlType.NVarCharMax: case SqlType.Xml:
                    WritePlp(w, isNull ? null : Encoding.Unicode.GetBytes(ToText(v))); return;
                case SqlType.VarCharMax:
                    WritePlp(w, isNull ? null : Latin1.GetBytes(ToText(v))); return;
                case SqlType.VarBinaryMax:
                    WritePlp(w, isNull ? null : (byte[])v); return;
                case SqlType.NText: case SqlType.Text: case SqlType.Image:
                    {
                        if (isNull) { w.U8(0); return; }
                        byte[] b = Type == SqlType.Image ? (byte[])v : Type == SqlType.NText ? Encoding.Unicode.GetBytes(ToText(v)) : Latin1.GetBytes(ToText(v));
                        // The text pointer and timestamp are all zeros in this stub. SQL Server
                        // sends a real 16-byte text pointer and an 8-byte timestamp with each
                        // non-null value.
                        w.U8(16); w.Bytes(new byte[16]); w.Bytes(new byte[8]); w.I32(b.Length); w.Bytes(b); return;
                    }
                case SqlType.VarBinary: case SqlType.Binary:
                    {
                        if (isNull) { w.U16(0xFFFF); return; }
                        var b = (byte[])v; w.U16(b.Length); w.Bytes(b); return;
                    }
                case SqlType.DateTime:
                    {
                        if (isNull) { w.U8(0); return; }
                        var dt = ToDateTime(v);
                        int days = (int)Math.Floor((dt - Base1900).TotalDays);
                        var tod = dt - Base1900.AddDays(days);
                        uint ticks = (uint)Math.Round(tod.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                        if (ticks >= 25920000) { days++; ticks = 0; }
                        w.U8(8); w.I32(days); w.U32(ticks); return;
                    }
                case SqlType.Date:
                    {
                        if (isNull) { w.U8(0); return; }
                        int days = (int)(ToDateTime(v).Date - DateTime.MinValue).TotalDays;
                        w.U8(3); w.U8((byte)days); w.U8((byte)(days >> 8)); w.U8((byte)(days >> 16)); return;
                    }
                case SqlType.Time:
                    {
                        if (isNull) { w.U8(0); return; }
                        var ts = v is TimeSpan t ? t : v is TimeOnly to ? to.ToTimeSpan() : ToDateTime(v).TimeOfDay;
                        w.U8(5); WriteUInt40(w, (ulong)ts.Ticks); return;
                    }
                case SqlType.DateTime2: case SqlType.DateTimeOffset:
                    {
                        if (isNull) { w.U8(0); return; }
                        var dt = ToDateTime(v);
                        int days = (int)(dt.Date - DateTime.MinValue).TotalDays;
                        bool off = Type == SqlType.DateTimeOffset;
                        w.U8(off ? (byte)10 : (byte)8); WriteUInt40(w, (ulong)dt.TimeOfDay.Ticks);
                        w.U8((byte)days); w.U8((byte)(days >> 8)); w.U8((byte)(days >> 16));
                        // The offset is always written as zero minutes, after the value's own
                        // clock time. A DateTimeOffset of 10:00 +02:00 therefore arrives as 10:00
                        // +00:00, while SQL Server sends the UTC time together with the value's
                        // real offset.
                        if (off) w.U16(0);
                        return;
                    }
                case SqlType.Guid:
                    {
                        if (isNull) { w.U8(0); return; }
                        var g = v is Guid gg ? gg : Guid.Parse(v.ToString());
                        w.U8(16); w.Bytes(g.ToByteArray()); return;
                    }
                default:
                    {
                        if (isNull) { w.U16(0xFFFF); return; }
                        var b = Encoding.Unicode.GetBytes(ToText(v));
                        w.U16(b.Length); w.Bytes(b); return;
                    }
            }
        }

        /// <summary>A SQL Server datetime (days, 1/300 s) as the milliseconds it shows (.000, .003, .007).</summary>
        static DateTime FromDateTimeTicks(int days, uint t) => Base1900.AddDays(days).AddMilliseconds(Math.Round(t * 10.0 / 3.0));

        static void WriteUInt40(TdsWriter w, ulong v) { for (int i = 0; i < 5; i++) w.U8((byte)(v >> (8 * i))); }

        static void WritePlp(TdsWriter w, byte[] b)
        {
            if (b == null) { w.U64(0xFFFFFFFFFFFFFFFF); return; }
            w.U64((ulong)b.Length);
            if (b.Length > 0) { w.U32((uint)b.Length); w.Bytes(b); }
            w.U32(0);
        }

        public static readonly Encoding Latin1 = Encoding.Latin1;

        static decimal Pow10(int n) { decimal r = 1; for (int i = 0; i < n; i++) r *= 10; return r; }

        public static bool ToBool(object v) => v switch
        {
            bool b => b,
            string s => s == "1" || s.Equals("true", StringComparison.OrdinalIgnoreCase),
            _ => Convert.ToInt64(v) != 0
        };

        public static DateTime ToDateTime(object v) => v switch
        {
            DateTime d => d,
            DateOnly d => d.ToDateTime(TimeOnly.MinValue),
            DateTimeOffset o => o.DateTime,
            _ => DateTime.Parse(v.ToString(), System.Globalization.CultureInfo.InvariantCulture)
        };

        public static string ToText(object v) => v switch
        {
            string s => s,
            bool b => b ? "1" : "0",
            DateTime d => d.ToString("yyyy-MM-dd HH:mm:ss.fff", System.Globalization.CultureInfo.InvariantCulture),
            IFormattable f => f.ToString(null, System.Globalization.CultureInfo.InvariantCulture),
            _ => v.ToString()
        };

        // ---------------------------------------------------------------- reading (client to server)

        /// <summary>Reads a TYPE_INFO as sent in RPC parameters and bulk-load COLMETADATA.</summary>
        public static TdsType ReadTypeInfo(TdsReader r, bool bulkColumn)
        {
            byte t = r.U8();
            TdsType ty;
            switch (t)
            {
                case 0x30: ty = new TdsType(SqlType.TinyInt) { WireLen = 1 }; break;   // INT1
                case 0x34: ty = new TdsType(SqlType.SmallInt) { WireLen = 2 }; break;  // INT2
                case 0x38: ty = new TdsType(SqlType.Int) { WireLen = 4 }; break;       // INT4
                case 0x7F: ty = new TdsType(SqlType.BigInt) { WireLen = 8 }; break;    // INT8
                case 0x32: ty = new TdsType(SqlType.Bit) { WireLen = 1 }; break;       // BIT
                case 0x3E: ty = new TdsType(SqlType.Float) { WireLen = 8 }; break;     // FLT8
                case 0x3B: ty = new TdsType(SqlType.Real) { WireLen = 4 }; break;      // FLT4
                case 0x3C: ty = new TdsType(SqlType.Money) { WireLen = 8 }; break;     // MONEY
                case 0x7A: ty = new TdsType(SqlType.Money) { WireLen = 4 }; break;     // MONEY4
                case 0x3D: ty = new TdsType(SqlType.DateTime) { WireLen = 8 }; break;  // DATETIME
                case 0x3A: ty = new TdsType(SqlType.DateTime) { WireLen = 4 }; break;  // DATETIM4
                case 0x26: { int l = r.U8(); ty = new TdsType(l == 1 ? SqlType.TinyInt : l == 2 ? SqlType.SmallInt : l == 4 ? SqlType.Int : SqlType.BigInt) { WireLen = l }; break; }
                case 0x68: r.U8(); ty = new TdsType(SqlType.Bit); break;
                case 0x6D: { int l = r.U8(); ty = new TdsType(l == 4 ? SqlType.Real : SqlType.Float) { WireLen = l }; break; }
                case 0x6E: { int l = r.U8(); ty = new TdsType(SqlType.Money) { WireLen = l }; break; }
                case 0x6F: { int l = r.U8(); ty = new TdsType(SqlType.DateTime) { WireLen = l }; break; }
                case 0x6A: case 0x6C: case 0x37: case 0x3F:
                    { r.U8(); byte p = r.U8(), s = r.U8(); ty = new TdsType(SqlType.Decimal, 0, p, s); break; }
                case 0x24: r.U8(); ty = new TdsType(SqlType.Guid); break;
                case 0x28: ty = new TdsType(SqlType.Date); break;
                case 0x29: ty = new TdsType(SqlType.Time, 0, 0, r.U8()); break;
                case 0x2A: ty = new TdsType(SqlType.DateTime2, 0, 0, r.U8()); break;
                case 0x2B: ty = new TdsType(SqlType.DateTimeOffset, 0, 0, r.U8()); break;
                case 0xE7: case 0xEF:
                    {
                        // The five collation bytes are skipped, so the client's collation has no
                        // effect on decoding. ReadValue reads varchar bytes as Latin-1, where SQL
                        // Server would use the collation's code page.
                        int l = r.U16(); r.Bytes(5);
                        ty = l == 0xFFFF ? new TdsType(SqlType.NVarCharMax) : new TdsType(t == 0xEF ? SqlType.NChar : SqlType.NVarChar, l / 2);
                        break;
                    }
                case 0xA7: case 0xAF:
                    {
                        int l = r.U16(); r.Bytes(5);
                        ty = l == 0xFFFF ? new TdsType(SqlType.VarCharMax) : new TdsType(t == 0xAF ? SqlType.Char : SqlType.VarChar, l);
                        break;
                    }
                case 0xA5: case 0xAD:
                    {
                        int l = r.U16();
                        ty = l == 0xFFFF ? new TdsType(SqlType.VarBinaryMax) : new TdsType(t == 0xAD ? SqlType.Binary : SqlType.VarBinary, l);
                        break;
                    }
                case 0x63: case 0x23: case 0x22:
                    {
                        r.U32();
                        if (t != 0x22) r.Bytes(5);
                        if (bulkColumn) r.UsVarChar(); // SqlBulkCopy writes the table name once
                        ty = new TdsType(t == 0x63 ? SqlType.NText : t == 0x23 ? SqlType.Text : SqlType.Image);
                        break;
                    }
                case 0xF1: // XML
                    {
                        byte schema = r.U8();
                        if (schema != 0) { r.BVarChar(); r.BVarChar(); r.UsVarChar(); }
                        ty = new TdsType(SqlType.Xml); break;
                    }
                // Parameters of sql_variant, table-valued and CLR types end here with
                // NotSupportedException, whereas SQL Server accepts them.
                default: throw new NotSupportedException("TDS type 0x" + t.ToString("X2") + " is not supported");
            }
            ty.WireType = t;
            return ty;
        }

        /// <summary>Reads one value of this type (RPC parameter or bulk row); text/ntext/image come with a text pointer in bulk rows.</summary>
        public object ReadValue(TdsReader r, bool bulkRow)
        {
            switch (WireType)
            {
                case 0x30: return (long)r.U8();
                case 0x34: return (long)(short)r.U16();
                case 0x38: return (long)r.I32();
                case 0x7F: return (long)r.U64();
                case 0x32: return r.U8() != 0;
                case 0x3E: return BitConverter.Int64BitsToDouble((long)r.U64());
                case 0x3B: return (double)BitConverter.Int32BitsToSingle(r.I32());
                case 0x3C: { long hi = r.I32(); uint lo = r.U32(); return ((hi << 32) | lo) / 10000m; }
                case 0x7A: return r.I32() / 10000m;
                case 0x3D: { int d = r.I32(); uint t = r.U32(); return FromDateTimeTicks(d, t); }
                case 0x3A: { int d = r.U16(); int m = r.U16(); return Base1900.AddDays(d).AddMinutes(m); }
            }
            switch (Type)
            {
                case SqlType.TinyInt: case SqlType.SmallInt: case SqlType.Int: case SqlType.BigInt:
                    {
                        int l = r.U8(); if (l == 0) return null;
                        return l == 1 ? r.U8() : l == 2 ? (short)r.U16() : l == 4 ? r.I32() : (long)r.U64();
                    }
                case SqlType.Bit: { int l = r.U8(); if (l == 0) return null; return r.U8() != 0; }
                case SqlType.Real: case SqlType.Float:
                    {
                        int l = r.U8(); if (l == 0) return null;
                        return l == 4 ? (double)BitConverter.Int32BitsToSingle(r.I32()) : BitConverter.Int64BitsToDouble((long)r.U64());
                    }
                case SqlType.Money:
                    {
                        int l = r.U8(); if (l == 0) return null;
                        if (l == 4) return r.I32() / 10000m;
                        long hi = r.I32(); uint lo = r.U32(); return ((hi << 32) | lo) / 10000m;
                    }
                case SqlType.DateTime:
                    {
                        int l = r.U8(); if (l == 0) return null;
                        if (l == 4) { int d = r.U16(); int m = r.U16(); return Base1900.AddDays(d).AddMinutes(m); }
                        int dd = r.I32(); uint t = r.U32();
                        return FromDateTimeTicks(dd, t);
                    }
                case SqlType.Decimal:
                    {
                        int l = r.U8(); if (l == 0) return null;
                        byte sign = r.U8();
                        var mag = new BigInteger(r.Bytes(l - 1), isUnsigned: true);
                        var val = (decimal)mag / Pow10(Scale);
                        return sign == 0 ? -val : val;
                    }
                case SqlType.Guid: { int l = r.U8(); if (l == 0) return null; return new Guid(r.Bytes(16)); }
                case SqlType.Date:
                    {
                        int l = r.U8(); if (l == 0) return null;
                        int days = r.U8() | (r.U8() << 8) | (r.U8() << 16);
                        return DateTime.MinValue.AddDays(days);
                    }
                case SqlType.Time: case SqlType.DateTime2: case SqlType.DateTimeOffset:
                    {
                        int l = r.U8(); if (l == 0) return null;
                        int timeLen = Scale <= 2 ? 3 : Scale <= 4 ? 4 : 5;
                        ulong tv = 0; for (int i = 0; i < timeLen; i++) tv |= (ulong)r.U8() << (8 * i);
                        long ticks = (long)tv; for (int i = Scale; i < 7; i++) ticks *= 10;
                        if (Type == SqlType.Time) return new TimeSpan(ticks);
                        int days = r.U8() | (r.U8() << 8) | (r.U8() << 16);
                        var dt = DateTime.MinValue.AddDays(days).AddTicks(ticks);
                        // The offset is added to the stored UTC time and then dropped, so the
                        // result is a DateTime in the sender's clock time. SQL Server keeps
                        // datetimeoffset values together with their offset.
                        if (Type == SqlType.DateTimeOffset) { short off = (short)r.U16(); dt = dt.AddMinutes(off); }
                        return dt;
                    }
                case SqlType.NVarChar: case SqlType.NChar:
                    { int l = r.U16(); if (l == 0xFFFF) return null; return r.UStr(l / 2); }
                case SqlType.VarChar: case SqlType.Char:
                    { int l = r.U16(); if (l == 0xFFFF) return null; return Latin1.GetString(r.Bytes(l)); }
                case SqlType.VarBinary: case SqlType.Binary:
                    { int l = r.U16(); if (l == 0xFFFF) return null; return r.Bytes(l); }
                case SqlType.NVarCharMax: case SqlType.Xml:
                    { var b = ReadPlp(r); return b == null ? null : Type == SqlType.Xml && b.Length >= 2 && b[0] == 0xFF ? Encoding.Unicode.GetString(b, 2, b.Length - 2) : Encoding.Unicode.GetString(b); }
                case SqlType.VarCharMax: { var b = ReadPlp(r); return b == null ? null : Latin1.GetString(b); }
                case SqlType.VarBinaryMax: return ReadPlp(r);
                case SqlType.NText: case SqlType.Text: case SqlType.Image:
                    {
                        byte[] b;
                        if (bulkRow)
                        {
                            int ptr = r.U8(); if (ptr == 0) return null;
                            r.Bytes(ptr); r.Bytes(8);
                            int l = r.I32(); b = r.Bytes(l);
                        }
                        else
                        {
                            int l = r.I32(); if (l == -1) return null; b = r.Bytes(l);
                        }
                        return Type == SqlType.Image ? b : Type == SqlType.NText ? Encoding.Unicode.GetString(b) : Latin1.GetString(b);
                    }
            }
            throw new NotSupportedException("value of " + Type);
        }

        static byte[] ReadPlp(TdsReader r)
        {
            ulong total = r.U64();
            if (total == 0xFFFFFFFFFFFFFFFF) return null;
            var ms = new MemoryStream();
            while (true)
            {
                uint chunk = r.U32();
                if (chunk == 0) break;
                ms.Write(r.Buf, r.Pos, (int)chunk); r.Pos += (int)chunk;
            }
            return ms.ToArray();
        }
    }
}
