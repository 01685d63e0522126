/*
 * Tests ContactsListService using contacts added under a random UserName. Rows are read back
 * through GetModel with a raw WHERE clause, which may carry its own ORDER BY. The tests check
 * updates by id, by ReservedFile value and of the OrderByTop flag. PageSelect is expected to list
 * pinned contacts first and then newer ones.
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
    public class ContactsListServiceTests
    {
        private readonly string cn;

        public ContactsListServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// Returns the first 8 hex characters of a new Guid, making user names unique per run.
        /// </summary>
        private static string Tag()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        /// <summary>
        /// Adds a contact with fixed fields and returns its id. The WHERE passed to GetModel ends
        /// with "order by ID desc" so the newest contact for the user is picked; ID is nullable,
        /// hence .Value.
        /// </summary>
        private int AddContact(IContactsListService service, string user, string name)
        {
            string strReturn;
            // The empty HomePhoneOne is stored as NULL, as the DBNull assertion below shows.
            Assert.Equal(0, service.Add(new ContactsList { UserName = user, ContactName = name, CompanyName = "泰莎", JobTitle = "工程师", MobilePhone = "13900000000", ReservedFile = "R" + user, ContactsDirectoryID = 3, HomePhoneOne = "" }, out strReturn));
            return service.GetModel("UserName='" + user + "' order by ID desc").ID.Value;
        }

        [Fact]
        public void Contacts()
        {
            IContactsListService service = new ContactsListService(cn);
            string user = "con" + Tag();
            string where = "UserName='" + user + "'";
            string strReturn;
            int id = AddContact(service, user, "赵六");

            ContactsList model = service.GetModel("ID=" + id);
            Assert.Equal("赵六", model.ContactName);
            Assert.Equal("工程师", model.JobTitle);
            Assert.Equal(3, model.ContactsDirectoryID);
            // OrderByTop was never set and reads back as 0.
            Assert.Equal(0, model.OrderByTop);
            Assert.Equal(DBNull.Value, service.GetDataTable("HomePhoneOne", where).Rows[0]["HomePhoneOne"]);
            Assert.Equal("13900000000", service.GetDataTable("MobilePhone", where).Rows[0]["MobilePhone"]);
            Assert.Equal(1, service.SelectCount(where));
            Assert.Single(service.PageSelect(1, 10, where).Rows);

            model.OfficePhone = "0755-1234";
            model.Address = "深圳";
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal("深圳", service.GetModel("ID=" + id).Address);

            // The two-string Update replaces the ReservedFile value "R"+user with "S"+user.
            Assert.Equal(0, service.Update("R" + user, "S" + user, out strReturn));
            Assert.Equal("S" + user, service.GetModel("ID=" + id).ReservedFile);
            // Update_ReservedFile sets the value on the contact whose id is passed as a string.
            Assert.Equal(0, service.Update_ReservedFile("T" + user, id.ToString(), out strReturn));
            Assert.Equal("T" + user, service.GetModel("ID=" + id).ReservedFile);
            // Update_OrderByTop sets the flag to 1 for that id.
            Assert.Equal(0, service.Update_OrderByTop(1, id.ToString(), out strReturn));
            Assert.Equal(1, service.GetModel("ID=" + id).OrderByTop);

            Assert.Equal(0, service.Delete("ID=" + id, out strReturn));
            Assert.Null(service.GetModel("ID=" + id));
            Assert.Equal(0, service.SelectCount(where));
        }

        [Fact]
        public void PageSelectBounds()
        {
            IContactsListService service = new ContactsListService(cn);
            string user = "pag" + Tag();
            string where = "UserName='" + user + "'";
            string strReturn;
            int first = AddContact(service, user, "一");
            int second = AddContact(service, user, "二");
            int third = AddContact(service, user, "三");
            // Pins the first contact so paging can show that pinned rows come before newer ones.
            Assert.Equal(0, service.Update_OrderByTop(1, first.ToString(), out strReturn));

            // The order is pinned first, then descending ID. Page 1 of size 2 holds first and
            // third, page 2 holds second, and page 3 is empty.
            DataTable page1 = service.PageSelect(1, 2, where);
            Assert.Equal(2, page1.Rows.Count);
            Assert.Equal(first, Convert.ToInt32(page1.Rows[0]["ID"]));
            Assert.Equal(third, Convert.ToInt32(page1.Rows[1]["ID"]));
            DataTable page2 = service.PageSelect(2, 2, where);
            Assert.Single(page2.Rows);
            Assert.Equal(second, Convert.ToInt32(page2.Rows[0]["ID"]));
            Assert.Empty(service.PageSelect(3, 2, where).Rows);
            // Without an ORDER BY, the first contact's row comes first here.
            Assert.Equal("一", service.GetDataTable("ContactName", where).Rows[0]["ContactName"]);
            // The third argument is appended as an ORDER BY, so the newest contact, "三", comes
            // first.
            Assert.Equal("三", service.GetDataTable("ContactName", where, " order by ID desc").Rows[0]["ContactName"]);
        }
    }
}
