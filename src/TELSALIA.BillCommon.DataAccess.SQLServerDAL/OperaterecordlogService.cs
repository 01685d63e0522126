/*
 * Reads and writes rows of the d_operaterecordlog table through the Database helpers SqlExecuter,
 * SqlDatabase and SqlRecordset, passing the connection string held in CnString on every call. The
 * write methods (Add, Update, Update_Content, Delete, UpdateContent) build a statement and run it
 * with SqlExecuter.ExecuteSQL. Most of them treat any result other than 0 as a failure and copy
 * SqlExecuter.LastException's message into strReturn. The read methods return a yes/no existence
 * check, a single value, a filled model, a DataTable or a row count. Record values are bound as
 * SqlParameters, but the condition, Where, Set, field-name and order arguments are pasted into the
 * SQL text exactly as given. CnString must be set, through the constructor or the property, before
 * any method runs.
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
	/// 数据访问类:Operaterecordlog
	/// </summary>
	public class OperaterecordlogService :IOperaterecordlogService
	{
		/// <summary>
		/// Connection string handed to every database call in this class. The parameterless
		/// constructor leaves it null, so it must be assigned through CnString before the first
		/// query.
		/// </summary>
		private string _CnString = null;
		public string CnString
		{
			get { return _CnString; }
			set { _CnString = value; }
		}

		public OperaterecordlogService()
		{
		}
        /// <summary>
        /// Stores the connection string that every later query in this instance uses.
        /// </summary>
        public OperaterecordlogService(string CnString)
        {
            _CnString = CnString;
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Operaterecordlog model, out string strReturn)
		{
            // strReturn stays empty unless the statement reports a failure, so callers can test
            // either it or the returned code.
            strReturn = string.Empty;

            StringBuilder strSql = new StringBuilder();
            // OperateRecordID is not in the column list, so its value is left to the table's own
            // definition.
            strSql.Append("insert into d_operaterecordlog(");
            strSql.Append("OperateDate,OperateTime,OperateType,UserName,RealName,Content,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel");
            strSql.Append(") values (");
            strSql.Append("@OperateDate,@OperateTime,@OperateType,@UserName,@RealName,@Content,@UploadState,@SubfieldID,@SubfieldName,@PBXBrand,@PBXModel");
            strSql.Append(") ");
			// The order of this array fixes the indexes used below: index 0 is @OperateDate and
			// index 10 is @PBXModel. Adding a column means adding a parameter here and an
			// assignment at the matching index.
			SqlParameter[] parameters = {
					new SqlParameter("@OperateDate", SqlDbType.VarChar,50),
					new SqlParameter("@OperateTime", SqlDbType.VarChar,50),
                    new SqlParameter("@OperateType", SqlDbType.VarChar,50),
					new SqlParameter("@UserName", SqlDbType.VarChar,20),
					new SqlParameter("@RealName", SqlDbType.VarChar,20),
					new SqlParameter("@Content", SqlDbType.VarChar,200),
					new SqlParameter("@UploadState", SqlDbType.Int,11),
					new SqlParameter("@SubfieldID", SqlDbType.VarChar,50),
					new SqlParameter("@SubfieldName", SqlDbType.VarChar,50),
					new SqlParameter("@PBXBrand", SqlDbType.VarChar,50),
					new SqlParameter("@PBXModel", SqlDbType.VarChar,50)};

			// Every model value goes through CommValidate.ConvertEmptyOrNull before binding, and
			// whatever it returns becomes the parameter value.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.OperateDate);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.OperateTime);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.OperateType);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.RealName);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Content);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

            // Only a result of 0 counts as success. For any other value, the message is read from
            // SqlExecuter.LastException, and the raw result is still returned so the caller can
            // inspect it.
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
        public int Update(TELSALIA.BillCommon.Models.DataModel.Operaterecordlog model, out string strReturn)
		{
            strReturn = string.Empty;

			StringBuilder strSql=new StringBuilder();
			// OperateType is not in the set list. Update therefore keeps the stored operation type
			// and overwrites every other data column from the model.
			strSql.Append("update d_operaterecordlog set ");
			strSql.Append(" OperateDate = @OperateDate , ");
			strSql.Append(" OperateTime = @OperateTime , ");
			strSql.Append(" UserName = @UserName , ");
			strSql.Append(" RealName = @RealName , ");
			strSql.Append(" Content = @Content , ");
			strSql.Append(" UploadState = @UploadState , ");
			strSql.Append(" SubfieldID = @SubfieldID , ");
			strSql.Append(" SubfieldName = @SubfieldName , ");
			strSql.Append(" PBXBrand = @PBXBrand , ");
            strSql.Append(" PBXModel = @PBXModel ");
			// Only the row whose OperateRecordID equals the model's is changed; if no row matches,
			// nothing changes.
			strSql.Append(" where OperateRecordID=@OperateRecordID ");
			// SqlClient binds parameters by name, so @OperateRecordID can come first here even
			// though it comes last in the SQL text. The positional assignments below must still
			// follow this array's order.
			SqlParameter[] parameters = {
					new SqlParameter("@OperateRecordID", SqlDbType.Int),
					new SqlParameter("@OperateDate", SqlDbType.VarChar,50),
					new SqlParameter("@OperateTime", SqlDbType.VarChar,50),
					new SqlParameter("@UserName", SqlDbType.VarChar,20),
					new SqlParameter("@RealName", SqlDbType.VarChar,20),
					new SqlParameter("@Content", SqlDbType.VarChar,200),
					new SqlParameter("@UploadState", SqlDbType.Int,11),
                    new SqlParameter("@SubfieldID", SqlDbType.VarChar,50),
                    new SqlParameter("@SubfieldName", SqlDbType.VarChar,50),
                    new SqlParameter("@PBXBrand", SqlDbType.VarChar,50),
                    new SqlParameter("@PBXModel", SqlDbType.VarChar,50)};
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.OperateRecordID);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.OperateDate);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.OperateTime);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.RealName);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.Content);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

            int result = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return result;
        }
        /// <summary>
        /// Rewrites only the Content column of one record and leaves every other column as stored.
        /// Content is bound as VarChar 200, the same as in Add and Update.
        /// </summary>
        public int Update_Content(int OperateRecordID, string Content, out string strReturn)
        {
            strReturn = string.Empty;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_operaterecordlog set ");
            strSql.Append(" Content = @Content  ");
            strSql.Append(" where OperateRecordID=@OperateRecordID ");
            SqlParameter[] parameters = {
					new SqlParameter("@OperateRecordID", SqlDbType.Int),
					new SqlParameter("@Content", SqlDbType.VarChar,200)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(OperateRecordID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(Content);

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
            strSql.Append("delete from d_operaterecordlog ");

            // A blank or whitespace-only condition adds no where clause, so the delete then
            // removes every row of the table. A null condition throws on Trim. The condition is
            // appended as raw SQL text.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // No parameters are passed, so any values the condition needs must already be written
            // into it as SQL literals.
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
        public bool Exists(int OperateRecordID)
		{
			StringBuilder strSql=new StringBuilder();
            // Counts the rows carrying this ID; the count is then checked as text below.
            strSql.Append("select count(OperateRecordID) from d_operaterecordlog");
			strSql.Append(" where ");
			strSql.Append(" OperateRecordID = @OperateRecordID  ");
			
			SqlParameter[] parameters = {
					new SqlParameter("@OperateRecordID", SqlDbType.Int)
			};
			parameters[0].Value = OperateRecordID;

			object obj = Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);   
			// A null result, or a count that prints as "0", means the record is absent. Any other
			// count, including one above 1, means it exists.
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
            // filedName is pasted in as the select list, so it may be any column or expression,
            // for example max(OperateRecordID) or count(*).
            strSql.AppendFormat("select {0} from d_operaterecordlog ", filedName);

            // This test is on Length, not on the trimmed text, so a condition of only spaces still
            // adds a where clause. A null condition throws here.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            // Returns whatever SqlExecuter.ExecuteScalar yields without converting it, so the
            // caller must cast the value itself.
            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// Same as the two-argument overload, plus an ORDER BY that decides which row comes first
        /// when several match. An empty orderField adds no ordering; a null one throws.
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_operaterecordlog ", filedName);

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
        public TELSALIA.BillCommon.Models.DataModel.Operaterecordlog GetModel(int OperateRecordID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// This column list must contain every name read from dataReader below, because each
			// lookup is by column name.
			strSql.Append("select OperateRecordID, OperateDate, OperateTime,OperateType, UserName, RealName, Content,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel  ");
            strSql.Append("  from d_operaterecordlog ");
			strSql.Append(" where OperateRecordID=@OperateRecordID");
			SqlParameter[] parameters = {
					new SqlParameter("@OperateRecordID", SqlDbType.Int)			};
			parameters[0].Value = OperateRecordID;

            TELSALIA.BillCommon.Models.DataModel.Operaterecordlog model = new TELSALIA.BillCommon.Models.DataModel.Operaterecordlog();
			// The reader is closed in both branches below before the method returns.
			SqlDataReader dataReader = Database.SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
			// Only the first row is used. When no row matches, the method returns null rather than
			// an empty model.
			if(dataReader.Read())
			{
								// Each column is copied only when its text is non-empty. A
								// database NULL turns into an empty string through ToString, so
								// that field keeps the value the new model already had.
								if(dataReader["OperateRecordID"]!=null && dataReader["OperateRecordID"].ToString()!="")
				{
					model.OperateRecordID=int.Parse(dataReader["OperateRecordID"].ToString());
				}
								if(dataReader["OperateDate"]!=null && dataReader["OperateDate"].ToString()!="")
				{
					model.OperateDate=dataReader["OperateDate"].ToString();
				}
								if(dataReader["OperateTime"]!=null && dataReader["OperateTime"].ToString()!="")
				{
					model.OperateTime=dataReader["OperateTime"].ToString();
				}
                if (dataReader["OperateType"] != null && dataReader["OperateType"].ToString() != "")
                {
                    model.OperateType = dataReader["OperateType"].ToString();
                }
				if(dataReader["UserName"]!=null && dataReader["UserName"].ToString()!="")
				{
					model.UserName=dataReader["UserName"].ToString();
				}
								if(dataReader["RealName"]!=null && dataReader["RealName"].ToString()!="")
				{
					model.RealName=dataReader["RealName"].ToString();
				}
								if(dataReader["Content"]!=null && dataReader["Content"].ToString()!="")
				{
					model.Content=dataReader["Content"].ToString();
				}
								if(dataReader["UploadState"]!=null && dataReader["UploadState"].ToString()!="")
				{
					// UploadState is parsed from text with int.Parse, so stored text that is not
					// numeric would throw here.
					model.UploadState=int.Parse(dataReader["UploadState"].ToString());
				}

                if (dataReader["SubfieldID"] != null && dataReader["SubfieldID"].ToString() != "")
				{
                    model.SubfieldID = dataReader["SubfieldID"].ToString();
				}
                if (dataReader["SubfieldName"] != null && dataReader["SubfieldName"].ToString() != "")
				{
                    model.SubfieldName = dataReader["SubfieldName"].ToString();
				}
                if (dataReader["PBXBrand"] != null && dataReader["PBXBrand"].ToString() != "")
				{
                    model.PBXBrand = dataReader["PBXBrand"].ToString();
				}
                if (dataReader["PBXModel"] != null && dataReader["PBXModel"].ToString() != "")
				{
                    model.PBXModel = dataReader["PBXModel"].ToString();
				}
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
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * FROM d_operaterecordlog");
            // A null condition throws on Trim. A blank condition adds no where clause and returns
            // the whole table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The query runs through SqlRecordset.Open, and its DataTable is handed back to the
            // caller.
            SqlRecordset rst = new SqlRecordset();
            rst.Open(strSql.ToString(), CnString);
            return rst.DataTable;
		}
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Pages are numbered from 1. For example, PageIndex 3 with PageSize 20 gives start 41
            // and end 60, so the call returns rows 41 to 60. A PageIndex of 0 gives start -19 and
            // end 0, which matches no rows.
            int start = (PageIndex - 1) * PageSize + 1;
            int end = PageIndex * PageSize;

            string strWhere = "";
            // Here a null or empty Where is accepted and means no filter, unlike Delete and
            // GetDataTable, which call Trim first.
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }
            // ROW_NUMBER numbers the filtered rows by OperateRecordID descending, so page 1 holds
            // the highest IDs. Each returned row also carries the extra rows column.
            string sql = string.Format("select * from (select ROW_NUMBER() over(order by OperateRecordID desc) as rows,* from d_OperateRecordlog {0}) as t where t.rows>={1} and t.rows<={2}", strWhere, start, end);

            SqlRecordset rst = new SqlRecordset();
            rst.Open(sql, CnString);
            return rst.DataTable;
        }
        /// <summary>
        /// Counts the rows that match Where. Used with the same Where as PageSelect, this gives the
        /// total needed to work out the page count.
        /// </summary>
        public int SelectCount(string Where)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            string sql = "select count(OperateRecordID) from d_OperateRecordlog " + strWhere;

            // Convert.ToInt32 turns a null scalar into 0 instead of throwing.
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString, sql, null));
        }

        /// <summary>
        /// Set is pasted in as the whole set list, for example Content = 'x', UploadState = 1. A
        /// null or empty Where adds no filter, so every row is updated.
        /// </summary>
        public int UpdateContent(string Set,string Where)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            string sql = "update d_OperateRecordlog set " + Set + " " + strWhere;
            // Returns ExecuteSQL's code directly. Unlike the other write methods, this one
            // captures no error message.
            return SqlExecuter.ExecuteSQL(CnString, sql);
        }
        #endregion  BasicMethod
    }
}
