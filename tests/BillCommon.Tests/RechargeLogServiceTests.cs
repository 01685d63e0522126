/*
 * Checks the recharge log service through add, read, a ReservedFile-only update and delete, plus a
 * failing delete. A per-run random tag in EmployeeNumber keeps the filters from matching rows
 * written by other runs. Results follow the same pattern as the other services: 0 on success, and
 * nonzero with the database message in the out string on failure.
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
    public class RechargeLogServiceTests
    {
        private readonly string cn;

        public RechargeLogServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void RechargeLogs()
        {
            // "RL" plus the first 8 hex digits of a new GUID gives a 10-character tag that differs
            // on each run.
            string tag = "RL" + Guid.NewGuid().ToString("N").Substring(0, 8);
            IRechargeLogService service = new RechargeLogService(cn);
            string msg;
            // The amounts are consistent: a recharge of 50 minus a call charge of 12.5 leaves the
            // balance of 37.5 that is read back below.
            Assert.Equal(0, service.Add(new RechargeLog { EmployeeID = 7, DepartmentID = 2, ExtensionNum = "8001", EmployeeNumber = tag, EmployeeName = "张三", RechargeDate = new DateTime(2024, 4, 2, 14, 0, 0), RechargeCharge = 50m, CallCharge = 12.5m, BalanceCharge = 37.5m, RechargeUser = "admin", ReservedFile = "a" }, out msg));
            DataTable table = service.GetDataTable("EmployeeNumber='" + tag + "'");
            Assert.Single(table.Rows);
            Assert.Equal("张三", table.Rows[0]["EmployeeName"]);
            Assert.Equal(37.5m, Convert.ToDecimal(table.Rows[0]["BalanceCharge"]));
            Assert.Equal(new DateTime(2024, 4, 2, 14, 0, 0), Convert.ToDateTime(table.Rows[0]["RechargeDate"]));
            int id = Convert.ToInt32(table.Rows[0]["RechargeLogID"]);

            // This Update overload takes only the row's ID and a new ReservedFile value.
            Assert.Equal(0, service.Update(id, "done", out msg));
            Assert.Equal("done", service.GetDataTable("RechargeLogID=" + id).Rows[0]["ReservedFile"]);
            // Passing null for the value reads back as an empty string, not as DBNull.
            Assert.Equal(0, service.Update(id, null, out msg));
            Assert.Equal("", service.GetDataTable("RechargeLogID=" + id).Rows[0]["ReservedFile"]);

            Assert.Equal(0, service.Delete("EmployeeNumber='" + tag + "'", out msg));
            Assert.Empty(service.GetDataTable("EmployeeNumber='" + tag + "'").Rows);
        }

        [Fact]
        public void FailureReported()
        {
            IRechargeLogService service = new RechargeLogService(cn);
            string msg;
            // A bad column in the filter fails the statement, and the message names that column.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out msg));
            Assert.Contains("NoSuchColumn", msg);
        }
    }
}
