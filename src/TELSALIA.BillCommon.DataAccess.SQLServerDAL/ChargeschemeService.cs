/*
 * Reads and writes rows of the d_chargescheme table on SQL Server for the Chargescheme model,
 * using the Database helpers SqlExecuter, SqlDatabase and SqlRecordset. Every method builds its
 * SQL in a StringBuilder and runs it against the connection string held in CnString. That string
 * must therefore be set, by the constructor or the property, before any other call. Add, Update,
 * Exists and GetModel bind their values as SqlParameters. Delete, GetObject and both GetDataTable
 * methods append the caller's condition, field and order text straight into the statement.
 * CallDirection is stored as an integer but carried in the model as text, and Add, Update and
 * GetModel translate between the two forms.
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
    /// 数据访问类:Chargescheme
    /// </summary>
    
    public class ChargeschemeService : IChargeschemeService
    {

        #region  BasicMethod

         /// <summary>
         /// Connection string passed to every executor call in this class; it stays null after the
         /// parameterless constructor until CnString is assigned.
         /// </summary>
         private string _CnString;
        /// <summary>
        /// 连接字符串
        /// </summary>
        public string CnString { get => _CnString; set => _CnString = value; }

        /// <summary>
        /// 构造函数 生成类的新实例 
        /// </summary> 
        public ChargeschemeService()
         {

         }

        /// <summary>
        /// Stores the connection string so the instance can run queries without a separate
        /// assignment to CnString.
        /// </summary>
        public ChargeschemeService(string CnString)
        {
            this._CnString = CnString;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Chargescheme model,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
          // Inserts one scheme and, in the same batch, selects @@IDENTITY so the new key comes
          // back through ExecuteScalar; ChargeSchemeID itself is not in the column list.
          strSql.Append("insert into d_chargescheme(");
			strSql.Append("AfterRate,TelephoneTrafficType,IsAddLocalCharge,Remark,OperatorID,CallDirection,HeadCode,TargetNum,StartDuration,StartInterval,StartRate,AfterInterval");
			strSql.Append(") values (");
			strSql.Append("@AfterRate,@TelephoneTrafficType,@IsAddLocalCharge,@Remark,@OperatorID,@CallDirection,@HeadCode,@TargetNum,@StartDuration,@StartInterval,@StartRate,@AfterInterval");
			strSql.Append(") ;select @@IDENTITY");
			// Array positions must match the value assignments below, from index 0 for AfterRate
			// through index 11 for AfterInterval; a column added to the SQL needs a parameter and
			// an assignment at matching positions.
			SqlParameter[] parameters = {
					new SqlParameter("@AfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@TelephoneTrafficType", SqlDbType.Int,11),
					new SqlParameter("@IsAddLocalCharge", SqlDbType.Int,11),
					new SqlParameter("@Remark", SqlDbType.VarChar,200),
					new SqlParameter("@OperatorID", SqlDbType.Int,11),
					new SqlParameter("@CallDirection", SqlDbType.Int,11),
					new SqlParameter("@HeadCode",SqlDbType.VarChar,50),
                    new SqlParameter("@TargetNum",SqlDbType.VarChar,50),
                    new SqlParameter("@StartDuration", SqlDbType.Int,11),
					new SqlParameter("@StartInterval", SqlDbType.Int,11),
					new SqlParameter("@StartRate", SqlDbType.Decimal,9),
					new SqlParameter("@AfterInterval", SqlDbType.Int,11)};
			// Each model value passes through CommValidate.ConvertEmptyOrNull before it is bound.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.AfterRate);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneTrafficType);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.IsAddLocalCharge);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.Remark);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.OperatorID);
			// CallDirection text becomes an integer: exactly "去电" binds 1, and any other value,
			// including null or "来电", binds 0.
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection=="去电"?1:0);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.HeadCode);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.TargetNum);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.StartDuration);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.StartInterval);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.StartRate);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.AfterInterval);

			object obj = Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			// A null or blank scalar yields 0; otherwise the identity text is parsed, so "42"
			// becomes 42, and text that is not an integer makes int.Parse throw.
			if (obj != null && obj.ToString().Trim().Length > 0)
			{
				return int.Parse(obj.ToString());
			}
			return 0;
        }


        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Chargescheme model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
          strSql.Append("update d_chargescheme set ");
			strSql.Append(" AfterRate = @AfterRate , ");
			strSql.Append(" TelephoneTrafficType = @TelephoneTrafficType , ");
			strSql.Append(" IsAddLocalCharge = @IsAddLocalCharge , ");
			strSql.Append(" Remark = @Remark , ");
			strSql.Append(" OperatorID = @OperatorID , ");
			strSql.Append(" CallDirection = @CallDirection , ");
			strSql.Append(" HeadCode = @HeadCode , ");
			strSql.Append(" TargetNum = @TargetNum , ");
			strSql.Append(" StartDuration = @StartDuration , ");
			strSql.Append(" StartInterval = @StartInterval , ");
			strSql.Append(" StartRate = @StartRate , ");
			strSql.Append(" AfterInterval = @AfterInterval  ");
			// The row is matched only by ChargeSchemeID, so every other listed column, including
			// Remark and HeadCode, is overwritten with the model's current values.
			strSql.Append(" where ChargeSchemeID=@ChargeSchemeID ");
		
			// Unlike Add, ChargeSchemeID occupies index 0 here, so every field sits one position
			// later than in Add; keep this array and the assignments below in step.
			SqlParameter[] parameters = {
					new SqlParameter("@ChargeSchemeID", SqlDbType.Int,11),
					new SqlParameter("@AfterRate", SqlDbType.Decimal,9),
					new SqlParameter("@TelephoneTrafficType", SqlDbType.Int,11),
					new SqlParameter("@IsAddLocalCharge", SqlDbType.Int,11),
					new SqlParameter("@Remark", SqlDbType.VarChar,200),
					new SqlParameter("@OperatorID", SqlDbType.Int,11),
					new SqlParameter("@CallDirection", SqlDbType.Int,11),
					new SqlParameter("@HeadCode", SqlDbType.VarChar,50),
					new SqlParameter("@TargetNum", SqlDbType.VarChar,50),
					new SqlParameter("@StartDuration", SqlDbType.Int,11),
					new SqlParameter("@StartInterval", SqlDbType.Int,11),
					new SqlParameter("@StartRate", SqlDbType.Decimal,9),
					new SqlParameter("@AfterInterval", SqlDbType.Int,11)};
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ChargeSchemeID);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.AfterRate);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneTrafficType);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.IsAddLocalCharge);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.Remark);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.OperatorID);
			// Same text-to-integer mapping as Add: only "去电" stores 1.
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection == "去电" ? 1 : 0);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.HeadCode);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.TargetNum);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.StartDuration);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.StartInterval);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.StartRate);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.AfterInterval);

			

			// The value from ExecuteSQL is both returned and checked: a nonzero result copies
			// SqlExecuter.LastException.Message into strReturn, while zero leaves strReturn empty.
			int recount = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if(recount!=0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
			return recount;
        }


       
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition,out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_chargescheme ");
            // A blank or whitespace-only condition adds no where clause, so the statement removes
            // every row in the table; otherwise the condition is appended as raw SQL text.
            if(condition.Trim()!="")
            {
                strSql.Append(" where "+condition);
            }
			// Runs without parameters; the return value and strReturn follow the same nonzero rule
			// as Update.
			int recount=SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (recount != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
			return recount;
		}


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ChargeSchemeID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows whose key equals the given ChargeSchemeID.
			strSql.Append("select count(ChargeSchemeID) from d_chargescheme");
			strSql.Append(" where ");
			strSql.Append(" ChargeSchemeID = @ChargeSchemeID  ");
			SqlParameter[] parameters = {
					new SqlParameter("@ChargeSchemeID", SqlDbType.Int)          };
			parameters[0].Value = ChargeSchemeID;

			object obj = Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			// Any count text other than "0", such as "1", returns true; a null scalar returns
			// false.
			if (obj != null && obj.ToString() != "0")
			{
				return true;
			}
			return false;
		}
		
		
		#region  ExtensionMethod
		
		/// <summary>
		/// 得到一个对象浏览实体
		/// </summary>
		public object GetObject(string filedName,string condition)
		{
			StringBuilder strSql=new StringBuilder();
			// filedName goes into the select list as written, so it can be a column name or an
			// expression such as an aggregate.
			strSql.AppendFormat("select {0} from d_chargescheme ",filedName);
            // An empty condition skips the where clause; the scalar result is returned as an
            // untyped object, so callers must cast and null-check it.
            if(condition.Length>0)
			{
				strSql.Append(" where ");
				strSql.Append(condition);
			}
			
			return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
		}

        /// <summary>
        /// 得到一个对象浏览实体
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_chargescheme ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // The ORDER BY decides which row comes first in the result set, and so which value
            // ExecuteScalar reads.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }

            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Chargescheme GetModel(int ChargeSchemeID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ChargeSchemeID, AfterRate, TelephoneTrafficType, IsAddLocalCharge, Remark, OperatorID, CallDirection, HeadCode, TargetNum, StartDuration, StartInterval, StartRate, AfterInterval  ");
            strSql.Append("  from d_chargescheme ");
            strSql.Append(" where ChargeSchemeID=@ChargeSchemeID");
            SqlParameter[] parameters = {
					new SqlParameter("@ChargeSchemeID", SqlDbType.Int)			};
            parameters[0].Value = ChargeSchemeID;

            Chargescheme model = new Chargescheme();
            // The reader comes from SqlDatabase rather than SqlExecuter, and it is closed on both
            // the found and not-found paths before the method returns.
            SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (dr.Read())
            {
                // A column is copied only when its value is not null and its text is not empty; a
                // database NULL converts to an empty string, so NULL columns keep the model's
                // default value.
                if (dr["ChargeSchemeID"] != null && dr["ChargeSchemeID"].ToString() != "")
                {
                    model.ChargeSchemeID = int.Parse(dr["ChargeSchemeID"].ToString());
                }
                if (dr["AfterRate"] != null && dr["AfterRate"].ToString() != "")
                {
                    model.AfterRate = decimal.Parse(dr["AfterRate"].ToString());
                }
                if (dr["TelephoneTrafficType"] != null && dr["TelephoneTrafficType"].ToString() != "")
                {
                    model.TelephoneTrafficType = int.Parse(dr["TelephoneTrafficType"].ToString());
                }
                if (dr["IsAddLocalCharge"] != null && dr["IsAddLocalCharge"].ToString() != "")
                {
                    model.IsAddLocalCharge = int.Parse(dr["IsAddLocalCharge"].ToString());
                }
                if (dr["Remark"] != null && dr["Remark"].ToString() != "")
                {
                    model.Remark = dr["Remark"].ToString();
                }
                if (dr["OperatorID"] != null && dr["OperatorID"].ToString() != "")
                {
                    model.OperatorID = int.Parse(dr["OperatorID"].ToString());
                }
                if (dr["CallDirection"] != null && dr["CallDirection"].ToString() != "")
                {
                    // Reverse of the mapping in Add and Update: a stored 1 becomes "去电", and any
                    // other integer, such as 0, becomes "来电".
                    model.CallDirection = int.Parse(dr["CallDirection"].ToString())==1?"去电":"来电";
                }
                if (dr["HeadCode"] != null && dr["HeadCode"].ToString() != "")
                {
                    model.HeadCode = dr["HeadCode"].ToString();
                }
                if (dr["TargetNum"] != null && dr["TargetNum"].ToString() != "")
                {
                    model.TargetNum = dr["TargetNum"].ToString();
                }
                if (dr["StartDuration"] != null && dr["StartDuration"].ToString() != "")
                {
                    model.StartDuration = int.Parse(dr["StartDuration"].ToString());
                }
                if (dr["StartInterval"] != null && dr["StartInterval"].ToString() != "")
                {
                    model.StartInterval = int.Parse(dr["StartInterval"].ToString());
                }
                if (dr["StartRate"] != null && dr["StartRate"].ToString() != "")
                {
                    model.StartRate = decimal.Parse(dr["StartRate"].ToString());
                }
                if (dr["AfterInterval"] != null && dr["AfterInterval"].ToString() != "")
                {
                    model.AfterInterval = int.Parse(dr["AfterInterval"].ToString());
                }

                dr.Close();
                return model;
            }
            else
            {
                dr.Close();
                // A key with no row returns null rather than an empty model, so callers must check
                // before use.
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();
            // Returns every column of d_chargescheme; a whitespace-only condition returns the
            // whole table.
            strSql.Append("select * FROM d_chargescheme");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // SqlRecordset runs the query and exposes the rows through its DataTable property.
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
		}

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTableByWhere(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Inner joins through d_Operator to d_TelephoneArea add Area and AreaName, so a scheme
            // whose OperatorID, or whose operator's AreaCode, has no match is left out; the
            // condition may use the aliases c, o and t.
            strSql.Append("select c.*,t.Area,t.AreaName from d_ChargeScheme as c inner join d_Operator as o on c.OperatorID=o.OperatorID inner join d_TelephoneArea as t on o.AreaCode=t.AreaCode");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }

        #endregion ExtensionMethod

        #endregion  BasicMethod
    }
}
