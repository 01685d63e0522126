/*
 * Tests ChargecontainareaService, which links charge schemes to telephone areas as pairs of scheme
 * id and area id. Each test creates its own areas under a tag made from a new Guid, so area codes
 * do not collide between runs. Links are added either one at a time from a model, or several at
 * once from a text list of "(scheme,area)" tuples. They are then checked through Exists, GetModel,
 * GetDataTable and GetObject.
 */
using System;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class ChargecontainareaServiceTests
    {
        private readonly string cn;

        public ChargecontainareaServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// Adds count areas with codes tag plus index; a tag "CAxxxxxxxx" with count 3 gives codes
        /// ending 0, 1 and 2. Each generated TelephoneAreaID is read back by its code and returned
        /// in insertion order.
        /// </summary>
        private int[] AddAreas(string tag, int count)
        {
            ITelephoneareaService areas = new TelephoneareaService(cn);
            string msg;
            int[] ids = new int[count];
            for (int i = 0; i < count; i++)
            {
                areas.Add(new Telephonearea { AreaCode = tag + i, Area = tag, AreaName = tag }, out msg);
                ids[i] = Convert.ToInt32(areas.GetObject("TelephoneAreaID", "AreaCode='" + tag + i + "'", ""));
            }
            return ids;
        }

        [Fact]
        public void ChargeSchemeAreas()
        {
            // The first 8 hex characters of a new Guid give a tag that changes on every run.
            string tag = "CA" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int[] areaIDs = AddAreas(tag, 3);
            // Creates the scheme the links point at; ChargeschemeService.Add returns its new id.
            int schemeID = new ChargeschemeService(cn).Add(new Chargescheme { Remark = tag, CallDirection = "去电" }, out string msg);
            IChargecontainareaService service = new ChargecontainareaService(cn);

            Assert.Equal(0, service.Add(new Chargecontainarea { ChargeSchemeID = schemeID, TelephoneAreaID = areaIDs[0] }, out msg));
            Assert.True(service.Exists(schemeID, areaIDs[0]));
            Chargecontainarea model = service.GetModel(schemeID, areaIDs[0]);
            Assert.Equal(areaIDs[0], model.TelephoneAreaID);
            Assert.Equal(0, service.Update(model, out msg));
            Assert.True(service.Exists(schemeID, areaIDs[0]));

            // Builds "(s,a1),(s,a2)". The string overload of Add inserts both pairs, which
            // together with the first link gives three rows for the scheme.
            string batch = string.Format("({0},{1}),({0},{2})", schemeID, areaIDs[1], areaIDs[2]);
            Assert.Equal(0, service.Add(batch, out msg));
            Assert.Equal(3, service.GetDataTable("ChargeSchemeID=" + schemeID).Rows.Count);
            Assert.Equal(3, Convert.ToInt32(service.GetObject("count(*)", "ChargeSchemeID=" + schemeID)));
            // With the ORDER BY argument, the test expects the last area added to have the largest
            // id.
            Assert.Equal(areaIDs[2], Convert.ToInt32(service.GetObject("TelephoneAreaID", "ChargeSchemeID=" + schemeID, "TelephoneAreaID desc")));

            // Deleting by scheme id removes all three links at once.
            Assert.Equal(0, service.Delete("ChargeSchemeID=" + schemeID, out msg));
            Assert.False(service.Exists(schemeID, areaIDs[1]));
            Assert.Null(service.GetModel(schemeID, areaIDs[1]));
        }

        [Fact]
        public void AddOnePairAsTextAndFailureReported()
        {
            string tag = "CB" + Guid.NewGuid().ToString("N").Substring(0, 8);
            int[] areaIDs = AddAreas(tag, 1);
            IChargecontainareaService service = new ChargecontainareaService(cn);
            string msg;
            // The scheme id is 900000 plus the area id, so the pair differs between runs.
            Assert.Equal(0, service.Add(string.Format("({0},{1})", 900000 + areaIDs[0], areaIDs[0]), out msg));
            Assert.True(service.Exists(900000 + areaIDs[0], areaIDs[0]));

            // Inserting the same pair a second time fails, with a nonzero return and a non-empty
            // message.
            Assert.NotEqual(0, service.Add(string.Format("({0},{1})", 900000 + areaIDs[0], areaIDs[0]), out msg));
            Assert.NotEqual("", msg);
        }
    }
}
