/*
 * Takes the number-filter service through add, read, navigation, paging, update and delete, and
 * checks null handling for an almost empty model. A random TrunkNum tag limits every filter to
 * this run's rows. The first row's id comes from GetObject ordered by NumberFilterID, and
 * navigation and update work relative to it.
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
    public class NumberfilterServiceTests
    {
        private readonly string cn;

        public NumberfilterServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void NumberFilters()
        {
            string tag = "NF" + Guid.NewGuid().ToString("N").Substring(0, 8);
            INumberfilterService service = new NumberfilterService(cn);
            string msg;
            // First row; its id is read back below, so it must hold the lower key of the two.
            Assert.Equal(0, service.Add(new Numberfilter { HeadNum = "17951", NumLength = 16, DelLength = 5, CallDirection = "去电", ChangeNum = "0", TrunkNum = tag, UsingPbxID = 3 }, out msg));
            // Second row, with an empty ChangeNum; the Down navigation below is expected to land
            // on it.
            Assert.Equal(0, service.Add(new Numberfilter { HeadNum = "12593", NumLength = 16, DelLength = 5, CallDirection = "去电", ChangeNum = "", TrunkNum = tag, UsingPbxID = 3 }, out msg));
            // The third argument orders the query by NumberFilterID, so the value taken is
            // expected to be the lower id, that of the 17951 row.
            int id = Convert.ToInt32(service.GetObject("NumberFilterID", "TrunkNum='" + tag + "'", "NumberFilterID"));

            Assert.True(service.Exists(id));
            Numberfilter model = service.GetModel(id);
            Assert.Equal("17951", model.HeadNum);
            Assert.Equal(5, model.DelLength);
            Assert.Equal("去电", model.CallDirection);
            Assert.Equal(2, service.GetDataTable("TrunkNum='" + tag + "'").Rows.Count);
            string next = service.GetPrevOrNextPrimaryKey("d_numberfilter", "NumberFilterID", id.ToString(), "TrunkNum='" + tag + "'", "", Enums.UpDownType.Down);
            Assert.Equal("12593", service.GetModel(int.Parse(next)).HeadNum);
            Assert.Equal(2, service.SelectCount("TrunkNum='" + tag + "'"));
            // Page 1 with size 5 covers both tagged rows.
            Assert.Equal(2, service.PageSelect(1, 5, "TrunkNum='" + tag + "'").Rows.Count);

            model.NumLength = 12;
            model.CallDirection = "来电";
            Assert.Equal(0, service.Update(model, out msg));
            model = service.GetModel(id);
            Assert.Equal(12, model.NumLength);
            Assert.Equal("来电", model.CallDirection);

            // Delete removes both rows by tag; afterwards Exists is false and GetModel returns
            // null for the id.
            Assert.Equal(0, service.Delete("TrunkNum='" + tag + "'", out msg));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void NullValuesAndFailureReported()
        {
            string tag = "NN" + Guid.NewGuid().ToString("N").Substring(0, 8);
            INumberfilterService service = new NumberfilterService(cn);
            string msg;
            // Only TrunkNum is set; the read-back model is expected to have null NumLength and
            // HeadNum, not default values.
            Assert.Equal(0, service.Add(new Numberfilter { TrunkNum = tag }, out msg));
            Numberfilter model = service.GetModel(Convert.ToInt32(service.GetObject("NumberFilterID", "TrunkNum='" + tag + "'", "")));
            Assert.Null(model.NumLength);
            Assert.Null(model.HeadNum);

            // A filter on a missing column gives a nonzero return and a message that names the
            // column.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out msg));
            Assert.Contains("NoSuchColumn", msg);
        }
    }
}
