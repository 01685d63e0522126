/*
 * Gives keyed access to d_specialcommunparam, whose rows hold a name, a DLL value and parameter
 * text alongside a brand and a mode. Add inserts a row without its SpecialCommunParamID. Update,
 * Exists and GetModel each address one row by that ID, and GetModel maps it into a
 * Specialcommunparam model. Delete, GetObject and GetDataTable instead take caller-written SQL
 * predicates. Every call runs against the connection string in CnString through the SqlExecuter,
 * SqlDatabase and SqlRecordset helpers.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using Database;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 数据访问类:SPECIALCOMMUNPARAM
	/// </summary>
    public class SpecialcommunparamService : ISpecialcommunparamService
    {
        /// <summary>
        /// Connection string for every query here. It stays null after the parameterless
        /// constructor until the CnString property is set.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
		public SpecialcommunparamService()
        {
        }
        public SpecialcommunparamService(string CnString)
        {
            _CnString = CnString;
        }

		#region  Method

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Specialcommunparam model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_specialcommunparam(");
			// SpecialCommunParamID is not in the column list, so any ID already set on the model
			// is ignored on insert.
			strSql.Append("CommunName,CommunDll,CommunParam,Brand,Mode");
			strSql.Append(") values (");
			strSql.Append("@CommunName,@CommunDll,@CommunParam,@Brand,@Mode");
			strSql.Append(") ");
			// CommunDll and CommunParam are bound as Text and carry no declared length. The name,
			// brand and mode are VarChar with a size of 50.
			SqlParameter[] parameters = {
					new SqlParameter("@CommunName", SqlDbType.VarChar,50),
					new SqlParameter("@CommunDll", SqlDbType.Text),
					new SqlParameter("@CommunParam", SqlDbType.Text),
					new SqlParameter("@Brand", SqlDbType.VarChar,50),
					new SqlParameter("@Mode", SqlDbType.VarChar,50)};
			parameters[0].Value = model.CommunName;
			parameters[1].Value = model.CommunDll;
			parameters[2].Value = model.CommunParam;
			parameters[3].Value = model.Brand;
			parameters[4].Value = model.Mode;
			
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
		public int Update(TELSALIA.BillCommon.Models.DataModel.Specialcommunparam model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_specialcommunparam set ");
			strSql.Append(" CommunName = @CommunName , ");
			strSql.Append(" CommunDll = @CommunDll , ");
			strSql.Append(" CommunParam = @CommunParam , ");
			strSql.Append(" Brand = @Brand , ");
			strSql.Append(" Mode = @Mode  ");
            strSql.Append(" where SpecialCommunParamID=@SpecialCommunParamID ");
			// SqlClient matches parameters by name, so it does not matter that
			// @SpecialCommunParamID is listed first while it appears last in the SQL text. An ID
			// that matches no row updates nothing.
			SqlParameter[] parameters = {
					new SqlParameter("@SpecialCommunParamID", SqlDbType.Int,11),
					new SqlParameter("@CommunName", SqlDbType.VarChar,50),
					new SqlParameter("@CommunDll", SqlDbType.Text),
					new SqlParameter("@CommunParam", SqlDbType.Text),
					new SqlParameter("@Brand", SqlDbType.VarChar,50),
					new SqlParameter("@Mode", SqlDbType.VarChar,50)};
			parameters[0].Value = model.SpecialCommunParamID;
			parameters[1].Value = model.CommunName;
			parameters[2].Value = model.CommunDll;
			parameters[3].Value = model.CommunParam;
			parameters[4].Value = model.Brand;
			parameters[5].Value = model.Mode;
			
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
			strSql.Append("delete from d_specialcommunparam ");
            // condition is raw SQL placed after ' where ' and must be a full predicate. An empty
            // or whitespace-only value adds no WHERE and removes every row. A null value throws on
            // Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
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
		public bool Exists(int SpecialCommunParamID)
		{
			StringBuilder strSql=new StringBuilder();
			// Counts rows carrying the given ID. A count of 1 comes back as '1' and returns true.
			// A result of '0' or null returns false.
			strSql.Append("select count(SpecialCommunParamID) from d_specialcommunparam");
			strSql.Append(" where ");
			strSql.Append(" SpecialCommunParamID = @SpecialCommunParamID  ");			
			SqlParameter[] parameters = {
					new SqlParameter("@SpecialCommunParamID", SqlDbType.Int)			};
			parameters[0].Value = SpecialCommunParamID;

			object obj = SqlExecuter.ExecuteScalar(CnString,strSql.ToString(),parameters);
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
        /// 根据条件获取单个字段
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">条件</param>
        /// <returns>单个字段</returns>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName goes directly into the select list. The Length test below means a
            // condition made only of spaces still appends ' where ' followed by those spaces.
            strSql.AppendFormat("select {0} from d_specialcommunparam ", filedName);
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
        public TELSALIA.BillCommon.Models.DataModel.Specialcommunparam GetModel(int SpecialCommunParamID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SpecialCommunParamID, CommunName, CommunDll, CommunParam, Brand, Mode  ");
			strSql.Append("  from d_specialcommunparam ");
			strSql.Append(" where SpecialCommunParamID=@SpecialCommunParamID");
			SqlParameter[] parameters = {
					new SqlParameter("@SpecialCommunParamID", SqlDbType.Int)			};
			parameters[0].Value = SpecialCommunParamID;


            // The model is created before the query but is returned only when a row is read.
            // Otherwise the method returns null.
            TELSALIA.BillCommon.Models.DataModel.Specialcommunparam model = new TELSALIA.BillCommon.Models.DataModel.Specialcommunparam();
			SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
			if(dr.Read())
			{
				// Each column is copied only when it is not SQL NULL: the reader's indexer yields
				// DBNull.Value, whose ToString is empty. The ID is parsed back from its text, so
				// 42 becomes '42' and then 42 again.
				if(dr["SpecialCommunParamID"]!=null && dr["SpecialCommunParamID"].ToString()!="")
				{
					model.SpecialCommunParamID=int.Parse(dr["SpecialCommunParamID"].ToString());
				}
				if(dr["CommunName"]!=null && dr["CommunName"].ToString()!="")
				{
					model.CommunName=dr["CommunName"].ToString();
				}
				if(dr["CommunDll"]!=null && dr["CommunDll"].ToString()!="")
				{
					model.CommunDll=dr["CommunDll"].ToString();
				}
				if(dr["CommunParam"]!=null && dr["CommunParam"].ToString()!="")
				{
					model.CommunParam=dr["CommunParam"].ToString();
				}
				if(dr["Brand"]!=null && dr["Brand"].ToString()!="")
				{
					model.Brand=dr["Brand"].ToString();
				}
				if(dr["Mode"]!=null && dr["Mode"].ToString()!="")
				{
					model.Mode=dr["Mode"].ToString();
				}
				// The reader is closed on both branches before the method returns, so the caller
				// never receives an open reader.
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
        /// 根据条件获取数据集
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_specialcommunparam");
            // Same rule as Delete: a blank condition drops the WHERE, and the whole table is
            // loaded through SqlRecordset.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            Recordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
		#endregion  Method
	}
}
