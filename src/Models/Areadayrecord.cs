/*
 * Serializable data holder for per-area daily call statistics: counts, duration, charge and date,
 * plus subfield and PBX labels. All properties are plain get/set over private fields. The numeric
 * and date values are nullable, so an unset value is null rather than zero.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Areadayrecord
    /// </summary>
    [Serializable]
    public class Areadayrecord
    {
        public Areadayrecord()
        { }
        private string _AreaName;
        public string AreaName
        {
            set { _AreaName = value; }
            get { return _AreaName; }
        }
        private int? _CallCount;
        public int? CallCount
        {
            set { _CallCount = value; }
            get { return _CallCount; }
        }
        /// <summary>
        /// CallDuration is an int and CallDurationFormat is a separate string. Nothing here derives
        /// one from the other, so a writer that changes one must update the other itself.
        /// </summary>
        private int? _CallDuration;
        public int? CallDuration
        {
            set { _CallDuration = value; }
            get { return _CallDuration; }
        }
        /// <summary>
        /// CallCharge is a decimal, which keeps money amounts exact in base ten, unlike double.
        /// </summary>
        private decimal? _CallCharge;
        public decimal? CallCharge
        {
            set { _CallCharge = value; }
            get { return _CallCharge; }
        }
        private DateTime? _RecordDate;
        public DateTime? RecordDate
        {
            set { _RecordDate = value; }
            get { return _RecordDate; }
        }
        /// <summary>
        /// UploadState is a nullable int whose values are given meaning by its users, not by this
        /// class.
        /// </summary>
        private int? _UploadState;
        public int? UploadState
        {
            set { _UploadState = value; }
            get { return _UploadState; }
        }
        /// <summary>
        /// SubfieldID is a string here, unlike the nullable int on AdministratorRight.
        /// </summary>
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
        private string _Area;
        public string Area
        {
            set { _Area = value; }
            get { return _Area; }
        }
        private string _CallDurationFormat;
        public string CallDurationFormat
        {
            set { _CallDurationFormat = value; }
            get { return _CallDurationFormat; }
        }
        private string _CallDirection;
        public string CallDirection
        {
            set { _CallDirection = value; }
            get { return _CallDirection; }
        }
        private int? _AreaDayRecordID;
        public int? AreaDayRecordID
        {
            set { _AreaDayRecordID = value; }
            get { return _AreaDayRecordID; }
        }
    }
}
