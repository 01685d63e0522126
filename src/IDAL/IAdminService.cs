using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层AdminService
    /// </summary>
    public interface IAdminService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        object Add(Admin model, out string strReturn);
        /// <summary>
        /// 权限管理员与下级通信员关联
        /// </summary>
        bool AddFunctionAuthority(int AdminID, System.Collections.Generic.List<string> idList);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Admin model, out string strReturn);
        /// <summary>
        /// 修改上级通信员的功能权限和话务权限
        /// </summary>
        bool Updates(string FunctionAuthority, string TelephoneTrafficAuthority, string AdminIDList, System.Collections.Generic.List<string> EmployeeIDList, out string strReturn);
        /// <summary>
        /// 上级权限管理中删除数据级权限
        /// </summary>
        int DeleteAuthority(string condition, out string strReturn);
        /// <summary>
        /// 删除数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int AdminID);
        /// <summary>
        /// 检验通信员名是否存在
        /// </summary>
        bool ExistsUserName(string UserName);
        /// <summary>
        /// 得到某一字段的值
        /// </summary>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 得到某一字段的值
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Admin GetModel(int AdminID);
        /// <summary>
        /// 根据条件得到一个对象实体
        /// </summary>
        /// <param name="strWhere"></param>
        /// <returns></returns>
        Admin GetModel(string strWhere);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTableAuthority(string condition);
        /// <summary>
        /// 获得数据列表（坐席，分机姓名）
        /// </summary>
        DataTable GetDataTableAuthority_Name(string condition);
        /// <summary>
        /// 获得数据列表（部门）
        /// </summary>
        DataTable GetDataTableAuthority_Name_D(string condition);
        /// <summary>
        /// 获取上一条记录或下一条记录
        /// </summary>
        string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField, TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType type);
        /// <summary>
        /// 检测数据库连接
        /// </summary>
        bool ConnectionTest(string connstring);
        /// <summary>
        /// 修改表
        /// </summary>
        int AlterTable(string table, string field, out string strReturn);
        /// <summary>
        /// 获得前几页记录
        /// </summary>
        /// <param name="PageIndex">当前页数</param>
        /// <param name="PageSize">每页记录数数目</param>
        /// <param name="Where">查询条件</param>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// 计算总的记录数
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        int SelectCount(string Where);
    }
}
