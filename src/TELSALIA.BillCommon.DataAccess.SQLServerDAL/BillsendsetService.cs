/*
 * Stores and loads server and proxy connection settings in d_billsendset: address, port, user name
 * and password for the server, and type, address, port, name and password for the proxy. None of
 * the queries filter by an id: Update writes every row, Exists reports whether any row is present,
 * and GetModel maps the first row read. This means the table is handled as one settings record.
 * Add and Update bind the ten values as SqlParameters, and writes follow the same convention as
 * the other services: 0 for success, otherwise an exception message in strReturn.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Database;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:Billsendset
	/// </summary>
	public class BillsendsetService : IBillsendsetService
	{
		/// <summary>
		/// Connection string passed to every helper call. It must be set before use when the
		/// parameterless constructor is used.
		/// </summary>
		private string _CnString;
		public string CnString
		{
			get { return _CnString; }
			set { _CnString = value; }
		}
        public BillsendsetService()
		{}
        public BillsendsetService(string CnString)
		{
			_CnString = CnString;
		}

		#region  BasicMethod

		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Billsendset model,out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_billsendset(");
			// No key column is written, so each Add creates another settings row, while GetModel
			// only reads the first row the reader returns.
			strSql.Append("ServerAddress,Port,UserName,PassWord,IsProxy,ProxyType,ProxyServerAddress,ProxyPort,ProxyName,ProxyPassWord");
			strSql.Append(") values (");
			strSql.Append("@ServerAddress,@Port,@UserName,@PassWord,@IsProxy,@ProxyType,@ProxyServerAddress,@ProxyPort,@ProxyName,@ProxyPassWord");
			strSql.Append(") ");
			// Every string parameter is VarChar 50, so longer values are cut to 50 characters when
			// sent. The values are assigned by index, so this array's order must match the
			// assignments below.
			SqlParameter[] parameters = {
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

            // A zero result means success. Any other value copies
            // SqlExecuter.LastException.Message into strReturn.
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(TELSALIA.BillCommon.Models.DataModel.Billsendset model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_billsendset set ");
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
			// The statement ends without a where clause, so all rows in d_billsendset receive
			// these ten values.
			strSql.Append("  ");
			// There is no key parameter here because the statement has no filter to match on.
			SqlParameter[] parameters = {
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

            // As in Add, 0 is success and any other result fills strReturn with the helper's last
            // exception message.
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_billsendset ");
            // A blank condition clears the whole settings table.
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
		public bool Exists()
		{
			StringBuilder strSql=new StringBuilder();
			// Counts all rows with no filter, so true means at least one settings row exists.
			strSql.Append("select count(*) from d_billsendset");
			strSql.Append(" ");
						SqlParameter[] parameters = {
			};

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			// A null result or a count of "0" both give false.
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
		/// 根据条件获取对应字段值
		/// </summary>
    public object GetObject(string filedName, string condition)
    {
        StringBuilder strSql = new StringBuilder();
        // filedName is pasted into the select list. For example, GetObject("Port", "") sends
        // select Port from d_billsendset with no where clause.
        strSql.AppendFormat("select {0} from d_billsendset ", filedName);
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
    public TELSALIA.BillCommon.Models.DataModel.Billsendset GetModel()
    {
        StringBuilder strSql = new StringBuilder();
        strSql.Append("select ServerAddress, Port, UserName, PassWord, IsProxy, ProxyType, ProxyServerAddress, ProxyPort, ProxyName, ProxyPassWord  ");
        strSql.Append("  from d_billsendset ");
        // No filter and no parameters are used, so the first row the reader returns becomes the
        // model.
        SqlParameter[] parameters = {
			};

        TELSALIA.BillCommon.Models.DataModel.Billsendset model = new TELSALIA.BillCommon.Models.DataModel.Billsendset();
        SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
        // If several rows exist, only the first is mapped. DBNull columns give empty strings and
        // are skipped, so a null ProxyPort, for example, keeps the model's default instead of
        // reaching int.Parse.
        if (dr.Read())
        {
            if (dr["ServerAddress"] != null && dr["ServerAddress"].ToString() != "")
            {
                model.ServerAddress = dr["ServerAddress"].ToString();
            }
            if (dr["Port"] != null && dr["Port"].ToString() != "")
            {
                model.Port = int.Parse(dr["Port"].ToString());
            }
            if (dr["UserName"] != null && dr["UserName"].ToString() != "")
            {
                model.UserName = dr["UserName"].ToString();
            }
            if (dr["PassWord"] != null && dr["PassWord"].ToString() != "")
            {
                model.PassWord = dr["PassWord"].ToString();
            }
            if (dr["IsProxy"] != null && dr["IsProxy"].ToString() != "")
            {
                model.IsProxy = int.Parse(dr["IsProxy"].ToString());
            }
            if (dr["ProxyType"] != null && dr["ProxyType"].ToString() != "")
            {
                model.ProxyType = int.Parse(dr["ProxyType"].ToString());
            }
            if (dr["ProxyServerAddress"] != null && dr["ProxyServerAddress"].ToString() != "")
            {
                model.ProxyServerAddress = dr["ProxyServerAddress"].ToString();
            }
            if (dr["ProxyPort"] != null && dr["ProxyPort"].ToString() != "")
            {
                model.ProxyPort = int.Parse(dr["ProxyPort"].ToString());
            }
            if (dr["ProxyName"] != null && dr["ProxyName"].ToString() != "")
            {
                model.ProxyName = dr["ProxyName"].ToString();
            }
            if (dr["ProxyPassWord"] != null && dr["ProxyPassWord"].ToString() != "")
            {
                model.ProxyPassWord = dr["ProxyPassWord"].ToString();
            }
            // The reader is closed on both paths before returning.
            dr.Close();
            return model;
        }
        dr.Close();
        // An empty table returns null, so callers must check the result before reading any
        // setting.
        return null;
    }

    /// <summary>
    /// 得到条件筛选之后的DataTable
    /// </summary>
    public DataTable GetDataTable(string condition)
    {
        StringBuilder strSql = new StringBuilder();
        strSql.Append("select * FROM d_billsendset");
        // A blank or whitespace-only condition returns every settings row.
        if (condition.Trim() != "")
        {
            strSql.Append(" where " + condition);
        }
        // SqlRecordset executes the query on Open, and the rows are read from its DataTable
        // property.
        SqlRecordset dt = new SqlRecordset();
        dt.Open(strSql.ToString(), CnString);
        return dt.DataTable;
    }
    #endregion  BasicMethod
	}
}
