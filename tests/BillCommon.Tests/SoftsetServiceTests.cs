/*
 * Tests the software settings service, which works on a single row with no key. Exists and
 * GetModel take no argument, and GetDataTable and Delete take a filter that may be empty. The test
 * empties the table, adds a name with a byte array, checks that both come back unchanged, replaces
 * them with Update and then deletes the row by name.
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
    public class SoftsetServiceTests
    {
        private readonly string cn;

        public SoftsetServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void SoftwareSettings()
        {
            ISoftsetService service = new SoftsetService(cn);
            string strReturn;
            byte[] logo = new byte[] { 0x89, 0x50, 0x4E, 0x47, 0x00, 0xFF };

            // An empty filter clears every settings row, so the Exists checks below start from an
            // empty table.
            Assert.Equal(0, service.Delete("", out strReturn));
            Assert.False(service.Exists());
            Assert.Equal(0, service.Add(new Softset { LoginName = "话务计费系统", LoginPath = logo }, out strReturn));
            Assert.True(service.Exists());
            Softset model = service.GetModel();
            Assert.Equal("话务计费系统", model.LoginName);
            Assert.Equal(logo, model.LoginPath);
            Assert.Equal("话务计费系统", service.GetObject("LoginName", ""));
            Assert.Single(service.GetDataTable("").Rows);

            // The update model carries no key. The read-back shows that the single stored row took
            // the new name and bytes.
            Assert.Equal(0, service.Update(new Softset { LoginName = "计费", LoginPath = new byte[] { 1, 2 } }, out strReturn));
            model = service.GetModel();
            Assert.Equal("计费", model.LoginName);
            Assert.Equal(new byte[] { 1, 2 }, model.LoginPath);
            Assert.Single(service.GetDataTable("LoginName='计费'").Rows);

            Assert.Equal(0, service.Delete("LoginName='计费'", out strReturn));
            Assert.False(service.Exists());
            Assert.Null(service.GetModel());
        }
    }
}
