/*
 * Maintains the word list in s_SensitiveWords, where each row holds an ID and a Words value. Add
 * takes the word as a plain string, while Update and GetModel work on a SensitiveWords model keyed
 * by ID. Delete and GetDataTable take raw predicate text. Writes return SqlExecuter's integer and
 * put the last exception message in strReturn when it is nonzero. GetModel reads through a
 * SqlDataReader from SqlDatabase and returns null when no row matches.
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
	/// 数据访问类:SensitiveWordsService
	/// </summary> 
    public class SensitiveWordsService : ISensitiveWordsService
    {
        private string _CnString;

        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        /// <summary>
        /// The only constructor, so CnString is set at creation and changes only through the
        /// property.
        /// </summary>
        public SensitiveWordsService(string CnString)
        {
            _CnString = CnString;
        }
        #region 增加一条数据
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(string ss, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into s_SensitiveWords(");
            strSql.Append("Words");
            strSql.Append(") values (");
            strSql.Append("@Words");
            strSql.Append(") ");
            SqlParameter[] parameters = {
					new SqlParameter("@Words", SqlDbType.VarChar,50)};
            // The word is bound as VarChar(50), the same type Update uses.
            parameters[0].Value = ss;
            int ret = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;
        }
        #endregion

        #region 删除数据
        /// <summary>
        /// 批量删除数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
		{
            strReturn = string.Empty;   
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from s_SensitiveWords ");
            // A blank condition deletes every word; otherwise the text is used as the predicate.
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
		#endregion

        #region 查询数据
        /// <summary>
        /// 根据条件获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
		{
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * FROM s_SensitiveWords");
            // A blank condition returns the whole list.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
		}

        #endregion

        #region 更新数据

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.SensitiveWords model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update s_SensitiveWords set ");
            strSql.Append(" Words = @Words ");
            strSql.Append(" where ID=@ID ");
            // The column and parameter are spelled ID here, while the model property is Id.
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,11),
					new SqlParameter("@Words", SqlDbType.VarChar,50)};
            parameters[0].Value = model.Id;
            parameters[1].Value = model.Words;
            // A nonzero result is treated as failure and reported through strReturn.
            int ret = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (ret != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return ret;
        }
        #endregion

        #region 获取一条数据
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="ID">ID</param>
        /// <returns>一块敏感词实体</returns>
        public TELSALIA.BillCommon.Models.DataModel.SensitiveWords GetModel(int ID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ID, Words  ");
            strSql.Append("  from s_SensitiveWords ");
            strSql.Append(" where ID=@ID");
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int)};
            parameters[0].Value = ID;

            // The model is created before the read but is returned only when a row is found.
            TELSALIA.BillCommon.Models.DataModel.SensitiveWords model = new TELSALIA.BillCommon.Models.DataModel.SensitiveWords();
            SqlDataReader sdr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            // Only the first row is read. No match returns null, so callers must check for null.
            if (sdr.Read())
            {

                // A SQL NULL arrives as DBNull, whose ToString() is empty, so the != "" test
                // leaves the model's default in place; the != null test alone would not catch it.
                if (sdr["ID"] != null && sdr["ID"].ToString() != "")
                {
                    model.Id = int.Parse(sdr["ID"].ToString());
                }
                if (sdr["Words"] != null && sdr["Words"].ToString() != "")
                {
                    model.Words = sdr["Words"].ToString();
                }

                // The reader is closed in both branches before returning.
                sdr.Close();
                return model;
            }
            else
            {
                sdr.Close();
                return null;
            }
        }
        #endregion
    }
}
