/*
 * Persists and queries call records in d_OperatorCallRecord through SqlExecuter and SqlRecordset,
 * all bound to the connection string in CnString. Add and Update copy an OperatorCallRecord model
 * into named parameters. They signal failure with a nonzero result and copy the helper's last
 * exception message into strReturn. GetDataTable, PageSelect and SelectCount take raw SQL
 * condition text from the caller and splice it into their queries. SelectCount and PageSelect can
 * be paired: the count gives the number of rows matching a filter, and PageSelect returns one
 * numbered slice of those same rows, highest ID first.
 */
using TELSALIA.BillCommon.DataAccess.IDAL;
using System;
using System.Data.SqlClient;
using Database;
using System.Data;
using System.Text;
using System.Linq;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// OperatorCallRecordService
	/// </summary>
	public class OperatorCallRecordService:IOperatorCallRecordService
	{
		#region  属性
		/// <summary>
		/// Connection string passed to every database call; the parameterless constructor leaves it
		/// null until the property is assigned.
		/// </summary>
		private string _CnString;
		public string CnString
		{
			get
			{
				return _CnString;
			}
			set
			{
				_CnString = value;
			}
		}
		#endregion
		#region 构造函数
		public OperatorCallRecordService()
		{
		}
		public OperatorCallRecordService(string CnString)
		{
			this._CnString = CnString;
		}		
		#endregion
		
		#region  Method
		/// <summary>
		/// Inserts one row from the model; ID is not in the column list, so it is not written from
		/// the model.
		/// </summary>
		public int Add(Models.DataModel.OperatorCallRecord model, out string strReturn)
		{
			strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_OperatorCallRecord(");
			strSql.Append("CallNumber,Operating,Area,AreaName,CallMethod,CallID,ReservedFile,ExtensionNum,JobNum,TrueName,CallType,CallDate,StartTime,EndTime,CallDuration");
			strSql.Append(") values (");
			strSql.Append("@CallNumber,@Operating,@Area,@AreaName,@CallMethod,@CallID,@ReservedFile,@ExtensionNum,@JobNum,@TrueName,@CallType,@CallDate,@StartTime,@EndTime,@CallDuration");
			strSql.Append(") ");
			strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = new SqlParameter[]{
                    new SqlParameter("@CallNumber",SqlDbType.NVarChar,50),
                    new SqlParameter("@Operating",SqlDbType.NVarChar,500),
                    new SqlParameter("@Area",SqlDbType.NVarChar,50),
                    new SqlParameter("@AreaName",SqlDbType.NVarChar,50),
                    new SqlParameter("@CallMethod",SqlDbType.NVarChar,20),
                    new SqlParameter("@CallID",SqlDbType.NVarChar,100),
                    new SqlParameter("@ReservedFile",SqlDbType.NVarChar,50),
                    new SqlParameter("@ExtensionNum",SqlDbType.NVarChar,50),
                    new SqlParameter("@JobNum",SqlDbType.NVarChar,50),
                    new SqlParameter("@TrueName",SqlDbType.NVarChar,50),
                    new SqlParameter("@CallType",SqlDbType.NVarChar,50),
                    new SqlParameter("@CallDate",SqlDbType.DateTime),
                    new SqlParameter("@StartTime",SqlDbType.NVarChar,20),
                    new SqlParameter("@EndTime",SqlDbType.NVarChar,20),
                    new SqlParameter("@CallDuration",SqlDbType.NVarChar,20)};
			// Values are assigned by array index, so each index must match the parameter declared
			// at that position above. The fifteen values follow the column order.
			parameters[0].Value = model.CallNumber;
			parameters[1].Value = model.Operating;
			parameters[2].Value = model.Area;
			parameters[3].Value = model.AreaName;
			parameters[4].Value = model.CallMethod;
			parameters[5].Value = model.CallID;
			parameters[6].Value = model.ReservedFile;
			parameters[7].Value = model.ExtensionNum;
			parameters[8].Value = model.JobNum;
			parameters[9].Value = model.TrueName;
			parameters[10].Value = model.CallType;
			parameters[11].Value = model.CallDate;
			parameters[12].Value = model.StartTime;
			parameters[13].Value = model.EndTime;
			parameters[14].Value = model.CallDuration;
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);

            // A nonzero result is treated as failure and strReturn receives
            // SqlExecuter.LastException.Message; a zero result leaves strReturn empty.
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
		}
		
        /// <summary>
        /// Updates the row whose ID equals model.ID; CallID has no set clause, so its stored value
        /// is left unchanged.
        /// </summary>
        public int Update(Models.DataModel.OperatorCallRecord model, out string strReturn)
		{
			strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_OperatorCallRecord set ");
			strSql.Append(" CallNumber = @CallNumber , ");
			strSql.Append(" Operating = @Operating , ");
			strSql.Append(" Area = @Area , ");
			strSql.Append(" AreaName = @AreaName , ");
			strSql.Append(" CallMethod = @CallMethod , ");
			strSql.Append(" ReservedFile = @ReservedFile , ");
			strSql.Append(" ExtensionNum = @ExtensionNum , ");
			strSql.Append(" JobNum = @JobNum , ");
			strSql.Append(" TrueName = @TrueName , ");
			strSql.Append(" CallType = @CallType , ");
			strSql.Append(" CallDate = @CallDate , ");
			strSql.Append(" StartTime = @StartTime , ");
			strSql.Append(" EndTime = @EndTime , ");
			strSql.Append(" CallDuration = @CallDuration  ");
			strSql.Append(" where ID=@ID ");
            // SqlParameter binds to the SQL text by name, so the position of @ID here does not
            // matter to the statement, but the index-based value assignments below depend on it.
            SqlParameter[] parameters = new SqlParameter[]{
                    new SqlParameter("@CallNumber",SqlDbType.NVarChar,50),
                    new SqlParameter("@Operating",SqlDbType.NVarChar,500),
                    new SqlParameter("@Area",SqlDbType.NVarChar,50),
                    new SqlParameter("@AreaName",SqlDbType.NVarChar,50),
                    new SqlParameter("@CallMethod",SqlDbType.NVarChar,20),
                    new SqlParameter("@ID",SqlDbType.Int,11),
                    new SqlParameter("@ReservedFile",SqlDbType.NVarChar,50),
                    new SqlParameter("@ExtensionNum",SqlDbType.NVarChar,50),
                    new SqlParameter("@JobNum",SqlDbType.NVarChar,50),
                    new SqlParameter("@TrueName",SqlDbType.NVarChar,50),
                    new SqlParameter("@CallType",SqlDbType.NVarChar,50),
                    new SqlParameter("@CallDate",SqlDbType.DateTime),
                    new SqlParameter("@StartTime",SqlDbType.NVarChar,20),
                    new SqlParameter("@EndTime",SqlDbType.NVarChar,20),
                    new SqlParameter("@CallDuration",SqlDbType.NVarChar,20)};
			parameters[0].Value = model.CallNumber;
			parameters[1].Value = model.Operating;
			parameters[2].Value = model.Area;
			parameters[3].Value = model.AreaName;
			parameters[4].Value = model.CallMethod;
			// Index 5 is @ID in the declaration above, not ReservedFile; moving any declaration
			// means renumbering these assignments.
			parameters[5].Value = model.ID;
			parameters[6].Value = model.ReservedFile;
			parameters[7].Value = model.ExtensionNum;
			parameters[8].Value = model.JobNum;
			parameters[9].Value = model.TrueName;
			parameters[10].Value = model.CallType;
			parameters[11].Value = model.CallDate;
			parameters[12].Value = model.StartTime;
			parameters[13].Value = model.EndTime;
			parameters[14].Value = model.CallDuration;
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        
		public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * FROM d_OperatorCallRecord");
			// The condition is raw SQL placed after " where ", for example "JobNum='1001'". Blank
			// or whitespace-only text returns the whole table, and null throws on Trim.
			if(condition.Trim()!="")
			{
				strSql.Append(" where "+condition);
			}
            SqlRecordset oRecordset = new SqlRecordset();
            oRecordset.Open(strSql.ToString(), CnString);
            return oRecordset.DataTable;
 		}

        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Pages are 1-based: PageIndex 3 with PageSize 20 gives beginIndex 41 and endIndex 60,
            // so rows 41 to 60 are returned. PageIndex 0 gives -19 to 0 and an empty table.
            int beginIndex = (PageIndex - 1) * PageSize + 1;
            int endIndex = PageIndex * PageSize;
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }
            // The filter sits inside the subquery, so ROW_NUMBER counts only matching rows and
            // page boundaries stay contiguous. Numbering runs by ID descending, so page 1 holds
            // the highest IDs, and the extra "rows" column appears in the returned DataTable.
            string sql = string.Format(@"select * from (select ROW_NUMBER() over(order by ID desc) as rows,* from d_OperatorCallRecord {0}) as t where t.rows>={1} and t.rows<={2}", strWhere, beginIndex, endIndex);
            SqlRecordset oRecordset = new SqlRecordset();
            oRecordset.Open(sql, CnString);
            return oRecordset.DataTable;
        }

        public int SelectCount(string Where)
        {
            string strWhere = "";
            // IsNullOrEmpty treats null and "" alike and counts the whole table, whereas
            // GetDataTable throws on a null condition.
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            string sql = @"select count(ID) from d_OperatorCallRecord " + strWhere;
            // With the same Where text as PageSelect, this count equals the highest row number
            // PageSelect can return.
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString, sql));
        }	
		#endregion Method
	}
}
