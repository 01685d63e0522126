/*
 * Wraps one SQL Server connection and transaction: BeginTrans opens the connection and starts the
 * transaction, ExecuteSQL runs statements inside it, and CommitTrans or RollbackTrans ends it and
 * closes the connection. ExecuteSQL, CommitTrans and RollbackTrans catch their errors, store them
 * in LastException and signal failure through the return value.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Database
{
    /// <summary>
    /// SQL Server事务
    /// </summary>
    public class SqlTrans
    {
        /// <summary>
        /// Set by BeginTrans and shared by the other methods, so BeginTrans must run first.
        /// </summary>
        private SqlConnection _Connection;
        private SqlTransaction _Transaction;
        private Exception _LastException;
        public Exception LastException
        {
            set { _LastException = value; }
            get { return _LastException; }
        }

        /// <summary>
        /// 开始事务
        /// </summary>
        public void BeginTrans(string cnString, IsolationLevel level)
        {
            _Connection = new SqlConnection(cnString);
            _Connection.Open();
            _Transaction = _Connection.BeginTransaction(level);
        }

        /// <summary>
        /// 在事务中执行SQL语句,成功返回0,失败返回-1
        /// </summary>
        public int ExecuteSQL(string sql, params SqlParameter[] parameters)
        {
            try
            {
                using (SqlCommand cmd = SqlDatabase.CreateCommand(_Connection, sql, parameters))
                {
                    // SqlClient rejects a command on a connection with a pending transaction
                    // unless the command is enlisted in it.
                    cmd.Transaction = _Transaction;
                    cmd.ExecuteNonQuery();
                    // A SqlParameter can belong to only one collection, so clearing lets the
                    // caller reuse the parameters.
                    cmd.Parameters.Clear();
                }
                return 0;
            }
            catch (Exception ex)
            {
                // The transaction stays open, so the caller decides whether to roll back.
                LastException = ex;
                return -1;
            }
        }

        /// <summary>
        /// 提交事务
        /// </summary>
        public bool CommitTrans()
        {
            try
            {
                _Transaction.Commit();
                return true;
            }
            catch (Exception ex)
            {
                LastException = ex;
                return false;
            }
            finally
            {
                // Closes the connection whether or not the commit succeeded, so BeginTrans is
                // needed again before further use.
                _Connection.Close();
            }
        }

        /// <summary>
        /// 回滚事务
        /// </summary>
        public void RollbackTrans()
        {
            try
            {
                _Transaction.Rollback();
            }
            catch (Exception ex)
            {
                LastException = ex;
            }
            finally
            {
                _Connection.Close();
            }
        }
    }
}
