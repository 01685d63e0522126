/*
 * Holds one result entry in which every property is a string except WakeDate (DateTime?) and
 * WakeRecordID (int?), each storing into its own field with no checks.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// WakeRecord
    /// </summary>
    [Serializable]
    public class WakeRecord
    {
        public WakeRecord()
        { }
        /// <summary>
        /// WakeResult is free text, so any outcome string is stored as given.
        /// </summary>
        private string _WakeResult;
        public string WakeResult
        {
            set { _WakeResult = value; }
            get { return _WakeResult; }
        }
        private string _ExtensionNum;
        public string ExtensionNum
        {
            set { _ExtensionNum = value; }
            get { return _ExtensionNum; }
        }
        /// <summary>
        /// EmployeeName is stored beside ExtensionNum rather than looked up from it, so the two can
        /// disagree.
        /// </summary>
        private string _EmployeeName;
        public string EmployeeName
        {
            set { _EmployeeName = value; }
            get { return _EmployeeName; }
        }
        private DateTime? _WakeDate;
        public DateTime? WakeDate
        {
            set { _WakeDate = value; }
            get { return _WakeDate; }
        }
        private string _ReservedFile;
        public string ReservedFile
        {
            set { _ReservedFile = value; }
            get { return _ReservedFile; }
        }
        /// <summary>
        /// RelevanceParameter is a plain string, and nothing here parses it.
        /// </summary>
        private string _RelevanceParameter;
        public string RelevanceParameter
        {
            set { _RelevanceParameter = value; }
            get { return _RelevanceParameter; }
        }
        private int? _WakeRecordID;
        public int? WakeRecordID
        {
            set { _WakeRecordID = value; }
            get { return _WakeRecordID; }
        }
    }
}
