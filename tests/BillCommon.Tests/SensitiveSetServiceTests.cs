/*
 * Tests the sensitive-name service against the shared database the fixture provides. One test
 * takes a single row through add, lookup by filter, paging, counting, rename and delete. The other
 * checks that a statement the database rejects returns a nonzero code and puts the database
 * message in the out string. The service methods take raw SQL filter fragments and return 0 on
 * success.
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
    public class SensitiveSetServiceTests
    {
        private readonly string cn;

        public SensitiveSetServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void SensitiveNames()
        {
            ISensitiveSetService service = new SensitiveSetService(cn);
            string strReturn;
            SensitiveSet model = new SensitiveSet();
            model.SensitiveName = "SS-投诉";
            // Add reports success as 0 and leaves the out message empty. It does not return the
            // new id, so the id is read back from the table by name.
            Assert.Equal(0, service.Add(model, out strReturn));
            Assert.Equal(string.Empty, strReturn);

            DataTable table = service.GetDataTable("SensitiveName='SS-投诉'");
            Assert.Single(table.Rows);
            int id = Convert.ToInt32(table.Rows[0]["id"]);
            DataTable page = service.PageSelect(1, 10, "SensitiveName='SS-投诉'");
            Assert.Single(page.Rows);
            Assert.Equal(id, Convert.ToInt32(page.Rows[0]["id"]));
            Assert.Equal(1, service.SelectCount("SensitiveName='SS-投诉'"));

            model.id = id;
            model.SensitiveName = "SS-退款";
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal("SS-退款", service.GetDataTable("id=" + id).Rows[0]["SensitiveName"]);

            Assert.Equal(0, service.Delete("id=" + id, out strReturn));
            Assert.Equal(0, service.SelectCount("id=" + id));
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            ISensitiveSetService service = new SensitiveSetService(cn);
            string strReturn;
            // A filter on an unknown column makes the delete fail, and the failure text is
            // expected to contain that column name.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
