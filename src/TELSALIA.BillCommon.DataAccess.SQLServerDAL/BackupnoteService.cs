/*
 * Records and lists backup runs in the d_backupnote table: date, path, file name, type, content,
 * result and user for each run. Add and Update bind the model fields directly as typed parameters
 * with no conversion step. GetModel loads one row by BackupNoteID into a Backupnote, and Exists
 * checks whether that ID is present. Delete, both GetObject overloads and GetDataTable append
 * caller-written condition text to the SQL as is. GetDataTable turns the numeric BackupType and
 * BackupResult codes into display labels. Every call depends on CnString being set before use.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.DataAccess.IDAL;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// BackupNote:客户备份记录
    /// </summary>
    public class BackupnoteService: IBackupnoteService
    {
        #region 数据库连接字符串
        /// <summary>
        /// Connection string passed to every helper call; it stays null after the parameterless
        /// constructor until CnString is assigned.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString;}
        }

        public BackupnoteService() { }

        public BackupnoteService(string CnString)
        {
            this._CnString = CnString;
        }
        #endregion

        #region  BasicMethod


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Backupnote model,out string strReturn)
		{
			// strReturn is empty unless the insert reports a nonzero result.
			strReturn=string.Empty;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_backupnote(");
			strSql.Append("BackupDate,BackupPath,FileName,BackupType,BackupContent,BackupResult,BackupUser");
            strSql.Append(") values (");
			strSql.Append("@BackupDate,@BackupPath,@FileName,@BackupType,@BackupContent,@BackupResult,@BackupUser");
            strSql.Append(") ");

		// Model values are bound straight from the model, with no CommValidate.ConvertEmptyOrNull
		// step. BackupPath is sent as Text and BackupContent as VarChar(100), so longer content
		// does not fit the declared size.
		System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@BackupDate", SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@BackupPath", SqlDbType.Text),
					new System.Data.SqlClient.SqlParameter("@FileName", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@BackupType", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@BackupContent", SqlDbType.VarChar,100),
					new System.Data.SqlClient.SqlParameter("@BackupResult", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@BackupUser", SqlDbType.VarChar,50)};
			parameters[0].Value = model.BackupDate;
			parameters[1].Value = model.BackupPath;
			parameters[2].Value = model.FileName;
			parameters[3].Value = model.BackupType;
			parameters[4].Value = model.BackupContent;
			parameters[5].Value = model.BackupResult;
			parameters[6].Value = model.BackupUser;

            // A nonzero n is treated as failure, and the message is read from the static
            // SqlExecuter.LastException right after the call.
            int n = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (n != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }

            return n;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(TELSALIA.BillCommon.Models.DataModel.Backupnote model,out string strReturn)
		{
			strReturn=string.Empty;
            StringBuilder strSql=new StringBuilder();
            // All seven data columns are overwritten from the model for the row whose BackupNoteID
            // matches.
            strSql.Append("update d_backupnote set ");
            strSql.Append(" BackupDate = @BackupDate , ");
			strSql.Append(" BackupPath = @BackupPath , ");
			strSql.Append(" FileName = @FileName , ");
			strSql.Append(" BackupType = @BackupType , ");
			strSql.Append(" BackupContent = @BackupContent , ");
			strSql.Append(" BackupResult = @BackupResult , ");
			strSql.Append(" BackupUser = @BackupUser  ");
            strSql.Append(" where BackupNoteID=@BackupNoteID ");

		// @BackupNoteID is first here, so every data value sits one index higher than in Add:
		// BackupDate is parameters[1] here but parameters[0] there.
		System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@BackupNoteID", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@BackupDate", SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@BackupPath", SqlDbType.Text),
					new System.Data.SqlClient.SqlParameter("@FileName", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@BackupType", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@BackupContent", SqlDbType.VarChar,100),
					new System.Data.SqlClient.SqlParameter("@BackupResult", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@BackupUser", SqlDbType.VarChar,50)};
			parameters[0].Value = model.BackupNoteID;
			parameters[1].Value = model.BackupDate;
			parameters[2].Value = model.BackupPath;
			parameters[3].Value = model.FileName;
			parameters[4].Value = model.BackupType;
			parameters[5].Value = model.BackupContent;
			parameters[6].Value = model.BackupResult;
			parameters[7].Value = model.BackupUser;

            // Same failure convention as Add: 0 leaves strReturn empty.
            int n = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (n != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return n;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition,out string strReturn)
		{
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
            strSql.Append("delete from d_backupnote ");
            // A blank or all-space condition removes every backup record; a null condition throws
            // on Trim before any SQL runs.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            int n = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (n != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return n;
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int BackupNoteID)
		{
			// Counts rows with the given ID rather than loading them.
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select count(BackupNoteID) from d_backupnote");
			strSql.Append(" where ");
			strSql.Append(" BackupNoteID = @BackupNoteID  ");

			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@BackupNoteID", SqlDbType.Int)			};
			parameters[0].Value = BackupNoteID;
			object cmdresult;
			cmdresult = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			// The count is compared as text, so "0" or a null result gives false and any other
			// count gives true.
			if (cmdresult != null && cmdresult.ToString() != "0")
			{
				return true;
			}
			else
			{
				return false;
			}
		}
		/// <summary>
		/// 得到一个资料[object]
		/// </summary>
		public object GetObject(string filedName, string condition)
		{
            StringBuilder strSql = new StringBuilder();
            // filedName goes into the select list as written, so it may be a column or an
            // expression.
            strSql.AppendFormat("select {0} from d_backupnote ", filedName);
            // An empty condition omits the WHERE clause; values must already be in the condition
            // text, because no parameters are passed.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);

		}
		
		#region  ExtensionMethod
		/// <summary>
		/// 得到一个资料[object]
		/// </summary>
		public object GetObject(string filedName, string condition,string orderField)
		{
            // Same as the two-argument overload, with ORDER BY appended after the filter.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_backupnote ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            //排序
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }

            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
			
		}
		#endregion  ExtensionMethod
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TELSALIA.BillCommon.Models.DataModel.Backupnote GetModel(int BackupNoteID)
		{
			
            StringBuilder strSql=new StringBuilder();
            // These are the columns the reader is indexed by below; any name used with dr must
            // appear here.
            strSql.Append("select BackupNoteID, BackupDate, BackupPath, FileName, BackupType, BackupContent, BackupResult, BackupUser  ");
			strSql.Append("  from d_backupnote ");
			strSql.Append(" where BackupNoteID=@BackupNoteID");
			SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@BackupNoteID", SqlDbType.Int)			};
			parameters[0].Value = BackupNoteID;

			TELSALIA.BillCommon.Models.DataModel.Backupnote model=new TELSALIA.BillCommon.Models.DataModel.Backupnote();
			// The reader is closed on both branches. The method returns null when no row has the
			// ID, and the filled model otherwise.
			SqlDataReader dr=SqlDatabase.GetDataReader(strSql.ToString(),CnString, parameters );
			if(dr.Read())
			{
																																				// Each column is copied only when its text is
																																				// non-empty, so a DBNull value keeps the model's
																																				// default.
																																				if(dr["BackupNoteID"]!=null && dr["BackupNoteID"].ToString()!="")
				{
					model.BackupNoteID=int.Parse(dr["BackupNoteID"].ToString());
				}
																																if(dr["BackupDate"]!=null && dr["BackupDate"].ToString()!="")
				{
					// The date is parsed back from its ToString text in the same culture that
					// produced it.
					model.BackupDate=DateTime.Parse(dr["BackupDate"].ToString());
				}
																																if(dr["BackupPath"]!=null && dr["BackupPath"].ToString()!="")
				{
					model.BackupPath=dr["BackupPath"].ToString();
				}
																																if(dr["FileName"]!=null && dr["FileName"].ToString()!="")
				{
					model.FileName=dr["FileName"].ToString();
				}
																																if(dr["BackupType"]!=null && dr["BackupType"].ToString()!="")
				{
					// BackupType and BackupResult are parsed from text into ints.
					model.BackupType=int.Parse(dr["BackupType"].ToString());
				}
																																if(dr["BackupContent"]!=null && dr["BackupContent"].ToString()!="")
				{
					model.BackupContent=dr["BackupContent"].ToString();
				}
																																if(dr["BackupResult"]!=null && dr["BackupResult"].ToString()!="")
				{
					model.BackupResult=int.Parse(dr["BackupResult"].ToString());
				}
																																if(dr["BackupUser"]!=null && dr["BackupUser"].ToString()!="")
				{
					model.BackupUser=dr["BackupUser"].ToString();
				}
				dr.Close();
				return model;
			}
			else
			{
				dr.Close();
				return null;
			}
		}

        /// <summary>
        /// 列表和SearchPanel多条件
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Each CASE maps a code to one of two fixed labels. BackupType 0 gets the first label
            // and any other value the ELSE label. A NULL code also takes the ELSE branch, because
            // NULL=0 is not true; for example, a BackupResult of 2 or NULL shows the same label as
            // 1. RowNum is a constant empty column.
            strSql.Append("select '' as RowNum,BackupDate,BackupPath,FileName, case  WHEN  BackupType=0 THEN '自动' ELSE '手动' END AS BackupType,BackupContent,case WHEN BackupResult=0 THEN '失败' ELSE '成功' END AS BackupResult,BackupUser FROM d_backupnote");
            if (condition.Trim() != "")
            {
                // The condition must refer to table columns, because the labelled BackupType and
                // BackupResult aliases are not visible in WHERE.
                strSql.Append(" where " + condition);
            }
            // Rows are listed by BackupNoteID, highest first; the ID is used for sorting but is
            // not among the returned columns.
            strSql.Append(" ORDER BY BackupNoteID DESC");
            SqlRecordset sr = new SqlRecordset();

            // Open runs the query, and its result is then read from sr.DataTable.
            sr.Open(strSql.ToString(), CnString);

            return sr.DataTable;
        }

		#endregion  BasicMethod
    }
}
