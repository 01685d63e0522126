/*
 * Runs BillsetService over the bill schedule settings, which Exists and GetModel read without a
 * key. The test empties the table, adds one row mixing flags, a day of the month, a weekday as
 * text and several DateTime fields, and then checks that the values read back. It then updates one
 * time field and deletes the row through a filter on the weekday text.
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
    public class BillsetServiceTests
    {
        private readonly string cn;

        public BillsetServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void BillSettings()
        {
            IBillsetService service = new BillsetService(cn);
            string strReturn;
            // An empty where clause deletes every row, so the row added next is the only one.
            Assert.Equal(0, service.Delete("", out strReturn));
            Assert.False(service.Exists());

            // The DateTime values carry hours, minutes and seconds, such as 23:59:59 for
            // WeekBalanceTime, so the reads below also check the time part.
            Billset model = new Billset
            {
                IsMonthSend = 1, IsWeekSend = 1, IsDaySend = 0, MonthBalanceCyc = 1, MonthBalanceDay = 25, WeekBalanceCyc = "周一",
                WeekSendTime = new DateTime(2024, 3, 4, 8, 0, 0), DayBalanceCyc = new DateTime(2024, 3, 4, 0, 0, 0), DaySendTime = new DateTime(2024, 3, 4, 9, 30, 0),
                MonthBalanceTime = new DateTime(2024, 3, 25, 23, 0, 0), MonthSendTime = new DateTime(2024, 3, 26, 8, 0, 0), WeekBalanceTime = new DateTime(2024, 3, 3, 23, 59, 59)
            };
            Assert.Equal(0, service.Add(model, out strReturn));
            Assert.True(service.Exists());
            Billset read = service.GetModel();
            Assert.Equal(25, read.MonthBalanceDay);
            Assert.Equal("周一", read.WeekBalanceCyc);
            Assert.Equal(new DateTime(2024, 3, 4, 9, 30, 0), read.DaySendTime);
            Assert.Equal(new DateTime(2024, 3, 3, 23, 59, 59), read.WeekBalanceTime);

            // The row just read is changed in one field and saved; GetModel then returns the new
            // MonthSendTime.
            read.MonthSendTime = new DateTime(2024, 3, 27, 8, 0, 0);
            Assert.Equal(0, service.Update(read, out strReturn));
            Assert.Equal(new DateTime(2024, 3, 27, 8, 0, 0), service.GetModel().MonthSendTime);
            Assert.Equal(25, Convert.ToInt32(service.GetObject("MonthBalanceDay", "WeekBalanceCyc='周一'")));
            // With an empty filter ordered by MonthBalanceDay, the only row gives IsWeekSend 1.
            Assert.Equal(1, Convert.ToInt32(service.GetObject("IsWeekSend", "", "MonthBalanceDay")));
            Assert.Single(service.GetDataTable("WeekBalanceCyc='周一'").Rows);

            // The filter matches the only row, so afterwards Exists is false and GetModel returns
            // null.
            Assert.Equal(0, service.Delete("WeekBalanceCyc='周一'", out strReturn));
            Assert.False(service.Exists());
            Assert.Null(service.GetModel());
        }
    }
}
