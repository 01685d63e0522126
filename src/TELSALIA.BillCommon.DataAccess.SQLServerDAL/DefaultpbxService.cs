/*
 * Reads and writes rows of the d_defaultpbx table, following the same pattern used for
 * d_defaultcommun: named parameters for Add, Update, Exists and the single-row reads, and raw
 * where fragments for Delete, GetObject and GetDataTable. CnString supplies the connection for
 * every call and must be set before use. GetModel and GetPbxById run the same query and map the
 * same columns. GetPbxById also fills CommonPbxParam by passing the row's PbxParamID to a
 * CommonpbxparamService built on the same connection string. Write methods report a nonzero result
 * as failure through their out message.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using Database;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:Defaultpbx
	/// </summary>
	public class DefaultpbxService:TELSALIA.BillCommon.DataAccess.IDAL.IDefaultpbxService
    {
		/// <summary>
		/// Connection string shared by every query here and handed on to CommonpbxparamService in
		/// GetPbxById.
		/// </summary>
		private string _CnString;
        public string CnString 
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
        public DefaultpbxService()
		{}
        /// <summary>
        /// Stores the connection string so the instance is ready to query without setting CnString.
        /// </summary>
        public DefaultpbxService(string CnString)
        {
            _CnString = CnString;
        }

        #region  BasicMethod

        #region  ExtensionMethod
        
        #endregion
        
        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Defaultpbx model,out string strReturn)
        {
            // Reset before running, so the caller gets an empty message whenever the statement
            // returns zero.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("insert into d_defaultpbx(");
            // DefaultPbxID is absent from the column list, so the insert leaves it to the table
            // definition.
            strSql.Append("Brand,Mode,PbxParamID,IsCommon");
            strSql.Append(") values (");
            strSql.Append("@Brand,@Mode,@PbxParamID,@IsCommon");
            strSql.Append(") ");
            // The array positions line up with the Value assignments that follow; the statement
            // refers to the parameters by name.
            SqlParameter[] parameters = {
					new SqlParameter("@Brand", SqlDbType.VarChar,50),
					new SqlParameter("@Mode", SqlDbType.VarChar,50),
					new SqlParameter("@PbxParamID", SqlDbType.Int,11),
					new SqlParameter("@IsCommon", SqlDbType.Int,11)};
            parameters[0].Value = model.Brand;
            parameters[1].Value = model.Mode;
            parameters[2].Value = model.PbxParamID;
            parameters[3].Value = model.IsCommon;

            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            // Any nonzero result copies SqlExecuter.LastException's message into strReturn; zero
            // leaves it empty.
            if (result != 0) { strReturn = SqlExecuter.LastException.Message; }
            return result;
        }
        /// <summary>
        /// 更新一条数据
        /// </summary>
        public int Update(Defaultpbx model,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("update d_defaultpbx set ");
            strSql.Append(" Brand = @Brand , ");
            strSql.Append(" Mode = @Mode , ");
            strSql.Append(" PbxParamID = @PbxParamID , ");
            strSql.Append(" IsCommon = @IsCommon  ");
            strSql.Append(" where DefaultPbxID=@DefaultPbxID ");
            // The key parameter DefaultPbxID is first in the array but last in the statement;
            // because binding is by name, only the index-to-value pairing below has to match.
            SqlParameter[] parameters = {
					new SqlParameter("@DefaultPbxID", SqlDbType.Int,11),
					new SqlParameter("@Brand", SqlDbType.VarChar,50),
					new SqlParameter("@Mode", SqlDbType.VarChar,50),
					new SqlParameter("@PbxParamID", SqlDbType.Int,11),
					new SqlParameter("@IsCommon", SqlDbType.Int,11)};
            // DefaultPbxID selects the row to overwrite, and Brand, Mode, PbxParamID and IsCommon
            // replace its columns.
            parameters[0].Value = model.DefaultPbxID;
            parameters[1].Value = model.Brand;
            parameters[2].Value = model.Mode;
            parameters[3].Value = model.PbxParamID;
            parameters[4].Value = model.IsCommon;

            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0) { strReturn = SqlExecuter.LastException.Message; }
            return result;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition,out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_defaultpbx ");
            // A blank or whitespace-only condition adds no where clause, so every row is deleted;
            // a null condition throws at Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // No parameters are bound, because the condition already carries its values as text.
            int result = SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0) { strReturn = SqlExecuter.LastException.Message; }
            return result;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int DefaultPbxID)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select count(DefaultPbxID) from d_defaultpbx");
            strSql.Append(" where ");
            strSql.Append(" DefaultPbxID = @DefaultPbxID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@DefaultPbxID", SqlDbType.Int)			};
            parameters[0].Value = DefaultPbxID;

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // The count is compared as text; for example, a count of 2 gives "2", which means the
            // row exists, while null or "0" means it does not.
            if (obj != null && obj.ToString() != "0")
            {
                return true;
            }
            else
                return false;
        }
        /// <summary>
        /// 获取单个字段数据
        /// </summary>
        public object GetObject(string filedName,string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // The field name is inserted verbatim into the select list.
            strSql.AppendFormat("select {0} from d_defaultpbx ", filedName);
            // The where clause is skipped only when the condition has length zero; whitespace is
            // not trimmed here.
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
        public Defaultpbx GetModel(int DefaultPbxID)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select DefaultPbxID, Brand, Mode, PbxParamID, IsCommon  ");
            strSql.Append("  from d_defaultpbx ");
            strSql.Append(" where DefaultPbxID=@DefaultPbxID");
            SqlParameter[] parameters = {
					new SqlParameter("@DefaultPbxID", SqlDbType.Int)			};
            parameters[0].Value = DefaultPbxID;

            // A fresh model is created before the read, but it is discarded if no row matches.
            Defaultpbx model = new Defaultpbx();
            SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (dr.Read())
            {
                // Each column is copied only when it is not DBNull, because DBNull.ToString()
                // returns an empty string; skipped fields keep the model's defaults.
                if (dr["DefaultPbxID"] != null && dr["DefaultPbxID"].ToString() != "")
                {
                    model.DefaultPbxID = int.Parse(dr["DefaultPbxID"].ToString());
                }
                if (dr["Brand"] != null && dr["Brand"].ToString() != "")
                {
                    model.Brand = dr["Brand"].ToString();
                }
                if (dr["Mode"] != null && dr["Mode"].ToString() != "")
                {
                    model.Mode = dr["Mode"].ToString();
                }
                if (dr["PbxParamID"] != null && dr["PbxParamID"].ToString() != "")
                {
                    // If the column is NULL, PbxParamID keeps its model default, and GetPbxById
                    // then passes that default to the parameter lookup.
                    model.PbxParamID = int.Parse(dr["PbxParamID"].ToString());
                }
                if (dr["IsCommon"] != null && dr["IsCommon"].ToString() != "")
                {
                    model.IsCommon = int.Parse(dr["IsCommon"].ToString());
                }
                // Closing the reader on both branches frees it whether or not a row was found.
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
        /// 得到一个对象实体
        /// </summary>
        public Defaultpbx GetPbxById(int DefaultPbxID)
        {
            // The query and column mapping are the same as in GetModel; only the extra
            // CommonPbxParam load after the mapping differs.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select DefaultPbxID, Brand, Mode, PbxParamID, IsCommon  ");
            strSql.Append("  from d_defaultpbx ");
            strSql.Append(" where DefaultPbxID=@DefaultPbxID");
            SqlParameter[] parameters = {
					new SqlParameter("@DefaultPbxID", SqlDbType.Int)			};
            parameters[0].Value = DefaultPbxID;

            Defaultpbx model = new Defaultpbx();
            SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (dr.Read())
            {
                if (dr["DefaultPbxID"] != null && dr["DefaultPbxID"].ToString() != "")
                {
                    model.DefaultPbxID = int.Parse(dr["DefaultPbxID"].ToString());
                }
                if (dr["Brand"] != null && dr["Brand"].ToString() != "")
                {
                    model.Brand = dr["Brand"].ToString();
                }
                if (dr["Mode"] != null && dr["Mode"].ToString() != "")
                {
                    model.Mode = dr["Mode"].ToString();
                }
                if (dr["PbxParamID"] != null && dr["PbxParamID"].ToString() != "")
                {
                    model.PbxParamID = int.Parse(dr["PbxParamID"].ToString());
                }
                if (dr["IsCommon"] != null && dr["IsCommon"].ToString() != "")
                {
                    model.IsCommon = int.Parse(dr["IsCommon"].ToString());
                }
                // The nested lookup runs after all columns are mapped, so PbxParamID is already
                // set; it uses a new CommonpbxparamService on the same connection string while
                // this reader is still open.
                model.CommonPbxParam= new CommonpbxparamService(_CnString).GetModel(model.PbxParamID);
                // The reader is closed only after the nested lookup has returned.
                dr.Close();
                return model;
            }
            else
            {
                // When no row matches, no CommonPbxParam lookup happens, and null is returned.
                dr.Close();
                return null;
            }
        }

		/// <summary>
		/// 获得数据表
		/// </summary>
		public DataTable GetDataTable(string condition)
		{
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_defaultpbx");
            // A blank condition returns every row of d_defaultpbx; a null condition throws at
            // Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset rd = new SqlRecordset();
            // The recordset runs the query on CnString, and its DataTable property is returned
            // directly.
            rd.Open(strSql.ToString(), CnString);
            return rd.DataTable;
		}

		#endregion  BasicMethod
        #region  ExtensionMethod
        #endregion  ExtensionMethod
    }
}
