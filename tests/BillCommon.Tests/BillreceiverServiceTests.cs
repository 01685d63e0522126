/*
 * Runs BillreceiverService over bill receiver rows. GetModel looks a receiver up by BillType,
 * while Exists and the test's deletes use BillReceiverID. The second test checks that a null
 * AdminID and an empty OtherEmail are both stored as DBNull.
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
    public class BillreceiverServiceTests
    {
        private readonly string cn;

        public BillreceiverServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void BillReceivers()
        {
            IBillreceiverService service = new BillreceiverService(cn);
            string strReturn;
            Assert.Equal(0, service.Add(new Billreceiver { AdminID = 42, OtherEmail = "receiver@example.com", BillType = 7201 }, out strReturn));
            Billreceiver model = service.GetModel(7201);
            Assert.Equal(42, model.AdminID);
            Assert.Equal("receiver@example.com", model.OtherEmail);
            int id = model.BillReceiverID.Value;
            Assert.True(service.Exists(id));

            model.OtherEmail = "changed@example.com";
            model.AdminID = 43;
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal("changed@example.com", service.GetModel(7201).OtherEmail);
            // The update changed AdminID from 42 to 43.
            Assert.Equal(43, Convert.ToInt32(service.GetObject("AdminID", "BillReceiverID=" + id)));
            Assert.Single(service.GetDataTable("BillType=7201").Rows);

            Assert.Equal(0, service.Delete("BillReceiverID=" + id, out strReturn));
            Assert.False(service.Exists(id));
            // After the delete by key, a lookup by BillType returns null.
            Assert.Null(service.GetModel(7201));
        }

        [Fact]
        public void EmptyStringsStoredAsNull()
        {
            IBillreceiverService service = new BillreceiverService(cn);
            string strReturn;
            // A null int and an empty string both become DBNull in the stored row.
            Assert.Equal(0, service.Add(new Billreceiver { AdminID = null, OtherEmail = "", BillType = 7202 }, out strReturn));
            DataTable table = service.GetDataTable("BillType=7202");
            Assert.Single(table.Rows);
            Assert.Equal(DBNull.Value, table.Rows[0]["OtherEmail"]);
            Assert.Equal(DBNull.Value, table.Rows[0]["AdminID"]);
            Assert.Equal(0, service.Delete("BillType=7202", out strReturn));
        }
    }
}
