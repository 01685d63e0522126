using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层SpecialpbxparamService
    /// </summary>
    public interface ISpecialpbxparamService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(TELSALIA.BillCommon.Models.DataModel.Specialpbxparam model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(TELSALIA.BillCommon.Models.DataModel.Specialpbxparam model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(int SpecialPbxParamID);
        /// <summary>
        /// 根据条件获取单个字段
        /// </summary>
        /// <param name="filedName">字段名</param>
        /// <param name="condition">条件</param>
        /// <returns>单个字段</returns>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        TELSALIA.BillCommon.Models.DataModel.Specialpbxparam GetModel(int SpecialPbxParamID);
        /// <summary>
        /// 根据条件获取数据集
        /// </summary>
        /// <param name="condition"></param>
        /// <returns></returns>
        DataTable GetDataTable(string condition);
    }
}
