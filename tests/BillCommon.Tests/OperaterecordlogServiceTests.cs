/*
 * Covers the operation-log service: a full add, read, update and delete cycle, two ways of
 * changing content, and page boundaries. Each test filters on a random user name so rows from
 * other runs don't match. AddLog inserts one row and returns the highest id for that user, which
 * the tests treat as the row just added; pages are expected newest id first.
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
    public class OperaterecordlogServiceTests
    {
        private readonly string cn;

        public OperaterecordlogServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// Inserts a row with fixed date, time and type, then reads max(OperateRecordID) for the
        /// user; that is the new row's id only while nothing else logs under the same user name at
        /// the same time.
        /// </summary>
        private static int AddLog(IOperaterecordlogService service, string user, string content)
        {
            string strReturn;
            Assert.Equal(0, service.Add(new Operaterecordlog { OperateDate = "2024-05-06", OperateTime = "10:20:30", OperateType = "登录", UserName = user, RealName = "", Content = content, UploadState = 0, SubfieldID = "2", SubfieldName = "" }, out strReturn));
            return Convert.ToInt32(service.GetObject("max(OperateRecordID)", "UserName='" + user + "'"));
        }

        [Fact]
        public void OperationLog()
        {
            IOperaterecordlogService service = new OperaterecordlogService(cn);
            string user = "op" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string where = "UserName='" + user + "'";
            string strReturn;
            int id = AddLog(service, user, "登录系统");

            Assert.True(service.Exists(id));
            Operaterecordlog model = service.GetModel(id);
            Assert.Equal("登录", model.OperateType);
            Assert.Equal("2", model.SubfieldID);
            // RealName was added as an empty string and is expected back as null.
            Assert.Null(model.RealName);
            // GetObject with an ordering column returns the Content of the one matching row.
            Assert.Equal("登录系统", service.GetObject("Content", "OperateRecordID=" + id, "OperateRecordID"));
            Assert.Single(service.GetDataTable(where).Rows);
            Assert.Single(service.PageSelect(1, 10, where).Rows);
            Assert.Equal(1, service.SelectCount(where));

            model.Content = "修改话费";
            model.UploadState = 1;
            model.PBXBrand = "Avaya";
            Assert.Equal(0, service.Update(model, out strReturn));
            model = service.GetModel(id);
            Assert.Equal("修改话费", model.Content);
            Assert.Equal(1, model.UploadState);
            Assert.Equal("Avaya", model.PBXBrand);

            // Update_Content changes only Content by id, while UpdateContent takes an assignment
            // string and a filter; here it sets UploadState to 2 on this user's rows.
            Assert.Equal(0, service.Update_Content(id, "删除话单", out strReturn));
            Assert.Equal("删除话单", service.GetModel(id).Content);
            Assert.Equal(0, service.UpdateContent("UploadState=2", where));
            Assert.Equal(2, service.GetModel(id).UploadState);

            Assert.Equal(0, service.Delete(where, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void PageSelectBounds()
        {
            IOperaterecordlogService service = new OperaterecordlogService(cn);
            string user = "pg" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string where = "UserName='" + user + "'";
            int first = AddLog(service, user, "一");
            int second = AddLog(service, user, "二");
            int third = AddLog(service, user, "三");

            // Three rows with page size 2: page 1 holds third then second, page 2 holds first,
            // page 3 is empty, so pages run by id descending.
            DataTable page1 = service.PageSelect(1, 2, where);
            Assert.Equal(2, page1.Rows.Count);
            Assert.Equal(third, Convert.ToInt32(page1.Rows[0]["OperateRecordID"]));
            Assert.Equal(second, Convert.ToInt32(page1.Rows[1]["OperateRecordID"]));
            DataTable page2 = service.PageSelect(2, 2, where);
            Assert.Single(page2.Rows);
            Assert.Equal(first, Convert.ToInt32(page2.Rows[0]["OperateRecordID"]));
            Assert.Empty(service.PageSelect(3, 2, where).Rows);
        }
    }
}
