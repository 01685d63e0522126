using System;
using System.Collections.Generic;
using System.Data;
using TELSALIA.BillCommon.Models.CustomModel;
using TELSALIA.BillCommon.Models.DataModel;

namespace TELSALIA.BillCommon.DataAccess.IDAL
{
    /// <summary>
    /// 接口层PrintsettingService
    /// </summary>
    public interface IPrintsettingService
    {
        string CnString { get; set; }
        /// <summary>
        /// 增加一条数据
        /// </summary>
        int Add(Printsetting model, out string strReturn);
        /// <summary>
        /// 更新一条数据
        /// </summary>
        int Update(Printsetting model, out string strReturn);
        /// <summary>
        /// 删除一条数据
        /// </summary>
        int Delete(string condition, out string strReturn);
        /// <summary>
        /// 是否存在该记录
        /// </summary>
        bool Exists(string HeaderContent,string HeaderFontfamily,int HeaderFontsize,int HeaderFontstyle,string FooterContent,string FooterFontfamily,int FooterFontsize,int FooterFontstyle);
        /// <summary>
        /// 返回根据2个条件获得的数据的第1个行第1列
        /// </summary>
        /// <param name="filedName">字段名称</param>
        /// <param name="condition">查询条件</param>
        /// <returns>返回查询数据的第1个行第1列</returns>
        object GetObject(string filedName, string condition);
        /// <summary>
        /// 得到一个对象实体
        /// </summary>
        Printsetting GetModel();
        /// <summary>
        /// 获得数据列表
        /// </summary>
        DataTable GetDataTable(string condition);
    }
}
