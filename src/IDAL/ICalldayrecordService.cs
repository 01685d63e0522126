/*
 * Contract for per-day call record data. Besides add, update, delete and lookups by ID or
 * condition, it declares many read-only reports returning DataTables, grouped by employee,
 * department or company. Most take one condition string; the ranking reports also take a strID and
 * an optional orderby.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层CalldayrecordService
    /// </summary>
    public interface ICalldayrecordService
    {
        string CnString { get; set; }
        int Add(Calldayrecord model, out string strReturn);
        int Delete(string condition, out string strReturn);
        bool Exists(int CallDayRecordID);
        /// <summary>
        /// orderby defaults to the empty string, so callers may leave it out.
        /// </summary>
        DataTable GetCallChargeRanking(string condition, string strID, string orderby = "");
        DataTable GetCallChargeRanking_New(string condition, string strID, string orderby = "");
        /// <summary>
        /// The record can be fetched by its numeric ID here or by a where-clause string in the next
        /// overload.
        /// </summary>
        Calldayrecord GetModel(int CallDayRecordID);
        Calldayrecord GetModel(string strWhere);
        DataTable GetCarryPasswordCallChargeRanking(string condition, string strID, string orderby = "");
        DataTable GetCompanyCallChargeDataTable(string condition);
        DataTable GetDepartmentCallChargeDataTable(string condition);
        DataTable GetDepartmentCallChargeDataTable_Monthly(string condition);
        DataTable GetDepartmentCallChargeDataTable_New(string condition);
        DataTable GetDepartmentCallCountDataTable(string condition);
        DataTable GetDepartmentCallLongDataTable(string condition);
        DataTable GetDepartmentCallTimeDataTable(string condition);
        DataTable GetDepartmentMonthChargeDataTable(string condition);
        DataTable GetDepartmentSingleCallChargeDataTable(string condition);
        DataTable GetDepartmentSingleCallLongDataTable(string condition);
        DataTable GetDataTable(string condition);
        DataTable GetEmployeeCallChargeDataTable(string condition);
        DataTable GetEmployeeCallChargeDataTable_Monthly(string condition);
        DataTable GetEmployeeCallChargeDataTable_New(string condition);
        DataTable GetEmployeeCallCountDataTable(string condition);
        DataTable GetEmployeeCallCountDataTable_New(string condition);
        DataTable GetEmployeeCallLongDataTable(string condition);
        DataTable GetEmployeeCallLongDataTable_New(string condition);
        DataTable GetEmployeeCallTimeDataTable(string condition);
        DataTable GetEmployeeCallTimeDataTable_New(string condition);
        DataTable GetEmployeeMonthChargeDataTable(string condition);
        DataTable GetEmployeeSingleCallChargeDataTable(string condition);
        DataTable GetEmployeeSingleCallLongDataTable(string condition);
        /// <summary>
        /// Takes the traffic type as an enum value; CommMethod.GetTelephoneTrafficType_int turns a
        /// type name into its number.
        /// </summary>
        DataTable GetHuanbiCalculation(TELSALIA.BillCommon.Models.CustomModel.Enums.TELEPHONETRAFFICTYPE_CHINESE telephoneTrafficType, string condition);
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition, string orderField);
        int Update(Calldayrecord model, out string strReturn);
        /// <summary>
        /// Rows are chosen by strWhere; two separate monthly rent amounts, EMonthlyRent and
        /// DMonthlyRent, are passed, and the result comes back as an int with a message in
        /// strReturn.
        /// </summary>
        int Update_Monthly(string strWhere, decimal EMonthlyRent,decimal DMonthlyRent, out string strReturn);
    }
}
