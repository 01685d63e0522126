using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层NumberfilterService
    /// </summary>
    public interface INumberfilterService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Numberfilter model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Numberfilter model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int NumberFilterID);
        /// <summary>
        /// 获取一个字段值
        /// </summary>
        /// <param name="filedName">字段</param>
        /// <param name="condition">条件</param>
        /// <param name="orderField">排序</param>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Numberfilter GetModel(int NumberFilterID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="condition">条件字符串</param>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 得到上一条或下一条记录的主键
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="primaryKey">主键</param>
        /// <param name="primaryValue">当前记录的主键值</param>
        /// <param name="strWhere">条件</param>
        /// <param name="orderField">排序字段</param>
        /// <param name="type">类型：上一条或下一条</param>
        /// <returns>返回主键值</returns>
        string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType type);
        /// <summary>
        /// 分页查询(ROW_NUMBER)
        /// </summary>
        /// <param name="PageIndex">当前页</param>
        /// <param name="PageSize">每页显示数</param>
        /// <param name="Where">过滤条件(不加where)</param>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// 统计总数量
        /// </summary>
        int SelectCount(string Where);
    }
}
