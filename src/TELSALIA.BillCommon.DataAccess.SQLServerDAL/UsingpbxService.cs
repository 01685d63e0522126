/*
 * Reads and writes rows of the d_usingpbx table in SQL Server, mapping them to and from the
 * Usingpbx model. Each query method builds its SQL in a StringBuilder and runs it on the
 * connection string held in CnString through the Database helpers: SqlExecuter for inserts,
 * updates, deletes and scalar queries, SqlDatabase's data reader for GetModel, and SqlRecordset
 * for whole tables. Inserts, updates and lookups by ID pass their values as typed SqlParameters.
 * Delete, GetObject and GetDataTable instead append a caller-supplied condition string after
 * WHERE. The boolean PbxState is stored as the integers 1 and 0 and is turned back into a bool on
 * read.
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
	/// 数据访问类:Usingpbx
	/// </summary>
	public class UsingpbxService : IUsingpbxService
	{
        /// <summary>
        /// Connection string used by every query in the class; it stays null after the
        /// parameterless constructor until CnString is set.
        /// </summary>
        private string _CnString;

        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        public UsingpbxService()
        {
        }

        public UsingpbxService(string CnString)
        {
            _CnString = CnString;
        }


		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Usingpbx model,out string strReturn)
		{
            // Add leaves strReturn empty on every path, so the caller learns the outcome from the
            // returned ID alone.
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_usingpbx(");
			strSql.Append("Brand,Mode,CommunName,CommunDll,CommunParam,PbxDll,PbxParam,PbxState,PBXNAME");
			strSql.Append(") values (");
			strSql.Append("@Brand,@Mode,@CommunName,@CommunDll,@CommunParam,@PbxDll,@PbxParam,@PbxState,@PBXNAME");
			// The trailing select @@IDENTITY makes the batch return the identity value generated
			// by this insert, which is read back below as obj.
			strSql.Append(") ;select @@IDENTITY ");
			// The array positions are used as indexes in the assignments below, so adding or
			// reordering a parameter means renumbering every assignment.
			SqlParameter[] parameters = {
					new SqlParameter("@Brand", SqlDbType.VarChar,50),
					new SqlParameter("@Mode", SqlDbType.VarChar,50),
					new SqlParameter("@CommunName", SqlDbType.VarChar,50),
					new SqlParameter("@CommunDll", SqlDbType.Text),
					new SqlParameter("@CommunParam", SqlDbType.Text),
					new SqlParameter("@PbxDll", SqlDbType.Text),
					new SqlParameter("@PbxParam", SqlDbType.Text),
					new SqlParameter("@PbxState", SqlDbType.Int,11),
					new SqlParameter("@PBXNAME", SqlDbType.VarChar,50)};
			parameters[0].Value = model.Brand;
			parameters[1].Value = model.Mode;
			parameters[2].Value = model.CommunName;
			parameters[3].Value = model.CommunDll;
			parameters[4].Value = model.CommunParam;
			parameters[5].Value = model.PbxDll;
			parameters[6].Value = model.PbxParam;
			// The column holds an int, so true is written as 1 and false as 0; GetModel reads only
			// 1 back as true.
			parameters[7].Value = (model.PbxState==true ? 1 : 0);
			parameters[8].Value = model.PBXNAME;
            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			// A null or blank result yields 0, so callers can treat 0 as no ID returned; otherwise
			// the identity's text is parsed, e.g. a returned 17 becomes the int 17.
			if (obj != null && obj.ToString().Trim().Length>0)
			{
				return int.Parse(obj.ToString());
			}
			else
			{
				return 0;
			}			
		}

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int AddUsingPbx(TELSALIA.BillCommon.Models.DataModel.Usingpbx model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_usingpbx(");
            // This is the same insert as Add but without PBXNAME, so the new row's PBXNAME comes
            // from the table rather than from the model.
            strSql.Append("Brand,Mode,CommunName,CommunDll,CommunParam,PbxDll,PbxParam,PbxState");
            strSql.Append(") values (");
            strSql.Append("@Brand,@Mode,@CommunName,@CommunDll,@CommunParam,@PbxDll,@PbxParam,@PbxState");
            strSql.Append(") ;select @@IDENTITY");
            SqlParameter[] parameters = {
					new SqlParameter("@Brand", SqlDbType.VarChar,50),
					new SqlParameter("@Mode", SqlDbType.VarChar,50),
					new SqlParameter("@CommunName", SqlDbType.VarChar,50),
					new SqlParameter("@CommunDll", SqlDbType.Text),
					new SqlParameter("@CommunParam", SqlDbType.Text),
					new SqlParameter("@PbxDll", SqlDbType.Text),
					new SqlParameter("@PbxParam", SqlDbType.Text),
					new SqlParameter("@PbxState", SqlDbType.Int,11)
                                       };
            parameters[0].Value = model.Brand;
            parameters[1].Value = model.Mode;
            parameters[2].Value = model.CommunName;
            parameters[3].Value = model.CommunDll;
            parameters[4].Value = model.CommunParam;
            parameters[5].Value = model.PbxDll;
            parameters[6].Value = model.PbxParam;
            parameters[7].Value = (model.PbxState == true ? 1 : 0);
            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // Same return rule as Add: the new identity, or 0 when nothing usable comes back.
            if (obj != null && obj.ToString().Trim().Length > 0)
            {
                return int.Parse(obj.ToString());
            }
            else
            {
                return 0;
            }
        }

		/// <summary>
		/// 更新一条数据
		/// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Usingpbx model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_usingpbx set ");
			strSql.Append(" Brand = @Brand , ");
			strSql.Append(" Mode = @Mode , ");
			strSql.Append(" CommunName = @CommunName , ");
			strSql.Append(" CommunDll = @CommunDll , ");
			strSql.Append(" CommunParam = @CommunParam , ");
			strSql.Append(" PbxDll = @PbxDll , ");
			strSql.Append(" PbxParam = @PbxParam , ");
			strSql.Append(" PbxState = @PbxState , ");
			strSql.Append(" PBXNAME = @PBXNAME  ");
			// The row is matched on UsingPbxID alone, so model.UsingPbxID must hold the key of an
			// existing row; all other listed columns are overwritten from the model.
			strSql.Append(" where UsingPbxID=@UsingPbxID ");
			SqlParameter[] parameters = {
					new SqlParameter("@UsingPbxID", SqlDbType.Int,11),
					new SqlParameter("@Brand", SqlDbType.VarChar,50),
					new SqlParameter("@Mode", SqlDbType.VarChar,50),
					new SqlParameter("@CommunName", SqlDbType.VarChar,50),
					new SqlParameter("@CommunDll", SqlDbType.Text),
					new SqlParameter("@CommunParam", SqlDbType.Text),
					new SqlParameter("@PbxDll", SqlDbType.Text),
					new SqlParameter("@PbxParam", SqlDbType.Text),
					new SqlParameter("@PbxState", SqlDbType.Int,11),
					new SqlParameter("@PBXNAME", SqlDbType.VarChar,50)};
			// Index 0 carries the key, so each data field sits one place later than in Add.
			parameters[0].Value = model.UsingPbxID;
			parameters[1].Value = model.Brand;
			parameters[2].Value = model.Mode;
			parameters[3].Value = model.CommunName;
			parameters[4].Value = model.CommunDll;
			parameters[5].Value = model.CommunParam;
			parameters[6].Value = model.PbxDll;
			parameters[7].Value = model.PbxParam;
			parameters[8].Value = (model.PbxState==true ? 1 : 0);
			parameters[9].Value = model.PBXNAME;

            int rowsReturn = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rowsReturn != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rowsReturn;
		}

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_usingpbx ");
            // An empty or whitespace-only condition adds no WHERE clause, and the delete then
            // removes every row of d_usingpbx; otherwise the text is appended as is, e.g.
            // "UsingPbxID = 5".
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // No parameters are passed here, so any values inside condition must already be
            // written into the string as SQL literals.
            int rowsReturn = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (rowsReturn != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rowsReturn;
        }

		/// <summary>
		/// 是否存在该记录
		/// </summary>
		public bool Exists(int UsingPbxID)
		{
			StringBuilder strSql=new StringBuilder();
			// count yields one number, 0 when the ID is absent, and the check below compares its
			// text with "0".
			strSql.Append("select count(UsingPbxID) from d_usingpbx");
			strSql.Append(" where ");
			strSql.Append(" UsingPbxID = @UsingPbxID  ");
			SqlParameter[] parameters = {
					new SqlParameter("@UsingPbxID", SqlDbType.Int)			};
			parameters[0].Value = UsingPbxID;

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
			// A null result is treated the same as a zero count, so the method then returns false.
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
        /// 获得指定列的某个值
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is inserted verbatim into the select list, so it may name a column or any
            // SQL expression over d_usingpbx.
            strSql.AppendFormat("select {0} from d_usingpbx ", filedName);
            // A non-empty condition is appended verbatim after WHERE; an empty one queries the
            // whole table.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }

		/// <summary>
		/// 得到一个对象实体
		/// </summary>
		public TELSALIA.BillCommon.Models.DataModel.Usingpbx GetModel(int UsingPbxID)
		{
			
            StringBuilder strSql=new StringBuilder();
			strSql.Append("select UsingPbxID, Brand, Mode, CommunName, CommunDll, CommunParam, PbxDll, PbxParam, PbxState,PBXNAME  ");
			strSql.Append("  from d_usingpbx ");
			strSql.Append(" where UsingPbxID=@UsingPbxID");
			SqlParameter[] parameters = {
					new SqlParameter("@UsingPbxID", SqlDbType.Int)			};
			parameters[0].Value = UsingPbxID;

			TELSALIA.BillCommon.Models.DataModel.Usingpbx model=new TELSALIA.BillCommon.Models.DataModel.Usingpbx();
			// The reader is opened on CnString and only its first row is read, so any later rows
			// with the same ID are ignored.
			SqlDataReader dataReader=Database.SqlDatabase.GetDataReader(strSql.ToString(),CnString,parameters);
			if(dataReader.Read())
			{
				
				// Each column is copied only when it is neither null nor empty as text; a database
				// NULL converts to an empty string, so the model property keeps its default in
				// that case.
				if( dataReader["UsingPbxID"]!=null && dataReader["UsingPbxID"].ToString()!="")
				{
					model.UsingPbxID=int.Parse(dataReader["UsingPbxID"].ToString());
				}
				if( dataReader["Brand"]!=null && dataReader["Brand"].ToString()!="")
				{
					model.Brand=dataReader["Brand"].ToString();
				}
				if( dataReader["Mode"]!=null && dataReader["Mode"].ToString()!="")
				{
					model.Mode=dataReader["Mode"].ToString();
				}
				if( dataReader["CommunName"]!=null && dataReader["CommunName"].ToString()!="")
				{
					model.CommunName=dataReader["CommunName"].ToString();
				}
				if( dataReader["CommunDll"]!=null && dataReader["CommunDll"].ToString()!="")
				{
					model.CommunDll=dataReader["CommunDll"].ToString();
				}
				if( dataReader["CommunParam"]!=null && dataReader["CommunParam"].ToString()!="")
				{
					model.CommunParam=dataReader["CommunParam"].ToString();
				}
				if( dataReader["PbxDll"]!=null && dataReader["PbxDll"].ToString()!="")
				{
					model.PbxDll=dataReader["PbxDll"].ToString();
				}
				if( dataReader["PbxParam"]!=null && dataReader["PbxParam"].ToString()!="")
				{
					model.PbxParam=dataReader["PbxParam"].ToString();
				}
				if( dataReader["PbxState"]!=null && dataReader["PbxState"].ToString()!="")
				{
					// Any stored value other than 1, such as 0 or 2, maps to false.
					int obj = int.Parse(dataReader["PbxState"].ToString());
					if(obj==1)
					{
						model.PbxState=true;
					}
					else
					{
						model.PbxState=false;
					}
				}
                if (dataReader["PBXNAME"] != null && dataReader["PBXNAME"].ToString() != "")
				{
					model.PBXNAME=dataReader["PBXNAME"].ToString();
				}
				dataReader.Close();
				return model;
			}
			else
			{
				// When no row matches, the reader is closed and null is returned, so callers must
				// check for null before using the model.
				dataReader.Close();
				return null;
			}
		}

		/// <summary>
		/// 获得数据列表
		/// </summary>
		public DataTable GetDataTable(string condition)
		{
			StringBuilder strSql=new StringBuilder();
            // select * returns every column of d_usingpbx, so the DataTable's columns follow the
            // table's own schema.
            strSql.Append("select * FROM d_usingpbx");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }

            // SqlRecordset runs the query on CnString and exposes the result through its DataTable
            // property.
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
		}
	}
}
