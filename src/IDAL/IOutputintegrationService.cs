using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层OutputintegrationService
    /// </summary>
    public interface IOutputintegrationService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Outputintegration model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Outputintegration model, out string strReturn);
        /// <summary>
        /// 更新启用状态
        /// </summary>
        int UpdateState(int state, string strType, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int OutputIntegrationID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Outputintegration GetModel(int OutputIntegrationID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        System.Data.DataTable GetDataTable(string condition);
    }
}
