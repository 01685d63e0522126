/*
 * Holds one receiver entry: AdminID, WarningType and WarningReceiverID as int?, and OtherEmail as
 * a string, each stored directly.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Warningreceiver
    /// </summary>
    [Serializable]
    public class Warningreceiver
    {
        public Warningreceiver()
        { }
        private int? _AdminID;
        public int? AdminID
        {
            set { _AdminID = value; }
            get { return _AdminID; }
        }
        /// <summary>
        /// Matching this WarningType to a Warninginfo.WarningType is left to callers.
        /// </summary>
        private int? _WarningType;
        public int? WarningType
        {
            set { _WarningType = value; }
            get { return _WarningType; }
        }
        /// <summary>
        /// OtherEmail is stored as given, with no format check, and null is allowed.
        /// </summary>
        private string _OtherEmail;
        public string OtherEmail
        {
            set { _OtherEmail = value; }
            get { return _OtherEmail; }
        }
        private int? _WarningReceiverID;
        public int? WarningReceiverID
        {
            set { _WarningReceiverID = value; }
            get { return _WarningReceiverID; }
        }
    }
}
