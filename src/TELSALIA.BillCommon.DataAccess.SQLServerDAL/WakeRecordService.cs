/*
 * WakeRecordService reads and writes rows of the d_WakeRecord table through the Database helpers
 * SqlExecuter, SqlDatabase and SqlRecordset. Every method passes the connection string held in
 * CnString to those helpers, so CnString has to be set by the constructor or the property before
 * any call. The write methods are Add, Update, Update_New and Delete. Each returns the integer
 * from SqlExecuter.ExecuteSQL and, when that integer is nonzero, copies
 * SqlExecuter.LastException.Message into the out parameter strReturn, which otherwise stays empty.
 * The read methods return a scalar, a single WakeRecord mapped field by field from a data reader,
 * a whole DataTable, one page of rows numbered by descending WakeRecordID, or a row count.
 */
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using Database;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// 叫醒表数据层
    /// </summary>
    public class WakeRecordService : IWakeRecordService
    {
        #region 数据库连接字符串

        /// <summary>
        /// Backing field for CnString and the only state the service keeps; every query method
        /// reads it through the property.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }

        /// <summary>
        /// 叫醒表数据层
        /// </summary>
        public WakeRecordService()
        { }
        /// <summary>
        /// 叫醒表数据层
        /// </summary>
        /// <param name="CnString">连接字符串</param>
        public WakeRecordService(string CnString)
        {
            _CnString = CnString;
        }
        #endregion

        #region ++++++叫醒信息操作+++++++

        /// <summary>
        /// 新增叫醒记录
        /// </summary>
        /// <param name="model">WakeRecord 叫醒记录实体</param>
        /// <param name="strReturn">返回错误,执行成功返回空</param>
        /// <returns></returns>
        public int Add(WakeRecord model, out string strReturn)
        {
            //执行过程是否有错误;
            strReturn = string.Empty;

            StringBuilder strSql = new StringBuilder();
            // A null or empty WakeResult takes the first branch, whose insert leaves the
            // WakeResult column out entirely, so the table decides what that column holds. Any
            // other text takes the second branch and is stored as given. The two branches build
            // the same statement apart from that one column.
            if (string.IsNullOrEmpty(model.WakeResult))
            {
                strSql.Append("insert into d_WakeRecord(");
                strSql.Append("ExtensionNum,EmployeeName,WakeDate,ReservedFile,RelevanceParameter");
                strSql.Append(") values (");
                strSql.Append("@ExtensionNum,@EmployeeName,@WakeDate,@ReservedFile,@RelevanceParameter");
                strSql.Append(") ");

                // The Value assignments below index this array by position: index 2 is the
                // DateTime WakeDate and the other four are VarChar(50).
                SqlParameter[] parameters = {
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,50),
					new SqlParameter("@WakeDate", SqlDbType.DateTime),					
                    new SqlParameter("@ReservedFile", SqlDbType.VarChar,50),
                    new SqlParameter("@RelevanceParameter", SqlDbType.VarChar,50)};
                parameters[0].Value = model.ExtensionNum;
                parameters[1].Value = model.EmployeeName;
                parameters[2].Value = model.WakeDate;
                parameters[3].Value = model.ReservedFile;
                parameters[4].Value = model.RelevanceParameter;

                // A nonzero result is treated as failure. The caller gets the number as the return
                // value and the exception message in strReturn.
                int intResult = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);

                if (intResult != 0)
                {
                    strReturn = SqlExecuter.LastException.Message;
                }

                return intResult;
            }
            else
            {
                strSql.Append("insert into d_WakeRecord(");
                strSql.Append("ExtensionNum,EmployeeName,WakeDate,WakeResult,ReservedFile,RelevanceParameter");
                strSql.Append(") values (");
                strSql.Append("@ExtensionNum,@EmployeeName,@WakeDate,@WakeResult,@ReservedFile,@RelevanceParameter");
                strSql.Append(") ");

                // Same layout as the first branch with @WakeResult inserted at index 3, which
                // shifts ReservedFile and RelevanceParameter to indexes 4 and 5.
                SqlParameter[] parameters = {
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,50),
					new SqlParameter("@WakeDate", SqlDbType.DateTime),
					new SqlParameter("@WakeResult", SqlDbType.VarChar,50),
                    new SqlParameter("@ReservedFile", SqlDbType.VarChar,50),
                    new SqlParameter("@RelevanceParameter", SqlDbType.VarChar,50)};
                parameters[0].Value = model.ExtensionNum;
                parameters[1].Value = model.EmployeeName;
                parameters[2].Value = model.WakeDate;
                parameters[3].Value = model.WakeResult;
                parameters[4].Value = model.ReservedFile;
                parameters[5].Value = model.RelevanceParameter;

                int intResult = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);

                if (intResult != 0)
                {
                    strReturn = SqlExecuter.LastException.Message;
                }

                return intResult;
            }
        }

        /// <summary>
        /// 更新叫醒记录
        /// </summary>
        /// <param name="model">WakeRecord 叫醒记录实体</param>
        /// <param name="strReturn">返回错误,执行成功返回空</param>
        /// <returns></returns>
        public int Update(WakeRecord model, out string strReturn)
        {
            //执行过程是否有错误;
            strReturn = string.Empty;

            StringBuilder strSql = new StringBuilder();
            // Every listed column is overwritten from the model, empty values included.
            // RelevanceParameter is not in the SET list, so an update leaves its stored value as
            // it was.
            strSql.Append("update d_WakeRecord set ");
            strSql.Append(" ExtensionNum = @ExtensionNum , ");
            strSql.Append(" EmployeeName = @EmployeeName , ");
            strSql.Append(" WakeDate = @WakeDate , ");
            strSql.Append(" WakeResult = @WakeResult , ");
            strSql.Append(" ReservedFile = @ReservedFile ");
            strSql.Append(" where WakeRecordID=@WakeRecordID ");
            // @WakeRecordID comes first in the array although it is last in the SQL. SqlClient
            // binds parameters by name, so only the index assignments below must match this
            // array's order.
            SqlParameter[] parameters = {
					new SqlParameter("@WakeRecordID", SqlDbType.Int,11),
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,50),
					new SqlParameter("@WakeDate", SqlDbType.DateTime),
					new SqlParameter("@WakeResult", SqlDbType.VarChar,50),
					new SqlParameter("@ReservedFile", SqlDbType.VarChar,50)};
            // WakeRecordID picks the row to change; the other five values overwrite its columns.
            parameters[0].Value = model.WakeRecordID;
            parameters[1].Value = model.ExtensionNum;
            parameters[2].Value = model.EmployeeName;
            parameters[3].Value = model.WakeDate;
            parameters[4].Value = model.WakeResult;
            parameters[5].Value = model.ReservedFile;

            int intResult = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);

            if (intResult != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

            return intResult;
        }

        /// <summary>
        /// 根据条件更新叫醒记录
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="strReturn">返回错误,执行成功返回空</param>
        /// <returns></returns>
        public int Update_New(string strWhere, out string strReturn)
        {
            //执行过程是否有错误;
            strReturn = string.Empty;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_WakeRecord set ");
            // Every row matched by strWhere gets the same fixed WakeResult literal, and no other
            // column is touched.
            strSql.Append(" WakeResult = '成功'  ");
            // strWhere goes after WHERE exactly as passed and must be a complete SQL condition. An
            // empty string would leave a bare WHERE, so it must not be empty.
            strSql.AppendFormat(" where {0} ", strWhere);

            // No parameter array is passed, because the statement carries its values inline.
            int intResult = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), null);

            if (intResult != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

            return intResult;
        }

        /// <summary>
        /// 删除 叫醒 记录
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public int Delete(string condition, out string strReturn)
        {
            //执行过程是否有错误;
            strReturn = string.Empty;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_WakeRecord ");
            // A condition that is empty or only whitespace deletes every row in d_WakeRecord. A
            // null condition throws on Trim before any SQL runs.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // This overload of ExecuteSQL takes no parameters, so the condition text is the whole
            // filter.
            int intResult = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());

            if (intResult != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

            return intResult;
        }

        /// <summary>
        /// 获得指定列的值
        /// </summary>
        /// <param name="filedName">需要取数据的列名</param>
        /// <param name="condition">条件,可为空</param>
        /// <returns>数据集</returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName becomes the select list as written, so it may be a single column or an
            // expression such as count(*).
            strSql.AppendFormat("select {0} from d_WakeRecord ", filedName);
            // condition and orderField are tested with Length, so neither may be null; pass an
            // empty string to leave out the WHERE or ORDER BY clause.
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
        /// 得到一个WakeRecord对象实体
        /// </summary>
        /// <param name="WakeRecordID"></param>
        /// <returns></returns>
        public WakeRecord GetModel(int WakeRecordID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select WakeRecordID, ExtensionNum, EmployeeName, WakeDate, WakeResult, ReservedFile,RelevanceParameter  ");
            strSql.Append("  from d_WakeRecord ");
            // The ID is bound as an Int parameter rather than formatted into the text.
            strSql.Append(" where WakeRecordID=@WakeRecordID");
            SqlParameter[] parameters = {
					new SqlParameter("@WakeRecordID", SqlDbType.Int)};
            parameters[0].Value = WakeRecordID;

            WakeRecord model = new WakeRecord();
            SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            // Only the first row is read. If the ID matches nothing, the method returns null
            // rather than an empty model.
            if (dr.Read())
            {

                // A NULL column reads as DBNull, whose ToString is empty, so that field keeps its
                // default from new WakeRecord(). Numeric and date columns are rebuilt from their
                // text with int.Parse and DateTime.Parse.
                if (dr["WakeRecordID"] != null && dr["WakeRecordID"].ToString() != "")
                {
                    model.WakeRecordID = int.Parse(dr["WakeRecordID"].ToString());
                }
                if (dr["ExtensionNum"] != null && dr["ExtensionNum"].ToString() != "")
                {
                    model.ExtensionNum = dr["ExtensionNum"].ToString();
                }
                if (dr["EmployeeName"] != null && dr["EmployeeName"].ToString() != "")
                {
                    model.EmployeeName = dr["EmployeeName"].ToString();
                }
                if (dr["WakeDate"] != null && dr["WakeDate"].ToString() != "")
                {
                    model.WakeDate = DateTime.Parse(dr["WakeDate"].ToString());
                }
                if (dr["WakeResult"] != null && dr["WakeResult"].ToString() != "")
                {
                    model.WakeResult = dr["WakeResult"].ToString();
                }
                if (dr["ReservedFile"] != null && dr["ReservedFile"].ToString() != "")
                {
                    model.ReservedFile = dr["ReservedFile"].ToString();
                }

                if (dr["RelevanceParameter"] != null && dr["RelevanceParameter"].ToString() != "")
                {
                    model.RelevanceParameter = dr["RelevanceParameter"].ToString();
                }

                // The reader is closed on both the found and the not-found path before returning.
                dr.Close();
                return model;
            }
            else
            {
                dr.Close();
                return null;
            }
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_WakeRecord");

            // As in Delete, a blank condition returns the whole table and a null one throws on
            // Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The result is whatever DataTable the record set holds after Open has run the query.
            SqlRecordset rds = new SqlRecordset();
            rds.Open(strSql.ToString(), CnString);
            return rds.DataTable;
        }

        /// <summary>
        /// 分页获取数据表
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="Where"></param>
        /// <returns></returns>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Pages are 1-based and both bounds are inclusive. For example, PageIndex 3 with
            // PageSize 20 gives start 41 and end 60, so rows 41 through 60 come back. PageIndex 0
            // gives end 0 and therefore no rows.
            int start = (PageIndex - 1) * PageSize + 1;
            int end = PageIndex * PageSize;

            string where = "";
            if (!string.IsNullOrEmpty(Where))
            {
                where = " where " + Where;
            }

            // ROW_NUMBER runs over the filtered rows ordered by WakeRecordID descending, so page 1
            // holds the highest IDs. The extra rows column is returned alongside every table
            // column.
            string strSql = string.Format("select * from (select ROW_NUMBER() over(order by WakeRecordID desc) as rows,* from d_WakeRecord {0}) as t where t.rows>={1} and t.rows<={2}", where, start, end);
            SqlRecordset rds = new SqlRecordset();
            rds.Open(strSql, CnString);
            return rds.DataTable;
        }

        /// <summary>
        /// 记录行数
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        public int SelectCount(string Where)
        {
            // A null or empty Where counts every row in the table.
            string where = "";
            if (!string.IsNullOrEmpty(Where))
            {
                where = " Where " + Where;
            }
            // count(WakeRecordID) skips any row whose WakeRecordID is NULL.
            string strSql = "select count(WakeRecordID) from d_WakeRecord " + where;


            // Convert.ToInt32 turns the scalar into an int, and a null scalar gives 0.
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString, strSql, null));
        }

        #endregion
    }
}
