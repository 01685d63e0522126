/*
 * Reads and writes call records in the SQL Server table d_CallRecord, plus a few queries and
 * updates on the orktape table, through the Database helpers SqlExecuter, SqlDatabase and
 * SqlRecordset, passing each of them the connection string held in CnString. The model-based
 * writes (Add and the CallRecord Update) turn the text labels for call direction and call type
 * into integer codes. GetModel(int) turns those codes back into labels, so the two mappings must
 * be changed together. Most other queries are built by appending caller-supplied SQL fragments to
 * the statement text as they are written: field lists, where clauses, order clauses and set
 * clauses. Write methods return an integer and report an error message through an out string taken
 * from SqlExecuter.LastException. CnString must be set, by the constructor or the property, before
 * any method runs a query.
 */
using System;
using System.Text;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// The only state is the connection string, so one instance can serve any number of calls
    /// against the same database.
    /// </summary>
    public class CallrecordService : IDAL.ICallrecordService
    {
        #region 
		/// <summary>
		/// CnString 数据库连接对象
		/// </summary>
		private string _CnString;
		/// <summary>
		/// The value is passed unchanged to every Database helper call and is not validated here.
		/// </summary>
		public string CnString
        {
			get{ return _CnString; }
			set{ _CnString = value; }
		}

		/// <summary>
		/// 构造函数
		/// </summary>
		public CallrecordService()
        {
		}
		
		/// <summary>
		/// 构造函数
		/// </summary>
		/// <param name="CnString">数据库连接对象</param>
		public CallrecordService(string CnString)
        {
			// The parameterless constructor leaves this field null until the CnString property is
			// assigned.
			this._CnString = CnString;
		}
        #endregion  BasicMethod



        #region  ExtensionMethod
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.CallRecord model, out string strReturn)
        {
            // Set first so that the caller gets an empty message whenever the insert returns a
            // positive id.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_CallRecord(");
            // The column list here and the value list below must keep the same order and the same
            // count, 30 each. The parameters array binds by name, but the assignments further down
            // address it by index.
            strSql.Append("CallDuration,TrunkNum,CallDirection,CallNumber,CallType,Area,AreaName,TelephoneTrafficType,Charge,ExamineUser,DepartmentID,ExamineContent,EmployeeID,ExtensionNum,EmployeeName,DepartmentName,CallDate,StartTime,EndTime,RecordID,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel,CarryPassword,ContactName,ContactDepartment,ContactJobTitle,NumberType");
            strSql.Append(") values (");
            strSql.Append("@CallDuration,@TrunkNum,@CallDirection,@CallNumber,@CallType,@Area,@AreaName,@TelephoneTrafficType,@Charge,@ExamineUser,@DepartmentID,@ExamineContent,@EmployeeID,@ExtensionNum,@EmployeeName,@DepartmentName,@CallDate,@StartTime,@EndTime,@RecordID,@UploadState,@SubfieldID,@SubfieldName,@PBXBrand,@PBXModel,@CarryPassword,@ContactName,@ContactDepartment,@ContactJobTitle,@NumberType");
            // @@IDENTITY is the last identity value generated in the session, so the scalar result
            // of this batch is the new CallRecordID.
            strSql.Append(") ;select @@IDENTITY");//主要这句，用于返回自添加的主键值

            // The assignments below refer to these entries by position. Inserting a parameter in
            // the middle shifts every later index, so the Value lines must be renumbered with it.
            SqlParameter[] parameters = {
					new SqlParameter("@CallDuration", SqlDbType.VarChar,20),
					new SqlParameter("@TrunkNum", SqlDbType.VarChar,50),
					new SqlParameter("@CallDirection", SqlDbType.Int,11),
					new SqlParameter("@CallNumber", SqlDbType.VarChar,50),
					new SqlParameter("@CallType", SqlDbType.Int,11),
					new SqlParameter("@Area", SqlDbType.VarChar,50),
					new SqlParameter("@AreaName", SqlDbType.VarChar,50),
					new SqlParameter("@TelephoneTrafficType", SqlDbType.Int,11),
					new SqlParameter("@Charge", SqlDbType.Decimal,9),
					new SqlParameter("@ExamineUser", SqlDbType.VarChar,50),
					new SqlParameter("@DepartmentID", SqlDbType.Int,11),
					new SqlParameter("@ExamineContent", SqlDbType.Text),
					new SqlParameter("@EmployeeID", SqlDbType.Int,11),
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,50),
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,50),
					new SqlParameter("@CallDate", SqlDbType.DateTime),
					new SqlParameter("@StartTime", SqlDbType.VarChar,20),
					new SqlParameter("@EndTime", SqlDbType.VarChar,20),
					new SqlParameter("@RecordID", SqlDbType.VarChar,50),
					new SqlParameter("@UploadState", SqlDbType.Int,11),////上传状态
					new SqlParameter("@SubfieldID",SqlDbType.VarChar,50),//分机组ID
                    new SqlParameter("@SubfieldName",SqlDbType.VarChar,50),//分机组
					new SqlParameter("@PBXBrand",SqlDbType.VarChar,50),//品牌
                    new SqlParameter("@PBXModel",SqlDbType.VarChar,50),//型号
                    new SqlParameter("@CarryPassword",SqlDbType.VarChar,50),//随路密码
                    new SqlParameter("@ContactName",SqlDbType.VarChar,50),//联系人姓名
                    new SqlParameter("@ContactDepartment",SqlDbType.VarChar,50),//联系人 部门
                    new SqlParameter("@ContactJobTitle",SqlDbType.VarChar,50),//联系人 职务 
                    new SqlParameter("@NumberType",SqlDbType.VarChar,10),//0:固定电话 1：手机
                };
            // CallDuration is the one field here assigned directly, without going through
            // CommValidate.ConvertEmptyOrNull.
            parameters[0].Value = model.CallDuration;
            parameters[1].Value =CommValidate.ConvertEmptyOrNull(model.TrunkNum); 
            // Maps the label to the stored code: "来电" to 0, "去电" to 1 and "内线" to 2, the reverse
            // of the mapping in GetModel(int). There is no else branch, so any other text leaves
            // this parameter's Value unassigned.
            if (model.CallDirection == "来电")
            {
                parameters[2].Value = 0;  
            }
            else if (model.CallDirection == "去电")
            {
                parameters[2].Value = 1;  
            }
            else if (model.CallDirection == "内线")
            {
                parameters[2].Value = 2;  
            }
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
            // The labels "普通", "转接" and "会议" become 0, 1 and 2. Any other text, null included,
            // falls to 3, which GetModel(int) reads back as "未知".
            if (model.CallType == "普通")
            {
                parameters[4].Value =  0; 
            }
            else if (model.CallType == "转接")
            {
                parameters[4].Value = 1;
            }
            else if (model.CallType == "会议")
            {
                parameters[4].Value = 2; 
            }
            else
            {
                parameters[4].Value = 3;
            }
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Area);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.AreaName);   //区号名称
            // The traffic type goes through CommMethod to get its integer code rather than through
            // ConvertEmptyOrNull, so it must be a value that helper understands.
            parameters[7].Value = CommMethod.GetTelephoneTrafficType_int(model.TelephoneTrafficType);  //通讯类型
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.Charge);  //话费
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);   //审核人
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentID); //部门ID
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);   //审核说明
            parameters[12].Value =CommValidate.ConvertEmptyOrNull( model.EmployeeID);//员工ID
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum); //分机号
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName); //员工姓名
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);//部门名称
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.CallDate); //呼叫时间
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.StartTime);    //开始时间
            parameters[18].Value =CommValidate.ConvertEmptyOrNull( model.EndTime ); //结束时间
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.RecordID);//录音文件名称
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);//上传状态
            parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);//分机组ID
            parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);//分机组
            parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);//品牌
            parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);//型号
            // The model's Password property supplies the CarryPassword column.
            parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.Password);//随路密码
            parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.ContactName);//联系人姓名
            parameters[27].Value = CommValidate.ConvertEmptyOrNull(model.ContactDepartment);//联系人 部门
            parameters[28].Value = CommValidate.ConvertEmptyOrNull(model.ContactJobTitle);//联系人 职务 
            parameters[29].Value = CommValidate.ConvertEmptyOrNull(model.NumberType);//0:固定电话 1：手机
         
            object obj = Database.SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString(), parameters);
            int lid = 0;
            if (obj != null)
            {
                // @@IDENTITY comes back as a numeric with scale 0, whose text (for example "57")
                // parses to 57. A DBNull result turns into empty text, TryParse fails and lid
                // stays 0.
                int.TryParse(obj.ToString(), out lid);
            }
            // A result of zero or less means no new id was produced, so the error text is taken
            // from SqlExecuter.LastException.
            if (lid <= 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }

            // The caller gets the new CallRecordID on success and 0 when no id was obtained.
            return lid; //返回CallRecordID
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.CallRecord model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Overwrites every listed column of the row with the given CallRecordID. ContactName,
            // ContactDepartment and ContactJobTitle are not in the SET list, so this method leaves
            // them as they are stored.
            strSql.Append("update d_CallRecord set ");
            strSql.Append(" CallDuration = @CallDuration , ");
            strSql.Append(" TrunkNum = @TrunkNum , ");
            strSql.Append(" CallDirection = @CallDirection , ");
            strSql.Append(" CallNumber = @CallNumber , ");
            strSql.Append(" CallType = @CallType , ");
            strSql.Append(" Area = @Area , ");
            strSql.Append(" AreaName = @AreaName , ");
            strSql.Append(" TelephoneTrafficType = @TelephoneTrafficType , ");
            strSql.Append(" Charge = @Charge , ");
            strSql.Append(" ExamineUser = @ExamineUser , ");
            strSql.Append(" DepartmentID = @DepartmentID , ");
            strSql.Append(" ExamineContent = @ExamineContent , ");
            strSql.Append(" EmployeeID = @EmployeeID , ");
            strSql.Append(" ExtensionNum = @ExtensionNum , ");
            strSql.Append(" EmployeeName = @EmployeeName , ");
            strSql.Append(" DepartmentName = @DepartmentName , ");
            strSql.Append(" CallDate = @CallDate , ");
            strSql.Append(" StartTime = @StartTime , ");
            strSql.Append(" EndTime = @EndTime , ");
            strSql.Append(" RecordID = @RecordID , ");
            strSql.Append(" UploadState = @UploadState , ");
            strSql.Append(" SubfieldID = @SubfieldID , ");
            strSql.Append(" SubfieldName = @SubfieldName , ");
            strSql.Append(" PBXBrand = @PBXBrand , ");
            strSql.Append(" PBXModel = @PBXModel , ");
            strSql.Append(" CarryPassword = @CarryPassword , ");
            strSql.Append(" NumberType = @NumberType ");
            strSql.Append(" where CallRecordID=@CallRecordID ");
            // @CallRecordID sits at index 0 here, so every field index is one higher than the
            // matching index in Add.
            SqlParameter[] parameters = {
					new SqlParameter("@CallRecordID", SqlDbType.Int,11),
					new SqlParameter("@CallDuration", SqlDbType.VarChar,20),
					new SqlParameter("@TrunkNum", SqlDbType.VarChar,50),
					new SqlParameter("@CallDirection", SqlDbType.Int,11),
					new SqlParameter("@CallNumber", SqlDbType.VarChar,50),
					new SqlParameter("@CallType", SqlDbType.Int,11),
					new SqlParameter("@Area", SqlDbType.VarChar,50),
					new SqlParameter("@AreaName", SqlDbType.VarChar,50),
					new SqlParameter("@TelephoneTrafficType", SqlDbType.Int,11),
					new SqlParameter("@Charge", SqlDbType.Decimal,9),
					new SqlParameter("@ExamineUser", SqlDbType.VarChar,50),
					new SqlParameter("@DepartmentID", SqlDbType.Int,11),
					new SqlParameter("@ExamineContent", SqlDbType.Text),
					new SqlParameter("@EmployeeID", SqlDbType.Int,11),
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,50),
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,50),
					new SqlParameter("@CallDate", SqlDbType.DateTime),
					new SqlParameter("@StartTime", SqlDbType.VarChar,20),
					new SqlParameter("@EndTime", SqlDbType.VarChar,20),
					new SqlParameter("@RecordID", SqlDbType.VarChar,50),
					new SqlParameter("@UploadState", SqlDbType.Int,11),////上传状态
					new SqlParameter("@SubfieldID",SqlDbType.VarChar,50),//分机组ID
                    new SqlParameter("@SubfieldName",SqlDbType.VarChar,50),//分机组
					new SqlParameter("@PBXBrand",SqlDbType.VarChar,50),//品牌
                    new SqlParameter("@PBXModel",SqlDbType.VarChar,50),//型号
                    new SqlParameter("@CarryPassword",SqlDbType.VarChar,50),//随路密码
                    new SqlParameter("@NumberType",SqlDbType.VarChar,10),
                    };
            // The key comes from model.CallRecordID; if it matches no row, no row is changed.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID );
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallDuration);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.TrunkNum);
            // Same label-to-code mapping as Add, at index 3. Other text again leaves the Value
            // unassigned.
            if (model.CallDirection == "来电")
            {
                parameters[3].Value = 0;
            }
            else if (model.CallDirection == "去电")
            {
                parameters[3].Value = 1;
            }
            else if (model.CallDirection == "内线")
            {
                parameters[3].Value = 2;
            }
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.CallNumber);
            // Same mapping as Add, with 3 as the fallback for any unlisted label.
            if (model.CallType == "普通")
            {
                parameters[5].Value = 0;
            }
            else if (model.CallType == "转接")
            {
                parameters[5].Value = 1;
            }
            else if (model.CallType == "会议")
            {
                parameters[5].Value = 2;
            }
            else
            {
                parameters[5].Value = 3;
            }
            
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.Area);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.AreaName);
            parameters[8].Value = CommMethod.GetTelephoneTrafficType_int(model.TelephoneTrafficType);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.Charge);
            parameters[10].Value =CommValidate.ConvertEmptyOrNull( model.ExamineUser);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentID);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeID);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNum);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.CallDate);
            parameters[18].Value =CommValidate.ConvertEmptyOrNull( model.StartTime );
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.EndTime);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.RecordID);
            parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[22].Value =  CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            // As in Add, the Password property feeds the CarryPassword column.
            parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.Password);
            parameters[27].Value = CommValidate.ConvertEmptyOrNull(model.NumberType);
            // The helper's return value is passed back to the caller unchanged as the method
            // result.
            int rows = Database.SqlExecuter.ExecuteSQL(this.CnString, strSql.ToString(), parameters);
            
            if (rows != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            
            return rows;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Employee employee, string DepartmentName, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_CallRecord set ");
            // EmployeeID and DepartmentID are formatted into the SQL text as numbers instead of
            // being bound as parameters.
            strSql.AppendFormat(" EmployeeID = {0} , ", employee.EmployeeID);
            strSql.AppendFormat(" DepartmentID = {0} , ", employee.DepartmentID);
            strSql.Append(" ExtensionNum = @ExtensionNum , ");
            strSql.Append(" EmployeeName = @EmployeeName , ");
            // Every matched record has its UploadState reset to 0 along with the employee fields.
            strSql.Append(" UploadState=0 , ");
            strSql.Append(" DepartmentName = @DepartmentName ");
            // The WHERE clause uses the same EmployeeID as the SET clause, so the ID never
            // changes. The statement copies the employee's current extension, name and department
            // onto all of that employee's call records.
            strSql.AppendFormat(" where EmployeeID={0} ", employee.EmployeeID);
            SqlParameter[] parameters = {
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,50),
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,50)};
            // Null values become empty strings, so these columns are set to '' rather than NULL.
            parameters[0].Value = employee.ExtensionNum ?? string.Empty;
            parameters[1].Value = employee.EmployeeName ?? string.Empty;
            parameters[2].Value = DepartmentName ?? string.Empty;
            int rows = Database.SqlExecuter.ExecuteSQL(this.CnString, strSql.ToString(), parameters);

            if (rows != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }

            return rows;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_CallRecord ");
            // condition must not be null because Trim is called on it. A blank condition adds no
            // WHERE clause and removes every row of d_CallRecord.
            if (condition.Trim() != "")
            {
                // condition is raw SQL appended as written. For example, "UploadState=1" gives
                // "delete from d_CallRecord  where UploadState=1".
                strSql.Append(" where " + condition);
            }
            int rows = Database.SqlExecuter.ExecuteSQL(this.CnString, strSql.ToString());
            
            if (rows != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }

            return rows;
        }

        #region BasicMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int CallRecordID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(CallRecordID) from d_CallRecord");
            strSql.Append(" where ");
            strSql.Append(" CallRecordID = @CallRecordID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@CallRecordID", SqlDbType.Int)};
            parameters[0].Value = CallRecordID;

            object obj = Database.SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString(), parameters);
            // COUNT yields an integer, so any text other than "0" means at least one matching row.
            // A null scalar counts as not found.
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else
            {
                return false;
            }
        }
#endregion  BasicMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // The expression is always aliased SumCharge, so filedName must be a single select
            // expression such as an aggregate over a column.
            strSql.AppendFormat("select {0} as SumCharge from d_CallRecord ", filedName);
            // A null condition throws on Length. An empty condition queries the whole table.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            return Database.SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // No alias is added here. When orderField is given, it decides which row comes first.
            strSql.AppendFormat("select {0} from d_CallRecord ", filedName);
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

            return Database.SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString());
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.CallRecord GetModel(int CallRecordID)
        {
            StringBuilder strSql=new StringBuilder();
            // The contact columns and CarryPassword are not selected, so the returned model leaves
            // those properties at their defaults.
            strSql.Append("select CallRecordID, CallDuration, TrunkNum, CallDirection, CallNumber, CallType, Area, AreaName, TelephoneTrafficType, Charge, ExamineUser, DepartmentID, ExamineContent, EmployeeID, ExtensionNum, EmployeeName, DepartmentName, CallDate, StartTime, EndTime ,RecordID ,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel,NumberType");
            strSql.Append("  from d_CallRecord ");
            strSql.Append(" where CallRecordID=@CallRecordID");
            SqlParameter[] parameters = {
					new SqlParameter("@CallRecordID", SqlDbType.Int)			};
            parameters[0].Value = CallRecordID;

			TELSALIA.BillCommon.Models.DataModel.CallRecord model=new TELSALIA.BillCommon.Models.DataModel.CallRecord();
            // The reader is closed on both branches below, before the method returns.
            SqlDataReader dr = Database.SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (dr.Read())
            {
                // Each column is copied only when its text is non-empty. DBNull converts to empty
                // text, so a NULL column leaves the property at its default.
                if (dr["CallRecordID"] != null && dr["CallRecordID"].ToString() != "")
                {
                    model.CallRecordID = int.Parse(dr["CallRecordID"].ToString());
                }
                if (dr["CallDuration"] != null && dr["CallDuration"].ToString() != "")
                {
                    model.CallDuration = dr["CallDuration"].ToString();
                }
                if (dr["TrunkNum"] != null && dr["TrunkNum"].ToString() != "")
                {
                    model.TrunkNum = dr["TrunkNum"].ToString();
                }
                if (dr["CallDirection"] != null && dr["CallDirection"].ToString() != "")
                {
                    // Reverse of Add: "0", "1" and "2" become the three direction labels. Any
                    // other code leaves CallDirection unset.
                    if (dr["CallDirection"].ToString() == "0")
                    {
                        model.CallDirection = "来电";
                    }
                    else if (dr["CallDirection"].ToString() == "1")
                    {
                        model.CallDirection = "去电";
                    }
                    else if (dr["CallDirection"].ToString() == "2")
                    {
                        model.CallDirection = "内线";
                    }
                }
                if (dr["CallNumber"] != null && dr["CallNumber"].ToString() != "")
                {
                    model.CallNumber = dr["CallNumber"].ToString();
                }
                if (dr["CallType"] != null && dr["CallType"].ToString() != "")
                {
                    // Any code other than 0 to 2, including the 3 that Add writes for unlisted
                    // labels, becomes "未知".
                    if (dr["CallType"].ToString() == "0")
                    {
                        model.CallType = "普通";
                    }
                    else if (dr["CallType"].ToString() == "1")
                    {
                        model.CallType = "转接";
                    }
                    else if (dr["CallType"].ToString() == "2")
                    {
                        model.CallType = "会议";
                    }
                    else
                    {
                        model.CallType = "未知";
                    }
                }
                if (dr["Area"] != null && dr["Area"].ToString() != "")
                {
                    model.Area = dr["Area"].ToString();
                }
                if (dr["AreaName"] != null && dr["AreaName"].ToString() != "")
                {
                    model.AreaName = dr["AreaName"].ToString();
                }
                if (dr["TelephoneTrafficType"] != null && dr["TelephoneTrafficType"].ToString() != "")
                {
                    // CommMethod converts the stored code back to its traffic-type text, mirroring
                    // the conversion in Add.
                    model.TelephoneTrafficType = CommMethod.GetTelephoneTrafficType_String(dr["TelephoneTrafficType"].ToString());
                }
                if (dr["Charge"] != null && dr["Charge"].ToString() != "")
                {
                    // The value is round-tripped through text; ToString and decimal.Parse both use
                    // the current culture.
                    model.Charge = decimal.Parse(dr["Charge"].ToString());
                }
                if (dr["ExamineUser"] != null && dr["ExamineUser"].ToString() != "")
                {
                    model.ExamineUser = dr["ExamineUser"].ToString();
                }
                if (dr["DepartmentID"] != null && dr["DepartmentID"].ToString() != "")
                {
                    model.DepartmentID = int.Parse(dr["DepartmentID"].ToString());
                }
                if (dr["ExamineContent"] != null && dr["ExamineContent"].ToString() != "")
                {
                    model.ExamineContent = dr["ExamineContent"].ToString();
                }
                if (dr["EmployeeID"] != null && dr["EmployeeID"].ToString() != "")
                {
                    model.EmployeeID = int.Parse(dr["EmployeeID"].ToString());
                }
                if (dr["ExtensionNum"] != null && dr["ExtensionNum"].ToString() != "")
                {
                    model.ExtensionNum = dr["ExtensionNum"].ToString();
                }
                if (dr["EmployeeName"] != null && dr["EmployeeName"].ToString() != "")
                {
                    model.EmployeeName = dr["EmployeeName"].ToString();
                }
                if (dr["DepartmentName"] != null && dr["DepartmentName"].ToString() != "")
                {
                    model.DepartmentName = dr["DepartmentName"].ToString();
                }
                if (dr["CallDate"] != null && dr["CallDate"].ToString() != "")
                {
                    // Like Charge, the date passes through its text form and DateTime.Parse under
                    // the current culture.
                    model.CallDate = DateTime.Parse(dr["CallDate"].ToString());
                }
                if (dr["StartTime"] != null && dr["StartTime"].ToString() != "")
                {
                    model.StartTime = dr["StartTime"].ToString();
                }
                if (dr["EndTime"] != null && dr["EndTime"].ToString() != "")
                {
                    model.EndTime = dr["EndTime"].ToString();
                }
                if (dr["RecordID"] != null && dr["RecordID"].ToString() != "")
                {
                    model.RecordID = dr["RecordID"].ToString();
                }
                if (dr["UploadState"] != null && dr["UploadState"].ToString() != "")
                {
                    model.UploadState = int.Parse(dr["UploadState"].ToString());
                }
                if (dr["SubfieldID"] != null && dr["SubfieldID"].ToString() != "")
                {
                    model.SubfieldID = dr["SubfieldID"].ToString();
                }
                if (dr["SubfieldName"] != null && dr["SubfieldName"].ToString() != "")
                {
                    model.SubfieldName = dr["SubfieldName"].ToString();
                }
                if (dr["PBXBrand"] != null && dr["PBXBrand"].ToString() != "")
                {
                    model.PBXBrand = dr["PBXBrand"].ToString();
                }
                if (dr["PBXModel"] != null && dr["PBXModel"].ToString() != "")
                {
                    model.PBXModel = dr["PBXModel"].ToString();
                }

                if (dr["NumberType"] != null && dr["NumberType"].ToString() != "")
                {
                    model.NumberType = dr["NumberType"].ToString();
                }
                dr.Close();
                return model;
            }
            else
            {
                dr.Close();
                // When no row matches, the method returns null rather than an empty model.
                return null;
            }
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.CallRecord GetModel(string ExtensionNum, string CallNumber = "")
        {
            StringBuilder strSql = new StringBuilder();
            // Only three columns are read, so every other property of the returned model stays at
            // its default.
            strSql.Append("select CallRecordID,CallNumber,CallDirection");
            strSql.Append("  from d_CallRecord ");
            // CallNumber defaults to "", which matches by extension only, while a non-empty
            // CallNumber also matches rows with that number. A null CallNumber throws on Length.
            // Zero-length calls ('00:00:00') are excluded, and descending CallRecordID puts the
            // highest id first, so only that row is read.
            if (CallNumber.Length > 0)
            {
                strSql.Append(" where CallDuration<>'00:00:00' and (ExtensionNum=@ExtensionNum OR CallNumber=@CallNumber) Order by CallRecordID DESC");
            }
            else
            {
                strSql.Append(" where CallDuration<>'00:00:00' and ExtensionNum=@ExtensionNum Order by CallRecordID DESC");
            }
            SqlParameter[] parameters = {
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@CallNumber", SqlDbType.VarChar,50)};
            parameters[0].Value = ExtensionNum ?? string.Empty;
            // CallNumber is bound even when the query text does not use it.
            parameters[1].Value = CallNumber;
            TELSALIA.BillCommon.Models.DataModel.CallRecord model = new TELSALIA.BillCommon.Models.DataModel.CallRecord();
            SqlDataReader dr = Database.SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            // If the reader is null, or no row matches, the model is returned unfilled rather than
            // null. Callers therefore cannot use null to detect a miss.
            if (dr != null)
            {
                if (dr.Read())
                {
                    if (dr["CallRecordID"] != null && dr["CallRecordID"].ToString() != "")
                    {
                        model.CallRecordID = int.Parse(dr["CallRecordID"].ToString());
                    }

                    if (dr["CallNumber"] != null && dr["CallNumber"].ToString() != "")
                    {
                        model.CallNumber = dr["CallNumber"].ToString();
                    }

                    if (dr["CallDirection"] != null && dr["CallDirection"].ToString() != "")
                    {
                        // CallDirection is copied as the stored code text, such as "1", and is not
                        // mapped to a label as GetModel(int) does.
                        model.CallDirection = dr["CallDirection"].ToString();
                    }

                }
                dr.Close();
            }
            return model;

        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_CallRecord");
            // A blank condition returns every row. A non-blank one is appended as raw SQL, and a
            // null one throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            
            Database.SqlRecordset ds = new SqlRecordset();
            ds.Open(strSql.ToString(), this.CnString);
            return ds.DataTable;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string Table, string ShowField, string where, string orderby)
        {
            StringBuilder strSql = new StringBuilder();
            // The table name and column list both come from the caller, so this overload can read
            // any table on the connection. where and orderby are added only when non-empty, and
            // neither may be null.
            strSql.AppendFormat("select {0} from {1} ", ShowField, Table);
            if (where.Length > 0)
            {
                strSql.AppendFormat(" where {0}", where);
            }
            if (orderby.Length > 0)
            {
                strSql.AppendFormat(" order by {0}", orderby);
            }
            Database.SqlRecordset ds = new SqlRecordset();
            ds.Open(strSql.ToString(), this.CnString);
            return ds.DataTable;
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string fields, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // fields is pasted between select and FROM as given, for example "CallRecordID,
            // Charge".
            strSql.Append("select " + fields + " FROM d_CallRecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            Database.SqlRecordset ds = new SqlRecordset();
            ds.Open(strSql.ToString(), this.CnString);
            return ds.DataTable;
        }

        /// <summary>
        /// Runs a caller-built scalar query over d_CallRecord, where fields is one expression. A
        /// missing or empty result yields "00:00:00".
        /// </summary>
        public string GetMaxCallTime(string fields, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select " + fields + " FROM d_CallRecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            object obj = Database.SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString());
            if (obj == null || obj.ToString().Length == 0)
            {
                return "00:00:00";
            }
            else
            {
                // When a value exists, the query runs a second time and the text of that second
                // result is returned.
                return Database.SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString()).ToString();
            }
          
        }

        /// <summary>
        /// Same pattern as GetMaxCallTime, but the fallback for a missing or empty result is
        /// "0.000".
        /// </summary>
        public string GetMaxCharge(string fields, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select " + fields + " FROM d_CallRecord");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            object obj = Database.SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString());
            if (obj == null || obj.ToString().Length == 0)
            {
                return "0.000";
            }
            else
            {
                // As in GetMaxCallTime, the non-empty case executes the query again and returns
                // that result's text.
                return Database.SqlExecuter.ExecuteScalar(this.CnString,strSql.ToString()).ToString();
            }
        }
        #endregion  ExtensionMethod

        #region 删除CallRecord数据表
        /// <summary>
        /// 清除某个月份的数据表
        /// </summary>
        public int TruncateTableData(string sql, out string strReturn)
        {
            strReturn = string.Empty;
           
            // sql is executed verbatim with no parameters. Nothing here limits it to d_CallRecord
            // or to a truncate statement.
            int rows = Database.SqlExecuter.ExecuteSQL(this.CnString, sql, null);
            if (rows != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }

            return rows;
        }
        #endregion

        #region OrkTape
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable_OrkTape(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Same pattern as GetDataTable(condition), but over the orktape table.
            strSql.Append("select * FROM orktape");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            Database.SqlRecordset ds = new SqlRecordset();
            ds.Open(strSql.ToString(), this.CnString);
            return ds.DataTable;
        }

        ///<summary>
        ///更新录音表
        ///</summary>
        public int Update_OrkTape(TELSALIA.BillCommon.Models.DataModel.OrkTape model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Only localEntryPoint is changed, on the row whose id equals model.ID.
            strSql.Append("update orktape set ");
            strSql.Append(" localEntryPoint = @localEntryPoint ");
            strSql.Append(" where id=@id ");

            SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,11),
					new SqlParameter("@localEntryPoint", SqlDbType.VarChar,50),
					};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.LocalEntryPoint);
          
            int rows = Database.SqlExecuter.ExecuteSQL(this.CnString, strSql.ToString(), parameters);

            if (rows != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }

            return rows;
        }

        #endregion

        #region 分页查询
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="PageIndex">从第几页开始</param>
        /// <param name="PageSize">每页显示多少行</param>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Page numbers start at 1. For example, PageIndex 3 with PageSize 20 gives StartIndex
            // 41 and EndIndex 60, both inclusive. PageIndex 0 gives the range -19 to 0, which
            // matches no row.
            int StartIndex = (PageIndex - 1) * PageSize + 1;
            int EndIndex = PageIndex * PageSize;
            string where = "";
            if (!string.IsNullOrEmpty(Where))
            {
                where = " where " + Where;
            }
            // ROW_NUMBER numbers the filtered rows newest CallDate first. The result carries the
            // extra rows column ahead of all table columns.
            string sql = string.Format(@"select * from (select ROW_NUMBER() over(order by CallDate desc) as rows,* from d_CallRecord {0}) as t where t.rows>={1} and t.rows<={2}",
                where, StartIndex, EndIndex);
            Database.SqlRecordset ds = new SqlRecordset();
            ds.Open(sql, CnString);
            return ds.DataTable;
        }

        /// <summary>
        /// 同一条件下的数据量
        /// </summary>
        public int SelectCount(string Where)
        {
            string where = "";
            if (!string.IsNullOrEmpty(Where))
            {
                where = " Where " + Where;
            }
            // Given the same Where text as PageSelect, this count sets the page total. For
            // example, 45 rows at PageSize 20 make three pages.
            string strsql = "select count(CallRecordID) from d_CallRecord " + where;

            // Convert.ToInt32 turns a null scalar into 0.
            return Convert.ToInt32(Database.SqlExecuter.ExecuteScalar(CnString, strsql));
        }

        /// <summary>
        /// 批量更新指定条件的记录某些列的值
        /// </summary>
        /// <param name="Set">要更新的记录值列表 如：UpLoadStatus = '0'</param>
        /// <param name="Where">限制条件</param>
        public int UpdateContent(string Set, string Where)
        {
            string where = "";
            if (!string.IsNullOrEmpty(Where))
            {
                where = " Where " + Where;
            }
            // Set is placed after SET exactly as given. A null or empty Where updates every row of
            // d_CallRecord, and the helper's return value is passed straight back.
            string strsql = "update d_CallRecord set " + Set + " " + where;

            return Database.SqlExecuter.ExecuteSQL(CnString, strsql);
        }
        #endregion
    }
}
