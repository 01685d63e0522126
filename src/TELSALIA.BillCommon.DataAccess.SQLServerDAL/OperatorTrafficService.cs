/*
 * Stores call traffic counters in d_OperatorTraffic and reads them back in two ways: row by row in
 * pages, or summed per job number. Add inserts one model row, Delete removes rows matching raw SQL
 * condition text, and GetDataTable aggregates the counters by JobNum. PageSelect and SelectCount
 * page over the raw rows. Write methods report failure with a nonzero SqlExecuter result and copy
 * the last exception message to strReturn; every call uses CnString.
 */
using TELSALIA.BillCommon.DataAccess.IDAL;
using System;
using System.Data.SqlClient;
using Database;
using System.Data;
using System.Text;
using System.Linq;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// OperatorTrafficService
    /// </summary>
    public class OperatorTrafficService : IOperatorTrafficService
    {
        #region  属性
        /// <summary>
        /// Connection string used by every method; the parameterless constructor leaves it null
        /// until the property is assigned.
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

        #endregion
        #region 构造函数
        public OperatorTrafficService()
        {
        }
        public OperatorTrafficService(string CnString)
        {
            this._CnString = CnString;
        }
        #endregion

        #region  Method
        /// <summary>
        /// Inserts one row of counters without an ID column. The stored CallAllCount is taken from
        /// the model as given; GetDataTable computes its own total instead of reading this column.
        /// </summary>
        public int Add(Models.DataModel.OperatorTraffic model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_OperatorTraffic(");
            strSql.Append("CallOutCount,CallAllCount,ReservedFile,ExtensionNum,JobNum,TrueName,CallInCout,AnswerCount,MissedCount,ConsultationCount,BlindTransferCount");
            strSql.Append(") values (");
            strSql.Append("@CallOutCount,@CallAllCount,@ReservedFile,@ExtensionNum,@JobNum,@TrueName,@CallInCout,@AnswerCount,@MissedCount,@ConsultationCount,@BlindTransferCount");
            strSql.Append(") ");
            strSql.Append(";select @@IDENTITY");
            SqlParameter[] parameters = new SqlParameter[]{
                    new SqlParameter("@CallOutCount",SqlDbType.Int,11),
                    new SqlParameter("@CallAllCount",SqlDbType.Int,11),
                    new SqlParameter("@ReservedFile",SqlDbType.NVarChar,50),
                    new SqlParameter("@ExtensionNum",SqlDbType.NVarChar,50),
                    new SqlParameter("@JobNum",SqlDbType.NVarChar,50),
                    new SqlParameter("@TrueName",SqlDbType.NVarChar,50),
                    new SqlParameter("@CallInCout",SqlDbType.Int,11),
                    new SqlParameter("@AnswerCount",SqlDbType.Int,11),
                    new SqlParameter("@MissedCount",SqlDbType.Int,114),
                    new SqlParameter("@ConsultationCount",SqlDbType.Int,11),
                    new SqlParameter("@BlindTransferCount",SqlDbType.Int,11)};
            // Assignment is by index, so the order must mirror the declarations above (0 is
            // @CallOutCount, 10 is @BlindTransferCount).
            parameters[0].Value = model.CallOutCount;
            parameters[1].Value = model.CallAllCount;
            parameters[2].Value = model.ReservedFile;
            parameters[3].Value = model.ExtensionNum;
            parameters[4].Value = model.JobNum;
            parameters[5].Value = model.TrueName;
            parameters[6].Value = model.CallInCout;
            parameters[7].Value = model.AnswerCount;
            parameters[8].Value = model.MissedCount;
            parameters[9].Value = model.ConsultationCount;
            parameters[10].Value = model.BlindTransferCount;
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A nonzero result is treated as failure and strReturn gets
            // SqlExecuter.LastException.Message; zero leaves it empty.
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }

        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_OperatorTraffic ");
            // A blank or whitespace-only condition leaves off the where clause, so the delete
            // removes every row in d_OperatorTraffic. A null condition throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // No parameters are passed, so any values must already be written into the condition
            // text.
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // Returns one row per JobNum: the counters are summed across all matching rows, and
            // max(TrueName) picks a single name for the group.
            strSql.Append("select max(TrueName) as TrueName,JobNum,sum(CallInCout) as CallInCout,sum(AnswerCount) as AnswerCount");
            strSql.Append(",sum(MissedCount) as MissedCount,sum(ConsultationCount) as ConsultationCount,sum(BlindTransferCount) as BlindTransferCount");
            // CallAllCount is recomputed as the incoming total plus the outgoing total. For
            // example, two rows for one JobNum with CallInCout 3 and 5 and CallOutCount 2 and 1
            // give CallInCout 8, CallOutCount 3 and CallAllCount 11.
            strSql.Append(",sum(CallOutCount) as CallOutCount,(sum(CallInCout)+sum(CallOutCount)) as CallAllCount");
            strSql.Append(" FROM d_OperatorTraffic");
            // The condition filters rows before GROUP BY, so it narrows which rows are summed, not
            // which groups are kept.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            strSql.Append(" GROUP BY JobNum");
            SqlRecordset oRecordset = new SqlRecordset();
            oRecordset.Open(strSql.ToString(), CnString);
            return oRecordset.DataTable;
        }

        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Paging is 1-based: PageIndex 2 with PageSize 10 gives rows 11 to 20, numbered by ID
            // descending after the filter is applied inside the subquery.
            int beginIndex = (PageIndex - 1) * PageSize + 1;
            int endIndex = PageIndex * PageSize;
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }
            string sql = string.Format(@"select * from (select ROW_NUMBER() over(order by ID desc) as rows,* from d_OperatorTraffic {0}) as t where t.rows>={1} and t.rows<={2}", strWhere, beginIndex, endIndex);
            SqlRecordset oRecordset = new SqlRecordset();
            oRecordset.Open(sql, CnString);
            return oRecordset.DataTable;
        }

        /// <summary>
        /// Counts raw rows, not JobNum groups, so it matches PageSelect rather than GetDataTable.
        /// </summary>
        public int SelectCount(string Where)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            string sql = @"select count(ID) from d_OperatorTraffic " + strWhere;
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString, sql));
        }	
        #endregion Method
    }
}
