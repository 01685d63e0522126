/*
 * Tests the receive warning log service with a full lifecycle against a live database. The test
 * adds a row, then finds its key as the largest ID for the receiver because Add does not return
 * it. It reads the row back field by field, changes it through both a model update and a raw SET
 * fragment, and deletes it. Further tests show that empty strings and unset dates are stored as
 * NULL, and that failures come back as nonzero results.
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
    public class ReceivewarninglogServiceTests
    {
        private readonly string cn;

        public ReceivewarninglogServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void ReceiveWarningLog()
        {
            IReceivewarninglogService service = new ReceivewarninglogService(cn);
            string strReturn;
            Receivewarninglog model = new Receivewarninglog();
            model.Receiver = "RWL-a";
            // The duration is a DateTime carrying only a time of day, two hours here, and it must
            // read back exactly.
            model.WarningDuration = new DateTime(1900, 1, 1, 2, 0, 0);
            model.SendTime = new DateTime(2024, 6, 1, 12, 0, 0);
            model.ExamineUser = "admin";
            model.ExamineContent = "长时间未收到话单";
            model.ReceiveEmail = "rwl@example.com";
            model.IsSend = 0;
            model.StopTime = new DateTime(2024, 6, 1, 10, 0, 0);
            model.UploadState = 0;
            model.SubfieldID = "S3";
            model.SubfieldName = "分部三";
            model.PBXBrand = "NEC";
            model.PBXModel = "SV9100";
            Assert.Equal(0, service.Add(model, out strReturn));
            Assert.Equal(string.Empty, strReturn);
            // Add does not hand back the key, so the ID is taken as max(ReceiveWarningLogID) over
            // rows with this receiver. This assumes no leftover row with the same receiver has a
            // higher ID.
            int id = Convert.ToInt32(service.GetObject("max(ReceiveWarningLogID)", "Receiver='RWL-a'"));
            Assert.True(service.Exists(id));

            // GetModel maps every column back onto the model; the asserts cover a time-only value,
            // two full timestamps and text fields.
            Receivewarninglog read = service.GetModel(id);
            Assert.Equal(id, read.ReceiveWarningLogID);
            Assert.Equal(new DateTime(1900, 1, 1, 2, 0, 0), read.WarningDuration);
            Assert.Equal(new DateTime(2024, 6, 1, 12, 0, 0), read.SendTime);
            Assert.Equal("长时间未收到话单", read.ExamineContent);
            Assert.Equal(new DateTime(2024, 6, 1, 10, 0, 0), read.StopTime);
            Assert.Equal("分部三", read.SubfieldName);
            Assert.Equal("SV9100", read.PBXModel);
            Assert.Equal("NEC", service.GetObject("PBXBrand", "ReceiveWarningLogID=" + id, "PBXBrand"));
            Assert.Single(service.GetDataTable("Receiver='RWL-a'").Rows);
            DataTable page = service.PageSelect(1, 10, "Receiver='RWL-a'");
            Assert.Single(page.Rows);
            Assert.Equal(id, Convert.ToInt32(page.Rows[0]["ReceiveWarningLogID"]));
            Assert.Equal(1, service.SelectCount("Receiver='RWL-a'"));

            // The model read from the database is edited and written back, so every other column
            // keeps its stored value.
            read.StopTime = new DateTime(2024, 6, 1, 11, 0, 0);
            read.ExamineUser = "auditor";
            Assert.Equal(0, service.Update(read, out strReturn));
            // UpdateContent applies a raw SET fragment to the rows matching its filter. It returns
            // 0 on success and has no out message.
            Assert.Equal(0, service.UpdateContent("IsSend=1", "ReceiveWarningLogID=" + id));
            read = service.GetModel(id);
            Assert.Equal(new DateTime(2024, 6, 1, 11, 0, 0), read.StopTime);
            Assert.Equal("auditor", read.ExamineUser);
            // One re-read confirms both changes together: StopTime and ExamineUser came from
            // Update, and IsSend came from UpdateContent.
            Assert.Equal(1, read.IsSend);

            Assert.Equal(0, service.Delete("ReceiveWarningLogID=" + id, out strReturn));
            // After deletion, Exists is false and GetModel returns null instead of throwing.
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void EmptyValuesStoredAsNull()
        {
            IReceivewarninglogService service = new ReceivewarninglogService(cn);
            string strReturn;
            Receivewarninglog model = new Receivewarninglog();
            model.Receiver = "RWL-empty";
            model.ReceiveEmail = "";
            model.SubfieldID = "";
            Assert.Equal(0, service.Add(model, out strReturn));
            // A single count checks all three rules at once: the empty ReceiveEmail and SubfieldID
            // are stored as NULL, and StopTime, never set on the model, is also NULL.
            Assert.Equal(1, service.SelectCount("Receiver='RWL-empty' and ReceiveEmail is null and SubfieldID is null and StopTime is null"));
            // The cleanup result is not asserted.
            service.Delete("Receiver='RWL-empty'", out strReturn);
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            IReceivewarninglogService service = new ReceivewarninglogService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
            // UpdateContent reports failure only through its nonzero result, since it has no
            // message parameter.
            Assert.NotEqual(0, service.UpdateContent("NoSuchColumn=1", ""));
        }
    }
}
