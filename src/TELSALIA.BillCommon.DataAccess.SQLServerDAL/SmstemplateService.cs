/*
 * Reads and writes SMS template rows in the m_smstemplate SQL Server table, implementing
 * ISmstemplateService. Add, Update and Delete each come in two forms. One runs on the connection
 * string held in CnString through SqlExecuter and reports error text through an out string. The
 * other runs on a caller-supplied transaction object cast to SqlTrans and turns any nonzero result
 * into -1. The reads use SqlExecuter.ExecuteScalar, SqlDatabase.GetDataReader, SqlRecordset or
 * SqlDatabase.GetUpDownPrimaryValue, always with CnString, so it must be set before any
 * non-transactional call. Add, Update, Exists and GetModel bind values as parameters, while
 * Delete, GetDataTable and the GetObject overloads paste caller text straight into the SQL.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Database;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:SmstemplateService
	/// </summary>
	public class SmstemplateService:ISmstemplateService
	{
        /// <summary>
        /// Connection string used by every method that is not given a transaction object; the
        /// transactional overloads ignore it.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return this._CnString; }
            set { this._CnString = value; }
        }

        /// <summary>
        /// Leaves CnString unset, so it must be assigned through the property before any method
        /// that opens its own connection.
        /// </summary>
        public SmstemplateService()
		{}

        public SmstemplateService(string CnString)
        {
            this._CnString = CnString;
        }

		#region  BasicMethod

        #region  ExtensionMethod
        #region 新增数据
        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="strReturn">错误返回</param>
        /// <returns>0为成功,其他为失败</returns>
        public int Add(Smstemplate model,out string strReturn)
        {
            // Cleared first so a successful call hands back an empty string rather than leaving
            // the out value to a failure branch.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into m_smstemplate(");
            // Column names and the placeholders below are matched by name, so their order only has
            // to agree with each other; the array indexes used further down follow the parameter
            // array, not this list.
            strSql.Append("temeplateName,DepartmentName,DepartmentId,EmployeeId,EmployeeName,CallInMsg,CallOutMsg,SignName,MsgContent,MsgWordsNumber,MsgWordsCount,MsgSendType");
            strSql.Append(") values (");
            strSql.Append("@temeplateName,@DepartmentName,@DepartmentId,@EmployeeId,@EmployeeName,@CallInMsg,@CallOutMsg,@SignName,@MsgContent,@MsgWordsNumber,@MsgWordsCount,@MsgSendType");
            strSql.Append(") ");
            // Each value below is set by position in this array, so inserting or removing an entry
            // shifts the index of every later parameter.
            SqlParameter[] parameters = {
					new SqlParameter("@temeplateName", SqlDbType.VarChar,255),
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,500),
					new SqlParameter("@DepartmentId", SqlDbType.VarChar,500),
					new SqlParameter("@EmployeeId", SqlDbType.VarChar,500),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,500),
					new SqlParameter("@CallInMsg", SqlDbType.Int,11),
					new SqlParameter("@CallOutMsg", SqlDbType.Int,11),
					new SqlParameter("@SignName", SqlDbType.VarChar,150),
					new SqlParameter("@MsgContent", SqlDbType.VarChar,500),
					new SqlParameter("@MsgWordsNumber", SqlDbType.Int,11),
					new SqlParameter("@MsgWordsCount", SqlDbType.Int,11),
                    new SqlParameter("@MsgSendType",SqlDbType.Int,11)
                                         
            };
            // Every value here first passes through CommValidate.ConvertEmptyOrNull; the
            // transactional Add binds the model values as they are, so the two overloads do not
            // prepare values the same way.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.TemeplateName);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentId);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeId);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallInMsg);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CallOutMsg);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SignName);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.MsgContent);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.MsgWordsNumber);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.MsgWordsCount);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.MsgSendType);

            // A nonzero result is what this method reports as failure; the text is then read from
            // SqlExecuter.LastException, which is reached through the type rather than this
            // instance, so it is taken right after the call.
            int result = SqlExecuter.ExecuteSQL(this.CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            // The raw code from SqlExecuter is returned unchanged, unlike the transactional
            // overload, which folds every failure into -1.
            return result;
        }
        #endregion

        #region 新增数据
        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="objTrans"></param>
        /// <returns>0为成功,-1为失败</returns>
        public int Add(Smstemplate model, object objTrans)
        {
            // With `as`, a null objTrans or one of another type gives a null trans, and the
            // ExecuteSQL call below then throws NullReferenceException instead of returning -1.
            SqlTrans trans = objTrans as SqlTrans;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into m_smstemplate(");
            // Same columns as the other Add, but temeplateName sits near the end, which is why it
            // is parameter index 10 here and index 0 in the other overload.
            strSql.Append("DepartmentName,DepartmentId,EmployeeId,EmployeeName,CallInMsg,CallOutMsg,SignName,MsgContent,MsgWordsNumber,MsgWordsCount,temeplateName,MsgSendType");
            strSql.Append(") values (");
            strSql.Append("@DepartmentName,@DepartmentId,@EmployeeId,@EmployeeName,@CallInMsg,@CallOutMsg,@SignName,@MsgContent,@MsgWordsNumber,@MsgWordsCount,@temeplateName,@MsgSendType");
            strSql.Append(") ");
            SqlParameter[] parameters = {
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,500),
					new SqlParameter("@DepartmentId", SqlDbType.VarChar,500),
					new SqlParameter("@EmployeeId", SqlDbType.VarChar,500),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,500),
					new SqlParameter("@CallInMsg", SqlDbType.Int,11),
					new SqlParameter("@CallOutMsg", SqlDbType.Int,11),
					new SqlParameter("@SignName", SqlDbType.VarChar,150),
					new SqlParameter("@MsgContent", SqlDbType.VarChar,500),
					new SqlParameter("@MsgWordsNumber", SqlDbType.Int,11),
					new SqlParameter("@MsgWordsCount", SqlDbType.Int,11),
					new SqlParameter("@temeplateName", SqlDbType.VarChar,255),
					new SqlParameter("@MsgSendType", SqlDbType.Int,11)};
            parameters[0].Value = model.DepartmentName;
            parameters[1].Value = model.DepartmentId;
            parameters[2].Value = model.EmployeeId;
            parameters[3].Value = model.EmployeeName;
            parameters[4].Value = model.CallInMsg;
            parameters[5].Value = model.CallOutMsg;
            parameters[6].Value = model.SignName;
            parameters[7].Value = model.MsgContent;
            parameters[8].Value = model.MsgWordsNumber;
            parameters[9].Value = model.MsgWordsCount;
            parameters[10].Value = model.TemeplateName;
            parameters[11].Value = model.MsgSendType;
            // Only the statement runs here; committing or rolling back stays with whoever created
            // the SqlTrans.
            int result = trans.ExecuteSQL(strSql.ToString(), parameters);
            // Any nonzero code becomes -1 and no error text is passed back, so callers of this
            // overload learn only that the statement failed.
            if (result == 0)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }

        #endregion
        #region 更新数据
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="strReturn">错误返回</param>
        /// <returns>0为成功,其他为失败</returns>
        public int Update(Smstemplate model, out string strReturn)
        {
            // Cleared up front so the success path returns an empty message.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update m_smstemplate set ");
            strSql.Append(" DepartmentName = @DepartmentName , ");
            strSql.Append(" DepartmentId = @DepartmentId , ");
            strSql.Append(" EmployeeId = @EmployeeId , ");
            strSql.Append(" EmployeeName = @EmployeeName , ");
            strSql.Append(" CallInMsg = @CallInMsg , ");
            strSql.Append(" CallOutMsg = @CallOutMsg , ");
            strSql.Append(" SignName = @SignName , ");
            strSql.Append(" MsgContent = @MsgContent , ");
            strSql.Append(" MsgWordsNumber = @MsgWordsNumber , ");
            strSql.Append(" MsgWordsCount = @MsgWordsCount  ,");
            strSql.Append(" temeplateName = @temeplateName , ");
            strSql.Append(" MsgSendType = @MsgSendType  ");
            // temeplateId picks the row and is never in the SET list, so an update cannot change a
            // template's id.
            strSql.Append(" where temeplateId=@temeplateId ");
            // @temeplateId sits at index 1, between DepartmentName and DepartmentId, so indexes
            // here do not follow the SET clause order; temeplateName is also declared VarChar 500
            // here against 255 in Add.
            SqlParameter[] parameters = {
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,500),
					new SqlParameter("@temeplateId", SqlDbType.Int,11),
					new SqlParameter("@DepartmentId", SqlDbType.VarChar,500),
					new SqlParameter("@EmployeeId", SqlDbType.VarChar,500),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,500),
					new SqlParameter("@CallInMsg", SqlDbType.Int,11),
					new SqlParameter("@CallOutMsg", SqlDbType.Int,11),
					new SqlParameter("@SignName", SqlDbType.VarChar,150),
					new SqlParameter("@MsgContent", SqlDbType.VarChar,500),
					new SqlParameter("@MsgWordsNumber", SqlDbType.Int,11),
					new SqlParameter("@MsgWordsCount", SqlDbType.Int,11),
					new SqlParameter("@temeplateName", SqlDbType.VarChar,500),
                    new SqlParameter("@MsgSendType", SqlDbType.Int,11)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
            // The key is read from the lower-case temeplateId member of the model, while the name
            // comes from TemeplateName.
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.temeplateId);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentId);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeId);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.EmployeeName);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.CallInMsg);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.CallOutMsg);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SignName);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.MsgContent);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.MsgWordsNumber);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.MsgWordsCount);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.TemeplateName);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.MsgSendType);

            // Same result handling as Add: nonzero means failure and the message comes from
            // SqlExecuter.LastException.
            int result = SqlExecuter.ExecuteSQL(this.CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        #endregion
        #region 更新数据
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="objTrans"></param>
        /// <returns>0为成功,-1为失败</returns>
        public int Update(Smstemplate model, object objTrans)
        {
            // Same cast as the transactional Add: a null or wrongly typed objTrans leads to a
            // NullReferenceException at the ExecuteSQL call.
            SqlTrans trans = objTrans as SqlTrans;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("update m_smstemplate set ");
            strSql.Append(" DepartmentName = @DepartmentName , ");
            strSql.Append(" DepartmentId = @DepartmentId , ");
            strSql.Append(" EmployeeId = @EmployeeId , ");
            strSql.Append(" EmployeeName = @EmployeeName , ");
            strSql.Append(" CallInMsg = @CallInMsg , ");
            strSql.Append(" CallOutMsg = @CallOutMsg , ");
            strSql.Append(" SignName = @SignName , ");
            strSql.Append(" MsgContent = @MsgContent , ");
            strSql.Append(" MsgWordsNumber = @MsgWordsNumber , ");
            strSql.Append(" MsgWordsCount = @MsgWordsCount  ,");
            strSql.Append(" temeplateName = @temeplateName , ");
            strSql.Append(" MsgSendType = @MsgSendType  ");
            strSql.Append(" where temeplateId=@temeplateId ");
            SqlParameter[] parameters = {
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,500),
					new SqlParameter("@temeplateId", SqlDbType.Int,11),
					new SqlParameter("@DepartmentId", SqlDbType.VarChar,500),
					new SqlParameter("@EmployeeId", SqlDbType.VarChar,500),
					new SqlParameter("@EmployeeName", SqlDbType.VarChar,500),
					new SqlParameter("@CallInMsg", SqlDbType.Int,11),
					new SqlParameter("@CallOutMsg", SqlDbType.Int,11),
					new SqlParameter("@SignName", SqlDbType.VarChar,150),
					new SqlParameter("@MsgContent", SqlDbType.VarChar,500),
					new SqlParameter("@MsgWordsNumber", SqlDbType.Int,11),
					new SqlParameter("@MsgWordsCount", SqlDbType.Int,11),
					new SqlParameter("@temeplateName", SqlDbType.VarChar,500),
					new SqlParameter("@MsgSendType", SqlDbType.Int,11)};
            parameters[0].Value = model.DepartmentName;
            // Position 1 is the key used in the WHERE clause, matching the array order above
            // rather than the SET order.
            parameters[1].Value = model.temeplateId;
            parameters[2].Value = model.DepartmentId;
            parameters[3].Value = model.EmployeeId;
            parameters[4].Value = model.EmployeeName;
            parameters[5].Value = model.CallInMsg;
            parameters[6].Value = model.CallOutMsg;
            parameters[7].Value = model.SignName;
            parameters[8].Value = model.MsgContent;
            parameters[9].Value = model.MsgWordsNumber;
            parameters[10].Value = model.MsgWordsCount;
            parameters[11].Value = model.TemeplateName;
            parameters[12].Value = model.MsgSendType;

            // The caller's transaction decides whether this update is kept; this method only maps
            // the result to 0 or -1.
            int result = trans.ExecuteSQL(strSql.ToString(), parameters);
            if (result == 0)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        #endregion
        #region 删除数据
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="strReturn">错误返回</param>
        /// <returns>0为成功,其他为失败</returns>
        public int Delete(string condition,out string strReturn)
		{
            // Cleared so success yields an empty message.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("delete from m_smstemplate ");
            // A null condition throws at Trim, and an empty or blank one leaves off the WHERE
            // clause so every row of m_smstemplate is deleted. For example, "temeplateId=5" gives
            // "delete from m_smstemplate  where temeplateId=5".
            if (condition.Trim() != "")
            {
                // The condition is inserted verbatim, so the caller must supply a complete SQL
                // predicate, with any quoting already done.
                strSql.Append(" where " + condition);
            }

            // No parameters are passed because the condition text carries its values inline.
            int result = SqlExecuter.ExecuteSQL(this.CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
		}
        #endregion

        #region 删除数据
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="objTrans"></param>
        /// <returns>0为成功,-1为失败</returns>
        public int Delete(string condition,object objTrans)
        {
            // A null or non-SqlTrans objTrans makes trans null, and the call below then throws.
            SqlTrans trans = objTrans as SqlTrans;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from m_smstemplate ");
            // As in the other Delete, a blank condition drops the WHERE clause and clears the
            // whole table inside the caller's transaction.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // Runs on the caller's transaction; the result is reduced to 0 or -1 with no message.
            int result = trans.ExecuteSQL(strSql.ToString()); 
            if (result == 0)
            {
                return 0;
            }
            else
            {
                return -1;
            }
        }
        #endregion

        #endregion

        #endregion

		#region  ExtensionMethod
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int temeplateId)
        {
            // Counts matching ids instead of fetching a row, so the check reads a single scalar.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(temeplateId) from m_smstemplate");
            strSql.Append(" where ");
            strSql.Append(" temeplateId = @temeplateId  ");
            SqlParameter[] parameters = {
					new SqlParameter("@temeplateId", SqlDbType.Int)			};
            parameters[0].Value = temeplateId;

            object result = SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString(), parameters);
            // A null scalar is treated as "not found".
            if (result != null)
            {
                // Compares the text form with "0", so any other count, including 2 if the id were
                // duplicated, returns true.
                if (result.ToString() != "0")
                    return true;
            }
            return false;

        }
        /// <summary>
        /// Builds "select {filedName} from m_smstemplate", then appends WHERE and ORDER BY only
        /// when their strings are non-empty. For example, "count(*)", "DepartmentId='3'" and ""
        /// give "select count(*) from m_smstemplate  where DepartmentId='3'". Unlike Delete, it
        /// tests Length rather than Trim, so a whitespace-only condition still appends " where ",
        /// and a null argument throws.
        /// </summary>
        public object GetObject(string filedName,string condition,string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_smstemplate ", filedName);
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
            // null is passed for the parameters because every value is already part of the SQL
            // text.
            return SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Smstemplate GetModel(int temeplateId)
        {

            // Selects exactly the columns read below by name; a column dropped from this list
            // would make the matching dataReader lookup fail.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select DepartmentName, temeplateId,temeplateName, DepartmentId, EmployeeId, EmployeeName, CallInMsg, CallOutMsg, SignName, MsgContent, MsgWordsNumber, MsgWordsCount ,MsgSendType ");
			strSql.Append("  from m_smstemplate ");
            strSql.Append(" where temeplateId=@temeplateId");
            SqlParameter[] parameters = {
					new SqlParameter("@temeplateId", SqlDbType.Int)			};
            parameters[0].Value = temeplateId;

            // Created before the query, but returned only if a row is found; fields with no value
            // in the row keep whatever the Smstemplate constructor sets.
            Smstemplate model = new Smstemplate();
            SqlDataReader dataReader = SqlDatabase.GetDataReader(strSql.ToString(), this.CnString, parameters);
            // Only the first row is read; the id is expected to match at most one row.
            if (dataReader.Read())
            {
                // A SQL NULL comes back as DBNull, which is not null but whose ToString is empty,
                // so the empty-string test is what actually skips NULL columns.
                if (dataReader["DepartmentName"] != null && dataReader["DepartmentName"].ToString() != "")
                {
                    model.DepartmentName = dataReader["DepartmentName"].ToString();
                }
                if (dataReader["temeplateId"] != null && dataReader["temeplateId"].ToString() != "")
                {
                    // Integer columns are read through their text form and int.Parse, relying on
                    // the stored value being a valid integer.
                    model.temeplateId = int.Parse(dataReader["temeplateId"].ToString());
                }
                if (dataReader["temeplateName"] != null && dataReader["temeplateName"].ToString() != "")
                {
                    model.TemeplateName = dataReader["temeplateName"].ToString();
                }
                if (dataReader["DepartmentId"] != null && dataReader["DepartmentId"].ToString() != "")
                {
                    model.DepartmentId = dataReader["DepartmentId"].ToString();
                }
                if (dataReader["EmployeeId"] != null && dataReader["EmployeeId"].ToString() != "")
                {
                    model.EmployeeId = dataReader["EmployeeId"].ToString();
                }
                if (dataReader["EmployeeName"] != null && dataReader["EmployeeName"].ToString() != "")
                {
                    model.EmployeeName = dataReader["EmployeeName"].ToString();
                }
                if (dataReader["CallInMsg"] != null && dataReader["CallInMsg"].ToString() != "")
                {
                    model.CallInMsg = int.Parse(dataReader["CallInMsg"].ToString());
                }
                if (dataReader["CallOutMsg"] != null && dataReader["CallOutMsg"].ToString() != "")
                {
                    model.CallOutMsg = int.Parse(dataReader["CallOutMsg"].ToString());
                }
                if (dataReader["SignName"] != null && dataReader["SignName"].ToString() != "")
                {
                    model.SignName = dataReader["SignName"].ToString();
                }
                if (dataReader["MsgContent"] != null && dataReader["MsgContent"].ToString() != "")
                {
                    model.MsgContent = dataReader["MsgContent"].ToString();
                }
                if (dataReader["MsgWordsNumber"] != null && dataReader["MsgWordsNumber"].ToString() != "")
                {
                    model.MsgWordsNumber = int.Parse(dataReader["MsgWordsNumber"].ToString());
                }
                if (dataReader["MsgWordsCount"] != null && dataReader["MsgWordsCount"].ToString() != "")
                {
                    model.MsgWordsCount = int.Parse(dataReader["MsgWordsCount"].ToString());
                }
                if (dataReader["MsgSendType"] != null && dataReader["MsgSendType"].ToString() != "")
                {
                    model.MsgSendType = int.Parse(dataReader["MsgSendType"].ToString());
                }
                // The reader is closed on both branches before returning.
                dataReader.Close();
                return model;
            }
            else
            {
                dataReader.Close();
                // No matching id gives null rather than an empty model, so callers must check for
                // null before use.
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            // Returns every column; a blank condition returns the whole table, and a null
            // condition throws at Trim.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM m_smstemplate");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The recordset runs the query on CnString, and its DataTable is handed back to the
            // caller.
            Database.Recordset record = new SqlRecordset();
            record.Open(strSql.ToString(), this.CnString);
            return record.DataTable;
        }

        /// <summary>
        /// Same as the three-argument GetObject without ORDER BY. For example, "SignName" and
        /// "temeplateId=7" give "select SignName from m_smstemplate  where temeplateId=7".
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from m_smstemplate ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return SqlExecuter.ExecuteScalar(this.CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// 获取上个或下个 PrimaryKey (主键)的值
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="primaryKey">主键</param>
        /// <param name="primaryValue">主键值</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="orderField">排序字段列表</param>
        /// <param name="type"> 0:上个,1:下个 (参考枚举:TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType)</param>
        /// <returns>PrimaryKey (长度为0:表示没有查询到值)</returns>
        public string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField,TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType type)
        {
            // The table, key and filter all come from the arguments, so this lookup is not limited
            // to m_smstemplate; only CnString ties it to this service.
            object val = SqlDatabase.GetUpDownPrimaryValue(tableName, primaryKey, primaryValue, strWhere, type, this.CnString);
            // A null result turns into an empty string, and any other value is returned as its
            // ToString text, so a DBNull also yields an empty string.
            return (val == null) ? "" : val.ToString();
        }
        #endregion  ExtensionMethod
    }
}
