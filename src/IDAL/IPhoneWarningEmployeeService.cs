/*
 * Declares data access for phone warning employee records: add or update a model, delete by a
 * condition string, and read the matching rows as a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层PhoneWarningEmployeeService
    /// </summary>
    public interface IPhoneWarningEmployeeService
    {
        string CnString { get; set; }
        int Add(Models.DataModel.PhoneWarningEmployee model, out string strReturn);
        int Update(Models.DataModel.PhoneWarningEmployee model, out string strReturn);
        /// <summary>
        /// Unlike Add and Update, takes filter text rather than a model.
        /// </summary>
        int Delete(string condition, out string strReturn);
        DataTable GetDataTable(string condition);
    }
}
