// Stand-in for Microsoft SQL Server. Arguments: port, data folder, scripts folder.
using System.Net;
using System.Net.Sockets;

namespace SqlServerStandIn;

public static class Program
{
    public static int Main(string[] args)
    {
        if (args.Length < 3 || !int.TryParse(args[0], out var port))
        {
            Console.Error.WriteLine("usage: SqlServerStandIn <port> <data folder> <scripts folder>");
            return 2;
        }
        System.Text.Encoding.RegisterProvider(System.Text.CodePagesEncodingProvider.Instance);
        ISqlEngine engine;
        try { engine = new SqlEngine(args[1], args[2]); }
        catch (Exception e) { Console.Error.WriteLine($"SQL stand-in: the engine could not start: {e}"); return 1; }
        // Only loopback clients are accepted, unlike SQL Server; with port 0 the system picks the
        // port printed next.
        var listener = new TcpListener(IPAddress.Loopback, port);
        listener.Start();
        Console.Out.WriteLine($"LISTENING {((IPEndPoint)listener.LocalEndpoint).Port}");
        Console.Out.Flush();
        int spid = 51;
        while (true)
        {
            var client = listener.AcceptTcpClient();
            var conn = new TdsConnection(client, engine, (ushort)Interlocked.Increment(ref spid));
            new Thread(conn.Run) { IsBackground = true, Name = "tds-" + spid }.Start();
        }
    }
}
