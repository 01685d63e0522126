/*
 * Declares storage operations for operate record log entries. It covers add, update and delete
 * with an out message, an existence check and model load by OperateRecordID, single-field and
 * table reads, and paging with a count. Two content paths differ: Update_Content targets one
 * record by id, while UpdateContent applies raw Set and Where text to whatever rows match.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层OperaterecordlogService
    /// </summary>
    public interface IOperaterecordlogService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(TELSALIA.BillCommon.Models.DataModel.Operaterecordlog model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.Operaterecordlog model, out string strReturn);
        /// <summary>
        /// Changes only the content of the record with this id, so no full Operaterecordlog model
        /// has to be built.
        /// </summary>
        int Update_Content(int OperateRecordID, string Content, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int OperateRecordID);
        /// <summary>
        /// 获取单条数据
        /// </summary>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// Overload that adds an ordering field for the rows matched by the condition.
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        TELSALIA.BillCommon.Models.DataModel.Operaterecordlog GetModel(int OperateRecordID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// Where is the same kind of filter text SelectCount takes; passing identical text to both
        /// keeps a page and its total in step.
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
        /// <summary>
        /// Set is raw assignment text in the form shown on ICallrecordService.UpdateContent, for
        /// example UpLoadStatus = '0'.
        /// </summary>
        int UpdateContent(string Set,string Where);
    }
}
