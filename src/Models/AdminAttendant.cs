/*
 * Serializable data holder that pairs an admin, by AdminID, with a phone's number, address and
 * login plus a set of string fields for call operations. Every property is a plain get/set over a
 * private field with no validation. Strings may be null or empty, and AdminID stays null until
 * assigned.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// AdminAttendant
    /// </summary>
    [Serializable]
    public class AdminAttendant
    {
        public AdminAttendant()
        { }
        /// <summary>
        /// AdminID has the same nullable int type as AdminID on Admin, so the two models can be
        /// matched by value.
        /// </summary>
        private int? _AdminID;
        public int? AdminID
        {
            set { _AdminID = value; }
            get { return _AdminID; }
        }
        private string _PhoneNum;
        public string PhoneNum
        {
            set { _PhoneNum = value; }
            get { return _PhoneNum; }
        }
        /// <summary>
        /// PhoneIP is held as a string, so no address format is checked here.
        /// </summary>
        private string _PhoneIP;
        public string PhoneIP
        {
            set { _PhoneIP = value; }
            get { return _PhoneIP; }
        }
        private string _PhoneUserName;
        public string PhoneUserName
        {
            set { _PhoneUserName = value; }
            get { return _PhoneUserName; }
        }
        private string _PhonePassword;
        public string PhonePassword
        {
            set { _PhonePassword = value; }
            get { return _PhonePassword; }
        }
        /// <summary>
        /// CallMode and the Call properties that follow are all strings rather than flags or
        /// numbers, so whatever encoding they use is decided by the code that reads and writes
        /// them.
        /// </summary>
        private string _CallMode;
        public string CallMode
        {
            set { _CallMode = value; }
            get { return _CallMode; }
        }
        private string _CallOut;
        public string CallOut
        {
            set { _CallOut = value; }
            get { return _CallOut; }
        }
        private string _CallAnswer;
        public string CallAnswer
        {
            set { _CallAnswer = value; }
            get { return _CallAnswer; }
        }
        private string _CallTransfer;
        public string CallTransfer
        {
            set { _CallTransfer = value; }
            get { return _CallTransfer; }
        }
        private string _CallRetrieve;
        public string CallRetrieve
        {
            set { _CallRetrieve = value; }
            get { return _CallRetrieve; }
        }
        private string _CallHangup;
        public string CallHangup
        {
            set { _CallHangup = value; }
            get { return _CallHangup; }
        }
        private string _CallConference;
        public string CallConference
        {
            set { _CallConference = value; }
            get { return _CallConference; }
        }
        private string _CallHold;
        public string CallHold
        {
            set { _CallHold = value; }
            get { return _CallHold; }
        }
        private string _CallRestore;
        public string CallRestore
        {
            set { _CallRestore = value; }
            get { return _CallRestore; }
        }
        private string _CallIntrusion;
        public string CallIntrusion
        {
            set { _CallIntrusion = value; }
            get { return _CallIntrusion; }
        }
        private string _CallDemolitions;
        public string CallDemolitions
        {
            set { _CallDemolitions = value; }
            get { return _CallDemolitions; }
        }
        /// <summary>
        /// ReservedFile also appears as a string on BillFilter, BlacklistInfo and CallInOutRecord.
        /// </summary>
        private string _ReservedFile;
        public string ReservedFile
        {
            set { _ReservedFile = value; }
            get { return _ReservedFile; }
        }
    }
}
