using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层SmstemplateService
    /// </summary>
    public interface ISmstemplateService
    {
        string CnString { get; set; }
        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="strReturn">错误返回</param>
        /// <returns>0为成功,其他为失败</returns>
        int Add(Smstemplate model,out string strReturn);
        /// <summary>
        /// 新增数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="objTrans"></param>
        /// <returns>0为成功,-1为失败</returns>
        int Add(Smstemplate model, object objTrans);
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="strReturn">错误返回</param>
        /// <returns>0为成功,其他为失败</returns>
        int Update(Smstemplate model, out string strReturn);
        /// <summary>
        /// 更新数据
        /// </summary>
        /// <param name="model"></param>
        /// <param name="objTrans"></param>
        /// <returns>0为成功,-1为失败</returns>
        int Update(Smstemplate model, object objTrans);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="strReturn">错误返回</param>
        /// <returns>0为成功,其他为失败</returns>
        int Delete(string condition,out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="condition"></param>
        /// <param name="objTrans"></param>
        /// <returns>0为成功,-1为失败</returns>
        int Delete(string condition,object objTrans);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int temeplateId);
        object GetObject(string filedName,string condition,string orderField);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Smstemplate GetModel(int temeplateId);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 获取上个或下个 PrimaryKey (主键)的值
        /// </summary>
        /// <param name="tableName">表名</param>
        /// <param name="primaryKey">主键</param>
        /// <param name="primaryValue">主键值</param>
        /// <param name="strWhere">查询条件</param>
        /// <param name="orderField">排序字段列表</param>
        /// <param name="type"> 0:上个,1:下个 (参考枚举:TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType)</param>
        /// <returns>PrimaryKey (长度为0:表示没有查询到值)</returns>
        string GetPrevOrNextPrimaryKey(string tableName, string primaryKey, string primaryValue, string strWhere, string orderField,TELSALIA.BillCommon.Models.CustomModel.Enums.UpDownType type);
    }
}
