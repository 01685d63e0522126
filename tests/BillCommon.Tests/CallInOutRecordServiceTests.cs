/*
 * Adds a call in/out record for employee 2601 with every column set. It reads the record back by
 * condition, compares text, date, decimal and count columns, then deletes it. A second test checks
 * that a bad condition returns nonzero with the database message. It also checks that columns left
 * unset by an Add that gives only EmployeeID and RecordDate come back as database NULL. Each test
 * deletes by the same condition it added under, so the next run starts with no matching rows.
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
    public class CallInOutRecordServiceTests
    {
        private readonly string cn;

        public CallInOutRecordServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void CallInOutRecords()
        {
            ICallInOutRecordService service = new CallInOutRecordService(cn);
            string strReturn;
            CallInOutRecord model = new CallInOutRecord
            {
                EmployeeID = 2601,
                EmployeeName = "赵六",
                DepartmentID = 261,
                DepartmentName = "客服部",
                RecordDate = new DateTime(2031, 9, 1),
                CallOutCount = 4,
                CallOutDuration = 240,
                CallOutCharge = 1.25m,
                CallInMissedCount = 1,
                CallInPickedUpCount = 6,
                CallInPickedUpDuration = 360,
                ReservedFile = "备注",
                UploadState = 1,
                SubfieldID = "SF",
                SubfieldName = "一组",
                PBXBrand = "Avaya",
                PBXModel = "S8300",
                CallRecordID = "CR2601"
            };
            // strReturn is passed as the assertion message, so a failed insert shows the
            // database's error text.
            Assert.True(service.Add(model, out strReturn) == 0, strReturn);

            DataTable table = service.GetDataTable("EmployeeID=2601");
            Assert.Single(table.Rows);
            DataRow row = table.Rows[0];
            Assert.Equal("赵六", row["EmployeeName"]);
            Assert.Equal("客服部", row["DepartmentName"]);
            // DataRow values are objects, so each is converted before comparing. The date is set
            // with no time part and must round-trip as exactly midnight.
            Assert.Equal(new DateTime(2031, 9, 1), Convert.ToDateTime(row["RecordDate"]));
            // Compared as decimal, so 1.25 must be stored and returned without rounding.
            Assert.Equal(1.25m, Convert.ToDecimal(row["CallOutCharge"]));
            Assert.Equal(6, Convert.ToInt32(row["CallInPickedUpCount"]));
            Assert.Equal("CR2601", row["CallRecordID"]);

            Assert.Equal(0, service.Delete("EmployeeID=2601", out strReturn));
            Assert.Empty(service.GetDataTable("EmployeeID=2601").Rows);
        }

        [Fact]
        public void FailingStatementsReportTheDatabaseMessageAndMissingValuesAreNull()
        {
            ICallInOutRecordService service = new CallInOutRecordService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);

            // Only EmployeeID and RecordDate are set. The assertions below expect EmployeeName and
            // CallOutCount stored as DBNull.Value, not as an empty string or 0.
            Assert.Equal(0, service.Add(new CallInOutRecord { EmployeeID = 2602, RecordDate = new DateTime(2031, 9, 2) }, out strReturn));
            DataRow row = service.GetDataTable("EmployeeID=2602").Rows[0];
            Assert.Equal(DBNull.Value, row["EmployeeName"]);
            Assert.Equal(DBNull.Value, row["CallOutCount"]);
            Assert.Equal(0, service.Delete("EmployeeID=2602", out strReturn));
        }
    }
}
