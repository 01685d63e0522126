/*
 * Tests the recording integration settings service, which keeps one configuration row. The test
 * clears the table, adds a full configuration, and reads it back both through a keyless GetModel
 * and through column lookups. It then switches the row off with a parameterless Update and
 * overwrites it from a new model before deleting it. A second test shows that failures return the
 * database message and that empty strings are stored as NULL.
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
    public class RecordintegrationServiceTests
    {
        private readonly string cn;

        public RecordintegrationServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// The helper fixes every field except the brand name and database address. Its IsStart of
        /// 1 is what the later full update restores.
        /// </summary>
        private static Recordintegration NewIntegration(string brandName, string dataBaseAddress)
        {
            return new Recordintegration
            {
                BrandName = brandName,
                DataBaseType = 1,
                EndTimeField = "end_time",
                CallTimeField = "call_time",
                ExtensionNumField = "ext",
                TrunkNumField = "trunk",
                CallDirectionField = "direction",
                TelephoneNumberField = "tel",
                CallNumberField = "caller",
                CalledNumberField = "called",
                SavePathField = "path",
                FileNameField = "file",
                DataBaseAddress = dataBaseAddress,
                QuerySentence = "select * from 录音表",
                URLPath = "http://127.0.0.1/rec",
                TimeBoundValue = "5",
                IsStart = 1,
                RelationShipType = 2,
                Port = 1433,
                UserName = "rec",
                PassWord = "secret",
                DataBaseName = "Recorder",
                TableNameField = "calls",
                CallDateField = "call_date",
                StartTimeField = "start_time"
            };
        }

        [Fact]
        public void RecordingIntegrationSettings()
        {
            IRecordintegrationService service = new RecordintegrationService(cn);
            string strReturn;
            // Clearing the table with an empty filter first lets the keyless GetModel read exactly
            // this row.
            Assert.Equal(0, service.Delete("", out strReturn));
            Assert.Equal(0, service.Add(NewIntegration("录音34", "127.0.0.30"), out strReturn));

            Recordintegration model = service.GetModel();
            Assert.Equal("录音34", model.BrandName);
            Assert.Equal("select * from 录音表", model.QuerySentence);
            Assert.Equal(1433, model.Port);
            Assert.Equal(1, model.IsStart);
            Assert.Single(service.GetDataTable("BrandName='录音34'").Rows);
            Assert.Equal("127.0.0.30", service.GetObject("DataBaseAddress", "BrandName='录音34'"));
            // With an empty filter, GetObject still returns the lone row's DataBaseName; BrandName
            // is passed as the extra third argument.
            Assert.Equal("Recorder", service.GetObject("DataBaseName", "", "BrandName"));

            // This Update takes no model or filter. After it runs, IsStart reads 0 where it was 1.
            Assert.Equal(0, service.Update(out strReturn));
            Assert.Equal(0, service.GetModel().IsStart);

            Recordintegration changed = NewIntegration("录音34b", "127.0.0.31");
            changed.Port = 3306;
            // Updating from a full model rewrites the brand, the port (1433 becomes 3306) and
            // IsStart, which goes back to 1 from the helper's value.
            Assert.Equal(0, service.Update(changed, out strReturn));
            model = service.GetModel();
            Assert.Equal("录音34b", model.BrandName);
            Assert.Equal(3306, model.Port);
            Assert.Equal(1, model.IsStart);

            Assert.Equal(0, service.Delete("BrandName='录音34b'", out strReturn));
            // With its only row deleted, the keyless GetModel returns null.
            Assert.Null(service.GetModel());
        }

        [Fact]
        public void FailingStatementsReportTheDatabaseMessageAndEmptyValuesAreNull()
        {
            IRecordintegrationService service = new RecordintegrationService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);

            Recordintegration empty = NewIntegration("录音34-empty", "");
            empty.URLPath = "";
            Assert.Equal(0, service.Add(empty, out strReturn));
            DataRow row = service.GetDataTable("BrandName='录音34-empty'").Rows[0];
            // The empty DataBaseAddress and URLPath given to Add are both stored as NULL.
            Assert.Equal(DBNull.Value, row["DataBaseAddress"]);
            Assert.Equal(DBNull.Value, row["URLPath"]);
            Assert.Equal(0, service.Delete("BrandName='录音34-empty'", out strReturn));
        }
    }
}
