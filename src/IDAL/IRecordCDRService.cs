/*
 * Declares RecordCDR data access: add a RecordCDRInfo model, update or delete rows through
 * condition text, and select named columns from a table the caller names.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层RecordCDRService
    /// </summary>
    public interface IRecordCDRService
    {
        string CnString { get; set; }
        int Add(RecordCDRInfo model, out string strReturn);
        /// <summary>
        /// 更新一条记录
        /// </summary>
        /// <param name="Set">修改后的值</param>
        /// <param name="Where">条件</param>
        /// <param name="strReturn">错误信息</param>
        /// <returns>受影响行数</returns>
        int Update(string Set, string Where, out string strReturn);
        /// <summary>
        /// Here the caller names both the columns and the table, so this member's signature does
        /// not tie it to one table.
        /// </summary>
        DataTable Select(string ColumnName, string TableName, string Where);
        /// <summary>
        /// 批量删除数据
        /// </summary>
        int Delete(string condition,out string strReturn);
    }
}
