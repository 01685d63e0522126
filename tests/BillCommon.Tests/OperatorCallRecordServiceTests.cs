/*
 * Tests the operator call-record service: insert and read back, update by ID, descending paging,
 * and a failing insert. NewCall builds a record with fixed call details, so each test varies only
 * job number, calling number and date. The job numbers are fixed strings and nothing is deleted.
 * The single-row and count checks hold only when the database starts with no rows for these job
 * numbers.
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
    public class OperatorCallRecordServiceTests
    {
        private readonly string cn;

        public OperatorCallRecordServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// CallID is derived from the number, e.g. 13900002727 gives CALL-13900002727.
        /// </summary>
        private static OperatorCallRecord NewCall(string jobNum, string callNumber, DateTime callDate)
        {
            return new OperatorCallRecord
            {
                CallNumber = callNumber,
                Operating = "转接至8001",
                Area = "010",
                AreaName = "北京",
                CallMethod = "呼入",
                CallID = "CALL-" + callNumber,
                ExtensionNum = "8001",
                JobNum = jobNum,
                TrueName = "话务员甲",
                CallType = "普通",
                CallDate = callDate,
                StartTime = "09:00:00",
                EndTime = "09:02:00",
                CallDuration = "00:02:00"
            };
        }

        [Fact]
        public void OperatorCallRecords()
        {
            IOperatorCallRecordService service = new OperatorCallRecordService(cn);
            string strReturn;
            string where = "JobNum='J27'";
            Assert.Equal(0, service.Add(NewCall("J27", "13900002727", new DateTime(2031, 10, 1, 9, 0, 0)), out strReturn));

            DataTable table = service.GetDataTable(where);
            Assert.Single(table.Rows);
            Assert.Equal("转接至8001", table.Rows[0]["Operating"]);
            // CallDate keeps its time of day through the round trip.
            Assert.Equal(new DateTime(2031, 10, 1, 9, 0, 0), Convert.ToDateTime(table.Rows[0]["CallDate"]));
            Assert.Equal(1, service.SelectCount(where));
            Assert.Equal("13900002727", service.PageSelect(1, 10, where).Rows[0]["CallNumber"]);

            // A fresh record with a new number and date but the existing ID replaces the stored
            // fields on Update; the ID is what finds the row.
            OperatorCallRecord model = NewCall("J27", "13900002728", new DateTime(2031, 10, 2, 9, 0, 0));
            model.ID = Convert.ToInt32(table.Rows[0]["ID"]);
            model.TrueName = "话务员乙";
            Assert.Equal(0, service.Update(model, out strReturn));
            DataRow row = service.GetDataTable("ID=" + model.ID).Rows[0];
            Assert.Equal("13900002728", row["CallNumber"]);
            Assert.Equal("话务员乙", row["TrueName"]);
            Assert.Equal(new DateTime(2031, 10, 2, 9, 0, 0), Convert.ToDateTime(row["CallDate"]));
        }

        [Fact]
        public void PagesCountFromNewestRecordAndEndAtLastRecord()
        {
            IOperatorCallRecordService service = new OperatorCallRecordService(cn);
            string strReturn;
            string where = "JobNum='J27P'";
            // Inserts three calls on consecutive days, with numbers ending 1, 2 and 3.
            for (int i = 1; i <= 3; i++)
            {
                Assert.Equal(0, service.Add(NewCall("J27P", "1390000270" + i, new DateTime(2031, 10, i, 9, 0, 0)), out strReturn));
            }

            // Page 1 starts with the newest record (number ending 3), page 2 holds only the oldest
            // (ending 1), and page 3 is empty.
            DataTable first = service.PageSelect(1, 2, where);
            Assert.Equal(2, first.Rows.Count);
            Assert.Equal("13900002703", first.Rows[0]["CallNumber"]);
            DataTable second = service.PageSelect(2, 2, where);
            Assert.Single(second.Rows);
            Assert.Equal("13900002701", second.Rows[0]["CallNumber"]);
            Assert.Empty(service.PageSelect(3, 2, where).Rows);
            Assert.Equal(3, service.SelectCount(where));
        }

        [Fact]
        public void FailingStatementsReportTheMessage()
        {
            IOperatorCallRecordService service = new OperatorCallRecordService(cn);
            string strReturn;
            // A date before the range SqlDateTime accepts makes the insert fail: the return is
            // nonzero, the message mentions SqlDateTime, and no row is left for the job number.
            Assert.NotEqual(0, service.Add(NewCall("J27F", "13900002799", new DateTime(1700, 1, 1)), out strReturn));
            Assert.Contains("SqlDateTime", strReturn);
            Assert.Equal(0, service.SelectCount("JobNum='J27F'"));
        }
    }
}
