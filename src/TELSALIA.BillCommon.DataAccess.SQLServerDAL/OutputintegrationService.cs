/*
 * Reads and writes rows of the d_outputintegration table in SQL Server. Each row holds
 * serial-port, UDP, file-output and related output settings, carried in code as an
 * Outputintegration model. Every method builds its SQL text with a StringBuilder and runs it
 * against the connection string in CnString, so that string must be set through the constructor or
 * the property before any call. Add and Update bind 36 typed parameters from the model, and
 * GetModel maps one row back into a model. The other methods paste caller-supplied column names or
 * where clauses straight into the SQL text. The write methods return the executor's integer
 * result, and when it is nonzero they copy the executor's last exception message into strReturn.
 */
using System;
using System.Text;
using System.Data.SqlClient;
using System.Data;

using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using Database;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// Apart from the connection string, no state is kept between calls. One instance can therefore
	/// serve many calls in any order, as long as CnString stays the same.
	/// </summary>
	public class OutputintegrationService : IOutputintegrationService 
	{
        /// <summary>
        /// Backing field for CnString. Every SqlExecuter, SqlDatabase and SqlRecordset call below
        /// reads it. It stays null when the parameterless constructor is used, until the setter
        /// supplies a value.
        /// </summary>
        private string _CnString;
		/// <summary>
        /// 数据库连接字符串
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        public OutputintegrationService()
        {
        }
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="CnString"></param>
        public OutputintegrationService(string CnString)
        {
            // After this constructor the instance is ready for use without touching the CnString
            // property.
            _CnString = CnString;
        }
        
        #region 数据库的基本操作
		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Outputintegration model, out string strReturn)
		{
			// An out parameter must be assigned before the method returns. Setting it to empty
			// here means a successful call hands back an empty string.
			strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_outputintegration(");
            // The column order here must match the @-name order in the VALUES list below, because
            // SQL Server pairs them by position. OutputIntegrationID is not listed, so the
            // database supplies its value.
            strSql.Append("State,COMPort,COMBaudRate,COMParity,COMDataBits,COMStopBits,CallDirectionMark,CallTypeMark,CallDirectionPar,CallTypePar,OutputPath,SendCoding,IsStartFileOutput,IsStartUDP,IsStartCOM,FileName,OutputFormat,RecordRemoteIP,Port,OutputField,OutputString,Compart,OutputMode,SerialPortProtocol,InOutParameter,ExtensionGradeParameter,WineTubeWakeParameter,MiddleWareParameter,IsCheckInOut,IsWare,IsOutput,OutputType,IsFTMNB,MiddleRoomStateParameter,MiddleMNBParameter,ExchangeHousesParameter ");
			strSql.Append(") values (");
            strSql.Append("@State,@COMPort,@COMBaudRate,@COMParity,@COMDataBits,@COMStopBits,@CallDirectionMark,@CallTypeMark,@CallDirectionPar,@CallTypePar,@OutputPath,@SendCoding,@IsStartFileOutput,@IsStartUDP,@IsStartCOM,@FileName,@OutputFormat,@RecordRemoteIP,@Port,@OutputField,@OutputString,@Compart,@OutputMode,@SerialPortProtocol,@InOutParameter,@ExtensionGradeParameter,@WineTubeWakeParameter,@MiddleWareParameter,@IsCheckInOut,@IsWare,@IsOutput,@OutputType,@IsFTMNB,@MiddleRoomStateParameter,@MiddleMNBParameter,@ExchangeHousesParameter ");
			strSql.Append(") ");
            // The order of this array matters: the assignments below fill values by index, not by
            // name. The size 11 on the Int parameters has no effect, because ADO.NET ignores Size
            // for fixed-length types. The Text parameters carry the long parameter columns, and
            // the VarChar sizes limit how much of each string is sent.
            SqlParameter[] parameters = 
					{					
					new SqlParameter("@State", SqlDbType.Int,11),
					new SqlParameter("@COMPort", SqlDbType.VarChar,10),
					new SqlParameter("@COMBaudRate", SqlDbType.VarChar,10),
					new SqlParameter("@COMParity", SqlDbType.VarChar,10),
					new SqlParameter("@COMDataBits", SqlDbType.VarChar,10),
					new SqlParameter("@COMStopBits", SqlDbType.VarChar,10),
					new SqlParameter("@CallDirectionMark", SqlDbType.Int,11),
					new SqlParameter("@CallTypeMark", SqlDbType.Int,11),
					new SqlParameter("@CallDirectionPar", SqlDbType.Text),
					new SqlParameter("@CallTypePar", SqlDbType.VarChar,500),
					new SqlParameter("@OutputPath", SqlDbType.VarChar,50),
					new SqlParameter("@SendCoding", SqlDbType.VarChar,10),
					new SqlParameter("@IsStartFileOutput", SqlDbType.Int,11),
					new SqlParameter("@IsStartUDP", SqlDbType.Int,11),
					new SqlParameter("@IsStartCOM", SqlDbType.Int,11),
					new SqlParameter("@FileName", SqlDbType.VarChar,50),
					new SqlParameter("@OutputFormat", SqlDbType.VarChar,50),
					new SqlParameter("@RecordRemoteIP", SqlDbType.VarChar,50),
					new SqlParameter("@Port", SqlDbType.Int,11),
					new SqlParameter("@OutputField", SqlDbType.VarChar,50),
					new SqlParameter("@OutputString", SqlDbType.VarChar,500),
					new SqlParameter("@Compart", SqlDbType.VarChar,10),
					new SqlParameter("@OutputMode", SqlDbType.VarChar,10),
					new SqlParameter("@SerialPortProtocol", SqlDbType.VarChar,50),
					new SqlParameter("@InOutParameter", SqlDbType.Text),
					new SqlParameter("@ExtensionGradeParameter", SqlDbType.Text),
					new SqlParameter("@WineTubeWakeParameter", SqlDbType.Text),
					new SqlParameter("@MiddleWareParameter", SqlDbType.Text),
					new SqlParameter("@IsCheckInOut", SqlDbType.Int,11),
					new SqlParameter("@IsWare", SqlDbType.Int,11),
					new SqlParameter("@IsOutput", SqlDbType.Int,11),
					new SqlParameter("@OutputType", SqlDbType.VarChar,10),
					new SqlParameter("@IsFTMNB", SqlDbType.Int,11),
					new SqlParameter("@MiddleRoomStateParameter", SqlDbType.Text),
					new SqlParameter("@MiddleMNBParameter", SqlDbType.Text),
					new SqlParameter("@ExchangeHousesParameter", SqlDbType.Text)
			};

            // Each model value goes through CommValidate.ConvertEmptyOrNull before binding. The
            // indexes map to names in array order: for example, index 18 is @Port and index 35 is
            // @ExchangeHousesParameter. Inserting a new parameter in the middle of the array
            // shifts every later index.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.State);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.COMPort);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.COMBaudRate);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.COMParity);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.COMDataBits);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.COMStopBits);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CallDirectionMark);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.CallTypeMark);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.CallDirectionPar);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.CallTypePar);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.OutputPath);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.SendCoding);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.IsStartFileOutput);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.IsStartUDP);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.IsStartCOM);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.FileName);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.OutputFormat);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.RecordRemoteIP);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.Port);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.OutputField);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.OutputString);
            parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.Compart);
            parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.OutputMode);
            parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.SerialPortProtocol);
            parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.InOutParameter);
            parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionGradeParameter);
            parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.WineTubeWakeParameter);
            parameters[27].Value = CommValidate.ConvertEmptyOrNull(model.MiddleWareParameter);
            parameters[28].Value = CommValidate.ConvertEmptyOrNull(model.IsCheckInOut);
            parameters[29].Value = CommValidate.ConvertEmptyOrNull(model.IsWare);
            parameters[30].Value = CommValidate.ConvertEmptyOrNull(model.IsOutput);
            parameters[31].Value = CommValidate.ConvertEmptyOrNull(model.OutputType);
            parameters[32].Value = CommValidate.ConvertEmptyOrNull(model.IsFTMNB);
            parameters[33].Value = CommValidate.ConvertEmptyOrNull(model.MiddleRoomStateParameter);
            parameters[34].Value = CommValidate.ConvertEmptyOrNull(model.MiddleMNBParameter);
            parameters[35].Value = CommValidate.ConvertEmptyOrNull(model.ExchangeHousesParameter);

	        // The call takes the connection string first, then the SQL text, then the parameters.
	        // A nonzero result is treated as failure. The result goes back to the caller
	        // unchanged, so under this method's rule zero means success.
	        int i = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (i != 0)
            {
                // The error text is read from SqlExecuter's static LastException right after the
                // failing call. Another SqlExecuter call made in between could replace it.
                strReturn = SqlExecuter.LastException.Message;                
            }
            return i;
		}
        /// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(Outputintegration model, out string strReturn)
		{
			strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			// The statement built here has no where clause. It therefore writes the model's values
			// into every row of d_outputintegration, and it does not use the model's
			// OutputIntegrationID.
			strSql.Append("update d_outputintegration set ");
			strSql.Append(" State = @State , ");
			strSql.Append(" COMPort = @COMPort , ");
			strSql.Append(" COMBaudRate = @COMBaudRate , ");
			strSql.Append(" COMParity = @COMParity , ");
			strSql.Append(" COMDataBits = @COMDataBits , ");
			strSql.Append(" COMStopBits = @COMStopBits , ");
			strSql.Append(" CallDirectionMark = @CallDirectionMark , ");
			strSql.Append(" CallTypeMark = @CallTypeMark , ");
			strSql.Append(" CallDirectionPar = @CallDirectionPar , ");
			strSql.Append(" CallTypePar = @CallTypePar , ");
			strSql.Append(" OutputPath = @OutputPath , ");
			strSql.Append(" SendCoding = @SendCoding , ");
			strSql.Append(" IsStartFileOutput = @IsStartFileOutput , ");
			strSql.Append(" IsStartUDP = @IsStartUDP , ");
			strSql.Append(" IsStartCOM = @IsStartCOM , ");
			strSql.Append(" FileName = @FileName , ");
			strSql.Append(" OutputFormat = @OutputFormat , ");
			strSql.Append(" RecordRemoteIP = @RecordRemoteIP , ");
			strSql.Append(" Port = @Port , ");
			strSql.Append(" OutputField = @OutputField , ");
			strSql.Append(" OutputString = @OutputString , ");
			strSql.Append(" Compart = @Compart , ");
			strSql.Append(" OutputMode = @OutputMode , ");
			strSql.Append(" SerialPortProtocol = @SerialPortProtocol , ");
			strSql.Append(" InOutParameter = @InOutParameter , ");
			strSql.Append(" ExtensionGradeParameter = @ExtensionGradeParameter , ");
			strSql.Append(" WineTubeWakeParameter = @WineTubeWakeParameter , ");
			strSql.Append(" MiddleWareParameter = @MiddleWareParameter , ");
			strSql.Append(" IsCheckInOut = @IsCheckInOut , ");
			strSql.Append(" IsWare = @IsWare , ");
			strSql.Append(" IsOutput = @IsOutput , ");
			// From this column on, the separator comma follows the placeholder directly. Each
			// clause except the last must end with a comma to keep the SET list valid.
			strSql.Append(" OutputType = @OutputType, ");
			strSql.Append(" IsFTMNB = @IsFTMNB, ");
			strSql.Append(" MiddleRoomStateParameter = @MiddleRoomStateParameter, ");
			strSql.Append(" MiddleMNBParameter = @MiddleMNBParameter, ");
			// This is the last SET clause, so it carries no trailing comma. If a column is added
			// after it, a comma must be put back here.
			strSql.Append(" ExchangeHousesParameter = @ExchangeHousesParameter ");
            // This array is identical to the one in Add, so the same index-to-name mapping
            // applies. Any change to one array has to be repeated in the other, and in both sets
            // of value assignments.
            SqlParameter[] parameters = 
					{					
					new SqlParameter("@State", SqlDbType.Int,11),
					new SqlParameter("@COMPort", SqlDbType.VarChar,10),
					new SqlParameter("@COMBaudRate", SqlDbType.VarChar,10),
					new SqlParameter("@COMParity", SqlDbType.VarChar,10),
					new SqlParameter("@COMDataBits", SqlDbType.VarChar,10),
					new SqlParameter("@COMStopBits", SqlDbType.VarChar,10),
					new SqlParameter("@CallDirectionMark", SqlDbType.Int,11),
					new SqlParameter("@CallTypeMark", SqlDbType.Int,11),
					new SqlParameter("@CallDirectionPar", SqlDbType.Text),
					new SqlParameter("@CallTypePar", SqlDbType.VarChar,500),
					new SqlParameter("@OutputPath", SqlDbType.VarChar,50),
					new SqlParameter("@SendCoding", SqlDbType.VarChar,10),
					new SqlParameter("@IsStartFileOutput", SqlDbType.Int,11),
					new SqlParameter("@IsStartUDP", SqlDbType.Int,11),
					new SqlParameter("@IsStartCOM", SqlDbType.Int,11),
					new SqlParameter("@FileName", SqlDbType.VarChar,50),
					new SqlParameter("@OutputFormat", SqlDbType.VarChar,50),
					new SqlParameter("@RecordRemoteIP", SqlDbType.VarChar,50),
					new SqlParameter("@Port", SqlDbType.Int,11),
					new SqlParameter("@OutputField", SqlDbType.VarChar,50),
					new SqlParameter("@OutputString", SqlDbType.VarChar,500),
					new SqlParameter("@Compart", SqlDbType.VarChar,10),
					new SqlParameter("@OutputMode", SqlDbType.VarChar,10),
					new SqlParameter("@SerialPortProtocol", SqlDbType.VarChar,50),
					new SqlParameter("@InOutParameter", SqlDbType.Text),
					new SqlParameter("@ExtensionGradeParameter", SqlDbType.Text),
					new SqlParameter("@WineTubeWakeParameter", SqlDbType.Text),
					new SqlParameter("@MiddleWareParameter", SqlDbType.Text),
					new SqlParameter("@IsCheckInOut", SqlDbType.Int,11),
					new SqlParameter("@IsWare", SqlDbType.Int,11),
					new SqlParameter("@IsOutput", SqlDbType.Int,11),
					new SqlParameter("@OutputType", SqlDbType.VarChar,10),
					new SqlParameter("@IsFTMNB", SqlDbType.Int,11),
					new SqlParameter("@MiddleRoomStateParameter", SqlDbType.Text),
					new SqlParameter("@MiddleMNBParameter", SqlDbType.Text),
					new SqlParameter("@ExchangeHousesParameter", SqlDbType.Text)};

            // Values are bound by index in the same order as Add. For example, parameters[12]
            // through [14] are the three IsStart flags, taken from the model as they are.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.State);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.COMPort);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.COMBaudRate);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.COMParity);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.COMDataBits);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.COMStopBits);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CallDirectionMark);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.CallTypeMark);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.CallDirectionPar);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.CallTypePar);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.OutputPath);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.SendCoding);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.IsStartFileOutput);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.IsStartUDP);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.IsStartCOM);
            parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.FileName);
            parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.OutputFormat);
            parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.RecordRemoteIP);
            parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.Port);
            parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.OutputField);
            parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.OutputString);
            parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.Compart);
            parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.OutputMode);
            parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.SerialPortProtocol);
            parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.InOutParameter);
            parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionGradeParameter);
            parameters[26].Value = CommValidate.ConvertEmptyOrNull(model.WineTubeWakeParameter);
            parameters[27].Value = CommValidate.ConvertEmptyOrNull(model.MiddleWareParameter);
            parameters[28].Value = CommValidate.ConvertEmptyOrNull(model.IsCheckInOut);
            parameters[29].Value = CommValidate.ConvertEmptyOrNull(model.IsWare);
            parameters[30].Value = CommValidate.ConvertEmptyOrNull(model.IsOutput);
            parameters[31].Value = CommValidate.ConvertEmptyOrNull(model.OutputType);
            parameters[32].Value = CommValidate.ConvertEmptyOrNull(model.IsFTMNB);
            parameters[33].Value = CommValidate.ConvertEmptyOrNull(model.MiddleRoomStateParameter);
            parameters[34].Value = CommValidate.ConvertEmptyOrNull(model.MiddleMNBParameter);
            parameters[35].Value = CommValidate.ConvertEmptyOrNull(model.ExchangeHousesParameter);


	        // Uses the same success rule as Add: zero leaves strReturn empty, and anything else
	        // copies the last executor error into it.
	        int i = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (i != 0)
            {
                strReturn = SqlExecuter.LastException.Message;                
            }
            return i;
		}
        /// <summary>
		/// 更新启用状态
		/// </summary>
        public int UpdateState(int state, string strType, out string strReturn)
		{
			// Assigned up front so the out parameter has a value on the success path.
			strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_outputintegration set ");
			strSql.Append(" State = @State ");
            // strType is pasted in as a column name and compared with 1. For example, "IsStartCOM"
            // gives "update d_outputintegration set State = @State where IsStartCOM=1", so only
            // rows with that flag set receive the new state.
            strSql.AppendFormat(" where {0}=1 ", strType);
            SqlParameter[] parameters = 
					{					
					new SqlParameter("@State", SqlDbType.Int,11)};
            // state is an int, so it is bound directly, without the ConvertEmptyOrNull step used
            // for model values.
            parameters[0].Value = state;

	        int i = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (i != 0)
            {
                strReturn = SqlExecuter.LastException.Message;                
            }
            return i;
		}
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition, out string strReturn)
		{
			// Cleared first so the caller gets an empty message when the delete succeeds.
			strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from d_outputintegration ");
            // A condition that is empty or only whitespace adds no where clause, so the delete
            // covers every row of the table. A null condition throws NullReferenceException at
            // Trim before any SQL runs.
            if (condition.Trim() != string.Empty)
            {
                // The condition text is appended as raw SQL, for example "OutputIntegrationID =
                // 5". It must be a complete predicate, with values written in literally, because
                // no parameters are bound.
                strSql.Append(" where " + condition);
            }
            
			// This overload takes no parameter array, since the statement text is complete on its
			// own.
			int i = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (i != 0)
            {
                strReturn = SqlExecuter.LastException.Message;                
            }
            return i;
		}
		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int OutputIntegrationID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts matching IDs instead of fetching the row, so only one value comes back.
			strSql.Append("select count(OutputIntegrationID) from d_outputintegration");
			strSql.Append(" where ");
			strSql.Append(" OutputIntegrationID = @OutputIntegrationID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@OutputIntegrationID", SqlDbType.Int)			};
            parameters[0].Value = OutputIntegrationID;

            // The count comes back as an object through SqlExecuter.ExecuteScalar, with the ID
            // bound as a typed Int parameter.
            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null result or a count of "0" means no such row. Any other count, for example "1",
            // returns true.
            if (obj == null||obj.ToString()=="0")
            {
                return false;
            }
            else
            {
                return true;
            }
		}

        #endregion
        #region 基本方法
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is pasted into the select list as SQL text. It can be one column, such as
            // "State", or an expression, such as "count(*)".
            strSql.AppendFormat("select {0} from d_outputintegration ",filedName);
            // Only length is checked here, not trimmed content. A null condition throws
            // NullReferenceException at this point.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
        
            // No parameters are passed, so any values have to be written literally into condition.
            // The executor's result is returned as is.
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // Builds the same select as the two-argument overload, with an optional ORDER BY added
            // afterwards.
            strSql.AppendFormat("select {0} from d_outputintegration ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // orderField sets the row order of the result. This matters when the condition matches
            // more than one row, because only one value is returned. A null orderField throws
            // NullReferenceException here.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            // The ordered query goes to the same ExecuteScalar call as the overload above, with no
            // parameters.
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }  
		#endregion  BasicMethod
		#region  ExtensionMethod
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Outputintegration GetModel(int OutputIntegrationID)
		{
			StringBuilder strSql=new StringBuilder();
			// Selects OutputIntegrationID as well as the 36 columns that Add and Update write, so
			// the returned model carries its key.
			strSql.Append("select OutputIntegrationID, State, COMPort, COMBaudRate, COMParity, COMDataBits, COMStopBits, CallDirectionMark, CallTypeMark, CallDirectionPar, CallTypePar, OutputPath, SendCoding, IsStartFileOutput, IsStartUDP, IsStartCOM, FileName, OutputFormat, RecordRemoteIP, Port, OutputField, OutputString, Compart, OutputMode,SerialPortProtocol,InOutParameter,ExtensionGradeParameter,WineTubeWakeParameter,MiddleWareParameter,IsCheckInOut,IsWare,IsOutput,OutputType,IsFTMNB,MiddleRoomStateParameter,MiddleMNBParameter,ExchangeHousesParameter ");
			strSql.Append("  from d_outputintegration ");
			strSql.Append(" where OutputIntegrationID=@OutputIntegrationID");

            SqlParameter[] parameters = {
					new SqlParameter("@OutputIntegrationID", SqlDbType.Int)			};
			parameters[0].Value = OutputIntegrationID;

			// The model is created before the query. Any field whose column is NULL or empty keeps
			// the model's default value.
			Outputintegration model=new Outputintegration();
            // SqlDatabase.GetDataReader takes the SQL text first and the connection string second.
            // This is the reverse of the SqlExecuter calls in this class.
            SqlDataReader dataReader = Database.SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
			// Only the first row is read. Because the where clause matches on OutputIntegrationID,
			// at most one row is expected.
			if(dataReader.Read())
			{
				// A NULL column is returned by the reader as DBNull.Value, whose ToString() is an
				// empty string. The second test therefore skips NULLs, and the null test guards
				// the comparison. Every column below uses the same pair of checks.
				if(dataReader["OutputIntegrationID"] != null && dataReader["OutputIntegrationID"].ToString() != "")
				{
					// int.Parse turns the text form back into a number. For example, a stored 12
					// is read as "12" and becomes 12. Text that is not numeric would throw
					// FormatException.
					model.OutputIntegrationID = int.Parse(dataReader["OutputIntegrationID"].ToString());
				}
				if(dataReader["State"] != null && dataReader["State"].ToString() != "")
				{
					// State is read back as an int. UpdateState and Update both write this column.
					model.State = int.Parse(dataReader["State"].ToString());
				}
				if(dataReader["COMPort"] != null && dataReader["COMPort"].ToString() != "")
				{
					// String columns are copied as text. An empty stored string is treated like
					// NULL and leaves the property at its default.
					model.COMPort = dataReader["COMPort"].ToString();
				}
				if(dataReader["COMBaudRate"] != null && dataReader["COMBaudRate"].ToString() != "")
				{
					model.COMBaudRate = dataReader["COMBaudRate"].ToString();
				}
				if(dataReader["COMParity"] != null && dataReader["COMParity"].ToString() != "")
				{
					model.COMParity = dataReader["COMParity"].ToString();
				}
				if(dataReader["COMDataBits"] != null && dataReader["COMDataBits"].ToString() != "")
				{
					model.COMDataBits = dataReader["COMDataBits"].ToString();
				}
				if(dataReader["COMStopBits"] != null && dataReader["COMStopBits"].ToString() != "")
				{
					model.COMStopBits = dataReader["COMStopBits"].ToString();
				}
				if(dataReader["CallDirectionMark"] != null && dataReader["CallDirectionMark"].ToString() != "")
				{
					// CallDirectionMark and CallTypeMark are Int columns, so they pass through
					// int.Parse like State.
					model.CallDirectionMark = int.Parse(dataReader["CallDirectionMark"].ToString());
				}
				if(dataReader["CallTypeMark"] != null && dataReader["CallTypeMark"].ToString() != "")
				{
					model.CallTypeMark = int.Parse(dataReader["CallTypeMark"].ToString());
				}
				if(dataReader["CallDirectionPar"] != null && dataReader["CallDirectionPar"].ToString() != "")
				{
					model.CallDirectionPar = dataReader["CallDirectionPar"].ToString();
				}
				if(dataReader["CallTypePar"] != null && dataReader["CallTypePar"].ToString() != "")
				{
					model.CallTypePar = dataReader["CallTypePar"].ToString();
				}
				if(dataReader["OutputPath"] != null && dataReader["OutputPath"].ToString() != "")
				{
					model.OutputPath = dataReader["OutputPath"].ToString();
				}
				if(dataReader["SendCoding"] != null && dataReader["SendCoding"].ToString() != "")
				{
					model.SendCoding = dataReader["SendCoding"].ToString();
				}
				if(dataReader["IsStartFileOutput"] != null && dataReader["IsStartFileOutput"].ToString() != "")
				{
					// The three IsStart flags are parsed as ints. UpdateState's strType argument
					// selects rows by comparing one of these kinds of flag columns with 1.
					model.IsStartFileOutput = int.Parse(dataReader["IsStartFileOutput"].ToString());
				}
				if(dataReader["IsStartUDP"] != null && dataReader["IsStartUDP"].ToString() != "")
				{
					model.IsStartUDP = int.Parse(dataReader["IsStartUDP"].ToString());
				}
				if(dataReader["IsStartCOM"] != null && dataReader["IsStartCOM"].ToString() != "")
				{
					model.IsStartCOM = int.Parse(dataReader["IsStartCOM"].ToString());
				}
				if(dataReader["FileName"] != null && dataReader["FileName"].ToString() != "")
				{
					model.FileName = dataReader["FileName"].ToString();
				}
				if(dataReader["OutputFormat"] != null && dataReader["OutputFormat"].ToString() != "")
				{
					model.OutputFormat = dataReader["OutputFormat"].ToString();
				}
				if(dataReader["RecordRemoteIP"] != null && dataReader["RecordRemoteIP"].ToString() != "")
				{
					model.RecordRemoteIP = dataReader["RecordRemoteIP"].ToString();
				}
				if(dataReader["Port"] != null && dataReader["Port"].ToString() != "")
				{
					// Port is the only numeric column in the network group. It goes through
					// int.Parse, while RecordRemoteIP stays text.
					model.Port = int.Parse(dataReader["Port"].ToString());
				}
				if(dataReader["OutputField"] != null && dataReader["OutputField"].ToString() != "")
				{
					model.OutputField = dataReader["OutputField"].ToString();
				}
				if(dataReader["OutputString"] != null && dataReader["OutputString"].ToString() != "")
				{
					model.OutputString = dataReader["OutputString"].ToString();
				}
				if(dataReader["Compart"] != null && dataReader["Compart"].ToString() != "")
				{
					model.Compart = dataReader["Compart"].ToString();
				}
				if(dataReader["OutputMode"] != null && dataReader["OutputMode"].ToString() != "")
				{
					model.OutputMode = dataReader["OutputMode"].ToString();
				}
				if(dataReader["SerialPortProtocol"] != null && dataReader["SerialPortProtocol"].ToString() != "")
				{
					model.SerialPortProtocol = dataReader["SerialPortProtocol"].ToString();
				}
				if(dataReader["InOutParameter"] != null && dataReader["InOutParameter"].ToString() != "")
				{
					// The Text-typed parameter columns, from InOutParameter through
					// MiddleWareParameter, come back as strings of any length.
					model.InOutParameter = dataReader["InOutParameter"].ToString();
				}
				if(dataReader["ExtensionGradeParameter"] != null && dataReader["ExtensionGradeParameter"].ToString() != "")
				{
					model.ExtensionGradeParameter = dataReader["ExtensionGradeParameter"].ToString();
				}
				if(dataReader["WineTubeWakeParameter"] != null && dataReader["WineTubeWakeParameter"].ToString() != "")
				{
					model.WineTubeWakeParameter = dataReader["WineTubeWakeParameter"].ToString();
				}
				if(dataReader["MiddleWareParameter"] != null && dataReader["MiddleWareParameter"].ToString() != "")
				{
					model.MiddleWareParameter = dataReader["MiddleWareParameter"].ToString();
				}
				if(dataReader["IsCheckInOut"] != null && dataReader["IsCheckInOut"].ToString() != "")
				{
					// IsCheckInOut, IsWare and IsOutput are Int columns and are parsed the same
					// way as the other flags.
					model.IsCheckInOut = int.Parse(dataReader["IsCheckInOut"].ToString());
				}
				if(dataReader["IsWare"] != null && dataReader["IsWare"].ToString() != "")
				{
					model.IsWare = int.Parse(dataReader["IsWare"].ToString());
				}
				if(dataReader["IsOutput"] != null && dataReader["IsOutput"].ToString() != "")
				{
					model.IsOutput = int.Parse(dataReader["IsOutput"].ToString());
				}
				if(dataReader["OutputType"] != null && dataReader["OutputType"].ToString() != "")
				{
					model.OutputType = dataReader["OutputType"].ToString();
				}
				if(dataReader["IsFTMNB"] != null && dataReader["IsFTMNB"].ToString() != "")
				{
					// IsFTMNB is an Int column, read back with the same NULL and empty checks as
					// the other flags.
					model.IsFTMNB = int.Parse(dataReader["IsFTMNB"].ToString());
				}
				if(dataReader["MiddleRoomStateParameter"] != null && dataReader["MiddleRoomStateParameter"].ToString() != "")
				{
					model.MiddleRoomStateParameter = dataReader["MiddleRoomStateParameter"].ToString();
				}
				if(dataReader["MiddleMNBParameter"] != null && dataReader["MiddleMNBParameter"].ToString() != "")
				{
					model.MiddleMNBParameter = dataReader["MiddleMNBParameter"].ToString();
				}
				if(dataReader["ExchangeHousesParameter"] != null && dataReader["ExchangeHousesParameter"].ToString() != "")
				{
					// ExchangeHousesParameter is the last column in the select list. Adding a
					// column means adding a matching block here and a name in the select list
					// above.
					model.ExchangeHousesParameter = dataReader["ExchangeHousesParameter"].ToString();
				}
                // The reader is closed before returning, so the connection it holds is released on
                // the found path.
                dataReader.Close();
                return model;
			}
			else
			{
				// The reader is also closed when no row matched, before null is returned.
				dataReader.Close();
				// Callers receive null, not an empty model, when no row has this
				// OutputIntegrationID.
				return null;
			}
		}

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public System.Data.DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Selects every column, so the DataTable's column set follows the table definition
            // rather than the list used in GetModel.
            strSql.Append("select * FROM d_outputintegration");
            // Same rule as Delete: an empty or whitespace-only condition returns all rows, and a
            // null condition throws at Trim.
            if (condition.Trim() != string.Empty)
            {
                strSql.Append(" where " + condition);
            }

            SqlRecordset rs = new SqlRecordset();
            // SqlRecordset.Open takes the SQL text first and the connection string second,
            // matching SqlDatabase.GetDataReader.
            rs.Open(strSql.ToString(), CnString);
            // The rows are handed back through the recordset's DataTable property. No model
            // mapping is done, so column values keep their database types.
            return rs.DataTable;
        }
		#endregion  ExtensionMethod
	}
}
