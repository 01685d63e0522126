/*
 * Stores and queries per-area daily call totals in the m_areadayrecord table: call count,
 * duration, charge, record date, upload state and switch details for each row. Add and Update pass
 * every model field through CommValidate.ConvertEmptyOrNull and bind it as a typed parameter.
 * Delete, both GetObject overloads and both GetDataTable methods append caller-written condition,
 * field and ordering text to the SQL as is. GetModel reads one row by AreaDayRecordID into an
 * Areadayrecord through a SqlDataReader. GetDataTable rolls rows up to one line per area. Every
 * call passes CnString to the helpers, so it must be set first.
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
    /// 地区按天记录
    /// </summary>
    public class AreadayrecordService : IAreadayrecordService
    {
        #region 数据库连接字符串
        /// <summary>
        /// Connection string used by every method; it is null after the parameterless constructor
        /// until CnString is assigned.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }

        public AreadayrecordService() { }

        public AreadayrecordService(string CnString)
        {
            this._CnString = CnString;
        }
        #endregion

        #region  BasicMethod


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Areadayrecord model, out string strReturn)
        {
            // strReturn starts empty and is only filled when the insert reports a nonzero result.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // AreaDayRecordID is not supplied by the insert, while Update, Exists and GetModel all
            // select rows by it.
            strSql.Append("insert into m_areadayrecord(");
            strSql.Append("AreaName,CallCount,CallDuration,CallCharge,RecordDate,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel,Area,CallDurationFormat,CallDirection");
            strSql.Append(") values (");
            strSql.Append("@AreaName,@CallCount,@CallDuration,@CallCharge,@RecordDate,@UploadState,@SubfieldID,@SubfieldName,@PBXBrand,@PBXModel,@Area,@CallDurationFormat,@CallDirection");
            strSql.Append(") ");

            // There are thirteen parameters, and values are assigned by array index below. Adding
            // a column therefore needs a matching entry in the column list, the values list, this
            // array and the index assignments, all kept in the same order.
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@AreaName", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@CallCount", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@CallDuration", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@CallCharge", SqlDbType.Decimal,9),
					new System.Data.SqlClient.SqlParameter("@RecordDate", SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@UploadState", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@SubfieldID", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@SubfieldName", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@PBXBrand", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@PBXModel", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Area", SqlDbType.VarChar,50),
                    new System.Data.SqlClient.SqlParameter("@CallDurationFormat", SqlDbType.VarChar,50),
                    new System.Data.SqlClient.SqlParameter("@CallDirection", SqlDbType.VarChar,50)};
            // Each value goes through CommValidate.ConvertEmptyOrNull before binding, so how an
            // empty or null model field reaches the database is decided by that helper, not here.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.AreaName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallCount);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallCharge);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.RecordDate);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.Area);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.CallDurationFormat);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);

            // A nonzero n is treated as failure, and the message comes from the static
            // SqlExecuter.LastException, read immediately after the call.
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
        public int Update(TELSALIA.BillCommon.Models.DataModel.Areadayrecord model, out string strReturn)
        {
            // Every listed column is overwritten from the model, so any field left unset on the
            // model is written as well; only the row with the matching AreaDayRecordID is changed.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update m_areadayrecord set ");
            strSql.Append(" AreaName = @AreaName , ");
            strSql.Append(" CallCount = @CallCount , ");
            strSql.Append(" CallDuration = @CallDuration , ");
            strSql.Append(" CallCharge = @CallCharge , ");
            strSql.Append(" RecordDate = @RecordDate , ");
            strSql.Append(" Area = @Area , ");
            strSql.Append(" UploadState = @UploadState , ");
            strSql.Append(" SubfieldID = @SubfieldID , ");
            strSql.Append(" SubfieldName = @SubfieldName , ");
            strSql.Append(" PBXBrand = @PBXBrand , ");
            strSql.Append(" PBXModel = @PBXModel , ");
            strSql.Append(" CallDurationFormat = @CallDurationFormat , ");
            strSql.Append(" CallDirection = @CallDirection ");
            strSql.Append(" where AreaDayRecordID=@AreaDayRecordID ");

            // @AreaDayRecordID comes first here, which moves every other value one index higher
            // than in Add: AreaName is parameters[1] here but parameters[0] there.
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@AreaDayRecordID", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@AreaName", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@CallCount", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@CallDuration", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@CallCharge", SqlDbType.Decimal,9),
					new System.Data.SqlClient.SqlParameter("@RecordDate", SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@UploadState", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@SubfieldID", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@SubfieldName", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@PBXBrand", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@PBXModel", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Area", SqlDbType.VarChar,50),
                    new System.Data.SqlClient.SqlParameter("@CallDurationFormat", SqlDbType.VarChar,50),
                    new System.Data.SqlClient.SqlParameter("@CallDirection", SqlDbType.VarChar,50)};
            // The key goes through ConvertEmptyOrNull like the other fields.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.AreaDayRecordID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.AreaName);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CallCount);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CallCharge);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.RecordDate);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.Area);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.CallDurationFormat);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);

            // Same failure convention as Add: 0 leaves strReturn empty, and any other value copies
            // the last helper exception's message.
            int n = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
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
            // The method returns the ExecuteSQL result and fills strReturn on a nonzero result.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from m_areadayrecord ");
            // A blank or all-space condition drops the WHERE clause and deletes every row in
            // m_areadayrecord; a null condition throws on Trim before anything runs.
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
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int AreaDayRecordID)
        {
            // Counts the matching rows instead of loading them, which is enough to answer yes or
            // no.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(AreaDayRecordID) from m_areadayrecord");
            strSql.Append(" where ");
            strSql.Append(" AreaDayRecordID = @AreaDayRecordID  ");

            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@AreaDayRecordID", SqlDbType.Int)			};
            parameters[0].Value = AreaDayRecordID;
            object cmdresult;
            cmdresult = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // The count is compared as text: "1" gives true, "0" gives false, and a null result
            // also gives false.
            if (cmdresult != null && cmdresult.ToString() != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
        /// <summary>
        /// 得到一个资料[object]
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is written into the select list as given, so it can be a column name or an
            // expression such as sum(CallCount).
            strSql.AppendFormat("select {0} from m_areadayrecord ", filedName);
            // An empty condition omits the WHERE clause; the condition text must already contain
            // its values, because no parameters are passed.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);

        }

        #region  ExtensionMethod
        /// <summary>
        /// 得到一个资料[object]
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            // Same as the two-argument overload, with an ORDER BY clause appended after the
            // filter.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_areadayrecord ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            //排序
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }

            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);

        }
        #endregion  ExtensionMethod
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.Areadayrecord GetModel(int AreaDayRecordID)
        {

            StringBuilder strSql = new StringBuilder();
            // The select list names the columns read into the model below; a column left out of
            // this list cannot be read from dr by name.
            strSql.Append("select AreaDayRecordID,Area, AreaName, CallCount, CallDuration, CallCharge, RecordDate,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel ,CallDurationFormat ");
            strSql.Append("  from m_areadayrecord ");
            strSql.Append(" where AreaDayRecordID=@AreaDayRecordID");
            SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@AreaDayRecordID", SqlDbType.Int)			};
            parameters[0].Value = AreaDayRecordID;

            TELSALIA.BillCommon.Models.DataModel.Areadayrecord model = new TELSALIA.BillCommon.Models.DataModel.Areadayrecord();
            // The reader is closed explicitly on both branches. The model is created before the
            // read but only returned when a row exists; otherwise the method returns null.
            SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (dr.Read())
            {
                // Each column is copied only when its text is non-empty. A DBNull value has an
                // empty ToString, so it leaves the model's default value in place.
                if (dr["AreaDayRecordID"] != null && dr["AreaDayRecordID"].ToString() != "")
                {
                    // Numeric columns are turned back into values by parsing their ToString text.
                    model.AreaDayRecordID = int.Parse(dr["AreaDayRecordID"].ToString());
                }
                if (dr["Area"] != null && dr["Area"].ToString() != "")
                {
                    model.Area = dr["Area"].ToString();
                }
                if (dr["AreaName"] != null && dr["AreaName"].ToString() != "")
                {
                    model.AreaName = dr["AreaName"].ToString();
                }
                if (dr["CallCount"] != null && dr["CallCount"].ToString() != "")
                {
                    model.CallCount = int.Parse(dr["CallCount"].ToString());
                }
                if (dr["CallDuration"] != null && dr["CallDuration"].ToString() != "")
                {
                    model.CallDuration = int.Parse(dr["CallDuration"].ToString());
                }
                if (dr["CallCharge"] != null && dr["CallCharge"].ToString() != "")
                {
                    model.CallCharge = decimal.Parse(dr["CallCharge"].ToString());
                }
                if (dr["RecordDate"] != null && dr["RecordDate"].ToString() != "")
                {
                    // The date is formatted and parsed within the same process culture, so
                    // ToString followed by DateTime.Parse gives back the stored value.
                    model.RecordDate = DateTime.Parse(dr["RecordDate"].ToString());
                }
                if (dr["UploadState"] != null && dr["UploadState"].ToString() != "")
                {
                    model.UploadState = int.Parse(dr["UploadState"].ToString());
                }
                if (dr["SubfieldID"] != null && dr["SubfieldID"].ToString() != "")
                {
                    model.SubfieldID = dr["SubfieldID"].ToString();
                }
                if (dr["SubfieldName"] != null && dr["SubfieldName"].ToString() != "")
                {
                    model.SubfieldName = dr["SubfieldName"].ToString();
                }
                if (dr["PBXBrand"] != null && dr["PBXBrand"].ToString() != "")
                {
                    model.PBXBrand = dr["PBXBrand"].ToString();
                }
                if (dr["PBXModel"] != null && dr["PBXModel"].ToString() != "")
                {
                    model.PBXModel = dr["PBXModel"].ToString();
                }
                if (dr["CallDurationFormat"] != null && dr["CallDurationFormat"].ToString() != "")
                {
                    model.CallDurationFormat = dr["CallDurationFormat"].ToString();
                }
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
        /// 列表和SearchPanel多条件
        /// </summary>
        public DataTable GetDataTable_Old(string condition)
        {
            // Returns every column of the matching rows, with no grouping or ordering, as the
            // DataTable that SqlRecordset fills on Open.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM m_areadayrecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset sr = new SqlRecordset();
            sr.Open(strSql.ToString(), CnString);

            return sr.DataTable;
        }
        /// <summary>
        /// 列表和SearchPanel多条件
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Groups by area and areaname. CallCharge, CallCount and CallDuration are summed, and
            // AreaDayRecordID becomes the largest ID in the group. rownum and CallDurationFormat
            // are constant placeholder columns (0 and an empty string). For example, two rows for
            // one area with CallCount 3 and 5 return as one row with CallCount 8.
            strSql.Append("select 0 as rownum,max(AreaDayRecordID) as AreaDayRecordID,AREA, AreaName, sum(CallCharge) as CallCharge, sum(CallCount) as CallCount,sum(CallDuration) as CallDuration,'' as CallDurationFormat FROM m_areadayrecord");
            if (condition.Trim() != "")
            {
                // The caller's condition is wrapped in parentheses so an OR inside it cannot
                // bypass the area filter: 'a=1 or b=2' becomes where (a=1 or b=2) AND area!= the
                // fixed literal.
                strSql.Append(" where (" + condition+ ") AND area!='未知'");
            }
            else
            {
                // With no condition, only the fixed area literal is excluded.
                strSql.Append(" where area!='未知' ");
            }
            strSql.Append(" GROUP BY  area,areaname ");
            // Groups are listed by area in descending order.
            strSql.Append(" ORDER BY area desc");
            SqlRecordset sr = new SqlRecordset();
            sr.Open(strSql.ToString(), CnString);

            return sr.DataTable;
        }

        #endregion  BasicMethod
    }
}
