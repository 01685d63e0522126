/*
 * Contract for bill-info data access: a settable connection string, add, update and
 * condition-based delete with an out message, a no-argument Exists, single-field reads by
 * condition, a model fetched by bill type and a filtered DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层BillinfoService
    /// </summary>
    public interface IBillinfoService
    {
        /// <summary>
        /// Connection string read by every member of an implementation.
        /// </summary>
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(TELSALIA.BillCommon.Models.DataModel.Billinfo model,out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.Billinfo model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists();
        /// <summary>
        /// 根据条件获取对应字段值
        /// </summary>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// Same as the overload above, with an extra orderField argument.
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        TELSALIA.BillCommon.Models.DataModel.Billinfo GetModel(int billType);
        /// <summary>
        /// 得到条件筛选之后的DataTable
        /// </summary>
        DataTable GetDataTable(string condition);
    }
}
