/*
 * Tests the output-integration settings service, which stores serial-port, file, UDP and
 * middleware output options. The first test empties the table with Delete("") before adding, so
 * its settings row can be found by FileName and as the newest id. UpdateState takes a state value
 * and a flag column name; the tests expect State to change only when that flag is set on the row.
 * The second test checks that empty strings become database nulls and that a bad flag name is
 * reported.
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
    public class OutputintegrationServiceTests
    {
        private readonly string cn;

        public OutputintegrationServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// Builds a fully populated settings model; only FileName varies, so each test can find its
        /// own row.
        /// </summary>
        private static Outputintegration NewModel(string fileName)
        {
            return new Outputintegration
            {
                State = 1, COMPort = "COM3", COMBaudRate = "9600", COMParity = "None", COMDataBits = "8", COMStopBits = "1",
                CallDirectionMark = 1, CallTypeMark = 0, CallDirectionPar = "呼入,呼出", CallTypePar = "市话", OutputPath = "out", SendCoding = "GBK",
                IsStartFileOutput = 1, IsStartUDP = 0, IsStartCOM = 1, FileName = fileName, OutputFormat = "txt", RecordRemoteIP = "127.0.0.1", Port = 9000,
                OutputField = "CallNumber", OutputString = "{0},{1}", Compart = ",", OutputMode = "1", SerialPortProtocol = "协议",
                InOutParameter = "in", ExtensionGradeParameter = "grade", WineTubeWakeParameter = "wake", MiddleWareParameter = "mw",
                IsCheckInOut = 1, IsWare = 0, IsOutput = 1, OutputType = "file", IsFTMNB = 0, MiddleRoomStateParameter = "room", MiddleMNBParameter = "mnb",
                ExchangeHousesParameter = "房态"
            };
        }

        [Fact]
        public void OutputIntegration()
        {
            IOutputintegrationService service = new OutputintegrationService(cn);
            string strReturn;
            // An empty filter deletes every settings row, so the empty-filter GetObject below sees
            // only this test's row.
            Assert.Equal(0, service.Delete("", out strReturn));
            Assert.Equal(0, service.Add(NewModel("output.txt"), out strReturn));
            int id = Convert.ToInt32(service.GetObject("OutputIntegrationID", "FileName='output.txt'"));
            Assert.True(service.Exists(id));

            Outputintegration model = service.GetModel(id);
            Assert.Equal("COM3", model.COMPort);
            Assert.Equal("呼入,呼出", model.CallDirectionPar);
            Assert.Equal("协议", model.SerialPortProtocol);
            Assert.Equal(9000, model.Port);
            Assert.Equal("mnb", model.MiddleMNBParameter);
            Assert.Equal("房态", model.ExchangeHousesParameter);

            model.Port = 9100;
            model.ExchangeHousesParameter = "换房";
            Assert.Equal(0, service.Update(model, out strReturn));
            model = service.GetModel(id);
            Assert.Equal(9100, model.Port);
            Assert.Equal("换房", model.ExchangeHousesParameter);

            // IsStartFileOutput is 1 on the row, so setting state 0 through that flag changes
            // State.
            Assert.Equal(0, service.UpdateState(0, "IsStartFileOutput", out strReturn));
            Assert.Equal(0, service.GetModel(id).State);
            // IsStartUDP is 0 on the row, so this call returns 0 but State stays 0.
            Assert.Equal(0, service.UpdateState(1, "IsStartUDP", out strReturn));
            Assert.Equal(0, service.GetModel(id).State);

            // An empty filter with descending id order returns the newest row's FileName.
            Assert.Equal("output.txt", service.GetObject("FileName", "", "OutputIntegrationID desc"));
            Assert.Single(service.GetDataTable("FileName='output.txt'").Rows);
            Assert.Equal(0, service.Delete("OutputIntegrationID=" + id, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void EmptyStringsStoredAsNullAndFailureReported()
        {
            IOutputintegrationService service = new OutputintegrationService(cn);
            string strReturn;
            Outputintegration model = NewModel("empty.txt");
            // Empty COMPort and OutputString are expected back as DBNull rather than as empty
            // strings.
            model.COMPort = "";
            model.OutputString = "";
            Assert.Equal(0, service.Add(model, out strReturn));
            DataTable table = service.GetDataTable("FileName='empty.txt'");
            Assert.Equal(DBNull.Value, table.Rows[0]["COMPort"]);
            Assert.Equal(DBNull.Value, table.Rows[0]["OutputString"]);

            // An unknown flag column fails with a nonzero return and a message naming it; the row
            // is still deleted afterwards.
            Assert.NotEqual(0, service.UpdateState(1, "NoSuchFlag", out strReturn));
            Assert.Contains("NoSuchFlag", strReturn);
            Assert.Equal(0, service.Delete("FileName='empty.txt'", out strReturn));
        }
    }
}
