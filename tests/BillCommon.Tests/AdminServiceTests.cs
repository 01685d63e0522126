/*
 * Tests the administrator service against the fixture's shared database. The tests cover account
 * create, read, update and delete, lookups and paging, per-admin employee and department authority
 * lists, connection checks, adding a column, and how failures are reported. Each test tags its
 * user names with a random suffix, so a filter such as UserName='adm…' sees only that test's rows
 * even though the database is shared. Employees are inserted with raw SQL through SqlExecuter,
 * because only their IDs are needed. Write calls are expected to return 0 or true on success and
 * to put a message in strReturn on failure.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Net;
using System.Net.Sockets;
using Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using Xunit;

namespace BillCommon.Tests
{
    [Collection("StandIn")]
    public class AdminServiceTests
    {
        private readonly string cn;

        public AdminServiceTests(StandInFixture fixture)
        {
            cn = fixture.CnString;
        }

        /// <summary>
        /// Takes the first eight hex digits of a new GUID, such as "a1b2c3d4". That is short enough
        /// for user names and unlikely to repeat between runs.
        /// </summary>
        private static string Tag()
        {
            return Guid.NewGuid().ToString("N").Substring(0, 8);
        }

        private int AddAdmin(IAdminService service, string userName)
        {
            string strReturn;
            // Add returns the new ID as an object. Asserting that it is non-null makes a failed
            // insert fail the calling test right here.
            object id = service.Add(new Admin { UserName = userName, TrueName = "张三", PassWord = "pw", FunctionAuthority = "F1", TelephoneTrafficAuthority = "T1" }, out strReturn);
            Assert.NotNull(id);
            return Convert.ToInt32(id);
        }

        private int AddEmployee(string name)
        {
            // The select @@IDENTITY in the same batch returns the new EmployeeID. ExtensionNum is
            // fixed at '8001', which AdministratorDataAuthority later reads back.
            object id = SqlExecuter.ExecuteScalar(cn, "insert into d_Employee(EmployeeName,ExtensionNum) values (@Name,'8001');select @@IDENTITY", new System.Data.SqlClient.SqlParameter("@Name", name));
            return Convert.ToInt32(id);
        }

        [Fact]
        public void AdministratorAccounts()
        {
            IAdminService service = new AdminService(cn);
            string tag = Tag();
            string strReturn;
            int id = AddAdmin(service, "adm" + tag);

            Assert.True(service.Exists(id));
            Assert.True(service.ExistsUserName("adm" + tag));
            Admin model = service.GetModel(id);
            Assert.Equal("张三", model.TrueName);
            Assert.Equal("F1", service.GetModel("UserName='adm" + tag + "'").FunctionAuthority);
            Assert.Equal("pw", service.GetObject("PassWord", "AdminID=" + id));
            // Ordering by AdminID desc makes GetObject pick the highest matching ID. With one
            // matching row, that ID is the one just added.
            Assert.Equal(id, Convert.ToInt32(service.GetObject("AdminID", "UserName='adm" + tag + "'", "AdminID desc")));
            Assert.Single(service.GetDataTable("UserName='adm" + tag + "'").Rows);
            Assert.Equal(1, service.SelectCount("UserName='adm" + tag + "'"));
            Assert.Single(service.PageSelect(1, 10, "UserName='adm" + tag + "'").Rows);

            model.Email = "a@b.cn";
            model.TrueName = "李四";
            Assert.Equal(0, service.Update(model, out strReturn));
            Assert.Equal("李四", service.GetModel(id).TrueName);
            Assert.Equal("a@b.cn", service.GetModel(id).Email);

            Assert.Equal(0, service.Delete("AdminID=" + id, out strReturn));
            Assert.False(service.Exists(id));
            Assert.Null(service.GetModel(id));
        }

        [Fact]
        public void AdministratorDataAuthority()
        {
            IAdminService service = new AdminService(cn);
            IDepartmentService departments = new DepartmentService(cn);
            string tag = Tag();
            string strReturn;
            int admin1 = AddAdmin(service, "au1" + tag);
            int admin2 = AddAdmin(service, "au2" + tag);
            int emp1 = AddEmployee("员工一" + tag);
            int emp2 = AddEmployee("员工二" + tag);
            int dept = departments.Add_GetID(new Department { DepartmentName = "部门" + tag }, out strReturn);

            // Links two employees to admin1, and GetDataTableAuthority returns one row per link,
            // hence 2.
            Assert.True(service.AddFunctionAuthority(admin1, new List<string> { emp1.ToString(), emp2.ToString() }));
            Assert.Equal(2, service.GetDataTableAuthority("AdminID=" + admin1).Rows.Count);
            // The filter text carries its own order by. emp1 was inserted first and so has the
            // lower ID, which puts 员工一 in row 0 and emp2 in row 1.
            DataTable names = service.GetDataTableAuthority_Name("AuthorityEmployee.AdminID=" + admin1 + " order by Employee.EmployeeID");
            Assert.Equal("员工一" + tag, names.Rows[0]["EmployeeName"]);
            Assert.Equal("8001", names.Rows[1]["ExtensionNum"]);

            // Updates sets both authority strings for every admin in the comma list and replaces
            // their authority rows with the department list. That is why admin1 drops from two
            // employee rows to a single row.
            Assert.True(service.Updates("F9", "T9", admin1 + "," + admin2, new List<string> { dept.ToString() }, out strReturn));
            Assert.Equal("F9", service.GetModel(admin2).FunctionAuthority);
            Assert.Equal("T9", service.GetModel(admin1).TelephoneTrafficAuthority);
            DataTable depts = service.GetDataTableAuthority_Name_D("AuthorityEmployee.AdminID=" + admin2);
            Assert.Equal("部门" + tag, depts.Rows[0]["DepartmentName"]);
            Assert.Single(service.GetDataTableAuthority("AdminID=" + admin1).Rows);

            // A null function authority leaves F9 in place, the quote in T'8 must be stored
            // intact, and an empty list must clear admin1's authority rows.
            Assert.True(service.Updates(null, "T'8", admin1.ToString(), new List<string>(), out strReturn));
            Assert.Equal("F9", service.GetModel(admin1).FunctionAuthority);
            Assert.Equal("T'8", service.GetModel(admin1).TelephoneTrafficAuthority);
            Assert.Empty(service.GetDataTableAuthority("AdminID=" + admin1).Rows);

            Assert.Equal(0, service.DeleteAuthority("AdminID=" + admin2, out strReturn));
            Assert.Empty(service.GetDataTableAuthority("AdminID=" + admin2).Rows);
        }

        [Fact]
        public void DatabaseConnectionTest()
        {
            IAdminService service = new AdminService(cn);
            TcpListener listener = new TcpListener(IPAddress.Loopback, 0);
            listener.Start();
            // Binding to port 0 and then stopping leaves a port with no listener, so
            // ConnectionTest on it should return false. Connect Timeout=2 keeps that failure
            // short.
            int closedPort = ((IPEndPoint)listener.LocalEndpoint).Port;
            listener.Stop();

            Assert.True(service.ConnectionTest(cn));
            Assert.False(service.ConnectionTest(string.Format("Data Source=127.0.0.1,{0};Initial Catalog=BillCommon;User ID=sa;Password=sa;Encrypt=false;Connect Timeout=2", closedPort)));
        }

        [Fact]
        public void AddingColumnToTable()
        {
            IAdminService service = new AdminService(cn);
            string strReturn;
            int id = AddAdmin(service, "alt" + Tag());

            // AlterTable adds the named column to the live table. The raw update and the read back
            // through GetObject and GetDataTable show that the column is really usable.
            Assert.Equal(0, service.AlterTable("d_admin", "AlterTableField", out strReturn));
            Assert.Equal(0, SqlExecuter.ExecuteSQL(cn, "update d_admin set AlterTableField='新列' where AdminID=" + id));
            Assert.Equal("新列", service.GetObject("AlterTableField", "AdminID=" + id));
            Assert.True(service.GetDataTable("AdminID=" + id).Columns.Contains("AlterTableField"));
        }

        [Fact]
        public void FailingStatementReportsMessage()
        {
            IAdminService service = new AdminService(cn);
            string strReturn;

            // Each call refers to a column or table that does not exist. It must return nonzero
            // and put the database's message, which names that object, into strReturn.
            Assert.NotEqual(0, service.Delete("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
            Assert.NotEqual(0, service.DeleteAuthority("NoSuchColumn=1", out strReturn));
            Assert.Contains("NoSuchColumn", strReturn);
            Assert.NotEqual(0, service.AlterTable("d_NoSuchTable", "Field", out strReturn));
            Assert.Contains("d_NoSuchTable", strReturn);
        }

        [Fact]
        public void UpdatesFailingPartWayLeavesNothing()
        {
            IAdminService service = new AdminService(cn);
            string tag = Tag();
            string strReturn;
            int id = AddAdmin(service, "tr" + tag);
            int emp = AddEmployee("员工" + tag);
            Assert.True(service.AddFunctionAuthority(id, new List<string> { emp.ToString() }));

            // "NoSuchEmployee" cannot convert to Int32, so the call fails partway. The unchanged
            // F1 and the single original authority row show that nothing from the call was kept.
            Assert.False(service.Updates("F5", "T5", id.ToString(), new List<string> { emp.ToString(), "NoSuchEmployee" }, out strReturn));
            Assert.Contains("Int32", strReturn);
            Assert.Equal("F1", service.GetModel(id).FunctionAuthority);
            DataTable rows = service.GetDataTableAuthority("AdminID=" + id);
            Assert.Single(rows.Rows);
            Assert.Equal(emp, Convert.ToInt32(rows.Rows[0]["EmployeeID"]));

            // AddFunctionAuthority must also return false on the bad ID and leave the existing
            // link alone.
            Assert.False(service.AddFunctionAuthority(id, new List<string> { "NoSuchEmployee" }));
            Assert.Single(service.GetDataTableAuthority("AdminID=" + id).Rows);
        }

        [Fact]
        public void PrevOrNextAtBothEnds()
        {
            IAdminService service = new AdminService(cn);
            string tag = Tag();
            int first = AddAdmin(service, "pn" + tag);
            int middle = AddAdmin(service, "pn" + tag);
            int last = AddAdmin(service, "pn" + tag);
            string where = "UserName='pn" + tag + "'";

            // All three admins share one user name, so neighbours are found by AdminID within the
            // filter. Up from the first and Down from the last have no neighbour and return an
            // empty string.
            Assert.Equal("", service.GetPrevOrNextPrimaryKey("d_admin", "AdminID", first.ToString(), where, "", Enums.UpDownType.Up));
            Assert.Equal(middle.ToString(), service.GetPrevOrNextPrimaryKey("d_admin", "AdminID", first.ToString(), where, "", Enums.UpDownType.Down));
            Assert.Equal(middle.ToString(), service.GetPrevOrNextPrimaryKey("d_admin", "AdminID", last.ToString(), where, "", Enums.UpDownType.Up));
            Assert.Equal("", service.GetPrevOrNextPrimaryKey("d_admin", "AdminID", last.ToString(), where, "", Enums.UpDownType.Down));
        }

        [Fact]
        public void PageSelectBounds()
        {
            IAdminService service = new AdminService(cn);
            string tag = Tag();
            int first = AddAdmin(service, "pg" + tag);
            int second = AddAdmin(service, "pg" + tag);
            int third = AddAdmin(service, "pg" + tag);
            string where = "UserName='pg" + tag + "'";

            // Pages are 1-based and ordered by AdminID. With 3 rows and a page size of 2, page 1
            // holds first and second, page 2 holds third, and page 3 is empty.
            DataTable page1 = service.PageSelect(1, 2, where);
            Assert.Equal(2, page1.Rows.Count);
            Assert.Equal(first, Convert.ToInt32(page1.Rows[0]["AdminID"]));
            Assert.Equal(second, Convert.ToInt32(page1.Rows[1]["AdminID"]));
            DataTable page2 = service.PageSelect(2, 2, where);
            Assert.Single(page2.Rows);
            Assert.Equal(third, Convert.ToInt32(page2.Rows[0]["AdminID"]));
            Assert.Empty(service.PageSelect(3, 2, where).Rows);
            Assert.Equal(3, service.SelectCount(where));
        }

        [Fact]
        public void EmptyValuesStoredAsNull()
        {
            IAdminService service = new AdminService(cn);
            string tag = Tag();
            string strReturn;
            // Empty strings passed for TrueName and Email must be stored as NULL. The DBNull
            // checks and the count of 1 for "Email is null" both rely on that.
            object id = service.Add(new Admin { UserName = "nul" + tag, TrueName = "", Email = "" }, out strReturn);

            DataTable table = service.GetDataTable("AdminID=" + id);
            Assert.Equal(DBNull.Value, table.Rows[0]["TrueName"]);
            Assert.Equal(DBNull.Value, table.Rows[0]["Email"]);
            Assert.Equal(1, service.SelectCount("UserName='nul" + tag + "' and Email is null"));
        }
    }
}
