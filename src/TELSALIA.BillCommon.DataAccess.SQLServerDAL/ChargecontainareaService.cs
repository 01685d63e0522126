/*
 * Reads and writes the d_chargecontainarea table, which pairs a ChargeSchemeID with a
 * TelephoneAreaID. Every call uses the SQL Server connection string held in CnString. Add, Update,
 * Exists and GetModel bind both IDs as SqlParameters. Delete, GetObject and GetDataTable instead
 * append caller-written conditions, field names and ordering text straight into the statement. The
 * string overload of Add turns a list of value tuples into a single insert, either copying one
 * tuple as given or selecting the listed area IDs from d_telephonearea. Write methods return the
 * int from Database.SqlExecuter.ExecuteSQL and put failure text in strReturn.
 */
using System;
using System.Collections.Generic;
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
    /// 数据访问类:Chargecontainarea
    /// </summary>
    public class ChargecontainareaService : IChargecontainareaService
    {
        /// <summary>
        /// Connection string passed to every SqlExecuter, SqlDatabase and SqlRecordset call. The
        /// parameterless constructor leaves it null, so CnString must be assigned through the
        /// setter before any query method runs.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        #region  构造函数

        public ChargecontainareaService()
        {
        }
        public ChargecontainareaService(string CnString)
        {
            this._CnString = CnString;
        }

        #endregion  构造函数

        #region  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Chargecontainarea model,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_chargecontainarea(");
            strSql.Append("ChargeSchemeID,TelephoneAreaID");
            strSql.Append(") values (");
            strSql.Append("@ChargeSchemeID,@TelephoneAreaID");
            strSql.Append(") ");
            SqlParameter[] parameters = {
					new SqlParameter("@ChargeSchemeID", SqlDbType.Int,11),
					new SqlParameter("@TelephoneAreaID", SqlDbType.Int,11)};
            // Model values pass through CommValidate.ConvertEmptyOrNull before binding, while
            // Exists and GetModel bind their int arguments directly.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ChargeSchemeID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneAreaID);

            // strReturn stays empty on success. Any nonzero result of ExecuteSQL is treated as
            // failure, and the message is then read from the static SqlExecuter.LastException
            // right after the call.
            int returnValue= Database.SqlExecuter.ExecuteSQL(CnString,strSql.ToString(), parameters);
            if (returnValue != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message ;
            }
            return returnValue;
        }
        /// <summary>
        /// 批量增加
        /// </summary>
        /// <param name="strSql"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Add(string strSql, out string strReturn)
        {
            // The input is SQL value text made of (scheme,area) tuples. A '),' between tuples
            // selects the batch path; a single tuple with no such separator goes straight into a
            // VALUES clause below.
            if (strSql.Contains("),"))
            {//批量添加
                // Cutting at the last ')' and splitting on '),' leaves one piece per tuple with
                // only a leading '(' left, e.g. "(5,12),(5,13)" becomes "(5,12" and "(5,13".
                strSql = strSql.Substring(0, strSql.LastIndexOf(')'));
                string[] arrResult = strSql.Split(new string[] { ")," }, StringSplitOptions.RemoveEmptyEntries);
                strSql = "";
                string chargeSchemePropertyID = "";
                string strresult = "";
                foreach (string item in arrResult)
                {
                    // Each piece is split on commas. The first field is taken as the scheme ID and
                    // the second is added to an ID list. The scheme ID is overwritten on every
                    // pass, so the last tuple's scheme applies to every inserted row.
                    string[] arrtable = item.Replace("(", "").Split(new char[] { ',' });
                    chargeSchemePropertyID = arrtable[0];
                    strresult += arrtable[1] + ",";
                }
                //去掉字符串末尾的逗号
                if (strresult.Length > 0)
                {
                    // Drops the trailing comma, so "12,13," becomes "12,13".
                    strresult = strresult.Remove(strresult.Length - 1, 1);
                }
                // The batch path inserts one row per matching d_telephonearea record rather than
                // the tuples themselves. For "(5,12),(5,13)" it runs select 5,TelephoneAreaID from
                // d_telephonearea where TelephoneAreaID in (12,13), so an area ID absent from
                // d_telephonearea adds no row.
                strSql = string.Format("insert into d_chargecontainarea (ChargeSchemeID,TelephoneAreaID) (select {0},TelephoneAreaID from d_telephonearea where TelephoneAreaID in ({1}))", chargeSchemePropertyID, strresult);//转换后的SQL语句
            }
            else
            {
                // A single tuple such as "(5,12)" is appended as given, giving insert into
                // d_chargecontainarea (ChargeSchemeID,TelephoneAreaID) values (5,12).
                strSql = string.Format("insert into d_chargecontainarea (ChargeSchemeID,TelephoneAreaID) values {0}", strSql);
            }
            strReturn = string.Empty;
            int returnValue = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (returnValue != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return returnValue;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Chargecontainarea model,out string strReturn)
        {
           
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_chargecontainarea set ");
            strSql.Append(" ChargeSchemeID = @ChargeSchemeID , ");
            strSql.Append(" TelephoneAreaID = @TelephoneAreaID  ");
            strSql.Append(" where ChargeSchemeID=@ChargeSchemeID and TelephoneAreaID=@TelephoneAreaID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@ChargeSchemeID", SqlDbType.Int,11),
					new SqlParameter("@TelephoneAreaID", SqlDbType.Int,11)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ChargeSchemeID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneAreaID);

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
            // deletes every row of d_chargecontainarea, and a null one throws on Trim.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_chargecontainarea ");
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
        public bool Exists(int ChargeSchemeID, int TelephoneAreaID)
        {
            StringBuilder strSql = new StringBuilder();
            // Both IDs must match, the same pair that Update and GetModel use to pick a row.
            strSql.Append("select count(ChargeSchemeID) from d_chargecontainarea");
            strSql.Append(" where ");
            strSql.Append(" ChargeSchemeID = @ChargeSchemeID and  ");
            strSql.Append(" TelephoneAreaID = @TelephoneAreaID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@ChargeSchemeID", SqlDbType.Int,11),
					new SqlParameter("@TelephoneAreaID", SqlDbType.Int,11)			};
            parameters[0].Value = ChargeSchemeID;
            parameters[1].Value = TelephoneAreaID;

            object ds = Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null scalar or a count of "0" means absent. Any other count returns true,
            // including a count above one when the pair appears more than once.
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
            // filedName and condition are spliced into the SQL text as given, and no parameters
            // are passed. Only an empty condition skips WHERE; a whitespace one still adds it, and
            // a null one throws on Length.
            strSql.AppendFormat("select {0} from d_chargecontainarea ", filedName);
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
            strSql.AppendFormat("select {0} from d_chargecontainarea ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // orderField must be non-null as well. When several rows match, the ORDER BY decides
            // which of them comes first in the result.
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
        public Chargecontainarea GetModel(int ChargeSchemeID, int TelephoneAreaID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ChargeSchemeID, TelephoneAreaID  ");
            strSql.Append("  from d_chargecontainarea ");
            strSql.Append(" where ChargeSchemeID=@ChargeSchemeID and TelephoneAreaID=@TelephoneAreaID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ChargeSchemeID", SqlDbType.Int,11),
					new SqlParameter("@TelephoneAreaID", SqlDbType.Int,11)			};
            parameters[0].Value = ChargeSchemeID;
            parameters[1].Value = TelephoneAreaID;

            Chargecontainarea model = new Chargecontainarea();
            // The reader comes from SqlDatabase.GetDataReader and is closed on both the found and
            // the not-found branch before returning.
            SqlDataReader reader = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (reader.Read())
            {
                // A database NULL arrives as DBNull, whose ToString is "", so the empty check
                // leaves the model's default value instead of reaching int.Parse.
                if (reader["ChargeSchemeID"] != null && reader["ChargeSchemeID"].ToString() != "")
                {
                    model.ChargeSchemeID = int.Parse(reader["ChargeSchemeID"].ToString());
                }
                if (reader["TelephoneAreaID"] != null && reader["TelephoneAreaID"].ToString() != "")
                {
                    model.TelephoneAreaID = int.Parse(reader["TelephoneAreaID"].ToString());
                }
                reader.Close();
                return model;
            }
            else
            {
                // No matching row returns null rather than the empty model built above.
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
            // select * returns every column. condition follows the same rules as in Delete, so an
            // empty or whitespace-only string returns the whole table.
            strSql.Append("select * FROM d_chargecontainarea");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset ss = new SqlRecordset();
            // SqlRecordset runs the query, and its DataTable property is what the caller receives.
            ss.Open(strSql.ToString(),CnString);
            return ss.DataTable;
        }
        #endregion  BasicMethod
    }
}
