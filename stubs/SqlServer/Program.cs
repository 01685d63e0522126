// Stand-in for SQL Server: a small TDS server on loopback that runs statements on SQLite, for tests and the example. Not SQL Server.
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Threading;

namespace SqlServerStandIn
{
    /// <summary>
    /// dotnet run --project stubs/SqlServer -- --port 14330 --schema db/schema.sql
    /// Serves until stopped by Ctrl+C or SIGTERM, then deletes its database.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            int port = 14330;
            string schema = null;
            for (int i = 0; i < args.Length; i++)
            {
                if (args[i] == "--port" && i + 1 < args.Length)
                {
                    port = int.Parse(args[++i]);
                }
                else if (args[i] == "--schema" && i + 1 < args.Length)
                {
                    schema = args[++i];
                }
                else
                {
                    Console.Error.WriteLine("usage: SqlServerStandIn [--port N] [--schema file.sql]");
                    return 2;
                }
            }

            // Ctrl+C or SIGTERM: stop waiting, so that the server is disposed (deleting the database).
            var stop = new ManualResetEventSlim();
            Action<PosixSignalContext> onSignal = context =>
            {
                context.Cancel = true;
                stop.Set();
            };
            using (PosixSignalRegistration.Create(PosixSignal.SIGINT, onSignal))
            using (PosixSignalRegistration.Create(PosixSignal.SIGTERM, onSignal))
            using (var server = new TdsServer(port))
            {
                if (schema != null)
                {
                    server.RunScript(File.ReadAllText(schema));
                }
                server.Start();
                Console.WriteLine("SQL Server stand-in listening on 127.0.0.1:" + server.Port);
                stop.Wait();
            }
            return 0;
        }
    }
}
