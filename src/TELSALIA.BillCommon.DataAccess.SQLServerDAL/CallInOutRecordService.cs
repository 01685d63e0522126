/*
 * Stores and reads daily per-employee call-in and call-out totals in the SQL Server table
 * m_CallInOutRecord. Add binds one model's fields as named parameters to an INSERT. Delete and
 * GetDataTable append a caller-supplied WHERE fragment to a fixed statement. Every method uses the
 * connection string held in CnString, so it must be set first, either through the constructor or
 * the property. Results come back as SqlExecuter's integer code with an error message, or as a
 * DataTable filled by SqlRecordset.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    public class CallInOutRecordService : ICallInOutRecordService
    {
        /// <summary>
        /// Backing field for CnString. It is passed unchanged to every SqlExecuter and SqlRecordset
        /// call in this class.
        /// </summary>
        private string _CnString;

        public string CnString
        {
            get
            {
                return this._CnString;
            }
            set
            {
                this._CnString = value;
            }
        }

        /// <summary>
        /// Leaves the connection string null, so the caller must assign CnString before calling any
        /// data method.
        /// </summary>
        public CallInOutRecordService()
        {
        }

        public CallInOutRecordService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// Inserts one row from the model and returns SqlExecuter.ExecuteSQL's code. Zero counts as
        /// success; any other value fills strReturn with the last exception's message.
        /// </summary>
        public int Add(CallInOutRecord model, out string strReturn)//DAL Add操作
        {
            strReturn = "";
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into m_CallInOutRecord(");
            strSql.Append("CallInMissedCount,CallInPickedUpCount,CallInPickedUpDuration,RecordDate,ReservedFile,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel,CallRecordID,EmployeeID,DepartmentID,EmployeeName,DepartmentName,CallOutCount,CallOutDuration,CallOutCharge");
            strSql.Append(") values (");
            strSql.Append(
                "@CallInMissedCount,@CallInPickedUpCount,@CallInPickedUpDuration,@RecordDate,@ReservedFile,@UploadState,@SubfieldID,@SubfieldName,@PBXBrand,@PBXModel,@CallRecordID,@EmployeeID,@DepartmentID,@EmployeeName,@DepartmentName,@CallOutCount,@CallOutDuration,@CallOutCharge"
                );
            strSql.Append(") ");

            // Each entry here must line up by position with the index assignments below. A new
            // column needs four edits: the column list, the values list, this array and its index
            // assignment.
            SqlParameter[] parameters =
				{
					new SqlParameter("@CallInMissedCount", SqlDbType.Int,4),
					new SqlParameter("@CallInPickedUpCount", SqlDbType.Int,4),
					new SqlParameter("@CallInPickedUpDuration", SqlDbType.Int,4),
					new SqlParameter("@RecordDate", SqlDbType.DateTime),
					new SqlParameter("@ReservedFile", SqlDbType.NVarChar,50),
					new SqlParameter("@UploadState", SqlDbType.Int,4),
                    new SqlParameter("@SubfieldID", SqlDbType.NVarChar,50),
					new SqlParameter("@SubfieldName", SqlDbType.NVarChar,50),
                    new SqlParameter("@PBXBrand", SqlDbType.NVarChar,50),
					new SqlParameter("@PBXModel", SqlDbType.NVarChar,50),
					new SqlParameter("@CallRecordID", SqlDbType.NVarChar,50),
					new SqlParameter("@EmployeeID", SqlDbType.Int,4),
					new SqlParameter("@DepartmentID", SqlDbType.Int,4),
					new SqlParameter("@EmployeeName", SqlDbType.NVarChar,50),
                    new SqlParameter("@DepartmentName", SqlDbType.NVarChar,50),
					new SqlParameter("@CallOutCount", SqlDbType.Int,4),
					new SqlParameter("@CallOutDuration", SqlDbType.Int,4),
					new SqlParameter("@CallOutCharge", SqlDbType.Decimal,5)
				};
            // The model's values go in as they are, with no null conversion, unlike the
            // Callnumdayrecord service.
            parameters[0].Value = model.CallInMissedCount;
            parameters[1].Value = model.CallInPickedUpCount;
            parameters[2].Value = model.CallInPickedUpDuration;
            parameters[3].Value = model.RecordDate;
            parameters[4].Value = model.ReservedFile;
            parameters[5].Value = model.UploadState;
            parameters[6].Value = model.SubfieldID;
            parameters[7].Value = model.SubfieldName;
            parameters[8].Value = model.PBXBrand;
            parameters[9].Value = model.PBXModel;
            parameters[10].Value = model.CallRecordID;
            parameters[11].Value = model.EmployeeID;
            parameters[12].Value = model.DepartmentID;
            parameters[13].Value = model.EmployeeName;
            parameters[14].Value = model.DepartmentName;
            parameters[15].Value = model.CallOutCount;
            parameters[16].Value = model.CallOutDuration;
            parameters[17].Value = model.CallOutCharge;

            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // strReturn stays empty on success. It is read from SqlExecuter.LastException only
            // when the code is nonzero.
            if (result != 0) strReturn = SqlExecuter.LastException.Message;
            return result;

        }

        /// <summary>
        /// Deletes rows matching a raw SQL condition, given without the word "where". An empty or
        /// whitespace-only condition deletes every row in m_CallInOutRecord. A null condition
        /// throws when Trim is called.
        /// </summary>
        public int Delete(string condition, out string strReturn)//DAL Delete操作
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from m_CallInOutRecord ");
            if (condition.Trim() != "")
            {
                // The condition is appended verbatim, so the caller must write it as valid SQL
                // with its own quoting.
                strSql.Append(" where " + condition);
            }

            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0) strReturn = SqlExecuter.LastException.Message;
            return result;

        }

        /// <summary>
        /// Returns all columns of m_CallInOutRecord, filtered by the optional condition fragment. A
        /// blank condition returns the whole table.
        /// </summary>
        public DataTable GetDataTable(string condition)//按条件查找
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM m_CallInOutRecord");

            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // SqlRecordset runs the query against CnString and exposes the rows through its
            // DataTable property.
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);

            return rs.DataTable;
        }
    }
}
