/*
 * Checks the wake cache service: a row is added, read back, replaced by Update from a fresh model
 * carrying its WakeID, and deleted by a where clause. A where clause naming a missing column makes
 * Delete return nonzero with the column named in strReturn.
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
    public class WakeCacheRecordServiceTests
    {
        private readonly string cn;

        public WakeCacheRecordServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void WakeCacheRecords()
        {
            // The random tag goes in ExtensionNum, and every where clause below filters on it.
            string tag = "WC" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string where = "ExtensionNum='" + tag + "'";
            string strReturn;
            IWakeCacheRecordService service = new WakeCacheRecordService(cn);
            Assert.Equal(0, service.Add(new WakeCacheRecord { ExtensionNum = tag, WakeNum = 3, WakeDate = new DateTime(2024, 7, 8, 6, 30, 0), WakeState = 0, ReservedFile = "缓存" }, out strReturn));
            DataTable table = service.GetDataTable(where);
            Assert.Single(table.Rows);
            Assert.Equal(3, Convert.ToInt32(table.Rows[0]["WakeNum"]));
            Assert.Equal("缓存", table.Rows[0]["ReservedFile"].ToString());

            // A new model is built with only the WakeID taken from the read, so Update overwrites
            // every field listed here.
            WakeCacheRecord model = new WakeCacheRecord { WakeID = Convert.ToInt32(table.Rows[0]["WakeID"]), ExtensionNum = tag, WakeNum = 2, WakeDate = new DateTime(2024, 7, 8, 6, 35, 0), WakeState = 1, ReservedFile = "已叫" };
            Assert.Equal(0, service.Update(model, out strReturn));
            // The extra WakeState=1 condition matches only if the update changed the state from 0
            // to 1.
            table = service.GetDataTable(where + " and WakeState=1");
            Assert.Single(table.Rows);
            Assert.Equal(2, Convert.ToInt32(table.Rows[0]["WakeNum"]));
            Assert.Equal(new DateTime(2024, 7, 8, 6, 35, 0), Convert.ToDateTime(table.Rows[0]["WakeDate"]));

            Assert.Equal(0, service.Delete(where, out strReturn));
            // An empty result confirms that the tagged delete removed the row.
            Assert.Empty(service.GetDataTable(where).Rows);
        }

        [Fact]
        public void FailingStatementGivesMessage()
        {
            IWakeCacheRecordService service = new WakeCacheRecordService(cn);
            string strReturn;
            // The failing statement surfaces as a nonzero return, not as an exception.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
