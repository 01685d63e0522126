/*
 * Holds one voicemail entry as nullable properties: three DateTime? values, VoicemailID as int?,
 * and the rest as strings, each stored directly in its own field. Nothing here checks formats or
 * links fields. [Serializable] lets runtime formatters copy the object through its private fields.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Voicemail
    /// </summary>
    [Serializable]
    public class Voicemail
    {
        public Voicemail()
        { }
        private DateTime? _VoiceDate;
        public DateTime? VoiceDate
        {
            set { _VoiceDate = value; }
            get { return _VoiceDate; }
        }
        /// <summary>
        /// VoiceDuration is typed DateTime?, so callers must read and write it as a DateTime, not
        /// as a TimeSpan.
        /// </summary>
        private DateTime? _VoiceDuration;
        public DateTime? VoiceDuration
        {
            set { _VoiceDuration = value; }
            get { return _VoiceDuration; }
        }
        private string _CallNumber;
        public string CallNumber
        {
            set { _CallNumber = value; }
            get { return _CallNumber; }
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
        private DateTime? _CheckInDate;
        public DateTime? CheckInDate
        {
            set { _CheckInDate = value; }
            get { return _CheckInDate; }
        }
        private string _RoomState;
        public string RoomState
        {
            set { _RoomState = value; }
            get { return _RoomState; }
        }
        /// <summary>
        /// ReservedFile is a plain string; nothing here opens or checks a file.
        /// </summary>
        private string _ReservedFile;
        public string ReservedFile
        {
            set { _ReservedFile = value; }
            get { return _ReservedFile; }
        }
        /// <summary>
        /// ListenStatus, like RoomState, is a free string with no fixed set of values here.
        /// </summary>
        private string _ListenStatus;
        public string ListenStatus
        {
            set { _ListenStatus = value; }
            get { return _ListenStatus; }
        }
        private int? _VoicemailID;
        public int? VoicemailID
        {
            set { _VoicemailID = value; }
            get { return _VoicemailID; }
        }
    }
}
