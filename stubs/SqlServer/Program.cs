// Stand-in for SQL Server, which cannot be had here. A small TDS 7.4 server on 127.0.0.1 that
// answers what Mono's System.Data.SqlClient sends (pre-login without encryption, login, SQL
// batches, RPC calls such as sp_executesql, transaction manager requests) and keeps the data in
// SQLite. Only the T-SQL forms the suite sends are rewritten (see TSql.cs).
//
// Start: dotnet run --project stubs/SqlServer -- --port 2301 --schema PATH/MedicalCabinet.sql --data /tmp/mc.db --sa-password sa
// Settings may also come from the environment: SQLSTANDIN_PORT, SQLSTANDIN_SCHEMA, SQLSTANDIN_DATA, SQLSTANDIN_SA_PASSWORD.
// Logins and the administrative statements: see Administration.cs.
// The database file is created from the schema script when it is missing (see Main for its placeholders). SIGTERM/SIGINT stop it.
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;

namespace SqlServerStandIn
{
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = int.Parse(Setting(args, "--port", "SQLSTANDIN_PORT", "2301"));
            string schema = Setting(args, "--schema", "SQLSTANDIN_SCHEMA",
                Path.Combine(AppContext.BaseDirectory, "..", "..", "..", "..", "..", "Brividor", "MedicalCabinetDatabase", "Schema", "MedicalCabinet.sql"));
            string data = Setting(args, "--data", "SQLSTANDIN_DATA", Path.Combine(Path.GetTempPath(), "MedicalCabinet.db"));
            // sa's password when the server's master file is made (as SQL Server's setup takes it); later ALTER LOGIN sa changes it.
            string saPassword = Setting(args, "--sa-password", "SQLSTANDIN_SA_PASSWORD", "sa");

            Database db = new Database(data);
            bool fresh = !File.Exists(data);
            db.CreatePropertyStore();
            db.CreateServerStore(saPassword, Path.GetFullPath(data));
            if (fresh)
            {
                try
                {
                    // The schema is also the database manager's creation script (035's DatabaseCreation): the
                    // stand-in's own database is made without its batches that name the manager's °placeholders°
                    // (the new data file, the first logins), then with the first doctor's views that the
                    // manager adds after the script (FirstDoctorViews.sql beside the schema).
                    string script = string.Join("\nGO\n", TSql.SplitGo(File.ReadAllText(schema)).Where(batch => !batch.Contains('°')));
                    db.CreateFromScript(script + "\nGO\n" + File.ReadAllText(Path.Combine(Path.GetDirectoryName(schema), "FirstDoctorViews.sql")));
                }
                catch (Exception)
                {
                    // A half-made database would be taken as made on the next start.
                    foreach (string f in new[] { data, data + "-wal", data + "-shm" })
                        File.Delete(f);
                    throw;
                }
            }
            db.LoadColumnTypes();

            CancellationTokenSource stop = new CancellationTokenSource();
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            using PosixSignalRegistration term = PosixSignalRegistration.Create(PosixSignal.SIGTERM, c => { c.Cancel = true; stop.Cancel(); });
            using PosixSignalRegistration intr = PosixSignalRegistration.Create(PosixSignal.SIGINT, c => { c.Cancel = true; stop.Cancel(); });
            Browser.Start(port, stop.Token);
            Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + port + ", data in " + data);

            Task.Run(async () =>
            {
                while (!stop.IsCancellationRequested)
                {
                    TcpClient client;
                    try { client = await listener.AcceptTcpClientAsync(stop.Token); }
                    catch (OperationCanceledException) { break; }
                    Thread t = new Thread(() => new TdsSession(client, db).Run()) { IsBackground = true };
                    t.Start();
                }
            });
            stop.Token.WaitHandle.WaitOne();
            listener.Stop();
            Console.WriteLine("SQL Server stand-in stopped");
            return 0;
        }

        private static string Setting(string[] args, string name, string env, string fallback)
        {
            int i = Array.IndexOf(args, name);
            if (i >= 0 && i + 1 < args.Length)
                return args[i + 1];
            return Environment.GetEnvironmentVariable(env) ?? fallback;
        }
    }

    /// <summary>SQL Server Browser on UDP 1434: names the TCP port for any instance asked for.</summary>
    internal static class Browser
    {
        public static void Start(int port, CancellationToken stop)
        {
            UdpClient udp;
            try { udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1434)); }
            catch (SocketException e) { Console.WriteLine("Browser service not started: " + e.Message); return; }
            stop.Register(() => udp.Dispose());
            Task.Run(async () =>
            {
                while (!stop.IsCancellationRequested)
                {
                    UdpReceiveResult r;
                    try { r = await udp.ReceiveAsync(stop); }
                    catch (Exception) { break; }
                    if (r.Buffer.Length == 0 || (r.Buffer[0] != 2 && r.Buffer[0] != 3 && r.Buffer[0] != 4))
                        continue;
                    string instance = r.Buffer[0] == 4 ? Encoding.ASCII.GetString(r.Buffer, 1, r.Buffer.Length - 1).TrimEnd('\0') : "MSSQLSERVER";
                    byte[] text = Encoding.ASCII.GetBytes("ServerName;" + Environment.MachineName + ";InstanceName;" + instance
                        + ";IsClustered;No;Version;10.50.1600.1;tcp;" + port + ";;");
                    byte[] reply = new byte[3 + text.Length];
                    reply[0] = 5;
                    reply[1] = (byte)text.Length;
                    reply[2] = (byte)(text.Length >> 8);
                    text.CopyTo(reply, 3);
                    await udp.SendAsync(reply, reply.Length, r.RemoteEndPoint);
                }
            });
        }
    }
}
