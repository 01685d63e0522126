using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层BlacklistInfoService
    /// </summary>
    public interface IBlacklistInfoService
    {
        string CnString { get; set; }
        /// <summary>
        /// 得到数据列表
        /// </summary>
        System.Data.DataTable GetDataTable(string condition);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(TELSALIA.BillCommon.Models.DataModel.BlacklistInfo model,out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.BlacklistInfo model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 分页查询 PageSize每页的记录个数 PageIndex表示当前第几页
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// 获得分页查询的总记录数
        /// </summary>
        int SelectCount(string Where);
    }
}
