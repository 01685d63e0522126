/*
 * Reads and writes rows of the SQL Server table d_mobilarea through the SqlExecuter, SqlRecordset
 * and SqlDatabase helpers, passing CnString to each of them. Add, Update and Delete run one
 * statement each and signal failure by returning nonzero, with the message of
 * SqlExecuter.LastException copied into strReturn. The read methods return one of four things: a
 * single scalar, a Mobilarea filled from the first matching row, a DataTable, or a list of
 * distinct four-character HeadCode prefixes. PageSelect and SelectCount take the same bare filter
 * text, so the page windows and the total describe the same rows.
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
	/// 数据访问类:Mobilarea
	/// </summary>
	public class MobilareaService: IMobilareaService
	{
        #region Fileds
        /// <summary>
        /// Connection string handed to every helper call. The parameterless constructor leaves it
        /// null, so CnString must be set before any query runs.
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
        public MobilareaService()
        {
        }

        /// <summary>
        /// 带连接字符串参数初始化数据访问层实列
        /// </summary>
        /// <param name="CnString">连接字符串</param>
        public MobilareaService(string CnString)
        {
            this._CnString = CnString;
        }
        #endregion

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Mobilarea model, out string strReturn)
        {
            // strReturn starts empty, so it stays "" whenever the statement result is 0.
            strReturn = string.Empty;

            // The insert lists only the three text columns. MobilAreaID is not written, so any
            // value in model.MobilAreaID has no effect here.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_mobilarea(");
            strSql.Append("HeadCode,Area,AreaName");
            strSql.Append(") values (");
            strSql.Append("@HeadCode,@Area,@AreaName");
            strSql.Append(") ");

            SqlParameter[] parameters = {
					new SqlParameter("@HeadCode", SqlDbType.VarChar,50),
					new SqlParameter("@Area", SqlDbType.VarChar,50),
					new SqlParameter("@AreaName", SqlDbType.VarChar,50)};
            // The indices 0 to 2 must follow the order of the parameter array above. Each value is
            // matched to its placeholder by parameter name.
            parameters[0].Value = model.HeadCode;
            parameters[1].Value = model.Area;
            parameters[2].Value = model.AreaName;

            // A nonzero iResult is treated as failure: the LastException message goes into
            // strReturn and iResult is still returned. Callers therefore test the return against
            // 0.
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
        public int Update(Mobilarea model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_mobilarea set ");
            strSql.Append(" HeadCode = @HeadCode , ");
            strSql.Append(" Area = @Area , ");
            strSql.Append(" AreaName = @AreaName  ");
            // Only the row whose MobilAreaID equals model.MobilAreaID is changed. All three text
            // columns are overwritten, so the caller must fill every field, not just the ones that
            // changed.
            strSql.Append(" where MobilAreaID=@MobilAreaID ");

            SqlParameter[] parameters = {
					new SqlParameter("@MobilAreaID", SqlDbType.Int,11),
					new SqlParameter("@HeadCode", SqlDbType.VarChar,50),
					new SqlParameter("@Area", SqlDbType.VarChar,50),
					new SqlParameter("@AreaName", SqlDbType.VarChar,50)};
            // MobilAreaID is first in the array but last in the SQL text. Parameters are matched
            // by name, so their position in the array does not matter.
            parameters[0].Value = model.MobilAreaID;
            parameters[1].Value = model.HeadCode;
            parameters[2].Value = model.Area;
            parameters[3].Value = model.AreaName;

            // Uses the same error convention as Add: 0 means success, and otherwise strReturn
            // carries the exception message.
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
            strSql.Append("delete from d_mobilarea ");

            // condition is appended verbatim after "where". An empty or whitespace-only condition
            // adds no where clause and the statement deletes every row of d_mobilarea. A null
            // condition throws NullReferenceException at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // No parameters are bound, so any values inside condition must already be written as
            // SQL literals.
            int iResult = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (iResult != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return iResult;
        }

        /// <summary>
        /// 得到前四位手机号列表
        /// </summary>
        public System.Collections.Generic.List<string> GetHeadCodeFourNum() 
        {
            System.Collections.Generic.List<string> fourHeadNumList = new System.Collections.Generic.List<string>();
            StringBuilder strSql = new StringBuilder();
            // SUBSTRING keeps the first four characters of each HeadCode, and distinct removes
            // repeats. For example, HeadCodes "1380001" and "1380002" both yield the single entry
            // "1380". Codes shorter than four characters come back whole.
            strSql.Append("select distinct(SUBSTRING(headcode,1,4)) as four_head from d_mobilarea");
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            DataTable dt = rs.DataTable;
            // If rs.DataTable is null, the list comes back empty rather than null.
            if (dt != null) 
            {
                for (int i = 0; i < dt.Rows.Count; i++ )
                {
                    fourHeadNumList.Add(dt.Rows[i]["four_head"].ToString());
                }
            }
            return fourHeadNumList;
        }
        
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int headCode)
        {
            StringBuilder strSql = new StringBuilder();
            // Counts the rows whose HeadCode equals headCode, bound here as SqlDbType.Int. The
            // string overload below runs the same count with a VarChar(50) parameter.
            strSql.Append("select count(MobilAreaID) from d_mobilarea");
            strSql.Append(" where ");
            strSql.Append(" HeadCode = @HeadCode  ");
            SqlParameter[] parameters = {
					new SqlParameter("@HeadCode", SqlDbType.Int)			};
            parameters[0].Value = headCode;

            object objValue = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // Returns true only when the scalar is non-null and its text is not "0", meaning one
            // or more rows matched. Duplicate HeadCodes still give true.
            if ((objValue != null) && (objValue.ToString() != "0"))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(string headCode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(MobilAreaID) from d_mobilarea");
            strSql.Append(" where ");
            strSql.Append(" HeadCode = @HeadCode  ");
            SqlParameter[] parameters = {
					new SqlParameter("@HeadCode", SqlDbType.VarChar,50)			};
            parameters[0].Value = headCode;

            object objValue = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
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
            // filedName is placed directly into the select list, so it can be a column name or any
            // expression valid against d_mobilarea.
            strSql.AppendFormat("select {0} from d_mobilarea ", filedName);
            // condition and orderField are tested with Length, so both must be non-null. Pass ""
            // to leave out the where or ORDER BY clause.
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

            // The parameter array is null because every value is already inlined in the SQL text.
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public Mobilarea GetModel(int MobilAreaID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select MobilAreaID, HeadCode, Area, AreaName  ");
            strSql.Append("  from d_mobilarea ");
            strSql.Append(" where MobilAreaID=@MobilAreaID");
            SqlParameter[] parameters = {
					new SqlParameter("@MobilAreaID", SqlDbType.Int)			};
            parameters[0].Value = MobilAreaID;

            // model is created before the query but is returned only when a row is read. With no
            // matching MobilAreaID the method returns null.
            Mobilarea model = new Mobilarea();
            SqlDataReader dataReader = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);

            // Only the first row is read. Each column is copied only when its text is non-empty. A
            // database NULL reads as DBNull, whose ToString is "", so such columns keep the
            // Mobilarea defaults.
            if (dataReader.Read())
            {
                if (dataReader["MobilAreaID"] != null && dataReader["MobilAreaID"].ToString() != "")
                {
                    // int.Parse throws FormatException if the column text is not an integer.
                    model.MobilAreaID = int.Parse(dataReader["MobilAreaID"].ToString());
                }
                if (dataReader["HeadCode"] != null && dataReader["HeadCode"].ToString() != "")
                {
                    model.HeadCode = dataReader["HeadCode"].ToString();
                }
                if (dataReader["Area"] != null && dataReader["Area"].ToString() != "")
                {
                    model.Area = dataReader["Area"].ToString();
                }
                if (dataReader["AreaName"] != null && dataReader["AreaName"].ToString() != "")
                {
                    model.AreaName = dataReader["AreaName"].ToString();
                }
                // The reader is closed on both the found and the not-found paths before the method
                // returns.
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
        /// 根据headcode码得到一个归属对象实体
        /// </summary>
        public Mobilarea GetModel(string headCode)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select MobilAreaID, HeadCode, Area, AreaName  ");
            strSql.Append("  from d_mobilarea ");
            // Looks the row up by HeadCode instead of the key. If several rows share a HeadCode,
            // the first row the reader yields is the one returned.
            strSql.Append(" where headCode=@headCode");
            SqlParameter[] parameters = {
					new SqlParameter("@headCode", SqlDbType.VarChar,50)			};
            parameters[0].Value = headCode;

            Mobilarea model = new Mobilarea();
            SqlDataReader dataReader = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);

            // Fields are copied by the same empty-text rule as in GetModel(int), and null is
            // returned when no row matches.
            if (dataReader.Read())
            {
                if (dataReader["MobilAreaID"] != null && dataReader["MobilAreaID"].ToString() != "")
                {
                    model.MobilAreaID = int.Parse(dataReader["MobilAreaID"].ToString());
                }
                if (dataReader["HeadCode"] != null && dataReader["HeadCode"].ToString() != "")
                {
                    model.HeadCode = dataReader["HeadCode"].ToString();
                }
                if (dataReader["Area"] != null && dataReader["Area"].ToString() != "")
                {
                    model.Area = dataReader["Area"].ToString();
                }
                if (dataReader["AreaName"] != null && dataReader["AreaName"].ToString() != "")
                {
                    model.AreaName = dataReader["AreaName"].ToString();
                }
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
            strSql.Append("select * FROM d_mobilarea");
            // condition follows the same rule as in Delete: empty or whitespace returns all rows,
            // and null throws. rs.DataTable is returned unchecked, whereas GetHeadCodeFourNum
            // guards the same property against null.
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
            // tableName and primaryKey come from the caller, so this lookup is not limited to
            // d_mobilarea. The direction is chosen by type.
            object obj = SqlDatabase.GetUpDownPrimaryValue(tableName, primaryKey, primaryValue, strWhere, type, CnString);

            // A null result is returned as "" rather than null, so callers compare against the
            // empty string.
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
            // Converts the 1-based page into an inclusive row range. PageIndex 3 with PageSize 20
            // gives StartRow 41 and EndRow 60. A PageIndex of 0 or less gives an EndRow of 0 or
            // below, so no rows come back, since ROW_NUMBER starts at 1.
            int StartRow = (PageIndex - 1) * PageSize + 1;
            int EndRow = PageIndex * PageSize;
            string strWhere = "";
            // A null or empty Where means no filter. The filter sits inside the subquery, so
            // numbering counts only the matching rows and the pages stay contiguous.
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where;
            }

            // 注意排序不能为空!!!
            string strSelect = string.Format("select * from (select ROW_NUMBER() over(order by MobilAreaID) as rows,* from d_MobilArea {0}) as t where t.rows>={1} and t.rows<={2}", strWhere, StartRow, EndRow);


            // Rows are numbered by ascending MobilAreaID. The returned table includes the extra
            // rows column alongside every d_MobilArea column.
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
            // Takes the same bare filter as PageSelect. For example, a count of 45 with PageSize
            // 20 means pages 1 to 3 hold rows, and page 3 holds rows 41 to 45.
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where;
            }
            string strCount = "select count(MobilAreaID) from d_MobilArea " + strWhere;
            // Convert.ToInt32 turns a null scalar into 0.
            return Convert.ToInt32(SqlExecuter.ExecuteScalar(CnString, strCount, null));
        }
        #endregion

    }
}
