// Stand-in for Microsoft SQL Server's wire side: TDS 7.4 packets, tokens and data types as
// System.Data.SqlClient reads and writes them (MS-TDS 2.2).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Text;
using SqlStandIn;

namespace SqlServerStub
{
    enum SqlKind { TinyInt, SmallInt, Int, BigInt, Bit, Real, Float, Decimal, Money, DateTime, NVarChar, VarBinary, Guid }

    /// <summary>A SQL Server column/parameter type; values travel inside the engine in SQLite form
    /// (long, double, string, byte[], null) with dates as text "yyyy-MM-dd HH:mm:ss.fff".</summary>
    sealed class SqlType
    {
        public SqlKind Kind;
        public int Length = -1;          // characters (nvarchar) or bytes (varbinary); -1 = max
        public byte Precision = 18, Scale;

        public SqlType(SqlKind kind) { Kind = kind; }

        public const string DateFormat = SqlDialect.DateFormat;

        /// <summary>Type from a declared type name ("NVARCHAR(50)", "DECIMAL(18,2)", "INT"), or null.</summary>
        public static SqlType Parse(string decl)
        {
            if (string.IsNullOrEmpty(decl)) return null;
            string d = decl.Trim().ToUpperInvariant();
            int p = d.IndexOf('(');
            string name = (p < 0 ? d : d.Substring(0, p)).Trim();
            string[] args = p < 0 ? new string[0] : d.Substring(p + 1).TrimEnd(')', ' ').Split(',');
            int a0 = -1, a1 = 0;
            if (args.Length > 0 && !int.TryParse(args[0].Trim(), out a0)) a0 = -1;
            if (args.Length > 1) int.TryParse(args[1].Trim(), out a1);
            switch (name)
            {
                case "TINYINT": return new SqlType(SqlKind.TinyInt);
                case "SMALLINT": return new SqlType(SqlKind.SmallInt);
                case "INT": case "INTEGER": return new SqlType(SqlKind.Int);
                case "BIGINT": return new SqlType(SqlKind.BigInt);
                case "BIT": case "BOOLEAN": return new SqlType(SqlKind.Bit);
                case "REAL": return new SqlType(SqlKind.Real);
                case "FLOAT": case "DOUBLE": return new SqlType(SqlKind.Float);
                case "DECIMAL": case "NUMERIC":
                    return new SqlType(SqlKind.Decimal) { Precision = (byte)(a0 > 0 ? a0 : 18), Scale = (byte)a1 };
                case "MONEY": case "SMALLMONEY": return new SqlType(SqlKind.Money);
                case "DATETIME": case "SMALLDATETIME": case "DATE": case "DATETIME2": return new SqlType(SqlKind.DateTime);
                case "NVARCHAR": case "VARCHAR": case "NCHAR": case "CHAR": case "SYSNAME":
                    return new SqlType(SqlKind.NVarChar) { Length = a0 > 0 ? a0 : (args.Length == 0 ? 30 : -1) };
                case "TEXT": case "NTEXT": case "XML": return new SqlType(SqlKind.NVarChar);
                case "VARBINARY": case "BINARY": return new SqlType(SqlKind.VarBinary) { Length = a0 > 0 ? a0 : -1 };
                case "IMAGE": case "BLOB": return new SqlType(SqlKind.VarBinary);
                case "UNIQUEIDENTIFIER": return new SqlType(SqlKind.Guid);
            }
            return null;
        }

        /// <summary>The narrowest type that holds all the values of a column without a declared type.</summary>
        public static SqlType Infer(List<object[]> rows, int col)
        {
            bool any = false, allLong = true, allNum = true, allDate = true, allBlob = true;
            long min = 0, max = 0;
            int len = 1;
            foreach (object[] r in rows)
            {
                object v = r[col];
                if (v == null) continue;
                any = true;
                if (v is long) { long l = (long)v; min = Math.Min(min, l); max = Math.Max(max, l); } else allLong = false;
                if (!(v is long || v is double)) allNum = false;
                if (!(v is byte[])) allBlob = false;
                string s = v as string;
                if (s == null || s.Length < 10 || !(s[4] == '-' && s[7] == '-') || ParseDate(s) == null) allDate = false;
                len = Math.Max(len, v is byte[] ? ((byte[])v).Length : Text(v).Length);
            }
            if (!any || allLong) return new SqlType(min < int.MinValue || max > int.MaxValue ? SqlKind.BigInt : SqlKind.Int);
            if (allNum) return new SqlType(SqlKind.Float);
            if (allDate) return new SqlType(SqlKind.DateTime);
            if (allBlob) return new SqlType(SqlKind.VarBinary) { Length = len > 8000 ? -1 : 8000 };
            return new SqlType(SqlKind.NVarChar) { Length = len > 4000 ? -1 : 4000 };
        }

        public static DateTime? ParseDate(string s) { return SqlDialect.ToDate(s, null) as DateTime?; }

        public static string Text(object v)
        {
            if (v is double) return ((double)v).ToString("R", CultureInfo.InvariantCulture);
            if (v is byte[]) return Encoding.Unicode.GetString((byte[])v);
            return Convert.ToString(v, CultureInfo.InvariantCulture);
        }

        /// <summary>SQLite form of a value for this type (used for variables and bound parameters).</summary>
        public object Store(object v)
        {
            if (v == null) return null;
            object c = ToClr(v);
            if (c is DateTime) return ((DateTime)c).ToString(DateFormat, CultureInfo.InvariantCulture);
            if (c is bool) return (bool)c ? 1L : 0L;
            if (c is decimal) return (double)(decimal)c;
            if (c is Guid) return c.ToString();
            if (c is int || c is short || c is byte) return Convert.ToInt64(c);
            if (c is float) return (double)(float)c;
            return c;
        }

        /// <summary>The .NET value TDS sends for this type; throws when the value does not fit.</summary>
        public object ToClr(object v)
        {
            if (v == null) return null;
            var inv = CultureInfo.InvariantCulture;
            switch (Kind)
            {
                case SqlKind.TinyInt: return Convert.ToByte(Num(v, true), inv);
                case SqlKind.SmallInt: return Convert.ToInt16(Num(v, true), inv);
                case SqlKind.Int: return Convert.ToInt32(Num(v, true), inv);
                case SqlKind.BigInt: return Convert.ToInt64(Num(v, true), inv);
                case SqlKind.Bit:
                    if (v is string) { string s = ((string)v).Trim(); if (s.Equals("true", StringComparison.OrdinalIgnoreCase)) return true; if (s.Equals("false", StringComparison.OrdinalIgnoreCase)) return false; }
                    return Convert.ToDouble(Num(v, false), inv) != 0;
                case SqlKind.Real: return Convert.ToSingle(Num(v, false), inv);
                case SqlKind.Float: return Convert.ToDouble(Num(v, false), inv);
                case SqlKind.Decimal: return Math.Round(Convert.ToDecimal(Num(v, false), inv), Scale);
                case SqlKind.Money: return Math.Round(Convert.ToDecimal(Num(v, false), inv), 4);
                case SqlKind.DateTime:
                    if (v is DateTime) return v;
                    DateTime? d = v is string ? ParseDate((string)v) : null;
                    if (d == null) throw new FormatException("Conversion failed when converting date and/or time from character string.");
                    return d.Value;
                case SqlKind.Guid: return v is Guid ? (Guid)v : new Guid(Text(v));
                case SqlKind.VarBinary: return v is byte[] ? v : Encoding.UTF8.GetBytes(Text(v));
                default:
                    if (v is DateTime) return ((DateTime)v).ToString(DateFormat, inv);
                    if (v is bool) return (bool)v ? "1" : "0";
                    return Text(v);
            }
        }

        static object Num(object v, bool integral)
        {
            if (v is string)
            {
                string s = ((string)v).Trim();
                double d = double.Parse(s, NumberStyles.Float, CultureInfo.InvariantCulture);
                v = d;
            }
            if (v is bool) return (bool)v ? 1 : 0;
            if (v is byte[]) throw new FormatException("Operand type clash: varbinary is incompatible with a number.");
            if (integral && (v is double || v is float || v is decimal)) return Math.Truncate(Convert.ToDecimal(v, CultureInfo.InvariantCulture));
            return v;
        }
    }

    /// <summary>Reads the client's values (little-endian, MS-TDS 2.2.5).</summary>
    sealed class TdsReader
    {
        readonly byte[] b;
        public int Pos;
        public TdsReader(byte[] data, int pos) { b = data; Pos = pos; }
        public bool End { get { return Pos >= b.Length; } }
        public byte U8() { return b[Pos++]; }
        public int U16() { int v = b[Pos] | (b[Pos + 1] << 8); Pos += 2; return v; }
        public int I32() { int v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
        public long I64() { long v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
        public byte[] Bytes(int n) { var r = new byte[n]; Buffer.BlockCopy(b, Pos, r, 0, n); Pos += n; return r; }
        public string Unicode(int chars) { string s = Encoding.Unicode.GetString(b, Pos, chars * 2); Pos += chars * 2; return s; }
        public string BVarChar() { return Unicode(U8()); }
        public void SkipAllHeaders() { int n = I32(); Pos += n - 4; }

        /// <summary>Reads a TYPE_INFO and the value that follows it (RPC parameters).</summary>
        public object TypedValue(out SqlType type)
        {
            byte t = U8();
            switch (t)
            {
                case 0x1F: type = new SqlType(SqlKind.Int); return null;
                case 0x30: type = new SqlType(SqlKind.TinyInt); return (long)U8();
                case 0x32: type = new SqlType(SqlKind.Bit); return U8() != 0;
                case 0x34: type = new SqlType(SqlKind.SmallInt); return (long)(short)U16();
                case 0x38: type = new SqlType(SqlKind.Int); return (long)I32();
                case 0x7F: type = new SqlType(SqlKind.BigInt); return I64();
                case 0x3B: type = new SqlType(SqlKind.Real); return (double)BitConverter.ToSingle(Bytes(4), 0);
                case 0x3E: type = new SqlType(SqlKind.Float); return BitConverter.ToDouble(Bytes(8), 0);
                case 0x3C: type = new SqlType(SqlKind.Money); return Money(8);
                case 0x7A: type = new SqlType(SqlKind.Money); return Money(4);
                case 0x3D: type = new SqlType(SqlKind.DateTime); return DateTimeValue(8);
                case 0x3A: type = new SqlType(SqlKind.DateTime); return DateTimeValue(4);
                case 0x28: type = new SqlType(SqlKind.DateTime); { int n = U8(); return n == 0 ? (object)null : DateOnly(); }
                case 0x29: case 0x2A: case 0x2B:
                    {
                        type = new SqlType(SqlKind.DateTime);
                        byte scale = U8();
                        int n = U8();
                        if (n == 0) return null;
                        int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                        long ticks = 0;
                        for (int i = 0; i < tl; i++) ticks |= (long)U8() << (8 * i);
                        for (int i = scale; i < 7; i++) ticks *= 10;
                        DateTime day = t == 0x29 ? new DateTime(1900, 1, 1) : DateOnly();
                        if (t == 0x2B) Pos += 2;
                        return day.AddTicks(ticks);
                    }
            }
            if (t == 0x26 || t == 0x68 || t == 0x6D || t == 0x6E || t == 0x6F || t == 0x24 || t == 0x6A || t == 0x6C)
            {
                int max = U8();
                type = t == 0x26 ? new SqlType(max == 1 ? SqlKind.TinyInt : max == 2 ? SqlKind.SmallInt : max == 4 ? SqlKind.Int : SqlKind.BigInt)
                    : t == 0x68 ? new SqlType(SqlKind.Bit) : t == 0x6D ? new SqlType(max == 4 ? SqlKind.Real : SqlKind.Float)
                    : t == 0x6E ? new SqlType(SqlKind.Money) : t == 0x6F ? new SqlType(SqlKind.DateTime)
                    : t == 0x24 ? new SqlType(SqlKind.Guid) : new SqlType(SqlKind.Decimal);
                if (t == 0x6A || t == 0x6C) { type.Precision = U8(); type.Scale = U8(); }
                int n = U8();
                if (n == 0) return null;
                switch (t)
                {
                    case 0x26: return n == 1 ? (long)U8() : n == 2 ? (long)(short)U16() : n == 4 ? (long)I32() : I64();
                    case 0x68: return U8() != 0;
                    case 0x6D: return n == 4 ? (double)BitConverter.ToSingle(Bytes(4), 0) : BitConverter.ToDouble(Bytes(8), 0);
                    case 0x6E: return Money(n);
                    case 0x6F: return DateTimeValue(n);
                    case 0x24: return new Guid(Bytes(16));
                    default:
                        {
                            bool pos = U8() == 1;
                            byte[] m = Bytes(n - 1);
                            var parts = new int[4];
                            for (int i = 0; i < 12 && i < m.Length; i++) parts[i / 4] |= m[i] << (8 * (i % 4));
                            return new decimal(parts[0], parts[1], parts[2], !pos, type.Scale);
                        }
                }
            }
            if (t == 0xA5 || t == 0xAD || t == 0xA7 || t == 0xAF || t == 0xE7 || t == 0xEF)
            {
                int max = U16();
                bool chars = t != 0xA5 && t != 0xAD;
                if (chars) Pos += 5;
                type = new SqlType(chars ? SqlKind.NVarChar : SqlKind.VarBinary) { Length = max == 0xFFFF ? -1 : (t >= 0xE7 ? max / 2 : max) };
                byte[] data;
                if (max == 0xFFFF) data = Plp();
                else { int n = U16(); data = n == 0xFFFF ? null : Bytes(n); }
                return Decode(t, data);
            }
            if (t == 0x22 || t == 0x23 || t == 0x63)
            {
                I32();
                if (t != 0x22) Pos += 5;
                type = new SqlType(t == 0x22 ? SqlKind.VarBinary : SqlKind.NVarChar);
                int n = I32();
                return Decode(t, n < 0 ? null : Bytes(n));
            }
            throw new NotSupportedException("Parameter type 0x" + t.ToString("X2") + " is not supported.");
        }

        static object Decode(byte t, byte[] data)
        {
            if (data == null) return null;
            if (t == 0xE7 || t == 0xEF || t == 0x63) return Encoding.Unicode.GetString(data);
            if (t == 0xA7 || t == 0xAF || t == 0x23) return Encoding.GetEncoding(1252).GetString(data);
            return data;
        }

        byte[] Plp()
        {
            long total = I64();
            if (total == -1) return null;
            var ms = new MemoryStream();
            for (int n = I32(); n > 0; n = I32()) ms.Write(Bytes(n), 0, n);
            return ms.ToArray();
        }

        decimal Money(int n)
        {
            long v = n == 4 ? I32() : ((long)I32() << 32) | (uint)I32();
            return v / 10000m;
        }

        DateTime DateTimeValue(int n)
        {
            if (n == 4) { int days = U16(); int mins = U16(); return new DateTime(1900, 1, 1).AddDays(days).AddMinutes(mins); }
            int d = I32(); uint t = (uint)I32();
            return new DateTime(1900, 1, 1).AddDays(d).AddTicks((long)Math.Round(t * (TimeSpan.TicksPerSecond / 300.0)));
        }

        DateTime DateOnly() { int d = U8() | (U8() << 8) | (U8() << 16); return new DateTime(1, 1, 1).AddDays(d); }
    }

    /// <summary>Builds a response token stream (MS-TDS 2.2.7) and sends it as packets.</summary>
    sealed class TokenWriter
    {
        public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
        readonly MemoryStream ms = new MemoryStream();
        long lastDone = -1;

        public void B(int v) { ms.WriteByte((byte)v); }
        public void U16(int v) { B(v); B(v >> 8); }
        public void I32(int v) { U16(v); U16(v >> 16); }
        public void I64(long v) { I32((int)v); I32((int)(v >> 32)); }
        public void Raw(byte[] b) { ms.Write(b, 0, b.Length); }
        public void BVarChar(string s) { B(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }
        public void USVarChar(string s) { U16(s.Length); Raw(Encoding.Unicode.GetBytes(s)); }

        public void EnvChange(int type, string nv, string ov)
        {
            B(0xE3); U16(3 + 2 * (nv.Length + ov.Length)); B(type); BVarChar(nv); BVarChar(ov);
        }

        public void EnvChangeBytes(int type, byte[] nv, byte[] ov)
        {
            B(0xE3); U16(3 + nv.Length + ov.Length); B(type); B(nv.Length); Raw(nv); B(ov.Length); Raw(ov);
        }

        public void LoginAck()
        {
            const string prog = "Microsoft SQL Server";
            B(0xAD); U16(1 + 4 + 1 + 2 * prog.Length + 4); B(1);
            B(0x74); B(0x00); B(0x00); B(0x04);
            BVarChar(prog); B(11); B(0); B(0x0B); B(0xB8);
        }

        public const int DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;

        public void Done(int token, int status, int curCmd, long rows)
        {
            lastDone = ms.Position;
            B(token); U16(status); U16(curCmd); I64(rows);
        }

        /// <summary>Marks the last DONE token as the final one (or adds one).</summary>
        public void Finish(int token, bool error)
        {
            if (lastDone < 0 || error) { Done(token, error ? DoneError : 0, 0, 0); return; }
            byte[] buf = ms.GetBuffer();
            buf[lastDone + 1] &= unchecked((byte)~DoneMore);
            buf[lastDone] = (byte)token;
        }

        public void Error(int number, int cls, string msg, string proc)
        {
            msg = msg ?? "";
            B(0xAA); U16(4 + 1 + 1 + 2 + 2 * msg.Length + 1 + 2 * 6 + 1 + 2 * proc.Length + 4);
            I32(number); B(1); B(cls); USVarChar(msg); BVarChar("STUBDB"); BVarChar(proc); I32(1);
        }

        public void ReturnStatus(int v) { B(0x79); I32(v); }

        public void ReturnValue(int ordinal, string name, SqlType t, object v)
        {
            B(0xAC); U16(ordinal); BVarChar(name); B(0x01); I32(0); U16(0x0001); TypeInfo(t); Value(t, v);
        }

        public void Result(string[] names, SqlType[] types, List<object[]> rows)
        {
            B(0x81); U16(names.Length);
            for (int i = 0; i < names.Length; i++) { I32(0); U16(0x0001); TypeInfo(types[i]); BVarChar(names[i]); }
            foreach (object[] r in rows)
            {
                B(0xD1);
                for (int i = 0; i < names.Length; i++) Value(types[i], r[i]);
            }
        }

        static int Size(SqlKind k) { return k == SqlKind.TinyInt ? 1 : k == SqlKind.SmallInt ? 2 : k == SqlKind.Int ? 4 : 8; }

        void TypeInfo(SqlType t)
        {
            switch (t.Kind)
            {
                case SqlKind.TinyInt: case SqlKind.SmallInt: case SqlKind.Int: case SqlKind.BigInt: B(0x26); B(Size(t.Kind)); break;
                case SqlKind.Bit: B(0x68); B(1); break;
                case SqlKind.Real: B(0x6D); B(4); break;
                case SqlKind.Float: B(0x6D); B(8); break;
                case SqlKind.Decimal: B(0x6A); B(17); B(t.Precision); B(t.Scale); break;
                case SqlKind.Money: B(0x6E); B(8); break;
                case SqlKind.DateTime: B(0x6F); B(8); break;
                case SqlKind.Guid: B(0x24); B(16); break;
                case SqlKind.NVarChar: B(0xE7); U16(t.Length > 0 && t.Length <= 4000 ? t.Length * 2 : 0xFFFF); Raw(Collation); break;
                default: B(0xA5); U16(t.Length > 0 && t.Length <= 8000 ? t.Length : 0xFFFF); break;
            }
        }

        void Value(SqlType t, object v)
        {
            object c = t.ToClr(v);
            bool plp = (t.Kind == SqlKind.NVarChar && !(t.Length > 0 && t.Length <= 4000)) || (t.Kind == SqlKind.VarBinary && !(t.Length > 0 && t.Length <= 8000));
            if (c == null)
            {
                if (plp) I64(-1);
                else if (t.Kind == SqlKind.NVarChar || t.Kind == SqlKind.VarBinary) U16(0xFFFF);
                else B(0);
                return;
            }
            switch (t.Kind)
            {
                case SqlKind.TinyInt: B(1); B((byte)c); break;
                case SqlKind.SmallInt: B(2); U16((short)c); break;
                case SqlKind.Int: B(4); I32((int)c); break;
                case SqlKind.BigInt: B(8); I64((long)c); break;
                case SqlKind.Bit: B(1); B((bool)c ? 1 : 0); break;
                case SqlKind.Real: B(4); Raw(BitConverter.GetBytes((float)c)); break;
                case SqlKind.Float: B(8); Raw(BitConverter.GetBytes((double)c)); break;
                case SqlKind.Money: { long m = (long)((decimal)c * 10000m); B(8); I32((int)(m >> 32)); I32((int)m); break; }
                case SqlKind.Decimal:
                    {
                        decimal d = (decimal)c;
                        decimal unscaled = decimal.Truncate(Math.Abs(d) * Pow10(t.Scale));
                        int[] bits = decimal.GetBits(unscaled);
                        B(17); B(d < 0 ? 0 : 1); I32(bits[0]); I32(bits[1]); I32(bits[2]); I32(0);
                        break;
                    }
                case SqlKind.DateTime:
                    {
                        DateTime d = (DateTime)c;
                        int days = (int)(d.Date - new DateTime(1900, 1, 1)).TotalDays;
                        long ticks = (long)Math.Round(d.TimeOfDay.Ticks / (TimeSpan.TicksPerSecond / 300.0));
                        if (ticks >= 300L * 86400) { days++; ticks = 0; }
                        B(8); I32(days); I32((int)ticks);
                        break;
                    }
                case SqlKind.Guid: B(16); Raw(((Guid)c).ToByteArray()); break;
                default:
                    {
                        byte[] data = t.Kind == SqlKind.NVarChar ? Encoding.Unicode.GetBytes((string)c) : (byte[])c;
                        if (!plp) { U16(data.Length); Raw(data); break; }
                        I64(data.Length);
                        if (data.Length > 0) { I32(data.Length); Raw(data); }
                        I32(0);
                        break;
                    }
            }
        }

        static decimal Pow10(int n) { decimal r = 1; while (n-- > 0) r *= 10; return r; }

        public byte[] ToArray() { return ms.ToArray(); }

        /// <summary>Sends a message split into packets of at most packetSize bytes.</summary>
        public static void Send(Stream s, byte type, byte[] payload, int packetSize)
        {
            int max = packetSize - 8, pos = 0, id = 1;
            do
            {
                int n = Math.Min(max, payload.Length - pos);
                bool last = pos + n >= payload.Length;
                var p = new byte[n + 8];
                p[0] = type; p[1] = (byte)(last ? 1 : 0);
                p[2] = (byte)((n + 8) >> 8); p[3] = (byte)(n + 8);
                p[6] = (byte)id++;
                Buffer.BlockCopy(payload, pos, p, 8, n);
                s.Write(p, 0, p.Length);
                pos += n;
            } while (pos < payload.Length);
            s.Flush();
        }

        /// <summary>Reads one client message (all its packets); null at end of stream.</summary>
        public static byte[] Receive(Stream s, out byte type, out byte status)
        {
            type = 0; status = 0;
            var ms = new MemoryStream();
            var h = new byte[8];
            bool first = true;
            while (true)
            {
                if (!Fill(s, h, 8)) return null;
                if (first) { type = h[0]; status = h[1]; first = false; }
                int len = (h[2] << 8) | h[3];
                var body = new byte[len - 8];
                if (!Fill(s, body, body.Length)) return null;
                ms.Write(body, 0, body.Length);
                if ((h[1] & 1) != 0) return ms.ToArray();
            }
        }

        static bool Fill(Stream s, byte[] b, int n)
        {
            int got = 0;
            while (got < n)
            {
                int r = s.Read(b, got, n - got);
                if (r <= 0) return false;
                got += r;
            }
            return true;
        }
    }
}
