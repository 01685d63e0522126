using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层CallrecordService
    /// </summary>
    public interface ICallrecordService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(TELSALIA.BillCommon.Models.DataModel.CallRecord model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.CallRecord model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.Employee employee, string DepartmentName, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int CallRecordID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        TELSALIA.BillCommon.Models.DataModel.CallRecord GetModel(int CallRecordID);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        TELSALIA.BillCommon.Models.DataModel.CallRecord GetModel(string ExtensionNum, string CallNumber = "");
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string Table, string ShowField, string where, string orderby);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string fields, string condition);
        string GetMaxCallTime(string fields, string condition);
        string GetMaxCharge(string fields, string condition);
        /// <summary>
        /// 清除某个月份的数据表
        /// </summary>
        int TruncateTableData(string sql, out string strReturn);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable_OrkTape(string condition);
        ///<summary>
        ///更新录音表
        ///</summary>
        int Update_OrkTape(TELSALIA.BillCommon.Models.DataModel.OrkTape model, out string strReturn);
        /// <summary>
        /// 分页查询
        /// </summary>
        /// <param name="PageIndex">从第几页开始</param>
        /// <param name="PageSize">每页显示多少行</param>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// 同一条件下的数据量
        /// </summary>
        int SelectCount(string Where);
        /// <summary>
        /// 批量更新指定条件的记录某些列的值
        /// </summary>
        /// <param name="Set">要更新的记录值列表 如：UpLoadStatus = '0'</param>
        /// <param name="Where">限制条件</param>
        int UpdateContent(string Set, string Where);
    }
}
