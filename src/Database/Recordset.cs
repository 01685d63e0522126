/*
 * Base for record sets: a subclass's Open runs a query and stores the rows in DataTable, which is
 * null until Open or a caller sets it.
 */
using System;
using System.Data;

namespace Database
{
    /// <summary>
    /// 记录集
    /// </summary>
    public abstract class Recordset
    {
        private DataTable _DataTable;
        public DataTable DataTable
        {
            set { _DataTable = value; }
            get { return _DataTable; }
        }

        /// <summary>
        /// 打开记录集
        /// </summary>
        public abstract void Open(string sql, string cnString);
    }
}
