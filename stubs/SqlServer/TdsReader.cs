// Stand-in for Microsoft SQL Server: TDS request reader (LOGIN7 fields, RPC calls and their parameters).
using System.Numerics;
using System.Text;

namespace SqlServerStandIn;

sealed class TdsReader
{
    static readonly string[] ProcIds = { "", "sp_cursor", "sp_cursoropen", "sp_cursorprepare", "sp_cursorexecute", "sp_cursorprepexec",
        "sp_cursorunprepare", "sp_cursorfetch", "sp_cursoroption", "sp_cursorclose", "sp_executesql", "sp_prepare", "sp_execute",
        "sp_prepexec", "sp_prepexecrpc", "sp_unprepare" };

    readonly byte[] b;
    public int Pos;
    public TdsReader(byte[] payload) { b = payload; }
    public bool Eof => Pos >= b.Length;

    public byte U8() => b[Pos++];
    public ushort U16() { var v = BitConverter.ToUInt16(b, Pos); Pos += 2; return v; }
    public int I32() { var v = BitConverter.ToInt32(b, Pos); Pos += 4; return v; }
    public long I64() { var v = BitConverter.ToInt64(b, Pos); Pos += 8; return v; }
    public byte[] Bytes(int n) { if (n < 0 || Pos + n > b.Length) throw new InvalidDataException("truncated TDS message"); var r = b.AsSpan(Pos, n).ToArray(); Pos += n; return r; }
    public string Uni(int chars) => Encoding.Unicode.GetString(Bytes(chars * 2));
    public string BVarChar() => Uni(U8());

    /// <summary>Skips the ALL_HEADERS block of a SQL batch, RPC or transaction request.</summary>
    public void SkipAllHeaders()
    {
        if (b.Length < 4) return;
        int len = BitConverter.ToInt32(b, 0);
        if (len >= 4 && len <= b.Length) Pos = len;
    }

    /// <summary>The Unicode string at an offset/length pair of a LOGIN7 message.</summary>
    public string LoginString(int pairOffset)
    {
        int off = BitConverter.ToUInt16(b, pairOffset), len = BitConverter.ToUInt16(b, pairOffset + 2);
        return off + len * 2 <= b.Length ? Encoding.Unicode.GetString(b, off, len * 2) : "";
    }

    /// <summary>Reads the calls of an RPC request (normally one).</summary>
    public List<(string Name, List<Param> Params)> RpcCalls()
    {
        SkipAllHeaders();
        var calls = new List<(string, List<Param>)>();
        while (!Eof)
        {
            int nl = U16();
            string name = nl == 0xFFFF ? (U16() is var id && id < ProcIds.Length ? ProcIds[id] : "procid" + id) : Uni(nl);
            U16(); // option flags
            var ps = new List<Param>();
            while (!Eof && b[Pos] is not (0xFF or 0xFE or 0x80)) ps.Add(ReadParam(name, ps.Count));
            if (!Eof) Pos++;
            calls.Add((name, ps));
        }
        return calls;
    }

    Param ReadParam(string proc, int index)
    {
        var p = new Param { Name = BVarChar() };
        if (p.Name.Length == 0 && proc == "sp_executesql" && index < 2) p.Name = index == 0 ? "@stmt" : "@params";
        else if (p.Name.Length > 0 && p.Name[0] != '@') p.Name = "@" + p.Name;
        p.Output = (U8() & 1) != 0;
        byte t = U8();
        switch (t)
        {
            case 0x30: p.Type = SqlType.TinyInt; p.Value = U8(); break;
            case 0x34: p.Type = SqlType.SmallInt; p.Value = (short)U16(); break;
            case 0x38: p.Type = SqlType.Int; p.Value = I32(); break;
            case 0x7F: p.Type = SqlType.BigInt; p.Value = I64(); break;
            case 0x32: p.Type = SqlType.Bit; p.Value = U8() != 0; break;
            case 0x3B: case 0x3E: case 0x3C: case 0x7A: case 0x3D: case 0x3A:
                Fixed(p, t, t is 0x3E or 0x3C or 0x3D ? 8 : 4, t is 0x3E or 0x3C or 0x3D ? 8 : 4); break;
            case 0x26: case 0x68: case 0x6D: case 0x6E: case 0x6F: case 0x24:
                int maxLen = U8(); Fixed(p, t, maxLen, U8()); break;
            case 0x6A: case 0x6C: case 0x37: case 0x3F:
            {
                U8(); U8(); int scale = U8(), len = U8();
                p.Type = SqlType.Decimal;
                if (len == 0) break;
                bool pos = U8() == 1;
                var m = new BigInteger(Bytes(len - 1), isUnsigned: true);
                // Values with more than 28 digits or 96 bits lose their lowest digits here, unlike
                // SQL Server, which keeps up to 38 digits.
                for (; scale > 28 || m >= BigInteger.One << 96; scale--) m /= 10;
                var mb = new byte[12];
                m.TryWriteBytes(mb, out _, isUnsigned: true);
                var d = new decimal(BitConverter.ToInt32(mb, 0), BitConverter.ToInt32(mb, 4), BitConverter.ToInt32(mb, 8), false, (byte)Math.Max(scale, 0));
                p.Value = pos ? d : -d;
                break;
            }
            case 0x28: p.Type = SqlType.Date; if (U8() == 3) p.Value = DateTime.MinValue.AddDays(Int(3)); break;
            case 0x29: case 0x2A: case 0x2B:
            {
                int scale = U8(), len = U8();
                // A datetimeoffset arrives as DateTime2 with its offset folded in and then
                // dropped, unlike SQL Server, which keeps the offset.
                p.Type = t == 0x29 ? SqlType.Time : SqlType.DateTime2;
                if (len == 0) break;
                int tl = scale <= 2 ? 3 : scale <= 4 ? 4 : 5;
                long ticks = Int(tl);
                for (int i = scale; i < 7; i++) ticks *= 10;
                if (t == 0x29) { p.Value = new TimeSpan(ticks); break; }
                var dt = DateTime.MinValue.AddDays(Int(3)).AddTicks(ticks);
                if (t == 0x2B) dt = dt.AddMinutes((short)U16()); // offset: value was UTC, give local time
                p.Value = dt;
                break;
            }
            case 0xE7: case 0xEF: case 0xA7: case 0xAF: case 0xA5: case 0xAD:
            {
                int max = U16();
                bool uni = t is 0xE7 or 0xEF, bin = t is 0xA5 or 0xAD;
                // The collation is skipped, so varchar values are always decoded with code page
                // 1252, unlike SQL Server, which uses the collation that was sent.
                if (!bin) Bytes(5);
                p.Type = uni ? SqlType.NVarChar : bin ? SqlType.VarBinary : SqlType.VarChar;
                byte[]? data;
                if (max == 0xFFFF) data = Plp();
                else { int len = U16(); data = len == 0xFFFF ? null : Bytes(len); }
                p.Value = data == null ? null : bin ? data : uni ? Encoding.Unicode.GetString(data) : TdsWriter.Ansi.GetString(data);
                break;
            }
            case 0x63: case 0x23: case 0x22:
            {
                I32();
                if (t != 0x22) Bytes(5);
                p.Type = t == 0x63 ? SqlType.NVarChar : t == 0x23 ? SqlType.VarChar : SqlType.VarBinary;
                int len = I32();
                if (len < 0) break;
                var data = Bytes(len);
                p.Value = t == 0x22 ? data : t == 0x63 ? Encoding.Unicode.GetString(data) : TdsWriter.Ansi.GetString(data);
                break;
            }
            case 0xF1:
                if (U8() != 0) { BVarChar(); BVarChar(); Uni(U16()); }
                p.Type = SqlType.NVarChar;
                var x = Plp();
                p.Value = x == null ? null : Encoding.Unicode.GetString(x);
                break;
            // Table-valued and sql_variant parameters, among others, are refused here, unlike SQL
            // Server, which accepts them.
            default: throw new NotSupportedException($"RPC parameter {p.Name}: TDS type 0x{t:X2} is not supported by the stand-in");
        }
        return p;
    }

    void Fixed(Param p, byte t, int max, int len)
    {
        p.Type = t switch
        {
            0x26 => max == 1 ? SqlType.TinyInt : max == 2 ? SqlType.SmallInt : max == 4 ? SqlType.Int : SqlType.BigInt,
            0x68 => SqlType.Bit,
            0x6D or 0x3E => max == 4 ? SqlType.Real : SqlType.Float,
            0x3B => SqlType.Real,
            0x6E or 0x3C or 0x7A => SqlType.Money,
            0x6F or 0x3D or 0x3A => SqlType.DateTime,
            _ => SqlType.UniqueIdentifier,
        };
        if (len == 0) return;
        p.Value = t switch
        {
            0x26 => len == 1 ? U8() : len == 2 ? (short)U16() : len == 4 ? (object)I32() : I64(),
            0x68 => (object)(U8() != 0),
            0x3B or 0x3E or 0x6D => len == 4 ? (object)BitConverter.ToSingle(Bytes(4)) : BitConverter.ToDouble(Bytes(8)),
            0x3C or 0x7A or 0x6E => (object)((len == 4 ? I32() : ((long)I32() << 32) | (uint)I32()) / 10000m),
            0x3D or 0x3A or 0x6F => (object)(len == 4 ? new DateTime(1900, 1, 1).AddDays(U16()).AddMinutes(U16())
                                    : new DateTime(1900, 1, 1).AddDays(I32()).AddMilliseconds((long)((uint)I32() / 0.3 + 0.5))),
            _ => (object)new Guid(Bytes(16)),
        };
    }

    long Int(int n) { long v = 0; for (int i = 0; i < n; i++) v |= (long)U8() << (8 * i); return v; }

    byte[]? Plp()
    {
        ulong total = (ulong)I64();
        if (total == ulong.MaxValue) return null;
        var ms = new MemoryStream();
        for (int len = I32(); len != 0; len = I32()) ms.Write(Bytes(len));
        return ms.ToArray();
    }
}
