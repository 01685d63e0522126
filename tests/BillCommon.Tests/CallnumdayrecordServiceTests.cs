/*
 * Tests the per-number daily summary service. It covers single-row CRUD, the outgoing summary per
 * call number, the come-and-go and in/out queries, and failure and empty-string handling. The
 * come-and-go and in/out queries read call in/out records written through CallInOutRecordService,
 * so both services are cleaned up. NumberDay scales duration and charge from the count, and
 * InOutDay scales every figure from n, so per-employee sums can be predicted from the n values
 * alone.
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
    public class CallnumdayrecordServiceTests
    {
        private readonly string cn;

        public CallnumdayrecordServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// Duration is 60 per call and charge is 0.5 per call. Direction is always 1, so grouping
        /// by number is not split by direction.
        /// </summary>
        private static Callnumdayrecord NumberDay(string callNumber, DateTime date, int count)
        {
            return new Callnumdayrecord
            {
                CallNumber = callNumber,
                CallCount = count,
                CallDuration = 60 * count,
                CallCharge = 0.5m * count,
                CallDirection = 1,
                RecordDate = date,
                UploadState = 0,
                SubfieldID = "SF",
                SubfieldName = "一组",
                PBXBrand = "Avaya",
                PBXModel = "S8300"
            };
        }

        /// <summary>
        /// Missed calls are 2n, picked-up calls 3n and their duration 90n. ExtensionNum is never
        /// set, which the come-and-go check below relies on.
        /// </summary>
        private static CallInOutRecord InOutDay(int employeeID, int departmentID, DateTime date, int n)
        {
            return new CallInOutRecord
            {
                EmployeeID = employeeID,
                EmployeeName = "员工" + employeeID,
                DepartmentID = departmentID,
                DepartmentName = "部门" + departmentID,
                RecordDate = date,
                CallOutCount = n,
                CallOutDuration = 60 * n,
                CallOutCharge = 0.25m * n,
                CallInMissedCount = 2 * n,
                CallInPickedUpCount = 3 * n,
                CallInPickedUpDuration = 90 * n,
                UploadState = 0,
                SubfieldID = "SF",
                CallRecordID = "CR" + employeeID
            };
        }

        [Fact]
        public void DailyPerNumberCallSummaries()
        {
            ICallnumdayrecordService service = new CallnumdayrecordService(cn);
            string strReturn;
            string where = "CallNumber='N23'";
            Assert.Equal(0, service.Add(NumberDay("N23", new DateTime(2031, 3, 1), 3), out strReturn));
            int id = Convert.ToInt32(service.GetObject("CallNumDayRecordID", where));
            Assert.True(service.Exists(id));

            Callnumdayrecord model = service.GetModel(id);
            Assert.Equal(3, model.CallCount);
            Assert.Equal(180, model.CallDuration);
            // Count 3 gives a duration of 3 × 60 = 180 and a charge of 3 × 0.5 = 1.5.
            Assert.Equal(1.5m, model.CallCharge);
            Assert.Equal(1, model.CallDirection);
            Assert.Equal(new DateTime(2031, 3, 1), model.RecordDate);
            Assert.Equal("S8300", model.PBXModel);
            Assert.Single(service.GetDataTable(where).Rows);
            // The third argument is an ordering; with one match it does not affect the value.
            Assert.Equal(3, Convert.ToInt32(service.GetObject("CallCount", where, "CallNumDayRecordID desc")));

            model.CallCount = 5;
            model.CallCharge = 2.75m;
            Assert.Equal(0, service.Update(model, out strReturn));
            model = service.GetModel(id);
            Assert.Equal(5, model.CallCount);
            Assert.Equal(2.75m, model.CallCharge);

            Assert.Equal(0, service.Delete(where, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void ComeAndGoAndInOutStatistics()
        {
            ICallnumdayrecordService service = new CallnumdayrecordService(cn);
            ICallInOutRecordService inOut = new CallInOutRecordService(cn);
            string strReturn;
            Assert.Equal(0, service.Add(NumberDay("N24A", new DateTime(2031, 3, 1), 1), out strReturn));
            Assert.Equal(0, service.Add(NumberDay("N24B", new DateTime(2031, 3, 1), 2), out strReturn));
            Assert.Equal(0, service.Add(NumberDay("N24A", new DateTime(2031, 3, 2), 4), out strReturn));

            // Rows are expected per number. N24A combines its two days: count 1 + 4 = 5, duration
            // 300, charge 2.5, with RecordDate taken as the later day, 2 March. The test expects
            // N24A in the first row.
            DataTable callOut = service.GetCallOutColucation("CallNumber like 'N24%'");
            Assert.Equal(2, callOut.Rows.Count);
            Assert.Equal("N24A", callOut.Rows[0]["CallNumber"]);
            Assert.Equal(5, Convert.ToInt32(callOut.Rows[0]["CallCount"]));
            Assert.Equal(300, Convert.ToInt32(callOut.Rows[0]["CallDuration"]));
            Assert.Equal(2.5m, Convert.ToDecimal(callOut.Rows[0]["CallCharge"]));
            Assert.Equal(new DateTime(2031, 3, 2), Convert.ToDateTime(callOut.Rows[0]["RecordDate"]));
            Assert.Equal(2, Convert.ToInt32(callOut.Rows[1]["CallCount"]));

            // 两个部门: 员工2401(部门241) n=1,2; 员工2402(部门241) n=4; 员工2501(部门242) n=8,16
            CallInOutRecord[] days =
            {
                InOutDay(2401, 241, new DateTime(2031, 3, 1), 1), InOutDay(2401, 241, new DateTime(2031, 3, 2), 2),
                InOutDay(2402, 241, new DateTime(2031, 3, 1), 4),
                InOutDay(2501, 242, new DateTime(2031, 3, 1), 8), InOutDay(2501, 242, new DateTime(2031, 3, 2), 16)
            };
            foreach (CallInOutRecord day in days)
            {
                Assert.True(inOut.Add(day, out strReturn) == 0, strReturn);
            }

            // These queries take the condition with its WHERE keyword included, unlike the other
            // calls. One row is expected per employee; employee 2401 sums n = 1 + 2 = 3, giving
            // 180, 0.75, 6, 9 and 270.
            DataTable comeAndGo = service.GetDataTableComeAndGo("where DepartmentID in (241,242)");
            Assert.Equal(3, comeAndGo.Rows.Count);
            DataRow first = comeAndGo.Select("EmployeeID=2401")[0];
            Assert.Equal(3, Convert.ToInt32(first["CallOutCount"]));
            Assert.Equal(180, Convert.ToInt32(first["CallOutDuration"]));
            Assert.Equal(0.75m, Convert.ToDecimal(first["CallOutCharge"]));
            Assert.Equal(6, Convert.ToInt32(first["CallInMissedCount"]));
            Assert.Equal(9, Convert.ToInt32(first["CallInPickedUpCount"]));
            Assert.Equal(270, Convert.ToInt32(first["CallInPickedUpDuration"]));
            Assert.Equal("部门241", first["DepartmentName"]);

            // Employee 2501 sums n = 8 + 16 = 24, so picked-up calls are 3 × 24 = 72. ExtensionNum
            // comes back as an empty string, not DBNull, even though no extension was set.
            DataTable comeAndGoNew = service.GetDataTableComeAndGo_New("where DepartmentID=242");
            Assert.Single(comeAndGoNew.Rows);
            Assert.Equal(24, Convert.ToInt32(comeAndGoNew.Rows[0]["CallOutCount"]));
            Assert.Equal(72, Convert.ToInt32(comeAndGoNew.Rows[0]["CallInPickedUpCount"]));
            Assert.Equal("", comeAndGoNew.Rows[0]["ExtensionNum"]);

            // Returns the daily rows themselves rather than sums: five in total and two for
            // employee 2401.
            Assert.Equal(5, service.GetDataTableInOut("DepartmentID in (241,242)").Rows.Count);
            Assert.Equal(2, service.GetDataTableInOut("EmployeeID=2401").Rows.Count);

            Assert.Equal(0, service.Delete("CallNumber like 'N24%'", out strReturn));
            // The in/out rows are removed through their own service; the number service's Delete
            // covers only the N24 rows.
            Assert.Equal(0, inOut.Delete("DepartmentID in (241,242)", out strReturn));
        }

        [Fact]
        public void FailingStatementsReportTheDatabaseMessageAndEmptyValuesAreNull()
        {
            ICallnumdayrecordService service = new CallnumdayrecordService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);

            Callnumdayrecord day = NumberDay("N23-empty", new DateTime(2031, 3, 3), 1);
            // An empty SubfieldName is expected to be stored as NULL, as with the day summaries.
            day.SubfieldName = "";
            Assert.Equal(0, service.Add(day, out strReturn));
            Assert.Equal(DBNull.Value, service.GetDataTable("CallNumber='N23-empty'").Rows[0]["SubfieldName"]);
            Assert.Equal(0, service.Delete("CallNumber='N23-empty'", out strReturn));
        }
    }
}
