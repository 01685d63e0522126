using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层ChargewarninglogService
    /// </summary>
    public interface IChargewarninglogService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Chargewarninglog model,out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Chargewarninglog model,out string strReturn);
        /// <summary>
        /// 批量删数据
        /// </summary>
        int Delete(string condition,out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ChargeWarningLogID);
        /// <summary>
        /// 取得第一个对象，参数：fiedName 字段名；参数：condition 条件(不要where)；
        /// </summary>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 取得第一个对象，参数：fiedName 字段名；参数：condition 条件(不要where)；参数：orderField 排序(不要order by)；
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Chargewarninglog GetModel(int ChargeWarningLogID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// 统计行数
        /// </summary>
        int SelectCount(string Where);
        /// <summary>
        /// 根据条件更新指定字段内容
        /// </summary>
        int UpdateContent(string Set, string Where);
    }
}
