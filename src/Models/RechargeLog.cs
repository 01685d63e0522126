/*
 * Carries identifiers, names, a date and three nullable decimal amounts in a serializable object.
 * Each property only stores and returns its field, and no amount is computed from another.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// RechargeLog
    /// </summary>
    [Serializable]
    public class RechargeLog
    {
        public RechargeLog()
        { }
        private int? _EmployeeID;
        public int? EmployeeID
        {
            set { _EmployeeID = value; }
            get { return _EmployeeID; }
        }
        private int? _DepartmentID;
        public int? DepartmentID
        {
            set { _DepartmentID = value; }
            get { return _DepartmentID; }
        }
        private string _ExtensionNum;
        public string ExtensionNum
        {
            set { _ExtensionNum = value; }
            get { return _ExtensionNum; }
        }
        private string _EmployeeNumber;
        public string EmployeeNumber
        {
            set { _EmployeeNumber = value; }
            get { return _EmployeeNumber; }
        }
        private string _EmployeeName;
        public string EmployeeName
        {
            set { _EmployeeName = value; }
            get { return _EmployeeName; }
        }
        /// <summary>
        /// RechargeDate is DateTime?, so a missing date is null rather than DateTime.MinValue.
        /// </summary>
        private DateTime? _RechargeDate;
        public DateTime? RechargeDate
        {
            set { _RechargeDate = value; }
            get { return _RechargeDate; }
        }
        /// <summary>
        /// RechargeCharge, CallCharge and BalanceCharge are set independently. If the first two are
        /// set to 100 and 30, BalanceCharge stays null, or whatever it was given, until the caller
        /// computes it; the class never sets it to 70.
        /// </summary>
        private decimal? _RechargeCharge;
        public decimal? RechargeCharge
        {
            set { _RechargeCharge = value; }
            get { return _RechargeCharge; }
        }
        private decimal? _CallCharge;
        public decimal? CallCharge
        {
            set { _CallCharge = value; }
            get { return _CallCharge; }
        }
        private decimal? _BalanceCharge;
        public decimal? BalanceCharge
        {
            set { _BalanceCharge = value; }
            get { return _BalanceCharge; }
        }
        /// <summary>
        /// RechargeUser is free text, and this class does not tie it to EmployeeID or EmployeeName.
        /// </summary>
        private string _RechargeUser;
        public string RechargeUser
        {
            set { _RechargeUser = value; }
            get { return _RechargeUser; }
        }
        private string _ReservedFile;
        public string ReservedFile
        {
            set { _ReservedFile = value; }
            get { return _ReservedFile; }
        }
    }
}
