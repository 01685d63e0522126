/*
 * Serializable data holder for one bill filter: a call direction, extension, call number and
 * trunk, all as strings with plain get/set.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// BillFilter
    /// </summary>
    [Serializable]
    public class BillFilter
    {
        public BillFilter()
        { }
        /// <summary>
        /// CallDirection is a string, as it is on Areadayrecord.
        /// </summary>
        private string _CallDirection;
        public string CallDirection
        {
            set { _CallDirection = value; }
            get { return _CallDirection; }
        }
        private string _ExtensionNum;
        public string ExtensionNum
        {
            set { _ExtensionNum = value; }
            get { return _ExtensionNum; }
        }
        private string _CallNumber;
        public string CallNumber
        {
            set { _CallNumber = value; }
            get { return _CallNumber; }
        }
        private string _TrunkNum;
        public string TrunkNum
        {
            set { _TrunkNum = value; }
            get { return _TrunkNum; }
        }
        private string _ReservedFile;
        public string ReservedFile
        {
            set { _ReservedFile = value; }
            get { return _ReservedFile; }
        }
        /// <summary>
        /// BillFilterID is a string, unlike the nullable int IDs of the other models here, so it is
        /// null until set and has no numeric form.
        /// </summary>
        private string _BillFilterID;
        public string BillFilterID
        {
            set { _BillFilterID = value; }
            get { return _BillFilterID; }
        }
    }
}
