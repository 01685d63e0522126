/*
 * Reads and writes d_billreceiver, whose rows each hold an AdminID, an OtherEmail and a BillType,
 * using the same helper classes and CnString pattern as the other data access classes. Add and
 * Update bind values as SqlParameters, while Delete, GetObject and GetDataTable take raw SQL
 * condition text. Update and Exists identify a row by BillReceiverID, but GetModel looks rows up
 * by bill type. Writes return the helper's result: 0 means success, and any other value fills
 * strReturn from SqlExecuter.LastException.
 */
using System;
using System.Text;
using System.Data;
using System.Data.SqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.BusinessLogic.Common;
using Database;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:Billreceiver
	/// </summary>
	public class BillreceiverService : IBillreceiverService
	{
		/// <summary>
		/// Connection string for every query. Set it through the constructor or this property
		/// before calling any method.
		/// </summary>
		private string _CnString;
		public string CnString
		{
			get { return _CnString; }
			set { _CnString = value; }
		}
        public BillreceiverService()
		{}
        public BillreceiverService(string CnString)
		{
			_CnString = CnString;
		}

		#region  BasicMethod

		
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Billreceiver model,out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			// BillReceiverID is not in the column list, so its value is left to the database.
			strSql.Append("insert into d_billreceiver(");
            strSql.Append("AdminID,OtherEmail,BillType");
			strSql.Append(") values (");
            strSql.Append("@AdminID,@OtherEmail,@BillType");
			strSql.Append(") ");
			SqlParameter[] parameters = {
					new SqlParameter("@AdminID", SqlDbType.Int,11),
					new SqlParameter("@OtherEmail", SqlDbType.VarChar,200),
					new SqlParameter("@BillType", SqlDbType.Int,11)};
			// AdminID and OtherEmail go through CommValidate.ConvertEmptyOrNull before binding,
			// while BillType is bound as it is.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.AdminID);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.OtherEmail);
			parameters[2].Value = model.BillType;

            // A nonzero result is treated as failure, and strReturn receives the message of
            // SqlExecuter.LastException.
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
		public int Update(TELSALIA.BillCommon.Models.DataModel.Billreceiver model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_billreceiver set ");
            strSql.Append(" AdminID = @AdminID , ");
            strSql.Append(" OtherEmail = @OtherEmail , ");
            strSql.Append(" BillType = @BillType  ");
			// Rows are matched on BillReceiverID, so model.BillReceiverID must hold the id of an
			// existing row; if it matches none, no row changes.
			strSql.Append(" where BillReceiverID=@BillReceiverID ");
			SqlParameter[] parameters = {
					new SqlParameter("@BillReceiverID", SqlDbType.Int,11),
					new SqlParameter("@AdminID", SqlDbType.Int,11),
					new SqlParameter("@OtherEmail", SqlDbType.VarChar,200),
					new SqlParameter("@BillType", SqlDbType.Int,11)};
			// The indexes follow the array above, where BillReceiverID comes first; the model
			// values are bound as they are.
			parameters[0].Value = model.BillReceiverID;
			parameters[1].Value = model.AdminID;
			parameters[2].Value = model.OtherEmail;
			parameters[3].Value = model.BillType;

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
			strSql.Append("delete from d_billreceiver ");
            // A blank condition deletes every receiver row. The condition is raw SQL placed after
            // where.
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


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int BillReceiverID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts the rows with this id, so any nonzero count gives true below.
			strSql.Append("select count(BillReceiverID) from d_billreceiver");
			strSql.Append(" where ");
						strSql.Append(" BillReceiverID = @BillReceiverID  ");
						SqlParameter[] parameters = {
					new SqlParameter("@BillReceiverID", SqlDbType.Int)			};
			parameters[0].Value = BillReceiverID;

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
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
        // filedName goes into the select list unchanged and condition goes after where, with no
        // parameters bound.
        strSql.AppendFormat("select {0} from d_billreceiver ", filedName);
        if (condition.Length > 0)
        {
            strSql.Append(" where ");
            strSql.Append(condition);
        }
        return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
    }
    /// <summary>
    /// 得到一个对象实体
    /// </summary>
    public TELSALIA.BillCommon.Models.DataModel.Billreceiver GetModel(int billType)
    {
        StringBuilder strSql = new StringBuilder();
        strSql.Append("select BillReceiverID, AdminID, OtherEmail, BillType  ");
        strSql.Append("  from d_billreceiver ");
        // The lookup key is the bill type, not BillReceiverID. If several rows share the bill
        // type, only the first one the reader returns is mapped, and with no ORDER BY this query
        // does not fix which row that is.
        strSql.Append(" where billType=@billType");
        SqlParameter[] parameters = {					new SqlParameter("@billType",SqlDbType.Int)			};
        parameters[0].Value = billType;

        TELSALIA.BillCommon.Models.DataModel.Billreceiver model = new TELSALIA.BillCommon.Models.DataModel.Billreceiver();
        SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
        // DBNull columns print as empty strings and are skipped, so those properties keep the
        // model's default values.
        if (dr.Read())
        {
            if (dr["BillReceiverID"] != null && dr["BillReceiverID"].ToString() != "")
            {
                model.BillReceiverID = int.Parse(dr["BillReceiverID"].ToString());
            }
            if (dr["AdminID"] != null && dr["AdminID"].ToString() != "")
            {
                model.AdminID = int.Parse(dr["AdminID"].ToString());
            }
            if (dr["OtherEmail"] != null && dr["OtherEmail"].ToString() != "")
            {
                model.OtherEmail = dr["OtherEmail"].ToString();
            }
            if (dr["BillType"] != null && dr["BillType"].ToString() != "")
            {
                model.BillType = int.Parse(dr["BillType"].ToString());
            }
            dr.Close();
            return model;
        }
        dr.Close();
        // A bill type with no receiver row returns null.
        return null;
    }

    /// <summary>
    /// 得到条件筛选之后的DataTable
    /// </summary>
    public DataTable GetDataTable(string condition)
    {
        StringBuilder strSql = new StringBuilder();
        strSql.Append("select * FROM d_billreceiver");
        // A blank condition returns every receiver row.
        if (condition.Trim() != "")
        {
            strSql.Append(" where " + condition);
        }
        SqlRecordset dt = new SqlRecordset();
        dt.Open(strSql.ToString(), CnString);
        return dt.DataTable;
    }
    #endregion  BasicMethod
	}
}
