/*
 * Reads and writes d_balancelog rows, each storing a log date, employee and department ids and
 * names, a call record id, and the balance before a charge, the charge and the balance after. Add
 * leaves BalanceLogID out of its insert list. Update, Exists and GetModel locate one row by
 * BalanceLogID through a bound parameter, while Delete, GetObject and GetDataTable append
 * caller-supplied SQL text. Every query runs through SqlExecuter, SqlDatabase or SqlRecordset
 * against CnString, which must be set before use.
 */
using System;
using System.Linq;
using System.Text;
using System.Data.SqlClient;
using System.Data;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using Database;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:Balancelog
	/// </summary>
	public class BalancelogService:IBalancelogService
	{



        /// <summary>
        /// Connection string shared by every query in this class; it is null until set.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        /// <summary>
        /// Leaves CnString unset; assign the property before calling any query method.
        /// </summary>
        public BalancelogService()
        { }

        public BalancelogService(string CnString)
        {
            _CnString = CnString;
        }
		#region  成员方法





		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Balancelog model, out string strReturn)
		{
            // Assigned up front because an out parameter must be set on every return path.
            strReturn = string.Empty;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into d_balancelog(");
			strSql.Append("LogDate,EmployeeID,DepartmentID,CallRecordID,EmployeeNumber,DepartmentName,BeforeBalance,Charge,AfterBalance");
			strSql.Append(") values (");
			strSql.Append("@LogDate,@EmployeeID,@DepartmentID,@CallRecordID,@EmployeeNumber,@DepartmentName,@BeforeBalance,@Charge,@AfterBalance");
			strSql.Append(") ");
			// Nine parameters fill the insert by name. The amounts are stored exactly as given:
			// with BeforeBalance 100.00 and Charge 2.50, AfterBalance is whatever the model holds,
			// since nothing here checks that it equals 97.50.
			SqlParameter[] parameters = {
					new SqlParameter("@LogDate", SqlDbType.DateTime),
					new SqlParameter("@EmployeeID", SqlDbType.Int,11),
					new SqlParameter("@DepartmentID", SqlDbType.Int,11),
					new SqlParameter("@CallRecordID", SqlDbType.Int,11),
					new SqlParameter("@EmployeeNumber", SqlDbType.VarChar,50),
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,50),
					new SqlParameter("@BeforeBalance", SqlDbType.Decimal,9),
					new SqlParameter("@Charge", SqlDbType.Decimal,9),
					new SqlParameter("@AfterBalance", SqlDbType.Decimal,9)};
			parameters[0].Value = model.LogDate;
			parameters[1].Value = model.EmployeeID;
			parameters[2].Value = model.DepartmentID;
			parameters[3].Value = model.CallRecordID;
			parameters[4].Value = model.EmployeeNumber;
			parameters[5].Value = model.DepartmentName;
			parameters[6].Value = model.BeforeBalance;
			parameters[7].Value = model.Charge;
			parameters[8].Value = model.AfterBalance;

            // The executor's integer result is passed back unchanged.
            int rows = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;


		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(Balancelog model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("update d_balancelog set ");
			strSql.Append(" LogDate = @LogDate , ");
			strSql.Append(" EmployeeID = @EmployeeID , ");
			strSql.Append(" DepartmentID = @DepartmentID , ");
			strSql.Append(" CallRecordID = @CallRecordID , ");
			strSql.Append(" EmployeeNumber = @EmployeeNumber , ");
			strSql.Append(" DepartmentName = @DepartmentName , ");
			strSql.Append(" BeforeBalance = @BeforeBalance , ");
			strSql.Append(" Charge = @Charge , ");
			strSql.Append(" AfterBalance = @AfterBalance  ");
			// BalanceLogID selects the single row to overwrite; if no row has it, the update
			// matches nothing.
			strSql.Append(" where BalanceLogID=@BalanceLogID ");
			// @BalanceLogID is first in the array although it comes last in the SQL. SqlClient
			// binds parameters by name, so the array order need not follow the text.
			SqlParameter[] parameters = {
					new SqlParameter("@BalanceLogID", SqlDbType.Int,11),
					new SqlParameter("@LogDate", SqlDbType.DateTime),
					new SqlParameter("@EmployeeID", SqlDbType.Int,11),
					new SqlParameter("@DepartmentID", SqlDbType.Int,11),
					new SqlParameter("@CallRecordID", SqlDbType.Int,11),
					new SqlParameter("@EmployeeNumber", SqlDbType.VarChar,50),
					new SqlParameter("@DepartmentName", SqlDbType.VarChar,50),
					new SqlParameter("@BeforeBalance", SqlDbType.Decimal,9),
					new SqlParameter("@Charge", SqlDbType.Decimal,9),
					new SqlParameter("@AfterBalance", SqlDbType.Decimal,9)};
			// Index 0 is the key, so every column value sits one index higher than in Add.
			parameters[0].Value = model.BalanceLogID;
			parameters[1].Value = model.LogDate;
			parameters[2].Value = model.EmployeeID;
			parameters[3].Value = model.DepartmentID;
			parameters[4].Value = model.CallRecordID;
			parameters[5].Value = model.EmployeeNumber;
			parameters[6].Value = model.DepartmentName;
			parameters[7].Value = model.BeforeBalance;
			parameters[8].Value = model.Charge;
			parameters[9].Value = model.AfterBalance;

            int rows = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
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
			// condition is appended verbatim as a SQL predicate. An empty or blank condition
			// deletes every row of d_balancelog, and a null condition throws at Trim.
			strSql.Append("delete from d_balancelog ");
			if (condition.Trim() != "")
			{
				strSql.Append(" where "+condition);
			}
            int rows = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
		}


		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int BalanceLogID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows with the given id. One match yields "1" and true; none yields "0" and
			// false.
			strSql.Append("select count(BalanceLogID) from d_balancelog");
			strSql.Append(" where ");
			strSql.Append(" BalanceLogID = @BalanceLogID  ");
			SqlParameter[] parameters = {
					new SqlParameter("@BalanceLogID", SqlDbType.Int)			};
			parameters[0].Value = BalanceLogID;

			object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			if (obj != null && obj.ToString()!="0")
			{
				return true;
			}
			else
			{
				return false;
			}
		}


        /// <summary>
        /// 获得数据列表
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is placed in the select list as written and condition after WHERE, so both
            // are raw SQL text.
            strSql.AppendFormat("select {0} from d_balancelog ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            // Only one scalar comes back; with several matching rows and no ORDER BY, which row
            // supplies it is not defined.
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Balancelog GetModel(int BalanceLogID)
		{
			
			StringBuilder strSql=new StringBuilder();
			// Selects by the key, so at most one row is expected; dr.Read() below reads just the
			// first.
			strSql.Append("select BalanceLogID, LogDate, EmployeeID, DepartmentID, CallRecordID, EmployeeNumber, DepartmentName, BeforeBalance, Charge, AfterBalance  ");
			strSql.Append("  from d_balancelog ");
			strSql.Append(" where BalanceLogID=@BalanceLogID");
			SqlParameter[] parameters = {
					new SqlParameter("@BalanceLogID", SqlDbType.Int)			};
			parameters[0].Value = BalanceLogID;

			Balancelog model=new Balancelog();
            // This overload of GetDataReader also receives the parameter array, so @BalanceLogID
            // is bound.
            SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString,parameters);
			if(dr.Read())
			{
				// NULL columns arrive as DBNull.Value, whose ToString() is "". Such fields are
				// skipped and keep the new model's defaults.
				if(dr["BalanceLogID"]!=null && dr["BalanceLogID"].ToString()!="")
				{
					model.BalanceLogID=int.Parse(dr["BalanceLogID"].ToString());
				}
				if(dr["LogDate"]!=null && dr["LogDate"].ToString()!="")
				{
					model.LogDate=DateTime.Parse(dr["LogDate"].ToString());
				}
				if(dr["EmployeeID"]!=null && dr["EmployeeID"].ToString()!="")
				{
					model.EmployeeID=int.Parse(dr["EmployeeID"].ToString());
				}
				if(dr["DepartmentID"]!=null && dr["DepartmentID"].ToString()!="")
				{
					model.DepartmentID=int.Parse(dr["DepartmentID"].ToString());
				}
				if(dr["CallRecordID"]!=null && dr["CallRecordID"].ToString()!="")
				{
					model.CallRecordID=int.Parse(dr["CallRecordID"].ToString());
				}
				if(dr["EmployeeNumber"]!=null && dr["EmployeeNumber"].ToString()!="")
				{
					model.EmployeeNumber=dr["EmployeeNumber"].ToString();
				}
				if(dr["DepartmentName"]!=null && dr["DepartmentName"].ToString()!="")
				{
					model.DepartmentName=dr["DepartmentName"].ToString();
				}
				if(dr["BeforeBalance"]!=null && dr["BeforeBalance"].ToString()!="")
				{
					// The decimals are parsed from their text form under the current culture, the
					// same one ToString used.
					model.BeforeBalance=decimal.Parse(dr["BeforeBalance"].ToString());
				}
				if(dr["Charge"]!=null && dr["Charge"].ToString()!="")
				{
					model.Charge=decimal.Parse(dr["Charge"].ToString());
				}
				if(dr["AfterBalance"]!=null && dr["AfterBalance"].ToString()!="")
				{
					model.AfterBalance=decimal.Parse(dr["AfterBalance"].ToString());
				}
				// The reader is closed before returning on both branches.
				dr.Close();
				return model;
			}
			else
			{
				// Returns null when no row has this BalanceLogID.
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
            // Returns all columns of every row matching condition; a blank condition returns the
            // whole table.
            strSql.Append("select * FROM d_balancelog");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;

           
		}

		#endregion  成员方法

	}
}
