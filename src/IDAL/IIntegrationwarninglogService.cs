using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层IntegrationwarninglogService
    /// </summary>
    public interface IIntegrationwarninglogService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Integrationwarninglog model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Integrationwarninglog model, out string strReturn);
        /// <summary>
        /// 删除数据
        /// </summary>
        /// <returns>0:成功 非0代表失败</returns>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int IntegrationWarningLogID);
        /// <summary>
        /// return a filed
        /// </summary>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// return a filed
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Integrationwarninglog GetModel(int IntegrationWarningLogID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
    }
}
