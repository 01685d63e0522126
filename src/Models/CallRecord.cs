/*
 * Holds the details of one call as a mutable set of properties. Each getter and setter passes
 * straight through to a private field, with no checks or conversion. The empty constructor sets
 * nothing, so every string starts null and every nullable number or date starts without a value
 * until a caller assigns it. Because the class is marked Serializable, field-based runtime
 * serializers capture the private backing fields by name, so renaming one changes the serialized
 * shape even if the public property name stays the same.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// CallRecord
    /// </summary>
    [Serializable]
    public class CallRecord
    {
        /// <summary>
        /// Leaves every field at its default. Because no constructor takes arguments, any values a
        /// caller needs must be set through the properties afterwards.
        /// </summary>
        public CallRecord()
        { }
        /// <summary>
        /// Duration is kept as a string, so whatever format is assigned is stored untouched.
        /// Arithmetic on it needs parsing first, unlike the int? CallDuration on Callnumdayrecord.
        /// </summary>
        private string _CallDuration;
        public string CallDuration
        {
            set { _CallDuration = value; }
            get { return _CallDuration; }
        }
        private string _TrunkNum;
        public string TrunkNum
        {
            set { _TrunkNum = value; }
            get { return _TrunkNum; }
        }
        /// <summary>
        /// CallDirection is a string here but an int? on Callnumdayrecord, so moving a value
        /// between the two types needs an explicit conversion.
        /// </summary>
        private string _CallDirection;
        public string CallDirection
        {
            set { _CallDirection = value; }
            get { return _CallDirection; }
        }
        /// <summary>
        /// CallNumber is a string, so leading zeros and a leading plus sign survive; an integer
        /// would turn 0123 into 123.
        /// </summary>
        private string _CallNumber;
        public string CallNumber
        {
            set { _CallNumber = value; }
            get { return _CallNumber; }
        }
        private string _CallType;
        public string CallType
        {
            set { _CallType = value; }
            get { return _CallType; }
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
        /// TelephoneTrafficType is a string here, while Chargescheme stores a field of the same
        /// name as int?, so comparing the two needs a conversion.
        /// </summary>
        private string _TelephoneTrafficType;
        public string TelephoneTrafficType
        {
            set { _TelephoneTrafficType = value; }
            get { return _TelephoneTrafficType; }
        }
        /// <summary>
        /// Decimal keeps money exact in base ten, so 0.1 + 0.2 is exactly 0.3. Null means no charge
        /// has been set, which is not the same as a charge of 0.
        /// </summary>
        private decimal? _Charge;
        public decimal? Charge
        {
            set { _Charge = value; }
            get { return _Charge; }
        }
        private string _ExamineUser;
        public string ExamineUser
        {
            set { _ExamineUser = value; }
            get { return _ExamineUser; }
        }
        private int? _DepartmentID;
        public int? DepartmentID
        {
            set { _DepartmentID = value; }
            get { return _DepartmentID; }
        }
        private string _ExamineContent;
        public string ExamineContent
        {
            set { _ExamineContent = value; }
            get { return _ExamineContent; }
        }
        private int? _EmployeeID;
        public int? EmployeeID
        {
            set { _EmployeeID = value; }
            get { return _EmployeeID; }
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
        /// <summary>
        /// CallDate is a nullable DateTime while StartTime and EndTime are strings, so nothing here
        /// ties the times to the date or checks that EndTime follows StartTime.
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
        private string _RecordID;
        public string RecordID
        {
            set { _RecordID = value; }
            get { return _RecordID; }
        }
        /// <summary>
        /// UploadState accepts any integer, and nothing here limits it to particular values.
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
        private string _Password;
        public string Password
        {
            set { _Password = value; }
            get { return _Password; }
        }
        private string _ContactName;
        public string ContactName
        {
            set { _ContactName = value; }
            get { return _ContactName; }
        }
        private string _ContactDepartment;
        public string ContactDepartment
        {
            set { _ContactDepartment = value; }
            get { return _ContactDepartment; }
        }
        private string _ContactJobTitle;
        public string ContactJobTitle
        {
            set { _ContactJobTitle = value; }
            get { return _ContactJobTitle; }
        }
        private string _NumberType;
        public string NumberType
        {
            set { _NumberType = value; }
            get { return _NumberType; }
        }
        /// <summary>
        /// Null on a fresh instance, so code reading one must handle a missing ID. Chargewarninglog
        /// carries a CallRecordID of the same type.
        /// </summary>
        private int? _CallRecordID;
        public int? CallRecordID
        {
            set { _CallRecordID = value; }
            get { return _CallRecordID; }
        }
    }
}
