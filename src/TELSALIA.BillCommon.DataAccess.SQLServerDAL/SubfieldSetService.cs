/*
 * Reads and writes s_SubfieldSet rows, each holding a name, a port, a PBX brand and model, and a
 * MAC address, keyed by SubfieldID. Add and the model-based Update bind values as named
 * parameters. The string-based Update, Delete, GetDataTable and GetModel run caller-written SQL
 * statements or predicates. GetModel selects every column and also fills IP address, user name,
 * password and database name fields that Add never writes. All calls use the connection string in
 * CnString.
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
	/// 数据访问类:S_SubfieldSet
	/// </summary>
    public class SubfieldSetService : ISubfieldSetService
    {
        /// <summary>
        /// Connection string for every query. It is null after the parameterless constructor until
        /// CnString is assigned.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }
		public SubfieldSetService()
        {
        }
        public SubfieldSetService(string CnString)
        {
            _CnString = CnString;
        }

		#region  Method

		/// <summary>
		/// 增加一条数据
		/// </summary>
		public int Add(TELSALIA.BillCommon.Models.DataModel.SubfieldSet model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("insert into s_SubfieldSet(");
			strSql.Append("SubfieldName,Port,PBXBrand,PBXModel,MACAddress");
			strSql.Append(") values (");
			strSql.Append("@SubfieldName,@Port,@PBXBrand,@PBXModel,@MACAddress");
			strSql.Append(") ");
			// Brand and model are written here, but Update(SubfieldSet) does not touch them, so
			// those two values are not changed by that overload.
			SqlParameter[] parameters = {
					new SqlParameter("@SubfieldName", SqlDbType.VarChar,50),
					new SqlParameter("@Port", SqlDbType.Int,11),
                    new SqlParameter("@PBXBrand",SqlDbType.VarChar,50),
                    new SqlParameter("@PBXModel",SqlDbType.VarChar,50),
                    new SqlParameter("@MACAddress",SqlDbType.VarChar,50)};
			parameters[0].Value = model.SubfieldName;
			parameters[1].Value = model.Port;
            parameters[2].Value = model.PBXBrand;
            parameters[3].Value = model.PBXModel;
            parameters[4].Value = model.MACAddress;
			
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
		public int Update(TELSALIA.BillCommon.Models.DataModel.SubfieldSet model, out string strReturn)
		{
            strReturn = string.Empty;
			StringBuilder strSql=new StringBuilder();
			strSql.Append("update s_SubfieldSet set ");
			// Only the name, port and MAC address are set, and PBXBrand and PBXModel keep their
			// stored values. The row is picked by SubfieldID, which is bound by name even though
			// it is listed first in the array.
			strSql.Append(" SubfieldName = @SubfieldName , ");
			strSql.Append(" Port = @Port , ");
            strSql.Append(" MACAddress=@MACAddress ");
            strSql.Append(" where SubfieldID = @SubfieldID  ");
			SqlParameter[] parameters = {
					new SqlParameter("@SubfieldID", SqlDbType.Int,11),
					new SqlParameter("@SubfieldName", SqlDbType.VarChar,50),
					new SqlParameter("@Port", SqlDbType.Int,11),
					new SqlParameter("@MACAddress", SqlDbType.VarChar,50)};
			parameters[0].Value = model.SubfieldID;
			parameters[1].Value = model.SubfieldName;
			parameters[2].Value = model.Port;
			parameters[3].Value = model.MACAddress;
			
            int rows = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
		}
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Update(string strSQL, out string strReturn)
        {
            // Runs the caller's complete statement unchanged, with no parameters, and returns
            // whatever SqlExecuter.ExecuteSQL returns.
            strReturn = "";
            int rows = SqlExecuter.ExecuteSQL(CnString, strSQL);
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
			strSql.Append("delete from s_SubfieldSet ");
            // condition is appended as SQL text after ' where '. An empty or whitespace-only value
            // leaves no WHERE and removes every row. A null value throws on Trim.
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
        /// 根据条件获取数据集
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM s_SubfieldSet");
            // Same WHERE rule as Delete. A blank condition loads the full table through
            // SqlRecordset.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            Recordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
		/// <summary>
        /// 根据条件获取记录
		/// </summary>
        public TELSALIA.BillCommon.Models.DataModel.SubfieldSet GetModel(string strWhere)
		{
			StringBuilder strSql=new StringBuilder();
			strSql.Append("select * ");
            // strWhere is always placed after ' where ' with no empty check. It must be a
            // non-empty predicate, because an empty string leaves a bare WHERE, which is not valid
            // SQL.
            strSql.AppendFormat(" from s_SubfieldSet where {0}", strWhere);


            TELSALIA.BillCommon.Models.DataModel.SubfieldSet model = new TELSALIA.BillCommon.Models.DataModel.SubfieldSet();
            // An empty parameter array is passed because the predicate is already written into the
            // text.
            SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, new SqlParameter[0]); 
			// Only the first matching row is mapped. A null reader or no match returns null after
			// closing any reader that exists.
			if(dr!=null && dr.Read())
			{
				// Because the query selects *, every column named below must exist in
				// s_SubfieldSet or the reader's indexer throws. SQL NULL values arrive as DBNull
				// with an empty ToString and are skipped, so those fields keep the model's
				// defaults.
				if(dr["SubfieldID"]!=null && dr["SubfieldID"].ToString()!="")
				{
					model.SubfieldID=int.Parse(dr["SubfieldID"].ToString());
				}
				if(dr["SubfieldName"]!=null && dr["SubfieldName"].ToString()!="")
				{
					model.SubfieldName=dr["SubfieldName"].ToString();
				}
                if (dr["IPAddress"] != null && dr["IPAddress"].ToString() != "")
                {
                    model.IPAddress = dr["IPAddress"].ToString();
                }
                // Port is read back through its text, so 8080 becomes '8080' and is parsed back to
                // 8080.
                if (dr["Port"] != null && dr["Port"].ToString() != "")
				{
					model.Port=int.Parse(dr["Port"].ToString());
				}
                if (dr["UserName"] != null && dr["UserName"].ToString() != "")
                {
                    model.UserName = dr["UserName"].ToString();
                }
                if (dr["PassWord"] != null && dr["PassWord"].ToString() != "")
                {
                    model.PassWord = dr["PassWord"].ToString();
                }
                if (dr["DatabaseName"] != null && dr["DatabaseName"].ToString() != "")
                {
                    model.DatabaseName = dr["DatabaseName"].ToString();
                }
				if(dr["PBXBrand"]!=null && dr["PBXBrand"].ToString()!="")
				{
					model.PBXBrand=dr["PBXBrand"].ToString();
				}
				if(dr["PBXModel"]!=null && dr["PBXModel"].ToString()!="")
				{
					model.PBXModel=dr["PBXModel"].ToString();
				}
				if(dr["MACAddress"]!=null && dr["MACAddress"].ToString()!="")
				{
					model.MACAddress=dr["MACAddress"].ToString();
				}
				dr.Close();
				return model;
			}
			else
			{
				if (dr != null)
					dr.Close();
				return null;
			}
		}
		#endregion  Method
	}
}
