using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层ReceivewarninglogService
    /// </summary>
    public interface IReceivewarninglogService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Receivewarninglog model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Receivewarninglog model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ReceiveWarningLogID);
        /// <summary>
        /// 返回根据2个条件获得的数据的第1个行第1列
        /// </summary>
        /// <param name="filedName">字段名称</param>
        /// <param name="condition">查询条件</param>
        /// <returns>返回查询数据的第1个行第1列</returns>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 返回根据2个条件获得的数据的第1个行第1列，并排序
        /// </summary>
        /// <param name="filedName">字段名称</param>
        /// <param name="condition">查询条件</param>
        /// <param name="orderField">排序字段及顺序</param>
        /// <returns>返回查询数据的第1个行第1列</returns>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Receivewarninglog GetModel(int ReceiveWarningLogID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 根据页码和分页条数取数据
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <returns></returns>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// 查询记录数
        /// </summary>
        /// <returns></returns>
        int SelectCount(string Where);
        int UpdateContent(string Set, string Where);
    }
}
