/*
 * Keeps settings rows in d_recordintegration: a brand name, connection details (address, port,
 * user, password, database name), a set of string settings whose names end in Field, a query text,
 * a URL path, and an IsStart flag. Writes bind each model value through
 * CommValidate.ConvertEmptyOrNull and run through SqlExecuter. When the code is nonzero,
 * LastException's message is copied into strReturn. Neither Update overload nor GetModel has a
 * where clause: both updates change every row, and GetModel maps only the first row the reader
 * returns. GetObject and GetDataTable splice caller text into the query and return a scalar or a
 * DataTable. CnString must be set before any call.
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
	/// 数据访问类:RecordintegrationService
	/// </summary>
	public class RecordintegrationService : IRecordintegrationService
	{
		/// <summary>
		/// Connection string used by every query here. It stays unset after the parameterless
		/// constructor until the property is assigned.
		/// </summary>
		private string _CnString ;
		public string CnString
		{
            get { return _CnString; }
            set { _CnString = value; }
        }
		public RecordintegrationService() { }
		public RecordintegrationService(string CnString)
		{
			this._CnString = CnString;
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Recordintegration model,out string strReturn)
		{
			// Inserts one row with all 25 setting columns. strReturn stays empty when the insert
			// returns 0.
			strReturn=string.Empty;
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("insert into d_recordintegration(");
			strSql.Append("BrandName,DataBaseType,EndTimeField,CallTimeField,ExtensionNumField,TrunkNumField,CallDirectionField,TelephoneNumberField,CallNumberField,CalledNumberField,SavePathField,FileNameField,DataBaseAddress,QuerySentence,URLPath,TimeBoundValue,IsStart,RelationShipType,Port,UserName,PassWord,DataBaseName,TableNameField,CallDateField,StartTimeField");
			strSql.Append(") values (");
			strSql.Append("@BrandName,@DataBaseType,@EndTimeField,@CallTimeField,@ExtensionNumField,@TrunkNumField,@CallDirectionField,@TelephoneNumberField,@CallNumberField,@CalledNumberField,@SavePathField,@FileNameField,@DataBaseAddress,@QuerySentence,@URLPath,@TimeBoundValue,@IsStart,@RelationShipType,@Port,@UserName,@PassWord,@DataBaseName,@TableNameField,@CallDateField,@StartTimeField");
			strSql.Append(") ");
			// QuerySentence is bound as Text with no size, so it is not held to the 50-character
			// VarChar size that most other strings get. URLPath gets 200.
			SqlParameter[] parameters = {
					new SqlParameter("@BrandName", SqlDbType.VarChar,50),
					new SqlParameter("@DataBaseType", SqlDbType.Int,11),
					new SqlParameter("@EndTimeField", SqlDbType.VarChar,50),
					new SqlParameter("@CallTimeField", SqlDbType.VarChar,50),
					new SqlParameter("@ExtensionNumField", SqlDbType.VarChar,50),
					new SqlParameter("@TrunkNumField", SqlDbType.VarChar,50),
					new SqlParameter("@CallDirectionField", SqlDbType.VarChar,50),
					new SqlParameter("@TelephoneNumberField", SqlDbType.VarChar,50),
					new SqlParameter("@CallNumberField", SqlDbType.VarChar,50),
					new SqlParameter("@CalledNumberField", SqlDbType.VarChar,50),
					new SqlParameter("@SavePathField", SqlDbType.VarChar,50),
					new SqlParameter("@FileNameField", SqlDbType.VarChar,50),
					new SqlParameter("@DataBaseAddress", SqlDbType.VarChar,50),
					new SqlParameter("@QuerySentence", SqlDbType.Text),
					new SqlParameter("@URLPath", SqlDbType.VarChar,200),
					new SqlParameter("@TimeBoundValue", SqlDbType.VarChar,50),
					new SqlParameter("@IsStart", SqlDbType.Int,11),
					new SqlParameter("@RelationShipType", SqlDbType.Int,11),
					new SqlParameter("@Port", SqlDbType.Int,11),
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@PassWord", SqlDbType.VarChar,50),
					new SqlParameter("@DataBaseName", SqlDbType.VarChar,50),
					new SqlParameter("@TableNameField", SqlDbType.VarChar,50),
					new SqlParameter("@CallDateField", SqlDbType.VarChar,50),
					new SqlParameter("@StartTimeField", SqlDbType.VarChar,50)};
			// Every value, the int properties DataBaseType, IsStart, RelationShipType and Port
			// included, passes through CommValidate.ConvertEmptyOrNull before binding. Each index
			// must match the parameter's position in the array above.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.BrandName);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.DataBaseType);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.EndTimeField);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CallTimeField);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNumField);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.TrunkNumField);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CallDirectionField);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneNumberField);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.CallNumberField);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.CalledNumberField);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.SavePathField);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.FileNameField);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.DataBaseAddress);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.QuerySentence);
			parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.URLPath);
			parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.TimeBoundValue);
			parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.IsStart);
			parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.RelationShipType);
			parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.Port);
			parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
			parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
			parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.DataBaseName);
			parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.TableNameField);
			parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.CallDateField);
			parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.StartTimeField);

			// A nonzero code is treated as failure, and the exception message is handed back in
			// strReturn.
			int result = SqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
			if(result!=0)
			{
				strReturn = SqlExecuter.LastException.Message;
			}
			return result;
		}
		/// <summary>
		/// 停用全部数据
		/// </summary>
		public int Update(out string strReturn)
		{
			// Sets IsStart to 0 on every row at once. With no parameters, the two-argument
			// ExecuteSQL form is used.
			strReturn=string.Empty;
			string sql="update d_recordintegration set IsStart=0";
			int result = SqlExecuter.ExecuteSQL(CnString,sql);
			if(result!=0)
			{
				strReturn = SqlExecuter.LastException.Message;
			}
			return result;
		}

        /// <summary>
        /// 更新一条数据
        /// </summary>
		public int Update(TELSALIA.BillCommon.Models.DataModel.Recordintegration model,out string strReturn)
		{
			// There is no where clause, so every row in the table is overwritten with this one
			// model's 25 values.
			strReturn=string.Empty;
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("update d_recordintegration set ");
			strSql.Append(" DataBaseType = @DataBaseType , ");
			strSql.Append(" EndTimeField = @EndTimeField , ");
			strSql.Append(" CallTimeField = @CallTimeField , ");
			strSql.Append(" ExtensionNumField = @ExtensionNumField , ");
			strSql.Append(" TrunkNumField = @TrunkNumField , ");
			strSql.Append(" CallDirectionField = @CallDirectionField , ");
			strSql.Append(" TelephoneNumberField = @TelephoneNumberField , ");
			strSql.Append(" CallNumberField = @CallNumberField , ");
			strSql.Append(" CalledNumberField = @CalledNumberField , ");
			strSql.Append(" SavePathField = @SavePathField , ");
			strSql.Append(" FileNameField = @FileNameField , ");
			strSql.Append(" DataBaseAddress = @DataBaseAddress , ");
			strSql.Append(" QuerySentence = @QuerySentence , ");
			strSql.Append(" URLPath = @URLPath , ");
			strSql.Append(" TimeBoundValue = @TimeBoundValue , ");
			strSql.Append(" IsStart = @IsStart , ");
			strSql.Append(" RelationShipType = @RelationShipType , ");
			strSql.Append(" Port = @Port , ");
			strSql.Append(" UserName = @UserName , ");
			strSql.Append(" PassWord = @PassWord , ");
			strSql.Append(" DataBaseName = @DataBaseName , ");
			strSql.Append(" TableNameField = @TableNameField , ");
			strSql.Append(" CallDateField = @CallDateField , ");
			strSql.Append(" StartTimeField = @StartTimeField,  ");
			// BrandName is the last assignment and has no trailing comma. Adding a column after it
			// means adding a comma to this line.
			strSql.Append(" BrandName = @BrandName  ");
			// BrandName sits last here but first in Add. SqlClient matches parameters by their
			// names, so array order matters only for the index assignments below.
			SqlParameter[] parameters = {
					new SqlParameter("@DataBaseType", SqlDbType.Int,11),
					new SqlParameter("@EndTimeField", SqlDbType.VarChar,50),
					new SqlParameter("@CallTimeField", SqlDbType.VarChar,50),
					new SqlParameter("@ExtensionNumField", SqlDbType.VarChar,50),
					new SqlParameter("@TrunkNumField", SqlDbType.VarChar,50),
					new SqlParameter("@CallDirectionField", SqlDbType.VarChar,50),
					new SqlParameter("@TelephoneNumberField", SqlDbType.VarChar,50),
					new SqlParameter("@CallNumberField", SqlDbType.VarChar,50),
					new SqlParameter("@CalledNumberField", SqlDbType.VarChar,50),
					new SqlParameter("@SavePathField", SqlDbType.VarChar,50),
					new SqlParameter("@FileNameField", SqlDbType.VarChar,50),
					new SqlParameter("@DataBaseAddress", SqlDbType.VarChar,50),
					new SqlParameter("@QuerySentence", SqlDbType.Text),
					new SqlParameter("@URLPath", SqlDbType.VarChar,200),
					new SqlParameter("@TimeBoundValue", SqlDbType.VarChar,50),
					new SqlParameter("@IsStart", SqlDbType.Int,11),
					new SqlParameter("@RelationShipType", SqlDbType.Int,11),
					new SqlParameter("@Port", SqlDbType.Int,11),
					new SqlParameter("@UserName", SqlDbType.VarChar,50),
					new SqlParameter("@PassWord", SqlDbType.VarChar,50),
					new SqlParameter("@DataBaseName", SqlDbType.VarChar,50),
					new SqlParameter("@TableNameField", SqlDbType.VarChar,50),
					new SqlParameter("@CallDateField", SqlDbType.VarChar,50),
					new SqlParameter("@StartTimeField", SqlDbType.VarChar,50),
                    new SqlParameter("@BrandName", SqlDbType.VarChar,50)};
			// Indexes are shifted by one against Add: parameters[0] is DataBaseType here, while
			// BrandName moves to parameters[24].
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.DataBaseType);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.EndTimeField);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CallTimeField);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ExtensionNumField);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.TrunkNumField);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallDirectionField);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.TelephoneNumberField);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.CallNumberField);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.CalledNumberField);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.SavePathField);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.FileNameField);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.DataBaseAddress);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.QuerySentence);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.URLPath);
			parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.TimeBoundValue);
			parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.IsStart);
			parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.RelationShipType);
			parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.Port);
			parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
			parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.PassWord);
			parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.DataBaseName);
			parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.TableNameField);
			parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.CallDateField);
			parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.StartTimeField);
			parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.BrandName);

			// Same failure rule as Add: a nonzero code copies LastException's message into
			// strReturn.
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
			strSql.Append("delete from d_recordintegration ");
			// condition is appended verbatim. Empty or whitespace text deletes every row, and a
			// null condition throws on Trim.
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
		/// 得到一个对象实体
		/// </summary>
		public object GetObject(string filedName, string condition)
		{
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			// filedName is written into the select list as it is. For example, "Port" with
			// condition "IsStart=1" gives "select Port from d_recordintegration  where IsStart=1".
			strSql.AppendFormat("select {0} from d_recordintegration ",filedName);
            // Unlike Delete and GetDataTable, this test uses Length instead of Trim, so only an
            // empty string skips the where clause. A null condition throws.
            if (condition.Length>0)
            {
                 strSql.Append(" where ");
                 strSql.Append(condition);
            }
			// All values are already in the text, so no parameter list is passed. The object from
			// ExecuteScalar is returned unconverted, and callers cast it themselves.
			return SqlExecuter.ExecuteScalar(CnString,strSql.ToString(),null);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public object GetObject(string filedName, string condition, string orderField)
		{
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
            strSql.AppendFormat("select {0} from d_recordintegration ", filedName);
           
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // ORDER BY has to follow the where clause, which is why it is appended last. An empty
            // orderField leaves the query unordered, and a null one throws.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
		}

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TELSALIA.BillCommon.Models.DataModel.Recordintegration GetModel()
		{
			StringBuilder strSql=new StringBuilder();
			// Reads the same 25 columns that Add and Update write, with no where or order by.
			strSql.Append("select BrandName,DataBaseType, EndTimeField, CallTimeField, ExtensionNumField, TrunkNumField, CallDirectionField, TelephoneNumberField, CallNumberField, CalledNumberField, SavePathField, FileNameField, DataBaseAddress, QuerySentence, URLPath, TimeBoundValue, IsStart, RelationShipType, Port, UserName, PassWord, DataBaseName, TableNameField, CallDateField, StartTimeField  ");
			strSql.Append("  from d_recordintegration ");

			TELSALIA.BillCommon.Models.DataModel.Recordintegration model=new TELSALIA.BillCommon.Models.DataModel.Recordintegration();
			// The reader is opened with an empty parameter array because the query has no
			// placeholders.
			SqlDataReader dataReader = SqlDatabase.GetDataReader(strSql.ToString(),CnString,new SqlParameter[0]);
			// Only the first row is mapped. When the table is empty, the method returns null, so
			// callers must check the result before using it.
			if(dataReader.Read())
			{
                // A SQL NULL arrives as DBNull, whose ToString is "". A null or empty column
                // therefore leaves the model property at its default instead of overwriting it.
                if (dataReader["BrandName"] != null && dataReader["BrandName"].ToString() != "")
                {
                    model.BrandName = dataReader["BrandName"].ToString();
                }
				if(dataReader["DataBaseType"]!=null && dataReader["DataBaseType"].ToString()!="")
				{
					// Int columns go through ToString and int.Parse; for example, a stored 2
					// becomes "2" and then 2.
					model.DataBaseType=int.Parse(dataReader["DataBaseType"].ToString());
				}
				if(dataReader["EndTimeField"]!=null && dataReader["EndTimeField"].ToString()!="")
				{
					model.EndTimeField=dataReader["EndTimeField"].ToString();
				}
				if(dataReader["CallTimeField"]!=null && dataReader["CallTimeField"].ToString()!="")
				{
					model.CallTimeField=dataReader["CallTimeField"].ToString();
				}
				if(dataReader["ExtensionNumField"]!=null && dataReader["ExtensionNumField"].ToString()!="")
				{
					model.ExtensionNumField=dataReader["ExtensionNumField"].ToString();
				}
				if(dataReader["TrunkNumField"]!=null && dataReader["TrunkNumField"].ToString()!="")
				{
					model.TrunkNumField=dataReader["TrunkNumField"].ToString();
				}
				if(dataReader["CallDirectionField"]!=null && dataReader["CallDirectionField"].ToString()!="")
				{
					model.CallDirectionField=dataReader["CallDirectionField"].ToString();
				}
				if(dataReader["TelephoneNumberField"]!=null && dataReader["TelephoneNumberField"].ToString()!="")
				{
					model.TelephoneNumberField=dataReader["TelephoneNumberField"].ToString();
				}
				if(dataReader["CallNumberField"]!=null && dataReader["CallNumberField"].ToString()!="")
				{
					model.CallNumberField=dataReader["CallNumberField"].ToString();
				}
				if(dataReader["CalledNumberField"]!=null && dataReader["CalledNumberField"].ToString()!="")
				{
					model.CalledNumberField=dataReader["CalledNumberField"].ToString();
				}
				if(dataReader["SavePathField"]!=null && dataReader["SavePathField"].ToString()!="")
				{
					model.SavePathField=dataReader["SavePathField"].ToString();
				}
				if(dataReader["FileNameField"]!=null && dataReader["FileNameField"].ToString()!="")
				{
					model.FileNameField=dataReader["FileNameField"].ToString();
				}
				if(dataReader["DataBaseAddress"]!=null && dataReader["DataBaseAddress"].ToString()!="")
				{
					model.DataBaseAddress=dataReader["DataBaseAddress"].ToString();
				}
				if(dataReader["QuerySentence"]!=null && dataReader["QuerySentence"].ToString()!="")
				{
					model.QuerySentence=dataReader["QuerySentence"].ToString();
				}
				if(dataReader["URLPath"]!=null && dataReader["URLPath"].ToString()!="")
				{
					model.URLPath=dataReader["URLPath"].ToString();
				}
				if(dataReader["TimeBoundValue"]!=null && dataReader["TimeBoundValue"].ToString()!="")
				{
					model.TimeBoundValue=dataReader["TimeBoundValue"].ToString();
				}
				if(dataReader["IsStart"]!=null && dataReader["IsStart"].ToString()!="")
				{
					model.IsStart=int.Parse(dataReader["IsStart"].ToString());
				}
				if(dataReader["RelationShipType"]!=null && dataReader["RelationShipType"].ToString()!="")
				{
					model.RelationShipType=int.Parse(dataReader["RelationShipType"].ToString());
				}
				if(dataReader["Port"]!=null && dataReader["Port"].ToString()!="")
				{
					model.Port=int.Parse(dataReader["Port"].ToString());
				}
				if(dataReader["UserName"]!=null && dataReader["UserName"].ToString()!="")
				{
					model.UserName=dataReader["UserName"].ToString();
				}
				if(dataReader["PassWord"]!=null && dataReader["PassWord"].ToString()!="")
				{
					model.PassWord=dataReader["PassWord"].ToString();
				}
				if(dataReader["DataBaseName"]!=null && dataReader["DataBaseName"].ToString()!="")
				{
					model.DataBaseName=dataReader["DataBaseName"].ToString();
				}
				if(dataReader["TableNameField"]!=null && dataReader["TableNameField"].ToString()!="")
				{
					model.TableNameField=dataReader["TableNameField"].ToString();
				}
				if(dataReader["CallDateField"]!=null && dataReader["CallDateField"].ToString()!="")
				{
					model.CallDateField=dataReader["CallDateField"].ToString();
				}
				if(dataReader["StartTimeField"]!=null && dataReader["StartTimeField"].ToString()!="")
				{
					model.StartTimeField=dataReader["StartTimeField"].ToString();
				}
				// The reader is closed on both branches before returning, because the caller never
				// sees it.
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
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string condition)
		{
			System.Text.StringBuilder strSql=new System.Text.StringBuilder();
			strSql.Append("select * FROM d_recordintegration");
			// Blank or whitespace condition returns every settings row.
			if(condition.Trim()!="")
			{
				strSql.Append(" where "+condition);
			}
			// Open runs the query on CnString, and the result comes back as the recordset's
			// DataTable.
			Database.SqlRecordset ds = new SqlRecordset();
			ds.Open(strSql.ToString(),CnString);
			return ds.DataTable;
		}
		#endregion  BasicMethod
	}
}
