/*
 * Reads and writes the d_WeiXinIntegration table, which holds the flags IsStart, IsCallOut,
 * IsCallIn, IsMissCall and IsWarning plus a company ID and name, using the same helpers as
 * WarningsendsetService. All SQL runs against the stored connection string, except the
 * transactional Delete overload, which runs on a SqlTrans supplied by the caller. Add passes each
 * model value through CommValidate.ConvertEmptyOrNull before binding it. The deletes and queries
 * append caller text into the SQL. GetModel maps the first row returned onto a WeiXinIntegration,
 * while Exists filters on an AppID column that GetModel does not read.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 微信集成设置表
	/// </summary>
	public class WeiXinIntegrationService : IWeiXinIntegrationService
	{
		/// <summary>
		/// Connection string for every call except the transactional Delete; it stays null until
		/// the constructor or the property sets it.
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
		
		public WeiXinIntegrationService()
			: base()
		{
		}

		public WeiXinIntegrationService(string CnString)
		{
			this._CnString = CnString;
		}
		#endregion
		#region  成员方法



		/// <summary>
		/// Inserts one row of seven values. The parameters array lists companyName before companyID
		/// and IsWarning last, which differs from the column order in the SQL, so each index
		/// assigned below must match this array's order rather than the column list.
		/// </summary>
		public int Add(WeiXinIntegration model,out string strReturn)
		{
		    strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_WeiXinIntegration(");
            strSql.Append("IsStart,IsCallOut,IsCallIn,IsMissCall,IsWarning,companyID,companyName");
			strSql.Append(") values (");
            strSql.Append("@IsStart,@IsCallOut,@IsCallIn,@IsMissCall,@IsWarning,@companyID,@companyName");
			strSql.Append(") ");

			SqlParameter[] parameters =  {
					new SqlParameter("@IsStart", SqlDbType.Int,4),
					new SqlParameter("@IsCallOut", SqlDbType.Int,4),
					new SqlParameter("@IsCallIn", SqlDbType.Int,4),
					new SqlParameter("@IsMissCall", SqlDbType.Int,4),
					new SqlParameter("@companyName", SqlDbType.NVarChar,50),
					new SqlParameter("@companyID", SqlDbType.Int,4),
                    new SqlParameter("@IsWarning", SqlDbType.Int,4)};
            // Every value is passed through CommValidate.ConvertEmptyOrNull before binding, so how
            // empty or null fields are stored is decided there.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.IsStart);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.IsCallOut);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.IsCallIn);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.IsMissCall);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CompanyName);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CompanyID);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.IsWarning);
			int rows=SqlExecuter.ExecuteSQL(this.CnString, strSql.ToString(),parameters);
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
		}
		


		/// <summary>
		/// condition is raw SQL placed after WHERE; a blank condition deletes every row, and a null
		/// condition throws at Trim.
		/// </summary>
		public int Delete( string condition,out string strReturn)
		{
		    strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_WeiXinIntegration ");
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
        /// Runs the delete through the caller's SqlTrans instead of CnString. If objTrans is not a
        /// SqlTrans, the as cast yields null and the call throws.
        /// </summary>
        public int Delete(string condition, object objTrans)
        {
            SqlTrans sqlTran = objTrans as SqlTrans;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_WeiXinIntegration ");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Any non-zero result from SqlTrans.ExecuteSQL is reported as -1 and zero is reported
            // as 0, so the caller sees only these two codes.
            if (sqlTran.ExecuteSQL(strSql.ToString()) != 0)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>  
        /// 是否存在该记录  
        /// </summary>  
        public bool Exists(string AppID)
		{
			// AppID is bound as an NVarChar(50) parameter. The count gives true when the scalar is
			// non-null and not "0".
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(*) from d_WeiXinIntegration");
			strSql.Append(" where ");
			strSql.Append(" AppID = @AppID  ");
			SqlParameter[] parameters = {
					new SqlParameter("@AppID", SqlDbType.NVarChar,50)};
			parameters[0].Value = AppID;

			object obj = SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString(),parameters);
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
		/// filedName goes into the select list as written. condition and orderField are appended
		/// only when non-empty, and both must be non-null because Length is read.
		/// </summary>
		public Object GetObject(string filedName,string condition,string orderField)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.AppendFormat("select {0} from d_WeiXinIntegration ",filedName);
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
		/// Maps the first row of an unfiltered, unordered select, or returns null when the table is
		/// empty; the reader is closed on both paths.
		/// </summary>
		public WeiXinIntegration GetModel()
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select IsStart, IsCallOut, IsCallIn,IsMissCall,IsWarning, CompanyID,CompanyName  ");
			strSql.Append("  from d_WeiXinIntegration ");

			WeiXinIntegration model=new WeiXinIntegration();
			SqlDataReader dataReader = SqlDatabase.GetDataReader(strSql.ToString(),this.CnString);
			if(dataReader.Read())
			{
                // DBNull reads as an empty string here, so NULL columns keep the model's default
                // values. Int columns are parsed from text; for example, 1 becomes "1" and then 1.
                if (dataReader["IsStart"] != null && dataReader["IsStart"].ToString() != "")
				{
                    model.IsStart = int.Parse(dataReader["IsStart"].ToString());
				}
                if (dataReader["IsCallOut"] != null && dataReader["IsCallOut"].ToString() != "")
				{
                    model.IsCallOut = int.Parse(dataReader["IsCallOut"].ToString());
				}
                if (dataReader["IsCallIn"] != null && dataReader["IsCallIn"].ToString() != "")
				{
                    model.IsCallIn = int.Parse(dataReader["IsCallIn"].ToString());
				}
                if (dataReader["IsMissCall"] != null && dataReader["IsMissCall"].ToString() != "")
				{
                    model.IsMissCall = int.Parse(dataReader["IsMissCall"].ToString());
				}
                if (dataReader["IsWarning"] != null && dataReader["IsWarning"].ToString() != "")
                {
                    model.IsWarning = int.Parse(dataReader["IsWarning"].ToString());
                }
                if (dataReader["CompanyID"] != null && dataReader["CompanyID"].ToString() != "")
				{
                    model.CompanyID = int.Parse(dataReader["CompanyID"].ToString());
				}
                if (dataReader["CompanyName"] != null && dataReader["CompanyName"].ToString() != "")
				{
					model.CompanyName = dataReader["CompanyName"].ToString();
				}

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
        /// Returns all columns of the rows that match the raw condition, or of all rows when the
        /// trimmed condition is blank, taken from SqlRecordset's DataTable.
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_WeiXinIntegration");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), this.CnString);
            return rs.DataTable;
        }


		#endregion  成员方法
        /// <summary>
        /// Works like the three-argument overload without ORDER BY. The condition is not trimmed,
        /// so whitespace still produces " where ", and a null condition throws.
        /// </summary>
        public Object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_WeiXinIntegration ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString());
        }
    }
}
