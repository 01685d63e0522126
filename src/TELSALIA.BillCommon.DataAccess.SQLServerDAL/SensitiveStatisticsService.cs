/*
 * Keeps dated counts in the SensitiveStatistics table, where each row holds SensitiveName,
 * SensitiveDate and SensitiveCount keyed by id. Add and Update bind all three fields as typed
 * parameters. Delete, GetDataTable, PageSelect and SelectCount splice a caller's predicate text in
 * after 'where'. Writes return SqlExecuter's integer and, when it is nonzero, copy the last
 * exception message into strReturn. PageSelect numbers matching rows by id descending, and
 * SelectCount counts the same filter.
 */
using System;
using System.Data;
using System.Text;
using TELSALIA.BillCommon.DataAccess.IDAL;
using Database;
using System.Data.SqlClient;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:SensitiveStatisticsService
	/// </summary> 
	public class SensitiveStatisticsService: ISensitiveStatisticsService
	{
        private string _CnString;

        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
	    /// <summary>
	    /// CnString stays null until the property is set.
	    /// </summary>
	    public SensitiveStatisticsService()
		{}
        public SensitiveStatisticsService(string CnString)
        {
            _CnString = CnString;
        }
	    #region  BasicMethod

	    /// <summary>
	    /// 增加一条数据
	    /// </summary>
	    public int  Add(SensitiveStatistics model, out string strReturn)
	    {
            strReturn = string.Empty;   
	        StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into SensitiveStatistics(");
			strSql.Append("SensitiveName,SensitiveDate,SensitiveCount");
			strSql.Append(") values (");
			strSql.Append("@SensitiveName,@SensitiveDate,@SensitiveCount");
			strSql.Append(") ");
			// The name is non-Unicode VarChar(50), the date is DateTime and the count is Int, in
			// the same order as the column list.
			SqlParameter[] parameters = {
					new SqlParameter("@SensitiveName", SqlDbType.VarChar,50),
					new SqlParameter("@SensitiveDate", SqlDbType.DateTime),
					new SqlParameter("@SensitiveCount", SqlDbType.Int,11)};
			parameters[0].Value = model.SensitiveName;
			parameters[1].Value = model.SensitiveDate;
			parameters[2].Value = model.SensitiveCount;

            // A nonzero result is treated as failure and its exception message is returned through
            // strReturn.
            int ret = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;
	    }
	    /// <summary>
	    /// 更新一条数据
	    /// </summary>
        public int Update(SensitiveStatistics model, out string strReturn)
		{
            strReturn = string.Empty;  
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update SensitiveStatistics set ");
			strSql.Append(" SensitiveName = @SensitiveName , ");
			strSql.Append(" SensitiveDate = @SensitiveDate , ");
			strSql.Append(" SensitiveCount = @SensitiveCount ");
			strSql.Append(" where id=@id ");
			// @id is first, so the three data values sit at indexes 1 to 3. The update rewrites
			// all three columns of the row with model.id.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,11),
					new SqlParameter("@SensitiveName", SqlDbType.VarChar,50),
					new SqlParameter("@SensitiveDate", SqlDbType.DateTime),
					new SqlParameter("@SensitiveCount", SqlDbType.Int,11)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.SensitiveName;
			parameters[2].Value = model.SensitiveDate;
			parameters[3].Value = model.SensitiveCount;

            int ret = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
        public int Delete(string condition,out string strReturn)
		{
            strReturn = string.Empty;   
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SensitiveStatistics ");
            // A blank condition deletes the whole table; otherwise the text is used as the
            // predicate as written.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int ret = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;			
		}
		/// <summary>
		/// 根据条件获得数据列表
		/// </summary>
        public DataTable GetDataTable(string condition)
		{
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * FROM SensitiveStatistics");
            // A blank condition returns every row; a null condition throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
		}
	    #endregion  BasicMethod

	    #region  ExtensionMethod
        /// <summary>
        /// 翻页查询数据
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex 1 with PageSize 15 gives rows 1 to 15, and PageIndex 4 gives rows 46 to
            // 60.
            int StartIndex = (PageIndex - 1) * PageSize + 1;
            int EndIndex = PageIndex * PageSize;
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }

            // The extra 'rows' column from ROW_NUMBER is included in the returned table.
            string strSql = string.Format(@"select * from (select ROW_NUMBER() over(order by id desc) as rows,* from SensitiveStatistics {0}) as t where t.rows>={1} and t.rows<={2}", strWhere, StartIndex, EndIndex);
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql, CnString);
            return rs.DataTable;
        }
        /// <summary>
        /// Null or empty Where counts every row with a non-null id.
        /// </summary>
        public int SelectCount(string Where)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            string strSql = "select count(id) from SensitiveStatistics " + strWhere;
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString,strSql,null));
        }
	    #endregion  ExtensionMethod
	}
}
