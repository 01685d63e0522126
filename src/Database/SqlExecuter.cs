/*
 * Runs a statement on a new connection per call, disposing the connection and the command
 * afterwards. Errors are not thrown: the exception goes into the static LastException and a
 * sentinel is returned, -1 from ExecuteSQL and null from ExecuteScalar. A success leaves
 * LastException unchanged, so read it only right after a failed result.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Database
{
    /// <summary>
    /// 执行SQL语句(成功返回0,失败返回非0并记录LastException)
    /// </summary>
    public static class SqlExecuter
    {
        private static Exception _LastException;
        public static Exception LastException
        {
            set { _LastException = value; }
            get { return _LastException; }
        }

        /// <summary>
        /// 执行SQL语句,成功返回0,失败返回-1
        /// </summary>
        public static int ExecuteSQL(string cnString, string sql, params SqlParameter[] parameters)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(cnString))
                using (SqlCommand cmd = SqlDatabase.CreateCommand(cn, sql, parameters))
                {
                    cn.Open();
                    // The affected row count is discarded, so 0 means only that no exception
                    // occurred.
                    cmd.ExecuteNonQuery();
                }
                return 0;
            }
            catch (Exception ex)
            {
                LastException = ex;
                return -1;
            }
        }

        /// <summary>
        /// 执行SQL语句,返回第一行第一列(没有或失败返回null)
        /// </summary>
        public static object ExecuteScalar(string cnString, string sql, params SqlParameter[] parameters)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(cnString))
                using (SqlCommand cmd = SqlDatabase.CreateCommand(cn, sql, parameters))
                {
                    cn.Open();
                    object result = cmd.ExecuteScalar();
                    // DBNull becomes null, so no row, a NULL first cell and a failure all return
                    // null; only LastException tells them apart.
                    return result == DBNull.Value ? null : result;
                }
            }
            catch (Exception ex)
            {
                LastException = ex;
                return null;
            }
        }
    }
}
