using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层DefaultcommunService
    /// </summary>
    public interface IDefaultcommunService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Defaultcommun model,out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Defaultcommun model,out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int DefaultCommunID);
        /// <summary>
        /// 获取单个字段数据
        /// </summary>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Defaultcommun GetModel(int DefaultCommunID);
        /// <summary>
        /// 获得数据表
        /// </summary>
        DataTable GetDataTable(string condition);
    }
}
