/*
 * Declares storage operations for goodbye-SMS warning log records. It covers add, update and
 * delete with an out message, an existence check by integer key, single-field lookups, a filtered
 * table, and paging with a count. There is no GetModel, so callers read rows only as DataTables or
 * single values.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层GoodbyeSMSWarningLogServer
    /// </summary>
    public interface IGoodbyeSMSWarningLogServer
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(GoodbyeSMSWarningLog model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(GoodbyeSMSWarningLog model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int GoodbyeSMSWarningLogID);
        /// <summary>
        /// Returns one field's value as an object for the given condition, so the caller must cast
        /// it.
        /// </summary>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// Overload that adds an ordering field for the rows matched by the condition.
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// 获取记录总数
        /// </summary>
        int SelectCount(string Where);
    }
}
