/*
 * Holds one entry as nullable properties: ExtensionNum and ReservedFile as strings, the rest as
 * int? or DateTime?, each stored straight into its own field.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// WakeCacheRecord
    /// </summary>
    [Serializable]
    public class WakeCacheRecord
    {
        public WakeCacheRecord()
        { }
        private string _ExtensionNum;
        public string ExtensionNum
        {
            set { _ExtensionNum = value; }
            get { return _ExtensionNum; }
        }
        /// <summary>
        /// WakeNum is int?, and this class never counts or updates it; callers set it.
        /// </summary>
        private int? _WakeNum;
        public int? WakeNum
        {
            set { _WakeNum = value; }
            get { return _WakeNum; }
        }
        private DateTime? _WakeDate;
        public DateTime? WakeDate
        {
            set { _WakeDate = value; }
            get { return _WakeDate; }
        }
        /// <summary>
        /// WakeState accepts any integer, and no states are defined here.
        /// </summary>
        private int? _WakeState;
        public int? WakeState
        {
            set { _WakeState = value; }
            get { return _WakeState; }
        }
        private string _ReservedFile;
        public string ReservedFile
        {
            set { _ReservedFile = value; }
            get { return _ReservedFile; }
        }
        private int? _WakeID;
        public int? WakeID
        {
            set { _WakeID = value; }
            get { return _WakeID; }
        }
    }
}
