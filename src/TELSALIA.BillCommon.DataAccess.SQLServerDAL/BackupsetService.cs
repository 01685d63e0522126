/*
 * Reads and writes the d_backupset table through the Database helpers SqlExecuter, SqlDatabase and
 * SqlRecordset, with each method building its SQL text and running it against CnString. Add and
 * Update pass column values as named parameters, while Delete, GetObject and GetDataTable splice
 * caller-supplied SQL fragments into the statement. Update, Exists and GetModel take no key, so
 * they act on the table as a whole: Update writes every row, Exists counts all rows and GetModel
 * loads the first row the query returns. CnString must be set, by constructor or property, before
 * any method is called.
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
	/// 数据访问类:Backupset
	/// </summary>
	public class BackupsetService:IBackupsetService
	{

        /// <summary>
        /// Connection string handed to every SqlExecuter, SqlDatabase and SqlRecordset call below;
        /// it stays null until a constructor or the property sets it.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        /// <summary>
        /// Leaves CnString unset, so the property must be assigned before any query method runs.
        /// </summary>
        public BackupsetService()
        { }

        public BackupsetService(string CnString)
        {
            _CnString = CnString;
        }
		#region  成员方法





		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int  Add(Backupset model,out string strReturn)
		{
            // An out parameter must be assigned on every path, so strReturn starts empty before
            // the statement runs.
            strReturn = string.Empty;
			StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into d_backupset(");
			strSql.Append("BackupPath,ExecuteInterval,ExecuteTime,DeleteInterval,IsStart,UpdateDateTime");
			strSql.Append(") values (");
			strSql.Append("@BackupPath,@ExecuteInterval,@ExecuteTime,@DeleteInterval,@IsStart,@UpdateDateTime");
			strSql.Append(") ");
			// These bind by name to the @ placeholders in the insert text, and the Value
			// assignments below fill them index by index. BackupPath goes as Text, so no size
			// limit is set on it here.
			SqlParameter[] parameters = {
					new SqlParameter("@BackupPath", SqlDbType.Text),
					new SqlParameter("@ExecuteInterval", SqlDbType.Int,11),
					new SqlParameter("@ExecuteTime", SqlDbType.DateTime),
					new SqlParameter("@DeleteInterval", SqlDbType.Int,11),
					new SqlParameter("@IsStart", SqlDbType.Int,11),
					new SqlParameter("@UpdateDateTime", SqlDbType.DateTime)};
			parameters[0].Value = model.BackupPath;
			parameters[1].Value = model.ExecuteInterval;
			parameters[2].Value = model.ExecuteTime;
			parameters[3].Value = model.DeleteInterval;
			parameters[4].Value = model.IsStart;
			parameters[5].Value = model.UpdateDateTime;

            // The integer from SqlExecuter.ExecuteSQL is returned to the caller unchanged.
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
		public int Update(Backupset model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql = new StringBuilder();
			// No WHERE clause follows the SET list, so every row of d_backupset takes the model's
			// values. This matches GetModel and Exists, which also address the table without a
			// key.
			strSql.Append("update d_backupset set ");
			strSql.Append(" BackupPath = @BackupPath , ");
			strSql.Append(" ExecuteInterval = @ExecuteInterval , ");
			strSql.Append(" ExecuteTime = @ExecuteTime , ");
			strSql.Append(" DeleteInterval = @DeleteInterval , ");
			strSql.Append(" IsStart = @IsStart,  ");
			strSql.Append(" UpdateDateTime = @UpdateDateTime  ");
			SqlParameter[] parameters = {
					new SqlParameter("@BackupPath", SqlDbType.Text),
					new SqlParameter("@ExecuteInterval", SqlDbType.Int,11),
					new SqlParameter("@ExecuteTime", SqlDbType.DateTime),
					new SqlParameter("@DeleteInterval", SqlDbType.Int,11),
					new SqlParameter("@IsStart", SqlDbType.Int,11),
					new SqlParameter("@UpdateDateTime", SqlDbType.DateTime)};
			// The indexes follow the parameter array above, so adding a column means adding it in
			// the SQL text, the array and here.
			parameters[0].Value = model.BackupPath;
			parameters[1].Value = model.ExecuteInterval;
			parameters[2].Value = model.ExecuteTime;
			parameters[3].Value = model.DeleteInterval;
			parameters[4].Value = model.IsStart;
			parameters[5].Value = model.UpdateDateTime;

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
			// condition is appended as-is and must be a complete SQL predicate such as
			// "BackupsetID = 3". An empty or all-blank condition leaves out WHERE and removes
			// every row, and a null condition throws at Trim.
			strSql.Append("delete from d_backupset ");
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
		public bool Exists()
		{
			StringBuilder strSql=new StringBuilder();
			// Counts every row in the table. A count of 1 gives "1" and true, while 0 gives "0"
			// and false, as does a null scalar.
			strSql.Append("select count(BackupsetID) from d_backupset");
			strSql.Append("");
			SqlParameter[] parameters = {
					
			};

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
            // filedName goes straight into the select list, so it may be a column or an expression
            // such as "max(ExecuteTime)".
            strSql.AppendFormat("select {0} from d_backupset ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            // The caller gets a single scalar; with several matching rows and no ORDER BY, which
            // row supplies it is not fixed.
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }
        public object GetObject(string filedName, string condition,string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_backupset ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // orderField picks which row comes first. For example, GetObject("BackupPath", "",
            // "UpdateDateTime desc") builds "select BackupPath from d_backupset  ORDER BY
            // UpdateDateTime desc" and so reads the most recently updated row's path.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }

            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public Backupset GetModel()
		{
			StringBuilder strSql=new StringBuilder();
			// There is no WHERE or ORDER BY, so when the table holds more than one row, the record
			// read is whichever one SQL Server returns first.
			strSql.Append("select BackupPath, ExecuteInterval, ExecuteTime, DeleteInterval, IsStart,UpdateDateTime  ");
			strSql.Append("  from d_backupset ");
		
			Backupset model=new Backupset();
            SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString);
			// Only one row is read; with an empty table the method returns null, which callers
			// must check.
			if(dr.Read())
			{
				// A NULL column comes back as DBNull.Value, whose ToString() is "". Each test
				// therefore skips NULL columns and leaves that property at the model's default.
				if(dr["BackupPath"]!=null  && dr["BackupPath"].ToString()!="")
				{
					model.BackupPath=dr["BackupPath"].ToString();
				}
				if(dr["ExecuteInterval"]!=null && dr["ExecuteInterval"].ToString()!="")
				{
					model.ExecuteInterval=int.Parse(dr["ExecuteInterval"].ToString());
				}
				if(dr["ExecuteTime"]!=null && dr["ExecuteTime"].ToString()!="")
				{
					// The value round-trips through text, so DateTime.Parse reads it under the
					// same current culture that ToString wrote it in.
					model.ExecuteTime=DateTime.Parse(dr["ExecuteTime"].ToString());
				}
                if (dr["UpdateDateTime"] != null && dr["UpdateDateTime"].ToString() != "")
                {
                    model.UpdateDateTime = DateTime.Parse(dr["UpdateDateTime"].ToString());
                }
				if(dr["DeleteInterval"]!=null && dr["DeleteInterval"].ToString()!="")
				{
					model.DeleteInterval=int.Parse(dr["DeleteInterval"].ToString());
				}
				if(dr["IsStart"]!=null && dr["IsStart"].ToString()!="")
				{
					model.IsStart=int.Parse(dr["IsStart"].ToString());
				}

				// The reader is closed on both branches before returning, which releases it for
				// the next query on this connection string.
				dr.Close();
				return model;
			}
			else
			{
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
            // select * returns every column, BackupsetID included; condition follows the same
            // rules as in Delete.
            strSql.Append("select * FROM d_backupset");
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
