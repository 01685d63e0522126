using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层RecordlogService
    /// </summary>
    public interface IRecordlogService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Recordlog model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Recordlog model, out string strReturn);
        /// <summary>
        /// 根据条件更新数据
        /// </summary>
        int Update_New(string Where, string FieldName, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition,out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int RecordLogID);
        /// <summary>
        /// 返回数据库first column  first row的单个值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition"></param>
        /// <returns></returns>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 返回数据库first column  first row的单个值
        /// </summary>
        /// <param name="filedName"></param>
        /// <param name="condition">为空表示查询全部</param>
        /// <param name="orderField"></param>
        /// <returns></returns>
        object GetObject(string filedName, string condition,string orderField);
        /// <summary>
        /// 实体对象
        /// </summary>
        Recordlog GetModel(int RecordLogID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 根据录音ID修改录音转文本的结果
        /// </summary>
        /// <param name="ID"></param>
        /// <param name="RecordText"></param>
        /// <returns></returns>
        int UpdateYuYin(string ID, string RecordText);
    }
}
