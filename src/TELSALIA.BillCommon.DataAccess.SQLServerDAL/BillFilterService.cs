/*
 * Reads and writes d_billfilter rows, each holding a call direction, extension number, call
 * number, trunk number and a ReservedFile value, all sent as VarChar(50). Besides insert, update
 * by BillFilterID, delete, count and scalar lookups like the other table services, it supports
 * paging. PageSelect numbers the filtered rows by BillFilterID with ROW_NUMBER and returns one
 * page, and SelectCount counts the same filtered set so a caller can size the pages. Every query
 * runs against CnString, which must be set first.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using Database;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:BillFilter
	/// </summary>
	public class BillFilterService:IBillFilterService
	{
        /// <summary>
        /// Connection string used by every query below; it is null until assigned.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        /// <summary>
        /// Leaves CnString unset; set the property before querying.
        /// </summary>
        public BillFilterService()
        { }

        public BillFilterService(string CnString)
        {
            _CnString = CnString;
        }

		#region  成员方法





		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(BillFilter model, out string strReturn)
		{
            // The out parameter needs a value on every path, so it starts empty.
            strReturn = string.Empty;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into d_billfilter(");
			strSql.Append("CallDirection,ExtensionNum,CallNumber,TrunkNum,ReservedFile");
			strSql.Append(") values (");
			strSql.Append("@CallDirection,@ExtensionNum,@CallNumber,@TrunkNum,@ReservedFile");
			strSql.Append(") ");
			// All five columns are bound by name as VarChar with size 50, filled from the model
			// below in array order.
			SqlParameter[] parameters = {
					new SqlParameter("@CallDirection", SqlDbType.VarChar,50),
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@CallNumber", SqlDbType.VarChar,50),
					new SqlParameter("@TrunkNum", SqlDbType.VarChar,50),
					new SqlParameter("@ReservedFile", SqlDbType.VarChar,50)};
			parameters[0].Value = model.CallDirection;
			parameters[1].Value = model.ExtensionNum;
			parameters[2].Value = model.CallNumber;
			parameters[3].Value = model.TrunkNum;
			parameters[4].Value = model.ReservedFile;

            int rows = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;


		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(BillFilter model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update d_billfilter set ");
			strSql.Append(" CallDirection = @CallDirection , ");
			strSql.Append(" ExtensionNum = @ExtensionNum , ");
			strSql.Append(" CallNumber = @CallNumber , ");
			strSql.Append(" TrunkNum = @TrunkNum , ");
			strSql.Append(" ReservedFile = @ReservedFile ");
			// Only the row whose BillFilterID matches the model's is changed.
			strSql.Append(" where BillFilterID=@BillFilterID ");
			// @BillFilterID comes last here; binding is by name, so its position in the array does
			// not affect the statement.
			SqlParameter[] parameters = {
					new SqlParameter("@CallDirection", SqlDbType.VarChar,50),
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@CallNumber", SqlDbType.VarChar,50),
					new SqlParameter("@TrunkNum", SqlDbType.VarChar,50),
					new SqlParameter("@ReservedFile", SqlDbType.VarChar,50),
					new SqlParameter("@BillFilterID",SqlDbType.VarChar,50)};
			parameters[0].Value = model.CallDirection;
			parameters[1].Value = model.ExtensionNum;
			parameters[2].Value = model.CallNumber;
			parameters[3].Value = model.TrunkNum;
			parameters[4].Value = model.ReservedFile;
            parameters[5].Value = model.BillFilterID;

            int rows = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			// condition is raw SQL after WHERE. A blank condition removes every filter row, and a
			// null condition throws at Trim.
			strSql.Append("delete from d_billfilter ");
			if (condition.Trim() != "")
			{
				strSql.Append(" where "+condition);
			}
            int rows = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
		}


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists()
		{
			StringBuilder strSql=new StringBuilder();
			// Counts the whole table, so the result is true as soon as any filter row exists and
			// false when the count is "0" or the scalar is null.
			strSql.Append("select count(BillFilterID) from d_billfilter");
			strSql.Append(" ");
			SqlParameter[] parameters = {
					
			};

			object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			if (obj != null && obj.ToString()!="0")
			{
				return true;
			}
			else
			{
				return false;
			}
		}


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Both filedName and condition are inserted as SQL text, for example filedName
            // "max(BillFilterID)".
            strSql.AppendFormat("select {0} from d_billfilter ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }
        public object GetObject(string filedName, string condition,string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_billfilter ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // The ORDER BY decides which row comes first and so which value the single scalar
            // result carries.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }

            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string condition)
		{
            StringBuilder strSql = new StringBuilder();
            // Returns all columns of the rows matching condition, or the whole table when it is
            // blank.
            strSql.Append("select * FROM d_billfilter");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;

           
		}
        /// <summary>
        /// 获取上一个或下一个主键值
        /// </summary>
        public string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, Enums.UpDownType type)
        {

            // The lookup is delegated to SqlDatabase.GetUpDownPrimaryValue with the table, key
            // column, current key, filter and direction. A null result becomes "", so callers test
            // for an empty string rather than null.
            object o = SqlDatabase.GetUpDownPrimaryValue(tableName, primaryKey, primaryValue, strWhere, type, CnString);
            return (o != null) ? o.ToString() : "";

        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex is 1-based: PageIndex 3 with PageSize 10 gives begin 21 and end 30, and
            // PageIndex 1 gives rows 1 to 10.
            int begin = (PageIndex - 1) * PageSize + 1;
            int end = PageIndex * PageSize;
            string whereClause = "";
            if (!string.IsNullOrEmpty(Where))
            {
                whereClause = " where " + Where;
            }
            // The filter runs inside the subquery before numbering, so row numbers count only
            // matching rows, in ascending BillFilterID order. The result carries an extra "rows"
            // column with that number.
            string sql = string.Format("select * from (select ROW_NUMBER() over(order by BillFilterID) as rows,* from d_BillFilter {0}) as t where t.rows>={1} and t.rows<={2}", whereClause, begin, end);
            SqlRecordset rs = new SqlRecordset();
            rs.Open(sql, CnString);
            return rs.DataTable;
        }
        public int SelectCount(string Where)
        {
            string whereClause = "";
            if (!string.IsNullOrEmpty(Where))
            {
                whereClause = " Where " + Where;
            }
            // Uses the same filter wording as PageSelect, so the total matches the numbered set.
            // For example, 45 rows at PageSize 10 make 5 pages, the last holding 5.
            string countSql = "select count(BillFilterID) from d_BillFilter " + whereClause;
            // The count scalar is converted to int for the caller.
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString, countSql));
        }
		#endregion  成员方法

	}
}
