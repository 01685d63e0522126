/*
 * Maps null and the empty string to DBNull.Value so they are stored as database NULL; any other
 * value, including a whitespace-only string, passes through unchanged.
 */
using System;

namespace TELSALIA.BillCommon.BusinessLogic.Common
{
    /// <summary>
    /// 通用数据验证
    /// </summary>
    public static class CommValidate
    {
        /// <summary>
        /// 空值或空字符串转换为DBNull
        /// </summary>
        public static object ConvertEmptyOrNull(object value)
        {
            if (value == null || (value is string && (string)value == string.Empty))
            {
                return DBNull.Value;
            }
            return value;
        }
    }
}
