/*
 * Serializable data holder for daily call statistics tied to an employee and department. It holds
 * inbound missed and picked-up counts, picked-up duration, and outbound count, duration and
 * charge, plus subfield and PBX labels. Properties are plain get/set, and the numbers and dates
 * are nullable, so unset values are null rather than zero.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// CallInOutRecord
    /// </summary>
    [Serializable]
    public class CallInOutRecord
    {
        public CallInOutRecord()
        { }
        /// <summary>
        /// Inbound calls are split into missed and picked-up counts. Their total is not stored, so
        /// for 3 missed and 12 picked up a reader must compute 15 itself.
        /// </summary>
        private int? _CallInMissedCount;
        public int? CallInMissedCount
        {
            set { _CallInMissedCount = value; }
            get { return _CallInMissedCount; }
        }
        private int? _CallInPickedUpCount;
        public int? CallInPickedUpCount
        {
            set { _CallInPickedUpCount = value; }
            get { return _CallInPickedUpCount; }
        }
        /// <summary>
        /// Duration is kept only for picked-up inbound calls and for outbound calls, and there is
        /// no field for missed-call time.
        /// </summary>
        private int? _CallInPickedUpDuration;
        public int? CallInPickedUpDuration
        {
            set { _CallInPickedUpDuration = value; }
            get { return _CallInPickedUpDuration; }
        }
        private DateTime? _RecordDate;
        public DateTime? RecordDate
        {
            set { _RecordDate = value; }
            get { return _RecordDate; }
        }
        private string _ReservedFile;
        public string ReservedFile
        {
            set { _ReservedFile = value; }
            get { return _ReservedFile; }
        }
        /// <summary>
        /// UploadState, SubfieldID, SubfieldName, PBXBrand and PBXModel mirror the same-named
        /// fields on Areadayrecord, with SubfieldID again a string.
        /// </summary>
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
        /// CallRecordID is a string here but a nullable int on Balancelog, so matching the two
        /// needs a conversion.
        /// </summary>
        private string _CallRecordID;
        public string CallRecordID
        {
            set { _CallRecordID = value; }
            get { return _CallRecordID; }
        }
        private int? _EmployeeID;
        public int? EmployeeID
        {
            set { _EmployeeID = value; }
            get { return _EmployeeID; }
        }
        private int? _DepartmentID;
        public int? DepartmentID
        {
            set { _DepartmentID = value; }
            get { return _DepartmentID; }
        }
        /// <summary>
        /// EmployeeName and DepartmentName are stored copies beside the IDs, so this class does not
        /// refresh them when the referenced records change.
        /// </summary>
        private string _EmployeeName;
        public string EmployeeName
        {
            set { _EmployeeName = value; }
            get { return _EmployeeName; }
        }
        private string _DepartmentName;
        public string DepartmentName
        {
            set { _DepartmentName = value; }
            get { return _DepartmentName; }
        }
        private int? _CallOutCount;
        public int? CallOutCount
        {
            set { _CallOutCount = value; }
            get { return _CallOutCount; }
        }
        private int? _CallOutDuration;
        public int? CallOutDuration
        {
            set { _CallOutDuration = value; }
            get { return _CallOutDuration; }
        }
        /// <summary>
        /// CallOutCharge is a decimal, so amounts stay exact in base ten.
        /// </summary>
        private decimal? _CallOutCharge;
        public decimal? CallOutCharge
        {
            set { _CallOutCharge = value; }
            get { return _CallOutCharge; }
        }
    }
}
