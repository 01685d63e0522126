/*
 * Tests CommonpbxparamService. In raw clauses, underscored model properties map to columns without
 * the underscore, such as Feedback_str to FeedbackStr and Target_location to TargetLocation.
 * Boolean properties are stored as the text 是 or 否 and turned back into bool on read.
 * AddCommonPbxParam copies an existing row into a new one, and rows are found by a Guid tag placed
 * in Feedback_str.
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
    public class CommonpbxparamServiceTests
    {
        private readonly string cn;

        public CommonpbxparamServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void CommonPbxParameters()
        {
            string tag = "CP" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strReturn;
            ICommonpbxparamService service = new CommonpbxparamService(cn);
            // The tag in Feedback_str marks this run's rows, so the delete below removes exactly
            // them.
            Commonpbxparam param = new Commonpbxparam { Feedback_str = tag, Target_location = "1,8", Useless_rows = "话单头", Inline_location = "40,4" };
            Assert.Equal(0, service.Add(param, out strReturn));
            int id = Convert.ToInt32(service.GetObject("CommonPbxParamID", "FeedbackStr='" + tag + "'"));
            Assert.True(service.Exists(id));

            Commonpbxparam model = service.GetModel(id);
            Assert.Equal("1,8", model.Target_location);
            Assert.Equal("话单头", model.Useless_rows);
            Assert.Equal("40,4", model.Inline_location);

            // AddCommonPbxParam copies the row with the given id and returns the copy's id, which
            // is larger than the source's. For id -1 it returns -1.
            int copyID = service.AddCommonPbxParam(id, out strReturn);
            Assert.True(copyID > id);
            Commonpbxparam copy = service.GetModel(copyID);
            Assert.Equal(tag, copy.Feedback_str);
            Assert.Equal("话单头", copy.Useless_rows);
            Assert.Equal(-1, service.AddCommonPbxParam(-1, out strReturn));

            model.Target_location = "2,9";
            Assert.Equal(0, service.Update(model, out strReturn));
            DataTable table = service.GetDataTable("FeedbackStr='" + tag + "' and TargetLocation='2,9'");
            Assert.Single(table.Rows);
            Assert.Equal(id, Convert.ToInt32(table.Rows[0]["CommonPbxParamID"]));

            // The copy keeps the same FeedbackStr, so this delete removes both the original and
            // the copy; the null GetModel for copyID confirms it.
            Assert.Equal(0, service.Delete("FeedbackStr='" + tag + "'", out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(copyID));
        }

        [Fact]
        public void BillFlagsStoredAsYesNo()
        {
            string tag = "CF" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strReturn;
            ICommonpbxparamService service = new CommonpbxparamService(cn);
            Assert.Equal(0, service.Add(new Commonpbxparam { Feedback_str = tag, Callin_bill = true, Callout_bill = false, Inline_bill = true }, out strReturn));
            string where = "FeedbackStr='" + tag + "'";
            // GetObject returns the stored text: 是 for true and 否 for false.
            Assert.Equal("是", service.GetObject("CallinBill", where));
            Assert.Equal("否", service.GetObject("CalloutBill", where));

            Commonpbxparam model = service.GetModel(Convert.ToInt32(service.GetObject("CommonPbxParamID", where)));
            // GetModel turns the stored text back into bool values.
            Assert.True(model.Callin_bill);
            Assert.False(model.Callout_bill);
            Assert.True(model.Inline_bill);

            model.Callin_bill = false;
            Assert.Equal(0, service.Update(model, out strReturn));
            // After the update the flag reads 否, which shows Update writes the bool back as text.
            Assert.Equal("否", service.GetObject("CallinBill", where));
        }

        [Fact]
        public void FailingStatementGivesMessage()
        {
            ICommonpbxparamService service = new CommonpbxparamService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
