/*
 * Holds a name, a date and a count as nullable values that a caller sets; nothing here computes
 * SensitiveCount from other data.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// SensitiveStatistics
    /// </summary>
    [Serializable]
    public class SensitiveStatistics
    {
        public SensitiveStatistics()
        { }
        private string _SensitiveName;
        public string SensitiveName
        {
            set { _SensitiveName = value; }
            get { return _SensitiveName; }
        }
        private DateTime? _SensitiveDate;
        public DateTime? SensitiveDate
        {
            set { _SensitiveDate = value; }
            get { return _SensitiveDate; }
        }
        /// <summary>
        /// Because the count is int?, an unset count (null) is kept apart from a count of 0, and
        /// any value, negative included, is stored as given.
        /// </summary>
        private int? _SensitiveCount;
        public int? SensitiveCount
        {
            set { _SensitiveCount = value; }
            get { return _SensitiveCount; }
        }
        private int? _id;
        public int? id
        {
            set { _id = value; }
            get { return _id; }
        }
    }
}
