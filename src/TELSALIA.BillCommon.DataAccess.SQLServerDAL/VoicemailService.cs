/*
 * Stores and queries voicemail records in the d_Voicemail table. Add and Update bind the model's
 * fields as typed SqlParameters and run them through SqlExecuter. Delete, GetDataTable, PageSelect
 * and SelectCount take a raw SQL condition and append it after WHERE. PageSelect and SelectCount
 * share the same filter format, so one Where string gives both a page of rows and the total it is
 * drawn from. Every call uses the connection string held in CnString, which must be set before
 * use.
 */
#region 
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using Database;
using TELSALIA.BillCommon.BusinessLogic.Common;

#endregion

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:Voicemail
	/// </summary>
	public class VoicemailService : IVoicemailService
	{
        /// <summary>
        /// Connection string for every query below; it is null until set when the parameterless
        /// constructor is used.
        /// </summary>
        private string _CnString;

        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        public VoicemailService()
        {
        }

        public VoicemailService(string CnString)
        {
            _CnString = CnString;
        }


		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Voicemail model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_Voicemail(");
            strSql.Append("VoiceDate,VoiceDuration,CallNumber,ExtensionNum,EmployeeName,CheckInDate,RoomState,ReservedFile,ListenStatus");
			strSql.Append(") values (");
            strSql.Append("@VoiceDate,@VoiceDuration,@CallNumber,@ExtensionNum,@EmployeeName,@CheckInDate,@RoomState,@ReservedFile,@ListenStatus");
			// Unlike UsingpbxService.Add, no select @@IDENTITY follows the insert, so the new
			// VoicemailID is not returned; the result is the int from ExecuteSQL.
			strSql.Append(") ");
			// VoiceDuration is bound as a DateTime parameter, the same type as VoiceDate and
			// CheckInDate.
			SqlParameter[] parameters = {
					new SqlParameter("@VoiceDate", SqlDbType.DateTime),
					new SqlParameter("@VoiceDuration", SqlDbType.DateTime),
					new SqlParameter("@CallNumber", SqlDbType.VarChar,50),
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,50),
					new SqlParameter("@CheckInDate", SqlDbType.DateTime),
					new SqlParameter("@RoomState", SqlDbType.VarChar,50),
					new SqlParameter("@ReservedFile", SqlDbType.VarChar,500),
					new SqlParameter("@ListenStatus", SqlDbType.VarChar,50)};
			parameters[0].Value = model.VoiceDate;
			parameters[1].Value = model.VoiceDuration;
			parameters[2].Value = model.CallNumber;
			parameters[3].Value = model.ExtensionNum;
			parameters[4].Value = model.EmployeeName;
			parameters[5].Value = model.CheckInDate;
			parameters[6].Value = model.RoomState;
			parameters[7].Value = model.ReservedFile;
			parameters[8].Value = model.ListenStatus;

            int rowsReturn = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rowsReturn != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rowsReturn;
		}

		/// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Voicemail model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_Voicemail set ");
			strSql.Append(" VoiceDate = @VoiceDate , ");
			strSql.Append(" VoiceDuration = @VoiceDuration , ");
			strSql.Append(" CallNumber = @CallNumber , ");
			strSql.Append(" ExtensionNum = @ExtensionNum , ");
			strSql.Append(" EmployeeName = @EmployeeName , ");
			strSql.Append(" CheckInDate = @CheckInDate , ");
			strSql.Append(" RoomState = @RoomState , ");
			strSql.Append(" ReservedFile = @ReservedFile , ");
			strSql.Append(" ListenStatus = @ListenStatus  ");
			// Only the row whose VoicemailID equals model.VoicemailID is changed, and every other
			// listed column is overwritten from the model.
			strSql.Append(" where VoicemailID=@VoicemailID ");
			SqlParameter[] parameters = {
					new SqlParameter("@VoicemailID", SqlDbType.Int,11),
					new SqlParameter("@VoiceDate", SqlDbType.DateTime),
					new SqlParameter("@VoiceDuration", SqlDbType.DateTime),
					new SqlParameter("@CallNumber", SqlDbType.VarChar,50),
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,50),
					new SqlParameter("@CheckInDate", SqlDbType.DateTime),
					new SqlParameter("@RoomState", SqlDbType.VarChar,50),
					new SqlParameter("@ReservedFile", SqlDbType.VarChar,500),
					new SqlParameter("@ListenStatus", SqlDbType.VarChar,50)};
			// Index 0 carries the key, so each data field sits one place later than in Add.
			parameters[0].Value = model.VoicemailID;
			parameters[1].Value = model.VoiceDate;
			parameters[2].Value = model.VoiceDuration;
			parameters[3].Value = model.CallNumber;
			parameters[4].Value = model.ExtensionNum;
			parameters[5].Value = model.EmployeeName;
			parameters[6].Value = model.CheckInDate;
			parameters[7].Value = model.RoomState;
			parameters[8].Value = model.ReservedFile;
			parameters[9].Value = model.ListenStatus;

            int rowsReturn = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rowsReturn != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rowsReturn;
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_Voicemail ");
            // A blank condition leaves out WHERE and deletes every voicemail row.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int rowsReturn = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rowsReturn != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rowsReturn;
        }

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();
            // All columns are returned, and a blank condition returns the whole table.
            strSql.Append("select * FROM d_Voicemail");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
		}

        #region 分页取得记录
        /// <summary>
        /// 分页取得记录
        /// </summary>
        public System.Data.DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Begin and End are 1-based inclusive row numbers: for PageIndex 3 and PageSize 20,
            // Begin is 41 and End is 60.
            int Begin = (PageIndex - 1) * PageSize + 1;
            int End = PageIndex * PageSize;
            string WHERE = "";
            // string.IsNullOrEmpty lets Where be null here, whereas the Trim-based checks in the
            // other methods need a non-null condition.
            if (!string.IsNullOrEmpty(Where))
            {
                WHERE = " where " + Where;
            }
            // ROW_NUMBER is computed over the filtered rows ordered by VoicemailID descending, so
            // page 1 holds the highest IDs; the outer query keeps rows numbered Begin to End, and
            // the extra rows column appears in the result.
            string sql = string.Format("select * from (select ROW_NUMBER() over(order by VoicemailID desc) as rows,* from d_voicemail {0}) as t where t.rows>={1} and t.rows<={2}", WHERE, Begin, End);
            SqlRecordset rs = new SqlRecordset();
            rs.Open(sql, CnString);
            return rs.DataTable;
        }

        #endregion

        #region 取出记录数
        /// <summary>
        /// 取出记录数
        /// </summary>
        public int SelectCount(string Where)
        {
            string WHERE = "";
            if (!string.IsNullOrEmpty(Where))
            {
                // Same prefix rule as PageSelect, so the same Where string counts exactly the rows
                // that PageSelect pages through.
                WHERE = " Where " + Where;
            }
            string sql = "select count(VoicemailID) from d_voicemail " + WHERE;
            // Convert.ToInt32 turns the scalar count into an int; with no matching rows the count
            // is 0.
            return System.Convert.ToInt32(Database.SqlExecuter.ExecuteScalar(CnString, sql));
        }
        #endregion
	}
}
