/*
 * Checks the special PBX parameter service with one row keyed by a random brand tag. The row is
 * added, found through GetObject, read with GetModel, updated and deleted. A second test expects a
 * filter on an unknown column to return a nonzero code and a message that names the column.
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
    public class SpecialpbxparamServiceTests
    {
        private readonly string cn;

        public SpecialpbxparamServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void SpecialPbxParameters()
        {
            string tag = "SP" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strReturn;
            ISpecialpbxparamService service = new SpecialpbxparamService(cn);
            Assert.Equal(0, service.Add(new Specialpbxparam { Brand = tag, Mode = "HiPath", PbxParam = "话单格式A" }, out strReturn));
            // Add does not return the new row's key, so the key is looked up by the unique brand
            // tag.
            int id = Convert.ToInt32(service.GetObject("SpecialPbxParamID", "Brand='" + tag + "'"));
            Assert.True(service.Exists(id));

            Specialpbxparam model = service.GetModel(id);
            Assert.Equal("HiPath", model.Mode);
            Assert.Equal("话单格式A", model.PbxParam);

            model.PbxParam = "话单格式B";
            Assert.Equal(0, service.Update(model, out strReturn));
            DataTable table = service.GetDataTable("Brand='" + tag + "'");
            Assert.Single(table.Rows);
            // The cell is typed object, so it is compared after ToString.
            Assert.Equal("话单格式B", table.Rows[0]["PbxParam"].ToString());

            // After a delete by key, Exists returns false and GetModel returns null, which is how
            // a missing row is reported.
            Assert.Equal(0, service.Delete("SpecialPbxParamID=" + id, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void FailingStatementGivesMessage()
        {
            ISpecialpbxparamService service = new SpecialpbxparamService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
