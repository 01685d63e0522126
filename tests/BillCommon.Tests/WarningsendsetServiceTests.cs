/*
 * Tests a settings table that behaves as a single row: Exists and GetModel take no key, and
 * GetModel returns null when the table is empty. Delete with an empty where clause clears every
 * row first, so the single-row asserts hold no matter what was there before. The model is then
 * added, read field by field, updated through the same model, and deleted by UserName.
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
    public class WarningsendsetServiceTests
    {
        private readonly string cn;

        public WarningsendsetServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void WarningMailSettings()
        {
            IWarningsendsetService service = new WarningsendsetService(cn);
            string strReturn;
            // An empty where clause deletes every row and still returns 0.
            Assert.Equal(0, service.Delete("", out strReturn));
            Assert.False(service.Exists());
            // With no row present, GetModel gives null rather than an empty model.
            Assert.Null(service.GetModel());

            Warningsendset model = new Warningsendset();
            model.ServerAddress = "smtp.example";
            model.Port = 25;
            model.UserName = "ws-user";
            model.PassWord = "secret";
            model.IsProxy = 1;
            model.ProxyType = 2;
            model.ProxyServerAddress = "proxy.example";
            model.ProxyPort = 1080;
            model.ProxyName = "ws-proxy";
            model.ProxyPassWord = "proxysecret";
            Assert.Equal(0, service.Add(model, out strReturn));
            Assert.Equal(string.Empty, strReturn);
            Assert.True(service.Exists());

            Warningsendset read = service.GetModel();
            Assert.Equal("smtp.example", read.ServerAddress);
            Assert.Equal(25, read.Port);
            Assert.Equal("ws-user", read.UserName);
            Assert.Equal("secret", read.PassWord);
            Assert.Equal(1, read.IsProxy);
            Assert.Equal(2, read.ProxyType);
            Assert.Equal("proxy.example", read.ProxyServerAddress);
            Assert.Equal(1080, read.ProxyPort);
            Assert.Equal("ws-proxy", read.ProxyName);
            Assert.Equal("proxysecret", read.ProxyPassWord);
            // GetObject filters on Port and returns the UserName.
            Assert.Equal("ws-user", service.GetObject("UserName", "Port=25"));
            // An empty where clause with an order column reads the value from the one remaining
            // row.
            Assert.Equal(1080, Convert.ToInt32(service.GetObject("ProxyPort", "", "ProxyPort")));
            Assert.Single(service.GetDataTable("").Rows);

            model.ServerAddress = "mail.example";
            model.Port = 465;
            model.IsProxy = 0;
            // Update is given only the model, with no key; the read-back confirms that the single
            // row changed.
            Assert.Equal(0, service.Update(model, out strReturn));
            read = service.GetModel();
            Assert.Equal("mail.example", read.ServerAddress);
            Assert.Equal(465, read.Port);
            Assert.Equal(0, read.IsProxy);

            // UserName was not changed by Update, so it still matches the row.
            Assert.Equal(0, service.Delete("UserName='ws-user'", out strReturn));
            Assert.False(service.Exists());
            Assert.Empty(service.GetDataTable("").Rows);
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            IWarningsendsetService service = new WarningsendsetService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
