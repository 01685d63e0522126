using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层AdminAttendantService
    /// </summary>
    public interface IAdminAttendantService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(AdminAttendant model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(AdminAttendant model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update_Two(AdminAttendant model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update_Three(int AdminID, string ReservedFile, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
    }
}
