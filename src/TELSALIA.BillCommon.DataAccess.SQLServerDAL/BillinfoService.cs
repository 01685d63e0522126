/*
 * Reads and writes the d_billinfo table through the SqlExecuter, SqlDatabase and SqlRecordset
 * helpers, using the connection string held in CnString. Add and Update bind the seven Billinfo
 * columns as typed SqlParameters. Delete, GetObject and GetDataTable paste caller-supplied SQL
 * text after where or ORDER BY. Add, Update and Delete report failure by returning a nonzero
 * result and copying the message from SqlExecuter.LastException into strReturn. GetModel looks up
 * one row by BillType, maps it onto a Billinfo object, and returns null when no row matches.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using Database;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:Billinfo
	/// </summary>
	public class BillinfoService : IBillinfoService
	{
		/// <summary>
		/// Every helper call receives this connection string. The parameterless constructor leaves
		/// it null, so CnString must be set before any method runs.
		/// </summary>
		private string _CnString;
		public string CnString
		{
			get { return _CnString; }
			set { _CnString = value; }
		}
        public BillinfoService()
		{}
        public BillinfoService(string CnString)
		{
			_CnString = CnString;
		}

		#region  BasicMethod

		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Billinfo model,out string strReturn)
		{
            // strReturn stays empty on success; it only gets text when the helper returns a
            // nonzero result.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_billinfo(");
            strSql.Append("BillType,IsStart,IsAdminReceive,IsOtherReceive,Subject,Content,IsSendAffix");
			strSql.Append(") values (");
            strSql.Append("@BillType,@IsStart,@IsAdminReceive,@IsOtherReceive,@Subject,@Content,@IsSendAffix");
			strSql.Append(") ");
			// The values are assigned by index below, so the order of this array must match those
			// assignments. A Subject longer than 100 characters is cut to that size by the VarChar
			// parameter.
			SqlParameter[] parameters = {
					new SqlParameter("@BillType", SqlDbType.Int,11),
					new SqlParameter("@IsStart", SqlDbType.Int,11),
					new SqlParameter("@IsAdminReceive", SqlDbType.Int,11),
					new SqlParameter("@IsOtherReceive", SqlDbType.Int,11),
					new SqlParameter("@Subject", SqlDbType.VarChar,100),
					new SqlParameter("@Content", SqlDbType.Text),
					new SqlParameter("@IsSendAffix", SqlDbType.Int,11)};
			parameters[0].Value = model.BillType;
			parameters[1].Value = model.IsStart;
			parameters[2].Value = model.IsAdminReceive;
			parameters[3].Value = model.IsOtherReceive;
			parameters[4].Value = model.Subject;
			parameters[5].Value = model.Content;
			parameters[6].Value = model.IsSendAffix;

            // The code treats 0 from ExecuteSQL as success and any other value as failure.
            // LastException is read straight after the call, so its message belongs to this
            // statement.
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(TELSALIA.BillCommon.Models.DataModel.Billinfo model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			// BillType is both set and matched in the where clause, so it acts as the row key and
			// can never change through this method. For example, with model.BillType = 3 only rows
			// whose BillType is 3 get the other six columns.
			strSql.Append("update d_billinfo set ");
            strSql.Append(" BillType = @BillType , ");
            strSql.Append(" IsStart = @IsStart , ");
            strSql.Append(" IsAdminReceive = @IsAdminReceive , ");
            strSql.Append(" IsOtherReceive = @IsOtherReceive , ");
            strSql.Append(" Subject = @Subject , ");
            strSql.Append(" Content = @Content , ");
            strSql.Append(" IsSendAffix = @IsSendAffix  ");
			strSql.Append(" where BillType=@BillType ");
			SqlParameter[] parameters = {
					new SqlParameter("@BillType", SqlDbType.Int,11),
					new SqlParameter("@IsStart", SqlDbType.Int,11),
					new SqlParameter("@IsAdminReceive", SqlDbType.Int,11),
					new SqlParameter("@IsOtherReceive", SqlDbType.Int,11),
					new SqlParameter("@Subject", SqlDbType.VarChar,100),
					new SqlParameter("@Content", SqlDbType.Text),
					new SqlParameter("@IsSendAffix", SqlDbType.Int,11)};
			parameters[0].Value = model.BillType;
			parameters[1].Value = model.IsStart;
			parameters[2].Value = model.IsAdminReceive;
			parameters[3].Value = model.IsOtherReceive;
			parameters[4].Value = model.Subject;
			parameters[5].Value = model.Content;
			parameters[6].Value = model.IsSendAffix;

            // Uses the same result convention as Add: 0 means success, and otherwise strReturn
            // receives the helper's last exception message.
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
		}

		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_billinfo ");
            // A blank or whitespace-only condition adds no where clause, so every row in
            // d_billinfo is deleted. The condition is raw SQL text, and a null condition throws at
            // Trim.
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


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists()
		{
			StringBuilder strSql=new StringBuilder();
			// Counts the whole table with no filter, so the result only tells whether d_billinfo
			// holds any row at all.
			strSql.Append("select count(*) from d_billinfo");
			strSql.Append(" ");
						SqlParameter[] parameters = {
			};

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			// The count comes back as an object and its text is compared with "0", so a null
			// result and a zero count both give false.
			if (obj != null && obj.ToString() != "0")
			{
				return true;
			}
			else
			{
				return false;
			}
		}




    /// <summary>
		/// 根据条件获取对应字段值
		/// </summary>
    public object GetObject(string filedName, string condition)
    {
        StringBuilder strSql = new StringBuilder();
        // filedName is placed into the select list as text. For example, GetObject("Subject",
        // "BillType=2") sends select Subject from d_billinfo  where BillType=2.
        strSql.AppendFormat("select {0} from d_billinfo ", filedName);
        // Length, not Trim, is checked here, so only an empty string skips the where clause.
        if (condition.Length > 0)
        {
            strSql.Append(" where ");
            strSql.Append(condition);
        }
        return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
    }

    /// <summary>
    /// Works like the two-argument GetObject, with an optional ORDER BY appended so the caller sets
    /// the order of the rows the scalar query reads.
    /// </summary>
    public object GetObject(string filedName, string condition, string orderField)
    {
        StringBuilder strSql = new StringBuilder();
        strSql.AppendFormat("select {0} from d_billinfo ", filedName);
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
        return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
    }
    /// <summary>
    /// 得到一个对象实体
    /// </summary>
    public TELSALIA.BillCommon.Models.DataModel.Billinfo GetModel(int billType)
    {
        StringBuilder strSql = new StringBuilder();
        strSql.Append("select BillType, IsStart, IsAdminReceive, IsOtherReceive, Subject, Content, IsSendAffix  ");
        strSql.Append("  from d_billinfo ");
        strSql.Append(" where BillType=@BillType");
        SqlParameter[] parameters = {
					new SqlParameter("@BillType", SqlDbType.Int)			};
        parameters[0].Value = billType;

        TELSALIA.BillCommon.Models.DataModel.Billinfo model = new TELSALIA.BillCommon.Models.DataModel.Billinfo();
        SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
        // Only the first row is mapped. A DBNull column prints as an empty string, so the checks
        // below leave that property at its default instead of passing an empty string to
        // int.Parse.
        if (dr.Read())
        {
            if (dr["BillType"] != null && dr["BillType"].ToString() != "")
            {
                model.BillType = int.Parse(dr["BillType"].ToString());
            }
            if (dr["IsStart"] != null && dr["IsStart"].ToString() != "")
            {
                model.IsStart = int.Parse(dr["IsStart"].ToString());
            }
            if (dr["IsAdminReceive"] != null && dr["IsAdminReceive"].ToString() != "")
            {
                model.IsAdminReceive = int.Parse(dr["IsAdminReceive"].ToString());
            }
            if (dr["IsOtherReceive"] != null && dr["IsOtherReceive"].ToString() != "")
            {
                model.IsOtherReceive = int.Parse(dr["IsOtherReceive"].ToString());
            }
            if (dr["Subject"] != null && dr["Subject"].ToString() != "")
            {
                model.Subject = dr["Subject"].ToString();
            }
            if (dr["Content"] != null && dr["Content"].ToString() != "")
            {
                model.Content = dr["Content"].ToString();
            }
            if (dr["IsSendAffix"] != null && dr["IsSendAffix"].ToString() != "")
            {
                model.IsSendAffix = int.Parse(dr["IsSendAffix"].ToString());
            }
            // The reader is closed on both return paths, after the last field is copied.
            dr.Close();
            return model;
        }
        dr.Close();
        // When no row has this BillType, the caller gets null rather than the empty model built
        // above.
        return null;
    }

    /// <summary>
    /// 得到条件筛选之后的DataTable
    /// </summary>
    public DataTable GetDataTable(string condition)
    {
        StringBuilder strSql = new StringBuilder();
        strSql.Append("select * FROM d_billinfo");
        // An empty or whitespace-only condition returns the full table.
        if (condition.Trim() != "")
        {
            strSql.Append(" where " + condition);
        }
        // SqlRecordset runs the query on Open, and the result is read from its DataTable property.
        SqlRecordset dt = new SqlRecordset();
        dt.Open(strSql.ToString(), CnString);
        return dt.DataTable;
    }
    #endregion  BasicMethod
	}
}
