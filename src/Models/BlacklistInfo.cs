/*
 * Serializable data holder for one blacklisted number with a remark, a spare ReservedFile string
 * and its BlacklistInfoID. Each property is a plain get/set.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// BlacklistInfo
    /// </summary>
    [Serializable]
    public class BlacklistInfo
    {
        public BlacklistInfo()
        { }
        /// <summary>
        /// CallNumber is a string, so leading zeros and symbols such as + are kept, and no format
        /// check is made here.
        /// </summary>
        private string _CallNumber;
        public string CallNumber
        {
            set { _CallNumber = value; }
            get { return _CallNumber; }
        }
        private string _Remark;
        public string Remark
        {
            set { _Remark = value; }
            get { return _Remark; }
        }
        private string _ReservedFile;
        public string ReservedFile
        {
            set { _ReservedFile = value; }
            get { return _ReservedFile; }
        }
        private int? _BlacklistInfoID;
        public int? BlacklistInfoID
        {
            set { _BlacklistInfoID = value; }
            get { return _BlacklistInfoID; }
        }
    }
}
