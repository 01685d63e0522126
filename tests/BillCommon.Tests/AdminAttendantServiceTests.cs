/*
 * Drives the attendant-phone settings service through a full round trip on the fixture's database.
 * It creates an admin to own the settings, adds a settings row, changes it with Update, Update_Two
 * and Update_Three, and then deletes it. After each step it reads the row back through
 * GetDataTable filtered by AdminID, so each write is checked against what was actually stored,
 * Chinese text included. Each write call is expected to return 0.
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
    public class AdminAttendantServiceTests
    {
        private readonly string cn;

        public AdminAttendantServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void AttendantPhoneSettings()
        {
            IAdminAttendantService service = new AdminAttendantService(cn);
            string strReturn;
            // A random eight-character suffix makes the user name unique, so repeated runs on the
            // same database don't collide. The new admin's ID keys every later query.
            int adminId = Convert.ToInt32(new AdminService(cn).Add(new Admin { UserName = "att" + Guid.NewGuid().ToString("N").Substring(0, 8) }, out strReturn));
            AdminAttendant model = new AdminAttendant { AdminID = adminId, PhoneNum = "8001", PhoneIP = "127.0.0.8", PhoneUserName = "u8001", PhonePassword = "p", CallMode = "1", CallOut = "1", CallAnswer = "0", ReservedFile = "按钮布局:外呼,应答,转接" };

            Assert.Equal(0, service.Add(model, out strReturn));
            DataRow row = service.GetDataTable("AdminID=" + adminId).Rows[0];
            Assert.Equal("127.0.0.8", row["PhoneIP"]);
            Assert.Equal("0", row["CallAnswer"]);
            Assert.Equal("按钮布局:外呼,应答,转接", row["ReservedFile"]);

            model.PhoneNum = "8002";
            model.CallMode = "2";
            Assert.Equal(0, service.Update(model, out strReturn));
            model.CallAnswer = "1";
            model.CallHold = "1";
            model.ReservedFile = "按钮布局:外呼,应答,转接,保持";
            // Update changes PhoneNum and CallMode, and then Update_Two sets CallAnswer, CallHold
            // and ReservedFile. The asserts that follow check that the second call kept the values
            // written by the first.
            Assert.Equal(0, service.Update_Two(model, out strReturn));
            row = service.GetDataTable("AdminID=" + adminId).Rows[0];
            Assert.Equal("8002", row["PhoneNum"]);
            Assert.Equal("2", row["CallMode"]);
            Assert.Equal("1", row["CallAnswer"]);
            Assert.Equal("1", row["CallHold"]);
            Assert.Equal("按钮布局:外呼,应答,转接,保持", row["ReservedFile"]);

            // Five prefix characters plus 300 gives 305 characters, which checks that Update_Three
            // stores the whole layout without cutting it short.
            string layout = "按钮布局:" + new string('x', 300);
            Assert.Equal(0, service.Update_Three(adminId, layout, out strReturn));
            Assert.Equal(layout, service.GetDataTable("AdminID=" + adminId).Rows[0]["ReservedFile"]);

            // After Delete, the same AdminID filter must return an empty table rather than fail.
            Assert.Equal(0, service.Delete("AdminID=" + adminId, out strReturn));
            Assert.Empty(service.GetDataTable("AdminID=" + adminId).Rows);
        }
    }
}
