/*
 * Reads and writes d_integrationwarninglog rows as Integrationwarninglog models, in the same shape
 * as ImportrecordService. Add inserts sixteen fields. Update rewrites those same sixteen on the
 * row keyed by IntegrationWarningLogID. Exists and GetModel look up a single key through a bound
 * parameter. Delete, GetObject and GetDataTable take raw condition text that is appended after
 * where. Every call uses the connection string in CnString, which must be set first, and a nonzero
 * ExecuteSQL result is reported by copying SqlExecuter.LastException.Message into the out
 * parameter.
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
    /// 数据访问类:Integrationwarninglog
    /// </summary>
    public class IntegrationwarninglogService : IIntegrationwarninglogService
    {
        #region 数据库连接字符串

        /// <summary>
        /// Backing store for CnString. It stays null after the parameterless constructor until the
        /// property is assigned, and each method passes it to the executing helper as it is.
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

        public IntegrationwarninglogService()
        {
        }

        public IntegrationwarninglogService(string CnString)
        {
            // The connection string is kept without validation; a wrong value only fails once a
            // query runs.
            _CnString = CnString;
        }

        #endregion
        
        #region  成员方法

        #region 增加
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Integrationwarninglog model, out string strReturn)
        {
            // Empty means success to the caller; the message is only filled in when ExecuteSQL
            // returns nonzero.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_integrationwarninglog(");
            // The first eight of the sixteen target columns. IntegrationWarningLogID is not
            // listed, so this insert never writes the key.
            strSql.Append("Receiver,StopTime,LastDuration,OutputType,RecordRemoteIP,Port,ExamineUser,ExamineContent");
            // The leading comma joins these eight names to the ones above, and ") values (" closes
            // the column list. The @-names in the next two appends must follow the same order,
            // since INSERT pairs columns and values by position.
            strSql.Append(",ReceiveEmail,IsSend,SendTime,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel) values (");
            strSql.Append("@Receiver,@StopTime,@LastDuration,@OutputType,@RecordRemoteIP,@Port,@ExamineUser,@ExamineContent");
            strSql.Append(",@ReceiveEmail,@IsSend,@SendTime,@UploadState,@SubfieldID,@SubfieldName,@PBXBrand,@PBXModel) ");
            // Sixteen entries, one per inserted column. The index of each entry is the index used
            // in its Value assignment below: @SendTime is parameters[10] and @UploadState is
            // parameters[11]. Receiver allows 200 characters, ReceiveEmail 400, and ExamineContent
            // is bound as Text with no size.
            SqlParameter[] parameters ={
					new SqlParameter("@Receiver", SqlDbType.VarChar,200),
					new SqlParameter("@StopTime", SqlDbType.DateTime),
					new SqlParameter("@LastDuration", SqlDbType.DateTime),
					new SqlParameter("@OutputType", SqlDbType.Int,11),
					new SqlParameter("@RecordRemoteIP", SqlDbType.VarChar,50),
					new SqlParameter("@Port", SqlDbType.VarChar,50),
					new SqlParameter("@ExamineUser", SqlDbType.VarChar,50),
					new SqlParameter("@ExamineContent", SqlDbType.Text),
					new SqlParameter("@ReceiveEmail", SqlDbType.VarChar,400),
					new SqlParameter("@IsSend", SqlDbType.Int,11),
					new SqlParameter("@SendTime", SqlDbType.DateTime),
                    new SqlParameter("@UploadState", SqlDbType.Int,11),
                    new SqlParameter("@SubfieldID", SqlDbType.VarChar, 50),
                    new SqlParameter("@SubfieldName", SqlDbType.VarChar, 50),
                    new SqlParameter("@PBXBrand", SqlDbType.VarChar, 50),
                    new SqlParameter("@PBXModel", SqlDbType.VarChar, 50)
            };
            // Each value passes through CommValidate.ConvertEmptyOrNull before binding, exactly as
            // in Update, so a model written by either method is stored the same way.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.StopTime);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.LastDuration);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.OutputType);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.RecordRemoteIP);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Port);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            // The whole statement runs in one call with the bound parameters, and its integer
            // result is returned to the caller unchanged.
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                // LastException is read from the SqlExecuter type itself, so it must be read
                // straight after the call above to describe this insert rather than a later one.
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        #endregion

        #region 修改
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Integrationwarninglog model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_integrationwarninglog set ");
            strSql.Append(" Receiver = @Receiver , ");
            strSql.Append(" StopTime = @StopTime , ");
            strSql.Append(" LastDuration = @LastDuration , ");
            strSql.Append(" OutputType = @OutputType , ");
            strSql.Append(" RecordRemoteIP = @RecordRemoteIP , ");
            strSql.Append(" Port = @Port , ");
            strSql.Append(" ExamineUser = @ExamineUser , ");
            strSql.Append(" ExamineContent = @ExamineContent , ");
            strSql.Append(" ReceiveEmail = @ReceiveEmail , ");
            strSql.Append(" IsSend = @IsSend , ");
            strSql.Append(" SendTime = @SendTime , ");
            strSql.Append(" UploadState = @UploadState , ");
            strSql.Append(" SubfieldID = @SubfieldID , ");
            strSql.Append(" SubfieldName = @SubfieldName , ");
            strSql.Append(" PBXBrand = @PBXBrand , ");
            // PBXModel is the last assignment and so has no trailing comma; a column added after
            // it needs a comma here.
            strSql.Append(" PBXModel = @PBXModel ");
            // Only the row whose key equals model.IntegrationWarningLogID is updated, and every
            // column above is overwritten with the model's current value, including fields the
            // caller never set.
            strSql.Append(" where IntegrationWarningLogID=@IntegrationWarningLogID ");

            // Seventeen entries: the key in slot 0, then the sixteen fields in Add's order, each
            // one slot later. @SendTime is parameters[11] here but parameters[10] in Add, so
            // copying a line between the two methods needs the index adjusted.
            SqlParameter[] parameters ={
					new SqlParameter("@IntegrationWarningLogID", SqlDbType.Int,11),
					new SqlParameter("@Receiver", SqlDbType.VarChar,200),
					new SqlParameter("@StopTime", SqlDbType.DateTime),
					new SqlParameter("@LastDuration", SqlDbType.DateTime),
					new SqlParameter("@OutputType", SqlDbType.Int,11),
					new SqlParameter("@RecordRemoteIP", SqlDbType.VarChar,50),
					new SqlParameter("@Port", SqlDbType.VarChar,50),
					new SqlParameter("@ExamineUser", SqlDbType.VarChar,50),
					new SqlParameter("@ExamineContent", SqlDbType.Text),
					new SqlParameter("@ReceiveEmail", SqlDbType.VarChar,400),
					new SqlParameter("@IsSend", SqlDbType.Int,11),
					new SqlParameter("@SendTime", SqlDbType.DateTime),
                    new SqlParameter("@UploadState", SqlDbType.Int,11),
                    new SqlParameter("@SubfieldID", SqlDbType.VarChar, 50),
                    new SqlParameter("@SubfieldName", SqlDbType.VarChar, 50),
                    new SqlParameter("@PBXBrand", SqlDbType.VarChar, 50),
                    new SqlParameter("@PBXModel", SqlDbType.VarChar, 50)
            };
            // The key goes through the same helper as the data fields before it is bound to the
            // where clause.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.IntegrationWarningLogID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.StopTime);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.LastDuration);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.OutputType);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.RecordRemoteIP);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.Port);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                // As in Add, the message comes from the shared LastException and is only read
                // after a nonzero result.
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
            strSql.Append("delete from d_integrationwarninglog ");
            // A null condition throws on Trim. A blank or whitespace-only one adds no where
            // clause, and the statement then deletes every row of d_integrationwarninglog.
            if (condition.Trim() != "")
            {
                // The condition is raw SQL: "IsSend = 0" yields "delete from
                // d_integrationwarninglog  where IsSend = 0".
                strSql.Append(" where " + condition);
            }
            // This call passes no parameters, so the condition text must already carry its literal
            // values.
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
        public bool Exists(int IntegrationWarningLogID)
        {
            StringBuilder strSql = new StringBuilder();
            // The count is 0 when the key is absent and 1 when it is present.
            strSql.Append("select count(IntegrationWarningLogID) from d_integrationwarninglog");
            strSql.Append(" where ");
            strSql.Append(" IntegrationWarningLogID = @IntegrationWarningLogID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@IntegrationWarningLogID", SqlDbType.Int)			};
            parameters[0].Value = IntegrationWarningLogID;

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // The scalar is compared as text: "1" gives true, while "0" or a null result gives
            // false.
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
            // filedName is inserted into the select list as written, so an expression also works:
            // GetObject("max(SendTime)", "IsSend=1") builds "select max(SendTime) from
            // d_integrationwarninglog  where IsSend=1".
            strSql.AppendFormat("select {0} from d_integrationwarninglog ", filedName);
            // Only an empty string skips the where clause; there is no Trim here, so a
            // whitespace-only condition still adds " where ".
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // The scalar from SqlExecuter.ExecuteScalar is returned untyped, so the caller
            // converts it.
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }
        /// <summary>
        /// return a filed
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_integrationwarninglog ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // An empty orderField adds nothing. Otherwise the text follows the optional where
            // clause and sets the row order of the query whose scalar value is returned.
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
        public Integrationwarninglog GetModel(int IntegrationWarningLogID)
        {

            StringBuilder strSql = new StringBuilder();
            // The names selected here are the names read from the reader below; the two lists must
            // stay in step.
            strSql.Append("select IntegrationWarningLogID, Receiver, StopTime, LastDuration, OutputType, RecordRemoteIP, Port, ExamineUser, ExamineContent,ReceiveEmail ,IsSend,SendTime,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel ");
            strSql.Append("  from d_integrationwarninglog ");
            strSql.Append(" where IntegrationWarningLogID=@IntegrationWarningLogID");
            SqlParameter[] parameters = {
					new SqlParameter("@IntegrationWarningLogID", SqlDbType.Int)			};
            parameters[0].Value = IntegrationWarningLogID;

            Integrationwarninglog model = new Integrationwarninglog();
            // Before reading any row, the reader is opened by SqlDatabase.GetDataReader with the
            // bound key.
            SqlDataReader dataReader = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            // Only the first row read is used. If none is read, the else branch closes the reader
            // and returns null.
            if (dataReader.Read())
            {
                // DBNull.ToString returns an empty string, so a NULL column fails this test and
                // the model keeps its default for that field. Every column below is guarded the
                // same way.
                if (dataReader["IntegrationWarningLogID"] != null && dataReader["IntegrationWarningLogID"].ToString() != "")
                {
                    model.IntegrationWarningLogID = int.Parse(dataReader["IntegrationWarningLogID"].ToString());
                }
                if (dataReader["Receiver"] != null && dataReader["Receiver"].ToString() != "")
                {
                    model.Receiver = dataReader["Receiver"].ToString();
                }
                if (dataReader["StopTime"] != null && dataReader["StopTime"].ToString() != "")
                {
                    // DateTime columns are read through their text form: ToString and
                    // DateTime.Parse both use the current culture, so the written text parses
                    // back.
                    model.StopTime = DateTime.Parse(dataReader["StopTime"].ToString());
                }
                if (dataReader["LastDuration"] != null && dataReader["LastDuration"].ToString() != "")
                {
                    // LastDuration is bound as DateTime in Add and Update, and is rebuilt here
                    // with DateTime.Parse like the other date columns.
                    model.LastDuration = DateTime.Parse(dataReader["LastDuration"].ToString());
                }
                if (dataReader["OutputType"] != null && dataReader["OutputType"].ToString() != "")
                {
                    // An int column holding 2 yields "2", and int.Parse gives back 2. IsSend and
                    // UploadState below are rebuilt the same way.
                    model.OutputType = int.Parse(dataReader["OutputType"].ToString());
                }
                if (dataReader["RecordRemoteIP"] != null && dataReader["RecordRemoteIP"].ToString() != "")
                {
                    model.RecordRemoteIP = dataReader["RecordRemoteIP"].ToString();
                }
                if (dataReader["Port"] != null && dataReader["Port"].ToString() != "")
                {
                    model.Port = dataReader["Port"].ToString();
                }
                if (dataReader["ExamineUser"] != null && dataReader["ExamineUser"].ToString() != "")
                {
                    model.ExamineUser = dataReader["ExamineUser"].ToString();
                }
                if (dataReader["ExamineContent"] != null && dataReader["ExamineContent"].ToString() != "")
                {
                    model.ExamineContent = dataReader["ExamineContent"].ToString();
                }
                if (dataReader["ReceiveEmail"] != null && dataReader["ReceiveEmail"].ToString() != "")
                {
                    model.ReceiveEmail = dataReader["ReceiveEmail"].ToString();
                }
                if (dataReader["IsSend"] != null && dataReader["IsSend"].ToString() != "")
                {
                    model.IsSend = int.Parse(dataReader["IsSend"].ToString());
                }
                if (dataReader["SendTime"] != null && dataReader["SendTime"].ToString() != "")
                {
                    model.SendTime = DateTime.Parse(dataReader["SendTime"].ToString());
                }
                if (dataReader["UploadState"] != null && dataReader["UploadState"].ToString() != "")
                {
                    model.UploadState = int.Parse(dataReader["UploadState"].ToString());
                }
                if (dataReader["SubfieldID"] != null && dataReader["SubfieldID"].ToString() != "")
                {
                    model.SubfieldID = dataReader["SubfieldID"].ToString();
                }
                if (dataReader["SubfieldName"] != null && dataReader["SubfieldName"].ToString() != "")
                {
                    model.SubfieldName = dataReader["SubfieldName"].ToString();
                }
                if (dataReader["PBXBrand"] != null && dataReader["PBXBrand"].ToString() != "")
                {
                    model.PBXBrand = dataReader["PBXBrand"].ToString();
                }
                if (dataReader["PBXModel"] != null && dataReader["PBXModel"].ToString() != "")
                {
                    model.PBXModel = dataReader["PBXModel"].ToString();
                }

                // The reader is closed before the model is returned, on the found path as on the
                // not-found path.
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
            strSql.Append("select * FROM d_integrationwarninglog");
            // Same rule as Delete: a condition that is blank after Trim returns every row, and a
            // null condition throws.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // SqlRecordset opens the built query on CnString, and its DataTable is handed back as
            // is.
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
        #endregion

        #endregion
    }
}
