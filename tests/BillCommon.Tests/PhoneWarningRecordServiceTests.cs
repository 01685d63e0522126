/*
 * Runs the phone warning record service against a live database in one round trip: add, read back,
 * page, count, update and delete, plus a delete that fails. Each test builds its own service from
 * the connection string held by the shared collection fixture. Rows are found again by the
 * extension number or ID they were written with. Calls return 0 on success, or nonzero with the
 * database message in the out string on failure.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    /// <summary>
    /// Test classes in the same xUnit collection share one fixture instance and never run in
    /// parallel with each other, so these fixed filter values do not race other classes in the
    /// collection.
    /// </summary>
    [Collection("StandIn")]
    public class PhoneWarningRecordServiceTests
    {
        private readonly string cn;

        public PhoneWarningRecordServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void PhoneWarningRecords()
        {
            IPhoneWarningRecordService service = new PhoneWarningRecordService(cn);
            string strReturn;
            PhoneWarningRecord model = new PhoneWarningRecord();
            model.YJDate = new DateTime(2024, 8, 9, 14, 20, 0);
            model.ExtensionNum = "PWR-8101";
            model.YJCS = "第1次预警";
            model.WarningType = 1;
            model.ReservedFile = "r";
            // Success is 0 with an empty out message. The model's ID is not set here, so the row's
            // ID is read back from the table below.
            Assert.Equal(0, service.Add(model, out strReturn));
            Assert.Equal(string.Empty, strReturn);

            DataTable table = service.GetDataTable("ExtensionNum='PWR-8101'");
            Assert.Single(table.Rows);
            int id = Convert.ToInt32(table.Rows[0]["ID"]);
            Assert.Equal(new DateTime(2024, 8, 9, 14, 20, 0), Convert.ToDateTime(table.Rows[0]["YJDate"]));
            Assert.Equal("第1次预警", table.Rows[0]["YJCS"]);
            // PageSelect takes a page number and page size before the filter; page 1 of size 10
            // must hold the single matching row with the same ID.
            DataTable page = service.PageSelect(1, 10, "ExtensionNum='PWR-8101'");
            Assert.Single(page.Rows);
            Assert.Equal(id, Convert.ToInt32(page.Rows[0]["ID"]));
            Assert.Equal(1, service.SelectCount("ExtensionNum='PWR-8101'"));

            // Update is given the ID read back above so that it targets the row just inserted.
            model.ID = id;
            model.YJCS = "第2次预警";
            model.WarningType = 2;
            Assert.Equal(0, service.Update(model, out strReturn));
            table = service.GetDataTable("ID=" + id);
            Assert.Equal("第2次预警", table.Rows[0]["YJCS"]);
            Assert.Equal(2, Convert.ToInt32(table.Rows[0]["WarningType"]));

            Assert.Equal(0, service.Delete("ID=" + id, out strReturn));
            Assert.Equal(0, service.SelectCount("ID=" + id));
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            IPhoneWarningRecordService service = new PhoneWarningRecordService(cn);
            string strReturn;
            // An unknown column in the filter makes the statement fail, and the database error
            // text, which names the column, comes back through the out string.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
