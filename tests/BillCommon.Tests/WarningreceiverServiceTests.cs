/*
 * Tests the warning receiver service. Add returns 0, so the new id is read back as the largest
 * WarningReceiverID for the row's email. The row is then read, updated, and deleted by id. Unset
 * and empty values are stored as NULL. An unknown column in Delete returns nonzero with the
 * message in strReturn.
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
    public class WarningreceiverServiceTests
    {
        private readonly string cn;

        public WarningreceiverServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void WarningReceivers()
        {
            IWarningreceiverService service = new WarningreceiverService(cn);
            string strReturn;
            Warningreceiver model = new Warningreceiver();
            model.AdminID = 6001;
            model.WarningType = 2;
            model.OtherEmail = "wr-a@example.com";
            Assert.Equal(0, service.Add(model, out strReturn));
            Assert.Equal(string.Empty, strReturn);
            // The max makes the lookup pick the newest row if earlier runs left rows with the same
            // email.
            int id = Convert.ToInt32(service.GetObject("max(WarningReceiverID)", "OtherEmail='wr-a@example.com'"));
            Assert.True(service.Exists(id));

            Warningreceiver read = service.GetModel(id);
            Assert.Equal(id, read.WarningReceiverID);
            Assert.Equal(6001, read.AdminID);
            Assert.Equal(2, read.WarningType);
            Assert.Equal("wr-a@example.com", read.OtherEmail);
            // The third argument orders the result; filtering by id already gives one row.
            Assert.Equal(6001, Convert.ToInt32(service.GetObject("AdminID", "WarningReceiverID=" + id, "AdminID")));
            // A single match assumes no other row uses AdminID 6001.
            Assert.Single(service.GetDataTable("AdminID=6001").Rows);

            read.OtherEmail = "wr-b@example.com";
            read.WarningType = 3;
            // The model read from the database carries its id, and that id lets Update find the
            // row.
            Assert.Equal(0, service.Update(read, out strReturn));
            read = service.GetModel(id);
            Assert.Equal("wr-b@example.com", read.OtherEmail);
            Assert.Equal(3, read.WarningType);

            Assert.Equal(0, service.Delete("WarningReceiverID=" + id, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void EmptyValuesStoredAsNull()
        {
            IWarningreceiverService service = new WarningreceiverService(cn);
            string strReturn;
            Warningreceiver model = new Warningreceiver();
            model.WarningType = 6002;
            model.OtherEmail = "wr-empty@example.com";
            // AdminID is left unset and the add result is not checked; the next lookup shows the
            // column stored as NULL.
            service.Add(model, out strReturn);
            int id = Convert.ToInt32(service.GetObject("max(WarningReceiverID)", "OtherEmail='wr-empty@example.com'"));
            // A database NULL comes back from GetObject as null.
            Assert.Null(service.GetObject("AdminID", "WarningReceiverID=" + id));

            model.WarningReceiverID = id;
            // On update an empty email is also written as NULL, not as "".
            model.OtherEmail = "";
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Null(service.GetObject("OtherEmail", "WarningReceiverID=" + id));
            // Cleanup ignores the result, so a failed delete does not fail the test.
            service.Delete("WarningReceiverID=" + id, out strReturn);
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            IWarningreceiverService service = new WarningreceiverService(cn);
            string strReturn;
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
