/*
 * Converts a telephone traffic type between its name and its number, both through
 * Enums.TELEPHONETRAFFICTYPE_CHINESE.
 */
using System;
using TELSALIA.BillCommon.Models.CustomModel;

namespace TELSALIA.BillCommon.BusinessLogic.Common
{
    /// <summary>
    /// 通用方法
    /// </summary>
    public static class CommMethod
    {
        /// <summary>
        /// 话务类型名称转换为数值
        /// </summary>
        public static int GetTelephoneTrafficType_int(string telephoneTrafficType)
        {
            // Enum.Parse throws on text that is neither a member name nor a number.
            return (int)Enum.Parse(typeof(Enums.TELEPHONETRAFFICTYPE_CHINESE), telephoneTrafficType);
        }

        /// <summary>
        /// 话务类型数值转换为名称
        /// </summary>
        public static string GetTelephoneTrafficType_String(string telephoneTrafficType)
        {
            // int.Parse throws on non-numeric text; a number with no matching member comes back as
            // its digits, so 99 gives "99".
            return ((Enums.TELEPHONETRAFFICTYPE_CHINESE)int.Parse(telephoneTrafficType)).ToString();
        }
    }
}
