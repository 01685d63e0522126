using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层AdministratorSetService
    /// </summary>
    public interface IAdministratorSetService
    {
        string CnString { get; set; }
        /// <summary>
        /// 添加数据
        /// </summary>
        /// <param name="model">实体类</param>
        /// <param name="strReturn">返回的错误信息</param>
        /// <returns>返回的受影响的行数,0则表示成功添加，其他非0则表示添加失败</returns>
        int Add(AdministratorSet model, out string strReturn);
        /// <summary>
        /// 使用事务添加
        /// </summary>
        /// <param name="model">实体类</param>
        /// <param name="objTrans">事务类</param>
        /// <returns>返回受影响的行数</returns>
        int Add(AdministratorSet model,Object objTrans);
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="model">实体类</param>
        /// <param name="strReturn">返回的错误信息</param>
        /// <returns>返回的受影响的行数,0则表示成功添加，其他非0则表示添加失败</returns>
        int Update(AdministratorSet model, out string strReturn);
        int Update(AdministratorSet model,Object objTrans);
        int Update_New(AdministratorSet model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition,out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition,Object objTrans);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int AdministratorID);
        /// <summary>
        /// 获得单个字段的值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        AdministratorSet GetModel(string userName);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 获得单个字段的值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        object GetObject(string filedName, string condition);
    }
}
