/*
 * Runs BillinfoService over bill info rows keyed by BillType. It uses fixed types 7101 to 7103
 * rather than random tags, so the deletes at the end of each test are what let the next run add
 * the same types again. The second test checks that a repeated BillType is rejected and that
 * failing statements report a message.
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
    public class BillinfoServiceTests
    {
        private readonly string cn;

        public BillinfoServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void BillInformation()
        {
            IBillinfoService service = new BillinfoService(cn);
            string strReturn;
            // GetModel looks rows up by BillType, so 7101 is used to read this one back.
            Billinfo model = new Billinfo { BillType = 7101, IsStart = 1, IsAdminReceive = 1, IsOtherReceive = 0, Subject = "日账单", Content = "账单内容", IsSendAffix = 0 };
            Assert.Equal(0, service.Add(model, out strReturn));
            Assert.True(service.Exists());

            Billinfo read = service.GetModel(7101);
            Assert.Equal("日账单", read.Subject);
            Assert.Equal("账单内容", read.Content);
            Assert.Equal(1, read.IsAdminReceive);

            // A second row lets the test check that updating 7101 leaves 7102 unchanged.
            Billinfo other = new Billinfo { BillType = 7102, IsStart = 0, Subject = "周账单" };
            Assert.Equal(0, service.Add(other, out strReturn));
            model.Subject = "日账单改";
            model.IsStart = 0;
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal("日账单改", service.GetModel(7101).Subject);
            Assert.Equal(0, service.GetModel(7101).IsStart);
            Assert.Equal("周账单", service.GetModel(7102).Subject);

            Assert.Equal("周账单", service.GetObject("Subject", "BillType=7102"));
            // Both subjects contain "账单", and descending BillType puts 7102 first.
            Assert.Equal(7102, Convert.ToInt32(service.GetObject("BillType", "Subject like '%账单%'", "BillType desc")));
            Assert.Equal(2, service.GetDataTable("BillType in (7101,7102)").Rows.Count);

            Assert.Equal(0, service.Delete("BillType in (7101,7102)", out strReturn));
            Assert.Null(service.GetModel(7101));
            Assert.Equal(0, service.GetDataTable("BillType in (7101,7102)").Rows.Count);
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            IBillinfoService service = new BillinfoService(cn);
            string strReturn;
            Assert.Equal(0, service.Add(new Billinfo { BillType = 7103, Subject = "重复" }, out strReturn));
            // Adding an existing BillType a second time returns nonzero with a non-empty message.
            Assert.NotEqual(0, service.Add(new Billinfo { BillType = 7103, Subject = "重复" }, out strReturn));
            Assert.False(string.IsNullOrEmpty(strReturn));
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
            // Removes the row so that 7103 can be added again on the next run.
            Assert.Equal(0, service.Delete("BillType=7103", out strReturn));
        }
    }
}
