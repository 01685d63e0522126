/*
 * Holds two data-access classes. RecordCDRService adds, updates, selects and deletes rows of
 * d_RecordCDR. RemotelyStorageService manages rows of d_RemotelyStorage, which describe a remote
 * server connection and upload schedule. Each class keeps its connection string in CnString and
 * sends SQL through SqlExecuter or SqlRecordset. Writes return the executer's integer result and,
 * when it is nonzero, put SqlExecuter.LastException.Message into strReturn. Values for the typed
 * inserts and updates are bound as SqlParameters, while filters, column lists and table names are
 * caller-supplied SQL text concatenated into the statement.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using System.Text;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;
using Database;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    #region 话单存储服务

    /// <summary>
    /// Write and query methods for d_RecordCDR; its Select can also read any other table the caller
    /// names.
    /// </summary>
    public class RecordCDRService : IRecordCDRService
    {
        private string _CnString;

        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        /// <summary>
        /// CnString stays null until the property is set.
        /// </summary>
        public RecordCDRService()
        {
        }

        public RecordCDRService(string CnString)
        {
            _CnString = CnString;
        }

        #region 增加一条数据
        public int Add(RecordCDRInfo model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_RecordCDR(");
            strSql.Append("OutInID,StartTime,EndTime,CallDirection,ExtensionNum,CallNumber,CallDuration,TrunkNumber,RecordingPath,ReservedFile");
            strSql.Append(") values (");
            strSql.Append("@OutInID,@StartTime,@EndTime,@CallDirection,@ExtensionNum,@CallNumber,@CallDuration,@TrunkNumber,@RecordingPath,@ReservedFile");
            strSql.Append(") ");
            // The column list, the placeholders and this array must stay in the same order, since
            // values are assigned by index below. RecordingPath and ReservedFile are bound as
            // Text, the rest with the types and sizes given here.
            SqlParameter[] parameters = {
					new SqlParameter("@OutInID", SqlDbType.NVarChar,50),
					new SqlParameter("@StartTime", SqlDbType.DateTime),
					new SqlParameter("@EndTime", SqlDbType.DateTime),
					new SqlParameter("@CallDirection", SqlDbType.NVarChar,10),
					new SqlParameter("@ExtensionNum", SqlDbType.NVarChar,50),
					new SqlParameter("@CallNumber", SqlDbType.NVarChar,50),
					new SqlParameter("@CallDuration", SqlDbType.Int),
					new SqlParameter("@TrunkNumber", SqlDbType.NVarChar,100),
					new SqlParameter("@RecordingPath", SqlDbType.Text),
                    new SqlParameter("@ReservedFile", SqlDbType.Text)};
            // Each value is passed through CommValidate.ConvertEmptyOrNull before binding, unlike
            // RemotelyStorageService below, which binds its model fields directly.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.OutInID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.TrunkNumber);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.RecordingPath);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.ReservedFile);
            // A nonzero result is reported as failure, with the last exception's message placed in
            // strReturn.
            int ret = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;
        }
        #endregion

        #region 更新一条记录
        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="Set">修改后的值</param>
        /// <param name="Where">条件</param>
        /// <param name="strReturn">错误信息</param>
        /// <returns>受影响行数</returns>
        public int Update(string Set, string Where, out string strReturn)
        {
            strReturn = string.Empty;
            // Set must carry the 'set' keyword itself: Set "set CallDuration=30" with Where
            // "OutInID='a1'" gives "update d_RecordCDR set CallDuration=30 where OutInID='a1'".
            // The 'where' keyword is always written, so Where must be non-empty.
            string strSql = string.Format("update d_RecordCDR {0} where {1}", Set, Where);
            // A null parameter array is passed because all values are inline in Set and Where.
            int ret = SqlExecuter.ExecuteSQL(CnString, strSql, null);
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;
        }
        #endregion

        #region 查询数据集
        /// <summary>
        /// Builds a free select against any table. ColumnName "*", TableName "d_RecordCDR" and
        /// Where "CallDuration&gt;60" give "select * from d_RecordCDR  where CallDuration&gt;60". A
        /// null Where throws on Length, and an empty one returns every row.
        /// </summary>
        public DataTable Select(string  ColumnName, string TableName, string Where)
        {
            if (Where.Length > 0)
            {
                Where = " where " + Where;
            }
            string strSql = string.Format("select {0} from {1} {2}",ColumnName,TableName,Where);
            SqlRecordset rd = new SqlRecordset();
            rd.Open(strSql, CnString);
            return rd.DataTable;
        }
        #endregion

        #region 批量删除数据
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string condition,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_recordcdr ");
            // A blank condition deletes every row of the table; otherwise condition is raw
            // predicate text.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int ret = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;
        }
        #endregion

    }

    #endregion


    #region 话单远程存储服务

    /// <summary>
    /// Manages d_RemotelyStorage rows. Its only constructor takes the connection string, so
    /// CnString is set from creation.
    /// </summary>
    public class RemotelyStorageService : IRemotelyStorageService
    {


        private string _CnString;

        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        #region 构造函数


        public RemotelyStorageService(string CnString)
        {
            _CnString = CnString;
        }


        #endregion


        #region 查询
        /// <summary>
        /// 查询
        /// </summary>
        public DataTable Select(string where)
        {
            SqlRecordset rd = new SqlRecordset();
            // A non-empty filter is joined to the fixed 'where 1=1' with ' and '. For example,
            // "Port=21" yields "select * from d_RemotelyStorage where 1=1  and Port=21". An empty
            // filter returns all rows, and a null one throws on Length.
            if (where.Length > 0)
            {
                where = " and " + where;
            }

            string strSql = "select * from d_RemotelyStorage where 1=1 " + where;
            rd.Open(strSql, CnString);
            return rd.DataTable;

        }

        #endregion


        #region 删除数据根据ID
        /// <summary>
        /// 删除
        /// </summary>
        public int Delete(string id, out string strReturn)
        {
            strReturn = string.Empty;
            // The id argument is used as a predicate fragment, not a bare key. "ID=5" gives
            // "delete from d_RemotelyStorage where 1=1  and ID=5", and an empty string deletes
            // every row.
            if (id.Length > 0)
            {
                id = " and " + id;
            }

            string strSql = string.Format("delete from d_RemotelyStorage where 1=1 {0}", id);

            int ret = SqlExecuter.ExecuteSQL(CnString, strSql);
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

            return ret;
        }
        #endregion




        #region 修改数据
        /// <summary>
        /// 修改
        /// </summary>
        public int Update(RemotelyStorage remotelyStorage, out string strReturn, string where)
        {
            // Uses the same ' and ' prefixing as Select, so an empty where applies the new values
            // to every row in the table.
            if (where.Length > 0)
            {
                where = " and " + where;
            }

            strReturn = string.Empty;
            // All nine columns are overwritten together from remotelyStorage, so a partial change
            // needs the other fields filled from the current row first.
            string sql = "update d_RemotelyStorage set ConnectionType=@ConnectionType,ServerAddress=@ServerAddress,StoragePath=@StoragePath,Port=@Port,UserName=@UserName,"
                + "PassWord=@PassWord,SynMode=@SynMode,UploadCycle=@UploadCycle,UploadTime=@UploadTime where 1=1 " + where;
            // @Port and @UploadCycle are Int and @UploadTime is DateTime. The order here fixes the
            // indexes used by the assignments below.
            SqlParameter[] parameters = {
                  new SqlParameter("@ConnectionType", SqlDbType.NVarChar,50),
					new SqlParameter("@ServerAddress", SqlDbType.NVarChar,50),
					new SqlParameter("@StoragePath", SqlDbType.NVarChar,50),
					new SqlParameter("@Port", SqlDbType.Int,11),
					new SqlParameter("@UserName", SqlDbType.NVarChar,50),
					new SqlParameter("@PassWord", SqlDbType.NVarChar,50),
					new SqlParameter("@SynMode", SqlDbType.NVarChar,50),
					new SqlParameter("@UploadCycle", SqlDbType.Int,11),
            new SqlParameter("@UploadTime", SqlDbType.DateTime,50)};

            parameters[0].Value = remotelyStorage.ConnectionType;
            parameters[1].Value = remotelyStorage.ServerAddress;
            parameters[2].Value = remotelyStorage.StoragePath;
            parameters[3].Value = remotelyStorage.Port;
            parameters[4].Value = remotelyStorage.UserName;
            parameters[5].Value = remotelyStorage.PassWord;
            parameters[6].Value = remotelyStorage.SynMode;
            parameters[7].Value = remotelyStorage.UploadCycle;
            parameters[8].Value = remotelyStorage.UploadTime;
            // A nonzero result is reported as failure through strReturn.
            int ret = SqlExecuter.ExecuteSQL(CnString, sql, parameters);
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;


        }

        #endregion

        #region 增加数据
        /// <summary>
        /// 添加
        /// </summary>
        public int ADD(RemotelyStorage remotelyStorage, out string strReturn)
        {



            strReturn = string.Empty;

            // Inserts the same nine columns that Update writes; no id or key column is supplied.
            string sql = "insert into d_RemotelyStorage(ConnectionType,ServerAddress,StoragePath,Port,UserName,PassWord,SynMode,UploadCycle,UploadTime) values(@ConnectionType,@ServerAddress,@StoragePath,@Port,@UserName,@PassWord,@SynMode,@UploadCycle,@UploadTime)";

            SqlParameter[] parameters = {
                  new SqlParameter("@ConnectionType", SqlDbType.NVarChar,50),
					new SqlParameter("@ServerAddress", SqlDbType.NVarChar,50),
					new SqlParameter("@StoragePath", SqlDbType.NVarChar,50),
					new SqlParameter("@Port", SqlDbType.Int,11),
					new SqlParameter("@UserName", SqlDbType.NVarChar,50),
					new SqlParameter("@PassWord", SqlDbType.NVarChar,50),
					new SqlParameter("@SynMode", SqlDbType.NVarChar,50),
					new SqlParameter("@UploadCycle", SqlDbType.Int,11),
            new SqlParameter("@UploadTime", SqlDbType.DateTime,50)};
            parameters[0].Value = remotelyStorage.ConnectionType;
            parameters[1].Value = remotelyStorage.ServerAddress;
            parameters[2].Value = remotelyStorage.StoragePath;
            parameters[3].Value = remotelyStorage.Port;
            parameters[4].Value = remotelyStorage.UserName;
            parameters[5].Value = remotelyStorage.PassWord;
            parameters[6].Value = remotelyStorage.SynMode;
            parameters[7].Value = remotelyStorage.UploadCycle;
            parameters[8].Value = remotelyStorage.UploadTime;
            // Same failure convention as Update: a nonzero ret puts the last exception message in
            // strReturn.
            int ret = SqlExecuter.ExecuteSQL(CnString, sql, parameters);
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;

        }
        #endregion



    }
    #endregion

}
