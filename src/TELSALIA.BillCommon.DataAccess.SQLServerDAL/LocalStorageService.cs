/*
 * Stores and reads local storage settings in the d_LocalStorage table through the SqlExecuter and
 * SqlRecordset helpers, which run against the connection string held in CnString. ADD and Update
 * send the same five parameterised columns, taken from the LocalStorage model's properties ending
 * in 1. Both report failure as a nonzero result and put the helper's last exception message in
 * strReturn. Select appends a caller-supplied filter fragment to a fixed query and returns the
 * resulting DataTable.
 */
using TELSALIA.BillCommon.DataAccess.IDAL;
using System.Data.SqlClient;
using Database;
using System.Data;
using System.Linq;
namespace TELSALIA.BillCommon.DataAccess.SQLServerDAL
{
    /// <summary>
    /// 本地存储管理功能接口实现类
    /// </summary>
    public class LocalStorageService : ILocalStorageService
    {
        #region  属性
        /// <summary>
        /// Connection string read by every method in this class; the constructor and the CnString
        /// setter both write it.
        /// </summary>
        private string _CnString;
        public string CnString
        {
            get
            {
                return _CnString;
            }
            set
            {
                _CnString = value;
            }
        }
        #endregion

        #region 构造函数
        public LocalStorageService(string CnString)
        {
            this._CnString = CnString;
        }        
        #endregion

        #region 接口方法实现
        /// <summary>添加本地存储设置
        /// </summary>
        /// <param name="localStorage">本地存储实体</param>
        /// <param name="strReturn">返回错误信息</param>
        /// <returns>返回执行结果</returns>
        public int ADD(TELSALIA.BillCommon.Models.DataModel.LocalStorage localStorage, out string strReturn)
        {
            strReturn = string.Empty;
            // The column list and the value list line up one to one, so the parameters array below
            // must keep the same five names.
            string strSql = @"insert into d_LocalStorage(StorageHardDisk,DateDelete,HardDiskDelete,StorageStatus,DefaultPath) 
                             values(@StorageHardDisk,@DateDelete,@HardDiskDelete,@StorageStatus,@DefaultPath)";

            SqlParameter[] parameters = new SqlParameter[]
                {
                    new SqlParameter("@StorageHardDisk",SqlDbType.NVarChar,50),
                    new SqlParameter("@DateDelete",SqlDbType.Int,11),
                    new SqlParameter("@HardDiskDelete",SqlDbType.Int,11),
                    new SqlParameter("@StorageStatus",SqlDbType.Int,11),
                     new SqlParameter("@DefaultPath",SqlDbType.Text)
                };
            // Values are set by array index, so indexes 0 to 4 must match the order in which the
            // parameters were declared above.
            parameters[0].Value = localStorage.StorageHardDisk1;
            parameters[1].Value = localStorage.DateDelete1;
            parameters[2].Value = localStorage.HardDiskDelete1;
            parameters[3].Value = localStorage.StorageStatus1;
            parameters[4].Value = localStorage.DefaultPath1;
            int result = SqlExecuter.ExecuteSQL(CnString, strSql, parameters);
            // A nonzero result is taken as failure and strReturn receives
            // SqlExecuter.LastException.Message; on zero, strReturn stays empty.
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        /// <summary>根据条件查询本地存储设置
        /// 
        /// </summary>
        /// <param name="where">条件</param>
        /// <returns>返回本地存储设置</returns>
        public DataTable Select(string where)
        {
            SqlRecordset oRecordset = new SqlRecordset();
            // The filter is added after "where 1=1", so it must be a bare condition without its
            // own where keyword. For example, "StorageStatus=1" gives "... where 1=1  and
            // StorageStatus=1". An empty string returns every row, and a null one throws on
            // .Length.
            if (where.Length > 0)
            {
                where = " and " + where;
            }
            string sql = "select * from d_LocalStorage where 1=1 " + where;
            oRecordset.Open(sql, CnString);
            return oRecordset.DataTable;
        }
        /// <summary>修改本地存储设置
        /// 
        /// </summary>
        /// <param name="localStorage">本地存储实体</param>
        /// <param name="strReturn">返回错误信息</param>
        /// <returns>返回执行结果</returns>
        public int Update(TELSALIA.BillCommon.Models.DataModel.LocalStorage localStorage, out string strReturn)
        {
            strReturn = string.Empty;
            // The statement has no where clause, so the five values are written to every row of
            // d_LocalStorage.
            string strSql = @"update d_LocalStorage set StorageHardDisk=@StorageHardDisk,
                              DateDelete=@DateDelete,HardDiskDelete=@HardDiskDelete,StorageStatus=@StorageStatus,DefaultPath=@DefaultPath";
            SqlParameter[] parameters = new SqlParameter[]
                {
                    new SqlParameter("@StorageHardDisk",SqlDbType.VarChar,50),
                    new SqlParameter("@DateDelete",SqlDbType.Int,11),
                    new SqlParameter("@HardDiskDelete",SqlDbType.Int,11),
                    new SqlParameter("@StorageStatus",SqlDbType.Int,11),
                     new SqlParameter("@DefaultPath",SqlDbType.Text)
                };
            parameters[0].Value =localStorage.StorageHardDisk1;
            parameters[1].Value = localStorage.DateDelete1;
            parameters[2].Value = localStorage.HardDiskDelete1;
            parameters[3].Value = localStorage.StorageStatus1;
            parameters[4].Value = localStorage.DefaultPath1;
            // Same result convention as ADD: a nonzero result fills strReturn from
            // SqlExecuter.LastException, and zero leaves it empty.
            int result = SqlExecuter.ExecuteSQL(CnString, strSql, parameters);
            if (result != 0)
            {
                strReturn = SqlExecuter.LastException.Message;
            }
            return result;
        }
        
        #endregion
    }
}
