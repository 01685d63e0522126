/*
 * Reads and writes rows of the s_AdministratorRight table, each of which pairs a UserName with a
 * SubfieldID. It works through the Database helper library. Each write comes in two overloads. One
 * runs on its own connection through SqlExecuter and puts failure text in strReturn. The other
 * runs inside a SqlTrans passed in by the caller and returns only 0 or -1. Every non-transactional
 * method reads CnString, so the connection string must be set by constructor or property first.
 * Delete, GetObject and GetDataTable also take raw SQL fragments that are joined into the
 * statement as given.
 */
using System;
using System.Data;
using Database;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models;


namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// 数据访问类:s_AdministratorRight
    /// </summary>
    public class AdministratorRightService : IAdministratorRightService
    {
        /// <summary>
        /// Backing field for CnString; it stays null after the parameterless constructor until the
        /// property is assigned.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// 连接字符串
        /// </summary>
        public string CnString { get { return _CnString; } set { _CnString = value; } }
        /// <summary>
        /// Leaves the connection string unset, so CnString must be assigned before any method that
        /// opens its own connection.
        /// </summary>
        public AdministratorRightService()
        { }
        public AdministratorRightService(string CnString)
        {
            _CnString = CnString;
        }

        #region  BasicMethod




        /// <summary>
        /// Inserts one user/subfield pair using named parameters, with each model value passed
        /// through CommValidate.ConvertEmptyOrNull before binding. The integer from
        /// SqlExecuter.ExecuteSQL is returned unchanged.
        /// </summary>
        public int Add(AdministratorRight model,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("insert into s_AdministratorRight(");
            strSql.Append("UserName,SubfieldID");
            strSql.Append(") values (");
            strSql.Append("@UserName,@SubfieldID");
            strSql.Append(") ");
            SqlParameter[] parameters = {
                    new SqlParameter("@UserName", SqlDbType.NVarChar,50),
                    new SqlParameter("@SubfieldID", SqlDbType.Int,4)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            int successRow=Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A nonzero ExecuteSQL result is treated as failure; on zero, strReturn keeps the
            // empty string set at the start.
            if (successRow != 0)
            {
                // LastException is read through the type name, so the message comes from static
                // state on SqlExecuter rather than from the returned value.
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return successRow;
        }


        /// <summary>
        /// Same insert as the other Add, but run through the SqlTrans given in objTrans, so
        /// CnString is not used. Model values are bound as they stand, without ConvertEmptyOrNull.
        /// </summary>
        public int Add(AdministratorRight model, Object objTrans)
		{
            // The as-cast yields null when objTrans is null or is not a SqlTrans, and the
            // ExecuteSQL call below then throws NullReferenceException.
            SqlTrans tran = objTrans as SqlTrans;

            StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into s_AdministratorRight(");
			strSql.Append("UserName,SubfieldID");
			strSql.Append(") values (");
			strSql.Append("@UserName,@SubfieldID");
			strSql.Append(") ");
		    SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.NVarChar,50),
					new SqlParameter("@SubfieldID", SqlDbType.Int,4)};
			parameters[0].Value = model.UserName;
			parameters[1].Value = model.SubfieldID;

            int successRow = tran.ExecuteSQL(strSql.ToString(), parameters);
            // The count is reduced to a flag: for example, ExecuteSQL returning 3 gives -1 and
            // returning 0 gives 0.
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
        /// <returns>返回受影响的行数</returns>
        public int Update(AdministratorRight model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update s_AdministratorRight set ");
            strSql.Append(" UserName = @UserName , ");
            strSql.Append(" SubfieldID = @SubfieldID  ");
            // The row is matched by AdministratorRightID, so the model must carry the key of an
            // existing row; both UserName and SubfieldID are overwritten, and with no matching row
            // nothing changes.
            strSql.Append(" where AdministratorRightID=@AdministratorRightID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@AdministratorRightID",SqlDbType.Int,4),
					new SqlParameter("@UserName", SqlDbType.NVarChar,50),
					new SqlParameter("@SubfieldID", SqlDbType.Int,4)};
            // The indexes follow the parameter array above: 0 is the key, and 1 and 2 are the new
            // column values.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.AdministratorRightID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            int successRow = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (successRow != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return successRow;
        }


        /// <summary>
        /// Transactional counterpart of Update: the same statement keyed by AdministratorRightID,
        /// run on the given SqlTrans, with raw model values and the same 0/-1 mapping as the
        /// transactional Add.
        /// </summary>
        public int Update(AdministratorRight model, Object objTrans)
        {
            SqlTrans sqltrans = objTrans as SqlTrans;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update s_AdministratorRight set ");
            strSql.Append(" UserName = @UserName , ");
            strSql.Append(" SubfieldID = @SubfieldID  ");
            strSql.Append(" where AdministratorRightID=@AdministratorRightID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@AdministratorRightID",SqlDbType.Int,4),
					new SqlParameter("@UserName", SqlDbType.NVarChar,50),
					new SqlParameter("@SubfieldID", SqlDbType.Int,4)};
            parameters[0].Value = model.AdministratorRightID;
            parameters[1].Value = model.UserName;
            parameters[2].Value = model.SubfieldID;

            int successRow = sqltrans.ExecuteSQL(strSql.ToString(), parameters);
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
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from s_AdministratorRight ");
            // condition is appended verbatim after WHERE, so it must be a complete SQL predicate.
            // A blank or whitespace-only string omits the clause, so every row of
            // s_AdministratorRight is deleted. A null condition throws at Trim().
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // This ExecuteSQL overload takes no parameters, so any values in condition must
            // already be written into the text.
            int successRow = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (successRow != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return successRow;
        }

        /// <summary>
        /// Same delete rules as the other overload, run on the SqlTrans in objTrans, with the
        /// result reduced to 0 for zero and -1 for anything else.
        /// </summary>
        public int Delete(string condition, Object objTrans)
        {
            SqlTrans tran = objTrans as SqlTrans;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from s_AdministratorRight ");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int successRow = tran.ExecuteSQL(strSql.ToString());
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
        public bool Exists(string UserName, int SubfieldID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(AdministratorRightID) from s_AdministratorRight");
            strSql.Append(" where ");
            strSql.Append(" UserName = @UserName and  ");
            strSql.Append(" SubfieldID = @SubfieldID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.NVarChar,50),
					new SqlParameter("@SubfieldID", SqlDbType.Int,4)			};
            parameters[0].Value = UserName;
            parameters[1].Value = SubfieldID;


            Object obj = Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // The count is compared as text: a null result or "0" gives false, and any other
            // count, such as "2", gives true.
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
            // filedName is formatted straight into the select list, so it may be any column
            // expression; condition and orderField are appended as raw SQL.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from s_AdministratorRight ", filedName);
            // Each clause is skipped only for a zero-length string, because Length is tested
            // rather than Trim(); a null condition or orderField throws here.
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
        public AdministratorRight GetModel(string UserName, int SubfieldID)
        {
            // Looks up the row for one UserName/SubfieldID pair and maps it onto a new
            // AdministratorRight. It returns null when no row matches and reads only the first
            // row.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select AdministratorRightID, UserName, SubfieldID  ");
            strSql.Append("  from s_AdministratorRight ");
            strSql.Append(" where UserName=@UserName and SubfieldID=@SubfieldID ");
            SqlParameter[] parameters = {
					new SqlParameter("@UserName", SqlDbType.NVarChar,50),
					new SqlParameter("@SubfieldID", SqlDbType.Int,4)			};
            parameters[0].Value = UserName;
            parameters[1].Value = SubfieldID;

            AdministratorRight model = new AdministratorRight();
            SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (dr.Read())
            {
                // A column is copied only when its ToString() is non-empty. A database NULL
                // arrives as DBNull, whose ToString() is empty, so that property keeps its default
                // value.
                if (dr["AdministratorRightID"] != null && dr["AdministratorRightID"].ToString() != "")
                {
                    model.AdministratorRightID = int.Parse(dr["AdministratorRightID"].ToString());
                }
                if (dr["UserName"] != null && dr["UserName"].ToString() != "")
                {
                    model.UserName = dr["UserName"].ToString();
                }
                if (dr["SubfieldID"] != null && dr["SubfieldID"].ToString() != "")
                {
                    model.SubfieldID = int.Parse(dr["SubfieldID"].ToString());
                }
                // The reader is closed on both branches before returning.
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
            // Selects every column with the same blank-condition rule as Delete, so an empty
            // condition returns the whole table through SqlRecordset.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM s_AdministratorRight");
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
            // Same as the three-argument GetObject without the ORDER BY clause; only a zero-length
            // condition omits WHERE.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from s_AdministratorRight ", filedName);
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
