/*
 * Runs the phone warning settings service through add, read, page, count, update and delete
 * against a live database, plus a delete that fails. The row is located first by its ReservedFile
 * value and, once its key is known, by id. The update changes ReservedFile itself, so every lookup
 * after it must go by key. A result of 0 with an empty out message means success; a nonzero result
 * carries the database error text.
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
    /// Test classes in this collection share one fixture and run one after another, never in
    /// parallel.
    /// </summary>
    [Collection("StandIn")]
    public class PhoneWarningServiceTests
    {
        private readonly string cn;

        public PhoneWarningServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void PhoneWarnings()
        {
            IPhoneWarningService service = new PhoneWarningService(cn);
            string strReturn;
            PhoneWarning model = new PhoneWarning();
            model.IsStart = 1;
            model.Intervals = 30;
            model.Times = 3;
            model.JFPopup = 1;
            model.HWTPopup = 0;
            model.FJDegrade = 1;
            model.WarningType = 2;
            model.ReservedFile = "PW-a";
            // Seven numeric flags and counts are set so that each reads back distinctly. For
            // example, Intervals is 30 and Times is 3, values checked below.
            Assert.Equal(0, service.Add(model, out strReturn));
            Assert.Equal(string.Empty, strReturn);

            DataTable table = service.GetDataTable("ReservedFile='PW-a'");
            Assert.Single(table.Rows);
            // This table's key column is the lowercase id, matching the model's id property that
            // is set before the update.
            int id = Convert.ToInt32(table.Rows[0]["id"]);
            Assert.Equal(30, Convert.ToInt32(table.Rows[0]["Intervals"]));
            Assert.Equal(3, Convert.ToInt32(table.Rows[0]["Times"]));
            Assert.Equal(1, Convert.ToInt32(table.Rows[0]["FJDegrade"]));
            DataTable page = service.PageSelect(1, 10, "ReservedFile='PW-a'");
            Assert.Single(page.Rows);
            Assert.Equal(id, Convert.ToInt32(page.Rows[0]["id"]));
            Assert.Equal(1, service.SelectCount("ReservedFile='PW-a'"));

            model.id = id;
            model.Intervals = 60;
            // After this change the ReservedFile='PW-a' filter would no longer find the row, which
            // is why later reads filter on id.
            model.ReservedFile = "PW-b";
            Assert.Equal(0, service.Update(model, out strReturn));
            table = service.GetDataTable("id=" + id);
            Assert.Equal(60, Convert.ToInt32(table.Rows[0]["Intervals"]));
            Assert.Equal("PW-b", table.Rows[0]["ReservedFile"]);

            Assert.Equal(0, service.Delete("id=" + id, out strReturn));
            Assert.Equal(0, service.SelectCount("id=" + id));
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            IPhoneWarningService service = new PhoneWarningService(cn);
            string strReturn;
            // An unknown column makes the statement fail; the result is nonzero and the out string
            // holds the database message naming the column.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
