/*
 * Serializable data holder for one Admin row. Each property wraps a private field with no checks,
 * so values pass through unchanged and stay null until set.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Admin
    /// </summary>
    [Serializable]
    public class Admin
    {
        public Admin()
        { }
        private string _UserName;
        public string UserName
        {
            set { _UserName = value; }
            get { return _UserName; }
        }
        private string _TrueName;
        public string TrueName
        {
            set { _TrueName = value; }
            get { return _TrueName; }
        }
        private string _PassWord;
        public string PassWord
        {
            set { _PassWord = value; }
            get { return _PassWord; }
        }
        private string _Email;
        public string Email
        {
            set { _Email = value; }
            get { return _Email; }
        }
        /// <summary>
        /// FunctionAuthority and TelephoneTrafficAuthority are free-form strings, and nothing in
        /// this class parses or validates their format.
        /// </summary>
        private string _FunctionAuthority;
        public string FunctionAuthority
        {
            set { _FunctionAuthority = value; }
            get { return _FunctionAuthority; }
        }
        private string _TelephoneTrafficAuthority;
        public string TelephoneTrafficAuthority
        {
            set { _TelephoneTrafficAuthority = value; }
            get { return _TelephoneTrafficAuthority; }
        }
        /// <summary>
        /// AdminID is a nullable int, so a new instance has no ID until one is assigned;
        /// AdminAttendant and Billreceiver carry an AdminID of the same type.
        /// </summary>
        private int? _AdminID;
        public int? AdminID
        {
            set { _AdminID = value; }
            get { return _AdminID; }
        }
    }
}
