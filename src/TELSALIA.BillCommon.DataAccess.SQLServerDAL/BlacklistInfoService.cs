/*
 * Stores and queries call-number entries in d_BlacklistInfo, whose rows are identified by
 * BlacklistInfoID, through the Database helpers and the connection string in CnString.
 * GetDataTable and Delete take a raw where condition, while Add and Update bind the model's three
 * text fields as SQL parameters. PageSelect and SelectCount support paging: both apply the same
 * optional Where text, so the count covers exactly the rows that PageSelect numbers.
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
    /// Its only state is the connection string, which must be set before any query runs.
    /// </summary>
    public class BlacklistInfoService : IBlacklistInfoService
    {
        private string _CnString;
      
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        public BlacklistInfoService()
        {
        }
        /// <summary>
        /// Every later call on this instance uses this connection string.
        /// </summary>
        public BlacklistInfoService(string CnString)
        {
            _CnString = CnString;
        }
        #region Method

        /// <summary>
        /// 得到数据列表
        /// </summary>
        public System.Data.DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();

            strSql.Append("select * FROM d_BlacklistInfo");
            // condition must not be null; a blank condition returns every row, and other text is
            // appended verbatim after where.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            Database.SqlRecordset ssRst = new Database.SqlRecordset();
            ssRst.Open(strSql.ToString(), CnString);
            return ssRst.DataTable;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.BlacklistInfo model,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Only the three text columns are supplied; BlacklistInfoID gets its value from the
            // table definition.
            strSql.Append("insert into d_BlacklistInfo(");
            strSql.Append("CallNumber,Remark,ReservedFile");
            strSql.Append(") values (");
            strSql.Append("@CallNumber,@Remark,@ReservedFile");
            strSql.Append(") ");
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@CallNumber", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Remark", SqlDbType.Text),
					new System.Data.SqlClient.SqlParameter("@ReservedFile", SqlDbType.VarChar,50)};
            parameters[0].Value = model.CallNumber;
            parameters[1].Value = model.Remark;
            parameters[2].Value = model.ReservedFile;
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
        public int Update(TELSALIA.BillCommon.Models.DataModel.BlacklistInfo model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_BlacklistInfo set ");
            strSql.Append(" CallNumber = @CallNumber , ");
            strSql.Append(" Remark = @Remark , ");
            strSql.Append(" ReservedFile = @ReservedFile  ");
            // This update targets a single row: model.BlacklistInfoID must hold the ID of an
            // existing row, and an ID with no match changes nothing.
            strSql.Append(" where BlacklistInfoID=@BlacklistInfoID ");
            // The key parameter comes first in the array but last in the SQL; binding is by name,
            // so only the indices below must follow this order.
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@BlacklistInfoID", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@CallNumber", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Remark", SqlDbType.Text),
					new System.Data.SqlClient.SqlParameter("@ReservedFile", SqlDbType.VarChar,50)};
            parameters[0].Value = model.BlacklistInfoID;
            parameters[1].Value = model.CallNumber;
            parameters[2].Value = model.Remark;
            parameters[3].Value = model.ReservedFile;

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
            strSql.Append("delete from d_BlacklistInfo ");
            // A blank condition deletes every row in the table; other text is used verbatim as the
            // predicate.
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
        /// 分页查询 PageSize每页的记录个数 PageIndex表示当前第几页
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {

            // PageIndex counts from 1, and the bounds are inclusive: PageIndex 3 with PageSize 10
            // gives rows 21 to 30. A PageIndex of 0 gives -9 to 0, which matches no row.
            int startIndex = (PageIndex - 1) * PageSize + 1;
            int endIndex = PageIndex * PageSize;
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }
            // The filter sits inside the subquery, so ROW_NUMBER numbers only the matching rows,
            // highest BlacklistInfoID first; Where is spliced in as SQL text.
            string sql = string.Format("select * from (select ROW_NUMBER() over(order by BlacklistInfoID desc) as rows,* from d_BlacklistInfo {0}) as t where t.rows>={1} and t.rows<={2}",
            strWhere, startIndex, endIndex);
            Database.SqlRecordset ssRst = new Database.SqlRecordset();
            ssRst.Open(sql, CnString);
            return ssRst.DataTable;
        }


        /// <summary>
        /// 获得分页查询的总记录数
        /// </summary>
        public int SelectCount(string Where)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            // Uses the same Where text as PageSelect, so the total agrees with its numbering;
            // Convert.ToInt32 turns a null scalar into 0.
            string sql = "select count(BlacklistInfoID) from d_BlacklistInfo " + strWhere;
            return Convert.ToInt32(Database.SqlExecuter.ExecuteScalar(CnString, sql));
        }
        #endregion
    }
}
