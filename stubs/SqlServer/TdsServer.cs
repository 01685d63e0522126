// Stand-in for SQL Server: a small TDS server on loopback that runs statements on SQLite, for tests and the example. Not SQL Server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>
    /// A small TDS server on 127.0.0.1 that System.Data.SqlClient can connect to. Each statement
    /// runs on one SQLite database file (deleted on Dispose); each client gets its own SQLite connection.
    /// </summary>
    public sealed class TdsServer : IDisposable
    {
        /// <summary>Code page 936, used for varchar and text parameters (Chinese_PRC collation).</summary>
        internal static readonly Encoding AnsiEncoding;

        private readonly int requestedPort;
        private readonly string databasePath;
        private readonly string connectionString;
        private readonly List<TdsSession> sessions = new List<TdsSession>();
        private readonly List<Thread> threads = new List<Thread>();
        private TcpListener listener;
        private Thread acceptThread;
        private long lastTransactionDescriptor;
        private bool disposed;

        static TdsServer()
        {
            Encoding.RegisterProvider(CodePagesEncodingProvider.Instance);
            AnsiEncoding = Encoding.GetEncoding(936);
        }

        /// <summary>Creates the database; <paramref name="port"/> 0 means any free port.</summary>
        public TdsServer(int port)
        {
            requestedPort = port;
            databasePath = Path.Combine(Path.GetTempPath(), "sqlserver-standin-" + Guid.NewGuid().ToString("N") + ".db");
            connectionString = new SqliteConnectionStringBuilder
            {
                DataSource = databasePath,
                Mode = SqliteOpenMode.ReadWriteCreate,
                Pooling = false,
                DefaultTimeout = 30,
            }.ToString();
            using (SqliteConnection db = OpenDatabase())
            using (SqliteCommand command = db.CreateCommand())
            {
                command.CommandText = "PRAGMA journal_mode=WAL;";
                command.ExecuteNonQuery();
            }
        }

        /// <summary>The port clients connect to (the real one once started).</summary>
        public int Port
        {
            get
            {
                TcpListener l = listener;
                return l != null ? ((IPEndPoint)l.LocalEndpoint).Port : requestedPort;
            }
        }

        /// <summary>
        /// Runs the text of a T-SQL script on the database: statements separated by ';' and/or lines
        /// holding only GO, translated for SQLite. Throws on the first statement that fails.
        /// </summary>
        public void RunScript(string sql)
        {
            using (SqliteConnection db = OpenDatabase())
            {
                foreach (string statement in Translator.SplitStatements(sql))
                {
                    string translated = Translator.Translate(statement);
                    using (SqliteCommand command = db.CreateCommand())
                    {
                        command.CommandText = translated;
                        try
                        {
                            command.ExecuteNonQuery();
                        }
                        catch (SqliteException ex)
                        {
                            throw new InvalidOperationException("Script statement failed: " + ex.Message + Environment.NewLine + translated, ex);
                        }
                    }
                }
            }
        }

        /// <summary>Begins listening on 127.0.0.1 and serving each client on its own thread.</summary>
        public void Start()
        {
            if (listener != null)
            {
                return;
            }
            listener = new TcpListener(IPAddress.Loopback, requestedPort);
            listener.Start();
            acceptThread = new Thread(AcceptLoop) { IsBackground = true, Name = "SQL Server stand-in accept" };
            acceptThread.Start();
        }

        /// <summary>Stops listening, closes the clients and deletes the database file.</summary>
        public void Dispose()
        {
            List<TdsSession> open;
            List<Thread> running;
            lock (sessions)
            {
                if (disposed)
                {
                    return;
                }
                disposed = true;
                open = new List<TdsSession>(sessions);
                running = new List<Thread>(threads);
            }
            if (listener != null)
            {
                listener.Stop();
                acceptThread.Join(5000);
            }
            foreach (TdsSession session in open)
            {
                session.Stop();
            }
            foreach (Thread thread in running)
            {
                thread.Join(5000);
            }
            SqliteConnection.ClearAllPools();
            foreach (string suffix in new[] { "", "-wal", "-shm", "-journal" })
            {
                try
                {
                    File.Delete(databasePath + suffix);
                }
                catch (IOException)
                {
                    // Left for the system's temp cleanup.
                }
            }
        }

        internal SqliteConnection OpenDatabase()
        {
            var db = new SqliteConnection(connectionString);
            db.Open();
            using (SqliteCommand command = db.CreateCommand())
            {
                command.CommandText = "PRAGMA busy_timeout=30000;";
                command.ExecuteNonQuery();
            }
            return db;
        }

        internal long NextTransactionDescriptor()
        {
            return Interlocked.Increment(ref lastTransactionDescriptor);
        }

        private void AcceptLoop()
        {
            while (true)
            {
                TcpClient client;
                try
                {
                    client = listener.AcceptTcpClient();
                }
                catch (SocketException)
                {
                    return;
                }
                catch (ObjectDisposedException)
                {
                    return;
                }
                client.NoDelay = true;
                var session = new TdsSession(this, client);
                var thread = new Thread(() => Serve(session)) { IsBackground = true, Name = "SQL Server stand-in client" };
                lock (sessions)
                {
                    if (disposed)
                    {
                        client.Close();
                        return;
                    }
                    sessions.Add(session);
                    threads.Add(thread);
                }
                thread.Start();
            }
        }

        private void Serve(TdsSession session)
        {
            try
            {
                session.Run();
            }
            finally
            {
                lock (sessions)
                {
                    sessions.Remove(session);
                    threads.Remove(Thread.CurrentThread);
                }
            }
        }
    }
}
