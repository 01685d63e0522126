/*
 * Tests the subfield settings service, whose GetModel takes a filter string instead of a key. A
 * uniquely named row is added, then changed once through a raw update statement and once through
 * the model. The test checks that fields set by one path survive the other, then deletes the row
 * by name.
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
    public class SubfieldSetServiceTests
    {
        private readonly string cn;

        public SubfieldSetServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void SubfieldSettings()
        {
            ISubfieldSetService service = new SubfieldSetService(cn);
            string name = "分站" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string where = "SubfieldName='" + name + "'";
            string strReturn;

            Assert.Equal(0, service.Add(new SubfieldSet { SubfieldName = name, Port = 5000, PBXBrand = "Avaya", PBXModel = "S8300", MACAddress = "00-11" }, out strReturn));
            DataTable table = service.GetDataTable(where);
            Assert.Single(table.Rows);
            Assert.Equal("Avaya", table.Rows[0]["PBXBrand"]);

            // This Update overload runs the given SQL text as it is, so the statement names the
            // table and carries its own where clause.
            Assert.Equal(0, service.Update("update s_SubfieldSet set IPAddress='127.0.1.1',DatabaseName='Bill' where " + where, out strReturn));
            SubfieldSet model = service.GetModel(where);
            // The port and model set by Add are still present after the raw update, which changed
            // only the IP address and database name.
            Assert.Equal(5000, model.Port);
            Assert.Equal("S8300", model.PBXModel);
            Assert.Equal("127.0.1.1", model.IPAddress);
            Assert.Equal("Bill", model.DatabaseName);

            model.Port = 5001;
            model.MACAddress = "00-22";
            Assert.Equal(0, service.Update(model, out strReturn));
            // Update relies on the key the model carried from GetModel, so the row is read again
            // by SubfieldID to prove it changed.
            model = service.GetModel("SubfieldID=" + model.SubfieldID);
            Assert.Equal(5001, model.Port);
            Assert.Equal("00-22", model.MACAddress);

            Assert.Equal(0, service.Delete(where, out strReturn));
            Assert.Null(service.GetModel(where));
        }
    }
}
