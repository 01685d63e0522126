/*
 * Reads and writes rows of the d_GoodbyeSMSWarningLog table on SQL Server, using the connection
 * string held in CnString for every call. Add and Update bind each model property as a typed
 * SqlParameter after passing it through CommValidate.ConvertEmptyOrNull, then hand the statement
 * to SqlExecuter.ExecuteSQL. Delete, GetObject, GetDataTable, PageSelect and SelectCount append a
 * caller-supplied condition string to the SQL text as it is, so callers must pass a complete WHERE
 * expression. PageSelect and SelectCount are meant to be used together: one returns a numbered
 * page ordered by GoodbyeSMSWarningLogID descending, the other the total row count under the same
 * filter.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Database;
using TELSALIA.BillCommon.BusinessLogic.Common;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
        /// <summary>
        /// 挂断短信发送报警
        /// </summary>
    public class GoodbyeSMSWarningLogServer: IGoodbyeSMSWarningLogServer
    {
		#region  BasicMethod
		/// <summary>
		/// Connection string shared by every query method; nothing else in the class changes it
		/// after it is assigned.
		/// </summary>
		private string _CnString; 
        public  string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
		/// <summary>
		/// Leaves the connection string null, so CnString must be assigned before any query method
		/// is called.
		/// </summary>
		public GoodbyeSMSWarningLogServer()
		{}

        public GoodbyeSMSWarningLogServer(string CnString)
		{
            _CnString = CnString;
		}


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(GoodbyeSMSWarningLog model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_GoodbyeSMSWarningLog(");
			strSql.Append("Receiver,ReceiveEmail,SendTime,ReceiveObjects,SendSubject");
			strSql.Append(",SendContent,ExamineUser,ExamineContent,IsSend,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel) values (");
			strSql.Append("@Receiver,@ReceiveEmail,@SendTime,@ReceiveObjects,@SendSubject");
			strSql.Append(",@SendContent,@ExamineUser,@ExamineContent,@IsSend,@UploadState,@SubfieldID,@SubfieldName,@PBXBrand,@PBXModel) ");
			// Parameters are matched to the SQL text by name, but the Value assignments below
			// address them by array index, so adding or reordering an entry here means shifting
			// every index that follows.
			SqlParameter[] parameters = {
					new SqlParameter("@Receiver", SqlDbType.VarChar,500),
					new SqlParameter("@ReceiveEmail", SqlDbType.Text),
					new SqlParameter("@SendTime", SqlDbType.DateTime),
					new SqlParameter("@ReceiveObjects", SqlDbType.VarChar,500),
					new SqlParameter("@SendSubject", SqlDbType.VarChar,50),
					new SqlParameter("@SendContent", SqlDbType.VarChar,500),
					new SqlParameter("@ExamineUser", SqlDbType.VarChar,50),
					new SqlParameter("@ExamineContent", SqlDbType.VarChar,500),
					new SqlParameter("@IsSend", SqlDbType.Int,11),
					new SqlParameter("@UploadState", SqlDbType.Int,11),
                    new SqlParameter("@SubfieldID", SqlDbType.VarChar,50),
					new SqlParameter("@SubfieldName", SqlDbType.VarChar,50),
					new SqlParameter("@PBXBrand", SqlDbType.VarChar,50),
					new SqlParameter("@PBXModel", SqlDbType.VarChar,50)};
			// Each model value is passed through CommValidate.ConvertEmptyOrNull before binding
			// rather than assigned directly.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveObjects);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.SendSubject);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.SendContent);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

			// The integer from ExecuteSQL is returned to the caller unchanged.
			int rowsAffected =SqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            // A non-zero result from ExecuteSQL is the only case in which strReturn is filled,
            // taking the message of SqlExecuter.LastException; otherwise it stays empty.
            if (rowsAffected != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }   
			return rowsAffected;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(GoodbyeSMSWarningLog model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_GoodbyeSMSWarningLog set ");
			strSql.Append(" Receiver = @Receiver , ");
			strSql.Append(" ReceiveEmail = @ReceiveEmail , ");
			strSql.Append(" SendTime = @SendTime , ");
			strSql.Append(" ReceiveObjects = @ReceiveObjects , ");
			strSql.Append(" SendSubject = @SendSubject , ");
			strSql.Append(" SendContent = @SendContent , ");
			strSql.Append(" ExamineUser = @ExamineUser , ");
			strSql.Append(" ExamineContent = @ExamineContent , ");
			strSql.Append(" IsSend = @IsSend , ");
			strSql.Append(" UploadState = @UploadState , ");
            strSql.Append(" SubfieldID = @SubfieldID , ");
			strSql.Append(" SubfieldName = @SubfieldName , ");
			strSql.Append(" PBXBrand = @PBXBrand , ");
			strSql.Append(" PBXModel = @PBXModel ");
			strSql.Append(" where GoodbyeSMSWarningLogID=@GoodbyeSMSWarningLogID ");
			// The key parameter sits first in this array although it appears last in the SQL text;
			// this works because binding is by name, but index 0 must stay the key for the
			// assignment below.
			SqlParameter[] parameters = {
					new SqlParameter("@GoodbyeSMSWarningLogID", SqlDbType.Int,11),
					new SqlParameter("@Receiver", SqlDbType.VarChar,500),
					new SqlParameter("@ReceiveEmail", SqlDbType.Text),
					new SqlParameter("@SendTime", SqlDbType.DateTime),
					new SqlParameter("@ReceiveObjects", SqlDbType.VarChar,500),
					new SqlParameter("@SendSubject", SqlDbType.VarChar,50),
					new SqlParameter("@SendContent", SqlDbType.VarChar,500),
					new SqlParameter("@ExamineUser", SqlDbType.VarChar,50),
					new SqlParameter("@ExamineContent", SqlDbType.VarChar,500),
					new SqlParameter("@IsSend", SqlDbType.Int,11),
					new SqlParameter("@UploadState", SqlDbType.Int,11),
                    new SqlParameter("@SubfieldID", SqlDbType.VarChar,50),
					new SqlParameter("@SubfieldName", SqlDbType.VarChar,50),
					new SqlParameter("@PBXBrand", SqlDbType.VarChar,50),
					new SqlParameter("@PBXModel", SqlDbType.VarChar,50)};
			// The row to update is chosen only by GoodbyeSMSWarningLogID, and every listed column
			// is overwritten, including those the model leaves empty.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.GoodbyeSMSWarningLogID);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveObjects);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.SendSubject);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.SendContent);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
			parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

			       int rowsAffected =SqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            // Uses the same convention as Add: a non-zero result copies the last exception message
            // into strReturn.
            if (rowsAffected != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            } 
			return rowsAffected;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition, out string strReturn)
		{
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from d_GoodbyeSMSWarningLog ");
            // An empty or whitespace-only condition appends no where clause, so the statement
            // applies to every row of the table; a null condition throws a NullReferenceException
            // on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
			       // No parameters are bound here, so the condition must be a complete literal SQL
			       // expression.
			       int rowsAffected=SqlExecuter.ExecuteSQL(CnString,strSql.ToString());
            if (rowsAffected != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            } 
			return rowsAffected;
		}



		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int GoodbyeSMSWarningLogID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(GoodbyeSMSWarningLogID) from d_GoodbyeSMSWarningLog");
			strSql.Append(" where ");
			strSql.Append(" GoodbyeSMSWarningLogID = @GoodbyeSMSWarningLogID  ");
			// A parameterised count is used, so the result is 0 or 1 or more, and anything other
			// than "0" means the row exists.
			SqlParameter[] parameters = {
					new SqlParameter("@GoodbyeSMSWarningLogID", SqlDbType.Int)			};
			parameters[0].Value = GoodbyeSMSWarningLogID;

            object obj=SqlExecuter.ExecuteScalar(CnString,strSql.ToString(),parameters);
			// A null scalar, as well as a count of zero, yields false.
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
        /// filedName is formatted directly into the select list, so it may be a column name or any
        /// scalar SQL expression. Only Length is checked on condition, which means a null condition
        /// throws.
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_GoodbyeSMSWarningLog ", filedName);
            if(condition.Length > 0)
            {
            strSql.Append(" where ");
            strSql.Append(condition);
            }
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

        /// <summary>
        /// Without an orderField, the row that supplies the scalar is whichever one SQL Server
        /// returns first. The ORDER BY makes that row predictable, for example "SendTime desc" to
        /// get the latest value.
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_GoodbyeSMSWarningLog ",filedName);
            if(condition.Length > 0)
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
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * FROM d_GoodbyeSMSWarningLog");
            // Passing an empty string returns the whole table, with all columns from select *.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
			// The result comes from the DataTable of an SqlRecordset opened on the built query and
			// the connection string.
			Recordset ds=new SqlRecordset();
            ds.Open(strSql.ToString(), CnString);
			return ds.DataTable;
		}

		/// <summary>
		/// 分页获取数据列表
		/// </summary>
		public DataTable PageSelect(int PageIndex, int PageSize, string Where)
		{
			// Pages are 1-based and the bounds are inclusive: PageIndex 3 with PageSize 20 gives
			// rows 41 through 60, and PageIndex 1 gives rows 1 through PageSize.
			int PageLowerBound = (PageIndex - 1) * PageSize + 1;
			int PageUpperBound = PageIndex * PageSize;
			string whereStr = "";
			if (!string.IsNullOrEmpty(Where))
			{
				whereStr = " where " + Where;
			}
			// ROW_NUMBER is numbered after the filter and in descending ID order, so page 1 holds
			// the highest IDs that match. The added "rows" column appears in the returned table
			// ahead of the table's own columns.
			string sqlStr = string.Format("select * from (select ROW_NUMBER() over(order by GoodbyeSMSWarningLogID desc) as rows,* from d_GoodbyeSMSWarningLog {0}) as t where t.rows>={1} and t.rows<={2}", whereStr, PageLowerBound, PageUpperBound);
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
			// Null or empty Where counts every row; any other text, whitespace included, is
			// appended after "Where".
			if (!string.IsNullOrEmpty(Where))
			{
				whereStr = " Where " + Where;
			}
			string sqlStr = "select count(GoodbyeSMSWarningLogID) from d_GoodbyeSMSWarningLog " + whereStr;
            object obj=SqlExecuter.ExecuteScalar(CnString,sqlStr);
			// Convert.ToInt32 turns a null scalar into 0, so a missing result reads as an empty
			// table.
			return Convert.ToInt32(obj);
		}
		#endregion  BasicMethod
    }
}
