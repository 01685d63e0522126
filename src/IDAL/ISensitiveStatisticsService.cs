/*
 * Declares data access for sensitive statistics records: add and update one model, delete by
 * condition, read rows by a filter, and read them page by page with a row count for the same
 * filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层SensitiveStatisticsService
    /// </summary>
    public interface ISensitiveStatisticsService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(SensitiveStatistics model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(SensitiveStatistics model, out string strReturn);
        /// <summary>
        /// 批量删除数据
        /// </summary>
        int Delete(string condition,out string strReturn);
        /// <summary>
        /// 根据条件获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 翻页查询数据
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// Takes the same Where form as PageSelect. Passing one filter to both lets a caller size
        /// its pager; for example, 45 rows at a PageSize of 20 round up to 3 pages.
        /// </summary>
        int SelectCount(string Where);
    }
}
