/*
 * Tests the print setting service as a single-row table. The test empties the table, adds one
 * setting, and matches it on all eight header and footer values. It then reads the setting through
 * a GetModel that takes no key, updates it, and deletes it. Because GetModel and Update take no
 * key or filter, the test relies on this being the only row.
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
    public class PrintsettingServiceTests
    {
        private readonly string cn;

        public PrintsettingServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void PrintSettings()
        {
            IPrintsettingService service = new PrintsettingService(cn);
            string strReturn;
            // The empty-filter delete runs first so that the table holds only the row added here,
            // which the keyless GetModel and Update then act on.
            Assert.Equal(0, service.Delete("", out strReturn));
            Printsetting model = new Printsetting { HeaderContent = "话费清单", HeaderFontfamily = "宋体", HeaderFontsize = 16, HeaderFontstyle = 1, FooterContent = "第{0}页", FooterFontfamily = "Arial", FooterFontsize = 9, FooterFontstyle = 0 };
            Assert.Equal(0, service.Add(model, out strReturn));
            // Exists compares all eight values. Changing only the header font size from 16 to 12
            // gives false.
            Assert.True(service.Exists("话费清单", "宋体", 16, 1, "第{0}页", "Arial", 9, 0));
            Assert.False(service.Exists("话费清单", "宋体", 12, 1, "第{0}页", "Arial", 9, 0));
            Printsetting read = service.GetModel();
            Assert.Equal("话费清单", read.HeaderContent);
            Assert.Equal("宋体", read.HeaderFontfamily);
            Assert.Equal(9, read.FooterFontsize);

            model.HeaderFontsize = 18;
            model.FooterContent = "页脚";
            // Update receives no key; the header size read back as 18 shows the single row was
            // rewritten.
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal(18, service.GetModel().HeaderFontsize);
            // GetObject returns one named column's value for the row matching the filter, here the
            // footer text just written.
            Assert.Equal("页脚", service.GetObject("FooterContent", "HeaderContent='话费清单'"));
            Assert.Single(service.GetDataTable("HeaderContent='话费清单'").Rows);

            Assert.Equal(0, service.Delete("HeaderContent='话费清单'", out strReturn));
            // Once the only row is deleted, GetModel returns null rather than throwing.
            Assert.Null(service.GetModel());
        }
    }
}
