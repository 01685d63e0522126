/*
 * Reads and writes the d_warningsendset table, which holds a server address, port, user name,
 * password and a set of proxy settings, through the helper classes SqlExecuter, SqlDatabase and
 * SqlRecordset. Every method builds its SQL in a StringBuilder and passes the stored connection
 * string, so CnString needs a value before any call. Add and Update bind the model's fields as
 * named parameters. Delete, GetObject and GetDataTable append caller-supplied text straight into
 * the statement. GetModel and Exists treat the table as one settings record: GetModel maps only
 * the first row returned, and Exists only asks whether any row exists.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 警情短信告警设置表
	/// </summary>
	public class WarningsendsetService : IWarningsendsetService
	{
		/// <summary>
		/// Connection string handed to every SqlExecuter, SqlDatabase and SqlRecordset call in this
		/// class; it stays null until the string constructor or the property sets it.
		/// </summary>
		private string _CnString;
		public string CnString
		{
			get
			{
				return _CnString;
			}
			set
			{
				this._CnString = value;
			}
		}
		#region 构造函数
		
		/// <summary>
		/// Leaves the connection string null, so the caller has to assign CnString before calling
		/// any data method.
		/// </summary>
		public WarningsendsetService()
			: base()
		{
		}

		public WarningsendsetService(string CnString)
		{
			this._CnString = CnString;
		}
		#endregion
		#region  成员方法



		/// <summary>
		/// Inserts one row from the ten model fields. The column list, the parameter names and the
		/// index order of the parameters array must stay in step, because each Value below is
		/// assigned by array position.
		/// </summary>
		public int Add(Warningsendset model,out string strReturn)
		{
		    strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_warningsendset(");
			strSql.Append("ServerAddress,Port,UserName,PassWord,IsProxy,ProxyType,ProxyServerAddress,ProxyPort,ProxyName,ProxyPassWord");
			strSql.Append(") values (");
			strSql.Append("@ServerAddress,@Port,@UserName,@PassWord,@IsProxy,@ProxyType,@ProxyServerAddress,@ProxyPort,@ProxyName,@ProxyPassWord");
			strSql.Append(") ");

			SqlParameter[] parameters =  {
					new SqlParameter("@ServerAddress", SqlDbType.VarChar,50),
					new SqlParameter("@Port", SqlDbType.Int,11),
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@PassWord", SqlDbType.VarChar,50),
					new SqlParameter("@IsProxy", SqlDbType.Int,11),
					new SqlParameter("@ProxyType", SqlDbType.Int,11),
					new SqlParameter("@ProxyServerAddress", SqlDbType.VarChar,50),
					new SqlParameter("@ProxyPort", SqlDbType.Int,11),
					new SqlParameter("@ProxyName", SqlDbType.VarChar,50),
					new SqlParameter("@ProxyPassWord", SqlDbType.VarChar,50)};
			parameters[0].Value = model.ServerAddress;
			parameters[1].Value = model.Port;
			parameters[2].Value = model.UserName;
			parameters[3].Value = model.PassWord;
			parameters[4].Value = model.IsProxy;
			parameters[5].Value = model.ProxyType;
			parameters[6].Value = model.ProxyServerAddress;
			parameters[7].Value = model.ProxyPort;
			parameters[8].Value = model.ProxyName;
			parameters[9].Value = model.ProxyPassWord;

			// The row count from SqlExecuter.ExecuteSQL is what the method returns to its caller.
			int rows=SqlExecuter.ExecuteSQL(this.CnString, strSql.ToString(),parameters);
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
		}
		
		/// <summary>
		/// There is no WHERE clause, so every row in d_warningsendset takes the model's values; on
		/// an empty table nothing is changed and no row is created.
		/// </summary>
		public int Update(Warningsendset model,out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_warningsendset set ");
			strSql.Append(" ServerAddress = @ServerAddress , ");
			strSql.Append(" Port = @Port , ");
			strSql.Append(" UserName = @UserName , ");
			strSql.Append(" PassWord = @PassWord , ");
			strSql.Append(" IsProxy = @IsProxy , ");
			strSql.Append(" ProxyType = @ProxyType , ");
			strSql.Append(" ProxyServerAddress = @ProxyServerAddress , ");
			strSql.Append(" ProxyPort = @ProxyPort , ");
			strSql.Append(" ProxyName = @ProxyName , ");
			strSql.Append(" ProxyPassWord = @ProxyPassWord  ");
			// Uses the same ten parameters, names, sizes and index order as Add, so the two lists
			// have to be changed together.
			SqlParameter[] parameters =  {
					new SqlParameter("@ServerAddress", SqlDbType.VarChar,50),
					new SqlParameter("@Port", SqlDbType.Int,11),
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@PassWord", SqlDbType.VarChar,50),
					new SqlParameter("@IsProxy", SqlDbType.Int,11),
					new SqlParameter("@ProxyType", SqlDbType.Int,11),
					new SqlParameter("@ProxyServerAddress", SqlDbType.VarChar,50),
					new SqlParameter("@ProxyPort", SqlDbType.Int,11),
					new SqlParameter("@ProxyName", SqlDbType.VarChar,50),
					new SqlParameter("@ProxyPassWord", SqlDbType.VarChar,50)};
			parameters[0].Value = model.ServerAddress;
			parameters[1].Value = model.Port;
			parameters[2].Value = model.UserName;
			parameters[3].Value = model.PassWord;
			parameters[4].Value = model.IsProxy;
			parameters[5].Value = model.ProxyType;
			parameters[6].Value = model.ProxyServerAddress;
			parameters[7].Value = model.ProxyPort;
			parameters[8].Value = model.ProxyName;
			parameters[9].Value = model.ProxyPassWord;

			int rows=SqlExecuter.ExecuteSQL(this.CnString, strSql.ToString(),parameters);
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
		}


		/// <summary>
		/// condition is raw SQL text placed after WHERE; for example "Port = 8080" produces "delete
		/// from d_warningsendset  where Port = 8080".
		/// </summary>
		public int Delete( string condition,out string strReturn)
		{
		    strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_warningsendset ");
            // An empty or whitespace-only condition skips the WHERE and deletes every row; a null
            // condition throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
			int rows=SqlExecuter.ExecuteSQL(this.CnString, strSql.ToString());
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
		}
        /// <summary>
        /// Counts all rows. The result is true when the scalar is non-null and its text is not "0",
        /// so one or more rows give true and an empty table gives false.
        /// </summary>
        public bool Exists()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*) from d_warningsendset");
			object obj = SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString());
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
		/// filedName is formatted into the select list exactly as written, so it can be a column
		/// name or an expression such as count(*). The scalar comes back as a plain object with no
		/// conversion.
		/// </summary>
		public Object GetObject(string filedName,string condition)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.AppendFormat("select {0} from d_warningsendset ",filedName);
			// This checks only Length, so a whitespace-only condition still adds " where "
			// followed by that whitespace, unlike Delete and GetDataTable, which trim first. A
			// null condition throws here.
			if (condition.Length > 0)
			{
				strSql.Append(" where ");
				strSql.Append(condition);
			}
			return SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString());
		}

		/// <summary>
		/// Works like the two-argument overload and also appends ORDER BY orderField when
		/// orderField is non-empty; a null orderField throws on Length.
		/// </summary>
		public Object GetObject(string filedName,string condition,string orderField)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.AppendFormat("select {0} from d_warningsendset ",filedName);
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
			return SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString());
		}
		/// <summary>
		/// Selects with no WHERE or ORDER BY and maps only the first row the reader returns, so
		/// with several rows that is whichever row SQL Server sends first. Returns null when the
		/// table is empty.
		/// </summary>
		public Warningsendset GetModel()
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ServerAddress, Port, UserName, PassWord, IsProxy, ProxyType, ProxyServerAddress, ProxyPort, ProxyName, ProxyPassWord  ");
			strSql.Append("  from d_warningsendset ");

			Warningsendset model=new Warningsendset();
			SqlDataReader dataReader = SqlDatabase.GetDataReader(strSql.ToString(),this.CnString);
			if(dataReader.Read())
			{
                // A NULL column comes back as DBNull, whose ToString() is an empty string, so the
                // test leaves that model property at its default value. The != null part does not
                // catch this case, because the reader's indexer returns DBNull rather than null.
                if (dataReader["ServerAddress"] != null && dataReader["ServerAddress"].ToString() != "")
				{
					model.ServerAddress = dataReader["ServerAddress"].ToString();
				}

                if (dataReader["Port"] != null && dataReader["Port"].ToString() != "")
				{
					// Int columns are parsed through their text; for example, a stored 8080
					// becomes "8080" and then 8080.
					model.Port = int.Parse(dataReader["Port"].ToString());
				}

                if (dataReader["UserName"] != null && dataReader["UserName"].ToString() != "")
				{
					model.UserName = dataReader["UserName"].ToString();
				}

                if (dataReader["PassWord"] != null && dataReader["PassWord"].ToString() != "")
				{
					model.PassWord = dataReader["PassWord"].ToString();
				}

                if (dataReader["IsProxy"] != null && dataReader["IsProxy"].ToString() != "")
				{
					model.IsProxy = int.Parse(dataReader["IsProxy"].ToString());
				}

                if (dataReader["ProxyType"] != null && dataReader["ProxyType"].ToString() != "")
				{
					model.ProxyType = int.Parse(dataReader["ProxyType"].ToString());
				}

                if (dataReader["ProxyServerAddress"] != null && dataReader["ProxyServerAddress"].ToString() != "")
				{
					model.ProxyServerAddress = dataReader["ProxyServerAddress"].ToString();
				}

                if (dataReader["ProxyPort"] != null && dataReader["ProxyPort"].ToString() != "")
				{
					model.ProxyPort = int.Parse(dataReader["ProxyPort"].ToString());
				}

                if (dataReader["ProxyName"] != null && dataReader["ProxyName"].ToString() != "")
				{
					model.ProxyName = dataReader["ProxyName"].ToString();
				}

                if (dataReader["ProxyPassWord"] != null && dataReader["ProxyPassWord"].ToString() != "")
				{
					model.ProxyPassWord = dataReader["ProxyPassWord"].ToString();
				}

				// The reader is closed on both branches before the method returns.
				dataReader.Close();
				return model;
			}
			else
			{
				dataReader.Close();
				return null;
			}
		}


        /// <summary>
        /// Returns every column of the rows that match the raw condition, or of all rows when the
        /// condition is blank, as the DataTable that SqlRecordset.Open fills.
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_warningsendset");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), this.CnString);
            return rs.DataTable;
        }


		#endregion  成员方法 
	}
}
