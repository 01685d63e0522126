/*
 * Pairs a nullable ID with a nullable EmployeeID in a serializable object. Both start as null and
 * are stored exactly as set, with no check that either value refers to anything.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// PhoneWarningEmployee
    /// </summary>
    [Serializable]
    public class PhoneWarningEmployee
    {
        public PhoneWarningEmployee()
        { }
        private int? _ID;
        public int? ID
        {
            set { _ID = value; }
            get { return _ID; }
        }
        private int? _EmployeeID;
        public int? EmployeeID
        {
            set { _EmployeeID = value; }
            get { return _EmployeeID; }
        }
    }
}
