/*
 * Declares RemotelyStorage data access: select rows by a where string, delete by an id string, add
 * a model, and update a model under a where string. Update takes strReturn before where, so
 * callers write the out argument in the middle of the call.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层RemotelyStorageService
    /// </summary>
    public interface IRemotelyStorageService
    {
        string CnString { get; set; }
        /// <summary>
        /// 查询
        /// </summary>
        DataTable Select(string where);
        /// <summary>
        /// 删除
        /// </summary>
        int Delete(string id, out string strReturn);
        /// <summary>
        /// 修改
        /// </summary>
        int Update(RemotelyStorage remotelyStorage, out string strReturn, string where);
        /// <summary>
        /// 添加
        /// </summary>
        int ADD(RemotelyStorage remotelyStorage, out string strReturn);
    }
}
