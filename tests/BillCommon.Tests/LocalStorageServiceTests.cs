/*
 * Checks that the local-storage settings service can add a settings row and that Update rewrites
 * the stored settings rather than one row found by disk name. The service is built from the
 * connection string of the fixture shared through the xUnit collection.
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
    public class LocalStorageServiceTests
    {
        /// <summary>
        /// Connection string from the collection fixture; the service in the test is built from it.
        /// </summary>
        private readonly string cn;

        public LocalStorageServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void LocalStorageSettings()
        {
            ILocalStorageService service = new LocalStorageService(cn);
            string strReturn;
            LocalStorage storage = new LocalStorage
            {
                StorageHardDisk1 = "D31:",
                DateDelete1 = 90,
                HardDiskDelete1 = 1,
                StorageStatus1 = 1,
                DefaultPath1 = "D:\\录音"
            };
            // ADD returns 0 on success; the out message is not checked here.
            Assert.Equal(0, service.ADD(storage, out strReturn));
            DataTable table = service.Select("StorageHardDisk='D31:'");
            Assert.Single(table.Rows);
            Assert.Equal(90, Convert.ToInt32(table.Rows[0]["DateDelete"]));
            Assert.Equal("D:\\录音", table.Rows[0]["DefaultPath"]);

            storage.StorageHardDisk1 = "E31:";
            storage.DateDelete1 = 30;
            storage.DefaultPath1 = "E:\\录音";
            Assert.Equal(0, service.Update(storage, out strReturn));
            // After Update no row matches the old disk name, so the test expects Update to change
            // the StorageHardDisk column too, not use it to find the row.
            Assert.Empty(service.Select("StorageHardDisk='D31:'").Rows);
            // An empty filter selects all rows, and every row must carry the updated values, so
            // any other settings row in the database would make this loop fail.
            DataTable all = service.Select("");
            Assert.NotEmpty(all.Rows);
            foreach (DataRow row in all.Rows)
            {
                Assert.Equal("E31:", row["StorageHardDisk"]);
                Assert.Equal(30, Convert.ToInt32(row["DateDelete"]));
                Assert.Equal("E:\\录音", row["DefaultPath"]);
            }
        }
    }
}
