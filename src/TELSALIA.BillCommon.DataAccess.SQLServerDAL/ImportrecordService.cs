/*
 * Maps rows of the d_importrecord table to and from Importrecord models on SQL Server. Add and
 * Update bind each model field as a typed SqlParameter and run the statement through
 * SqlExecuter.ExecuteSQL. Delete, GetObject and GetDataTable instead append caller-written
 * condition text to the statement as it is. Every method hands the connection string held in
 * CnString to the executing helper, so it must be set, by constructor or property, before any
 * call. The write methods treat a nonzero result from ExecuteSQL as failure and then copy
 * SqlExecuter.LastException.Message into the out parameter, so that lookup has to follow the call
 * it reports on.
 */
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    using System;
    using System.Data;
    using System.Text;
    using System.Data.SqlClient;
    using TELSALIA.BillCommon.DataAccess.IDAL;
    using Database;
    using TELSALIA.BillCommon.Models.DataModel;
    using TELSALIA.BillCommon.BusinessLogic.Common;
    /// <summary>
    /// 数据访问类:Importrecord
    /// </summary>
    public class ImportrecordService : IImportrecordService
    {
        #region 数据库连接字符串

        /// <summary>
        /// Backing store for CnString. It stays null after the parameterless constructor until the
        /// property is assigned, and every query method passes it unchanged to SqlExecuter,
        /// SqlDatabase or SqlRecordset.
        /// </summary>
        private string _CnString;

        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }
        #endregion

        #region 构造函数

        public ImportrecordService()
        {
        }

        public ImportrecordService(string CnString)
        {
            // The connection string is stored without any check, so an empty or bad value only
            // shows up when a query method runs.
            _CnString = CnString;
        }

        #endregion
        
        #region  成员方法

        #region 增加
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Importrecord model, out string strReturn)
        {
            // Starts empty so callers see an empty message on success; it is only overwritten when
            // ExecuteSQL reports a nonzero result.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_importrecord(");
            // This column list and the @-name list below must keep the same order and count
            // (eleven each), because INSERT pairs them by position. ImportRecordID is not written
            // here.
            strSql.Append("CarryPassword,ImportState,ErrorInfo,ExtensionNum,CallDate,StartTime,EndTime,CallDuration,TrunkNum,CallDirection,CallNumber");
            strSql.Append(") values (");
            strSql.Append("@CarryPassword,@ImportState,@ErrorInfo,@ExtensionNum,@CallDate,@StartTime,@EndTime,@CallDuration,@TrunkNum,@CallDirection,@CallNumber");
            strSql.Append(") ");
            // SQL Server binds these by name, but each index used in the Value assignments below
            // must match that entry's slot in this array: parameters[4] is @CallDate, for example.
            SqlParameter[] parameters ={
					new SqlParameter("@CarryPassword", SqlDbType.VarChar,50),
					new SqlParameter("@ImportState", SqlDbType.Int,11),
					new SqlParameter("@ErrorInfo", SqlDbType.VarChar,50),
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@CallDate", SqlDbType.DateTime),
					new SqlParameter("@StartTime", SqlDbType.VarChar,20),
					new SqlParameter("@EndTime", SqlDbType.VarChar,20),
					new SqlParameter("@CallDuration", SqlDbType.VarChar,20),
					new SqlParameter("@TrunkNum", SqlDbType.VarChar,50),
					new SqlParameter("@CallDirection", SqlDbType.Int,11),
					new SqlParameter("@CallNumber", SqlDbType.VarChar,50)};
            // Every model value goes through CommValidate.ConvertEmptyOrNull before binding, the
            // same helper Update uses, so both methods store a given model value the same way.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CarryPassword);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.ImportState);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.ErrorInfo);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CallDate);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.TrunkNum);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                // LastException is read through the SqlExecuter type rather than an instance, so
                // it holds whatever the last call set; reading it right after ExecuteSQL ties the
                // message to this insert.
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        #endregion

        #region 修改
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Importrecord model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_importrecord set ");
            strSql.Append(" CarryPassword = @CarryPassword , ");
            strSql.Append(" ImportState = @ImportState , ");
            strSql.Append(" ErrorInfo = @ErrorInfo , ");
            strSql.Append(" ExtensionNum = @ExtensionNum , ");
            strSql.Append(" CallDate = @CallDate , ");
            strSql.Append(" StartTime = @StartTime , ");
            strSql.Append(" EndTime = @EndTime , ");
            strSql.Append(" CallDuration = @CallDuration , ");
            strSql.Append(" TrunkNum = @TrunkNum , ");
            strSql.Append(" CallDirection = @CallDirection , ");
            strSql.Append(" CallNumber = @CallNumber  ");
            // Every listed column is overwritten, so a field the caller left unset in the model is
            // written as whatever that field holds. Only the row whose ImportRecordID equals
            // model.ImportRecordID is targeted.
            strSql.Append(" where ImportRecordID=@ImportRecordID ");

            // Unlike Add, slot 0 here holds the key, so each data field sits one index higher:
            // CallDate is parameters[5] in this method but parameters[4] in Add.
            SqlParameter[] parameters ={
					new SqlParameter("@ImportRecordID", SqlDbType.Int,11),
					new SqlParameter("@CarryPassword", SqlDbType.VarChar,50),
					new SqlParameter("@ImportState", SqlDbType.Int,11),
					new SqlParameter("@ErrorInfo", SqlDbType.VarChar,50),
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@CallDate", SqlDbType.DateTime),
					new SqlParameter("@StartTime", SqlDbType.VarChar,20),
					new SqlParameter("@EndTime", SqlDbType.VarChar,20),
					new SqlParameter("@CallDuration", SqlDbType.VarChar,20),
					new SqlParameter("@TrunkNum", SqlDbType.VarChar,50),
					new SqlParameter("@CallDirection", SqlDbType.Int,11),
					new SqlParameter("@CallNumber", SqlDbType.VarChar,50)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ImportRecordID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CarryPassword);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.ImportState);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ErrorInfo);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallDate);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.TrunkNum);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        #endregion

        #region 删除
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns>0:成功 非0代表失败</returns>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_importrecord ");
            // Trim makes a blank or whitespace-only condition count as none; then no where clause
            // is added and the statement removes every row of d_importrecord. A null condition
            // makes Trim throw before any SQL is built.
            if (condition.Trim() != "")
            {
                // The condition is raw SQL text placed after where: "ImportState = 2" gives
                // "delete from d_importrecord  where ImportState = 2".
                strSql.Append(" where " + condition);
            }
            // No parameters are passed, so any value the condition compares against must already
            // be written into its text.
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        #endregion

        #region 查询
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ImportRecordID)
        {
            StringBuilder strSql = new StringBuilder();
            // Counting over the key gives a single number: 0 when no row has this ID and 1 when
            // one does.
            strSql.Append("select count(ImportRecordID) from d_importrecord");
            strSql.Append(" where ");
            strSql.Append(" ImportRecordID = @ImportRecordID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@ImportRecordID", SqlDbType.Int)			};
            parameters[0].Value = ImportRecordID;

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // The scalar is compared as text. A count of 1 gives "1" and returns true, a count of
            // 0 gives "0" and returns false, and a null result also returns false.
            if ((obj != null) && (obj.ToString() != "0"))
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// return a filed
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName goes into the select list unchanged, so it may be a column or an
            // expression: GetObject("count(*)", "ImportState=1") builds "select count(*) from
            // d_importrecord  where ImportState=1".
            strSql.AppendFormat("select {0} from d_importrecord ", filedName);
            // Only a zero-length condition skips the where clause. Unlike Delete and GetDataTable
            // there is no Trim, and a null condition throws on Length.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // Returns whatever SqlExecuter.ExecuteScalar yields for the built text, without
            // conversion, so the caller casts it.
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }
        /// <summary>
        /// return a filed
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_importrecord ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // orderField follows the optional where clause and sets the row order of the query
            // whose scalar value is returned; an empty string adds no ORDER BY.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Importrecord GetModel(int ImportRecordID)
        {

            StringBuilder strSql = new StringBuilder();
            // The column names listed here are the same names read from the reader below, so
            // renaming one means changing both places.
            strSql.Append("select ImportRecordID, CarryPassword, ImportState, ErrorInfo, ExtensionNum, CallDate, StartTime, EndTime, CallDuration, TrunkNum, CallDirection, CallNumber  ");
            strSql.Append("  from d_importrecord ");
            strSql.Append(" where ImportRecordID=@ImportRecordID");
            SqlParameter[] parameters = {
					new SqlParameter("@ImportRecordID", SqlDbType.Int)			};
            parameters[0].Value = ImportRecordID;

            // The model is created before the query runs but is only returned when a row is found.
            Importrecord model = new Importrecord();
            SqlDataReader dataReader = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            // Only the first row read is used. If there is no row, the else branch returns null.
            if (dataReader.Read())
            {
                // A database NULL comes back as DBNull, whose ToString is empty, so this test
                // skips NULL columns and the model keeps its default for that field. The same test
                // guards every column below.
                if (dataReader["ImportRecordID"] != null && dataReader["ImportRecordID"].ToString() != "")
                {
                    // Numeric columns are rebuilt from their text form: an int column holding 3
                    // yields "3", and int.Parse gives back 3.
                    model.ImportRecordID = int.Parse(dataReader["ImportRecordID"].ToString());
                }
                if (dataReader["CarryPassword"] != null && dataReader["CarryPassword"].ToString() != "")
                {
                    model.CarryPassword = dataReader["CarryPassword"].ToString();
                }
                if (dataReader["ImportState"] != null && dataReader["ImportState"].ToString() != "")
                {
                    model.ImportState = int.Parse(dataReader["ImportState"].ToString());
                }
                if (dataReader["ErrorInfo"] != null && dataReader["ErrorInfo"].ToString() != "")
                {
                    model.ErrorInfo = dataReader["ErrorInfo"].ToString();
                }
                if (dataReader["ExtensionNum"] != null && dataReader["ExtensionNum"].ToString() != "")
                {
                    model.ExtensionNum = dataReader["ExtensionNum"].ToString();
                }
                if (dataReader["CallDate"] != null && dataReader["CallDate"].ToString() != "")
                {
                    // CallDate is passed through ToString and DateTime.Parse, both of which use
                    // the current culture, so the text is read back in the format it was written.
                    model.CallDate = DateTime.Parse(dataReader["CallDate"].ToString());
                }
                if (dataReader["StartTime"] != null && dataReader["StartTime"].ToString() != "")
                {
                    model.StartTime = dataReader["StartTime"].ToString();
                }
                if (dataReader["EndTime"] != null && dataReader["EndTime"].ToString() != "")
                {
                    model.EndTime = dataReader["EndTime"].ToString();
                }
                if (dataReader["CallDuration"] != null && dataReader["CallDuration"].ToString() != "")
                {
                    model.CallDuration = dataReader["CallDuration"].ToString();
                }
                if (dataReader["TrunkNum"] != null && dataReader["TrunkNum"].ToString() != "")
                {
                    model.TrunkNum = dataReader["TrunkNum"].ToString();
                }
                if (dataReader["CallDirection"] != null && dataReader["CallDirection"].ToString() != "")
                {
                    model.CallDirection = int.Parse(dataReader["CallDirection"].ToString());
                }
                if (dataReader["CallNumber"] != null && dataReader["CallNumber"].ToString() != "")
                {
                    model.CallNumber = dataReader["CallNumber"].ToString();
                }

                // The reader is closed on both the found and not-found paths before returning.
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
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_importrecord");
            // Same rule as Delete: a condition that is blank after Trim selects all rows, and any
            // other condition text is appended after where unchanged.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // SqlRecordset runs the query against CnString and exposes the result as a DataTable,
            // which is returned as is.
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
        #endregion

        #endregion
    }
}
