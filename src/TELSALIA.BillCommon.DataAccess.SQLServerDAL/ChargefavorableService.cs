/*
 * Reads and writes the d_chargefavorable table, whose rows hold a scheme ID, a start and end date,
 * two decimal rates and a type. Update, Exists and GetModel locate a row by ChargeFavorableID. Add
 * and Update pass each model property through CommValidate.ConvertEmptyOrNull, bind it as a typed
 * SqlParameter, and put failure text in strReturn when Database.SqlExecuter.ExecuteSQL returns
 * nonzero. GetModel maps a reader row back onto a Chargefavorable. Delete, GetObject and
 * GetDataTable append raw SQL fragments from the caller to the statement text. All calls use the
 * CnString connection string, which must be set first.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// 数据访问类:Chargefavorable
    /// </summary>
    public class ChargefavorableService : IChargefavorableService
    {
        /// <summary>
        /// Connection string for every database call here. The parameterless constructor leaves it
        /// null, so the setter must supply it before use.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        #region  构造函数

        public ChargefavorableService()
        {
        }
        public ChargefavorableService(string CnString)
        {
            this._CnString = CnString;
        }

        #endregion  构造函数

        #region  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Chargefavorable model,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_chargefavorable(");
            // The column list names no ChargeFavorableID, so Add supplies no value for it, while
            // Update, Exists and GetModel all address rows by that ID.
            strSql.Append("ChargeSchemeID,StartDate,EndDate,StartRate,AfterRate,FavorableType");
            strSql.Append(") values (");
            strSql.Append("@ChargeSchemeID,@StartDate,@EndDate,@StartRate,@AfterRate,@FavorableType");
            strSql.Append(") ");
            SqlParameter[] parameters = {
					new SqlParameter("@ChargeSchemeID", SqlDbType.Int,11),
					new SqlParameter("@StartDate", SqlDbType.DateTime),
					new SqlParameter("@EndDate", SqlDbType.DateTime),
					new SqlParameter("@StartRate", SqlDbType.Decimal,9),
					new SqlParameter("@AfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@FavorableType", SqlDbType.Int,11)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ChargeSchemeID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.StartDate);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.EndDate);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.StartRate);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.AfterRate);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.FavorableType);

            // A nonzero result counts as failure, and strReturn takes the message of the static
            // SqlExecuter.LastException read straight after the call. A zero result leaves
            // strReturn empty.
            int returnValue= Database.SqlExecuter.ExecuteSQL(CnString,strSql.ToString(), parameters);
            if (returnValue != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message ;
            }
            return returnValue;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Chargefavorable model,out string strReturn)
        {
           
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_chargefavorable set ");
            strSql.Append(" ChargeSchemeID = @ChargeSchemeID , ");
            strSql.Append(" StartDate = @StartDate , ");
            strSql.Append(" EndDate = @EndDate , ");
            strSql.Append(" StartRate = @StartRate , ");
            strSql.Append(" AfterRate = @AfterRate , ");
            strSql.Append(" FavorableType = @FavorableType  ");
            // Only ChargeFavorableID selects the row, and every other column is overwritten from
            // the model. The model must therefore carry all current values, not just the changed
            // ones.
            strSql.Append(" where ChargeFavorableID=@ChargeFavorableID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ChargeFavorableID", SqlDbType.Int,11),
					new SqlParameter("@ChargeSchemeID", SqlDbType.Int,11),
					new SqlParameter("@StartDate", SqlDbType.DateTime),
					new SqlParameter("@EndDate", SqlDbType.DateTime),
					new SqlParameter("@StartRate", SqlDbType.Decimal,9),
					new SqlParameter("@AfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@FavorableType", SqlDbType.Int,11)};
            // @ChargeFavorableID is first here, unlike in Add. SqlClient binds parameters by name,
            // so the indexes only need to match this array's order.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ChargeFavorableID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.ChargeSchemeID);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.StartDate);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.EndDate);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.StartRate);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.AfterRate);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.FavorableType);

            int returnValue = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (returnValue != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return returnValue;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition,out string strReturn)
        {
            // condition is raw SQL placed after WHERE. An empty or whitespace-only condition
            // deletes every row of d_chargefavorable, and a null one throws on Trim.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_chargefavorable ");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            int returnValue = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (returnValue != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message ;
            }
            return returnValue;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ChargeFavorableID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(ChargeFavorableID) from d_chargefavorable");
            strSql.Append(" where ");
            strSql.Append(" ChargeFavorableID = @ChargeFavorableID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@ChargeFavorableID", SqlDbType.Int)			};
            // This parameter has no size, unlike those in Add and Update; the int value alone is
            // bound.
            parameters[0].Value = ChargeFavorableID;

            object ds = Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null scalar or a count of "0" returns false, and any other count returns true.
            if (ds != null && ds.ToString() !="0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// 返回任意内容的第一个列值，如果说返回的是数字，请显示转换成string
        /// </summary>
        /// <param name="filedName">字段名称</param>
        /// <param name="condition">查询条件 可为空字符串</param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName and condition go into the SQL text unchanged, and no parameters are
            // passed. An empty condition omits WHERE, a whitespace one still adds it, and a null
            // one throws on Length.
            strSql.AppendFormat("select {0} from d_chargefavorable ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }

        /// <summary>
        /// 返回任意内容的第一个列值，如果说返回的是数字，请显示转换成string
        /// </summary>
        /// <param name="filedName">字段名称</param>
        /// <param name="condition">查询条件 可为空字符串</param>
        /// <param name="orderField">排序字段 可为空字符串</param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_chargefavorable ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // orderField must also be non-null. Its ORDER BY decides which of several matching
            // rows comes first in the result.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Chargefavorable GetModel(int ChargeFavorableID)
        {

            StringBuilder strSql = new StringBuilder();
            // Selects the same seven columns that GetModel maps below, so adding a model field
            // needs a change in both places.
            strSql.Append("select ChargeFavorableID, ChargeSchemeID, StartDate, EndDate, StartRate, AfterRate, FavorableType  ");
            strSql.Append("  from d_chargefavorable ");
            strSql.Append(" where ChargeFavorableID=@ChargeFavorableID");
            SqlParameter[] parameters = {
					new SqlParameter("@ChargeFavorableID", SqlDbType.Int)			};
            parameters[0].Value = ChargeFavorableID;

            Chargefavorable model = new Chargefavorable();
            // The reader is closed on both branches before returning.
            SqlDataReader reader = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (reader.Read())
            {
                // DBNull converts to "", so each empty check skips the parse and leaves that
                // property at its default.
                if (reader["ChargeFavorableID"] != null && reader["ChargeFavorableID"].ToString() != "")
                {
                    model.ChargeFavorableID = int.Parse(reader["ChargeFavorableID"].ToString());
                }
                if (reader["ChargeSchemeID"] != null && reader["ChargeSchemeID"].ToString() != "")
                {
                    model.ChargeSchemeID = int.Parse(reader["ChargeSchemeID"].ToString());
                }
                // Dates and rates are parsed back from their string form with DateTime.Parse and
                // decimal.Parse.
                if (reader["StartDate"] != null && reader["StartDate"].ToString() != "")
                {
                    model.StartDate = DateTime.Parse(reader["StartDate"].ToString());
                }
                if (reader["EndDate"] != null && reader["EndDate"].ToString() != "")
                {
                    model.EndDate = DateTime.Parse(reader["EndDate"].ToString());
                }
                if (reader["StartRate"] != null && reader["StartRate"].ToString() != "")
                {
                    model.StartRate = decimal.Parse(reader["StartRate"].ToString());
                }
                if (reader["AfterRate"] != null && reader["AfterRate"].ToString() != "")
                {
                    model.AfterRate = decimal.Parse(reader["AfterRate"].ToString());
                }
                if (reader["FavorableType"] != null && reader["FavorableType"].ToString() != "")
                {
                    model.FavorableType = int.Parse(reader["FavorableType"].ToString());
                }
                reader.Close();
                return model;
            }
            else
            {
                // No row with this ID yields null, not the empty model created above.
                reader.Close();
                return null;
            }
        }

        #endregion  ExtensionMethod
        /// <summary>
        /// 得到数据表
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_chargefavorable");
            // An empty or whitespace-only condition returns every row and column of
            // d_chargefavorable.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset ss = new SqlRecordset();
            // SqlRecordset executes the query, and its DataTable property is handed back to the
            // caller.
            ss.Open(strSql.ToString(),CnString);
            return ss.DataTable;
        }
        #endregion  BasicMethod
    }
}
