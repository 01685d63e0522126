/*
 * A serializable record of one sent text message, with date and time kept as separate strings,
 * plus the number, content, counts and result. Setters store values unchanged and no member is
 * computed from another.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// HangUpSmsSendRecord
    /// </summary>
    [Serializable]
    public class HangUpSmsSendRecord
    {
        public HangUpSmsSendRecord()
        { }
        private string _ExamineContent;
        public string ExamineContent
        {
            set { _ExamineContent = value; }
            get { return _ExamineContent; }
        }
        private string _ExamineUser;
        public string ExamineUser
        {
            set { _ExamineUser = value; }
            get { return _ExamineUser; }
        }
        /// <summary>
        /// Strings, so order and range checks on SendDate and SendTime are textual: "9:05" sorts
        /// after "10:00" unless times are zero-padded.
        /// </summary>
        private string _SendDate;
        public string SendDate
        {
            set { _SendDate = value; }
            get { return _SendDate; }
        }
        private string _SendTime;
        public string SendTime
        {
            set { _SendTime = value; }
            get { return _SendTime; }
        }
        private string _ReceiveNumber;
        public string ReceiveNumber
        {
            set { _ReceiveNumber = value; }
            get { return _ReceiveNumber; }
        }
        private string _MsgContent;
        public string MsgContent
        {
            set { _MsgContent = value; }
            get { return _MsgContent; }
        }
        /// <summary>
        /// MsgWordsCount and MsgCount are stored, not derived from MsgContent, so they stay as set
        /// when the content changes.
        /// </summary>
        private int? _MsgWordsCount;
        public int? MsgWordsCount
        {
            set { _MsgWordsCount = value; }
            get { return _MsgWordsCount; }
        }
        private int? _MsgCount;
        public int? MsgCount
        {
            set { _MsgCount = value; }
            get { return _MsgCount; }
        }
        /// <summary>
        /// An int? result code with no named values; any int or null is accepted.
        /// </summary>
        private int? _SendResult;
        public int? SendResult
        {
            set { _SendResult = value; }
            get { return _SendResult; }
        }
        /// <summary>
        /// A string here, unlike the int? CallDirection on Durationwarninglog and Importrecord.
        /// </summary>
        private string _CallDirection;
        public string CallDirection
        {
            set { _CallDirection = value; }
            get { return _CallDirection; }
        }
        private int? _MsgID;
        public int? MsgID
        {
            set { _MsgID = value; }
            get { return _MsgID; }
        }
    }
}
