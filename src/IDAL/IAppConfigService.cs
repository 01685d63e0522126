/*
 * Contract for app-config data access: a settable connection string, add, update and delete
 * returning an int with a message in strReturn, and three lookups by a where-clause string, two
 * returning a single string and one a DataTable.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层AppConfigService
    /// </summary>
    public interface IAppConfigService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(TELSALIA.BillCommon.Models.DataModel.AppConfig model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.AppConfig model, out string strReturn);
        /// <summary>
        /// Unlike the model overload, the caller supplies the whole statement as text.
        /// </summary>
        int Update(string strSQL, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        string GetModel(string strWhere);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        string GetModel_Key(string strWhere);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        DataTable GetModel_ByKey(string strWhere);
    }
}
