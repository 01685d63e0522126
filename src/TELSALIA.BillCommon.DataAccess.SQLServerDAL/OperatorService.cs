/*
 * Stores, edits, deletes and queries operator call-rate rows in the SQL Server table d_operator,
 * through the Database helper classes SqlExecuter, SqlDatabase and SqlRecordset. Every method
 * builds its SQL text in a StringBuilder and runs it against CnString, so that connection string
 * must be set before any call. Add, Update, GetModel and Exists pass values as typed
 * SqlParameters. Delete, GetDataTable and both GetObject overloads instead splice caller-supplied
 * WHERE, column and ORDER BY text straight into the statement. Add and Update return an int and
 * report through an out string; the read methods return a model, a DataTable, a bool or a raw
 * scalar.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.BusinessLogic.Common;
using Database;
using TELSALIA.BillCommon.DataAccess.IDAL;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:Operator
	/// </summary>	
	public class OperatorService : IOperatorService
	{
		#region  SQL连接串
		/// <summary>
		/// Backing field for CnString; it is set only by the string constructor or the property
		/// setter.
		/// </summary>
		private string _CnString;
		/// <summary>
		/// Connection string handed to every database call in this class; nothing here checks that
		/// it is non-null or non-empty.
		/// </summary>
		public string CnString
		{
            set { _CnString = value; }
            get { return _CnString; }
		}        
        #endregion
		/// <summary>
		/// Leaves CnString null, so the caller must assign the property before running any query.
		/// </summary>
		public OperatorService()
		{}
		public OperatorService(string CnString)
		{
            this._CnString = CnString;
		}
		#region  BasicMethod
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Operator model, out string strReturn)
		{
            // Nothing in Add assigns strReturn after this, so it always comes back empty.
            strReturn = string.Empty;
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("insert into d_operator(");
			// OperatorID is not in the insert column list; the new row's key is read back through
			// the trailing select @@IDENTITY instead.
			strSql.Append("CallInAfterDuration,CallInAfterRate,IsFixPhoneCallIn,MobileCallOutStartDuration,MobileCallOutStartRate,MobileCallOutAfterDuration,MobileCallOutAfterRate,MobileCallInStartDuration,MobileCallInStartRate,MobileCallInAfterDuration,OperatorName,MobileCallInAfterRate,IsMobileCallIn,IsDefault,AreaCode,CallOutStartDuration,CallOutStartRate,CallOutAfterDuration,CallOutAfterRate,CallInStartDuration,CallInStartRate");
			strSql.Append(") values (");
			strSql.Append("@CallInAfterDuration,@CallInAfterRate,@IsFixPhoneCallIn,@MobileCallOutStartDuration,@MobileCallOutStartRate,@MobileCallOutAfterDuration,@MobileCallOutAfterRate,@MobileCallInStartDuration,@MobileCallInStartRate,@MobileCallInAfterDuration,@OperatorName,@MobileCallInAfterRate,@IsMobileCallIn,@IsDefault,@AreaCode,@CallOutStartDuration,@CallOutStartRate,@CallOutAfterDuration,@CallOutAfterRate,@CallInStartDuration,@CallInStartRate");
			// The batch ends with select @@IDENTITY, so the scalar result is the identity value
			// SQL Server generated for this insert in the current session.
			strSql.Append(") ;select @@IDENTITY");
			// The array order matches the column list above, and the index-based assignments below
			// depend on that order: index 10 must stay @OperatorName and index 14 @AreaCode. The
			// VarChar size of 50 means a longer OperatorName or AreaCode is cut to 50 characters
			// when sent.
			SqlParameter[] parameters = {
					new SqlParameter("@CallInAfterDuration", SqlDbType.Int,11),
					new SqlParameter("@CallInAfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@IsFixPhoneCallIn", SqlDbType.Int,11),
					new SqlParameter("@MobileCallOutStartDuration", SqlDbType.Int,11),
					new SqlParameter("@MobileCallOutStartRate", SqlDbType.Decimal,9),
					new SqlParameter("@MobileCallOutAfterDuration", SqlDbType.Int,11),
					new SqlParameter("@MobileCallOutAfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@MobileCallInStartDuration", SqlDbType.Int,11),
					new SqlParameter("@MobileCallInStartRate", SqlDbType.Decimal,9),
					new SqlParameter("@MobileCallInAfterDuration", SqlDbType.Int,11),
					new SqlParameter("@OperatorName", SqlDbType.VarChar,50),
					new SqlParameter("@MobileCallInAfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@IsMobileCallIn", SqlDbType.Int,11),
					new SqlParameter("@IsDefault", SqlDbType.Int,11),
					new SqlParameter("@AreaCode", SqlDbType.VarChar,50),
					new SqlParameter("@CallOutStartDuration", SqlDbType.Int,11),
					new SqlParameter("@CallOutStartRate", SqlDbType.Decimal,9),
					new SqlParameter("@CallOutAfterDuration", SqlDbType.Int,11),
					new SqlParameter("@CallOutAfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@CallInStartDuration", SqlDbType.Int,11),
					new SqlParameter("@CallInStartRate", SqlDbType.Decimal,9)};
			// Every model property goes through CommValidate.ConvertEmptyOrNull before it is sent,
			// so what reaches the database is that helper's result, not the raw property value.
			parameters[0].Value =CommValidate.ConvertEmptyOrNull(model.CallInAfterDuration);
			parameters[1].Value =CommValidate.ConvertEmptyOrNull(model.CallInAfterRate);
			parameters[2].Value =CommValidate.ConvertEmptyOrNull(model.IsFixPhoneCallIn);
			parameters[3].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallOutStartDuration);
			parameters[4].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallOutStartRate);
			parameters[5].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallOutAfterDuration);
			parameters[6].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallOutAfterRate);
			parameters[7].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallInStartDuration);
			parameters[8].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallInStartRate);
			parameters[9].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallInAfterDuration);
			parameters[10].Value =CommValidate.ConvertEmptyOrNull(model.OperatorName);
			parameters[11].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallInAfterRate);
			parameters[12].Value =CommValidate.ConvertEmptyOrNull(model.IsMobileCallIn);
			parameters[13].Value =CommValidate.ConvertEmptyOrNull(model.IsDefault);
			parameters[14].Value =CommValidate.ConvertEmptyOrNull(model.AreaCode);
			parameters[15].Value =CommValidate.ConvertEmptyOrNull(model.CallOutStartDuration);
			parameters[16].Value =CommValidate.ConvertEmptyOrNull(model.CallOutStartRate);
			parameters[17].Value =CommValidate.ConvertEmptyOrNull(model.CallOutAfterDuration);
			parameters[18].Value =CommValidate.ConvertEmptyOrNull(model.CallOutAfterRate);
			parameters[19].Value =CommValidate.ConvertEmptyOrNull(model.CallInStartDuration);
			parameters[20].Value =CommValidate.ConvertEmptyOrNull(model.CallInStartRate);			
            // The insert and the identity select run as one scalar call, so the returned object is
            // the generated key.
            object obj = Database.SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString(), parameters);
            // A null or blank scalar result is treated as failure, and the method returns 0
            // instead of a key.
            if (obj != null && obj.ToString().Trim().Length > 0)
			{
				// Example: @@IDENTITY comes back as a numeric value such as 17, its ToString gives
				// "17", and int.Parse turns that into 17.
				return int.Parse(obj.ToString());
			}
			else
			{
				return 0;
			}
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Operator model, out string strReturn)
		{
            // Cleared first so that strReturn is always assigned, as an out parameter must be.
            strReturn = string.Empty;
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("update d_operator set ");
			strSql.Append(" CallInAfterDuration = @CallInAfterDuration , ");
			strSql.Append(" CallInAfterRate = @CallInAfterRate , ");
			strSql.Append(" IsFixPhoneCallIn = @IsFixPhoneCallIn , ");
			strSql.Append(" MobileCallOutStartDuration = @MobileCallOutStartDuration , ");
			strSql.Append(" MobileCallOutStartRate = @MobileCallOutStartRate , ");
			strSql.Append(" MobileCallOutAfterDuration = @MobileCallOutAfterDuration , ");
			strSql.Append(" MobileCallOutAfterRate = @MobileCallOutAfterRate , ");
			strSql.Append(" MobileCallInStartDuration = @MobileCallInStartDuration , ");
			strSql.Append(" MobileCallInStartRate = @MobileCallInStartRate , ");
			strSql.Append(" MobileCallInAfterDuration = @MobileCallInAfterDuration , ");
			strSql.Append(" OperatorName = @OperatorName , ");
			strSql.Append(" MobileCallInAfterRate = @MobileCallInAfterRate , ");
			strSql.Append(" IsMobileCallIn = @IsMobileCallIn , ");
			strSql.Append(" IsDefault = @IsDefault , ");
			strSql.Append(" AreaCode = @AreaCode , ");
			strSql.Append(" CallOutStartDuration = @CallOutStartDuration , ");
			strSql.Append(" CallOutStartRate = @CallOutStartRate , ");
			strSql.Append(" CallOutAfterDuration = @CallOutAfterDuration , ");
			strSql.Append(" CallOutAfterRate = @CallOutAfterRate , ");
			strSql.Append(" CallInStartDuration = @CallInStartDuration , ");
			strSql.Append(" CallInStartRate = @CallInStartRate  ");
			// Only rows whose IsDefault is 0 are updated. A row with any other IsDefault value is
			// left untouched even when its OperatorID matches. The statement also writes IsDefault
			// itself, so an update can change a row's default flag.
			strSql.Append(" where OperatorID=@OperatorID AND IsDefault=0 ");
			// @OperatorID is first here, so every later index is one higher than in Add. For
			// example, @IsDefault is parameters[14] here but parameters[13] in Add, and the
			// assignments below follow this order.
			SqlParameter[] parameters = {
					new SqlParameter("@OperatorID", SqlDbType.Int,11),
					new SqlParameter("@CallInAfterDuration", SqlDbType.Int,11),
					new SqlParameter("@CallInAfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@IsFixPhoneCallIn", SqlDbType.Int,11),
					new SqlParameter("@MobileCallOutStartDuration", SqlDbType.Int,11),
					new SqlParameter("@MobileCallOutStartRate", SqlDbType.Decimal,9),
					new SqlParameter("@MobileCallOutAfterDuration", SqlDbType.Int,11),
					new SqlParameter("@MobileCallOutAfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@MobileCallInStartDuration", SqlDbType.Int,11),
					new SqlParameter("@MobileCallInStartRate", SqlDbType.Decimal,9),
					new SqlParameter("@MobileCallInAfterDuration", SqlDbType.Int,11),
					new SqlParameter("@OperatorName", SqlDbType.VarChar,50),
					new SqlParameter("@MobileCallInAfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@IsMobileCallIn", SqlDbType.Int,11),
					new SqlParameter("@IsDefault", SqlDbType.Int,11),
					new SqlParameter("@AreaCode", SqlDbType.VarChar,50),
					new SqlParameter("@CallOutStartDuration", SqlDbType.Int,11),
					new SqlParameter("@CallOutStartRate", SqlDbType.Decimal,9),
					new SqlParameter("@CallOutAfterDuration", SqlDbType.Int,11),
					new SqlParameter("@CallOutAfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@CallInStartDuration", SqlDbType.Int,11),
					new SqlParameter("@CallInStartRate", SqlDbType.Decimal,9)};
			// The model's OperatorID selects the row to change. It is passed through the same
			// conversion helper as the data fields.
			parameters[0].Value =CommValidate.ConvertEmptyOrNull(model.OperatorID);
			parameters[1].Value =CommValidate.ConvertEmptyOrNull(model.CallInAfterDuration);
			parameters[2].Value =CommValidate.ConvertEmptyOrNull(model.CallInAfterRate);
			parameters[3].Value =CommValidate.ConvertEmptyOrNull(model.IsFixPhoneCallIn);
			parameters[4].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallOutStartDuration);
			parameters[5].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallOutStartRate);
			parameters[6].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallOutAfterDuration);
			parameters[7].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallOutAfterRate);
			parameters[8].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallInStartDuration);
			parameters[9].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallInStartRate);
			parameters[10].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallInAfterDuration);
			parameters[11].Value =CommValidate.ConvertEmptyOrNull(model.OperatorName);
			parameters[12].Value =CommValidate.ConvertEmptyOrNull(model.MobileCallInAfterRate);
			parameters[13].Value =CommValidate.ConvertEmptyOrNull(model.IsMobileCallIn);
			parameters[14].Value =CommValidate.ConvertEmptyOrNull(model.IsDefault);
			parameters[15].Value =CommValidate.ConvertEmptyOrNull(model.AreaCode);
			parameters[16].Value =CommValidate.ConvertEmptyOrNull(model.CallOutStartDuration);
			parameters[17].Value =CommValidate.ConvertEmptyOrNull(model.CallOutStartRate);
			parameters[18].Value =CommValidate.ConvertEmptyOrNull(model.CallOutAfterDuration);
			parameters[19].Value =CommValidate.ConvertEmptyOrNull(model.CallOutAfterRate);
			parameters[20].Value =CommValidate.ConvertEmptyOrNull(model.CallInStartDuration);
			parameters[21].Value =CommValidate.ConvertEmptyOrNull(model.CallInStartRate);
            // Whatever ExecuteSQL returns is handed back to the caller unchanged.
            int result = Database.SqlExecuter.ExecuteSQL(this.CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return result;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
        public int Delete(string condition, out string strReturn)
		{
            // Cleared first so that strReturn is always assigned before the database call.
            strReturn = string.Empty;
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
			strSql.Append("delete from d_operator ");
            // The condition is raw SQL text appended after WHERE. An empty or whitespace-only
            // condition adds no WHERE clause, so the statement deletes every row in d_operator. A
            // null condition throws NullReferenceException at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Runs with no parameters, so any values inside the condition text must already be
            // written as SQL literals.
            int result = Database.SqlExecuter.ExecuteSQL(this.CnString, strSql.ToString());                 
            if (result != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return result;
		}	
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public TELSALIA.BillCommon.Models.DataModel.Operator GetModel(int OperatorID)
		{
			StringBuilder strSql=new StringBuilder();
			// Column list is named explicitly, and each column is read back by name below, so
			// adding a column means changing both this list and the reader block.
			strSql.Append("select OperatorID, CallInAfterDuration, CallInAfterRate, IsFixPhoneCallIn, MobileCallOutStartDuration, MobileCallOutStartRate, MobileCallOutAfterDuration, MobileCallOutAfterRate, MobileCallInStartDuration, MobileCallInStartRate, MobileCallInAfterDuration, OperatorName, MobileCallInAfterRate, IsMobileCallIn, IsDefault, AreaCode, CallOutStartDuration, CallOutStartRate, CallOutAfterDuration, CallOutAfterRate, CallInStartDuration, CallInStartRate  ");
			strSql.Append("  from d_operator ");
			strSql.Append(" where OperatorID=@OperatorID");
			SqlParameter[] parameters = {
					new SqlParameter("@OperatorID", SqlDbType.Int)			};
			// The key is the only parameter, bound as an Int.
			parameters[0].Value = OperatorID;
			
            // Created before the read, and discarded when no row matches.
            TELSALIA.BillCommon.Models.DataModel.Operator model = new TELSALIA.BillCommon.Models.DataModel.Operator();
			// The argument order here is SQL text first and connection string second. This is the
			// reverse of the SqlExecuter calls elsewhere in the class.
			SqlDataReader dr = Database.SqlDatabase.GetDataReader(strSql.ToString(), this.CnString, parameters);
			// Only the first row is read. OperatorID is used as the key, so normally at most one
			// row is expected.
			if(dr.Read())
			{
				// A database NULL arrives as DBNull, whose ToString is empty. That check leaves
				// the model property at its default value instead of calling Parse on an empty
				// string.
				if(dr["OperatorID"]!=null && dr["OperatorID"].ToString()!="")
				{
					// Numeric columns are read by formatting the value to a string and then
					// parsing it. Decimal rates round-trip because ToString and Parse both use the
					// current culture.
					model.OperatorID=int.Parse(dr["OperatorID"].ToString());
				}
				if(dr["CallInAfterDuration"]!=null && dr["CallInAfterDuration"].ToString()!="")
				{
					model.CallInAfterDuration=int.Parse(dr["CallInAfterDuration"].ToString());
				}
				if(dr["CallInAfterRate"]!=null && dr["CallInAfterRate"].ToString()!="")
				{
					model.CallInAfterRate=decimal.Parse(dr["CallInAfterRate"].ToString());
				}
				if(dr["IsFixPhoneCallIn"]!=null && dr["IsFixPhoneCallIn"].ToString()!="")
				{
					model.IsFixPhoneCallIn=int.Parse(dr["IsFixPhoneCallIn"].ToString());
				}
				if(dr["MobileCallOutStartDuration"]!=null && dr["MobileCallOutStartDuration"].ToString()!="")
				{
					model.MobileCallOutStartDuration=int.Parse(dr["MobileCallOutStartDuration"].ToString());
				}
				if(dr["MobileCallOutStartRate"]!=null && dr["MobileCallOutStartRate"].ToString()!="")
				{
					model.MobileCallOutStartRate=decimal.Parse(dr["MobileCallOutStartRate"].ToString());
				}
				if(dr["MobileCallOutAfterDuration"]!=null && dr["MobileCallOutAfterDuration"].ToString()!="")
				{
					model.MobileCallOutAfterDuration=int.Parse(dr["MobileCallOutAfterDuration"].ToString());
				}
				if(dr["MobileCallOutAfterRate"]!=null && dr["MobileCallOutAfterRate"].ToString()!="")
				{
					model.MobileCallOutAfterRate=decimal.Parse(dr["MobileCallOutAfterRate"].ToString());
				}
				if(dr["MobileCallInStartDuration"]!=null && dr["MobileCallInStartDuration"].ToString()!="")
				{
					model.MobileCallInStartDuration=int.Parse(dr["MobileCallInStartDuration"].ToString());
				}
				if(dr["MobileCallInStartRate"]!=null && dr["MobileCallInStartRate"].ToString()!="")
				{
					model.MobileCallInStartRate=decimal.Parse(dr["MobileCallInStartRate"].ToString());
				}
				if(dr["MobileCallInAfterDuration"]!=null && dr["MobileCallInAfterDuration"].ToString()!="")
				{
					model.MobileCallInAfterDuration=int.Parse(dr["MobileCallInAfterDuration"].ToString());
				}
				if(dr["OperatorName"]!=null && dr["OperatorName"].ToString()!="")
				{
					// String columns are copied as text. A NULL or empty OperatorName leaves the
					// model's own default in place.
					model.OperatorName=dr["OperatorName"].ToString();
				}
				if(dr["MobileCallInAfterRate"]!=null && dr["MobileCallInAfterRate"].ToString()!="")
				{
					model.MobileCallInAfterRate=decimal.Parse(dr["MobileCallInAfterRate"].ToString());
				}
				if(dr["IsMobileCallIn"]!=null && dr["IsMobileCallIn"].ToString()!="")
				{
					model.IsMobileCallIn=int.Parse(dr["IsMobileCallIn"].ToString());
				}
				if(dr["IsDefault"]!=null && dr["IsDefault"].ToString()!="")
				{
					model.IsDefault=int.Parse(dr["IsDefault"].ToString());
				}
				if(dr["AreaCode"]!=null && dr["AreaCode"].ToString()!="")
				{
					model.AreaCode=dr["AreaCode"].ToString();
				}
				if(dr["CallOutStartDuration"]!=null && dr["CallOutStartDuration"].ToString()!="")
				{
					model.CallOutStartDuration=int.Parse(dr["CallOutStartDuration"].ToString());
				}
				if(dr["CallOutStartRate"]!=null && dr["CallOutStartRate"].ToString()!="")
				{
					model.CallOutStartRate=decimal.Parse(dr["CallOutStartRate"].ToString());
				}
				if(dr["CallOutAfterDuration"]!=null && dr["CallOutAfterDuration"].ToString()!="")
				{
					model.CallOutAfterDuration=int.Parse(dr["CallOutAfterDuration"].ToString());
				}
				if(dr["CallOutAfterRate"]!=null && dr["CallOutAfterRate"].ToString()!="")
				{
					model.CallOutAfterRate=decimal.Parse(dr["CallOutAfterRate"].ToString());
				}
				if(dr["CallInStartDuration"]!=null && dr["CallInStartDuration"].ToString()!="")
				{
					model.CallInStartDuration=int.Parse(dr["CallInStartDuration"].ToString());
				}
				if(dr["CallInStartRate"]!=null && dr["CallInStartRate"].ToString()!="")
				{
					model.CallInStartRate=decimal.Parse(dr["CallInStartRate"].ToString());
				}
				// The reader is closed before returning on this path and on the no-row path below.
				dr.Close();
				return model;
			}
			else
			{
				dr.Close();
				// null, not an empty model, signals that no row has this OperatorID.
				return null;
			}
		}
        /// <summary>
        /// Returns all columns of the matching rows, ordered by OperatorID. The condition is raw
        /// SQL placed after WHERE, and an empty condition returns the whole table.
        /// </summary>
        public DataTable GetDataTable(string condition)
		{
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            strSql.Append("select * FROM d_operator");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // ORDER BY is appended after the optional WHERE clause, so the condition text must not
            // contain its own ORDER BY.
            strSql.Append(" order by OperatorID");
            // SqlRecordset opens the query, and its DataTable property holds the result that is
            // returned.
            Database.SqlRecordset rds = new Database.SqlRecordset();
            rds.Open(strSql.ToString(), this.CnString);
            return rds.DataTable;				
		}
        /// <summary>
        /// 是否存在相同的运营商记录
        /// </summary>
        /// <param name="OperatorID"></param>
        /// <returns></returns>
        public bool Exists(int OperatorID)
        {
            System.Text.StringBuilder strSql = new System.Text.StringBuilder();
            // count() always yields one row, so the scalar is the number of rows with this
            // OperatorID.
            strSql.Append("select count(OperatorID) from d_operator");
            strSql.Append(" where ");
            strSql.Append(" OperatorID = @OperatorID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@OperatorID", SqlDbType.Int)			};
            parameters[0].Value = OperatorID;

            object obj = Database.SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString(), parameters);
            // Compares the count's text with "0". A count of 0 or a null scalar gives false, and
            // any other count, such as 1 or a duplicate count of 2, gives true.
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
        /// Returns a single scalar for one column expression, unconverted, with the type chosen by
        /// the database. filedName is inserted verbatim into the select list, so it may be a column
        /// name or an expression such as count(*).
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_operator ", filedName);
            // Only an empty condition skips the WHERE clause. A null condition throws
            // NullReferenceException at Length.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // A null parameter array is passed because every value is already in the SQL text.
            return Database.SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// Same as the two-argument overload, plus an optional ORDER BY. Ordering decides which row
        /// comes first, and so which value the scalar returns.
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_operator ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // Example: filedName "OperatorName", condition "" and orderField "OperatorID desc"
            // produce "select OperatorName from d_operator  ORDER BY OperatorID desc".
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return Database.SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString(), null);
        }
		#endregion  BasicMethod
	}
}
