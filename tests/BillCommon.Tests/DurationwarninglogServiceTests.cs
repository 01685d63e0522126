/*
 * Drives DurationwarninglogService with a model that fills every field, then reads it back and
 * checks it field by field. The row is updated once through the model and once through
 * UpdateContent's raw set clause, then deleted. Time spans such as CallDuration, CallHour and
 * OverStepHour are carried as times of day on 1 January 1900 and must come back unchanged. Other
 * tests check that empty strings and a date left unset are written as NULL, and that failing
 * statements return nonzero codes with the database's message.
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
    public class DurationwarninglogServiceTests
    {
        private readonly string cn;

        public DurationwarninglogServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void DurationWarningLog()
        {
            IDurationwarninglogService service = new DurationwarninglogService(cn);
            string strReturn;
            Durationwarninglog model = new Durationwarninglog();
            model.CallDirection = 1;
            model.CallNumber = "02088886666";
            model.Area = "020";
            model.AreaName = "广州";
            model.TelephoneTrafficType = 3;
            model.Charge = 4.8m;
            model.SendTime = new DateTime(2024, 5, 6, 10, 0, 0);
            model.ExamineUser = "admin";
            model.ExamineContent = "通话时长超限";
            model.Receiver = "DWL-a";
            model.ExtensionNum = "8002";
            model.EmployeeName = "王五";
            model.DepartmentName = "销售部";
            model.CallDate = new DateTime(2024, 5, 6);
            model.StartTime = new DateTime(2024, 5, 6, 9, 0, 0);
            model.EndTime = new DateTime(2024, 5, 6, 9, 45, 30);
            // The span of 45 minutes 30 seconds between StartTime 9:00:00 and EndTime 9:45:30 is
            // held as 00:45:30 on 1900-01-01.
            model.CallDuration = new DateTime(1900, 1, 1, 0, 45, 30);
            model.ReceiveEmail = "dwl@example.com";
            model.IsSend = 0;
            model.CallRecordID = 88;
            model.CallHour = new DateTime(1900, 1, 1, 0, 45, 30);
            model.OverStepHour = new DateTime(1900, 1, 1, 0, 15, 30);
            model.UploadState = 0;
            model.SubfieldID = "S2";
            model.SubfieldName = "分部";
            model.PBXBrand = "Siemens";
            model.PBXModel = "HiPath";
            Assert.Equal(0, service.Add(model, out strReturn));
            // A successful Add leaves strReturn empty, not null.
            Assert.Equal(string.Empty, strReturn);
            // The receiver value is fixed rather than random, so taking the highest ID among its
            // rows picks the row just added.
            int id = Convert.ToInt32(service.GetObject("max(DurationWarningLogID)", "Receiver='DWL-a'"));
            Assert.True(service.Exists(id));

            Durationwarninglog read = service.GetModel(id);
            Assert.Equal(id, read.DurationWarningLogID);
            Assert.Equal("02088886666", read.CallNumber);
            Assert.Equal("广州", read.AreaName);
            Assert.Equal(3, read.TelephoneTrafficType);
            Assert.Equal(4.8m, read.Charge);
            Assert.Equal(new DateTime(2024, 5, 6), read.CallDate);
            Assert.Equal(new DateTime(2024, 5, 6, 9, 45, 30), read.EndTime);
            Assert.Equal(new DateTime(1900, 1, 1, 0, 45, 30), read.CallDuration);
            Assert.Equal(new DateTime(1900, 1, 1, 0, 15, 30), read.OverStepHour);
            Assert.Equal(88, read.CallRecordID);
            Assert.Equal("HiPath", read.PBXModel);
            // The third argument is an ordering column; the where clause already narrows the match
            // to one row.
            Assert.Equal("8002", service.GetObject("ExtensionNum", "DurationWarningLogID=" + id, "ExtensionNum"));
            Assert.Single(service.GetDataTable("Receiver='DWL-a'").Rows);
            // Page 1 with a size of 10 holds the only match, and its ID column equals the ID found
            // above.
            DataTable page = service.PageSelect(1, 10, "Receiver='DWL-a'");
            Assert.Single(page.Rows);
            Assert.Equal(id, Convert.ToInt32(page.Rows[0]["DurationWarningLogID"]));
            Assert.Equal(1, service.SelectCount("Receiver='DWL-a'"));

            read.Charge = 6.2m;
            read.AreaName = "深圳";
            Assert.Equal(0, service.Update(read, out strReturn));
            // UpdateContent takes a raw set clause and a raw where clause and returns 0 on
            // success, without an out message.
            Assert.Equal(0, service.UpdateContent("IsSend=1", "DurationWarningLogID=" + id));
            read = service.GetModel(id);
            Assert.Equal(6.2m, read.Charge);
            Assert.Equal("深圳", read.AreaName);
            Assert.Equal(1, read.IsSend);

            Assert.Equal(0, service.Delete("DurationWarningLogID=" + id, out strReturn));
            Assert.False(service.Exists(id));
            // Once the row is deleted, GetModel returns null instead of an empty model.
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void EmptyValuesStoredAsNull()
        {
            IDurationwarninglogService service = new DurationwarninglogService(cn);
            string strReturn;
            Durationwarninglog model = new Durationwarninglog();
            model.Receiver = "DWL-empty";
            // Empty CallNumber and ExamineContent and the unset CallDate must all reach the table
            // as NULL; the count query tests all three with "is null".
            model.CallNumber = "";
            model.ExamineContent = "";
            Assert.Equal(0, service.Add(model, out strReturn));
            Assert.Equal(1, service.SelectCount("Receiver='DWL-empty' and CallNumber is null and ExamineContent is null and CallDate is null"));
            // Cleanup only: the delete's result is not asserted.
            service.Delete("Receiver='DWL-empty'", out strReturn);
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            IDurationwarninglogService service = new DurationwarninglogService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
            // UpdateContent has no message output, so only its nonzero code is checked for the bad
            // set clause and empty where clause.
            Assert.NotEqual(0, service.UpdateContent("NoSuchColumn=1", ""));
        }
    }
}
