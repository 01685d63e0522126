/*
 * Tests the special communication parameter service through an add, read, update and delete cycle,
 * plus a failure case. Each run tags its row with a random name, so the lookup filters match only
 * that run's data in the shared database. The key is read back with GetObject and used for Exists,
 * GetModel and the delete. After the delete, GetModel returns null.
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
    public class SpecialcommunparamServiceTests
    {
        private readonly string cn;

        public SpecialcommunparamServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void SpecialCommunParameters()
        {
            // The tag is SC followed by the first eight hex characters of a new GUID, which keeps
            // rows from separate runs apart.
            string tag = "SC" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strReturn;
            ISpecialcommunparamService service = new SpecialcommunparamService(cn);
            Assert.Equal(0, service.Add(new Specialcommunparam { CommunName = tag, CommunDll = "Serial.dll", CommunParam = "9600,N,8,1", Brand = "西门子", Mode = "HiPath" }, out strReturn));
            // Add does not return the key, so it is read back through the unique CommunName tag.
            int id = Convert.ToInt32(service.GetObject("SpecialCommunParamID", "CommunName='" + tag + "'"));
            Assert.True(service.Exists(id));

            Specialcommunparam model = service.GetModel(id);
            Assert.Equal("9600,N,8,1", model.CommunParam);
            Assert.Equal("西门子", model.Brand);
            Assert.Equal("HiPath", model.Mode);

            model.CommunParam = "19200,N,8,1";
            Assert.Equal(0, service.Update(model, out strReturn));
            DataTable table = service.GetDataTable("CommunName='" + tag + "'");
            Assert.Single(table.Rows);
            // The cell is typed object, so the parameter text is read through ToString.
            Assert.Equal("19200,N,8,1", table.Rows[0]["CommunParam"].ToString());

            Assert.Equal(0, service.Delete("SpecialCommunParamID=" + id, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void FailingStatementGivesMessage()
        {
            ISpecialcommunparamService service = new SpecialcommunparamService(cn);
            string strReturn;
            // The unknown column makes the delete fail, and the out string is expected to name it.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
