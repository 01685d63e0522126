/*
 * A serializable row describing one imported call together with its import outcome: state, error
 * text and the call's fields. Only CallDate is a DateTime?; start, end and duration are strings,
 * so they keep whatever text was imported and are not parsed or checked here.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Importrecord
    /// </summary>
    [Serializable]
    public class Importrecord
    {
        public Importrecord()
        { }
        private string _CarryPassword;
        public string CarryPassword
        {
            set { _CarryPassword = value; }
            get { return _CarryPassword; }
        }
        /// <summary>
        /// An int? state with no named values; nothing here keeps it consistent with ErrorInfo.
        /// </summary>
        private int? _ImportState;
        public int? ImportState
        {
            set { _ImportState = value; }
            get { return _ImportState; }
        }
        private string _ErrorInfo;
        public string ErrorInfo
        {
            set { _ErrorInfo = value; }
            get { return _ErrorInfo; }
        }
        private string _ExtensionNum;
        public string ExtensionNum
        {
            set { _ExtensionNum = value; }
            get { return _ExtensionNum; }
        }
        private DateTime? _CallDate;
        public DateTime? CallDate
        {
            set { _CallDate = value; }
            get { return _CallDate; }
        }
        /// <summary>
        /// Strings: no relation between StartTime, EndTime and CallDuration is enforced, and
        /// comparing them as text is only correct for fixed-width, zero-padded values.
        /// </summary>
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
        /// int? here, while Numberfilter and HangUpSmsSendRecord hold CallDirection as a string.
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
        /// <summary>
        /// Own id, null until assigned.
        /// </summary>
        private int? _ImportRecordID;
        public int? ImportRecordID
        {
            set { _ImportRecordID = value; }
            get { return _ImportRecordID; }
        }
    }
}
