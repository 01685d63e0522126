/*
 * Tests ContactsDirectoryService on a two-level directory tree. Add_GetID creates the parent and
 * returns its id, while plain Add creates a child and returns 0. Update renames a directory by its
 * id, and a single OR clause deletes the parent and child together.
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
    public class ContactsDirectoryServiceTests
    {
        private readonly string cn;

        public ContactsDirectoryServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        [Fact]
        public void ContactDirectories()
        {
            IContactsDirectoryService service = new ContactsDirectoryService(cn);
            // A random suffix keeps the names unique, so the final LIKE check sees only this run's
            // directories.
            string name = "目录" + Guid.NewGuid().ToString("N").Substring(0, 8);
            string strReturn;

            int parent = service.Add_GetID(new ContactsDirectory { ContactsDirectoryName = name, ParentContactsDirectoryID = 0 }, out strReturn);
            Assert.True(parent > 0);
            // The child refers to the parent through ParentContactsDirectoryID.
            Assert.Equal(0, service.Add(new ContactsDirectory { ContactsDirectoryName = name + "子", ParentContactsDirectoryID = parent }, out strReturn));
            DataTable children = service.GetDataTable("ParentContactsDirectoryID=" + parent);
            Assert.Single(children.Rows);
            Assert.Equal(name + "子", children.Rows[0]["ContactsDirectoryName"]);

            ContactsDirectory model = new ContactsDirectory { ContactsDirectoryID = parent, ContactsDirectoryName = name + "改", ParentContactsDirectoryID = 0 };
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal(name + "改", service.GetDataTable("ContactsDirectoryID=" + parent).Rows[0]["ContactsDirectoryName"]);

            // The single clause removes the parent and every child that points at it.
            Assert.Equal(0, service.Delete("ContactsDirectoryID=" + parent + " or ParentContactsDirectoryID=" + parent, out strReturn));
            // LIKE 'name%' matches any name starting with the base name, including the renamed
            // parent ending in 改 and the child ending in 子.
            Assert.Empty(service.GetDataTable("ContactsDirectoryName like '" + name + "%'").Rows);
        }
    }
}
