/*
 * Stores and queries log rows in the d_receivewarninglog table, each identified by the integer
 * ReceiveWarningLogID. Add and Update bind thirteen data columns as parameters, passing every
 * value through CommValidate.ConvertEmptyOrNull first, while Exists and GetModel look up one row
 * by its ID. Delete, GetObject, GetDataTable, PageSelect, SelectCount and UpdateContent splice SQL
 * fragments written by the caller into the statement text. PageSelect and SelectCount take the
 * same where fragment, so a caller can count the matches and then fetch them one page at a time.
 * Every method reads the connection string from CnString, which must be set before use.
 */
using System;
using System.Data;
using System.Text;
using TELSALIA.BillCommon.DataAccess.IDAL;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// 告警接收历史日志 数据层    检索返回历史信息相关
    /// </summary>
    public class ReceivewarninglogService : IReceivewarninglogService
    {
        #region//属性方法

        /// <summary>
        /// Backing field for CnString; it is null until set by the second constructor or the
        /// property, and every query method reads it.
        /// </summary>
        private string _CnString;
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
        /// Leaves CnString unset; assign it before calling any data method.
        /// </summary>
        public ReceivewarninglogService()
        {
        }
        public ReceivewarninglogService(string CnString)
        {
            _CnString = CnString;
        }
        #endregion



        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Receivewarninglog model, out string strReturn)
        {
            // Stays empty unless the command's result is nonzero; in that case the message of
            // SqlExecuter.LastException replaces it.
            strReturn = string.Empty;

            StringBuilder strSql = new StringBuilder();
            // ReceiveWarningLogID is not in the column list, so this method does not set its
            // value.
            strSql.Append("insert into d_receivewarninglog(");
            strSql.Append("Receiver,WarningDuration,SendTime,ExamineUser,ExamineContent");
            // The column list and the values list on the next lines must stay in the same order,
            // since the insert pairs them by position.
            strSql.Append(",ReceiveEmail,IsSend,StopTime,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel) values (");
            strSql.Append("@Receiver,@WarningDuration,@SendTime,@ExamineUser,@ExamineContent");
            strSql.Append(",@ReceiveEmail,@IsSend,@StopTime,@UploadState,@SubfieldID,@SubfieldName,@PBXBrand,@PBXModel) ");

            // ExamineContent is bound as the text type while the other strings are sized varchar.
            // Positions in this array must match the indexes assigned below.
            SqlParameter[] parameters = {
					new SqlParameter("@Receiver", SqlDbType.VarChar,200),
					new SqlParameter("@WarningDuration", SqlDbType.DateTime),
					new SqlParameter("@SendTime",SqlDbType.DateTime),
					new SqlParameter("@ExamineUser",SqlDbType.VarChar,50),
					new SqlParameter("@ExamineContent",SqlDbType.Text),
					new SqlParameter("@ReceiveEmail",SqlDbType.VarChar,400),
					new SqlParameter("@IsSend",SqlDbType.Int,11),
					new SqlParameter("@StopTime",SqlDbType.DateTime),
					new SqlParameter("@UploadState",SqlDbType.Int,11),
                                        new SqlParameter("@SubfieldID",SqlDbType.VarChar,50),
                                        new SqlParameter("@SubfieldName",SqlDbType.VarChar,50),
                                            new SqlParameter("@PBXBrand", SqlDbType.VarChar,50),
							new SqlParameter("@PBXModel", SqlDbType.VarChar,50)};
            // Every value goes through CommValidate.ConvertEmptyOrNull before binding, in the same
            // order as the parameter array.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.WarningDuration);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.StopTime);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            int rows = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Receivewarninglog model, out string strReturn)
        {
            strReturn = string.Empty;

            StringBuilder strSql = new StringBuilder();
            // Only the row whose ReceiveWarningLogID equals the model's ID changes. All thirteen
            // data columns are overwritten, including any the model left at their defaults.
            strSql.Append("update d_receivewarninglog set ");
            strSql.Append(" Receiver = @Receiver , ");
            strSql.Append(" WarningDuration = @WarningDuration , ");
            strSql.Append(" SendTime = @SendTime , ");
            strSql.Append(" ExamineUser = @ExamineUser , ");
            strSql.Append(" ExamineContent = @ExamineContent , ");
            strSql.Append(" ReceiveEmail = @ReceiveEmail , ");
            strSql.Append(" IsSend = @IsSend , ");
            strSql.Append(" StopTime = @StopTime , ");
            strSql.Append(" UploadState = @UploadState , ");
            strSql.Append(" SubfieldID = @SubfieldID , ");
            strSql.Append(" SubfieldName = @SubfieldName , ");
            strSql.Append(" PBXBrand = @PBXBrand , ");
            strSql.Append(" PBXModel = @PBXModel ");
            strSql.Append(" where ReceiveWarningLogID=@ReceiveWarningLogID ");
            // The ID parameter is first in this array but last in the SQL text. SqlClient binds by
            // parameter name, so only the array index used below has to match.
            SqlParameter[] parameters = {
					new SqlParameter("@ReceiveWarningLogID",SqlDbType.Int,11),
					new SqlParameter("@Receiver", SqlDbType.VarChar,200),
					new SqlParameter("@WarningDuration", SqlDbType.DateTime),
					new SqlParameter("@SendTime",SqlDbType.DateTime),
					new SqlParameter("@ExamineUser",SqlDbType.VarChar,50),
					new SqlParameter("@ExamineContent",SqlDbType.Text),
					new SqlParameter("@ReceiveEmail",SqlDbType.VarChar,400),
					new SqlParameter("@IsSend",SqlDbType.Int,11),
					new SqlParameter("@StopTime",SqlDbType.DateTime),
					new SqlParameter("@UploadState",SqlDbType.Int,11),
                                        new SqlParameter("@SubfieldID",SqlDbType.VarChar,50),
                                        new SqlParameter("@SubfieldName",SqlDbType.VarChar,50),
                                         new SqlParameter("@PBXBrand",SqlDbType.VarChar,50),
							new SqlParameter("@PBXModel",SqlDbType.VarChar,50) };
            // Indexes are shifted by one compared with Add because the ID occupies slot 0.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveWarningLogID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.Receiver);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.WarningDuration);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.ReceiveEmail);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.IsSend);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.StopTime);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);
            int rows = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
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
            strSql.Append("delete from d_receivewarninglog ");
            // condition is appended verbatim after where. A blank or whitespace-only value deletes
            // every row, and a null value throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // This parameterless overload needs any values the condition uses to be written into
            // its text.
            int rows = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int ReceiveWarningLogID)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts the rows with the given ID; any result other than "0" means the row exists,
            // and a null scalar counts as absent.
            strSql.Append("select count(ReceiveWarningLogID) from d_receivewarninglog");
            strSql.Append(" where ");
            strSql.Append(" ReceiveWarningLogID = @ReceiveWarningLogID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@ReceiveWarningLogID", SqlDbType.Int)			};
            parameters[0].Value = ReceiveWarningLogID;
            object obj = Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 返回根据2个条件获得的数据的第1个行第1列
        /// </summary>
        /// <param name="filedName">字段名称</param>
        /// <param name="condition">查询条件</param>
        /// <returns>返回查询数据的第1个行第1列</returns>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is formatted into the select list as given, so it may be a column or an
            // expression such as count(*).
            strSql.AppendFormat("select {0} from d_receivewarninglog ", filedName);
            // Only an empty string skips the where clause; the condition is not trimmed, and a
            // null value throws at Length.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // With no order given, the value comes from whichever matching row the server returns
            // first.
            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }
        /// <summary>
        /// 返回根据2个条件获得的数据的第1个行第1列，并排序
        /// </summary>
        /// <param name="filedName">字段名称</param>
        /// <param name="condition">查询条件</param>
        /// <param name="orderField">排序字段及顺序</param>
        /// <returns>返回查询数据的第1个行第1列</returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // ExecuteScalar keeps only the first column of the first row, so orderField picks the
            // row: with "SendTime desc" the value comes from the row with the latest SendTime.
            strSql.AppendFormat("select {0} from d_receivewarninglog ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // orderField is appended after ORDER BY as given, so it may include a direction or
            // several columns; an empty string leaves the result unordered.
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
        public Receivewarninglog GetModel(int ReceiveWarningLogID)
        {

            StringBuilder strSql = new StringBuilder();
            // Each column is read below by name, so the order of this select list does not affect
            // the mapping.
            strSql.Append("select ReceiveWarningLogID, Receiver, WarningDuration, SendTime, ExamineUser, ExamineContent ,ReceiveEmail ,IsSend ,StopTime,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel ");
            strSql.Append("  from d_receivewarninglog ");
            strSql.Append(" where ReceiveWarningLogID=@ReceiveWarningLogID");
            SqlParameter[] parameters = {
					new SqlParameter("@ReceiveWarningLogID", SqlDbType.Int)			};
            parameters[0].Value = ReceiveWarningLogID;

            Receivewarninglog model = new Receivewarninglog();
            // Because the ID parameter is passed with the SQL, the reader returns only rows with
            // that ID; this method closes the reader on both paths.
            SqlDataReader dr = Database.SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (dr.Read())
            {
                // NULL columns read as DBNull, whose text is empty, so this check keeps the
                // model's defaults for NULL and empty values alike.
                if (dr["ReceiveWarningLogID"] != null && dr["ReceiveWarningLogID"].ToString() != "")
                {
                    model.ReceiveWarningLogID = int.Parse(dr["ReceiveWarningLogID"].ToString());
                }
                if (dr["Receiver"] != null && dr["Receiver"].ToString() != "")
                {
                    model.Receiver = dr["Receiver"].ToString();
                }
                if (dr["WarningDuration"] != null && dr["WarningDuration"].ToString() != "")
                {
                    // Date columns are turned into text and parsed back with DateTime.Parse, both
                    // steps using the current culture.
                    model.WarningDuration = DateTime.Parse(dr["WarningDuration"].ToString());
                }
                if (dr["SendTime"] != null && dr["SendTime"].ToString() != "")
                {
                    model.SendTime = DateTime.Parse(dr["SendTime"].ToString());
                }
                if (dr["ExamineUser"] != null && dr["ExamineUser"].ToString() != "")
                {
                    model.ExamineUser = dr["ExamineUser"].ToString();
                }
                if (dr["ExamineContent"] != null && dr["ExamineContent"].ToString() != "")
                {
                    model.ExamineContent = dr["ExamineContent"].ToString();
                }
                if (dr["ReceiveEmail"] != null && dr["ReceiveEmail"].ToString() != "")
                {
                    model.ReceiveEmail = dr["ReceiveEmail"].ToString();
                }
                if (dr["IsSend"] != null && dr["IsSend"].ToString() != "")
                {
                    model.IsSend = int.Parse(dr["IsSend"].ToString());
                }
                if (dr["StopTime"] != null && dr["StopTime"].ToString() != "")
                {
                    model.StopTime = DateTime.Parse(dr["StopTime"].ToString());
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
                dr.Close();
                return model;
            }
            else
            {
                // An ID with no row yields null instead of an empty model, so callers must check
                // for null.
                dr.Close();
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_receivewarninglog");
            // A blank condition returns the whole table; otherwise the text is appended verbatim
            // after where.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            Database.SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
        /// <summary>
        /// 根据页码和分页条数取数据
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // First and last row numbers of the page, counting from 1: PageIndex 3 with PageSize
            // 20 gives rows 41 through 60.
            int FirstIndex = (PageIndex - 1) * PageSize + 1;
            int endIndex = PageIndex * PageSize;
            string wheresql = "";
            // A null or empty Where means no filter; unlike Delete, the text is not trimmed, so a
            // whitespace-only value still adds a where clause.
            if (!string.IsNullOrEmpty(Where))
            {
                wheresql = " where " + Where;
            }
            // ROW_NUMBER numbers the filtered rows by descending ReceiveWarningLogID, so page 1
            // holds the highest IDs, and the added rows column comes back with the data. A
            // PageIndex of 0 or below, or a PageSize of 0, gives an end number under the start, so
            // no rows are returned.
            string strSql = string.Format("select * from " +
                   "(select ROW_NUMBER() over(order by ReceiveWarningLogID desc) as rows,* from d_receivewarninglog {0}) as t" +
                   " where t.rows>={1} and t.rows<={2}", wheresql, FirstIndex, endIndex);

            Database.SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql, CnString);
            return rs.DataTable;
        }
        /// <summary>
        /// 查询记录数
        /// </summary>
        /// <returns></returns>
        public int SelectCount(string Where)
        {
            // Uses the same Where convention as PageSelect, so one fragment gives both the total
            // and its pages.
            string wheresql = "";
            if (!string.IsNullOrEmpty(Where))
            {
                wheresql = " Where " + Where;
            }
            string Sql = "select count(ReceiveWarningLogID) from d_receivewarninglog " + wheresql;
            // Convert.ToInt32 turns the count scalar into an int, and a null scalar converts to 0.
            return Convert.ToInt32(Database.SqlExecuter.ExecuteScalar(CnString, Sql));
        }

        /// <summary>
        /// Runs an update whose set list and filter are both SQL text written by the caller, for
        /// example Set "UploadState = 1" with Where "ReceiveWarningLogID = 5". An empty Where
        /// applies the set list to every row. The helper's integer is returned directly, and unlike
        /// Update no message is read from SqlExecuter.LastException.
        /// </summary>
        public int UpdateContent(string Set, string Where)
        {
            string wheresql = "";
            if (!string.IsNullOrEmpty(Where))
            {
                wheresql = " Where " + Where;
            }
            string Sql = "update d_receivewarninglog set " + Set + " " + wheresql;
            return Database.SqlExecuter.ExecuteSQL(CnString, Sql);
        }
        #endregion  BasicMethod
    }
}
