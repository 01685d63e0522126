/*
 * Reads and writes rows of the d_chargewarninglog table in SQL Server for
 * IChargewarninglogService, passing one stored connection string to the Database helpers
 * SqlExecuter, SqlDatabase and SqlRecordset. Add, Update, Exists and GetModel bind typed
 * SqlParameters. Delete, GetObject, GetDataTable, PageSelect, SelectCount and UpdateContent
 * instead splice caller-supplied SQL fragments into the command text. The connection string must
 * be set, through the constructor or the CnString property, before any method runs. Writes return
 * the helper's row count as an int, and reads return a scalar, a Chargewarninglog model or a
 * DataTable.
 */
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	using System;
	using TELSALIA.BillCommon.DataAccess.IDAL;
	using System.Data;
	using Database;
	using System.Data.SqlClient;
	using System.Text;
	using TELSALIA.BillCommon.Models.DataModel;
	using TELSALIA.BillCommon.BusinessLogic.Common;
	/// <summary>
	/// ChargewarninglogService。
	/// </summary>
	public class ChargewarninglogService : IChargewarninglogService
    {
        /// <summary>
        /// Backing field that every method reads through CnString; it stays null after the
        /// parameterless constructor until the property is assigned.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// 数据连接字符串,该字符串在类实例化时若不提供则为空。
        /// </summary>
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
        /// <summary>
        ///  构造函数
        /// </summary>
        public ChargewarninglogService()
        {

        }

        /// <summary>
        ///  构造函数，参数：CnString 数据连接字符串
        /// </summary>
        public ChargewarninglogService(string CnString)
        {
            // The string is stored without any check, so a wrong value shows up only when a query
            // is attempted.
            _CnString = CnString;
        }


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(Chargewarninglog model,out string strReturn)
		{			
			strReturn=string.Empty;
			// ChargeWarningLogID is not in the column list, so the insert supplies no value for
			// the key column.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_chargewarninglog(");
			strSql.Append("ExcessCharge,SendTime,ExamineUser,ExamineContent,Receiver,LimitObject,LimitType,ExtensionNum,EmployeeName,DepartmentName,PhoneLimit,RealityCharge");
            strSql.Append(",ReceiveEmail,IsSend,CallRecordID,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel) values (");
			strSql.Append("@ExcessCharge,@SendTime,@ExamineUser,@ExamineContent,@Receiver,@LimitObject,@LimitType,@ExtensionNum,@EmployeeName,@DepartmentName,@PhoneLimit,@RealityCharge");
			strSql.Append(",@ReceiveEmail,@IsSend,@CallRecordID,@UploadState,@SubfieldID,@SubfieldName,@PBXBrand,@PBXModel) ");
            // Values are assigned below by array index, while the SQL binds parameters by name, so
            // the order here must match the assignments rather than the SQL text.
            SqlParameter[] parameters = {
					new SqlParameter("@ExcessCharge", SqlDbType.Decimal,9),
					new SqlParameter("@SendTime", SqlDbType.DateTime),
					new SqlParameter("@ExamineUser", SqlDbType.VarChar,50),
					new SqlParameter("@ExamineContent", SqlDbType.Text),
					new SqlParameter("@Receiver", SqlDbType.VarChar,200),
					new SqlParameter("@LimitObject", SqlDbType.Int,11),
					new SqlParameter("@LimitType", SqlDbType.Int,11),
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,50),
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,50),
					new SqlParameter("@PhoneLimit", SqlDbType.Decimal,9),
					new SqlParameter("@RealityCharge", SqlDbType.Decimal,9),
					new SqlParameter("@ReceiveEmail", SqlDbType.VarChar,400),
					new SqlParameter("@IsSend", SqlDbType.Int,11),
					new SqlParameter("@CallRecordID", SqlDbType.Int,11),
                    new SqlParameter("@UploadState", SqlDbType.Int,11),
                    new SqlParameter("@SubfieldID", SqlDbType.VarChar,50),
                    new SqlParameter("@SubfieldName", SqlDbType.VarChar,50),
                    new SqlParameter("@PBXBrand", SqlDbType.VarChar,50),
                    new SqlParameter("@PBXModel", SqlDbType.VarChar,50)
			};
			// Every model value passes through CommValidate.ConvertEmptyOrNull before binding.
			// Adding a column means touching four places: the column list, the values list, this
			// array, and an assignment at the matching index.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ExcessCharge);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.LimitObject);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.LimitType);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.PhoneLimit);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.RealityCharge);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
			parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
        
            int RowsAffected=Database.SqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            if(RowsAffected!=0)
            {
				strReturn = Database.SqlExecuter.LastException.Message; 
            }
            return RowsAffected;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Chargewarninglog model,out string strReturn)
		{
			strReturn=string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_chargewarninglog set ");
			strSql.Append(" ExcessCharge = @ExcessCharge , ");
			strSql.Append(" SendTime = @SendTime , ");
			strSql.Append(" ExamineUser = @ExamineUser , ");
			strSql.Append(" ExamineContent = @ExamineContent , ");
			strSql.Append(" Receiver = @Receiver , ");
			strSql.Append(" LimitObject = @LimitObject , ");
			strSql.Append(" LimitType = @LimitType , ");
			strSql.Append(" ExtensionNum = @ExtensionNum , ");
			strSql.Append(" EmployeeName = @EmployeeName , ");
			strSql.Append(" DepartmentName = @DepartmentName , ");
			strSql.Append(" PhoneLimit = @PhoneLimit , ");
			strSql.Append(" RealityCharge = @RealityCharge , ");
			strSql.Append(" ReceiveEmail = @ReceiveEmail , ");
			strSql.Append(" IsSend = @IsSend , ");
			strSql.Append(" CallRecordID = @CallRecordID , ");
            strSql.Append(" UploadState = @UploadState , ");
            strSql.Append(" SubfieldID = @SubfieldID , ");
            strSql.Append(" SubfieldName = @SubfieldName , ");
            strSql.Append(" PBXBrand = @PBXBrand , ");
            strSql.Append(" PBXModel = @PBXModel ");
			// Only the row with the model's key is changed; a key that matches no row leaves the
			// table untouched and the statement affects zero rows.
			strSql.Append(" where ChargeWarningLogID=@ChargeWarningLogID ");
            // @ChargeWarningLogID comes first here although it is last in the SQL text; name
            // binding makes that work, but every later index is one higher than in Add.
            SqlParameter[] parameters = {
					new SqlParameter("@ChargeWarningLogID", SqlDbType.Int,11),
					new SqlParameter("@ExcessCharge", SqlDbType.Decimal,9),
					new SqlParameter("@SendTime", SqlDbType.DateTime),
					new SqlParameter("@ExamineUser", SqlDbType.VarChar,50),
					new SqlParameter("@ExamineContent", SqlDbType.Text),
					new SqlParameter("@Receiver", SqlDbType.VarChar,200),
					new SqlParameter("@LimitObject", SqlDbType.Int,11),
					new SqlParameter("@LimitType", SqlDbType.Int,11),
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,50),
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,50),
					new SqlParameter("@PhoneLimit", SqlDbType.Decimal,9),
					new SqlParameter("@RealityCharge", SqlDbType.Decimal,9),
					new SqlParameter("@ReceiveEmail", SqlDbType.VarChar,400),
					new SqlParameter("@IsSend", SqlDbType.Int,11),
					new SqlParameter("@CallRecordID", SqlDbType.Int,11),
                    new SqlParameter("@UploadState", SqlDbType.Int,11),
                    new SqlParameter("@SubfieldID", SqlDbType.VarChar,50),
                    new SqlParameter("@SubfieldName", SqlDbType.VarChar,50),
                    new SqlParameter("@PBXBrand", SqlDbType.VarChar,50),
                    new SqlParameter("@PBXModel", SqlDbType.VarChar,50)
			};
			// The key goes through the same ConvertEmptyOrNull conversion as the other fields
			// before it is bound to the where clause.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ChargeWarningLogID);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.ExcessCharge);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.LimitObject);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.LimitType);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.PhoneLimit);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.RealityCharge);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
			parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
			parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
        
            int RowsAffected=Database.SqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            if(RowsAffected!=0)
            {
				strReturn = Database.SqlExecuter.LastException.Message; 
            }
            return RowsAffected;
		}

        /// <summary>
        /// 批量删数据
        /// </summary>
        public int Delete(string condition,out string strReturn)
        {
			strReturn=string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_chargewarninglog ");
            // condition.Trim() throws on a null condition. An empty or whitespace-only condition
            // adds no where clause, so the statement deletes every row in the table.
            if (condition.Trim() != "")
            {
                // The condition is raw SQL written without the word where; for example "IsSend =
                // 0" yields delete from d_chargewarninglog  where IsSend = 0.
                strSql.Append(" where " + condition);
            }
            // This overload passes no parameters, so any values must already be written into the
            // condition text.
            int RowsAffected=Database.SqlExecuter.ExecuteSQL(CnString,strSql.ToString());
            if(RowsAffected!=0)
            {
				strReturn = Database.SqlExecuter.LastException.Message; 
            }
            return RowsAffected;
        }
			
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int ChargeWarningLogID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts matching keys; the lookup uses a typed int parameter rather than spliced
			// text.
			strSql.Append("select count(ChargeWarningLogID) from d_chargewarninglog");
			strSql.Append(" where ");
			strSql.Append(" ChargeWarningLogID = @ChargeWarningLogID  ");
			SqlParameter[] parameters = {
					new SqlParameter("@ChargeWarningLogID", SqlDbType.Int)			};
			parameters[0].Value = ChargeWarningLogID;

			object obj=Database.SqlExecuter.ExecuteScalar(CnString,strSql.ToString(),parameters);
			// A null scalar or a count whose text is "0" means absent; any other count, such as 1,
			// returns true.
			if (obj == null || obj.ToString() == "0")
			{
				return false;
			}
			else
			{
				return true;
			}
		}
		
		/// <summary>
        /// 取得第一个对象，参数：fiedName 字段名；参数：condition 条件(不要where)；
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName goes into the select list exactly as written, so it can be a single
            // column, a comma list or an expression such as max(SendTime).
            strSql.AppendFormat("select {0} from d_chargewarninglog ", filedName);
            // condition.Length throws on null; pass an empty string to read without a filter.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // Without an ORDER BY, SQL Server does not fix which row comes first; the
            // three-argument overload adds one to pin down the order.
            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }
        /// <summary>
        /// 取得第一个对象，参数：fiedName 字段名；参数：condition 条件(不要where)；参数：orderField 排序(不要order by)；
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_chargewarninglog ", filedName);
            // As in the two-argument overload, condition and orderField must both be non-null, and
            // an empty string skips that clause.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            if (orderField.Length > 0)
            {
                // orderField is raw text placed after the where clause and may carry a direction;
                // for example "SendTime desc" gives ... ORDER BY SendTime desc.
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Chargewarninglog GetModel(int ChargeWarningLogID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select ChargeWarningLogID, ExcessCharge, SendTime, ExamineUser, ExamineContent, Receiver, LimitObject, LimitType, ExtensionNum, EmployeeName, DepartmentName, PhoneLimit, RealityCharge ,ReceiveEmail ,IsSend ,CallRecordID,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel ");			
			strSql.Append("  from d_chargewarninglog ");
			strSql.Append(" where ChargeWarningLogID=@ChargeWarningLogID");

			SqlParameter[] parameters = {
					new SqlParameter("@ChargeWarningLogID", SqlDbType.Int)			};
			parameters[0].Value = ChargeWarningLogID;


			// The model is created before the read but is handed back only when a row is found.
			Chargewarninglog model=new Chargewarninglog();
            // The data reader keeps a connection open until it is closed, which both branches
            // below do before returning.
            SqlDataReader reader = Database.SqlDatabase.GetDataReader(strSql.ToString(), CnString,parameters);
			// No matching row returns null rather than an empty model, so callers must check the
			// result before using it.
			if (reader.Read())
			{

                // A database NULL comes back as DBNull, whose ToString() is an empty string, so
                // every check in this block leaves such properties at the model's defaults.
                // Non-null numeric and date values are parsed back from their string form.
                if (reader["ChargeWarningLogID"] != null && reader["ChargeWarningLogID"].ToString() != "")
				{
					model.ChargeWarningLogID=int.Parse(reader["ChargeWarningLogID"].ToString());
				}
                if (reader["ExcessCharge"] != null && reader["ExcessCharge"].ToString() != "")
				{
					model.ExcessCharge=decimal.Parse(reader["ExcessCharge"].ToString());
				}
                if (reader["SendTime"] != null && reader["SendTime"].ToString() != "")
				{
					// SendTime takes a round trip through ToString and DateTime.Parse, both of
					// which use the current culture.
					model.SendTime=DateTime.Parse(reader["SendTime"].ToString());
				}
                if (reader["ExamineUser"] != null && reader["ExamineUser"].ToString() != "")
				{
					model.ExamineUser=reader["ExamineUser"].ToString();
				}
                if (reader["ExamineContent"] != null && reader["ExamineContent"].ToString() != "")
				{
					model.ExamineContent=reader["ExamineContent"].ToString();
				}
                if (reader["Receiver"] != null && reader["Receiver"].ToString() != "")
				{
					model.Receiver=reader["Receiver"].ToString();
				}
                if (reader["LimitObject"] != null && reader["LimitObject"].ToString() != "")
				{
					model.LimitObject=int.Parse(reader["LimitObject"].ToString());
				}
                if (reader["LimitType"] != null && reader["LimitType"].ToString() != "")
				{
					model.LimitType=int.Parse(reader["LimitType"].ToString());
				}
                if (reader["ExtensionNum"] != null && reader["ExtensionNum"].ToString() != "")
				{
					model.ExtensionNum=reader["ExtensionNum"].ToString();
				}
                if (reader["EmployeeName"] != null && reader["EmployeeName"].ToString() != "")
				{
					model.EmployeeName=reader["EmployeeName"].ToString();
				}
                if (reader["DepartmentName"] != null && reader["DepartmentName"].ToString() != "")
				{
					model.DepartmentName=reader["DepartmentName"].ToString();
				}
                if (reader["PhoneLimit"] != null && reader["PhoneLimit"].ToString() != "")
				{
					model.PhoneLimit=decimal.Parse(reader["PhoneLimit"].ToString());
				}
                if (reader["RealityCharge"] != null && reader["RealityCharge"].ToString() != "")
				{
					model.RealityCharge=decimal.Parse(reader["RealityCharge"].ToString());
				}
                if (reader["ReceiveEmail"] != null && reader["ReceiveEmail"].ToString() != "")
				{
					model.ReceiveEmail=reader["ReceiveEmail"].ToString();
				}
                if (reader["IsSend"] != null && reader["IsSend"].ToString() != "")
				{
					model.IsSend=int.Parse(reader["IsSend"].ToString());
				}
                if (reader["CallRecordID"] != null && reader["CallRecordID"].ToString() != "")
				{
					model.CallRecordID=int.Parse(reader["CallRecordID"].ToString());
				}
                if (reader["UploadState"] != null && reader["UploadState"].ToString() != "")
                {
                    model.UploadState = int.Parse(reader["UploadState"].ToString());
                }
                if (reader["SubfieldID"] != null && reader["SubfieldID"].ToString() != "")
                {
                    model.SubfieldID = reader["SubfieldID"].ToString();
                }
                if (reader["SubfieldName"] != null && reader["SubfieldName"].ToString() != "")
                {
                    model.SubfieldName = reader["SubfieldName"].ToString();
                }
                if (reader["PBXBrand"] != null && reader["PBXBrand"].ToString() != "")
                {
                    model.PBXBrand = reader["PBXBrand"].ToString();
                }
                if (reader["PBXModel"] != null && reader["PBXModel"].ToString() != "")
                {
                    model.PBXModel = reader["PBXModel"].ToString();
                }
        
			
				// Closing here, after all fields are copied, releases the reader before the filled
				// model is returned.
				reader.Close();
				return model;
			}
			else
			{
				reader.Close();
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * FROM d_chargewarninglog");
			// condition.Trim() throws on null; an empty or whitespace-only condition returns the
			// whole table.
			if(condition.Trim()!="")
			{
				strSql.Append(" where "+condition);
			}

            // SqlRecordset runs the query, and its DataTable property carries the rows back to the
            // caller.
            Database.SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
		}

        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex is 1-based and both bounds are inclusive. For example, PageIndex 3 with
            // PageSize 20 gives startRow 41 and endRow 60. PageIndex 0 gives an endRow of 0, which
            // matches no row.
            int startRow = (PageIndex - 1) * PageSize + 1;
            int endRow = PageIndex * PageSize;
            string wherestr = "";
            // Unlike Delete and GetDataTable, a null or empty Where is allowed here and simply
            // means no filter.
            if (!string.IsNullOrEmpty(Where))
            {
                wherestr = " where " + Where;
            }
            // ROW_NUMBER numbers the filtered rows from the highest ChargeWarningLogID down, and
            // the outer query keeps the numbers from startRow to endRow. The extra column named
            // rows appears in the returned table next to every table column.
            string cmd = string.Format("select * from (select ROW_NUMBER() over(order by ChargeWarningLogID desc) as rows,* from d_chargewarninglog {0}) as t where t.rows>={1} and t.rows<={2}", wherestr, startRow, endRow);
            SqlRecordset rs = new SqlRecordset();
            rs.Open(cmd, CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 统计行数
        /// </summary>
        public int SelectCount(string Where)
        {
            string wherestr = "";
            if (!string.IsNullOrEmpty(Where))
            {
                // Where is raw SQL without the keyword; a null or empty value counts every row.
                wherestr = " Where " + Where;
            }
            string sql = "select count(ChargeWarningLogID) from d_chargewarninglog " + wherestr;
            // Convert.ToInt32 turns a null scalar into 0, so a failed or empty lookup reads as
            // zero rows.
            return Convert.ToInt32(Database.SqlExecuter.ExecuteScalar(this.CnString, sql));
        }

        /// <summary>
        /// 根据条件更新指定字段内容
        /// </summary>
        public int UpdateContent(string Set, string Where)
        {
            string wherestr = "";
            if (!string.IsNullOrEmpty(Where))
            {
                wherestr = " Where " + Where;
            }
            // Set is the raw assignment list without the word set. For example, "IsSend = 1" with
            // Where "ChargeWarningLogID = 5" changes one row, while an empty Where changes every
            // row.
            string sql = "update d_chargewarninglog set " + Set + " " + wherestr;
            // The row count goes straight back to the caller, and there is no out message as Add,
            // Update and Delete have.
            return Database.SqlExecuter.ExecuteSQL(CnString, sql);
        }
    }
}
