/*
 * Runs the PBX service against the shared "StandIn" database: Add returns the new identity and
 * AddUsingPbx inserts a second row from the same model. Update and Delete return 0 on success.
 * When the where clause names a missing column, Delete returns a nonzero value and puts the
 * database message in strReturn.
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
    public class UsingpbxServiceTests
    {
        private readonly string cn;

        public UsingpbxServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void PbxesInUse()
        {
            // A random eight-character suffix keeps this run's rows apart from others, and the
            // later Brand where clauses rely on it.
            string tag = "UP" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strReturn;
            IUsingpbxService service = new UsingpbxService(cn);
            Usingpbx pbx = new Usingpbx { Brand = tag, Mode = "MD110", CommunName = "串口", CommunDll = "Serial.dll", CommunParam = "COM1", PbxDll = "MD110.dll", PbxParam = "P1", PbxState = true, PBXNAME = "一号交换机" };
            int id = service.Add(pbx, out strReturn);
            Assert.True(id > 0);
            Assert.True(service.Exists(id));
            Assert.Equal(1, Convert.ToInt32(service.GetObject("PbxState", "UsingPbxID=" + id)));

            int id2 = service.AddUsingPbx(pbx, out strReturn);
            // The second identity is expected to follow directly, so no other insert may reach
            // this table between the two calls.
            Assert.Equal(id + 1, id2);
            // The row added by AddUsingPbx comes back without the PBX name even though the model
            // carried one.
            Assert.Null(service.GetModel(id2).PBXNAME);

            Usingpbx model = service.GetModel(id);
            Assert.Equal("MD110.dll", model.PbxDll);
            Assert.Equal("串口", model.CommunName);
            Assert.Equal("一号交换机", model.PBXNAME);
            Assert.True(model.PbxState);

            model.PbxState = false;
            model.PbxParam = "P2";
            // Update reports success as 0, whereas Add returned the identity.
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.False(service.GetModel(id).PbxState);
            // Since 'P2' has no wildcard, like matches only the exact value written by the update.
            DataTable table = service.GetDataTable("Brand='" + tag + "' and PbxParam like 'P2'");
            Assert.Single(table.Rows);
            Assert.Equal(0, Convert.ToInt32(table.Rows[0]["PbxState"]));

            Assert.Equal(0, service.Delete("Brand='" + tag + "'", out strReturn));
            Assert.False(service.Exists(id));
            // Both rows carry the same Brand tag, so the single delete also removed the
            // AddUsingPbx row.
            Assert.Null(service.GetModel(id2));
        }

        [Fact]
        public void FailingStatementGivesMessage()
        {
            IUsingpbxService service = new UsingpbxService(cn);
            string strReturn;
            // The bad column makes the statement fail, and the test checks that the message names
            // that column.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
