/*
 * Tests the resource occupancy log service. Each test tags its rows with a random SubfieldName and
 * finds them through that filter. The main test adds two identical rows, takes the lowest and
 * highest IDs, reads and updates them through a full-model Update and a named-column Update,
 * selects columns by name, and deletes both. Other tests show that empty strings and a null date
 * are stored as NULL, both on add and on update, and that failing statements return the database
 * message.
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
    public class ResourceoccupylogServiceTests
    {
        private readonly string cn;

        public ResourceoccupylogServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// Every row from this helper is identical apart from the tag. CPU usage is 12.5, so the
        /// test also checks that a decimal with a fraction round-trips.
        /// </summary>
        private static Resourceoccupylog NewLog(string tag)
        {
            return new Resourceoccupylog { CPUAmount = 4, CPUOccupancyRates = 12.5m, MemoryAmount = 8192, MemoryOccupancyRates = 60, SoftRunTime = "3天", SystemRunTime = "10天", SendTime = new DateTime(2024, 3, 4, 5, 6, 7), ExamineUser = "admin", ExamineContent = "正常", UploadState = 0, SubfieldID = "1", SubfieldName = tag, PBXBrand = "Avaya", PBXModel = "S8300" };
        }

        [Fact]
        public void ResourceOccupyLogs()
        {
            string tag = "RO" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string where = "SubfieldName='" + tag + "'";
            string strReturn;
            IResourceoccupylogService service = new ResourceoccupylogService(cn);
            Assert.Equal(0, service.Add(NewLog(tag), out strReturn));
            Assert.Equal(0, service.Add(NewLog(tag), out strReturn));
            // Ordering by ResourceOccupyLogID makes GetObject return the first of the two rows,
            // while max() returns the second.
            int id = Convert.ToInt32(service.GetObject("ResourceOccupyLogID", where, "ResourceOccupyLogID"));
            int last = Convert.ToInt32(service.GetObject("max(ResourceOccupyLogID)", where));
            // The two adds are expected to receive consecutive IDs. For example, if the first is
            // 41, the second must be 42.
            Assert.Equal(id + 1, last);
            Assert.True(service.Exists(id));

            Resourceoccupylog model = service.GetModel(id);
            Assert.Equal(12.5m, model.CPUOccupancyRates);
            Assert.Equal(8192, model.MemoryAmount);
            Assert.Equal(new DateTime(2024, 3, 4, 5, 6, 7), model.SendTime);
            Assert.Equal("3天", model.SoftRunTime);
            Assert.Equal("S8300", model.PBXModel);

            model.UploadState = 1;
            model.CPUOccupancyRates = 80.25m;
            Assert.Equal(0, service.Update(model, out strReturn));
            // This overload takes the table, a comma-separated column list, the key value, the key
            // column and then one value per column. With two columns, both values are written.
            Assert.Equal(0, service.Update("d_resourceoccupylog", "ExamineUser,ExamineContent", id, "ResourceOccupyLogID", "审核员", "已处理", out strReturn));
            // With only ExamineContent listed, the second value "仅内容" is the one stored, and
            // ExamineUser stays "admin", as the reads below confirm.
            Assert.Equal(0, service.Update("d_resourceoccupylog", "ExamineContent", last, "ResourceOccupyLogID", "无", "仅内容", out strReturn));
            model = service.GetModel(id);
            Assert.Equal(1, model.UploadState);
            Assert.Equal(80.25m, model.CPUOccupancyRates);
            Assert.Equal("审核员", model.ExamineUser);
            Assert.Equal("已处理", model.ExamineContent);
            Assert.Equal("admin", service.GetModel(last).ExamineUser);
            Assert.Equal("仅内容", service.GetModel(last).ExamineContent);

            Assert.Equal(2, service.GetDataTable(where).Rows.Count);
            // The three-argument GetDataTable returns only the two named columns. Only the first
            // row has UploadState 1, because the model update set it.
            DataTable table = service.GetDataTable("ResourceOccupyLogID,ExamineUser", "d_resourceoccupylog", where + " and UploadState=1");
            Assert.Single(table.Rows);
            Assert.Equal(2, table.Columns.Count);
            Assert.Equal("审核员", table.Rows[0]["ExamineUser"].ToString());

            Assert.Equal(0, service.Delete(where, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(last));
        }

        [Fact]
        public void EmptyValuesStoredAsNull()
        {
            string tag = "RN" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strReturn;
            IResourceoccupylogService service = new ResourceoccupylogService(cn);
            Resourceoccupylog log = NewLog(tag);
            log.ExamineUser = "";
            log.PBXModel = "";
            // Both empty strings and the null SendTime are expected back as DBNull.Value.
            log.SendTime = null;
            Assert.Equal(0, service.Add(log, out strReturn));
            DataTable table = service.GetDataTable("SubfieldName='" + tag + "'");
            Assert.Single(table.Rows);
            Assert.Equal(DBNull.Value, table.Rows[0]["ExamineUser"]);
            Assert.Equal(DBNull.Value, table.Rows[0]["PBXModel"]);
            Assert.Equal(DBNull.Value, table.Rows[0]["SendTime"]);

            Resourceoccupylog model = service.GetModel(Convert.ToInt32(table.Rows[0]["ResourceOccupyLogID"]));
            model.PBXBrand = "";
            Assert.Equal(0, service.Update(model, out strReturn));
            // After the update, the empty PBXBrand is also stored as NULL, and ExamineUser, read
            // back from NULL, stays NULL, so one row matches both tests.
            Assert.Equal(1, Convert.ToInt32(service.GetObject("count(*)", "SubfieldName='" + tag + "' and PBXBrand is null and ExamineUser is null")));
        }

        [Fact]
        public void FailingStatementGivesMessage()
        {
            IResourceoccupylogService service = new ResourceoccupylogService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
            // An unknown name in the column list makes the named-column Update fail, and the
            // message names it.
            Assert.NotEqual(0, service.Update("d_resourceoccupylog", "NoSuchColumn", 1, "ResourceOccupyLogID", "a", "b", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
