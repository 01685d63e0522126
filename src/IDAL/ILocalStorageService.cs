using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层LocalStorageService
    /// </summary>
    public interface ILocalStorageService
    {
        string CnString { get; set; }
        /// <summary>添加本地存储设置
        /// </summary>
        /// <param name="localStorage">本地存储实体</param>
        /// <param name="strReturn">返回错误信息</param>
        /// <returns>返回执行结果</returns>
        int ADD(TELSALIA.BillCommon.Models.DataModel.LocalStorage localStorage, out string strReturn);
        /// <summary>根据条件查询本地存储设置
        ///
        /// </summary>
        /// <param name="where">条件</param>
        /// <returns>返回本地存储设置</returns>
        DataTable Select(string where);
        /// <summary>修改本地存储设置
        ///
        /// </summary>
        /// <param name="localStorage">本地存储实体</param>
        /// <param name="strReturn">返回错误信息</param>
        /// <returns>返回执行结果</returns>
        int Update(TELSALIA.BillCommon.Models.DataModel.LocalStorage localStorage, out string strReturn);
    }
}
