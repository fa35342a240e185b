// Stand-in for Microsoft SQL Server: TDS response writer (tokens, result sets, packet splitting).
using System.Globalization;
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

/// <summary>Writes TDS tokens into a buffer and sends them as type-4 packets of the negotiated size.</summary>
sealed class TdsWriter
{
    public const ushort DoneMore = 0x01, DoneError = 0x02, DoneCount = 0x10, DoneAttn = 0x20;
    public const byte Done = 0xFD, DoneProc = 0xFE, DoneInProc = 0xFF;
    public static readonly byte[] Collation = { 0x09, 0x04, 0xD0, 0x00, 0x34 }; // SQL_Latin1_General_CP1_CI_AS
    public static readonly Encoding Ansi;
    static TdsWriter() { Encoding.RegisterProvider(CodePagesEncodingProvider.Instance); Ansi = Encoding.GetEncoding(1252); }

    readonly Stream net;
    readonly ushort spid;
    readonly MemoryStream ms = new();
    public readonly BinaryWriter W;
    public int PacketSize = 4096;
    byte packetId = 1;

    public TdsWriter(Stream net, ushort spid) { this.net = net; this.spid = spid; W = new BinaryWriter(ms); }

    /// <summary>Sends every full packet; with end=true also the rest, marked end-of-message.</summary>
    public void Flush(bool end)
    {
        int payload = PacketSize - 8, len = (int)ms.Length, off = 0;
        var data = ms.GetBuffer();
        while (len - off > payload) { Send(data, off, payload, 0); off += payload; }
        if (end) { Send(data, off, len - off, 1); off = len; }
        var rest = data.AsSpan(off, len - off).ToArray();
        ms.SetLength(0);
        ms.Write(rest);
    }

    void Send(byte[] data, int off, int count, byte status)
    {
        var pkt = new byte[count + 8];
        pkt[0] = 4; pkt[1] = status;
        pkt[2] = (byte)((count + 8) >> 8); pkt[3] = (byte)(count + 8);
        pkt[4] = (byte)(spid >> 8); pkt[5] = (byte)spid; pkt[6] = packetId++;
        Buffer.BlockCopy(data, off, pkt, 8, count);
        net.Write(pkt, 0, pkt.Length);
    }

    public void Raw(byte[] b) => W.Write(b);
    public void BVarChar(string s) { W.Write((byte)s.Length); W.Write(Encoding.Unicode.GetBytes(s)); }
    public void UsVarChar(string s) { W.Write((ushort)s.Length); W.Write(Encoding.Unicode.GetBytes(s)); }

    /// <summary>A token with a 2-byte length: the body is built by the callback.</summary>
    public void Token(byte token, Action<TdsWriter> body)
    {
        W.Write(token);
        long lenPos = ms.Position;
        W.Write((ushort)0);
        body(this);
        long end = ms.Position;
        ms.Position = lenPos; W.Write((ushort)(end - lenPos - 2)); ms.Position = end;
    }

    public void EnvChange(byte type, string newValue, string oldValue) =>
        Token(0xE3, t => { t.W.Write(type); t.BVarChar(newValue); t.BVarChar(oldValue); });

    public void EnvChange(byte type, byte[] newValue, byte[] oldValue) =>
        Token(0xE3, t => { t.W.Write(type); t.W.Write((byte)newValue.Length); t.W.Write(newValue); t.W.Write((byte)oldValue.Length); t.W.Write(oldValue); });

    public void Error(int number, byte severity, string message, string proc = "") =>
        Token(0xAA, t =>
        {
            // State and line number are always 1 and the server name is fixed, unlike SQL Server,
            // which sends the real values.
            t.W.Write(number); t.W.Write((byte)1); t.W.Write(severity);
            t.UsVarChar(message.Length > 4000 ? message[..4000] : message);
            t.BVarChar("SQLSTANDIN"); t.BVarChar(proc.Length > 128 ? proc[..128] : proc); t.W.Write(1);
        });

    public void DoneToken(byte token, ushort status, ushort curCmd, long count)
    {
        W.Write(token); W.Write(status); W.Write(curCmd); W.Write(count);
    }

    /// <summary>Writes a result set: COLMETADATA and ROW tokens (not the DONE).</summary>
    public void Result(TdsResult r)
    {
        W.Write((byte)0x81); W.Write((ushort)r.Cols.Length);
        foreach (var c in r.Cols)
        {
            W.Write(0u); W.Write((ushort)(c.Nullable ? 0x09 : 0x08)); W.Write(c.Tds);
            switch (c.Tds)
            {
                case 0x6A: W.Write((byte)c.Size); W.Write(c.Prec); W.Write(c.Scale); break;
                // Time and datetime2 columns always declare scale 7, unlike SQL Server, which
                // sends each column's own scale.
                case 0x29: case 0x2A: W.Write((byte)7); break;
                case 0x28: break;
                case 0xE7: case 0xA7: W.Write((ushort)(c.Plp ? 0xFFFF : c.Size)); W.Write(Collation); break;
                case 0xA5: W.Write((ushort)(c.Plp ? 0xFFFF : c.Size)); break;
                default: W.Write((byte)c.Size); break;
            }
            BVarChar(c.Name.Length > 128 ? c.Name[..128] : c.Name);
        }
        foreach (var row in r.Rows)
        {
            W.Write((byte)0xD1);
            for (int i = 0; i < r.Cols.Length; i++) Value(r.Cols[i], row[i]);
            if (ms.Length >= PacketSize) Flush(false);
        }
    }

    void Value(TdsCol c, object? v)
    {
        if (v == null)
        {
            if (c.Plp) W.Write(ulong.MaxValue);
            else if (c.Tds is 0xE7 or 0xA7 or 0xA5) W.Write((ushort)0xFFFF);
            else W.Write((byte)0);
            return;
        }
        switch (c.Tds)
        {
            case 0x26:
                W.Write((byte)c.Size);
                long n = (long)v;
                if (c.Size == 1) W.Write((byte)n); else if (c.Size == 2) W.Write((short)n);
                else if (c.Size == 4) W.Write((int)n); else W.Write(n);
                break;
            case 0x68: W.Write((byte)1); W.Write((bool)v ? (byte)1 : (byte)0); break;
            case 0x6D:
                W.Write((byte)c.Size);
                if (c.Size == 4) W.Write((float)(double)v); else W.Write((double)v);
                break;
            case 0x6E:
                long m = (long)decimal.Round((decimal)v * 10000m, MidpointRounding.AwayFromZero);
                W.Write((byte)8); W.Write((int)(m >> 32)); W.Write((uint)m);
                break;
            case 0x6A:
                var (neg, mant) = ((bool, BigInteger))v;
                W.Write((byte)c.Size); W.Write(neg ? (byte)0 : (byte)1);
                var mb = new byte[c.Size - 1];
                mant.TryWriteBytes(mb, out _, isUnsigned: true);
                W.Write(mb);
                break;
            case 0xE7: case 0xA7: case 0xA5:
                var b = (byte[])v;
                if (!c.Plp) { W.Write((ushort)b.Length); W.Write(b); break; }
                W.Write((ulong)b.Length);
                if (b.Length > 0) { W.Write(b.Length); W.Write(b); }
                W.Write(0);
                break;
            case 0x28: W.Write((byte)3); Int24(((DateTime)v - DateTime.MinValue).Days); break;
            case 0x29: W.Write((byte)5); Int40(((TimeSpan)v).Ticks); break;
            case 0x2A:
                var d2 = (DateTime)v;
                W.Write((byte)8); Int40(d2.TimeOfDay.Ticks); Int24((d2.Date - DateTime.MinValue).Days);
                break;
            case 0x6F:
                var dt = (DateTime)v;
                int days = (dt.Date - new DateTime(1900, 1, 1)).Days;
                long t300 = (long)Math.Round(dt.TimeOfDay.Ticks * 300.0 / TimeSpan.TicksPerSecond);
                if (t300 >= 300L * 86400) { days++; t300 = 0; }
                W.Write((byte)8); W.Write(days); W.Write((uint)t300);
                break;
            case 0x24: W.Write((byte)16); W.Write(((Guid)v).ToByteArray()); break;
        }
    }

    void Int24(int x) { W.Write((byte)x); W.Write((byte)(x >> 8)); W.Write((byte)(x >> 16)); }
    void Int40(long x) { for (int i = 0; i < 5; i++) W.Write((byte)(x >> (8 * i))); }
}

sealed class TdsCol
{
    public string Name = "";
    public bool Nullable;
    public byte Tds, Prec, Scale;
    public int Size;   // fixed length, or max length in bytes
    public bool Plp;   // (max) types
}

/// <summary>A QueryResult with its values converted to what the wire format needs (fails before anything is sent).</summary>
sealed class TdsResult
{
    public TdsCol[] Cols;
    public List<object?[]> Rows = new();
    static readonly CultureInfo Inv = CultureInfo.InvariantCulture;

    public TdsResult(QueryResult q)
    {
        int n = q.Columns.Count;
        Cols = new TdsCol[n];
        for (int i = 0; i < n; i++) Cols[i] = new TdsCol { Name = q.Columns[i].Name ?? "", Nullable = q.Columns[i].Nullable };
        foreach (var src in q.Rows)
        {
            var row = new object?[n];
            for (int i = 0; i < n; i++)
            {
                var v = i < src.Length ? src[i] : null;
                if (v == null || v is DBNull) continue;
                try { row[i] = Convert(q.Columns[i], v); }
                catch (Exception e) { throw new InvalidOperationException($"Conversion failed for column '{q.Columns[i].Name}' (value '{v}'): {e.Message}"); }
            }
            Rows.Add(row);
        }
        for (int i = 0; i < n; i++) Describe(q.Columns[i], Cols[i], i);
    }

    void Describe(ColumnInfo ci, TdsCol c, int i)
    {
        switch (ci.Type)
        {
            case SqlType.Int: c.Tds = 0x26; c.Size = 4; break;
            case SqlType.BigInt: c.Tds = 0x26; c.Size = 8; break;
            case SqlType.SmallInt: c.Tds = 0x26; c.Size = 2; break;
            case SqlType.TinyInt: c.Tds = 0x26; c.Size = 1; break;
            case SqlType.Bit: c.Tds = 0x68; c.Size = 1; break;
            case SqlType.Float: c.Tds = 0x6D; c.Size = 8; break;
            case SqlType.Real: c.Tds = 0x6D; c.Size = 4; break;
            case SqlType.Money: c.Tds = 0x6E; c.Size = 8; break;
            case SqlType.Date: c.Tds = 0x28; break;
            case SqlType.DateTime: c.Tds = 0x6F; c.Size = 8; break;
            case SqlType.DateTime2: c.Tds = 0x2A; c.Scale = 7; break;
            case SqlType.Time: c.Tds = 0x29; c.Scale = 7; break;
            case SqlType.UniqueIdentifier: c.Tds = 0x24; c.Size = 16; break;
            case SqlType.Decimal:
                c.Tds = 0x6A;
                c.Scale = Math.Min(ci.Scale, (byte)38);
                int prec = Math.Clamp((int)ci.Precision, Math.Max(1, (int)c.Scale), 38);
                // Precision grows to fit the longest value in the rows, unlike SQL Server, which
                // reports the declared precision.
                foreach (var r in Rows)
                    if (r[i] is ValueTuple<bool, BigInteger> d) prec = Math.Max(prec, Math.Min(38, d.Item2.ToString().Length));
                c.Prec = (byte)prec;
                c.Size = prec <= 9 ? 5 : prec <= 19 ? 9 : prec <= 28 ? 13 : 17;
                break;
            default: // strings and binaries, values already byte[]
                bool uni = ci.Type is SqlType.NVarChar or SqlType.NChar;
                // Nchar columns go out as nvarchar, unlike SQL Server, which describes them as
                // fixed-length nchar.
                c.Tds = uni ? (byte)0xE7 : ci.Type == SqlType.VarBinary ? (byte)0xA5 : (byte)0xA7;
                int limit = 8000, size = ci.Length < 0 ? int.MaxValue : Math.Max(1, ci.Length) * (uni ? 2 : 1);
                // Lengths also grow to fit the longest value, and a column over 8000 bytes becomes
                // a (max) type, unlike SQL Server, which reports the declared length.
                foreach (var r in Rows) if (r[i] is byte[] b && b.Length > size) size = b.Length;
                c.Plp = size > limit;
                c.Size = c.Plp ? 0 : Math.Max(size, uni ? 2 : 1);
                break;
        }
    }

    static object Convert(ColumnInfo ci, object v)
    {
        switch (ci.Type)
        {
            case SqlType.Int: case SqlType.BigInt: case SqlType.SmallInt: case SqlType.TinyInt:
                return v switch
                {
                    bool b => b ? 1L : 0L,
                    string s => long.TryParse(s, NumberStyles.Integer, Inv, out var l) ? l : (long)decimal.Parse(s, NumberStyles.Float, Inv),
                    _ => System.Convert.ToInt64(v, Inv),
                };
            case SqlType.Bit:
                return v switch
                {
                    bool b => b,
                    string s => s.Trim() is "1" or "-1" || s.Trim().Equals("true", StringComparison.OrdinalIgnoreCase),
                    _ => System.Convert.ToDecimal(v, Inv) != 0,
                };
            case SqlType.Float: case SqlType.Real:
                return v is string fs ? double.Parse(fs, NumberStyles.Float, Inv) : v is bool fb ? (fb ? 1.0 : 0.0) : System.Convert.ToDouble(v, Inv);
            case SqlType.Money: return ToDecimal(v);
            case SqlType.Decimal:
                int scale = Math.Min(ci.Scale, (byte)38);
                var d = decimal.Round(ToDecimal(v), Math.Min(scale, 28), MidpointRounding.AwayFromZero);
                var bits = decimal.GetBits(d);
                int e = (bits[3] >> 16) & 0xFF;
                var m = ((BigInteger)(uint)bits[2] << 64) | ((BigInteger)(uint)bits[1] << 32) | (uint)bits[0];
                m = e <= scale ? m * BigInteger.Pow(10, scale - e) : m / BigInteger.Pow(10, e - scale);
                return (bits[3] < 0 && !m.IsZero, m);
            case SqlType.Date: return ToDateTime(v).Date;
            case SqlType.DateTime: case SqlType.DateTime2: return ToDateTime(v);
            case SqlType.Time:
                return v switch
                {
                    TimeSpan t => t,
                    DateTime dt => dt.TimeOfDay,
                    string s => TimeSpan.TryParse(s, Inv, out var ts) ? ts : DateTime.Parse(s, Inv).TimeOfDay,
                    _ => TimeSpan.FromTicks(System.Convert.ToInt64(v, Inv)),
                };
            case SqlType.UniqueIdentifier:
                return v switch { Guid g => g, byte[] b => new Guid(b), _ => Guid.Parse(v.ToString()!) };
            case SqlType.VarBinary:
                return v switch { byte[] b => b, Guid g => g.ToByteArray(), string s => Encoding.UTF8.GetBytes(s), _ => throw new InvalidCastException("not binary") };
            case SqlType.NVarChar: case SqlType.NChar: return Encoding.Unicode.GetBytes(ToText(v));
            default: return TdsWriter.Ansi.GetBytes(ToText(v));
        }
    }

    static decimal ToDecimal(object v) => v switch
    {
        decimal d => d,
        string s => decimal.Parse(s, NumberStyles.Float, Inv),
        bool b => b ? 1m : 0m,
        _ => System.Convert.ToDecimal(v, Inv),
    };

    static DateTime ToDateTime(object v) => v switch
    {
        DateTime d => d,
        DateTimeOffset o => o.DateTime,
        string s => DateTime.Parse(s, Inv, DateTimeStyles.AllowWhiteSpaces),
        _ => System.Convert.ToDateTime(v, Inv),
    };

    static string ToText(object v) => v switch
    {
        string s => s,
        bool b => b ? "1" : "0",
        DateTime d => d.TimeOfDay == TimeSpan.Zero ? d.ToString("yyyy-MM-dd", Inv) : d.ToString("yyyy-MM-dd HH:mm:ss.FFFFFFF", Inv),
        Guid g => g.ToString().ToUpperInvariant(),
        byte[] b => "0x" + System.Convert.ToHexString(b),
        _ => System.Convert.ToString(v, Inv) ?? "",
    };
}
