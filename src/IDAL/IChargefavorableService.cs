using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层ChargefavorableService
    /// </summary>
    public interface IChargefavorableService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Chargefavorable model,out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Chargefavorable model,out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition,out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ChargeFavorableID);
        /// <summary>
        /// 返回任意内容的第一个列值，如果说返回的是数字，请显示转换成string
        /// </summary>
        /// <param name="filedName">字段名称</param>
        /// <param name="condition">查询条件 可为空字符串</param>
        /// <returns></returns>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 返回任意内容的第一个列值，如果说返回的是数字，请显示转换成string
        /// </summary>
        /// <param name="filedName">字段名称</param>
        /// <param name="condition">查询条件 可为空字符串</param>
        /// <param name="orderField">排序字段 可为空字符串</param>
        /// <returns></returns>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Chargefavorable GetModel(int ChargeFavorableID);
        /// <summary>
        /// 得到数据表
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        DataTable GetDataTable(string condition);
    }
}
