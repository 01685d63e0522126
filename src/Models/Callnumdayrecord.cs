/*
 * Holds totals for one called number on one date: a count, a duration, a charge and a direction,
 * plus location and switch labels. Each is a property that passes straight through to its private
 * field. Nothing is computed or validated, and the empty constructor leaves every value null.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Callnumdayrecord
    /// </summary>
    [Serializable]
    public class Callnumdayrecord
    {
        public Callnumdayrecord()
        { }
        private string _CallNumber;
        public string CallNumber
        {
            set { _CallNumber = value; }
            get { return _CallNumber; }
        }
        private int? _CallCount;
        public int? CallCount
        {
            set { _CallCount = value; }
            get { return _CallCount; }
        }
        /// <summary>
        /// CallDuration is int? here, unlike the string CallDuration on CallRecord, so building
        /// these totals from CallRecord values needs parsing.
        /// </summary>
        private int? _CallDuration;
        public int? CallDuration
        {
            set { _CallDuration = value; }
            get { return _CallDuration; }
        }
        private decimal? _CallCharge;
        public decimal? CallCharge
        {
            set { _CallCharge = value; }
            get { return _CallCharge; }
        }
        /// <summary>
        /// CallDirection is an int? here, while CallRecord and Calldayrecord store it as a string,
        /// so values must be converted when copied between them.
        /// </summary>
        private int? _CallDirection;
        public int? CallDirection
        {
            set { _CallDirection = value; }
            get { return _CallDirection; }
        }
        private DateTime? _RecordDate;
        public DateTime? RecordDate
        {
            set { _RecordDate = value; }
            get { return _RecordDate; }
        }
        private int? _UploadState;
        public int? UploadState
        {
            set { _UploadState = value; }
            get { return _UploadState; }
        }
        private string _SubfieldID;
        public string SubfieldID
        {
            set { _SubfieldID = value; }
            get { return _SubfieldID; }
        }
        private string _SubfieldName;
        public string SubfieldName
        {
            set { _SubfieldName = value; }
            get { return _SubfieldName; }
        }
        private string _PBXBrand;
        public string PBXBrand
        {
            set { _PBXBrand = value; }
            get { return _PBXBrand; }
        }
        private string _PBXModel;
        public string PBXModel
        {
            set { _PBXModel = value; }
            get { return _PBXModel; }
        }
        /// <summary>
        /// Null on a fresh instance, so callers must check HasValue before using it as a key.
        /// </summary>
        private int? _CallNumDayRecordID;
        public int? CallNumDayRecordID
        {
            set { _CallNumDayRecordID = value; }
            get { return _CallNumDayRecordID; }
        }
    }
}
