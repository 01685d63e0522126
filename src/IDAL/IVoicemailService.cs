/*
 * Declares voicemail data access: add and update a model, delete by condition text, and read
 * matching rows either all at once through GetDataTable or a page at a time through PageSelect.
 * SelectCount gives the total for the same filter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层VoicemailService
    /// </summary>
    public interface IVoicemailService
    {
        /// <summary>
        /// Read-write property, so an implementation's connection string can be assigned after
        /// construction.
        /// </summary>
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(TELSALIA.BillCommon.Models.DataModel.Voicemail model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.Voicemail model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 分页取得记录
        /// </summary>
        System.Data.DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// 取出记录数
        /// </summary>
        int SelectCount(string Where);
    }
}
