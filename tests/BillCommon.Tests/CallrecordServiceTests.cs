/*
 * Exercises CallrecordService against the database whose connection string the shared fixture
 * supplies. Each test builds call records, writes them through the service, reads them back
 * through its query methods, and deletes what it created. Most service calls take a raw WHERE
 * clause such as "ExtensionNum='X17'", so each test scopes its rows by its own extension number.
 * The truncate test empties all of d_CallRecord, so no test here can rely on rows left by another.
 * Failures are checked through a nonzero return code and the database text in the out message.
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
    /// <summary>
    /// Puts the class in the "StandIn" xUnit collection. Every class in that collection gets the
    /// same StandInFixture and writes to the same database, and xUnit does not run classes in one
    /// collection in parallel.
    /// </summary>
    [Collection("StandIn")]
    public class CallrecordServiceTests
    {
        /// <summary>
        /// Connection string from the fixture, handed to every service the tests construct.
        /// </summary>
        private readonly string cn;

        public CallrecordServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// Builds a fully filled CallRecord from fixed values; only the extension, called number
        /// and call date vary. Its Charge of 1.25 and duration "00:01:05" are the values the later
        /// max, sum and read-back assertions expect.
        /// </summary>
        private static CallRecord NewCall(string ext, string callNumber, DateTime callDate)
        {
            return new CallRecord
            {
                CallDuration = "00:01:05",
                TrunkNum = "T1",
                CallDirection = "去电",
                CallNumber = callNumber,
                CallType = "转接",
                Area = "010",
                AreaName = "北京",
                TelephoneTrafficType = "国际IP",
                Charge = 1.25m,
                DepartmentID = 1701,
                EmployeeID = 17001,
                ExtensionNum = ext,
                EmployeeName = "张三",
                DepartmentName = "销售部",
                CallDate = callDate,
                StartTime = "10:20:30",
                EndTime = "10:21:35",
                UploadState = 1,
                SubfieldID = "1",
                SubfieldName = "一组",
                Password = "8888",
                NumberType = "1"
            };
        }

        [Fact]
        public void CallRecords()
        {
            ICallrecordService service = new CallrecordService(cn);
            string strReturn;
            string where = "ExtensionNum='X17'";
            CallRecord call = NewCall("X17", "13900001717", new DateTime(2031, 5, 6, 10, 20, 30));
            // Sets EmployeeID to 17017 so the Employee passed to Update below, with EmployeeID
            // "17017" and extension "X17", targets this record.
            call.EmployeeID = 17017;
            // Add returns the new CallRecordID, which is positive on success; strReturn becomes
            // the assertion message if it is not.
            int id = service.Add(call, out strReturn);
            Assert.True(id > 0, strReturn);
            Assert.True(service.Exists(id));

            CallRecord model = service.GetModel(id);
            Assert.Equal("去电", model.CallDirection);
            Assert.Equal("转接", model.CallType);
            Assert.Equal("国际IP", model.TelephoneTrafficType);
            Assert.Equal(1.25m, model.Charge);
            Assert.Equal(new DateTime(2031, 5, 6, 10, 20, 30), model.CallDate);
            Assert.Equal("张三", model.EmployeeName);
            // The single-string GetModel finds the record by extension. The two-argument overload
            // finds it by call number even though its first argument, "none", matches nothing.
            Assert.Equal(id, service.GetModel("X17").CallRecordID);
            Assert.Equal(id, service.GetModel("none", "13900001717").CallRecordID);

            Assert.Single(service.GetDataTable(where).Rows);
            // The four-argument GetDataTable takes table, column list, WHERE and ORDER BY, in the
            // order used here.
            Assert.Equal("13900001717", service.GetDataTable("d_CallRecord", "CallNumber", where, "CallRecordID").Rows[0]["CallNumber"]);
            Assert.Equal("北京", service.GetDataTable("CallNumber,AreaName", where).Rows[0]["AreaName"]);
            // GetMaxCallTime and GetMaxCharge return the aggregate as a string, so the charge is
            // parsed back to a decimal. GetObject returns the raw scalar.
            Assert.Equal("00:01:05", service.GetMaxCallTime("max(CallDuration)", where));
            Assert.Equal(1.25m, decimal.Parse(service.GetMaxCharge("max(Charge)", where)));
            Assert.Equal(1.25m, Convert.ToDecimal(service.GetObject("sum(Charge)", where)));
            // The third GetObject argument is an ORDER BY, so the scalar comes from the row with
            // the highest CallRecordID.
            Assert.Equal("13900001717", service.GetObject("CallNumber", where, "CallRecordID desc"));
            Assert.Single(service.PageSelect(1, 10, where).Rows);
            Assert.Equal(1, service.SelectCount(where));

            model.Charge = 2.5m;
            model.CallDirection = "来电";
            model.CallType = "会议";
            model.TelephoneTrafficType = "本地通话";
            // Update returns 0 on success, while Add returns the new id.
            Assert.Equal(0, service.Update(model, out strReturn));
            model = service.GetModel(id);
            Assert.Equal(2.5m, model.Charge);
            Assert.Equal("来电", model.CallDirection);
            Assert.Equal("会议", model.CallType);
            Assert.Equal("本地通话", model.TelephoneTrafficType);

            // Employee carries its ids as strings. Updating the calls with it and a department
            // name should rewrite DepartmentID, EmployeeName and DepartmentName and reset
            // UploadState from 1 to 0.
            Employee employee = new Employee { EmployeeID = "17017", DepartmentID = "1702", ExtensionNum = "X17", EmployeeName = "李四" };
            Assert.Equal(0, service.Update(employee, "市场部", out strReturn));
            model = service.GetModel(id);
            Assert.Equal(1702, model.DepartmentID);
            Assert.Equal("李四", model.EmployeeName);
            Assert.Equal("市场部", model.DepartmentName);
            Assert.Equal(0, model.UploadState);

            // UpdateContent takes a SET fragment and a WHERE clause and returns 0 on success.
            Assert.Equal(0, service.UpdateContent("ExamineUser='王五'", where));
            Assert.Equal("王五", service.GetModel(id).ExamineUser);

            Assert.Equal(0, service.Delete(where, out strReturn));
            Assert.False(service.Exists(id));
            // Once the row is deleted, GetModel returns null instead of throwing.
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void RecordingLinkOfCall()
        {
            ICallrecordService service = new CallrecordService(cn);
            string strReturn;
            // Inserts the OrkTape row with raw SQL through SqlExecuter; 0 is the expected success
            // code.
            Assert.Equal(0, SqlExecuter.ExecuteSQL(cn, "insert into OrkTape(localEntryPoint) values ('LEP18')"));
            DataTable tapes = service.GetDataTable_OrkTape("localEntryPoint='LEP18'");
            Assert.Single(tapes.Rows);
            // Reads back the id the database assigned, so the update below can address the row.
            int id = Convert.ToInt32(tapes.Rows[0]["id"]);

            // Update_OrkTape rewrites localEntryPoint on the row whose id matches the model's ID.
            Assert.Equal(0, service.Update_OrkTape(new OrkTape { ID = id, LocalEntryPoint = "LEP18B" }, out strReturn));
            tapes = service.GetDataTable_OrkTape("id=" + id);
            Assert.Equal("LEP18B", tapes.Rows[0]["localEntryPoint"]);
        }

        [Fact]
        public void EmptyingCallRecordTable()
        {
            ICallrecordService service = new CallrecordService(cn);
            string strReturn;
            // Adds a row first so the zero count after truncation shows the truncate had an
            // effect.
            Assert.True(service.Add(NewCall("X19", "13900001919", new DateTime(2031, 5, 7, 9, 0, 0)), out strReturn) > 0);
            // An empty WHERE makes SelectCount count every row in the table.
            Assert.True(service.SelectCount("") > 0);

            // TruncateTableData runs the statement text exactly as given.
            Assert.Equal(0, service.TruncateTableData("TRUNCATE TABLE d_CallRecord", out strReturn));
            Assert.Equal(0, service.SelectCount(""));
        }

        [Fact]
        public void PagesCountFromNewestCallAndEndAtLastRecord()
        {
            ICallrecordService service = new CallrecordService(cn);
            string strReturn;
            string where = "ExtensionNum='XP'";
            for (int day = 1; day <= 3; day++)
            {
                // Three calls on 1, 2 and 3 June at 08:00, with call numbers ending in 1, 2 and 3.
                Assert.True(service.Add(NewCall("XP", "1390000000" + day, new DateTime(2031, 6, day, 8, 0, 0)), out strReturn) > 0);
            }

            // PageSelect returns the newest call first. With a page size of 2, page 1 holds day 3
            // and day 2, page 2 holds only day 1, and page 3 is empty.
            DataTable first = service.PageSelect(1, 2, where);
            Assert.Equal(2, first.Rows.Count);
            Assert.Equal("13900000003", first.Rows[0]["CallNumber"]);
            DataTable second = service.PageSelect(2, 2, where);
            Assert.Single(second.Rows);
            Assert.Equal("13900000001", second.Rows[0]["CallNumber"]);
            Assert.Empty(service.PageSelect(3, 2, where).Rows);
            Assert.Equal(3, service.SelectCount(where));
            Assert.Equal(0, service.Delete(where, out strReturn));
        }

        [Fact]
        public void EmptyValuesAreStoredAsNullAndUnknownCodesAreNamed()
        {
            ICallrecordService service = new CallrecordService(cn);
            string strReturn;
            // An empty call number and, below, an empty TrunkNum test how empty strings are
            // stored.
            CallRecord call = NewCall("XN", "", new DateTime(2031, 6, 9, 8, 0, 0));
            call.TrunkNum = "";
            call.CallDirection = "内线";
            call.CallType = "其他";
            int id = service.Add(call, out strReturn);
            Assert.True(id > 0, strReturn);

            // Reads the raw row so the DBNull values are visible; GetModel would convert them.
            DataRow row = service.GetDataTable("CallRecordID=" + id).Rows[0];
            Assert.Equal(DBNull.Value, row["TrunkNum"]);
            Assert.Equal(DBNull.Value, row["CallNumber"]);
            CallRecord model = service.GetModel(id);
            Assert.Equal("内线", model.CallDirection);
            // The call type "其他" is read back as "未知", while the direction "内线" is kept as
            // written.
            Assert.Equal("未知", model.CallType);
            // Writing the model back with "未知" leaves that value unchanged.
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal("未知", service.GetModel(id).CallType);
            Assert.Equal(0, service.Delete("CallRecordID=" + id, out strReturn));
        }

        [Fact]
        public void FailingStatementsReportTheDatabaseMessageAndEmptyQueriesGiveDefaults()
        {
            ICallrecordService service = new CallrecordService(cn);
            string strReturn;
            // An unknown column makes the statement fail. The return is nonzero and the message
            // contains the database error text naming the column.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
            Assert.NotEqual(0, service.TruncateTableData("TRUNCATE TABLE d_NoSuchTable", out strReturn));
            Assert.Contains("d_NoSuchTable", strReturn);
            Assert.NotEqual(0, service.UpdateContent("NoSuchColumn=1", ""));
            // When no row matches, the aggregate methods return "00:00:00" and "0.000" rather than
            // null.
            Assert.Equal("00:00:00", service.GetMaxCallTime("max(CallDuration)", "ExtensionNum='none'"));
            Assert.Equal("0.000", service.GetMaxCharge("max(Charge)", "ExtensionNum='none'"));
        }
    }
}
