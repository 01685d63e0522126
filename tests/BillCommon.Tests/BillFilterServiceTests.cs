/*
 * Runs BillFilterService over two filter rows that carry a random tag in ReservedFile. Keys are
 * handled as strings. The test checks reads, stepping to the neighbouring key, counting and
 * paging, all limited by the tag, and then an update and a delete by tag.
 */
using System;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class BillFilterServiceTests
    {
        private readonly string cn;

        public BillFilterServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void BillFilters()
        {
            string tag = "BF" + Guid.NewGuid().ToString("N").Substring(0, 8);
            IBillFilterService service = new BillFilterService(cn);
            string msg;
            Assert.Equal(0, service.Add(new BillFilter { CallDirection = "去电", ExtensionNum = "8001", CallNumber = "10086", TrunkNum = "T1", ReservedFile = tag }, out msg));
            Assert.Equal(0, service.Add(new BillFilter { CallDirection = "来电", ExtensionNum = "8002", CallNumber = "10010", TrunkNum = "T2", ReservedFile = tag }, out msg));
            string id = service.GetObject("BillFilterID", "ReservedFile='" + tag + "'", "BillFilterID").ToString();

            // Exists with no arguments is true when the table has any row, not only these.
            Assert.True(service.Exists());
            Assert.Equal("10086", service.GetObject("CallNumber", "BillFilterID=" + id));
            Assert.Equal(2, service.GetDataTable("ReservedFile='" + tag + "'").Rows.Count);
            // Steps Down from id within the tagged rows; the key returned belongs to the other
            // row, whose ExtensionNum is 8002.
            string next = service.GetPrevOrNextPrimaryKey("d_billfilter", "BillFilterID", id, "ReservedFile='" + tag + "'", "", Enums.UpDownType.Down);
            Assert.Equal("8002", service.GetObject("ExtensionNum", "BillFilterID=" + next));
            // SelectCount counts the rows matching the filter, here the two tagged rows.
            Assert.Equal(2, service.SelectCount("ReservedFile='" + tag + "'"));
            // With both page arguments set to 1, the single row returned is the one keyed by id.
            Assert.Equal(id, service.PageSelect(1, 1, "ReservedFile='" + tag + "'").Rows[0]["BillFilterID"].ToString());

            // Update finds the row by the BillFilterID given and rewrites every field.
            Assert.Equal(0, service.Update(new BillFilter { BillFilterID = id, CallDirection = "去电", ExtensionNum = "8009", CallNumber = "95555", TrunkNum = "T1", ReservedFile = tag }, out msg));
            Assert.Equal("95555", service.GetObject("CallNumber", "BillFilterID=" + id));

            Assert.Equal(0, service.Delete("ReservedFile='" + tag + "'", out msg));
            // After the delete by tag, the count is 0.
            Assert.Equal(0, service.SelectCount("ReservedFile='" + tag + "'"));
        }

        [Fact]
        public void FailureReported()
        {
            IBillFilterService service = new BillFilterService(cn);
            string msg;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out msg));
            Assert.Contains("NoSuchColumn", msg);
        }
    }
}
