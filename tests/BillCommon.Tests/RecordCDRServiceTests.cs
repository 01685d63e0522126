/*
 * Tests the recording CDR service, whose Select takes a column list, a table name and a filter,
 * and whose Update takes a raw SET fragment plus a filter. Each test builds rows from a helper
 * that varies only the OutInID and trunk number. The first test runs insert, selective read, raw
 * update and delete. The second test covers failing statements and shows that an empty trunk
 * number is stored as NULL.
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
    public class RecordCDRServiceTests
    {
        private readonly string cn;

        public RecordCDRServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// The call lasts from 8:30:00 to 8:31:15, which is 75 seconds, matching the CallDuration
        /// of 75 that is set and later asserted.
        /// </summary>
        private static RecordCDRInfo NewCdr(string outInID, string trunkNumber)
        {
            return new RecordCDRInfo
            {
                OutInID = outInID,
                StartTime = new DateTime(2031, 11, 1, 8, 30, 0),
                EndTime = new DateTime(2031, 11, 1, 8, 31, 15),
                CallDirection = "去电",
                ExtensionNum = "8001",
                CallNumber = "13900002929",
                CallDuration = 75,
                TrunkNumber = trunkNumber,
                RecordingPath = "录音/2031/11/01/8001.wav",
                ReservedFile = "备注"
            };
        }

        [Fact]
        public void RecordingCdrs()
        {
            IRecordCDRService service = new RecordCDRService(cn);
            string strReturn;
            string where = "OutInID='CDR29'";
            Assert.Equal(0, service.Add(NewCdr("CDR29", "T01"), out strReturn));

            // The caller must name the d_RecordCDR table. The table holds only the four listed
            // columns.
            DataTable table = service.Select("OutInID,StartTime,CallDuration,RecordingPath", "d_RecordCDR", where);
            Assert.Single(table.Rows);
            Assert.Equal(new DateTime(2031, 11, 1, 8, 30, 0), Convert.ToDateTime(table.Rows[0]["StartTime"]));
            Assert.Equal(75, Convert.ToInt32(table.Rows[0]["CallDuration"]));
            Assert.Equal("录音/2031/11/01/8001.wav", table.Rows[0]["RecordingPath"]);

            // The update text must start with "set"; the service adds the filter passed
            // separately.
            Assert.Equal(0, service.Update("set CallDuration=80,ReservedFile='已上传'", where, out strReturn));
            DataRow row = service.Select("*", "d_RecordCDR", where).Rows[0];
            Assert.Equal(80, Convert.ToInt32(row["CallDuration"]));
            Assert.Equal("已上传", row["ReservedFile"]);

            Assert.Equal(0, service.Delete(where, out strReturn));
            // After deletion, a select on the same filter returns a table with no rows.
            Assert.Empty(service.Select("*", "d_RecordCDR", where).Rows);
        }

        [Fact]
        public void FailingStatementsReportTheDatabaseMessageAndEmptyValuesAreNull()
        {
            IRecordCDRService service = new RecordCDRService(cn);
            string strReturn;
            // A SET on an unknown column fails; the nonzero result comes with the database message
            // naming it.
            Assert.NotEqual(0, service.Update("set NoSuchColumn=1", "OutInID='CDR29'", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);

            Assert.Equal(0, service.Add(NewCdr("CDR29-empty", ""), out strReturn));
            // An empty TrunkNumber on the model reads back as DBNull.Value.
            Assert.Equal(DBNull.Value, service.Select("TrunkNumber", "d_RecordCDR", "OutInID='CDR29-empty'").Rows[0]["TrunkNumber"]);
            Assert.Equal(0, service.Delete("OutInID='CDR29-empty'", out strReturn));
        }
    }
}
