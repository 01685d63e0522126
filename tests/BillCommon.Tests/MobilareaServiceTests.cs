/*
 * Exercises the mobile-area service through insert, lookup, neighbour navigation, counting,
 * paging, update and delete, then checks that a bad filter is reported rather than thrown. Rows
 * are tagged with a random AreaName so filters match only this run's rows. The random head code
 * keeps lookups by code unambiguous. Later steps depend on the id read back through GetModel, so
 * the order of calls matters.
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
    public class MobilareaServiceTests
    {
        private readonly string cn;

        public MobilareaServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void MobileAreas()
        {
            string tag = "MA" + Guid.NewGuid().ToString("N").Substring(0, 8);
            // Seven-digit head code from 1000000 to 8999999; head+1 is at most 9000000, still
            // seven digits, so the four-digit prefix check below holds for both rows.
            int head = 1000000 + new Random().Next(8000000);
            IMobilareaService service = new MobilareaService(cn);
            string msg;
            Assert.Equal(0, service.Add(new Mobilarea { HeadCode = head.ToString(), Area = "广东", AreaName = tag }, out msg));
            Assert.Equal(0, service.Add(new Mobilarea { HeadCode = (head + 1).ToString(), Area = "广东", AreaName = tag }, out msg));

            // Exists is checked through both its int and its string overload.
            Assert.True(service.Exists(head));
            Assert.True(service.Exists(head.ToString()));
            Mobilarea model = service.GetModel(head.ToString());
            Assert.Equal(tag, model.AreaName);
            int id = model.MobilAreaID.Value;
            Assert.Equal(head.ToString(), service.GetModel(id).HeadCode);
            Assert.Equal("广东", service.GetObject("Area", "MobilAreaID=" + id, ""));
            Assert.Equal(2, service.GetDataTable("AreaName='" + tag + "'").Rows.Count);
            // The list from GetHeadCodeFourNum is expected to hold the code's first four digits,
            // e.g. head 1234567 gives 1234.
            Assert.Contains(head.ToString().Substring(0, 4), service.GetHeadCodeFourNum());
            // Moving Down from the first tagged row is expected to yield the key of the second
            // row, the one inserted with head+1.
            string next = service.GetPrevOrNextPrimaryKey("d_mobilarea", "MobilAreaID", id.ToString(), "AreaName='" + tag + "'", "", Enums.UpDownType.Down);
            Assert.Equal((head + 1).ToString(), service.GetModel(int.Parse(next)).HeadCode);
            Assert.Equal(2, service.SelectCount("AreaName='" + tag + "'"));
            // Page 2 with a page size of 1 over the two tagged rows holds exactly one row.
            Assert.Single(service.PageSelect(2, 1, "AreaName='" + tag + "'").Rows);

            model.Area = "湖南";
            Assert.Equal(0, service.Update(model, out msg));
            Assert.Equal("湖南", service.GetModel(id).Area);

            Assert.Equal(0, service.Delete("AreaName='" + tag + "'", out msg));
            Assert.False(service.Exists(head));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void FailureReported()
        {
            IMobilareaService service = new MobilareaService(cn);
            string msg;
            // Delete reports a failing filter with a nonzero return and the database message in
            // msg instead of throwing.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out msg));
            Assert.Contains("NoSuchColumn", msg);
        }
    }
}
