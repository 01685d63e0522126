/*
 * Runs AdministratorRightService against the database whose connection string the shared fixture
 * supplies, checking the rows that link a user name to subfield numbers. Each test builds a user
 * name from a random tag, so its where clauses match only the rows it wrote. The first test uses
 * the overloads that return 0 on success and pass message text through an out parameter. The
 * second passes one SqlTrans to several writes, then checks which of them survived a commit or a
 * rollback.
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
    /// Classes in the xUnit collection "StandIn" receive the same StandInFixture and do not run in
    /// parallel with each other.
    /// </summary>
    [Collection("StandIn")]
    public class AdministratorRightServiceTests
    {
        private readonly string cn;

        public AdministratorRightServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// Takes the first 8 of the 32 hex digits of a new Guid, so "rgt" + Tag() is an
        /// 11-character user name that differs on each run.
        /// </summary>
        private static string Tag()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void AdministratorRights()
        {
            IAdministratorRightService service = new AdministratorRightService(cn);
            string user = "rgt" + Tag();
            string strReturn;

            Assert.Equal(0, service.Add(new AdministratorRight { UserName = user, SubfieldID = 7 }, out strReturn));
            Assert.Equal(0, service.Add(new AdministratorRight { UserName = user, SubfieldID = 8 }, out strReturn));
            Assert.True(service.Exists(user, 7));
            Assert.False(service.Exists(user, 9));
            AdministratorRight model = service.GetModel(user, 8);
            Assert.Equal(8, model.SubfieldID);
            Assert.Equal(model.AdministratorRightID, Convert.ToInt32(service.GetObject("AdministratorRightID", "UserName='" + user + "' and SubfieldID=8")));
            // The user has rights 7 and 8, and this form orders by SubfieldID, so the first row,
            // 7, is the value returned.
            Assert.Equal(7, Convert.ToInt32(service.GetObject("SubfieldID", "UserName='" + user + "'", "SubfieldID")));
            Assert.Equal(2, service.GetDataTable("UserName='" + user + "'").Rows.Count);

            // Changing the subfield in place keeps the same AdministratorRightID; the next lines
            // check that the row is found under 9 and no longer under 8.
            model.SubfieldID = 9;
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal(model.AdministratorRightID, service.GetModel(user, 9).AdministratorRightID);
            Assert.False(service.Exists(user, 8));

            // Delete takes a raw where clause; after subfield 7 is removed, only the row moved to
            // 9 is left, which Assert.Single checks.
            Assert.Equal(0, service.Delete("UserName='" + user + "' and SubfieldID=7", out strReturn));
            Assert.False(service.Exists(user, 7));
            Assert.Single(service.GetDataTable("UserName='" + user + "'").Rows);
        }

        [Fact]
        public void TransactionCommitAndRollback()
        {
            IAdministratorRightService service = new AdministratorRightService(cn);
            string user = "rtr" + Tag();
            // BeginTrans must run before the trans is passed to Add; the writes given this trans
            // take effect only when CommitTrans returns true.
            SqlTrans trans = new SqlTrans();
            trans.BeginTrans(cn, IsolationLevel.ReadCommitted);
            Assert.Equal(0, service.Add(new AdministratorRight { UserName = user, SubfieldID = 1 }, trans));
            Assert.Equal(0, service.Add(new AdministratorRight { UserName = user, SubfieldID = 2 }, trans));
            Assert.True(trans.CommitTrans());
            Assert.Equal(2, service.GetDataTable("UserName='" + user + "'").Rows.Count);

            trans = new SqlTrans();
            trans.BeginTrans(cn, IsolationLevel.ReadCommitted);
            Assert.Equal(0, service.Delete("UserName='" + user + "'", trans));
            Assert.Equal(0, service.Add(new AdministratorRight { UserName = user, SubfieldID = 3 }, trans));
            // A statement naming an unknown column makes the transaction overload return -1 rather
            // than 0; the test then rolls back itself.
            Assert.Equal(-1, service.Delete("NoSuchColumn=1", trans));
            trans.RollbackTrans();
            // The rollback undoes both the delete of subfields 1 and 2 and the add of 3, so 1 is
            // back and 3 never appears.
            Assert.True(service.Exists(user, 1));
            Assert.False(service.Exists(user, 3));

            trans = new SqlTrans();
            trans.BeginTrans(cn, IsolationLevel.ReadCommitted);
            // GetModel takes no trans, so it reads the committed row with subfield 2 before that
            // row is moved to 4 inside the transaction.
            AdministratorRight moved = service.GetModel(user, 2);
            moved.SubfieldID = 4;
            Assert.Equal(0, service.Update(moved, trans));
            Assert.Equal(0, service.Delete("UserName='" + user + "' and SubfieldID=1", trans));
            Assert.True(trans.CommitTrans());
            Assert.False(service.Exists(user, 1));
            Assert.True(service.Exists(user, 4));
        }
    }
}
