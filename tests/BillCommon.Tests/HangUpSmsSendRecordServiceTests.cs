/*
 * Covers HangUpSmsSendRecordService, whose key is MsgID and whose send date and time are strings.
 * Besides the add, read, query and paging checks, one test passes a SqlTrans begun by the caller
 * into Add. A committed insert is visible afterwards, and a rolled-back one is not. Each test
 * filters on its own receive number.
 */
using System;
using System.Data;
using Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class HangUpSmsSendRecordServiceTests
    {
        private readonly string cn;

        public HangUpSmsSendRecordServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void HangUpSmsSendRecords()
        {
            IHangUpSmsSendRecordService service = new HangUpSmsSendRecordService(cn);
            string strReturn;
            HangUpSmsSendRecord model = new HangUpSmsSendRecord { ExamineContent = "待审核", ExamineUser = "审核员", SendDate = "2024-05-06", SendTime = "10:20:30", ReceiveNumber = "13900005601", MsgContent = "挂机短信内容", MsgWordsCount = 8, MsgCount = 1, SendResult = 1, CallDirection = "呼入" };
            Assert.Equal(0, service.Add(model, out strReturn));
            // The new record is found by its receive number, since Add returns only a status.
            int id = Convert.ToInt32(service.GetObject("MsgID", "ReceiveNumber='13900005601'"));
            Assert.True(service.Exists(id));

            HangUpSmsSendRecord read = service.GetModel(id);
            Assert.Equal("挂机短信内容", read.MsgContent);
            // SendDate is stored and returned as the same text, "2024-05-06".
            Assert.Equal("2024-05-06", read.SendDate);
            Assert.Equal("审核员", read.ExamineUser);
            Assert.Equal(1, read.SendResult);

            // This UpdateContent takes the new ExamineContent text and the MsgID, not raw SQL
            // clauses.
            Assert.Equal(0, service.UpdateContent("审核通过", id));
            Assert.Equal("审核通过", service.GetModel(id).ExamineContent);
            // The ordering "MsgID desc" makes the newest matching record supply CallDirection.
            Assert.Equal("呼入", service.GetObject("CallDirection", "ReceiveNumber='13900005601'", "MsgID desc"));
            Assert.Single(service.GetDataTable("ReceiveNumber='13900005601'").Rows);
            Assert.Equal(1, service.SelectCount("ReceiveNumber='13900005601'"));
            Assert.Equal(id, Convert.ToInt32(service.PageSelect(1, 10, "ReceiveNumber='13900005601'").Rows[0]["MsgID"]));
            // An ID 100000 above the new one is taken to be absent: Exists is false and GetModel
            // returns null.
            Assert.False(service.Exists(id + 100000));
            Assert.Null(service.GetModel(id + 100000));
        }

        [Fact]
        public void AddInCallersTransaction()
        {
            IHangUpSmsSendRecordService service = new HangUpSmsSendRecordService(cn);
            // The transaction is begun on the connection string with ReadCommitted; the Add
            // overload that takes it returns 0 on success and has no message output.
            var trans = new SqlTrans();
            trans.BeginTrans(cn, IsolationLevel.ReadCommitted);
            Assert.Equal(0, service.Add(new HangUpSmsSendRecord { ReceiveNumber = "13900005602", MsgContent = "事务短信", MsgCount = 1, SendResult = 0, CallDirection = "呼出" }, trans));
            // CommitTrans returns true on success; only then does the separate count query see the
            // row.
            Assert.True(trans.CommitTrans());
            Assert.Equal(1, service.SelectCount("ReceiveNumber='13900005602'"));
            Assert.Equal("呼出", service.GetObject("CallDirection", "ReceiveNumber='13900005602'"));

            trans = new SqlTrans();
            trans.BeginTrans(cn, IsolationLevel.ReadCommitted);
            Assert.Equal(0, service.Add(new HangUpSmsSendRecord { ReceiveNumber = "13900005603", MsgContent = "回滚短信" }, trans));
            // After the rollback, the insert made inside the transaction is gone, so the count is
            // 0.
            trans.RollbackTrans();
            Assert.Equal(0, service.SelectCount("ReceiveNumber='13900005603'"));
        }

        [Fact]
        public void PageBoundsAndEmptyStringsAsNull()
        {
            IHangUpSmsSendRecordService service = new HangUpSmsSendRecordService(cn);
            string strReturn;
            for (int i = 1; i <= 3; i++)
            {
                Assert.Equal(0, service.Add(new HangUpSmsSendRecord { ReceiveNumber = "13900005610", MsgContent = "分页" + i, ExamineUser = "", CallDirection = "" }, out strReturn));
            }
            string where = "ReceiveNumber='13900005610'";
            Assert.Equal(3, service.SelectCount(where));
            // Pages come newest first: page 1 holds "分页3" then "分页2", page 2 holds "分页1", and page
            // 3 is empty.
            DataTable page1 = service.PageSelect(1, 2, where);
            Assert.Equal(2, page1.Rows.Count);
            Assert.Equal("分页3", page1.Rows[0]["MsgContent"]);
            Assert.Equal("分页2", page1.Rows[1]["MsgContent"]);
            DataTable page2 = service.PageSelect(2, 2, where);
            Assert.Single(page2.Rows);
            Assert.Equal("分页1", page2.Rows[0]["MsgContent"]);
            Assert.Empty(service.PageSelect(3, 2, where).Rows);
            // ExamineUser and CallDirection were given as empty strings and are read back as
            // DBNull.
            Assert.Equal(DBNull.Value, page2.Rows[0]["ExamineUser"]);
            Assert.Equal(DBNull.Value, page2.Rows[0]["CallDirection"]);
        }
    }
}
