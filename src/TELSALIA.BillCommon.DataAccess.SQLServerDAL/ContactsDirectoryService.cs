/*
 * Inserts, updates, deletes and lists rows of d_ContactsDirectory, each with a
 * ContactsDirectoryName and a ParentContactsDirectoryID. Every method runs on its own connection
 * through the Database helpers using CnString, and none of them takes a transaction. Add_GetID
 * differs from Add by returning the identity value generated for the new row instead of the
 * ExecuteSQL result. Failures are reported through strReturn with the message of
 * SqlExecuter.LastException.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using System.Text;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	///  联系人目录
	/// </summary>
	public class ContactsDirectoryService : IContactsDirectoryService
	{
		/// <summary>
		/// Backing field for CnString; it is null after the parameterless constructor until the
		/// property is set.
		/// </summary>
		private string _CnString;
        /// <summary>
        /// 连接字符串
        /// </summary>
        public string CnString { get { return _CnString; } set { _CnString = value; } }
        public ContactsDirectoryService()
		{}

        public ContactsDirectoryService(string CnString)
        {
            _CnString = CnString;
        }

		#region  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(ContactsDirectory model, out string strReturn)
        {
            // Model values are bound directly, with no empty-or-null conversion; the name is bound
            // as VarChar with declared size 50.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_ContactsDirectory(");
            strSql.Append("ContactsDirectoryName,ParentContactsDirectoryID");
            strSql.Append(") values (");
            strSql.Append("@ContactsDirectoryName,@ParentContactsDirectoryID");
            strSql.Append(") ");
            SqlParameter[] parameters = {
					new SqlParameter("@ContactsDirectoryName", SqlDbType.VarChar,50),
					new SqlParameter("@ParentContactsDirectoryID",SqlDbType.Int,11)};
            parameters[0].Value = model.ContactsDirectoryName;
            parameters[1].Value = model.ParentContactsDirectoryID;

            int successRow = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // A nonzero ExecuteSQL result is treated as failure, and the LastException message is
            // copied into strReturn; the count is returned unchanged.
            if (successRow != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return successRow;
        }

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add_GetID(ContactsDirectory model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_ContactsDirectory(");
            strSql.Append("ContactsDirectoryName,ParentContactsDirectoryID");
            strSql.Append(") values (");
            strSql.Append("@ContactsDirectoryName,@ParentContactsDirectoryID");
            // The batch ends with select @@IDENTITY, so the scalar result is the last identity
            // value generated on that connection rather than a row count.
            strSql.Append(");select @@IDENTITY ");
            SqlParameter[] parameters = {
					new SqlParameter("@ContactsDirectoryName", SqlDbType.VarChar,50),
					new SqlParameter("@ParentContactsDirectoryID",SqlDbType.Int,11)};
            parameters[0].Value = model.ContactsDirectoryName;
            parameters[1].Value = model.ParentContactsDirectoryID;

            object obj = Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // intResult stays 0 when the scalar is null or its text does not parse as an int; for
            // example, an identity of 42 comes back as "42" and parses to 42.
            int intResult = 0;
            if (null != obj)
            {
                int.TryParse(obj.ToString(), out intResult);
            }
            // Zero or negative is taken as failure and fills strReturn, but intResult is returned
            // in every case, so callers should check for a positive ID.
            if (intResult <= 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return intResult;
        }

        #endregion  ExtensionMethod
        
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(ContactsDirectory model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_ContactsDirectory set ");
            strSql.Append(" ContactsDirectoryName = @ContactsDirectoryName , ");
            strSql.Append(" ParentContactsDirectoryID = @ParentContactsDirectoryID  ");
            // The row is matched by ContactsDirectoryID; both the name and
            // ParentContactsDirectoryID are overwritten, and with no matching ID nothing changes.
            strSql.Append(" where ContactsDirectoryID=@ContactsDirectoryID ");
            SqlParameter[] parameters = {
					new SqlParameter("@ContactsDirectoryID", SqlDbType.Int,11),
					new SqlParameter("@ContactsDirectoryName", SqlDbType.VarChar,50),
					new SqlParameter("@ParentContactsDirectoryID",SqlDbType.Int,11)};
            parameters[0].Value = model.ContactsDirectoryID;
            parameters[1].Value = model.ContactsDirectoryName;
            parameters[2].Value = model.ParentContactsDirectoryID;

            int successRow = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (successRow != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return successRow;
        }
        #endregion  BasicMethod

        #region  方法
        /// <summary>
        /// 获得联系人信息列表
        /// </summary>
        /// <returns>返回联系人的列表</returns>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_ContactsDirectory");
            // A blank or whitespace-only condition leaves out WHERE and returns every directory;
            // otherwise condition is appended as raw SQL.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            Database.SqlRecordset rds = new SqlRecordset();
            rds.Open(strSql.ToString(), CnString);
            return rds.DataTable;
        }

        /// <summary>
        /// 根据条件删除联系人信息
        /// </summary>
        /// <param name="condition">删除条件（可为空）</param>
        /// <param name="strReturn">返回受影响的错误信息</param>
        /// <returns>返回受影响的行数</returns>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_ContactsDirectory ");
            // A blank condition deletes every row of d_ContactsDirectory; a null one throws at
            // Trim().
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int successRow = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            // A nonzero ExecuteSQL result puts the LastException message in strReturn, and the
            // count is returned as is.
            if (successRow != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return successRow;
        }

        #endregion
	}
}
