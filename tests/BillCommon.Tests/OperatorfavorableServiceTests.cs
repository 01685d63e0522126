/*
 * Tests the operator discount service through add, read, update and delete, and checks that unset
 * fields are stored as null. Each test picks a random OperatorID in its own range, so GetObject
 * and filters by OperatorID find only that test's row. The discount row's own id is read back
 * through that OperatorID.
 */
using System;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class OperatorfavorableServiceTests
    {
        private readonly string cn;

        public OperatorfavorableServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void OperatorFavorables()
        {
            // Range 700000 to 799999, apart from the second test's 800000 to 899999, so the two
            // tests never pick the same operator.
            int operatorID = 700000 + new Random().Next(100000);
            IOperatorfavorableService service = new OperatorfavorableService(cn);
            string msg;
            Assert.Equal(0, service.Add(new Operatorfavorable { OperatorID = operatorID, FavorableType = 1, StartDate = new DateTime(2024, 1, 1, 0, 0, 0), EndDate = new DateTime(2024, 12, 31, 23, 59, 59), CallOutStartRate = 0.2m, CallOutAfterRate = 0.1m, CallInStartRate = 0.05m, CallInAfterRate = 0.04m, IsCallIn = 1 }, out msg));
            int id = Convert.ToInt32(service.GetObject("OperatorFavorableID", "OperatorID=" + operatorID));
            Assert.True(service.Exists(id));
            Operatorfavorable model = service.GetModel(id);
            // EndDate keeps its seconds, such as 23:59:59, through storage.
            Assert.Equal(new DateTime(2024, 12, 31, 23, 59, 59), model.EndDate);
            Assert.Equal(0.05m, model.CallInStartRate);
            Assert.Equal(1, model.IsCallIn);
            Assert.Single(service.GetDataTable("OperatorID=" + operatorID).Rows);

            model.IsCallIn = 0;
            model.CallOutAfterRate = 0.08m;
            Assert.Equal(0, service.Update(model, out msg));
            // IsCallIn is read back raw through GetObject and converted, confirming the stored
            // value changed to 0.
            Assert.Equal(0, Convert.ToInt32(service.GetObject("IsCallIn", "OperatorFavorableID=" + id, "OperatorFavorableID")));
            Assert.Equal(0.08m, service.GetModel(id).CallOutAfterRate);

            Assert.Equal(0, service.Delete("OperatorFavorableID=" + id, out msg));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void EmptyValuesStoredAsNullAndFailureReported()
        {
            int operatorID = 800000 + new Random().Next(100000);
            IOperatorfavorableService service = new OperatorfavorableService(cn);
            string msg;
            // Only OperatorID is set; StartDate and IsCallIn are expected as database nulls, which
            // the count query checks.
            Assert.Equal(0, service.Add(new Operatorfavorable { OperatorID = operatorID }, out msg));
            Assert.Equal(1, Convert.ToInt32(service.GetObject("count(*)", "OperatorID=" + operatorID + " and StartDate is null and IsCallIn is null")));

            // A filter on a missing column gives a nonzero return and a message that names the
            // column.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out msg));
            Assert.Contains("NoSuchColumn", msg);
        }
    }
}
