/*
 * Declares operator traffic data access: add a model, delete by a condition string, and read rows
 * by a filter, either whole or paged with a count. No update member is declared.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层OperatorTrafficService
    /// </summary>
    public interface IOperatorTrafficService
    {
        string CnString { get; set; }
        int Add(Models.DataModel.OperatorTraffic model, out string strReturn);
        int Delete(string condition, out string strReturn);
        DataTable GetDataTable(string condition);
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        int SelectCount(string Where);
    }
}
