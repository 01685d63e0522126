/*
 * Reads and writes rows of the HotWordsSet table, keyed by id, with two text columns:
 * HWMatchingName and HWReplaceName. Statements are built as text. Writes go through
 * Database.SqlExecuter and return its result, placing LastException's message in strReturn when
 * the result is non-zero. Reads fill a DataTable through Database.SqlRecordset. Where conditions
 * are spliced in as raw SQL text, and CnString must be set before any call.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:HotWordsSet
	/// </summary>
	public class HotWordsSetService:IHotWordsSetService
	{
        /// <summary>
        /// Connection string passed to every database call. It stays null until set when the
        /// parameterless constructor is used.
        /// </summary>
        private string _CnString;
        public string CnString { get => _CnString; set => _CnString = value; }
        public HotWordsSetService()
		{ }
        public HotWordsSetService(string CnString)
        {
            _CnString = CnString;
        }
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.HotWordsSet model,out string strReturn)
		{
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
			// Only the two name columns are inserted, and id is not supplied by this statement.
			strSql.Append("insert into HotWordsSet(");
			strSql.Append("HWMatchingName,HWReplaceName");
			strSql.Append(") values (");
			strSql.Append("@HWMatchingName,@HWReplaceName");
			strSql.Append(") ");
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@HWMatchingName", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@HWReplaceName", SqlDbType.VarChar,50)			
};
			// Values are bound as they are, without the CommValidate.ConvertEmptyOrNull step that
			// ContactsListService applies.
			parameters[0].Value = model.HWMatchingName;
			parameters[1].Value = model.HWReplaceName;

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
        public int Update(TELSALIA.BillCommon.Models.DataModel.HotWordsSet model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update HotWordsSet set ");
			strSql.Append(" HWMatchingName = @HWMatchingName , ");
			strSql.Append(" HWReplaceName = @HWReplaceName ");
			// The row is chosen by model.id, which is bound as the first parameter, so the name
			// values sit at indexes 1 and 2.
			strSql.Append(" where id=@id ");
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@id", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@HWMatchingName", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@HWReplaceName", SqlDbType.VarChar,50)			
};
			parameters[0].Value = model.id;
			parameters[1].Value = model.HWMatchingName;
			parameters[2].Value = model.HWReplaceName;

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
		public int Delete(string condition,out string strReturn)
		{
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from HotWordsSet ");
            // An empty or whitespace-only condition deletes every row in HotWordsSet, and a null
            // condition throws from Trim.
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
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string condition)
		{
            StringBuilder strSql = new StringBuilder();
            // Returns all columns in whatever order the server produces, since no order by is
            // added.
            strSql.Append("select * FROM HotWordsSet");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            Database.SqlRecordset rs = new Database.SqlRecordset();
            rs.Open(strSql.ToString(), this.CnString);
            return rs.DataTable;
		}
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Pages are 1-based. PageIndex 2 with PageSize 20 selects rows 21 to 40 of the
            // filtered set, numbered by id descending so the highest ids come first.
            int startIndex = (PageIndex - 1) * PageSize + 1;
            int endIndex = PageIndex * PageSize;
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where + "";
            }
            string strSql =string.Format("select * from (select ROW_NUMBER() over(order by id desc) as rows,* from HotWordsSet {0}) as t where t.rows>={1} and t.rows<={2}", strWhere, startIndex, endIndex);
            Database.SqlRecordset rs = new Database.SqlRecordset();
            rs.Open(strSql, this.CnString);
            return rs.DataTable;
        }
        /// <summary>
        /// 查询当前查询语句下的记录总数
        /// </summary>
        /// <param name="Where">查询条件</param>
        /// <returns></returns>
        public int SelectCount(string Where)
        {            
            string strWhere = "";
            // Takes the same Where text as PageSelect. A null or empty Where counts all rows, and
            // a filter that matches nothing returns 0.
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where + "";
            }
            string strSql = "select count(id) from HotWordsSet " + strWhere;
            return Convert.ToInt32(Database.SqlExecuter.ExecuteScalar(this.CnString, strSql, null));
        }

		#endregion  BasicMethod
	}
}
