using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层CallnumdayrecordService
    /// </summary>
    public interface ICallnumdayrecordService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Callnumdayrecord model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Callnumdayrecord model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int CallNumDayRecordID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        Callnumdayrecord GetModel(int CallNumDayRecordID);
        /// <summary>
        /// 按条件取记录表
        /// </summary>
        DataTable GetDataTable(string condition);
        DataTable GetCallOutColucation(string condition);
        /// <summary>
        /// 来去电统计
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        DataTable GetDataTableComeAndGo(string condition);
        /// <summary>
        /// 单位来去电统计
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        DataTable GetDataTableComeAndGo_New(string condition);
        DataTable GetDataTableInOut(string condition);
    }
}
