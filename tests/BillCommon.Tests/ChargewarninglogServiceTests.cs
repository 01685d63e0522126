/*
 * Tests ChargewarninglogService using rows marked by their Receiver value. Add returns 0 with an
 * empty message, and the new row's id is found as the largest id for that receiver. Every read
 * method is then checked, followed by Update, UpdateContent and Delete. The other tests show that
 * empty strings become NULL and that failing statements return nonzero with the database message.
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
    public class ChargewarninglogServiceTests
    {
        private readonly string cn;

        public ChargewarninglogServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void ChargeWarningLog()
        {
            IChargewarninglogService service = new ChargewarninglogService(cn);
            string strReturn;
            // Every field is set so the read-back can check decimal, DateTime, int and string
            // columns.
            Chargewarninglog model = new Chargewarninglog();
            model.ExcessCharge = 12.5m;
            model.SendTime = new DateTime(2024, 4, 2, 9, 15, 0);
            model.ExamineUser = "admin";
            model.ExamineContent = "超出话费限额";
            model.Receiver = "CWL-a";
            model.LimitObject = 1;
            model.LimitType = 2;
            model.ExtensionNum = "8001";
            model.EmployeeName = "张三";
            model.DepartmentName = "财务部";
            model.PhoneLimit = 100m;
            model.RealityCharge = 112.5m;
            model.ReceiveEmail = "cwl@example.com";
            model.IsSend = 0;
            model.CallRecordID = 77;
            model.UploadState = 0;
            model.SubfieldID = "S1";
            model.SubfieldName = "总部";
            model.PBXBrand = "Avaya";
            model.PBXModel = "G3";
            Assert.Equal(0, service.Add(model, out strReturn));
            // On success strReturn is an empty string, not null.
            Assert.Equal(string.Empty, strReturn);
            // Add does not return the id, so it is taken as the largest ChargeWarningLogID with
            // this Receiver.
            int id = Convert.ToInt32(service.GetObject("max(ChargeWarningLogID)", "Receiver='CWL-a'"));
            Assert.True(service.Exists(id));

            Chargewarninglog read = service.GetModel(id);
            Assert.Equal(id, read.ChargeWarningLogID);
            Assert.Equal(12.5m, read.ExcessCharge);
            Assert.Equal(new DateTime(2024, 4, 2, 9, 15, 0), read.SendTime);
            Assert.Equal("超出话费限额", read.ExamineContent);
            Assert.Equal(2, read.LimitType);
            Assert.Equal("张三", read.EmployeeName);
            Assert.Equal(100m, read.PhoneLimit);
            Assert.Equal(112.5m, read.RealityCharge);
            Assert.Equal(77, read.CallRecordID);
            Assert.Equal("S1", read.SubfieldID);
            Assert.Equal("G3", read.PBXModel);
            // The third GetObject argument orders the rows before the scalar is taken.
            Assert.Equal("8001", service.GetObject("ExtensionNum", "ChargeWarningLogID=" + id, "ExtensionNum"));
            Assert.Single(service.GetDataTable("Receiver='CWL-a'").Rows);
            // PageSelect takes a page number starting at 1, a page size and a WHERE clause.
            DataTable page = service.PageSelect(1, 10, "Receiver='CWL-a'");
            Assert.Single(page.Rows);
            Assert.Equal(id, Convert.ToInt32(page.Rows[0]["ChargeWarningLogID"]));
            Assert.Equal(1, service.SelectCount("Receiver='CWL-a'"));

            read.RealityCharge = 130m;
            read.EmployeeName = "李四";
            Assert.Equal(0, service.Update(read, out strReturn));
            // UpdateContent sets IsSend on its own; one reload then checks both this change and
            // the Update before it.
            Assert.Equal(0, service.UpdateContent("IsSend=1", "ChargeWarningLogID=" + id));
            read = service.GetModel(id);
            Assert.Equal(130m, read.RealityCharge);
            Assert.Equal("李四", read.EmployeeName);
            Assert.Equal(1, read.IsSend);

            Assert.Equal(0, service.Delete("ChargeWarningLogID=" + id, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void EmptyValuesStoredAsNull()
        {
            IChargewarninglogService service = new ChargewarninglogService(cn);
            string strReturn;
            Chargewarninglog model = new Chargewarninglog();
            model.Receiver = "CWL-empty";
            model.ExamineUser = "";
            model.ExamineContent = "";
            Assert.Equal(0, service.Add(model, out strReturn));
            // Empty ExamineUser and ExamineContent are stored as NULL. SendTime was never set, so
            // it is NULL as well.
            Assert.Equal(1, service.SelectCount("Receiver='CWL-empty' and ExamineUser is null and ExamineContent is null and SendTime is null"));
            // Cleanup only; its result is not asserted.
            service.Delete("Receiver='CWL-empty'", out strReturn);
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            IChargewarninglogService service = new ChargewarninglogService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
            // UpdateContent fails on the unknown column even with an empty WHERE.
            Assert.NotEqual(0, service.UpdateContent("NoSuchColumn=1", ""));
        }
    }
}
