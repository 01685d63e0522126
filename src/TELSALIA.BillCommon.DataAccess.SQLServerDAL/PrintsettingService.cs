/*
 * Reads and writes print header and footer settings in the d_printsetting table of the SQL Server
 * database named by CnString. Each method builds its own SQL text in a StringBuilder and passes it
 * to the Database helpers: SqlExecuter runs commands and scalar queries, SqlDatabase returns a
 * data reader, and SqlRecordset fills a DataTable. Every method passes CnString straight through,
 * so it must be set through the constructor or the property before any call. Add, Update and
 * Exists bind the eight header and footer columns as typed parameters. Delete, GetObject and
 * GetDataTable instead splice SQL fragments written by the caller into the statement text.
 * GetModel reads only the first row its unfiltered query returns, and Update has no where clause,
 * so both act on the table as a whole rather than on one keyed record.
 */
using System;
using System.Data;
using System.Text;
using TELSALIA.BillCommon.DataAccess.IDAL;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 打印设置  数据层
	/// </summary>
	public class PrintsettingService:IPrintsettingService
	{
        #region//属性方法

        /// <summary>
        /// Backing field for CnString; it stays null after the parameterless constructor until the
        /// property is assigned, and every query below reads it through the property.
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
        /// Leaves the connection string unset; callers using this constructor must assign CnString
        /// before calling any data method.
        /// </summary>
        public PrintsettingService()
        {
        }
        public PrintsettingService(string CnString)
        {
            _CnString = CnString;
        }
        #endregion



		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Printsetting model, out string strReturn)
		{
            // Starts empty so callers see no message when the command's result is zero; it is
            // replaced only in the branch below.
            strReturn = string.Empty;

			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_printsetting(");
            // The column list here and the values list two lines down must stay in the same order,
            // since the insert pairs them by position.
            strSql.Append("HeaderContent,HeaderFontfamily,HeaderFontsize,HeaderFontstyle,FooterContent,FooterFontfamily,FooterFontsize,FooterFontstyle");
			strSql.Append(") values (");
            strSql.Append("@HeaderContent,@HeaderFontfamily,@HeaderFontsize,@HeaderFontstyle,@FooterContent,@FooterFontfamily,@FooterFontsize,@FooterFontstyle");
			strSql.Append(") ");

			// Positions in this array must line up with the indexes used in the value assignments
			// below; the placeholders in the SQL text are matched by parameter name.
			SqlParameter[] parameters = {
					new SqlParameter("@HeaderContent",SqlDbType.VarChar,500),
					new SqlParameter("@HeaderFontfamily",SqlDbType.VarChar,50),
					new SqlParameter("@HeaderFontsize",SqlDbType.Int,11),
					new SqlParameter("@HeaderFontstyle",SqlDbType.Int,11),
					new SqlParameter("@FooterContent",SqlDbType.VarChar,500),
					new SqlParameter("@FooterFontfamily",SqlDbType.VarChar,50),
					new SqlParameter("@FooterFontsize",SqlDbType.Int,11),
					new SqlParameter("@FooterFontstyle",SqlDbType.Int,11)
                                        };
            
			// Each value is assigned by array index, so reordering the array above requires
			// renumbering these lines.
			parameters[0].Value = model.HeaderContent;
			parameters[1].Value = model.HeaderFontfamily;
			parameters[2].Value = model.HeaderFontsize;
			parameters[3].Value = model.HeaderFontstyle;
			parameters[4].Value = model.FooterContent;
			parameters[5].Value = model.FooterFontfamily;
			parameters[6].Value = model.FooterFontsize;
			parameters[7].Value = model.FooterFontstyle;
			// The integer result of ExecuteSQL is returned to the caller unchanged.
			int rows=SqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            // A nonzero result copies the message of the static SqlExecuter.LastException into
            // strReturn, so the out text depends on state held by the helper rather than by this
            // call.
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int  Update(Printsetting model, out string strReturn)
		{
            strReturn = string.Empty;

            StringBuilder strSql = new StringBuilder();
			// No where clause follows the set list, so the statement overwrites these eight
			// columns in every row of d_printsetting.
			strSql.Append("update d_printsetting set ");
            strSql.Append(" HeaderContent = @HeaderContent , ");
			strSql.Append(" HeaderFontfamily = @HeaderFontfamily , ");
			strSql.Append(" HeaderFontsize = @HeaderFontsize , ");
			strSql.Append(" HeaderFontstyle = @HeaderFontstyle , ");
			strSql.Append(" FooterContent = @FooterContent , ");
			strSql.Append(" FooterFontfamily = @FooterFontfamily , ");
			strSql.Append(" FooterFontsize = @FooterFontsize , ");
			strSql.Append(" FooterFontstyle = @FooterFontstyle  ");
			SqlParameter[] parameters = {
					new SqlParameter("@HeaderContent",SqlDbType.VarChar,500),
					new SqlParameter("@HeaderFontfamily",SqlDbType.VarChar,50),
					new SqlParameter("@HeaderFontsize",SqlDbType.Int,11),
					new SqlParameter("@HeaderFontstyle",SqlDbType.Int,11),
					new SqlParameter("@FooterContent",SqlDbType.VarChar,500),
					new SqlParameter("@FooterFontfamily",SqlDbType.VarChar,50),
					new SqlParameter("@FooterFontsize",SqlDbType.Int,11),
					new SqlParameter("@FooterFontstyle",SqlDbType.Int,11)
           
            };
			parameters[0].Value = model.HeaderContent;
			parameters[1].Value = model.HeaderFontfamily;
			parameters[2].Value = model.HeaderFontsize;
			parameters[3].Value = model.HeaderFontstyle;
			parameters[4].Value = model.FooterContent;
			parameters[5].Value = model.FooterFontfamily;
			parameters[6].Value = model.FooterFontsize;
			parameters[7].Value = model.FooterFontstyle;
            
			// Result handling matches Add: the helper's integer is returned, and a nonzero value
			// pulls the LastException message into strReturn.
			int rows=Database.SqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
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
            
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_printsetting ");
            // condition is inserted verbatim as SQL text after where. An empty or whitespace-only
            // value adds no where clause, so every row is deleted. A null value throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // This overload of ExecuteSQL takes no parameters, so any values the condition needs
            // must already be written into its text.
            int rows = Database.SqlExecuter.ExecuteSQL(CnString,strSql.ToString());
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
		}

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(string HeaderContent,string HeaderFontfamily,int HeaderFontsize,int HeaderFontstyle,string FooterContent,string FooterFontfamily,int FooterFontsize,int FooterFontstyle)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts the rows that match all eight values; any count other than zero means a
			// matching row is present.
			strSql.Append("select count(*) from d_printsetting");
			strSql.Append(" where ");
                        // Every column must equal its argument. A row holding NULL in any of these
                        // columns never matches, because an equality test against NULL is not true
                        // in SQL.
                        strSql.Append(" HeaderContent = @HeaderContent and  ");
                        strSql.Append(" HeaderFontfamily = @HeaderFontfamily and  ");
                        strSql.Append(" HeaderFontsize = @HeaderFontsize and  ");
                        strSql.Append(" HeaderFontstyle = @HeaderFontstyle and  ");
                        strSql.Append(" FooterContent = @FooterContent and  ");
                        strSql.Append(" FooterFontfamily = @FooterFontfamily and  ");
                        strSql.Append(" FooterFontsize = @FooterFontsize and  ");
                        strSql.Append(" FooterFontstyle = @FooterFontstyle  ");
			SqlParameter[] parameters = {
					new SqlParameter("@HeaderContent",SqlDbType.VarChar,500),
					new SqlParameter("@HeaderFontfamily",SqlDbType.VarChar,50),
					new SqlParameter("@HeaderFontsize",SqlDbType.Int,11),
					new SqlParameter("@HeaderFontstyle",SqlDbType.Int,11),
					new SqlParameter("@FooterContent",SqlDbType.VarChar,500),
					new SqlParameter("@FooterFontfamily",SqlDbType.VarChar,50),
					new SqlParameter("@FooterFontsize",SqlDbType.Int,11),
					new SqlParameter("@FooterFontstyle",SqlDbType.Int,11)
           
            };
            parameters[0].Value = HeaderContent;
            parameters[1].Value = HeaderFontfamily;
            parameters[2].Value = HeaderFontsize;
            parameters[3].Value = HeaderFontstyle;
            parameters[4].Value = FooterContent;
            parameters[5].Value = FooterFontfamily;
            parameters[6].Value = FooterFontsize;
            parameters[7].Value = FooterFontstyle;
            // ExecuteScalar yields the count here; a null result is treated the same as a count of
            // zero.
            object obj=Database.SqlExecuter.ExecuteScalar(CnString,strSql.ToString(),parameters);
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
            // filedName is formatted straight into the select list, so it may be a column name or
            // an expression such as max(HeaderFontsize).
            strSql.AppendFormat("select {0} from d_printsetting ", filedName);
            // Only an empty string skips the where clause. Unlike Delete and GetDataTable, the
            // condition is not trimmed first, and a null value throws at Length.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // When several rows match, the value comes from whichever row the server returns
            // first, as no order is given.
            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public Printsetting GetModel()
		{
			
			StringBuilder strSql=new StringBuilder();
            // There is no where or order clause, so the first row the reader yields is the one
            // mapped and any further rows are ignored.
            strSql.Append("select HeaderContent, HeaderFontfamily, HeaderFontsize, HeaderFontstyle, FooterContent, FooterFontfamily, FooterFontsize, FooterFontstyle  ");
            strSql.Append("  from d_printsetting ");
            

            Printsetting model = new Printsetting();
            // The helper opens the reader from the SQL text and CnString; this method closes it on
            // both paths below.
            SqlDataReader dr=Database.SqlDatabase.GetDataReader(strSql.ToString(), CnString);
            if (dr.Read())
			{
                    // A NULL column reads as DBNull, whose string form is empty, so this test
                    // keeps the model's default for NULL and empty text alike.
                    if (dr["HeaderContent"] != null && dr["HeaderContent"].ToString() != "")
                {
                    model.HeaderContent = dr["HeaderContent"].ToString();
                }
                    if (dr["HeaderFontfamily"] != null && dr["HeaderFontfamily"].ToString() != "")
                {
                    model.HeaderFontfamily = dr["HeaderFontfamily"].ToString();
                }
                    if (dr["HeaderFontsize"] != null && dr["HeaderFontsize"].ToString() != "")
                {
                    // Numeric columns are converted through their text, so a stored 12 becomes
                    // "12" and then the int 12.
                    model.HeaderFontsize = int.Parse(dr["HeaderFontsize"].ToString());
                }
                    if (dr["HeaderFontstyle"] != null && dr["HeaderFontstyle"].ToString() != "")
                {
                    model.HeaderFontstyle = int.Parse(dr["HeaderFontstyle"].ToString());
                }
                    if (dr["FooterContent"] != null && dr["FooterContent"].ToString() != "")
                {
                    model.FooterContent = dr["FooterContent"].ToString();
                }
                    if (dr["FooterFontfamily"] != null && dr["FooterFontfamily"].ToString() != "")
                {
                    model.FooterFontfamily = dr["FooterFontfamily"].ToString();
                }
                    if (dr["FooterFontsize"] != null && dr["FooterFontsize"].ToString() != "")
                {
                    model.FooterFontsize = int.Parse(dr["FooterFontsize"].ToString());
                }
                    if (dr["FooterFontstyle"] != null && dr["FooterFontstyle"].ToString() != "")
                {
                    model.FooterFontstyle = int.Parse(dr["FooterFontstyle"].ToString());
                }
        
                    dr.Close();
                    return model;
			}
			else
			{
				// An empty table yields null rather than an empty model, so callers must check for
				// null.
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
            // select * returns every column of the table, so the DataTable's columns follow the
            // table definition.
            strSql.Append("select * FROM d_printsetting");
            // Same rule as Delete: a blank condition returns all rows, and otherwise the text is
            // appended verbatim after where.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            Database.SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            // The DataTable filled by SqlRecordset.Open is handed back to the caller directly.
            return rs.DataTable;
        }



		#endregion  BasicMethod
	}
}
