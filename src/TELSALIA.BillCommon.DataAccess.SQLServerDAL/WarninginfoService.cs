/*
 * WarninginfoService maps the Warninginfo model onto the d_warninginfo table. It offers an insert,
 * an update matched on WarningType, a delete by free-text condition, existence and scalar lookups,
 * a single-row load and a DataTable query, all through the Database helpers and the CnString
 * connection string. Writes return the integer from Database.SqlExecuter.ExecuteSQL and, when it
 * is nonzero, put SqlExecuter.LastException.Message into strReturn. The three TakeEffect fields
 * are the only ones routed through CommValidate.ConvertEmptyOrNull before binding, on both insert
 * and update. Update matches on WarningType and GetModel loads by it, so WarningType works as the
 * lookup key for a row here.
 */
using System;
using System.Data;
using System.Text;
using System.Data.SqlClient;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;


namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
	/// <summary>
	/// 无警告数据处理层
	/// </summary>
	public class WarninginfoService:IWarninginfoService
	{
        #region 数据库连接字符串

        /// <summary>
        /// Backing field for CnString; every query method passes it to the Database helpers.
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

        /// <summary>
        /// 无警告数据处理层
        /// </summary>
        public WarninginfoService()
		{}
        /// <summary>
        /// 无警告数据处理层
        /// </summary>
        /// <param name="CnString">连接字符串</param>
        public WarninginfoService(string CnString)
		{
            _CnString = CnString;
		}
		#endregion

        #region ++++++无警告信息操作+++++++

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Warninginfo model,out string strReturn)
        {
            //执行过程是否有错误;
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into d_warninginfo(");
			// Thirteen columns are inserted. The column list and the @ value list must stay in
			// step, and the Value assignments below index the parameter array by position.
			strSql.Append("WarningType,IsStart,BalanceDay,WarningDuration,IsAdminReceive,IsDeptReceive,IsEmployeeReceive,IsOtherReceive,Subject,Content,TakeEffectDay,TakeEffectStartTime,TakeEffectEndTime");
            strSql.Append(") values (");
            strSql.Append("@WarningType,@IsStart,@BalanceDay,@WarningDuration,@IsAdminReceive,@IsDeptReceive,@IsEmployeeReceive,@IsOtherReceive,@Subject,@Content,@TakeEffectDay,@TakeEffectStartTime,@TakeEffectEndTime");
			strSql.Append(") ");

			// The eight flag and count fields are bound as Int, Subject as VarChar(100), Content
			// as Text, TakeEffectDay as VarChar(200), and the two times as DateTime.
			SqlParameter[] parameters = {
					new SqlParameter("@WarningType", SqlDbType.Int,11),
					new SqlParameter("@IsStart", SqlDbType.Int,11),
					new SqlParameter("@BalanceDay", SqlDbType.Int,11),
					new SqlParameter("@WarningDuration", SqlDbType.Int,11),
					new SqlParameter("@IsAdminReceive", SqlDbType.Int,11),
					new SqlParameter("@IsDeptReceive", SqlDbType.Int,11),
					new SqlParameter("@IsEmployeeReceive", SqlDbType.Int,11),
					new SqlParameter("@IsOtherReceive", SqlDbType.Int,11),
					new SqlParameter("@Subject", SqlDbType.VarChar,100),
					new SqlParameter("@Content", SqlDbType.Text),
                    new SqlParameter("@TakeEffectDay", SqlDbType.VarChar,200),
                    new SqlParameter("@TakeEffectStartTime", SqlDbType.DateTime),
                    new SqlParameter("@TakeEffectEndTime", SqlDbType.DateTime)};
			parameters[0].Value = model.WarningType;
			parameters[1].Value = model.IsStart;
			parameters[2].Value = model.BalanceDay;
			parameters[3].Value = model.WarningDuration;
			parameters[4].Value = model.IsAdminReceive;
			parameters[5].Value = model.IsDeptReceive;
			parameters[6].Value = model.IsEmployeeReceive;
			parameters[7].Value = model.IsOtherReceive;
			parameters[8].Value = model.Subject;
			parameters[9].Value = model.Content;
			// Only the three TakeEffect values pass through CommValidate.ConvertEmptyOrNull; the
			// other ten are bound straight from the model.
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.TakeEffectDay);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.TakeEffectStartTime);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.TakeEffectEndTime);
             
            // A nonzero result is taken as failure and the exception message goes into strReturn;
            // the integer itself is also returned.
            int intResult = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);

            if (intResult != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }

            return intResult;
        }

        /// <summary>
        /// 更新无警告信息
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Warninginfo model,out string strReturn)
        { 
            //执行过程是否有错误;
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("update d_warninginfo set ");
			strSql.Append(" WarningType = @WarningType , ");
			strSql.Append(" IsStart = @IsStart , ");
			strSql.Append(" BalanceDay = @BalanceDay , ");
			strSql.Append(" WarningDuration = @WarningDuration , ");
			strSql.Append(" IsAdminReceive = @IsAdminReceive , ");
			strSql.Append(" IsDeptReceive = @IsDeptReceive , ");
			strSql.Append(" IsEmployeeReceive = @IsEmployeeReceive , ");
			strSql.Append(" IsOtherReceive = @IsOtherReceive , ");
			strSql.Append(" Subject = @Subject , ");
			strSql.Append(" Content = @Content,  ");
            strSql.Append(" TakeEffectDay = @TakeEffectDay , ");
            strSql.Append(" TakeEffectStartTime = @TakeEffectStartTime , ");
            strSql.Append(" TakeEffectEndTime = @TakeEffectEndTime  ");
            // Rows are matched on WarningType, which also appears in the SET list with the same
            // parameter. Every row of that type is therefore overwritten, and this method never
            // changes a row's type.
            strSql.Append(" where WarningType=@WarningType ");
			// Same thirteen parameters as Add. There is no separate ID parameter because
			// WarningType doubles as the key.
			SqlParameter[] parameters = {
					new SqlParameter("@WarningType", SqlDbType.Int,11),
					new SqlParameter("@IsStart", SqlDbType.Int,11),
					new SqlParameter("@BalanceDay", SqlDbType.Int,11),
					new SqlParameter("@WarningDuration", SqlDbType.Int,11),
					new SqlParameter("@IsAdminReceive", SqlDbType.Int,11),
					new SqlParameter("@IsDeptReceive", SqlDbType.Int,11),
					new SqlParameter("@IsEmployeeReceive", SqlDbType.Int,11),
					new SqlParameter("@IsOtherReceive", SqlDbType.Int,11),
					new SqlParameter("@Subject", SqlDbType.VarChar,100),
					new SqlParameter("@Content", SqlDbType.Text),
                    new SqlParameter("@TakeEffectDay", SqlDbType.VarChar,200),
                    new SqlParameter("@TakeEffectStartTime", SqlDbType.DateTime),
                    new SqlParameter("@TakeEffectEndTime", SqlDbType.DateTime)};
			parameters[0].Value = model.WarningType;
			parameters[1].Value = model.IsStart;
			parameters[2].Value = model.BalanceDay;
			parameters[3].Value = model.WarningDuration;
			parameters[4].Value = model.IsAdminReceive;
			parameters[5].Value = model.IsDeptReceive;
			parameters[6].Value = model.IsEmployeeReceive;
			parameters[7].Value = model.IsOtherReceive;
			parameters[8].Value = model.Subject;
			parameters[9].Value = model.Content;
			// Same conversion as in Add, so an insert and a later update store these three fields
			// the same way.
			parameters[10].Value = CommValidate.ConvertEmptyOrNull(model.TakeEffectDay);
			parameters[11].Value = CommValidate.ConvertEmptyOrNull(model.TakeEffectStartTime);
			parameters[12].Value = CommValidate.ConvertEmptyOrNull(model.TakeEffectEndTime);

            int intResult = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);

            if (intResult != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return intResult;
        }
        /// <summary>
        /// 删除 无警告信息 记录
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public int Delete(string condition,out string strReturn)
        {
            //执行过程是否有错误;
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_warninginfo ");
            // A blank condition deletes every row in d_warninginfo, and a null one throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            int intResult = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString());

            if (intResult != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return intResult;
        }

        /// <summary>
        /// 是否存在无警告信息记录
        /// </summary>
        /// <returns></returns>
        public bool Exists()
        {
            StringBuilder strSql=new StringBuilder();
            // The count has no filter and covers the whole table, so Exists reports whether any
            // warning row is stored at all.
            strSql.Append("select count(*) from d_warninginfo");
            object objResult=Database.SqlExecuter.ExecuteScalar(CnString,strSql.ToString());
            // A null scalar and a count of "0" both give false; any other text gives true.
            if (objResult != null)
            {
                if (objResult.ToString()!="0")
                {
                    return true;
                }
                else
                    return false;
            }
            return false;
        }

        /// <summary>
        /// 获得指定列的值
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql=new StringBuilder();
            // Overload without ordering. condition may be empty but not null, because its Length
            // is read.
            strSql.AppendFormat("select {0} from d_warninginfo ",filedName);
            if (condition.Length>0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return Database.SqlExecuter.ExecuteScalar(CnString,strSql.ToString(),null);
        }

        /// <summary>
        /// 获得指定列的值
        /// </summary>
        public object GetObject(string filedName, string condition, string orderField)
        {
            StringBuilder strSql = new StringBuilder();
            // Same as the two-argument overload, with ORDER BY orderField appended when that
            // string is non-empty. Neither string may be null.
            strSql.AppendFormat("select {0} from d_warninginfo ", filedName);
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            if (orderField.Length > 0)
            {
                strSql.Append(" ORDER BY ");
                strSql.Append(orderField);
            }
            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), null);
        }

        /// <summary>
        /// 得到一个Warninginfo对象实体
        /// </summary>
        /// <param name="warningType"></param>
        /// <returns></returns>
        public TELSALIA.BillCommon.Models.DataModel.Warninginfo GetModel(int warningType)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select WarningType, IsStart, BalanceDay, WarningDuration, IsAdminReceive, IsDeptReceive, IsEmployeeReceive, IsOtherReceive, Subject, Content,TakeEffectDay,TakeEffectStartTime,TakeEffectEndTime  ");
            // warningType is an int, so the text placed inside the quotes is only digits with an
            // optional sign, and the server compares it against the WarningType column.
            strSql.AppendFormat("  from d_warninginfo where WarningType='{0}'", warningType);

            TELSALIA.BillCommon.Models.DataModel.Warninginfo model = new TELSALIA.BillCommon.Models.DataModel.Warninginfo();
            // No parameter array is passed, since the value is already in the SQL text.
            SqlDataReader dr = Database.SqlDatabase.GetDataReader(strSql.ToString(), CnString);
            // Only the first matching row is read, and no match returns null.
            if (dr.Read())
            {

                // DBNull columns read as empty text and are skipped, so those fields keep the
                // model's defaults. The Int flags are parsed with int.Parse and the two times with
                // DateTime.Parse from their text form.
                if (dr["WarningType"] != null && dr["WarningType"].ToString() != "")
                {
                    model.WarningType = int.Parse(dr["WarningType"].ToString());
                }
                if (dr["IsStart"] != null && dr["IsStart"].ToString() != "")
                {
                    model.IsStart = int.Parse(dr["IsStart"].ToString());
                }
                if (dr["BalanceDay"] != null && dr["BalanceDay"].ToString() != "")
                {
                    model.BalanceDay = int.Parse(dr["BalanceDay"].ToString());
                }
                if (dr["WarningDuration"] != null && dr["WarningDuration"].ToString() != "")
                {
                    model.WarningDuration = int.Parse(dr["WarningDuration"].ToString());
                }
                if (dr["IsAdminReceive"] != null && dr["IsAdminReceive"].ToString() != "")
                {
                    model.IsAdminReceive = int.Parse(dr["IsAdminReceive"].ToString());
                }
                if (dr["IsDeptReceive"] != null && dr["IsDeptReceive"].ToString() != "")
                {
                    model.IsDeptReceive = int.Parse(dr["IsDeptReceive"].ToString());
                }
                if (dr["IsEmployeeReceive"] != null && dr["IsEmployeeReceive"].ToString() != "")
                {
                    model.IsEmployeeReceive = int.Parse(dr["IsEmployeeReceive"].ToString());
                }
                if (dr["IsOtherReceive"] != null && dr["IsOtherReceive"].ToString() != "")
                {
                    model.IsOtherReceive = int.Parse(dr["IsOtherReceive"].ToString());
                }
                if (dr["Subject"] != null && dr["Subject"].ToString() != "")
                {
                    model.Subject = dr["Subject"].ToString();
                }
                if (dr["Content"] != null && dr["Content"].ToString() != "")
                {
                    model.Content = dr["Content"].ToString();
                }
				if (dr["TakeEffectDay"]!=null && dr["TakeEffectDay"].ToString()!="")
				{
					model.TakeEffectDay = dr["TakeEffectDay"].ToString();
				}
				if (dr["TakeEffectStartTime"]!=null && dr["TakeEffectStartTime"].ToString()!="")
				{
					model.TakeEffectStartTime = DateTime.Parse(dr["TakeEffectStartTime"].ToString());
				}
				if (dr["TakeEffectEndTime"]!=null && dr["TakeEffectEndTime"].ToString()!="")
				{
					model.TakeEffectEndTime = DateTime.Parse(dr["TakeEffectEndTime"].ToString());
				}

                // The reader is closed on both the found and the not-found path.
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
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql=new StringBuilder();
            strSql.Append("select * FROM d_warninginfo");

            // A blank condition returns every row, and a null one throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // The result is the DataTable the record set holds after Open has run the query.
            Database.SqlRecordset rds = new Database.SqlRecordset();
            rds.Open(strSql.ToString(), CnString);
            return rds.DataTable;
        }

        #endregion
    }
}
