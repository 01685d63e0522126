/*
 * Runs DefaultcommunService against the database named by the connection string from the shared
 * fixture. One row is walked through add, ID lookup, read, update, table query and delete. A
 * second test checks that a statement on a bad column returns a nonzero code and the database's
 * message. The row is found again by a random tag in CommunName, because Add gives back only a
 * status code.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    /// <summary>
    /// Tests in one xUnit collection share one StandInFixture instance and do not run in parallel
    /// with each other.
    /// </summary>
    [Collection("StandIn")]
    public class DefaultcommunServiceTests
    {
        private readonly string cn;

        public DefaultcommunServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void DefaultCommunications()
        {
            // "N" formats the GUID as 32 hex digits with no dashes, so the tag looks like
            // "DC3f9a0b1c", ten characters in all.
            string tag = "DC" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strReturn;
            IDefaultcommunService service = new DefaultcommunService(cn);
            Assert.Equal(0, service.Add(new Defaultcommun { DefaultPbxID = 7, CommunName = tag, CommunDll = "Serial.dll", CommunParam = "串口COM1" }, out strReturn));
            // GetObject returns the named column for the matching row; Convert turns the boxed ID
            // into an int.
            int id = Convert.ToInt32(service.GetObject("DefaultCommunID", "CommunName='" + tag + "'"));
            Assert.True(service.Exists(id));

            Defaultcommun model = service.GetModel(id);
            Assert.Equal(7, model.DefaultPbxID);
            Assert.Equal("Serial.dll", model.CommunDll);
            Assert.Equal("串口COM1", model.CommunParam);

            model.CommunDll = "Net.dll";
            model.CommunParam = "网口8000";
            Assert.Equal(0, service.Update(model, out strReturn));
            DataTable table = service.GetDataTable("CommunName='" + tag + "'");
            Assert.Single(table.Rows);
            Assert.Equal("Net.dll", table.Rows[0]["CommunDll"].ToString());
            Assert.Equal("网口8000", table.Rows[0]["CommunParam"].ToString());

            // Delete takes a raw where clause rather than an ID; afterwards Exists is false and
            // GetModel returns null.
            Assert.Equal(0, service.Delete("DefaultCommunID=" + id, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void FailingStatementGivesMessage()
        {
            IDefaultcommunService service = new DefaultcommunService(cn);
            string strReturn;
            // The unknown column makes the server reject the delete; the test expects a nonzero
            // code and the column name inside strReturn.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
