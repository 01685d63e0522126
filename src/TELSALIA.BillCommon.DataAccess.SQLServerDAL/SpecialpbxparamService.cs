/*
 * Gives keyed access to d_specialpbxparam, whose rows pair a brand and a mode with a block of PBX
 * parameter text. Add inserts a row without its SpecialPbxParamID. Update, Exists and GetModel
 * each address one row by that ID, and GetModel maps it into a Specialpbxparam model. Delete,
 * GetObject and GetDataTable take caller-written SQL predicates instead. All calls use the
 * connection string in CnString and the SqlExecuter, SqlDatabase and SqlRecordset helpers.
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
	/// 数据访问类:SPECIALPBXPARAM
	/// </summary>
    public class SpecialpbxparamService : ISpecialpbxparamService
    {
        /// <summary>
        /// Connection string shared by all methods. It must be supplied through the constructor or
        /// the CnString property before the first call.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
		public SpecialpbxparamService()
        {
        }
        public SpecialpbxparamService(string CnString)
        {
            _CnString = CnString;
        }

		#region  Method
		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.Specialpbxparam model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into d_specialpbxparam(");
			// SpecialPbxParamID is left out, so the model's ID plays no part in the insert.
			strSql.Append("Brand,Mode,PbxParam");
			strSql.Append(") values (");
			strSql.Append("@Brand,@Mode,@PbxParam");
			strSql.Append(") ");
			// PbxParam is bound as Text with no declared length. Brand and Mode are VarChar with a
			// size of 50.
			SqlParameter[] parameters = {
					new SqlParameter("@Brand", SqlDbType.VarChar,50),
					new SqlParameter("@Mode", SqlDbType.VarChar,50),
					new SqlParameter("@PbxParam", SqlDbType.Text)};
			parameters[0].Value = model.Brand;
			parameters[1].Value = model.Mode;
			parameters[2].Value = model.PbxParam;
			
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
		public int Update(TELSALIA.BillCommon.Models.DataModel.Specialpbxparam model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update d_specialpbxparam set ");
			strSql.Append(" Brand = @Brand , ");
			strSql.Append(" Mode = @Mode , ");
			strSql.Append(" PbxParam = @PbxParam  ");
            strSql.Append(" where SpecialPbxParamID=@SpecialPbxParamID ");
			// Parameters are matched by name, so the ID can sit first in the array even though it
			// comes last in the statement. An ID with no matching row changes nothing.
			SqlParameter[] parameters = {
					new SqlParameter("@SpecialPbxParamID", SqlDbType.Int,11),
					new SqlParameter("@Brand", SqlDbType.VarChar,50),
					new SqlParameter("@Mode", SqlDbType.VarChar,50),
					new SqlParameter("@PbxParam", SqlDbType.Text)};
			parameters[0].Value = model.SpecialPbxParamID;
			parameters[1].Value = model.Brand;
			parameters[2].Value = model.Mode;
			parameters[3].Value = model.PbxParam;
			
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
			strSql.Append("delete from d_specialpbxparam ");
            // condition must be a complete SQL predicate, appended as text after ' where '. An
            // empty or whitespace-only value omits the WHERE and deletes all rows. A null value
            // throws on Trim.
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
		public bool Exists(int SpecialPbxParamID)
		{
			StringBuilder strSql=new StringBuilder();
			// The count of rows with this ID is read back as text. For example, '1' returns true,
			// while '0' or a null result returns false.
			strSql.Append("select count(SpecialPbxParamID) from d_specialpbxparam");
			strSql.Append(" where ");
			strSql.Append(" SpecialPbxParamID = @SpecialPbxParamID  ");			
			SqlParameter[] parameters = {
					new SqlParameter("@SpecialPbxParamID", SqlDbType.Int)			};
			parameters[0].Value = SpecialPbxParamID;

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
            // filedName is inserted as-is into the select list. The Length check below means a
            // spaces-only condition still produces ' where ' with no predicate after it.
            strSql.AppendFormat("select {0} from d_specialpbxparam ", filedName);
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
        public TELSALIA.BillCommon.Models.DataModel.Specialpbxparam GetModel(int SpecialPbxParamID)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select SpecialPbxParamID, Brand, Mode, PbxParam  ");
			strSql.Append("  from d_specialpbxparam ");
			strSql.Append(" where SpecialPbxParamID=@SpecialPbxParamID");
			SqlParameter[] parameters = {
					new SqlParameter("@SpecialPbxParamID", SqlDbType.Int)			};
			parameters[0].Value = SpecialPbxParamID;


            TELSALIA.BillCommon.Models.DataModel.Specialpbxparam model = new TELSALIA.BillCommon.Models.DataModel.Specialpbxparam();
			// Only one row is expected for a given ID. If no row is read, the reader is closed and
			// null is returned instead of the empty model.
			SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
			if(dr.Read())
			{
				// Columns holding SQL NULL come back as DBNull.Value, whose ToString is empty, so
				// they are skipped and keep the model's defaults. The ID is parsed from its text
				// form.
				if(dr["SpecialPbxParamID"]!=null && dr["SpecialPbxParamID"].ToString()!="")
				{
					model.SpecialPbxParamID=int.Parse(dr["SpecialPbxParamID"].ToString());
				}
				if(dr["Brand"]!=null && dr["Brand"].ToString()!="")
				{
					model.Brand=dr["Brand"].ToString();
				}
				if(dr["Mode"]!=null && dr["Mode"].ToString()!="")
				{
					model.Mode=dr["Mode"].ToString();
				}
				if(dr["PbxParam"]!=null && dr["PbxParam"].ToString()!="")
				{
					model.PbxParam=dr["PbxParam"].ToString();
				}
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
            strSql.Append("select * FROM d_specialpbxparam");
            // Built like Delete's statement. A blank condition loads the whole table through
            // SqlRecordset.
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
