/*
 * Tests the SMS template service in four areas: plain calls that report through an out message,
 * calls that join a SqlTrans the test owns, lookup of the neighbouring primary key, and storage of
 * empty strings. For the transactional overloads, the test begins the transaction, passes it to
 * each call and commits or rolls it back itself. Results are checked only after CommitTrans or
 * RollbackTrans. Each test removes what it added by filter.
 */
using System;
using System.Data;
using Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class SmstemplateServiceTests
    {
        private readonly string cn;

        public SmstemplateServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void SmsTemplates()
        {
            ISmstemplateService service = new SmstemplateService(cn);
            string strReturn;
            Smstemplate model = new Smstemplate { TemeplateName = "挂机短信", DepartmentName = "销售部", DepartmentId = "3", EmployeeId = "12", EmployeeName = "张三", CallInMsg = 1, CallOutMsg = 0, SignName = "【计费】", MsgContent = "感谢来电", MsgWordsNumber = 4, MsgWordsCount = 8, MsgSendType = 2 };
            Assert.Equal(0, service.Add(model, out strReturn));
            // Add does not return the new key, so it is fetched with GetObject by template name.
            // The column is spelled temeplateId, and that spelling must stay because it is used as
            // SQL text.
            int id = Convert.ToInt32(service.GetObject("temeplateId", "temeplateName='挂机短信'"));
            Assert.True(service.Exists(id));

            Smstemplate read = service.GetModel(id);
            Assert.Equal("挂机短信", read.TemeplateName);
            Assert.Equal("销售部", read.DepartmentName);
            Assert.Equal("12", read.EmployeeId);
            Assert.Equal("感谢来电", read.MsgContent);
            Assert.Equal(2, read.MsgSendType);

            read.MsgContent = "欢迎再次来电";
            read.MsgSendType = 1;
            Assert.Equal(0, service.Update(read, out strReturn));
            read = service.GetModel(id);
            Assert.Equal("欢迎再次来电", read.MsgContent);
            Assert.Equal(1, read.MsgSendType);
            // The third argument to GetObject is an order clause. With a single matching row, the
            // order does not change the result.
            Assert.Equal("【计费】", service.GetObject("SignName", "temeplateName='挂机短信'", "temeplateId desc"));
            Assert.Single(service.GetDataTable("temeplateName='挂机短信'").Rows);
            // Only one template has this name, so no row follows it. The Down lookup therefore
            // returns an empty string rather than null.
            Assert.Equal("", service.GetPrevOrNextPrimaryKey("m_smstemplate", "temeplateId", id.ToString(), "temeplateName='挂机短信'", "temeplateId", Enums.UpDownType.Down));

            Assert.Equal(0, service.Delete("temeplateId=" + id, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void CommittedTransaction()
        {
            ISmstemplateService service = new SmstemplateService(cn);
            var trans = new SqlTrans();
            trans.BeginTrans(cn, IsolationLevel.ReadCommitted);
            // The overload that takes a SqlTrans returns 0 on success and has no out message. The
            // insert becomes durable only when the transaction commits below.
            Assert.Equal(0, service.Add(new Smstemplate { TemeplateName = "事务新增", DepartmentName = "财务部", DepartmentId = "4,5", EmployeeId = "21,22", EmployeeName = "李四", CallInMsg = 0, CallOutMsg = 1, SignName = "【事务】", MsgContent = "事务短信", MsgWordsNumber = 4, MsgWordsCount = 10, MsgSendType = 2 }, trans));
            Assert.True(trans.CommitTrans());
            int id = Convert.ToInt32(service.GetObject("temeplateId", "SignName='【事务】'"));
            Smstemplate model = service.GetModel(id);
            // Comma-separated department and employee lists are stored as plain strings and come
            // back unchanged.
            Assert.Equal("4,5", model.DepartmentId);
            Assert.Equal("21,22", model.EmployeeId);
            Assert.Equal("事务短信", model.MsgContent);
            Assert.Equal("事务新增", model.TemeplateName);
            Assert.Equal(2, model.MsgSendType);

            model.TemeplateName = "事务模板";
            model.MsgContent = "事务短信改";
            model.MsgSendType = 1;
            // A new SqlTrans is created and begun for each step, and it is committed before the
            // result is read.
            trans = new SqlTrans();
            trans.BeginTrans(cn, IsolationLevel.ReadCommitted);
            Assert.Equal(0, service.Update(model, trans));
            Assert.True(trans.CommitTrans());
            Assert.Equal("事务短信改", service.GetModel(id).MsgContent);
            Assert.Equal("事务模板", service.GetModel(id).TemeplateName);
            Assert.Equal(1, service.GetModel(id).MsgSendType);

            trans = new SqlTrans();
            trans.BeginTrans(cn, IsolationLevel.ReadCommitted);
            Assert.Equal(0, service.Delete("temeplateId=" + id, trans));
            Assert.True(trans.CommitTrans());
            Assert.False(service.Exists(id));
        }

        [Fact]
        public void FailedTransactionLeavesNothing()
        {
            ISmstemplateService service = new SmstemplateService(cn);
            var trans = new SqlTrans();
            trans.BeginTrans(cn, IsolationLevel.ReadCommitted);
            // Only the sign name and the content are set, so the other fields keep their model
            // defaults.
            Assert.Equal(0, service.Add(new Smstemplate { SignName = "【回滚】", MsgContent = "不应留下" }, trans));
            // The bad column makes this statement fail inside the transaction, and the
            // transactional overload reports the failure as -1.
            Assert.Equal(-1, service.Delete("NoSuchColumn=1", trans));
            // The rollback must also undo the earlier insert, and the empty lookup below confirms
            // that it did.
            trans.RollbackTrans();
            Assert.Empty(service.GetDataTable("SignName='【回滚】'").Rows);
        }

        [Fact]
        public void PrevOrNextPrimaryKeyAtBothEnds()
        {
            ISmstemplateService service = new SmstemplateService(cn);
            string strReturn;
            // All three templates share one sign name, so the filter keeps them apart from rows
            // made by other tests.
            for (int i = 1; i <= 3; i++)
            {
                Assert.Equal(0, service.Add(new Smstemplate { TemeplateName = "翻页" + i, SignName = "【翻页】" }, out strReturn));
            }
            // The filter string carries an order by clause, so rows come back in key order and
            // indexes 0, 1 and 2 are the first, middle and last keys.
            DataTable table = service.GetDataTable("SignName='【翻页】' order by temeplateId");
            string first = table.Rows[0]["temeplateId"].ToString();
            string middle = table.Rows[1]["temeplateId"].ToString();
            string last = table.Rows[2]["temeplateId"].ToString();
            string where = "SignName='【翻页】'";

            // Up from the first key and Down from the last key both return an empty string. Down
            // from the first key and Up from the last key both reach the middle key, so the lookup
            // follows temeplateId order within the filter.
            Assert.Equal("", service.GetPrevOrNextPrimaryKey("m_smstemplate", "temeplateId", first, where, "temeplateId", Enums.UpDownType.Up));
            Assert.Equal(middle, service.GetPrevOrNextPrimaryKey("m_smstemplate", "temeplateId", first, where, "temeplateId", Enums.UpDownType.Down));
            Assert.Equal(middle, service.GetPrevOrNextPrimaryKey("m_smstemplate", "temeplateId", last, where, "temeplateId", Enums.UpDownType.Up));
            Assert.Equal("", service.GetPrevOrNextPrimaryKey("m_smstemplate", "temeplateId", last, where, "temeplateId", Enums.UpDownType.Down));
            // Deleting by the shared filter removes all three rows in one call.
            Assert.Equal(0, service.Delete(where, out strReturn));
        }

        [Fact]
        public void EmptyStringsStoredAsNull()
        {
            ISmstemplateService service = new SmstemplateService(cn);
            string strReturn;
            // The department and employee names are set to empty strings on purpose, and the lines
            // below expect them to be stored as DBNull.
            Assert.Equal(0, service.Add(new Smstemplate { TemeplateName = "空值", DepartmentName = "", EmployeeName = "", SignName = "【计费】" }, out strReturn));
            DataTable table = service.GetDataTable("temeplateName='空值'");
            Assert.Equal(DBNull.Value, table.Rows[0]["DepartmentName"]);
            Assert.Equal(DBNull.Value, table.Rows[0]["EmployeeName"]);
            Assert.Equal(0, service.Delete("temeplateName='空值'", out strReturn));
        }
    }
}
