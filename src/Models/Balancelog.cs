/*
 * Serializable data holder for one balance change tied to a call: the employee and department, the
 * balance before and after, and the charge. Properties are plain get/set, and the numbers and date
 * are nullable.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Balancelog
    /// </summary>
    [Serializable]
    public class Balancelog
    {
        public Balancelog()
        { }
        private DateTime? _LogDate;
        public DateTime? LogDate
        {
            set { _LogDate = value; }
            get { return _LogDate; }
        }
        /// <summary>
        /// EmployeeID and DepartmentID are kept alongside EmployeeNumber and DepartmentName, so one
        /// entry holds both IDs and display text, and these can drift apart if either side changes.
        /// </summary>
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
        private int? _CallRecordID;
        public int? CallRecordID
        {
            set { _CallRecordID = value; }
            get { return _CallRecordID; }
        }
        private string _EmployeeNumber;
        public string EmployeeNumber
        {
            set { _EmployeeNumber = value; }
            get { return _EmployeeNumber; }
        }
        private string _DepartmentName;
        public string DepartmentName
        {
            set { _DepartmentName = value; }
            get { return _DepartmentName; }
        }
        private decimal? _BeforeBalance;
        public decimal? BeforeBalance
        {
            set { _BeforeBalance = value; }
            get { return _BeforeBalance; }
        }
        private decimal? _Charge;
        public decimal? Charge
        {
            set { _Charge = value; }
            get { return _Charge; }
        }
        /// <summary>
        /// AfterBalance is stored, not computed from BeforeBalance and Charge, so a writer must set
        /// all three itself. Nothing here checks that they agree.
        /// </summary>
        private decimal? _AfterBalance;
        public decimal? AfterBalance
        {
            set { _AfterBalance = value; }
            get { return _AfterBalance; }
        }
        private int? _BalanceLogID;
        public int? BalanceLogID
        {
            set { _BalanceLogID = value; }
            get { return _BalanceLogID; }
        }
    }
}
