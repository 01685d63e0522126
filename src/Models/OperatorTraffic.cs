/*
 * Holds a group of integer counters and identifying text as a serializable object. Each property
 * passes straight through to its private field, so counts are stored exactly as set and none is
 * derived from the others.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// OperatorTraffic
    /// </summary>
    [Serializable]
    public class OperatorTraffic
    {
        /// <summary>
        /// Every counter starts as null rather than zero, so a caller that sums them must handle
        /// null explicitly.
        /// </summary>
        public OperatorTraffic()
        { }
        /// <summary>
        /// Nothing links CallOutCount, CallInCout and CallAllCount. Setting CallOutCount to 3 and
        /// CallInCout to 4 leaves CallAllCount null unless it is set separately.
        /// </summary>
        private int? _CallOutCount;
        public int? CallOutCount
        {
            set { _CallOutCount = value; }
            get { return _CallOutCount; }
        }
        private int? _CallAllCount;
        public int? CallAllCount
        {
            set { _CallAllCount = value; }
            get { return _CallAllCount; }
        }
        private string _ReservedFile;
        public string ReservedFile
        {
            set { _ReservedFile = value; }
            get { return _ReservedFile; }
        }
        private string _ExtensionNum;
        public string ExtensionNum
        {
            set { _ExtensionNum = value; }
            get { return _ExtensionNum; }
        }
        private string _JobNum;
        public string JobNum
        {
            set { _JobNum = value; }
            get { return _JobNum; }
        }
        private string _TrueName;
        public string TrueName
        {
            set { _TrueName = value; }
            get { return _TrueName; }
        }
        /// <summary>
        /// CallInCout is used as spelled. Renaming the property breaks every caller, and renaming
        /// its field _CallInCout also changes what runtime serialization writes and expects.
        /// </summary>
        private int? _CallInCout;
        public int? CallInCout
        {
            set { _CallInCout = value; }
            get { return _CallInCout; }
        }
        private int? _AnswerCount;
        public int? AnswerCount
        {
            set { _AnswerCount = value; }
            get { return _AnswerCount; }
        }
        private int? _MissedCount;
        public int? MissedCount
        {
            set { _MissedCount = value; }
            get { return _MissedCount; }
        }
        private int? _ConsultationCount;
        public int? ConsultationCount
        {
            set { _ConsultationCount = value; }
            get { return _ConsultationCount; }
        }
        private int? _BlindTransferCount;
        public int? BlindTransferCount
        {
            set { _BlindTransferCount = value; }
            get { return _BlindTransferCount; }
        }
    }
}
