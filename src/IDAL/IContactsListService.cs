/*
 * Declares the data-access contract for contact list records. It covers adding, updating and
 * deleting rows, reading one model by a where string, listing chosen fields with optional
 * ordering, and paging with a matching count. Write operations return an int and give a message
 * back through an out string, while reads return a model or a DataTable. PageSelect and
 * SelectCount both take a Where text, so a caller can pair a page with its total by passing the
 * same text to each.
 */
using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层ContactsListService
    /// </summary>
    public interface IContactsListService
    {
        /// <summary>
        /// A read-write connection string property; every service contract in this layer declares
        /// the same member.
        /// </summary>
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(TELSALIA.BillCommon.Models.DataModel.ContactsList model,out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.ContactsList model,out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(String OldReservedFile,String NewReservedFile,out string strReturn);
        /// <summary>
        /// Takes the reserved-file value and an ids string as plain text, so rows are chosen by the
        /// ids text rather than by a ContactsList instance as in the model-based Update.
        /// </summary>
        int Update_ReservedFile(String ReservedFile, String ids, out string strReturn);
        /// <summary>
        /// Same shape as Update_ReservedFile, but the value written is an integer ordering number.
        /// </summary>
        int Update_OrderByTop(int OrderByTop, string ids, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition,out string strReturn);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        TELSALIA.BillCommon.Models.DataModel.ContactsList GetModel(string strWhere);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string Fields, string condition);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string Fields, string condition,string orderby);
        /// <summary>
        /// 分页获取数据列表
        /// </summary>
        DataTable PageSelect(int PageIndex, int PageSize, string Where);
        /// <summary>
        /// 查询当前查询语句下的记录总数
        /// </summary>
        /// <param name="Where">查询条件</param>
        /// <returns></returns>
        int SelectCount(string Where);
    }
}
