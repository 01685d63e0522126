/*
 * Data access for the d_admin table and its d_AuthorityEmployee link table, which pairs an AdminID
 * with EmployeeID values. All calls use the connection string in CnString. Single-statement writes
 * go through SqlExecuter and signal failure by a nonzero int or a null result, with
 * SqlExecuter.LastException.Message copied into strReturn. AddFunctionAuthority and Updates
 * replace an admin's link rows inside a serializable SqlTrans transaction. They roll back on the
 * first failing statement and otherwise return the commit result. Reads return a DataTable from
 * SqlRecordset, a scalar value, or an Admin built from the first row of a SqlDataReader. Several
 * methods take a WHERE condition, column list or table name as SQL text and place it directly into
 * the statement.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// Implements IAdminService and, like the attendant service, holds only the connection string.
    /// </summary>
    public class AdminService : IAdminService
	{
        /// <summary>
        /// Connection string used by every method here except ConnectionTest, which tests the
        /// string it is given.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }
        /// <summary>
        /// Leaves CnString null; assign it before calling any data method.
        /// </summary>
        public AdminService()
        { }
        public AdminService(string CnString)
        {
            _CnString = CnString;
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public object Add(Admin model, out string strReturn)
        {
            // Returns the new row's identity value as an object. Returns null, with strReturn set,
            // when the scalar comes back null or empty.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_admin(");
            strSql.Append("UserName,TrueName,PassWord,Email,FunctionAuthority,TelephoneTrafficAuthority");
            strSql.Append(") values (");
            strSql.Append("@UserName,@TrueName,@PassWord,@Email,@FunctionAuthority,@TelephoneTrafficAuthority");
            strSql.Append(");");
            // select @@IDENTITY runs in the same batch as the insert, so the scalar result is the
            // identity value that insert just generated.
            strSql.Append("select @@IDENTITY ");
            SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@TrueName", SqlDbType.VarChar,50),
					new SqlParameter("@PassWord", SqlDbType.VarChar,50),
					new SqlParameter("@Email", SqlDbType.VarChar,200),
					new SqlParameter("@FunctionAuthority", SqlDbType.VarChar,200),
                    new SqlParameter("@TelephoneTrafficAuthority", SqlDbType.VarChar,200)};
            // Each value passes through CommValidate.ConvertEmptyOrNull before binding. AdminID is
            // not in the column list; the key is read back through @@IDENTITY.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.TrueName);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.Email);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.FunctionAuthority);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneTrafficAuthority);
            object result = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // Both a null and an empty-string result count as failure. result is then forced to
            // null so callers only need a null check.
            if (result == null || result.ToString() == "")
            {
                strReturn = SqlExecuter.LastException.Message;
                result = null;
            }
            return result;
        }
        /// <summary>
        /// 权限管理员与下级通信员关联
        /// </summary>
        public bool AddFunctionAuthority(int AdminID, System.Collections.Generic.List<string> idList)
        {
            // blResult starts true, so an empty idList returns true without opening a transaction
            // and without removing the admin's existing link rows.
            bool blResult = true;            
            if (idList.Count > 0)
            {
                SqlTrans sqlTrans = new SqlTrans();
                // Serializable isolation makes the delete and the inserts one unit. Each path
                // below ends in either a rollback or a commit.
                sqlTrans.BeginTrans(CnString, IsolationLevel.Serializable);

                //删除原来
                string strSql = string.Format("delete from d_AuthorityEmployee where AdminID={0}", AdminID);
                // The admin's old links are deleted first, so the list replaces the stored set
                // rather than adding to it. A nonzero result aborts before any insert.
                if (sqlTrans.ExecuteSQL(strSql) != 0)
                {
                    sqlTrans.RollbackTrans();
                    return false;
                }
                // One insert runs per list entry, duplicates included. Each string id is bound to
                // an Int parameter, so its conversion to a number happens when the command runs.
                foreach (string id in idList)
                {
                    strSql = "insert into d_AuthorityEmployee(AdminID,EmployeeID)values(@AdminID,@EmployeeID)";
                    if (sqlTrans.ExecuteSQL(strSql, new SqlParameter("@AdminID", SqlDbType.Int) { Value = AdminID }, new SqlParameter("@EmployeeID", SqlDbType.Int) { Value = id }) != 0)
                    {
                        // The first failing insert also rolls back the earlier delete, and the
                        // loop stops.
                        sqlTrans.RollbackTrans();
                        blResult = false;
                        break;
                    }
                }
                if (blResult)
                {
                    // The method's result then depends on whether the commit itself succeeds.
                    blResult = sqlTrans.CommitTrans();
                }
            }           
            return blResult;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Admin model, out string strReturn)
        {
            // Every data column is written from the model. A caller that wants to keep some fields
            // must load the current row first and pass those values back.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_admin set ");
            strSql.Append(" UserName = @UserName , ");
            strSql.Append(" TrueName = @TrueName , ");
            strSql.Append(" PassWord = @PassWord , ");
            strSql.Append(" Email = @Email , ");
            strSql.Append(" FunctionAuthority = @FunctionAuthority , ");
            strSql.Append(" TelephoneTrafficAuthority = @TelephoneTrafficAuthority  ");
            strSql.Append(" where AdminID=@AdminID ");
            SqlParameter[] parameters = {
					new SqlParameter("@AdminID", SqlDbType.Int,11),
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@TrueName", SqlDbType.VarChar,50),
					new SqlParameter("@PassWord", SqlDbType.VarChar,50),
					new SqlParameter("@Email", SqlDbType.VarChar,200),
					new SqlParameter("@FunctionAuthority", SqlDbType.VarChar,200),
                    new SqlParameter("@TelephoneTrafficAuthority", SqlDbType.VarChar,200)};
            // AdminID, an int, also passes through CommValidate.ConvertEmptyOrNull, like the
            // string fields.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.AdminID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.TrueName);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.Email);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.FunctionAuthority);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneTrafficAuthority);
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        /// <summary>
        /// 修改上级通信员的功能权限和话务权限
        /// </summary>
        public bool Updates(string FunctionAuthority, string TelephoneTrafficAuthority, string AdminIDList, System.Collections.Generic.List<string> EmployeeIDList, out string strReturn)
        {
            // Applies one authority setting to several admins at once and rebuilds their link rows
            // in a single transaction. strReturn carries the failing statement's message.
            bool blResult = true;
            strReturn = string.Empty;
            System.Collections.Generic.List<string> sqlLIST = new System.Collections.Generic.List<string>();
            System.Collections.Generic.List<SqlParameter> parameterLIST = new System.Collections.Generic.List<SqlParameter>();
            // AdminIDList is comma-separated. Each entry becomes a parameter named @AdminID0,
            // @AdminID1 and so on, bound as Int, all in one shared list.
            string[] strAdminID = AdminIDList.Split(',');
            string[] adminIDParameters = new string[strAdminID.Length];
            for (int i = 0; i < strAdminID.Length; i++)
            {
                adminIDParameters[i] = "@AdminID" + i;
                parameterLIST.Add(new SqlParameter(adminIDParameters[i], SqlDbType.Int) { Value = strAdminID[i] });
            }
            // Employee IDs get parameters @EmployeeID0 upward, added to the same list after the
            // admin parameters.
            for (int i = 0; i < EmployeeIDList.Count; i++)
            {
                parameterLIST.Add(new SqlParameter("@EmployeeID" + i, SqlDbType.Int) { Value = EmployeeIDList[i] });
            }
            // Example: AdminIDList "3,7" gives adminIDIn "@AdminID0,@AdminID1", and this string is
            // used in every IN clause below.
            string adminIDIn = string.Join(",", adminIDParameters);
            // Both authority strings go into the SQL as quoted literals, so each single quote is
            // doubled. A null TelephoneTrafficAuthority is written as an empty string.
            string telephoneTrafficAuthority = (TelephoneTrafficAuthority ?? "").Replace("'", "''");
            // A null FunctionAuthority leaves that column as stored and changes only
            // TelephoneTrafficAuthority. An empty string, by contrast, clears the column.
            if (FunctionAuthority == null)
            {
                sqlLIST.Add(string.Format("update d_admin set TelephoneTrafficAuthority='{0}' where AdminID in({1})", telephoneTrafficAuthority, adminIDIn));
            }
            else
            {
                sqlLIST.Add(string.Format("update d_admin set FunctionAuthority = '{0}' ,TelephoneTrafficAuthority='{1}' where AdminID in({2})", FunctionAuthority.Replace("'", "''"), telephoneTrafficAuthority, adminIDIn));
            }           
            // All existing links of the listed admins are removed, so an empty EmployeeIDList
            // leaves those admins with no links.
            sqlLIST.Add(string.Format("delete from d_AuthorityEmployee where AdminID in({0})", adminIDIn));

            if (EmployeeIDList.Count > 0)
            {
                // New links are the cross product of admins and employees. With 2 admins and 3
                // employees this adds 6 inserts, each pairing @AdminID{i} with @EmployeeID{j}.
                for (int i = 0; i < strAdminID.Length; i++)
                {
                    for (int j = 0; j < EmployeeIDList.Count; j++)
                    {
                        sqlLIST.Add(string.Format("insert into d_AuthorityEmployee(AdminID,EmployeeID)values(@AdminID{0},@EmployeeID{1})", i, j));
                    }
                }
            }

            SqlTrans tran = new SqlTrans();
            tran.BeginTrans(CnString, IsolationLevel.Serializable);
            foreach (string sql in sqlLIST)
            {
                // Every statement runs with the full parameter array, including parameters it does
                // not use. The first nonzero result rolls back all earlier statements and stores
                // tran.LastException.Message.
                if (tran.ExecuteSQL(sql, parameterLIST.ToArray()) != 0)
                {
                    tran.RollbackTrans();
                    blResult = false;
                    strReturn = tran.LastException.Message;
                    break;
                }
            }
            if (blResult)
            {
                // When every statement succeeded, the result is whatever CommitTrans returns.
                blResult = tran.CommitTrans();
            }
            return blResult;
        }
        /// <summary>
        /// 上级权限管理中删除数据级权限
        /// </summary>
        public int DeleteAuthority(string condition, out string strReturn)
        {
            // Removes link rows only and never touches d_admin. A blank condition deletes every
            // link row, and a null condition throws from Trim.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_AuthorityEmployee ");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        /// <summary>
        /// 删除数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            // Deletes from d_admin only; matching rows in d_AuthorityEmployee are not touched
            // here. A blank condition removes every admin.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_admin ");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int AdminID)
        {
            // count() always yields one row, so the answer is true unless that count reads "0". A
            // null result also gives false.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(AdminID) from d_admin");
            strSql.Append(" where ");
            strSql.Append(" AdminID = @AdminID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@AdminID", SqlDbType.Int)			};
            parameters[0].Value = AdminID;
            object result = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            if (result != null && result.ToString() != "0")
            {
                return true;
            }
            else return false;
        }
        /// <summary>
        /// 检验通信员名是否存在
        /// </summary>
        public bool ExistsUserName(string UserName)
        {
            // Whether the name match is case-sensitive is set by the column's collation in the
            // database, not by this code.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(AdminID) from d_admin");
            strSql.Append(" where ");
            strSql.Append(" UserName = @UserName  ");
            SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.VarChar)	};
            parameters[0].Value = UserName;
            object result = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            if (result != null && result.ToString() != "0")
            {
                return true;
            }
            else return false;
        }
        /// <summary>
        /// 得到某一字段的值
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            // filedName is used as the select list, so it may be one column or an expression. A
            // null condition throws on Length; an empty one reads the whole table.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_admin ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(),null);
        }
        /// <summary>
        /// 得到某一字段的值
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            // Same as the two-argument form, plus ORDER BY. For example, filedName "AdminID" with
            // orderField "AdminID desc" puts the highest AdminID first, which is the row a scalar
            // read returns.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_admin ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Admin GetModel(int AdminID)
        {
            // Returns null when the reader is null or no row matches; otherwise returns an Admin
            // filled from the first row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select AdminID, UserName, TrueName, PassWord, Email, FunctionAuthority, TelephoneTrafficAuthority  ");
            strSql.Append("  from d_admin ");
            strSql.Append(" where AdminID=@AdminID");
            SqlParameter[] parameters = {
					new SqlParameter("@AdminID", SqlDbType.Int)			};
            parameters[0].Value = AdminID;

            Admin model = new Admin();
            // The using block disposes the reader on each return path inside it.
            using (SqlDataReader sr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
                if (sr != null)
                {
                    if (sr.Read())
                    {

                        // A NULL column comes back as DBNull, whose ToString is empty. The
                        // non-empty check therefore leaves such fields at the defaults of new
                        // Admin().
                        if (sr["AdminID"] != null && sr["AdminID"].ToString() != "")
                        {
                            // AdminID is parsed from its string form.
                            model.AdminID = int.Parse(sr["AdminID"].ToString());
                        }
                        if (sr["UserName"] != null && sr["UserName"].ToString() != "")
                        {
                            model.UserName = sr["UserName"].ToString();
                        }
                        if (sr["TrueName"] != null && sr["TrueName"].ToString() != "")
                        {
                            model.TrueName = sr["TrueName"].ToString();
                        }
                        if (sr["PassWord"] != null && sr["PassWord"].ToString() != "")
                        {
                            model.PassWord = sr["PassWord"].ToString();
                        }
                        if (sr["Email"] != null && sr["Email"].ToString() != "")
                        {
                            model.Email = sr["Email"].ToString();
                        }
                        if (sr["FunctionAuthority"] != null && sr["FunctionAuthority"].ToString() != "")
                        {
                            model.FunctionAuthority = sr["FunctionAuthority"].ToString();
                        }
                        if (sr["TelephoneTrafficAuthority"] != null && sr["TelephoneTrafficAuthority"].ToString() != "")
                        {
                            model.TelephoneTrafficAuthority = sr["TelephoneTrafficAuthority"].ToString();
                        }
                        return model;
                    }
                    else
                    {
                        return null;
                    }

                }
                else
                    return null;
            }
        }
        /// <summary>
        /// 根据条件得到一个对象实体
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        public Admin GetModel(string strWhere)
        {
            // strWhere is raw SQL: a null value throws on ToString, and an empty one selects from
            // the whole table. There is no ORDER BY, so when several rows match, the server
            // decides which one comes first.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select AdminID, UserName, TrueName, PassWord, Email, FunctionAuthority, TelephoneTrafficAuthority  ");
            strSql.Append("  from d_admin ");
            if (strWhere.ToString().Length > 0)
                strSql.AppendFormat(" where {0}", strWhere);
            Admin model = new Admin();
            using (SqlDataReader sr = SqlDatabase.GetDataReader(strSql.ToString(), CnString))
            {
                // Only the first row is read, and the field rules match GetModel(int).
                if (sr.Read())
                {

                    if (sr["AdminID"] != null && sr["AdminID"].ToString() != "")
                    {
                        model.AdminID = int.Parse(sr["AdminID"].ToString());
                    }
                    if (sr["UserName"] != null && sr["UserName"].ToString() != "")
                    {
                        model.UserName = sr["UserName"].ToString();
                    }
                    if (sr["TrueName"] != null && sr["TrueName"].ToString() != "")
                    {
                        model.TrueName = sr["TrueName"].ToString();
                    }
                    if (sr["PassWord"] != null && sr["PassWord"].ToString() != "")
                    {
                        model.PassWord = sr["PassWord"].ToString();
                    }
                    if (sr["Email"] != null && sr["Email"].ToString() != "")
                    {
                        model.Email = sr["Email"].ToString();
                    }
                    if (sr["FunctionAuthority"] != null && sr["FunctionAuthority"].ToString() != "")
                    {
                        model.FunctionAuthority = sr["FunctionAuthority"].ToString();
                    }
                    if (sr["TelephoneTrafficAuthority"] != null && sr["TelephoneTrafficAuthority"].ToString() != "")
                    {
                        model.TelephoneTrafficAuthority = sr["TelephoneTrafficAuthority"].ToString();
                    }
                    return model;
                }
                else
                {
                    return null;
                }
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            // Returns every column of d_admin; a blank condition returns all rows.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_admin");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset ss = new SqlRecordset();
            ss.Open(strSql.ToString(), CnString);
            return ss.DataTable;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTableAuthority(string condition)
        {
            // Returns only the EmployeeID column of matching link rows. For example, condition
            // "AdminID=4" lists the IDs linked to admin 4.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select EmployeeID FROM d_AuthorityEmployee");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset ss = new SqlRecordset();
            ss.Open(strSql.ToString(), CnString);
            return ss.DataTable;
        }
        /// <summary>
        /// 获得数据列表（坐席，分机姓名）
        /// </summary>
        public DataTable GetDataTableAuthority_Name(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // This is an inner join, so links whose EmployeeID has no d_Employee row are dropped
            // from the result. The condition can refer to the aliases AuthorityEmployee and
            // Employee.
            strSql.Append("select Employee.EmployeeID,Employee.EmployeeName,Employee.ExtensionNum FROM d_AuthorityEmployee as AuthorityEmployee inner join d_Employee as Employee on Employee.EmployeeID=AuthorityEmployee.EmployeeID");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset ss = new SqlRecordset();
            ss.Open(strSql.ToString(), CnString);
            return ss.DataTable;
        }
        /// <summary>
        /// 获得数据列表（部门）
        /// </summary>
        public DataTable GetDataTableAuthority_Name_D(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Joins d_department on DepartmentID = AuthorityEmployee.EmployeeID, so here the link
            // column is matched as a department key. Conditions use the aliases AuthorityEmployee
            // and Department.
            strSql.Append("select Department.DepartmentID,Department.DepartmentName FROM d_AuthorityEmployee as AuthorityEmployee inner join d_department as Department on Department.DepartmentID=AuthorityEmployee.EmployeeID");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset ss = new SqlRecordset();
            ss.Open(strSql.ToString(), CnString);
            return ss.DataTable;
        }

        /// <summary>
        /// 获取上一条记录或下一条记录
        /// </summary>
        public string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType type)
        {
            // The neighbour lookup is delegated to SqlDatabase.GetUpDownPrimaryValue, with type
            // choosing the direction. A null answer becomes an empty string.
            object obj = SqlDatabase.GetUpDownPrimaryValue(tableName, primaryKey, primaryValue, strWhere, type, CnString);
            return obj != null ? obj.ToString() : "";
        }
        /// <summary>
        /// 检测数据库连接
        /// </summary>
        public bool ConnectionTest(string connstring)
        {
            // Tests the supplied connection string rather than CnString, so a string can be
            // checked before it is stored.
            return SqlDatabase.TestConnection(connstring);
        }
        /// <summary>
        /// 修改表
        /// </summary>
        public int AlterTable(string table, string field, out string strReturn)
        {
            strReturn = "";

            // Adds a varchar(50) column named field to table, with both names placed into the DDL
            // text as given. SQL Server rejects a column name that already exists, and the error
            // then lands in strReturn.
            string sql = string.Format("alter table {0} add {1} varchar(50)", table, field);
            int result = SqlExecuter.ExecuteSQL(CnString, sql, null);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }

        /// <summary>
        /// 获得前几页记录
        /// </summary>
        /// <param name="PageIndex">当前页数</param>
        /// <param name="PageSize">每页记录数数目</param>
        /// <param name="Where">查询条件</param>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Pages are 1-based with inclusive bounds: PageIndex 3 and PageSize 20 give upline 41
            // and downline 60. A PageIndex of 0 or less makes downline at most 0, so the table
            // comes back empty.
            int upline = (PageIndex - 1) * PageSize + 1;
            int downline = PageIndex * PageSize;

            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }
            // ROW_NUMBER is computed in AdminID order after the WHERE filter, so page bounds count
            // filtered rows only. Each returned row also carries the extra rows column.
            string strSql = string.Format("select * from (select ROW_NUMBER() over(order by AdminID) as rows,* from d_Admin {0}) as t where t.rows>={1} and t.rows<={2}",strWhere,upline,downline);

            SqlRecordset ss = new SqlRecordset();
            ss.Open(strSql.ToString(), CnString);
            return ss.DataTable;
        }
        /// <summary>
        /// 计算总的记录数
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        public int SelectCount(string Where)
        {
            string strWhere = "";
            if (!String.IsNullOrEmpty(Where))
                strWhere = " Where " + Where;
            // Counts AdminID values that match Where, the same filter PageSelect uses, so callers
            // can derive page counts. Convert.ToInt32 turns a null scalar into 0.
            string sql = "select count(AdminID) from d_Admin " + strWhere;
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString, sql, null));
        }
        #endregion  BasicMethod
    }
}
