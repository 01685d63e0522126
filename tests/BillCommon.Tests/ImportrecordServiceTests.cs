/*
 * Tests ImportrecordService using rows built by NewImport, which differ only in extension number
 * and error text. The first test adds, reads, updates and deletes a row found by ExtensionNum. The
 * second test checks that a failing delete returns the database's message and that an empty
 * ErrorInfo is stored as NULL.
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
    public class ImportrecordServiceTests
    {
        private readonly string cn;

        public ImportrecordServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// CallDate is a DateTime, while StartTime, EndTime and CallDuration are strings; GetModel
        /// returns these strings as given, such as "00:03:20".
        /// </summary>
        private static Importrecord NewImport(string extensionNum, string errorInfo)
        {
            return new Importrecord
            {
                CarryPassword = "8888",
                ImportState = 0,
                ErrorInfo = errorInfo,
                ExtensionNum = extensionNum,
                CallDate = new DateTime(2031, 4, 5, 14, 0, 0),
                StartTime = "14:00:00",
                EndTime = "14:03:20",
                CallDuration = "00:03:20",
                TrunkNum = "T02",
                CallDirection = 1,
                CallNumber = "13900003232"
            };
        }

        [Fact]
        public void ImportRecords()
        {
            IImportrecordService service = new ImportrecordService(cn);
            string strReturn;
            string where = "ExtensionNum='I32'";
            Assert.Equal(0, service.Add(NewImport("I32", "号码错误"), out strReturn));
            // The row is found by its extension number, since Add returns only a status.
            int id = Convert.ToInt32(service.GetObject("ImportRecordID", where));
            Assert.True(service.Exists(id));

            Importrecord model = service.GetModel(id);
            Assert.Equal("号码错误", model.ErrorInfo);
            Assert.Equal(new DateTime(2031, 4, 5, 14, 0, 0), model.CallDate);
            Assert.Equal(1, model.CallDirection);
            Assert.Equal("00:03:20", model.CallDuration);
            Assert.Single(service.GetDataTable(where).Rows);
            // The third argument orders the matches by descending ID, so the newest row supplies
            // CallNumber.
            Assert.Equal("13900003232", service.GetObject("CallNumber", where, "ImportRecordID desc"));

            model.ImportState = 1;
            model.ErrorInfo = "已导入";
            Assert.Equal(0, service.Update(model, out strReturn));
            // The model is reloaded so the checks see the stored values, not the ones just
            // assigned.
            model = service.GetModel(id);
            Assert.Equal(1, model.ImportState);
            Assert.Equal("已导入", model.ErrorInfo);

            // Deleting by the extension-number clause removes the row, so Exists is false and
            // GetModel returns null.
            Assert.Equal(0, service.Delete(where, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void FailingStatementsReportTheDatabaseMessageAndEmptyValuesAreNull()
        {
            IImportrecordService service = new ImportrecordService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);

            Assert.Equal(0, service.Add(NewImport("I32-empty", ""), out strReturn));
            // The empty ErrorInfo is read back through GetDataTable as DBNull.
            Assert.Equal(DBNull.Value, service.GetDataTable("ExtensionNum='I32-empty'").Rows[0]["ErrorInfo"]);
            Assert.Equal(0, service.Delete("ExtensionNum='I32-empty'", out strReturn));
        }
    }
}
