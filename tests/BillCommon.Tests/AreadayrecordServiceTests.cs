/*
 * Runs AreadayrecordService over per-area daily call records, all tagged with SubfieldID 'SF25' so
 * one where clause selects them. GetDataTable_Old returns the raw rows, while GetDataTable returns
 * one summed row per area and leaves the '未知' area out. The second test checks that a failing
 * statement reports the database message and that an empty AreaName is stored as DBNull.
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
    public class AreadayrecordServiceTests
    {
        private readonly string cn;

        public AreadayrecordServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// Scales every measure by n: for example, n=2 gives CallCount 2, CallDuration 120 and
        /// CallCharge 1.0m, which lets the summed totals below be checked by hand.
        /// </summary>
        private static Areadayrecord AreaDay(string area, string areaName, DateTime date, int n)
        {
            return new Areadayrecord
            {
                Area = area,
                AreaName = areaName,
                CallCount = n,
                CallDuration = 60 * n,
                CallCharge = 0.5m * n,
                RecordDate = date,
                UploadState = 0,
                SubfieldID = "SF25",
                SubfieldName = "一组",
                PBXBrand = "Avaya",
                PBXModel = "S8300",
                CallDurationFormat = "00:01:00",
                CallDirection = "去电"
            };
        }

        [Fact]
        public void AreaDailyRecords()
        {
            IAreadayrecordService service = new AreadayrecordService(cn);
            string strReturn;
            string where = "SubfieldID='SF25'";
            // Four rows follow: area A1 on two days with n=1 and n=2, area A2 with n=4, and the
            // '未知' area with n=8.
            Assert.Equal(0, service.Add(AreaDay("A1", "北京", new DateTime(2031, 3, 1), 1), out strReturn));
            Assert.Equal(0, service.Add(AreaDay("A1", "北京", new DateTime(2031, 3, 2), 2), out strReturn));
            Assert.Equal(0, service.Add(AreaDay("A2", "上海", new DateTime(2031, 3, 1), 4), out strReturn));
            Assert.Equal(0, service.Add(AreaDay("未知", "未知", new DateTime(2031, 3, 1), 8), out strReturn));

            // Only one row has Area 'A2', so GetObject returns its key.
            int id = Convert.ToInt32(service.GetObject("AreaDayRecordID", "Area='A2'"));
            Assert.True(service.Exists(id));
            Areadayrecord model = service.GetModel(id);
            Assert.Equal("上海", model.AreaName);
            Assert.Equal(4, model.CallCount);
            // With n=4, the charge is 0.5m * 4 = 2m.
            Assert.Equal(2m, model.CallCharge);
            Assert.Equal(new DateTime(2031, 3, 1), model.RecordDate);
            Assert.Equal("00:01:00", model.CallDurationFormat);
            // A1 has rows for March 1 and March 2; ordering by RecordDate descending returns the
            // March 2 row, built with n=2.
            Assert.Equal(2, Convert.ToInt32(service.GetObject("CallCount", "Area='A1'", "RecordDate desc")));
            Assert.Equal(4, service.GetDataTable_Old(where).Rows.Count);

            // A1's two rows are summed: CallCount 1+2=3, CallDuration 60+120=180 and CallCharge
            // 0.5+1.0=1.5. The '未知' row is left out, so 2 rows remain, and the test expects A2
            // before A1.
            DataTable byArea = service.GetDataTable(where);
            Assert.Equal(2, byArea.Rows.Count);
            Assert.Equal("A2", byArea.Rows[0]["Area"]);
            Assert.Equal("A1", byArea.Rows[1]["Area"]);
            Assert.Equal(3, Convert.ToInt32(byArea.Rows[1]["CallCount"]));
            Assert.Equal(180, Convert.ToInt32(byArea.Rows[1]["CallDuration"]));
            Assert.Equal(1.5m, Convert.ToDecimal(byArea.Rows[1]["CallCharge"]));
            // Even with an empty filter, the summed table contains no '未知' row.
            Assert.Empty(service.GetDataTable("").Select("Area='未知'"));

            model.CallCount = 9;
            model.AreaName = "上海市";
            Assert.Equal(0, service.Update(model, out strReturn));
            model = service.GetModel(id);
            Assert.Equal(9, model.CallCount);
            Assert.Equal("上海市", model.AreaName);

            // Removes every SF25 row at once, so the record read before is then gone.
            Assert.Equal(0, service.Delete(where, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void FailingStatementsReportTheDatabaseMessageAndEmptyValuesAreNull()
        {
            IAreadayrecordService service = new AreadayrecordService(cn);
            string strReturn;
            // The out string carries the database error text, which names the bad column.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);

            // An empty AreaName is stored as DBNull, as the raw row read by GetDataTable_Old
            // shows.
            Areadayrecord day = AreaDay("A-empty", "", new DateTime(2031, 3, 3), 1);
            Assert.Equal(0, service.Add(day, out strReturn));
            Assert.Equal(DBNull.Value, service.GetDataTable_Old("Area='A-empty'").Rows[0]["AreaName"]);
            Assert.Equal(0, service.Delete("Area='A-empty'", out strReturn));
        }
    }
}
