/*
 * Reads and writes rows of the SQL Server table d_billset, which holds send flags, balance cycles
 * and send and balance times, through the shared Database helpers. Each method builds its SQL text
 * in a StringBuilder and passes it, with the connection string kept in CnString, to
 * Database.SqlExecuter, Database.SqlDatabase or Database.SqlRecordset. Add, Update and Delete
 * return the helper's int result and put the helper's last exception message in strReturn when
 * that result is non-zero. None of the statements select a row by key: Exists and GetModel look at
 * the table as a whole, and Update writes to every row.
 */
using System;
using System.Text;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// The only state is the connection string, so CnString must be set, either here or through the
    /// constructor, before any query method runs.
    /// </summary>
    public class BillsetService : IBillsetService
    {
        /// <summary>
        /// Connection string handed to every Database helper call; it stays null after the
        /// parameterless constructor until CnString is assigned.
        /// </summary>
        private string _CnString;

        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        /// <summary>
        /// Leaves the connection string unset; assign CnString before calling any query method.
        /// </summary>
        public BillsetService()
        {
        }

        /// <summary>
        /// Binds the instance to one database; every later call uses this connection string.
        /// </summary>
        public BillsetService(string CnString)
        {
            _CnString = CnString;
        }


        #region  BasicMethod



        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Billset model, out string strReturn)
        {
            // An out parameter must be assigned on every path, so it is set first; it stays empty
            // when the insert succeeds.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // The column list, the placeholder list and the parameter array below all use the same
            // order, so parameters[i] belongs to the i-th column; adding a column means changing
            // all three and the index assignments.
            strSql.Append("insert into d_billset(");
            strSql.Append("IsMonthSend,WeekSendTime,DayBalanceCyc,DaySendTime,IsWeekSend,IsDaySend,MonthBalanceCyc,MonthBalanceDay,MonthBalanceTime,MonthSendTime,WeekBalanceCyc,WeekBalanceTime");
            strSql.Append(") values (");
            strSql.Append("@IsMonthSend,@WeekSendTime,@DayBalanceCyc,@DaySendTime,@IsWeekSend,@IsDaySend,@MonthBalanceCyc,@MonthBalanceDay,@MonthBalanceTime,@MonthSendTime,@WeekBalanceCyc,@WeekBalanceTime");
            strSql.Append(") ");
            // Placeholders are bound by parameter name, so this array's order only has to agree
            // with the index assignments that follow. WeekBalanceCyc is bound as VarChar of up to
            // 50 characters; the other parameters are Int or DateTime.
            System.Data.SqlClient.SqlParameter[] parameters = { 
					new System.Data.SqlClient.SqlParameter("@IsMonthSend", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@WeekSendTime", SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@DayBalanceCyc", SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@DaySendTime", SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@IsWeekSend", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@IsDaySend", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@MonthBalanceCyc", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@MonthBalanceDay", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@MonthBalanceTime", SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@MonthSendTime", SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@WeekBalanceCyc", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@WeekBalanceTime", SqlDbType.DateTime)
                                            };

            // Values are copied straight from the model with no null or range checks, so the
            // model's property types decide what reaches the database.
            parameters[0].Value = model.IsMonthSend;
            parameters[1].Value = model.WeekSendTime;
            parameters[2].Value = model.DayBalanceCyc;
            parameters[3].Value = model.DaySendTime;
            parameters[4].Value = model.IsWeekSend;
            parameters[5].Value = model.IsDaySend;
            parameters[6].Value = model.MonthBalanceCyc;
            parameters[7].Value = model.MonthBalanceDay;
            parameters[8].Value = model.MonthBalanceTime;
            parameters[9].Value = model.MonthSendTime;
            parameters[10].Value = model.WeekBalanceCyc;
            parameters[11].Value = model.WeekBalanceTime;
            // A non-zero result is treated as failure: the message of LastException is copied to
            // strReturn and the same code is returned to the caller.
            int result = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return result;
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Billset model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // The statement has no where clause, so it writes these twelve values into every row
            // of d_billset.
            strSql.Append("update d_billset set ");
            strSql.Append(" IsMonthSend = @IsMonthSend , ");
            strSql.Append(" WeekSendTime = @WeekSendTime , ");
            strSql.Append(" DayBalanceCyc = @DayBalanceCyc , ");
            strSql.Append(" DaySendTime = @DaySendTime , ");
            strSql.Append(" IsWeekSend = @IsWeekSend , ");
            strSql.Append(" IsDaySend = @IsDaySend , ");
            strSql.Append(" MonthBalanceCyc = @MonthBalanceCyc , ");
            strSql.Append(" MonthBalanceDay = @MonthBalanceDay , ");
            strSql.Append(" MonthBalanceTime = @MonthBalanceTime , ");
            strSql.Append(" MonthSendTime = @MonthSendTime , ");
            strSql.Append(" WeekBalanceCyc = @WeekBalanceCyc , ");
            strSql.Append(" WeekBalanceTime = @WeekBalanceTime  ");
            // Same twelve parameters in the same order as Add; a column added to the table has to
            // be added to both methods.
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@IsMonthSend", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@WeekSendTime", SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@DayBalanceCyc", SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@DaySendTime", SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@IsWeekSend", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@IsDaySend", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@MonthBalanceCyc", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@MonthBalanceDay", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@MonthBalanceTime", SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@MonthSendTime", SqlDbType.DateTime),
					new System.Data.SqlClient.SqlParameter("@WeekBalanceCyc", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@WeekBalanceTime", SqlDbType.DateTime)
                                            };

            parameters[0].Value = model.IsMonthSend;
            parameters[1].Value = model.WeekSendTime;
            parameters[2].Value = model.DayBalanceCyc;
            parameters[3].Value = model.DaySendTime;
            parameters[4].Value = model.IsWeekSend;
            parameters[5].Value = model.IsDaySend;
            parameters[6].Value = model.MonthBalanceCyc;
            parameters[7].Value = model.MonthBalanceDay;
            parameters[8].Value = model.MonthBalanceTime;
            parameters[9].Value = model.MonthSendTime;
            parameters[10].Value = model.WeekBalanceCyc;
            parameters[11].Value = model.WeekBalanceTime;

            // Result handling matches Add: only a non-zero result fills strReturn.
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
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_billset ");
            // condition must not be null, since Trim is called on it. It is appended verbatim
            // after where, so it must be a complete predicate in d_billset's column names, such as
            // IsDaySend = 0. A blank or all-space condition deletes every row.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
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
        public bool Exists()
        {
            // Counts all rows with no filter, so the answer only says whether d_billset holds any
            // row at all.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*) from d_billset");
            object obj = Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
            // The scalar is compared as text: a count of 3 gives "3" and true, a count of 0 gives
            // "0" and false, and a null scalar also gives false.
            if ((obj != null) && (obj.ToString() != "0"))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 获取一个字段的值
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is formatted in as SQL text, so it may name one column or hold an
            // expression.
            strSql.AppendFormat("select {0} from d_billset ", filedName);
            // Only a zero-length condition leaves out the where clause; the text is not trimmed
            // here as it is in Delete, and a null condition throws when Length is read.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

        /// <summary>
        /// 获取一个字段的值
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // Built the same way as the two-argument overload, with an ordering clause added after
            // the filter.
            strSql.AppendFormat("select {0} from d_billset ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // ORDER BY has to follow the where clause, so it is appended last and skipped when
            // orderField is empty; the text may carry a direction, such as MonthSendTime desc.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.Billset GetModel()
        {
            // No where clause: the reader is positioned on whichever row the server returns first,
            // and only that row is mapped.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select IsMonthSend, WeekSendTime, DayBalanceCyc, DaySendTime, IsWeekSend, IsDaySend, MonthBalanceCyc, MonthBalanceDay, MonthBalanceTime, MonthSendTime, WeekBalanceCyc, WeekBalanceTime  ");
            strSql.Append("  from d_billset ");


            TELSALIA.BillCommon.Models.DataModel.Billset model = new TELSALIA.BillCommon.Models.DataModel.Billset();
            // The helper's reader is checked for null before Read is called, and again before
            // Close in the else branch.
            System.Data.SqlClient.SqlDataReader dr = Database.SqlDatabase.GetDataReader(strSql.ToString(), CnString);
            if (dr != null && dr.Read() == true)
            {

                // Each column is copied only when it holds a value: a database null arrives as
                // DBNull, whose ToString is empty, so that property keeps the default of the new
                // Billset. Values make a round trip through their string form into int.Parse or
                // DateTime.Parse, which throw if the text does not parse.
                if (dr["IsMonthSend"] != null && dr["IsMonthSend"].ToString() != "")
                {
                    model.IsMonthSend = int.Parse(dr["IsMonthSend"].ToString());
                }
                if (dr["WeekSendTime"] != null && dr["WeekSendTime"].ToString() != "")
                {
                    model.WeekSendTime = DateTime.Parse(dr["WeekSendTime"].ToString());
                }
                if (dr["DayBalanceCyc"] != null && dr["DayBalanceCyc"].ToString() != "")
                {
                    model.DayBalanceCyc = DateTime.Parse(dr["DayBalanceCyc"].ToString());
                }
                if (dr["DaySendTime"] != null && dr["DaySendTime"].ToString() != "")
                {
                    model.DaySendTime = DateTime.Parse(dr["DaySendTime"].ToString());
                }
                if (dr["IsWeekSend"] != null && dr["IsWeekSend"].ToString() != "")
                {
                    model.IsWeekSend = int.Parse(dr["IsWeekSend"].ToString());
                }
                if (dr["IsDaySend"] != null && dr["IsDaySend"].ToString() != "")
                {
                    model.IsDaySend = int.Parse(dr["IsDaySend"].ToString());
                }
                if (dr["MonthBalanceCyc"] != null && dr["MonthBalanceCyc"].ToString() != "")
                {
                    model.MonthBalanceCyc = int.Parse(dr["MonthBalanceCyc"].ToString());
                }
                if (dr["MonthBalanceDay"] != null && dr["MonthBalanceDay"].ToString() != "")
                {
                    model.MonthBalanceDay = int.Parse(dr["MonthBalanceDay"].ToString());
                }
                if (dr["MonthBalanceTime"] != null && dr["MonthBalanceTime"].ToString() != "")
                {
                    model.MonthBalanceTime = DateTime.Parse(dr["MonthBalanceTime"].ToString());
                }
                if (dr["MonthSendTime"] != null && dr["MonthSendTime"].ToString() != "")
                {
                    model.MonthSendTime = DateTime.Parse(dr["MonthSendTime"].ToString());
                }
                if (dr["WeekBalanceCyc"] != null && dr["WeekBalanceCyc"].ToString() != "")
                {
                    // WeekBalanceCyc is a text column, so its string is copied as it is with no
                    // parsing.
                    model.WeekBalanceCyc = dr["WeekBalanceCyc"].ToString();
                }
                if (dr["WeekBalanceTime"] != null && dr["WeekBalanceTime"].ToString() != "")
                {
                    model.WeekBalanceTime = DateTime.Parse(dr["WeekBalanceTime"].ToString());
                }


                // The reader is closed before the filled model is returned.
                dr.Close();
                return model;
            }
            else
            {
                // With no reader or an empty table the method returns null, not an empty model, so
                // callers must check for null.
                if (dr != null)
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
            strSql.Append("select * FROM d_billset");
            // Same rules as Delete: condition must not be null, a blank one returns every row, and
            // other text is appended verbatim after where.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Database.SqlRecordset runs the select, and its DataTable is returned as the method's
            // result.
            Database.SqlRecordset ssRst = new Database.SqlRecordset();
            ssRst.Open(strSql.ToString(), CnString);
            return ssRst.DataTable;

        }
        #endregion  ExtensionMethod
    }
}
