/*
 * Serializable data holder pairing an AdminID and an OtherEmail with a BillType. Properties are
 * plain get/set, and nothing here requires either recipient field to be set.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Billreceiver
    /// </summary>
    [Serializable]
    public class Billreceiver
    {
        public Billreceiver()
        { }
        private int? _AdminID;
        public int? AdminID
        {
            set { _AdminID = value; }
            get { return _AdminID; }
        }
        private string _OtherEmail;
        public string OtherEmail
        {
            set { _OtherEmail = value; }
            get { return _OtherEmail; }
        }
        private int? _BillType;
        public int? BillType
        {
            set { _BillType = value; }
            get { return _BillType; }
        }
        /// <summary>
        /// BillReceiverID stays null until assigned.
        /// </summary>
        private int? _BillReceiverID;
        public int? BillReceiverID
        {
            set { _BillReceiverID = value; }
            get { return _BillReceiverID; }
        }
    }
}
