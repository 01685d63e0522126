/*
 * Declares operator call record data access: add or update one model, read the rows that match a
 * filter string, or read them a page at a time along with a count.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层OperatorCallRecordService
    /// </summary>
    public interface IOperatorCallRecordService
    {
        string CnString { get; set; }
        int Add(Models.DataModel.OperatorCallRecord model, out string strReturn);
        int Update(Models.DataModel.OperatorCallRecord model, out string strReturn);
        DataTable GetDataTable(string condition);
        /// <summary>
        /// Takes the same kind of Where string as SelectCount, so a caller can pass one filter to
        /// both.
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
