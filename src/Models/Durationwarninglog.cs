/*
 * A serializable log row that copies the details of one call alongside warning, sending and upload
 * fields. Employee, department and extension are held as text copies rather than references, so
 * later renames do not reach stored rows. Like the other warning and operation logs, it carries
 * SubfieldID, SubfieldName, PBXBrand, PBXModel and UploadState. Setters store values without
 * checks.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Durationwarninglog
    /// </summary>
    [Serializable]
    public class Durationwarninglog
    {
        public Durationwarninglog()
        { }
        /// <summary>
        /// int? here, while HangUpSmsSendRecord and Numberfilter keep CallDirection as a string.
        /// </summary>
        private int? _CallDirection;
        public int? CallDirection
        {
            set { _CallDirection = value; }
            get { return _CallDirection; }
        }
        private string _CallNumber;
        public string CallNumber
        {
            set { _CallNumber = value; }
            get { return _CallNumber; }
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
        /// <summary>
        /// A bare int? with no enum type attached, so any int is accepted, and an
        /// Enums.TELEPHONETRAFFICTYPE_CHINESE value needs an explicit cast to be stored here.
        /// </summary>
        private int? _TelephoneTrafficType;
        public int? TelephoneTrafficType
        {
            set { _TelephoneTrafficType = value; }
            get { return _TelephoneTrafficType; }
        }
        /// <summary>
        /// decimal?, so null stays distinct from a charge of 0.
        /// </summary>
        private decimal? _Charge;
        public decimal? Charge
        {
            set { _Charge = value; }
            get { return _Charge; }
        }
        private DateTime? _SendTime;
        public DateTime? SendTime
        {
            set { _SendTime = value; }
            get { return _SendTime; }
        }
        private string _ExamineUser;
        public string ExamineUser
        {
            set { _ExamineUser = value; }
            get { return _ExamineUser; }
        }
        private string _ExamineContent;
        public string ExamineContent
        {
            set { _ExamineContent = value; }
            get { return _ExamineContent; }
        }
        private string _Receiver;
        public string Receiver
        {
            set { _Receiver = value; }
            get { return _Receiver; }
        }
        private string _ExtensionNum;
        public string ExtensionNum
        {
            set { _ExtensionNum = value; }
            get { return _ExtensionNum; }
        }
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
        private DateTime? _CallDate;
        public DateTime? CallDate
        {
            set { _CallDate = value; }
            get { return _CallDate; }
        }
        private DateTime? _StartTime;
        public DateTime? StartTime
        {
            set { _StartTime = value; }
            get { return _StartTime; }
        }
        private DateTime? _EndTime;
        public DateTime? EndTime
        {
            set { _EndTime = value; }
            get { return _EndTime; }
        }
        /// <summary>
        /// A length held in a DateTime? rather than a TimeSpan; readers and writers must agree on
        /// how the length is encoded, and nothing here relates it to StartTime and EndTime.
        /// </summary>
        private DateTime? _CallDuration;
        public DateTime? CallDuration
        {
            set { _CallDuration = value; }
            get { return _CallDuration; }
        }
        /// <summary>
        /// ReceiveEmail and Receiver are free text; no format check is done.
        /// </summary>
        private string _ReceiveEmail;
        public string ReceiveEmail
        {
            set { _ReceiveEmail = value; }
            get { return _ReceiveEmail; }
        }
        /// <summary>
        /// A plain int? flag with no named values; null, 0 and 1 are all accepted.
        /// </summary>
        private int? _IsSend;
        public int? IsSend
        {
            set { _IsSend = value; }
            get { return _IsSend; }
        }
        /// <summary>
        /// Nullable id copied into the log; no link to a call record object is kept.
        /// </summary>
        private int? _CallRecordID;
        public int? CallRecordID
        {
            set { _CallRecordID = value; }
            get { return _CallRecordID; }
        }
        /// <summary>
        /// CallHour and OverStepHour are full DateTime? values; nothing here trims them to the hour
        /// or compares them.
        /// </summary>
        private DateTime? _CallHour;
        public DateTime? CallHour
        {
            set { _CallHour = value; }
            get { return _CallHour; }
        }
        private DateTime? _OverStepHour;
        public DateTime? OverStepHour
        {
            set { _OverStepHour = value; }
            get { return _OverStepHour; }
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
        /// This row's own id; null until something assigns it, since the constructor sets nothing.
        /// </summary>
        private int? _DurationWarningLogID;
        public int? DurationWarningLogID
        {
            set { _DurationWarningLogID = value; }
            get { return _DurationWarningLogID; }
        }
    }
}
