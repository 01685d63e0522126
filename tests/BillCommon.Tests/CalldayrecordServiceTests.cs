/*
 * Tests the daily call summary service. It covers single-row CRUD and Update_Monthly, then the
 * department, employee, company, monthly, ranking and latest-day queries against a seeded sample,
 * then the period comparison per traffic type, and finally failure and empty-string handling. Day
 * builds rows in which every figure is a fixed multiple of n, so any total over rows is the sum of
 * their n times that multiple. AddSample seeds seven rows whose n values are distinct powers of
 * two, so each expected total pins down exactly which rows were summed. AssertValues then checks
 * one column per key against those predictions.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class CalldayrecordServiceTests
    {
        private readonly string cn;

        public CalldayrecordServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// 一天的汇总: 各话务类型的次数为 n 乘以该类型的系数(本地1,IP2,互联网3,语音4,流动5,国际6,内部通话7,内部话务8,其他9,400/800 10),时长为次数*60,话费为次数*0.25
        /// </summary>
        private static Calldayrecord Day(int employeeID, int departmentID, DateTime date, int n, string carryPassword = null)
        {
            // The ten type multipliers sum to 55, which is why the totals are 55n, 3300n (55 ×
            // 60n) and 13.75n (55 × 0.25n). Every hourly bucket One to TwentyFour is n. For n = 3:
            // TotalCount 165, TotalCharge 41.25.
            return new Calldayrecord
            {
                EmployeeID = employeeID,
                EmployeeName = "员工" + employeeID,
                ExtensionNum = "E" + employeeID,
                DepartmentID = departmentID,
                DepartmentName = "部门" + departmentID,
                RecordDate = date,
                RecordYear = date.Year,
                RecordMonth = date.Month,
                SubfieldID = "SF",
                SubfieldName = "一组",
                CarryPassword = carryPassword,
                LocalCount = n, IPCount = 2 * n, LocalInternetCount = 3 * n, LocalVoiceCount = 4 * n, HMTCount = 5 * n,
                InternationalCount = 6 * n, InternalCount = 7 * n, InsideCount = 8 * n, OtherCount = 9 * n, Count400800 = 10 * n, TotalCount = 55 * n,
                LocalDuration = 60 * n, IPDuration = 120 * n, LocalInternetDuration = 180 * n, LocalVoiceDuration = 240 * n, HMTDuration = 300 * n,
                InternationalDuration = 360 * n, InternalDuration = 420 * n, InsideDuration = 480 * n, OtherDuration = 540 * n, Duration400800 = 600 * n, TotalDuration = 3300 * n,
                LocalCharge = 0.25m * n, IPCharge = 0.5m * n, LocalInternetCharge = 0.75m * n, LocalVoiceCharge = 1m * n, HMTCharge = 1.25m * n,
                InternationalCharge = 1.5m * n, InternalCharge = 1.75m * n, InsideCharge = 2m * n, OtherCharge = 2.25m * n, Charge400800 = 2.5m * n, TotalCharge = 13.75m * n,
                One = n, Two = n, Three = n, Four = n, Five = n, Six = n, Seven = n, Eight = n, Nine = n, Ten = n, Eleven = n, Twelve = n,
                Thirteen = n, Fourteen = n, Fifteen = n, Sixteen = n, Seventeen = n, Eighteen = n, Nineteen = n, Twenty = n, TwentyOne = n, TwentyTwo = n, TwentyThree = n, TwentyFour = n,
                UploadState = 0
            };
        }

        /// <summary>
        /// 两个部门三名员工多天的汇总: 部门A(员工A1: 3月1日 n=1, 3月2日 n=2, 4月1日 n=4 随路密码; 员工A2: 3月1日 n=8, 3月2日 n=16), 部门B(员工B1: 3月2日 n=32, 4月2日 n=64)
        /// </summary>
        private static void AddSample(ICalldayrecordService service, int deptA, int deptB)
        {
            string strReturn;
            // Employee IDs are derived from the department numbers. For 2101 and 2102 this gives
            // 210101, 210102 and 210201, the constants used by the ranking test, so separate tests
            // using different departments never share employees.
            int a1 = deptA * 100 + 1, a2 = deptA * 100 + 2, b1 = deptB * 100 + 1;
            // The n values 1, 2, 4, 8, 16, 32, 64 sum to 127. A1 gets 7 and A2 gets 24, so
            // department A gets 31; B1 gets 96. Only A1's April row carries a password; Day leaves
            // CarryPassword null otherwise.
            Calldayrecord[] days =
            {
                Day(a1, deptA, new DateTime(2031, 3, 1), 1), Day(a1, deptA, new DateTime(2031, 3, 2), 2), Day(a1, deptA, new DateTime(2031, 4, 1), 4, "PW" + a1),
                Day(a2, deptA, new DateTime(2031, 3, 1), 8), Day(a2, deptA, new DateTime(2031, 3, 2), 16),
                Day(b1, deptB, new DateTime(2031, 3, 2), 32), Day(b1, deptB, new DateTime(2031, 4, 2), 64)
            };
            foreach (Calldayrecord day in days)
            {
                Assert.True(service.Add(day, out strReturn) == 0, strReturn);
            }
        }

        /// <summary>
        /// Checks the row count first, so a missing key cannot be offset by fewer rows. Each row's
        /// key must then be expected and its value equal. Both sides are compared as decimal, so
        /// integer and money columns share one path.
        /// </summary>
        private static void AssertValues(string member, DataTable table, string keyColumn, string valueColumn, Dictionary<int, decimal> expected)
        {
            // The query name goes into every failure message so a failing tuple in the loops below
            // can be identified.
            Assert.True(expected.Count == table.Rows.Count, member + ": rows " + table.Rows.Count);
            foreach (DataRow row in table.Rows)
            {
                int key = Convert.ToInt32(row[keyColumn]);
                decimal value = Convert.ToDecimal(row[valueColumn]);
                Assert.True(expected.ContainsKey(key) && expected[key] == value, member + ": " + keyColumn + " " + key + " " + valueColumn + " " + value);
            }
        }

        [Fact]
        public void DailyCallSummaries()
        {
            ICalldayrecordService service = new CalldayrecordService(cn);
            string strReturn;
            // Day sets ExtensionNum to "E" plus the employee ID, so this condition matches only
            // the row added next.
            string where = "ExtensionNum='E2001'";
            Assert.Equal(0, service.Add(Day(2001, 20, new DateTime(2031, 7, 1), 3), out strReturn));
            // Add returns only a status code, so the new key is fetched through GetObject before
            // the keyed calls.
            int id = Convert.ToInt32(service.GetObject("CallDayRecordID", where));
            Assert.True(service.Exists(id));

            Calldayrecord model = service.GetModel(id);
            // n = 3, so TotalCharge is 13.75 × 3 = 41.25 and TotalCount is 55 × 3 = 165.
            Assert.Equal(41.25m, model.TotalCharge);
            Assert.Equal(165, model.TotalCount);
            Assert.Equal(new DateTime(2031, 7, 1), model.RecordDate);
            Assert.Equal("员工2001", model.EmployeeName);
            Assert.Equal(id, service.GetModel(where).CallDayRecordID);
            Assert.Single(service.GetDataTable(where).Rows);
            // The third argument is an ordering. With one matching row it cannot change the
            // result.
            Assert.Equal(165, Convert.ToInt32(service.GetObject("TotalCount", where, "CallDayRecordID desc")));

            model.TotalCharge = 99.5m;
            model.LocalCount = 7;
            Assert.Equal(0, service.Update(model, out strReturn));
            model = service.GetModel(id);
            Assert.Equal(99.5m, model.TotalCharge);
            Assert.Equal(7, model.LocalCount);

            // Update_Monthly writes its two decimals as text into PBXBrand and PBXModel, which is
            // why strings are compared.
            Assert.Equal(0, service.Update_Monthly(where, 12.5m, 30m, out strReturn));
            model = service.GetModel(id);
            Assert.Equal("12.5", model.PBXBrand);
            Assert.Equal("30", model.PBXModel);
            // A first value of -1 is expected to leave PBXBrand at "12.5" while PBXModel still
            // takes the new value "40".
            Assert.Equal(0, service.Update_Monthly(where, -1m, 40m, out strReturn));
            model = service.GetModel(id);
            Assert.Equal("12.5", model.PBXBrand);
            Assert.Equal("40", model.PBXModel);

            Assert.Equal(0, service.Delete(where, out strReturn));
            Assert.False(service.Exists(id));
            // After the delete, the keyed GetModel is expected to return null rather than throw.
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void EmployeeDepartmentAndCompanyCallStatisticsAndRankings()
        {
            ICalldayrecordService service = new CalldayrecordService(cn);
            string strReturn;
            int deptA = 2101, deptB = 2102, a1 = 210101, a2 = 210102, b1 = 210201;
            string condition = "DepartmentID in (2101,2102)";
            // Departments 2101 and 2102 give the employee IDs declared above.
            AddSample(service, deptA, deptB);

            // 部门合计: n 之和 A=31, B=96
            var byDepartment = new List<Tuple<string, Func<string, DataTable>, string, decimal>>
            {
                Tuple.Create("GetDepartmentCallChargeDataTable", (Func<string, DataTable>)service.GetDepartmentCallChargeDataTable, "LocalCharge", 0.25m),
                Tuple.Create("GetDepartmentCallChargeDataTable_Monthly", (Func<string, DataTable>)service.GetDepartmentCallChargeDataTable_Monthly, "IPCharge", 0.5m),
                Tuple.Create("GetDepartmentCallChargeDataTable_New", (Func<string, DataTable>)service.GetDepartmentCallChargeDataTable_New, "Charge400800", 2.5m),
                Tuple.Create("GetDepartmentCallCountDataTable", (Func<string, DataTable>)service.GetDepartmentCallCountDataTable, "HMTCount", 5m),
                Tuple.Create("GetDepartmentCallLongDataTable", (Func<string, DataTable>)service.GetDepartmentCallLongDataTable, "InsideDuration", 480m),
                Tuple.Create("GetDepartmentCallTimeDataTable", (Func<string, DataTable>)service.GetDepartmentCallTimeDataTable, "TwentyFour", 1m)
            };
            // Each tuple holds the query name, the query, the column checked and the column's
            // multiplier per unit of n. The expected value is the department's n sum times that
            // multiplier. For example, LocalCharge is 31 × 0.25 = 7.75 for A and 96 × 0.25 = 24
            // for B. TwentyFour uses 1 because every hourly bucket equals n.
            foreach (var call in byDepartment)
            {
                AssertValues(call.Item1, call.Item2(condition), "DepartmentID", call.Item3, new Dictionary<int, decimal> { { deptA, 31 * call.Item4 }, { deptB, 96 * call.Item4 } });
            }
            Assert.Equal(2, Convert.ToInt32(service.GetDepartmentCallChargeDataTable_Monthly("DepartmentID=2101").Rows[0]["DepartmentCount"]));

            // 员工合计: n 之和 A1=7, A2=24, B1=96
            var byEmployee = new List<Tuple<string, Func<string, DataTable>, string, decimal>>
            {
                Tuple.Create("GetEmployeeCallChargeDataTable", (Func<string, DataTable>)service.GetEmployeeCallChargeDataTable, "LocalCharge", 0.25m),
                Tuple.Create("GetEmployeeCallChargeDataTable_Monthly", (Func<string, DataTable>)service.GetEmployeeCallChargeDataTable_Monthly, "LocalVoiceCharge", 1m),
                Tuple.Create("GetEmployeeCallChargeDataTable_New", (Func<string, DataTable>)service.GetEmployeeCallChargeDataTable_New, "OtherCharge", 2.25m),
                Tuple.Create("GetEmployeeCallCountDataTable", (Func<string, DataTable>)service.GetEmployeeCallCountDataTable, "InternationalCount", 6m),
                Tuple.Create("GetEmployeeCallCountDataTable_New", (Func<string, DataTable>)service.GetEmployeeCallCountDataTable_New, "Count400800", 10m),
                Tuple.Create("GetEmployeeCallLongDataTable", (Func<string, DataTable>)service.GetEmployeeCallLongDataTable, "LocalDuration", 60m),
                Tuple.Create("GetEmployeeCallLongDataTable_New", (Func<string, DataTable>)service.GetEmployeeCallLongDataTable_New, "IPDuration", 120m),
                Tuple.Create("GetEmployeeCallTimeDataTable", (Func<string, DataTable>)service.GetEmployeeCallTimeDataTable, "One", 1m),
                Tuple.Create("GetEmployeeCallTimeDataTable_New", (Func<string, DataTable>)service.GetEmployeeCallTimeDataTable_New, "Twelve", 1m),
                Tuple.Create("GetCallChargeRanking", (Func<string, DataTable>)(c => service.GetCallChargeRanking(c, "EmployeeID", " ORDER BY TotalCharge DESC")), "TotalCharge", 13.75m),
                Tuple.Create("GetCallChargeRanking_New", (Func<string, DataTable>)(c => service.GetCallChargeRanking_New(c, "EmployeeID", " ORDER BY TotalCharge DESC")), "TotalCount", 55m),
                Tuple.Create("GetEmployeeMonthChargeDataTable", (Func<string, DataTable>)service.GetEmployeeMonthChargeDataTable, "YearCharge", 13.75m)
            };
            // Same scheme per employee. For example, InternationalCount is 6 × 7 = 42 for A1, 6 ×
            // 24 = 144 for A2 and 6 × 96 = 576 for B1. The ranking queries receive EmployeeID as
            // the grouping column and an ORDER BY clause that starts with a space.
            foreach (var call in byEmployee)
            {
                AssertValues(call.Item1, call.Item2(condition), "EmployeeID", call.Item3, new Dictionary<int, decimal> { { a1, 7 * call.Item4 }, { a2, 24 * call.Item4 }, { b1, 96 * call.Item4 } });
            }
            DataTable ranking = service.GetCallChargeRanking(condition, "EmployeeID", " ORDER BY TotalCharge DESC");
            // Totals by TotalCharge descending: B1 96 × 13.75 = 1320, A2 24 × 13.75 = 330, A1 7 ×
            // 13.75 = 96.25. That gives the order B1, A2, A1.
            Assert.Equal(new[] { b1, a2, a1 }, new[] { Convert.ToInt32(ranking.Rows[0]["EmployeeID"]), Convert.ToInt32(ranking.Rows[1]["EmployeeID"]), Convert.ToInt32(ranking.Rows[2]["EmployeeID"]) });
            // Called without an ordering argument; the row for A2 must carry its department's
            // name.
            Assert.Equal("部门2101", service.GetCallChargeRanking_New(condition, "EmployeeID").Select("EmployeeID=" + a2)[0]["DepartmentName"]);

            // 只有带随路密码的那天(A1, 4月1日, n=4), 条件为空时也是
            AssertValues("GetCarryPasswordCallChargeRanking", service.GetCarryPasswordCallChargeRanking(condition, "EmployeeID"), "EmployeeID", "TotalCharge", new Dictionary<int, decimal> { { a1, 55m } });
            // 55 is 4 × 13.75, A1's April figures. With an empty condition the whole table is in
            // scope, so this relies on TrafficTypePeriodComparison having already deleted its own
            // sample, whose first employee also has a password day.
            AssertValues("GetCarryPasswordCallChargeRanking", service.GetCarryPasswordCallChargeRanking("", "EmployeeID"), "EmployeeID", "TotalCharge", new Dictionary<int, decimal> { { a1, 55m } });

            DataTable company = service.GetCompanyCallChargeDataTable(condition);
            // The company total covers all seven rows, so n sums to 127.
            Assert.Equal(13.75m * 127, Convert.ToDecimal(company.Rows[0]["TotalCharge"]));
            Assert.Equal(1.75m * 127, Convert.ToDecimal(company.Rows[0]["InternalCharge"]));

            // 按月: 部门A 3月 n=27, 4月 n=4; 部门B 3月 n=32, 4月 n=64; 员工A1 3月 n=3
            AssertValues("GetDepartmentMonthChargeDataTable", service.GetDepartmentMonthChargeDataTable(condition), "DepartmentID", "MarCharge", new Dictionary<int, decimal> { { deptA, 13.75m * 27 }, { deptB, 13.75m * 32 } });
            AssertValues("GetDepartmentMonthChargeDataTable", service.GetDepartmentMonthChargeDataTable(condition), "DepartmentID", "AprCharge", new Dictionary<int, decimal> { { deptA, 13.75m * 4 }, { deptB, 13.75m * 64 } });
            // A1's March rows have n = 1 and 2, giving 3 × 13.75 = 41.25.
            Assert.Equal(13.75m * 3, Convert.ToDecimal(service.GetEmployeeMonthChargeDataTable(condition).Select("EmployeeID=" + a1)[0]["MarCharge"]));

            // 最后一天(加上 A2 4月1日 n=8): 部门A 4月1日 n=4+8, 部门B 4月2日 n=64; 员工 A1 n=4, A2 n=8, B1 n=64
            Assert.Equal(0, service.Add(Day(a2, deptA, new DateTime(2031, 4, 1), 8), out strReturn));
            // The Single queries cover only each department's or employee's latest day. For
            // department A, 4 April gives n = 12, so LocalCharge is 12 × 0.25 = 3 and
            // LocalDuration is 12 × 60 = 720. For department B, 2 April gives n = 64, so 16 and
            // 3840.
            AssertValues("GetDepartmentSingleCallChargeDataTable", service.GetDepartmentSingleCallChargeDataTable(condition), "DepartmentID", "LocalCharge", new Dictionary<int, decimal> { { deptA, 3m }, { deptB, 16m } });
            AssertValues("GetDepartmentSingleCallLongDataTable", service.GetDepartmentSingleCallLongDataTable(condition), "DepartmentID", "LocalDuration", new Dictionary<int, decimal> { { deptA, 720m }, { deptB, 3840m } });
            // Employee totals on the latest day: A1 4 × 13.75 = 55, A2 8 × 13.75 = 110, B1 64 ×
            // 13.75 = 880. TotalDuration is 3300 × n, for example 13200 for A1.
            AssertValues("GetEmployeeSingleCallChargeDataTable", service.GetEmployeeSingleCallChargeDataTable(condition), "EmployeeID", "TotalCharge", new Dictionary<int, decimal> { { a1, 55m }, { a2, 110m }, { b1, 880m } });
            AssertValues("GetEmployeeSingleCallLongDataTable", service.GetEmployeeSingleCallLongDataTable(condition), "EmployeeID", "TotalDuration", new Dictionary<int, decimal> { { a1, 13200m }, { a2, 26400m }, { b1, 211200m } });

            // The condition covers both departments, so it also removes the extra A2 row added
            // above.
            Assert.Equal(0, service.Delete(condition, out strReturn));
        }

        [Fact]
        public void TrafficTypePeriodComparison()
        {
            ICalldayrecordService service = new CalldayrecordService(cn);
            string strReturn;
            // Uses departments 2201 and 2202 so this sample does not overlap the ranking test's
            // rows.
            AddSample(service, 2201, 2202);
            // 部门2201: n 之和 31
            var factors = new Dictionary<Enums.TELEPHONETRAFFICTYPE_CHINESE, int>
            {
                { Enums.TELEPHONETRAFFICTYPE_CHINESE.本地通话, 1 },
                { Enums.TELEPHONETRAFFICTYPE_CHINESE.国际IP, 2 },
                { Enums.TELEPHONETRAFFICTYPE_CHINESE.国际互联网, 3 },
                { Enums.TELEPHONETRAFFICTYPE_CHINESE.国际语音, 4 },
                { Enums.TELEPHONETRAFFICTYPE_CHINESE.流动通话, 5 },
                { Enums.TELEPHONETRAFFICTYPE_CHINESE.国际通话, 6 },
                { Enums.TELEPHONETRAFFICTYPE_CHINESE.内部通话, 7 },
                { Enums.TELEPHONETRAFFICTYPE_CHINESE.内部话务, 8 },
                { Enums.TELEPHONETRAFFICTYPE_CHINESE.其他通话, 9 },
                { Enums.TELEPHONETRAFFICTYPE_CHINESE._400_800___2F通话, 10 }
            };
            // Every enum value is looked up in factors, so a new enum member without an entry
            // throws KeyNotFoundException. The factor for each type matches the multiplier Day
            // uses for the corresponding column. For 国际通话 (factor 6): COUNTS 186, DURATIONS 11160,
            // CHARGES 46.5.
            foreach (Enums.TELEPHONETRAFFICTYPE_CHINESE type in Enum.GetValues(typeof(Enums.TELEPHONETRAFFICTYPE_CHINESE)))
            {
                DataTable table = service.GetHuanbiCalculation(type, "DepartmentID=2201");
                Assert.Single(table.Rows);
                DataRow row = table.Rows[0];
                // The TELEPHONETRAFFICTYPE column is expected to echo the enum name passed in.
                Assert.Equal(type.ToString(), row["TELEPHONETRAFFICTYPE"]);
                Assert.True(31 * factors[type] == Convert.ToInt32(row["COUNTS"]), type + " COUNTS " + row["COUNTS"]);
                Assert.True(31 * 60 * factors[type] == Convert.ToInt32(row["DURATIONS"]), type + " DURATIONS " + row["DURATIONS"]);
                Assert.True(31 * 0.25m * factors[type] == Convert.ToDecimal(row["CHARGES"]), type + " CHARGES " + row["CHARGES"]);
            }
            Assert.Equal(0, service.Delete("DepartmentID in (2201,2202)", out strReturn));
        }

        [Fact]
        public void FailingStatementsReportTheDatabaseMessageAndEmptyValuesAreNull()
        {
            ICalldayrecordService service = new CalldayrecordService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
            // Update_Monthly is expected to report failures the same way as Delete.
            Assert.NotEqual(0, service.Update_Monthly("NoSuchColumn=1", 1m, 1m, out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);

            Calldayrecord day = Day(2301, 23, new DateTime(2031, 8, 1), 1);
            // An empty SubfieldName is expected to be stored as NULL. ExtensionNum is made
            // distinct so that only this row is read and deleted.
            day.SubfieldName = "";
            day.ExtensionNum = "E23-empty";
            Assert.Equal(0, service.Add(day, out strReturn));
            Assert.Equal(DBNull.Value, service.GetDataTable("ExtensionNum='E23-empty'").Rows[0]["SubfieldName"]);
            Assert.Equal(0, service.Delete("ExtensionNum='E23-empty'", out strReturn));
        }
    }
}
