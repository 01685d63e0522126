/*
 * Tests a settings table that holds a single row, and the service's transaction overload of
 * Delete. GetModel and Exists take no id. Exists(string) checks AppID, which Add does not set, so
 * the test sets AppID with a direct SQL update. Delete with an empty where clause clears every
 * row, and GetModel returns null when the table is empty.
 */
using System;
using System.Data;
using Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class WeiXinIntegrationServiceTests
    {
        private readonly string cn;

        public WeiXinIntegrationServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void WeiXinIntegration()
        {
            IWeiXinIntegrationService service = new WeiXinIntegrationService(cn);
            string strReturn;
            // Emptying the table first makes GetModel and the single-row asserts refer to this
            // test's row.
            Assert.Equal(0, service.Delete("", out strReturn));
            Assert.Equal(0, service.Add(new WeiXinIntegration { IsStart = 1, IsCallOut = 1, IsCallIn = 0, IsMissCall = 1, IsWarning = 0, CompanyID = 5401, CompanyName = "微信公司" }, out strReturn));
            WeiXinIntegration model = service.GetModel();
            Assert.Equal(5401, model.CompanyID);
            Assert.Equal("微信公司", model.CompanyName);
            Assert.Equal(1, model.IsMissCall);
            Assert.Equal(0, model.IsCallIn);

            // Lower-case column names in the select and the where clause both match the table's
            // columns.
            Assert.Equal("微信公司", service.GetObject("companyName", "companyID=5401"));
            // The third argument orders by companyID descending, and the where clause is empty.
            Assert.Equal(5401, Convert.ToInt32(service.GetObject("companyID", "", "companyID desc")));
            Assert.Single(service.GetDataTable("companyID=5401").Rows);

            // Exists(string) checks the AppID column, which Add never filled.
            Assert.False(service.Exists("app"));
            // ExecuteSQL returns 0 after the raw update.
            Assert.Equal(0, SqlExecuter.ExecuteSQL(cn, "update d_WeiXinIntegration set AppID='app' where companyID=5401"));
            Assert.True(service.Exists("app"));

            Assert.Equal(0, service.Delete("companyID=5401", out strReturn));
            // With the table empty again, GetModel returns null.
            Assert.Null(service.GetModel());
        }

        [Fact]
        public void DeleteInCallersTransaction()
        {
            IWeiXinIntegrationService service = new WeiXinIntegrationService(cn);
            string strReturn;
            Assert.Equal(0, service.Add(new WeiXinIntegration { IsStart = 1, CompanyID = 5402, CompanyName = "" }, out strReturn));
            // An empty CompanyName is stored as NULL, which a DataTable cell shows as
            // DBNull.Value.
            Assert.Equal(DBNull.Value, service.GetDataTable("companyID=5402").Rows[0]["companyName"]);

            // The caller opens the transaction at ReadCommitted and passes it to Delete.
            var trans = new SqlTrans();
            trans.BeginTrans(cn, IsolationLevel.ReadCommitted);
            // The transaction overload gives no message and reports success as 0.
            Assert.Equal(0, service.Delete("companyID=5402", trans));
            // A failing statement returns -1, and the commit that follows still returns true.
            Assert.Equal(-1, service.Delete("NoSuchColumn=1", trans));
            Assert.True(trans.CommitTrans());
            // The row is gone after commit, so the first delete kept its effect despite the failed
            // second statement.
            Assert.Empty(service.GetDataTable("companyID=5402").Rows);
        }
    }
}
