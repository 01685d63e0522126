/*
 * Records one charge warning: the limit, the actual and excess charges, who it concerns, where it
 * went and whether it was sent, all as plain nullable properties backed by private fields.
 * ExcessCharge is stored, not computed from PhoneLimit and RealityCharge, so the three agree only
 * if the code that fills them keeps them so. The empty constructor leaves every field null. The
 * Serializable attribute means field-based serializers capture the private fields by name.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Chargewarninglog
    /// </summary>
    [Serializable]
    public class Chargewarninglog
    {
        public Chargewarninglog()
        { }
        /// <summary>
        /// Decimal keeps the excess exact: with PhoneLimit 100.00 and RealityCharge 123.45,
        /// subtracting gives exactly 23.45 with no binary rounding. This class does not do that
        /// subtraction itself.
        /// </summary>
        private decimal? _ExcessCharge;
        public decimal? ExcessCharge
        {
            set { _ExcessCharge = value; }
            get { return _ExcessCharge; }
        }
        /// <summary>
        /// SendTime is set independently of IsSend, so the two can disagree; for example, IsSend
        /// may say sent while SendTime is still null.
        /// </summary>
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
        /// <summary>
        /// LimitObject and LimitType are integer codes with no fixed range in this class.
        /// </summary>
        private int? _LimitObject;
        public int? LimitObject
        {
            set { _LimitObject = value; }
            get { return _LimitObject; }
        }
        private int? _LimitType;
        public int? LimitType
        {
            set { _LimitType = value; }
            get { return _LimitType; }
        }
        /// <summary>
        /// ExtensionNum, EmployeeName and DepartmentName are text copies held on the log itself, so
        /// later changes elsewhere do not alter an existing log entry.
        /// </summary>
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
        private decimal? _PhoneLimit;
        public decimal? PhoneLimit
        {
            set { _PhoneLimit = value; }
            get { return _PhoneLimit; }
        }
        private decimal? _RealityCharge;
        public decimal? RealityCharge
        {
            set { _RealityCharge = value; }
            get { return _RealityCharge; }
        }
        /// <summary>
        /// ReceiveEmail is a free string, and nothing here checks its format or whether it matches
        /// Receiver.
        /// </summary>
        private string _ReceiveEmail;
        public string ReceiveEmail
        {
            set { _ReceiveEmail = value; }
            get { return _ReceiveEmail; }
        }
        /// <summary>
        /// IsSend is an int? rather than a bool, so null, 0, 1 and any other integer can all be
        /// stored.
        /// </summary>
        private int? _IsSend;
        public int? IsSend
        {
            set { _IsSend = value; }
            get { return _IsSend; }
        }
        /// <summary>
        /// Holds a value of the same type as CallRecord.CallRecordID, and nothing here checks that
        /// such a record exists.
        /// </summary>
        private int? _CallRecordID;
        public int? CallRecordID
        {
            set { _CallRecordID = value; }
            get { return _CallRecordID; }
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
        /// The log's own ID is null until assigned, so code must check HasValue before using it.
        /// </summary>
        private int? _ChargeWarningLogID;
        public int? ChargeWarningLogID
        {
            set { _ChargeWarningLogID = value; }
            get { return _ChargeWarningLogID; }
        }
    }
}
