/*
 * Reads and writes rows of the d_defaultcommun table through the SqlExecuter, SqlDatabase and
 * SqlRecordset helpers, mapping each row to and from a Defaultcommun model. Every query uses the
 * connection string held in CnString, so it must be set through the constructor or the property
 * before any method runs. Add, Update, Exists and GetModel bind values as named parameters.
 * Delete, GetObject and GetDataTable append a caller-supplied where fragment as raw text. The
 * write methods return an int plus an out message, and treat any nonzero result as a failure.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:Defaultcommun
	/// </summary>
	public class DefaultcommunService:TELSALIA.BillCommon.DataAccess.IDAL.IDefaultcommunService
	{
		/// <summary>
		/// Backing field for CnString; it is passed unchanged to every helper call in this class.
		/// </summary>
		private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        public DefaultcommunService()
		{}
        /// <summary>
        /// Sets the connection string at construction, which saves setting CnString separately
        /// afterwards.
        /// </summary>
        public DefaultcommunService(string CnString)
        {
            _CnString = CnString;
        }

        #region  BasicMethod

        #region  ExtensionMethod
        
        #endregion
        
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Defaultcommun model,out string strReturn)
        {
            // Cleared first, so the caller gets an empty message whenever the statement returns
            // zero.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_defaultcommun(");
            // DefaultCommunID is not in the column list, so this insert never sets it.
            strSql.Append("DefaultPbxID,CommunName,CommunDll,CommunParam");
            strSql.Append(") values (");
            strSql.Append("@DefaultPbxID,@CommunName,@CommunDll,@CommunParam");
            strSql.Append(") ");
            // Each array index must match the Value assignment below it; the statement itself
            // binds the parameters by name.
            SqlParameter[] parameters = {
					new SqlParameter("@DefaultPbxID", SqlDbType.Int,11),
					new SqlParameter("@CommunName", SqlDbType.VarChar,50),
					new SqlParameter("@CommunDll", SqlDbType.Text),
					new SqlParameter("@CommunParam", SqlDbType.Text)};
            parameters[0].Value = model.DefaultPbxID;
            parameters[1].Value = model.CommunName;
            parameters[2].Value = model.CommunDll;
            parameters[3].Value = model.CommunParam;

            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A nonzero result is read as failure, and the message of SqlExecuter.LastException is
            // copied into strReturn for the caller.
            if (result != 0) { strReturn = SqlExecuter.LastException.Message; }
            return result;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Defaultcommun model,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_defaultcommun set ");
            strSql.Append(" DefaultPbxID = @DefaultPbxID , ");
            strSql.Append(" CommunName = @CommunName , ");
            strSql.Append(" CommunDll = @CommunDll , ");
            strSql.Append(" CommunParam = @CommunParam  ");
            strSql.Append(" where DefaultCommunID=@DefaultCommunID ");
            // DefaultCommunID is at index 0 even though it comes last in the statement; binding is
            // by name, so only the index pairing with the assignments below matters.
            SqlParameter[] parameters = {
					new SqlParameter("@DefaultCommunID", SqlDbType.Int,11),
					new SqlParameter("@DefaultPbxID", SqlDbType.Int,11),
					new SqlParameter("@CommunName", SqlDbType.VarChar,50),
					new SqlParameter("@CommunDll", SqlDbType.Text),
					new SqlParameter("@CommunParam", SqlDbType.Text)};
            // The model's DefaultCommunID picks the row to change, and the other four fields
            // overwrite its columns.
            parameters[0].Value = model.DefaultCommunID;
            parameters[1].Value = model.DefaultPbxID;
            parameters[2].Value = model.CommunName;
            parameters[3].Value = model.CommunDll;
            parameters[4].Value = model.CommunParam;

            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0) { strReturn = SqlExecuter.LastException.Message; }
            return result;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_defaultcommun ");
            // An empty or whitespace-only condition adds no where clause, so the delete applies to
            // every row; a null condition throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The statement is sent without parameters, because any values are already written
            // into the condition text.
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0) { strReturn = SqlExecuter.LastException.Message; }
            return result;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int DefaultCommunID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(DefaultCommunID) from d_defaultcommun");
            strSql.Append(" where ");
            strSql.Append(" DefaultCommunID = @DefaultCommunID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@DefaultCommunID", SqlDbType.Int)			};
            parameters[0].Value = DefaultCommunID;

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // The scalar holds the match count; for example, one matching row gives "1", which is
            // not "0", so the result is true, while a null result or "0" gives false.
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 获取单个字段数据
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is placed into the select list exactly as passed, so it can be a column
            // name or an expression.
            strSql.AppendFormat("select {0} from d_defaultcommun ", filedName);
            // Only an empty string skips the where clause here, unlike Delete and GetDataTable,
            // which trim the condition first.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Defaultcommun GetModel(int DefaultCommunID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select DefaultCommunID, DefaultPbxID, CommunName, CommunDll, CommunParam  ");
            strSql.Append("  from d_defaultcommun ");
            strSql.Append(" where DefaultCommunID=@DefaultCommunID");
            SqlParameter[] parameters = {
					new SqlParameter("@DefaultCommunID", SqlDbType.Int)			};
            parameters[0].Value = DefaultCommunID;

            // The model is created before the query, but it is returned only when a row is read.
            Defaultcommun model = new Defaultcommun();
            SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            // Only the first row is read; the key match is an equality test on DefaultCommunID.
            if (dr.Read())
            {
                // A NULL column reads as DBNull, whose ToString is empty, so the field keeps its
                // model default; for example, a NULL CommunDll leaves model.CommunDll unchanged.
                if (dr["DefaultCommunID"] != null && dr["DefaultCommunID"].ToString() != "")
                {
                    // The value is converted through its string form, so int.Parse receives the
                    // column's text.
                    model.DefaultCommunID = int.Parse(dr["DefaultCommunID"].ToString());
                }
                if (dr["DefaultPbxID"] != null && dr["DefaultPbxID"].ToString() != "")
                {
                    model.DefaultPbxID = int.Parse(dr["DefaultPbxID"].ToString());
                }
                if (dr["CommunName"] != null && dr["CommunName"].ToString() != "")
                {
                    model.CommunName = dr["CommunName"].ToString();
                }
                if (dr["CommunDll"] != null && dr["CommunDll"].ToString() != "")
                {
                    model.CommunDll = dr["CommunDll"].ToString();
                }
                if (dr["CommunParam"] != null && dr["CommunParam"].ToString() != "")
                {
                    model.CommunParam = dr["CommunParam"].ToString();
                }
                // The reader is closed on both paths before returning.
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
        /// 获得数据表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_defaultcommun");
            // An empty or whitespace-only condition returns the whole table; a null condition
            // throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The recordset runs the query and exposes the result through its DataTable property.
            SqlRecordset rd = new SqlRecordset();
            rd.Open(strSql.ToString(), CnString);
            return rd.DataTable;
        }

        #endregion  BasicMethod

        #region  ExtensionMethod

        #endregion  ExtensionMethod
    }
}
