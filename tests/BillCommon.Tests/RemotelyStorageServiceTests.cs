/*
 * Tests the remote storage settings service, whose add method is named ADD and whose Update takes
 * the model, the out message and then the filter. The test inserts a configuration, reads it back
 * with a filtered Select and with an unfiltered Select searched in memory, rewrites it, and
 * deletes it. A second test shows that a date SQL Server cannot store makes ADD fail with a
 * message and leaves no row behind.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class RemotelyStorageServiceTests
    {
        private readonly string cn;

        public RemotelyStorageServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// The helper fixes every field except the user name and upload time, which the tests use
        /// to find the row and to check date round-trips.
        /// </summary>
        private static RemotelyStorage NewStorage(string userName, DateTime uploadTime)
        {
            return new RemotelyStorage
            {
                ConnectionType = "FTP",
                ServerAddress = "127.0.0.10",
                StoragePath = "/录音",
                Port = 21,
                UserName = userName,
                PassWord = "secret",
                SynMode = "定时",
                UploadCycle = 7,
                UploadTime = uploadTime
            };
        }

        [Fact]
        public void RemoteStorageSettings()
        {
            IRemotelyStorageService service = new RemotelyStorageService(cn);
            string strReturn;
            string where = "UserName='RS30'";
            Assert.Equal(0, service.ADD(NewStorage("RS30", new DateTime(2031, 12, 1, 2, 0, 0)), out strReturn));

            DataTable table = service.Select(where);
            Assert.Single(table.Rows);
            Assert.Equal("/录音", table.Rows[0]["StoragePath"]);
            Assert.Equal(21, Convert.ToInt32(table.Rows[0]["Port"]));
            Assert.Equal(new DateTime(2031, 12, 1, 2, 0, 0), Convert.ToDateTime(table.Rows[0]["UploadTime"]));
            // Select("") returns the whole table, and DataTable.Select then applies the same
            // filter in memory, so the new row must be among all rows.
            Assert.NotEmpty(service.Select("").Select(where));

            RemotelyStorage changed = NewStorage("RS30", new DateTime(2031, 12, 2, 3, 0, 0));
            changed.ConnectionType = "SFTP";
            changed.Port = 22;
            // The filter comes last here, after the out parameter, unlike Delete, where it comes
            // first.
            Assert.Equal(0, service.Update(changed, out strReturn, where));
            DataRow row = service.Select(where).Rows[0];
            Assert.Equal("SFTP", row["ConnectionType"]);
            Assert.Equal(22, Convert.ToInt32(row["Port"]));
            Assert.Equal(new DateTime(2031, 12, 2, 3, 0, 0), Convert.ToDateTime(row["UploadTime"]));

            Assert.Equal(0, service.Delete(where, out strReturn));
            Assert.Empty(service.Select(where).Rows);
        }

        [Fact]
        public void FailingStatementsReportTheMessage()
        {
            IRemotelyStorageService service = new RemotelyStorageService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
            // The year 1700 falls below the smallest value SqlDateTime can hold. The add therefore
            // fails, and the message mentions SqlDateTime.
            Assert.NotEqual(0, service.ADD(NewStorage("RS30-fail", new DateTime(1700, 1, 1)), out strReturn));
            Assert.Contains("SqlDateTime", strReturn);
            // The failed add leaves no row with that user name.
            Assert.Empty(service.Select("UserName='RS30-fail'").Rows);
        }
    }
}
