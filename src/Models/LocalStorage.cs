/*
 * A serializable storage setting: a disk, a default path and three int? values, each suffixed 1.
 * It has no id property, and setters store values without checks.
 */
using System;

namespace TELSALIA.BillCommon.Models.DataModel
{
    /// <summary>
    /// LocalStorage
    /// </summary>
    [Serializable]
    public class LocalStorage
    {
        public LocalStorage()
        { }
        private string _StorageHardDisk1;
        public string StorageHardDisk1
        {
            set { _StorageHardDisk1 = value; }
            get { return _StorageHardDisk1; }
        }
        /// <summary>
        /// DateDelete1, HardDiskDelete1 and StorageStatus1 are int? with no named values or ranges;
        /// null stays distinct from 0.
        /// </summary>
        private int? _DateDelete1;
        public int? DateDelete1
        {
            set { _DateDelete1 = value; }
            get { return _DateDelete1; }
        }
        private int? _HardDiskDelete1;
        public int? HardDiskDelete1
        {
            set { _HardDiskDelete1 = value; }
            get { return _HardDiskDelete1; }
        }
        private int? _StorageStatus1;
        public int? StorageStatus1
        {
            set { _StorageStatus1 = value; }
            get { return _StorageStatus1; }
        }
        /// <summary>
        /// Path text is stored as given; it is not normalized or checked to exist.
        /// </summary>
        private string _DefaultPath1;
        public string DefaultPath1
        {
            set { _DefaultPath1 = value; }
            get { return _DefaultPath1; }
        }
    }
}
