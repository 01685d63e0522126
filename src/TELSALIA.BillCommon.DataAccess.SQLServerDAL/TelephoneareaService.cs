/*
 * Reads and writes rows of the d_telephonearea table through the connection string held in
 * CnString, which must be set by a constructor or the property before any query runs. Add and
 * Update bind the model's fields as SQL parameters, while Delete, GetObject, GetDataTable,
 * PageSelect and SelectCount splice caller-supplied text into where, order or column clauses.
 * Writes go to SqlExecuter.ExecuteSQL and, when it returns a nonzero code, copy
 * SqlExecuter.LastException.Message into strReturn. Reads use SqlExecuter.ExecuteScalar,
 * SqlDatabase or SqlRecordset. PageSelect and SelectCount accept the same Where text, yielding one
 * page and the matching total.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:长途区号
	/// </summary>
	public class TelephoneareaService:ITelephoneareaService
	{
		#region  BasicMethod


		/// <summary>
		/// Connection string passed to every SqlExecuter, SqlDatabase and SqlRecordset call; it
		/// stays null after the parameterless constructor until CnString is assigned.
		/// </summary>
		private string _CnString;
		/// <summary>
		/// 设置或获取连接到数据库的参数
		/// </summary>
		public string CnString
		{
			set{ _CnString=value;}
			get{return _CnString;}
		}


		public TelephoneareaService()
		{}
		public TelephoneareaService(string CnString)
		{
		_CnString = CnString;
		}

        #region 成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Telephonearea model,out string strReturn)
        {
            // Starts empty so a successful call hands back an empty message; it is overwritten
            // only when the execution code is nonzero.
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_telephonearea(");
			strSql.Append("AreaCode,Area,AreaName");
			strSql.Append(") values (");
			strSql.Append("@AreaCode,@Area,@AreaName");
			strSql.Append(") ");
            
            
			// TelephoneAreaID is not in the column list, so the model's TelephoneAreaID is ignored
			// on insert and the row's id comes from the database.
			SqlParameter[] parameters = {
					new SqlParameter("@AreaCode", SqlDbType.VarChar,50),
					new SqlParameter("@Area", SqlDbType.VarChar,50),
					new SqlParameter("@AreaName", SqlDbType.VarChar,50)};
			
			// Values are assigned by index, so this order must match the parameter array declared
			// above.
			parameters[0].Value = model.AreaCode;
			parameters[1].Value = model.Area;
			parameters[2].Value = model.AreaName;

            // The code treats a return of 0 as success and any other value as failure.
            int iRet = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);

            if (iRet != 0)
            {
                // On failure strReturn takes SqlExecuter.LastException's message, and the same
                // nonzero code is still returned to the caller.
                strReturn = SqlExecuter.LastException.Message;
            }

            return iRet;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Telephonearea model,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_telephonearea set ");
			strSql.Append(" AreaCode = @AreaCode , ");
			strSql.Append(" Area = @Area , ");
			strSql.Append(" AreaName = @AreaName  ");
			// Only the row whose TelephoneAreaID equals model.TelephoneAreaID is changed, and all
			// three text columns are overwritten with the model's values.
			strSql.Append(" where TelephoneAreaID=@TelephoneAreaID ");

			SqlParameter[] parameters = {
					new SqlParameter("@TelephoneAreaID", SqlDbType.Int,11),
					new SqlParameter("@AreaCode", SqlDbType.VarChar,50),
					new SqlParameter("@Area", SqlDbType.VarChar,50),
					new SqlParameter("@AreaName", SqlDbType.VarChar,50)};
			
			// Index 0 carries the key used by the where clause; indices 1 to 3 follow the set
			// list.
			parameters[0].Value = model.TelephoneAreaID;
			parameters[1].Value = model.AreaCode;
			parameters[2].Value = model.Area;
			parameters[3].Value = model.AreaName;

            int iRet = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);

            if (iRet != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

            return iRet;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_telephonearea ");
            // An empty or whitespace-only condition adds no where clause, so every row of
            // d_telephonearea is deleted; a null condition throws on Trim.
            if (condition.Trim() != "")
            {
                // The condition is appended as raw SQL text, for example "AreaCode='010'" gives
                // "delete from d_telephonearea  where AreaCode='010'".
                strSql.Append(" where " + condition);
            }

            // This call passes no parameter array, so any values must already be written into
            // condition.
            int iRet = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());

            if (iRet != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return iRet;

        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int TelephoneAreaID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(TelephoneAreaID) from d_telephonearea");
            strSql.Append(" where ");
            strSql.Append(" TelephoneAreaID = @TelephoneAreaID  ");
            SqlParameter[] parameters = { new SqlParameter("@TelephoneAreaID", SqlDbType.Int) };
            parameters[0].Value = TelephoneAreaID;

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);

            // count returns the number of matching rows, so any text other than "0" means at least
            // one match, and a null scalar gives false.
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string areaCode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(TelephoneAreaID) from d_telephonearea");
            strSql.Append(" where ");
            strSql.Append(" areaCode = @areaCode  ");
            SqlParameter[] parameters = { new SqlParameter("@areaCode", SqlDbType.VarChar,50) };
            parameters[0].Value = areaCode;

            // Same test as the id overload but matched on areaCode, so it is true when one or more
            // rows share the code.
            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);

            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else return false;
        }

        /// <summary>
        /// 获取第一行第一列的值
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is placed directly in the select list, so it may be a column name or an
            // expression; only the first column of the first row is returned.
            strSql.AppendFormat("select {0} from d_TelephoneArea ", filedName);
            // An empty condition or orderField skips its clause; a null value for either throws on
            // Length.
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
            // No parameters are passed, so every value must already be present in the text.
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);

        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.Telephonearea GetModel(int TelephoneAreaID)
        {

            StringBuilder strSql = new StringBuilder();
			strSql.Append("select TelephoneAreaID, AreaCode, Area, AreaName  ");
			strSql.Append("  from d_telephonearea ");
			strSql.Append(" where TelephoneAreaID=@TelephoneAreaID");

			SqlParameter[] parameters = {
					new SqlParameter("@TelephoneAreaID", SqlDbType.Int)};
			parameters[0].Value = TelephoneAreaID;


			// The model is created before the read but dropped when no row matches, in which case
			// null is returned.
			TELSALIA.BillCommon.Models.DataModel.Telephonearea model=new TELSALIA.BillCommon.Models.DataModel.Telephonearea();
            SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (dr.Read())
            {
                // A database NULL reads as DBNull, whose ToString is empty, so such columns are
                // skipped and the model keeps its default value.
                if (dr["TelephoneAreaID"] != null && dr["TelephoneAreaID"].ToString() != "")
                {
                    // The id is read back as text and parsed into an int.
                    model.TelephoneAreaID = int.Parse(dr["TelephoneAreaID"].ToString());
                }
                if (dr["AreaCode"] != null && dr["AreaCode"].ToString() != "")
                {
                    model.AreaCode = dr["AreaCode"].ToString();
                }
                if (dr["Area"] != null && dr["Area"].ToString() != "")
                {
                    model.Area = dr["Area"].ToString();
                }
                if (dr["AreaName"] != null && dr["AreaName"].ToString() != "")
                {
                    model.AreaName = dr["AreaName"].ToString();
                }

				// The reader is closed on both branches before the method returns.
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
            strSql.Append("select * FROM d_telephonearea");
            // A blank condition returns every row and column; a null condition throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }

		 /// <summary>
        /// 根据条件获取上一条或下一条记录
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="primaryKey">主键字段名</param>
        /// <param name="primaryValue">主键字段的当前值</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="type">UpDownType上一条或下一条</param>
        /// <returns></returns>
         public string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, Enums.UpDownType type)
        {
            // All lookup work is done by SqlDatabase.GetUpDownPrimaryValue with the caller's table
            // and key names and this instance's connection string; a null result becomes an empty
            // string.
            object obj = SqlDatabase.GetUpDownPrimaryValue(tableName, primaryKey, primaryValue, strWhere, type, CnString);
            return obj==null ? "" : obj.ToString();
        }
		/// <summary>
		/// 分页查询记录
		/// </summary>
		/// <param name="PageIndex">页码</param>
		/// <param name="PageSize">每页记录数</param>
		/// <param name="Where">查询条件</param>
        /// <returns></returns>
		public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Rows are numbered from 1, so PageIndex 3 with PageSize 10 gives start 21 and end 30,
            // PageIndex 1 gives rows 1 to 10, and PageIndex 0 or below selects nothing.
            int start = (PageIndex - 1) * PageSize + 1;
            int end = PageIndex * PageSize;
            string strWhere = "";

            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }
            // The filter is applied inside the subquery before numbering, so row numbers count
            // only matching rows in TelephoneAreaID order; each returned row also carries an extra
            // rows column.
            string strSql = string.Format("select * from (select ROW_NUMBER() over(order by TelephoneAreaID) as rows,* from d_TelephoneArea {0}) as t where t.rows>={1} and t.rows<={2}", strWhere, start, end);

            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
	
		/// <summary>
		/// 查询记录总数
		/// </summary>
		/// <param name="Where">查询条件</param>
		public int SelectCount(string Where)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            // Builds the same filter as PageSelect, so the count equals the number of rows that
            // paging walks through.
            string strSql = "select count(TelephoneAreaID) from d_TelephoneArea " + strWhere;

            // Convert.ToInt32 turns a null scalar into 0.
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString, strSql, null));
        }
        #endregion  成员方法
        #endregion  BasicMethod
    }
}
