/*
 * Reads and writes rows of the SQL Server table d_numberfilter, using CnString with the
 * SqlExecuter, SqlRecordset and SqlDatabase helpers. Add and Update bind all seven data columns
 * from a Numberfilter model, and Delete removes rows matching caller-supplied SQL text. All three
 * report failure as a nonzero return plus the SqlExecuter.LastException message in strReturn. The
 * read methods give an existence check by key, a single scalar, a model filled from one row, a
 * DataTable, and paged results. SelectCount shares its filter text with PageSelect so totals match
 * pages.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.Models.CustomModel;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:Numberfilter
	/// </summary>
	public class NumberfilterService: INumberfilterService
	{
        #region Fileds
        /// <summary>
        /// Connection string used by every query in the class. It is null after the parameterless
        /// constructor until CnString is assigned.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// 连接字符串
        /// </summary>
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        #endregion

        #region Constructors
        /// <summary>
        /// 初始化数据访问层实列
        /// </summary>
        public NumberfilterService()
        {
        }

        /// <summary>
        /// 带连接字符串参数初始化数据访问层实列
        /// </summary>
        /// <param name="CnString">连接字符串</param>
        public NumberfilterService(string CnString)
        {
            this._CnString = CnString;
        }
        #endregion

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Numberfilter model, out string strReturn)
        {
            strReturn = string.Empty;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_numberfilter(");
            // The insert lists seven columns. NumberFilterID is not among them, so
            // model.NumberFilterID is not used here.
            strSql.Append("HeadNum,NumLength,DelLength,CallDirection,ChangeNum,TrunkNum,UsingPbxID");
            strSql.Append(") values (");
            strSql.Append("@HeadNum,@NumLength,@DelLength,@CallDirection,@ChangeNum,@TrunkNum,@UsingPbxID");
            strSql.Append(") ");

            SqlParameter[] parameters = {
					new SqlParameter("@HeadNum", SqlDbType.VarChar,50),
					new SqlParameter("@NumLength", SqlDbType.Int,11),
					new SqlParameter("@DelLength", SqlDbType.Int,11),
					new SqlParameter("@CallDirection", SqlDbType.VarChar,50),
					new SqlParameter("@ChangeNum", SqlDbType.VarChar,50),
					new SqlParameter("@TrunkNum", SqlDbType.VarChar,50),
					new SqlParameter("@UsingPbxID", SqlDbType.Int,11)};
            // NumLength, DelLength and UsingPbxID are bound as Int, and the other four columns as
            // VarChar(50).
            parameters[0].Value = model.HeadNum;
            parameters[1].Value = model.NumLength;
            parameters[2].Value = model.DelLength;
            parameters[3].Value = model.CallDirection;
            parameters[4].Value = model.ChangeNum;
            parameters[5].Value = model.TrunkNum;
            parameters[6].Value = model.UsingPbxID;

            // A nonzero result counts as failure: strReturn receives the LastException message,
            // and the same number is returned to the caller.
            int iResult = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (iResult != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return iResult;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Numberfilter model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_numberfilter set ");
            strSql.Append(" HeadNum = @HeadNum , ");
            strSql.Append(" NumLength = @NumLength , ");
            strSql.Append(" DelLength = @DelLength , ");
            strSql.Append(" CallDirection = @CallDirection , ");
            strSql.Append(" ChangeNum = @ChangeNum , ");
            strSql.Append(" TrunkNum = @TrunkNum , ");
            strSql.Append(" UsingPbxID = @UsingPbxID  ");
            // Every data column of the row with the given NumberFilterID is overwritten, so a
            // partly filled model replaces the stored values with the model's defaults.
            strSql.Append(" where NumberFilterID=@NumberFilterID ");

            SqlParameter[] parameters = {
					new SqlParameter("@NumberFilterID", SqlDbType.Int,11),
					new SqlParameter("@HeadNum", SqlDbType.VarChar,50),
					new SqlParameter("@NumLength", SqlDbType.Int,11),
					new SqlParameter("@DelLength", SqlDbType.Int,11),
					new SqlParameter("@CallDirection", SqlDbType.VarChar,50),
					new SqlParameter("@ChangeNum", SqlDbType.VarChar,50),
					new SqlParameter("@TrunkNum", SqlDbType.VarChar,50),
					new SqlParameter("@UsingPbxID", SqlDbType.Int,11)};
            // NumberFilterID is first in the array but last in the statement. Binding is by name,
            // so its position in the array has no effect on the statement.
            parameters[0].Value = model.NumberFilterID;
            parameters[1].Value = model.HeadNum;
            parameters[2].Value = model.NumLength;
            parameters[3].Value = model.DelLength;
            parameters[4].Value = model.CallDirection;
            parameters[5].Value = model.ChangeNum;
            parameters[6].Value = model.TrunkNum;
            parameters[7].Value = model.UsingPbxID;

            int iResult = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (iResult != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return iResult;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>		
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;

            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_numberfilter ");

            // The condition text goes in unchanged after "where". When it is blank, the whole of
            // d_numberfilter is deleted. A null condition throws NullReferenceException at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // Runs with no bound parameters, so condition must carry its values as SQL literals.
            int iResult = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (iResult != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return iResult;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int NumberFilterID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(NumberFilterID) from d_numberfilter");
            strSql.Append(" where ");
            strSql.Append(" NumberFilterID = @NumberFilterID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@NumberFilterID", SqlDbType.Int)			};
            parameters[0].Value = NumberFilterID;

            object objValue = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // The count is non-null and not "0" only when at least one row has this
            // NumberFilterID.
            if ((objValue != null) && (objValue.ToString() != "0"))
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 获取一个字段值
        /// </summary>
        /// <param name="filedName">字段</param>
        /// <param name="condition">条件</param>
        /// <param name="orderField">排序</param>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName becomes the select list as given, so it may be one column or an
            // expression.
            strSql.AppendFormat("select {0} from d_numberfilter ", filedName);
            // Both condition and orderField must be non-null because Length is read from them.
            // Pass "" to omit a clause.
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

            // The parameter array is null since all values are inlined in the SQL text.
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Numberfilter GetModel(int NumberFilterID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select NumberFilterID, HeadNum, NumLength, DelLength,CallDirection,ChangeNum,TrunkNum,UsingPbxID  ");
            strSql.Append("  from d_numberfilter ");
            strSql.Append(" where NumberFilterID=@NumberFilterID");
            SqlParameter[] parameters = {
					new SqlParameter("@NumberFilterID", SqlDbType.Int)			};
            parameters[0].Value = NumberFilterID;

            // The model is returned only if a row is read. When NumberFilterID matches nothing,
            // the result is null.
            Numberfilter model = new Numberfilter();
            SqlDataReader dataReader = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);

            // Only the first row is read. A column is copied only when its text is non-empty, so
            // database NULLs, which read as "", leave the Numberfilter defaults in place.
            if (dataReader.Read())
            {
                if (dataReader["NumberFilterID"] != null && dataReader["NumberFilterID"].ToString() != "")
                {
                    // NumberFilterID, NumLength, DelLength and UsingPbxID go through int.Parse,
                    // which throws FormatException on non-integer text.
                    model.NumberFilterID = int.Parse(dataReader["NumberFilterID"].ToString());
                }
                if (dataReader["HeadNum"] != null && dataReader["HeadNum"].ToString() != "")
                {
                    model.HeadNum = dataReader["HeadNum"].ToString();
                }
                if (dataReader["NumLength"] != null && dataReader["NumLength"].ToString() != "")
                {
                    model.NumLength = int.Parse(dataReader["NumLength"].ToString());
                }
                if (dataReader["DelLength"] != null && dataReader["DelLength"].ToString() != "")
                {
                    model.DelLength = int.Parse(dataReader["DelLength"].ToString());
                }
                if (dataReader["CallDirection"] != null && dataReader["CallDirection"].ToString() != "")
                {
                    model.CallDirection = dataReader["CallDirection"].ToString();
                }
                if (dataReader["ChangeNum"] != null && dataReader["ChangeNum"].ToString() != "")
                {
                    model.ChangeNum = dataReader["ChangeNum"].ToString();
                }
                if (dataReader["TrunkNum"] != null && dataReader["TrunkNum"].ToString() != "")
                {
                    model.TrunkNum = dataReader["TrunkNum"].ToString();
                }
                if (dataReader["UsingPbxID"] != null && dataReader["UsingPbxID"].ToString() != "")
                {
                    model.UsingPbxID = int.Parse(dataReader["UsingPbxID"].ToString());
                }
                // The reader is closed on both the found and the not-found paths before returning.
                dataReader.Close();
                return model;
            }
            else
            {
                dataReader.Close();
                return null;
            }
        }


        /// <summary>
        /// 获得数据列表
        /// </summary>        
        /// <param name="condition">条件字符串</param>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_numberfilter");
            // An empty or whitespace condition returns the whole table, and a null condition
            // throws. rs.DataTable is handed back without a null check.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);

            return rs.DataTable;
        }

        /// <summary>
        /// 得到上一条或下一条记录的主键
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="primaryKey">主键</param>
        /// <param name="primaryValue">当前记录的主键值</param>
        /// <param name="strWhere">条件</param>
        /// <param name="orderField">排序字段</param>
        /// <param name="type">类型：上一条或下一条</param>
        /// <returns>返回主键值</returns>
        public string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType type)
        {
            // The table and key names come from the caller, and type picks the previous or next
            // record.
            object obj = SqlDatabase.GetUpDownPrimaryValue(tableName, primaryKey, primaryValue, strWhere, type, CnString);

            // A null lookup result becomes "", so the return value is never null.
            return obj != null ? obj.ToString() : "";
        }


        /// <summary>
        /// 分页查询(ROW_NUMBER)
        /// </summary>
        /// <param name="PageIndex">当前页</param>
        /// <param name="PageSize">每页显示数</param>
        /// <param name="Where">过滤条件(不加where)</param>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Turns the 1-based page into inclusive row numbers. PageIndex 1 with PageSize 10
            // gives rows 1 to 10, and PageIndex 2 gives rows 11 to 20. A zero PageSize gives
            // StartRow 1 and EndRow 0, so no rows come back.
            int StartRow = (PageIndex - 1) * PageSize + 1;
            int EndRow = PageIndex * PageSize;
            string strWhere = "";
            // A null or empty Where leaves the query unfiltered. Because the filter is inside the
            // subquery, ROW_NUMBER counts only the rows that pass it.
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }

            // 注意排序不能为空!!!
            string strSelect = string.Format("select * from (select ROW_NUMBER() over(order by NumberFilterID) as rows,* from d_numberfilter {0}) as t where t.rows>={1} and t.rows<={2}", strWhere, StartRow, EndRow);


            // Rows come back ordered for numbering by ascending NumberFilterID, and each row
            // carries the extra rows column.
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSelect, CnString);

            return rs.DataTable;
        }

        /// <summary>
        /// 统计总数量
        /// </summary>
        public int SelectCount(string Where)
        {
            string strWhere = "";
            // Uses the same filter text as PageSelect. With 25 matching rows and PageSize 10, page
            // 3 holds rows 21 to 25 and page 4 is empty.
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            string strCount = "select count(NumberFilterID) from d_numberfilter " + strWhere;
            // Convert.ToInt32 gives 0 when the scalar is null.
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString, strCount, null));
        }
        #endregion


    }
}
