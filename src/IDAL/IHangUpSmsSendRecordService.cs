/*
 * Declares storage operations for hang-up SMS send records. It covers adding rows, checking and
 * loading by integer MsgID, reading single fields or filtered tables, paging with a count, and
 * rewriting content by id. It declares no Update or Delete. One Add overload takes an untyped
 * objTrans argument in place of the out message, so that overload has no text channel for errors.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层HangUpSmsSendRecordService
    /// </summary>
    public interface IHangUpSmsSendRecordService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(HangUpSmsSendRecord model, out string strReturn);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(HangUpSmsSendRecord model, object objTrans);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int MsgID);
        /// <summary>
        /// Returns one field's value as an object, so the caller must cast it to the expected type.
        /// </summary>
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        HangUpSmsSendRecord GetModel(int MsgID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// 获取记录总数
        /// </summary>
        int SelectCount(string Where);
        /// <summary>
        /// Unlike the UpdateContent members on sibling contracts, which take Set and Where strings,
        /// this one takes content text and a single integer id.
        /// </summary>
        int UpdateContent(string Content, int ID);
    }
}
