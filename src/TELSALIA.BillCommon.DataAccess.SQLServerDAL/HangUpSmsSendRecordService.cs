/*
 * Stores and reads records of sent hang-up SMS messages in the m_HangUpSmsSendRecord table, keyed
 * by MsgID. Most methods open their own work through SqlExecuter, SqlRecordset or SqlDatabase with
 * the connection string in CnString. One Add overload instead runs inside a transaction object
 * supplied by the caller. Filter and order arguments are spliced into the SQL text as they are,
 * while row values travel as typed SqlParameters. PageSelect and SelectCount share the same Where
 * convention, so a caller can page through results and show the total.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using Database;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// 挂断短信管理
    /// </summary>
    public class HangUpSmsSendRecordService : IHangUpSmsSendRecordService
    {
		#region  BasicMethod
		/// <summary>
		/// Connection string used by every method except the transactional Add, which relies on the
		/// transaction's own connection.
		/// </summary>
		private string _CnString;
 
		public  string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

		/// <summary>
		/// CnString stays null with this constructor and has to be set before any non-transactional
		/// call.
		/// </summary>
		public HangUpSmsSendRecordService()
		{}

        public HangUpSmsSendRecordService(string CnString)
		{
            _CnString = CnString;
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(HangUpSmsSendRecord model, out string strReturn)
		{
			strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into m_HangUpSmsSendRecord(");
			strSql.Append("ExamineContent,ExamineUser,SendDate,SendTime,ReceiveNumber,MsgContent,MsgWordsCount,MsgCount,SendResult,CallDirection");
            strSql.Append(") values (");
			strSql.Append("@ExamineContent,@ExamineUser,@SendDate,@SendTime,@ReceiveNumber,@MsgContent,@MsgWordsCount,@MsgCount,@SendResult,@CallDirection");
            strSql.Append(") ");
			// The NVarChar columns (ExamineContent, ExamineUser, MsgContent) keep Unicode text,
			// while the VarChar ones do not. SendDate and SendTime are bound as strings, not
			// dates.
			SqlParameter[] parameters = {
					new SqlParameter("@ExamineContent", SqlDbType.NVarChar,400),
					new SqlParameter("@ExamineUser", SqlDbType.NVarChar,50),
					new SqlParameter("@SendDate", SqlDbType.VarChar,50),
					new SqlParameter("@SendTime", SqlDbType.VarChar,50),
					new SqlParameter("@ReceiveNumber", SqlDbType.VarChar,50),
					new SqlParameter("@MsgContent", SqlDbType.NVarChar,400),
					new SqlParameter("@MsgWordsCount", SqlDbType.Int,4),
					new SqlParameter("@MsgCount", SqlDbType.Int,4),
                    new SqlParameter("@SendResult", SqlDbType.Int,4),
                    new SqlParameter("@CallDirection", SqlDbType.VarChar,50)
            };
            // The Value assignments use array positions, so they must follow the order of the
            // array above, not the order of the column list.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.SendDate);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveNumber);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.MsgContent);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.MsgWordsCount);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.MsgCount);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.SendResult);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
            int rowsAffected = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A non-zero ExecuteSQL result is taken as the case in which the
            // SqlExecuter.LastException message is copied into strReturn, and the raw result is
            // still returned.
            if (rowsAffected != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
			return rowsAffected;
		}

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(HangUpSmsSendRecord model, object objTrans)
        {
            // If objTrans is null or not a SqlTrans, the as-cast gives null and the ExecuteSQL
            // call below throws a NullReferenceException.
            SqlTrans trans = objTrans as SqlTrans;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into m_HangUpSmsSendRecord(");
            strSql.Append("ExamineContent,ExamineUser,SendDate,SendTime,ReceiveNumber,MsgContent,MsgWordsCount,MsgCount,SendResult,CallDirection");
            strSql.Append(") values (");
			strSql.Append("@ExamineContent,@ExamineUser,@SendDate,@SendTime,@ReceiveNumber,@MsgContent,@MsgWordsCount,@MsgCount,@SendResult,@CallDirection");
            strSql.Append(") ");
			SqlParameter[] parameters = {
					new SqlParameter("@ExamineContent", SqlDbType.NVarChar,400),
					new SqlParameter("@ExamineUser", SqlDbType.NVarChar,50),
					new SqlParameter("@SendDate", SqlDbType.VarChar,50),
					new SqlParameter("@SendTime", SqlDbType.VarChar,50),
					new SqlParameter("@ReceiveNumber", SqlDbType.VarChar,50),
					new SqlParameter("@MsgContent", SqlDbType.NVarChar,400),
					new SqlParameter("@MsgWordsCount", SqlDbType.Int,4),
					new SqlParameter("@MsgCount", SqlDbType.Int,4),
                    new SqlParameter("@SendResult", SqlDbType.Int,4),
                    new SqlParameter("@CallDirection", SqlDbType.VarChar,50)};
            // Values are bound exactly as the model holds them, with no
            // CommValidate.ConvertEmptyOrNull step, unlike the other Add.
            parameters[0].Value = model.ExamineContent;
            parameters[1].Value = model.ExamineUser;
            parameters[2].Value = model.SendDate;
            parameters[3].Value = model.SendTime;
            parameters[4].Value = model.ReceiveNumber;
            parameters[5].Value = model.MsgContent;
            parameters[6].Value = model.MsgWordsCount;
            parameters[7].Value = model.MsgCount;
            parameters[8].Value = model.SendResult;
            parameters[9].Value = model.CallDirection;
            // Any non-zero result from the transaction is mapped to -1 and zero to 0. Committing
            // or rolling back is left to whoever owns the transaction.
            if (trans.ExecuteSQL(strSql.ToString(), parameters) != 0)
            {
                return -1;
            }
            return 0;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int MsgID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(MsgID) from m_HangUpSmsSendRecord");
            strSql.Append(" where ");
            strSql.Append(" MsgID = @MsgID  ");
            // MsgID is bound as a parameter, so this lookup takes no SQL text from the caller.
            SqlParameter[] parameters = {
					new SqlParameter("@MsgID", SqlDbType.Int,4)			};
            parameters[0].Value = MsgID;

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // Both a null scalar and a count of "0" mean the record is absent.
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }

        /// <summary>
        /// filedName is placed straight into the select list and condition straight after where. An
        /// empty condition reads the first row SQL Server returns, and a null one throws.
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_HangUpSmsSendRecord ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

        /// <summary>
        /// orderField decides which row supplies the scalar, for example "MsgID desc" to read a
        /// value from the newest record.
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_HangUpSmsSendRecord ", filedName);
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
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }


        /// <summary>
        /// 得到一个对象实体
        /// </summary>

        public HangUpSmsSendRecord GetModel(int MsgID)
        {

            StringBuilder strSql = new StringBuilder();
            strSql.Append("select MsgID, ExamineContent, ExamineUser, SendDate, SendTime, ReceiveNumber, MsgContent, MsgWordsCount, MsgCount, SendResult, CallDirection  ");
            strSql.Append("  from m_HangUpSmsSendRecord ");
            strSql.Append(" where MsgID=@MsgID");
            SqlParameter[] parameters = {
					new SqlParameter("@MsgID", SqlDbType.Int,4)			};
            parameters[0].Value = MsgID;

            // The model is created before the read, so on a hit any column skipped below keeps the
            // model's default value.
            HangUpSmsSendRecord model = new HangUpSmsSendRecord();
            SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            // Only the first row is read; MsgID is compared by equality, so at most one row is
            // expected.
            if (dr.Read())
            {
                // A database NULL comes back as DBNull, whose ToString is empty, so NULL columns
                // are skipped rather than assigned.
                if (dr["MsgID"] != null && dr["MsgID"].ToString() != "")
                {
                    model.MsgID = int.Parse(dr["MsgID"].ToString());
                }
                if (dr["ExamineContent"] != null && dr["ExamineContent"].ToString() != "")
                {
                    model.ExamineContent = dr["ExamineContent"].ToString();
                }
                if (dr["ExamineUser"] != null && dr["ExamineUser"].ToString() != "")
                {
                    model.ExamineUser = dr["ExamineUser"].ToString();
                }
                if (dr["SendDate"] != null && dr["SendDate"].ToString() != "")
                {
                    model.SendDate = dr["SendDate"].ToString();
                }
                if (dr["SendTime"] != null && dr["SendTime"].ToString() != "")
                {
                    model.SendTime = dr["SendTime"].ToString();
                }
                if (dr["ReceiveNumber"] != null && dr["ReceiveNumber"].ToString() != "")
                {
                    model.ReceiveNumber = dr["ReceiveNumber"].ToString();
                }
                if (dr["MsgContent"] != null && dr["MsgContent"].ToString() != "")
                {
                    model.MsgContent = dr["MsgContent"].ToString();
                }
                if (dr["MsgWordsCount"] != null && dr["MsgWordsCount"].ToString() != "")
                {
                    // The integer columns are parsed from their string form, so a value that is
                    // not numeric throws a FormatException here.
                    model.MsgWordsCount = int.Parse(dr["MsgWordsCount"].ToString());
                }
                if (dr["MsgCount"] != null && dr["MsgCount"].ToString() != "")
                {
                    model.MsgCount = int.Parse(dr["MsgCount"].ToString());
                }
                if (dr["SendResult"] != null && dr["SendResult"].ToString() != "")
                {
                    model.SendResult = int.Parse(dr["SendResult"].ToString());
                }
                if (dr["CallDirection"] != null && dr["CallDirection"].ToString() != "")
                {
                    model.CallDirection = dr["CallDirection"].ToString();
                }
                // The reader is closed before returning on both the found path and the not-found
                // path.
                dr.Close();
                return model;
            }
            else
            {
                dr.Close();
                // The caller receives null when no row has this MsgID and must check for it.
                return null;
            }
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM m_HangUpSmsSendRecord");
            // A whitespace-only or empty condition returns every row, and a null condition throws
            // on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            Recordset ds = new SqlRecordset();
            ds.Open(strSql.ToString(), CnString);
            return ds.DataTable;
        }

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Page bounds are inclusive and 1-based: PageIndex 2 with PageSize 15 covers rows 16
            // through 30 of the filtered list.
            int PageLowerBound = (PageIndex - 1) * PageSize + 1;
            int PageUpperBound = PageIndex * PageSize;
            string whereStr = "";
            if (!string.IsNullOrEmpty(Where))
            {
                whereStr = " where " + Where;
            }
            // Rows are numbered by MsgID descending after the where clause is applied, so the
            // first page holds the highest matching MsgIDs. The returned table also carries the
            // extra "rows" column.
            string sqlStr = string.Format("select * from (select ROW_NUMBER() over(order by MsgID desc) as rows,* from m_HangUpSmsSendRecord {0}) as t where t.rows>={1} and t.rows<={2}", whereStr, PageLowerBound, PageUpperBound);
            Recordset ds = new SqlRecordset();
            ds.Open(sqlStr, CnString);
            return ds.DataTable;
        }

        /// <summary>
        /// 获取记录总数
        /// </summary>
        public int SelectCount(string Where)
        {
            string whereStr = "";
            if (!string.IsNullOrEmpty(Where))
            {
                // Use the same Where string as PageSelect so the total matches the pages; a null
                // or empty string counts the whole table.
                whereStr = " Where " + Where;
            }
            string sqlStr = "select count(MsgID) from m_HangUpSmsSendRecord " + whereStr;
            object obj = SqlExecuter.ExecuteScalar(CnString, sqlStr);
            // A null scalar converts to 0.
            return Convert.ToInt32(obj);
        }
		#endregion  BasicMethod

        /// <summary>
        /// Changes only ExamineContent of the record with the given MsgID and returns the
        /// ExecuteSQL result directly, with no message output.
        /// </summary>
        public int UpdateContent(string Content, int ID)
        {
            string strSql = " update m_HangUpSmsSendRecord set ExamineContent=@Content where MsgID=@ID";
            SqlParameter[] parameters = {
					new SqlParameter("@Content", SqlDbType.NVarChar,400),
					new SqlParameter("@ID", SqlDbType.Int,4)};
            // A null Content is stored as database NULL through DBNull.Value, because a null
            // parameter value would not be sent as NULL.
            parameters[0].Value = (object)Content ?? DBNull.Value;
            parameters[1].Value = ID;
            return SqlExecuter.ExecuteSQL(CnString, strSql, parameters);
        }
    }
}
