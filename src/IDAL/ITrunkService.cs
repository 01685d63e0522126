using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层TrunkService
    /// </summary>
    public interface ITrunkService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(TELSALIA.BillCommon.Models.DataModel.Trunk model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.Trunk model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Updates(TELSALIA.BillCommon.Models.DataModel.Trunk model, string strWhere, out string strReturn);
        int Updates_new(string strSql, out string strReturn);
        int Update_OperatorID(int OperatorID, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int TrunkID);
        /// <summary>
        /// 获取第一行第一列的值
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        TELSALIA.BillCommon.Models.DataModel.Trunk GetModel(int TrunkID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 根据条件获取上一条或下一条记录
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="primaryKey">主键字段名</param>
        /// <param name="primaryValue">主键字段的当前值</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="type">UpDownType上一条或下一条</param>
        /// <returns></returns>
        string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, Enums.UpDownType type);
        /// <summary>
        /// 分页查询记录
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页记录数</param>
        /// <param name="Where">查询条件</param>
        /// <returns></returns>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// 分页查询记录
        /// </summary>
        /// <param name="PageIndex">页码</param>
        /// <param name="PageSize">每页记录数</param>
        /// <param name="Where">查询条件</param>
        /// <returns></returns>
        DataTable PageSelectZW(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// 查询记录总数
        /// </summary>
        /// <param name="Where">查询条件</param>
        int SelectCount(string Where);
    }
}
