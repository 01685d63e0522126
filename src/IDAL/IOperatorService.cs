/*
 * Declares operator data access: add, update and delete records, fetch one model or check that one
 * exists by integer ID, read rows by a filter string, and read a single value of a named field.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层OperatorService
    /// </summary>
    public interface IOperatorService
    {
        /// <summary>
        /// Read-write, so a caller can set the connection string on an implementation after
        /// creating it.
        /// </summary>
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(TELSALIA.BillCommon.Models.DataModel.Operator model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.Operator model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        TELSALIA.BillCommon.Models.DataModel.Operator GetModel(int OperatorID);
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 是否存在相同的运营商记录
        /// </summary>
        /// <param name="OperatorID"></param>
        /// <returns></returns>
        bool Exists(int OperatorID);
        object GetObject(string filedName, string condition);
        /// <summary>
        /// Adds orderField to the two-argument overload, which matters when the condition matches
        /// several rows but only one object comes back.
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
    }
}
