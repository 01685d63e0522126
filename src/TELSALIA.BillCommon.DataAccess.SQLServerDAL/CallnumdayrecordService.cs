/*
 * Provides data access for per-number daily call records in m_callnumdayrecord, plus several reads
 * over m_CallInOutRecord. Add and Update bind model fields as named parameters, each value passed
 * through CommValidate.ConvertEmptyOrNull first. Delete, GetDataTable, GetObject and the aggregate
 * queries build SQL by appending caller-written fragments. Exists and GetModel look up a single
 * row by CallNumDayRecordID. Every call uses CnString, which must be set before use. Writes return
 * SqlExecuter's code, where zero means success, plus a message; reads return a DataTable, a scalar
 * or a model.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:Callnumdayrecord
	/// </summary>
    public class CallnumdayrecordService : ICallnumdayrecordService
	{
		/// <summary>
		/// Connection string shared by every query in this class. The parameterless constructor
		/// leaves it null.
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

		public CallnumdayrecordService()
		{}

        public CallnumdayrecordService(string CnString)
        {
            this._CnString = CnString;
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(Callnumdayrecord model, out string strReturn)//DAL Add操作
		{
            // strReturn starts empty and receives the last exception's message only when
            // ExecuteSQL returns nonzero.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into m_callnumdayrecord(");
			strSql.Append("CallNumber,CallCount,CallDuration,CallCharge,CallDirection,RecordDate,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel");
			strSql.Append(") values (");
            strSql.Append("@CallNumber,@CallCount,@CallDuration,@CallCharge,@CallDirection,@RecordDate,@UploadState,@SubfieldID,@SubfieldName,@PBXBrand,@PBXModel");
			strSql.Append(") ");
			// CallNumDayRecordID is left out of the insert, so the database is relied on to supply
			// it. Array positions must match the index assignments below.
			SqlParameter[] parameters = {
					new SqlParameter("@CallNumber", SqlDbType.VarChar,50),
					new SqlParameter("@CallCount", SqlDbType.Int,11),
					new SqlParameter("@CallDuration", SqlDbType.Int,11),
					new SqlParameter("@CallCharge", SqlDbType.Decimal,9),
					new SqlParameter("@CallDirection", SqlDbType.Int,11),
					new SqlParameter("@RecordDate", SqlDbType.DateTime),
					new SqlParameter("@UploadState", SqlDbType.Int,11),
                    new SqlParameter("@SubfieldID", SqlDbType.VarChar,50),
					new SqlParameter("@SubfieldName", SqlDbType.VarChar,50),
					new SqlParameter("@PBXBrand", SqlDbType.VarChar,50),
					new SqlParameter("@PBXModel", SqlDbType.VarChar,50)                    
                                        };
			// Every value goes through CommValidate.ConvertEmptyOrNull before binding, in the same
			// index order as the parameter array.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallCount);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallCharge);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.RecordDate);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0) strReturn = SqlExecuter.LastException.Message;
            return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(Callnumdayrecord model, out string strReturn)//DAL Upd操作
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			// Overwrites all eleven data columns of the row whose CallNumDayRecordID matches the
			// model. A partly filled model therefore overwrites stored values with whatever its
			// unset fields hold.
			strSql.Append("update m_callnumdayrecord set ");
			strSql.Append(" CallNumber = @CallNumber , ");
			strSql.Append(" CallCount = @CallCount , ");
			strSql.Append(" CallDuration = @CallDuration , ");
			strSql.Append(" CallCharge = @CallCharge , ");
			strSql.Append(" CallDirection = @CallDirection , ");
			strSql.Append(" RecordDate = @RecordDate , ");
            strSql.Append(" UploadState = @UploadState , ");
            strSql.Append(" SubfieldID = @SubfieldID , ");
			strSql.Append(" SubfieldName = @SubfieldName , ");
			strSql.Append(" PBXBrand = @PBXBrand , ");
            strSql.Append(" PBXModel = @PBXModel ");			
			strSql.Append(" where CallNumDayRecordID=@CallNumDayRecordID ");
			// The key parameter sits at index 0 even though it appears last in the SQL.
			// SqlParameter binds by name, so only the array index and the value assignment must
			// agree.
			SqlParameter[] parameters = {
					new SqlParameter("@CallNumDayRecordID", SqlDbType.Int,11),
					new SqlParameter("@CallNumber", SqlDbType.VarChar,50),
					new SqlParameter("@CallCount", SqlDbType.Int,11),
					new SqlParameter("@CallDuration", SqlDbType.Int,11),
					new SqlParameter("@CallCharge", SqlDbType.Decimal,9),
					new SqlParameter("@CallDirection", SqlDbType.Int,11),
                    new SqlParameter("@RecordDate", SqlDbType.DateTime),
					new SqlParameter("@UploadState", SqlDbType.Int,11),
					new SqlParameter("@SubfieldID", SqlDbType.VarChar,50),
					new SqlParameter("@SubfieldName", SqlDbType.VarChar,50),
                    new SqlParameter("@PBXBrand", SqlDbType.VarChar,50),
					new SqlParameter("@PBXModel", SqlDbType.VarChar,50) };
			// CallNumDayRecordID selects the row. If no row has this id, the UPDATE changes
			// nothing.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CallNumDayRecordID);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CallCount);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CallCharge);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.RecordDate);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
	
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0) strReturn = SqlExecuter.LastException.Message;
            return result;

		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public int Delete(string condition, out string strReturn)//DAL Delete操作
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from m_callnumdayrecord ");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // The statement carries no parameters, so any values in the condition must already be
            // written into the SQL text.
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0) strReturn = SqlExecuter.LastException.Message;
            return result;

		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
        public bool Exists(int CallNumDayRecordID)//DAL Exists操作
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(CallNumDayRecordID) from m_callnumdayrecord");
			strSql.Append(" where ");
			strSql.Append(" CallNumDayRecordID = @CallNumDayRecordID  ");
			SqlParameter[] parameters = {
					new SqlParameter("@CallNumDayRecordID", SqlDbType.Int)			};
			parameters[0].Value = CallNumDayRecordID;

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            return false;
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public object GetObject(string filedName, string condition)//按条件返回TOP 一个Object
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_callnumdayrecord ", filedName);
            // The test is on Length, not a trimmed value, so any non-empty condition string is
            // appended after " where " as given.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());

        }

        /// <summary>
        /// Works like the two-argument overload but appends ORDER BY orderField, so the scalar
        /// comes from the first row in that order. For example, an orderField of "RecordDate DESC"
        /// picks the latest record's value.
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)//按条件返回TOP 一个Object,ORDER BY某字段
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_callnumdayrecord ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // An empty orderField skips the ORDER BY clause entirely, falling back to the
            // unordered behaviour of the other overload.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());

        }

        /// <summary>
        /// Loads one record by id into a new Callnumdayrecord, or returns null when no row matches.
        /// Only the first row read is used.
        /// </summary>
        public Callnumdayrecord GetModel(int CallNumDayRecordID)//DAL Get操作
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select CallNumDayRecordID, CallNumber, CallCount, CallDuration, CallCharge, CallDirection, RecordDate,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel  ");
            strSql.Append("  from m_callnumdayrecord ");
            strSql.Append(" where CallNumDayRecordID=@CallNumDayRecordID");
            SqlParameter[] parameters = {
					new SqlParameter("@CallNumDayRecordID", SqlDbType.Int)			};
            parameters[0].Value = CallNumDayRecordID;

            Callnumdayrecord model = new Callnumdayrecord();
            SqlDataReader dataReader = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (dataReader.Read())
            {

                // DBNull's text is empty, so NULL columns fail this check and leave the model's
                // default values in place. Numbers and dates are parsed from their string form.
                if (dataReader["CallNumDayRecordID"] != null && dataReader["CallNumDayRecordID"].ToString() != "")
                {
                    model.CallNumDayRecordID = int.Parse(dataReader["CallNumDayRecordID"].ToString());
                }
                if (dataReader["CallNumber"] != null && dataReader["CallNumber"].ToString() != "")
                {
                    model.CallNumber = dataReader["CallNumber"].ToString();
                }
                if (dataReader["CallCount"] != null && dataReader["CallCount"].ToString() != "")
                {
                    model.CallCount = int.Parse(dataReader["CallCount"].ToString());
                }
                if (dataReader["CallDuration"] != null && dataReader["CallDuration"].ToString() != "")
                {
                    model.CallDuration = int.Parse(dataReader["CallDuration"].ToString());
                }
                if (dataReader["CallCharge"] != null && dataReader["CallCharge"].ToString() != "")
                {
                    model.CallCharge = decimal.Parse(dataReader["CallCharge"].ToString());
                }
                if (dataReader["CallDirection"] != null && dataReader["CallDirection"].ToString() != "")
                {
                    model.CallDirection = int.Parse(dataReader["CallDirection"].ToString());
                }
                if (dataReader["RecordDate"] != null && dataReader["RecordDate"].ToString() != "")
                {
                    // DateTime.Parse reads the reader value's string form, which depends on the
                    // current culture on both the ToString and Parse sides.
                    model.RecordDate = DateTime.Parse(dataReader["RecordDate"].ToString());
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
		/// 按条件取记录表
		/// </summary>
        public DataTable GetDataTable(string condition)//按条件查找
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM m_callnumdayrecord");

            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);

            return rs.DataTable;
        }


        /// <summary>
        /// Collapses the filtered records to one row per CallNumber. Count, duration and charge are
        /// summed; id, subfield and date take the maximum. For example, two rows for one number
        /// with CallCount 3 and 2 become a single row with CallCount 5.
        /// </summary>
        public DataTable GetCallOutColucation(string condition)//按条件查找
        {
            StringBuilder strSql = new StringBuilder();
			// The literal '' column named rownum is an empty placeholder column in the result set;
			// this query never fills it.
			strSql.Append(" SELECT '' as rownum,max(SubfieldId) as SubfieldId,max(SubfieldName) as SubfieldName,max(CallNumDayRecordID) as CallNumDayRecordID, CallNumber,sum(CallCount) as CallCount,sum(CallDuration) as CallDuration,sum(CallCharge) as CallCharge,max( RecordDate) as RecordDate FROM m_callnumdayrecord");

            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
			// The condition is inserted before GROUP BY, so it filters individual records before
			// they are summed, not the grouped totals.
			strSql.Append(" GROUP BY CallNumber");
			// CallNumDayRecordID here is the max() alias from the select list, so groups are
			// listed by their highest record id, newest first.
			strSql.Append(" ORDER BY CallNumDayRecordID DESC");
			
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);

            return rs.DataTable;
        }
        /// <summary>
        /// 来去电统计
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetDataTableComeAndGo(string condition)//按条件查找
        {
            // An employee appearing under two department names produces two result rows, because
            // DepartmentID and DepartmentName are both grouping keys.
            string strSql = string.Format("select '' as ROWNUM,EmployeeID,EmployeeName,DepartmentName,sum(CallOutCount) as CallOutCount,sum(CallOutDuration) as CallOutDuration,sum(CallOutCharge) as CallOutCharge,sum(CallInMissedCount) as CallInMissedCount,sum(CallInPickedUpCount) as CallInPickedUpCount,sum(CallInPickedUpDuration) as CallInPickedUpDuration  FROM m_CallInOutRecord {0} Group by EmployeeID,DepartmentID,EmployeeName,DepartmentName", condition);
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql, CnString);
            return rs.DataTable;
        }
        /// <summary>
        /// 单位来去电统计
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetDataTableComeAndGo_New(string condition)//按条件查找
        {           

            string strSql = string.Format("select '' as ROWNUM,EmployeeID,EmployeeName,'' as ExtensionNum,DepartmentName,'' as Email,'' as CallNumber,'' as CarryPassword,sum(CallOutCount) as CallOutCount,sum(CallOutDuration) as CallOutDuration,sum(CallOutCharge) as CallOutCharge,sum(CallInMissedCount) as CallInMissedCount,sum(CallInPickedUpCount) as CallInPickedUpCount,sum(CallInPickedUpDuration) as CallInPickedUpDuration  FROM m_CallInOutRecord {0} Group by EmployeeID,DepartmentID,EmployeeName,DepartmentName", condition);
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql, CnString);
            return rs.DataTable;
        }
        /// <summary>
        /// Reads raw m_CallInOutRecord rows with the optional condition. It builds the same query
        /// as CallInOutRecordService.GetDataTable, but through this class's connection string.
        /// </summary>
        public DataTable GetDataTableInOut(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM m_CallInOutRecord");

            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);

            return rs.DataTable;
        }

        #endregion  BasicMethod
	}
}
