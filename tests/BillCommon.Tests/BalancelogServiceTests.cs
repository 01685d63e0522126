/*
 * Runs BalancelogService over one balance log row, tagged in EmployeeNumber so it can be found
 * again. The row is added, read by key, filtered by tag and date, updated and deleted. A second
 * test checks that a failing delete returns nonzero with the database message.
 */
using System;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class BalancelogServiceTests
    {
        private readonly string cn;

        public BalancelogServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void BalanceLogs()
        {
            string tag = "BL" + Guid.NewGuid().ToString("N").Substring(0, 8);
            IBalancelogService service = new BalancelogService(cn);
            string msg;
            Assert.Equal(0, service.Add(new Balancelog { LogDate = new DateTime(2024, 3, 15, 9, 45, 30), EmployeeID = 12, DepartmentID = 3, CallRecordID = 456, EmployeeNumber = tag, DepartmentName = "财务部", BeforeBalance = 100m, Charge = 1.5m, AfterBalance = 98.5m }, out msg));
            // The tag is unique, so this returns the key of the single new row.
            int id = Convert.ToInt32(service.GetObject("BalanceLogID", "EmployeeNumber='" + tag + "'"));

            Assert.True(service.Exists(id));
            Balancelog model = service.GetModel(id);
            Assert.Equal(new DateTime(2024, 3, 15, 9, 45, 30), model.LogDate);
            Assert.Equal("财务部", model.DepartmentName);
            // The test gives AfterBalance directly: 100 minus a charge of 1.5 is 98.5.
            Assert.Equal(98.5m, model.AfterBalance);
            Assert.Equal(456, model.CallRecordID);
            // Both the tag and the start-of-day bound on LogDate must match.
            Assert.Single(service.GetDataTable("EmployeeNumber='" + tag + "' and LogDate >= '2024-03-15 00:00:00'").Rows);

            // Charge and AfterBalance are both set by the test: 100 - 2.5 = 97.5.
            model.Charge = 2.5m;
            model.AfterBalance = 97.5m;
            Assert.Equal(0, service.Update(model, out msg));
            Assert.Equal(97.5m, service.GetModel(id).AfterBalance);

            Assert.Equal(0, service.Delete("BalanceLogID=" + id, out msg));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void FailureReported()
        {
            IBalancelogService service = new BalancelogService(cn);
            string msg;
            // The unknown column makes Delete fail, and the out string names it.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out msg));
            Assert.Contains("NoSuchColumn", msg);
        }
    }
}
