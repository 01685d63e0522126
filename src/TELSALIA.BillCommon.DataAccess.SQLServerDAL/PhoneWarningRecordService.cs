/*
 * Stores and reads rows of d_PhoneWarningRecord, each holding YJDate, ExtensionNum, YJCS, an
 * integer WarningType and ReservedFile. Add and Update bind these five values by name from a
 * PhoneWarningRecord model. Delete, GetDataTable, PageSelect and SelectCount splice
 * caller-supplied SQL condition text into their queries. Writes report failure with a nonzero
 * SqlExecuter result and put LastException.Message in strReturn; every call runs against CnString.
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
    /// PhoneWarningRecordService
    /// </summary>
    public class PhoneWarningRecordService : IPhoneWarningRecordService
    {
        #region  属性
        /// <summary>
        /// Connection string used by every method; it remains null after the parameterless
        /// constructor until the property is set.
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
        public PhoneWarningRecordService()
        {
        }
        public PhoneWarningRecordService(string CnString)
        {
            this._CnString = CnString;
        }
        #endregion

        #region  Method
        /// <summary>
        /// Inserts one row from the model; ID is not in the column list, so it is not written from
        /// the model.
        /// </summary>
        public int Add(Models.DataModel.PhoneWarningRecord model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_PhoneWarningRecord(");
            strSql.Append("YJDate,ExtensionNum,YJCS,WarningType,ReservedFile");
            strSql.Append(") values (");
            strSql.Append("@YJDate,@ExtensionNum,@YJCS,@WarningType,@ReservedFile");
            strSql.Append(") ");
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@YJDate",SqlDbType.DateTime),
					new SqlParameter("@ExtensionNum",SqlDbType.NVarChar,50),
					new SqlParameter("@YJCS",SqlDbType.NVarChar,100),
					new SqlParameter("@WarningType",SqlDbType.Int,4),
					new SqlParameter("@ReservedFile",SqlDbType.NVarChar,50)};
            // Values are assigned by index, so indexes 0 to 4 must keep the declaration order
            // above.
            parameters[0].Value = model.YJDate;
            parameters[1].Value = model.ExtensionNum;
            parameters[2].Value = model.YJCS;
            parameters[3].Value = model.WarningType;
            parameters[4].Value = model.ReservedFile;

            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);

            // A nonzero result is treated as failure and strReturn gets
            // SqlExecuter.LastException.Message; zero leaves it empty.
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }

        /// <summary>
        /// Updates the row whose ID equals model.ID and rewrites all five data columns from the
        /// model. Fields the caller does not mean to change must still hold their current values.
        /// </summary>
        public int Update(Models.DataModel.PhoneWarningRecord model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_PhoneWarningRecord set ");
            strSql.Append(" YJDate = @YJDate , ");
            strSql.Append(" ExtensionNum = @ExtensionNum , ");
            strSql.Append(" YJCS = @YJCS , ");
            strSql.Append(" WarningType = @WarningType , ");
            strSql.Append(" ReservedFile = @ReservedFile  ");
            strSql.Append(" where ID=@ID ");
            // @ID is declared first here, which shifts every other index by one compared with Add.
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@ID",SqlDbType.Int,4),
					new SqlParameter("@YJDate",SqlDbType.DateTime),
					new SqlParameter("@ExtensionNum",SqlDbType.NVarChar,50),
					new SqlParameter("@YJCS",SqlDbType.NVarChar,100),
					new SqlParameter("@WarningType",SqlDbType.Int,4),
					new SqlParameter("@ReservedFile",SqlDbType.NVarChar,50)};
            // Index 0 is model.ID, and indexes 1 to 5 follow the shifted declaration order.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.YJDate;
            parameters[2].Value = model.ExtensionNum;
            parameters[3].Value = model.YJCS;  
            parameters[4].Value = model.WarningType;
            parameters[5].Value = model.ReservedFile;
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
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
            strSql.Append("delete from d_PhoneWarningRecord ");
            // A blank or whitespace-only condition deletes every row of d_PhoneWarningRecord, and
            // a null one throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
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
            strSql.Append("select * FROM d_PhoneWarningRecord");
            // The condition is raw SQL placed after " where ", for example "WarningType=1"; blank
            // text returns the whole table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset oRecordset = new SqlRecordset();
            oRecordset.Open(strSql.ToString(), CnString);
            return oRecordset.DataTable;
        }

        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Paging is 1-based: PageIndex 1 with PageSize 15 gives rows 1 to 15, and PageIndex 2
            // gives rows 16 to 30.
            int beginIndex = (PageIndex - 1) * PageSize + 1;
            int endIndex = PageIndex * PageSize;
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }
            // The filter is inside the numbering subquery, so row numbers count only matching
            // rows, ordered by ID descending; the returned table carries an extra "rows" column.
            string sql = string.Format(@"select * from (select ROW_NUMBER() over(order by ID desc) as rows,* from d_PhoneWarningRecord {0}) as t where t.rows>={1} and t.rows<={2}", strWhere, beginIndex, endIndex);
            SqlRecordset oRecordset = new SqlRecordset();
            oRecordset.Open(sql, CnString);
            return oRecordset.DataTable;
        }

        public int SelectCount(string Where)
        {
            string strWhere = "";
            // Null and "" both count the whole table. Using the same Where text as PageSelect
            // gives the total its row numbers run up to.
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            string sql = @"select count(ID) from d_PhoneWarningRecord " + strWhere;
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString, sql));
        }	
        #endregion Method
    }
}
