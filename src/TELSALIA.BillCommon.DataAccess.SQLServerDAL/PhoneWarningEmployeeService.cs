/*
 * Maintains d_PhoneWarningEmployee, a table of ID and EmployeeID pairs, with insert, update,
 * delete and select calls through SqlExecuter and SqlRecordset on the CnString connection. Add
 * writes ID explicitly, and Update rewrites EmployeeID for a given ID. Delete and GetDataTable
 * accept raw SQL condition text. Write calls signal failure with a nonzero result and place the
 * last exception message in strReturn.
 */
using TELSALIA.BillCommon.DataAccess.IDAL;
using System;
using System.Data.SqlClient;
using Database;
using System.Data;
using System.Text;
using System.Linq;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// PhoneWarningEmployeeService
    /// </summary>
    public class PhoneWarningEmployeeService : IPhoneWarningEmployeeService
    {
        #region  属性

        /// <summary>
        /// Connection string passed to every call; it stays null after the parameterless
        /// constructor until it is assigned.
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
        #endregion

        #region 构造函数
        public PhoneWarningEmployeeService()
        {
        }
        public PhoneWarningEmployeeService(string CnString)
        {
            this._CnString = CnString;
        }
        #endregion

        #region  Method
        /// <summary>
        /// ID is written from the model rather than left out, so the caller supplies both values of
        /// the pair.
        /// </summary>
        public int Add(Models.DataModel.PhoneWarningEmployee model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_PhoneWarningEmployee(");
            strSql.Append("ID,EmployeeID");
            strSql.Append(") values (");
            strSql.Append("@ID,@EmployeeID");
            strSql.Append(") ");
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@ID",SqlDbType.Int,4),
					new SqlParameter("@EmployeeID",SqlDbType.Int,4)};
            // Index 0 is @ID and index 1 is @EmployeeID, matching the declaration order above.
            parameters[0].Value = model.ID;
            parameters[1].Value = model.EmployeeID;
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }

        /// <summary>
        /// Changes EmployeeID on the row whose ID equals model.ID; no other column is touched.
        /// </summary>
        public int Update(Models.DataModel.PhoneWarningEmployee model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_PhoneWarningEmployee set ");
            strSql.Append(" EmployeeID = @EmployeeID ");
            strSql.Append(" where ID=@ID ");
            SqlParameter[] parameters = new SqlParameter[] {
					new SqlParameter("@ID",SqlDbType.Int,4),
			        new SqlParameter("@EmployeeID",SqlDbType.Int,4)
                  };
            parameters[0].Value = model.ID;
            parameters[1].Value = model.EmployeeID;
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A nonzero result is treated as failure and strReturn receives
            // SqlExecuter.LastException.Message.
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }

        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_PhoneWarningEmployee ");
            // A blank condition deletes every row of d_PhoneWarningEmployee, and a null one throws
            // on Trim.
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

        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_PhoneWarningEmployee");
            // The condition is raw SQL placed after " where ", for example "EmployeeID=5"; blank
            // text returns all rows.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset oRecordset = new SqlRecordset();
            oRecordset.Open(strSql.ToString(), CnString);
            return oRecordset.DataTable;
        }
        #endregion  Method
    }
}
