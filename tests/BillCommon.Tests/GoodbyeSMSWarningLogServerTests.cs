/*
 * Tests GoodbyeSMSWarningLogServer. One log row is added, found by its subject and updated through
 * the model after the looked-up ID is copied into it. It is then checked through GetDataTable,
 * GetObject, SelectCount and PageSelect, and deleted. A second test adds three rows under one
 * subject to check page order and that empty strings are stored as NULL. A third test checks the
 * failure code and message.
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
    public class GoodbyeSMSWarningLogServerTests
    {
        private readonly string cn;

        public GoodbyeSMSWarningLogServerTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void GoodbyeSmsWarningLog()
        {
            IGoodbyeSMSWarningLogServer service = new GoodbyeSMSWarningLogServer(cn);
            string strReturn;
            GoodbyeSMSWarningLog model = new GoodbyeSMSWarningLog { Receiver = "王五", ReceiveEmail = "warn@example.com", SendTime = new DateTime(2024, 6, 1, 12, 0, 0), ReceiveObjects = "管理员", SendSubject = "挂机短信报警", SendContent = "短信发送失败", ExamineUser = "审核员", ExamineContent = "待审", IsSend = 0, UploadState = 0, SubfieldID = "1", SubfieldName = "总部", PBXBrand = "Avaya", PBXModel = "S8300" };
            Assert.Equal(0, service.Add(model, out strReturn));
            // Add returns only a status, so the new ID is read back by the subject text.
            int id = Convert.ToInt32(service.GetObject("GoodbyeSMSWarningLogID", "SendSubject='挂机短信报警'"));
            Assert.True(service.Exists(id));

            // Update is given the ID found above rather than relying on Add to have filled it into
            // the model.
            model.GoodbyeSMSWarningLogID = id;
            model.IsSend = 1;
            model.SendTime = new DateTime(2024, 6, 1, 12, 5, 0);
            Assert.Equal(0, service.Update(model, out strReturn));
            DataTable table = service.GetDataTable("GoodbyeSMSWarningLogID=" + id);
            Assert.Equal(1, Convert.ToInt32(table.Rows[0]["IsSend"]));
            // Convert.ToDateTime reads the stored SendTime back so it can be compared with the
            // five-minute-later value written by Update.
            Assert.Equal(new DateTime(2024, 6, 1, 12, 5, 0), Convert.ToDateTime(table.Rows[0]["SendTime"]));
            Assert.Equal("warn@example.com", table.Rows[0]["ReceiveEmail"]);
            // With "GoodbyeSMSWarningLogID desc" as the ordering, the newest matching row supplies
            // PBXModel.
            Assert.Equal("S8300", service.GetObject("PBXModel", "SendSubject='挂机短信报警'", "GoodbyeSMSWarningLogID desc"));
            Assert.Equal(1, service.SelectCount("SendSubject='挂机短信报警'"));
            Assert.Single(service.PageSelect(1, 10, "SendSubject='挂机短信报警'").Rows);

            Assert.Equal(0, service.Delete("GoodbyeSMSWarningLogID=" + id, out strReturn));
            Assert.False(service.Exists(id));
            // After the delete, the subject matches no rows, so the count drops from 1 to 0.
            Assert.Equal(0, service.SelectCount("SendSubject='挂机短信报警'"));
        }

        [Fact]
        public void PageBoundsAndEmptyStringsAsNull()
        {
            IGoodbyeSMSWarningLogServer service = new GoodbyeSMSWarningLogServer(cn);
            string strReturn;
            // Rows are added in the order 1, 2, 3, so each gets a higher ID than the one before.
            for (int i = 1; i <= 3; i++)
            {
                Assert.Equal(0, service.Add(new GoodbyeSMSWarningLog { SendSubject = "报警分页", SendContent = "第" + i + "条", Receiver = "", ReceiveEmail = "" }, out strReturn));
            }
            string where = "SendSubject='报警分页'";
            Assert.Equal(3, service.SelectCount(where));
            // This service pages newest first: page 1 holds rows 3 and 2, page 2 holds only row 1,
            // and page 3 is empty.
            DataTable page1 = service.PageSelect(1, 2, where);
            Assert.Equal(2, page1.Rows.Count);
            Assert.Equal("第3条", page1.Rows[0]["SendContent"]);
            DataTable page2 = service.PageSelect(2, 2, where);
            Assert.Single(page2.Rows);
            Assert.Equal("第1条", page2.Rows[0]["SendContent"]);
            Assert.Empty(service.PageSelect(3, 2, where).Rows);
            // Receiver and ReceiveEmail were given as empty strings and come back as DBNull.
            Assert.Equal(DBNull.Value, page2.Rows[0]["Receiver"]);
            Assert.Equal(DBNull.Value, page2.Rows[0]["ReceiveEmail"]);
            Assert.Equal(0, service.Delete(where, out strReturn));
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            IGoodbyeSMSWarningLogServer service = new GoodbyeSMSWarningLogServer(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
