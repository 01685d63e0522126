/*
 * A serializable warning record holding a stop time, a length, an output type, a remote address
 * and port, plus the examine, sending, upload, subfield and PBX fields shared with the other
 * warning logs. Setters store each value unchanged, no field is derived from another, and a new
 * instance has every member null.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Integrationwarninglog
    /// </summary>
    [Serializable]
    public class Integrationwarninglog
    {
        public Integrationwarninglog()
        { }
        private string _Receiver;
        public string Receiver
        {
            set { _Receiver = value; }
            get { return _Receiver; }
        }
        private DateTime? _StopTime;
        public DateTime? StopTime
        {
            set { _StopTime = value; }
            get { return _StopTime; }
        }
        /// <summary>
        /// A length kept as DateTime?, not TimeSpan; nothing here computes it from StopTime, so the
        /// two can disagree.
        /// </summary>
        private DateTime? _LastDuration;
        public DateTime? LastDuration
        {
            set { _LastDuration = value; }
            get { return _LastDuration; }
        }
        /// <summary>
        /// An int? with no named values; any int or null is accepted.
        /// </summary>
        private int? _OutputType;
        public int? OutputType
        {
            set { _OutputType = value; }
            get { return _OutputType; }
        }
        /// <summary>
        /// RecordRemoteIP and Port are plain strings, so neither is parsed or range-checked; a port
        /// like "70000" is stored as given.
        /// </summary>
        private string _RecordRemoteIP;
        public string RecordRemoteIP
        {
            set { _RecordRemoteIP = value; }
            get { return _RecordRemoteIP; }
        }
        private string _Port;
        public string Port
        {
            set { _Port = value; }
            get { return _Port; }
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
        private string _ReceiveEmail;
        public string ReceiveEmail
        {
            set { _ReceiveEmail = value; }
            get { return _ReceiveEmail; }
        }
        /// <summary>
        /// An int? flag with no named values; it is not tied to SendTime being set.
        /// </summary>
        private int? _IsSend;
        public int? IsSend
        {
            set { _IsSend = value; }
            get { return _IsSend; }
        }
        private DateTime? _SendTime;
        public DateTime? SendTime
        {
            set { _SendTime = value; }
            get { return _SendTime; }
        }
        /// <summary>
        /// UploadState is another unnamed int? flag, set independently of IsSend.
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
        /// Own id; null on a new instance, since the constructor assigns nothing.
        /// </summary>
        private int? _IntegrationWarningLogID;
        public int? IntegrationWarningLogID
        {
            set { _IntegrationWarningLogID = value; }
            get { return _IntegrationWarningLogID; }
        }
    }
}
