using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层SensitiveWordsService
    /// </summary>
    public interface ISensitiveWordsService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(string ss, out string strReturn);
        /// <summary>
        /// 批量删除数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 根据条件获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.SensitiveWords model, out string strReturn);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        /// <param name="ID">ID</param>
        /// <returns>一块敏感词实体</returns>
        TELSALIA.BillCommon.Models.DataModel.SensitiveWords GetModel(int ID);
    }
}
