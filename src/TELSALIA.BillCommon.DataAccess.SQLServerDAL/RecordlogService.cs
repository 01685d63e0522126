/*
 * Reads and writes rows of the d_recordlog table in SQL Server for Recordlog models, using the
 * connection string held in CnString, which must be set through the constructor or the property
 * before any call. Add and Update bind model properties to named parameters after passing each
 * through CommValidate.ConvertEmptyOrNull. Update_New, Delete, GetObject and GetDataTable put
 * caller-supplied text straight into the SQL. Statements run through the static SqlExecuter and
 * SqlDatabase helpers, and several methods copy the message of SqlExecuter.LastException into
 * their out parameter depending on the result. UpdateYuYin picks one of three updates from the
 * value of its ID argument.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Database;
using System.Data.SqlClient;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// An instance holds no state apart from the connection string, so one object can serve any
    /// number of calls in sequence.
    /// </summary>
    public class RecordlogService : IRecordlogService
    {
        /// <summary>
        /// Backing field for CnString; the parameterless constructor leaves it null until the
        /// property is assigned.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }

        public RecordlogService()
        {
        }

        /// <summary>
        /// Stores the connection string that every query of this instance uses.
        /// </summary>
        public RecordlogService(string CnString)
        {
            _CnString = CnString;
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Recordlog model, out string strReturn)
        {
            strReturn = string.Empty;
            // The insert and a select of @@IDENTITY are sent as one batch, so the scalar that
            // comes back is the identity value of the new row, not a row count.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_recordlog(");
            strSql.Append("CallRecordID,SavePath,FileName,RecordText,FileINName,task_id_IN,FileOUTName,task_id_OUT");
            strSql.Append(") values (");
            strSql.Append("@CallRecordID,@SavePath,@FileName,@RecordText,@FileINName,@task_id_IN,@FileOUTName,@task_id_OUT");
            strSql.Append(");select @@IDENTITY");

            // Parameters are filled by index below, so the positions here must match those
            // assignments, and the names must match the placeholders in the values list.
            SqlParameter[] parameters = {
					new SqlParameter("@CallRecordID", SqlDbType.Int,11)
					,new SqlParameter("@SavePath", SqlDbType.VarChar,300)
					,new SqlParameter("@FileName", SqlDbType.VarChar,100)	
                    ,new SqlParameter("@RecordText",SqlDbType.Text)
                    ,new SqlParameter("@FileINName", SqlDbType.VarChar,100)
                    ,new SqlParameter("@task_id_IN", SqlDbType.VarChar,100)	
                    ,new SqlParameter("@FileOUTName", SqlDbType.VarChar,100)
					,new SqlParameter("@task_id_OUT", SqlDbType.VarChar,100)		
                                   };
            // Each value passes through CommValidate.ConvertEmptyOrNull before binding;
            // RecordText, the in and out file names and the task ids are written only here, never
            // by Update.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.SavePath);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.FileName);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.RecordText);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.FileINName);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.task_id_IN);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.FileOUTName);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.task_id_OUT);

            // A null scalar, or one whose text is not an integer, leaves rows at 0; an identity of
            // 42 comes back as 42 and is returned as is.
            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            int rows = 0;
            if (obj != null)
            {
                int.TryParse(obj.ToString(), out rows);
            }
            // A result of zero or less means no identity was obtained, so the reason is taken from
            // the last exception the executer recorded.
            if (rows <= 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Recordlog model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Only CallRecordID, SavePath and FileName are changed, and the row is chosen by
            // model.RecordLogID.
            strSql.Append("update d_recordlog set ");
            strSql.Append(" CallRecordID = @CallRecordID , ");
            strSql.Append(" SavePath = @SavePath , ");
            strSql.Append(" FileName = @FileName  ");
            strSql.Append(" where RecordLogID=@RecordLogID ");

            // RecordLogID comes first in the array but last in the SQL; SqlClient ties parameters
            // to placeholders by name, so only the index assignments below must agree with this
            // order.
            SqlParameter[] parameters = {
					new SqlParameter("@RecordLogID", SqlDbType.Int,11),
					new SqlParameter("@CallRecordID", SqlDbType.Int,11),
					new SqlParameter("@SavePath", SqlDbType.VarChar,300),
					new SqlParameter("@FileName", SqlDbType.VarChar,100)};
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.RecordLogID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CallRecordID);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.SavePath);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.FileName);

            // The value from ExecuteSQL is returned to the caller unchanged.
            int rows = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// 根据条件更新数据
        /// </summary>
        public int Update_New(string Where, string FieldName, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_recordlog set ");
            // FieldName is a whole set clause and Where a whole condition, both inserted as text
            // with no parameters; for example FieldName "FileName='a.wav'" and Where
            // "RecordLogID=5" give update d_recordlog set  FileName='a.wav'  where RecordLogID=5.
            strSql.AppendFormat(" {0} ", FieldName);
            strSql.AppendFormat(" where {0} ", Where);

            int rows = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), null);
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_recordlog ");
            // A blank or whitespace-only condition drops the where clause, so the statement
            // removes every row of d_recordlog; a null condition throws on Trim before any SQL is
            // built.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // No parameter array is passed, because the condition text carries its own values.
            int rows = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int RecordLogID)
        {
            StringBuilder strSql = new StringBuilder();
            // count(RecordLogID) always yields one row, so the scalar is the number of matches; it
            // is compared as text, and any value other than "0" means the record exists.
            strSql.Append("select count(RecordLogID) from d_recordlog");
            strSql.Append(" where ");
            strSql.Append(" RecordLogID = @RecordLogID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@RecordLogID", SqlDbType.Int)			};
            parameters[0].Value = RecordLogID;

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null scalar counts as not found.
            if (obj != null)
            {
                if (obj.ToString() != "0")
                {
                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// 返回数据库first column  first row的单个值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName may be any select-list expression, such as a column or an aggregate like
            // max(RecordLogID); the caller receives the first column of the first row.
            strSql.AppendFormat("select {0} from d_recordlog ",filedName);
            // A null condition throws here; an empty one queries the whole table.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }

        /// <summary>
        /// 返回数据库first column  first row的单个值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition">为空表示查询全部</param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition,string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_recordlog ",filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // Only the first row's value is returned, so orderField decides which row that is; for
            // example filedName "SavePath" with orderField "RecordLogID desc" yields the path of
            // the highest id.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }

            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// 实体对象
        /// </summary>
        public Recordlog GetModel(int RecordLogID)
        {
            StringBuilder strSql = new StringBuilder();
            // Only four columns are read, so RecordText, the in and out file names and the task
            // ids stay as a new Recordlog leaves them.
            strSql.Append("select RecordLogID, CallRecordID, SavePath, FileName  ");
            strSql.Append("  from d_recordlog ");
            strSql.Append(" where RecordLogID=@RecordLogID");
            SqlParameter[] parameters = {
					new SqlParameter("@RecordLogID", SqlDbType.Int)			};
            parameters[0].Value = RecordLogID;

            Recordlog model = new Recordlog();
            // The reader is closed on both branches below before the method returns.
            SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (dr.Read())
            {

                // A NULL column comes back as DBNull, whose ToString is empty, so the empty-string
                // test is what skips it and leaves the model property unset.
                if (dr["RecordLogID"] != null && dr["RecordLogID"].ToString() != "")
                {
                    model.RecordLogID = int.Parse(dr["RecordLogID"].ToString());
                }
                if (dr["CallRecordID"] != null && dr["CallRecordID"].ToString() != "")
                {
                    model.CallRecordID = int.Parse(dr["CallRecordID"].ToString());
                }
                if (dr["SavePath"] != null && dr["SavePath"].ToString() != "")
                {
                    model.SavePath = dr["SavePath"].ToString();
                }
                if (dr["FileName"] != null && dr["FileName"].ToString() != "")
                {
                    model.FileName = dr["FileName"].ToString();
                }
                dr.Close();
                return model;
            }
            else
            {
                dr.Close();
                // When no row has that id, the result is null, not an empty model.
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // All columns are returned, and the condition is appended as raw SQL text; a blank one
            // returns the whole table, a null one throws on Trim.
            strSql.Append("select * FROM d_recordlog");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // SqlRecordset runs the query on Open and exposes the rows through its DataTable
            // property.
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 根据录音ID修改录音转文本的结果
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="RecordText"></param>
        /// <returns></returns>
        public int UpdateYuYin(string ID, string RecordText)
        {
            // ID is either one of two command words or a RecordLogID; the words are matched
            // exactly, with case.
            if (ID == "update") //批量更新录音的文本类型
            {
                // Bulk mode ignores RecordText and sets the text of every row whose RecordText is
                // '1' or '空' to '1&&'.
                string sqlUpdate = string.Format("update d_RecordLog set RecordText='1&&' where RecordText='1' or RecordText='空'", RecordText, ID);
                return Database.SqlExecuter.ExecuteSQL(CnString, sqlUpdate, null);
            }
            else if (ID == "RepeatUpdate") ///修改录音冲突
            {
                // RecordText holds the old and new CallRecordID as "old,new"; for "12,34" every
                // row with CallRecordID 12 is moved to 34, and anything after a second comma is
                // ignored.
                if (RecordText.Contains(","))
                {
                    string sqlUpdate = "update d_RecordLog set CallRecordID=@NewCallRecordID where CallRecordID=@OldCallRecordID";
                    SqlParameter[] parameters = {
					new SqlParameter("@NewCallRecordID", SqlDbType.VarChar,100),
					new SqlParameter("@OldCallRecordID", SqlDbType.VarChar,100)};
                    parameters[0].Value = RecordText.Split(',')[1];
                    parameters[1].Value = RecordText.Split(',')[0];
                    return Database.SqlExecuter.ExecuteSQL(CnString, sqlUpdate, parameters);
                }
                else
                {
                    // Without a comma nothing is run, and -1 is returned.
                    return -1;
                }
            }
            else
            {
                // Any other ID is taken as a RecordLogID and bound as VarChar, so SQL Server does
                // the conversion; a null RecordText or ID is written as NULL.
                string sqlUpdate = "update d_RecordLog set RecordText=@RecordText where RecordLogID=@RecordLogID";
                SqlParameter[] parameters = {
					new SqlParameter("@RecordText", SqlDbType.Text),
					new SqlParameter("@RecordLogID", SqlDbType.VarChar,100)};
                parameters[0].Value = (object)RecordText ?? DBNull.Value;
                parameters[1].Value = (object)ID ?? DBNull.Value;
                return Database.SqlExecuter.ExecuteSQL(CnString, sqlUpdate, parameters);
            }
        }
        #endregion  BasicMethod
    }
}
