/*
 * Reads and writes rows of d_resourceoccupylog in the SQL Server database named by CnString. Each
 * row holds CPU and memory figures, run times, a send time, a review user and text, an upload
 * state, and subfield and PBX details. Add and the model-based Update bind every field as a named
 * parameter after CommValidate.ConvertEmptyOrNull, and GetModel maps one row back onto a
 * Resourceoccupylog. The other methods build SQL from caller text: Delete, GetObject and both
 * GetDataTable overloads take conditions, and one Update overload also takes table and column
 * names, so it can write review data into any table. Results come from the static SqlExecuter,
 * SqlDatabase and SqlRecordset helpers, and the connection string must be set before any call.
 */
using System;
using System.Linq;
using System.Text;
using System.Data;
using Database;
using System.Data.SqlClient;
using TELSALIA.BillCommon.BusinessLogic.Common;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// The only state is the connection string, so each method is a single round trip that depends
    /// on nothing an earlier call left behind.
    /// </summary>
    public class ResourceoccupylogService : IResourceoccupylogService
    {
        /// <summary>
        /// Backing field for CnString; it stays null after the parameterless constructor until the
        /// property is assigned.
        /// </summary>
        private string _CnString;
        /// <summary>
        /// 数据库连接字符串
        /// </summary>
        public string CnString
        {
            set { _CnString = value; }
            get { return _CnString; }
        }

        public ResourceoccupylogService()
        {
        }

        /// <summary>
        /// Stores the connection string that every query of this instance uses.
        /// </summary>
        public ResourceoccupylogService(string CnString)
        {
            _CnString = CnString;
        }

        #region  BasicMethod

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(Resourceoccupylog model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // ResourceOccupyLogID is not in the column list, so its value is left to the database,
            // and no identity is selected afterwards; the caller gets ExecuteSQL's result, not a
            // new key.
            strSql.Append("insert into d_resourceoccupylog(");
            strSql.Append("CPUAmount,CPUOccupancyRates,MemoryAmount,MemoryOccupancyRates,SoftRunTime,SystemRunTime,SendTime,ExamineUser,ExamineContent,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel");
            strSql.Append(") values (");
            strSql.Append("@CPUAmount,@CPUOccupancyRates,@MemoryAmount,@MemoryOccupancyRates,@SoftRunTime,@SystemRunTime,@SendTime,@ExamineUser,@ExamineContent,@UploadState,@SubfieldID,@SubfieldName,@PBXBrand,@PBXModel");
            strSql.Append(") ");

            // Positions 0 to 13 follow the column list, and the index assignments below depend on
            // that order.
            SqlParameter[] parameters = {
					new SqlParameter("@CPUAmount", SqlDbType.Decimal,9)
					,new SqlParameter("@CPUOccupancyRates", SqlDbType.Decimal,9)
					,new SqlParameter("@MemoryAmount", SqlDbType.Int,11)
					,new SqlParameter("@MemoryOccupancyRates", SqlDbType.Int,11)
					,new SqlParameter("@SoftRunTime", SqlDbType.VarChar,255)
					,new SqlParameter("@SystemRunTime", SqlDbType.VarChar,255)
					,new SqlParameter("@SendTime", SqlDbType.DateTime)
					,new SqlParameter("@ExamineUser", SqlDbType.VarChar,50)
					,new SqlParameter("@ExamineContent", SqlDbType.Text)
					,new SqlParameter("@UploadState", SqlDbType.Int,11)
                    ,new SqlParameter("@SubfieldID", SqlDbType.VarChar,50)
                    ,new SqlParameter("@SubfieldName",SqlDbType.VarChar,50)
             		,new SqlParameter("@PBXBrand", SqlDbType.VarChar,50)
					,new SqlParameter("@PBXModel", SqlDbType.VarChar,50)	
                                        };
            // Every value, including SendTime and the numeric fields, goes through
            // CommValidate.ConvertEmptyOrNull before it is bound.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.CPUAmount);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CPUOccupancyRates);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.MemoryAmount);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.MemoryOccupancyRates);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.SoftRunTime);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.SystemRunTime);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

            // The value from ExecuteSQL is returned to the caller unchanged.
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
        public int Update(Resourceoccupylog model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // All fourteen data columns are overwritten from the model, so a caller who wants to
            // change one field must first load the rest, for example through GetModel; otherwise
            // the other columns get whatever the model holds.
            strSql.Append("update d_resourceoccupylog set ");
            strSql.Append(" CPUAmount = @CPUAmount , ");
            strSql.Append(" CPUOccupancyRates = @CPUOccupancyRates , ");
            strSql.Append(" MemoryAmount = @MemoryAmount , ");
            strSql.Append(" MemoryOccupancyRates = @MemoryOccupancyRates , ");
            strSql.Append(" SoftRunTime = @SoftRunTime , ");
            strSql.Append(" SystemRunTime = @SystemRunTime , ");
            strSql.Append(" SendTime = @SendTime , ");
            strSql.Append(" ExamineUser = @ExamineUser , ");
            strSql.Append(" ExamineContent = @ExamineContent , ");
            strSql.Append(" UploadState = @UploadState , ");
            strSql.Append(" SubfieldID = @SubfieldID , ");
            strSql.Append(" SubfieldName = @SubfieldName , ");
            strSql.Append(" PBXBrand = @PBXBrand , ");
            strSql.Append(" PBXModel = @PBXModel ");
            strSql.Append(" where ResourceOccupyLogID=@ResourceOccupyLogID ");

            // The key parameter sits at index 0 even though the SQL uses it last; names tie
            // parameters to placeholders, so only the index assignments below must agree with this
            // array.
            SqlParameter[] parameters = {
					new SqlParameter("@ResourceOccupyLogID", SqlDbType.Int,11),
					new SqlParameter("@CPUAmount", SqlDbType.Decimal,9),
					new SqlParameter("@CPUOccupancyRates", SqlDbType.Decimal,9),
					new SqlParameter("@MemoryAmount", SqlDbType.Int,11),
					new SqlParameter("@MemoryOccupancyRates", SqlDbType.Int,11),
					new SqlParameter("@SoftRunTime", SqlDbType.VarChar,255),
					new SqlParameter("@SystemRunTime", SqlDbType.VarChar,255),
					new SqlParameter("@SendTime", SqlDbType.DateTime),
					new SqlParameter("@ExamineUser", SqlDbType.VarChar,50),
					new SqlParameter("@ExamineContent", SqlDbType.Text),
					new SqlParameter("@UploadState", SqlDbType.Int,11),
                    new SqlParameter("@SubfieldID", SqlDbType.VarChar,50),
                    new SqlParameter("@SubfieldName",SqlDbType.VarChar,50),
             		new SqlParameter("@PBXBrand", SqlDbType.VarChar,50),
					new SqlParameter("@PBXModel", SqlDbType.VarChar,50)};
            // Index 0 is the key, so each data field sits one place later than in Add.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.ResourceOccupyLogID);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.CPUAmount);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(model.CPUOccupancyRates);
            parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.MemoryAmount);
            parameters[4].Value = CommValidate.ConvertEmptyOrNull(model.MemoryOccupancyRates);
            parameters[5].Value = CommValidate.ConvertEmptyOrNull(model.SoftRunTime);
            parameters[6].Value = CommValidate.ConvertEmptyOrNull(model.SystemRunTime);
            parameters[7].Value = CommValidate.ConvertEmptyOrNull(model.SendTime);
            parameters[8].Value = CommValidate.ConvertEmptyOrNull(model.ExamineUser);
            parameters[9].Value = CommValidate.ConvertEmptyOrNull(model.ExamineContent);
            parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.UploadState);
            parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldID);
            parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.SubfieldName);
            parameters[13].Value = CommValidate.ConvertEmptyOrNull(model.PBXBrand);
            parameters[14].Value = CommValidate.ConvertEmptyOrNull(model.PBXModel);

            int rows = SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (rows != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return rows;
        }

        /// <summary>
        /// 更新批复和批复内容
        /// </summary>
        /// <param name="tableName">批复表名称</param>
        /// <param name="fieldName">批复字段String</param>
        /// <param name="id">批复的字段ID</param>
        /// <param name="fieldName_ID">批复的ID字段名称</param>
        /// <param name="examineUser">批复人</param>
        /// <param name="content">批复内容</param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        public int Update(string tableName, string fieldName,int id,string fieldName_ID,string examineUser, string content, out string strReturn)
        {
            // fieldName holds one or two column names separated by a comma. With two or more, the
            // first column receives examineUser and the second receives content, and any further
            // names are ignored. With one, only content is written.
            string[] fields= fieldName.Split(',');
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // For tableName "d_resourceoccupylog", fieldName "ExamineUser,ExamineContent",
            // fieldName_ID "ResourceOccupyLogID" and id 7, the text becomes update
            // d_resourceoccupylog set  ExamineUser = @ExamineUser ,  ExamineContent =
            // @ExamineContent  where ResourceOccupyLogID=@ID, with @ID bound to 7.
            strSql.AppendFormat("update {0} set ",tableName);
            if (fields.Length > 1)
            {
                strSql.AppendFormat(" {0} = @ExamineUser , ",fields[0]);
                strSql.AppendFormat(" {0} = @ExamineContent ", fields[1]);
            }
            else
            {
                strSql.AppendFormat(" {0} = @ExamineContent ", fields[0]);
            }
            strSql.AppendFormat(" where {0}=@ID ",fieldName_ID);

            // @ExamineUser is added in both forms, even when the single-column SQL does not refer
            // to it.
            SqlParameter[] parameters = {
					new SqlParameter("@ID", SqlDbType.Int,11),
					new SqlParameter("@ExamineUser", SqlDbType.VarChar,50),
					new SqlParameter("@ExamineContent", SqlDbType.Text)};
            // @ID is bound as Int, so the column named by fieldName_ID is compared with an
            // integer.
            parameters[0].Value = CommValidate.ConvertEmptyOrNull(id);
            parameters[1].Value = CommValidate.ConvertEmptyOrNull(examineUser);
            parameters[2].Value = CommValidate.ConvertEmptyOrNull(content);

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
            StringBuilder strSql = new StringBuilder();
            // A blank or whitespace-only condition drops the where clause, so every row of
            // d_resourceoccupylog is removed; a null condition throws on Trim before any SQL is
            // built.
            strSql.Append("delete from d_resourceoccupylog ");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // No parameter array is passed, because the condition text carries its own values.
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
        public bool Exists(int ResourceOccupyLogID)
        {
            StringBuilder strSql = new StringBuilder();
            // count always yields one row, so the scalar is the number of matching rows; it is
            // compared as text, and anything other than "0" means the record exists.
            strSql.Append("select count(ResourceOccupyLogID) from d_resourceoccupylog");
            strSql.Append(" where ");
            strSql.Append(" ResourceOccupyLogID = @ResourceOccupyLogID  ");
            SqlParameter[] parameters = {
					new SqlParameter("@ResourceOccupyLogID", SqlDbType.Int)			};
            parameters[0].Value = ResourceOccupyLogID;

            object obj = SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            // A null scalar counts as not found.
            if (obj != null)
            {
                if (obj.ToString() != "0")
                {
                    return true;
                }
            }

            return false;

        }

        /// <summary>
        /// 返回数据库first column  first row的单个值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName may be a column or any select-list expression such as max(SendTime); the
            // caller receives the first column of the first row.
            strSql.AppendFormat("select {0} from d_resourceoccupylog ",filedName);
            // A null condition throws here; an empty one queries the whole table.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }

            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }

        /// <summary>
        /// 返回数据库first column  first row的单个值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition">为空表示查询全部</param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} from d_resourceoccupylog ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            // Only the first row's value is returned, so orderField decides which row supplies it;
            // for example filedName "CPUOccupancyRates" with orderField "SendTime desc" yields the
            // latest reading.
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }

            return SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }
        /// <summary>
        /// Loads one row by key and copies each non-NULL column onto a new Resourceoccupylog,
        /// returning null when no row matches.
        /// </summary>
        public Resourceoccupylog GetModel(int ResourceOccupyLogID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select ResourceOccupyLogID, CPUAmount, CPUOccupancyRates, MemoryAmount, MemoryOccupancyRates, SoftRunTime, SystemRunTime, SendTime, ExamineUser, ExamineContent,UploadState,SubfieldID,SubfieldName,PBXBrand,PBXModel  ");
            strSql.Append("  from d_resourceoccupylog ");
            strSql.Append(" where ResourceOccupyLogID=@ResourceOccupyLogID");
            SqlParameter[] parameters = {
					new SqlParameter("@ResourceOccupyLogID", SqlDbType.Int)			};
            parameters[0].Value = ResourceOccupyLogID;

            Resourceoccupylog model = new Resourceoccupylog();
            // The reader is closed on both branches below before the method returns.
            SqlDataReader dr = SqlDatabase.GetDataReader(strSql.ToString(), CnString, parameters);
            if (dr.Read())
            {

                // A NULL column comes back as DBNull, whose ToString is empty, so the empty-string
                // test is what skips it and leaves the model property at its default.
                if (dr["ResourceOccupyLogID"] != null && dr["ResourceOccupyLogID"].ToString() != "")
                {
                    model.ResourceOccupyLogID = int.Parse(dr["ResourceOccupyLogID"].ToString());
                }
                if (dr["CPUAmount"] != null && dr["CPUAmount"].ToString() != "")
                {
                    // Decimal, int and DateTime columns are turned into text and parsed back, and
                    // both steps use the current culture.
                    model.CPUAmount = decimal.Parse(dr["CPUAmount"].ToString());
                }
                if (dr["CPUOccupancyRates"] != null && dr["CPUOccupancyRates"].ToString() != "")
                {
                    model.CPUOccupancyRates = decimal.Parse(dr["CPUOccupancyRates"].ToString());
                }
                if (dr["MemoryAmount"] != null && dr["MemoryAmount"].ToString() != "")
                {
                    model.MemoryAmount = int.Parse(dr["MemoryAmount"].ToString());
                }
                if (dr["MemoryOccupancyRates"] != null && dr["MemoryOccupancyRates"].ToString() != "")
                {
                    model.MemoryOccupancyRates = int.Parse(dr["MemoryOccupancyRates"].ToString());
                }
                if (dr["SoftRunTime"] != null && dr["SoftRunTime"].ToString() != "")
                {
                    model.SoftRunTime = dr["SoftRunTime"].ToString();
                }
                if (dr["SystemRunTime"] != null && dr["SystemRunTime"].ToString() != "")
                {
                    model.SystemRunTime = dr["SystemRunTime"].ToString();
                }
                if (dr["SendTime"] != null && dr["SendTime"].ToString() != "")
                {
                    model.SendTime = DateTime.Parse(dr["SendTime"].ToString());
                }
                if (dr["ExamineUser"] != null && dr["ExamineUser"].ToString() != "")
                {
                    model.ExamineUser = dr["ExamineUser"].ToString();
                }
                if (dr["ExamineContent"] != null && dr["ExamineContent"].ToString() != "")
                {
                    model.ExamineContent = dr["ExamineContent"].ToString();
                }
                if (dr["UploadState"] != null && dr["UploadState"].ToString() != "")
                {
                    model.UploadState = int.Parse(dr["UploadState"].ToString());
                }
                if (dr["SubfieldID"] != null && dr["SubfieldID"].ToString() != "")
                {
                    model.SubfieldID = dr["SubfieldID"].ToString();
                }
                if (dr["SubfieldName"] != null && dr["SubfieldName"].ToString() != "")
                {
                    model.SubfieldName = dr["SubfieldName"].ToString();
                }
                if (dr["PBXBrand"] != null && dr["PBXBrand"].ToString() != "")
                {
                    model.PBXBrand = dr["PBXBrand"].ToString();
                }
                if (dr["PBXModel"] != null && dr["PBXModel"].ToString() != "")
                {
                    model.PBXModel = dr["PBXModel"].ToString();
                }
                dr.Close();
                return model;
            }
            else
            {
                dr.Close();
                // When no row has that key, the result is null, not an empty model.
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // All columns are returned, and the condition is appended as raw SQL text; a blank one
            // returns the whole table.
            strSql.Append("select * FROM d_resourceoccupylog");
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // SqlRecordset runs the query on Open and exposes the rows through its DataTable
            // property.
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }

        /// <summary>
        /// 根据条件查询数据库
        /// </summary>
        /// <param name="fieldName">字段</param>
        /// <param name="dataName">表</param>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public DataTable GetDataTable(string fieldName, string dataName, string condition)
        {
            // Selects fieldName from any table or view named by dataName, not only
            // d_resourceoccupylog; for example fieldName "SubfieldID,SubfieldName", dataName
            // "d_resourceoccupylog" and condition "UploadState=0" give select
            // SubfieldID,SubfieldName FROM d_resourceoccupylog where UploadState=0.
            StringBuilder strSql = new StringBuilder();
            strSql.AppendFormat("select {0} FROM {1}",fieldName,dataName);
            // A blank condition returns every row of dataName, and a null one throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            SqlRecordset rs = new SqlRecordset();
            rs.Open(strSql.ToString(), CnString);
            return rs.DataTable;
        }
        #endregion  BasicMethod
    }
}
