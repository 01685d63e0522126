/*
 * Runs BackupsetService as a table of backup schedule settings that is read and written without a
 * key: Exists and GetModel take no arguments. The test empties the whole table first so that the
 * one row it adds is the only one. It then reads that row, updates it and deletes it with a where
 * clause.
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
    public class BackupsetServiceTests
    {
        private readonly string cn;

        public BackupsetServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void BackupSettings()
        {
            IBackupsetService service = new BackupsetService(cn);
            string strReturn;

            // An empty where clause deletes every row, so Exists starts false whatever earlier
            // runs left behind.
            Assert.Equal(0, service.Delete("", out strReturn));
            Assert.False(service.Exists());
            Backupset model = new Backupset { BackupPath = @"D:\备份", ExecuteInterval = 7, ExecuteTime = new DateTime(2024, 5, 6, 2, 30, 0), DeleteInterval = 30, IsStart = 1, UpdateDateTime = new DateTime(2024, 5, 1, 8, 0, 0) };
            Assert.Equal(0, service.Add(model, out strReturn));
            Assert.True(service.Exists());
            model = service.GetModel();
            Assert.Equal(@"D:\备份", model.BackupPath);
            Assert.Equal(7, model.ExecuteInterval);
            Assert.Equal(new DateTime(2024, 5, 6, 2, 30, 0), model.ExecuteTime);
            // With an empty filter, GetObject reads from the single row just added.
            Assert.Equal(30, Convert.ToInt32(service.GetObject("DeleteInterval", "")));
            Assert.Equal(1, Convert.ToInt32(service.GetObject("IsStart", "ExecuteInterval=7", "ExecuteTime")));
            // The date filter is a string literal compared in SQL; the row's ExecuteTime of
            // 2024-05-06 02:30 passes it.
            Assert.Single(service.GetDataTable("ExecuteTime>='2024-05-06 00:00:00'").Rows);

            model.IsStart = 0;
            model.ExecuteTime = new DateTime(2024, 6, 1, 3, 0, 0);
            Assert.Equal(0, service.Update(model, out strReturn));
            model = service.GetModel();
            Assert.Equal(0, model.IsStart);
            Assert.Equal(new DateTime(2024, 6, 1, 3, 0, 0), model.ExecuteTime);
            // UpdateDateTime still reads back the value given at Add, while the changed IsStart
            // and ExecuteTime are stored.
            Assert.Equal(new DateTime(2024, 5, 1, 8, 0, 0), model.UpdateDateTime);

            // IsStart was set to 0 by the update, so this clause matches the only row and leaves
            // the table empty.
            Assert.Equal(0, service.Delete("IsStart=0", out strReturn));
            Assert.False(service.Exists());
            Assert.Null(service.GetModel());
        }
    }
}
