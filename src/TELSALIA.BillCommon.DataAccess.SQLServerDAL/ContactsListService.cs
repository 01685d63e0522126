/*
 * Reads and writes rows of the d_ContactsList table on SQL Server and implements
 * IContactsListService. Every method builds a SQL statement as text, then hands it with the
 * connection string in CnString to one of two paths: Database.SqlExecuter for writes and counts,
 * or Database.SqlDatabase and Database.SqlRecordset for reads. Each write returns the executor's
 * integer result, and when that result is non-zero it copies the message of
 * SqlExecuter.LastException into the out parameter strReturn. Column values in Add and the
 * model-based Update go through SqlParameter objects. Where conditions, ID lists, field lists and
 * sort text are spliced into the statement as SQL fragments supplied by the caller. CnString must
 * be set, by constructor or property, before any method is called.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.Models.DataModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:ContactsList
	/// </summary>
	public class ContactsListService:IContactsListService
	{
        /// <summary>
        /// Connection string passed to every database call. It stays null after the parameterless
        /// constructor until CnString is assigned.
        /// </summary>
        private string _CnString;
        public string CnString { get => _CnString; set => _CnString = value; }
        public ContactsListService()
		{ }
        /// <summary>
        /// Stores the connection string, so the instance can run queries without a separate
        /// CnString assignment.
        /// </summary>
        public ContactsListService(string CnString)
		{
			 _CnString=CnString;
		}
		#region  BasicMethod

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.ContactsList model,out string strReturn)
		{
            // strReturn starts empty, so callers see an empty message whenever the executor
            // reports 0.
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_ContactsList(");
			strSql.Append("UserName,ContactName,CompanyName,DepartmentName,JobTitle,OfficePhone,MobilePhone,Mail,ReservedFile,ContactPinYin,DepartmentPinYin,JobTitlePinYin,HomePhoneOne,HomePhoneTwo,MobilePhoneTwo,MobilePhoneThree,MobilePhoneFour,PortraitureOne,PortraitureTwo,MobileEmail,WorkEmail,Address,Remarks,ContactsDirectoryID,OfficesName,OrderByTop");
			strSql.Append(") values (");
            // The 26th column, OrderByTop, gets the literal 0 instead of a parameter. Every new
            // contact therefore starts with OrderByTop 0 and sorts after any row with a higher
            // value in GetDataTable and PageSelect.
            strSql.Append("@UserName,@ContactName,@CompanyName,@DepartmentName,@JobTitle,@OfficePhone,@MobilePhone,@Mail,@ReservedFile,@ContactPinYin,@DepartmentPinYin,@JobTitlePinYin,@HomePhoneOne,@HomePhoneTwo,@MobilePhoneTwo,@MobilePhoneThree,@MobilePhoneFour,@PortraitureOne,@PortraitureTwo,@MobileEmail,@WorkEmail,@Address,@Remarks,@ContactsDirectoryID,@OfficesName,0");
			strSql.Append(")");
			// There are 25 parameters, one per placeholder. SqlClient matches them by name, but
			// the index assignments below depend on this array order, so a new column must go at
			// the same position in both places.
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@UserName", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@ContactName", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@CompanyName", SqlDbType.VarChar,100),
					new System.Data.SqlClient.SqlParameter("@DepartmentName", SqlDbType.NVarChar,100),
					new System.Data.SqlClient.SqlParameter("@JobTitle", SqlDbType.NVarChar,100),
					new System.Data.SqlClient.SqlParameter("@OfficePhone", SqlDbType.NVarChar,50),
					new System.Data.SqlClient.SqlParameter("@MobilePhone", SqlDbType.NVarChar,50),
					new System.Data.SqlClient.SqlParameter("@Mail", SqlDbType.NVarChar,100),
					new System.Data.SqlClient.SqlParameter("@ReservedFile", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@ContactPinYin", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@DepartmentPinYin", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@JobTitlePinYin", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@HomePhoneOne", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@HomePhoneTwo", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@MobilePhoneTwo", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@MobilePhoneThree", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@MobilePhoneFour", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@PortraitureOne", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@PortraitureTwo", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@MobileEmail", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@WorkEmail", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Address", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Remarks", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@ContactsDirectoryID", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@OfficesName", SqlDbType.VarChar,50)};
			// Every model value passes through CommValidate.ConvertEmptyOrNull before binding,
			// including the integer ContactsDirectoryID.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.ContactName);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CompanyName);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.JobTitle);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.OfficePhone);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhone);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.Mail);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.ReservedFile);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.ContactPinYin);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentPinYin);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.JobTitlePinYin);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.HomePhoneOne);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.HomePhoneTwo);
			parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhoneTwo);
			parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhoneThree);
			parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhoneFour);
			parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.PortraitureOne);
			parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.PortraitureTwo);
			parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.MobileEmail);
			parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.WorkEmail);
			parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.Address);
			parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.Remarks);
			parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.ContactsDirectoryID);
			parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.OfficesName);

			int result=Database.SqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            if (result != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(TELSALIA.BillCommon.Models.DataModel.ContactsList model,out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
            // Overwrites every column except ID and OrderByTop on the row whose ID equals
            // model.ID. OrderByTop is left as it is here and is set by Update_OrderByTop.
            strSql.Append("update d_ContactsList set ");
            strSql.Append(" UserName = @UserName , ");
            strSql.Append(" ContactName = @ContactName , ");
			strSql.Append(" CompanyName = @CompanyName , ");
			strSql.Append(" DepartmentName = @DepartmentName , ");
			strSql.Append(" JobTitle = @JobTitle , ");
			strSql.Append(" OfficePhone = @OfficePhone , ");
			strSql.Append(" MobilePhone = @MobilePhone , ");
			strSql.Append(" Mail = @Mail , ");
			strSql.Append(" ReservedFile = @ReservedFile , ");
			strSql.Append(" ContactPinYin = @ContactPinYin , ");
			strSql.Append(" DepartmentPinYin = @DepartmentPinYin , ");
			strSql.Append(" JobTitlePinYin = @JobTitlePinYin , ");
			strSql.Append(" HomePhoneOne = @HomePhoneOne , ");
			strSql.Append(" HomePhoneTwo = @HomePhoneTwo , ");
			strSql.Append(" MobilePhoneTwo = @MobilePhoneTwo , ");
			strSql.Append(" MobilePhoneThree = @MobilePhoneThree , ");
			strSql.Append(" MobilePhoneFour = @MobilePhoneFour , ");
			strSql.Append(" PortraitureOne = @PortraitureOne , ");
			strSql.Append(" PortraitureTwo = @PortraitureTwo , ");
			strSql.Append(" MobileEmail = @MobileEmail , ");
			strSql.Append(" WorkEmail = @WorkEmail , ");
			strSql.Append(" Address = @Address , ");
			strSql.Append(" Remarks = @Remarks , ");
			strSql.Append(" ContactsDirectoryID = @ContactsDirectoryID , ");
			strSql.Append(" OfficesName = @OfficesName ");
			strSql.Append(" where ID=@ID ");
			// @ID comes first in this array, so every index below is one higher than in Add. For
			// example, UserName is parameters[1] here but parameters[0] in Add.
			System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@ID", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@UserName", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@ContactName", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@CompanyName", SqlDbType.VarChar,100),
					new System.Data.SqlClient.SqlParameter("@DepartmentName", SqlDbType.NVarChar,100),
					new System.Data.SqlClient.SqlParameter("@JobTitle", SqlDbType.NVarChar,100),
					new System.Data.SqlClient.SqlParameter("@OfficePhone", SqlDbType.NVarChar,50),
					new System.Data.SqlClient.SqlParameter("@MobilePhone", SqlDbType.NVarChar,50),
					new System.Data.SqlClient.SqlParameter("@Mail", SqlDbType.NVarChar,100),
					new System.Data.SqlClient.SqlParameter("@ReservedFile", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@ContactPinYin", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@DepartmentPinYin", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@JobTitlePinYin", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@HomePhoneOne", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@HomePhoneTwo", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@MobilePhoneTwo", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@MobilePhoneThree", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@MobilePhoneFour", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@PortraitureOne", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@PortraitureTwo", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@MobileEmail", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@WorkEmail", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Address", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@Remarks", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@ContactsDirectoryID", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@OfficesName", SqlDbType.VarChar,50)};
			// The key ID goes through the same CommValidate conversion as the other values.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ID);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.UserName);
			parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.ContactName);
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.CompanyName);
			parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentName);
			parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.JobTitle);
			parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.OfficePhone);
			parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhone);
			parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.Mail);
			parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.ReservedFile);
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.ContactPinYin);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.DepartmentPinYin);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.JobTitlePinYin);
			parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.HomePhoneOne);
			parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.HomePhoneTwo);
			parameters[15].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhoneTwo);
			parameters[16].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhoneThree);
			parameters[17].Value = CommValidate.ConvertEmptyOrNull(model.MobilePhoneFour);
			parameters[18].Value = CommValidate.ConvertEmptyOrNull(model.PortraitureOne);
			parameters[19].Value = CommValidate.ConvertEmptyOrNull(model.PortraitureTwo);
			parameters[20].Value = CommValidate.ConvertEmptyOrNull(model.MobileEmail);
			parameters[21].Value = CommValidate.ConvertEmptyOrNull(model.WorkEmail);
			parameters[22].Value = CommValidate.ConvertEmptyOrNull(model.Address);
			parameters[23].Value = CommValidate.ConvertEmptyOrNull(model.Remarks);
			parameters[24].Value = CommValidate.ConvertEmptyOrNull(model.ContactsDirectoryID);
			parameters[25].Value = CommValidate.ConvertEmptyOrNull(model.OfficesName);

			int result=Database.SqlExecuter.ExecuteSQL(CnString,strSql.ToString(),parameters);
            if (result != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return result;
		}
		/// <summary>
		/// 更新一条数据
		/// </summary>
		public int Update(String OldReservedFile,String NewReservedFile,out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			// Renames the ReservedFile value on every row that holds OldReservedFile, in a single
			// statement, so all contacts sharing that value change together.
			strSql.Append("update d_ContactsList set ");
            strSql.Append(" ReservedFile = @NewReservedFile ");
            strSql.Append(" where ReservedFile=@OldReservedFile ");
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@NewReservedFile", SqlDbType.VarChar,50),
					new System.Data.SqlClient.SqlParameter("@OldReservedFile", SqlDbType.VarChar,50)};
            // Null arguments become empty strings. A null OldReservedFile therefore matches rows
            // holding '' but not rows whose ReservedFile is SQL NULL, because '=' never matches
            // NULL.
            parameters[0].Value = NewReservedFile ?? string.Empty;
            parameters[1].Value = OldReservedFile ?? string.Empty;

            int result = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return result;
		}
        public int Update_ReservedFile(String ReservedFile, String ids, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Sets one ReservedFile value on a group of rows chosen by ID.
            strSql.Append("update d_ContactsList set ");
            strSql.Append(" ReservedFile = @ReservedFile ");
            // ids is inserted as the IN list exactly as given and must be comma-separated integer
            // IDs, such as "3,7,12". An empty string produces "in ()", which SQL Server rejects as
            // invalid syntax, so at least one ID is required.
            strSql.AppendFormat(" where ID in ({0}) ", ids);
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@ReservedFile", SqlDbType.VarChar,50)};
            // A null ReservedFile is stored as an empty string, not SQL NULL.
            parameters[0].Value = ReservedFile ?? string.Empty;
            int result = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return result;
        }

        public int Update_OrderByTop(int OrderByTop, string ids, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_ContactsList set ");
            // OrderByTop is formatted into the text as an integer literal; for example, 5 gives "
            // OrderByTop = 5 ". The statement then has no placeholders, so null is passed for the
            // parameter array. ids follows the same comma-separated rule as in
            // Update_ReservedFile.
            strSql.AppendFormat(" OrderByTop = {0} ", OrderByTop);
            strSql.AppendFormat(" where ID in ({0}) ", ids);

            int result = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), null);
            if (result != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return result;
        }
		/// <summary>
		/// 删除一条数据
		/// </summary>
		public int Delete(string condition,out string strReturn)
		{
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_ContactsList ");
            // condition is raw SQL placed after "where". An empty or whitespace-only condition
            // leaves out the where clause and deletes every row in d_ContactsList. A null
            // condition throws NullReferenceException from Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // This two-argument ExecuteSQL overload runs the statement without parameters.
            int result = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return result;
		}
		
		/// <summary>
		/// 得到一个对象实体
		/// </summary>
        public TELSALIA.BillCommon.Models.DataModel.ContactsList GetModel(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			// Selects 27 columns, including ID and OrderByTop, which Add and Update do not bind as
			// ordinary parameters.
			strSql.Append("select ID, UserName, ContactName, CompanyName, DepartmentName, JobTitle, OfficePhone,MobilePhone,Mail,ReservedFile ,ContactPinYin,DepartmentPinYin,JobTitlePinYin,HomePhoneOne,HomePhoneTwo,MobilePhoneTwo,MobilePhoneThree,MobilePhoneFour,PortraitureOne,PortraitureTwo,MobileEmail,WorkEmail,Address,Remarks,ContactsDirectoryID,OfficesName,OrderByTop ");
			strSql.Append("  from d_ContactsList ");
			// strWhere must not be null, since ToString and Length are called on it. An empty
			// string reads from the whole table, and only its first row is used.
			if (strWhere.ToString().Length > 0)
			{
                strSql.AppendFormat(" where {0}", strWhere);
			}
			// The model is created before the reader opens but is returned only when a row is
			// found.
			TELSALIA.BillCommon.Models.DataModel.ContactsList model=new TELSALIA.BillCommon.Models.DataModel.ContactsList();
			// The using block disposes the reader on both return paths.
			using (SqlDataReader dr = 
                Database.SqlDatabase.GetDataReader(strSql.ToString(), this.CnString))
			{
				// Only the first row is read; any further matching rows are ignored. With no row
				// the method returns null, not an empty model.
				if (dr.Read())
				{
					// A NULL column arrives as DBNull, whose ToString is empty. These guarded
					// fields therefore keep the model's default values when the column is NULL or
					// empty.
					if (dr["ID"] != null && dr["ID"].ToString() != "")
					{
						// int.Parse is reached only after the guard has ruled out NULL and empty
						// text.
						model.ID = int.Parse(dr["ID"].ToString());
					}
					if (dr["UserName"] != null && dr["UserName"].ToString() != "")
					{
						model.UserName = dr["UserName"].ToString();
					}
					if (dr["ContactName"] != null && dr["ContactName"].ToString() != "")
					{
						model.ContactName = dr["ContactName"].ToString();
					}
					if (dr["CompanyName"] != null && dr["CompanyName"].ToString() != "")
					{
						model.CompanyName = dr["CompanyName"].ToString();
					}
					if (dr["DepartmentName"] != null && dr["DepartmentName"].ToString() != "")
					{
						model.DepartmentName = dr["DepartmentName"].ToString();
					}
					if (dr["JobTitle"] != null && dr["JobTitle"].ToString() != "")
					{
						model.JobTitle = dr["JobTitle"].ToString();
					}
					if (dr["OfficePhone"] != null && dr["OfficePhone"].ToString() != "")
					{
						model.OfficePhone = dr["OfficePhone"].ToString();
					}
					if (dr["MobilePhone"] != null && dr["MobilePhone"].ToString() != "")
					{
						model.MobilePhone = dr["MobilePhone"].ToString();
					}
					if (dr["Mail"] != null && dr["Mail"].ToString() != "")
					{
						model.Mail = dr["Mail"].ToString();
					}
					if (dr["ReservedFile"] != null && dr["ReservedFile"].ToString() != "")
					{
						model.ReservedFile = dr["ReservedFile"].ToString();
					}
					if (dr["ContactPinYin"] != null && dr["ContactPinYin"].ToString() != "")
					{
						model.ContactPinYin = dr["ContactPinYin"].ToString();
					}
					if (dr["DepartmentPinYin"] != null && dr["DepartmentPinYin"].ToString() != "")
					{
						model.DepartmentPinYin = dr["DepartmentPinYin"].ToString();
					}
					if (dr["JobTitlePinYin"] != null && dr["JobTitlePinYin"].ToString() != "")
					{
						model.JobTitlePinYin = dr["JobTitlePinYin"].ToString();
					}
					// These fields are assigned without a guard, so a NULL column gives an empty
					// string instead of the property's default.
					model.HomePhoneOne= dr["HomePhoneOne"].ToString();
					model.HomePhoneTwo= dr["HomePhoneTwo"].ToString();
					model.MobilePhoneTwo= dr["MobilePhoneTwo"].ToString();
					model.MobilePhoneThree= dr["MobilePhoneThree"].ToString();
					model.MobilePhoneFour= dr["MobilePhoneFour"].ToString();
					model.PortraitureOne= dr["PortraitureOne"].ToString();
					model.PortraitureTwo= dr["PortraitureTwo"].ToString();
					model.MobileEmail= dr["MobileEmail"].ToString();
					model.WorkEmail= dr["WorkEmail"].ToString();
					model.Address= dr["Address"].ToString();
					model.Remarks= dr["Remarks"].ToString();
					if (dr["ContactsDirectoryID"] != null && dr["ContactsDirectoryID"].ToString() != "")
					{
						// ContactsDirectoryID and OrderByTop are converted from their text form,
						// and only when that text is non-empty.
						model.ContactsDirectoryID=Convert.ToInt32(dr["ContactsDirectoryID"].ToString());
					}
					model.OfficesName= dr["OfficesName"].ToString();
					if (dr["OrderByTop"] != null && dr["OrderByTop"].ToString() != "")
					{
						model.OrderByTop=Convert.ToInt32(dr["OrderByTop"].ToString());
					}
					return model;
				}
				else
				{
					return null;
				}
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string Fields, string condition)
		{
            StringBuilder strSql = new StringBuilder();
            // Fields is the select list as SQL text, such as "ID,ContactName" or "*".
            strSql.AppendFormat("select {0} FROM d_ContactsList", Fields);
            // As in Delete, an empty condition returns every row and a null condition throws.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Rows with a higher OrderByTop come first, and ties are broken by ascending ID.
            strSql.Append(" order by OrderByTop desc,ID");
            Database.SqlRecordset rs = new Database.SqlRecordset();
            rs.Open(strSql.ToString(), this.CnString);
            return rs.DataTable;
		}
        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string Fields, string condition,string orderby)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} FROM d_ContactsList", Fields);
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // orderby is appended with no space or keywords. The caller must pass the whole clause
            // with a leading space, such as " order by ContactName". An empty string leaves the
            // rows in no set order.
            strSql.Append(orderby);
            Database.SqlRecordset rs = new Database.SqlRecordset();
            rs.Open(strSql.ToString(), this.CnString);
            return rs.DataTable;
        }
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        public DataTable PageSelect(int PageIndex, int PageSize, string Where)
        {
            // Pages are 1-based. PageIndex 3 with PageSize 10 gives startIndex 21 and endIndex 30,
            // the 21st to 30th rows. A PageIndex of 0 or less gives a range that matches no rows,
            // for example -9 to 0.
            int startIndex = (PageIndex - 1) * PageSize + 1;
            int endIndex = PageIndex * PageSize;
            string strWhere = "";
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " where " + Where + "";
            }
            // The filter runs inside the subquery before ROW_NUMBER, so numbering covers only
            // matching rows. The order is OrderByTop desc then ID desc, which differs from
            // GetDataTable's ascending ID tie-break. Each result row also carries an extra "rows"
            // column.
            string strSql =string.Format("select * from (select ROW_NUMBER() over(order by OrderByTop desc,ID desc) as rows,* from d_ContactsList {0}) as t where t.rows>={1} and t.rows<={2}", strWhere, startIndex, endIndex);
            Database.SqlRecordset rs = new Database.SqlRecordset();
            rs.Open(strSql, this.CnString);
            return rs.DataTable;
        }
        /// <summary>
        /// 查询当前查询语句下的记录总数
        /// </summary>
        /// <param name="Where">查询条件</param>
        /// <returns></returns>
        public int SelectCount(string Where)
        {            
            string strWhere = "";
            // Takes the same Where text as PageSelect, so the total and the pages describe the
            // same filtered rows. A null or empty Where counts the whole table.
            if (!string.IsNullOrEmpty(Where))
            {
                strWhere = " Where " + Where + "";
            }
            string strSql = "select count(ID) from d_ContactsList " + strWhere;
            // COUNT never yields NULL, so a filter that matches nothing returns 0.
            return Convert.ToInt32(Database.SqlExecuter.ExecuteScalar(this.CnString, strSql, null));
        }


		#endregion  BasicMethod
	}
}
