/*
 * Stores and queries entries in the SensitiveSet table, one SensitiveName per row keyed by id. Add
 * and Update bind the name as a VarChar(50) parameter. Delete, GetDataTable, PageSelect and
 * SelectCount take raw SQL predicate text without the 'where' keyword. Writes return SqlExecuter's
 * integer result and copy the last exception message into strReturn when it is nonzero. PageSelect
 * and SelectCount apply a filter the same way, so with one filter they give a page of rows ordered
 * by id descending and the matching total.
 */
using System;
using System.Data;
using System.Text;
using TELSALIA.BillCommon.DataAccess.IDAL;
using Database;
using System.Data.SqlClient;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:SensitiveSetService
	/// </summary> 
	public class SensitiveSetService: ISensitiveSetService
	{
        private string _CnString;

        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
	    /// <summary>
	    /// Leaves CnString unset until the property is assigned.
	    /// </summary>
	    public SensitiveSetService()
		{}
        public SensitiveSetService(string CnString)
        {
            _CnString = CnString;
        }
	    #region  BasicMethod

	    /// <summary>
	    /// 增加一条数据
	    /// </summary>
	    public int Add(SensitiveSet model, out string strReturn)
	    {
            strReturn = string.Empty;   
	        StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into SensitiveSet(");
			strSql.Append("SensitiveName");
			strSql.Append(") values (");
			strSql.Append("@SensitiveName");
			strSql.Append(") ");
			// VarChar, not NVarChar: the name is sent as non-Unicode text of up to 50 characters.
			SqlParameter[] parameters = {
					new SqlParameter("@SensitiveName", SqlDbType.VarChar,50)};
			parameters[0].Value = model.SensitiveName;
            int ret = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;
	    }
	    /// <summary>
	    /// 更新一条数据
	    /// </summary>
        public int Update(SensitiveSet model, out string strReturn)
		{
            strReturn = string.Empty;   
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update SensitiveSet set ");
			strSql.Append(" SensitiveName = @SensitiveName ");
			strSql.Append(" where id=@id ");
			// @id comes first, so the name sits at parameters[1]; only the row matching model.id
			// changes.
			SqlParameter[] parameters = {
					new SqlParameter("@id", SqlDbType.Int,11),
					new SqlParameter("@SensitiveName", SqlDbType.VarChar,50)};
			parameters[0].Value = model.id;
			parameters[1].Value = model.SensitiveName;

            int ret = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;
		}
		/// <summary>
		/// 批量删除数据
		/// </summary>
        public int Delete(string condition,out string strReturn)
		{
            strReturn = string.Empty;   
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from SensitiveSet ");
            // A blank condition removes every row, and a null one throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int ret = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;			
		}
		/// <summary>
		/// 根据条件获得数据列表
		/// </summary>
        public DataTable GetDataTable(string condition)
		{
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * FROM SensitiveSet");
            // A blank condition returns the whole table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
		}
	    #endregion  BasicMethod

	    #region  ExtensionMethod
        /// <summary>
        /// 翻页查询数据
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // PageIndex 2 with PageSize 20 gives rows 21 to 40 of the filtered, id-descending
            // numbering.
            int StartIndex = (PageIndex - 1) * PageSize + 1;
            int EndIndex = PageIndex * PageSize;
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }

            // Filtering happens before numbering, so page boundaries move when the filter changes.
            string strSql = string.Format(@"select * from (select ROW_NUMBER() over(order by id desc) as rows,* from SensitiveSet {0}) as t where t.rows>={1} and t.rows<={2}", strWhere, StartIndex, EndIndex);
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql, CnString);
            return rs.DataTable;
        }
        /// <summary>
        /// A null or empty Where counts every row; otherwise Where is appended after ' Where ' as
        /// raw text.
        /// </summary>
        public int SelectCount(string Where)
        {
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            string strSql = "select count(id) from SensitiveSet " + strWhere;
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString,strSql,null));
        }
	    #endregion  ExtensionMethod
	}
}
