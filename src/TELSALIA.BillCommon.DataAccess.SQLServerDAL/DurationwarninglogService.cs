/*
 * Reads and writes rows of the d_durationwarninglog table for the Durationwarninglog model by
 * building SQL text and handing it, with the connection string in CnString, to SqlExecuter,
 * SqlDatabase or SqlRecordset. Add and Update bind every model field as a named SqlParameter after
 * passing it through CommValidate.ConvertEmptyOrNull. Delete, GetObject, GetDataTable, PageSelect,
 * SelectCount and UpdateContent put caller-supplied SQL fragments straight into the statement
 * text. Add, Update and Delete return the executor's integer result, and when it is nonzero they
 * copy SqlExecuter.LastException's message into their out string. GetModel maps one row back into
 * a model, and PageSelect with SelectCount give one page of rows and the total those pages are cut
 * from.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Database;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据库访问类:Durationwarninglog
	/// </summary>
	public class DurationwarninglogService: IDurationwarninglogService
	{
		/// <summary>
		/// 连接字符串
		/// </summary>
		private string _CnString;
		/// <summary>
		/// Every method reads this value at call time rather than caching it, so changing it
		/// between calls switches the database used by the next call; the parameterless constructor
		/// leaves it null, and this setter is then the only way to give it a value.
		/// </summary>
		public string CnString
		{
			set { _CnString = value; }
			get { return _CnString; }
		}
		/// <summary>
		/// 构造函数，用缺省值或默认的连接字符串实例化[Durationwarninglog]数据访问类。
		/// </summary>
		public DurationwarninglogService()
		{
		}
		/// <summary>
		/// 构造函数，指定参数CnString实例化[Durationwarninglog]数据访问类。
		/// </summary>
		/// <param name="CnString">自定义的数据库连接字符串</param>
		public DurationwarninglogService(string CnString)
		{
			// The argument is stored as given, with no check for null or empty.
			_CnString = CnString;
		}
		#region  添加数据

        /// <summary>
        /// Inserts one row built from all model fields except DurationWarningLogID, so whatever the
        /// model holds in its key is ignored here. The returned int is the executor's result, and
        /// strReturn carries an error message only when that result is nonzero.
        /// </summary>
        public int Add(Durationwarninglog model, out string strReturn)
        {
            // The out parameter has to be assigned on every path, so it starts empty and stays
            // empty when the insert result is zero.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_durationwarninglog(");
			// The column list is split over two Append calls; the second starts with a comma so
			// the two parts join into one list. Any column added here needs a matching placeholder
			// below, a matching entry in the parameter array and a value assignment at the same
			// index.
			strSql.Append("CallDirection,CallNumber,Area,AreaName,TelephoneTrafficType,Charge,SendTime,ExamineUser,ExamineContent,Receiver,ExtensionNum,EmployeeName,DepartmentName,CallDate,StartTime,EndTime,CallDuration");
            strSql.Append(",ReceiveEmail,IsSend,CallRecordID,CallHour,OverStepHour,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel) values (");
			strSql.Append("@CallDirection,@CallNumber,@Area,@AreaName,@TelephoneTrafficType,@Charge,@SendTime,@ExamineUser,@ExamineContent,@Receiver,@ExtensionNum,@EmployeeName,@DepartmentName,@CallDate,@StartTime,@EndTime,@CallDuration");
            strSql.Append(",@ReceiveEmail,@IsSend,@CallRecordID,@CallHour,@OverStepHour,@UploadState,@SubfieldID,@SubfieldName,@PBXBrand,@PBXModel) ");
			// Parameters are matched to placeholders by name, but the value assignments below fill
			// them by array index, so this order has to stay in step with the assignments. The
			// size given for Int and DateTime parameters has no effect because those types have a
			// fixed length, while for VarChar it bounds how much of each string is sent.
			SqlParameter[] parameters = {
					new SqlParameter("@CallDirection", SqlDbType.Int,11),
					new SqlParameter("@CallNumber", SqlDbType.VarChar,50),
					new SqlParameter("@Area", SqlDbType.VarChar,50),
					new SqlParameter("@AreaName", SqlDbType.VarChar,50),
					new SqlParameter("@TelephoneTrafficType", SqlDbType.Int,11),
					new SqlParameter("@Charge", SqlDbType.Decimal,9),
					new SqlParameter("@SendTime", SqlDbType.DateTime),
					new SqlParameter("@ExamineUser", SqlDbType.VarChar,50),
					new SqlParameter("@ExamineContent", SqlDbType.Text),
					new SqlParameter("@Receiver", SqlDbType.VarChar,200),
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,50),
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,50),
					new SqlParameter("@CallDate", SqlDbType.DateTime),
					new SqlParameter("@StartTime", SqlDbType.DateTime),
					new SqlParameter("@EndTime", SqlDbType.DateTime),
					new SqlParameter("@CallDuration", SqlDbType.DateTime),
					new SqlParameter("@ReceiveEmail", SqlDbType.VarChar,400),
					new SqlParameter("@IsSend", SqlDbType.Int,11),
					new SqlParameter("@CallRecordID", SqlDbType.Int,11),
					new SqlParameter("@CallHour", SqlDbType.DateTime),
					new SqlParameter("@OverStepHour", SqlDbType.DateTime),
					new SqlParameter("@UploadState", SqlDbType.Int,11),
					new SqlParameter("@SubfieldID", SqlDbType.VarChar,50),
					new SqlParameter("@SubfieldName", SqlDbType.VarChar,50),
					new SqlParameter("@PBXBrand", SqlDbType.VarChar,50),
					new SqlParameter("@PBXModel", SqlDbType.VarChar,50)};
			// Each model value goes through CommValidate.ConvertEmptyOrNull before binding; index
			// i here is column i of the insert list, e.g. index 16 is CallDuration, bound as a
			// DateTime rather than a number.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.Area);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.AreaName);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneTrafficType);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Charge);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.CallDate);
			parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);
			parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
			parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
			parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
			parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
			parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID);
			parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.CallHour);
			parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.OverStepHour);
			parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
			parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
			parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
			parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
			parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

			// The parameterised overload is used, so model values travel as parameters and never
			// become part of the SQL text.
			int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // Any nonzero result is treated as failure and the message of the executor's last
            // exception is handed back; a zero result leaves strReturn empty.
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

			return result;
		}
		#endregion

		#region  修改数据
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Durationwarninglog model, out string strReturn)
        {
            // Overwrites all 27 data columns of the row whose DurationWarningLogID equals
            // model.DurationWarningLogID, so fields the caller left unset are written too, not
            // skipped. If no row has that key, the statement changes nothing.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			// The last SET item, PBXModel, has no trailing comma; a new column appended after it
			// needs a comma added to the previous line.
			strSql.Append("update d_durationwarninglog set ");
			strSql.Append(" CallDirection = @CallDirection , ");
			strSql.Append(" CallNumber = @CallNumber , ");
			strSql.Append(" Area = @Area , ");
			strSql.Append(" AreaName = @AreaName , ");
			strSql.Append(" TelephoneTrafficType = @TelephoneTrafficType , ");
			strSql.Append(" Charge = @Charge , ");
			strSql.Append(" SendTime = @SendTime , ");
			strSql.Append(" ExamineUser = @ExamineUser , ");
			strSql.Append(" ExamineContent = @ExamineContent , ");
			strSql.Append(" Receiver = @Receiver , ");
			strSql.Append(" ExtensionNum = @ExtensionNum , ");
			strSql.Append(" EmployeeName = @EmployeeName , ");
			strSql.Append(" DepartmentName = @DepartmentName , ");
			strSql.Append(" CallDate = @CallDate , ");
			strSql.Append(" StartTime = @StartTime , ");
			strSql.Append(" EndTime = @EndTime , ");
			strSql.Append(" CallDuration = @CallDuration , ");
			strSql.Append(" ReceiveEmail = @ReceiveEmail , ");
			strSql.Append(" IsSend = @IsSend , ");
			strSql.Append(" CallRecordID = @CallRecordID , ");
            strSql.Append(" CallHour = @CallHour , ");
            strSql.Append(" OverStepHour = @OverStepHour , ");
            strSql.Append(" UploadState = @UploadState , ");
            strSql.Append(" SubfieldID = @SubfieldID , ");
            strSql.Append(" SubfieldName = @SubfieldName , ");
            strSql.Append(" PBXBrand = @PBXBrand , ");
            strSql.Append(" PBXModel = @PBXModel ");

			// The key column only appears in the WHERE clause, so Update never changes the key
			// itself.
			strSql.Append(" where DurationWarningLogID=@DurationWarningLogID ");
            // Unlike Add, the key parameter is first, which shifts every other parameter up by one
            // index; for example CallDuration is index 16 in Add but 17 here.
            SqlParameter[] parameters = {
					new SqlParameter("@DurationWarningLogID", SqlDbType.Int,11),
					new SqlParameter("@CallDirection", SqlDbType.Int,11),
					new SqlParameter("@CallNumber", SqlDbType.VarChar,50),
					new SqlParameter("@Area", SqlDbType.VarChar,50),
					new SqlParameter("@AreaName", SqlDbType.VarChar,50),
					new SqlParameter("@TelephoneTrafficType", SqlDbType.Int,11),
					new SqlParameter("@Charge", SqlDbType.Decimal,9),
					new SqlParameter("@SendTime", SqlDbType.DateTime),
					new SqlParameter("@ExamineUser", SqlDbType.VarChar,50),
					new SqlParameter("@ExamineContent", SqlDbType.Text),
					new SqlParameter("@Receiver", SqlDbType.VarChar,200),
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,50),
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,50),
					new SqlParameter("@CallDate", SqlDbType.DateTime),
					new SqlParameter("@StartTime", SqlDbType.DateTime),
					new SqlParameter("@EndTime", SqlDbType.DateTime),
					new SqlParameter("@CallDuration", SqlDbType.DateTime),
					new SqlParameter("@ReceiveEmail", SqlDbType.VarChar,400),
					new SqlParameter("@IsSend", SqlDbType.Int,11),
					new SqlParameter("@CallRecordID", SqlDbType.Int,11),
					new SqlParameter("@CallHour", SqlDbType.DateTime),
					new SqlParameter("@OverStepHour", SqlDbType.DateTime),
					new SqlParameter("@UploadState", SqlDbType.Int,11),
					new SqlParameter("@SubfieldID", SqlDbType.VarChar,50),
					new SqlParameter("@SubfieldName", SqlDbType.VarChar,50),
					new SqlParameter("@PBXBrand", SqlDbType.VarChar,50),
					new SqlParameter("@PBXModel", SqlDbType.VarChar,50)};
			// Index 0 binds the key that selects the row; indexes 1 to 27 follow the order of the
			// SET list above.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.DurationWarningLogID);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallDirection);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.Area);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.AreaName);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneTrafficType);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.Charge);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
			parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.CallDate);
			parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);
			parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
			parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
			parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
			parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
			parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID);
			parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.CallHour);
			parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.OverStepHour);
			parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
			parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
			parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
			parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
			parameters[27].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

			// Same result handling as Add: a nonzero result fills strReturn from
			// SqlExecuter.LastException.
			int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

			return result;
		}
		#endregion
		
		#region  删除数据

        /// <summary>
        /// Deletes every row matching condition, which is appended to the statement as raw SQL
        /// text, not bound as a parameter, so it must be a complete predicate with its own quoting.
        /// A null condition throws NullReferenceException on Trim before anything runs.
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_durationwarninglog ");
            // An empty or whitespace-only condition adds no WHERE clause, so the statement removes
            // every row in the table; for example Delete("  ", out msg) empties
            // d_durationwarninglog.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // This overload takes no parameters because the condition is already part of the text.
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

			return result;
		}
		#endregion

		#region  是否存在该记录
		/// <summary>
		/// 数据库查询-是否存在该记录-根据表中的DurationWarningLogID字段。
		/// </summary>
		/// <param name="DurationWarningLogID">DurationWarningLogID</param>
		/// <returns>存在该记录则返回True,否则返回False</returns>
		public bool Exists(int DurationWarningLogID)
		{
			// Counts rows with the given key, so the scalar comes back as a number, 0 when no row
			// matches.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(DurationWarningLogID) from d_durationwarninglog");
			strSql.Append(" where ");
			strSql.Append(" DurationWarningLogID = @DurationWarningLogID  ");
						SqlParameter[] parameters = {
					new SqlParameter("@DurationWarningLogID", SqlDbType.Int)			};
			parameters[0].Value = DurationWarningLogID;

			object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(),parameters);
			// The result is compared as text: a null scalar or "0" gives false, and any other
			// count, e.g. "1", gives true.
			if ( obj != null && obj.ToString() != "0")
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		#endregion

		#region  得到一个对象实体
		/// <summary>
		/// 数据库对象实体
		/// 查询含有条件的一条记录
		/// </summary>
		/// <returns>查询结果</returns>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is placed into the select list as written, so it can be a column name or
            // an expression such as max(Charge); the caller gets back whatever single object the
            // executor returns for that select.
            strSql.AppendFormat("select {0} from d_durationwarninglog ", filedName);
            // Length is read directly, so a null condition throws; an empty string selects from
            // the whole table.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // Null is passed for the parameters because the condition arrives as finished SQL
            // text.
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);

        }
        
        /// <summary>
        /// 数据库对象实体
        /// 查询含有条件的一条记录
        /// </summary>
        /// <returns>查询结果</returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_durationwarninglog ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // ORDER BY is the only thing that fixes the row order here, and so decides which row
            // comes first when the select list is not an aggregate; an empty orderField leaves
            // that order up to the server.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        #endregion

        #region  得到一个对象实体

        /// <summary>
        /// 数据库对象实体
        /// 查询主键为【DurationWarningLogID】的实体对象
        /// </summary>
        /// <returns>对象实体</returns>
        public Durationwarninglog GetModel(int DurationWarningLogID)
        {
            StringBuilder strSql = new StringBuilder();
            // The columns listed here are the ones GetModel maps below; a column missing from this
            // list would make the matching reader["..."] lookup throw.
            strSql.Append("select DurationWarningLogID, CallDirection, CallNumber, Area, AreaName, TelephoneTrafficType, Charge, SendTime, ExamineUser, ExamineContent, Receiver, ExtensionNum, EmployeeName, DepartmentName, CallDate, StartTime, EndTime, CallDuration ,ReceiveEmail ,IsSend ,CallRecordID ,CallHour,OverStepHour,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel ");
            strSql.Append("  from d_durationwarninglog ");
            strSql.Append(" where DurationWarningLogID=@DurationWarningLogID");
            SqlParameter[] parameters = {
					new SqlParameter("@DurationWarningLogID", SqlDbType.Int)			};
            parameters[0].Value = DurationWarningLogID;

            Durationwarninglog Model = new Durationwarninglog();
            // Each column below is copied only when it holds a value: a SQL NULL arrives as
            // DBNull, whose ToString() is "", so that property keeps its default value from the
            // new model.
            SqlDataReader reader = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (reader.Read())
            {
                // On a data reader the indexer returns DBNull rather than null, so the
                // empty-string test is the one that decides whether the value is copied.
                if (reader["DurationWarningLogID"] != null && reader["DurationWarningLogID"].ToString() != "")
                {
                    // Numbers and dates are converted to text and parsed back, so the parse uses
                    // the current culture in the same way as the ToString before it; for example
                    // an int column holding 42 becomes "42" and then 42.
                    Model.DurationWarningLogID = int.Parse(reader["DurationWarningLogID"].ToString());
                }
                if (reader["CallDirection"] != null && reader["CallDirection"].ToString() != "")
                {
                    Model.CallDirection = int.Parse(reader["CallDirection"].ToString());
                }
                if (reader["CallNumber"] != null && reader["CallNumber"].ToString() != "")
                {
                    Model.CallNumber = reader["CallNumber"].ToString();
                }
                if (reader["Area"] != null && reader["Area"].ToString() != "")
                {
                    Model.Area = reader["Area"].ToString();
                }
                if (reader["AreaName"] != null && reader["AreaName"].ToString() != "")
                {
                    Model.AreaName = reader["AreaName"].ToString();
                }
                if (reader["TelephoneTrafficType"] != null && reader["TelephoneTrafficType"].ToString() != "")
                {
                    Model.TelephoneTrafficType = int.Parse(reader["TelephoneTrafficType"].ToString());
                }
                if (reader["Charge"] != null && reader["Charge"].ToString() != "")
                {
                    // Charge is parsed with decimal.Parse, so its scale comes from the text form
                    // of the stored value; a stored 12.50 gives "12.50" and then 12.50m.
                    Model.Charge = decimal.Parse(reader["Charge"].ToString());
                }
                if (reader["SendTime"] != null && reader["SendTime"].ToString() != "")
                {
                    // DateTime columns round-trip through their string form, which keeps date and
                    // time down to whole seconds in most culture formats, so fractions of a second
                    // can be lost here.
                    Model.SendTime = DateTime.Parse(reader["SendTime"].ToString());
                }
                if (reader["ExamineUser"] != null && reader["ExamineUser"].ToString() != "")
                {
                    Model.ExamineUser = reader["ExamineUser"].ToString();
                }
                if (reader["ExamineContent"] != null && reader["ExamineContent"].ToString() != "")
                {
                    Model.ExamineContent = reader["ExamineContent"].ToString();
                }
                if (reader["Receiver"] != null && reader["Receiver"].ToString() != "")
                {
                    Model.Receiver = reader["Receiver"].ToString();
                }
                if (reader["ExtensionNum"] != null && reader["ExtensionNum"].ToString() != "")
                {
                    Model.ExtensionNum = reader["ExtensionNum"].ToString();
                }
                if (reader["EmployeeName"] != null && reader["EmployeeName"].ToString() != "")
                {
                    Model.EmployeeName = reader["EmployeeName"].ToString();
                }
                if (reader["DepartmentName"] != null && reader["DepartmentName"].ToString() != "")
                {
                    Model.DepartmentName = reader["DepartmentName"].ToString();
                }
                if (reader["CallDate"] != null && reader["CallDate"].ToString() != "")
                {
                    Model.CallDate = DateTime.Parse(reader["CallDate"].ToString());
                }
                if (reader["StartTime"] != null && reader["StartTime"].ToString() != "")
                {
                    Model.StartTime = DateTime.Parse(reader["StartTime"].ToString());
                }
                if (reader["EndTime"] != null && reader["EndTime"].ToString() != "")
                {
                    Model.EndTime = DateTime.Parse(reader["EndTime"].ToString());
                }
                if (reader["CallDuration"] != null && reader["CallDuration"].ToString() != "")
                {
                    // CallDuration is stored as a DateTime, so the length of the call is read back
                    // as a date value.
                    Model.CallDuration = DateTime.Parse(reader["CallDuration"].ToString());
                }
                if (reader["ReceiveEmail"] != null && reader["ReceiveEmail"].ToString() != "")
                {
                    Model.ReceiveEmail = reader["ReceiveEmail"].ToString();
                }
                if (reader["IsSend"] != null && reader["IsSend"].ToString() != "")
                {
                    Model.IsSend = int.Parse(reader["IsSend"].ToString());
                }
                if (reader["CallRecordID"] != null && reader["CallRecordID"].ToString() != "")
                {
                    Model.CallRecordID = int.Parse(reader["CallRecordID"].ToString());
                }
                if (reader["CallHour"] != null && reader["CallHour"].ToString() != "")
                {
                    Model.CallHour = DateTime.Parse(reader["CallHour"].ToString());
                }
                if (reader["OverStepHour"] != null && reader["OverStepHour"].ToString() != "")
                {
                    Model.OverStepHour = DateTime.Parse(reader["OverStepHour"].ToString());
                }
                if (reader["UploadState"] != null && reader["UploadState"].ToString() != "")
                {
                    Model.UploadState = int.Parse(reader["UploadState"].ToString());
                }
                if (reader["SubfieldID"] != null && reader["SubfieldID"].ToString() != "")
                {
                    Model.SubfieldID = reader["SubfieldID"].ToString();
                }
                if (reader["SubfieldName"] != null && reader["SubfieldName"].ToString() != "")
                {
                    Model.SubfieldName = reader["SubfieldName"].ToString();
                }
                if (reader["PBXBrand"] != null && reader["PBXBrand"].ToString() != "")
                {
                    Model.PBXBrand = reader["PBXBrand"].ToString();
                }
                if (reader["PBXModel"] != null && reader["PBXModel"].ToString() != "")
                {
                    Model.PBXModel = reader["PBXModel"].ToString();
                }
                // The reader is closed on both branches so the connection behind it is released
                // whether or not a row was found.
                reader.Close();
                return Model;
            }
            else
            {
                reader.Close();
                // A missing key gives null instead of an empty model, so callers have to check for
                // null before using the result.
                return null;
            }
         }

        #endregion

		#region  得到一个DataTable对象实体

        /// <summary>
        /// 数据库对象实体
        /// 查询含有附加条件的数据集
        /// </summary>
        /// <returns>对象DataTable</returns>
        public DataTable GetDataTable(string condition)
        {
			StringBuilder strSql = new StringBuilder();
            // All columns of the table come back; condition is appended as raw SQL, only when
            // non-blank, and a null condition throws on Trim.
            strSql.Append("select * FROM d_durationwarninglog");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
			
			// SqlRecordset opens its own connection from CnString and the method returns the
			// DataTable it fills.
			SqlRecordset sqlset = new SqlRecordset();
            sqlset.Open(strSql.ToString(), CnString);
            return sqlset.DataTable;
        }
        #endregion

        #region   分页
        /// <summary>
        /// 分页数据集
        /// </summary>
        /// <param name="PageIndex">当前页码</param>
        /// <param name="PageSize">每页条数</param>
        /// <param name="Where">查询条件。如（ID&lt;100 AND ID&gt;|=88）</param>
        /// <returns></returns>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Rows are numbered from 1, so page n covers rows (n-1)*size+1 through n*size; for
            // example page 3 with size 20 gives rows 41 to 60.
            int TopPoin = (PageIndex - 1) * PageSize + 1;
            // A PageIndex of 0 or less gives a range that ends at or below 0, e.g. page 0 with
            // size 20 gives -19 to 0, which matches no row and returns an empty table.
            int BottomPoin = PageIndex * PageSize;
            string StrWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                StrWhere = " where " + Where;
            }
            // Rows are numbered newest key first, by DurationWarningLogID descending, after the
            // filter is applied, so page 1 holds the highest keys among the matching rows. The
            // result also carries the extra numbering column named rows ahead of the table's own
            // columns.
            string strSqlGetRows = string.Format("select * from (select ROW_NUMBER() over(order by DurationWarningLogID desc) as rows,* from d_durationwarninglog {0}) as t where t.rows>={1} and t.rows<={2}",
                                                            StrWhere,
                                                            TopPoin,
                                                            BottomPoin);
            SqlRecordset sqlset = new SqlRecordset();
            sqlset.Open(strSqlGetRows, CnString);
            return sqlset.DataTable;
        }
        /// <summary>
        /// 得到数据库当前搜索的记录总条数
        /// </summary>
        /// <param name="Where">查询条件</param>
        /// <returns></returns>
        public int SelectCount(string Where)
        {
            string StrWhere = "";
            // Uses the same null-or-empty test as PageSelect, so passing the same Where to both
            // gives a count that matches the rows being paged; for example 45 rows with page size
            // 20 make 3 pages, the last holding 5 rows.
            if (!string.IsNullOrEmpty(Where))
            {
                StrWhere = " Where " + Where;
            }
            string strSqlCount = "select count(DurationWarningLogID) from d_durationwarninglog " + StrWhere;
            // The scalar from count() goes through Convert.ToInt32, so the method gives an int
            // rather than the raw object that GetObject hands back.
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString, strSqlCount, null));
        }

        #endregion

        #region 其他
        /// <summary>
        /// Runs an UPDATE whose SET list and WHERE condition are both caller-supplied SQL text,
        /// e.g. Set = "IsSend = 1"; an empty or null Where updates every row in the table.
        /// </summary>
        public int UpdateContent(string Set, string Where)
        {
            string StrWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                StrWhere = " Where " + Where;
            }
            // Set is not checked, so an empty Set leaves the statement with nothing after SET, and
            // the server rejects it.
            string strSql = "update d_durationwarninglog set "+Set+" "+StrWhere;
            // Unlike Add, Update and Delete, the executor's result is returned as is and no error
            // message is read from SqlExecuter.LastException.
            return SqlExecuter.ExecuteSQL(CnString, strSql);
        }
        #endregion
	}
}
