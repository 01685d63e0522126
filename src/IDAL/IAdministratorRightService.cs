using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层AdministratorRightService
    /// </summary>
    public interface IAdministratorRightService
    {
        string CnString { get; set; }
        int Add(AdministratorRight model,out string strReturn);
        int Add(AdministratorRight model, Object objTrans);
        /// <summary>
        /// 修改数据
        /// </summary>
        /// <param name="model">实体类</param>
        /// <param name="strReturn">返回的错误信息</param>
        /// <returns>返回受影响的行数</returns>
        int Update(AdministratorRight model, out string strReturn);
        int Update(AdministratorRight model, Object objTrans);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        int Delete(string condition, Object objTrans);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string UserName, int SubfieldID);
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
        AdministratorRight GetModel(string UserName, int SubfieldID);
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
