/*
 * Checks the sensitive-word service, whose Add takes the word text directly instead of a model and
 * whose GetModel returns a typed object by ID. The lifecycle test adds, reads back, edits and
 * deletes one word, and GetModel returns null for the deleted ID. The second test expects a
 * nonzero code and the database message when a filter names an unknown column.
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
    public class SensitiveWordsServiceTests
    {
        private readonly string cn;

        public SensitiveWordsServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void SensitiveWords()
        {
            ISensitiveWordsService service = new SensitiveWordsService(cn);
            string strReturn;
            Assert.Equal(0, service.Add("SW-敏感", out strReturn));
            Assert.Equal(string.Empty, strReturn);

            DataTable table = service.GetDataTable("Words='SW-敏感'");
            Assert.Single(table.Rows);
            // The key column is read here as ID, while the model exposes it as Id.
            int id = Convert.ToInt32(table.Rows[0]["ID"]);
            SensitiveWords model = service.GetModel(id);
            Assert.Equal(id, model.Id);
            Assert.Equal("SW-敏感", model.Words);

            model.Words = "SW-替换";
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal("SW-替换", service.GetModel(id).Words);

            Assert.Equal(0, service.Delete("ID=" + id, out strReturn));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            ISensitiveWordsService service = new SensitiveWordsService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
