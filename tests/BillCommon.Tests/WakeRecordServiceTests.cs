/*
 * Tests the wake record service. Add returns 0, so the new id is found with GetObject ordered by
 * id descending. Update writes the whole model, while Update_New takes only a where clause and
 * sets WakeResult to "成功". PageSelect returns rows newest first, and a page past the end comes
 * back empty. A missing column in a where clause gives a nonzero return from both Update_New and
 * Delete, with the message in strReturn.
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
    public class WakeRecordServiceTests
    {
        private readonly string cn;

        public WakeRecordServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void WakeRecords()
        {
            string tag = "WR" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string where = "ExtensionNum='" + tag + "'";
            string strReturn;
            IWakeRecordService service = new WakeRecordService(cn);
            Assert.Equal(0, service.Add(new WakeRecord { ExtensionNum = tag, EmployeeName = "张三", WakeDate = new DateTime(2024, 5, 6, 7, 30, 0), ReservedFile = "R", RelevanceParameter = "8001" }, out strReturn));
            // The third argument is an order-by clause, so "WakeRecordID desc" returns the newest
            // id for this tag.
            int id = Convert.ToInt32(service.GetObject("WakeRecordID", where, "WakeRecordID desc"));
            Assert.Equal(1, service.SelectCount(where));

            WakeRecord model = service.GetModel(id);
            Assert.Equal("张三", model.EmployeeName);
            Assert.Equal(new DateTime(2024, 5, 6, 7, 30, 0), model.WakeDate);
            Assert.Equal("8001", model.RelevanceParameter);
            // WakeResult was not set on the model, so the column stays null.
            Assert.Null(model.WakeResult);

            model.WakeDate = new DateTime(2024, 5, 6, 8, 0, 0);
            model.WakeResult = "失败";
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal("失败", service.GetModel(id).WakeResult);
            // Update_New changes the result through a where clause only; the asserts below show
            // that the WakeDate written by Update survives it.
            Assert.Equal(0, service.Update_New("WakeRecordID=" + id, out strReturn));
            DataTable table = service.GetDataTable(where);
            Assert.Single(table.Rows);
            Assert.Equal("成功", table.Rows[0]["WakeResult"].ToString());
            Assert.Equal(new DateTime(2024, 5, 6, 8, 0, 0), Convert.ToDateTime(table.Rows[0]["WakeDate"]));

            DataTable page = service.PageSelect(1, 10, where);
            Assert.Single(page.Rows);
            // The single row on page 1 is the same record found by GetObject.
            Assert.Equal(id, Convert.ToInt32(page.Rows[0]["WakeRecordID"]));

            Assert.Equal(0, service.Delete(where, out strReturn));
            Assert.Equal(0, service.SelectCount(where));
            // GetModel returns null once the row is gone.
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void PageSelectBounds()
        {
            string tag = "WP" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string where = "ExtensionNum='" + tag + "'";
            string strReturn;
            IWakeRecordService service = new WakeRecordService(cn);
            for (int i = 1; i <= 3; i++)
            {
                // Day i of May makes WakeDate rise with insertion order, so E3 is the newest row.
                Assert.Equal(0, service.Add(new WakeRecord { ExtensionNum = tag, EmployeeName = "E" + i, WakeDate = new DateTime(2024, 5, i, 6, 0, 0), WakeResult = "未接" }, out strReturn));
            }
            Assert.Equal(3, service.SelectCount(where));

            DataTable first = service.PageSelect(1, 2, where);
            Assert.Equal(2, first.Rows.Count);
            // Page 1 of size 2 holds E3 then E2, which shows a descending order.
            Assert.Equal("E3", first.Rows[0]["EmployeeName"].ToString());
            Assert.Equal("E2", first.Rows[1]["EmployeeName"].ToString());
            Assert.Equal("未接", first.Rows[0]["WakeResult"].ToString());
            DataTable last = service.PageSelect(2, 2, where);
            Assert.Single(last.Rows);
            Assert.Equal("E1", last.Rows[0]["EmployeeName"].ToString());
            // Page 3 would start at the fifth row of three, so it is empty.
            Assert.Empty(service.PageSelect(3, 2, where).Rows);
        }

        [Fact]
        public void FailingStatementGivesMessage()
        {
            IWakeRecordService service = new WakeRecordService(cn);
            string strReturn;
            // Each call fails on the unknown column and reports it through strReturn.
            Assert.NotEqual(0, service.Update_New("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
