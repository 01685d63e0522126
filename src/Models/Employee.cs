/*
 * A serializable employee record made only of strings, including both ids. Since the ids are text,
 * they compare and sort as text: "10" orders before "9", and "07" differs from "7".
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Employee
    /// </summary>
    [Serializable]
    public class Employee
    {
        public Employee()
        { }
        private string _EmployeeID;
        public string EmployeeID
        {
            set { _EmployeeID = value; }
            get { return _EmployeeID; }
        }
        /// <summary>
        /// A string, unlike the int? DepartmentID on Department.
        /// </summary>
        private string _DepartmentID;
        public string DepartmentID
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
        private string _EmployeeName;
        public string EmployeeName
        {
            set { _EmployeeName = value; }
            get { return _EmployeeName; }
        }
    }
}
