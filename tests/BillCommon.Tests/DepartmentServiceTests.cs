/*
 * Exercises DepartmentService on a two-level tree. A parent is added with Add_GetID, which returns
 * the new ID, and a child points at it through ParentDepartmentID. The queries that join in the
 * parent's name are checked against those rows, as are paging, counting, the neighbour-key lookup,
 * the rename-and-reparent update and deletion by where clause. A second test pages through three
 * rows. A third calls GetModel repeatedly over a pool of one connection to show that each call
 * releases it.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class DepartmentServiceTests
    {
        private readonly string cn;

        public DepartmentServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// Eight hex digits from a fresh GUID, appended to department names so a test's rows can be
        /// picked out with LIKE or equality.
        /// </summary>
        private static string Tag()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void Departments()
        {
            IDepartmentService service = new DepartmentService(cn);
            string tag = Tag();
            string strReturn;

            // Add_GetID returns the new identity value, positive on success, so no lookup is
            // needed for the parent.
            int parent = service.Add_GetID(new Department { DepartmentName = "总部" + tag, MonthChargeLimit = 1000m }, out strReturn);
            Assert.True(parent > 0);
            Assert.Equal(0, service.Add(new Department { DepartmentName = "财务" + tag, Email = "cw@x.cn", MonthChargeLimit = 100.5m, OperationWarning = 1, PercentWarning = 80, LimitPercent = 0.8m, MonthBalance = 50m, MonthChargeUse = 50.5m, ParentDepartmentID = parent, DepartmentGUID = tag }, out strReturn));
            // Plain Add returns only a status, so the child is found again through the tag stored
            // in DepartmentGUID.
            int child = Convert.ToInt32(service.GetObject("DepartmentID", "DepartmentGUID='" + tag + "'"));
            Assert.True(service.Exists(child));

            Department model = service.GetModel(child);
            Assert.Equal("财务" + tag, model.DepartmentName);
            Assert.Equal(100.5m, model.MonthChargeLimit);
            Assert.Equal(80, model.PercentWarning);
            Assert.Equal(parent, model.ParentDepartmentID);
            // The third argument orders the matches: both tagged departments match, and
            // DepartmentID order puts the parent, inserted first, at the top.
            Assert.Equal("总部" + tag, service.GetObject("DepartmentName", "DepartmentName like '%" + tag + "'", "DepartmentID"));

            string where = "DepartmentName like '%" + tag + "'";
            Assert.Equal(2, service.GetDataTable(where).Rows.Count);
            // GetDataTable_New and GetTableOne expect the where clause with a table alias, hence
            // the "e." and "t." prefixes; the assertions expect the child at index 1, carrying the
            // parent's name.
            Assert.Equal("总部" + tag, service.GetDataTable_New("e." + where).Rows[1]["ParentDepartment"]);
            Assert.Equal("总部" + tag, service.GetTableOne("t." + where).Rows[1]["ParentDepartmentName"]);
            Assert.Equal("总部" + tag, service.PageSelect(1, 10, where).Rows[1]["ParentDepartmentName"]);
            Assert.Equal(2, service.SelectCount(where));
            // Starting from the parent's key and moving Down within the tagged rows gives the
            // child's key, returned as a string.
            Assert.Equal(child.ToString(), service.GetPrevOrNextPrimaryKey("d_Department", "DepartmentID", parent.ToString(), where, "", Enums.UpDownType.Down));

            model.MonthChargeUse = 99.25m;
            model.Email = "new@x.cn";
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal(99.25m, service.GetModel(child).MonthChargeUse);
            Assert.Equal("new@x.cn", service.GetModel(child).Email);

            // Renames the department and sets its parent in one call; passing "0" leaves
            // ParentDepartmentID at 0, which GetModel reads back.
            Assert.Equal(0, service.UpdateParentDepartmentID("审计" + tag, "0", child.ToString(), out strReturn));
            Assert.Equal("审计" + tag, service.GetModel(child).DepartmentName);
            Assert.Equal(0, service.GetModel(child).ParentDepartmentID);

            // The same LIKE clause removes both parent and child in one delete.
            Assert.Equal(0, service.Delete(where, out strReturn));
            Assert.False(service.Exists(child));
            Assert.Equal(0, service.SelectCount(where));
        }

        [Fact]
        public void PageSelectBounds()
        {
            IDepartmentService service = new DepartmentService(cn);
            string tag = Tag();
            string strReturn;
            // Three rows share one name, and only the second has a parent, the first row.
            int first = service.Add_GetID(new Department { DepartmentName = "页" + tag }, out strReturn);
            int second = service.Add_GetID(new Department { DepartmentName = "页" + tag, ParentDepartmentID = first }, out strReturn);
            int third = service.Add_GetID(new Department { DepartmentName = "页" + tag }, out strReturn);
            string where = "DepartmentName='页" + tag + "'";

            // With a page size of 2, rows come in ascending ID order: page 1 holds the first two
            // rows, page 2 holds only the third, and page 3 is past the end and empty.
            DataTable page1 = service.PageSelect(1, 2, where);
            Assert.Equal(2, page1.Rows.Count);
            Assert.Equal(first, Convert.ToInt32(page1.Rows[0]["DepartmentID"]));
            // The first row has no parent, so its joined parent name is DBNull; the second row
            // shows its parent's name.
            Assert.Equal(DBNull.Value, page1.Rows[0]["ParentDepartmentName"]);
            Assert.Equal("页" + tag, page1.Rows[1]["ParentDepartmentName"]);
            DataTable page2 = service.PageSelect(2, 2, where);
            Assert.Single(page2.Rows);
            Assert.Equal(third, Convert.ToInt32(page2.Rows[0]["DepartmentID"]));
            Assert.Empty(service.PageSelect(3, 2, where).Rows);
        }

        /// <summary>
        /// 连接池只有一个连接: GetModel 读完后必须关闭 DataReader, 否则下一次取连接超时
        /// </summary>
        [Fact]
        public void GetModelGivesItsConnectionBack()
        {
            // With Max Pool Size=1 only one pooled connection exists. If a call keeps its
            // connection open, the next open waits and fails after the two-second timeout.
            string tiny = cn + ";Max Pool Size=1;Connect Timeout=2";
            string strReturn;
            int id = new DepartmentService(cn).Add_GetID(new Department { DepartmentName = "池" + Tag() }, out strReturn);
            // Each of three rounds makes six GetModel calls across five services, five of them on
            // ID -1, so both the found and the not-found paths must release the connection.
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(id, new DepartmentService(tiny).GetModel(id).DepartmentID);
                Assert.Null(new DepartmentService(tiny).GetModel(-1));
                Assert.Null(new CalldayrecordService(tiny).GetModel(-1));
                Assert.Null(new TrunkService(tiny).GetModel(-1));
                Assert.Null(new BillinfoService(tiny).GetModel(-1));
                Assert.Null(new WarninginfoService(tiny).GetModel(-1));
            }
            // Cleanup uses the ordinary connection string, not the one-connection pool.
            Assert.Equal(0, new DepartmentService(cn).Delete("DepartmentID=" + id, out strReturn));
        }
    }
}
