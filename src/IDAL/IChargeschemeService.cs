using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层ChargeschemeService
    /// </summary>
    public interface IChargeschemeService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Chargescheme model,out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Chargescheme model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition,out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ChargeSchemeID);
        /// <summary>
        /// 得到一个对象浏览实体
        /// </summary>
        object GetObject(string filedName,string condition);
        /// <summary>
        /// 得到一个对象浏览实体
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Chargescheme GetModel(int ChargeSchemeID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTableByWhere(string condition);
    }
}
