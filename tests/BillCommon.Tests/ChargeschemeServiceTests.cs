/*
 * Tests ChargeschemeService. It first creates a tagged telephone area and an operator that refers
 * to that area code, so a scheme can be joined through to an area name. It then adds a fully
 * filled scheme and reads it through GetModel, GetObject, GetDataTable and the joined
 * GetDataTableByWhere before updating and deleting it. The second test shows that empty strings
 * and unset values are stored as NULL and that a failing delete returns the database message.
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
    public class ChargeschemeServiceTests
    {
        private readonly string cn;

        public ChargeschemeServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void ChargingSchemes()
        {
            string tag = "CS" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string msg;
            // The area's code is the tag and its name is "Shenzhen" plus the tag; the joined query
            // below is expected to return that name.
            new TelephoneareaService(cn).Add(new Telephonearea { AreaCode = tag, Area = "Guangdong", AreaName = "Shenzhen" + tag }, out msg);
            // OperatorService.Add returns the new operator id, which the scheme references.
            int operatorID = new OperatorService(cn).Add(new Operator { OperatorName = "Op" + tag, AreaCode = tag, IsDefault = 0 }, out msg);
            IChargeschemeService service = new ChargeschemeService(cn);

            // Add returns the new ChargeSchemeID, which is positive on success.
            int id = service.Add(new Chargescheme { AfterRate = 0.25m, TelephoneTrafficType = 2, IsAddLocalCharge = 1, Remark = tag, OperatorID = operatorID, CallDirection = "去电", HeadCode = "010", TargetNum = "8888", StartDuration = 180, StartInterval = 60, StartRate = 0.5m, AfterInterval = 60 }, out msg);
            Assert.True(id > 0, msg);
            Assert.True(service.Exists(id));
            Chargescheme model = service.GetModel(id);
            Assert.Equal("去电", model.CallDirection);
            Assert.Equal(0.25m, model.AfterRate);
            Assert.Equal(180, model.StartDuration);
            Assert.Equal("8888", model.TargetNum);
            Assert.Equal(tag, service.GetObject("Remark", "ChargeSchemeID=" + id));
            Assert.Equal(id, Convert.ToInt32(service.GetObject("ChargeSchemeID", "Remark='" + tag + "'", "ChargeSchemeID desc")));
            Assert.Single(service.GetDataTable("Remark='" + tag + "'").Rows);
            // The alias "c." qualifies the scheme table inside the joined query.
            DataTable joined = service.GetDataTableByWhere("c.ChargeSchemeID=" + id);
            Assert.Equal("Shenzhen" + tag, joined.Rows[0]["AreaName"]);

            model.CallDirection = "来电";
            model.StartRate = 0.75m;
            Assert.Equal(0, service.Update(model, out msg));
            model = service.GetModel(id);
            Assert.Equal("来电", model.CallDirection);
            Assert.Equal(0.75m, model.StartRate);

            Assert.Equal(0, service.Delete("ChargeSchemeID=" + id, out msg));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void EmptyValuesStoredAsNullAndFailureReported()
        {
            IChargeschemeService service = new ChargeschemeService(cn);
            string msg;
            int id = service.Add(new Chargescheme { Remark = "", HeadCode = "", CallDirection = "来电" }, out msg);
            Assert.True(id > 0);
            // Empty Remark and HeadCode are stored as NULL, and AfterRate, never set, is NULL too;
            // the count is 1 only if all three hold.
            Assert.Equal(1, Convert.ToInt32(service.GetObject("count(*)", "ChargeSchemeID=" + id + " and Remark is null and HeadCode is null and AfterRate is null")));

            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out msg));
            // The message contains the database error text naming the unknown column.
            Assert.Contains("NoSuchColumn", msg);
        }
    }
}
