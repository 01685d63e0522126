/*
 * Tests the warning settings service, where WarningType serves as the key for GetModel and Update.
 * Rows are added with Add, read through GetModel, GetObject and GetDataTable, updated, then
 * deleted by where clause. Empty strings and unset times are stored as NULL. A failing statement
 * gives a nonzero Delete and a message, while GetObject returns null.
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
    public class WarninginfoServiceTests
    {
        private readonly string cn;

        public WarninginfoServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void WarningSettings()
        {
            IWarninginfoService service = new WarninginfoService(cn);
            string strReturn;
            Warninginfo model = new Warninginfo();
            // Fixed types 5901 to 5903 keep each test's rows apart.
            model.WarningType = 5901;
            model.IsStart = 1;
            model.BalanceDay = 3;
            model.WarningDuration = 600;
            model.IsAdminReceive = 1;
            model.IsDeptReceive = 0;
            model.IsEmployeeReceive = 1;
            model.IsOtherReceive = 0;
            model.Subject = "WI-话费警告";
            model.Content = "WI-content";
            model.TakeEffectDay = "1,2,3";
            model.TakeEffectStartTime = new DateTime(2024, 3, 1, 8, 0, 0);
            model.TakeEffectEndTime = new DateTime(2024, 3, 1, 18, 30, 0);
            Assert.Equal(0, service.Add(model, out strReturn));
            // On success strReturn is set to an empty string, not left null.
            Assert.Equal(string.Empty, strReturn);
            // Exists takes no argument, so it only shows that the table holds at least one row.
            Assert.True(service.Exists());

            Warninginfo read = service.GetModel(5901);
            Assert.Equal(1, read.IsStart);
            Assert.Equal(3, read.BalanceDay);
            Assert.Equal(600, read.WarningDuration);
            Assert.Equal(1, read.IsEmployeeReceive);
            Assert.Equal("WI-话费警告", read.Subject);
            Assert.Equal("WI-content", read.Content);
            Assert.Equal("1,2,3", read.TakeEffectDay);
            Assert.Equal(new DateTime(2024, 3, 1, 8, 0, 0), read.TakeEffectStartTime);
            Assert.Equal(new DateTime(2024, 3, 1, 18, 30, 0), read.TakeEffectEndTime);
            Assert.Equal("WI-content", service.GetObject("Content", "WarningType=5901"));
            // The third argument is an order-by column; the where clause already limits the result
            // to one row.
            Assert.Equal(600, Convert.ToInt32(service.GetObject("WarningDuration", "WarningType=5901", "WarningDuration")));
            Assert.Single(service.GetDataTable("WarningType=5901").Rows);

            // A second row with type 5903 lets the test check that Update touches only the row
            // whose WarningType matches the model.
            Assert.Equal(0, service.Add(new Warninginfo { WarningType = 5903, Subject = "WI-other" }, out strReturn));
            model.Subject = "WI-updated";
            model.BalanceDay = 7;
            Assert.Equal(0, service.Update(model, out strReturn));
            read = service.GetModel(5901);
            Assert.Equal("WI-updated", read.Subject);
            Assert.Equal(7, read.BalanceDay);
            // The 5903 subject is unchanged after updating 5901, so Update is keyed by
            // WarningType.
            Assert.Equal("WI-other", service.GetModel(5903).Subject);
            Assert.Equal(0, service.Delete("WarningType=5903", out strReturn));

            Assert.Equal(0, service.Delete("WarningType=5901", out strReturn));
            Assert.Null(service.GetModel(5901));
            Assert.Empty(service.GetDataTable("WarningType=5901").Rows);
        }

        [Fact]
        public void EmptyValuesStoredAsNull()
        {
            IWarninginfoService service = new WarninginfoService(cn);
            string strReturn;
            Warninginfo model = new Warninginfo();
            model.WarningType = 5902;
            model.Subject = "WI-empty";
            // An empty TakeEffectDay is written as NULL, and so is the start time, which was never
            // set.
            model.TakeEffectDay = "";
            Assert.Equal(0, service.Add(model, out strReturn));
            // count(*) works as the column argument, and the conditions test for database NULL.
            Assert.Equal(1, Convert.ToInt32(service.GetObject("count(*)", "WarningType=5902 and TakeEffectDay is null and TakeEffectStartTime is null")));
            // The stored NULL comes back as a null string, not as "".
            Assert.Null(service.GetModel(5902).TakeEffectDay);
            service.Delete("WarningType=5902", out strReturn);
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            IWarninginfoService service = new WarninginfoService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
            // With an unknown column and an empty where clause, GetObject returns null instead of
            // throwing.
            Assert.Null(service.GetObject("NoSuchColumn", ""));
        }
    }
}
