// Stand-in for SQL Server: the TDS 7.4 wire format as Mono's managed System.Data.SqlClient speaks it
// (packets, the tokens the server writes, the values of RPC parameters it reads).
using System;
using System.Collections.Generic;
using System.IO;
using System.Numerics;
using System.Text;

namespace SqlServer
{
    /// <summary>Reads whole TDS messages from the client and writes the server's reply as packets.</summary>
    class TdsStream
    {
        readonly Stream s;
        public int PacketSize = 4096;
        byte packetId;
        public TdsStream(Stream s) { this.s = s; }

        void ReadFully(byte[] b, int n)
        {
            for (int got = 0; got < n;)
            {
                int r = s.Read(b, got, n - got);
                if (r <= 0) throw new EndOfStreamException();
                got += r;
            }
        }

        /// <summary>One client message: its packet type, the status of its first packet and its payload.</summary>
        public (byte type, byte status, byte[] data) ReadMessage()
        {
            var ms = new MemoryStream();
            var h = new byte[8];
            byte type = 0, status = 0;
            bool first = true;
            while (true)
            {
                ReadFully(h, 8);
                if (first) { type = h[0]; status = h[1]; first = false; }
                int len = (h[2] << 8) | h[3];
                var b = new byte[len - 8];
                ReadFully(b, b.Length);
                ms.Write(b, 0, b.Length);
                if ((h[1] & 1) != 0) return (type, status, ms.ToArray());
            }
        }

        public void WriteMessage(byte type, byte[] data)
        {
            int max = PacketSize - 8, off = 0;
            do
            {
                int n = Math.Min(max, data.Length - off);
                var p = new byte[n + 8];
                p[0] = type; p[1] = (byte)(off + n >= data.Length ? 1 : 0);
                // Bytes 4 and 5 of every packet header stay zero here, whereas SQL Server writes
                // the session's SPID there.
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8); p[6] = ++packetId;
                Buffer.BlockCopy(data, off, p, 8, n);
                s.Write(p, 0, p.Length);
                off += n;
            } while (off < data.Length);
            s.Flush();
        }
    }

    /// <summary>The type of a result column as the stand-in sends it.</summary>
    enum ColType { Int, BigInt, SmallInt, TinyInt, Bit, Decimal, Float, Real, NVarChar, NVarCharMax, DateTime, Date, Time, VarBinary, VarBinaryMax, Guid }

    class Column
    {
        public string Name;
        public ColType Type;
        public byte Scale;
    }

    /// <summary>Builds the tokens of a reply (COLMETADATA, ROW, DONE, ERROR, ...).</summary>
    class TokenWriter
    {
        public readonly MemoryStream Buf = new MemoryStream();
        readonly BinaryWriter w;
        static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // Latin1_General_CI_AS
        public TokenWriter() { w = new BinaryWriter(Buf, Encoding.Unicode); }

        public void Byte(byte b) => w.Write(b);
        public void UShort(int v) => w.Write((ushort)v);
        public void Int(int v) => w.Write(v);
        public void BVarChar(string v) { v ??= ""; w.Write((byte)v.Length); w.Write(Encoding.Unicode.GetBytes(v)); }
        public void UsVarChar(string v) { v ??= ""; w.Write((ushort)v.Length); w.Write(Encoding.Unicode.GetBytes(v)); }

        public void LoginAck()
        {
            var name = "Microsoft SQL Server";
            w.Write((byte)0xAD); w.Write((ushort)(1 + 4 + 1 + name.Length * 2 + 4));
            w.Write((byte)1); w.Write(new byte[] { 0x74, 0, 0, 4 });
            BVarChar(name); w.Write(new byte[] { 15, 0, 0x07, 0xD0 });
        }

        public void EnvChange(byte type, string newValue, string oldValue)
        {
            w.Write((byte)0xE3); w.Write((ushort)(3 + 2 * (newValue.Length + oldValue.Length)));
            w.Write(type); BVarChar(newValue); BVarChar(oldValue);
        }

        public void CollationChange()
        {
            w.Write((byte)0xE3); w.Write((ushort)8); w.Write((byte)7); w.Write((byte)5); w.Write(Collation); w.Write((byte)0);
        }

        public void Message(bool error, int number, byte cls, string text, string proc = "")
        {
            var body = new TokenWriter();
            body.Int(number); body.Byte(1); body.Byte(cls); body.UsVarChar(text);
            // The server name is always "(local)" and the line number always 1, whereas SQL Server
            // reports its own instance name and the line of the batch that raised the message.
            body.BVarChar("(local)"); body.BVarChar(proc); body.Int(1);
            w.Write((byte)(error ? 0xAA : 0xAB)); w.Write((ushort)body.Buf.Length); w.Write(body.Buf.ToArray());
        }

        /// <summary>DONE (0xFD), DONEPROC (0xFE) or DONEINPROC (0xFF).</summary>
        public void Done(byte token, ushort status, long rows, ushort curCmd = 0xC1)
        {
            w.Write(token); w.Write(status); w.Write(curCmd); w.Write(rows);
        }

        public void ReturnStatus(int v) { w.Write((byte)0x79); w.Write(v); }

        void TypeInfo(Column c)
        {
            switch (c.Type)
            {
                case ColType.Int: w.Write((byte)0x26); w.Write((byte)4); break;
                case ColType.BigInt: w.Write((byte)0x26); w.Write((byte)8); break;
                case ColType.SmallInt: w.Write((byte)0x26); w.Write((byte)2); break;
                case ColType.TinyInt: w.Write((byte)0x26); w.Write((byte)1); break;
                case ColType.Bit: w.Write((byte)0x68); w.Write((byte)1); break;
                // Every decimal column goes out with precision 38 and the largest value length,
                // whatever its declared precision; SQL Server sends the declared precision and a
                // length to match it.
                case ColType.Decimal: w.Write((byte)0x6C); w.Write((byte)17); w.Write((byte)38); w.Write(c.Scale); break;
                case ColType.Float: w.Write((byte)0x6D); w.Write((byte)8); break;
                case ColType.Real: w.Write((byte)0x6D); w.Write((byte)4); break;
                // String and binary columns always claim 8000 bytes or the max form, rather than
                // the declared length SQL Server sends, and every text column carries the one
                // fixed collation rather than its own.
                case ColType.NVarChar: w.Write((byte)0xE7); w.Write((ushort)8000); w.Write(Collation); break;
                case ColType.NVarCharMax: w.Write((byte)0xE7); w.Write((ushort)0xFFFF); w.Write(Collation); break;
                case ColType.DateTime: w.Write((byte)0x6F); w.Write((byte)8); break;
                case ColType.Date: w.Write((byte)0x28); break;
                case ColType.Time: w.Write((byte)0x29); w.Write((byte)7); break;
                case ColType.VarBinary: w.Write((byte)0xA5); w.Write((ushort)8000); break;
                case ColType.VarBinaryMax: w.Write((byte)0xA5); w.Write((ushort)0xFFFF); break;
                case ColType.Guid: w.Write((byte)0x24); w.Write((byte)16); break;
            }
        }

        public void ColMetadata(IList<Column> cols)
        {
            w.Write((byte)0x81); w.Write((ushort)cols.Count);
            // User type 0 and the same flags go out for every column, so nullability and the other
            // column flags cannot differ between columns as they do in SQL Server.
            foreach (var c in cols) { w.Write(0); w.Write((ushort)0x0005); TypeInfo(c); BVarChar(c.Name); }
        }

        public void Row(IList<Column> cols, object[] values)
        {
            w.Write((byte)0xD1);
            for (int i = 0; i < cols.Count; i++) Value(cols[i], values[i]);
        }

        /// <summary>An output parameter's value (RETURNVALUE token).</summary>
        public void ReturnValue(int ordinal, string name, Column c, object value)
        {
            w.Write((byte)0xAC); w.Write((ushort)ordinal); BVarChar(name); w.Write((byte)1);
            w.Write(0); w.Write((ushort)0x0001); TypeInfo(c); Value(c, value);
        }

        static readonly DateTime Base1900 = new DateTime(1900, 1, 1);

        void Value(Column c, object v)
        {
            bool isNull = v == null || v is DBNull;
            switch (c.Type)
            {
                case ColType.NVarChar:
                    if (isNull) { w.Write((ushort)0xFFFF); return; }
                    var sb = Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                    w.Write((ushort)sb.Length); w.Write(sb); return;
                case ColType.VarBinary:
                    if (isNull) { w.Write((ushort)0xFFFF); return; }
                    w.Write((ushort)((byte[])v).Length); w.Write((byte[])v); return;
                case ColType.NVarCharMax:
                case ColType.VarBinaryMax:
                    if (isNull) { w.Write(ulong.MaxValue); return; }
                    var pb = v as byte[] ?? Encoding.Unicode.GetBytes(Convert.ToString(v, System.Globalization.CultureInfo.InvariantCulture));
                    w.Write((ulong)pb.Length);
                    if (pb.Length > 0) { w.Write(pb.Length); w.Write(pb); }
                    w.Write(0); return;
            }
            if (isNull) { w.Write((byte)0); return; }
            switch (c.Type)
            {
                case ColType.Int: w.Write((byte)4); w.Write(Convert.ToInt32(v)); break;
                case ColType.BigInt: w.Write((byte)8); w.Write(Convert.ToInt64(v)); break;
                case ColType.SmallInt: w.Write((byte)2); w.Write(Convert.ToInt16(v)); break;
                case ColType.TinyInt: w.Write((byte)1); w.Write(Convert.ToByte(v)); break;
                case ColType.Bit: w.Write((byte)1); w.Write((byte)(Convert.ToBoolean(v) ? 1 : 0)); break;
                case ColType.Float: w.Write((byte)8); w.Write(Convert.ToDouble(v)); break;
                case ColType.Real: w.Write((byte)4); w.Write(Convert.ToSingle(v)); break;
                case ColType.Guid: w.Write((byte)16); w.Write(((Guid)v).ToByteArray()); break;
                case ColType.Decimal:
                    {
                        var d = Convert.ToDecimal(v);
                        var m = Mantissa(d, c.Scale);
                        w.Write((byte)17); w.Write((byte)(d < 0 ? 0 : 1));
                        var b = new byte[16]; var mb = BigInteger.Abs(m).ToByteArray();
                        Array.Copy(mb, b, Math.Min(16, mb.Length)); w.Write(b);
                        break;
                    }
                case ColType.DateTime:
                    {
                        var t = (DateTime)v;
                        int days = (t.Date - Base1900).Days;
                        long ticks = (long)Math.Round(t.TimeOfDay.Ticks / 10000m * 0.3m);
                        if (ticks >= 300L * 86400) { days++; ticks = 0; }
                        w.Write((byte)8); w.Write(days); w.Write((uint)ticks);
                        break;
                    }
                case ColType.Date:
                    {
                        int days = (int)(((DateTime)v).Date.Ticks / TimeSpan.TicksPerDay);
                        w.Write((byte)3); w.Write((byte)days); w.Write((byte)(days >> 8)); w.Write((byte)(days >> 16));
                        break;
                    }
                case ColType.Time:
                    {
                        long t = ((TimeSpan)v).Ticks;
                        w.Write((byte)5); for (int i = 0; i < 5; i++) w.Write((byte)(t >> (8 * i)));
                        break;
                    }
            }
        }

        /// <summary>The decimal's digits scaled to the given scale (the column's).</summary>
        public static BigInteger Mantissa(decimal d, int scale)
        {
            var bits = decimal.GetBits(d);
            var m = new BigInteger((uint)bits[0]) | (new BigInteger((uint)bits[1]) << 32) | (new BigInteger((uint)bits[2]) << 64);
            int s = (bits[3] >> 16) & 0xFF;
            return s <= scale ? m * BigInteger.Pow(10, scale - s) : m / BigInteger.Pow(10, s - scale);
        }

        public static int ScaleOf(decimal d) => (decimal.GetBits(d)[3] >> 16) & 0xFF;
    }

    /// <summary>Reads the client's messages: LOGIN7 fields, the SQL text of a batch, RPC parameters.</summary>
    class TdsReader
    {
        readonly byte[] b;
        public int Pos;
        public TdsReader(byte[] b, int pos = 0) { this.b = b; Pos = pos; }
        public bool More => Pos < b.Length;
        public byte Byte() => b[Pos++];
        public byte Peek => b[Pos];
        public ushort UShort() { var v = BitConverter.ToUInt16(b, Pos); Pos += 2; return v; }
        public int Int() { var v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public long Long() { var v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var v = new byte[n]; Array.Copy(b, Pos, v, 0, n); Pos += n; return v; }
        public string Unicode(int chars) { var v = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return v; }
        public string BVarChar() => Unicode(Byte());
        public string UsVarChar() => Unicode(UShort());
        public string Rest() => Encoding.Unicode.GetString(b, Pos, b.Length - Pos);

        /// <summary>Skips the ALL_HEADERS block at the start of a batch, RPC or transaction request.</summary>
        public void SkipAllHeaders() { int n = BitConverter.ToInt32(b, Pos); Pos += n; }

        /// <summary>A string field of LOGIN7 given by its offset/length pair at position at.</summary>
        public string LoginField(int at)
        {
            int off = BitConverter.ToUInt16(b, at), len = BitConverter.ToUInt16(b, at + 2);
            return Encoding.Unicode.GetString(b, off, len * 2);
        }

        byte[] Plp()
        {
            ulong total = (ulong)Long();
            if (total == ulong.MaxValue) return null;
            var ms = new MemoryStream();
            for (int n; (n = Int()) != 0;) ms.Write(Bytes(n), 0, n);
            return ms.ToArray();
        }

        /// <summary>
        /// An RPC parameter's TYPE_INFO and value, as a .NET value (null for NULL); hint is the type in
        /// which an output parameter's value goes back.
        /// </summary>
        public object TypedValue(out Column hint)
        {
            byte t = Byte();
            hint = new Column { Type = Hint(t, b[Pos]) };
            if (t == 0x6A || t == 0x6C) hint.Scale = b[Pos + 2];
            if (t == 0x6E || t == 0x3C || t == 0x7A) hint.Scale = 4;
            switch (t)
            {
                case 0x1F: return null;
                case 0x30: return Byte();
                case 0x32: return Byte() != 0;
                case 0x34: return (short)UShort();
                case 0x38: return Int();
                case 0x7F: return Long();
                case 0x3B: return BitConverter.ToSingle(Bytes(4), 0);
                case 0x3E: return BitConverter.ToDouble(Bytes(8), 0);
                case 0x3D: return DateTimeValue(8);
                case 0x3A: return DateTimeValue(4);
                case 0x3C: return MoneyValue(8);
                case 0x7A: return MoneyValue(4);
                case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                    {
                        Byte();
                        int n = Byte();
                        if (n == 0) return null;
                        switch (t)
                        {
                            case 0x26: return n == 1 ? Byte() : n == 2 ? (short)UShort() : n == 4 ? Int() : (object)Long();
                            case 0x68: return Byte() != 0;
                            case 0x6D: return n == 4 ? BitConverter.ToSingle(Bytes(4), 0) : (object)BitConverter.ToDouble(Bytes(8), 0);
                            case 0x6E: return MoneyValue(n);
                            case 0x6F: return DateTimeValue(n);
                            default: return new Guid(Bytes(16));
                        }
                    }
                case 0x6A: case 0x6C:
                    {
                        Byte(); Byte(); int scale = Byte();
                        int n = Byte();
                        if (n == 0) return null;
                        bool pos = Byte() == 1;
                        var m = new BigInteger(Bytes(n - 1), isUnsigned: true);
                        var d = (decimal)m / (decimal)BigInteger.Pow(10, scale);
                        return pos ? d : -d;
                    }
                case 0x28: { int n = Byte(); return n == 0 ? null : (object)DateValue(); }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        int scale = Byte(), n = Byte();
                        if (n == 0) return null;
                        int tn = t == 0x29 ? n : t == 0x2A ? n - 3 : n - 5;
                        var tb = new byte[8]; Array.Copy(Bytes(tn), tb, tn);
                        var time = TimeSpan.FromTicks(BitConverter.ToInt64(tb, 0) * (long)Math.Pow(10, 7 - scale));
                        if (t == 0x29) return time;
                        var dt = DateValue() + time;
                        if (t == 0x2A) return dt;
                        short off = (short)UShort();
                        return new DateTimeOffset(dt.AddMinutes(off), TimeSpan.FromMinutes(off));
                    }
                case 0xA7: case 0xAF: case 0xE7: case 0xEF: case 0xA5: case 0xAD:
                    {
                        int max = UShort();
                        bool text = t != 0xA5 && t != 0xAD, unicode = t == 0xE7 || t == 0xEF;
                        if (text) Bytes(5);
                        byte[] v;
                        if (max == 0xFFFF) v = Plp();
                        else { int n = UShort(); v = n == 0xFFFF ? null : Bytes(n); }
                        if (v == null || !text) return v;
                        return unicode ? Encoding.Unicode.GetString(v) : Encoding.Latin1.GetString(v);
                    }
                case 0x22: case 0x23: case 0x63:
                    {
                        Int();
                        if (t != 0x22) Bytes(5);
                        int n = Int();
                        if (n == -1) return null;
                        var v = Bytes(n);
                        return t == 0x22 ? v : t == 0x63 ? Encoding.Unicode.GetString(v) : (object)Encoding.Latin1.GetString(v);
                    }
                case 0xF1: { Byte(); var v = Plp(); return v == null ? null : Encoding.Unicode.GetString(v); }
                default: throw new NotSupportedException("parameter type 0x" + t.ToString("X2"));
            }
        }

        static ColType Hint(byte t, byte len) => t switch
        {
            0x30 => ColType.TinyInt, 0x34 => ColType.SmallInt, 0x38 => ColType.Int, 0x7F => ColType.BigInt,
            0x26 => len == 1 ? ColType.TinyInt : len == 2 ? ColType.SmallInt : len == 4 ? ColType.Int : ColType.BigInt,
            0x32 or 0x68 => ColType.Bit, 0x3B => ColType.Real, 0x3E => ColType.Float, 0x6D => len == 4 ? ColType.Real : ColType.Float,
            0x3C or 0x7A or 0x6E or 0x6A or 0x6C => ColType.Decimal, 0x3A or 0x3D or 0x6F or 0x2A => ColType.DateTime,
            0x24 => ColType.Guid, 0x28 => ColType.Date, 0x29 => ColType.Time, 0xA5 or 0xAD or 0x22 => ColType.VarBinaryMax,
            _ => ColType.NVarCharMax
        };

        DateTime DateValue() { var d = Bytes(3); return new DateTime((d[0] | d[1] << 8 | d[2] << 16) * TimeSpan.TicksPerDay); }

        decimal MoneyValue(int n) => n == 4 ? Int() / 10000m : (((long)Int() << 32) | (uint)Int()) / 10000m;

        DateTime DateTimeValue(int n)
        {
            var b1900 = new DateTime(1900, 1, 1);
            if (n == 4) { int days = UShort(), mins = UShort(); return b1900.AddDays(days).AddMinutes(mins); }
            int d = Int(); uint ticks = (uint)Int();
            return b1900.AddDays(d).AddTicks((long)Math.Round(ticks * 10000m / 0.3m));
        }
    }
}
