using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层CommonpbxparamService
    /// </summary>
    public interface ICommonpbxparamService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        /// <param name="strReturn">返回的错误信息，成功则该值为空字符串</param>
        /// <param name="model">用于插入记录的对象</param>
        /// <returns>int:返回执行是否成功</returns>
        int Add(Commonpbxparam model, out string strReturn);
        /// <summary>
        /// 复制一条已有数据并插入为新记录
        /// </summary>
        /// <returns>int:返回新记录的标识，记录不存在则返回-1</returns>
        int AddCommonPbxParam(int CommonPbxParamID, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        /// <param name="strReturn">返回的错误信息，成功则该值为空字符串</param>
        /// <param name="model">用于更新记录的对象</param>
        /// <returns>int:返回执行是否成功</returns>
        int Update(Commonpbxparam model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        /// <param name="strReturn">返回的错误信息，成功则该值为空字符串</param>
        /// <param name="condition">用于删除记录的条件</param>
        /// <returns>int:返回执行是否成功</returns>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        /// <param name="CommonPbxParamID">用于检查是否存在记录的对象CommonPbxParamID</param>
        /// <returns>bool,如果存在记录返回true，否则返回false</returns>
        bool Exists(int CommonPbxParamID);
        /// <summary>
        /// 获取特定数据项
        /// </summary>
        /// <param name="filedName">将要查询的列名</param>
        /// <param name="condition">条件</param>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 获得数据实体类
        /// </summary>
        /// <param name="CommonPbxParamID">用于检索实体对象的条件</param>
        /// <returns>Commonpbxparam,用于记录查询实体的对象</returns>
        Commonpbxparam GetModel(int CommonPbxParamID);
        /// <summary>
        /// 获得数据列表
        /// </summary>
        /// <param name="condition">条件</param>
        /// <returns>DataTable,返回指定条件下的数据表</returns>
        DataTable GetDataTable(string condition);
    }
}
