/*
 * Reads and writes key/value settings in the s_AppConfig table through the SqlExecuter and
 * SqlDatabase helpers. Every call builds its SQL text, binds values as typed parameters where it
 * has them, and passes the connection string in CnString. That string is the only state the class
 * keeps, so it must be set through the constructor or the property before any method runs. Write
 * methods return the integer from SqlExecuter.ExecuteSQL and fill strReturn with an error message
 * when it is nonzero. The lookups return an empty string, or a table with no rows, when nothing is
 * found.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.DataAccess.IDAL;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// 数据访问类:AppConfig
    /// </summary>
    public class AppConfigService : IAppConfigService
    {
        #region 数据库连接字符串
        /// <summary>
        /// Connection string handed to every helper call below; it stays null after the
        /// parameterless constructor until CnString is assigned.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }

        public AppConfigService() { }

        public AppConfigService(string CnString)
        {
            this._CnString = CnString;
        }
        #endregion

        #region  BasicMethod


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.AppConfig model, out string strReturn)
        {
            // strReturn starts empty, so a caller can treat an empty message as no error reported.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into s_AppConfig(");
            strSql.Append("ItemKey,ItemValue");
            strSql.Append(") values (");
            strSql.Append("@ItemKey,@ItemValue");
            strSql.Append(") ");

            // ItemKey is bound as VarChar(50) and ItemValue as Text; a key longer than 50
            // characters does not fit the declared parameter size.
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@ItemKey", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@ItemValue", SqlDbType.Text)};
            parameters[0].Value = model.ItemKey;
            parameters[1].Value = model.ItemValue;

            // The code treats any nonzero n as failure and copies the message of the static
            // SqlExecuter.LastException, read right after the call so it refers to this statement.
            int n = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (n != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

            return n;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.AppConfig model, out string strReturn)
        {
            // Only ItemValue is rewritten; ItemKey picks the row, so a key with no matching row
            // changes nothing.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update s_AppConfig set ");
            strSql.Append(" ItemValue = @ItemValue ");
            strSql.Append(" where ItemKey = @ItemKey  ");

            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@ItemKey", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@ItemValue", SqlDbType.Text)};
            parameters[0].Value = model.ItemKey;
            parameters[1].Value = model.ItemValue;
            int n = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (n != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return n;
        }

        /// <summary>
        /// Runs the caller's SQL text as given, with no parameters, against the same connection;
        /// the error reporting is the same as in the model overload.
        /// </summary>
        public int Update(string strSQL, out string strReturn)
        {
            strReturn = "";
            int n = SqlExecuter.ExecuteSQL(CnString, strSQL);
            if (n != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

            return n;

        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from s_AppConfig ");
            // A blank or all-space condition leaves off the WHERE clause, so every row of
            // s_AppConfig is deleted; a null condition throws on Trim before any SQL runs.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            int n = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (n != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return n;
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public string GetModel(string strWhere)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ItemValue ");
            strSql.Append(" from s_AppConfig where ItemKey=@ItemKey");
            SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@ItemKey", SqlDbType.VarChar,50)};
            // A null key is sent as an empty string rather than as a database NULL.
            parameters[0].Value = strWhere ?? "";
            object temp = SqlExecuter.ExecuteScalar(CnString,strSql.ToString(), parameters);
            // A null result is returned as an empty string and any other value as its ToString
            // text, so the caller gets an empty string both when the value is empty and when
            // nothing comes back.
            if (temp != null)
            {
                return temp.ToString();
            }
            else
                return "";
        }

     
     
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public string GetModel_Key(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ItemKey ");
            // Because of the OR, rows whose ItemKey starts with 'NetworkPBX' match whatever
            // strWhere holds, in addition to rows whose ItemValue equals it; the parameter is
            // VarChar(-1), which is varchar(max).
            strSql.Append(" from s_AppConfig where ItemValue=@ItemValue or ItemKey like 'NetworkPBX%'");
            SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@ItemValue", SqlDbType.VarChar,-1)};
            parameters[0].Value = strWhere ?? "";
            object temp = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            if (temp != null)
            {
                return temp.ToString();
            }
            else
                return "";
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public DataTable GetModel_ByKey(string strWhere)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ItemValue ");
            // strWhere is used as a LIKE pattern, so the caller supplies any % or _ wildcards; for
            // example 'Net%' returns the ItemValue of every key that starts with Net, one row
            // each.
            strSql.Append(" from s_AppConfig where ItemKey like @ItemKey");
            SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@ItemKey", SqlDbType.VarChar,-1)};
            parameters[0].Value = strWhere ?? "";

            DataTable dt = new DataTable();
            // DataTable.Load copies all rows before the using block disposes the reader, so the
            // returned table can be used after the reader is gone.
            using (SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters))
            {
                dt.Load(dr);
            }
            return dt;
        }



        #endregion  BasicMethod
    }
}
