/*
 * Serializable data holder for backup settings, mixing nullable ints, nullable DateTimes and a
 * path string. Every property is a plain get/set, so no range check stops a zero or negative
 * interval.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// Backupset
    /// </summary>
    [Serializable]
    public class Backupset
    {
        public Backupset()
        { }
        private string _BackupPath;
        public string BackupPath
        {
            set { _BackupPath = value; }
            get { return _BackupPath; }
        }
        /// <summary>
        /// The unit of ExecuteInterval and DeleteInterval is not fixed by this class.
        /// </summary>
        private int? _ExecuteInterval;
        public int? ExecuteInterval
        {
            set { _ExecuteInterval = value; }
            get { return _ExecuteInterval; }
        }
        private DateTime? _ExecuteTime;
        public DateTime? ExecuteTime
        {
            set { _ExecuteTime = value; }
            get { return _ExecuteTime; }
        }
        private int? _DeleteInterval;
        public int? DeleteInterval
        {
            set { _DeleteInterval = value; }
            get { return _DeleteInterval; }
        }
        /// <summary>
        /// IsStart is a nullable int rather than a bool, so it can hold values other than on and
        /// off and is null until set.
        /// </summary>
        private int? _IsStart;
        public int? IsStart
        {
            set { _IsStart = value; }
            get { return _IsStart; }
        }
        private DateTime? _UpdateDateTime;
        public DateTime? UpdateDateTime
        {
            set { _UpdateDateTime = value; }
            get { return _UpdateDateTime; }
        }
    }
}
