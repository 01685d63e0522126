/*
 * A serializable department record holding name, contact text, monthly charge figures, warning
 * settings and ids. Every setter stores its value unchanged, and no property is computed from
 * another, so keeping limit, use and balance consistent is left to the code that fills the record.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Department
    /// </summary>
    [Serializable]
    public class Department
    {
        public Department()
        { }
        private string _DepartmentName;
        public string DepartmentName
        {
            set { _DepartmentName = value; }
            get { return _DepartmentName; }
        }
        private string _Email;
        public string Email
        {
            set { _Email = value; }
            get { return _Email; }
        }
        /// <summary>
        /// decimal? keeps amounts in base ten, so 0.1 is exact, and lets null stand apart from 0.
        /// </summary>
        private decimal? _MonthChargeLimit;
        public decimal? MonthChargeLimit
        {
            set { _MonthChargeLimit = value; }
            get { return _MonthChargeLimit; }
        }
        private int? _OperationWarning;
        public int? OperationWarning
        {
            set { _OperationWarning = value; }
            get { return _OperationWarning; }
        }
        private int? _PercentWarning;
        public int? PercentWarning
        {
            set { _PercentWarning = value; }
            get { return _PercentWarning; }
        }
        private decimal? _LimitPercent;
        public decimal? LimitPercent
        {
            set { _LimitPercent = value; }
            get { return _LimitPercent; }
        }
        /// <summary>
        /// Stored, not derived: setting MonthChargeUse or MonthChargeLimit does not update this
        /// value.
        /// </summary>
        private decimal? _MonthBalance;
        public decimal? MonthBalance
        {
            set { _MonthBalance = value; }
            get { return _MonthBalance; }
        }
        private decimal? _MonthChargeUse;
        public decimal? MonthChargeUse
        {
            set { _MonthChargeUse = value; }
            get { return _MonthChargeUse; }
        }
        /// <summary>
        /// Nothing here checks that this id names an existing department or that parent links avoid
        /// a cycle.
        /// </summary>
        private int? _ParentDepartmentID;
        public int? ParentDepartmentID
        {
            set { _ParentDepartmentID = value; }
            get { return _ParentDepartmentID; }
        }
        private string _DepartmentGUID;
        public string DepartmentGUID
        {
            set { _DepartmentGUID = value; }
            get { return _DepartmentGUID; }
        }
        /// <summary>
        /// int? here, while Employee.DepartmentID is a string, so matching the two needs a
        /// conversion.
        /// </summary>
        private int? _DepartmentID;
        public int? DepartmentID
        {
            set { _DepartmentID = value; }
            get { return _DepartmentID; }
        }
    }
}
