/*
 * Reads and writes rows of the d_operatorfavorable table. Each row holds a favorable type, an
 * operator ID, start and end dates, four call-out and call-in rates, and an IsCallIn value. All
 * calls go through the Database helpers and use the connection string in CnString, which must be
 * set before use. Add, Update and Delete run through SqlExecuter.ExecuteSQL and treat any result
 * other than 0 as a failure, copying SqlExecuter.LastException's message into strReturn. The read
 * methods return an existence check, a single value, a filled model or a DataTable. Record fields
 * are bound as parameters, while condition, field-name and order arguments are pasted into the SQL
 * as raw text.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using Database;


namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:Operatorfavorable
	/// </summary>
	public class OperatorfavorableService :IOperatorfavorableService
	{
		/// <summary>
		/// Connection string used by every query. It stays null after the parameterless constructor
		/// until CnString is assigned.
		/// </summary>
		private string _CnString = null;
		public string CnString
		{
			get { return _CnString; }
			set { _CnString = value; }
		}

		public OperatorfavorableService()
		{
		}
        /// <summary>
        /// Stores the connection string that every later query in this instance uses.
        /// </summary>
        public OperatorfavorableService(string CnString)
        {
            _CnString = CnString;
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Operatorfavorable model, out string strReturn)
		{
            strReturn = string.Empty;

            StringBuilder strSql = new StringBuilder();
			// OperatorFavorableID is not inserted, so its value is left to the table's own
			// definition.
			strSql.Append("insert into d_operatorfavorable(");
            strSql.Append("FavorableType,OperatorID,StartDate,EndDate,CallOutStartRate,CallOutAfterRate,CallInStartRate,CallInAfterRate,IsCallIn");
			strSql.Append(") values (");
            strSql.Append("@FavorableType,@OperatorID,@StartDate,@EndDate,@CallOutStartRate,@CallOutAfterRate,@CallInStartRate,@CallInAfterRate,@IsCallIn");
			strSql.Append(") ");
			// The order of this array fixes the indexes used below: index 0 is @FavorableType and
			// index 8 is @IsCallIn. The dates are bound as DateTime and the four rates as Decimal.
			SqlParameter[] parameters = {
					new SqlParameter("@FavorableType", SqlDbType.Int,11),
					new SqlParameter("@OperatorID", SqlDbType.Int,11),
					new SqlParameter("@StartDate", SqlDbType.DateTime),
					new SqlParameter("@EndDate", SqlDbType.DateTime),
					new SqlParameter("@CallOutStartRate", SqlDbType.Decimal,9),
					new SqlParameter("@CallOutAfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@CallInStartRate", SqlDbType.Decimal,9),
					new SqlParameter("@CallInAfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@IsCallIn", SqlDbType.Int,11)};
			
			// Every model value goes through CommValidate.ConvertEmptyOrNull before binding, and
			// whatever it returns becomes the parameter value.
			parameters[0].Value =  CommValidate.ConvertEmptyOrNull(model.FavorableType);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.OperatorID);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.StartDate);
			parameters[3].Value =  CommValidate.ConvertEmptyOrNull(model.EndDate);
			parameters[4].Value =  CommValidate.ConvertEmptyOrNull(model.CallOutStartRate);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallOutAfterRate);
			parameters[6].Value =  CommValidate.ConvertEmptyOrNull(model.CallInStartRate);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.CallInAfterRate);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.IsCallIn);
           
            // Only 0 counts as success. Any other result copies SqlExecuter.LastException's
            // message into strReturn and is returned unchanged.
            int result = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Operatorfavorable model, out string strReturn)
		{
            strReturn = string.Empty;

			StringBuilder strSql=new StringBuilder();
			// Every data column is overwritten from the model, including both dates and all four
			// rates. A caller changing one field must therefore pass a model that carries the
			// current values of all the others.
			strSql.Append("update d_operatorfavorable set ");
			strSql.Append(" FavorableType = @FavorableType , ");
			strSql.Append(" OperatorID = @OperatorID , ");
			strSql.Append(" StartDate = @StartDate , ");
			strSql.Append(" EndDate = @EndDate , ");
            strSql.Append(" CallOutStartRate = @CallOutStartRate , ");
            strSql.Append(" CallOutAfterRate = @CallOutAfterRate , ");
            strSql.Append(" CallInStartRate = @CallInStartRate , ");
            strSql.Append(" CallInAfterRate = @CallInAfterRate , ");
			strSql.Append(" IsCallIn = @IsCallIn  ");
			// Only the row with the model's OperatorFavorableID changes; if no row matches,
			// nothing changes.
			strSql.Append(" where OperatorFavorableID=@OperatorFavorableID ");
			// SqlClient binds these by name, so the ID can be first here and last in the SQL. The
			// indexed assignments below must follow this array's order.
			SqlParameter[] parameters = {
					new SqlParameter("@OperatorFavorableID", SqlDbType.Int,11),
					new SqlParameter("@FavorableType", SqlDbType.Int,11),
					new SqlParameter("@OperatorID", SqlDbType.Int,11),
					new SqlParameter("@StartDate", SqlDbType.DateTime),
					new SqlParameter("@EndDate", SqlDbType.DateTime),
					new SqlParameter("@CallOutStartRate", SqlDbType.Decimal,9),
					new SqlParameter("@CallOutAfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@CallInStartRate", SqlDbType.Decimal,9),
					new SqlParameter("@CallInAfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@IsCallIn", SqlDbType.Int,11)};
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.OperatorFavorableID);
			parameters[1].Value =  CommValidate.ConvertEmptyOrNull(model.FavorableType);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.OperatorID);
			parameters[3].Value =  CommValidate.ConvertEmptyOrNull(model.StartDate);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.EndDate);
			parameters[5].Value =  CommValidate.ConvertEmptyOrNull(model.CallOutStartRate);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CallOutAfterRate);
			parameters[7].Value =  CommValidate.ConvertEmptyOrNull(model.CallInStartRate);
			parameters[8].Value =  CommValidate.ConvertEmptyOrNull(model.CallInAfterRate);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.IsCallIn);
           
            int result = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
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
            strReturn = string.Empty;

			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from d_operatorfavorable ");

            // A blank or whitespace-only condition adds no where clause, so every row of the table
            // is deleted. A null condition throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // No parameters are passed, so the condition must carry its values as SQL literals.
            int result = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return result;
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
        public bool Exists(int OperatorFavorableID)
		{
			StringBuilder strSql=new StringBuilder();
            // Counts the rows with this ID; the count is checked as text below.
            strSql.Append("select count(OperatorFavorableID) from d_operatorfavorable");
			strSql.Append(" where ");
			strSql.Append(" OperatorFavorableID = @OperatorFavorableID  ");
			
			SqlParameter[] parameters = {
					new SqlParameter("@OperatorFavorableID", SqlDbType.Int)
			};
			parameters[0].Value = OperatorFavorableID;

			object obj = Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);   
			// A null result or a count that prints as "0" means absent. Any other count, including
			// one above 1, means the record exists.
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
		/// 获取单条数据
		/// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName becomes the select list as given, so an expression such as max(EndDate) or
            // count(*) works.
            strSql.AppendFormat("select {0} from d_operatorfavorable ", filedName);

            // The test is on Length, so a condition of only spaces still adds a where clause. A
            // null condition throws.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            // The scalar comes back uncast, and the caller converts it.
            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// Adds an ORDER BY to the two-argument form, which decides which matching row supplies the
        /// value. An empty orderField adds no ordering.
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_operatorfavorable ", filedName);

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

            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public TELSALIA.BillCommon.Models.DataModel.Operatorfavorable GetModel(int OperatorFavorableID)
		{
			
			StringBuilder strSql=new StringBuilder();
            // Every column name read from dataReader below must appear in this list.
            strSql.Append("select OperatorFavorableID, FavorableType, OperatorID, StartDate, EndDate, CallOutStartRate, CallOutAfterRate, CallInStartRate, CallInAfterRate, IsCallIn  ");
            strSql.Append("  from d_operatorfavorable ");
			strSql.Append(" where OperatorFavorableID=@OperatorFavorableID");
			SqlParameter[] parameters = {
					new SqlParameter("@OperatorFavorableID", SqlDbType.Int)			};
			parameters[0].Value = OperatorFavorableID;

            TELSALIA.BillCommon.Models.DataModel.Operatorfavorable model = new TELSALIA.BillCommon.Models.DataModel.Operatorfavorable();
			// The reader is closed in both branches before the method returns.
			SqlDataReader dataReader = Database.SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
			if(dataReader.Read())
			{
								// A column is copied only when its text is non-empty. A database
								// NULL prints as an empty string, so the model keeps its default
								// for that field.
								if(dataReader["OperatorFavorableID"]!=null && dataReader["OperatorFavorableID"].ToString()!="")
				{
					model.OperatorFavorableID=int.Parse(dataReader["OperatorFavorableID"].ToString());
				}
								if(dataReader["FavorableType"]!=null && dataReader["FavorableType"].ToString()!="")
				{
					model.FavorableType=int.Parse(dataReader["FavorableType"].ToString());
				}
								if(dataReader["OperatorID"]!=null && dataReader["OperatorID"].ToString()!="")
				{
					model.OperatorID=int.Parse(dataReader["OperatorID"].ToString());
				}
								if(dataReader["StartDate"]!=null && dataReader["StartDate"].ToString()!="")
				{
					// Dates and rates are turned to text and parsed back with DateTime.Parse and
					// decimal.Parse, both under the current culture. Text that does not parse
					// throws here.
					model.StartDate=DateTime.Parse(dataReader["StartDate"].ToString());
				}
								if(dataReader["EndDate"]!=null && dataReader["EndDate"].ToString()!="")
				{
					model.EndDate=DateTime.Parse(dataReader["EndDate"].ToString());
				}
								if(dataReader["CallOutStartRate"]!=null && dataReader["CallOutStartRate"].ToString()!="")
                {
                    model.CallOutStartRate = decimal.Parse(dataReader["CallOutStartRate"].ToString());
				}
								if(dataReader["CallOutAfterRate"]!=null && dataReader["CallOutAfterRate"].ToString()!="")
                {
                    model.CallOutAfterRate = decimal.Parse(dataReader["CallOutAfterRate"].ToString());
				}
								if(dataReader["CallInStartRate"]!=null && dataReader["CallInStartRate"].ToString()!="")
                {
                    model.CallInStartRate = decimal.Parse(dataReader["CallInStartRate"].ToString());
				}
								if(dataReader["CallInAfterRate"]!=null && dataReader["CallInAfterRate"].ToString()!="")
                {
                    model.CallInAfterRate = decimal.Parse(dataReader["CallInAfterRate"].ToString());
				}
								if(dataReader["IsCallIn"]!=null && dataReader["IsCallIn"].ToString()!="")
				{
					model.IsCallIn=int.Parse(dataReader["IsCallIn"].ToString());
				}
				dataReader.Close();
				return model;
			}
			else
			{
				// No matching row gives null, not an empty model.
				dataReader.Close();
				return null;
			}
		}


		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * FROM d_operatorfavorable");
            // A null condition throws on Trim. A blank condition returns every row of the table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The query runs through SqlRecordset.Open, and its DataTable is returned.
            SqlRecordset rst = new SqlRecordset();
            rst.Open(strSql.ToString(), CnString);
            return rst.DataTable;
		}

		#endregion  BasicMethod
	}
}
