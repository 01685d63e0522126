/*
 * Reads and writes the d_softset table through the SqlExecuter, SqlDatabase and SqlRecordset
 * helpers, using the connection string held in CnString. No method picks a row by key: Update
 * rewrites every row, Exists checks whether any row exists at all, and GetModel maps the first row
 * it reads into a Softset model. Add and Update bind model values as named parameters. Delete,
 * GetObject and GetDataTable splice a caller-written WHERE predicate into the SQL text.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using Database;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:SOFTSET
	/// </summary>
    public class SoftsetService : ISoftsetService
    {
        /// <summary>
        /// Connection string used by every query. The parameterless constructor leaves it null, so
        /// it has to be assigned through CnString before any method runs.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
		public SoftsetService()
        {
        }
        public SoftsetService(string CnString)
        {
            _CnString = CnString;
        }

		#region  Method

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Softset model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_softset(");
			strSql.Append("LoginName,LoginPath");
			strSql.Append(") values (");
			strSql.Append("@LoginName,@LoginPath");
			strSql.Append(") ");
			// LoginPath is bound as Image, a binary column, so the model supplies it as a byte
			// array. GetModel uses the matching byte[] cast when it reads the value back.
			SqlParameter[] parameters = {
					new SqlParameter("@LoginName", SqlDbType.VarChar,200),
					new SqlParameter("@LoginPath", SqlDbType.Image)};
			parameters[0].Value = model.LoginName;
			parameters[1].Value = model.LoginPath;
			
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
		public int Update(TELSALIA.BillCommon.Models.DataModel.Softset model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			// No WHERE clause follows, so both columns are overwritten in every row of d_softset.
			strSql.Append("update d_softset set ");
			strSql.Append(" LoginName = @LoginName , ");
			strSql.Append(" LoginPath = @LoginPath  ");
			SqlParameter[] parameters = {
					new SqlParameter("@LoginName", SqlDbType.VarChar,200),
					new SqlParameter("@LoginPath", SqlDbType.Image)};
			parameters[0].Value = model.LoginName;
			parameters[1].Value = model.LoginPath;
			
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
			strSql.Append("delete from d_softset ");
            // condition is appended as SQL text after ' where ' and must be a complete predicate.
            // An empty or whitespace-only string adds no WHERE, so every row is deleted. A null
            // condition throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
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
			strSql.Append("select count(SoftsetID) from d_softset");			
			SqlParameter[] parameters = {
			};

			object obj = SqlExecuter.ExecuteScalar(CnString,strSql.ToString(),parameters);
			// The scalar is the row count, compared as text. A count of 3 gives '3' and returns
			// true. A count of 0 gives '0', and a null result also returns false.
			if (obj != null && obj.ToString() != "0")
			{
				return true;
			}
			else
			{
				return false;
			}
		}
        /// <summary>
        /// 根据条件获取单个字段
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">条件</param>
        /// <returns>单个字段</returns>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is formatted straight into the select list, so it may be a column name or
            // an expression. The check below tests Length rather than Trim, so a condition of only
            // spaces still adds ' where ' with nothing after it.
            strSql.AppendFormat("select {0} from d_softset ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TELSALIA.BillCommon.Models.DataModel.Softset GetModel()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select LoginName, LoginPath  ");
			strSql.Append("  from d_softset ");

			TELSALIA.BillCommon.Models.DataModel.Softset model=new TELSALIA.BillCommon.Models.DataModel.Softset();
			SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, null);
			// With no WHERE or ORDER BY, only the first row the server returns is mapped. A null
			// reader or an empty table returns null after closing any reader that exists.
			if(dr!=null && dr.Read())
			{
				// A SQL NULL comes back as DBNull.Value, whose ToString is empty. These checks
				// therefore leave NULL columns at the model's defaults instead of assigning or
				// casting them.
				if(dr["LoginName"]!=null && dr["LoginName"].ToString()!="")
				{
					model.LoginName=dr["LoginName"].ToString();
				}
				if(dr["LoginPath"]!=null && dr["LoginPath"].ToString()!="")
				{
					model.LoginPath=(byte[])dr["LoginPath"];
				}
				dr.Close();
				return model;
			}
			else
			{
				if (dr != null)
					dr.Close();
				return null;
			}
		}
        /// <summary>
        /// 根据条件获取数据集
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_softset");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The query text is built the same way as in Delete and loaded through SqlRecordset.
            // An empty condition returns the whole table.
            Recordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
		#endregion  Method
	}
}
