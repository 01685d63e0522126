/*
 * Carries a date, an extension string, a text field, an integer type and an ID in a serializable
 * object whose properties store values unchanged.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// PhoneWarningRecord
    /// </summary>
    [Serializable]
    public class PhoneWarningRecord
    {
        public PhoneWarningRecord()
        { }
        private DateTime? _YJDate;
        public DateTime? YJDate
        {
            set { _YJDate = value; }
            get { return _YJDate; }
        }
        private string _ExtensionNum;
        public string ExtensionNum
        {
            set { _ExtensionNum = value; }
            get { return _ExtensionNum; }
        }
        /// <summary>
        /// YJCS is stored as text with no format check, so its content is whatever the setter was
        /// given.
        /// </summary>
        private string _YJCS;
        public string YJCS
        {
            set { _YJCS = value; }
            get { return _YJCS; }
        }
        /// <summary>
        /// WarningType is int? here, as on PhoneWarning, so the two can be compared directly once
        /// null is handled.
        /// </summary>
        private int? _WarningType;
        public int? WarningType
        {
            set { _WarningType = value; }
            get { return _WarningType; }
        }
        private string _ReservedFile;
        public string ReservedFile
        {
            set { _ReservedFile = value; }
            get { return _ReservedFile; }
        }
        private int? _ID;
        public int? ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
    }
}
