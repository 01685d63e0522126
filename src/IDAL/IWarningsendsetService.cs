/*
 * Declares the data-access contract for Warningsendset records. Add and Update take a model, and
 * Delete and the lookups take a condition string. Each write returns an int and reports a message
 * through an out parameter.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层WarningsendsetService
    /// </summary>
    public interface IWarningsendsetService
    {
        string CnString { get; set; }
        int Add(Warningsendset model,out string strReturn);
        int Update(Warningsendset model,out string strReturn);
        int Delete(string condition,out string strReturn);
        /// <summary>
        /// Exists and GetModel take no key or condition, unlike Delete, GetObject and GetDataTable,
        /// which all take a condition string.
        /// </summary>
        bool Exists();
        Object GetObject(string filedName,string condition);
        Object GetObject(string filedName,string condition,string orderField);
        Warningsendset GetModel();
        DataTable GetDataTable(string condition);
    }
}
