/*
 * SQL Server Recordset: Open fills a new DataTable through a SqlDataAdapter, which opens and
 * closes the connection itself. The table is assigned only after the fill, so a failed fill keeps
 * the previous table.
 */
using System;
using System.Data;
using System.Data.SqlClient;

namespace Database
{
    /// <summary>
    /// SQL Server记录集
    /// </summary>
    public class SqlRecordset : Recordset
    {
        public override void Open(string sql, string cnString)
        {
            using (SqlDataAdapter adapter = new SqlDataAdapter(sql, cnString))
            {
                DataTable table = new DataTable();
                adapter.Fill(table);
                DataTable = table;
            }
        }
    }
}
