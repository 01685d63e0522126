using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层BackupsetService
    /// </summary>
    public interface IBackupsetService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Backupset model,out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Backupset model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists();
        /// <summary>
        /// 获得数据列表
        /// </summary>
        object GetObject(string filedName, string condition);
        object GetObject(string filedName, string condition,string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Backupset GetModel();
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
    }
}
