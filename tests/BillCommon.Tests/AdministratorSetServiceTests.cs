/*
 * Runs AdministratorSetService against the fixture's database, adding an administrator under a
 * tagged user name, reading it back by user name and by generated ID, and then renaming, updating
 * and deleting it. Update locates the row through the model's OldUserName, so a rename needs both
 * the old and the new name on the model. The second test groups writes in SqlTrans objects and
 * checks that rolled-back writes leave no trace while committed ones persist.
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
    [Collection("StandIn")]
    public class AdministratorSetServiceTests
    {
        private readonly string cn;

        public AdministratorSetServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        private static string Tag()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        [Fact]
        public void SubfieldAdministrators()
        {
            IAdministratorSetService service = new AdministratorSetService(cn);
            string user = "set" + Tag();
            string strReturn;

            Assert.Equal(0, service.Add(new AdministratorSet { UserName = user, AdministratorName = "王五", PassWord = "pw", QueryRight = "1,2", Remark = "" }, out strReturn));
            AdministratorSet model = service.GetModel(user);
            Assert.Equal("王五", model.AdministratorName);
            Assert.Null(model.Remark);
            // AdministratorID is nullable on the model; after a read from the table it holds the
            // generated key used by Exists, GetObject and Delete.
            int id = model.AdministratorID.Value;
            Assert.True(service.Exists(id));
            Assert.Equal("1,2", service.GetObject("QueryRight", "AdministratorID=" + id));
            // The three-argument GetObject adds an order by; with one row matching the ID filter,
            // it returns that row's UserName.
            Assert.Equal(user, service.GetObject("UserName", "AdministratorID=" + id, "AdministratorID"));
            Assert.Single(service.GetDataTable("UserName='" + user + "'").Rows);

            model.OldUserName = user;
            model.UserName = user + "b";
            model.ContactInformation = "13800000000";
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal("13800000000", service.GetModel(user + "b").ContactInformation);
            Assert.Null(service.GetModel(user));

            model.QueryRight = "3";
            // Update_New also saves QueryRight; the change is read back under the renamed user, so
            // that row keeps its new name.
            Assert.Equal(0, service.Update_New(model, out strReturn));
            Assert.Equal("3", service.GetModel(user + "b").QueryRight);

            Assert.Equal(0, service.Delete("AdministratorID=" + id, out strReturn));
            Assert.False(service.Exists(id));
        }

        [Fact]
        public void TransactionCommitAndRollback()
        {
            IAdministratorSetService service = new AdministratorSetService(cn);
            string user = "trs" + Tag();
            SqlTrans trans = new SqlTrans();
            trans.BeginTrans(cn, IsolationLevel.ReadCommitted);
            // Only UserName and AdministratorName are set; the test checks just the name after the
            // commit.
            Assert.Equal(0, service.Add(new AdministratorSet { UserName = user, AdministratorName = "甲" }, trans));
            Assert.True(trans.CommitTrans());
            AdministratorSet model = service.GetModel(user);
            Assert.Equal("甲", model.AdministratorName);

            trans = new SqlTrans();
            trans.BeginTrans(cn, IsolationLevel.ReadCommitted);
            Assert.Equal(0, service.Add(new AdministratorSet { UserName = user + "x" }, trans));
            model.AdministratorName = "乙";
            Assert.Equal(0, service.Update(model, trans));
            // The unknown column makes the transaction overload return -1.
            Assert.Equal(-1, service.Delete("NoSuchColumn=1", trans));
            trans.RollbackTrans();
            Assert.Null(service.GetModel(user + "x"));
            Assert.Equal("甲", service.GetModel(user).AdministratorName);

            trans = new SqlTrans();
            trans.BeginTrans(cn, IsolationLevel.ReadCommitted);
            Assert.Equal(0, service.Update(model, trans));
            Assert.True(trans.CommitTrans());
            Assert.Equal("乙", service.GetModel(user).AdministratorName);

            trans = new SqlTrans();
            trans.BeginTrans(cn, IsolationLevel.ReadCommitted);
            // The delete through the transaction is visible to GetModel only after CommitTrans.
            Assert.Equal(0, service.Delete("UserName='" + user + "'", trans));
            Assert.True(trans.CommitTrans());
            Assert.Null(service.GetModel(user));
        }
    }
}
