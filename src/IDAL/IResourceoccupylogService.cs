using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层ResourceoccupylogService
    /// </summary>
    public interface IResourceoccupylogService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Resourceoccupylog model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Resourceoccupylog model, out string strReturn);
        /// <summary>
        /// 更新批复和批复内容
        /// </summary>
        /// <param name="tableName">批复表名称</param>
        /// <param name="fieldName">批复字段String</param>
        /// <param name="id">批复的字段ID</param>
        /// <param name="fieldName_ID">批复的ID字段名称</param>
        /// <param name="examineUser">批复人</param>
        /// <param name="content">批复内容</param>
        /// <param name="strReturn"></param>
        /// <returns></returns>
        int Update(string tableName, string fieldName,int id,string fieldName_ID,string examineUser, string content, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int ResourceOccupyLogID);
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
        object GetObject(string filedName, string condition, string orderField);
        Resourceoccupylog GetModel(int ResourceOccupyLogID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        /// <summary>
        /// 根据条件查询数据库
        /// </summary>
        /// <param name="fieldName">字段</param>
        /// <param name="dataName">表</param>
        /// <param name="condition">条件</param>
        /// <returns></returns>
        DataTable GetDataTable(string fieldName, string dataName, string condition);
    }
}
