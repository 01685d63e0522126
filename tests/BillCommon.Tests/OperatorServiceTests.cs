/*
 * Exercises the operator rate service, whose Add returns the new OperatorID that drives the later
 * lookups, updates and deletion. The second test covers an empty AreaCode stored as null and an
 * update of a default operator that leaves the name unchanged. It also covers failure reporting
 * through the out message.
 */
using System;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class OperatorServiceTests
    {
        private readonly string cn;

        public OperatorServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void Operators()
        {
            string tag = "OP" + Guid.NewGuid().ToString("N").Substring(0, 8);
            IOperatorService service = new OperatorService(cn);
            string msg;
            // Here Add returns the new key rather than a status code, so a positive value means
            // success.
            int id = service.Add(new Operator { OperatorName = tag, AreaCode = "0755", IsDefault = 0, IsFixPhoneCallIn = 1, IsMobileCallIn = 0, CallOutStartDuration = 180, CallOutStartRate = 0.22m, CallOutAfterDuration = 60, CallOutAfterRate = 0.11m, CallInStartDuration = 60, CallInStartRate = 0.1m, CallInAfterDuration = 60, CallInAfterRate = 0.1m, MobileCallOutStartDuration = 60, MobileCallOutStartRate = 0.15m, MobileCallOutAfterDuration = 60, MobileCallOutAfterRate = 0.15m, MobileCallInStartDuration = 60, MobileCallInStartRate = 0m, MobileCallInAfterDuration = 60, MobileCallInAfterRate = 0m }, out msg);
            Assert.True(id > 0);
            Assert.True(service.Exists(id));
            Operator model = service.GetModel(id);
            Assert.Equal(tag, model.OperatorName);
            // Decimal rates such as 0.22 must come back with the same value after the round trip.
            Assert.Equal(0.22m, model.CallOutStartRate);
            Assert.Equal(180, model.CallOutStartDuration);
            Assert.Equal(0.15m, model.MobileCallOutAfterRate);
            // GetObject is used both in its two-argument form and in the form with an ordering
            // column.
            Assert.Equal("0755", service.GetObject("AreaCode", "OperatorID=" + id));
            Assert.Equal(tag, service.GetObject("OperatorName", "OperatorName='" + tag + "'", "OperatorID"));
            Assert.Single(service.GetDataTable("OperatorName='" + tag + "'").Rows);

            model.CallOutStartRate = 0.3m;
            model.AreaCode = "020";
            Assert.Equal(0, service.Update(model, out msg));
            model = service.GetModel(id);
            Assert.Equal(0.3m, model.CallOutStartRate);
            Assert.Equal("020", model.AreaCode);

            Assert.Equal(0, service.Delete("OperatorID=" + id, out msg));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void DefaultOperatorNotUpdatedAndFailureReported()
        {
            string tag = "OD" + Guid.NewGuid().ToString("N").Substring(0, 8);
            IOperatorService service = new OperatorService(cn);
            string msg;
            // Empty AreaCode with IsDefault=1: the read-back AreaCode is null, and a count
            // filtered on AreaCode is null finds the row.
            int id = service.Add(new Operator { OperatorName = tag, AreaCode = "", IsDefault = 1 }, out msg);
            Assert.Null(service.GetModel(id).AreaCode);
            Assert.Equal(1, Convert.ToInt32(service.GetObject("count(*)", "OperatorID=" + id + " and AreaCode is null")));

            // Update of a default operator returns 0 yet the name stays unchanged, so a zero
            // return does not prove a row was written.
            Assert.Equal(0, service.Update(new Operator { OperatorID = id, OperatorName = tag + "x", IsDefault = 1 }, out msg));
            Assert.Equal(tag, service.GetModel(id).OperatorName);

            // A filter on a missing column gives a nonzero return and a message that names the
            // column.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out msg));
            Assert.Contains("NoSuchColumn", msg);
        }
    }
}
