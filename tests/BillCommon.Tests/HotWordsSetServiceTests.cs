/*
 * Checks HotWordsSetService, whose key column is a lowercase id. In these tests the new row is
 * found through GetDataTable. The paging test adds three rows under one matching name and checks
 * page sizes. Page 1 is checked as a set, so the test does not depend on the order within that
 * page.
 */
using System;
using System.Data;
using System.Linq;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class HotWordsSetServiceTests
    {
        private readonly string cn;

        public HotWordsSetServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void HotWords()
        {
            IHotWordsSetService service = new HotWordsSetService(cn);
            string strReturn;
            HotWordsSet model = new HotWordsSet();
            model.HWMatchingName = "HW-话费";
            model.HWReplaceName = "电话费";
            Assert.Equal(0, service.Add(model, out strReturn));
            // A successful Add leaves strReturn empty.
            Assert.Equal(string.Empty, strReturn);

            DataTable table = service.GetDataTable("HWMatchingName='HW-话费'");
            Assert.Single(table.Rows);
            // The ID is read from the only row whose matching name is the one just added.
            int id = Convert.ToInt32(table.Rows[0]["id"]);
            Assert.Equal("电话费", table.Rows[0]["HWReplaceName"]);
            DataTable page = service.PageSelect(1, 10, "HWMatchingName='HW-话费'");
            Assert.Single(page.Rows);
            Assert.Equal(id, Convert.ToInt32(page.Rows[0]["id"]));
            Assert.Equal(1, service.SelectCount("HWMatchingName='HW-话费'"));

            // Update locates the row by id, so the ID read above is copied into the model first.
            model.id = id;
            model.HWReplaceName = "通话费";
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal("通话费", service.GetDataTable("id=" + id).Rows[0]["HWReplaceName"]);

            Assert.Equal(0, service.Delete("id=" + id, out strReturn));
            // A count of 0 for the ID confirms the row is gone.
            Assert.Equal(0, service.SelectCount("id=" + id));
        }

        [Fact]
        public void PageBounds()
        {
            IHotWordsSetService service = new HotWordsSetService(cn);
            string strReturn;
            for (int i = 1; i <= 3; i++)
            {
                HotWordsSet model = new HotWordsSet();
                model.HWMatchingName = "HW-page";
                model.HWReplaceName = "p" + i;
                // The Add results are not asserted here; the count that follows checks that all
                // three rows went in.
                service.Add(model, out strReturn);
            }
            string where = "HWMatchingName='HW-page'";
            Assert.Equal(3, service.SelectCount(where));

            DataTable first = service.PageSelect(1, 2, where);
            Assert.Equal(2, first.Rows.Count);
            // Contains over the rows finds p3 and p2 in either order within page 1.
            Assert.Contains(first.Rows.Cast<DataRow>(), r => (string)r["HWReplaceName"] == "p3");
            Assert.Contains(first.Rows.Cast<DataRow>(), r => (string)r["HWReplaceName"] == "p2");
            DataTable last = service.PageSelect(2, 2, where);
            Assert.Single(last.Rows);
            // The oldest row, p1, falls on page 2 by itself.
            Assert.Equal("p1", last.Rows[0]["HWReplaceName"]);
            Assert.Empty(service.PageSelect(3, 2, where).Rows);
            // A page size equal to the row count returns all three rows on page 1.
            Assert.Equal(3, service.PageSelect(1, 3, where).Rows.Count);

            // The delete's return is not asserted, but the count that follows must drop to 0.
            service.Delete(where, out strReturn);
            Assert.Equal(0, service.SelectCount(where));
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            IHotWordsSetService service = new HotWordsSetService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
