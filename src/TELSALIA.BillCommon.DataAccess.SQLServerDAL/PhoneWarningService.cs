/*
 * Reads and writes rows of the d_PhoneWarning table through the SqlExecuter and SqlRecordset
 * helpers, using the connection string held in CnString. Add and Update bind every model field as
 * a typed SqlParameter. Delete, GetDataTable, PageSelect and SelectCount instead splice a
 * caller-supplied predicate straight into the SQL text. Add, Update and Delete return the
 * executer's integer result and, when it is nonzero, copy SqlExecuter.LastException.Message into
 * strReturn. GetDataTable and PageSelect return a DataTable, and SelectCount returns a count.
 * Every method passes CnString on unchanged, so it must be set through the constructor or the
 * property before any call.
 */
using System;
using System.Data;
using System.Text;
using TELSALIA.BillCommon.DataAccess.IDAL;
using Database;
using System.Data.SqlClient;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;


namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// 数据访问类:PhoneWarningService
    /// </summary>
    public class PhoneWarningService : IPhoneWarningService
    {
        /// <summary>
        /// Connection string handed to every database call; no method here opens or checks it
        /// itself.
        /// </summary>
        private string _CnString;


        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        /// <summary>
        /// Leaves _CnString null, so the CnString property has to be assigned before any data
        /// method is called.
        /// </summary>
        public PhoneWarningService()
        {
        }

        public PhoneWarningService(string CnString)
        {
            _CnString = CnString;
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(PhoneWarning model, out string strReturn)
        {
            // strReturn stays empty unless the executer reports a nonzero result.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_PhoneWarning(");
            strSql.Append("IsStart,Intervals,Times,JFPopup,HWTPopup,FJDegrade,WarningType,ReservedFile");
            strSql.Append(") values (");
            strSql.Append("@IsStart,@Intervals,@Times,@JFPopup,@HWTPopup,@FJDegrade,@WarningType,@ReservedFile");
            strSql.Append(") ");
            // The parameter order must match the indexes used in the assignments below; the id
            // column is not part of the insert.
            SqlParameter[] parameters = {
					new SqlParameter("@IsStart", SqlDbType.Int,4),
					new SqlParameter("@Intervals", SqlDbType.Int,4),
					new SqlParameter("@Times", SqlDbType.Int,4),
					new SqlParameter("@JFPopup", SqlDbType.Int,4),
					new SqlParameter("@HWTPopup", SqlDbType.Int,4),
					new SqlParameter("@FJDegrade", SqlDbType.Int,4),
					new SqlParameter("@WarningType", SqlDbType.Int,4),
					new SqlParameter("@ReservedFile", SqlDbType.NVarChar,50)};
            parameters[0].Value = model.IsStart;
            parameters[1].Value = model.Intervals;
            parameters[2].Value = model.Times;
            parameters[3].Value = model.JFPopup;
            parameters[4].Value = model.HWTPopup;
            parameters[5].Value = model.FJDegrade;
            parameters[6].Value = model.WarningType;
            parameters[7].Value = model.ReservedFile;

            // A nonzero return is treated as failure: the message of the executer's last exception
            // becomes strReturn, and ret is passed back unchanged so the caller can test it as
            // well.
            int ret = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(PhoneWarning model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_PhoneWarning set ");
            strSql.Append(" IsStart = @IsStart , ");
            strSql.Append(" Intervals = @Intervals , ");
            strSql.Append(" Times = @Times , ");
            strSql.Append(" JFPopup = @JFPopup , ");
            strSql.Append(" HWTPopup = @HWTPopup , ");
            strSql.Append(" FJDegrade = @FJDegrade , ");
            strSql.Append(" WarningType = @WarningType , ");
            strSql.Append(" ReservedFile = @ReservedFile  ");
            strSql.Append(" where id=@id ");
            // @id takes slot 0, so every later index is shifted by one compared with Add; the row
            // to change is chosen only by model.id.
            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,4),
					new SqlParameter("@IsStart", SqlDbType.Int,4),
					new SqlParameter("@Intervals", SqlDbType.Int,4),
					new SqlParameter("@Times", SqlDbType.Int,4),
					new SqlParameter("@JFPopup", SqlDbType.Int,4),
					new SqlParameter("@HWTPopup", SqlDbType.Int,4),
					new SqlParameter("@FJDegrade", SqlDbType.Int,4),
					new SqlParameter("@WarningType", SqlDbType.Int,4),
					new SqlParameter("@ReservedFile", SqlDbType.NVarChar,50)};
            parameters[0].Value = model.id;
            parameters[1].Value = model.IsStart;
            parameters[2].Value = model.Intervals;
            parameters[3].Value = model.Times;
            parameters[4].Value = model.JFPopup;
            parameters[5].Value = model.HWTPopup;
            parameters[6].Value = model.FJDegrade;
            parameters[7].Value = model.WarningType;
            parameters[8].Value = model.ReservedFile;

            int ret = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;
        }
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_PhoneWarning ");
            // Trim() throws on a null condition. A blank or whitespace-only condition leaves the
            // WHERE off, so every row in d_PhoneWarning is deleted. Otherwise condition is
            // appended as raw SQL without the 'where' keyword, e.g. "id in (1,2)".
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // This overload passes no parameters, so the condition must carry its values as
            // literals.
            int ret = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;
        }
        /// <summary>
        /// 根据条件获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_PhoneWarning");
            // Same rule as Delete: a blank condition returns the whole table, otherwise condition
            // is raw predicate text.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
        #endregion  BasicMethod

        #region  ExtensionMethod

        /// <summary>
        /// 翻页查询数据
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Turns a 1-based page number into an inclusive ROW_NUMBER range. PageIndex 3 with
            // PageSize 10 gives rows 21 to 30, and PageIndex 1 gives 1 to 10. PageIndex 0 gives -9
            // to 0, which matches nothing because numbering starts at 1.
            int StartIndex = (PageIndex - 1) * PageSize + 1;
            int EndIndex = PageIndex * PageSize;
            string strWhere = "";
            // Uses IsNullOrEmpty rather than Trim, so a null Where means no filter instead of an
            // exception.
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }

            // The filter runs inside the derived table, so the numbering counts only matching
            // rows, highest id first. The result carries the extra 'rows' column.
            string strSql = string.Format(@"select * from (select ROW_NUMBER() over(order by id desc) as rows,* from d_PhoneWarning {0}) as t where t.rows>={1} and t.rows<={2}", strWhere, StartIndex, EndIndex);
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql, CnString);
            return rs.DataTable;
        }

        public int SelectCount(string Where)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            // Applies Where the same way PageSelect does, so this gives the total behind the
            // pages. count(id) skips rows whose id is null.
            string strSql = "select count(id) from d_PhoneWarning " + strWhere;
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString, strSql, null));
        }

        #endregion  ExtensionMethod
    }
}
