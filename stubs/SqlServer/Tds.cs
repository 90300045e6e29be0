// Stand-in for Microsoft SQL Server: TDS packet framing and the response tokens the server writes.
using System.Buffers.Binary;
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn
{
    /// <summary>Reads whole TDS messages (several packets up to EOM) and writes responses split in packets.</summary>
    public sealed class TdsStream
    {
        readonly NetworkStream _net;
        public int PacketSize = 4096;

        public TdsStream(NetworkStream net) { _net = net; }

        void ReadExact(byte[] buf, int off, int len)
        {
            while (len > 0)
            {
                int n = _net.Read(buf, off, len);
                if (n <= 0) throw new EndOfStreamException();
                off += n; len -= n;
            }
        }

        /// <summary>Returns the message type and its body, or null when the client went away.</summary>
        public (byte type, byte[] body)? ReadMessage()
        {
            var ms = new MemoryStream();
            byte type = 0;
            var hdr = new byte[8];
            while (true)
            {
                try { ReadExact(hdr, 0, 8); }
                catch (Exception) { return null; }
                type = hdr[0];
                int len = BinaryPrimitives.ReadUInt16BigEndian(hdr.AsSpan(2));
                var data = new byte[len - 8];
                ReadExact(data, 0, data.Length);
                ms.Write(data, 0, data.Length);
                if ((hdr[1] & 0x01) != 0) break;
            }
            return (type, ms.ToArray());
        }

        public void WriteMessage(byte type, byte[] body)
        {
            int max = PacketSize - 8;
            int off = 0;
            byte id = 1;
            do
            {
                int n = Math.Min(max, body.Length - off);
                bool last = off + n >= body.Length;
                var pkt = new byte[n + 8];
                pkt[0] = type;
                pkt[1] = (byte)(last ? 1 : 0);
                BinaryPrimitives.WriteUInt16BigEndian(pkt.AsSpan(2), (ushort)(n + 8));
                // Bytes 4 and 5 hold the same fixed value in every packet of every session,
                // whereas SQL Server writes the session's own SPID there.
                pkt[4] = 0; pkt[5] = 0x33; // spid
                pkt[6] = id++;
                Buffer.BlockCopy(body, off, pkt, 8, n);
                _net.Write(pkt, 0, pkt.Length);
                off += n;
            } while (off < body.Length);
            _net.Flush();
        }
    }

    /// <summary>Little-endian reader over a message body.</summary>
    public sealed class TdsReader
    {
        public readonly byte[] Buf;
        public int Pos;
        public TdsReader(byte[] buf, int pos = 0) { Buf = buf; Pos = pos; }
        public bool Eof => Pos >= Buf.Length;
        public byte U8() => Buf[Pos++];
        public ushort U16() { var v = BinaryPrimitives.ReadUInt16LittleEndian(Buf.AsSpan(Pos)); Pos += 2; return v; }
        public uint U32() { var v = BinaryPrimitives.ReadUInt32LittleEndian(Buf.AsSpan(Pos)); Pos += 4; return v; }
        public int I32() { var v = BinaryPrimitives.ReadInt32LittleEndian(Buf.AsSpan(Pos)); Pos += 4; return v; }
        public ulong U64() { var v = BinaryPrimitives.ReadUInt64LittleEndian(Buf.AsSpan(Pos)); Pos += 8; return v; }
        public byte[] Bytes(int n) { var b = new byte[n]; Buffer.BlockCopy(Buf, Pos, b, 0, n); Pos += n; return b; }
        public string UStr(int chars) { var s = Encoding.Unicode.GetString(Buf, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() => UStr(U8());
        public string UsVarChar() => UStr(U16());
        /// <summary>Skips ALL_HEADERS and returns the transaction descriptor it carried.</summary>
        public ulong AllHeaders()
        {
            ulong descriptor = 0;
            int start = Pos;
            uint total = U32();
            // Only the transaction descriptor header (type 2) is read; other headers, such as
            // query notification requests, are skipped, whereas SQL Server acts on them.
            while (Pos < start + total)
            {
                int hstart = Pos;
                uint hlen = U32();
                ushort htype = U16();
                if (htype == 2) descriptor = U64();
                Pos = hstart + (int)hlen;
            }
            Pos = start + (int)total;
            return descriptor;
        }
    }

    /// <summary>Builds a response: tokens in little-endian order.</summary>
    public sealed class TdsWriter
    {
        readonly MemoryStream _ms = new MemoryStream();
        public int Length => (int)_ms.Length;
        public byte[] ToArray() => _ms.ToArray();
        public void Clear() => _ms.SetLength(0);
        public void U8(byte v) => _ms.WriteByte(v);
        public void U16(int v) { Span<byte> b = stackalloc byte[2]; BinaryPrimitives.WriteUInt16LittleEndian(b, (ushort)v); _ms.Write(b); }
        public void U32(uint v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteUInt32LittleEndian(b, v); _ms.Write(b); }
        public void I32(int v) { Span<byte> b = stackalloc byte[4]; BinaryPrimitives.WriteInt32LittleEndian(b, v); _ms.Write(b); }
        public void U64(ulong v) { Span<byte> b = stackalloc byte[8]; BinaryPrimitives.WriteUInt64LittleEndian(b, v); _ms.Write(b); }
        public void Bytes(byte[] b) => _ms.Write(b, 0, b.Length);
        public void UStr(string s) => Bytes(Encoding.Unicode.GetBytes(s));
        public void BVarChar(string s) { s ??= ""; if (s.Length > 255) s = s.Substring(0, 255); U8((byte)s.Length); UStr(s); }
        public void UsVarChar(string s) { s ??= ""; U16(s.Length); UStr(s); }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            var inner = new TdsWriter();
            inner.U8(type); inner.BVarChar(newValue); inner.BVarChar(oldValue);
            U8(0xE3); U16(inner.Length); Bytes(inner.ToArray());
        }

        public void EnvChangeBytes(byte type, byte[] newValue, byte[] oldValue)
        {
            U8(0xE3); U16(1 + 1 + newValue.Length + 1 + oldValue.Length);
            U8(type); U8((byte)newValue.Length); Bytes(newValue); U8((byte)oldValue.Length); Bytes(oldValue);
        }

        public void Message(bool error, int number, byte state, byte cls, string text, string server, string proc, int line)
        {
            var inner = new TdsWriter();
            inner.I32(number); inner.U8(state); inner.U8(cls);
            if (text.Length > 4000) text = text.Substring(0, 4000);
            inner.UsVarChar(text); inner.BVarChar(server); inner.BVarChar(proc ?? ""); inner.I32(line);
            U8(error ? (byte)0xAA : (byte)0xAB); U16(inner.Length); Bytes(inner.ToArray());
        }

        public void LoginAck(uint tdsVersion, string progName, byte major, byte minor, ushort build)
        {
            var inner = new TdsWriter();
            inner.U8(1);
            // The TDS version goes big-endian on the wire.
            inner.U8((byte)(tdsVersion >> 24)); inner.U8((byte)(tdsVersion >> 16)); inner.U8((byte)(tdsVersion >> 8)); inner.U8((byte)tdsVersion);
            inner.BVarChar(progName);
            inner.U8(major); inner.U8(minor); inner.U8((byte)(build >> 8)); inner.U8((byte)build);
            U8(0xAD); U16(inner.Length); Bytes(inner.ToArray());
        }

        public const ushort DoneFinal = 0x00, DoneMore = 0x01, DoneError = 0x02, DoneInxact = 0x04, DoneCount = 0x10, DoneAttn = 0x20;

        public void Done(byte token, ushort status, ushort curCmd, long rows)
        {
            U8(token); U16(status); U16(curCmd); U64((ulong)Math.Max(0, rows));
        }

        public void ReturnStatus(int v) { U8(0x79); I32(v); }
    }

    /// <summary>SQL Server error numbers and the Danish case-insensitive collation the server reports.</summary>
    public static class SqlInfo
    {
        // Danish_Norwegian_CI_AS: LCID 0x0406, ignore case, ignore kana type, ignore width.
        public static readonly byte[] Collation = { 0x06, 0x04, 0xD0, 0x00, 0x00 };
        public const string CollationName = "Danish_Norwegian_CI_AS";
    }
}
