/*
 * Provides one shared database server and its connection string to every test class in the StandIn
 * collection. xUnit builds the fixture once for the collection, injects it into each constructor,
 * and disposes it after the last test, which stops the server.
 */
using System;
using System.IO;
using SqlServerStandIn;
using Xunit;

namespace BillCommon.Tests
{
    /// <summary>
    /// Starts the SQL Server stand-in on a free loopback port with db/schema.sql, once for all tests.
    /// </summary>
    public class StandInFixture : IDisposable
    {
        private readonly TdsServer _Server;
        private readonly string _CnString;
        public string CnString
        {
            get { return _CnString; }
        }

        public StandInFixture()
        {
            // Port 0 asks for a free port. The actual port is read from Port when the connection
            // string is built.
            _Server = new TdsServer(0);
            _Server.RunScript(File.ReadAllText(Path.Combine(AppContext.BaseDirectory, "schema.sql")));
            _Server.Start();
            _CnString = string.Format("Data Source=127.0.0.1,{0};Initial Catalog=BillCommon;User ID=sa;Password=sa;Encrypt=false", _Server.Port);
        }

        public void Dispose()
        {
            _Server.Dispose();
        }
    }

    [CollectionDefinition("StandIn")]
    public class StandInCollection : ICollectionFixture<StandInFixture>
    {
    }
}
