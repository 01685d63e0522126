/*
 * Holds two nested enums; UpDownType fixes its values at 0 and 1, while the other numbers its
 * members by position.
 */
using System;

namespace TELSALIA.BillCommon.Models.CustomModel
{
    /// <summary>
    /// 枚举
    /// </summary>
    public class Enums
    {
        /// <summary>
        /// 0:上个,1:下个
        /// </summary>
        public enum UpDownType
        {
            Up = 0,
            Down = 1
        }

        /// <summary>
        /// 话务类型
        /// </summary>
        public enum TELEPHONETRAFFICTYPE_CHINESE
        {
            /// <summary>
            /// Implicit numbering makes 本地通话 0, 国际语音 3 and the last member 9; inserting or
            /// reordering a member shifts every later value.
            /// </summary>
            本地通话,
            国际IP,
            国际互联网,
            国际语音,
            流动通话,
            国际通话,
            内部通话,
            内部话务,
            其他通话,
            _400_800___2F通话
        }
    }
}
