/*
 * Checks DefaultpbxService end to end, including GetPbxById, which returns the pbx with its
 * CommonPbxParam filled in. A Commonpbxparam row is added first, and its ID is stored as the pbx's
 * PbxParamID. The tag is written into both Brand and the param's FeedbackStr, so seeing it on the
 * loaded param shows that the link was followed. A second test checks the failure code and
 * message, and that GetObject gives null on a bad column.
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
    public class DefaultpbxServiceTests
    {
        private readonly string cn;

        public DefaultpbxServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void DefaultPbxes()
        {
            string tag = "DP" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strReturn;
            ICommonpbxparamService paramService = new CommonpbxparamService(cn);
            // The model property Feedback_str is stored in the FeedbackStr column, which the
            // lookup on the next line filters on.
            Assert.Equal(0, paramService.Add(new Commonpbxparam { Feedback_str = tag, Callin_bill = true }, out strReturn));
            int paramID = Convert.ToInt32(paramService.GetObject("CommonPbxParamID", "FeedbackStr='" + tag + "'"));

            IDefaultpbxService service = new DefaultpbxService(cn);
            Assert.Equal(0, service.Add(new Defaultpbx { Brand = tag, Mode = "M1", PbxParamID = paramID, IsCommon = 1 }, out strReturn));
            int id = Convert.ToInt32(service.GetObject("DefaultPbxID", "Brand='" + tag + "'"));
            Assert.True(service.Exists(id));

            Defaultpbx model = service.GetModel(id);
            Assert.Equal("M1", model.Mode);
            Assert.Equal(paramID, model.PbxParamID);
            Assert.Equal(1, model.IsCommon);

            // Unlike GetModel, GetPbxById also loads the related param row; Brand, Feedback_str
            // and Callin_bill are all checked against the values added.
            Defaultpbx pbx = service.GetPbxById(id);
            Assert.Equal(tag, pbx.Brand);
            Assert.Equal(tag, pbx.CommonPbxParam.Feedback_str);
            Assert.True(pbx.CommonPbxParam.Callin_bill);

            model.Mode = "M2";
            model.IsCommon = 0;
            Assert.Equal(0, service.Update(model, out strReturn));
            DataTable table = service.GetDataTable("Brand='" + tag + "'");
            Assert.Single(table.Rows);
            Assert.Equal("M2", table.Rows[0]["Mode"].ToString());
            // Convert.ToInt32 keeps the check the same whatever integer type the IsCommon column
            // comes back as.
            Assert.Equal(0, Convert.ToInt32(table.Rows[0]["IsCommon"]));

            Assert.Equal(0, service.Delete("DefaultPbxID=" + id, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
            // GetPbxById, like GetModel, returns null once the row is gone.
            Assert.Null(service.GetPbxById(id));
        }

        [Fact]
        public void FailingStatementGivesMessage()
        {
            IDefaultpbxService service = new DefaultpbxService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
            // GetObject with an unknown column and an empty where clause returns null rather than
            // throwing.
            Assert.Null(service.GetObject("NoSuchColumn", ""));
        }
    }
}
