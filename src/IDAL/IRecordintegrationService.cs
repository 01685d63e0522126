using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层RecordintegrationService
    /// </summary>
    public interface IRecordintegrationService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(TELSALIA.BillCommon.Models.DataModel.Recordintegration model,out string strReturn);
        /// <summary>
        /// 停用全部数据
        /// </summary>
        int Update(out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.Recordintegration model,out string strReturn);
        /// <summary>
        /// 删除一条或多条数据
        /// </summary>
        int Delete(string condition,out string strReturn);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        TELSALIA.BillCommon.Models.DataModel.Recordintegration GetModel();
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
    }
}
