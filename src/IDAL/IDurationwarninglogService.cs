using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层DurationwarninglogService
    /// </summary>
    public interface IDurationwarninglogService
    {
        string CnString { get; set; }
        int Add(Durationwarninglog model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Durationwarninglog model, out string strReturn);
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 数据库查询-是否存在该记录-根据表中的DurationWarningLogID字段。
        /// </summary>
        /// <param name="DurationWarningLogID">DurationWarningLogID</param>
        /// <returns>存在该记录则返回True,否则返回False</returns>
        bool Exists(int DurationWarningLogID);
        /// <summary>
        /// 数据库对象实体
        /// 查询含有条件的一条记录
        /// </summary>
        /// <returns>查询结果</returns>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 数据库对象实体
        /// 查询含有条件的一条记录
        /// </summary>
        /// <returns>查询结果</returns>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 数据库对象实体
        /// 查询主键为【DurationWarningLogID】的实体对象
        /// </summary>
        /// <returns>对象实体</returns>
        Durationwarninglog GetModel(int DurationWarningLogID);
        /// <summary>
        /// 数据库对象实体
        /// 查询含有附加条件的数据集
        /// </summary>
        /// <returns>对象DataTable</returns>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 分页数据集
        /// </summary>
        /// <param name="PageIndex">当前页码</param>
        /// <param name="PageSize">每页条数</param>
        /// <param name="Where">查询条件。如（ID&lt;100 AND ID&gt;|=88）</param>
        /// <returns></returns>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// 得到数据库当前搜索的记录总条数
        /// </summary>
        /// <param name="Where">查询条件</param>
        /// <returns></returns>
        int SelectCount(string Where);
        int UpdateContent(string Set, string Where);
    }
}
