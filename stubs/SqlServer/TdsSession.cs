// Stand-in for SQL Server: a small TDS server on loopback that runs statements on SQLite, for tests and the example. Not SQL Server.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Sockets;
using System.Text.RegularExpressions;
using Microsoft.Data.Sqlite;

namespace SqlServerStandIn
{
    /// <summary>One client connection: reads TDS requests and answers them from its own SQLite connection.</summary>
    internal sealed class TdsSession
    {
        private const byte SqlBatchPacket = 0x01;
        private const byte RpcPacket = 0x03;
        private const byte AttentionPacket = 0x06;
        private const byte TransactionPacket = 0x0E;
        private const byte Login7Packet = 0x10;
        private const byte PreloginPacket = 0x12;

        private const byte StatusEndOfMessage = 0x01;
        private const byte StatusResetConnection = 0x08;

        private const ushort SpExecuteSql = 10;

        private static readonly Regex SqliteMessage = new Regex(@"^SQLite Error \d+: '(.*)'\.?$", RegexOptions.Singleline);

        private readonly TdsServer server;
        private readonly TcpClient client;
        private NetworkStream stream;
        private SqliteConnection db;
        private SqliteTransaction transaction;
        private long transactionDescriptor;

        public TdsSession(TdsServer server, TcpClient client)
        {
            this.server = server;
            this.client = client;
        }

        public void Run()
        {
            try
            {
                stream = client.GetStream();
                db = server.OpenDatabase();
                while (ReadMessage(out byte type, out byte status, out byte[] payload))
                {
                    try
                    {
                        Handle(type, status, new TdsReader(payload));
                    }
                    catch (Exception ex) when (!(ex is IOException) && !(ex is ObjectDisposedException) && !(ex is SocketException))
                    {
                        SendError("The SQL Server stand-in failed: " + ex.Message, TdsWriter.DoneToken);
                    }
                }
            }
            catch (Exception)
            {
                // The client went away or the server is stopping.
            }
            finally
            {
                client.Close();
                if (transaction != null)
                {
                    try
                    {
                        transaction.Dispose();
                    }
                    catch (Exception)
                    {
                        // Closing anyway.
                    }
                }
                if (db != null)
                {
                    db.Dispose();
                }
            }
        }

        /// <summary>Closes the socket; <see cref="Run"/> then ends and closes the SQLite connection.</summary>
        public void Stop()
        {
            client.Close();
        }

        private void Handle(byte type, byte status, TdsReader reader)
        {
            // Unlike SQL Server, whose connection reset also clears session state such as
            // temporary tables and SET options, this reset only rolls back an open transaction.
            if ((status & StatusResetConnection) != 0)
            {
                ResetConnection();
            }
            switch (type)
            {
                case PreloginPacket:
                    Prelogin();
                    break;
                case Login7Packet:
                    Login(reader);
                    break;
                case SqlBatchPacket:
                    reader.AllHeaders();
                    RunBatch(reader.RestAsUnicode(), new List<KeyValuePair<string, object>>(), false);
                    break;
                case RpcPacket:
                    Rpc(reader);
                    break;
                case TransactionPacket:
                    TransactionRequest(reader);
                    break;
                case AttentionPacket:
                    var ack = new TdsWriter();
                    // The batch before the attention has already run to its end, so this only
                    // acknowledges the attention; SQL Server cancels the request that is still
                    // running.
                    ack.Done(TdsWriter.DoneToken, TdsWriter.DoneAttention, 0, 0);
                    ack.SendTo(stream);
                    break;
                default:
                    SendError("The SQL Server stand-in does not support TDS packet type " + type + ".", TdsWriter.DoneToken);
                    break;
            }
        }

        private bool ReadMessage(out byte type, out byte status, out byte[] payload)
        {
            type = 0;
            status = 0;
            payload = null;
            var body = new MemoryStream();
            var header = new byte[8];
            bool first = true;
            while (true)
            {
                if (!ReadExactly(header))
                {
                    return false;
                }
                if (first)
                {
                    type = header[0];
                    status = header[1];
                    first = false;
                }
                int length = (header[2] << 8) | header[3];
                var data = new byte[Math.Max(0, length - 8)];
                if (!ReadExactly(data))
                {
                    return false;
                }
                body.Write(data, 0, data.Length);
                if ((header[1] & StatusEndOfMessage) != 0)
                {
                    break;
                }
            }
            payload = body.ToArray();
            return true;
        }

        private bool ReadExactly(byte[] buffer)
        {
            int read = 0;
            while (read < buffer.Length)
            {
                int n = stream.Read(buffer, read, buffer.Length - read);
                if (n == 0)
                {
                    return false;
                }
                read += n;
            }
            return true;
        }

        private void ResetConnection()
        {
            if (transaction != null)
            {
                transaction.Rollback();
                transaction.Dispose();
                transaction = null;
            }
        }

        /// <summary>
        /// The reply always states version 12.0.2000 and no encryption, whatever the client asks
        /// for; SQL Server reports its own version and can offer TLS.
        /// </summary>
        private void Prelogin()
        {
            // Options: VERSION, ENCRYPTION (NOT_SUP), INSTOPT, THREADID, MARS, then the data.
            byte[][] options =
            {
                new byte[] { 12, 0, 0x07, 0xD0, 0, 0 },
                new byte[] { 0x02 },
                new byte[] { 0x00 },
                new byte[0],
                new byte[] { 0x00 },
            };
            var w = new TdsWriter();
            int offset = options.Length * 5 + 1;
            for (int i = 0; i < options.Length; i++)
            {
                w.Byte((byte)i);
                w.Byte((byte)(offset >> 8));
                w.Byte((byte)offset);
                w.Byte((byte)(options[i].Length >> 8));
                w.Byte((byte)options[i].Length);
                offset += options[i].Length;
            }
            w.Byte(0xFF);
            foreach (byte[] option in options)
            {
                w.Bytes(option);
            }
            w.SendTo(stream);
        }

        private void Login(TdsReader reader)
        {
            // Any login is accepted; only the packet size and database are read.
            reader.Position = 8;
            int packetSize = reader.Int();
            reader.Position = 68;
            int databaseOffset = reader.UShort();
            int databaseLength = reader.UShort();
            // With no database in the login, a fixed name is reported; SQL Server would use the
            // login's default database.
            string database = "BillCommon";
            if (databaseLength > 0)
            {
                reader.Position = databaseOffset;
                database = reader.Unicode(databaseLength);
            }
            // The size is echoed back in the ENVCHANGE, but TdsWriter always cuts replies into
            // 4096-byte packets; SQL Server sends packets of the negotiated size.
            if (packetSize < 512 || packetSize > 32767)
            {
                packetSize = 4096;
            }

            var w = new TdsWriter();
            w.EnvChange(1, database, "master");
            w.EnvChange(7, TdsWriter.Collation, new byte[0]);
            w.LoginAck();
            w.EnvChange(4, packetSize.ToString(), "4096");
            w.Done(TdsWriter.DoneToken, 0, 0, 0);
            w.SendTo(stream);
        }

        private void Rpc(TdsReader reader)
        {
            reader.AllHeaders();
            string sql = null;
            var parameters = new List<KeyValuePair<string, object>>();
            try
            {
                ushort nameLength = reader.UShort();
                bool isExecuteSql;
                if (nameLength == 0xFFFF)
                {
                    isExecuteSql = reader.UShort() == SpExecuteSql;
                }
                else
                {
                    string name = reader.Unicode(nameLength);
                    isExecuteSql = name.EndsWith("sp_executesql", StringComparison.OrdinalIgnoreCase);
                }
                if (!isExecuteSql)
                {
                    // SQL Server runs any stored procedure by name or id; here every procedure but
                    // sp_executesql is refused.
                    throw new NotSupportedException("The SQL Server stand-in only runs sp_executesql requests (CommandType.Text).");
                }
                reader.UShort(); // option flags

                int index = 0;
                while (!reader.AtEnd && reader.Peek() != 0x80 && reader.Peek() != 0xFF)
                {
                    string name = reader.BVarChar();
                    reader.Byte(); // status flags
                    object value = reader.TypedValue();
                    if (index == 0)
                    {
                        sql = value as string;
                    }
                    else if (index > 1)
                    {
                        parameters.Add(new KeyValuePair<string, object>(name, value));
                    }
                    index++;
                }
                if (sql == null)
                {
                    throw new InvalidDataException("sp_executesql came without a statement.");
                }
            }
            catch (Exception ex) when (ex is NotSupportedException || ex is InvalidDataException)
            {
                SendError(ex.Message, TdsWriter.DoneProcToken);
                return;
            }
            RunBatch(sql, parameters, true);
        }

        /// <summary>Runs each statement of a batch and sends its results; stops at the first error.</summary>
        private void RunBatch(string sql, List<KeyValuePair<string, object>> parameters, bool isRpc)
        {
            var w = new TdsWriter();
            List<string> statements = Translator.SplitStatements(sql);
            string error = null;
            for (int i = 0; i < statements.Count && error == null; i++)
            {
                bool more = isRpc || i < statements.Count - 1;
                byte doneToken = isRpc ? TdsWriter.DoneInProcToken : TdsWriter.DoneToken;
                try
                {
                    w.Append(Execute(Translator.Translate(statements[i]), parameters, more, doneToken));
                }
                catch (Exception ex) when (!(ex is IOException))
                {
                    error = ErrorMessage(ex);
                }
            }

            if (error != null)
            {
                w.Error(error);
            }
            if (isRpc)
            {
                w.ReturnStatus(error == null ? 0 : -6);
                w.Done(TdsWriter.DoneProcToken, error == null ? (ushort)0 : TdsWriter.DoneError, 0, 0);
            }
            else if (error != null || statements.Count == 0)
            {
                w.Done(TdsWriter.DoneToken, error == null ? (ushort)0 : TdsWriter.DoneError, 0, 0);
            }
            w.SendTo(stream);
        }

        /// <summary>Runs one translated statement; returns its tokens (rows and DONE).</summary>
        private TdsWriter Execute(string sql, List<KeyValuePair<string, object>> parameters, bool more, byte doneToken)
        {
            var w = new TdsWriter();
            using (SqliteCommand command = db.CreateCommand())
            {
                command.Transaction = transaction;
                command.CommandText = sql;
                foreach (KeyValuePair<string, object> p in parameters)
                {
                    // A parameter is bound only when its name occurs in the statement text; SQL
                    // Server binds every declared parameter and reports undeclared ones as errors.
                    if (sql.IndexOf(p.Key, StringComparison.OrdinalIgnoreCase) >= 0)
                    {
                        command.Parameters.AddWithValue(p.Key, p.Value);
                    }
                }

                using (SqliteDataReader reader = command.ExecuteReader())
                {
                    ushort moreBit = more ? TdsWriter.DoneMore : (ushort)0;
                    if (reader.FieldCount == 0)
                    {
                        ushort currentCommand = CommandCode(sql);
                        bool counts = currentCommand != 0;
                        long affected = counts ? Math.Max(0, reader.RecordsAffected) : 0;
                        w.Done(doneToken, (ushort)(moreBit | (counts ? TdsWriter.DoneCount : 0)), currentCommand, affected);
                        return w;
                    }

                    int fieldCount = reader.FieldCount;
                    var declared = new string[fieldCount];
                    var names = new string[fieldCount];
                    for (int i = 0; i < fieldCount; i++)
                    {
                        declared[i] = reader.GetDataTypeName(i);
                        names[i] = reader.GetName(i);
                    }
                    var rows = new List<object[]>();
                    while (reader.Read())
                    {
                        var values = new object[fieldCount];
                        reader.GetValues(values);
                        rows.Add(values);
                    }

                    var columns = new ResultColumn[fieldCount];
                    for (int i = 0; i < fieldCount; i++)
                    {
                        columns[i] = ResultColumn.Describe(names[i], declared[i], rows, i);
                    }
                    w.ColumnMetadata(columns);
                    foreach (object[] row in rows)
                    {
                        w.Row(columns, row);
                    }
                    // A SELECT, and any other statement that returns columns, is reported with the
                    // same CurCmd and row count.
                    w.Done(doneToken, (ushort)(moreBit | TdsWriter.DoneCount), 0xC1, rows.Count);
                    return w;
                }
            }
        }

        /// <summary>The DONE CurCmd of a statement that counts rows (insert/update/delete), else 0.</summary>
        private static ushort CommandCode(string sql)
        {
            string s = sql.TrimStart();
            if (s.StartsWith("insert", StringComparison.OrdinalIgnoreCase) || s.StartsWith("replace", StringComparison.OrdinalIgnoreCase))
            {
                return 0xC3;
            }
            if (s.StartsWith("delete", StringComparison.OrdinalIgnoreCase))
            {
                return 0xC4;
            }
            if (s.StartsWith("update", StringComparison.OrdinalIgnoreCase))
            {
                return 0xC5;
            }
            return 0;
        }

        private void TransactionRequest(TdsReader reader)
        {
            reader.AllHeaders();
            var w = new TdsWriter();
            try
            {
                ushort request = reader.UShort();
                switch (request)
                {
                    case 5: // TM_BEGIN_XACT
                        reader.Byte(); // isolation level: SQLite transactions are serializable
                        reader.BVarChar();
                        Begin(w);
                        break;
                    case 7: // TM_COMMIT_XACT
                    case 8: // TM_ROLLBACK_XACT
                    {
                        string name = reader.BVarChar();
                        bool beginAgain = !reader.AtEnd && (reader.Byte() & 0x01) != 0;
                        if (transaction == null)
                        {
                            throw new InvalidOperationException("There is no open transaction.");
                        }
                        if (request == 8 && name.Length > 0)
                        {
                            // A named rollback goes back to that savepoint and leaves the
                            // transaction open, matching ROLLBACK TRANSACTION with a savepoint
                            // name.
                            transaction.Rollback(name);
                            break;
                        }
                        byte[] old = BitConverter.GetBytes(transactionDescriptor);
                        if (request == 7)
                        {
                            transaction.Commit();
                        }
                        else
                        {
                            transaction.Rollback();
                        }
                        transaction.Dispose();
                        transaction = null;
                        w.EnvChange(request == 7 ? (byte)9 : (byte)10, new byte[0], old);
                        if (beginAgain)
                        {
                            Begin(w);
                        }
                        break;
                    }
                    case 9: // TM_SAVE_XACT
                        if (transaction == null)
                        {
                            throw new InvalidOperationException("There is no open transaction.");
                        }
                        transaction.Save(reader.BVarChar());
                        break;
                    default:
                        throw new NotSupportedException("The SQL Server stand-in does not support transaction manager request " + request + ".");
                }
                w.Done(TdsWriter.DoneToken, 0, 0, 0);
                w.SendTo(stream);
            }
            catch (Exception ex) when (!(ex is IOException))
            {
                SendError(ErrorMessage(ex), TdsWriter.DoneToken);
            }
        }

        private void Begin(TdsWriter w)
        {
            if (transaction != null)
            {
                throw new InvalidOperationException("A transaction is already open on this connection.");
            }
            transaction = db.BeginTransaction();
            transactionDescriptor = server.NextTransactionDescriptor();
            w.EnvChange(8, BitConverter.GetBytes(transactionDescriptor), new byte[0]);
        }

        private void SendError(string message, byte doneToken)
        {
            var w = new TdsWriter();
            w.Error(message);
            w.Done(doneToken, TdsWriter.DoneError, 0, 0);
            w.SendTo(stream);
        }

        private static string ErrorMessage(Exception ex)
        {
            if (ex is SqliteException)
            {
                Match m = SqliteMessage.Match(ex.Message);
                if (m.Success)
                {
                    return m.Groups[1].Value;
                }
            }
            return ex.Message;
        }
    }
}
