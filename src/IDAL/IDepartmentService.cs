using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层DepartmentService
    /// </summary>
    public interface IDepartmentService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Department model, out string strReturn);
        /// <summary>
        /// 增加一条数据 并返回ID
        /// </summary>
        int Add_GetID(Department model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Department model, out string strReturn);
        /// <summary>
        /// 修改上级部门
        /// </summary>
        int UpdateParentDepartmentID(string name, string ID, string DepartmentID, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int DepartmentID);
        /// <summary>
        /// 获取单个字段的值
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">条件</param>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 获取单个字段的值
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">条件</param>
        /// <param name="orderField">排序字段</param>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 获得数据实体
        /// </summary>
        Department GetModel(int DepartmentID);
        /// <summary>
        /// 获取列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 获取列表(New)
        /// </summary>
        System.Data.DataTable GetDataTable_New(string condition);
        /// <summary>
        /// 获取上个或下个实体
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="primaryKey">表的主键名</param>
        /// <param name="primaryValue">主键值</param>
        /// <param name="strWhere">条件</param>
        /// <param name="orderField">order by 括号中的信息</param>
        /// <param name="type">上面或者下个标示</param>
        string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, Enums.UpDownType type);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// 根据条件获取表中所有数据
        /// </summary>
        /// <param name="Where">条件</param>
        DataTable GetTableOne(string Where);
        /// <summary>
        /// 获取总数
        /// </summary>
        int SelectCount(string Where);
    }
}
