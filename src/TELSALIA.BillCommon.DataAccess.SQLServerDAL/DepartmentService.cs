/*
 * Reads and writes rows of the d_department table in SQL Server for the Department model, going
 * through the SqlExecuter, SqlDatabase and SqlRecordset helpers. Every method runs against the
 * connection string held in CnString, so that value must be set, by constructor or property,
 * before the first call. The write methods return an int status and also fill an out string with
 * the message of SqlExecuter.LastException whenever that status signals failure. Reads come back
 * in three shapes: single scalar values, one Department filled field by field from a data reader,
 * and DataTables, some of which add the parent department's name through a subquery on the same
 * table. Several methods take SQL text for their where, column or order parts and append it
 * exactly as given.
 */
using System;
using System.Linq;
using System.Text;
using TELSALIA.BillCommon.Models.DataModel;
using Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using System.Data.SqlClient;
using TELSALIA.BillCommon.Models.CustomModel;
using System.Data;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    public class DepartmentService : IDepartmentService
    {
        /// <summary>
        /// Connection string shared by every query in the class; nothing here checks it, so a null
        /// or wrong value only shows up when a helper call runs.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        /// <summary>
        /// Leaves _CnString null, so CnString has to be assigned before any data method is called.
        /// </summary>
        public DepartmentService()
        {
        }
        public DepartmentService(string CnString)
        {
            this._CnString = CnString; 
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Department model, out string strReturn)
        {
            // Starting with an empty message means a caller that gets a success status also gets
            // an empty strReturn.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_department(");
            strSql.Append("DepartmentName,Email,MonthChargeLimit,OperationWarning,PercentWarning,LimitPercent,MonthBalance,MonthChargeUse,ParentDepartmentID,DepartmentGUID");
            strSql.Append(") values (");
            strSql.Append("@DepartmentName,@Email,@MonthChargeLimit,@OperationWarning,@PercentWarning,@LimitPercent,@MonthBalance,@MonthChargeUse,@ParentDepartmentID,@DepartmentGUID");
            strSql.Append(") ");
            SqlParameter[] parameters = {
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,50),
					new SqlParameter("@Email", SqlDbType.VarChar,200),
					new SqlParameter("@MonthChargeLimit", SqlDbType.Decimal,9),
					new SqlParameter("@OperationWarning", SqlDbType.Int,11),
					new SqlParameter("@PercentWarning", SqlDbType.Int,11),
					new SqlParameter("@LimitPercent", SqlDbType.Decimal,9),
					new SqlParameter("@MonthBalance", SqlDbType.Decimal,9),
					new SqlParameter("@MonthChargeUse", SqlDbType.Decimal,9),
					new SqlParameter("@ParentDepartmentID", SqlDbType.Int,11),
                    new SqlParameter("@DepartmentGUID", SqlDbType.VarChar,50)};
            parameters[0].Value = model.DepartmentName;
            parameters[1].Value = model.Email;
            parameters[2].Value = model.MonthChargeLimit;
            parameters[3].Value = model.OperationWarning;
            parameters[4].Value = model.PercentWarning;
            parameters[5].Value = model.LimitPercent;
            parameters[6].Value = model.MonthBalance;
            parameters[7].Value = model.MonthChargeUse;
            parameters[8].Value = model.ParentDepartmentID;
            parameters[9].Value = model.DepartmentGUID;

            // The code treats a nonzero result from ExecuteSQL as failure and only then reads
            // SqlExecuter.LastException for the message, so zero is the success value callers
            // should test for.
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

            return result;
        }

        /// <summary>
        /// 增加一条数据 并返回ID
        /// </summary>
        public int Add_GetID(Department model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_department(");
            // Unlike Add, this insert leaves DepartmentGUID out of the column list, so the new row
            // gets whatever the table supplies for that column.
            strSql.Append("DepartmentName,Email,MonthChargeLimit,OperationWarning,PercentWarning,LimitPercent,MonthBalance,MonthChargeUse,ParentDepartmentID");
            strSql.Append(") values (");
            strSql.Append("@DepartmentName,@Email,@MonthChargeLimit,@OperationWarning,@PercentWarning,@LimitPercent,@MonthBalance,@MonthChargeUse,@ParentDepartmentID");
            // The trailing select @@IDENTITY runs in the same batch, so the scalar the batch
            // returns is the identity value SQL Server assigned to the row just inserted.
            strSql.Append(");select @@IDENTITY ");
            SqlParameter[] parameters = {
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,50),
					new SqlParameter("@Email", SqlDbType.VarChar,200),
					new SqlParameter("@MonthChargeLimit", SqlDbType.Decimal,9),
					new SqlParameter("@OperationWarning", SqlDbType.Int,11),
					new SqlParameter("@PercentWarning", SqlDbType.Int,11),
					new SqlParameter("@LimitPercent", SqlDbType.Decimal,9),
					new SqlParameter("@MonthBalance", SqlDbType.Decimal,9),
					new SqlParameter("@MonthChargeUse", SqlDbType.Decimal,9),
					new SqlParameter("@ParentDepartmentID", SqlDbType.Int,11)};
            parameters[0].Value = model.DepartmentName;
            parameters[1].Value = model.Email;
            parameters[2].Value = model.MonthChargeLimit;
            parameters[3].Value = model.OperationWarning;
            parameters[4].Value = model.PercentWarning;
            parameters[5].Value = model.LimitPercent;
            parameters[6].Value = model.MonthBalance;
            parameters[7].Value = model.MonthChargeUse;
            parameters[8].Value = model.ParentDepartmentID;

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // ID stays 0 when the scalar is null or its text is not an integer; for example a
            // returned 15 becomes "15" and parses to 15, while a null result leaves 0.
            int ID = 0;
            if (obj != null)
            {
                int.TryParse(obj.ToString(), out ID);
            }

            // Any ID of zero or below is taken as failure, and the message is read from
            // SqlExecuter.LastException, so this branch relies on that helper having recorded an
            // exception.
            if (ID <= 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

            return ID;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Department model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_department set ");
            strSql.Append(" DepartmentName = @DepartmentName , ");
            strSql.Append(" Email = @Email , ");
            strSql.Append(" MonthChargeLimit = @MonthChargeLimit , ");
            strSql.Append(" OperationWarning = @OperationWarning , ");
            strSql.Append(" PercentWarning = @PercentWarning , ");
            strSql.Append(" LimitPercent = @LimitPercent , ");
            strSql.Append(" MonthBalance = @MonthBalance,  ");
            strSql.Append(" MonthChargeUse = @MonthChargeUse , ");
            strSql.Append(" ParentDepartmentID = @ParentDepartmentID  ");
            strSql.Append(" where DepartmentID=@DepartmentID ");
            // DepartmentID comes first in this array but last in the SQL text; SqlClient binds
            // parameters by name, so the array order does not have to match the statement.
            SqlParameter[] parameters = {
					new SqlParameter("@DepartmentID", SqlDbType.Int,11),
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,50),
					new SqlParameter("@Email", SqlDbType.VarChar,200),
					new SqlParameter("@MonthChargeLimit", SqlDbType.Decimal,9),
					new SqlParameter("@OperationWarning", SqlDbType.Int,11),
					new SqlParameter("@PercentWarning", SqlDbType.Int,11),
					new SqlParameter("@LimitPercent", SqlDbType.Decimal,9),
					new SqlParameter("@MonthBalance", SqlDbType.Decimal,9),
					new SqlParameter("@MonthChargeUse", SqlDbType.Decimal,9),
					new SqlParameter("@ParentDepartmentID", SqlDbType.Int,11)};
            // Every column in the set list is overwritten from the model, so fields the caller
            // left at their defaults are written as those defaults.
            parameters[0].Value = model.DepartmentID;
            parameters[1].Value = model.DepartmentName;
            parameters[2].Value = model.Email;
            parameters[3].Value = model.MonthChargeLimit;
            parameters[4].Value = model.OperationWarning;
            parameters[5].Value = model.PercentWarning;
            parameters[6].Value = model.LimitPercent;
            parameters[7].Value = model.MonthBalance;
            parameters[8].Value = model.MonthChargeUse;
            parameters[9].Value = model.ParentDepartmentID;
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

            return result;
        }

        /// <summary>
        /// 修改上级部门
        /// </summary>
        public int UpdateParentDepartmentID(string name, string ID, string DepartmentID, out string strReturn)
        {
            // Despite the name, this rewrites the department name as well as its parent: name
            // becomes DepartmentName, ID becomes the new ParentDepartmentID, and DepartmentID
            // picks the row to change.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_department set ");
            strSql.Append(" DepartmentName = @DepartmentName , ");
            strSql.Append(" ParentDepartmentID = @ParentDepartmentID  ");
            strSql.Append(" where DepartmentID=@DepartmentID ");
            SqlParameter[] parameters = {
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,50),
					new SqlParameter("@ParentDepartmentID", SqlDbType.Int,11),
				    new SqlParameter("@DepartmentID", SqlDbType.Int,11)};
            parameters[0].Value = name;
            // Both IDs arrive as strings and are placed in Int parameters, so the provider has to
            // convert them to integers when the command runs.
            parameters[1].Value = ID;
            parameters[2].Value = DepartmentID;

            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

            return result;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_department ");
            // A condition that is empty or only whitespace adds no where clause, so the delete
            // then applies to every row of d_department; a null condition throws on Trim before
            // any SQL is built.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // This overload of ExecuteSQL gets no parameters, because the condition text is part
            // of the SQL string itself.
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
        public bool Exists(int DepartmentID)
        {
            StringBuilder strSql = new StringBuilder();
            // Counting rows with the given key gives 0 when none exist and a positive number when
            // the row is present.
            strSql.Append("select count(DepartmentID) from d_department");
            strSql.Append(" where ");
            strSql.Append(" DepartmentID = @DepartmentID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@DepartmentID", SqlDbType.Int)			};
            parameters[0].Value = DepartmentID;

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // The count is compared as text, so any result other than null or "0" counts as
            // existing.
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 获取单个字段的值
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">条件</param>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // The field name is placed straight into the select list, so the caller may pass a
            // column name or any expression that is valid there.
            strSql.AppendFormat("select {0} from d_department ", filedName);
            // An empty condition skips the where clause; a null condition throws on Length.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

        /// <summary>
        /// 获取单个字段的值
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">条件</param>
        /// <param name="orderField">排序字段</param>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_Department ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // When several rows match, the ORDER BY text decides which row comes first and so
            // which value the scalar call returns.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

        /// <summary>
        /// 获得数据实体
        /// </summary>
        public Department GetModel(int DepartmentID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select DepartmentID, DepartmentName, Email, MonthChargeLimit, OperationWarning, PercentWarning, LimitPercent, MonthBalance,MonthChargeUse ,ParentDepartmentID ");
            strSql.Append("  from d_department ");
            strSql.Append(" where DepartmentID=@DepartmentID");
            SqlParameter[] parameters = {
					new SqlParameter("@DepartmentID", SqlDbType.Int)			};
            parameters[0].Value = DepartmentID;

            // The model is created before the read but only returned when a row is found; a
            // missing ID gives null instead of an empty Department.
            Department model = new Department();
            SqlDataReader reader = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (reader.Read())
            {
                // A SQL NULL comes back as DBNull, whose ToString is empty, so the empty-string
                // test is what leaves NULL columns at the model's default values.
                if (reader["DepartmentID"] != null && reader["DepartmentID"].ToString() != "")
                {
                    model.DepartmentID = int.Parse(reader["DepartmentID"].ToString());
                }
                if (reader["DepartmentName"] != null && reader["DepartmentName"].ToString() != "")
                {
                    model.DepartmentName = reader["DepartmentName"].ToString();
                }
                if (reader["Email"] != null && reader["Email"].ToString() != "")
                {
                    model.Email = reader["Email"].ToString();
                }
                if (reader["MonthChargeLimit"] != null && reader["MonthChargeLimit"].ToString() != "")
                {
                    model.MonthChargeLimit = decimal.Parse(reader["MonthChargeLimit"].ToString());
                }
                if (reader["OperationWarning"] != null && reader["OperationWarning"].ToString() != "")
                {
                    model.OperationWarning = int.Parse(reader["OperationWarning"].ToString());
                }
                if (reader["PercentWarning"] != null && reader["PercentWarning"].ToString() != "")
                {
                    model.PercentWarning = int.Parse(reader["PercentWarning"].ToString());
                }
                if (reader["LimitPercent"] != null && reader["LimitPercent"].ToString() != "")
                {
                    model.LimitPercent = decimal.Parse(reader["LimitPercent"].ToString());
                }
                if (reader["MonthBalance"] != null && reader["MonthBalance"].ToString() != "")
                {
                    model.MonthBalance = decimal.Parse(reader["MonthBalance"].ToString());
                }
                if (reader["MonthChargeUse"] != null && reader["MonthChargeUse"].ToString() != "")
                {
                    model.MonthChargeUse = decimal.Parse(reader["MonthChargeUse"].ToString());
                }
                if (reader["ParentDepartmentID"] != null && reader["ParentDepartmentID"].ToString() != "")
                {
                    model.ParentDepartmentID = int.Parse(reader["ParentDepartmentID"].ToString());
                }

                // The reader is closed on both the found and not-found paths before returning.
                reader.Close();
                return model;
            }
            else
            {
                reader.Close();
                return null;
            }
        }

        /// <summary>
        /// 获取列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // With select *, the DataTable holds every column of d_department, including those
            // GetModel does not read.
            strSql.Append("select * FROM d_department");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset rst = new SqlRecordset();
            rst.Open(strSql.ToString(), CnString);
            return rst.DataTable;
        }
        /// <summary>
        /// 获取列表(New)
        /// </summary>
        public System.Data.DataTable GetDataTable_New(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // The table is aliased e so the inner select can look up the parent row by
            // e.ParentDepartmentID; the extra column ParentDepartment is NULL when no row has that
            // ID.
            strSql.Append("select *,(select DepartmentName from d_department where DepartmentID=e.ParentDepartmentID) as ParentDepartment FROM d_department as e");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" order by DepartmentID");
            SqlRecordset rst = new SqlRecordset();
            rst.Open(strSql.ToString(), CnString);
            return rst.DataTable;
        }


        /// <summary>
        /// 获取上个或下个实体
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="primaryKey">表的主键名</param>
        /// <param name="primaryValue">主键值</param>
        /// <param name="strWhere">条件</param>
        /// <param name="orderField">order by 括号中的信息</param>
        /// <param name="type">上面或者下个标示</param>
        public string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, Enums.UpDownType type)
        {
            // The helper's result is turned into text, and a null result becomes an empty string
            // so callers can test for that.
            object obj = SqlDatabase.GetUpDownPrimaryValue(tableName, primaryKey, primaryValue, strWhere, type, CnString);
            return obj != null ? obj.ToString() : "";
        }


        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Pages are numbered from 1; for example PageIndex 3 and PageSize 10 give pageMin 21
            // and pageMax 30, and PageIndex 1 gives rows 1 to 10.
            int pageMin = (PageIndex - 1) * PageSize + 1;
            int pageMax = PageIndex * PageSize;

            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }

            // The where clause sits inside the subquery, so ROW_NUMBER numbers only the matching
            // rows in DepartmentID order, and the page bounds count among those rows; the parent
            // name is added per row and is NULL when there is no matching parent.
            string sqlString = string.Format("select *,(select DepartmentName from d_Department where DepartmentID=t.ParentDepartmentID) as ParentDepartmentName from (select ROW_NUMBER() over(order by DepartmentID) as rows,* from d_Department {0}) as t where t.rows>={1} and t.rows<={2}", strWhere, pageMin, pageMax);
            SqlRecordset rst = new SqlRecordset();
            rst.Open(sqlString, CnString);
            return rst.DataTable;
        }
        /// <summary>
        /// 根据条件获取表中所有数据
        /// </summary>
        /// <param name="Where">条件</param>
        public DataTable GetTableOne(string Where)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }

            // This returns the same shape as PageSelect without the paging and without the rows
            // column; note that the parent column is named ParentDepartmentName here but
            // ParentDepartment in GetDataTable_New.
            string sqlString = "select *,(select DepartmentName from d_Department where DepartmentID=t.ParentDepartmentID) as ParentDepartmentName from d_Department t " + strWhere + "  order by DepartmentID";
            SqlRecordset rst = new SqlRecordset();
            rst.Open(sqlString, CnString);
            return rst.DataTable;
        }
        /// <summary>
        /// 获取总数
        /// </summary>
        public int SelectCount(string Where)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                // A null or empty Where counts every row of d_Department.
                strWhere = " Where " + Where;
            }

            string sqlString = "select count(DepartmentID) from d_Department " + strWhere;
            // Convert.ToInt32 turns a null scalar into 0, and otherwise converts the count to an
            // int.
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString, sqlString));
        }

        #endregion  BasicMethod
    }
}
