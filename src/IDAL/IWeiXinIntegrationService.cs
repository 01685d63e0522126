/*
 * Declares the data-access contract for WeiXinIntegration records. It covers insert, delete, an
 * existence check by AppID and lookups by condition string, and it has no update member.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层WeiXinIntegrationService
    /// </summary>
    public interface IWeiXinIntegrationService
    {
        string CnString { get; set; }
        int Add(WeiXinIntegration model,out string strReturn);
        int Delete(string condition,out string strReturn);
        /// <summary>
        /// This Delete overload takes an extra object in place of the out message string, and the
        /// contract does not fix that object's type.
        /// </summary>
        int Delete(string condition, object objTrans);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string AppID);
        Object GetObject(string filedName,string condition,string orderField);
        WeiXinIntegration GetModel();
        DataTable GetDataTable(string condition);
        Object GetObject(string filedName, string condition);
    }
}
