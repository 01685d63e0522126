/*
 * Holds one message template, with its owner labels and settings, as nullable properties, each
 * backed by a private field. Department and employee are each kept as an id string and a name
 * string, set separately, so nothing keeps each pair consistent. The numeric settings are int? and
 * accept any integer. [Serializable] lets runtime formatters copy it field by field.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Smstemplate
    /// </summary>
    [Serializable]
    public class Smstemplate
    {
        public Smstemplate()
        { }
        private string _TemeplateName;
        public string TemeplateName
        {
            set { _TemeplateName = value; }
            get { return _TemeplateName; }
        }
        private string _DepartmentName;
        public string DepartmentName
        {
            set { _DepartmentName = value; }
            get { return _DepartmentName; }
        }
        private string _DepartmentId;
        public string DepartmentId
        {
            set { _DepartmentId = value; }
            get { return _DepartmentId; }
        }
        private string _EmployeeId;
        public string EmployeeId
        {
            set { _EmployeeId = value; }
            get { return _EmployeeId; }
        }
        private string _EmployeeName;
        public string EmployeeName
        {
            set { _EmployeeName = value; }
            get { return _EmployeeName; }
        }
        /// <summary>
        /// CallInMsg and CallOutMsg are int?, not bool, so values other than 0 and 1 are stored as
        /// given.
        /// </summary>
        private int? _CallInMsg;
        public int? CallInMsg
        {
            set { _CallInMsg = value; }
            get { return _CallInMsg; }
        }
        private int? _CallOutMsg;
        public int? CallOutMsg
        {
            set { _CallOutMsg = value; }
            get { return _CallOutMsg; }
        }
        private string _SignName;
        public string SignName
        {
            set { _SignName = value; }
            get { return _SignName; }
        }
        private string _MsgContent;
        public string MsgContent
        {
            set { _MsgContent = value; }
            get { return _MsgContent; }
        }
        /// <summary>
        /// Callers set MsgWordsNumber and MsgWordsCount; neither is computed from MsgContent here,
        /// so changing MsgContent leaves both unchanged.
        /// </summary>
        private int? _MsgWordsNumber;
        public int? MsgWordsNumber
        {
            set { _MsgWordsNumber = value; }
            get { return _MsgWordsNumber; }
        }
        private int? _MsgWordsCount;
        public int? MsgWordsCount
        {
            set { _MsgWordsCount = value; }
            get { return _MsgWordsCount; }
        }
        private int? _MsgSendType;
        public int? MsgSendType
        {
            set { _MsgSendType = value; }
            get { return _MsgSendType; }
        }
        /// <summary>
        /// temeplateId is int?, while DepartmentId and EmployeeId are strings, so they cannot be
        /// compared without a conversion.
        /// </summary>
        private int? _temeplateId;
        public int? temeplateId
        {
            set { _temeplateId = value; }
            get { return _temeplateId; }
        }
    }
}
