/*
 * Holds a set of text, date and integer values as a mutable object marked [Serializable], so .NET
 * runtime serialization carries all its private fields. Each property stores and returns its own
 * backing field with no validation, trimming or conversion, and no property depends on another.
 * The values can be set in any order, and any value never set stays null.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// OperatorCallRecord
    /// </summary>
    [Serializable]
    public class OperatorCallRecord
    {
        /// <summary>
        /// The empty constructor assigns nothing, so every string is null and CallDate and ID stay
        /// null until a caller sets them.
        /// </summary>
        public OperatorCallRecord()
        { }
        private string _CallNumber;
        public string CallNumber
        {
            set { _CallNumber = value; }
            get { return _CallNumber; }
        }
        private string _Operating;
        public string Operating
        {
            set { _Operating = value; }
            get { return _Operating; }
        }
        private string _Area;
        public string Area
        {
            set { _Area = value; }
            get { return _Area; }
        }
        private string _AreaName;
        public string AreaName
        {
            set { _AreaName = value; }
            get { return _AreaName; }
        }
        private string _CallMethod;
        public string CallMethod
        {
            set { _CallMethod = value; }
            get { return _CallMethod; }
        }
        private string _CallID;
        public string CallID
        {
            set { _CallID = value; }
            get { return _CallID; }
        }
        private string _ReservedFile;
        public string ReservedFile
        {
            set { _ReservedFile = value; }
            get { return _ReservedFile; }
        }
        private string _ExtensionNum;
        public string ExtensionNum
        {
            set { _ExtensionNum = value; }
            get { return _ExtensionNum; }
        }
        private string _JobNum;
        public string JobNum
        {
            set { _JobNum = value; }
            get { return _JobNum; }
        }
        private string _TrueName;
        public string TrueName
        {
            set { _TrueName = value; }
            get { return _TrueName; }
        }
        private string _CallType;
        public string CallType
        {
            set { _CallType = value; }
            get { return _CallType; }
        }
        /// <summary>
        /// CallDate is a nullable DateTime, while StartTime and EndTime below are plain strings.
        /// Nothing here ties the time-of-day text to the date, so combining them needs parsing by
        /// the caller.
        /// </summary>
        private DateTime? _CallDate;
        public DateTime? CallDate
        {
            set { _CallDate = value; }
            get { return _CallDate; }
        }
        private string _StartTime;
        public string StartTime
        {
            set { _StartTime = value; }
            get { return _StartTime; }
        }
        private string _EndTime;
        public string EndTime
        {
            set { _EndTime = value; }
            get { return _EndTime; }
        }
        /// <summary>
        /// CallDuration is text, not a number. A value such as "125" must be parsed before any sum
        /// or comparison, and the code doing that must also handle null or non-numeric text.
        /// </summary>
        private string _CallDuration;
        public string CallDuration
        {
            set { _CallDuration = value; }
            get { return _CallDuration; }
        }
        /// <summary>
        /// Because ID is int?, a record can carry no ID at all (null), which is different from an
        /// ID of 0.
        /// </summary>
        private int? _ID;
        public int? ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
    }
}
