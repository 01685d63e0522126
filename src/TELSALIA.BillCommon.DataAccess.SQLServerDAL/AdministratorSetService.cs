/*
 * Reads and writes administrator accounts in s_AdministratorSet, where each row holds a user name,
 * name, contact information, PassWord, QueryRight and a remark. Writes run in one of two ways. On
 * a new connection they go through SqlExecuter with CnString and put the LastException message in
 * strReturn when the count is nonzero. Inside a caller's SqlTrans they reduce the result to 0 or
 * -1. The lookup key varies. GetModel and the plain Update find a row by user name. Exists,
 * Update_New and the transactional Update use AdministratorID. Delete, GetObject and GetDataTable
 * join SQL fragments from the caller into the statement as given.
 */
using System;
using System.Data;
using Database;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using System.Data.SqlClient;
using System.Text;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	///  d_AdministratorSetService
	/// </summary>
	public class AdministratorSetService : IAdministratorSetService
	{
        /// <summary>
        /// Backing field for CnString; it is null after the parameterless constructor until the
        /// property is assigned.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// 连接字符串
        /// </summary>
        public string CnString { get { return _CnString; } set { _CnString = value; } }
        /// <summary>
        /// Leaves the connection string unset; assign CnString before calling any method that opens
        /// its own connection.
        /// </summary>
        public AdministratorSetService()
		{}
        public AdministratorSetService(string CnString)
        {
            _CnString = CnString;
        }
		#region  BasicMethod

		/// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="model">实体类</param>
        /// <param name="strReturn">返回的错误信息</param>
        /// <returns>返回的受影响的行数,0则表示成功添加，其他非0则表示添加失败</returns>
        public int Add(AdministratorSet model, out string strReturn)
		{
            // Every value is passed through CommValidate.ConvertEmptyOrNull before binding. Remark
            // is bound as SqlDbType.Text, and the other fields as NVarChar with declared size 50,
            // or 200 for QueryRight.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into s_AdministratorSet(");
			strSql.Append("UserName,AdministratorName,ContactInformation,PassWord,QueryRight,Remark");
            strSql.Append(") values (");
            strSql.Append("@UserName,@AdministratorName,@ContactInformation,@PassWord,@QueryRight,@Remark");
			strSql.Append(") ");
			SqlParameter[] parameters = {
                    new SqlParameter("@UserName", SqlDbType.NVarChar,50),
                    new SqlParameter("@AdministratorName", SqlDbType.NVarChar,50),
                    new SqlParameter("@ContactInformation",SqlDbType.NVarChar,50),
                    new SqlParameter("@PassWord",SqlDbType.NVarChar,50),
                    new SqlParameter("@QueryRight",SqlDbType.NVarChar,200),
                    new SqlParameter("@Remark", SqlDbType.Text)};
            // Indexes 0 to 5 follow both the column list and the parameter array, so adding a
            // column means changing all three together.
            parameters[0].Value =  CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.AdministratorName);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.ContactInformation);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.QueryRight);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Remark);
            int successRow=Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A nonzero ExecuteSQL result copies the LastException message into strReturn; the
            // integer itself is returned unchanged.
            if (successRow != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return successRow;
        }
        /// <summary>
        /// 使用事务添加
        /// </summary>
        /// <param name="model">实体类</param>
        /// <param name="objTrans">事务类</param>
        /// <returns>返回受影响的行数</returns>
        public int Add(AdministratorSet model,Object objTrans)
        {
            // The as-cast gives null for a null or non-SqlTrans objTrans, and the ExecuteSQL call
            // below then throws NullReferenceException.
            SqlTrans sqltrans = objTrans as SqlTrans;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into s_AdministratorSet(");
            strSql.Append("UserName,AdministratorName,ContactInformation,PassWord,QueryRight,Remark");
            strSql.Append(") values (");
            strSql.Append("@UserName,@AdministratorName,@ContactInformation,@PassWord,@QueryRight,@Remark");
            strSql.Append(") ");
            SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.NVarChar,50),
					new SqlParameter("@AdministratorName", SqlDbType.NVarChar,50),
					new SqlParameter("@ContactInformation",SqlDbType.NVarChar,50),
					new SqlParameter("@PassWord",SqlDbType.NVarChar,50),
					new SqlParameter("@QueryRight",SqlDbType.NVarChar,200),
					new SqlParameter("@Remark", SqlDbType.Text)};
            // Model values are bound as they stand, without the ConvertEmptyOrNull step used by
            // the non-transactional Add.
            parameters[0].Value = model.UserName;
            parameters[1].Value = model.AdministratorName;
            parameters[2].Value = model.ContactInformation;
            parameters[3].Value = model.PassWord;
            parameters[4].Value = model.QueryRight;
            parameters[5].Value = model.Remark;

            int successRow = sqltrans.ExecuteSQL(strSql.ToString(), parameters);
            // Any nonzero count becomes -1 and zero becomes 0, so the caller learns only whether
            // the call succeeded, not how many rows it affected.
            if (successRow != 0)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }


		/// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="model">实体类</param>
        /// <param name="strReturn">返回的错误信息</param>
        /// <returns>返回的受影响的行数,0则表示成功添加，其他非0则表示添加失败</returns>
        public int Update(AdministratorSet model, out string strReturn)
		{
			strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update s_AdministratorSet set ");
            strSql.Append(" UserName = @UserName , ");
            strSql.Append(" AdministratorName = @AdministratorName , ");
            strSql.Append(" ContactInformation = @ContactInformation , ");
            strSql.Append(" PassWord = @PassWord , ");
            strSql.Append(" QueryRight = @QueryRight , ");
            strSql.Append(" Remark = @Remark  ");
			// The row is found by OldUserName while UserName is written with the other columns. To
			// rename an account, put the current name in OldUserName and the new one in UserName.
			// If OldUserName matches no row, nothing changes.
			strSql.Append(" where UserName=@OldUserName ");
		    SqlParameter[] parameters = {
					new SqlParameter("@OldUserName",SqlDbType.NVarChar,50),
					new SqlParameter("@UserName", SqlDbType.NVarChar,50),
					new SqlParameter("@AdministratorName", SqlDbType.NVarChar,50),
					new SqlParameter("@ContactInformation",SqlDbType.NVarChar,50),
					new SqlParameter("@PassWord",SqlDbType.NVarChar,50),
					new SqlParameter("@QueryRight",SqlDbType.NVarChar,200),
					new SqlParameter("@Remark", SqlDbType.Text)};
            // Index 0 is the lookup key OldUserName; indexes 1 to 6 follow the SET list order.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.OldUserName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.AdministratorName);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ContactInformation);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.QueryRight);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.Remark);
            int successRow = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (successRow != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return successRow;
		}


        public int Update(AdministratorSet model,Object objTrans)
        {

            // Null here for a null or non-SqlTrans objTrans, which makes the ExecuteSQL call below
            // throw NullReferenceException.
            SqlTrans trans = objTrans as SqlTrans;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update s_AdministratorSet set ");
            strSql.Append(" UserName = @UserName , ");
            strSql.Append(" AdministratorName = @AdministratorName , ");
            strSql.Append(" ContactInformation = @ContactInformation , ");
            strSql.Append(" PassWord = @PassWord , ");
            strSql.Append(" QueryRight = @QueryRight , ");
            strSql.Append(" Remark = @Remark  ");
            // Unlike the non-transactional Update, this overload finds the row by AdministratorID,
            // so the model must carry that numeric key and OldUserName plays no part.
            strSql.Append(" where AdministratorID=@AdministratorID ");
            SqlParameter[] parameters = {
					new SqlParameter("@AdministratorID",SqlDbType.Int,4),
					new SqlParameter("@UserName", SqlDbType.NVarChar,50),
					new SqlParameter("@AdministratorName", SqlDbType.NVarChar,50),
					new SqlParameter("@ContactInformation",SqlDbType.NVarChar,50),
					new SqlParameter("@PassWord",SqlDbType.NVarChar,50),
					new SqlParameter("@QueryRight",SqlDbType.NVarChar,200),
					new SqlParameter("@Remark", SqlDbType.Text)};
            // Values are bound as they stand, with no ConvertEmptyOrNull step.
            parameters[0].Value = model.AdministratorID;
            parameters[1].Value = model.UserName;
            parameters[2].Value = model.AdministratorName;
            parameters[3].Value = model.ContactInformation;
            parameters[4].Value = model.PassWord;
            parameters[5].Value = model.QueryRight;
            parameters[6].Value = model.Remark;

            // The result is reduced to 0 when ExecuteSQL returns zero and to -1 otherwise.
            int successRow = trans.ExecuteSQL(strSql.ToString(), parameters);
            if (successRow != 0)
            {
                return -1;
            }
            else
            {
                return 0;
            }
        }

        /// <summary>
        /// Non-transactional update keyed by AdministratorID, with the same statement as the
        /// transactional Update. AdministratorID is bound directly while the other six values go
        /// through ConvertEmptyOrNull. The returned count and strReturn follow the same nonzero
        /// rule as Update.
        /// </summary>
        public int Update_New(AdministratorSet model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update s_AdministratorSet set ");
            strSql.Append(" UserName = @UserName , ");
            strSql.Append(" AdministratorName = @AdministratorName , ");
            strSql.Append(" ContactInformation = @ContactInformation , ");
            strSql.Append(" PassWord = @PassWord , ");
            strSql.Append(" QueryRight = @QueryRight , ");
            strSql.Append(" Remark = @Remark  ");
            strSql.Append(" where AdministratorID=@AdministratorID ");
            SqlParameter[] parameters = {
					new SqlParameter("@AdministratorID",SqlDbType.Int,4),
					new SqlParameter("@UserName", SqlDbType.NVarChar,50),
					new SqlParameter("@AdministratorName", SqlDbType.NVarChar,50),
					new SqlParameter("@ContactInformation",SqlDbType.NVarChar,50),
					new SqlParameter("@PassWord",SqlDbType.NVarChar,50),
					new SqlParameter("@QueryRight",SqlDbType.NVarChar,200),
					new SqlParameter("@Remark", SqlDbType.Text)};
            parameters[0].Value = model.AdministratorID;
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.AdministratorName);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ContactInformation);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.QueryRight);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.Remark);
            int successRow = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (successRow != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return successRow;
        }

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition,out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from s_AdministratorSet ");
            // condition is appended verbatim after WHERE. A blank or whitespace-only string leaves
            // the clause out, so every administrator row is deleted. A null condition throws at
            // Trim().
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The parameterless ExecuteSQL overload is used, so any literal values must already be
            // inside condition.
            int successRow = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (successRow != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return successRow;
		}
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition,Object objTrans)
        {
            // The as-cast gives null for a null or non-SqlTrans objTrans, and the ExecuteSQL call
            // below then throws NullReferenceException.
            SqlTrans trans = objTrans as SqlTrans;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from s_AdministratorSet ");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Same blank-condition rule as the other Delete; the count is reduced to 0 for zero
            // and -1 for anything else.
            int successRow = trans.ExecuteSQL(strSql.ToString());
            if (successRow != 0)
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
		public bool Exists(int AdministratorID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(AdministratorID) from s_AdministratorSet");
			strSql.Append(" where ");
            strSql.Append(" AdministratorID = @AdministratorID  ");
			SqlParameter[] parameters = {
					new SqlParameter("@AdministratorID", SqlDbType.Int,4)			};
			parameters[0].Value = AdministratorID;

			
			// Counts rows with the given AdministratorID. A null scalar or the text "0" yields
			// false; any other count, such as 1 giving "1", yields true.
			Object obj= Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(),parameters);
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            return false;
		}

        /// <summary>
        /// 获得单个字段的值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName goes straight into the select list, and condition and orderField are
            // appended as raw SQL text.
            strSql.AppendFormat("select {0} from s_AdministratorSet ", filedName);
            // Only a zero-length string skips each clause, since Length is tested rather than
            // Trim(); a null argument throws.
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
            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public AdministratorSet GetModel(string userName)
		{
			// Matches on UserName alone and reads only the first returned row; any further rows
			// with the same name are not read.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select AdministratorID, UserName, AdministratorName, ContactInformation, PassWord, QueryRight, Remark  ");
			strSql.Append("  from s_AdministratorSet ");
			strSql.Append(" where UserName=@UserName");
			SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.NVarChar,50)			};
			parameters[0].Value = userName;

			AdministratorSet model=new AdministratorSet();
			SqlDataReader dr= SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters); 
			// With no row the method returns null; with a row it fills a new AdministratorSet from
			// it.
			if(dr.Read())
			{
				// Each column is copied only when its ToString() is non-empty. A database NULL is
				// DBNull, whose ToString() is empty, so that property keeps its default.
				if(dr["AdministratorID"]!=null && dr["AdministratorID"].ToString()!="")
				{
					// The key is parsed from its text form, for example an int column holding 12
					// gives "12" and then 12.
					model.AdministratorID=int.Parse(dr["AdministratorID"].ToString());
				}
				if(dr["UserName"]!=null && dr["UserName"].ToString()!="")
				{
					model.UserName=dr["UserName"].ToString();
				}
				if(dr["AdministratorName"]!=null && dr["AdministratorName"].ToString()!="")
				{
					model.AdministratorName=dr["AdministratorName"].ToString();
				}
				if(dr["ContactInformation"]!=null && dr["ContactInformation"].ToString()!="")
				{
					model.ContactInformation=dr["ContactInformation"].ToString();
				}
				if(dr["PassWord"]!=null && dr["PassWord"].ToString()!="")
				{
					model.PassWord=dr["PassWord"].ToString();
				}
				if(dr["QueryRight"]!=null && dr["QueryRight"].ToString()!="")
				{
					model.QueryRight=dr["QueryRight"].ToString();
				}
                if (dr["Remark"] != null && dr["Remark"].ToString() != "")
                {
                    model.Remark = dr["Remark"].ToString();
                }
                // The reader is closed on both the found and not-found branches before returning.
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
            strSql.Append("select * FROM s_AdministratorSet");
            // Blank or whitespace-only conditions return every row of s_AdministratorSet through
            // SqlRecordset; a null condition throws at Trim().
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset rds = new SqlRecordset();
            rds.Open(strSql.ToString(), CnString);
            return rds.DataTable;
        }


        #endregion  BasicMethod
        #region  ExtensionMethod
        /// <summary>
        /// 获得单个字段的值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
            // Same as the three-argument GetObject without ORDER BY; only a zero-length condition
            // omits WHERE.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from s_AdministratorSet ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }
        #endregion  ExtensionMethod
	}
}
