/*
 * Maintains the integer columns of d_billtype, from LocalCalls through LocalCallIn, through the
 * shared Database helpers with the connection string held in CnString. Add, Update and Delete
 * build SQL text, run it through Database.SqlExecuter.ExecuteSQL and report the helper's last
 * exception message in strReturn when the result is non-zero. Exists tests whether some row
 * matches nine given column values, GetObject reads a single scalar, GetModel maps the first
 * returned row into a Billtype, and GetDataTable returns the rows that match a raw condition. No
 * read or update targets a row by key.
 */
using System;
using System.Text;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.DataAccess.IDAL;
using TELSALIA.BillCommon.BusinessLogic.Common;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// Holds nothing but the connection string; every method passes it to the Database helpers, so
    /// CnString has to be set before the first call.
    /// </summary>
    public class BilltypeService : IBilltypeService
    {
        /// <summary>
        /// Stays null after the parameterless constructor until CnString is assigned.
        /// </summary>
        private string _CnString;

        public string CnString
        {
            get { return _CnString; }
            set { _CnString = value; }
        }

        /// <summary>
        /// Leaves the connection string unset; the caller must assign CnString afterwards.
        /// </summary>
        public BilltypeService()
        {
        }
        /// <summary>
        /// Every later query on this instance runs against this connection string.
        /// </summary>
        public BilltypeService(string CnString)
        {
            _CnString = CnString;
        }


        #region  BasicMethod



        /// <summary>
        /// 增加一条数据
        /// </summary>
        public int Add(TELSALIA.BillCommon.Models.DataModel.Billtype model, out string strReturn)
        {
            // Assigned first because an out parameter must be set on every path; it stays empty on
            // success.
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // Ten columns, with LocalCallIn last; the placeholder list and the parameter array
            // keep this order, so index 9 is LocalCallIn.
            strSql.Append("insert into d_billtype(");
            strSql.Append("LocalCalls,InternalLong,HMTLong,InternationalLong,IPLong,LocalVoice,LocalInternet,Other,BillType,LocalCallIn");
            strSql.Append(") values (");
            strSql.Append("@LocalCalls,@InternalLong,@HMTLong,@InternationalLong,@IPLong,@LocalVoice,@LocalInternet,@Other,@BillType,@LocalCallIn");
            strSql.Append(") ");
            // Every parameter is Int. Binding is by name, so the array order only has to agree
            // with the index assignments below.
            System.Data.SqlClient.SqlParameter[] parameters = { 
					new System.Data.SqlClient.SqlParameter("@LocalCalls", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@InternalLong", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@HMTLong", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@InternationalLong", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@IPLong", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@LocalVoice", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@LocalInternet", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@Other", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@BillType", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@LocalCallIn", SqlDbType.Int,11)
                                        };

            // Model values are copied unchecked; each int property always has a value, so no
            // database null is sent.
            parameters[0].Value = model.LocalCalls;
            parameters[1].Value = model.InternalLong;
            parameters[2].Value = model.HMTLong;
            parameters[3].Value = model.InternationalLong;
            parameters[4].Value = model.IPLong;
            parameters[5].Value = model.LocalVoice;
            parameters[6].Value = model.LocalInternet;
            parameters[7].Value = model.Other;
            parameters[8].Value = model.BillType;
            parameters[9].Value = model.LocalCallIn;
            // A non-zero result is treated as failure, and LastException's message is passed back
            // in strReturn alongside the same code.
            int result = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);
            if (result != 0)
            { 
                strReturn = Database.SqlExecuter.LastException.Message;
            }
            return result;
        }

        /// <summary>
        /// 修改一条数据
        /// </summary>
        public int Update( TELSALIA.BillCommon.Models.DataModel.Billtype model, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            // No where clause follows, so the ten values are written into every row of d_billtype.
            strSql.Append("update d_billtype set ");
            strSql.Append(" LocalCalls = @LocalCalls , ");
            strSql.Append(" InternalLong = @InternalLong , ");
            strSql.Append(" HMTLong = @HMTLong , ");
            strSql.Append(" InternationalLong = @InternationalLong , ");
            strSql.Append(" IPLong = @IPLong , ");
            strSql.Append(" LocalVoice = @LocalVoice , ");
            strSql.Append(" LocalInternet = @LocalInternet , ");
            strSql.Append(" Other = @Other , ");
            strSql.Append(" BillType = @BillType , ");
            // The last assignment has no trailing comma; another column added after it needs a
            // comma here first.
            strSql.Append(" LocalCallIn = @LocalCallIn  ");
           
            // Same ten Int parameters in the same order as Add, so a column change must be made in
            // both methods.
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@LocalCalls", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@InternalLong", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@HMTLong", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@InternationalLong", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@IPLong", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@LocalVoice", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@LocalInternet", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@Other", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@BillType", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@LocalCallIn", SqlDbType.Int,11)
                                        };

            parameters[0].Value = model.LocalCalls;
            parameters[1].Value = model.InternalLong;
            parameters[2].Value = model.HMTLong;
            parameters[3].Value = model.InternationalLong;
            parameters[4].Value = model.IPLong;
            parameters[5].Value = model.LocalVoice;
            parameters[6].Value = model.LocalInternet;
            parameters[7].Value = model.Other;
            parameters[8].Value = model.BillType;
            parameters[9].Value = model.LocalCallIn;

            // A non-zero result fills strReturn from LastException; zero leaves it empty.
            int result = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString(), parameters);          
            if (result != 0)
            { 
                strReturn = Database.SqlExecuter.LastException.Message;
            }           
            return result;
        }

        /// <summary>
        /// 删除一条数据
        /// </summary>
        public int Delete(string condition, out string strReturn)
        {
            strReturn = string.Empty;
            StringBuilder strSql = new StringBuilder();
            strSql.Append("delete from d_billtype ");
            // condition must not be null because Trim is called on it; it is appended verbatim
            // after where, and a blank condition deletes every row.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }   
            int result = Database.SqlExecuter.ExecuteSQL(CnString, strSql.ToString());
            if (result != 0)
            { 
                strReturn = Database.SqlExecuter.LastException.Message;
            }            
            return result;
        }

        /// <summary>
        /// 是否存在该记录
        /// </summary>
        public bool Exists(int LocalCalls, int InternalLong, int HMTLong, int InternationalLong, int IPLong, int LocalVoice, int LocalInternet, int Other, int BillType)
        {
            // Matches nine of the ten columns: LocalCallIn is not compared, so rows that differ
            // only in LocalCallIn count as the same.
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select count(*) from d_billtype");
            strSql.Append(" where ");
            strSql.Append(" LocalCalls = @LocalCalls and  ");
            strSql.Append(" InternalLong = @InternalLong and  ");
            strSql.Append(" HMTLong = @HMTLong and  ");
            strSql.Append(" InternationalLong = @InternationalLong and  ");
            strSql.Append(" IPLong = @IPLong and  ");
            strSql.Append(" LocalVoice = @LocalVoice and  ");
            strSql.Append(" LocalInternet = @LocalInternet and  ");
            strSql.Append(" Other = @Other and  ");
            strSql.Append(" BillType = @BillType  ");
            // Nine Int parameters, one for each compared column, in the order of the where clause.
            System.Data.SqlClient.SqlParameter[] parameters = {
					new System.Data.SqlClient.SqlParameter("@LocalCalls", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@InternalLong", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@HMTLong", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@InternationalLong", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@IPLong", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@LocalVoice", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@LocalInternet", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@Other", SqlDbType.Int,11),
					new System.Data.SqlClient.SqlParameter("@BillType", SqlDbType.Int,11)
                                        };
            parameters[0].Value = LocalCalls;
            parameters[1].Value = InternalLong;
            parameters[2].Value = HMTLong;
            parameters[3].Value = InternationalLong;
            parameters[4].Value = IPLong;
            parameters[5].Value = LocalVoice;
            parameters[6].Value = LocalInternet;
            parameters[7].Value = Other;
            parameters[8].Value = BillType;

            // The count comes back as a scalar and is tested as text: "2" gives true, while "0" or
            // a null scalar gives false.
            object obj = Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString(), parameters);
            if ((obj != null) && (obj.ToString() != "0"))
            {
                return true;
            }
            else
                return false;
        }

        /// <summary>
        /// 获取一个字段的值
        /// </summary>
        public object GetObject(string filedName, string condition)
        {
            StringBuilder strSql = new StringBuilder();
            // filedName is inserted as SQL text, so it may be one column or an expression.
            strSql.AppendFormat("select {0} from d_billtype ", filedName);
            // Only an empty condition leaves out the where clause; it is not trimmed, and a null
            // condition throws when Length is read.
            if (condition.Length > 0)
            {
                strSql.Append(" where ");
                strSql.Append(condition);
            }
            return Database.SqlExecuter.ExecuteScalar(CnString, strSql.ToString());
        }




        #endregion  BasicMethod
        #region  ExtensionMethod

        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        public TELSALIA.BillCommon.Models.DataModel.Billtype GetModel()
        {
            StringBuilder strSql = new StringBuilder();
            // No filter: only the first row the server returns is read and mapped, and LocalCallIn
            // is selected with the nine compared columns.
            strSql.Append("select LocalCalls, InternalLong, HMTLong, InternationalLong, IPLong, LocalVoice, LocalInternet, Other, BillType ,LocalCallIn ");
            strSql.Append("  from d_billtype ");


            TELSALIA.BillCommon.Models.DataModel.Billtype model = new TELSALIA.BillCommon.Models.DataModel.Billtype();
            System.Data.SqlClient.SqlDataReader dr = Database.SqlDatabase.GetDataReader(strSql.ToString(), CnString);
            // Read advances to that first row; false means the table is empty and the else branch
            // returns null.
            if (dr.Read() == true)
            {

                // A database null arrives as DBNull, whose ToString is empty, so that column is
                // skipped and the property keeps its default. Other values go through int.Parse on
                // their string form, which throws if the text is not an integer.
                if (dr["LocalCalls"] != null && dr["LocalCalls"].ToString() != "")
                {
                    model.LocalCalls = int.Parse(dr["LocalCalls"].ToString());
                }
                if (dr["InternalLong"] != null && dr["InternalLong"].ToString() != "")
                {
                    model.InternalLong = int.Parse(dr["InternalLong"].ToString());
                }
                if (dr["HMTLong"] != null && dr["HMTLong"].ToString() != "")
                {
                    model.HMTLong = int.Parse(dr["HMTLong"].ToString());
                }
                if (dr["InternationalLong"] != null && dr["InternationalLong"].ToString() != "")
                {
                    model.InternationalLong = int.Parse(dr["InternationalLong"].ToString());
                }
                if (dr["IPLong"] != null && dr["IPLong"].ToString() != "")
                {
                    model.IPLong = int.Parse(dr["IPLong"].ToString());
                }
                if (dr["LocalVoice"] != null && dr["LocalVoice"].ToString() != "")
                {
                    model.LocalVoice = int.Parse(dr["LocalVoice"].ToString());
                }
                if (dr["LocalInternet"] != null && dr["LocalInternet"].ToString() != "")
                {
                    model.LocalInternet = int.Parse(dr["LocalInternet"].ToString());
                }
                if (dr["Other"] != null && dr["Other"].ToString() != "")
                {
                    model.Other = int.Parse(dr["Other"].ToString());
                }
                if (dr["BillType"] != null && dr["BillType"].ToString() != "")
                {
                    model.BillType = int.Parse(dr["BillType"].ToString());
                }
                if (dr["LocalCallIn"] != null && dr["LocalCallIn"].ToString() != "")
                {
                    model.LocalCallIn = int.Parse(dr["LocalCallIn"].ToString());
                }

                // The reader is closed before the filled model is returned.
                dr.Close();
                return model;
            }
            else
            {
                // An empty table yields null, not a default model, so callers must check for null.
                dr.Close();
                return null;
            }
        }

        /// <summary>
        /// 获得数据列表
        /// </summary>
        public DataTable GetDataTable(string condition)
        {
            StringBuilder strSql = new StringBuilder();
            strSql.Append("select * FROM d_billtype");
            // condition must not be null; a blank condition returns the whole table, and other
            // text is appended verbatim after where.
            if (condition.Trim() != "")
            {
                strSql.Append(" where " + condition);
            }
            // Database.SqlRecordset runs the select, and its DataTable is returned as the method's
            // result.
            Database.SqlRecordset ssRst = new Database.SqlRecordset();
            ssRst.Open(strSql.ToString(), CnString);
            return ssRst.DataTable;

        }
        #endregion
    }
}
