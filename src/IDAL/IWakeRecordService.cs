using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层WakeRecordService
    /// </summary>
    public interface IWakeRecordService
    {
        string CnString { get; set; }
        /// <summary>
        /// 新增叫醒记录
        /// </summary>
        /// <param name="model">WakeRecord 叫醒记录实体</param>
        /// <param name="strReturn">返回错误,执行成功返回空</param>
        /// <returns></returns>
        int Add(WakeRecord model, out string strReturn);
        /// <summary>
        /// 更新叫醒记录
        /// </summary>
        /// <param name="model">WakeRecord 叫醒记录实体</param>
        /// <param name="strReturn">返回错误,执行成功返回空</param>
        /// <returns></returns>
        int Update(WakeRecord model, out string strReturn);
        /// <summary>
        /// 根据条件更新叫醒记录
        /// </summary>
        /// <param name="strWhere">条件</param>
        /// <param name="strReturn">返回错误,执行成功返回空</param>
        /// <returns></returns>
        int Update_New(string strWhere, out string strReturn);
        /// <summary>
        /// 删除 叫醒 记录
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 获得指定列的值
        /// </summary>
        /// <param name="filedName">需要取数据的列名</param>
        /// <param name="condition">条件,可为空</param>
        /// <returns>数据集</returns>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个WakeRecord对象实体
        /// </summary>
        /// <param name="WakeRecordID"></param>
        /// <returns></returns>
        WakeRecord GetModel(int WakeRecordID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 分页获取数据表
        /// </summary>
        /// <param name="PageIndex"></param>
        /// <param name="PageSize"></param>
        /// <param name="Where"></param>
        /// <returns></returns>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// 记录行数
        /// </summary>
        /// <param name="Where"></param>
        /// <returns></returns>
        int SelectCount(string Where);
    }
}
