/*
 * Runs BackupnoteService over one backup log row, keyed by a random file name. GetModel returns
 * the stored numeric BackupType and BackupResult, while GetDataTable returns them as text labels.
 * The test checks both views before and after an update, and then deletes the row by its key.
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
    public class BackupnoteServiceTests
    {
        private readonly string cn;

        public BackupnoteServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void BackupNotes()
        {
            IBackupnoteService service = new BackupnoteService(cn);
            string file = "bak" + Guid.NewGuid().ToString("N").Substring(0, 8) + ".bak";
            string where = "FileName='" + file + "'";
            string strReturn;
            Backupnote model = new Backupnote { BackupDate = new DateTime(2024, 5, 6, 2, 30, 15), BackupPath = @"D:\备份", FileName = file, BackupType = 0, BackupContent = "话单", BackupResult = 1, BackupUser = "admin" };

            Assert.Equal(0, service.Add(model, out strReturn));
            // The file name is unique, so max(BackupNoteID) under it is the key of the row just
            // added.
            int id = Convert.ToInt32(service.GetObject("max(BackupNoteID)", where));
            Assert.True(service.Exists(id));
            model = service.GetModel(id);
            // The time is read back down to the second.
            Assert.Equal(new DateTime(2024, 5, 6, 2, 30, 15), model.BackupDate);
            Assert.Equal(@"D:\备份", model.BackupPath);
            Assert.Equal("话单", service.GetObject("BackupContent", where, "BackupNoteID desc"));
            DataRow row = service.GetDataTable(where).Rows[0];
            // In GetDataTable, BackupType 0 shows as "自动" and BackupResult 1 as "成功"; after the
            // update, type 1 shows as "手动" and result 0 as "失败".
            Assert.Equal("自动", row["BackupType"]);
            Assert.Equal("成功", row["BackupResult"]);

            model.BackupType = 1;
            model.BackupResult = 0;
            model.BackupUser = "操作员";
            Assert.Equal(0, service.Update(model, out strReturn));
            model = service.GetModel(id);
            Assert.Equal(1, model.BackupType);
            Assert.Equal("操作员", model.BackupUser);
            row = service.GetDataTable(where).Rows[0];
            Assert.Equal("手动", row["BackupType"]);
            Assert.Equal("失败", row["BackupResult"]);

            // Once deleted, Exists is false and GetModel returns null.
            Assert.Equal(0, service.Delete("BackupNoteID=" + id, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }
    }
}
