/*
 * Static SQL Server helpers. CreateCommand builds a command and attaches its parameters, for this
 * class and for SqlExecuter. GetDataReader returns an open reader that owns its connection.
 * GetUpDownPrimaryValue builds a max or min query for the neighbouring key and runs it through
 * SqlExecuter.ExecuteScalar. TestConnection only tries to open a connection.
 */
using System;
using System.Data;
using System.Data.SqlClient;
using TELSALIA.BillCommon.Models.CustomModel;

namespace Database
{
    /// <summary>
    /// 数据库访问
    /// </summary>
    public static class SqlDatabase
    {
        internal static SqlCommand CreateCommand(SqlConnection cn, string sql, SqlParameter[] parameters)
        {
            SqlCommand cmd = new SqlCommand(sql, cn);
            if (parameters != null)
            {
                foreach (SqlParameter p in parameters)
                {
                    // A parameter whose Value is null is not sent by ADO.NET, so the statement
                    // would fail as not supplied; DBNull.Value sends SQL NULL instead.
                    if (p.Value == null)
                    {
                        p.Value = DBNull.Value;
                    }
                    cmd.Parameters.Add(p);
                }
            }
            return cmd;
        }

        /// <summary>
        /// 返回打开的DataReader(关闭时同时关闭连接)
        /// </summary>
        public static SqlDataReader GetDataReader(string sql, string cnString, params SqlParameter[] parameters)
        {
            SqlConnection cn = new SqlConnection(cnString);
            try
            {
                SqlCommand cmd = CreateCommand(cn, sql, parameters);
                cn.Open();
                SqlDataReader reader = cmd.ExecuteReader(CommandBehavior.CloseConnection);
                // Clearing detaches the SqlParameter objects, which can belong to only one
                // command, so a caller can reuse them on another command.
                cmd.Parameters.Clear();
                return reader;
            }
            catch
            {
                // No reader exists yet to close the connection, so it is closed here before
                // rethrowing. On success the caller must close the reader to release the
                // connection.
                cn.Close();
                throw;
            }
        }

        /// <summary>
        /// 获取上一条(小于当前值的最大主键)或下一条(大于当前值的最小主键)的主键值,没有返回null
        /// </summary>
        public static object GetUpDownPrimaryValue(string tableName, string primaryKey, string primaryValue, string strWhere, Enums.UpDownType type, string cnString)
        {
            // For Up on key AdminID of table Admin this gives "select max(AdminID) from Admin
            // where AdminID < @PrimaryValue", so value 10 yields the largest key below 10; Down
            // uses min and >.
            string sql = string.Format("select {0}({1}) from {2} where {1} {3} @PrimaryValue", type == Enums.UpDownType.Up ? "max" : "min", primaryKey, tableName, type == Enums.UpDownType.Up ? "<" : ">");
            if (!string.IsNullOrEmpty(strWhere) && strWhere.Trim() != "")
            {
                // The extra condition is wrapped in parentheses so an OR inside it cannot escape
                // the key test.
                sql += " and (" + strWhere + ")";
            }
            SqlParameter parameter = new SqlParameter("@PrimaryValue", SqlDbType.Int);
            // primaryValue must parse as an int, otherwise this throws before any query runs. A
            // null result means no neighbour exists or the query failed.
            parameter.Value = int.Parse(primaryValue);
            return SqlExecuter.ExecuteScalar(cnString, sql, parameter);
        }

        /// <summary>
        /// 测试数据库连接
        /// </summary>
        public static bool TestConnection(string cnString)
        {
            try
            {
                using (SqlConnection cn = new SqlConnection(cnString))
                {
                    cn.Open();
                }
                return true;
            }
            catch
            {
                // Any exception, including a malformed connection string, counts as false.
                return false;
            }
        }
    }
}
