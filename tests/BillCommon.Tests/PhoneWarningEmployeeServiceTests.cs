/*
 * Checks the phone-warning employee service with add, update and delete of one row whose ID the
 * test chooses, and checks that a failing filter is reported through the out message.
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
    public class PhoneWarningEmployeeServiceTests
    {
        private readonly string cn;

        public PhoneWarningEmployeeServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void PhoneWarningEmployees()
        {
            IPhoneWarningEmployeeService service = new PhoneWarningEmployeeService(cn);
            string strReturn;
            PhoneWarningEmployee model = new PhoneWarningEmployee();
            // The ID is set by the test, not generated, and the same ID 6801 is the filter for
            // every later step.
            model.ID = 6801;
            model.EmployeeID = 11;
            Assert.Equal(0, service.Add(model, out strReturn));
            // On success the out message is an empty string, not null.
            Assert.Equal(string.Empty, strReturn);
            DataTable table = service.GetDataTable("ID=6801");
            Assert.Single(table.Rows);
            Assert.Equal(11, Convert.ToInt32(table.Rows[0]["EmployeeID"]));

            model.EmployeeID = 12;
            // Update finds the row by ID and changes EmployeeID from 11 to 12.
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal(12, Convert.ToInt32(service.GetDataTable("ID=6801").Rows[0]["EmployeeID"]));

            Assert.Equal(0, service.Delete("ID=6801", out strReturn));
            Assert.Empty(service.GetDataTable("ID=6801").Rows);
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            IPhoneWarningEmployeeService service = new PhoneWarningEmployeeService(cn);
            string strReturn;
            // A filter on a missing column gives a nonzero return and a message that names the
            // column.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
        }
    }
}
