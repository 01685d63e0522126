/*
 * Contract for bill-type data access: add, update and condition-based delete with an out message,
 * and an Exists check taking nine ints. GetObject reads one field by condition, GetModel takes no
 * argument, and GetDataTable filters by condition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层BilltypeService
    /// </summary>
    public interface IBilltypeService
    {
        /// <summary>
        /// Connection string used by every member; set it before calling them.
        /// </summary>
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(TELSALIA.BillCommon.Models.DataModel.Billtype model, out string strReturn);
        /// <summary>
        /// 修改一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.Billtype model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int LocalCalls, int InternalLong, int HMTLong, int InternationalLong, int IPLong, int LocalVoice, int LocalInternet, int Other, int BillType);
        /// <summary>
        /// 获取一个字段的值
        /// </summary>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        TELSALIA.BillCommon.Models.DataModel.Billtype GetModel();
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
    }
}
