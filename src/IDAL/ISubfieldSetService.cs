using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层SubfieldSetService
    /// </summary>
    public interface ISubfieldSetService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(TELSALIA.BillCommon.Models.DataModel.SubfieldSet model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.SubfieldSet model, out string strReturn);
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="strSQL"></param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        int Update(string strSQL, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 根据条件获取数据集
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 根据条件获取记录
        /// </summary>
        TELSALIA.BillCommon.Models.DataModel.SubfieldSet GetModel(string strWhere);
    }
}
