/*
 * Checks that the operator-traffic service returns counts summed per operator from GetDataTable,
 * while SelectCount and PageSelect work on the stored rows. Traffic builds a row whose counters
 * are fixed multiples of n, so the sums can be checked by hand. All rows use job numbers starting
 * with J28, matched with a LIKE filter and removed by Delete at the end.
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
    public class OperatorTrafficServiceTests
    {
        private readonly string cn;

        public OperatorTrafficServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// For a given n the counters are in n, out 2n, total 3n, answered n, missed 4n,
        /// consultations 5n and blind transfers 6n.
        /// </summary>
        private static OperatorTraffic Traffic(string jobNum, string trueName, int n)
        {
            return new OperatorTraffic
            {
                JobNum = jobNum,
                TrueName = trueName,
                ExtensionNum = "8001",
                CallInCout = n,
                CallOutCount = 2 * n,
                CallAllCount = 3 * n,
                AnswerCount = n,
                MissedCount = 4 * n,
                ConsultationCount = 5 * n,
                BlindTransferCount = 6 * n
            };
        }

        [Fact]
        public void OperatorTrafficCounts()
        {
            IOperatorTrafficService service = new OperatorTrafficService(cn);
            string strReturn;
            string where = "JobNum like 'J28%'";
            Assert.Equal(0, service.Add(Traffic("J28A", "话务员甲", 1), out strReturn));
            Assert.Equal(0, service.Add(Traffic("J28A", "话务员甲", 2), out strReturn));
            Assert.Equal(0, service.Add(Traffic("J28B", "话务员乙", 4), out strReturn));

            // Three inserts give two rows because the J28A rows are combined: n=1 and n=2 give
            // CallInCout 3, CallOutCount 6, CallAllCount 9, MissedCount 12 and BlindTransferCount
            // 18.
            DataTable byOperator = service.GetDataTable(where);
            Assert.Equal(2, byOperator.Rows.Count);
            DataRow a = byOperator.Select("JobNum='J28A'")[0];
            Assert.Equal("话务员甲", a["TrueName"]);
            Assert.Equal(3, Convert.ToInt32(a["CallInCout"]));
            Assert.Equal(6, Convert.ToInt32(a["CallOutCount"]));
            Assert.Equal(9, Convert.ToInt32(a["CallAllCount"]));
            Assert.Equal(12, Convert.ToInt32(a["MissedCount"]));
            Assert.Equal(18, Convert.ToInt32(a["BlindTransferCount"]));

            // SelectCount still sees all three stored rows, not the two groups.
            Assert.Equal(3, service.SelectCount(where));
            // Page 1 with size 2 starts with the J28B row, the last one inserted; page 2 holds one
            // row and page 3 none.
            DataTable first = service.PageSelect(1, 2, where);
            Assert.Equal(2, first.Rows.Count);
            Assert.Equal("J28B", first.Rows[0]["JobNum"]);
            Assert.Single(service.PageSelect(2, 2, where).Rows);
            Assert.Empty(service.PageSelect(3, 2, where).Rows);

            Assert.Equal(0, service.Delete(where, out strReturn));
            Assert.Equal(0, service.SelectCount(where));
        }

        [Fact]
        public void FailingStatementsReportTheDatabaseMessage()
        {
            IOperatorTrafficService service = new OperatorTrafficService(cn);
            string strReturn;
            // Delete with a filter on a missing column returns nonzero and puts the database
            // message, naming the column, in strReturn.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
