/*
 * Stores and reads recharge records in the d_RechargeLog table. Each method builds its SQL in a
 * StringBuilder and runs it with the connection string held in CnString. Writes go through
 * SqlExecuter, and reads go through SqlRecordset. For writes, a nonzero return code is treated as
 * failure, and SqlExecuter.LastException's message is copied into strReturn. CnString is the only
 * shared state, so it must be set through the constructor or the property before any call.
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
	/// 数据访问类:RechargeLogService
	/// </summary>
	public class RechargeLogService : IRechargeLogService
	{
		/// <summary>
		/// Connection string passed to every query. After the parameterless constructor it stays
		/// unset until the CnString property is assigned.
		/// </summary>
		private string _CnString ;
		public string CnString
		{
            get { return _CnString; }
            set { _CnString = value; }
        }
		public RechargeLogService() { }
		public RechargeLogService(string CnString)
		{
			this._CnString = CnString;
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.RechargeLog model,out string strReturn)
		{
			// strReturn starts empty, so it stays empty whenever the insert returns 0.
			strReturn=string.Empty;
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("insert into d_RechargeLog(");
			strSql.Append("EmployeeID,DepartmentID,ExtensionNum,EmployeeNumber,EmployeeName,RechargeDate,RechargeCharge,CallCharge,BalanceCharge,RechargeUser,ReservedFile");
			strSql.Append(") values (");
			strSql.Append("@EmployeeID,@DepartmentID,@ExtensionNum,@EmployeeNumber,@EmployeeName,@RechargeDate,@RechargeCharge,@CallCharge,@BalanceCharge,@RechargeUser,@ReservedFile");
			strSql.Append(") ");
			SqlParameter[] parameters = {
					new SqlParameter("@EmployeeID", SqlDbType.Int,11),
					new SqlParameter("@DepartmentID", SqlDbType.Int,11),
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@EmployeeNumber", SqlDbType.VarChar,50),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,50),
					new SqlParameter("@RechargeDate", SqlDbType.DateTime),
					new SqlParameter("@RechargeCharge", SqlDbType.Decimal,9),
					new SqlParameter("@CallCharge", SqlDbType.Decimal,9),
					new SqlParameter("@BalanceCharge", SqlDbType.Decimal,9),
					new SqlParameter("@RechargeUser", SqlDbType.VarChar,50),
					new SqlParameter("@ReservedFile", SqlDbType.VarChar,50)};
			// Model values are bound as they are, without null conversion, and each index matches
			// its position in the parameter array above.
			parameters[0].Value = model.EmployeeID;
			parameters[1].Value = model.DepartmentID;
			parameters[2].Value = model.ExtensionNum;
			parameters[3].Value = model.EmployeeNumber;
			parameters[4].Value = model.EmployeeName;
			parameters[5].Value = model.RechargeDate;
			parameters[6].Value = model.RechargeCharge;
			parameters[7].Value = model.CallCharge;
			parameters[8].Value = model.BalanceCharge;
			parameters[9].Value = model.RechargeUser;
			parameters[10].Value = model.ReservedFile;

			// A nonzero result is read as failure, and the message from SqlExecuter.LastException
			// becomes strReturn; the code itself is returned unchanged.
			int result = SqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
			if(result!=0)
			{
				strReturn = SqlExecuter.LastException.Message;
			}
			return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(int RechargeLogID, string ReservedFile,out string strReturn)
		{
			strReturn=string.Empty;
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("update d_RechargeLog set ");
			strSql.Append(" ReservedFile=@ReservedFile ");
			// RechargeLogID is an int formatted straight into the text, so only ReservedFile
			// travels as a parameter and it is the only column changed.
			strSql.AppendFormat(" where RechargeLogID={0} ",RechargeLogID);
			SqlParameter[] parameters = {
					new SqlParameter("@ReservedFile", SqlDbType.VarChar,50)};
			// A null ReservedFile is stored as an empty string instead of SQL NULL.
			parameters[0].Value = ReservedFile ?? string.Empty;
			int result = SqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
			if(result!=0)
			{
				strReturn = SqlExecuter.LastException.Message;
			}
			return result;
		}

		/// <summary>
		/// 删除一条或多条数据
		/// </summary>
		public int Delete(string condition,out string strReturn)
		{
			strReturn=string.Empty;
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("delete from d_RechargeLog ");
			// condition is appended verbatim after where; for example "EmployeeID=5" gives "delete
			// from d_RechargeLog  where EmployeeID=5". Empty or whitespace text adds no where
			// clause, so every row is deleted. A null condition throws on Trim.
			if(condition.Trim()!="")
			{
				strSql.Append(" where "+condition);
			}
			int result = SqlExecuter.ExecuteSQL(CnString,strSql.ToString());
			if(result!=0)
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
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select * FROM d_RechargeLog");
			// Blank or whitespace condition returns every row of the table.
			if(condition.Trim()!="")
			{
				strSql.Append(" where "+condition);
			}
			// Open runs the query on CnString, and the rows come back through the recordset's
			// DataTable.
			Database.SqlRecordset ds = new SqlRecordset();
			ds.Open(strSql.ToString(),CnString);
			return ds.DataTable;
		}
		#endregion BasicMethod
	}
}
