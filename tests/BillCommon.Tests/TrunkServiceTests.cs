/*
 * Tests the trunk service using rows that depend on an operator and a PBX record, which the test
 * creates first. The operator is added through OperatorService and the PBX row through raw SQL
 * with SqlExecuter. The three trunks share a random port prefix, so a like filter selects only
 * them for lookup, paging, neighbour keys and the bulk update methods. At the end the test removes
 * the trunks and the PBX row.
 */
using System;
using System.Data;
using Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class TrunkServiceTests
    {
        private readonly string cn;

        public TrunkServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void Trunks()
        {
            string tag = "TR" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string msg;
            int operatorID = new OperatorService(cn).Add(new Operator { OperatorName = "Op" + tag, IsDefault = 0 }, out msg);
            // ExecuteSQL is expected to return 0 here, the same success value the service methods
            // use.
            Assert.Equal(0, SqlExecuter.ExecuteSQL(cn, "insert into d_usingpbx(PBXNAME) values ('Pbx" + tag + "')"));
            int pbxID = Convert.ToInt32(SqlExecuter.ExecuteScalar(cn, "select UsingPbxID from d_usingpbx where PBXNAME='Pbx" + tag + "'"));
            ITrunkService service = new TrunkService(cn);
            string where = "TrunkPort like '" + tag + "%'";
            for (int i = 0; i < 3; i++)
            {
                Assert.Equal(0, service.Add(new Trunk { OperatorID = operatorID, UsingPbxID = pbxID, TrunkPort = tag + i, TrunkNum = "T" + i, CallOutNum = "0", FixedCallRate = "0.1" }, out msg));
            }
            // Ordering by TrunkID makes GetObject return the key of the first trunk, the one with
            // port tag+0.
            int id = Convert.ToInt32(service.GetObject("TrunkID", where, "TrunkID"));

            Assert.True(service.Exists(id));
            Trunk model = service.GetModel(id);
            Assert.Equal(tag + "0", model.TrunkPort);
            Assert.Equal(operatorID, model.OperatorID);
            Assert.Equal(3, service.GetDataTable(where).Rows.Count);
            // Down from the first key reaches the second trunk, and the GetModel check confirms
            // this by its port tag+1.
            string next = service.GetPrevOrNextPrimaryKey("d_trunk", "TrunkID", id.ToString(), where, "", Enums.UpDownType.Down);
            Assert.Equal(tag + "1", service.GetModel(int.Parse(next)).TrunkPort);
            Assert.Equal(3, service.SelectCount(where));
            DataTable page = service.PageSelect(1, 2, where);
            Assert.Equal(2, page.Rows.Count);
            // The paged results include names from the related rows: PageSelect exposes
            // OperatorName and PageSelectZW exposes PBXNAME.
            Assert.Equal("Op" + tag, page.Rows[0]["OperatorName"]);
            Assert.Equal("Pbx" + tag, service.PageSelectZW(2, 2, where).Rows[0]["PBXNAME"]);

            model.TrunkNum = "T9";
            Assert.Equal(0, service.Update(model, out msg));
            model = service.GetModel(id);
            Assert.Equal("T9", model.TrunkNum);
            Assert.Equal(pbxID, model.UsingPbxID);
            Assert.Equal("0.1", model.FixedCallRate);

            // Updates writes the given model fields to every row that matches the filter. The
            // extra TrunkID>id condition leaves out the first trunk, so 2 rows change.
            Assert.Equal(0, service.Updates(new Trunk { OperatorID = operatorID, TrunkNum = "T7", CallOutNum = "9" }, where + " and TrunkID>" + id, out msg));
            Assert.Equal(2, service.SelectCount(where + " and TrunkNum='T7' and CallOutNum='9'"));
            // Updates_new runs the complete SQL statement it is given, which here touches all 3
            // trunks.
            Assert.Equal(0, service.Updates_new("update d_trunk set CallOutNum='8' where " + where, out msg));
            Assert.Equal(3, service.SelectCount(where + " and CallOutNum='8'"));
            // Update_OperatorID takes no filter, and the count below expects no row anywhere in
            // the trunk table to keep a different OperatorID.
            Assert.Equal(0, service.Update_OperatorID(operatorID + 1000, out msg));
            Assert.Equal(0, service.SelectCount("OperatorID<>" + (operatorID + 1000)));

            Assert.Equal(0, service.Delete(where, out msg));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
            // The PBX row was added through raw SQL, so it is removed the same way once the trunks
            // are gone.
            SqlExecuter.ExecuteSQL(cn, "delete from d_usingpbx where UsingPbxID=" + pbxID);
        }

        [Fact]
        public void FailureReported()
        {
            ITrunkService service = new TrunkService(cn);
            string msg;
            // Updates reports a failing filter the same way as the other service methods: a
            // nonzero return and the message in msg.
            Assert.NotEqual(0, service.Updates(new Trunk { OperatorID = 1 }, "NoSuchColumn=1", out msg));
            Assert.Contains("NoSuchColumn", msg);
        }
    }
}
