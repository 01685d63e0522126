/*
 * Runs the bill-type service against the fixture's database as one ordered sequence: clear, add a
 * row for bill type 7501, match it by its flags, read it, update it, read single values and
 * tables, then delete it. Each step depends on the one before. The keyless GetModel calls only
 * give a definite answer while this test's row is the only one present.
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
    public class BilltypeServiceTests
    {
        private readonly string cn;

        public BilltypeServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void BillTypes()
        {
            IBilltypeService service = new BilltypeService(cn);
            string strReturn;
            // Called with an empty condition before anything is added, so that the keyless
            // GetModel below is expected to find only the row added next.
            Assert.Equal(0, service.Delete("", out strReturn));
            Billtype model = new Billtype { LocalCalls = 1, InternalLong = 1, HMTLong = 0, InternationalLong = 1, IPLong = 0, LocalVoice = 1, LocalInternet = 0, Other = 1, BillType = 7501, LocalCallIn = 0 };
            Assert.Equal(0, service.Add(model, out strReturn));
            // The first eight arguments follow the model's flags in declaration order (LocalCalls
            // through Other), then BillType; LocalCallIn is not passed. Changing the first flag to
            // 0 on the next line must give no match.
            Assert.True(service.Exists(1, 1, 0, 1, 0, 1, 0, 1, 7501));
            Assert.False(service.Exists(0, 1, 0, 1, 0, 1, 0, 1, 7501));
            Billtype read = service.GetModel();
            Assert.Equal(7501, read.BillType);
            Assert.Equal(1, read.InternationalLong);
            Assert.Equal(0, read.LocalCallIn);

            model.HMTLong = 1;
            model.LocalCallIn = 1;
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal(1, service.GetModel().HMTLong);
            // GetObject returns an object, so it is converted; the value is expected to be 1
            // because the update above set LocalCallIn.
            Assert.Equal(1, Convert.ToInt32(service.GetObject("LocalCallIn", "BillType=7501")));
            Assert.Single(service.GetDataTable("BillType=7501").Rows);

            Assert.Equal(0, service.Delete("BillType=7501", out strReturn));
            // These arguments match the updated row (HMTLong is now 1), so false here shows the
            // row is gone, not merely mismatched.
            Assert.False(service.Exists(1, 1, 1, 1, 0, 1, 0, 1, 7501));
            Assert.Null(service.GetModel());
        }
    }
}
