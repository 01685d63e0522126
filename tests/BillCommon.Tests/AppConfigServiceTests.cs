/*
 * Runs AppConfigService over key/value items whose keys share a random prefix. GetModel returns
 * the value for a key as a string, and "" once the key is gone; GetModel_Key looks up the key from
 * a value; GetModel_ByKey matches keys against a LIKE pattern. Update has one form that takes a
 * model and another that runs a whole SQL statement as given.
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
    public class AppConfigServiceTests
    {
        private readonly string cn;

        public AppConfigServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void AppConfigItems()
        {
            IAppConfigService service = new AppConfigService(cn);
            string key = "Key" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strReturn;

            Assert.Equal(0, service.Add(new AppConfig { ItemKey = key, ItemValue = "值一" + key }, out strReturn));
            Assert.Equal(0, service.Add(new AppConfig { ItemKey = key + "B", ItemValue = "值二" }, out strReturn));
            Assert.Equal("值一" + key, service.GetModel(key));
            Assert.Equal(key, service.GetModel_Key("值一" + key));
            Assert.Equal(2, service.GetModel_ByKey(key + "%").Rows.Count);

            Assert.Equal(0, service.Update(new AppConfig { ItemKey = key, ItemValue = "新值" }, out strReturn));
            Assert.Equal("新值", service.GetModel(key));
            // This overload executes the statement text directly instead of building it from a
            // model.
            Assert.Equal(0, service.Update("update s_AppConfig set ItemValue='改' where ItemKey='" + key + "B'", out strReturn));
            Assert.Equal("改", service.GetModel(key + "B"));

            // One LIKE clause removes both items; GetModel then returns an empty string rather
            // than null.
            Assert.Equal(0, service.Delete("ItemKey like '" + key + "%'", out strReturn));
            Assert.Equal("", service.GetModel(key));
            Assert.Empty(service.GetModel_ByKey(key + "%").Rows);
        }
    }
}
