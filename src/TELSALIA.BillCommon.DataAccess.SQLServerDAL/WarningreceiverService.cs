/*
 * WarningreceiverService handles rows of d_warningreceiver, each holding an AdminID, a WarningType
 * and an OtherEmail text, keyed by WarningReceiverID for Update, Exists and GetModel. Writes go
 * through Database.SqlExecuter.ExecuteSQL and report a nonzero result by putting
 * LastException.Message into strReturn. Reads use ExecuteScalar, SqlDatabase.GetDataReader or
 * SqlRecordset. Add and Update route different fields through CommValidate.ConvertEmptyOrNull, so
 * the same model can be bound differently on insert and on update.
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
	/// 无警告：人员数据处理层
	/// </summary>
	public class WarningreceiverService:IWarningreceiverService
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
        /// 无警告：人员数据处理层
        /// </summary>
        public WarningreceiverService()
		{}
        /// <summary>
        /// 无警告：人员数据处理层
        /// </summary>
        /// <param name="CnString">连接字符串</param>
        public WarningreceiverService(string CnString)
		{
            _CnString = CnString;
		}
		#endregion

        #region ++++++无警告人员信息操作+++++++

        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Warningreceiver model,out string strReturn)
        {
            //执行过程是否有错误;
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("insert into d_warningreceiver(");
			// WarningReceiverID is not inserted, so its value comes from the table.
			strSql.Append("AdminID,WarningType,OtherEmail");
			strSql.Append(") values (");
			strSql.Append("@AdminID,@WarningType,@OtherEmail");
			strSql.Append(") ");

			SqlParameter[] parameters = {
					new SqlParameter("@AdminID", SqlDbType.Int,11),
					new SqlParameter("@WarningType", SqlDbType.Int,11),
					new SqlParameter("@OtherEmail", SqlDbType.VarChar,200)};
			// On insert, AdminID and WarningType pass through CommValidate.ConvertEmptyOrNull
			// while OtherEmail is bound as given.
			parameters[0].Value = CommValidate.ConvertEmptyOrNull(model.AdminID);
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.WarningType);
			parameters[2].Value = model.OtherEmail;

            // A nonzero result is taken as failure and the exception message goes into strReturn.
            int intResult = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);

            if (intResult != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return intResult;
        }

        /// <summary>
        /// 更新无警告人员信息
        /// </summary>
        public int Update(TELSALIA.BillCommon.Models.DataModel.Warningreceiver model,out string strReturn)
        { 
            //执行过程是否有错误;
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
			strSql.Append("update d_warningreceiver set ");
			strSql.Append(" AdminID = @AdminID , ");
			strSql.Append(" WarningType = @WarningType , ");
			strSql.Append(" OtherEmail = @OtherEmail  ");
			// The row is chosen by WarningReceiverID, and all three other columns are overwritten.
			strSql.Append(" where WarningReceiverID=@WarningReceiverID ");
			SqlParameter[] parameters = {
					new SqlParameter("@WarningReceiverID", SqlDbType.Int,11),
					new SqlParameter("@AdminID", SqlDbType.Int,11),
					new SqlParameter("@WarningType", SqlDbType.Int,11),
					new SqlParameter("@OtherEmail", SqlDbType.VarChar,200)};
			parameters[0].Value = model.WarningReceiverID;
			// Here AdminID and OtherEmail are converted while WarningType is bound directly, which
			// is the reverse of Add for WarningType and OtherEmail.
			parameters[1].Value = CommValidate.ConvertEmptyOrNull(model.AdminID);
			parameters[2].Value = model.WarningType;
			parameters[3].Value = CommValidate.ConvertEmptyOrNull(model.OtherEmail);

            int intResult = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);

            if (intResult != 0)
            {
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return intResult;
        }
        /// <summary>
        /// 删除 无警告人员信息 记录
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        public int Delete(string condition,out string strReturn)
        {
            //执行过程是否有错误;
            strReturn = string.Empty;
            StringBuilder strSql=new StringBuilder();
			strSql.Append("delete from d_warningreceiver ");
            // A blank condition deletes every row in d_warningreceiver, and a null one throws on
            // Trim.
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
        /// 是否存在无警告人员信息记录
        /// </summary>
        /// <param name="WarningReceiverID"></param>
        /// <returns></returns>
        public bool Exists(int WarningReceiverID)
        {
            StringBuilder strSql=new StringBuilder();
            // Counts rows with the given ID through a bound Int parameter. A null scalar or "0"
            // gives false; anything else gives true.
            strSql.Append("select count(WarningReceiverID) from d_warningreceiver");
            strSql.Append(" where ");
			strSql.Append(" WarningReceiverID = @WarningReceiverID  ");
			SqlParameter[] parameters = {
					new SqlParameter("@WarningReceiverID", SqlDbType.Int)};
			parameters[0].Value = WarningReceiverID;

            object objResult=Database.SqlExecuter.ExecuteScalar(CnString,strSql.ToString(),parameters);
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
            // condition may be empty but not null, because its Length is read.
            strSql.AppendFormat("select {0} from d_warningreceiver ",filedName);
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
            strSql.AppendFormat("select {0} from d_warningreceiver ", filedName);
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
        /// 得到一个Warningreceiver对象实体
        /// </summary>
        /// <param name="WarningReceiverID"></param>
        /// <returns></returns>
        public TELSALIA.BillCommon.Models.DataModel.Warningreceiver GetModel(int WarningReceiverID)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select WarningReceiverID, AdminID, WarningType, OtherEmail  ");
            strSql.Append("  from d_warningreceiver ");
            // The ID is bound as an Int parameter rather than formatted into the text.
            strSql.Append(" where WarningReceiverID=@WarningReceiverID");
            SqlParameter[] parameters = {
					new SqlParameter("@WarningReceiverID", SqlDbType.Int)};
            parameters[0].Value = WarningReceiverID;

            TELSALIA.BillCommon.Models.DataModel.Warningreceiver model = new TELSALIA.BillCommon.Models.DataModel.Warningreceiver();
            SqlDataReader dr =Database.SqlDatabase.GetDataReader(strSql.ToString(), CnString,parameters);
            // Only the first row is read, and an unknown ID returns null.
            if (dr.Read())
            {

                // DBNull columns read as empty text and are skipped, so those fields keep the
                // defaults of the new model. The ID columns are parsed back with int.Parse.
                if (dr["WarningReceiverID"] != null && dr["WarningReceiverID"].ToString() != "")
                {
                    model.WarningReceiverID = int.Parse(dr["WarningReceiverID"].ToString());
                }
                if (dr["AdminID"] != null && dr["AdminID"].ToString() != "")
                {
                    model.AdminID = int.Parse(dr["AdminID"].ToString());
                }
                if (dr["WarningType"] != null && dr["WarningType"].ToString() != "")
                {
                    model.WarningType = int.Parse(dr["WarningType"].ToString());
                }
                if (dr["OtherEmail"] != null && dr["OtherEmail"].ToString() != "")
                {
                    model.OtherEmail = dr["OtherEmail"].ToString();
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
            strSql.Append("select * FROM d_warningreceiver");

            // A blank condition returns every row, and a null one throws on Trim.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            Database.SqlRecordset rds = new Database.SqlRecordset();
            rds.Open(strSql.ToString(), CnString);
            return rds.DataTable;
        }

        #endregion
    }
}
