using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层WarninginfoService
    /// </summary>
    public interface IWarninginfoService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(TELSALIA.BillCommon.Models.DataModel.Warninginfo model,out string strReturn);
        /// <summary>
        /// 更新无警告信息
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.Warninginfo model,out string strReturn);
        /// <summary>
        /// 删除 无警告信息 记录
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        int Delete(string condition,out string strReturn);
        /// <summary>
        /// 是否存在无警告信息记录
        /// </summary>
        /// <returns></returns>
        bool Exists();
        /// <summary>
        /// 获得指定列的值
        /// </summary>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 获得指定列的值
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个Warninginfo对象实体
        /// </summary>
        /// <param name="warningType"></param>
        /// <returns></returns>
        TELSALIA.BillCommon.Models.DataModel.Warninginfo GetModel(int warningType);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
    }
}
