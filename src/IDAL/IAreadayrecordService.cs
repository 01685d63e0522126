using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层AreadayrecordService
    /// </summary>
    public interface IAreadayrecordService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(TELSALIA.BillCommon.Models.DataModel.Areadayrecord model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.Areadayrecord model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int AreaDayRecordID);
        /// <summary>
        /// 得到一个资料[object]
        /// </summary>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 得到一个资料[object]
        /// </summary>
        object GetObject(string filedName, string condition, string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        TELSALIA.BillCommon.Models.DataModel.Areadayrecord GetModel(int AreaDayRecordID);
        /// <summary>
        /// 列表和SearchPanel多条件
        /// </summary>
        DataTable GetDataTable_Old(string condition);
        /// <summary>
        /// 列表和SearchPanel多条件
        /// </summary>
        DataTable GetDataTable(string condition);
    }
}
