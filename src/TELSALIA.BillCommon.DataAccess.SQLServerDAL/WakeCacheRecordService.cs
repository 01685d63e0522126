/*
 * Inserts, updates, lists and deletes rows of the d_WakeCacheRecord table for the WakeCacheRecord
 * model. Add and Update bind model fields as typed SqlParameters and run them through SqlExecuter.
 * GetDataTable and Delete take a condition string that is appended after WHERE, or left out when
 * blank. Every call uses the connection string in CnString.
 */
#region 

using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using Database;
using TELSALIA.BillCommon.BusinessLogic.Common;

#endregion

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:WakeCacheRecord
	/// </summary>
	public class WakeCacheRecordService : IWakeCacheRecordService
	{
        /// <summary>
        /// Connection string for every query below; it is null until set when the parameterless
        /// constructor is used.
        /// </summary>
        private string _CnString;

        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        public WakeCacheRecordService()
        {
        }

        public WakeCacheRecordService(string CnString)
        {
            _CnString = CnString;
        }


        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.WakeCacheRecord model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_WakeCacheRecord(");
            strSql.Append("ExtensionNum,WakeNum,WakeDate,WakeState,ReservedFile");
            strSql.Append(") values (");
            strSql.Append("@ExtensionNum,@WakeNum,@WakeDate,@WakeState,@ReservedFile");
            // No identity is selected after the insert, so this method does not give the caller
            // the new WakeID.
            strSql.Append(") ");
            SqlParameter[] parameters = {
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@WakeNum", SqlDbType.Int,11),
					new SqlParameter("@WakeDate", SqlDbType.DateTime),
					new SqlParameter("@WakeState", SqlDbType.Int,11),
					new SqlParameter("@ReservedFile", SqlDbType.VarChar,50)};
            // Values are assigned by array position, so this order has to match the parameter list
            // above.
            parameters[0].Value = model.ExtensionNum;
            parameters[1].Value = model.WakeNum;
            parameters[2].Value = model.WakeDate;
            parameters[3].Value = model.WakeState;
            parameters[4].Value = model.ReservedFile;

            int rowsReturn = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rowsReturn != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rowsReturn;
        }

        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.WakeCacheRecord model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_WakeCacheRecord set ");
            strSql.Append(" ExtensionNum = @ExtensionNum , ");
            strSql.Append(" WakeNum = @WakeNum , ");
            strSql.Append(" WakeDate = @WakeDate , ");
            strSql.Append(" WakeState = @WakeState , ");
            strSql.Append(" ReservedFile = @ReservedFile ");
            // WakeID selects the row to change, and the other five columns are all overwritten
            // from the model.
            strSql.Append(" where WakeID=@WakeID ");
            SqlParameter[] parameters = {
					new SqlParameter("@WakeID", SqlDbType.Int,11),
					new SqlParameter("@ExtensionNum", SqlDbType.VarChar,50),
					new SqlParameter("@WakeNum", SqlDbType.Int,11),
					new SqlParameter("@WakeDate", SqlDbType.DateTime),
					new SqlParameter("@WakeState", SqlDbType.Int,11),
					new SqlParameter("@ReservedFile", SqlDbType.VarChar,50)};
            // Index 0 carries the key, shifting every data field one place from Add.
            parameters[0].Value = model.WakeID;
            parameters[1].Value = model.ExtensionNum;
            parameters[2].Value = model.WakeNum;
            parameters[3].Value = model.WakeDate;
            parameters[4].Value = model.WakeState;
            parameters[5].Value = model.ReservedFile;

            int rowsReturn = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rowsReturn != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rowsReturn;
		}



		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();
            strSql.Append("select * FROM d_WakeCacheRecord");
            // A blank condition returns every row; anything else goes in verbatim after WHERE.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_WakeCacheRecord ");
            // A blank condition leaves no WHERE clause, so the delete clears the whole table.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Called without parameters, so any values in condition must already be SQL literals.
            int rowsReturn = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rowsReturn != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rowsReturn;
        }
	}
}
