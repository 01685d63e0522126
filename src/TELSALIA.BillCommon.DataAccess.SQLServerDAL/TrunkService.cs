/*
 * Reads and writes rows of the d_trunk table through the connection string held in CnString, which
 * must be set by a constructor or the property first. Add and Update bind all six data columns
 * from the model as parameters. Updates, Updates_new and Update_OperatorID can change many rows at
 * once, taking a caller's where text, a whole SQL statement, or no filter at all. Every write
 * returns the code from SqlExecuter.ExecuteSQL and, when that code is nonzero, fills strReturn
 * from SqlExecuter.LastException. PageSelect and PageSelectZW page rows in TrunkID order and add
 * display names from d_Operator and d_usingpbx, while SelectCount gives the total for the same
 * filter.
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
	/// 数据访问类:中继线路
	/// </summary>
	public class TrunkService:ITrunkService
	{
		#region  BasicMethod


		/// <summary>
		/// Connection string shared by every query in this class; it remains null after the
		/// parameterless constructor until CnString is set.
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


		public TrunkService()
		{}
		public TrunkService(string CnString)
		{
		// Stores the connection string so the instance is ready for queries without setting
		// CnString separately.
		_CnString = CnString;
		}

        #region 成员方法

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Trunk model, out string strReturn)
        {
            // Empty on success; replaced only when ExecuteSQL returns a nonzero code.
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_trunk(");
			// TrunkID is absent from the column list, so the model's TrunkID is not written and
			// the new row's id comes from the database.
			strSql.Append("OperatorID,UsingPbxID,TrunkPort,TrunkNum,CallOutNum,FixedCallRate");
			strSql.Append(") values (");
			strSql.Append("@OperatorID,@UsingPbxID,@TrunkPort,@TrunkNum,@CallOutNum,@FixedCallRate");
			strSql.Append(") ");

            // OperatorID and UsingPbxID are bound as Int, and TrunkPort, TrunkNum, CallOutNum and
            // FixedCallRate as VarChar of length 50.
            SqlParameter[] parameters = {
					new SqlParameter("@OperatorID", SqlDbType.Int,11),
					new SqlParameter("@UsingPbxID", SqlDbType.Int,11),
					new SqlParameter("@TrunkPort", SqlDbType.VarChar,50),
					new SqlParameter("@TrunkNum", SqlDbType.VarChar,50),
					new SqlParameter("@CallOutNum", SqlDbType.VarChar,50),
					new SqlParameter("@FixedCallRate", SqlDbType.VarChar,50)};

            // Values are set by index, so this order must stay aligned with the parameter array
            // and the values list in the SQL.
            parameters[0].Value = model.OperatorID;
            parameters[1].Value = model.UsingPbxID;
            parameters[2].Value = model.TrunkPort;
            parameters[3].Value = model.TrunkNum;
            parameters[4].Value = model.CallOutNum;
            parameters[5].Value = model.FixedCallRate;
            
            // A return of 0 counts as success; any other code leads to the error message being
            // copied below.
            int iRet = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);

            if (iRet != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

            return iRet;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Trunk model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_trunk set ");
            strSql.Append(" OperatorID = @OperatorID , ");
            strSql.Append(" UsingPbxID = @UsingPbxID , ");
            strSql.Append(" TrunkPort = @TrunkPort , ");
			strSql.Append(" TrunkNum = @TrunkNum , ");
			strSql.Append(" CallOutNum = @CallOutNum , ");
			strSql.Append(" FixedCallRate = @FixedCallRate  ");
			// Only the row whose TrunkID equals model.TrunkID is changed, and all six data columns
			// are overwritten from the model.
			strSql.Append(" where TrunkID=@TrunkID ");

			SqlParameter[] parameters = {
					new SqlParameter("@TrunkID", SqlDbType.Int,11),
					new SqlParameter("@OperatorID", SqlDbType.Int,11),
					new SqlParameter("@UsingPbxID", SqlDbType.Int,11),
					new SqlParameter("@TrunkPort", SqlDbType.VarChar,50),
					new SqlParameter("@TrunkNum", SqlDbType.VarChar,50),
					new SqlParameter("@CallOutNum", SqlDbType.VarChar,50),
					new SqlParameter("@FixedCallRate", SqlDbType.VarChar,50)};
			
			// Index 0 carries the key for the where clause; the remaining indices follow the set
			// list in order.
			parameters[0].Value = model.TrunkID;
			parameters[1].Value = model.OperatorID;
            parameters[2].Value = model.UsingPbxID;
            parameters[3].Value = model.TrunkPort;
            parameters[4].Value = model.TrunkNum;
			parameters[5].Value = model.CallOutNum;
            parameters[6].Value = model.FixedCallRate;

            int iRet = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);

            if (iRet != 0)
            {
                // On failure the message from SqlExecuter.LastException is returned alongside the
                // nonzero code.
                strReturn = SqlExecuter.LastException.Message;
            }

            return iRet;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Updates(TELSALIA.BillCommon.Models.DataModel.Trunk model, string strWhere, out string strReturn)
        {
            // Writes only OperatorID, TrunkNum and CallOutNum, leaving UsingPbxID, TrunkPort and
            // FixedCallRate as they are, on every row matched by strWhere.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_trunk set ");
            strSql.Append(" OperatorID = @OperatorID , ");
            strSql.Append(" TrunkNum = @TrunkNum , ");
            strSql.Append(" CallOutNum = @CallOutNum  ");
            // strWhere is inserted as raw text after where, so it decides which rows receive the
            // same three values; for example "UsingPbxID=2" updates every row with that
            // UsingPbxID.
            strSql.AppendFormat(" where {0} ", strWhere);

            SqlParameter[] parameters = {					
					new SqlParameter("@OperatorID", SqlDbType.Int,11),
					new SqlParameter("@TrunkNum", SqlDbType.VarChar,50),
					new SqlParameter("@CallOutNum", SqlDbType.VarChar,50)};

            parameters[0].Value = model.OperatorID;
            parameters[1].Value = model.TrunkNum;
            parameters[2].Value = model.CallOutNum;

            int iRet = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);

            if (iRet != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

            return iRet;
        }

        /// <summary>
        /// Runs a complete caller-built statement as it is, with no parameters, and reports failure
        /// through strReturn the same way as the other writes.
        /// </summary>
        public int Updates_new(string strSql, out string strReturn)
        {
            strReturn = string.Empty;
            int iRet = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), null);

            if (iRet != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

            return iRet;
        
        }


        /// <summary>
        /// Sets OperatorID on every row of d_trunk, since the statement has no where clause;
        /// returns the ExecuteSQL code and fills strReturn when it is nonzero.
        /// </summary>
        public int Update_OperatorID(int OperatorID, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_trunk set ");
            strSql.Append(" OperatorID = @OperatorID ");

            SqlParameter[] parameters = {					
					new SqlParameter("@OperatorID", SqlDbType.Int,11)};

            parameters[0].Value = OperatorID;
            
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
            strSql.Append("delete from d_trunk ");
            // An empty or blank condition deletes every trunk; a null condition throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // Runs with no parameter array, so condition must carry its own literal values.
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
        public bool Exists(int TrunkID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(TrunkID) from d_trunk");
            strSql.Append(" where ");
            strSql.Append(" TrunkID = @TrunkID  ");
            SqlParameter[] parameters = { new SqlParameter("@TrunkID", SqlDbType.Int) };
            parameters[0].Value = TrunkID;

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);

            // Any count other than "0" means the TrunkID exists; a null result counts as absent.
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
            // filedName goes straight into the select list and only the first column of the first
            // row is returned, so when several rows match, orderField decides which one that is.
            strSql.AppendFormat("select {0} from d_trunk ", filedName);
            // Empty strings skip the where and order by parts; calling Length on null throws.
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
        public TELSALIA.BillCommon.Models.DataModel.Trunk GetModel(int TrunkID)
        {

            StringBuilder strSql = new StringBuilder();
			strSql.Append("select TrunkID, OperatorID, UsingPbxID, TrunkPort, TrunkNum, CallOutNum, FixedCallRate  ");
			strSql.Append("  from d_trunk ");
			strSql.Append(" where TrunkID=@TrunkID");

			SqlParameter[] parameters = {
					new SqlParameter("@TrunkID", SqlDbType.Int)};
			parameters[0].Value = TrunkID;


			// Created up front but returned only when the reader finds a row; otherwise null comes
			// back.
			TELSALIA.BillCommon.Models.DataModel.Trunk model=new TELSALIA.BillCommon.Models.DataModel.Trunk();
            SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (dr.Read())
            {
                // NULL columns read as DBNull, whose ToString is empty, so they are skipped and
                // the model keeps its default values.
                if (dr["TrunkID"] != null && dr["TrunkID"].ToString() != "")
                {
                    model.TrunkID = int.Parse(dr["TrunkID"].ToString());
                }
                // OperatorID and UsingPbxID come back as text and are parsed to int, as TrunkID
                // is.
                if (dr["OperatorID"] != null && dr["OperatorID"].ToString() != "")
                {
                    model.OperatorID = int.Parse(dr["OperatorID"].ToString());
                }
                if (dr["UsingPbxID"] != null && dr["UsingPbxID"].ToString() != "")
                {
                    model.UsingPbxID = int.Parse(dr["UsingPbxID"].ToString());
                }
                if (dr["TrunkPort"] != null && dr["TrunkPort"].ToString() != "")
                {
                    model.TrunkPort = dr["TrunkPort"].ToString();
                }
                if (dr["TrunkNum"] != null && dr["TrunkNum"].ToString() != "")
                {
                    model.TrunkNum = dr["TrunkNum"].ToString();
                }
                if (dr["CallOutNum"] != null && dr["CallOutNum"].ToString() != "")
                {
                    model.CallOutNum = dr["CallOutNum"].ToString();
                }
                if (dr["FixedCallRate"] != null && dr["FixedCallRate"].ToString() != "")
                {
                    model.FixedCallRate = dr["FixedCallRate"].ToString();
                }

				// The reader is closed in both branches before the method returns.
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
            strSql.Append("select * FROM d_trunk");
            // A blank condition returns the whole table; otherwise the text is appended after
            // where, and a null condition throws on Trim.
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
            // SqlDatabase.GetUpDownPrimaryValue does all the work with the caller's table and key
            // names; a null result becomes an empty string.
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
            // For example, PageIndex 2 with PageSize 20 gives start 21 and end 40; a PageIndex
            // below 1 gives a window that matches nothing, because numbering starts at 1.
            int start = (PageIndex - 1) * PageSize + 1;
            int end = PageIndex * PageSize;
            string strWhere = "";

            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }
            // The filter runs inside the numbered subquery, and a correlated subquery then adds
            // OperatorName from d_Operator by OperatorID for each paged row; a trunk whose
            // OperatorID has no match gets NULL there.
            string strSql = string.Format("select *,(select OperatorName from d_Operator where d_Operator.OperatorID=t.OperatorID) as OperatorName" +
                " from (select ROW_NUMBER() over(order by TrunkID) as rows,* from d_Trunk {0}) as t where t.rows>={1} and t.rows<={2}", strWhere, start, end);

            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }


        /// <summary>
        /// 分页查询记录
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页记录数</param>
        /// <param name="Where">查询条件</param>
        /// <returns></returns>
        public DataTable PageSelectZW(int PageIndex, int PageSize, string Where)
        {
            // Uses the same window arithmetic as PageSelect, so the same page numbers select the
            // same rows.
            int start = (PageIndex - 1) * PageSize + 1;
            int end = PageIndex * PageSize;
            string strWhere = "";

            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }
            // Adds both OperatorName and PBXNAME through correlated subqueries on the windowed
            // rows, matching on OperatorID and UsingPbxID; either is NULL when no matching row
            // exists.
            string strSql = string.Format("select *,(select OperatorName from d_Operator where d_Operator.OperatorID=t.OperatorID) as OperatorName,(select PBXNAME from d_usingpbx where d_usingpbx.UsingPbxID=t.UsingPbxID) as PBXNAME" +
                " from (select ROW_NUMBER() over(order by TrunkID) as rows,* from d_Trunk {0}) as t where t.rows>={1} and t.rows<={2}", strWhere, start, end);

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
            // Counts with the same filter that PageSelect and PageSelectZW apply, so it gives the
            // total behind their pages.
            string strSql = "select count(TrunkID) from d_Trunk " + strWhere;

            // A null scalar converts to 0 through Convert.ToInt32.
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString, strSql, null));
        }
        #endregion  成员方法
        #endregion  BasicMethod
    }
}
