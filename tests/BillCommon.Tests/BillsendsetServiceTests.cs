/*
 * Runs BillsendsetService over the mail sending settings, which Exists and GetModel read without a
 * key. The test empties the table first, adds one settings row, checks that it reads back, updates
 * the port and proxy flag, and deletes it by UserName.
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
    public class BillsendsetServiceTests
    {
        private readonly string cn;

        public BillsendsetServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void BillSendSettings()
        {
            IBillsendsetService service = new BillsendsetService(cn);
            string strReturn;
            // An empty where clause deletes every row, so Exists starts false.
            Assert.Equal(0, service.Delete("", out strReturn));
            Assert.False(service.Exists());

            Billsendset model = new Billsendset { ServerAddress = "smtp.example", Port = 25, UserName = "mail", PassWord = "secret", IsProxy = 1, ProxyType = 2, ProxyServerAddress = "proxy.example", ProxyPort = 1080, ProxyName = "proxy", ProxyPassWord = "psecret" };
            Assert.Equal(0, service.Add(model, out strReturn));
            Assert.True(service.Exists());
            Billsendset read = service.GetModel();
            Assert.Equal("smtp.example", read.ServerAddress);
            Assert.Equal(25, read.Port);
            Assert.Equal(1080, read.ProxyPort);
            // The proxy password reads back exactly as it was stored.
            Assert.Equal("psecret", read.ProxyPassWord);

            model.Port = 465;
            model.IsProxy = 0;
            // Update takes the model without a key; the new Port is read back through GetModel().
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal(465, service.GetModel().Port);
            // IsProxy was set to 0 by the update.
            Assert.Equal(0, Convert.ToInt32(service.GetObject("IsProxy", "UserName='mail'")));
            Assert.Single(service.GetDataTable("UserName='mail'").Rows);

            // The filter matches the only row, so afterwards Exists is false and GetModel returns
            // null.
            Assert.Equal(0, service.Delete("UserName='mail'", out strReturn));
            Assert.False(service.Exists());
            Assert.Null(service.GetModel());
        }
    }
}
