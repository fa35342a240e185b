// Stand-in for Microsoft SQL Server: one client connection (PRELOGIN, LOGIN7, SQL batch, RPC, attention, transactions).
using System.Net.Sockets;
using System.Text;

namespace SqlServerStandIn;

sealed class TdsConnection
{
    readonly TcpClient client;
    readonly ISqlEngine engine;
    readonly ushort spid;
    TdsWriter tw = null!;
    ISqlSession? session;
    string loginDb = "", currentDb = "";
    long txCounter;
    byte[] txDescriptor = new byte[8];

    public TdsConnection(TcpClient client, ISqlEngine engine, ushort spid) { this.client = client; this.engine = engine; this.spid = spid; }

    public void Run()
    {
        try
        {
            using (client)
            {
                client.NoDelay = true;
                var net = client.GetStream();
                tw = new TdsWriter(net, spid);
                while (ReadMessage(net, out var type, out var status, out var payload) && Handle(type, status, payload)) { }
            }
        }
        catch (Exception e) when (e is IOException or SocketException or ObjectDisposedException) { }
        catch (Exception e) { Console.Error.WriteLine($"SQL stand-in, connection {spid}: {e}"); }
        finally { try { session?.Dispose(); } catch { } }
    }

    static bool ReadMessage(Stream net, out byte type, out byte status, out byte[] payload)
    {
        var ms = new MemoryStream();
        var head = new byte[8];
        type = status = 0;
        for (bool first = true; ; first = false)
        {
            if (!ReadAll(net, head, 8)) { payload = Array.Empty<byte>(); return false; }
            if (first) { type = head[0]; status = head[1]; }
            int len = (head[2] << 8 | head[3]) - 8;
            if (len < 0) throw new IOException("bad TDS packet");
            var body = new byte[len];
            if (!ReadAll(net, body, len)) { payload = Array.Empty<byte>(); return false; }
            ms.Write(body);
            if ((head[1] & 1) != 0) break;
        }
        payload = ms.ToArray();
        return true;
    }

    static bool ReadAll(Stream s, byte[] buf, int n)
    {
        for (int got = 0, r; got < n; got += r)
            if ((r = s.Read(buf, got, n - got)) == 0) return false;
        return true;
    }

    bool Handle(byte type, byte status, byte[] payload)
    {
        // On a reset flag, the session is reopened only when its database differs from the login
        // database, and any other session state stays as it was. SQL Server, by contrast, resets
        // the whole session on every reset.
        if ((status & 0x18) != 0 && session != null && !string.Equals(session.Database, loginDb, StringComparison.OrdinalIgnoreCase))
        {   // connection reset (pooling): back to the login database
            Safe(() => { session.Dispose(); session = engine.OpenSession(loginDb); currentDb = session.Database; });
        }
        switch (type)
        {
            case 0x12: PreLogin(); return true;
            case 0x10: return Login(payload);
            // Attention only sends an acknowledgement: requests run one at a time, so nothing is
            // cancelled, unlike SQL Server, which stops the request that is running.
            case 0x06: tw.DoneToken(TdsWriter.Done, TdsWriter.DoneAttn, 0, 0); tw.Flush(true); return true;
        }
        if (session == null) { SendResults(new() { new ErrorResult("The stand-in expects LOGIN7 first.", 18456) }, null); return false; }
        var r = new TdsReader(payload);
        switch (type)
        {
            case 0x01:
                r.SkipAllHeaders();
                string sql = Encoding.Unicode.GetString(payload, r.Pos, payload.Length - r.Pos);
                SendResults(Safe(() => session.ExecuteBatch(sql)), null);
                break;
            case 0x03:
                List<(string Name, List<Param> Params)> calls;
                try { calls = r.RpcCalls(); }
                catch (Exception e) { SendResults(new() { new ErrorResult(e.Message) }, "rpc"); break; }
                for (int i = 0; i < calls.Count; i++)
                {
                    var c = calls[i];
                    SendResults(Safe(() => session.ExecuteRpc(c.Name, c.Params)), c.Name, i < calls.Count - 1);
                }
                break;
            case 0x0E: Transaction(r); break;
            default: SendResults(new() { new ErrorResult($"TDS packet type {type} is not supported by the stand-in.") }, null); break;
        }
        return true;
    }

    static List<BatchResult> Safe(Func<List<BatchResult>> run)
    {
        try { return run() ?? new(); }
        catch (Exception e) { return new() { new ErrorResult(e.Message) }; }
    }

    static void Safe(Action run) { try { run(); } catch { } }

    void PreLogin()
    {
        // options: VERSION, ENCRYPTION (2 = not supported), INSTOPT, MARS; then the data
        tw.Raw(new byte[] { 0, 0, 21, 0, 6, 1, 0, 27, 0, 1, 2, 0, 28, 0, 1, 4, 0, 29, 0, 1, 0xFF,
            15, 0, 0x07, 0xD0, 0, 0, 2, 0, 0 });
        tw.Flush(true);
    }

    bool Login(byte[] payload)
    {
        var r = new TdsReader(payload);
        // The login name and password are never read or checked, unlike SQL Server, which refuses
        // a failed login.
        int packetSize = BitConverter.ToInt32(payload, 8);
        string db = r.LoginString(68);
        if (db.Length == 0) db = "master";
        try { session = engine.OpenSession(db); }
        catch (Exception e)
        {
            tw.Error(4060, 11, $"Cannot open database \"{db}\" requested by the login. The login failed. ({e.Message})");
            tw.DoneToken(TdsWriter.Done, TdsWriter.DoneError, 0, 0);
            tw.Flush(true);
            return false;
        }
        loginDb = currentDb = session.Database;
        packetSize = packetSize is >= 512 and <= 32767 ? packetSize : 4096;
        tw.EnvChange(1, currentDb, "master");
        // The collation sent is always the same one, whatever database was opened, unlike SQL
        // Server, which reports the collation of that database.
        tw.EnvChange(7, TdsWriter.Collation, Array.Empty<byte>());
        tw.EnvChange(4, packetSize.ToString(), "4096");
        tw.Token(0xAD, t =>
        {
            t.W.Write((byte)1); t.Raw(new byte[] { 0x74, 0, 0, 4 });
            t.BVarChar("Microsoft SQL Server"); t.Raw(new byte[] { 15, 0, 0x07, 0xD0 });
        });
        tw.DoneToken(TdsWriter.Done, 0, 0, 0);
        tw.Flush(true);
        tw.PacketSize = packetSize;
        return true;
    }

    /// <summary>Sends the results of a batch (proc == null) or of one RPC call.</summary>
    void SendResults(List<BatchResult> results, string? proc, bool moreCalls = false)
    {
        if (session != null && !string.Equals(session.Database, currentDb, StringComparison.Ordinal))
        {
            tw.EnvChange(1, session.Database, currentDb);
            currentDb = session.Database;
        }
        byte done = proc == null ? TdsWriter.Done : TdsWriter.DoneInProc;
        var items = results.Where(x => x is not QueryResult q || q.Columns.Count > 0).ToList();
        bool failed = false;
        for (int i = 0; i < items.Count; i++)
        {
            ushort more = proc != null || i < items.Count - 1 ? TdsWriter.DoneMore : (ushort)0;
            object item = items[i];
            if (item is QueryResult q)
                try { item = new TdsResult(q); } catch (Exception e) { item = new ErrorResult(e.Message); }
            if (item is TdsResult res)
            {
                tw.Result(res);
                tw.DoneToken(done, (ushort)(TdsWriter.DoneCount | more), 0xC1, res.Rows.Count);
                continue;
            }
            if (item is RowCountResult rc) { tw.DoneToken(done, (ushort)(TdsWriter.DoneCount | more), 0xC5, rc.Count); continue; }
            var err = item as ErrorResult ?? new ErrorResult("unknown result");
            tw.Error(err.Number, err.Severity, err.Message ?? "", proc ?? "");
            tw.DoneToken(done, (ushort)(TdsWriter.DoneError | more), 0, 0);
            failed = true;
        }
        if (proc == null && items.Count == 0) tw.DoneToken(TdsWriter.Done, 0, 0, 0);
        if (proc != null)
        {
            tw.W.Write((byte)0x79); tw.W.Write(0);
            tw.DoneToken(TdsWriter.DoneProc, (ushort)((failed ? TdsWriter.DoneError : 0) | (moreCalls ? TdsWriter.DoneMore : 0)), 0xE0, 0);
        }
        if (!moreCalls) tw.Flush(true);
    }

    /// <summary>Transaction manager request: begin/commit/rollback as T-SQL on the engine, answered with ENVCHANGE.</summary>
    void Transaction(TdsReader r)
    {
        r.SkipAllHeaders();
        int kind = r.U16();
        // Only begin, commit and rollback are handled, and the isolation level and transaction
        // name in a begin request are ignored, unlike SQL Server, which also handles savepoints
        // and distributed transactions.
        string sql = kind switch { 5 => "BEGIN TRANSACTION", 7 => "COMMIT TRANSACTION", 8 => "ROLLBACK TRANSACTION", _ => "" };
        var results = sql.Length == 0 ? new() { new ErrorResult($"Transaction request {kind} is not supported by the stand-in.") } : Safe(() => session!.ExecuteBatch(sql));
        bool beginAgain = false;
        if (kind is 7 or 8) { r.BVarChar(); beginAgain = !r.Eof && (r.U8() & 1) != 0; }
        if (beginAgain && !results.OfType<ErrorResult>().Any()) results.AddRange(Safe(() => session!.ExecuteBatch("BEGIN TRANSACTION")));
        var error = results.OfType<ErrorResult>().FirstOrDefault();
        if (error != null) { SendResults(new() { error }, null); return; }
        if (kind is 7 or 8) tw.EnvChange((byte)(kind == 7 ? 9 : 10), Array.Empty<byte>(), txDescriptor);
        if (kind == 5 || beginAgain)
        {
            txDescriptor = BitConverter.GetBytes(((long)spid << 32) | ++txCounter);
            tw.EnvChange(8, txDescriptor, Array.Empty<byte>());
        }
        tw.DoneToken(TdsWriter.Done, 0, 0, 0);
        tw.Flush(true);
    }
}
