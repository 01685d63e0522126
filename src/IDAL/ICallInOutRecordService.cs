/*
 * Minimal contract for call in/out records: a settable connection string, add and condition-based
 * delete that report through an out message, and a DataTable read by condition.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层CallInOutRecordService
    /// </summary>
    public interface ICallInOutRecordService
    {
        string CnString { get; set; }
        int Add(CallInOutRecord model, out string strReturn);
        int Delete(string condition, out string strReturn);
        DataTable GetDataTable(string condition);
    }
}
