using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层ContactsDirectoryService
    /// </summary>
    public interface IContactsDirectoryService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(ContactsDirectory model, out string strReturn);
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add_GetID(ContactsDirectory model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(ContactsDirectory model, out string strReturn);
        /// <summary>
        /// 获得联系人信息列表
        /// </summary>
        /// <returns>返回联系人的列表</returns>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 根据条件删除联系人信息
        /// </summary>
        /// <param name="condition">删除条件（可为空）</param>
        /// <param name="strReturn">返回受影响的错误信息</param>
        /// <returns>返回受影响的行数</returns>
        int Delete(string condition, out string strReturn);
    }
}
