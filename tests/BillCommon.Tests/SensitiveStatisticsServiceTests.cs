/*
 * Runs the statistics service through a full row lifecycle and a failure case on the shared
 * database. The lifecycle test stores a name, a date and a count, then reads them back by filter
 * and by page. It then changes only the count through Update, using the id read back from the
 * table, and deletes the row by id. The failure case expects a bad column to make Delete return
 * nonzero with the database message.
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
    public class SensitiveStatisticsServiceTests
    {
        private readonly string cn;

        public SensitiveStatisticsServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void SensitiveStatistics()
        {
            ISensitiveStatisticsService service = new SensitiveStatisticsService(cn);
            string strReturn;
            SensitiveStatistics model = new SensitiveStatistics();
            model.SensitiveName = "SST-投诉";
            model.SensitiveDate = new DateTime(2024, 9, 10);
            model.SensitiveCount = 4;
            Assert.Equal(0, service.Add(model, out strReturn));
            Assert.Equal(string.Empty, strReturn);

            DataTable table = service.GetDataTable("SensitiveName='SST-投诉'");
            Assert.Single(table.Rows);
            int id = Convert.ToInt32(table.Rows[0]["id"]);
            // The row holds each value as object, so the date and count are converted before they
            // are compared with what was stored.
            Assert.Equal(new DateTime(2024, 9, 10), Convert.ToDateTime(table.Rows[0]["SensitiveDate"]));
            Assert.Equal(4, Convert.ToInt32(table.Rows[0]["SensitiveCount"]));
            DataTable page = service.PageSelect(1, 10, "SensitiveName='SST-投诉'");
            Assert.Single(page.Rows);
            Assert.Equal(id, Convert.ToInt32(page.Rows[0]["id"]));
            Assert.Equal(1, service.SelectCount("SensitiveName='SST-投诉'"));

            // Update finds the row by the id copied into the model. The name and date keep the
            // values set earlier, so the count is the only field that changes.
            model.id = id;
            model.SensitiveCount = 9;
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal(9, Convert.ToInt32(service.GetDataTable("id=" + id).Rows[0]["SensitiveCount"]));

            Assert.Equal(0, service.Delete("id=" + id, out strReturn));
            Assert.Equal(0, service.SelectCount("id=" + id));
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            ISensitiveStatisticsService service = new SensitiveStatisticsService(cn);
            string strReturn;
            // The delete fails on the unknown column, so it returns nonzero and the message names
            // that column.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
