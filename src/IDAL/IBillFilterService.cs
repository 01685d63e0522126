/*
 * Contract for bill-filter data access. Add, update and delete report through an int plus a
 * message. Exists takes no key, and GetObject reads one field by condition. Paged reading pairs
 * PageSelect with SelectCount over the same Where text, so a caller can work out the number of
 * pages.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层BillFilterService
    /// </summary>
    public interface IBillFilterService
    {
        /// <summary>
        /// Connection string used by every member; it is settable, so one instance can be pointed
        /// at another database.
        /// </summary>
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(BillFilter model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(BillFilter model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists();
        /// <summary>
        /// 获得数据列表
        /// </summary>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// Same lookup as the overload above, with an extra orderField argument.
        /// </summary>
        object GetObject(string filedName, string condition,string orderField);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 获取上一个或下一个主键值
        /// </summary>
        string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, Enums.UpDownType type);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// Pass the Where given to PageSelect; 23 matching rows at PageSize 10 make 3 pages.
        /// </summary>
        int SelectCount(string Where);
    }
}
