/*
 * A serializable record of one warning message: recipients, subject and content, examine fields,
 * sending and upload state, and the shared subfield and PBX text. All members are plain properties
 * whose setters store values unchecked, and a new instance reads null everywhere.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// GoodbyeSMSWarningLog
    /// </summary>
    [Serializable]
    public class GoodbyeSMSWarningLog
    {
        public GoodbyeSMSWarningLog()
        { }
        /// <summary>
        /// Receiver, ReceiveEmail and ReceiveObjects are each one string; if several recipients are
        /// kept, their separator is not defined here.
        /// </summary>
        private string _Receiver;
        public string Receiver
        {
            set { _Receiver = value; }
            get { return _Receiver; }
        }
        private string _ReceiveEmail;
        public string ReceiveEmail
        {
            set { _ReceiveEmail = value; }
            get { return _ReceiveEmail; }
        }
        /// <summary>
        /// DateTime? carries no time zone rule of its own; Kind is whatever the assigned value had.
        /// </summary>
        private DateTime? _SendTime;
        public DateTime? SendTime
        {
            set { _SendTime = value; }
            get { return _SendTime; }
        }
        private string _ReceiveObjects;
        public string ReceiveObjects
        {
            set { _ReceiveObjects = value; }
            get { return _ReceiveObjects; }
        }
        /// <summary>
        /// Subject and content are stored as given; nothing here limits their length or builds
        /// them.
        /// </summary>
        private string _SendSubject;
        public string SendSubject
        {
            set { _SendSubject = value; }
            get { return _SendSubject; }
        }
        private string _SendContent;
        public string SendContent
        {
            set { _SendContent = value; }
            get { return _SendContent; }
        }
        /// <summary>
        /// ExamineUser and ExamineContent are free text set independently of each other.
        /// </summary>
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
        /// <summary>
        /// An int? flag with no named values; nothing ties it to SendTime being set.
        /// </summary>
        private int? _IsSend;
        public int? IsSend
        {
            set { _IsSend = value; }
            get { return _IsSend; }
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
        /// The record's own id, null on a new instance.
        /// </summary>
        private int? _GoodbyeSMSWarningLogID;
        public int? GoodbyeSMSWarningLogID
        {
            set { _GoodbyeSMSWarningLogID = value; }
            get { return _GoodbyeSMSWarningLogID; }
        }
    }
}
