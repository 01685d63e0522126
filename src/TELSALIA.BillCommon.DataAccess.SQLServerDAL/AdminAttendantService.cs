/*
 * Reads and writes rows of the d_AdminAttendant table. Each row is keyed by AdminID and holds
 * phone connection settings, call-feature flags and a ReservedFile text. All access goes through
 * the SqlExecuter and SqlRecordset helpers, using the connection string in CnString. Write methods
 * build parameterized SQL and return the helper's int result. The code treats any nonzero result
 * as failure and copies SqlExecuter.LastException.Message into strReturn. Add writes every column.
 * Update, Update_Two and Update_Three each overwrite a different subset of columns for one
 * AdminID. Delete and GetDataTable instead append a caller-built SQL condition as the WHERE
 * clause.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// Implements IAdminAttendantService and keeps no state besides the connection string.
    /// </summary>
    public class AdminAttendantService : IAdminAttendantService
	{
        /// <summary>
        /// Connection string passed to every SqlExecuter and SqlRecordset call in this class. It is
        /// null until the constructor or the CnString setter assigns it.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }
        /// <summary>
        /// Leaves the connection string null, so CnString must be assigned before any data method
        /// runs.
        /// </summary>
        public AdminAttendantService()
        { }
        public AdminAttendantService(string CnString)
        {
            _CnString = CnString;
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(AdminAttendant model, out string strReturn)
        {
            // strReturn stays empty on success and receives the helper's last exception message on
            // failure.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // The column list includes AdminID, so the key comes from the model rather than being
            // generated by the database.
            strSql.Append("insert into d_AdminAttendant(");
            strSql.Append("AdminID,PhoneNum,PhoneIP,PhoneUserName,PhonePassword,CallMode,CallOut,CallAnswer,CallTransfer,CallRetrieve,CallHangup,CallConference,CallHold,CallRestore,CallIntrusion,CallDemolitions,ReservedFile");
            strSql.Append(") values (");
            strSql.Append("@AdminID,@PhoneNum,@PhoneIP,@PhoneUserName,@PhonePassword,@CallMode,@CallOut,@CallAnswer,@CallTransfer,@CallRetrieve,@CallHangup,@CallConference,@CallHold,@CallRestore,@CallIntrusion,@CallDemolitions,@ReservedFile");
            strSql.Append(") ");
            // Parameter positions are fixed: index 0 is @AdminID, and the value assignments below
            // rely on this order. Adding a column means adding a parameter here, a matching index
            // assignment, and the name in both SQL lists.
            SqlParameter[] parameters = {
					new SqlParameter("@AdminID", SqlDbType.Int,11),
					new SqlParameter("@PhoneNum", SqlDbType.VarChar,50),
					new SqlParameter("@PhoneIP", SqlDbType.VarChar,50),
					new SqlParameter("@PhoneUserName", SqlDbType.VarChar,50),
					new SqlParameter("@PhonePassword", SqlDbType.VarChar,50),
					new SqlParameter("@CallMode", SqlDbType.VarChar,10),
                    new SqlParameter("@CallOut", SqlDbType.VarChar,10),
					new SqlParameter("@CallAnswer", SqlDbType.VarChar,10),
					new SqlParameter("@CallTransfer", SqlDbType.VarChar,10),
					new SqlParameter("@CallRetrieve", SqlDbType.VarChar,10),
					new SqlParameter("@CallHangup", SqlDbType.VarChar,10),
					new SqlParameter("@CallConference", SqlDbType.VarChar,10),
					new SqlParameter("@CallHold", SqlDbType.VarChar,10),
					new SqlParameter("@CallRestore", SqlDbType.VarChar,10),
					new SqlParameter("@CallIntrusion", SqlDbType.VarChar,10),
					new SqlParameter("@CallDemolitions", SqlDbType.VarChar,10),
					new SqlParameter("@ReservedFile", SqlDbType.Text)};
            parameters[0].Value = model.AdminID;
            parameters[1].Value = model.PhoneNum;
            parameters[2].Value = model.PhoneIP;
            parameters[3].Value = model.PhoneUserName;
            parameters[4].Value = model.PhonePassword;
            parameters[5].Value = model.CallMode;
            parameters[6].Value = model.CallOut;
            parameters[7].Value = model.CallAnswer;
            parameters[8].Value = model.CallTransfer;
            parameters[9].Value = model.CallRetrieve;
            parameters[10].Value = model.CallHangup;
            parameters[11].Value = model.CallConference;
            parameters[12].Value = model.CallHold;
            parameters[13].Value = model.CallRestore;
            parameters[14].Value = model.CallIntrusion;
            parameters[15].Value = model.CallDemolitions;
            parameters[16].Value = model.ReservedFile;
            // A result of zero is taken as success; any other value counts as failure and is
            // returned unchanged to the caller.
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                // The failure message is read from SqlExecuter.LastException immediately after the
                // call that failed.
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(AdminAttendant model, out string strReturn)
        {
            // Changes only PhoneNum, PhoneIP, PhoneUserName, PhonePassword and CallMode of the row
            // with the model's AdminID. Call flags and ReservedFile keep their stored values;
            // Update_Two and Update_Three write those.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_AdminAttendant set ");
            strSql.Append(" PhoneNum = @PhoneNum , ");
            strSql.Append(" PhoneIP = @PhoneIP , ");
            strSql.Append(" PhoneUserName = @PhoneUserName , ");
            strSql.Append(" PhonePassword = @PhonePassword , ");
            strSql.Append(" CallMode = @CallMode ");
            strSql.Append(" where AdminID=@AdminID");
            // Index 0 is again @AdminID, which is used only in the WHERE clause.
            SqlParameter[] parameters = {
					new SqlParameter("@AdminID", SqlDbType.Int,11),
					new SqlParameter("@PhoneNum", SqlDbType.VarChar,50),
					new SqlParameter("@PhoneIP", SqlDbType.VarChar,50),
					new SqlParameter("@PhoneUserName", SqlDbType.VarChar,50),
					new SqlParameter("@PhonePassword", SqlDbType.VarChar,50),
					new SqlParameter("@CallMode", SqlDbType.VarChar,10)};
            parameters[0].Value = model.AdminID;
            parameters[1].Value = model.PhoneNum;
            parameters[2].Value = model.PhoneIP;
            parameters[3].Value = model.PhoneUserName;
            parameters[4].Value = model.PhonePassword;
            parameters[5].Value = model.CallMode;
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update_Two(AdminAttendant model, out string strReturn)
        {
            // Writes the ten call-feature flags and ReservedFile for the row keyed by AdminID.
            // Phone settings and CallMode are left untouched.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_AdminAttendant set ");
            strSql.Append(" CallOut = @CallOut , ");
            strSql.Append(" CallAnswer = @CallAnswer , ");
            strSql.Append(" CallTransfer = @CallTransfer , ");
            strSql.Append(" CallRetrieve = @CallRetrieve , ");
            strSql.Append(" CallHangup = @CallHangup , ");
            strSql.Append(" CallConference = @CallConference , ");
            strSql.Append(" CallHold = @CallHold , ");
            strSql.Append(" CallRestore = @CallRestore , ");
            strSql.Append(" CallIntrusion = @CallIntrusion , ");
            strSql.Append(" CallDemolitions = @CallDemolitions , ");
            strSql.Append(" ReservedFile = @ReservedFile ");
            strSql.Append(" where AdminID=@AdminID");
            SqlParameter[] parameters = {
					new SqlParameter("@AdminID", SqlDbType.Int,11),
					new SqlParameter("@CallOut", SqlDbType.VarChar,10),
					new SqlParameter("@CallAnswer", SqlDbType.VarChar,10),
					new SqlParameter("@CallTransfer", SqlDbType.VarChar,10),
					new SqlParameter("@CallRetrieve", SqlDbType.VarChar,10),
					new SqlParameter("@CallHangup", SqlDbType.VarChar,10),
					new SqlParameter("@CallConference", SqlDbType.VarChar,10),
					new SqlParameter("@CallHold", SqlDbType.VarChar,10),
					new SqlParameter("@CallRestore", SqlDbType.VarChar,10),
					new SqlParameter("@CallIntrusion", SqlDbType.VarChar,10),
					new SqlParameter("@CallDemolitions", SqlDbType.VarChar,10),
					new SqlParameter("@ReservedFile", SqlDbType.Text)};
            parameters[0].Value = model.AdminID;
            parameters[1].Value = model.CallOut;
            parameters[2].Value = model.CallAnswer;
            parameters[3].Value = model.CallTransfer;
            parameters[4].Value = model.CallRetrieve;
            parameters[5].Value = model.CallHangup;
            parameters[6].Value = model.CallConference;
            parameters[7].Value = model.CallHold;
            parameters[8].Value = model.CallRestore;
            parameters[9].Value = model.CallIntrusion;
            parameters[10].Value = model.CallDemolitions;
            parameters[11].Value = model.ReservedFile;
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update_Three(int AdminID, string ReservedFile, out string strReturn)
        {
            // Narrowest update: only ReservedFile changes, and the key and text are taken directly
            // instead of from a model.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_AdminAttendant set ");
            strSql.Append(" ReservedFile = @ReservedFile ");
            strSql.Append(" where AdminID=@AdminID");
            // ReservedFile is bound as SqlDbType.Text with no size, the same type that Add and
            // Update_Two use for it.
            SqlParameter[] parameters = {
					new SqlParameter("@AdminID", SqlDbType.Int,11),
					new SqlParameter("@ReservedFile", SqlDbType.Text)};
            parameters[0].Value = AdminID;
            parameters[1].Value = ReservedFile;

            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            // Returns the helper's int result, with the same zero-means-success rule as the other
            // writes.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_AdminAttendant ");
            // A blank or whitespace-only condition adds no WHERE clause, so every row of
            // d_AdminAttendant is deleted. A null condition throws NullReferenceException from
            // Trim before any SQL runs.
            if (condition.Trim() != "")
            {
                // The condition is raw SQL text, for example "AdminID=5", and the statement is run
                // with no parameters.
                strSql.Append(" where " + condition);
            }
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            // The WHERE clause follows the same rule as Delete: a blank condition returns the
            // whole table, and a null condition throws.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_AdminAttendant");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // SqlRecordset runs the query in Open, and the rows are read from its DataTable
            // property afterwards.
            SqlRecordset ss = new SqlRecordset();
            ss.Open(strSql.ToString(), CnString);
            return ss.DataTable;
        }

        #endregion  BasicMethod
    }
}
