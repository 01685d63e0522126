/*
 * Holds identifying text, start and end times, a duration and a path in a serializable object. Its
 * properties pass values straight to their fields.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// RecordCDRInfo
    /// </summary>
    [Serializable]
    public class RecordCDRInfo
    {
        public RecordCDRInfo()
        { }
        private string _OutInID;
        public string OutInID
        {
            set { _OutInID = value; }
            get { return _OutInID; }
        }
        /// <summary>
        /// StartTime and EndTime are DateTime? here, unlike the string times in OperatorCallRecord,
        /// so they can be subtracted once both are non-null.
        /// </summary>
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
        private string _CallDirection;
        public string CallDirection
        {
            set { _CallDirection = value; }
            get { return _CallDirection; }
        }
        private string _ExtensionNum;
        public string ExtensionNum
        {
            set { _ExtensionNum = value; }
            get { return _ExtensionNum; }
        }
        private string _CallNumber;
        public string CallNumber
        {
            set { _CallNumber = value; }
            get { return _CallNumber; }
        }
        /// <summary>
        /// CallDuration is int? and is not derived from the two times. With StartTime 10:00:00 and
        /// EndTime 10:02:05 it stays null until set, for example to 125, and a value that does not
        /// match the times is not caught.
        /// </summary>
        private int? _CallDuration;
        public int? CallDuration
        {
            set { _CallDuration = value; }
            get { return _CallDuration; }
        }
        private string _TrunkNumber;
        public string TrunkNumber
        {
            set { _TrunkNumber = value; }
            get { return _TrunkNumber; }
        }
        /// <summary>
        /// RecordingPath is held as text, with no check that the path exists.
        /// </summary>
        private string _RecordingPath;
        public string RecordingPath
        {
            set { _RecordingPath = value; }
            get { return _RecordingPath; }
        }
        private string _ReservedFile;
        public string ReservedFile
        {
            set { _ReservedFile = value; }
            get { return _ReservedFile; }
        }
    }
}
