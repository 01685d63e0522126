/*
 * Exercises IntegrationwarninglogService the same way as the duration log tests. A fully filled
 * model is added, found again as the highest ID for its receiver, read back field by field,
 * updated and deleted. LastDuration is a span held as a time on 1 January 1900. Empty strings and
 * a StopTime left unset are stored as NULL.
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
    public class IntegrationwarninglogServiceTests
    {
        private readonly string cn;

        public IntegrationwarninglogServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void IntegrationWarningLog()
        {
            IIntegrationwarninglogService service = new IntegrationwarninglogService(cn);
            string strReturn;
            Integrationwarninglog model = new Integrationwarninglog();
            model.Receiver = "IWL-a";
            model.StopTime = new DateTime(2024, 7, 3, 8, 0, 0);
            // A span of one and a half hours is held as 01:30:00 on 1900-01-01.
            model.LastDuration = new DateTime(1900, 1, 1, 1, 30, 0);
            model.OutputType = 2;
            model.RecordRemoteIP = "127.0.0.1";
            model.Port = "9000";
            model.ExamineUser = "admin";
            model.ExamineContent = "集成输出中断";
            model.ReceiveEmail = "iwl@example.com";
            model.IsSend = 0;
            model.SendTime = new DateTime(2024, 7, 3, 9, 30, 0);
            model.UploadState = 0;
            model.SubfieldID = "S4";
            model.SubfieldName = "分部四";
            model.PBXBrand = "Panasonic";
            model.PBXModel = "TDA";
            Assert.Equal(0, service.Add(model, out strReturn));
            // A successful Add leaves strReturn empty.
            Assert.Equal(string.Empty, strReturn);
            // The receiver value is fixed, so the highest ID among its rows is the row just added.
            int id = Convert.ToInt32(service.GetObject("max(IntegrationWarningLogID)", "Receiver='IWL-a'"));
            Assert.True(service.Exists(id));

            Integrationwarninglog read = service.GetModel(id);
            Assert.Equal(id, read.IntegrationWarningLogID);
            Assert.Equal(new DateTime(2024, 7, 3, 8, 0, 0), read.StopTime);
            Assert.Equal(new DateTime(1900, 1, 1, 1, 30, 0), read.LastDuration);
            Assert.Equal(2, read.OutputType);
            Assert.Equal("127.0.0.1", read.RecordRemoteIP);
            Assert.Equal("9000", read.Port);
            Assert.Equal("集成输出中断", read.ExamineContent);
            Assert.Equal("TDA", read.PBXModel);
            // GetObject returns the column's value as a boxed DateTime rather than text, so it
            // compares equal to the DateTime directly.
            Assert.Equal(new DateTime(2024, 7, 3, 9, 30, 0), service.GetObject("SendTime", "IntegrationWarningLogID=" + id, "SendTime"));
            Assert.Single(service.GetDataTable("Receiver='IWL-a'").Rows);

            read.Port = "9001";
            read.IsSend = 1;
            // Only Port and IsSend change; reloading afterwards shows SendTime kept its original
            // value.
            Assert.Equal(0, service.Update(read, out strReturn));
            read = service.GetModel(id);
            Assert.Equal("9001", read.Port);
            Assert.Equal(1, read.IsSend);
            Assert.Equal(new DateTime(2024, 7, 3, 9, 30, 0), read.SendTime);

            Assert.Equal(0, service.Delete("IntegrationWarningLogID=" + id, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void EmptyValuesStoredAsNull()
        {
            IIntegrationwarninglogService service = new IntegrationwarninglogService(cn);
            string strReturn;
            Integrationwarninglog model = new Integrationwarninglog();
            model.Receiver = "IWL-empty";
            model.RecordRemoteIP = "";
            model.Port = "";
            Assert.Equal(0, service.Add(model, out strReturn));
            // GetObject can also return an aggregate: count(*) over the row whose empty
            // RecordRemoteIP and Port and unset StopTime are all NULL must be 1.
            Assert.Equal(1, Convert.ToInt32(service.GetObject("count(*)", "Receiver='IWL-empty' and RecordRemoteIP is null and Port is null and StopTime is null")));
            service.Delete("Receiver='IWL-empty'", out strReturn);
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            IIntegrationwarninglogService service = new IntegrationwarninglogService(cn);
            string strReturn;
            // The bad column makes the delete fail; a nonzero code and the column name in
            // strReturn are expected.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
