/*
 * Runs a full add, filter, page, count, update and delete cycle on one blacklist entry, keyed by a
 * call number used nowhere else in these tests. The generated BlacklistInfoID is read back from
 * the table because Add returns only a status code. A second test checks that a statement naming
 * an unknown column returns nonzero, with the database message in the out string.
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
    public class BlacklistInfoServiceTests
    {
        private readonly string cn;

        public BlacklistInfoServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void Blacklist()
        {
            IBlacklistInfoService service = new BlacklistInfoService(cn);
            string strReturn;
            BlacklistInfo model = new BlacklistInfo();
            model.CallNumber = "BL-13800000000";
            model.Remark = "骚扰电话";
            model.ReservedFile = "x";
            Assert.Equal(0, service.Add(model, out strReturn));
            // A successful Add leaves strReturn empty; the failure test relies on the same out
            // parameter carrying the error text.
            Assert.Equal(string.Empty, strReturn);

            DataTable table = service.GetDataTable("CallNumber='BL-13800000000'");
            Assert.Single(table.Rows);
            int id = Convert.ToInt32(table.Rows[0]["BlacklistInfoID"]);
            Assert.Equal("骚扰电话", table.Rows[0]["Remark"]);
            // Asks for page 1 with page size 10. With a single matching row, the page must hold
            // that same row.
            DataTable page = service.PageSelect(1, 10, "CallNumber='BL-13800000000'");
            Assert.Single(page.Rows);
            Assert.Equal(id, Convert.ToInt32(page.Rows[0]["BlacklistInfoID"]));
            Assert.Equal(1, service.SelectCount("CallNumber='BL-13800000000'"));

            // The ID read back is set on the model before Update, so the update targets the row
            // just added.
            model.BlacklistInfoID = id;
            model.Remark = "推销电话";
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal("推销电话", service.GetDataTable("BlacklistInfoID=" + id).Rows[0]["Remark"]);

            Assert.Equal(0, service.Delete("BlacklistInfoID=" + id, out strReturn));
            // A count of 0 for the ID confirms the delete matched the row.
            Assert.Equal(0, service.SelectCount("BlacklistInfoID=" + id));
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            IBlacklistInfoService service = new BlacklistInfoService(cn);
            string strReturn;
            // The unknown column makes the database reject the statement. Delete is expected to
            // return nonzero rather than throw, and to put the server's message, which names the
            // column, in strReturn.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
