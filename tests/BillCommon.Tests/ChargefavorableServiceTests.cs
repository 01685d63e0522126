/*
 * Tests ChargefavorableService. A discount row is added under a random scheme id, found again
 * through GetObject, then read, updated and deleted. A second test checks that unset nullable
 * fields read back as null and that a failing delete reports the database message.
 */
using System;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class ChargefavorableServiceTests
    {
        private readonly string cn;

        public ChargefavorableServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void ChargeFavorables()
        {
            // Random.Next(100000) yields 0 to 99999, so the scheme id falls in 700000–799999 and
            // the row can be found by scheme id.
            int schemeID = 700000 + new Random().Next(100000);
            IChargefavorableService service = new ChargefavorableService(cn);
            string msg;
            Assert.Equal(0, service.Add(new Chargefavorable { ChargeSchemeID = schemeID, StartDate = new DateTime(2024, 5, 1, 8, 0, 0), EndDate = new DateTime(2024, 5, 31, 18, 30, 0), StartRate = 0.1m, AfterRate = 0.05m, FavorableType = 1 }, out msg));
            // Add returns 0 rather than the new id, so the id is looked up by scheme.
            int id = Convert.ToInt32(service.GetObject("ChargeFavorableID", "ChargeSchemeID=" + schemeID));
            Assert.True(service.Exists(id));
            Chargefavorable model = service.GetModel(id);
            Assert.Equal(new DateTime(2024, 5, 31, 18, 30, 0), model.EndDate);
            Assert.Equal(0.05m, model.AfterRate);
            Assert.Equal(1, model.FavorableType);
            // The WHERE clause compares StartDate with a text date. 1 May is on or before 10 May,
            // so exactly this row matches.
            Assert.Single(service.GetDataTable("ChargeSchemeID=" + schemeID + " and StartDate <= '2024-05-10 00:00:00'").Rows);

            model.FavorableType = 2;
            model.StartDate = new DateTime(2024, 6, 1, 0, 0, 0);
            Assert.Equal(0, service.Update(model, out msg));
            // The third GetObject argument is an ORDER BY.
            Assert.Equal(2, Convert.ToInt32(service.GetObject("FavorableType", "ChargeFavorableID=" + id, "ChargeFavorableID")));
            Assert.Equal(new DateTime(2024, 6, 1, 0, 0, 0), service.GetModel(id).StartDate);

            Assert.Equal(0, service.Delete("ChargeFavorableID=" + id, out msg));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void NullValuesAndFailureReported()
        {
            // The 800000–899999 range keeps this row apart from the scheme ids of the other test.
            int schemeID = 800000 + new Random().Next(100000);
            IChargefavorableService service = new ChargefavorableService(cn);
            string msg;
            // Only ChargeSchemeID is set. StartDate and StartRate are left unset and are expected
            // back as null.
            Assert.Equal(0, service.Add(new Chargefavorable { ChargeSchemeID = schemeID }, out msg));
            int id = Convert.ToInt32(service.GetObject("ChargeFavorableID", "ChargeSchemeID=" + schemeID));
            Chargefavorable model = service.GetModel(id);
            Assert.Null(model.StartDate);
            Assert.Null(model.StartRate);

            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out msg));
            Assert.Contains("NoSuchColumn", msg);
        }
    }
}
