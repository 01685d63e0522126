/*
 * Adds a department through the department service, reads it back by the returned ID and prints
 * it. It then adds two admins whose user names end in that ID, and counts and lists them through
 * one where clause built from the same names. Both services share one connection string, taken
 * from the first command-line argument or a built-in default. The exit code is 0 on success and 1
 * when either insert reports failure, after printing the service's message.
 */
using System;
using System.Data;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.DataAccess.SQLServerDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace BillCommon.Example
{
    /// <summary>
    /// 示例: 增加一个部门和两个管理员, 分页读取后输出
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            string cnString = args.Length > 0 ? args[0] : "Data Source=127.0.0.1,14330;Initial Catalog=BillCommon;User ID=sa;Password=sa;Encrypt=false";
            string strReturn;

            IDepartmentService departments = new DepartmentService(cnString);
            Department department = new Department();
            department.DepartmentName = "话务部";
            department.Email = "traffic@example.com";
            department.MonthChargeLimit = 500m;
            // The new department's ID comes back here; any value of 0 or below is taken as
            // failure, with the reason in strReturn.
            int departmentID = departments.Add_GetID(department, out strReturn);
            if (departmentID <= 0)
            {
                Console.WriteLine("部门增加失败: " + strReturn);
                return 1;
            }
            department = departments.GetModel(departmentID);
            Console.WriteLine("部门 {0}: {1}, {2}, 月限额 {3}", department.DepartmentID, department.DepartmentName, department.Email, department.MonthChargeLimit);

            IAdminService admins = new AdminService(cnString);
            string[][] people = { new string[] { "zhangsan", "张三" }, new string[] { "lisi", "李四" } };
            foreach (string[] person in people)
            {
                Admin admin = new Admin();
                // Each user name is tied to this run's department ID, so with ID 7 the names are
                // "zhangsan_7" and "lisi_7".
                admin.UserName = person[0] + "_" + departmentID;
                admin.TrueName = person[1];
                admin.PassWord = "123456";
                // Add returns an object; null is the only result treated as failure.
                if (admins.Add(admin, out strReturn) == null)
                {
                    Console.WriteLine("管理员增加失败: " + strReturn);
                    return 1;
                }
            }

            // With ID 7 this gives UserName in ('zhangsan_7','lisi_7'). The count and the page
            // below both use it, so they describe the same rows.
            string where = string.Format("UserName in ('zhangsan_{0}','lisi_{0}')", departmentID);
            Console.WriteLine("管理员共 {0} 个:", admins.SelectCount(where));
            // Requests page index 1 with up to 10 rows per page.
            DataTable page = admins.PageSelect(1, 10, where);
            foreach (DataRow row in page.Rows)
            {
                Console.WriteLine("  {0} {1} {2}", row["AdminID"], row["UserName"], row["TrueName"]);
            }
            return 0;
        }
    }
}
